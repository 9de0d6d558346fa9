/*
 * Lets a user edit two ten-row interpolation tables in grids and move them to and from the device
 * over Modbus through Modbus_Poll.modbus and ThsController. One table holds unit and standard
 * temperatures; the other holds unit humidity, Td and Ts. A write packs a table into twenty
 * floats, unit values first and reference values second. For the humidity table, each row's Td and
 * Ts are also scaled by 100 and written to two blocks of borrowed integer registers before the
 * float table. Other handlers start, stop, read and reset sensor calibration, chart the
 * calibration log, and send raw factory commands from sliders, and piecewise-linear helpers map
 * values through sorted calibration points with constant-offset ends.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Ctrl_Profile;

namespace UI01
{
    public partial class FormMain : Form
    {
        #region Interpolation
        /// <summary>
        /// Reads the first ten rows of one grid (true picks dataGridViewRH, false dataGridViewTM),
        /// builds the float table and writes it, returning true only when every write succeeded.
        /// Each cell value is cast to string, so cells must hold a string or null, and the grid
        /// needs at least ten rows. On success ctrlStatus is set and ModbusToUI is called with the
        /// same flag, except where _modbus_calib_update suppresses it.
        /// </summary>
        private bool UIToModbus(bool bType)
        {
            ushort StartAddress;
            DataGridView dataGridView;

            if (bType)
            {   //RH
                StartAddress = (ushort)Ctrl_Profile.RegFactoryAddress.formulaH;
                dataGridView = dataGridViewRH;
                //數據準備    
                float[] input = new float[10 + 10];
                // input holds the ten unit humidities in 0..9 and the ten reference values in
                // 10..19, matching the 20-float write from formulaH. Td_0x0280 and Ts_0x0200 carry
                // each row's temperatures in hundredths for the borrowed registers.
                short[] Td_0x0280 = new short[10];
                short[] Ts_0x0200 = new short[10];

                for (int i = 0; i < 10; i++)
                {
                    float uiHunit = ObjectToFloat((string)dataGridView.Rows[i].Cells[0].Value);
                    float uiTd = ObjectToFloat((string)dataGridView.Rows[i].Cells[1].Value);
                    float uiTs = ObjectToFloat((string)dataGridView.Rows[i].Cells[2].Value);
                    // A row counts only when all three cells parse; a partly filled row is sent as
                    // unused.
                    if (!float.IsNaN(uiHunit) && !float.IsNaN(uiTd) && !float.IsNaN(uiTs))
                    {
                        input[i] = uiHunit;
                        // The reference half is not typed in: it is what ThsController.humicalc_rh
                        // returns for the row's Td and Ts with a fixed 1013.25 pressure argument.
                        input[i + 10] = ThsController.humicalc_rh(uiTd, uiTs, 1013.25f);
                        // Scaling by 100 keeps two decimals, e.g. 25.37 becomes 2537;
                        // Convert.ToInt16 rounds to the nearest whole number and throws
                        // OverflowException outside -327.68..327.67.
                        Td_0x0280[i] = System.Convert.ToInt16(uiTd * 100f);
                        Ts_0x0200[i] = System.Convert.ToInt16(uiTs * 100f);
                    }
                    else
                    {
                        input[i] = input[i + 10] = ObjectToFloat(null);
                        // -1 marks an unused row in both register sets, the same marker
                        // borrow_regs_read leaves after a failed read.
                        Td_0x0280[i] = Ts_0x0200[i] = -1;
                    }
                }
                //寫Port    
                if (borrow_regs_write(Td_0x0280, Ts_0x0200))
                {
                    // The float table is written only after both borrowed-register blocks succeed.
                    // If the float write fails, the borrowed registers already hold the new Td and
                    // Ts.
                    if (Modbus_Poll.modbus.WriteFloat(ThsController.unitTargetStationID, StartAddress, 10 + 10, input))
                    {
                        ThsController.ctrlStatus = "Write Interpolation Table";
                        //-----------------
                        if (!_modbus_calib_update)
                        {
                            // While _modbus_calib_update is true, this write skips ModbusToUI. The
                            // flag is cleared after each successful write, so it affects a single
                            // write.
                            ModbusToUI(bType);
                        }
                        _modbus_calib_update = false;
                        //-----------------
                        return true;
                    }
                }
            }
            else
            {   //TM
                // The temperature rows go straight into the two halves, with no borrowed
                // registers, and a successful write always calls ModbusToUI.
                StartAddress = (ushort)Ctrl_Profile.RegFactoryAddress.formulaT;
                dataGridView = dataGridViewTM;

                //數據準備    
                float[] input = new float[10 + 10];
                for (int i = 0; i < 10; i++)
                {
                    float unit = ObjectToFloat((string)dataGridView.Rows[i].Cells[0].Value);
                    float std = ObjectToFloat((string)dataGridView.Rows[i].Cells[1].Value);
                    // As for humidity, both cells must parse or the row is sent as unused.
                    if (!float.IsNaN(unit) && !float.IsNaN(std))
                    {
                        input[i] = unit;
                        input[i + 10] = std;
                    }
                    else
                    {
                        input[i] = input[i + 10] = ObjectToFloat(null);
                    }
                }
                //寫Port    
                if (Modbus_Poll.modbus.WriteFloat(ThsController.unitTargetStationID, StartAddress, 10 + 10, input))
                {
                    ThsController.ctrlStatus = "Write Interpolation Table";
                    ModbusToUI(bType);
                    return true;
                }
            }
            // Reached when any write in either branch fails; ctrlStatus and the grid are left
            // unchanged.
            return false;
        }
        /// <summary>
        /// Reads a table back as text pairs into DataArray from Index on, which needs at least
        /// Index + 20 slots. Inputs come from formulaH or formulaT and outputs from formulaHx or
        /// formulaTx, ten floats each. Only pairs whose input is not NaN are copied, packed from
        /// Index, so skipped pairs leave "''" placeholders at the end. For example, with entries 0
        /// and 2 valid and 1 NaN, Index..Index+3 get pairs 0 and 2 and the other sixteen slots keep
        /// the placeholder.
        /// </summary>
        private bool ModbusToDataArray(bool bType, ref string[] DataArray, int Index)
        {
            ushort StartAddress, StartAddress2;
            if (bType)
            {   //RH
                StartAddress = (ushort)Ctrl_Profile.RegFactoryAddress.formulaH;
                StartAddress2 = (ushort)Ctrl_Profile.RegFactoryAddress.formulaHx;
            }
            else
            {   //TM
                StartAddress = (ushort)Ctrl_Profile.RegFactoryAddress.formulaT;
                StartAddress2 = (ushort)Ctrl_Profile.RegFactoryAddress.formulaTx;
            }

            // count advances on its own, so Index still marks the block start when the read values
            // are packed.
            int count = Index;
            for (int i = 0; i < 10; i++)
            {
                DataArray[count++] = "''";
                DataArray[count++] = "''";
            }
            //讀Port    
            float[] input = new float[10]; float[] output = new float[10];

            // The second read runs only if the first succeeds; on any failure false is returned
            // with all twenty placeholders in place.
            if (Modbus_Poll.modbus.ReadFloat(ThsController.unitTargetStationID, StartAddress, 10, ref input)
                && Modbus_Poll.modbus.ReadFloat(ThsController.unitTargetStationID, StartAddress2, 10, ref output))
            {
                for (int i = 0; i < 10; i++)
                {
                    if (!float.IsNaN(input[i]))
                    {
                        DataArray[Index++] = FloatToString(input[i]);
                        DataArray[Index++] = FloatToString(output[i]);
                    }
                }
                // Index is a value parameter, so the caller's index does not move with the
                // packing.
                return true;
            }
            return false;
        }
        /// <summary>
        /// Blanks the editable cells of the first ten rows of one grid and clears their row error
        /// text; nothing is sent to the device.
        /// </summary>
        private void ClearUI(bool bType)
        {
            DataGridView dataGridView;
            if (bType)
            {   //RH
                dataGridView = dataGridViewRH;
                for (int i = 0; i < 10; i++)
                {
                    dataGridView.Rows[i].Cells[0].Value = "";
                    dataGridView.Rows[i].Cells[1].Value = "";
                    dataGridView.Rows[i].Cells[2].Value = "";
                    dataGridView.Rows[i].ErrorText = null;
                }
            }
            else
            {   //TM
                dataGridView = dataGridViewTM;
                for (int i = 0; i < 10; i++)
                {
                    dataGridView.Rows[i].Cells[0].Value = "";
                    dataGridView.Rows[i].Cells[1].Value = "";
                    dataGridView.Rows[i].ErrorText = null;
                }
            }
        }
        /// <summary>
        /// Fills the ten-entry nTs and nTd from two register blocks. Eight Ts values come from
        /// vaporZero. Twelve values come from resetOptionRegister: the first two are Ts[8] and
        /// Ts[9] and the other ten are Td[0..9]. The second block is read only if the first
        /// succeeds, and on failure every element of both arrays becomes -1 and false is returned.
        /// </summary>
        private bool borrow_regs_read(ref short[] nTd, ref short[] nTs)
        {
            //讀Port    
            short[] borrow_regs = new short[12];
            if (Modbus_Poll.modbus.ReadInt16(ThsController.unitTargetStationID,
                (ushort)Ctrl_Profile.RegFactoryAddress.vaporZero,
                8, ref nTs) //Borrow 0x0204~0x020B, Total 8 short/u16/byte2
                && Modbus_Poll.modbus.ReadInt16(ThsController.unitTargetStationID,
                (ushort)Ctrl_Profile.RegFactoryAddress.resetOptionRegister,
                12, ref borrow_regs)//Borrow 0xA000~A00B, Total 12 short/u16/byte2
                )
            {
                nTs[8] = borrow_regs[0];  //0xA000
                nTs[9] = borrow_regs[1];  //0xA001
                for (int i = 2; i < 12; i++)
                    nTd[i - 2] = borrow_regs[i];//0xA002~0xA00B

                return true;
            }
            else
            {
                for (int i = 0; i < nTd.Length; i++) nTd[i] = -1;
                for (int i = 0; i < nTs.Length; i++) nTs[i] = -1;
                return false;
            }
        }
        /// <summary>
        /// Reverse of borrow_regs_read: Ts[0..7] go to the vaporZero block, and Ts[8], Ts[9]
        /// followed by Td[0..9] form the twelve registers at resetOptionRegister. The second block
        /// is written only if the first succeeds, so false can follow a completed first write.
        /// </summary>
        private bool borrow_regs_write(short[] nTd, short[] nTs)
        {
            //寫Port    
            short[] borrow_regs = new short[12];
            borrow_regs[0] = nTs[8];
            borrow_regs[1] = nTs[9];
            for (int i = 0; i < 10; i++) borrow_regs[i + 2] = nTd[i];

            if (Modbus_Poll.modbus.WriteInt16(ThsController.unitTargetStationID,
                (ushort)Ctrl_Profile.RegFactoryAddress.vaporZero,
                8, nTs) //Borrow 0x0204~0x020B, Total 8 short/u16/byte2
                && Modbus_Poll.modbus.WriteInt16(ThsController.unitTargetStationID,
                (ushort)Ctrl_Profile.RegFactoryAddress.resetOptionRegister,
                12, borrow_regs)//Borrow 0xA000~A00B, Total 12 short/u16/byte2
                )
            {
                return true;
            }
            else return false;
        }
        #endregion Interpolation

        #region Control

        /// <summary>
        /// The temperature read, write and clear buttons pass false to pick dataGridViewTM in the
        /// shared helpers.
        /// </summary>
        private void buttonInterpolTM_Read_Click(object sender, EventArgs e)
        {
            ModbusToUI(false);
        }

        private void buttonInterpolTM_Write_Click(object sender, EventArgs e)
        {
            UIToModbus(false);
        }

        private void buttonInterpolTM_Clear_Click(object sender, EventArgs e)
        {
            ClearUI(false);
        }

        #region InterpolationTable-TM



        /// <summary>
        /// An empty cell is accepted. Any other text must parse with float.TryParse under the
        /// current culture, or e.Cancel keeps the cell in edit mode and the row shows the error. A
        /// valid or empty value clears the row error.
        /// </summary>
        private void dataGridViewTM_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            string strValue = e.FormattedValue.ToString();
            if (strValue != "")
            {
                float value;
                if (!float.TryParse(strValue, out value))
                {
                    e.Cancel = true;
                    dataGridViewTM.Rows[e.RowIndex].ErrorText = "the value must be a float number";
                    return;
                }
                dataGridViewTM.Rows[e.RowIndex].ErrorText = "";
                return;
            }
            dataGridViewTM.Rows[e.RowIndex].ErrorText = "";
        }
        /// <summary>
        /// A row is either fully empty or complete. With both cells empty the error is cleared;
        /// otherwise the missing columns are named, e.g. a filled unit and empty standard gives
        /// "Tstd can not empty". The text only marks the row and does not stop editing elsewhere.
        /// </summary>
        private void dataGridViewTM_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            string strUnit = ObjectToString(dataGridViewTM.Rows[e.RowIndex].Cells[0].Value);
            string strStd = ObjectToString(dataGridViewTM.Rows[e.RowIndex].Cells[1].Value);
            if (strUnit == "" && strStd == "")
            {
                dataGridViewTM.Rows[e.RowIndex].ErrorText = null;
                return;
            }
            string strErrTxt = "";
            int iErrorQty = 0;
            if (strUnit == "") { strErrTxt = "Tunit "; iErrorQty++; }
            if (strStd == "") { strErrTxt += "Tstd "; iErrorQty++; }
            if (iErrorQty > 0)
            {
                strErrTxt += "can not empty";
                dataGridViewTM.Rows[e.RowIndex].ErrorText = strErrTxt;
            }
            else
                dataGridViewTM.Rows[e.RowIndex].ErrorText = null;
        }

        /// <summary>
        /// Same check as dataGridViewTM_CellEndEdit, run when leaving the row; e.Cancel is never
        /// set, so an incomplete row can still be left.
        /// </summary>
        private void dataGridViewTM_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            string strUnit = ObjectToString(dataGridViewTM.Rows[e.RowIndex].Cells[0].Value);
            string strStd = ObjectToString(dataGridViewTM.Rows[e.RowIndex].Cells[1].Value);
            if (strUnit == "" && strStd == "")
            {
                dataGridViewTM.Rows[e.RowIndex].ErrorText = null;
                return;
            }
            string strErrTxt = "";
            int iErrorQty = 0;
            if (strUnit == "") { strErrTxt = "Tunit "; iErrorQty++; }
            if (strStd == "") { strErrTxt += "Tstd "; iErrorQty++; }
            if (iErrorQty > 0)
            {
                strErrTxt += "can not empty";
                dataGridViewTM.Rows[e.RowIndex].ErrorText = strErrTxt;
            }
            else
                dataGridViewTM.Rows[e.RowIndex].ErrorText = null;
        }




        #endregion

        #region InterpolationTable-RH

        /// <summary>
        /// The humidity buttons pass true to the same helpers.
        /// </summary>
        private void buttonInterpolRH_Read_Click(object sender, EventArgs e)
        {
            ModbusToUI(true);
        }

        private void buttonInterpolRH_Write_Click(object sender, EventArgs e)
        {
            UIToModbus(true);
        }

        private void buttonInterpolRH_Clear_Click(object sender, EventArgs e)
        {
            ClearUI(true);
        }

        /// <summary>
        /// Same float check as dataGridViewTM_CellValidating, applied to the humidity grid.
        /// </summary>
        private void dataGridViewRH_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            string strValue = e.FormattedValue.ToString();
            if (strValue != "")
            {
                float value;
                if (!float.TryParse(strValue, out value))
                {
                    e.Cancel = true;
                    dataGridViewRH.Rows[e.RowIndex].ErrorText = "the value must be a float number";
                    return;
                }
                dataGridViewRH.Rows[e.RowIndex].ErrorText = "";
                return;
            }
            dataGridViewRH.Rows[e.RowIndex].ErrorText = "";
        }
        /// <summary>
        /// Once any cell in the row has text, Hunit and Td are required. With both empty but Ts
        /// set, the row shows "Hunit Td,std can not empty".
        /// </summary>
        private void dataGridViewRH_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            string strUnitRH = ObjectToString(dataGridViewRH.Rows[e.RowIndex].Cells[0].Value);
            string strTd = ObjectToString(dataGridViewRH.Rows[e.RowIndex].Cells[1].Value);
            string strTsAvg = ObjectToString(dataGridViewRH.Rows[e.RowIndex].Cells[2].Value);
            if (strUnitRH == "" && strTd == "" && strTsAvg == "")
            {
                dataGridViewRH.Rows[e.RowIndex].ErrorText = null;
                return;
            }
            string strErrTxt = "";
            int iErrorQty = 0;
            if (strUnitRH == "") { strErrTxt = "Hunit "; iErrorQty++; }
            // The sensor-temperature column is not checked here. It is filled as in RowValidating,
            // which Mono never raises.
            if (strTd == "") { strErrTxt += "Td,std "; iErrorQty++; }
            // _calib_Tsensor is written with two decimals, e.g. 24.6 becomes "24.60".
            if (strTsAvg == "") dataGridViewRH.Rows[e.RowIndex].Cells[2].Value = _calib_Tsensor.ToString("F2");

            if (iErrorQty > 0)
            {
                strErrTxt += "can not empty";
                dataGridViewRH.Rows[e.RowIndex].ErrorText = strErrTxt;
            }
            else
                dataGridViewRH.Rows[e.RowIndex].ErrorText = null;
        }

        /// <summary>
        /// Same rules as dataGridViewRH_CellEndEdit, including filling an empty Ts with
        /// _calib_Tsensor; e.Cancel is never set.
        /// </summary>
        private void dataGridViewRH_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            string strUnitRH = ObjectToString(dataGridViewRH.Rows[e.RowIndex].Cells[0].Value);
            string strTd = ObjectToString(dataGridViewRH.Rows[e.RowIndex].Cells[1].Value);
            string strTsAvg = ObjectToString(dataGridViewRH.Rows[e.RowIndex].Cells[2].Value);
            if (strUnitRH == "" && strTd == "" && strTsAvg == "")
            {
                dataGridViewRH.Rows[e.RowIndex].ErrorText = null;
                return;
            }
            string strErrTxt = "";
            int iErrorQty = 0;
            if (strUnitRH == "") { strErrTxt = "Hunit "; iErrorQty++; }
            if (strTd == "") { strErrTxt += "Td,std "; iErrorQty++; }
            if (strTsAvg == "") dataGridViewRH.Rows[e.RowIndex].Cells[2].Value = _calib_Tsensor.ToString("F2");

            if (iErrorQty > 0)
            {
                strErrTxt += "can not empty";
                dataGridViewRH.Rows[e.RowIndex].ErrorText = strErrTxt;
            }
            else
                dataGridViewRH.Rows[e.RowIndex].ErrorText = null;
        }

        #endregion

        /// <summary>
        /// Backup and recall send the factory backup or recall command with argument 2 for the
        /// temperature table and 3 for the humidity table, then report through ctrlStatus and
        /// updateStatusLabel.
        /// </summary>
        private void buttonInterpolTM_Backup_Click(object sender, EventArgs e)
        {
            if (ThsController.ths_factory_command((ushort)Ctrl_Profile.FactoryCommand.backup, 2))
                ThsController.ctrlStatus = "Backup TM Interpolation OK";
            else
                ThsController.ctrlStatus = "Backup TM Interpolation FAIL";
            updateStatusLabel();
        }

        private void buttonInterpolTM_Recall_Click(object sender, EventArgs e)
        {
            // ModbusToUI runs only after a successful recall, with false as the temperature
            // buttons use.
            if (ThsController.ths_factory_command((ushort)Ctrl_Profile.FactoryCommand.recall, 2))
            {
                ThsController.ctrlStatus = "Recall TM Interpolation OK";
                ModbusToUI(false);
            }
            else
                ThsController.ctrlStatus = "Recall TM Interpolation FAIL";
            updateStatusLabel();
        }

        private void buttonInterpolRH_Backup_Click(object sender, EventArgs e)
        {
            if (ThsController.ths_factory_command((ushort)Ctrl_Profile.FactoryCommand.backup, 3))
                ThsController.ctrlStatus = "Backup RH Interpolation OK";
            else
                ThsController.ctrlStatus = "Backup RH Interpolation FAIL";
            updateStatusLabel();
        }

        private void buttonInterpolRH_Recall_Click(object sender, EventArgs e)
        {
            if (ThsController.ths_factory_command((ushort)Ctrl_Profile.FactoryCommand.recall, 3))
            {
                ThsController.ctrlStatus = "Recall RH Interpolation OK";
                ModbusToUI(true);
            }
            else
                ThsController.ctrlStatus = "Recall RH Interpolation FAIL";
            updateStatusLabel();
        }

        /// <summary>
        /// Copies the toggle state into ThsController.modbusBroadcast. While it is on, auto-index
        /// is forced to Yes and both options are locked, and the title gets a broadcasting suffix
        /// only if the port is open. Turning it off restores the title through InitFormTitle and
        /// unlocks the options.
        /// </summary>
        private void buttonLinearBroadcast_Click(object sender, EventArgs e)
        {
            ThsController.modbusBroadcast = buttonLinearBroadcast.ActiveState;
            if (ThsController.modbusBroadcast)
            {
                radioButtonLinearAutoIndexYes.Checked = true;
                this.Text = "";
                if (ThsController.portOpen)
                {
                    this.Text += "renleTo-THM86/87,THM80X-UI-20191118-1.0.4 *Broadcasting Mode";
                }
                else
                {
                    this.Text += "renleTo-THM86/87,THM80X-UI-20191118-1.0.4";
                }
                this.Text = this.Text ?? "";
                radioButtonLinearAutoIndexYes.Enabled = false;
                radioButtonLinearAutoIndexNo.Enabled = false;
            }
            else
            {
                InitFormTitle();
                radioButtonLinearAutoIndexYes.Enabled = true;
                radioButtonLinearAutoIndexNo.Enabled = true;
            }
        }


        /// <summary>
        /// Sorts the first Count points by input ascending, carrying outputs along, then copies
        /// them into Book and zero-fills Book up to index 11. Inputs and Outputs are reordered in
        /// place, and Book needs at least twelve entries and at least Count. Count goes to
        /// InterbBookRH_DataCount only when Book is the same array object as InterbBookRH.
        /// </summary>
        private void InterBook_Init(double[] Inputs, double[] Outputs, int Count, ref InterPoint[] Book)
        {
            if (Book == InterbBookRH) InterbBookRH_DataCount = Count;
            int i, j;
            double input, output_tmp;
            // Exchange sort: input caches Inputs[i] and is refreshed after each swap, so slot i
            // ends with the smallest remaining input; inputs 30,10,20 become 10,20,30 with their
            // outputs moved alongside.
            for (i = 0; i < Count; i++)
            {
                input = Inputs[i];
                for (j = i + 1; j < Count; j++)
                {
                    if (input > Inputs[j])
                    {
                        Inputs[i] = Inputs[j];
                        Inputs[j] = input;
                        input = Inputs[i];
                        output_tmp = Outputs[i];
                        Outputs[i] = Outputs[j];
                        Outputs[j] = output_tmp;
                    }
                }
            }
            for (i = 0; i < Count; i++)
            {
                Book[i].Input = Inputs[i];
                Book[i].Output = Outputs[i];
            }
            // i equals Count here, so only the unused tail up to index 11 is cleared.
            for (; i < 12; i++)
            {
                Book[i].Input = 0;
                Book[i].Output = 0;
            }
        }
        /// <summary>
        /// Maps Input through the sorted points by piecewise-linear interpolation. With no points
        /// the value passes through; below the first or above the last point it is shifted by that
        /// point's output minus input. With points (10,12) and (20,25): 5 gives 7, 30 gives 35, and
        /// 15 gives 13/10*5+12 = 18.5.
        /// </summary>
        private double InterBook_Calib(double Input, InterPoint[] Book, int DataCount)
        {
            if (DataCount == 0) return Input;

            if (Input <= Book[0].Input) return Input + Book[0].Output - Book[0].Input;
            if (Input >= Book[DataCount - 1].Input) return Input + Book[DataCount - 1].Output - Book[DataCount - 1].Input;
            // The scan runs down from the second-to-last point, so the segment starts at the
            // highest input not above Input. With a repeated input the higher copy is met first,
            // so a zero-width segment is never divided by.
            for (int i = DataCount - 2; i >= 0; i--)
            {
                if (Input >= Book[i].Input)
                {
                    InterPoint P2 = Book[i + 1];
                    InterPoint P1 = Book[i];
                    double Output = (P2.Output - P1.Output) / (P2.Input - P1.Input) * (Input - P1.Input);
                    Output += P1.Output;
                    return Output;
                }
            }
            // A NaN Input fails every comparison above and is returned here unchanged.
            return Input;
        }
        /// <summary>
        /// Inverse of InterBook_Calib: searches by output and interpolates the input, with the same
        /// constant-offset ends. It needs outputs that rise with inputs, because Book is ordered by
        /// input only. With points (10,12) and (20,25), 18.5 maps back to 15.
        /// </summary>
        private double InterBook_DeCalib(double Output, InterPoint[] Book, int DataCount)
        {
            if (DataCount == 0) return Output;

            if (Output <= Book[0].Output) return Output + Book[0].Input - Book[0].Output;
            if (Output >= Book[DataCount - 1].Output) return Output + Book[DataCount - 1].Input - Book[DataCount - 1].Output;
            for (int i = DataCount - 2; i >= 0; i--)
            {
                if (Output >= Book[i].Output)
                {
                    InterPoint P2 = Book[i + 1];
                    InterPoint P1 = Book[i];
                    double Input = (P2.Input - P1.Input) / (P2.Output - P1.Output) * (Output - P1.Output);
                    Input += P1.Input;
                    return Input;
                }
            }
            return Output;
        }
        /// <summary>
        /// Stores Count in CalibBook_DataCount and sorts the first Count entries of the shared
        /// CalibBook_Input and CalibBook_Output arrays in place by input, in the same way as
        /// InterBook_Init.
        /// </summary>
        private void Interpol_Init(double[] Inputs, double[] Ouputs, int Count)
        {
            CalibBook_DataCount = Count;
            int i, j;
            double input, output_tmp;
            for (i = 0; i < Count; i++)
            {
                input = CalibBook_Input[i];
                for (j = i + 1; j < Count; j++)
                {
                    if (input > CalibBook_Input[j])
                    {
                        CalibBook_Input[i] = CalibBook_Input[j];
                        CalibBook_Input[j] = input;
                        input = CalibBook_Input[i];
                        output_tmp = CalibBook_Output[i];
                        CalibBook_Output[i] = CalibBook_Output[j];
                        CalibBook_Output[j] = output_tmp;
                    }
                }
            }
        }
        /// <summary>
        /// Same interpolation as InterBook_Calib over CalibBook_Input and CalibBook_Output, so
        /// Interpol_Init must have sorted them and set CalibBook_DataCount first.
        /// </summary>
        private double Interpol_Output(double Input)
        {
            if (CalibBook_DataCount == 0) return Input;

            if (Input <= CalibBook_Input[0]) return Input + CalibBook_Output[0] - CalibBook_Input[0];
            if (Input >= CalibBook_Input[CalibBook_DataCount - 1]) return Input + CalibBook_Output[CalibBook_DataCount - 1] - CalibBook_Input[CalibBook_DataCount - 1];
            for (int i = CalibBook_DataCount - 2; i >= 0; i--)
            {
                if (Input >= CalibBook_Input[i])
                {
                    double X1 = CalibBook_Input[i];
                    double X2 = CalibBook_Input[i + 1];
                    double Y1 = CalibBook_Output[i];
                    double Y2 = CalibBook_Output[i + 1];
                    double Output = (Y2 - Y1) / (X2 - X1) * (Input - X1);
                    Output += Y1;
                    return Output;
                }
            }
            return Input;
        }

        /// <summary>
        /// Does nothing while the port is closed, and the standard RH text must parse as a float.
        /// The single-point method is selected first, and if that fails the user may continue
        /// anyway.
        /// </summary>
        private void buttonAC_SC_Start_Click(object sender, EventArgs e)
        {
            if (ThsController.portOpen)
            {
                float f;
                bool bTrue = float.TryParse(textBoxAC_CstdRH.Text, out f);
                if (bTrue)
                {
                    DialogResult dialogResult;
                    if (!ThsController.ths_factory_command(
                        (ushort)Ctrl_Profile.FactoryCommand.sensorCalibrationSelectedMethod,
                        (ushort)Ctrl_Profile.AutoCalibrationMethod.SingleTp))
                    {
                        dialogResult = MessageBox.Show("Modbus Communication Error, Method Selection Failed, Continue?", "Modbus Error", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (dialogResult != DialogResult.Yes)
                            return;
                    }
                    // Sent in hundredths, e.g. 45.5 becomes 4550; Convert.ToUInt16 rounds and
                    // throws OverflowException for negatives or values above 655.35.
                    ushort uf = System.Convert.ToUInt16(f * 100f);
                    if (!ThsController.ths_factory_command((ushort)Ctrl_Profile.FactoryCommand.sensorCalibration, uf))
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
        /// Sends factory command 513 with 0, the same call as buttonAC_AC_Break_Click;
        /// buttonAC_AC_Start_Click sends 513 with 1.
        /// </summary>
        private void buttonAC_SC_Break_Click(object sender, EventArgs e)
        {
            if (!ThsController.ths_factory_command(513, 0))
            {
                MessageBox.Show("Modbus Communication Error, Write Factory Command Failed.", "Modbus Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonAC_SC_Read_Click(object sender, EventArgs e)
        {
            // The second read reuses the array, overwriting element 0.
            float[] RawReadArray = new float[4];

            // Four consecutive floats from singleTpRHref fill the standard RH, raw start, delta
            // and raw end boxes in that order, each with four decimals.
            if (Modbus_Poll.modbus.ReadFloat(ThsController.unitTargetStationID, (ushort)Ctrl_Profile.AutoCalibrationRegister.singleTpRHref, 4, ref RawReadArray))
            {
                textBoxAC_CstdRH.Text = RawReadArray[0].ToString("F4");
                textBoxAC_SC_Hraw_Start.Text = RawReadArray[1].ToString("F4");
                textBoxAC_CdeltaRH.Text = RawReadArray[2].ToString("F4");
                textBoxAC_SC_Hraw_End.Text = RawReadArray[3].ToString("F4");

                // If this second read fails, the raw-standard box keeps its text and no message is
                // shown.
                if (Modbus_Poll.modbus.ReadFloat(ThsController.unitTargetStationID, (ushort)Ctrl_Profile.AutoCalibrationRegister.SP_StandardRHRaw, 1, ref RawReadArray))
                    textBoxAC_CstdRHraw.Text = RawReadArray[0].ToString("F4");
            }
            else
            {
                MessageBox.Show("Modbus Communication Error, Read acOffset Failed.", "Modbus Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Nothing happens while the port is closed. Method 0 is selected before command 513 with
        /// 1; a failed selection can be overridden by the user, but a failed start stops with an
        /// error.
        /// </summary>
        private void buttonAC_AC_Start_Click(object sender, EventArgs e)
        {
            if (ThsController.portOpen)
            {
                if (!ThsController.ths_factory_command((ushort)Ctrl_Profile.FactoryCommand.sensorCalibrationSelectedMethod, 0))
                {
                    DialogResult dialogResult = MessageBox.Show("Modbus Communication Error, Method Selection Failed, Continue?", "Modbus Error", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dialogResult != DialogResult.Yes)
                        return;
                }
                if (!ThsController.ths_factory_command(513, 1))
                {
                    MessageBox.Show("Auto Calibration Can Not Start!", "Modbus Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
        }

        private void buttonAC_AC_Break_Click(object sender, EventArgs e)
        {
            if (!ThsController.ths_factory_command(513, 0))
            {
                MessageBox.Show("Modbus Communication Error, Write Factory Command Failed.", "Modbus Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonAC_AC_Read_Click(object sender, EventArgs e)
        {
            float[] RawReadArray = new float[5];

            // Four floats from Au_248_36CalRHrefCtrl_L fill raw start, raw end, delta and acOffset
            // in that order.
            if (Modbus_Poll.modbus.ReadFloat(ThsController.unitTargetStationID, (ushort)Ctrl_Profile.AutoCalibrationRegister.Au_248_36CalRHrefCtrl_L, 4, ref RawReadArray))
            {
                textBoxAC_AC_Hraw_Start.Text = RawReadArray[0].ToString("F4");
                textBoxAC_AC_Hraw_End.Text = RawReadArray[1].ToString("F4");
                textBoxAC_AdeltaRH.Text = RawReadArray[2].ToString("F4");
                textBoxAC_acOffset.Text = RawReadArray[3].ToString("F4");
            }
            else
            {
                MessageBox.Show("Modbus Communication Error, Read acOffset Failed.", "Modbus Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// calibReset takes 0 here and 1 in buttonAC_AC_Reset_Click. On success the matching read
        /// handler redisplays the values; it gets null arguments because neither read handler uses
        /// them.
        /// </summary>
        private void buttonAC_SC_Reset_Click(object sender, EventArgs e)
        {
            if (!ThsController.ths_factory_command((ushort)Ctrl_Profile.FactoryCommand.calibReset, 0))
            {
                MessageBox.Show("Modbus Communication Error, Write Factory Command Failed.", "Modbus Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            buttonAC_SC_Read_Click(null, null);
        }

        private void buttonAC_AC_Reset_Click(object sender, EventArgs e)
        {
            if (!ThsController.ths_factory_command((ushort)Ctrl_Profile.FactoryCommand.calibReset, 1))
            {
                MessageBox.Show("Modbus Communication Error, Write Factory Command Failed.", "Modbus Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            buttonAC_AC_Read_Click(null, null);
        }


        /// <summary>
        /// Builds the chart on the first call only, using bAutoCalibLogChart as the guard. Each
        /// call then reloads the log. A count of zero, or one above 100, leaves the
        /// existing points in place.
        /// </summary>
        private void buttonAC_LOG_READ_Click(object sender, EventArgs e)
        {
            if (!bAutoCalibLogChart)
            {
                try
                {
                    chart = new System.Windows.Forms.DataVisualization.Charting.Chart();
                    chart.Size = new System.Drawing.Size(1000 * 2 / 3, 212);
                    chart.Location = new System.Drawing.Point(10, 260 + 23);
                    this.Controls.Add(chart);//widnows form 增加chart
                    // A control has one parent, so adding the chart to tabPageENG_3 moves it there
                    // from this.Controls.
                    this.tabPageENG_3.Controls.Add(chart);

                    System.Windows.Forms.DataVisualization.Charting.ChartArea ca = new System.Windows.Forms.DataVisualization.Charting.ChartArea();//chart 新建區塊

                    chart.ChartAreas.Add(ca);//chart添加存勢區塊   
                                             //Add Legend
                    System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
                    chart.Legends.Add(legend1);
                    chart.Legends[0].Position.Auto = false;
                    // The legend takes the right 10% of the chart and the plot area the left 90%.
                    chart.Legends[0].Position = new System.Windows.Forms.DataVisualization.Charting.ElementPosition(90, 0, 10, 30);
                    chart.ChartAreas[0].Position = new System.Windows.Forms.DataVisualization.Charting.ElementPosition(0, 0, 90, 100);

                    // Ts (blue) and Duty (red) use the primary axis and Hd (green) the secondary
                    // one; the axis label and grid colours match Ts and Hd, and Duty is redrawn as
                    // a step line.
                    string[] s = { "Ts", "Hd", "Duty" };
                    System.Drawing.Color[] c = { System.Drawing.Color.Blue, System.Drawing.Color.Green, System.Drawing.Color.Red };
                    for (int i = 0; i < 3; i++)
                    {
                        chart.Series.Add(s[i]);
                        chart.Series[i].Color = c[i];
                        chart.Series[i].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
                        chart.Series[i].BorderWidth = 2;
                    }
                    chart.Series[2].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StepLine;
                    chart.ChartAreas[0].AxisY.LabelStyle.ForeColor = System.Drawing.Color.Blue;
                    chart.ChartAreas[0].AxisY.MajorGrid.LineColor = System.Drawing.Color.Blue;
                    chart.ChartAreas[0].AxisY2.LabelStyle.ForeColor = System.Drawing.Color.Green;
                    chart.ChartAreas[0].AxisY2.MajorGrid.LineColor = System.Drawing.Color.Green;
                    chart.Series[1].YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
                    chart.ChartAreas[0].AxisY2.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
                    // Each series starts with ten points marked IsEmpty, which the chart does not
                    // draw.
                    System.Windows.Forms.DataVisualization.Charting.DataPoint dp = new System.Windows.Forms.DataVisualization.Charting.DataPoint(0, 0);
                    dp.IsEmpty=true;
                    for (int i = 0; i < 10; i++)
                    {
                        chart.Series[0].Points.Add(dp);
                        chart.Series[1].Points.Add(dp);
                        chart.Series[2].Points.Add(dp);
                    }
                    // The flag is set only after the whole setup succeeds; if setup throws, the
                    // method returns and the next click tries again.
                    bAutoCalibLogChart = true;
                }
                catch (Exception)
                {
                    return;
                }
            }

            ushort length = 0;
            ushort address = (ushort)Ctrl_Profile.AutoCalibrationRegister.calLogCount;//Auto calibration log count
            // If the count read fails, the chart is also left as it is.
            if (Modbus_Poll.modbus.ReadSingleUInt16(ThsController.unitTargetStationID, address, ref length))
            {
                if (length == 0 || length > 100)
                {
                    return;
                }

                // The series are cleared before the log reads, so a failed read below leaves an
                // empty chart.
                chart.Series[0].Points.Clear();
                chart.Series[1].Points.Clear();
                chart.Series[2].Points.Clear();

                ushort[] rawduty = new ushort[length];
                short[] rawts = new short[length];
                short rawfarfield = 0;
                short[] rawhd = new short[length];

                address = (ushort)Ctrl_Profile.AutoCalibrationRegister.Au_24_36NSCalRHrefCtrl_L;
                // Each read runs only after the previous one succeeded. Duty, Ts and Hd each fetch
                // length registers, plus one far-field temperature and two registers from
                // Au_24_36NSRevDerivC_L.
                if (Modbus_Poll.modbus.ReadUInt16(ThsController.unitTargetStationID, address, length, ref rawduty))
                {
                    address = (ushort)Ctrl_Profile.RegSensingAddress.tempFarField;
                    if (Modbus_Poll.modbus.ReadSingleInt16(ThsController.unitTargetStationID, address, ref rawfarfield))
                    {
                        address = (ushort)Ctrl_Profile.AutoCalibrationRegister.Au_24_36RaRtG_Norm;
                        if (Modbus_Poll.modbus.ReadInt16(ThsController.unitTargetStationID, address, length, ref rawts))
                        {
                            address = (ushort)Ctrl_Profile.AutoCalibrationRegister.Au_24_36NSRevDerivC_L;
                            ushort[] rawCc = new ushort[2];
                            if (Modbus_Poll.modbus.ReadUInt16(ThsController.unitTargetStationID, address, 2, ref rawCc))
                            {
                                address = (ushort)Ctrl_Profile.RegCalibrationAddress.AuNSCalLogHr_UH;
                                if (Modbus_Poll.modbus.ReadInt16(ThsController.unitTargetStationID, address, length, ref rawhd))
                                {
                                    if (bAutoCalibLogChart)
                                    {
                                        for (int i = 0; i < length; i++)
                                        {
                                            // Ts arrives in hundredths and is scaled back, e.g.
                                            // 2537 plots as 25.37; Hd and duty are plotted as raw
                                            // counts.
                                            chart.Series[0].Points.AddY(((double)(rawts[i])) / 100);
                                            chart.Series[1].Points.AddY(((double)(rawhd[i])));
                                            chart.Series[2].Points.AddY(((double)(rawduty[i])));
                                        }
                                        chart.Invalidate();
                                    }
                                }
                            }
                        }
                    }

                }
            }


        }




        #endregion

        #region FatTest
        /// <summary>
        /// Moving a slider copies its value into the text box and sends it at once through the
        /// matching button handler.
        /// </summary>
        private void trackBarFatTestDAC_Scroll(object sender, EventArgs e)
        {
            textBoxFatTest_Temp.Text = trackBarFatTestDAC.Value.ToString();
            buttonFatTestDAC_Click(null, null);
        }

        private void buttonFatTestDAC_Click(object sender, EventArgs e)
        {
            // Convert.ToSingle throws FormatException on text that is not a number. The short cast
            // truncates toward zero after scaling (12.345 becomes 1234), and the ushort cast keeps
            // the bits, so -5.5 becomes -550 and is sent as 64986.
            float f = System.Convert.ToSingle(textBoxFatTest_Temp.Text);
            short s = (short)(f * 100);
            ThsController.ths_factory_command(43536, (ushort)(s));
        }

        private void trackBarENG2_ADC_Tb_Scroll(object sender, EventArgs e)
        {
            textBoxENG2_ADC_Tb.Text = trackBarENG2_ADC_Tb.Value.ToString();
            buttonENG2_ADC_Tb_Click(null, null);
        }

        private void buttonENG2_ADC_Tb_Click(object sender, EventArgs e)
        {
            float f = System.Convert.ToSingle(textBoxENG2_ADC_Tb.Text);
            // ADC values are sent unscaled, with the same truncation and bit-preserving ushort
            // cast as buttonFatTestDAC_Click.
            short s = (short)(f * 1);
            ThsController.ths_factory_command(43520, (ushort)(s));
        }

        private void trackBarENG2_ADC_Ts_Scroll(object sender, EventArgs e)
        {
            textBoxENG2_ADC_Ts.Text = trackBarENG2_ADC_Ts.Value.ToString();
            buttonENG2_ADC_Ts_Click(null, null);
        }

        private void buttonENG2_ADC_Ts_Click(object sender, EventArgs e)
        {
            float f = System.Convert.ToSingle(textBoxENG2_ADC_Ts.Text);
            // Same handling as the Tb button, with command 43521.
            short s = (short)(f * 1);
            ThsController.ths_factory_command(43521, (ushort)(s));
        }

        private void trackBarENG2_ADC_Hp_Scroll(object sender, EventArgs e)
        {
            textBoxENG2_ADC_Hp.Text = trackBarENG2_ADC_Hp.Value.ToString();
            buttonENG2_ADC_Hp_Click(null, null);
        }

        private void buttonENG2_ADC_Hp_Click(object sender, EventArgs e)
        {
            float f = System.Convert.ToSingle(textBoxENG2_ADC_Hp.Text);
            // Casting without a multiplier truncates the same way as the other ADC buttons.
            short s = (short)f;
            ThsController.ths_factory_command(43522, (ushort)(s));
        }
        #endregion FatTest
    }
}
