/*
 * Builds the dialog that edits a bar code sequence: the constructor copies a BarCodeProperties
 * object into text boxes, combo boxes, check boxes and numeric fields, and the paired Get and Set
 * methods read or write those controls afterwards. The setters change only the control, never the
 * properties object, so a value reaches the object only when a caller reads it back through a
 * getter. Clicking a label or the Keywords button shows a localized help message. The constructor
 * fills both enum combo boxes before it sets their selections, and relies on that order.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IxsaVio.TargetMill.Core;
using IxsaVio.TargetMill.TargetShapes;

namespace BarCodeSequenceEditing
{
    internal partial class BarCodeSequenceEditForm : SequenceEditForm
	{
		/// <summary>
		/// Unboxes the selected item; if nothing is selected, SelectedItem is null and the cast
		/// throws NullReferenceException, while the DropDownList style keeps typed text out of the
		/// selection.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public ConcatenationMode GetConcatenationMode()
		{
			return (ConcatenationMode)comboBox3.SelectedItem;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public void SetConcatenationMode(ConcatenationMode o)
		{
			// Setting SelectedItem has no effect unless the value is already among the items the
			// constructor added.
			comboBox3.SelectedItem = o;
		}

		/// <summary>
		/// The prefix lives in textBox1, which the constructor fills from properties.Code, so the
		/// prefix and Code are the same value.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public string GetPrefix()
		{
			return textBox1.Text;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public void SetPrefix(string o)
		{
			textBox1.Text = o;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public string GetSuffix()
		{
			return textBox2.Text;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public void SetSuffix(string o)
		{
			textBox2.Text = o;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public IncrementMode GetIncrementMode()
		{
			return (IncrementMode)comboBox2.SelectedItem;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public void SetIncrementMode(IncrementMode o)
		{
			comboBox2.SelectedItem = o;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public string GetStartValue()
		{
			return textBox3.Text;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public void SetStartValue(string o)
		{
			textBox3.Text = o;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public int GetRepeatCount()
		{
			// Parses the Skipped characters box with Convert.ToInt32, so text such as "12" gives
			// 12, while non-numeric text throws FormatException and values beyond the Int32 range
			// throw OverflowException.
			return Convert.ToInt32(textBox4.Text);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public void SetRepeatCount(int o)
		{
			textBox4.Text = Convert.ToString(o);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public string GetFormat()
		{
			return textBox5.Text;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public void SetFormat(string o)
		{
			textBox5.Text = o;
		}

		/// <summary>
		/// Builds the controls, localizes their captions, then loads every edited value from
		/// properties; the form keeps no reference to properties, so the caller must copy the edits
		/// back.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public BarCodeSequenceEditForm(BarCodeProperties properties)
		{
			InitializeComponent();
			// Localization runs after InitializeComponent because it rewrites the captions that
			// InitializeComponent has just assigned.
			Text = Loc.J1eUHXv4x3(Text);
			label1.Text = Loc.J1eUHXv4x3(label1.Text);
			label2.Text = Loc.J1eUHXv4x3(label2.Text);
			label3.Text = Loc.J1eUHXv4x3(label3.Text);
			checkBox3.Text = Loc.J1eUHXv4x3(checkBox3.Text);
			label4.Text = Loc.J1eUHXv4x3(label4.Text);
			label5.Text = Loc.J1eUHXv4x3(label5.Text);
			label6.Text = Loc.J1eUHXv4x3(label6.Text);
			checkBox1.Text = Loc.J1eUHXv4x3(checkBox1.Text);
			checkBox2.Text = Loc.J1eUHXv4x3(checkBox2.Text);
			button1.Text = Loc.J1eUHXv4x3(button1.Text);
			btnOk.Text = Loc.J1eUHXv4x3(btnOk.Text);
			btnCancel.Text = Loc.J1eUHXv4x3(btnCancel.Text);
			groupBox1.Text = Loc.J1eUHXv4x3(groupBox1.Text);
			// Taken after layout, so the user cannot shrink the dialog below the size
			// InitializeComponent gave it.
			MinimumSize = Size;
			checkBox1.Checked = properties.LXwNhQfX;
			checkBox2.Checked = properties.OH4xNXRu;
			checkBox3.Checked = properties.UnderlineCode;
			// NumericUpDown keeps its default 0 to 100 range here, so a stored value outside it
			// makes this assignment throw ArgumentOutOfRangeException; for example, 150 fails
			// while 50 loads.
			numericUpDown1.Value = properties.KHPNApxu;
			numericUpDown2.Value = properties.SHyNnVxZ;
			numericUpDown3.Value = properties.OgKNvHxD;
			numericUpDown4.Value = properties.FontSize;
			// The items must be present before the SelectedItem assignments below, or those
			// selections would not take.
			foreach (object value in Enum.GetValues(typeof(ConcatenationMode)))
			{
				comboBox3.Items.Add(value);
			}
			foreach (object value in Enum.GetValues(typeof(IncrementMode)))
			{
				comboBox2.Items.Add(value);
			}
			// The field choices come from ParamManager.NumberInputList, and no value from
			// properties selects one of them.
			foreach (string value in ParamManager.NumberInputList)
			{
				comboBox1.Items.Add(value);
			}
			comboBox3.SelectedItem = properties.ConcatenationMode;
			comboBox2.SelectedItem = properties.IncrementMode;
			textBox1.Text = properties.Code;
			textBox2.Text = properties.Suffix;
			textBox3.Text = properties.StartValue;
			// Stored as a number and shown as text, so GetRepeatCount must parse it back.
			textBox4.Text = Convert.ToString(properties.RepeatCount);
			textBox5.Text = properties.Format;
		}

		/// <summary>
		/// Each help handler shows one fixed message, passed through Loc.Ld43NruU, under the
		/// caption TargetMill; InitializeComponent wires them to the label clicks and to the
		/// Keywords button.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnFieldHelpClick(object sender, EventArgs e)
		{
			MessageBox.Show(Loc.Ld43NruU("Enter Field. When this element is selected on drawing render it has name instead when|was set to 'some value'\nWhich will be replaced by actual field when operation is executed"), "TargetMill");
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnStaticPartHelpClick(object sender, EventArgs e)
		{
			MessageBox.Show(Loc.Ld43NruU("string representation of static part to ascii"), "TargetMill");
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnIncrementPartHelpClick(object sender, EventArgs e)
		{
			MessageBox.Show(Loc.Ld43NruU("ascii number representation of part for increment part option"), "TargetMill");
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnConcatenationHelpClick(object sender, EventArgs e)
		{
			MessageBox.Show(Loc.Ld43NruU("'Static' - Static value will be added after increment part\n'Final Part' - Final string will be checrcter representation of increment part"), "TargetMill");
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnSkippedCharactersHelpClick(object sender, EventArgs e)
		{
			MessageBox.Show(Loc.Ld43NruU("characters number in barcode field which would not be processed by 'increment part' option on render"), "TargetMill");
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnIncrementModeHelpClick(object sender, EventArgs e)
		{
			MessageBox.Show(Loc.Ld43NruU("defines how to increment part of barcode in 'increment part' option on render"), "TargetMill");
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnKeywordsHelpClick(object sender, EventArgs e)
		{
			// Lists the placeholder keywords written as %name%, including the table form that
			// takes a table name, a field name and a record number.
			MessageBox.Show(Loc.Ld43NruU("Key words:\n\n%date%\n%year%\n%month%\n%day%\n%time%\n%hour%\n%minute%\n%second%\n%table:tablename:fieldname:recordnumber% - from table"), "TargetMill");
		}

		/// <summary>
		/// Disposes the component container only on an explicit Dispose, then calls the base
		/// implementation.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing && container != null)
			{
				container.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates and places every control: help labels in a left column with their edit boxes
		/// beside them, a Code size group on the right, and OK and Cancel at the bottom right. The
		/// numeric fields are read only, so their text cannot be typed, and both enum combo boxes
		/// use DropDownList so that only listed values can be chosen.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			base.SuspendLayout();
			groupBox1 = new GroupBox();
			numericUpDown1 = new NumericUpDown();
			numericUpDown2 = new NumericUpDown();
			numericUpDown3 = new NumericUpDown();
			numericUpDown4 = new NumericUpDown();
			checkBox1 = new CheckBox();
			checkBox2 = new CheckBox();
			checkBox3 = new CheckBox();
			button1 = new Button();
			label1 = new Label();
			label2 = new Label();
			label3 = new Label();
			label4 = new Label();
			label5 = new Label();
			label6 = new Label();
			textBox1 = new TextBox();
			textBox2 = new TextBox();
			textBox3 = new TextBox();
			textBox4 = new TextBox();
			textBox5 = new TextBox();
			comboBox1 = new ComboBox();
			comboBox2 = new ComboBox();
			comboBox3 = new ComboBox();
			btnOk.Location = new Point(590, 240);
			btnOk.Size = new Size(75, 30);
			btnCancel.Location = new Point(680, 240);
			btnCancel.Size = new Size(75, 30);
			groupBox1.Controls.Add(numericUpDown1);
			groupBox1.Controls.Add(numericUpDown2);
			groupBox1.Controls.Add(numericUpDown3);
			groupBox1.Controls.Add(numericUpDown4);
			groupBox1.Controls.Add(checkBox1);
			groupBox1.Controls.Add(checkBox2);
			groupBox1.Controls.Add(checkBox3);
			groupBox1.Location = new Point(580, 5);
			groupBox1.Size = new Size(270, 115);
			groupBox1.Text = "Code size";
			this.numericUpDown1.Location = new Point(120, 18);
			this.numericUpDown1.ReadOnly = true;
			this.numericUpDown1.Size = new Size(120, 20);
			this.numericUpDown1.Value = 50m;
			this.numericUpDown2.Location = new Point(120, 43);
			this.numericUpDown2.ReadOnly = true;
			this.numericUpDown2.Size = new Size(120, 20);
			this.numericUpDown2.Value = 50m;
			this.numericUpDown3.Location = new Point(120, 68);
			this.numericUpDown3.ReadOnly = true;
			this.numericUpDown3.Size = new Size(120, 20);
			this.numericUpDown3.Value = 35m;
			this.numericUpDown4.Location = new Point(120, 92);
			this.numericUpDown4.ReadOnly = true;
			this.numericUpDown4.Size = new Size(120, 20);
			this.numericUpDown4.Value = 5m;
			checkBox1.Location = new Point(5, 18);
			checkBox1.Size = new Size(115, 24);
			checkBox1.Text = "Width";
			checkBox2.Location = new Point(5, 43);
			checkBox2.Size = new Size(115, 24);
			checkBox2.Text = "Height";
			checkBox3.Location = new Point(5, 68);
			checkBox3.Size = new Size(115, 24);
			checkBox3.Text = "Underline code";
			button1.Location = new Point(5, 240);
			button1.Size = new Size(115, 30);
			button1.Text = "Keywords";
			button1.Click += OnKeywordsHelpClick;
			label1.Location = new Point(5, 10);
			label1.Size = new Size(115, 20);
			label1.Text = "Field";
			label1.Click += OnFieldHelpClick;
			comboBox1.Location = new Point(125, 10);
			comboBox1.Size = new Size(200, 20);
			label2.Location = new Point(5, 40);
			label2.Size = new Size(115, 20);
			label2.Text = "Static part";
			label2.Click += OnStaticPartHelpClick;
			textBox1.Location = new Point(125, 40);
			textBox1.Size = new Size(200, 20);
			textBox2.Location = new Point(335, 40);
			textBox2.Size = new Size(200, 20);
			label3.Location = new Point(5, 70);
			label3.Size = new Size(115, 20);
			label3.Text = "Increment part";
			label3.Click += OnIncrementPartHelpClick;
			textBox3.Location = new Point(125, 70);
			textBox3.Size = new Size(200, 20);
			textBox5.Location = new Point(335, 70);
			textBox5.Size = new Size(200, 20);
			label4.Location = new Point(5, 100);
			label4.Size = new Size(115, 20);
			label4.Text = "Concatenation";
			label4.Click += OnConcatenationHelpClick;
			comboBox3.Location = new Point(125, 100);
			comboBox3.Size = new Size(200, 20);
			label5.Location = new Point(5, 130);
			label5.Size = new Size(115, 20);
			label5.Text = "Skipped characters";
			label5.Click += OnSkippedCharactersHelpClick;
			textBox4.Location = new Point(125, 130);
			textBox4.Size = new Size(200, 20);
			label6.Location = new Point(5, 160);
			label6.Size = new Size(115, 20);
			label6.Text = "Increment mode";
			label6.Click += OnIncrementModeHelpClick;
			comboBox2.Location = new Point(125, 160);
			comboBox2.Size = new Size(200, 20);
			comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBox3.DropDownStyle = ComboBoxStyle.DropDownList;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(875, 277);
			base.Controls.AddRange(new Control[] { label1, label2, label3, label4, label5, label6, textBox1, textBox2, textBox3, textBox4, textBox5, comboBox1, comboBox2, comboBox3 });
			base.Controls.Add(button1);
			base.Controls.Add(groupBox1);
			base.Controls.Add(btnCancel);
			base.Controls.Add(btnOk);
			MinimizeBox = false;
			MaximizeBox = false;
			base.Name = "BarcodeEditor";
			base.StartPosition = FormStartPosition.CenterParent;
			Text = "Bar Code";
			groupBox1.ResumeLayout(performLayout: false);
			((ISupportInitialize)numericUpDown1).EndInit();
			((ISupportInitialize)numericUpDown2).EndInit();
			((ISupportInitialize)numericUpDown3).EndInit();
			((ISupportInitialize)numericUpDown4).EndInit();
			base.ResumeLayout(performLayout: false);
			PerformLayout();
		}
	}
}
