namespace UpdateMe
{
    partial class DorviMex_App_LaunchFrequency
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
            this.lbl_LaunchFrequency = new System.Windows.Forms.Label();
            this.cmb_LaunchFrequency = new System.Windows.Forms.ComboBox();
            this.OK_btn = new System.Windows.Forms.Button();
            this.Cancel_btn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_LaunchFrequency
            // 
            this.lbl_LaunchFrequency.AutoSize = true;
            this.lbl_LaunchFrequency.Location = new System.Drawing.Point(17, 20);
            this.lbl_LaunchFrequency.Name = "lbl_LaunchFrequency";
            this.lbl_LaunchFrequency.Size = new System.Drawing.Size(100, 13);
            this.lbl_LaunchFrequency.TabIndex = 0;
            this.lbl_LaunchFrequency.Text = "Launch frequency:";
            // 
            // cmb_LaunchFrequency
            // 
            this.cmb_LaunchFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_LaunchFrequency.Items.AddRange(new object[] {
            "Daily",
            "Weekly",
            "Monthly"});
            this.cmb_LaunchFrequency.Location = new System.Drawing.Point(127, 17);
            this.cmb_LaunchFrequency.Name = "cmb_LaunchFrequency";
            this.cmb_LaunchFrequency.Size = new System.Drawing.Size(120, 21);
            this.cmb_LaunchFrequency.TabIndex = 1;
            // 
            // OK_btn
            // 
            this.OK_btn.Location = new System.Drawing.Point(47, 57);
            this.OK_btn.Name = "OK_btn";
            this.OK_btn.Size = new System.Drawing.Size(100, 34);
            this.OK_btn.TabIndex = 2;
            this.OK_btn.Text = "OK";
            this.OK_btn.UseVisualStyleBackColor = true;
            this.OK_btn.Click += new System.EventHandler(this.OK_btn_Click);
            // 
            // Cancel_btn
            // 
            this.Cancel_btn.Location = new System.Drawing.Point(157, 57);
            this.Cancel_btn.Name = "Cancel_btn";
            this.Cancel_btn.Size = new System.Drawing.Size(100, 34);
            this.Cancel_btn.TabIndex = 3;
            this.Cancel_btn.Text = "Cancel";
            this.Cancel_btn.UseVisualStyleBackColor = true;
            this.Cancel_btn.Click += new System.EventHandler(this.Cancel_btn_Click);
            // 
            // DorviMex_App_LaunchFrequency
            // 
            this.AcceptButton = this.OK_btn;
            this.CancelButton = this.Cancel_btn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(304, 107);
            this.Controls.Add(this.lbl_LaunchFrequency);
            this.Controls.Add(this.cmb_LaunchFrequency);
            this.Controls.Add(this.OK_btn);
            this.Controls.Add(this.Cancel_btn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DorviMex_App_LaunchFrequency";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Launch Frequency";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbl_LaunchFrequency;
        private System.Windows.Forms.ComboBox cmb_LaunchFrequency;
        private System.Windows.Forms.Button OK_btn;
        private System.Windows.Forms.Button Cancel_btn;
    }
}
