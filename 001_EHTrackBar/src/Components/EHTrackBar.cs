/*
 * Draws a horizontal or vertical slider of label bands, tick rulers, a track line with a coloured
 * default range, corner texts and a tracker. It turns mouse and key input into a float Value
 * within the active configuration's range. Layout values come from ActiveConfig, which falls back
 * to a default configuration when the collection is empty. OnPaint stacks the bands from the outer
 * edge inward and stores the tracker rectangle that MouseDown hit-tests; the mouse handlers invert
 * the painting formula to turn positions back into values. Changes are reported through
 * ValueChanged and Scroll, and most members lock the control instance.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Security;
using System.ComponentModel;
using EHTrackBar;

namespace Components
{
    /// <summary>
    /// Steuerelement für die managed-Oberfläche zur Zeitauswahl.
    /// </summary>
    public class EHTrackBar : UserControl
    {
        /// <summary>
        /// Raised with the stored value by the Value setter (which drags also use), by Increment,
        /// by Decrement and by a click on the track. The setter raises it only when the incoming
        /// value differs from the stored one, and a click only when the value moved. Increment and
        /// Decrement raise it on every call.
        /// </summary>
        public event ValueChangedHandler ValueChanged;
        /// <summary>
        /// Within this class it is raised only from the mouse handlers, when a click or a drag
        /// changes the value; keyboard changes do not raise it.
        /// </summary>
        public event EventHandler Scroll;
        /// <summary>
        /// Holds the configurations the control can switch between. The designer fills it through
        /// the Konfigurationen property, and OnPaint replaces a null or empty collection with one
        /// holding a single default configuration.
        /// </summary>
        private EHTrackBarConfigCollection m_configCollection = new EHTrackBarConfigCollection();
        /// <summary>
        /// Configuration chosen through one of the SetConfig methods. While it is null,
        /// ActiveConfig falls back to the first active entry of the collection.
        /// </summary>
        private EHTrackBarConfig m_activeConfig = null;
        /// <summary>
        /// Distance from the tracker's leading edge (left, or top when vertical) to the point where
        /// the drag started. Because of it the tracker does not jump to the cursor when it is
        /// grabbed off centre. It holds -1 until the first drag starts.
        /// </summary>
        private float m_mouseStartPos = -1;
        /// <summary>
        /// True from a left-button press on the tracker until the next mouse-up; MouseMove
        /// recalculates the value only while it is set.
        /// </summary>
        private bool m_leftButtonDown = false;
        /// <summary>
        /// NaN marks a value that has not been initialised yet; the first paint replaces it with
        /// the configuration's DefaultValue.
        /// </summary>
        private float m_value = float.NaN;
        /// <summary>
        /// Tracker rectangle as last painted by OnPaint. MouseDown hit-tests against it, so before
        /// the first paint it is empty and every click counts as a click on the track.
        /// </summary>
        private RectangleF m_trackerRect = RectangleF.Empty;
        /// <summary>
        /// Standard-Konstruktor
        /// </summary>
        public EHTrackBar()
        {

            // Compose.
            this.MouseDown += new MouseEventHandler(EHTrackBar_MouseDown);
            // MouseDown starts a drag or jumps the value, MouseMove follows the drag and MouseUp
            // ends it; the three handlers share m_leftButtonDown and m_mouseStartPos.
            this.MouseUp += new MouseEventHandler(EHTrackBar_MouseUp);
            this.MouseMove += new MouseEventHandler(EHTrackBar_MouseMove);
            // ResizeRedraw repaints the whole control on every resize, which the layout needs
            // because every band and the tracker position are computed from the client size.
            // AllPaintingInWmPaint with DoubleBuffer paints off screen in one pass to avoid
            // flicker. SupportsTransparentBackColor lets BackColor be transparent.
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            // Default Einstellungen.
            this.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Bold, GraphicsUnit.Point, System.Byte.MinValue);
        }
        /// <summary>
        /// OnSizeChanged nach übergeordneter Klasse
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnSizeChanged(System.EventArgs e)
        {
            lock (this)
            {
                // The base call raises SizeChanged before the AutoSize adjustment below runs.
                base.OnSizeChanged(e);
                // With AutoSize the thickness across the track is set to FitSize, which adds up
                // the same bands OnPaint draws.
                if (ActiveConfig.AutoSize)
                {
                    if (ActiveConfig.Orientation == Orientation.Horizontal)
                    {
                        // Assigning Height or Width raises SizeChanged again when the size
                        // changes. The nested call runs on the same thread and re-enters this
                        // lock, which Monitor allows.
                        this.Height = FitSize.Height;
                    }
                    else
                    {
                        this.Width = FitSize.Width;
                    }
                    // In horizontal layout FitSize.Width is the current client width; in vertical
                    // layout it is the fitted width.
                    this.Width = FitSize.Width;
                }
            }
        }

        /// <summary>
        /// Turns the cursor position during a drag into a value by inverting the tracker placement
        /// used in OnPaint. The grab offset m_mouseStartPos is subtracted so the tracker keeps its
        /// position relative to the cursor.
        /// </summary>
        private void EHTrackBar_MouseMove(System.Object sender, MouseEventArgs e)
        {
            lock (this)
            {
                // startvalue is an offset above Minimum: 0 means Minimum and Maximum - Minimum
                // means Maximum.
                float startvalue = 0;
                float oldvalue = 0;
                PointF P = new PointF(e.X, e.Y);
                if (m_leftButtonDown)
                {
                    try
                    {
                        switch (ActiveConfig.Orientation)
                        {
                            case Orientation.Horizontal:
                                // Once the tracker's trailing edge would reach the right indent,
                                // the value pins to Maximum. Example: with Width 200, IndentWidth
                                // 10, tracker length 20 and grab offset 5, it pins for any P.X of
                                // 175 or more, since 175 + 20 - 5 = 190.
                                if ((P.X + ActiveConfig.TrackerSize.Width) - m_mouseStartPos >= Width - ActiveConfig.IndentWidth)
                                {
                                    startvalue = ActiveConfig.Maximum - ActiveConfig.Minimum;
                                }
                                else if (P.X - m_mouseStartPos <= ActiveConfig.IndentWidth)
                                {
                                    // A leading edge at or left of the left indent pins the value
                                    // to Minimum.
                                    startvalue = 0;
                                }
                                else
                                {
                                    // The travel is the width minus both indents minus the tracker
                                    // length; the tracker's left edge inside it scales linearly to
                                    // the range, and 0.5 is added. Example: Width 200, IndentWidth
                                    // 10, tracker length 20, range 0..100, grab offset 5 and P.X
                                    // 95 give (95 - 5 - 10) * 100 / 160 + 0.5 = 50.5. Without
                                    // ControlValueChange the fraction is kept.
                                    startvalue = (((P.X - m_mouseStartPos) - ActiveConfig.IndentWidth) * (ActiveConfig.Maximum - ActiveConfig.Minimum) / ((Width - 2 * ActiveConfig.IndentWidth) - ActiveConfig.TrackerSize.Width)) + 0.5f;
                                }
                                break;
                            case Orientation.Vertical:
                                // Vertical values grow upward: a tracker bottom edge reaching the
                                // bottom indent pins to Minimum, and a top edge at or above the
                                // top indent pins to Maximum. TrackerSize.Width is the tracker's
                                // length along the track in both orientations, matching OnPaint.
                                if ((P.Y - m_mouseStartPos + ActiveConfig.TrackerSize.Width) >= Height - ActiveConfig.IndentHeight)
                                {
                                    startvalue = 0;
                                }
                                else if ((P.Y - m_mouseStartPos) <= ActiveConfig.IndentHeight)
                                {
                                    startvalue = ActiveConfig.Maximum - ActiveConfig.Minimum;
                                }
                                else
                                {

                                    // The tracker's top edge is P.Y minus the grab offset. Its
                                    // bottom edge, measured up from the bottom indent, is the
                                    // position in the travel: the height minus both indents minus
                                    // the tracker length.
                                    startvalue = ((((Height - P.Y - ActiveConfig.TrackerSize.Width) + m_mouseStartPos) - ActiveConfig.IndentHeight) * (ActiveConfig.Maximum - ActiveConfig.Minimum) / ((Height - 2 * ActiveConfig.IndentHeight) - ActiveConfig.TrackerSize.Width)) + 0.5f;
                                }
                                // Example for the vertical formula: Height 200, IndentHeight 10,
                                // tracker length 20, range 0..100, grab offset 5 and P.Y 95 give
                                // (200 - 95 - 20 + 5 - 10) * 100 / 160 + 0.5 = 50.5.
                                break;
                        }
                    }
                    catch (Exception)
                    {
                    }
                    finally
                    {
                        // This block runs whether or not the position math threw, so startvalue is
                        // always applied; it is 0 unless a branch set it. With ControlValueChange
                        // the offset is snapped. For offsets of 1 or more, rest is the fractional
                        // part: it is dropped when below SmallChange, and otherwise the fraction
                        // becomes exactly SmallChange.
                        if (ActiveConfig.ControlValueChange)
                        {
                            float rest = startvalue % (int)startvalue;
                            // Example: 50.5 gives rest 0.5. With SmallChange 0.25 that is not
                            // below it, so the offset becomes 50.25; with SmallChange 1 it becomes
                            // 50.
                            if (rest < ActiveConfig.SmallChange)
                            {
                                startvalue = (int)startvalue;
                            }
                            else if (startvalue > 0)
                            {
                                startvalue = (int)startvalue + ActiveConfig.SmallChange;
                            }
                        }
                        // oldvalue is read before the Value setter runs. The setter clamps to the
                        // range, raises ValueChanged and invalidates when the value differs.
                        oldvalue = m_value;
                        Value = ActiveConfig.Minimum + startvalue;
                        // The repaint moves m_trackerRect to the new value, so the next hit test
                        // matches what is shown.
                        Invalidate();

                        // Scroll is raised only when the move changed the value.
                        if (oldvalue != m_value)
                        {
                            OnScroll();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Ends any drag, whichever button was released, and releases the mouse capture taken in
        /// MouseDown.
        /// </summary>
        private void EHTrackBar_MouseUp(System.Object sender, MouseEventArgs e)
        {
            m_leftButtonDown = false;
            Capture = false;
        }

        private void EHTrackBar_MouseDown(System.Object sender, MouseEventArgs e)
        {
            // Only the left button starts a drag or moves the value; other buttons are ignored.
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            lock (this)
            {
                float startvalue = 0;
                float oldvalue = 0;
                PointF P = new PointF(e.X, e.Y);
                // A press inside the last painted tracker starts a drag without changing the
                // value. A press anywhere else jumps the value so the tracker centre lands under
                // the cursor.
                if (m_trackerRect.Contains(P))
                {
                    // The flag check keeps a second press during a drag from overwriting the grab
                    // offset.
                    if (!m_leftButtonDown)
                    {
                        m_leftButtonDown = true;
                        // Capturing the mouse keeps MouseMove and MouseUp arriving while the
                        // cursor is outside the control, so the drag can reach both ends.
                        Capture = true;
                        switch (ActiveConfig.Orientation)
                        {
                            case Orientation.Horizontal:
                                // The grab offset is stored relative to the tracker's leading
                                // edge, and MouseMove subtracts it again. Example: a tracker at X
                                // 90 grabbed at P.X 95 gives 5.
                                m_mouseStartPos = P.X - m_trackerRect.X;
                                break;
                            case Orientation.Vertical:
                                // For vertical tracks the offset is measured from the tracker top.
                                m_mouseStartPos = P.Y - m_trackerRect.Y;
                                break;
                            default:
                                break;
                        }
                    }
                }
                else
                {
                    switch (ActiveConfig.Orientation)
                    {
                        case Orientation.Horizontal:
                            // Half the tracker length takes the place of the grab offset, so the
                            // target is the tracker centre. A centre within half a tracker of the
                            // right indent pins to Maximum, and one within half a tracker of the
                            // left indent pins to Minimum.
                            if (P.X + (ActiveConfig.TrackerSize.Width / 2) >= Width - ActiveConfig.IndentWidth)
                            {
                                startvalue = ActiveConfig.Maximum - ActiveConfig.Minimum;
                            }
                            else if (P.X - (ActiveConfig.TrackerSize.Width / 2) <= ActiveConfig.IndentWidth)
                            {
                                startvalue = 0;
                            }
                            else
                            {
                                // Unlike the drag, the result is made a whole number by adding 0.5
                                // and truncating. Example: Width 200, IndentWidth 10, tracker
                                // length 20, range 0..100 and P.X 100 give (100 - 10 - 10) * 100 /
                                // 160 + 0.5 = 50.5, truncated to 50.
                                startvalue = (int)(((P.X - ActiveConfig.IndentWidth) - (ActiveConfig.TrackerSize.Width / 2)) * (ActiveConfig.Maximum - ActiveConfig.Minimum) / ((Width - 2 * ActiveConfig.IndentWidth) - ActiveConfig.TrackerSize.Width) + 0.5f);
                            }
                            break;
                        case Orientation.Vertical:
                            // Vertical clicks run from Minimum at the bottom to Maximum at the
                            // top, the same as the drag.
                            if ((P.Y + (ActiveConfig.TrackerSize.Width / 2)) >= Height - ActiveConfig.IndentHeight)
                            {
                                startvalue = 0;
                            }
                            else if ((P.Y - (ActiveConfig.TrackerSize.Width / 2)) <= ActiveConfig.IndentHeight)
                            {
                                startvalue = ActiveConfig.Maximum - ActiveConfig.Minimum;
                            }
                            else
                            {

                                // Example: Height 200, IndentHeight 10, tracker length 20, range
                                // 0..100 and P.Y 60 give (200 - 60 - 10 - 10) * 100 / 160 + 0.5 =
                                // 75.5, truncated to 75.
                                startvalue = (int)(((Height - P.Y - ActiveConfig.IndentHeight) - (ActiveConfig.TrackerSize.Width / 2)) * (ActiveConfig.Maximum - ActiveConfig.Minimum) / ((Height - 2 * ActiveConfig.IndentHeight) - ActiveConfig.TrackerSize.Width) + 0.5f);
                            }
                            break;
                    }
                    oldvalue = m_value;
                    // The value is stored directly rather than through the Value setter, so no
                    // clamping is applied here. For a track longer than the tracker, the three
                    // branches above bound the offset between 0 and Maximum - Minimum.
                    m_value = ActiveConfig.Minimum + startvalue;
                    Invalidate();

                    // Unlike the drag, a click raises both Scroll and ValueChanged itself, and
                    // only when the value moved.
                    if (oldvalue != m_value)
                    {
                        OnScroll();
                        OnValueChanged(m_value);
                    }
                }
            }
        }

        /// <summary>
        /// Forwards the value to the ValueChanged subscribers with this control as sender, and does
        /// nothing when there are none. The callers in this class hold the control lock, so
        /// handlers run inside it.
        /// </summary>
        public virtual void OnValueChanged(float value)
        {
            if (ValueChanged != null)
            {
                ValueChanged(this, value);
            }
        }

        /// <summary>
        /// Raises Scroll with empty event data. An exception thrown by a handler does not reach the
        /// caller; its message is shown in a message box instead.
        /// </summary>
        public virtual void OnScroll()
        {
            try
            {
                if (Scroll != null)
                {
                    Scroll(this, new EventArgs());
                }
            }
            catch (Exception e)
            {
                // The message box blocks until it is closed; when called from the mouse handlers,
                // the control lock is still held meanwhile.
                MessageBox.Show("OnScroll Exception: " + e.Message);
            }
        }

        /// <summary>
        /// Methode um die Steuerelement-Konfiguration zu aktivieren.
        /// </summary>
        /// <param name="key">Key der Konfiguration.</param>
        public void SetConfigByKey(Guid key)
        {
            // A key with no matching configuration leaves the active configuration unchanged. The
            // repaint is requested after the lock is released.
            lock (this)
            {
                EHTrackBarConfig config = GetConfigByKey(key);
                if (config != null)
                {
                    m_activeConfig = config;
                }
            }
            Invalidate();
        }

        /// <summary>
        /// Methode um die Steuerelement-Konfiguration zu aktivieren.
        /// </summary>
        /// <param name="config">Konfiguration.</param>
        public void SetConfigByObject(EHTrackBarConfig config)
        {
            // A null argument keeps the current configuration. The object is not checked against
            // the Konfigurationen collection.
            lock (this)
            {
                if (config != null)
                {
                    m_activeConfig = config;
                }
            }
            Invalidate();
        }

        /// <summary>
        /// Methode um die Steuerelement-Konfiguration zu aktivieren.
        /// </summary>
        /// <param name="name">Name der Konfiguration.</param>
        public void SetConfigByName(string name)
        {
            // As with the key lookup, an unknown name leaves the active configuration unchanged.
            lock (this)
            {
                EHTrackBarConfig config = GetConfigByName(name);
                if (config != null)
                {
                    m_activeConfig = config;
                }
            }
            Invalidate();
        }

        /// <summary>
        /// Holt die Konfiguration anhand des übergeben Keys.
        /// </summary>
        /// <param name="key">Eindeutiger Schlüssel anhand dessen die Konfiguration gefunden wird.</param>
        /// <returns>Konfigrations Element.</returns>
        public EHTrackBarConfig GetConfigByKey(Guid key)
        {
            // Returns null when there is no collection; otherwise the collection decides what an
            // unknown key yields.
            if (m_configCollection == null)
            {
                return null;
            }
            return m_configCollection.GetConfigByKey(key);
        }

        /// <summary>
        /// Liefert die Konfiguration anhand des Namens.
        /// </summary>
        /// <param name="name">Name der Konfiguration.</param>
        /// <returns>Konfiguration.</returns>
        public EHTrackBarConfig GetConfigByName(string name)
        {
            // Follows the same null rule as GetConfigByKey.
            if (m_configCollection == null)
            {
                return null;
            }
            return m_configCollection.GetConfigByName(name);
        }

        /// <summary>
        /// Get Sets a array for Configurations it is supported in Designer Window.
        /// </summary>
        [Category("Properties"), Browsable(true), Description("Konfigurationen."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        // $NotForTranslation
        public EHTrackBarConfigCollection Konfigurationen
        {
            // The getter recreates an empty collection when the field is null, so callers never
            // receive null. The setter accepts null, which OnPaint later replaces.
            // DesignerSerializationVisibility.Content makes the designer write out the
            // collection's items rather than assign the property.
            get
            {
                if (m_configCollection == null)
                {
                    m_configCollection = new EHTrackBarConfigCollection();
                }
                return m_configCollection;
            }
            set { m_configCollection = value; }
        }
        #region Ereignisse
        /// <summary>
        /// Hidden from the property grid; the start value comes from the configuration's
        /// DefaultValue during painting.
        /// </summary>
        [Browsable(false)]
        public float Value
        {
            get
            {
                return m_value;
            }
            set
            {
                lock (this)
                {
                    // The test compares the stored value with the incoming one; only then is the
                    // stored value clamped to Minimum..Maximum. Example: range 0..100 and value
                    // 120 store 100 and raise ValueChanged with 100.
                    if (m_value != value)
                    {
                        if (value < ActiveConfig.Minimum)
                        {
                            m_value = ActiveConfig.Minimum;
                        }
                        else if (value > ActiveConfig.Maximum)
                        {
                            m_value = ActiveConfig.Maximum;
                        }
                        else
                        {
                            m_value = value;
                        }
                        OnValueChanged(m_value);
                        Invalidate();
                    }
                }
            }
        }

        /// <summary>
        /// Adds value and clamps the result to Maximum, or sets Maximum when the value is not below
        /// it. A NaN value, before the first paint, also takes the else branch. ValueChanged is
        /// raised and a repaint requested on every call, even when the value did not move.
        /// </summary>
        public void Increment(float value)
        {
            lock (this)
            {
                if (m_value < ActiveConfig.Maximum)
                {
                    m_value += value;
                    if (m_value > ActiveConfig.Maximum)
                    {
                        m_value = ActiveConfig.Maximum;
                    }
                }
                else
                {
                    m_value = ActiveConfig.Maximum;
                }
                OnValueChanged(m_value);
                Invalidate();
            }
        }

        /// <summary>
        /// Mirror of Increment toward Minimum: it subtracts, clamps to Minimum and raises
        /// ValueChanged on every call.
        /// </summary>
        public void Decrement(float value)
        {
            lock (this)
            {
                if (m_value > ActiveConfig.Minimum)
                {
                    m_value -= value;
                    if (m_value < ActiveConfig.Minimum)
                    {
                        m_value = ActiveConfig.Minimum;
                    }
                }
                else
                {
                    m_value = ActiveConfig.Minimum;
                }
                OnValueChanged(m_value);
                Invalidate();
            }
        }


        /// <summary>
        /// Aktive Konfiguration holen um auf die Properties zugreifen zu können. Wenn es keine Konfiguration gibt wird eine Default Konfiguration geladen.
        /// </summary>
        [Browsable(false)]
        private EHTrackBarConfig ActiveConfig
        {
            // While the collection is null or empty, each access creates a new default
            // configuration and stores it in m_activeConfig. OnPaint fills the collection on the
            // first paint, so later accesses reach the other branches. With no explicit choice,
            // the collection's first active configuration is returned but not cached, so each
            // access asks the collection again.
            get
            {
                if (m_configCollection == null || m_configCollection.Count <= 0)
                {
                    m_activeConfig = new EHTrackBarConfig(true);
                    return m_activeConfig;
                }
                else if (m_activeConfig == null)
                {
                    return m_configCollection.GetFirstActivConfig();
                }
                else
                {
                    return m_activeConfig;
                }
            }
        }


        /// <summary>
        /// Gibt die Minimalgröße des Controls zurück.
        /// </summary>
        private Size FitSize
        {
            // Adds up the bands in the order OnPaint stacks them across the track: indent, label
            // band, optional top ticks with a one-pixel gap, tracker thickness, optional bottom
            // ticks with a one-pixel gap, label band and indent. The length along the track is
            // taken unchanged from the client area.
            get
            {
                Size fitSize;
                // The thickness of a label band, measured from the Maximum text.
                float labelThickness;
                // A Graphics is created only to measure the Maximum label and is disposed before
                // returning.
                Graphics g = CreateGraphics();
                float lastMeasureDim = 0;
                // Horizontal
                if (ActiveConfig.Orientation == Orientation.Horizontal)
                {
                    lastMeasureDim = ActiveConfig.IndentHeight;
                    labelThickness = g.MeasureString(ActiveConfig.Maximum.ToString(), ActiveConfig.Font).Height;
                    // The label band is always reserved, as in OnPaint.
                    lastMeasureDim += labelThickness;
                    if (ActiveConfig.TickStyle == TickStyle.TopLeft || ActiveConfig.TickStyle == TickStyle.Both)
                    {
                        lastMeasureDim += ActiveConfig.TickHeight + 1;
                    }
                    lastMeasureDim += ActiveConfig.TrackerSize.Height;
                    if (ActiveConfig.TickStyle == TickStyle.BottomRight || ActiveConfig.TickStyle == TickStyle.Both)
                    {
                        lastMeasureDim += 1;
                        lastMeasureDim += ActiveConfig.TickHeight;
                    }
                    // The label band is always reserved, as in OnPaint.
                    lastMeasureDim += labelThickness;
                    // Example: IndentHeight 5, label height 13, TickHeight 6, TickStyle Both and
                    // tracker thickness 20 sum to 5 + 13 + 7 + 20 + 7 + 13 + 5 = 70. The int cast
                    // drops any fraction left by the measured text.
                    lastMeasureDim += ActiveConfig.IndentHeight;
                    fitSize = new Size(ClientRectangle.Width, (int)lastMeasureDim);
                }
                // Vertikal
                else
                {
                    lastMeasureDim = ActiveConfig.IndentWidth;
                    labelThickness = g.MeasureString(ActiveConfig.Maximum.ToString(), ActiveConfig.Font).Width;
                    // The label band is always reserved, as in OnPaint.
                    lastMeasureDim += labelThickness;
                    if (ActiveConfig.TickStyle == TickStyle.TopLeft || ActiveConfig.TickStyle == TickStyle.Both)
                    {
                        lastMeasureDim += ActiveConfig.TickHeight + 1;
                    }
                    lastMeasureDim += ActiveConfig.TrackerSize.Height;
                    if (ActiveConfig.TickStyle == TickStyle.BottomRight || ActiveConfig.TickStyle == TickStyle.Both)
                    {
                        lastMeasureDim += 1;
                        lastMeasureDim += ActiveConfig.TickHeight;
                    }
                    // The label band is always reserved, as in OnPaint.
                    lastMeasureDim += labelThickness;
                    lastMeasureDim += ActiveConfig.IndentWidth;
                    fitSize = new Size((int)lastMeasureDim, ClientRectangle.Height);
                }
                g.Dispose();
                return fitSize;
            }
        }

        /// <summary>
        /// Liefert die Koordinaten des Stellreglers in relation zum aktuellen Wert.
        /// </summary>
        /// <returns>Stellreglerkoordinaten.</returns>
        private RectangleF TrackerRect
        {
            // Recomputes from the current value the rectangle that OnPaint stores in
            // m_trackerRect, then shrinks it by one pixel on each side across the track.
            get
            {
                RectangleF trackRect;
                float labelThickness;
                Graphics g = this.CreateGraphics();

                // Lineal-Bereich
                Rectangle drawRect = Rectangle.Inflate(this.ClientRectangle, -ActiveConfig.IndentWidth, -ActiveConfig.IndentHeight);  // Platz für Controls links und rechts.
                float lastMeasureDim = 0; // Letzte Position, der zuletzt gezeichneten Line bzw Text (Bottom bzw Right)

                float lastPos, currPos;
                // Horizontal
                if (ActiveConfig.Orientation == Orientation.Horizontal)
                {
                    lastMeasureDim = ActiveConfig.IndentHeight;
                    labelThickness = g.MeasureString(ActiveConfig.Maximum.ToString(), ActiveConfig.Font).Height;
                    // The label band is always reserved, as in OnPaint.
                    lastMeasureDim += labelThickness;
                    if (ActiveConfig.TickStyle == TickStyle.TopLeft || ActiveConfig.TickStyle == TickStyle.Both)
                    {
                        lastMeasureDim += ActiveConfig.TickHeight + 1;
                    }

                    // Zeichne Zero-Tracker (Regler)
                    if (ActiveConfig.Maximum == ActiveConfig.Minimum)
                    {
                        // A zero range would divide by zero in the formula below, so the tracker
                        // is placed at the start of the ruler.
                        lastPos = drawRect.Left;
                    }
                    else
                    {
                        // Example: a client width of 200 with IndentWidth 10 gives a ruler 180
                        // wide starting at 10. With tracker length 20, range 0..100 and value 50,
                        // the left edge is 160 * 50 / 100 + 10 = 90.
                        lastPos = (((drawRect.Width - ActiveConfig.TrackerSize.Width) * (m_value - ActiveConfig.Minimum)) / (ActiveConfig.Maximum - ActiveConfig.Minimum) + drawRect.Left);
                    }
                    trackRect = new RectangleF(lastPos, lastMeasureDim, ActiveConfig.TrackerSize.Width, ActiveConfig.TrackerSize.Height);



                    // Inflate with -1 moves the top down one pixel and reduces the height by two.
                    trackRect.Inflate(0, -1);
                }
                // Vertikal
                else
                {
                    lastMeasureDim = ActiveConfig.IndentWidth;
                    labelThickness = g.MeasureString(ActiveConfig.Maximum.ToString(), ActiveConfig.Font).Width;
                    // The label band is always reserved, as in OnPaint.
                    lastMeasureDim += labelThickness;
                    if (ActiveConfig.TickStyle == TickStyle.TopLeft || ActiveConfig.TickStyle == TickStyle.Both)
                    {
                        lastMeasureDim += ActiveConfig.TickHeight + 1;
                    }

                    // Zeichne Zero-Tracker (Regler)
                    if (ActiveConfig.Maximum == ActiveConfig.Minimum)
                    {
                        currPos = drawRect.Top;
                    }
                    else
                    {
                        // The offset is measured up from the ruler bottom. Example: client height
                        // 200, IndentHeight 10, tracker length 20, range 0..100 and value 50 give
                        // 160 * 50 / 100 = 80, so the tracker top is 190 - 80 - 20 = 90.
                        currPos = (((drawRect.Height - ActiveConfig.TrackerSize.Width) * (m_value - ActiveConfig.Minimum)) / (ActiveConfig.Maximum - ActiveConfig.Minimum));
                    }
                    // Width and Height of TrackerSize swap here; TrackerSize.Width stays the
                    // length along the track.
                    trackRect = new RectangleF(lastMeasureDim, drawRect.Bottom - currPos - ActiveConfig.TrackerSize.Width, ActiveConfig.TrackerSize.Height, ActiveConfig.TrackerSize.Width);

                    trackRect.Inflate(-1, 0);
                }
                g.Dispose();
                return trackRect;
            }
        }
       

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
        }
        #region Focus

        /// <summary>
        /// Repaints so the focus rectangle, drawn only while Focused and ShowFocusRectangle are
        /// both true, appears or disappears.
        /// </summary>
        protected override void OnLostFocus(System.EventArgs e)
        {
            Invalidate();
            base.OnLostFocus(e);
        }

        /// <summary>
        /// Same repaint as OnLostFocus, for the gained focus.
        /// </summary>
        protected override void OnGotFocus(System.EventArgs e)
        {
            Invalidate();
            base.OnGotFocus(e);
        }

        protected override void OnClick(System.EventArgs e)
        {
            // Taking focus on click routes later arrow, page, Home and End keys to ProcessCmdKey.
            Focus();
            Invalidate();
            base.OnClick(e);
        }

        #endregion

        #region Tastatur

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            lock (this)
            {
                // Only messages with one of the two codes tested here reach the switch; for any
                // other message the method returns true without calling the base.
                if (msg.Msg == 0x100 | msg.Msg == 0x104)
                {
                    // keyData includes modifier keys, so a combination such as Shift+Left matches
                    // no case and goes to the base implementation. Up and Right increase, Down and
                    // Left decrease, Home jumps to Maximum and End to Minimum. The called members
                    // lock the control again from inside this lock, which Monitor allows on the
                    // same thread.
                    switch (keyData)
                    {
                        case Keys.Left:
                        case Keys.Down:
                            Decrement(ActiveConfig.SmallChange);
                            break;
                        case Keys.Up:
                        case Keys.Right:
                            Increment(ActiveConfig.SmallChange);
                            break;
                        case Keys.PageUp:
                            Increment(ActiveConfig.LargeChange);
                            break;
                        case Keys.PageDown:
                            Decrement(ActiveConfig.LargeChange);
                            break;
                        case Keys.Home:
                            Value = ActiveConfig.Maximum;
                            break;
                        case Keys.End:
                            Value = ActiveConfig.Minimum;
                            break;
                        default:
                            return base.ProcessCmdKey(ref msg, keyData);
                    }
                }
                // Returning true marks the key as handled, so arrow keys do not go on to move
                // focus to another control.
                return true;
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Paints in one pass while holding the control lock. It first makes sure a configuration
        /// and a start value exist, then fills the background and stacks bands across the track
        /// from the outer edge inward: label band, optional ticks, tracker with track line,
        /// optional ticks and label band. Finally it draws the tracker, border and focus rectangle,
        /// and it stores the tracker rectangle that MouseDown hit-tests.
        /// </summary>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            lock (this)
            {
                // Preparing
                float lastMeasureDim;
                RectangleF drawRect;
                RectangleF drawRectF;
                float labelThickness;

                //Validierung ob es eine Config gibt, wenn nicht wird eine Default Config erzeugt.
                if (m_configCollection == null || m_configCollection.Count <= 0)
                {
                    // Adding the default configuration and making it active keeps one lasting
                    // object, instead of the new default that ActiveConfig would create on each
                    // access.
                    m_configCollection = new EHTrackBarConfigCollection();
                    m_activeConfig = new EHTrackBarConfig(true);
                    m_configCollection.Add(m_activeConfig);
                }
                // Validierung der Konfiguration.
                ActiveConfig.Validate();

                // Validierung Startvalue
                if (float.NaN.Equals(m_value))
                {
                    // float.NaN.Equals is used because NaN == NaN is false, while Equals treats
                    // NaN as equal to NaN.
                    m_value = ActiveConfig.DefaultValue;
                }


                // HasStartValueChanged lets a changed DefaultValue reset the current value once;
                // clearing the flag keeps later repaints from resetting it again. No ValueChanged
                // is raised for these start values.
                if (ActiveConfig.HasStartValueChanged == true)
                {
                    m_value = ActiveConfig.DefaultValue;
                    ActiveConfig.HasStartValueChanged = false;
                }

                // -------------------------
                // Setzen der Controlgrößen. 
                // -------------------------
                // Lineal-Bereich
                drawRect = Rectangle.Inflate(ClientRectangle, -ActiveConfig.IndentWidth, -ActiveConfig.IndentHeight);  // Platz für Controls links und rechts.

                // -------------------------
                // Zeichnet Hintergund.
                // -------------------------
                lastMeasureDim = 0;
                // The whole client area is cleared with BackColor before any band is drawn.
                Brush aBrush = new SolidBrush(BackColor);
                RectangleF P = ClientRectangle;
                e.Graphics.FillRectangle(aBrush, P);
                aBrush.Dispose();

                // Horizontal.
                if (ActiveConfig.Orientation == Orientation.Horizontal)
                {
                    // lastMeasureDim is the running top of the next band. Each band adds its
                    // thickness, and FitSize and TrackerRect repeat these same additions.
                    lastMeasureDim = ActiveConfig.IndentHeight;
                    // The label band is as tall as the Maximum value's text in the configured
                    // font.
                    labelThickness = e.Graphics.MeasureString(ActiveConfig.Maximum.ToString(), ActiveConfig.Font).Height;

                    // Beschriftung außen links zeichnen.
                    drawRectF = new RectangleF(drawRect.Left, lastMeasureDim, drawRect.Width, labelThickness);
                    // Pulling the band in by half a tracker length on each side makes tick and
                    // label positions line up with the tracker centre. That centre runs from
                    // drawRect.Left plus half a tracker to drawRect.Right minus half a tracker.
                    drawRectF.Inflate(-ActiveConfig.TrackerSize.Width / 2, 0);
                    lastMeasureDim += labelThickness;
                    // Both corners are requested; DrawAdditionalText shows nothing for a corner
                    // whose text is empty.
                    DrawAdditionalText(e.Graphics, drawRectF, ActiveConfig.Font, ActiveConfig.ForeColor, EHTrackBarConfig.CornerPosition.TopRight);
                    DrawAdditionalText(e.Graphics, drawRectF, ActiveConfig.Font, ActiveConfig.ForeColor, EHTrackBarConfig.CornerPosition.TopLeft);
                    if (ActiveConfig.TextTickStyle == TickStyle.TopLeft || ActiveConfig.TextTickStyle == TickStyle.Both)
                    {
                        // The position argument decides placement; with Bottom, labels are centred
                        // TextTickSpace below the band's centre line.
                        DrawTickTextLine(e.Graphics, drawRectF, ActiveConfig.ForeColor, ActiveConfig.Font, EHTrackBarConfig.LevelPosition.Bottom);
                    }

                    // Lineal zeichnen.
                    if (ActiveConfig.TickStyle == TickStyle.TopLeft || ActiveConfig.TickStyle == TickStyle.Both)
                    {
                        drawRectF = new RectangleF(drawRect.Left, lastMeasureDim, drawRect.Width, ActiveConfig.TickHeight);
                        drawRectF.Inflate(-ActiveConfig.TrackerSize.Width / 2, 0);
                        // The extra 1 is a one-pixel gap between the tick ruler and the tracker
                        // band, also counted in FitSize.
                        lastMeasureDim += ActiveConfig.TickHeight + 1;
                        // Thin ticks go first and the thicker marks are drawn over them.
                        DrawTickLine(e.Graphics, drawRectF);
                        DrawThickLine(e.Graphics, drawRectF);
                    }

                    // Zeichne Zero-Tracker (Regler)
                    float currPositionX;
                    // A zero range would divide by zero in the formula below, so the rectangle
                    // sits at the ruler start; no tracker is drawn in that case.
                    if (ActiveConfig.Maximum == ActiveConfig.Minimum)
                    {
                        currPositionX = drawRect.Left;
                    }
                    else
                    {

                        // Same formula as TrackerRect without its one-pixel shrink; the left edge
                        // moves over the ruler width minus the tracker's own length.
                        currPositionX = (((drawRect.Width - ActiveConfig.TrackerSize.Width) * (m_value - ActiveConfig.Minimum)) / (ActiveConfig.Maximum - ActiveConfig.Minimum) + drawRect.Left);
                    }
                    // MouseDown hit-tests this rectangle, so it has to be refreshed on every
                    // paint.
                    m_trackerRect = new RectangleF(currPositionX, lastMeasureDim, ActiveConfig.TrackerSize.Width, ActiveConfig.TrackerSize.Height);

                    // Zeichnet Track.
                    drawRectF = new RectangleF(drawRect.Left, lastMeasureDim + ActiveConfig.TrackerSize.Height / 2 - ActiveConfig.TrackLineHeight / 2, drawRect.Width, ActiveConfig.TrackLineHeight);
                    // The track line is centred in the tracker band: its top is the band top plus
                    // half the tracker thickness minus half the line height.
                    DrawTrackLine(e.Graphics, drawRectF);

                    // Zeichnet DefaultRange.
                    DrawDefaultRange(e.Graphics, drawRectF);

                    // The tracker band is counted only now, after the tracker rectangle and track
                    // line were placed from its top.
                    lastMeasureDim += ActiveConfig.TrackerSize.Height;

                    if (ActiveConfig.TickStyle == TickStyle.BottomRight || ActiveConfig.TickStyle == TickStyle.Both)
                    {
                        // Lineal zeichnen.
                        lastMeasureDim += 1;
                        drawRectF = new RectangleF(drawRect.Left, lastMeasureDim, drawRect.Width, ActiveConfig.TickHeight);
                        drawRectF.Inflate(-ActiveConfig.TrackerSize.Width / 2, 0);
                        lastMeasureDim += ActiveConfig.TickHeight;
                        DrawTickLine(e.Graphics, drawRectF);
                        DrawThickLine(e.Graphics, drawRectF);
                    }
									  // Beschriftung außen rechts zeichnen
                    drawRectF = new RectangleF(drawRect.Left, lastMeasureDim, drawRect.Width, labelThickness);
                    drawRectF.Inflate(-ActiveConfig.TrackerSize.Width / 2, 0);
                    lastMeasureDim += labelThickness;
                    DrawAdditionalText(e.Graphics, drawRectF, ActiveConfig.Font, ActiveConfig.ForeColor, EHTrackBarConfig.CornerPosition.BottomRight);
                    DrawAdditionalText(e.Graphics, drawRectF, ActiveConfig.Font, ActiveConfig.ForeColor, EHTrackBarConfig.CornerPosition.BottomLeft);
                    if (ActiveConfig.TextTickStyle == TickStyle.BottomRight || ActiveConfig.TextTickStyle == TickStyle.Both)
                    {
                        DrawTickTextLine(e.Graphics, drawRectF, ActiveConfig.ForeColor, ActiveConfig.Font, EHTrackBarConfig.LevelPosition.Bottom);
                    }
                }
                else
                {
                    // Vertikal.
                    lastMeasureDim = ActiveConfig.IndentWidth;
                    // For vertical layout the label band thickness is the width of the Maximum
                    // string.
                    labelThickness = e.Graphics.MeasureString(ActiveConfig.Maximum.ToString(), ActiveConfig.Font).Width;
                    // Beschriftung außen links zeichnen.
                    drawRectF = new RectangleF(lastMeasureDim, drawRect.Top, labelThickness, drawRect.Height);
                    drawRectF.Inflate(0, -ActiveConfig.TrackerSize.Width / 2);
                    lastMeasureDim += labelThickness;
                    DrawAdditionalText(e.Graphics, drawRectF, ActiveConfig.Font, ActiveConfig.ForeColor, EHTrackBarConfig.CornerPosition.TopLeft);
                    DrawAdditionalText(e.Graphics, drawRectF, ActiveConfig.Font, ActiveConfig.ForeColor, EHTrackBarConfig.CornerPosition.BottomLeft);
                    if (ActiveConfig.TextTickStyle == TickStyle.TopLeft || ActiveConfig.TextTickStyle == TickStyle.Both)
                    {
                        // Vertical labels go left or right of the band centre according to the
                        // LevelPosition passed.
                        DrawTickTextLine(e.Graphics, drawRectF, ActiveConfig.ForeColor, ActiveConfig.Font, EHTrackBarConfig.LevelPosition.Left);
                    }

                    // Lineal zeichnen.
                    if (ActiveConfig.TickStyle == TickStyle.TopLeft || ActiveConfig.TickStyle == TickStyle.Both)
                    {
                        drawRectF = new RectangleF(lastMeasureDim, drawRect.Top, ActiveConfig.TickHeight, drawRect.Height);
                        drawRectF.Inflate(0, -ActiveConfig.TrackerSize.Width / 2);
                        lastMeasureDim += ActiveConfig.TickHeight + 1;
                        DrawTickLine(e.Graphics, drawRectF);
                        DrawThickLine(e.Graphics, drawRectF);
                    }

                    // Zeichne Zero-Tracker (Regler)
                    float currPositionY;
                    if (ActiveConfig.Maximum == ActiveConfig.Minimum)
                    {
                        currPositionY = drawRect.Top;
                    }
                    else
                    {
                        // This is an offset up from the ruler bottom; the rectangle below turns it
                        // into a top coordinate, as TrackerRect does.
                        currPositionY = (((drawRect.Height - ActiveConfig.TrackerSize.Width) * (m_value - ActiveConfig.Minimum)) / (ActiveConfig.Maximum - ActiveConfig.Minimum));
                    }
                    m_trackerRect = new RectangleF(lastMeasureDim, drawRect.Bottom - currPositionY - ActiveConfig.TrackerSize.Width, ActiveConfig.TrackerSize.Height, ActiveConfig.TrackerSize.Width);

                    // Zeichnet Track.
                    drawRectF = new RectangleF(lastMeasureDim + ActiveConfig.TrackerSize.Height / 2 - ActiveConfig.TrackLineHeight / 2, drawRect.Top, ActiveConfig.TrackLineHeight, drawRect.Height);
                    DrawTrackLine(e.Graphics, drawRectF);

                    // Zeichnet DefaultRange.
                    DrawDefaultRange(e.Graphics, drawRectF);

                    lastMeasureDim += ActiveConfig.TrackerSize.Height;

                    if (ActiveConfig.TickStyle == TickStyle.BottomRight || ActiveConfig.TickStyle == TickStyle.Both)
                    {
                        // Lineal zeichnen.
                        lastMeasureDim += 1;
                        drawRectF = new RectangleF(lastMeasureDim, drawRect.Top, ActiveConfig.TickHeight, drawRect.Height);
                        drawRectF.Inflate(0, -ActiveConfig.TrackerSize.Width / 2);
                        lastMeasureDim += ActiveConfig.TickHeight;
                        DrawTickLine(e.Graphics, drawRectF);
                        DrawThickLine(e.Graphics, drawRectF);
                    }
                    
                    // Beschriftung außen rechts zeichnen
                    drawRectF = new RectangleF(lastMeasureDim, drawRect.Top, labelThickness, drawRect.Height);
                    drawRectF.Inflate(0, -ActiveConfig.TrackerSize.Width / 2);
                    lastMeasureDim += labelThickness;
                    DrawAdditionalText(e.Graphics, drawRectF, ActiveConfig.Font, ActiveConfig.ForeColor, EHTrackBarConfig.CornerPosition.TopRight);
                    DrawAdditionalText(e.Graphics, drawRectF, ActiveConfig.Font, ActiveConfig.ForeColor, EHTrackBarConfig.CornerPosition.BottomRight);
                    if (ActiveConfig.TextTickStyle == TickStyle.BottomRight || ActiveConfig.TextTickStyle == TickStyle.Both)
                    {
                        DrawTickTextLine(e.Graphics, drawRectF, ActiveConfig.ForeColor, ActiveConfig.Font, EHTrackBarConfig.LevelPosition.Right);
                    }
                }

                // Controlgrößen Ende.

                // -------------------------
                // Tracker zeichnen.
                // -------------------------
                if (ActiveConfig.Maximum == ActiveConfig.Minimum)
                {
                    // With a zero range only the border is drawn: no tracker and no focus
                    // rectangle.
                    DrawBorder(e.Graphics);
                    return;
                }
                // The tracker is drawn after the track line and ruler so it covers them.
                DrawTracker(e.Graphics, m_trackerRect);


                DrawBorder(e.Graphics);
                // The focus rectangle sits two pixels inside the client edge, within the border.
                if (Focused && ActiveConfig.ShowFocusRectangle)
                {
                    ControlPaint.DrawFocusRectangle(e.Graphics, Rectangle.Inflate(ClientRectangle, -2, -2));
                }
            }
        }

        /// <summary>
        /// Zeichnet die Track-Line
        /// </summary>
        /// <param name="g">Graphics Object.</param>
        /// <param name="drawRect">Koordinaten in denen der Rahmen gezeichnet wird.</param>
        private void DrawTrackLine(Graphics g, RectangleF drawRect)
        {
            EHTrackBarDrawHelper.DrawAquaPillSingleLayer(g, drawRect, ActiveConfig.TrackLineColor, ActiveConfig.Orientation);
        }

        /// <summary>
        /// Zeichnet den Stellregler
        /// </summary>
        /// <param name="g">Graphics Object</param>
        /// <param name="drawRectF">Koordinaten an denen der Stellregler angezeigt wird.</param>
        private void DrawTracker(Graphics g, RectangleF drawRectF)
        {
            // Builds an outline for the configured tracker shape from the rectangle's corners and
            // edge midpoints, plus a highlight outline inset by 3 pixels toward the inside, and
            // lets the helper fill both. Pill uses its own helper, and a shape not listed draws
            // nothing.
            PointF[] trianglePoints = new PointF[3];
            PointF[] highlightPoints = new PointF[3];

            switch (ActiveConfig.TrackerView)
            {
                case EHTrackBarConfig.Tracker.Pill:
                    EHTrackBarDrawHelper.DrawAquaPill(g, drawRectF, ActiveConfig.TrackerColor, ActiveConfig.Orientation);
                    break;
                case EHTrackBarConfig.Tracker.LeftTriangle:
                    // The left triangle points left: its tip is the middle of the left edge and
                    // its base is the right edge.
                    trianglePoints[0] = new PointF(drawRectF.Left, (drawRectF.Top + drawRectF.Bottom) / 2);
                    trianglePoints[1] = new PointF(drawRectF.Right, drawRectF.Top);
                    trianglePoints[2] = new PointF(drawRectF.Right, drawRectF.Bottom);
                    highlightPoints[0] = new PointF(trianglePoints[0].X + 3, trianglePoints[0].Y);
                    highlightPoints[1] = new PointF(trianglePoints[1].X - 3, trianglePoints[1].Y + 3);
                    highlightPoints[2] = new PointF(trianglePoints[2].X - 3, trianglePoints[2].Y - 3);
                    EHTrackBarDrawHelper.FillPolygon(g, drawRectF, trianglePoints, highlightPoints, ActiveConfig.TrackerColor, ActiveConfig.Orientation);
                    break;
                case EHTrackBarConfig.Tracker.RightTriangle:
                    // Mirror image of the left triangle, with the tip on the middle of the right
                    // edge.
                    trianglePoints[0] = new PointF(drawRectF.Right, (drawRectF.Top + drawRectF.Bottom) / 2);
                    trianglePoints[1] = new PointF(drawRectF.Left, drawRectF.Top);
                    trianglePoints[2] = new PointF(drawRectF.Left, drawRectF.Bottom);
                    highlightPoints[0] = new PointF(trianglePoints[0].X - 3, trianglePoints[0].Y);
                    highlightPoints[1] = new PointF(trianglePoints[1].X + 3, trianglePoints[1].Y + 3);
                    highlightPoints[2] = new PointF(trianglePoints[2].X + 3, trianglePoints[2].Y - 3);
                    EHTrackBarDrawHelper.FillPolygon(g, drawRectF, trianglePoints, highlightPoints, ActiveConfig.TrackerColor, ActiveConfig.Orientation);
                    break;
                case EHTrackBarConfig.Tracker.TopTriangle:
                    // Tip at the middle of the top edge, base along the bottom edge.
                    trianglePoints[0] = new PointF((drawRectF.Left + drawRectF.Right) / 2, drawRectF.Top);
                    trianglePoints[1] = new PointF(drawRectF.Right, drawRectF.Bottom);
                    trianglePoints[2] = new PointF(drawRectF.Left, drawRectF.Bottom);
                    highlightPoints[0] = new PointF(trianglePoints[0].X, trianglePoints[0].Y + 3);
                    highlightPoints[1] = new PointF(trianglePoints[1].X - 3, trianglePoints[1].Y - 3);
                    highlightPoints[2] = new PointF(trianglePoints[2].X + 3, trianglePoints[2].Y - 3);
                    EHTrackBarDrawHelper.FillPolygon(g, drawRectF, trianglePoints, highlightPoints, ActiveConfig.TrackerColor, ActiveConfig.Orientation);
                    break;
                case EHTrackBarConfig.Tracker.BottomTriangle:
                    // Base along the top edge, tip at the middle of the bottom edge.
                    trianglePoints[0] = new PointF(drawRectF.Left, drawRectF.Top);
                    trianglePoints[1] = new PointF(drawRectF.Right, drawRectF.Top);
                    trianglePoints[2] = new PointF((drawRectF.Left + drawRectF.Right) / 2, drawRectF.Bottom);
                    highlightPoints[0] = new PointF(trianglePoints[0].X + 3, trianglePoints[0].Y + 3);
                    highlightPoints[1] = new PointF(trianglePoints[1].X - 3, trianglePoints[1].Y + 3);
                    highlightPoints[2] = new PointF(trianglePoints[2].X, trianglePoints[2].Y - 3);
                    EHTrackBarDrawHelper.FillPolygon(g, drawRectF, trianglePoints, highlightPoints, ActiveConfig.TrackerColor, ActiveConfig.Orientation);
                    break;
                case EHTrackBarConfig.Tracker.HorizontalBar:
                    // The bar is 5 pixels thinner than the tracker rectangle at top and bottom;
                    // its six points cut the left and right ends with 3-pixel chamfers, giving a
                    // flat hexagon.
                    drawRectF = RectangleF.Inflate(drawRectF, 0, -5);
                    // New arrays replace the three-point ones because the bar outline needs six
                    // points.
                    trianglePoints = new PointF[6];
                    trianglePoints[0] = new PointF(drawRectF.Left, (drawRectF.Top + drawRectF.Bottom) / 2);
                    trianglePoints[1] = new PointF(drawRectF.Left + 3, drawRectF.Top);
                    trianglePoints[2] = new PointF(drawRectF.Right - 3, drawRectF.Top);
                    trianglePoints[3] = new PointF(drawRectF.Right, (drawRectF.Top + drawRectF.Bottom) / 2);
                    trianglePoints[4] = new PointF(drawRectF.Right - 3, drawRectF.Bottom);
                    trianglePoints[5] = new PointF(drawRectF.Left + 3, drawRectF.Bottom);
                    highlightPoints = new PointF[6];
                    highlightPoints[0] = new PointF(trianglePoints[0].X + 3, trianglePoints[0].Y);
                    highlightPoints[1] = new PointF(trianglePoints[1].X, trianglePoints[1].Y + 3);
                    highlightPoints[2] = new PointF(trianglePoints[2].X, trianglePoints[2].Y + 3);
                    highlightPoints[3] = new PointF(trianglePoints[3].X - 3, trianglePoints[3].Y);
                    highlightPoints[4] = new PointF(trianglePoints[4].X, trianglePoints[4].Y - 3);
                    highlightPoints[5] = new PointF(trianglePoints[5].X, trianglePoints[5].Y - 3);
                    EHTrackBarDrawHelper.FillPolygon(g, drawRectF, trianglePoints, highlightPoints, ActiveConfig.TrackerColor, ActiveConfig.Orientation);
                    break;
                case EHTrackBarConfig.Tracker.VerticalBar:
                    // Same hexagon turned upright: 5 pixels thinner at left and right, with
                    // chamfers at the top and bottom ends.
                    drawRectF = RectangleF.Inflate(drawRectF, -5, 0);
                    trianglePoints = new PointF[6];

                    trianglePoints[0] = new PointF((drawRectF.Right + drawRectF.Left) / 2, drawRectF.Top);
                    trianglePoints[1] = new PointF(drawRectF.Right, drawRectF.Top + 3);
                    trianglePoints[2] = new PointF(drawRectF.Right, drawRectF.Bottom - 3);
                    trianglePoints[3] = new PointF((drawRectF.Right + drawRectF.Left) / 2, drawRectF.Bottom);
                    trianglePoints[4] = new PointF(drawRectF.Left, drawRectF.Bottom - 3);
                    trianglePoints[5] = new PointF(drawRectF.Left, drawRectF.Top + 3);
                    highlightPoints = new PointF[6];
                    highlightPoints[0] = new PointF(trianglePoints[0].X, trianglePoints[0].Y + 3);
                    highlightPoints[1] = new PointF(trianglePoints[1].X - 3, trianglePoints[1].Y);
                    highlightPoints[2] = new PointF(trianglePoints[2].X - 3, trianglePoints[2].Y);
                    highlightPoints[3] = new PointF(trianglePoints[3].X, trianglePoints[3].Y - 3);
                    highlightPoints[4] = new PointF(trianglePoints[4].X + 3, trianglePoints[4].Y);
                    highlightPoints[5] = new PointF(trianglePoints[5].X + 3, trianglePoints[5].Y);
                    EHTrackBarDrawHelper.FillPolygon(g, drawRectF, trianglePoints, highlightPoints, ActiveConfig.TrackerColor, ActiveConfig.Orientation);
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// Zeichnet die Zahlenbeschriftung entlang des Lineals.
        /// </summary>
        /// <param name="g">Graphics Object.</param>
        /// <param name="drawRect">Koordinaten wo die Zahlen eingezeichnet werden.</param>
        /// <param name="foreColor">Vordergrundfarbe der Schriftzahlen.</param>
        /// <param name="font">Font der Schriftzahlen.</param>
        /// <param name="position">Position der Zahlen im bezug auf das Lineal.</param>
        private void DrawTickTextLine(Graphics g, RectangleF drawRect, Color foreColor, Font font, EHTrackBarConfig.LevelPosition position)
        {
            // A zero range is skipped because the step size below divides by it.
            if (ActiveConfig.Maximum == ActiveConfig.Minimum)
            {
                return;
            }

            // TicksCount is the index of the last tick strictly below Maximum; Maximum itself is
            // labelled after the loop. Example: range 0..100 with TickFrequency 10 gives 10,
            // reduced to 9 because the range divides evenly, so the loop labels 0 to 90. With
            // Maximum 95 it stays 9 and 95 is labelled after 90.
            int TicksCount = (int)((ActiveConfig.Maximum - ActiveConfig.Minimum) / ActiveConfig.TickFrequency);

            if (((ActiveConfig.Maximum - ActiveConfig.Minimum) % ActiveConfig.TickFrequency == 0))
            {
                TicksCount--;
            }

            // Centre alignment in both directions makes each DrawString point the centre of its
            // label, so the x and y below are centre coordinates. NoWrap keeps a label on one
            // line.
            StringFormat sf = new StringFormat();
            sf.FormatFlags = StringFormatFlags.NoWrap;
            sf.LineAlignment = StringAlignment.Center;
            sf.Alignment = StringAlignment.Center;
            sf.Trimming = StringTrimming.EllipsisCharacter;
            sf.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;

            Brush textBrush = new SolidBrush(foreColor);
            // textBrushHelper is either the shared brush or a per-label coloured brush; only the
            // latter is disposed inside the loop.
            Brush textBrushHelper = textBrush;
            string tickStr;

            // Horizontal.
            if (ActiveConfig.Orientation == Orientation.Horizontal)
            {
                // Pixels per tick step. Example: a band 160 wide, TickFrequency 10 and range 100
                // give 16, so tick i sits 16 * i pixels from the left.
                float tickStepWidth = drawRect.Width * ActiveConfig.TickFrequency / (ActiveConfig.Maximum - ActiveConfig.Minimum);
                for (int i = 0; i <= TicksCount; i++)
                {
                    textBrushHelper = textBrush;
                    // evtl. Sonderfarbe fuer 0
                    double tickValue = ActiveConfig.Minimum + (ActiveConfig.TickFrequency * i);
                    // A tick whose value is exactly 0 is labelled whenever ShowNullValue is set,
                    // even if TextFrequency would skip it.
                    bool showZeroText = (tickValue == 0) && ActiveConfig.ShowNullValue;
                    // TextFrequency 0 labels every tick; otherwise every TextFrequency-th tick
                    // counting from Minimum is labelled. The zero test comes first, so the modulo
                    // never runs with a zero divisor.
                    if (showZeroText || ((ActiveConfig.TextFrequency == 0) || (i % ActiveConfig.TextFrequency == 0)))
                    {
                        // The first label is coloured with MinValueTextColor.
                        if (i == 0 && !showZeroText)
                        {
                            textBrushHelper = new SolidBrush(ActiveConfig.MinValueTextColor);
                        }
                        if (showZeroText)
                        {
                            // The zero colour takes the place of the minimum colour when Minimum
                            // itself is 0.
                            textBrushHelper = new SolidBrush(ActiveConfig.NullValueTextColor);
                        }
                        // TextFormat is passed to double.ToString as its format string.
                        tickStr = tickValue.ToString(ActiveConfig.TextFormat);
                        if (position == EHTrackBarConfig.LevelPosition.Top)
                        {
                            // draw the text above the ruler
                            g.DrawString(tickStr, font, textBrushHelper, drawRect.Left + tickStepWidth * i, drawRect.Top - drawRect.Height / 2 - ActiveConfig.TextTickSpace, sf);
                        }
                        else if (position == EHTrackBarConfig.LevelPosition.Bottom)
                        {
                            // draw the text on the bottom of the ruler
                            g.DrawString(tickStr, font, textBrushHelper, drawRect.Left + tickStepWidth * i, drawRect.Top + drawRect.Height / 2 + ActiveConfig.TextTickSpace, sf);
                        }
                        if (textBrushHelper != textBrush)
                        {
                            textBrushHelper.Dispose();
                        }
                    }
                }
								// letzte Textmarkierung zeichnen
                if ((ActiveConfig.TextFrequency == 0) || ((TicksCount + 1) % ActiveConfig.TextFrequency == 0) || ActiveConfig.ShowLastText)
                {
                    // The Maximum label is drawn when every tick is labelled, when its index
                    // TicksCount + 1 falls on the text rhythm, or when ShowLastText forces it.
                    // Only ShowLastText switches it to MaxValueTextColor. Example: range 0..100,
                    // step 10 and TextFrequency 2 give index 10, so the labels read 0, 20, 40, 60,
                    // 80 and 100.
                    textBrushHelper = textBrush;
                    if (ActiveConfig.ShowLastText)
                    {
                        textBrushHelper = new SolidBrush(ActiveConfig.MaxValueTextColor);
                    }
                    // The Maximum label sits at drawRect.Right, the end of the band pulled in by
                    // half a tracker, where the tracker centre lies at Maximum.
                    tickStr = ((double)ActiveConfig.Maximum).ToString(ActiveConfig.TextFormat);
                    if (position == EHTrackBarConfig.LevelPosition.Top)
                    {
                        // draw the text above the ruler
                        g.DrawString(tickStr, font, textBrushHelper, drawRect.Right, drawRect.Top + drawRect.Height / 2 - ActiveConfig.TextTickSpace, sf);
                    }
                    else if (position == EHTrackBarConfig.LevelPosition.Bottom)
                    {
                        // draw the text on the bottom of the ruler
                        g.DrawString(tickStr, font, textBrushHelper, drawRect.Right, drawRect.Top + drawRect.Height / 2 + ActiveConfig.TextTickSpace, sf);
                    }
                    if (textBrushHelper != textBrush)
                    {
                        textBrushHelper.Dispose();
                    }
                }
            }
            // Vertikal.
            else
            {
                // Vertical steps are counted up from the band bottom, so Minimum is labelled at
                // the bottom and Maximum at the top.
                float tickStepHeight = drawRect.Height * ActiveConfig.TickFrequency / (ActiveConfig.Maximum - ActiveConfig.Minimum);
                for (int i = 0; i <= TicksCount; i++)
                {
                    textBrushHelper = textBrush;
                    // evtl. Sonderfarbe fuer 0
                    double tickValue = ActiveConfig.Minimum + (ActiveConfig.TickFrequency * i);
                    bool showZeroText = (tickValue == 0) && ActiveConfig.ShowNullValue;
                    if (showZeroText || (ActiveConfig.TextFrequency == 0) || (i % ActiveConfig.TextFrequency == 0))
                    {
                        if (i == 0 && !showZeroText)
                        {
                            textBrushHelper = new SolidBrush(ActiveConfig.MinValueTextColor);
                        }
                        if (showZeroText)
                        {
                            textBrushHelper = new SolidBrush(ActiveConfig.NullValueTextColor);
                        }
                        tickStr = tickValue.ToString(ActiveConfig.TextFormat);
                        if (position == EHTrackBarConfig.LevelPosition.Left)
                        {
                            // draw the text above the ruler
                            g.DrawString(tickStr, font, textBrushHelper, drawRect.Left + drawRect.Width / 2 - ActiveConfig.TextTickSpace, drawRect.Bottom - (tickStepHeight * i), sf);
                        }
                        else if (position == EHTrackBarConfig.LevelPosition.Right)
                        {
                            // draw the text on the bottom of the ruler
                            g.DrawString(tickStr, font, textBrushHelper, drawRect.Left + drawRect.Width / 2 + ActiveConfig.TextTickSpace, drawRect.Bottom - (tickStepHeight * i), sf);
                        }
                        if (textBrushHelper != textBrush)
                        {
                            textBrushHelper.Dispose();
                        }
                    }
                }
								// letzte Textmarkierung zeichnen
                if ((ActiveConfig.TextFrequency == 0) || ((TicksCount + 1) % ActiveConfig.TextFrequency == 0) || ActiveConfig.ShowLastText)
                {
                    textBrushHelper = textBrush;
                    if (ActiveConfig.ShowLastText)
                    {
                        textBrushHelper = new SolidBrush(ActiveConfig.MaxValueTextColor);
                    }
                    tickStr = ((double)ActiveConfig.Maximum).ToString(ActiveConfig.TextFormat);
                    if (position == EHTrackBarConfig.LevelPosition.Left)
                    {
                        // draw the text above the ruler
                        g.DrawString(tickStr, font, textBrushHelper, drawRect.Left + drawRect.Width / 2 - ActiveConfig.TextTickSpace, drawRect.Top, sf);
                    }
                    else if (position == EHTrackBarConfig.LevelPosition.Right)
                    {
                        // draw the text on the bottom of the ruler
                        g.DrawString(tickStr, font, textBrushHelper, drawRect.Left + drawRect.Width / 2 + ActiveConfig.TextTickSpace, drawRect.Top, sf);
                    }
                    if (textBrushHelper != textBrush)
                    {
                        textBrushHelper.Dispose();
                    }
                }
            }
            // The shared brush and format are released once, after both the loop and the Maximum
            // label are done.
            textBrush.Dispose();
            sf.Dispose();
        }

        /// <summary>
        /// Zeichnet Zusatztests in den Ecken.
        /// </summary>
        /// <param name="g">Graphics Object.</param>
        /// <param name="drawRect">Koordinaten wo die Zahlen eingezeichnet werden.</param>
        /// <param name="font">Font der Schriftzahlen.</param>
        /// <param name="foreColor">Vordergrundfarbe der Schriftzahlen.</param>
        /// <param name="textPosition">Drawing Corner.</param>
        private void DrawAdditionalText(Graphics g, RectangleF drawRect, Font font, Color foreColor, EHTrackBarConfig.CornerPosition textPosition)
        {
            // Draws the one corner text chosen by textPosition, and only when that corner's text
            // is set; otherwise an empty string is drawn at the origin, which shows nothing. Left
            // texts are centred at the band centre shifted left by TextTickSpace and
            // LeftTextSpace. Right texts are centred at the band's right edge plus half its width
            // plus RightTextSpace. Top corners centre on the band top and bottom corners on the
            // band bottom.
            Brush textBrush = new SolidBrush(foreColor);
            StringFormat sf = new StringFormat();
            sf.FormatFlags = StringFormatFlags.NoWrap;
            sf.LineAlignment = StringAlignment.Center;
            sf.Alignment = StringAlignment.Center;
            sf.Trimming = StringTrimming.EllipsisCharacter;
            sf.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;

            string tickStr = string.Empty;
            float left = 0;
            float top = 0;
            // Both null and empty texts fail these tests.
            if (textPosition == EHTrackBarConfig.CornerPosition.TopLeft && ActiveConfig.LeftTopText != null && !ActiveConfig.LeftTopText.Equals(""))
            {
                // draw the text above the ruler
                tickStr = ActiveConfig.LeftTopText;
                left = drawRect.Left + (drawRect.Width / 2) - ActiveConfig.TextTickSpace - ActiveConfig.LeftTextSpace;
                top = drawRect.Top;
            }
            else if (textPosition == EHTrackBarConfig.CornerPosition.TopRight && ActiveConfig.RightTopText != null && !ActiveConfig.RightTopText.Equals(""))
            {
                // draw the text above the ruler
                tickStr = ActiveConfig.RightTopText;
                left = drawRect.Right + (drawRect.Width / 2) + ActiveConfig.RightTextSpace;
                top = drawRect.Top;
            }
            else if (textPosition == EHTrackBarConfig.CornerPosition.BottomLeft && ActiveConfig.LeftBottomText != null && !ActiveConfig.LeftBottomText.Equals(""))
            {
                tickStr = ActiveConfig.LeftBottomText;
                left = drawRect.Left + (drawRect.Width / 2) - ActiveConfig.TextTickSpace - ActiveConfig.LeftTextSpace;
                top = drawRect.Bottom;
            }
            else if (textPosition == EHTrackBarConfig.CornerPosition.BottomRight && ActiveConfig.RightBottomText != null && !ActiveConfig.RightBottomText.Equals(""))
            {
                // draw the text on the bottom of the ruler
                tickStr = ActiveConfig.RightBottomText;
                left = drawRect.Right + (drawRect.Width / 2) + ActiveConfig.RightTextSpace;
                top = drawRect.Bottom;
            }
            g.DrawString(tickStr, font, textBrush, left, top, sf);
            textBrush.Dispose();
            sf.Dispose();
        }

        /// <summary>
        /// Zeichnet die dicken Markierungslinien im Lineal
        /// </summary>
        /// <param name="g">Graphics Object</param>
        /// <param name="drawRect">Koordinaten wo die Linien geszeichnet werden.</param>
        private void DrawThickLine(Graphics g, RectangleF drawRect)
        {
            // Skips a zero range and a TickThickFrequency of 0, so the modulo tests below never
            // use a zero divisor.
            if (ActiveConfig.Maximum == ActiveConfig.Minimum || ActiveConfig.TickThickFrequency == 0)
            {
                return;
            }

            Pen aPen = new Pen(ActiveConfig.TickColor, ActiveConfig.TickThickHeight);
            // minPen, in MinValueTextColor, marks the first tick, the tick at value 0 and the
            // Maximum end; aPen marks every TickThickFrequency-th tick.
            Pen minPen = new Pen(ActiveConfig.MinValueTextColor, ActiveConfig.TickThickHeight);

            float tickStepWidth = 0;

            // Same tick count as in DrawTickTextLine: the index of the last tick before Maximum.
            int TicksCount = (int)((ActiveConfig.Maximum - ActiveConfig.Minimum) / ActiveConfig.TickFrequency);

            if (((ActiveConfig.Maximum - ActiveConfig.Minimum) % ActiveConfig.TickFrequency == 0))
            {
                TicksCount--;
            }

            if (ActiveConfig.Orientation == Orientation.Horizontal)
            {
                tickStepWidth = drawRect.Width * ActiveConfig.TickFrequency / (ActiveConfig.Maximum - ActiveConfig.Minimum);
                for (int i = 0; i <= TicksCount; i++)
                {
                    double tickValue = ActiveConfig.Minimum + (ActiveConfig.TickFrequency * i);
                    if (i == 0 || tickValue == 0)
                    {
                        // Positions are rounded to whole pixels so the lines land on pixel
                        // boundaries; each mark runs from one pixel below the band top to two
                        // pixels past its bottom.
                        g.DrawLine(minPen, (float)Math.Round(drawRect.Left + tickStepWidth * i), drawRect.Top + 1, (float)Math.Round(drawRect.Left + tickStepWidth * i), drawRect.Bottom + 2);
                    }
                    else if (i % ActiveConfig.TickThickFrequency == 0)
                    {
                        g.DrawLine(aPen, (float)Math.Round(drawRect.Left + tickStepWidth * i), drawRect.Top + 1, (float)Math.Round(drawRect.Left + tickStepWidth * i), drawRect.Bottom + 2);
                    }
                }
                // The Maximum end mark is drawn when its index falls on the thick rhythm or when
                // ShowLastText is set. Example: range 0..100, TickFrequency 10 and
                // TickThickFrequency 5 give index 10, so marks appear at 0, 50 and 100.
                if ((TicksCount + 1) % ActiveConfig.TickThickFrequency == 0 || ActiveConfig.ShowLastText)
                {
                    g.DrawLine(minPen, drawRect.Right, drawRect.Top + 1, drawRect.Right, drawRect.Bottom + 2);
                }
            }
            else
            {
                // On vertical rulers the step runs up from the bottom, and the marks span the band
                // width plus two pixels.
                tickStepWidth = drawRect.Height * ActiveConfig.TickFrequency / (ActiveConfig.Maximum - ActiveConfig.Minimum);
                for (int i = 0; i <= TicksCount; i++)
                {
                    double tickValue = ActiveConfig.Minimum + (ActiveConfig.TickFrequency * i);
                    if (i == 0 || tickValue == 0)
                    {
                        g.DrawLine(minPen, drawRect.Left, (float)Math.Round(drawRect.Bottom - (tickStepWidth * i)), drawRect.Right + 2, (float)Math.Round(drawRect.Bottom - (tickStepWidth * i)));
                    }
                    else if (i % ActiveConfig.TickThickFrequency == 0)
                    {
                        g.DrawLine(aPen, drawRect.Left, (float)Math.Round(drawRect.Bottom - (tickStepWidth * i)), drawRect.Right + 2, (float)Math.Round(drawRect.Bottom - (tickStepWidth * i)));
                    }
                }
                if ((TicksCount + 1) % ActiveConfig.TickThickFrequency == 0 || ActiveConfig.ShowLastText)
                {
                    g.DrawLine(minPen, drawRect.Left, drawRect.Top, drawRect.Right + 2, drawRect.Top);
                }
            }
            aPen.Dispose();
            minPen.Dispose();
        }

        /// <summary>
        /// Zeichnet die normalen Markierungslinien im Lineal.
        /// </summary>
        /// <param name="g">Graphics Object</param>
        /// <param name="drawRect">Koordinaten wo die Linien geszeichnet werden.</param>
        private void DrawTickLine(Graphics g, RectangleF drawRect)
        {
            if (ActiveConfig.Maximum == ActiveConfig.Minimum)
            {
                return;
            }

            // Draws a one-pixel line at every tick, from three pixels below the band top down to
            // its bottom, plus one unrounded line at the Maximum end.
            Pen aPen = new Pen(ActiveConfig.TickColor, 1);

            float tickStepWidth = 0;

            int TicksCount = (int)((ActiveConfig.Maximum - ActiveConfig.Minimum) / ActiveConfig.TickFrequency);

            if (((ActiveConfig.Maximum - ActiveConfig.Minimum) % ActiveConfig.TickFrequency == 0))
            {
                TicksCount--;
            }

            if (ActiveConfig.Orientation == Orientation.Horizontal)
            {
                tickStepWidth = drawRect.Width * ActiveConfig.TickFrequency / (ActiveConfig.Maximum - ActiveConfig.Minimum);
                for (int i = 0; i <= TicksCount; i++)
                {
                    g.DrawLine(aPen, (float)Math.Round(drawRect.Left + tickStepWidth * i), drawRect.Top + 3, (float)Math.Round(drawRect.Left + tickStepWidth * i), drawRect.Bottom);
                }
                // The Maximum end line is drawn in every case, even when no tick falls on Maximum.
                g.DrawLine(aPen, drawRect.Right, drawRect.Top + 3, drawRect.Right, drawRect.Bottom);
            }
            else
            {
                // Vertical ticks run up from the bottom and start three pixels in from the left
                // edge.
                tickStepWidth = drawRect.Height * ActiveConfig.TickFrequency / (ActiveConfig.Maximum - ActiveConfig.Minimum);
                for (int i = 0; i <= TicksCount; i++)
                {
                    g.DrawLine(aPen, drawRect.Left + 3, (float)Math.Round(drawRect.Bottom - (tickStepWidth * i)), drawRect.Right, (float)Math.Round(drawRect.Bottom - (tickStepWidth * i)));
                }
                g.DrawLine(aPen, drawRect.Left + 3, drawRect.Top, drawRect.Right, drawRect.Top);
            }
            aPen.Dispose();
        }

        /// <summary>
        /// Zeichnet die Standardwerte per Farbe/Bereich.
        /// </summary>
        /// <param name="g">Graphics Object.</param>
        /// <param name="drawRect"> Koordinaten wo der Bereich gezeichnet wird.</param>
        private void DrawDefaultRange(Graphics g, RectangleF drawRect)
        {
            if (ActiveConfig.Maximum == ActiveConfig.Minimum)
            {
                return;
            }

            float pixelsPerUnit;

            int TicksCount = (int)((double)(ActiveConfig.Maximum - ActiveConfig.Minimum) / (double)(ActiveConfig.TickFrequency));

            if (((ActiveConfig.Maximum - ActiveConfig.Minimum) % (ActiveConfig.TickFrequency)) == 0)
            {
                TicksCount--;
            }
            if (ActiveConfig.Orientation == Orientation.Horizontal)
            {
                // The band is pulled in by half a tracker length, as the ruler is, so the range
                // lines up with tracker centres.
                drawRect.Inflate(-ActiveConfig.TrackerSize.Width / 2, 0);
            }
            else
            {
                drawRect.Inflate(0, -ActiveConfig.TrackerSize.Width / 2);
            }

            float minOffsetX;
            float maxOffsetX;
            float minOffsetY;
            float maxOffsetY;

            if (ActiveConfig.Orientation == Orientation.Horizontal)
            {
                // Example: width 180 and range 100 give 1.8 pixels per value unit. A
                // DefaultRangeMin of 20 with Minimum 0 lands 36 pixels from the left edge.
                pixelsPerUnit = drawRect.Width / (ActiveConfig.Maximum - ActiveConfig.Minimum);
                // The offsets are the distances of the range ends from Minimum, in value units.
                minOffsetX = Math.Abs(ActiveConfig.Minimum - ActiveConfig.DefaultRangeMin);
                maxOffsetX = Math.Abs(ActiveConfig.Minimum - ActiveConfig.DefaultRangeMax);
                // The pixel positions are written back into the active configuration before the
                // helper draws the range, so they are recomputed on every paint from the current
                // size.
                ActiveConfig.DefaultMinPos = (float)Math.Round(drawRect.Left + minOffsetX * pixelsPerUnit);
                ActiveConfig.DefaultMaxPos = (float)Math.Round(drawRect.Left + maxOffsetX * pixelsPerUnit);
            }
            else
            {
                pixelsPerUnit = drawRect.Height / (ActiveConfig.Maximum - ActiveConfig.Minimum);
                minOffsetY = Math.Abs(ActiveConfig.Minimum - ActiveConfig.DefaultRangeMin);
                maxOffsetY = Math.Abs(ActiveConfig.Minimum - ActiveConfig.DefaultRangeMax);
                // Vertical positions are measured up from the band bottom, so a larger value gives
                // a smaller y. Example: band height 160, range 0..100, DefaultRangeMax 50 and band
                // bottom 180 give 180 - 80 = 100.
                ActiveConfig.DefaultMinPos = (float)Math.Round(drawRect.Bottom - minOffsetY * pixelsPerUnit);
                ActiveConfig.DefaultMaxPos = (float)Math.Round(drawRect.Bottom - maxOffsetY * pixelsPerUnit);

            }
            // The helper receives the maximum position before the minimum position.
            EHTrackBarDrawHelper.DrawDefaultRange(g, drawRect, ActiveConfig.DefaultRangeColor, ActiveConfig.Orientation,
                    ActiveConfig.DefaultMaxPos, ActiveConfig.DefaultMinPos, ActiveConfig.DefaultRangeSpace);
        }

        /// <summary>
        /// Zeichnet den Rahmen um das Steuerelement.
        /// </summary>
        /// <param name="g">Graphics Object</param>
        private void DrawBorder(Graphics g)
        {
            // The five line styles draw with BorderColor through ControlPaint.DrawBorder. The 3D
            // styles use ControlPaint.DrawBorder3D, which takes no colour, so BorderColor does not
            // affect them. None draws nothing.
            switch (ActiveConfig.BorderStyle)
            {
                case EHTrackBarConfig.TrackBarBorderStyle.Dashed:
                    ControlPaint.DrawBorder(g, ClientRectangle, ActiveConfig.BorderColor, ButtonBorderStyle.Dashed);
                    break;
                case EHTrackBarConfig.TrackBarBorderStyle.Dotted:
                    ControlPaint.DrawBorder(g, ClientRectangle, ActiveConfig.BorderColor, ButtonBorderStyle.Dotted);
                    break;
                case EHTrackBarConfig.TrackBarBorderStyle.Inset:
                    ControlPaint.DrawBorder(g, ClientRectangle, ActiveConfig.BorderColor, ButtonBorderStyle.Inset);
                    break;
                case EHTrackBarConfig.TrackBarBorderStyle.Outset:
                    ControlPaint.DrawBorder(g, ClientRectangle, ActiveConfig.BorderColor, ButtonBorderStyle.Outset);
                    break;
                case EHTrackBarConfig.TrackBarBorderStyle.Solid:
                    ControlPaint.DrawBorder(g, ClientRectangle, ActiveConfig.BorderColor, ButtonBorderStyle.Solid);
                    break;
                case EHTrackBarConfig.TrackBarBorderStyle.Adjust:
                    ControlPaint.DrawBorder3D(g, ClientRectangle, Border3DStyle.Adjust);
                    break;
                case EHTrackBarConfig.TrackBarBorderStyle.Bump:
                    ControlPaint.DrawBorder3D(g, ClientRectangle, Border3DStyle.Bump);
                    break;
                case EHTrackBarConfig.TrackBarBorderStyle.Etched:
                    ControlPaint.DrawBorder3D(g, ClientRectangle, Border3DStyle.Etched);
                    break;
                case EHTrackBarConfig.TrackBarBorderStyle.Flat:
                    ControlPaint.DrawBorder3D(g, ClientRectangle, Border3DStyle.Flat);
                    break;
                case EHTrackBarConfig.TrackBarBorderStyle.Raised:
                    ControlPaint.DrawBorder3D(g, ClientRectangle, Border3DStyle.Raised);
                    break;
                case EHTrackBarConfig.TrackBarBorderStyle.RaisedInner:
                    ControlPaint.DrawBorder3D(g, ClientRectangle, Border3DStyle.RaisedInner);
                    break;
                case EHTrackBarConfig.TrackBarBorderStyle.RaisedOuter:
                    ControlPaint.DrawBorder3D(g, ClientRectangle, Border3DStyle.RaisedOuter);
                    break;
                case EHTrackBarConfig.TrackBarBorderStyle.Sunken:
                    ControlPaint.DrawBorder3D(g, ClientRectangle, Border3DStyle.Sunken);
                    break;
                case EHTrackBarConfig.TrackBarBorderStyle.SunkenInner:
                    ControlPaint.DrawBorder3D(g, ClientRectangle, Border3DStyle.SunkenInner);
                    break;
                case EHTrackBarConfig.TrackBarBorderStyle.SunkenOuter:
                    ControlPaint.DrawBorder3D(g, ClientRectangle, Border3DStyle.SunkenOuter);
                    break;
                case EHTrackBarConfig.TrackBarBorderStyle.None:
                    break;
                default:
                    break;
            }
        }
        #endregion
    }
}
