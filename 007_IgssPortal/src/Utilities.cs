/*
 * Static helpers for the mobile portal pages. They pick the request thread's culture from the
 * browser languages or the server language, and fill SelectionList and List controls from an ODBC
 * query or from report formats. They also map element types, atom indices and reduction codes to
 * labels from the caller's ResourceManager. The remaining helpers format DateTimes as ODBC
 * timestamp literals in UTC and shift between local time and UTC. getAtomValue reuses getAtomName
 * for its label, and fmtSQLtime relies on toUTCTime.
 */
using System;
using System.Data.Odbc;
using System.Text;
using System.Threading;
using System.Resources;
using System.Globalization;
using System.Collections;
using System.Web.UI.MobileControls;
using System.Web.UI;
using System.Web;
using PortalUtilServerWorker;
using Igss.Utilities;



namespace IgssPortal
{
	/// <summary>
	/// Summary description for Utilities.
	/// </summary>
	public class Utilities
	{

		public Utilities()
		{
		}
		
		// Set user culture depending on Request headers
		// http://www.iana.org/assignments/language-tags
		// http://www.faqs.org/rfcs/rfc1766
		public static void setCulture(HttpRequest Request)
		{
			string lang="";
			
			// Browser preferences are used only when the AlwaysUseServerLanguage setting reads as
			// 0.
			if (IgssAccess.getPrivateProfileInt("","AlwaysUseServerLanguage",0) == 0)
			{
				if (Request.UserLanguages != null)
				{
					// loop thru languages
					foreach (string a in Request.UserLanguages)
					{
						string [] b;
						// An entry may carry a quality suffix such as "da;q=0.8", so only the tag
						// before the semicolon is kept; entries are tried in request order and the
						// first supported one wins.
						b = a.Split(';');
						lang = b[0];
					
						// Only the two-letter prefix is matched, so "en-GB" is kept whole while
						// "de-DE" or a one-letter tag clears lang and the loop moves on.
						switch (lang.Length >= 2 ? lang.Substring(0,2) : "")
						{
							case "en":
							case "da":
							case "pl":
							case "sv":
							case "no":
							case "cs":
								lang = lang;
								break;
							default:
								lang = "";
								break;
						} // switch
						if (lang != "")
							break;
					} // foreach
				} // if Request.UserLanguages != null
			}
			
			// Reached with an empty lang when no entry matched, the header was absent, or browser
			// languages were skipped.
			if (lang == "")
			{
				lang = IgssAccess.getLanguage();
			}
			
			// CreateSpecificCulture maps a neutral tag such as "da" to a specific culture; both
			// the formatting culture and the UI culture of this thread are set.
			CultureInfo ci = System.Globalization.CultureInfo.CreateSpecificCulture(lang);
			Thread.CurrentThread.CurrentCulture = ci;
			Thread.CurrentThread.CurrentUICulture = ci;
		}
 

		/// <summary>
		/// Builds the items as an optional wildcard entry with value 0, then one entry per row from
		/// column 0 text and column 1 integer. It returns the count before any placeholder is
		/// added.
		/// </summary>
		public static int populateSingleFieldCombo(SelectionList combo, List list, String query, string addWild, MobilePage caller, ResourceManager LocRM)
		{
			ArrayList comboList = new ArrayList();
			int ret=0;
			if (addWild!=null)
			{
				comboList.Add(new CselSingleField(addWild, 0));
			}
			try
			{
				string connStr = "DSN="+ IgssAccess.getODBCdsn(caller);
				OdbcConnection odbcConn1 = new OdbcConnection(connStr);
				OdbcCommand cmd1 = new OdbcCommand(query, odbcConn1);
				odbcConn1.Open();
				OdbcDataReader odbcRdr1 = cmd1.ExecuteReader();	
				string text;
				int value;
			
				try
				{
					while(odbcRdr1.Read())
					{
						text = odbcRdr1.GetString(0);
						value = odbcRdr1.GetInt32(1);

						comboList.Add(new CselSingleField(text, value));
					}
				}
				finally 
				{	
					// The reader and connection are closed even when reading a row throws.
					odbcRdr1.Close();
					odbcConn1.Close();
				}
			}
			catch (Exception exc)
			{
				// Errors are logged and reported to the page but not rethrown, so rows read before
				// the failure stay in the list.
				IgssAccess.logEvent(-1,"populateSingleFieldCombo: " + exc.Message);
				ErrMsg.reportError(caller,"IDS_ERR_FAILEDODBCCOMBO",exc.Message);
			}
				
			// ret includes the wildcard, so with addWild set the IDS_NONE placeholder is never
			// added; with no wildcard and no rows the placeholder is bound and 0 is returned.
			ret = comboList.Count;
			if (ret <= 0)
			{
				comboList.Add(new CselSingleField(LocRM.GetString("IDS_NONE"), 0));
			}

			try
			{
				if (combo!=null)
				{
					combo.DataSource = comboList;
					// Binding reads the Field and Value properties of each CselSingleField item.
					combo.DataTextField = "Field";
					combo.DataValueField = "Value";
					combo.DataBind();
					// Index 0 always exists here because the list holds at least one entry.
					combo.SelectedIndex = 0;
				}
				if (list!=null)
				{
					list.DataSource = comboList;
					list.DataTextField = "Field";
					list.DataValueField = "Value";
					list.DataBind();
				}
			}
			catch (Exception exc)
			{
				IgssAccess.logEvent(-1,"populateSingleFieldCombo: Failed DataBind " + exc.Message);
			}
			return ret;
		}

