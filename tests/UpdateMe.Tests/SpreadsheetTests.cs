/*
 * Clicks the spreadsheet link three times. With no settings file, the click aborts without
 * creating folders. With BSETTINGS.xml naming an installation path, it makes a downloads folder
 * there and reports the site unavailable. With a local server that answers HEAD but fails GET, it
 * reports the server's error text.
 */
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace UpdateMeTests
{
    public class SpreadsheetTests
    {
        static void ClickLink(LinkLabel link)
        {
            // OnLinkClicked is protected, so it is called by reflection with the first link,
            // raising LinkClicked as a click would.
            typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
        }

        [Fact]
        public void SpreadsheetLink_NeedsTheSettingsFile_AndSaysWhenTheSiteIsUnavailableOrTheDownloadFails()
        {
            // A fresh, empty folder, so any subfolder found later was made by the click.
            string install = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(install);
            string settings = Path.Combine(Ui.Folder, "BSETTINGS.xml");
            // Ensures the first click finds no settings file.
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
                // A downloads subfolder is expected under the installation path even though the
                // site check then fails.
                Assert.True(Directory.Exists(Path.Combine(install, "InPower InCal Downloads")));
                Assert.StartsWith("Access to WebIncal website is currently unavailable.", Ui.Messages.Single());
                // The link is expected to be enabled again after the failure.
                Assert.True(link.Enabled);

                // a site that answers the check but fails the download itself
                HttpListener site = new HttpListener();
                // The listener runs on loopback, and its prefix must end with "/".
                site.Prefixes.Add("http://127.0.0.1:8766/");
                site.Start();
                Thread server = new Thread(() =>
                {
                    // Serves exactly two requests: a HEAD gets 200, anything else gets 500.
                    for (int i = 0; i < 2; i++)
                    {
                        HttpListenerContext request = site.GetContext();
                        request.Response.StatusCode = request.Request.HttpMethod == "HEAD" ? 200 : 500;
                        request.Response.Close();
                    }
                }) { IsBackground = true };
                server.Start();
                // The private URL field is pointed at the local listener through reflection.
                window.GetType().GetField("strControl_Software_Release_Update_URL", BindingFlags.NonPublic | BindingFlags.Instance)
                    .SetValue(window, "http://127.0.0.1:8766/downloadLatestCalFile.do");
                Ui.Messages.Clear();
                ClickLink(link);
                // The link turning enabled again marks the end of the download attempt.
                Ui.Pump(() => link.Enabled);
                // Waits up to 30 seconds for both requests before closing the listener.
                server.Join(30000);
                site.Close();
                // The message is the WebException text for a 500 response.
                Assert.Equal("The remote server returned an error: (500) Internal Server Error.", Ui.Messages.Single());
            }, "LaunchUpdateManagerFromMenu");
            File.Delete(settings);
        }
    }
}
