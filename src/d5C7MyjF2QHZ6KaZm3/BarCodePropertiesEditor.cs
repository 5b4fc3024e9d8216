/*
 * Connects a bar code target to its edit dialog: ShowEditor opens BarCodeSequenceEditForm on the
 * target's BarCodeProperties, checks the entered values after OK, and only then writes every field
 * back. Validation stops at the first rule that fails and shows a localized error. A separate
 * handler lets the user replace the static text through a ParamEditForm.
 */
using System;
using System.Windows.Forms;
using BarCodeSequenceEditing;
using IxsaVio.TargetMill.Core;
using IxsaVio.TargetMill.TargetShapes;

namespace d5C7MyjF2QHZ6KaZm3
{
    internal class BarCodePropertiesEditor : TargetPropertiesEditor
	{
		public BarCodePropertiesEditor(TargetProperties properties)
			: base(properties)
		{
		}

		/// <summary>
		/// Returns true only when the dialog ends with OK and the prefix, the font size and all
		/// three code dimensions pass; Cancel or any failed check returns false, and the form is
		/// disposed in every case.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool ShowEditor(IWin32Window owner)
		{
			using (BarCodeSequenceEditForm barcodeEditor = new BarCodeSequenceEditForm((BarCodeProperties)base.Target))
			{
				if (barcodeEditor.ShowDialog(owner) == DialogResult.OK)
				{
					bool accepted;
					// Trim makes a prefix of only spaces count as empty, so "   " is rejected just
					// like a blank box.
					if (barcodeEditor.GetPrefix().Trim().Length <= 0)
					{
						MessageBox.Show(Loc.Ld43NruU("Bar code is empty, please set up bar code"), Loc.Ld43NruU("Error"));
						accepted = false;
					}
					else
					{
						// The font size is checked before the dimensions, so a dialog with both
						// font size 0 and width 0 reports only the font size error.
						if ((int)barcodeEditor.numericUpDown4.Value <= 0)
						{
							MessageBox.Show(Loc.Ld43NruU("Font size can not be 0 or lower"), Loc.Ld43NruU("Error"));
							accepted = false;
						}
						else if ((int)barcodeEditor.numericUpDown2.Value <= 0 || (int)barcodeEditor.numericUpDown1.Value <= 0 || (int)barcodeEditor.numericUpDown3.Value <= 0)
						{
							MessageBox.Show(Loc.Ld43NruU("Code dimensions can not be 0 or lower"), Loc.Ld43NruU("Error"));
							accepted = false;
						}
						else
						{
							// Only values that pass the checks reach Target.
							BarCodeProperties barCodeProperties = (BarCodeProperties)base.Target;
							barCodeProperties.Code = barcodeEditor.GetPrefix();
							barCodeProperties.ConcatenationMode = barcodeEditor.GetConcatenationMode();
							barCodeProperties.Suffix = barcodeEditor.GetSuffix();
							barCodeProperties.IncrementMode = barcodeEditor.GetIncrementMode();
							barCodeProperties.StartValue = barcodeEditor.GetStartValue();
							// GetRepeatCount can throw on non-numeric text after Code, both modes,
							// Suffix and StartValue have already been assigned.
							barCodeProperties.RepeatCount = barcodeEditor.GetRepeatCount();
							barCodeProperties.Format = barcodeEditor.GetFormat();
							barCodeProperties.LXwNhQfX = barcodeEditor.checkBox1.Checked;
							barCodeProperties.OH4xNXRu = barcodeEditor.checkBox2.Checked;
							barCodeProperties.UnderlineCode = barcodeEditor.checkBox3.Checked;
							barCodeProperties.KHPNApxu = (int)barcodeEditor.numericUpDown1.Value;
							barCodeProperties.SHyNnVxZ = (int)barcodeEditor.numericUpDown2.Value;
							barCodeProperties.OgKNvHxD = (int)barcodeEditor.numericUpDown3.Value;
							barCodeProperties.FontSize = (int)barcodeEditor.numericUpDown4.Value;
							accepted = true;
						}
					}
					// An error message leaves Target unchanged and returns false.
					return accepted;
				}
				// Reached when the dialog ends with anything but OK; Target is left untouched.
				return false;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnEditStaticTextClick(object sender, EventArgs e)
		{
			// The using block disposes the prompt dialog whatever its result.
			using (ParamEditForm paramEditForm = new ParamEditForm(Loc.Ld43NruU("Input static text"), Loc.Ld43NruU("Static Text"), 200))
			{
				// Only an OK result replaces Code; any other result keeps the previous text.
				if (paramEditForm.mAbsYVdd() == DialogResult.OK)
				{
					((BarCodeProperties)base.Target).Code = paramEditForm.FqxJBjUiLA();
				}
			}
		}
	}
}
