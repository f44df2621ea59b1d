using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Excel = Microsoft.Office.Interop.Excel;
using Office = Microsoft.Office.Core;

namespace RmsMenu
{
	/// <summary>
	/// The report-run dialog: period, output (print, preview, HTML or Excel) and time zone of a
	/// report template. The run is handed to the template's add-in through date.txt in the report
	/// directory, "command@start@stop@UTC@standard", which the add-in reads and deletes when the
	/// workbook activates.
	/// </summary>
	public class ReportType : System.Windows.Forms.Form
	{
		/// <summary>
		/// Set by the caller before the dialog is made. True means RMS_ControlPanel.strFilePath holds
		/// a name in the report directory without extension, false a full path without extension.
		/// </summary>
		public static bool bStandardReport = false;

		/// <summary>
		/// Period of a standard report ("Daily", "Weekly", "Monthly", "Quarterly", "Yearly"), the
		/// second word of its name.
		/// </summary>
		public static string strDesignFormat = "";

		public System.Windows.Forms.Label ReportName;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.DateTimePicker FromDate;
		public System.Windows.Forms.DateTimePicker ToDate;
		private System.Windows.Forms.GroupBox groupBox1;
		public System.Windows.Forms.RadioButton PrintReport;
		public System.Windows.Forms.RadioButton PreviewReport;
		public System.Windows.Forms.RadioButton HtmlReport;
		public System.Windows.Forms.RadioButton ShowReport;
		public System.Windows.Forms.CheckBox UTCTime;
		public System.Windows.Forms.Button Run;
		private System.Windows.Forms.Button Cancel;
		private System.Windows.Forms.Button RMSMenuHelp;
		private System.ComponentModel.IContainer components = null;

		public ReportType()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Path of the template chosen in the control panel.
		/// </summary>
		private string m_GetTemplatePath()
		{
			if (bStandardReport)
				return RmsMenuUtilities.m_getReportDirectory() + RMS_ControlPanel.strFilePath + ".xls";
			return RMS_ControlPanel.strFilePath + ".xls";
		}

		/// <summary>
		/// The period before the present one: yesterday for a daily report, the last seven days for
		/// a weekly one, the last month, quarter or year. A user-defined report gets yesterday.
		/// </summary>
		public static void m_GetDefaultPeriod(string strFormat, out DateTime dtFrom, out DateTime dtTo)
		{
			DateTime dtToday = DateTime.Today;
			switch (strFormat)
			{
				case "Weekly":
					dtTo = dtToday;
					break;
				case "Monthly":
					dtTo = new DateTime(dtToday.Year, dtToday.Month, 1);
					break;
				case "Quarterly":
					dtTo = new DateTime(dtToday.Year, ((dtToday.Month - 1) / 3) * 3 + 1, 1);
					break;
				case "Yearly":
					dtTo = new DateTime(dtToday.Year, 1, 1);
					break;
				default:
					dtTo = dtToday;
					break;
			}
			dtFrom = m_AddPeriod(strFormat, dtTo, -1);
		}

		/// <summary>
		/// Moves a date by n periods of the given format; days for an unknown format.
		/// </summary>
		public static DateTime m_AddPeriod(string strFormat, DateTime dtDate, int n)
		{
			switch (strFormat)
			{
				case "Weekly":
					return dtDate.AddDays(7 * n);
				case "Monthly":
					return dtDate.AddMonths(n);
				case "Quarterly":
					return dtDate.AddMonths(3 * n);
				case "Yearly":
					return dtDate.AddYears(n);
				default:
					return dtDate.AddDays(n);
			}
		}

		private void ReportType_Load(object sender, System.EventArgs e)
		{
			DateTime dtFrom, dtTo;
			ReportName.Text = m_GetTemplatePath();
			m_GetDefaultPeriod(bStandardReport ? strDesignFormat : "", out dtFrom, out dtTo);
			FromDate.Value = dtFrom;
			ToDate.Value = dtTo;
		}

		/// <summary>
		/// Date and time as the command line writes them: the culture's short date, then H:m:s
		/// without padding.
		/// </summary>
		public static string m_DateArgument(DateTime dtDate)
		{
			return dtDate.ToShortDateString() + " " + dtDate.Hour.ToString() + ":" + dtDate.Minute.ToString() + ":" + dtDate.Second.ToString();
		}

