using System;

namespace UI01
{

    public partial class FormMain : System.Windows.Forms.Form
    {

        private void InitializeComponentEng1ToEng5()
        {
            groupBox14.Controls.Add(buttonENG1_Heating_Enable);
            groupBox14.Controls.Add(textBoxAC_PWM_DPraw);
            groupBox14.Controls.Add(label52);
            groupBox14.Controls.Add(textBoxAC_PWM_Hraw);
            groupBox14.Controls.Add(label50);
            groupBox14.Controls.Add(textBoxAC_PWM_TM);
            groupBox14.Controls.Add(label37);
            groupBox14.Controls.Add(buttonAC_Clear);
            groupBox14.Controls.Add(textBoxAC_PWM_DP);
            groupBox14.Controls.Add(buttonAC_Read0);
            groupBox14.Controls.Add(label35);
            groupBox14.Controls.Add(label38);
            groupBox14.Controls.Add(textBoxAC_PWM_PW);
            groupBox14.Controls.Add(label36);
            groupBox14.Location = new System.Drawing.Point(364, 9);
            groupBox14.Name = "groupBox14";
            groupBox14.Size = new System.Drawing.Size(314, 382);
            groupBox14.TabIndex = 23;
            groupBox14.TabStop = false;
            groupBox14.Text = "Heating";
            // buttonENG1_Heating_Enable
            buttonENG1_Heating_Enable.ActiveState = false;
            buttonENG1_Heating_Enable.Location = new System.Drawing.Point(182, 88);
            buttonENG1_Heating_Enable.Name = "buttonENG1_Heating_Enable";
            buttonENG1_Heating_Enable.Size = new System.Drawing.Size(107, 34);
            buttonENG1_Heating_Enable.TabIndex = 46;
            buttonENG1_Heating_Enable.Text = "Heating";
            buttonENG1_Heating_Enable.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            buttonENG1_Heating_Enable.UseVisualStyleBackColor = true;
            buttonENG1_Heating_Enable.Click += new System.EventHandler(buttonENG1_Heating_Enable_Click);
            // textBoxAC_PWM_DPraw
            textBoxAC_PWM_DPraw.Location = new System.Drawing.Point(55, 322);
            textBoxAC_PWM_DPraw.Name = "textBoxAC_PWM_DPraw";
            textBoxAC_PWM_DPraw.Size = new System.Drawing.Size(234, 23);
            textBoxAC_PWM_DPraw.TabIndex = 30;
            // label52
            label52.AutoSize = true;
            label52.Location = new System.Drawing.Point(22, 325);
            label52.Name = "label52";
            label52.Size = new System.Drawing.Size(23, 16);
            label52.TabIndex = 29;
            label52.Text = "Tb";
            // textBoxAC_PWM_Hraw
            textBoxAC_PWM_Hraw.Location = new System.Drawing.Point(55, 293);
            textBoxAC_PWM_Hraw.Name = "textBoxAC_PWM_Hraw";
            textBoxAC_PWM_Hraw.Size = new System.Drawing.Size(234, 23);
            textBoxAC_PWM_Hraw.TabIndex = 28;
            // label50
            label50.AutoSize = true;
            label50.Location = new System.Drawing.Point(13, 296);
            label50.Name = "label50";
            label50.Size = new System.Drawing.Size(38, 16);
            label50.TabIndex = 27;
            label50.Text = "Hraw";
            // textBoxAC_PWM_TM
            textBoxAC_PWM_TM.Location = new System.Drawing.Point(55, 152);
            textBoxAC_PWM_TM.Name = "textBoxAC_PWM_TM";
            textBoxAC_PWM_TM.Size = new System.Drawing.Size(234, 23);
            textBoxAC_PWM_TM.TabIndex = 17;
            // label37
            label37.AutoSize = true;
            label37.Location = new System.Drawing.Point(21, 155);
            label37.Name = "label37";
            label37.Size = new System.Drawing.Size(16, 16);
            label37.TabIndex = 13;
            label37.Text = "T";
            // buttonAC_Clear
            buttonAC_Clear.Location = new System.Drawing.Point(55, 348);
            buttonAC_Clear.Name = "buttonAC_Clear";
            buttonAC_Clear.Size = new System.Drawing.Size(107, 25);
            buttonAC_Clear.TabIndex = 22;
            buttonAC_Clear.Text = "CLEAR";
            buttonAC_Clear.UseVisualStyleBackColor = true;
            buttonAC_Clear.Click += new System.EventHandler(buttonAC_Clear_Click);
            // textBoxAC_PWM_DP
            textBoxAC_PWM_DP.Location = new System.Drawing.Point(55, 204);
            textBoxAC_PWM_DP.Name = "textBoxAC_PWM_DP";
            textBoxAC_PWM_DP.Size = new System.Drawing.Size(234, 23);
            textBoxAC_PWM_DP.TabIndex = 16;
            // buttonAC_Read0
            buttonAC_Read0.Location = new System.Drawing.Point(182, 348);
            buttonAC_Read0.Name = "buttonAC_Read0";
            buttonAC_Read0.Size = new System.Drawing.Size(107, 25);
            buttonAC_Read0.TabIndex = 12;
            buttonAC_Read0.Text = "READ";
            buttonAC_Read0.UseVisualStyleBackColor = true;
            buttonAC_Read0.Click += new System.EventHandler(buttonAC_Read0_Click);
            // label35
            label35.AutoSize = true;
            label35.Location = new System.Drawing.Point(20, 207);
            label35.Name = "label35";
            label35.Size = new System.Drawing.Size(23, 16);
            label35.TabIndex = 5;
            label35.Text = "DP";
            // label38
            label38.AutoSize = true;
            label38.Location = new System.Drawing.Point(20, 259);
            label38.Name = "label38";
            label38.Size = new System.Drawing.Size(35, 16);
            label38.TabIndex = 20;
            label38.Text = "PWS";
            // textBoxAC_PWM_PW
            textBoxAC_PWM_PW.Location = new System.Drawing.Point(55, 230);
            textBoxAC_PWM_PW.Name = "textBoxAC_PWM_PW";
            textBoxAC_PWM_PW.Size = new System.Drawing.Size(234, 23);
            textBoxAC_PWM_PW.TabIndex = 19;
            // label36
            label36.AutoSize = true;
            label36.Location = new System.Drawing.Point(20, 233);
            label36.Name = "label36";
            label36.Size = new System.Drawing.Size(27, 16);
            label36.TabIndex = 18;
            label36.Text = "PW";
            // buttonENG1_adjRH_Enable
            buttonENG1_adjRH_Enable.ActiveState = false;
            buttonENG1_adjRH_Enable.Location = new System.Drawing.Point(255, 432);
            buttonENG1_adjRH_Enable.Name = "buttonENG1_adjRH_Enable";
            buttonENG1_adjRH_Enable.Size = new System.Drawing.Size(101, 52);
            buttonENG1_adjRH_Enable.TabIndex = 45;
            buttonENG1_adjRH_Enable.Text = "OVERRIDE adjRH";
            buttonENG1_adjRH_Enable.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            buttonENG1_adjRH_Enable.UseVisualStyleBackColor = true;
            buttonENG1_adjRH_Enable.Click += new System.EventHandler(buttonENG1_adjRH_Enable_Click);
            // tabPageENG_2
            tabPageENG_2.Controls.Add(groupBoxDewPointAdj);
            tabPageENG_2.Location = new System.Drawing.Point(4, 25);
            tabPageENG_2.Name = "tabPageENG_2";
            tabPageENG_2.Padding = new System.Windows.Forms.Padding(3);
            tabPageENG_2.Size = new System.Drawing.Size(686, 496);
            tabPageENG_2.TabIndex = 7;
            tabPageENG_2.Text = "ENG-2";
            tabPageENG_2.UseVisualStyleBackColor = true;
            // groupBoxDewPointAdj
            groupBoxDewPointAdj.Controls.Add(buttonLinearBroadcast);
            groupBoxDewPointAdj.Controls.Add(label1);
            groupBoxDewPointAdj.Controls.Add(labelLinearAutoIndex);
            groupBoxDewPointAdj.Controls.Add(labelLinearQuantity);
            groupBoxDewPointAdj.Controls.Add(radioButtonLinearAutoIndexNo);
            groupBoxDewPointAdj.Controls.Add(radioButtonLinearAutoIndexYes);
            groupBoxDewPointAdj.Controls.Add(label87);
            groupBoxDewPointAdj.Controls.Add(label86);
            groupBoxDewPointAdj.Controls.Add(buttonLinearBackup);
            groupBoxDewPointAdj.Controls.Add(buttonLinearType);
            groupBoxDewPointAdj.Controls.Add(buttonLinearReset);
            groupBoxDewPointAdj.Controls.Add(textBoxLinearValue);
            groupBoxDewPointAdj.Controls.Add(comboBoxLinearIdx);
            groupBoxDewPointAdj.Controls.Add(buttonLinearWrite);
            groupBoxDewPointAdj.Font = new System.Drawing.Font("Tahoma", 12.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            groupBoxDewPointAdj.Location = new System.Drawing.Point(14, 16);
            groupBoxDewPointAdj.Name = "groupBoxDewPointAdj";
            groupBoxDewPointAdj.Size = new System.Drawing.Size(659, 413);
            groupBoxDewPointAdj.TabIndex = 5;
            groupBoxDewPointAdj.TabStop = false;
            groupBoxDewPointAdj.Text = "Linearity Interpolation";
            // label1
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Tahoma", 12.0F, ((System.Drawing.FontStyle) ((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            label1.Location = new System.Drawing.Point(17, 322);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(145, 19);
            label1.TabIndex = 17;
            label1.Text = "Utility Command";
            // labelLinearAutoIndex
            labelLinearAutoIndex.AutoSize = true;
            labelLinearAutoIndex.Location = new System.Drawing.Point(453, 165);
            labelLinearAutoIndex.Name = "labelLinearAutoIndex";
            labelLinearAutoIndex.Size = new System.Drawing.Size(80, 19);
            labelLinearAutoIndex.TabIndex = 16;
            labelLinearAutoIndex.Text = "At Index";
            // labelLinearQuantity
            labelLinearQuantity.AutoSize = true;
            labelLinearQuantity.Location = new System.Drawing.Point(17, 165);
            labelLinearQuantity.Name = "labelLinearQuantity";
            labelLinearQuantity.Size = new System.Drawing.Size(301, 19);
            labelLinearQuantity.TabIndex = 15;
            labelLinearQuantity.Text = "3) Input Std. Relative Humidity (%)";
            // radioButtonLinearAutoIndexNo
            radioButtonLinearAutoIndexNo.AutoSize = true;
            radioButtonLinearAutoIndexNo.Location = new System.Drawing.Point(427, 104);
            radioButtonLinearAutoIndexNo.Name = "radioButtonLinearAutoIndexNo";
            radioButtonLinearAutoIndexNo.Size = new System.Drawing.Size(58, 23);
            radioButtonLinearAutoIndexNo.TabIndex = 14;
            radioButtonLinearAutoIndexNo.TabStop = true;
            radioButtonLinearAutoIndexNo.Text = "YES";
            radioButtonLinearAutoIndexNo.UseVisualStyleBackColor = true;
            // radioButtonLinearAutoIndexYes
            radioButtonLinearAutoIndexYes.AutoSize = true;
            radioButtonLinearAutoIndexYes.Location = new System.Drawing.Point(334, 104);
            radioButtonLinearAutoIndexYes.Name = "radioButtonLinearAutoIndexYes";
            radioButtonLinearAutoIndexYes.Size = new System.Drawing.Size(51, 23);
            radioButtonLinearAutoIndexYes.TabIndex = 13;
            radioButtonLinearAutoIndexYes.TabStop = true;
            radioButtonLinearAutoIndexYes.Text = "NO";
            radioButtonLinearAutoIndexYes.UseVisualStyleBackColor = true;
            radioButtonLinearAutoIndexYes.CheckedChanged += new System.EventHandler(radioButtonLinearAutoIndexYes_CheckedChanged);
            // label87
            label87.AutoSize = true;
            label87.Location = new System.Drawing.Point(17, 104);
            label87.Name = "label87";
            label87.Size = new System.Drawing.Size(184, 19);
            label87.TabIndex = 12;
            label87.Text = "2) Input Point Index?";
            // label86
            label86.AutoSize = true;
            label86.Location = new System.Drawing.Point(17, 38);
            label86.Name = "label86";
            label86.Size = new System.Drawing.Size(155, 19);
            label86.TabIndex = 10;
            label86.Text = "1) Quantity Type?";
            // buttonLinearBackup
            buttonLinearBackup.Location = new System.Drawing.Point(249, 322);
            buttonLinearBackup.Name = "buttonLinearBackup";
            buttonLinearBackup.Size = new System.Drawing.Size(146, 70);
            buttonLinearBackup.TabIndex = 9;
            buttonLinearBackup.Text = "Backup";
            buttonLinearBackup.UseVisualStyleBackColor = true;
            buttonLinearBackup.Click += new System.EventHandler(buttonLinearBackup_Click);
            // buttonLinearType
            buttonLinearType.Location = new System.Drawing.Point(215, 23);
            buttonLinearType.Name = "buttonLinearType";
            buttonLinearType.Size = new System.Drawing.Size(425, 46);
            buttonLinearType.TabIndex = 8;
            buttonLinearType.Text = "Relative Humidity";
            buttonLinearType.UseVisualStyleBackColor = true;
            buttonLinearType.Click += new System.EventHandler(buttonLinearType_Click);
            // buttonLinearReset
            buttonLinearReset.Location = new System.Drawing.Point(440, 322);
            buttonLinearReset.Name = "buttonLinearReset";
            buttonLinearReset.Size = new System.Drawing.Size(146, 70);
            buttonLinearReset.TabIndex = 5;
            buttonLinearReset.Text = "Reset";
            buttonLinearReset.UseVisualStyleBackColor = true;
            buttonLinearReset.Click += new System.EventHandler(buttonLinearReset_Click);
            // textBoxLinearValue
            textBoxLinearValue.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Bold);
            textBoxLinearValue.Location = new System.Drawing.Point(337, 154);
            textBoxLinearValue.Name = "textBoxLinearValue";
            textBoxLinearValue.Size = new System.Drawing.Size(110, 40);
            textBoxLinearValue.TabIndex = 0;
            textBoxLinearValue.KeyDown += new System.Windows.Forms.KeyEventHandler(textBoxLinearValue_KeyDown);
            textBoxLinearValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(textBoxLinearValue_KeyPress);
            // comboBoxLinearIdx
            comboBoxLinearIdx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxLinearIdx.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Bold);
            comboBoxLinearIdx.FormattingEnabled = true;
            comboBoxLinearIdx.Location = new System.Drawing.Point(539, 154);
            comboBoxLinearIdx.Name = "comboBoxLinearIdx";
            comboBoxLinearIdx.Size = new System.Drawing.Size(82, 41);
            comboBoxLinearIdx.TabIndex = 2;
            comboBoxLinearIdx.SelectedIndexChanged += new System.EventHandler(comboBoxLinearIdx_SelectedIndexChanged);
            // buttonLinearWrite
            buttonLinearWrite.Location = new System.Drawing.Point(215, 203);
            buttonLinearWrite.Name = "buttonLinearWrite";
            buttonLinearWrite.Size = new System.Drawing.Size(425, 46);
            buttonLinearWrite.TabIndex = 0;
            buttonLinearWrite.Text = "Write";
            buttonLinearWrite.UseVisualStyleBackColor = true;
            buttonLinearWrite.Click += new System.EventHandler(buttonLinearWrite_Click);
            // tabPageENG_3
            tabPageENG_3.Controls.Add(buttonAC_LOG_READ);
            tabPageENG_3.Controls.Add(groupBox18);
            tabPageENG_3.Controls.Add(groupBox13);
            tabPageENG_3.Location = new System.Drawing.Point(4, 25);
            tabPageENG_3.Name = "tabPageENG_3";
            tabPageENG_3.Padding = new System.Windows.Forms.Padding(3);
            tabPageENG_3.Size = new System.Drawing.Size(686, 496);
            tabPageENG_3.TabIndex = 8;
            tabPageENG_3.Text = "ENG-3";
            tabPageENG_3.UseVisualStyleBackColor = true;
            // buttonAC_LOG_READ
            buttonAC_LOG_READ.Location = new System.Drawing.Point(616, 31);
            buttonAC_LOG_READ.Name = "buttonAC_LOG_READ";
            buttonAC_LOG_READ.Size = new System.Drawing.Size(61, 48);
            buttonAC_LOG_READ.TabIndex = 51;
            buttonAC_LOG_READ.Text = "READ LOG";
            buttonAC_LOG_READ.UseVisualStyleBackColor = true;
            buttonAC_LOG_READ.Visible = false;
            buttonAC_LOG_READ.Click += new System.EventHandler(buttonAC_LOG_READ_Click);
            // groupBox18
            groupBox18.Controls.Add(buttonAC_AC_Reset);
            groupBox18.Controls.Add(textBoxAC_acOffset);
            groupBox18.Controls.Add(label83);
            groupBox18.Controls.Add(textBoxAC_AC_Hraw_End);
            groupBox18.Controls.Add(label78);
            groupBox18.Controls.Add(buttonAC_AC_Read);
            groupBox18.Controls.Add(label76);
            groupBox18.Controls.Add(textBoxAC_AdeltaRH);
            groupBox18.Controls.Add(textBoxAC_AC_Hraw_Start);
            groupBox18.Controls.Add(label80);
            groupBox18.Controls.Add(buttonAC_AC_Break);
            groupBox18.Controls.Add(buttonAC_AC_Start);
            groupBox18.Location = new System.Drawing.Point(305, 10);
            groupBox18.Name = "groupBox18";
            groupBox18.Size = new System.Drawing.Size(297, 263);
            groupBox18.TabIndex = 50;
            groupBox18.TabStop = false;
            groupBox18.Text = "Auto Calibration";
            groupBox18.Visible = false;
            // buttonAC_AC_Reset
            buttonAC_AC_Reset.Location = new System.Drawing.Point(170, 153);
            buttonAC_AC_Reset.Name = "buttonAC_AC_Reset";
            buttonAC_AC_Reset.Size = new System.Drawing.Size(106, 39);
            buttonAC_AC_Reset.TabIndex = 54;
            buttonAC_AC_Reset.Text = "RESET";
            buttonAC_AC_Reset.UseVisualStyleBackColor = true;
            buttonAC_AC_Reset.Click += new System.EventHandler(buttonAC_AC_Reset_Click);
            // textBoxAC_acOffset
            textBoxAC_acOffset.Location = new System.Drawing.Point(208, 21);
            textBoxAC_acOffset.Name = "textBoxAC_acOffset";
            textBoxAC_acOffset.ReadOnly = true;
            textBoxAC_acOffset.Size = new System.Drawing.Size(68, 23);
            textBoxAC_acOffset.TabIndex = 53;
            // label83
            label83.AutoSize = true;
            label83.Location = new System.Drawing.Point(11, 24);
            label83.Name = "label83";
            label83.Size = new System.Drawing.Size(81, 16);
            label83.TabIndex = 52;
            label83.Text = "acOffset (%)";
            // textBoxAC_AC_Hraw_End
            textBoxAC_AC_Hraw_End.Location = new System.Drawing.Point(208, 85);
            textBoxAC_AC_Hraw_End.Name = "textBoxAC_AC_Hraw_End";
            textBoxAC_AC_Hraw_End.ReadOnly = true;
            textBoxAC_AC_Hraw_End.Size = new System.Drawing.Size(68, 23);
            textBoxAC_AC_Hraw_End.TabIndex = 51;
            // label78
            label78.AutoSize = true;
            label78.Location = new System.Drawing.Point(11, 88);
            label78.Name = "label78";
            label78.Size = new System.Drawing.Size(182, 16);
            label78.TabIndex = 50;
            label78.Text = "B_output_fHumidity_raw (end)";
            // buttonAC_AC_Read
            buttonAC_AC_Read.Location = new System.Drawing.Point(14, 153);
            buttonAC_AC_Read.Name = "buttonAC_AC_Read";
            buttonAC_AC_Read.Size = new System.Drawing.Size(106, 39);
            buttonAC_AC_Read.TabIndex = 49;
            buttonAC_AC_Read.Text = "READ";
            buttonAC_AC_Read.UseVisualStyleBackColor = true;
            buttonAC_AC_Read.Click += new System.EventHandler(buttonAC_AC_Read_Click);
            // label76
            label76.AutoSize = true;
            label76.Location = new System.Drawing.Point(11, 117);
            label76.Name = "label76";
            label76.Size = new System.Drawing.Size(86, 16);
            label76.TabIndex = 48;
            label76.Text = "AdeltaRH (%)";
            // textBoxAC_AdeltaRH
            textBoxAC_AdeltaRH.Location = new System.Drawing.Point(208, 115);
            textBoxAC_AdeltaRH.Name = "textBoxAC_AdeltaRH";
            textBoxAC_AdeltaRH.ReadOnly = true;
            textBoxAC_AdeltaRH.Size = new System.Drawing.Size(68, 23);
            textBoxAC_AdeltaRH.TabIndex = 47;
            // textBoxAC_AC_Hraw_Start
            textBoxAC_AC_Hraw_Start.Location = new System.Drawing.Point(208, 56);
            textBoxAC_AC_Hraw_Start.Name = "textBoxAC_AC_Hraw_Start";
            textBoxAC_AC_Hraw_Start.ReadOnly = true;
            textBoxAC_AC_Hraw_Start.Size = new System.Drawing.Size(68, 23);
            textBoxAC_AC_Hraw_Start.TabIndex = 43;
            // label80
            label80.AutoSize = true;
            label80.Location = new System.Drawing.Point(11, 59);
            label80.Name = "label80";
            label80.Size = new System.Drawing.Size(187, 16);
            label80.TabIndex = 42;
            label80.Text = "B_output_fHumidity_raw (start)";
            // buttonAC_AC_Break
            buttonAC_AC_Break.Location = new System.Drawing.Point(170, 207);
            buttonAC_AC_Break.Name = "buttonAC_AC_Break";
            buttonAC_AC_Break.Size = new System.Drawing.Size(106, 40);
            buttonAC_AC_Break.TabIndex = 31;
            buttonAC_AC_Break.Text = "BREAK";
            buttonAC_AC_Break.UseVisualStyleBackColor = true;
            buttonAC_AC_Break.Click += new System.EventHandler(buttonAC_AC_Break_Click);
            // buttonAC_AC_Start
            buttonAC_AC_Start.Location = new System.Drawing.Point(14, 207);
            buttonAC_AC_Start.Name = "buttonAC_AC_Start";
            buttonAC_AC_Start.Size = new System.Drawing.Size(106, 40);
            buttonAC_AC_Start.TabIndex = 30;
            buttonAC_AC_Start.Text = "START";
            buttonAC_AC_Start.UseVisualStyleBackColor = true;
            buttonAC_AC_Start.Click += new System.EventHandler(buttonAC_AC_Start_Click);
            // groupBox13
            groupBox13.Controls.Add(label85);
            groupBox13.Controls.Add(textBoxAC_CstdRHraw);
            groupBox13.Controls.Add(buttonAC_SC_Reset);
            groupBox13.Controls.Add(buttonAC_SC_Read);
            groupBox13.Controls.Add(label77);
            groupBox13.Controls.Add(textBoxAC_CdeltaRH);
            groupBox13.Controls.Add(textBoxAC_SC_Hraw_End);
            groupBox13.Controls.Add(label75);
            groupBox13.Controls.Add(textBoxAC_SC_Hraw_Start);
            groupBox13.Controls.Add(label72);
            groupBox13.Controls.Add(label71);
            groupBox13.Controls.Add(textBoxAC_CstdRH);
            groupBox13.Controls.Add(buttonAC_SC_Break);
            groupBox13.Controls.Add(buttonAC_SC_Start);
            groupBox13.Location = new System.Drawing.Point(10, 10);
            groupBox13.Name = "groupBox13";
            groupBox13.Size = new System.Drawing.Size(283, 263);
            groupBox13.TabIndex = 27;
            groupBox13.TabStop = false;
            groupBox13.Text = "Calibration";
            groupBox13.Visible = false;
            // label85
            label85.AutoSize = true;
            label85.Location = new System.Drawing.Point(156, 24);
            label85.Name = "label85";
            label85.Size = new System.Drawing.Size(39, 16);
            label85.TabIndex = 52;
            label85.Text = "raw\'s";
            // textBoxAC_CstdRHraw
            textBoxAC_CstdRHraw.Location = new System.Drawing.Point(198, 21);
            textBoxAC_CstdRHraw.Name = "textBoxAC_CstdRHraw";
            textBoxAC_CstdRHraw.ReadOnly = true;
            textBoxAC_CstdRHraw.Size = new System.Drawing.Size(68, 23);
            textBoxAC_CstdRHraw.TabIndex = 51;
            // buttonAC_SC_Reset
            buttonAC_SC_Reset.Location = new System.Drawing.Point(160, 153);
            buttonAC_SC_Reset.Name = "buttonAC_SC_Reset";
            buttonAC_SC_Reset.Size = new System.Drawing.Size(106, 39);
            buttonAC_SC_Reset.TabIndex = 50;
            buttonAC_SC_Reset.Text = "RESET";
            buttonAC_SC_Reset.UseVisualStyleBackColor = true;
            buttonAC_SC_Reset.Click += new System.EventHandler(buttonAC_SC_Reset_Click);
            // buttonAC_SC_Read
            buttonAC_SC_Read.Location = new System.Drawing.Point(14, 153);
            buttonAC_SC_Read.Name = "buttonAC_SC_Read";
            buttonAC_SC_Read.Size = new System.Drawing.Size(106, 39);
            buttonAC_SC_Read.TabIndex = 49;
            buttonAC_SC_Read.Text = "READ";
            buttonAC_SC_Read.UseVisualStyleBackColor = true;
            buttonAC_SC_Read.Click += new System.EventHandler(buttonAC_SC_Read_Click);
            // label77
            label77.AutoSize = true;
            label77.Location = new System.Drawing.Point(11, 117);
            label77.Name = "label77";
            label77.Size = new System.Drawing.Size(86, 16);
            label77.TabIndex = 48;
            label77.Text = "CdeltaRH (%)";
            // textBoxAC_CdeltaRH
            textBoxAC_CdeltaRH.Location = new System.Drawing.Point(198, 115);
            textBoxAC_CdeltaRH.Name = "textBoxAC_CdeltaRH";
            textBoxAC_CdeltaRH.ReadOnly = true;
            textBoxAC_CdeltaRH.Size = new System.Drawing.Size(68, 23);
            textBoxAC_CdeltaRH.TabIndex = 47;
            // textBoxAC_SC_Hraw_End
            textBoxAC_SC_Hraw_End.Location = new System.Drawing.Point(198, 85);
            textBoxAC_SC_Hraw_End.Name = "textBoxAC_SC_Hraw_End";
            textBoxAC_SC_Hraw_End.ReadOnly = true;
            textBoxAC_SC_Hraw_End.Size = new System.Drawing.Size(68, 23);
            textBoxAC_SC_Hraw_End.TabIndex = 45;
            // label75
            label75.AutoSize = true;
            label75.Location = new System.Drawing.Point(11, 88);
            label75.Name = "label75";
            label75.Size = new System.Drawing.Size(168, 16);
            label75.TabIndex = 44;
            label75.Text = "output_fHumidity_raw (end)";
            // textBoxAC_SC_Hraw_Start
            textBoxAC_SC_Hraw_Start.Location = new System.Drawing.Point(198, 56);
            textBoxAC_SC_Hraw_Start.Name = "textBoxAC_SC_Hraw_Start";
            textBoxAC_SC_Hraw_Start.ReadOnly = true;
            textBoxAC_SC_Hraw_Start.Size = new System.Drawing.Size(68, 23);
            textBoxAC_SC_Hraw_Start.TabIndex = 43;
            // label72
            label72.AutoSize = true;
            label72.Location = new System.Drawing.Point(11, 59);
            label72.Name = "label72";
            label72.Size = new System.Drawing.Size(173, 16);
            label72.TabIndex = 42;
            label72.Text = "output_fHumidity_raw (start)";
            // label71
            label71.AutoSize = true;
            label71.Location = new System.Drawing.Point(11, 24);
            label71.Name = "label71";
            label71.Size = new System.Drawing.Size(75, 16);
            label71.TabIndex = 41;
            label71.Text = "CstdRH (%)";
            // textBoxAC_CstdRH
            textBoxAC_CstdRH.Location = new System.Drawing.Point(89, 21);
            textBoxAC_CstdRH.Name = "textBoxAC_CstdRH";
            textBoxAC_CstdRH.Size = new System.Drawing.Size(61, 23);
            textBoxAC_CstdRH.TabIndex = 40;
            // buttonAC_SC_Break
            buttonAC_SC_Break.Location = new System.Drawing.Point(160, 207);
            buttonAC_SC_Break.Name = "buttonAC_SC_Break";
            buttonAC_SC_Break.Size = new System.Drawing.Size(106, 40);
            buttonAC_SC_Break.TabIndex = 31;
            buttonAC_SC_Break.Text = "BREAK";
            buttonAC_SC_Break.UseVisualStyleBackColor = true;
            buttonAC_SC_Break.Click += new System.EventHandler(buttonAC_SC_Break_Click);
            // buttonAC_SC_Start
            buttonAC_SC_Start.Location = new System.Drawing.Point(14, 207);
            buttonAC_SC_Start.Name = "buttonAC_SC_Start";
            buttonAC_SC_Start.Size = new System.Drawing.Size(106, 40);
            buttonAC_SC_Start.TabIndex = 30;
            buttonAC_SC_Start.Text = "START";
            buttonAC_SC_Start.UseVisualStyleBackColor = true;
            buttonAC_SC_Start.Click += new System.EventHandler(buttonAC_SC_Start_Click);
            // tabPageENG_4
            tabPageENG_4.Controls.Add(groupBox19);
            tabPageENG_4.Controls.Add(groupBox6);
            tabPageENG_4.Controls.Add(groupBox5);
            tabPageENG_4.Controls.Add(groupBox4);
            tabPageENG_4.Location = new System.Drawing.Point(4, 25);
            tabPageENG_4.Name = "tabPageENG_4";
            tabPageENG_4.Padding = new System.Windows.Forms.Padding(3);
            tabPageENG_4.Size = new System.Drawing.Size(686, 496);
            tabPageENG_4.TabIndex = 6;
            tabPageENG_4.Text = "ENG-4";
            tabPageENG_4.UseVisualStyleBackColor = true;
            // groupBox19
            groupBox19.Controls.Add(buttonFatTest_Set_Interpol);
            groupBox19.Controls.Add(labelFatTest_Interpol_Item);
            groupBox19.Controls.Add(trackBarFatTest_Interpol);
            groupBox19.Controls.Add(textBoxFatTest_Interpol);
            groupBox19.Controls.Add(buttonFatTest_Interpol);
            groupBox19.Location = new System.Drawing.Point(18, 291);
            groupBox19.Name = "groupBox19";
            groupBox19.Size = new System.Drawing.Size(651, 77);
            groupBox19.TabIndex = 6;
            groupBox19.TabStop = false;
            groupBox19.Text = "Interpolation";
            groupBox19.Visible = false;
            // buttonFatTest_Set_Interpol
            buttonFatTest_Set_Interpol.Location = new System.Drawing.Point(495, 44);
            buttonFatTest_Set_Interpol.Name = "buttonFatTest_Set_Interpol";
            buttonFatTest_Set_Interpol.Size = new System.Drawing.Size(62, 27);
            buttonFatTest_Set_Interpol.TabIndex = 16;
            buttonFatTest_Set_Interpol.Text = "Output";
            buttonFatTest_Set_Interpol.UseVisualStyleBackColor = true;
            buttonFatTest_Set_Interpol.Click += new System.EventHandler(buttonFatTest_Set_Interpol_Click);
            // labelFatTest_Interpol_Item
            labelFatTest_Interpol_Item.AutoSize = true;
            labelFatTest_Interpol_Item.Location = new System.Drawing.Point(8, 34);
            labelFatTest_Interpol_Item.Name = "labelFatTest_Interpol_Item";
            labelFatTest_Interpol_Item.Size = new System.Drawing.Size(26, 16);
            labelFatTest_Interpol_Item.TabIndex = 15;
            labelFatTest_Interpol_Item.Text = "TM";
            // trackBarFatTest_Interpol
            trackBarFatTest_Interpol.Location = new System.Drawing.Point(68, 20);
            trackBarFatTest_Interpol.Maximum = 210;
            trackBarFatTest_Interpol.Minimum = -90;
            trackBarFatTest_Interpol.Name = "trackBarFatTest_Interpol";
            trackBarFatTest_Interpol.Size = new System.Drawing.Size(419, 45);
            trackBarFatTest_Interpol.SmallChange = 10;
            trackBarFatTest_Interpol.TabIndex = 2;
            trackBarFatTest_Interpol.TickFrequency = 10;
            trackBarFatTest_Interpol.Scroll += new System.EventHandler(trackBarFatTest_Interpol_Scroll);
            // textBoxFatTest_Interpol
            textBoxFatTest_Interpol.Font = new System.Drawing.Font("Tahoma", 12.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            textBoxFatTest_Interpol.Location = new System.Drawing.Point(496, 13);
            textBoxFatTest_Interpol.Name = "textBoxFatTest_Interpol";
            textBoxFatTest_Interpol.Size = new System.Drawing.Size(61, 27);
            textBoxFatTest_Interpol.TabIndex = 1;
            textBoxFatTest_Interpol.Text = "0";
            // buttonFatTest_Interpol
            buttonFatTest_Interpol.Location = new System.Drawing.Point(570, 13);
            buttonFatTest_Interpol.Name = "buttonFatTest_Interpol";
            buttonFatTest_Interpol.Size = new System.Drawing.Size(62, 58);
            buttonFatTest_Interpol.TabIndex = 0;
            buttonFatTest_Interpol.Text = "Set TM";
            buttonFatTest_Interpol.UseVisualStyleBackColor = true;
            buttonFatTest_Interpol.Click += new System.EventHandler(buttonFatTest_Interpol_Click);
            // groupBox6
            groupBox6.Controls.Add(label62);
            groupBox6.Controls.Add(label47);
            groupBox6.Controls.Add(label46);
            groupBox6.Controls.Add(numericUpDownENG4_Filter_Hp);
            groupBox6.Controls.Add(numericUpDownENG4_Filter_Ts);
            groupBox6.Controls.Add(numericUpDownENG4_Filter_Tb);
            groupBox6.Controls.Add(buttonENG2_Filter_Off_Ctrl);
            groupBox6.Controls.Add(labelENG2_Filter_Enable);
            groupBox6.Controls.Add(buttonENG2_Filter_Check);
            groupBox6.Controls.Add(label69);
            groupBox6.Controls.Add(label68);
            groupBox6.Controls.Add(buttonENG2_Filter_Ctrl);
            groupBox6.Location = new System.Drawing.Point(17, 378);
            groupBox6.Name = "groupBox6";
            groupBox6.Size = new System.Drawing.Size(650, 102);
            groupBox6.TabIndex = 5;
            groupBox6.TabStop = false;
            groupBox6.Text = "Front-End ADC Filter";
            // label62
            label62.AutoSize = true;
            label62.Location = new System.Drawing.Point(41, 23);
            label62.Name = "label62";
            label62.Size = new System.Drawing.Size(79, 16);
            label62.TabIndex = 32;
            label62.Text = "Filter Switch";
            // label47
            label47.AutoSize = true;
            label47.Location = new System.Drawing.Point(367, 22);
            label47.Name = "label47";
            label47.Size = new System.Drawing.Size(64, 16);
            label47.TabIndex = 31;
            label47.Text = "RH Period";
            // label46
            label46.AutoSize = true;
            label46.Location = new System.Drawing.Point(289, 22);
            label46.Name = "label46";
            label46.Size = new System.Drawing.Size(66, 16);
            label46.TabIndex = 30;
            label46.Text = "PT100 TM";
            // numericUpDownENG4_Filter_Hp
            numericUpDownENG4_Filter_Hp.Font = new System.Drawing.Font("Tahoma", 18.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            numericUpDownENG4_Filter_Hp.Location = new System.Drawing.Point(370, 51);
            numericUpDownENG4_Filter_Hp.Maximum = new decimal(new int[] {65535, 0, 0, 0});
            numericUpDownENG4_Filter_Hp.Name = "numericUpDownENG4_Filter_Hp";
            numericUpDownENG4_Filter_Hp.Size = new System.Drawing.Size(62, 36);
            numericUpDownENG4_Filter_Hp.TabIndex = 29;
            numericUpDownENG4_Filter_Hp.Value = new decimal(new int[] {10, 0, 0, 0});
            numericUpDownENG4_Filter_Hp.ValueChanged += new System.EventHandler(numericUpDownENG4_Filter_Hp_ValueChanged);
            // numericUpDownENG4_Filter_Ts
            numericUpDownENG4_Filter_Ts.Font = new System.Drawing.Font("Tahoma", 18.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            numericUpDownENG4_Filter_Ts.Location = new System.Drawing.Point(292, 51);
            numericUpDownENG4_Filter_Ts.Maximum = new decimal(new int[] {65535, 0, 0, 0});
            numericUpDownENG4_Filter_Ts.Name = "numericUpDownENG4_Filter_Ts";
            numericUpDownENG4_Filter_Ts.Size = new System.Drawing.Size(62, 36);
            numericUpDownENG4_Filter_Ts.TabIndex = 28;
            numericUpDownENG4_Filter_Ts.Value = new decimal(new int[] {10, 0, 0, 0});
            numericUpDownENG4_Filter_Ts.ValueChanged += new System.EventHandler(numericUpDownENG4_Filter_Ts_ValueChanged);
            // numericUpDownENG4_Filter_Tb
            numericUpDownENG4_Filter_Tb.Font = new System.Drawing.Font("Tahoma", 18.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            numericUpDownENG4_Filter_Tb.Location = new System.Drawing.Point(215, 51);
            numericUpDownENG4_Filter_Tb.Maximum = new decimal(new int[] {65535, 0, 0, 0});
            numericUpDownENG4_Filter_Tb.Name = "numericUpDownENG4_Filter_Tb";
            numericUpDownENG4_Filter_Tb.Size = new System.Drawing.Size(62, 36);
            numericUpDownENG4_Filter_Tb.TabIndex = 27;
            numericUpDownENG4_Filter_Tb.Value = new decimal(new int[] {10, 0, 0, 0});
            numericUpDownENG4_Filter_Tb.ValueChanged += new System.EventHandler(numericUpDownENG4_Filter_Tb_ValueChanged);
            // buttonENG2_Filter_Off_Ctrl
            buttonENG2_Filter_Off_Ctrl.Location = new System.Drawing.Point(85, 44);
            buttonENG2_Filter_Off_Ctrl.Name = "buttonENG2_Filter_Off_Ctrl";
            buttonENG2_Filter_Off_Ctrl.Size = new System.Drawing.Size(61, 52);
            buttonENG2_Filter_Off_Ctrl.TabIndex = 26;
            buttonENG2_Filter_Off_Ctrl.Text = "OFF";
            buttonENG2_Filter_Off_Ctrl.UseVisualStyleBackColor = true;
            buttonENG2_Filter_Off_Ctrl.Click += new System.EventHandler(buttonENG2_Filter_Off_Ctrl_Click);
            // labelENG2_Filter_Enable
            labelENG2_Filter_Enable.AutoSize = true;
            labelENG2_Filter_Enable.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            labelENG2_Filter_Enable.Location = new System.Drawing.Point(554, 15);
            labelENG2_Filter_Enable.Name = "labelENG2_Filter_Enable";
            labelENG2_Filter_Enable.Size = new System.Drawing.Size(68, 33);
            labelENG2_Filter_Enable.TabIndex = 25;
            labelENG2_Filter_Enable.Text = "OFF";
            // buttonENG2_Filter_Check
            buttonENG2_Filter_Check.Location = new System.Drawing.Point(551, 51);
            buttonENG2_Filter_Check.Name = "buttonENG2_Filter_Check";
            buttonENG2_Filter_Check.Size = new System.Drawing.Size(82, 45);
            buttonENG2_Filter_Check.TabIndex = 24;
            buttonENG2_Filter_Check.Text = "Filter Enable ?";
            buttonENG2_Filter_Check.UseVisualStyleBackColor = true;
            buttonENG2_Filter_Check.Click += new System.EventHandler(buttonENG2_Filter_Check_Click);
            // label69
            label69.AutoSize = true;
            label69.Location = new System.Drawing.Point(438, 71);
            label69.Name = "label69";
            label69.Size = new System.Drawing.Size(64, 16);
            label69.TabIndex = 23;
            label69.Text = "second(s)";
            // label68
            label68.AutoSize = true;
            label68.Location = new System.Drawing.Point(212, 22);
            label68.Name = "label68";
            label68.Size = new System.Drawing.Size(63, 16);
            label68.TabIndex = 22;
            label68.Text = "Board TM";
            // buttonENG2_Filter_Ctrl
            buttonENG2_Filter_Ctrl.Location = new System.Drawing.Point(17, 44);
            buttonENG2_Filter_Ctrl.Name = "buttonENG2_Filter_Ctrl";
            buttonENG2_Filter_Ctrl.Size = new System.Drawing.Size(62, 52);
            buttonENG2_Filter_Ctrl.TabIndex = 17;
            buttonENG2_Filter_Ctrl.Text = "ON";
            buttonENG2_Filter_Ctrl.UseVisualStyleBackColor = true;
            buttonENG2_Filter_Ctrl.Click += new System.EventHandler(buttonENG2_Filter_Ctrl_Click);
            // groupBox5
            groupBox5.Controls.Add(label67);
            groupBox5.Controls.Add(trackBarFatTestDAC);
            groupBox5.Controls.Add(textBoxFatTest_Temp);
            groupBox5.Controls.Add(buttonFatTestDAC);
            groupBox5.Location = new System.Drawing.Point(17, 9);
            groupBox5.Name = "groupBox5";
            groupBox5.Size = new System.Drawing.Size(651, 77);
            groupBox5.TabIndex = 4;
            groupBox5.TabStop = false;
            groupBox5.Text = "DAC Emulation";
            groupBox5.Visible = false;
            // label67
            label67.AutoSize = true;
            label67.Location = new System.Drawing.Point(8, 34);
            label67.Name = "label67";
            label67.Size = new System.Drawing.Size(26, 16);
            label67.TabIndex = 15;
            label67.Text = "TM";
            // trackBarFatTestDAC
            trackBarFatTestDAC.Location = new System.Drawing.Point(68, 20);
            trackBarFatTestDAC.Maximum = 200;
            trackBarFatTestDAC.Minimum = -80;
            trackBarFatTestDAC.Name = "trackBarFatTestDAC";
            trackBarFatTestDAC.Size = new System.Drawing.Size(419, 45);
            trackBarFatTestDAC.TabIndex = 2;
            trackBarFatTestDAC.TickFrequency = 10;
            trackBarFatTestDAC.Scroll += new System.EventHandler(trackBarFatTestDAC_Scroll);
            // textBoxFatTest_Temp
            textBoxFatTest_Temp.Font = new System.Drawing.Font("Tahoma", 12.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            textBoxFatTest_Temp.Location = new System.Drawing.Point(497, 29);
            textBoxFatTest_Temp.Name = "textBoxFatTest_Temp";
            textBoxFatTest_Temp.Size = new System.Drawing.Size(61, 27);
            textBoxFatTest_Temp.TabIndex = 1;
            textBoxFatTest_Temp.Text = "0";
            // buttonFatTestDAC
            buttonFatTestDAC.Location = new System.Drawing.Point(571, 26);
            buttonFatTestDAC.Name = "buttonFatTestDAC";
            buttonFatTestDAC.Size = new System.Drawing.Size(62, 39);
            buttonFatTestDAC.TabIndex = 0;
            buttonFatTestDAC.Text = "Set TM";
            buttonFatTestDAC.UseVisualStyleBackColor = true;
            buttonFatTestDAC.Click += new System.EventHandler(buttonFatTestDAC_Click);
            // groupBox4
            groupBox4.Controls.Add(buttonENG2_ADC_x00);
            groupBox4.Controls.Add(buttonENG2_ADC_Hp);
            groupBox4.Controls.Add(textBoxENG2_ADC_Hp);
            groupBox4.Controls.Add(label66);
            groupBox4.Controls.Add(trackBarENG2_ADC_Hp);
            groupBox4.Controls.Add(buttonENG2_ADC_Ts);
            groupBox4.Controls.Add(textBoxENG2_ADC_Ts);
            groupBox4.Controls.Add(label65);
            groupBox4.Controls.Add(trackBarENG2_ADC_Ts);
            groupBox4.Controls.Add(buttonENG2_ADC_Tb);
            groupBox4.Controls.Add(textBoxENG2_ADC_Tb);
            groupBox4.Controls.Add(label64);
            groupBox4.Controls.Add(trackBarENG2_ADC_Tb);
            groupBox4.Location = new System.Drawing.Point(17, 92);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new System.Drawing.Size(652, 191);
            groupBox4.TabIndex = 3;
            groupBox4.TabStop = false;
            groupBox4.Text = "ADC Emulation";
            groupBox4.Visible = false;
            // buttonENG2_ADC_x00
            buttonENG2_ADC_x00.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            buttonENG2_ADC_x00.Location = new System.Drawing.Point(493, 168);
            buttonENG2_ADC_x00.Name = "buttonENG2_ADC_x00";
            buttonENG2_ADC_x00.Size = new System.Drawing.Size(72, 19);
            buttonENG2_ADC_x00.TabIndex = 17;
            buttonENG2_ADC_x00.Text = "x00";
            buttonENG2_ADC_x00.UseVisualStyleBackColor = true;
            buttonENG2_ADC_x00.Click += new System.EventHandler(buttonENG2_ADC_x00_Click);
            // buttonENG2_ADC_Hp
            buttonENG2_ADC_Hp.Location = new System.Drawing.Point(571, 127);
            buttonENG2_ADC_Hp.Name = "buttonENG2_ADC_Hp";
            buttonENG2_ADC_Hp.Size = new System.Drawing.Size(62, 45);
            buttonENG2_ADC_Hp.TabIndex = 16;
            buttonENG2_ADC_Hp.Text = "Set Hp";
            buttonENG2_ADC_Hp.UseVisualStyleBackColor = true;
            buttonENG2_ADC_Hp.Click += new System.EventHandler(buttonENG2_ADC_Hp_Click);
            // textBoxENG2_ADC_Hp
            textBoxENG2_ADC_Hp.Font = new System.Drawing.Font("Tahoma", 12.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            textBoxENG2_ADC_Hp.Location = new System.Drawing.Point(493, 135);
            textBoxENG2_ADC_Hp.Name = "textBoxENG2_ADC_Hp";
            textBoxENG2_ADC_Hp.Size = new System.Drawing.Size(72, 27);
            textBoxENG2_ADC_Hp.TabIndex = 15;
            textBoxENG2_ADC_Hp.Text = "0";
            // label66
            label66.AutoSize = true;
            label66.Location = new System.Drawing.Point(8, 141);
            label66.Name = "label66";
            label66.Size = new System.Drawing.Size(52, 16);
            label66.TabIndex = 14;
            label66.Text = "Hperiod";
            // trackBarENG2_ADC_Hp
            trackBarENG2_ADC_Hp.Location = new System.Drawing.Point(68, 127);
            trackBarENG2_ADC_Hp.Maximum = 32767;
            trackBarENG2_ADC_Hp.Minimum = -32768;
            trackBarENG2_ADC_Hp.Name = "trackBarENG2_ADC_Hp";
            trackBarENG2_ADC_Hp.Size = new System.Drawing.Size(419, 45);
            trackBarENG2_ADC_Hp.SmallChange = 100;
            trackBarENG2_ADC_Hp.TabIndex = 13;
            trackBarENG2_ADC_Hp.TickFrequency = 1000;
            trackBarENG2_ADC_Hp.Scroll += new System.EventHandler(trackBarENG2_ADC_Hp_Scroll);
            // buttonENG2_ADC_Ts
            buttonENG2_ADC_Ts.Location = new System.Drawing.Point(571, 73);
            buttonENG2_ADC_Ts.Name = "buttonENG2_ADC_Ts";
            buttonENG2_ADC_Ts.Size = new System.Drawing.Size(62, 45);
            buttonENG2_ADC_Ts.TabIndex = 12;
            buttonENG2_ADC_Ts.Text = "Set Ts";
            buttonENG2_ADC_Ts.UseVisualStyleBackColor = true;
            buttonENG2_ADC_Ts.Click += new System.EventHandler(buttonENG2_ADC_Ts_Click);
            // textBoxENG2_ADC_Ts
            textBoxENG2_ADC_Ts.Font = new System.Drawing.Font("Tahoma", 12.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            textBoxENG2_ADC_Ts.Location = new System.Drawing.Point(497, 81);
            textBoxENG2_ADC_Ts.Name = "textBoxENG2_ADC_Ts";
            textBoxENG2_ADC_Ts.Size = new System.Drawing.Size(61, 27);
            textBoxENG2_ADC_Ts.TabIndex = 11;
            textBoxENG2_ADC_Ts.Text = "26000";
            // label65
            label65.AutoSize = true;
            label65.Location = new System.Drawing.Point(8, 87);
            label65.Name = "label65";
            label65.Size = new System.Drawing.Size(54, 16);
            label65.TabIndex = 10;
            label65.Text = "Tsensor";
            // trackBarENG2_ADC_Ts
            trackBarENG2_ADC_Ts.LargeChange = 100;
            trackBarENG2_ADC_Ts.Location = new System.Drawing.Point(68, 73);
            trackBarENG2_ADC_Ts.Maximum = 50000;
            trackBarENG2_ADC_Ts.Minimum = 15000;
            trackBarENG2_ADC_Ts.Name = "trackBarENG2_ADC_Ts";
            trackBarENG2_ADC_Ts.Size = new System.Drawing.Size(419, 45);
            trackBarENG2_ADC_Ts.SmallChange = 100;
            trackBarENG2_ADC_Ts.TabIndex = 9;
            trackBarENG2_ADC_Ts.TickFrequency = 1000;
            trackBarENG2_ADC_Ts.Value = 26000;
            trackBarENG2_ADC_Ts.Scroll += new System.EventHandler(trackBarENG2_ADC_Ts_Scroll);
            // buttonENG2_ADC_Tb
            buttonENG2_ADC_Tb.Location = new System.Drawing.Point(571, 20);
            buttonENG2_ADC_Tb.Name = "buttonENG2_ADC_Tb";
            buttonENG2_ADC_Tb.Size = new System.Drawing.Size(62, 45);
            buttonENG2_ADC_Tb.TabIndex = 8;
            buttonENG2_ADC_Tb.Text = "Set Tb";
            buttonENG2_ADC_Tb.UseVisualStyleBackColor = true;
            buttonENG2_ADC_Tb.Click += new System.EventHandler(buttonENG2_ADC_Tb_Click);
            // textBoxENG2_ADC_Tb
            textBoxENG2_ADC_Tb.Font = new System.Drawing.Font("Tahoma", 12.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            textBoxENG2_ADC_Tb.Location = new System.Drawing.Point(497, 28);
            textBoxENG2_ADC_Tb.Name = "textBoxENG2_ADC_Tb";
            textBoxENG2_ADC_Tb.Size = new System.Drawing.Size(61, 27);
            textBoxENG2_ADC_Tb.TabIndex = 7;
            textBoxENG2_ADC_Tb.Text = "27700";
            // label64
            label64.AutoSize = true;
            label64.Location = new System.Drawing.Point(8, 34);
            label64.Name = "label64";
            label64.Size = new System.Drawing.Size(49, 16);
            label64.TabIndex = 6;
            label64.Text = "Tboard";
            // trackBarENG2_ADC_Tb
            trackBarENG2_ADC_Tb.Location = new System.Drawing.Point(68, 20);
            trackBarENG2_ADC_Tb.Maximum = 32000;
            trackBarENG2_ADC_Tb.Minimum = 19000;
            trackBarENG2_ADC_Tb.Name = "trackBarENG2_ADC_Tb";
            trackBarENG2_ADC_Tb.Size = new System.Drawing.Size(419, 45);
            trackBarENG2_ADC_Tb.SmallChange = 100;
            trackBarENG2_ADC_Tb.TabIndex = 3;
            trackBarENG2_ADC_Tb.TickFrequency = 500;
            trackBarENG2_ADC_Tb.Value = 27700;
            trackBarENG2_ADC_Tb.Scroll += new System.EventHandler(trackBarENG2_ADC_Tb_Scroll);
            // tabPageENG_5
            tabPageENG_5.Controls.Add(groupBox20);
            tabPageENG_5.Controls.Add(groupBox12);
            tabPageENG_5.Controls.Add(groupBox16);
            tabPageENG_5.Controls.Add(groupBox11);
            tabPageENG_5.Location = new System.Drawing.Point(4, 25);
            tabPageENG_5.Name = "tabPageENG_5";
            tabPageENG_5.Padding = new System.Windows.Forms.Padding(3);
            tabPageENG_5.Size = new System.Drawing.Size(686, 496);
            tabPageENG_5.TabIndex = 9;
            tabPageENG_5.Text = "ENG-5";
            tabPageENG_5.UseVisualStyleBackColor = true;
            // groupBox20
            groupBox20.Controls.Add(label102);
            groupBox20.Controls.Add(textBoxAC2_Ctrl_Filter);
            groupBox20.Controls.Add(buttonAC2_Ctrl_Write);
            groupBox20.Controls.Add(buttonAC2_Ctrl_Read);
            groupBox20.Controls.Add(label93);
            groupBox20.Controls.Add(textBoxAC2_Ctrl_DutyStart);
            groupBox20.Controls.Add(textBoxAC2_Ctrl_Delay);
            groupBox20.Controls.Add(label94);
            groupBox20.Controls.Add(label95);
            groupBox20.Controls.Add(textBoxAC2_Ctrl_PWM_Freq);
            groupBox20.Controls.Add(textBoxAC2_Ctrl_DutyStep);
            groupBox20.Controls.Add(label96);
            groupBox20.Controls.Add(label98);
            groupBox20.Controls.Add(textBoxAC2_Ctrl_DeltaT);
            groupBox20.Controls.Add(textBoxAC2_Ctrl_HoldTime);
            groupBox20.Controls.Add(label99);
            groupBox20.Location = new System.Drawing.Point(544, 239);
            groupBox20.Name = "groupBox20";
            groupBox20.Size = new System.Drawing.Size(139, 251);
            groupBox20.TabIndex = 32;
            groupBox20.TabStop = false;
            groupBox20.Text = "Parameters";
            // label102
            label102.AutoSize = true;
            label102.Location = new System.Drawing.Point(3, 187);
            label102.Name = "label102";
            label102.Size = new System.Drawing.Size(48, 16);
            label102.TabIndex = 68;
            label102.Text = "FILTER";
            // textBoxAC2_Ctrl_Filter
            textBoxAC2_Ctrl_Filter.Location = new System.Drawing.Point(85, 184);
            textBoxAC2_Ctrl_Filter.Name = "textBoxAC2_Ctrl_Filter";
            textBoxAC2_Ctrl_Filter.Size = new System.Drawing.Size(48, 23);
            textBoxAC2_Ctrl_Filter.TabIndex = 67;
            // buttonAC2_Ctrl_Write
            buttonAC2_Ctrl_Write.Location = new System.Drawing.Point(72, 215);
            buttonAC2_Ctrl_Write.Name = "buttonAC2_Ctrl_Write";
            buttonAC2_Ctrl_Write.Size = new System.Drawing.Size(64, 30);
            buttonAC2_Ctrl_Write.TabIndex = 66;
            buttonAC2_Ctrl_Write.Text = "WRITE";
            buttonAC2_Ctrl_Write.UseVisualStyleBackColor = true;
            buttonAC2_Ctrl_Write.Click += new System.EventHandler(buttonAC2_Ctrl_Write_Click);
            // buttonAC2_Ctrl_Read
            buttonAC2_Ctrl_Read.Location = new System.Drawing.Point(5, 215);
            buttonAC2_Ctrl_Read.Name = "buttonAC2_Ctrl_Read";
            buttonAC2_Ctrl_Read.Size = new System.Drawing.Size(64, 30);
            buttonAC2_Ctrl_Read.TabIndex = 65;
            buttonAC2_Ctrl_Read.Text = "READ";
            buttonAC2_Ctrl_Read.UseVisualStyleBackColor = true;
            buttonAC2_Ctrl_Read.Click += new System.EventHandler(buttonAC2_Ctrl_Read_Click);
            // label93
            label93.AutoSize = true;
            label93.Location = new System.Drawing.Point(3, 158);
            label93.Name = "label93";
            label93.Size = new System.Drawing.Size(44, 16);
            label93.TabIndex = 64;
            label93.Text = "DELAY";
            // textBoxAC2_Ctrl_DutyStart
            textBoxAC2_Ctrl_DutyStart.Location = new System.Drawing.Point(85, 129);
            textBoxAC2_Ctrl_DutyStart.Name = "textBoxAC2_Ctrl_DutyStart";
            textBoxAC2_Ctrl_DutyStart.Size = new System.Drawing.Size(48, 23);
            textBoxAC2_Ctrl_DutyStart.TabIndex = 63;
            // textBoxAC2_Ctrl_Delay
            textBoxAC2_Ctrl_Delay.Location = new System.Drawing.Point(85, 155);
            textBoxAC2_Ctrl_Delay.Name = "textBoxAC2_Ctrl_Delay";
            textBoxAC2_Ctrl_Delay.Size = new System.Drawing.Size(48, 23);
            textBoxAC2_Ctrl_Delay.TabIndex = 62;
            // label94
            label94.AutoSize = true;
            label94.Location = new System.Drawing.Point(3, 129);
            label94.Name = "label94";
            label94.Size = new System.Drawing.Size(86, 16);
            label94.TabIndex = 61;
            label94.Text = "DUTY_START";
            // label95
            label95.AutoSize = true;
            label95.Location = new System.Drawing.Point(3, 104);
            label95.Name = "label95";
            label95.Size = new System.Drawing.Size(76, 16);
            label95.TabIndex = 56;
            label95.Text = "DUTY_STEP";
            // textBoxAC2_Ctrl_PWM_Freq
            textBoxAC2_Ctrl_PWM_Freq.Location = new System.Drawing.Point(85, 72);
            textBoxAC2_Ctrl_PWM_Freq.Name = "textBoxAC2_Ctrl_PWM_Freq";
            textBoxAC2_Ctrl_PWM_Freq.Size = new System.Drawing.Size(48, 23);
            textBoxAC2_Ctrl_PWM_Freq.TabIndex = 55;
            // textBoxAC2_Ctrl_DutyStep
            textBoxAC2_Ctrl_DutyStep.Location = new System.Drawing.Point(85, 100);
            textBoxAC2_Ctrl_DutyStep.Name = "textBoxAC2_Ctrl_DutyStep";
            textBoxAC2_Ctrl_DutyStep.Size = new System.Drawing.Size(48, 23);
            textBoxAC2_Ctrl_DutyStep.TabIndex = 54;
            // label96
            label96.AutoSize = true;
            label96.Location = new System.Drawing.Point(3, 77);
            label96.Name = "label96";
            label96.Size = new System.Drawing.Size(75, 16);
            label96.TabIndex = 53;
            label96.Text = "PWM_FREQ";
            // label98
            label98.AutoSize = true;
            label98.Location = new System.Drawing.Point(3, 49);
            label98.Name = "label98";
            label98.Size = new System.Drawing.Size(75, 16);
            label98.TabIndex = 52;
            label98.Text = "HOLD_TIME";
            // textBoxAC2_Ctrl_DeltaT
            textBoxAC2_Ctrl_DeltaT.Location = new System.Drawing.Point(85, 20);
            textBoxAC2_Ctrl_DeltaT.Name = "textBoxAC2_Ctrl_DeltaT";
            textBoxAC2_Ctrl_DeltaT.Size = new System.Drawing.Size(48, 23);
            textBoxAC2_Ctrl_DeltaT.TabIndex = 51;
            // textBoxAC2_Ctrl_HoldTime
            textBoxAC2_Ctrl_HoldTime.Location = new System.Drawing.Point(85, 45);
            textBoxAC2_Ctrl_HoldTime.Name = "textBoxAC2_Ctrl_HoldTime";
            textBoxAC2_Ctrl_HoldTime.Size = new System.Drawing.Size(48, 23);
            textBoxAC2_Ctrl_HoldTime.TabIndex = 43;
            // label99
            label99.AutoSize = true;
            label99.Enabled = false;
            label99.Location = new System.Drawing.Point(3, 23);
            label99.Name = "label99";
            label99.Size = new System.Drawing.Size(60, 16);
            label99.TabIndex = 41;
            label99.Text = "DELTA_T";
            // groupBox12
            groupBox12.Controls.Add(textBoxAC2_AC_adjRH);
            groupBox12.Controls.Add(label103);
            groupBox12.Controls.Add(textBoxAC2_AC_adjRH_BAK);
            groupBox12.Controls.Add(label92);
            groupBox12.Controls.Add(buttonAC2_Calib_Reset);
            groupBox12.Controls.Add(buttonAC2_Calib_Stop);
            groupBox12.Controls.Add(buttonAC2_Calib_Start);
            groupBox12.Controls.Add(label53);
            groupBox12.Controls.Add(textBoxAC2_AC_stable);
            groupBox12.Controls.Add(textBoxAC2_AC_autoCalibRH2);
            groupBox12.Controls.Add(label88);
            groupBox12.Controls.Add(textBoxAC2_AC_autoCalibRH1);
            groupBox12.Controls.Add(buttonAC2_Calib_Read);
            groupBox12.Controls.Add(label90);
            groupBox12.Location = new System.Drawing.Point(355, 10);
            groupBox12.Name = "groupBox12";
            groupBox12.Size = new System.Drawing.Size(160, 221);
            groupBox12.TabIndex = 31;
            groupBox12.TabStop = false;
            groupBox12.Text = "Auto Calibration";
            // textBoxAC2_AC_adjRH
            textBoxAC2_AC_adjRH.Location = new System.Drawing.Point(83, 128);
            textBoxAC2_AC_adjRH.Name = "textBoxAC2_AC_adjRH";
            textBoxAC2_AC_adjRH.ReadOnly = true;
            textBoxAC2_AC_adjRH.Size = new System.Drawing.Size(68, 23);
            textBoxAC2_AC_adjRH.TabIndex = 71;
            // label103
            label103.AutoSize = true;
            label103.Location = new System.Drawing.Point(4, 130);
            label103.Name = "label103";
            label103.Size = new System.Drawing.Size(42, 16);
            label103.TabIndex = 70;
            label103.Text = "adjRH";
            // textBoxAC2_AC_adjRH_BAK
            textBoxAC2_AC_adjRH_BAK.Location = new System.Drawing.Point(83, 100);
            textBoxAC2_AC_adjRH_BAK.Name = "textBoxAC2_AC_adjRH_BAK";
            textBoxAC2_AC_adjRH_BAK.ReadOnly = true;
            textBoxAC2_AC_adjRH_BAK.Size = new System.Drawing.Size(68, 23);
            textBoxAC2_AC_adjRH_BAK.TabIndex = 69;
            // label92
            label92.AutoSize = true;
            label92.Location = new System.Drawing.Point(4, 102);
            label92.Name = "label92";
            label92.Size = new System.Drawing.Size(71, 16);
            label92.TabIndex = 68;
            label92.Text = "adjRH_BAK";
            // buttonAC2_Calib_Reset
            buttonAC2_Calib_Reset.Location = new System.Drawing.Point(83, 160);
            buttonAC2_Calib_Reset.Name = "buttonAC2_Calib_Reset";
            buttonAC2_Calib_Reset.Size = new System.Drawing.Size(68, 24);
            buttonAC2_Calib_Reset.TabIndex = 67;
            buttonAC2_Calib_Reset.Text = "RESET";
            buttonAC2_Calib_Reset.UseVisualStyleBackColor = true;
            buttonAC2_Calib_Reset.Click += new System.EventHandler(buttonAC2_Calib_Reset_Click);
            // buttonAC2_Calib_Stop
            buttonAC2_Calib_Stop.Location = new System.Drawing.Point(84, 190);
            buttonAC2_Calib_Stop.Name = "buttonAC2_Calib_Stop";
            buttonAC2_Calib_Stop.Size = new System.Drawing.Size(68, 24);
            buttonAC2_Calib_Stop.TabIndex = 64;
            buttonAC2_Calib_Stop.Text = "BREAK";
            buttonAC2_Calib_Stop.UseVisualStyleBackColor = true;
            buttonAC2_Calib_Stop.Click += new System.EventHandler(buttonAC2_Calib_Stop_Click);
            // buttonAC2_Calib_Start
            buttonAC2_Calib_Start.Location = new System.Drawing.Point(9, 190);
            buttonAC2_Calib_Start.Name = "buttonAC2_Calib_Start";
            buttonAC2_Calib_Start.Size = new System.Drawing.Size(68, 24);
            buttonAC2_Calib_Start.TabIndex = 63;
            buttonAC2_Calib_Start.Text = "START";
            buttonAC2_Calib_Start.UseVisualStyleBackColor = true;
            buttonAC2_Calib_Start.Click += new System.EventHandler(buttonAC2_Calib_Start_Click);
            // label53
            label53.AutoSize = true;
            label53.Location = new System.Drawing.Point(2, 27);
            label53.Name = "label53";
            label53.Size = new System.Drawing.Size(42, 16);
            label53.TabIndex = 62;
            label53.Text = "stable";
            // textBoxAC2_AC_stable
            textBoxAC2_AC_stable.Location = new System.Drawing.Point(82, 22);
            textBoxAC2_AC_stable.Name = "textBoxAC2_AC_stable";
            textBoxAC2_AC_stable.ReadOnly = true;
        }
    }
}
