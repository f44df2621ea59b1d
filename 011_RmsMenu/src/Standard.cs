using System;
using System.Windows.Forms;

namespace RmsMenu
{
	/// <summary>
	/// Choose a standard report: a report format of the configuration, its period and layout. The
	/// report template "&lt;format&gt; &lt;period&gt;.xls" is built in the report directory by the
	/// Designer and then run from the ReportType dialog.
	/// </summary>
	public class Standard : System.Windows.Forms.Form
	{
		/// <summary>
		/// Designer without wizard pages: it builds the standard template from its pages, two of
		/// which (format and period, layout) are shown on this form.
		/// </summary>
		public Designer ObjDesigner;
		private System.Windows.Forms.Panel panel1;
		public System.Windows.Forms.Button OK;
		private System.Windows.Forms.Button Cancel;
		private System.ComponentModel.IContainer components = null;

		public Standard()
		{
			InitializeComponent();
		}

		private void Standard_Load(object sender, System.EventArgs e)
		{
			ObjDesigner = new Designer("Standard");
			ObjDesigner.m_LoadWizSecondPage();
			ObjDesigner.ObjStdPage1.Dock = DockStyle.Top;
			ObjDesigner.ObjStdPage3.Dock = DockStyle.Fill;
			panel1.Controls.Add(ObjDesigner.ObjStdPage3);
			panel1.Controls.Add(ObjDesigner.ObjStdPage1);
		}

		/// <summary>
		/// The invariant period name of the chosen radio button, as Designer and the add-in
		/// compare it.
		/// </summary>
		public string m_GetDesignFormat()
		{
			if (ObjDesigner.ObjStdPage1.Weekly.Checked)
				return "Weekly";
			if (ObjDesigner.ObjStdPage1.Monthly.Checked)
				return "Monthly";
			if (ObjDesigner.ObjStdPage1.Quarterly.Checked)
				return "Quarterly";
			if (ObjDesigner.ObjStdPage1.Yearly.Checked)
				return "Yearly";
			return "Daily";
		}

		private void OK_Click(object sender, System.EventArgs e)
		{
			if (ObjDesigner.ObjStdPage1.ReportNames.Text == "")
			{
				MessageBox.Show(RmsMenuUtilities.GetString("IDS_MSG_REPORTNAMENOT_BLANK"), RmsMenuUtilities.GetString("IDS_MSG_RMSMENU"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				ObjDesigner.ObjStdPage1.ReportNames.Focus();
				return;
			}
			// The name's second word is the period, which the history links read back.
			string strDesignFormat = m_GetDesignFormat();
			ObjDesigner.m_AvailableSection();
			Designer.ObjOutput1.FileName.Text = ObjDesigner.ObjStdPage1.ReportNames.Text.Replace(" ", "_") + " " + strDesignFormat;
			if (ObjDesigner.m_StandardReport(true, false))
			{
				ReportType.bStandardReport = true;
				ReportType.strDesignFormat = strDesignFormat;
				ReportType dlg = new ReportType();
				dlg.ShowInTaskbar = false;
				dlg.ShowDialog();
			}
			this.Close();
		}

		private void Cancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
				if (ObjDesigner != null)
					ObjDesigner.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.OK = new System.Windows.Forms.Button();
			this.Cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(509, 380);
			this.panel1.TabIndex = 0;
			// 
			// OK
			// 
			this.OK.Location = new System.Drawing.Point(340, 390);
			this.OK.Name = "OK";
			this.OK.Size = new System.Drawing.Size(75, 23);
			this.OK.TabIndex = 1;
			this.OK.Text = "OK";
			this.OK.Click += new System.EventHandler(this.OK_Click);
			// 
			// Cancel
			// 
			this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Cancel.Location = new System.Drawing.Point(421, 390);
			this.Cancel.Name = "Cancel";
			this.Cancel.Size = new System.Drawing.Size(75, 23);
			this.Cancel.TabIndex = 2;
			this.Cancel.Text = "Cancel";
			this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
			// 
			// Standard
			// 
			this.AcceptButton = this.OK;
			this.CancelButton = this.Cancel;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(509, 425);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.OK);
			this.Controls.Add(this.Cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Standard";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Standard report";
			this.Load += new System.EventHandler(this.Standard_Load);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
