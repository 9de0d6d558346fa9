/*
 * Drives the main window's Interface ▸ Config, About and Set DAC Calib Points commands through
 * their dialogs. It then checks the port state, title, menus, tabs and saved profile that result.
 * Each dialog is answered by a callback registered with Ui.OnDialog before the click that opens
 * it, because the modal dialog keeps that click from returning until the callback closes it. The
 * constructor closes the Modbus link and clears ThsController.portOpen so each test starts
 * disconnected. The Device collection shares one device and the static controller state with the
 * other classes in it, and keeps their tests from running at the same time.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ctrl_Profile;
using Modbus_Poll;
using UI05;
using UI05.Calib;
using Xunit;

namespace UI01.Tests
{
    /// <summary>
    /// The port dialog (Interface ▸ Config), the About box with factory mode, and the DAC points
    /// dialog, driven from the main window.
    /// </summary>
    [Collection("Device")]
    public class DialogJobTests
    {
        readonly Device device;

        /// <summary>
        /// xUnit builds a new instance for every test, so this reset runs before each one.
        /// </summary>
        public DialogJobTests(Device device)
        {
            this.device = device;
            modbus.Close();
            ThsController.portOpen = false;
        }

        static ToolStripMenuItem OpenItem(FormMain form)
        {
            return Ui.Get<ToolStripMenuItem>(form, "openToolStripMenuItem");
        }

        [Fact]
        public void ConfigWithTheDevicePortConnects()
        {
            // A port other than the device's, so the later check on portName shows that the
            // dialog's choice was stored.
            ThsController.portName = "/dev/ttyUSB0";
            using (FormMain form = new FormMain())
            {
                form.Show();
                FormInterface dialog = null;
                // Registered before the menu click: the callback fills in the dialog and presses
                // OK while the click is still inside the dialog's modal loop.
                Ui.OnDialog<FormInterface>(d =>
                {
                    dialog = d;
                    Ui.Get<ComboBox>(d, "comboBoxPort").Text = device.Port;
                    Ui.Get<NumericUpDown>(d, "numericUpDownStationID").Value = 1;
                    Ui.Click(d, "buttonOK");
                });
                Ui.Click(form, "configToolStripMenuItem");
                // Gives the connect and its UI updates time to finish before the checks.
                Ui.Pump(1500);
                // Disposed when it closes: Mono's finalizer would lay it out again on a freed font.
                Assert.True(dialog.IsDisposed);
                // The Open item reads Cl&ose while a port is open and &Open when none is, as the
                // failing-port test shows.
                Assert.Equal("Cl&ose", OpenItem(form).Text);
                Assert.True(modbus.IsOpen());
                Assert.Equal(device.Port, ThsController.portName);
                Assert.Contains("Station 1", form.Text);
                Assert.True(Ui.Get<Button>(form, "buttonOutputRead1").Enabled);
                Ui.Click(form, "exitToolStripMenuItem");
            }
        }

        [Fact]
        public void ConfigCancelledLeavesTheOpenPortAsItWas()
        {
            // Connected hands over a FormMain already linked to the device's port, so the dialog
            // edits a live connection.
            device.Connected(form =>
            {
                Ui.OnDialog<FormInterface>(d =>
                {
                    Ui.Get<ComboBox>(d, "comboBoxPort").Text = "/dev/ttyUSB9";
                    Ui.Click(d, "buttonCancel");
                });
                Ui.Click(form, "configToolStripMenuItem");
                // On Cancel the typed port name is dropped: the flag is set, and the link, menu
                // text and stored port stay as they were.
                Assert.True(ThsController.portDialogCancelled);
                Assert.Equal("Cl&ose", OpenItem(form).Text);
                Assert.True(modbus.IsOpen());
                Assert.Equal(device.Port, ThsController.portName);
            });
        }

        [Fact]
        public void ConfigWithAPortThatFailsClosesTheOldOneAndShowsWhy()
        {
            device.Connected(form =>
            {
                Ui.OnDialog<FormInterface>(d =>
                {
                    Ui.Get<ComboBox>(d, "comboBoxPort").Text = "/dev/ttyUSB9";
                    Ui.Click(d, "buttonOK");
                });
                // Opening /dev/ttyUSB9 fails, so the earlier link ends up closed as well. The
                // title loses its Station part, the output buttons are disabled and the status
                // label names the failing port.
                Ui.Click(form, "configToolStripMenuItem");
                Assert.False(modbus.IsOpen());
                Assert.Equal("&Open", OpenItem(form).Text);
                Assert.DoesNotContain("Station", form.Text);
                Assert.False(Ui.Get<Button>(form, "buttonOutputRead1").Enabled);
                Assert.Contains("/dev/ttyUSB9", Ui.Get<ToolStripStatusLabel>(form, "toolStripStatusLabelMb").Text);
            });
        }

        [Fact]
        public void AboutWithFactoryModeAddsTheFactoryPagesAndTheDacItemOnce()
        {
            using (FormMain form = new FormMain())
            {
                form.Show();
                string label = null;
                Ui.OnDialog<AboutBox>(d =>
                {
                    label = Ui.Get<Label>(d, "labelProduct").Text;
                    Ui.Click(d, "buttonFactoryMode");
                    Ui.Click(d, "buttonOK");
                });
                // The first opening turns factory mode on. The second opens About again without
                // it, to show that the factory pages and the DAC item are not added a second time.
                Ui.Click(form, "aaboutToolStripMenuItem");
                Ui.OnDialog<AboutBox>(d => Ui.Click(d, "buttonOK"));
                Ui.Click(form, "aaboutToolStripMenuItem");

                // The product label copied inside the callback matches the window title.
                Assert.Equal(form.Text, label);
                Assert.Equal(new[] { "Display", "Output", "Calibration", "Setting", "Information", "Factory", "ENG-1", "ENG-2", "ENG-3", "ENG-4", "ENG-5" },
                    Ui.Get<TabControl>(form, "tabControlMain").TabPages.Cast<TabPage>().Select(p => p.Text).ToArray());
                Assert.Equal(1, Ui.Get<ToolStripMenuItem>(form, "fileToolStripMenuItem").DropDownItems.Cast<ToolStripItem>()
                    .Count(i => i.Text == "Set DAC Calib Points"));
            }
        }

        /// <summary>
        /// Opens Set DAC Calib Points from the File menu (factory mode switched on) with act as the
        /// dialog's user, on a profile file of its own.
        /// </summary>
        static void SetDacPoints(string ini, System.Action<SetDAC> act)
        {
            using (FormMain form = new FormMain())
            {
                // The DAC dialog's points are saved to this profile path, as the save test below
                // reads back from it.
                ThsController.FileNameIni = ini;
                form.Show();
                // Factory mode is switched on directly rather than through the About button, and
                // the About OK that follows leaves the DAC entry in the File menu under the
                // dynamicItem key.
                ThsController.factoryModeEnabled = true;
                Ui.OnDialog<AboutBox>(d => Ui.Click(d, "buttonOK"));
                Ui.Click(form, "aaboutToolStripMenuItem");
                // Registered before PerformClick, because the SetDAC dialog is modal.
                Ui.OnDialog(act);
                Ui.Get<ToolStripMenuItem>(form, "fileToolStripMenuItem").DropDownItems["dynamicItem"].PerformClick();
            }
        }

        [Fact]
        public void SetDacPointsSavesTheEditedCodesForTheNextLoad()
        {
            // GetTempFileName creates an empty file, and it stays empty unless the dialog saves.
            string ini = Path.GetTempFileName();
            try
            {
                SetDacPoints(ini, d =>
                {
                    DataGridView grid = Ui.Get<DataGridView>(d, "dataGridViewDac");
                    grid.Rows[0].Cells[1].Value = "1234";
                    grid.Rows[4].Cells[2].Value = "60000";
                    Ui.Click(d, "buttonOK");
                });
                // Replaces the in-memory points with a zeroed array, so the asserted values can
                // only come from reloading the file.
                ThsController.factoryCalibDacPoints = new ushort[2, ThsController.factoryCalibDacPointMax];
                ThsController.LoadDACPoints();
                // Grid column 1 and column 2 map to the first argument 1 and 2, with the row as
                // the third: row 0 column 1 reads back as (1, 0, 0) and row 4 column 2 as (2, 1,
                // 4).
                Assert.Equal(1234, ThsController.ths_dac_calib_get_dac(1, 0, 0));
                Assert.Equal(60000, ThsController.ths_dac_calib_get_dac(2, 1, 4));
                // The value from row 4 of column 2 is saved as the line C4=60000.
                Assert.Contains("C4=60000", File.ReadAllLines(ini));
            }
            finally
            {
                File.Delete(ini);
            }
        }

        [Fact]
        public void SetDacPointsRefusesANonNumberAndSavesNothing()
        {
            string ini = Path.GetTempFileName();
            try
            {
                string message = null;
                bool stayed = false;
                SetDacPoints(ini, d =>
                {
                    Ui.Get<DataGridView>(d, "dataGridViewDac").Rows[1].Cells[1].Value = "12a";
                    // Hooked before OK so the validation message is captured instead of blocking.
                    Ui.OnMessageBox(text => message = text);
                    Ui.Click(d, "buttonOK");
                    // Read inside the callback: a refused OK leaves the dialog open, which is why
                    // Cancel has to close it.
                    stayed = d.Visible;
                    Ui.Click(d, "buttonCancel");
                });
                Assert.Contains("Invalid DAC value", message);
                Assert.True(stayed);
                // The temp file is still empty, so nothing was saved.
                Assert.Equal("", File.ReadAllText(ini));
            }
            finally
            {
                File.Delete(ini);
            }
        }
    }
}
