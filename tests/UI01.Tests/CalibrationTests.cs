/*
 * Drives the Calibration tab of a real FormMain against the simulated unit and checks both the
 * screen and the device memory, which Device.Word and Device.Float read back from the dump
 * rewritten after every write. Each test runs inside OnCalibTab, which connects a new form and
 * switches it to the tab; calibrations go through Calibrate, which answers the input and finish
 * dialogs. One device process serves the whole collection, so memory written by one test stays for
 * the next, and tests that depend on a value write it first or put it back. Addresses are byte
 * offsets, and a float spans four bytes, low word first.
 */
using System;
using System.Windows.Forms;
using Ctrl_Profile;
using Modbus_Poll;
using UI01.Calib;
using Xunit;

namespace UI01.Tests
{
    /// <summary>
    /// The Calibration tab: live T' / K', the two-point, offset and recall calibrations through
    /// the input and finish dialogs, and the two interpolation tables.
    /// </summary>
    [Collection("Device")]
    public class CalibrationTests
    {
        /// <summary>
        /// The collection fixture: one instance, and one device process, for every test in the
        /// Device collection.
        /// </summary>
        readonly Device device;

        /// <summary>
        /// Modbus and ThsController hold static state, so each test starts with the link closed and
        /// the controller marked unconnected, whatever the previous test left open.
        /// </summary>
        public CalibrationTests(Device device)
        {
            this.device = device;
            modbus.Close();
            ThsController.portOpen = false;
        }

        /// <summary>
        /// Runs test on the Calibration tab of a connected FormMain.
        /// </summary>
        void OnCalibTab(Action<FormMain> test)
        {
            device.Connected(form =>
            {
                Ui.Get<TabControl>(form, "tabControlMain").SelectedTab = Ui.Get<TabPage>(form, "tabPageCalib");
                // The pause lets the form react to the tab change, reading T', K' and both tables,
                // before the test looks at them.
                Ui.Pump(300);
                test(form);
            });
        }

        /// <summary>
        /// Clicks a calibration button, enters value in the input dialog and returns the finish
        /// dialog's text.
        /// </summary>
        static string Calibrate(FormMain form, string button, string value)
        {
            // finish stays null when no finish dialog shows, so a caller comparing it with an
            // expected text fails.
            string finish = null;
            // The handlers are registered before the click because finish is read as soon as
            // Ui.Click returns, so both dialogs must have been answered within that click.
            Ui.OnDialog<FormInput>(f =>
            {
                Ui.Get<TextBox>(f, "textBoxQuantity").Text = value;
                Ui.Click(f, "buttonNext");
            });
            Ui.OnDialog<Finish>(f =>
            {
                finish = Ui.Get<Label>(f, "labelGuide").Text;
                Ui.Click(f, "buttonOK");
            });
            Ui.Click(form, button);
            return finish;
        }

        static string Status(FormMain form)
        {
            return Ui.Get<ToolStripStatusLabel>(form, "toolStripStatusLabelCtrl").Text;
        }

        /// <summary>
        /// The grids hold their values as text, with an empty string for an empty point, so tests
        /// compare cells with strings.
        /// </summary>
        static object Cell(FormMain form, string grid, int row, int col)
        {
            return Ui.Get<DataGridView>(form, grid).Rows[row].Cells[col].Value;
        }

