/*
 * Reads and writes a measuring device's communication, pressure, integration-time and LCD display
 * settings over Modbus, and runs the factory tools: stepping DAC output calibration, two-point and
 * offset calibration of temperature and humidity, manufacturing-mode switching, and calibration
 * backup and recall. Nearly every handler calls into ThsController or Modbus_Poll.modbus, sets
 * ThsController.ctrlStatus, and then calls updateStatusLabel so the result shows in one place. The
 * handlers share ThsController's static port and target fields (unitTargetStationID,
 * unitTargetStationID_Last, portRate, portDataType, portParity, portStopBits) and the form fields
 * ChOutputChannelIdx, ChOutputPointIdx, ChOutputChannelDAC and InterpolType. DAC calibration has a
 * fixed order: the enable button enters DAC mode and arms the channel buttons, the channel buttons
 * or Enter in the entry box step through points, and the last point of the last channel turns the
 * mode off again.
 */
namespace UI01
{
    using System;
    using System.Drawing;
    using System.IO.Ports;
    using System.Media;
    using System.Threading;
    using System.Windows.Forms;
    using Ctrl_Profile;

    public partial class FormMain : Form
    {
        /// <summary>
        /// Switches which of channel 2's limit boxes can be edited: checked unlocks the switch and
        /// level limits and locks the analog output limits, and unchecked does the reverse, so only
        /// one group is editable at a time.
        /// </summary>
        private void checkBoxAlarmEnable2_CheckedChanged(object sender, EventArgs e)
        {
            // 警報功能只能擇一
            if (checkBoxAlarmEnable2.Checked == true)
            {
                numericUpDownAnalogUpper2.Enabled = false;
                numericUpDownAnalogLower2.Enabled = false;
                numericUpDownSwitchUpper2.Enabled = true;
                numericUpDownSwitchLower2.Enabled = true;
                numericUpDownLevelUpper2.Enabled = true;
                numericUpDownLevelLower2.Enabled = true;
            }
            else
            {
                numericUpDownAnalogUpper2.Enabled = true;
                numericUpDownAnalogLower2.Enabled = true;
                numericUpDownSwitchUpper2.Enabled = false;
                numericUpDownSwitchLower2.Enabled = false;
                numericUpDownLevelUpper2.Enabled = false;
                numericUpDownLevelLower2.Enabled = false;
            }
        }

        /// <summary>
        /// Refills channel 1's defaults whenever its quantity changes. The response-rate test uses
        /// the register index from quantity_sel_to_mb_idx, while the output limits read
        /// ThsController's tables with the raw selection index.
        /// </summary>
        private void comboBoxQuantity1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Register index 0 gets a response rate of 100. Every other quantity
            // gets 95.
            if (ThsController.quantity_sel_to_mb_idx(comboBoxQuantity1.SelectedIndex) == 0)
            {
                numericUpDownResponseRate1.Value = 100;
            }
            else
            {
                numericUpDownResponseRate1.Value = 95;
            }

            // SelectedIndex is -1 when nothing is selected, and this guard keeps -1 from being
            // used as an index into quantity_upper and quantity_lower. The response-rate lookup
            // above still runs with -1.
            int q_idx = comboBoxQuantity1.SelectedIndex;
            if (q_idx != -1)
            {
                // The upper limit goes through output_range_auto_conversion, so some negative
                // stored values show as large unsigned numbers. The lower limit is cast as it is.
                numericUpDownAnalogUpper1.Value = (decimal)output_range_auto_conversion(q_idx);
                numericUpDownAnalogLower1.Value = (decimal)ThsController.quantity_lower[q_idx];
            }
        }

