// Stand-in for the TargetMill host: the host's base dialog with OK and Cancel buttons.
using System.Windows.Forms;

namespace IxsaVio.TargetMill.Core
{
    public class SequenceEditForm : Form
    {
        protected Button btnOk = new Button { Text = "OK", DialogResult = DialogResult.OK };
        protected Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
    }
}
