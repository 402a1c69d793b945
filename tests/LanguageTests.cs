/*
 * Checks that picking a language rebuilds the open window in it and stores the choice in the user
 * settings. The previous choice is restored afterwards.
 */
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using BribeNix.Properties;
using Xunit;
using static BribeNix.Tests.Window;

namespace BribeNix.Tests
{
    public class LanguageTests
    {
        [Fact]
        public void AChosenLanguageRebuildsTheWindowAndIsKept()
        {
            // Reload drops unsaved changes from other tests, so kept is the stored value that
            // finally writes back.
            Settings.Default.Reload();
            string kept = Settings.Default.language;
            Settings.Default.language = "English";
            try
            {
                using (JalsaZa form = Open())
                {
                    Click(form, "language_dd");
                    // Setting SelectedIndex raises the box's change event as a user's pick would;
                    // index 3 is German here.
                    Get<ComboBox>(form, "comboBoxLanguage").SelectedIndex = 3;

                    Assert.Equal("Verbinden", Get<Button>(form, "buttConn").Text);
                    Assert.Equal("Einstellungen", Get<TabPage>(form, "tabPage3").Text);
                    Assert.Equal(new System.Drawing.Point(213, 10), Get<Button>(form, "buttConn").Location);
                    Assert.Equal("German", Get<ComboBox>(form, "comboBoxLanguage").Text);
                    Assert.False(Get<Button>(form, "buttonFirmware").Enabled);
                    Assert.False(Get<Button>(form, "buttonLeaveBoot").Enabled);
                    Assert.Equal("Kein Gerät verbunden.", Message(Click(form, "buttonUploadClick")));
                }
                // Reload reads the stored settings, so German here means the choice was saved and
                // not only held in memory.
                Settings.Default.Reload();
                Assert.Equal("German", Settings.Default.language);

                // With the UI culture invariant, German text in a new window can come only from
                // the saved setting.
                Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture;
                using (JalsaZa form = Open())
                    Assert.Equal("Gerätedaten", Get<GroupBox>(form, "settingsBox").Text);
            }
            finally
            {
                Settings.Default.language = kept;
                Settings.Default.Save();
            }
        }
    }
}
