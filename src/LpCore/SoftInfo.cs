using System;
using System.IO;
using System.Reflection;

namespace LpCore
{
    public static class SoftInfo
    {
        public static DateTime PublistDate
        {
            get { return File.GetLastWriteTime(Assembly.GetExecutingAssembly().Location); }
        }
    }
}
