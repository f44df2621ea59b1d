/*
 * Edits the data-extraction settings of one object cell in an Excel workbook through a two-tab
 * dialog. On load, the active cell's comment gives a row and column on the "xml" sheet. The XML
 * stored in that sheet cell's comment is flattened into a name/value table, two page controls are
 * built around one shared DataExtractionProperty, and they are filled from that table and from the
 * last-accessed settings. Clicking a tab validates the first page and refreshes the preview grid
 * on the second. OK validates again, writes the values back as DataSet XML into the same sheet
 * cell, rewrites the target cell's comment, saves the last-used settings and closes the form;
 * ExcelApp must be set before the form loads.
 */
using System;
using System.Collections;
using System.Text;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace RMS
{
	public class ObjectProperties : System.Windows.Forms.Form
	{
		/// <summary>
		/// Passed to Unprotect before, and Protect after, each write to the "xml" sheet in OK_Click
		/// and m_SaveLastChanges, so it must match the protection already on the workbook.
		/// </summary>
		private const string SHEET_PASSWORD = "<sheet-password>";

		/// <summary>
		/// Held as object and cast to the Excel Application in Load, OK_Click and
		/// m_SaveLastChanges; it must be assigned before the form is shown, or the first member
		/// access on the cast value throws.
		/// </summary>
		public System.Object ExcelApp = null;
		/// <summary>
		/// Keys are XML element names read in Load and the fixed names written in OK_Click; indexer
		/// assignment replaces any earlier value under the same key. All values are strings except
		/// IntervalValue, which holds whatever m_IntervalInSeconds returns.
		/// </summary>
		private System.Collections.Hashtable IGSSObject_Properties = new System.Collections.Hashtable();
		/// <summary>
		/// Filled by Wizard.InitializeDataExtraction during Load; the start and stop fields are
		/// restored only when it ends up with at least one entry.
		/// </summary>
		private System.Collections.Hashtable LastAccessedDate = new System.Collections.Hashtable();
		/// <summary>
		/// Together with n_Row, the position on the "xml" sheet of this object's stored XML; set in
		/// Load and reused by OK_Click to write the result back into the same cell.
		/// </summary>
		private int n_column;
		private int n_Row;
		/// <summary>
		/// The two pages and the shared property object exist only after Load, so
		/// m_UpdatePage1Content, m_UpdatePage2Content and the tab handlers need Load to have run
		/// first.
		/// </summary>
		private DataextractionPage1 ObjPage1 = null;
		private DataextractionPage2 ObjPage2 = null;
		DataExtractionProperty ObjDataExtrProperty = null;

		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Tab index 0 is the "Data extraction" page and index 1 is "Preview of output"; OK_Click
		/// and tabControl_Click branch on these exact values.
		/// </summary>
		private System.Windows.Forms.TabControl tabDataExtraction;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.Button Cancel;
		private System.Windows.Forms.Button OK;
		
		 //Define public member function
		public ObjectProperties()
		{

		//
		// Required for Windows Form Designer support
		//
		InitializeComponent();
		}
		

		/// <summary>
		/// Builds the two pages and restores their values for the object at the active cell. The
		/// steps run in a fixed order: locate and parse the stored XML, load the last-accessed
		/// values, create page one and set its selections, then create page two, fill both pages,
		/// and finally call m_DataProvider once every control holds its restored value.
		/// </summary>
		private void ObjectProperties_Load(object sender, System.EventArgs e)
		{
			//Set the Focus of the button.
			this.AcceptButton = OK;

			//Get Excel and cells related
			Microsoft.Office.Interop.Excel.Application objExcel;
			objExcel = (Microsoft.Office.Interop.Excel.Application)ExcelApp;
			// The active cell's comment holds a reference that Utilities turns into row and column
			// strings. A cell without a comment has a null Comment, so this line throws.
			string strCellRef = objExcel.ActiveCell.Comment.Text("", 1, false);
			
			string strrowNum = "";
			string strcolNum = "";
			Utilities.m_GetxmlPos_for_SelectedObject(strCellRef,ref strrowNum,ref strcolNum);

			// Convert.ToInt32 throws a FormatException when the helper leaves either string empty
			// or not numeric.
			n_column = Convert.ToInt32(strcolNum);
			n_Row = Convert.ToInt32(strrowNum);

			//Get the selected object properties here
			Microsoft.Office.Interop.Excel.Worksheet objSheet;
			objSheet = (Microsoft.Office.Interop.Excel.Worksheet)objExcel.ActiveWorkbook.Worksheets["xml"];
			string stringds_data = Convert.ToString(((Microsoft.Office.Interop.Excel.Range)objSheet.Cells[n_Row,n_column]).Comment.Text("",1,false));
			
			XmlDataDocument SDDoc= new XmlDataDocument();
			// With no resolver, external resources named in the stored XML are not fetched while
			// it is loaded.
			SDDoc.XmlResolver = null;
			// An empty comment skips parsing and leaves the table empty. Later lookups then return
			// null, which Convert.ToString turns into "" and Convert.ToBoolean turns into false.
			if(stringds_data != "")
			{
				SDDoc.LoadXml(stringds_data);
				XmlElement RootElem1 = SDDoc.DocumentElement;
				XmlNode ChildNode1 = RootElem1.FirstChild;
				string strName = "";
				XmlNode ChildNode2 = null;
				// Only direct children of the root named ObjParameter or AdditionalObjPar (any
				// case) are read, and their children are flattened into one table by element name.
				// For example, <ObjParameter><Object>A1</Object></ObjParameter> stores "A1" under
				// "Object". If a name appears in both groups, the later one wins.
				while(ChildNode1 != null)
				{
					strName = ChildNode1.Name;
					if(strName.ToUpper() == "OBJPARAMETER")
					{
						ChildNode2 = ChildNode1.FirstChild;
 					
						while(ChildNode2 != null)
						{
							strName = ChildNode2.Name;		
							IGSSObject_Properties[strName] = Convert.ToString(ChildNode2.InnerText.Trim());
							ChildNode2 = ChildNode2.NextSibling;
						}
					}
					else if(strName.ToUpper() == "ADDITIONALOBJPAR")
					{
						ChildNode2 = ChildNode1.FirstChild;
 					
						while(ChildNode2 != null)
						{
							strName = ChildNode2.Name;
							IGSSObject_Properties[strName] = Convert.ToString(ChildNode2.InnerText.Trim());
							ChildNode2 = ChildNode2.NextSibling;
						}
					}
					ChildNode1 = ChildNode1.NextSibling;
				}
			}

			// Must run before the LastAccessedDate.Count check below, because that check reads the
			// entries filled here.
			Wizard.InitializeDataExtraction(LastAccessedDate, ExcelApp);

			// One property object is passed by reference to both pages and kept in
			// ObjDataExtrProperty, so m_UpdatePage1Content and m_UpdatePage2Content write to the
			// same instance the pages use.
			DataExtractionProperty objDataExtrProperty = new DataExtractionProperty();
			this.ObjDataExtrProperty = objDataExtrProperty;
			//Fix to selected DB,HDB based on the props file
			ActionsPane1.strUserDataSrc = Convert.ToString(IGSSObject_Properties["DataSource"]);	
			DataextractionPage1 objPage1 = new DataextractionPage1(Convert.ToString(IGSSObject_Properties["Object"]),Convert.ToString(IGSSObject_Properties["Area"]),Convert.ToString(IGSSObject_Properties["ObjType"]),ref objDataExtrProperty,ExcelApp,"ObjectProperties");
			
			// The back-reference lets the page reach this form; it is set before the page is added
			// to the tab.
			this.ObjPage1 = objPage1;
			objPage1.ObjProperties = this;
			tabPage1.Controls.Add(objPage1);

			//Loading values based on last accessed
			if(LastAccessedDate.Count > 0)
			{
				objPage1.StartTime.Text= Utilities.GetCurrent_Culture_DateString (Convert.ToString(LastAccessedDate["StartTime"]));
				objPage1.StopTime.Text = Utilities.GetCurrent_Culture_DateString(Convert.ToString(LastAccessedDate["StopTime"]));

				objPage1.StartHr.Text  = Convert.ToString(LastAccessedDate["StartHr"]);
				objPage1.StartMin.Text = Convert.ToString(LastAccessedDate["StartMin"]);
				objPage1.StopHr.Text   = Convert.ToString(LastAccessedDate["StopHr"]);
				objPage1.StopMin.Text  = Convert.ToString(LastAccessedDate["StopMin"]);
			}

			//Getting Atom or Input Reduction  Index
			int n_index1 = 0;
			// For "Log data" the stored Atom number is used directly as the list position, and a
			// negative value leaves the selection unchanged. Other sources look up an item equal
			// to a ListItem built from the reduction text and the stored number. If there is no
			// match, IndexOf returns -1.
			if(Convert.ToString(IGSSObject_Properties["DataSource"]) == "Log data")
			{
				if(IGSSObject_Properties["Atom"]!=null && (Convert.ToString(IGSSObject_Properties["Atom"]) !=""))
				{
					n_index1 = Convert.ToInt32(Convert.ToString(IGSSObject_Properties["Atom"]));
					if(n_index1>=0)
					{
						objPage1.AtomReduction.SelectedIndex = n_index1;
					}
				}
			}
			else
			{
				if(IGSSObject_Properties["InputReduction"]!=null && (Convert.ToString(IGSSObject_Properties["InputReduction"]) !=""))
				{
					n_index1 = Convert.ToInt32(Convert.ToString(IGSSObject_Properties["InputReduction"]));
					string txtInput = Utilities.GetReductionTxt(n_index1);
					
					System.Web.UI.WebControls.ListItem LItem1 = new System.Web.UI.WebControls.ListItem(txtInput,Convert.ToString(IGSSObject_Properties["InputReduction"]));
					int ind = objPage1.AtomReduction.Items.IndexOf(LItem1);
					objPage1.AtomReduction.SelectedIndex = ind;
				}
			}

			//Getting Table index
			if(Convert.ToString(IGSSObject_Properties["DataSource"]) != "Log data")
			{
				// Table index is restored only for non-log sources whose stored Type is "Table";
				// OK_Click writes Type from ObjType, so this matches what it saved.
				if(Convert.ToString(IGSSObject_Properties["Type"]) == "Table")
				{
					// The lookup ListItem carries only the stored index as its text, so a match
					// needs an item with that same text.
					System.Web.UI.WebControls.ListItem LItem1 = new System.Web.UI.WebControls.ListItem(Convert.ToString(IGSSObject_Properties["Index"]));
					int ind = objPage1.TableIndexCombo.Items.IndexOf(LItem1);
					objPage1.TableIndexCombo.SelectedIndex = ind;
				}
			}
		
			// Page two is created after page one because it is linked to page one immediately
			// below.
			DataextractionPage2 objPage2 = new DataextractionPage2(ref objDataExtrProperty,ExcelApp,"ObjectProperties");
			this.ObjPage2 = objPage2;
			objPage2.ObjPage1 = objPage1;
			objPage2.ObjProperties = this;
			tabPage2.Controls.Add(objPage2);

			//Fill the pages with the stored values
			ObjPage1.ObjectTxt.Text = Convert.ToString(IGSSObject_Properties["Object"]);			
			if(Convert.ToString(IGSSObject_Properties["EventName"]) != "")
			{
				ObjPage1.EventName.Text = Convert.ToString(IGSSObject_Properties["EventName"]);
				ObjPage1.EventNumber.Text = Convert.ToString(IGSSObject_Properties["EventNumber"]);
			}
			// Both branches show the stored source text. They differ only in ThisWorkbook.hdmType,
			// which takes the GenHDM value for sources starting with "GenHDM data" and is cleared
			// otherwise.
			if (Convert.ToString(IGSSObject_Properties["DataSource"]).StartsWith("GenHDM data"))//Changing text for Generic HDM
			{
				ObjPage1.DataSource.Text = Convert.ToString(IGSSObject_Properties["DataSource"]);
				ThisWorkbook.hdmType = Convert.ToString(IGSSObject_Properties["GenHDM"]);
			}
			else
			{
				ObjPage1.DataSource.Text = Convert.ToString(IGSSObject_Properties["DataSource"]);
				ThisWorkbook.hdmType = "";
			}
			// Stored reduction codes are turned into display strings by Utilities before being
			// shown.
			ObjPage1.ReductionPar.Text = Utilities.GetReductionMethodString(Convert.ToString(IGSSObject_Properties["Reduction1"]));
			// ValueCount is restored only for these four reductions; for any other reduction the
			// box keeps its default.
			if (Convert.ToString(IGSSObject_Properties["Reduction1"]) == "Value(s)" || Convert.ToString(IGSSObject_Properties["Reduction1"]) == "Changes" || Convert.ToString(IGSSObject_Properties["Reduction1"]) == "Text String" || Convert.ToString(IGSSObject_Properties["Reduction1"]) == "Period(s)")
			{
				ObjPage2.ValueCount.Text = Convert.ToString(IGSSObject_Properties["ValueCount"]);
			}
			// FindString matches by prefix and gives -1 when nothing matches. The Text assignment
			// that follows still shows the full stored interval even if it is not a list item.
			ObjPage1.IntervalCombo.SelectedIndex = ObjPage1.IntervalCombo.FindString(Convert.ToString(IGSSObject_Properties["Intervals"]),0);
			ObjPage1.IntervalCombo.Text = Convert.ToString(IGSSObject_Properties["Intervals"]);
			ObjPage1.Condition.Text = Convert.ToString(IGSSObject_Properties["Condition"]);
			ObjPage1.AdditionalRedt.Text = Utilities.GetReductionMethodString(Convert.ToString(IGSSObject_Properties["AdditionalRed"]));
			// The flags were saved as "True"/"False" strings by OK_Click; a missing key converts
			// to false.
			ObjPage2.TimeStamps.Checked = Convert.ToBoolean(IGSSObject_Properties["TimeStamps"]);
			ObjPage2.LimitOutput.Checked = Convert.ToBoolean(IGSSObject_Properties["LimitOutput"]);
			ObjPage2.TextInsert.Checked = Convert.ToBoolean(IGSSObject_Properties["TextInserted"]);
			ObjPage2.DataFound.Checked  = Convert.ToBoolean(IGSSObject_Properties["Dfound"]);
			ObjPage2.EventFound.Checked = Convert.ToBoolean(IGSSObject_Properties["Eventfound"]);
			ObjPage2.AfterData.Checked = Convert.ToBoolean(IGSSObject_Properties["AfterData"]);
			ObjPage2.TextToInsert.Text = Convert.ToString(IGSSObject_Properties["Text"]);
			ObjPage2.SkipCell.Checked = Convert.ToBoolean(IGSSObject_Properties["SkipCell"]);
			ObjPage2.LeaveCell.Checked = Convert.ToBoolean(IGSSObject_Properties["LeaveCell"]);	

			// Direction is kept as a plain string on page two, not a control; OK_Click later
			// derives ValuesDir from it.
			ObjPage2.strDirection = Convert.ToString(IGSSObject_Properties["Direction"]);
			ObjPage2.CellCount.Text = Convert.ToString(IGSSObject_Properties["CellCount"]);
			
			//For getting total count of value based on reduction
			objPage1.m_DataProvider();
		}

		/// <summary>
		/// Copies page-one choices into the shared property object. Direction is forced to "Top to
		/// bottom" and, for the four value-type reductions, ValueCount to "10".
		/// m_UpdatePage2Content then overwrites both from page two, so the two must be called in
		/// that order.
		/// </summary>
		public void m_UpdatePage1Content()
		{
			ObjDataExtrProperty.ReductionPar = ObjPage1.GetReductionText();
			ObjDataExtrProperty.AdditionalRedt = ObjPage1.GetSubReductionText();
			ObjDataExtrProperty.Interval = ObjPage1.m_IntervalInSeconds();
			ObjDataExtrProperty.Condition = ObjPage1.Condition.Text; 
			ObjDataExtrProperty.EventName = ObjPage1.EventName.Text;
			ObjDataExtrProperty.EventNumber = ObjPage1.EventNumber.Text;
			ObjDataExtrProperty.strObjName = ObjPage1.strSelectedObject;
			ObjDataExtrProperty.strArea = ObjPage1.strAreaName;
			ObjDataExtrProperty.strObjectType = ObjPage1.strObjType;

			ObjDataExtrProperty.strDirection = "Top to bottom";
				
			if (ObjPage1.GetReductionText() == "Value(s)" || ObjPage1.GetReductionText() == "Changes" || ObjPage1.GetReductionText() == "Text String" || ObjPage1.GetReductionText() == "Period(s)")
				ObjDataExtrProperty.ValueCount =  "10";
		}

		/// <summary>
		/// Copies page-two output options into the shared property object; ValueCount is taken from
		/// page two only for the same four reductions that m_UpdatePage1Content sets to "10".
		/// </summary>
		public void m_UpdatePage2Content()
		{
			ObjDataExtrProperty.TextToInsert = ObjPage2.TextToInsert.Text;
			ObjDataExtrProperty.TextInsert = ObjPage2.TextInsert.Checked;
			ObjDataExtrProperty.AfterData	= ObjPage2.AfterData.Checked;
			ObjDataExtrProperty.DataFound = ObjPage2.DataFound.Checked;
			ObjDataExtrProperty.EventFound = ObjPage2.EventFound.Checked;
			ObjDataExtrProperty.TimeStamps = ObjPage2.TimeStamps.Checked;
			ObjDataExtrProperty.SkipCell = ObjPage2.SkipCell.Checked;
			ObjDataExtrProperty.LeaveCell = ObjPage2.LeaveCell.Checked;
			ObjDataExtrProperty.strDirection = ObjPage2.strDirection;
			ObjDataExtrProperty.CellCount = ObjPage2.CellCount.Text;
			if (ObjPage1.GetReductionText() == "Value(s)" || ObjPage1.GetReductionText() == "Changes" || ObjPage1.GetReductionText() == "Text String" || ObjPage1.GetReductionText() == "Period(s)")
				ObjDataExtrProperty.ValueCount = ObjPage2.ValueCount.Text;
		}
		
		#region OK_Click
		/// <summary>
		/// Nothing is saved unless six checks all pass: interval, condition, date/time, page-two
		/// validity, output limit and value count. Only an interval failure shows a message here. A
		/// condition failure just moves focus, and the remaining failures return without closing.
		/// </summary>
		private void OK_Click(object sender, System.EventArgs e)
		{   
			bool bAtom = false;
			//Get Excel and cells related

			Microsoft.Office.Interop.Excel.Application objExcel;
			objExcel = (Microsoft.Office.Interop.Excel.Application)ExcelApp;
			Microsoft.Office.Interop.Excel.Worksheet objSheet;
			objSheet = (Microsoft.Office.Interop.Excel.Worksheet)objExcel.ActiveWorkbook.ActiveSheet;

			string strError = "";
			string strIntervalMsg = "";
			bool bInterval = Utilities.IsValidIntervalSet(ObjPage1.IntervalCombo,ref strError,ref strIntervalMsg);
			bool bCondition = Utilities.CheckValidCondition(ObjPage1.Condition.Text.ToString(),ObjPage1.GetReductionText());
	        
			bool bDateTimeValid = true;
			bDateTimeValid = ObjPage1.m_Validate_DateTime();
			
			int n_index = tabDataExtraction.SelectedIndex;
			// When OK is pressed from the first tab, the preview grid is initialized before the
			// page-two checks read it.
			if(n_index == 0)
			{
				ObjPage2.m_FinalGridInitialize();
			}

			if(bInterval)
			{
				if(bCondition)
				{
					if(bDateTimeValid)
					{
						if(ObjPage2.IsPageValid())
						{
							if(ObjPage2.CheckLimitOutPut())
							{
								//Count based on reduction
								if(bCheckValueCount())
								{
									//Update IGSSObject_Properties here for selected Objects					
									IGSSObject_Properties["EventName"]         = ObjPage1.EventName.Text; 
									IGSSObject_Properties["EventNumber"]       = ObjPage1.EventNumber.Text;
									IGSSObject_Properties["DataSource"]        = ObjPage1.DataSource.Text;
									IGSSObject_Properties["GenHDM"]            = IGSSObject_Properties["GenHDM"];
									IGSSObject_Properties["Intervals"]         = ObjPage1.IntervalCombo.Text;
									IGSSObject_Properties["Reduction1"]        = ObjPage1.GetReductionText();
									IGSSObject_Properties["Condition"]         = ObjPage1.Condition.Text;
									IGSSObject_Properties["AdditionalRed"]     = ObjPage1.GetSubReductionText();
									IGSSObject_Properties["TimeStamps"]        = ObjPage2.TimeStamps.Checked.ToString();
									IGSSObject_Properties["LimitOutput"]       = ObjPage2.LimitOutput.Checked.ToString();
									IGSSObject_Properties["TextInserted"]      = ObjPage2.TextInsert.Checked.ToString();
									IGSSObject_Properties["Dfound"]            = ObjPage2.DataFound.Checked.ToString();
									IGSSObject_Properties["Eventfound"]        = ObjPage2.EventFound.Checked.ToString();
									IGSSObject_Properties["AfterData"]         = ObjPage2.AfterData.Checked.ToString();
									IGSSObject_Properties["Text"]              = ObjPage2.TextToInsert.Text;
									IGSSObject_Properties["SkipCell"]          = ObjPage2.SkipCell.Checked.ToString();
									IGSSObject_Properties["LeaveCell"]         = ObjPage2.LeaveCell.Checked.ToString();						
									// ValueCount and ValuesDir are cleared first and filled below
									// only for the four value-type reductions, so other reductions
									// save them empty.
									IGSSObject_Properties["ValueCount"]        = "";
									IGSSObject_Properties["SheetName"]         = objSheet.Name;
									IGSSObject_Properties["Direction"]         = ObjPage2.strDirection;
									IGSSObject_Properties["ValuesDir"]         = "";

									
									// "Log data" stores the selection under Atom and sets bAtom,
									// which later decides which of the two columns is written.
									// Other sources store it under InputReduction.
									if(ObjPage1.DataSource.Text.CompareTo("Log data") == 0)
									{
										IGSSObject_Properties["Atom"] = ObjPage1.GetAtomOrReductionValues();
										bAtom = true;
									}
									else
									{
										IGSSObject_Properties["InputReduction"] = ObjPage1.GetAtomOrReductionValues();
									}									
									if(ObjPage1.GetReductionText() == "Value(s)" || ObjPage1.GetReductionText() == "Changes" || ObjPage1.GetReductionText() == "Text String" || ObjPage1.GetReductionText() == "Period(s)")
									{
										// ValuesDir is the opposite of Direction: "Top to bottom"
										// gives "Left to right" and the reverse. Any other
										// direction leaves it "".
										if(ObjPage2.strDirection == "Top to bottom")
										{
											IGSSObject_Properties["ValuesDir"]     = "Left to right";
										}
										else if(ObjPage2.strDirection == "Left to right")
										{
											IGSSObject_Properties["ValuesDir"]     = "Top to bottom";
										}
									
										IGSSObject_Properties["ValueCount"]        = ObjPage2.ValueCount.Text.ToString();
									}
									// A real table index is saved only for non-log sources whose
									// page-one type is "Table"; every other case saves "0".
									if(ObjPage1.DataSource.Text.CompareTo("Log data") != 0)
									{
										if(ObjPage1.strObjType == "Table")
										{
											IGSSObject_Properties["Index"] = ObjPage1.GetTableIndex();
										}
										else
										{
											IGSSObject_Properties["Index"] = "0";
										}
									}
									else
									{
										//For log data and Index should not have any value
										IGSSObject_Properties["Index"] = "0";
									}
									IGSSObject_Properties["CellCount"] = ObjPage2.CellCount.Text;
									IGSSObject_Properties["IntervalValue"] = ObjPage1.m_IntervalInSeconds();

									//Create DataTable to store above list
									DataTable dt = new DataTable("ObjParameter");
									DataColumn dtColumn;
									dtColumn = new DataColumn("Object",typeof(System.String));
									dt.Columns.Add(dtColumn);
									dtColumn = new DataColumn("Description",typeof(System.String));
									dt.Columns.Add(dtColumn);
									dtColumn = new DataColumn("Area",typeof(System.String));
									dt.Columns.Add(dtColumn);
									dtColumn = new DataColumn("ObjType",typeof(System.String));
									dt.Columns.Add(dtColumn);
									dtColumn = new DataColumn("Reduction",typeof(System.String));
									dt.Columns.Add(dtColumn);
									dtColumn = new DataColumn("Unit",typeof(System.String));
									dt.Columns.Add(dtColumn);
									dtColumn = new DataColumn("CellRef",typeof(System.String));
									dt.Columns.Add(dtColumn);

									//Create DataRow and Update DataTable
									DataRow objDataRow = null;
									objDataRow = dt.NewRow();
									objDataRow["Object"] = IGSSObject_Properties["Object"];
									objDataRow["Description"] = IGSSObject_Properties["Description"];
									objDataRow["Area"] = IGSSObject_Properties["Area"];
									objDataRow["ObjType"] = IGSSObject_Properties["ObjType"];
									objDataRow["Reduction"] = IGSSObject_Properties["Reduction"];
									objDataRow["Unit"] = IGSSObject_Properties["Unit"];
									// Everything from "Data Source:" onward is kept and the lines
									// before it are rebuilt from current values. For example,
									// "Object:A\nData Source:Log data" keeps "Data Source:Log
									// data". Without that marker IndexOf gives -1 and Substring
									// throws.
									string strCellRef =IGSSObject_Properties["CellRef"].ToString();
									int n_dsIndex = strCellRef.IndexOf("Data Source:");
									int i_Length = strCellRef.Length - n_dsIndex;
									string strcellref = "Object:" + IGSSObject_Properties["Object"] + "\nPeriod:" + IGSSObject_Properties["Intervals"] + "\nReduction:" + IGSSObject_Properties["Reduction1"] + "\nAdditional Reduction:" + IGSSObject_Properties["AdditionalRed"] + "\n" + strCellRef.Substring(n_dsIndex,i_Length);
									objDataRow["CellRef"] = strcellref;
									dt.Rows.Add(objDataRow);

									//Create additional Object parameters
									DataSet objDataSet = new DataSet("RMSObjects");
									objDataSet.Tables.Add(dt);
									DataTable dt1 = new DataTable("AdditionalObjPar");
									DataColumn dtAdd;

									dtAdd = new DataColumn("EventName",typeof(System.String));
									DataColumn dtAdd1 = new DataColumn("DataSource",typeof(System.String));
									DataColumn dtAdd2 = new DataColumn("GenHDM",typeof(System.String));
									DataColumn dtAdd3 = new DataColumn("Intervals",typeof(System.String));
									DataColumn dtAdd4 = new DataColumn("Reduction1",typeof(System.String));										
									DataColumn dtAdd5 = new DataColumn("Condition",typeof(System.String));												
									DataColumn dtAdd7 = new DataColumn("AdditionalRed",typeof(System.String));
									DataColumn dtAdd8 = new DataColumn("TimeStamps",typeof(System.String));
									DataColumn dtAdd9 = new DataColumn("LimitOutput",typeof(System.String));
									DataColumn dtAdd10 = new DataColumn("TextInserted",typeof(System.String));
									DataColumn dtAdd11 = new DataColumn("Dfound",typeof(System.String));
									DataColumn dtAdd12 = new DataColumn("Eventfound",typeof(System.String));
									DataColumn dtAdd13 = new DataColumn("AfterData",typeof(System.String));
									DataColumn dtAdd14 = new DataColumn("Text",typeof(System.String));
									DataColumn dtAdd15 = new DataColumn("SkipCell",typeof(System.String));
									DataColumn dtAdd16 = new DataColumn("LeaveCell",typeof(System.String));
									DataColumn dtAdd17 = new DataColumn("SheetName",typeof(System.String));
									DataColumn dtAdd18 = new DataColumn("Direction",typeof(System.String));
									DataColumn dtAdd19 = new DataColumn("ValuesDir",typeof(System.String));
									DataColumn dtAdd20 = new DataColumn("ValueCount",typeof(System.String));
									DataColumn dtAdd21 = new DataColumn("CellCount",typeof(System.String));
									DataColumn dtAdd22 = new DataColumn("EventNumber",typeof(System.String));
									DataColumn dtAdd23 = new DataColumn("IntervalValue",typeof(System.String));
									DataColumn dtAdd24 = new DataColumn("AreaName",typeof(System.String));
									DataColumn dtAdd25 = new DataColumn("Atom",typeof(System.String));
									DataColumn dtAdd26 = new DataColumn("InputReduction",typeof(System.String));
									DataColumn dtAdd27 = new DataColumn("Type",typeof(System.String));
									DataColumn dtAdd28 = new DataColumn("Index",typeof(System.String));

									// Columns are added in this order, so the child elements of
									// AdditionalObjPar appear in this order in the XML;
									// EventNumber follows EventName.
									dt1.Columns.Add(dtAdd);
									dt1.Columns.Add(dtAdd22);
									dt1.Columns.Add(dtAdd1);
									dt1.Columns.Add(dtAdd2);
									dt1.Columns.Add(dtAdd3);
									dt1.Columns.Add(dtAdd4);
									dt1.Columns.Add(dtAdd5);
									dt1.Columns.Add(dtAdd7);
									dt1.Columns.Add(dtAdd8);
									dt1.Columns.Add(dtAdd9);
									dt1.Columns.Add(dtAdd10);
									dt1.Columns.Add(dtAdd11);
									dt1.Columns.Add(dtAdd12);
									dt1.Columns.Add(dtAdd13);
									dt1.Columns.Add(dtAdd14);
									dt1.Columns.Add(dtAdd15);
									dt1.Columns.Add(dtAdd16);
									dt1.Columns.Add(dtAdd17);
									dt1.Columns.Add(dtAdd18);
									dt1.Columns.Add(dtAdd19);
									dt1.Columns.Add(dtAdd20);
									dt1.Columns.Add(dtAdd21);
									dt1.Columns.Add(dtAdd23);
									dt1.Columns.Add(dtAdd24);
									dt1.Columns.Add(dtAdd28);
									
									//Added for Atom is available or Input Reduction  not
									if (bAtom)
									{
										dt1.Columns.Add(dtAdd25);															
									}
									else
									{
										dt1.Columns.Add(dtAdd26);																
									}
										dt1.Columns.Add(dtAdd27);																															

									// Unassigned columns stay DBNull, and GetXml leaves them out
									// of the written XML.
									DataRow objDataRow1 = null;
									objDataRow1 = dt1.NewRow();
									objDataRow1["EventName"] = IGSSObject_Properties["EventName"];
									objDataRow1["EventNumber"] = IGSSObject_Properties["EventNumber"];
									objDataRow1["DataSource"] = IGSSObject_Properties["DataSource"];
									objDataRow1["GenHDM"] = IGSSObject_Properties["GenHDM"];
									objDataRow1["Intervals"] = IGSSObject_Properties["Intervals"];
									objDataRow1["Reduction1"] = IGSSObject_Properties["Reduction1"];						
									objDataRow1["Condition"] = IGSSObject_Properties["Condition"];
									objDataRow1["AdditionalRed"] = IGSSObject_Properties["AdditionalRed"];
									objDataRow1["TimeStamps"] = IGSSObject_Properties["TimeStamps"];
									objDataRow1["LimitOutput"] = IGSSObject_Properties["LimitOutput"];
									objDataRow1["TextInserted"] = IGSSObject_Properties["TextInserted"];
									objDataRow1["Dfound"] = IGSSObject_Properties["Dfound"];
									objDataRow1["Eventfound"] = IGSSObject_Properties["Eventfound"];
									objDataRow1["AfterData"] = IGSSObject_Properties["AfterData"];
									objDataRow1["Text"] = IGSSObject_Properties["Text"];
									objDataRow1["SkipCell"] = IGSSObject_Properties["SkipCell"];
									objDataRow1["LeaveCell"] = IGSSObject_Properties["LeaveCell"];
									objDataRow1["SheetName"] = IGSSObject_Properties["SheetName"];
									objDataRow1["Direction"] = IGSSObject_Properties["Direction"];
									objDataRow1["ValuesDir"] = IGSSObject_Properties["ValuesDir"];
									objDataRow1["ValueCount"] = IGSSObject_Properties["ValueCount"];
									objDataRow1["CellCount"] = IGSSObject_Properties["CellCount"];
									objDataRow1["IntervalValue"] = IGSSObject_Properties["IntervalValue"];
									objDataRow1["AreaName"] = IGSSObject_Properties["Area"];
									//Added for Atom is available or Input Reduction  not
									if (bAtom)
									{
										objDataRow1["Atom"] = IGSSObject_Properties["Atom"];									
									}
									else
									{
										objDataRow1["InputReduction"] = IGSSObject_Properties["InputReduction"];								
									}
									
									objDataRow1["Type"] = IGSSObject_Properties["ObjType"];								
									objDataRow1["Index"] = IGSSObject_Properties["Index"];				

									//Create which will wrap around the DataRow
									dt1.Rows.Add(objDataRow1);
									objDataSet.Tables.Add(dt1);

									//After values are populated in the form will update the sheet and close it
									//Update a sheet called xml in excel sheet with the selected objects properties of RMS
									string strSource = objDataSet.GetXml();
									// Culture is switched to US before the Excel writes and reset
									// at the end with ResetTheCurrentCulture.
									Utilities.SetUSCulture();
									//To update the SDCellReference in xml file
									Microsoft.Office.Interop.Excel.Worksheet Sheet;
									Sheet = (Microsoft.Office.Interop.Excel.Worksheet)objExcel.ActiveWorkbook.Worksheets["xml"];
									// The "xml" sheet cell is unprotected, cleared, given a marker
									// text and the new XML as its comment, then protected again.
									// The positional Protect arguments after the password set
									// DrawingObjects false, Contents, Scenarios and
									// UserInterfaceOnly true, and every allow option false.
									Sheet.Unprotect(SHEET_PASSWORD);
									((Microsoft.Office.Interop.Excel.Range)Sheet.Cells[n_Row,n_column]).Clear();
									Sheet.Cells [n_Row,n_column] = "IGSS-xml";
									((Microsoft.Office.Interop.Excel.Range)Sheet.Cells[n_Row,n_column]).AddComment(strSource);
									Sheet.Protect(SHEET_PASSWORD, false,true,true,true,false,false,false,false,false,false,false,false,false,false,false);
									// The fill color index is read before Clear removes the cell's
									// formatting, and Utilities.SetColor applies it again at the
									// end.
									int count = System.Convert.ToInt32(((Microsoft.Office.Interop.Excel.Range)objExcel.ActiveCell[1,1]).Interior.ColorIndex);
									objExcel.ActiveCell.Comment.Delete();
									objExcel.ActiveCell.Clear();
									// When page two names a grid row, the new comment goes on that
									// cell, which is then activated, so the following ActiveCell
									// writes land there. An existing comment is deleted first.
									// Otherwise the comment goes back on the original active cell.
									if (ObjPage2.GridRow.Text.Trim() != "")
									{
										objExcel.Cells[ObjPage2.GridRow.Text.Trim(), ObjPage2.GridCol.Text.Trim()]= "";
										if (((Microsoft.Office.Interop.Excel.Range)objExcel.Cells[ObjPage2.GridRow.Text.Trim(), ObjPage2.GridCol.Text.Trim()]).Comment != null)
										{
											((Microsoft.Office.Interop.Excel.Range)objExcel.Cells[ObjPage2.GridRow.Text.Trim(), ObjPage2.GridCol.Text.Trim()]).Comment.Delete();
										}
										((Microsoft.Office.Interop.Excel.Range)objExcel.Cells[ObjPage2.GridRow.Text.Trim(), ObjPage2.GridCol.Text.Trim()]).AddComment(strcellref);

										((Microsoft.Office.Interop.Excel.Range)objExcel.Cells[ObjPage2.GridRow.Text.Trim(), ObjPage2.GridCol.Text.Trim()]).Activate();
									}
									else
									{
										objExcel.ActiveCell.AddComment(strcellref);
									}
									objExcel.ActiveCell[1,1] = "0";
									objExcel.ActiveCell.Comment.Text("",1,false);
									// Last-used settings are written only after a successful save,
									// just before the form closes.
									m_SaveLastChanges();
									Utilities.SetColor(objExcel,count);
									Utilities.ResetTheCurrentCulture();
									//Close the form and update the object  
									Close();
								}
							}
						}
					}
				}
			}
			// Reached after every outcome; the interval message is shown only when the interval
			// check failed, and the condition branch only moves focus.
			if(bInterval == false)//Interval
			{
				System.Windows.Forms.MessageBox.Show(strError,Utilities.GetString("IDS_TXT_RMS_REPORT"),System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation);
				ObjPage1.IntervalCombo.Focus();			
			}
			else if(bCondition == false)
			{
				ObjPage1.Condition.Focus();			
			}
		}
		#endregion OK_Click

		/// <summary>
		/// Opens the help topic for this form when the title-bar help button is clicked.
		/// </summary>
		private void ObjectProperties_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
		{			
			Utilities.ShowFormHelp(ActiveForm,Defines.HELP_OBJECTPROPERTIES);
			
			return;
		}
		#region m_SaveLastChanges
		/// <summary>
		/// Writes a one-row LastAccess table into a fixed cell of the "xml" sheet. Dates are
		/// converted to US culture, and Load converts them back. An existing comment is deleted
		/// first because Excel's AddComment fails on a cell that already has one. The unnamed
		/// DataSet makes GetXml use the default root element name.
		/// </summary>
		private void m_SaveLastChanges()
		{
			Microsoft.Office.Interop.Excel.Application objExcel;
			objExcel = (Microsoft.Office.Interop.Excel.Application)ExcelApp;
			DataTable dt = new DataTable("LastAccess");
			DataColumn dtColumn;
			dtColumn = new DataColumn("Reduction", typeof(System.String));
			dt.Columns.Add(dtColumn);
			dtColumn = new DataColumn("Condition", typeof(System.String));
			dt.Columns.Add(dtColumn);
			dtColumn = new DataColumn("Interval", typeof(System.String));
			dt.Columns.Add(dtColumn);
			dtColumn = new DataColumn("AdditionalReduction", typeof(System.String));
			dt.Columns.Add(dtColumn);
			dtColumn = new DataColumn("StartTime",typeof(System.String));
			dt.Columns.Add(dtColumn);
			dtColumn = new DataColumn("StopTime",typeof(System.String));
			dt.Columns.Add(dtColumn);
			dtColumn = new DataColumn("StartHr",typeof(System.String));
			dt.Columns.Add(dtColumn);
			dtColumn = new DataColumn("StartMin",typeof(System.String));
			dt.Columns.Add(dtColumn);
			dtColumn = new DataColumn("StopHr",typeof(System.String));
			dt.Columns.Add(dtColumn);
			dtColumn = new DataColumn("StopMin",typeof(System.String));
			dt.Columns.Add(dtColumn);

			DataRow objDataRow = null;
			objDataRow = dt.NewRow();
			objDataRow["Reduction"] = ObjPage1.GetReductionText();
			objDataRow["Interval"] = ObjPage1.IntervalCombo.Text;
			objDataRow["Condition"] = ObjPage1.Condition.Text; 
			objDataRow["AdditionalReduction"] = ObjPage1.GetSubReductionText();
			objDataRow["StartTime"]=Utilities.GetUS_Culture_DateString(ObjPage1.StartTime.Text);
			objDataRow["StopTime"]= Utilities.GetUS_Culture_DateString(ObjPage1.StopTime.Text);
			objDataRow["StartHr"]=ObjPage1.StartHr.Text;
			objDataRow["StartMin"]=ObjPage1.StartMin.Text;
			objDataRow["StopHr"]=ObjPage1.StopHr.Text;
			objDataRow["StopMin"]=ObjPage1.StopMin.Text;
			dt.Rows.Add(objDataRow);
		
			DataSet objDataSet = new DataSet();
			objDataSet.Tables.Add(dt);

			string strSource = objDataSet.GetXml();

			//Update a sheet called xml in excel sheet with the selected objects properties of RMS
			Microsoft.Office.Interop.Excel.Worksheet objSheet;
			objSheet = (Microsoft.Office.Interop.Excel.Worksheet)objExcel.ActiveWorkbook.Worksheets["xml"];
			objSheet.Unprotect(SHEET_PASSWORD);
			objSheet.Cells [Defines.XML_LASTACCESS_ROW,Defines.XML_LASTACCESS_COL] = "Last Accessed";
			if (((Microsoft.Office.Interop.Excel.Range)objSheet.Cells[Defines.XML_LASTACCESS_ROW,Defines.XML_LASTACCESS_COL]).Comment != null)
			{
				((Microsoft.Office.Interop.Excel.Range)objSheet.Cells[Defines.XML_LASTACCESS_ROW,Defines.XML_LASTACCESS_COL]).Comment.Delete();
			}
			((Microsoft.Office.Interop.Excel.Range)objSheet.Cells[Defines.XML_LASTACCESS_ROW,Defines.XML_LASTACCESS_COL]).AddComment(strSource);
			objSheet.Protect(SHEET_PASSWORD, false,true,true,true,false,false,false,false,false,false,false,false,false,false,false);
		}

		#endregion m_SaveLastChanges
		
		#region Page1Page2 Content
		/// <summary>
		/// Resets the page-two options in the shared property object: SkipCell becomes true, the
		/// other flags false and the texts empty. EventFound, Direction and ValueCount are left
		/// unchanged.
		/// </summary>
		public void m_RemovePage2Content()
		{
			ObjDataExtrProperty.TextToInsert = "";
			ObjDataExtrProperty.TextInsert = false;
			ObjDataExtrProperty.AfterData	= false;
			ObjDataExtrProperty.DataFound = false;
			ObjDataExtrProperty.TimeStamps = false;
			ObjDataExtrProperty.SkipCell = true;
			ObjDataExtrProperty.LeaveCell = false;
			ObjDataExtrProperty.CellCount = "";
		}
		#endregion Page1Page2 Content
		
		#region tabControl_Click
		/// <summary>
		/// Runs after the tab has changed, so SelectedIndex is the newly chosen tab. Moving to the
		/// preview first checks reduction, interval, event and dates, and any failure sends the
		/// user back to the first tab.
		/// </summary>
		private void tabControl_Click(object sender, System.EventArgs e)
		{
			bool bReductionInterval = true;
			bool bEventName         = true;
			bool bDateTimevalid = true;

			int n_index = tabDataExtraction.SelectedIndex;
			if ( n_index == 1)
			{
				bReductionInterval = Wizard.m_CheckForReduction_And_Interval(ObjPage1);
				bEventName = Wizard.m_CheckForEvent(ObjPage1);
				bDateTimevalid = ObjPage1.m_Validate_DateTime();
			}
			
			if (bReductionInterval)
			{
				if(bEventName)
				{
					if(bDateTimevalid)
					{
						//Switching to each tab based on user action

						switch(n_index)
						{
						
							// Returning to the first tab needs page two to be valid. If it is,
							// page-two settings are reset and the first page's grid is filled
							// again. If not, the preview tab is reselected.
							case 0 ://First tab
								if(ObjPage2.IsPageValid() && bCheckValueCount()&& ObjPage2.CheckLimitOutPut())
								{
									m_RemovePage2Content();
									ObjPage1.m_DBPopulateGrid();
								}
								else
								{
									tabDataExtraction.SelectedIndex = 1;
								}
								break;

							case 1 ://Second tab
								// When the value count applies, page two's box is reset to "10"
								// each time the preview tab is entered.
								if (m_VisibleValueCount())
								{
									ObjPage2.ValueCount.Text = "10";						
								}
								// An invalid condition for the chosen reduction sends the user
								// back to the first tab without loading the preview.
								if( Utilities.CheckValidCondition(ObjPage1.Condition.Text.ToString(),ObjPage1.GetReductionText()))
								{
									m_SecondPageLoader();
								}
								else
								{
									tabDataExtraction.SelectedIndex =0;
								}
								break;
						
							default :
								break;
						}//End switch
					}
					else
					{
						tabDataExtraction.SelectedIndex =0;
					}
				}
				else
				{
					tabDataExtraction.SelectedIndex =0;
				}
			}
			else
			{
				tabDataExtraction.SelectedIndex =0;
			}
		}
		#endregion tabControl_Click
		
		#region bCheckValueCount
		/// <summary>
		/// To Check for the Value Count for the Grid
		/// </summary>
		private bool bCheckValueCount()
		{
			// True when the value count does not apply to the current reduction, sub-reduction and
			// interval; otherwise page two's own check decides.
			bool bValueCount = true;
			if(Utilities.GetValueCountVisible(ObjPage1.GetReductionText(),ObjPage1.AdditionalRedt.Text,ObjPage1.IntervalCombo.SelectedIndex))
			{
				bValueCount = ObjPage2.m_CheckForValueCount();			
			}
			return bValueCount;
		}
		#endregion bCheckValueCount
		
		#region m_VisibleValueCount
		/// <summary>
		/// To show and hide the value count depending on the Reduction and Sub Reduction 
		/// </summary>
		private bool m_VisibleValueCount()
		{
			// Uses the same visibility rule as bCheckValueCount, and the label and box are shown
			// or hidden together.
			bool bvalueedit = false;
			bvalueedit = Utilities.GetValueCountVisible(ObjPage1.GetReductionText(),ObjPage1.AdditionalRedt.Text,ObjPage1.IntervalCombo.SelectedIndex);
			if (bvalueedit)
			{
				ObjPage2.label3.Visible = true;
				ObjPage2.ValueCount.Visible = true;
			}
			else
			{
				ObjPage2.label3.Visible = false;
				ObjPage2.ValueCount.Visible = false;
			}
			return bvalueedit;
		}
		#endregion m_VisibleValueCount
		
		#region m_SecondPageLoader
		/// <summary>
		/// Refreshes the preview. The interval is validated, page-one values are copied and then
		/// page-two values, and the grid is filled only if m_DBPopulateGrid reports data. Otherwise
		/// the grid is cleared. Any exception is shown in a details dialog and not passed on.
		/// </summary>
		public void m_SecondPageLoader()
		{
			try
			{
				string strMaxInterval = "";
				string strError = "";
                // check the interval combo
				if(Utilities.IsValidIntervalSet(ObjPage1.IntervalCombo,ref strError,ref strMaxInterval))
				{
					m_UpdatePage1Content();
					m_UpdatePage2Content();
					//Data grid popuplated only when the External db has the data
					if(ObjPage1.m_DBPopulateGrid())
					{
						// The grid is initialized before and again after m_PopulateAfterReduction
						// fills it.
						ObjPage2.m_FinalGridInitialize();
						ObjDataExtrProperty.m_PopulateAfterReduction(ObjPage2.FinalGrid,true);
						ObjPage2.m_FinalGridInitialize();	
					}					
					else
					{
						ObjPage2.FinalGrid.Clear();
					}
				}
				else
				{
					// A bad interval returns to the first tab before the message is shown, and
					// focus then goes to the interval box.
					tabDataExtraction.SelectedIndex =0;
					System.Windows.Forms.MessageBox.Show(strError,Utilities.GetString("IDS_TXT_RMS_REPORT"),System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation);
					ObjPage1.IntervalCombo.Focus();
				}
			}
			catch(Exception e)
			{					
				ErrorExceptionDetails ErrorExcepDlg = new ErrorExceptionDetails(e);
				ErrorExcepDlg.ShowDialog();
			}
		}
		#endregion m_SecondPageLoader
		
		#region tabPage2_Click
		/// <summary>
		/// Data population in 2nd Tab
		/// </summary>
		private void tabPage2_Click(object sender, System.EventArgs e)
		{            
				// Clicking the body of the preview tab reloads it, in addition to the reload done
				// when the tab is selected.
				m_SecondPageLoader(); 
		}

		#endregion tabPage2_Click

		#region Windows Designer Code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here; the page controls were added to the
			// tab pages and are disposed with the form's control tree through base.Dispose.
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
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.tabDataExtraction = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.Cancel = new System.Windows.Forms.Button();
			this.OK = new System.Windows.Forms.Button();
			this.tabDataExtraction.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabDataExtraction
			// 
			this.tabDataExtraction.Controls.Add(this.tabPage1);
			this.tabDataExtraction.Controls.Add(this.tabPage2);
			this.tabDataExtraction.Location = new System.Drawing.Point(1, 12);
			this.tabDataExtraction.Name = "tabDataExtraction";
			this.tabDataExtraction.SelectedIndex = 0;
			this.tabDataExtraction.Size = new System.Drawing.Size(646, 555);
			this.tabDataExtraction.TabIndex = 1;
			this.tabDataExtraction.Click += new System.EventHandler(this.tabControl_Click);
			// 
			// tabPage1
			// 
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(638, 529);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Data extraction";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// tabPage2
			// 
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(638, 529);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Preview of output";
			this.tabPage2.UseVisualStyleBackColor = true;
			this.tabPage2.Click += new System.EventHandler(this.tabPage2_Click);
			// 
			// Cancel
			// 
			this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Cancel.Location = new System.Drawing.Point(573, 573);
			this.Cancel.Name = "Cancel";
			this.Cancel.Size = new System.Drawing.Size(70, 27);
			this.Cancel.TabIndex = 4;
			this.Cancel.Text = "Cancel";
			this.Cancel.UseVisualStyleBackColor = true;
			// 
			// OK
			// 
			this.OK.Location = new System.Drawing.Point(478, 573);
			this.OK.Name = "OK";
			this.OK.Size = new System.Drawing.Size(70, 27);
			this.OK.TabIndex = 3;
			this.OK.Text = "OK";
			this.OK.UseVisualStyleBackColor = true;
			this.OK.Click += new System.EventHandler(this.OK_Click);
			// 
			// ObjectProperties
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(658, 611);
			this.Controls.Add(this.Cancel);
			this.Controls.Add(this.OK);
			this.Controls.Add(this.tabDataExtraction);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ObjectProperties";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Data extraction properties";
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.ObjectProperties_HelpButtonClicked);
			this.Load += new System.EventHandler(this.ObjectProperties_Load);
			this.tabDataExtraction.ResumeLayout(false);
			this.ResumeLayout(false);

}
		#endregion Windows Form Designer generated code
		#endregion
	}//End Class
}//End Namespace
