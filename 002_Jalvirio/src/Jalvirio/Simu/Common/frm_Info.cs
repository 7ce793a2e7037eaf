/*
 * Info dialog that shows the application's product name and version; call Init before showing it.
 */
using System;
using System.Windows.Forms;

namespace Jalvirio.Simu.Common
{
  public partial class frm_Info : Form
    {
    public frm_Info()
      {
      InitializeComponent();
      }

    public void Init(bool oem)
      {
      // Both values come from the assembly's product attributes.
      lbl_ProductName.Text = Application.ProductName;
      lbl_Version.Text = "Version " + Application.ProductVersion;
      // OEM builds do not name the manufacturer.
      lbl_Manufacturer.Visible = !oem;
      }
  }
}
