/*
 * Opens HKLM\SOFTWARE\ETools read-only and copies its four values into Global_Class. When the key
 * is absent it returns false and leaves the fields as they were.
 */
using Microsoft.Win32;

namespace UpdateMe
{
    public static class Process_Win_RegistryInfo
    {
        /// <summary>
        /// Reads the installed tool's entry. False when the tool is not installed.
        /// </summary>
        public static bool ReadEToolsWindowsRegistryEntry()
        {
            using (RegistryKey regKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\ETools", false))
            {
                if (regKey == null)
                {
                    return false;
                }

                // "as string" yields null for a missing or non-string value, so a true result does
                // not promise non-null fields.
                Global_Class.m_toolname = regKey.GetValue("ToolName") as string;
                Global_Class.m_toolversion = regKey.GetValue("ToolVersion") as string;
                Global_Class.m_Engtoolversion = regKey.GetValue("EngToolVersion") as string;
                Global_Class.m_EtoolsWebURL = regKey.GetValue("WebURL") as string;
                return true;
            }
        }
    }
}
