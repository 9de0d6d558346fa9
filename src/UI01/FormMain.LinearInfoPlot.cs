/*
 * Lets the operator adjust a device's linear interpolation points over Modbus, append a
 * device-information row to an Excel sheet, filter keystrokes in numeric boxes, and drive the
 * plot's display options. The adjust buttons branch on InterpolType: type 0 and type 1 write float
 * registers or factory commands, and type 2 edits the dataGridViewRH table and writes it back.
 * Each device operation shortens the Modbus timeout and restores it afterwards. The info export
 * turns labels and register reads into SQL literal strings and inserts them as one row through the
 * Jet OLE DB provider. The keystroke filter works in two steps: each KeyDown handler sets
 * validation_textbox_NonNumberEntered, and the matching KeyPress handler swallows the character
 * when that flag is set.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Data.SqlClient;
using System.Data.Sql;
using System.Data;
using System.Data.OleDb;

namespace UI01
{
    public partial class FormMain : Form
    {

        ////////////////////////////////////////////////////////////////////////////
        // Linear Function Adjust Page
        ////////////////////////////////////////////////////////////////////////////

        // Button:Linear-Write
        private void buttonLinearWrite_Click(object sender, EventArgs e)
        {
            // Text that is no number, or beyond -327.68..327.67 (the hundredths below), is refused.
            float txData;
            if (!float.TryParse(textBoxLinearValue.Text, out txData) || txData * 100 < short.MinValue || txData * 100 > short.MaxValue)
            {
                textBoxLinearValue.Focus();
                return;
            }
			// Scaled to hundredths for the factory command, e.g. 45.5 becomes 4550.
			short hundredths=Convert.ToInt16(txData*100);
			// The timeout stays shortened from here until ResetTimeout at the end, which every
			// branch below reaches; a return added in between would leave the short timeout in
			// force.
			Modbus_Poll.modbus.SetTimeout(2);
			bool ret;
			// With auto index on, the device or the free-slot search chooses the point. Otherwise
			// comboBoxLinearIdx selects the slot.
			if(radioButtonLinearAutoIndexYes.Checked)
			{
				if(InterpolType==1) // RH
				{
					float[] rhInterp=new float[10];
					// In broadcast mode the table cannot be read back from a single unit, so the
					// value is sent as hundredths in a factory command instead of a float register
					// write.
					if(!Ctrl_Profile.ThsController.modbusBroadcast)
					{
						// Reads the ten stored RH points. The first NaN entry counts as the free
						// slot, and the value goes into the matching formulaHx register, four
						// addresses per entry (the fourth slot, i=3, is formulaHx+12).
						ret=Modbus_Poll.modbus.ReadFloat(Ctrl_Profile.ThsController.unitTargetStationID,(ushort)Ctrl_Profile.RegFactoryAddress.formulaH,10,ref rhInterp);
						if(ret)
						{
							for(int i=0;i<10;i++)
							{
								if(float.IsNaN(rhInterp[i]))
								{
									ushort address=(ushort)Ctrl_Profile.RegFactoryAddress.formulaHx;
									address+=(ushort)(i*4);
									ret=Modbus_Poll.modbus.WriteSingleFloat(Ctrl_Profile.ThsController.unitTargetStationID,address,txData);
									break;
								}
							}
						}
					}
					else
					{
						ret=Ctrl_Profile.ThsController.ths_factory_command(0x0903,(ushort)hundredths);
					}

				}
				else
				{
					// Each type's InterpolCommand entry plus one is its write command; the entry
					// itself is used by reset. A negative value is sent in two's complement, e.g.
					// -1.5 gives -150, which becomes 65386.
					ret=Ctrl_Profile.ThsController.ths_factory_command((ushort)(InterpolCommand[InterpolType]+1),(ushort)hundredths);
				}
			}
			else
			{
				ushort idx=(ushort)comboBoxLinearIdx.SelectedIndex;
				ushort address;
				if(InterpolType==0)// TM
				{
					address=(ushort)Ctrl_Profile.RegFactoryAddress.formulaTx;
					// Points are four register addresses apart, so index 2 is written at
					// formulaTx+8.
					address+=(ushort)(idx*4);
					ret=Modbus_Poll.modbus.WriteSingleFloat(Ctrl_Profile.ThsController.unitTargetStationID,address,txData);
				}
				else if(InterpolType==1)// RH
				{
					address=(ushort)Ctrl_Profile.RegFactoryAddress.formulaHx;
					address+=(ushort)(idx*4);
					ret=Modbus_Poll.modbus.WriteSingleFloat(Ctrl_Profile.ThsController.unitTargetStationID,address,txData);
				}
				else
				{
					// Type 2 needs both the current humidity reading and the temperature before it
					// changes anything; if either read fails, nothing is written and ret is false.
					float f32Hum=0;
					if(Modbus_Poll.modbus.ReadSingleFloat(Ctrl_Profile.ThsController.unitTargetStationID,1084,ref f32Hum)
						&& Modbus_Poll.modbus.ReadSingleFloat(Ctrl_Profile.ThsController.unitTargetStationID,Regs.Temperature,ref _calib_Tsensor))
					{
						// The grid is reloaded from the device before the row is edited; loading
						// it after the edit would overwrite the new row.
						ModbusToUI(true);//read top, which is latest
						dataGridViewRH.Rows[idx].Cells[0].Value=f32Hum.ToString("F4");
						dataGridViewRH.Rows[idx].Cells[1].Value=txData.ToString("F2");
						dataGridViewRH.Rows[idx].Cells[2].Value=_calib_Tsensor.ToString("F2");
						// The flag is raised before UIToModbus, as in the reset path. The whole
						// table is then written back, not just row idx.
						_modbus_calib_update=true;
						ret=UIToModbus(true);//write
					}
					else
					{
						ret=false;
					}
				}
			}
			
			// On success the box is cleared for the next point. On failure the text stays so the
			// same value can be sent again.
			if(ret)
			{
				Ctrl_Profile.ThsController.ctrlStatus="Write "+InterpolQuantity[InterpolType]+" ("+textBoxLinearValue.Text+") Adj Point Successful";
				textBoxLinearValue.Clear();
				textBoxLinearValue.Focus();
			}
			else
			{
				Ctrl_Profile.ThsController.ctrlStatus="Write "+InterpolQuantity[InterpolType]+" Adj Point Failed";
			}
			Modbus_Poll.modbus.ResetTimeout();
			updateStatusLabel();
		}

		// Button:Linear-Reset
		private void buttonLinearReset_Click(object sender, EventArgs e)
        {
			bool ret=false;
			// Forces auto index, so the next write after a reset picks its slot automatically
			// again.
			radioButtonLinearAutoIndexYes.Checked=true;
			Modbus_Poll.modbus.SetTimeout(2);
			// With the port closed only the UI is reset, and the status text keeps its old value.
			if(Ctrl_Profile.ThsController.portOpen)
			{
				// Type 2 has no reset command, so the grid is cleared and the empty table is
				// written to the device.
				if(InterpolType==2)//RH_RF
				{
					_modbus_calib_update=true;
					ClearUI(true);
					ret=UIToModbus(true);
				}
				else
				{
					// The other types send their base command from InterpolCommand with argument
					// 0xFFFF.
					ret=Ctrl_Profile.ThsController.ths_factory_command(InterpolCommand[InterpolType],0xFFFF);
				}
					if(ret)
				{	
					Ctrl_Profile.ThsController.ctrlStatus="Reset "+InterpolQuantity[InterpolType]+" Interpolation Point Successful";
				}
				else
				{
					Ctrl_Profile.ThsController.ctrlStatus="Reset "+InterpolQuantity[InterpolType]+" Interpolation Point Failed";
				}
			}
			textBoxLinearValue.Clear();
			textBoxLinearValue.Focus();
			comboBoxLinearIdx.SelectedIndex=0;
			Modbus_Poll.modbus.ResetTimeout();
			updateStatusLabel();
		}

		// Button:Linear-Backup
		private void buttonLinearBackup_Click(object sender, EventArgs e)
		{
			// Types 1 and 2 share the RH backup handler. Any other type backs up nothing and only
			// moves the focus.
			if(InterpolType==0)//TM
			{
				Modbus_Poll.modbus.SetTimeout(2);
				buttonInterpolTM_Backup_Click(sender,e);
				Modbus_Poll.modbus.ResetTimeout();
			}
			else if(InterpolType==1)//RH
			{
				Modbus_Poll.modbus.SetTimeout(2);
				buttonInterpolRH_Backup_Click(sender,e);
				Modbus_Poll.modbus.ResetTimeout();
			}
			else if(InterpolType==2)//RH_RF
			{
				Modbus_Poll.modbus.SetTimeout(2);
				buttonInterpolRH_Backup_Click(sender,e);
				Modbus_Poll.modbus.ResetTimeout();
			}
			textBoxLinearValue.Focus();
		}

		////////////////////////////////////////////////////////////////////////////
		// Factory Ex Function
		////////////////////////////////////////////////////////////////////////////

        private void buttonFatResetCalib_Click(object sender, EventArgs e)
        {
			// Shows the status text for the result of the copy, with a beep on failure.
			if(!Ctrl_Profile.ThsController.ths_factory_copy_to_user())
			{
				Ctrl_Profile.ThsController.ctrlStatus="Calib Data Restore Error";
				System.Media.SystemSounds.Beep.Play();
			}
			else
				Ctrl_Profile.ThsController.ctrlStatus="Calib Data Restored";
			updateStatusLabel();
		}

		private string stringToSqlString(string s)
		{
			// Wraps text as an SQL string literal and doubles any embedded single quote, so it's
			// becomes 'it''s'. Null is written as ''.
			return "'"+(s??"").Replace("'","''")+"'";
		}
		// Button: open to set xls which recorder info written to
		private void buttonInfo_Open_Click(object sender, EventArgs e)
		{
			// https://msdn.microsoft.com/zh-cn/library/system.windows.forms.savefiledialog(v=vs.110).aspx
			SaveFileDialog sfd=new SaveFileDialog();
			sfd.InitialDirectory=Directory.GetCurrentDirectory();
			sfd.Filter="xls files (*.xls)|*.xls|All files (*.*)|*.*";
			sfd.FilterIndex=1;
			sfd.RestoreDirectory=true;
			sfd.CheckFileExists=false;//false to disable prompt overwrite when use exist file
			if(sfd.ShowDialog()==DialogResult.OK)
			{
				// The chosen path is saved to the ini file first, then the first row is written
				// straight away.
				ExcelFilePath=sfd.FileName;
				ini_store_excel_filename();//set+store
				buttonInfo_Write_Click(sender,e);
			}
		}

		// Button: write info to xls
		private void buttonInfo_Write_Click(object sender, EventArgs e)
		{
			// Disabled while the row is gathered and inserted, and enabled again at the end.
			buttonInfo_Write.Enabled=false;
			// An empty path falls back to ExcelName in the current directory.
			if(ExcelFilePath=="")//in case use disable "Config -> Dialog" to choose path, whether ini record is validate or not
			{
				ExcelFilePath=Path.Combine(Directory.GetCurrentDirectory(),ExcelName);
			}

			// Each element of devData is one SQL value fragment in column order, so the count and
			// order must match the sheet's columns.
			string[] devData=new string[100];
			// Every register buffer starts as 0xFFFF, which the formatters below write as an empty
			// cell '', so an entry still holding 0xFFFF after the read becomes blank.
			ushort[] regX6=new ushort[6]{ 0xFFFF,0xFFFF,0xFFFF,0xFFFF,0xFFFF,0xFFFF };
			Modbus_Poll.modbus.ReadUInt16(Ctrl_Profile.ThsController.unitTargetStationID,Regs.DegCelsiusADC_board,6,ref regX6);
			ushort[] regX4=new ushort[4]{ 0xFFFF,0xFFFF,0xFFFF,0xFFFF };
			Modbus_Poll.modbus.ReadUInt16(Ctrl_Profile.ThsController.unitTargetStationID,Regs.Out1VoltageDAC,4,ref regX4);
			ushort[] reg24=new ushort[24]{ 0xFFFF,0xFFFF,0xFFFF,0xFFFF,0xFFFF,0xFFFF,0xFFFF,0xFFFF,0xFFFF,0xFFFF,0xFFFF,0xFFFF,
										0xFFFF,0xFFFF,0xFFFF,0xFFFF,0xFFFF,0xFFFF,0xFFFF,0xFFFF,0xFFFF,0xFFFF,0xFFFF,0xFFFF };
			Modbus_Poll.modbus.ReadUInt16(Ctrl_Profile.ThsController.unitTargetStationID,Regs.OutVoltageDAC_2nd,24,ref reg24);

			// Label text goes through stringToSqlString to become a quoted literal. The labels at
			// 12 to 14 and the DAC labels are inserted as they stand.
			devData[ 0] = stringToSqlString(labelInfo_SerialNo.Text);
			devData[ 1] = stringToSqlString(labelInfo_ModelName.Text);
			devData[ 2] = stringToSqlString(labelInfo_FwVer.Text);
			devData[ 3] = stringToSqlString(labelInfo_FwChkSum.Text);
			devData[ 4] = stringToSqlString(labelInfo_485.Text);
			devData[ 5] = stringToSqlString(labelInfo_DP.Text);
			devData[ 6] = stringToSqlString(labelInfo_SensorType.Text);
			// The range values are numbers written without quotes, taken in the order 1, 0, 3, 2.
			devData[ 7] = Ctrl_Profile.ThsController.factoryMeasRange[1].ToString();
			devData[ 8] = Ctrl_Profile.ThsController.factoryMeasRange[0].ToString();
			devData[ 9] = Ctrl_Profile.ThsController.factoryMeasRange[3].ToString();
			devData[10] = Ctrl_Profile.ThsController.factoryMeasRange[2].ToString();
			devData[11] = stringToSqlString(labelInfo_RHCalDate.Text);
			devData[12] = labelInfo_H_L_Humidity.Text;
			devData[13] = labelInfo_H_L_Period.Text;
			devData[14] = labelInfo_H_L_Tadc.Text;
			devData[15] = ushort_div_100(regX6[3]);
			devData[16] = labelInfo_H_H_Humidity.Text;
			devData[17] = labelInfo_H_H_Period.Text;
			devData[18] = labelInfo_H_H_Tadc.Text;
			devData[19] = ushort_div_100(regX6[2]);
			devData[20] = labelInfo_T_L_Temperature.Text;
			devData[21] = labelInfo_T_L_Tadc.Text;
			devData[22] = ushort_div_100(regX6[5]);
			devData[23] = labelInfo_T_H_Temperature.Text;
			devData[24] = labelInfo_T_H_Tadc.Text;
			devData[25] = ushort_div_100(regX6[4]);
			// When regX6[0] is unset, columns 26 and 27 are both blank, so regX6[1] is written
			// only together with regX6[0].
			if(regX6[0]==0xFFFF)
			{
				devData[26] = "''";
				devData[27] = "''";
			}
			else
			{
				devData[26] = ushort_div_100(regX6[1]);
				devData[27] = ushort_to_string(regX6[0]);
			}
			// Each DAC block is one label followed by four thousandths values from reg24; the raw
			// counts go in 48 to 59.
			devData[28] = labelInfo_DAC1_Volt.Text;
			devData[29] = ushort_div_1000(reg24[8]);
			devData[30] = ushort_div_1000(reg24[9]);
			devData[31] = ushort_div_1000(reg24[10]);
			devData[32] = ushort_div_1000(reg24[11]);
			devData[33] = labelInfo_DAC1_Curr.Text;
			devData[34] = ushort_div_1000(reg24[12]);
			devData[35] = ushort_div_1000(reg24[13]);
			devData[36] = ushort_div_1000(reg24[14]);
			devData[37] = ushort_div_1000(reg24[15]);
			devData[38] = labelInfo_DAC2_Volt.Text;
			devData[39] = ushort_div_1000(reg24[16]);
			devData[40] = ushort_div_1000(reg24[17]);
			devData[41] = ushort_div_1000(reg24[18]);
			devData[42] = ushort_div_1000(reg24[19]);
			devData[43] = labelInfo_DAC2_Curr.Text;
			devData[44] = ushort_div_1000(reg24[20]);
			devData[45] = ushort_div_1000(reg24[21]);
			devData[46] = ushort_div_1000(reg24[22]);
			devData[47] = ushort_div_1000(reg24[23]);
			devData[48] = ushort_to_string(regX4[0]);
			devData[49] = ushort_to_string(regX4[2]);
			devData[50] = ushort_to_string(reg24[ 0]);
			devData[51] = ushort_to_string(reg24[ 1]);
			devData[52] = ushort_to_string(reg24[ 2]);
			devData[53] = ushort_to_string(reg24[ 3]);
			devData[54] = ushort_to_string(regX4[1]);
			devData[55] = ushort_to_string(regX4[3]);
			devData[56] = ushort_to_string(reg24[ 4]);
			devData[57] = ushort_to_string(reg24[ 5]);
			devData[58] = ushort_to_string(reg24[ 6]);
			devData[59] = ushort_to_string(reg24[ 7]);

			// Columns 60 onward are filled from the calibration tables. The array length
			// 100 must cover everything written from 80 on.
			ModbusToDataArray(true,ref devData,60);
			ModbusToDataArray(false,ref devData,80);
			// The result is not checked here, because excel_open_insert reports its own failures
			// in a message box.
			excel_open_insert(ExcelFilePath,DataType,devData);

			buttonInfo_Write.Enabled=true;
		}
			
		/// <summary>
		/// The register is read as signed hundredths, so 2550 gives '25.50' and 65436 (that is,
		/// -100) gives '-1.00'. The raw value 0xFFFF always means blank, never -0.01.
		/// </summary>
		private string ushort_div_100(ushort value)
		{
			if(value==0xFFFF)return "''";
			return "'"+((short)(value)/100f).ToString("F2")+"'";
		}

		private string ushort_div_1000(ushort value)
		{
			if(value==0xFFFF)return "''";
			// F3 keeps the three decimals of the thousandths value, e.g. 1234 becomes '1.234'.
			return "'"+((short)(value)/1000f).ToString("F3")+"'";
		}

		/// <summary>
		/// Unsigned, so 300 becomes '300'.
		/// </summary>
		private string ushort_to_string(ushort value)
		{
			if(value==0xFFFF)return "''";
			return "'"+value.ToString()+"'";
		}

		// Excel access
		private bool excel_open_insert(string FileName,string[] FieldNameAndType,string[] data)
		{
			// Targets .xls through Jet 4.0. HDR=Yes treats the first row as column names. The
			// extended properties are single-quoted so their inner semicolons stay within one
			// connection-string value.
			string sExcel;
			sExcel="'Excel 8.0;";
			sExcel+="HDR=Yes;IMEX=0';";//in general, it not need tell IMEX for no fixing needed
			string csPath="Data Source="+FileName+";Provider=Microsoft.Jet.OLEDB.4.0;Extended Properties="+sExcel;
			try
			{
				using(OleDbConnection conn=new OleDbConnection(csPath))
				{
					conn.Open();
					bool bExist=false;//sheet exist or not
					// Column 2 of the Tables schema is TABLE_NAME, and a worksheet is listed as
					// its name followed by "$".
					using(DataTable dataTable=conn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables,null))
					{
						int tableCount=dataTable.Rows.Count;//the count of sheet, if name of sheet1 is "asdf camera", count=2, if name of sheet1 is "Sheet1", count=1
						for(int i=0;i<tableCount;i++)
						{
							string sheetName=dataTable.Rows[i][2].ToString().Trim();
							if(sheetName==SheetName+"$")//the sheet has set
							{
								bExist=true;
								break;
							}
						}
						string fieldNameAndType=""; bool bIdx=true;//index table definition
						// For a new sheet, the FieldNameAndType entries are joined with commas
						// into CREATE TABLE. The sheet is named without "$", while the INSERT
						// below addresses it with "$".
						if(!bExist)//sheet not exist yet
						{
							foreach(string node in FieldNameAndType)//form request
							{
								if(!bIdx)
									fieldNameAndType+=",";
								else bIdx=false;
								fieldNameAndType+=node;//such "[Col1] Number,[Col2] ..."
							}
							string strSql="CREATE TABLE ["+SheetName+"] ("+fieldNameAndType+")";//create a sheet request
							using(OleDbCommand cmd=new OleDbCommand(strSql,conn))
							{
								cmd.ExecuteNonQuery();//carry out create request
							}
						}
						//insert data to sheet
						fieldNameAndType=""; bIdx=true;
						// A value of N/A, quoted or not, stops the insert. A sheet created just
						// above is kept, but it gets no row.
						foreach(string node in data)//form request
						{
							if(node=="N/A" || node=="'N/A'")
							{
								MessageBox.Show("Data Field Invalid, Data not Log","Data Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
								return false;
							}
							if(!bIdx)
								fieldNameAndType+=",";
							else bIdx=false;
							fieldNameAndType+=node;
						}
						// Appends one row. The VALUES list must hold as many entries as the sheet
						// has columns.
						string strSql2="INSERT INTO ["+SheetName+"$] VALUES("+fieldNameAndType+")";
						using(OleDbCommand cmd=new OleDbCommand(strSql2,conn))
						{
							cmd.ExecuteNonQuery();//carry out insert request
						}
					}
				}
			}
			catch(Exception)
			{
				// Any error from opening, the schema read, CREATE or INSERT ends up here and
				// returns false.
				MessageBox.Show("Create MS Excel File Error, Data not log","OLEDB Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return false;
			}
			return true;
		}

        private void ini_update_excel_filename()
        {
			// settings reading from the ini file
			Ini.IniFile ini=new Ini.IniFile(Ctrl_Profile.ThsController.FileNameIni);//check if exist, or return empty
			string path=ini.IniReadValue("FILE","InfoExcel");
			// An empty ini value means no path has been stored yet.
			if(path=="")
			{
				ExcelFilePath=Path.Combine(Directory.GetCurrentDirectory(),ExcelName);//default path under software folder
			}
			else
				ExcelFilePath=path;

		}

		private void ini_store_excel_filename()
        {
			// settings saving on the ini file
			Ini.IniFile ini=new Ini.IniFile(Ctrl_Profile.ThsController.FileNameIni);
			// Stores the path that ini_update_excel_filename reads back.
			ini.IniWriteValue("FILE","InfoExcel",ExcelFilePath);

		}

		////////////////////////////////////////////////////////////////////////////
		// Validation_textbox
		////////////////////////////////////////////////////////////////////////////

		public void validation_textbox_float_keydown(object sender,KeyEventArgs e)
		{
			// The flag is cleared on every KeyDown. WinForms raises KeyPress after KeyDown for
			// character keys, so the KeyPress handler sees this decision.
			validation_textbox_NonNumberEntered = false;
			// 48 to 57 are the key codes of the top-row digits.
			if(e.KeyValue>=48 && e.KeyValue<=57)// compare to key value, cause/effect shift,control?
			{
				return;
			}
			// 96 to 105 are the numpad digit key codes.
			if(e.KeyValue>=(int)'0'+48 && e.KeyValue<=(int)'9'+48)// numpad
			{
				return;
			}
			int idx=0;
			string str="";
			if(sender is TextBox)
			{
				TextBox te=(TextBox)sender;
				idx=te.SelectionStart;
				str=te.Text;
			}
			else if(sender is NumericUpDown)
			{
				NumericUpDown ud=(NumericUpDown)sender;
				// A NumericUpDown has no caret of its own, so the caret position is taken from its
				// inner edit box, Controls[1].
				TextBoxBase cText=ud.Controls[1] as TextBoxBase;
				idx=cText.SelectionStart;
				str=ud.Text;//could directly use n.Text
			}

			// Enter is refused on text that is no number (empty, or only a sign or a point), so the
			// Convert in KeyPress never receives one.
			if (e.KeyValue==(int)'\r')// the 'Enter' key 
			{
				float number;
				if(!float.TryParse(str,out number))
					validation_textbox_NonNumberEntered=true;
			}
			else if (e.KeyCode==Keys.Subtract || e.KeyCode==Keys.OemMinus )// the '-' key, completely no difference if use e.KeyValue
			{
				// A sign is allowed only at caret position 0 and only when the text has no sign
				// yet: "12" with the caret at 0 accepts '-', "-12" does not.
				if(str.IndexOf('-')>=0 || str.IndexOf('+')>=0 || idx!=0)
					validation_textbox_NonNumberEntered=true;
			}
			else if (e.KeyCode==Keys.Add || e.KeyCode==Keys.Oemplus )// the '+' key
			{
				if(str.IndexOf('-')>=0 || str.IndexOf('+')>=0 || idx!=0)
					validation_textbox_NonNumberEntered=true;
			}
			else if (e.KeyValue==(int)'\b')// Backspace
			{
				// Backspace is refused only on empty text.
				if(str=="")
					validation_textbox_NonNumberEntered=true;
			}
			else if (e.KeyCode==Keys.OemPeriod || e.KeyCode==Keys.Decimal)// the "." key (decimal is numpad)
			{
				// Only one decimal point is allowed.
				if(str.IndexOf('.')!=-1)
					validation_textbox_NonNumberEntered=true;
			}
			else
			{
				// Only KeyPress acts on this flag, and keys such as Delete or the arrows raise no
				// KeyPress, so they still work.
				validation_textbox_NonNumberEntered=true;
			}
		}

		/// <summary>
		/// done and value are set only when Enter is pressed on accepted text; any other accepted
		/// key leaves done false.
		/// </summary>
		public void validation_textbox_float_KeyPress(object sender,KeyPressEventArgs e,ref bool done,ref float value)
		{
			done=false;
			if(validation_textbox_NonNumberEntered)
			{
				e.Handled=true;
				return;
			}
			if(e.KeyChar=='\r')// the 'Enter' key 
			{
				string str="";
				if(sender is TextBox)
				{
					TextBox te=(TextBox)sender;
					str=te.Text;
				}
				else if(sender is NumericUpDown)
				{
					NumericUpDown ud=(NumericUpDown)sender;
					str=ud.Text;
				}
				// The KeyDown check already refused text that does not parse, so this conversion
				// gets a number, parsed with the same current culture.
				value=Convert.ToSingle(str);done=true;//no need check boundary, NumericUpDown will fix take up in/down in LeaveData()
			}
		}

		public void validation_textbox_int_keydown(object sender,KeyEventArgs e)
		{
			validation_textbox_NonNumberEntered=false;
			if(e.KeyValue>=48 && e.KeyValue<=57)
			{
				return;
			}
			if(e.KeyValue>=(int)'0'+48 && e.KeyValue<=(int)'9'+48)// numpad
			{
				return;
			}
			int idx=0;
			string str="";
			if(sender is TextBox)
			{
				TextBox te=(TextBox)sender;
				idx=te.SelectionStart;
				str=te.Text;
			}
			else if(sender is NumericUpDown)
			{
				NumericUpDown ud=(NumericUpDown)sender;
				TextBoxBase cText=ud.Controls[1] as TextBoxBase;
				idx=cText.SelectionStart;
				str=ud.Text;//could directly use n.Text
			}

			// Enter is refused on text that is no number, as in the float variant.
			if (e.KeyValue==(int)'\r')// the 'Enter' key 
			{
				int number;
				if(!int.TryParse(str,out number))
					validation_textbox_NonNumberEntered=true;
			}
			else if (e.KeyCode==Keys.Subtract || e.KeyCode==Keys.OemMinus )// the '-' key, completely no difference if use e.KeyValue
			{
				if(str.IndexOf('-')>=0 || str.IndexOf('+')>=0 || idx!=0)
					validation_textbox_NonNumberEntered=true;
			}
			else if (e.KeyCode==Keys.Add || e.KeyCode==Keys.Oemplus )// the '+' key
			{
				if(str.IndexOf('-')>=0 || str.IndexOf('+')>=0 || idx!=0)
					validation_textbox_NonNumberEntered=true;
			}
			else if (e.KeyValue==(int)'\b')// Backspace
			{
				if(str=="")
					validation_textbox_NonNumberEntered=true;
			}
			else if (e.KeyCode==Keys.OemPeriod || e.KeyCode==Keys.Decimal)// the "." key (decimal is numpad)
			{
				// An integer box refuses the decimal point in every case.
				validation_textbox_NonNumberEntered=true;
			}
			else//no such keys
			{
				validation_textbox_NonNumberEntered=true;
			}
		}

		public void validation_textbox_int_KeyPress(object sender,KeyPressEventArgs e,ref bool done,ref int value)
		{
			done=false;
			if(validation_textbox_NonNumberEntered)
			{
				e.Handled=true;
				return;
			}
			if(e.KeyChar=='\r')// the 'Enter' key 
			{
				string str="";
				if(sender is TextBox)
				{
					TextBox te=(TextBox)sender;
					str=te.Text;
				}
				else if(sender is NumericUpDown)
				{
					NumericUpDown ud=(NumericUpDown)sender;
					str=ud.Text;
				}
				// Integer text here already passed int.TryParse in KeyDown.
				value=Convert.ToInt32(str);done=true;//no need check boundary, NumericUpDown will fix take up in/down in LeaveData()
			}
		}

        ////////////////////////////////////////////////////////////////////////////
        // Plotter
        ////////////////////////////////////////////////////////////////////////////

        private void plot_buttonClear_Click(object sender, EventArgs e)
        {
			plot_clear();
		}

        private void plot_buttonLineType_Click(object sender, EventArgs e)
        {
			plot_chart_type_sw();
		}

        /// <summary>
        /// Cycles the selected channel from 0 to _plot_channel_num-1; the label is one-based, so
        /// index 2 shows OUT3.
        /// </summary>
        private void plot_buttonChName_Click(object sender, EventArgs e)
        {
			plot_app_ch_name_idx++;
			if(plot_app_ch_name_idx>=_plot_channel_num)plot_app_ch_name_idx=0;
			plot_buttonChName.Text="OUT"+(plot_app_ch_name_idx+1).ToString();
		}

        private void plot_buttonChColor_Click(object sender, EventArgs e)
        {
			// The new colour applies to the channel last chosen with the channel button.
			DialogResult res=plot_colorDialogLine.ShowDialog();
			if(res==DialogResult.OK)
			{
				plot_change_channel_color(plot_app_ch_name_idx,plot_colorDialogLine.Color);
			}
		}

        private void plot_buttonAxis2_Click(object sender, EventArgs e)
        {
			// plot_buttonYTitle_Click toggles plot_app_y_title, so each branch first sets the
			// opposite of the state it wants.
			plot_app_secondary_axis=!plot_app_secondary_axis;
			if(plot_app_secondary_axis)
			{
				// off main axis title
				plot_app_y_title=false;
				// false toggles to true, so with the secondary axis on, the main Y title ends up
				// on and its button stays enabled.
				plot_buttonYTitle_Click(null,null);
				plot_buttonYTitle.Enabled=true;
			}
			else
			{
				if(_plot_channel_num>1)//for secondary axis on, Y title for main axis must "off", force to "on" for >1 channel ("off" when main/2nd axis ch num)
				{
					plot_app_y_title=true;
					// true toggles to false: with more than one channel the title ends up off and
					// its button is disabled.
					plot_buttonYTitle_Click(null,null);
					plot_buttonYTitle.Enabled=false;
				}
				else
				{
					plot_app_y_title=false;
					plot_buttonYTitle_Click(null,null);
					plot_buttonYTitle.Enabled=true;
				}
			}
			// Applied after the title state so the axis and the title agree.
			plot_axis_y2(plot_app_secondary_axis);
			plot_buttonAxis2.Text="AxisY2 ("+(plot_app_secondary_axis ? "ON" : "OFF")+")";
		}

		private void plot_buttonYTitle_Click(object sender, EventArgs e)
		{
			plot_app_y_title=!plot_app_y_title;
			plot_axis_y_title(plot_app_y_title);
			plot_buttonYTitle.Text="Y Title ("+(plot_app_y_title ? "ON" : "OFF")+")";
		}

        private void plot_buttonXTitle_Click(object sender, EventArgs e)
        {
			plot_app_x_title=!plot_app_x_title;
			plot_axis_x_title(plot_app_x_title);
			plot_buttonXTitle.Text="X Title ("+(plot_app_x_title ? "ON" : "OFF")+")";
		}

		private void plot_buttonLegend_Click(object sender, EventArgs e)
        {
			plot_app_legend=!plot_app_legend;
			plot_legend(plot_app_legend);
			plot_buttonLegend.Text="Legend ("+(plot_app_legend ? "ON" : "OFF")+")";
		}

        private void plot_buttonSnapshot_Click(object sender, EventArgs e)
        {
			plot_export_to_clipboard();
		}

        private void plot_buttonExport_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd=new SaveFileDialog();
			// Starts the dialog in the user's application-data folder.
			sfd.InitialDirectory=Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
			sfd.Filter="csv files (*.csv)|*.csv|txt files (*.txt)|*.txt|All files (*.*)|*.*";
			sfd.FilterIndex=1;
			sfd.RestoreDirectory=true;
			sfd.CheckFileExists=false;//false to disable prompt overwrite when use exist file
			if(sfd.ShowDialog()==DialogResult.OK)
			{
				plot_export_to_file2(sfd.FileName);
			}
		}

        private void plot_buttonLog_Click(object sender, EventArgs e)
        {
			plot_app_log=!plot_app_log;
			if(plot_app_log)
			{
				SaveFileDialog sfd=new SaveFileDialog();
				sfd.InitialDirectory=Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
				sfd.Filter="csv files (*.csv)|*.csv|txt files (*.txt)|*.txt|All files (*.*)|*.*";
				sfd.FilterIndex=1;
				sfd.RestoreDirectory=true;
				sfd.CheckFileExists=false;//false to disable prompt overwrite when use exist file
				if(sfd.ShowDialog()==DialogResult.OK)
				{
					// Logging stays on only if the file opens. Cancelling the dialog or a failed
					// open leaves it off.
					plot_app_log=plot_log_open2(sfd.FileName);
					if(plot_app_log)
					{
						// backup ctrlLock state and lock it
						plot_logger_lock_tab_state=LockTabStripMenuItem.CheckState;
						LockTabStripMenuItem.CheckState=CheckState.Checked;
					}
				}
				else
				{
					plot_app_log=false;
				}
			}
			else
			{
				// Closes the log, and the saved lock state is then put back.
				plot_log_close2();
				// restore ctrlLock state
				LockTabStripMenuItem.CheckState=plot_logger_lock_tab_state;
			}
			plot_buttonLog.Text="LOG ("+(plot_app_log ? "ON" : "OFF")+")";
		}
		
        private void plot_trackBarXZoom_ValueChanged(object sender, EventArgs e)
        {
			plot_scale_view_x_id(plot_trackBarXZoom.Value);
			// The trackbar value indexes PLOT_ZOOM_AXISX_LABEL, so the trackbar range must stay
			// within that array.
			plot_labelXZoom.Text=PLOT_ZOOM_AXISX_LABEL[plot_trackBarXZoom.Value];
		}

        private void plot_trackBarYZoom_ValueChanged(object sender, EventArgs e)
        {
			// Stops re-entry during start-up and while code itself sets the range boxes; their
			// ValueChanged handlers call back into this one.
			if(!_plot_init || _plot_direct_set_text)return;

			// Value 2 is the custom range, which enables both boxes. The other values disable
			// them.
			if(plot_trackBarYZoom.Value==2)
			{
				plot_numericUpDownYLower.Enabled=true;
				plot_numericUpDownYUpper.Enabled=true;
				if(plot_numericUpDownYUpper.Text=="")
				{
					MessageBox.Show("Axis Y Maximum Can Not Empty","ERROR",MessageBoxButtons.OK,MessageBoxIcon.Error);
					// Setting Value raises ValueChanged again, so this handler runs once more with
					// the automatic type.
					plot_trackBarYZoom.Value=1;// to auto type
					return;
				}
				if(plot_numericUpDownYLower.Text=="")
				{
					MessageBox.Show("Axis Y Minimum Can Not Empty","ERROR",MessageBoxButtons.OK,MessageBoxIcon.Error);
					plot_trackBarYZoom.Value=1;// to auto type
					return;
				}
				if(_plot_scale_view_y_max<=_plot_scale_view_y_min)//check scale range min/max here to avoid invalid user custom range for axis y
				{
					// Puts back the last range, with the guard set so the boxes' ValueChanged
					// handlers return at the guard instead of validating again.
					_plot_scale_view_y_max=_plot_scale_view_y_max_last;
					_plot_scale_view_y_min=_plot_scale_view_y_min_last;
					_plot_direct_set_text=true;
					plot_numericUpDownYLower.Value=(decimal)_plot_scale_view_y_min;
					plot_numericUpDownYUpper.Value=(decimal)_plot_scale_view_y_max;
					_plot_direct_set_text=false;
					// msgbox alert invalid range
					if(!_plot_scale_view_y_range_error)
					{
						_plot_scale_view_y_range_error=true;
						Thread thrMsgBox=
						new Thread(()=>{ MessageBox.Show("Axis Y Maximum Can Not Less Then Minimum","ERROR",MessageBoxButtons.OK,MessageBoxIcon.Error);_plot_scale_view_y_range_error=false; });
						thrMsgBox.IsBackground = true; //Make sure thread won't keep the process running 
						thrMsgBox.Start();
					}
					return;
				}
				// adjust increment
				{
					int grid_idx=0;
					// grid_idx indexes the increment and decimals tables for the current span. The boxes
					// are only changed when the grid index moves.
					plot_get_formatter(_plot_scale_view_y_max-_plot_scale_view_y_min,ref grid_idx);
					// Increment and decimal places change only when the span falls into a
					// different grid step.
					if(_plot_scale_grid_idx!=grid_idx)
					{
						_plot_direct_set_text=true;
						plot_numericUpDownYUpper.Increment=_plot_grid_format_increment[grid_idx];
						plot_numericUpDownYUpper.DecimalPlaces=_plot_grid_format_decimals[grid_idx];
						plot_numericUpDownYLower.Increment=_plot_grid_format_increment[grid_idx];
						plot_numericUpDownYLower.DecimalPlaces=_plot_grid_format_decimals[grid_idx];
						_plot_direct_set_text=false;
					}
						_plot_scale_grid_idx=grid_idx;
				}
			}
			else
			{
				plot_numericUpDownYLower.Enabled=false;
				plot_numericUpDownYUpper.Enabled=false;
			}

			// Without data, only the chosen type is stored, to be applied when the plot has data.
			if(!_plot_empty)
			{
				plot_scale_view_y_id(plot_trackBarYZoom.Value);
			}
			else
			{
				_plot_scale_view_y_type=plot_trackBarYZoom.Value;// auto type, lower bound=0, upper bound=0, otherwise adjust
			}

			// The trackbar value also indexes PLOT_ZOOM_AXISY_LABEL.
			plot_labelYZoom.Text=PLOT_ZOOM_AXISY_LABEL[plot_trackBarYZoom.Value];
		}

        private void plot_numericUpDownYLower_KeyDown(object sender, KeyEventArgs e)
        {
			validation_textbox_float_keydown(sender,e);
		}

        private void plot_numericUpDownYLower_KeyPress(object sender, KeyPressEventArgs e)
        {
			// done and value are discarded here; the new bound takes effect through ValueChanged.
			bool done=false;float value=0;
			validation_textbox_float_KeyPress(sender,e,ref done,ref value);
		}

		// since double range is larger than decimal in .NET, we need to use a series of variables to keep the correct value.
		private void plot_numericUpDownYLower_ValueChanged(object sender, EventArgs e)
		{
			NumericUpDown te=(NumericUpDown)sender;
			// Stores the lower bound and runs the Y trackbar handler again, which checks the range
			// and applies it.
			_plot_scale_view_y_min=(double)te.Value;
			plot_trackBarYZoom_ValueChanged(null,null);
		}

        private void plot_numericUpDownYUpper_KeyDown(object sender, KeyEventArgs e)
        {
			validation_textbox_float_keydown(sender,e);
		}

        private void plot_numericUpDownYUpper_KeyPress(object sender, KeyPressEventArgs e)
        {
			bool done=false;float value=0;
			validation_textbox_float_KeyPress(sender,e,ref done,ref value);
		}

		// since double range is larger than decimal in .NET, we need to use a series of variables to keep the correct value.
		private void plot_numericUpDownYUpper_ValueChanged(object sender, EventArgs e)
		{
			NumericUpDown te=(NumericUpDown)sender;
			// Stores the upper bound. While the guard is set, the trackbar handler returns at once
			// and only this field changes.
			_plot_scale_view_y_max=(double)te.Value;
			plot_trackBarYZoom_ValueChanged(null,null);
		}
    }
}
