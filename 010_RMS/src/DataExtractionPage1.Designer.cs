using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using System.Web.UI;

namespace RMS
{
	public class DataextractionPage1 : System.Windows.Forms.UserControl
	{
		public System.Windows.Forms.TextBox DataSource;
		public System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.TextBox ObjectTxt;
		private System.Windows.Forms.Label Object;
		public string strSelectedObject = "";
		private string strDirection = "";
		public string strAreaName = "";
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label6;
		public System.Windows.Forms.ComboBox AdditionalRedt;
		public System.Windows.Forms.ComboBox ReductionPar;
		public string strObjType="";
		public string m_strInterval="";
		private static bool bEvent;
		private bool bAlreadyLoaded;
		private DataExtractionProperty ObjDataExtrProperty;
		public Wizard DataExtractionWiz;
		private string strCalledFrom="";
		public ObjectProperties ObjProperties;
		public System.Windows.Forms.Label EventNameLabel;
		public System.Windows.Forms.ComboBox EventName;
		public System.Windows.Forms.ComboBox EventNumber;
		public System.Windows.Forms.Label EventNoLabel;
		public System.Windows.Forms.Button RefreshGrid;
		public System.Windows.Forms.ComboBox StopHr;
		public System.Windows.Forms.DateTimePicker StopTime;
		public System.Windows.Forms.ComboBox StartMin;
		public System.Windows.Forms.ComboBox StartHr;
		public System.Windows.Forms.DateTimePicker StartTime;
		public System.Windows.Forms.Button Apply;
		public System.Windows.Forms.ComboBox Condition;
		public System.Windows.Forms.ComboBox IntervalCombo;
		public int n_DefaultSelectedValue = 0;
		public object ExcelApplication;
		public AxMSFlexGridLib.AxMSFlexGrid RawGrid;
		public AxMSFlexGridLib.AxMSFlexGrid ValueGrid;
		private System.Windows.Forms.Button RMSHelp;
        public System.Windows.Forms.ComboBox StopMin;
        private Label lblAtomReduction;
        public ComboBox AtomReduction;
        public TextBox AreaTxt;
        private TextBox txtObjAndArea;
        private Label lbltableIndex;
        public ComboBox TableIndexCombo;

		public DataextractionPage1(string strObjectSel,string strArea, string strType, ref DataExtractionProperty ObjDataextrProperty, object xls, string CallClass)
		{
            
			strCalledFrom=CallClass;
			strSelectedObject=strObjectSel;
			strAreaName=strArea;
			strObjType=strType;
			ObjDataExtrProperty=ObjDataextrProperty;
            this.ExcelApplication = xls;

			InitializeComponent();

		}
        private void DataextractionPage1_Load(object sender, System.EventArgs e)
		{
			
			if (!bAlreadyLoaded)
			{
                ObjectTxt.Text = strSelectedObject;
                AreaTxt.Text = strAreaName;
                txtObjAndArea.Text  =  strSelectedObject +"@"+ strAreaName;
                strDirection = "Top to bottom";
				m_FillCondition();
                m_SettingGridDefalutSize_Text();
                // Settting Interval in Interval Combo Box
                m_Set_Interval(IntervalCombo);
				if(strObjType == "String")
				{
					 m_ReductionForStringObj(ReductionPar);
				}
				else
				{
					// Settting Reduction in Reduction Combo Box
					m_Reduction(ReductionPar, true);
				}
				m_FillTimer();
				// Event Details
				Excel.Application app=(Excel.Application)ExcelApplication;
				m_EventDetails(EventName, EventNumber, EventNameLabel, EventNoLabel, app);
				bAlreadyLoaded = true;
				if(bEvent)
				{
					ValueGrid.Height = 271;
				}
				else
					ValueGrid.Height = 380;
				string strSource;
				strSource = ActionsPane1.strUserDataSrc;
				if(strSource == "Log data")
				{
					lblAtomReduction.Text = Utilities.GetString("IDS_TXT_ATOM_INDEX");
					Utilities.FillReductionAtomCombo(ref AtomReduction, true, strObjType);
				}
				else
				{
					lblAtomReduction.Text = Utilities.GetString("IDS_TXT_REDUCTION");
					Utilities.FillReductionCombo(ref AtomReduction, strAreaName, strSelectedObject,strSource);
					AtomReduction.SelectedIndex = this.n_DefaultSelectedValue;
				}
				if((strObjType == "Table") && (strSource!= "Log data"))
				{
					lbltableIndex.Visible = true;
					FillTableIndexCombo();
					TableIndexCombo.Visible = true;
					TableIndexCombo.SelectedIndex = 0;
					
				}
				else
				{
					lbltableIndex.Visible = false;
					TableIndexCombo.Visible = false;
				}
			}
			StartTime.Focus();
		}
		private void FillTableIndexCombo()
		{
			TableIndexCombo.Items.Clear();
			System.Web.UI.WebControls.ListItem lstitem=new System.Web.UI.WebControls.ListItem("1","1");
			TableIndexCombo.Items.Add(lstitem);
			lstitem=new System.Web.UI.WebControls.ListItem("2","2");
			TableIndexCombo.Items.Add(lstitem);

			lstitem=new System.Web.UI.WebControls.ListItem("3","3");
			TableIndexCombo.Items.Add(lstitem);

			lstitem=new System.Web.UI.WebControls.ListItem("4","4");
			TableIndexCombo.Items.Add(lstitem);

			lstitem=new System.Web.UI.WebControls.ListItem("5","5");
			TableIndexCombo.Items.Add(lstitem);

			lstitem=new System.Web.UI.WebControls.ListItem("6","6");
			TableIndexCombo.Items.Add(lstitem);

			lstitem=new System.Web.UI.WebControls.ListItem("7","7");
			TableIndexCombo.Items.Add(lstitem);

			lstitem=new System.Web.UI.WebControls.ListItem("8","8");
			TableIndexCombo.Items.Add(lstitem);

			lstitem=new System.Web.UI.WebControls.ListItem("9","9");
			TableIndexCombo.Items.Add(lstitem);

			lstitem=new System.Web.UI.WebControls.ListItem("10","10");
			TableIndexCombo.Items.Add(lstitem);
		}
		public string GetTableIndex()
		{
			string strTableIndexValue = "0";
			string strSource;
			strSource = ActionsPane1.strUserDataSrc;
			if((strObjType == "Table") && (strSource != "Log data"))
			{
				System.Web.UI.WebControls.ListItem li= (System.Web.UI.WebControls.ListItem)TableIndexCombo.SelectedItem;
				if(li != null)
				{
					strTableIndexValue = li.Value;
				}
				else
				{
					strTableIndexValue = "0";
				}
			}
			return strTableIndexValue;
		}
		//  filling Condition
		private void m_FillCondition()
		{
            Condition.Items.Add("< 10");
            Condition.Items.Add(">= 15");
            Condition.Items.Add("> 10 AND < 20");
            Condition.Items.Add("< 20 OR > 80");
		}
		// Settting DataGrid's size
		private void m_SettingGridDefalutSize_Text()
		{
			RawGrid.set_ColWidth(0,0);
			RawGrid.set_ColWidth(1,1900);
			RawGrid.set_TextMatrix(0,1,Utilities.GetString("IDS_TXT_COL_TIME"));
			RawGrid.set_TextMatrix(0,2,Utilities.GetString("IDS_TXT_COL_VALUE"));
			RawGrid.set_ColWidth(2,1500);


			ValueGrid.set_ColWidth(0,0);
			ValueGrid.set_TextMatrix(0,1,Utilities.GetString("IDS_TXT_COL_TIME"));
			ValueGrid.set_TextMatrix(0,2,Utilities.GetString("IDS_TXT_COL_VALUE"));
			ValueGrid.set_ColWidth(1,1900);
			ValueGrid.set_ColWidth(2,1500);
		}
		// Settting Interval
		public static void m_Set_Interval(ComboBox IntervalCombo)
		{

			System.Web.UI.WebControls.ListItem lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_1MINUTE"),"60");
			IntervalCombo.Items.Add(lstitem);
			lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_2MINUTE"),"120");
			IntervalCombo.Items.Add(lstitem);

			lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_5MINUTE"),"300");
			IntervalCombo.Items.Add(lstitem);

			lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_10MINUTE"),"600");
			IntervalCombo.Items.Add(lstitem);

			lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_15MINUTE"),"900");
			IntervalCombo.Items.Add(lstitem);

			lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_20MINUTE"),"1200");
			IntervalCombo.Items.Add(lstitem);

			lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_30MINUTE"),"1800");
			IntervalCombo.Items.Add(lstitem);

			lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_1HR"),"3600");
			IntervalCombo.Items.Add(lstitem);

			lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_ALL"),"0");
			IntervalCombo.Items.Add(lstitem);
		}
		//filling reduction
		public static void m_Reduction(ComboBox ReductionPar, bool IsExtractionPage)
		{
			
			System.Web.UI.WebControls.ListItem lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_AVG"),"Average");
			ReductionPar.Items.Add(lstitem);

			lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_MINIMUM"),"Minimum");
			ReductionPar.Items.Add(lstitem);

			lstitem =new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_MAX"),"Maximum");
			ReductionPar.Items.Add(lstitem);

			lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_SUM"),"Sum");
			ReductionPar.Items.Add(lstitem);

			lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_LASTVALUE"),"Actual(last value)");
			ReductionPar.Items.Add(lstitem);
			// Changes 

			if(IsExtractionPage)
			{
				lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_CHG"),"Changes");
				ReductionPar.Items.Add(lstitem);
			}
			lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_DIFF"),"Difference");
			ReductionPar.Items.Add(lstitem);

			lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_COUNT"),"Count");
			ReductionPar.Items.Add(lstitem);

			lstitem =new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_STDEV"),"StDev");
			ReductionPar.Items.Add(lstitem);
			
			lstitem =new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_VAR"),"Var");
			ReductionPar.Items.Add(lstitem);

			lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_FIRSTVALUE"),"First Value");
			ReductionPar.Items.Add(lstitem);
			if(IsExtractionPage)
			{
				lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_VALUES"),"Value(s)");
				ReductionPar.Items.Add(lstitem);
			}
			lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_FLOATINGAVG"),"Floating average");
			ReductionPar.Items.Add(lstitem);
			if(IsExtractionPage)
			{
				lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_PERIOD"),"Period(s)");
				ReductionPar.Items.Add(lstitem);

				lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_TXTSTRING"),"Text String");
				ReductionPar.Items.Add(lstitem);
			}
			lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_PREVIOUSVALUE"),"Previous value");
			ReductionPar.Items.Add(lstitem);
		}
		
