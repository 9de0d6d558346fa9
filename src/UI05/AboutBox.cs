/*
 * Shows the product name cut from the main window's title and, in a factory-capable build, a
 * one-way switch for factory mode. All the state it reads and writes is held in static fields of
 * ThsController, so the box keeps nothing of its own.
 */
using System;
using System.Windows.Forms;
using Ctrl_Profile;

namespace UI05
{
    /// <summary>
    /// About box: the program's name and version as the main window's title gives them. In a
    /// factory-capable build it also offers the switch into factory mode; the caller adds the
    /// factory pages once the box has closed.
    /// </summary>
    public class AboutBox : Form
    {
        private System.ComponentModel.IContainer components = null;

        private Label labelProduct;
        private Button buttonFactoryMode;
        private Button buttonOK;

        public AboutBox()
        {
            InitializeComponent();
            // The title is the name and version, then the connected station when a port is open.
            string title = ThsController.objectFormMain.Text;
            int station = title.IndexOf("  Station");
            // IndexOf gives -1 when no port is open, so the whole title is shown. For a title
            // "Tool 1.2  Station 3" the label shows "Tool 1.2".
            labelProduct.Text = station < 0 ? title : title.Substring(0, station);
            buttonFactoryMode.Visible = ThsController.factoryModeBuild;
            // The button is disabled once the flag is set, so reopening the box after the switch
            // offers nothing to press.
            buttonFactoryMode.Enabled = !ThsController.factoryModeEnabled;
        }

        private void buttonFactoryMode_Click(object sender, EventArgs e)
        {
            // Factory mode is only ever switched on; the pages it adds stay for the session.
            ThsController.factoryModeEnabled = true;
            buttonFactoryMode.Enabled = false;
        }

        /// <summary>
        /// This button is also the Accept and Cancel button, so Enter and Esc close the box the
        /// same way.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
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
            this.labelProduct = new System.Windows.Forms.Label();
            this.buttonFactoryMode = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelProduct
            // 
            this.labelProduct.Location = new System.Drawing.Point(12, 20);
            this.labelProduct.Name = "labelProduct";
            this.labelProduct.Size = new System.Drawing.Size(400, 40);
            this.labelProduct.TabIndex = 0;
            this.labelProduct.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonFactoryMode
            // 
            this.buttonFactoryMode.Location = new System.Drawing.Point(40, 80);
            this.buttonFactoryMode.Name = "buttonFactoryMode";
            this.buttonFactoryMode.Size = new System.Drawing.Size(180, 30);
            this.buttonFactoryMode.TabIndex = 1;
            this.buttonFactoryMode.Text = "Enable Factory Mode";
            this.buttonFactoryMode.UseVisualStyleBackColor = true;
            this.buttonFactoryMode.Click += new System.EventHandler(this.buttonFactoryMode_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(272, 80);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(100, 30);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // AboutBox
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonOK;
            this.ClientSize = new System.Drawing.Size(424, 126);
            this.Controls.Add(this.labelProduct);
            this.Controls.Add(this.buttonFactoryMode);
            this.Controls.Add(this.buttonOK);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "About";
            this.ResumeLayout(false);
        }
    }
}
