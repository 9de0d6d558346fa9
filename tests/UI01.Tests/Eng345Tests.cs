/*
 * Checks the factory ENG-3, ENG-4 and ENG-5 tabs by driving FormMain's controls, then reading the
 * command and value the device last received in its mailbox words at 768 and 770. OnPage connects,
 * switches factory mode on through the About box and selects the tab. Afterwards it always sets
 * the target station back to 1, since some tests aim at station 2, where no unit answers. Several
 * tests start on another tab and select the one under test inside the callback, so that its enter
 * handler runs against the prepared state. Tests that change device registers write the earlier
 * values back in finally blocks.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Ctrl_Profile;
using Modbus_Poll;
using Xunit;

namespace UI01.Tests
{
    /// <summary>
    /// The ENG-3, ENG-4 and ENG-5 tabs (factory mode) driven through FormMain's controls against
    /// the device stand-in, which keeps the last factory command at 768 and its value at 770.
    /// </summary>
    [Collection("Device")]
    public class Eng345Tests
    {
        readonly Device device;

        public Eng345Tests(Device device)
        {
            this.device = device;
            modbus.Close();
            ThsController.portOpen = false;
        }

        /// <summary>
        /// Runs test on a connected FormMain in factory mode after selecting page.
        /// </summary>
        void OnPage(string page, Action<FormMain> test)
        {
            device.Connected(form =>
            {
                Ui.OnDialog<UI05.AboutBox>(b => { Ui.Click(b, "buttonFactoryMode"); Ui.Click(b, "buttonOK"); });
                Ui.Click(form, "aaboutToolStripMenuItem");
                Select(form, page);
                try
                {
                    test(form);
                }
                finally
                {
                    ThsController.unitTargetStationID = 1;
                }
            });
        }

        static void Select(FormMain form, string page)
        {
            Ui.Get<TabControl>(form, "tabControlMain").SelectedTab = Ui.Get<TabPage>(form, page);
            // Lets the tab's enter handler and its Modbus traffic finish.
            Ui.Pump(200);
        }

        static string Text(FormMain form, string name)
        {
            return Ui.Get<Control>(form, name).Text;
        }

        int[] Command()
        {
            // Command word and value word of the mailbox, as ints so they compare with int array
            // literals.
            return new[] { device.Word(768), device.Word(770) };
        }

        [Fact]
        public void EnteringEng3SelectsTheFixedClockMethod()
        {
            OnPage("tabPageDisplay", form =>
            {
                // Puts a different pair in the mailbox, so the asserted 516, 0 can only come from
                // entering ENG-3.
                modbus.WriteUInt16(1, 768, 2, new ushort[] { 1, 1 });
                Select(form, "tabPageENG_3");
                Assert.Equal(new[] { 516, 0 }, Command());
            });
        }

        [Fact]
        public void EnteringEng3WithoutAnswerSaysTheMethodFailed()
        {
            OnPage("tabPageENG_2", form =>
            {
                string message = null;
                // Station 2 does not answer, so the method selection fails and the message asks
                // whether to continue.
                ThsController.unitTargetStationID = 2;
                Ui.OnMessageBox(t => message = t);
                Select(form, "tabPageENG_3");
                Assert.Equal("Modbus Communication Error, Method Selection Failed, Continue?", message);
            });
        }

        [Fact]
        public void EnteringEng4ShowsTheFilterStatusAndLevels()
        {
            OnPage("tabPageENG_4", form =>
            {
                Assert.Equal("OFF", Text(form, "labelENG2_Filter_Enable"));
                Assert.Equal(0, Ui.Get<NumericUpDown>(form, "numericUpDownENG4_Filter_Tb").Value);
                Assert.Equal(0, Ui.Get<NumericUpDown>(form, "numericUpDownENG4_Filter_Hp").Value);
                // Entering ENG-4 ends with 2563, 0 in the mailbox.
                Assert.Equal(new[] { 2563, 0 }, Command());
            });
        }

        /// <summary>
        /// The factory command the stand-in holds when the filter label first shows "?", that is
        /// between the switch command and the status query after it (the query pumps messages).
        /// </summary>
        int[] SentBeforeCheck(FormMain form, string button)
        {
            int[] held = null;
            string label = null;
            // BeginInvoke only queues this callback. It runs at the first message pump inside the
            // click handler and captures the label and mailbox at that moment; without that pump
            // label would stay null and the check would fail.
            form.BeginInvoke((Action)(() => { label = Text(form, "labelENG2_Filter_Enable"); held = Command(); }));
            Ui.Click(form, button);
            Assert.Equal("?", label);
            return held;
        }

        [Fact]
        public void FilterOnAndOffSwitchTheFilterAndRecheckIt()
        {
            OnPage("tabPageENG_4", form =>
            {
                // Filter on sends 2560 with 1 and filter off sends 2560 with 0. The recheck after
                // each one leaves the label at OFF with this device.
                Assert.Equal(new[] { 2560, 1 }, SentBeforeCheck(form, "buttonENG2_Filter_Ctrl"));
                Assert.Equal("OFF", Text(form, "labelENG2_Filter_Enable"));
                Assert.Equal(new[] { 2560, 0 }, SentBeforeCheck(form, "buttonENG2_Filter_Off_Ctrl"));
                // After the recheck the mailbox holds 2567, 0 rather than the switch command.
                Assert.Equal(new[] { 2567, 0 }, Command());
            });
        }

        [Fact]
        public void FilterOnWithoutAnswerSaysSoAndShowsNA()
        {
            OnPage("tabPageENG_2", form =>
            {
                Select(form, "tabPageENG_4");
                ThsController.unitTargetStationID = 2;
                string message = null;
                Ui.OnMessageBox(t => message = t);
                Ui.Click(form, "buttonENG2_Filter_Ctrl");
                Assert.Equal("Enable Front-End Filter Failed", message);
                // N/A marks the failed check in the label.
                Assert.Equal("N/A", Text(form, "labelENG2_Filter_Enable"));
            });
        }

        [Fact]
        public void FilterLevelSpinnersSendTheirLevels()
        {
            OnPage("tabPageENG_4", form =>
            {
                // Setting Value fires the spinner's change handler at once, which sends 2561, 2562
                // or 2563 with the new level.
                Ui.Get<NumericUpDown>(form, "numericUpDownENG4_Filter_Tb").Value = 3;
                Assert.Equal(new[] { 2561, 3 }, Command());
                Ui.Get<NumericUpDown>(form, "numericUpDownENG4_Filter_Ts").Value = 4;
                Assert.Equal(new[] { 2562, 4 }, Command());
                Ui.Get<NumericUpDown>(form, "numericUpDownENG4_Filter_Hp").Value = 5;
                Assert.Equal(new[] { 2563, 5 }, Command());
            });
        }

        [Fact]
        public void EnteringEng5ReadsTheParametersAndShowsTheLiveRH()
        {
            OnPage("tabPageENG_5", form =>
            {
                Assert.Equal(new[] { 550, 0 }, Command());
                Assert.Equal("0", Text(form, "textBoxAC2_Ctrl_Filter"));
                Assert.Equal("0", Text(form, "textBoxAC2_Ctrl_PWM_Freq"));
                // The RH' label shows the float at register 1084, 0.456 at this point, with four
                // decimals.
                Assert.Equal("RH' 0.4560%", Text(form, "labelRHNow2"));
                Assert.NotEqual("", Ui.Get<DataGridView>(form, "dataGridViewRH").Rows[0].Cells[0].Value);
                Assert.EndsWith("*", form.Text);
                try
                {
                    // Back on the tab after some readings, the average starts over with new ones.
                    // ENG-4 polls no RH', so the new value is first read on entering ENG-5 again.
                    Ui.Pump(2200);
                    Select(form, "tabPageENG_4");
                    modbus.WriteSingleFloat(1, 1084, 0.5f);
                    Select(form, "tabPageENG_5");
                    Ui.Pump(1200);
                    Assert.Equal("RH' 0.5000%", Text(form, "labelRHNow2"));
                }
                finally
                {
                    // Puts back the 0.456 that the first assertion of this test relies on.
                    modbus.WriteSingleFloat(1, 1084, 0.456f);
                }
            });
        }

        [Fact]
        public void CompensationStartAndBreakSendTheirCommands()
        {
            OnPage("tabPageENG_5", form =>
            {
                Ui.Get<TextBox>(form, "textBoxAC2_stdRH").Text = "75.5";
                Ui.Click(form, "buttonAC2_Comp_Start");
                // The standard RH is sent in hundredths: 75.5 becomes 7550.
                Assert.Equal(new[] { 515, 7550 }, Command());
                Ui.Click(form, "buttonAC2_Comp_Stop");
                Assert.Equal(new[] { 513, 0 }, Command());
            });
        }

        [Fact]
        public void CompensationStartWithoutStandardRHAsksForIt()
        {
            OnPage("tabPageENG_5", form =>
            {
                Ui.Get<TextBox>(form, "textBoxAC2_stdRH").Text = "";
                string message = null;
                Ui.OnMessageBox(t => message = t);
                Ui.Click(form, "buttonAC2_Comp_Start");
                Assert.Equal("Please Assign Standard RH [%]!", message);
                // The mailbox still holds the 550, 0 sent on entering the tab, so nothing was
                // sent.
                Assert.Equal(new[] { 550, 0 }, Command());
            });
        }

        static string[] Grid(FormMain form)
        {
            // Empty cells join as "/", so a blank row reads "/".
            return Ui.Get<DataGridView>(form, "dataGridViewOffsetRH").Rows.Cast<DataGridViewRow>()
                .Select(r => r.Cells[0].Value + "/" + r.Cells[1].Value).ToArray();
        }

        /// <summary>
        /// Types text into a cell of the offset grid as a user would, and leaves the cell.
        /// </summary>
        static void Type(DataGridView grid, int row, int column, string text)
        {
            grid.CurrentCell = grid.Rows[row].Cells[column];
            // Going through the editing control and EndEdit runs the grid's validation the way a
            // typed entry does, and that validation sets the row's ErrorText for a non-number.
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            grid.EndEdit();
        }

        [Fact]
        public void CompensationReadAndResetShowTheTable()
        {
            OnPage("tabPageENG_5", form =>
            {
                // 41024 is also the sensor alpha of another dialog.
                modbus.WriteSingleFloat(1, 41024, 75.5f);
                Ui.Click(form, "buttonAC2_Comp_Read");
                Assert.Equal("75.5000", Text(form, "textBoxAC2_stdRH"));
                Assert.Equal("74.9000", Text(form, "textBoxAC2_autoCalibRH"));
                Assert.Equal("1.0000", Text(form, "textBoxAC2_offsetRH"));
                Assert.Equal(new[] { "25/1.5", "40/-0.8", "/", "/", "/" }, Grid(form));
                // Clean only empties the grid. Reset then sends 514, 0, and the table read back
                // afterwards fills row 0 again.
                Ui.Click(form, "buttonAC2_Comp_Table_Clean");
                Assert.Equal(new[] { "/", "/", "/", "/", "/" }, Grid(form));
                Ui.Click(form, "buttonAC2_Comp_Reset");
                Assert.Equal(new[] { 514, 0 }, Command());
                Assert.Equal("25/1.5", Grid(form)[0]);
            });
        }

        [Fact]
        public void CompensationTableWriteSendsTheEditedRows()
        {
            OnPage("tabPageENG_5", form =>
            {
                DataGridView grid = Ui.Get<DataGridView>(form, "dataGridViewOffsetRH");
                try
                {
                    Ui.Click(form, "buttonAC2_Comp_Table_Clean");
                    Type(grid, 0, 0, "30.123");
                    Type(grid, 0, 1, "2.25");
                    Type(grid, 1, 1, "-1");
                    Type(grid, 2, 0, "abc");
                    Assert.Equal("the value must be a float number", grid.Rows[2].ErrorText);
                    Ui.Click(form, "buttonAC2_Comp_Table_Write");
                    Assert.Equal(new[] { 514, 2 }, Command());
                    // 30.123 is stored in hundredths as 3012 and shown back as 30.12. Rows without
                    // a temperature are stored as 0xFFFF.
                    Assert.Equal(new[] { 3012, 0xFFFF, 0xFFFF }, new[] { device.Word(41088), device.Word(41090), device.Word(41092) });
                    Assert.Equal(2.25f, device.Float(41068));
                    // Row 1 had an offset but no temperature: its offset slot reads NaN and the
                    // row shows empty.
                    Assert.True(float.IsNaN(device.Float(41072)));
                    Assert.Equal(new[] { "30.12/2.25", "/", "/", "/", "/" }, Grid(form));
                }
                finally
                {
                    // Restores the table the other tests read: 2500 and 4000 show as 25 and 40,
                    // with offsets 1.5 and -0.8.
                    modbus.WriteInt16(1, 41088, 5, new short[] { 2500, 4000, -1, -1, -1 });
                    modbus.WriteFloat(1, 41068, 2, new[] { 1.5f, -0.8f });
                }
            });
        }

        [Fact]
        public void AutoCalibrationStartBreakReadAndReset()
        {
            OnPage("tabPageENG_5", form =>
            {
                Ui.Click(form, "buttonAC2_Calib_Start");
                // Start and break share command 513, with value 1 for start and 0 for break.
                Assert.Equal(new[] { 513, 1 }, Command());
                Ui.Click(form, "buttonAC2_Calib_Stop");
                Assert.Equal(new[] { 513, 0 }, Command());
                Ui.Click(form, "buttonAC2_Calib_Read");
                Assert.Equal(new[] { "74.9000", "75.2000", "0.3000", "0.6000", "1.0000" },
                    new[] { "autoCalibRH1", "autoCalibRH2", "adjRH_BAK", "adjRH", "stable" }.Select(n => Text(form, "textBoxAC2_AC_" + n)).ToArray());
                // Emptied so that Reset refilling it with 0.6000 shows.
                Ui.Get<TextBox>(form, "textBoxAC2_AC_adjRH").Text = "";
                Ui.Click(form, "buttonAC2_Calib_Reset");
                Assert.Equal(new[] { 514, 1 }, Command());
                Assert.Equal("0.6000", Text(form, "textBoxAC2_AC_adjRH"));
            });
        }

        [Fact]
        public void ReadLogChartsTheHeatingStepsAsDeltaOrAbsolute()
        {
            OnPage("tabPageENG_5", form =>
            {
                Ui.Click(form, "buttonAC2_READ_LOG");
                Chart chart = Ui.Get<Chart>(form, "chartAC2");
                Assert.Equal(new[] { "Ts", "Hd", "Duty" }, chart.Series.Select(s => s.Name).ToArray());
                Assert.Equal(new[] { 25, 25.1, 26.2, 27.5, 28 }, chart.Series[0].Points.Select(p => Math.Round(p.YValues[0], 2)).ToArray());
                // Delta mode plots each Hd reading minus the first one; with the absolute values
                // below, 65564 - 65552 = 12.
                Assert.Equal(new double[] { 0, 0, 12, -5, 30 }, chart.Series[1].Points.Select(p => p.YValues[0]).ToArray());
                Assert.Equal(new double[] { 0, 40, 55, 70, 0 }, chart.Series[2].Points.Select(p => p.YValues[0]).ToArray());
                Assert.Equal(new[] { "25.0000", "40.0000", "28.0000", "38.5000", "4", "70" },
                    new[] { "startT", "startRH", "endT", "endRH", "stepTime", "duty" }.Select(n => Text(form, "textBoxAC2_" + n)).ToArray());
                // Unchecking Delta makes the second series absolute, renamed Hp.
                Ui.Get<CheckBox>(form, "checkBoxAC2_Log_Delta").Checked = false;
                Ui.Click(form, "buttonAC2_READ_LOG");
                Assert.Equal("Hp", chart.Series[1].Name);
                Assert.Equal(new double[] { 65552, 65552, 65564, 65547, 65582 }, chart.Series[1].Points.Select(p => p.YValues[0]).ToArray());
            });
        }

        [Fact]
        public void ParametersReadAndWriteSkippingABadField()
        {
            OnPage("tabPageENG_5", form =>
            {
                // Emptied so that Read refilling it shows.
                Ui.Get<TextBox>(form, "textBoxAC2_Ctrl_Delay").Text = "";
                Ui.Click(form, "buttonAC2_Ctrl_Read");
                Assert.Equal("0", Text(form, "textBoxAC2_Ctrl_Delay"));
                Ui.Get<TextBox>(form, "textBoxAC2_Ctrl_Filter").Text = "x";
                Ui.Get<TextBox>(form, "textBoxAC2_Ctrl_PWM_Freq").Text = "250";
                string message = null;
                Ui.OnMessageBox(t => message = t);
                Ui.Click(form, "buttonAC2_Ctrl_Write");
                // The bad Filter field is skipped with a message while the others are still
                // written, so the last command is 534 with the PWM frequency 250.
                Assert.Equal("It's not a valid number, Filter Rate Did Not Write.", message);
                Assert.Equal(new[] { 534, 250 }, Command());
            });
        }
    }
}
