/*
 * Declares the form's controls and the constants and state fields its handlers share, and releases
 * the designer's component container when the form is disposed. Most fields are controls for the
 * display plot, the two output panels, the calibration tables, the settings, info and factory tabs
 * and the ENG pages. A few fields hold state between calls rather than within one. The display
 * tick advances the Hraw ring-buffer counters on every successful raw read, and the echo-test
 * enable flag makes that tick skip all of its reads. The plot sizing constants give the fixed
 * margins between the form and its chart, plus the smallest form size.
 */
using System.Windows.Forms;

namespace UI01
{
    partial class FormMain
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed resources are released only on the explicit Dispose path, where disposing is
            // true. On the finalizer path, objects this form refers to may already be finalized,
            // so they are left alone. components is null unless something assigned it, which is
            // why it is checked before use.
            if (disposing && (components != null))
            {
                // Disposing the container disposes each component registered in it, so those
                // components need no separate cleanup here.
                components.Dispose();
            }
            // The base call runs on both paths and releases the form's child controls and window
            // handle, so it must run even when components is null.
            base.Dispose(disposing);
        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem LockTabStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem logIntervalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem LogIntervalToolStripMenuItem_1;
        private System.Windows.Forms.ToolStripMenuItem LogIntervalToolStripMenuItem_10;
        private System.Windows.Forms.ToolStripMenuItem LogIntervalToolStripMenuItem_30;
        private System.Windows.Forms.ToolStripMenuItem LogIntervalToolStripMenuItem_60;
        private System.Windows.Forms.ToolStripMenuItem LogIntervalToolStripMenuItem_600;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem interfaceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem configToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aaboutToolStripMenuItem;
        /// <summary>
        /// The display tick finds out which page is showing by comparing SelectedTab.Name with
        /// literal strings. The Name properties of tabPageCalib and tabPageENG_5 must therefore
        /// keep exactly these values, or the extra calibration polling stops silently.
        /// </summary>
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageDisplay;
        private System.Windows.Forms.NumericUpDown plot_numericUpDownYUpper;
        private System.Windows.Forms.NumericUpDown plot_numericUpDownYLower;
        private System.Windows.Forms.Label plot_labelYZoom;
        private System.Windows.Forms.Label plot_labelXZoom;
        private System.Windows.Forms.TrackBar plot_trackBarYZoom;
        private System.Windows.Forms.TrackBar plot_trackBarXZoom;
        private System.Windows.Forms.Button plot_buttonExport;
        private System.Windows.Forms.Button plot_buttonLog;
        private System.Windows.Forms.Button plot_buttonSnapshot;
        private System.Windows.Forms.Button plot_buttonLegend;
        private System.Windows.Forms.Button plot_buttonXTitle;
        private System.Windows.Forms.Button plot_buttonYTitle;
        private System.Windows.Forms.Button plot_buttonAxis2;
        private System.Windows.Forms.Button plot_buttonChColor;
        private System.Windows.Forms.Button plot_buttonChName;
        private System.Windows.Forms.Button plot_buttonLineType;
        private System.Windows.Forms.Button plot_buttonClear;
        /// <summary>
        /// labelValue2 and labelValue1 receive the latest OUT2 and OUT1 readings from display_ch2
        /// and display_ch1. Each is formatted with its channel's OutputDisplayFormat entry, or
        /// shows "N/A" when the device returns NaN. The label of a disabled output is never
        /// written, so it keeps its last text.
        /// </summary>
        private System.Windows.Forms.Label labelValue2;
        private System.Windows.Forms.Label labelQuantity2;
        private System.Windows.Forms.Label labelValue1;
        private System.Windows.Forms.Label labelQuantity1;
        /// <summary>
        /// Each group box on this page edits one output configuration record: groupBoxOut1 maps to
        /// OutputCfg[0] and groupBoxOut2 to OutputCfg[1]. Read fills the controls from the device
        /// record, and Apply builds the record back from the controls and writes it.
        /// </summary>
        private System.Windows.Forms.TabPage tabPageOutput;
        private System.Windows.Forms.GroupBox groupBoxOut2;
        /// <summary>
        /// The response rate is written as an Int16 and loaded back unchanged. If a stored value
        /// falls outside the control's Minimum..Maximum, setting Value throws, and the read reports
        /// the configuration as invalid instead of showing it.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDownResponseRate2;
        private System.Windows.Forms.Button buttonOutputRead2;
        private System.Windows.Forms.Button buttonOutputApply2;
        /// <summary>
        /// The Minimum and Maximum of the level boxes are reset to the selected analog output range
        /// every time comboBoxAnalogRange2 changes selection. Values travel in tenths: 12.5 entered
        /// here is written as 125 and shown as 12.5 again after a read.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDownLevelLower2;
        private System.Windows.Forms.NumericUpDown numericUpDownLevelUpper2;
        private System.Windows.Forms.Label label11;
        /// <summary>
        /// The switch points are the alarm thresholds. Apply refuses to write while upper is not
        /// strictly greater than lower, so equal values are rejected too. They are stored in tenths
        /// like the level values.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDownSwitchLower2;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.NumericUpDown numericUpDownSwitchUpper2;
        private System.Windows.Forms.Label label13;
        /// <summary>
        /// The measure-range boxes are checked against the selected quantity's supported limits
        /// before writing, after truncation to int, so 25.9 is checked as 25. When the quantity
        /// register value is above 8, the upper bound travels as an unsigned 16-bit number and may
        /// exceed 32767.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDownAnalogLower2;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.NumericUpDown numericUpDownAnalogUpper2;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        /// <summary>
        /// When this box is checked, alarmMode is written as 1, otherwise 0. The switch and level
        /// values are copied into the record only while it is checked; otherwise the record keeps
        /// whatever values it already held.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxAlarmEnable2;
        /// <summary>
        /// The items are reloaded from voltage_ranges or current_ranges whenever the radio choice
        /// changes. SelectedIndex then indexes the matching _min and _max arrays, so each label
        /// list must match its arrays in length and order.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxAnalogRange2;
        /// <summary>
        /// Choosing Volt writes voltageOrCunnent 0 and Curr writes 1. Reading a configuration
        /// checks the matching button, and its CheckedChanged handler reloads the range list before
        /// the range index is set.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButtonCurr2;
        private System.Windows.Forms.RadioButton radioButtonVolt2;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        /// <summary>
        /// The selection index is not the value stored on the device. quantity_sel_to_mb_idx
        /// converts it for writing and quantity_mb_idx_to_sel converts it back for reading. The
        /// range checks, however, index ThsController.quantity_lower and
        /// output_range_auto_conversion with the selection index itself.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxQuantity2;
        /// <summary>
        /// This box has the same layout as groupBoxOut2 but for OUT1, backed by OutputCfg[0], with
        /// the span hint read from its own register pair.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBoxOut1;
        private System.Windows.Forms.NumericUpDown numericUpDownResponseRate1;
        private System.Windows.Forms.Button buttonOutputRead1;
        private System.Windows.Forms.NumericUpDown numericUpDownLevelLower1;
        private System.Windows.Forms.NumericUpDown numericUpDownLevelUpper1;
        private System.Windows.Forms.NumericUpDown numericUpDownSwitchLower1;
        private System.Windows.Forms.NumericUpDown numericUpDownSwitchUpper1;
        private System.Windows.Forms.NumericUpDown numericUpDownAnalogLower1;
        private System.Windows.Forms.NumericUpDown numericUpDownAnalogUpper1;
        private System.Windows.Forms.Button buttonOutputApply1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Its handler enables the switch and level boxes and disables the measure-range boxes when
        /// checked, and does the reverse when cleared. This leaves editable only the values that
        /// Apply will check for the current mode.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxAlarmEnable1;
        private System.Windows.Forms.ComboBox comboBoxAnalogRange1;
        private System.Windows.Forms.RadioButton radioButtonCurr1;
        private System.Windows.Forms.RadioButton radioButtonVolt1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBoxQuantity1;
        /// <summary>
        /// While this tab is selected, each display tick also reads the temperature register, a
        /// second temperature register shown in labelTbNow, and a raw value averaged into
        /// labelRHNow. Only a failed read of the first register stops polling.
        /// </summary>
        private System.Windows.Forms.TabPage tabPageCalib;
        private System.Windows.Forms.GroupBox groupBox9;
        /// <summary>
        /// Shows the running mean of the raw-value window with four decimals after the prefix K',
        /// or dashes when that raw read fails. The window is shared with tabPageENG_5, so samples
        /// taken on either tab count toward the mean.
        /// </summary>
        private System.Windows.Forms.Label labelRHNow;
        private System.Windows.Forms.Button buttonInterpolRH_Backup;
        private System.Windows.Forms.Button buttonCalRH2_Restore;
        private System.Windows.Forms.Button buttonCalRH2_Offset;
        private System.Windows.Forms.Button buttonCalRH2_Hi;
        private System.Windows.Forms.Button buttonCalRH2_Lo;
        private System.Windows.Forms.Button buttonInterpolRH_Recall;
        private System.Windows.Forms.Button buttonInterpolRH_Clear;
        private System.Windows.Forms.Button buttonInterpolRH_Write;
        private System.Windows.Forms.Button buttonInterpolRH_Read;
        private System.Windows.Forms.DataGridView dataGridViewRH;
        private System.Windows.Forms.GroupBox groupBox7;
        /// <summary>
        /// Shows the second temperature register with two decimals after the prefix T', or dashes
        /// when that read fails. The tick carries on in both cases.
        /// </summary>
        private System.Windows.Forms.Label labelTbNow;
        private System.Windows.Forms.Button buttonInterpolTM_Backup;
        private System.Windows.Forms.Button buttonCalTemp2_Restore;
        private System.Windows.Forms.Button buttonCalTemp2_Offset;
        private System.Windows.Forms.Button buttonCalTemp2_Hi;
        private System.Windows.Forms.Button buttonCalTemp2_Lo;
        private System.Windows.Forms.Button buttonInterpolTM_Recall;
        private System.Windows.Forms.Button buttonInterpolTM_Clear;
        private System.Windows.Forms.Button buttonInterpolTM_Write;
        private System.Windows.Forms.Button buttonInterpolTM_Read;
        private System.Windows.Forms.DataGridView dataGridViewTM;
        private System.Windows.Forms.TabPage tabPageSetting;
        private System.Windows.Forms.GroupBox groupBox21;
        private System.Windows.Forms.ComboBox comboBoxSetDisp_S4;
        private System.Windows.Forms.ComboBox comboBoxSetDisp_S3;
        private System.Windows.Forms.ComboBox comboBoxSetDisp_S2;
        private System.Windows.Forms.ComboBox comboBoxSetDisp_S1;
        private System.Windows.Forms.Button buttonSettingRead;
        private System.Windows.Forms.Button buttonSettingApply;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.NumericUpDown numericUpDownDeviceDPInt_Low;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.NumericUpDown numericUpDownDeviceDPInt;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.GroupBox groupBoxModbusProtocol;
        private System.Windows.Forms.Label labelModbusTestItem;
        private System.Windows.Forms.Label labelModbusTestResult;
        private System.Windows.Forms.Button buttonModbusTest_Reset;
        private System.Windows.Forms.Button buttonModbusTest;
        private System.Windows.Forms.ComboBox comboBoxDeviceFrameType;
        private System.Windows.Forms.ComboBox comboBoxDeviceBaudRate;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.NumericUpDown numericUpDownDeviceID;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.NumericUpDown numericUpDownAirPressure;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TabPage tabPageInfo;
        private System.Windows.Forms.Label labelInfo_OUT2_Range;
        private System.Windows.Forms.Label labelInfo_OUT1_Range;
        private System.Windows.Forms.Label label110;
        private System.Windows.Forms.Label label111;
        private System.Windows.Forms.Button buttonInfo_Write;
        private System.Windows.Forms.Button buttonInfo_Open;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.Label labelInfo_DAC2_Curr;
        private System.Windows.Forms.Label labelInfo_DAC2_Volt;
        private System.Windows.Forms.Label labelInfo_DAC1_Curr;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.Label labelInfo_DAC1_Volt;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.Label labelInfo_T_L_Tadc;
        private System.Windows.Forms.Label labelInfo_T_H_Tadc;
        private System.Windows.Forms.Label labelInfo_T_L_Temperature;
        private System.Windows.Forms.Label labelInfo_T_H_Temperature;
        private System.Windows.Forms.Label labelInfo_H_L_Tadc;
        private System.Windows.Forms.Label labelInfo_H_H_Tadc;
        private System.Windows.Forms.Label labelInfo_H_L_Period;
        private System.Windows.Forms.Label labelInfo_H_H_Period;
        private System.Windows.Forms.Label labelInfo_H_L_Humidity;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label labelInfo_H_H_Humidity;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label labelInfo_DP_Range;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label labelInfo_TM_Range;
        private System.Windows.Forms.Label labelInfo_SensorTypeLabel;
        private System.Windows.Forms.Label labelInfo_SensorType;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label labelInfo_DP;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label labelInfo_485;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label labelInfo_ModelName;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label labelInfo_RHCalDate;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label labelInfo_SerialNo;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label labelInfo_FwChkSum;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label labelInfo_FwVer;
        private System.Windows.Forms.TabPage tabPageFactory;
        private SwitchButton buttonMNF_SW;
        private System.Windows.Forms.Button buttonFatCalibDate;
        private System.Windows.Forms.Button buttonAll_Recall;
        private System.Windows.Forms.Button buttonAll_Backup;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button buttonHumidity_Recall;
        private System.Windows.Forms.Button buttonHumidity_Backup;
        private System.Windows.Forms.Button buttonFatCalRH_2;
        private System.Windows.Forms.Button buttonFatCalRH_1;
        private System.Windows.Forms.GroupBox groupBox2;
        private PressButton buttonFatCalTemp_Board_Offset;
        private System.Windows.Forms.Button buttonTemp_Recall;
        private System.Windows.Forms.Button buttonTemp_Backup;
        private System.Windows.Forms.Button buttonFatCalTemp_2;
        private System.Windows.Forms.Button buttonFatCalTemp_1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button buttonAnalogOutputCalibPoint;
        private System.Windows.Forms.Label labelAnalogOutputUnit;
        private System.Windows.Forms.TextBox textBoxAnalogOutput;
        private System.Windows.Forms.Button buttonCh2Curr;
        private System.Windows.Forms.Button buttonCh2Volt;
        private System.Windows.Forms.Button buttonCh1Curr;
        private System.Windows.Forms.Button buttonCh1Volt;
        private System.Windows.Forms.Label labelAnalogOutput;
        private System.Windows.Forms.Button buttonAnalogOutputCalib;
        private System.Windows.Forms.TabPage tabPageENG_1;
        private System.Windows.Forms.Button buttonENG1_Override_adjRH;
        private System.Windows.Forms.Label label114;
        private System.Windows.Forms.TextBox textBox_ENG1_adjRH;
        private System.Windows.Forms.Label label113;
        private System.Windows.Forms.Label label112;
        private System.Windows.Forms.Button buttonENG1_Set_TempCoeffi;
        private System.Windows.Forms.TextBox textBox_ENG1_TempCoeffi_Tb;
        private System.Windows.Forms.TextBox textBox_ENG1_TempCoeffi_Ts;
        private System.Windows.Forms.Label label109;
        private System.Windows.Forms.Label label104;
        private System.Windows.Forms.TextBox textBox_ENG1_Td_min;
        private System.Windows.Forms.TextBox textBox_ENG1_Td_max;
        private System.Windows.Forms.Button buttonENG1_Override_TdRange;
        private System.Windows.Forms.Button buttonENG1_Polling_SW;
        private System.Windows.Forms.Button buttonENG1_OUT2_EN;
        private System.Windows.Forms.Button buttonENG1_OUT2_DIS;
        private System.Windows.Forms.Button buttonENG1_Set_MNF;
        private System.Windows.Forms.GroupBox groupBox17;
        private System.Windows.Forms.Button buttonReadHumPeriod;
        private System.Windows.Forms.Button buttonAltReadHumidity;
        private System.Windows.Forms.TextBox textBoxAltHumdity;
        private System.Windows.Forms.Label labelAltHumPeriod;
        private System.Windows.Forms.GroupBox groupBox15;
        private System.Windows.Forms.TextBox textBoxCalDat_T_Lo_Tboard;
        private System.Windows.Forms.TextBox textBoxCalDat_T_Hi_Tboard;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.TextBox textBoxCalDat_H_Lo_Tboard;
        private System.Windows.Forms.TextBox textBoxCalDat_H_Hi_Tboard;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Button buttonCalDat_Test_Write;
        private System.Windows.Forms.Button buttonCalDat_Write;
        private System.Windows.Forms.Button buttonCalDat_Read;
        private System.Windows.Forms.TextBox textBoxCalDat_T_Lo_ADC;
        private System.Windows.Forms.TextBox textBoxCalDat_T_Lo_Ref;
        private System.Windows.Forms.TextBox textBoxCalDat_T_Hi_ADC;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.TextBox textBoxCalDat_T_Hi_Ref;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.TextBox textBoxCalDat_H_Lo_Tadc;
        private System.Windows.Forms.TextBox textBoxCalDat_H_Lo_Period;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.TextBox textBoxCalDat_H_Lo_Ref;
        private System.Windows.Forms.TextBox textBoxCalDat_H_Hi_Tadc;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.TextBox textBoxCalDat_H_Hi_Period;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.TextBox textBoxCalDat_H_Hi_Ref;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.TextBox textBoxAC_PWM_PWS;
        private System.Windows.Forms.TextBox textBoxAC_PWM_Hcomp;
        private System.Windows.Forms.TextBox textBoxAC_PWM_Duty;
        private System.Windows.Forms.TextBox textBoxAC_PWM_Freq;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.GroupBox groupBox14;
        private SwitchButton buttonENG1_Heating_Enable;
        private System.Windows.Forms.TextBox textBoxAC_PWM_DPraw;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.TextBox textBoxAC_PWM_Hraw;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.TextBox textBoxAC_PWM_TM;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Button buttonAC_Clear;
        private System.Windows.Forms.TextBox textBoxAC_PWM_DP;
        private System.Windows.Forms.Button buttonAC_Read0;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.TextBox textBoxAC_PWM_PW;
        private System.Windows.Forms.Label label36;
        private SwitchButton buttonENG1_adjRH_Enable;
        private System.Windows.Forms.TabPage tabPageENG_2;
        private System.Windows.Forms.GroupBox groupBoxDewPointAdj;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelLinearAutoIndex;
        private System.Windows.Forms.Label labelLinearQuantity;
        private System.Windows.Forms.RadioButton radioButtonLinearAutoIndexNo;
        private System.Windows.Forms.RadioButton radioButtonLinearAutoIndexYes;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.Button buttonLinearBackup;
        private System.Windows.Forms.Button buttonLinearType;
        private System.Windows.Forms.Button buttonLinearReset;
        private System.Windows.Forms.TextBox textBoxLinearValue;
        private System.Windows.Forms.ComboBox comboBoxLinearIdx;
        private System.Windows.Forms.Button buttonLinearWrite;
        private System.Windows.Forms.TabPage tabPageENG_3;
        private System.Windows.Forms.Button buttonAC_LOG_READ;
        private System.Windows.Forms.GroupBox groupBox18;
        private System.Windows.Forms.Button buttonAC_AC_Reset;
        private System.Windows.Forms.TextBox textBoxAC_acOffset;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.TextBox textBoxAC_AC_Hraw_End;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.Button buttonAC_AC_Read;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.TextBox textBoxAC_AdeltaRH;
        private System.Windows.Forms.TextBox textBoxAC_AC_Hraw_Start;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.Button buttonAC_AC_Break;
        private System.Windows.Forms.Button buttonAC_AC_Start;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.TextBox textBoxAC_CstdRHraw;
        private System.Windows.Forms.Button buttonAC_SC_Reset;
        private System.Windows.Forms.Button buttonAC_SC_Read;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.TextBox textBoxAC_CdeltaRH;
        private System.Windows.Forms.TextBox textBoxAC_SC_Hraw_End;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.TextBox textBoxAC_SC_Hraw_Start;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.TextBox textBoxAC_CstdRH;
        private System.Windows.Forms.Button buttonAC_SC_Break;
        private System.Windows.Forms.Button buttonAC_SC_Start;
        private System.Windows.Forms.TabPage tabPageENG_4;
        private System.Windows.Forms.GroupBox groupBox19;
        private System.Windows.Forms.Button buttonFatTest_Set_Interpol;
        private System.Windows.Forms.Label labelFatTest_Interpol_Item;
        private System.Windows.Forms.TrackBar trackBarFatTest_Interpol;
        private System.Windows.Forms.TextBox textBoxFatTest_Interpol;
        private System.Windows.Forms.Button buttonFatTest_Interpol;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.NumericUpDown numericUpDownENG4_Filter_Hp;
        private System.Windows.Forms.NumericUpDown numericUpDownENG4_Filter_Ts;
        private System.Windows.Forms.NumericUpDown numericUpDownENG4_Filter_Tb;
        private System.Windows.Forms.Button buttonENG2_Filter_Off_Ctrl;
        private System.Windows.Forms.Label labelENG2_Filter_Enable;
        private System.Windows.Forms.Button buttonENG2_Filter_Check;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.Button buttonENG2_Filter_Ctrl;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.TrackBar trackBarFatTestDAC;
        private System.Windows.Forms.TextBox textBoxFatTest_Temp;
        private System.Windows.Forms.Button buttonFatTestDAC;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button buttonENG2_ADC_x00;
        private System.Windows.Forms.Button buttonENG2_ADC_Hp;
        private System.Windows.Forms.TextBox textBoxENG2_ADC_Hp;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.TrackBar trackBarENG2_ADC_Hp;
        private System.Windows.Forms.Button buttonENG2_ADC_Ts;
        private System.Windows.Forms.TextBox textBoxENG2_ADC_Ts;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.TrackBar trackBarENG2_ADC_Ts;
        private System.Windows.Forms.Button buttonENG2_ADC_Tb;
        private System.Windows.Forms.TextBox textBoxENG2_ADC_Tb;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.TrackBar trackBarENG2_ADC_Tb;
        /// <summary>
        /// While this tab is selected, each display tick reads the same raw register as the
        /// calibration tab, into the same averaging window, and shows the mean in labelRHNow2.
        /// </summary>
        private System.Windows.Forms.TabPage tabPageENG_5;
        private System.Windows.Forms.GroupBox groupBox20;
        private System.Windows.Forms.Label label102;
        private System.Windows.Forms.TextBox textBoxAC2_Ctrl_Filter;
        private System.Windows.Forms.Button buttonAC2_Ctrl_Write;
        private System.Windows.Forms.Button buttonAC2_Ctrl_Read;
        private System.Windows.Forms.Label label93;
        private System.Windows.Forms.TextBox textBoxAC2_Ctrl_DutyStart;
        private System.Windows.Forms.TextBox textBoxAC2_Ctrl_Delay;
        private System.Windows.Forms.Label label94;
        private System.Windows.Forms.Label label95;
        private System.Windows.Forms.TextBox textBoxAC2_Ctrl_PWM_Freq;
        private System.Windows.Forms.TextBox textBoxAC2_Ctrl_DutyStep;
        private System.Windows.Forms.Label label96;
        private System.Windows.Forms.Label label98;
        private System.Windows.Forms.TextBox textBoxAC2_Ctrl_DeltaT;
        private System.Windows.Forms.TextBox textBoxAC2_Ctrl_HoldTime;
        private System.Windows.Forms.Label label99;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.TextBox textBoxAC2_AC_adjRH;
        private System.Windows.Forms.Label label103;
        private System.Windows.Forms.TextBox textBoxAC2_AC_adjRH_BAK;
        private System.Windows.Forms.Label label92;
        private System.Windows.Forms.Button buttonAC2_Calib_Reset;
        private System.Windows.Forms.Button buttonAC2_Calib_Stop;
        private System.Windows.Forms.Button buttonAC2_Calib_Start;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.TextBox textBoxAC2_AC_stable;
        private System.Windows.Forms.TextBox textBoxAC2_AC_autoCalibRH2;
        private System.Windows.Forms.Label label88;
        private System.Windows.Forms.TextBox textBoxAC2_AC_autoCalibRH1;
        private System.Windows.Forms.Button buttonAC2_Calib_Read;
        private System.Windows.Forms.Label label90;
        private System.Windows.Forms.GroupBox groupBox16;
        private System.Windows.Forms.CheckBox checkBoxAC2_Log_Delta;
        private System.Windows.Forms.Button buttonAC2_READ_LOG;
        private System.Windows.Forms.Label label100;
        private System.Windows.Forms.TextBox textBoxAC2_stepTime;
        private System.Windows.Forms.TextBox textBoxAC2_duty;
        private System.Windows.Forms.Label label101;
        private System.Windows.Forms.Label label105;
        private System.Windows.Forms.TextBox textBoxAC2_startRH;
        private System.Windows.Forms.TextBox textBoxAC2_endRH;
        private System.Windows.Forms.Label label106;
        private System.Windows.Forms.Label label107;
        private System.Windows.Forms.TextBox textBoxAC2_startT;
        private System.Windows.Forms.TextBox textBoxAC2_endT;
        private System.Windows.Forms.Label label108;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.TextBox textBoxAC2_stdTd;
        private System.Windows.Forms.Button buttonAC2_Td_Add;
        private System.Windows.Forms.Button buttonAC2_Td_Reset;
        /// <summary>
        /// Shows the window mean with four decimals after the prefix RH'. Unlike the calibration
        /// tab, a failed raw read on this tab stops the display timer and shows an error box.
        /// </summary>
        private System.Windows.Forms.Label labelRHNow2;
        private System.Windows.Forms.Button buttonAC2_Comp_Read;
        private System.Windows.Forms.DataGridView dataGridViewOffsetRH;
        private System.Windows.Forms.Button buttonAC2_Comp_Table_Write;
        private System.Windows.Forms.Button buttonAC2_Comp_Stop;
        private System.Windows.Forms.Button buttonAC2_Comp_Start;
        private System.Windows.Forms.Label label97;
        private System.Windows.Forms.TextBox textBoxAC2_stdRH;
        private System.Windows.Forms.TextBox textBoxAC2_offsetRH;
        private System.Windows.Forms.Label label89;
        private System.Windows.Forms.TextBox textBoxAC2_autoCalibRH;
        private System.Windows.Forms.Button buttonAC2_Comp_Reset;
        private System.Windows.Forms.Button buttonAC2_Comp_Table_Clean;
        private System.Windows.Forms.Label label91;
        private System.Windows.Forms.TabPage tabPageENG_6;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelCtrl;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelUnit;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelMb;
        /// <summary>
        /// timerDisplay_Enable starts this timer, and the tick stops it on any read failure that
        /// ends polling. A Windows Forms timer raises Tick on the UI thread, so the tick handler
        /// updates controls without marshalling.
        /// </summary>
        private System.Windows.Forms.Timer timerDisplay;
        private System.Windows.Forms.ColorDialog plot_colorDialogLine;
        private SwitchButton buttonBroadcast_SW;
        //--- Layout and buffer sizes ------------------
        /// <summary>
        /// Samples averaged by the calibration statistics.
        /// </summary>
        private const int AC2_STAT_AVG_COUNT = 100;
        /// <summary>
        /// Rows kept by the statistics logs.
        /// </summary>
        private const int AC2_STAT_LOG_BUFFER_COUNT = 1000;
        private const int AC2_STAT_UI_WIDTH = 135;
        private const int AC2_STAT_UI_OFFSET_Y = 14;
        /// <summary>
        /// Form size less plot chart size: 5 px gap and the border (width), the chart top at 165,
        /// the gap, the status strip and the caption (height).
        /// </summary>
        private const int PLOT_RESIZE_FORM_WEIGHT_MARGIN = 21;
        private const int PLOT_RESIZE_FORM_HEIGHT_MARGIN = 231;
        /// <summary>
        /// At the minimum form size the chart gets 701 − 21 = 680 pixels of width and 608 − 231 =
        /// 377 pixels of height, applying the margins declared above.
        /// </summary>
        private const int PLOT_RESIZE_FORM_WEIGHT_MIN = 701;
        private const int PLOT_RESIZE_FORM_HEIGHT_MIN = 608;
        /// <summary>
        /// Samples kept by the plot.
        /// </summary>
        private const int PLOT_LOGGER_DATA_MAXIMUM = 65536;