		private void m_FillTimer()
		{
			if(StartMin.Items.Count < 1 || StopMin.Items.Count < 1)
			{
				for (int m=0;m<=59;m++)
				{
				
					StartMin.Items.Add(m);
					StopMin.Items.Add(m);
				}	
			}
            // Default to 0:00
			StartMin.SelectedIndex=0;
			StartMin.SelectedItem = 0;
            //Default to 23:59
			StopMin.SelectedIndex=59;
			StopMin.SelectedItem = 59;
			if(StartHr.Items.Count < 1 || StopHr.Items.Count < 1)
			{
				for (int n=0;n<=23;n++)
				{
				
					StartHr.Items.Add(n);
					StopHr.Items.Add(n);
				}
			}
            //  Default to 0:00
			StartHr.SelectedIndex=0;
			StartHr.SelectedItem = 0;
            //Default to 23:59
			StopHr.SelectedIndex=23;
			StopHr.SelectedItem = 23;
		}
		// Data provider
		public void m_DataProvider()
		{
			DataSet ds = new DataSet();

			String strStartTime = StartTime.Text + " " + StartHr.Text +":"+ StartMin.Text ;
			String strStopTime = StopTime.Text + " " + StopHr.Text + ":" + StopMin.Text;

			DateTime StartDateTime = System.Convert.ToDateTime(strStartTime);
			StartDateTime = StartDateTime.ToUniversalTime();
			//ms-help://MS.VSCC.v90/MS.MSDNQTR.v90.en/wcadmin90/e112865/raw5_e/vbgrfDataTypesDates.htm
			String strRMSStartTime = " {ts '" + StartDateTime.Year.ToString("D4") + "-" + StartDateTime.Month.ToString("D2") + "-" + StartDateTime.Day.ToString("D2") + " " + StartDateTime.Hour.ToString("D2") + ":" + StartDateTime.Minute.ToString("D2") + ":" + StartDateTime.Second.ToString("D2") + "'} ";

			DateTime ED = System.Convert.ToDateTime(strStopTime);
			ED = ED.ToUniversalTime();
			//ms-help://MS.VSCC.v90/MS.MSDNQTR.v90.en/wcadmin90/e112865/raw5_e/vbgrfDataTypesDates.htm
			String strRMSStopTime = " {ts '" + ED.Year.ToString("D4") + "-" + ED.Month.ToString("D2") + "-" + ED.Day.ToString("D2") + " " + ED.Hour.ToString("D2") + ":" + ED.Minute.ToString("D2") + ":" + ED.Second.ToString("D2") + "'} ";

            string strTableIndex = GetTableIndex();
            string strSource;
            strSource = ActionsPane1.strUserDataSrc;
            System.Web.UI.WebControls.ListItem li = (System.Web.UI.WebControls.ListItem)AtomReduction.SelectedItem;
            if (strSource.StartsWith("GenHDM data"))
                strSource = "GenHDM data";

            switch (strSource)
            {
                case "Log data":
                    ds = DBAccess.m_GetLogData(strSource, strSelectedObject, strRMSStartTime, strRMSStopTime, AreaTxt.Text, li.Value);
                    break;
                case "BCL data":
                    ds = DBAccess.m_GetBCL_Data(strSource, strSelectedObject, strRMSStartTime, strRMSStopTime, AreaTxt.Text, li.Value, strTableIndex);
                    break;
                case "GenHDM data":
                    {
                        string strReduction = "";
                        //The time should be in RMS FORMAT
                        DateTime HDMST = System.Convert.ToDateTime(strStartTime);
                        DateTime StartDT = HDMST.ToUniversalTime();
                        //Time should be  in RMS format
                        String sStartTime = StartDT.ToString("yyyy/MM/dd HH:mm");

                        DateTime HDMST1 = System.Convert.ToDateTime(strStopTime);
                        //Time should be  in RMS format
                        String sStopTime = HDMST1.ToUniversalTime().ToString("yyyy/MM/dd HH:mm");

                        strReduction = DBAccess.m_HDM_ValueProvider(strSelectedObject, GetReductionText(), GetSubReductionText(), true, false, sStartTime, sStopTime, AreaTxt.Text, li.Value, strTableIndex);

                        ds = DBAccess.m_GetHDM_Data(strReduction);
                        break;
                    }
            }
			m_RawValue(ds);
			ds.Dispose();
		}

