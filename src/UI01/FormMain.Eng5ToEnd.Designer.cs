namespace UI01
{
    using System;
    using System.IO.Ports;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Drawing;
    using System.ComponentModel;
    using System.Media;



    using System.Runtime.InteropServices.ComTypes;


    public partial class FormMain
    {
   




        /// <summary>
        /// Call after all other control setup; it ends initialisation and resumes the form's
        /// layout.
        /// </summary>
        private void InitializeComponentEng5ToEnd()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UI01.FormMain));
            
            this.textBoxAC2_AC_stable.Size = new System.Drawing.Size(69, 23);
            this.textBoxAC2_AC_stable.TabIndex = 61;

            this.textBoxAC2_AC_autoCalibRH2.Location = new System.Drawing.Point(83, 74);
            this.textBoxAC2_AC_autoCalibRH2.Name = "textBoxAC2_AC_autoCalibRH2";
            this.textBoxAC2_AC_autoCalibRH2.ReadOnly = true;
            this.textBoxAC2_AC_autoCalibRH2.Size = new System.Drawing.Size(68, 23);
            this.textBoxAC2_AC_autoCalibRH2.TabIndex = 55;

            this.label88.AutoSize = true;
            this.label88.Location = new System.Drawing.Point(1, 76);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(84, 16);
            this.label88.TabIndex = 53;
            this.label88.Text = "autoCalibRH2";
            // 
            // textBoxAC2_AC_autoCalibRH1
            // 
            this.textBoxAC2_AC_autoCalibRH1.Location = new System.Drawing.Point(83, 48);
            this.textBoxAC2_AC_autoCalibRH1.Name = "textBoxAC2_AC_autoCalibRH1";
            this.textBoxAC2_AC_autoCalibRH1.ReadOnly = true;
            this.textBoxAC2_AC_autoCalibRH1.Size = new System.Drawing.Size(68, 23);
            this.textBoxAC2_AC_autoCalibRH1.TabIndex = 51;
            // 
            // buttonAC2_Calib_Read
            // 
            this.buttonAC2_Calib_Read.Location = new System.Drawing.Point(9, 160);
            this.buttonAC2_Calib_Read.Name = "buttonAC2_Calib_Read";
            this.buttonAC2_Calib_Read.Size = new System.Drawing.Size(68, 24);
            this.buttonAC2_Calib_Read.TabIndex = 49;
            this.buttonAC2_Calib_Read.Text = "READ";
            this.buttonAC2_Calib_Read.UseVisualStyleBackColor = true;
            this.buttonAC2_Calib_Read.Click += new System.EventHandler(this.buttonAC2_Calib_Read_Click);
            // 
            // label90
            // 
            this.label90.AutoSize = true;
            this.label90.Location = new System.Drawing.Point(1, 52);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(84, 16);
            this.label90.TabIndex = 41;
            this.label90.Text = "autoCalibRH1";
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.checkBoxAC2_Log_Delta);
            this.groupBox16.Controls.Add(this.buttonAC2_READ_LOG);
            this.groupBox16.Controls.Add(this.label100);
            this.groupBox16.Controls.Add(this.textBoxAC2_stepTime);
            this.groupBox16.Controls.Add(this.textBoxAC2_duty);
            this.groupBox16.Controls.Add(this.label101);
            this.groupBox16.Controls.Add(this.label105);
            this.groupBox16.Controls.Add(this.textBoxAC2_startRH);
            this.groupBox16.Controls.Add(this.textBoxAC2_endRH);
            this.groupBox16.Controls.Add(this.label106);
            this.groupBox16.Controls.Add(this.label107);
            this.groupBox16.Controls.Add(this.textBoxAC2_startT);
            this.groupBox16.Controls.Add(this.textBoxAC2_endT);
            this.groupBox16.Controls.Add(this.label108);
            this.groupBox16.Location = new System.Drawing.Point(520, 11);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(160, 220);
            this.groupBox16.TabIndex = 30;
            this.groupBox16.TabStop = false;
            this.groupBox16.Text = "Common Variables";
            // 
            // checkBoxAC2_Log_Delta
            // 
            this.checkBoxAC2_Log_Delta.AutoSize = true;
            this.checkBoxAC2_Log_Delta.Checked = true;
            this.checkBoxAC2_Log_Delta.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAC2_Log_Delta.Location = new System.Drawing.Point(11, 189);
            this.checkBoxAC2_Log_Delta.Name = "checkBoxAC2_Log_Delta";
            this.checkBoxAC2_Log_Delta.Size = new System.Drawing.Size(56, 20);
            this.checkBoxAC2_Log_Delta.TabIndex = 66;
            this.checkBoxAC2_Log_Delta.Text = "Delta";
            this.checkBoxAC2_Log_Delta.UseVisualStyleBackColor = true;
            // 
            // buttonAC2_READ_LOG
            // 
            this.buttonAC2_READ_LOG.Location = new System.Drawing.Point(70, 184);
            this.buttonAC2_READ_LOG.Name = "buttonAC2_READ_LOG";
            this.buttonAC2_READ_LOG.Size = new System.Drawing.Size(79, 30);
            this.buttonAC2_READ_LOG.TabIndex = 65;
            this.buttonAC2_READ_LOG.Text = "READ LOG";
            this.buttonAC2_READ_LOG.UseVisualStyleBackColor = true;
            this.buttonAC2_READ_LOG.Click += new System.EventHandler(this.buttonAC2_READ_LOG_Click);
            // 
            // label100
            // 
            this.label100.AutoSize = true;
            this.label100.Location = new System.Drawing.Point(6, 158);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(65, 16);
            this.label100.TabIndex = 64;
            this.label100.Text = "duty(Max)";
            // 
            // textBoxAC2_stepTime
            // 
            this.textBoxAC2_stepTime.Location = new System.Drawing.Point(79, 129);
            this.textBoxAC2_stepTime.Name = "textBoxAC2_stepTime";
            this.textBoxAC2_stepTime.ReadOnly = true;
            this.textBoxAC2_stepTime.Size = new System.Drawing.Size(68, 23);
            this.textBoxAC2_stepTime.TabIndex = 63;
            // 
            // textBoxAC2_duty
            // 
            this.textBoxAC2_duty.Location = new System.Drawing.Point(79, 155);
            this.textBoxAC2_duty.Name = "textBoxAC2_duty";
            this.textBoxAC2_duty.ReadOnly = true;
            this.textBoxAC2_duty.Size = new System.Drawing.Size(68, 23);
            this.textBoxAC2_duty.TabIndex = 62;
            // 
            // label101
            // 
            this.label101.AutoSize = true;
            this.label101.Location = new System.Drawing.Point(6, 133);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(62, 16);
            this.label101.TabIndex = 61;
            this.label101.Text = "heatTime";
            // 
            // label105
            // 
            this.label105.AutoSize = true;
            this.label105.Location = new System.Drawing.Point(11, 104);
            this.label105.Name = "label105";
            this.label105.Size = new System.Drawing.Size(45, 16);
            this.label105.TabIndex = 56;
            this.label105.Text = "endRH";
            // 
            // textBoxAC2_startRH
            // 
            this.textBoxAC2_startRH.Location = new System.Drawing.Point(79, 74);
            this.textBoxAC2_startRH.Name = "textBoxAC2_startRH";
            this.textBoxAC2_startRH.ReadOnly = true;
            this.textBoxAC2_startRH.Size = new System.Drawing.Size(68, 23);
            this.textBoxAC2_startRH.TabIndex = 55;
            // 
            // textBoxAC2_endRH
            // 
            this.textBoxAC2_endRH.Location = new System.Drawing.Point(79, 101);
            this.textBoxAC2_endRH.Name = "textBoxAC2_endRH";
            this.textBoxAC2_endRH.ReadOnly = true;
            this.textBoxAC2_endRH.Size = new System.Drawing.Size(68, 23);
            this.textBoxAC2_endRH.TabIndex = 54;
            // 
            // label106
            // 
            this.label106.AutoSize = true;
            this.label106.Location = new System.Drawing.Point(6, 81);
            this.label106.Name = "label106";
            this.label106.Size = new System.Drawing.Size(50, 16);
            this.label106.TabIndex = 53;
            this.label106.Text = "startRH";
            // 
            // label107
            // 
            this.label107.AutoSize = true;
            this.label107.Location = new System.Drawing.Point(19, 49);
            this.label107.Name = "label107";
            this.label107.Size = new System.Drawing.Size(37, 16);
            this.label107.TabIndex = 52;
            this.label107.Text = "endT";
            // 
            // textBoxAC2_startT
            // 
            this.textBoxAC2_startT.Location = new System.Drawing.Point(79, 20);
            this.textBoxAC2_startT.Name = "textBoxAC2_startT";
            this.textBoxAC2_startT.ReadOnly = true;
            this.textBoxAC2_startT.Size = new System.Drawing.Size(68, 23);
            this.textBoxAC2_startT.TabIndex = 51;
            // 
            // textBoxAC2_endT
            // 
            this.textBoxAC2_endT.Location = new System.Drawing.Point(79, 46);
            this.textBoxAC2_endT.Name = "textBoxAC2_endT";
            this.textBoxAC2_endT.ReadOnly = true;
            this.textBoxAC2_endT.Size = new System.Drawing.Size(68, 23);
            this.textBoxAC2_endT.TabIndex = 43;
            // 
            // label108
            // 
            this.label108.AutoSize = true;
            this.label108.Location = new System.Drawing.Point(14, 23);
            this.label108.Name = "label108";
            this.label108.Size = new System.Drawing.Size(42, 16);
            this.label108.TabIndex = 41;
            this.label108.Text = "startT";
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.textBoxAC2_stdTd);
            this.groupBox11.Controls.Add(this.buttonAC2_Td_Add);
            this.groupBox11.Controls.Add(this.buttonAC2_Td_Reset);
            this.groupBox11.Controls.Add(this.labelRHNow2);
            this.groupBox11.Controls.Add(this.buttonAC2_Comp_Read);
            this.groupBox11.Controls.Add(this.dataGridViewOffsetRH);
            this.groupBox11.Controls.Add(this.buttonAC2_Comp_Table_Write);
            this.groupBox11.Controls.Add(this.buttonAC2_Comp_Stop);
            this.groupBox11.Controls.Add(this.buttonAC2_Comp_Start);
            this.groupBox11.Controls.Add(this.label97);
            this.groupBox11.Controls.Add(this.textBoxAC2_stdRH);
            this.groupBox11.Controls.Add(this.textBoxAC2_offsetRH);
            this.groupBox11.Controls.Add(this.label89);
            this.groupBox11.Controls.Add(this.textBoxAC2_autoCalibRH);
            this.groupBox11.Controls.Add(this.buttonAC2_Comp_Reset);
            this.groupBox11.Controls.Add(this.buttonAC2_Comp_Table_Clean);
            this.groupBox11.Controls.Add(this.label91);
            this.groupBox11.Location = new System.Drawing.Point(6, 11);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(344, 221);
            this.groupBox11.TabIndex = 28;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Compensation";
            // 
            // textBoxAC2_stdTd
            // 
            this.textBoxAC2_stdTd.Location = new System.Drawing.Point(83, 104);
            this.textBoxAC2_stdTd.Name = "textBoxAC2_stdTd";
            this.textBoxAC2_stdTd.Size = new System.Drawing.Size(69, 23);
            this.textBoxAC2_stdTd.TabIndex = 70;
            this.textBoxAC2_stdTd.Visible = false;
            // 
            // buttonAC2_Td_Add
            // 
            this.buttonAC2_Td_Add.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold);
            this.buttonAC2_Td_Add.Location = new System.Drawing.Point(9, 102);
            this.buttonAC2_Td_Add.Name = "buttonAC2_Td_Add";
            this.buttonAC2_Td_Add.Size = new System.Drawing.Size(54, 24);
            this.buttonAC2_Td_Add.TabIndex = 69;
            this.buttonAC2_Td_Add.Text = "ADD'";
            this.buttonAC2_Td_Add.UseVisualStyleBackColor = true;
            this.buttonAC2_Td_Add.Visible = false;
            this.buttonAC2_Td_Add.Click += new System.EventHandler(this.buttonAC2_Td_Add_Click);
            // 
            // buttonAC2_Td_Reset
            // 
            this.buttonAC2_Td_Reset.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAC2_Td_Reset.Location = new System.Drawing.Point(9, 129);
            this.buttonAC2_Td_Reset.Name = "buttonAC2_Td_Reset";
            this.buttonAC2_Td_Reset.Size = new System.Drawing.Size(54, 24);
            this.buttonAC2_Td_Reset.TabIndex = 68;
            this.buttonAC2_Td_Reset.Text = "RESET'";
            this.buttonAC2_Td_Reset.UseVisualStyleBackColor = true;
            this.buttonAC2_Td_Reset.Visible = false;
            this.buttonAC2_Td_Reset.Click += new System.EventHandler(this.buttonAC2_Td_Reset_Click);
            // 
            // labelRHNow2
            // 
            this.labelRHNow2.AutoSize = true;
            this.labelRHNow2.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRHNow2.Location = new System.Drawing.Point(234, 188);
            this.labelRHNow2.Name = "labelRHNow2";
            this.labelRHNow2.Size = new System.Drawing.Size(82, 19);
            this.labelRHNow2.TabIndex = 33;
            this.labelRHNow2.Text = "rH Now (%)";
            // 
            // buttonAC2_Comp_Read
            // 
            this.buttonAC2_Comp_Read.Location = new System.Drawing.Point(9, 160);
            this.buttonAC2_Comp_Read.Name = "buttonAC2_Comp_Read";
            this.buttonAC2_Comp_Read.Size = new System.Drawing.Size(68, 24);
            this.buttonAC2_Comp_Read.TabIndex = 67;
            this.buttonAC2_Comp_Read.Text = "READ";
            this.buttonAC2_Comp_Read.UseVisualStyleBackColor = true;
            this.buttonAC2_Comp_Read.Click += new System.EventHandler(this.buttonAC2_Comp_Read_Click);
            // 
            // dataGridViewOffsetRH
            // 
            this.dataGridViewOffsetRH.AllowUserToAddRows = false;
            this.dataGridViewOffsetRH.AllowUserToDeleteRows = false;
            this.dataGridViewOffsetRH.AllowUserToResizeRows = false;
            this.dataGridViewOffsetRH.Location = new System.Drawing.Point(155, 22);
            this.dataGridViewOffsetRH.Name = "dataGridViewOffsetRH";
            this.dataGridViewOffsetRH.RowTemplate.Height = 24;
            this.dataGridViewOffsetRH.Size = new System.Drawing.Size(183, 130);
            this.dataGridViewOffsetRH.TabIndex = 66;
            this.dataGridViewOffsetRH.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewOffsetRH_CellEndEdit);
            this.dataGridViewOffsetRH.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewOffsetRH_CellValidating);
            this.dataGridViewOffsetRH.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridViewOffsetRH_RowValidating);
            // 
            // buttonAC2_Comp_Table_Write
            // 
            this.buttonAC2_Comp_Table_Write.Location = new System.Drawing.Point(155, 189);
            this.buttonAC2_Comp_Table_Write.Name = "buttonAC2_Comp_Table_Write";
            this.buttonAC2_Comp_Table_Write.Size = new System.Drawing.Size(73, 24);
            this.buttonAC2_Comp_Table_Write.TabIndex = 65;
            this.buttonAC2_Comp_Table_Write.Text = "WRITE";
            this.buttonAC2_Comp_Table_Write.UseVisualStyleBackColor = true;
            this.buttonAC2_Comp_Table_Write.Click += new System.EventHandler(this.buttonAC2_Comp_Table_Write_Click);
            // 
            // buttonAC2_Comp_Stop
            // 
            this.buttonAC2_Comp_Stop.Location = new System.Drawing.Point(81, 190);
            this.buttonAC2_Comp_Stop.Name = "buttonAC2_Comp_Stop";
            this.buttonAC2_Comp_Stop.Size = new System.Drawing.Size(68, 24);
            this.buttonAC2_Comp_Stop.TabIndex = 64;
            this.buttonAC2_Comp_Stop.Text = "BREAK";
            this.buttonAC2_Comp_Stop.UseVisualStyleBackColor = true;
            this.buttonAC2_Comp_Stop.Click += new System.EventHandler(this.buttonAC2_Comp_Stop_Click);
            // 
            // buttonAC2_Comp_Start
            // 
            this.buttonAC2_Comp_Start.Location = new System.Drawing.Point(9, 190);
            this.buttonAC2_Comp_Start.Name = "buttonAC2_Comp_Start";
            this.buttonAC2_Comp_Start.Size = new System.Drawing.Size(68, 24);
            this.buttonAC2_Comp_Start.TabIndex = 63;
            this.buttonAC2_Comp_Start.Text = "START";
            this.buttonAC2_Comp_Start.UseVisualStyleBackColor = true;
            this.buttonAC2_Comp_Start.Click += new System.EventHandler(this.buttonAC2_Comp_Start_Click);
            // 
            // label97
            // 
            this.label97.AutoSize = true;
            this.label97.Location = new System.Drawing.Point(1, 26);
            this.label97.Name = "label97";
            this.label97.Size = new System.Drawing.Size(78, 16);
            this.label97.TabIndex = 62;
            this.label97.Text = "stdRH@25'C";
            // 
            // textBoxAC2_stdRH
            // 
            this.textBoxAC2_stdRH.Location = new System.Drawing.Point(82, 22);
            this.textBoxAC2_stdRH.Name = "textBoxAC2_stdRH";
            this.textBoxAC2_stdRH.Size = new System.Drawing.Size(69, 23);
            this.textBoxAC2_stdRH.TabIndex = 61;
            // 
            // textBoxAC2_offsetRH
            // 
            this.textBoxAC2_offsetRH.Location = new System.Drawing.Point(83, 74);
            this.textBoxAC2_offsetRH.Name = "textBoxAC2_offsetRH";
            this.textBoxAC2_offsetRH.ReadOnly = true;
            this.textBoxAC2_offsetRH.Size = new System.Drawing.Size(68, 23);
            this.textBoxAC2_offsetRH.TabIndex = 55;
            // 
            // label89
            // 
            this.label89.AutoSize = true;
            this.label89.Location = new System.Drawing.Point(0, 75);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(42, 16);
            this.label89.TabIndex = 53;
            this.label89.Text = "stable";
            // 
            // textBoxAC2_autoCalibRH
            // 
            this.textBoxAC2_autoCalibRH.Location = new System.Drawing.Point(83, 48);
            this.textBoxAC2_autoCalibRH.Name = "textBoxAC2_autoCalibRH";
            this.textBoxAC2_autoCalibRH.ReadOnly = true;
            this.textBoxAC2_autoCalibRH.Size = new System.Drawing.Size(68, 23);
            this.textBoxAC2_autoCalibRH.TabIndex = 51;
            // 
            // buttonAC2_Comp_Reset
            // 
            this.buttonAC2_Comp_Reset.Location = new System.Drawing.Point(81, 160);
            this.buttonAC2_Comp_Reset.Name = "buttonAC2_Comp_Reset";
            this.buttonAC2_Comp_Reset.Size = new System.Drawing.Size(68, 24);
            this.buttonAC2_Comp_Reset.TabIndex = 50;
            this.buttonAC2_Comp_Reset.Text = "RESET";
            this.buttonAC2_Comp_Reset.UseVisualStyleBackColor = true;
            this.buttonAC2_Comp_Reset.Click += new System.EventHandler(this.buttonAC2_Comp_Reset_Click);
            // 
            // buttonAC2_Comp_Table_Clean
            // 
            this.buttonAC2_Comp_Table_Clean.Location = new System.Drawing.Point(155, 160);
            this.buttonAC2_Comp_Table_Clean.Name = "buttonAC2_Comp_Table_Clean";
            this.buttonAC2_Comp_Table_Clean.Size = new System.Drawing.Size(73, 24);
            this.buttonAC2_Comp_Table_Clean.TabIndex = 49;
            this.buttonAC2_Comp_Table_Clean.Text = "CLEAR";
            this.buttonAC2_Comp_Table_Clean.UseVisualStyleBackColor = true;
            this.buttonAC2_Comp_Table_Clean.Click += new System.EventHandler(this.buttonAC2_Comp_Table_Clean_Click);
            // 
            // label91
            // 
            this.label91.AutoSize = true;
            this.label91.Location = new System.Drawing.Point(0, 51);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(84, 16);
            this.label91.TabIndex = 41;
            this.label91.Text = "autoCalibRH1";

            // 
            // tabPageENG_6
            // 
            this.tabPageENG_6.Location = new System.Drawing.Point(4, 25);
            this.tabPageENG_6.Name = "tabPageENG_6";
            this.tabPageENG_6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageENG_6.Size = new System.Drawing.Size(686, 496);
            this.tabPageENG_6.TabIndex = 10;
            this.tabPageENG_6.Text = "ENG-6";
            this.tabPageENG_6.UseVisualStyleBackColor = true;

            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelCtrl,
            this.toolStripStatusLabelUnit,
            this.toolStripStatusLabelMb});
            this.statusStrip1.Location = new System.Drawing.Point(0, 552);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(690, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";

            this.toolStripStatusLabelCtrl.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripStatusLabelCtrl.Name = "toolStripStatusLabelCtrl";
            this.toolStripStatusLabelCtrl.Size = new System.Drawing.Size(48, 17);
            this.toolStripStatusLabelCtrl.Text = "Ready, ";
            // 
            // toolStripStatusLabelUnit
            // 
            this.toolStripStatusLabelUnit.Name = "toolStripStatusLabelUnit";
            this.toolStripStatusLabelUnit.Size = new System.Drawing.Size(0, 17);
            // 
            // toolStripStatusLabelMb
            // 
            this.toolStripStatusLabelMb.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripStatusLabelMb.Name = "toolStripStatusLabelMb";
            this.toolStripStatusLabelMb.Size = new System.Drawing.Size(88, 17);
            this.toolStripStatusLabelMb.Text = "Port Not Open";

            // 
            // timerDisplay
            // 
            this.timerDisplay.Interval = 1000;
            this.timerDisplay.Tick += new System.EventHandler(this.timerDisplay_Tick);

            this.buttonLinearBroadcast.ActiveState = false;
            this.buttonLinearBroadcast.Location = new System.Drawing.Point(21, 203);
            this.buttonLinearBroadcast.Name = "buttonLinearBroadcast";
            this.buttonLinearBroadcast.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.buttonLinearBroadcast.Size = new System.Drawing.Size(165, 46);
            this.buttonLinearBroadcast.TabIndex = 48;
            this.buttonLinearBroadcast.Text = "Broadcast";
            this.buttonLinearBroadcast.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonLinearBroadcast.UseVisualStyleBackColor = true;
            this.buttonLinearBroadcast.Click += new System.EventHandler(this.buttonLinearBroadcast_Click);

            this.buttonBroadcast_SW.ActiveState = false;
            this.buttonBroadcast_SW.Location = new System.Drawing.Point(564, 340);
            this.buttonBroadcast_SW.Name = "buttonBroadcast_SW";
            this.buttonBroadcast_SW.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.buttonBroadcast_SW.Size = new System.Drawing.Size(104, 41);
            this.buttonBroadcast_SW.TabIndex = 48;
            this.buttonBroadcast_SW.Text = "BROADCAST";
            this.buttonBroadcast_SW.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonBroadcast_SW.UseVisualStyleBackColor = true;
            this.buttonBroadcast_SW.Click += new System.EventHandler(this.buttonBroadcast_SW_Click);

            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(690, 574);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.tabControlMain);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "THS86 UI";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Main_FormClosed);
            this.Resize += new System.EventHandler(this.FormMain_Resize);

            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.tabControlMain.ResumeLayout(false);
            this.tabPageDisplay.ResumeLayout(false);
            this.tabPageDisplay.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.plot_numericUpDownYUpper)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.plot_numericUpDownYLower)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.plot_trackBarYZoom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.plot_trackBarXZoom)).EndInit();
            this.tabPageOutput.ResumeLayout(false);
            this.groupBoxOut2.ResumeLayout(false);
            this.groupBoxOut2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownResponseRate2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLevelLower2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLevelUpper2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSwitchLower2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSwitchUpper2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAnalogLower2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAnalogUpper2)).EndInit();
            this.groupBoxOut1.ResumeLayout(false);
            this.groupBoxOut1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownResponseRate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLevelLower1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLevelUpper1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSwitchLower1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSwitchUpper1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAnalogLower1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAnalogUpper1)).EndInit();
            this.tabPageCalib.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRH)).EndInit();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTM)).EndInit();
            this.tabPageSetting.ResumeLayout(false);
            this.groupBox21.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDeviceDPInt_Low)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDeviceDPInt)).EndInit();
            this.groupBoxModbusProtocol.ResumeLayout(false);
            this.groupBoxModbusProtocol.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDeviceID)).EndInit();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAirPressure)).EndInit();
            this.tabPageInfo.ResumeLayout(false);
            this.tabPageInfo.PerformLayout();
            this.tabPageFactory.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPageENG_1.ResumeLayout(false);
            this.tabPageENG_1.PerformLayout();
            this.groupBox17.ResumeLayout(false);
            this.groupBox17.PerformLayout();
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.tabPageENG_2.ResumeLayout(false);
            this.groupBoxDewPointAdj.ResumeLayout(false);
            this.groupBoxDewPointAdj.PerformLayout();
            this.tabPageENG_3.ResumeLayout(false);
            this.groupBox18.ResumeLayout(false);
            this.groupBox18.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.tabPageENG_4.ResumeLayout(false);
            this.groupBox19.ResumeLayout(false);
            this.groupBox19.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarFatTest_Interpol)).EndInit();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownENG4_Filter_Hp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownENG4_Filter_Ts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownENG4_Filter_Tb)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarFatTestDAC)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarENG2_ADC_Hp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarENG2_ADC_Ts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarENG2_ADC_Tb)).EndInit();

            this.tabPageENG_5.ResumeLayout(false);
            this.groupBox20.ResumeLayout(false);
            this.groupBox20.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();

            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();

            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewOffsetRH)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();

            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