        [Fact]
        public void EnteringTheTabShowsTPrimeKPrimeAndBothTables()
        {
            // Opens the link directly, before any form exists, so the tables can be written for
            // the form to read when the tab is entered.
            device.Open();
            float nan = float.NaN;
            // Each table is 20 floats: 10 for the first column, then 10 for the second. NaN marks
            // an empty first-column point and shows as an empty cell. The RH table spans bytes
            // 1280 to 1359, up to the temperature table at 1360, whose second column starts 40
            // bytes later at 1400.
            modbus.WriteFloat(1, 1280, 20, new[] { 20f, 50f, 80f, nan, nan, nan, nan, nan, nan, nan, 21, 51, 79, 0, 0, 0, 0, 0, 0, 0 });
            modbus.WriteFloat(1, 1360, 20, new[] { -20f, 50f, nan, nan, nan, nan, nan, nan, nan, nan, -19.5f, 50.25f, 0, 0, 0, 0, 0, 0, 0, 0 });
            OnCalibTab(form =>
            {
                Assert.Equal("T' 23.40°C", Ui.Get<Label>(form, "labelTbNow").Text);
                Assert.Equal("K' 0.4560%", Ui.Get<Label>(form, "labelRHNow").Text);
                // Row 1, column 1 is the table's eleventh float (50.25); row 2, column 0 is the
                // NaN at 1368.
                Assert.Equal("-20", Cell(form, "dataGridViewTM", 0, 0));
                Assert.Equal("50.25", Cell(form, "dataGridViewTM", 1, 1));
                Assert.Equal("", Cell(form, "dataGridViewTM", 2, 0));
                Assert.Equal("80", Cell(form, "dataGridViewRH", 2, 0));
                Assert.Equal("", Cell(form, "dataGridViewRH", 3, 0));
                // The RH book holds the RH table's 3 points and the 2 calibration points.
                Assert.Equal(5, Ui.Get<int>(form, "InterbBookRH_DataCount"));

                // K' averages the readings taken since the tab was (re-)entered.
                TabControl tabs = Ui.Get<TabControl>(form, "tabControlMain");
                foreach (float k in new[] { 0.5f, 0.6f })
                {
                    modbus.WriteFloat(1, 1084, 1, new[] { k });
                    // The 1.2 s pause lets the form poll the new K' before the label is checked.
                    Ui.Pump(1200);
                    Assert.Equal("K' " + k.ToString("F4") + "%", Ui.Get<Label>(form, "labelRHNow").Text);
                    tabs.SelectedIndex = 0;
                    Ui.Pump(100);
                    tabs.SelectedTab = Ui.Get<TabPage>(form, "tabPageCalib");
                }
                // Puts back the starting K' at 1084, so later tests on the shared device still
                // read 0.4560.
                modbus.WriteFloat(1, 1084, 1, new[] { 0.456f });
            });
        }

        [Fact]
        public void HumidityLowerPointStoresTheRawValuesWithTheReference()
        {
            OnCalibTab(form =>
            {
                // The reference 11.3 is stored at 142 in hundredths (1130), and the raw words at
                // 288 and 290 are copied to 132 and 134.
                Assert.Equal("Lower Point Humidity Calib Done", Calibrate(form, "buttonCalRH2_Lo", "11.3"));
                Assert.StartsWith("Lower Point Humidity Calib Done", Status(form));
                Assert.Equal(device.Word(288), device.Word(132));
                Assert.Equal(device.Word(290), device.Word(134));
                // The upper temperature point in ControllerTests expects the same 31250 and 2410,
                // at 144 and 1642.
                Assert.Equal(31250, device.Word(138));
                Assert.Equal(1130, device.Word(142));
                Assert.Equal(2410, device.Word(1640));
            });
        }

        [Fact]
        public void AnEntryThatIsNoNumberKeepsTheDialogOpenAndCancelWritesNothing()
        {
            OnCalibTab(form =>
            {
                // Both words are taken before the dialog opens, so any write, either a command at
                // 768 or a point at 140, would show as a change.
                int mailbox = device.Word(768), point = device.Word(140);
                bool openAfterEmpty = false, openAfterSign = false;
                Ui.OnDialog<FormInput>(f =>
                {
                    // Next on an empty box comes first. Visible still being true afterwards means
                    // the entry was refused and the dialog stayed open.
                    Ui.Click(f, "buttonNext");
                    openAfterEmpty = f.Visible;
                    // A lone sign passes the key filter, but is no number either.
                    Ui.Get<TextBox>(f, "textBoxQuantity").Text = "-";
                    Ui.Click(f, "buttonNext");
                    openAfterSign = f.Visible;
                    Ui.Click(f, "buttonCancel");
                });
                Ui.Click(form, "buttonCalRH2_Hi");
                Assert.True(openAfterEmpty);
                Assert.True(openAfterSign);
                Assert.StartsWith("Calibration Cancelled", Status(form));
                Assert.Equal(mailbox, device.Word(768));
                Assert.Equal(point, device.Word(140));
            });
        }

