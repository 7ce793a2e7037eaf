/*
 * Holds one named set of trackbar settings as properties a property grid can edit under German
 * display names: the value range and start value, a highlighted default range, and the look of
 * ticks, texts, tracker and border. Both constructors run Init, which sets every field except the
 * key and the parent, so the Init values, not the field initializers, are what a new instance
 * carries. Most setters store the value as given. The range, step, size and tick setters clamp or
 * reject input so that minimum ≤ value ≤ maximum holds and heights and indents stay at or above a
 * floor. Validate pulls the default range inside minimum and maximum only when it is called.
 * Turning Active on asks the owning EHTrackBarConfigCollection to switch every other entry off.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel.Design;

namespace EHTrackBar
{
    /// <summary>
    /// Kept off the design surface and out of the toolbox; the TypeConverter attribute names the
    /// converter a property grid uses for instances of this class.
    /// </summary>
    [DesignTimeVisible(false)]
    [ToolboxItem(false)]
    [TypeConverter(typeof(EHTrackBarConfigTypeConverter))]
    public class EHTrackBarConfig
    {
        #region Vars
        /// <summary>
        /// Owning collection, read only by the Active setter to deactivate sibling configurations.
        /// It is null until assigned through Parent, and Init leaves it untouched.
        /// </summary>
        private EHTrackBarConfigCollection m_parent;
        /// <summary>
        /// Identity the collection uses to find this configuration and to decide which entry stays
        /// active. Each instance gets a fresh Guid, and Init does not reset it.
        /// </summary>
        private Guid m_key = Guid.NewGuid();
        /// <summary>
        /// Has no initializer of its own; Init gives it None.
        /// </summary>
        private TrackBarBorderStyle m_borderStyle;

        /// <summary>
        /// Init overwrites every initializer below, and both constructors call it. Where the two
        /// disagree, Init wins: the tracker size becomes 16x16 instead of 10x20, the indent width
        /// 60 instead of 20, the indent height 20 instead of 60, and the name "Default
        /// Konfiguration" instead of empty.
        /// </summary>
        private Tracker m_tracker = Tracker.LeftTriangle;
        private float m_value = 10.0f;
        private float m_minimum = 10.0f;       // Minimum des Tckbalken
        private float m_maximum = 100.0f;      // Maximum des Tckbalken
        private float m_defaultRangeMin = 40.0f; // Defaultbereich
        private float m_defaultRangeMax = 80.0f; // Defaultbereich
        /// <summary>
        /// Stored marker positions for the default range. Nothing in this class computes them; Init
        /// sets both to 0, and Browsable(false) hides them from the property grid.
        /// </summary>
        private float m_defaultRangeMinPos;      // Position des Markers
        private float m_defaultRangeMaxPos;      // Position des Markers
        private Color m_defaultRangeColor = Color.Black; // Farbe des Default Bereichs
        private float m_defaultRangeSpace = 2.0f; // Offset des Default Bereichs
        private float m_textTickSpace = 15f;    // Abstand der Tickspur zum Text
        private float m_largeChange = 2.0f;    // Strg + Keys für große Schritte
        private float m_smallChange = 1.0f;    // Keys für kleine Schritte

        private bool m_autoSize = false;
        private Orientation m_orientation = Orientation.Vertical;
        private Color m_borderColor = System.Drawing.SystemColors.ActiveBorder;
        private Size m_trackerSize = new Size( 10, 20 );
        private int m_indentWidth = 20;         // Abstand der Trackbar links und rechts
        private int m_indentHeight = 60;        // Abstand der Trackbar oben und unten
        private int m_tickHeight = 10;          // Höhedes Ticks
        private float m_tickFrequency = 1.0f;   // 1,5,10,25,50 etc.
        private float m_tickThickFrequency = 5f;// nach X Ticks kommt ein Dicker
        /// <summary>
        /// The TickThickHeight setter accepts only odd heights; the initial 1 meets that rule.
        /// </summary>
        private float m_tickThickHeight = 1;    // 1,3,5,7,9,11,13,15,17,19  
        private Color m_tickColor = Color.Black;
        private TickStyle m_tickStyle = TickStyle.TopLeft;
        private TickStyle m_textTickStyle = TickStyle.TopLeft;
        private int m_trackLineHeight = 10;     // Höe der Trackbalkenlinie
        private Color m_trackLineColor = Color.White;// Farbe des Trackbalkens
        private Color m_trackerColor = Color.Black;   // Farbe des Button
        private Color m_foreColor = Color.Black;    // Farbe der Schrift / Ticks / Begrenzung der Trackline
        private bool m_active = false;
        private string m_name = string.Empty;
        private String m_leftTopText = "mA";
        private String m_leftBottomText = String.Empty;
        private String m_rightTopText = "Max";
        private String m_rightBottomText = "Min";
        /// <summary>
        /// Format string kept for the value texts. The setter refuses null, so it holds a string
        /// from construction on.
        /// </summary>
        private String m_textFormat = "00.000";
        private int m_textFrequency = 10;
        /// <summary>
        /// Init replaces this Font with a newly created one during construction.
        /// </summary>
        private Font m_font = new Font( "Verdana", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ( (byte)( 0 ) ) );
        private int m_leftTextSpace = 40;       // Abstand des linksstehenden Texts
        private int m_rightTextSpace = -20;     // Position des rechtsstehenden Texts

        /// <summary>
        /// Starts true and is raised again whenever DefaultValue actually moves the stored value.
        /// Within this class, only the public setter can lower it.
        /// </summary>
        private bool m_hasStartValueChanged = true; // Startwert gesetzt ?
        private bool m_showFocusRectangle = false;
        private bool m_showNullValue = true;
        private bool m_showLastText = true;
        private bool m_controlValueChange = true;
        private Color m_maxValueTextColor = System.Drawing.Color.Red;
        private Color m_minValueTextColor = System.Drawing.Color.Red;
        private Color m_nullValueTextColor = System.Drawing.Color.Red;
        #endregion
        // Enums
        #region Enums
        public enum TrackBarBorderStyle
        {
            None,
            Dashed,
            Dotted,
            Inset,
            Outset,
            Solid,
            Adjust,
            Bump,
            Etched,
            Flat,
            Raised,
            RaisedInner,
            RaisedOuter,
            Sunken,
            SunkenInner,
            SunkenOuter
        }
        /// <summary>
        /// Shape choices for the tracker; Init selects LeftTriangle.
        /// </summary>
        public enum Tracker
        {
            Pill,
            LeftTriangle,
            RightTriangle,
            TopTriangle,
            BottomTriangle,
            HorizontalBar,
            VerticalBar,
            None
        }
        public enum CornerPosition
        {
            TopLeft,
            TopRight,
            BottomLeft,
            BottomRight,
            None
        }

        public enum LevelPosition
        {
            Left,
            Right,
            Top,
            Bottom,
            None
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Creates an inactive configuration with Init's defaults and a new key; Parent stays null.
        /// </summary>
        public EHTrackBarConfig()
        {
            Init();
        }
        // nur fuer Software bedienung
        public EHTrackBarConfig( bool activ )
        {
            Init();
            // Assigned to the field directly rather than through Active, so no parent notification
            // happens; Parent is still null at this point anyway.
            this.m_active = activ;
        }
        #endregion

        #region Init
        /// <summary>
        /// Resets every setting except the key and the parent. It writes the fields directly, so
        /// none of the property clamping or parent notification runs.
        /// </summary>
        private void Init()
        {
            m_tracker = Tracker.LeftTriangle;   // Button
            m_value = 10.0f;        // Anfangswert
            m_minimum = 10.0f;       // Minimum des Tckbalken
            m_maximum = 100.0f;      // Maximum des Tckbalken
            m_defaultRangeMin = 40.0f; // Defaultbereich
            m_defaultRangeMax = 80.0f; // Defaultbereich
            m_defaultRangeColor = Color.Black; // Farbe des Default Bereichs
            m_defaultRangeSpace = 2.0f; // Offset des Default Bereichs
            m_textTickSpace = 15f;    // Abstand der Tickspur zum Text
            m_largeChange = 2.0f;    // Strg + Keys für große Schritte
            m_smallChange = 1.0f;    // Keys für kleine Schritte

            m_orientation = Orientation.Vertical;
            m_borderStyle = TrackBarBorderStyle.None;
            m_borderColor = System.Drawing.SystemColors.ActiveBorder;
            // For a new instance, TrackLineHeight clamps against this 16x16 size; the initial
            // track line height of 10 fits under it.
            m_trackerSize = new Size( 16, 16 );
            m_indentWidth = 60;         // Abstand der Trackbar links und rechts
            m_indentHeight = 20;        // Abstand der Trackbar oben und unten
            m_tickHeight = 10;          // Höhedes Ticks
            m_tickFrequency = 1.0f;   // 1,5,10,25,50 etc.
            m_tickThickFrequency = 5f;// nach X Ticks kommt ein Dicker
            m_tickThickHeight = 1;    // 1,3,5,7,9,11,13,15,17,19  
            m_tickColor = Color.Black;
            m_tickStyle = TickStyle.TopLeft;
            m_textTickStyle = TickStyle.TopLeft;
            m_trackLineHeight = 10;     // Höe der Trackbalkenlinie
            m_trackLineColor = Color.White;// Farbe des Trackbalkens
            m_foreColor = Color.Black;    // Farbe der Schrift / Ticks / Begrenzung der Trackline
            m_trackerColor = Color.Black;   // Farbe des Button
            m_autoSize = false;
            m_leftTopText = "mA";
            m_leftBottomText = String.Empty;
            m_rightTopText = "Max";
            m_rightBottomText = "Min";
            m_textFormat = "00.000";
            m_textFrequency = 10;
            m_leftTextSpace = 40;       // Abstand des linksstehenden Texts
            m_rightTextSpace = -20;     // Position des rechtsstehenden Texts
            // Init always leaves the configuration inactive; only the bool constructor changes
            // this afterwards.
            m_active = false;
            m_name = "Default Konfiguration";
            m_hasStartValueChanged = true;
            m_font = new Font( "Verdana", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ( (byte)( 0 ) ) );
            // Both marker positions stay 0 until DefaultMinPos and DefaultMaxPos are assigned.
            m_defaultRangeMinPos = 0f;
            m_defaultRangeMaxPos = 0f;
            m_showNullValue = true;
            m_showLastText = true;
            m_controlValueChange = true;
            m_showFocusRectangle = false;
            m_maxValueTextColor = System.Drawing.Color.Red;
            m_minValueTextColor = System.Drawing.Color.Red;
            m_nullValueTextColor = System.Drawing.Color.Red;
        }
        #endregion
        // Validierung
        #region//  Validate
        public void Validate()
        {
            // Each end of the default range is compared only with its own limit. With Minimum 10
            // and DefaultRangeMin 5, DefaultRangeMin becomes 10.
            if ( m_defaultRangeMin < m_minimum )
                m_defaultRangeMin = m_minimum;

            // With Maximum 100 and DefaultRangeMax 120, DefaultRangeMax becomes 100.
            if ( m_defaultRangeMax > m_maximum )
                m_defaultRangeMax = m_maximum;
        }
        #endregion
        #region//  Properties
        #region Design
        #region //  MinValueTextColor
        /// <summary>
        /// Textfarbe des Minimalwerts
        /// </summary>
        [DisplayName( "Textfarbe Min Werts" )]
        [Description( "Textfarbe des Min Values" )]
        [Category( "Properties" )]
        public System.Drawing.Color MinValueTextColor
        {
            get
            {
                return m_minValueTextColor;
            }
            set
            {
                // The min, max and null value text colors all start red in Init and are stored
                // without checks.
                m_minValueTextColor = value;
            }
        }
        #endregion
        #region //  MaxValueTextColor
        /// <summary>
        /// Textfarbe des Maximalwerts
        /// </summary>
        [DisplayName( "Textfarbe Max Werts" )]
        [Description( "Textfarbe des Max Values" )]
        [Category( "Properties" )]
        public System.Drawing.Color MaxValueTextColor
        {
            get
            {
                return m_maxValueTextColor;
            }
            set
            {
                m_maxValueTextColor = value;
            }
        }
        #endregion
        #region //  NullValueTextColor
        /// <summary>
        /// Textfarbe des Nullwerts
        /// </summary>
        [DisplayName( "Textfarbe Null Werts" )]
        [Description( "Textfarbe des Max Values" )]
        [Category( "Properties" )]
        public System.Drawing.Color NullValueTextColor
        {
            get
            {
                return m_nullValueTextColor;
            }
            set
            {
                m_nullValueTextColor = value;
            }
        }
        #endregion
        #region //  ControlValueChange

        /// <summary>
        /// Plain flag, true after Init; the setter stores it without checks.
        /// </summary>
        [DisplayName( "Werteänderung kontrollieren" )]
        [Description( "Werteänderung kontrollieren" )]
        [Category( "Properties" )]
        public bool ControlValueChange
        {
            get
            {
                return m_controlValueChange;
            }
            set
            {
                m_controlValueChange = value;
            }
        }
        #endregion
        #region //  ShowFocusRectangle
        /// <summary>
        /// Focusrechteck zeichnen
        /// </summary>
        [DisplayName( "Focusrechteck zeichnen" )]
        [Description( "Soll ein Focusrechteck gezeichnet werden " )]
        [Category( "Properties" )]
        public bool ShowFocusRectangle
        {
            get
            {
                return m_showFocusRectangle;
            }
            set
            {
                m_showFocusRectangle = value;
            }
        }
        #endregion
        #region //  ShowNullValue
        /// <summary>
        /// Nullwert zeigen
        /// </summary>
        [DisplayName( "Nullwert zeigen" )]
        [Description( "Nullwert zeigen" )]
        [Category( "Properties" )]
        public bool ShowNullValue
        {
            get
            {
                return m_showNullValue;
            }
            set
            {
                m_showNullValue = value;
            }
        }
        #endregion
        #region //  ShowLastText
        /// <summary>
        /// Höchsten Textwert zeigen
        /// </summary>
        [DisplayName( "Höchsten Textwert zeigen" )]
        [Description( "Höchsten Textwert zeigen" )]
        [Category( "Properties" )]
        public bool ShowLastText
        {
            get
            {
                return m_showLastText;
            }
            set
            {
                m_showLastText = value;
            }
        }
        #endregion
        #region //  DefaultMaxPos
        /// <summary>
        /// Position des Markers für das Standardbereichsmaximum
        /// </summary>
        [Browsable( false )]
        public float DefaultMaxPos
        {
            get
            {
                return m_defaultRangeMaxPos;
            }
            // Stored as given, with no check against the range or the other marker.
            set
            {
                m_defaultRangeMaxPos = value;
            }
        }
        #endregion
        #region //  DefaultMinPos
        /// <summary>
        /// Position des Markers für das Standardbereichsminimum
        /// </summary>
        [Browsable( false )]
        public float DefaultMinPos
        {
            get
            {
                return m_defaultRangeMinPos;
            }
            set
            {
                m_defaultRangeMinPos = value;
            }
        }
        #endregion
        #region //  Font
        /// <summary>
        /// Schriftart
        /// </summary>
        [Category( "Properties" )]
        [DisplayName( "Schrift" )]
        [Description( "Schrift" )]
        public Font Font
        {
            get
            {
                return m_font;
            }
            // Accepts any Font reference, including null.
            set
            {
                m_font = value;
            }
        }
        #endregion
        #region //  ForeColor
        /// <summary>
        /// Vordergrundfarbe
        /// </summary>
        [Category( "Properties" )]
        [DisplayName( "Vordergrundfarbe" )]
        [Description( "Setzt die Farbe, die für den Text etc. zuständig ist" )]
        public Color ForeColor
        {
            get
            {
                return m_foreColor;
            }
            set
            {
                m_foreColor = value;
            }
        }
        #endregion
        #endregion

        #region Session
        #region //  Parent
        /// <summary>
        /// übergeordnete Kollektion
        /// </summary>
        [Browsable( false )]
        public EHTrackBarConfigCollection Parent
        {
            get
            {
                return this.m_parent;
            }
            // None of EHTrackBarConfigCollection's own methods assign this, so Active notifies a
            // collection only after Parent has been set explicitly.
            set
            {
                this.m_parent = value;
            }
        }
        #endregion
        #region //  Name
        /// <summary>
        /// Name der Konfiguration
        /// </summary>
        [Category( "Properties" )]
        [DisplayName( "Name" )]
        [Description( "Name der Konfiguration. Kann beim Umschalten verwendet werden" )]
        public string Name
        {
            get
            {
                return m_name;
            }
            // Null is accepted here; GetConfigByName skips entries whose name is null.
            set
            {
                m_name = value;
            }
        }
        #endregion
        #region //  Active
        /// <summary>
        /// Konfiguration aktiv/inaktiv
        /// </summary>
        [Category( "Properties" )]
        [DisplayName( "Aktiv" )]
        [Description( "Gibt an, ob die Konfiguration verwendet werden kann." )]
        public bool Active
        {
            get
            {
                return this.m_active;
            }
            // Turning Active on makes the parent set this entry to true and every other entry to
            // false. That call comes back into this setter for this entry with value true.
            set
            {
                // The early exit stops the call back from SetConfigActiv, which assigns true to
                // the already-active entry, from reaching the parent again and recursing.
                if ( this.m_active == value )
                    return;

                this.m_active = value;
                // Only activation is passed to the parent. Setting Active to false never touches
                // the parent or the other entries, so a collection can end up with no active
                // entry.
                if ( value && m_parent != null )
                    this.m_parent.SetConfigActiv( m_key );
            }
        }
        #endregion
        #region //  ConfigKey
        /// <summary>
        /// eindeutige Kennung der Konfiguration
        /// </summary>
        [Category( "Properties" )]
        [DisplayName( "Eindeutiger Schlüssel" )]
        [Description( "ID, die die Konfiguration eindeutig identifiziert." )]
        public Guid Key
        {
            get
            {
                return this.m_key;
            }
            // Replacing the key changes what GetConfigByKey and SetConfigActiv match for this
            // entry; no check for duplicate keys is made.
            set
            {
                this.m_key = value;
            }
        }
        #endregion
        #endregion

        #region Layout
        #region //  AutoSize
        /// <summary>
        /// automatische Größenanpassung
        /// </summary>
        [Category( "Properties" )]
        [DisplayName( "AutoGröße" )]
        [Description( "Macht die Größe unveränderbar." )]
        public bool AutoSize
        {
            get
            {
                return m_autoSize;
            }
            set
            {
                m_autoSize = value;
            }
        }
        #endregion
        #region // LeftTopText

        /// <summary>
        /// The four corner texts ignore null and keep their previous text, but an empty string is
        /// stored; the left-bottom text starts empty.
        /// </summary>
        [DisplayName( "Text links oben" )]
        [Description( "Text links oben." )]
        [Category( "Properties" )]
        public String LeftTopText
        {
            get
            {
                return m_leftTopText;
            }
            // Null is dropped without error; for example, after Init, assigning null leaves "mA"
            // in place.
            set
            {
                if ( value == null )
                    return;

                m_leftTopText = value;
            }
        }
        #endregion
        #region //  TrackerView
        /// <summary>
        /// Buttonview
        /// </summary>
        [Category( "Properties" )]
        [DisplayName( "Trackerbutton" )]
        [Description( "Ansicht des Trackerbuttons." )]
        public Tracker TrackerView
        {
            get
            {
                return this.m_tracker;
            }
            set
            {
                this.m_tracker = value;
            }
        }
        #endregion
        #region // LeftBottomText

        [DisplayName( "Text links unten" )]
        [Description( "Text links unten." )]
        [Category( "Properties" )]
        public String LeftBottomText
        {
            get
            {
                return m_leftBottomText;
            }
            set
            {
                if ( value == null )
                    return;

                m_leftBottomText = value;
            }
        }
        #endregion
        #region // RightTopText

        [Category( "Properties" )]
        [DisplayName( "Text rechts oben" )]
        [Description( "Text rechts oben." )]
        public String RightTopText
        {
            get
            {
                return m_rightTopText;
            }
            set
            {
                if ( value == null )
                    return;

                m_rightTopText = value;
            }
        }
        #endregion
        #region // RightBottomText

        [DisplayName( "Text rechts unten" )]
        [Description( "Text rechts unten." )]
        [Category( "Properties" )]
        public String RightBottomText
        {
            get
            {
                return m_rightBottomText;
            }
            set
            {
                if ( value == null )
                    return;

                m_rightBottomText = value;
            }
        }
        #endregion

        #region //  TextFormat

        [DisplayName( "Textformat" )]
        [Description( "Textformat, für die Einheiten." )]
        [Category( "Properties" )]
        public String TextFormat
        {
            get
            {
                return m_textFormat;
            }
            set
            {
                // Null is ignored so the stored format stays a string; its content is not checked
                // here.
                if ( value == null )
                    return;

                m_textFormat = value;
            }
        }
        #endregion


        #region //  TextTickSpace
        /// <summary>
        /// Abstand der Ticks zum Text
        /// </summary>
        [Category( "Properties" )]
        [DisplayName( "Text Tick Abstand" )]
        [Description( "Text Tick Abstand." )]
        public float TextTickSpace
        {
            get
            {
                return m_textTickSpace;
            }
            // Any float is stored, including zero or negative spacing.
            set
            {
                m_textTickSpace = value;
            }
        }

        #endregion
        #region //  RightTextSpace
        /// <summary>
        /// Position des rechstbündigen Textfeld
        /// </summary>
        [Category( "Properties" )]
        [DisplayName( "Rechter Text Abstand" )]
        [Description( "Rechter Text Abstand." )]
        public int RightTextSpace
        {
            get
            {
                return m_rightTextSpace;
            }
            // Negative values are allowed; Init sets -20.
            set
            {
                m_rightTextSpace = value;
            }
        }
        #endregion
        #region // //  LeftTextSpace
        /// <summary>
        /// Position des linksbündigen Textfeld
        /// </summary>
        [Category( "Properties" )]
        [DisplayName( "Linker Text Abstand" )]
        [Description( "Linker Text Abstand." )]
        public int LeftTextSpace
        {
            get
            {
                return m_leftTextSpace;
            }
            set
            {
                m_leftTextSpace = value;
            }
        }
        #endregion
        #region //  TextFrequency
        /// <summary>
        /// Texthäufigkeit
        /// </summary>
        [Category( "Properties" )]
        [DisplayName( "Texthäufigkeit" )]
        [Description( "Texthäufigkeit." )]
        public int TextFrequency
        {
            get
            {
                return m_textFrequency;
            }
            // Stored unchecked, so 0 or negative values are kept.
            set
            {
                m_textFrequency = value;
            }
        }
        #endregion
        #endregion

        #region //  Ticks
        #region //  TickThickHeight
        /// <summary>
        /// Dicker Tick
        /// </summary>
        [Category( "Properties" )]
        [DisplayName( "Dicke Tick Höhe" )]
        [Description( "Dicke Tick Höhe." )]
        public float TickThickHeight
        {
            get
            {
                return m_tickThickHeight;
            }
            // Even values are rejected by returning without storing: 3 is stored, while 4 and 0
            // are ignored. Because the check uses float modulo, 2.5 (remainder 0.5) and -3
            // (remainder -1) both pass.
            set
            {
                // nur unqute zahlen
                if ( value != 1 && value % 2 == 0 )
                    return;
                m_tickThickHeight = value;
            }
        }
        #endregion
        #region //  TickThickFrequency
        /// <summary>
        /// wird jeder X Lange Tick gezeichnet
        /// </summary>
        [Category( "Properties" )]
        [DisplayName( "Dicke Tick Häufigkeit" )]
        [Description( "Dicke Tick Häufigkeit." )]
        public float TickThickFrequency
        {
            get
            {
                return m_tickThickFrequency;
            }
            // Stored unchecked; Init sets 5.
            set
            {
                m_tickThickFrequency = value;
            }
        }
        #endregion
        #endregion

        #region //  Standardbereichsfarbe
        /// <summary>
        /// Standardbereichsfarbe
        /// </summary>
        [Category( "Properties" )]
        [DisplayName( "Standardbereichsfarbe" )]
        [Description( "Standardbereichsfarbe." )]
        public Color DefaultRangeColor
        {
            get
            {
                return m_defaultRangeColor;
            }
            set
            {
                m_defaultRangeColor = value;
            }
        }
        #endregion
        #region //  Standardbereichsabstand
        /// <summary>
        /// Standardbereichsabstand
        /// </summary>
        [Category( "Properties" )]
        [DisplayName( "Standardbereichsabstand" )]
        [Description( "Standardbereichssbatdn." )]
        public float DefaultRangeSpace
        {
            get
            {
                return m_defaultRangeSpace;
            }
            // Stored without checks; Init sets 2.
            set
            {
                m_defaultRangeSpace = value;
            }
        }
        #endregion
        #region //  DefaultRangeMax
        /// <summary>
        /// Standardbereichsmax
        /// </summary>
        [Category( "Properties" )]
        [DisplayName( "Standardbereichsmaximum" )]
        [Description( "Standardbereichsmaximum." )]
        public float DefaultRangeMax
        {
            get
            {
                return m_defaultRangeMax;
            }
            // Not checked against Maximum or DefaultRangeMin here; only Validate pulls it back to
            // Maximum.
            set
            {
                m_defaultRangeMax = value;
            }
        }
        #endregion
        #region //  DefaultRangeMin
        /// <summary>
        /// Standardbereichsmin
        /// </summary>
        [Category( "Properties" )]
        [DisplayName( "Standardbereichsminimum" )]
        [Description( "Standardbereichsminimum." )]
        public float DefaultRangeMin
        {
            get
            {
                return m_defaultRangeMin;
            }
            // Not checked against Minimum or DefaultRangeMax here; only Validate raises it to
            // Minimum.
            set
            {
                m_defaultRangeMin = value;
            }
        }
        #endregion
        #region//  LargeChange
        /// <summary>
        /// Schritt für das große bewegen
        /// </summary>
        [Category( "Properties" )]
        [DisplayName( "Große Schrittweite" )]
        [Description( "Große Schrittweite." )]
        public float LargeChange
        {
            get
            {
                return m_largeChange;
            }
            // A negative step is replaced by 1 instead of being clamped to 0: -3 becomes 1.0,
            // while 0 is kept.
            set
            {
                m_largeChange = value;

                if ( m_largeChange < 0 )
                    m_largeChange = 1.0f;
            }
        }
        #endregion
        #region//  SmallChange
        /// <summary>
        /// Schritt für kleinere bewegungen
        /// </summary>
        [Category( "Properties" )]
        [DisplayName( "Kleine Schrittweite" )]
        [Description( "Keine Schrittweite." )]
        public float SmallChange
        {
            get
            {
                return m_smallChange;
            }
            set
            {
                m_smallChange = value;
                // Same rule as LargeChange: -0.5 becomes 1.0, and 0 stays 0.
                if ( m_smallChange < 0 )
                    m_smallChange = 1.0f;
            }
        }
        #endregion
        #region // TrackLine
        #region //  TrackLineHeight
        /// <summary>
        /// Hohe der Trackbarlinie
        /// </summary>
        [Category( "Properties" )]
        [DisplayName( "Trackline Höhe" )]
        [Description( "Trackline Höhe." )]
        public int TrackLineHeight
        {
            get
            {
                return m_trackLineHeight;
            }
            // Keeps the line between 1 and the tracker height. With a 16x16 tracker, 20 becomes 16
            // and 0 becomes 1. The upper check runs last, so a tracker height of 0 would leave the
            // line at 0.
            set
            {
                // Assigning the current value skips the clamping entirely.
                if ( m_trackLineHeight != value )
                {
                    m_trackLineHeight = value;

                    if ( m_trackLineHeight < 1 )
                        m_trackLineHeight = 1;

                    // The limit is the tracker height at the time of this call; a smaller
                    // TrackerSize set later does not shrink the line again.
                    if ( m_trackLineHeight > m_trackerSize.Height )
                        m_trackLineHeight = m_trackerSize.Height;
                }
            }
        }
        #endregion
        #region//  TickColor
        /// <summary>
        /// Tickfarbe
        /// </summary>
        [DisplayName( "Tickfarbe" )]
        [Category( "Properties" )]
        [Description( "Tickfarbe." )]
        public Color TickColor
        {
            get
            {
                return m_tickColor;
            }
            // The comparison only avoids a redundant assignment; this setter raises no change
            // event.
            set
            {
                if ( m_tickColor != value )
                {
                    m_tickColor = value;
                }
            }
        }
        #endregion
        #region//  TickFrequency
        /// <summary>
        /// Tickhäufigkeit
        /// </summary>
        [Category( "Properties" )]
        [Description( "Tickhäufigkeit." )]
        [DisplayName( "Tickhäufigkeit" )]
        public float TickFrequency
        {
            get
            {
                return m_tickFrequency;
            }
            // Any float is stored, including 0 or negative values; Init sets 1.
            set
            {
                if ( m_tickFrequency != value )
                {
                    m_tickFrequency = value;
                }
            }
        }
        #endregion
        #region//  TickHeight
        /// <summary>
        /// Tickhöhe
        /// </summary>
        [Category( "Properties" )]
        [Description( "Tickhöhe." )]
        [DisplayName( "Tickhöhe" )]
        public int TickHeight
        {
            get
            {
                return m_tickHeight;
            }
            set
            {
                if ( m_tickHeight != value )
                {
                    m_tickHeight = value;
                    // Values below 1 become 1; for example, -5 is stored as 1.
                    if ( m_tickHeight < 1 )
                        m_tickHeight = 1;
                }
            }
        }
        #endregion
        #region//  IndentHeight
        /// <summary>
        /// Einzug Höhe
        /// </summary>
        [Category( "Properties" )]
        [Description( "Einzug Höhe." )]
        [DisplayName( "Einzug Höhe" )]
        public int IndentHeight
        {
            get
            {
                return m_indentHeight;
            }
            set
            {
                if ( m_indentHeight != value )
                {
                    m_indentHeight = value;
                    // A negative indent height is stored as 0.
                    if ( m_indentHeight < 0 )
                        m_indentHeight = 0;
                }
            }
        }
        #endregion
        #region//  IndentWidth
        /// <summary>
        /// Einzug Breite
        /// </summary>
        [Category( "Properties" )]
        [DisplayName( "Einzug Breite" )]
        [Description( "Einzug Breite." )]
        public int IndentWidth
        {
            get
            {
                return m_indentWidth;
            }
            set
            {
                if ( m_indentWidth != value )
                {
                    m_indentWidth = value;

                    // A negative indent width is stored as 0.
                    if ( m_indentWidth < 0 )
                        m_indentWidth = 0;
                }
            }
        }
        #endregion
        #region//  TrackerSize
        /// <summary>
        /// Größe des Buttons beim Buttonview Ecke und Pille
        /// </summary>
        [Category( "Properties" )]
        [Description( "Trackergröße." )]
        [DisplayName( "Trackergröße" )]
        public Size TrackerSize
        {
            get
            {
                return m_trackerSize;
            }
            set
            {
                if ( m_trackerSize != value )
                {
                    // For example, 20x10 becomes 20x20, while 10x20 is kept. The adjustment can
                    // write Height in place because m_trackerSize is a field holding the Size
                    // value, not a property returning a copy. TrackLineHeight is not clamped again
                    // afterwards.
                    m_trackerSize = value;
                    // Der Button muss mindestens so heiß sein wie breit
                    if ( m_trackerSize.Width > m_trackerSize.Height )
                        m_trackerSize.Height = m_trackerSize.Width;
                }
            }
        }
        #endregion
        #region//  TextTickStyle
        /// <summary>
        /// Ausrichtung der Textticks
        /// </summary>
        [Category( "Properties" )]
        [DisplayName( "Textausrichtung" )]
        [Description( "Textausrichtung." )]
        public TickStyle TextTickStyle
        {
            get
            {
                return m_textTickStyle;
            }
            set
            {
                if ( m_textTickStyle != value )
                {
                    m_textTickStyle = value;
                }
            }
        }
        #endregion
        #region//  TickStyle
        /// <summary>
        /// Ausrichtung des Ticks
        /// </summary>
        [Description( "Tickausrichtung." )]
        [Category( "Properties" )]
        [DisplayName( "Tickausrichtung" )]
        public TickStyle TickStyle
        {
            get
            {
                return m_tickStyle;
            }
            set
            {
                if ( m_tickStyle != value )
                {
                    m_tickStyle = value;
                }
            }
        }
        #endregion
        #region//  TackerColor
        /// <summary>
        /// Trackerfarbe
        /// </summary>
        [Description( "Trackerfarbe." )]
        [DisplayName( "Trackerfarbe" )]
        [Category( "Properties" )]
        public Color TrackerColor
        {
            get
            {
                return m_trackerColor;
            }
            set
            {
                if ( m_trackerColor != value )
                {
                    m_trackerColor = value;
                }
            }
        }
        #endregion
        #region//  Value
        /// <summary>
        /// Anfangswert
        /// </summary>
        [Description( "Anfangswert." )]
        [DisplayName( "Anfangswert" )]
        [Category( "Properties" )]
        public float DefaultValue
        {
            get
            {
                return m_value;
            }
            // Clamps into Minimum..Maximum and marks the start value as changed only when the
            // stored value really moves. With range 10..100 and current value 10: 5 clamps to 10,
            // so the flag is left as it was; 150 stores 100 and sets the flag; 50 stores 50 and
            // sets it.
            set
            {
                // Compares the raw input, so assigning the current value does nothing; an
                // out-of-range input still goes through the clamping below.
                if ( m_value != value )
                {
                    float oldValue = m_value;

                    if ( value < m_minimum )
                        m_value = m_minimum;
                    else if ( value > m_maximum )
                        m_value = m_maximum;
                    else
                        m_value = value;

                    // Compares the clamped result with the old value, so an input that clamps back
                    // to the current value does not raise the flag.
                    if ( oldValue != m_value )
                        m_hasStartValueChanged = true;
                }
            }
        }
        #endregion
        #region//  HasStartValueChanged
        /// <summary>
        /// Wurde der Startwert gesetzt
        /// </summary>
        [Browsable( false )]
        public bool HasStartValueChanged
        {
            get
            {
                return m_hasStartValueChanged;
            }
            // This setter is the only place in the class that can set the flag to false.
            set
            {
                m_hasStartValueChanged = value;
            }
        }
        #endregion
        #region//  Minimum
        /// <summary>
        /// Minimum
        /// </summary>
        [Description( "Minimum." )]
        [DisplayName( "Minimum" )]
        [Category( "Properties" )]
        public float Minimum
        {
            get
            {
                return m_minimum;
            }
            // Raising Minimum drags Maximum and the start value up with it: with maximum 100 and
            // value 50, setting 150 makes all three 150. The value is written to the field
            // directly, so HasStartValueChanged is not raised, and the default range is left for
            // Validate.
            set
            {
                m_minimum = value;
                if ( m_minimum > m_maximum )
                    m_maximum = m_minimum;

                if ( m_minimum > m_value )
                    m_value = m_minimum;
            }
        }
        #endregion
        #region//  Maximum
        /// <summary>
        /// Maximum
        /// </summary>
        [Description( "Maximum." )]
        [Category( "Properties" )]
        [DisplayName( "Maximum" )]
        public float Maximum
        {
            get
            {
                return m_maximum;
            }
            // Mirrors Minimum: with minimum 10 and value 50, setting 5 lowers both the value and
            // the minimum to 5. Each check compares against the new maximum, so the order of the
            // two checks does not change the result.
            set
            {
                m_maximum = value;
                if ( m_maximum < m_value )
                    m_value = m_maximum;

                if ( m_maximum < m_minimum )
                    m_minimum = m_maximum;
            }
        }
        #endregion

        #region//  Orientation
        /// <summary>
        /// Ausrichtung
        /// </summary>
        [Category( "Properties" )]
        [DisplayName( "Orientierung" )]
        [Description( "Orientierung." )]
        public Orientation Orientation
        {
            get
            {
                return m_orientation;
            }
            // Stored without checks and without adjusting the indents, sizes or tick styles.
            set
            {
                m_orientation = value;
            }
        }
        #endregion
        #region//  BorderStyle
        /// <summary>
        /// Typ der Umrandung des Tracker
        /// </summary>
        [Category( "Properties" )]
        [Description( "Begrenzungsstil." )]
        [DisplayName( "Begrenzungsstil" )]
        public TrackBarBorderStyle BorderStyle
        {
            get
            {
                return m_borderStyle;
            }
            // Init starts this at None; any enum value is stored.
            set
            {
                if ( m_borderStyle != value )
                {
                    m_borderStyle = value;
                }
            }
        }
        #endregion
        #region//  BorderColor
        /// <summary>
        /// Rahmenfarbe
        /// </summary>
        [Category( "Properties" )]
        [Description( "Begrenzungsfarbe." )]
        [DisplayName( "Begrenzungsfarbe" )]
        public Color BorderColor
        {
            get
            {
                return m_borderColor;
            }
            set
            {
                if ( value != m_borderColor )
                {
                    m_borderColor = value;
                }
            }
        }
        #endregion
        #region//  TrackLineColor
        /// <summary>
        /// Farbe der Trackline
        /// </summary>
        [Category( "Properties" )]
        [DisplayName( "Tracklinienfarbe" )]
        [Description( "Tracklinienfarbe." )]
        public Color TrackLineColor
        {
            get
            {
                return m_trackLineColor;
            }
            set
            {
                if ( value != m_trackLineColor )
                {
                    m_trackLineColor = value;
                }
            }
        }
        #endregion
        #endregion
        #endregion
    }
}