		public static void m_EventDetails(ComboBox EventName,ComboBox EventNumber,Label EventNameLabel, Label EventNoLabel,Excel.Application app)
		{

			ReportEventList.m_EventName_Ref_Provider(app);

			if(ReportEventList.EventNames.Count>0)
			{
				EventName.Items.Add("");
				for (int eventname=0;eventname<ReportEventList.EventNames.Count;eventname = eventname+2)
				{
					EventName.Items.Add(ReportEventList.EventNames[eventname].ToString());
				}
				EventNumber.Items.Add("");
				for(int eventnumber=1;eventnumber<=100;eventnumber++)
				{
					EventNumber.Items.Add(eventnumber);
				}
				bEvent = true;
			}
			else
			{
				EventNameLabel.Visible=false;
				EventNoLabel.Visible=false;
				EventName.Visible=false;
				EventNumber.Visible=false;
				bEvent = false;
			}
		}

		private void m_RawValue(DataSet ds)
		{
			RawGrid.Clear();
			RawGrid.set_TextMatrix(0,1,Utilities.GetString("IDS_TXT_COL_TIME"));
			RawGrid.set_TextMatrix(0,2,Utilities.GetString("IDS_TXT_COL_VALUE"));

            string strSource = ActionsPane1.strUserDataSrc;
            if (strSource.StartsWith("GenHDM data"))
                strSource = "GenHDM data";
            if (ds.Tables.Count > 0)
            {

                if (strSource == "GenHDM data")
                {
                    ds.Tables[0].Columns["Value"].ColumnName = "DVAL";
                    ds.Tables[0].Columns["DateTime"].ColumnName = "DATE";
                }
                else if (strSource == "BCL data")
                {
                    ds.Tables[0].Columns["Value"].ColumnName = "DVAL";
                }
                else if (strSource == "Log data" && strObjType == "String")
                {
                    ds.Tables[0].Columns["DVAL"].ColumnName = "VALUE";
                    ds.Tables[0].Columns["SVAL"].ColumnName = "DVAL";
                }
                
				DataTable table = new DataTable();
            
				table = ds.Tables[0];
				int counter =0;
				int intSize=table.Rows.Count;
				if(intSize>200)
				{
				    intSize=200;
				}
				int j =0;		
				while(counter<intSize)
				{
                    if (table.Rows[j] != null)
                    {
                        
                        string valuestr = "";
                        if(table.Rows[j]["DVAL"].ToString()!="")
                        {
                            if (strObjType != "String")
                            {
                                double dval = System.Convert.ToDouble(table.Rows[j]["DVAL"].ToString());
                                dval = Math.Round(dval, 4, MidpointRounding.AwayFromZero);
                                valuestr = dval.ToString();
                            }
                                
                            else
                                valuestr = table.Rows[j]["DVAL"].ToString();
                            
                        }
						RawGrid.set_TextMatrix(j+1,2,valuestr);
						

                        DateTime RMSTime = System.Convert.ToDateTime(table.Rows[j]["DATE"]);

                        //ms-help://MS.VSCC.v90/MS.MSDNQTR.v90.en/wcadmin90/e112865/raw5_e/vbgrfDataTypesDates.htm
                        RMSTime = RMSTime.ToLocalTime();

						valuestr = RMSTime.ToString();
						RawGrid.set_TextMatrix(j+1,1,valuestr);
						counter++;
                    }
					j++;
				}
			}
		}

		public bool IsPage_Validate()
		{
			bool bGridValidate = false;
			String strtime="";
            string IntervalList = "";

			System.Web.UI.WebControls.ListItem li= (System.Web.UI.WebControls.ListItem)IntervalCombo.SelectedItem;
			if(li!=null)
			{
				strtime = li.Value;
				bGridValidate = true;
			}
			else
			{
				int index = IntervalCombo.FindString(IntervalCombo.Text,0);
				if(index>=0)
				{
					IntervalCombo.SelectedIndex= index;
					li= (System.Web.UI.WebControls.ListItem)IntervalCombo.SelectedItem;
					if(li!=null)
					{
						strtime=li.Value;
						bGridValidate = true;
					}
				}
			}
			if(bGridValidate == false)
			{
				strtime = IntervalCombo.Text.Trim();
				int leng=strtime.Length;
				int nSpaceLoc = strtime.LastIndexOf(" ");
				String strSec = "";
				if (nSpaceLoc >= 0)
				{
					strSec = (strtime.Substring(nSpaceLoc+1,1));
					strtime=strtime.Substring(0,nSpaceLoc);
				}
				if (strSec != "s")
				{
					bGridValidate = false;
					MessageBox.Show(Utilities.GetString("IDS_INPUT_INVALID"),Utilities.GetString("IDS_TXT_RMS_REPORT"),MessageBoxButtons.OK,MessageBoxIcon.Hand);
					IntervalCombo.Focus();
				}
				else
				{
					bGridValidate = true;
				}
			}
			return(bGridValidate);
		}

		public string GetReductionText()
		{
			string Redt_Value="";
			System.Web.UI.WebControls.ListItem li= (System.Web.UI.WebControls.ListItem)ReductionPar.SelectedItem;
			if(li!=null)
			{
				Redt_Value= li.Value;
			}
			return Redt_Value ;
		}

