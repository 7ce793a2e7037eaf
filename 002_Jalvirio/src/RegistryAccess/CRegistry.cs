/*
 * Wraps one HKEY_CURRENT_USER registry key for typed reads and writes. Open closes any key already
 * held, then opens or creates the named key and stores it in pKey; Close releases it. Every Read
 * and Write method needs an open key and a non-empty ident. Without them, reads return the default
 * and writes do nothing. A non-empty section names a subkey below pKey that is opened per call
 * through OpenSubKey and closed right after use. An empty section works on pKey itself.
 */
using System;
using Microsoft.Win32;

namespace RegistryAccess
{
    /// <summary>
    ///Registry Access class
    /// </summary>
    public class CRegistry
    {
        #region Members
        protected string sKey;
        /// <summary>
        /// The open key under HKEY_CURRENT_USER that every read and write works on; null until Open
        /// succeeds and again after Close.
        /// </summary>
        protected Microsoft.Win32.RegistryKey pKey;
        #endregion

        #region Public functions

        /// <summary>
        /// Opens the key writable and creates it if missing. A null or empty name returns false
        /// without closing the key currently held.
        /// </summary>
        public bool Open(string key) //<! opens a CurrentUser key (for reading and writing)
        {
            if (!String.IsNullOrEmpty(key))
            {
                Close();
                pKey = Registry.CurrentUser.OpenSubKey(key, true);
                if (pKey == null) pKey = Registry.CurrentUser.CreateSubKey(key);
                return (pKey != null);
            }
            else
                return false;

        }

        /// <summary>
        /// With writable false a missing key is not created, so the result is false and pKey stays
        /// null. The earlier key has already been closed by then.
        /// </summary>
        public bool Open(string key, bool writable) //<! opens a CurrentUser key (writable on request)
        {
            if (!String.IsNullOrEmpty(key))
            {
                Close();
                pKey = Registry.CurrentUser.OpenSubKey(key, writable);
                if (pKey == null)
                    if (writable)
                        pKey = Registry.CurrentUser.CreateSubKey(key);
                return (pKey != null);
            }
            else
                return false;
        }

        /// <summary>
        /// Can be called with no key open. Setting pKey to null makes later reads return their
        /// defaults and writes do nothing.
        /// </summary>
        public void Close() //<! closes the Registry Key
        {
            if (pKey != null) pKey.Close();
            pKey = null;
        }
        #endregion

        /// <summary>
        /// Returns null when no key is open, when the name is empty, or when the subkey is missing
        /// and writable is false. The caller owns the returned key and must close it.
        /// </summary>
        protected Microsoft.Win32.RegistryKey OpenSubKey(string key, bool writable)
        {
            Microsoft.Win32.RegistryKey pSubKey=null;
            if ((pKey != null) && (!String.IsNullOrEmpty(key)))
            {
                pSubKey = pKey.OpenSubKey(key, writable);
                if (pSubKey == null)
                    if (writable)
                        pSubKey = pKey.CreateSubKey(key);
            }
            return pSubKey;
        }

