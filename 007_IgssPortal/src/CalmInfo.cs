/*
 * Wraps one alarm row from an ODBC reader in read-only string properties. The constructor reads
 * columns 0 to 12 by position and shifts each timestamp by the server's current UTC offset through
 * Utilities.toLocalTime. It adds the matching millisecond column to each timestamp. Any read error
 * is logged through IgssAccess.logEvent instead of thrown, so the remaining fields keep their
 * defaults. Most properties return a stored string or format a number, but AlmTitle and Prio query
 * IgssAccess by alarm number on every access.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.Odbc;
using System.Resources;


namespace IgssPortal
{
	public class CalmInfo
	{

		
        string _area = "";
        string _ename = "";
        int _almno = 0;
        string _begTime = "";
        string _endTime = "";
        string _ackTime = "";
        double _worst = 0;
        int _drvid = 0;
        int _node = 0;
        string _edescr = "";

        /// <summary>
        /// Column layout: 0 area, 1 name, 2 alarm number, 3 and 4 begin date and milliseconds, 5
        /// and 6 acknowledge, 7 and 8 end, 9 worst value, 10 driver id, 11 node, 12 extended text.
        /// </summary>
        public CalmInfo(OdbcDataReader dr, ResourceManager LocRM)
		{
            try {
                _area = dr.GetString(0);
                _ename = dr.GetString(1);
                _almno = dr.GetInt32(2);

                DateTime dttm;
                // A time is built only when both its date and its millisecond columns are
                // non-null, otherwise it stays empty; milliseconds are zero-padded, so 7 becomes
                // ".007" after the local date text.
                if (!dr.IsDBNull(3) && !dr.IsDBNull(4))
                {
                    dttm = dr.GetDateTime(3);
                    dttm = Utilities.toLocalTime(dttm);
                    int ms = dr.GetInt32(4);
                    _begTime = dttm.ToString() + "." + ms.ToString("D3");
                }

                if (!dr.IsDBNull(5) && !dr.IsDBNull(6))
                {
                    dttm = dr.GetDateTime(5);
                    dttm = Utilities.toLocalTime(dttm);
                    int ms = dr.GetInt32(6);
                    _ackTime = dttm.ToString() + "." + ms.ToString("D3");
                }

                if (!dr.IsDBNull(7) && !dr.IsDBNull(8))
                {
                    dttm = dr.GetDateTime(7);
                    dttm = Utilities.toLocalTime(dttm);
                    int ms = dr.GetInt32(8);
                    _endTime = dttm.ToString() + "." + ms.ToString("D3");
                }

                // Columns 9 to 11 are read without null checks, so a null there throws and lands
                // in the catch below.
                _worst = dr.GetDouble(9);
                _drvid = dr.GetInt32(10);
                _node = dr.GetInt32(11);
                if (!dr.IsDBNull(12)) // extended text
                {
                    _edescr = dr.GetString(12);
                }
            }
            catch (Exception e)
            {
				// Reading stops at the failing column; fields read before it keep their values and
				// the rest keep their defaults.
				IgssAccess.logEvent(-1,"CalmInfo: "+e.Message);
            }
		}

		public string Area
		{
			get {return _area;}
		}

		public string Ename
		{
			get {return _ename;}
		}

		public string Almno
		{
			get {return _almno.ToString();}
		}

        public string StartTime
		{
			get {return _begTime;}
		}

        public string AckTime
		{
			get {return _ackTime;}
		}

      	public string EndTime
		{
			get {return _endTime;}
		}

        public string WorstVal
		{
			get {return _worst.ToString();}
		}

        public string DrvID
        {
            get { return _drvid.ToString(); }
        }

        public string Node
        {
            get { return _node.ToString(); }
        }

        public string AlmTitle
        {
            // Looked up again on every read rather than cached.
            get { return IgssAccess.getAlmTitle(_almno); }
        }

        public string Prio
        {
            get { return IgssAccess.getAlmPrio(_almno).ToString(); }
        }

        public string AlnoEname
        {
            // Alarm 12 with name "Pump" gives "12:Pump".
            get { return _almno.ToString() + ":" + _ename; }
        }

        public string Description
        {
            get { return _edescr; }
        }
	}
}
