/*
 * Defines seven storage media sizes with display labels and byte counts, plus an extension method
 * that turns a size into its label by reading the member's Description attribute through
 * reflection.
 */
using System.ComponentModel;

namespace Jalvirio.Simu.Common
{
    public static class MediaEnum
    {
        public enum EN_MediaSize
        {
            [Description("256 MB")]
            Size256MB,
            [Description("512 MB")]
            Size512MB,
            [Description("1 GB")]
            Size1GB,
            [Description("2 GB")]
            Size2GB,
            [Description("8 GB")]
            Size8GB,
            [Description("16 GB")]
            Size16GB,
            [Description("32 GB")]
            Size32GB,
        }
        /// <summary>
        /// Equals the number of enum members and of MediaSizes entries.
        /// </summary>
        public const int MAX_MEDIA_SIZES = 7;
        
        /// <summary>
        /// Entries follow the enum's declaration order, so index 2, Size1GB, holds 1024000000.
        /// </summary>
        public static readonly long[] MediaSizes = { 
            256000000,512000000,1024000000,2048000000,8192000000,16384000000,32768000000
        };
        public static string GetDescription(this EN_MediaSize val)
        {
            var field = val.GetType().GetField(val.ToString());
            var descriptions = (DescriptionAttribute[])field.GetCustomAttributes(typeof(DescriptionAttribute), false);
            // Falls back to the member name when no Description attribute is present.
            if (descriptions.Length > 0)
            {
                return descriptions[0].Description;
            }
            else
            {
                return val.ToString();
            }
        }
    }


}
