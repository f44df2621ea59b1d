/*
 * A mobile user control for editing a date and time, kept in ViewState under "SelectedDate". On
 * devices reporting isHTML32 it shows six separate fields plus a browse button that switches to a
 * calendar panel; on other devices it shows two packed fields, yyyyMMdd and HHmmss. Every
 * TextChanged handler and the calendar's selection change call dateChanged, which rebuilds the
 * value from the fields and records validity and "Changed". Page_PreRender runs after these events
 * and writes the stored value back into every field, so after input that fails to parse the fields
 * show the last value that parsed.
 */
namespace IgssPortal
{
using System;
using System.Data;
using System.Web;
using System.Web.Mobile;
using System.Web.UI.MobileControls;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Resources;



	public abstract class DateTimeControl : System.Web.UI.MobileControls.MobileUserControl
	{
		protected System.Web.UI.MobileControls.TextBox EditYear;
		protected System.Web.UI.MobileControls.TextBox EditMonth;
		protected System.Web.UI.MobileControls.TextBox EditDay;
		protected System.Web.UI.MobileControls.TextBox EditHour;
		protected System.Web.UI.MobileControls.TextBox EditMinute;
		protected System.Web.UI.MobileControls.Command ButBrowse;
		protected System.Web.UI.MobileControls.TextBox EditSecond;
		
		protected System.Web.UI.MobileControls.Panel PanelDateTimeControl;
		protected System.Web.UI.MobileControls.Calendar Calendar1;
		protected System.Web.UI.MobileControls.Command ButOK;
		protected System.Web.UI.MobileControls.Label LblDateCaption;
		protected System.Web.UI.MobileControls.Label LblTimeCaption;
		protected System.Web.UI.MobileControls.Panel PanelDateTimeControlBrowse;

		protected System.Web.UI.MobileControls.TextBox EditDate;
		protected System.Web.UI.MobileControls.TextBox EditTime;

		//*********************************************
		// User interface logic code
		//*********************************************

		//Die Varible wird auf FALSE gesetzt, wenn die Werte nicht gültig sind. Wird aus der Klasse heraus als Property bereitgestellt
		private bool _valid=true;




		#region Eigene Eigenschaften
		public DateTimeControl() : base()
		{
			// "Changed" is not seeded here; it is first written by dateChanged.
			ViewState["SelectedDate"]=DateTime.Now;
			ViewState["Caption"]="";
		}

		public DateTime SelectedDate
		{
			set{ViewState["SelectedDate"]=value;}
			get{return (DateTime)ViewState["SelectedDate"];}
		}

		public bool Valid
		{
			get{return (_valid);}
		}

		public string CaptionText
		{
			set{ViewState["Caption"]=value;}
			get{return((string)ViewState["Caption"]);}
		}
		public bool Changed
		{
			set{ViewState["Changed"]=value;}
			get{return((bool)ViewState["Changed"]);}
		}
		/// <summary>
		/// Page_PreRender later copies LblTimeCaption.Visible onto the time fields, so the
		/// caption's visibility is what carries this setting through to rendering.
		/// </summary>
		public void enableTime(bool bEnable)
		{
			LblTimeCaption.Visible=bEnable;

			// The same capability test decides which field set is shown in Page_PreRender and
			// which field set is parsed in dateChanged.
			MobileCapabilities CurrDev = (MobileCapabilities) (Request.Browser);	
			if (CurrDev.HasCapability("isHTML32",null))
			{
				EditHour.Visible=bEnable;
				EditMinute.Visible=bEnable;
				EditSecond.Visible=bEnable;
			}
			else
			{
				EditTime.Visible = bEnable;
			}
			return;
		}
		#endregion

