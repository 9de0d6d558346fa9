/*
 * Checks ThsController's static helpers and one full calibration: the quantity list and its
 * mapping to Modbus indexes, firmware version numbers, and the dew-point and humidity conversions,
 * then an upper-point temperature calibration on a form built by hand. The tests share the
 * collection's device process and the static Modbus and controller state, which the constructor
 * resets to closed before each test.
 */
using System.Windows.Forms;
using Ctrl_Profile;
using Modbus_Poll;
using Xunit;

namespace UI01.Tests
{
    [Collection("Device")]
    public class ControllerTests
    {
        readonly Device device;

        public ControllerTests(Device device)
        {
            this.device = device;
            modbus.Close();
            ThsController.portOpen = false;
        }

        [Fact]
        public void DewAndFrostPointAreListedOnlyWhenTheUnitIncludesAndEnablesDp()
        {
            // On failure the assertion shows modbus.modbusStatus as its message.
            Assert.True(device.Open(), modbus.modbusStatus);
            Assert.Contains("Frost Point Temperature", ThsController.physical_quantitys);
            Assert.Equal(2, ThsController.quantity_sel_to_mb_idx(2));

            // Without dew and frost point the list closes up: selection 2 now maps to Modbus index
            // 4, and Modbus index 2 has no selection, giving -1.
            ThsController.InitQuantitySelection(true, false, false);
            Assert.DoesNotContain("Dew Point Temperature", ThsController.physical_quantitys);
            Assert.DoesNotContain("Frost Point Temperature", ThsController.physical_quantitys);
            Assert.Equal(4, ThsController.quantity_sel_to_mb_idx(2));
            Assert.Equal(-1, ThsController.quantity_mb_idx_to_sel(2));
        }

        [Fact]
        public void FirmwareVersionsCompareAsNumbers()
        {
            // Version parts compare as numbers, so 9 is below 10, and a trailing letter ranks
            // above the same version without one; text with no version gives 0.
            Assert.True(ThsController.fw_version_to_number("V1.1b") < ThsController.fw_version_to_number("V1.2.1"));
            Assert.True(ThsController.fw_version_to_number("V1.1") < ThsController.fw_version_to_number("V1.1b"));
            Assert.True(ThsController.fw_version_to_number("V1.9") < ThsController.fw_version_to_number("V1.10"));
            Assert.Equal(0, ThsController.fw_version_to_number(""));
            Assert.Equal(0, ThsController.fw_version_to_number("unknown"));
        }

        [Fact]
        public void DewPointToHumidityAndBackGivesTheDewPoint()
        {
            // When the dew point equals the temperature the humidity is 100%, checked to 3
            // decimals.
            Assert.Equal(100f, ThsController.humicalc_rh(20f, 20f, 1013.25f), 3);
            // At 20 degrees the round trip through humidity must return each dew point to 2
            // decimals, from -60 up to 15.
            foreach (float td in new[] { -60f, -20f, 0f, 15f })
            {
                float rh = ThsController.humicalc_rh(td, 20f, 1013.25f);
                Assert.Equal(td, ThsController.humicalc_Tdew(rh, 20f, 1013.25f), 2);
            }
        }

        [Fact]
        public void UpperTemperaturePointStoresTheRawValuesWithTheReference()
        {
            // Connects as Device.Connected does, but keeps control of the form to the end and
            // leaves through the Exit menu.
            ThsController.portName = device.Port;
            using (FormMain form = new FormMain())
            {
                form.Show();
                Ui.Click(form, "openToolStripMenuItem");
                Ui.Pump(2500);
                TabControl tabs = Ui.Get<TabControl>(form, "tabControlMain");
                tabs.SelectedTab = Ui.Get<TabPage>(form, "tabPageCalib");
                Ui.Pump(500);

                string finish = null;
                Ui.OnDialog<UI01.Calib.FormInput>(f =>
                {
                    Ui.Get<TextBox>(f, "textBoxQuantity").Text = "25.5";
                    Ui.Click(f, "buttonNext");
                });
                Ui.OnDialog<UI01.Calib.Finish>(f =>
                {
                    finish = Ui.Get<Label>(f, "labelGuide").Text;
                    Ui.Click(f, "buttonOK");
                });
                Ui.Click(form, "buttonCalTemp2_Hi");

                Assert.Equal("Upper Point Temperature Calib Done", finish);
                Assert.StartsWith(finish, Ui.Get<ToolStripStatusLabel>(form, "toolStripStatusLabelCtrl").Text);
                // The reference 25.5 is stored at 148 in hundredths (2550).
                Assert.Equal(31250, device.Word(144));
                Assert.Equal(2550, device.Word(148));
                Assert.Equal(2410, device.Word(1642));
                // Back to the Display tab: the poll timer of a form closed on another tab keeps ticking.
                tabs.SelectedIndex = 0;
                Ui.Click(form, "exitToolStripMenuItem");
                Ui.Pump(200);
            }
        }
    }
}
