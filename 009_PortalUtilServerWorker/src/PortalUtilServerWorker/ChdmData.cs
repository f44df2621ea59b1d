using System;

namespace PortalUtilServerWorker
{
	/// <summary>
	/// One hour, day or month value of a reduction object (GenHdm.mdb Reduction + Hour/Day/MonthValues)
	/// for the manual entry view. Rows are sorted by the order set in the static hdmDataSortOrder,
	/// which the caller sets right before Sort or BinarySearch.
	/// </summary>
	[Serializable()]
	public class ChdmData : IComparable
	{
		public static HDMSORTORDER hdmDataSortOrder = HDMSORTORDER.BYOBJECT;

		private string		_objName;
		private string		_areaName;
		private int			_tabix;
		private int			_reduction;
		private DateTime	_time;
		private int			_repIx;
		private int			_serial;
		private double		_value;
		private bool		_hasValue;
		private int			_quality;
		private string		_redStr = "";

		public ChdmData (string objName, string areaName, int tabix, int reduction, DateTime time, int repIx, int serial)
		{
			_objName = objName;
			_areaName = areaName;
			_tabix = tabix;
			_reduction = reduction;
			_time = time;
			_repIx = repIx;
			_serial = serial;
		}

		/// <summary>
		/// BYOBJECT: area, object, table index, reduction, time; BYTIME: time, then source order;
		/// BYSOURCE: source order (serial), then time; BYREPORTIX: report index, then time only,
		/// so a row can be found by report index and time alone.
		/// </summary>
		public int CompareTo (object obj)
		{
			ChdmData o = (ChdmData)obj;
			int c = 0;
			switch (hdmDataSortOrder) {
			case HDMSORTORDER.BYOBJECT:
				c = string.Compare (_areaName, o._areaName, StringComparison.Ordinal);
				if (c == 0) c = string.Compare (_objName, o._objName, StringComparison.Ordinal);
				if (c == 0) c = _tabix.CompareTo (o._tabix);
				if (c == 0) c = _reduction.CompareTo (o._reduction);
				break;
			case HDMSORTORDER.BYTIME:
				c = _time.CompareTo (o._time);
				if (c == 0) c = _serial.CompareTo (o._serial);
				break;
			case HDMSORTORDER.BYSOURCE:
				c = _serial.CompareTo (o._serial);
				break;
			case HDMSORTORDER.BYREPORTIX:
				c = _repIx.CompareTo (o._repIx);
				break;
			}
			if (c == 0) c = _time.CompareTo (o._time);
			return c;
		}

		public string ObjName
		{
			get {return _objName;}
		}

		public string AreaName
		{
			get {return _areaName;}
		}

		public int Tabix
		{
			get {return _tabix;}
		}

		public int Reduction
		{
			get {return _reduction;}
		}

		public int repIx
		{
			get {return _repIx;}
		}

		public int Serial
		{
			get {return _serial;}
		}

		public DateTime Time
		{
			get {return _time;}
			set {_time = value;}
		}

		public double Value
		{
			get {return _value;}
			set {_value = value; _hasValue = true;}
		}

		public int Quality
		{
			get {return _quality;}
			set {_quality = value;}
		}

		/// <summary> Reduction text, set by the portal in its language (same value as RedStr) </summary>
		public string redStr
		{
			get {return _redStr;}
			set {_redStr = value;}
		}

		public string RedStr
		{
			get {return _redStr;}
		}

		/// <summary> Empty while no value is stored for the time </summary>
		public string ValStr
		{
			get {return _hasValue ? _value.ToString() : "";}
		}

		/// <summary> Mark after the time: none for good quality, " ?" otherwise, " -" without a value </summary>
		public string QualityStr
		{
			get {return !_hasValue ? " -" : ((_quality & 0xC0) == 0xC0 ? "" : " ?");}
		}

		/// <summary> List label: object, reduction, time and value </summary>
		public string objStr
		{
			get {return _objName + " (" + _redStr + ") " + _time.ToString() + ": " + ValStr;}
		}
	}
}