		private void Page_Load(object sender, System.EventArgs e)
		{
			Utilities.setCulture(Request);		
			((System.Web.UI.MobileControls.MobilePage)Page).AllowCustomAttributes=true;
			_valid=true;
		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.EditYear.TextChanged += new System.EventHandler(this.EditYear_TextChanged);
			this.EditMonth.TextChanged += new System.EventHandler(this.EditMonth_TextChanged);
			this.EditDay.TextChanged += new System.EventHandler(this.EditDay_TextChanged);
			this.ButBrowse.Click += new System.EventHandler(this.ButBrowse_Click);
			this.EditHour.TextChanged += new System.EventHandler(this.EditHour_TextChanged);
			this.EditMinute.TextChanged += new System.EventHandler(this.EditMinute_TextChanged);
			this.EditSecond.TextChanged += new System.EventHandler(this.EditSecond_TextChanged);
			this.Calendar1.SelectionChanged += new System.EventHandler(this.Calendar1_SelectionChanged);
			this.ButOK.Click += new System.EventHandler(this.ButOK_Click);
			this.EditDate.TextChanged += new System.EventHandler(this.EditDate_TextChanged);
			this.EditTime.TextChanged += new System.EventHandler(this.EditTime_TextChanged);
			this.Load += new System.EventHandler(this.Page_Load);
			this.PreRender += new System.EventHandler(this.Page_PreRender);
		}
		#endregion

		/// <summary>
		/// Fills both field sets from the stored value, whichever set is visible. For year 7, month
		/// 3, day 5, 9:04:01, EditDate gets "00070305" and EditTime gets "090401".
		/// </summary>
		private void dateToControls()
		{
			DateTime tme = (DateTime)ViewState["SelectedDate"];
			this.EditYear.Text=tme.Year.ToString("D4");
			this.EditMonth.Text=tme.Month.ToString("D2");
			this.EditDay.Text=tme.Day.ToString("D2");
			this.EditHour.Text=tme.Hour.ToString("D2");
			this.EditMinute.Text=tme.Minute.ToString("D2");
			this.EditSecond.Text=tme.Second.ToString("D2");
			this.EditDate.Text=tme.Year.ToString("D4")+tme.Month.ToString("D2")+tme.Day.ToString("D2");
			this.EditTime.Text=tme.Hour.ToString("D2")+tme.Minute.ToString("D2")+tme.Second.ToString("D2");
		}

