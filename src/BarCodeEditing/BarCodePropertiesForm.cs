/*
 * A Windows Forms dialog built on PropertiesEditForm for barcode settings. It lays out a code
 * label, a code text box and a barcode-type combo box beside the OK and Cancel buttons that come
 * from the base form. Each of those buttons closes the dialog with the matching DialogResult. The
 * BarCodeType property only stores a value, and no code in this class links it to the controls.
 */
using System;
using PdfSharp.Drawing.BarCodes;
using System.Windows.Forms;
using IxsaVio.TargetMill.Core;
// ReSharper disable LocalizableElement

namespace BarCodeEditing
{
    class BarCodePropertiesForm : IxsaVio.TargetMill.Core.PropertiesEditForm
    {
        // ReSharper disable NotAccessedField.Local
        private System.Windows.Forms.Label codeLabel;
        private System.Windows.Forms.TextBox codeTextBox;
        private System.Windows.Forms.ComboBox barCodeTypeComboBox;
        private IxsaVio.TargetMill.TargetShapes.BarCodeType barCodeType;
        // ReSharper restore NotAccessedField.Local

        public IxsaVio.TargetMill.TargetShapes.BarCodeType BarCodeType
        {
            get { return barCodeType; }
            set { barCodeType = value; }
        }

        /// <summary>
        /// Frees the components container only when disposing is true. The null check covers forms
        /// with no designer components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Layout stays suspended while the controls are placed. The combo box gets no location or
        /// size here. okButton and cancelButton are inherited, and are only added to Controls here.
        /// </summary>
        private void InitializeComponent()
        {
            this.codeLabel = new System.Windows.Forms.Label();
            this.codeTextBox = new System.Windows.Forms.TextBox();
            this.barCodeTypeComboBox = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // codeLabel
            // 
            this.codeLabel.Location = new System.Drawing.Point(8, 42);
            this.codeLabel.Name = "codeLabel";
            this.codeLabel.Size = new System.Drawing.Size(100, 23);
            this.codeLabel.TabIndex = 3;
            this.codeLabel.Text = "Code";
            // 
            // codeTextBox
            // 
            this.codeTextBox.Location = new System.Drawing.Point(112, 42);
            this.codeTextBox.Name = "codeTextBox";
            this.codeTextBox.Size = new System.Drawing.Size(224, 20);
            this.codeTextBox.TabIndex = 4;
            this.codeTextBox.Text = "";
            // 
            // BarCodePropertiesForm
            // 
            this.ClientSize = new System.Drawing.Size(346, 253);
            this.Controls.Add(this.barCodeTypeComboBox);
            this.Controls.Add(this.codeTextBox);
            this.Controls.Add(this.codeLabel);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Size = new System.Drawing.Size(350, 300);
            this.ResumeLayout(false);
        }
        
        public BarCodePropertiesForm()
        {
            this.InitializeComponent();

            // The inherited buttons are wired to this form's handlers so that a click closes it.
            this.okButton.Click +=new EventHandler(okButton_Click);
            this.cancelButton.Click +=new EventHandler(cancelButton_Click);
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            this.Close();
            this.DialogResult = DialogResult.OK;
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
