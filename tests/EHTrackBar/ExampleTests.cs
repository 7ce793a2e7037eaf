/*
 * Runs the example form twice against its real HKEY_CURRENT_USER key. A value set during the first
 * run must be written when that form closes and must be read back by the second form. The key is
 * deleted both before and after, so a value left over from an earlier run can't make the test
 * pass.
 */
using System.Reflection;
using System.Windows.Forms;
using EHTrackBarExample;
using Microsoft.Win32;
using Xunit;

namespace Tests.EHTrackBar
{
    public class ExampleTests
    {
        [Fact]
        public void Example_KeepsTheTrackBarValueInTheRegistryForItsNextStart()
        {
            Registry.CurrentUser.DeleteSubKeyTree("Software\\Jalvirio\\EHTrackBarExample", false);
            FieldInfo bar = typeof(frm_Example).GetField("ehTrackBar", BindingFlags.NonPublic | BindingFlags.Instance);
            try
            {
                var first = new frm_Example();
                first.Show();
                // The form is shown and painted once before the value is set, as it would be in
                // normal use.
                Application.DoEvents();
                ((Components.EHTrackBar)bar.GetValue(first)).Value = 33.5f;
                first.Close();

                var second = new frm_Example();
                second.Show();
                Application.DoEvents();
                Assert.Equal(33.5f, ((Components.EHTrackBar)bar.GetValue(second)).Value);
                second.Close();
            }
            finally
            {
                Registry.CurrentUser.DeleteSubKeyTree("Software\\Jalvirio\\EHTrackBarExample", false);
            }
        }
    }
}
