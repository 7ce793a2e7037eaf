using EHTrackBar;
using System;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace PictureBoxLED16x16
{
	/// <summary>
	/// Méthode déléguée pour l'événement OnChanged.
	/// </summary>
	public delegate void ChangedLEDEventHandler(Object sender, LEDEventArgs e);
}
