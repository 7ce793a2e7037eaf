using System;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace Jalvirio.Simu.Common
{
  public partial class Frm_SetupEthernet : Form
    {
    public Frm_SetupEthernet()
      {
      InitializeComponent();
      }

    public void Init(string adapter, string mac, bool enabled)
      {
      // The same adapters FormMainBase.GetAdapter matches by their Description.
      foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
        {
        if (nic.NetworkInterfaceType == NetworkInterfaceType.Ethernet)
          cb_Adapter.Items.Add(nic.Description);
        }
      // The stored adapter stays selectable even when it is not present on this PC.
      if (!cb_Adapter.Items.Contains(adapter))
        cb_Adapter.Items.Add(adapter);
      cb_Adapter.SelectedItem = adapter;
      ed_MAC.Text = mac;
      chk_Enabled.Checked = enabled;
      }

    public void GetResult(out string adapter, out string mac, out bool enabled)
      {
      adapter = (string)cb_Adapter.SelectedItem;
      mac = ed_MAC.Text;
      enabled = chk_Enabled.Checked;
      }
  }
}
