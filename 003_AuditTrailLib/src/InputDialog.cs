using System;
using System.Drawing;
using System.Windows.Forms;

namespace AuditTrailLib
{
	/// <summary>
	/// Asks for one line of text: the name of a new view or the text of a user note.
	/// </summary>
	internal class InputDialog : Form
	{
		private TextBox m_text;

		public InputDialog(string caption, string prompt, int maxLength)
		{
			Text = caption;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(360, 100);

			Label label = new Label();
			label.Text = prompt;
			label.SetBounds(10, 10, 340, 18);

			m_text = new TextBox();
			m_text.MaxLength = maxLength;
			m_text.SetBounds(10, 32, 340, 20);

			Button ok = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			ok.SetBounds(194, 66, 75, 24);

			Button cancel = new Button();
			cancel.Text = "Cancel";
			cancel.DialogResult = DialogResult.Cancel;
			cancel.SetBounds(275, 66, 75, 24);

			Controls.AddRange(new Control[] { label, m_text, ok, cancel });
			AcceptButton = ok;
			CancelButton = cancel;
		}

		public string Value
		{
			get { return m_text.Text.Trim(); }
			set { m_text.Text = value; }
		}

		/// <summary>
		/// The trimmed text, or null when the dialog was cancelled or left empty.
		/// </summary>
		public static string Query(IWin32Window owner, string caption, string prompt, int maxLength)
		{
			using (InputDialog dlg = new InputDialog(caption, prompt, maxLength))
			{
				if (dlg.ShowDialog(owner) == DialogResult.OK && dlg.Value != "")
				{
					return dlg.Value;
				}
			}
			return null;
		}
	}
}