        /// <summary>
        /// Does the same job as the channel 1 handler, using the channel 2 combo box and limit
        /// boxes.
        /// </summary>
        private void comboBoxQuantity2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ThsController.quantity_sel_to_mb_idx(comboBoxQuantity2.SelectedIndex) == 0)
            {
                numericUpDownResponseRate2.Value = 100;
            }
            else
            {
                numericUpDownResponseRate2.Value = 95;
            }

            int q_idx = comboBoxQuantity2.SelectedIndex;
            if (q_idx != -1)
            {
                numericUpDownAnalogUpper2.Value = (decimal)output_range_auto_conversion(q_idx);
                numericUpDownAnalogLower2.Value = (decimal)ThsController.quantity_lower[q_idx];
            }
        }

        /// <summary>
        /// Returns the upper output limit for a quantity selection. For quantities whose register
        /// index is above 8, a negative short is read again as unsigned: -1 (0xFFFF) becomes 65535
        /// and -2 becomes 65534. For every other case, including non-negative values, the short is
        /// returned sign-extended as it is.
        /// </summary>
        private int output_range_auto_conversion(int idx)
        {
            if (ThsController.quantity_sel_to_mb_idx(idx) > 8)
            {
                short val = ThsController.quantity_upper[idx];
                if (val < 0)
                {
                    ushort val_u = (ushort)val;
                    return val_u;
                }
            }
            return ThsController.quantity_upper[idx];
        }


        /// <summary>
        /// Updates the controls only when both reads succeed. Because &amp;&amp; short-circuits,
        /// the four display registers are not read if ths_read_setting fails, and on failure every
        /// control keeps its current value.
        /// </summary>
        private void buttonSettingRead_Click(object sender, EventArgs e)
        {
            // Read Device Station ID, Baud Rate, Frame Type, Air Pressure
            // Read Integration Time for Close
            // Read Display Setting (4 numbers)
            ushort station_id = 1;
            // These starting values are only handed over by ref to be filled in. When a read
            // fails, none of them reach the controls.
            ushort baud_rate_id = 0;
            ushort frame_type_id = 0;
            float compensate_value = 1013.25f;
            short int_time = 1440;
            short int_time_close = 720;
            ushort[] disp_setting = { 0, 0, 0, 0 };
            if (ThsController.ths_read_setting(ref station_id, ref baud_rate_id, ref frame_type_id, ref compensate_value, ref int_time, ref int_time_close)
                && Modbus_Poll.modbus.ReadUInt16(ThsController.unitTargetStationID, Regs.LCM_S1_phyQuantity, 4, ref disp_setting))
            {
                // A NaN pressure from the device is replaced before Convert.ToDecimal, which
                // throws OverflowException for NaN.
                if (float.IsNaN(compensate_value))
                {
                    compensate_value = 1013.25f;
                }
                if (float.IsNaN(int_time))
                {
                    int_time = 10;
                }
                if (float.IsNaN(int_time_close))
                {
                    int_time_close = 10;
                }
                // Device values go straight into the controls. A number outside a NumericUpDown's
                // Minimum–Maximum range, or a combo index past its item count, raises
                // ArgumentOutOfRangeException here.
                numericUpDownAirPressure.Value = Convert.ToDecimal(compensate_value);
                numericUpDownDeviceID.Value = station_id;
                comboBoxDeviceBaudRate.SelectedIndex = baud_rate_id;
                comboBoxDeviceFrameType.SelectedIndex = frame_type_id;
                numericUpDownDeviceDPInt.Value = int_time;
                numericUpDownDeviceDPInt_Low.Value = int_time_close;
                // The display registers hold register indices, and quantity_mb_idx_to_sel_LCD
                // turns each one back into an LCD combo position. The apply handler uses the
                // reverse mapping, quantity_sel_to_mb_idx_LCD.
                comboBoxSetDisp_S1.SelectedIndex = ThsController.quantity_mb_idx_to_sel_LCD(disp_setting[0]);
                comboBoxSetDisp_S2.SelectedIndex = ThsController.quantity_mb_idx_to_sel_LCD(disp_setting[1]);
                comboBoxSetDisp_S3.SelectedIndex = ThsController.quantity_mb_idx_to_sel_LCD(disp_setting[2]);
                comboBoxSetDisp_S4.SelectedIndex = ThsController.quantity_mb_idx_to_sel_LCD(disp_setting[3]);

                ThsController.ctrlStatus = "Read Setting";
            }
            else
            {
                ThsController.ctrlStatus = "Read Setting Error";
            }
            updateStatusLabel();
        }

        /// <summary>
        /// Update Modbus Registers to do Algorithm Setting
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonSettingApply_Click(object sender, EventArgs e)
        {
            // Every one of these starting values is overwritten from the controls just below.
            ushort station_id = 1;
            ushort baud_rate_id = 0;
            ushort frame_type_id = 0;
            float compensate_value = 1013.25f;
            short int_time = 1440;
            short int_time_close = 720;

            // Decimal-to-integer casts drop the fraction toward zero. A combo box with no
            // selection gives -1, which becomes 65535 when cast to ushort.
            compensate_value = (float)numericUpDownAirPressure.Value;
            station_id = (ushort)numericUpDownDeviceID.Value;
            baud_rate_id = (ushort)comboBoxDeviceBaudRate.SelectedIndex;
            frame_type_id = (ushort)comboBoxDeviceFrameType.SelectedIndex;
            int_time = (short)numericUpDownDeviceDPInt.Value;
            int_time_close = (short)numericUpDownDeviceDPInt_Low.Value;

            // The four display registers are written in one call, starting at LCM_S1_phyQuantity.
            // They go to the station currently addressed, not to the new station_id entered in the
            // form.
            short[] disp_setting = { 0, 0, 0, 0 };
            disp_setting[0] = ThsController.quantity_sel_to_mb_idx_LCD(comboBoxSetDisp_S1.SelectedIndex);
            disp_setting[1] = ThsController.quantity_sel_to_mb_idx_LCD(comboBoxSetDisp_S2.SelectedIndex);
            disp_setting[2] = ThsController.quantity_sel_to_mb_idx_LCD(comboBoxSetDisp_S3.SelectedIndex);
            disp_setting[3] = ThsController.quantity_sel_to_mb_idx_LCD(comboBoxSetDisp_S4.SelectedIndex);
            // The display-setting write only sets the status text. The device settings below are
            // still written even if it fails, and the error is kept as the status.
            bool disp_written = Modbus_Poll.modbus.WriteInt16(ThsController.unitTargetStationID, Regs.LCM_S1_phyQuantity, 4, disp_setting);
            if (!disp_written)
            {
                ThsController.ctrlStatus = "Write Setting Error";
            }
            else
            {
                ThsController.ctrlStatus = "Write Setting";
            }

            // The manufacturing register is read from the current station. The prompt appears only
            // when that read succeeds, the register is 0 and the entered ID differs from the
            // current one. If the read fails, manuFlag stays 0 with no prompt, and the later
            // manuFlag checks then keep the program's target ID unchanged.
            ushort manuFlag = 0;
            if (Modbus_Poll.modbus.ReadSingleUInt16(ThsController.unitTargetStationID, Regs.manufacturing, ref manuFlag) && manuFlag == 0 && ThsController.unitTargetStationID != station_id)
            {
                string message = "When Device Under Factory Mode, Station ID will be Override (Kept " + ThsController.unitTargetStationID + "), Continue ?";
                DialogResult dr = MessageBox.Show(message, "Confirmation", MessageBoxButtons.YesNo);
                // Yes goes on to write the device settings. No stops before ths_write_setting,
                // although the display registers have already been written by then.
                if (dr == DialogResult.Yes)
                {
                    // nothing happen
                }
                else if (dr == System.Windows.Forms.DialogResult.No)
                {
                    ThsController.ctrlStatus = "User Break";
                    updateStatusLabel();
                    return;
                }
            }
            // Sends all the device settings from the form to the current station in one call. The
            // port and target-ID changes below happen only when this call succeeds.
            if (ThsController.ths_write_setting(station_id, baud_rate_id, frame_type_id, compensate_value, int_time, int_time_close))
            {
                // The new baud rate is parsed from the combo box's text, and Convert.ToInt32
                // throws FormatException if that text is not a number. Both values are compared
                // with the current port fields to decide whether to reconnect.
                int new_baud_rate = Convert.ToInt32(comboBoxDeviceBaudRate.Text);
                string new_data_type = comboBoxDeviceFrameType.Text;

                // if need to re-open again or not
                if (ThsController.unitTargetStationID != station_id || ThsController.portRate != new_baud_rate || ThsController.portDataType != new_data_type)
                {
                    if (ThsController.portRate != new_baud_rate || ThsController.portDataType != new_data_type)
                    {
                        // Re-Open with New Setting
                        Parity[] pty = { Parity.None, Parity.None, Parity.Even, Parity.Even, Parity.Odd, Parity.Odd };
                        StopBits[] stp = { StopBits.One, StopBits.Two, StopBits.One, StopBits.Two, StopBits.One, StopBits.Two };
                        // The display timer is stopped before the port is closed. The port fields
                        // are assigned before openToolStripMenuItem_Click runs, so the reopen sees
                        // the new rate, frame type and parity. There is a 100 ms pause between
                        // closing and reopening.
                        timerDisplay.Stop();
                        Modbus_Poll.modbus.Close();
                        ThsController.portOpen = Modbus_Poll.modbus.IsOpen();
                        if (manuFlag != 0) // MNF.1= Done
                        {
                            ThsController.unitTargetStationID = (byte)station_id;
                        }
                        // unitTargetStationID_Last is set to follow the target ID in every path in
                        // this file that changes the address.
                        ThsController.unitTargetStationID_Last = ThsController.unitTargetStationID;
                        ThsController.portRate = new_baud_rate;
                        ThsController.portDataType = new_data_type;
                        ThsController.portParity = pty[comboBoxDeviceFrameType.SelectedIndex];
                        ThsController.portStopBits = stp[comboBoxDeviceFrameType.SelectedIndex];
                        Thread.Sleep(100);
                        openToolStripMenuItem_Click(null, null);
                    }
                    else if (ThsController.unitTargetStationID != station_id)
                    {
                        // Re-Address Only
                        if (manuFlag != 0) // MNF.1 = Done
                        {
                            // The timer is stopped while the target address changes and restarted
                            // with timerDisplay_Enable, so it is not running during the address
                            // change.
                            timerDisplay.Stop();
                            ThsController.unitTargetStationID_Last = ThsController.unitTargetStationID = (byte)station_id;
                            timerDisplay_Enable();
                        }
                    }
                }
                // The status is set again after any reconnection, so that after a successful
                // device write the display-register result decides the final text.
                ThsController.ctrlStatus = disp_written ? "Write Setting" : "Write Setting Error";
            }
            else
            {
                ThsController.ctrlStatus = "Write Setting Error";
            }
            updateStatusLabel();
        }


        /// <summary>
        /// Moves DAC calibration on to the next point of a channel and drives the output.
        /// 100 means reset: it enables the controls and sets each channel's point
        /// index so the next step wraps to point 0. -1 disables the controls.
        /// </summary>
        private void FactoryDacButtonControl(int selected_id)
        {
            // The entry box is cleared and focused on every call, including the reset (100) and
            // turn-off (-1) calls.
            textBoxAnalogOutput.Clear();
            textBoxAnalogOutput.Focus();
            if (selected_id == 100)
            {
                buttonCh1Volt.Enabled = true;
                buttonCh1Curr.Enabled = true;
                buttonCh2Volt.Enabled = true;
                buttonCh2Curr.Enabled = true;
                textBoxAnalogOutput.Enabled = true;
                // Setting the index to 100 makes the next ++ give 101, which then wraps to point
                // 0. For example, with 3 points: 100 → 101 ≥ 3 → 0. This works only while the
                // point count is 101 or less.
                ChOutputPointIdx[0] = 100;
                ChOutputPointIdx[1] = 100;
                ChOutputPointIdx[2] = 100;
                ChOutputPointIdx[3] = 100;
                return;
            }
            // All four buttons are reset to black first, so only the channel chosen in the switch
            // below is shown in red.
            buttonCh1Volt.ForeColor = Color.Black;
            buttonCh1Curr.ForeColor = Color.Black;
            buttonCh2Volt.ForeColor = Color.Black;
            buttonCh2Curr.ForeColor = Color.Black;
            // The channel index is stored before the switch, so after a -1 call ChOutputChannelIdx
            // is -1 until DAC mode is entered again.
            ChOutputChannelIdx = selected_id;
            switch (selected_id)
            {
                case 0:
                    labelAnalogOutput.Text = "PLEASE INPUT OUT1 VOLTAGE =";
                    labelAnalogOutputUnit.Text = "V";
                    buttonCh1Volt.ForeColor = Color.Red;
                    break;
                case 1:
                    labelAnalogOutput.Text = "PLEASE INPUT OUT1 CURRENT =";
                    labelAnalogOutputUnit.Text = "mA";
                    buttonCh1Curr.ForeColor = Color.Red;
                    break;
                case 2:
                    labelAnalogOutput.Text = "PLEASE INPUT OUT2 VOLTAGE =";
                    labelAnalogOutputUnit.Text = "V";
                    buttonCh2Volt.ForeColor = Color.Red;
                    break;
                case 3:
                    labelAnalogOutput.Text = "PLEASE INPUT OUT2 CURRENT =";
                    labelAnalogOutputUnit.Text = "mA";
                    buttonCh2Curr.ForeColor = Color.Red;
                    break;
                case -1: // turn-off last output
                    buttonCh1Volt.Enabled = false;
                    buttonCh1Curr.Enabled = false;
                    buttonCh2Volt.Enabled = false;
                    buttonCh2Curr.Enabled = false;
                    textBoxAnalogOutput.Enabled = false;
                    return;
                default:
                    break;
            }
            // Each call moves the channel's point index round a cycle. With 2 points, repeated
            // calls give 0, 1, 0, 1.
            ChOutputPointIdx[selected_id]++;
            if (ChOutputPointIdx[selected_id] >= ThsController.factoryCalibDacPointCount)
            {
                ChOutputPointIdx[selected_id] = 0;
            }
            // The DAC value for this channel, output type and point comes from ThsController and
            // is then sent to the device. CalibIdx2Channel and CalibIdx2Type map positions 0–3 to
            // the device's channel and type. ChOutputChannelDAC keeps the value so the Enter
            // handler can store it together with the measured nominal value.
            ChOutputChannelDAC = ThsController.ths_dac_calib_get_dac(CalibIdx2Channel[selected_id], CalibIdx2Type[selected_id], ChOutputPointIdx[selected_id]);
            if (ThsController.ths_dac_calib_set_dac(CalibIdx2Channel[selected_id], CalibIdx2Type[selected_id], ChOutputChannelDAC))
            {
                ThsController.ctrlStatus = "Set Output (DAC=" + ChOutputChannelDAC + ") Successful";
            }
            else
            {
                ThsController.ctrlStatus = "Set Output Failed";
            }
            updateStatusLabel();
        }

        /// <summary>
        /// The four channel buttons pass positions 0–3: OUT1 voltage, OUT1 current, OUT2 voltage
        /// and OUT2 current.
        /// </summary>
        private void buttonCh1Volt_Click(object sender, EventArgs e)
        {
            FactoryDacButtonControl(0);
        }

        private void buttonCh1Curr_Click(object sender, EventArgs e)
        {
            FactoryDacButtonControl(1);
        }

        private void buttonCh2Volt_Click(object sender, EventArgs e)
        {
            FactoryDacButtonControl(2);
        }

        private void buttonCh2Curr_Click(object sender, EventArgs e)
        {
            FactoryDacButtonControl(3);
        }

        /// <summary>
        /// Cycles the calibration point count from 1 up to factoryCalibDacPointMax and then back to
        /// 1; for example, with a maximum of 3: 1 → 2 → 3 → 1. This button is disabled while DAC
        /// mode is on, so the count cannot change during a calibration run.
        /// </summary>
        private void buttonAnalogOutputCalibPoint_Click(object sender, EventArgs e)
        {
            ThsController.factoryCalibDacPointCount++;
            if (ThsController.factoryCalibDacPointCount > ThsController.factoryCalibDacPointMax)
            {
                ThsController.factoryCalibDacPointCount = 1;
                buttonAnalogOutputCalibPoint.Text = "1 Point";
            }
            else
            {
                buttonAnalogOutputCalibPoint.Text = ThsController.factoryCalibDacPointCount + " Points";
            }
        }

        /// <summary>
        /// Toggles DAC mode on the device. The flag is flipped first and set back to false if the
        /// device refuses to enter.
        /// </summary>
        private void buttonAnalogOutputCalib_Click(object sender, EventArgs e)
        {
            if (ThsController.portOpen)
            {
                ThsController.factoryCalibDacEnabled = !ThsController.factoryCalibDacEnabled;
                if (ThsController.factoryCalibDacEnabled)
                {
                    // The entry order matters. The reset call (100) enables the controls and arms
                    // every point index. The call with channel 0 then drives point 0 of OUT1
                    // voltage. Finally, the stored points are reset for the current point count.
                    if (ThsController.ths_factory_dac(1) == true)
                    {
                        ThsController.ctrlStatus = "Enter DAC Mode";
                        buttonAnalogOutputCalibPoint.Enabled = false;
                        buttonAnalogOutputCalib.Text = "Disable";
                        ChOutputChannelIdx = 0;
                        FactoryDacButtonControl(100);
                        FactoryDacButtonControl(ChOutputChannelIdx);
                        ThsController.ths_dac_calib_reset_points(ThsController.factoryCalibDacPointCount);
                    }
                    else
                    {
                        ThsController.ctrlStatus = "Enter DAC Mode Error";
                        ThsController.factoryCalibDacEnabled = false;
                        SystemSounds.Beep.Play();
                    }
                }
                else
                {
                    // When leaving DAC mode, the UI returns to idle even if the exit command
                    // fails. The -1 call disables the channel buttons and the entry box.
                    if (ThsController.ths_factory_dac(0) == true)
                    {
                        ThsController.ctrlStatus = "Exit DAC Mode";
                    }
                    else
                    {
                        ThsController.ctrlStatus = "Exit DAC Mode Error";
                    }
                    buttonAnalogOutputCalibPoint.Enabled = true;
                    FactoryDacButtonControl(-1);
                    buttonAnalogOutputCalib.Text = "Enable";
                    buttonAnalogOutputCalib.Focus();
                }
            }
            else
            {
                // With the port closed nothing is toggled, and only the status changes.
                ThsController.ctrlStatus = "Port Not Open";
            }
            updateStatusLabel();
        }

        /// <summary>
        /// The KeyDown validator sets nonNumberEntered_real. KeyDown fires before KeyPress, so the
        /// KeyPress handler below can swallow the rejected key.
        /// </summary>
        private void textBoxAnalogOutput_KeyDown(object sender, KeyEventArgs e)
        {
            ThsController.validate_textbox_keydown_signed_real_number(sender, e);
        }

        private void textBoxAnalogOutput_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (ThsController.nonNumberEntered_real == true)
            {
                e.Handled = true;// true=filter;  false=bypass
                return;
            }
            // Enter stores the measured value for the active channel and point. If the store
            // fails, the same point stays active, so pressing Enter again retries it.
            if (e.KeyChar == '\r')
            {
                // The KeyDown check lets Enter through only when the text is a number.
                float nominal = Convert.ToSingle(textBoxAnalogOutput.Text);
                if (!ThsController.ths_dac_calib_set_point(CalibIdx2Channel[ChOutputChannelIdx], CalibIdx2Type[ChOutputChannelIdx],
                    ChOutputPointIdx[ChOutputChannelIdx], ChOutputChannelDAC, nominal))
                {
                    ThsController.ctrlStatus = "Write DAC Point Failed";
                    updateStatusLabel();
                    return;
                }
                // After the last point of a channel, the channel index moves on. A fresh channel's
                // point index is still 100 from the reset, so FactoryDacButtonControl wraps it to
                // point 0. For example, with 2 points the order is ch0 p0, ch0 p1, ch1 p0, and so
                // on.
                if ((ChOutputPointIdx[ChOutputChannelIdx] + 1) >= ThsController.factoryCalibDacPointCount)
                {
                    ChOutputChannelIdx++;
                    if (ChOutputChannelIdx >= ChOutputChannelMax)
                    {
                        // At this point factoryCalibDacEnabled is true, so calling the enable
                        // handler toggles DAC mode off and disables the controls.
                        buttonAnalogOutputCalib_Click(null, null);
                        return;
                    }
                }
                FactoryDacButtonControl(ChOutputChannelIdx);
            }
        }

        /// <summary>
        /// The four Fat buttons forward to the two-point calibration handlers: temperature upper
        /// and lower, then humidity upper and lower.
        /// </summary>
        private void buttonFatCalTemp_1_Click(object sender, EventArgs e)
        {
            buttonCalTemp2_Hi_Click(sender, e);
        }

        private void buttonFatCalTemp_2_Click(object sender, EventArgs e)
        {
            buttonCalTemp2_Lo_Click(sender, e);
        }

        private void buttonFatCalRH_1_Click(object sender, EventArgs e)
        {
            buttonCalRH2_Hi_Click(sender, e);
        }

        private void buttonFatCalRH_2_Click(object sender, EventArgs e)
        {
            buttonCalRH2_Lo_Click(sender, e);
        }

        private void buttonFatCopyCalib_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The backup and recall buttons send the same factory command with a second argument of 0
        /// for temperature and 1 for humidity. The Restore buttons further down send exactly the
        /// same recall commands.
        /// </summary>
        private void buttonTemp_Backup_Click(object sender, EventArgs e)
        {
            if (ThsController.ths_factory_command((ushort)FactoryCommand.backup, 0))
            {
                ThsController.ctrlStatus = "Backup TM Calib OK";
            }
            else
            {
                ThsController.ctrlStatus = "Backup TM Calib FAIL";
            }
            updateStatusLabel();
        }

        private void buttonTemp_Recall_Click(object sender, EventArgs e)
        {
            if (ThsController.ths_factory_command((ushort)FactoryCommand.recall, 0))
            {
                ThsController.ctrlStatus = "Recall TM Calib OK";
            }
            else
            {
                ThsController.ctrlStatus = "Recall TM Calib FAIL";
            }
            updateStatusLabel();
        }

        private void buttonHumidity_Backup_Click(object sender, EventArgs e)
        {
            if (ThsController.ths_factory_command((ushort)FactoryCommand.backup, 1))
            {
                ThsController.ctrlStatus = "Backup RH Calib OK";
            }
            else
            {
                ThsController.ctrlStatus = "Backup RH Calib FAIL";
            }
            updateStatusLabel();
        }

        private void buttonHumidity_Recall_Click(object sender, EventArgs e)
        {
            if (ThsController.ths_factory_command((ushort)FactoryCommand.recall, 1))
            {
                ThsController.ctrlStatus = "Recall RH Calib OK";
            }
            else
            {
                ThsController.ctrlStatus = "Recall RH Calib FAIL";
            }
            updateStatusLabel();
        }

        /// <summary>
        /// The Active state and the Idle state take different paths, and both first send the same
        /// fixed factory command. Active writes 0 to the manufacturing register and takes a station
        /// ID from the serial number. Idle writes 1 and takes the ID stored in address485. Neither
        /// path sets a failure text, so a failed step leaves the earlier status in place.
        /// </summary>
        private void buttonMNF_SW_Click(object sender, EventArgs e)
        {
            if (!Modbus_Poll.modbus.IsOpen())
            {
                buttonMNF_SW.SetStateIdle();
                return;
            }

            if (buttonMNF_SW.ActiveState == true)
            {
                if (ThsController.ths_factory_command(769, 3679))
                {
                    int station_new_id = 1;
                    ushort[] sn_arr = new ushort[6];
                    if (Modbus_Poll.modbus.ReadUInt16(ThsController.unitTargetStationID, Regs.serialNo, (ushort)sn_arr.Length, ref sn_arr))
                    {
                        byte[] sn_str = new byte[6 * 2];
                        // Each register holds two characters, low byte first. For example, 0x3730
                        // gives '0' and then '7'.
                        for (int i = 0; i < sn_arr.Length; i++)
                        {
                            sn_str[2 * i + 0] = (byte)sn_arr[i];
                            sn_str[2 * i + 1] = (byte)(sn_arr[i] >> 8);
                        }
                        int sn_trim_idx = 0;
                        // Finds the first zero byte. If there is none, the index ends at 12 and
                        // the last two of all 12 bytes are used.
                        for (sn_trim_idx = 0; sn_trim_idx < sn_str.Length; sn_trim_idx++)
                        {
                            if (sn_str[sn_trim_idx] == 0)
                            {
                                break;
                            }
                        }
                        // Turns the last two characters before the first zero byte into a
                        // two-digit number, using '0' (48) as the base. For example, a serial
                        // number ending in "07" gives station ID 7. A serial number of fewer than
                        // two characters keeps the default ID 1.
                        if (sn_trim_idx >= 2)
                        {
                            // Characters other than digits go through the same arithmetic; for
                            // example, 'A' followed by '5' gives 175.
                            station_new_id = ((sn_str[sn_trim_idx - 2 + 0] - 48) * 10) + (sn_str[sn_trim_idx - 1 + 0] - 48);
                        }
                        // A station ID of 0 is not used as an address, so an all-"00" suffix falls
                        // back to 100.
                        if (station_new_id == 0)
                        {
                            station_new_id = 100;
                        }

                        // The manufacturing register is written at the old address before the
                        // program switches to the new one. The timer is stopped during the switch
                        // and restarted afterwards, as in the apply handler.
                        if (Modbus_Poll.modbus.WriteSingleUInt16(ThsController.unitTargetStationID, Regs.manufacturing, 0))
                        {
                            // Update Station ID
                            if (ThsController.unitTargetStationID != station_new_id)
                            {
                                Thread.Sleep(100);
                                timerDisplay.Stop();
                                ThsController.unitTargetStationID_Last = ThsController.unitTargetStationID = (byte)station_new_id;
                                timerDisplay_Enable();
                            }
                            ThsController.ctrlStatus = "Set Manufacturing Mode OK";
                        }
                    }
                }
            }
            else
            {
                if (ThsController.ths_factory_command(769, 3679))
                {
                    ushort station_new_id = 1;
                    // The new ID is read from address485. The (byte) cast below keeps only the low
                    // 8 bits, so 300 would become 44.
                    if (Modbus_Poll.modbus.ReadSingleUInt16(ThsController.unitTargetStationID, Regs.address485, ref station_new_id))
                    {
                        if (Modbus_Poll.modbus.WriteSingleUInt16(ThsController.unitTargetStationID, Regs.manufacturing, 1))
                        {
                            // Update Station ID
                            if (ThsController.unitTargetStationID != station_new_id)
                            {
                                Thread.Sleep(100);
                                timerDisplay.Stop();
                                ThsController.unitTargetStationID_Last = ThsController.unitTargetStationID = (byte)station_new_id;
                                timerDisplay_Enable();
                            }
                            ThsController.ctrlStatus = "Set Manufacturing Done OK";
                        }
                    }
                }
            }
            // The button state is read back from the device after either path, whether or not the
            // steps succeeded.
            factory_update_mnf_label();
            updateStatusLabel();
        }

        /// <summary>
        /// A whole-database backup needs ths_factory_unlock to succeed first. The recall handler
        /// below sends its command without unlocking.
        /// </summary>
        private void buttonAll_Backup_Click(object sender, EventArgs e)
        {
            if (ThsController.ths_factory_unlock())
            {
                if (ThsController.ths_factory_command((ushort)FactoryCommand.backup, 186))
                {
                    ThsController.ctrlStatus = "Backup Database OK";
                }
                else
                {
                    ThsController.ctrlStatus = "Backup Database FAIL";
                }
            }
            else
            {
                ThsController.ctrlStatus = "Unlock Modbug Registers FAIL";
            }
            updateStatusLabel();
        }

        private void buttonAll_Recall_Click(object sender, EventArgs e)
        {
            if (ThsController.ths_factory_command((ushort)FactoryCommand.recall, 186))
            {
                ThsController.ctrlStatus = "Recall Database OK";
            }
            else
            {
                ThsController.ctrlStatus = "Recall Database FAIL";
            }
            updateStatusLabel();
        }

        /// <summary>
        /// Shows the device's manufacturing register on the button: 0 makes it Active and any other
        /// value makes it Idle. A closed port or a failed read also sets Idle.
        /// </summary>
        private void factory_update_mnf_label()
        {
            if (Modbus_Poll.modbus.IsOpen())
            {
                ushort manuFlag = 0;
                if (Modbus_Poll.modbus.ReadSingleUInt16(ThsController.unitTargetStationID, Regs.manufacturing, ref manuFlag))
                {
                    if (manuFlag == 0)
                    {
                        buttonMNF_SW.SetStateActive();
                    }
                    else
                    {
                        buttonMNF_SW.SetStateIdle();
                    }
                    return;
                }
            }
            buttonMNF_SW.SetStateIdle();
        }

        /// <summary>
        /// Fills slot 0 of ThsController's guide, label and unit arrays before calling calib_main_2
        /// with this form. The temperature handlers pass 3 and the humidity handlers pass 5, with
        /// true for the upper point and false for the lower.
        /// </summary>
        private void buttonCalTemp2_Hi_Click(object sender, EventArgs e)
        {
            ThsController.calInputGuideQuantity[0] = "Place make sure the probe at the Upper reference temperature";
            ThsController.calInputQuantity[0] = "Input reference temperature";
            ThsController.calInputQuantityUnit[0] = "°C";
            ThsController.calib_main_2(this, 3, true);
            updateStatusLabel();
        }

        private void buttonCalTemp2_Lo_Click(object sender, EventArgs e)
        {
            ThsController.calInputGuideQuantity[0] = "Please make sure the probe at the Lower reference temperature";
            ThsController.calInputQuantity[0] = "Input reference temperature";
            ThsController.calInputQuantityUnit[0] = "°C";
            ThsController.calib_main_2(this, 3, false);
            updateStatusLabel();
        }

        /// <summary>
        /// Offset calibration uses calib_main_2_offset_2 with the same selector value as the
        /// two-point temperature handlers.
        /// </summary>
        private void buttonCalTemp2_Offset_Click(object sender, EventArgs e)
        {
            ThsController.calInputGuideQuantity[0] = "Please make sure the probe at the reference temperature";
            ThsController.calInputQuantity[0] = "Input reference temperature";
            ThsController.calInputQuantityUnit[0] = "°C";
            ThsController.calib_main_2_offset_2(this, 3);
            updateStatusLabel();
        }

        /// <summary>
        /// The button has two states. With StateIndex 1 it clears the board offset by writing
        /// 0xFFFF to both registers starting at DegCelsiusADC_board. Otherwise it runs offset
        /// calibration with selector 4, after a prompt about the unit rather than the probe.
        /// </summary>
        private void buttonFatCalTemp_Board_Offset_Click(object sender, EventArgs e)
        {
            if (!Modbus_Poll.modbus.IsOpen())
            {
                return;
            }

            if (buttonFatCalTemp_Board_Offset.StateIndex == 1)
            {
                ushort[] offset = { 0xFFFF, 0xFFFF };
                if (Modbus_Poll.modbus.WriteUInt16(ThsController.unitTargetStationID, Regs.DegCelsiusADC_board, 2, offset))
                {
                    ThsController.ctrlStatus = "Clear Board Offset OK";
                }
                else
                {
                    ThsController.ctrlStatus = "Clear Board Offset FAIL";
                }
                updateStatusLabel();
            }
            else
            {
                ThsController.calInputGuideQuantity[0] = "Please make sure the unit at the reference temperature";
                ThsController.calInputQuantity[0] = "Input reference temperature";
                ThsController.calInputQuantityUnit[0] = "°C";
                ThsController.calib_main_2_offset_2(this, 4);
                updateStatusLabel();
            }
        }

        /// <summary>
        /// Sends the same recall command as the temperature Recall button, only with different
        /// status text.
        /// </summary>
        private void buttonCalTemp2_Restore_Click(object sender, EventArgs e)
        {
            if (ThsController.ths_factory_command((ushort)FactoryCommand.recall, 0))
            {
                ThsController.ctrlStatus = "Restore Factory Temperature Calib OK";
            }
            else
            {
                ThsController.ctrlStatus = "Restore Factory Temperature Calib FAIL";
            }
            updateStatusLabel();
        }

        private void buttonCalRH2_Hi_Click(object sender, EventArgs e)
        {
            ThsController.calInputGuideQuantity[0] = "Place make sure the probe at the Upper reference humidity";
            ThsController.calInputQuantity[0] = "Input reference humidity";
            ThsController.calInputQuantityUnit[0] = "%";
            ThsController.calib_main_2(this, 5, true);
            updateStatusLabel();
        }

        private void buttonCalRH2_Lo_Click(object sender, EventArgs e)
        {
            ThsController.calInputGuideQuantity[0] = "Place make sure the probe at the Lower reference humidity";
            ThsController.calInputQuantity[0] = "Input reference humidity";
            ThsController.calInputQuantityUnit[0] = "%";
            ThsController.calib_main_2(this, 5, false);
            updateStatusLabel();
        }

        private void buttonCalRH2_Offset_Click(object sender, EventArgs e)
        {
            ThsController.calInputGuideQuantity[0] = "Place make sure the probe at the reference humidity";
            ThsController.calInputQuantity[0] = "Input reference humidity";
            ThsController.calInputQuantityUnit[0] = "%";
            ThsController.calib_main_2_offset_2(this, 5);
            updateStatusLabel();
        }

        private void buttonCalRH2_Restore_Click(object sender, EventArgs e)
        {
            if (ThsController.ths_factory_command((ushort)FactoryCommand.recall, 1))
            {
                ThsController.ctrlStatus = "Restore Factory Rel. Humidity Calib OK";
            }
            else
            {
                ThsController.ctrlStatus = "Restore Factory Rel. Humidity Calib FAIL";
            }
            updateStatusLabel();
        }

        /// <summary>
        /// Choosing automatic indexing hides the manual index selector and its label, and choosing
        /// manual shows them. Focus goes back to the value box either way.
        /// </summary>
        private void radioButtonLinearAutoIndexYes_CheckedChanged(object sender, EventArgs e)
        {
            bool radio = radioButtonLinearAutoIndexYes.Checked;
            comboBoxLinearIdx.Visible = !radio;
            labelLinearAutoIndex.Visible = !radio;
            textBoxLinearValue.Focus();
        }

        private void comboBoxLinearIdx_SelectedIndexChanged(object sender, EventArgs e)
        {
            textBoxLinearValue.Focus();
        }

        private void textBoxLinearValue_KeyDown(object sender, KeyEventArgs e)
        {
            ThsController.validate_textbox_keydown_signed_real_number(sender, e);
        }

        /// <summary>
        /// Enter calls buttonLinearWrite_Click with null sender and event arguments, so that
        /// handler cannot rely on either one.
        /// </summary>
        private void textBoxLinearValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (ThsController.nonNumberEntered_real == true)
            {
                e.Handled = true;// true=filter;  false=bypass
                return;
            }
            if (e.KeyChar == '\r')
            {
                buttonLinearWrite_Click(null, null);
            }
        }

        /// <summary>
        /// Cycles InterpolType through 0, 1 and 2, so InterpolName and InterpolQuantity need at
        /// least three entries. The value box is cleared so a value typed for the previous type is
        /// not reused.
        /// </summary>
        private void buttonLinearType_Click(object sender, EventArgs e)
        {
            InterpolType++;
            if (InterpolType >= 3)
            {
                InterpolType = 0;
            }
            buttonLinearType.Text = InterpolName[InterpolType];
            labelLinearQuantity.Text = "3) Input Std. " + InterpolQuantity[InterpolType];
            textBoxLinearValue.Clear();
            textBoxLinearValue.Focus();
        }
    }
}
