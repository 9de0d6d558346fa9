/*
 * Form handlers for the automatic humidity calibration pages, talking to units over Modbus through
 * ThsController and Modbus_Poll.modbus. The start, stop, reset and parameter buttons send factory
 * commands, and the read buttons fill text boxes from registers. A five-column status monitor
 * built by AC2_STAT_CreateUIControl lets each column poll one station ID. Each AC2_STAT_ScanUnit
 * call compares a status word with the last one stored in AC2_STAT_CycleCounter0, shows the phase,
 * and logs an RH reading when bit 15 falls. Those arrays must be built before the first scan.
 * SwitchButton and PressButton are the custom buttons these pages use.
 */
using System;
using System.Xml.Serialization;
using System.Drawing;
using System.Windows.Forms;
using Ctrl_Profile;

namespace UI01
{
    public partial class FormMain : System.Windows.Forms.Form
    {
        // 共用：Modbus 輪詢結果更新的UI Thread介面函數 ====================
        private delegate void ui_cb_display(float value);               // 顯示 更新 的 delegate 函式
        private delegate void UpdateTestResult(Label ctl);
        // ==============================================================

        // SwitchButton =================================================
        public class SwitchButton : Button
        {
            /// <summary>
            /// Bar geometry in pixels: the bar is inset 8 from each side and its centre line sits
            /// 10 above the bottom edge. For a 127×32 button the line runs from (8,22) to (119,22).
            /// </summary>
            const int _barMarginX = 8;
            const int _barMarginY = 5;
            const int _barHeight = 5;

            /// <summary>
            /// Toggle state, drawn as the bar colour: green when true, gray when false.
            /// </summary>
            bool _active = false;

            Color _colorON = Color.Green;
            Color _colorOFF = Color.Gray;

            public SwitchButton()
            {
                // Text is pinned to the top so it stays clear of the bar drawn near the bottom.
                TextAlign = ContentAlignment.TopCenter;
            }

            protected override void OnClick(EventArgs e)
            {
                // The state flips before base.OnClick raises Click, so Click handlers such as
                // AC2_STAT_Button_Enable_Click already read the new ActiveState.
                _active = !_active;
 	            base.OnClick(e);
                Invalidate();
            }

            protected override void OnPaint(PaintEventArgs pevent)
            {
	            // The normal button is painted first so the bar is drawn over it.
	            base.OnPaint(pevent);
                int x = 0 + _barMarginX;
                int y = this.Size.Height - _barMarginY - _barHeight;
                int xx = this.Size.Width - _barMarginX;
                // Same as y, so the bar is always a horizontal line.
                int yy = this.Size.Height - _barMarginY - _barHeight;

                using (Pen p = new Pen(_active ? _colorON : _colorOFF))
                {
                    // Pen width equals the bar height, so the line is 5 px thick, centred on y.
                    p.Width = _barHeight;

                    pevent.Graphics.DrawLine(p, x, y, xx, yy);
                }
            }

            /// <summary>
            /// Sets the state and repaints without raising Click, unlike a user click.
            /// </summary>
            public void SetStateActive()
            {
                _active = true;
                Invalidate();
            }

            public void SetStateIdle()
            {
                _active = false;
                Invalidate();
            }

            /// <summary>
            /// The setter repaints but raises no Click, so code such as AC2_STAT_ScanUnit can
            /// switch a column off without running its Click handler.
            /// </summary>
            public bool ActiveState
            {
                set
                {
                    _active = value;
                    Invalidate();
                }
                get
                {
                    return _active;
                }
            }
        }
        // ==============================================================

        // PressButton ==================================================
        public class PressButton : Button
        {
            /// <summary>
            /// StateMax is how many labels are cycled, and StateNow indexes StateLabel. The
            /// defaults give one label and a 2000 ms step.
            /// </summary>
            int          StateMax = 1;
            int          StateNow = 0;
            int          StateIntervalMs = 2000;
            string[]     StateLabel = { "BUTTON" };
            System.Timers.Timer StateTimer;

