using System.Windows.Forms;

namespace UI05.Calib
{
    // TODO(issue 6): skeleton.
    public class SetDAC : Form
    {
    }
}
