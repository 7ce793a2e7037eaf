using System;
using System.Windows.Forms;

namespace Jalvirio.Simu.Common
{
  public partial class frm_HowTo : Form
    {
    // The key table in ed_HowTo follows FormMainBase's IMessageFilter.PreFilterMessage.
    public frm_HowTo()
      {
      InitializeComponent();
      }
  }
}
