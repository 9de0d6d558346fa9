/*
 * Opens the Alpha and QueryBox dialogs on their own, without the main window, and presses their
 * buttons. The Alpha test puts a float at register 41024 over Modbus, checks that Read shows it,
 * and checks that Write stores the typed value on the device.
 */
using System.Windows.Forms;
using Modbus_Poll;
using UI05;
using UI05.Calib;
using Xunit;

namespace UI01.Tests
{
    [Collection("Device")]
    public class DialogTests
    {
        readonly Device device;

        public DialogTests(Device device)
        {
            this.device = device;
            modbus.Close();
        }

        static Control Find(Form form, string name)
        {
            // Searches nested controls too; a name that is not found throws
            // IndexOutOfRangeException instead of returning null.
            return form.Controls.Find(name, true)[0];
        }

        [Fact]
        public void AlphaReadShowsTheStoredValueAndWriteStoresTheTypedOne()
        {
            // modbusStatus becomes the failure message if the port does not open.
            Assert.True(device.Open(), modbus.modbusStatus);
            Assert.True(modbus.WriteSingleFloat(1, 41024, 0.75f));
            using (Alpha alpha = new Alpha())
            {
                alpha.Show();
                ((Button)Find(alpha, "buttonRead")).PerformClick();
                // Compared with 0.75f formatted in the current culture, which is how the box shows
                // it.
                Assert.Equal(0.75f.ToString(), Find(alpha, "textBoxAlpha").Text);

                Find(alpha, "textBoxAlpha").Text = "1.25";
                ((Button)Find(alpha, "buttonWrite")).PerformClick();
                Assert.Equal(1.25f, device.Float(41024));
            }
        }

        [Fact]
        public void QueryBoxYesReturnsOneAndNoReturnsZero()
        {
            using (QueryBox box = new QueryBox("Query", "Continue?"))
            {
                box.Show();
                Assert.Equal("Continue?", Find(box, "textBoxMsg").Text);
                ((Button)Find(box, "buttonYES")).PerformClick();
                // YES sets ReturnValue to 1 and NO sets it to 0.
                Assert.Equal(1, box.ReturnValue);
            }
            using (QueryBox box = new QueryBox("Query", "Continue?"))
            {
                box.Show();
                ((Button)Find(box, "buttonNO")).PerformClick();
                Assert.Equal(0, box.ReturnValue);
            }
        }
    }
}
