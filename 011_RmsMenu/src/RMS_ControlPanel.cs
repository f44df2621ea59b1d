/*
 * A WinForms control panel for report management that reads recent-report entries from
 * RmsConfigure.xml in the report directory and shows them on link labels, with separate groups for
 * user-defined and standard reports. The Load handler sets up a shared resource manager and
 * culture values, fills both history groups, and closes the form if the directory or ODBC check
 * fails. Each link handler opens a dialog (ReportType, Designer, Standard, CreateNewRepDesign), an
 * Excel workbook, or a help page. Before any ReportType dialog is shown, the handlers set the
 * static strFilePath, ReportType.bStandardReport and, for standard entries,
 * ReportType.strDesignFormat.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.IO;
using System.Reflection;
using System.Resources;
using Excel=Microsoft.Office.Interop.Excel;
using RMS;
using System.Xml;
using System.Diagnostics;
using System.Threading;
using DevComponents.DotNetBar;
using Microsoft.Win32;
using System.Text;
namespace RmsMenu
{
	/// <summary>
	/// Control panel of the report management menu.
	/// </summary>
	public class RMS_ControlPanel : System.Windows.Forms.Form
	{
		private DevComponents.DotNetBar.PanelEx panelEx1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label8;
		private DevComponents.DotNetBar.ExpandablePanel expandablePanel3;
		private System.Windows.Forms.LinkLabel UserDefReprtMore;
		private System.Windows.Forms.LinkLabel history2;
		private System.Windows.Forms.LinkLabel history3;
		private System.Windows.Forms.LinkLabel history1;
		private DevComponents.DotNetBar.ExpandablePanel expandablePanel4;
		private System.Windows.Forms.LinkLabel CreateNewDesign;
		private System.Windows.Forms.LinkLabel ReportDesignFromExisting;
		private System.Windows.Forms.LinkLabel EditExistingReprt;
		private DevComponents.DotNetBar.ExpandablePanel expandablePanel2;
		private System.Windows.Forms.LinkLabel linkLabel4;
		private System.Windows.Forms.LinkLabel StdHistory2;
		private System.Windows.Forms.LinkLabel StdHistory3;
		private System.Windows.Forms.LinkLabel StdHistory1;
		private DevComponents.DotNetBar.ExpandablePanel expandablePanel1;
		private System.Windows.Forms.LinkLabel DesigningIGSS;
		private System.Windows.Forms.LinkLabel RunningIGSS;
		private System.Windows.Forms.LinkLabel RMSTempFromExistingTemp;
		/// <summary>
		/// Public and static, so it outlives this form. The run handlers set it just before showing
		/// ReportType: a full path without extension for user-defined reports, or the raw history
		/// entry for standard reports.
		/// </summary>
		public static string strFilePath="";
		/// <summary><para>
		/// Required designer variable.
		/// </para></summary>


		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Constructor
		/// </summary>
		public RMS_ControlPanel()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// To view the report Design from existing report format 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ReportDesignFromExisting_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			
			// The Designer opens only when both DBAccess checks return true; otherwise the click
			// does nothing.
			if(DBAccess.bReportAvailableConnection() &&
				DBAccess.bODBCConnection())
			{
			
				// The mode string chooses the standard-report source; RMSTempFromExistingTemp
				// passes "UsingUserDefinedReport" instead.
				Designer dlgdesign = new Designer("UsingStandardReport");
				dlgdesign.ShowDialog();
			}

		
		}

		/// <summary>
		/// To Display the history of the user defined reports
		/// in the Known folders link
		/// </summary>
		/// <param name="ReportTypeName"></param>
		/// <param name="xmlRmsChild"></param>
		/// <param name="History1"></param>
		/// <param name="History2"></param>
		/// <param name="History3"></param>
		private void m_UpdateConfigDirectory(string ReportTypeName,XmlNode xmlRmsChild ,ref string History1,ref string History2,
			ref string History3)
		{
			
			XmlDocument XmlDocumentRptDir = new XmlDocument();
			

			// A null root leaves all three ref values as the caller set them, so the caller's
			// defaults stay on the labels.
			if(xmlRmsChild != null)
			{


				// Every direct child of the root with the requested name is scanned, so if a
				// section appears twice, the later one's values overwrite the earlier.
				for (XmlNode xChild = xmlRmsChild.FirstChild; xChild != null; xChild = xChild.NextSibling ) 
				{
					if(xChild.Name == ReportTypeName)
					{
						for (XmlNode xError = xChild.FirstChild; xError != null; xError = xError.NextSibling ) 
						{
							if(xError.Name != "")
							{
								string sErrorText = xError.InnerText ;
																
								
								// Only History1..History3 children are used; any other element
								// inside the section is ignored, and a missing one keeps the
								// caller's default.
								if(xError.Name == "History1" )
								{
									// The five-space prefix leaves room for the label's
									// left-aligned image. An empty element yields five spaces
									// only, which the Trim checks in m_DisplayUserDefineHistory
									// then replace with a localized default.
									History1 = "     " + sErrorText;
								}
								else if(xError.Name == "History2" )
								{
									History2 = "     " + sErrorText;
								}
								
								else if(xError.Name == "History3")
								{
									History3 = "     " + sErrorText;
								}
							}
						}
					}
				}
			}
			
		}

		/// <summary>
		/// Return the history of the File path from the Xml
		/// </summary>
		/// <param name="strReportType"></param>
		/// <param name="strHistory"></param>
		/// <returns></returns>
		private string m_GetHistoryFilePathFromXml(string strReportType,String strHistory)
		{
			// Stays empty when the section or history element is missing or has no text. Callers
			// treat "" as "no recent report".
			string strHistoryFilePath = "";
			XmlDocument XmlDocumentRptDir = new XmlDocument();
			// With a null resolver, external entities and DTDs referenced by the file are not
			// fetched while loading.
			XmlDocumentRptDir.XmlResolver = null;

			string FileName = RmsMenuUtilities.m_getReportDirectory()+"RmsConfigure.xml";

			if (System.IO.File.Exists(FileName) == true)
			{
				XmlDocumentRptDir.Load(FileName);
			}
			else
			{
				// If the file is missing, an in-memory skeleton with empty entries is used, so
				// every lookup returns "" and the caller shows its "recent access" message.
				XmlDocumentRptDir.LoadXml("<RmsConfigure><UserDefinedReport><History1></History1>"
					+"<History2></History2><History3></History3></UserDefinedReport>"
					+"<StandardReport><History1></History1><History2></History2><History3></History3></StandardReport>"
					+"<DefaultLocation></DefaultLocation></RmsConfigure>");
			}

			XmlElement root = XmlDocumentRptDir.DocumentElement;
			XmlNode parent  = XmlDocumentRptDir.ParentNode;
		
			XmlNode xmlRmsChild = XmlDocumentRptDir.DocumentElement;
		
			if(xmlRmsChild != null)
			{
				// The first matching section whose requested entry has text wins. A match whose
				// entry is empty lets the scan continue to a later section with the same name.
				for (XmlNode xChild = xmlRmsChild.FirstChild; xChild != null; xChild = xChild.NextSibling ) 
				{
					if(xChild.Name == strReportType)
					{
						for (XmlNode xError = xChild.FirstChild; xError != null; xError = xError.NextSibling ) 
						{
							// Stops at the first element with the requested name, even if its text
							// is empty.
							if(xError.Name == strHistory)
							{
								strHistoryFilePath = xError.InnerText;
								break;
							}
						}
						if(strHistoryFilePath!="")
							break;
					}
				}
			}
			
			return strHistoryFilePath;

		}

		/// <summary>
		/// To display the history of the report file
		/// </summary>
		/// <param name="History"></param>
		/// <returns></returns>
		private string m_splitlongFilePath(string strHistory)
		{
			string strReturnFilePath ="";
			// Input must be non-null; an empty string returns "".
			if(strHistory.Length > 0)
			{
				// Only text longer than 80 characters is shortened; anything shorter, or a long
				// string with at most 3 backslash-separated parts, is returned unchanged.
				if(strHistory.Length > 80)
				{
					string[] StrArrayFilePath = strHistory.Split('\\');
					int iSplit = StrArrayFilePath.Length;

					if(iSplit > 3 )
					{
						// Keeps the first part and the last two, joined as first + "\..." +
						// second-to-last + "\" + last. For example, "     C:\a\b\c\d\r.xls" (if
						// over 80 chars) becomes "     C:\...d\r.xls"; the leading spaces survive
						// because they belong to the first part.
						strReturnFilePath = StrArrayFilePath[0] + "\\..." + 
							StrArrayFilePath[iSplit - 2] + "\\" +
							StrArrayFilePath[iSplit - 1];
					}
					else
						strReturnFilePath = strHistory;
				}
				else
					strReturnFilePath = strHistory;
			}
			return strReturnFilePath;
		}

		/// <summary>
		/// Display the History of the User Defined or Standard created Reports
		/// </summary>
		/// <param name="ReportTypeName"></param>
		private void m_DisplayUserDefineHistory(string ReportTypeName)
		{

			string History1 ="";
			string History2 ="";
			string History3 ="";
			XmlDocument XmlDocumentRptDir = new XmlDocument();
			XmlDocumentRptDir.XmlResolver = null;


			// Without the config file, no entry is read and the fallbacks below fill the labels.
			if(System.IO.File.Exists(RmsMenuUtilities.m_getReportDirectory()+"RmsConfigure.xml") == true)
			{
				XmlDocumentRptDir.Load(RmsMenuUtilities.m_getReportDirectory()+"RmsConfigure.xml");

				XmlNode xmlRmsChild = XmlDocumentRptDir.DocumentElement;

				// Defaults used when an entry element is absent, for example "
				// UserDefinedReport1". An entry that is present but empty leaves only spaces
				// instead.
				string History1Name = "     "+ReportTypeName+"1";
				string History2Name = "     "+ReportTypeName+"2";
				string History3Name = "     "+ReportTypeName+"3";

				m_UpdateConfigDirectory(ReportTypeName,xmlRmsChild ,ref History1Name,
					ref History2Name,ref History3Name);

				// Only user-defined paths are shortened; standard entries are shown as read.
				if(ReportTypeName == "UserDefinedReport")
				{
					history1.Text = m_splitlongFilePath(History1Name);
					history2.Text = m_splitlongFilePath(History2Name);
					history3.Text = m_splitlongFilePath(History3Name);
				}
				else if(ReportTypeName == "StandardReport")
				{
					StdHistory1.Text = History1Name;
					StdHistory2.Text = History2Name;
					StdHistory3.Text = History3Name;
				}
			}

			// These fallbacks check all six labels on every call, whichever report type was
			// requested, so any label left blank gets its localized default text.
			if(history1.Text.Trim() =="")
				history1.Text = "     "+RmsMenuUtilities.GetString("IDS_TXT_USERDEFINED1");
			
			if(history2.Text.Trim() =="")
				history2.Text = "     "+RmsMenuUtilities.GetString("IDS_TXT_USERDEFINED2");
			
			if(history3.Text.Trim() =="")
				history3.Text = "     "+RmsMenuUtilities.GetString("IDS_TXT_USERDEFINED3");
			
			if(StdHistory1.Text.Trim() =="")
				StdHistory1.Text = "     "+RmsMenuUtilities.GetString("IDS_TXT_STANDARD1");
			
			if(StdHistory2.Text.Trim() =="")
				StdHistory2.Text = "     "+RmsMenuUtilities.GetString("IDS_TXT_STANDARD2");
			
			if(StdHistory3.Text.Trim() =="")
				StdHistory3.Text = "     "+RmsMenuUtilities.GetString("IDS_TXT_STANDARD3");

		
		}
		/// <summary>
		/// Created once, on the first form load, and shared by all instances through
		/// GetResourceManager; it is null until then.
		/// </summary>
		private static ResourceManager RMSMenu = null;
		/// <summary>
		/// To Initialize few items when form is loaded
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void RMS_RunApp_Load(object sender, System.EventArgs e)
		{
			if(RMSMenu == null)
				RMSMenu = new System.Resources.ResourceManager("RmsMenu.RMSMenuDefines",this.GetType().Assembly);

			// Both culture fields are recorded only while still null, so the thread culture seen
			// at the first load is the one kept in these static fields.
			if(RMS.Utilities.currentCulture == null)
				RMS.Utilities.currentCulture = Thread.CurrentThread.CurrentCulture; 
		
			if (RmsMenuUtilities.currentCulture == null)
				RmsMenuUtilities.currentCulture = Thread.CurrentThread.CurrentCulture; 
			//to check wheather RMS Application Directory exists
			if(RmsMenuUtilities.bCheckRMSDirectory() &&
				DBAccess.bODBCConnection())
			{
				m_DisplayUserDefineHistory("UserDefinedReport");
				m_DisplayUserDefineHistory("StandardReport");
				return;
			}

			this.Close();
		}

		/// <summary>
		/// Returns the number of running instances of the application
		/// </summary>
		/// <returns></returns>
		private int CountOfApplicationInstances()
		{
			int iInstanceCount = 0;
			Process currentProcess = Process.GetCurrentProcess();
			// Matching by name also returns the current process itself.
			Process[] arrProcesses = Process.GetProcessesByName(currentProcess.ProcessName);
			string strAssemblyLocation, strAssemblyPath;

			foreach(Process objProcess in arrProcesses)
			{
				strAssemblyLocation = Assembly.GetExecutingAssembly().Location;
				strAssemblyPath = strAssemblyLocation.Replace("//","\\");
				if(strAssemblyPath == currentProcess.MainModule.FileName)
					iInstanceCount++;
			}
			return iInstanceCount;
		}

		/// <summary>
		/// To View the Report design from user defined report format
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>

		private void UserDefReprtMore_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			
			OpenFileDialog dlgopen = new OpenFileDialog();
			// Only .xls workbooks can be picked.
			dlgopen.Filter ="excel files (*.xls)|*.xls";

			if(dlgopen.ShowDialog() == DialogResult.OK)
			{
				// Holds the full chosen path until validation succeeds; it is then replaced by the
				// path without extension.
				strFilePath=dlgopen.FileName ;

				string strOpenFilePath = dlgopen.FileName;
				// UpdateApplicationManifest acts as the gate; when it returns false, the file is
				// rejected with the "not RMS" message and no dialog opens.
				if(ReportType.UpdateApplicationManifest(strOpenFilePath))
				{
					strFilePath = RmsMenuUtilities.RemoveFileExtension(strOpenFilePath)	;						
					// Must be cleared before ReportType is constructed, since the same static flag
					// is set to true by the standard-report handlers.
					ReportType.bStandardReport =false ; 
					ReportType dlg = new ReportType();
					dlg.ShowDialog();
				}
				else
					MessageBox.Show(RmsMenuUtilities.GetString("IDS_SELECTEDFILE_NOT_RMS"), 
						RmsMenuUtilities.GetString("IDS_MSG_RMSMENU"), 
						MessageBoxButtons.OK,
						MessageBoxIcon.Exclamation);
				
				// Reloaded after either outcome, so the user-defined labels show what
				// RmsConfigure.xml holds once the dialogs have closed.
				m_DisplayUserDefineHistory("UserDefinedReport");

			}
			

		}

		/// <summary>
		/// To View and rename the existing report design from user defined repoart
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void EditExistingReprt_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			OpenFileDialog dlgopen = new OpenFileDialog();
			dlgopen.Filter ="excel files (*.xls)|*.xls";

			if(dlgopen.ShowDialog() == DialogResult.OK)
			{
				string strOpenFilePath = dlgopen.FileName;
				if(ReportType.UpdateApplicationManifest(strOpenFilePath))
				{
					// Opens a new Excel instance for each click; it is shown only if the workbook
					// loads.
					Excel.Application objexcel = new Excel.ApplicationClass();

					// The US culture is applied only for the Open call and reset straight after
					// it.
					RmsMenuUtilities.SetUSCulture();
					// The third argument (ReadOnly) is false, so the workbook opens for editing.
					objexcel.Workbooks.Open(strOpenFilePath,
						Type.Missing,false,Type.Missing,
						Type.Missing,Type.Missing,
						Type.Missing,Type.Missing,Type.Missing,
						Type.Missing,Type.Missing,Type.Missing,
						Type.Missing,Type.Missing,Type.Missing);
					RmsMenuUtilities.ResetTheCurrentCulture(); 

					if(objexcel.Workbooks.Count > 0)
					{
						objexcel.Visible = true;
					}
				}
				else
					MessageBox.Show(RmsMenuUtilities.GetString("IDS_SELECTEDFILE_NOT_RMS"), 
						RmsMenuUtilities.GetString("IDS_MSG_RMSMENU"), 
						MessageBoxButtons.OK,
						MessageBoxIcon.Exclamation);
			}
			
			

		}

		/// <summary>
		/// To View CreateNewDesign form where user create report design
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CreateNewDesign_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
		
			// Modal, so the control panel waits until the design dialog is closed.
			CreateNewRepDesign objCreateRep = new CreateNewRepDesign();
			objCreateRep.ShowDialog();
		
			
		}


		/// <summary>
		/// To view report design saved by user
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void history1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{

			strFilePath = m_GetHistoryFilePathFromXml("UserDefinedReport","History1");
			// History entries may be stored without an extension; ".xls" is appended so the file
			// check and manifest check see the real workbook name.
			if(strFilePath != "" && strFilePath.EndsWith(".xls")== false)
				strFilePath=strFilePath+".xls";

			// Set before the empty check, so the flag is false even when only the message box
			// appears.
			ReportType.bStandardReport =false ; 

			if(strFilePath == "" )
			{
				MessageBox.Show(RmsMenuUtilities.GetString("IDS_RECENT_ACCESS"), 
					RmsMenuUtilities.GetString("IDS_MSG_RMSMENU"), 
					MessageBoxButtons.OK,
					MessageBoxIcon.Exclamation);
					
			}
			else
			{
				// Continues only when DisplayFileNotFoundMsgBox returns true.
				if(RmsMenuUtilities.DisplayFileNotFoundMsgBox(strFilePath))
				{
					if(ReportType.UpdateApplicationManifest(strFilePath))
					{
						// The extension is removed again before ReportType opens, matching the
						// form strFilePath takes in UserDefReprtMore_LinkClicked.
						strFilePath= RmsMenuUtilities.RemoveFileExtension(strFilePath);
						ReportType dlg = new ReportType();
						dlg.ShowDialog();
					}
					else
						MessageBox.Show(RmsMenuUtilities.GetString("IDS_SELECTEDFILE_NOT_RMS"), 
							RmsMenuUtilities.GetString("IDS_MSG_RMSMENU"), 
							MessageBoxButtons.OK,
							MessageBoxIcon.Exclamation);
				}
			}
		}

		/// <summary>
		/// To view more standard reports
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void linkLabel4_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{


			if(DBAccess.bReportAvailableConnection() &&
				DBAccess.bODBCConnection())
			{

				//Set the instance of the Standard.cs
				Standard objStandard = new Standard();
				// Set before the Standard dialog opens, so anything it starts runs in
				// standard-report mode.
				ReportType.bStandardReport = true;

				objStandard.ShowInTaskbar = false;
				objStandard.ShowDialog();

				// Only the standard labels are reloaded after the dialog closes.
				m_DisplayUserDefineHistory("StandardReport");
			}

		}

		/// <summary>
		/// To view report design saved by user
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void history2_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			
			// Same flow as history1_LinkClicked, using the History2 entry.
			strFilePath = m_GetHistoryFilePathFromXml("UserDefinedReport","History2");
			if(strFilePath != "" && strFilePath.EndsWith(".xls")== false)
				strFilePath=strFilePath+".xls";

			ReportType.bStandardReport =false ; 
			if(strFilePath == "" )
			{
				MessageBox.Show(RmsMenuUtilities.GetString("IDS_RECENT_ACCESS"), 
					RmsMenuUtilities.GetString("IDS_MSG_RMSMENU"), 
					MessageBoxButtons.OK,
					MessageBoxIcon.Exclamation);
				
			}
			else
			{
				if(RmsMenuUtilities.DisplayFileNotFoundMsgBox(strFilePath))
				{
					if(ReportType.UpdateApplicationManifest(strFilePath))
					{
						strFilePath = RmsMenuUtilities.RemoveFileExtension(strFilePath)	;					
						ReportType dlg = new ReportType();
						dlg.ShowDialog();
					}
					else
						MessageBox.Show(RmsMenuUtilities.GetString("IDS_SELECTEDFILE_NOT_RMS"), 
							RmsMenuUtilities.GetString("IDS_MSG_RMSMENU"), 
							MessageBoxButtons.OK,
							MessageBoxIcon.Exclamation);
				}
			}
		}

		/// <summary>
		/// To view report design saved by user
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void history3_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Same flow as history1_LinkClicked, using the History3 entry.
			strFilePath = m_GetHistoryFilePathFromXml("UserDefinedReport","History3");
			if(strFilePath != "" && strFilePath.EndsWith(".xls")== false)
				strFilePath=strFilePath+".xls";

			ReportType.bStandardReport =false ; 
			if(strFilePath == "" )
			{
				MessageBox.Show(RmsMenuUtilities.GetString("IDS_RECENT_ACCESS"), 
					RmsMenuUtilities.GetString("IDS_MSG_RMSMENU"), 
					MessageBoxButtons.OK,
					MessageBoxIcon.Exclamation);
				
			}
			else
			{
				if(RmsMenuUtilities.DisplayFileNotFoundMsgBox(strFilePath))
				{
					if(ReportType.UpdateApplicationManifest(strFilePath))
					{
						strFilePath = RmsMenuUtilities.RemoveFileExtension(strFilePath)	;						
						ReportType dlg = new ReportType();
						dlg.ShowDialog();
					}
					else
						MessageBox.Show(RmsMenuUtilities.GetString("IDS_SELECTEDFILE_NOT_RMS"),
							RmsMenuUtilities.GetString("IDS_MSG_RMSMENU"), 
							MessageBoxButtons.OK,
							MessageBoxIcon.Exclamation);
				}
			}
		}

		/// <summary>
		/// To view report design saved by user
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void StdHistory2_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{

			// Standard entries are stored as bare names, without the report directory or an
			// extension.
			strFilePath = m_GetHistoryFilePathFromXml("StandardReport","History2");
			
			if(strFilePath != "")
			{

				// Unlike the user-defined handlers, the flag is set only when an entry exists.
				ReportType.bStandardReport =true ; 
				// The full workbook path is the report directory, then the entry, then ".xls".
				// strFilePath itself keeps the bare entry.
				string strFilePathnew= RmsMenuUtilities.m_getReportDirectory()+strFilePath+".xls";
				if(RmsMenuUtilities.DisplayFileNotFoundMsgBox(strFilePathnew))
				{
					if(ReportType.UpdateApplicationManifest(strFilePathnew))
					{
						// The design format comes from the bare entry, not from the built path.
						SetReportDesignType(strFilePath);

						ReportType dlg = new ReportType();
						dlg.ShowDialog();
					}
					else
						MessageBox.Show(RmsMenuUtilities.GetString("IDS_SELECTEDFILE_NOT_RMS"),
							RmsMenuUtilities.GetString("IDS_MSG_RMSMENU"), 
							MessageBoxButtons.OK,
							MessageBoxIcon.Exclamation);
				}
			}
			else
			{
				MessageBox.Show(RmsMenuUtilities.GetString("IDS_RECENT_ACCESS"),
					RmsMenuUtilities.GetString("IDS_MSG_RMSMENU"), 
					MessageBoxButtons.OK,
					MessageBoxIcon.Exclamation);
				
			}

		}

		/// <summary>
		/// To view report design saved by user
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void StdHistory1_LinkClicked_1(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Same flow as StdHistory2_LinkClicked, using the History1 entry.
			strFilePath = m_GetHistoryFilePathFromXml("StandardReport","History1");

			if(strFilePath != "")
			{

				string strFilePathnew= RmsMenuUtilities.m_getReportDirectory()+strFilePath+".xls";
				ReportType.bStandardReport =true ; 
				if(RmsMenuUtilities.DisplayFileNotFoundMsgBox(strFilePathnew))
				{
					if(ReportType.UpdateApplicationManifest(strFilePathnew))
					{
						SetReportDesignType(strFilePath);

						ReportType dlg = new ReportType();
						dlg.ShowDialog();
					}
					else
						MessageBox.Show(RmsMenuUtilities.GetString("IDS_SELECTEDFILE_NOT_RMS"),
							RmsMenuUtilities.GetString("IDS_MSG_RMSMENU"), 
							MessageBoxButtons.OK,
							MessageBoxIcon.Exclamation);
				}
			}
			else
			{
				MessageBox.Show(RmsMenuUtilities.GetString("IDS_RECENT_ACCESS"),
					RmsMenuUtilities.GetString("IDS_MSG_RMSMENU"), 
					MessageBoxButtons.OK,
					MessageBoxIcon.Exclamation);
				
			}

		}


		/// <summary>
		/// To view the report design saved by the user
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void StdHistory3_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Same flow as StdHistory2_LinkClicked, using the History3 entry.
			strFilePath = m_GetHistoryFilePathFromXml("StandardReport","History3");

			if(strFilePath != "")
			{

				ReportType.bStandardReport =true ; 
				string strFilePathnew= RmsMenuUtilities.m_getReportDirectory()+strFilePath+".xls";
				if(RmsMenuUtilities.DisplayFileNotFoundMsgBox(strFilePathnew))
				{
					if(ReportType.UpdateApplicationManifest(strFilePathnew))
					{
						SetReportDesignType(strFilePath);

						ReportType dlg = new ReportType();
						dlg.ShowDialog();
					}
					else
						MessageBox.Show(RmsMenuUtilities.GetString("IDS_SELECTEDFILE_NOT_RMS"),
							RmsMenuUtilities.GetString("IDS_MSG_RMSMENU"), 
							MessageBoxButtons.OK,
							MessageBoxIcon.Exclamation);
				}
			}
			else
			{
				MessageBox.Show(RmsMenuUtilities.GetString("IDS_RECENT_ACCESS"),
					RmsMenuUtilities.GetString("IDS_MSG_RMSMENU"), 
					MessageBoxButtons.OK,
					MessageBoxIcon.Exclamation);
				
			}

		}
	
		/// <summary>
		/// to return the instance of the Resource Manager
		/// </summary>
		/// <returns></returns>
		public static ResourceManager GetResourceManager()
		{
			// Returns null if no RMS_ControlPanel has loaded yet.
			return RMSMenu;
		}

		/// <summary>
		/// Stores the second space-separated word of a standard history entry in
		/// ReportType.strDesignFormat.
		/// </summary>
		private void SetReportDesignType(string strFilePath)
		{
			string[] strSplitValues;
			string strSplit;

			strSplit = strFilePath;
			// For example, "Sales Summary Monthly" splits into three words and stores "Summary".
			// An entry with no space gives one element, so indexing [1] throws
			// IndexOutOfRangeException.
			strSplitValues = strSplit.Split(' ');
			ReportType.strDesignFormat  = strSplitValues[1];	

		}

		/// <summary>
		/// To view Help for Running an IGSS Report from IGSS mainFrame 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>

		private void RunningIGSS_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Form.ActiveForm is whichever form is active at the moment of the click and is passed
			// as the help owner.
			DBAccess.ShowFormHelp(Form.ActiveForm,Defines.HELP_RUN_IGSS_RMSREPORT);

		}

		/// <summary>
		/// To view Help for Designing an IGSS  Report 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>

		private void DesigningIGSS_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Same help call as RunningIGSS_LinkClicked, with the design topic.
			DBAccess.ShowFormHelp(Form.ActiveForm,Defines.HELP_DESIGN_IGSS_RMSREPORT);
		}
		
		/// <summary>
		/// To create a report template from an existing template
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void RMSTempFromExistingTemp_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{


			if(DBAccess.bReportAvailableConnection() &&
				DBAccess.bODBCConnection())
			{
			
				// Same checks as ReportDesignFromExisting_LinkClicked, but with the user-defined
				// mode string.
				Designer dlgdesign = new Designer("UsingUserDefinedReport");
				dlgdesign.ShowDialog();
			}
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on explicit disposal, not from a finalizer.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// Always runs so the base Form releases its window handle and child controls.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RMS_ControlPanel));
			this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label8 = new System.Windows.Forms.Label();
			this.expandablePanel3 = new DevComponents.DotNetBar.ExpandablePanel();
			this.UserDefReprtMore = new System.Windows.Forms.LinkLabel();
			this.history2 = new System.Windows.Forms.LinkLabel();
			this.history3 = new System.Windows.Forms.LinkLabel();
			this.history1 = new System.Windows.Forms.LinkLabel();
			this.expandablePanel4 = new DevComponents.DotNetBar.ExpandablePanel();
			this.RMSTempFromExistingTemp = new System.Windows.Forms.LinkLabel();
			this.CreateNewDesign = new System.Windows.Forms.LinkLabel();
			this.ReportDesignFromExisting = new System.Windows.Forms.LinkLabel();
			this.EditExistingReprt = new System.Windows.Forms.LinkLabel();
			this.expandablePanel2 = new DevComponents.DotNetBar.ExpandablePanel();
			this.linkLabel4 = new System.Windows.Forms.LinkLabel();
			this.StdHistory2 = new System.Windows.Forms.LinkLabel();
			this.StdHistory3 = new System.Windows.Forms.LinkLabel();
			this.StdHistory1 = new System.Windows.Forms.LinkLabel();
			this.expandablePanel1 = new DevComponents.DotNetBar.ExpandablePanel();
			this.DesigningIGSS = new System.Windows.Forms.LinkLabel();
			this.RunningIGSS = new System.Windows.Forms.LinkLabel();
			this.panelEx1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.expandablePanel3.SuspendLayout();
			this.expandablePanel4.SuspendLayout();
			this.expandablePanel2.SuspendLayout();
			this.expandablePanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelEx1
			// 
			this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
			this.panelEx1.Controls.Add(this.pictureBox1);
			this.panelEx1.Controls.Add(this.label8);
			this.panelEx1.Controls.Add(this.expandablePanel3);
			this.panelEx1.Controls.Add(this.expandablePanel4);
			this.panelEx1.Controls.Add(this.expandablePanel2);
			this.panelEx1.Controls.Add(this.expandablePanel1);
			this.panelEx1.Location = new System.Drawing.Point(0, 0);
			this.panelEx1.Name = "panelEx1";
			this.panelEx1.Size = new System.Drawing.Size(511, 651);
			this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBorder;
			this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.panelEx1.Style.GradientAngle = 90;
			this.panelEx1.StyleMouseDown.Alignment = System.Drawing.StringAlignment.Center;
			this.panelEx1.StyleMouseDown.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
			this.panelEx1.StyleMouseDown.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedText;
			this.panelEx1.StyleMouseOver.Alignment = System.Drawing.StringAlignment.Center;
			this.panelEx1.StyleMouseOver.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemHotBorder;
			this.panelEx1.StyleMouseOver.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarItemText;
			this.panelEx1.TabIndex = 0;
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
			this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.pictureBox1.Location = new System.Drawing.Point(12, 15);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(168, 78);
			this.pictureBox1.TabIndex = 93;
			this.pictureBox1.TabStop = false;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label8.Location = new System.Drawing.Point(227, 47);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(265, 18);
			this.label8.TabIndex = 92;
			this.label8.Text = "IGSS Report Management System";
			// 
			// expandablePanel3
			// 
			this.expandablePanel3.CanvasColor = System.Drawing.SystemColors.Control;
			this.expandablePanel3.Controls.Add(this.UserDefReprtMore);
			this.expandablePanel3.Controls.Add(this.history2);
			this.expandablePanel3.Controls.Add(this.history3);
			this.expandablePanel3.Controls.Add(this.history1);
			this.expandablePanel3.ExpandButtonVisible = false;
			this.expandablePanel3.Location = new System.Drawing.Point(12, 358);
			this.expandablePanel3.Name = "expandablePanel3";
			this.expandablePanel3.Size = new System.Drawing.Size(486, 124);
			this.expandablePanel3.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.expandablePanel3.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.expandablePanel3.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.expandablePanel3.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBorder;
			this.expandablePanel3.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.expandablePanel3.Style.GradientAngle = 90;
			this.expandablePanel3.TabIndex = 90;
			this.expandablePanel3.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
			this.expandablePanel3.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemCheckedBackground2;
			this.expandablePanel3.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemCheckedBackground;
			this.expandablePanel3.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.expandablePanel3.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemCheckedBorder;
			this.expandablePanel3.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemCheckedText;
			this.expandablePanel3.TitleStyle.GradientAngle = 90;
			this.expandablePanel3.TitleText = "Run user defined report";
			// 
			// UserDefReprtMore
			// 
			this.UserDefReprtMore.AutoSize = true;
			this.UserDefReprtMore.Image = RmsMenu.RMSMenuDefines.open;
			this.UserDefReprtMore.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.UserDefReprtMore.Location = new System.Drawing.Point(13, 102);
			this.UserDefReprtMore.Name = "UserDefReprtMore";
			this.UserDefReprtMore.Size = new System.Drawing.Size(70, 13);
			this.UserDefReprtMore.TabIndex = 27;
			this.UserDefReprtMore.TabStop = true;
			this.UserDefReprtMore.Text = "         More....";
			this.UserDefReprtMore.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.UserDefReprtMore_LinkClicked);
			// 
			// history2
			// 
			this.history2.AutoSize = true;
			this.history2.Image = global::RmsMenu.Properties.Resources.New;
			this.history2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.history2.Location = new System.Drawing.Point(13, 56);
			this.history2.Name = "history2";
			this.history2.Size = new System.Drawing.Size(122, 13);
			this.history2.TabIndex = 26;
			this.history2.TabStop = true;
			this.history2.Text = "      UserDefinedReport2";
			this.history2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.history2_LinkClicked);
			// 
			// history3
			// 
			this.history3.AutoSize = true;
			this.history3.Image = global::RmsMenu.Properties.Resources.New;
			this.history3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.history3.Location = new System.Drawing.Point(13, 79);
			this.history3.Name = "history3";
			this.history3.Size = new System.Drawing.Size(122, 13);
			this.history3.TabIndex = 25;
			this.history3.TabStop = true;
			this.history3.Text = "      UserDefinedReport3";
			this.history3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.history3_LinkClicked);
			// 
			// history1
			// 
			this.history1.AutoSize = true;
			this.history1.Image = global::RmsMenu.Properties.Resources.New;
			this.history1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.history1.Location = new System.Drawing.Point(13, 35);
			this.history1.Name = "history1";
			this.history1.Size = new System.Drawing.Size(122, 13);
			this.history1.TabIndex = 24;
			this.history1.TabStop = true;
			this.history1.Text = "      UserDefinedReport1";
			this.history1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.history1_LinkClicked);
			// 
			// expandablePanel4
			// 
			this.expandablePanel4.CanvasColor = System.Drawing.SystemColors.Control;
			this.expandablePanel4.Controls.Add(this.RMSTempFromExistingTemp);
			this.expandablePanel4.Controls.Add(this.CreateNewDesign);
			this.expandablePanel4.Controls.Add(this.ReportDesignFromExisting);
			this.expandablePanel4.Controls.Add(this.EditExistingReprt);
			this.expandablePanel4.ExpandButtonVisible = false;
			this.expandablePanel4.Location = new System.Drawing.Point(12, 499);
			this.expandablePanel4.Name = "expandablePanel4";
			this.expandablePanel4.Size = new System.Drawing.Size(486, 140);
			this.expandablePanel4.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.expandablePanel4.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.expandablePanel4.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.expandablePanel4.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBorder;
			this.expandablePanel4.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.expandablePanel4.Style.GradientAngle = 90;
			this.expandablePanel4.TabIndex = 91;
			this.expandablePanel4.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
			this.expandablePanel4.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemCheckedBackground2;
			this.expandablePanel4.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemCheckedBackground;
			this.expandablePanel4.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.expandablePanel4.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemCheckedBorder;
			this.expandablePanel4.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemCheckedText;
			this.expandablePanel4.TitleStyle.GradientAngle = 90;
			this.expandablePanel4.TitleText = "Design user defined report";
			// 
			// RMSTempFromExistingTemp
			// 
			this.RMSTempFromExistingTemp.AutoSize = true;
			this.RMSTempFromExistingTemp.Image = global::RmsMenu.Properties.Resources.Run;
			this.RMSTempFromExistingTemp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.RMSTempFromExistingTemp.Location = new System.Drawing.Point(13, 84);
			this.RMSTempFromExistingTemp.Name = "RMSTempFromExistingTemp";
			this.RMSTempFromExistingTemp.Size = new System.Drawing.Size(233, 13);
			this.RMSTempFromExistingTemp.TabIndex = 9;
			this.RMSTempFromExistingTemp.TabStop = true;
			this.RMSTempFromExistingTemp.Text = "       Create RMS template from existing template";
			this.RMSTempFromExistingTemp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.RMSTempFromExistingTemp_LinkClicked);
			// 
			// CreateNewDesign
			// 
			this.CreateNewDesign.AutoSize = true;
			this.CreateNewDesign.Image = global::RmsMenu.Properties.Resources.Run;
			this.CreateNewDesign.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.CreateNewDesign.Location = new System.Drawing.Point(13, 40);
			this.CreateNewDesign.Name = "CreateNewDesign";
			this.CreateNewDesign.Size = new System.Drawing.Size(158, 13);
			this.CreateNewDesign.TabIndex = 8;
			this.CreateNewDesign.TabStop = true;
			this.CreateNewDesign.Text = "       Create New RMS Template";
			this.CreateNewDesign.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.CreateNewDesign_LinkClicked);
			// 
			// ReportDesignFromExisting
			// 
			this.ReportDesignFromExisting.AutoSize = true;
			this.ReportDesignFromExisting.Image = global::RmsMenu.Properties.Resources.Run;
			this.ReportDesignFromExisting.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.ReportDesignFromExisting.Location = new System.Drawing.Point(13, 61);
			this.ReportDesignFromExisting.Name = "ReportDesignFromExisting";
			this.ReportDesignFromExisting.Size = new System.Drawing.Size(261, 13);
			this.ReportDesignFromExisting.TabIndex = 7;
			this.ReportDesignFromExisting.TabStop = true;
			this.ReportDesignFromExisting.Text = "       Create RMS template from standard report format ";
			this.ReportDesignFromExisting.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ReportDesignFromExisting_LinkClicked);
			// 
			// EditExistingReprt
			// 
			this.EditExistingReprt.AutoSize = true;
			this.EditExistingReprt.Image = global::RmsMenu.Properties.Resources.Run;
			this.EditExistingReprt.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.EditExistingReprt.Location = new System.Drawing.Point(13, 106);
			this.EditExistingReprt.Name = "EditExistingReprt";
			this.EditExistingReprt.Size = new System.Drawing.Size(120, 13);
			this.EditExistingReprt.TabIndex = 6;
			this.EditExistingReprt.TabStop = true;
			this.EditExistingReprt.Text = "       Edit RMS Template";
			this.EditExistingReprt.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.EditExistingReprt_LinkClicked);
			// 
			// expandablePanel2
			// 
			this.expandablePanel2.CanvasColor = System.Drawing.SystemColors.Control;
			this.expandablePanel2.Controls.Add(this.linkLabel4);
			this.expandablePanel2.Controls.Add(this.StdHistory2);
			this.expandablePanel2.Controls.Add(this.StdHistory3);
			this.expandablePanel2.Controls.Add(this.StdHistory1);
			this.expandablePanel2.ExpandButtonVisible = false;
			this.expandablePanel2.Location = new System.Drawing.Point(12, 215);
			this.expandablePanel2.Name = "expandablePanel2";
			this.expandablePanel2.Size = new System.Drawing.Size(486, 127);
			this.expandablePanel2.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.expandablePanel2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.expandablePanel2.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.expandablePanel2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBorder;
			this.expandablePanel2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.expandablePanel2.Style.GradientAngle = 90;
			this.expandablePanel2.TabIndex = 89;
			this.expandablePanel2.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
			this.expandablePanel2.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemCheckedBackground2;
			this.expandablePanel2.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemCheckedBackground;
			this.expandablePanel2.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.expandablePanel2.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemCheckedBorder;
			this.expandablePanel2.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemCheckedText;
			this.expandablePanel2.TitleStyle.GradientAngle = 90;
			this.expandablePanel2.TitleText = "Run standard report";
			// 
			// linkLabel4
			// 
			this.linkLabel4.AutoSize = true;
			this.linkLabel4.Image = RmsMenu.RMSMenuDefines.open;
			this.linkLabel4.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkLabel4.Location = new System.Drawing.Point(13, 104);
			this.linkLabel4.Name = "linkLabel4";
			this.linkLabel4.Size = new System.Drawing.Size(70, 13);
			this.linkLabel4.TabIndex = 28;
			this.linkLabel4.TabStop = true;
			this.linkLabel4.Text = "         More....";
			this.linkLabel4.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel4_LinkClicked);
			// 
			// StdHistory2
			// 
			this.StdHistory2.AutoSize = true;
			this.StdHistory2.Image = global::RmsMenu.Properties.Resources.New;
			this.StdHistory2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.StdHistory2.Location = new System.Drawing.Point(13, 58);
			this.StdHistory2.Name = "StdHistory2";
			this.StdHistory2.Size = new System.Drawing.Size(106, 13);
			this.StdHistory2.TabIndex = 27;
			this.StdHistory2.TabStop = true;
			this.StdHistory2.Text = "      StandardReport2";
			this.StdHistory2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.StdHistory2_LinkClicked);
			// 
			// StdHistory3
			// 
			this.StdHistory3.AutoSize = true;
			this.StdHistory3.Image = global::RmsMenu.Properties.Resources.New;
			this.StdHistory3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.StdHistory3.Location = new System.Drawing.Point(13, 81);
			this.StdHistory3.Name = "StdHistory3";
			this.StdHistory3.Size = new System.Drawing.Size(106, 13);
			this.StdHistory3.TabIndex = 26;
			this.StdHistory3.TabStop = true;
			this.StdHistory3.Text = "      StandardReport3";
			this.StdHistory3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.StdHistory3_LinkClicked);
			// 
			// StdHistory1
			// 
			this.StdHistory1.AutoSize = true;
			this.StdHistory1.Image = global::RmsMenu.Properties.Resources.New;
			this.StdHistory1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.StdHistory1.Location = new System.Drawing.Point(13, 37);
			this.StdHistory1.Name = "StdHistory1";
			this.StdHistory1.Size = new System.Drawing.Size(106, 13);
			this.StdHistory1.TabIndex = 25;
			this.StdHistory1.TabStop = true;
			this.StdHistory1.Text = "      StandardReport1";
			this.StdHistory1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.StdHistory1_LinkClicked_1);
			// 
			// expandablePanel1
			// 
			this.expandablePanel1.CanvasColor = System.Drawing.SystemColors.Control;
			this.expandablePanel1.Controls.Add(this.DesigningIGSS);
			this.expandablePanel1.Controls.Add(this.RunningIGSS);
			this.expandablePanel1.ExpandButtonVisible = false;
			this.expandablePanel1.Location = new System.Drawing.Point(12, 110);
			this.expandablePanel1.Name = "expandablePanel1";
			this.expandablePanel1.Size = new System.Drawing.Size(486, 91);
			this.expandablePanel1.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.expandablePanel1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.expandablePanel1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.expandablePanel1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBorder;
			this.expandablePanel1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.expandablePanel1.Style.GradientAngle = 90;
			this.expandablePanel1.TabIndex = 88;
			this.expandablePanel1.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
			this.expandablePanel1.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemCheckedBackground2;
			this.expandablePanel1.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemCheckedBackground;
			this.expandablePanel1.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.expandablePanel1.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemCheckedBorder;
			this.expandablePanel1.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemCheckedText;
			this.expandablePanel1.TitleStyle.GradientAngle = 90;
			this.expandablePanel1.TitleText = "Tell me about";
			// 
			// DesigningIGSS
			// 
			this.DesigningIGSS.AutoSize = true;
			this.DesigningIGSS.Image = global::RmsMenu.Properties.Resources.help_icon;
			this.DesigningIGSS.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.DesigningIGSS.Location = new System.Drawing.Point(13, 64);
			this.DesigningIGSS.Name = "DesigningIGSS";
			this.DesigningIGSS.Size = new System.Drawing.Size(177, 13);
			this.DesigningIGSS.TabIndex = 95;
			this.DesigningIGSS.TabStop = true;
			this.DesigningIGSS.Text = "      Designing an IGSS RMS Report";
			this.DesigningIGSS.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.DesigningIGSS_LinkClicked);
			// 
			// RunningIGSS
			// 
			this.RunningIGSS.AutoSize = true;
			this.RunningIGSS.Image = global::RmsMenu.Properties.Resources.help_icon;
			this.RunningIGSS.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.RunningIGSS.Location = new System.Drawing.Point(13, 39);
			this.RunningIGSS.Name = "RunningIGSS";
			this.RunningIGSS.Size = new System.Drawing.Size(170, 13);
			this.RunningIGSS.TabIndex = 94;
			this.RunningIGSS.TabStop = true;
			this.RunningIGSS.Text = "      Running an IGSS RMS Report";
			this.RunningIGSS.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.RunningIGSS_LinkClicked);
			// 
			// RMS_ControlPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(510, 651);
			this.Controls.Add(this.panelEx1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "RMS_ControlPanel";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "RMS Control Panel";
			this.Load += new System.EventHandler(this.RMS_RunApp_Load);
			this.panelEx1.ResumeLayout(false);
			this.panelEx1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.expandablePanel3.ResumeLayout(false);
			this.expandablePanel3.PerformLayout();
			this.expandablePanel4.ResumeLayout(false);
			this.expandablePanel4.PerformLayout();
			this.expandablePanel2.ResumeLayout(false);
			this.expandablePanel2.PerformLayout();
			this.expandablePanel1.ResumeLayout(false);
			this.expandablePanel1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
