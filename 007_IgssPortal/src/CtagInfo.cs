using System;
using System.Data.Odbc;
using System.Globalization;
using System.Resources;

namespace IgssPortal
{
	// Comming from digital events or event tag list
	public class CtagInfo
	{
		// Keep it beautifully private
		private string area = "";
		private string ename = "";
		private string descr = "";
		private string atom = "";
		private string value = "";
		private string time = "";
		private string type = "";
		private string atno = "";

		/// <summary>
		/// Builds one display record from a reader row. Alarm rows use columns 0 to 2 (event id,
		/// time, msec). Tag rows use columns 0 to 7, 9 and 10; column 8 is not read.
		/// </summary>
		public CtagInfo(OdbcDataReader dr, ResourceManager LocRM , bool bAlmRec , bool bHistRec )
		{

			int ValInt=0;
			string strFT_U =  "";
			string strFT_D =  "";
			string timestr = "";
			int lidx;
			int msec=0;
			int atomtype = 0;

			try
			{
				// Is this is an alarm rec ???
				if ( bAlmRec )
				{
					// History alarm ?
					if ( bHistRec)
					{
						// "**" marks a history alarm and "*" a current alarm in the Ename column.
						ename = "**";
						atom = LocRM.GetString( "IDS_ATOMHISTALARM");
					}
					else
					{
						ename = "*";
						atom = LocRM.GetString( "IDS_ATOMACTALARM");
					}
					// Get event id and set as value
					ValInt = dr.GetInt32(0);
					value = ValInt.ToString();

					// time
					DateTime DT = dr.GetDateTime(1);
					DT = Utilities.toLocalTime( DT );
					msec = dr.GetInt32(2);
					// Milliseconds are stored apart from the timestamp and appended with three
					// digits, e.g. 7 ms gives ".007".
					time = DT.ToString() + "." + 
						msec.ToString("D3");

					area = "";

					descr = IgssAccess.getAlmTitle( ValInt );
				}
				else // This is tag rec
				{
					area = dr.GetString(0);
					ename = dr.GetString(1);
					ValInt = dr.GetInt32(2);

					if ( !(dr.IsDBNull( 3 )) )
					{
						// Analog values
						strFT_U = dr.GetDouble(3).ToString();
					}
					else
					{
						strFT_U = "???";
					}
					if ( !(dr.IsDBNull( 4 )) )
					{
						// String values
						strFT_D = dr.GetString(4);
					}
					else
					{
						strFT_D =  "???";
					}
					if ( !(dr.IsDBNull(5)) )
					{
						DateTime DT = dr.GetDateTime(5);
						DT = Utilities.toLocalTime( DT );
						timestr = DT.ToString();
					}
					else
					{
						timestr = "???";
					}
					// Anything after a last dot that follows the time separator is cut off before msec
					// is appended, so the time never ends up with two fractional parts.
					lidx = timestr.LastIndexOf(".");
					if ( lidx >= 0 && lidx > timestr.LastIndexOf( CultureInfo.CurrentCulture.DateTimeFormat.TimeSeparator ) )
					{
						timestr = timestr.Remove( lidx , timestr.Length-lidx );
					}
					msec = dr.GetInt32(6);
					int quality = dr.GetInt32(7);
					atomtype = dr.GetInt32(9);

					// Add alarm title
					if ( !(dr.IsDBNull( 10 )) )
					{
						descr = dr.GetString(10);
					}

					time = timestr + "." + 
						msec.ToString("D3");
				}// Tag rec
			}
			catch (Exception e )
			{
				// Errors are logged and swallowed, so a bad row still yields a record holding
				// whatever fields were filled before the failure.
				IgssAccess.logEvent( -1 , "CtagInfo: " + e.Message );
			}

			// This runs even after an exception, so tag records always get Atno, Type and Value,
			// using defaults of 0 or "" for any fields that were never read.
			if ( !bAlmRec )
			{
				atno = ValInt.ToString();
				type = atomtype.ToString();
				value = Utilities.getAtomValue(
				atomtype,
				ValInt ,
				strFT_U,
				strFT_D,
				ref atom,
				LocRM);
			}
		}


		public string Area
		{
			get
			{
				return area;
			}
		}


		public string Ename
		{
			get
			{
				return ename;
			}
		}


		public string Descr
		{
			get
			{
				return descr;
			}
		}


		public string Atom
		{
			get
			{
				return atom;
			}
		}


		public string Value
		{
			get
			{
				return value;
			}
		}


		public string Time
		{
			get
			{
				return time;
			}
		}


		public string Type
		{
			get
			{
				return type;
			}
		}


		public string Atno
		{
			get
			{
				return atno;
			}
		}


		public string EnameAtom
		{
			get
			{
				return ename + " - " + atom;
			}
		}
	}// end class
}// end namespace
