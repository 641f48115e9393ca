/*
 * Checks what the window shows at start from the registry entry, and how the config file is
 * created or updated with today's date. It also checks that a missing registry key gives the
 * no-application message.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using UpdateMe;
using Xunit;

namespace UpdateMeTests
{
    public class StartTests
    {
        static readonly string[] rows = { "N1|< NEWSFLASH > |Release 9.3||||Out now|" };

        [Fact]
        public void Start_ShowsToolAndVersion_AndWritesConfigHeaderAndDate()
        {
            Ui.SetEntry(Ui.Site(rows));
            File.Delete(Ui.Config);
            Ui.Run(() =>
            {
                UpdateMe.UpdateMe window = Ui.Start();
                // The label joins the tool name, the engineering tool name and the version in a
                // fixed sentence.
                Assert.Equal("InPower Pro , Engineering Tool  Version: 9.2  currently installed on the machine...",
                    Ui.Get<Label>(window, "lbl_InPowerRelatedInformation").Text);
                Assert.Equal("Update Manager - V" + Global_Class.m_StrUpdateManagerVersion, window.Text);
                // A fresh config gets five lines: today's date in yyyy-MM-dd on the third, Weekly
                // as the frequency, and an empty ignored-IDs section.
                Assert.Equal(new[] { "; Update Manager settings", "[Settings]", "LastLaunchDate=" + DateTime.Now.ToString("yyyy-MM-dd"),
                    "LaunchFrequency=Weekly", "[IgnoredIDs]" }, File.ReadAllLines(Ui.Config));
                Assert.Equal(new[] { "1:  Release 9.3: Out now" }, Ui.Items(window, "CLB_BroadcastList"));
            }, "LaunchUpdateManagerFromMenu");
        }

        [Fact]
        public void Start_LabelNamesTheToolAndTheEngineeringTool_OrAnUnknownApplication()
        {
            string site = Ui.Site(rows);
            string[] labels = new string[3];
            // Three entries differing only in their name values. The expected labels, in order,
            // are the ATS tool name, "Engineering Tool" and "Unknow Application".
            Ui.SetEntry(site, "ATS", null);
            Ui.Run(() => labels[0] = Ui.Get<Label>(new UpdateMe.UpdateMe(), "lbl_InPowerRelatedInformation").Text);
            Ui.SetEntry(site, "xyz");
            Ui.Run(() => labels[1] = Ui.Get<Label>(new UpdateMe.UpdateMe(), "lbl_InPowerRelatedInformation").Text);
            Ui.SetEntry(site, "xyz", null);
            Ui.Run(() => labels[2] = Ui.Get<Label>(new UpdateMe.UpdateMe(), "lbl_InPowerRelatedInformation").Text);
            // The common version suffix is stripped so that only the name part is compared.
            Assert.Equal(new[] { "InPower ATS", "Engineering Tool", "Unknow Application" },
                labels.Select(label => label.Replace("  Version: 9.2  currently installed on the machine...", "")));
        }

        [Fact]
        public void Start_PutsTodayOnTheLaunchDateLine_AndKeepsTheOtherLines()
        {
            Ui.SetEntry(Ui.Site(rows));
            // Starts from a config with a past date, Monthly as the frequency, and one ignored ID.
            File.WriteAllLines(Ui.Config, new[] { "; Update Manager settings", "[Settings]", "LastLaunchDate=2020-01-31",
                "LaunchFrequency=Monthly", "[IgnoredIDs]", "N7" });
            Ui.Run(() => Ui.Start(), "LaunchUpdateManagerFromMenu");
            // Only the date line changes; the frequency and the ID survive.
            Assert.Equal(new[] { "; Update Manager settings", "[Settings]", "LastLaunchDate=" + DateTime.Now.ToString("yyyy-MM-dd"),
                "LaunchFrequency=Monthly", "[IgnoredIDs]", "N7" }, File.ReadAllLines(Ui.Config));
        }

        [Fact]
        public void Start_WithoutEntry_SaysNoApplicationFound()
        {
            // false means no exception is thrown if the key is already gone.
            Registry.LocalMachine.DeleteSubKeyTree("SOFTWARE\\ETools", false);
            Ui.Run(() => new UpdateMe.UpdateMe(), "LaunchUpdateManagerFromMenu");
            // Contains is used because other messages may also be shown.
            Assert.Contains(Global_Class.E_Msg_FoundNoInPowerApp, Ui.Messages);
        }
    }
}
