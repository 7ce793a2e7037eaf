/*
 * Main window of the EcographT simulator, built on FormMainBase with a fixed SimuConfig. The
 * constructor prepares the display buffer and LED images, reads settings and options, creates the
 * inputs window and starts the application and the 100 ms timer. Each tick calls DoTimer, while
 * the overrides give the base class display, IP, timer, key-routing and mass-storage hooks. Load
 * restores the saved position and places the inputs window beside it; closing stops the timer,
 * closes the application and saves options and position.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Jalvirio.Simu.Common;

namespace Jalvirio.Simu.EcographT
{
	/// <summary>
	/// Fenêtre principale du simulateur: l'afficheur, les LEDs, l'adresse IP et le menu; la fenêtre
	/// des entrées s'ouvre à côté.
	/// </summary>
	public partial class frm_Main : FormMainBase
	{
		public frm_Main()
			: base(new SimuConfig(0, "Jalvirio Simu EcographT", "EcographT", "Jalvirio\\SimuEcographT\\", "EcographT", "Jalvirio", 0x0011))
		{
			InitializeComponent();

			// The buffer is allocated once and refilled on every UpdateDisplay, and its length is
			// passed along with it.
			au8_DotMatrix = new byte[Constants.DISP_SIZE];
			// The placeholder strip: off, green, red and yellow, 16x16 each.
			LEDimages = new Bitmap(typeof(frm_Main), "LEDs.png");
			// All three LEDs share one strip. Each uses image 0 when off, and images 1, 2 and 3
			// when on for green, red and SD card.
			pic_LEDGreen.LEDImages = LEDimages;
			pic_LEDRed.LEDImages = LEDimages;
			pic_LEDSDCard.LEDImages = LEDimages;
			// These hand the LED controls to the base-class fields.
			led_Green = pic_LEDGreen;
			led_Red = pic_LEDRed;
			led_SDCard = pic_LEDSDCard;

			Init(Config.sAppDir, Constants.sIniFileName);
			InitOptions(new IniFileSystem.IniFile(GlobalVars.IniFileName));

			// The inputs window is created here but shown only in frm_Main_Load, once the main
			// window's position is known.
			Input = new Inputs();

			InitApp();
			// The timer starts only after the options are read and InitApp has run.
			SetMainTimer(true);
		}

		#region Overrides...
		protected override void UpdateDisplay()
		{
			DLLFkts.GetDisplay(au8_DotMatrix, (uint)au8_DotMatrix.Length);
			lcd_Display.SetDotMatrix(au8_DotMatrix);

			DLLFkts.GetLEDs(u32_RedLED, u32_SDCardLed);
			UpdateLED();
		}

		protected override void UpdateIP()
		{
			lbl_IP.Text = GetIP();
		}

		protected override void SetMainTimer(bool enabled)
		{
			tmr_Main.Enabled = enabled;
		}

		// Keys reach the device only while the main window is the active one.
		protected override bool HandleMsg()
		{
			return (Form.ActiveForm == this);
		}

		protected override void SetMassStorage()
		{
			// The stored sizes are list positions from the options dialog, mapped to actual sizes
			// through MediaEnum.MediaSizes; the flags go over as bytes 1 or 0.
			DLLFkts.SetMassStorage(MediaEnum.MediaSizes[GlobalVars.SDCardSize], MediaEnum.MediaSizes[GlobalVars.USBStickSize],
			                       (byte)(GlobalVars.AutoInsertSD ? 1 : 0), (byte)(GlobalVars.AutoInsertUSBStick ? 1 : 0));
		}
		#endregion

		#region Events...
		private void frm_Main_Load(object sender, EventArgs e)
		{
			IniFileSystem.IniFile ini = new IniFileSystem.IniFile(GlobalVars.IniFileName);
			// get the last known position
			this.Left = ini.ReadInteger("frm_Main", "Left", 50);
			this.Top = ini.ReadInteger("frm_Main", "Top", 50);
			CheckPos();

			// the inputs window stands beside the main window
			Input.Left = this.Right;
			Input.Top = this.Top;
			// Passing this makes the inputs window owned by the main window.
			Input.Show(this);
		}

		private void frm_Main_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The timer stops before CloseApp so that no tick runs DoTimer during shutdown.
			SetMainTimer(false);
			CloseApp();

			IniFileSystem.IniFile ini = new IniFileSystem.IniFile(GlobalVars.IniFileName);
			// Options and position go into the same ini file that the constructor and Load read.
			SaveOptions(ini);
			// save the position
			ini.WriteInteger("frm_Main", "Left", this.Left);
			ini.WriteInteger("frm_Main", "Top", this.Top);
		}

		private void tmr_Main_Tick(object sender, EventArgs e)
		{
			DoTimer();
		}

		private void mnu_Options_Click(object sender, EventArgs e)
		{
			OpenOptions(this);
		}

		private void mnu_Ethernet_Click(object sender, EventArgs e)
		{
			OpenSetupEthernet(this);
		}

		private void mnu_Test_Click(object sender, EventArgs e)
		{
			ShowTest();
		}

		private void mnu_USBHost_Click(object sender, EventArgs e)
		{
			ShowUSBHost();
		}

		private void mnu_Snapshot_Click(object sender, EventArgs e)
		{
			Snapshot(lcd_Display);
		}

		private void mnu_DataFolder_Click(object sender, EventArgs e)
		{
			OpenExplorer();
		}

		private void mnu_Restart_Click(object sender, EventArgs e)
		{
			Restart();
		}

		private void mnu_Exit_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void mnu_HowTo_Click(object sender, EventArgs e)
		{
			ShowHowTo();
		}

		private void mnu_Info_Click(object sender, EventArgs e)
		{
			ShowInfo(Config.OemCode != 0);
		}
		#endregion
	}
}
