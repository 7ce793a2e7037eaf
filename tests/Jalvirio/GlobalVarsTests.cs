using System;
using System.Globalization;
using System.Threading;
using Jalvirio.Simu.Common;
using Xunit;

namespace Tests.Jalvirio
{
	public class GlobalVarsTests
	{
		[Fact]
		public void PCharToStringStopsAtNulButTheLengthFormDoesNot()
		{
			char[] buffer = { 'a', 'b', '\0', 'c' };
			Assert.Equal("ab", GlobalVars.PCharToString(buffer));
			Assert.Equal("ab\0", GlobalVars.PCharToString(buffer, 3));
			Assert.Equal("ab\0c", GlobalVars.PCharToString(buffer, 10));
		}

		[Fact]
		public void StringToFloatTakesPointAndCommaInEitherCulture()
		{
			CultureInfo saved = Thread.CurrentThread.CurrentCulture;
			try
			{
				foreach (string culture in new[] { "en-US", "de-DE" })
				{
					Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
					Assert.Equal(2.5f, GlobalVars.StringToFloat("2.5"));
					Assert.Equal(2.5f, GlobalVars.StringToFloat("2,5"));
				}
			}
			finally
			{
				Thread.CurrentThread.CurrentCulture = saved;
			}
		}

		[Fact]
		public void EveryMediaSizeHasADescriptionAndASize()
		{
			Assert.Equal("512 MB", MediaEnum.EN_MediaSize.Size51MB.GetDescription());
			Assert.Equal(MediaEnum.MAX_MEDIA_SIZES, Enum.GetValues(typeof(MediaEnum.EN_MediaSize)).Length);
			Assert.Equal(MediaEnum.MAX_MEDIA_SIZES, MediaEnum.MediaSizes.Length);
		}
	}
}
