/*
 * Checks the factory ENG-1 and ENG-2 pages of FormMain by setting their controls, clicking their
 * buttons, then reading the device's registers and the status text. OnPage opens a connected form,
 * switches factory mode on through the About box and selects a page. When the test ends it sets
 * the target station back to 1, returns to the Display page and writes back every register span it
 * saved. Those spans always include the factory command mailbox at bytes 768 to 772. Words reads
 * the device by byte address at two bytes per word, and message boxes are answered through
 * Ui.OnMessageBox hooks set before the click that shows them.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Ctrl_Profile;
using Modbus_Poll;
using Xunit;

namespace UI01.Tests
{
    /// <summary>
    /// The ENG-1 and ENG-2 pages (factory mode), driven through FormMain's controls after
    /// Interface > Open against the device stand-in.
    /// </summary>
    [Collection("Device")]
    public class Eng12Tests
    {
        readonly Device device;

        public Eng12Tests(Device device)
        {
            this.device = device;
            modbus.Close();
            ThsController.portOpen = false;
        }

        /// <summary>
        /// Runs test on a connected FormMain in factory mode with page selected, then goes back to
        /// the Display page and writes back the stand-in's words in the spans (byte addresses
        /// from, to) and the factory mailbox as they were.
        /// </summary>
        void OnPage(string page, Action<FormMain> test, params int[] spans)
        {
            // Every test here can change the mailbox, so its two words are always saved and
            // restored. Spans are taken in pairs, so an odd count drops its last number.
            spans = spans.Concat(new[] { 768, 772 }).ToArray();
            // Taken before connecting and read straight from the device, so it holds the values
            // from before the test.
            ushort[][] saved = Enumerable.Range(0, spans.Length / 2).Select(s => Words(spans[2 * s], spans[2 * s + 1])).ToArray();
            device.Connected(f =>
            {
                try
                {
                    Ui.OnDialog<UI05.AboutBox>(b => { Ui.Click(b, "buttonFactoryMode"); Ui.Click(b, "buttonOK"); });
                    Ui.Click(f, "aaboutToolStripMenuItem");
                    Select(f, page);
                    test(f);
                }
                finally
                {
                    // The station goes back to 1 first, so the restoring writes reach the unit
                    // even when the test aimed at a station that does not answer.
                    ThsController.unitTargetStationID = 1;
                    // The page is left before the restore, so the saved words are the last ones
                    // written, after anything the page change sends.
                    Select(f, "tabPageDisplay");
                    for (int s = 0; s < saved.Length; s++)
                    {
                        modbus.WriteUInt16(1, (ushort)spans[2 * s], (ushort)saved[s].Length, saved[s]);
                    }
                }
            });
        }

        ushort[] Words(int from, int to)
        {
            // Example: Words(128, 152) yields twelve words, read from bytes 128, 130 and so on up
            // to 150. The end address is excluded.
            return Enumerable.Range(0, (to - from) / 2).Select(i => (ushort)device.Word(from + 2 * i)).ToArray();
        }

        static void Select(FormMain f, string page)
        {
            Ui.Get<TabControl>(f, "tabControlMain").SelectedTab = Ui.Get<TabPage>(f, page);
            // Lets the page's enter handler and its Modbus traffic run before the test goes on.
            Ui.Pump(300);
        }

        static string Text(FormMain f, string name)
        {
            return Ui.Get<Control>(f, name).Text;
        }

        static void Type(FormMain f, string name, string text)
        {
            Ui.Get<Control>(f, name).Text = text;
        }

        static bool On(FormMain f, string name)
        {
            return Ui.Get<FormMain.SwitchButton>(f, name).ActiveState;
        }

        static string Status(FormMain f)
        {
            return Ui.Get<ToolStripStatusLabel>(f, "toolStripStatusLabelCtrl").Text;
        }

        // ENG-1

        [Fact]
        public void EnteringEng1UnlocksShowsTheValuesAndRewritesAnInvalidCoefficient()
        {
            // Starts on Display so the ENG-1 enter handler runs only after the registers below are
            // prepared.
            OnPage("tabPageDisplay", f =>
            {
                // NaN in the first coefficient. After entering, both coefficient floats at 40984
                // and 40988 read back as zero, while adjRH at 40992 keeps 1.25.
                modbus.WriteFloat(1, 40984, 3, new[] { float.NaN, 0.5f, 1.25f });
                // Bit 1 of register 512 is set here, and the adjRH switch shows it as on.
                modbus.WriteSingleUInt16(1, 512, 0x0102);
                Select(f, "tabPageENG_1");
                // Entering the page leaves 0x0301, 0x0E5F in the mailbox, the same pair that Set
                // MNF leaves.
                Assert.Equal(new ushort[] { 0x0301, 0x0E5F }, Words(768, 772));
                Assert.Equal(new[] { "60", "-80", "0", "0", "1.25" }, new[] { "Td_max", "Td_min", "TempCoeffi_Tb", "TempCoeffi_Ts", "adjRH" }
                    .Select(n => Text(f, "textBox_ENG1_" + n)).ToArray());
                Assert.Equal(new ushort[4], Words(40984, 40992));
                Assert.True(On(f, "buttonENG1_adjRH_Enable"));
            }, 512, 514, 40984, 40996);
        }

        [Fact]
        public void CalibPointsWriteStoresTheBoxesAndReadShowsThemAgain()
        {
            OnPage("tabPageENG_1", f =>
            {
                string[] names = { "H_Hi_Period", "H_Lo_Period", "H_Hi_Tadc", "H_Lo_Tadc", "H_Hi_Ref", "H_Lo_Ref", "T_Hi_ADC", "T_Lo_ADC",
                    "T_Hi_Ref", "T_Lo_Ref", "H_Hi_Tboard", "H_Lo_Tboard", "T_Hi_Tboard", "T_Lo_Tboard" };
                string[] values = { "2488738", "2326934", "25722", "25880", "8060", "2104", "41282", "20903", "10000", "-5", "2500", "2490", "-100", "2510" };
                for (int i = 0; i < names.Length; i++)
                {
                    Type(f, "textBoxCalDat_" + names[i], values[i]);
                }
                Ui.Click(f, "buttonCalDat_Write");
                // Each period is split low word first: 2488738 is 0x0025F9A2, stored as 0xF9A2
                // then 0x0025, and 2326934 is 0x00238196. The other fields take one word each,
                // with negatives in two's complement, so -5 becomes 0xFFFB.
                Assert.Equal(new ushort[] { 0xF9A2, 0x0025, 0x8196, 0x0023, 25722, 25880, 8060, 2104, 41282, 20903, 10000, 0xFFFB }, Words(128, 152));
                // The four board temperatures go to a separate span at 1638, where -100 is stored
                // as 0xFF9C.
                Assert.Equal(new ushort[] { 2500, 2490, 0xFF9C, 2510 }, Words(1638, 1646));
                foreach (string n in names)
                {
                    // Emptied so that the values asserted next can only have come from Read.
                    Type(f, "textBoxCalDat_" + n, "");
                }
                Ui.Click(f, "buttonCalDat_Read");
                Assert.Equal(values, names.Select(n => Text(f, "textBoxCalDat_" + n)).ToArray());
            }, 128, 152, 1638, 1646);
        }

        [Fact]
        public void ReadPeriodShowsTicksAndFrequencyAndReadRhTheHumidity()
        {
            OnPage("tabPageENG_1", f =>
            {
                Ui.Click(f, "buttonReadHumPeriod");
                // Label and box are joined so that one assertion covers both texts that Read
                // Period sets.
                Assert.Equal("Period Tick: 2488738 (9643.441Hz)", Text(f, "labelAltHumPeriod") + ": " + Text(f, "textBoxAltHumdity"));
                Ui.Click(f, "buttonAltReadHumidity");
                Assert.Equal("Rel. Humidity: 45.6000", Text(f, "labelAltHumPeriod") + ": " + Text(f, "textBoxAltHumdity"));
            });
        }

        [Fact]
        public void HeatingStartsThePwmAndStopsIt()
        {
            OnPage("tabPageENG_1", f =>
            {
                // A duty that is no number is refused before anything is sent.
                Type(f, "textBoxAC_PWM_Freq", "1000");
                Type(f, "textBoxAC_PWM_Duty", "");
                // Mailbox snapshot, to show that the refused click sends nothing.
                ushort[] mailbox = Words(768, 772);
                string message = null;
                Ui.OnMessageBox(t => message = t);
                Ui.Click(f, "buttonENG1_Heating_Enable");
                Assert.Equal("Invalid Frequency or Duty Value!", message);
                Assert.False(On(f, "buttonENG1_Heating_Enable"));
                Assert.Equal(mailbox, Words(768, 772));
                Type(f, "textBoxAC_PWM_Duty", "37.5");
                Ui.Click(f, "buttonENG1_Heating_Enable");
                Assert.True(On(f, "buttonENG1_Heating_Enable"));
                // A duty that parses switches heating on and leaves a command in the mailbox.
                Assert.Equal(new ushort[] { 1792, 2 }, Words(768, 772));
                // A second click switches heating off: the command word stays 1792 and the value
                // drops to 0.
                Ui.Click(f, "buttonENG1_Heating_Enable");
                Assert.False(On(f, "buttonENG1_Heating_Enable"));
                Assert.Equal(new ushort[] { 1792, 0 }, Words(768, 772));
            });
        }

        [Fact]
        public void PollingStopThenHeatingThatTheUnitDoesNotAnswerShowsWhyAndTurnsTheSwitchOff()
        {
            OnPage("tabPageENG_1", f =>
            {
                // A trailing * in the title marks polling in progress. Stopping it disables
                // timerDisplay and the title ends with Station 1 again.
                Assert.EndsWith("*", f.Text);
                Ui.Click(f, "buttonENG1_Polling_SW");
                Assert.False(Ui.Get<Timer>(f, "timerDisplay").Enabled);
                Assert.EndsWith("Station 1", f.Text);
                // No unit answers on station 9, so the frequency write fails; OnPage's finally
                // sets the station back.
                ThsController.unitTargetStationID = 9;
                string message = null;
                Ui.OnMessageBox(t => message = t);
                Ui.Click(f, "buttonENG1_Heating_Enable");
                Assert.Equal("Modbus Communication Error, Set Frequency Fail.", message);
                Assert.False(On(f, "buttonENG1_Heating_Enable"));
            });
        }

        [Fact]
        public void HeatingReadAppendsTheValuesAndClearEmptiesThem()
        {
            OnPage("tabPageENG_1", f =>
            {
                string[] boxes = { "TM", "Hcomp", "DP", "PW", "PWS", "Hraw", "DPraw" };
                // Each read appends one reading to every box, formatted to two decimals and
                // followed by ", ", so two reads show each value twice.
                Ui.Click(f, "buttonAC_Read0");
                Ui.Click(f, "buttonAC_Read0");
                Assert.Equal(new[] { "23.40, 23.40, ", "45.60, 45.60, ", "11.20, 11.20, ", "13.10, 13.10, ", "28.80, 28.80, ", "0.00, 0.00, ", "24.10, 24.10, " },
                    boxes.Select(b => Text(f, "textBoxAC_PWM_" + b)).ToArray());
                Ui.Click(f, "buttonAC_Clear");
                Assert.All(boxes, b => Assert.Equal("", Text(f, "textBoxAC_PWM_" + b)));
            });
        }

        [Fact]
        public void SetMnfModeSendsTheCodeAndClears276()
        {
            OnPage("tabPageENG_1", f =>
            {
                // The mailbox is cleared first, so the asserted pair can only come from the
                // button.
                modbus.WriteUInt16(1, 768, 2, new ushort[2]);
                // Register 276 is set to 1 so that the button's reset of it to 0 shows.
                modbus.WriteSingleUInt16(1, 276, 1);
                string message = null;
                Ui.OnMessageBox(t => message = t);
                Ui.Click(f, "buttonENG1_Set_MNF");
                Assert.Equal("Product Manufacturing Mode Enabled", message);
                Assert.Equal(new ushort[] { 0x0301, 0x0E5F }, Words(768, 772));
                Assert.Equal(0, device.Word(276));
            }, 276, 278);
        }

        [Fact]
        public void DisableAndEnableOut2SetAndClearBit15OfTheOutputMask()
        {
            OnPage("tabPageENG_1", f =>
            {
                string message = null;
                Ui.OnMessageBox(t => message = t);
                Ui.Click(f, "buttonENG1_OUT2_DIS");
                Assert.Equal("OUT2 Disabled, Reboot to take effect", message);
                // Bit 15 is 0x8000: disabling ORs it into 0x0E00 and enabling clears it, leaving
                // the other bits as they were.
                Assert.Equal(0x8E00, device.Word(1620));
                Ui.OnMessageBox(t => message = t);
                Ui.Click(f, "buttonENG1_OUT2_EN");
                Assert.Equal("OUT2 Enabled, Reboot to take effect", message);
                Assert.Equal(0x0E00, device.Word(1620));
            }, 1620, 1622);
        }

        [Fact]
        public void OverrideTdWritesTheRangeTwiceOnlyAfterYes()
        {
            OnPage("tabPageENG_1", f =>
            {
                Type(f, "textBox_ENG1_Td_max", "50");
                Type(f, "textBox_ENG1_Td_min", "-70");
                string asked = null;
                // Answering No refuses the override, so the stored maximum at 1626 keeps its
                // earlier 60.
                Ui.OnMessageBox(t => asked = t, DialogResult.No);
                Ui.Click(f, "buttonENG1_Override_TdRange");
                Assert.Equal("DO YOU WANT TO OVERRIDE Td RANGE?", asked);
                Assert.Equal(60, device.Word(1626));
                Ui.OnMessageBox(t => { }, DialogResult.Yes);
                Ui.Click(f, "buttonENG1_Override_TdRange");
                // After Yes the pair max, min is written twice, once at 1626 to 1630 and once at
                // 1630 to 1634. -70 is 0xFFBA in two's complement.
                Assert.Equal(new ushort[] { 50, 0xFFBA, 50, 0xFFBA }, Words(1626, 1634));
            }, 1626, 1634);
        }

        [Fact]
        public void SetTempCoefficientAndUpdateAdjRhWriteTheirValues()
        {
            OnPage("tabPageENG_1", f =>
            {
                Type(f, "textBox_ENG1_TempCoeffi_Tb", "0.25");
                Type(f, "textBox_ENG1_TempCoeffi_Ts", "-1.5");
                Ui.Click(f, "buttonENG1_Set_TempCoeffi");
                // Set TempCoeffi leaves a mailbox command, and the coefficients themselves appear
                // as floats at 40984 and 40988 in the final assertion.
                Assert.Equal(new ushort[] { 43541, 7 }, Words(768, 772));
                Type(f, "textBox_ENG1_adjRH", "-2.5");
                Ui.Click(f, "buttonENG1_Override_adjRH");
                Assert.Equal(new[] { 0.25f, -1.5f, -2.5f }, new[] { device.Float(40984), device.Float(40988), device.Float(40992) });
            }, 40984, 40996);
        }

        [Fact]
        public void OverrideAdjRhSwitchSetsAndClearsBit1Only()
        {
            OnPage("tabPageDisplay", f =>
            {
                // Bits 0 and 8 are set beforehand so the test shows the switch touches bit 1 only:
                // 0x0101 becomes 0x0103 and back again.
                modbus.WriteSingleUInt16(1, 512, 0x0101);
                Select(f, "tabPageENG_1");
                Ui.Click(f, "buttonENG1_adjRH_Enable");
                Assert.True(On(f, "buttonENG1_adjRH_Enable"));
                Assert.Equal(0x0103, device.Word(512));
                Ui.Click(f, "buttonENG1_adjRH_Enable");
                Assert.Equal(0x0101, device.Word(512));
            }, 512, 514);
        }

        // ENG-2: "1) Quantity Type" starts at RH and cycles to DP, then TM; "2) Input Point Index?"
        // NO is radioButtonLinearAutoIndexYes.

        static void Quantity(FormMain f, int clicks)
        {
            // Each click moves the quantity type one step on from RH: one click gives Dew Point,
            // two give Temperature.
            for (int i = 0; i < clicks; i++)
            {
                Ui.Click(f, "buttonLinearType");
            }
        }

        static void AtIndex(FormMain f, int index)
        {
            // Choosing the No radio shows the index combo, then a row is picked in it.
            Ui.Get<RadioButton>(f, "radioButtonLinearAutoIndexNo").Checked = true;
            Ui.Get<ComboBox>(f, "comboBoxLinearIdx").SelectedIndex = index;
        }

        static void Write(FormMain f, string value)
        {
            Type(f, "textBoxLinearValue", value);
            Ui.Click(f, "buttonLinearWrite");
            // Lets the write and the status update finish before the caller checks them.
            Ui.Pump(300);
        }

        [Fact]
        public void QuantityTypeCyclesAndIndexYesShowsTheIndexChoice()
        {
            OnPage("tabPageENG_2", f =>
            {
                ComboBox index = Ui.Get<ComboBox>(f, "comboBoxLinearIdx");
                // The index combo is hidden while the index is chosen automatically.
                Assert.False(index.Visible);
                Quantity(f, 1);
                Assert.Equal("Dew Point Temperature", Text(f, "buttonLinearType"));
                Assert.Equal("3) Input Std. DP Temperature (°C)", Text(f, "labelLinearQuantity"));
                Quantity(f, 1);
                Assert.Equal("Temperature", Text(f, "buttonLinearType"));
                AtIndex(f, 9);
                Assert.True(index.Visible);
                Ui.Get<RadioButton>(f, "radioButtonLinearAutoIndexYes").Checked = true;
                Assert.False(index.Visible);
            });
        }

        [Fact]
        public void EnterWithAutoIndexSendsTheTemperaturePointCommand()
        {
            OnPage("tabPageENG_2", f =>
            {
                Quantity(f, 2);
                TextBox value = Ui.Get<TextBox>(f, "textBoxLinearValue");
                value.Text = "-12.5";
                // OnKeyDown and OnKeyPress are protected on Control, so reflection calls them to
                // raise the same events an Enter keystroke would.
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(value, new object[] { new KeyEventArgs(Keys.Enter) });
                typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(value, new object[] { new KeyPressEventArgs('\r') });
                // -12.5 is sent as a signed word in hundredths: -1250 is 0xFB1E.
                Assert.Equal(new ushort[] { 2305, 0xFB1E }, Words(768, 772));
                Assert.StartsWith("Write Temperature (°C) (-12.5) Adj Point Successful", Status(f));
                // A successful write clears the value box.
                Assert.Equal("", value.Text);
            });
        }

        [Fact]
        public void WriteWithAutoIndexPutsRhInTheFirstFreePoint()
        {
            OnPage("tabPageENG_2", f =>
            {
                // Ten floats at 1280: two set points, then NaN, which makes index 2 the first free
                // one.
                modbus.WriteFloat(1, 1280, 10, new[] { 10f, 50f }.Concat(Enumerable.Repeat(float.NaN, 8)).ToArray());
                float second = device.Float(1324);
                Write(f, "75.5");
                // The value lands at 1328, index 2 of the float block at 1320, while index 1 at
                // 1324 keeps its earlier value.
                Assert.Equal(new[] { second, 75.5f }, new[] { device.Float(1324), device.Float(1328) });
                Assert.StartsWith("Write Relative Humidity (%) (75.5) Adj Point Successful", Status(f));
            }, 1280, 1360);
        }

        [Fact]
        public void WriteAtAChosenIndexPutsTheTemperatureThere()
        {
            OnPage("tabPageENG_2", f =>
            {
                Quantity(f, 2);
                AtIndex(f, 3);
                // A lone sign is no number: nothing is written.
                float before = device.Float(1412);
                Write(f, "-");
                Assert.Equal(before, device.Float(1412));
                Write(f, "40.25");
                // Index 3 of the float block at 1400 is byte 1412.
                Assert.Equal(40.25f, device.Float(1412));
                Assert.StartsWith("Write Temperature (°C) (40.25) Adj Point Successful", Status(f));
            }, 1400, 1440);
        }

        [Fact]
        public void WriteDewPointAtAChosenIndexSetsThatRowOfTheRhTable()
        {
            OnPage("tabPageENG_2", f =>
            {
                Quantity(f, 1);
                AtIndex(f, 1);
                Write(f, "11.2");
                // Row 1 of both blocks is written: 1284 gets 0.456, and 1324 gets the result of
                // humicalc_rh for 11.2 with 23.4 and 1013.25.
                Assert.Equal(new[] { 0.456f, ThsController.humicalc_rh(11.2f, 23.4f, 1013.25f) }, new[] { device.Float(1284), device.Float(1324) });
                // These words hold hundredths: 23.4 as 2340 and 11.2 as 1120.
                Assert.Equal(new[] { 2340, 1120 }, new[] { device.Word(0x0206), device.Word(0xA006) });
                Assert.StartsWith("Write DP Temperature (°C) (11.2) Adj Point Successful", Status(f));
            }, 1280, 1360, 0x0204, 0x0214, 0xA000, 0xA018);
        }

        [Fact]
        public void BroadcastWriteSendsTheRhPointAsACommandToAll()
        {
            OnPage("tabPageENG_2", f =>
            {
                Ui.Click(f, "buttonLinearBroadcast");
                // In broadcast mode the point goes out as a mailbox command: 33.3 becomes 3330.
                Write(f, "33.3");
                Assert.Equal(new ushort[] { 0x0903, 3330 }, Words(768, 772));
                Assert.StartsWith("Write Relative Humidity (%) (33.3) Adj Point Successful", Status(f));
            });
        }

        [Fact]
        public void BackupAndResetSendTheRhCommandsAndResetGoesBackToAutoIndex()
        {
            OnPage("tabPageENG_2", f =>
            {
                Ui.Click(f, "buttonLinearBackup");
                Assert.Equal(new ushort[] { 1025, 3 }, Words(768, 772));
                Assert.StartsWith("Backup RH Interpolation OK", Status(f));
                // An explicit index is picked before Reset, so the test can show that Reset goes
                // back to automatic indexing at row 0.
                AtIndex(f, 4);
                Ui.Click(f, "buttonLinearReset");
                Assert.Equal(new ushort[] { 2306, 0xFFFF }, Words(768, 772));
                Assert.True(Ui.Get<RadioButton>(f, "radioButtonLinearAutoIndexYes").Checked);
                Assert.Equal(0, Ui.Get<ComboBox>(f, "comboBoxLinearIdx").SelectedIndex);
                Assert.StartsWith("Reset Relative Humidity (%) Interpolation Point Successful", Status(f));
            });
        }

        [Fact]
        public void ResetOfDewPointWipesTheRhTable()
        {
            OnPage("tabPageENG_2", f =>
            {
                Quantity(f, 1);
                Ui.Click(f, "buttonLinearReset");
                // Every word in both spans reads 0xFFFF after the reset.
                Assert.All(Words(1280, 1360), w => Assert.Equal(0xFFFF, w));
                Assert.All(Words(0xA004, 0xA018), w => Assert.Equal(0xFFFF, w));
                Assert.StartsWith("Reset DP Temperature (°C) Interpolation Point Successful", Status(f));
            }, 1280, 1360, 0x0204, 0x0214, 0xA000, 0xA018);
        }

        [Fact]
        public void EnteringStopsPollingAndBroadcastMarksTheTitleAndLocksAutoIndexUntilLeft()
        {
            OnPage("tabPageENG_2", f =>
            {
                // Entering ENG-2 alone has stopped the display timer and removed the polling mark
                // from the title.
                Assert.False(Ui.Get<Timer>(f, "timerDisplay").Enabled);
                Assert.EndsWith("Station 1", f.Text);
                AtIndex(f, 2);
                Ui.Click(f, "buttonLinearBroadcast");
                Assert.True(ThsController.modbusBroadcast);
                Assert.EndsWith("*Broadcasting Mode", f.Text);
                Assert.True(Ui.Get<RadioButton>(f, "radioButtonLinearAutoIndexYes").Checked);
                Assert.False(Ui.Get<RadioButton>(f, "radioButtonLinearAutoIndexNo").Enabled);
                // Leaving for ENG-1 turns broadcast off, switches the button off and enables the
                // No radio again.
                Select(f, "tabPageENG_1");
                Assert.False(ThsController.modbusBroadcast || On(f, "buttonLinearBroadcast"));
                Assert.True(Ui.Get<RadioButton>(f, "radioButtonLinearAutoIndexNo").Enabled);
                Assert.EndsWith("Station 1", f.Text);
            });
        }
    }
}
