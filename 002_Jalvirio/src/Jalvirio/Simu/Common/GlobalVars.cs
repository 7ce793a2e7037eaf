/*
 * Holds configuration and shared state for the simulation: SimuConfig bundles fixed identity
 * values, and GlobalVars carries option tables, network settings and the working directories. The
 * GlobalVars constructor decides where data files live. They go next to the executable when the
 * command line contains "local". Otherwise they go in an sAppDir subfolder of the local
 * application data folder, or of the user's documents folder if that folder cannot be created.
 * Static members hold values shared by every instance, and the static helpers turn char buffers
 * and culture-dependent decimal text into strings and floats.
 */
using RegistryAccess;
using System;
using System.IO;
using System.Windows.Forms;
using System.Net.NetworkInformation;



namespace Jalvirio.Simu.Common
{
    /// <summary>
    /// An immutable bundle of identity values: every field is readonly and set only by the
    /// constructor, so changing any of them needs a new instance.
    /// </summary>
    public class SimuConfig
    {
        public readonly string sAppName;
        public readonly string sAppNameShort;
        public readonly string sAppDir;
        public readonly string sENPDeviceName;
        public readonly string sManufactureName;
        public readonly ushort ManufacturerID;
        public readonly byte OemCode;
        public SimuConfig(byte oem, string appname, string appnameshort, string appdir, string enpdevname, string manufacturename, ushort manufacturerid)
        {
            OemCode = oem;
            sAppName = appname;
            sAppNameShort = appnameshort;
            sAppDir = appdir;
            sENPDeviceName = enpdevname;
            sManufactureName = manufacturename;
            ManufacturerID = manufacturerid;
        }
    }

    public class GlobalVars
    {
        public struct ST_SW_Option
        {
            public string Caption;
            public bool Value;
            public bool Enabled;
            public bool Default;
            public ConstantsBase.EN_SW_Options Option;
        }

        public struct ST_SW_Applications
        {
            public string Caption;
            public int Value;
            public bool Enabled;
        }

        public struct ST_HW_Option
        {
            public string Caption;
            public string[] Items;
            public int[] Index;
            public int Value;
            public bool Enabled;
            public int Default;
            public ConstantsBase.EN_HW_Options Option;
        }
        /// <summary>
        /// These per-instance option and application tables start null, because the constructor
        /// below does not allocate them.
        /// </summary>
        public ST_SW_Option[] st_SWOptions;
        public ConstantsBase.EN_SW_Options u32_SW_Option;
        public int iActApp;
        public ST_SW_Applications[] st_Apps;

        public ST_HW_Option[] st_HWOptions;

        public bool winSock = false;        //WinSock eingebunden

        public bool bETHEnabled = false;    //Ethernet eingebunden
        public string sETH_MAC = "00-00-00-00-00-00";
        public string sETHAdapter = "";
        public string sCurrentIP = "disabled";
        public int portCDI = 8000;
        public int portOPC = 8001;
        public int portWeb = 80;
        public int portModbusSlave = 502;
        public string sDirectory;           //aktuelles Datenverzeichnis
        public string sExeDirectory;        //Exe-Verzeichnis (Programmstartverzeichnis)
        /// <summary>
        /// These are static, unlike the fields above, so one value is shared by every GlobalVars
        /// instance and can be read without one.
        /// </summary>
        public static float BatteryVoltage = 3.0f;
        public static float DeviceTemp = 30;

        //Logging
        public static string LogFile = "testlog.txt";   //Datei zum Loggen
        public static string IniFileName = "main.ini";
        
        //SD-/USB-Karte
        public static int SDCardSize = 2;
        public static int USBStickSize = 2;

        public static bool AutoInsertSD = true;
        public static bool AutoInsertUSBStick = false;

