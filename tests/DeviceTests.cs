using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BribeNix.Properties;
using Xunit;
using static BribeNix.Tests.Window;

namespace BribeNix.Tests
{
    public class DeviceTests
    {
        public DeviceTests()
        {
            Settings.Default.language = "English";
        }

        static void AssertDisconnected(JalsaZa form)
        {
            Assert.False(Get<SerialPort>(form, "serialPort1").IsOpen);
            Assert.Equal("Connect", Get<Button>(form, "buttConn").Text);
            Assert.False(Get<GroupBox>(form, "settingsBox").Enabled);
        }

        [Fact]
        public void ThePortListShowsTheDevice()
        {
            using (new Device())
            using (JalsaZa form = Open())
            {
                Click(form, "comboBox1_DropDown");

                Assert.Contains(Device.Port, Get<ComboBox>(form, "comboBoxComPort").Items.Cast<string>());
            }
        }

        [Fact]
        public void ConnectShowsTheDeviceData()
        {
            // The 100 ms pause splits the 13-byte reply into parts of 6 and 7 bytes that arrive
            // apart. Version, mode, bootloader and model all sit in the second part, so these
            // checks pass only if the form reads both.
            using (var device = new Device(21, 100))
            using (JalsaZa form = Open())
            {
                Connect(form);
                Assert.Equal(new[] { 3, 5 }, device.Commands(2));
                // Version byte 10 shows as V1.0 and bootloader byte 12 as V1.2. With mode 1 the
                // text ends in a space, where mode 2 in UploadTests gives BETA.
                Assert.Equal("JalsaZa V1.0 ", Get<TextBox>(form, "textBoxFirmV").Text);
                Assert.Equal("V1.2", Get<TextBox>(form, "textBoxBootV").Text);
                // The day, month and year-2000 bytes 15, 3 and 24 give 15.3.2024, and the warranty
                // date is two years later.
                Assert.Equal("15.3.2024", Get<TextBox>(form, "textBoxProDate").Text);
                Assert.Equal("15.3.2026", Get<TextBox>(form, "textBoxWarrDate").Text);
                Assert.Equal("JalsaZa V1.0 ", Get<TextBox>(form, "textBoxCurrentSoft").Text);
                Assert.Equal("Disconnect", Get<Button>(form, "buttConn").Text);
                Assert.True(Get<GroupBox>(form, "settingsBox").Enabled);
            }
        }

        [Fact]
        public void AnotherModelIsRefused()
        {
            using (var device = new Device(22))
            using (JalsaZa form = Open())
            {
                Assert.Equal("The connected device is not a JalsaZa.", Message(Connect(form)));
                // A 4 logged after the 5 shows that the form closes the link itself when the model
                // is wrong.
                Assert.Equal(new[] { 3, 5, 4 }, device.Commands(3));
                AssertDisconnected(form);
            }
        }

        [Fact]
        public void APortThatCannotBeOpenedOrADeviceThatDoesNotReplyShowsTheErrorBox()
        {
            using (JalsaZa form = Open())
            {
                // No Device exists here, so the port cannot be opened; the returned dialog is
                // checked by its caption.
                Assert.Equal("Error", Click(form, "button1_Click").Text);
                AssertDisconnected(form);
            }
            // With 3000 ms before each part the reply comes too late, and the form gives up with
            // the same error box.
            using (new Device(21, 3000))
            using (JalsaZa form = Open())
                Assert.Equal("Error", Connect(form).Text);
        }

        [Fact]
        public void DisconnectSendsFourAndResetsTheControls()
        {
            using (var device = new Device())
            using (JalsaZa form = Open())
            {
                Connect(form);
                Click(form, "button1_Click");

                Assert.Equal(new[] { 3, 5, 4 }, device.Commands(3));
                AssertDisconnected(form);
            }
        }

        [Fact]
        public void LeavingTheBootloaderWaitsMoreThan200Milliseconds()
        {
            using (var device = new Device())
            using (JalsaZa form = Open())
            {
                Connect(form);
                // Setting start to now puts the first click within 200 ms. The port staying open
                // and only one 7 in the log show that this click did nothing.
                form.start = System.DateTime.Now;
                Click(form, "buttonLeaveBoot_Click");
                Assert.True(Get<SerialPort>(form, "serialPort1").IsOpen);

                Thread.Sleep(250);
                Click(form, "buttonLeaveBoot_Click");

                Assert.Equal(new[] { 3, 5, 7 }, device.Commands(3));
                Assert.Contains(Device.Port, Get<ComboBox>(form, "comboBoxComPort").Items.Cast<string>());
                Assert.Equal("", Get<ComboBox>(form, "comboBoxComPort").Text);
                Assert.False(Get<Button>(form, "buttonLeaveBoot").Enabled);
                AssertDisconnected(form);
            }
        }
    }
}
