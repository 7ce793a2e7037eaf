namespace Jalvirio.Simu.EcographT
{
  partial class frm_Main
    {
    /// <summary>
    /// Erforderliche Designervariable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Verwendete Ressourcen bereinigen.
    /// </summary>
    /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
    protected override void Dispose(bool disposing)
    {
    if (disposing && (components != null))
      {
      components.Dispose();
      }
    base.Dispose(disposing);
    }

    #region Vom Windows Form-Designer generierter Code

    /// <summary>
    /// Erforderliche Methode für die Designerunterstützung.
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.mnu_Main = new System.Windows.Forms.MenuStrip();
      this.mnu_Simulator = new System.Windows.Forms.ToolStripMenuItem();
      this.mnu_Options = new System.Windows.Forms.ToolStripMenuItem();
      this.mnu_Ethernet = new System.Windows.Forms.ToolStripMenuItem();
      this.mnu_Test = new System.Windows.Forms.ToolStripMenuItem();
      this.mnu_USBHost = new System.Windows.Forms.ToolStripMenuItem();
      this.mnu_Snapshot = new System.Windows.Forms.ToolStripMenuItem();
      this.mnu_DataFolder = new System.Windows.Forms.ToolStripMenuItem();
      this.mnu_Restart = new System.Windows.Forms.ToolStripMenuItem();
      this.mnu_Exit = new System.Windows.Forms.ToolStripMenuItem();
      this.mnu_Help = new System.Windows.Forms.ToolStripMenuItem();
      this.mnu_HowTo = new System.Windows.Forms.ToolStripMenuItem();
      this.mnu_Info = new System.Windows.Forms.ToolStripMenuItem();
      this.lcd_Display = new EH_LcdDisplayColor.EHLcdDisplayColor();
      this.pnl_Status = new System.Windows.Forms.Panel();
      this.pic_LEDGreen = new global::PictureBoxLED16x16.PictureBoxLED16x16();
      this.lbl_LEDGreen = new System.Windows.Forms.Label();
      this.pic_LEDRed = new global::PictureBoxLED16x16.PictureBoxLED16x16();
      this.lbl_LEDRed = new System.Windows.Forms.Label();
      this.pic_LEDSDCard = new global::PictureBoxLED16x16.PictureBoxLED16x16();
      this.lbl_LEDSDCard = new System.Windows.Forms.Label();
      this.lbl_IP = new System.Windows.Forms.Label();
      this.tmr_Main = new System.Windows.Forms.Timer(this.components);
      this.mnu_Main.SuspendLayout();
      this.pnl_Status.SuspendLayout();
      this.SuspendLayout();
      // 
      // mnu_Main
      // 
      this.mnu_Main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_Simulator,
            this.mnu_Help});
      this.mnu_Main.Location = new System.Drawing.Point(0, 0);
      this.mnu_Main.Name = "mnu_Main";
      this.mnu_Main.Size = new System.Drawing.Size(640, 24);
      this.mnu_Main.TabIndex = 0;
      // 
      // mnu_Simulator
      // 
      this.mnu_Simulator.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_Options,
            this.mnu_Ethernet,
            this.mnu_Test,
            this.mnu_USBHost,
            this.mnu_Snapshot,
            this.mnu_DataFolder,
            this.mnu_Restart,
            this.mnu_Exit});
      this.mnu_Simulator.Name = "mnu_Simulator";
      this.mnu_Simulator.Text = "Simulator";
      // 
      // mnu_Options
      // 
      this.mnu_Options.Name = "mnu_Options";
      this.mnu_Options.Text = "Options...";
      this.mnu_Options.Click += new System.EventHandler(this.mnu_Options_Click);
      // 
      // mnu_Ethernet
      // 
      this.mnu_Ethernet.Name = "mnu_Ethernet";
      this.mnu_Ethernet.Text = "Ethernet...";
      this.mnu_Ethernet.Click += new System.EventHandler(this.mnu_Ethernet_Click);
      // 
      // mnu_Test
      // 
      this.mnu_Test.Name = "mnu_Test";
      this.mnu_Test.Text = "Test...";
      this.mnu_Test.Click += new System.EventHandler(this.mnu_Test_Click);
      // 
      // mnu_USBHost
      // 
      this.mnu_USBHost.Name = "mnu_USBHost";
      this.mnu_USBHost.Text = "USB host...";
      this.mnu_USBHost.Click += new System.EventHandler(this.mnu_USBHost_Click);
      // 
      // mnu_Snapshot
      // 
      this.mnu_Snapshot.Name = "mnu_Snapshot";
      this.mnu_Snapshot.Text = "Snapshot";
      this.mnu_Snapshot.Click += new System.EventHandler(this.mnu_Snapshot_Click);
      // 
      // mnu_DataFolder
      // 
      this.mnu_DataFolder.Name = "mnu_DataFolder";
      this.mnu_DataFolder.Text = "Data folder";
      this.mnu_DataFolder.Click += new System.EventHandler(this.mnu_DataFolder_Click);
      // 
      // mnu_Restart
      // 
      this.mnu_Restart.Name = "mnu_Restart";
      this.mnu_Restart.Text = "Restart";
      this.mnu_Restart.Click += new System.EventHandler(this.mnu_Restart_Click);
      // 
      // mnu_Exit
      // 
      this.mnu_Exit.Name = "mnu_Exit";
      this.mnu_Exit.Text = "Exit";
      this.mnu_Exit.Click += new System.EventHandler(this.mnu_Exit_Click);
      // 
      // mnu_Help
      // 
      this.mnu_Help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_HowTo,
            this.mnu_Info});
      this.mnu_Help.Name = "mnu_Help";
      this.mnu_Help.Text = "Help";
      // 
      // mnu_HowTo
      // 
      this.mnu_HowTo.Name = "mnu_HowTo";
      this.mnu_HowTo.Text = "How to...";
      this.mnu_HowTo.Click += new System.EventHandler(this.mnu_HowTo_Click);
      // 
      // mnu_Info
      // 
      this.mnu_Info.Name = "mnu_Info";
      this.mnu_Info.Text = "Info...";
      this.mnu_Info.Click += new System.EventHandler(this.mnu_Info_Click);
      // 
      // lcd_Display
      // 
      this.lcd_Display.DotsX = Constants.DISP_RES_HORZ;
      this.lcd_Display.DotsY = Constants.DISP_RES_VERT;
      this.lcd_Display.Location = new System.Drawing.Point(0, 24);
      this.lcd_Display.Name = "lcd_Display";
      this.lcd_Display.Size = new System.Drawing.Size(640, 480);
      this.lcd_Display.TabIndex = 1;
      // 
      // pnl_Status
      // 
      this.pnl_Status.Controls.Add(this.pic_LEDGreen);
      this.pnl_Status.Controls.Add(this.lbl_LEDGreen);
      this.pnl_Status.Controls.Add(this.pic_LEDRed);
      this.pnl_Status.Controls.Add(this.lbl_LEDRed);
      this.pnl_Status.Controls.Add(this.pic_LEDSDCard);
      this.pnl_Status.Controls.Add(this.lbl_LEDSDCard);
      this.pnl_Status.Controls.Add(this.lbl_IP);
      this.pnl_Status.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.pnl_Status.Location = new System.Drawing.Point(0, 504);
      this.pnl_Status.Name = "pnl_Status";
      this.pnl_Status.Size = new System.Drawing.Size(640, 28);
      this.pnl_Status.TabIndex = 2;
      // 
      // pic_LEDGreen
      // 
      this.pic_LEDGreen.ImageOff = 0;
      this.pic_LEDGreen.ImageOn = 1;
      this.pic_LEDGreen.Location = new System.Drawing.Point(8, 6);
      this.pic_LEDGreen.Name = "pic_LEDGreen";
      this.pic_LEDGreen.Size = new System.Drawing.Size(16, 16);
      this.pic_LEDGreen.TabStop = false;
      // 
      // lbl_LEDGreen
      // 
      this.lbl_LEDGreen.AutoSize = true;
      this.lbl_LEDGreen.Location = new System.Drawing.Point(28, 7);
      this.lbl_LEDGreen.Name = "lbl_LEDGreen";
      this.lbl_LEDGreen.Size = new System.Drawing.Size(37, 13);
      this.lbl_LEDGreen.Text = "Power";
      // 
      // pic_LEDRed
      // 
      this.pic_LEDRed.ImageOff = 0;
      this.pic_LEDRed.ImageOn = 2;
      this.pic_LEDRed.Location = new System.Drawing.Point(88, 6);
      this.pic_LEDRed.Name = "pic_LEDRed";
      this.pic_LEDRed.Size = new System.Drawing.Size(16, 16);
      this.pic_LEDRed.TabStop = false;
      // 
      // lbl_LEDRed
      // 
      this.lbl_LEDRed.AutoSize = true;
      this.lbl_LEDRed.Location = new System.Drawing.Point(108, 7);
      this.lbl_LEDRed.Name = "lbl_LEDRed";
      this.lbl_LEDRed.Size = new System.Drawing.Size(29, 13);
      this.lbl_LEDRed.Text = "Error";
      // 
      // pic_LEDSDCard
      // 
      this.pic_LEDSDCard.ImageOff = 0;
      this.pic_LEDSDCard.ImageOn = 3;
      this.pic_LEDSDCard.Location = new System.Drawing.Point(168, 6);
      this.pic_LEDSDCard.Name = "pic_LEDSDCard";
      this.pic_LEDSDCard.Size = new System.Drawing.Size(16, 16);
      this.pic_LEDSDCard.TabStop = false;
      // 
      // lbl_LEDSDCard
      // 
      this.lbl_LEDSDCard.AutoSize = true;
      this.lbl_LEDSDCard.Location = new System.Drawing.Point(188, 7);
      this.lbl_LEDSDCard.Name = "lbl_LEDSDCard";
      this.lbl_LEDSDCard.Size = new System.Drawing.Size(49, 13);
      this.lbl_LEDSDCard.Text = "SD card";
      // 
      // lbl_IP
      // 
      this.lbl_IP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.lbl_IP.Location = new System.Drawing.Point(440, 7);
      this.lbl_IP.Name = "lbl_IP";
      this.lbl_IP.Size = new System.Drawing.Size(192, 13);
      this.lbl_IP.Text = "disabled";
      this.lbl_IP.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // tmr_Main
      // 
      this.tmr_Main.Interval = 100;
      this.tmr_Main.Tick += new System.EventHandler(this.tmr_Main_Tick);
      // 
      // frm_Main
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(640, 532);
      this.Controls.Add(this.lcd_Display);
      this.Controls.Add(this.pnl_Status);
      this.Controls.Add(this.mnu_Main);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.MainMenuStrip = this.mnu_Main;
      this.MaximizeBox = false;
      this.Name = "frm_Main";
      this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
      this.Text = "Jalvirio Simu EcographT";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frm_Main_FormClosing);
      this.Load += new System.EventHandler(this.frm_Main_Load);
      this.mnu_Main.ResumeLayout(false);
      this.mnu_Main.PerformLayout();
      this.pnl_Status.ResumeLayout(false);
      this.pnl_Status.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.MenuStrip mnu_Main;
    private System.Windows.Forms.ToolStripMenuItem mnu_Simulator;
    private System.Windows.Forms.ToolStripMenuItem mnu_Options;
    private System.Windows.Forms.ToolStripMenuItem mnu_Ethernet;
    private System.Windows.Forms.ToolStripMenuItem mnu_Test;
    private System.Windows.Forms.ToolStripMenuItem mnu_USBHost;
    private System.Windows.Forms.ToolStripMenuItem mnu_Snapshot;
    private System.Windows.Forms.ToolStripMenuItem mnu_DataFolder;
    private System.Windows.Forms.ToolStripMenuItem mnu_Restart;
    private System.Windows.Forms.ToolStripMenuItem mnu_Exit;
    private System.Windows.Forms.ToolStripMenuItem mnu_Help;
    private System.Windows.Forms.ToolStripMenuItem mnu_HowTo;
    private System.Windows.Forms.ToolStripMenuItem mnu_Info;
    private EH_LcdDisplayColor.EHLcdDisplayColor lcd_Display;
    private System.Windows.Forms.Panel pnl_Status;
    private global::PictureBoxLED16x16.PictureBoxLED16x16 pic_LEDGreen;
    private System.Windows.Forms.Label lbl_LEDGreen;
    private global::PictureBoxLED16x16.PictureBoxLED16x16 pic_LEDRed;
    private System.Windows.Forms.Label lbl_LEDRed;
    private global::PictureBoxLED16x16.PictureBoxLED16x16 pic_LEDSDCard;
    private System.Windows.Forms.Label lbl_LEDSDCard;
    private System.Windows.Forms.Label lbl_IP;
    private System.Windows.Forms.Timer tmr_Main;
    }
}
