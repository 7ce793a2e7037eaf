using System;
using System.Globalization;
using System.Windows.Forms;
using RegistryAccess;

namespace EHTrackBarExample
{
  public partial class frm_Example : Form
    {
    // the example's own key under HKEY_CURRENT_USER
    private const string sRegKey = "Software\\Jalvirio\\EHTrackBarExample";

    public frm_Example()
      {
      InitializeComponent();
      pg_Config.SelectedObject = ehTrackBar.GetConfigByName(rb_Horizontal.Text);

      // restore the value of the last run; the first paint keeps it instead of the start value
      CRegistry reg = new CRegistry();
      if (reg.Open(sRegKey, false))
        {
        string val = reg.ReadString("TrackBar", "Value", "");
        reg.Close();
        if (val != "")
          {
          ehTrackBar.GetConfigByName(rb_Horizontal.Text).HasStartValueChanged = false;
          ehTrackBar.Value = float.Parse(val, CultureInfo.InvariantCulture);
          }
        }
      }

    private void frm_Example_FormClosed(object sender, FormClosedEventArgs e)
      {
      CRegistry reg = new CRegistry();
      if (reg.Open(sRegKey))
        {
        reg.WriteString("TrackBar", "Value", ehTrackBar.Value.ToString(CultureInfo.InvariantCulture));
        reg.Close();
        }
      }

    private void rb_Config_CheckedChanged(object sender, EventArgs e)
      {
      // Both radio buttons report here; the one that became checked names the configuration.
      RadioButton rb = (RadioButton)sender;
      if (!rb.Checked)
        return;
      ehTrackBar.SetConfigByName(rb.Text);
      pg_Config.SelectedObject = ehTrackBar.GetConfigByName(rb.Text);
      }

    private void ehTrackBar_ValueChanged(object sender, float value)
      {
      lbl_Value.Text = "Wert: " + value.ToString("F2");
      }

    private void pg_Config_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
      {
      ehTrackBar.Invalidate();
      }
    }
}
