using System.Collections.Generic;
using System.Diagnostics;

namespace LpCore.TasksRunner
{
    public static class Commond
    {
        private static Dictionary<string, string> actions;

        public static void LoadAction()
        {
            actions = IniConfig.Sections["Action"];
        }

        public static int Run(string[] args)
        {
            using (Process p = Process.Start(new ProcessStartInfo(actions[args[0]], args[1]) { UseShellExecute = false }))
            {
                p.WaitForExit();
                return p.ExitCode;
            }
        }
    }
}
