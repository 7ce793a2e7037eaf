using System;
using System.Windows.Forms;

namespace EHTrackBarExample
{
  public partial class frm_Example : Form
    {
    public frm_Example()
      {
      InitializeComponent();
      pg_Config.SelectedObject = ehTrackBar.GetConfigByName(rb_Horizontal.Text);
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