		private void Page_PreRender(object sender, System.EventArgs e)
		{
			Utilities.setCulture(Request);
			// Captions and button texts are looked up on every render, after Utilities.setCulture
			// has been applied to the request.
			ResourceManager LocRM = new ResourceManager("IgssPortal.LangResource", typeof(IgssPortal.IgssPortalDefault).Module.Assembly);	
			
			dateToControls();
			
			String CaptionString = (string)ViewState["Caption"];
			

			// With an empty caption the label starts with a single space, followed by the
			// localized text and a colon.
			this.LblDateCaption.Text=CaptionString+" "+LocRM.GetString("IDS_DATELBLCAPTION")+":";
			this.LblTimeCaption.Text=CaptionString+" "+LocRM.GetString("IDS_TIMELBLCAPTION")+":";

			this.ButOK.Text=LocRM.GetString("IDS_COLLAPSE");
			this.ButBrowse.SoftkeyLabel=this.ButBrowse.Text=LocRM.GetString("IDS_DATETIMEBUTBROWSE");


			MobileCapabilities CurrDev = (MobileCapabilities) (Request.Browser);		
			
			if (CurrDev.HasCapability("isHTML32", null))
			{
				EditYear.Visible=true;
				EditMonth.Visible=true;
				EditDay.Visible=true;
				EditHour.Visible=this.LblTimeCaption.Visible;
				EditMinute.Visible=this.LblTimeCaption.Visible;
				EditSecond.Visible=this.LblTimeCaption.Visible;
				
				ButBrowse.Visible=true;
				EditDate.Visible=false;
				EditTime.Visible=false;
				
			}
			else
			{
				EditYear.Visible=false;
				EditMonth.Visible=false;
				EditDay.Visible=false;
				EditHour.Visible=false;
				EditMinute.Visible=false;
				EditSecond.Visible=false;
				ButBrowse.Visible=false;
				
				EditDate.Visible=true;
				EditTime.Visible=this.LblTimeCaption.Visible;
			}
		}
		/// <summary>
		/// A Calendar1 selection also lands here, but only the text fields are read; the calendar's
		/// date is applied in ButOK_Click.
		/// </summary>
		private void dateChanged()
		{
			DateTime tme;
					
			try
			{
				MobileCapabilities CurrDev = (MobileCapabilities) (Request.Browser);		
				if (CurrDev.HasCapability("isHTML32", null))
				{
					tme=new DateTime(Convert.ToInt32(EditYear.Text),Convert.ToInt32(EditMonth.Text),Convert.ToInt32(EditDay.Text),Convert.ToInt32(EditHour.Text),Convert.ToInt32(EditMinute.Text),Convert.ToInt32(EditSecond.Text));	
				}
				else
				{
					// Packed input is cut by fixed positions: "00070305" gives year "0007", month
					// "03", day "05". Text shorter than 8 or 6 characters makes Substring throw.
					tme=new DateTime(Convert.ToInt32(EditDate.Text.Substring(0,4)),Convert.ToInt32(EditDate.Text.Substring(4,2)),Convert.ToInt32(EditDate.Text.Substring(6,2)),Convert.ToInt32(EditTime.Text.Substring(0,2)),Convert.ToInt32(EditTime.Text.Substring(2,2)),Convert.ToInt32(EditTime.Text.Substring(4,2)));
				}
				// The stored value is only replaced once every part has parsed and DateTime
				// accepted the combination.
				ViewState["SelectedDate"]=tme;
				this._valid=true;
			}
			catch
			{
				// Non-numeric text, month 13, day 31 in a 30-day month and similar cases all end
				// here, leaving the previous SelectedDate in place.
				this._valid=false;
			}	
			// Set even when parsing failed, so any edit event marks the control as changed.
			ViewState["Changed"]=true; //Wert hat sich geändert, muss evtl gespeicher werden.
		}

		private void EditYear_TextChanged(object sender, System.EventArgs e)
		{
			dateChanged();
		}

		private void EditMonth_TextChanged(object sender, System.EventArgs e)
		{
			dateChanged();
		}

		private void EditDay_TextChanged(object sender, System.EventArgs e)
		{
			dateChanged();
		}

		private void EditHour_TextChanged(object sender, System.EventArgs e)
		{
			dateChanged();
		}

		private void EditMinute_TextChanged(object sender, System.EventArgs e)
		{
			dateChanged();
		}

		private void EditSecond_TextChanged(object sender, System.EventArgs e)
		{
			dateChanged();
		}

		private void EditDate_TextChanged(object sender, System.EventArgs e)
		{
			dateChanged();
		}

		private void EditTime_TextChanged(object sender, System.EventArgs e)
		{
			dateChanged();
		}

		private void Calendar1_SelectionChanged(object sender, System.EventArgs e)
		{
			dateChanged();
		}

		private void ButBrowse_Click(object sender, System.EventArgs e)
		{
			// Seeds the calendar with the stored value before the browse panel is shown.
			this.Calendar1.SelectedDate=(DateTime)ViewState["SelectedDate"];

			this.PanelDateTimeControl.Visible=false;
			this.PanelDateTimeControlBrowse.Visible=true;

		}

		private void ButOK_Click(object sender, System.EventArgs e)
		{
			this.PanelDateTimeControl.Visible=true;
			this.PanelDateTimeControlBrowse.Visible=false;

			DateTime OldDate=(DateTime)ViewState["SelectedDate"];
			DateTime pickedDate=Calendar1.SelectedDate;

			// Takes only the day from the calendar and keeps the hour, minute and second from the
			// stored value.
			ViewState["SelectedDate"]=new DateTime(pickedDate.Year,pickedDate.Month,pickedDate.Day,OldDate.Hour,OldDate.Minute,OldDate.Second);
	
			dateToControls();
		}
	}
}
