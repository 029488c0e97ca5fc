/*
 * Modal text prompt: the caller presets InputText, shows the dialog, and reads InputText back
 * after it closes with OK, set by the OK button or Enter.
 */
using System;
using System.Windows.Forms;

namespace livewall
{
	/// <summary>
	/// Summary description for InputDialog.
	/// </summary>
	public partial class InputDialog : System.Windows.Forms.Form
	{
		public string InputText
		{
			get { return textBox.Text; }
			// Selecting everything lets the first keystroke replace the preset text.
			set { textBox.Text = value; textBox.SelectAll(); }
		}

		public InputDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            this.Icon = Properties.Resources.mainIcon;
		}

		private void OKButton_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.OK;
		}

		private void InputDialog_KeyPress(object sender, KeyPressEventArgs e)
		{
			// KeyPreview is on, so Enter (char 13) reaches the form even while the text box has
			// focus.
			if (e.KeyChar == (char)13) 
				OKButton.PerformClick();
		}
	}
}
