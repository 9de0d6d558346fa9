/*
 * Shows a yes/no dialog and reports the answer through ReturnValue, which is 1 when Yes is clicked
 * and 0 when No is clicked; the caller reads it after the form closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace UI05
{
    public class QueryBox : Form
    {
        private IContainer components;
        private Button buttonYES;
        private Button buttonNO;
        private TextBox textBoxMsg;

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(QueryBox));
            this.buttonYES = new Button();
            this.buttonNO = new Button();
            this.textBoxMsg = new TextBox();
            this.SuspendLayout();
            resources.ApplyResources(this.buttonYES, "buttonYES");
            this.buttonYES.Name = "buttonYES";
            this.buttonYES.UseVisualStyleBackColor = true;
            this.buttonYES.Click += new EventHandler(this.buttonYES_Click);
            resources.ApplyResources(this.buttonNO, "buttonNO");
            this.buttonNO.Name = "buttonNO";
            this.buttonNO.UseVisualStyleBackColor = true;
            this.buttonNO.Click += new EventHandler(this.buttonNO_Click);
            resources.ApplyResources(this.textBoxMsg, "textBoxMsg");
            this.textBoxMsg.BorderStyle = BorderStyle.None;
            this.textBoxMsg.Name = "textBoxMsg";
            this.textBoxMsg.ReadOnly = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.textBoxMsg);
            this.Controls.Add(this.buttonNO);
            this.Controls.Add(this.buttonYES);
            this.Name = "QueryBox";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// ReturnValue is not set here, so it keeps the int default of 0.
        /// </summary>
        public QueryBox()
        {
            InitializeComponent();
        }

        public QueryBox(string Title, string Message)
        {
            InitializeComponent();
            this.Text = Title;
            this.textBoxMsg.Text = Message;
            // Closing the form any other way, such as from the title bar, leaves this 0, so only
            // an explicit Yes yields 1.
            ReturnValue = 0;
        }

        public int ReturnValue
        {
            get;
            set;
        }

        private void buttonYES_Click(object sender, EventArgs e)
        {
            ReturnValue = 1;
            Close();
        }

        private void buttonNO_Click(object sender, EventArgs e)
        {
            ReturnValue = 0;
            Close();
        }
    }
}
