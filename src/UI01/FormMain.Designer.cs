namespace UI01
{
    public partial class FormMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LockTabStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.logIntervalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LogIntervalToolStripMenuItem_1 = new System.Windows.Forms.ToolStripMenuItem();
            this.LogIntervalToolStripMenuItem_10 = new System.Windows.Forms.ToolStripMenuItem();
            this.LogIntervalToolStripMenuItem_30 = new System.Windows.Forms.ToolStripMenuItem();
            this.LogIntervalToolStripMenuItem_60 = new System.Windows.Forms.ToolStripMenuItem();
            this.LogIntervalToolStripMenuItem_600 = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.interfaceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aaboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageDisplay = new System.Windows.Forms.TabPage();
            this.plot_numericUpDownYUpper = new System.Windows.Forms.NumericUpDown();
            this.plot_numericUpDownYLower = new System.Windows.Forms.NumericUpDown();
            this.plot_labelYZoom = new System.Windows.Forms.Label();
            this.plot_labelXZoom = new System.Windows.Forms.Label();
            this.plot_trackBarYZoom = new System.Windows.Forms.TrackBar();
            this.plot_trackBarXZoom = new System.Windows.Forms.TrackBar();
            this.plot_buttonExport = new System.Windows.Forms.Button();
            this.plot_buttonLog = new System.Windows.Forms.Button();
            this.plot_buttonSnapshot = new System.Windows.Forms.Button();
            this.plot_buttonLegend = new System.Windows.Forms.Button();
            this.plot_buttonXTitle = new System.Windows.Forms.Button();
            this.plot_buttonYTitle = new System.Windows.Forms.Button();
            this.plot_buttonAxis2 = new System.Windows.Forms.Button();
            this.plot_buttonChColor = new System.Windows.Forms.Button();
            this.plot_buttonChName = new System.Windows.Forms.Button();
            this.plot_buttonLineType = new System.Windows.Forms.Button();
            this.plot_buttonClear = new System.Windows.Forms.Button();
            this.labelValue2 = new System.Windows.Forms.Label();
            this.labelQuantity2 = new System.Windows.Forms.Label();
            this.labelValue1 = new System.Windows.Forms.Label();
            this.labelQuantity1 = new System.Windows.Forms.Label();
            this.tabPageOutput = new System.Windows.Forms.TabPage();
            this.groupBoxOut2 = new System.Windows.Forms.GroupBox();
            this.numericUpDownResponseRate2 = new System.Windows.Forms.NumericUpDown();
            this.buttonOutputRead2 = new System.Windows.Forms.Button();
            this.buttonOutputApply2 = new System.Windows.Forms.Button();
            this.numericUpDownLevelLower2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownLevelUpper2 = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.numericUpDownSwitchLower2 = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.numericUpDownSwitchUpper2 = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.numericUpDownAnalogLower2 = new System.Windows.Forms.NumericUpDown();
            this.label14 = new System.Windows.Forms.Label();
            this.numericUpDownAnalogUpper2 = new System.Windows.Forms.NumericUpDown();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.checkBoxAlarmEnable2 = new System.Windows.Forms.CheckBox();
            this.comboBoxAnalogRange2 = new System.Windows.Forms.ComboBox();
            this.radioButtonCurr2 = new System.Windows.Forms.RadioButton();
            this.radioButtonVolt2 = new System.Windows.Forms.RadioButton();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.comboBoxQuantity2 = new System.Windows.Forms.ComboBox();
            this.groupBoxOut1 = new System.Windows.Forms.GroupBox();
            this.numericUpDownResponseRate1 = new System.Windows.Forms.NumericUpDown();
            this.buttonOutputRead1 = new System.Windows.Forms.Button();
            this.numericUpDownLevelLower1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownLevelUpper1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownSwitchLower1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownSwitchUpper1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownAnalogLower1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownAnalogUpper1 = new System.Windows.Forms.NumericUpDown();
            this.buttonOutputApply1 = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.checkBoxAlarmEnable1 = new System.Windows.Forms.CheckBox();
            this.comboBoxAnalogRange1 = new System.Windows.Forms.ComboBox();
            this.radioButtonCurr1 = new System.Windows.Forms.RadioButton();
            this.radioButtonVolt1 = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxQuantity1 = new System.Windows.Forms.ComboBox();
            this.tabPageCalib = new System.Windows.Forms.TabPage();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.labelRHNow = new System.Windows.Forms.Label();
            this.buttonInterpolRH_Backup = new System.Windows.Forms.Button();
            this.buttonCalRH2_Restore = new System.Windows.Forms.Button();
            this.buttonCalRH2_Offset = new System.Windows.Forms.Button();
            this.buttonCalRH2_Hi = new System.Windows.Forms.Button();
            this.buttonCalRH2_Lo = new System.Windows.Forms.Button();
            this.buttonInterpolRH_Recall = new System.Windows.Forms.Button();
            this.buttonInterpolRH_Clear = new System.Windows.Forms.Button();
            this.buttonInterpolRH_Write = new System.Windows.Forms.Button();
            this.buttonInterpolRH_Read = new System.Windows.Forms.Button();
            this.dataGridViewRH = new System.Windows.Forms.DataGridView();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.labelTbNow = new System.Windows.Forms.Label();
            this.buttonInterpolTM_Backup = new System.Windows.Forms.Button();
            this.buttonCalTemp2_Restore = new System.Windows.Forms.Button();
            this.buttonCalTemp2_Offset = new System.Windows.Forms.Button();
            this.buttonCalTemp2_Hi = new System.Windows.Forms.Button();
            this.buttonCalTemp2_Lo = new System.Windows.Forms.Button();
            this.buttonInterpolTM_Recall = new System.Windows.Forms.Button();
            this.buttonInterpolTM_Clear = new System.Windows.Forms.Button();
            this.buttonInterpolTM_Write = new System.Windows.Forms.Button();
            this.buttonInterpolTM_Read = new System.Windows.Forms.Button();
            this.dataGridViewTM = new System.Windows.Forms.DataGridView();
            this.tabPageSetting = new System.Windows.Forms.TabPage();
            this.groupBox21 = new System.Windows.Forms.GroupBox();
            this.comboBoxSetDisp_S4 = new System.Windows.Forms.ComboBox();
            this.comboBoxSetDisp_S3 = new System.Windows.Forms.ComboBox();
            this.comboBoxSetDisp_S2 = new System.Windows.Forms.ComboBox();
            this.comboBoxSetDisp_S1 = new System.Windows.Forms.ComboBox();
            this.buttonSettingRead = new System.Windows.Forms.Button();
            this.buttonSettingApply = new System.Windows.Forms.Button();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.numericUpDownDeviceDPInt_Low = new System.Windows.Forms.NumericUpDown();
            this.label28 = new System.Windows.Forms.Label();
            this.numericUpDownDeviceDPInt = new System.Windows.Forms.NumericUpDown();
            this.label30 = new System.Windows.Forms.Label();
            this.groupBoxModbusProtocol = new System.Windows.Forms.GroupBox();
            this.labelModbusTestItem = new System.Windows.Forms.Label();
            this.labelModbusTestResult = new System.Windows.Forms.Label();
            this.buttonModbusTest_Reset = new System.Windows.Forms.Button();
            this.buttonModbusTest = new System.Windows.Forms.Button();
            this.comboBoxDeviceFrameType = new System.Windows.Forms.ComboBox();
            this.comboBoxDeviceBaudRate = new System.Windows.Forms.ComboBox();
            this.label27 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.numericUpDownDeviceID = new System.Windows.Forms.NumericUpDown();
            this.label23 = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.numericUpDownAirPressure = new System.Windows.Forms.NumericUpDown();
            this.label20 = new System.Windows.Forms.Label();
            this.tabPageInfo = new System.Windows.Forms.TabPage();
            this.labelInfo_OUT2_Range = new System.Windows.Forms.Label();
            this.labelInfo_OUT1_Range = new System.Windows.Forms.Label();
            this.label110 = new System.Windows.Forms.Label();
            this.label111 = new System.Windows.Forms.Label();
            this.buttonInfo_Write = new System.Windows.Forms.Button();
            this.buttonInfo_Open = new System.Windows.Forms.Button();
            this.label74 = new System.Windows.Forms.Label();
            this.labelInfo_DAC2_Curr = new System.Windows.Forms.Label();
            this.labelInfo_DAC2_Volt = new System.Windows.Forms.Label();
            this.labelInfo_DAC1_Curr = new System.Windows.Forms.Label();
            this.label79 = new System.Windows.Forms.Label();
            this.labelInfo_DAC1_Volt = new System.Windows.Forms.Label();
            this.label81 = new System.Windows.Forms.Label();
            this.label82 = new System.Windows.Forms.Label();
            this.label84 = new System.Windows.Forms.Label();
            this.label73 = new System.Windows.Forms.Label();
            this.labelInfo_T_L_Tadc = new System.Windows.Forms.Label();
            this.labelInfo_T_H_Tadc = new System.Windows.Forms.Label();
            this.labelInfo_T_L_Temperature = new System.Windows.Forms.Label();
            this.labelInfo_T_H_Temperature = new System.Windows.Forms.Label();
            this.labelInfo_H_L_Tadc = new System.Windows.Forms.Label();
            this.labelInfo_H_H_Tadc = new System.Windows.Forms.Label();
            this.labelInfo_H_L_Period = new System.Windows.Forms.Label();
            this.labelInfo_H_H_Period = new System.Windows.Forms.Label();
            this.labelInfo_H_L_Humidity = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.labelInfo_H_H_Humidity = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.labelInfo_DP_Range = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.labelInfo_TM_Range = new System.Windows.Forms.Label();
            this.labelInfo_SensorTypeLabel = new System.Windows.Forms.Label();
            this.labelInfo_SensorType = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.labelInfo_DP = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.labelInfo_485 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.labelInfo_ModelName = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.labelInfo_RHCalDate = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.labelInfo_SerialNo = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.labelInfo_FwChkSum = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.labelInfo_FwVer = new System.Windows.Forms.Label();
            this.tabPageFactory = new System.Windows.Forms.TabPage();
            this.buttonMNF_SW = new FormMain.SwitchButton();
            this.buttonFatCalibDate = new System.Windows.Forms.Button();
            this.buttonAll_Recall = new System.Windows.Forms.Button();
            this.buttonAll_Backup = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.buttonHumidity_Recall = new System.Windows.Forms.Button();
            this.buttonHumidity_Backup = new System.Windows.Forms.Button();
            this.buttonFatCalRH_2 = new System.Windows.Forms.Button();
            this.buttonFatCalRH_1 = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.buttonFatCalTemp_Board_Offset = new FormMain.PressButton();
            this.buttonTemp_Recall = new System.Windows.Forms.Button();
            this.buttonTemp_Backup = new System.Windows.Forms.Button();
            this.buttonFatCalTemp_2 = new System.Windows.Forms.Button();
            this.buttonFatCalTemp_1 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonAnalogOutputCalibPoint = new System.Windows.Forms.Button();
            this.labelAnalogOutputUnit = new System.Windows.Forms.Label();
            this.textBoxAnalogOutput = new System.Windows.Forms.TextBox();
            this.buttonCh2Curr = new System.Windows.Forms.Button();
            this.buttonCh2Volt = new System.Windows.Forms.Button();
            this.buttonCh1Curr = new System.Windows.Forms.Button();
            this.buttonCh1Volt = new System.Windows.Forms.Button();
            this.labelAnalogOutput = new System.Windows.Forms.Label();
            this.buttonAnalogOutputCalib = new System.Windows.Forms.Button();
            this.tabPageENG_1 = new System.Windows.Forms.TabPage();
            this.buttonENG1_Override_adjRH = new System.Windows.Forms.Button();
            this.label114 = new System.Windows.Forms.Label();
            this.textBox_ENG1_adjRH = new System.Windows.Forms.TextBox();
            this.label113 = new System.Windows.Forms.Label();
            this.label112 = new System.Windows.Forms.Label();
            this.buttonENG1_Set_TempCoeffi = new System.Windows.Forms.Button();
            this.textBox_ENG1_TempCoeffi_Tb = new System.Windows.Forms.TextBox();
            this.textBox_ENG1_TempCoeffi_Ts = new System.Windows.Forms.TextBox();
            this.label109 = new System.Windows.Forms.Label();
            this.label104 = new System.Windows.Forms.Label();
            this.textBox_ENG1_Td_min = new System.Windows.Forms.TextBox();
            this.textBox_ENG1_Td_max = new System.Windows.Forms.TextBox();
            this.buttonENG1_Override_TdRange = new System.Windows.Forms.Button();
            this.buttonENG1_Polling_SW = new System.Windows.Forms.Button();
            this.buttonENG1_OUT2_EN = new System.Windows.Forms.Button();
            this.buttonENG1_OUT2_DIS = new System.Windows.Forms.Button();
            this.buttonENG1_Set_MNF = new System.Windows.Forms.Button();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.buttonReadHumPeriod = new System.Windows.Forms.Button();
            this.buttonAltReadHumidity = new System.Windows.Forms.Button();
            this.textBoxAltHumdity = new System.Windows.Forms.TextBox();
            this.labelAltHumPeriod = new System.Windows.Forms.Label();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.textBoxCalDat_T_Lo_Tboard = new System.Windows.Forms.TextBox();
            this.textBoxCalDat_T_Hi_Tboard = new System.Windows.Forms.TextBox();
            this.label70 = new System.Windows.Forms.Label();
            this.textBoxCalDat_H_Lo_Tboard = new System.Windows.Forms.TextBox();
            this.textBoxCalDat_H_Hi_Tboard = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.buttonCalDat_Test_Write = new System.Windows.Forms.Button();
            this.buttonCalDat_Write = new System.Windows.Forms.Button();
            this.buttonCalDat_Read = new System.Windows.Forms.Button();
            this.textBoxCalDat_T_Lo_ADC = new System.Windows.Forms.TextBox();
            this.textBoxCalDat_T_Lo_Ref = new System.Windows.Forms.TextBox();
            this.textBoxCalDat_T_Hi_ADC = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.textBoxCalDat_T_Hi_Ref = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.textBoxCalDat_H_Lo_Tadc = new System.Windows.Forms.TextBox();
            this.textBoxCalDat_H_Lo_Period = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.textBoxCalDat_H_Lo_Ref = new System.Windows.Forms.TextBox();
            this.textBoxCalDat_H_Hi_Tadc = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.textBoxCalDat_H_Hi_Period = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.textBoxCalDat_H_Hi_Ref = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.textBoxAC_PWM_PWS = new System.Windows.Forms.TextBox();
            this.textBoxAC_PWM_Hcomp = new System.Windows.Forms.TextBox();
            this.textBoxAC_PWM_Duty = new System.Windows.Forms.TextBox();
            this.textBoxAC_PWM_Freq = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.buttonENG1_Heating_Enable = new FormMain.SwitchButton();
            this.textBoxAC_PWM_DPraw = new System.Windows.Forms.TextBox();
            this.label52 = new System.Windows.Forms.Label();
            this.textBoxAC_PWM_Hraw = new System.Windows.Forms.TextBox();
            this.label50 = new System.Windows.Forms.Label();
            this.textBoxAC_PWM_TM = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.buttonAC_Clear = new System.Windows.Forms.Button();
            this.textBoxAC_PWM_DP = new System.Windows.Forms.TextBox();
            this.buttonAC_Read0 = new System.Windows.Forms.Button();
            this.label35 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.textBoxAC_PWM_PW = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.buttonENG1_adjRH_Enable = new FormMain.SwitchButton();
            this.tabPageENG_2 = new System.Windows.Forms.TabPage();
            this.groupBoxDewPointAdj = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.labelLinearAutoIndex = new System.Windows.Forms.Label();
            this.labelLinearQuantity = new System.Windows.Forms.Label();
            this.radioButtonLinearAutoIndexNo = new System.Windows.Forms.RadioButton();
            this.radioButtonLinearAutoIndexYes = new System.Windows.Forms.RadioButton();
            this.label87 = new System.Windows.Forms.Label();
            this.label86 = new System.Windows.Forms.Label();
            this.buttonLinearBackup = new System.Windows.Forms.Button();
            this.buttonLinearType = new System.Windows.Forms.Button();
            this.buttonLinearReset = new System.Windows.Forms.Button();
            this.textBoxLinearValue = new System.Windows.Forms.TextBox();
            this.comboBoxLinearIdx = new System.Windows.Forms.ComboBox();
            this.buttonLinearWrite = new System.Windows.Forms.Button();
            this.tabPageENG_3 = new System.Windows.Forms.TabPage();
            this.buttonAC_LOG_READ = new System.Windows.Forms.Button();
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.buttonAC_AC_Reset = new System.Windows.Forms.Button();
            this.textBoxAC_acOffset = new System.Windows.Forms.TextBox();
            this.label83 = new System.Windows.Forms.Label();
            this.textBoxAC_AC_Hraw_End = new System.Windows.Forms.TextBox();
            this.label78 = new System.Windows.Forms.Label();
            this.buttonAC_AC_Read = new System.Windows.Forms.Button();
            this.label76 = new System.Windows.Forms.Label();
            this.textBoxAC_AdeltaRH = new System.Windows.Forms.TextBox();
            this.textBoxAC_AC_Hraw_Start = new System.Windows.Forms.TextBox();
            this.label80 = new System.Windows.Forms.Label();
            this.buttonAC_AC_Break = new System.Windows.Forms.Button();
            this.buttonAC_AC_Start = new System.Windows.Forms.Button();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.label85 = new System.Windows.Forms.Label();
            this.textBoxAC_CstdRHraw = new System.Windows.Forms.TextBox();
            this.buttonAC_SC_Reset = new System.Windows.Forms.Button();
            this.buttonAC_SC_Read = new System.Windows.Forms.Button();
            this.label77 = new System.Windows.Forms.Label();
            this.textBoxAC_CdeltaRH = new System.Windows.Forms.TextBox();
            this.textBoxAC_SC_Hraw_End = new System.Windows.Forms.TextBox();
            this.label75 = new System.Windows.Forms.Label();
            this.textBoxAC_SC_Hraw_Start = new System.Windows.Forms.TextBox();
            this.label72 = new System.Windows.Forms.Label();
            this.label71 = new System.Windows.Forms.Label();
            this.textBoxAC_CstdRH = new System.Windows.Forms.TextBox();
            this.buttonAC_SC_Break = new System.Windows.Forms.Button();
            this.buttonAC_SC_Start = new System.Windows.Forms.Button();
            this.tabPageENG_4 = new System.Windows.Forms.TabPage();
            this.groupBox19 = new System.Windows.Forms.GroupBox();
            this.buttonFatTest_Set_Interpol = new System.Windows.Forms.Button();
            this.labelFatTest_Interpol_Item = new System.Windows.Forms.Label();
            this.trackBarFatTest_Interpol = new System.Windows.Forms.TrackBar();
            this.textBoxFatTest_Interpol = new System.Windows.Forms.TextBox();
            this.buttonFatTest_Interpol = new System.Windows.Forms.Button();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label62 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.numericUpDownENG4_Filter_Hp = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownENG4_Filter_Ts = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownENG4_Filter_Tb = new System.Windows.Forms.NumericUpDown();
            this.buttonENG2_Filter_Off_Ctrl = new System.Windows.Forms.Button();
            this.labelENG2_Filter_Enable = new System.Windows.Forms.Label();
            this.buttonENG2_Filter_Check = new System.Windows.Forms.Button();
            this.label69 = new System.Windows.Forms.Label();
            this.label68 = new System.Windows.Forms.Label();
            this.buttonENG2_Filter_Ctrl = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label67 = new System.Windows.Forms.Label();
            this.trackBarFatTestDAC = new System.Windows.Forms.TrackBar();
            this.textBoxFatTest_Temp = new System.Windows.Forms.TextBox();
            this.buttonFatTestDAC = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.buttonENG2_ADC_x00 = new System.Windows.Forms.Button();
            this.buttonENG2_ADC_Hp = new System.Windows.Forms.Button();
            this.textBoxENG2_ADC_Hp = new System.Windows.Forms.TextBox();
            this.label66 = new System.Windows.Forms.Label();
            this.trackBarENG2_ADC_Hp = new System.Windows.Forms.TrackBar();
            this.buttonENG2_ADC_Ts = new System.Windows.Forms.Button();
            this.textBoxENG2_ADC_Ts = new System.Windows.Forms.TextBox();
            this.label65 = new System.Windows.Forms.Label();
            this.trackBarENG2_ADC_Ts = new System.Windows.Forms.TrackBar();
            this.buttonENG2_ADC_Tb = new System.Windows.Forms.Button();
            this.textBoxENG2_ADC_Tb = new System.Windows.Forms.TextBox();
            this.label64 = new System.Windows.Forms.Label();
            this.trackBarENG2_ADC_Tb = new System.Windows.Forms.TrackBar();
            this.tabPageENG_5 = new System.Windows.Forms.TabPage();
            this.groupBox20 = new System.Windows.Forms.GroupBox();
            this.label102 = new System.Windows.Forms.Label();
            this.textBoxAC2_Ctrl_Filter = new System.Windows.Forms.TextBox();
            this.buttonAC2_Ctrl_Write = new System.Windows.Forms.Button();
            this.buttonAC2_Ctrl_Read = new System.Windows.Forms.Button();
            this.label93 = new System.Windows.Forms.Label();
            this.textBoxAC2_Ctrl_DutyStart = new System.Windows.Forms.TextBox();
            this.textBoxAC2_Ctrl_Delay = new System.Windows.Forms.TextBox();
            this.label94 = new System.Windows.Forms.Label();
            this.label95 = new System.Windows.Forms.Label();
            this.textBoxAC2_Ctrl_PWM_Freq = new System.Windows.Forms.TextBox();
            this.textBoxAC2_Ctrl_DutyStep = new System.Windows.Forms.TextBox();
            this.label96 = new System.Windows.Forms.Label();
            this.label98 = new System.Windows.Forms.Label();
            this.textBoxAC2_Ctrl_DeltaT = new System.Windows.Forms.TextBox();
            this.textBoxAC2_Ctrl_HoldTime = new System.Windows.Forms.TextBox();
            this.label99 = new System.Windows.Forms.Label();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.textBoxAC2_AC_adjRH = new System.Windows.Forms.TextBox();
            this.label103 = new System.Windows.Forms.Label();
            this.textBoxAC2_AC_adjRH_BAK = new System.Windows.Forms.TextBox();
            this.label92 = new System.Windows.Forms.Label();
            this.buttonAC2_Calib_Reset = new System.Windows.Forms.Button();
            this.buttonAC2_Calib_Stop = new System.Windows.Forms.Button();
            this.buttonAC2_Calib_Start = new System.Windows.Forms.Button();
            this.label53 = new System.Windows.Forms.Label();
            this.textBoxAC2_AC_stable = new System.Windows.Forms.TextBox();
            this.textBoxAC2_AC_autoCalibRH2 = new System.Windows.Forms.TextBox();
            this.label88 = new System.Windows.Forms.Label();
            this.textBoxAC2_AC_autoCalibRH1 = new System.Windows.Forms.TextBox();
            this.buttonAC2_Calib_Read = new System.Windows.Forms.Button();
            this.label90 = new System.Windows.Forms.Label();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.checkBoxAC2_Log_Delta = new System.Windows.Forms.CheckBox();
            this.buttonAC2_READ_LOG = new System.Windows.Forms.Button();
            this.label100 = new System.Windows.Forms.Label();
            this.textBoxAC2_stepTime = new System.Windows.Forms.TextBox();
            this.textBoxAC2_duty = new System.Windows.Forms.TextBox();
            this.label101 = new System.Windows.Forms.Label();
            this.label105 = new System.Windows.Forms.Label();
            this.textBoxAC2_startRH = new System.Windows.Forms.TextBox();
            this.textBoxAC2_endRH = new System.Windows.Forms.TextBox();
            this.label106 = new System.Windows.Forms.Label();
            this.label107 = new System.Windows.Forms.Label();
            this.textBoxAC2_startT = new System.Windows.Forms.TextBox();
            this.textBoxAC2_endT = new System.Windows.Forms.TextBox();
            this.label108 = new System.Windows.Forms.Label();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.textBoxAC2_stdTd = new System.Windows.Forms.TextBox();
            this.buttonAC2_Td_Add = new System.Windows.Forms.Button();
            this.buttonAC2_Td_Reset = new System.Windows.Forms.Button();
            this.labelRHNow2 = new System.Windows.Forms.Label();
            this.buttonAC2_Comp_Read = new System.Windows.Forms.Button();
            this.dataGridViewOffsetRH = new System.Windows.Forms.DataGridView();
            this.buttonAC2_Comp_Table_Write = new System.Windows.Forms.Button();
            this.buttonAC2_Comp_Stop = new System.Windows.Forms.Button();
            this.buttonAC2_Comp_Start = new System.Windows.Forms.Button();
            this.label97 = new System.Windows.Forms.Label();
            this.textBoxAC2_stdRH = new System.Windows.Forms.TextBox();
            this.textBoxAC2_offsetRH = new System.Windows.Forms.TextBox();
            this.label89 = new System.Windows.Forms.Label();
            this.textBoxAC2_autoCalibRH = new System.Windows.Forms.TextBox();
            this.buttonAC2_Comp_Reset = new System.Windows.Forms.Button();
            this.buttonAC2_Comp_Table_Clean = new System.Windows.Forms.Button();
            this.label91 = new System.Windows.Forms.Label();
            this.tabPageENG_6 = new System.Windows.Forms.TabPage();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelCtrl = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelUnit = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelMb = new System.Windows.Forms.ToolStripStatusLabel();
            this.timerDisplay = new System.Windows.Forms.Timer(this.components);
            this.plot_colorDialogLine = new System.Windows.Forms.ColorDialog();
            this.buttonLinearBroadcast = new FormMain.SwitchButton();
            this.buttonBroadcast_SW = new FormMain.SwitchButton();
            this.menuStrip1.SuspendLayout();
            this.tabControlMain.SuspendLayout();
            this.tabPageDisplay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.plot_numericUpDownYUpper)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.plot_numericUpDownYLower)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.plot_trackBarYZoom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.plot_trackBarXZoom)).BeginInit();
            this.tabPageOutput.SuspendLayout();
            this.groupBoxOut2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownResponseRate2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLevelLower2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLevelUpper2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSwitchLower2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSwitchUpper2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAnalogLower2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAnalogUpper2)).BeginInit();
            this.groupBoxOut1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownResponseRate1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLevelLower1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLevelUpper1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSwitchLower1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSwitchUpper1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAnalogLower1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAnalogUpper1)).BeginInit();
            this.tabPageCalib.SuspendLayout();
            this.groupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRH)).BeginInit();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTM)).BeginInit();
            this.tabPageSetting.SuspendLayout();
            this.groupBox21.SuspendLayout();
            this.groupBox10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDeviceDPInt_Low)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDeviceDPInt)).BeginInit();
            this.groupBoxModbusProtocol.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDeviceID)).BeginInit();
            this.groupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAirPressure)).BeginInit();
            this.tabPageInfo.SuspendLayout();
            this.tabPageFactory.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPageENG_1.SuspendLayout();
            this.groupBox17.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.tabPageENG_2.SuspendLayout();
            this.groupBoxDewPointAdj.SuspendLayout();
            this.tabPageENG_3.SuspendLayout();
            this.groupBox18.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.tabPageENG_4.SuspendLayout();
            this.groupBox19.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarFatTest_Interpol)).BeginInit();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownENG4_Filter_Hp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownENG4_Filter_Ts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownENG4_Filter_Tb)).BeginInit();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarFatTestDAC)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarENG2_ADC_Hp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarENG2_ADC_Ts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarENG2_ADC_Tb)).BeginInit();
            this.tabPageENG_5.SuspendLayout();
            this.groupBox20.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.groupBox11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewOffsetRH)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.interfaceToolStripMenuItem,
            this.aaboutToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(690, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LockTabStripMenuItem,
            this.logIntervalToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(36, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // LockTabStripMenuItem
            // 
            this.LockTabStripMenuItem.CheckOnClick = true;
            this.LockTabStripMenuItem.Name = "LockTabStripMenuItem";
            this.LockTabStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.LockTabStripMenuItem.Text = "Lock Tab";
            this.LockTabStripMenuItem.CheckStateChanged += new System.EventHandler(this.LockTabStripMenuItem_CheckStateChanged);
            // 
            // logIntervalToolStripMenuItem
            // 
            this.logIntervalToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LogIntervalToolStripMenuItem_1,
            this.LogIntervalToolStripMenuItem_10,
            this.LogIntervalToolStripMenuItem_30,
            this.LogIntervalToolStripMenuItem_60,
            this.LogIntervalToolStripMenuItem_600});
            this.logIntervalToolStripMenuItem.Name = "logIntervalToolStripMenuItem";
            this.logIntervalToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.logIntervalToolStripMenuItem.Text = "Log Interval";
            // 
            // LogIntervalToolStripMenuItem_1
            // 
            this.LogIntervalToolStripMenuItem_1.Name = "LogIntervalToolStripMenuItem_1";
            this.LogIntervalToolStripMenuItem_1.Size = new System.Drawing.Size(138, 22);
            this.LogIntervalToolStripMenuItem_1.Text = "1 Second";
            this.LogIntervalToolStripMenuItem_1.Click += new System.EventHandler(this.LogIntervalToolStripMenuItem_1_Click);
            // 
            // LogIntervalToolStripMenuItem_10
            // 
            this.LogIntervalToolStripMenuItem_10.Name = "LogIntervalToolStripMenuItem_10";
            this.LogIntervalToolStripMenuItem_10.Size = new System.Drawing.Size(138, 22);
            this.LogIntervalToolStripMenuItem_10.Text = "10 Seconds";
            this.LogIntervalToolStripMenuItem_10.Click += new System.EventHandler(this.LogIntervalToolStripMenuItem_10_Click);
            // 
            // LogIntervalToolStripMenuItem_30
            // 
            this.LogIntervalToolStripMenuItem_30.Name = "LogIntervalToolStripMenuItem_30";
            this.LogIntervalToolStripMenuItem_30.Size = new System.Drawing.Size(138, 22);
            this.LogIntervalToolStripMenuItem_30.Text = "30 Seconds";
            this.LogIntervalToolStripMenuItem_30.Click += new System.EventHandler(this.LogIntervalToolStripMenuItem_30_Click);
            // 
            // LogIntervalToolStripMenuItem_60
            // 
            this.LogIntervalToolStripMenuItem_60.Name = "LogIntervalToolStripMenuItem_60";
            this.LogIntervalToolStripMenuItem_60.Size = new System.Drawing.Size(138, 22);
            this.LogIntervalToolStripMenuItem_60.Text = "1 Minute";
            this.LogIntervalToolStripMenuItem_60.Click += new System.EventHandler(this.LogIntervalToolStripMenuItem_60_Click);
            // 
            // LogIntervalToolStripMenuItem_600
            // 
            this.LogIntervalToolStripMenuItem_600.Name = "LogIntervalToolStripMenuItem_600";
            this.LogIntervalToolStripMenuItem_600.Size = new System.Drawing.Size(138, 22);
            this.LogIntervalToolStripMenuItem_600.Text = "10 Minutes";
            this.LogIntervalToolStripMenuItem_600.Click += new System.EventHandler(this.LogIntervalToolStripMenuItem_600_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // interfaceToolStripMenuItem
            // 
            this.interfaceToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.configToolStripMenuItem});
            this.interfaceToolStripMenuItem.Name = "interfaceToolStripMenuItem";
            this.interfaceToolStripMenuItem.Size = new System.Drawing.Size(69, 20);
            this.interfaceToolStripMenuItem.Text = "&Interface";
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Alt)));
            this.openToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.openToolStripMenuItem.Text = "&Open";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // configToolStripMenuItem
            // 
            this.configToolStripMenuItem.Name = "configToolStripMenuItem";
            this.configToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Alt)));
            this.configToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.configToolStripMenuItem.Text = "&Config";
            this.configToolStripMenuItem.Click += new System.EventHandler(this.configToolStripMenuItem_Click);
            // 
            // aaboutToolStripMenuItem
            // 
            this.aaboutToolStripMenuItem.Name = "aaboutToolStripMenuItem";
            this.aaboutToolStripMenuItem.Size = new System.Drawing.Size(53, 20);
            this.aaboutToolStripMenuItem.Text = "&About";
            this.aaboutToolStripMenuItem.Click += new System.EventHandler(this.aaboutToolStripMenuItem_Click);
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageDisplay);
            this.tabControlMain.Controls.Add(this.tabPageOutput);
            this.tabControlMain.Controls.Add(this.tabPageCalib);
            this.tabControlMain.Controls.Add(this.tabPageSetting);
            this.tabControlMain.Controls.Add(this.tabPageInfo);
            this.tabControlMain.Controls.Add(this.tabPageFactory);
            this.tabControlMain.Controls.Add(this.tabPageENG_1);
            this.tabControlMain.Controls.Add(this.tabPageENG_2);
            this.tabControlMain.Controls.Add(this.tabPageENG_3);
            this.tabControlMain.Controls.Add(this.tabPageENG_4);
            this.tabControlMain.Controls.Add(this.tabPageENG_5);
            this.tabControlMain.Controls.Add(this.tabPageENG_6);
            this.tabControlMain.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControlMain.Location = new System.Drawing.Point(0, 26);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(694, 525);
            this.tabControlMain.TabIndex = 2;
            this.tabControlMain.SelectedIndexChanged += new System.EventHandler(this.tabControlMain_SelectedIndexChanged);
            this.tabControlMain.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControlMain_Selecting);
            this.tabControlMain.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControlMain_Selected);
            this.tabControlMain.Deselected += new System.Windows.Forms.TabControlEventHandler(this.tabControlMain_Deselected);
            // 
            // tabPageDisplay
            // 
            this.tabPageDisplay.Controls.Add(this.plot_numericUpDownYUpper);
            this.tabPageDisplay.Controls.Add(this.plot_numericUpDownYLower);
            this.tabPageDisplay.Controls.Add(this.plot_labelYZoom);
            this.tabPageDisplay.Controls.Add(this.plot_labelXZoom);
            this.tabPageDisplay.Controls.Add(this.plot_trackBarYZoom);
            this.tabPageDisplay.Controls.Add(this.plot_trackBarXZoom);
            this.tabPageDisplay.Controls.Add(this.plot_buttonExport);
            this.tabPageDisplay.Controls.Add(this.plot_buttonLog);
            this.tabPageDisplay.Controls.Add(this.plot_buttonSnapshot);
            this.tabPageDisplay.Controls.Add(this.plot_buttonLegend);
            this.tabPageDisplay.Controls.Add(this.plot_buttonXTitle);
            this.tabPageDisplay.Controls.Add(this.plot_buttonYTitle);
            this.tabPageDisplay.Controls.Add(this.plot_buttonAxis2);
            this.tabPageDisplay.Controls.Add(this.plot_buttonChColor);
            this.tabPageDisplay.Controls.Add(this.plot_buttonChName);
            this.tabPageDisplay.Controls.Add(this.plot_buttonLineType);
            this.tabPageDisplay.Controls.Add(this.plot_buttonClear);
            this.tabPageDisplay.Controls.Add(this.labelValue2);
            this.tabPageDisplay.Controls.Add(this.labelQuantity2);
            this.tabPageDisplay.Controls.Add(this.labelValue1);
            this.tabPageDisplay.Controls.Add(this.labelQuantity1);
            this.tabPageDisplay.Location = new System.Drawing.Point(4, 25);
            this.tabPageDisplay.Name = "tabPageDisplay";
            this.tabPageDisplay.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDisplay.Size = new System.Drawing.Size(686, 496);
            this.tabPageDisplay.TabIndex = 1;
            this.tabPageDisplay.Text = "Display";
            this.tabPageDisplay.UseVisualStyleBackColor = true;
            // 
            // plot_numericUpDownYUpper
            // 
            this.plot_numericUpDownYUpper.Location = new System.Drawing.Point(589, 45);
            this.plot_numericUpDownYUpper.Name = "plot_numericUpDownYUpper";
            this.plot_numericUpDownYUpper.Size = new System.Drawing.Size(92, 23);
            this.plot_numericUpDownYUpper.TabIndex = 23;
            this.plot_numericUpDownYUpper.ValueChanged += new System.EventHandler(this.plot_numericUpDownYUpper_ValueChanged);
            this.plot_numericUpDownYUpper.KeyDown += new System.Windows.Forms.KeyEventHandler(this.plot_numericUpDownYUpper_KeyDown);
            this.plot_numericUpDownYUpper.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.plot_numericUpDownYUpper_KeyPress);
            // 
            // plot_numericUpDownYLower
            // 
            this.plot_numericUpDownYLower.Location = new System.Drawing.Point(589, 69);
            this.plot_numericUpDownYLower.Name = "plot_numericUpDownYLower";
            this.plot_numericUpDownYLower.Size = new System.Drawing.Size(92, 23);
            this.plot_numericUpDownYLower.TabIndex = 22;
            this.plot_numericUpDownYLower.ValueChanged += new System.EventHandler(this.plot_numericUpDownYLower_ValueChanged);
            this.plot_numericUpDownYLower.KeyDown += new System.Windows.Forms.KeyEventHandler(this.plot_numericUpDownYLower_KeyDown);
            this.plot_numericUpDownYLower.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.plot_numericUpDownYLower_KeyPress);
            // 
            // plot_labelYZoom
            // 
            this.plot_labelYZoom.AutoSize = true;
            this.plot_labelYZoom.Location = new System.Drawing.Point(531, 95);
            this.plot_labelYZoom.Name = "plot_labelYZoom";
            this.plot_labelYZoom.Size = new System.Drawing.Size(47, 16);
            this.plot_labelYZoom.TabIndex = 21;
            this.plot_labelYZoom.Text = "YZoom";
            // 
            // plot_labelXZoom
            // 
            this.plot_labelXZoom.AutoSize = true;
            this.plot_labelXZoom.Location = new System.Drawing.Point(441, 95);
            this.plot_labelXZoom.Name = "plot_labelXZoom";
            this.plot_labelXZoom.Size = new System.Drawing.Size(48, 16);
            this.plot_labelXZoom.TabIndex = 20;
            this.plot_labelXZoom.Text = "XZoom";
            // 
            // plot_trackBarYZoom
            // 
            this.plot_trackBarYZoom.Location = new System.Drawing.Point(522, 47);
            this.plot_trackBarYZoom.Name = "plot_trackBarYZoom";
            this.plot_trackBarYZoom.Size = new System.Drawing.Size(64, 45);
            this.plot_trackBarYZoom.TabIndex = 19;
            this.plot_trackBarYZoom.ValueChanged += new System.EventHandler(this.plot_trackBarYZoom_ValueChanged);
            // 
            // plot_trackBarXZoom
            // 
            this.plot_trackBarXZoom.Location = new System.Drawing.Point(412, 47);
            this.plot_trackBarXZoom.Name = "plot_trackBarXZoom";
            this.plot_trackBarXZoom.Size = new System.Drawing.Size(107, 45);
            this.plot_trackBarXZoom.TabIndex = 18;
            this.plot_trackBarXZoom.ValueChanged += new System.EventHandler(this.plot_trackBarXZoom_ValueChanged);
            // 
            // plot_buttonExport
            // 
            this.plot_buttonExport.Location = new System.Drawing.Point(111, 76);
            this.plot_buttonExport.Name = "plot_buttonExport";
            this.plot_buttonExport.Size = new System.Drawing.Size(56, 25);
            this.plot_buttonExport.TabIndex = 17;
            this.plot_buttonExport.Text = "Export";
            this.plot_buttonExport.UseVisualStyleBackColor = true;
            this.plot_buttonExport.Click += new System.EventHandler(this.plot_buttonExport_Click);
            // 
            // plot_buttonLog
            // 
            this.plot_buttonLog.Location = new System.Drawing.Point(357, 47);
            this.plot_buttonLog.Name = "plot_buttonLog";
            this.plot_buttonLog.Size = new System.Drawing.Size(52, 54);
            this.plot_buttonLog.TabIndex = 16;
            this.plot_buttonLog.Text = "Log (OFF)";
            this.plot_buttonLog.UseVisualStyleBackColor = true;
            this.plot_buttonLog.Click += new System.EventHandler(this.plot_buttonLog_Click);
            // 
            // plot_buttonSnapshot
            // 
            this.plot_buttonSnapshot.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.plot_buttonSnapshot.Location = new System.Drawing.Point(111, 47);
            this.plot_buttonSnapshot.Name = "plot_buttonSnapshot";
            this.plot_buttonSnapshot.Size = new System.Drawing.Size(56, 25);
            this.plot_buttonSnapshot.TabIndex = 15;
            this.plot_buttonSnapshot.Text = "Snap";
            this.plot_buttonSnapshot.UseVisualStyleBackColor = true;
            this.plot_buttonSnapshot.Click += new System.EventHandler(this.plot_buttonSnapshot_Click);
            // 
            // plot_buttonLegend
            // 
            this.plot_buttonLegend.Location = new System.Drawing.Point(261, 76);
            this.plot_buttonLegend.Name = "plot_buttonLegend";
            this.plot_buttonLegend.Size = new System.Drawing.Size(95, 25);
            this.plot_buttonLegend.TabIndex = 14;
            this.plot_buttonLegend.Text = "Legend (OFF)";
            this.plot_buttonLegend.UseVisualStyleBackColor = true;
            this.plot_buttonLegend.Click += new System.EventHandler(this.plot_buttonLegend_Click);
            // 
            // plot_buttonXTitle
            // 
            this.plot_buttonXTitle.Location = new System.Drawing.Point(169, 76);
            this.plot_buttonXTitle.Name = "plot_buttonXTitle";
            this.plot_buttonXTitle.Size = new System.Drawing.Size(90, 25);
            this.plot_buttonXTitle.TabIndex = 13;
            this.plot_buttonXTitle.Text = "X Title (ON)";
            this.plot_buttonXTitle.UseVisualStyleBackColor = true;
            this.plot_buttonXTitle.Click += new System.EventHandler(this.plot_buttonXTitle_Click);
            // 
            // plot_buttonYTitle
            // 
            this.plot_buttonYTitle.Location = new System.Drawing.Point(169, 47);
            this.plot_buttonYTitle.Name = "plot_buttonYTitle";
            this.plot_buttonYTitle.Size = new System.Drawing.Size(90, 25);
            this.plot_buttonYTitle.TabIndex = 12;
            this.plot_buttonYTitle.Text = "Y Title (OFF)";
            this.plot_buttonYTitle.UseVisualStyleBackColor = true;
            this.plot_buttonYTitle.Click += new System.EventHandler(this.plot_buttonYTitle_Click);
            // 
            // plot_buttonAxis2
            // 
            this.plot_buttonAxis2.Location = new System.Drawing.Point(261, 47);
            this.plot_buttonAxis2.Name = "plot_buttonAxis2";
            this.plot_buttonAxis2.Size = new System.Drawing.Size(95, 25);
            this.plot_buttonAxis2.TabIndex = 11;
            this.plot_buttonAxis2.Text = "AxisY2 (OFF)";
            this.plot_buttonAxis2.UseVisualStyleBackColor = true;
            this.plot_buttonAxis2.Click += new System.EventHandler(this.plot_buttonAxis2_Click);
            // 
            // plot_buttonChColor
            // 
            this.plot_buttonChColor.Location = new System.Drawing.Point(61, 76);
            this.plot_buttonChColor.Name = "plot_buttonChColor";
            this.plot_buttonChColor.Size = new System.Drawing.Size(48, 25);
            this.plot_buttonChColor.TabIndex = 10;
            this.plot_buttonChColor.Text = "Color";
            this.plot_buttonChColor.UseVisualStyleBackColor = true;
            this.plot_buttonChColor.Click += new System.EventHandler(this.plot_buttonChColor_Click);
            // 
            // plot_buttonChName
            // 
            this.plot_buttonChName.Location = new System.Drawing.Point(61, 47);
            this.plot_buttonChName.Name = "plot_buttonChName";
            this.plot_buttonChName.Size = new System.Drawing.Size(48, 25);
            this.plot_buttonChName.TabIndex = 9;
            this.plot_buttonChName.Text = "CH1";
            this.plot_buttonChName.UseVisualStyleBackColor = true;
            this.plot_buttonChName.Click += new System.EventHandler(this.plot_buttonChName_Click);
            // 
            // plot_buttonLineType
            // 
            this.plot_buttonLineType.Location = new System.Drawing.Point(5, 76);
            this.plot_buttonLineType.Name = "plot_buttonLineType";
            this.plot_buttonLineType.Size = new System.Drawing.Size(54, 25);
            this.plot_buttonLineType.TabIndex = 8;
            this.plot_buttonLineType.Text = "Chart";
            this.plot_buttonLineType.UseVisualStyleBackColor = true;
            this.plot_buttonLineType.Click += new System.EventHandler(this.plot_buttonLineType_Click);
            // 
            // plot_buttonClear
            // 
            this.plot_buttonClear.Location = new System.Drawing.Point(5, 47);
            this.plot_buttonClear.Name = "plot_buttonClear";
            this.plot_buttonClear.Size = new System.Drawing.Size(54, 25);
            this.plot_buttonClear.TabIndex = 7;
            this.plot_buttonClear.Text = "Clear";
            this.plot_buttonClear.UseVisualStyleBackColor = true;
            this.plot_buttonClear.Click += new System.EventHandler(this.plot_buttonClear_Click);
            // 
            // labelValue2
            // 
            this.labelValue2.AutoSize = true;
            this.labelValue2.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelValue2.Location = new System.Drawing.Point(530, 7);
            this.labelValue2.Name = "labelValue2";
            this.labelValue2.Size = new System.Drawing.Size(70, 33);
            this.labelValue2.TabIndex = 5;
            this.labelValue2.Text = "N/A";
            // 
            // labelQuantity2
            // 
            this.labelQuantity2.AutoSize = true;
            this.labelQuantity2.Location = new System.Drawing.Point(343, 11);
            this.labelQuantity2.Name = "labelQuantity2";
            this.labelQuantity2.Size = new System.Drawing.Size(62, 16);
            this.labelQuantity2.TabIndex = 4;
            this.labelQuantity2.Text = "Quantity2";
            // 
            // labelValue1
            // 
            this.labelValue1.AutoSize = true;
            this.labelValue1.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelValue1.Location = new System.Drawing.Point(210, 7);
            this.labelValue1.Name = "labelValue1";
            this.labelValue1.Size = new System.Drawing.Size(70, 33);
            this.labelValue1.TabIndex = 3;
            this.labelValue1.Text = "N/A";
            // 
            // labelQuantity1
            // 
            this.labelQuantity1.AutoSize = true;
            this.labelQuantity1.Location = new System.Drawing.Point(10, 11);
            this.labelQuantity1.Name = "labelQuantity1";
            this.labelQuantity1.Size = new System.Drawing.Size(62, 16);
            this.labelQuantity1.TabIndex = 1;
            this.labelQuantity1.Text = "Quantity1";
            // 
            // tabPageOutput
            // 
            this.tabPageOutput.Controls.Add(this.groupBoxOut2);
            this.tabPageOutput.Controls.Add(this.groupBoxOut1);
            this.tabPageOutput.Location = new System.Drawing.Point(4, 25);
            this.tabPageOutput.Name = "tabPageOutput";
            this.tabPageOutput.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageOutput.Size = new System.Drawing.Size(686, 496);
            this.tabPageOutput.TabIndex = 1;
            this.tabPageOutput.Text = "Output";
            this.tabPageOutput.UseVisualStyleBackColor = true;
            // 
            // groupBoxOut2
            // 
            this.groupBoxOut2.Controls.Add(this.numericUpDownResponseRate2);
            this.groupBoxOut2.Controls.Add(this.buttonOutputRead2);
            this.groupBoxOut2.Controls.Add(this.buttonOutputApply2);
            this.groupBoxOut2.Controls.Add(this.numericUpDownLevelLower2);
            this.groupBoxOut2.Controls.Add(this.numericUpDownLevelUpper2);
            this.groupBoxOut2.Controls.Add(this.label11);
            this.groupBoxOut2.Controls.Add(this.numericUpDownSwitchLower2);
            this.groupBoxOut2.Controls.Add(this.label12);
            this.groupBoxOut2.Controls.Add(this.numericUpDownSwitchUpper2);
            this.groupBoxOut2.Controls.Add(this.label13);
            this.groupBoxOut2.Controls.Add(this.numericUpDownAnalogLower2);
            this.groupBoxOut2.Controls.Add(this.label14);
            this.groupBoxOut2.Controls.Add(this.numericUpDownAnalogUpper2);
            this.groupBoxOut2.Controls.Add(this.label15);
            this.groupBoxOut2.Controls.Add(this.label16);
            this.groupBoxOut2.Controls.Add(this.label17);
            this.groupBoxOut2.Controls.Add(this.checkBoxAlarmEnable2);
            this.groupBoxOut2.Controls.Add(this.comboBoxAnalogRange2);
            this.groupBoxOut2.Controls.Add(this.radioButtonCurr2);
            this.groupBoxOut2.Controls.Add(this.radioButtonVolt2);
            this.groupBoxOut2.Controls.Add(this.label18);
            this.groupBoxOut2.Controls.Add(this.label19);
            this.groupBoxOut2.Controls.Add(this.comboBoxQuantity2);
            this.groupBoxOut2.Location = new System.Drawing.Point(356, 15);
            this.groupBoxOut2.Name = "groupBoxOut2";
            this.groupBoxOut2.Size = new System.Drawing.Size(307, 475);
            this.groupBoxOut2.TabIndex = 21;
            this.groupBoxOut2.TabStop = false;
            this.groupBoxOut2.Text = "OUT2";
            // 
            // numericUpDownResponseRate2
            // 
            this.numericUpDownResponseRate2.Location = new System.Drawing.Point(212, 56);
            this.numericUpDownResponseRate2.Name = "numericUpDownResponseRate2";
            this.numericUpDownResponseRate2.Size = new System.Drawing.Size(70, 23);
            this.numericUpDownResponseRate2.TabIndex = 37;
            this.numericUpDownResponseRate2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownResponseRate2.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // buttonOutputRead2
            // 
            this.buttonOutputRead2.Enabled = false;
            this.buttonOutputRead2.Location = new System.Drawing.Point(162, 431);
            this.buttonOutputRead2.Name = "buttonOutputRead2";
            this.buttonOutputRead2.Size = new System.Drawing.Size(119, 33);
            this.buttonOutputRead2.TabIndex = 36;
            this.buttonOutputRead2.Text = "Read";
            this.buttonOutputRead2.UseVisualStyleBackColor = true;
            this.buttonOutputRead2.Click += new System.EventHandler(this.buttonOutputRead2_Click);
            // 
            // buttonOutputApply2
            // 
            this.buttonOutputApply2.Enabled = false;
            this.buttonOutputApply2.Location = new System.Drawing.Point(22, 431);
            this.buttonOutputApply2.Name = "buttonOutputApply2";
            this.buttonOutputApply2.Size = new System.Drawing.Size(119, 33);
            this.buttonOutputApply2.TabIndex = 35;
            this.buttonOutputApply2.Text = "Apply";
            this.buttonOutputApply2.UseVisualStyleBackColor = true;
            this.buttonOutputApply2.Click += new System.EventHandler(this.buttonOutputApply2_Click);
            // 
            // numericUpDownLevelLower2
            // 
            this.numericUpDownLevelLower2.DecimalPlaces = 1;
            this.numericUpDownLevelLower2.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownLevelLower2.Location = new System.Drawing.Point(132, 395);
            this.numericUpDownLevelLower2.Name = "numericUpDownLevelLower2";
            this.numericUpDownLevelLower2.Size = new System.Drawing.Size(151, 23);
            this.numericUpDownLevelLower2.TabIndex = 34;
            this.numericUpDownLevelLower2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numericUpDownLevelUpper2
            // 
            this.numericUpDownLevelUpper2.DecimalPlaces = 1;
            this.numericUpDownLevelUpper2.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownLevelUpper2.Location = new System.Drawing.Point(132, 366);
            this.numericUpDownLevelUpper2.Name = "numericUpDownLevelUpper2";
            this.numericUpDownLevelUpper2.Size = new System.Drawing.Size(151, 23);
            this.numericUpDownLevelUpper2.TabIndex = 33;
            this.numericUpDownLevelUpper2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(20, 397);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(73, 16);
            this.label11.TabIndex = 20;
            this.label11.Text = "Lower level";
            // 
            // numericUpDownSwitchLower2
            // 
            this.numericUpDownSwitchLower2.DecimalPlaces = 1;
            this.numericUpDownSwitchLower2.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownSwitchLower2.Location = new System.Drawing.Point(132, 326);
            this.numericUpDownSwitchLower2.Name = "numericUpDownSwitchLower2";
            this.numericUpDownSwitchLower2.Size = new System.Drawing.Size(151, 23);
            this.numericUpDownSwitchLower2.TabIndex = 32;
            this.numericUpDownSwitchLower2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(19, 368);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(75, 16);
            this.label12.TabIndex = 19;
            this.label12.Text = "Upper Level";
            // 
            // numericUpDownSwitchUpper2
            // 
            this.numericUpDownSwitchUpper2.DecimalPlaces = 1;
            this.numericUpDownSwitchUpper2.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownSwitchUpper2.Location = new System.Drawing.Point(132, 297);
            this.numericUpDownSwitchUpper2.Name = "numericUpDownSwitchUpper2";
            this.numericUpDownSwitchUpper2.Size = new System.Drawing.Size(151, 23);
            this.numericUpDownSwitchUpper2.TabIndex = 31;

            InitializeComponentOutputToInfo();
            InitializeComponentInfoToEng1();
            InitializeComponentEng1ToEng5();
            InitializeComponentEng5ToEnd();
        }
    }
}
