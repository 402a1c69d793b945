/*
 * Opens the window with English chosen and checks its starting texts and layout, and which
 * controls stay disabled before any device is connected.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BribeNix.Properties;
using Xunit;
using static BribeNix.Tests.Window;

namespace BribeNix.Tests
{
    public class StartTests
    {
        [Fact]
        public void TheWindowOpensWithItsTabsLaidOutInEnglish()
        {
            Settings.Default.language = "English";
            // Built with new and Show, the same steps as Window.Open.
            using (var form = new JalsaZa())
            {
                form.Show();

                Assert.Equal(new[] { "Device", "Firmware update", "Settings" },
                    Get<TabControl>(form, "tabControl1").TabPages.Cast<TabPage>().Select(page => page.Text));
                Assert.Equal("Connect", Get<Button>(form, "buttConn").Text);
                // This is the same position LanguageTests expects after switching to German.
                Assert.Equal(new Point(213, 10), Get<Button>(form, "buttConn").Location);
                Assert.Equal("Warranty until:", Get<Label>(form, "labelWarranty").Text);
                Assert.Equal("Leave bootloader", Get<Button>(form, "buttonLeaveBoot").Text);
                Assert.Equal("English", Get<ComboBox>(form, "comboBoxLanguage").Text);
                Assert.NotNull(Get<PictureBox>(form, "pictureBox1").Image);
                // Nothing that needs a device or a chosen file is enabled yet.
                Assert.False(Get<GroupBox>(form, "settingsBox").Enabled);
                Assert.False(Get<Button>(form, "buttonFirmware").Enabled);
                Assert.False(Get<Button>(form, "buttonLeaveBoot").Enabled);
            }
        }
    }
}
