/*
 * Drives the simulator's frm_Main and its FormMainBase members through reflection: Field reads
 * private fields, and Call runs private handlers, including the timer tick. Each test sets
 * XDG_DATA_HOME to a new temporary folder, so the ini file and the snapshots land in an empty data
 * folder. Dispose closes the window, puts back the battery voltage, errors 0 to 3 and analog
 * inputs 0 and 1 through DLLFkts, then deletes the folder. Tests that need focus, painting or
 * blinking show the window and mark it active by hand; the others only construct it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Jalvirio.Simu.Common;
using Jalvirio.Simu.EcographT;
using Xunit;

namespace Tests.EcographT
{
    /// <summary>
    /// The main window as Program.Main creates it, with the device's stand-in; each test gets a
    /// data folder of its own (Mono takes LocalApplicationData from XDG_DATA_HOME).
    /// </summary>
    public class MainWindowTests : IDisposable
    {
        /// <summary>
        /// The GUID is new for each instance, and xUnit builds a new instance for each test, so no
        /// two tests share a folder.
        /// </summary>
        private readonly string m_home = Path.Combine(Path.GetTempPath(), "simu_" + Guid.NewGuid().ToString("N"));
        private readonly string m_data;
        private frm_Main m_main;

        public MainWindowTests()
        {
            // Set before Start builds any window, since the form looks up its data folder when it
            // is built.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", m_home);
            // The folder where GlobalVars.IniFileName is expected to point, as the first test
            // checks.
            m_data = Path.Combine(m_home, "Jalvirio", "SimuEcographT");
            Directory.CreateDirectory(m_data);
        }

        public void Dispose()
        {
            if (m_main != null && !m_main.IsDisposed) m_main.Close();
            // These static calls undo what the tests change through the device functions: battery
            // 3.0 V, errors 0 to 3 cleared, and both analog inputs at 4.
            DLLFkts.SetBatteryVoltage(3.0f);
            for (uint e = 0; e < 4; e++) DLLFkts.Error_Set(e, 0, false);
            for (uint c = 0; c < 2; c++) DLLFkts.SetAI(c, 4f);
            Directory.Delete(m_home, true);
        }

        private static T Field<T>(object o, Type t, string name)
        {
            // The field is looked up on t rather than on o's runtime type, because reflection on a
            // derived type does not find private fields that a base such as FormMainBase declares.
            return (T)t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        private static object Call(object o, Type t, string name, params object[] args)
        {
            return t.GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        [DllImport("libX11.so.6")] private static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11.so.6")] private static extern IntPtr XDefaultRootWindow(IntPtr display);
        [DllImport("libX11.so.6")] private static extern IntPtr XInternAtom(IntPtr display, string name, bool onlyIfExists);
        [DllImport("libX11.so.6")] private static extern int XChangeProperty(IntPtr display, IntPtr window, IntPtr property, IntPtr type, int format, int mode, ref IntPtr data, int count);
        [DllImport("libX11.so.6")] private static extern int XCloseDisplay(IntPtr display);

        /// <summary>
        /// Xvfb runs no window manager: the test marks the window active as one would.
        /// </summary>
        private static void SetActiveWindow(IntPtr window)
        {
            IntPtr display = XOpenDisplay(IntPtr.Zero);
            // Writes the window handle as the root window's _NET_ACTIVE_WINDOW property, one
            // 32-bit item.
            XChangeProperty(display, XDefaultRootWindow(display), XInternAtom(display, "_NET_ACTIVE_WINDOW", false), (IntPtr)33, 32, 0, ref window, 1);
            XCloseDisplay(display);
        }

        private GlobalVars Vars { get { return Field<GlobalVars>(m_main, typeof(FormMainBase), "Vars"); } }

        private frm_Main Start(bool show)
        {
            m_main = new frm_Main();
            if (show)
            {
                m_main.Show();
                // DoEvents runs first so the window exists on the display before its handle is
                // marked active; the key test checks Form.ActiveForm against it.
                m_main.Activate();
                Application.DoEvents();
                SetActiveWindow(m_main.Handle);
            }
            return m_main;
        }

        private void Tick()
        {
            // Calls the timer's handler directly, so each test decides exactly how many ticks take
            // place.
            Call(m_main, typeof(frm_Main), "tmr_Main_Tick", m_main, EventArgs.Empty);
        }

        [Fact]
        public void Start_TakesOptionsFromIniAndDevice()
        {
            File.WriteAllText(Path.Combine(m_data, "ENU00xA.ini"),
                "[HWOptions]\nOption0=3\nOption1=7\n[SWOptions]\nOption2=1\nApplication=1\nActOption=4\n[Settings]\nBatteryVoltage=2.2\n");
            Start(false);
            GlobalVars vars = Vars;

            // The file name may hold backslashes, so they are turned into slashes before
            // comparing.
            Assert.Equal(Path.Combine(m_data, "ENU00xA.ini"), GlobalVars.IniFileName.Replace('\\', '/'));
            Assert.Equal("Slot 1", vars.st_HWOptions[0].Caption);
            Assert.Equal(new[] { "Analog in", "Analog in/out", "Analog out", "Discrete out" }, vars.st_HWOptions[0].Items);
            Assert.Equal(3, vars.st_HWOptions[0].Value);
            // 7 is not among the offered indices, so the device's default takes its place.
            Assert.Equal(1, vars.st_HWOptions[1].Value);
            Assert.False(vars.st_HWOptions[3].Enabled);
            Assert.Equal(ConstantsBase.EN_SW_Options.swopt_Opt3, vars.u32_SW_Option);
            Assert.Equal(1, vars.iActApp);
            Assert.Equal(2.2f, GlobalVars.BatteryVoltage);

            // ActOption equal to the mask: no change; a missing ActOption: changed.
            var ini = new IniFileSystem.IniFile(GlobalVars.IniFileName);
            Call(m_main, typeof(FormMainBase), "InitOptions", ini);
            Assert.False(Field<bool>(m_main, typeof(FormMainBase), "bOptionChanged"));
            // The same IniFile object is passed again after the file is rewritten, so the result
            // follows the file's content at the time of the call.
            File.WriteAllText(GlobalVars.IniFileName, "[SWOptions]\nOption2=1\n");
            Call(m_main, typeof(FormMainBase), "InitOptions", ini);
            Assert.True(Field<bool>(m_main, typeof(FormMainBase), "bOptionChanged"));
        }

        [Fact]
        public void Key_ReachesTheDisplayWhileTheMainWindowIsActive()
        {
            Start(true);
            Assert.Same(m_main, Form.ActiveForm);
            // A first tick fills the dot matrix, so the copy made next is the screen before any
            // key is pressed.
            Tick();
            byte[] dots = Field<byte[]>(m_main, typeof(FormMainBase), "au8_DotMatrix");
            byte[] before = (byte[])dots.Clone();

            Message down = Message.Create(m_main.Handle, 256, (IntPtr)(int)Keys.Right, IntPtr.Zero);
            // 256 is WM_KEYDOWN. A true return means the filter took the key, and Right must
            // change the same dot array read above.
            Assert.True(((IMessageFilter)m_main).PreFilterMessage(ref down));
            Assert.NotEqual(before, dots);

            Message esc = Message.Create(m_main.Handle, 256, (IntPtr)(int)Keys.Escape, IntPtr.Zero);
            Assert.True(((IMessageFilter)m_main).PreFilterMessage(ref esc));
            // Escape brings the screen back to exactly the state it had before Right.
            Assert.Equal(before, dots);

            // A key the table does not hold stays with the window.
            Message other = Message.Create(m_main.Handle, 256, (IntPtr)(int)Keys.A, IntPtr.Zero);
            Assert.False(((IMessageFilter)m_main).PreFilterMessage(ref other));
        }

        [Fact]
        public void Tick_AfterSettingsChangeSetsSlots()
        {
            Start(true);
            InputsBase input = Field<InputsBase>(m_main, typeof(FormMainBase), "Input");
            var hart = (Array)Field<object>(input, typeof(InputsBase), "st_Hart");
            var tb = Field<Components.EHTrackBar[]>(input, typeof(InputsBase), "tb_AI");
            var panels = Field<Panel[]>(input, typeof(InputsBase), "pnl_SlotXChY");
            // Reads the first label of channel ch's lbl_Name array out of the st_Hart element,
            // whose type is private and reached by reflection.
            Func<int, Label> name = ch => ((Label[])hart.GetValue(ch).GetType().GetField("lbl_Name").GetValue(hart.GetValue(ch)))[0];

            DLLFkts.SetConfig((int)InputsBase.EN_HWOptionsSlotx.DISCRETE_OUT);
            // The configuration set through DLLFkts takes effect in the slots only on the next
            // tick.
            Tick();
            Assert.True(name(0).Visible);
            // With discrete out, the HART name label shows and channel 0's track bar is hidden.
            Assert.False(tb[0].Visible);

            DLLFkts.SetConfig((int)InputsBase.EN_HWOptionsSlotx.ANALOG_IN);
            Tick();
            Assert.False(panels[11].Visible);

            DLLFkts.SetConfig((int)InputsBase.EN_HWOptionsSlotx.ANALOG_IN_OUT);
            Tick();
            Assert.True(tb[4].Visible);
            Assert.False(name(4).Visible);

            // The device has three slots; a fourth leaves the channels as they are.
            input.InitSlotx(3, InputsBase.EN_HWOptionsSlotx.ANALOG_IN);
            Assert.True(panels[11].Visible);
        }

        /// <summary>The colour in the middle of frame n of the program's LED strip.</summary>
        private static int Frame(int n)
        {
            // Frames in the strip are 16 pixels wide and sampled at their centre; frame 2, for
            // example, is read at x = 40, y = 8.
            using (Bitmap strip = new Bitmap(typeof(frm_Main), "LEDs.png"))
                return strip.GetPixel(16 * n + 8, 8).ToArgb();
        }

        private static int Shown(PictureBox led)
        {
            // Read at the same centre point as Frame, so an LED that shows a frame compares equal
            // to that frame in the strip.
            return ((Bitmap)led.Image).GetPixel(8, 8).ToArgb();
        }

        [Fact]
        public void LEDs_ShowTheSDCardAnErrorAndBlinkOnLowBattery()
        {
            Start(true);
            var red = Field<PictureBoxLED16x16.PictureBoxLED16x16>(m_main, typeof(frm_Main), "pic_LEDRed");
            var states = new List<bool>();
            red.OnChanged += (sender, e) => states.Add(e.State);
            Tick();
            Assert.Equal(Frame(3), Shown(Field<PictureBox>(m_main, typeof(frm_Main), "pic_LEDSDCard")));
            Assert.Equal(Frame(0), Shown(red));

            Call(m_main, typeof(frm_Main), "mnu_Test_Click", m_main, EventArgs.Empty);
            frm_Test test = Field<frm_Test>(m_main, typeof(FormMainBase), "TestForm");
            ((ComboBox)test.Controls.Find("cb_Errors", true)[0]).SelectedIndex = 1;
            Call(test, typeof(frm_Test), "btn_ErrorSet_Click", test, EventArgs.Empty);
            Tick();
            Assert.Equal(Frame(2), Shown(red));

            Call(test, typeof(frm_Test), "btn_ErrorReset_Click", test, EventArgs.Empty);
            Tick();
            test.Controls.Find("ed_ChangeBatteryVoltage", true)[0].Text = "2.0";
            Call(test, typeof(frm_Test), "btn_ChangeBatteryVoltage_Click", test, EventArgs.Empty);
            Tick();
            var seen = new HashSet<int>();
            // 60 samples taken 20 ms apart, about 1.2 s in all, must find only frames 0 and 2, so
            // the red LED blinks without showing any other frame.
            for (int i = 0; i < 60; i++)
            {
                Thread.Sleep(20);
                Application.DoEvents();
                seen.Add(Shown(red));
            }
            Assert.True(seen.SetEquals(new[] { Frame(0), Frame(2) }));
            // The blinking changes the picture but raises no OnChanged events, so only setting the
            // error, resetting it and the low battery are recorded.
            Assert.Equal(new[] { true, false, true }, states);
        }

        [Fact]
        public void CheckMAC_KeepsOnlySixHexBytesAndNoZeroAddress()
        {
            Start(false);
            GlobalVars vars = Vars;
            // Five bytes, a byte that is not hex, and an empty string.
            string[] bad = { "00-1A-2B-3C-4D", "00-1A-2B-3C-4D-XY", "" };
            foreach (string mac in bad)
            {
                vars.sETH_MAC = mac;
                vars.bETHEnabled = true;
                Call(m_main, typeof(FormMainBase), "CheckMAC");
                Assert.Equal("00-00-00-00-00-00", vars.sETH_MAC);
                Assert.False(vars.bETHEnabled);
            }
            // After the loop the MAC holds all zeros, which is refused as well.
            vars.bETHEnabled = true;
            Call(m_main, typeof(FormMainBase), "CheckMAC");
            Assert.False(vars.bETHEnabled);

            // Letter case is kept as it was written.
            vars.sETH_MAC = "00-1a-2B-3C-4D-FF";
            vars.bETHEnabled = true;
            Call(m_main, typeof(FormMainBase), "CheckMAC");
            Assert.Equal("00-1a-2B-3C-4D-FF", vars.sETH_MAC);
            Assert.True(vars.bETHEnabled);
        }

        [Fact]
        public void Closing_SavesOptionsThatTheNextStartReads()
        {
            Start(true);
            GlobalVars vars = Vars;
            vars.st_HWOptions[0].Value = 2;
            vars.st_SWOptions[1].Value = true;
            vars.portCDI = 9000;
            vars.sETHAdapter = "eth-test";
            GlobalVars.BatteryVoltage = 2.75f;
            m_main.Left = 120;
            m_main.Close();

            // Closing writes the ini before the second Start reads it back.
            Assert.Contains("ActOption=0", File.ReadAllText(Path.Combine(m_data, "ENU00xA.ini")));
            Start(true);
            vars = Vars;
            Assert.Equal(2, vars.st_HWOptions[0].Value);
            Assert.True(vars.st_SWOptions[1].Value);
            Assert.Equal(ConstantsBase.EN_SW_Options.swopt_Opt2, vars.u32_SW_Option);
            Assert.Equal(9000, vars.portCDI);
            Assert.Equal("eth-test", vars.sETHAdapter);
            Assert.Equal(2.75f, GlobalVars.BatteryVoltage);
            // The window position is restored along with the options.
            Assert.Equal(120, m_main.Left);
        }

        [Fact]
        public void Snapshot_WritesThePictureIntoTheDataFolder()
        {
            Start(true);
            // After the first tick, which sets the ranges.
            Tick();
            // 12 lies half way through the 4 to 20 range, (12 - 4) / (20 - 4) = 0.5, hence the bar
            // at half its length in the snapshot.
            DLLFkts.SetAI(0, 12f);
            Tick();
            Call(m_main, typeof(frm_Main), "mnu_Snapshot_Click", m_main, EventArgs.Empty);

            string[] files = Directory.GetFiles(Path.Combine(m_data, "SnapShots"), "SnapShot_*.png");
            // One menu call writes exactly one file.
            Assert.Single(files);
            using (var bmp = new Bitmap(files[0]))
            {
                Assert.Equal(new Size(Constants.DISP_RES_HORZ, Constants.DISP_RES_VERT), bmp.Size);
                // RGB 3-3-2, each part scaled to 0..255: the cursor square in the middle in red
                // (0xE0), channel 0's bar at half its length in green (0x1C), the rest grey (0x49).
                Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), bmp.GetPixel(320, 240).ToArgb());
                Assert.Equal(Color.FromArgb(0, 255, 0).ToArgb(), bmp.GetPixel(300, 24).ToArgb());
                Assert.Equal(Color.FromArgb(72, 72, 85).ToArgb(), bmp.GetPixel(340, 24).ToArgb());
            }
        }

        [Fact]
        public void InputsTrackBar_ReachesItsReadings()
        {
            Start(true);
            InputsBase input = Field<InputsBase>(m_main, typeof(FormMainBase), "Input");
            var tb = Field<Components.EHTrackBar[]>(input, typeof(InputsBase), "tb_AI");
            var ed = Field<TextBox[]>(input, typeof(InputsBase), "ed_AI");
            var hart = (Array)Field<object>(input, typeof(InputsBase), "st_Hart");
            object row = hart.GetValue(1);
            var values = (TextBox[])row.GetType().GetField("ed_Value").GetValue(row);

            // The first tick sets the range 4 to 20 mA, which puts the value at its minimum.
            Tick();
            // 50.0 matches (12 - 4) / (20 - 4) × 100 for the 4 to 20 mA range, and both text boxes
            // show 12 with two decimals.
            tb[1].Value = 12f;
            Tick();
            Assert.Equal("12.00", ed[1].Text);
            Assert.Equal("12.00", values[0].Text);
            Assert.Equal("50.0", values[1].Text);
        }
    }
}
