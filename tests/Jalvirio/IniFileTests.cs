/*
 * Tests an ini file reader and writer on files in a temp directory that each instance creates and
 * deletes. Unparsable values must fall back to defaults, names must match in any case, and a write
 * must change only its own line.
 */
using System;
using System.IO;
using IniFileSystem;
using Xunit;

namespace Tests.Jalvirio
{
	public class IniFileTests : IDisposable
	{
		private readonly string dir = Path.Combine(Path.GetTempPath(), "IniFileTests" + Guid.NewGuid().ToString("N"));

		public IniFileTests() { Directory.CreateDirectory(dir); }

		public void Dispose() { Directory.Delete(dir, true); }

		[Fact]
		public void UnparsableValueGivesTheDefaultAndNamesMatchInAnyCase()
		{
			string file = Path.Combine(dir, "bad.ini");
			File.WriteAllLines(file, new[] { "[A]", "x=abc", "n=7" });
			IniFile ini = new IniFile(file);
			// "abc" is no integer, so the default 5 comes back; read as a boolean, it gives the
			// default true.
			Assert.Equal(5, ini.ReadInteger("A", "x", 5));
			Assert.True(ini.ReadBoolean("A", "x", true));
			// Section "a" and key "N" match "[A]" and "n" regardless of case.
			Assert.True(ini.ReadBoolean("a", "N", false));
			Assert.Equal(7, ini.ReadInteger("a", "N", 0));
		}

		[Fact]
		public void AWriteChangesOneLineAndKeepsEveryOtherSectionAndKey()
		{
			string file = Path.Combine(dir, "keep.ini");
			File.WriteAllLines(file, new[] { "[A]", "x=1", "y=2", "", "[B]", "x=3" });
			IniFile ini = new IniFile(file);
			ini.WriteInteger("a", "Y", 5);
			ini.WriteBoolean("A", "on", true);
			ini.WriteBoolean("C", "off", false);
			// The existing y line takes the caller's "Y". A new key goes after its section's last
			// key, before the blank line, and a new section is appended at the end. Booleans are
			// written as 1 and 0.
			Assert.Equal(new[] { "[A]", "x=1", "Y=5", "on=1", "", "[B]", "x=3", "[C]", "off=0" }, File.ReadAllLines(file));
		}
	}
}
