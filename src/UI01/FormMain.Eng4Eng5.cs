/*
 * Engineering and auto-calibration tab handlers that drive a controller over Modbus: each action
 * either sends a factory command through ThsController.ths_factory_command or reads and writes
 * registers through Modbus_Poll.modbus. It updates labels, text boxes, trackbars and numeric
 * inputs from what it reads. The filter status check sends a query command and then reads the
 * answer from the Regs.Values register, so each query must be followed by that read. The
 * auto-calibration part shows a step log on one lazily built chart, and moves a five-row
 * endT/offsetRH table between the device and a grid that validates its cells. Table writes and
 * calibration resets read the device back so the UI shows its state.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.Net.Sockets;
using System.Windows.Forms.Design;
using System.Xml.XPath;
using System.Windows.Forms.DataVisualization.Charting;
using Ctrl_Profile;


namespace UI01
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Copies the three ADC text box values onto their trackbars and runs each Scroll handler
        /// by hand. Setting Value in code does not raise Scroll, so without those calls the rest of
        /// the form would not follow. Convert.ToInt32 throws on non-numeric text, and the trackbar
        /// throws if the rounded value is outside its Minimum..Maximum.
        /// </summary>
        private void buttonENG2_ADC_x00_Click(object sender, EventArgs e)
        {
            // Integer division truncates toward zero, so a negative entry such as -1234 becomes
            // -1200, not -1300.
            int val = Convert.ToInt32(textBoxENG2_ADC_Tb.Text);

            // The integer divide and multiply round the value down to a multiple of the step size
            // before it is set on the trackbar. For example, with a step of 100, 1234 becomes 1200.
            // Hp uses 1000 as its step instead.
            val /= 100;
            val *= 100;
            trackBarENG2_ADC_Tb.Value = val;
            trackBarENG2_ADC_Tb_Scroll(null, null);

            val = Convert.ToInt32(textBoxENG2_ADC_Ts.Text);
            val /= 100;
            val *= 100;
            trackBarENG2_ADC_Ts.Value = val;
            trackBarENG2_ADC_Ts_Scroll(null, null);

            // Hp is rounded down to a multiple of 1000, so 12345 becomes 12000.
            val = Convert.ToInt32(textBoxENG2_ADC_Hp.Text);
            val /= 1000;
            val *= 1000;
            trackBarENG2_ADC_Hp.Value = val;
            trackBarENG2_ADC_Hp_Scroll(null, null);
        }



        /// <summary>
        /// Factory command 2560 with 1 turns the filter on. The status check runs even after a
        /// failure, so the label shows what the device reports.
        /// </summary>
        private void buttonENG2_Filter_Ctrl_Click(object sender, EventArgs e)
        {
            bool flag = ThsController.ths_factory_command(2560, 1);
            if (!flag)
            {
                System.Windows.Forms.MessageBox.Show("Enable Front-End Filter Failed", "Modbus Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            buttonENG2_Filter_Check_Click(null, null);
        }

        private void buttonENG2_Filter_Off_Ctrl_Click(object sender, EventArgs e)
        {
            bool flag = ThsController.ths_factory_command(2560, 0);
            if (!flag)
            {
                System.Windows.Forms.MessageBox.Show("Disable Front-End Filter Failed", "Modbus Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            buttonENG2_Filter_Check_Click(null, null);
        }

        /// <summary>
        /// Each filter level box writes its value straight away with its own command: 2561 for Tb,
        /// 2562 for Ts, 2563 for Hp. The check routine below sets these boxes, which fires this
        /// handler again when the value differs and writes the same level back.
        /// </summary>
        private void numericUpDownENG4_Filter_Tb_ValueChanged(object sender, EventArgs e)
        {
            // Convert.ToUInt16 rounds the decimal and throws if it is negative or above 65535.
            ushort value = Convert.ToUInt16(numericUpDownENG4_Filter_Tb.Value);
            ThsController.ths_factory_command(2561, value);
        }

        private void numericUpDownENG4_Filter_Ts_ValueChanged(object sender, EventArgs e)
        {
            ushort value = Convert.ToUInt16(numericUpDownENG4_Filter_Ts.Value);
            ThsController.ths_factory_command(2562, value);
        }

        private void numericUpDownENG4_Filter_Hp_ValueChanged(object sender, EventArgs e)
        {
            ushort value = Convert.ToUInt16(numericUpDownENG4_Filter_Hp.Value);
            ThsController.ths_factory_command(2563, value);
        }

        /// <summary>
        /// Sends a query command (2564 to 2567) for each setting, then reads its answer from the
        /// shared Regs.Values register. The read must come right after its command, because the
        /// next command changes what that register holds. rRegisterValue is reused for every
        /// answer.
        /// </summary>
        private void buttonENG2_Filter_Check_Click(object sender, EventArgs e)
        {

            ushort rRegisterValue = 0;

            // Check Filter
            labelENG2_Filter_Enable.Text = "?";
            labelENG2_Filter_Enable.ForeColor = System.Drawing.Color.Red;
            // Lets the "?" repaint before the Modbus calls below block the UI thread.
            Application.DoEvents();
            bool flag = ThsController.ths_factory_command(2564, 0);
            if (flag)
            {
                flag = Modbus_Poll.modbus.ReadSingleUInt16(ThsController.unitTargetStationID, Regs.Values, ref rRegisterValue);
                if (flag)
                {
                    // Zero means off. Any nonzero value is shown as ON in red.
                    if (rRegisterValue == 0)
                    {
                        labelENG2_Filter_Enable.Text = "OFF";
                        labelENG2_Filter_Enable.ForeColor = System.Drawing.Color.Black;
                    }
                    else
                    {
                        labelENG2_Filter_Enable.Text = "ON";
                        labelENG2_Filter_Enable.ForeColor = System.Drawing.Color.Red;
                    }
                }
                else
                {
                    labelENG2_Filter_Enable.Text = "N/A";
                    labelENG2_Filter_Enable.ForeColor = System.Drawing.Color.Black;
                }
            }
            else
            {
                labelENG2_Filter_Enable.Text = "N/A";
                labelENG2_Filter_Enable.ForeColor = System.Drawing.Color.Black;
            }

            // Check Tb Filter level
            flag = ThsController.ths_factory_command(2565, 0);
            if (flag)
            {
                flag = Modbus_Poll.modbus.ReadSingleUInt16(ThsController.unitTargetStationID, Regs.Values, ref rRegisterValue);
                if (flag)
                {
                    // Setting the numeric box throws if the device value is outside the box's
                    // Minimum..Maximum. A failed level query leaves the box as it was.
                    numericUpDownENG4_Filter_Tb.Value = rRegisterValue;
                }
            }

            // Check Ts Filter level
            flag = ThsController.ths_factory_command(2566, 0);
            if (flag)
            {
                flag = Modbus_Poll.modbus.ReadSingleUInt16(ThsController.unitTargetStationID, Regs.Values, ref rRegisterValue);
                if (flag)
                {
                    numericUpDownENG4_Filter_Ts.Value = rRegisterValue;
                }
            }

            // Check Hp Filter level
            flag = ThsController.ths_factory_command(2567, 0);
            if (flag)
            {
                flag = Modbus_Poll.modbus.ReadSingleUInt16(ThsController.unitTargetStationID, Regs.Values, ref rRegisterValue);
                if (flag)
                {
                    numericUpDownENG4_Filter_Hp.Value = rRegisterValue;
                }
            }
        }


        /// <summary>
        /// Moves to the next interpolation item and wraps back to 0 after the last name. Item 3
        /// gets a 0..200 trackbar shown in hundredths (0.00 to 2.00). Every other item gets
        /// -90..210 in steps of 10.
        /// </summary>
        private void buttonFatTest_Interpol_Click(object sender, EventArgs e)
        {
            Interpol_Item++;
            if (Interpol_Item >= Interpol_Name.Length)
            {
                Interpol_Item = 0;
            }
            buttonFatTest_Interpol.Text = "Set " + Interpol_Name[Interpol_Item];
            labelFatTest_Interpol_Item.Text = Interpol_Name[Interpol_Item];
            if (Interpol_Item == 3)
            {
                trackBarFatTest_Interpol.Maximum = 200;
                trackBarFatTest_Interpol.Minimum = 0;
                trackBarFatTest_Interpol.SmallChange = 1;
                trackBarFatTest_Interpol.TickFrequency = 1;
            }
            else
            {
                trackBarFatTest_Interpol.Maximum = 210;
                trackBarFatTest_Interpol.Minimum = -90;
                trackBarFatTest_Interpol.SmallChange = 10;
                trackBarFatTest_Interpol.TickFrequency = 10;
            }
        }

        /// <summary>
        /// Turns the trackbar position into display text and sends it at once. For item 3, a
        /// position of 150 shows "1.50". For other items, 120 shows "120".
        /// </summary>
        private void trackBarFatTest_Interpol_Scroll(object sender, EventArgs e)
        {
            if (Interpol_Item == 3)
            {
                textBoxFatTest_Interpol.Text = ((float)trackBarFatTest_Interpol.Value / 100).ToString("F2");
            }
            else
            {
                textBoxFatTest_Interpol.Text = ((float)trackBarFatTest_Interpol.Value / 1).ToString();
            }
            buttonFatTest_Set_Interpol_Click(null, null);
        }

        private void buttonFatTest_Set_Interpol_Click(object sender, EventArgs e)
        {
            float fval = Convert.ToSingle(textBoxFatTest_Interpol.Text);
            // The shown value is scaled by 100 into a signed 16-bit value: 1.50 becomes 150, and
            // 120 becomes 12000. Convert.ToInt16 throws outside -327.68..327.67.
            short sval = Convert.ToInt16(fval * 100);
            // The ushort cast keeps the two's-complement bits, so -90 is sent as -9000, which is
            // 56536. Interpol_Cmd is indexed by the same Interpol_Item as Interpol_Name.
            ThsController.ths_factory_command(Interpol_Cmd[Interpol_Item], (ushort)sval);
        }

        
        /// <summary>
        /// Formats register floats for text boxes: NaN becomes "N/A", and any other value gets four
        /// decimals, so 23.5 becomes "23.5000".
        /// </summary>
        private string float_to_string(float value)
        {
            if (float.IsNaN(value))
            {
                return "N/A";
            }
            else
            {
                return value.ToString("F4");
            }
        }

        /// <summary>
        /// The Delta checkbox picks how series 1 is drawn: raw deltas as "Hd", or deltas added to a
        /// 32-bit baseline as "Hp".
        /// </summary>
        private void buttonAC2_READ_LOG_Click(object sender, EventArgs e)
        {
            if (checkBoxAC2_Log_Delta.Checked == true)
            {
                AutoCalib2_Plot_Log_Hperiod_Delta();
            }
            else
            {
                AutoCalib2_Plot_Log_Hperiod();
            }
        }

        /// <summary>
        /// Builds the chart only once, guarded by bAutoCalibLogChart2. If any step throws, the
        /// exception is swallowed and the flag stays false, so the next call tries again.
        /// </summary>
        private void AutoCalib2_CreateChart()
        {
            if (bAutoCalibLogChart2 == false)
            {
                try
                {
                    chartAC2 = new Chart();
                    chartAC2.Size = new Size(540, 257);
                    chartAC2.Location = new Point(0, 234);
                    this.Controls.Add(chartAC2);
                    // A WinForms control has one parent, so adding it to the tab page moves it off
                    // the form. It ends up shown on tabPageENG_5 at (0, 234).
                    tabPageENG_5.Controls.Add(chartAC2);


                    ChartArea chartAc2Area = new ChartArea();
                    chartAC2.ChartAreas.Add(chartAc2Area);
                    Legend chartAc2Legend = new Legend();
                    chartAC2.Legends.Add(chartAc2Legend);
                    chartAC2.Legends[0].Position.Auto = false;
                    // Positions are percentages: the legend takes the bottom strip from 92%, and
                    // the plot area takes the top 95%.
                    chartAC2.Legends[0].Position = new ElementPosition(0, 92, 100, 10);
                    chartAC2.ChartAreas[0].Position = new ElementPosition(0, 0, 100, 95);



                    string[] chartAC2SeriesName = new string[] { "Ts", "Hd", "Duty" };
                    Color[] chartAC2SeriesColor = new Color[] { Color.Blue, Color.Green, Color.Red };

                    int i;
                    for (i = 0; i < 3; i++)
                    {
                        chartAC2.Series.Add(chartAC2SeriesName[i]);
                        chartAC2.Series[i].Color = chartAC2SeriesColor[i];
                        chartAC2.Series[i].BorderWidth = 2;
                    }



                    // Series 0 is Ts, series 1 is Hd/Hp and series 2 is Duty. The plot routines
                    // fill them by these indexes, not by name.
                    chartAC2.Series[0].ChartType = SeriesChartType.Spline;
                    chartAC2.Series[1].ChartType = SeriesChartType.FastLine;
                    chartAC2.Series[2].ChartType = SeriesChartType.StepLine;

                    chartAC2.ChartAreas[0].AxisX.Minimum = 0;

                    chartAC2.ChartAreas[0].AxisY.LabelStyle.ForeColor = Color.Blue;
                    chartAC2.ChartAreas[0].AxisY.MajorGrid.LineColor = Color.Blue;

                    chartAC2.ChartAreas[0].AxisY2.LabelStyle.ForeColor = Color.Green;
                    chartAC2.ChartAreas[0].AxisY2.MajorGrid.LineColor = Color.Green;

                    // Series 1 is drawn against the green secondary Y axis, so its large counts do
                    // not squash the Ts curve on the blue primary axis.
                    chartAC2.Series[1].YAxisType = AxisType.Secondary;
                    chartAC2.ChartAreas[0].AxisY2.Enabled = AxisEnabled.True;
                    chartAC2.ChartAreas[0].AxisY2.LabelStyle.Format = "{0:0}";

                    // Ten empty points per series give the new chart an empty frame until a log is
                    // read.
                    DataPoint p = new DataPoint(0, 0);
                    p.IsEmpty = true;
                    for (int i2 = 0; i2 < 10; i2++)
                    {
                        chartAC2.Series[0].Points.Add(p);
                        chartAC2.Series[1].Points.Add(p);
                        chartAC2.Series[2].Points.Add(p);
                    }
                    bAutoCalibLogChart2 = true;
                }
                catch (Exception)
                {
                }
            }
        }

        
        /// <summary>
        /// Reads the calibration state and step log, then plots Ts, Hd as raw deltas, and Duty
        /// against step number. Any failed read after the step count returns at once. In that case
        /// the series may already be cleared, and the text boxes keep their old values.
        /// </summary>
        private void AutoCalib2_Plot_Log_Hperiod_Delta()
        {

            AutoCalib2_CreateChart();

            float[] state = new float[4];
            ushort R_Address = 41052;
            // Four floats from 41052 are stored as start T, start RH, end T, end RH, so [1] and
            // [2] cross over in the text boxes below.
            bool flag = Modbus_Poll.modbus.ReadFloat(ThsController.unitTargetStationID, R_Address, 4, ref state);
            if (flag == true)
            {
                textBoxAC2_startT.Text = float_to_string(state[0]);
                textBoxAC2_endT.Text = float_to_string(state[2]);

                textBoxAC2_startRH.Text = float_to_string(state[1]);
                textBoxAC2_endRH.Text = float_to_string(state[3]);
            }

            // Raed Step time
            ushort rRegisterValue = 0;
            R_Address = (ushort)AutoCalibrationRegister.calLogCount;
            flag = Modbus_Poll.modbus.ReadSingleUInt16(ThsController.unitTargetStationID, R_Address, ref rRegisterValue);
            if (flag == true)
            {
                // A step count of zero or above 100 means there is no usable log.
                // The chart is reset to ten empty points so the axes keep a stable frame instead
                // of collapsing.
                if ((rRegisterValue == 0) || (rRegisterValue > 100))
                {
                    textBoxAC2_stepTime.Text = "N/A";
                    textBoxAC2_duty.Text = "N/A";
                    chartAC2.Series[0].Points.Clear();
                    chartAC2.Series[1].Points.Clear();
                    chartAC2.Series[2].Points.Clear();
                    DataPoint p = new DataPoint(0, 0);
                    p.IsEmpty = true;
                    for (int i2 = 0; i2 < 10; i2++)
                    {
                        chartAC2.Series[0].Points.Add(p);
                        chartAC2.Series[1].Points.Add(p);
                        chartAC2.Series[2].Points.Add(p);
                    }
                    return;
                }
            }
            else
            {
                return;
            }

            // Read Duty
            chartAC2.Series[0].Points.Clear();
            chartAC2.Series[1].Points.Clear();
            chartAC2.Series[2].Points.Clear();
            // Arrays are sized from the step count, which the check above keeps between 1 and
            // 100, so an unset or out-of-range count never reaches the register reads.
            ushort[] duty = new ushort[rRegisterValue];
            short[] tsDelta = new short[rRegisterValue];
            short[] hdDelta = new short[rRegisterValue];

            short TsTarget = 0;
            R_Address = (ushort)AutoCalibrationRegister.Au_24_36NSCalRHrefCtrl_L;
            flag = Modbus_Poll.modbus.ReadUInt16(ThsController.unitTargetStationID, R_Address, rRegisterValue, ref duty);
            if (flag == true)
            {
                R_Address = (ushort)RegSensingAddress.tempFarField;
                flag = Modbus_Poll.modbus.ReadSingleInt16(ThsController.unitTargetStationID, R_Address, ref TsTarget);
                if (flag == false)
                {
                    return;
                }

                R_Address = (ushort)AutoCalibrationRegister.Au_24_36RaRtG_Norm;
                flag = Modbus_Poll.modbus.ReadInt16(ThsController.unitTargetStationID, R_Address, rRegisterValue, ref tsDelta);
                if (flag == false)
                {
                    return;
                }

                // Read Timeout Counter
                R_Address = (ushort)AutoCalibrationRegister.Au_24_36NSRevDerivC_L;
                ushort[] timerCnt = new ushort[2];
                flag = Modbus_Poll.modbus.ReadUInt16(ThsController.unitTargetStationID, R_Address, 2, ref timerCnt);
                if (flag == false)
                {
                    return;
                }

                R_Address = (ushort)RegCalibrationAddress.AuNSCalLogHr_UH;
                flag = Modbus_Poll.modbus.ReadInt16(ThsController.unitTargetStationID, R_Address, rRegisterValue, ref hdDelta);
                if (flag == false)
                {
                    return;
                }
            }
            else
            {
                return;
            }


            int i, j;

            // False only if chart creation threw. In that case the data read above is not drawn.
            if (bAutoCalibLogChart2 == true)
            {
                // Series 1 is shared with the other plot routine, so its name is set on every
                // draw.
                chartAC2.Series[1].Name = "Hd";

                // Point 0 is the start temperature in degrees. The later Ts points are register
                // deltas divided by 100, so 250 plots as 2.5.
                chartAC2.Series[0].Points.AddXY(0, state[0]);
                chartAC2.Series[1].Points.AddXY(0, 0);
                chartAC2.Series[2].Points.AddXY(0, 0);

                j = 0;
                // Both extremes start at 0, so the secondary axis range always includes zero. With
                // deltas {-3, 7, 2} the axis runs from -3 to 7.
                int maxMin = 0;
                for (i = 0; i < rRegisterValue; i++)
                {
                    chartAC2.Series[0].Points.AddXY((i + 1), tsDelta[i] / 100d);
                    chartAC2.Series[1].Points.AddXY((i + 1), hdDelta[i]);
                    chartAC2.Series[2].Points.AddXY((i + 1), duty[i]);

                    if (hdDelta[i] > maxMin)
                    {
                        maxMin = hdDelta[i];
                    }
                    if (hdDelta[i] < j)
                    {
                        j = hdDelta[i];
                    }
                }
                chartAC2.ChartAreas[0].AxisY2.Maximum = maxMin;
                chartAC2.ChartAreas[0].AxisY2.Minimum = j;
                
                // Finds the first zero duty after step 0 and reports the duty just before it and
                // the 1-based step number. For duty {40, 55, 0, ...} that gives duty 55 and step
                // 3. A zero at index 0 is skipped. If no zero is found, both text boxes keep what
                // they had.
                for (i = 0; i < rRegisterValue; i++)
                {
                    if ((duty[i] == 0) && (i > 0))
                    {
                        textBoxAC2_duty.Text = duty[(i - 1)].ToString();
                        textBoxAC2_stepTime.Text = (i + 1).ToString();
                        break;
                    }
                }

                chartAC2.Invalidate();

            }
        }

        /// <summary>
        /// Same read sequence as the delta plot. The difference is that series 1 ("Hp") draws each
        /// Hd delta added to a 32-bit baseline taken from the two timeout counter registers.
        /// </summary>
        private void AutoCalib2_Plot_Log_Hperiod()
        {
            AutoCalib2_CreateChart();

            float[] state = new float[4];
            ushort R_Address = 41052;
            bool flag = Modbus_Poll.modbus.ReadFloat(ThsController.unitTargetStationID, R_Address, 4, ref state);
            if (flag == true)
            {
                textBoxAC2_startT.Text = float_to_string(state[0]);
                textBoxAC2_endT.Text = float_to_string(state[2]);

                textBoxAC2_startRH.Text = float_to_string(state[1]);
                textBoxAC2_endRH.Text = float_to_string(state[3]);
            }

            // Raed Step time
            ushort rRegisterValue = 0;
            R_Address = (ushort)AutoCalibrationRegister.calLogCount;
            flag = Modbus_Poll.modbus.ReadSingleUInt16(ThsController.unitTargetStationID, R_Address, ref rRegisterValue);
            if (flag == true)
            {
                if ((rRegisterValue == 0) || (rRegisterValue > 100))
                {
                    textBoxAC2_stepTime.Text = "N/A";
                    textBoxAC2_duty.Text = "N/A";
                    chartAC2.Series[0].Points.Clear();
                    chartAC2.Series[1].Points.Clear();
                    chartAC2.Series[2].Points.Clear();
                    DataPoint p = new DataPoint(0, 0);
                    p.IsEmpty = true;
                    for (int i2 = 0; i2 < 10; i2++)
                    {
                        chartAC2.Series[0].Points.Add(p);
                        chartAC2.Series[1].Points.Add(p);
                        chartAC2.Series[2].Points.Add(p);
                    }
                    return;
                }
            }
            else
            {
                return;
            }

            // Read Duty
            chartAC2.Series[0].Points.Clear();
            chartAC2.Series[1].Points.Clear();
            chartAC2.Series[2].Points.Clear();
            ushort[] duty = new ushort[rRegisterValue];
            short[] tsDelta = new short[rRegisterValue];
            short[] hdDelta = new short[rRegisterValue];

            short TsTarget = 0;
            uint timeout_check;
            R_Address = (ushort)AutoCalibrationRegister.Au_24_36NSCalRHrefCtrl_L;
            flag = Modbus_Poll.modbus.ReadUInt16(ThsController.unitTargetStationID, R_Address, rRegisterValue, ref duty);
            if (flag == true)
            {
                R_Address = (ushort)RegSensingAddress.tempFarField;
                flag = Modbus_Poll.modbus.ReadSingleInt16(ThsController.unitTargetStationID, R_Address, ref TsTarget);
                if (flag == false)
                {
                    return;
                }

                R_Address = (ushort)AutoCalibrationRegister.Au_24_36RaRtG_Norm;
                flag = Modbus_Poll.modbus.ReadInt16(ThsController.unitTargetStationID, R_Address, rRegisterValue, ref tsDelta);
                if (flag == false)
                {
                    return;
                }

                // Read Timeout Counter
                R_Address = (ushort)AutoCalibrationRegister.Au_24_36NSRevDerivC_L;
                ushort[] timerCnt = new ushort[2];
                flag = Modbus_Poll.modbus.ReadUInt16(ThsController.unitTargetStationID, R_Address, 2, ref timerCnt);
                if (flag == false)
                {
                    return;
                }

                // The second register is the high word. timerCnt {500, 1} gives 1 * 65536 + 500 =
                // 66036.
                timeout_check = timerCnt[1];
                timeout_check <<= 16;
                timeout_check += timerCnt[0];

                R_Address = (ushort)RegCalibrationAddress.AuNSCalLogHr_UH;
                flag = Modbus_Poll.modbus.ReadInt16(ThsController.unitTargetStationID, R_Address, rRegisterValue, ref hdDelta);
                if (flag == false)
                {
                    return;
                }
            }
            else
            {
                return;
            }


            uint uTargetRH = timeout_check;
            int i, j;
            int l;

            if (bAutoCalibLogChart2 == true)
            {
                chartAC2.Series[1].Name = "Hp";

                chartAC2.Series[0].Points.AddXY(0, state[0]);
                chartAC2.Series[1].Points.AddXY(0, uTargetRH);
                chartAC2.Series[2].Points.AddXY(0, 0);

                // The axis extremes start at the baseline and then widen to every baseline +
                // delta. With baseline 66036 and deltas {-20, 15}, the axis runs from 66016 to
                // 66051.
                j = (int)uTargetRH;
                int k, kMax;
                kMax = j;
                l = 1;
                for (i = 0; i < rRegisterValue; i++)
                {
                    k = (int)uTargetRH;
                    // The uint baseline is cast to int before the signed delta is added, so a
                    // negative delta lowers it.
                    k += (int)hdDelta[i];
                    chartAC2.Series[0].Points.AddXY(l, tsDelta[i] / 100d);
                    chartAC2.Series[1].Points.AddXY(l, k);
                    chartAC2.Series[2].Points.AddXY(l, duty[i]);

                    l++;
                    if (k > kMax)
                    {
                        kMax = k;
                    }
                    if (k < j)
                    {
                        j = k;
                    }
                }
                chartAC2.ChartAreas[0].AxisY2.Maximum = kMax;
                chartAC2.ChartAreas[0].AxisY2.Minimum = j;


                // Unlike the delta plot, this scan stops when duty[0] is zero, so a log that
                // starts at zero duty reports nothing.
                for (i = 0; i < rRegisterValue; i++)
                {
                    if (duty[i] == 0)
                    {
                        if (i == 0)
                        {
                            break;
                        }
                        textBoxAC2_duty.Text = duty[i - 1].ToString();
                        textBoxAC2_stepTime.Text = (i + 1).ToString();
                        break;
                    }
                }

                chartAC2.Invalidate();
                

            }
        }

        /// <summary>
        /// Fills the grid's client area with 5 rows and 2 columns, after taking off fixed
        /// allowances for the headers. Sizes come from running rounded totals, so the parts add up
        /// to the whole. With 102 pixels of height the row boundaries are 20, 41, 61, 82 and 102,
        /// which gives heights 20, 21, 20, 21, 20. The grid must already have 5 rows and 2 columns.
        /// </summary>
        private void AutoCalib2_FitClientSize()
        {
            Size dgvarea1;
            int xx;
            dgvarea1 = dataGridViewOffsetRH.ClientSize;
            xx = dgvarea1.Width - 41;

            int yy;
            dgvarea1 = dataGridViewOffsetRH.ClientSize;
            yy = dgvarea1.Height - 28;

            float eachXX = xx / 2f;
            float eachYY = yy / 5f;

            int lastpos = 0;
            int currpos = 0;

            for (int i = 0; i < 5; i++)
            {
                currpos = Convert.ToInt32(eachYY * (i + 1));
                dataGridViewOffsetRH.Rows[i].Height = (currpos - lastpos);
                lastpos = currpos;
            }

            // The header sizes set here (26 and 39) sit inside the 28 and 41 pixel allowances
            // taken off above.
            dataGridViewOffsetRH.ColumnHeadersHeight = 26;
            lastpos = 0;
            currpos = 0;
            for (int i = 0; i < 2; i++)
            {
                currpos = Convert.ToInt32(eachXX * (i + 1));
                dataGridViewOffsetRH.Columns[i].Width = (currpos - lastpos);
                lastpos = currpos;
            }
            dataGridViewOffsetRH.RowHeadersWidth = 39;

        }

        /// <summary>
        /// Loads the five-entry table: endT as Int16 hundredths from 41088 and offsets as floats
        /// from 41068. A row whose offset is NaN is shown blank. The grid is resized whether or not
        /// the reads succeed.
        /// </summary>
        private bool AutoCalib2_Table_To_UI()
        {
            short[] endT = new short[5];
            float[] offset = new float[5];

            bool flag = Modbus_Poll.modbus.ReadInt16(ThsController.unitTargetStationID, 41088, 5, ref endT);
            if (flag == true)
            {
                flag = Modbus_Poll.modbus.ReadFloat(ThsController.unitTargetStationID, 41068, 5, ref offset);
            }

            if (flag == true)
            {
                for (int i = 0; i < 5; i++)
                {
                    if (!float.IsNaN(offset[i]))
                    {
                        // endT is stored times 100, so 2550 shows as 25.5.
                        dataGridViewOffsetRH.Rows[i].Cells[0].Value = FloatToString(((float)endT[i] / 100f));
                        dataGridViewOffsetRH.Rows[i].Cells[1].Value = FloatToString(offset[i]);
                    }
                    else
                    {
                        dataGridViewOffsetRH.Rows[i].Cells[0].Value = "";
                        dataGridViewOffsetRH.Rows[i].Cells[1].Value = "";
                    }
                    // Stale row errors from editing are cleared, because the values now come from
                    // the device.
                    dataGridViewOffsetRH.Rows[i].ErrorText = null;
                }

                AutoCalib2_FitClientSize();
                ThsController.ctrlStatus = "Read offsetRH Table";
                return true;
            }
            else
            {
                AutoCalib2_FitClientSize();
                return false;
            }
        }

        /// <summary>
        /// Writes the grid back to the device in the layout AutoCalib2_Table_To_UI reads. Each row
        /// needs both cells to parse; otherwise it is written as endT -1 with the offset
        /// ObjectToFloat gives for null. The table is committed by sending calibReset with 2 after
        /// both writes succeed. Returns false if any step fails.
        /// </summary>
        private bool AutoCalib2_UI_To_Table()
        {
            short[] endT = new short[5];
            float[] offset = new float[5];

            float fTemp;
            for (int i = 0; i < 5; i++)
            {
                // The casts to string assume each cell holds a string or null.
                fTemp = ObjectToFloat((string)dataGridViewOffsetRH.Rows[i].Cells[0].Value);
                float fTemp2 = ObjectToFloat((string)dataGridViewOffsetRH.Rows[i].Cells[1].Value);
                if ((!float.IsNaN(fTemp)) && (!float.IsNaN(fTemp2)))
                {
                    // 25.5 becomes 2550. Convert.ToInt16 rounds and throws above 327.67 or below
                    // -327.68.
                    endT[i] = Convert.ToInt16(fTemp * 100);
                    offset[i] = fTemp2;
                }
                else
                {
                    endT[i] = -1;
                    offset[i] = ObjectToFloat(null);
                }
            }


            bool flag = Modbus_Poll.modbus.WriteInt16(ThsController.unitTargetStationID, 41088, 5, endT);

            if (flag == true)
            {
                flag = Modbus_Poll.modbus.WriteFloat(ThsController.unitTargetStationID, 41068, 5, offset);
            }

            if (flag == true)
            {
                flag = ThsController.ths_factory_command((ushort)FactoryCommand.calibReset, 2);
                if (flag == false)
                {
                    return false;
                }
                else
                {
                    ThsController.ctrlStatus = "Write Interpolation Table";
                    return true;
                }
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// Fills ten slots of DataArray from Index, as five endT/offset pairs, with "''"
        /// placeholders. It then overwrites them from the front with only the rows whose offset is
        /// not NaN, so valid rows are packed together and the placeholders stay at the end.
        /// DataArray must have room for Index + 10 entries. Index is passed by value, so the
        /// caller's position does not move.
        /// </summary>
        private bool AutoCalib2_Table_To_DataArray(ref string[] DataArray, int Index)
        {
            int i = Index;
            for (int j = 0; j < 5; j++)
            {
                DataArray[i++] = "''";
                DataArray[i++] = "''";
            }


            short[] endT = new short[5];
            float[] offset = new float[5];

            bool flag = Modbus_Poll.modbus.ReadInt16(ThsController.unitTargetStationID, 41088, 5, ref endT);
            if (flag == true)
            {
                flag = Modbus_Poll.modbus.ReadFloat(ThsController.unitTargetStationID, 41068, 5, ref offset);
            }

            if (flag == true)
            {
                for (i = 0; i < 5; i++)
                {
                    if (!float.IsNaN(offset[i]))
                    {
                        // Index moves only for kept rows. With rows 0 and 2 valid, they land in
                        // the first four slots.
                        DataArray[Index++] = FloatToString(((float)endT[i] / 100f));
                        DataArray[Index++] = FloatToString(offset[i]);
                    }
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Blanks the grid only. Nothing is sent to the device until the table is written.
        /// </summary>
        private void AutoCalib2_ClearUI()
        {
            for (int i = 0; i < 5; i++)
            {
                dataGridViewOffsetRH.Rows[i].Cells[0].Value = "";
                dataGridViewOffsetRH.Rows[i].Cells[1].Value = "";
                dataGridViewOffsetRH.Rows[i].ErrorText = null;
            }
        }


        /// <summary>
        /// Whether or not the write succeeds, the table and values are read back, so the grid shows
        /// what the device really holds.
        /// </summary>
        private void buttonAC2_Comp_Table_Write_Click(object sender, EventArgs e)
        {
            AutoCalib2_UI_To_Table();
            buttonAC2_Comp_Read_Click(null, null);
        }

        private void buttonAC2_Comp_Table_Clean_Click(object sender, EventArgs e)
        {
            AutoCalib2_ClearUI();
        }

        /// <summary>
        /// An empty cell passes here. The rule that both cells of a row must be filled or both left
        /// empty is checked on edit end and row validation.
        /// </summary>
        private void dataGridViewOffsetRH_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Validate while changing to a different cell.

            string newInteger = e.FormattedValue.ToString();
            if (newInteger != "")
            {
                float newNumber;

                if (float.TryParse(newInteger, out newNumber) == false)
                {
                    // Cancel the change if new data is not valid decimal value.
                    e.Cancel = true;
                    dataGridViewOffsetRH.Rows[e.RowIndex].ErrorText = "the value must be a float number";
                }
                else
                {
                    dataGridViewOffsetRH.Rows[e.RowIndex].ErrorText = "";
                }
            }
            else
            {
                dataGridViewOffsetRH.Rows[e.RowIndex].ErrorText = "";
            }
        }

        /// <summary>
        /// Marks a row where only one of the two cells is filled, for example "endT can not empty".
        /// The row is not blocked, because the edit is not cancelled. A row with both cells empty,
        /// or both filled, is accepted.
        /// </summary>
        private void dataGridViewOffsetRH_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            string Cell0 = ObjectToString(dataGridViewOffsetRH.Rows[e.RowIndex].Cells[0].Value);
            string Cell1 = ObjectToString(dataGridViewOffsetRH.Rows[e.RowIndex].Cells[1].Value);
            if ((Cell0 == "") && (Cell1 == ""))
            {
                dataGridViewOffsetRH.Rows[e.RowIndex].ErrorText = null;
            }
            else
            {
                string ss = "";
                int errCount = 0;
                if (Cell0 == "")
                {
                    ss = "endT ";
                    errCount++;
                }
                if (Cell1 == "")
                {
                    ss += "offsetRH ";
                    errCount++;
                }
                if (errCount > 0)
                {
                    ss += "can not empty";
                    dataGridViewOffsetRH.Rows[e.RowIndex].ErrorText = ss;
                }
                else
                {
                    dataGridViewOffsetRH.Rows[e.RowIndex].ErrorText = null;
                }
            }
        }


        /// <summary>
        /// Applies the same pairing rule as the edit-end handler when focus leaves the row. It only
        /// sets error text and does not cancel.
        /// </summary>
        private void dataGridViewOffsetRH_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            string Cell0 = ObjectToString(dataGridViewOffsetRH.Rows[e.RowIndex].Cells[0].Value);
            string Cell1 = ObjectToString(dataGridViewOffsetRH.Rows[e.RowIndex].Cells[1].Value);
            if ((Cell0 == "") && (Cell1 == ""))
            {
                dataGridViewOffsetRH.Rows[e.RowIndex].ErrorText = null;
            }
            else
            {
                string ss = "";
                int errCount = 0;
                if (Cell0 == "")
                {
                    ss = "endT ";
                    errCount++;
                }
                if (Cell1 == "")
                {
                    ss += "offsetRH ";
                    errCount++;
                }
                if (errCount > 0)
                {
                    ss += "can not empty";
                    dataGridViewOffsetRH.Rows[e.RowIndex].ErrorText = ss;
                }
                else
                {
                    dataGridViewOffsetRH.Rows[e.RowIndex].ErrorText = null;
                }
            }
        }

        /// <summary>
        /// Does nothing when the port is closed. It selects calibration method 1 first, and lets
        /// the user go on if that command fails. It then starts calibration with the standard RH in
        /// hundredths.
        /// </summary>
        private void buttonAC2_Comp_Start_Click(object sender, EventArgs e)
        {
            if (ThsController.portOpen)
            {
                float rh_float;
                bool flag = float.TryParse(textBoxAC2_stdRH.Text, out rh_float);
                if (flag == true)
                {
                    DialogResult result;

                    flag = ThsController.ths_factory_command((ushort)FactoryCommand.sensorCalibrationSelectedMethod, 1);
                    if (flag == false)
                    {
                        result = MessageBox.Show("Modbus Communication Error, Method Selection Failed, Continue?", "Modbus Error", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                        if (result != DialogResult.Yes)
                        {
                            return;
                        }
                    }

                    // 45.5% becomes 4550. Convert.ToUInt16 throws for negative values or anything
                    // above 655.35.
                    ushort rh_u16 = Convert.ToUInt16(rh_float * 100);


                    flag = ThsController.ths_factory_command((ushort)FactoryCommand.sensorCalibration, rh_u16);
                    if (flag == false)
                    {
                        MessageBox.Show("Calibration Can Not Start!", "Modbus Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                }
                else
                {
                    MessageBox.Show("Please Assign Standard RH [%]!", "UI Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
        }

        /// <summary>
        /// Sends factory command 513 with 0, with no read-back afterwards.
        /// </summary>
        private void buttonAC2_Comp_Stop_Click(object sender, EventArgs e)
        {
            bool flag = ThsController.ths_factory_command(513, 0);
            if (flag == false)
            {
                MessageBox.Show("Modbus Communication Error, Write Factory Command Failed.", "Modbus Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The table and the other values are loaded only when the standard RH read at 41024
        /// succeeds. Each later read reports its own failure without stopping the rest.
        /// </summary>
        private void buttonAC2_Comp_Read_Click(object sender, EventArgs e)
        {
            // Read Standard RH
            float stdRH = 0;
            ushort R_Address = 41024;
            bool flag = Modbus_Poll.modbus.ReadSingleFloat(ThsController.unitTargetStationID, R_Address, ref stdRH);
            if (flag == true)
            {
                AutoCalib2_Table_To_UI();
                textBoxAC2_stdRH.Text = float_to_string(stdRH);

                float[] temp = new float[2];
                R_Address = 41028;
                // Only one float is read, into the first slot of the two-slot array.
                flag = Modbus_Poll.modbus.ReadFloat(ThsController.unitTargetStationID, R_Address, 1, ref temp);
                if (flag == true)
                {
                    textBoxAC2_autoCalibRH.Text = float_to_string(temp[0]);
                }
                else
                {
                    MessageBox.Show("Modbus Communication Error, Read Compensation autoCalibRH1 Failed.", "Modbus Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                R_Address = 41044;
                flag = Modbus_Poll.modbus.ReadFloat(ThsController.unitTargetStationID, R_Address, 1, ref temp);
                if (flag == true)
                {
                    textBoxAC2_offsetRH.Text = float_to_string(temp[0]);

                }
                else
                {
                    MessageBox.Show("Modbus Communication Error, Read Compensation stable Failed.", "Modbus Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("Modbus Communication Error, Read Compensation stdRH Failed.", "Modbus Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sends calibReset with 0, which is a different argument from the 2 the table write uses.
        /// On success it reads everything back.
        /// </summary>
        private void buttonAC2_Comp_Reset_Click(object sender, EventArgs e)
        {
            bool flag = ThsController.ths_factory_command((ushort)FactoryCommand.calibReset, 0);
            if (flag == false)
            {
                MessageBox.Show("Modbus Communication Error, Write Factory Command Failed.", "Modbus Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            buttonAC2_Comp_Read_Click(null, null);
        }

        
    }
}
