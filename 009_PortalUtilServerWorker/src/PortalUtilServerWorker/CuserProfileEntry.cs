using System;
using System.Data;
using System.Runtime.Serialization;


namespace PortalUtilServerWorker
{
	/// <summary> Structure for filtering log events in LogView based on individual user sel in log manager.
	/// </summary>

	[Serializable()]
	public struct USERLISTSEL
	{
		public	int	oan;
		public	int	atom;
	}
	

	/// <summary>
	/// Quick-button or tag-config entry that a portal user keeps in their profile, stored through
	/// custom ISerializable so the key names below fix the stored format.
	/// </summary>
	[Serializable()]
	public class CuserProfileEntry : ISerializable
	{
		/// <summary>
		/// Every constructor sets the entry type; only the three-argument one uses TAGCONFIG, all
		/// others use QUICKBUTTON.
		/// </summary>
		private ENTRYTYPE	_entryType;
		
		private VIEWTYPE	_viewType;			// Destination view type
		
		private string		_butText;
		private string		_destLink;
		private int			_substID;			// not used in serialisation
		private bool		_viaOptions;

		/// <summary>
		/// Also read and written through AlmHours, so both names share one stored value.
		/// </summary>
		private int			_openby;			// openby or HistoryCount (viewType.TAG)
		private USERLISTSEL[]	_ulList;			// ulist (null).null (viewType.TAG - History hours View)
		private DateTime	_startTime;
		private DateTime	_endTime;
		private bool		_bEndNow;			// "EndNow" , also "resolved" (viewType.TAG)
		private bool		_bSelLog;			// bShowAlarms (viewType.TAG)
		private bool		_bSelALM;
		private bool		_bSelBCL;
		private bool		_bSelUsr;
		private int			_itemCount;			// historyCount (third view in ALM)
		private int			_hdmDataType;
		private int			_hdmSortOrder;
		private int			_repfmt;
		private bool		_bShow;

		/// <summary>
		/// Caption-only button: the view type stays at its default (TAGS), dates stay at
		/// DateTime.MinValue and viaOptions is false.
		/// </summary>
		public CuserProfileEntry (string butText)
		{
			_entryType = ENTRYTYPE.QUICKBUTTON;
			_butText = butText;
			_destLink = "dest";
			_substID = -1;
			_viaOptions = false;
			_bShow = true;
		}

		/// <summary> Normal button constructor
		/// </summary>
		/// <param name="viewType">Type of view</param>
		/// <param name="butText">Text to caption button</param>
		/// <param name="dest">Link destination for button. Viewdefinition name</param>
		/// <param name="openBy">Parameter for viewtype. Alarm Priority, Tag Group or txt file name</param>
		/// <param name="ulList">Parameter for viewtype Alarm/Historian.Filterobjects</param>
		public CuserProfileEntry (VIEWTYPE viewType, string butText, string dest, int openBy, USERLISTSEL[] ulList)
		{
			_entryType = ENTRYTYPE.QUICKBUTTON;
			_viewType = viewType;
			_butText = butText;
			_destLink = dest;
			_openby = openBy;
			_ulList = ulList;
			_substID = -1;
			_viaOptions = true;
			_bShow = true;
		}

