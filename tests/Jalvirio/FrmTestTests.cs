/*
 * Exercises the test form: changing the battery voltage, running a named test, and listing timing
 * statistics. The constructor points the global ini and log paths into a new temp directory,
 * initialises DLLFkts, sets the battery to 3.0 V and shows the form. Dispose puts the saved
 * globals back and deletes the directory. Button handlers are called by reflection, by their
 * private names and with a null sender, so renaming a handler breaks these tests.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Jalvirio.Simu.Common;
using Xunit;

namespace Tests.Jalvirio
{
	public class FrmTestTests : IDisposable
	{
		private readonly string dir = Path.Combine(Path.GetTempPath(), "FrmTestTests" + Guid.NewGuid().ToString("N"));
		/// <summary>
		/// Saved at construction so that Dispose can restore the process-wide settings the
		/// constructor overwrites.
		/// </summary>
		private readonly string ini = GlobalVars.IniFileName, log = GlobalVars.LogFile;
		private readonly float battery = GlobalVars.BatteryVoltage;
		private readonly frm_Test form;

		public FrmTestTests()
		{
			Directory.CreateDirectory(dir);
			GlobalVars.IniFileName = Path.Combine(dir, "main.ini");
			GlobalVars.LogFile = Path.Combine(dir, "testlog.txt");
			DLLFkts.InitSystem();
			DLLFkts.SetBatteryVoltage(3.0f);
			form = new frm_Test();
			form.Show();
		}

		public void Dispose()
		{
			form.Dispose();
			// The DLL side and GlobalVars are both restored, since the voltage test changes
			// GlobalVars.BatteryVoltage.
			DLLFkts.SetBatteryVoltage(battery);
			GlobalVars.BatteryVoltage = battery;
			GlobalVars.IniFileName = ini;
			GlobalVars.LogFile = log;
			Directory.Delete(dir, true);
		}

		private Control Find(string name)
		{
			return form.Controls.Find(name, true)[0];
		}

		private void Click(string handler)
		{
			// GetMethod returns null when no private instance method has that name, and Invoke
			// then throws NullReferenceException.
			typeof(frm_Test).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
		}

		[Fact]
		public void BatteryVoltageThatIsNoNumberIsPutBack()
		{
			Control ed = Find("ed_ChangeBatteryVoltage");
			ed.Text = "2.75";
			Click("btn_ChangeBatteryVoltage_Click");
			// Text that does not parse must keep 2.75 and rewrite the box in F2 format. The
			// expected string uses the same culture, so it matches in any locale.
			ed.Text = "abc";
			Click("btn_ChangeBatteryVoltage_Click");
			Assert.Equal(2.75f, GlobalVars.BatteryVoltage);
			Assert.Equal(2.75f.ToString("F2"), ed.Text);
		}

		[Fact]
		public void TestRunShowsPassedOrFailed()
		{
			ComboBox cb = (ComboBox)Find("cb_Tests");
			cb.SelectedIndex = cb.Items.IndexOf("Battery");
			// At 3.0 V the Battery test passes. After the DLL voltage is lowered to 2.0 V it fails
			// and the label ends with "(1)".
			Click("btn_Test_Click");
			Assert.EndsWith("Test passed", Find("lbl_Test").Text);
			DLLFkts.SetBatteryVoltage(2.0f);
			Click("btn_Test_Click");
			Assert.EndsWith("Test failed (1)", Find("lbl_Test").Text);
		}

		[Fact]
		public void TimingsListWholeTenthsOfMicrosecondsWithPeriodsAtLeastTheDurations()
		{
			// Three GetDisplay calls 2 ms apart give the Display row at least three counted calls.
			byte[] dots = new byte[640 * 480];
			for (int i = 0; i < 3; i++)
			{
				DLLFkts.GetDisplay(dots, (uint)dots.Length);
				Thread.Sleep(2);
			}
			Click("btn_ReadTimings_Click");
			ListView list = (ListView)Find("lvw_Timings");
			Assert.Equal(3, list.Items.Count);
			ListViewItem display = list.Items[0];
			Assert.Equal("Display", display.Text);
			// Counter, then period and duration, each avg, min and max.
			long[] f = new long[7];
			// NumberStyles.None accepts digits only, so a sign, point or separator in a cell fails
			// the parse.
			for (int i = 0; i < 7; i++)
				f[i] = long.Parse(display.SubItems[i + 1].Text, NumberStyles.None);
			// f[0] is the counter, f[1..3] the period average, min and max, and f[4..6] the same
			// for duration. Each average must lie in its range, and a period spans its duration.
			Assert.True(f[0] >= 3);
			Assert.InRange(f[1], f[2], f[3]);
			Assert.InRange(f[4], f[5], f[6]);
			// The unit is a tenth of a microsecond, so 2 ms equals 20000.
			Assert.True(f[2] >= f[5] && f[3] >= f[6]);
			// 2 ms lie between two of the calls above.
			Assert.True(f[3] >= 20000);
		}
	}
}
