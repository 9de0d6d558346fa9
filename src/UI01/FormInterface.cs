/*
 * Edits the serial link settings kept in ThsController's static fields. The constructor fills the
 * controls from those fields, and Load then marks the dialog as cancelled. Only the OK handler
 * writes the fields back, clears that mark and reopens the port through the shared Open/Close menu
 * item. Baud rate and frame type are chosen by list position, so one selected index picks matching
 * entries from the parallel arrays.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using Ctrl_Profile;

namespace UI01
{
    /// <summary>
    /// Port settings dialog (Interface ▸ Config). It shows the link settings held in ThsController
    /// and, on OK, stores the new ones there and reconnects through the Open/Close menu item
    /// handed over in ThsController.objectOpenMenuItem. portDialogCancelled stays set unless OK
    /// was chosen.
    /// </summary>
    public class FormInterface : Form
    {
        private System.ComponentModel.IContainer components = null;

        private Label labelPort;
        private ComboBox comboBoxPort;
        private Label labelBaudRate;
        private ComboBox comboBoxBaudRate;
        private Label labelDataType;
        private ComboBox comboBoxDataType;
        private Label labelStationID;
        private NumericUpDown numericUpDownStationID;
        private CheckBox checkBoxRS485;
        private Button buttonOK;
        private Button buttonCancel;

        /// <summary>
        /// The same lists, in the same order, as FormMain's baudrates and dataTypes; parities and
        /// stopBits follow dataTypes by index.
        /// </summary>
        int[] baudrates = { 9600, 19200, 38400, 57600, 115200 };
        string[] dataTypes = { "None-8Bit-1Stop", "None-8Bit-2Stop", "Even-8Bit-1Stop",
                               "Even-8Bit-2Stop", "Odd-8Bit-1Stop" , "Odd-8Bit-2Stop" };
        /// <summary>
        /// For example, index 3, "Even-8Bit-2Stop", gives Parity.Even here and StopBits.Two below.
        /// </summary>
        Parity[] parities = { Parity.None, Parity.None, Parity.Even, Parity.Even, Parity.Odd, Parity.Odd };
        StopBits[] stopBits = { StopBits.One, StopBits.Two, StopBits.One, StopBits.Two, StopBits.One, StopBits.Two };

        public FormInterface()
        {
            InitializeComponent();
            // Mono lists only the fixed serial devices, so the box stays editable for other paths.
            comboBoxPort.Items.AddRange(SerialPort.GetPortNames());
            comboBoxPort.Text = ThsController.portName;
            foreach (int rate in baudrates)
            {
                comboBoxBaudRate.Items.Add(rate.ToString());
            }
            // A stored rate not in the list gives -1 from IndexOf, so Math.Max selects the first
            // entry, 9600, and the box always has a selection for OK to read.
            comboBoxBaudRate.SelectedIndex = Math.Max(0, Array.IndexOf(baudrates, ThsController.portRate));
            comboBoxDataType.Items.AddRange(dataTypes);
            // The frame type falls back the same way: an unknown stored string selects
            // "None-8Bit-1Stop".
            comboBoxDataType.SelectedIndex = Math.Max(0, Array.IndexOf(dataTypes, ThsController.portDataType));
            // NumericUpDown throws on a Value outside its 1–247 range, so the stored station ID
            // must already lie in that range.
            numericUpDownStationID.Value = ThsController.unitTargetStationID;
            checkBoxRS485.Checked = ThsController.port485;
        }

        private void FormInterface_Load(object sender, EventArgs e)
        {
            // The caller clears the flag after the constructor; closing without OK counts as
            // Cancel.
            ThsController.portDialogCancelled = true;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            int type = comboBoxDataType.SelectedIndex;
            // A typed port name is only trimmed and is not checked against the listed ports.
            ThsController.portName = comboBoxPort.Text.Trim();
            ThsController.portRate = baudrates[comboBoxBaudRate.SelectedIndex];
            ThsController.portDataType = dataTypes[type];
            ThsController.portParity = parities[type];
            ThsController.portStopBits = stopBits[type];
            ThsController.unitTargetStationID = (byte)numericUpDownStationID.Value;
            ThsController.port485 = checkBoxRS485.Checked;
            // The menu item closes and opens the port as the user's clicks would, which keeps its
            // text, portOpen, the display timer and the title in step.
            if (ThsController.portOpen)
            {
                ThsController.objectOpenMenuItem.PerformClick();
            }
            // When the port was closed, only this click runs. When it was open, this click runs
            // only if the first one left portOpen false.
            if (!ThsController.portOpen)
            {
                ThsController.objectOpenMenuItem.PerformClick();
            }
            // This is the only place that clears the flag, so Cancel, Escape and the close box all
            // leave it set.
            ThsController.portDialogCancelled = false;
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

        /// <summary>
        /// DropDownList limits the baud and frame boxes to their listed entries, while the port box
        /// stays free text. AcceptButton and CancelButton bind Enter and Escape to OK and Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelPort = new System.Windows.Forms.Label();
            this.comboBoxPort = new System.Windows.Forms.ComboBox();
            this.labelBaudRate = new System.Windows.Forms.Label();
            this.comboBoxBaudRate = new System.Windows.Forms.ComboBox();
            this.labelDataType = new System.Windows.Forms.Label();
            this.comboBoxDataType = new System.Windows.Forms.ComboBox();
            this.labelStationID = new System.Windows.Forms.Label();
            this.numericUpDownStationID = new System.Windows.Forms.NumericUpDown();
            this.checkBoxRS485 = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStationID)).BeginInit();
            this.SuspendLayout();
            // 
            // labelPort
            // 
            this.labelPort.AutoSize = true;
            this.labelPort.Location = new System.Drawing.Point(12, 15);
            this.labelPort.Name = "labelPort";
            this.labelPort.Size = new System.Drawing.Size(32, 16);
            this.labelPort.TabIndex = 0;
            this.labelPort.Text = "Port";
            // 
            // comboBoxPort
            // 
            this.comboBoxPort.Location = new System.Drawing.Point(110, 12);
            this.comboBoxPort.Name = "comboBoxPort";
            this.comboBoxPort.Size = new System.Drawing.Size(160, 24);
            this.comboBoxPort.TabIndex = 1;
            // 
            // labelBaudRate
            // 
            this.labelBaudRate.AutoSize = true;
            this.labelBaudRate.Location = new System.Drawing.Point(12, 45);
            this.labelBaudRate.Name = "labelBaudRate";
            this.labelBaudRate.Size = new System.Drawing.Size(68, 16);
            this.labelBaudRate.TabIndex = 2;
            this.labelBaudRate.Text = "Baud Rate";
            // 
            // comboBoxBaudRate
            // 
            this.comboBoxBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBaudRate.Location = new System.Drawing.Point(110, 42);
            this.comboBoxBaudRate.Name = "comboBoxBaudRate";
            this.comboBoxBaudRate.Size = new System.Drawing.Size(160, 24);
            this.comboBoxBaudRate.TabIndex = 3;
            // 
            // labelDataType
            // 
            this.labelDataType.AutoSize = true;
            this.labelDataType.Location = new System.Drawing.Point(12, 75);
            this.labelDataType.Name = "labelDataType";
            this.labelDataType.Size = new System.Drawing.Size(76, 16);
            this.labelDataType.TabIndex = 4;
            this.labelDataType.Text = "Frame Type";
            // 
            // comboBoxDataType
            // 
            this.comboBoxDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDataType.Location = new System.Drawing.Point(110, 72);
            this.comboBoxDataType.Name = "comboBoxDataType";
            this.comboBoxDataType.Size = new System.Drawing.Size(160, 24);
            this.comboBoxDataType.TabIndex = 5;
            // 
            // labelStationID
            // 
            this.labelStationID.AutoSize = true;
            this.labelStationID.Location = new System.Drawing.Point(12, 105);
            this.labelStationID.Name = "labelStationID";
            this.labelStationID.Size = new System.Drawing.Size(68, 16);
            this.labelStationID.TabIndex = 6;
            this.labelStationID.Text = "Station ID";
            // 
            // numericUpDownStationID
            // 
            this.numericUpDownStationID.Location = new System.Drawing.Point(110, 102);
            this.numericUpDownStationID.Maximum = new decimal(new int[] { 247, 0, 0, 0 });
            this.numericUpDownStationID.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownStationID.Name = "numericUpDownStationID";
            this.numericUpDownStationID.Size = new System.Drawing.Size(70, 23);
            this.numericUpDownStationID.TabIndex = 7;
            this.numericUpDownStationID.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // checkBoxRS485
            // 
            this.checkBoxRS485.AutoSize = true;
            this.checkBoxRS485.Location = new System.Drawing.Point(110, 132);
            this.checkBoxRS485.Name = "checkBoxRS485";
            this.checkBoxRS485.Size = new System.Drawing.Size(70, 20);
            this.checkBoxRS485.TabIndex = 8;
            this.checkBoxRS485.Text = "RS-485";
            this.checkBoxRS485.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(40, 165);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(100, 30);
            this.buttonOK.TabIndex = 9;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(160, 165);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 30);
            this.buttonCancel.TabIndex = 10;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // FormInterface
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(290, 210);
            this.Controls.Add(this.labelPort);
            this.Controls.Add(this.comboBoxPort);
            this.Controls.Add(this.labelBaudRate);
            this.Controls.Add(this.comboBoxBaudRate);
            this.Controls.Add(this.labelDataType);
            this.Controls.Add(this.comboBoxDataType);
            this.Controls.Add(this.labelStationID);
            this.Controls.Add(this.numericUpDownStationID);
            this.Controls.Add(this.checkBoxRS485);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormInterface";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Interface Config";
            this.Load += new System.EventHandler(this.FormInterface_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStationID)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