        /// <summary>
        /// sAppDir is appended right after a trailing backslash, so a plain folder name such as
        /// "MyApp" yields a path like "...\Local\MyApp".
        /// </summary>
        public GlobalVars(string sAppDir)
        {
            //im lokalen Verzeichnis arbeiten?
            bool LocalApp = false;
            // Any argument equal to "local" matches regardless of case, such as "LOCAL" or
            // "Local". The first entry is the executable path, which does not match.
            string[] args = Environment.GetCommandLineArgs();
            foreach (string arg in args)
                if (arg.ToLower().Equals("local"))
                    LocalApp = true;

            //Exe-Datei-Verzeichnis bestimmen
            sExeDirectory = Path.GetDirectoryName(Application.ExecutablePath);
            // Ensures a trailing backslash so file names can be appended by plain concatenation. A
            // root path such as "C:\" already ends with one and is left unchanged.
            if (!sExeDirectory[sExeDirectory.Length-1].Equals('\\'))
                sExeDirectory = sExeDirectory + '\\';

            //Arbeitsverzeichnis bestimmen (lokal oder globales Datenverzeichnis Einstellungen)
            if (LocalApp)
                sDirectory = sExeDirectory;
            else
            {
                //Datenverzeichnis ermitteln
                sDirectory = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                if (!sDirectory[sDirectory.Length - 1].Equals('\\')) sDirectory = sDirectory + '\\';
                // The result has no trailing backslash unless sAppDir ends with one, unlike
                // sExeDirectory in the local case.
                sDirectory = sDirectory + sAppDir;

                    //Verzeichnis existiert nicht, so erzeugen
                if (!Directory.Exists(sDirectory))
                    try
                    {
                        // A failure here is swallowed; the Exists check below detects it and
                        // switches to the documents folder.
                        Directory.CreateDirectory(sDirectory);
                    }
                    catch (Exception)
                    {
                    }

                    //Verzeichnis konnte nicht angelegt werden -> eigene Dateien nehmen (Userdokumente für Win 7)
                if (!Directory.Exists(sDirectory))
                {
                    // This fallback builds the path the same way. Its CreateDirectory is not
                    // wrapped in try, so a failure here propagates out of the constructor.
                    sDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    if (!sDirectory[sDirectory.Length - 1].Equals('\\')) sDirectory = sDirectory + '\\';
                    sDirectory = sDirectory + sAppDir;

                    //Verzeichnis existiert nicht, so erzeugen
                    if (!Directory.Exists(sDirectory))
                        Directory.CreateDirectory(sDirectory);
                }
            }
            
        }

        public static string PCharToString(char[] buffer)
        {
            int i = 0;
            string res = "";
            // Stops at the first NUL or at the buffer end, so a buffer without a terminator yields
            // all its characters. For example, {'a','b','\0','c'} gives "ab".
            while (i < buffer.Length && buffer[i] != '\0')
            {
                res = res + buffer[i];
                i++;
            }
            return res;
        }

        /// <summary>
        /// Runs the same loop as PCharToString(char[]), reading UTF-16 chars up to the first NUL.
        /// </summary>
        public static string PChar16ToString(char[] buffer)
        {
            int i = 0;
            string res = "";
            while (i < buffer.Length && buffer[i] != '\0')
            {
                res = res + buffer[i];
                i++;
            }
            return res;
        }


        /// <summary>
        /// Copies up to len characters, capped at the buffer length, and does not stop at NUL. For
        /// example, len 10 on a 4-char buffer returns all 4 characters, NULs included.
        /// </summary>
        public static string PCharToString(char[] buffer, uint len)
        {
            int i = 0;
            string res = "";
            while (i < buffer.Length && i < len)
            {
                res = res + buffer[i];
                i++;
            }
            return res;
        }

        public static float StringToFloat(string text)
        {
            if (System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator == ",")
                return (float)Convert.ToDouble(text.Replace('.', ','));
            else
                return (float)Convert.ToDouble(text.Replace(',', '.'));
        }

    }
}
