/*
 * Sets and removes the HTTP open command in HKEY_CLASSES_ROOT to check GetSystemDefaultBrowser. It
 * also checks that the build puts a PDF user guide next to the program.
 */
using System.IO;
using Microsoft.Win32;
using UpdateMe;
using Xunit;

namespace UpdateMeTests
{
    public class HelpTests
    {
        [Fact]
        public void GetSystemDefaultBrowser_GivesTheProgramPath_OrWarnsWhenThereIsNone()
        {
            // The default value holds a quoted program path followed by arguments.
            using (RegistryKey key = Registry.ClassesRoot.CreateSubKey("HTTP\\shell\\open\\command"))
                key.SetValue("", "\"C:\\Program Files\\Web Browser\\browser.exe\" -osint -url \"%1\"");
            string browser = null;
            Ui.Run(() => browser = UpdateMe.UpdateMe.GetSystemDefaultBrowser());
            // From the quoted path with "-osint -url" arguments, the expected result is the path
            // alone, lowercased, with no quotes or arguments.
            Assert.Equal("c:\\program files\\web browser\\browser.exe", browser);
            Assert.Empty(Ui.Messages);

            // Deleting the whole HTTP tree leaves no command to read.
            Registry.ClassesRoot.DeleteSubKeyTree("HTTP");
            Ui.Run(() => browser = UpdateMe.UpdateMe.GetSystemDefaultBrowser());
            // An empty string, not null, comes back together with the browser error message.
            Assert.Equal("", browser);
            Assert.Equal(new[] { Global_Class.E_Msg_IssueWithDefautBrowser }, Ui.Messages);
        }

        [Fact]
        public void Build_PutsTheUserGuideThatHelpOpensNextToTheProgram()
        {
            // "%PDF-" is the standard start of a PDF file.
            Assert.StartsWith("%PDF-", File.ReadAllText(Path.Combine(Ui.Folder, "InPower Update Manager User Guide.pdf")));
        }
    }
}
