/// <summary>
/// Summary description for enums.
/// </summary>
/// 
namespace PortalUtilServerWorker
{
	/// <summary>
	/// Values are stored in saved profiles by number, so keep the existing order.
	/// </summary>
	public	enum VIEWTYPE {TAGS,	// = 0
					HISTORIAN,		// = 1
					MRE,			// = 2
					HIST = HISTORIAN, Basic = HISTORIAN, HDMview = MRE, UNDEF = TAGS};

	/// <summary>
	/// Values are stored in saved profiles by number, so add new ones only at the end.
	/// </summary>
	public	enum ENTRYTYPE {QUICKBUTTON,	// = 0
					ENTRYBUTTON,			// = 1
					LINK,					// = 2
					TAGCONFIG,				// = 3
					QUICK = QUICKBUTTON};

	public	enum HDMDATATYPE { HOUR,		// = 0
						DAY,				// = 1
						MONTH,				// = 2
						HOURS = HOUR, DAYS = DAY, MONTHS = MONTH, HDMHOUR = HOUR, HDMDAY = DAY, HDMMONTH = MONTH };
	public	enum HDMSORTORDER {BYOBJECT,	// = 0
						BYTIME,				// = 1
						BYSOURCE,			// = 2
						BYREPORTIX,			// = 3
						hasObjName = BYOBJECT, hasTime = BYTIME};

	/// <summary>
	/// Open mode stored with a tag-list quick entry (an int Openby): 4 is the portal's OPENBY.USERLIST.
	/// </summary>
	public	sealed class CURRENTVIEW { public const int TAGSLIST = 4; }
}
