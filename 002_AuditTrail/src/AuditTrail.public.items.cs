/*
 * Shared public types: item-type bit values, selection callbacks, a statistics record and enums
 * for modes and list columns.
 */
namespace AuditTrail {
	/// <summary>
	/// Each value is a distinct single bit, so values can be combined with OR and tested by mask.
	/// </summary>
	public enum ETYPE : int { MARA = 0x40, MDIG=0x100, MANA=0x200, MCNT=0x400, MTAB=0x800, MSTR=0x1000 }

	#region delegate definitions
	public delegate void ITEMSELECTED(BrowseItem item);
	public delegate void SELECTINCHANGED(int index);
	#endregion

	#region public data structures and enumerators

	/// <summary>
	/// Holds one drm/drtr pair for each non-UNKNOWN DR mode, AVG through DIF.
	/// </summary>
	public struct ElmDrmtr {
		public uint drm_avg;
		public uint drtr_avg;
		public uint drm_min;
		public uint drtr_min;
		public uint drm_max;
		public uint drtr_max;
		public uint drm_sum;
		public uint drtr_sum;
		public uint drm_act;
		public uint drtr_act;
		public uint drm_chg;
		public uint drtr_chg;
		public uint drm_dif;
		public uint drtr_dif;
	};
	/// <summary>
	/// MAXDRMODE aliases DIF (7), so the modes after UNKNOWN run 1 to 7.
	/// </summary>
	public enum DR : int {UNKNOWN=0,AVG,MIN,MAX,SUM,ACT,CHG,DIF,MAXDRMODE = DIF}
	public enum DR_TR : int { RED = 0, TOT, ITOT, NONE  }
	public enum LISTCOL : int { UNKNOWN = 0, AREA, ENAME, ATOM, DATE, TIME, VALUE, QUALITY, OUT, USER, DESCR, RED, SOURCE }

	#endregion
} // namespace
