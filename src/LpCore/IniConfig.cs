using System.Collections.Generic;
using System.IO;

namespace LpCore
{
    public static class IniConfig
    {
        public static Dictionary<string, Dictionary<string, string>> Sections;

        public static void LoadConfig()
        {
            Sections = new Dictionary<string, Dictionary<string, string>>();
            Dictionary<string, string> section = null;
            foreach (string raw in File.ReadAllLines(Path.Combine(Common.UserConfigDir, "Config.ini")))
            {
                string line = raw.Trim();
                if (line == "" || line.StartsWith(";")) continue;
                if (line.StartsWith("["))
                    Sections[line.Trim('[', ']')] = section = new Dictionary<string, string>();
                else if (section != null && line.Contains("="))
                {
                    int i = line.IndexOf('=');
                    section[line.Substring(0, i).Trim()] = line.Substring(i + 1).Trim();
                }
            }
        }
    }
}
