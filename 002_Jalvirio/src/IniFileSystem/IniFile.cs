using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace IniFileSystem
{
    /// <summary>
    /// Plain INI text file of [Section] lines followed by Key=Value lines. Section and key names
    /// compare case-insensitively. The file name is used as given, so backslashes rely on
    /// MONO_IOMAP.
    /// </summary>
    public class IniFile
    {
        #region Members
        protected string sFileName;
        #endregion

        public IniFile(string fileName)
        {
            sFileName = fileName;
        }

        #region Public functions

        /// <summary>
        /// A missing file, section or key, or a value that is no invariant-culture integer, gives
        /// the default.
        /// </summary>
        public int ReadInteger(string section, string ident, int defaultvalue)
        {
            int res;
            string s = ReadValue(section, ident);
            if ((s == null) || !int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out res))
                return defaultvalue;
            return res;
        }

        /// <summary>
        /// Booleans are stored as 1 or 0; on reading any nonzero integer is true.
        /// </summary>
        public bool ReadBoolean(string section, string ident, bool defaultvalue)
        {
            return (ReadInteger(section, ident, defaultvalue ? 1 : 0) != 0);
        }

        public string ReadString(string section, string ident, string defaultvalue)
        {
            string s = ReadValue(section, ident);
            return (s == null) ? defaultvalue : s;
        }

        public void WriteInteger(string section, string ident, int value)
        {
            WriteValue(section, ident, value.ToString(CultureInfo.InvariantCulture));
        }

        public void WriteBoolean(string section, string ident, bool value)
        {
            WriteValue(section, ident, value ? "1" : "0");
        }

        /// <summary>
        /// Creates the file when missing; every other section and key is kept.
        /// </summary>
        public void WriteString(string section, string ident, string value)
        {
            WriteValue(section, ident, value);
        }
        #endregion

        /// <summary>
        /// Returns the trimmed text after the first '=' of the key's line, or null when the file,
        /// section or key is missing.
        /// </summary>
        protected string ReadValue(string section, string ident)
        {
            if (!File.Exists(sFileName))
                return null;
            List<string> lines = new List<string>(File.ReadAllLines(sFileName));
            int sectionEnd;
            int i = FindKey(lines, section, ident, out sectionEnd);
            if (i == -1)
                return null;
            return lines[i].Substring(lines[i].IndexOf('=') + 1).Trim();
        }

        /// <summary>
        /// Replaces the key's line, or adds it after the last non-empty line of its section, or
        /// appends the section with the key at the end of the file; then writes the file back.
        /// </summary>
        protected void WriteValue(string section, string ident, string value)
        {
            List<string> lines = new List<string>();
            if (File.Exists(sFileName))
                lines.AddRange(File.ReadAllLines(sFileName));
            int sectionEnd;
            int i = FindKey(lines, section, ident, out sectionEnd);
            if (i != -1)
                lines[i] = ident + "=" + value;
            else
            {
                if (sectionEnd == -1)
                {
                    lines.Add("[" + section + "]");
                    sectionEnd = lines.Count;
                }
                lines.Insert(sectionEnd, ident + "=" + value);
            }
            File.WriteAllLines(sFileName, lines.ToArray());
        }

        /// <summary>
        /// Returns the index of the key's line within the section, or -1. sectionEnd gets the index
        /// after the section's last non-empty line, or -1 when the section is missing.
        /// </summary>
        protected static int FindKey(List<string> lines, string section, string ident, out int sectionEnd)
        {
            sectionEnd = -1;
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if ((line.Length > 1) && line.StartsWith("[") && line.EndsWith("]"))
                {
                    inSection = String.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
                    if (inSection) sectionEnd = i + 1;
                }
                else if (inSection && (line.Length > 0))
                {
                    sectionEnd = i + 1;
                    int eq = line.IndexOf('=');
                    if ((eq > 0) && String.Equals(line.Substring(0, eq).Trim(), ident, StringComparison.OrdinalIgnoreCase))
                        return i;
                }
            }
            return -1;
        }
    }
}
