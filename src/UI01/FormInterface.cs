using System.Windows.Forms;

namespace UI01
{
    // TODO(issue 6): skeleton.
    public class FormInterface : Form
    {
    }
}
