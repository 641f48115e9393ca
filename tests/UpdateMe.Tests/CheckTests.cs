/*
 * Starts the update window against a fixed site listing and checks how its rows are sorted into
 * the news, update and download lists. It also checks that ignoring items writes their IDs to the
 * config file and takes them off the lists, and what is shown when the site cannot be read. Each
 * run passes "LaunchUpdateManagerFromMenu", and the CGD case adds "IsCGD".
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using UpdateMe;
using Xunit;

namespace UpdateMeTests
{
    public class CheckTests
    {
        /// <summary>
        /// Fields are split at '|'. For example, "U1|&lt; UPDATE &gt; |Patch 9.3||||Fixes
        /// export|patch93.zip" gives ID U1, kind "&lt; UPDATE &gt; ", title "Patch 9.3", three
        /// empty fields, the text "Fixes export" at index 6 and the file "patch93.zip" at index 7.
        /// Rows ending in "|" have an empty file, and the blank line and "[FileSection]" are
        /// expected in no list.
        /// </summary>
        static readonly string[] rows =
        {
            "N1|< NEWSFLASH > |Release 9.3||||Out now|",
            "N2|< NEWSFLASH > |Maintenance||||Sunday|",
            "U1|< UPDATE > |Patch 9.3||||Fixes export|patch93.zip",
            "U2|< UPDATE > |Note||||Restart|",
            "U3|< UPDATE > |Patch 9.4||||Fixes import|patch94.zip",
            "C1|< UPDATE_CGD > |CGD patch||||Fixes CGD|cgd.zip",
            "C2|< UPDATE_CGD > |CGD note||||Restart CGD|",
            "",
            "D1|< DOWNLOAD > |Sheet||||Parameters|sheet.csv",
            "[FileSection]",
        };

        [Fact]
        public void Check_FillsTheListsForEachKindOfUser()
        {
            Ui.SetEntry(Ui.Site(rows));
            // Removing the config first means no IDs from an earlier test are ignored.
            File.Delete(Ui.Config);
            Ui.Run(() =>
            {
                UpdateMe.UpdateMe window = Ui.Start();
                // Entries are numbered from 1 and read as index, ":  ", title, ": ", text; e.g.
                // "1:  Release 9.3: Out now".
                Assert.Equal(new[] { "1:  Release 9.3: Out now", "2:  Maintenance: Sunday" }, Ui.Items(window, "CLB_BroadcastList"));
                Assert.Equal(new[] { "1:  Patch 9.3: Fixes export", "2:  Note: Restart", "3:  Patch 9.4: Fixes import" }, Ui.Items(window, "CLBUpdateList"));
                // The download list takes the non-empty file names in row order from plain
                // updates, CGD updates and downloads, even outside CGD mode. N1, N2 and U2 add
                // nothing because their file field is empty.
                Assert.Equal(new[] { "patch93.zip", "patch94.zip", "cgd.zip", "sheet.csv" }, Ui.Items(window, "CLB_DownloadFiles"));
            }, "LaunchUpdateManagerFromMenu");
            Ui.Run(() =>
            {
                UpdateMe.UpdateMe window = Ui.Start();
                // With "IsCGD", the update list shows the CGD rows in place of the plain updates.
                Assert.Equal(new[] { "1:  CGD patch: Fixes CGD", "2:  CGD note: Restart CGD" }, Ui.Items(window, "CLBUpdateList"));
            }, "LaunchUpdateManagerFromMenu", "IsCGD");
        }

        /// <summary>
        /// Indexes are positions in the list as it stands after earlier ignores, not positions in
        /// rows.
        /// </summary>
        static void Ignore(UpdateMe.UpdateMe window, string list, int index, string menu)
        {
            Ui.Get<ListBox>(window, list).SelectedIndex = index;
            Ui.Get<ToolStripMenuItem>(window, menu).PerformClick();
            Ui.WaitForCheck(window);
        }

        [Fact]
        public void Ignore_TakesTheItemOffTheLists_AndAnUpdateWithAFileOnlyWhenConfirmed()
        {
            Ui.SetEntry(Ui.Site(rows));
            File.Delete(Ui.Config);
            Ui.Run(() =>
            {
                // the program may be started from another folder; its settings stay beside it
                Directory.SetCurrentDirectory(Path.GetTempPath());
                UpdateMe.UpdateMe window = Ui.Start();
                // The lists start as news [N1, N2], updates [U1, U2, U3] and downloads
                // [patch93.zip, patch94.zip, cgd.zip, sheet.csv]. So index 1 here is N2, and index
                // 3 next is sheet.csv from D1.
                Ignore(window, "CLB_BroadcastList", 1, "toolStripMenu_Ignore_Msg");
                Ignore(window, "CLB_DownloadFiles", 3, "toolStripMenu_Ignore_Download");
                // Index 2 is U3, which has a file, so a question comes and No keeps it. The
                // following Yes ignores U1 at index 0, after which U2 moves up to index 0.
                Ui.Answers.Enqueue(DialogResult.No);
                Ignore(window, "CLBUpdateList", 2, "toolStripMenu_Ignore_Update");
                Ui.Answers.Enqueue(DialogResult.Yes);
                Ignore(window, "CLBUpdateList", 0, "toolStripMenu_Ignore_Update");
                // an update without a file is ignored without a question
                Ignore(window, "CLBUpdateList", 0, "toolStripMenu_Ignore_Update");

                // Skip(5) matches the section update.getUpdateInfo reads. IDs are appended in the
                // order ignored, and U3 is absent because of the No.
                Assert.Equal(new[] { "N2", "D1", "U1", "U2" }, File.ReadAllLines(Ui.Config).Skip(5));
                // There are two questions, one for U3 and one for U1; the file-less U2 is expected
                // to raise none.
                Assert.Equal(2, Ui.Messages.Count(m => m.StartsWith("Selected update have a download file.")));
                Assert.Equal(new[] { "1:  Release 9.3: Out now" }, Ui.Items(window, "CLB_BroadcastList"));
                Assert.Equal(new[] { "1:  Patch 9.4: Fixes import" }, Ui.Items(window, "CLBUpdateList"));
                // Ignoring U1 also drops patch93.zip, and ignoring D1 drops sheet.csv.
                Assert.Equal(new[] { "patch94.zip", "cgd.zip" }, Ui.Items(window, "CLB_DownloadFiles"));
            }, "LaunchUpdateManagerFromMenu");
        }

        [Fact]
        public void Check_WithTheSiteUnreachable_ShowsNothingAvailable_AndWithAShortRow_WarnsOfTheConnection()
        {
            // No step in this test creates this path, so reading the update file fails.
            Ui.SetEntry(Path.Combine(Path.GetTempPath(), "no-such-site"));
            Ui.Run(() =>
            {
                UpdateMe.UpdateMe window = Ui.Start();
                Assert.Equal(new[] { "No news available." }, Ui.Items(window, "CLB_BroadcastList"));
                Assert.Equal(new[] { "No updates available." }, Ui.Items(window, "CLBUpdateList"));
                Assert.Equal(new[] { "No downloads available." }, Ui.Items(window, "CLB_DownloadFiles"));
                // With nothing to download, the Update button is expected to stay disabled.
                Assert.False(Ui.Get<Button>(window, "Update_bttn").Enabled);
            }, "LaunchUpdateManagerFromMenu");

            // This row has only three fields, so there is no text at index 6.
            Ui.SetEntry(Ui.Site(new[] { "X1|< NEWSFLASH > |Short row" }));
            Ui.Run(() =>
            {
                UpdateMe.UpdateMe window = Ui.Start();
                // The warning is expected as the only message, in place of filled lists or an
                // error.
                Assert.Equal(new[] { Global_Class.W_Msg_IssueWithInternetConnection }, Ui.Messages);
            }, "LaunchUpdateManagerFromMenu");
        }
    }
}