		/// <summary>
		/// Unknown types or atoms give an empty string. Tabular appends the atom number, so type
		/// 2048 with atom 3 gives the IDS_TABINDEX text plus " 3"; the string type ignores the
		/// atom.
		/// </summary>
		public static string getAtomName(int etype, int atom, ResourceManager LocRM)
		{
			string ret = "";
			
			switch (etype)
			{
				case 256:	// Digital
					switch (atom)
					{
						case 0:
							ret = LocRM.GetString("IDS_DIGCOMMAND");
							break;
						case 1:
							ret = LocRM.GetString("IDS_DIGSTATE");
							break;
						case 2:
							ret = LocRM.GetString("IDS_DIGANAVAL");
							break;
						case 3:
							ret = LocRM.GetString("IDS_DIGALMIN");
							break;
						case 4:
							ret = LocRM.GetString("IDS_DIGALMOUT");
							break;
					}
					break;
				case 512:	// Analogue
					switch (atom)
					{
						case 0:
							ret = LocRM.GetString("IDS_ANAHIGHALARM");
							break;
						case 1:
							ret = LocRM.GetString("IDS_ANAHIGHLIMIT");
							break;
						case 2:
							ret = LocRM.GetString("IDS_ANAVALUE");
							break;
						case 3:
							ret = LocRM.GetString("IDS_ANASETPOINT");
							break;
						case 4:
							ret = LocRM.GetString("IDS_ANALOWLIMIT");
							break;
						case 5:
							ret = LocRM.GetString("IDS_ANALOWALARM");
							break;
						case 6:
							ret = LocRM.GetString("IDS_ANAALMIN");
							break;
						case 7:
							ret = LocRM.GetString("IDS_ANAALMOUT");
							break;
					}
					break;
				case 1024:	// Counter
					switch (atom)
					{
						case 0:
							ret = LocRM.GetString("IDS_CNTCMD");
							break;
						case 1:
							ret = LocRM.GetString("IDS_CNTCOUNT");
							break;
						case 2:
							ret = LocRM.GetString("IDS_CNTLIMIT");
							break;
						case 3:
							ret = LocRM.GetString("IDS_CNTPRESET");
							break;
					}
					break;
				case 2048:	// TABULAR
					ret = LocRM.GetString("IDS_TABINDEX") + " " + atom;
					break;
				case 4096:	// String
					ret = LocRM.GetString("IDS_STRSTRING");
					break;
			}

			return ret;
		}

		/// <summary>
		/// Sets atom to the label and chooses between the two preformatted values: strval for
		/// digital atoms 0 and 1 and for string elements, numval for other known cases. An unknown
		/// type or a digital atom above 4 returns "???".
		/// </summary>
		public static string getAtomValue(int etype, int at, string numval, string strval, ref string atom, ResourceManager LocRM)
		{
			string ret = "???";

			atom = getAtomName(etype,at,LocRM);

			switch (etype)
			{
				case 256:	// Digital
					switch (at)
					{
						case 0:		// Command
							ret = strval;
							break;
						case 1:		// state
							ret = strval;
							break;
						case 2:		// analogue value
							ret = numval;
							break;
						case 3:		// in alarm
							ret = numval;
							break;
						case 4:		// out alarm
							ret = numval;
							break;
					}	
					break;
				case 512:	// Analogue
					ret = numval;		
					break;
				case 1024:	// Counter
					ret = numval;		
					break;
				case 2048:	// TABULAR
					ret = numval;		
					break;
				case 4096:	// String
					ret = strval;		
					break;
			}	
			return ret;
		}

