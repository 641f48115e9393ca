using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System.Xml;
using checkinternetconnection;
using Microsoft.Win32;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Globalization;

namespace UpdateMe
{
    public partial class UpdateMe : Form
    {
        //Singleton instance
        private static readonly UpdateMe instance = new UpdateMe();

        /// <summary>
        /// When true, connection warnings from the background check are suppressed.
        /// </summary>
        public bool bIsUpdateManagerInitializedFromToolStartup = false;


        // This List will save available Broadcast message id to be sent to user
        public static List<string> _lstBroadcastID = new List<string>();

        // This List will save available Update ID to be sent to user
        public static List<Tuple<string, string>> _lstUpdateID = new List<Tuple<string, string>>();

        // This List will save available Update download File Name to be sent to user
        public static List<string> _lstDownloadID = new List<string>();

        private List<string> _items = new List<string>();  // this list contains Downloaded File name
        public static string strConfigFile = "BSETTINGS.xml";
        private List<string> _lstBroadcastList = new List<string>(); // this list contains Broadcast message.
        private List<string> _lstUpdateList = new List<string>(); // this list contains Update message.
        static string processToEnd = "DorviMex";
        static string postProcess = Application.StartupPath + "\\" + processToEnd + ".exe";
        public static string updater = Application.StartupPath + "\\update.exe";

        //Messages
        public const string notification = "";
        public const string updateSuccess = " InPower Update Manager has been successfully updated";
        public const string updateCurrent = "No updates available for this version of InPower.";
        public const string updateInfoError = "Error in retrieving InPower Update Manager information";
        WebClient webClient = new WebClient();

        // This List contains the update information read from the server
        public static List<string[]> UpdateToShowinfo = new List<string[]>();

        // This queue contains the file names selected by user for download
        private Queue<string> _downloadUrls = new Queue<string>();
        // This list contains the files selected for download
        public static List<string> downloadsoftwarelist = new List<string>();
        //This list will give all files to be installed after downloaded

        public static List<string> installsoftwarelist = new List<string>();
        //This list contains the IDs of the available updates

        public static List<string> downloadsoftwareIDlist = new List<string>();

        //This s global variable indicate the Downloaded folder path, which we can use it to open the path after download.
        FolderBrowserDialog fbd;

        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern uint RegisterWindowMessage(string lpString);

        public static UpdateMe getInstance
        {
            get { return instance; }
        }

        string strInCal_FileDownloadPath = "";
        string strControl_Software_Release_Update_URL = "https://incal.example/CPGWeb/en/services/software/SearchandDownload/downloadLatestCalFile.do";
        string strControlSoftwareUpdateFileName = "Control Software Release Update.xlsx";

        string ID_APP_STOP = "92782";
        int WM_COMMAND_MSG = 0x0111;
        protected override void WndProc(ref Message message)
        {
            // 0x0111 is WM_COMMAND. The stop command arrives as wParam and is compared as its
            // decimal string.
            if (message.Msg == WM_COMMAND_MSG)
            {
                //Exit Key pressed from Windows or Monitor Application
                if (message.WParam.ToString() == ID_APP_STOP)
                {

                    if (Global_Class.pi != null)
                    {
                        Global_Class.pi.Dispose();
                    }
                    this.Close();
                    Application.Exit();
                }
            }
            // All other messages, and the stop message too, still go to the base handler.
            base.WndProc(ref message);
        }
        #region UpdateMe_InitializeComponent

        /// <summary>
        /// This runs while the static singleton field is initialised, so it runs once per process,
        /// before getInstance is first read.
        /// </summary>
        public UpdateMe()
        {
            //Main function for Update Me form. call load Event.
            InitializeComponent();


            //Get Information of InPower related information here from registry
            if (!Process_Win_RegistryInfo.ReadEToolsWindowsRegistryEntry())
            {
                // Application.Exit does not stop the constructor, so the rest of it still runs.
                CommonMessageBox.showMsg(Global_Class.E_Msg_FoundNoInPowerApp, MessageBoxIcon.Error);
                Application.Exit();
            }


            //Get Product name
            if (Global_Class.m_toolname != null)
            {
                lbl_InPowerRelatedInformation.Text = GetToolname(Global_Class.m_toolname);
            }

            if (Global_Class.m_Engtoolversion != null)
            {
                //get the Engineering ToolName info only if its empty
                if (lbl_InPowerRelatedInformation.Text == "" && Global_Class.m_Engtoolversion.Equals("EngineeringTool"))
                {
                    lbl_InPowerRelatedInformation.Text = "Engineering Tool";
                }
                else if (Global_Class.m_Engtoolversion.Equals("EngineeringTool"))
                {
                    lbl_InPowerRelatedInformation.Text = lbl_InPowerRelatedInformation.Text + " , " + "Engineering Tool";

                }
            }

            // reserved Code: incase Registry Entry is not found, then exit yhe Programm.
            if (Global_Class.m_toolname == "")
            {
                Application.Exit();
            }

            // The title combines the application title and the update manager version, such as
            // "Title - V1.2".
            this.Text = Global_Class.strApplication_Title + " - V" + Global_Class.m_StrUpdateManagerVersion;

            if (lbl_InPowerRelatedInformation.Text.Equals(""))
            {
                lbl_InPowerRelatedInformation.Text = "Unknow Application";
            }

            lbl_InPowerRelatedInformation.Text = lbl_InPowerRelatedInformation.Text + "  " + "Version: " +
                Global_Class.m_toolversion + "  " + "currently installed on the machine...";

            //start timer
            UMTimer.Interval = 60000;
            UMTimer.Tick += new EventHandler(UMTimer_tick);
            UMTimer.Start();
        }

