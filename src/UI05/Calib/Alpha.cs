/*
 * Lets the user read, write or reset one float setting at register 41024 on the Modbus station
 * whose ID is taken from Ctrl_Profile.ThsController at the moment of each click. Each button makes
 * its own call through the shared Modbus_Poll.modbus object and shows an error message box if that
 * call returns false. The form keeps no value of its own between clicks. The constructor does no
 * read, so the stored value is fetched only when Read or Reset is clicked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace UI05.Calib
{
    /// <summary>
    /// Reads, writes or resets the sensor alpha, a float at register 41024 on the target station
    /// from Ctrl_Profile.ThsController.
    /// </summary>
    public class Alpha : Form
    {
        private IContainer components;
        private Label label117;
        private Button buttonWrite;
        private Button buttonRead;
        private Button buttonReset;
        private TextBox textBoxAlpha;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Alpha));
            this.label117 = new Label();
            this.buttonWrite = new Button();
            this.buttonRead = new Button();
            this.buttonReset = new Button();
            this.textBoxAlpha = new TextBox();
            this.SuspendLayout();
            resources.ApplyResources(this.label117, "label117");
            this.label117.Name = "label117";
            resources.ApplyResources(this.buttonWrite, "buttonWrite");
            this.buttonWrite.Name = "buttonWrite";
            this.buttonWrite.UseVisualStyleBackColor = true;
            this.buttonWrite.Click += new EventHandler(this.buttonWrite_Click);
            resources.ApplyResources(this.buttonRead, "buttonRead");
            this.buttonRead.Name = "buttonRead";
            this.buttonRead.UseVisualStyleBackColor = true;
            this.buttonRead.Click += new EventHandler(this.buttonRead_Click);
            resources.ApplyResources(this.buttonReset, "buttonReset");
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.UseVisualStyleBackColor = true;
            this.buttonReset.Click += new EventHandler(this.buttonReset_Click);
            resources.ApplyResources(this.textBoxAlpha, "textBoxAlpha");
            this.textBoxAlpha.Name = "textBoxAlpha";
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.textBoxAlpha);
            this.Controls.Add(this.buttonReset);
            this.Controls.Add(this.buttonRead);
            this.Controls.Add(this.label117);
            this.Controls.Add(this.buttonWrite);
            this.Name = "Alpha";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public Alpha()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 讀取Sensor Alpha (41024)
        /// </summary>
        private void buttonRead_Click(object sender, EventArgs e)
        {
            // The value is shown only if ReadSingleFloat returns true; on failure the text box
            // keeps whatever it held before.
            float value = 0.0f;
            ushort _AlphaRegAddr = 41024;

            if (Modbus_Poll.modbus.ReadSingleFloat
                (
                    Ctrl_Profile.ThsController.unitTargetStationID,
                    _AlphaRegAddr,
                    ref value
                ))
            {
                // ToString uses the current culture, as float.TryParse in buttonWrite_Click does,
                // so the text shown uses the same decimal separator that the Write button expects.
                this.textBoxAlpha.Text = value.ToString();
            }
            else
            {
                MessageBox.Show
                    (
                        "Modbus Communication Error, Read Sensor Alpha Fail.",
                        "Modbus Error",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error
                    );
                return;
            }
        }

        /// <summary>
        /// Reset Sensor Alpha to 1 (41024 = 1)
        /// </summary>
        private void buttonReset_Click(object sender, EventArgs e)
        {
            ushort _AlphaRegAddr = 41024;

            if (!Modbus_Poll.modbus.WriteSingleFloat(
                    Ctrl_Profile.ThsController.unitTargetStationID,
                    _AlphaRegAddr,
                    1.0f
                ))
            { 
                MessageBox.Show
                    (
                        "Modbus Communication Error, Write Sensor Alpha Fail.",
                        "Modbus Error",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error
                    );
                return;
            }
            // Reads the register back after a successful write so the text box shows what the
            // station now holds; null sender and args are passed because buttonRead_Click uses
            // neither. If this read fails, the user sees a read error even though the write
            // succeeded.
            buttonRead_Click(null, null);
        }

        /// <summary>
        /// Write Sensor Alpha (41024)
        /// </summary>
        private void buttonWrite_Click(object sender, EventArgs e)
        {
            float value = 0.0f;
            // Parsing follows the current culture; if it fails, no Modbus call is made. A
            // successful write here is not read back, unlike Reset.
            if (float.TryParse(textBoxAlpha.Text, out value))
            { 
                ushort _AlphaRegAddr = 41024;
                if (!Modbus_Poll.modbus.WriteSingleFloat(
                        Ctrl_Profile.ThsController.unitTargetStationID,
                        _AlphaRegAddr,
                        value
                    ))
                {
                    MessageBox.Show
                        (
                            "Modbus Communication Error, Write Sensor Alpha Fail.",
                            "Modbus Error",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error
                        );
                    return;
                }
            }
            else
            {
                MessageBox.Show
                    (
                        "Invalid aplha number.",
                        "Input Error",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error
                    );
            }
        }
    }
}
