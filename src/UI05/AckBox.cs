/*
 * Shows a one-button acknowledgement dialog: the title goes in the caption bar, the message goes
 * in a borderless read-only text box, and the button just closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace UI05
{
    public class AckBox : Form
    {
        private IContainer components;
        private Button buttonYES;
        private TextBox textBoxMsg;

        public AckBox()
        {
            InitializeComponent();
        }

        public AckBox(string Title, string Message)
        {
            InitializeComponent();
            this.Text = Title;
            // A read-only text box, unlike a label, still lets the user select and copy the
            // message.
            this.textBoxMsg.Text = Message;
        }

        private void buttonYES_Click(object sender, EventArgs e)
        {
            Close();
        }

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AckBox));
            this.buttonYES = new Button();
            this.textBoxMsg = new TextBox();
            this.SuspendLayout();
            resources.ApplyResources(this.buttonYES, "buttonYES");
            this.buttonYES.Name = "buttonYES";
            this.buttonYES.UseVisualStyleBackColor = true;
            this.buttonYES.Click += new EventHandler(this.buttonYES_Click);
            this.textBoxMsg.BorderStyle = BorderStyle.None;
            resources.ApplyResources(this.textBoxMsg, "textBoxMsg");
            this.textBoxMsg.Name = "textBoxMsg";
            this.textBoxMsg.ReadOnly = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.textBoxMsg);
            this.Controls.Add(this.buttonYES);
            this.Name = "AckBox";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