		private void Run_Click(object sender, System.EventArgs e)
		{
			DateTime dtFrom = FromDate.Value;
			DateTime dtTo = ToDate.Value;
			if (dtTo.Subtract(dtFrom).TotalSeconds <= 0)
			{
				MessageBox.Show(RmsMenuUtilities.GetString("IDS_CHOOSE_CORRECTDATE"), RmsMenuUtilities.GetString("IDS_MSG_RMSMENU"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				FromDate.Focus();
				return;
			}
			// A standard report covers one period of its format from the chosen start.
			if (bStandardReport && m_AddPeriod(strDesignFormat, dtFrom, 1) != dtTo)
			{
				if (MessageBox.Show(RmsMenuUtilities.GetString("IDS_DIFFER_EXPECTED") + "\n" + RmsMenuUtilities.GetString("IDS_DOYOU_WISH_CHOSENDATE"), RmsMenuUtilities.GetString("IDS_MSG_RMSMENU"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				{
					ToDate.Focus();
					return;
				}
			}

			string strPath = m_GetTemplatePath();
			string strArgument = m_DateArgument(dtFrom) + "@" + m_DateArgument(dtTo) + "@" + UTCTime.Checked + "@" + bStandardReport;
			Cursor.Current = Cursors.WaitCursor;
			if (PrintReport.Checked)
				PrintExcel(strPath, "Print@" + strArgument);
			else if (PreviewReport.Checked)
				PrintPreview(strPath, "Preview@" + strArgument);
			else if (HtmlReport.Checked)
				GenerateHTML(strPath, "HTML@" + strArgument);
			else
				ShowExcel(strPath, "Show@" + strArgument, false);
			Cursor.Current = Cursors.Default;

			if (bStandardReport)
				m_UpdateHistory("StandardReport", RMS_ControlPanel.strFilePath);
			else
				m_UpdateHistory("UserDefinedReport", RMS_ControlPanel.strFilePath);
			this.Close();
		}

		private void Cancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void RMSMenuHelp_Click(object sender, System.EventArgs e)
		{
			DBAccess.ShowFormHelp(this, Defines.HELP_RUN_IGSS_RMSREPORT);
		}

		/// <summary>
		/// Puts the entry first in the history of its report type in RmsConfigure.xml; the other
		/// entries move down, a repeated one is dropped and the oldest of three falls out.
		/// </summary>
		public static void m_UpdateHistory(string strReportType, string strEntry)
		{
			try
			{
				string strFile = RmsMenuUtilities.m_getReportDirectory() + "RmsConfigure.xml";
				XmlDocument xmlDoc = new XmlDocument();
				xmlDoc.XmlResolver = null;
				if (File.Exists(strFile))
					xmlDoc.Load(strFile);
				else
					xmlDoc.LoadXml("<RmsConfigure><UserDefinedReport><History1></History1>"
						+"<History2></History2><History3></History3></UserDefinedReport>"
						+"<StandardReport><History1></History1><History2></History2><History3></History3></StandardReport>"
						+"<DefaultLocation></DefaultLocation></RmsConfigure>");

				XmlNode xmlType = xmlDoc.DocumentElement.SelectSingleNode(strReportType);
				if (xmlType == null)
					xmlType = xmlDoc.DocumentElement.AppendChild(xmlDoc.CreateElement(strReportType));

				string[] strHistory = new string[3];
				strHistory[0] = strEntry;
				int n = 1;
				for (int i = 1; i <= 3 && n < 3; i++)
				{
					XmlNode xmlHistory = xmlType.SelectSingleNode("History" + i);
					if (xmlHistory != null && xmlHistory.InnerText != "" && xmlHistory.InnerText != strEntry)
						strHistory[n++] = xmlHistory.InnerText;
				}
				for (int i = 1; i <= 3; i++)
				{
					XmlNode xmlHistory = xmlType.SelectSingleNode("History" + i);
					if (xmlHistory == null)
						xmlHistory = xmlType.AppendChild(xmlDoc.CreateElement("History" + i));
					xmlHistory.InnerText = strHistory[i - 1] == null ? "" : strHistory[i - 1];
				}
				xmlDoc.Save(strFile);
			}
			catch (Exception ex)
			{
				ErrorExceptionDetails.WriteLog(ex);
			}
		}

		/// <summary>
		/// Points the template at the installed report add-in (the assembly's folder in the custom
		/// property "_AssemblyLocation") and saves it. False when the file cannot be opened or saved
		/// (locked) or carries no add-in ("_AssemblyName"), that is, it is no RMS template.
		/// </summary>
		public static bool UpdateApplicationManifest(string strFilePath)
		{
			bool bRetVal = false;
			Excel.Application objexcel = null;
			try
			{
				string strAssemblyLocation = Path.GetDirectoryName(new Uri(typeof(RMS.ActionsPane1).Assembly.CodeBase).LocalPath);
				objexcel = new Excel.ApplicationClass();
				objexcel.DisplayAlerts = false;
				Excel.Workbook objBook = objexcel.Workbooks.Open(strFilePath,
					Type.Missing,false,Type.Missing,
					Type.Missing,Type.Missing,
					Type.Missing,Type.Missing,Type.Missing,
					Type.Missing,Type.Missing,Type.Missing,
					Type.Missing,Type.Missing,Type.Missing);
				Office.DocumentProperties docProps = (Office.DocumentProperties)objBook.CustomDocumentProperties;
				Office.DocumentProperty propLocation = null;
				foreach (Office.DocumentProperty prop in docProps)
				{
					if (prop.Name == "_AssemblyName")
						bRetVal = true;
					else if (prop.Name == "_AssemblyLocation")
						propLocation = prop;
				}
				if (bRetVal)
				{
					if (propLocation == null)
						docProps.Add("_AssemblyLocation", false, Office.MsoDocProperties.msoPropertyTypeString, strAssemblyLocation, Type.Missing);
					else
						propLocation.Value = strAssemblyLocation;
					objBook.Save();
				}
				objBook.Close(false, Type.Missing, Type.Missing);
			}
			catch (Exception ex)
			{
				bRetVal = false;
				ErrorExceptionDetails.WriteLog(ex);
			}
			finally
			{
				if (objexcel != null)
					objexcel.Quit();
			}
			return bRetVal;
		}

		/// <summary>
		/// Writes the run for the add-in into date.txt and opens the template in Excel, whose
		/// add-in then generates the report. Excel is shown afterwards unless bHidden; a print or
		/// HTML run closes it.
		/// </summary>
		private void m_RunReport(string strFilePath, string strArgument, bool bHidden, bool bQuit)
		{
			string strDateFile = RmsMenuUtilities.m_getReportDirectory() + "date.txt";
			Excel.Application objexcel = null;
			try
			{
				File.WriteAllText(strDateFile, strArgument);
				objexcel = new Excel.ApplicationClass();
				objexcel.Workbooks.Open(strFilePath,
					Type.Missing,false,Type.Missing,
					Type.Missing,Type.Missing,
					Type.Missing,Type.Missing,Type.Missing,
					Type.Missing,Type.Missing,Type.Missing,
					Type.Missing,Type.Missing,Type.Missing);
				if (bQuit)
				{
					objexcel.DisplayAlerts = false;
					objexcel.Workbooks.Close();
					objexcel.Quit();
				}
				else if (!bHidden)
					objexcel.Visible = true;
			}
			catch (Exception ex)
			{
				ErrorExceptionDetails eED = new ErrorExceptionDetails(ex);
				eED.ShowDialog();
			}
			finally
			{
				// A run the add-in did not take must not start with the next template opened.
				if (File.Exists(strDateFile))
					File.Delete(strDateFile);
			}
		}

		public void PrintExcel(string strFilePath, string strArgument)
		{
			m_RunReport(strFilePath, strArgument, true, true);
		}

		public void PrintPreview(string strFilePath, string strArgument)
		{
			m_RunReport(strFilePath, strArgument, false, false);
		}

		public void GenerateHTML(string strFilePath, string strArgument)
		{
			m_RunReport(strFilePath, strArgument, true, true);
		}

		public void ShowExcel(string strFilePath, string strArgument, bool bHidden)
		{
			m_RunReport(strFilePath, strArgument, bHidden, false);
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
			this.ReportName = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.FromDate = new System.Windows.Forms.DateTimePicker();
			this.ToDate = new System.Windows.Forms.DateTimePicker();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.PrintReport = new System.Windows.Forms.RadioButton();
			this.PreviewReport = new System.Windows.Forms.RadioButton();
			this.HtmlReport = new System.Windows.Forms.RadioButton();
			this.ShowReport = new System.Windows.Forms.RadioButton();
			this.UTCTime = new System.Windows.Forms.CheckBox();
			this.Run = new System.Windows.Forms.Button();
			this.Cancel = new System.Windows.Forms.Button();
			this.RMSMenuHelp = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ReportName
			// 
			this.ReportName.AutoEllipsis = true;
			this.ReportName.Location = new System.Drawing.Point(12, 12);
			this.ReportName.Name = "ReportName";
			this.ReportName.Size = new System.Drawing.Size(380, 18);
			this.ReportName.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 42);
			this.label1.Name = "label1";
			this.label1.TabIndex = 1;
			this.label1.Text = "Start";
			// 
			// FromDate
			// 
			this.FromDate.CustomFormat = "yyyy-MM-dd HH:mm:ss";
			this.FromDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.FromDate.Location = new System.Drawing.Point(60, 38);
			this.FromDate.Name = "FromDate";
			this.FromDate.Size = new System.Drawing.Size(160, 20);
			this.FromDate.TabIndex = 2;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 70);
			this.label2.Name = "label2";
			this.label2.TabIndex = 3;
			this.label2.Text = "End";
			// 
			// ToDate
			// 
			this.ToDate.CustomFormat = "yyyy-MM-dd HH:mm:ss";
			this.ToDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.ToDate.Location = new System.Drawing.Point(60, 66);
			this.ToDate.Name = "ToDate";
			this.ToDate.Size = new System.Drawing.Size(160, 20);
			this.ToDate.TabIndex = 4;
			// 
			// Print
			// 
			this.PrintReport.AutoSize = true;
			this.PrintReport.Location = new System.Drawing.Point(15, 20);
			this.PrintReport.Name = "PrintReport";
			this.PrintReport.TabIndex = 0;
			this.PrintReport.Text = "Print";
			// 
			// Preview
			// 
			this.PreviewReport.AutoSize = true;
			this.PreviewReport.Location = new System.Drawing.Point(15, 43);
			this.PreviewReport.Name = "PreviewReport";
			this.PreviewReport.TabIndex = 1;
			this.PreviewReport.Text = "Preview";
			// 
			// Html
			// 
			this.HtmlReport.AutoSize = true;
			this.HtmlReport.Location = new System.Drawing.Point(15, 66);
			this.HtmlReport.Name = "HtmlReport";
			this.HtmlReport.TabIndex = 2;
			this.HtmlReport.Text = "HTML";
			// 
			// Show
			// 
			this.ShowReport.AutoSize = true;
			this.ShowReport.Checked = true;
			this.ShowReport.Location = new System.Drawing.Point(15, 89);
			this.ShowReport.Name = "ShowReport";
			this.ShowReport.TabIndex = 3;
			this.ShowReport.TabStop = true;
			this.ShowReport.Text = "Show in Excel";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.PrintReport);
			this.groupBox1.Controls.Add(this.PreviewReport);
			this.groupBox1.Controls.Add(this.HtmlReport);
			this.groupBox1.Controls.Add(this.ShowReport);
			this.groupBox1.Location = new System.Drawing.Point(240, 36);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(150, 116);
			this.groupBox1.TabIndex = 5;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Output";
			// 
			// UTCTime
			// 
			this.UTCTime.AutoSize = true;
			this.UTCTime.Location = new System.Drawing.Point(15, 100);
			this.UTCTime.Name = "UTCTime";
			this.UTCTime.TabIndex = 6;
			this.UTCTime.Text = "UTC time";
			// 
			// Run
			// 
			this.Run.Location = new System.Drawing.Point(154, 165);
			this.Run.Name = "Run";
			this.Run.Size = new System.Drawing.Size(75, 23);
			this.Run.TabIndex = 7;
			this.Run.Text = "Run";
			this.Run.Click += new System.EventHandler(this.Run_Click);
			// 
			// Cancel
			// 
			this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Cancel.Location = new System.Drawing.Point(235, 165);
			this.Cancel.Name = "Cancel";
			this.Cancel.Size = new System.Drawing.Size(75, 23);
			this.Cancel.TabIndex = 8;
			this.Cancel.Text = "Cancel";
			this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
			// 
			// RMSMenuHelp
			// 
			this.RMSMenuHelp.Image = global::RmsMenu.Properties.Resources.help_icon;
			this.RMSMenuHelp.Location = new System.Drawing.Point(316, 165);
			this.RMSMenuHelp.Name = "RMSMenuHelp";
			this.RMSMenuHelp.Size = new System.Drawing.Size(75, 23);
			this.RMSMenuHelp.TabIndex = 9;
			this.RMSMenuHelp.Text = "Help";
			this.RMSMenuHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.RMSMenuHelp.Click += new System.EventHandler(this.RMSMenuHelp_Click);
			// 
			// ReportType
			// 
			this.AcceptButton = this.Run;
			this.CancelButton = this.Cancel;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(404, 200);
			this.Controls.Add(this.ReportName);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.FromDate);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.ToDate);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.UTCTime);
			this.Controls.Add(this.Run);
			this.Controls.Add(this.Cancel);
			this.Controls.Add(this.RMSMenuHelp);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ReportType";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Run report";
			this.Load += new System.EventHandler(this.ReportType_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
