/*
 * Opens the launch-frequency dialog from the main window's ChangeSetting_btn. It checks that the
 * dialog shows the stored frequency, that OK rewrites only the fourth config line, and that Cancel
 * leaves the file as it was.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace UpdateMeTests
{
    public class SettingsTests
    {
        /// <summary>
        /// Static because it is set inside the dialog handler and read after the click returns.
        /// </summary>
        static string shown;

        /// <summary>Clicks Change Setting and, in the dialog, picks the frequency and clicks the button.</summary>
        static void ChangeSetting(UpdateMe.UpdateMe window, string frequency, string button)
        {
            Ui.Dialog = dialog =>
            {
                ComboBox box = Ui.Get<ComboBox>(dialog, "cmb_LaunchFrequency");
                // Read before the change, so it holds the value the dialog loaded from the config.
                shown = (string)box.SelectedItem;
                box.SelectedItem = frequency;
                Ui.Get<Button>(dialog, button).PerformClick();
            };
            shown = null;
            Ui.Get<Button>(window, "ChangeSetting_btn").PerformClick();
        }

        [Fact]
        public void ChangeSetting_SavesTheChosenFrequency_AndCancelKeepsTheFile()
        {
            Ui.SetEntry(Ui.Site(new[] { "N1|< NEWSFLASH > |Release 9.3||||Out now|" }));
            File.Delete(Ui.Config);
            Ui.Run(() =>
            {
                UpdateMe.UpdateMe window = Ui.Start();
                // The extra ID line checks that OK keeps every line other than index 3.
                File.AppendAllText(Ui.Config, "N7" + Environment.NewLine);
                string[] lines = File.ReadAllLines(Ui.Config);

                ChangeSetting(window, "Monthly", "OK_btn");
                // A config created at start holds LaunchFrequency=Weekly.
                Assert.Equal("Weekly", shown);
                lines[3] = "LaunchFrequency=Monthly";
                Assert.Equal(lines, File.ReadAllLines(Ui.Config));

                ChangeSetting(window, "Daily", "Cancel_btn");
                // Monthly here shows the value saved by OK is read back when the dialog opens
                // again.
                Assert.Equal("Monthly", shown);
                Assert.Equal(lines, File.ReadAllLines(Ui.Config));
            }, "LaunchUpdateManagerFromMenu");
        }
    }
}
