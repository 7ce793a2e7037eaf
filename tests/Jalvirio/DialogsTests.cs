/*
 * Drives the option, Ethernet setup, info and USB host forms directly, without ShowDialog. The
 * values given to each Init must come back unchanged from the matching getters, and edits made to
 * named controls must show up in the results. Controls are reached by name through a recursive
 * search, so renaming one in a form breaks these tests. The USB test also checks that button
 * clicks reach DLLFkts.USB_Inserted.
 */
using System;
using System.Windows.Forms;
using Jalvirio.Simu.Common;
using Xunit;

namespace Tests.Jalvirio
{
    public class DialogsTests
    {
        /// <summary>
        /// With searchAllChildren true, nested containers are searched too. Indexing [0] throws
        /// when no control has the name, and the cast throws on a type mismatch.
        /// </summary>
        private static T Find<T>(Form f, string name) where T : Control
        {
            return (T)f.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// The items carry option values 0, 2 and 4, so an item's position differs from its value;
        /// value picks the current item.
        /// </summary>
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
        public void Options_ReturnWhatInitShowedAndAnEditedRow()
        {
            // Entry 0 of each list is disabled and gets no row, so the rows belong to entries 1 and 2.
            GlobalVars.ST_HW_Option[] hw = { Slot(false, 0), Slot(true, 2), Slot(true, 4) };
            // Fields are set without new, so ST_SW_Option is a value type and every entry starts
            // disabled with Value false.
            GlobalVars.ST_SW_Option[] sw = new GlobalVars.ST_SW_Option[3];
            sw[0].Value = true;
            sw[1].Enabled = true;
            sw[2].Enabled = true;
            sw[2].Value = true;
            GlobalVars.ST_SW_Applications[] apps = new GlobalVars.ST_SW_Applications[3];
            apps[1].Enabled = true;
            apps[1].Caption = "Standard";
            apps[2].Enabled = true;
            apps[2].Caption = "Extended";
            using (frm_Options f = new frm_Options())
            {
                f.InitHW(hw);
                f.InitSW(sw);
                // The 2 selects application entry 2, captioned "Extended", which GetApplication
                // must return.
                f.InitApps(apps, 2);
                // The four arguments must come back from GetMassStorage in the same order; the SD
                // value 6 is shown as the text "32 GB".
                f.InitMassStorage(6, 3, true, false);

                // Selected at the item whose index equals the value, not at position 2.
                Assert.Equal(1, Find<ComboBox>(f, "cb_HWOption1").SelectedIndex);
                Assert.Equal("32 GB", Find<ComboBox>(f, "cb_SDCard").Text);
                Assert.Equal("Extended", Find<ComboBox>(f, "cb_Application").Text);
                Assert.Equal(2, f.GetApplication());
                // A fresh all-false array shows only what the form writes back. Disabled entry 0
                // returns false although sw[0].Value was true; entry 1 returns false and entry 2
                // true.
                GlobalVars.ST_SW_Option[] swBack = new GlobalVars.ST_SW_Option[3];
                f.GetSWOptions(swBack);
                Assert.Equal(new[] { false, false, true }, new[] { swBack[0].Value, swBack[1].Value, swBack[2].Value });
                int sd, usb;
                bool autoSD, autoUSB;
                f.GetMassStorage(out sd, out usb, out autoSD, out autoUSB);
                Assert.Equal(new object[] { 6, 3, true, false }, new object[] { sd, usb, autoSD, autoUSB });

                bool changed = false;
                // With no edits, nothing differs from what InitHW received, so changed stays
                // false.
                f.GetHWOptions(hw, ref changed);
                Assert.False(changed);
                // Picking item "A" (value 0) in entry 1's row turns hw[1].Value from 2 to 0.
                // Disabled entry 0 stays 0 and untouched entry 2 stays 4.
                Find<ComboBox>(f, "cb_HWOption1").SelectedIndex = 0;
                f.GetHWOptions(hw, ref changed);
                Assert.True(changed);
                Assert.Equal(new[] { 0, 0, 4 }, new[] { hw[0].Value, hw[1].Value, hw[2].Value });
            }
        }

        [Fact]
        public void SetupEthernet_ReturnsWhatInitShowedWithAnUnknownAdapter()
        {
            using (Frm_SetupEthernet f = new Frm_SetupEthernet())
            {
                // An adapter name that matches no adapter must still come back exactly as given.
                f.Init("No such adapter", "00-1A-2B-3C-4D-5E", true);

                string adapter, mac;
                bool enabled;
                f.GetResult(out adapter, out mac, out enabled);
                Assert.Equal(new object[] { "No such adapter", "00-1A-2B-3C-4D-5E", true }, new object[] { adapter, mac, enabled });
            }
        }

        [Fact]
        public void SetupEthernet2_ReturnsWhatInitShowedAndAnEditedPort()
        {
            using (Frm_SetupEthernet2 f = new Frm_SetupEthernet2())
            {
                f.Init(true, 9000, 9001, 8080, 1502);
                // Only the web port changes, from 8080 to 8081; the other three must return as
                // passed to Init.
                Find<NumericUpDown>(f, "spe_PortWeb").Value = 8081;

                bool enabled;
                int cdi, opc, web, modbus;
                f.GetResult(out enabled, out cdi, out opc, out web, out modbus);
                Assert.True(enabled);
                Assert.Equal(new[] { 9000, 9001, 8081, 1502 }, new[] { cdi, opc, web, modbus });
            }
        }

        [Fact]
        public void Info_HidesTheManufacturerForOem()
        {
            using (frm_Info f = new frm_Info())
            {
                // Control.Visible reads false while the parent form is hidden, so without Show the
                // label check would pass even if Init did nothing.
                f.Show();
                f.Init(true);
                Assert.False(Find<Label>(f, "lbl_Manufacturer").Visible);
            }
        }

        [Fact]
        public void USBHost_InsertAndRemoveReachTheDevice()
        {
            using (frm_USBHost f = new frm_USBHost())
            {
                // PerformClick does nothing on a button that cannot be selected, and a button on a
                // hidden form cannot be, so the form must be shown first.
                f.Show();
                Label state = Find<Label>(f, "lbl_USBState");

                Find<Button>(f, "btn_Insert").PerformClick();
                // DLLFkts holds the inserted state, so each click must change both USB_Inserted
                // and the label text.
                Assert.Equal(1u, DLLFkts.USB_Inserted());
                Assert.Equal("USB stick inserted", state.Text);

                Find<Button>(f, "btn_Remove").PerformClick();
                Assert.Equal(0u, DLLFkts.USB_Inserted());
                Assert.Equal("USB stick removed", state.Text);
            }
        }
    }
}
