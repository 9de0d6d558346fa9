/*
 * Checks FormMain's start-up tabs and title, connecting through the Interface menu, and that File
 * > Exit closes the port, all against the shared Device fixture.
 */
using System.Linq;
using System.Windows.Forms;
using Ctrl_Profile;
using Modbus_Poll;
using Xunit;

namespace UI01.Tests
{
    [Collection("Device")]
    public class FormMainTests
    {
        readonly Device device;

        public FormMainTests(Device device)
        {
            this.device = device;
            // The port and the static flag are reset so each test starts disconnected, whatever
            // the previous test in the collection left.
            modbus.Close();
            ThsController.portOpen = false;
        }

        [Fact]
        public void TheProgramStartsWithTheUserTabsAndNoPort()
        {
            using (FormMain form = new FormMain())
            {
                form.Show();
                Ui.Pump(200);
                TabControl tabs = Ui.Get<TabControl>(form, "tabControlMain");
                Assert.Equal(new[] { "Display", "Output", "Calibration", "Setting", "Information" },
                    tabs.TabPages.Cast<TabPage>().Select(p => p.Text).ToArray());
                Assert.DoesNotContain("Station", form.Text);
                Assert.Equal("&Open", Ui.Get<ToolStripMenuItem>(form, "openToolStripMenuItem").Text);
            }
        }

        [Fact]
        public void InterfaceOpenConnectsAndTheDisplayShowsTheOutputs()
        {
            device.Connected(form =>
            {
                Assert.Equal("Cl&ose", Ui.Get<ToolStripMenuItem>(form, "openToolStripMenuItem").Text);
                Assert.Contains("Station 1", form.Text);
                // The quantity list is ThsController's own list, in the same order.
                Assert.Equal(ThsController.physical_quantitys, Ui.Get<ComboBox>(form, "comboBoxQuantity1").Items.Cast<string>().ToArray());
                // The labels show the values read from the device after connecting.
                Assert.Equal("45.6", Ui.Get<Label>(form, "labelValue1").Text);
                Assert.Equal("23.4", Ui.Get<Label>(form, "labelValue2").Text);
            });
        }

        [Fact]
        public void FileExitAfterConnectingClosesThePort()
        {
            // Setting the port name lets the Open menu item connect directly, without
            // device.Connected.
            ThsController.portName = device.Port;
            using (FormMain form = new FormMain())
            {
                form.Show();
                Ui.Click(form, "openToolStripMenuItem");
                Assert.True(modbus.IsOpen());
                Ui.Click(form, "exitToolStripMenuItem");
                Ui.Pump(200);
                Assert.False(modbus.IsOpen());
            }
        }
    }
}