		/// <summary> Alarm/Log button constructor
		/// </summary>
		/// <param name="viewType">Type of view</param>
		/// <param name="butText">Text to caption button</param>
		/// <param name="dest">Link destination for button. Viewdefinition name</param>
		/// <param name="openBy">Parameter for viewtype. Alarm Priority, Tag Group or txt file name</param>
		/// <param name="ulList">Parameter for viewtype Alarm/Historian.Filterobjects</param>
		/// <param name="startTime">Parameter for viewtype Alarm/Historian. Starttime</param>
		/// <param name="endTime">Parameter for viewtype Alarm/Historian. Endtime</param>
		/// <param name="bEndNow">Parameter for viewtype Alarm/Historian. If true, use endtime = current time</param>
		/// <param name="bSelLog">Parameter for viewtype Alarm. If true, show Log events</param>
		/// <param name="bSelALM">Parameter for viewtype Alarm. If true, show Alarm events</param>
		/// <param name="bSelBCL">Parameter for viewtype Alarm. If true, show Blocking events</param>
		/// <param name="bSelUsr">Parameter for viewtype Alarm. If true, show Userdefined events</param>
		public CuserProfileEntry (VIEWTYPE viewType, string butText, string dest, int openBy, USERLISTSEL[] ulList,
			DateTime startTime, DateTime endTime, bool bEndNow, bool bSelLog, bool bSelALM, bool bSelBCL, bool bSelUsr, bool viaOptions)
		{
			this._entryType = ENTRYTYPE.QUICKBUTTON;

			this._viewType = viewType;
			this._butText = butText;
			this._destLink = dest;
			this._openby = openBy;
			this._ulList = ulList;
			this._viaOptions = viaOptions;
			this._startTime = startTime;
			this._endTime = endTime;
			this._bEndNow = bEndNow;
			this._bSelLog = bSelLog;
			this._bSelALM = bSelALM;
			this._bSelBCL = bSelBCL;
			this._bSelUsr = bSelUsr;
			_substID = -1;
			_bShow = true;
		}

		/// <summary> Historian button constructor
		/// </summary>
		/// <param name="viewType">Type of view</param>
		/// <param name="butText">Text to caption button</param>
		/// <param name="dest">Link destination for button. Viewdefinition name</param>
		/// <param name="openBy">Parameter for viewtype. Alarm Priority, Tag Group or txt file name</param>
		/// <param name="ulList">Parameter for viewtype Alarm/Historian.Filterobjects</param>
		/// <param name="startTime">Parameter for viewtype Alarm/Historian. Starttime</param>
		/// <param name="itemCount">Parameter for viewtype Alarm. max itemcount requested</param>
		public CuserProfileEntry (VIEWTYPE viewType, string butText, string dest, int openBy, USERLISTSEL[] ulList,
			DateTime startTime, int itemCount, int hdmDateType, int hdmSortOrder, int repfmt, bool EndNow, bool viaOptions)
		{
			this._entryType = ENTRYTYPE.QUICKBUTTON;

			this._viewType = viewType;
			this._butText = butText;
			this._destLink = dest;
			this._openby = openBy;
			this._ulList = ulList;
			this._viaOptions = viaOptions;
			this._startTime = startTime;
			this._itemCount = itemCount;
			this._hdmDataType = hdmDateType;
			this._hdmSortOrder = hdmSortOrder;
			this._repfmt = repfmt;
			this._bEndNow = EndNow;
			
			_substID = -1;
			this._bShow = true;
		}

		// constructor for alarm
		public CuserProfileEntry (bool bShowAlarms, int histCount, int histHours)
		{
			this._entryType = ENTRYTYPE.TAGCONFIG;
			this._bShow = bShowAlarms;
			this._itemCount = histCount;
			this._openby = histHours;
		}
#region Serialization

		/// <summary>
		/// Every key must exist in the stream or GetValue throws, so adding a field breaks reading
		/// older saved profiles unless it is read conditionally.
		/// </summary>
		public CuserProfileEntry(SerializationInfo info, StreamingContext context)
		{
			this._entryType = (ENTRYTYPE)info.GetValue("EntryType", typeof(ENTRYTYPE));
			_viewType = (VIEWTYPE)info.GetValue("ViewType", typeof(VIEWTYPE));
			_butText = (string)info.GetValue("ButText", typeof(string));
			_destLink = (string)info.GetValue("DestLink", typeof(string));
			_openby = (int)info.GetValue("Openby", typeof(int));
			// The null default of ulList round-trips as null, so readers must still check for it.
			_ulList = (USERLISTSEL[])info.GetValue("ulList", typeof(USERLISTSEL[]));
			_startTime = (DateTime)info.GetValue("StartTime", typeof(DateTime));
			_endTime = (DateTime)info.GetValue("EndTime", typeof(DateTime));
			_bEndNow = (bool)info.GetValue("EndNow", typeof(bool));
			_bSelLog = (bool)info.GetValue("SelLog", typeof(bool));
			_bSelALM = (bool)info.GetValue("SelAlm", typeof(bool));
			_bSelBCL = (bool)info.GetValue("SelBcl", typeof(bool));
			_bSelUsr = (bool)info.GetValue("SelUsr", typeof(bool));
			_itemCount = (int)info.GetValue("itemCount", typeof(int));
			// The key is spelled "hdmDateType" in both directions; renaming it on one side alone
			// loses the value.
			_hdmDataType = (int)info.GetValue("hdmDateType", typeof(int));
			_hdmSortOrder = (int)info.GetValue("hdmSortOrder", typeof(int));
			_repfmt = (int)info.GetValue("repfmt", typeof(int));
			_bShow = (bool)info.GetValue("bShow", typeof(bool));
			_viaOptions = (bool)info.GetValue("viaOptions", typeof(bool));
			// substID is never stored, so every restored entry starts at -1 whatever it held when
			// saved.
			_substID = -1;
		}

