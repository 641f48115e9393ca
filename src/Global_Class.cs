/*
 * Static fields shared by the whole process. Process_Win_RegistryInfo fills the tool fields, the
 * tests read and set some of the flags and counters, and fixed file names and message texts are
 * kept here. Values persist between windows and tests, so a test that changes one restores it
 * afterwards.
 */
using System.Diagnostics;
using System.Windows.Forms;

namespace UpdateMe
{
    /// <summary>
    /// Values shared by the update manager's windows and helpers.
    /// </summary>
    public static class Global_Class
    {
        //Installed tool, read from the registry
        public static string m_toolname = "";
        /// <summary>
        /// Null until the registry read runs, and set to null when that value is absent or not a
        /// string.
        /// </summary>
        public static string m_toolversion;
        /// <summary>
        /// Overwritten with null by the registry read when its value is absent, even though it
        /// starts as null here.
        /// </summary>
        public static string m_Engtoolversion = null;
        //Base address of the update site, ending in "/"
        public static string m_EtoolsWebURL;

        //File being downloaded
        public static string m_versionFileName;
        public static string m_Notification;
        /// <summary>
        /// When true, the one-minute tick does not end the program even without the menu launch
        /// argument, as LifetimeTests expects.
        /// </summary>
        public static bool bTimerFlag;
        public static bool m_bIsExceptionfound;
        /// <summary>
        /// The tests expect this to count files that already existed and were kept, e.g. 1 after a
        /// single No answer.
        /// </summary>
        public static int m_iAlreadyDownloadedFiles;
        public static int m_iUserSelectedDownloadFiles;
        public static Process pi;

        /// <summary>
        /// Caption for every CommonMessageBox box.
        /// </summary>
        public static string strApplication_Title = "Update Manager";
        /// <summary>
        /// Read once, when the class is first used; StartTests expects the window title to end in
        /// "V" plus this value.
        /// </summary>
        public static string m_StrUpdateManagerVersion = Application.ProductVersion;
        /// <summary>
        /// A bare file name. The launch-frequency form and Process_App_ConfigFile join it to
        /// Application.StartupPath, while update.getUpdateInfo joins it to its strLocalPath, so
        /// ignored IDs are found only when strLocalPath is the startup folder.
        /// </summary>
        public static string m_ConfigFilename = "UpdateManagerConfig.txt";
        public static string m_UpdatorFileName = "UpdateInfo.txt";

        //Messages
        public const string E_Msg_FoundNoInPowerApp = "No installed application was found on this machine.";
        /// <summary>
        /// HelpTests expects this when no HTTP open command is registered.
        /// </summary>
        public const string E_Msg_IssueWithDefautBrowser = "The default web browser could not be found.";
        public const string E_Msg_IssueWithProxy = "The system proxy settings could not be applied.";
        /// <summary>
        /// CheckTests expects this as the only message when a site row has too few '|' fields, e.g.
        /// three.
        /// </summary>
        public const string W_Msg_IssueWithInternetConnection = "The update information could not be read from the update site, so please check the internet connection.";
        public const string I_Msg_UserCancel = "The operation was cancelled by the user.";
    }
}
