using System;
using System.IO;
using System.Windows.Forms;

namespace UpdateMe
{
    public static class Process_App_ConfigFile
    {
        /// <summary>
        /// Creates the config file when it is missing, then writes today's date on its third line.
        /// </summary>
        public static void AddLauchDateToConfigFile()
        {
            string strConfigPath = Application.StartupPath + "\\" + Global_Class.m_ConfigFilename;

            if (!File.Exists(strConfigPath))
            {
                File.WriteAllLines(strConfigPath, new string[] { "; Update Manager settings", "[Settings]",
                    "LastLaunchDate=", "LaunchFrequency=Weekly", "[IgnoredIDs]" });
            }

            string[] lines = File.ReadAllLines(strConfigPath);
            lines[2] = "LastLaunchDate=" + DateTime.Now.ToString("yyyy-MM-dd");
            File.WriteAllLines(strConfigPath, lines);
        }
    }
}