        void UMTimer_tick(object sender, EventArgs e)
        {
            // This fires once, 60 s after start. It either stops the timer for good or exits the
            // app, unless the app was launched from the menu or Global_Class.bTimerFlag is set.
            string[] cmdArgs = Environment.GetCommandLineArgs();

            //to fix defect,update manager closes after 1min when InPower Pro is launched as Standalone App
            if (cmdArgs.Length != 0)
            {
                foreach (string arg in cmdArgs)
                {
                    // The test covers all arguments, not arg. The first pass decides, and later
                    // passes only stop an already disposed timer.
                    if (cmdArgs.Contains("LaunchUpdateManagerFromMenu") || Global_Class.bTimerFlag)
                    {
                        UMTimer.Stop();
                        UMTimer.Dispose();
                    }
                    else
                    {
                        UMTimer.Stop();
                        UMTimer.Dispose();
                        Application.Exit();
                    }
                }
            }
        }

        private string GetToolname(string strToolCMD)
        {
            string strReturn = "";


            // Tool codes match in any case. An unknown code returns "", which later becomes the
            // "Unknow Application" label.
            switch (strToolCMD.ToLower())
            {
                case "rvp":
                    strReturn = "InPower ONAN";
                    break;
                case "npr":
                    strReturn = "InPower Lite";
                    break;
                case "inp":
                    strReturn = "InPower Pro";
                    break;
                case "goem":
                    strReturn = "InPower GOEM";
                    break;
                case "ammps":
                    strReturn = "InPower AMMPS";
                    break;
                case "ats":
                    strReturn = "InPower ATS";
                    break;
                default:
                    strReturn = "";
                    break;
            }
            return strReturn;

        }

        private void ClearProgressRelatedControls()
        {
            //Clear all progress Related controls to 0
            prg_bar_download.Value = 0;
            Lbl_progressBarInfo.Text = string.Empty;
            lblProgressBarPercentage.Text = string.Empty;
        }
        #endregion

        #region Start_Download

        private void update_bttn_Click(object sender, EventArgs e)
        {
            try
            {
                this.ActiveControl = null;
                // use to Download packgae after checking from internet

                // reserved var counter code -- 
                Global_Class.m_iAlreadyDownloadedFiles = 0;
                Global_Class.m_iUserSelectedDownloadFiles = 0;
                // A fresh selection is taken only while the button reads "Download". Otherwise the
                // list built by the last check is used as is.
                if (Update_bttn.Text == "Download")
                {
                    downloadsoftwarelist = CLB_DownloadFiles.CheckedItems.Cast<string>().ToList();

                    ClearProgressRelatedControls();
                }
                //Check at least one checkbox is checked or not
                if (downloadsoftwarelist.Count == 0)
                {
                    CommonMessageBox.showMsg("Please select at least one file to download.", MessageBoxIcon.Asterisk);
                    return;


                }

                //Instantinate fbd here then it will be visible if we close and open update manager again.
                fbd = new FolderBrowserDialog();

                if (fbd.ShowDialog() == DialogResult.OK)
                {

                    foreach (string strFileName in downloadsoftwarelist)
                    {
                        //Enqueue URLS which we have select by user
                        _downloadUrls.Enqueue(strFileName);
                    }

                    //Set user download file count
                    Global_Class.m_iUserSelectedDownloadFiles = _downloadUrls.Count;

                    // The list is cleared after queueing so the next click rebuilds it from the
                    // checked items.
                    downloadsoftwarelist.Clear();
                    Update_bttn.Text = "Download In Progress";
                    checkForUpdate_bttn.Enabled = false;
                    // These controls stay disabled until showDownloadFolder turns them back on at
                    // the end of the queue.
                    Update_bttn.Enabled = false;
                    DownloadFilelist.Enabled = false;
                    prg_bar_download.Visible = true;
                    DownloadFile();
                }
                else
                {

                    // A cancelled folder choice queues nothing and leaves the selection as it was.
                    Update_bttn.Text = "Download";

                }
            }
            catch (Exception ex)
            {
                Global_Class.m_bIsExceptionfound = true;
                CommonMessageBox.showMsg(ex.Message, MessageBoxIcon.Error);
            }
        }

