using System;
using System.IO;

namespace LpCore
{
    public static class Common
    {
        public static string UserConfigDir = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "TasksRunner");
    }
}