        //--- Charts of the ENG-3 and ENG-5 logs, built on first use ---
        private System.Windows.Forms.DataVisualization.Charting.Chart chart;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartAC2;
        private bool bAutoCalibLogChart = false;
        private bool bAutoCalibLogChart2 = false;

        /// <summary>
        /// Set once the About box has switched factory mode on and its tabs are added.
        /// </summary>
        private bool bFactoryMode = false;

        //--- Modbus echo test ---------------------------
        private bool bModbusEchoTest_Enable = false;
        /// <summary>
        /// While bModbusEchoTest_Enable, just above, is true, each display tick skips all of its
        /// reads. bModbusTest_RUN is volatile, so a read on one thread sees the latest write from
        /// another rather than a cached value. volatile does not make a read-modify-write atomic,
        /// though.
        /// </summary>
        private volatile bool bModbusTest_RUN = false;
        private int nModbusTest_TestCounter = 0;
        private int nModbusTest_WriteError = 0;
        private int nModbusTest_ReadError = 0;
        private int nModbusTest_EchoError = 0;
        private System.Threading.Thread myThread;

        /// <summary>
        /// ENG-1 check flags (register 512), bit 1 = adjRH override.
        /// </summary>
        private ushort eng1_checkflag_status = 0;

        //--- Calibration ------------------------------
        /// <summary>
        /// Ring buffer state over _calib_Hraw_window.
        /// </summary>
        private int _calib_Hraw_count = 0;
        /// <summary>
        /// _calib_Hraw_index is the next slot to overwrite in _calib_Hraw_window and wraps modulo
        /// its length. _calib_Hraw_count climbs to that length and then stays there, and the mean
        /// covers the first _calib_Hraw_count slots. With a window of 5, after 7 samples the index
        /// is 7 mod 5 = 2 and the count is 5. The slots then hold samples 6, 7, 3, 4 and 5, and all
        /// five are averaged.
        /// </summary>
        private int _calib_Hraw_index = 0;
        /// <summary>
        /// 0 until the RH interpolation table is loaded.
        /// </summary>
        private int InterbBookRH_DataCount = 0;
        private int CalibBook_DataCount = 0;
        /// <summary>
        /// Index into Interpol_Name / Interpol_Cmd.
        /// </summary>
        private int Interpol_Item = 0;
        /// <summary>
        /// Table write-back pending: the re-read after UIToModbus is skipped.
        /// </summary>
        private bool _modbus_calib_update = false;

        //--- Analog output (DAC) calibration ----------
        private int ChOutputChannelIdx = 0;
        private ushort ChOutputChannelDAC = 0;

        private bool validation_textbox_NonNumberEntered = false;
    }
}
