/*
 * Drives FormMain's Output and Setting tabs through their named controls, with the form connected
 * by Device.Connected, and checks each control against words read from or written to the unit. On
 * ties the helpers together: it saves a run of the unit's words through Words, selects a tab, runs
 * the test, and writes the saved words back through Write. This happens even when an assertion
 * fails. Write always addresses ThsController.unitTargetStationID, so it follows any station
 * change the form makes. The constructor closes the port and clears ThsController.portOpen,
 * because these static fields outlive each form.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Ctrl_Profile;
using Modbus_Poll;
using Xunit;

namespace UI01.Tests
{
    /// <summary>
    /// The Output and Setting tabs' jobs, driven through FormMain's controls after Interface >
    /// Open against the device stand-in.
    /// </summary>
    [Collection("Device")]
    public class OutputSettingTests
    {
        readonly Device device;

        public OutputSettingTests(Device device)
        {
            this.device = device;
            modbus.Close();
            ThsController.portOpen = false;
        }

        /// <summary>
        /// Selecting the page through tabControlMain lets the form's own tab-change code run. The
        /// Output test depends on this, since entering that tab re-reads factoryMeasRange.
        /// </summary>
        static void Tab(FormMain form, string page)
        {
            Ui.Get<TabControl>(form, "tabControlMain").SelectedTab = Ui.Get<TabPage>(form, page);
            Ui.Pump(300);
        }

        /// <summary>
        /// Sends all words in one multi-word write starting at address. Negative ints pass through
        /// the ushort cast as two's complement, so -20 goes out as 0xFFEC.
        /// </summary>
        static void Write(int address, params int[] words)
        {
            Assert.True(modbus.WriteUInt16(ThsController.unitTargetStationID, (ushort)address, (ushort)words.Length, words.Select(w => (ushort)w).ToArray()));
        }

        /// <summary>
        /// For example, N(form, "AnalogUpper1") finds numericUpDownAnalogUpper1. C builds comboBox
        /// names the same way.
        /// </summary>
        static NumericUpDown N(FormMain form, string name)
        {
            return Ui.Get<NumericUpDown>(form, "numericUpDown" + name);
        }

        static ComboBox C(FormMain form, string name)
        {
            return Ui.Get<ComboBox>(form, "comboBox" + name);
        }

        static decimal[] Values(FormMain form, params string[] names)
        {
            return names.Select(n => N(form, n).Value).ToArray();
        }

        /// <summary>
        /// Reads count words from the Device fixture at address, address + 2, and so on, so
        /// Words(96, 12) covers 96 through 118. On pairs this with Write to put back what it saved.
        /// </summary>
        int[] Words(int address, int count)
        {
            return Enumerable.Range(0, count).Select(i => device.Word(address + 2 * i)).ToArray();
        }

        static string Status(FormMain form)
        {
            return Ui.Get<ToolStripStatusLabel>(form, "toolStripStatusLabelCtrl").Text;
        }

        /// <summary>
        /// Runs test on a page of a connected FormMain; the stand-in's words from address on are
        /// put back afterwards, and the form goes back to the Display tab before it closes.
        /// </summary>
        void On(string page, int address, int count, Action<FormMain> test)
        {
            // The words are saved before Connected opens the form, so the restore puts back what
            // the unit held before the test, whatever the test writes.
            int[] saved = Words(address, count);
            device.Connected(form =>
            {
                try
                {
                    Tab(form, page);
                    test(form);
                }
                finally
                {
                    // A count of 0 skips the restore write entirely, for tests that only change
                    // controls or handle their own words.
                    if (count > 0)
                    {
                        Write(address, saved);
                    }
                    Tab(form, "tabPageDisplay");
                }
            });
        }

        [Fact]
        public void EnteringOutputReadsTheRangeFillsTheEnabledOutputAndPolls()
        {
            // A unit with OUT2 switched off in its output mask.
            device.Open();
            // Word 1620 holds 0x8E00 while the form connects and 0x0E00, which lacks the 0x8000
            // bit, by the time Output is entered. groupBoxOut2 ends up disabled, which shows that
            // entering the Output tab reads this word again rather than keeping the value read at
            // connect.
            Write(1620, 0x8E00);
            On("tabPageDisplay", 1620, 0, form =>
            {
                Write(1620, 0x0E00);
                // Zeroing factoryMeasRange and stopping timerDisplay first lets the later asserts
                // prove that entering Output reloads the range and restarts the display timer.
                ThsController.factoryMeasRange = new short[4];
                Ui.Get<Timer>(form, "timerDisplay").Stop();
                Tab(form, "tabPageOutput");
                Assert.Equal(new short[] { 80, -40, 60, -80 }, ThsController.factoryMeasRange);
                Assert.True(Ui.Get<GroupBox>(form, "groupBoxOut1").Enabled);
                Assert.False(Ui.Get<GroupBox>(form, "groupBoxOut2").Enabled);
                Assert.Equal("Relative Humidity 4-20mA", C(form, "Quantity1").Text + " " + C(form, "AnalogRange1").Text);
                Assert.Equal(100, N(form, "AnalogUpper1").Value);
                Assert.True(Ui.Get<Timer>(form, "timerDisplay").Enabled);
            });
        }

        [Fact]
        public void ReadShowsEachOutputsStoredConfigurationAndAnInvalidOneAsInvalid()
        {
            // Twenty-eight words from 64 reach 64 + 2*27 = 118. That covers OUT1's block written
            // at 64 and OUT2's writes at 96 and 108, so all of them are restored.
            On("tabPageOutput", 64, 28, form =>
            {
                // OUT1: 0-5 V, 10..90 %, rate 50, alarm at 80.5 / 20.0 %, levels 4.0 / 1.0 V.
                Write(64, 0, 5, 0, 1, 90, 10, 50, 1, 805, 200, 40, 10);
                // The asserts show 805, 200, 40 and 10 arriving as 80.5, 20, 4 and 1, a tenth of
                // each word. The words 90, 10 and 50 arrive unchanged.
                Ui.Click(form, "buttonOutputRead1");
                Assert.Equal("0-5V", C(form, "AnalogRange1").Text);
                Assert.True(Ui.Get<RadioButton>(form, "radioButtonVolt1").Checked && Ui.Get<CheckBox>(form, "checkBoxAlarmEnable1").Checked);
                Assert.Equal(new decimal[] { 50, 90, 10, 80.5m, 20, 4, 1 },
                    Values(form, "ResponseRate1", "AnalogUpper1", "AnalogLower1", "SwitchUpper1", "SwitchLower1", "LevelUpper1", "LevelLower1"));
                Assert.StartsWith("Read OUT1 Config,", Status(form));
                // OUT2: 0-20 mA, temperature -20..50, rate 80.
                Write(96, 1, 20, 0, 0, 50, -20, 80);
                Ui.Click(form, "buttonOutputRead2");
                Assert.True(Ui.Get<RadioButton>(form, "radioButtonCurr2").Checked);
                Assert.Equal("0-20mA", C(form, "AnalogRange2").Text);
                Assert.Equal(new decimal[] { 80, 50, -20 }, Values(form, "ResponseRate2", "AnalogUpper2", "AnalogLower2"));
                Assert.StartsWith("Read OUT2 Config,", Status(form));
                // A response rate beyond 0..100 does not fit the form.
                Write(108, 300);
                Ui.Click(form, "buttonOutputRead2");
                Assert.StartsWith("OUT2 Config Invalid", Status(form));
            });
        }

        [Fact]
        public void ApplyOut1WritesWhatTheFormShowsAndShowsTheRecommendedSpan()
        {
            On("tabPageOutput", 64, 12, form =>
            {
                // The four words at 41116 hold 0, 0, 100, 0 only for this apply and are zeroed
                // right after it, before any assert can fail. The expected message names 0 ~ 100
                // as supported and recommended, against the configured 0 ~ 90.
                Write(41116, 0, 0, 100, 0);
                Ui.Get<RadioButton>(form, "radioButtonVolt1").Checked = true;
                // With Volt checked, range index 3 is written as 10 in the second word. Upper 90
                // lands at 64 + 2*4, and the rate 95 at 64 + 2*6.
                C(form, "AnalogRange1").SelectedIndex = 3;
                N(form, "AnalogUpper1").Value = 90;
                string span = null;
                // span receives the text of the box shown during Apply, for the comparison below.
                Ui.OnMessageBox(t => span = t);
                Ui.Click(form, "buttonOutputApply1");
                Write(41116, 0, 0, 0, 0);
                Assert.Equal(new[] { 0, 10, 0, 1, 90, 0, 95, 0 }, Words(64, 8));
                Assert.Equal("OUT1 Relative Humidity Support 0 ~ 100\r\nBut Config 0 ~ 90\r\nThe Valid Span is recommended as 0 ~ 100", span);
                Assert.StartsWith("Write OUT1 Config,", Status(form));
            });
        }

        [Fact]
        public void ApplyOut2RefusesAReversedAlarmAndWritesAnOutOfRangeOneOnlyAfterAsking()
        {
            On("tabPageOutput", 96, 12, form =>
            {
                // The recommended span is the configured one, so no span message follows.
                Write(41124, 0xFFD8, 0xFFFF, 80, 0);
                // Equal switch points of 30 and 30 count as reversed, because upper must be
                // strictly greater than lower. LevelUpper2 = 8 is later written as 80 at word 116
                // (96 + 2*10).
                Ui.Get<CheckBox>(form, "checkBoxAlarmEnable2").Checked = true;
                N(form, "LevelUpper2").Value = 8;
                N(form, "SwitchLower2").Value = 30;
                N(form, "SwitchUpper2").Value = 30;
                string refused = null;
                Ui.OnMessageBox(t => refused = t);
                Ui.Click(form, "buttonOutputApply2");
                Assert.Equal("Invalid Alarm Point (Must Upper > Lower), Setting Not Written", refused);
                // Word 110 is 96 + 2*7, which holds 1 for the enabled alarm after a successful
                // write, so reading 0 here shows nothing was written.
                Assert.Equal(0, device.Word(110));
                // Checked like OUT1, with the fraction dropped: 80.6 is in range and written
                // without asking.
                N(form, "SwitchUpper2").Value = 80.6m;
                string asked = null;
                // Yes is armed so that a box would not block the write, and asked staying null
                // shows none appeared. With the fraction dropped, 80.6 compares as 80, which does
                // not exceed the 80 among the words at 41124, while 90.5 compares as 90 and asks.
                Ui.OnMessageBox(t => asked = t, DialogResult.Yes);
                Ui.Click(form, "buttonOutputApply2");
                Assert.Null(asked);
                // Word 112 is 96 + 2*8, where 80.6 is stored as 806.
                Assert.Equal(806, device.Word(112));
                N(form, "SwitchUpper2").Value = 90.5m;
                Ui.Click(form, "buttonOutputApply2");
                Write(41124, 0, 0, 0, 0);
                Assert.Equal("Upper Alarm Point Out of Range, Continue?", asked);
                // 0xFFD8 at index 5 is -40 as a signed word, matching the first word placed at
                // 41124. 905 and 300 are the switch points 90.5 and 30, and 80 is the level 8,
                // each counted in tenths.
                Assert.Equal(new[] { 0, 10, 0, 0, 80, 0xFFD8, 100, 1, 905, 300, 80, 0 }, Words(96, 12));
                Assert.StartsWith("Write OUT2 Config,", Status(form));
            });
        }

        [Fact]
        public void EditingAidsFollowTheQuantitySignalAndAlarm()
        {
            // A count of 0 restores nothing, since this test only sets controls.
            On("tabPageOutput", 64, 0, form =>
            {
                // Quantity index 0 fills rate 100 and range 80..-40, matching the first two
                // entries of factoryMeasRange. Index 1 fills 95 and 0..100.
                C(form, "Quantity1").SelectedIndex = 0;
                Assert.Equal(new decimal[] { 100, 80, -40 }, Values(form, "ResponseRate1", "AnalogUpper1", "AnalogLower1"));
                C(form, "Quantity2").SelectedIndex = 1;
                Assert.Equal(new decimal[] { 95, 100, 0 }, Values(form, "ResponseRate2", "AnalogUpper2", "AnalogLower2"));
                // Current offers two ranges and Volt five. Range index 1 for OUT1 (4-20mA) bounds
                // its levels at 4 and 20, and index 2 for OUT2 bounds its levels at 1 and 5.
                Ui.Get<RadioButton>(form, "radioButtonCurr1").Checked = true;
                Assert.Equal(new[] { "0-20mA", "4-20mA" }, C(form, "AnalogRange1").Items.Cast<string>());
                Ui.Get<RadioButton>(form, "radioButtonVolt2").Checked = true;
                Assert.Equal(5, C(form, "AnalogRange2").Items.Count);
                C(form, "AnalogRange1").SelectedIndex = 1;
                C(form, "AnalogRange2").SelectedIndex = 2;
                Assert.Equal(new decimal[] { 4, 20, 1, 5 }, new[] { N(form, "LevelLower1").Minimum, N(form, "LevelUpper1").Maximum, N(form, "LevelLower2").Minimum, N(form, "LevelUpper2").Maximum });
                // With the alarm on, the analog limits are locked while the switch and level
                // spinners open up.
                Ui.Get<CheckBox>(form, "checkBoxAlarmEnable1").Checked = true;
                Ui.Get<CheckBox>(form, "checkBoxAlarmEnable2").Checked = true;
                Assert.False(N(form, "AnalogUpper1").Enabled || N(form, "AnalogLower2").Enabled);
                Assert.True(N(form, "SwitchUpper1").Enabled && N(form, "LevelLower1").Enabled && N(form, "SwitchLower2").Enabled);
            });
        }

        [Fact]
        public void EnteringSettingShowsTheUnitsSettingsAndDisplaySelections()
        {
            // Starting on Display makes the later Tab call fire the Setting tab's entry, which
            // reads words 214 through 220 written just before.
            On("tabPageDisplay", 214, 4, form =>
            {
                // Each word selects a display slot's quantity. 0xFFFF shows None, and 2 shows
                // physical_quantitys[2], the dew-point name asserted in ModbusTests.
                Write(214, 1, 0, 0xFFFF, 2);
                Tab(form, "tabPageSetting");
                Assert.Equal(new[] { "Relative Humidity", "Temperature", "None", "Dew Point Temperature" },
                    new[] { 1, 2, 3, 4 }.Select(i => C(form, "SetDisp_S" + i).Text));
                Assert.Equal(new decimal[] { 1, 1013.25m, 1440, 720 }, Values(form, "DeviceID", "AirPressure", "DeviceDPInt", "DeviceDPInt_Low"));
                Assert.Equal("9600 None-8Bit-1Stop", C(form, "DeviceBaudRate").Text + " " + C(form, "DeviceFrameType").Text);
            });
        }

        [Fact]
        public void ApplySettingWritesTheDisplayAndSettingsAndFollowsANewStation()
        {
            // Only word 214 is saved here. The station, pressure and word 276 are put back in the
            // finally below, by applying the form a second time.
            On("tabPageSetting", 214, 1, form =>
            {
                // Manufacturing is done, so the unit takes the new station.
                Write(276, 1);
                C(form, "SetDisp_S1").SelectedIndex = 2;
                N(form, "AirPressure").Value = 1000;
                N(form, "DeviceID").Value = 5;
                try
                {
                    Ui.Click(form, "buttonSettingApply");
                    // Clearing the label before waiting means the later 45.6 must come from a
                    // reading taken after the move to station 5.
                    Ui.Get<Label>(form, "labelValue1").Text = "";
                    Ui.Pump(1500);
                    // Word 48 holds the station ID, the same word ModbusTests reads as 1 at
                    // station 1. The pressure float at 152 reads back as 1000.
                    Assert.Equal(new[] { 2, 5 }, new[] { device.Word(214), device.Word(48) });
                    Assert.Equal(1000f, device.Float(152));
                    Assert.Contains("Station 5", form.Text);
                    Assert.Equal("45.6", Ui.Get<Label>(form, "labelValue1").Text);
                    Assert.StartsWith("Write Setting,", Status(form));
                }
                finally
                {
                    // Applying station 1 from station 5 moves the unit back. Because Write follows
                    // unitTargetStationID, the 0 for word 276 then goes to station 1.
                    N(form, "DeviceID").Value = 1;
                    N(form, "AirPressure").Value = 1013.25m;
                    Ui.Click(form, "buttonSettingApply");
                    Write(276, 0);
                }
            });
        }

        [Fact]
        public void ApplySettingWithAnotherBaudRateReopensThePort()
        {
            // Word 50 is saved for On, whose restore runs after this finally has re-applied index
            // 0. The restore therefore goes out at the original rate.
            On("tabPageSetting", 50, 1, form =>
            {
                C(form, "DeviceBaudRate").SelectedIndex = 1;
                try
                {
                    Ui.Click(form, "buttonSettingApply");
                    Ui.Pump(500);
                    Assert.Equal(1, device.Word(50));
                    Assert.Equal(19200, ThsController.portRate);
                    Assert.Equal("Cl&ose", Ui.Get<ToolStripMenuItem>(form, "openToolStripMenuItem").Text);
                    Assert.Equal("19200", C(form, "DeviceBaudRate").Text);
                    Assert.StartsWith("Write Setting,", Status(form));
                }
                finally
                {
                    C(form, "DeviceBaudRate").SelectedIndex = 0;
                    Ui.Click(form, "buttonSettingApply");
                }
            });
        }

        [Fact]
        public void EchoTestCountsCleanPassesUntilTurnedOffAndResetClearsTheCounters()
        {
            On("tabPageSetting", 0, 4, form =>
            {
                // The handler is registered before the About menu click. It switches on factory
                // mode inside the box and then confirms it.
                Ui.OnDialog<UI05.AboutBox>(b => { Ui.Click(b, "buttonFactoryMode"); Ui.Click(b, "buttonOK"); });
                Ui.Click(form, "aaboutToolStripMenuItem");
                Label result = Ui.Get<Label>(form, "labelModbusTestResult");
                Button echo = Ui.Get<Button>(form, "buttonModbusTest");
                Ui.Click(form, "buttonModbusTest");
                Ui.Pump(1500);
                Assert.Equal("Echo Test (ON)", echo.Text);
                // While the echo test runs, words 768 and 770 hold 0x1401 and 1234. After it
                // stops, word 770 reads 0.
                Assert.Equal(new[] { 0x1401, 1234 }, Words(768, 2));
                // The result label holds four counts on CRLF lines. The first must have passed 1,
                // the other three stay 0, and Reset sets all four to 0.
                string[] counts = result.Text.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                Assert.True(int.Parse(counts[0]) > 1);
                Assert.Equal(new[] { "0", "0", "0" }, counts.Skip(1));
                Ui.Click(form, "buttonModbusTest");
                // The text captured right after stopping must stay the same over 500 ms, which
                // shows the counting halted.
                string stopped = result.Text;
                Ui.Pump(500);
                Assert.Equal(stopped, result.Text);
                Assert.Equal("Echo Test (OFF)", echo.Text);
                Assert.Equal(0, device.Word(770));
                Ui.Click(form, "buttonModbusTest_Reset");
                Assert.Equal("0\r\n0\r\n0\r\n0\r\n", result.Text);
            });
        }

        [Fact]
        public void ReadSettingWhileTheUnitDoesNotAnswerReportsAnErrorAndTheFormGoesOn()
        {
            On("tabPageSetting", 214, 0, form =>
            {
                // For one read the unit answers at station 9 only.
                Write(48, 9);
                Ui.Click(form, "buttonSettingRead");
                // The station is restored through station 9 before the status is checked, so a
                // failing assert cannot leave the unit unreachable from station 1 for later tests.
                Assert.True(modbus.WriteSingleUInt16(9, 48, 1));
                Assert.StartsWith("Read Setting Error", Status(form));
                // DeviceID keeps the 1 shown before the failed read, and the second read succeeds
                // at station 1.
                Assert.Equal(1, N(form, "DeviceID").Value);
                Ui.Click(form, "buttonSettingRead");
                Assert.StartsWith("Read Setting,", Status(form));
            });
        }
    }
}
