/*
 * Checks the download button against a site holding only some of the listed files. Ticked files
 * should be copied into the folder picked in the folder dialog, and an existing file is kept or
 * replaced by the user's answer. A file missing from the site and a name that leaves the folder
 * are reported. Nothing ticked gives a message without opening the dialog.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using UpdateMe;
using Xunit;

namespace UpdateMeTests
{
    public class DownloadTests
    {
        /// <summary>
        /// The download list order is patch93.zip, sheet.csv, ..\x.zip, so the indexes are 0, 1 and
        /// 2. "..\x.zip" joined to the chosen folder would point at its parent.
        /// </summary>
        static readonly string[] rows =
        {
            "U1|< UPDATE > |Patch 9.3||||Fixes export|patch93.zip",
            "D1|< DOWNLOAD > |Sheet||||Parameters|sheet.csv",
            "D2|< DOWNLOAD > |Outside||||Bad name|..\\x.zip",
        };

        /// <summary>Ticks the items, clicks Download, chooses the folder and waits for the queue to end.</summary>
        static void Download(UpdateMe.UpdateMe window, string folder, params int[] ticked)
        {
            // Ticks add to any ticks already set.
            foreach (int index in ticked)
                Ui.Get<CheckedListBox>(window, "CLB_DownloadFiles").SetItemChecked(index, true);
            // Runs when a dialog is shown: it sets the form's fbd path to folder and closes with
            // OK, as if the user had chosen that folder.
            Ui.Dialog = dialog =>
            {
                Ui.Get<FolderBrowserDialog>(window, "fbd").SelectedPath = folder;
                dialog.DialogResult = DialogResult.OK;
            };
            Ui.Get<Button>(window, "Update_bttn").PerformClick();
            // Update_bttn turning enabled again is taken as the end of the download queue.
            Ui.Pump(() => Ui.Get<Button>(window, "Update_bttn").Enabled);
        }

        static string Folder()
        {
            // The random folder under temp holds only "downloads", so its parent starts empty and
            // any x.zip found there could only come from D2.
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "downloads");
            Directory.CreateDirectory(folder);
            return folder;
        }

        [Fact]
        public void Download_SavesTheTickedFilesInTheChosenFolder()
        {
            // Only patch93.zip and sheet.csv go with the rows; the returned site path is also read
            // as a folder at 548.
            string site = Ui.Site(rows, "patch93.zip", "sheet.csv");
            string folder = Folder();
            Ui.SetEntry(site);
            File.Delete(Ui.Config);
            Ui.Run(() =>
            {
                UpdateMe.UpdateMe window = Ui.Start();
                Download(window, folder, 0, 1);
                Assert.Equal(File.ReadAllText(Path.Combine(site, "patch93.zip")), File.ReadAllText(Path.Combine(folder, "patch93.zip")));
                Assert.Equal(File.ReadAllText(Path.Combine(site, "sheet.csv")), File.ReadAllText(Path.Combine(folder, "sheet.csv")));
                Assert.Equal(new[] { "Download Completed." }, Ui.Messages);
                Assert.Empty(Ui.Get<CheckedListBox>(window, "CLB_DownloadFiles").CheckedItems);
            }, "LaunchUpdateManagerFromMenu");
        }

        [Fact]
        public void Download_OfAFileAlreadyThere_KeepsItWhenAnsweredNo_AndReplacesItWhenAnsweredYes()
        {
            string site = Ui.Site(rows, "patch93.zip");
            string folder = Folder();
            // "old" marks the copy that the No answer must keep.
            File.WriteAllText(Path.Combine(folder, "patch93.zip"), "old");
            Ui.SetEntry(site);
            File.Delete(Ui.Config);
            Ui.Run(() =>
            {
                UpdateMe.UpdateMe window = Ui.Start();
                Ui.Answers.Enqueue(DialogResult.No);
                Download(window, folder, 0);
                Assert.Equal("old", File.ReadAllText(Path.Combine(folder, "patch93.zip")));
                // The kept file is counted in Global_Class.m_iAlreadyDownloadedFiles.
                Assert.Equal(1, Global_Class.m_iAlreadyDownloadedFiles);
                Assert.Single(Ui.Messages);

                Ui.Answers.Enqueue(DialogResult.Yes);
                Download(window, folder, 0);
                Assert.Equal(File.ReadAllText(Path.Combine(site, "patch93.zip")), File.ReadAllText(Path.Combine(folder, "patch93.zip")));
                Assert.Equal("Download Completed.", Ui.Messages.Last());
            }, "LaunchUpdateManagerFromMenu");
        }

        [Fact]
        public void Download_RefusesANameOutsideTheFolder_NeedsATickedFile_AndReportsAFailedFile()
        {
            string site = Ui.Site(rows, "sheet.csv");
            // x.zip sits beside the site folder, where "..\x.zip" from the site would find it. So
            // its absence at 599 shows the name was refused, not that the source was missing.
            File.WriteAllText(Path.Combine(Path.GetDirectoryName(site), "x.zip"), "outside");
            string folder = Folder();
            Ui.SetEntry(site);
            File.Delete(Ui.Config);
            Ui.Run(() =>
            {
                UpdateMe.UpdateMe window = Ui.Start();
                // patch93.zip is listed but not on the site
                Download(window, folder, 0);
                // The failure message names the file, and nothing is left in the folder.
                Assert.StartsWith("File: patch93.zip could not be downloaded.", Ui.Messages.Single());
                Assert.False(File.Exists(Path.Combine(folder, "patch93.zip")));

                // Clearing tick 0 leaves only indexes 2 and 1 ticked for the next run.
                Ui.Get<CheckedListBox>(window, "CLB_DownloadFiles").SetItemChecked(0, false);
                Ui.Messages.Clear();
                Download(window, folder, 2, 1);
                Assert.Equal("File: ..\\x.zip has an invalid name and cannot be saved to the selected folder.", Ui.Messages.First());
                Assert.False(File.Exists(Path.Combine(Path.GetDirectoryName(folder), "x.zip")));
                // A refused name does not stop the other ticked file, sheet.csv, from being saved.
                Assert.True(File.Exists(Path.Combine(folder, "sheet.csv")));

                Ui.Messages.Clear();
                bool bAskedForFolder = false;
                // The handler only records being called, so the assertion at 607 shows the folder
                // dialog never opens when no file is ticked.
                Ui.Dialog = dialog => bAskedForFolder = true;
                Ui.Get<Button>(window, "Update_bttn").PerformClick();
                Assert.Equal(new[] { "Please select at least one file to download." }, Ui.Messages);
                Assert.False(bAskedForFolder);
            }, "LaunchUpdateManagerFromMenu");
        }
    }
}