		/// <summary>
		/// The key names must match the deserialization constructor exactly; the order of AddValue
		/// calls does not matter.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("EntryType", this._entryType);
			info.AddValue("ViewType", this._viewType);
			info.AddValue("ButText", this._butText);
			info.AddValue("DestLink", this._destLink);

			info.AddValue("Openby", this._openby);
			info.AddValue("ulList", this._ulList);

			info.AddValue("bShow", this._bShow);

			info.AddValue("StartTime", this._startTime);
			info.AddValue("EndTime", this._endTime);
			info.AddValue("EndNow", this._bEndNow);
			info.AddValue("SelLog", this._bSelLog);
			info.AddValue("SelAlm", this._bSelALM);
			info.AddValue("SelBcl", this._bSelBCL);
			info.AddValue("SelUsr", this._bSelUsr);
			info.AddValue("itemCount", this._itemCount);
			info.AddValue("hdmDateType", this._hdmDataType);
			info.AddValue("hdmSortOrder", this._hdmSortOrder);
			info.AddValue("repfmt", this._repfmt);
			info.AddValue("viaOptions", this._viaOptions);
		}


#endregion

		/// <summary>
		/// Equals is not overridden, so this keeps reference identity for hashing.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}

		public ENTRYTYPE EntryType
		{
			get {return _entryType;}
		}

		public VIEWTYPE ViewType
		{
			get {return _viewType;}
		}
	
		public string ButText
		{
			get {return _butText;}
		}
		
		public string DestLink
		{
			get {return _destLink;}
		}
		
		public int Openby
		{
			get {return _openby;}
		}
		

		/// <summary>
		/// Settable after construction, so callers can replace the filter list without rebuilding
		/// the entry.
		/// </summary>
		public USERLISTSEL[] ulList
		{
			get {return _ulList;}
			set {_ulList = value;}
		}


		public DateTime StartTime
		{
			get {return _startTime;}
		}
		public DateTime EndTime
		{
			get {return _endTime;}
		}

		public bool EndNow
		{
			get {return _bEndNow;}
		}

		public bool SelLog
		{
			get {return _bSelLog;}
		}

		public bool SelAlm
		{
			get {return _bSelALM;}
		}
		
		public bool SelBcl
		{
			get {return _bSelBCL;}
		}

		public bool SelUsr
		{
			get {return _bSelUsr;}
		}

		public int ItemCount
		{
			get {return _itemCount;}
			set {_itemCount = value;}
		}

		/// <summary>
		/// Same backing field as Openby; for tag config entries it holds the history hours.
		/// </summary>
		public int AlmHours
		{
			get {return _openby;}
			set {_openby = value;}
		}
		public int HdmDataType
		{
			get {return _hdmDataType;}
		}
		public int HdmSortOrder
		{
			get {return _hdmSortOrder;}
		}
		public int Repfmt
		{
			get {return _repfmt;}
		}


		public bool bShow
		{
			get {return _bShow;}
			set {_bShow = value;}
		}

		public int substID
		{
			get {return _substID;}
			set {_substID = value;}
		}

		public bool viaOptions
		{
			get {return _viaOptions;}
		}
		

	}
}
