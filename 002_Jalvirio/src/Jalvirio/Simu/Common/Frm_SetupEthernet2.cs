/*
 * Dialog that edits an enabled flag and four port numbers: the caller fills it with Init, shows
 * it, then reads the edits back with GetResult.
 */
using System;
using System.Windows.Forms;

namespace Jalvirio.Simu.Common
{
  public partial class Frm_SetupEthernet2 : Form
    {
    public Frm_SetupEthernet2()
      {
      InitializeComponent();
      }

    public void Init(bool enabled, int portCDI, int portOPC, int portWeb, int portModbusSlave)
      {
      chk_Enabled.Checked = enabled;
      spe_PortCDI.Value = portCDI;
      spe_PortOPC.Value = portOPC;
      spe_PortWeb.Value = portWeb;
      spe_PortModbusSlave.Value = portModbusSlave;
      }

    /// <summary>
    /// Reads the controls no matter how the dialog closed, so the caller must check the dialog
    /// result first.
    /// </summary>
    public void GetResult(out bool enabled, out int portCDI, out int portOPC, out int portWeb, out int portModbusSlave)
      {
      enabled = chk_Enabled.Checked;
      portCDI = (int)spe_PortCDI.Value;
      portOPC = (int)spe_PortOPC.Value;
      portWeb = (int)spe_PortWeb.Value;
      portModbusSlave = (int)spe_PortModbusSlave.Value;
      }
  }
}
