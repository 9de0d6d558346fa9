/*
 * Drives the main form's tab pages and menu items against a device reached over Modbus, using the
 * shared ThsController state and Modbus_Poll.modbus. InitSelectedTab is the hub: given a tab page
 * name, it reads that page's registers, fills its labels and text boxes, and decides whether the
 * periodic display timer runs, either through InitTimerDisplay or by starting or stopping
 * timerDisplay directly. The Open and Config menu handlers first switch off the broadcast and
 * echo-test modes, then change the port and refresh the quantity combo boxes and output buttons.
 * They then re-run InitSelectedTab for the current tab so the page matches the new port state.
 * InitFormTitle rebuilds the window title from the port, station and plot state, and most paths
 * end with updateStatusLabel. The About handler can add the factory and engineering tabs, whose
 * pages are then also set up through InitSelectedTab.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using Ctrl_Profile;

namespace UI01
{
    public partial class FormMain : Form
    {




        //Form Init
        private void InitSelectedTab(string SelectedPageName)
        {
            //從 THS 讀取設定的輸出量測範圍（僅供參考，不會被使用
            if (SelectedPageName == "tabPageOutput")
            {
                // The measurement range is read only while the alternate register table is active.
                // If ths_reg_alt_mode(true) returns false, the read is skipped, and the table is
                // switched back below either way.
                if(ThsController.ths_reg_alt_mode(true)) // 假如需要切換通訊表
                {
                // The result goes into the shared ThsController.factoryMeasRange array, the same
                // array the Info tab fills and prints as two ranges.
                ThsController.ths_meas_range(ref ThsController.factoryMeasRange);
                }
                // This is called unconditionally, so even a failed switch attempt is followed by a
                // request for the normal table before any other register is read.
                ThsController.ths_reg_alt_mode(false);//切換回原本的通訊表;

                // This starts the display timer only when the port is open and every enabled
                // output's configuration reads back. See InitTimerDisplay.
                InitTimerDisplay();

            }
            //從主控與THS通訊來更新主畫面
            else if (SelectedPageName == "tabPageDisplay")
            {
                // The plot is made visible before the port check, so it is shown even when nothing
                // can be read.
                plot_ctrl_Visible(true); // 顯示繪圖畫面

                // With the port closed, this return also skips the updateStatusLabel call at the
                // end of the method, which every other tab reaches.
                if (!ThsController.portOpen) { return; } // 假如通訊埠沒有開啟，就直接離開

                // The flag is set when reading an enabled output's configuration fails. It then
                // blocks the register read and the plot update below, while the quantity labels
                // are still rebuilt from OutputCfg.
                bool flagNoOutput = false; //設定是否無輸出的旗標，預設為否。之後假如通訊異常，會跳為是。

                //更新輸出值的顯示狀態
                if (ThsController.unitEnableOutput1)
                {
                    groupBoxOut1.Enabled = true;
                    // The config read runs only for enabled outputs. A disabled output just has
                    // its group box greyed, and its OutputCfg entry is not touched here.
                    if (!output1_read_config()) { flagNoOutput = true; }
                }
                else { groupBoxOut1.Enabled = false; }


                if (ThsController.unitEnableOutput2)
                {
                    groupBoxOut2.Enabled = true;
                    // Either output failing sets the same flag, so one bad configuration read
                    // stops the value read for both channels.
                    if (!output2_read_config()) { flagNoOutput = true; }
                }
                else { groupBoxOut2.Enabled = false; }

                //更新物理量
                if (ThsController.unitEnableOutput1)
                {
                    //顯示輸出1物理量
                    labelQuantity1.Text =
                        ThsController.physical_quantitys[
                            ThsController.quantity_mb_idx_to_sel(OutputCfg[0].phyQuantity)]
                        + "  " +
                        ThsController.physical_quantitys_unit[
                            ThsController.quantity_mb_idx_to_sel(OutputCfg[0].phyQuantity)];

                    //若為絶對溼度，要用 F2 (小數點以下兩位）
                    if (ThsController.physical_decimal_digit_two_book[(int)OutputCfg[0].phyQuantity])
                        OutputDisplayFormat[0] = "F2";
                    else OutputDisplayFormat[0] = "F1";
                }
                else
                {
                    // With output 1 disabled, the quantity shows N/A and OutputDisplayFormat[0]
                    // keeps its previous value. In the enabled branch, the label text is looked up
                    // through quantity_mb_idx_to_sel, while the F1/F2 choice indexes
                    // physical_decimal_digit_two_book by the raw phyQuantity value.
                    labelQuantity1.Text = "N/A";
                    // Clearing the value text keeps a disabled channel from showing its last
                    // reading next to N/A.
                    labelValue1.Text = "";
                }

                //若輸出2要被啟用
                if (ThsController.unitEnableOutput2)
                {
                    //顯示輸出物理量
                    labelQuantity2.Text =
                        ThsController.physical_quantitys[
                            ThsController.quantity_mb_idx_to_sel(OutputCfg[1].phyQuantity)]
                        + "  " +
                        ThsController.physical_quantitys_unit[
                            ThsController.quantity_mb_idx_to_sel(OutputCfg[1].phyQuantity)];

                    //若為絶對溼度，要用 F2 (小數點以下兩位）
                    if (ThsController.physical_decimal_digit_two_book[(int)OutputCfg[1].phyQuantity])
                        OutputDisplayFormat[1] = "F2";
                    else
                        OutputDisplayFormat[1] = "F1";

                }
                else
                {
                    // This is the same handling as output 1, applied to the second set of labels
                    // and to OutputDisplayFormat[1].
                    labelQuantity2.Text = "N/A";
                    labelValue2.Text = "";
                }

                //假如讀取輸出設定異常，就不讀取輸出暫存器
                if (!flagNoOutput)
                {
                    //讀取輸出暫存器的值

                    try
                    {
                        // The flag becomes true when the plot has to be rebuilt: it has never been
                        // initialised, the number of enabled channels changed, or a channel's
                        // quantity name no longer matches the plotted one.
                        bool flagInit = false; //是否要對繪圖器初始化？

                        float[] v = new float[2];//暫時存放修正過的值的陣列

                        // One call reads two consecutive floats starting at Regs.output1. v[0]
                        // belongs to output 1 and v[1] to output 2, whether or not each output is
                        // enabled. The value labels and the plot use only the enabled ones.
                        if (Modbus_Poll.modbus.ReadFloat(ThsController.unitTargetStationID, Regs.output1, 2, ref v))
                        {
                            if (ThsController.unitEnableOutput1)
                            {
                                display_ch1(v[0]);
                            }

                            if (ThsController.unitEnableOutput2)
                            {
                                display_ch2(v[1]);
                            }
                            //紀錄有效輸出的數量
                            int plot_ch_valid = 0;
                            // The count of enabled outputs is 0 to 2. It sizes the channel arrays
                            // below and is compared with _plot_channel_num. Example: with only
                            // output 2 enabled the count is 1, and output 2 becomes plot channel
                            // 0.
                            if (ThsController.unitEnableOutput1)
                            {
                                plot_ch_valid++;
                            }
                            if (ThsController.unitEnableOutput2)
                            {
                                plot_ch_valid++;

                            }

                            if (this._plot_init == false)  //假如繪圖器沒有初始化
                            {

                                flagInit = true;           //設定初始化的旗標
                            }
                            else //假如繪圖有初始化
                            {
                                // A plot built for a different number of channels is never reused,
                                // even if the quantity names would match.
                                if (this._plot_channel_num != plot_ch_valid) //假如有效輸出通道數量和原先設定的不一樣
                                {
                                    flagInit = true;  //設定初始化的旗標
                                }
                                else //假如有效輸出通道數量和原本繪圖一樣 則根據開啟的通道數繁瑣比較繪圖是否已經畫出所有通道
                                {
                                    // With one channel, _plot_ch_name[0] holds whichever output is
                                    // enabled, so the name it is compared with depends on which
                                    // enable flag is set. With two channels, slot 0 is output 1
                                    // and slot 1 is output 2, the same order the arrays are built
                                    // in below.
                                    if (this._plot_channel_num == 1) //如果現在開啟了一個通道
                                    {
                                        if (ThsController.unitEnableOutput1)
                                        {
                                            if (_plot_ch_name[0] != ThsController.physical_quantitys[ThsController.quantity_mb_idx_to_sel(OutputCfg[0].phyQuantity)]) flagInit = true;
                                        }
                                        if (ThsController.unitEnableOutput2)
                                        {
                                            if (_plot_ch_name[0] != ThsController.physical_quantitys[ThsController.quantity_mb_idx_to_sel(OutputCfg[1].phyQuantity)]) flagInit = true;
                                        }
                                    }
                                    else //如果開啟了兩個通道
                                    {
                                        // Only quantity names from physical_quantitys are
                                        // compared, so a change that leaves the quantity name the
                                        // same does not force a rebuild.
                                        if (_plot_ch_name[0] != ThsController.physical_quantitys[ThsController.quantity_mb_idx_to_sel(OutputCfg[0].phyQuantity)]) flagInit = true;
                                        if (_plot_ch_name[1] != ThsController.physical_quantitys[ThsController.quantity_mb_idx_to_sel(OutputCfg[1].phyQuantity)]) flagInit = true;
                                    }
                                }


                            }



                            //詢問是否要刷新圖表
                            if (flagInit)
                            {
                                System.Windows.Forms.DialogResult confirm = System.Windows.Forms.DialogResult.Yes;
                                // An empty plot is rebuilt without asking, because confirm stays
                                // Yes. The question is shown only when existing plot data would be
                                // discarded.
                                if (!this._plot_empty)
                                {
                                    confirm = MessageBox.Show("Output Quantity Is Difference From Current Plot, Reset And Continue?"
                                                                        , "Confirm"
                                                                        , MessageBoxButtons.YesNo
                                                                        , MessageBoxIcon.Question);
                                }
                                // Answering No leaves the old plot in place. Unlike the
                                // flagInit-false path, it does not start the timer or refresh the
                                // title.
                                if (confirm == System.Windows.Forms.DialogResult.Yes)
                                {

                                    //Build output channel name
                                    int ch_i = 0;
                                    // The arrays hold exactly plot_ch_valid entries and are filled
                                    // in output order, with ch_i as the next free slot. Example:
                                    // both outputs on gives [output 1 in blue, output 2 in green].
                                    // Only output 2 on gives a single green entry taken from v[1].
                                    string[] ch_name_Qty = new string[plot_ch_valid];
                                    string[] ch_name_Unit = new string[plot_ch_valid];
                                    Color[] ch_color = new Color[plot_ch_valid];
                                    float[] ch_value = new float[plot_ch_valid];
                                    if (ThsController.unitEnableOutput1)
                                    {
                                        ch_name_Qty[ch_i] = ThsController.physical_quantitys[ThsController.quantity_mb_idx_to_sel(OutputCfg[0].phyQuantity)];
                                        ch_name_Unit[ch_i] = ThsController.physical_quantitys_unit[ThsController.quantity_mb_idx_to_sel(OutputCfg[0].phyQuantity)];
                                        ch_color[ch_i] = Color.Blue;
                                        ch_value[ch_i] = v[0];
                                        ch_i++;
                                    }

                                    if (ThsController.unitEnableOutput2)
                                    {
                                        ch_name_Qty[ch_i] = ThsController.physical_quantitys[ThsController.quantity_mb_idx_to_sel(OutputCfg[1].phyQuantity)];
                                        ch_name_Unit[ch_i] = ThsController.physical_quantitys_unit[ThsController.quantity_mb_idx_to_sel(OutputCfg[1].phyQuantity)];
                                        ch_color[ch_i] = Color.Green;
                                        ch_value[ch_i] = v[1];
                                    }

                                    // Quantity names and units go in as separate arrays. The
                                    // remaining arguments are fixed numbers, so every rebuild uses
                                    // the same plot settings.
                                    this.plot_init(ch_name_Qty, ch_name_Unit
                                                    , ch_color
                                                    , 0
                                                    , 3
                                                    , 1
                                                    , 0.0
                                                    , 100.0);
                                    // The values just read become the first point of the rebuilt
                                    // plot.
                                    this.plot_add(ch_value);


                                    timerDisplay.Start();//every interval querry display value and draw on the plot
                                    // The title is refreshed after the timer starts, so its
                                    // running-timer check sees the timer as enabled.
                                    InitFormTitle();
                                    // The station ID this plot was built for is recorded in shared
                                    // state.
                                    ThsController.unitTargetStationID_Last = ThsController.unitTargetStationID;
                                }
                            }
                            else
                            {
                                // The plot already matches the enabled outputs, so polling simply
                                // resumes without a prompt.
                                timerDisplay.Start();//every interval querry display value and draw on the plot
                                InitFormTitle();
                            }



                        }
                        else if (ThsController.portOpen)
                        {
                            // This branch is reached when the float read fails while the port is
                            // still open. The title is refreshed and the error shown, and the
                            // timer is not started here.
                            InitFormTitle();
                            MessageBox.Show("Modbus Communication Error, Stop Polling.", "Modbus Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }


            }
            //從主控與THS通訊來更新校正畫面
            else if (SelectedPageName == "tabPageCalib")
            {

                // Only the live readings depend on the open port. The calibration reference points
                // at the end of this branch are loaded in either case.
                if (ThsController.portOpen)
                {
                    //每次進入頁面要做...
                    ThsController.Tb_init();//清空感測器溫度、濕度曲線

                    //初始化控制暫存器
                    Modbus_Poll.modbus.ReadSingleFloat(ThsController.unitTargetStationID, Regs.Temperature, ref _calib_Tsensor);

                    //讀取即時值
                    //讀取即時反應溫度；
                    float myHraw = 0.0F;
                    float myTb = 0.0F;
                    // The addresses 1076 and 1084 below are read as single floats from the target
                    // station. A failed read shows dashes instead of a stale value.
                    if (Modbus_Poll.modbus.ReadSingleFloat(ThsController.unitTargetStationID, 1076, ref myTb))
                    {
                        // Example: 23.456 is shown as T' 23.46°C.
                        labelTbNow.Text = "T' " + myTb.ToString("F2") + "°C";
                    }
                    else
                    {
                        labelTbNow.Text = "T' --.--°C";
                    }

                    //讀取即時反應濕度；
                    if (Modbus_Poll.modbus.ReadSingleFloat(ThsController.unitTargetStationID, 1084, ref myHraw))
                    {
                        // The RH' averaging window is filled with the current reading and the
                        // count and index are reset. Averaging then starts from the new readings
                        // instead of older samples.
                        _calib_Hraw_count = 0; //reset RH' count
                        _calib_Hraw_index = 0;
                        for (int k = 0; k < _calib_Hraw_window.Length; k++)
                        {
                            _calib_Hraw_window[k] = myHraw;
                        }
                        
                        // Four decimals are shown, so 45.1 appears as K' 45.1000%.
                        labelRHNow.Text = "K' " + myHraw.ToString("F4") + "%";
                    }
                    else
                    {
                        labelRHNow.Text = "K' ----%";
                    }

                    //每次進入頁面要做...
                    InitTimerDisplay();

                }

                // Both reference-point loads run even when the port is closed.
                ModbusToUI(true);//讀取 RH 濕度校正參考點
                ModbusToUI(false);//讀取 Pt100 溫度校正參考點
            }
            else if (SelectedPageName == "tabPageSetting")
            {
                // The Read button's handler is called directly with null sender and arguments, so
                // the Setting page loads as if Read had been pressed.
                buttonSettingRead_Click(null, null);

                InitTimerDisplay();
            }
            else if (SelectedPageName == "tabPageInfo")
            {
                ThsController.ctrlStatus = "Read THS Information";

                // The flag starts false and becomes true only when ths_read_info succeeds. A later
                // failed step clears it again: an unparsable date, the register-table switch, the
                // period/ADC block or the DAC block. The final value enables or disables the Write
                // and Open buttons. With the port closed it stays false.
                bool flagConfigurable = false;
                if (ThsController.portOpen)
                {
                    
                    string myfwver = "";
                    string myEmpSerialNo = "";
                    ushort myfwchk = 0xffff;
                    string myRHcaldate = "";//RH Cal date
                    string mySensorType = "";//sensor type
                    //拿出感測器的硬體資訊
                    if (ThsController.ths_read_info(ref myfwver, ref myfwchk, ref myEmpSerialNo, ref myRHcaldate, ref mySensorType))
                    {
                        flagConfigurable = true;
                        labelInfo_FwVer.Text = myfwver;
                        labelInfo_SerialNo.Text = myEmpSerialNo;
                        // The checksum is shown as four uppercase hex digits. Example: 4660 prints
                        // as 1234.
                        labelInfo_FwChkSum.Text = myfwchk.ToString("X4");
                        //最後日期檢查
                        try
                        {
                            // This only checks that the calibration date parses with
                            // DateTime.Parse under the current culture. An unparsable date
                            // disables Write and Open but is still displayed.
                            DateTime.Parse(myRHcaldate);
                        }
                        catch
                        {
                            flagConfigurable = false;
                        }
                        labelInfo_RHCalDate.Text = myRHcaldate;
                        labelInfo_SensorType.Text = mySensorType;
                    }
                    else
                    {
                        // Without device info the labels are blanked, so nothing from a previously
                        // read station remains.
                        flagConfigurable = false;
                        labelInfo_FwVer.Text = "";
                        labelInfo_SerialNo.Text = "";
                        labelInfo_FwChkSum.Text = "";
                        labelInfo_RHCalDate.Text = "";
                        labelInfo_SensorType.Text = "";
                    }

                    // These five labels are cleared first and filled only by the alternate-table
                    // reads that succeed, so a failed read leaves its label empty.
                    labelInfo_DP.Text = "";
                    labelInfo_485.Text = "";
                    labelInfo_TM_Range.Text = "";
                    labelInfo_DP_Range.Text = "";
                    labelInfo_ModelName.Text = "";

                    //拿出 DP
                    if (ThsController.ths_reg_alt_mode(true))
                    {
                        // ths_serial_status fills the shared factoryOutputMask. In the tests
                        // below, a cleared bit shows Activated.
                        if (ThsController.ths_serial_status(ref ThsController.factoryOutputMask))
                        {
                            // Shift binds tighter than &, so this tests bit 2 (value 4), and the
                            // next line tests bit 13 (value 8192). Example: mask 0x2004 has both
                            // bits set, so DP and 485 both show Inactivated.
                            if ((ThsController.factoryOutputMask & 1 << 2) == 0) { labelInfo_DP.Text = "Activated"; }
                            else { labelInfo_DP.Text = "Inactivated"; }
                            if ((ThsController.factoryOutputMask & 1 << 13) == 0) { labelInfo_485.Text = "Activated"; }
                            else { labelInfo_485.Text = "Inactivated"; }
                        }
                        if (ThsController.ths_meas_range(ref ThsController.factoryMeasRange))
                        {
                            // The four-element factoryMeasRange is shown as two ranges: elements 1
                            // and 0 for TM, and elements 3 and 2 for DP, with the odd index on the
                            // left.
                            labelInfo_TM_Range.Text = ThsController.factoryMeasRange[1].ToString() + " ~ " + ThsController.factoryMeasRange[0].ToString();
                            labelInfo_DP_Range.Text = ThsController.factoryMeasRange[3].ToString() + " ~ " + ThsController.factoryMeasRange[2].ToString();
                        }
                        string model_name = "";
                        if (ThsController.ths_model_name(ref model_name))
                        {
                            labelInfo_ModelName.Text = model_name;
                        }
                    }
                    else { flagConfigurable = false; }
                    // The method always switches back to the normal table, even if entering the
                    // alternate one failed, before the standard registers below are read.
                    ThsController.ths_reg_alt_mode(false);

                    ushort[] v = new ushort[12];
                    // One read fetches 12 consecutive 16-bit registers from Regs.upperRHperiod.
                    // The layout is two 32-bit periods split into words, then ADC counts, then
                    // values formatted through ushort_to_float_div_100, with the high and low
                    // entries alternating.
                    if (Modbus_Poll.modbus.ReadUInt16(ThsController.unitTargetStationID
                            , Regs.upperRHperiod, 12, ref v))
                    {

                        // Each period spans two registers with the low word first. Example:
                        // v[0]=0x0010 and v[1]=0x0001 give 0x00010010 = 65552. The uint cast keeps
                        // a high word of 0x8000 or more from printing as a negative number.
                        labelInfo_H_H_Period.Text = ((uint)(v[1]  << 16 | v[0])).ToString();
                        labelInfo_H_L_Period.Text = ((uint)(v[3] << 16 | v[2])).ToString();
                        labelInfo_H_H_Tadc.Text = v[4].ToString();
                        labelInfo_H_L_Tadc.Text = v[5].ToString();
                        // This is formatted with two decimals, like the other three converted
                        // values below.
                        labelInfo_H_H_Humidity.Text = (ushort_to_float_div_100(v[6])).ToString("F2");
                        labelInfo_H_L_Humidity.Text = (ushort_to_float_div_100(v[7])).ToString("F2");
                        labelInfo_T_H_Tadc.Text = v[8].ToString();
                        labelInfo_T_L_Tadc.Text = v[9].ToString();
                        labelInfo_T_H_Temperature.Text = (ushort_to_float_div_100(v[10])).ToString("F2");
                        labelInfo_T_L_Temperature.Text = (ushort_to_float_div_100(v[11])).ToString("F2");

                    }
                    else
                    {
                        labelInfo_H_H_Period.Text = "";
                        labelInfo_H_L_Period.Text = "";
                        labelInfo_H_H_Tadc.Text = "";
                        labelInfo_H_L_Tadc.Text = "";
                        labelInfo_H_H_Humidity.Text = "";
                        labelInfo_H_L_Humidity.Text = "";
                        labelInfo_T_H_Tadc.Text = "";
                        labelInfo_T_L_Tadc.Text = "";
                        labelInfo_T_H_Temperature.Text = "";
                        labelInfo_T_L_Temperature.Text = "";
                        // A failed block read also disables the Write and Open buttons.
                        flagConfigurable = false;
                    }

                    //讀取 output model 輸出輸出校正數值
                    ushort[] OUT = new ushort[4];
                    if (Modbus_Poll.modbus.ReadUInt16(ThsController.unitTargetStationID
                                                        , Regs.Out1Voltage
                                                        , 4
                                                        , ref OUT))
                    {
                        // The registers hold thousandths, and dividing by 1000F gives three
                        // decimals. Example: 4500 shows as 4.500.
                        labelInfo_DAC1_Volt.Text = (OUT[0] / 1000F).ToString("F3");
                        labelInfo_DAC1_Curr.Text = (OUT[1] / 1000F).ToString("F3");
                        labelInfo_DAC2_Volt.Text = (OUT[2] / 1000F).ToString("F3");
                        labelInfo_DAC2_Curr.Text = (OUT[3] / 1000F).ToString("F3");
                    }
                    else {
                        labelInfo_DAC1_Volt.Text = "";
                        labelInfo_DAC1_Curr.Text = "";
                        labelInfo_DAC2_Volt.Text = "";
                        labelInfo_DAC2_Curr.Text = "";
                        // A failed DAC read blanks all four labels and disables Write and Open.
                        flagConfigurable = false; 
                    }

                    //讀取 output model 輸出輸出量測範圍
                    if (ThsController.factorySupportAoutSpan)
                    {
                        // The span is read only when factorySupportAoutSpan is set. Otherwise the
                        // range labels and their captions label110 and label111 are hidden.
                        int[] OUT2 = new int[4];
                        ushort ofs= 41116;
                        // Four 32-bit signed values are read from the register passed as ofs.
                        if (Modbus_Poll.modbus.ReadInt32(ThsController.unitTargetStationID
                                                            , ofs
                                                            , 4
                                                            , ref OUT2))
                                                        {
                                                          
                                                            // OUT2[0] and OUT2[1] form output 1's range, and
                                                            // OUT2[2] and OUT2[3] form output 2's. They are
                                                            // printed without spaces, for example 0~100.
                                                            labelInfo_OUT1_Range.Text = OUT2[0] +"~"+OUT2[1];
                                                            labelInfo_OUT2_Range.Text = OUT2[2] + "~" + OUT2[3];
                                                        
                                                        
                        }
                        else
                        {
                            labelInfo_OUT1_Range.Text =labelInfo_OUT2_Range.Text="N/A";
                        }
                        // The labels are made visible whether or not the read succeeded. On
                        // failure they read N/A.
                        labelInfo_OUT1_Range.Visible = labelInfo_OUT2_Range.Visible =true;
                        label110.Visible = label111.Visible = true;
                    }
                    else
                    {
                        labelInfo_OUT1_Range.Visible = labelInfo_OUT2_Range.Visible = false;
                        label110.Visible = label111.Visible =false;
                    }
                }
                


                //若通訊異常，設定「寫入」和「重新取得」按鈕為無法使用。 
                buttonInfo_Write.Enabled = flagConfigurable;
                buttonInfo_Open.Enabled = flagConfigurable;
                // This runs after the buttons are set and may start the display timer regardless
                // of flagConfigurable.
                InitTimerDisplay();
            }
            else if (SelectedPageName == "tabPageFactory")
            {
                // The factory page stops polling and refreshes the title. The title then drops its
                // '*' marker, since the timer is no longer enabled.
                timerDisplay.Stop();
                InitFormTitle();
                // Both analog-output calibration buttons are re-enabled, and the calibration
                // button's caption is reset each time the page is entered.
                buttonAnalogOutputCalibPoint.Enabled = true;
                buttonAnalogOutputCalib.Enabled = true;
                buttonAnalogOutputCalib.Text = "Enable";

                factory_update_mnf_label();
            }
            #region ENG_tab init
            else if (SelectedPageName == "tabPageENG_1")
            {
                if (ThsController.portOpen)
                {

                    // Unlock is requested before the engineering registers are read, and its
                    // result is not checked.
                    ThsController.ths_factory_unlock();

                    short[] td = new short[2];
                    // Two signed 16-bit values are read from Regs.DPmax: td[0] goes to the maximum
                    // box and td[1] to the minimum box. The read's result is not checked.
                    Modbus_Poll.modbus.ReadInt16(ThsController.unitTargetStationID, Regs.DPmax, 2, ref td);
                    textBox_ENG1_Td_max.Text = td[0].ToString();
                    textBox_ENG1_Td_min.Text = td[1].ToString();

                    //temperature converter Tb and Ts
                    float[] temp = new float[2] { 0.5F, 0.5F };
                    // This address holds two floats: temp[0] fills the Tb box and temp[1] the Ts
                    // box.
                    Modbus_Poll.modbus.ReadFloat(ThsController.unitTargetStationID, 40984, 2, ref temp);
                    // If either coefficient is not a number (NaN or infinite, as an erased register
                    // reads), both are set to zero and written to the device, so the page never
                    // shows or keeps such a value.
                    if (float.IsNaN(temp[0]) || float.IsInfinity(temp[0]) || float.IsNaN(temp[1]) || float.IsInfinity(temp[1]))
                    {
                        temp[0] = temp[1] = 0.0F;
                        Modbus_Poll.modbus.WriteFloat(ThsController.unitTargetStationID, 40984, 2, temp);
                    }
                    // Values are shown with float.ToString under the current culture.
                    textBox_ENG1_TempCoeffi_Tb.Text = temp[0].ToString();
                    textBox_ENG1_TempCoeffi_Ts.Text = temp[1].ToString();

                    //temperature converter
                    float temp_single = 0.0F;
                    Modbus_Poll.modbus.ReadSingleFloat(ThsController.unitTargetStationID, 40992, ref temp_single);
                    // The RH adjustment value gets the same check. A value that fails it is reset
                    // to zero on the device as well.
                    if (float.IsNaN(temp_single) || float.IsInfinity(temp_single))
                    {
                        temp_single = 0.0F;
                        Modbus_Poll.modbus.WriteSingleFloat(ThsController.unitTargetStationID, 40992, temp_single);
                    }
                    // The adjusted RH value, zeroed above if it failed the check, is shown in its
                    // text box.
                    textBox_ENG1_adjRH.Text = temp_single.ToString();

                    //read adjust RH function state
                    bool state = false;
                    // The whole status word is kept in the eng1_checkflag_status field, and bit 1
                    // (value 2) drives the adjust-RH toggle. Example: 0x0003 gives true and 0x0001
                    // gives false. If the read fails, state stays false.
                    if (Modbus_Poll.modbus.ReadSingleUInt16(ThsController.unitTargetStationID, 512, ref eng1_checkflag_status))
                    {
                        state = (eng1_checkflag_status & 1 << 1) != 0;
                    }
                    buttonENG1_adjRH_Enable.ActiveState = state;
                }
                else
                {
                    // With the port closed the toggle is shown off, while the text boxes keep
                    // their previous contents.
                    buttonENG1_adjRH_Enable.ActiveState = false;
                }
                 
            }
            else if (SelectedPageName == "tabPageENG_2")
            {
                // The ENG_2 page only stops polling and refreshes the title.
                timerDisplay.Stop();
                InitFormTitle();
            }
            else if (SelectedPageName == "tabPageENG_3")
            {
                //select method of measuring RH' 2-point calibration initialize.
                if (ThsController.portOpen)
                {
                    // Method 0 is sent for this page and method 1 for tabPageENG_5, so moving
                    // between the two pages switches the device's RH' calibration method. After
                    // the error message the page stays in use.
                    if (!ThsController.ths_factory_command((ushort)FactoryCommand.sensorCalibrationSelectedMethod, 0))
                    {
                        //method is select fixed clock 
                        System.Windows.Forms.MessageBox.Show("Modbus Communication Error, Method Selection Failed, Continue?", "Modbus Error", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    }
                }
            }
            else if (SelectedPageName == "tabPageENG_4")
            {
                // The filter check handler runs directly, as if its button had been pressed.
                buttonENG2_Filter_Check_Click(null, null);//默认按一次读取温度滤波器度思路
            }
            else if (SelectedPageName == "tabPageENG_5")
            {
                //select method of measuring RH' BK2-point v.s. interpolation.
                if (ThsController.portOpen)
                {
                    //method is selected with locked clock 
                    if (!ThsController.ths_factory_command((ushort)FactoryCommand.sensorCalibrationSelectedMethod, 1))
                    {
                        System.Windows.Forms.MessageBox.Show("Modbus Communication Error, Method Selection Failed, Continue?", "Modbus Error", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    }
                    // RH reference points are loaded only when InterbBookRH_DataCount is 0, so
                    // re-entering the page does not reload points already held.
                    if (InterbBookRH_DataCount == 0) { ModbusToUI(true); }
                    // The current readings are then queried through the Read handler, called with
                    // null arguments.
                    buttonAC2_Ctrl_Read_Click(null, null);//查询读数

                    float temp = 0.0F;
                    if (Modbus_Poll.modbus.ReadSingleFloat(ThsController.unitTargetStationID, 1084, ref temp))
                    {
                        // This is the same reset as on the calibration tab: the averaging window
                        // starts over from this single reading.
                        _calib_Hraw_count = 0; //reset RH' count
                        _calib_Hraw_index = 0;
                        for (int k = 0; k < _calib_Hraw_window.Length; k++)
                        {
                            _calib_Hraw_window[k] = temp;
                        }
                        // On this page the label is RH', shown with four decimals, where the
                        // calibration tab uses K'.
                        labelRHNow2.Text = "RH' " + temp.ToString("F4") + "%";
                    }
                    else
                    {
                        labelRHNow2.Text = "N/A";
                    }

                    // Timer setup happens only inside the open-port branch, so with the port
                    // closed this page does nothing.
                    InitTimerDisplay();
                }

                
            }

            #endregion 
            //離開
            updateStatusLabel();
        }
        /// <summary>
        /// The window title is rebuilt from scratch on each call: a fixed program string, plus the
        /// station number when the port is open, plus '*' when the display timer is enabled and the
        /// plot is initialised. Example: station 3 with polling running ends in 'Station 3*'.
        /// </summary>
        private void InitFormTitle()
        {
            this.Text = "";
            if (ThsController.portOpen)
            {
                this.Text += "renleTo-THM86/87,THM80X-UI-20191118-1.0.4  Station " + ThsController.unitTargetStationID.ToString();
                // The marker needs both conditions: a running timer with no initialised plot gets
                // no '*'.
                if (this.timerDisplay.Enabled && this._plot_init == true)
                {
                    this.Text += "*";
                }
            }
            else
            {
                // With the port closed, only the fixed string is shown, without the station
                // number.
                this.Text += "renleTo-THM86/87,THM80X-UI-20191118-1.0.4";
            }
            if (this.Text == null) { this.Text = ""; }
        }
        /// <summary>
        /// Enable display timer base on conn status
        ///  check output before start display
        /// </summary>
        private void InitTimerDisplay()
        {
            // With the port closed nothing happens; in particular, the timer is not stopped here.
            if (ThsController.portOpen)
            {
                // This is the same configuration check as on the display tab: the timer is enabled
                // only if every enabled output's configuration reads back. With both outputs
                // disabled the flag stays false and the timer is still enabled.
                bool flagNoOutput = false;
                //更新輸出值的顯示狀態
                if (ThsController.unitEnableOutput1)
                {
                    groupBoxOut1.Enabled = true;
                    if (!output1_read_config()) { flagNoOutput = true; }
                }
                else { groupBoxOut1.Enabled = false; }
                if (ThsController.unitEnableOutput2)
                {
                    groupBoxOut2.Enabled = true;
                    if (!output2_read_config()) { flagNoOutput = true; }
                }
                else { groupBoxOut2.Enabled = false; }
                if (!flagNoOutput)
                {
                    // The timer is never disabled on the failure path; a timer that is already
                    // running keeps running.
                    this.timerDisplay_Enable();
                }
            }
        }
        //Event hander
        private void configToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //拒絶 Boradcast Switch
                        this.buttonBroadcast_SW.ActiveState = this.buttonLinearBroadcast.ActiveState = false;
                        // Both broadcast toggles are forced off and their handlers run, so the
                        // broadcast modes are ended before the port settings can change.
                        this.buttonLinearBroadcast_Click(null, null);//確保關閉
                        this.buttonBroadcast_SW_Click(null, null);//確保關閉

           // The Modbus echo test is stopped only if it is running. Its flag is cleared before
           // ModbusEchoTest(false) is called.
           if(bModbusEchoTest_Enable)
           {
            this.bModbusEchoTest_Enable = false;
            this.ModbusEchoTest(false);
            }
            
             
             
            ThsController.objectOpenMenuItem = this.openToolStripMenuItem;
            using (FormInterface dialog = new FormInterface())
            {
                // The flag is reset before each dialog, so a cancellation from an earlier dialog
                // is not read as this one's.
                ThsController.portDialogCancelled = false;
                dialog.ShowDialog(this);
                // If the dialog sets portDialogCancelled, the method returns here without
                // refreshing the combo boxes, the buttons, the title or the status.
                if (ThsController.portDialogCancelled)
                {
                    return;
                }
                // The dialog's outcome is judged by whether the Modbus port is open afterwards,
                // not by ShowDialog's return value.
                if (Modbus_Poll.modbus.IsOpen())
                {
                    // The combo boxes are cleared before refilling, so opening repeatedly does not
                    // duplicate entries. The two output quantity boxes get physical_quantitys, and
                    // the four display-slot boxes get physical_quantitys_LCD.
                    this.comboBoxQuantity1.Items.Clear();
                    this.comboBoxQuantity2.Items.Clear();
                    foreach (string myQ in ThsController.physical_quantitys)
                    {
                        this.comboBoxQuantity1.Items.Add(myQ);
                        this.comboBoxQuantity2.Items.Add(myQ);
                    }
                    this.comboBoxSetDisp_S1.Items.Clear();
                    this.comboBoxSetDisp_S2.Items.Clear();
                    this.comboBoxSetDisp_S3.Items.Clear();
                    this.comboBoxSetDisp_S4.Items.Clear();
                    foreach (string myQ in ThsController.physical_quantitys_LCD)
                    {
                        this.comboBoxSetDisp_S1.Items.Add(myQ);
                        this.comboBoxSetDisp_S2.Items.Add(myQ);
                        this.comboBoxSetDisp_S3.Items.Add(myQ);
                        this.comboBoxSetDisp_S4.Items.Add(myQ);
                    }
                    this.buttonOutputApply1.Enabled = true;
                    this.buttonOutputApply2.Enabled = true;
                    this.buttonOutputRead1.Enabled = true;
                    this.buttonOutputRead2.Enabled = true;

                    InitTimerDisplay();
                    // For tabPageOutput the re-init is skipped. That branch would only re-read the
                    // measurement range and call InitTimerDisplay, which has just run.
                    if (this.tabControlMain.SelectedTab.Name != "tabPageOutput")
                    {
                        InitSelectedTab(this.tabControlMain.SelectedTab.Name); 
                        //當Port Setting改變時，立即更新主畫面，避免出現「主畫面開了但是Port關閉」情況
                    }
                }
                else
                {
                    // If the port is not open after the dialog, the output apply and read buttons
                    // are disabled, and the tab is not re-initialised.
                    this.buttonOutputApply1.Enabled = false;
                    this.buttonOutputApply2.Enabled = false;
                    this.buttonOutputRead1.Enabled = false;
                    this.buttonOutputRead2.Enabled = false;
                }
            }
            // This is reached whenever the dialog was not cancelled, whether or not the port ended
            // up open.
            InitFormTitle();
            ThsController.ctrlStatus = "Open Port";
            updateStatusLabel();
        }
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //拒絶 Boradcast Switch
                 this.buttonBroadcast_SW.ActiveState = this.buttonLinearBroadcast.ActiveState = false;
                        this.buttonLinearBroadcast_Click(null, null);//確保關閉
                        this.buttonBroadcast_SW_Click(null, null);//確保關閉

                if(bModbusEchoTest_Enable)
                {
                this.bModbusEchoTest_Enable= false;
                this.ModbusEchoTest(false);
                }
            //統一用 Modbus RTU 開關埠
            if (ThsController.portOpen)      //關閉埠
            {
                // When closing, the menu text and timer change only if Close succeeds. portOpen is
                // re-read from the port below either way.
                if (Modbus_Poll.modbus.Close())
                {
                    openToolStripMenuItem.Text = "&Open";
                    timerDisplay.Stop();
                }
            }
            else if (Modbus_Poll.modbus.Open(ThsController.portName, ThsController.portRate, 8, ThsController.portParity, ThsController.portStopBits, ThsController.portReadTimeout, ThsController.portWriteTimeout, ThsController.portMaxTrial, ThsController.port485))//開啟埠
            {
                // Open succeeded with 8 data bits and the stored parity, stop bits, timeouts,
                // trial count and port485 setting. Station ID checking follows the same port485
                // flag.
                Modbus_Poll.modbus.CheckStationID = ThsController.port485;
                openToolStripMenuItem.Text = "Cl&ose";
                // portOpen is set here, before InitTimerDisplay and InitSelectedTab below, because
                // both check it and would skip their reads while it is false.
                ThsController.portOpen = Modbus_Poll.modbus.IsOpen();
                //寫下物理量到 Combox Text
                this.comboBoxQuantity1.Items.Clear();
                // As in the Config handler, the combo boxes are cleared and refilled from the two
                // quantity lists.
                this.comboBoxQuantity2.Items.Clear();
                foreach (string myQ in ThsController.physical_quantitys)
                {
                    this.comboBoxQuantity1.Items.Add(myQ);
                    this.comboBoxQuantity2.Items.Add(myQ);
                }
                this.comboBoxSetDisp_S1.Items.Clear();
                this.comboBoxSetDisp_S2.Items.Clear();
                this.comboBoxSetDisp_S3.Items.Clear();
                this.comboBoxSetDisp_S4.Items.Clear();
                foreach (string myQ in ThsController.physical_quantitys_LCD)
                {
                    this.comboBoxSetDisp_S1.Items.Add(myQ);
                    this.comboBoxSetDisp_S2.Items.Add(myQ);
                    this.comboBoxSetDisp_S3.Items.Add(myQ);
                    this.comboBoxSetDisp_S4.Items.Add(myQ);
                }
                InitTimerDisplay();
                if (this.tabControlMain.SelectedTab.Name != "tabPageOutput")
                {
                    InitSelectedTab(this.tabControlMain.SelectedTab.Name);
                }
            }
            // portOpen is re-synced from the actual port state after every path, including a
            // failed Open or Close, and the output buttons follow it.
            ThsController.portOpen = Modbus_Poll.modbus.IsOpen();
            if (ThsController.portOpen)
            {
                this.buttonOutputApply1.Enabled = true;
                this.buttonOutputApply2.Enabled = true;
                this.buttonOutputRead1.Enabled = true;
                this.buttonOutputRead2.Enabled = true;
            }
            else
            {
                this.buttonOutputApply1.Enabled = false;
                this.buttonOutputApply2.Enabled = false;
                this.buttonOutputRead1.Enabled = false;
                this.buttonOutputRead2.Enabled = false;
            }
            InitFormTitle();
            ThsController.ctrlStatus = "Open Port";
            updateStatusLabel();
        }
        private void aaboutToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // The About box is shown modally, and the factory check runs after it closes.
            UI05.AboutBox myAB = new UI05.AboutBox();
            
            
            myAB.ShowDialog();
            // bFactoryMode makes this one-way and run once: the tabs and the DAC menu item are
            // added the first time factoryModeEnabled is seen set. Nothing here removes them
            // again.
            if (bFactoryMode == false && ThsController.factoryModeEnabled)
            {
                // The six pages are appended to the end of the tab strip in this order.
                this.tabControlMain.Controls.Add(this.tabPageFactory);
                this.tabControlMain.Controls.Add(this.tabPageENG_1);
                this.tabControlMain.Controls.Add(this.tabPageENG_2);
                this.tabControlMain.Controls.Add(this.tabPageENG_3);
                this.tabControlMain.Controls.Add(this.tabPageENG_4);
                this.tabControlMain.Controls.Add(this.tabPageENG_5);
                this.bFactoryMode = true;
                // Factory-only controls on the Info and other pages become visible. They are
                // enabled or disabled elsewhere, for example Write and Open by the Info tab's
                // flagConfigurable.
                this.labelInfo_SensorType.Visible = labelInfo_SensorTypeLabel.Visible = true;
                this.buttonInfo_Write.Visible = buttonInfo_Open.Visible = true;
                this.groupBox10.Visible = true;
                this.buttonInterpolTM_Backup.Visible = true;
                this.buttonInterpolRH_Backup.Visible = true;
                this.labelModbusTestItem.Visible = true;
                this.labelModbusTestResult.Visible = true;
                this.buttonModbusTest.Visible = true;
                this.buttonModbusTest_Reset.Visible = true;


                // The menu item is created at runtime under File and wired to
                // Menu_Set_DAC_Points_ClickHandler. Its Tag holds a longer description than its
                // Text.
                ToolStripMenuItem ms = new ToolStripMenuItem();
                ms.Name = "dynamicItem";
                ms.Tag = "Specify DAC Calibration Points";
                ms.Text = "Set DAC Calib Points";
                ms.Click += new EventHandler(Menu_Set_DAC_Points_ClickHandler);
                this.fileToolStripMenuItem.DropDownItems.Add(ms);

            }
        }
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The main form is closed through Form.Close, so its closing events still run.
            this.Close();
        }
        //選單 Plot Item
        private void LockTabStripMenuItem_CheckStateChanged(object sender, EventArgs e)
        {
            // plot_lock_tab mirrors the menu item's check state, both on checking and on
            // unchecking.
            if (LockTabStripMenuItem.CheckState == CheckState.Checked)
            {
                plot_lock_tab = true;
            }
            else
            {
                plot_lock_tab = false;
            }
        }
        //選單 event handler for factory mode
        private void Menu_Set_DAC_Points_ClickHandler(Object sender, EventArgs e)
        {
            // Loading happens before the SetDAC dialog is created, and its result is not checked
            // here.
            ThsController.LoadDACPoints();//load file and check validation
            UI05.Calib.SetDAC myFM = new UI05.Calib.SetDAC();
            // The dialog is shown modally, without an owner form passed.
            myFM.ShowDialog();
        }
    }
}
