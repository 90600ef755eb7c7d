using System;
using System.IO;
using System.Threading;

namespace Lv
{
    public static class Log
    {
        public enum MessageType { Error }

        public static void Write(string message, MessageType type, Exception err)
        {
            File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log.txt"),
                DateTime.Now + " " + type + " " + message + Environment.NewLine + err + Environment.NewLine);
        }

        public static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            Write(e.Exception.Message, MessageType.Error, e.Exception);
        }
    }
}
