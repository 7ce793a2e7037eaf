/*
 * Supplies the Windows Forms property grid, and any other TypeDescriptor consumer, with the list
 * of EHTrackBarConfig properties to show and how each is presented. The constructor calls Init
 * once, which builds one attribute array per property: category, display name, description,
 * usually a default value, and browsable and read-only flags. GetProperties pairs each property
 * name and type with its array through TypeDescriptor.CreateProperty and returns a new collection
 * on every call. GetPropertiesSupported returning true is what makes the grid expand a config
 * object into these rows. Init must run before GetProperties can be used, and the constructor
 * ensures this.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace EHTrackBar
{
    /// <summary>
    /// Converter for EHTrackBarConfig. Its job is property listing rather than value conversion:
    /// ConvertFrom and ConvertTo are not overridden, so any conversion actually performed is done
    /// by the base TypeConverter.
    /// </summary>
    public class EHTrackBarConfigTypeConverter : TypeConverter
    {
        #region Attributes
        /// <summary>
        /// Each of these fields holds the attribute array for exactly one EHTrackBarConfig
        /// property. Init fills them, and GetProperties passes them on unchanged. The same array
        /// instances are therefore reused by every descriptor this converter instance creates.
        /// </summary>
        Attribute[] m_keyAttrib;
        Attribute[] m_trackerAttrib;
        Attribute[] m_defaultValueAttrib;
        Attribute[] m_minimumAttrib;
        Attribute[] m_maximumAttrib;
        Attribute[] m_defaultRangeMinAttrib;
        Attribute[] m_defaultRangeMaxAttrib;
        Attribute[] m_defaultRangeColorAttrib;
        Attribute[] m_defaultRangeSpaceAttrib;
        Attribute[] m_textTickSpaceAttrib;
        Attribute[] m_largeChangeAttrib;
        Attribute[] m_smallChangeAttrib;
        Attribute[] m_orientationAttrib;
        Attribute[] m_borderStyleAttrib;
        Attribute[] m_trackerSizeAttrib;
        Attribute[] m_indentWidthAttrib;
        Attribute[] m_indentHeightAttrib;
        Attribute[] m_tickHeightAttrib;
        Attribute[] m_tickFrequencyAttrib;
        Attribute[] m_tickThickFrequencyAttrib;
        Attribute[] m_tickThickHeightAttrib;
        Attribute[] m_tickColorAttrib;
        Attribute[] m_trackLineHeightAttrib;
        Attribute[] m_trackerColorAttrib;
        Attribute[] m_trackLineColorAttrib;
        Attribute[] m_autoSizeAttrib;
        Attribute[] m_leftTopTextAttrib;
        Attribute[] m_leftBottomTextAttrib;
        Attribute[] m_rightBottomTextAttrib;
        Attribute[] m_rightTopTextAttrib;
        Attribute[] m_textFormatAttrib;
        Attribute[] m_textFrequencyAttrib;
        Attribute[] m_leftTextSpaceAttrib;
        Attribute[] m_rightTextSpaceAttrib;
        Attribute[] m_borderColorAttrib;
        Attribute[] m_tickStyleAttrib;
        Attribute[] m_textTickStyleAttrib;
        Attribute[] m_nameAttrib;
        Attribute[] m_activeAttrib;
        #endregion

        /// <summary>
        /// Every instance builds its own attribute arrays here, so the arrays are ready before the
        /// grid first calls GetProperties.
        /// </summary>
        public EHTrackBarConfigTypeConverter()
        {
            Init();
        }

        #region Init
        /// <summary>
        /// Fills every attribute field. All arrays use the "Behavior" category, so the grid groups
        /// all rows under one heading. Each DefaultValueAttribute is given a value of the
        /// property's exact type (float as 20.0f, int as 10). This matters because the grid
        /// compares the current value with the default using Equals, and a boxed int never equals a
        /// boxed float. A mismatch would show the value as changed at all times and make reset
        /// unusable.
        /// </summary>
        void Init()
        {
            // Name is a writable string whose default is "Default Konfiguration". A config still
            // carrying that text is treated by the grid as unchanged.
            m_nameAttrib = new Attribute[6] 
            {
                 new CategoryAttribute("Behavior"),
                 new DisplayNameAttribute("Name"), 
                 new DescriptionAttribute("Name der Konfiguration"),
                 new DefaultValueAttribute("Default Konfiguration"),
                 new BrowsableAttribute(true),
                 new ReadOnlyAttribute(false)
            };

            // Active is a bool that defaults to false, so only configs switched on are shown as
            // modified.
            m_activeAttrib = new Attribute[6] 
            {
                 new CategoryAttribute("Behavior"),
                 new DisplayNameAttribute("Aktiv"), 
                 new DescriptionAttribute("Konfiguration ist aktiv"),
                 new DefaultValueAttribute(false),
                 new BrowsableAttribute(true),
                 new ReadOnlyAttribute(false)
            };

            // Key has five attributes rather than six because it carries no DefaultValueAttribute.
            // Being read-only, it is shown in the grid but cannot be edited there. GetProperties
            // pairs it with the type Guid.
            m_keyAttrib = new Attribute[5] 
            {
                 new CategoryAttribute("Behavior"),
                 new DisplayNameAttribute("Key"), 
                 new DescriptionAttribute("Eindeutiger Key"),
                 new BrowsableAttribute(true),
                 new ReadOnlyAttribute(true)
            };

            // The default is the system color SystemColors.ActiveBorder. Color.Equals also
            // compares how a color was created, so a Color.FromArgb value with the same ARGB would
            // still count as different from this default.
            m_borderColorAttrib = new Attribute[6]
            {
                new CategoryAttribute("Behavior"),
                new DisplayNameAttribute("Begrenzungslinienfarbe"),
                new DescriptionAttribute("Begrenzungslinienfarbe"),
                new DefaultValueAttribute(System.Drawing.SystemColors.ActiveBorder),
                new BrowsableAttribute(true),
                new ReadOnlyAttribute(false)
            };

            // TickStyle here is the Windows Forms enum. The grid therefore offers its members as a
            // drop-down, with TopLeft as the default.
            m_tickStyleAttrib = new Attribute[6]
            {
                new CategoryAttribute("Behavior"),
                new DisplayNameAttribute("TickStyle"),
                new DescriptionAttribute("TickStyle"),
                new DefaultValueAttribute(TickStyle.TopLeft),
                new BrowsableAttribute(true),
                new ReadOnlyAttribute(false)
            };

            // TextTickStyle reuses the same Windows Forms TickStyle enum and the same TopLeft
            // default, but it is a separate property with its own attribute array.
            m_textTickStyleAttrib = new Attribute[6]
            {
                 new CategoryAttribute("Behavior"),
                 new DisplayNameAttribute("TextTickStyle"),
                 new DescriptionAttribute("TextTickStyle"),
                 new DefaultValueAttribute(TickStyle.TopLeft),
                 new BrowsableAttribute(true),
                 new ReadOnlyAttribute(false)
            };

            // The tracker type is an enum nested in EHTrackBarConfig. Its default, LeftTriangle,
            // must be of that enum type to compare equal to the property value.
            m_trackerAttrib = new Attribute[6] 
            {
                 new CategoryAttribute("Behavior"),
                 new DisplayNameAttribute("TrackerTyp"), 
                 new DescriptionAttribute("Welcher TrackerTyp verwendet wird. Pin, Dreieck..."),
                 new DefaultValueAttribute(EHTrackBarConfig.Tracker.LeftTriangle),
                 new BrowsableAttribute(true),
                 new ReadOnlyAttribute(false)
            };

            // An int default for the int TrackLineHeight property. It is registered near the end
            // of GetProperties rather than next to the other tracker settings.
            m_trackLineHeightAttrib = new Attribute[6]
            {
                 new CategoryAttribute("Behavior"),
                 new DisplayNameAttribute("Trackerlinienhöhe"), 
                 new DescriptionAttribute("Trackerlinienhöhe"),
                 new DefaultValueAttribute(10),
                 new BrowsableAttribute(true),
                 new ReadOnlyAttribute(false)
            };

             // The starting value defaults to 20, which lies inside the default Minimum of 10 and
             // Maximum of 100.
             m_defaultValueAttrib = new Attribute[6] 
            {
                 new CategoryAttribute("Behavior"),
                 new DisplayNameAttribute("Einstiegswert"), 
                 new DescriptionAttribute("Der Einstiegswert"),
                 new DefaultValueAttribute(20.0f),
                 new BrowsableAttribute(true),
                 new ReadOnlyAttribute(false)
            };

             // Minimum is read-only, so the grid displays 10 by default but offers no way to edit
             // it. Maximum, by contrast, stays writable.
             m_minimumAttrib = new Attribute[6] 
            {
                 new CategoryAttribute("Behavior"),
                 new DisplayNameAttribute("Minimumwert"), 
                 new DescriptionAttribute("Minimumwert"),
                 new DefaultValueAttribute(10.0f),
                 new BrowsableAttribute(true),
                 new ReadOnlyAttribute(true)
            };

             // The DefaultValueAttribute is listed before the DescriptionAttribute here. The order
             // inside the array does not matter, because attributes are looked up by type.
             m_maximumAttrib = new Attribute[6] 
            {
                 new CategoryAttribute("Behavior"),
                 new DisplayNameAttribute("Maximumwert"), 
                 new DefaultValueAttribute(100.0f),
                 new DescriptionAttribute("Maximumwert"),
                 new BrowsableAttribute(true),
                 new ReadOnlyAttribute(false)
            };

              // With the defaults, the default range runs from 40 to 80. This is a 40-unit band
              // inside the 10 to 100 scale.
              m_defaultRangeMinAttrib = new Attribute[6] 
            {
                 new CategoryAttribute("Behavior"),
                 new DisplayNameAttribute("Standardwertebercih Minimum"), 
                 new DescriptionAttribute("Standardwertebercih Minimum"),
                 new DefaultValueAttribute(40.0f),
                 new BrowsableAttribute(true),
                 new ReadOnlyAttribute(false)
            };

              m_defaultRangeMaxAttrib = new Attribute[6] 
            {
                 new CategoryAttribute("Behavior"),
                 new DisplayNameAttribute("Standardwertebereich Maximum"), 
                 new DescriptionAttribute("Standardwertebereich Maximum"),
                 new DefaultValueAttribute(80.0f),
                 new BrowsableAttribute(true),
                 new ReadOnlyAttribute(false)
            };

              // This color is drawn for the default range band, while the next attribute array
              // sets its distance from the track line.
              m_defaultRangeColorAttrib = new Attribute[6] 
            {
                 new CategoryAttribute("Behavior"),
                 new DisplayNameAttribute("Standardwertebereich Farbe"), 
                 new DescriptionAttribute("Standardwertebereich Farbe"),
                 new DefaultValueAttribute(System.Drawing.Color.Black),
                 new BrowsableAttribute(true),
                 new ReadOnlyAttribute(false)
            };

                m_defaultRangeSpaceAttrib = new Attribute[6] 
            {
                 new CategoryAttribute("Behavior"),
                 new DisplayNameAttribute("Standardwertebereichabstand"), 
                 new DescriptionAttribute("Abstand zwischen Standardwertebereichsbalken und Tracker Linie"),
                 new DefaultValueAttribute(2.0f),
                 new BrowsableAttribute(true),
                 new ReadOnlyAttribute(false)
            };

            // A float gap between the tick marks and their labels, defaulting to 15.
            m_textTickSpaceAttrib = new Attribute[6] 
            {
                 new CategoryAttribute("Behavior"),
                 new DisplayNameAttribute("Tick Text Abstand"), 
                 new DescriptionAttribute("Abstand Text zu den Ticks"),
                 new DefaultValueAttribute(15.0f),
                 new BrowsableAttribute(true),
                 new ReadOnlyAttribute(false)
            };

            // LargeChange is read-only with a default of 2, while SmallChange below stays editable
            // with a default of 1.
            m_largeChangeAttrib = new Attribute[6] 
            {
                 new CategoryAttribute("Behavior"),
                 new DisplayNameAttribute("Tickveränderung groß"), 
                 new DescriptionAttribute("Großer Abstand Schritte "),
                 new DefaultValueAttribute(2.0f),
                 new BrowsableAttribute(true),
                 new ReadOnlyAttribute(true)
            };

            m_smallChangeAttrib = new Attribute[6] 
            {
                 new CategoryAttribute("Behavior"),
                 new DisplayNameAttribute("Tickveränderung klein"), 
                 new DescriptionAttribute("Kleiner Abstand Schritte "),
                 new DefaultValueAttribute(1.0f),
                 new BrowsableAttribute(true),
                 new ReadOnlyAttribute(false)
            };

             // Uses the Windows Forms Orientation enum, with Vertical as the default.
             m_orientationAttrib = new Attribute[6] 
            {
                 new CategoryAttribute("Behavior"),
                 new DisplayNameAttribute("Trackerlinie Ausrichtung"), 
                 new DescriptionAttribute("Orientierung der Trackerlinie"),
                 new DefaultValueAttribute(Orientation.Vertical),
                 new BrowsableAttribute(true),
                 new ReadOnlyAttribute(false)
            };

            // The border style is an enum nested in EHTrackBarConfig, with None as the default.
            m_borderStyleAttrib = new Attribute[6] 
            {
                 new CategoryAttribute("Behavior"),
                 new DisplayNameAttribute("Begrenzungslinieneigenschaft"), 
                 new DescriptionAttribute("Begrenzungslinieneigenschaft"),
                 new DefaultValueAttribute(EHTrackBarConfig.TrackBarBorderStyle.None),
                 new BrowsableAttribute(true),
                 new ReadOnlyAttribute(false)
            };

            // Size is a struct, so the default 16 by 16 compares by value. Any Size of 16 by 16
            // counts as unchanged.
            m_trackerSizeAttrib = new Attribute[6] 
            {
                 new CategoryAttribute("Behavior"),
                 new DisplayNameAttribute("Trackerlinie Größe"), 
                 new DescriptionAttribute("Trackerlinie Größe"),
                 new DefaultValueAttribute(new System.Drawing.Size(16,16)),
                 new BrowsableAttribute(true),
                 new ReadOnlyAttribute(false)
            };

            // The horizontal and vertical indents are ints, with defaults of 20 and 60.
            m_indentWidthAttrib = new Attribute[6] 
            {
                 new CategoryAttribute("Behavior"),
                 new DisplayNameAttribute("Abstand horizontal"), 
                 new DescriptionAttribute("Abstand horizontal"),
                 new DefaultValueAttribute(20),
                 new BrowsableAttribute(true),
                 new ReadOnlyAttribute(false)
            };

             m_indentHeightAttrib = new Attribute[6] 
            {
                 new CategoryAttribute("Behavior"),
                 new DisplayNameAttribute("Abstand vertikal"), 
                 new DescriptionAttribute("Abstand vertikal"),
                 new DefaultValueAttribute(60),
                 new BrowsableAttribute(true),
                 new ReadOnlyAttribute(false)
            };

            m_tickHeightAttrib = new Attribute[6] 
            {
                 new CategoryAttribute("Behavior"),
                 new DisplayNameAttribute("Tickhöhe"), 
                 new DescriptionAttribute("Tickhöhe"),
                 new DefaultValueAttribute(10),
                 new BrowsableAttribute(true),
                 new ReadOnlyAttribute(false)
            };

            // Thin ticks default to every 1.0 units and thick ticks to every 5.0. On the default
            // 10 to 100 scale, that gives 91 thin positions, of which 10, 15, and so on up to 100
            // fall on the thick frequency.
            m_tickFrequencyAttrib = new Attribute[6] 
            {
                 new CategoryAttribute("Behavior"),
                 new DisplayNameAttribute("Tickfrequenz"), 
                 new DescriptionAttribute("Tickfrequenz"),
                 new DefaultValueAttribute(1.0f),
                 new BrowsableAttribute(true),
                 new ReadOnlyAttribute(false)
            };

            m_tickThickFrequencyAttrib = new Attribute[6] 
            {
                 new CategoryAttribute("Behavior"),
                 new DisplayNameAttribute("Tickfrequenz der dicken Striche"), 
                 new DescriptionAttribute("Dicke Tickfrequenz"),
                 new DefaultValueAttribute(5.0f),
                 new BrowsableAttribute(true),
                 new ReadOnlyAttribute(false)
            };

            // Despite its name, TickThickHeight is a float property, so its default is written as
            // 1.0f rather than 1.
            m_tickThickHeightAttrib = new Attribute[6] 
            {
                 new CategoryAttribute("Behavior"),
                 new DisplayNameAttribute("Dicke der Striche"), 
                 new DescriptionAttribute("Dicke der dicken Striche"),
                 new DefaultValueAttribute(1.0f),
                 new BrowsableAttribute(true),
                 new ReadOnlyAttribute(false)
            };

            m_tickColorAttrib = new Attribute[6] 
            {
                 new CategoryAttribute("Behavior"),
                 new DisplayNameAttribute("Strichfarbe"), 
                 new DescriptionAttribute("Strichfarbe"),
                 new DefaultValueAttribute(System.Drawing.Color.Black),
                 new BrowsableAttribute(true),
                 new ReadOnlyAttribute(false)
            };

            // TickColor, TrackerColor and TrackLineColor all default to Color.Black. Each still
            // has its own array because the display names differ.
            m_trackerColorAttrib = new Attribute[6] 
            {
                 new CategoryAttribute("Behavior"),
                 new DisplayNameAttribute("Tracker Hintergrundfarbe"), 
                 new DescriptionAttribute("Tracker Hintergrundfarbe"),
                 new DefaultValueAttribute(System.Drawing.Color.Black),
                 new BrowsableAttribute(true),
                 new ReadOnlyAttribute(false)
            };

            m_trackLineColorAttrib = new Attribute[6] 
            {
                 new CategoryAttribute("Behavior"),
                 new DisplayNameAttribute("Tracklinienfarbe"), 
                 new DescriptionAttribute("Tracklinienfarbe"),
                 new DefaultValueAttribute(System.Drawing.Color.Black),
                 new BrowsableAttribute(true),
                 new ReadOnlyAttribute(false)
            };

            // A bool default of false, matching the bool AutoSize property registered in
            // GetProperties.
            m_autoSizeAttrib = new Attribute[6] 
            {
                 new CategoryAttribute("Behavior"),
                 new DisplayNameAttribute("Autosize"), 
                 new DescriptionAttribute("Autosize verhindert das die Größe verändert werden kann"),
                 new DefaultValueAttribute(false),
                 new BrowsableAttribute(true),
                 new ReadOnlyAttribute(false)
            };

            // The four corner texts default to "mA" at the top left, nothing at the bottom left,
            // "Min" at the bottom right and "Max" at the top right.
            m_leftTopTextAttrib = new Attribute[6] 
            {
                 new CategoryAttribute("Behavior"),
                 new DisplayNameAttribute("Text links oben"), 
                 new DescriptionAttribute("Linker Top Text"),
                 new DefaultValueAttribute("mA"),
                 new BrowsableAttribute(true),
                 new ReadOnlyAttribute(false)
            };

            m_leftBottomTextAttrib = new Attribute[6] 
            {
                 new CategoryAttribute("Behavior"),
                 new DisplayNameAttribute("Text links unten"), 
                 new DescriptionAttribute("Linker Bottom Text"),
                 new DefaultValueAttribute(""),
                 new BrowsableAttribute(true),
                 new ReadOnlyAttribute(false)
            };

             m_rightBottomTextAttrib = new Attribute[6] 
            {
                 new CategoryAttribute("Behavior"),
                 new DisplayNameAttribute("Text rechts unten"), 
                 new DescriptionAttribute("Rechter Bottom Text"),
                 new DefaultValueAttribute("Min"),
                 new BrowsableAttribute(true),
                 new ReadOnlyAttribute(false)
            };

            m_rightTopTextAttrib = new Attribute[6] 
            {
                 new CategoryAttribute("Behavior"),
                 new DisplayNameAttribute("Text rechts oben"), 
                 new DescriptionAttribute("Rechter Top Text"),
                 new DefaultValueAttribute("Max"),
                 new BrowsableAttribute(true),
                 new ReadOnlyAttribute(false)
            };

             // Read as a .NET custom numeric format, "00.000" pads to at least two integer digits
             // and exactly three decimals. For example, 5.5 would appear as 05.500.
             m_textFormatAttrib = new Attribute[6] 
            {
                 new CategoryAttribute("Behavior"),
                 new DisplayNameAttribute("Text Format"), 
                 new DescriptionAttribute("Text Format. Nachkommastellen"),
                 new DefaultValueAttribute("00.000"),
                 new BrowsableAttribute(true),
                 new ReadOnlyAttribute(false)
            };

            // Textfrequenz is an int with a default of 10, unlike the float tick frequencies
            // above.
            m_textFrequencyAttrib = new Attribute[6] 
            {
                 new CategoryAttribute("Behavior"),
                 new DisplayNameAttribute("Textfrequenz"), 
                 new DescriptionAttribute("Textfrequenz"),
                 new DefaultValueAttribute(10),
                 new BrowsableAttribute(true),
                 new ReadOnlyAttribute(false)
            };

             // LeftTextSpace and RightTextSpace are ints, so negative offsets are allowed. The
             // defaults are 40 on the left and -20 on the right.
             m_leftTextSpaceAttrib = new Attribute[6] 
            {
                 new CategoryAttribute("Behavior"),
                 new DisplayNameAttribute("Linker Text Abstand"), 
                 new DescriptionAttribute("Linker Text Abstand. Kann auch negativ sein"),
                 new DefaultValueAttribute(40),
                 new BrowsableAttribute(true),
                 new ReadOnlyAttribute(false)
            };

              m_rightTextSpaceAttrib = new Attribute[6] 
            {
                 new CategoryAttribute("Behavior"),
                 new DisplayNameAttribute("Rechter Text Abstand"), 
                 new DescriptionAttribute("Rechter Text Abstand. Kann auch negativ sein"),
                 new DefaultValueAttribute(-20),
                 new BrowsableAttribute(true),
                 new ReadOnlyAttribute(false)
            };
        }
        #endregion

        /// <summary>
        /// The conversion itself is left to the base TypeConverter methods, which this class does
        /// not override, so only what the base converts from is accepted.
        /// </summary>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return base.CanConvertFrom(context, sourceType);
        }

        /// <summary>
        /// Reports true for every destination type, including ones the base ConvertTo cannot
        /// handle. The base turns a string request into ToString() and throws NotSupportedException
        /// for types it does not support.
        /// </summary>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return true;
        }

        /// <summary>
        /// The property grid asks this first and only calls GetProperties when it is true.
        /// </summary>
        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// Builds the property list every time the grid asks. The value and attributes arguments
        /// are not consulted, so every config object gets the same full set of rows whatever filter
        /// is passed. Each CreateProperty call names a property on EHTrackBarConfig and its type.
        /// The name and type must match a property there for the descriptor to read and write it.
        /// </summary>
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            // Passing null gives an empty collection that can be added to. Each call creates a new
            // one, so the rows for one object are never mixed with those of another.
            PropertyDescriptorCollection properties = new PropertyDescriptorCollection(null);

            // Key is the first entry, so it heads the list whenever the collection is used in
            // insertion order.
            properties.Add(TypeDescriptor.CreateProperty(typeof(EHTrackBarConfig), "Key", typeof(Guid), m_keyAttrib));
 
            properties.Add(TypeDescriptor.CreateProperty(typeof(EHTrackBarConfig), "TrackerView", typeof(EHTrackBarConfig.Tracker), m_trackerAttrib));

            properties.Add(TypeDescriptor.CreateProperty(typeof(EHTrackBarConfig), "DefaultValue", typeof(float), m_defaultValueAttrib));

            // Minimum and Maximum are both typed float, matching the float defaults 10.0f and
            // 100.0f in their arrays.
            properties.Add(TypeDescriptor.CreateProperty(typeof(EHTrackBarConfig), "Minimum", typeof(float), m_minimumAttrib));

            properties.Add(TypeDescriptor.CreateProperty(typeof(EHTrackBarConfig), "Maximum", typeof(float), m_maximumAttrib));

            properties.Add(TypeDescriptor.CreateProperty(typeof(EHTrackBarConfig), "DefaultRangeMin", typeof(float), m_defaultRangeMinAttrib));

            properties.Add(TypeDescriptor.CreateProperty(typeof(EHTrackBarConfig), "DefaultRangeMax", typeof(float), m_defaultRangeMaxAttrib));

            // Color properties get the grid's built-in color editor from the System.Drawing.Color
            // type itself. Only the attribute array comes from this class.
            properties.Add(TypeDescriptor.CreateProperty(typeof(EHTrackBarConfig), "DefaultRangeColor", typeof(System.Drawing.Color), m_defaultRangeColorAttrib));

            properties.Add(TypeDescriptor.CreateProperty(typeof(EHTrackBarConfig), "DefaultRangeSpace", typeof(float), m_defaultRangeSpaceAttrib));

            properties.Add(TypeDescriptor.CreateProperty(typeof(EHTrackBarConfig), "TextTickSpace", typeof(float), m_textTickSpaceAttrib));

            properties.Add(TypeDescriptor.CreateProperty(typeof(EHTrackBarConfig), "LargeChange", typeof(float), m_largeChangeAttrib));

            properties.Add(TypeDescriptor.CreateProperty(typeof(EHTrackBarConfig), "SmallChange", typeof(float), m_smallChangeAttrib));

            // Orientation, BorderStyle and TrackerSize are typed with their enum or struct types,
            // so the grid chooses a matching editor for each.
            properties.Add(TypeDescriptor.CreateProperty(typeof(EHTrackBarConfig), "Orientation", typeof(Orientation), m_orientationAttrib));

            properties.Add(TypeDescriptor.CreateProperty(typeof(EHTrackBarConfig), "BorderStyle", typeof(EHTrackBarConfig.TrackBarBorderStyle), m_borderStyleAttrib));

            properties.Add(TypeDescriptor.CreateProperty(typeof(EHTrackBarConfig), "TrackerSize", typeof(System.Drawing.Size), m_trackerSizeAttrib));

            // IndentWidth, IndentHeight and TickHeight are registered as int. Their attribute
            // defaults are int literals to match.
            properties.Add(TypeDescriptor.CreateProperty(typeof(EHTrackBarConfig), "IndentWidth", typeof(int), m_indentWidthAttrib));

            properties.Add(TypeDescriptor.CreateProperty(typeof(EHTrackBarConfig), "IndentHeight", typeof(int), m_indentHeightAttrib));

            properties.Add(TypeDescriptor.CreateProperty(typeof(EHTrackBarConfig), "TickHeight", typeof(int), m_tickHeightAttrib));

            properties.Add(TypeDescriptor.CreateProperty(typeof(EHTrackBarConfig), "TickFrequency", typeof(float), m_tickFrequencyAttrib));

            properties.Add(TypeDescriptor.CreateProperty(typeof(EHTrackBarConfig), "TickThickFrequency", typeof(float), m_tickThickFrequencyAttrib));

            properties.Add(TypeDescriptor.CreateProperty(typeof(EHTrackBarConfig), "TickThickHeight", typeof(float), m_tickThickHeightAttrib));

            properties.Add(TypeDescriptor.CreateProperty(typeof(EHTrackBarConfig), "TickColor", typeof(System.Drawing.Color), m_tickColorAttrib));

            properties.Add(TypeDescriptor.CreateProperty(typeof(EHTrackBarConfig), "TrackerColor", typeof(System.Drawing.Color), m_trackerColorAttrib));

            properties.Add(TypeDescriptor.CreateProperty(typeof(EHTrackBarConfig), "TrackLineColor", typeof(System.Drawing.Color), m_trackLineColorAttrib));

            // AutoSize is registered as a bool, so the grid presents it as a true/false choice.
            properties.Add(TypeDescriptor.CreateProperty(typeof(EHTrackBarConfig), "AutoSize", typeof(bool), m_autoSizeAttrib));

            // The four corner texts and TextFormat are plain strings, so the grid edits them as
            // free text.
            properties.Add(TypeDescriptor.CreateProperty(typeof(EHTrackBarConfig), "LeftTopText", typeof(string), m_leftTopTextAttrib));

            properties.Add(TypeDescriptor.CreateProperty(typeof(EHTrackBarConfig), "LeftBottomText", typeof(string), m_leftBottomTextAttrib));

            properties.Add(TypeDescriptor.CreateProperty(typeof(EHTrackBarConfig), "RightBottomText", typeof(string), m_rightBottomTextAttrib));

            properties.Add(TypeDescriptor.CreateProperty(typeof(EHTrackBarConfig), "RightTopText", typeof(string), m_rightTopTextAttrib));

            properties.Add(TypeDescriptor.CreateProperty(typeof(EHTrackBarConfig), "TextFormat", typeof(string), m_textFormatAttrib));

            properties.Add(TypeDescriptor.CreateProperty(typeof(EHTrackBarConfig), "TextFrequency", typeof(int), m_textFrequencyAttrib));

            properties.Add(TypeDescriptor.CreateProperty(typeof(EHTrackBarConfig), "LeftTextSpace", typeof(int), m_leftTextSpaceAttrib));
         
            properties.Add(TypeDescriptor.CreateProperty(typeof(EHTrackBarConfig), "RightTextSpace", typeof(int), m_rightTextSpaceAttrib));

            // TrackLineHeight and BorderColor are added after the text settings, even though their
            // arrays were built earlier in Init. Only the Add order here decides the collection
            // order.
            properties.Add(TypeDescriptor.CreateProperty(typeof(EHTrackBarConfig), "TrackLineHeight", typeof(int), m_trackLineHeightAttrib));

            properties.Add(TypeDescriptor.CreateProperty(typeof(EHTrackBarConfig), "BorderColor", typeof(System.Drawing.Color), m_borderColorAttrib));

            // TickStyle and TextTickStyle share the Windows Forms TickStyle type but map to two
            // separate properties.
            properties.Add(TypeDescriptor.CreateProperty(typeof(EHTrackBarConfig), "TickStyle", typeof(TickStyle), m_tickStyleAttrib));

            properties.Add(TypeDescriptor.CreateProperty(typeof(EHTrackBarConfig), "TextTickStyle", typeof(TickStyle), m_textTickStyleAttrib));

            // Name and Active are added last, so they close the collection in insertion order.
            properties.Add(TypeDescriptor.CreateProperty(typeof(EHTrackBarConfig), "Name", typeof(string), m_nameAttrib));

            properties.Add(TypeDescriptor.CreateProperty(typeof(EHTrackBarConfig), "Active", typeof(bool), m_activeAttrib));

    
            // The collection returned contains exactly the 39 descriptors added above, one for
            // each attribute field.
            return properties;
        }
    }
}
