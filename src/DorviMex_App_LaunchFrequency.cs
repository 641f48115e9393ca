using System;
using System.IO;
using System.Windows.Forms;

namespace UpdateMe
{
    /// <summary>
    /// Sets how often the update manager is launched: the config file's fourth line.
    /// </summary>
    public partial class DorviMex_App_LaunchFrequency : Form
    {
        string strConfigPath = Application.StartupPath + "\\" + Global_Class.m_ConfigFilename;

        public DorviMex_App_LaunchFrequency()
        {
            InitializeComponent();

            //Show the stored frequency
            cmb_LaunchFrequency.SelectedItem = File.ReadAllLines(strConfigPath)[3].Replace("LaunchFrequency=", "");
        }

        private void OK_btn_Click(object sender, EventArgs e)
        {
            string[] lines = File.ReadAllLines(strConfigPath);
            lines[3] = "LaunchFrequency=" + cmb_LaunchFrequency.SelectedItem;
            File.WriteAllLines(strConfigPath, lines);
            this.Close();
        }

        private void Cancel_btn_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
