namespace UI01
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    public partial class FormMain : Form
    {
        void InitializeComponentOutputToInfo()
        {
            this.numericUpDownSwitchUpper2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(20, 328);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(75, 16);
            this.label13.TabIndex = 18;
            this.label13.Text = "Lower Point";
            // 
            // numericUpDownAnalogLower2
            // 
            this.numericUpDownAnalogLower2.Enabled = false;
            this.numericUpDownAnalogLower2.Location = new System.Drawing.Point(132, 208);
            this.numericUpDownAnalogLower2.Name = "numericUpDownAnalogLower2";
            this.numericUpDownAnalogLower2.Size = new System.Drawing.Size(151, 23);
            this.numericUpDownAnalogLower2.TabIndex = 30;
            this.numericUpDownAnalogLower2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(20, 299);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(74, 16);
            this.label14.TabIndex = 17;
            this.label14.Text = "Upper Point";
            // 
            // numericUpDownAnalogUpper2
            // 
            this.numericUpDownAnalogUpper2.Enabled = false;
            this.numericUpDownAnalogUpper2.Location = new System.Drawing.Point(133, 175);
            this.numericUpDownAnalogUpper2.Name = "numericUpDownAnalogUpper2";
            this.numericUpDownAnalogUpper2.Size = new System.Drawing.Size(151, 23);
            this.numericUpDownAnalogUpper2.TabIndex = 29;
            this.numericUpDownAnalogUpper2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(20, 208);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(83, 16);
            this.label15.TabIndex = 16;
            this.label15.Text = "Lower Range";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(21, 177);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(82, 16);
            this.label16.TabIndex = 15;
            this.label16.Text = "Upper Range";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(21, 140);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(87, 16);
            this.label17.TabIndex = 14;
            this.label17.Text = "Analog Range";
            // 
            // checkBoxAlarmEnable2
            // 
            this.checkBoxAlarmEnable2.AutoSize = true;
            this.checkBoxAlarmEnable2.Location = new System.Drawing.Point(23, 269);
            this.checkBoxAlarmEnable2.Name = "checkBoxAlarmEnable2";
            this.checkBoxAlarmEnable2.Size = new System.Drawing.Size(96, 20);
            this.checkBoxAlarmEnable2.TabIndex = 9;
            this.checkBoxAlarmEnable2.Text = "Alarm Mode";
            this.checkBoxAlarmEnable2.UseVisualStyleBackColor = true;
            this.checkBoxAlarmEnable2.CheckedChanged += new System.EventHandler(this.checkBoxAlarmEnable2_CheckedChanged);
            // 
            // comboBoxAnalogRange2
            // 
            this.comboBoxAnalogRange2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAnalogRange2.FormattingEnabled = true;
            this.comboBoxAnalogRange2.Location = new System.Drawing.Point(133, 137);
            this.comboBoxAnalogRange2.Name = "comboBoxAnalogRange2";
            this.comboBoxAnalogRange2.Size = new System.Drawing.Size(151, 24);
            this.comboBoxAnalogRange2.TabIndex = 8;
            this.comboBoxAnalogRange2.SelectedIndexChanged += new System.EventHandler(this.comboBoxAnalogRange2_SelectedIndexChanged);
            // 
            // radioButtonCurr2
            // 
            this.radioButtonCurr2.AutoSize = true;
            this.radioButtonCurr2.Location = new System.Drawing.Point(162, 105);
            this.radioButtonCurr2.Name = "radioButtonCurr2";
            this.radioButtonCurr2.Size = new System.Drawing.Size(69, 20);
            this.radioButtonCurr2.TabIndex = 5;
            this.radioButtonCurr2.Text = "Current";
            this.radioButtonCurr2.UseVisualStyleBackColor = true;
            this.radioButtonCurr2.CheckedChanged += new System.EventHandler(this.radioButtonCurr2_CheckedChanged);
            // 
            // radioButtonVolt2
            // 
            this.radioButtonVolt2.AutoSize = true;
            this.radioButtonVolt2.Location = new System.Drawing.Point(45, 105);
            this.radioButtonVolt2.Name = "radioButtonVolt2";
            this.radioButtonVolt2.Size = new System.Drawing.Size(69, 20);
            this.radioButtonVolt2.TabIndex = 4;
            this.radioButtonVolt2.Text = "Voltage";
            this.radioButtonVolt2.UseVisualStyleBackColor = true;
            this.radioButtonVolt2.CheckedChanged += new System.EventHandler(this.radioButtonVolt2_CheckedChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(21, 59);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(93, 16);
            this.label18.TabIndex = 2;
            this.label18.Text = "Response Rate";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(24, 25);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(55, 16);
            this.label19.TabIndex = 1;
            this.label19.Text = "Quantity";
            // 
            // comboBoxQuantity2
            // 
            this.comboBoxQuantity2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxQuantity2.FormattingEnabled = true;
            this.comboBoxQuantity2.Location = new System.Drawing.Point(99, 22);
            this.comboBoxQuantity2.Name = "comboBoxQuantity2";
            this.comboBoxQuantity2.Size = new System.Drawing.Size(185, 24);
            this.comboBoxQuantity2.TabIndex = 0;
            this.comboBoxQuantity2.SelectedIndexChanged += new System.EventHandler(this.comboBoxQuantity2_SelectedIndexChanged);
            // 
            // groupBoxOut1
            // 
            this.groupBoxOut1.Controls.Add(this.numericUpDownResponseRate1);
            this.groupBoxOut1.Controls.Add(this.buttonOutputRead1);
            this.groupBoxOut1.Controls.Add(this.numericUpDownLevelLower1);
            this.groupBoxOut1.Controls.Add(this.numericUpDownLevelUpper1);
            this.groupBoxOut1.Controls.Add(this.numericUpDownSwitchLower1);
            this.groupBoxOut1.Controls.Add(this.numericUpDownSwitchUpper1);
            this.groupBoxOut1.Controls.Add(this.numericUpDownAnalogLower1);
            this.groupBoxOut1.Controls.Add(this.numericUpDownAnalogUpper1);
            this.groupBoxOut1.Controls.Add(this.buttonOutputApply1);
            this.groupBoxOut1.Controls.Add(this.label10);
            this.groupBoxOut1.Controls.Add(this.label9);
            this.groupBoxOut1.Controls.Add(this.label8);
            this.groupBoxOut1.Controls.Add(this.label7);
            this.groupBoxOut1.Controls.Add(this.label6);
            this.groupBoxOut1.Controls.Add(this.label5);
            this.groupBoxOut1.Controls.Add(this.label4);
            this.groupBoxOut1.Controls.Add(this.checkBoxAlarmEnable1);
            this.groupBoxOut1.Controls.Add(this.comboBoxAnalogRange1);
            this.groupBoxOut1.Controls.Add(this.radioButtonCurr1);
            this.groupBoxOut1.Controls.Add(this.radioButtonVolt1);
            this.groupBoxOut1.Controls.Add(this.label3);
            this.groupBoxOut1.Controls.Add(this.label2);
            this.groupBoxOut1.Controls.Add(this.comboBoxQuantity1);
            this.groupBoxOut1.Location = new System.Drawing.Point(22, 15);
            this.groupBoxOut1.Name = "groupBoxOut1";
            this.groupBoxOut1.Size = new System.Drawing.Size(307, 475);
            this.groupBoxOut1.TabIndex = 0;
            this.groupBoxOut1.TabStop = false;
            this.groupBoxOut1.Text = "OUT1";
            // 
            // numericUpDownResponseRate1
            // 
            this.numericUpDownResponseRate1.Location = new System.Drawing.Point(214, 56);
            this.numericUpDownResponseRate1.Name = "numericUpDownResponseRate1";
            this.numericUpDownResponseRate1.Size = new System.Drawing.Size(70, 23);
            this.numericUpDownResponseRate1.TabIndex = 29;
            this.numericUpDownResponseRate1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownResponseRate1.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // buttonOutputRead1
            // 
            this.buttonOutputRead1.Enabled = false;
            this.buttonOutputRead1.Location = new System.Drawing.Point(162, 431);
            this.buttonOutputRead1.Name = "buttonOutputRead1";
            this.buttonOutputRead1.Size = new System.Drawing.Size(119, 33);
            this.buttonOutputRead1.TabIndex = 28;
            this.buttonOutputRead1.Text = "Read";
            this.buttonOutputRead1.UseVisualStyleBackColor = true;
            this.buttonOutputRead1.Click += new System.EventHandler(this.buttonOutputRead1_Click);
            // 
            // numericUpDownLevelLower1
            // 
            this.numericUpDownLevelLower1.DecimalPlaces = 1;
            this.numericUpDownLevelLower1.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownLevelLower1.Location = new System.Drawing.Point(132, 395);
            this.numericUpDownLevelLower1.Name = "numericUpDownLevelLower1";
            this.numericUpDownLevelLower1.Size = new System.Drawing.Size(151, 23);
            this.numericUpDownLevelLower1.TabIndex = 27;
            this.numericUpDownLevelLower1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numericUpDownLevelUpper1
            // 
            this.numericUpDownLevelUpper1.DecimalPlaces = 1;
            this.numericUpDownLevelUpper1.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownLevelUpper1.Location = new System.Drawing.Point(132, 366);
            this.numericUpDownLevelUpper1.Name = "numericUpDownLevelUpper1";
            this.numericUpDownLevelUpper1.Size = new System.Drawing.Size(151, 23);
            this.numericUpDownLevelUpper1.TabIndex = 26;
            this.numericUpDownLevelUpper1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numericUpDownSwitchLower1
            // 
            this.numericUpDownSwitchLower1.DecimalPlaces = 1;
            this.numericUpDownSwitchLower1.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownSwitchLower1.Location = new System.Drawing.Point(132, 326);
            this.numericUpDownSwitchLower1.Name = "numericUpDownSwitchLower1";
            this.numericUpDownSwitchLower1.Size = new System.Drawing.Size(151, 23);
            this.numericUpDownSwitchLower1.TabIndex = 25;
            this.numericUpDownSwitchLower1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numericUpDownSwitchUpper1
            // 
            this.numericUpDownSwitchUpper1.DecimalPlaces = 1;
            this.numericUpDownSwitchUpper1.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownSwitchUpper1.Location = new System.Drawing.Point(132, 297);
            this.numericUpDownSwitchUpper1.Name = "numericUpDownSwitchUpper1";
            this.numericUpDownSwitchUpper1.Size = new System.Drawing.Size(151, 23);
            this.numericUpDownSwitchUpper1.TabIndex = 24;
            this.numericUpDownSwitchUpper1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numericUpDownAnalogLower1
            // 
            this.numericUpDownAnalogLower1.Enabled = false;
            this.numericUpDownAnalogLower1.Location = new System.Drawing.Point(132, 208);
            this.numericUpDownAnalogLower1.Name = "numericUpDownAnalogLower1";
            this.numericUpDownAnalogLower1.Size = new System.Drawing.Size(151, 23);
            this.numericUpDownAnalogLower1.TabIndex = 23;
            this.numericUpDownAnalogLower1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numericUpDownAnalogUpper1
            // 
            this.numericUpDownAnalogUpper1.Enabled = false;
            this.numericUpDownAnalogUpper1.Location = new System.Drawing.Point(133, 175);
            this.numericUpDownAnalogUpper1.Name = "numericUpDownAnalogUpper1";
            this.numericUpDownAnalogUpper1.Size = new System.Drawing.Size(151, 23);
            this.numericUpDownAnalogUpper1.TabIndex = 22;
            this.numericUpDownAnalogUpper1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // buttonOutputApply1
            // 
            this.buttonOutputApply1.Enabled = false;
            this.buttonOutputApply1.Location = new System.Drawing.Point(22, 431);
            this.buttonOutputApply1.Name = "buttonOutputApply1";
            this.buttonOutputApply1.Size = new System.Drawing.Size(119, 33);
            this.buttonOutputApply1.TabIndex = 21;
            this.buttonOutputApply1.Text = "Apply";
            this.buttonOutputApply1.UseVisualStyleBackColor = true;
            this.buttonOutputApply1.Click += new System.EventHandler(this.buttonOutputApply1_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(20, 397);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(73, 16);
            this.label10.TabIndex = 20;
            this.label10.Text = "Lower level";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(19, 368);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(75, 16);
            this.label9.TabIndex = 19;
            this.label9.Text = "Upper Level";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(20, 328);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(75, 16);
            this.label8.TabIndex = 18;
            this.label8.Text = "Lower Point";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(20, 299);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(74, 16);
            this.label7.TabIndex = 17;
            this.label7.Text = "Upper Point";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(20, 208);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(83, 16);
            this.label6.TabIndex = 16;
            this.label6.Text = "Lower Range";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(21, 177);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(82, 16);
            this.label5.TabIndex = 15;
            this.label5.Text = "Upper Range";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(21, 140);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(87, 16);
            this.label4.TabIndex = 14;
            this.label4.Text = "Analog Range";
            // 
            // checkBoxAlarmEnable1
            // 
            this.checkBoxAlarmEnable1.AutoSize = true;
            this.checkBoxAlarmEnable1.Location = new System.Drawing.Point(23, 269);
            this.checkBoxAlarmEnable1.Name = "checkBoxAlarmEnable1";
            this.checkBoxAlarmEnable1.Size = new System.Drawing.Size(96, 20);
            this.checkBoxAlarmEnable1.TabIndex = 9;
            this.checkBoxAlarmEnable1.Text = "Alarm Mode";
            this.checkBoxAlarmEnable1.UseVisualStyleBackColor = true;
            this.checkBoxAlarmEnable1.CheckedChanged += new System.EventHandler(this.checkBoxAlarmEnable1_CheckedChanged);
            // 
            // comboBoxAnalogRange1
            // 
            this.comboBoxAnalogRange1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAnalogRange1.FormattingEnabled = true;
            this.comboBoxAnalogRange1.Location = new System.Drawing.Point(133, 137);
            this.comboBoxAnalogRange1.Name = "comboBoxAnalogRange1";
            this.comboBoxAnalogRange1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.comboBoxAnalogRange1.Size = new System.Drawing.Size(151, 24);
            this.comboBoxAnalogRange1.TabIndex = 8;
            this.comboBoxAnalogRange1.SelectedIndexChanged += new System.EventHandler(this.comboBoxAnalogRange1_SelectedIndexChanged);
            // 
            // radioButtonCurr1
            // 
            this.radioButtonCurr1.AutoSize = true;
            this.radioButtonCurr1.Location = new System.Drawing.Point(162, 105);
            this.radioButtonCurr1.Name = "radioButtonCurr1";
            this.radioButtonCurr1.Size = new System.Drawing.Size(69, 20);
            this.radioButtonCurr1.TabIndex = 5;
            this.radioButtonCurr1.Text = "Current";
            this.radioButtonCurr1.UseVisualStyleBackColor = true;
            this.radioButtonCurr1.CheckedChanged += new System.EventHandler(this.radioButtonCurr1_CheckedChanged);
            // 
            // radioButtonVolt1
            // 
            this.radioButtonVolt1.AutoSize = true;
            this.radioButtonVolt1.Location = new System.Drawing.Point(45, 105);
            this.radioButtonVolt1.Name = "radioButtonVolt1";
            this.radioButtonVolt1.Size = new System.Drawing.Size(69, 20);
            this.radioButtonVolt1.TabIndex = 4;
            this.radioButtonVolt1.Text = "Voltage";
            this.radioButtonVolt1.UseVisualStyleBackColor = true;
            this.radioButtonVolt1.CheckedChanged += new System.EventHandler(this.radioButtonVolt1_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(21, 59);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(93, 16);
            this.label3.TabIndex = 2;
            this.label3.Text = "Response Rate";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(24, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 16);
            this.label2.TabIndex = 1;
            this.label2.Text = "Quantity";
            // 
            // comboBoxQuantity1
            // 
            this.comboBoxQuantity1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxQuantity1.FormattingEnabled = true;
            this.comboBoxQuantity1.Location = new System.Drawing.Point(99, 22);
            this.comboBoxQuantity1.Name = "comboBoxQuantity1";
            this.comboBoxQuantity1.Size = new System.Drawing.Size(185, 24);
            this.comboBoxQuantity1.TabIndex = 0;
            this.comboBoxQuantity1.SelectedIndexChanged += new System.EventHandler(this.comboBoxQuantity1_SelectedIndexChanged);
            // 
            // tabPageCalib
            // 
            this.tabPageCalib.Controls.Add(this.groupBox9);
            this.tabPageCalib.Controls.Add(this.groupBox7);
            this.tabPageCalib.Location = new System.Drawing.Point(4, 25);
            this.tabPageCalib.Name = "tabPageCalib";
            this.tabPageCalib.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCalib.Size = new System.Drawing.Size(686, 496);
            this.tabPageCalib.TabIndex = 2;
            this.tabPageCalib.Text = "Calibration";
            this.tabPageCalib.UseVisualStyleBackColor = true;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.labelRHNow);
            this.groupBox9.Controls.Add(this.buttonInterpolRH_Backup);
            this.groupBox9.Controls.Add(this.buttonCalRH2_Restore);
            this.groupBox9.Controls.Add(this.buttonCalRH2_Offset);
            this.groupBox9.Controls.Add(this.buttonCalRH2_Hi);
            this.groupBox9.Controls.Add(this.buttonCalRH2_Lo);
            this.groupBox9.Controls.Add(this.buttonInterpolRH_Recall);
            this.groupBox9.Controls.Add(this.buttonInterpolRH_Clear);
            this.groupBox9.Controls.Add(this.buttonInterpolRH_Write);
            this.groupBox9.Controls.Add(this.buttonInterpolRH_Read);
            this.groupBox9.Controls.Add(this.dataGridViewRH);
            this.groupBox9.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.groupBox9.Location = new System.Drawing.Point(352, 10);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(316, 473);
            this.groupBox9.TabIndex = 6;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Relative Humidity";
            // 
            // labelRHNow
            // 
            this.labelRHNow.AutoSize = true;
            this.labelRHNow.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.labelRHNow.Location = new System.Drawing.Point(198, 198);
            this.labelRHNow.Name = "labelRHNow";
            this.labelRHNow.Size = new System.Drawing.Size(82, 19);
            this.labelRHNow.TabIndex = 16;
            this.labelRHNow.Text = "rH Now (%)";
            // 
            // buttonInterpolRH_Backup
            // 
            this.buttonInterpolRH_Backup.Location = new System.Drawing.Point(202, 320);
            this.buttonInterpolRH_Backup.Name = "buttonInterpolRH_Backup";
            this.buttonInterpolRH_Backup.Size = new System.Drawing.Size(96, 44);
            this.buttonInterpolRH_Backup.TabIndex = 15;
            this.buttonInterpolRH_Backup.Text = "BACKUP";
            this.buttonInterpolRH_Backup.UseVisualStyleBackColor = true;
            this.buttonInterpolRH_Backup.Visible = false;
            this.buttonInterpolRH_Backup.Click += new System.EventHandler(this.buttonInterpolRH_Backup_Click);
            // 
            // buttonCalRH2_Restore
            // 
            this.buttonCalRH2_Restore.Location = new System.Drawing.Point(17, 156);
            this.buttonCalRH2_Restore.Name = "buttonCalRH2_Restore";
            this.buttonCalRH2_Restore.Size = new System.Drawing.Size(281, 37);
            this.buttonCalRH2_Restore.TabIndex = 14;
            this.buttonCalRH2_Restore.Text = "RECALL FACTORY CALIB";
            this.buttonCalRH2_Restore.UseVisualStyleBackColor = true;
            this.buttonCalRH2_Restore.Click += new System.EventHandler(this.buttonCalRH2_Restore_Click);
            // 
            // buttonCalRH2_Offset
            // 
            this.buttonCalRH2_Offset.Location = new System.Drawing.Point(17, 113);
            this.buttonCalRH2_Offset.Name = "buttonCalRH2_Offset";
            this.buttonCalRH2_Offset.Size = new System.Drawing.Size(281, 37);
            this.buttonCalRH2_Offset.TabIndex = 13;
            this.buttonCalRH2_Offset.Text = "OFFSET POINT";
            this.buttonCalRH2_Offset.UseVisualStyleBackColor = true;
            this.buttonCalRH2_Offset.Click += new System.EventHandler(this.buttonCalRH2_Offset_Click);
            // 
            // buttonCalRH2_Hi
            // 
            this.buttonCalRH2_Hi.Location = new System.Drawing.Point(17, 27);
            this.buttonCalRH2_Hi.Name = "buttonCalRH2_Hi";
            this.buttonCalRH2_Hi.Size = new System.Drawing.Size(281, 37);
            this.buttonCalRH2_Hi.TabIndex = 12;
            this.buttonCalRH2_Hi.Text = "UPPER POINT";
            this.buttonCalRH2_Hi.UseVisualStyleBackColor = true;
            this.buttonCalRH2_Hi.Click += new System.EventHandler(this.buttonCalRH2_Hi_Click);
            // 
            // buttonCalRH2_Lo
            // 
            this.buttonCalRH2_Lo.Location = new System.Drawing.Point(17, 70);
            this.buttonCalRH2_Lo.Name = "buttonCalRH2_Lo";
            this.buttonCalRH2_Lo.Size = new System.Drawing.Size(281, 37);
            this.buttonCalRH2_Lo.TabIndex = 11;
            this.buttonCalRH2_Lo.Text = "LOWER POINT";
            this.buttonCalRH2_Lo.UseVisualStyleBackColor = true;
            this.buttonCalRH2_Lo.Click += new System.EventHandler(this.buttonCalRH2_Lo_Click);
            // 
            // buttonInterpolRH_Recall
            // 
            this.buttonInterpolRH_Recall.Location = new System.Drawing.Point(202, 417);
            this.buttonInterpolRH_Recall.Name = "buttonInterpolRH_Recall";
            this.buttonInterpolRH_Recall.Size = new System.Drawing.Size(96, 44);
            this.buttonInterpolRH_Recall.TabIndex = 7;
            this.buttonInterpolRH_Recall.Text = "RECALL";
            this.buttonInterpolRH_Recall.UseVisualStyleBackColor = true;
            this.buttonInterpolRH_Recall.Click += new System.EventHandler(this.buttonInterpolRH_Recall_Click);
            // 
            // buttonInterpolRH_Clear
            // 
            this.buttonInterpolRH_Clear.Location = new System.Drawing.Point(202, 367);
            this.buttonInterpolRH_Clear.Name = "buttonInterpolRH_Clear";
            this.buttonInterpolRH_Clear.Size = new System.Drawing.Size(96, 44);
            this.buttonInterpolRH_Clear.TabIndex = 3;
            this.buttonInterpolRH_Clear.Text = "CLEAR";
            this.buttonInterpolRH_Clear.UseVisualStyleBackColor = true;
            this.buttonInterpolRH_Clear.Click += new System.EventHandler(this.buttonInterpolRH_Clear_Click);
            // 
            // buttonInterpolRH_Write
            // 
            this.buttonInterpolRH_Write.Location = new System.Drawing.Point(202, 220);
            this.buttonInterpolRH_Write.Name = "buttonInterpolRH_Write";
            this.buttonInterpolRH_Write.Size = new System.Drawing.Size(96, 44);
            this.buttonInterpolRH_Write.TabIndex = 2;
            this.buttonInterpolRH_Write.Text = "WRITE";
            this.buttonInterpolRH_Write.UseVisualStyleBackColor = true;
            this.buttonInterpolRH_Write.Click += new System.EventHandler(this.buttonInterpolRH_Write_Click);
            // 
            // buttonInterpolRH_Read
            // 
            this.buttonInterpolRH_Read.Location = new System.Drawing.Point(202, 270);
            this.buttonInterpolRH_Read.Name = "buttonInterpolRH_Read";
            this.buttonInterpolRH_Read.Size = new System.Drawing.Size(96, 44);
            this.buttonInterpolRH_Read.TabIndex = 1;
            this.buttonInterpolRH_Read.Text = "READ";
            this.buttonInterpolRH_Read.UseVisualStyleBackColor = true;
            this.buttonInterpolRH_Read.Click += new System.EventHandler(this.buttonInterpolRH_Read_Click);
            // 
            // dataGridViewRH
            // 
            this.dataGridViewRH.AllowUserToAddRows = false;
            this.dataGridViewRH.AllowUserToDeleteRows = false;
            this.dataGridViewRH.AllowUserToResizeRows = false;
            this.dataGridViewRH.Location = new System.Drawing.Point(13, 209);
            this.dataGridViewRH.Name = "dataGridViewRH";
            this.dataGridViewRH.RowTemplate.Height = 24;
            this.dataGridViewRH.Size = new System.Drawing.Size(183, 254);
            this.dataGridViewRH.TabIndex = 0;
            this.dataGridViewRH.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewRH_CellEndEdit);
            this.dataGridViewRH.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewRH_CellValidating);
            this.dataGridViewRH.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridViewRH_RowValidating);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.labelTbNow);
            this.groupBox7.Controls.Add(this.buttonInterpolTM_Backup);
            this.groupBox7.Controls.Add(this.buttonCalTemp2_Restore);
            this.groupBox7.Controls.Add(this.buttonCalTemp2_Offset);
            this.groupBox7.Controls.Add(this.buttonCalTemp2_Hi);
            this.groupBox7.Controls.Add(this.buttonCalTemp2_Lo);
            this.groupBox7.Controls.Add(this.buttonInterpolTM_Recall);
            this.groupBox7.Controls.Add(this.buttonInterpolTM_Clear);
            this.groupBox7.Controls.Add(this.buttonInterpolTM_Write);
            this.groupBox7.Controls.Add(this.buttonInterpolTM_Read);
            this.groupBox7.Controls.Add(this.dataGridViewTM);
            this.groupBox7.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.groupBox7.Location = new System.Drawing.Point(19, 10);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(316, 473);
            this.groupBox7.TabIndex = 5;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Temperature";
            // 
            // labelTbNow
            // 
            this.labelTbNow.AutoSize = true;
            this.labelTbNow.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.labelTbNow.Location = new System.Drawing.Point(200, 198);
            this.labelTbNow.Name = "labelTbNow";
            this.labelTbNow.Size = new System.Drawing.Size(86, 19);
            this.labelTbNow.TabIndex = 12;
            this.labelTbNow.Text = "Tb Now (°C)";
            // 
            // buttonInterpolTM_Backup
            // 
            this.buttonInterpolTM_Backup.Location = new System.Drawing.Point(202, 320);
            this.buttonInterpolTM_Backup.Name = "buttonInterpolTM_Backup";
            this.buttonInterpolTM_Backup.Size = new System.Drawing.Size(96, 44);
            this.buttonInterpolTM_Backup.TabIndex = 11;
            this.buttonInterpolTM_Backup.Text = "BACKUP";
            this.buttonInterpolTM_Backup.UseVisualStyleBackColor = true;
            this.buttonInterpolTM_Backup.Visible = false;
            this.buttonInterpolTM_Backup.Click += new System.EventHandler(this.buttonInterpolTM_Backup_Click);
            // 
            // buttonCalTemp2_Restore
            // 
            this.buttonCalTemp2_Restore.Location = new System.Drawing.Point(13, 156);
            this.buttonCalTemp2_Restore.Name = "buttonCalTemp2_Restore";
            this.buttonCalTemp2_Restore.Size = new System.Drawing.Size(281, 37);
            this.buttonCalTemp2_Restore.TabIndex = 10;
            this.buttonCalTemp2_Restore.Text = "RECALL FACTORY CALIB";
            this.buttonCalTemp2_Restore.UseVisualStyleBackColor = true;
            this.buttonCalTemp2_Restore.Click += new System.EventHandler(this.buttonCalTemp2_Restore_Click);
            // 
            // buttonCalTemp2_Offset
            // 
            this.buttonCalTemp2_Offset.Location = new System.Drawing.Point(13, 113);
            this.buttonCalTemp2_Offset.Name = "buttonCalTemp2_Offset";
            this.buttonCalTemp2_Offset.Size = new System.Drawing.Size(281, 37);
            this.buttonCalTemp2_Offset.TabIndex = 9;
            this.buttonCalTemp2_Offset.Text = "OFFSET POINT";
            this.buttonCalTemp2_Offset.UseVisualStyleBackColor = true;
            this.buttonCalTemp2_Offset.Click += new System.EventHandler(this.buttonCalTemp2_Offset_Click);
            // 
            // buttonCalTemp2_Hi
            // 
            this.buttonCalTemp2_Hi.Location = new System.Drawing.Point(13, 27);
            this.buttonCalTemp2_Hi.Name = "buttonCalTemp2_Hi";
            this.buttonCalTemp2_Hi.Size = new System.Drawing.Size(281, 37);
            this.buttonCalTemp2_Hi.TabIndex = 8;
            this.buttonCalTemp2_Hi.Text = "UPPER POINT";
            this.buttonCalTemp2_Hi.UseVisualStyleBackColor = true;
            this.buttonCalTemp2_Hi.Click += new System.EventHandler(this.buttonCalTemp2_Hi_Click);
            // 
            // buttonCalTemp2_Lo
            // 
            this.buttonCalTemp2_Lo.Location = new System.Drawing.Point(13, 70);
            this.buttonCalTemp2_Lo.Name = "buttonCalTemp2_Lo";
            this.buttonCalTemp2_Lo.Size = new System.Drawing.Size(281, 37);
            this.buttonCalTemp2_Lo.TabIndex = 7;
            this.buttonCalTemp2_Lo.Text = "LOWER POINT";
            this.buttonCalTemp2_Lo.UseVisualStyleBackColor = true;
            this.buttonCalTemp2_Lo.Click += new System.EventHandler(this.buttonCalTemp2_Lo_Click);
            // 
            // buttonInterpolTM_Recall
            // 
            this.buttonInterpolTM_Recall.Location = new System.Drawing.Point(202, 417);
            this.buttonInterpolTM_Recall.Name = "buttonInterpolTM_Recall";
            this.buttonInterpolTM_Recall.Size = new System.Drawing.Size(96, 44);
            this.buttonInterpolTM_Recall.TabIndex = 5;
            this.buttonInterpolTM_Recall.Text = "RECALL";
            this.buttonInterpolTM_Recall.UseVisualStyleBackColor = true;
            this.buttonInterpolTM_Recall.Click += new System.EventHandler(this.buttonInterpolTM_Recall_Click);
            // 
            // buttonInterpolTM_Clear
            // 
            this.buttonInterpolTM_Clear.Location = new System.Drawing.Point(202, 367);
            this.buttonInterpolTM_Clear.Name = "buttonInterpolTM_Clear";
            this.buttonInterpolTM_Clear.Size = new System.Drawing.Size(96, 44);
            this.buttonInterpolTM_Clear.TabIndex = 3;
            this.buttonInterpolTM_Clear.Text = "CLEAR";
            this.buttonInterpolTM_Clear.UseVisualStyleBackColor = true;
            this.buttonInterpolTM_Clear.Click += new System.EventHandler(this.buttonInterpolTM_Clear_Click);
            // 
            // buttonInterpolTM_Write
            // 
            this.buttonInterpolTM_Write.Location = new System.Drawing.Point(202, 220);
            this.buttonInterpolTM_Write.Name = "buttonInterpolTM_Write";
            this.buttonInterpolTM_Write.Size = new System.Drawing.Size(96, 44);
            this.buttonInterpolTM_Write.TabIndex = 2;
            this.buttonInterpolTM_Write.Text = "WRITE";
            this.buttonInterpolTM_Write.UseVisualStyleBackColor = true;
            this.buttonInterpolTM_Write.Click += new System.EventHandler(this.buttonInterpolTM_Write_Click);
            // 
            // buttonInterpolTM_Read
            // 
            this.buttonInterpolTM_Read.Location = new System.Drawing.Point(202, 270);
            this.buttonInterpolTM_Read.Name = "buttonInterpolTM_Read";
            this.buttonInterpolTM_Read.Size = new System.Drawing.Size(96, 44);
            this.buttonInterpolTM_Read.TabIndex = 1;
            this.buttonInterpolTM_Read.Text = "READ";
            this.buttonInterpolTM_Read.UseVisualStyleBackColor = true;
            this.buttonInterpolTM_Read.Click += new System.EventHandler(this.buttonInterpolTM_Read_Click);
            // 
            // dataGridViewTM
            // 
            this.dataGridViewTM.AllowUserToAddRows = false;
            this.dataGridViewTM.AllowUserToDeleteRows = false;
            this.dataGridViewTM.AllowUserToResizeRows = false;
            this.dataGridViewTM.Location = new System.Drawing.Point(13, 209);
            this.dataGridViewTM.Name = "dataGridViewTM";
            this.dataGridViewTM.RowTemplate.Height = 24;
            this.dataGridViewTM.Size = new System.Drawing.Size(183, 254);
            this.dataGridViewTM.TabIndex = 0;
            this.dataGridViewTM.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewTM_CellEndEdit);
            this.dataGridViewTM.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewTM_CellValidating);
            this.dataGridViewTM.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridViewTM_RowValidating);
            // 
            // tabPageSetting
            // 
            this.tabPageSetting.Controls.Add(this.groupBox21);
            this.tabPageSetting.Controls.Add(this.buttonSettingRead);
            this.tabPageSetting.Controls.Add(this.buttonSettingApply);
            this.tabPageSetting.Controls.Add(this.groupBox10);
            this.tabPageSetting.Controls.Add(this.groupBoxModbusProtocol);
            this.tabPageSetting.Controls.Add(this.groupBox8);
            this.tabPageSetting.Location = new System.Drawing.Point(4, 25);
            this.tabPageSetting.Name = "tabPageSetting";
            this.tabPageSetting.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSetting.Size = new System.Drawing.Size(686, 496);
            this.tabPageSetting.TabIndex = 3;
            this.tabPageSetting.Text = "Setting";
            this.tabPageSetting.UseVisualStyleBackColor = true;
            // 
            // groupBox21
            // 
            this.groupBox21.Controls.Add(this.comboBoxSetDisp_S4);
            this.groupBox21.Controls.Add(this.comboBoxSetDisp_S3);
            this.groupBox21.Controls.Add(this.comboBoxSetDisp_S2);
            this.groupBox21.Controls.Add(this.comboBoxSetDisp_S1);
            this.groupBox21.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.groupBox21.Location = new System.Drawing.Point(345, 289);
            this.groupBox21.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox21.Name = "groupBox21";
            this.groupBox21.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox21.Size = new System.Drawing.Size(308, 117);
            this.groupBox21.TabIndex = 34;
            this.groupBox21.TabStop = false;
            this.groupBox21.Text = "Display";
            // 
            // comboBoxSetDisp_S4
            // 
            this.comboBoxSetDisp_S4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSetDisp_S4.Font = new System.Drawing.Font("Tahoma", 12F);
            this.comboBoxSetDisp_S4.FormattingEnabled = true;
            this.comboBoxSetDisp_S4.Location = new System.Drawing.Point(156, 67);
            this.comboBoxSetDisp_S4.Name = "comboBoxSetDisp_S4";
            this.comboBoxSetDisp_S4.Size = new System.Drawing.Size(142, 27);
            this.comboBoxSetDisp_S4.TabIndex = 28;
            // 
            // comboBoxSetDisp_S3
            // 
            this.comboBoxSetDisp_S3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSetDisp_S3.Font = new System.Drawing.Font("Tahoma", 12F);
            this.comboBoxSetDisp_S3.FormattingEnabled = true;
            this.comboBoxSetDisp_S3.Location = new System.Drawing.Point(8, 67);
            this.comboBoxSetDisp_S3.Name = "comboBoxSetDisp_S3";
            this.comboBoxSetDisp_S3.Size = new System.Drawing.Size(142, 27);
            this.comboBoxSetDisp_S3.TabIndex = 27;
            // 
            // comboBoxSetDisp_S2
            // 
            this.comboBoxSetDisp_S2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSetDisp_S2.Font = new System.Drawing.Font("Tahoma", 12F);
            this.comboBoxSetDisp_S2.FormattingEnabled = true;
            this.comboBoxSetDisp_S2.Location = new System.Drawing.Point(156, 31);
            this.comboBoxSetDisp_S2.Name = "comboBoxSetDisp_S2";
            this.comboBoxSetDisp_S2.Size = new System.Drawing.Size(142, 27);
            this.comboBoxSetDisp_S2.TabIndex = 26;
            // 
            // comboBoxSetDisp_S1
            // 
            this.comboBoxSetDisp_S1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSetDisp_S1.Font = new System.Drawing.Font("Tahoma", 12F);
            this.comboBoxSetDisp_S1.FormattingEnabled = true;
            this.comboBoxSetDisp_S1.Location = new System.Drawing.Point(8, 31);
            this.comboBoxSetDisp_S1.Name = "comboBoxSetDisp_S1";
            this.comboBoxSetDisp_S1.Size = new System.Drawing.Size(142, 27);
            this.comboBoxSetDisp_S1.TabIndex = 25;
            // 
            // buttonSettingRead
            // 
            this.buttonSettingRead.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.buttonSettingRead.Location = new System.Drawing.Point(351, 426);
            this.buttonSettingRead.Name = "buttonSettingRead";
            this.buttonSettingRead.Size = new System.Drawing.Size(166, 54);
            this.buttonSettingRead.TabIndex = 31;
            this.buttonSettingRead.Text = "Read";
            this.buttonSettingRead.UseVisualStyleBackColor = true;
            this.buttonSettingRead.Click += new System.EventHandler(this.buttonSettingRead_Click);
            // 
            // buttonSettingApply
            // 
            this.buttonSettingApply.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.buttonSettingApply.Location = new System.Drawing.Point(132, 426);
            this.buttonSettingApply.Name = "buttonSettingApply";
            this.buttonSettingApply.Size = new System.Drawing.Size(166, 54);
            this.buttonSettingApply.TabIndex = 30;
            this.buttonSettingApply.Text = "Apply";
            this.buttonSettingApply.UseVisualStyleBackColor = true;
            this.buttonSettingApply.Click += new System.EventHandler(this.buttonSettingApply_Click);
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.numericUpDownDeviceDPInt_Low);
            this.groupBox10.Controls.Add(this.label28);
            this.groupBox10.Controls.Add(this.numericUpDownDeviceDPInt);
            this.groupBox10.Controls.Add(this.label30);
            this.groupBox10.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.groupBox10.Location = new System.Drawing.Point(32, 289);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(296, 117);
            this.groupBox10.TabIndex = 29;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Dew Point Auto Calibration";
            this.groupBox10.Visible = false;
            // 
            // numericUpDownDeviceDPInt_Low
            // 
            this.numericUpDownDeviceDPInt_Low.Font = new System.Drawing.Font("Tahoma", 12F);
            this.numericUpDownDeviceDPInt_Low.Location = new System.Drawing.Point(220, 68);
            this.numericUpDownDeviceDPInt_Low.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownDeviceDPInt_Low.Name = "numericUpDownDeviceDPInt_Low";
            this.numericUpDownDeviceDPInt_Low.Size = new System.Drawing.Size(61, 27);
            this.numericUpDownDeviceDPInt_Low.TabIndex = 27;
            this.numericUpDownDeviceDPInt_Low.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownDeviceDPInt_Low.Value = new decimal(new int[] {
            720,
            0,
            0,
            0});
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Tahoma", 12F);
            this.label28.Location = new System.Drawing.Point(13, 72);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(202, 19);
            this.label28.TabIndex = 26;
            this.label28.Text = "Under -70°C Interval (min)";
            // 
            // numericUpDownDeviceDPInt
            // 
            this.numericUpDownDeviceDPInt.Font = new System.Drawing.Font("Tahoma", 12F);
            this.numericUpDownDeviceDPInt.Location = new System.Drawing.Point(220, 32);
            this.numericUpDownDeviceDPInt.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownDeviceDPInt.Name = "numericUpDownDeviceDPInt";
            this.numericUpDownDeviceDPInt.Size = new System.Drawing.Size(61, 27);
            this.numericUpDownDeviceDPInt.TabIndex = 24;
            this.numericUpDownDeviceDPInt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownDeviceDPInt.Value = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("Tahoma", 12F);
            this.label30.Location = new System.Drawing.Point(13, 37);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(188, 19);
            this.label30.TabIndex = 23;
            this.label30.Text = "Calibration Interval (min)";
            // 
            // groupBoxModbusProtocol
            // 
            this.groupBoxModbusProtocol.Controls.Add(this.labelModbusTestItem);
            this.groupBoxModbusProtocol.Controls.Add(this.labelModbusTestResult);
            this.groupBoxModbusProtocol.Controls.Add(this.buttonModbusTest_Reset);
            this.groupBoxModbusProtocol.Controls.Add(this.buttonModbusTest);
            this.groupBoxModbusProtocol.Controls.Add(this.comboBoxDeviceFrameType);
            this.groupBoxModbusProtocol.Controls.Add(this.comboBoxDeviceBaudRate);
            this.groupBoxModbusProtocol.Controls.Add(this.label27);
            this.groupBoxModbusProtocol.Controls.Add(this.label25);
            this.groupBoxModbusProtocol.Controls.Add(this.numericUpDownDeviceID);
            this.groupBoxModbusProtocol.Controls.Add(this.label23);
            this.groupBoxModbusProtocol.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.groupBoxModbusProtocol.Location = new System.Drawing.Point(32, 117);
            this.groupBoxModbusProtocol.Name = "groupBoxModbusProtocol";
            this.groupBoxModbusProtocol.Size = new System.Drawing.Size(621, 161);
            this.groupBoxModbusProtocol.TabIndex = 1;
            this.groupBoxModbusProtocol.TabStop = false;
            this.groupBoxModbusProtocol.Text = "Modbus Protocol";
            // 
            // labelModbusTestItem
            // 
            this.labelModbusTestItem.AutoSize = true;
            this.labelModbusTestItem.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.labelModbusTestItem.Location = new System.Drawing.Point(378, 20);
            this.labelModbusTestItem.Name = "labelModbusTestItem";
            this.labelModbusTestItem.Size = new System.Drawing.Size(72, 16);
            this.labelModbusTestItem.TabIndex = 35;
            this.labelModbusTestItem.Text = "Test Result";
            this.labelModbusTestItem.Visible = false;
            // 
            // labelModbusTestResult
            // 
            this.labelModbusTestResult.AutoSize = true;
            this.labelModbusTestResult.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.labelModbusTestResult.Location = new System.Drawing.Point(495, 20);
            this.labelModbusTestResult.Name = "labelModbusTestResult";
            this.labelModbusTestResult.Size = new System.Drawing.Size(72, 16);
            this.labelModbusTestResult.TabIndex = 34;
            this.labelModbusTestResult.Text = "Test Result";
            this.labelModbusTestResult.Visible = false;
            // 
            // buttonModbusTest_Reset
            // 
            this.buttonModbusTest_Reset.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.buttonModbusTest_Reset.Location = new System.Drawing.Point(495, 88);
            this.buttonModbusTest_Reset.Name = "buttonModbusTest_Reset";
            this.buttonModbusTest_Reset.Size = new System.Drawing.Size(99, 58);
            this.buttonModbusTest_Reset.TabIndex = 33;
            this.buttonModbusTest_Reset.Text = "Reset Counter";
            this.buttonModbusTest_Reset.UseVisualStyleBackColor = true;
            this.buttonModbusTest_Reset.Visible = false;
            this.buttonModbusTest_Reset.Click += new System.EventHandler(this.buttonModbusTest_Reset_Click);
            // 
            // buttonModbusTest
            // 
            this.buttonModbusTest.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.buttonModbusTest.Location = new System.Drawing.Point(379, 90);
            this.buttonModbusTest.Name = "buttonModbusTest";
            this.buttonModbusTest.Size = new System.Drawing.Size(99, 55);
            this.buttonModbusTest.TabIndex = 32;
            this.buttonModbusTest.Text = "Echo Test (OFF)";
            this.buttonModbusTest.UseVisualStyleBackColor = true;
            this.buttonModbusTest.Visible = false;
            this.buttonModbusTest.Click += new System.EventHandler(this.buttonModbusTest_Click);
            // 
            // comboBoxDeviceFrameType
            // 
            this.comboBoxDeviceFrameType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDeviceFrameType.FormattingEnabled = true;
            this.comboBoxDeviceFrameType.Location = new System.Drawing.Point(167, 114);
            this.comboBoxDeviceFrameType.Name = "comboBoxDeviceFrameType";
            this.comboBoxDeviceFrameType.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.comboBoxDeviceFrameType.Size = new System.Drawing.Size(176, 27);
            this.comboBoxDeviceFrameType.TabIndex = 28;
            // 
            // comboBoxDeviceBaudRate
            // 
            this.comboBoxDeviceBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDeviceBaudRate.FormattingEnabled = true;
            this.comboBoxDeviceBaudRate.Location = new System.Drawing.Point(199, 74);
            this.comboBoxDeviceBaudRate.Name = "comboBoxDeviceBaudRate";
            this.comboBoxDeviceBaudRate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.comboBoxDeviceBaudRate.Size = new System.Drawing.Size(144, 27);
            this.comboBoxDeviceBaudRate.TabIndex = 27;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(34, 114);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(104, 19);
            this.label27.TabIndex = 26;
            this.label27.Text = "Data Frame";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(34, 74);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(94, 19);
            this.label25.TabIndex = 25;
            this.label25.Text = "Baud Rate";
            // 
            // numericUpDownDeviceID
            // 
            this.numericUpDownDeviceID.Location = new System.Drawing.Point(231, 38);
            this.numericUpDownDeviceID.Maximum = new decimal(new int[] {
            247,
            0,
            0,
            0});
            this.numericUpDownDeviceID.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownDeviceID.Name = "numericUpDownDeviceID";
            this.numericUpDownDeviceID.Size = new System.Drawing.Size(112, 27);
            this.numericUpDownDeviceID.TabIndex = 24;
            this.numericUpDownDeviceID.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownDeviceID.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(34, 40);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(92, 19);
            this.label23.TabIndex = 23;
            this.label23.Text = "Station ID";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.numericUpDownAirPressure);
            this.groupBox8.Controls.Add(this.label20);
            this.groupBox8.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.groupBox8.Location = new System.Drawing.Point(32, 9);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(621, 97);
            this.groupBox8.TabIndex = 0;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Environment";
            // 
            // numericUpDownAirPressure
            // 
            this.numericUpDownAirPressure.DecimalPlaces = 2;
            this.numericUpDownAirPressure.Location = new System.Drawing.Point(231, 38);
            this.numericUpDownAirPressure.Maximum = new decimal(new int[] {
            101325,
            0,
            0,
            0});
            this.numericUpDownAirPressure.Name = "numericUpDownAirPressure";
            this.numericUpDownAirPressure.Size = new System.Drawing.Size(112, 27);
            this.numericUpDownAirPressure.TabIndex = 24;
            this.numericUpDownAirPressure.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownAirPressure.Value = new decimal(new int[] {
            101325,
            0,
            0,
            131072});
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(34, 40);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(171, 19);
            this.label20.TabIndex = 23;
            this.label20.Text = "Air Pressure (mBar)";
            // 
            // tabPageInfo
            // 
            this.tabPageInfo.Controls.Add(this.labelInfo_OUT2_Range);
            this.tabPageInfo.Controls.Add(this.labelInfo_OUT1_Range);
            this.tabPageInfo.Controls.Add(this.label110);
            this.tabPageInfo.Controls.Add(this.label111);
            this.tabPageInfo.Controls.Add(this.buttonInfo_Write);
            this.tabPageInfo.Controls.Add(this.buttonInfo_Open);
            this.tabPageInfo.Controls.Add(this.label74);
            this.tabPageInfo.Controls.Add(this.labelInfo_DAC2_Curr);
            this.tabPageInfo.Controls.Add(this.labelInfo_DAC2_Volt);
            this.tabPageInfo.Controls.Add(this.labelInfo_DAC1_Curr);
            this.tabPageInfo.Controls.Add(this.label79);
            this.tabPageInfo.Controls.Add(this.labelInfo_DAC1_Volt);
            this.tabPageInfo.Controls.Add(this.label81);
            this.tabPageInfo.Controls.Add(this.label82);
            this.tabPageInfo.Controls.Add(this.label84);
            this.tabPageInfo.Controls.Add(this.label73);
            this.tabPageInfo.Controls.Add(this.labelInfo_T_L_Tadc);
            this.tabPageInfo.Controls.Add(this.labelInfo_T_H_Tadc);
            this.tabPageInfo.Controls.Add(this.labelInfo_T_L_Temperature);
            this.tabPageInfo.Controls.Add(this.labelInfo_T_H_Temperature);
            this.tabPageInfo.Controls.Add(this.labelInfo_H_L_Tadc);
            this.tabPageInfo.Controls.Add(this.labelInfo_H_H_Tadc);
            this.tabPageInfo.Controls.Add(this.labelInfo_H_L_Period);
            this.tabPageInfo.Controls.Add(this.labelInfo_H_H_Period);
            this.tabPageInfo.Controls.Add(this.labelInfo_H_L_Humidity);
            this.tabPageInfo.Controls.Add(this.label63);
            this.tabPageInfo.Controls.Add(this.labelInfo_H_H_Humidity);
            this.tabPageInfo.Controls.Add(this.label61);
            this.tabPageInfo.Controls.Add(this.label60);
            this.tabPageInfo.Controls.Add(this.label59);
            this.tabPageInfo.Controls.Add(this.label58);
            this.tabPageInfo.Controls.Add(this.label56);
            this.tabPageInfo.Controls.Add(this.label54);
            this.tabPageInfo.Controls.Add(this.label57);
            this.tabPageInfo.Controls.Add(this.labelInfo_DP_Range);
            this.tabPageInfo.Controls.Add(this.label55);
            this.tabPageInfo.Controls.Add(this.labelInfo_TM_Range);
            this.tabPageInfo.Controls.Add(this.labelInfo_SensorTypeLabel);
            this.tabPageInfo.Controls.Add(this.labelInfo_SensorType);
            this.tabPageInfo.Controls.Add(this.label51);
            this.tabPageInfo.Controls.Add(this.labelInfo_DP);
            this.tabPageInfo.Controls.Add(this.label49);
            this.tabPageInfo.Controls.Add(this.labelInfo_485);
            this.tabPageInfo.Controls.Add(this.label48);
            this.tabPageInfo.Controls.Add(this.labelInfo_ModelName);
            this.tabPageInfo.Controls.Add(this.label26);
            this.tabPageInfo.Controls.Add(this.labelInfo_RHCalDate);
            this.tabPageInfo.Controls.Add(this.label24);
            this.tabPageInfo.Controls.Add(this.labelInfo_SerialNo);
            this.tabPageInfo.Controls.Add(this.label22);
            this.tabPageInfo.Controls.Add(this.labelInfo_FwChkSum);
            this.tabPageInfo.Controls.Add(this.label21);
            this.tabPageInfo.Controls.Add(this.labelInfo_FwVer);
            this.tabPageInfo.Location = new System.Drawing.Point(4, 25);
            this.tabPageInfo.Name = "tabPageInfo";
            this.tabPageInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageInfo.Size = new System.Drawing.Size(686, 496);
            this.tabPageInfo.TabIndex = 4;
            this.tabPageInfo.Text = "Information";
            this.tabPageInfo.UseVisualStyleBackColor = true;
            // 
            // labelInfo_OUT2_Range
            // 
            this.labelInfo_OUT2_Range.AutoSize = true;
            this.labelInfo_OUT2_Range.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelInfo_OUT2_Range.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.labelInfo_OUT2_Range.Location = new System.Drawing.Point(498, 337);
            this.labelInfo_OUT2_Range.Name = "labelInfo_OUT2_Range";
            this.labelInfo_OUT2_Range.Size = new System.Drawing.Size(35, 20);
            this.labelInfo_OUT2_Range.TabIndex = 54;
            this.labelInfo_OUT2_Range.Text = "N/A";
            // 
            // labelInfo_OUT1_Range
            // 
            this.labelInfo_OUT1_Range.AutoSize = true;
            this.labelInfo_OUT1_Range.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelInfo_OUT1_Range.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.labelInfo_OUT1_Range.Location = new System.Drawing.Point(498, 317);
            this.labelInfo_OUT1_Range.Name = "labelInfo_OUT1_Range";
            this.labelInfo_OUT1_Range.Size = new System.Drawing.Size(35, 20);
            this.labelInfo_OUT1_Range.TabIndex = 53;
            this.labelInfo_OUT1_Range.Text = "N/A";
            // 
            // label110
            // 
            this.label110.AutoSize = true;
            this.label110.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label110.Location = new System.Drawing.Point(381, 335);
            this.label110.Name = "label110";
            this.label110.Size = new System.Drawing.Size(87, 18);
            this.label110.TabIndex = 52;
            this.label110.Text = "OUT2 SPAN";
            // 
            // label111
            // 
            this.label111.AutoSize = true;
            this.label111.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label111.Location = new System.Drawing.Point(381, 317);
            this.label111.Name = "label111";
            this.label111.Size = new System.Drawing.Size(87, 18);
            this.label111.TabIndex = 51;
            this.label111.Text = "OUT1 SPAN";
            // 
            // buttonInfo_Write
            // 
            this.buttonInfo_Write.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.buttonInfo_Write.Location = new System.Drawing.Point(384, 425);
            this.buttonInfo_Write.Name = "buttonInfo_Write";
            this.buttonInfo_Write.Size = new System.Drawing.Size(203, 48);
            this.buttonInfo_Write.TabIndex = 50;
            this.buttonInfo_Write.Text = "Write";
            this.buttonInfo_Write.UseVisualStyleBackColor = true;
            this.buttonInfo_Write.Click += new System.EventHandler(this.buttonInfo_Write_Click);
            // 
            // buttonInfo_Open
            // 
            this.buttonInfo_Open.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.buttonInfo_Open.Location = new System.Drawing.Point(69, 425);
            this.buttonInfo_Open.Name = "buttonInfo_Open";
            this.buttonInfo_Open.Size = new System.Drawing.Size(203, 48);
            this.buttonInfo_Open.TabIndex = 49;
            this.buttonInfo_Open.Text = "Save As";
            this.buttonInfo_Open.UseVisualStyleBackColor = true;
            this.buttonInfo_Open.Click += new System.EventHandler(this.buttonInfo_Open_Click);
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            this.label74.Location = new System.Drawing.Point(34, 218);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(107, 19);
            this.label74.TabIndex = 48;
            this.label74.Text = "RH Calib Data";
            // 
            // labelInfo_DAC2_Curr
            // 
            this.labelInfo_DAC2_Curr.AutoSize = true;
            this.labelInfo_DAC2_Curr.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelInfo_DAC2_Curr.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.labelInfo_DAC2_Curr.Location = new System.Drawing.Point(586, 266);
            this.labelInfo_DAC2_Curr.Name = "labelInfo_DAC2_Curr";
            this.labelInfo_DAC2_Curr.Size = new System.Drawing.Size(35, 20);
            this.labelInfo_DAC2_Curr.TabIndex = 47;
            this.labelInfo_DAC2_Curr.Text = "N/A";
            // 
            // labelInfo_DAC2_Volt
            // 
            this.labelInfo_DAC2_Volt.AutoSize = true;
            this.labelInfo_DAC2_Volt.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelInfo_DAC2_Volt.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.labelInfo_DAC2_Volt.Location = new System.Drawing.Point(500, 266);
            this.labelInfo_DAC2_Volt.Name = "labelInfo_DAC2_Volt";
            this.labelInfo_DAC2_Volt.Size = new System.Drawing.Size(35, 20);
            this.labelInfo_DAC2_Volt.TabIndex = 46;
            this.labelInfo_DAC2_Volt.Text = "N/A";
            // 
            // labelInfo_DAC1_Curr
            // 
            this.labelInfo_DAC1_Curr.AutoSize = true;
            this.labelInfo_DAC1_Curr.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelInfo_DAC1_Curr.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.labelInfo_DAC1_Curr.Location = new System.Drawing.Point(586, 246);
            this.labelInfo_DAC1_Curr.Name = "labelInfo_DAC1_Curr";
            this.labelInfo_DAC1_Curr.Size = new System.Drawing.Size(35, 20);
            this.labelInfo_DAC1_Curr.TabIndex = 45;
            this.labelInfo_DAC1_Curr.Text = "N/A";
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            this.label79.Location = new System.Drawing.Point(583, 219);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(95, 18);
            this.label79.TabIndex = 44;
            this.label79.Text = "Current (mA)";
            // 
            // labelInfo_DAC1_Volt
            // 
            this.labelInfo_DAC1_Volt.AutoSize = true;
            this.labelInfo_DAC1_Volt.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelInfo_DAC1_Volt.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.labelInfo_DAC1_Volt.Location = new System.Drawing.Point(500, 246);
            this.labelInfo_DAC1_Volt.Name = "labelInfo_DAC1_Volt";
            this.labelInfo_DAC1_Volt.Size = new System.Drawing.Size(35, 20);
            this.labelInfo_DAC1_Volt.TabIndex = 43;
            this.labelInfo_DAC1_Volt.Text = "N/A";
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            this.label81.Location = new System.Drawing.Point(497, 219);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(82, 18);
            this.label81.TabIndex = 42;
        }
    }
}
