/*
 * Tool window that inserts or removes the simulated USB stick through DLLFkts, then reads the
 * state back to label it.
 */
using System;
using System.Windows.Forms;

namespace Jalvirio.Simu.Common
{
  public partial class frm_USBHost : Form
    {
    public frm_USBHost()
      {
      InitializeComponent();
      }

    private void ShowState()
      {
      // The label shows what USB_Inserted reports after each call, not which button was pressed.
      if (DLLFkts.USB_Inserted() != 0)
        lbl_USBState.Text = "USB stick inserted";
      else
        lbl_USBState.Text = "USB stick removed";
      }

    private void USBHost_Load(object sender, EventArgs e)
      {
      ShowState();
      }

    private void btn_Insert_Click(object sender, EventArgs e)
      {
      DLLFkts.USB_Insert(1);
      ShowState();
      }

    private void btn_Remove_Click(object sender, EventArgs e)
      {
      DLLFkts.USB_Insert(0);
      ShowState();
      }
  }
}
