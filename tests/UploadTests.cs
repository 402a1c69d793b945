using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BribeNix.Properties;
using Xunit;
using static BribeNix.Tests.Window;

namespace BribeNix.Tests
{
    public class UploadTests
    {
        public UploadTests()
        {
            Settings.Default.language = "English";
        }

        /// <summary>
        /// A firmware file: an image of that many bytes and the trailer [0, model, version, mode].
        /// </summary>
        static string FirmwareFile(int imageLength, byte model, byte version, byte mode)
        {
            string file = Path.GetTempFileName();
            // Image bytes are i*7 cut to a byte so that they vary; for example, i = 37 gives 259,
            // stored as 3.
            File.WriteAllBytes(file, Enumerable.Range(0, imageLength).Select(i => (byte)(i * 7))
                .Concat(new byte[] { 0, model, version, mode }).ToArray());
            return file;
        }

        /// <summary>
        /// Types the file's path into the file dialog's name box and presses Open.
        /// </summary>
        static void Choose(JalsaZa form, string file)
        {
            Click(form, "buttBrowse_Click", dialog =>
            {
                // The dialog's editable drop-down is its file name box.
                dialog.Controls.OfType<ComboBox>().First(box => box.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                dialog.Controls.OfType<Button>().First(button => button.Text == "Open").PerformClick();
            });
        }

        [Fact]
        public void ChoosingAFileShowsItsModelVersionAndMode()
        {
            string file = FirmwareFile(100, 21, 24, 2);
            using (JalsaZa form = Open())
            {
                Choose(form, file);

                Assert.Equal(file, Get<TextBox>(form, "textBoxFirmware").Text);
                // Version byte 24 shows as V2.4, and mode 2 adds BETA.
                Assert.Equal("JalsaZa V2.4 BETA", Get<TextBox>(form, "textBoxNewSoft").Text);
                Assert.True(Get<Button>(form, "buttonFirmware").Enabled);
            }
            File.Delete(file);
        }

        /// <summary>
        /// Makes the file read-only (chattr +i, as root may write to any file) or writable again (-i).
        /// </summary>
        static void ReadOnly(string file, string attribute)
        {
            Process.Start("chattr", attribute + " " + file).WaitForExit();
        }

        /// <summary>
        /// These give files of 1000 and 260 bytes once the trailer is added.
        /// </summary>
        [Theory]
        [InlineData(996)]
        [InlineData(256)]
        public void UploadSendsTheImageAndTheNewVersion(int imageLength)
        {
            string file = FirmwareFile(imageLength, 21, 24, 2);
            // The file stays immutable for the whole test, so the upload must succeed while only
            // reading it. The -i in finally undoes this before the delete.
            ReadOnly(file, "+i");
            try
            {
                using (var device = new Device())
                using (JalsaZa form = Open())
                {
                    Connect(form);
                    Choose(form, file);

                    Assert.Null(Click(form, "buttonUploadClick"));

                    Assert.Equal(new[] { 3, 5, 2, 6 }, device.Commands(4));
                    Assert.Equal(File.ReadAllBytes(file).Take(imageLength), File.ReadAllBytes(device.ImageFile));
                    Assert.Equal(100, Get<ProgressBar>(form, "progressBar1").Value);
                    Assert.Equal("Firmware written.", Get<Label>(form, "labelFlashDone").Text);
                    Assert.Equal("JalsaZa V2.4 BETA", Get<TextBox>(form, "textBoxCurrentSoft").Text);
                    Click(form, "button1_Click");
                    Click(form, "button1_Click");
                    Assert.Equal("JalsaZa V2.4 BETA", Get<TextBox>(form, "textBoxFirmV").Text);
                }
            }
            finally
            {
                ReadOnly(file, "-i");
                File.Delete(file);
            }
        }

        [Fact]
        public void UploadRefusesAFileForAnotherModelAndADeviceNotConnected()
        {
            string file = FirmwareFile(100, 22, 24, 2);
            using (var device = new Device())
            using (JalsaZa form = Open())
            {
                Connect(form);
                Choose(form, file);

                Assert.Equal("This firmware file is for another model.", Message(Click(form, "buttonUploadClick")));
                Click(form, "button1_Click");
                // After the disconnect the upload is refused before anything is sent, so no 2
                // appears among the logged commands.
                Assert.Equal("No device is connected.", Message(Click(form, "buttonUploadClick")));
                Assert.Equal(new[] { 3, 5, 4 }, device.Commands(3));
            }
            File.Delete(file);
        }
    }
}
