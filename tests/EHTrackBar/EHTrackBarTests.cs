using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using EHTrackBar;
using Xunit;

namespace Tests.EHTrackBar
{
    /// <summary>
    /// Raises the control's protected input and paint paths.
    /// </summary>
    internal class TestBar : Components.EHTrackBar
    {
        public void Down(float x, float y) { OnMouseDown(Mouse(x, y)); }
        public void Move(float x, float y) { OnMouseMove(Mouse(x, y)); }
        public void Up(float x, float y) { OnMouseUp(Mouse(x, y)); }

        public bool Key(Keys keys, int msg = 0x100)
        {
            Message m = Message.Create(IntPtr.Zero, msg, IntPtr.Zero, IntPtr.Zero);
            return ProcessCmdKey(ref m, keys);
        }

        public Bitmap Render()
        {
            Bitmap bmp = new Bitmap(Width, Height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                OnPaint(new PaintEventArgs(g, ClientRectangle));
            }
            return bmp;
        }

        /// <summary>The tracker rectangle of the last paint, where a click grabs it.</summary>
        public RectangleF Tracker
        {
            get { return (RectangleF)typeof(Components.EHTrackBar).GetField("m_trackerRect", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this); }
        }

        private static MouseEventArgs Mouse(float x, float y)
        {
            return new MouseEventArgs(MouseButtons.Left, 1, (int)x, (int)y, 0);
        }
    }

    public class EHTrackBarTests
    {
        internal static readonly Color TrackerBlue = Color.FromArgb(0, 0, 255);

        /// <summary>
        /// Range 0..100, indents 10 and a 20x20 tracker: in a 220 wide bar the tracker's left
        /// edge travels 180 pixels from x=10.
        /// </summary>
        internal static EHTrackBarConfig Config(string name, Orientation orientation, float maximum = 100)
        {
            return new EHTrackBarConfig(true)
            {
                Name = name,
                Orientation = orientation,
                Minimum = 0,
                Maximum = maximum,
                IndentWidth = 10,
                IndentHeight = 10,
                TrackerSize = new Size(20, 20),
                TrackerColor = TrackerBlue
            };
        }

        private static TestBar Bar(params EHTrackBarConfig[] configs)
        {
            TestBar bar = new TestBar();
            foreach (EHTrackBarConfig config in configs)
            {
                bar.Konfigurationen.Add(config);
            }
            // Sized after adding the configurations: a resize with an empty collection makes a
            // default configuration the active one for good.
            bar.Size = configs[0].Orientation == Orientation.Horizontal ? new Size(220, 100) : new Size(100, 220);
            return bar;
        }

        /// <summary>The active configuration's Maximum, seen through the Value clamp.</summary>
        private static float ActiveMaximum(TestBar bar)
        {
            bar.Value = float.MaxValue;
            return bar.Value;
        }

        [Fact]
        public void Value_ClampsToRangeAndReportsChanges()
        {
            TestBar bar = Bar(Config("H", Orientation.Horizontal));
            List<float> reported = new List<float>();
            bar.ValueChanged += (s, v) => reported.Add(v);

            bar.Value = 40;
            bar.Value = 150;
            bar.Value = -5;
            bar.Value = -5;

            Assert.Equal(0, bar.Value);
            // The repeated -5 differs from the stored 0 and is reported again.
            Assert.Equal(new float[] { 40, 100, 0, 0 }, reported);
            bar.Value = 0;
            Assert.Equal(4, reported.Count);
        }

        [Fact]
        public void ProcessCmdKey_StepsWithSmallAndLargeChangeAndStopsAtLimits()
        {
            EHTrackBarConfig config = Config("H", Orientation.Horizontal);
            config.SmallChange = 1;
            config.LargeChange = 10;
            TestBar bar = Bar(config);
            List<float> reported = new List<float>();
            bar.ValueChanged += (s, v) => reported.Add(v);

            // Without a value yet, Increment jumps straight to Maximum. Steps past a limit stop at
            // it; at a limit the value stays and is reported again. WM_SYSKEYDOWN steps like
            // WM_KEYDOWN.
            Assert.True(bar.Key(Keys.Up));
            foreach (Keys key in new[] { Keys.PageDown, Keys.Left, Keys.PageUp, Keys.PageUp, Keys.End, Keys.Down })
            {
                bar.Key(key);
            }
            bar.Key(Keys.Right, 0x104);
            bar.Key(Keys.PageDown);
            bar.Key(Keys.Home);
            Assert.Equal(new float[] { 100, 90, 89, 99, 100, 0, 0, 1, 0, 100 }, reported);

            // WM_KEYUP is swallowed, modified keys go to the base handler.
            Assert.True(bar.Key(Keys.Left, 0x101));
            Assert.False(bar.Key(Keys.Shift | Keys.Left));
            Assert.Equal(100, bar.Value);
        }

