using EHTrackBar;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace PictureBoxLED16x16
{
	/// <summary>
	/// Méthode déléguée pour l'événement OnChanged.
	/// </summary>
	public delegate void ChangedLEDEventHandler(Object sender, LEDEventArgs e);

	/// <summary>
	/// Carries the LED's new state: true when it was switched on.
	/// </summary>
	public class LEDEventArgs : EventArgs
	{
		public bool State;

		public LEDEventArgs(bool state)
		{
			State = state;
		}
	}

	/// <summary>
	/// What the main window does with an LED: on, off, and blinking while on.
	/// </summary>
	public interface IBitmapLED
	{
		void LedOn();
		void LedOff();
		void BlinkEnable();
		void BlinkDisable();
	}

	/// <summary>
	/// 16x16 LED showing one frame of LEDImages, a horizontal strip of 16x16 frames: ImageOn while
	/// on, ImageOff while off. While on and blinking a timer switches between both frames every
	/// 500 ms. OnChanged is raised only when LedOn/LedOff change the state, with the new state; not
	/// on blink toggles, nor on LedOn while already on.
	/// </summary>
	public class PictureBoxLED16x16 : PictureBox, IBitmapLED
	{
		private Bitmap bmp_LEDImages;
		private int iImageOff = 0;
		private int iImageOn = 1;
		private bool bOn;
		private bool bBlinking;
		// Frame shown now: the on frame while true. Differs from bOn only during blinking.
		private bool bLit;
		private Timer tmr_Blink;

		public event ChangedLEDEventHandler OnChanged;

		public PictureBoxLED16x16()
		{
			Size = new Size(16, 16);
			tmr_Blink = new Timer();
			tmr_Blink.Interval = 500;
			tmr_Blink.Tick += new EventHandler(tmr_Blink_Tick);
		}

		public Bitmap LEDImages
		{
			get { return bmp_LEDImages; }
			set { bmp_LEDImages = value; ShowFrame(); }
		}

		public int ImageOff
		{
			get { return iImageOff; }
			set { iImageOff = value; ShowFrame(); }
		}

		public int ImageOn
		{
			get { return iImageOn; }
			set { iImageOn = value; ShowFrame(); }
		}

		public void LedOn()
		{
			SetState(true);
		}

		public void LedOff()
		{
			SetState(false);
		}

		public void BlinkEnable()
		{
			bBlinking = true;
			UpdateBlink();
		}

		public void BlinkDisable()
		{
			bBlinking = false;
			UpdateBlink();
		}

		private void SetState(bool on)
		{
			bool changed = (on != bOn);
			bOn = on;
			UpdateBlink();
			if (changed && (OnChanged != null))
				OnChanged(this, new LEDEventArgs(on));
		}

		/// <summary>
		/// Runs the timer only while the LED is on and blinking, and shows the frame of the state.
		/// </summary>
		private void UpdateBlink()
		{
			tmr_Blink.Enabled = bOn && bBlinking;
			bLit = bOn;
			ShowFrame();
		}

		private void tmr_Blink_Tick(object sender, EventArgs e)
		{
			bLit = !bLit;
			ShowFrame();
		}

		/// <summary>
		/// Cuts the current frame out of the strip; frame n starts at x = 16 * n.
		/// </summary>
		private void ShowFrame()
		{
			if (bmp_LEDImages == null)
				return;
			int frame = bLit ? iImageOn : iImageOff;
			Image old = Image;
			Image = bmp_LEDImages.Clone(new Rectangle(frame * 16, 0, 16, 16), bmp_LEDImages.PixelFormat);
			if (old != null)
				old.Dispose();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				tmr_Blink.Dispose();
			base.Dispose(disposing);
		}
	}
}
