// Stand-in for the TargetMill host: the host's base dialog for a shape's properties.
using System.ComponentModel;
using System.Windows.Forms;

namespace IxsaVio.TargetMill.Core
{
    public class PropertiesEditForm : Form
    {
        protected IContainer components = null;
        protected Button okButton = new Button { Text = "OK" };
        protected Button cancelButton = new Button { Text = "Cancel" };
    }
}