        [Fact]
        public void MouseDown_BesideTracker_JumpsThere()
        {
            TestBar bar = Bar(Config("H", Orientation.Horizontal));
            bar.Render().Dispose();
            float y = bar.Tracker.Top + bar.Tracker.Height / 2;
            int scrolls = 0;
            List<float> reported = new List<float>();
            bar.Scroll += (s, e) => scrolls++;
            bar.ValueChanged += (s, v) => reported.Add(v);

            // Centres the tracker on x: (110-10-10)*100/180 + 0.5 = 50.5, cut to 50.
            bar.Down(110, y);
            Assert.Equal(50, bar.Value);
            bar.Down(205, y);
            Assert.Equal(100, bar.Value);
            bar.Down(15, y);
            Assert.Equal(0, bar.Value);
            Assert.Equal(3, scrolls);
            Assert.Equal(new float[] { 50, 100, 0 }, reported);

            // Vertical bars measure from the bottom.
            bar = Bar(Config("V", Orientation.Vertical));
            bar.Render().Dispose();
            float x = bar.Tracker.Left + bar.Tracker.Width / 2;
            bar.Down(x, 110);
            Assert.Equal(50, bar.Value);
            bar.Down(x, 15);
            Assert.Equal(100, bar.Value);
            bar.Down(x, 205);
            Assert.Equal(0, bar.Value);
        }

        [Fact]
        public void MouseDrag_MovesTrackerUntilMouseUp()
        {
            EHTrackBarConfig config = Config("H", Orientation.Horizontal);
            TestBar bar = Bar(config);
            bar.Render().Dispose();
            bar.Value = 0;
            bar.Render().Dispose();
            RectangleF tracker = bar.Tracker;
            float y = tracker.Top + tracker.Height / 2;
            int scrolls = 0;
            List<float> reported = new List<float>();
            bar.Scroll += (s, e) => scrolls++;
            bar.ValueChanged += (s, v) => reported.Add(v);

            // Grabbed 5 pixels into the tracker: a mouse at 105 puts its left edge at 100,
            // 90 of 180 pixels of travel, 50.5 snapped down to 50 by SmallChange 1.
            bar.Down(tracker.Left + 5, y);
            Assert.Equal(0, bar.Value);
            bar.Move(105, y);
            Assert.Equal(50, bar.Value);
            Assert.Equal(1, scrolls);
            Assert.Equal(50, reported[reported.Count - 1]);
            bar.Move(400, y);
            Assert.Equal(100, bar.Value);
            bar.Move(-50, y);
            Assert.Equal(0, bar.Value);

            // A SmallChange below the fraction rounds up by one step.
            config.SmallChange = 0.25f;
            bar.Move(105, y);
            Assert.Equal(50.25f, bar.Value);

            bar.Up(105, y);
            bar.Move(200, y);
            Assert.Equal(50.25f, bar.Value);
            Assert.Equal(4, scrolls);

            // Vertical bars count up from the bottom. Grabbed 5 pixels below the tracker's top,
            // a mouse at 105 puts the top at 100 and the bottom 90 of 180 pixels up: 50.
            bar = Bar(Config("V", Orientation.Vertical));
            bar.Render().Dispose();
            bar.Value = 0;
            bar.Render().Dispose();
            tracker = bar.Tracker;
            float x = tracker.Left + tracker.Width / 2;
            bar.Down(x, tracker.Top + 5);
            bar.Move(x, 105);
            Assert.Equal(50, bar.Value);
            bar.Render().Dispose();
            Assert.Equal(100, bar.Tracker.Top);
            bar.Move(x, 400);
            Assert.Equal(0, bar.Value);
            bar.Move(x, -50);
            Assert.Equal(100, bar.Value);
        }

        [Fact]
        public void SetConfig_ByKeyNameAndObject_UnknownKeepsActive()
        {
            EHTrackBarConfig a = Config("A", Orientation.Horizontal, 100);
            EHTrackBarConfig b = Config("B", Orientation.Horizontal, 50);
            TestBar bar = Bar(a, b);
            Assert.Equal(100, ActiveMaximum(bar));

            bar.SetConfigByKey(b.Key);
            Assert.Equal(50, ActiveMaximum(bar));
            bar.SetConfigByKey(Guid.NewGuid());
            bar.SetConfigByName("X");
            bar.SetConfigByName(null);
            Assert.Equal(50, ActiveMaximum(bar));

            bar.SetConfigByObject(a);
            Assert.Equal(100, ActiveMaximum(bar));
            bar.SetConfigByObject(null);
            Assert.Equal(100, ActiveMaximum(bar));

            bar.SetConfigByName("B");
            Assert.Equal(50, ActiveMaximum(bar));
        }

