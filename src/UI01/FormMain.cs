/*
 * Main window of a Windows Forms tool that drives a measuring device through the Modbus_Poll and
 * Ctrl_Profile libraries, mostly via ThsController and a modbus object. The constructor builds the
 * UI in a fixed order: controls first, then option lists, grids, the settings file path, the
 * default log interval and finally a chart it creates itself. It also registers the form in
 * ThsController.objectFormMain and hides the factory and engineering tab pages. Many parallel
 * arrays below must stay the same length and order, because one index is used across them.
 * ThsController flags (factoryCalibDacEnabled, modbusBroadcast, portOpen, ctrlStatus) are shared
 * state that the tab and close handlers reset when the user leaves a page or closes the form.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

using Modbus_Poll;
using Ctrl_Profile;

using System.Data.OleDb;

using System.Windows.Forms.DataVisualization.Charting;



namespace UI01
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// True means the Modbus test loop is idle. It starts true so that closing the form without
        /// ever running a test does not wait; Main_FormClosed spins until this becomes true.
        /// </summary>
        bool bModbusTest_STOP = true;

        /// <summary>
        /// Its ActiveState is cleared together with ThsController.modbusBroadcast when tabPageENG_2
        /// is left.
        /// </summary>
        SwitchButton buttonLinearBroadcast;

        output[] OutputCfg = new output[2];
        /// <summary>
        /// Each entry is a bracketed column name followed by a Jet SQL type, so joining them with
        /// commas gives a CREATE TABLE column list. Array order is column order, and the brackets
        /// are what allow names containing spaces, °, % and '-'.
        /// </summary>
        string[] DataType = { 
            "[Serial No] VarChar",
            "[Model Name] VarChar",
            "[FW Version] VarChar",
            "[FW CRC] VarChar",
            "[RS-485] VarChar",
            "[DP Function] VarChar",
            "[Humidity Sensor Type] VarChar",
            "[Temperature Min] Float",
            "[Temperature Max] Float",
            "[Td Min] Float",
            "[Td Max] Float",
            "[Calib Date] Date",
            "[Humidity-L-%RH] Float",
            "[Humidity-L-Period] Integer",
            "[Humidity-L-Tadc] Integer",
            "[Humidity-L-Tboard] VarChar",
            "[Humidity-H-%RH] Float",
            "[Humidity-H-Period] Integer",
            "[Humidity-H-Tadc] Integer",
            "[Humidity-H-Tboard] VarChar",
            "[Temperature-L-°C] Float",
            "[Temperature-L-ADC] Integer",
            "[Temperature-L-Tb] VarChar",
            "[Temperature-H-°C] Float",
            "[Temperature-H-ADC] Integer",
            "[Temperature-H-Tb] VarChar",
            "[Tb-°C] VarChar",
            "[Tb-ADC] VarChar",
            "[OUT1 Volt1] Float",
            "[OUT1 Volt2] VarChar",
            "[OUT1 Volt3] VarChar",
            "[OUT1 Volt4] VarChar",
            "[OUT1 Volt5] VarChar",
            "[OUT1 Curr1] Float",
            "[OUT1 Curr2] VarChar",
            "[OUT1 Curr3] VarChar",
            "[OUT1 Curr4] VarChar",
            "[OUT1 Curr5] VarChar",
            "[OUT2 Volt1] Float",
            "[OUT2 Volt2] VarChar",
            "[OUT2 Volt3] VarChar",
            "[OUT2 Volt4] VarChar",
            "[OUT2 Volt5] VarChar",
            "[OUT2 Curr1] Float",
            "[OUT2 Curr2] VarChar",
            "[OUT2 Curr3] VarChar",
            "[OUT2 Curr4] VarChar",
            "[OUT2 Curr5] VarChar",
            "[OUT1 Volt1-DAC] VarChar",
            "[OUT2 Volt1-DAC] VarChar",
            "[OUTx Volt2-DAC] VarChar",
            "[OUTx Volt3-DAC] VarChar",
            "[OUTx Volt4-DAC] VarChar",
            "[OUTx Volt5-DAC] VarChar",
            "[OUT1 Curr1-DAC] VarChar",
            "[OUT2 Curr1-DAC] VarChar",
            "[OUTx Curr2-DAC] VarChar",
            "[OUTx Curr3-DAC] VarChar",
            "[OUTx Curr4-DAC] VarChar",
            "[OUTx Curr5-DAC] VarChar",
            "[RH0unit] VarChar",
            "[RH0std] VarChar",
            "[RH1unit] VarChar",
            "[RH1std] VarChar",
            "[RH2unit] VarChar",
            "[RH2std] VarChar",
            "[RH3unit] VarChar",
            "[RH3std] VarChar",
            "[RH4unit] VarChar",
            "[RH4std] VarChar",
            "[RH5unit] VarChar",
            "[RH5std] VarChar",
            "[RH6unit] VarChar",
            "[RH6std] VarChar",
            "[RH7unit] VarChar",
            "[RH7std] VarChar",
            "[RH8unit] VarChar",
            "[RH8std] VarChar",
            "[RH9unit] VarChar",
            "[RH9std] VarChar",
            "[TM0unit] VarChar",
            "[TM0std] VarChar",
            "[TM1unit] VarChar",
            "[TM1std] VarChar",
            "[TM2unit] VarChar",
            "[TM2std] VarChar",
            "[TM3unit] VarChar",
            "[TM3std] VarChar",
            "[TM4unit] VarChar",
            "[TM4std] VarChar",
            "[TM5unit] VarChar",
            "[TM5std] VarChar",
            "[TM6unit] VarChar",
            "[TM6std] VarChar",
            "[TM7unit] VarChar",
            "[TM7std] VarChar",
            "[TM8unit] VarChar",
            "[TM8std] VarChar",
            "[TM9unit] VarChar",
            "[TM9std] VarChar"
        };
        
        /// <summary>
        /// Starts empty; the constructor calls ini_update_excel_filename before anything else reads
        /// it.
        /// </summary>
        string ExcelFilePath = "";
        string ExcelName = "RENLETO_THS_PRODUCT_INFO.xls";
        string SheetName = "Information";

        /// <summary>
        /// Index shared by InterpolName, InterpolQuantity and InterpolCommand, which must keep
        /// three aligned entries. The value 1 picks "Relative Humidity", so the constructor shows
        /// "3) Input Std. Relative Humidity (%)", and the matching command is 2306.
        /// </summary>
        int InterpolType = 1;
        string[] InterpolName = { "Temperature", "Relative Humidity", "Dew Point Temperature" };
        string[] InterpolQuantity = { "Temperature (°C)", "Relative Humidity (%)", "DP Temperature (°C)" };
        ushort[] InterpolCommand = { 2304, 2306, 2307 };
        string[] OutputDisplayFormat = { "F2", "F2" };
        /// <summary>
        /// Ten entries each, one per row of the ten-row dataGridViewTM built in the constructor.
        /// </summary>
        float[] interpolTMunit = new float[10];
        float[] interpolTMstd = new float[10];
        InterPoint[] InterbBookRH = new InterPoint[12];
        InterPoint[] InterbBookTM = new InterPoint[12];

        double[] CalibBook_Input = new double[12];
        double[] CalibBook_Output = new double[12];
        /// <summary>
        /// Interpol_Name and Interpol_Cmd are parallel; for example, index 1 pairs "RH" with
        /// 0xAA12.
        /// </summary>
        string[] Interpol_Name = { "TM", "RH", "DP", "DP'" };
        ushort[] Interpol_Cmd = { 0xAA11, 0xAA12, 0xAA13, 0xAA14 };


        //--- Output Setting -------------------
        string[] response_rates = { "Fast", "Middle", "Low" };
        /// <summary>
        /// voltage_ranges, voltage_ranges_min and voltage_ranges_max share an index. For example,
        /// index 2 is "1-5V" with min 1 and max 5.
        /// </summary>
        string[] voltage_ranges = { "0-1V", "0-5V", "1-5V", "0-10V", "2-10V" };
        short[] voltage_ranges_min = { 0, 0, 1, 0, 2 };
        short[] voltage_ranges_max = { 1, 5, 5, 10, 10 };
        /// <summary>
        /// Same parallel layout for current: index 1 is "4-20mA" with min 4 and max 20.
        /// </summary>
        string[] current_ranges = { "0-20mA", "4-20mA" };
        short[] current_ranges_min = { 0, 4 };
        short[] current_ranges_max = { 20, 20 };

        //--- Connection Setting ---------------
        int[] baudrates = { 9600, 19200, 38400, 57600, 115200 };
        /// <summary>
        /// InitSettingOption adds these in array order, so an item's index in
        /// comboBoxDeviceFrameType equals its index here. The same holds for baudrates and
        /// comboBoxDeviceBaudRate.
        /// </summary>
        string[] dataTypes = { "None-8Bit-1Stop", "None-8Bit-2Stop", "Even-8Bit-1Stop",
                               "Even-8Bit-2Stop", "Odd-8Bit-1Stop" , "Odd-8Bit-2Stop" };

        //--------------------------------------
        float _calib_Tsensor = 25.0f;
        float[] _calib_Hraw_window = new float[12];

        /// <summary>
        /// Parallel lookup from a calibration index 0..3 to a channel and a type. For example,
        /// index 3 gives channel 2 and type 1, and index 0 gives channel 1 and type 0.
        /// </summary>
        ushort[] CalibIdx2Channel = { 1, 1, 2, 2 };
        ushort[] CalibIdx2Type = { 0, 1, 0, 1 };


        /// <summary>
        /// One entry per channel, so the length must equal ChOutputChannelMax (4).
        /// </summary>
        int[] ChOutputPointIdx = { 100, 100, 100, 100 };
        int ChOutputChannelMax = 4;

        //--- Plot -----------------------------
        bool plot_app_secondary_axis = true;
        bool plot_app_y_title = true;
        bool plot_app_x_title = true;
        bool plot_app_legend = true;
        /// <summary>
        /// Seconds per X-axis zoom step, parallel to PLOT_ZOOM_AXISX_LABEL (11 entries each). For
        /// example, 60 pairs with "1 Minute" and 86400 with "1 Day".
        /// </summary>
        readonly int[] PLOT_ZOOM_AXISX_SCALE = { 10, 20, 30, 60, 120, 300, 600, 1800, 3600, 43200, 86400 };
        readonly string[] PLOT_ZOOM_AXISX_LABEL = { "10 Seconds", "20 Seconds", "30 Seconds", "1 Minute", "2 Minutes",
                                                    "5 Minutes", "10 Minutes", "30 Minutes", "1 Hour", "12 Hours", "1 Day" };
        readonly string[] PLOT_ZOOM_AXISY_LABEL = { "Auto Zoom", "Auto Scale", "Manual Zoom" };
        /// <summary>
        /// Five selectable series styles.
        /// </summary>
        readonly SeriesChartType[] PLOT_CHART_TYPE = { SeriesChartType.FastLine, SeriesChartType.Spline, SeriesChartType.StepLine,
                                                       SeriesChartType.FastPoint, SeriesChartType.Bubble };
        List<DateTime> _plot_data_time = new List<DateTime>();
        /// <summary>
        /// Channel names and units for up to ten plot channels; the logger buffers below use the
        /// same size.
        /// </summary>
        string[] _plot_ch_name = new string[10];
        string[] _plot_ch_unit = new string[10];
        bool _plot_empty = true;
        bool _plot_axis_y_title = true;
        bool _plot_axis_x_title = true;
        bool _plot_legend = true;
        int _plot_logger_interval = 1;
        double[] _plot_logger_buffer = new double[10];
        double[] _plot_logger_last_data = new double[10];
        /// <summary>
        /// Parallel to _plot_grid_format_decimals. For example, an increment of 0.01 pairs with 2
        /// decimals, and 100, 10 and 1 all pair with 0 decimals.
        /// </summary>
        readonly decimal[] _plot_grid_format_increment = { 100m, 10m, 1m, 0.1m, 0.01m, 0.001m, 0.0001m, 0.00001m, 0.000001m, 0.0000001m };
        readonly int[] _plot_grid_format_decimals = { 0, 0, 0, 1, 2, 3, 4, 5, 6, 7 };

        //--- ModBus ---------------------------
        ushort[] AC2_STAT_CycleCounter0 = new ushort[5];
        /// <summary>
        /// Five colours, the same count as the five per-slot statistics control arrays below.
        /// </summary>
        System.Drawing.Color[] ch_colors = { Color.Blue, Color.Green, Color.Yellow, Color.Red, Color.Black };
        int[] _ac2_stat_autoCalibRH1_avg_count = new int[5];

        /// <summary>
        /// These control arrays share one slot index 0..4, so slot k's label, numeric inputs,
        /// status box, buttons and grid sit at position k in each array.
        /// </summary>
        Label[] _ac2_stat_label_id = new Label[5];
        NumericUpDown[] _ac2_stat_numeric_id = new NumericUpDown[5];
        Label[] _ac2_stat_label_count = new Label[5];
        NumericUpDown[] _ac2_stat_numeric_count = new NumericUpDown[5];
        TextBox[] _ac2_stat_text_status = new TextBox[5];
        Label[] _ac2_stat_label_avg = new Label[5];
        Button[] _ac2_stat_button_reset = new Button[5];
        SwitchButton[] _ac2_stat_button_enable = new SwitchButton[5];
        DataGridView[] _ac2_stat_dataGridView = new DataGridView[5];

        /// <summary>
        /// InitializeComponent must run first because every later step touches designer-created
        /// controls. The removed tab pages are only taken out of tabControlMain, not disposed, so
        /// their controls still exist.
        /// </summary>
        public FormMain()
        {
            InitializeComponent();
            InitOutputOption();
            InitSettingOption();
            // Lets ThsController call back into this form.
            ThsController.objectFormMain = this;

            groupBoxDewPointAdj.Visible = true;

            buttonCh1Volt.Text = "OUT1" + "\n" + "VOLT";
            buttonCh1Curr.Text = "OUT1" + "\n" + "CURR";
            buttonCh2Volt.Text = "OUT2" + "\n" + "VOLT";
            buttonCh2Curr.Text = "OUT2" + "\n" + "CURR";

            tabControlMain.SelectedTab.Name = "tabPageDisplay";
            FactoryDacButtonControl(-1);

            label3.Text = "Response Rate (0~100)";
            label18.Text = "Response Rate (0~100)";

            //hide factory tab
            tabControlMain.Controls.Remove(tabPageFactory);
            tabControlMain.Controls.Remove(tabPageENG_1);
            tabControlMain.Controls.Remove(tabPageENG_2);
            tabControlMain.Controls.Remove(tabPageENG_3);
            tabControlMain.Controls.Remove(tabPageENG_4);
            tabControlMain.Controls.Remove(tabPageENG_5);
            tabControlMain.Controls.Remove(tabPageENG_6);

            labelInfo_SensorTypeLabel.Visible = false;
            labelInfo_SensorType.Visible = false;

            buttonInfo_Write.Visible = false;
            buttonInfo_Open.Visible = false;
            buttonInfo_Write.Enabled = false;
            buttonInfo_Open.Enabled = false;

            // All eight analog and switch limit inputs accept the same range, -32768 to 50000.
            numericUpDownAnalogUpper1.Maximum = 50000;
            numericUpDownAnalogUpper1.Minimum = -32768;
            numericUpDownAnalogLower1.Maximum = 50000;
            numericUpDownAnalogLower1.Minimum = -32768;
            numericUpDownSwitchUpper1.Maximum = 50000;
            numericUpDownSwitchUpper1.Minimum = -32768;
            numericUpDownSwitchLower1.Maximum = 50000;
            numericUpDownSwitchLower1.Minimum = -32768;

            numericUpDownAnalogUpper2.Maximum = 50000;
            numericUpDownAnalogUpper2.Minimum = -32768;
            numericUpDownAnalogLower2.Maximum = 50000;
            numericUpDownAnalogLower2.Minimum = -32768;
            numericUpDownSwitchUpper2.Maximum = 50000;
            numericUpDownSwitchUpper2.Minimum = -32768;
            numericUpDownSwitchLower2.Maximum = 50000;
            numericUpDownSwitchLower2.Minimum = -32768;

            // The profile settings file lives in the user's temp folder, so it is shared by every
            // run under that account.
            ThsController.FileNameIni = Path.GetTempPath() + "ths85_profile_1.0.4.ini";

            buttonLinearType.Text = InterpolName[InterpolType];
            labelLinearQuantity.Text = "3) Input Std. " + InterpolQuantity[InterpolType];
            radioButtonLinearAutoIndexYes.Checked = true;

            // Both grids use the same Tahoma 9.75 font for cells and headers.
            dataGridViewTM.DefaultCellStyle.Font = new Font("Tahoma", 9.75f);// 設定資料區儲存格的預設字型
            dataGridViewTM.ColumnHeadersDefaultCellStyle.Font = new Font("Tahoma", 9.75f);// 設定欄標題儲存格的預設字型
            dataGridViewRH.DefaultCellStyle.Font = new Font("Tahoma", 9.75f);// 設定資料區儲存格的預設字型
            dataGridViewRH.ColumnHeadersDefaultCellStyle.Font = new Font("Tahoma", 9.75f);// 設定欄標題儲存格的預設字型

            string[] ev = { "Board Zero", "Reset Board Zero" };
            buttonFatCalTemp_Board_Offset.SetStates(ev.Length, ev);

            // Ten rows in each grid, matching the ten-entry interpolTMunit and interpolTMstd
            // arrays. The RH grid adds a third column.
            dataGridViewTM.ColumnCount = 2;
            dataGridViewTM.RowCount = 10;
            dataGridViewTM.Columns[0].Name = "Tunit [°C]";
            dataGridViewTM.Columns[1].Name = "Tstd [°C]";

            dataGridViewRH.ColumnCount = 3;
            dataGridViewRH.RowCount = 10;
            dataGridViewRH.Columns[0].Name = "Hunit [%]";
            dataGridViewRH.Columns[1].Name = "Td,std [°C]";
            dataGridViewRH.Columns[2].Name = "Ts,std [°C]";

            // Cells are set to "" so later reads see an empty string rather than a null Value.
            for (int k = 0; k < 10; k++)
            {
                dataGridViewTM.Rows[k].Cells[0].Value = "";
                dataGridViewTM.Rows[k].Cells[1].Value = "";
                dataGridViewRH.Rows[k].Cells[0].Value = "";
                dataGridViewRH.Rows[k].Cells[1].Value = "";
                dataGridViewRH.Rows[k].Cells[2].Value = "";
            }

            // Five rows, as many as the five per-slot statistics arrays.
            dataGridViewOffsetRH.ColumnCount = 2;
            dataGridViewOffsetRH.RowCount = 5;
            dataGridViewOffsetRH.Columns[0].Name = "stdRH";
            dataGridViewOffsetRH.Columns[1].Name = "autoCalibRH1";

            for (int k = 0; k < 5; k++)
            {
                dataGridViewOffsetRH.Rows[k].Cells[0].Value = "";
                dataGridViewOffsetRH.Rows[k].Cells[1].Value = "";
            }

            labelModbusTestItem.Text = "Test Count:" + "\r\n" +
                                       "Write Error:" + "\r\n" +
                                       "Read Error:" + "\r\n" +
                                       "Data Error:";

            // The Excel filename from the ini is read before the DAC points are loaded.
            ini_update_excel_filename();
            ThsController.LoadDACPoints();

            // Calls the menu handler directly to make 10 the default log interval and tick its
            // menu item. It ignores its arguments, so passing null is fine.
            LogIntervalToolStripMenuItem_10_Click(null, null);
            InitFormTitle();
            AutoCalib2_FitClientSize();

            // self create the plot of calibration testing
            plot_chart = new Chart();
            // The chart is added to the form itself, not to a tab page. BringToFront then keeps it
            // drawn above the tab control at (5,165), 680x377.
            this.Controls.Add(plot_chart);

            ChartArea chart_area = new ChartArea();
            Legend chart_legend = new Legend();
            plot_chart.ChartAreas.Add(chart_area);
            plot_chart.Legends.Add(chart_legend);

            this.Size = new Size(PLOT_RESIZE_FORM_WEIGHT_MIN, PLOT_RESIZE_FORM_HEIGHT_MIN);
            plot_chart.Location = new System.Drawing.Point(5, 165);
            plot_chart.Size = new System.Drawing.Size(680, 377);
            plot_chart.BringToFront();

            string[] ch_name = { "Quantity1", "Quantity2" };
            string[] unit = { "", "" };
            Color[] plot_color = { Color.Blue, Color.Green };
            // Sets up the plot with the two placeholder channels named above, their empty units
            // and their colours.
            plot_init(ch_name, unit, plot_color, 0,
                      3,
                      1, 0, 100.0);
            // Factory mode is built in but starts disabled, both on the form and in ThsController.
            ThsController.factoryModeBuild = true;
            bFactoryMode = false;
            ThsController.factoryModeEnabled = false;

        }

        /// <summary>
        /// Shutdown order matters. The display timer stops first so no new polls start. The Modbus
        /// test is then asked to stop, and Application.DoEvents pumps messages while waiting for
        /// bModbusTest_STOP. The wait has no timeout, so closing finishes only once that flag is
        /// true. After that, the device leaves DAC mode, the port closes if it was open, and the
        /// plot log closes if plotting was started.
        /// </summary>
        private void Main_FormClosed(object sender, FormClosedEventArgs e)
        {
            timerDisplay.Stop();

            bModbusTest_RUN = false;

            while (!bModbusTest_STOP)
            {
                Application.DoEvents();
            }

            if (ThsController.factoryCalibDacEnabled)
            {
                // Argument 0 is the same call the Deselected handler uses to leave DAC mode.
                ThsController.ths_factory_dac(0);
            }

            if (ThsController.portOpen)
            {
                modbus.Close();
            }

            if (_plot_init)
            {
                plot_log_close2();
            }

        }

        private void InitOutputOption()
        {
        }

        /// <summary>
        /// Fills the baud rate and frame type combo boxes in array order. It then offers linear
        /// index 0..9 and selects 0.
        /// </summary>
        private void InitSettingOption()
        {

            foreach (int i in baudrates)
            {
                comboBoxDeviceBaudRate.Items.Add(i.ToString());
            }

            foreach (string type in dataTypes)
            {
                comboBoxDeviceFrameType.Items.Add(type);
            }

            for (int i = 0; i < 10; i++)
            {
                comboBoxLinearIdx.Items.Add(i.ToString());
            }
            comboBoxLinearIdx.SelectedIndex = 0;
        }

        /// <summary>
        /// Copies the Modbus and controller status strings into the status bar. When the Modbus
        /// status is non-empty, ", " is appended to the end of the controller label.
        /// </summary>
        public void updateStatusLabel()
        {
            toolStripStatusLabelMb.Text = modbus.modbusStatus;
            toolStripStatusLabelCtrl.Text = ThsController.ctrlStatus;


            if (modbus.modbusStatus != "")
            {
                toolStripStatusLabelCtrl.Text += ", ";
            }
        }

        /// <summary>
        /// The five log interval handlers act as a radio group: each ticks only its own item and
        /// sets _plot_logger_interval to the number in its name (1, 10, 30, 60 or 600).
        /// </summary>
        private void LogIntervalToolStripMenuItem_1_Click(object sender, EventArgs e)
        {
            LogIntervalToolStripMenuItem_1.CheckState = CheckState.Checked;
            LogIntervalToolStripMenuItem_10.CheckState = CheckState.Unchecked;
            LogIntervalToolStripMenuItem_30.CheckState = CheckState.Unchecked;
            LogIntervalToolStripMenuItem_60.CheckState = CheckState.Unchecked;
            LogIntervalToolStripMenuItem_600.CheckState = CheckState.Unchecked;

            _plot_logger_interval = 1;
        }

        private void LogIntervalToolStripMenuItem_10_Click(object sender, EventArgs e)
        {
            LogIntervalToolStripMenuItem_1.CheckState = CheckState.Unchecked;
            LogIntervalToolStripMenuItem_10.CheckState = CheckState.Checked;
            LogIntervalToolStripMenuItem_30.CheckState = CheckState.Unchecked;
            LogIntervalToolStripMenuItem_60.CheckState = CheckState.Unchecked;
            LogIntervalToolStripMenuItem_600.CheckState = CheckState.Unchecked;

            _plot_logger_interval = 10;
        }

        private void LogIntervalToolStripMenuItem_30_Click(object sender, EventArgs e)
        {
            LogIntervalToolStripMenuItem_1.CheckState = CheckState.Unchecked;
            LogIntervalToolStripMenuItem_10.CheckState = CheckState.Unchecked;
            LogIntervalToolStripMenuItem_30.CheckState = CheckState.Checked;
            LogIntervalToolStripMenuItem_60.CheckState = CheckState.Unchecked;
            LogIntervalToolStripMenuItem_600.CheckState = CheckState.Unchecked;

            _plot_logger_interval = 30;
        }

        private void LogIntervalToolStripMenuItem_60_Click(object sender, EventArgs e)
        {
            LogIntervalToolStripMenuItem_1.CheckState = CheckState.Unchecked;
            LogIntervalToolStripMenuItem_10.CheckState = CheckState.Unchecked;
            LogIntervalToolStripMenuItem_30.CheckState = CheckState.Unchecked;
            LogIntervalToolStripMenuItem_60.CheckState = CheckState.Checked;
            LogIntervalToolStripMenuItem_600.CheckState = CheckState.Unchecked;

            _plot_logger_interval = 60;
        }

        private void LogIntervalToolStripMenuItem_600_Click(object sender, EventArgs e)
        {
            LogIntervalToolStripMenuItem_1.CheckState = CheckState.Unchecked;
            LogIntervalToolStripMenuItem_10.CheckState = CheckState.Unchecked;
            LogIntervalToolStripMenuItem_30.CheckState = CheckState.Unchecked;
            LogIntervalToolStripMenuItem_60.CheckState = CheckState.Unchecked;
            LogIntervalToolStripMenuItem_600.CheckState = CheckState.Checked;

            _plot_logger_interval = 600;
        }

        /// <summary>
        /// Reads a register as signed 16-bit two's complement (the cast wraps in the default
        /// unchecked context), then scales by 1/100. For example, 2500 gives 25.00, and 65486
        /// (0xFFCE) becomes -50 and gives -0.50.
        /// </summary>
        private float ushort_to_float_div_100(ushort value)
        {
            float value_signed = (float)(short)value;

            return value_signed / 100.0f;
        }

        /// <summary>
        /// While plot_lock_tab is set, tab switching is cancelled, and tabControlMain_Deselected
        /// returns early under the same flag, so no page cleanup runs.
        /// </summary>
        private void tabControlMain_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (plot_lock_tab)
                e.Cancel = true;
        }

        private void tabControlMain_Selected(object sender, TabControlEventArgs e)
        {
            // InitSelectedTab receives the page's Name string, the same key the Deselected switch
            // uses.
            InitSelectedTab(e.TabPage.Name);
        }

        private void tabControlMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            // On this page the value box is cleared and focused, ready for a new reading to be
            // typed.
            if (tabControlMain.SelectedTab.Name == "tabPageENG_2")
            {
                textBoxLinearValue.Clear();
                textBoxLinearValue.Focus();
            }
        }

        /// <summary>
        /// Undoes the page-specific device mode when the user leaves a page. The factory page exits
        /// DAC mode and stops broadcast, the display page hides the plot controls, the calibration
        /// page turns the alternate register mode off, the settings page stops a running echo test,
        /// and the linear page stops broadcast and re-enables the auto-index choice.
        /// </summary>
        private void tabControlMain_Deselected(object sender, TabControlEventArgs e)
        {
            if (plot_lock_tab) return;

            switch (e.TabPage.Name)
            {
                case "tabPageFactory":
                    if (ThsController.factoryCalibDacEnabled)
                    {
                        // The enabled flag is cleared before the exit call, so it reads false even
                        // if ths_factory_dac(0) fails. Only ctrlStatus reports the failure.
                        FactoryDacButtonControl(-1);
                        ThsController.factoryCalibDacEnabled = false;
                        if (ThsController.ths_factory_dac(0))
                        {
                            ThsController.ctrlStatus = "Exit DAC Mode";
                        }
                        else
                        {
                            ThsController.ctrlStatus = "Exit DAC Mode Error";
                        }
                    }

                    // The chained assignment writes false to both the switch button and
                    // ThsController.modbusBroadcast, keeping the two in step.
                    ThsController.modbusBroadcast = buttonBroadcast_SW.ActiveState = false;

                    InitFormTitle();
                    break;

                case "tabPageDisplay":
                    plot_ctrl_Visible(false);
                    break;
                
                case "tabPageCalib":
                    ThsController.ths_reg_alt_mode(false);
                    break;

                case "tabPageSetting":
                    // The flag is cleared before ModbusEchoTest(false) is called.
                    if (bModbusEchoTest_Enable)
                    {
                        bModbusEchoTest_Enable = false;
                        ModbusEchoTest(false);
                    }
                    break;

                case "tabPageENG_2":
                    ThsController.modbusBroadcast = buttonLinearBroadcast.ActiveState = false;
                    radioButtonLinearAutoIndexYes.Enabled = true;
                    radioButtonLinearAutoIndexNo.Enabled = true;
                    
                    InitFormTitle();
                    break;
            }
        }
    }
}
