/*
 * Thin wrappers over MessageBox.Show that always put Global_Class.strApplication_Title in the
 * caption. showMsg fixes the buttons to OK and discards the answer. The other two take the buttons
 * from the caller and return the DialogResult, so the caller can branch on it.
 */
using System.Windows.Forms;

namespace UpdateMe
{
    /// <summary>
    /// Message boxes captioned with the application title.
    /// </summary>
    public static class CommonMessageBox
    {
        public static void showMsg(string strMessage, MessageBoxIcon icon)
        {
            MessageBox.Show(strMessage, Global_Class.strApplication_Title, MessageBoxButtons.OK, icon);
        }

        /// <summary>
        /// The buttons come from the argument, not the method name, so this shows the same box as
        /// showMsgWithYesNo for equal arguments.
        /// </summary>
        public static DialogResult showMsgWithOK(string strMessage, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(strMessage, Global_Class.strApplication_Title, buttons, icon);
        }

        public static DialogResult showMsgWithYesNo(string strMessage, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(strMessage, Global_Class.strApplication_Title, buttons, icon);
        }
    }
}