        [Fact]
        public void OffsetShiftsBothPointsByReferenceMinusMeasured()
        {
            OnCalibTab(form =>
            {
                // Both point pairs are set first, so the expected results do not depend on what
                // earlier tests wrote between 140 and 150.
                modbus.WriteInt16(1, 148, 2, new short[] { 6000, -1000 });
                modbus.WriteInt16(1, 140, 2, new short[] { 7500, 1100 });
                // 24 minus the measured 23.40 is +0.60, added in hundredths to both words:
                // 6000+60=6060 and -1000+60=-940. Word 150 is read as a short because it holds a
                // negative.
                Assert.Equal("Offset Point Temperature Calib Done", Calibrate(form, "buttonCalTemp2_Offset", "24"));
                Assert.Equal(6060, device.Word(148));
                Assert.Equal(-940, (short)device.Word(150));
                // For humidity the shift is -60, which means a measured 45.60: 7500-60=7440 and
                // 1100-60=1040.
                Assert.Equal("Offset Point Humidity Calib Done", Calibrate(form, "buttonCalRH2_Offset", "45"));
                Assert.Equal(7440, device.Word(140));
                Assert.Equal(1040, device.Word(142));
            });
        }

        [Fact]
        public void RecallFactoryCalibSendsTheCommandAndReportsOkOrFail()
        {
            OnCalibTab(form =>
            {
                Ui.Click(form, "buttonCalTemp2_Restore");
                Assert.StartsWith("Restore Factory Temperature Calib OK", Status(form));
                // The command word 1026 goes to 768 and the target to 770: 0 for temperature and 1
                // for humidity here, 2 and 3 for the two tables in later tests.
                Assert.Equal(1026, device.Word(768));
                Assert.Equal(0, device.Word(770));
                Ui.Click(form, "buttonCalRH2_Restore");
                Assert.StartsWith("Restore Factory Rel. Humidity Calib OK", Status(form));
                Assert.Equal(1, device.Word(770));
                // A unit that does not answer (no one at station 2).
                ThsController.unitTargetStationID = 2;
                Ui.Click(form, "buttonCalRH2_Restore");
                // The station is put back before the assertion, so a failure here does not leave
                // later tests talking to station 2.
                ThsController.unitTargetStationID = 1;
                Assert.StartsWith("Restore Factory Rel. Humidity Calib FAIL", Status(form));
            });
        }

        /// <summary>
        /// Types text into a cell as a user does; false when the cell refused it.
        /// </summary>
        static bool Edit(DataGridView grid, int row, int col, string text)
        {
            grid.CurrentCell = grid.Rows[row].Cells[col];
            // BeginEdit(true) selects the cell's text, which is then replaced whole. EndEdit
            // returns false when the grid's validation keeps the edit open.
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            return grid.EndEdit();
        }

        [Fact]
        public void TemperatureTableEditedRowsAreCheckedAndWritten()
        {
            OnCalibTab(form =>
            {
                DataGridView grid = Ui.Get<DataGridView>(form, "dataGridViewTM");
                // Clear empties the grid, so only the rows edited here are written.
                Ui.Click(form, "buttonInterpolTM_Clear");
                Assert.Equal("", grid.Rows[0].Cells[0].Value);
                Assert.False(Edit(grid, 0, 0, "abc"));
                Assert.Equal("the value must be a float number", grid.Rows[0].ErrorText);
                // The refused edit stays open; CancelEdit drops it so another cell can become
                // current.
                grid.CancelEdit();
                Assert.True(Edit(grid, 0, 0, "-10"));
                Assert.True(Edit(grid, 0, 1, "-9.75"));
                // 30 is accepted as a cell, but with its second column empty the row is marked
                // incomplete and is not written. The float at 1364 stays NaN, and after the write
                // row 1 shows empty again.
                Assert.True(Edit(grid, 1, 0, "30"));
                Assert.Equal("Tstd can not empty", grid.Rows[1].ErrorText);
                Ui.Click(form, "buttonInterpolTM_Write");
                Assert.Equal(-10f, device.Float(1360));
                Assert.Equal(-9.75f, device.Float(1400));
                Assert.True(float.IsNaN(device.Float(1364)));
                Assert.Equal("-9.75", grid.Rows[0].Cells[1].Value);
                Assert.Equal("", grid.Rows[1].Cells[0].Value);
            });
        }