		/// <summary>
		/// Codes 1 to 7 map to localized labels; any other code, including 0, returns "???".
		/// </summary>
		public static string getReduction(int red, ResourceManager LocRM)
		{
			string ret = "???";

			switch (red)
			{
				case 1:		// average
					ret = LocRM.GetString("IDS_REDAVG");		
					break;
				case 2:		// minimum
					ret = LocRM.GetString("IDS_REDMIN");		
					break;
				case 3:		// maximum
					ret = LocRM.GetString("IDS_REDMAX");		
					break;
				case 4:		// sum
					ret = LocRM.GetString("IDS_REDSUM");		
					break;
				case 5:		// actual
					ret = LocRM.GetString("IDS_REDACT");		
					break;
				case 6:		// changes
					ret = LocRM.GetString("IDS_REDCHG");		
					break;
				case 7:		// difference
					ret = LocRM.GetString("IDS_REDDIF");		
					break;
			}	
			return ret;
		}
 
		public static void populateRepFmtCombo(SelectionList combo, List list, int type, MobilePage caller)
		{
			// Items come from getRepFormats for the given type and are bound like
			// populateSingleFieldCombo, but no placeholder entry is added here.
			ArrayList comboList = IgssAccess.getRepFormats(type,caller);
			try
			{
				if (combo != null)
				{
					combo.DataSource = comboList;
					combo.DataTextField = "Field";
					combo.DataValueField = "Value";
					combo.DataBind();
					combo.SelectedIndex = 0;
				}
				if (list != null)
				{
					list.DataSource = comboList;
					list.DataTextField = "Field";
					list.DataValueField = "Value";
					list.DataBind();
				}
			}
			catch (Exception exc)
			{
				IgssAccess.logEvent(-1,"populateRepFmtCombo: Failed DataBind " + exc.Message);
			}
		}

		public static string fmtSQLtime(DateTime dt)
		{
			// IGSS uses UTC
			dt = toUTCTime(dt);
			
			// Fields are zero-padded with D4 and D2, so hour 7 becomes "07". The literal has
			// spaces on both sides for splicing into a query, and fractions of a second are
			// dropped.
			String time = " {ts '" +
				dt.Year.ToString("D4")+"-"+
				dt.Month.ToString("D2")+"-"+
				dt.Day.ToString("D2")+" "+
				dt.Hour.ToString("D2")+":"+
				dt.Minute.ToString("D2")+":"+
				dt.Second.ToString("D2")+"'} ";


			return time;
		}

		/// <summary>
		/// For USERLIST the object is the array itself and is returned as is. Otherwise it is an
		/// ArrayList whose atom and oan values are copied into a new array; a null list returns
		/// null.
		/// </summary>
		public static USERLISTSEL[] userListFromQuickPreList(OPENBY openby, Object obj)
		{
			USERLISTSEL[] atoms = null;
			if (openby != OPENBY.USERLIST)
			{
				ArrayList prelist = (ArrayList) obj;
								
				if (prelist != null)
				{
					int i = 0;
					atoms = new USERLISTSEL[prelist.Count];
					foreach (USERLISTSEL t in prelist)
					{
						atoms[i].atom = t.atom;
						atoms[i].oan = t.oan;
						i++;
					}
				}	
			}
			else
			{
				atoms = (USERLISTSEL[]) obj;
			}
			return atoms;
		}

        /// <summary>
        /// The offset comes from the current moment, so a dt across a daylight-saving change is
        /// shifted by today's offset, not by its own.
        /// </summary>
        public static DateTime toLocalTime(DateTime dt)
        {
            DateTime now = System.DateTime.Now;
            TimeSpan t = now.Subtract(now.ToUniversalTime());

            return dt.Add(t);
        }


        /// <summary>
        /// Reverses toLocalTime by adding UTC minus local, so at UTC+2 it subtracts two hours; Kind
        /// is left unchanged.
        /// </summary>
        public static DateTime toUTCTime(DateTime dt)
        {            
            DateTime now = System.DateTime.Now;
            TimeSpan t = now.ToUniversalTime().Subtract(now);

            return dt.Add(t);
        }
   }
}