        [Fact]
        public void Active_WithParent_KeepsOneActiveConfig()
        {
            EHTrackBarConfigCollection configs = new EHTrackBarConfigCollection();
            EHTrackBarConfig a = Config("A", Orientation.Horizontal, 100);
            EHTrackBarConfig b = Config("B", Orientation.Horizontal, 50);
            EHTrackBarConfig c = Config("C", Orientation.Horizontal, 70);
            foreach (EHTrackBarConfig config in new[] { a, b, c })
            {
                configs.Add(config);
            }
            // Without Parent, activating one leaves the others active.
            b.Active = false;
            b.Active = true;
            Assert.True(a.Active && b.Active && c.Active);

            a.Parent = b.Parent = c.Parent = configs;
            c.Active = false;
            c.Active = true;
            Assert.False(a.Active);
            Assert.False(b.Active);
            Assert.Same(c, configs.GetFirstActivConfig());

            // With nothing selected explicitly, the control uses the active one.
            TestBar bar = new TestBar();
            bar.Konfigurationen = configs;
            Assert.Equal(70, ActiveMaximum(bar));
            a.Active = true;
            Assert.False(c.Active);
            Assert.Equal(100, ActiveMaximum(bar));
        }

        [Fact]
        public void OnPaint_DrawsTrackerAtValue()
        {
            foreach (Orientation orientation in new[] { Orientation.Horizontal, Orientation.Vertical })
            {
                EHTrackBarConfig config = Config("T", orientation);
                TestBar bar = Bar(config);
                // The first paint puts the value at DefaultValue.
                bar.Render().Dispose();
                bar.Value = 25;
                SizeF label;
                Rectangle blue;
                using (Bitmap bmp = bar.Render())
                {
                    using (Graphics g = Graphics.FromImage(bmp))
                        label = g.MeasureString("100", config.Font);
                    blue = Bounds(bmp, TrackerBlue);
                }
                // Along the bar the tracker's centre travels the length less both indents and
                // the tracker from indent + tracker / 2; vertical bars count from the bottom.
                float along = 10 + (220 - 2 * 10 - 20) * 25 / 100f + 10;
                // Across it the indent, the label band and the tick band come before it.
                float across = orientation == Orientation.Horizontal
                    ? 10 + label.Height + config.TickHeight + 1 + 10
                    : 10 + label.Width + config.TickHeight + 1 + 10;
                PointF centre = orientation == Orientation.Horizontal
                    ? new PointF(along, across)
                    : new PointF(across, 220 - along);
                Assert.InRange(blue.Left + blue.Width / 2f, centre.X - 3, centre.X + 3);
                Assert.InRange(blue.Top + blue.Height / 2f, centre.Y - 3, centre.Y + 3);
                Assert.InRange(blue.Width, 10, 22);
                Assert.InRange(blue.Height, 10, 22);

                // AutoSize fits the bands the paint lays out, the label band below included
                // though labels show only above.
                config.AutoSize = true;
                bar.Size = new Size(bar.Width + 1, bar.Height + 1);
                float band = orientation == Orientation.Horizontal ? label.Height : label.Width;
                float fit = 10 + band + config.TickHeight + 1 + 20 + band + 10;
                Assert.InRange(orientation == Orientation.Horizontal ? bar.Height : bar.Width, fit - 2, fit + 1);
            }
        }

        /// <summary>Bounding box of all pixels in the colour.</summary>
        private static Rectangle Bounds(Bitmap bmp, Color color)
        {
            int left = int.MaxValue, top = int.MaxValue, right = -1, bottom = -1;
            for (int x = 0; x < bmp.Width; x++)
            {
                for (int y = 0; y < bmp.Height; y++)
                {
                    if (bmp.GetPixel(x, y).ToArgb() == color.ToArgb())
                    {
                        left = Math.Min(left, x);
                        top = Math.Min(top, y);
                        right = Math.Max(right, x);
                        bottom = Math.Max(bottom, y);
                    }
                }
            }
            Assert.True(right >= 0, "tracker colour not painted");
            return Rectangle.FromLTRB(left, top, right + 1, bottom + 1);
        }
    }
}