        // Show Download Folder content which user is selected
        private void showDownloadFolder()
        {

            //Clear all progress related controls
            ClearProgressRelatedControls();
            Update_bttn.Text = "Download";

            // These counts are read before any control is reset, and are used only to re-enable
            // the buttons when not every item was checked.
            int iUserSelectedFilesCount = CLB_DownloadFiles.CheckedItems.Count;
            int iListboxItemCount = CLB_DownloadFiles.Items.Count;

            DownloadFilelist.Enabled = true;
            Update_bttn.Enabled = true;
            checkForUpdate_bttn.Enabled = true;

            // The message and folder only appear when fewer files were skipped than selected. For
            // example, 3 selected with 1 declined gives 3 != 1, so they show; 3 selected with 3
            // declined gives 3 == 3, so nothing shows.
            if (Global_Class.m_iUserSelectedDownloadFiles != Global_Class.m_iAlreadyDownloadedFiles)
            {
                Update_bttn.Text = "Download Completed";

                //Show Sucess message
                if (DialogResult.OK == CommonMessageBox.showMsgWithOK("Download Completed.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk))
                {
                    Update_bttn.Text = "Download";
                    DownloadFilelist.Enabled = true;
                    Update_bttn.Enabled = true;
                    checkForUpdate_bttn.Enabled = true;
                }
                //Set back uncheck all download file
                for (int i = 0; i < CLB_DownloadFiles.Items.Count; i++)
                {
                    CLB_DownloadFiles.SetItemCheckState(i, CheckState.Unchecked);
                }

                //Open Selected folder
                Process.Start(fbd.SelectedPath);

            }
            // work arround of temp solution
            if (iUserSelectedFilesCount != iListboxItemCount)
            {
                Update_bttn.Text = "Download";
                DownloadFilelist.Enabled = true;
                Update_bttn.Enabled = true;
                checkForUpdate_bttn.Enabled = true;
            }

            this.ActiveControl = null;
        }

        // This method check file name is already present in config file
        private bool checkUpdateIDAlreadyPresentInconfigFile(string ID)
        {

            string[] lines = System.IO.File.ReadAllLines(Application.StartupPath + "\\" + Global_Class.m_ConfigFilename);

            // Lines before the sixth are skipped, so ignored IDs are looked up only from the sixth
            // line onward, one ID per line. The match is exact and case-sensitive, so an ID with
            // extra spaces counts as absent.
            for (int i = 5; i < lines.Length; i++)
            {
                if (lines[i].Equals(ID))
                {
                    return true;
                }
            }
            return false;

        }
        /// <summary>
        /// Either argument may be "". A file name adds the ID of every info row whose download name
        /// matches it. IDs already present are not written twice.
        /// </summary>
        private void AddDownloadFileIDToConfigFile(string FileName, string ID = "")
        {
            if (FileName != "")
            {
                foreach (string[] updateInfo in UpdateToShowinfo)
                {
                    if (updateInfo[7].Equals(FileName))
                    {
                        if (!checkUpdateIDAlreadyPresentInconfigFile(updateInfo[0]))
                        {
                            // Each ID is appended as its own line, which is the format
                            // checkUpdateIDAlreadyPresentInconfigFile reads back.
                            System.IO.File.AppendAllText(Application.StartupPath + "\\" + Global_Class.m_ConfigFilename, string.Format("{0}{1}", updateInfo[0], Environment.NewLine));
                        }
                    }
                }
            }

            if (ID != "")
            {
                if (!checkUpdateIDAlreadyPresentInconfigFile(ID))
                {
                    System.IO.File.AppendAllText(Application.StartupPath + "\\" + Global_Class.m_ConfigFilename, string.Format("{0}{1}", ID, Environment.NewLine));
                }
            }
        }


        private void DownloadFile()
        {
            // Files download one at a time: the completion handler calls back into this method,
            // which dequeues the next name with a new client. An empty queue ends the chain by
            // restoring the controls.
            if (_downloadUrls.Any())
            {
                ClearProgressRelatedControls();
                WebClient client = new WebClient();

                //File name for download
                Global_Class.m_versionFileName = _downloadUrls.Dequeue();

                client.DownloadFileCompleted += client_DownloadFileCompleted;
                client.DownloadProgressChanged += client_DownloadProgressChanged;

                try
                {
                    //Check Selected Directory Valid or not
                    if (Directory.Exists(fbd.SelectedPath))
                    {
                        //1.FirstDtime no Progressbar shows
                        prg_bar_download.Value = 0;
                        lblProgressBarPercentage.Text = prg_bar_download.Value.ToString() + " % ";

                        //2.First time no Downloaded file will shows
                        Lbl_progressBarInfo.Text = Global_Class.m_versionFileName;

                        string strTargetPath = fbd.SelectedPath + "\\" + Global_Class.m_versionFileName;

                        // the file has to be saved inside the selected folder
                        if (!IsPathInsideFolder(fbd.SelectedPath, strTargetPath))
                        {
                            CommonMessageBox.showMsg("File: " + Global_Class.m_versionFileName + " has an invalid name and cannot be saved to the selected folder.",
                                MessageBoxIcon.Exclamation);
                            ClearProgressRelatedControls();
                            if (_downloadUrls.Count != 0)
                            {
                                DownloadFile();
                            }
                            else
                            {
                                //Show Download file to user
                                showDownloadFolder();
                            }
                            return;
                        }

                        // check for if fle is already availble or not here
                        if (File.Exists(strTargetPath))
                        {
                            //Ask for replacing file
                            if (DialogResult.Yes == CommonMessageBox.showMsgWithYesNo("File: " + Global_Class.m_versionFileName + " is alreay present. Do you want to replace it?", MessageBoxButtons.YesNo,MessageBoxIcon.Asterisk))
                            {
                                // The remote address is the base URL with the file name appended,
                                // so the base URL must end with a separator.
                                client.DownloadFileAsync(new Uri(Global_Class.m_EtoolsWebURL + Global_Class.m_versionFileName), strTargetPath);
                            }
                            else
                            {
                                ClearProgressRelatedControls();
                                // A declined replace counts as already downloaded. If every
                                // selected file is declined, the two counters match and
                                // showDownloadFolder shows no completion message.
                                Global_Class.m_iAlreadyDownloadedFiles = Global_Class.m_iAlreadyDownloadedFiles + 1;
                                if (_downloadUrls.Count != 0)
                                {
                                    DownloadFile();
                                }

                                else
                                {
                                    //Show Download file to user
                                    showDownloadFolder();
                                    return;
                                }
                            }

                        }
                        else
                        {
                            client.DownloadFileAsync(new Uri(Global_Class.m_EtoolsWebURL + Global_Class.m_versionFileName), strTargetPath);
                        }

                    }
                    //if directory not found then show message and enabale Download button
                    else
                    {
                        CommonMessageBox.showMsg("Path: " + fbd.SelectedPath + "\nNot available. Please check the path.",
                            MessageBoxIcon.Exclamation);
                        Update_bttn.Enabled = true;
                        DownloadFilelist.Enabled = true;
                    }
                }
                catch (WebException ex)
                {
                    Global_Class.m_bIsExceptionfound = true;
                    checkForUpdate_bttn.Enabled = true;
                    Update_bttn.Text = ex.ToString();
                    // Any failure to start a download is raised again as an ArgumentException with
                    // a fixed message. The button text keeps the full exception text.
                    throw new ArgumentException("Unable to launch update manager utility because access to updates.example website is denied. Please try to after some time.");
                }
                catch (Exception ex)
                {
                    Global_Class.m_bIsExceptionfound = true;
                    checkForUpdate_bttn.Enabled = true;
                    Update_bttn.Text = ex.ToString();
                    throw new ArgumentException("Unable to launch update manager utility because access to updates.example website is denied. Please try to after some time.");
                }
            }
            else
            {
                //Show Download file to user
                showDownloadFolder();
            }
        }

        private static bool IsPathInsideFolder(string strFolder, string strPath)
        {
            try
            {
                // A separator is added to the root so that "C:\Dl" does not match "C:\Dl2\file".
                // GetFullPath resolves ".." first, so a name like "..\x" ends up outside the root
                // and is rejected.
                string strRoot = Path.GetFullPath(strFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                return Path.GetFullPath(strPath).StartsWith(strRoot, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                // Paths that GetFullPath cannot resolve, such as names with invalid characters,
                // count as outside the folder.
                return false;
            }
        }

        void client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            double bytesIn;
            if (!double.TryParse(e.BytesReceived.ToString(), NumberStyles.Number, CultureInfo.InvariantCulture, out bytesIn))
            {
                CommonMessageBox.showMsg("Error in converting BytesReceived to numeric format.", MessageBoxIcon.Error);
            }
            double totalBytes;
            if (!double.TryParse(e.TotalBytesToReceive.ToString(), NumberStyles.Number, CultureInfo.InvariantCulture, out totalBytes))
            {
                CommonMessageBox.showMsg("Error in converting TotalBytesToReceive to numeric format.", MessageBoxIcon.Error);
            }

            // The total is -1 when the server sends no length, and that case shows 0%. For
            // example, 512 of 2048 bytes gives 25.
            double percentage = totalBytes > 0 ? bytesIn / totalBytes * 100 : 0;
            // The value is truncated, not rounded, so 99.9% shows 99 and the bar reaches 100 only
            // on the last byte.
            prg_bar_download.Value = (int)Math.Truncate(percentage);

            Lbl_progressBarInfo.Text = Global_Class.m_versionFileName;
            lblProgressBarPercentage.Text = prg_bar_download.Value.ToString() + " % ";
        }
        #endregion

        // use to Install software from downloaded updated file
        private void install_software()
        {

            //Reserved code in case if executable is needs to install after downloading.
            foreach (string file in installsoftwarelist)
                Process.Start(file);


        }

        /// <summary>
        /// This fires for errors and cancellations too, so one failed file does not stop the rest
        /// of the queue.
        /// </summary>
        void client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                // A failed file is removed, reported and counted like a skipped one, so it is not
                // shown as downloaded.
                File.Delete(fbd.SelectedPath + "\\" + Global_Class.m_versionFileName);
                Global_Class.m_iAlreadyDownloadedFiles = Global_Class.m_iAlreadyDownloadedFiles + 1;
                CommonMessageBox.showMsg("File: " + Global_Class.m_versionFileName + " could not be downloaded. " + e.Error.Message, MessageBoxIcon.Error);
            }
            DownloadFile();
        }

        private void SetProgressBarText(ProgressBar Target, string Text, ProgressBarTextLocation Location, Color TextColor, Font TextFont)
        {
            if (Target == null)
                throw new ArgumentException("Null Target");

            // An empty text shows the bar's percentage. For example, min 0, max 200 and value 50
            // give "25%".
            if (string.IsNullOrEmpty(Text))
                Text = ((int)(((Double)(Target.Value - Target.Minimum)
                    / (Target.Maximum - Target.Minimum)) * 100)).ToString() +
                    "%";

            using (Graphics g = Target.CreateGraphics())
            {
                // Left places the text 5 px from the edge. Otherwise it is centred using the
                // measured size, with prg_bar_download's size, not Target's.
                g.DrawString(Text, TextFont, new SolidBrush(TextColor),
                   new PointF(Location == ProgressBarTextLocation.Left ?
                           5 : prg_bar_download.Width / 2 - g.MeasureString(Text, TextFont).Width / 2.0F,
                           prg_bar_download.Height / 2 - g.MeasureString(Text, TextFont).Height / 2.0F));
            }
        }


        private void unpackCommandline()
        {
            bool cmd = false;
            //Retrieves packaged command line. Parameters starting from the first "/" argument are collected,
            //anything else wll be ignored
            string[] commandLineArgs = Environment.GetCommandLineArgs();
            // Once an argument starts with "/", it and every argument after it are joined with no
            // separator.
            string packedacommandline = "";
            foreach (string arg in commandLineArgs)
            {
                if (!cmd)
                    cmd = arg.Trim().StartsWith("/");


                if (cmd)
                    packedacommandline = packedacommandline + arg;
            }
        }

        /// <summary>
        /// This methode is used to check whether its CGD user at the start of the tool.
        /// </summary>
        /// <returns></returns>
        public static bool IsCGDUser()
        {
            //Read using multiple arguments
            string[] commandLineArgs = Environment.GetCommandLineArgs();

            // The CGD flag is read by position as the last argument when there are 3 to 5.
            // Argument 0 is the executable path. Any other count means not CGD.
            if (commandLineArgs.Length == 5)
            {
                if (commandLineArgs[4].Contains("IsCGD"))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            else if (commandLineArgs.Length == 4)
            {
                if (commandLineArgs[3].Contains("IsCGD"))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            //for Update Manager mini , as there is no other arguments except path and cgd flag
            else if (commandLineArgs.Length == 3)
            {
                if (commandLineArgs[2].Contains("IsCGD"))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            //END Read using multiple arguments

        }

        private void Disbale_Controls_for_CGD_users()
        {
            grpInPowerUpdateList.Enabled = false;
            CLBUpdateList.Enabled = false;
            DownloadFilelist.Enabled = false;
            CLB_DownloadFiles.Enabled = false;
            prg_bar_download.Enabled = false;
            Update_bttn.Enabled = false;

        }

        private void UpdateMe_Load(object sender, EventArgs e)
        {
            prg_bar_download.Visible = false;

            // Adding this functionality for update last launch date in Config file
            Process_App_ConfigFile.AddLauchDateToConfigFile();

            //Common code run for all modes----Start---
            checkForUpdate_bttn.PerformClick();     // this method initiates a click event handle
                                                    //Common code run for all modes----END---
            StartPosition = FormStartPosition.CenterScreen;
        }

        private bool checkFileCRC(string strFileName)
        {
            return true;
        }

        //The following function reads in a series of xml files containing update information and populates
        //field information that up forth is used for updating and display on the form
        private int TimeConsumingOperation(BackgroundWorker bw)
        {
            // result becomes 0 only on connection or proxy failure. Every exception is caught
            // here, so the worker's e.Error stays null for these failures.
            int result = 1;
            try
            {
                // The stages report 0, 20, 40 and 100, and these set the progress bar through
                // ProgressChanged.
                bgWrk_WebDownload.ReportProgress(0);
                if (!Process_InternetConnection.CheckAvalability())
                {
                    result = 0;
                    throw new ArgumentException();
                }
                bgWrk_WebDownload.ReportProgress(20);
                if (!Process_SystemProxy.CheckForSettings())
                {
                    result = 0;
                    throw new ArgumentException(Global_Class.E_Msg_IssueWithProxy);
                }

                bgWrk_WebDownload.ReportProgress(40);

                // Each row is expected to have at least 8 fields: 0 ID, 1 tag, 2 and 6 display
                // text, 7 download file name.
                UpdateToShowinfo = update.getUpdateInfo(Global_Class.m_EtoolsWebURL, Global_Class.m_UpdatorFileName, Application.StartupPath + "\\", 2);



                if (UpdateToShowinfo == null)
                {
                    Global_Class.m_Notification = UpdateMe.updateInfoError;
                }
                else
                {

                    // Display numbering starts at 1 and counts news and updates separately.
                    int iUpdateCount = 1;       // use to count total update count to user
                    int iBroadcastCount = 1;    // use to count total Broadcast count to user
                    _lstBroadcastList.Clear();
                    _lstUpdateList.Clear();
                    _lstBroadcastID.Clear();
                    _lstUpdateID.Clear();
                    _lstDownloadID.Clear();
                    string strNodeValue = "";


                    foreach (string[] row in UpdateToShowinfo)
                    {

                        // "Issue" and "[FileSection]" are marker rows. They only set the
                        // notification text and are not listed.
                        if (String.Equals(row[0], "Issue", StringComparison.OrdinalIgnoreCase))
                        {
                            Global_Class.m_Notification = UpdateMe.updateInfoError;
                        }
                        else if (String.Equals(row[0], "[FileSection]", StringComparison.OrdinalIgnoreCase))
                        {
                            Global_Class.m_Notification = UpdateMe.updateCurrent;
                        }
                        else
                        {

                            //Add ID in string
                            downloadsoftwareIDlist.Add(row[0]);

                            //Add the broadcast and update message in list box
                            if (row[1] != null)
                            {
                                // Tags are compared exactly, including the inner spaces, so
                                // "<NEWSFLASH>" would not match.
                                if (row[1] == "< NEWSFLASH > ")
                                {

                                    strNodeValue = iBroadcastCount.ToString() + ":  " + row[2] + ": " + row[6] + Environment.NewLine;
                                    _lstBroadcastList.Add(strNodeValue);
                                    _lstBroadcastID.Add(row[0]);

                                    iBroadcastCount++;
                                }

                                if (row[1] != null)
                                {
                                    //checks for CGD user update
                                    if ((row[1] == "< UPDATE > " && !IsCGDUser()) || (row[1] == "< UPDATE_CGD > " && IsCGDUser()))
                                    {
                                        // The update is ignored if is_cgd_user flag is false and the update does not contain <UPDATE>
                                        // The update is ignored if is_cgd_user flag is true and the update does not contain <UPDATE_CGD>
                                        strNodeValue = iUpdateCount.ToString(CultureInfo.CurrentCulture) + ":  " + row[2] + ": " + row[6] + Environment.NewLine;
                                        _lstUpdateList.Add(strNodeValue);
                                        // Item2 holds the update's download file name; "" means
                                        // the update has no file.
                                        _lstUpdateID.Add(new Tuple<string, string>(row[0], row[7]));
                                        iUpdateCount++;

                                    }
                                }
                                // Any row with a file name becomes a download, whatever its tag.
                                // _lstDownloadID and _items are added together so their indexes
                                // stay aligned for the Ignore menu.
                                if (row[7] != null)
                                {
                                    if (row[7] != "")
                                    {
                                        _lstDownloadID.Add(row[0]);
                                        downloadsoftwarelist.Add(row[7]);
                                        _items.Add(row[7]);
                                    }
                                }
                            }

                        }


                    }
                }

                bgWrk_WebDownload.ReportProgress(100);
                return result;

            }
            catch (Exception)
            {
                Global_Class.m_bIsExceptionfound = true;
                // This runs on the worker's thread, so the message and the form are reached on
                // the form's own thread.
                this.Invoke((MethodInvoker)delegate
                {
                    // The connection warning is not shown when the manager was started from tool
                    // startup.
                    if (!bIsUpdateManagerInitializedFromToolStartup)
                    {
                        CommonMessageBox.showMsg(Global_Class.W_Msg_IssueWithInternetConnection, MessageBoxIcon.Asterisk);
                    }


                    this.ActiveControl = null;
                });

                return result;
            }
        }



        private void checkForUpdate_bttn_Click(object sender, EventArgs e)
        {
            // New list objects replace the old ones instead of clearing them, so controls still
            // bound to the old lists are not changed under them.
            downloadsoftwareIDlist = new List<string>();

            UpdateToShowinfo = new List<string[]>();

            downloadsoftwarelist = new List<string>();
            installsoftwarelist = new List<string>();
            _items = new List<string>();
            _lstBroadcastList = new List<string>();
            _lstUpdateList = new List<string>();


            // Clear contain before new Thred
            CLB_DownloadFiles.DataSource = null;
            // Items.Clear is allowed only once DataSource is null, so the unbinding line must come
            // first.
            if (CLB_DownloadFiles.DataSource == null)
                CLB_DownloadFiles.Items.Clear();

            CLB_BroadcastList.DataSource = null;
            if (CLB_BroadcastList.DataSource == null)
                CLB_BroadcastList.Items.Clear();
            CLBUpdateList.DataSource = null;
            if (CLBUpdateList.DataSource == null)
                CLBUpdateList.Items.Clear();

            CLBUpdateList.DataSource = null;
            if (CLBUpdateList.DataSource == null)
                CLBUpdateList.Items.Clear();

            prg_bar_download.Visible = true;

            checkForUpdate_bttn.Enabled = false;
            Update_bttn.Text = "Download";
            Update_bttn.Enabled = true;

            Lbl_progressBarInfo.Text = "";
            lblProgressBarPercentage.Text = "";
            
            // RunWorkerAsync throws if the worker is still busy. The check button stays disabled
            // until RunWorkerCompleted enables it again.
            bgWrk_WebDownload.RunWorkerAsync();
            
            this.ActiveControl = null;

        }

        private void bgWrk_WebDownload_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            e.Result = TimeConsumingOperation(worker);
            if (worker.CancellationPending)
            {
                e.Cancel = true;
            }
        }

        private void bgWrk_WebDownload_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {

            // The values come only from TimeConsumingOperation, so they stay within 0-100.
            prg_bar_download.Value = e.ProgressPercentage;
        }

        private void bgWrk_WebDownload_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

            if (e.Cancelled)
            {
                ClearProgressRelatedControls();
                CommonMessageBox.showMsg(Global_Class.I_Msg_UserCancel, MessageBoxIcon.Asterisk);

            }
            else
            {


                if (e.Error != null)
                {
                    prg_bar_download.Value = 100;
                    CommonMessageBox.showMsg(string.Format("An error occurred: {0}", e.Error.Message), MessageBoxIcon.Error);

                }

                else
                {
                    if (_lstBroadcastList.Count > 0)
                    {
                        // The lists are bound directly, so display index i lines up with ID index
                        // i in the parallel lists.
                        CLB_BroadcastList.DataSource = _lstBroadcastList;
                        CLB_BroadcastList.SelectedIndex = 0;
                        CLB_BroadcastList.Enabled = true;
                    }
                    else
                    {
                        // A placeholder item is added and the list disabled, so the Ignore menu
                        // cannot index an empty ID list.
                        CLB_BroadcastList.Items.Add("No news available.");
                        CLB_BroadcastList.Enabled = false;
                    }


                    if (_lstUpdateList.Count > 0)
                    {
                        CLBUpdateList.DataSource = _lstUpdateList;
                        CLBUpdateList.SelectedIndex = 0;
                        CLBUpdateList.Enabled = true;
                    }
                    else
                    {
                        CLBUpdateList.Items.Add("No updates available.");
                        CLBUpdateList.Enabled = false;
                    }


                    if (_items.Count > 0)
                    {
                        CLB_DownloadFiles.DataSource = _items;
                        CLB_DownloadFiles.SelectedIndex = 0;
                        CLB_DownloadFiles.Enabled = true;
                        Update_bttn.Enabled = true;
                    }
                    else
                    {
                        CLB_DownloadFiles.Items.Add("No downloads available.");
                        CLB_DownloadFiles.Enabled = false;
                        Update_bttn.Enabled = false;

                    }
                    checkForUpdate_bttn.Enabled = true;

                    //Clear all progress related controls
                    ClearProgressRelatedControls();
                    this.ActiveControl = null;



                }

            }
        }

        // Open launch frequency settings
        private void ChangeSetting_btn_Click(object sender, EventArgs e)
        {
            new DorviMex_App_LaunchFrequency().ShowDialog();
        }

        // Open User guide through system default application
        private void Help_btn_Click(object sender, EventArgs e)
        {
            try
            {
                string filename = "InPower Update Manager User Guide.pdf";

                GetSystemDefaultBrowser();
                // The guide is opened by the relative file name through its file association, so
                // the current directory has to contain it.
                Process.Start(filename);
            }
            catch (Exception ex)
            {
                Global_Class.m_bIsExceptionfound = true;
                CommonMessageBox.showMsg(ex.Message, MessageBoxIcon.Error);
            }
        }

        #region Default_Browser

        public static string GetSystemDefaultBrowser()
        {
            string name = string.Empty;
            RegistryKey regKey = null;

            try
            {
                //set the registry key we want to open 
                regKey = Registry.ClassesRoot.OpenSubKey("HTTP\\shell\\open\\command", false);

                //get rid of the enclosing quotes 
                name = regKey.GetValue(null).ToString().ToLower().Replace("\"", "");

                //check to see if the value ends with .exe(this way we can remove any command line arguments) 
                if (!name.EndsWith("exe"))
                    //get rid of all command line arguments (anything after the .exe must go) 
                    name = name.Substring(0, name.LastIndexOf(".exe") + 4);

            }
            catch (Exception)
            {
                // On any failure an error message is shown and "" is returned.
                Global_Class.m_bIsExceptionfound = true;
                CommonMessageBox.showMsg(Global_Class.E_Msg_IssueWithDefautBrowser, MessageBoxIcon.Error);

            }
            finally
            {
                //check and see if the key is still open, if so 
                //then close it 
                if (regKey != null)
                    regKey.Close();

            }
            //return the value 
            return name;

        }
        #endregion



        /// <summary>
        /// Closing this form always ends the whole application.
        /// </summary>
        private void UpdateMe_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Error ocuues when exe is colsing and call dispose methode so just added if conditon to call it internally.
            if (Global_Class.pi != null)
            {
                Global_Class.pi.Dispose();
            }

            Application.Exit();
        }



        #region Update_Controls_Action

        //Ignore Broadcast
        private void toolStripMenu_Ignore_Msg_Click(object sender, EventArgs e)
        {
            int selectedindex = CLB_BroadcastList.SelectedIndex;

            // The selected index is used as an index into the ID list. This relies on the
            // displayed order matching the ID list.
            AddDownloadFileIDToConfigFile("", _lstBroadcastID[selectedindex]);
            // The check runs again so the lists are rebuilt after the ID is written.
            checkForUpdate_bttn.PerformClick();
        }

        //Ignore download
        private void toolStripMenu_Ignore_Download_Click(object sender, EventArgs e)
        {
            int selectedindex = CLB_DownloadFiles.SelectedIndex;
            AddDownloadFileIDToConfigFile("", _lstDownloadID[selectedindex]);
            checkForUpdate_bttn.PerformClick();
        }

        // Ignore Update
        private void toolStripMenu_Ignore_Update_Click(object sender, EventArgs e)
        {
            int selectedindex = CLBUpdateList.SelectedIndex;
            // A non-empty file name means that ignoring the update also drops its file, so the
            // user is asked first.
            if (!_lstUpdateID[selectedindex].Item2.Equals(string.Empty))
            {
                if (DialogResult.Yes.Equals(CommonMessageBox.showMsgWithYesNo("Selected update have a download file. " +
                    "Ignore this update will remove \"" + _lstUpdateID[selectedindex].Item2 + "\" " +
                    "file from download list." + "\n\n" + "Do you want to continue?", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Exclamation)))
                {
                    AddDownloadFileIDToConfigFile("", _lstUpdateID[selectedindex].Item1);
                    checkForUpdate_bttn.PerformClick(); //--It is constantly calling, so user new list can be adding every time
                }
            }
            else
            {
                AddDownloadFileIDToConfigFile("", _lstUpdateID[selectedindex].Item1);
                checkForUpdate_bttn.PerformClick(); //--It is constantly calling, so user new list can be adding every time
            }
        }
        #endregion

        public static bool CheckInternetAvalabilityStatus()
        {

            if (CInternetConnection.IsConnectedToInternet())
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #region InCalFileDownload
        /// <summary>
        /// Method when called else "progress changed" event is fired.
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UpdateXLSX_Download_ProgressChangedEvent(object sender, DownloadProgressChangedEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
        }

        /// <summary>
        /// Fires when app completes download completes.
        /// Display the downloaded Update XLSX file.
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UpdateXLSX_Download_OperationCompleted(object sender, AsyncCompletedEventArgs e)
        {
            linkToDownloadControlsSupportSpreasheet.Enabled = true;

            if (e.Cancelled)
            {
                MessageBox.Show("Download has been canceled.");
            }
            else if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
                this.Cursor = Cursors.Default;
            }
            else
            {
                // Excel is detected by its Excel.Application ProgID key under HKEY_CLASSES_ROOT.
                if (Registry.ClassesRoot.OpenSubKey("Excel.Application") != null)
                {
                    // Launches InCal download Path file name using Windows Excel App
                    Process.Start(strInCal_FileDownloadPath + @"\InPower InCal Downloads\" + strControlSoftwareUpdateFileName);
                }
                else
                {
                    MessageBox.Show("Control Software Release Update.xlsx cannot be launched as Microsoft Excel is not installed on the machine.");
                }

                this.Cursor = Cursors.Default;
            }

            // Unsubscribing from Events
            webClient.DownloadFileCompleted -= UpdateXLSX_Download_OperationCompleted;
            webClient.DownloadProgressChanged -= UpdateXLSX_Download_ProgressChangedEvent;
        }
 

        protected bool CheckUrlStatus(String Website)
        {
            try
            {
                HttpWebRequest objRequest = WebRequest.Create(Website) as HttpWebRequest;

                // HEAD fetches only status and headers. Any status other than 200, or any
                // exception, counts as unavailable.
                objRequest.Method = "HEAD";

                using (HttpWebResponse objResponse = (HttpWebResponse)objRequest.GetResponse())
                {
                    return (objResponse.StatusCode == HttpStatusCode.OK);
                }
            }
            catch
            {
                return false;
            }
        }

        private bool Find_file(string strFileName)
        {
            FileInfo file = new FileInfo(strFileName);

            if (!file.Exists)
            {
                return false;
            }

            return true;
        }

        private bool Find_From_Configuration_File(string strConfig_Node, string strNode_Element, ref string strNode_Value)
        {
            // The settings file name is relative, so it is resolved against the current directory.
            if (!Find_file(UpdateMe.strConfigFile))
            {
                return false;
            }

            using (XmlTextReader reader = new XmlTextReader(UpdateMe.strConfigFile))
            {
                while (reader.Read())
                {
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element: // start of element node
                            // Only the first element with this name is checked. If it lacks the
                            // attribute, the result is false without looking at later elements.
                            if (reader.Name.Equals(strConfig_Node))
                            {
                                while (reader.MoveToNextAttribute())
                                {
                                    if (reader.Name.Equals(strNode_Element))
                                    {
                                        strNode_Value = reader.Value;
                                        reader.Close();
                                        return true;
                                    }
                                }

                                reader.Close();

                                return false;
                            }
                            break;
                        case XmlNodeType.Text: // node's value, not used here
                            break;
                        case XmlNodeType.EndElement: // end of element node
                            break;
                    }
                }

                reader.Close();
                return false;
            }
        }

        private void linkToDownloadControlsSupportSpreasheet_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            // Check if Internet connection is available or not
            // If not abort and exit this function
            if (!CheckInternetAvalabilityStatus())
            {
                MessageBox.Show("Internet connection is not available.\nVerify your connection and try again later.\n\n" +
                                "Download operation cannot proceed further...", "InCal Downloader & Extractor", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Cursor = Cursors.Default;
                return;
            }

            // Web Client instance
            using (WebClient webClient = this.webClient = new WebClient())
            {
                // subscribe to download progress changed event
                webClient.DownloadFileCompleted += UpdateXLSX_Download_OperationCompleted;
                webClient.DownloadProgressChanged += UpdateXLSX_Download_ProgressChangedEvent;

                if (Find_From_Configuration_File("Paths", "Installation_Path", ref strInCal_FileDownloadPath))
                {
                    // The save folder is the Installation_Path from the settings file plus the
                    // "InPower InCal Downloads" subfolder. The completion handler builds the same
                    // path to open the file.
                    string strPathToSaveXLSXFile = strInCal_FileDownloadPath + @"\InPower InCal Downloads";

                    // Create directory recursively to save downloaded file
                    // If already present then skip creation process
                    try
                    {
                        // CreateDirectory does nothing if the folder exists and creates any
                        // missing parent folders.
                        Directory.CreateDirectory(strPathToSaveXLSXFile);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(string.Format("Directory creation process failed: {0}", ex));
                        this.Cursor = Cursors.Default;
                        return;
                    }

                    // Before triggering download operation
                    // Disable download link to avoid unwanted operations before existing edownload operation
                    linkToDownloadControlsSupportSpreasheet.Enabled = false;

                    // download operation
                    try
                    {
                        // Asynchronous operation to download Utility
                        if (CheckUrlStatus(strControl_Software_Release_Update_URL))
                        {
                            webClient.DownloadFileAsync(new System.Uri(strControl_Software_Release_Update_URL), strPathToSaveXLSXFile + @"\" + strControlSoftwareUpdateFileName);
                        }
                        else
                        {
                            MessageBox.Show("Access to WebIncal website is currently unavailable. Please try after some time!!!\n\n" +
                                "If the issue persists write to \"InPower.Support@support.example\" for immediate assistance...",
                            "InCal Downloader & Extractor",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                            linkToDownloadControlsSupportSpreasheet.Enabled = true;
                            this.Cursor = Cursors.Default;
                        }
                        return;
                    }
                    catch (Exception exd)
                    {
                        this.Cursor = Cursors.Default;
                        MessageBox.Show(exd.Message);
                        return;
                    }
                }
                else // error in reading path from settings file
                {
                    MessageBox.Show("Settings file unavailable. Cannot extract the file. Aborting download.");
                    this.Cursor = Cursors.Default;
                    return;
                }
            }
        }

        #endregion

        #region Timer_1Minute

        private System.Windows.Forms.Timer UMTimer = new System.Windows.Forms.Timer();

        #endregion
    }
}
