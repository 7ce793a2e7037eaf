/*
 * Checks the setters and the type converter of EHTrackBarConfig. The first test traces how
 * Minimum, Maximum and DefaultValue keep each other in order, and when HasStartValueChanged is
 * raised. The second shows where the size, step, thickness and text setters clamp or reject input.
 * The third walks every descriptor the converter exposes, reading and writing each one against the
 * reflected property of the same name; Changed supplies the new value for each writable
 * descriptor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using EHTrackBar;
using Xunit;

namespace Tests.EHTrackBar
{
    public class EHTrackBarConfigTests
    {
        [Fact]
        public void RangeSetters_KeepMinimumValueMaximumOrdered()
        {
            EHTrackBarConfig config = new EHTrackBarConfig();
            // Cleared first, so the asserts below see only what the range setters themselves
            // raise.
            config.HasStartValueChanged = false;

            // Minimum pushes Maximum and the value up, Maximum pulls them down; neither raises
            // the start value flag.
            config.Minimum = 150;
            Assert.Equal(new float[] { 150, 150, 150 }, new[] { config.Minimum, config.DefaultValue, config.Maximum });
            config.Maximum = 5;
            Assert.Equal(new float[] { 5, 5, 5 }, new[] { config.Minimum, config.DefaultValue, config.Maximum });
            Assert.False(config.HasStartValueChanged);

            // A clamp back onto the stored value changes nothing.
            config.DefaultValue = 200;
            Assert.Equal(5, config.DefaultValue);
            Assert.False(config.HasStartValueChanged);

            config.Maximum = 100;
            // 120 is clamped to the new Maximum 100, which differs from the stored 5, so this time
            // the flag is raised.
            config.DefaultValue = 120;
            Assert.Equal(100, config.DefaultValue);
            Assert.True(config.HasStartValueChanged);
            // -3 is clamped up to Minimum, which is still 5 because raising Maximum to 100 left it
            // alone.
            config.DefaultValue = -3;
            Assert.Equal(5, config.DefaultValue);
        }

        [Fact]
        public void SizeAndStepSetters_Clamp()
        {
            EHTrackBarConfig config = new EHTrackBarConfig();

            config.TrackerSize = new Size(20, 16);
            // The height 16 is raised to the width 20, while the width is kept.
            Assert.Equal(new Size(20, 20), config.TrackerSize);
            config.TrackLineHeight = 30;
            Assert.Equal(20, config.TrackLineHeight);
            config.TrackLineHeight = 0;
            Assert.Equal(1, config.TrackLineHeight);
            config.TickHeight = -5;
            Assert.Equal(1, config.TickHeight);
            config.IndentWidth = -1;
            config.IndentHeight = -1;
            // Negative indents become 0, and the sum checks both at once.
            Assert.Equal(0, config.IndentWidth + config.IndentHeight);

            config.LargeChange = -3;
            Assert.Equal(1, config.LargeChange);
            // Unlike SmallChange, LargeChange keeps 0; only negative steps are raised to 1.
            config.LargeChange = 0;
            Assert.Equal(0, config.LargeChange);
            config.SmallChange = -3;
            Assert.Equal(1, config.SmallChange);

            // Only odd thicknesses are taken.
            config.TickThickHeight = 3;
            config.TickThickHeight = 4;
            config.TickThickHeight = 0;
            // The even values 4 and 0 are both refused, so the 3 set first remains.
            Assert.Equal(3, config.TickThickHeight);

            config.LeftTopText = null;
            // A null text is not stored; the property then reads "mA".
            Assert.Equal("mA", config.LeftTopText);
        }

        [Fact]
        public void TypeConverter_DescriptorsReadAndWriteConfig()
        {
            EHTrackBarConfig config = new EHTrackBarConfig();
            TypeConverter converter = TypeDescriptor.GetConverter(config);
            // GetConverter must resolve to the config's own converter, the one a PropertyGrid uses
            // to list its properties.
            Assert.IsType<EHTrackBarConfigTypeConverter>(converter);
            Assert.True(converter.GetPropertiesSupported());

            PropertyDescriptorCollection properties = converter.GetProperties(config);
            Assert.NotNull(properties.Find("TickThickHeight", false));
            Assert.NotNull(properties.Find("TextFrequency", false));
            foreach (PropertyDescriptor descriptor in properties)
            {
                // Each descriptor must match a public property with the same name and type; the
                // descriptor's name is the failure message, so a renamed or retyped entry shows up
                // here.
                PropertyInfo property = typeof(EHTrackBarConfig).GetProperty(descriptor.Name);
                Assert.True(property != null, descriptor.Name);
                Assert.True(property.PropertyType == descriptor.PropertyType, descriptor.Name);
                object current = property.GetValue(config, null);
                Assert.Equal(current, descriptor.GetValue(config));
                if (descriptor.IsReadOnly)
                {
                    continue;
                }
                object changed = Changed(descriptor.PropertyType, current);
                descriptor.SetValue(config, changed);
                // The value written through the descriptor must reach the real property, not just
                // the descriptor.
                Assert.True(changed.Equals(property.GetValue(config, null)), descriptor.Name);
                Assert.Equal(changed, descriptor.GetValue(config));
            }
        }

        /// <summary>
        /// A value other than current that no setter clamps when the descriptors are written in
        /// their listed order.
        /// </summary>
        private static object Changed(Type type, object current)
        {
            // Every float gets the same 31, so Minimum, Maximum and DefaultValue end up equal
            // whatever order they are written in, and no clamp moves any of them.
            if (type == typeof(float)) return 31f;
            if (type == typeof(int)) return 7;
            if (type == typeof(bool)) return !(bool)current;
            if (type == typeof(string)) return "x";
            if (type == typeof(Color)) return Color.Orange;
            // The height 12 is not below the width 9, so the TrackerSize clamp shown above leaves
            // this value unchanged.
            if (type == typeof(Size)) return new Size(9, 12);
            // Any other type is taken as an enum, and the first member that differs from current
            // is returned.
            foreach (object value in Enum.GetValues(type))
            {
                if (!value.Equals(current)) return value;
            }
            // Only an enum with a single member, equal to current, gets here; a type that is not
            // an enum already fails in Enum.GetValues.
            throw new NotSupportedException(type.Name);
        }
    }
}
