using System;
using System.Drawing;
using System.Windows.Forms;

using System.Drawing.Drawing2D;

namespace UI01
{
    public partial class FormMain : Form
    {
        #region Generated Init Methods
        /// <summary>
        /// Needs every control field constructed first; lays out the info, Factory and ENG-1 tabs.
        /// </summary>
        private void InitializeComponentInfoToEng1()
        {
			this.label81.Text = "Voltage (V)";
			this.label82.AutoSize = true;
			this.label82.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label82.Location = new System.Drawing.Point(427, 264);
			this.label82.Name = "label82";
			this.label82.Size = new System.Drawing.Size(47, 18);
			this.label82.TabIndex = 41;
			this.label82.Text = "OUT2";
			// 
			// label84
			// 
			this.label84.AutoSize = true;
			this.label84.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label84.Location = new System.Drawing.Point(427, 246);
			this.label84.Name = "label84";
			this.label84.Size = new System.Drawing.Size(47, 18);
			this.label84.TabIndex = 39;
			this.label84.Text = "OUT1";
			// 
			// label73
			// 
			this.label73.AutoSize = true;
			this.label73.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label73.Location = new System.Drawing.Point(353, 218);
			this.label73.Name = "label73";
			this.label73.Size = new System.Drawing.Size(135, 18);
			this.label73.TabIndex = 38;
			this.label73.Text = "DAC Near Full Scale";
			// 
			// labelInfo_T_L_Tadc
			// 
			this.labelInfo_T_L_Tadc.AutoSize = true;
			this.labelInfo_T_L_Tadc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelInfo_T_L_Tadc.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelInfo_T_L_Tadc.Location = new System.Drawing.Point(252, 339);
			this.labelInfo_T_L_Tadc.Name = "labelInfo_T_L_Tadc";
			this.labelInfo_T_L_Tadc.Size = new System.Drawing.Size(35, 20);
			this.labelInfo_T_L_Tadc.TabIndex = 36;
			this.labelInfo_T_L_Tadc.Text = "N/A";
			// 
			// labelInfo_T_H_Tadc
			// 
			this.labelInfo_T_H_Tadc.AutoSize = true;
			this.labelInfo_T_H_Tadc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelInfo_T_H_Tadc.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelInfo_T_H_Tadc.Location = new System.Drawing.Point(155, 339);
			this.labelInfo_T_H_Tadc.Name = "labelInfo_T_H_Tadc";
			this.labelInfo_T_H_Tadc.Size = new System.Drawing.Size(35, 20);
			this.labelInfo_T_H_Tadc.TabIndex = 35;
			this.labelInfo_T_H_Tadc.Text = "N/A";
			// 
			// labelInfo_T_L_Temperature
			// 
			this.labelInfo_T_L_Temperature.AutoSize = true;
			this.labelInfo_T_L_Temperature.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelInfo_T_L_Temperature.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelInfo_T_L_Temperature.Location = new System.Drawing.Point(252, 319);
			this.labelInfo_T_L_Temperature.Name = "labelInfo_T_L_Temperature";
			this.labelInfo_T_L_Temperature.Size = new System.Drawing.Size(35, 20);
			this.labelInfo_T_L_Temperature.TabIndex = 34;
			this.labelInfo_T_L_Temperature.Text = "N/A";
			// 
			// labelInfo_T_H_Temperature
			// 
			this.labelInfo_T_H_Temperature.AutoSize = true;
			this.labelInfo_T_H_Temperature.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelInfo_T_H_Temperature.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelInfo_T_H_Temperature.Location = new System.Drawing.Point(155, 319);
			this.labelInfo_T_H_Temperature.Name = "labelInfo_T_H_Temperature";
			this.labelInfo_T_H_Temperature.Size = new System.Drawing.Size(35, 20);
			this.labelInfo_T_H_Temperature.TabIndex = 33;
			this.labelInfo_T_H_Temperature.Text = "N/A";
			// 
			// labelInfo_H_L_Tadc
			// 
			this.labelInfo_H_L_Tadc.AutoSize = true;
			this.labelInfo_H_L_Tadc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelInfo_H_L_Tadc.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelInfo_H_L_Tadc.Location = new System.Drawing.Point(252, 286);
			this.labelInfo_H_L_Tadc.Name = "labelInfo_H_L_Tadc";
			this.labelInfo_H_L_Tadc.Size = new System.Drawing.Size(35, 20);
			this.labelInfo_H_L_Tadc.TabIndex = 32;
			this.labelInfo_H_L_Tadc.Text = "N/A";
			// 
			// labelInfo_H_H_Tadc
			// 
			this.labelInfo_H_H_Tadc.AutoSize = true;
			this.labelInfo_H_H_Tadc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelInfo_H_H_Tadc.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelInfo_H_H_Tadc.Location = new System.Drawing.Point(155, 286);
			this.labelInfo_H_H_Tadc.Name = "labelInfo_H_H_Tadc";
			this.labelInfo_H_H_Tadc.Size = new System.Drawing.Size(35, 20);
			this.labelInfo_H_H_Tadc.TabIndex = 31;
			this.labelInfo_H_H_Tadc.Text = "N/A";
			// 
			// labelInfo_H_L_Period
			// 
			this.labelInfo_H_L_Period.AutoSize = true;
			this.labelInfo_H_L_Period.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelInfo_H_L_Period.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelInfo_H_L_Period.Location = new System.Drawing.Point(252, 266);
			this.labelInfo_H_L_Period.Name = "labelInfo_H_L_Period";
			this.labelInfo_H_L_Period.Size = new System.Drawing.Size(35, 20);
			this.labelInfo_H_L_Period.TabIndex = 30;
			this.labelInfo_H_L_Period.Text = "N/A";
			// 
			// labelInfo_H_H_Period
			// 
			this.labelInfo_H_H_Period.AutoSize = true;
			this.labelInfo_H_H_Period.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelInfo_H_H_Period.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelInfo_H_H_Period.Location = new System.Drawing.Point(155, 266);
			this.labelInfo_H_H_Period.Name = "labelInfo_H_H_Period";
			this.labelInfo_H_H_Period.Size = new System.Drawing.Size(35, 20);
			this.labelInfo_H_H_Period.TabIndex = 29;
			this.labelInfo_H_H_Period.Text = "N/A";
			// 
			// labelInfo_H_L_Humidity
			// 
			this.labelInfo_H_L_Humidity.AutoSize = true;
			this.labelInfo_H_L_Humidity.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelInfo_H_L_Humidity.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelInfo_H_L_Humidity.Location = new System.Drawing.Point(252, 246);
			this.labelInfo_H_L_Humidity.Name = "labelInfo_H_L_Humidity";
			this.labelInfo_H_L_Humidity.Size = new System.Drawing.Size(35, 20);
			this.labelInfo_H_L_Humidity.TabIndex = 28;
			this.labelInfo_H_L_Humidity.Text = "N/A";
			// 
			// label63
			// 
			this.label63.AutoSize = true;
			this.label63.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label63.Location = new System.Drawing.Point(249, 219);
			this.label63.Name = "label63";
			this.label63.Size = new System.Drawing.Size(82, 18);
			this.label63.TabIndex = 27;
			this.label63.Text = "Lower Point";
			// 
			// labelInfo_H_H_Humidity
			// 
			this.labelInfo_H_H_Humidity.AutoSize = true;
			this.labelInfo_H_H_Humidity.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelInfo_H_H_Humidity.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelInfo_H_H_Humidity.Location = new System.Drawing.Point(155, 246);
			this.labelInfo_H_H_Humidity.Name = "labelInfo_H_H_Humidity";
			this.labelInfo_H_H_Humidity.Size = new System.Drawing.Size(35, 20);
			this.labelInfo_H_H_Humidity.TabIndex = 26;
			this.labelInfo_H_H_Humidity.Text = "N/A";
			// 
			// label61
			// 
			this.label61.AutoSize = true;
			this.label61.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label61.Location = new System.Drawing.Point(152, 219);
			this.label61.Name = "label61";
			this.label61.Size = new System.Drawing.Size(83, 18);
			this.label61.TabIndex = 25;
			this.label61.Text = "Upper Point";
			// 
			// label60
			// 
			this.label60.AutoSize = true;
			this.label60.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label60.Location = new System.Drawing.Point(51, 337);
			this.label60.Name = "label60";
			this.label60.Size = new System.Drawing.Size(90, 18);
			this.label60.TabIndex = 24;
			this.label60.Text = "Sensor Tadc";
			// 
			// label59
			// 
			this.label59.AutoSize = true;
			this.label59.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label59.Location = new System.Drawing.Point(12, 319);
			this.label59.Name = "label59";
			this.label59.Size = new System.Drawing.Size(127, 18);
			this.label59.TabIndex = 23;
			this.label59.Text = "Temperature (°C)";
			// 
			// label58
			// 
			this.label58.AutoSize = true;
			this.label58.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label58.Location = new System.Drawing.Point(45, 268);
			this.label58.Name = "label58";
			this.label58.Size = new System.Drawing.Size(96, 18);
			this.label58.TabIndex = 22;
			this.label58.Text = "Sensor Period";
			// 
			// label56
			// 
			this.label56.AutoSize = true;
			this.label56.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label56.Location = new System.Drawing.Point(51, 286);
			this.label56.Name = "label56";
			this.label56.Size = new System.Drawing.Size(90, 18);
			this.label56.TabIndex = 21;
			this.label56.Text = "Sensor Tadc";
			// 
			// label54
			// 
			this.label54.AutoSize = true;
			this.label54.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label54.Location = new System.Drawing.Point(45, 246);
			this.label54.Name = "label54";
			this.label54.Size = new System.Drawing.Size(96, 18);
			this.label54.TabIndex = 20;
			this.label54.Text = "Humidity (%)";
			// 
			// label57
			// 
			this.label57.AutoSize = true;
			this.label57.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label57.Location = new System.Drawing.Point(381, 137);
			this.label57.Name = "label57";
			this.label57.Size = new System.Drawing.Size(113, 19);
			this.label57.TabIndex = 19;
			this.label57.Text = "DP Range (°C)";
			// 
			// labelInfo_DP_Range
			// 
			this.labelInfo_DP_Range.AutoSize = true;
			this.labelInfo_DP_Range.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelInfo_DP_Range.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelInfo_DP_Range.Location = new System.Drawing.Point(539, 135);
			this.labelInfo_DP_Range.Name = "labelInfo_DP_Range";
			this.labelInfo_DP_Range.Size = new System.Drawing.Size(39, 21);
			this.labelInfo_DP_Range.TabIndex = 18;
			this.labelInfo_DP_Range.Text = "N/A";
			// 
			// label55
			// 
			this.label55.AutoSize = true;
			this.label55.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label55.Location = new System.Drawing.Point(21, 137);
			this.label55.Name = "label55";
			this.label55.Size = new System.Drawing.Size(184, 19);
			this.label55.TabIndex = 17;
			this.label55.Text = "Temperature Range (°C)";
			// 
			// labelInfo_TM_Range
			// 
			this.labelInfo_TM_Range.AutoSize = true;
			this.labelInfo_TM_Range.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelInfo_TM_Range.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelInfo_TM_Range.Location = new System.Drawing.Point(208, 137);
			this.labelInfo_TM_Range.Name = "labelInfo_TM_Range";
			this.labelInfo_TM_Range.Size = new System.Drawing.Size(39, 21);
			this.labelInfo_TM_Range.TabIndex = 16;
			this.labelInfo_TM_Range.Text = "N/A";
			// 
			// labelInfo_SensorTypeLabel
			// 
			this.labelInfo_SensorTypeLabel.AutoSize = true;
			this.labelInfo_SensorTypeLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelInfo_SensorTypeLabel.Location = new System.Drawing.Point(21, 380);
			this.labelInfo_SensorTypeLabel.Name = "labelInfo_SensorTypeLabel";
			this.labelInfo_SensorTypeLabel.Size = new System.Drawing.Size(166, 19);
			this.labelInfo_SensorTypeLabel.TabIndex = 15;
			this.labelInfo_SensorTypeLabel.Text = "Humidity Sensor Type";
			// 
			// labelInfo_SensorType
			// 
			this.labelInfo_SensorType.AutoSize = true;
			this.labelInfo_SensorType.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelInfo_SensorType.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelInfo_SensorType.Location = new System.Drawing.Point(208, 380);
			this.labelInfo_SensorType.Name = "labelInfo_SensorType";
			this.labelInfo_SensorType.Size = new System.Drawing.Size(39, 21);
			this.labelInfo_SensorType.TabIndex = 14;
			this.labelInfo_SensorType.Text = "N/A";
			// 
			// label51
			// 
			this.label51.AutoSize = true;
			this.label51.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label51.Location = new System.Drawing.Point(381, 106);
			this.label51.Name = "label51";
			this.label51.Size = new System.Drawing.Size(128, 19);
			this.label51.TabIndex = 13;
			this.label51.Text = "DP Measurement";
			// 
			// labelInfo_DP
			// 
			this.labelInfo_DP.AutoSize = true;
			this.labelInfo_DP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelInfo_DP.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelInfo_DP.Location = new System.Drawing.Point(539, 104);
			this.labelInfo_DP.Name = "labelInfo_DP";
			this.labelInfo_DP.Size = new System.Drawing.Size(39, 21);
			this.labelInfo_DP.TabIndex = 12;
			this.labelInfo_DP.Text = "N/A";
			// 
			// label49
			// 
			this.label49.AutoSize = true;
			this.label49.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label49.Location = new System.Drawing.Point(21, 106);
			this.label49.Name = "label49";
			this.label49.Size = new System.Drawing.Size(61, 19);
			this.label49.TabIndex = 11;
			this.label49.Text = "RS-485";
			// 
			// labelInfo_485
			// 
			this.labelInfo_485.AutoSize = true;
			this.labelInfo_485.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelInfo_485.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelInfo_485.Location = new System.Drawing.Point(208, 106);
			this.labelInfo_485.Name = "labelInfo_485";
			this.labelInfo_485.Size = new System.Drawing.Size(39, 21);
			this.labelInfo_485.TabIndex = 10;
			this.labelInfo_485.Text = "N/A";
			// 
			// label48
			// 
			this.label48.AutoSize = true;
			this.label48.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label48.Location = new System.Drawing.Point(21, 42);
			this.label48.Name = "label48";
			this.label48.Size = new System.Drawing.Size(97, 19);
			this.label48.TabIndex = 9;
			this.label48.Text = "Model Name";
			// 
			// labelInfo_ModelName
			// 
			this.labelInfo_ModelName.AutoSize = true;
			this.labelInfo_ModelName.BackColor = System.Drawing.Color.Transparent;
			this.labelInfo_ModelName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelInfo_ModelName.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelInfo_ModelName.Location = new System.Drawing.Point(208, 42);
			this.labelInfo_ModelName.Name = "labelInfo_ModelName";
			this.labelInfo_ModelName.Size = new System.Drawing.Size(39, 21);
			this.labelInfo_ModelName.TabIndex = 8;
			this.labelInfo_ModelName.Text = "N/A";
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label26.Location = new System.Drawing.Point(21, 175);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(148, 19);
			this.label26.TabIndex = 7;
			this.label26.Text = "RH Calibration Date";
			// 
			// labelInfo_RHCalDate
			// 
			this.labelInfo_RHCalDate.AutoSize = true;
			this.labelInfo_RHCalDate.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelInfo_RHCalDate.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelInfo_RHCalDate.Location = new System.Drawing.Point(208, 175);
			this.labelInfo_RHCalDate.Name = "labelInfo_RHCalDate";
			this.labelInfo_RHCalDate.Size = new System.Drawing.Size(39, 21);
			this.labelInfo_RHCalDate.TabIndex = 6;
			this.labelInfo_RHCalDate.Text = "N/A";
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label24.Location = new System.Drawing.Point(21, 12);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(110, 19);
			this.label24.TabIndex = 5;
			this.label24.Text = "Serial Number";
			// 
			// labelInfo_SerialNo
			// 
			this.labelInfo_SerialNo.AutoSize = true;
			this.labelInfo_SerialNo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelInfo_SerialNo.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelInfo_SerialNo.Location = new System.Drawing.Point(208, 12);
			this.labelInfo_SerialNo.Name = "labelInfo_SerialNo";
			this.labelInfo_SerialNo.Size = new System.Drawing.Size(39, 21);
			this.labelInfo_SerialNo.TabIndex = 4;
			this.labelInfo_SerialNo.Text = "N/A";
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label22.Location = new System.Drawing.Point(381, 73);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(152, 19);
			this.label22.TabIndex = 3;
			this.label22.Text = "Firmware Checksum";
			// 
			// labelInfo_FwChkSum
			// 
			this.labelInfo_FwChkSum.AutoSize = true;
			this.labelInfo_FwChkSum.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelInfo_FwChkSum.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelInfo_FwChkSum.Location = new System.Drawing.Point(539, 71);
			this.labelInfo_FwChkSum.Name = "labelInfo_FwChkSum";
			this.labelInfo_FwChkSum.Size = new System.Drawing.Size(39, 21);
			this.labelInfo_FwChkSum.TabIndex = 2;
			this.labelInfo_FwChkSum.Text = "N/A";
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label21.Location = new System.Drawing.Point(21, 73);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(133, 19);
			this.label21.TabIndex = 1;
			this.label21.Text = "Firmware Version";
			// 
			// labelInfo_FwVer
			// 
			this.labelInfo_FwVer.AutoSize = true;
			this.labelInfo_FwVer.BackColor = System.Drawing.Color.Transparent;
			this.labelInfo_FwVer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelInfo_FwVer.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelInfo_FwVer.Location = new System.Drawing.Point(208, 73);
			this.labelInfo_FwVer.Name = "labelInfo_FwVer";
			this.labelInfo_FwVer.Size = new System.Drawing.Size(39, 21);
			this.labelInfo_FwVer.TabIndex = 0;
			this.labelInfo_FwVer.Text = "N/A";
			// 
			// tabPageFactory
			// 
			this.tabPageFactory.Controls.Add(this.buttonBroadcast_SW);
			this.tabPageFactory.Controls.Add(this.buttonMNF_SW);
			this.tabPageFactory.Controls.Add(this.buttonFatCalibDate);
			this.tabPageFactory.Controls.Add(this.buttonAll_Recall);
			this.tabPageFactory.Controls.Add(this.buttonAll_Backup);
			this.tabPageFactory.Controls.Add(this.groupBox3);
			this.tabPageFactory.Controls.Add(this.groupBox2);
			this.tabPageFactory.Controls.Add(this.groupBox1);
			this.tabPageFactory.Location = new System.Drawing.Point(4, 25);
			this.tabPageFactory.Name = "tabPageFactory";
			this.tabPageFactory.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageFactory.Size = new System.Drawing.Size(686, 496);
			this.tabPageFactory.TabIndex = 0;
			this.tabPageFactory.Text = "Factory";
			this.tabPageFactory.UseVisualStyleBackColor = true;
			// 
			// buttonMNF_SW
			// 
			this.buttonMNF_SW.ActiveState = false;
			this.buttonMNF_SW.Location = new System.Drawing.Point(564, 230);
			this.buttonMNF_SW.Name = "buttonMNF_SW";
			this.buttonMNF_SW.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.buttonMNF_SW.Size = new System.Drawing.Size(104, 41);
			this.buttonMNF_SW.TabIndex = 47;
			this.buttonMNF_SW.Text = "MNF MODE";
			this.buttonMNF_SW.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.buttonMNF_SW.UseVisualStyleBackColor = true;
			this.buttonMNF_SW.Click += new System.EventHandler(this.buttonMNF_SW_Click);
			// 
			// buttonFatCalibDate
			// 
			this.buttonFatCalibDate.Location = new System.Drawing.Point(564, 277);
			this.buttonFatCalibDate.Name = "buttonFatCalibDate";
			this.buttonFatCalibDate.Size = new System.Drawing.Size(104, 41);
			this.buttonFatCalibDate.TabIndex = 10;
			this.buttonFatCalibDate.Text = "SET CALIB DATE";
			this.buttonFatCalibDate.UseVisualStyleBackColor = true;
			this.buttonFatCalibDate.Click += new System.EventHandler(this.buttonFatCalibDate_Click);
			// 
			// buttonAll_Recall
			// 
			this.buttonAll_Recall.Location = new System.Drawing.Point(564, 434);
			this.buttonAll_Recall.Name = "buttonAll_Recall";
			this.buttonAll_Recall.Size = new System.Drawing.Size(104, 41);
			this.buttonAll_Recall.TabIndex = 8;
			this.buttonAll_Recall.Text = "DATABASE RECALL";
			this.buttonAll_Recall.UseVisualStyleBackColor = true;
			this.buttonAll_Recall.Click += new System.EventHandler(this.buttonAll_Recall_Click);
			// 
			// buttonAll_Backup
			// 
			this.buttonAll_Backup.Location = new System.Drawing.Point(564, 387);
			this.buttonAll_Backup.Name = "buttonAll_Backup";
			this.buttonAll_Backup.Size = new System.Drawing.Size(104, 41);
			this.buttonAll_Backup.TabIndex = 7;
			this.buttonAll_Backup.Text = "DATABASE BACKUP";
			this.buttonAll_Backup.UseVisualStyleBackColor = true;
			this.buttonAll_Backup.Click += new System.EventHandler(this.buttonAll_Backup_Click);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.buttonHumidity_Recall);
			this.groupBox3.Controls.Add(this.buttonHumidity_Backup);
			this.groupBox3.Controls.Add(this.buttonFatCalRH_2);
			this.groupBox3.Controls.Add(this.buttonFatCalRH_1);
			this.groupBox3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox3.Location = new System.Drawing.Point(291, 218);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(255, 259);
			this.groupBox3.TabIndex = 2;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Calib Relative Humidity";
			// 
			// buttonHumidity_Recall
			// 
			this.buttonHumidity_Recall.Location = new System.Drawing.Point(20, 195);
			this.buttonHumidity_Recall.Name = "buttonHumidity_Recall";
			this.buttonHumidity_Recall.Size = new System.Drawing.Size(217, 43);
			this.buttonHumidity_Recall.TabIndex = 6;
			this.buttonHumidity_Recall.Text = "RECALL";
			this.buttonHumidity_Recall.UseVisualStyleBackColor = true;
			this.buttonHumidity_Recall.Click += new System.EventHandler(this.buttonHumidity_Recall_Click);
			// 
			// buttonHumidity_Backup
			// 
			this.buttonHumidity_Backup.Location = new System.Drawing.Point(20, 146);
			this.buttonHumidity_Backup.Name = "buttonHumidity_Backup";
			this.buttonHumidity_Backup.Size = new System.Drawing.Size(217, 43);
			this.buttonHumidity_Backup.TabIndex = 5;
			this.buttonHumidity_Backup.Text = "BACKUP";
			this.buttonHumidity_Backup.UseVisualStyleBackColor = true;
			this.buttonHumidity_Backup.Click += new System.EventHandler(this.buttonHumidity_Backup_Click);
			// 
			// buttonFatCalRH_2
			// 
			this.buttonFatCalRH_2.Location = new System.Drawing.Point(20, 81);
			this.buttonFatCalRH_2.Name = "buttonFatCalRH_2";
			this.buttonFatCalRH_2.Size = new System.Drawing.Size(217, 43);
			this.buttonFatCalRH_2.TabIndex = 2;
			this.buttonFatCalRH_2.Text = "Lower Point";
			this.buttonFatCalRH_2.UseVisualStyleBackColor = true;
			this.buttonFatCalRH_2.Click += new System.EventHandler(this.buttonFatCalRH_2_Click);
			// 
			// buttonFatCalRH_1
			// 
			this.buttonFatCalRH_1.Location = new System.Drawing.Point(20, 32);
			this.buttonFatCalRH_1.Name = "buttonFatCalRH_1";
			this.buttonFatCalRH_1.Size = new System.Drawing.Size(217, 43);
			this.buttonFatCalRH_1.TabIndex = 0;
			this.buttonFatCalRH_1.Text = "Upper Point";
			this.buttonFatCalRH_1.UseVisualStyleBackColor = true;
			this.buttonFatCalRH_1.Click += new System.EventHandler(this.buttonFatCalRH_1_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.buttonFatCalTemp_Board_Offset);
			this.groupBox2.Controls.Add(this.buttonTemp_Recall);
			this.groupBox2.Controls.Add(this.buttonTemp_Backup);
			this.groupBox2.Controls.Add(this.buttonFatCalTemp_2);
			this.groupBox2.Controls.Add(this.buttonFatCalTemp_1);
			this.groupBox2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox2.Location = new System.Drawing.Point(15, 218);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(255, 259);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Calib Temperature";
			// 
			// buttonFatCalTemp_Board_Offset
			// 
			this.buttonFatCalTemp_Board_Offset.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold);
			this.buttonFatCalTemp_Board_Offset.Location = new System.Drawing.Point(181, 32);
			this.buttonFatCalTemp_Board_Offset.Name = "buttonFatCalTemp_Board_Offset";
			this.buttonFatCalTemp_Board_Offset.Size = new System.Drawing.Size(60, 92);
			this.buttonFatCalTemp_Board_Offset.StateTimeIntervalMs = 2000;
			this.buttonFatCalTemp_Board_Offset.TabIndex = 5;
			this.buttonFatCalTemp_Board_Offset.Text = "Board Zero";
			this.buttonFatCalTemp_Board_Offset.UseVisualStyleBackColor = true;
			this.buttonFatCalTemp_Board_Offset.Click += new System.EventHandler(this.buttonFatCalTemp_Board_Offset_Click);
			// 
			// buttonTemp_Recall
			// 
			this.buttonTemp_Recall.Location = new System.Drawing.Point(13, 195);
			this.buttonTemp_Recall.Name = "buttonTemp_Recall";
			this.buttonTemp_Recall.Size = new System.Drawing.Size(228, 43);
			this.buttonTemp_Recall.TabIndex = 4;
			this.buttonTemp_Recall.Text = "RECALL";
			this.buttonTemp_Recall.UseVisualStyleBackColor = true;
			this.buttonTemp_Recall.Click += new System.EventHandler(this.buttonTemp_Recall_Click);
			// 
			// buttonTemp_Backup
			// 
			this.buttonTemp_Backup.Location = new System.Drawing.Point(13, 146);
			this.buttonTemp_Backup.Name = "buttonTemp_Backup";
			this.buttonTemp_Backup.Size = new System.Drawing.Size(228, 43);
			this.buttonTemp_Backup.TabIndex = 3;
			this.buttonTemp_Backup.Text = "BACKUP";
			this.buttonTemp_Backup.UseVisualStyleBackColor = true;
			this.buttonTemp_Backup.Click += new System.EventHandler(this.buttonTemp_Backup_Click);
			// 
			// buttonFatCalTemp_2
			// 
			this.buttonFatCalTemp_2.Location = new System.Drawing.Point(13, 81);
			this.buttonFatCalTemp_2.Name = "buttonFatCalTemp_2";
			this.buttonFatCalTemp_2.Size = new System.Drawing.Size(162, 43);
			this.buttonFatCalTemp_2.TabIndex = 2;
			this.buttonFatCalTemp_2.Text = "Lower Point";
			this.buttonFatCalTemp_2.UseVisualStyleBackColor = true;
			this.buttonFatCalTemp_2.Click += new System.EventHandler(this.buttonFatCalTemp_2_Click);
			// 
			// buttonFatCalTemp_1
			// 
			this.buttonFatCalTemp_1.Location = new System.Drawing.Point(13, 32);
			this.buttonFatCalTemp_1.Name = "buttonFatCalTemp_1";
			this.buttonFatCalTemp_1.Size = new System.Drawing.Size(162, 43);
			this.buttonFatCalTemp_1.TabIndex = 0;
			this.buttonFatCalTemp_1.Text = "Upper Point";
			this.buttonFatCalTemp_1.UseVisualStyleBackColor = true;
			this.buttonFatCalTemp_1.Click += new System.EventHandler(this.buttonFatCalTemp_1_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.buttonAnalogOutputCalibPoint);
			this.groupBox1.Controls.Add(this.labelAnalogOutputUnit);
			this.groupBox1.Controls.Add(this.textBoxAnalogOutput);
			this.groupBox1.Controls.Add(this.buttonCh2Curr);
			this.groupBox1.Controls.Add(this.buttonCh2Volt);
			this.groupBox1.Controls.Add(this.buttonCh1Curr);
			this.groupBox1.Controls.Add(this.buttonCh1Volt);
			this.groupBox1.Controls.Add(this.labelAnalogOutput);
			this.groupBox1.Controls.Add(this.buttonAnalogOutputCalib);
			this.groupBox1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox1.Location = new System.Drawing.Point(15, 16);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(657, 189);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Calib Analog Output";
			// 
			// buttonAnalogOutputCalibPoint
			// 
			this.buttonAnalogOutputCalibPoint.Location = new System.Drawing.Point(13, 27);
			this.buttonAnalogOutputCalibPoint.Name = "buttonAnalogOutputCalibPoint";
			this.buttonAnalogOutputCalibPoint.Size = new System.Drawing.Size(102, 54);
			this.buttonAnalogOutputCalibPoint.TabIndex = 9;
			this.buttonAnalogOutputCalibPoint.Text = "1 Point";
			this.buttonAnalogOutputCalibPoint.UseVisualStyleBackColor = true;
			this.buttonAnalogOutputCalibPoint.Click += new System.EventHandler(this.buttonAnalogOutputCalibPoint_Click);
			// 
			// labelAnalogOutputUnit
			// 
			this.labelAnalogOutputUnit.AutoSize = true;
			this.labelAnalogOutputUnit.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelAnalogOutputUnit.Location = new System.Drawing.Point(579, 52);
			this.labelAnalogOutputUnit.Name = "labelAnalogOutputUnit";
			this.labelAnalogOutputUnit.Size = new System.Drawing.Size(41, 23);
			this.labelAnalogOutputUnit.TabIndex = 7;
			this.labelAnalogOutputUnit.Text = "mA";
			// 
			// textBoxAnalogOutput
			// 
			this.textBoxAnalogOutput.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBoxAnalogOutput.Location = new System.Drawing.Point(449, 41);
			this.textBoxAnalogOutput.Name = "textBoxAnalogOutput";
			this.textBoxAnalogOutput.Size = new System.Drawing.Size(115, 40);
			this.textBoxAnalogOutput.TabIndex = 6;
			this.textBoxAnalogOutput.Text = "20.123";
			this.textBoxAnalogOutput.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxAnalogOutput_KeyDown);
			this.textBoxAnalogOutput.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxAnalogOutput_KeyPress);
			// 
			// buttonCh2Curr
			// 
			this.buttonCh2Curr.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonCh2Curr.Location = new System.Drawing.Point(519, 97);
			this.buttonCh2Curr.Name = "buttonCh2Curr";
			this.buttonCh2Curr.Size = new System.Drawing.Size(124, 74);
			this.buttonCh2Curr.TabIndex = 5;
			this.buttonCh2Curr.Text = "CH2 CURR";
			this.buttonCh2Curr.UseVisualStyleBackColor = true;
			this.buttonCh2Curr.Click += new System.EventHandler(this.buttonCh2Curr_Click);
			// 
			// buttonCh2Volt
			// 
			this.buttonCh2Volt.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonCh2Volt.Location = new System.Drawing.Point(389, 97);
			this.buttonCh2Volt.Name = "buttonCh2Volt";
			this.buttonCh2Volt.Size = new System.Drawing.Size(124, 74);
			this.buttonCh2Volt.TabIndex = 4;
			this.buttonCh2Volt.Text = "CH2 VOLT";
			this.buttonCh2Volt.UseVisualStyleBackColor = true;
			this.buttonCh2Volt.Click += new System.EventHandler(this.buttonCh2Volt_Click);
			// 
			// buttonCh1Curr
			// 
			this.buttonCh1Curr.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonCh1Curr.Location = new System.Drawing.Point(259, 97);
			this.buttonCh1Curr.Name = "buttonCh1Curr";
			this.buttonCh1Curr.Size = new System.Drawing.Size(124, 74);
			this.buttonCh1Curr.TabIndex = 3;
			this.buttonCh1Curr.Text = "CH1 CURR";
			this.buttonCh1Curr.UseVisualStyleBackColor = true;
			this.buttonCh1Curr.Click += new System.EventHandler(this.buttonCh1Curr_Click);
			// 
			// buttonCh1Volt
			// 
			this.buttonCh1Volt.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonCh1Volt.ForeColor = System.Drawing.SystemColors.ControlText;
			this.buttonCh1Volt.Location = new System.Drawing.Point(125, 97);
			this.buttonCh1Volt.Name = "buttonCh1Volt";
			this.buttonCh1Volt.Size = new System.Drawing.Size(124, 74);
			this.buttonCh1Volt.TabIndex = 2;
			this.buttonCh1Volt.Text = "CH1 VOLT";
			this.buttonCh1Volt.UseVisualStyleBackColor = true;
			this.buttonCh1Volt.Click += new System.EventHandler(this.buttonCh1Volt_Click);
			// 
			// labelAnalogOutput
			// 
			this.labelAnalogOutput.AutoSize = true;
			this.labelAnalogOutput.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelAnalogOutput.Location = new System.Drawing.Point(125, 52);
			this.labelAnalogOutput.Name = "labelAnalogOutput";
			this.labelAnalogOutput.Size = new System.Drawing.Size(318, 23);
			this.labelAnalogOutput.TabIndex = 1;
			this.labelAnalogOutput.Text = "PLEASE INPUT CH2 CURRENT =";
			// 
			// buttonAnalogOutputCalib
			// 
			this.buttonAnalogOutputCalib.Location = new System.Drawing.Point(13, 97);
			this.buttonAnalogOutputCalib.Name = "buttonAnalogOutputCalib";
			this.buttonAnalogOutputCalib.Size = new System.Drawing.Size(102, 74);
			this.buttonAnalogOutputCalib.TabIndex = 0;
			this.buttonAnalogOutputCalib.Text = "Enable";
			this.buttonAnalogOutputCalib.UseVisualStyleBackColor = true;
			this.buttonAnalogOutputCalib.Click += new System.EventHandler(this.buttonAnalogOutputCalib_Click);
			// 
			// tabPageENG_1
			// 
			this.tabPageENG_1.Controls.Add(this.buttonENG1_Override_adjRH);
			this.tabPageENG_1.Controls.Add(this.label114);
			this.tabPageENG_1.Controls.Add(this.textBox_ENG1_adjRH);
			this.tabPageENG_1.Controls.Add(this.label113);
			this.tabPageENG_1.Controls.Add(this.label112);
			this.tabPageENG_1.Controls.Add(this.buttonENG1_Set_TempCoeffi);
			this.tabPageENG_1.Controls.Add(this.textBox_ENG1_TempCoeffi_Tb);
			this.tabPageENG_1.Controls.Add(this.textBox_ENG1_TempCoeffi_Ts);
			this.tabPageENG_1.Controls.Add(this.label109);
			this.tabPageENG_1.Controls.Add(this.label104);
			this.tabPageENG_1.Controls.Add(this.textBox_ENG1_Td_min);
			this.tabPageENG_1.Controls.Add(this.textBox_ENG1_Td_max);
			this.tabPageENG_1.Controls.Add(this.buttonENG1_Override_TdRange);
			this.tabPageENG_1.Controls.Add(this.buttonENG1_Polling_SW);
			this.tabPageENG_1.Controls.Add(this.buttonENG1_OUT2_EN);
			this.tabPageENG_1.Controls.Add(this.buttonENG1_OUT2_DIS);
			this.tabPageENG_1.Controls.Add(this.buttonENG1_Set_MNF);
			this.tabPageENG_1.Controls.Add(this.groupBox17);
			this.tabPageENG_1.Controls.Add(this.groupBox15);
			this.tabPageENG_1.Controls.Add(this.textBoxAC_PWM_PWS);
			this.tabPageENG_1.Controls.Add(this.textBoxAC_PWM_Hcomp);
			this.tabPageENG_1.Controls.Add(this.textBoxAC_PWM_Duty);
			this.tabPageENG_1.Controls.Add(this.textBoxAC_PWM_Freq);
			this.tabPageENG_1.Controls.Add(this.label34);
			this.tabPageENG_1.Controls.Add(this.label32);
			this.tabPageENG_1.Controls.Add(this.label31);
			this.tabPageENG_1.Controls.Add(this.groupBox14);
			this.tabPageENG_1.Controls.Add(this.buttonENG1_adjRH_Enable);
			this.tabPageENG_1.Location = new System.Drawing.Point(4, 25);
			this.tabPageENG_1.Name = "tabPageENG_1";
			this.tabPageENG_1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageENG_1.Size = new System.Drawing.Size(686, 496);
			this.tabPageENG_1.TabIndex = 5;
			this.tabPageENG_1.Text = "ENG-1";
			this.tabPageENG_1.UseVisualStyleBackColor = true;
			// 
			// buttonENG1_Override_adjRH
			// 
			this.buttonENG1_Override_adjRH.Location = new System.Drawing.Point(255, 374);
			this.buttonENG1_Override_adjRH.Name = "buttonENG1_Override_adjRH";
			this.buttonENG1_Override_adjRH.Size = new System.Drawing.Size(101, 52);
			this.buttonENG1_Override_adjRH.TabIndex = 48;
			this.buttonENG1_Override_adjRH.Text = "UPDATE adjRH";
			this.buttonENG1_Override_adjRH.UseVisualStyleBackColor = true;
			this.buttonENG1_Override_adjRH.Click += new System.EventHandler(this.buttonENG1_Override_adjRH_Click);
			// 
			// label114
			// 
			this.label114.AutoSize = true;
			this.label114.Location = new System.Drawing.Point(255, 345);
			this.label114.Name = "label114";
			this.label114.Size = new System.Drawing.Size(42, 16);
			this.label114.TabIndex = 47;
			this.label114.Text = "adjRH";
			// 
			// textBox_ENG1_adjRH
			// 
			this.textBox_ENG1_adjRH.Location = new System.Drawing.Point(297, 342);
			this.textBox_ENG1_adjRH.Name = "textBox_ENG1_adjRH";
			this.textBox_ENG1_adjRH.Size = new System.Drawing.Size(59, 23);
			this.textBox_ENG1_adjRH.TabIndex = 46;
			// 
			// label113
			// 
			this.label113.AutoSize = true;
			this.label113.Location = new System.Drawing.Point(26, 406);
			this.label113.Name = "label113";
			this.label113.Size = new System.Drawing.Size(38, 16);
			this.label113.TabIndex = 44;
			this.label113.Text = "P\'/Tb";
			// 
			// label112
			// 
			this.label112.AutoSize = true;
			this.label112.Location = new System.Drawing.Point(26, 377);
			this.label112.Name = "label112";
			this.label112.Size = new System.Drawing.Size(37, 16);
			this.label112.TabIndex = 43;
			this.label112.Text = "P\'/Ts";
			// 
			// buttonENG1_Set_TempCoeffi
			// 
			this.buttonENG1_Set_TempCoeffi.Location = new System.Drawing.Point(145, 374);
			this.buttonENG1_Set_TempCoeffi.Name = "buttonENG1_Set_TempCoeffi";
			this.buttonENG1_Set_TempCoeffi.Size = new System.Drawing.Size(101, 52);
			this.buttonENG1_Set_TempCoeffi.TabIndex = 42;
			this.buttonENG1_Set_TempCoeffi.Text = "SET TEMP COEFFICIENT";
			this.buttonENG1_Set_TempCoeffi.UseVisualStyleBackColor = true;
			this.buttonENG1_Set_TempCoeffi.Click += new System.EventHandler(this.buttonENG1_Set_TempCoeffi_Click);
			// 
			// textBox_ENG1_TempCoeffi_Tb
			// 
			this.textBox_ENG1_TempCoeffi_Tb.Location = new System.Drawing.Point(80, 403);
			this.textBox_ENG1_TempCoeffi_Tb.Name = "textBox_ENG1_TempCoeffi_Tb";
			this.textBox_ENG1_TempCoeffi_Tb.Size = new System.Drawing.Size(59, 23);
			this.textBox_ENG1_TempCoeffi_Tb.TabIndex = 41;
			// 
			// textBox_ENG1_TempCoeffi_Ts
			// 
			this.textBox_ENG1_TempCoeffi_Ts.Location = new System.Drawing.Point(80, 374);
			this.textBox_ENG1_TempCoeffi_Ts.Name = "textBox_ENG1_TempCoeffi_Ts";
			this.textBox_ENG1_TempCoeffi_Ts.Size = new System.Drawing.Size(59, 23);
			this.textBox_ENG1_TempCoeffi_Ts.TabIndex = 40;
			// 
			// label109
			// 
			this.label109.AutoSize = true;
			this.label109.Location = new System.Drawing.Point(9, 464);
			this.label109.Name = "label109";
			this.label109.Size = new System.Drawing.Size(76, 16);
			this.label109.TabIndex = 39;
			this.label109.Text = "Td,min (°C)";
			// 
			// label104
			// 
			this.label104.AutoSize = true;
			this.label104.Location = new System.Drawing.Point(9, 435);
			this.label104.Name = "label104";
			this.label104.Size = new System.Drawing.Size(79, 16);
			this.label104.TabIndex = 38;
			this.label104.Text = "Td,max (°C)";
			// 
			// textBox_ENG1_Td_min
			// 
			this.textBox_ENG1_Td_min.Location = new System.Drawing.Point(89, 461);
			this.textBox_ENG1_Td_min.Name = "textBox_ENG1_Td_min";
			this.textBox_ENG1_Td_min.Size = new System.Drawing.Size(50, 23);
			this.textBox_ENG1_Td_min.TabIndex = 37;
			// 
			// textBox_ENG1_Td_max
			// 
			this.textBox_ENG1_Td_max.Location = new System.Drawing.Point(89, 432);
			this.textBox_ENG1_Td_max.Name = "textBox_ENG1_Td_max";
			this.textBox_ENG1_Td_max.Size = new System.Drawing.Size(50, 23);
			this.textBox_ENG1_Td_max.TabIndex = 36;
			// 
			// buttonENG1_Override_TdRange
			// 
			this.buttonENG1_Override_TdRange.Location = new System.Drawing.Point(145, 432);
			this.buttonENG1_Override_TdRange.Name = "buttonENG1_Override_TdRange";
			this.buttonENG1_Override_TdRange.Size = new System.Drawing.Size(101, 52);
			this.buttonENG1_Override_TdRange.TabIndex = 35;
			this.buttonENG1_Override_TdRange.Text = "OVERRIDE Td";
			this.buttonENG1_Override_TdRange.UseVisualStyleBackColor = true;
			this.buttonENG1_Override_TdRange.Click += new System.EventHandler(this.buttonENG1_Override_TdRange_Click);
			// 
			// buttonENG1_Polling_SW
			// 
			this.buttonENG1_Polling_SW.Location = new System.Drawing.Point(137, 338);
			this.buttonENG1_Polling_SW.Name = "buttonENG1_Polling_SW";
			this.buttonENG1_Polling_SW.Size = new System.Drawing.Size(109, 28);
			this.buttonENG1_Polling_SW.TabIndex = 34;
			this.buttonENG1_Polling_SW.Text = "POLLING STOP";
			this.buttonENG1_Polling_SW.UseVisualStyleBackColor = true;
			this.buttonENG1_Polling_SW.Click += new System.EventHandler(this.buttonENG1_Polling_SW_Click);
			// 
			// buttonENG1_OUT2_EN
			// 
			this.buttonENG1_OUT2_EN.Location = new System.Drawing.Point(137, 308);
			this.buttonENG1_OUT2_EN.Name = "buttonENG1_OUT2_EN";
			this.buttonENG1_OUT2_EN.Size = new System.Drawing.Size(109, 28);
			this.buttonENG1_OUT2_EN.TabIndex = 31;
			this.buttonENG1_OUT2_EN.Text = "ENABLE OUT2";
			this.buttonENG1_OUT2_EN.UseVisualStyleBackColor = true;
			this.buttonENG1_OUT2_EN.Click += new System.EventHandler(this.buttonENG1_OUT2_EN_Click);
			// 
			// buttonENG1_OUT2_DIS
			// 
			this.buttonENG1_OUT2_DIS.Location = new System.Drawing.Point(17, 308);
			this.buttonENG1_OUT2_DIS.Name = "buttonENG1_OUT2_DIS";
			this.buttonENG1_OUT2_DIS.Size = new System.Drawing.Size(109, 28);
			this.buttonENG1_OUT2_DIS.TabIndex = 30;
			this.buttonENG1_OUT2_DIS.Text = "DISABLE OUT2";
			this.buttonENG1_OUT2_DIS.UseVisualStyleBackColor = true;
			this.buttonENG1_OUT2_DIS.Click += new System.EventHandler(this.buttonENG1_OUT2_DIS_Click);
			// 
			// buttonENG1_Set_MNF
			// 
			this.buttonENG1_Set_MNF.Location = new System.Drawing.Point(17, 338);
			this.buttonENG1_Set_MNF.Name = "buttonENG1_Set_MNF";
			this.buttonENG1_Set_MNF.Size = new System.Drawing.Size(109, 28);
			this.buttonENG1_Set_MNF.TabIndex = 29;
			this.buttonENG1_Set_MNF.Text = "SET MNF MODE";
			this.buttonENG1_Set_MNF.UseVisualStyleBackColor = true;
			this.buttonENG1_Set_MNF.Click += new System.EventHandler(this.buttonENG1_Set_MNF_Click);
			// 
			// groupBox17
			// 
			this.groupBox17.Controls.Add(this.buttonReadHumPeriod);
			this.groupBox17.Controls.Add(this.buttonAltReadHumidity);
			this.groupBox17.Controls.Add(this.textBoxAltHumdity);
			this.groupBox17.Controls.Add(this.labelAltHumPeriod);
			this.groupBox17.Location = new System.Drawing.Point(365, 397);
			this.groupBox17.Name = "groupBox17";
			this.groupBox17.Size = new System.Drawing.Size(313, 77);
			this.groupBox17.TabIndex = 26;
			this.groupBox17.TabStop = false;
			this.groupBox17.Text = "Humidity Reading";
			// 
			// buttonReadHumPeriod
			// 
			this.buttonReadHumPeriod.Location = new System.Drawing.Point(14, 46);
			this.buttonReadHumPeriod.Name = "buttonReadHumPeriod";
			this.buttonReadHumPeriod.Size = new System.Drawing.Size(107, 25);
			this.buttonReadHumPeriod.TabIndex = 24;
			this.buttonReadHumPeriod.Text = "READ PERIOD";
			this.buttonReadHumPeriod.UseVisualStyleBackColor = true;
			this.buttonReadHumPeriod.Click += new System.EventHandler(this.buttonAltSwitch_Click);
			// 
			// buttonAltReadHumidity
			// 
			this.buttonAltReadHumidity.Location = new System.Drawing.Point(181, 46);
			this.buttonAltReadHumidity.Name = "buttonAltReadHumidity";
			this.buttonAltReadHumidity.Size = new System.Drawing.Size(107, 25);
			this.buttonAltReadHumidity.TabIndex = 23;
			this.buttonAltReadHumidity.Text = "READ RH";
			this.buttonAltReadHumidity.UseVisualStyleBackColor = true;
			this.buttonAltReadHumidity.Click += new System.EventHandler(this.buttonAltReadHumPeriod_Click);
			// 
			// textBoxAltHumdity
			// 
			this.textBoxAltHumdity.Location = new System.Drawing.Point(123, 16);
			this.textBoxAltHumdity.Name = "textBoxAltHumdity";
			this.textBoxAltHumdity.Size = new System.Drawing.Size(165, 23);
			this.textBoxAltHumdity.TabIndex = 22;
			// 
			// labelAltHumPeriod
			// 
			this.labelAltHumPeriod.AutoSize = true;
			this.labelAltHumPeriod.Location = new System.Drawing.Point(11, 18);
			this.labelAltHumPeriod.Name = "labelAltHumPeriod";
			this.labelAltHumPeriod.Size = new System.Drawing.Size(71, 16);
			this.labelAltHumPeriod.TabIndex = 21;
			this.labelAltHumPeriod.Text = "Period Tick";
			// 
			// groupBox15
			// 
			this.groupBox15.Controls.Add(this.textBoxCalDat_T_Lo_Tboard);
			this.groupBox15.Controls.Add(this.textBoxCalDat_T_Hi_Tboard);
			this.groupBox15.Controls.Add(this.label70);
			this.groupBox15.Controls.Add(this.textBoxCalDat_H_Lo_Tboard);
			this.groupBox15.Controls.Add(this.textBoxCalDat_H_Hi_Tboard);
			this.groupBox15.Controls.Add(this.label29);
			this.groupBox15.Controls.Add(this.buttonCalDat_Test_Write);
			this.groupBox15.Controls.Add(this.buttonCalDat_Write);
			this.groupBox15.Controls.Add(this.buttonCalDat_Read);
			this.groupBox15.Controls.Add(this.textBoxCalDat_T_Lo_ADC);
			this.groupBox15.Controls.Add(this.textBoxCalDat_T_Lo_Ref);
			this.groupBox15.Controls.Add(this.textBoxCalDat_T_Hi_ADC);
			this.groupBox15.Controls.Add(this.label44);
			this.groupBox15.Controls.Add(this.textBoxCalDat_T_Hi_Ref);
			this.groupBox15.Controls.Add(this.label45);
			this.groupBox15.Controls.Add(this.label42);
			this.groupBox15.Controls.Add(this.textBoxCalDat_H_Lo_Tadc);
			this.groupBox15.Controls.Add(this.textBoxCalDat_H_Lo_Period);
			this.groupBox15.Controls.Add(this.label43);
			this.groupBox15.Controls.Add(this.textBoxCalDat_H_Lo_Ref);
			this.groupBox15.Controls.Add(this.textBoxCalDat_H_Hi_Tadc);
			this.groupBox15.Controls.Add(this.label41);
			this.groupBox15.Controls.Add(this.textBoxCalDat_H_Hi_Period);
			this.groupBox15.Controls.Add(this.label40);
			this.groupBox15.Controls.Add(this.textBoxCalDat_H_Hi_Ref);
			this.groupBox15.Controls.Add(this.label39);
			this.groupBox15.Location = new System.Drawing.Point(17, 9);
			this.groupBox15.Name = "groupBox15";
			this.groupBox15.Size = new System.Drawing.Size(341, 294);
			this.groupBox15.TabIndex = 24;
			this.groupBox15.TabStop = false;
			this.groupBox15.Text = "Calib Points";
			// 
			// textBoxCalDat_T_Lo_Tboard
			// 
			this.textBoxCalDat_T_Lo_Tboard.Location = new System.Drawing.Point(241, 208);
			this.textBoxCalDat_T_Lo_Tboard.Name = "textBoxCalDat_T_Lo_Tboard";
			this.textBoxCalDat_T_Lo_Tboard.Size = new System.Drawing.Size(68, 23);
			this.textBoxCalDat_T_Lo_Tboard.TabIndex = 35;
			// 
			// textBoxCalDat_T_Hi_Tboard
			// 
			this.textBoxCalDat_T_Hi_Tboard.Location = new System.Drawing.Point(138, 208);
			this.textBoxCalDat_T_Hi_Tboard.Name = "textBoxCalDat_T_Hi_Tboard";
			this.textBoxCalDat_T_Hi_Tboard.Size = new System.Drawing.Size(68, 23);
			this.textBoxCalDat_T_Hi_Tboard.TabIndex = 34;
			// 
			// label70
			// 
			this.label70.AutoSize = true;
			this.label70.Location = new System.Drawing.Point(11, 211);
			this.label70.Name = "label70";
			this.label70.Size = new System.Drawing.Size(94, 16);
			this.label70.TabIndex = 33;
			this.label70.Text = "Board T (x100)";
			// 
			// textBoxCalDat_H_Lo_Tboard
			// 
			this.textBoxCalDat_H_Lo_Tboard.Location = new System.Drawing.Point(241, 123);
			this.textBoxCalDat_H_Lo_Tboard.Name = "textBoxCalDat_H_Lo_Tboard";
			this.textBoxCalDat_H_Lo_Tboard.Size = new System.Drawing.Size(68, 23);
			this.textBoxCalDat_H_Lo_Tboard.TabIndex = 32;
			// 
			// textBoxCalDat_H_Hi_Tboard
			// 
			this.textBoxCalDat_H_Hi_Tboard.Location = new System.Drawing.Point(138, 123);
			this.textBoxCalDat_H_Hi_Tboard.Name = "textBoxCalDat_H_Hi_Tboard";
			this.textBoxCalDat_H_Hi_Tboard.Size = new System.Drawing.Size(68, 23);
			this.textBoxCalDat_H_Hi_Tboard.TabIndex = 31;
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.Location = new System.Drawing.Point(11, 126);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(94, 16);
			this.label29.TabIndex = 30;
			this.label29.Text = "Board T (x100)";
			// 
			// buttonCalDat_Test_Write
			// 
			this.buttonCalDat_Test_Write.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonCalDat_Test_Write.Location = new System.Drawing.Point(100, 270);
			this.buttonCalDat_Test_Write.Name = "buttonCalDat_Test_Write";
			this.buttonCalDat_Test_Write.Size = new System.Drawing.Size(129, 21);
			this.buttonCalDat_Test_Write.TabIndex = 29;
			this.buttonCalDat_Test_Write.Text = "Fill Test Calib";
			this.buttonCalDat_Test_Write.UseVisualStyleBackColor = true;
			this.buttonCalDat_Test_Write.Visible = false;
			this.buttonCalDat_Test_Write.Click += new System.EventHandler(this.buttonCalDat_Test_Write_Click);
			// 
			// buttonCalDat_Write
			// 
			this.buttonCalDat_Write.Location = new System.Drawing.Point(180, 245);
			this.buttonCalDat_Write.Name = "buttonCalDat_Write";
			this.buttonCalDat_Write.Size = new System.Drawing.Size(129, 24);
			this.buttonCalDat_Write.TabIndex = 28;
			this.buttonCalDat_Write.Text = "WRITE";
			this.buttonCalDat_Write.UseVisualStyleBackColor = true;
			this.buttonCalDat_Write.Click += new System.EventHandler(this.buttonCalDat_Write_Click);
			// 
			// buttonCalDat_Read
			// 
			this.buttonCalDat_Read.Location = new System.Drawing.Point(14, 245);
			this.buttonCalDat_Read.Name = "buttonCalDat_Read";
			this.buttonCalDat_Read.Size = new System.Drawing.Size(130, 24);
			this.buttonCalDat_Read.TabIndex = 27;
			this.buttonCalDat_Read.Text = "READ";
			this.buttonCalDat_Read.UseVisualStyleBackColor = true;
			this.buttonCalDat_Read.Click += new System.EventHandler(this.buttonCalDat_Read_Click);
			// 
			// textBoxCalDat_T_Lo_ADC
			// 
			this.textBoxCalDat_T_Lo_ADC.Location = new System.Drawing.Point(241, 182);
			this.textBoxCalDat_T_Lo_ADC.Name = "textBoxCalDat_T_Lo_ADC";
			this.textBoxCalDat_T_Lo_ADC.Size = new System.Drawing.Size(68, 23);
			this.textBoxCalDat_T_Lo_ADC.TabIndex = 26;
			// 
			// textBoxCalDat_T_Lo_Ref
			// 
			this.textBoxCalDat_T_Lo_Ref.Location = new System.Drawing.Point(241, 156);
			this.textBoxCalDat_T_Lo_Ref.Name = "textBoxCalDat_T_Lo_Ref";
			this.textBoxCalDat_T_Lo_Ref.Size = new System.Drawing.Size(68, 23);
			this.textBoxCalDat_T_Lo_Ref.TabIndex = 25;
			// 
			// textBoxCalDat_T_Hi_ADC
			// 
			this.textBoxCalDat_T_Hi_ADC.Location = new System.Drawing.Point(138, 182);
			this.textBoxCalDat_T_Hi_ADC.Name = "textBoxCalDat_T_Hi_ADC";
			this.textBoxCalDat_T_Hi_ADC.Size = new System.Drawing.Size(68, 23);
			this.textBoxCalDat_T_Hi_ADC.TabIndex = 24;
			// 
			// label44
			// 
			this.label44.AutoSize = true;
			this.label44.Location = new System.Drawing.Point(11, 185);
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size(80, 16);
			this.label44.TabIndex = 23;
			this.label44.Text = "Sensor Tadc";
			// 
			// textBoxCalDat_T_Hi_Ref
			// 
			this.textBoxCalDat_T_Hi_Ref.Location = new System.Drawing.Point(138, 156);
			this.textBoxCalDat_T_Hi_Ref.Name = "textBoxCalDat_T_Hi_Ref";
			this.textBoxCalDat_T_Hi_Ref.Size = new System.Drawing.Size(68, 23);
			this.textBoxCalDat_T_Hi_Ref.TabIndex = 22;
			// 
			// label45
			// 
			this.label45.AutoSize = true;
			this.label45.Location = new System.Drawing.Point(11, 159);
			this.label45.Name = "label45";
			this.label45.Size = new System.Drawing.Size(124, 16);
			this.label45.TabIndex = 21;
			this.label45.Text = "Temperature (x100)";
			// 
			// label42
			// 
			this.label42.AutoSize = true;
			this.label42.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label42.Location = new System.Drawing.Point(238, 19);
			this.label42.Name = "label42";
			this.label42.Size = new System.Drawing.Size(85, 16);
			this.label42.TabIndex = 20;
			this.label42.Text = "Lower Point";
			// 
			// textBoxCalDat_H_Lo_Tadc
			// 
			this.textBoxCalDat_H_Lo_Tadc.Location = new System.Drawing.Point(241, 96);
			this.textBoxCalDat_H_Lo_Tadc.Name = "textBoxCalDat_H_Lo_Tadc";
			this.textBoxCalDat_H_Lo_Tadc.Size = new System.Drawing.Size(68, 23);
			this.textBoxCalDat_H_Lo_Tadc.TabIndex = 19;
			// 
			// textBoxCalDat_H_Lo_Period
			// 
			this.textBoxCalDat_H_Lo_Period.Location = new System.Drawing.Point(241, 70);
			this.textBoxCalDat_H_Lo_Period.Name = "textBoxCalDat_H_Lo_Period";
			this.textBoxCalDat_H_Lo_Period.Size = new System.Drawing.Size(68, 23);
			this.textBoxCalDat_H_Lo_Period.TabIndex = 17;
			// 
			// label43
			// 
			this.label43.AutoSize = true;
			this.label43.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label43.Location = new System.Drawing.Point(135, 19);
			this.label43.Name = "label43";
			this.label43.Size = new System.Drawing.Size(83, 16);
			this.label43.TabIndex = 16;
			this.label43.Text = "Upper Point";
			// 
			// textBoxCalDat_H_Lo_Ref
			// 
			this.textBoxCalDat_H_Lo_Ref.Location = new System.Drawing.Point(241, 44);
			this.textBoxCalDat_H_Lo_Ref.Name = "textBoxCalDat_H_Lo_Ref";
			this.textBoxCalDat_H_Lo_Ref.Size = new System.Drawing.Size(68, 23);
			this.textBoxCalDat_H_Lo_Ref.TabIndex = 15;
			// 
			// textBoxCalDat_H_Hi_Tadc
			// 
			this.textBoxCalDat_H_Hi_Tadc.Location = new System.Drawing.Point(138, 96);
			this.textBoxCalDat_H_Hi_Tadc.Name = "textBoxCalDat_H_Hi_Tadc";
			this.textBoxCalDat_H_Hi_Tadc.Size = new System.Drawing.Size(68, 23);
			this.textBoxCalDat_H_Hi_Tadc.TabIndex = 13;
			// 
			// label41
			// 
			this.label41.AutoSize = true;
			this.label41.Location = new System.Drawing.Point(11, 99);
			this.label41.Name = "label41";
			this.label41.Size = new System.Drawing.Size(80, 16);
			this.label41.TabIndex = 12;
			this.label41.Text = "Sensor Tadc";
			// 
			// textBoxCalDat_H_Hi_Period
			// 
			this.textBoxCalDat_H_Hi_Period.Location = new System.Drawing.Point(138, 70);
			this.textBoxCalDat_H_Hi_Period.Name = "textBoxCalDat_H_Hi_Period";
			this.textBoxCalDat_H_Hi_Period.Size = new System.Drawing.Size(68, 23);
			this.textBoxCalDat_H_Hi_Period.TabIndex = 11;
			// 
			// label40
			// 
			this.label40.AutoSize = true;
			this.label40.Location = new System.Drawing.Point(11, 73);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(88, 16);
			this.label40.TabIndex = 10;
			this.label40.Text = "Sensor Period";
			// 
			// textBoxCalDat_H_Hi_Ref
			// 
			this.textBoxCalDat_H_Hi_Ref.Location = new System.Drawing.Point(138, 44);
			this.textBoxCalDat_H_Hi_Ref.Name = "textBoxCalDat_H_Hi_Ref";
			this.textBoxCalDat_H_Hi_Ref.Size = new System.Drawing.Size(68, 23);
			this.textBoxCalDat_H_Hi_Ref.TabIndex = 9;
			// 
			// label39
			// 
			this.label39.AutoSize = true;
			this.label39.Location = new System.Drawing.Point(11, 47);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(98, 16);
			this.label39.TabIndex = 0;
			this.label39.Text = "Humidity (x100)";
			// 
			// textBoxAC_PWM_PWS
			// 
			this.textBoxAC_PWM_PWS.Location = new System.Drawing.Point(419, 265);
			this.textBoxAC_PWM_PWS.Name = "textBoxAC_PWM_PWS";
			this.textBoxAC_PWM_PWS.Size = new System.Drawing.Size(234, 23);
			this.textBoxAC_PWM_PWS.TabIndex = 21;
			// 
			// textBoxAC_PWM_Hcomp
			// 
			this.textBoxAC_PWM_Hcomp.Location = new System.Drawing.Point(419, 187);
			this.textBoxAC_PWM_Hcomp.Name = "textBoxAC_PWM_Hcomp";
			this.textBoxAC_PWM_Hcomp.Size = new System.Drawing.Size(234, 23);
			this.textBoxAC_PWM_Hcomp.TabIndex = 15;
			// 
			// textBoxAC_PWM_Duty
			// 
			this.textBoxAC_PWM_Duty.Location = new System.Drawing.Point(546, 68);
			this.textBoxAC_PWM_Duty.Name = "textBoxAC_PWM_Duty";
			this.textBoxAC_PWM_Duty.Size = new System.Drawing.Size(107, 23);
			this.textBoxAC_PWM_Duty.TabIndex = 7;
			this.textBoxAC_PWM_Duty.Text = "95";
			// 
			// textBoxAC_PWM_Freq
			// 
			this.textBoxAC_PWM_Freq.Location = new System.Drawing.Point(546, 37);
			this.textBoxAC_PWM_Freq.Name = "textBoxAC_PWM_Freq";
			this.textBoxAC_PWM_Freq.Size = new System.Drawing.Size(107, 23);
			this.textBoxAC_PWM_Freq.TabIndex = 6;
			this.textBoxAC_PWM_Freq.Text = "10";
			// 
			// label34
			// 
			this.label34.AutoSize = true;
			this.label34.Location = new System.Drawing.Point(384, 192);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(16, 16);
			this.label34.TabIndex = 4;
			this.label34.Text = "H";
			// 
			// label32
			// 
			this.label32.AutoSize = true;
			this.label32.Location = new System.Drawing.Point(384, 68);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(144, 16);
			this.label32.TabIndex = 2;
			this.label32.Text = "PWM Duty Cycle (0~95)";
			// 
			// label31
			// 
			this.label31.AutoSize = true;
			this.label31.Location = new System.Drawing.Point(384, 37);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(128, 16);
			this.label31.TabIndex = 1;
			this.label31.Text = "PWM Frequency (Hz)";
		}
		#endregion
    }
}
