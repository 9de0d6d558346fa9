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
    }
}
