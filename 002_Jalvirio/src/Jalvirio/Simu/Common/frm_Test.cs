/*
 * Acts as a test and debug panel for the simulation, passing user input to DLLFkts calls: setting
 * a config number, the battery voltage and the device temperature, running a numbered test that
 * logs to GlobalVars.LogFile, setting or resetting errors per instance, and listing timing rows.
 * Test_Load fills both combo boxes from the DLL and restores the position, tab and test selection
 * from the ini file; Test_FormClosed writes the same four keys back. ErrorIndex is filled in
 * Test_Load and read by the set and reset handlers, so those handlers depend on the load having
 * run.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;

namespace Jalvirio.Simu.Common
{
  public partial class frm_Test : Form
    {
    // The error id of each entry in cb_Errors; errors without a text are left out.
    private List<uint> ErrorIndex = new List<uint>();

    public frm_Test()
      {
      InitializeComponent();
      }

    private void btn_Close_Click(object sender, EventArgs e)
      {
      Close();
      }

    private void btn_SetConfig_Click(object sender, EventArgs e)
      {
      DLLFkts.SetConfig((int)spe_Config.Value);
      }

    /// <summary>
    /// Refresh repaints the label before the blocking DLL call. The combo position is passed
    /// directly as the test number, with no index map as for errors. A result of 0 means passed;
    /// any other value is shown, e.g. 3 gives "Test failed (3)".
    /// </summary>
    private void btn_Test_Click(object sender, EventArgs e)
      {
      this.Cursor = Cursors.WaitCursor;
      lbl_Test.Text = "Running test....";
      lbl_Test.Refresh();
      UInt32 num = (UInt32)cb_Tests.SelectedIndex;
      UInt32 res = DLLFkts.RunTest(num, GlobalVars.LogFile);
      string tst = DateTime.Now.ToLongTimeString() + ": ";
      if (res == 0)
        lbl_Test.Text = tst + "Test passed";
      else
        lbl_Test.Text = tst + "Test failed (" + res.ToString() + ")";
      this.Cursor = Cursors.Default;
      }

    /// <summary>
    /// The DLL is updated before GlobalVars. If parsing or the DLL call throws, the box reverts to
    /// the stored value with two decimals.
    /// </summary>
    private void btn_ChangeBatteryVoltage_Click(object sender, EventArgs e)
      {
      try
        {
        float val = GlobalVars.StringToFloat(ed_ChangeBatteryVoltage.Text);
        DLLFkts.SetBatteryVoltage(val);
        GlobalVars.BatteryVoltage = val;
        }
      catch (Exception)
        {
        ed_ChangeBatteryVoltage.Text = GlobalVars.BatteryVoltage.ToString("F2");
        }
      }

    /// <summary>
    /// Sums the working-area widths of all screens and takes the smallest left edge, starting from
    /// 0. Example: two 1920-wide screens, one at -1920, give l = -1920 and w = 3840, so Left must
    /// lie in -1920..1919 or it becomes 50. Top is checked only against the primary screen.
    /// </summary>
    protected void CheckPos()
      {
      // check the screen size and pos 
      int w = 0; int l = 0;
      foreach (Screen s in Screen.AllScreens)
        {
        w += s.WorkingArea.Width;
        l = Math.Min(l, s.WorkingArea.Left);
        }
      if ((this.Left < l) || (this.Left >= l + w))
  	    this.Left = 50;
      if ((this.Top < Screen.PrimaryScreen.WorkingArea.Top) || (this.Top >= Screen.PrimaryScreen.WorkingArea.Bottom))
        this.Top = 50;
      }

    private void Test_Load(object sender, EventArgs e)
      {
      IniFileSystem.IniFile ini = new IniFileSystem.IniFile(GlobalVars.IniFileName);
      // get the last know position
      this.Left = ini.ReadInteger("frm_Test", "Left", 80);
      this.Top = ini.ReadInteger("frm_Test", "Top", 20);
      // Runs after both coordinates are read, so a position saved on a screen that is gone is
      // pulled back.
      CheckPos();
      pctrl_Main.SelectedIndex = ini.ReadInteger("frm_Test", "LastTab", 0);
      if (pctrl_Main.SelectedIndex == -1) 
        pctrl_Main.SelectedIndex = 0;

      // set the battery voltage
      ed_ChangeBatteryVoltage.Text = GlobalVars.BatteryVoltage.ToString();
      ed_DeviceTemp.Text = GlobalVars.DeviceTemp.ToString();

      // get test names
      cb_Tests.Items.Clear();
      UInt32 num = DLLFkts.GetTestCount();
      // One 50-char buffer is reused for every test and error name.
      char[] mem = new char[50];
      for (uint t = 0; t < num; t++)
        {
        DLLFkts.GetTestName(t, mem, 50);
        string tname = GlobalVars.PCharToString(mem);
        if (!string.IsNullOrEmpty(tname))
          cb_Tests.Items.Add(tname);
        }
      if (cb_Tests.Items.Count > 0)
        {
        btn_Test.Enabled = cb_Tests.Items.Count > 0;
        // The saved index can exceed the number of tests now reported, and setting such an index
        // throws. In that case it falls back to the first test.
        try
          {
          cb_Tests.SelectedIndex = ini.ReadInteger("frm_Test", "cb_Tests", 0);
          if (cb_Tests.SelectedIndex == -1)
            cb_Tests.SelectedIndex = 0;
          }
        catch (Exception) { cb_Tests.SelectedIndex = 0; }
        }
      else
        btn_Test.Enabled = false;

      // get error names
      cb_Errors.Items.Clear();
      ErrorIndex.Clear();
      num = DLLFkts.Error_Count();
      for (uint t = 0; t < num; t++)
        {
        // Only named errors are added, and the DLL id of each is recorded so that combo positions
        // stay aligned. Example: if ids 0 and 2 have text and 1 has none, ErrorIndex is [0, 2],
        // and the second entry sends 2.
        DLLFkts.Error_GetText(t, mem, 50);
        string tname = GlobalVars.PCharToString(mem);
        if (!string.IsNullOrEmpty(tname))
          {
          cb_Errors.Items.Add(tname);
          ErrorIndex.Add(t);
          }
        }
      // The set and reset buttons start disabled in the designer and are enabled here only when at
      // least one error has a name.
      if (cb_Errors.Items.Count > 0)
        {
        cb_Errors.SelectedIndex = 0;
        btn_ErrorSet.Enabled = true;
        btn_ErrorReset.Enabled = true;
        }
      }

    // Test form closed
    private void Test_FormClosed(object sender, FormClosedEventArgs e)
      {
      IniFileSystem.IniFile ini = new IniFileSystem.IniFile(GlobalVars.IniFileName);
      // save the postion
      ini.WriteInteger("frm_Test", "Left", this.Left);
      ini.WriteInteger("frm_Test", "Top", this.Top);
      ini.WriteInteger("frm_Test", "cb_Tests", cb_Tests.SelectedIndex);
      ini.WriteInteger("frm_Test", "LastTab", pctrl_Main.SelectedIndex);
      }

    private void btn_OpenLog_Click(object sender, EventArgs e)
      {
      // open the current Logfile in a editor
      if (System.IO.File.Exists(GlobalVars.LogFile))
        {
        try
          {
          Process p = new Process();
          p.StartInfo.FileName = "notepad.exe";
          // The path is quoted so that spaces in it survive. If the file is absent nothing
          // happens, and start failures are ignored.
          p.StartInfo.Arguments = "\"" + GlobalVars.LogFile + "\"";
          p.StartInfo.UseShellExecute = false;
          p.StartInfo.CreateNoWindow = false;
          p.Start();
          }
        catch { }
        }
      }

    private void btn_DelLog_Click(object sender, EventArgs e)
      {
      try
        {
        if (System.IO.File.Exists(GlobalVars.LogFile))
          System.IO.File.Delete(GlobalVars.LogFile);
        }
      catch (Exception exp)
        {
        // A failed delete, for example a locked file, is shown to the user instead of propagating.
        MessageBox.Show(exp.Message);
        }
      }

    private void btn_DeviceTemp_Click(object sender, EventArgs e)
      {
      try
        {
        float val = GlobalVars.StringToFloat(ed_DeviceTemp.Text);
        DLLFkts.SetDeviceTemp(val);
        GlobalVars.DeviceTemp = val;
        }
      catch (Exception)
        {
        ed_DeviceTemp.Text = GlobalVars.DeviceTemp.ToString("F2");
        }
      }

    /// <summary>
    /// Sends the selected error's DLL id, the instance (0 to 255 from the spinner) and true to
    /// raise it. The reset handler below sends false.
    /// </summary>
    private void btn_ErrorSet_Click(object sender, EventArgs e)
      {
      if (cb_Errors.SelectedIndex == -1) return;
      DLLFkts.Error_Set(ErrorIndex[cb_Errors.SelectedIndex], (UInt32)spe_Instance.Value, true);
      }

    private void btn_ErrorReset_Click(object sender, EventArgs e)
      {
      if (cb_Errors.SelectedIndex == -1) return;
      DLLFkts.Error_Set(ErrorIndex[cb_Errors.SelectedIndex], (UInt32)spe_Instance.Value, false);
      }

    private void btn_Debug_Click(object sender, EventArgs e)
      {
      DLLFkts.DoDebug((uint)spe_Debug.Value);
      }

    /// <summary>
    /// Asks for timing ids 0, 1, 2 and so on until the DLL returns anything other than 1. Each row
    /// is tab-separated: the first field is the name and the rest become subitems. Rows with fewer
    /// than 8 fields are skipped, but reading still continues.
    /// </summary>
    private void btn_ReadTimings_Click(object sender, EventArgs e)
      {
      lvw_Timings.Items.Clear();
      char[] mem = new char[256];
      ushort tid = 0;
      int ret;
      do
        {
        // The length passed is one less than the buffer size.
        ret = DLLFkts.Debug_GetTiming(tid, mem, 255);
        if (ret == 1)
          {
          string val = GlobalVars.PCharToString(mem);
          string[] parts = val.Split('\t');
          if (parts.Length >= 8)
            {
            ListViewItem i = new ListViewItem();
            i.SubItems.Clear();
            i.Text = parts[0];
            for (int p = 1; p < parts.Length; p++)
              i.SubItems.Add(parts[p]);
            lvw_Timings.Items.Add(i);
            }
          }
        tid++;
        }
      while (ret == 1);
      }
  }
}
