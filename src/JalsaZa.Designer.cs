namespace BribeNix
{
    partial class JalsaZa
    {
        /// <summary>
        /// Spremenljivka načrtovalnika, ki je potrebna za nastavljanje načrtovalnika
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Sprostite vse uporabljene vire.
        /// </summary>
        /// <param name="disposing">true, če morajo upravljani viri biti sproščeni; sicer false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Koda, ustvarjena z Oblikovalnikom obrazcev

        /// <summary>
        /// Metoda, ki je potrebna za podporo Oblikovalnika – te metode ne spreminjajte
        /// z urejevalnikom kode.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JalsaZa));
            this.buttConn = new System.Windows.Forms.Button();
            this.comboBoxComPort = new System.Windows.Forms.ComboBox();
            this.labelComPort = new System.Windows.Forms.Label();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.settingsBox = new System.Windows.Forms.GroupBox();
            this.labelBootloader = new System.Windows.Forms.Label();
            this.textBoxBootV = new System.Windows.Forms.TextBox();
            this.labelWarranty = new System.Windows.Forms.Label();
            this.textBoxWarrDate = new System.Windows.Forms.TextBox();
            this.labelFirm = new System.Windows.Forms.Label();
            this.textBoxFirmV = new System.Windows.Forms.TextBox();
            this.labelProduction = new System.Windows.Forms.Label();
            this.textBoxProDate = new System.Windows.Forms.TextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.buttonLeaveBoot = new System.Windows.Forms.Button();
            this.labelNewSoft = new System.Windows.Forms.Label();
            this.textBoxNewSoft = new System.Windows.Forms.TextBox();
            this.labelCurrentSoft = new System.Windows.Forms.Label();
            this.textBoxCurrentSoft = new System.Windows.Forms.TextBox();
            this.labelFlashDone = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.labelFirmBrowse = new System.Windows.Forms.Label();
            this.buttonFirmware = new System.Windows.Forms.Button();
            this.textBoxFirmware = new System.Windows.Forms.TextBox();
            this.buttBrowse = new System.Windows.Forms.Button();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.groupBoxAbout = new System.Windows.Forms.GroupBox();
            this.linkWeb = new System.Windows.Forms.LinkLabel();
            this.groupBoxLang = new System.Windows.Forms.GroupBox();
            this.comboBoxLanguage = new System.Windows.Forms.ComboBox();
            this.openBin = new System.Windows.Forms.OpenFileDialog();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.settingsBox.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBoxAbout.SuspendLayout();
            this.groupBoxLang.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // buttConn
            // 
            resources.ApplyResources(this.buttConn, "buttConn");
            this.buttConn.Name = "buttConn";
            this.buttConn.UseVisualStyleBackColor = true;
            this.buttConn.Click += new System.EventHandler(this.button1_Click);
            // 
            // comboBoxComPort
            // 
            this.comboBoxComPort.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxComPort, "comboBoxComPort");
            this.comboBoxComPort.Name = "comboBoxComPort";
            this.comboBoxComPort.DropDown += new System.EventHandler(this.comboBox1_DropDown);
            // 
            // labelComPort
            // 
            resources.ApplyResources(this.labelComPort, "labelComPort");
            this.labelComPort.Name = "labelComPort";
            // 
            // serialPort1
            // 
            this.serialPort1.ReadBufferSize = 64;
            this.serialPort1.WriteBufferSize = 64;
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.settingsBox);
            this.tabPage1.Controls.Add(this.comboBoxComPort);
            this.tabPage1.Controls.Add(this.labelComPort);
            this.tabPage1.Controls.Add(this.buttConn);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // settingsBox
            // 
            this.settingsBox.Controls.Add(this.labelBootloader);
            this.settingsBox.Controls.Add(this.textBoxBootV);
            this.settingsBox.Controls.Add(this.labelWarranty);
            this.settingsBox.Controls.Add(this.textBoxWarrDate);
            this.settingsBox.Controls.Add(this.labelFirm);
            this.settingsBox.Controls.Add(this.textBoxFirmV);
            this.settingsBox.Controls.Add(this.labelProduction);
            this.settingsBox.Controls.Add(this.textBoxProDate);
            resources.ApplyResources(this.settingsBox, "settingsBox");
            this.settingsBox.Name = "settingsBox";
            this.settingsBox.TabStop = false;
            // 
            // labelBootloader
            // 
            resources.ApplyResources(this.labelBootloader, "labelBootloader");
            this.labelBootloader.Name = "labelBootloader";
            // 
            // textBoxBootV
            // 
            this.textBoxBootV.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.textBoxBootV, "textBoxBootV");
            this.textBoxBootV.Name = "textBoxBootV";
            this.textBoxBootV.ReadOnly = true;
            // 
            // labelWarranty
            // 
            resources.ApplyResources(this.labelWarranty, "labelWarranty");
            this.labelWarranty.Name = "labelWarranty";
            // 
            // textBoxWarrDate
            // 
            this.textBoxWarrDate.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.textBoxWarrDate, "textBoxWarrDate");
            this.textBoxWarrDate.Name = "textBoxWarrDate";
            this.textBoxWarrDate.ReadOnly = true;
            // 
            // labelFirm
            // 
            resources.ApplyResources(this.labelFirm, "labelFirm");
            this.labelFirm.Name = "labelFirm";
            // 
            // textBoxFirmV
            // 
            this.textBoxFirmV.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.textBoxFirmV, "textBoxFirmV");
            this.textBoxFirmV.Name = "textBoxFirmV";
            this.textBoxFirmV.ReadOnly = true;
            // 
            // labelProduction
            // 
            resources.ApplyResources(this.labelProduction, "labelProduction");
            this.labelProduction.Name = "labelProduction";
            // 
            // textBoxProDate
            // 
            this.textBoxProDate.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.textBoxProDate, "textBoxProDate");
            this.textBoxProDate.Name = "textBoxProDate";
            this.textBoxProDate.ReadOnly = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.buttonLeaveBoot);
            this.tabPage2.Controls.Add(this.labelNewSoft);
            this.tabPage2.Controls.Add(this.textBoxNewSoft);
            this.tabPage2.Controls.Add(this.labelCurrentSoft);
            this.tabPage2.Controls.Add(this.textBoxCurrentSoft);
            this.tabPage2.Controls.Add(this.labelFlashDone);
            this.tabPage2.Controls.Add(this.progressBar1);
            this.tabPage2.Controls.Add(this.labelFirmBrowse);
            this.tabPage2.Controls.Add(this.buttonFirmware);
            this.tabPage2.Controls.Add(this.textBoxFirmware);
            this.tabPage2.Controls.Add(this.buttBrowse);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // buttonLeaveBoot
            // 
            resources.ApplyResources(this.buttonLeaveBoot, "buttonLeaveBoot");
            this.buttonLeaveBoot.Name = "buttonLeaveBoot";
            this.buttonLeaveBoot.TabStop = false;
            this.buttonLeaveBoot.UseVisualStyleBackColor = true;
            this.buttonLeaveBoot.Click += new System.EventHandler(this.buttonLeaveBoot_Click);
            // 
            // labelNewSoft
            // 
            resources.ApplyResources(this.labelNewSoft, "labelNewSoft");
            this.labelNewSoft.Name = "labelNewSoft";
            // 
            // textBoxNewSoft
            // 
            this.textBoxNewSoft.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.textBoxNewSoft, "textBoxNewSoft");
            this.textBoxNewSoft.Name = "textBoxNewSoft";
            this.textBoxNewSoft.ReadOnly = true;
            // 
            // labelCurrentSoft
            // 
            resources.ApplyResources(this.labelCurrentSoft, "labelCurrentSoft");
            this.labelCurrentSoft.Name = "labelCurrentSoft";
            // 
            // textBoxCurrentSoft
            // 
            this.textBoxCurrentSoft.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.textBoxCurrentSoft, "textBoxCurrentSoft");
            this.textBoxCurrentSoft.Name = "textBoxCurrentSoft";
            this.textBoxCurrentSoft.ReadOnly = true;
            // 
            // labelFlashDone
            // 
            resources.ApplyResources(this.labelFlashDone, "labelFlashDone");
            this.labelFlashDone.Name = "labelFlashDone";
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            // 
            // labelFirmBrowse
            // 
            resources.ApplyResources(this.labelFirmBrowse, "labelFirmBrowse");
            this.labelFirmBrowse.Name = "labelFirmBrowse";
            // 
            // buttonFirmware
            // 
            resources.ApplyResources(this.buttonFirmware, "buttonFirmware");
            this.buttonFirmware.Name = "buttonFirmware";
            this.buttonFirmware.UseVisualStyleBackColor = true;
            this.buttonFirmware.Click += new System.EventHandler(this.buttonUploadClick);
            // 
            // textBoxFirmware
            // 
            resources.ApplyResources(this.textBoxFirmware, "textBoxFirmware");
            this.textBoxFirmware.Name = "textBoxFirmware";
            // 
            // buttBrowse
            // 
            resources.ApplyResources(this.buttBrowse, "buttBrowse");
            this.buttBrowse.Name = "buttBrowse";
            this.buttBrowse.UseVisualStyleBackColor = true;
            this.buttBrowse.Click += new System.EventHandler(this.buttBrowse_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.groupBoxAbout);
            this.tabPage3.Controls.Add(this.groupBoxLang);
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // groupBoxAbout
            // 
            this.groupBoxAbout.Controls.Add(this.linkWeb);
            resources.ApplyResources(this.groupBoxAbout, "groupBoxAbout");
            this.groupBoxAbout.Name = "groupBoxAbout";
            this.groupBoxAbout.TabStop = false;
            // 
            // linkWeb
            // 
            resources.ApplyResources(this.linkWeb, "linkWeb");
            this.linkWeb.Name = "linkWeb";
            this.linkWeb.TabStop = true;
            this.linkWeb.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkWeb_LinkClicked);
            // 
            // groupBoxLang
            // 
            this.groupBoxLang.Controls.Add(this.comboBoxLanguage);
            resources.ApplyResources(this.groupBoxLang, "groupBoxLang");
            this.groupBoxLang.Name = "groupBoxLang";
            this.groupBoxLang.TabStop = false;
            // 
            // comboBoxLanguage
            // 
            this.comboBoxLanguage.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxLanguage, "comboBoxLanguage");
            this.comboBoxLanguage.Name = "comboBoxLanguage";
            this.comboBoxLanguage.DropDown += new System.EventHandler(this.language_dd);
            this.comboBoxLanguage.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged_1);
            // 
            // openBin
            // 
            this.openBin.FileName = "openBin";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::BribeNix.Properties.Resources.Logo_JalsaZa_for_update;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // JalsaZa
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.tabControl1);
            this.Name = "JalsaZa";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.settingsBox.ResumeLayout(false);
            this.settingsBox.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.groupBoxAbout.ResumeLayout(false);
            this.groupBoxAbout.PerformLayout();
            this.groupBoxLang.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttConn;
        private System.Windows.Forms.ComboBox comboBoxComPort;
        private System.Windows.Forms.Label labelComPort;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button buttBrowse;
        private System.Windows.Forms.TextBox textBoxFirmware;
        private System.Windows.Forms.Label labelFirmBrowse;
        private System.Windows.Forms.Button buttonFirmware;
        private System.Windows.Forms.GroupBox settingsBox;
        private System.Windows.Forms.TextBox textBoxProDate;
        private System.Windows.Forms.Label labelWarranty;
        private System.Windows.Forms.TextBox textBoxWarrDate;
        private System.Windows.Forms.Label labelFirm;
        private System.Windows.Forms.TextBox textBoxFirmV;
        private System.Windows.Forms.Label labelProduction;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.OpenFileDialog openBin;
        private System.Windows.Forms.Label labelFlashDone;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.ComboBox comboBoxLanguage;
        private System.Windows.Forms.Label labelBootloader;
        private System.Windows.Forms.TextBox textBoxBootV;
        private System.Windows.Forms.Label labelNewSoft;
        private System.Windows.Forms.TextBox textBoxNewSoft;
        private System.Windows.Forms.Label labelCurrentSoft;
        private System.Windows.Forms.TextBox textBoxCurrentSoft;
        private System.Windows.Forms.Button buttonLeaveBoot;
        private System.Windows.Forms.GroupBox groupBoxLang;
        private System.Windows.Forms.GroupBox groupBoxAbout;
        private System.Windows.Forms.LinkLabel linkWeb;
    }
}