        /// <summary>
        /// reads an integer value 
        /// </summary>
        /// <param name="section">subsection of the registry key (usually NULL)</param>
        /// <param name="ident">registry entry</param>
        /// <param name="defaultvalue">value returned in case the registry entry is not present</param>
        /// <returns>the value of the registry entry</returns>
        public int ReadInteger(string section, string ident, int defaultvalue)
        {
            // The default is kept when no key is open, when the ident is empty, or when the
            // section subkey cannot be opened.
            int res = defaultvalue;

            if ((pKey != null) && (!String.IsNullOrEmpty(ident)))
            {

                if (String.IsNullOrEmpty(section))
                {
                    // GetValue supplies defaultvalue when the entry is absent, so the cast sees an
                    // int in that case too.
                    res = (int)pKey.GetValue(ident, defaultvalue);
                }
                else
                {
                    // The subkey is opened read-only, so a read never creates a section.
                    Microsoft.Win32.RegistryKey pSubKey = OpenSubKey(section, false);
                    if (pSubKey != null)
                    {
                        res = (int)pSubKey.GetValue(ident, defaultvalue);
                        pSubKey.Close();
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Writes an integer value into the registry
        /// </summary>
        /// <param name="section">subsection of the registry key (usually NULL)</param>
        /// <param name="ident">registry entry</param>
        /// <param name="value">value to write to the registry</param>
        public void WriteInteger(string section, string ident, int value)
        {

            if ((pKey != null) && (!String.IsNullOrEmpty(ident)))
            {
                if (String.IsNullOrEmpty(section))
                {
                    // An int passed to SetValue is stored as a registry DWORD, which ReadInteger
                    // casts back.
                    pKey.SetValue(ident, value);
                }
                else
                {
                    // The writable open creates the section subkey if it does not exist yet.
                    Microsoft.Win32.RegistryKey pSubKey = OpenSubKey(section, true);
                    if (pSubKey != null)
                    {
                        pSubKey.SetValue(ident, value);
                        pSubKey.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Booleans are stored as integers: WriteBoolean writes 1 or 0, and any nonzero value reads
        /// as true, so 5 reads as true. A stored value that is not an integer throws on the cast,
        /// and the catch returns defaultvalue instead.
        /// </summary>
        public bool ReadBoolean(string section, string ident, bool defaultvalue)
        {
            bool res = defaultvalue;
            if ((pKey != null) && (!String.IsNullOrEmpty(ident)))
            {
                if (String.IsNullOrEmpty(section))
                {
                    try
                    {
                        // The default is passed as 0 or 1, so an absent entry still survives the
                        // int cast.
                        int i = (int)pKey.GetValue(ident, Convert.ToInt32(defaultvalue));
                        res = (i != 0);
                    }
                    catch
                    {
                        res = defaultvalue;
                    }
                }
                else
                {
                    Microsoft.Win32.RegistryKey pSubKey = OpenSubKey(section, false);
                    if (pSubKey != null)
                    {
                        try
                        {
                            int i = (int)pSubKey.GetValue(ident, Convert.ToInt32(defaultvalue));
                            res = (i != 0);
                        }
                        catch
                        {
                            res = defaultvalue;
                        }
                        // Closing comes after the try/catch, so the subkey is released even when
                        // the cast fails.
                        pSubKey.Close();
                    }
                }
            }
            return res;
        }

        public void WriteBoolean(string section, string ident, bool value)
        {

            if ((pKey != null) && (!String.IsNullOrEmpty(ident)))
            {
                if (String.IsNullOrEmpty(section))
                {
                    // Convert.ToInt32 maps true to 1 and false to 0, which ReadBoolean turns back
                    // by testing for nonzero.
                    pKey.SetValue(ident, Convert.ToInt32(value));
                }
                else
                {
                    Microsoft.Win32.RegistryKey pSubKey = OpenSubKey(section, true);
                    if (pSubKey != null)
                    {
                        pSubKey.SetValue(ident, Convert.ToInt32(value));
                        pSubKey.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Works like ReadInteger but casts the value to string. An absent entry returns
        /// defaultvalue, which may itself be null.
        /// </summary>
        public string ReadString(string section, string ident, string defaultvalue)
        {
            string res = defaultvalue;

            if ((pKey != null) && (!String.IsNullOrEmpty(ident)))
            {

                if (String.IsNullOrEmpty(section))
                {
                    res = (string)pKey.GetValue(ident, defaultvalue);
                }
                else
                {
                    Microsoft.Win32.RegistryKey pSubKey = OpenSubKey(section, false);
                    if (pSubKey != null)
                    {
                        res = (string)pSubKey.GetValue(ident, defaultvalue);
                        pSubKey.Close();
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// A string passed to SetValue is stored as a REG_SZ value. Writing into a section creates
        /// that subkey if needed.
        /// </summary>
        public void WriteString(string section, string ident, string value)
        {

            if ((pKey != null) && (!String.IsNullOrEmpty(ident)))
            {
                if (String.IsNullOrEmpty(section))
                {
                    pKey.SetValue(ident, value);
                }
                else
                {
                    Microsoft.Win32.RegistryKey pSubKey = OpenSubKey(section, true);
                    if (pSubKey != null)
                    {
                        pSubKey.SetValue(ident, value);
                        pSubKey.Close();
                    }
                }
            }
        }
    }
}
