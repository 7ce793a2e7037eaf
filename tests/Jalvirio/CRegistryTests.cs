/*
 * Tests a registry wrapper against a key under the current user hive. Values written with and
 * without a section must read back. Reads of a missing key, section or value must return the
 * caller's default and create nothing. Each test instance gets a new GUID-suffixed key, and
 * Dispose deletes that whole tree.
 */
using System;
using Microsoft.Win32;
using RegistryAccess;
using Xunit;

namespace Tests.Jalvirio
{
	public class CRegistryTests : IDisposable
	{
		/// <summary>
		/// The 32-hex-digit GUID suffix gives every test its own key, so repeated runs never see
		/// leftover values.
		/// </summary>
		private readonly string key = "Software\\JalvirioTests\\CRegistry" + Guid.NewGuid().ToString("N");

		public void Dispose()
		{
			// DeleteSubKeyTree throws on a missing key, so this check keeps Dispose from failing
			// when a test created nothing.
			if (Registry.CurrentUser.OpenSubKey(key) != null)
				Registry.CurrentUser.DeleteSubKeyTree(key);
		}

		[Fact]
		public void ValuesRoundTripWithAndWithoutSection()
		{
			CRegistry reg = new CRegistry();
			Assert.True(reg.Open(key));
			foreach (string section in new[] { null, "Sec" })
			{
				reg.WriteInteger(section, "Int", 42);
				reg.WriteBoolean(section, "Bool", true);
				reg.WriteString(section, "Str", section + "abc");
			}
			reg.Close();

			Assert.True(reg.Open(key, false));
			foreach (string section in new[] { null, "Sec" })
			{
				Assert.Equal(42, reg.ReadInteger(section, "Int", 0));
				Assert.True(reg.ReadBoolean(section, "Bool", false));
				// For section null the text is "abc" and for "Sec" it is "Secabc", so a mixed-up
				// section shows up as a wrong string.
				Assert.Equal(section + "abc", reg.ReadString(section, "Str", ""));
			}
			reg.Close();
		}

		[Fact]
		public void MissingKeySectionOrValueGiveDefaultsAndCreateNothing()
		{
			CRegistry reg = new CRegistry();
			// Open with false does not create the key, so it fails here, and reads after it still
			// return the default.
			Assert.False(reg.Open(key, false));
			Assert.Null(Registry.CurrentUser.OpenSubKey(key));
			Assert.Equal(7, reg.ReadInteger(null, "Int", 7));

			Assert.True(reg.Open(key));
			Assert.Equal(7, reg.ReadInteger("NoSec", "Int", 7));
			Assert.Equal("d", reg.ReadString(null, "Str", "d"));
			reg.WriteString(null, "Str", "text");
			// The stored value is the string "text"; reading it as a boolean must give true, the
			// default passed in.
			Assert.True(reg.ReadBoolean(null, "Str", true));
			reg.Close();
			Assert.Null(Registry.CurrentUser.OpenSubKey(key + "\\NoSec"));
		}
	}
}
