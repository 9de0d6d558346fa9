/*
 * Dialog shown when a calibration ends: its label takes the text of ThsController.calFinishMsg,
 * and the OK button closes it.
 */
using System;
using System.Windows.Forms;
using Ctrl_Profile;

namespace UI01
{
    namespace Calib
    {
        public partial class Finish : Form
        {
            public Finish()
            {
                InitializeComponent();
                labelGuide.Text = ThsController.calFinishMsg;
            }

            private void buttonOK_Click(object sender, EventArgs e)
            {
                Close();
            }
        }

    }
}
