using System;
using System.Windows.Forms;
using Jalvirio.Simu.Common;
using Xunit;

namespace Tests.Jalvirio
{
    public class DialogsTests
    {
        private static T Find<T>(Form f, string name) where T : Control
        {
            return (T)f.Controls.Find(name, true)[0];
        }

        private static GlobalVars.ST_HW_Option Slot(bool enabled, int value)
        {
            GlobalVars.ST_HW_Option o = new GlobalVars.ST_HW_Option();
            o.Enabled = enabled;
            o.Caption = "Slot";
            o.Items = new[] { "A", "B", "C" };
            o.Index = new[] { 0, 2, 4 };
            o.Value = value;
            return o;
        }

        [Fact]
        public void Options_GetWritesTheChosenRowsBackToTheirEntries()
        {
            // Entry 0 is disabled and gets no row, so the rows belong to entries 1 and 2.
            GlobalVars.ST_HW_Option[] hw = { Slot(false, 0), Slot(true, 2), Slot(true, 4) };
            GlobalVars.ST_SW_Option[] sw = new GlobalVars.ST_SW_Option[3];
            sw[0].Value = true;
            sw[1].Enabled = true;
            sw[2].Enabled = true;
            sw[2].Value = true;
            using (frm_Options f = new frm_Options())
            {
                f.InitHW(hw);
                f.InitSW(sw);
                f.InitMassStorage(2, 3, true, false);

                Find<ComboBox>(f, "cb_HWOption1").SelectedIndex = 2;
                Find<CheckBox>(f, "chk_SWOption1").Checked = true;
                Find<CheckBox>(f, "chk_SWOption2").Checked = false;
                Find<ComboBox>(f, "cb_SDCard").SelectedIndex = 6;
                Find<ComboBox>(f, "cb_USBStick").SelectedIndex = 0;
                Find<CheckBox>(f, "chk_AutoInsertSD").Checked = false;
                Find<CheckBox>(f, "chk_AutoInsertUSB").Checked = true;
                Assert.Equal("32 GB", Find<ComboBox>(f, "cb_SDCard").Text);

                bool changed = false;
                f.GetHWOptions(hw, ref changed);
                f.GetSWOptions(sw);
                int sd, usb;
                bool autoSD, autoUSB;
                f.GetMassStorage(out sd, out usb, out autoSD, out autoUSB);

                Assert.Equal(new[] { 0, 4, 4 }, new[] { hw[0].Value, hw[1].Value, hw[2].Value });
                Assert.Equal(new[] { true, true, false }, new[] { sw[0].Value, sw[1].Value, sw[2].Value });
                Assert.Equal(new object[] { 6, 0, false, true }, new object[] { sd, usb, autoSD, autoUSB });
            }
        }

        [Fact]
        public void Options_GetHWOptionsSetsChangedOnlyForADifferentValue()
        {
            GlobalVars.ST_HW_Option[] hw = { Slot(true, 2) };
            using (frm_Options f = new frm_Options())
            {
                f.InitHW(hw);
                ComboBox cb = Find<ComboBox>(f, "cb_HWOption0");
                // Selected at the item whose index equals the value, not at position 2.
                Assert.Equal(1, cb.SelectedIndex);

                bool changed = false;
                f.GetHWOptions(hw, ref changed);
                Assert.False(changed);
                changed = true;
                f.GetHWOptions(hw, ref changed);
                Assert.True(changed);

                changed = false;
                cb.SelectedIndex = 0;
                f.GetHWOptions(hw, ref changed);
                Assert.True(changed);
                Assert.Equal(0, hw[0].Value);
            }
        }

        [Fact]
        public void Options_ApplicationIndexSkipsDisabledApps()
        {
            GlobalVars.ST_SW_Applications[] apps = new GlobalVars.ST_SW_Applications[4];
            apps[0].Enabled = true;
            apps[0].Caption = "Standard";
            apps[2].Enabled = true;
            apps[2].Caption = "Extended";
            using (frm_Options f = new frm_Options())
            {
                f.InitApps(apps, 2);
                ComboBox cb = Find<ComboBox>(f, "cb_Application");
                Assert.Equal("Extended", cb.Text);
                Assert.Equal(2, f.GetApplication());

                cb.SelectedIndex = 0;
                Assert.Equal(0, f.GetApplication());
            }
        }

        [Fact]
        public void SetupEthernet_KeepsAnUnknownAdapterAndReturnsTheEdits()
        {
            using (Frm_SetupEthernet f = new Frm_SetupEthernet())
            {
                f.Init("No such adapter", "00-00-00-00-00-00", false);
                Find<TextBox>(f, "ed_MAC").Text = "00-1A-2B-3C-4D-5E";
                Find<CheckBox>(f, "chk_Enabled").Checked = true;

                string adapter, mac;
                bool enabled;
                f.GetResult(out adapter, out mac, out enabled);
                Assert.Equal(new object[] { "No such adapter", "00-1A-2B-3C-4D-5E", true }, new object[] { adapter, mac, enabled });
            }
        }

        [Fact]
        public void SetupEthernet2_ReturnsTheChosenPorts()
        {
            using (Frm_SetupEthernet2 f = new Frm_SetupEthernet2())
            {
                f.Init(true, 8000, 8001, 80, 502);
                Find<CheckBox>(f, "chk_Enabled").Checked = false;
                Find<NumericUpDown>(f, "spe_PortCDI").Value = 9000;
                Find<NumericUpDown>(f, "spe_PortOPC").Value = 9001;
                Find<NumericUpDown>(f, "spe_PortWeb").Value = 8080;
                Find<NumericUpDown>(f, "spe_PortModbusSlave").Value = 1502;

                bool enabled;
                int cdi, opc, web, modbus;
                f.GetResult(out enabled, out cdi, out opc, out web, out modbus);
                Assert.False(enabled);
                Assert.Equal(new[] { 9000, 9001, 8080, 1502 }, new[] { cdi, opc, web, modbus });
            }
        }

        [Fact]
        public void Info_HidesTheManufacturerForOem()
        {
            using (frm_Info f = new frm_Info())
            {
                f.Show();
                Label l = Find<Label>(f, "lbl_Manufacturer");
                f.Init(false);
                Assert.True(l.Visible);
                f.Init(true);
                Assert.False(l.Visible);
            }
        }

        [Fact]
        public void USBHost_InsertAndRemoveReachTheDevice()
        {
            using (frm_USBHost f = new frm_USBHost())
            {
                f.Show();
                Label state = Find<Label>(f, "lbl_USBState");

                Find<Button>(f, "btn_Insert").PerformClick();
                Assert.Equal(1u, DLLFkts.USB_Inserted());
                Assert.Equal("USB stick inserted", state.Text);

                Find<Button>(f, "btn_Remove").PerformClick();
                Assert.Equal(0u, DLLFkts.USB_Inserted());
                Assert.Equal("USB stick removed", state.Text);
            }
        }
    }
}
