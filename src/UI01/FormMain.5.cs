using System.Windows.Forms;

namespace UI01
{
    partial class FormMain
    {
        
    }
}