        [Fact]
        public void HumidityTableStoresTheStandardOfTdAndTsAndReadsTheSameTdBack()
        {
            OnCalibTab(form =>
            {
                DataGridView grid = Ui.Get<DataGridView>(form, "dataGridViewRH");
                Ui.Click(form, "buttonInterpolRH_Clear");
                Edit(grid, 0, 0, "33");
                Edit(grid, 0, 1, "5.5");
                // The empty Ts is filled with the sensor temperature.
                Assert.Equal("23.40", grid.Rows[0].Cells[2].Value);
                Ui.Click(form, "buttonInterpolRH_Write");
                // The second column stores the relative humidity that Td 5.5 gives at Ts 23.4 and
                // pressure 1013.25, not Td itself. Td and Ts are kept apart in hundredths: 550 at
                // 40964 and 2340 at 516.
                Assert.Equal(33f, device.Float(1280));
                Assert.Equal(ThsController.humicalc_rh(5.5f, 23.4f, 1013.25f), device.Float(1320));
                Assert.Equal(550, device.Word(40964));
                Assert.Equal(2340, device.Word(516));
                Assert.True(float.IsNaN(device.Float(1284)));
                Assert.Equal("5.5", grid.Rows[0].Cells[1].Value);

                // A row without its stored Td gets it back from the standard and Ts.
                modbus.WriteInt16(1, 40964, 1, new short[] { -1 });
                // Read must compute Td again from the stored humidity and Ts, show it as 5.5, and
                // write 550 back to 40964.
                Ui.Click(form, "buttonInterpolRH_Read");
                Assert.Equal("5.5", grid.Rows[0].Cells[1].Value);
                Assert.Equal("23.4", grid.Rows[0].Cells[2].Value);
                Assert.Equal(550, device.Word(40964));
            });
        }

        [Fact]
        public void FactoryModeBacksUpBothTables()
        {
            OnCalibTab(form =>
            {
                // The About box opens as a dialog from the menu click, so its handler is set
                // first; factory mode makes the backup buttons visible.
                Ui.OnDialog<UI05.AboutBox>(b => { Ui.Click(b, "buttonFactoryMode"); Ui.Click(b, "buttonOK"); });
                Ui.Click(form, "aaboutToolStripMenuItem");
                Assert.True(Ui.Get<Button>(form, "buttonInterpolTM_Backup").Visible);
                Ui.Click(form, "buttonInterpolTM_Backup");
                Assert.StartsWith("Backup TM Interpolation OK", Status(form));
                // Backup sends command 1025 and recall sends 1026, each at 768; word 770 picks 2
                // for the temperature table and 3 for the RH table.
                Assert.Equal(1025, device.Word(768));
                Assert.Equal(2, device.Word(770));
                Ui.Click(form, "buttonInterpolRH_Backup");
                Assert.StartsWith("Backup RH Interpolation OK", Status(form));
                Assert.Equal(3, device.Word(770));
            });
        }

        [Fact]
        public void RecallSendsTheCommandAndReloadsBothTables()
        {
            OnCalibTab(form =>
            {
                // The device only stores the command word, so the 12.5 written straight into the
                // table is what a reload must show; seeing it proves the grid was read again after
                // the recall.
                modbus.WriteFloat(1, 1360, 1, new[] { 12.5f });
                Ui.Click(form, "buttonInterpolTM_Recall");
                Assert.Equal(1026, device.Word(768));
                Assert.Equal(2, device.Word(770));
                Assert.Equal("12.5", Cell(form, "dataGridViewTM", 0, 0));
                modbus.WriteFloat(1, 1280, 1, new[] { 66.5f });
                Ui.Click(form, "buttonInterpolRH_Recall");
                Assert.Equal(3, device.Word(770));
                Assert.Equal("66.5", Cell(form, "dataGridViewRH", 0, 0));
            });
        }
    }
}
