/*
 * Engineering-tab handlers that drive the device over Modbus and through ThsController factory
 * commands. The echo test runs ModbusTester on its own thread. That thread keeps writing four
 * random registers, reading them back and counting failures in counters shared with the form. The
 * UI thread starts and stops it through the bModbusTest_RUN and bModbusTest_STOP flags. The other
 * button handlers turn text box entries into register writes or factory commands, or show register
 * reads in text boxes, and many stop at the first failed step with an error box. ModbusToUI fills
 * the RH or temperature calibration grid from device registers and builds an interpolation table,
 * using FloatToString and FitClientSize for display.
 */
using System;
using System.Text;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using Ctrl_Profile;


namespace UI01
{
    public partial class FormMain : Form
    {
        #region "Modbus Echo Test"
        /// <summary>
        /// Starts or stops the echo test; Enable is the flag buttonModbusTest_Click has just
        /// toggled. When the device command fails, the flag is put back to its old value, so the
        /// next click repeats the same request instead of flipping to the other one.
        /// </summary>
        private void ModbusEchoTest(bool Enable)
        {
            if (Enable) {
                
                // The display timer stays stopped for the whole test and is only set up again by
                // InitTimerDisplay after a successful disable.
                timerDisplay.Stop();
                InitFormTitle();
                
                // Factory command 0x1401 with 1234 must succeed before any worker is created; on
                // failure no thread starts and RUN is left as it was.
                if (!ThsController.ths_factory_command(0x1401, 1234)) {
                    MessageBox.Show("Enable Diagnostic Echo Failed\r\nModbus Test Can Not Start!",
                                    "Modbus Error", 
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.bModbusEchoTest_Enable = false;
                    return;
                } 
                
                buttonModbusTest.Text = "Echo Test (ON)";
                // A fresh thread is made on every enable. RUN is set before Start, so the worker's
                // first loop check cannot see a stale false and exit at once.
                this.myThread = new Thread(new ThreadStart(this.ModbusTester));
                this.bModbusTest_RUN = true;
                // Cleared here too, so a disable that comes before the worker starts waits for it.
                this.bModbusTest_STOP = false;
                this.myThread.Start();
                
            } else {                
            
                // STOP is set true only as ModbusTester exits, so when it is already true there is
                // no loop left to end and nothing is sent.
                if (this.bModbusTest_STOP == true) {
                    return;
                }
                
                // Clearing RUN lets the worker finish its current write/read round. The loop then
                // pumps UI messages until the worker sets STOP. Pumping is needed because the
                // worker's myUILabel call waits on this UI thread through Invoke, so a plain wait
                // here would leave both threads waiting on each other.
                bModbusTest_RUN = false;
                while (bModbusTest_STOP == false) {
                    Application.DoEvents();
                }
                     
                // The worker has already sent 0x1401 with 0 on its way out; it is sent again here,
                // and only this result decides the outcome.
                if (!ThsController.ths_factory_command(0x1401, 0)) {
                    MessageBox.Show("Disable Diagnostic Echo Failed\r\nOUTPUT 1 and OUTPUT 2 NOT FUNCTION!", 
                                    "Modbus Error", 
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Restoring the flag to true makes the next click call this method with false
                    // again.
                    this.bModbusEchoTest_Enable = true;
                    return;
                }
                
                buttonModbusTest.Text = "Echo Test (OFF)";
                this.InitTimerDisplay();
                this.InitFormTitle();
            }
        }
      
        /// <summary>
        /// Toggles the remembered state first and then acts on it; ModbusEchoTest may toggle it
        /// back if the device refuses the command.
        /// </summary>
        private void buttonModbusTest_Click(object sender, EventArgs e)
        {
            bModbusEchoTest_Enable = !bModbusEchoTest_Enable;
            this.ModbusEchoTest(bModbusEchoTest_Enable);  
        }
            
        /// <summary>
        /// Zeroes the four shared tallies and redraws them in the four-line layout myUILabel uses:
        /// test count, write errors, read errors, echo errors. A worker that is still running keeps
        /// counting from zero.
        /// </summary>
        private void buttonModbusTest_Reset_Click(object sender, EventArgs e)
        {
            this.nModbusTest_TestCounter = 0;
            this.nModbusTest_WriteError = 0;
            this.nModbusTest_ReadError = 0;
            this.nModbusTest_EchoError = 0;
            this.labelModbusTestResult.Text = nModbusTest_TestCounter.ToString() + "\r\n"
                                            + nModbusTest_WriteError.ToString() + "\r\n"
                                            + nModbusTest_ReadError.ToString() + "\r\n"
                                            + nModbusTest_EchoError.ToString() + "\r\n";
        }
        
        // Display modbus test result
        private void myUILabel(Label ctl)
        {
            // Called from the worker thread. Invoke re-runs this method on the UI thread and
            // blocks the worker until the label text is set, so each test round waits for the UI
            // to catch up.
            if (this.InvokeRequired) {
                UpdateTestResult d = new UpdateTestResult(myUILabel);
                this.Invoke(d, new object[] { ctl });
            } else {
                ctl.Text = this.nModbusTest_TestCounter.ToString() + "\r\n"
                         + this.nModbusTest_WriteError.ToString() + "\r\n"
                         + this.nModbusTest_ReadError.ToString() + "\r\n"
                         + this.nModbusTest_EchoError.ToString() + "\r\n";
            }
        }
        
        // Modbus test thread subroutine: MAIN PROCESS
        private void ModbusTester()
        {		
            // Runs on its own thread until bModbusTest_RUN is cleared. Each round adds one to the
            // test counter and at most one to a single error tally: a write failure, a read
            // failure or a mismatch between what was written and what came back.
            Random rnd = new Random();            	            
            ushort[] RefArray = new ushort[4];
            ushort[] TestArray = new ushort[4];
            
            // Cleared again as the worker starts, matching what ModbusEchoTest did before Start.
            this.bModbusTest_STOP = false;
            while (this.bModbusTest_RUN) {
                this.nModbusTest_TestCounter++;
                
                // Next(0xFFFF) returns 0 to 65534, so the value 65535 is never part of a test
                // pattern.
                RefArray[0] = (ushort)rnd.Next(0xFFFF);
                RefArray[1] = (ushort)rnd.Next(0xFFFF);
                RefArray[2] = (ushort)rnd.Next(0xFFFF);
                RefArray[3] = (ushort)rnd.Next(0xFFFF);
                
                // Four registers starting at address 0 are written; the read-back is only tried
                // after a successful write, so a failed write counts once and skips the compare.
                if (Modbus_Poll.modbus.WriteUInt16(ThsController.unitTargetStationID, 
                                                   0, 
                                                   4, 
                                                   RefArray)) {
                    if(Modbus_Poll.modbus.ReadUInt16(ThsController.unitTargetStationID, 
                                                     0, 
                                                     4, 
                                                     ref TestArray)) {
                        // compare the fetched data
                        if (RefArray[0] != TestArray[0] 
                         || RefArray[1] != TestArray[1] 
                         || RefArray[2] != TestArray[2] 
                         || RefArray[3] != TestArray[3]) {
                            this.nModbusTest_EchoError++;
                        }
                    } else {
                        this.nModbusTest_ReadError++;
                    }
                } else {
                    this.nModbusTest_WriteError++;
                }
              
                // The tallies are redrawn after every round, whatever its outcome.
                this.myUILabel(this.labelModbusTestResult);
            }
            
            // The echo command is cleared with 0 before STOP is set, so a disable waiting on STOP
            // only continues after this command has been sent.
            ThsController.ths_factory_command(0x1401, 0);            
            this.bModbusTest_STOP = true;
        }
        #endregion
        
        #region "BUTTON_Click_ENG1_Heating_Enable"
        /// <summary>
        /// Runs when the toggle button changes state, and with the port closed only returns the
        /// button to idle. Pressing it sends frequency (1794), duty (1795), command 1793 with 0 and
        /// command 1792 with 2, in that order. Each command goes out only if the one before it
        /// succeeded, and any failure returns the button to idle with a message naming that step.
        /// Releasing it sends 1792 with 0.
        /// </summary>
        private void buttonENG1_Heating_Enable_Click(object sender, EventArgs e)
        {
            if (!Modbus_Poll.modbus.IsOpen()) {
                buttonENG1_Heating_Enable.SetStateIdle();
                return;
            }
            
            if (buttonENG1_Heating_Enable.ActiveState) {        // button activated
                ushort hz;           // Signal Frequency value
                ushort duty_level;
                float duty;
                
                // A frequency that is not a whole number from 0 to 65535, or a duty that is not a
                // number from 0 to 655.35 (the most its hundredths can hold), sends nothing and
                // resets the button.
                if (!ushort.TryParse(textBoxAC_PWM_Freq.Text, out hz) || !float.TryParse(textBoxAC_PWM_Duty.Text, out duty)
                    || duty < 0 || duty > 655.35F) {
                    buttonENG1_Heating_Enable.SetStateIdle();
                    MessageBox.Show("Invalid Frequency or Duty Value!", "UI Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                
                if (ThsController.ths_factory_command(1794, hz)) {			// Frequency
                    
                    // Duty is entered in percent and sent in hundredths, for example "37.5"
                    // becomes 3750.
                    duty_level = Convert.ToUInt16(duty * 100);
                    // Duty in hundredths is clamped to 2..9500. "0.01" gives 1 and is raised to 2,
                    // and "99" gives 9900 and is lowered to 9500, so an entry that passes the
                    // parse check can still be sent as a different duty.
                    if (duty_level < 2) {
                        duty_level  = 2;
                    } else if (duty_level> 9500) {
                        duty_level  = 9500;
                    }
                    
                    if (ThsController.ths_factory_command(1795, duty_level)) {                // Duty Cycle
                        
                        // The step the message calls the power level always sends 0, and the start
                        // step sends 2; the release branch below sends 0 to that same start
                        // command.
                        if (ThsController.ths_factory_command(1793, 0)) {
                            if (ThsController.ths_factory_command(1792, 2)) {
                                return;
                            } else {                            // Start Failed
                                buttonENG1_Heating_Enable.SetStateIdle();
                                MessageBox.Show("Modbus Communication Error, Start PWM Fail.",
                                                "Modbus Error",
                                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        } else {                            // Set Power Level Failed
                            buttonENG1_Heating_Enable.SetStateIdle();
                            MessageBox.Show("Modbus Communication Error, Set Power Level Fail.",
                                            "Modbus Error",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    } else {                                // Set Duty Cycle Failed
                        buttonENG1_Heating_Enable.SetStateIdle();
                        MessageBox.Show("Modbus Communication Error, Set Duty Cycle Fail.",
                                        "Modbus Error",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                } else {                                    // Set Signal Frequency Failed
                    buttonENG1_Heating_Enable.SetStateIdle();
                    MessageBox.Show("Modbus Communication Error, Set Frequency Fail.",
                                    "Modbus Error",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            } else {                                        // button released
                // When the stop command fails, the button is forced idle without a message; on
                // success it keeps the state the click gave it.
                if (ThsController.ths_factory_command(1792, 0)) {
                    return;
                } else {
                    buttonENG1_Heating_Enable.SetStateIdle();
                    return;
                }
            }
        }
      
        /// <summary>
        /// Reads 18 consecutive floats starting at Regs.Temperature and appends seven of them, at
        /// two decimals and followed by ", ", to their boxes. Repeated clicks therefore build a
        /// comma-separated log in each box until buttonAC_Clear_Click empties it. Only indexes 0,
        /// 1, 2, 5, 6, 14 and 16 are shown.
        /// </summary>
        private void buttonAC_Read0_Click(object sender, EventArgs e)
        {
            float[] fetch0 = new float[18];
            
            if (Modbus_Poll.modbus.ReadFloat(ThsController.unitTargetStationID, Regs.Temperature, 18, ref fetch0)) {
                this.textBoxAC_PWM_TM.Text += fetch0[0].ToString("F2") + ", ";
                this.textBoxAC_PWM_Hcomp.Text += fetch0[1].ToString("F2") + ", ";
                this.textBoxAC_PWM_DP.Text += fetch0[2].ToString("F2") + ", ";
                // PW takes index 6 and PWS index 5, the reverse of the order of the boxes.
                this.textBoxAC_PWM_PW.Text += fetch0[6].ToString("F2") + ", ";
                this.textBoxAC_PWM_PWS.Text += fetch0[5].ToString("F2") + ", ";
                this.textBoxAC_PWM_Hraw.Text += fetch0[14].ToString("F2") + ", ";
                this.textBoxAC_PWM_DPraw.Text += fetch0[16].ToString("F2") + ", ";
                return;
            }
            
            MessageBox.Show("Modbus Communication Error, Read Calib Data Failed.",
                            "Modbus Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion
        
        #region "BUTTON_Click_PWM_Calibration"
        /// <summary>
        /// Empties the same seven boxes that buttonAC_Read0_Click appends to, starting a new log.
        /// </summary>
        private void buttonAC_Clear_Click(object sender, EventArgs e)
        {
            textBoxAC_PWM_Hcomp.Clear();
            textBoxAC_PWM_Hraw.Clear();
            textBoxAC_PWM_DP.Clear();
            textBoxAC_PWM_DPraw.Clear();
            textBoxAC_PWM_PW.Clear();
            textBoxAC_PWM_PWS.Clear();
            textBoxAC_PWM_TM.Clear();
        }
        #endregion
        
        #region "BUTTON_for_Calibration"
        /// <summary>
        /// Fills the calibration boxes from two reads. The first takes 12 registers from
        /// Regs.upperRHperiod: two 32-bit periods stored low word first, then eight 16-bit values,
        /// of which the two temperature references are shown as signed. The second read runs only
        /// if the first succeeded and takes four signed board temperatures from
        /// Regs.RHupperDegCelsius_board. Both failures show the same message, and boxes filled by
        /// the first read stay filled if the second fails.
        /// </summary>
        private void buttonCalDat_Read_Click(object sender, EventArgs e)
        {
            ushort[] fetch0 = new ushort[12];
            
            if (Modbus_Poll.modbus.ReadUInt16 (
                ThsController.unitTargetStationID, 
                Regs.upperRHperiod, 
                12, 
                ref fetch0)) {
                    // Words are combined low word first: with fetch0[0] = 63906 and fetch0[1] =
                    // 37, the box shows 37 * 65536 + 63906 = 2488738.
                    this.textBoxCalDat_H_Hi_Period.Text = (((uint)(fetch0[1]) << 16) | fetch0[0]).ToString();
                    this.textBoxCalDat_H_Lo_Period.Text = (((uint)(fetch0[3]) << 16) | fetch0[2]).ToString();
                    this.textBoxCalDat_H_Hi_Tadc.Text = fetch0[4].ToString();
                    this.textBoxCalDat_H_Lo_Tadc.Text = fetch0[5].ToString();
                    this.textBoxCalDat_H_Hi_Ref.Text = fetch0[6].ToString();
                    this.textBoxCalDat_H_Lo_Ref.Text = fetch0[7].ToString();
                    this.textBoxCalDat_T_Hi_ADC.Text = fetch0[8].ToString();
                    this.textBoxCalDat_T_Lo_ADC.Text = fetch0[9].ToString();
                    // The cast to short shows a register of 65535 as -1 and 65036 as -500, so
                    // negative values read back as they were entered.
                    this.textBoxCalDat_T_Hi_Ref.Text = ((short)fetch0[10]).ToString();
                    this.textBoxCalDat_T_Lo_Ref.Text = ((short)fetch0[11]).ToString();
                    
                    // The 12-element array is reused for a four-register read, and only its first
                    // four entries are used below.
                    if (! Modbus_Poll.modbus.ReadUInt16(
                        ThsController.unitTargetStationID, 
                        Regs.RHupperDegCelsius_board, 4, ref fetch0)) {
                        MessageBox.Show("Modbus Communication Error, Read Calib Data Failed.",
                                        "Modbus Error",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    this.textBoxCalDat_H_Hi_Tboard.Text = ((short)fetch0[0]).ToString();
                    this.textBoxCalDat_H_Lo_Tboard.Text = ((short)fetch0[1]).ToString();
                    this.textBoxCalDat_T_Hi_Tboard.Text = ((short)fetch0[2]).ToString();
                    this.textBoxCalDat_T_Lo_Tboard.Text = ((short)fetch0[3]).ToString();
                    return;
            }
            
            // show the information when Modbus ERROR happened
            MessageBox.Show("Modbus Communication Error, Read Calib Data Failed.",
                            "Modbus Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
            
            return;
        }
        #endregion
        
        #region "BUTTON_for_Write_Calib_Parameters"
        /// <summary>
        /// Writes the calibration boxes back in three blocks, each sent only when the block before
        /// it succeeded. The blocks are four board temperatures to Regs.RHupperDegCelsius_board,
        /// four temperature values to Regs.upperDegCelsiusADC, then eight RH values to
        /// Regs.upperRHperiod. Each Convert call throws on text that is not a number within its
        /// type's range, and blocks already written stay written.
        /// </summary>
        private void buttonCalDat_Write_Click(object sender, EventArgs e)
        {            
            if (ThsController.portOpen == false) {
                return;
            }

            
            // Write board temperature calibration values
            ushort[] temp_reg = new ushort[12];
            // Signed entries go through Convert.ToInt16 and then a cast, so "-500" is stored as
            // 65036, which buttonCalDat_Read_Click shows again as -500.
            temp_reg[0] = (ushort)Convert.ToInt16(this.textBoxCalDat_H_Hi_Tboard.Text);
            temp_reg[1] = (ushort)Convert.ToInt16(this.textBoxCalDat_H_Lo_Tboard.Text);
            temp_reg[2] = (ushort)Convert.ToInt16(this.textBoxCalDat_T_Hi_Tboard.Text);
            temp_reg[3] = (ushort)Convert.ToInt16(this.textBoxCalDat_T_Lo_Tboard.Text);
            if (!Modbus_Poll.modbus.WriteUInt16(ThsController.unitTargetStationID, Regs.RHupperDegCelsius_board, 4, temp_reg)) {
                MessageBox.Show("Modbus Communication Error, Write RH Calib Data Failed.",
                                "Modbus Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Write temperature calibration data
            temp_reg[0] = Convert.ToUInt16(this.textBoxCalDat_T_Hi_ADC.Text);
            temp_reg[1] = Convert.ToUInt16(this.textBoxCalDat_T_Lo_ADC.Text);
            temp_reg[2] = (ushort)Convert.ToInt16(this.textBoxCalDat_T_Hi_Ref.Text);
            temp_reg[3] = (ushort)Convert.ToInt16(this.textBoxCalDat_T_Lo_Ref.Text);
            // Only the first four entries of temp_reg are sent here; the RH block below overwrites
            // them before sending eight.
            if (!Modbus_Poll.modbus.WriteUInt16(ThsController.unitTargetStationID, Regs.upperDegCelsiusADC, 4, temp_reg)) {
                MessageBox.Show("Modbus Communication Error, Write TM Calib Data Failed.",
                                "Modbus Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
      
            // Write Hi/Lo Calibration Data in Area [128]~[135]
            uint calTemp;
            
            // RH Calib Data (Period - Hi)
            calTemp = Convert.ToUInt32(this.textBoxCalDat_H_Hi_Period.Text);
            // Each 32-bit period is split low word first, mirroring the read: 2326934 becomes
            // 33174 in the first register and 35 in the second, since 35 * 65536 + 33174 =
            // 2326934.
            temp_reg[0] = (ushort)(calTemp & 0xFFFF);
            temp_reg[1] = (ushort)((calTemp >> 16) & 0xFFFF);

            // RH Calib Data (Period - Lo) 
            calTemp = Convert.ToUInt32(this.textBoxCalDat_H_Lo_Period.Text);
            temp_reg[2] = (ushort)(calTemp & 0xFFFF);
            temp_reg[3] = (ushort)((calTemp >> 16) & 0xFFFF); 
            
            // RH Temperature (TADC - Hi)
            temp_reg[4] = Convert.ToUInt16(this.textBoxCalDat_H_Hi_Tadc.Text);
            
            // RH Temperature (TADC - Lo)
            temp_reg[5] = Convert.ToUInt16(this.textBoxCalDat_H_Lo_Tadc.Text);

            // RH REF Sensor - Hi ADC
            temp_reg[6] = Convert.ToUInt16(this.textBoxCalDat_H_Hi_Ref.Text);

            // RH REF Sensor - Lo ADC
            temp_reg[7] = Convert.ToUInt16(this.textBoxCalDat_H_Lo_Ref.Text);
            // On success nothing is shown; only a failed block produces a message.
            if (!Modbus_Poll.modbus.WriteUInt16 (ThsController.unitTargetStationID, Regs.upperRHperiod, 8, temp_reg)) {
                MessageBox.Show("Modbus Communication Error, Write RH Calib Data Failed.",
                                "Modbus Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }
        
        /// <summary>
        /// Calls ths_reg_alt_mode with false, then reads the raw humidity period count. It shows
        /// the count with a frequency equal to 2.4e10 divided by the count, so a count of 2400000
        /// shows as 10000.000Hz. If the read fails, the label has already changed while the box
        /// keeps its old text.
        /// </summary>
        private void buttonAltSwitch_Click(object sender, EventArgs e)
        {
            ThsController.ths_reg_alt_mode(false);
            
            this.labelAltHumPeriod.Text = "Period Tick";
            uint fetch0 = 0;
            if (ThsController.ths_humidity_raw(ref fetch0)) {
                double hz = 2.4e+10F / (float)fetch0;
                this.textBoxAltHumdity.Text = fetch0.ToString() + " (" + hz.ToString("F3") + "Hz)";
            }
        }        
        
        /// <summary>
        /// Shows one float read from Regs.Relative_Humidity with four decimals. The label changes
        /// even when the read fails, and the box then keeps its previous text.
        /// </summary>
        private void buttonAltReadHumPeriod_Click(object sender, EventArgs e)
        {
            this.labelAltHumPeriod.Text = "Rel. Humidity";
            float fetch0 = 0.0F;
            
            if (Modbus_Poll.modbus.ReadSingleFloat(ThsController.unitTargetStationID, 
                                            Regs.Relative_Humidity,
                                            ref fetch0)) {
                this.textBoxAltHumdity.Text = fetch0.ToString("F4");
            }
        }
        
        /// <summary>
        /// Stamps the calibration date from the PC's local clock. The first register gets the full
        /// year, and the second holds the month in its high byte and the day in its low byte (month
        /// * 256 + day). The outcome is reported only through the status label.
        /// </summary>
        private void buttonFatCalibDate_Click(object sender, EventArgs e) 
        {
            ushort[] temp_reg = new ushort[2];
            
            DateTime Now=DateTime.Now;
            temp_reg[0]=(ushort)Now.Year;
            temp_reg[1]=((ushort)((Now.Month<<8) + Now.Day));

            if (Modbus_Poll.modbus.WriteUInt16(ThsController.unitTargetStationID, Regs.yearCalibration, (ushort)temp_reg.Length, temp_reg)) {
                ThsController.ctrlStatus = "Write Calib Date";
            } else {
                ThsController.ctrlStatus = "Write Calib Date Failed";
            }
            this.updateStatusLabel();
        }
        
        /// <summary>
        /// Fills every calibration box with a fixed sample set without touching the device;
        /// buttonCalDat_Write_Click is what sends them. The two period values need more than 16
        /// bits, which is why the write splits each into two registers.
        /// </summary>
        private void buttonCalDat_Test_Write_Click(object sender, EventArgs e)
        {
            this.textBoxCalDat_H_Hi_Period.Text = "2488738";
            this.textBoxCalDat_H_Lo_Period.Text = "2326934";
            this.textBoxCalDat_H_Hi_Tadc.Text = "25722";
            this.textBoxCalDat_H_Lo_Tadc.Text = "25880";
            this.textBoxCalDat_H_Hi_Ref.Text = "8060";
            this.textBoxCalDat_H_Lo_Ref.Text = "2104";
            this.textBoxCalDat_H_Hi_Tboard.Text = "2500";
            this.textBoxCalDat_H_Lo_Tboard.Text = "2500";

            this.textBoxCalDat_T_Hi_ADC.Text = "41282";
            this.textBoxCalDat_T_Lo_ADC.Text = "20903";
            this.textBoxCalDat_T_Hi_Ref.Text = "10000";
            this.textBoxCalDat_T_Lo_Ref.Text = "0";
            this.textBoxCalDat_T_Hi_Tboard.Text = "2500";
            this.textBoxCalDat_T_Lo_Tboard.Text = "2500";
        }
        #endregion
        
        #region "BUTTON_Click_of_Diagnosis_Engineer_Tab_Page"
        /// <summary>
        /// Sends factory command 0x0301 with 0x0E5F and, only if that succeeds, writes 0 to
        /// Regs.manufacturing, because &amp;&amp; stops at the first false. Both failures show the
        /// same message, which does not say which step failed.
        /// </summary>
        private void buttonENG1_Set_MNF_Click(object sender, EventArgs e)
        {
            if (ThsController.ths_factory_command(0x0301, 0x0E5F) && 
                Modbus_Poll.modbus.WriteSingleUInt16(ThsController.unitTargetStationID, Regs.manufacturing, 0)) {
                MessageBox.Show("Product Manufacturing Mode Enabled", "Device Status Notice", 
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
            } else {
                MessageBox.Show("Modbus Communication Error, Write Security Code Failed.",
                                "Modbus Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion  
        
        #region "OUT2 Output Control"
        /// <summary>
        /// Read-modify-write of Regs.OutputMask: this handler sets bit 15, the enable handler
        /// clears it, and all other bits are kept as read, so a mask of 0x0003 becomes 0x8003. A
        /// failed read shows an error, but a failed write shows nothing.
        /// </summary>
        private void buttonENG1_OUT2_DIS_Click(object sender, EventArgs e)
        {
            ushort fetch = 0;
                        
            if (Modbus_Poll.modbus.ReadSingleUInt16(ThsController.unitTargetStationID, Regs.OutputMask, ref fetch)) {
                fetch |= 0x8000;               // Disable OUT2
                if (Modbus_Poll.modbus.WriteSingleUInt16(ThsController.unitTargetStationID, Regs.OutputMask, fetch)) {
                    MessageBox.Show("OUT2 Disabled, Reboot to take effect", 
                                    "Device Status Notice", 
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            } else {
                MessageBox.Show("Modbus Communication Error, Read Output Mask Failed.",
                                "Modbus Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        private void buttonENG1_OUT2_EN_Click(object sender, EventArgs e)
        {
            ushort fetch = 0;
                        
            if (Modbus_Poll.modbus.ReadSingleUInt16(ThsController.unitTargetStationID, Regs.OutputMask, ref fetch)) {
                // 0x7FFF clears only bit 15, so 0x8003 becomes 0x0003.
                fetch &= 0x7FFF;               // Enable OUT2
                if (Modbus_Poll.modbus.WriteSingleUInt16(ThsController.unitTargetStationID, Regs.OutputMask, fetch)) {
                    MessageBox.Show("OUT2 Enabled, Reboot to take effect", 
                                    "Device Status Notice", 
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            } else {
                MessageBox.Show("Modbus Communication Error, Read Output Mask Failed.",
                                "Modbus Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        
        #region "Polling-Switch Control ON/OFF"
        /// <summary>
        /// Stops the display timer and resets the title. Nothing here restarts the timer; in this
        /// code only the echo test's disable path does, through InitTimerDisplay.
        /// </summary>
        private void buttonENG1_Polling_SW_Click(object sender, EventArgs e)
        {
            this.timerDisplay.Stop();
            this.InitFormTitle();
        }    
        #endregion
        
        #region "Override_Td_Range"
        /// <summary>
        /// With the port open, reads the max and min Td boxes as signed 16-bit values. After a
        /// Yes/No prompt that defaults to No, it writes four registers starting at Regs.DPmax.
        /// Non-numeric text or a value outside -32768..32767 is caught and reported before the
        /// prompt appears.
        /// </summary>
        private void buttonENG1_Override_TdRange_Click(object sender, EventArgs e)
        {
            if (ThsController.portOpen) {
                short[] Temp = new short[4];
                try
                {
                    // The same pair fills both halves of the block, so the registers go max, min,
                    // max, min: entering 60 and -40 writes 60, -40, 60, -40.
                    Temp[0] = Temp[2] = Convert.ToInt16(this.textBox_ENG1_Td_max.Text);
                    Temp[1] = Temp[3] = Convert.ToInt16(this.textBox_ENG1_Td_min.Text);
                }
                catch(Exception)
                {
                    MessageBox.Show("PLEASE INPUT VALID Td VALUE", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                
                DialogResult result = MessageBox.Show(
                    "DO YOU WANT TO OVERRIDE Td RANGE?", "CONFIRM", 
                    MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);

                if (result == DialogResult.Yes)
                {                    
                    if(! Modbus_Poll.modbus.WriteInt16(ThsController.unitTargetStationID, Regs.DPmax, 4, Temp))
                    {
                        MessageBox.Show("Modbus Communication Error, Write Td Measuring Range Faulure.",
                                        "Modbus Error",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }
        #endregion
        
        #region "Temperature Coefficient"
        /// <summary>
        /// Parses two floats and writes them as two float values starting at register 40984.
        /// Command 43541 with 7 is sent afterwards whether or not that write succeeded, and its own
        /// result is not checked.
        /// </summary>
        private void buttonENG1_Set_TempCoeffi_Click(object sender, EventArgs e)
        {
            if (ThsController.portOpen) {
                float[] Temp = new float[2];
                try
                {
                    Temp[0] = Convert.ToSingle(this.textBox_ENG1_TempCoeffi_Tb.Text);
                    Temp[1] = Convert.ToSingle(this.textBox_ENG1_TempCoeffi_Ts.Text);
                }
                catch(Exception)
                {
                    MessageBox.Show("PLEASE INPUT VALID FLOATING VALUE", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (!Modbus_Poll.modbus.WriteFloat(ThsController.unitTargetStationID, 40984, 2, Temp)) {
                    MessageBox.Show("Modbus Communication Error, Write Temperature Coefficient Faulure.",
                                    "Modbus Error",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                ThsController.ths_factory_command(43541, 7);
            }
        }
        #endregion
        
        #region "SET adjRH"
        /// <summary>
        /// Sets or clears bit 1 (0x0002) of eng1_checkflag_status to follow the button, keeping the
        /// other bits, then writes the whole word to register 512. Masking with 0xFFFD clears only
        /// that bit, so 0x0003 becomes 0x0001. The write result is not checked, so the field can
        /// differ from the device after a failed write.
        /// </summary>
        private void buttonENG1_adjRH_Enable_Click(object sender, EventArgs e)
        {
            if (this.buttonENG1_adjRH_Enable.ActiveState) {
                eng1_checkflag_status |= 0x0002;
            } else {
                eng1_checkflag_status &= 0xFFFD;
            }
            
            Modbus_Poll.modbus.WriteSingleUInt16(ThsController.unitTargetStationID, 512, this.eng1_checkflag_status);
        }   
        
        /// <summary>
        /// With the port open, parses one float and writes it to register 40992; text that does not
        /// parse shows a message and nothing is sent.
        /// </summary>
        private void buttonENG1_Override_adjRH_Click(object sender, EventArgs e)
        {
            if (ThsController.portOpen) {
                float Temp = 0;
                try
                {
                    Temp = Convert.ToSingle(this.textBox_ENG1_adjRH.Text);
                }
                catch(Exception)
                {
                    MessageBox.Show("PLEASE INPUT VALID adjRH", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (!Modbus_Poll.modbus.WriteSingleFloat(ThsController.unitTargetStationID, 40992, Temp)) {
                    MessageBox.Show("Modbus Communication Error, Write adjRH Faulure.",
                                    "Modbus Error",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }   
        #endregion
        
        #region "Table function"
        /// <summary>
        /// Sizes the grid's first ten rows and first two columns to fill its client area, less 41
        /// pixels of width and 28 of height; the grid must already have that many rows and columns.
        /// Each size is the difference between rounded cumulative edges, so the pieces add up
        /// exactly. For example, a 205-pixel height puts row edges at 20, 41, 62, 82, 102, 123,
        /// 144, 164, 184 and 205, giving rows of 20 or 21.
        /// </summary>
        private void FitClientSize(DataGridView dgv)
        {
            int width = dgv.ClientSize.Width - 41;
            int height = dgv.ClientSize.Height - 28;
            float columnWidth, rowHeight; 
            int tmp_point;
            int i;
            
            columnWidth = width / (float)2;
            rowHeight = height / (float)10;
            
            // reset client size and neat display
            tmp_point = 0;
            for (i = 0; i < 10; i++) {
                int point = Convert.ToInt32((float)rowHeight * (i + 1));
                dgv.Rows[i].Height = point - tmp_point;
                tmp_point = point;
            }
            // The header sizes are fixed at 26 and 39, each slightly under the 28 and 41
            // subtracted from the client area above.
            dgv.ColumnHeadersHeight = 26;
            
            tmp_point = 0;
            for (i = 0; i < 2; i++) {
                int point = Convert.ToInt32((float)columnWidth * (i + 1));
                dgv.Columns[i].Width = point - tmp_point;
                tmp_point = point;
            }
            dgv.RowHeadersWidth = 39;
        }
        
        //check the Obj is null
        private float ObjectToFloat(object obj)
        {
            // Returns the float parsed from obj's text. When obj is null, its text is empty or
            // Convert.ToSingle throws, it returns the float whose bits are all ones, which is a
            // NaN. Every kind of bad input therefore gives the same value, and float.IsNaN tells
            // it apart from a real number.
            bool tmp_NaN = false;
            string tmp_str = "";
            float result;
            
            if(obj == null)
            {
                tmp_NaN = true;
            }
            else
            {
                tmp_str = obj.ToString();
                if(tmp_str == "")
                {
                    tmp_NaN = true;
                }
            }
            
            if(tmp_NaN == false)
            {
                try
                {
                    result = Convert.ToSingle(tmp_str);
                }
                catch(Exception)
                {
                    uint tmp_Value = uint.MaxValue;   //0xFFFFFFFF
                    result = BitConverter.ToSingle(BitConverter.GetBytes(tmp_Value),0);
                }
            }
            else
            {
                uint tmp_Value = uint.MaxValue;   //0xFFFFFFFF
                result = BitConverter.ToSingle(BitConverter.GetBytes(tmp_Value),0);
            }
            
            return result;
        }
        
        //check the Obj is null
        private string ObjectToString(object obj)
        {
            // Null becomes an empty string; anything else uses its own ToString.
            if(obj == null)
            {
                return "";
            }
            else
            {
                return obj.ToString();
            }
        }
        
        //this is to reduce float point
        private string FloatToString(float value)
        {
            // Formats with four decimals, then drops the last character while it is '0' or '.'.
            // Dropping a '.' ends the loop, so zeros in the integer part survive. For example,
            // 12.5 becomes "12.5", 10 goes from "10.0000" to "10." to "10", and 0 becomes "0"; the
            // length check keeps at least one character.
            char[] DeleteCh = new char[2] { '0', '.' };
            string k_string;
            k_string = value.ToString("F4");
            while(k_string.LastIndexOfAny(DeleteCh) == (k_string.Length - 1))
            {
                string Delstring = k_string.Substring(k_string.Length - 1);

                k_string = k_string.Remove(k_string.Length - 1, 1);

                if ((k_string.Length <= 1) || (Delstring == "."))
                {
                    break;
                }
            }
            return k_string;
        }
        
        /// <summary>
        /// Loads one calibration grid from the device: true selects the RH grid, false the
        /// temperature grid. Both read ten point values and ten paired values as floats. Rows whose
        /// point is NaN are blanked, while the others are shown and packed in order into the
        /// interpolation arrays. Two more entries come from two signed registers in hundredths and
        /// are used as both value and reference before InterBook_Init builds the table. Returns
        /// true once both float reads succeed, otherwise false.
        /// </summary>
        private bool ModbusToUI(bool bType)
        {
            ushort FetchRegBase, FetchInterpData, FetchInterpBase;
            DataGridView Grid;
            
            if(bType)
            {
                FetchRegBase = (ushort)RegFactoryAddress.formulaH;
                FetchInterpData = (ushort)RegFactoryAddress.formulaHx;
                FetchInterpBase = Regs.upperRH;
                Grid = dataGridViewRH;

                float[] Point = new float[10];
                float[] D_Point = new float[10];
                short[] TadcData = new short[10];
                short[] RefData = new short[10];
                
                float[] Temp_Tadc = new float[10];  //borrow reg for Tadc
                float[] Temp_TRef = new float[10];  //borrow reg for TRef
                
                int countFetchOK=0;
                double[] eInterpData=new double[12];
                double[] eTrueData=new double[12];
                
                // Records whether any row needed generated temperatures; if so, the grid is
                // written back through UIToModbus at the end instead of only being resized.
                _modbus_calib_update = false;
                // -80 is used when register 1628 cannot be read. This value only feeds the
                // generated temperature for rows whose paired value is 0 or less.
                short FETCH_Tsensor = -80;
                
                if(!Modbus_Poll.modbus.ReadSingleInt16(ThsController.unitTargetStationID, 
                                                       1628, ref FETCH_Tsensor)) {
                    FETCH_Tsensor = -80;
                }

                // The borrowed registers are signed hundredths, so 2512 shows as 25.12. If this
                // read reports failure, the Temp arrays keep their zeros and any row not generated
                // below shows 0.
                if (borrow_regs_read(ref TadcData, ref RefData)) {
                    for (int m = 0; m < 10; m++) {
                        Temp_Tadc[m] = (float)(TadcData[m] / 100.0);
                        Temp_TRef[m] = (float)(RefData[m] / 100.0);
                    }
                }
                
                if(Modbus_Poll.modbus.ReadFloat(ThsController.unitTargetStationID, 
                                                FetchRegBase, 10, ref Point) && 
                   Modbus_Poll.modbus.ReadFloat(ThsController.unitTargetStationID, 
                                                FetchInterpData, 10, ref D_Point)) {
                    int i;
                    System.Random rndA = new Random();
                    float calibtemp;

                    for(i = 0; i < 10; i++) {
                        if(! float.IsNaN(Point[i])) {
                            Grid.Rows[i].Cells[0].Value = FloatToString(Point[i]);

                            // check autoGen-rHPair
                            if (TadcData[i] == -1 || RefData[i] == -1) {
                                // A -1 in either borrowed value marks a row with nothing stored,
                                // so both temperatures are generated. The reference is
                                // _calib_Tsensor when it lies from 21 to 28, otherwise 25 plus a
                                // random offset within ±0.15. The other value is what
                                // ThsController.humicalc_Tdew returns for D_Point, that reference
                                // and 1013.25. When D_Point is 0 or less, it is instead the
                                // register 1628 value plus a random offset within ±0.3. Both are
                                // rounded to two decimals.
                                _modbus_calib_update = true;
                                
                                if (_calib_Tsensor > 28F || _calib_Tsensor < 21F) {
                                    calibtemp = Convert.ToSingle(25.0 + (rndA.NextDouble() - 0.5) * 0.3);
                                } else {
                                    calibtemp = _calib_Tsensor;
                                }
                                
                                calibtemp = Convert.ToSingle(Math.Round(calibtemp, 2));
                                Temp_TRef[i] = calibtemp;
                                
                                if (D_Point[i] <= 0) {
                                    calibtemp = Convert.ToSingle(FETCH_Tsensor + (rndA.NextDouble() - 0.5) * 0.6);
                                    Temp_Tadc[i] = calibtemp;
                                }
                                else {
                                    Temp_Tadc[i] = ThsController.humicalc_Tdew(D_Point[i], calibtemp, 1013.25F);
                                }
                                Temp_Tadc[i] = Convert.ToSingle(Math.Round(Temp_Tadc[i], 2));
                            }
                            
                            // Rows that needed no generated values show the borrowed temperatures
                            // exactly as read.
                            Grid.Rows[i].Cells[1].Value = FloatToString(Temp_Tadc[i]);
                            Grid.Rows[i].Cells[2].Value = FloatToString(Temp_TRef[i]);
                            
                            // save fetch data
                            eInterpData[countFetchOK] = Point[i];
                            // Valid rows are packed without gaps: with rows 0 and 2 valid and row
                            // 1 NaN, they land in entries 0 and 1, so countFetchOK counts valid
                            // rows only.
                            eTrueData[countFetchOK] = D_Point[i];
                            countFetchOK++;
                        } else {
                            Grid.Rows[i].Cells[0].Value     = "";
                            Grid.Rows[i].Cells[1].Value   = "";
                            Grid.Rows[i].Cells[2].Value   = "";
                        }
                        // Clears any row error text for valid and blank rows alike.
                        Grid.Rows[i].ErrorText = null;
                    }

                    // displaying calibrate temperature
                    short[] CalibPointRH = new short[2];
                    // With ten valid rows plus these two entries the arrays are exactly full at
                    // 12. The registers are hundredths, so 8000 adds 80.0 to both arrays. If this
                    // read fails, InterBook_Init is not called.
                    if (Modbus_Poll.modbus.ReadInt16(ThsController.unitTargetStationID, FetchInterpBase, 2, ref CalibPointRH)) {
                        eInterpData[countFetchOK] = eTrueData[countFetchOK] = (CalibPointRH[0] / 100.0);
                        countFetchOK++;
                        eInterpData[countFetchOK] = eTrueData[countFetchOK] = (CalibPointRH[1] / 100.0);
                        countFetchOK++;
                        
                        if (bType) {
                            InterBook_Init(eTrueData, eInterpData, countFetchOK, ref InterbBookRH);
                        } else {
                            InterBook_Init(eTrueData, eInterpData, countFetchOK, ref InterbBookTM);
                        }
                    }

                    // When rows were generated, UIToModbus(true) writes the grid back in place of
                    // the resize here.
                    if (_modbus_calib_update) {
                        UIToModbus(true);
                    } else {
                        FitClientSize(Grid);
                    }
                    ThsController.ctrlStatus = "Read Interpolation Table";
                    return true;
                }
            }
            else
            {
                // The temperature grid shows the paired values directly and generates nothing.
                // Otherwise it follows the same packing, extra-entry and table-building steps as
                // the RH grid.
                FetchRegBase = (ushort)RegFactoryAddress.formulaT;
                FetchInterpData = (ushort)RegFactoryAddress.formulaTx;
                FetchInterpBase = Regs.upperDegCelsius;
                Grid = dataGridViewTM;
                
                float[] Point = new float[10];
                float[] D_Point = new float[10];
                
                int countFetchOK=0;
                double[] eInterpData=new double[12];
                double[] eTrueData=new double[12];

                if(Modbus_Poll.modbus.ReadFloat(ThsController.unitTargetStationID, 
                                           FetchRegBase, 10, ref Point) && 
                   Modbus_Poll.modbus.ReadFloat(ThsController.unitTargetStationID, 
                                           FetchInterpData, 10, ref D_Point))
                {
                    int i;
                    
                    for(i = 0; i < 10; i++)
                    {
                        if(! float.IsNaN(Point[i]))
                        {
                            Grid.Rows[i].Cells[0].Value = FloatToString(Point[i]);
                            Grid.Rows[i].Cells[1].Value = FloatToString(D_Point[i]);
                            
                            // save fetch data                            
                            eInterpData[countFetchOK] = Point[i];
                            eTrueData[countFetchOK] = D_Point[i];
                            countFetchOK++;
                        }
                        else
                        {
                            Grid.Rows[i].Cells[0].Value     = "";
                            Grid.Rows[i].Cells[1].Value     = "";
                        }
                            
                        Grid.Rows[i].ErrorText = null;
                    }

                    // displaying calibrate temperature
                    short[] CalibPointRH = new short[2];
                    if (Modbus_Poll.modbus.ReadInt16(ThsController.unitTargetStationID, FetchInterpBase, 2, ref CalibPointRH)) {
                        eInterpData[countFetchOK] = eTrueData[countFetchOK] = (CalibPointRH[0] / 100.0);
                        countFetchOK++;
                        eInterpData[countFetchOK] = eTrueData[countFetchOK] = (CalibPointRH[1] / 100.0);
                        countFetchOK++;
                        
                        if (bType) {
                            InterBook_Init(eTrueData, eInterpData, countFetchOK, ref InterbBookRH);
                        } else {
                            InterBook_Init(eTrueData, eInterpData, countFetchOK, ref InterbBookTM);
                        }
                    }
                    
                    FitClientSize(Grid);
                    ThsController.ctrlStatus = "Read Interpolation Table";
                    return true;
                }
            }
            
            // Reached only when one of the float reads failed: no cell was written, so the grid
            // keeps its previous contents and is only resized.
            FitClientSize(Grid);
            return false;
        }
        #endregion
    }
}
