/*
 * Checks two string helpers: building a string from a char buffer with and without a length, and
 * parsing floats where the comma is the decimal separator.
 */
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
			// Without a length the string stops at the first NUL. A length of 3 keeps the NUL, and
			// 10 is cut to the 4-char buffer.
			Assert.Equal("ab", GlobalVars.PCharToString(buffer));
			Assert.Equal("ab\0", GlobalVars.PCharToString(buffer, 3));
			Assert.Equal("ab\0c", GlobalVars.PCharToString(buffer, 10));
		}

		[Fact]
		public void StringToFloatTakesPointAndCommaWhereTheCommaSeparatesDecimals()
		{
			CultureInfo saved = Thread.CurrentThread.CurrentCulture;
			try
			{
				// de-DE uses the comma for decimals, yet "2.5" and "2,5" must both give 2.5. The
				// finally restores the culture for later tests on this thread.
				Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
				Assert.Equal(2.5f, GlobalVars.StringToFloat("2.5"));
				Assert.Equal(2.5f, GlobalVars.StringToFloat("2,5"));
			}
			finally
			{
				Thread.CurrentThread.CurrentCulture = saved;
			}
		}
	}
}
