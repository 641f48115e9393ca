namespace UpdateMe
{
    partial class UpdateMe
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdateMe));
            this.Update_bttn = new System.Windows.Forms.Button();
            this.checkForUpdate_bttn = new System.Windows.Forms.Button();
            this.toolTip_Ignore = new System.Windows.Forms.ToolTip(this.components);
            this.CLB_BroadcastList = new System.Windows.Forms.ListBox();
            this.Menu_Ignore_Msg = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenu_Ignore_Msg = new System.Windows.Forms.ToolStripMenuItem();
            this.CLB_DownloadFiles = new System.Windows.Forms.CheckedListBox();
            this.Menu_Ignore_Download = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenu_Ignore_Download = new System.Windows.Forms.ToolStripMenuItem();
            this.CLBUpdateList = new System.Windows.Forms.ListBox();
            this.Menu_Ignore_Update = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenu_Ignore_Update = new System.Windows.Forms.ToolStripMenuItem();
            this.prg_bar_download = new System.Windows.Forms.ProgressBar();
            this.grpInPowerBroadcastList = new System.Windows.Forms.GroupBox();
            this.bgWrk_WebDownload = new System.ComponentModel.BackgroundWorker();
            this.DownloadFilelist = new System.Windows.Forms.GroupBox();
            this.Lbl_progressBarInfo = new System.Windows.Forms.Label();
            this.lblProgressBarPercentage = new System.Windows.Forms.Label();
            this.Help_btn = new System.Windows.Forms.Button();
            this.ChangeSetting_btn = new System.Windows.Forms.Button();
            this.lbl_InPowerRelatedInformation = new System.Windows.Forms.Label();
            this.grpInPowerUpdateList = new System.Windows.Forms.GroupBox();
            this.linkToDownloadControlsSupportSpreasheet = new System.Windows.Forms.LinkLabel();
            this.lblNote = new System.Windows.Forms.Label();
            this.lblNoteDetails = new System.Windows.Forms.Label();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.Menu_Ignore_Msg.SuspendLayout();
            this.Menu_Ignore_Download.SuspendLayout();
            this.Menu_Ignore_Update.SuspendLayout();
            this.grpInPowerBroadcastList.SuspendLayout();
            this.DownloadFilelist.SuspendLayout();
            this.grpInPowerUpdateList.SuspendLayout();
            this.SuspendLayout();
            // 
            // Update_bttn
            // 
            this.Update_bttn.BackColor = System.Drawing.SystemColors.Control;
            this.Update_bttn.Enabled = false;
            this.Update_bttn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.Update_bttn.Location = new System.Drawing.Point(278, 566);
            this.Update_bttn.Name = "Update_bttn";
            this.Update_bttn.Size = new System.Drawing.Size(100, 34);
            this.Update_bttn.TabIndex = 4;
            this.Update_bttn.Text = "Download";
            this.toolTip_Ignore.SetToolTip(this.Update_bttn, "Download from InPower website.");
            this.Update_bttn.UseVisualStyleBackColor = false;
            this.Update_bttn.Click += new System.EventHandler(this.update_bttn_Click);
            // 
            // checkForUpdate_bttn
            // 
            this.checkForUpdate_bttn.BackColor = System.Drawing.SystemColors.Control;
            this.checkForUpdate_bttn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.checkForUpdate_bttn.Location = new System.Drawing.Point(17, 567);
            this.checkForUpdate_bttn.Name = "checkForUpdate_bttn";
            this.checkForUpdate_bttn.Size = new System.Drawing.Size(100, 34);
            this.checkForUpdate_bttn.TabIndex = 3;
            this.checkForUpdate_bttn.Text = "Check for Update";
            this.toolTip_Ignore.SetToolTip(this.checkForUpdate_bttn, "Update from InPower website.");
            this.checkForUpdate_bttn.UseVisualStyleBackColor = false;
            this.checkForUpdate_bttn.Click += new System.EventHandler(this.checkForUpdate_bttn_Click);
            // 
            // toolTip_Ignore
            // 
            this.toolTip_Ignore.AutomaticDelay = 100;
            this.toolTip_Ignore.AutoPopDelay = 20000;
            this.toolTip_Ignore.InitialDelay = 100;
            this.toolTip_Ignore.ReshowDelay = 20;
            // 
            // CLB_BroadcastList
            // 
            this.CLB_BroadcastList.ContextMenuStrip = this.Menu_Ignore_Msg;
            this.CLB_BroadcastList.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CLB_BroadcastList.ForeColor = System.Drawing.Color.Black;
            this.CLB_BroadcastList.FormattingEnabled = true;
            this.CLB_BroadcastList.HorizontalScrollbar = true;
            this.CLB_BroadcastList.ItemHeight = 15;
            this.CLB_BroadcastList.Location = new System.Drawing.Point(9, 28);
            this.CLB_BroadcastList.Name = "CLB_BroadcastList";
            this.CLB_BroadcastList.ScrollAlwaysVisible = true;
            this.CLB_BroadcastList.Size = new System.Drawing.Size(631, 109);
            this.CLB_BroadcastList.TabIndex = 2;
            this.toolTip_Ignore.SetToolTip(this.CLB_BroadcastList, "Right click to ignore.");
            // 
            // Menu_Ignore_Msg
            // 
            this.Menu_Ignore_Msg.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenu_Ignore_Msg});
            this.Menu_Ignore_Msg.Name = "contextMenuStrip1";
            this.Menu_Ignore_Msg.Size = new System.Drawing.Size(109, 26);
            this.Menu_Ignore_Msg.Text = "Ignore";
            // 
            // toolStripMenu_Ignore_Msg
            // 
            this.toolStripMenu_Ignore_Msg.Name = "toolStripMenu_Ignore_Msg";
            this.toolStripMenu_Ignore_Msg.Size = new System.Drawing.Size(108, 22);
            this.toolStripMenu_Ignore_Msg.Text = "Ignore";
            this.toolStripMenu_Ignore_Msg.Click += new System.EventHandler(this.toolStripMenu_Ignore_Msg_Click);
            // 
            // CLB_DownloadFiles
            // 
            this.CLB_DownloadFiles.BackColor = System.Drawing.Color.White;
            this.CLB_DownloadFiles.ContextMenuStrip = this.Menu_Ignore_Download;
            this.CLB_DownloadFiles.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CLB_DownloadFiles.ForeColor = System.Drawing.Color.Black;
            this.CLB_DownloadFiles.FormattingEnabled = true;
            this.CLB_DownloadFiles.HorizontalScrollbar = true;
            this.CLB_DownloadFiles.Location = new System.Drawing.Point(12, 19);
            this.CLB_DownloadFiles.Name = "CLB_DownloadFiles";
            this.CLB_DownloadFiles.ScrollAlwaysVisible = true;
            this.CLB_DownloadFiles.Size = new System.Drawing.Size(628, 116);
            this.CLB_DownloadFiles.TabIndex = 0;
            this.toolTip_Ignore.SetToolTip(this.CLB_DownloadFiles, "Right click to ignore.");
            // 
            // Menu_Ignore_Download
            // 
            this.Menu_Ignore_Download.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenu_Ignore_Download});
            this.Menu_Ignore_Download.Name = "contextMenuStrip1";
            this.Menu_Ignore_Download.Size = new System.Drawing.Size(109, 26);
            this.Menu_Ignore_Download.Text = "Ignore";
            // 
            // toolStripMenu_Ignore_Download
            // 
            this.toolStripMenu_Ignore_Download.Name = "toolStripMenu_Ignore_Download";
            this.toolStripMenu_Ignore_Download.Size = new System.Drawing.Size(108, 22);
            this.toolStripMenu_Ignore_Download.Text = "Ignore";
            this.toolStripMenu_Ignore_Download.Click += new System.EventHandler(this.toolStripMenu_Ignore_Download_Click);
            // 
            // CLBUpdateList
            // 
            this.CLBUpdateList.ContextMenuStrip = this.Menu_Ignore_Update;
            this.CLBUpdateList.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CLBUpdateList.ForeColor = System.Drawing.Color.Black;
            this.CLBUpdateList.FormattingEnabled = true;
            this.CLBUpdateList.HorizontalScrollbar = true;
            this.CLBUpdateList.ItemHeight = 15;
            this.CLBUpdateList.Location = new System.Drawing.Point(8, 19);
            this.CLBUpdateList.Name = "CLBUpdateList";
            this.CLBUpdateList.ScrollAlwaysVisible = true;
            this.CLBUpdateList.Size = new System.Drawing.Size(632, 79);
            this.CLBUpdateList.TabIndex = 3;
            this.toolTip_Ignore.SetToolTip(this.CLBUpdateList, "Right click to ignore.");
            // 
            // Menu_Ignore_Update
            // 
            this.Menu_Ignore_Update.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenu_Ignore_Update});
            this.Menu_Ignore_Update.Name = "contextMenuStrip1";
            this.Menu_Ignore_Update.Size = new System.Drawing.Size(109, 26);
            this.Menu_Ignore_Update.Text = "Ignore";
            // 
            // toolStripMenu_Ignore_Update
            // 
            this.toolStripMenu_Ignore_Update.Name = "toolStripMenu_Ignore_Update";
            this.toolStripMenu_Ignore_Update.Size = new System.Drawing.Size(108, 22);
            this.toolStripMenu_Ignore_Update.Text = "Ignore";
            this.toolStripMenu_Ignore_Update.Click += new System.EventHandler(this.toolStripMenu_Ignore_Update_Click);
            // 
            // prg_bar_download
            // 
            this.prg_bar_download.BackColor = System.Drawing.SystemColors.Control;
            this.prg_bar_download.ForeColor = System.Drawing.Color.Transparent;
            this.prg_bar_download.Location = new System.Drawing.Point(17, 535);
            this.prg_bar_download.Name = "prg_bar_download";
            this.prg_bar_download.Size = new System.Drawing.Size(640, 25);
            this.prg_bar_download.TabIndex = 16;
            this.prg_bar_download.Tag = "test";
            // 
            // grpInPowerBroadcastList
            // 
            this.grpInPowerBroadcastList.Controls.Add(this.CLB_BroadcastList);
            this.grpInPowerBroadcastList.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.grpInPowerBroadcastList.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.grpInPowerBroadcastList.Location = new System.Drawing.Point(17, 32);
            this.grpInPowerBroadcastList.Name = "grpInPowerBroadcastList";
            this.grpInPowerBroadcastList.Size = new System.Drawing.Size(655, 146);
            this.grpInPowerBroadcastList.TabIndex = 17;
            this.grpInPowerBroadcastList.TabStop = false;
            this.grpInPowerBroadcastList.Text = "News";
            // 
            // bgWrk_WebDownload
            // 
            this.bgWrk_WebDownload.WorkerReportsProgress = true;
            this.bgWrk_WebDownload.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWrk_WebDownload_DoWork);
            this.bgWrk_WebDownload.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgWrk_WebDownload_ProgressChanged);
            this.bgWrk_WebDownload.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWrk_WebDownload_RunWorkerCompleted);
            // 
            // DownloadFilelist
            // 
            this.DownloadFilelist.Controls.Add(this.CLB_DownloadFiles);
            this.DownloadFilelist.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.DownloadFilelist.Location = new System.Drawing.Point(17, 379);
            this.DownloadFilelist.Name = "DownloadFilelist";
            this.DownloadFilelist.Size = new System.Drawing.Size(655, 150);
            this.DownloadFilelist.TabIndex = 20;
            this.DownloadFilelist.TabStop = false;
            this.DownloadFilelist.Text = "Download File List ";
            // 
            // Lbl_progressBarInfo
            // 
            this.Lbl_progressBarInfo.AutoSize = true;
            this.Lbl_progressBarInfo.Location = new System.Drawing.Point(23, 515);
            this.Lbl_progressBarInfo.Name = "Lbl_progressBarInfo";
            this.Lbl_progressBarInfo.Size = new System.Drawing.Size(0, 13);
            this.Lbl_progressBarInfo.TabIndex = 21;
            // 
            // lblProgressBarPercentage
            // 
            this.lblProgressBarPercentage.AutoSize = true;
            this.lblProgressBarPercentage.Location = new System.Drawing.Point(635, 515);
            this.lblProgressBarPercentage.Name = "lblProgressBarPercentage";
            this.lblProgressBarPercentage.Size = new System.Drawing.Size(0, 13);
            this.lblProgressBarPercentage.TabIndex = 22;
            // 
            // Help_btn
            // 
            this.Help_btn.Location = new System.Drawing.Point(557, 566);
            this.Help_btn.Name = "Help_btn";
            this.Help_btn.Size = new System.Drawing.Size(100, 34);
            this.Help_btn.TabIndex = 23;
            this.Help_btn.Text = "Help";
            this.Help_btn.UseVisualStyleBackColor = true;
            this.Help_btn.Click += new System.EventHandler(this.Help_btn_Click);
            // 
            // ChangeSetting_btn
            // 
            this.ChangeSetting_btn.Location = new System.Drawing.Point(418, 566);
            this.ChangeSetting_btn.Name = "ChangeSetting_btn";
            this.ChangeSetting_btn.Size = new System.Drawing.Size(100, 34);
            this.ChangeSetting_btn.TabIndex = 31;
            this.ChangeSetting_btn.Text = "Change Setting";
            this.ChangeSetting_btn.UseVisualStyleBackColor = true;
            this.ChangeSetting_btn.Click += new System.EventHandler(this.ChangeSetting_btn_Click);
            // 
            // lbl_InPowerRelatedInformation
            // 
            this.lbl_InPowerRelatedInformation.AutoSize = true;
            this.lbl_InPowerRelatedInformation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_InPowerRelatedInformation.Location = new System.Drawing.Point(22, 10);
            this.lbl_InPowerRelatedInformation.Name = "lbl_InPowerRelatedInformation";
            this.lbl_InPowerRelatedInformation.Size = new System.Drawing.Size(168, 13);
            this.lbl_InPowerRelatedInformation.TabIndex = 26;
            this.lbl_InPowerRelatedInformation.Text = "InPower Related Information";
            // 
            // grpInPowerUpdateList
            // 
            this.grpInPowerUpdateList.Controls.Add(this.CLBUpdateList);
            this.grpInPowerUpdateList.Location = new System.Drawing.Point(17, 196);
            this.grpInPowerUpdateList.Name = "grpInPowerUpdateList";
            this.grpInPowerUpdateList.Size = new System.Drawing.Size(655, 104);
            this.grpInPowerUpdateList.TabIndex = 27;
            this.grpInPowerUpdateList.TabStop = false;
            this.grpInPowerUpdateList.Text = "New Updates";
            // 
            // linkToDownloadControlsSupportSpreasheet
            // 
            this.linkToDownloadControlsSupportSpreasheet.AutoSize = true;
            this.linkToDownloadControlsSupportSpreasheet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkToDownloadControlsSupportSpreasheet.Location = new System.Drawing.Point(122, 313);
            this.linkToDownloadControlsSupportSpreasheet.Name = "linkToDownloadControlsSupportSpreasheet";
            this.linkToDownloadControlsSupportSpreasheet.Size = new System.Drawing.Size(441, 16);
            this.linkToDownloadControlsSupportSpreasheet.TabIndex = 28;
            this.linkToDownloadControlsSupportSpreasheet.TabStop = true;
            this.linkToDownloadControlsSupportSpreasheet.Text = "Click here to download and open \"Control Software Release Update.xlsx\"";
            this.linkToDownloadControlsSupportSpreasheet.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkToDownloadControlsSupportSpreasheet_LinkClicked);
            // 
            // lblNote
            // 
            this.lblNote.AutoSize = true;
            this.lblNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNote.ForeColor = System.Drawing.Color.Black;
            this.lblNote.Location = new System.Drawing.Point(26, 334);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(44, 18);
            this.lblNote.TabIndex = 29;
            this.lblNote.Text = "Note:";
            // 
            // lblNoteDetails
            // 
            this.lblNoteDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNoteDetails.ForeColor = System.Drawing.Color.Black;
            this.lblNoteDetails.Location = new System.Drawing.Point(84, 336);
            this.lblNoteDetails.Name = "lblNoteDetails";
            this.lblNoteDetails.Size = new System.Drawing.Size(544, 45);
            this.lblNoteDetails.TabIndex = 30;
            this.lblNoteDetails.Text = "InCal Downloader && Extractor Utility can be accessed from \'InPower --> Utilities-" +
    "->InCal Downloader && Extractor\' menu, to download and extract latest WebInCal.";
            // 
            // timer
            // 
            this.timer.Interval = 1000;
            this.timer.Tick += new System.EventHandler(this.UMTimer_tick);
            // 
            // UpdateMe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(684, 613);
            this.Controls.Add(this.lblNoteDetails);
            this.Controls.Add(this.lblNote);
            this.Controls.Add(this.linkToDownloadControlsSupportSpreasheet);
            this.Controls.Add(this.grpInPowerUpdateList);
            this.Controls.Add(this.lbl_InPowerRelatedInformation);
            this.Controls.Add(this.Help_btn);
            this.Controls.Add(this.ChangeSetting_btn);
            this.Controls.Add(this.lblProgressBarPercentage);
            this.Controls.Add(this.Lbl_progressBarInfo);
            this.Controls.Add(this.DownloadFilelist);
            this.Controls.Add(this.grpInPowerBroadcastList);
            this.Controls.Add(this.prg_bar_download);
            this.Controls.Add(this.checkForUpdate_bttn);
            this.Controls.Add(this.Update_bttn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(700, 700);
            this.Name = "UpdateMe";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "InPower Update Manager";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.UpdateMe_FormClosed);
            this.Load += new System.EventHandler(this.UpdateMe_Load);
            this.Menu_Ignore_Msg.ResumeLayout(false);
            this.Menu_Ignore_Download.ResumeLayout(false);
            this.Menu_Ignore_Update.ResumeLayout(false);
            this.grpInPowerBroadcastList.ResumeLayout(false);
            this.DownloadFilelist.ResumeLayout(false);
            this.grpInPowerUpdateList.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ProgressBar prg_bar_download;
        private System.Windows.Forms.GroupBox grpInPowerBroadcastList;
        private System.ComponentModel.BackgroundWorker bgWrk_WebDownload;
        private System.Windows.Forms.Button Update_bttn;
        private System.Windows.Forms.Button checkForUpdate_bttn;
        private System.Windows.Forms.ToolTip toolTip_Ignore;
        private System.Windows.Forms.GroupBox DownloadFilelist;
        private System.Windows.Forms.CheckedListBox CLB_DownloadFiles;
        private System.Windows.Forms.Label Lbl_progressBarInfo;
        private System.Windows.Forms.Label lblProgressBarPercentage;
        private System.Windows.Forms.Button Help_btn;
        private System.Windows.Forms.Button ChangeSetting_btn;
        private System.Windows.Forms.Label lbl_InPowerRelatedInformation;
        private System.Windows.Forms.GroupBox grpInPowerUpdateList;
        private System.Windows.Forms.ListBox CLB_BroadcastList;
        private System.Windows.Forms.ListBox CLBUpdateList;
        private System.Windows.Forms.ContextMenuStrip Menu_Ignore_Msg;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenu_Ignore_Msg;
        private System.Windows.Forms.ContextMenuStrip Menu_Ignore_Update;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenu_Ignore_Update;
        private System.Windows.Forms.ContextMenuStrip Menu_Ignore_Download;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenu_Ignore_Download;
        private System.Windows.Forms.LinkLabel linkToDownloadControlsSupportSpreasheet;
        private System.Windows.Forms.Label lblNote;
        private System.Windows.Forms.Label lblNoteDetails;
        #endregion
        System.Windows.Forms.Timer timer;
    }

    #region Progressbar Text show

    public partial class UpdateMe
    {
        public enum ProgressBarTextLocation
        {
            Left,
            Centered
        }
    }

    #endregion
}
