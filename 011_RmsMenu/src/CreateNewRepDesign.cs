/*
 * Shows a dialog that checks the template name and folder entered on its OutputPage. It copies the
 * RMS workbook into a new .xls under that name through Excel interop, then reopens the copy in a
 * visible Excel. OK calls m_CreateNewTemplate and closes the dialog only when a non-empty path
 * comes back; Cancel just closes it. An existing file is replaced only after the user answers Yes.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;

namespace RmsMenu
{
	/// <summary>
	/// A new, empty report template: the RMS workbook of the SCADA system's work folder, IGSSWORK
	/// (RMSBOOK.xls, which carries the report add-in and no report) saved under the name and folder
	/// given here, then opened in Excel for designing with the add-in's task pane.
	/// </summary>
	public class CreateNewRepDesign : System.Windows.Forms.Form
	{
		public OutputPage ObjOutput;
		public System.Windows.Forms.Button OK;
		private System.Windows.Forms.Button Cancel;
		private System.ComponentModel.IContainer components = null;

		public CreateNewRepDesign()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Returns the path of the new template, or "" when it could not be made.
		/// </summary>
		public string m_CreateNewTemplate()
		{
			string path = "";
			string strFocus = "";
			// On failure PageValidation sets strFocus to the field at fault; focus goes there and
			// "" keeps the dialog open.
			if (!Designer.PageValidation(ObjOutput.FileName, ObjOutput.FileLocation, ref strFocus))
			{
				if (strFocus == "FileName")
					ObjOutput.FileName.Focus();
				else
					ObjOutput.FileLocation.Focus();
				return path;
			}
			// Plain concatenation, so the folder path must end with a separator: "C:\Rep\" plus
			// "Day" gives "C:\Rep\Day.xls".
			path = Designer.m_strFolderPath + ObjOutput.FileName.Text + ".xls";
			if (File.Exists(path))
			{
				if (MessageBox.Show(RmsMenuUtilities.GetString("IDS_TXTFILENAME") + " " + path + " " + RmsMenuUtilities.GetString("IDS_FILE_ALREADY_EXISTS"), RmsMenuUtilities.GetString("IDS_MSG_RMSMENU"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
				{
					ObjOutput.FileName.Focus();
					return "";
				}
				// The old file is removed only after a Yes, so SaveAs writes a fresh copy.
				File.Delete(path);
			}

			Cursor.Current = Cursors.WaitCursor;
			Microsoft.Office.Interop.Excel.Application app = new ApplicationClass();
			try
			{
				string excelpath = RmsMenuUtilities.m_getRMSDirectory() + "RMSBOOK.xls";
				// US culture is set around each block of Excel calls and reset after it; the catch
				// resets it too, so a failure does not leave US culture active.
				RmsMenuUtilities.SetUSCulture();
				app.DisplayAlerts = false;
				Workbook theWorkbook = app.Workbooks.Open(excelpath, Missing.Value, false, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
				theWorkbook.SaveAs(path, XlFileFormat.xlWorkbookNormal, Missing.Value, Missing.Value, false, Missing.Value, XlSaveAsAccessMode.xlNoChange, Missing.Value, Missing.Value, Missing.Value, Missing.Value, true);
				// The copy is closed before UpdateApplicationManifest works on the file, then
				// reopened in the same Excel instance.
				theWorkbook.Close(Missing.Value, path, Missing.Value);
				RmsMenuUtilities.ResetTheCurrentCulture();

				ReportType.UpdateApplicationManifest(path);
				RmsMenuUtilities.SetUSCulture();
				app.Workbooks.Open(path, Missing.Value, false, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
				// Excel is not quit here; it stays open and visible for the user to design the
				// report.
				app.Visible = true;
				app.DisplayAlerts = true;
				RmsMenuUtilities.ResetTheCurrentCulture();
			}
			catch (System.Exception exc)
			{
				// Any failure returns "", so OK_Click leaves the dialog open.
				path = "";
				RmsMenuUtilities.ResetTheCurrentCulture();
				ErrorExceptionDetails AddErr = new ErrorExceptionDetails(exc);
				AddErr.ShowDialog();
			}
			Cursor.Current = Cursors.Default;
			return path;
		}

		private void OK_Click(object sender, System.EventArgs e)
		{
			if (m_CreateNewTemplate() != "")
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
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.ObjOutput = new OutputPage();
			this.OK = new System.Windows.Forms.Button();
			this.Cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// ObjOutput
			// 
			this.ObjOutput.Location = new System.Drawing.Point(0, 0);
			this.ObjOutput.Name = "ObjOutput";
			this.ObjOutput.TabIndex = 0;
			// 
			// OK
			// 
			this.OK.Location = new System.Drawing.Point(340, 200);
			this.OK.Name = "OK";
			this.OK.Size = new System.Drawing.Size(75, 23);
			this.OK.TabIndex = 1;
			this.OK.Text = "OK";
			this.OK.Click += new System.EventHandler(this.OK_Click);
			// 
			// Cancel
			// 
			this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Cancel.Location = new System.Drawing.Point(421, 200);
			this.Cancel.Name = "Cancel";
			this.Cancel.Size = new System.Drawing.Size(75, 23);
			this.Cancel.TabIndex = 2;
			this.Cancel.Text = "Cancel";
			this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
			// 
			// CreateNewRepDesign
			// 
			this.AcceptButton = this.OK;
			this.CancelButton = this.Cancel;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(509, 235);
			this.Controls.Add(this.ObjOutput);
			this.Controls.Add(this.OK);
			this.Controls.Add(this.Cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CreateNewRepDesign";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "New report template";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
