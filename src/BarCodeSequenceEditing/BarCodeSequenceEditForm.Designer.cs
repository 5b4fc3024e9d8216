using System.ComponentModel;
using System.Windows.Forms;

namespace BarCodeSequenceEditing
{
    internal partial class BarCodeSequenceEditForm
	{
		private IContainer container = null;
		private Label label1, label2, label3, label4, label5, label6;
		private TextBox textBox1, textBox2, textBox3, textBox4, textBox5;
		private ComboBox comboBox1, comboBox2, comboBox3;
		private GroupBox groupBox1;
		private Button button1;
		// Read by BarCodePropertiesEditor after the dialog closes with OK.
		internal NumericUpDown numericUpDown1, numericUpDown2, numericUpDown3, numericUpDown4;
		internal CheckBox checkBox1, checkBox2, checkBox3;
	}
}
