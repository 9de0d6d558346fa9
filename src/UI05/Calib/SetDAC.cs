/*
 * Lets the user edit the factory DAC calibration points held in
 * ThsController.factoryCalibDacPoints and write them to the profile's DAC section. Grid row n is
 * point n, column 1 is the volt code and column 2 the current code. OK first checks every cell,
 * writes only when all cells pass, then reloads the points. Cancel or Esc writes nothing.
 */
using System;
using System.Windows.Forms;
using Ctrl_Profile;

namespace UI05.Calib
{
    /// <summary>
    /// DAC calibration points dialog (File ▸ Set DAC Calib Points). It edits the DAC codes of the
    /// volt and current points as ThsController.LoadDACPoints loaded them, and on OK saves them to
    /// the profile file and loads them again.
    /// </summary>
    public class SetDAC : Form
    {
        private System.ComponentModel.IContainer components = null;

        private DataGridView dataGridViewDac;
        private DataGridViewTextBoxColumn ColumnPoint;
        private DataGridViewTextBoxColumn ColumnVolt;
        private DataGridViewTextBoxColumn ColumnCurrent;
        private Button buttonOK;
        private Button buttonCancel;

        /// <summary>
        /// Profile keys of each type (column 1 = volt, 2 = current), followed by the point index.
        /// </summary>
        string[] keys = { "V", "C" };

        public SetDAC()
        {
            InitializeComponent();
            // Labels are 1-based ("P1", "P2"), while the profile keys written in buttonOK_Click
            // use the 0-based index, so row P1 is stored under "V0" and "C0".
            for (int point = 0; point < ThsController.factoryCalibDacPointMax; point++)
            {
                dataGridViewDac.Rows.Add("P" + (point + 1),
                    ThsController.factoryCalibDacPoints[0, point].ToString(),
                    ThsController.factoryCalibDacPoints[1, point].ToString());
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Commits a cell that is still being edited, so its typed text is in Value before it
            // is read.
            dataGridViewDac.EndEdit();
            // Parsed values go into a fresh array, so a bad cell found later leaves the profile
            // untouched.
            ushort[,] dac = new ushort[2, ThsController.factoryCalibDacPointMax];
            for (int point = 0; point < ThsController.factoryCalibDacPointMax; point++)
            {
                for (int type = 0; type < 2; type++)
                {
                    DataGridViewCell cell = dataGridViewDac.Rows[point].Cells[type + 1];
                    // 65535 marks an empty point on the unit, so it is no code.
                    if (!ushort.TryParse(Convert.ToString(cell.Value).Trim(), out dac[type, point]) || dac[type, point] == 0xFFFF)
                    {
                        // Moves the focus to the first bad cell. The return keeps the dialog open
                        // with every edit in place.
                        dataGridViewDac.CurrentCell = cell;
                        MessageBox.Show("Invalid DAC value, enter a number from 0 to 65534.", "Set DAC Calib Points", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }
            Ini.IniFile ini = new Ini.IniFile(ThsController.FileNameIni);
            for (int point = 0; point < ThsController.factoryCalibDacPointMax; point++)
            {
                for (int type = 0; type < 2; type++)
                {
                    // For example, type 1 at point 2 writes key "C2" under section "DAC".
                    ini.IniWriteValue("DAC", keys[type] + point, dac[type, point].ToString());
                }
            }
            // Reloads the profile, so ThsController holds the values as read back from the file
            // rather than the grid's text.
            ThsController.LoadDACPoints();
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dataGridViewDac = new System.Windows.Forms.DataGridView();
            this.ColumnPoint = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnVolt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnCurrent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDac)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewDac
            // 
            this.dataGridViewDac.AllowUserToAddRows = false;
            this.dataGridViewDac.AllowUserToDeleteRows = false;
            this.dataGridViewDac.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewDac.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDac.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnPoint,
            this.ColumnVolt,
            this.ColumnCurrent});
            this.dataGridViewDac.Location = new System.Drawing.Point(12, 12);
            this.dataGridViewDac.Name = "dataGridViewDac";
            this.dataGridViewDac.RowHeadersVisible = false;
            this.dataGridViewDac.Size = new System.Drawing.Size(306, 100);
            this.dataGridViewDac.TabIndex = 0;
            // 
            // ColumnPoint
            // 
            this.ColumnPoint.HeaderText = "Point";
            this.ColumnPoint.Name = "ColumnPoint";
            this.ColumnPoint.FillWeight = 50F;
            this.ColumnPoint.ReadOnly = true;
            // 
            // ColumnVolt
            // 
            this.ColumnVolt.HeaderText = "VOLT DAC";
            this.ColumnVolt.Name = "ColumnVolt";
            // 
            // ColumnCurrent
            // 
            this.ColumnCurrent.HeaderText = "CURR DAC";
            this.ColumnCurrent.Name = "ColumnCurrent";
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(50, 122);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(100, 30);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(180, 122);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 30);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // SetDAC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(330, 165);
            this.Controls.Add(this.dataGridViewDac);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetDAC";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Set DAC Calib Points";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDac)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
