using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace UpdateMeTests
{
    public class SpreadsheetTests
    {
        static void ClickLink(LinkLabel link)
        {
            typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
        }

        [Fact]
        public void SpreadsheetLink_NeedsTheSettingsFile_AndSaysWhenTheSiteIsUnavailable()
        {
            string install = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(install);
            string settings = Path.Combine(Ui.Folder, "BSETTINGS.xml");
            File.Delete(settings);
            Ui.SetEntry(Ui.Site(new[] { "N1|< NEWSFLASH > |Release 9.3||||Out now|" }));
            Ui.Run(() =>
            {
                UpdateMe.UpdateMe window = Ui.Start();
                LinkLabel link = Ui.Get<LinkLabel>(window, "linkToDownloadControlsSupportSpreasheet");
                ClickLink(link);
                Assert.Equal(new[] { "Settings file unavailable. Cannot extract the file. Aborting download." }, Ui.Messages);
                Assert.Empty(Directory.GetDirectories(install));

                File.WriteAllText(settings, "<Settings><Paths Installation_Path=\"" + install + "\" /></Settings>");
                Ui.Messages.Clear();
                ClickLink(link);
                Assert.True(Directory.Exists(Path.Combine(install, "InPower InCal Downloads")));
                Assert.StartsWith("Access to WebIncal website is currently unavailable.", Ui.Messages.Single());
                Assert.True(link.Enabled);
            }, "LaunchUpdateManagerFromMenu");
            File.Delete(settings);
        }
    }
}
