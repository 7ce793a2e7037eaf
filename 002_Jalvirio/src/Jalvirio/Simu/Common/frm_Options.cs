/*
 * Builds an options dialog from option arrays and writes the user's choices back into them.
 * Hardware options become caption-and-drop-down rows, software options become check boxes, and
 * enabled applications fill a list. Mass-storage sizes are picked from the values of an enum. The
 * caller runs the Init methods before showing the form and the Get methods afterwards, passing the
 * same arrays, because each control's Tag, AppIndex and the size positions all refer to those
 * arrays.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Jalvirio.Simu.Common
{
  public partial class frm_Options : Form
    {
    // Generated rows; each control's Tag holds the index of its entry in the options array, so
    // disabled entries (which get no row) do not shift the mapping.
    private List<ComboBox> HWRows = new List<ComboBox>();
    private List<CheckBox> SWRows = new List<CheckBox>();
    // Array index of the application shown at each position of cb_Application.
    private List<int> AppIndex = new List<int>();
    /// <summary>
    /// Application index given to InitApps; GetApplication falls back to it when the list has no
    /// selection.
    /// </summary>
    private int iActApp;

    public frm_Options()
      {
      InitializeComponent();
      }

    public void InitHW(GlobalVars.ST_HW_Option[] options)
      {
      // row counts only the shown entries and sets the layout, while i stays the array index used
      // for Name and Tag.
      int row = 0;
      for (int i = 0; i < options.Length; i++)
        {
        if (!options[i].Enabled) continue;

        Label l = new Label();
        l.AutoSize = true;
        // Each row is 27 pixels tall, and the caption sits 3 pixels below its drop-down; for the
        // third shown row (row 2) the label is at y 67 and the combo at y 64.
        l.Location = new System.Drawing.Point(8, 13 + row * 27);
        l.Text = options[i].Caption;
        tab_HWOptions.Controls.Add(l);

        ComboBox cb = new ComboBox();
        cb.DropDownStyle = ComboBoxStyle.DropDownList;
        cb.Location = new System.Drawing.Point(120, 10 + row * 27);
        cb.Size = new System.Drawing.Size(200, 21);
        cb.Name = "cb_HWOption" + i.ToString();
        cb.Tag = i;
        // Index holds at most 10 entries, so only the items that have an index are offered.
        for (int ii = 0; ii < options[i].Index.Length; ii++)
          {
          cb.Items.Add(options[i].Items[ii]);
          // The item whose Index entry equals the current Value becomes the selection; with no
          // match, SelectedIndex stays -1.
          if (options[i].Index[ii] == options[i].Value)
            cb.SelectedIndex = ii;
          }
        tab_HWOptions.Controls.Add(cb);
        HWRows.Add(cb);
        row++;
        }
      }

    public void InitSW(GlobalVars.ST_SW_Option[] options)
      {
      int row = 0;
      for (int i = 0; i < options.Length; i++)
        {
        if (!options[i].Enabled) continue;

        CheckBox chk = new CheckBox();
        chk.AutoSize = true;
        // Check boxes are stacked every 23 pixels, so row 2 is at y 54.
        chk.Location = new System.Drawing.Point(8, 8 + row * 23);
        chk.Name = "chk_SWOption" + i.ToString();
        chk.Text = options[i].Caption;
        chk.Checked = options[i].Value;
        chk.Tag = i;
        pnl_SWOptions.Controls.Add(chk);
        SWRows.Add(chk);
        row++;
        }
      }

    public void InitApps(GlobalVars.ST_SW_Applications[] apps, int actApp)
      {
      // The active application is kept even if it is disabled and so never offered.
      iActApp = actApp;
      for (int i = 0; i < apps.Length; i++)
        {
        if (!apps[i].Enabled) continue;

        cb_Application.Items.Add(apps[i].Caption);
        AppIndex.Add(i);
        // The selection is the position just added, not i. With apps 1 and 2 enabled and actApp 2,
        // the items are [app1, app2], AppIndex is [1, 2] and SelectedIndex is 1.
        if (i == actApp)
          cb_Application.SelectedIndex = cb_Application.Items.Count - 1;
        }
      }

    public void InitMassStorage(int sdSize, int usbSize, bool autoSD, bool autoUSB)
      {
      // Both lists hold the enum values in the same order, so a size is stored as a position in
      // this list.
      foreach (MediaEnum.EN_MediaSize size in Enum.GetValues(typeof(MediaEnum.EN_MediaSize)))
        {
        cb_SDCard.Items.Add(size.GetDescription());
        cb_USBStick.Items.Add(size.GetDescription());
        }
      // sdSize and usbSize must be valid positions in the lists filled above, or setting
      // SelectedIndex throws.
      cb_SDCard.SelectedIndex = sdSize;
      cb_USBStick.SelectedIndex = usbSize;
      chk_AutoInsertSD.Checked = autoSD;
      chk_AutoInsertUSB.Checked = autoUSB;
      }

    public void GetSWOptions(GlobalVars.ST_SW_Option[] options)
      {
      foreach (CheckBox chk in SWRows)
        options[(int)chk.Tag].Value = chk.Checked;
      }

    public int GetApplication()
      {
      // Nothing selected (the active application is not offered): keep the active one.
      if (cb_Application.SelectedIndex == -1)
        return iActApp;
      return AppIndex[cb_Application.SelectedIndex];
      }

    public void GetHWOptions(GlobalVars.ST_HW_Option[] options, ref bool changed)
      {
      foreach (ComboBox cb in HWRows)
        {
        // No item matched the old value and none was chosen: the value stays.
        if (cb.SelectedIndex == -1) continue;
        int i = (int)cb.Tag;
        int val = options[i].Index[cb.SelectedIndex];
        // changed is only ever set to true here, so the caller must clear it first. It also
        // collects changes across calls. For example, with Index [0, 4, 8], Value 4 and item 2
        // chosen, val is 8 and changed becomes true.
        if (val != options[i].Value)
          changed = true;
        options[i].Value = val;
        }
      }

    public void GetMassStorage(out int sdSize, out int usbSize, out bool autoSD, out bool autoUSB)
      {
      // These are the list positions, in the same form that InitMassStorage takes.
      sdSize = cb_SDCard.SelectedIndex;
      usbSize = cb_USBStick.SelectedIndex;
      autoSD = chk_AutoInsertSD.Checked;
      autoUSB = chk_AutoInsertUSB.Checked;
      }
  }
}