		public string GetSubReductionText()
		{
			string Sub_Redt_Value="";

			if(AdditionalRedt.SelectedItem != null && AdditionalRedt.SelectedItem.ToString()!="" )
			{
				System.Web.UI.WebControls.ListItem li= (System.Web.UI.WebControls.ListItem)AdditionalRedt.SelectedItem;
				if(li!=null)
				{
					Sub_Redt_Value= li.Value;
				}
			}
			return Sub_Redt_Value ;
		}

		private void Apply_Click_1(object sender, System.EventArgs e)
		{
            bool bReductionValue = Wizard.m_CheckForReduction_And_Interval(this);
            bool bEvent = Wizard.m_CheckForEvent(this);
            bool bValidDate = m_Validate_DateTime();
            bool bValidInterval = true;
            bool bValidCondition = true;
            string strErrorMsg = "";

	         if(bReductionValue)
		        bValidInterval = Utilities.IsValidIntervalSet(IntervalCombo, ref strErrorMsg, ref m_strInterval);

            if(bValidInterval)
            {
                if (bReductionValue)
                    bValidCondition = Utilities.CheckValidCondition(Condition.Text.ToString(), GetReductionText());
            }
            if(bReductionValue == true)
            {
                if(bEvent == true)
                {
                    if(bValidDate == true)
                    {
                        if(bValidInterval == true)
                        {
                            if(bValidCondition == true)
                            {
                                if (strCalledFrom == "DataExtraction")
                                {
                                    DataExtractionWiz.m_UpdatePage1Content();
                                    DataExtractionWiz.m_RemovePage2Content();
                                }
                                else if (strCalledFrom == "ObjectProperties")
                                {
                                    ObjProperties.m_UpdatePage1Content();
                                    ObjProperties.m_RemovePage2Content();
                                }
                                if (m_DBPopulateGrid())
                                {
                                    ObjDataExtrProperty.m_PopulateAfterReduction(ValueGrid ,false);
                                }
                                else
                                {
                                    ValueGrid.Clear();
                                }
                            }
                        }
                    }
                }
            }
            if (bValidInterval == false)
            {
                MessageBox.Show(strErrorMsg,Utilities.GetString("IDS_TXT_RMS_REPORT"),MessageBoxButtons.OK,MessageBoxIcon.Hand);
                IntervalCombo.Focus();
            }
            else if(bValidCondition == false)
            {
                Condition.Focus();
            }
			
		}

