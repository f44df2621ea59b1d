/*
 * Builds one displayable history row from the current row of an ODBC reader, reading columns by
 * position in a layout chosen by the event type passed in. Each branch fills the timestamp,
 * milliseconds, object name, area, value, info and a localized event label from the resource
 * manager. The three alarm branches differ only in which timestamp column pair they read, and
 * share readAlmRec for the remaining columns. The timestamp is converted to local time after the
 * switch, and CompareTo sorts rows by time, then milliseconds, area and object name.
 */
using System;
using System.Data.Odbc;
using System.Resources;
using System.Text;

namespace IgssPortal
{
  public class ChistInfo : IComparable
  {
    private DateTime _datetime;
    private string _evttype;
    private string _objName;
    private string _area;
    private string _value;
    private string _info;
    private int _msec = 0;
    /// <summary>
    /// Milliseconds are padded to three digits, so 7 becomes ".007" after the date text.
    /// </summary>
    public string DateTime { get { return _datetime.ToString() + "." + _msec.ToString("D3"); } }
    public string EvtType { get { return _evttype; } }
    public string ObjName { get { return _objName; } }
    public string Area { get { return _area; } }
    public string Value { get { return _value; } }
    public string Info { get { return _info; } }
    /// <summary>
    /// Shows time of day to the millisecond, the first character of the localized event label, and
    /// the object name.
    /// </summary>
    public string CompactInfo { get { return _datetime.ToString("HH:mm:ss") + "." + _msec.ToString("D3") + " " + _evttype.Substring(0, 1) + " " + _objName; } }

    public ChistInfo(EVTTYPE evttype, OdbcDataReader dr, ResourceManager LocRM)
    {
      switch (evttype)
      {
        case EVTTYPE.LOG:
          // If any column read here throws, the exception is swallowed and only the fields
          // assigned before the failure keep values.
          try 
          {
            _datetime = dr.GetDateTime(0);
            _msec = dr.GetInt32(1);
            _objName = dr.GetString(2);
            _area = dr.GetString(3);
            string InpMin = dr.IsDBNull(4) ? "???" : dr.GetDouble(4).ToString();
            string UnitName = dr.IsDBNull(5) ? "???" : dr.GetString(5);
            int Decpos = dr.GetInt32(6);
            bool Modified = dr.GetBoolean(7);
            int Analog = dr.GetInt32(8);
            _evttype = LocRM.GetString("IDS_HISTEVTTYPE_LOG");
            // getAtomValue returns the formatted value and also sets _info through the ref
            // argument.
            _value = Utilities.getAtomValue(Analog, Decpos, InpMin, UnitName, ref _info, LocRM); 
            if (Modified) _value += "(*)";
          } catch { }
          break;
        case EVTTYPE.BCL:
          _datetime = dr.GetDateTime(0);
          _msec = 0;
          _objName = dr.GetString(1);
          _area = dr.GetString(2);
          int icl = dr.GetInt32(3);
          // A positive number from column 3 is appended to the name, so 2 gives "Name(2)"; zero or
          // less leaves it unchanged.
          if(icl > 0)_objName = _objName + "(" + icl.ToString() + ")";
          _info = Utilities.getReduction(dr.GetInt32(4), LocRM);
          _value = dr.GetDouble(5).ToString();
          _evttype = LocRM.GetString("IDS_HISTEVTTYPE_BCL");
          break;
        case EVTTYPE.ALMBEG:
          _datetime = dr.GetDateTime(0);
          _msec = dr.GetInt32(1);
          _evttype = LocRM.GetString("IDS_HISTEVTTYPE_ALMBEG");
          readAlmRec(dr);
          break;
        // Acknowledge rows take their time from columns 2 and 3, end rows from 4 and 5, begin rows
        // from 0 and 1.
        case EVTTYPE.ALMACK:
          _datetime = dr.GetDateTime(2);
          _msec = dr.GetInt32(3);
          _evttype = LocRM.GetString("IDS_HISTEVTTYPE_ALMACK");
          readAlmRec(dr);
          break;
        case EVTTYPE.ALMEND:
          _datetime = dr.GetDateTime(4);
          _msec = dr.GetInt32(5);
          _evttype = LocRM.GetString("IDS_HISTEVTTYPE_ALMEND");
          readAlmRec(dr);
          break;
        case EVTTYPE.USR:
          _datetime = dr.GetDateTime(0);
          _msec = dr.GetInt32(1);
          _objName = "";
          _area = "";
          string s = dr.GetString(2);
          // Column 2 holds a comma-separated text whose fields 0 and 1 are base-10 integers, 2 is
          // info and 3 is value; fewer than five fields throws.
          string []x = s.Split(',');
          int fun = Convert.ToInt32(x[0].Trim(),10);
          int ldn = Convert.ToInt32(x[1].Trim(),10);
          _info = x[2].Trim();
          _value = x[3].Trim();
          double d;
          // When field 4 parses as an integer it replaces ldn, for example "12" gives ldn 12.
          bool IsNumber = double.TryParse(x[4].Trim(), System.Globalization.NumberStyles.Integer, null, out d);
          if(IsNumber)ldn = Convert.ToInt32(d);
          // A positive fun selects the input label; otherwise ldn is compared with the length of
          // the whole raw text from column 2.
          if(fun > 0)_evttype = LocRM.GetString("IDS_HISTEVTTYPE_USRIN");
          else 
            if(ldn >= s.Length)_evttype = LocRM.GetString("IDS_HISTEVTTYPE_USROUT");
            else _evttype = LocRM.GetString("IDS_HISTEVTTYPE_USRFORCE");
          break;
      }
      // Runs after every branch, including a LOG row whose read failed.
      _datetime = Utilities.toLocalTime(_datetime);
    }
    private void readAlmRec(OdbcDataReader dr)
    {
      _area = dr.GetString(6);
      _objName = dr.GetString(7);
      int axText = dr.GetInt32(8);
      _value = axText.ToString();
      _info = IgssAccess.getAlmTitle(axText);
    }
    public int CompareTo(object obj)
    {
      // Any argument that is not a ChistInfo throws InvalidCastException here.
      ChistInfo o = (ChistInfo)obj;
      int Rsp = 0;
      if (o._datetime == _datetime)
      {
        if (o._msec == _msec)
        {
          if (o._area == _area)
          {
            if (o._objName == _objName)
            {
              Rsp = 0;
            }
            else Rsp = _objName.CompareTo(o._objName);
          }
          else Rsp = _area.CompareTo(o._area);
        }
        else if (o._msec > _msec) Rsp = -1;
        else Rsp = 1;
      }
      else if (o._datetime > _datetime) Rsp = -1;
      else Rsp = 1;
      return Rsp;
    }
  }
}
