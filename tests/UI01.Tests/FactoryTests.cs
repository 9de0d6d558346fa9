/*
 * Drives the factory-mode Factory tab of FormMain against the Device fixture, using button clicks,
 * mouse and key events raised by reflection, and dialog handlers. It then checks the words the
 * device holds and the status-bar text. Every test goes through Factory, which connects a form,
 * turns factory mode on through the About box, selects the Factory tab and runs the test body.
 * Afterwards Factory writes back the saved values at the addresses it was given, so the other
 * classes in the "Device" collection see the same registers. Tests that change static
 * ThsController fields (station ID, broadcast flag, DAC flags) set them back themselves, because
 * those fields outlive the form.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Ctrl_Profile;
using Modbus_Poll;
using UI01.Calib;
using Xunit;

namespace UI01.Tests
{
    /// <summary>
    /// The Factory tab (factory mode), driven from the main window against the device stand-in.
    /// </summary>
    [Collection("Device")]
    public class FactoryTests
    {
        /// <summary>
        /// Shared with every class in the "Device" collection; tests read registers through Word
        /// and connect forms through Connected.
        /// </summary>
        readonly Device device;

        /// <summary>
        /// xUnit supplies the collection's single Device instance, so all tests here talk to the
        /// same device.
        /// </summary>
        public FactoryTests(Device device)
        {
            this.device = device;
        }

        static void Select(FormMain form, string page)
        {
            // The pump after the switch lets the handlers queued by the tab change run before the
            // caller asserts on their results.
            Ui.Get<TabControl>(form, "tabControlMain").SelectedTab = Ui.Get<TabPage>(form, page);
            Ui.Pump(300);
        }

        static string Status(FormMain form)
        {
            // Trailing commas and spaces are trimmed so tests can compare with the bare message,
            // for example "Exit DAC Mode, " becomes "Exit DAC Mode".
            return Ui.Get<ToolStripStatusLabel>(form, "toolStripStatusLabelCtrl").Text.TrimEnd(',', ' ');
        }

        static string Text(FormMain form, string control)
        {
            return Ui.Get<Control>(form, control).Text;
        }

        /// <summary>
        /// Runs test on the Factory tab of a connected FormMain with factory mode switched on, then
        /// puts back the stand-in's words at kept, which other tabs' tests read.
        /// </summary>
        void Factory(Action<FormMain> test, params int[] kept)
        {
            // Read before the form connects, so old[i] is the value to put back at kept[i].
            int[] old = kept.Select(device.Word).ToArray();
            device.Connected(form =>
            {
                // The handler is registered before the menu click that opens the About box, so it
                // is waiting when the dialog appears.
                Ui.OnDialog<UI05.AboutBox>(b => { Ui.Click(b, "buttonFactoryMode"); Ui.Click(b, "buttonOK"); });
                Ui.Click(form, "aaboutToolStripMenuItem");
                Select(form, "tabPageFactory");
                test(form);
                // A test may close the form itself
                // (DacModeIsLeftOnLeavingTheTabAndOnClosingTheProgram does), so the switch back to
                // Display, which runs the Factory tab's leave handling, happens only while the
                // form is alive.
                if (!form.IsDisposed)
                {
                    Select(form, "tabPageDisplay");
                }
            });
            // The restore writes go to station 1 with one single-word write per kept address, then
            // the port is closed again.
            device.Open();
            for (int i = 0; i < kept.Length; i++)
            {
                modbus.WriteSingleUInt16(1, (ushort)kept[i], (ushort)old[i]);
            }
            modbus.Close();
        }

        int[] Words(params int[] addresses)
        {
            return addresses.Select(device.Word).ToArray();
        }

        static int[] Range(int from, int count)
        {
            // Addresses step by two, for example Range(296, 8) gives 296, 298, … 310.
            return Enumerable.Range(0, count).Select(i => from + 2 * i).ToArray();
        }

        static void Raise(Control c, string method, EventArgs e)
        {
            // Control's On… methods are protected, so reflection is the way to fire a control's
            // handlers as if Windows had sent the input.
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { e });
        }

        /// <summary>
        /// Presses a button with the mouse and holds it for the given time.
        /// </summary>
        static void Press(Control button, int holdMs)
        {
            // The hold time between down and up is what the board-zero button reacts to: 0 ms
            // stores a zero point, 2400 ms clears it (see the two tests below).
            Raise(button, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Ui.Pump(holdMs);
            Raise(button, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
        }

        /// <summary>
        /// Answers the next calibration input dialog with value and its Finish dialog with OK.
        /// </summary>
        static void Calibrate(string value)
        {
            // Both handlers must be registered before the click that starts a calibration, because
            // the dialogs open during that click.
            Ui.OnDialog<FormInput>(d =>
            {
                Ui.Get<TextBox>(d, "textBoxQuantity").Text = value;
                Ui.Click(d, "buttonNext");
            });
            Ui.OnDialog<Finish>(d => Ui.Click(d, "buttonOK"));
        }

        [Fact]
        public void EnteringTheTabStopsPollingResetsTheDacButtonsAndShowsTheMnfState()
        {
            Factory(form =>
            {
                // On entering the tab, display polling is off and the title has no '*' marker. The
                // MNF switch shows active exactly when word 276 is 0.
                Assert.False(Ui.Get<Timer>(form, "timerDisplay").Enabled);
                Assert.DoesNotContain("*", form.Text);
                Assert.Equal("Enable", Text(form, "buttonAnalogOutputCalib"));
                Assert.False(Ui.Get<Button>(form, "buttonCh1Volt").Enabled);
                Assert.Equal(device.Word(276) == 0, Ui.Get<FormMain.SwitchButton>(form, "buttonMNF_SW").ActiveState);
            });
        }

        [Fact]
        public void AnalogOutputCalibrationWalksBothOutputsAndStoresEachPoint()
        {
            Factory(form =>
            {
                Ui.Click(form, "buttonAnalogOutputCalibPoint");
                Ui.Click(form, "buttonAnalogOutputCalib");
                // The expected DAC codes come from ThsController itself, so the assertions follow
                // whatever codes it computes.
                int v0 = ThsController.ths_dac_calib_get_dac(1, 0, 0), v1 = ThsController.ths_dac_calib_get_dac(1, 0, 1);
                int c0 = ThsController.ths_dac_calib_get_dac(1, 1, 0), c1 = ThsController.ths_dac_calib_get_dac(1, 1, 1);
                Assert.Equal("PLEASE INPUT OUT1 VOLTAGE =", Text(form, "labelAnalogOutput"));
                Assert.Equal(Color.Red, Ui.Get<Button>(form, "buttonCh1Volt").ForeColor);
                Assert.Equal("Set Output (DAC=" + v0 + ") Successful", Status(form));
                // Entering DAC mode puts 0xAA21 at 768 and the first DAC code at 770, the same
                // code the status message reports.
                Assert.Equal(new[] { 0xAA21, v0 }, Words(768, 770));

                TextBox box = Ui.Get<TextBox>(form, "textBoxAnalogOutput");
                foreach (string measured in new[] { "0.012", "9.876", "4.001", "19.99", "0.021", "9.95", "3.98", "20.02" })
                {
                    box.Text = measured;
                    box.SelectionStart = measured.Length;
                    // Enter is raised both as a KeyDown and as a KeyPress carrying '\r', so the
                    // box's handlers see it whichever event they use.
                    Raise(box, "OnKeyDown", new KeyEventArgs(Keys.Enter));
                    Raise(box, "OnKeyPress", new KeyPressEventArgs('\r'));
                }
                // Readings are stored in thousandths: "0.012" becomes 12 and "3.98" becomes 3980,
                // while "9.876" and "19.99" land at 736 and 744 as 9876 and 19990.
                Assert.Equal(new[] { v0, c0, v0, c0, 12, 4001, 21, 3980 }, Words(Range(296, 8)));
                Assert.Equal(new[] { v1, 0xFFFF, 0xFFFF, 0xFFFF, c1, 0xFFFF }, Words(Range(720, 6)));
                Assert.Equal(new[] { 9876, 19990, 9950, 20020 }, Words(736, 744, 752, 760));
                // After the eighth reading the mode is left on its own, with 768 back to 0xAA20
                // and 770 cleared.
                Assert.Equal(new[] { 0xAA20, 0 }, Words(768, 770));
                Assert.Equal("Exit DAC Mode", Status(form));
                Assert.Equal("Enable", Text(form, "buttonAnalogOutputCalib"));
                Assert.False(box.Enabled);
                // Set back to 1 after the point button was clicked at the start, so later tests
                // start from that count.
                ThsController.factoryCalibDacPointCount = 1;
            }, Range(296, 8).Concat(Range(720, 24)).ToArray());
        }

        [Fact]
        public void DacModeIsLeftOnLeavingTheTabAndOnClosingTheProgram()
        {
            Factory(form =>
            {
                Ui.Click(form, "buttonAnalogOutputCalib");
                // Both ways out are checked: switching to Display, and closing the form, each
                // write 0xAA20 and 0 at 768 and 770.
                Assert.Equal(0xAA21, device.Word(768));
                Select(form, "tabPageDisplay");
                Assert.Equal(new[] { 0xAA20, 0 }, Words(768, 770));
                Select(form, "tabPageFactory");
                Ui.Click(form, "buttonAnalogOutputCalib");
                Assert.Equal(0xAA21, device.Word(768));
                form.Close();
                Assert.Equal(new[] { 0xAA20, 0 }, Words(768, 770));
                // The next program starts with DAC mode off.
                ThsController.factoryCalibDacEnabled = false;
            }, Range(720, 24));
        }

        [Fact]
        public void DacModeThatTheUnitRefusedIsEnteredByTheNextClick()
        {
            Factory(form =>
            {
                // The device answers only at station 1, so this first click gets no reply and
                // reports the error. The second click must then enter DAC mode instead of treating
                // the button as already on.
                ThsController.unitTargetStationID = 9;
                Ui.Click(form, "buttonAnalogOutputCalib");
                ThsController.unitTargetStationID = 1;
                Assert.Equal("Enter DAC Mode Error", Status(form));
                Ui.Click(form, "buttonAnalogOutputCalib");
                Assert.Equal("Disable", Text(form, "buttonAnalogOutputCalib"));
                Assert.Equal(0xAA21, device.Word(768));
            }, Range(720, 24));
        }

        [Fact]
        public void TemperatureUpperPointStoresTheRawValuesWithTheReference()
        {
            Factory(form =>
            {
                // The reference is stored in hundredths, so "25.5" becomes 2550 at 148, next to
                // the raw value at 144 and the word at 1642.
                Calibrate("25.5");
                Ui.Click(form, "buttonFatCalTemp_1");
                Assert.Equal(new[] { 31250, 2550, 2410 }, Words(144, 148, 1642));
                Assert.Equal("Upper Point Temperature Calib Done", Status(form));
            }, 144, 148, 1642);
        }

        [Fact]
        public void HumidityLowerPointStoresTheRawValuesWithTheReference()
        {
            Factory(form =>
            {
                // "11.3" is stored as 1130 at 142; 132 and 134 hold the two raw period words, 138
                // the temperature raw value and 1640 the last word checked.
                Calibrate("11.3");
                Ui.Click(form, "buttonFatCalRH_2");
                Assert.Equal(new[] { 0xF9A2, 0x25, 31250, 1130, 2410 }, Words(132, 134, 138, 142, 1640));
                Assert.Equal("Lower Point Humidity Calib Done", Status(form));
            }, 132, 134, 138, 142, 1640);
        }

        [Fact]
        public void BoardZeroShortPressStoresTheBoardAdcWithTheReference()
        {
            Factory(form =>
            {
                Calibrate("24.5");
                // A zero-length hold counts as a short press; the reference "24.5" is stored as
                // 2450 at 1636.
                Press(Ui.Get<Button>(form, "buttonFatCalTemp_Board_Offset"), 0);
                Assert.Equal(new[] { 25120, 2450 }, Words(1634, 1636));
                Assert.Equal("Board Zero Calib Done", Status(form));
            }, 1634, 1636);
        }

        [Fact]
        public void ResetBoardZeroHeldTwoSecondsClearsTheBoardZero()
        {
            Factory(form =>
            {
                // Holding past two seconds writes 0xFFFF to both board-zero words, and the button
                // keeps its "Board Zero" caption.
                Press(Ui.Get<Button>(form, "buttonFatCalTemp_Board_Offset"), 2400);
                Assert.Equal(new[] { 0xFFFF, 0xFFFF }, Words(1634, 1636));
                Assert.Equal("Board Zero", Text(form, "buttonFatCalTemp_Board_Offset"));
            }, 1634, 1636);
        }

        [Fact]
        public void BackupAndRecallSendTheirCommandsAndReportOk()
        {
            Factory(form =>
            {
                // Each tuple holds the button, the command word expected at 768, its argument at
                // 770 and the status text. Backup sends 1025 and recall 1026, with 0 for
                // temperature, 1 for humidity and 186 for the whole database.
                foreach (var job in new[]
                {
                    Tuple.Create("buttonTemp_Backup", 1025, 0, "Backup TM Calib OK"),
                    Tuple.Create("buttonTemp_Recall", 1026, 0, "Recall TM Calib OK"),
                    Tuple.Create("buttonHumidity_Backup", 1025, 1, "Backup RH Calib OK"),
                    Tuple.Create("buttonHumidity_Recall", 1026, 1, "Recall RH Calib OK"),
                    Tuple.Create("buttonAll_Backup", 1025, 186, "Backup Database OK"),
                    Tuple.Create("buttonAll_Recall", 1026, 186, "Recall Database OK"),
                })
                {
                    Ui.Click(form, job.Item1);
                    Assert.Equal(new[] { job.Item2, job.Item3 }, Words(768, 770));
                    Assert.Equal(job.Item4, Status(form));
                }
            });
        }

        [Fact]
        public void BackupWithThePortClosedReportsFail()
        {
            Factory(form =>
            {
                // While connected, the Open item acts as Close, so the backups that follow find
                // the port shut.
                Ui.Click(form, "openToolStripMenuItem");
                Ui.Click(form, "buttonTemp_Backup");
                Assert.Equal("Backup TM Calib FAIL", Status(form));
                Ui.Click(form, "buttonAll_Backup");
                // The whole-database backup fails at its unlock step first, so that step's message
                // is the one shown.
                Assert.Equal("Unlock Modbug Registers FAIL", Status(form));
            });
        }

        [Fact]
        public void SetCalibDateWritesTodayFromThePcClock()
        {
            Factory(form =>
            {
                Ui.Click(form, "buttonFatCalibDate");
                DateTime now = DateTime.Now;
                // The date is packed with the year at 188 and the month in the high byte, day in
                // the low byte of 190; 15 December gives 12 << 8 | 15 = 0x0C0F.
                Assert.Equal(new[] { now.Year, now.Month << 8 | now.Day }, Words(188, 190));
                Assert.Equal("Write Calib Date", Status(form));
            }, 188, 190);
        }

        [Fact]
        public void MnfModeSwitchUnlocksAndMovesTheStationWithTheMode()
        {
            Factory(form =>
            {
                FormMain.SwitchButton mnf = Ui.Get<FormMain.SwitchButton>(form, "buttonMNF_SW");
                // Starts active because word 276 reads 0 at this point.
                Assert.True(mnf.ActiveState);
                // Off: the stored address (48) stays the station.
                Ui.Click(form, "buttonMNF_SW");
                Assert.Equal(new[] { 769, 3679, 1 }, Words(768, 770, 276));
                Assert.Equal("Set Manufacturing Done OK", Status(form));
                Assert.False(mnf.ActiveState);
                // On: the station follows the serial number's last two digits (SN24120015).
                Ui.Click(form, "buttonMNF_SW");
                Assert.Equal(0, device.Word(276));
                Assert.Equal("Set Manufacturing Mode OK", Status(form));
                Assert.Equal(15, ThsController.unitTargetStationID);
                // The stand-in has no firmware: it is moved to station 15 as the unit moves itself.
                ThsController.modbusBroadcast = true;
                modbus.WriteSingleUInt16(0, 48, 15);
                ThsController.modbusBroadcast = false;
                // The pump gives the form time to find the unit at its new station and start
                // polling again before the checks.
                Ui.Pump(1500);
                Assert.True(Ui.Get<Timer>(form, "timerDisplay").Enabled);
                Select(form, "tabPageDisplay");
                Select(form, "tabPageFactory");
                Assert.True(mnf.ActiveState);
                Assert.Contains("Station 15", form.Text);
                // The unit is moved back to station 1 and the static ID is reset, because
                // Factory's restore writes go to station 1.
                modbus.WriteSingleUInt16(15, 48, 1);
                ThsController.unitTargetStationID = 1;
            }, 276);
        }

        [Fact]
        public void MnfModeOnWithABlankSerialNumberKeepsTheDefaultStation()
        {
            Factory(form =>
            {
                // Six zero words blank the serial number at 32–42; those addresses are in the kept
                // list so they are restored afterwards.
                Assert.True(modbus.WriteUInt16(1, 32, 6, new ushort[6]));
                // The first click turns MNF off and the second turns it on again; with no serial
                // digits to use, the station stays 1.
                Ui.Click(form, "buttonMNF_SW");
                Ui.Click(form, "buttonMNF_SW");
                Assert.Equal(0, device.Word(276));
                Assert.Equal("Set Manufacturing Mode OK", Status(form));
                Assert.Equal(1, ThsController.unitTargetStationID);
            }, Range(32, 6).Concat(new[] { 276 }).ToArray());
        }

        [Fact]
        public void BroadcastSwitchSendsToAddressZeroUntilTheTabIsLeft()
        {
            Factory(form =>
            {
                Ui.Click(form, "buttonBroadcast_SW");
                Assert.EndsWith("*Broadcasting Mode", form.Text);
                // The stand-in answers only at station 1, but takes a broadcast.
                ThsController.unitTargetStationID = 9;
                Ui.Click(form, "buttonFatCalibDate");
                ThsController.unitTargetStationID = 1;
                Ui.Pump(300);
                Assert.Equal(DateTime.Now.Year, device.Word(188));
                Assert.Equal("Write Calib Date", Status(form));
                Select(form, "tabPageDisplay");
                // Leaving the tab turns broadcasting off and removes the marker from the title.
                Assert.False(Ui.Get<FormMain.SwitchButton>(form, "buttonBroadcast_SW").ActiveState);
                Assert.DoesNotContain("Broadcasting", form.Text);
            }, 188, 190);
        }
    }
}