		public bool m_Validate_DateTime()
		{
			bool bTimeValidate=true;

			String strStartTime = StartTime.Text + " " + StartHr.Text +":"+ StartMin.Text ;
			String strStopTime = StopTime.Text + " " + StopHr.Text + ":" + StopMin.Text;

			System.DateTime st = Convert.ToDateTime(strStartTime);
			System.DateTime sp= Convert.ToDateTime(strStopTime);
			if(st > sp)
			{
				MessageBox.Show(Utilities.GetString("IDS_CHOOSE_CORRECTDATE"), Utilities.GetString("IDS_TXT_RMS_REPORT"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				bTimeValidate=false;
			}
			return bTimeValidate;
		}

        public bool m_DBPopulateGrid()
        {
            bool bReportValidate = true;
            String strStartTime = "";
            String strStopTime = "";
            bool bDataAvilable = true;
            Hashtable EventValues = new Hashtable();
            Excel.Application app = (Excel.Application)this.ExcelApplication;
            Excel.Worksheet ws = (Excel.Worksheet)app.ActiveWorkbook.Worksheets["xml"];

            // DateTime Converting
            String strReportStartTime = StartTime.Text + " " + StartHr.Text + ":" + StartMin.Text;
            String strReportStopTime = StopTime.Text + " " + StopHr.Text + ":" + StopMin.Text;

            DateTime RMSStart = Convert.ToDateTime(strReportStartTime);
            RMSStart = RMSStart.ToUniversalTime();
            DateTime RMSStop = Convert.ToDateTime(strReportStopTime);
            RMSStop = RMSStop.ToUniversalTime();

            RMSREPORTS.strStartDayTime = RMSStart.ToString();
            RMSREPORTS.strStopDayTime = RMSStop.ToString();
            bool bPopulateTimerange = true;
            string strInterval = m_IntervalInSeconds();
            string strTableIndexValue = GetTableIndex();
            // EventRef and Parser program Here.
            if (EventName.Text == "")
            {
                bEvent = false;
            }
            else if (EventName.Text != "")
            {
                int nActiveID = ReportGenerator.m_Refer_Active_Event(app.ActiveWorkbook, EventName.Text);
                ReportEventList.m_Events_Complete_Parser(this.ExcelApplication, EventValues, nActiveID);

                m_Event(ref strStartTime, ref strStopTime, EventValues);

                string RowFilter = "EventName = '" + EventName.Text.Replace("'", "''") + "' and EventNO = " + EventNumber.Text;
                DataRow[] result = ReportEventList.EventTabel.Select(RowFilter);
                if (result == null || result.Length <= 0)
                {
                    bPopulateTimerange = false;
                    bReportValidate = false;
                }
                else if ((result[0]["EventStartTime"].ToString() == "") && (result[0]["EventStopTime"].ToString() == ""))
                {
                    bPopulateTimerange = false;
                    bReportValidate = false;
                }
                bEvent = true;
            }
            if (strStartTime == "")
                bEvent = false;

			System.Web.UI.WebControls.ListItem li= (System.Web.UI.WebControls.ListItem)AtomReduction.SelectedItem;

            if (bPopulateTimerange == true)
            {
                RMSREPORTS.m_DATASOURCETABLEVALUE(ActionsPane1.strUserDataSrc, strInterval, strSelectedObject, GetReductionText(), Condition.Text, GetSubReductionText(), strStartTime, strStopTime, bEvent, bDataAvilable, false, AreaTxt.Text, li.Value, strTableIndexValue, strObjType);

            }
            return bReportValidate;
        }

		public string m_IntervalInSeconds()
		{
			string strSeconds="";
			System.Web.UI.WebControls.ListItem li= (System.Web.UI.WebControls.ListItem)IntervalCombo.SelectedItem;
			//Actual Time for Reports (Time in Seconds)
			if(li!=null)
			{
				strSeconds = li.Value;
			}
			else
			{
				strSeconds = m_strInterval;
			}
			if (strSeconds=="")
			{
				string strErrorMsg="";
                if (Utilities.IsValidIntervalSet(IntervalCombo, ref strErrorMsg, ref m_strInterval))
                {
                    strSeconds = m_strInterval;
                }
                else
                {
                    MessageBox.Show(strErrorMsg, Utilities.GetString("IDS_TXT_RMS_REPORT"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
			}
				
			return strSeconds;
		}

		private void m_Event(ref string strEventSt,ref string strEventSp,Hashtable EventValues)
		{
			if(EventName.Text !="")
			{
				DataRow[] result;
				double EST=0;
				double EStop=0;
				string strRowFilter = "EventName = '" + EventName.Text.Replace("'", "''") + "' and EventNO = " + EventNumber.Text;
				result = ReportEventList.EventTabel.Select(strRowFilter);
				if(result.Length>0)
				{
					if(EventValues["FirstEventExclude"].ToString()!="")
					{
						EST=Convert.ToDouble(EventValues["FirstEventExclude"].ToString());
					}
					if(EventValues["SecondEventExclude"].ToString()!="")
					{
						EStop=Convert.ToDouble(EventValues["SecondEventExclude"].ToString());
					}
					EStop= 0 - EStop;
					DateTime STS;
					STS = new DateTime();

					if(result[0]["EventStartTime"].ToString()!="")
					{
						STS=Convert.ToDateTime(result[0]["EventStartTime"].ToString());
						STS=STS.AddSeconds(EST);
						strEventSt=STS.ToString();
					}

					DateTime SPTS;
					SPTS = new DateTime();
					if(result[0]["EventStopTime"].ToString()!="")
					{
						SPTS=Convert.ToDateTime(result[0]["EventStopTime"].ToString());
						SPTS=SPTS.AddSeconds(EStop);
						strEventSp=SPTS.ToString();
					}

				}
			}
		}

		private void RefreshGrid_Click(object sender, System.EventArgs e)
		{
            bool bValidDate = m_Validate_DateTime();
            if (bValidDate == true)
            {
                 m_DataProvider();
            }
            else
            {
                 RawGrid.Clear();
            }
			ValueGrid.Clear();
		}

		private void ReductionPar_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			string strReductionText = "";
			strReductionText = GetReductionText();
			if(strReductionText == "Value(s)" || strReductionText == "Changes" || strReductionText =="Text String")	
			{
				IntervalCombo.SelectedIndex = 8;
			}
			if(strReductionText =="Text String")
			{
				ReductionMethodSelection();
			}
			AdditionalRedt.Items.Clear();
			if(strReductionText != "Period(s)")
			{
				AdditionalRedt.Items.Add("");
			}
			if((strObjType != "String") || ((strObjType == "String") && (strReductionText == "Value(s)") ) )
			{
				m_SubReduction(AdditionalRedt, strReductionText);
			}
		}

		private bool ReductionMethodSelection()
		{
			bool bRetValidRed = true;

            System.Web.UI.WebControls.ListItem li = (System.Web.UI.WebControls.ListItem)AtomReduction.SelectedItem;

            string strAtomred = li.Value;
			if(strObjType == "Digital" && strAtomred == "1")
			{
				bRetValidRed = true;
			}
			else
			{
				MessageBox.Show(Utilities.GetString("IDS_REDUCTION_METHOD_NOT_SUITABLE"),Utilities.GetString("IDS_TXT_RMS_REPORT"),MessageBoxButtons.OK,MessageBoxIcon.Warning);
				ReductionPar.SelectedIndex=-1;
				bRetValidRed = false;
			}
			return bRetValidRed;
		}
		public static void m_SubReduction(ComboBox AdditionalRedt , string StrReductionChoosen)
		{
			string strRedtFor = StrReductionChoosen;
			switch(strRedtFor)
			{
				case "Average":
				{
					System.Web.UI.WebControls.ListItem lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_COUNT"),"Count");
					AdditionalRedt.Items.Add(lstitem);

					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_STDEV"),"StDev");
					AdditionalRedt.Items.Add(lstitem);

					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_DIFF"),"Difference");
					AdditionalRedt.Items.Add(lstitem);

					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_SUM"),"Sum");
					AdditionalRedt.Items.Add(lstitem);

					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_MAX"),"Maximum");
					AdditionalRedt.Items.Add(lstitem);

					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_MINIMUM"),"Minimum");
					AdditionalRedt.Items.Add(lstitem);

					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_AVG"),"Average");
					AdditionalRedt.Items.Add(lstitem);

					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_VAR"),"Var");
					AdditionalRedt.Items.Add(lstitem);
				}
					break;
				case "Minimum":
				{
					System.Web.UI.WebControls.ListItem lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_MAX"),"Maximum");
					AdditionalRedt.Items.Add(lstitem);

					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_DIFF"),"Difference");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_VALUETIME"),"Value time");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_VAR"),"Var");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_STDEV"),"StDev");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_COUNT"),"Count");
					AdditionalRedt.Items.Add(lstitem);

					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_SUM"),"Sum");
					AdditionalRedt.Items.Add(lstitem);

					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_MINIMUM"),"Minimum");
					AdditionalRedt.Items.Add(lstitem);

					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_AVG"),"Average");
					AdditionalRedt.Items.Add(lstitem);
				}
					break;
				case "Maximum":
				{
					System.Web.UI.WebControls.ListItem lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_AVG"),"Average");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_MAX"),"Maximum");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_SUM"),"Sum");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_DIFF"),"Difference");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_COUNT"),"Count");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_STDEV"),"StDev");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_VAR"),"Var");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_MINIMUM"),"Minimum");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_VALUETIME"),"Value time");
					AdditionalRedt.Items.Add(lstitem);
				}
					break;
				case "Sum":
				{
					System.Web.UI.WebControls.ListItem lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_SUM"),"Sum");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_MINIMUM"),"Minimum");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_MAX"),"Maximum");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_AVG"),"Average");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_VAR"),"Var");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_DIFF"),"Difference");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_COUNT"),"Count");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_STDEV"),"StDev");
					AdditionalRedt.Items.Add(lstitem);
				}
					break;
				case "Actual(last value)":
				{
					System.Web.UI.WebControls.ListItem lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_COUNT"),"Count");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_VAR"),"Var");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_AVG"),"Average");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_MINIMUM"),"Minimum");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_MAX"),"Maximum");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_SUM"),"Sum");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_DIFF"),"Difference");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_STDEV"),"StDev");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_VALUETIME"),"Value time");
					AdditionalRedt.Items.Add(lstitem);
				}
					break;
				case "Changes":
				{
					System.Web.UI.WebControls.ListItem lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_VALUETIME"),"Value time");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_AVG"),"Average");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_MINIMUM"),"Minimum");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_MAX"),"Maximum");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_SUM"),"Sum");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_DIFF"),"Difference");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_COUNT"),"Count");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_STDEV"),"StDev");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_VAR"),"Var");
					AdditionalRedt.Items.Add(lstitem);
				}
					break;
				case "Difference":
				{
					System.Web.UI.WebControls.ListItem lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_MAX"),"Maximum");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_VAR"),"Var");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_MINIMUM"),"Minimum");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_SUM"),"Sum");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_DIFF"),"Difference");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_COUNT"),"Count");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_STDEV"),"StDev");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_AVG"),"Average");
					AdditionalRedt.Items.Add(lstitem);
				}
					break;
				case "Count":
				{
					System.Web.UI.WebControls.ListItem lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_MAX"),"Maximum");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_MINIMUM"),"Minimum");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_VAR"),"Var");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_STDEV"),"StDev");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_COUNT"),"Count");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_DIFF"),"Difference");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_SUM"),"Sum");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_AVG"),"Average");
					AdditionalRedt.Items.Add(lstitem);
				}
					break;
				case "StDev":
				{
					System.Web.UI.WebControls.ListItem lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_AVG"),"Average");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_VAR"),"Var");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_STDEV"),"StDev");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_COUNT"),"Count");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_DIFF"),"Difference");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_SUM"),"Sum");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_MAX"),"Maximum");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_MINIMUM"),"Minimum");
					AdditionalRedt.Items.Add(lstitem);
				}
					break;
				case "Var":
				{
					System.Web.UI.WebControls.ListItem lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_STDEV"),"StDev");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_MINIMUM"),"Minimum");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_MAX"),"Maximum");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_SUM"),"Sum");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_COUNT"),"Count");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_VAR"),"Var");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_DIFF"),"Difference");
					AdditionalRedt.Items.Add(lstitem);
				}
					break;
				case "First Value":
				{
					System.Web.UI.WebControls.ListItem lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_DIFF"),"Difference");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_VALUETIME"),"Value time");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_SUM"),"Sum");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_AVG"),"Average");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_VAR"),"Var");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_STDEV"),"StDev");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_MAX"),"Maximum");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_MINIMUM"),"Minimum");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_COUNT"),"Count");
					AdditionalRedt.Items.Add(lstitem);
				}
					break;
				case "Value(s)":
				{
					System.Web.UI.WebControls.ListItem lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_VALUETIME"),"Value time");
					AdditionalRedt.Items.Add(lstitem);
				}
					break;
				case "Floating average":
				{
					System.Web.UI.WebControls.ListItem lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_STOPTIME"),"Stop time");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_COUNT"),"Count");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_VALUE_STARTTIME"),"Value at start time");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_STARTTIME"),"Start time");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_DUR_PERIOD"),"Duration (period)");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_DUR_SUM_PERIOD"),"Duration (sum period)");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_VALUE_STOPTIME"),"Value at stop time");
					AdditionalRedt.Items.Add(lstitem);
				}
					break;
				case "Period(s)":
				{
					System.Web.UI.WebControls.ListItem lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_COUNT"),"Count");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_DUR_SUM_PERIOD"),"Duration(sum period)");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_DUR_PERIOD"),"Duration(period)");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_STOPTIME"),"Stop time");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_STARTTIME"),"Start time");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_VALUE_STARTTIME"),"Value at start time");
					AdditionalRedt.Items.Add(lstitem);
					lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_VALUE_STOPTIME"),"Value at stop time");
					AdditionalRedt.Items.Add(lstitem);
					AdditionalRedt.SelectedIndex=0;
				}
					break;
			}
		}
		public string GetAtomOrReductionValues()
		{
			string strRetValues = "";
			System.Web.UI.WebControls.ListItem li= (System.Web.UI.WebControls.ListItem)AtomReduction.SelectedItem;
			if(li!=null)
			{
				strRetValues = li.Value;
			}
			return strRetValues;
		}

        private void RMSHelp_Click(object sender, System.EventArgs e)
        {
            Utilities.ShowFormHelp(Form.ActiveForm, Defines.HELP_DATAEXTRACTION);		
        }

		private void EventName_TextChanged(object sender, System.EventArgs e)
		{
			if(EventName.SelectedIndex!=0)
			{
				EventNumber.SelectedIndex=1;
			}
			else
			{
				EventNumber.SelectedIndex=0;
			}
		}

		private void EventNumber_TextChanged(object sender, System.EventArgs e)
		{
			if(EventName.SelectedIndex==0)
			{
				EventNumber.SelectedIndex=1;
			}
		}
		public static void m_ReductionForStringObj(ComboBox ReductionPar)
		{
			System.Web.UI.WebControls.ListItem lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_LASTVALUE"),"Actual(last value)");
			ReductionPar.Items.Add(lstitem);
			lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_FIRSTVALUE"),"First Value");
			ReductionPar.Items.Add(lstitem);
			lstitem=new System.Web.UI.WebControls.ListItem(Utilities.GetString("IDS_TXT_VALUES"),"Value(s)");
			ReductionPar.Items.Add(lstitem);
		}
		
		
