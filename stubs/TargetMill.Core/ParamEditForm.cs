// Stand-in for the TargetMill host: the host's dialog that asks for one line of text.
using System.Drawing;
using System.Windows.Forms;

namespace IxsaVio.TargetMill.Core
{
    public class ParamEditForm : Form
    {
        private readonly TextBox textBox = new TextBox { Location = new Point(10, 30), Width = 260 };

        public ParamEditForm(string caption, string labelText, int maxLength)
        {
            Text = caption;
            textBox.MaxLength = maxLength;
            ClientSize = new Size(280, 100);
            Controls.Add(new Label { Text = labelText, Location = new Point(10, 8), Width = 260 });
            Controls.Add(textBox);
            Controls.Add(new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(195, 65) });
        }

        public DialogResult mAbsYVdd()
        {
            return ShowDialog();
        }

        public string FqxJBjUiLA()
        {
            return textBox.Text;
        }
    }
}
