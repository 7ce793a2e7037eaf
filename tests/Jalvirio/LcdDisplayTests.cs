using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using EH_LcdDisplayColor;
using Xunit;

namespace Tests.Jalvirio
{
	public class LcdDisplayTests
	{
		[Fact]
		public void SavedPictureShowsTheRgb332ColoursRowByRow()
		{
			string file = Path.Combine(Path.GetTempPath(), "LcdDisplayTests" + Guid.NewGuid().ToString("N") + ".png");
			using (EHLcdDisplayColor lcd = new EHLcdDisplayColor())
			{
				lcd.DotsX = 3;
				lcd.DotsY = 2;
				lcd.SetDotMatrix(new byte[] { 0xE0, 0x1C, 0x03, 0x49, 0xFF, 0x00 });
				lcd.SaveToFile(file, ImageFormat.Png);
			}
			Color[] expected = { Color.FromArgb(255, 0, 0), Color.FromArgb(0, 255, 0), Color.FromArgb(0, 0, 255),
								 Color.FromArgb(72, 72, 85), Color.FromArgb(255, 255, 255), Color.FromArgb(0, 0, 0) };
			using (Bitmap bmp = new Bitmap(file))
			{
				Assert.Equal(new Size(3, 2), bmp.Size);
				for (int i = 0; i < expected.Length; i++)
					Assert.Equal(expected[i].ToArgb(), bmp.GetPixel(i % 3, i / 3).ToArgb());
			}
			File.Delete(file);
		}
	}
}