#region Component Designer generated code	
	
		private System.ComponentModel.IContainer components;	

		protected override void Dispose( bool disposing )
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

		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataextractionPage1));
			this.RefreshGrid = new System.Windows.Forms.Button();
			this.DataSource = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.StopHr = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.StopTime = new System.Windows.Forms.DateTimePicker();
			this.StartMin = new System.Windows.Forms.ComboBox();
			this.StartHr = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.StartTime = new System.Windows.Forms.DateTimePicker();
			this.ObjectTxt = new System.Windows.Forms.TextBox();
			this.Object = new System.Windows.Forms.Label();
			this.Apply = new System.Windows.Forms.Button();
			this.Condition = new System.Windows.Forms.ComboBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.AdditionalRedt = new System.Windows.Forms.ComboBox();
			this.ReductionPar = new System.Windows.Forms.ComboBox();
			this.IntervalCombo = new System.Windows.Forms.ComboBox();
			this.EventNameLabel = new System.Windows.Forms.Label();
			this.EventName = new System.Windows.Forms.ComboBox();
			this.EventNumber = new System.Windows.Forms.ComboBox();
			this.EventNoLabel = new System.Windows.Forms.Label();
			this.StopMin = new System.Windows.Forms.ComboBox();
			this.ValueGrid = new AxMSFlexGridLib.AxMSFlexGrid();
			this.RawGrid = new AxMSFlexGridLib.AxMSFlexGrid();
			this.RMSHelp = new System.Windows.Forms.Button();
			this.AreaTxt = new System.Windows.Forms.TextBox();	
            this.AtomReduction = new System.Windows.Forms.ComboBox();
            this.lblAtomReduction = new System.Windows.Forms.Label();
            this.txtObjAndArea = new System.Windows.Forms.TextBox();
            this.lbltableIndex = new System.Windows.Forms.Label();
            this.TableIndexCombo = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.ValueGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RawGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // RefreshGrid
            // 
            this.RefreshGrid.Location = new System.Drawing.Point(201, 109);
            this.RefreshGrid.Name = "RefreshGrid";
            this.RefreshGrid.Size = new System.Drawing.Size(71, 21);
            this.RefreshGrid.TabIndex = 6;
            this.RefreshGrid.Text = "Refresh";
            this.RefreshGrid.UseVisualStyleBackColor = true;
            this.RefreshGrid.Click += new System.EventHandler(this.RefreshGrid_Click);
            // 
            // DataSource
            // 
            this.DataSource.HideSelection = false;
            this.DataSource.Location = new System.Drawing.Point(415, 23);
            this.DataSource.Name = "DataSource";
            this.DataSource.ReadOnly = true;
            this.DataSource.Size = new System.Drawing.Size(196, 20);
            this.DataSource.TabIndex = 202;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(331, 23);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(81, 16);
            this.label11.TabIndex = 201;
            this.label11.Text = "Data source";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(339, 111);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(87, 16);
            this.label10.TabIndex = 200;
            this.label10.Text = "Data preview";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(7, 114);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(155, 16);
            this.label5.TabIndex = 199;
            this.label5.Text = "Raw data from database";
            // 
            // StopHr
            // 
            this.StopHr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.StopHr.FormattingEnabled = true;
            this.StopHr.Location = new System.Drawing.Point(516, 74);
            this.StopHr.Name = "StopHr";
            this.StopHr.Size = new System.Drawing.Size(47, 21);
            this.StopHr.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(333, 77);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 16);
            this.label2.TabIndex = 197;
            this.label2.Text = "Stop time";
            // 
            // StopTime
            // 
            this.StopTime.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.StopTime.Location = new System.Drawing.Point(416, 75);
            this.StopTime.Name = "StopTime";
            this.StopTime.Size = new System.Drawing.Size(98, 20);
            this.StopTime.TabIndex = 3;
            // 
            // StartMin
            // 
            this.StartMin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.StartMin.FormattingEnabled = true;
            this.StartMin.Location = new System.Drawing.Point(232, 76);
            this.StartMin.Name = "StartMin";
            this.StartMin.Size = new System.Drawing.Size(45, 21);
            this.StartMin.TabIndex = 2;
            // 
            // StartHr
            // 
            this.StartHr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.StartHr.FormattingEnabled = true;
            this.StartHr.Location = new System.Drawing.Point(183, 76);
            this.StartHr.Name = "StartHr";
            this.StartHr.Size = new System.Drawing.Size(47, 21);
            this.StartHr.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(7, 78);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 16);
            this.label1.TabIndex = 193;
            this.label1.Text = "Start time";
            // 
            // StartTime
            // 
            this.StartTime.Checked = false;
            this.StartTime.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.StartTime.Location = new System.Drawing.Point(82, 76);
            this.StartTime.Name = "StartTime";
            this.StartTime.Size = new System.Drawing.Size(98, 20);
            this.StartTime.TabIndex = 0;
            // 
            // ObjectTxt
            // 
            this.ObjectTxt.HideSelection = false;
            this.ObjectTxt.Location = new System.Drawing.Point(148, 1);
            this.ObjectTxt.Name = "ObjectTxt";
            this.ObjectTxt.ReadOnly = true;
            this.ObjectTxt.Size = new System.Drawing.Size(98, 20);
            this.ObjectTxt.TabIndex = 191;
            this.ObjectTxt.Visible = false;
            // 
            // Object
            // 
            this.Object.AutoSize = true;
            this.Object.BackColor = System.Drawing.Color.Transparent;
            this.Object.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Object.Location = new System.Drawing.Point(7, 22);
            this.Object.Name = "Object";
            this.Object.Size = new System.Drawing.Size(50, 16);
            this.Object.TabIndex = 190;
            this.Object.Text = "Object ";
            // 
            // Apply
            // 
            this.Apply.Location = new System.Drawing.Point(279, 268);
            this.Apply.Name = "Apply";
            this.Apply.Size = new System.Drawing.Size(58, 26);
            this.Apply.TabIndex = 13;
            this.Apply.Text = "Apply >>";
            this.Apply.UseVisualStyleBackColor = true;
            this.Apply.Click += new System.EventHandler(this.Apply_Click_1);
            // 
            // Condition
            // 
            this.Condition.FormattingEnabled = true;
            this.Condition.Location = new System.Drawing.Point(162, 474);
            this.Condition.Name = "Condition";
            this.Condition.Size = new System.Drawing.Size(112, 21);
            this.Condition.TabIndex = 9;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(5, 502);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(126, 16);
            this.label7.TabIndex = 213;
            this.label7.Text = "Additional reduction";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(5, 424);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(149, 16);
            this.label8.TabIndex = 211;
            this.label8.Text = "Reduction or parameter";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(5, 448);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(51, 16);
            this.label9.TabIndex = 210;
            this.label9.Text = "Interval";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(5, 476);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(37, 16);
            this.label6.TabIndex = 212;
            this.label6.Text = "Filter";
            // 
            // AdditionalRedt
            // 
            this.AdditionalRedt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AdditionalRedt.FormattingEnabled = true;
            this.AdditionalRedt.Location = new System.Drawing.Point(162, 501);
            this.AdditionalRedt.Name = "AdditionalRedt";
            this.AdditionalRedt.Size = new System.Drawing.Size(112, 21);
            this.AdditionalRedt.TabIndex = 10;
            // 
            // ReductionPar
            // 
            this.ReductionPar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ReductionPar.FormattingEnabled = true;
            this.ReductionPar.Location = new System.Drawing.Point(162, 421);
            this.ReductionPar.Name = "ReductionPar";
            this.ReductionPar.Size = new System.Drawing.Size(111, 21);
            this.ReductionPar.TabIndex = 7;
            this.ReductionPar.SelectedIndexChanged += new System.EventHandler(this.ReductionPar_SelectedIndexChanged);
            // 
            // IntervalCombo
            // 
            this.IntervalCombo.FormattingEnabled = true;
            this.IntervalCombo.Location = new System.Drawing.Point(162, 447);
            this.IntervalCombo.Name = "IntervalCombo";
            this.IntervalCombo.Size = new System.Drawing.Size(112, 21);
            this.IntervalCombo.TabIndex = 8;
            // 
            // EventNameLabel
            // 
            this.EventNameLabel.AutoSize = true;
            this.EventNameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EventNameLabel.Location = new System.Drawing.Point(354, 444);
            this.EventNameLabel.Name = "EventNameLabel";
            this.EventNameLabel.Size = new System.Drawing.Size(79, 16);
            this.EventNameLabel.TabIndex = 224;
            this.EventNameLabel.Text = "Event name";
            // 
            // EventName
            // 
            this.EventName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.EventName.FormattingEnabled = true;
            this.EventName.Location = new System.Drawing.Point(473, 441);
            this.EventName.Name = "EventName";
            this.EventName.Size = new System.Drawing.Size(123, 21);
            this.EventName.Sorted = true;
            this.EventName.TabIndex = 11;
            // 
            // EventNumber
            // 
            this.EventNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.EventNumber.FormattingEnabled = true;
            this.EventNumber.Location = new System.Drawing.Point(473, 469);
            this.EventNumber.Name = "EventNumber";
            this.EventNumber.Size = new System.Drawing.Size(123, 21);
            this.EventNumber.TabIndex = 12;
            this.EventNumber.TextChanged += new System.EventHandler(this.EventNumber_TextChanged);
            // 
            // EventNoLabel
            // 
            this.EventNoLabel.AutoSize = true;
            this.EventNoLabel.BackColor = System.Drawing.Color.Transparent;
            this.EventNoLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EventNoLabel.Location = new System.Drawing.Point(354, 470);
            this.EventNoLabel.Name = "EventNoLabel";
            this.EventNoLabel.Size = new System.Drawing.Size(90, 16);
            this.EventNoLabel.TabIndex = 223;
            this.EventNoLabel.Text = "Event number";
            // 
            // StopMin
            // 
            this.StopMin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.StopMin.FormattingEnabled = true;
            this.StopMin.Location = new System.Drawing.Point(568, 74);
            this.StopMin.Name = "StopMin";
            this.StopMin.Size = new System.Drawing.Size(45, 21);
            this.StopMin.TabIndex = 5;
            // 
            // ValueGrid
            // 
            this.ValueGrid.Location = new System.Drawing.Point(342, 135);
            this.ValueGrid.MinimumSize = new System.Drawing.Size(80, 0);
            this.ValueGrid.Name = "ValueGrid";
            this.ValueGrid.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("ValueGrid.OcxState")));
            this.ValueGrid.Size = new System.Drawing.Size(274, 271);
            this.ValueGrid.TabIndex = 220;
            // 
            // RawGrid
            // 
            this.RawGrid.Location = new System.Drawing.Point(7, 136);
            this.RawGrid.Name = "RawGrid";
            this.RawGrid.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("RawGrid.OcxState")));
            this.RawGrid.Size = new System.Drawing.Size(265, 273);
            this.RawGrid.TabIndex = 219;
            // 
            // RMSHelp
            // 
            this.RMSHelp.BackColor = System.Drawing.Color.Transparent;
            this.RMSHelp.FlatAppearance.BorderSize = 0;
            this.RMSHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RMSHelp.Image = global::RMS.Properties.Resources.help_icon;
            this.RMSHelp.Location = new System.Drawing.Point(613, 3);
            this.RMSHelp.Name = "RMSHelp";
            this.RMSHelp.Size = new System.Drawing.Size(17, 17);
            this.RMSHelp.TabIndex = 226;
            this.RMSHelp.UseVisualStyleBackColor = false;
            this.RMSHelp.Click += new System.EventHandler(this.RMSHelp_Click);
            // 
            // AreaTxt
            // 
            this.AreaTxt.Location = new System.Drawing.Point(75, 1);
            this.AreaTxt.Name = "AreaTxt";
            this.AreaTxt.ReadOnly = true;
            this.AreaTxt.Size = new System.Drawing.Size(65, 20);
            this.AreaTxt.TabIndex = 227;
            this.AreaTxt.Visible = false;	
            // 
            // AtomReduction
            // 
            this.AtomReduction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AtomReduction.FormattingEnabled = true;
            this.AtomReduction.Location = new System.Drawing.Point(82, 49);
            this.AtomReduction.Name = "AtomReduction";
            this.AtomReduction.Size = new System.Drawing.Size(98, 21);
            this.AtomReduction.TabIndex = 228;
            // 
            // lblAtomReduction
            // 
            this.lblAtomReduction.AutoSize = true;
            this.lblAtomReduction.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblAtomReduction.Location = new System.Drawing.Point(7, 50);
            this.lblAtomReduction.Name = "lblAtomReduction";
            this.lblAtomReduction.Size = new System.Drawing.Size(45, 16);
            this.lblAtomReduction.TabIndex = 229;
            this.lblAtomReduction.Text = "label3";
            // 
            // txtObjAndArea
            // 
            this.txtObjAndArea.Location = new System.Drawing.Point(82, 23);
            this.txtObjAndArea.Name = "txtObjAndArea";
            this.txtObjAndArea.ReadOnly = true;
            this.txtObjAndArea.Size = new System.Drawing.Size(193, 20);
            this.txtObjAndArea.TabIndex = 230;
            // 
            // lbltableIndex
            // 
            this.lbltableIndex.AutoSize = true;
            this.lbltableIndex.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lbltableIndex.Location = new System.Drawing.Point(187, 52);
            this.lbltableIndex.Name = "lbltableIndex";
            this.lbltableIndex.Size = new System.Drawing.Size(40, 16);
            this.lbltableIndex.TabIndex = 231;
            this.lbltableIndex.Text = "Index";
            // 
            // TableIndexCombo
            // 
            this.TableIndexCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TableIndexCombo.FormattingEnabled = true;
            this.TableIndexCombo.Items.AddRange(new object[] {
            "1"});
            this.TableIndexCombo.Location = new System.Drawing.Point(232, 50);
            this.TableIndexCombo.Name = "TableIndexCombo";
            this.TableIndexCombo.Size = new System.Drawing.Size(45, 21);
            this.TableIndexCombo.TabIndex = 232;
            // 
            // DataextractionPage1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TableIndexCombo);
            this.Controls.Add(this.lbltableIndex);
            this.Controls.Add(this.txtObjAndArea);
            this.Controls.Add(this.lblAtomReduction);
            this.Controls.Add(this.AtomReduction);
            this.Controls.Add(this.AreaTxt);
            this.Controls.Add(this.RMSHelp);
			this.Controls.Add(this.StopMin);
			this.Controls.Add(this.EventNameLabel);
			this.Controls.Add(this.EventName);
			this.Controls.Add(this.EventNumber);
			this.Controls.Add(this.EventNoLabel);
			this.Controls.Add(this.ValueGrid);
			this.Controls.Add(this.RawGrid);
			this.Controls.Add(this.Condition);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.AdditionalRedt);
			this.Controls.Add(this.ReductionPar);
			this.Controls.Add(this.IntervalCombo);
			this.Controls.Add(this.Apply);
			this.Controls.Add(this.RefreshGrid);
			this.Controls.Add(this.DataSource);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.StopHr);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.StopTime);
			this.Controls.Add(this.StartMin);
			this.Controls.Add(this.StartHr);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.StartTime);
			this.Controls.Add(this.ObjectTxt);
			this.Controls.Add(this.Object);
			this.Name = "DataextractionPage1";
			this.Size = new System.Drawing.Size(640, 537);
			this.Load += new System.EventHandler(this.DataextractionPage1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ValueGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RawGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

}
}
