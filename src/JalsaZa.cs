/*
 * A WinForms front end that talks to a device over a serial port and flashes a .bin image into it.
 * Connecting sends MENU_1 and FLASH_DATA, reads a 13-byte reply, and shows its versions and dates;
 * only model 21 keeps the port open. Browsing reads the file's four trailing bytes for model,
 * version and mode; uploading checks that model against flash_model, then sends PROGRAM, an 8-byte
 * header and the image in 64-byte pieces, followed by WRITE_SOFT. The serialPort1 field,
 * flash_model and the start timestamp tie these handlers together, and changing the language saves
 * it and rebuilds every control under the new UI culture.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.IO.Ports;
using System.Globalization;
using System.Resources;
using System.Text;
using System.ComponentModel;

namespace BribeNix
{
    public partial class JalsaZa : Form
    {
        /// <summary>
        /// The order of these names sets the combo box indices that Form1_Load and the language
        /// handler map to the en, sl, hr and de cultures, so reordering them changes which culture
        /// each name selects.
        /// </summary>
        public string[] language = new String[] { "English", "Slovenščina", "Hrvatski", "German" };
        int languageIndex = 0;
        /// <summary>
        /// The model byte from the last device reply, which an upload must match; since only model
        /// 21 leaves the port open, in practice a file must also carry 21.
        /// </summary>
        int flash_model;

        /// <summary>
        /// Command bytes for the device.
        /// </summary>
        private static class VCP_adress
        {
            /// <summary>
            /// Each constant is written to the port as a single command byte.
            /// </summary>
            public const int PROGRAM = 2;
            public const int MENU_1 = 3;
            public const int MENU_2 = 4;
            public const int FLASH_DATA = 5;
            public const int WRITE_SOFT = 6;
            public const int LEAVE_BOOT = 7;   
        }
        /// <summary>
        /// The time from which the leave-boot button's 200 ms wait is measured; it is set on load
        /// and after each upload.
        /// </summary>
        public DateTime start;
        public TimeSpan timeItTook;
        /// <summary>
        /// GetString on this manager looks up strings in the current UI culture, so messages follow
        /// a language change without recreating it.
        /// </summary>
        private ComponentResourceManager resour;
        public JalsaZa()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {  
            // It is created here, before the combo box selection below can raise
            // SelectedIndexChanged and rebuild the controls.
            resour = new ComponentResourceManager(typeof(JalsaZa));
            
            comboBoxLanguage.Items.Clear();
            comboBoxLanguage.Items.AddRange(this.language);
            // Setting SelectedIndex raises SelectedIndexChanged, which saves the language and
            // rebuilds the form in it; if the saved value matches none of the four names, no index
            // is set and the form keeps its default resources.
            if(BribeNix.Properties.Settings.Default.language == "English"){
                comboBoxLanguage.SelectedIndex = 0;
                comboBoxLanguage.Text = "English";
            }
            else if (BribeNix.Properties.Settings.Default.language == "Slovenščina")
            {
                comboBoxLanguage.SelectedIndex = 1;
                comboBoxLanguage.Text = "Slovenščina";
            }
            else if (BribeNix.Properties.Settings.Default.language == "Hrvatski")
            {
                comboBoxLanguage.SelectedIndex = 2;
                comboBoxLanguage.Text = "Hrvatski";
            }
            else if (BribeNix.Properties.Settings.Default.language == "German")
            {
                comboBoxLanguage.SelectedIndex = 3;
                comboBoxLanguage.Text = "German";
            }
            
            // Device details stay disabled until a connection succeeds, and upload stays disabled
            // until a file is chosen.
            settingsBox.Enabled = false;
            buttonFirmware.Enabled = false;

            start=DateTime.Now;
        }

        private void button1_Click(object sender, EventArgs e)
        {
	        // The same button connects or disconnects, depending on whether the port is open.
	        if(serialPort1.IsOpen == false){
                try
                {
                    // Open throws if the name is empty or unknown, and the catch below shows that
                    // message.
                    serialPort1.PortName = comboBoxComPort.Text;
                    serialPort1.Open();
                    buttConn.Text = resour.GetString("buttDisconnect");
                    // The language is locked while connected, because changing it rebuilds every
                    // control.
                    comboBoxLanguage.Enabled = false;
                    settingsBox.Enabled = true;
                    
                    // MENU_1 followed by FLASH_DATA asks the device for the 13-byte info reply
                    // read below.
                    serialPort1.Write(new byte[1] { VCP_adress.MENU_1 }, 0, 1);
                    serialPort1.Write(new byte[1] { VCP_adress.FLASH_DATA }, 0, 1);

                    Thread.Sleep(1);

                    // Reply layout as used below: bytes 2-4 are the production day, month and year
                    // since 2000; bytes 5-7 are the same for the warranty; 9 is the firmware
                    // version, 10 the release mode, 11 the bootloader version and 12 the model.
                    // It may come in several parts; when none comes for a second, Read throws a
                    // TimeoutException that the catch below shows.
                    byte[] dataReceive = new byte[13];
                    serialPort1.ReadTimeout = 1000;
                    for (int received = 0; received < 13; )
                        received += serialPort1.Read(dataReceive, received, 13 - received);

                    string FirmVersionMode;
                    // Mode 1 adds no suffix, 2 adds BETA and 3 adds FAIR; any other value shows
                    // Unknown.
                    if (dataReceive[10] == 1)
                        FirmVersionMode = "";
                    else if (dataReceive[10] == 2)
                        FirmVersionMode = "BETA";
                    else if (dataReceive[10] == 3)
                        FirmVersionMode = "FAIR";
                    else
                        FirmVersionMode = "Unknown";

                    string FlashModel;
                    if (dataReceive[12] == 21)
                        FlashModel = "JalsaZa";
                    else if (dataReceive[12] == 22)
                        FlashModel = "JalsaZa RF";
                    else if(dataReceive[12] == 23)
                        FlashModel = "JalsaZa Therm";
                    else if(dataReceive[12] == 24)
                        FlashModel = "Therm";
                    else
                        FlashModel = "Unknown";

                    // Stored before the model check, so a rejected device still overwrites the
                    // previous value.
                    flash_model = dataReceive[12];
                    
                    
                    // Only model 21 is accepted; every other model, whether named above or not,
                    // goes to the rejecting branch.
                    if (dataReceive[12] == 21)
                    {
                        //FIRMWARE
                        textBoxFirmV.Text = FlashModel + " V" + Convert.ToString(dataReceive[9] / 10) + "." + Convert.ToString(dataReceive[9] % 10) + " " + FirmVersionMode;
                        //BOOTLOADER
                        textBoxBootV.Text = "V" + Convert.ToString(dataReceive[11] / 10) + "." + Convert.ToString(dataReceive[11] % 10);
                        //PRODUCTION DATE
                        textBoxProDate.Text = (Convert.ToString(dataReceive[2])) + "." + (Convert.ToString(dataReceive[3])) + "." + (Convert.ToString(2000 + dataReceive[4]));

                        //WARRANTY
                        textBoxWarrDate.Text = (Convert.ToString(dataReceive[5])) + "." + (Convert.ToString(dataReceive[6])) + "." + (Convert.ToString(2000 + dataReceive[7]));
                      
                        //SOFTWARE
                        textBoxCurrentSoft.Text = textBoxFirmV.Text;
                        buttonLeaveBoot.Enabled = true;
                    }
                    else
                    {
                        
                        // A rejected device gets MENU_2 before the port closes, just as on a
                        // manual disconnect, and the UI returns to its disconnected state.
                        serialPort1.Write(new byte[1] { VCP_adress.MENU_2 }, 0, 1);
                        buttonFirmware.Enabled = false;
                        settingsBox.Enabled = false;
                        buttonLeaveBoot.Enabled = false;
                        comboBoxLanguage.Enabled = true;
                        buttConn.Text = resour.GetString("buttConnect");
                        serialPort1.Close();
                        System.Windows.Forms.MessageBox.Show(resour.GetString("messageBoxWrongDevice"));
                     }

                    
                    
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
            }
            else
            {
                // Disconnecting sends MENU_2 first, then resets the controls and closes the port.
                serialPort1.Write(new byte[1] { VCP_adress.MENU_2 }, 0, 1);
                buttonFirmware.Enabled = false;
                settingsBox.Enabled = false;
                buttonLeaveBoot.Enabled = false;
                comboBoxLanguage.Enabled = true;
                buttConn.Text = resour.GetString("buttConnect");
                serialPort1.Close();
            }
        }

        private void buttBrowse_Click(object sender, EventArgs e)
        {
            // Set open file dialog properties
            openBin.InitialDirectory = "C:\\";
            openBin.Title = resour.GetString("openBin");
            openBin.CheckFileExists = true;
            openBin.CheckPathExists = true;
            openBin.DefaultExt = "bin";
            openBin.Filter = "bin file (*.bin)|*.bin";
            openBin.FilterIndex = 2;
            openBin.RestoreDirectory = true;
            openBin.ReadOnlyChecked = true;
            openBin.ShowReadOnly = true;
            // Upload is enabled only after a file is accepted here, and that button reads
            // openBin.FileName again.
            if (openBin.ShowDialog() == DialogResult.OK)
            {
                buttonFirmware.Enabled = true;
                textBoxFirmware.Text = openBin.FileName;

                FileStream source = new FileStream(openBin.FileName, FileMode.Open, FileAccess.Read);
                int len = (int)source.Length;
                byte[] data = new byte[len];
                source.Read(data, 0, len);
                source.Close();

                // The last four bytes are a trailer rather than image data; after this step,
                // data[len + 1] is the model, data[len + 2] the version and data[len + 3] the
                // mode, while data[len] is not read.
                len -= 4;

                UInt32 FirmVersionMode = data[len + 3];

                string FirmVersionModeString;
                if (FirmVersionMode == 1)
                    FirmVersionModeString = "";
                else if (FirmVersionMode == 2)
                    FirmVersionModeString = "BETA";
                else if (FirmVersionMode == 3)
                    FirmVersionModeString = "FAIR";
                else
                    FirmVersionModeString = "Unknown";

                UInt32 FlashModel = data[len + 1];

                string FlashModelString;
                if (FlashModel == 21)
                    FlashModelString = "JalsaZa";
                else if (FlashModel == 22)
                    FlashModelString = "JalsaZa RF";
                else if(FlashModel == 23)
                    FlashModelString = "JalsaZa Therm";
                else if (FlashModel == 24)
                    FlashModelString = "Therm";
                else
                    FlashModelString = "Unknown";

                // This uses the same version layout as the device reply, so a version byte of 15
                // is shown as V1.5.
                textBoxNewSoft.Text = FlashModelString + " V" + Convert.ToString(data[len + 2] / 10) + "." + Convert.ToString(data[len + 2] % 10) +" "+ FirmVersionModeString;
            }
        }

        private void buttonUploadClick(object sender, EventArgs e)
        {
            // Without an open port, the only effect is a message.
            if (serialPort1.IsOpen == true)
            {
                FileStream source = new FileStream(openBin.FileName, FileMode.Open, FileAccess.Read);
                int len = (int)source.Length;
                byte[] data = new byte[len];
                source.Read(data, 0, len);
                source.Close();

                // Before the trailer is cut off, len - 3 is the same model byte that browsing read
                // as data[len + 1].
                UInt32 flash_model_new = data[len - 3];
                if (flash_model_new == flash_model)
                {
                    labelFlashDone.Text = resour.GetString("writeFlash");
                    buttonLeaveBoot.Enabled = false;
                    // Only the image without its four trailing bytes is sent; for example, a
                    // 1000-byte file gives len 996, 15 full pages (960 bytes) and a lastPage of
                    // 36.
                    len = len - 4;
                    int pages = len / 64;
                    int lastPage = len % 64;
                    // The header is the image length followed by a zero, as two 32-bit ints that
                    // BlockCopy turns into 8 bytes in the machine's byte order.
                    int[] header = { len, 0 };

                    var headerBytes = new Byte[header.Length * 4];
                    Buffer.BlockCopy(header, 0, headerBytes, 0, headerBytes.Length);

                    // Order matters: the PROGRAM byte, then the 8-byte header, then the image
                    // bytes.
                    serialPort1.Write(new byte[1] { VCP_adress.PROGRAM }, 0, 1);
                    serialPort1.Write(headerBytes, 0, 8);

                    for (int i = 0; i < pages; i++)
                    {
                        serialPort1.Write(data, 64 * i, 64);
                        // With 15 pages the bar reaches 93 at most inside the loop; it is set to
                        // 100 after the remaining bytes are written. With no full pages, the loop
                        // and its division never run.
                        progressBar1.Value = (int)(i * (100f / pages));
                        Thread.Sleep(1);
                    }

                    // A remainder shorter than a page is sent as one short write.
                    if (lastPage > 0)
                        serialPort1.Write(data, 64 * pages, lastPage);

                    Thread.Sleep(1);

                    progressBar1.Value = 100;
                    labelFlashDone.Text = resour.GetString("writeFlashDone");
                    // WRITE_SOFT sends the new version and mode bytes from the trailer.
                    serialPort1.Write(new byte[3] { VCP_adress.WRITE_SOFT, data[len + 2], data[len + 3] }, 0, 3);
                    textBoxFirmware.Text = "";
                    //SOFTWARE
                    textBoxCurrentSoft.Text = textBoxNewSoft.Text;
                    // The device details now show the new version without another query to the
                    // device.
                    textBoxFirmV.Text = textBoxNewSoft.Text;
                    textBoxNewSoft.Text = "";
                    buttonFirmware.Enabled = false;
                    buttonLeaveBoot.Enabled = true;
                    // Resetting start makes the leave-boot button ignore clicks for 200 ms after
                    // an upload.
                    start = DateTime.Now;
                }
                else
                {
                    MessageBox.Show(resour.GetString("messageBoxWrongFile"));
                }
            }
            else
            {
                MessageBox.Show(resour.GetString("messageBoxNotConnected"));
            }
        }

        private void comboBox1_DropDown(object sender, EventArgs e)
        {
            this.comboBoxComPort.Items.Clear();
            // The port list is refreshed each time the list opens, so devices plugged in later
            // appear.
            this.comboBoxComPort.Items.AddRange(SerialPort.GetPortNames());
        }

        private void language_dd(object sender, EventArgs e)
        {
            comboBoxLanguage.Items.Clear();
            // The item list is rebuilt on each drop-down, since the controls recreated after a
            // language change start without these items.
            comboBoxLanguage.Items.AddRange(this.language);
        }

        private void comboBox2_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if(comboBoxLanguage.Text == "English")
                 BribeNix.Properties.Settings.Default.language = "English";
            else if(comboBoxLanguage.Text == "Slovenščina")
                BribeNix.Properties.Settings.Default.language = "Slovenščina";
            else if(comboBoxLanguage.Text == "Hrvatski")
                BribeNix.Properties.Settings.Default.language = "Hrvatski";
            else if(comboBoxLanguage.Text == "German")
                BribeNix.Properties.Settings.Default.language = "German";
            // Saving keeps the choice as the user-scoped setting that Form1_Load reads on the next
            // start.
            BribeNix.Properties.Settings.Default.Save();

            // The index is kept in a field because InitializeComponent below replaces
            // comboBoxLanguage, and the switch afterwards needs the old selection.
            languageIndex = comboBoxLanguage.SelectedIndex;
            // The controls are cleared and re-created under the new UI culture so that
            // ApplyResources loads the localized texts and layout; the old ones are disposed at
            // the end.
            Control[] oldControls = new Control[this.Controls.Count];
            // Copying first keeps references to the old controls, so they can still be disposed
            // after Clear.
            this.Controls.CopyTo(oldControls, 0);
            this.Controls.Clear();

            if (comboBoxLanguage.SelectedIndex == 0){
                // The culture must be set before InitializeComponent, because ApplyResources picks
                // resources by the current UI culture.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");
            }
            else if (comboBoxLanguage.SelectedIndex == 1){
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("sl");
            }
            else if (comboBoxLanguage.SelectedIndex == 2){
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("hr");
            }
            else if (comboBoxLanguage.SelectedIndex == 3)
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("de");
            }

            // This assigns new objects to every designer field, the serial port included, and
            // attaches them to the form again.
            InitializeComponent();

            switch (languageIndex)
            { 
                case 0:
                    // The text is set on the new combo box, so the chosen language stays shown
                    // after the rebuild.
                    comboBoxLanguage.Text = language[0];
                break;
                case 1:
                    comboBoxLanguage.Text = language[1];
                    break;
                case 2:
                    comboBoxLanguage.Text = language[2];
                    break;
                case 3:
                    comboBoxLanguage.Text = language[3];
                    break;
                default:
                    break;
            }

            // The language only changes while disconnected, so the new controls start that way.
            settingsBox.Enabled = false;
            buttonFirmware.Enabled = false;
            buttonLeaveBoot.Enabled = false;
            foreach (Control control in oldControls)
                control.Dispose();
        }

        
        private void buttonLeaveBoot_Click(object sender, EventArgs e)
        {
            timeItTook = DateTime.Now - start;
            
            // Clicks within 200 ms of load or of the last upload are ignored without any message.
            if ((int)timeItTook.TotalMilliseconds > 200)
            {
                // LEAVE_BOOT is sent before the port closes, and the port list and selection are
                // cleared so the user picks the port again.
                serialPort1.Write(new byte[1] { VCP_adress.LEAVE_BOOT }, 0, 1);
                this.comboBoxComPort.Items.Clear();
                this.comboBoxComPort.Items.AddRange(SerialPort.GetPortNames());
                comboBoxComPort.Text = "";
                buttonFirmware.Enabled = false;
                settingsBox.Enabled = false;
                comboBoxLanguage.Enabled = true;
                buttConn.Text = resour.GetString("buttConnect");
                serialPort1.Close();
                buttonLeaveBoot.Enabled = false;
            }
        }

        private void linkWeb_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Marks the link as visited, then asks the shell to open the address.
            linkWeb.LinkVisited = true;
            System.Diagnostics.Process.Start("http://www.vendor.example");
        }
    }
}
