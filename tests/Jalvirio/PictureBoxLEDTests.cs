using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Led = PictureBoxLED16x16.PictureBoxLED16x16;

namespace Tests.Jalvirio
{
	public class PictureBoxLEDTests
	{
		private static readonly int Off = Color.Black.ToArgb(), On = Color.Red.ToArgb();

		// Pumps the blink timer and returns the frames shown meanwhile.
		private static SortedSet<int> Shown(Led led)
		{
			SortedSet<int> seen = new SortedSet<int>();
			for (int i = 0; i < 10; i++)
			{
				Thread.Sleep(30);
				Application.DoEvents();
				seen.Add(((Bitmap)led.Image).GetPixel(8, 8).ToArgb());
			}
			return seen;
		}

		[Fact]
		public void OnOffAndBlinkShowTheirFramesAndOnlyStateChangesRaiseOnChanged()
		{
			List<bool> changes = new List<bool>();
			Bitmap strip = new Bitmap(32, 16);
			using (Graphics g = Graphics.FromImage(strip))
			{
				g.Clear(Color.Black);
				g.FillRectangle(Brushes.Red, 16, 0, 16, 16);
			}
			using (Form form = new Form())
			{
				Led led = new Led();
				led.LEDImages = strip;
				led.BlinkInterval = 20;
				led.OnChanged += (s, e) => changes.Add(e.State);
				form.Controls.Add(led);
				form.Show();
				led.LedOn();
				Assert.Equal(new[] { On }, Shown(led));
				led.BlinkEnable();
				Assert.Equal(new[] { Off, On }, Shown(led));
				led.LedOn();
				led.BlinkDisable();
				Assert.Equal(new[] { On }, Shown(led));
				led.BlinkEnable();
				led.LedOff();
				Assert.Equal(new[] { Off }, Shown(led));
				Assert.Equal(new[] { true, false }, changes);
			}
		}
	}
}