            public PressButton()
            {
                StateTimer = new System.Timers.Timer();
                // With the button as SynchronizingObject, Elapsed is marshalled onto the button's
                // UI thread, so the tick handler may set Text directly.
                StateTimer.SynchronizingObject = this;
                StateTimer.Interval = StateIntervalMs;
                // AutoReset keeps the timer firing every interval while the button is held, so the
                // label keeps advancing and wrapping.
                StateTimer.AutoReset = true;
                StateTimer.Elapsed += new System.Timers.ElapsedEventHandler(StateTimerTickCallBack);
            }

            /// <summary>
            /// Left empty so the usual click does nothing; Click is raised from OnMouseUp instead,
            /// after the hold time is known.
            /// </summary>
            protected override void OnClick(EventArgs e)
            {
            }

            protected override void OnMouseDown(MouseEventArgs e)
            {
                // Holding starts the timer, and the first step comes one full interval after the
                // press.
                StateTimer.Start();
                base.OnMouseDown(e);
            }

            protected override void OnMouseUp(MouseEventArgs e)
            {
                StateTimer.Stop();
                base.OnMouseUp(e);
                // Click is raised while StateNow still holds the state reached, so handlers can
                // read StateIndex. With 2000 ms and three labels, a 4.5 s hold gives two ticks and
                // StateIndex 2.
                base.OnClick(e);
                // After the Click handlers return, the button goes back to state 0 and its first
                // label.
                StateNow = 0;
                this.Text = StateLabel[StateNow];
            }

            /// <summary>
            /// Makes StateCountMax slots and copies the given labels in order. Slots past the
            /// array's end stay null. Text is not changed until the next tick or release.
            /// </summary>
            public void SetStates(int StateCountMax, string[] StateLabelArray)
            {
                StateMax = StateCountMax;
                StateLabel = new string[StateMax];
                for (int i = 0; i < StateLabelArray.Length; i++)
                    StateLabel[i] = StateLabelArray[i];
            }

            public int StateIndex
            {
                get { return StateNow; }
            }

            public int StateTimeIntervalMs
            {
                set { StateTimer.Interval = value; }
                // The timer keeps the interval as a double, and it is converted back to int here.
                get { return Convert.ToInt32(StateTimer.Interval); }
            }

            /// <summary>
            /// Runs on the UI thread because of SynchronizingObject. The index wraps, so with
            /// StateMax 3 it goes 0, 1, 2, 0.
            /// </summary>
            private void StateTimerTickCallBack(object sender, System.Timers.ElapsedEventArgs e)
            {
                StateNow++;
                if (StateNow >= StateMax) StateNow = 0;
                this.Text = StateLabel[StateNow];
                Invalidate();
            }
        }
        // ==============================================================

        private struct InterPoint
        {
            public double Input;
            public double Output;
        }

