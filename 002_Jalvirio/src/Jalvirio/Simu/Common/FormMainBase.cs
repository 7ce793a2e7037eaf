/*
 * Base window for a simulator front end, holding the shared startup, option, Ethernet, keyboard
 * and timer logic that subclasses reuse through virtual hooks. Callers run Init first so Vars
 * exists, then InitOptions to fill the option tables from DLLFkts queries and the ini file, then
 * InitApp to push those tables, the clock and the network setup into DLLFkts and start the system.
 * While running, DoTimer polls DLLFkts, UpdateLED mirrors LED states, and PreFilterMessage turns
 * key presses into keyboard events. The option and Ethernet dialogs change Vars and call Restart,
 * and SaveOptions writes Vars back to the ini under the same keys InitOptions reads. Vars and the
 * static GlobalVars fields are the state every part shares.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows.Forms;

using System.IO;
using System.Media;
using EH_LcdDisplayColor;
using Jalvirio.Simu.Common.Properties;


namespace Jalvirio.Simu.Common
{
	public class FormMainBase:Form, IMessageFilter
	{

		#region Const...
		public const string 
			InputChars = 
			    "ABCDEFGHIJKLMNOPQRSTUVWXYZ"
			  + " abcdefghijklmnopqrstuvwxyz" 
			  + "0123456789"
			  + "=+-*/²³¼½¾()[]<>{}'\"`^.,;:?!"
			  + "%µ€$@#\\|~&_°";
		
		/// <summary>
		/// Pause after DLLFkts.DoPowerDown before EndSimu (CloseApp) or Application.Restart
		/// (Restart).
		/// </summary>
		protected const int PowerdownInMs = 100;
		
		#endregion
		
		#region Definitions...
		
		[FlagsAttribute()]
		protected enum KeyValues : int
		{
			BACKSPACE = 0x08,
        	TAB = 0x09,
        	CR  = 0x0D,
        	ESC = 0x1B,
			DELETE	= 0x258,
			INSERT  = 0x259,
			HOME	= 0x25A,
			END		= 0x25B,
			PGUP	= 0x25C,
			PGDN	= 0x25D,
			LNUP	= 0x25E,
			LNDN	= 0x25F,
			LEFT	= 0x260,
			RIGHT	= 0x261,
			ALT		= 0x262,
			CTRL	= 0x263,
			SHIFT	= 0x264,
			CAPS	= 0x265,
			NUMLOCK	= 0x266,
			SCROLLLOCK = 0x267,
			PAUSEBREAK = 0x268,
			PRINTSCREEN = 0x269,
			F1		= 0x28A,
			F2		= 0x28B,
			F3		= 0x28C,
			F4		= 0x28D,
			F5		= 0x28E,
			F6		= 0x28F,
			F7		= 0x290,
			F8		= 0x291,
			F9		= 0x292,
			F10		= 0x293,
			F11		= 0x294,
			F12		= 0x295,
			TURNLEFT = 0x3E8,
			TURNRIGHT= 0x3E9
		};
		
		#endregion
		
		#region Fields...	
		   protected byte[] au8_DotMatrix;
		   protected int MaxAnalog;
		   protected int MaxDigital;
		   protected int MaxRelay;
		
  		   /// <summary>
  		   /// Receives the IP text in GetIP, which passes Length - 1 as the buffer size.
  		   /// </summary>
  		   private char[] BufferIP = new char[40];
		
		   /// <summary>
		   /// Set by InitOptions when the stored ActOption differs from the computed option word,
		   /// and by OpenOptions before a restart. InitApp passes it to SetSWOptions and then
		   /// clears it. SaveOptions stores -1 while it is true.
		   /// </summary>
		   protected bool bOptionChanged;
		
		   protected GlobalVars Vars;
		   protected frm_Test TestForm;
		   protected frm_USBHost USBHostForm;
		
		   protected InputsBase Input;

		   /// <summary>
		   /// Last applied LED states, so UpdateLED only touches an LED when its value changes.
		   /// </summary>
		   protected uint u32_RedLEDOld;
		   protected uint u32_SDCardLEDOld;

		   protected PictureBoxLED16x16.IBitmapLED led_Red;
		   protected PictureBoxLED16x16.IBitmapLED led_Green;   
		   protected PictureBoxLED16x16.IBitmapLED led_SDCard;

		   protected Bitmap LEDimages;

		   protected SimuConfig Config;
		
		   /// <summary>
		   /// One-element arrays; UpdateLED reads element 0 of each. Value 1 means on, 2 means
		   /// blinking, and anything else means off.
		   /// </summary>
		   protected uint[] u32_RedLED = new uint[1];
		   protected uint[] u32_SDCardLed = new uint[1];

		   /// <summary>
		   /// Starting at 255 makes the first DoTimer call run UpdateIP. After that the counter is
		   /// reset to 0, and because the comparison uses the value before the increment, UpdateIP
		   /// runs on every 11th tick.
		   /// </summary>
		   protected int CycleCounter = 255;

		#endregion 
		
		#region Con-/Destructor...
		/// <summary>
		/// Registers the form as an application-wide message filter, so PreFilterMessage sees key
		/// messages before any control does.
		/// </summary>
		public FormMainBase(SimuConfig config)
		{
			Config = config;
			Icon = System.Drawing.Icon.ExtractAssociatedIcon(Application.ExecutablePath);
			Application.AddMessageFilter(this);
		}
		#endregion
		
		#region Misc...
		/// <summary>
		/// Must run before InitOptions and InitApp, which both rely on Vars. The message box button
		/// captions are assigned before MessageBoxManager.Register is called.
		/// </summary>
		public void Init(string sAppDir, string ini)
		{    	
			Vars = new GlobalVars(sAppDir);
			// The ini file lies in the data folder; frm_Test opens it through GlobalVars.IniFileName.
			GlobalVars.IniFileName = Vars.sDirectory + ini;
			
			MessageBoxManager.OK = "OK";
			MessageBoxManager.Cancel = "Cancel";
			MessageBoxManager.Retry = "Retry";
			MessageBoxManager.Ignore = "Ignore";
			MessageBoxManager.Abort = "Abort";
			MessageBoxManager.Yes = "Yes";
			MessageBoxManager.No = "No";
			MessageBoxManager.Register();
		}
		
		/// <summary>
		/// Returns the Id of the first Ethernet adapter whose Description equals Vars.sETHAdapter.
		/// When none matches, it also clears Vars.bETHEnabled and returns an empty string, so
		/// callers must read the enable flag after calling it.
		/// </summary>
		protected String GetAdapter()
		{
		    NetworkInterface[] nics = System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces();

		    foreach (NetworkInterface adapter in nics)
		    {
		    	if (adapter.NetworkInterfaceType == NetworkInterfaceType.Ethernet)
		        {
		    		if (adapter.Description == Vars.sETHAdapter)
		    		{
						return adapter.Id;
		    		}
				}
		    }
		    Vars.bETHEnabled = false;	
			return "";
		}
		
		/// <summary>
		/// Expects InitOptions to have filled Vars.st_HWOptions. The order of steps is: LEDs, OEM
		/// data, software options, hardware options, clock, Ethernet, InitSystem, mass storage,
		/// then digital inputs.
		/// </summary>
		protected void InitApp()
		{
			// Any exception from the LED calls is swallowed, so a missing or failing LED never
			// stops startup.
			try
			{
				if (led_Green != null)
				{
					led_Green.LedOn();
				}		
				if (led_Red != null)
				{
					led_Red.LedOff();
				}		
				if (led_SDCard != null)
				{
					led_SDCard.LedOff();
				}		
			}
			catch
			{
			}
				
			DLLFkts.OEM_Set(Config.OemCode, Config.sAppNameShort, Config.sENPDeviceName, Config.sManufactureName, Config.ManufacturerID);
		
			
			DLLFkts.SetSWOptions((uint)Vars.u32_SW_Option, (uint)Vars.iActApp, bOptionChanged);
			
			// Cleared right after SetSWOptions, so every SetHWOptions call in the loop below
			// receives false.
			this.bOptionChanged = false;
			
			uint i;
			for (i = 0; i < ConstantsBase.MAX_HW_OPTIONS; i++)
			{
				DLLFkts.SetHWOptions(i, (uint)Vars.st_HWOptions[i].Value, bOptionChanged);		
			} 
			
			
			System.DateTime now = System.DateTime.Now;			
			// The clock is passed six seconds ahead of the PC time; for example, 12:00:00 is sent
			// as 12:00:06.
			now = now.AddSeconds(6);
			DLLFkts.SetDateTime((ushort)now.Year,(ushort)now.Month,(ushort)now.Day,
					       		(ushort)now.Hour,(ushort)now.Minute,(ushort)now.Second);
		
			// A result of 0 selects the adapter path: CheckMAC and GetAdapter may both clear
			// bETHEnabled, so the enable byte is computed only after them. Any other value selects
			// the port path, which sends the four ports and then calls ETH_InitWS.
			byte winSock = DLLFkts.ETH_WinSock();
			if (winSock == 0)
			{
				CheckMAC();
					
				String Adapter = GetAdapter();
		
				byte enable = (Vars.bETHEnabled?(byte)1:(byte)0);
				DLLFkts.ETH_Init(Adapter, Vars.sETH_MAC, enable);
			}
			else 
			{
				byte enable = (Vars.bETHEnabled?(byte)1:(byte)0);
				DLLFkts.ETH_SetPorts((ushort)Vars.portCDI,(ushort)Vars.portOPC,(ushort)Vars.portWeb,(ushort)Vars.portModbusSlave);
				DLLFkts.ETH_InitWS(enable);
			}

		    // Only a return of 0 calls SetMassStorage. The values -1, -2 and any other code each
		    // show their own error box. Input.InitDI runs in every case.
		    int ret = DLLFkts.InitSystem();
		    switch (ret)
		    {
				case 0:
					SetMassStorage();  // set mass storage devices
					break;
				 case -1:
				 	MessageBox.Show("Exception inside device DLL", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
		        	break;		
				 case -2:
				 	MessageBox.Show("OXF error inside device DLL", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
		        	break;		
				 default:
				 	MessageBox.Show("Unknown error inside device DLL", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
		        	break;		
			}
			Input.InitDI();
		}
		
		/// <summary>
		/// Powers down, waits PowerdownInMs, ends the simulation, then closes the test and USB host
		/// windows if they are open. Any exception is shown as its full text.
		/// </summary>
		protected void CloseApp()
		{
			try
			{
				DLLFkts.DoPowerDown();
				Thread.Sleep(PowerdownInMs);
				DLLFkts.EndSimu();

				if ((TestForm != null) && TestForm.Visible)
				{
					TestForm.Close();
				}

				if ((USBHostForm != null) && USBHostForm.Visible)
				{
					USBHostForm.Close();
				}
		
			}
			catch(Exception e)
			{
				MessageBox.Show(e.ToString());
			}
		}
		
		/// <summary>
		/// Rebuilds the hardware, software and application tables from DLLFkts and overlays values
		/// stored in the ini. It does nothing if either the ini or Vars is null.
		/// </summary>
		protected void InitOptions(IniFileSystem.IniFile ini)
		{			
			if ((ini == null) || (Vars == null))
			{
				return;
			}
						
			// Option item lists arrive as one string separated by CR; for example, "A\rB\r" splits
			// into two items because empty entries are dropped.
			char[] RN = {'\r'};

			byte[] enabled = new byte[1];
			byte[] default_bool =  new byte[1];
			// These buffers are reused for every option: 100 caption chars, 512 list chars, up to
			// 10 index values, and one default value in li_count.
			char[] caption = new char[100];
			char[] List = new char[512];


			uint[] li = new uint[10];
			uint[] li_count = new uint[1];

			#region HW-Options...
			//---------------------
			
			Vars.st_HWOptions = new GlobalVars.ST_HW_Option[ConstantsBase.MAX_HW_OPTIONS];
				
			for (uint i = 0; i < ConstantsBase.MAX_HW_OPTIONS; i++)
			{
				// A nonzero result marks the hardware option as enabled.
				if (DLLFkts.GetHWOption(i, caption, (uint)caption.Length, List, (uint)List.Length, li, (uint)li.Length, li_count) == 0)
				{
					Vars.st_HWOptions[i].Enabled = false;
				}
				else
				{
					Vars.st_HWOptions[i].Enabled = true;
				}
				
				Vars.st_HWOptions[i].Caption = GlobalVars.PCharToString(caption);
				
				String s = GlobalVars.PCharToString(List);
				Vars.st_HWOptions[i].Items = s.Split(RN, StringSplitOptions.RemoveEmptyEntries);
				
				// At most 10 index values are kept: 12 items yield 10 entries, while 3 items yield
				// 3.
				int size = Vars.st_HWOptions[i].Items.Length;
				if (size > li.Length) size = li.Length;
				Vars.st_HWOptions[i].Index = new int[size];

				
				for (int ii = 0; ii < size ; ii++)
				{
					Vars.st_HWOptions[i].Index[ii] = (int)li[ii];
				}
				
				Vars.st_HWOptions[i].Default = (int)li_count[0];
				
				Vars.st_HWOptions[i].Option = (ConstantsBase.EN_HW_Options)i;
				
				// A stored ini value is kept only if it appears in Index. For example, with Index
				// {0,2,5} and a stored 3, the value falls back to Default. Disabled options always
				// take Default.
				if (Vars.st_HWOptions[i].Enabled)
				{
					Vars.st_HWOptions[i].Value = ini.ReadInteger("HWOptions", "Option" + Convert.ToString(i), Vars.st_HWOptions[i].Default);
					
					bool found = false;
					for (int ii = 0; ii < Vars.st_HWOptions[i].Index.Length; ii++)
					{
						if (Vars.st_HWOptions[i].Index[ii] == Vars.st_HWOptions[i].Value)
						{
							found = true;
							break;
						}
					}
					if (!found)
					{
						Vars.st_HWOptions[i].Value = Vars.st_HWOptions[i].Default;
					}
				}
				else
				{
					Vars.st_HWOptions[i].Value = Vars.st_HWOptions[i].Default;
				}
			}
			#endregion
			
			#region SW-Options...
			Vars.st_SWOptions = new GlobalVars.ST_SW_Option[ConstantsBase.MAX_SW_OPTIONS];
				
			Vars.u32_SW_Option = (ConstantsBase.EN_SW_Options)0;
			for (uint i = 0; i < ConstantsBase.MAX_SW_OPTIONS; i++)
			{
				Vars.st_SWOptions[i].Enabled = (DLLFkts.GetSWOption(i, caption, (uint)caption.Length, enabled, default_bool) != 0);
				// A software option counts as enabled only when the DLL call returns nonzero and
				// default_bool is above zero.
				Vars.st_SWOptions[i].Enabled = Vars.st_SWOptions[i].Enabled && (default_bool[0] > 0);

                Vars.st_SWOptions[i].Caption = GlobalVars.PCharToString(caption);
				
				Vars.st_SWOptions[i].Default = (enabled[0] != 0);

				if (Vars.st_SWOptions[i].Enabled)
				{
					Vars.st_SWOptions[i].Value = ini.ReadBoolean("SWOptions","Option" + Convert.ToString(i), Vars.st_SWOptions[i].Default);
				}
				else
				{
					Vars.st_SWOptions[i].Value = Vars.st_SWOptions[i].Default;
				}

				// Each option owns bit 2^i; for example, option 3 is bit value 8. Selected options
				// are OR-ed into u32_SW_Option.
				Vars.st_SWOptions[i].Option = (ConstantsBase.EN_SW_Options)(int)Math.Pow(2,i);
				
				if (Vars.st_SWOptions[i].Value)
				{
					Vars.u32_SW_Option = Vars.u32_SW_Option | Vars.st_SWOptions[i].Option;
				}
			}
				
			#endregion
			
			#region LaunchMenu...
			Vars.st_Apps = new GlobalVars.ST_SW_Applications[ConstantsBase.MAX_APPLICATIONS];
				
			for (uint i = 0; i < ConstantsBase.MAX_APPLICATIONS; i++)
			{
				Vars.st_Apps[i].Enabled = (DLLFkts.GetSWApplication(i, caption, (uint)caption.Length, enabled) != 0);
				
				Vars.st_Apps[i].Caption = GlobalVars.PCharToString(caption);
				Vars.st_Apps[i].Value = enabled[0];
			}

			Vars.iActApp = ini.ReadInteger("SWOptions", "Application",(int)DLLFkts.GetSWApplicationDefault());
			// A negative stored application index is clamped to 0.
			if (Vars.iActApp < 0) Vars.iActApp = 0;
			
			#endregion
						
			// A missing ActOption or -1 becomes 0xFFFFFFFF. For example, a stored 5 with a
			// computed 5 leaves bOptionChanged false, while a stored 5 with a computed 7 sets it.
			int i_act = ini.ReadInteger("SWOptions", "ActOption", -1);
			uint optionAct;
			if (i_act == -1)
			{
				optionAct = 0xFFFFFFFF;
			}
			else
			{
				optionAct = Convert.ToUInt32(i_act);
			}
			bOptionChanged = (optionAct != (uint)Vars.u32_SW_Option);

			//-----------------------------------------------------
			//Ethernet
			//-----------------------------------------------------
			Vars.bETHEnabled = ini.ReadBoolean("ETH", "Enabled", false);
			// The all-zero default MAC later makes CheckMAC turn Ethernet off.
			Vars.sETH_MAC = ini.ReadString("ETH","MAC", "00-00-00-00-00-00");
			Vars.sETHAdapter = ini.ReadString("ETH","Adapter", "");
			
			Vars.portCDI = ini.ReadInteger("ETH", "PortCDI", 8000);
			Vars.portOPC = ini.ReadInteger("ETH", "PortOPC", 8001);
			Vars.portWeb = ini.ReadInteger("ETH", "PortWeb", 80);
			Vars.portModbusSlave = ini.ReadInteger("ETH", "PortModbusSlave", 502);
			
		
			//-----------------------------------------------------
			//Battery
			//-----------------------------------------------------
		
			String sV = ini.ReadString("Settings", "BatteryVoltage", "3");
			// The voltage is kept as text in the ini, converted with StringToFloat, and handed to
			// the DLL. SaveOptions writes it back with two decimals.
			GlobalVars.BatteryVoltage = GlobalVars.StringToFloat(sV);
			
			DLLFkts.SetBatteryVoltage(GlobalVars.BatteryVoltage);
		}
		
		/// <summary>
		/// Accepts only six hyphen-separated hex parts, each in the range 0 to 255, such as
		/// "00-1A-2B-3C-4D-5E". An empty or null string, a wrong part count, or a parse error
		/// resets the MAC to zeros and disables Ethernet.
		/// </summary>
		protected void CheckMAC()
		{			
			if (Vars.sETH_MAC != "" && Vars.sETH_MAC != null)
			{
				// Because the split count is limited to 6, "00-11-22-33-44-55-66" leaves "55-66"
				// as the last part. That part fails hex parsing and causes a reset.
				string[] mac = Vars.sETH_MAC.Split("-".ToCharArray(), 6);
				
				if (mac.Length == 6)
				{
					try
					{
						foreach (string s in mac)
						{
							// Eight hex digits such as "FFFFFFFF" parse to -1, which the range
							// check rejects.
							int octet = Convert.ToInt32(s, 16);
							if ((octet < 0) || (octet > 255))
							{
								throw new Exception("Invalid MAC address");
							}
						}
					}
					catch (Exception)
					{
						Vars.sETH_MAC = "00-00-00-00-00-00";
						Vars.bETHEnabled = false;
					}
				}
				else
				{
					Vars.sETH_MAC = "00-00-00-00-00-00";
					Vars.bETHEnabled = false;
				}
			}
			else
			{
				Vars.sETH_MAC = "00-00-00-00-00-00";
				Vars.bETHEnabled = false;
			}
			
			// A well-formed but all-zero MAC also disables Ethernet.
			if (Vars.bETHEnabled && (Vars.sETH_MAC.CompareTo("00-00-00-00-00-00") == 0))
			{
				Vars.bETHEnabled = false;
			}
		}
		
		/// <summary>
		/// Writes under the same sections and keys that InitOptions reads. It does nothing if
		/// either the ini or Vars is null.
		/// </summary>
		protected void SaveOptions(IniFileSystem.IniFile ini)
		{
			if ((ini == null) || (Vars == null))
			{
				return;
			}
		
			for (uint i = 0; i < ConstantsBase.MAX_HW_OPTIONS; i++)
			{
				ini.WriteInteger("HWOptions","Option" + Convert.ToString(i), Vars.st_HWOptions[i].Value);
			}
			
			ini.WriteInteger("SWOptions","Application", Vars.iActApp);
			for (uint i = 0; i < ConstantsBase.MAX_SW_OPTIONS; i++)
			{
				ini.WriteBoolean("SWOptions","Option" + Convert.ToString(i), Vars.st_SWOptions[i].Value);
			}
			// Storing -1 while a change is pending makes the next InitOptions read 0xFFFFFFFF and
			// set bOptionChanged again.
			if (bOptionChanged)
			{
				ini.WriteInteger("SWOptions", "ActOption", -1);
			}
			else
			{
				ini.WriteInteger("SWOptions", "ActOption", (int)Vars.u32_SW_Option);
			}

			ini.WriteBoolean("ETH", "Enabled", Vars.bETHEnabled);
			ini.WriteString("ETH","MAC", Vars.sETH_MAC);
			ini.WriteString("ETH","Adapter", Vars.sETHAdapter);
			ini.WriteInteger("ETH", "PortCDI", Vars.portCDI);
			ini.WriteInteger("ETH", "PortOPC", Vars.portOPC);
			ini.WriteInteger("ETH", "PortWeb", Vars.portWeb);
			ini.WriteInteger("ETH", "PortModbusSlave", Vars.portModbusSlave);
			
			ini.WriteString("Settings", "BatteryVoltage", GlobalVars.BatteryVoltage.ToString("F2"));
		}
		
		/// <summary>
		/// Sums the working-area widths of all screens and takes the smallest left edge, then
		/// resets Left to 50 if it lies outside that span. For example, two 1920-wide screens give
		/// a span of 0 to 3840, so a Left of 4000 becomes 50. Top is checked only against the
		/// primary screen.
		/// </summary>
		protected void CheckPos()
		{
			
			int width = 0;
			int left = 0;
			
			foreach (Screen screen in Screen.AllScreens)  
			{  
			    width += screen.WorkingArea.Width;  
			    left = Math.Min(left, screen.WorkingArea.Left);  
			}
			if ((this.Left < left) || (this.Left >= left + width) )
			{
				this.Left = 50;
			}
			

			if (this.Top < Screen.PrimaryScreen.WorkingArea.Top || 
			    this.Top >= Screen.PrimaryScreen.WorkingArea.Bottom)
			{
				this.Top = 50;
			}
		}
		#endregion
		
		#region Methods...
		
		#region Common...
		/// <summary>
		/// Hook for subclasses; the base does nothing. It is called on every timer tick and after
		/// every handled key.
		/// </summary>
		protected virtual void UpdateDisplay()
		{
		}
		
		protected virtual void UpdateIP()
		{
		}
		
		protected virtual void SetMainTimer(bool enabled)
		{
		}
		
		/// <summary>
		/// Runs once per timer tick. It returns false only after triggering Application.Restart, so
		/// the caller can stop further work.
		/// </summary>
		protected virtual bool DoTimer()
		{
			// When the DLL reports changed settings, the input controls are rebuilt; otherwise
			// only their values are refreshed.
			if (DLLFkts.SettingsChanged() != 0)
			{
				Input.UpdateControls();
			}
			else
			{
				Input.UpdateValues();
			}	
			UpdateDisplay();
			
			if (CycleCounter++ >= 10)
			{
				UpdateIP();
				
				CycleCounter = 0;
			}
			
			// On a restart request, the release code becomes the active application. Option2 is
			// read low bit first, so 5 selects software options 0 and 2. Option1 goes into
			// hardware option slot 5.
			if (DLLFkts.RestartSimu() != 0)
			{
				uint[] ReleaseCode = new uint[1];
				uint[] Option1 = new uint[1];
				uint[] Option2 = new uint[1];
				DLLFkts.ReleaseCodeChanged(ReleaseCode, Option1, Option2);
				if (DLLFkts.ReleaseCodeChanged(ReleaseCode, Option1, Option2) != 0)
				{
					Vars.iActApp = (int)ReleaseCode[0];
					
					Vars.u32_SW_Option = (ConstantsBase.EN_SW_Options)0;
					int bits = (int)Option2[0];
					for (uint i = 0; i < ConstantsBase.MAX_SW_OPTIONS; i++)
					{
						Vars.st_SWOptions[i].Value = ((bits & 0x0001) == 1);
						
						bits = bits >> 1;
						if (Vars.st_SWOptions[i].Value)
						{
							Vars.u32_SW_Option = Vars.u32_SW_Option | Vars.st_SWOptions[i].Option;
						}
					}
					Vars.st_HWOptions[5].Value = (int)Option1[0];
				}
				
				Application.Restart();
				
				return false;
			}
			return true;
		}
		

		
		/// <summary>
		/// Maps state 1 to steady on, 2 to blinking, and anything else to off, applying a change
		/// only when the state differs from the last one seen.
		/// </summary>
		protected void UpdateLED()
		{
			if (u32_RedLED[0] != u32_RedLEDOld)
			{
				u32_RedLEDOld = u32_RedLED[0];
				switch(u32_RedLEDOld)
				{
					case 1:
			           led_Red.LedOn();
			           led_Red.BlinkDisable();
						break;
					case 2:				
			           led_Red.BlinkEnable();
			           led_Red.LedOn();
						break;
					default:
			           led_Red.BlinkDisable();
			           led_Red.LedOff();
						break;
				}
				
			}
			
			if (u32_SDCardLed[0] != u32_SDCardLEDOld)
			{
				u32_SDCardLEDOld = u32_SDCardLed[0];
				switch(u32_SDCardLEDOld)
				{
					case 1:
			           led_SDCard.LedOn();
			           led_SDCard.BlinkDisable();
						break;
					case 2:				
			           led_SDCard.BlinkEnable();
			           led_SDCard.LedOn();
						break;
					default:
			           led_SDCard.BlinkDisable();
			           led_SDCard.LedOff();
						break;
				}
				
			}
		}		
		
		/// <summary>
		/// Copies the display to the clipboard, then saves a PNG named SnapShot_ followed by a
		/// yyyyMMdd_HHmmss timestamp. The file goes into the SnapShots subfolder, or into the data
		/// folder if that subfolder still does not exist.
		/// </summary>
		protected void Snapshot(EHLcdDisplayColor lcd)
		{		
			lcd.CopyToClipboard();
			
			//save bitmap to disk
			System.DateTime now = System.DateTime.Now;			
			String WorkFile = Vars.sDirectory + "SnapShots";
			if (!Directory.Exists(WorkFile))
			{
				Directory.CreateDirectory(WorkFile);
			}
			if (Directory.Exists(WorkFile))
			{
				WorkFile += @"\SnapShot_" + now.ToString("yyyyMMdd_HHmmss") + ".png";
			}
			else
			{
				WorkFile = Vars.sDirectory + "SnapShot_" + now.ToString("yyyyMMdd_HHmmss") + ".png";
			}

			lcd.SaveToFile(WorkFile, System.Drawing.Imaging.ImageFormat.Png);
				
		    SoundPlayer simpleSound = new SoundPlayer(Resources.camera);
		    // The shutter sound plays only if the resource supplies a stream.
		    if (simpleSound.Stream != null)
		    {
		        simpleSound.Play();
		    }					
		}
		
		/// <summary>
		/// Opens Explorer on the data folder. Any failure to start it is ignored.
		/// </summary>
		protected void OpenExplorer()
		{
			try
			{
				System.Diagnostics.Process p = new System.Diagnostics.Process(); 
				p.StartInfo.FileName = "Explorer.exe"; 
				p.StartInfo.Arguments = Vars.sDirectory; 
				p.StartInfo.UseShellExecute = false; 
				p.StartInfo.CreateNoWindow = false; 
				p.Start();		
			}
			catch
			{
			}
		}

		/// <summary>
		/// Stops the main timer first so DoTimer does not run during power-down.
		/// Application.Restart is reached even if any step before it throws.
		/// </summary>
		protected void Restart()
		{
			try
			{
				SetMainTimer(false);
				DLLFkts.DoPowerDown();
				Thread.Sleep(PowerdownInMs);
				
				Cursor = Cursors.Default;

				Application.Restart();
			}
			catch
			{
				Cursor = Cursors.Default;

				Application.Restart();
			}
		}
		#endregion
		
		#region Dialoge...
		
		/// <summary>
		/// Hook for subclasses; the base does nothing. It is called after a successful InitSystem
		/// and when the SD card or USB stick size changes.
		/// </summary>
		protected virtual void SetMassStorage()
		{
		}
		
		/// <summary>
		/// Shows the options dialog modally. A changed software option word, application, or
		/// hardware option sets bOptionChanged and restarts the simulation. A change only to the SD
		/// card or USB stick size calls SetMassStorage without restarting. The dialog is disposed
		/// whether or not it was confirmed.
		/// </summary>
		protected void OpenOptions(IWin32Window owner)
		{
			frm_Options f = new frm_Options();
						
			f.InitHW(Vars.st_HWOptions);
			f.InitSW(Vars.st_SWOptions);
			f.InitApps(Vars.st_Apps, Vars.iActApp);
			f.InitMassStorage(GlobalVars.SDCardSize, GlobalVars.USBStickSize, GlobalVars.AutoInsertSD, GlobalVars.AutoInsertUSBStick);
			f.ShowDialog();

			if (f.DialogResult == DialogResult.OK)
			{			
				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
					
				f.GetSWOptions(Vars.st_SWOptions);
				
				//Neues Optionsword auslesen
				ConstantsBase.EN_SW_Options NewOption = (ConstantsBase.EN_SW_Options)0;
				// The new option word includes only options that are both enabled and selected.
				foreach (GlobalVars.ST_SW_Option swoption in Vars.st_SWOptions)
				{
					if (swoption.Enabled && swoption.Value)
					{
						NewOption = NewOption | swoption.Option;
					}
				}
				
				
				bool newSWOption = (NewOption != Vars.u32_SW_Option);
				
				int NewApp = f.GetApplication();
				newSWOption = newSWOption || (Vars.iActApp != NewApp);
				Vars.iActApp = NewApp;

				// GetHWOptions can also set newSWOption through ref, so hardware changes lead to a
				// restart as well.
				f.GetHWOptions(Vars.st_HWOptions, ref newSWOption);
				
				int sdSize,usbSize;		
				// The two auto-insert flags are written straight into their GlobalVars fields
				// through out parameters.
				f.GetMassStorage(out sdSize, out usbSize, out GlobalVars.AutoInsertSD, out GlobalVars.AutoInsertUSBStick);	
				if ((sdSize != GlobalVars.SDCardSize) || (usbSize != GlobalVars.USBStickSize))
				{
					GlobalVars.SDCardSize = sdSize;
					GlobalVars.USBStickSize = usbSize;
					
					SetMassStorage();
				}

				if (newSWOption)
				{
	                GlobalVars.SDCardSize = sdSize;
	                GlobalVars.USBStickSize = usbSize;
					
					bOptionChanged = true;
					
					//reset Simulation
					Restart();
				}
				else if ((sdSize != GlobalVars.SDCardSize) || (usbSize != GlobalVars.USBStickSize))
				{
	                GlobalVars.SDCardSize = sdSize;
	                GlobalVars.USBStickSize = usbSize;
					
					SetMassStorage();
				}

				this.Cursor = System.Windows.Forms.Cursors.Default;
			}
			f.Dispose();

		}
		
		/// <summary>
		/// A result of 1 from ETH_WinSock shows the port dialog; any other value shows the adapter
		/// and MAC dialog. In either case, Restart runs only when at least one returned value
		/// differs from Vars.
		/// </summary>
		protected void OpenSetupEthernet(IWin32Window owner)
		{
 			if (DLLFkts.ETH_WinSock() == 1)
 			{
				Frm_SetupEthernet2 f = new Frm_SetupEthernet2();
				
				f.Init(Vars.bETHEnabled, Vars.portCDI,Vars.portOPC,Vars.portWeb,Vars.portModbusSlave);			
				f.ShowDialog();
				if (f.DialogResult == DialogResult.OK)
				{		
					bool bEthEnabled;
					int portCDI;
					int portOPC;
					int portWeb;
					int portModbusSlave;
					
					f.GetResult(out bEthEnabled,out portCDI,out portOPC,out portWeb,out portModbusSlave);
					
					if (	   (bEthEnabled != Vars.bETHEnabled) 
					        || (Vars.portCDI != portCDI) 
					        || (Vars.portOPC != portOPC) 
					        || (Vars.portWeb != portWeb) 
               				|| (Vars.portModbusSlave != portModbusSlave))
					{
						Vars.bETHEnabled = bEthEnabled;
						Vars.portCDI     = portCDI;
						Vars.portOPC     = portOPC;
						Vars.portWeb     = portWeb;
						Vars.portModbusSlave= portModbusSlave;
						
						Restart();
					}
				}
 			}
 			else
 			{
				Frm_SetupEthernet f = new Frm_SetupEthernet();
				
				f.Init(Vars.sETHAdapter, Vars.sETH_MAC, Vars.bETHEnabled);			
				f.ShowDialog();
				if (f.DialogResult == DialogResult.OK)
				{		
					bool ethEnabled;
					String sAdapter;
					String sMAC;
					
					f.GetResult(out  sAdapter, out sMAC, out ethEnabled);
					
					if (ethEnabled != Vars.bETHEnabled || Vars.sETH_MAC != sMAC || Vars.sETHAdapter != sAdapter)
					{
						Vars.sETHAdapter = sAdapter;
						Vars.sETH_MAC = sMAC;
						Vars.bETHEnabled = ethEnabled;
						//Simulation mit neuen System-Paramter neu starten
						Restart();
					}
				}
 			}
		}

		protected void ShowHowTo()
		{
			frm_HowTo f = new frm_HowTo();
			f.ShowDialog();
		}
		
		/// <summary>
		/// Passes the oem flag to the info dialog before showing it modally.
		/// </summary>
		protected void ShowInfo(bool oem)
		{
			frm_Info f = new frm_Info();
			f.Init(oem);
			f.ShowDialog();
		}
		
		/// <summary>
		/// Keeps a single test window: a new one is created only if none exists or the last one was
		/// disposed after closing; otherwise the existing one is brought to the front.
		/// </summary>
		protected void ShowTest()
		{
			if ((TestForm == null)||(TestForm.IsDisposed))
			{
				TestForm = new frm_Test();
			}
			else
			{
				TestForm.BringToFront();
			}
			TestForm.Show();
		}
		
		protected void ShowUSBHost()
		{
			if ((USBHostForm == null)||(USBHostForm.IsDisposed))
			{
				USBHostForm = new frm_USBHost();
			}
			else
			{
				USBHostForm.BringToFront();
			}
			USBHostForm.Show();
		}
		#endregion
		
		#region Keyboard-Input...
		/// <summary>
		/// Subclasses return true to have key messages forwarded to the DLL. The default false
		/// makes PreFilterMessage let every message pass through.
		/// </summary>
		protected virtual bool HandleMsg()
		{
			return false;
		}
		#endregion
		
		#endregion
		
		#region Overrides...
		
		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			if ((m.Msg == 0x001C) && (m.WParam != IntPtr.Zero))
			{
				base.WndProc(ref m);
				return;
			}
			base.WndProc(ref m);
		}
		#endregion
		
		#region IMessageFilter ...
		
		/// <summary>
		/// Handles WM_KEYDOWN (256) with state 0 and WM_KEYUP (257) with state 1, taking the key
		/// code from the low 16 bits of WParam. A mapped key returns true, which stops the message
		/// from reaching any control; all other messages return false.
		/// </summary>
		bool IMessageFilter.PreFilterMessage(ref Message msg)
		{
			bool ret = false;
			
			Keys num = (Keys)((int)msg.WParam & 0xFFFF);

			int val;
			
			if (HandleMsg())
			{
				if (msg.Msg == 256)
				{
					switch(num)
					{
						case Keys.Return:
							DLLFkts.SetKeyboardEvent((uint)KeyValues.CR, 0);
							UpdateDisplay();
							ret = true;
							break;
						case Keys.Escape:
							DLLFkts.SetKeyboardEvent((uint)KeyValues.ESC, 0);
							UpdateDisplay();
							ret = true;
							break;
						case Keys.Up:
							DLLFkts.SetKeyboardEvent((uint)KeyValues.LNUP, 0);
							UpdateDisplay();
							ret = true;
							break;
						case Keys.Down:
							DLLFkts.SetKeyboardEvent((uint)KeyValues.LNDN, 0);
							UpdateDisplay();
							ret = true;
							break;
						case Keys.Right:
							DLLFkts.SetKeyboardEvent((uint)KeyValues.RIGHT, 0);
							UpdateDisplay();
							ret = true;
							break;
						case Keys.Left:
							DLLFkts.SetKeyboardEvent((uint)KeyValues.LEFT, 0);
							UpdateDisplay();
							ret = true;
							break;
						case Keys.Home:
							DLLFkts.SetKeyboardEvent((uint)KeyValues.HOME, 0);
							UpdateDisplay();
							ret = true;
							break;
						case Keys.End:
							DLLFkts.SetKeyboardEvent((uint)KeyValues.END, 0);
							UpdateDisplay();
							ret = true;
							break;
						case Keys.PageUp:
							DLLFkts.SetKeyboardEvent((uint)KeyValues.PGUP, 0);
							UpdateDisplay();
							ret = true;
							break;
						case Keys.PageDown:
							DLLFkts.SetKeyboardEvent((uint)KeyValues.PGDN, 0);
							UpdateDisplay();
							ret = true;
							break;
						case Keys.Insert:
							DLLFkts.SetKeyboardEvent((uint)KeyValues.INSERT, 0);
							UpdateDisplay();
							ret = true;
							break;
						case Keys.Delete:
							DLLFkts.SetKeyboardEvent((uint)KeyValues.DELETE, 0);
							UpdateDisplay();
							ret = true;
							break;
						case Keys.Back:
							DLLFkts.SetKeyboardEvent((uint)KeyValues.BACKSPACE, 0);
							UpdateDisplay();
							ret = true;
							break;
						default:
							if ((int)num >= (int)Keys.F1 && (int)num <= (int)Keys.F12)
							{
								// F keys are mapped by offset: Keys.F5 minus Keys.F1 is 4, and 4
								// plus 0x28A gives 0x28E, which is KeyValues.F5.
								val = (int)num - (int)Keys.F1;
								val = val + (int)KeyValues.F1;
								
								DLLFkts.SetKeyboardEvent((uint)val, 0);
								UpdateDisplay();
								ret = true;
							}
							break;
					}
				}	
				
				if (msg.Msg == 257)
				{
					switch(num)
					{
						case Keys.Return:
							DLLFkts.SetKeyboardEvent((uint)KeyValues.CR, 1);
							UpdateDisplay();
							ret = true;
							break;
						case Keys.Escape:
							DLLFkts.SetKeyboardEvent((uint)KeyValues.ESC, 1);
							UpdateDisplay();
							ret = true;
							break;
						case Keys.Up:
							DLLFkts.SetKeyboardEvent((uint)KeyValues.LNUP, 1);
							UpdateDisplay();
							ret = true;
							break;
						case Keys.Down:
							DLLFkts.SetKeyboardEvent((uint)KeyValues.LNDN, 1);
							UpdateDisplay();
							ret = true;
							break;
						case Keys.Right:
							DLLFkts.SetKeyboardEvent((uint)KeyValues.RIGHT, 1);
							UpdateDisplay();
							ret = true;
							break;
						case Keys.Left:
							DLLFkts.SetKeyboardEvent((uint)KeyValues.LEFT, 1);
							UpdateDisplay();
							ret = true;
							break;
						case Keys.Home:
							DLLFkts.SetKeyboardEvent((uint)KeyValues.HOME, 1);
							UpdateDisplay();
							ret = true;
							break;
						case Keys.End:
							DLLFkts.SetKeyboardEvent((uint)KeyValues.END, 1);
							UpdateDisplay();
							ret = true;
							break;
						case Keys.PageUp:
							DLLFkts.SetKeyboardEvent((uint)KeyValues.PGUP, 1);
							UpdateDisplay();
							ret = true;
							break;
						case Keys.PageDown:
							DLLFkts.SetKeyboardEvent((uint)KeyValues.PGDN, 1);
							UpdateDisplay();
							ret = true;
							break;
						case Keys.Insert:
							DLLFkts.SetKeyboardEvent((uint)KeyValues.INSERT, 1);
							UpdateDisplay();
							ret = true;
							break;
						case Keys.Delete:
							DLLFkts.SetKeyboardEvent((uint)KeyValues.DELETE, 1);
							UpdateDisplay();
							ret = true;
							break;
						case Keys.Back:
							DLLFkts.SetKeyboardEvent((uint)KeyValues.BACKSPACE, 1);
							UpdateDisplay();
							ret = true;
							break;
						default:
							if ((int)num >= (int)Keys.F1 && (int)num <= (int)Keys.F12)
							{
								val = (int)num - (int)Keys.F1;
								val = val + (int)KeyValues.F1;
								
								DLLFkts.SetKeyboardEvent((uint)val, 1);
								UpdateDisplay();
								ret = true;
							}
							break;
					}
				}			
			}
			return ret;
		}
		#endregion		
	
		#region Getter + Setter...
		
		/// <summary>
		/// Builds the IP status text: "disabled" when Ethernet is off, "IP: none" when ETH_GetIP
		/// returns 0, and otherwise "IP: " followed by the address from the buffer.
		/// </summary>
		protected string GetIP()
		{

			if (Vars.bETHEnabled)
			{
				if (DLLFkts.ETH_GetIP(BufferIP, (uint)(BufferIP.Length - 1)) != 0)
				{
					return "IP: " + GlobalVars.PCharToString(BufferIP);
				}
				else
				{
					return "IP: none";
				}
			}
			else
			{
				return "disabled";	
			}
		}

		#endregion
	}
}
