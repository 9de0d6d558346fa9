/*
 * Polls the device's output readings for display and plotting, and moves the two analog output
 * configurations between the device and the output tab. timerDisplay_Enable rebuilds the plot when
 * it is first used, when the number of enabled outputs changes, when a plotted quantity changes or
 * when the station changes; it seeds the plot with one reading and starts timerDisplay. Each tick
 * reads both outputs, updates the labels and plot, and on the calibration or ENG-5 tab also
 * averages a raw register into a ring buffer shared by both tabs. A failed read stops the timer
 * until timerDisplay_Enable is called again. The Read and Apply handlers fill OutputCfg[0] or
 * OutputCfg[1]; Apply checks values before writing and re-checks the plot afterwards, and the
 * radio, combo and checkbox handlers keep range lists, bounds and enabled states consistent.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Ctrl_Profile;

namespace UI01
{
    public partial class FormMain : Form
    {
        

        /// <summary>
        /// 显示图形设置
        /// </summary>
        private void timerDisplay_Enable()
        {           
            // 检测新的串口与站号设置
            if (ThsController.portOpen)
            {
                // Any single reason to rebuild sets _inv, and no later check clears it.
                bool _inv = false;
                // Counts the enabled outputs, 0 to 2. Every array built below is sized by this
                // count.
                int _ch_num = 0;                                            // 通道数
                if (ThsController.unitEnableOutput1) _ch_num++; 
                if (ThsController.unitEnableOutput2) _ch_num++;

                // The checks run in this order: first use, then a change in channel count, then a
                // change in quantity name per slot. For example, a plot built with both outputs,
                // after OUT1 is disabled, gives _ch_num 1 against a stored 2 and forces a rebuild.
                if (!_plot_init) _inv = true;                               // 首次初始化
                else if (_plot_channel_num != _ch_num) _inv = true;         // 通道数变化，重初始化
                else if (_plot_channel_num == 1)                            //单通道数，检查测量量是否相同
                {
                    // With one channel exactly one output is enabled, so only one of these two
                    // comparisons applies. Either compares slot 0 of the stored names with the
                    // name looked up through phyQuantity → selection index → physical_quantitys.
                    if (ThsController.unitEnableOutput1 && _plot_ch_name[0] != ThsController.physical_quantitys[ThsController.quantity_mb_idx_to_sel(OutputCfg[0].phyQuantity)])
                        _inv = true;
                    if (ThsController.unitEnableOutput2 && _plot_ch_name[0] != ThsController.physical_quantitys[ThsController.quantity_mb_idx_to_sel(OutputCfg[1].phyQuantity)])
                        _inv = true;
                }
                else                                                       // 双通道数，检查测量量是否相同
                {
                    // With two channels, slot 0 always holds OUT1 and slot 1 holds OUT2, matching
                    // the packing order used when the plot was built.
                    if (_plot_ch_name[0] != ThsController.physical_quantitys[ThsController.quantity_mb_idx_to_sel(OutputCfg[0].phyQuantity)])
                        _inv = true;
                    if (_plot_ch_name[1] != ThsController.physical_quantitys[ThsController.quantity_mb_idx_to_sel(OutputCfg[1].phyQuantity)])
                        _inv = true;
                }
                // -1 marks "no station recorded yet", so the first station chosen does not count
                // as a change.
                if (ThsController.unitTargetStationID_Last != -1 &&
                    ThsController.unitTargetStationID_Last != ThsController.unitTargetStationID)
                    _inv = true;

                // 测量量、站号改变，需要重新初始化绘图
                if (_inv)
                {
                    DialogResult _dr_inv;
                    // A plot with no samples is reset without asking.
                    if (_plot_empty) _dr_inv = DialogResult.Yes;
                    else _dr_inv = MessageBox.Show("Output Quantity or Station ID Is Difference From Current Plot, Reset And Continue?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    // If the user answers No, the timer is not started and the recorded station is
                    // not updated, so the same question comes up on the next call.
                    if (_dr_inv == DialogResult.Yes)
                    {
                        // Enabled outputs are packed into consecutive slots, OUT1 first. When only
                        // OUT2 is enabled, its name, unit, color and value land in slot 0.
                        int _idx = 0;            //判断通道1还是通道2
                        // This local array hides the field of the same name inside this block. The
                        // comparisons above read the field, while this copy collects the new names
                        // handed to plot_init.
                        string[] _plot_ch_name = new string[_ch_num];	// 绘图，通道名， 数组数量暂定2，如果大于2个，需要变更
                        string[] _plot_unit_name = new string[_ch_num];	// 绘图，通道量程， 数组数量暂定2，如果大于2个，需要变更
                        System.Drawing.Color[] _plot_color = new System.Drawing.Color[_ch_num];	// 绘图，通道颜色， 数组数量暂定2，如果大于2个，需要变更
                        float[] _plot_value = new float[_ch_num];	// 绘图，数据， 数组数量暂定2，如果大于2个，需要变更

                        // 读取初始测量值
                        float[] _read_dat = new float[2];
                        // Reads two consecutive floats starting at Regs.output1: element 0 is OUT1
                        // and element 1 is OUT2, whichever outputs are enabled. If the read fails,
                        // nothing changes and the station stays unrecorded.
                        if (Modbus_Poll.modbus.ReadFloat(ThsController.unitTargetStationID, Regs.output1, 2, ref _read_dat))
                        {
                            if (ThsController.unitEnableOutput1)
                            {
                                _plot_ch_name[_idx] = ThsController.physical_quantitys[ThsController.quantity_mb_idx_to_sel(OutputCfg[0].phyQuantity)];
                                _plot_unit_name[_idx] = ThsController.physical_quantitys_unit[ThsController.quantity_mb_idx_to_sel(OutputCfg[0].phyQuantity)];
                                // The colors are fixed: OUT1 plots in blue and OUT2 in green,
                                // whichever slot each output lands in.
                                _plot_color[_idx] = Color.Blue;
                                _plot_value[_idx] = _read_dat[0];
                                _idx++;
                            }
                            if (ThsController.unitEnableOutput2)
                            {
                                _plot_ch_name[_idx] = ThsController.physical_quantitys[ThsController.quantity_mb_idx_to_sel(OutputCfg[1].phyQuantity)];
                                _plot_unit_name[_idx] = ThsController.physical_quantitys_unit[ThsController.quantity_mb_idx_to_sel(OutputCfg[1].phyQuantity)];
                                _plot_color[_idx] = Color.Green;
                                _plot_value[_idx] = _read_dat[1];
                            }

                            // The packed names, units and colors go to plot_init, and plot_add
                            // then seeds the new plot with the reading just taken, before the
                            // timer adds more.
                            plot_init(_plot_ch_name, _plot_unit_name, _plot_color, 0, 3, 1, 0.0, 100.0);        
                            plot_add(_plot_value);
                            timerDisplay.Start();    // 启动显示数据刷新
                            
                            // The title is refreshed and the station recorded only after a
                            // successful rebuild. After a failed read the station change therefore
                            // stays pending and is detected again on the next call.
                            InitFormTitle();
                            ThsController.unitTargetStationID_Last = ThsController.unitTargetStationID;
                        }
                    }
                }
                else
                {
                    // No rebuild is needed, so polling resumes on the existing plot.
                    timerDisplay.Start();    // 启动显示数据刷新
                    InitFormTitle();
                    
                }
            }
        }
        //回调测量数据显示通道1
        private void display_ch1(float value)	
        {
            // This callback can arrive on a thread other than the UI thread. In that case it
            // re-enters itself on the UI thread through a synchronous Invoke and returns, so the
            // body runs once, on the thread that owns the label.
            if (this.InvokeRequired)
            {
                ui_cb_display d = new ui_cb_display(display_ch1);
                this.Invoke(d, new object[] { value });
                return;
            }
            //显示测量数据
            if (!float.IsNaN(value))
            {
                // The format string comes from OutputDisplayFormat[0]. A NaN reading shows "N/A"
                // instead of a number.
                labelValue1.Text = value.ToString(OutputDisplayFormat[0]);
            }
            else
            {
                labelValue1.Text = "N/A";
            }
        }

        //回调测量数据显示通道2
        private void display_ch2(float value)
        {
            // Works the same way as display_ch1, using labelValue2 and OutputDisplayFormat[1].
            if (this.InvokeRequired)
            {
                ui_cb_display d = new ui_cb_display(display_ch2);
                this.Invoke(d, new object[] { value });
                return;
            }
            //显示测量数据
            if (!float.IsNaN(value))
            {
                labelValue2.Text = value.ToString(OutputDisplayFormat[1]);
            }
            else
            {
                labelValue2.Text = "N/A";
            }
        }

        //定时器显示测量数值
        private void timerDisplay_Tick(object sender, EventArgs e)
        {
            // While TryOpenNow is true, the tick does nothing. It also sends no requests while the
            // echo test is enabled, so polling and the echo test never run at the same time.
            if (!Modbus_Poll.modbus.TryOpenNow)
            {
                if (!bModbusEchoTest_Enable)
                {
                    float[] _read_dat = new float[2];
                    // Uses the same two-float read as timerDisplay_Enable. Its failure falls to
                    // the final else, which stops the timer.
                    if (Modbus_Poll.modbus.ReadFloat(ThsController.unitTargetStationID, Regs.output1, 2, ref _read_dat))
                    {
                        // 显示测量数据
                        if (ThsController.unitEnableOutput1) display_ch1(_read_dat[0]);
                        // Only enabled outputs are displayed, and a disabled output's label keeps
                        // its old text.
                        if (ThsController.unitEnableOutput2) display_ch2(_read_dat[1]);

                        // The plot row must have _plot_channel_num entries, fixed by the last
                        // plot_init. Enabled outputs are packed in the same order used there, so
                        // a plot kept after another output count (the user answered No to the
                        // reset) takes no rows.
                        if (_plot_init && _plot_channel_num == (ThsController.unitEnableOutput1 ? 1 : 0) + (ThsController.unitEnableOutput2 ? 1 : 0))
                        {
                            int _ch_num = 0;

                            // 读取测量值，暂定双通道，如果多通道，需要扩展 _read_dat 的数组
                            float[] _plot_value = new float[_plot_channel_num];	// 绘图，数据， 数组数量暂定2，如果大于2个，需要变更
                            // Packs the values in the same order plot_init used: OUT1 first, then
                            // OUT2.
                            if (ThsController.unitEnableOutput1)
                            {
                                _plot_value[_ch_num] = _read_dat[0]; _ch_num++;
                            }
                            if (ThsController.unitEnableOutput2)
                            {
                                _plot_value[_ch_num] = _read_dat[1];
                            }
                            plot_add(_plot_value);
                        }
                        // 绘图，回显示
                        if (tabControlMain.SelectedTab.Name == "tabPageCalib")
                        {
                            // 读取测量值
                            if (Modbus_Poll.modbus.ReadSingleFloat(ThsController.unitTargetStationID, Regs.Temperature, ref _calib_Tsensor))      
                            {
                                float _v = 0;
                                float T1 = 0;
                                if (Modbus_Poll.modbus.ReadSingleFloat(ThsController.unitTargetStationID, 1076, ref T1))
                                {
                                    labelTbNow.Text = "T' " + T1.ToString("F2") + "°C";
                                }
                                else
                                {
                                    labelTbNow.Text = "T' --.--°C";

                                }
                                if (Modbus_Poll.modbus.ReadSingleFloat(ThsController.unitTargetStationID, 1084, ref _v))
                                {                                  
                                    // Writes the sample at the current slot, advances the index
                                    // and wraps it. The count grows until the window is full, so
                                    // the sum below covers only filled slots.
                                    _calib_Hraw_window[_calib_Hraw_index++] = _v;          // 均值窗口
                                    _calib_Hraw_index %= _calib_Hraw_window.Length;
                                    if (_calib_Hraw_count < _calib_Hraw_window.Length) _calib_Hraw_count++;
                                    _v = 0;
                                    for (int i = 0; i < _calib_Hraw_count; i++)
                                    {
                                        _v += _calib_Hraw_window[i];
                                    }
                                    // The count is at least 1 after the increment above, given a
                                    // non-empty window, so the division always has a non-zero
                                    // divisor.
                                    _v /= _calib_Hraw_count;
                                
                                    labelRHNow.Text = "K' " + _v.ToString("F4") + "%";
                                }
                                else
                                {
                                    labelRHNow.Text = "K' ----%";
                                }
                            }
                            else
                            {
                                // 项目复位状态
                                timerDisplay.Stop();
                                InitFormTitle();
                                MessageBox.Show("Modbus Communication Error, Stop Measurement and Board Temperature Polling.", "Modbus Error", MessageBoxButtons.OK, MessageBoxIcon.Error);                              
                            }
                        }
                        else if (tabControlMain.SelectedTab.Name == "tabPageENG_5") 
                        {
                            float _v = 0;
                            // Uses the same raw register and the same shared window as the
                            // calibration tab, so samples gathered there carry over into this
                            // mean.
                            if (Modbus_Poll.modbus.ReadSingleFloat(ThsController.unitTargetStationID, 1084, ref _v))
                            {
                                _calib_Hraw_window[_calib_Hraw_index++] = _v;          // 均值窗口
                                _calib_Hraw_index %= _calib_Hraw_window.Length;
                                if (_calib_Hraw_count < _calib_Hraw_window.Length) _calib_Hraw_count++;
                                _v = 0;
                                for (int i = 0; i < _calib_Hraw_count; i++)
                                {
                                    _v += _calib_Hraw_window[i];
                                }
                                _v /= _calib_Hraw_count;
                                 labelRHNow2.Text = "RH' " + _v.ToString("F4") + "%";
                            }
                            else
                            {
                                // 项目复位状态
                                timerDisplay.Stop();
                                InitFormTitle();
                                MessageBox.Show("Modbus Communication Error, Stop Measurement and Board Temperature Polling.", "Modbus Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
					

                    }
                    else
                    {
                        // 项目复位状态
                        timerDisplay.Stop();
                        InitFormTitle();
                        MessageBox.Show("Modbus Communication Error, Stop Measurement and Board Temperature Polling.", "Modbus Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                               
                        
                    }
                }
            }

        }


        /// <summary>
        /// 标定读取输出配置信息
        /// </summary>
        private bool output1_read_config()
        {
            // Fills OutputCfg[0] from the device first; the controls are set from it afterwards.
            // This order matters because the radio handlers set the range combo from OutputCfg[0]
            // as soon as a radio button is checked.
            if (ThsController.ths_read_output_config(Regs.ch1_voltageOrCunnent, ref OutputCfg[0]))
            {
                ThsController.ctrlStatus = "Read OUT1 Config";
                // A value the controls cannot take throws: a combo index outside the item list or
                // a NumericUpDown value outside Minimum..Maximum raises
                // ArgumentOutOfRangeException. The catch turns either into the "OUT1 Config
                // Invalid" status.
                try
                {
                    comboBoxQuantity1.SelectedIndex = ThsController.quantity_mb_idx_to_sel(OutputCfg[0].phyQuantity);
                    numericUpDownResponseRate1.Value = OutputCfg[0].responseRate;
                    if (OutputCfg[0].voltageOrCunnent == 0)
                    {
                        // Checking a radio button reloads comboBoxAnalogRange1 with voltage or
                        // current labels. The explicit index set below then runs against the
                        // reloaded list.
                        radioButtonVolt1.Checked = true;
                    }
                    else
                    {
                        radioButtonCurr1.Checked = true;
                    }
                    
                    comboBoxAnalogRange1.SelectedIndex = output_analogOutRange_to_idx(OutputCfg[0].lowerOutRange, OutputCfg[0].upperOutRange, 1);
                    // Reinterprets the Int16 as unsigned. A stored -15536, for example, shows as
                    // 50000.
                    if (OutputCfg[0].phyQuantity > 8) //这是露点温度用ushort
                    {
                        ushort upperMeasureRange = (ushort)OutputCfg[0].upperMeasureRange;
                        numericUpDownAnalogUpper1.Value = upperMeasureRange;
                    }
                    else
                    {
                        numericUpDownAnalogUpper1.Value = OutputCfg[0].upperMeasureRange;
                    }
                    numericUpDownAnalogLower1.Value = OutputCfg[0].lowerMeasureRange;
                    // Alarm values are loaded only when the alarm mode is on, otherwise the boxes
                    // keep their previous contents. They arrive in tenths, so a stored 255 shows
                    // as 25.5.
                    if (OutputCfg[0].alarmMode != 0)
                    {
                        numericUpDownSwitchUpper1.Value = Convert.ToDecimal(OutputCfg[0].upperPoint / 10.0f);
                        numericUpDownSwitchLower1.Value = Convert.ToDecimal(OutputCfg[0].lowerPoint / 10.0f);
                        numericUpDownLevelUpper1.Value = Convert.ToDecimal(OutputCfg[0].upperLevel / 10.0f);
                        numericUpDownLevelLower1.Value = Convert.ToDecimal(OutputCfg[0].lowerLevel / 10.0f);
                    }
                    checkBoxAlarmEnable1.Checked = OutputCfg[0].alarmMode == 0? false : true;
                    // Calls the handler directly because assigning Checked its current value
                    // raises no CheckedChanged event, and the enabled states must still match the
                    // loaded mode.
                    checkBoxAlarmEnable1_CheckedChanged(null, null);
                    updateStatusLabel();
                    // Processes queued window messages so the updated controls and status repaint
                    // before the caller continues.
                    Application.DoEvents();
                    return true;
                }
                catch (Exception)
                {
                    ThsController.ctrlStatus = "OUT1 Config Invalid";
                }
            }
            else
            {
                ThsController.ctrlStatus = "Read OUT1 Config Error";
            }
            // On either failure the status is shown and false is returned, so the callers skip
            // timerDisplay_Enable.
            updateStatusLabel();
            return false;
        }
        //读取仪表的第二路
        private bool output2_read_config()
        {
            // Fills OutputCfg[1] before touching the controls, for the same reason as in
            // output1_read_config.
            if (ThsController.ths_read_output_config(Regs.ch2_voltageOrCunnent, ref OutputCfg[1]))
            {
                ThsController.ctrlStatus = "Read OUT2 Config";
                // As for OUT1, a stored value the form cannot show marks the configuration invalid.
                try
                {
                    comboBoxQuantity2.SelectedIndex = ThsController.quantity_mb_idx_to_sel(OutputCfg[1].phyQuantity);
                    numericUpDownResponseRate2.Value = OutputCfg[1].responseRate;
                    if (OutputCfg[1].voltageOrCunnent == 0)
                    {
                        radioButtonVolt2.Checked = true;
                    }
                    else
                    {
                        radioButtonCurr2.Checked = true;
                    }
                    comboBoxAnalogRange2.SelectedIndex = output_analogOutRange_to_idx(OutputCfg[1].lowerOutRange, OutputCfg[1].upperOutRange, 2);
                    // Same unsigned reinterpretation as for OUT1.
                    if (OutputCfg[1].phyQuantity > 8)
                    {
                        ushort upperMeasureRange = (ushort)OutputCfg[1].upperMeasureRange;
                        numericUpDownAnalogUpper2.Value = upperMeasureRange;
                    }
                    else
                    {
                        numericUpDownAnalogUpper2.Value = OutputCfg[1].upperMeasureRange;
                    }
                    numericUpDownAnalogLower2.Value = OutputCfg[1].lowerMeasureRange;
                    if (OutputCfg[1].alarmMode != 0)
                    {
                        numericUpDownSwitchUpper2.Value = Convert.ToDecimal(OutputCfg[1].upperPoint / 10.0f);
                        numericUpDownSwitchLower2.Value = Convert.ToDecimal(OutputCfg[1].lowerPoint / 10.0f);
                        numericUpDownLevelUpper2.Value = Convert.ToDecimal(OutputCfg[1].upperLevel / 10.0f);
                        numericUpDownLevelLower2.Value = Convert.ToDecimal(OutputCfg[1].lowerLevel / 10.0f);
                    }
                    checkBoxAlarmEnable2.Checked = OutputCfg[1].alarmMode == 0? false : true;
                    checkBoxAlarmEnable2_CheckedChanged(null, null);
                    updateStatusLabel();
                    return true;
                }
                catch (Exception)
                {
                    ThsController.ctrlStatus = "OUT2 Config Invalid";
                }
            }
            else
            {
                ThsController.ctrlStatus = "Read OUT2 Config Error";
            }
            updateStatusLabel();
            Application.DoEvents();
            return false;
        }
        //安装输出量程，获取输出量程比如1-5V变为整型数值1；1-5mA变为2
        private Int16 output_ui_to_analogOutRange(bool UpperLimit, int Channel)
        {
            // Any Channel other than 1 is treated as channel 2. A range must be selected, because
            // SelectedIndex −1 cannot index the range arrays.
            if (Channel == 1)
            {
                if (radioButtonVolt1.Checked)//电压档1
                {
                    if (UpperLimit)
                    {
                        return voltage_ranges_max[comboBoxAnalogRange1.SelectedIndex];
                    }
                    else
                    {
                        return voltage_ranges_min[comboBoxAnalogRange1.SelectedIndex];
                    }
                }
                else//电流档1
                {
                    if (UpperLimit)
                    {
                        return current_ranges_max[comboBoxAnalogRange1.SelectedIndex];
                    }
                    else
                    {
                        return current_ranges_min[comboBoxAnalogRange1.SelectedIndex];
                    }
                }
            }
            else
            {
                if (radioButtonVolt2.Checked)//电压档2
                {
                    if (UpperLimit)
                    {
                        return voltage_ranges_max[comboBoxAnalogRange2.SelectedIndex];
                    }
                    else
                    {
                        return voltage_ranges_min[comboBoxAnalogRange2.SelectedIndex];
                    }
                }
                else//电流档2
                {
                    if (UpperLimit)
                    {
                        return current_ranges_max[comboBoxAnalogRange2.SelectedIndex];
                    }
                    else
                    {
                        return current_ranges_min[comboBoxAnalogRange2.SelectedIndex];
                    }
                }
            }
        }
        // 根据量程值获取对应量程选择框的索引
        private int output_analogOutRange_to_idx(Int16 min, Int16 max, int Channel)
        {
            bool _volt = false;
            if (Channel == 1) { if (radioButtonVolt1.Checked) _volt = true; }
            else { if (radioButtonVolt2.Checked) _volt = true; }

            if (_volt)
            {
                for (int i = 0; i < voltage_ranges_max.Length; i++ )
                {
                    if ((min == voltage_ranges_min[i]) && (max == voltage_ranges_max[i]))
                    {
                        return i;
                    }
                }
                
            }
            else
            {
                for (int i = 0; i < current_ranges_max.Length; i++)
                {
                    if ((min == current_ranges_min[i]) && (max == current_ranges_max[i]))
                    {
                        return i;
                    }
                } 
            }
            return 0;
        }

       
//------------------------------------------------------------------------
// 测量配置-输出1
//------------------------------------------------------------------------
        //标定读取输出配置信息
        private void buttonOutputRead1_Click(object sender, EventArgs e)
        {

            // The plot is re-checked only after a successful read, because the quantity just
            // loaded may differ from the one plotted.
            if (output1_read_config())
            {
                timerDisplay_Enable();

                
            }
        }
        //输出2的读取
        private void buttonOutputRead2_Click(object sender, EventArgs e)
        {
            if (output2_read_config())
            {
                timerDisplay_Enable();
            }
        }

        // 是否超出测量范围
        private bool outout_MeasureRangeOutSide(int value, int idx)
        {
            // The upper limit comes from output_range_auto_conversion and the lower limit from
            // quantity_lower, both indexed by the combo selection. The limits themselves count as
            // inside: with limits 0..100, 100 passes and 101 is out of range.
            int ToplimitOut = output_range_auto_conversion(idx);
            int buttomLimitOut = ThsController.quantity_lower[idx];
            if ((value > ToplimitOut) || (value < buttomLimitOut))
            {
                return true;
            }
            return false;
        }

        // 输出设置
        private void buttonOutputApply1_Click(object sender, EventArgs e)
        {
            // With the alarm on, upper ≤ lower is a hard stop. Points outside the supported range
            // only warn, and the user may continue.
            if (checkBoxAlarmEnable1.Checked)   // 报警模式
            {
                if (numericUpDownSwitchUpper1.Value <= numericUpDownSwitchLower1.Value)
                {
                    MessageBox.Show("Invalid Alarm Point (Must Upper > Lower), Setting Not Written", "Data Check", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (outout_MeasureRangeOutSide((int)numericUpDownSwitchUpper1.Value, comboBoxQuantity1.SelectedIndex))
                {
                    DialogResult _dr = MessageBox.Show("Upper Alarm Point Out of Range, Continue?","Data Check",MessageBoxButtons.YesNo,MessageBoxIcon.Question);
                    if (_dr == DialogResult.No)
                    {
                        return;
                    }
                }
                if (outout_MeasureRangeOutSide((int)numericUpDownSwitchLower1.Value, comboBoxQuantity1.SelectedIndex))
                {
                    DialogResult _dr = MessageBox.Show("Lower Alarm Point Out of Range, Continue?", "Data Check", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (_dr == DialogResult.No)
                    {
                        return;
                    }
                }
            }
            else    // 非报警模式
            {
                if (outout_MeasureRangeOutSide((int)numericUpDownAnalogUpper1.Value, comboBoxQuantity1.SelectedIndex))
                {
                    DialogResult _dr = MessageBox.Show("Upper Measure Range Out of  Support, Continue?", "Data Check", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (_dr == DialogResult.No)
                    {
                        return;
                    }
                }
                if (outout_MeasureRangeOutSide((int)numericUpDownAnalogLower1.Value, comboBoxQuantity1.SelectedIndex))
                {
                    DialogResult _dr = MessageBox.Show("Lower Measure Range Out of Support, Continue?", "Data Check", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (_dr == DialogResult.No)
                    {
                        return;
                    }
                }
            }
            

            // The record is rebuilt from the controls. While the alarm is off, the four point and
            // level fields keep their previous values in OutputCfg[0] and are written back as they
            // are.
            OutputCfg[0].voltageOrCunnent = radioButtonVolt1.Checked ? (Int16)0 : (Int16)1;
            OutputCfg[0].upperOutRange = output_ui_to_analogOutRange(true, 1);
            OutputCfg[0].lowerOutRange = output_ui_to_analogOutRange(false, 1);
            OutputCfg[0].phyQuantity = ThsController.quantity_sel_to_mb_idx(comboBoxQuantity1.SelectedIndex);
            // For quantity values above 8, the decimal goes through UInt16 first, so 50000 keeps
            // its bit pattern as Int16 -15536. On the direct path, a decimal above 32767 cast to
            // Int16 throws OverflowException.
            if (OutputCfg[0].phyQuantity > 8) //这是露点温度用ushort
            {
                UInt16 upperMeasureRange = (UInt16)numericUpDownAnalogUpper1.Value;
                OutputCfg[0].upperMeasureRange = (Int16)upperMeasureRange;
            }
            else
            {
                OutputCfg[0].upperMeasureRange = (Int16)numericUpDownAnalogUpper1.Value;
            }
            OutputCfg[0].lowerMeasureRange = (Int16)numericUpDownAnalogLower1.Value;
            OutputCfg[0].responseRate = (Int16)numericUpDownResponseRate1.Value;
            OutputCfg[0].alarmMode = checkBoxAlarmEnable1.Checked ? (Int16)1 : (Int16)0;
            if (checkBoxAlarmEnable1.Checked)
            {
                // Converts to tenths. Convert.ToInt16 rounds the decimal to the nearest integer,
                // ties to even, so 25.5 becomes 255.
                OutputCfg[0].upperPoint = Convert.ToInt16(numericUpDownSwitchUpper1.Value * 10);
                OutputCfg[0].lowerPoint = Convert.ToInt16(numericUpDownSwitchLower1.Value * 10);
                OutputCfg[0].upperLevel = Convert.ToInt16(numericUpDownLevelUpper1.Value * 10);
                OutputCfg[0].lowerLevel = Convert.ToInt16(numericUpDownLevelLower1.Value * 10);
            }
            // After a successful write the plot is re-checked, because the written quantity may
            // differ from the one plotted.
            if (ThsController.ths_write_output_config(Regs.ch1_voltageOrCunnent, OutputCfg[0]))
            {
                ThsController.ctrlStatus = "Write OUT1 Config";

                timerDisplay_Enable();

                // Reads the device's recommended span as two Int32 values from register 41116 and
                // hints when the entered measure range differs from it. The return value only
                // tells whether the hint was shown.
                if (ThsController.factorySupportAoutSpan)
                {
                    int[] _p_span = new int[2];
                    UInt16 span_addr = 41116;
                    if (Modbus_Poll.modbus.ReadInt32(ThsController.unitTargetStationID, span_addr, 2, ref _p_span))
                    {
                        if (output_range_prompt_message(comboBoxQuantity1.SelectedIndex, (int)numericUpDownAnalogLower1.Value, (int)numericUpDownAnalogUpper1.Value, _p_span[0], _p_span[1], "OUT1 " + comboBoxQuantity1.Text))
                        {
                        }
                    }

                }
            
            }
            else
            {
                ThsController.ctrlStatus = "Write OUT1 Config Error";
            }
            updateStatusLabel();
        }

        private void buttonOutputApply2_Click(object sender, EventArgs e)
        {
            // Performs the same checks as buttonOutputApply1_Click, using the OUT2 controls.
            if (checkBoxAlarmEnable2.Checked)
            {//alarm on
                if (numericUpDownSwitchUpper2.Value <= numericUpDownSwitchLower2.Value)
                {
                    MessageBox.Show("Invalid Alarm Point (Must Upper > Lower), Setting Not Written", "Data Check", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (outout_MeasureRangeOutSide((int)numericUpDownSwitchUpper2.Value, comboBoxQuantity2.SelectedIndex))
                {
                    DialogResult _dr = MessageBox.Show("Upper Alarm Point Out of Range, Continue?", "Data Check", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (_dr == DialogResult.No)
                    {
                        return;
                    }
                }
                if (outout_MeasureRangeOutSide((int)numericUpDownSwitchLower2.Value, comboBoxQuantity2.SelectedIndex))
                {
                    DialogResult _dr = MessageBox.Show("Lower Alarm Point Out of Range, Continue?", "Data Check", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (_dr == DialogResult.No)
                    {
                        return;
                    }
                }
            }
            else
            {//alarm off
                if (outout_MeasureRangeOutSide((int)numericUpDownAnalogUpper2.Value, comboBoxQuantity2.SelectedIndex))
                {
                    DialogResult _dr = MessageBox.Show("Upper Measure Range Out of  Support, Continue?", "Data Check", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (_dr == DialogResult.No)
                    {
                        return;
                    }
                }
                if (outout_MeasureRangeOutSide((int)numericUpDownAnalogLower2.Value, comboBoxQuantity2.SelectedIndex))
                {
                    DialogResult _dr = MessageBox.Show("Lower Measure Range Out of Support, Continue?", "Data Check", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (_dr == DialogResult.No)
                    {
                        return;
                    }
                }
            }
            // Builds OutputCfg[1] exactly as OUT1 builds its record, including the unsigned path
            // for quantity values above 8 and the tenths scaling for alarm values.
            OutputCfg[1].voltageOrCunnent = radioButtonVolt2.Checked ? (Int16)0 : (Int16)1;
            OutputCfg[1].upperOutRange = output_ui_to_analogOutRange(true, 2);
            OutputCfg[1].lowerOutRange = output_ui_to_analogOutRange(false, 2);
            OutputCfg[1].phyQuantity = ThsController.quantity_sel_to_mb_idx(comboBoxQuantity2.SelectedIndex);
            if (OutputCfg[1].phyQuantity > 8)
            {
                UInt16 upperMeasureRange = (UInt16)numericUpDownAnalogUpper2.Value;
                OutputCfg[1].upperMeasureRange = (Int16)upperMeasureRange;
            }
            else
            {
                OutputCfg[1].upperMeasureRange = (Int16)numericUpDownAnalogUpper2.Value;
            }
            OutputCfg[1].lowerMeasureRange = (Int16)numericUpDownAnalogLower2.Value;
            OutputCfg[1].responseRate = (Int16)numericUpDownResponseRate2.Value;
            OutputCfg[1].alarmMode = checkBoxAlarmEnable2.Checked ? (Int16)1 : (Int16)0;
            if (checkBoxAlarmEnable2.Checked)
            {
                OutputCfg[1].upperPoint = Convert.ToInt16(numericUpDownSwitchUpper2.Value * 10);
                OutputCfg[1].lowerPoint = Convert.ToInt16(numericUpDownSwitchLower2.Value * 10);
                OutputCfg[1].upperLevel = Convert.ToInt16(numericUpDownLevelUpper2.Value * 10);
                OutputCfg[1].lowerLevel = Convert.ToInt16(numericUpDownLevelLower2.Value * 10);
            }
            if (ThsController.ths_write_output_config(Regs.ch2_voltageOrCunnent, OutputCfg[1]))
            {
                ThsController.ctrlStatus = "Write OUT2 Config";
                timerDisplay_Enable();

                // Works as the OUT1 span hint does, reading from register 41124 instead.
                if (ThsController.factorySupportAoutSpan)
                {
                    int[] _p_span = new int[2];
                    UInt16 span_addr = 41124;
                    if (Modbus_Poll.modbus.ReadInt32(ThsController.unitTargetStationID, span_addr, 2, ref _p_span))
                    {
                        if (output_range_prompt_message(comboBoxQuantity2.SelectedIndex, (int)numericUpDownAnalogLower2.Value, (int)numericUpDownAnalogUpper2.Value, _p_span[0], _p_span[1], "OUT2 " + comboBoxQuantity2.Text))
                        {
                        }
                    }

                }
            }
            else
            {
                ThsController.ctrlStatus = "Write OUT2 Config Error";
            }
            updateStatusLabel();
        }


        //  提示量程修改
        private bool output_range_prompt_message(int nQtySeleIdx, int nAnalogLower, int nAnalogUpper, int nOutputLower, int nOutputUpper, string header)
        {
            // Shows the hint only when either bound differs from the span. The supported digital
            // range comes from query_digital_range, using the device quantity value converted from
            // the selection index.
            if ((nAnalogLower != nOutputLower) || (nAnalogUpper != nOutputUpper))
            {
                int _i_qty_l = 0;
                int _i_qty_u = 0;
                int _i_qty_mb_idx = ThsController.quantity_sel_to_mb_idx(nQtySeleIdx);
                ThsController.query_digital_range(ref _i_qty_l, ref _i_qty_u, _i_qty_mb_idx);
                string _mes = header + " Support " + _i_qty_l.ToString() + " ~ " + _i_qty_u.ToString() + "\r\n" +
                    "But Config " + nAnalogLower.ToString() + " ~ " + nAnalogUpper.ToString() + "\r\n" +
                    "The Valid Span is recommended as " + nOutputLower.ToString() + " ~ " + nOutputUpper.ToString();

                MessageBox.Show(_mes, "Comfirm", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }
            return false;
        }

//------------------------------------------------------------------------
// 测量配置-输出2
//------------------------------------------------------------------------
        /// <summary>
        /// 输出模拟量量程设置：选定上量程后联动设定下量程配置界面
        /// 《1》电压
        /// </summary>
        private void comboBoxAnalogRange1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Sets the level boxes' bounds to the selected output range. A NumericUpDown moves a
            // Value that falls outside new bounds to the nearest bound, so previously entered
            // levels may change here.
            Int16 minLevel;
            Int16 maxLevel;
            if (radioButtonVolt1.Checked)
            {
                minLevel = voltage_ranges_min[comboBoxAnalogRange1.SelectedIndex];
                maxLevel = voltage_ranges_max[comboBoxAnalogRange1.SelectedIndex];
                
            }
            else
            {
                minLevel = current_ranges_min[comboBoxAnalogRange1.SelectedIndex];
                maxLevel = current_ranges_max[comboBoxAnalogRange1.SelectedIndex];
            }
            numericUpDownLevelUpper1.Maximum = maxLevel;
            numericUpDownLevelUpper1.Minimum = minLevel;
            numericUpDownLevelLower1.Maximum = maxLevel;
            numericUpDownLevelLower1.Minimum = minLevel;
        }
        private void comboBoxAnalogRange2_SelectedIndexChanged(object sender, EventArgs e)
        {
            Int16 minLevel;
            Int16 maxLevel;
            if (radioButtonVolt2.Checked)
            {
                minLevel = voltage_ranges_min[comboBoxAnalogRange2.SelectedIndex];
                maxLevel = voltage_ranges_max[comboBoxAnalogRange2.SelectedIndex];
            }
            else
            {
                minLevel = current_ranges_min[comboBoxAnalogRange2.SelectedIndex];
                maxLevel = current_ranges_max[comboBoxAnalogRange2.SelectedIndex];
            }
            numericUpDownLevelUpper2.Maximum = maxLevel;
            numericUpDownLevelUpper2.Minimum = minLevel;
            numericUpDownLevelLower2.Maximum = maxLevel;
            numericUpDownLevelLower2.Minimum = minLevel;
        }
        private void radioButtonVolt1_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires on both the button being checked and the one being cleared, and
            // this guard lets only the newly checked button reload the list. The stored OutputCfg
            // range is then reselected, falling back to index 0 when that pair is not in the new
            // table.
            if (radioButtonVolt1.Checked)
            {
                comboBoxAnalogRange1.Items.Clear();
                foreach (string range_label in voltage_ranges)
                {
                    comboBoxAnalogRange1.Items.Add(range_label);
                }
                comboBoxAnalogRange1.SelectedIndex = output_analogOutRange_to_idx(OutputCfg[0].lowerOutRange, OutputCfg[0].upperOutRange, 1);
            }
        }
        private void radioButtonVolt2_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonVolt2.Checked)
            {
                comboBoxAnalogRange2.Items.Clear();
                foreach (string range_label in voltage_ranges)
                {
                    comboBoxAnalogRange2.Items.Add(range_label);
                }
                comboBoxAnalogRange2.SelectedIndex = output_analogOutRange_to_idx(OutputCfg[1].lowerOutRange, OutputCfg[1].upperOutRange, 2);
            }
        }
        private void radioButtonCurr1_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonCurr1.Checked)
            {
                comboBoxAnalogRange1.Items.Clear();
                foreach (string range_label in current_ranges)
                {
                    comboBoxAnalogRange1.Items.Add(range_label);
                }
                comboBoxAnalogRange1.SelectedIndex = output_analogOutRange_to_idx(OutputCfg[0].lowerOutRange, OutputCfg[0].upperOutRange, 1);
            }
        }
        private void radioButtonCurr2_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonCurr2.Checked)
            {
                comboBoxAnalogRange2.Items.Clear();
                foreach (string range_label in current_ranges)
                {
                    comboBoxAnalogRange2.Items.Add(range_label);
                }
                comboBoxAnalogRange2.SelectedIndex = output_analogOutRange_to_idx(OutputCfg[1].lowerOutRange, OutputCfg[1].upperOutRange, 2);
            }
        }
        private void checkBoxAlarmEnable1_CheckedChanged(object sender, EventArgs e)
        {
            // Alarm on makes the switch and level boxes editable and locks the measure range;
            // alarm off does the reverse. This matches which values buttonOutputApply1_Click
            // checks and writes in each mode.
            if (checkBoxAlarmEnable1.Checked)
            {
                numericUpDownAnalogUpper1.Enabled = false;
                numericUpDownAnalogLower1.Enabled = false;
                numericUpDownSwitchUpper1.Enabled = true;
                numericUpDownSwitchLower1.Enabled = true;
                numericUpDownLevelUpper1.Enabled = true;
                numericUpDownLevelLower1.Enabled = true;
            }
            else
            {
                numericUpDownAnalogUpper1.Enabled = true;
                numericUpDownAnalogLower1.Enabled = true;
                numericUpDownSwitchUpper1.Enabled = false;
                numericUpDownSwitchLower1.Enabled = false;
                numericUpDownLevelUpper1.Enabled = false;
                numericUpDownLevelLower1.Enabled = false;
            }
        }

    }
}