        // 自動校正狀態監看 =============================================

#region Accu-Curve_Status_Check
        private void buttonAC2_Calib_Start_Click(object sender, EventArgs e)
        {
            // With the port closed the click is ignored without a message.
            if (ThsController.portOpen == false) return;

            // The method is selected first. If that write fails, the user may still go on to the
            // start command.
            if (ThsController.ths_factory_command((ushort)FactoryCommand.sensorCalibrationSelectedMethod, 1) == false)
            {
                DialogResult dialogResult;
                dialogResult = MessageBox.Show("Modbus Communication Error, Method Selection Failed, Continue?", "Modbus Error", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dialogResult != DialogResult.Yes)
                {
                    return;
                }
            }

            // Factory command 513 set to 1 starts auto calibration. The stop button writes 0 to
            // the same command.
            if (ThsController.ths_factory_command(513, 1) == false)
            {
                MessageBox.Show("Auto Calibration Can Not Start!", "Modbus Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonAC2_Calib_Stop_Click(object sender, EventArgs e)
        {
            if (ThsController.ths_factory_command(513, 0) == false)
            {
                MessageBox.Show("Modbus Communication Error, Write Factory Command Failed.", "Modbus Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        private void buttonAC2_Calib_Read_Click(object sender, EventArgs e)
        {
            float[] temp;

            temp = new float[5];

            // Reads five floats from address 41028 on the unit at
            // ThsController.unitTargetStationID. On failure every box keeps its old text.
            if (Modbus_Poll.modbus.ReadFloat(ThsController.unitTargetStationID, 41028, 5, ref temp) == true)
            { 
                // Index 4 goes to the stable box, and indexes 0 to 3 fill the other boxes in
                // order.
                textBoxAC2_AC_stable.Text     = float_to_string(temp[4]);
                textBoxAC2_AC_autoCalibRH1.Text = float_to_string(temp[0]);
                textBoxAC2_AC_autoCalibRH2.Text = float_to_string(temp[1]);
                textBoxAC2_AC_adjRH_BAK.Text    = float_to_string(temp[2]);
                textBoxAC2_AC_adjRH.Text        = float_to_string(temp[3]);
            }
            else
            {
                MessageBox.Show("Modbus Communication Error, Read adjRH Failed.", "Modbus Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonAC2_Calib_Reset_Click(object sender, EventArgs e)
        {
            if (ThsController.ths_factory_command((ushort)FactoryCommand.calibReset, 1) == false)
            {
                MessageBox.Show("Modbus Communication Error, Write Factory Command Failed.", "Modbus Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // Only after a successful reset are the values read again, so the boxes show the
                // state after the reset.
                buttonAC2_Calib_Read_Click(null, null);
            }
        }

        private string factory_value_to_string(ushort command)
        {
            ushort value = 0;
            if (ThsController.ths_factory_value_push_read(command, ref value) == true)
            {
                // The raw word is shown as signed, so 0xFFFF displays as -1 and 100 as 100.
                return ((short)value).ToString();
            }
            else
            {
                // Any failed read shows "N/A" in place of a number.
                return "N/A";
            }
        }

        private bool string_to_factory_command(ushort command, string text, string item)
        {
            ushort value = 0;

            try
            {
                // Only whole numbers from 0 to 65535 pass. Negative numbers, decimals and "N/A"
                // left by a failed read are refused with the message below.
                value = Convert.ToUInt16(text);
            }
            catch (Exception)
            {
                MessageBox.Show("It's not a valid number, " + item + " Did Not Write.", "Input Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // Returns true only when both the parse and the Modbus write succeed. Each failure
            // shows its own message naming the field.
            if (ThsController.ths_factory_command(command, value) == false)
            {
                MessageBox.Show("Modbus Communication Error, " + item + " Did Not Write.", "Modbus Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }
        

        private void buttonAC2_Ctrl_Read_Click(object sender, EventArgs e)
        {
            // Parameters are read with commands 544 to 550, in the same box order that the write
            // button uses with 528 to 534.
            textBoxAC2_Ctrl_Filter.Text   = factory_value_to_string(544);
            textBoxAC2_Ctrl_Delay.Text    = factory_value_to_string(545);
            textBoxAC2_Ctrl_DeltaT.Text   = factory_value_to_string(546);
            textBoxAC2_Ctrl_DutyStart.Text = factory_value_to_string(547);
            textBoxAC2_Ctrl_DutyStep.Text = factory_value_to_string(548);
            textBoxAC2_Ctrl_HoldTime.Text = factory_value_to_string(549);
            textBoxAC2_Ctrl_PWM_Freq.Text = factory_value_to_string(550);
        }

        private void buttonAC2_Ctrl_Write_Click(object sender, EventArgs e)
        {
            // Each field is written on its own and the results are ignored, so one failed field
            // shows its message while the rest are still written.
            string_to_factory_command(528, textBoxAC2_Ctrl_Filter.Text, "Filter Rate");
            string_to_factory_command(529, textBoxAC2_Ctrl_Delay.Text, "DELAY");
            string_to_factory_command(530, textBoxAC2_Ctrl_DeltaT.Text, "DeltaT");
            string_to_factory_command(531, textBoxAC2_Ctrl_DutyStart.Text, "DutyStart");
            string_to_factory_command(532, textBoxAC2_Ctrl_DutyStep.Text, "DutyStep");
            string_to_factory_command(533, textBoxAC2_Ctrl_HoldTime.Text, "HOLD");
            string_to_factory_command(534, textBoxAC2_Ctrl_PWM_Freq.Text, "PWM Frequency");
        }



        /// <summary>
        /// Builds five identical columns on tabPageENG_6, column i starting at x = 5 + i ×
        /// AC2_STAT_UI_WIDTH. Within a column the controls stack with 3 px gaps: the ID row at
        /// AC2_STAT_UI_OFFSET_Y, COUNT at +26, status at +52, average at +78, RESET at +113, ENABLE
        /// at +146 and the 300 px log grid at +181.
        /// </summary>
        void AC2_STAT_CreateUIControl()
        {
            int offset_x;
            int offset_y;

            int width;
            int height;

            for (int i = 0; i < 5; i++)
            {
                // A stored status of 0 has bit 15 clear, so the first poll cannot be taken as a
                // falling edge and log a reading.
                AC2_STAT_CycleCounter0[i] = 0;
                _ac2_stat_autoCalibRH1_avg_count[i] = AC2_STAT_AVG_COUNT;

                offset_x = (5 + ((i+0) * AC2_STAT_UI_WIDTH));
                offset_y = (AC2_STAT_UI_OFFSET_Y);
                width  = 20;
                height = 23;

                _ac2_stat_label_id[i] = new Label();
                _ac2_stat_label_id[i].Location = new Point(offset_x, offset_y);
                _ac2_stat_label_id[i].Size = new Size(width, height);
                _ac2_stat_label_id[i].Text = "ID";
                tabPageENG_6.Controls.Add(_ac2_stat_label_id[i]);

                offset_x = (5 + ((i + 0) * AC2_STAT_UI_WIDTH) + 30);
                width  = 97;
                height = 23;

                _ac2_stat_numeric_id[i] = new NumericUpDown();
                _ac2_stat_numeric_id[i].Location = new Point(offset_x, offset_y);
                _ac2_stat_numeric_id[i].Size = new Size(width, height);
                // The station ID a column polls, limited to 1 to 240.
                _ac2_stat_numeric_id[i].Maximum = 240;
                _ac2_stat_numeric_id[i].Minimum = 1;
                _ac2_stat_numeric_id[i].Value = 1;
                tabPageENG_6.Controls.Add(_ac2_stat_numeric_id[i]);

                offset_x = (5 + ((i + 0) * AC2_STAT_UI_WIDTH));
                offset_y = (AC2_STAT_UI_OFFSET_Y + height + 3);
                width = 50;
                height = 23;

                _ac2_stat_label_count[i] = new Label();
                _ac2_stat_label_count[i].Location = new Point(offset_x, offset_y);
                _ac2_stat_label_count[i].Size = new Size(width, height);
                _ac2_stat_label_count[i].Text = "COUNT";
                tabPageENG_6.Controls.Add(_ac2_stat_label_count[i]);

                offset_x = (5 + ((i + 0) * AC2_STAT_UI_WIDTH) + 50);
                width = 77;
                height = 23;

                _ac2_stat_numeric_count[i] = new NumericUpDown();
                _ac2_stat_numeric_count[i].Location = new Point(offset_x, offset_y);
                _ac2_stat_numeric_count[i].Size = new Size(width, height);
                // The maximum equals the grid's row limit, so the average never asks for more rows
                // than the log can hold.
                _ac2_stat_numeric_count[i].Maximum = AC2_STAT_LOG_BUFFER_COUNT;
                _ac2_stat_numeric_count[i].Minimum = 1;
                _ac2_stat_numeric_count[i].Value = AC2_STAT_AVG_COUNT;
                // Changing COUNT averages the logged rows again at once.
                _ac2_stat_numeric_count[i].ValueChanged += new EventHandler(AC2_STAT_NnumericUpDown_COUNT_ValueChanged);
                tabPageENG_6.Controls.Add(_ac2_stat_numeric_count[i]);


                offset_x = (5 + ((i + 0) * AC2_STAT_UI_WIDTH));
                offset_y = (offset_y + height + 3);
                width  = 127;
                height = 23;

                _ac2_stat_text_status[i] = new TextBox();
                _ac2_stat_text_status[i].Location = new Point(offset_x, offset_y);
                _ac2_stat_text_status[i].Size = new Size(width, height);
                _ac2_stat_text_status[i].ReadOnly = true;
                _ac2_stat_text_status[i].Text = "DISABLE";
                tabPageENG_6.Controls.Add(_ac2_stat_text_status[i]);

                offset_x = (5 + ((i + 0) * AC2_STAT_UI_WIDTH));
                offset_y = (offset_y + height + 3);
                width  = 127;
                height = 32;

                _ac2_stat_label_avg[i] = new Label();
                _ac2_stat_label_avg[i].Location = new Point(offset_x, offset_y);
                _ac2_stat_label_avg[i].Size = new Size(width, height);
                _ac2_stat_label_avg[i].Text = "AVG\r\nCOUNT";
                tabPageENG_6.Controls.Add(_ac2_stat_label_avg[i]);

                offset_x = (5 + ((i + 0) * AC2_STAT_UI_WIDTH));
                offset_y = (offset_y + height + 3);
                width  = 127;
                height = 30;

                _ac2_stat_button_reset[i] = new Button();
                _ac2_stat_button_reset[i].Location = new Point(offset_x, offset_y);
                _ac2_stat_button_reset[i].Size = new Size(width, height);
                _ac2_stat_button_reset[i].Text = "RESET";
                _ac2_stat_button_reset[i].Click += new EventHandler(AC2_STAT_Button_Reset_Click);
                tabPageENG_6.Controls.Add(_ac2_stat_button_reset[i]);

                offset_x = (5 + ((i + 0) * AC2_STAT_UI_WIDTH));
                offset_y = (offset_y + height + 3);
                width  = 127;
                height = 32;

                // The SwitchButton flips itself on click. Its handler then locks or unlocks the ID
                // and sets the status text.
                _ac2_stat_button_enable[i] = new SwitchButton();
                _ac2_stat_button_enable[i].Location = new Point(offset_x, offset_y);
                _ac2_stat_button_enable[i].Size = new Size(width, height);
                _ac2_stat_button_enable[i].Text = "ENABLE";
                _ac2_stat_button_enable[i].Click += new EventHandler(AC2_STAT_Button_Enable_Click);
                tabPageENG_6.Controls.Add(_ac2_stat_button_enable[i]);

                offset_x = (5 + ((i + 0) * AC2_STAT_UI_WIDTH));
                offset_y = (offset_y + height + 3);
                width  = 127;
                height = 300;

                _ac2_stat_dataGridView[i] = new DataGridView();
                _ac2_stat_dataGridView[i].Location = new Point(offset_x, offset_y);
                _ac2_stat_dataGridView[i].Size = new Size(width, height);
                _ac2_stat_dataGridView[i].AllowUserToAddRows = false;
                _ac2_stat_dataGridView[i].AllowUserToDeleteRows = false;
                _ac2_stat_dataGridView[i].ReadOnly = true;
                _ac2_stat_dataGridView[i].RowHeadersVisible = false;
                _ac2_stat_dataGridView[i].ScrollBars = ScrollBars.Vertical;
                _ac2_stat_dataGridView[i].DefaultCellStyle.Font = new Font("Tahoma", 8.0f);
                _ac2_stat_dataGridView[i].ColumnHeadersDefaultCellStyle.Font = new Font("Tahoma", 8.0f);
                _ac2_stat_dataGridView[i].ColumnCount = 2;
                _ac2_stat_dataGridView[i].SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                _ac2_stat_dataGridView[i].Columns[0].Name = "Time";
                _ac2_stat_dataGridView[i].Columns[1].Name = "autoCalibRH1";
                _ac2_stat_dataGridView[i].Columns[0].Width = 54;
                // The value column gets whatever client width is left after the 54 px time column.
                _ac2_stat_dataGridView[i].Columns[1].Width = _ac2_stat_dataGridView[i].ClientSize.Width - _ac2_stat_dataGridView[i].Columns[0].Width;
                tabPageENG_6.Controls.Add(_ac2_stat_dataGridView[i]);
            }
        }

        void AC2_STAT_AddData(int idx, float data)
        {
            // New rows go on top, so when the grid is full the bottom row, the oldest, is removed
            // first. The log never holds more than AC2_STAT_LOG_BUFFER_COUNT rows.
            if (_ac2_stat_dataGridView[idx].Rows.Count >= AC2_STAT_LOG_BUFFER_COUNT)
            {
                _ac2_stat_dataGridView[idx].Rows.RemoveAt((AC2_STAT_LOG_BUFFER_COUNT - 1));
            }

            _ac2_stat_dataGridView[idx].Rows.Insert(0, DateTime.Now.ToString("HH:mm:ss"), data);
            _ac2_stat_dataGridView[idx].ClearSelection();
            // Selects and scrolls to the new row so the latest reading is in view.
            _ac2_stat_dataGridView[idx].Rows[0].Selected = true;
            _ac2_stat_dataGridView[idx].FirstDisplayedScrollingRowIndex = 0;
            int total_count = _ac2_stat_dataGridView[idx].Rows.Count;
            int avg_count = Convert.ToInt32(_ac2_stat_numeric_count[idx].Value);

            // The average covers the newest rows, at most as many as exist. Since a row was just
            // added and COUNT is at least 1, avg_count is never 0.
            if(avg_count > total_count) avg_count = total_count;

            double sum = 0;
            for (int i = 0; i < avg_count; i++ )
            {
                // The cell holds the float passed to AddData, read back with Convert.ToSingle.
                sum += Convert.ToSingle(_ac2_stat_dataGridView[idx].Rows[i].Cells[1].Value);
            }

            double avg = sum / avg_count;

            // For rows 60.0, 62.0 and 61.0 with COUNT 5, avg_count is 3 and the sum 183, so the
            // label shows "61.00 [%]" and "3 Cycle".
            _ac2_stat_label_avg[idx].Text = avg.ToString("F2")
                + " [%]\r\n" + avg_count.ToString() + " Cycle";
        }

        void AC2_STAT_Button_Reset_Click(object sender, EventArgs e)
        {
            int i;
            // The column is found by matching sender against each column's RESET button.
            for (i = 0; i < 5; i++)
            {
                if (sender == _ac2_stat_button_reset[i])
                {
                    break;
                }
            }

            // Only the log and its average label are cleared. Polling state and the stored status
            // word stay as they are.
            _ac2_stat_dataGridView[i].Rows.Clear();
            _ac2_stat_label_avg[i].Text = "AVG\r\nCOUNT";
        }

        void AC2_STAT_Button_Enable_Click(object sender, EventArgs e)
        {
            int i;
            for (i = 0; i < 5; i++)
            {
                if (sender == _ac2_stat_button_enable[i])
                {
                    break;
                }
            }

            // ActiveState was already flipped before Click, so this reads the new state. The ID is
            // locked while polling so the station cannot change mid-poll.
            _ac2_stat_numeric_id[i].Enabled = !_ac2_stat_button_enable[i].ActiveState;

            if(_ac2_stat_button_enable[i].ActiveState == true)
            {
                _ac2_stat_text_status[i].Text = "POLLING...";
                _ac2_stat_text_status[i].BackColor = SystemColors.Control;
            }
            else
            {
                _ac2_stat_text_status[i].Text = "DISABLE";
                _ac2_stat_text_status[i].BackColor = SystemColors.Control;
            }
        }

        void AC2_STAT_NnumericUpDown_COUNT_ValueChanged(object sender, EventArgs e)
        {
            int i;
            for(i = 0; i < 5; i++)
            {
                if (sender == _ac2_stat_numeric_count[i])
                {
                    break;
                }
            }

            int total_count = _ac2_stat_dataGridView[i].Rows.Count;
            // Returns early on an empty log so the average is never divided by zero.
            if (total_count == 0) return;

            int avg_count = Convert.ToInt32(_ac2_stat_numeric_count[i].Value);
            if (avg_count > total_count) avg_count = total_count;

            double sum = 0;
            for (int j = 0; j < avg_count; j++)
            {
                sum += Convert.ToSingle(_ac2_stat_dataGridView[i].Rows[j].Cells[1].Value);
            }

            double avg = sum / avg_count;

            _ac2_stat_label_avg[i].Text = avg.ToString("F2")
                + " [%]\r\n" + avg_count.ToString() + " Cycle";
        }

        /// <summary>
        /// Bit 15 and bit 14 both set shows AC HEATING. Bit 15 just rising shows AC TRIGGER. Bit 15
        /// set at any other change shows AC COOLING, and bit 15 clear shows AC IDLE. A 1 to 0 fall
        /// of bit 15 logs the float at 41028.
        /// </summary>
        void AC2_STAT_ScanUnit()
        {
            // Status word address, read from each enabled column's own station ID.
            ushort addr = 45864;
            for (int i = 0; i < 5; i++)
            {
                if (_ac2_stat_button_enable[i].ActiveState == true)
                {
                    byte sid = Convert.ToByte(_ac2_stat_numeric_id[i].Value);
                    ushort ac2_status = 0;

                    bool returnstatus = Modbus_Poll.modbus.ReadSingleUInt16(sid, addr, ref ac2_status);
                    if (returnstatus == true)
                    {
                        // The whole word is compared, so an unchanged word leaves the status box
                        // alone. A change in the low bits alone, with bit 15 still set, turns AC
                        // TRIGGER into AC COOLING.
                        if (AC2_STAT_CycleCounter0[i] != ac2_status)
                        {
                            // Falling edge of bit 15: from 0x8000 to 0x0003, for example, the RH
                            // value is read and logged before the status becomes AC IDLE.
                            if ((ac2_status & 0x8000) == 0 && (AC2_STAT_CycleCounter0[i] & 0x8000) == 0x8000)
                            {
                                float rh_value = 0;
                                ushort rh_addr = 41028;
                                returnstatus = Modbus_Poll.modbus.ReadSingleFloat(sid, rh_addr, ref rh_value);

                                // If this read fails the reading is not logged, but the new status
                                // word is still stored, so that edge is not retried.
                                if(returnstatus == true)
                                {
                                    AC2_STAT_AddData(i, rh_value);
                                }
                            }

                            if ((ac2_status & 0x8000) == 0x8000)
                            {
                                // The heating bit wins over a rising edge: 0x0001 to 0xC001 shows
                                // AC HEATING, while 0x0001 to 0x8001 shows AC TRIGGER.
                                if ((ac2_status & 0x4000) == 0x4000)
                                {
                                    _ac2_stat_text_status[i].Text = "AC HEATING";
                                    _ac2_stat_text_status[i].BackColor = Color.Red;
                                }
                                else
                                {
                                    if ((ac2_status & 0x8000) == 0x8000 && (AC2_STAT_CycleCounter0[i] & 0x8000) == 0)
                                    {
                                        _ac2_stat_text_status[i].Text = "AC TRIGGER";
                                        _ac2_stat_text_status[i].BackColor = Color.Pink;
                                    }
                                    else
                                    {
                                        _ac2_stat_text_status[i].Text = "AC COOLING";
                                        _ac2_stat_text_status[i].BackColor = Color.Green;
                                    }
                                }
                            }
                            else
                            {
                                _ac2_stat_text_status[i].Text = "AC IDLE";
                                _ac2_stat_text_status[i].BackColor = SystemColors.Control;
                            }
                        }

                        // Stored after every successful read, so the next call detects edges
                        // against this word.
                        AC2_STAT_CycleCounter0[i] = ac2_status;
                    }
                    else
                    {
                        // The column is switched off through the setter, which raises no Click.
                        // Its ID is unlocked here by hand.
                        _ac2_stat_button_enable[i].ActiveState = false;
                        _ac2_stat_numeric_id[i].Enabled = true;
                        _ac2_stat_text_status[i].Text = "MODBUS ERROR";
                        _ac2_stat_text_status[i].BackColor = Color.Yellow;

                        // Returns at once, so columns after a failed one are not polled on this
                        // call.
                        return;
                    }
                }
            }
        }

        private void buttonAC2_Td_Reset_Click(object sender, EventArgs e)
        {
            if (ThsController.portOpen == false) return;

            // Writes 0xFFFF to command 2306. The result goes to ThsController.ctrlStatus, not to a
            // message box.
            if (ThsController.ths_factory_command(2306, 0xFFFF) == false)
            {
                ThsController.ctrlStatus = "Reset Humidity (Td) Interpolation Point Failed";
            }
            else
            {
                ThsController.ctrlStatus = "Reset Humidity (Td) Interpolation Point Successful";
            }
        }

        private void buttonAC2_Td_Add_Click(object sender, EventArgs e)
        {
            if (ThsController.portOpen == false) return;
            float value;
            bool parse;

            // Parsed with the current culture's decimal separator. Input beyond -327.68 to 327.67
            // does not fit the word below and is refused like text that is no number.
            parse = float.TryParse(textBoxAC2_stdTd.Text, out value) && value * 100 >= short.MinValue && value * 100 <= short.MaxValue;

            if(parse == true)
            {
                // °C is sent as hundredths in a signed 16-bit word, passed as its raw bits. For
                // example, 12.34 gives 1234, and -5.5 gives -550, sent as 0xFDDA.
                short value16 = Convert.ToInt16(value * 100);

                // On success no message is shown.
                if (ThsController.ths_factory_command(2308, (ushort)value16) == false)
                {
                    MessageBox.Show("Write Td Failed!", "Modbus Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else
            {
                MessageBox.Show("Invalid Td Value ['C]!", "UI Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }
#endregion
        // Broadcasting --
        private void buttonBroadcast_SW_Click(object sender, EventArgs e)
        {
            // The SwitchButton has already toggled, so this copies its new state into
            // ThsController.modbusBroadcast.
            ThsController.modbusBroadcast = buttonBroadcast_SW.ActiveState;

            if(ThsController.modbusBroadcast == true)
            {
                // Turning broadcast on also sets the linear auto-index option to Yes.
                radioButtonLinearAutoIndexYes.Checked = true;

                this.Text = "";
                // The broadcast suffix is added to the title only while the port is open.
                if (ThsController.portOpen == true)
                    this.Text += "renleTo-THM86/87,THM80X-UI-20191118-1.0.4 *Broadcasting Mode";
                else
                    this.Text += "renleTo-THM86/87,THM80X-UI-20191118-1.0.4";
            }
            else
            {
                // When broadcast is off, InitFormTitle sets the usual title again.
                InitFormTitle();
            }
        }
        // ==============================================================
    }
}
