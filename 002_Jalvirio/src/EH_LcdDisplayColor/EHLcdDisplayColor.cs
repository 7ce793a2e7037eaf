using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace EH_LcdDisplayColor
{
	/// <summary>
	/// Shows the device's dot matrix of DotsX x DotsY pixels, scaled to the client area. The bytes
	/// come row by row, one a pixel, as RGB 3-3-2: bits 7-5 red, 4-2 green, 1-0 blue.
	/// </summary>
	public class EHLcdDisplayColor : Control
	{
		#region Fields...
		/// <summary>
		/// ARGB colour of every RGB332 byte, each part scaled to 0..255, e.g. 0xE0 gives pure red.
		/// </summary>
		private static readonly int[] ai_Palette = CreatePalette();

		private int iDotsX = 640;
		private int iDotsY = 480;
		private Bitmap bmp_Display;
		#endregion

		public EHLcdDisplayColor()
		{
			DoubleBuffered = true;
			SetStyle(ControlStyles.ResizeRedraw, true);
			bmp_Display = new Bitmap(iDotsX, iDotsY, PixelFormat.Format32bppArgb);
		}

		private static int[] CreatePalette()
		{
			int[] palette = new int[256];
			for (int i = 0; i < 256; i++)
			{
				int r = ((i >> 5) & 7) * 255 / 7;
				int g = ((i >> 2) & 7) * 255 / 7;
				int b = (i & 3) * 255 / 3;
				palette[i] = unchecked((int)0xFF000000) | (r << 16) | (g << 8) | b;
			}
			return palette;
		}

		#region Properties...
		/// <summary>
		/// Setting DotsX or DotsY starts a new, black picture of that size.
		/// </summary>
		public int DotsX
		{
			get { return iDotsX; }
			set { iDotsX = value; NewBitmap(); }
		}

		public int DotsY
		{
			get { return iDotsY; }
			set { iDotsY = value; NewBitmap(); }
		}
		#endregion

		#region Methods...
		private void NewBitmap()
		{
			bmp_Display.Dispose();
			bmp_Display = new Bitmap(iDotsX, iDotsY, PixelFormat.Format32bppArgb);
			Invalidate();
		}

		/// <summary>
		/// Takes DotsX * DotsY bytes, row-major, and repaints.
		/// </summary>
		public void SetDotMatrix(byte[] dots)
		{
			BitmapData data = bmp_Display.LockBits(new Rectangle(0, 0, iDotsX, iDotsY), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
			int[] row = new int[iDotsX];
			for (int y = 0; y < iDotsY; y++)
			{
				for (int x = 0; x < iDotsX; x++)
					row[x] = ai_Palette[dots[y * iDotsX + x]];
				Marshal.Copy(row, 0, data.Scan0 + y * data.Stride, iDotsX);
			}
			bmp_Display.UnlockBits(data);
			Invalidate();
		}

		public void CopyToClipboard()
		{
			try
			{
				Clipboard.SetImage(bmp_Display);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Saves the picture at DotsX x DotsY. Written through a FileStream so the path goes
		/// through System.IO (MONO_IOMAP maps its backslashes).
		/// </summary>
		public void SaveToFile(string path, ImageFormat format)
		{
			using (FileStream fs = new FileStream(path, FileMode.Create))
			{
				bmp_Display.Save(fs, format);
			}
		}
		#endregion

		#region Overrides...
		/// <summary>
		/// Nearest neighbour keeps the dots sharp when scaled.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
			e.Graphics.PixelOffsetMode = PixelOffsetMode.Half;
			e.Graphics.DrawImage(bmp_Display, ClientRectangle);
			base.OnPaint(e);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				bmp_Display.Dispose();
			base.Dispose(disposing);
		}
		#endregion
	}
}
