using System.Windows.Forms;

namespace UI05
{
    // TODO(issue 6): skeleton.
    public class AboutBox : Form
    {
    }
}
