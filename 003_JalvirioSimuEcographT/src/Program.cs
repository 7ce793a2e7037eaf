using System;
using System.Windows.Forms;

namespace Jalvirio.Simu.EcographT
{
	static class Program
	{
		/// <summary>
		/// Point d'entrée du simulateur: ouvre la fenêtre principale.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new frm_Main());
		}
	}
}
