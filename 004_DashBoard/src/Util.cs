/*
 * Turns dashboard enum values into display strings and pane flags, mostly from localized
 * resources. Each lookup falls back to "???", or 0 for panes, when a value has no entry.
 * formatObjItem builds the label of a selected element and uses reductionText for its reduction.
 * It picks a short name@area form when no historical pane is shown.
 */
using System;
using AuditTrailLib;
using AuditTrail;
using IGSS_ATOMIX = IGSSdefines.IGSS_ATOMIX;

namespace DashBoard {
	class Util {
		/// <summary>
		/// Lookup atomix text by etype/atIx
		/// </summary>
		/// <param name="etype">element type</param>
		/// <param name="at">atomix index</param>
		/// <returns>string containing text description</returns>
		public static string atomText(ETYPE etype, IGSS_ATOMIX at) {
			// Atomic indexes are only valid per element type, so the outer switch picks the type
			// and the inner one the index. An index that belongs to another type breaks out and
			// ends at "???".
			switch (etype) {
			case ETYPE.MDIG:
				switch (at) {
				case IGSS_ATOMIX.DIG_CMD:     return DashBoard.Properties.Resources.ATIX_DIG_CMD;
				case IGSS_ATOMIX.DIG_ST:      return DashBoard.Properties.Resources.ATIX_DIG_ST;
				case IGSS_ATOMIX.DIG_ANAVAL:  return DashBoard.Properties.Resources.ATIX_DIG_ANAVAL;
				case IGSS_ATOMIX.DIG_ALMIN:   return DashBoard.Properties.Resources.ATIX_DIG_ALMIN;
				case IGSS_ATOMIX.DIG_ALMOUT:  return DashBoard.Properties.Resources.ATIX_DIG_ALMOUT;
				}
				break;
			case ETYPE.MANA:
				switch (at) {
				case IGSS_ATOMIX.ANA_HAL:     return DashBoard.Properties.Resources.ATIX_ANA_HAL;
				case IGSS_ATOMIX.ANA_HLM:     return DashBoard.Properties.Resources.ATIX_ANA_HLM;
				case IGSS_ATOMIX.ANA_ACT:     return DashBoard.Properties.Resources.ATIX_ANA_ACT;
				case IGSS_ATOMIX.ANA_SETP:    return DashBoard.Properties.Resources.ATIX_ANA_SETP;
				case IGSS_ATOMIX.ANA_LLM:     return DashBoard.Properties.Resources.ATIX_ANA_LLM;
				case IGSS_ATOMIX.ANA_LAL:     return DashBoard.Properties.Resources.ATIX_ANA_LAL;
				case IGSS_ATOMIX.ANA_ALMIN:   return DashBoard.Properties.Resources.ATIX_ANA_ALMIN;
				case IGSS_ATOMIX.ANA_ALMOUT:  return DashBoard.Properties.Resources.ATIX_ANA_ALMOUT;
				case IGSS_ATOMIX.ANA_HSCAL:   return DashBoard.Properties.Resources.ATIX_ANA_HSCAL;
				case IGSS_ATOMIX.ANA_LSCAL:   return DashBoard.Properties.Resources.ATIX_ANA_LSCAL;
				}
				break;
			case ETYPE.MCNT:
				switch (at) {
				case IGSS_ATOMIX.CNT_DIGCMD:  return DashBoard.Properties.Resources.ATIX_CNT_DIGCMD;
				case IGSS_ATOMIX.CNT_CNT:     return DashBoard.Properties.Resources.ATIX_CNT_CNT;
				case IGSS_ATOMIX.CNT_LIMIT:   return DashBoard.Properties.Resources.ATIX_CNT_LIMIT;
				case IGSS_ATOMIX.CNT_PRESET:  return DashBoard.Properties.Resources.ATIX_CNT_PRESET;
				}
				break;
			// Tables have no fixed list of indexes, so the index itself is passed as the format
			// argument of the table resource.
			case ETYPE.MTAB:		return String.Format(DashBoard.Properties.Resources.ATIX_TAB_TABLE, at);
			case ETYPE.MSTR:		if (at==IGSS_ATOMIX.STR_STRING) return DashBoard.Properties.Resources.ATIX_STR_STRING;
				break;
			default: break;
			}
			return "???";
		}

		/// <summary>
		/// Maps a data reduction to its localized name, and any other value yields "???".
		/// </summary>
		public static string reductionText(DR dr) {
			switch (dr) {
			case DR.AVG: return DashBoard.Properties.Resources.IDS_DR_AVG;
			case DR.MIN: return DashBoard.Properties.Resources.IDS_DR_MIN;
			case DR.MAX: return DashBoard.Properties.Resources.IDS_DR_MAX;
			case DR.SUM: return DashBoard.Properties.Resources.IDS_DR_SUM;
			case DR.ACT: return DashBoard.Properties.Resources.IDS_DR_ACT;
            case DR.CHG: return DashBoard.Properties.Resources.IDS_DR_CHG;
            case DR.DIF: return DashBoard.Properties.Resources.IDS_DR_DIF;
			}
			return "???";
		}

		/// <summary>
		/// Gives the single browse pane flag for a data source. An unknown source returns 0, which
		/// matches no pane.
		/// </summary>
		public static BROWSEPANE dataSource2BrowsePane(DATASOURCE ds) {
			switch (ds) {
			case DATASOURCE.ONLINE:return BROWSEPANE.ONLINE;
			case DATASOURCE.LOG:   return BROWSEPANE.LOG;
			case DATASOURCE.BCL:   return BROWSEPANE.BCL;
			case DATASOURCE.HDM_HOUR:  return BROWSEPANE.HOUR;
			case DATASOURCE.HDM_DAY:   return BROWSEPANE.DAY;
			case DATASOURCE.HDM_MONTH: return BROWSEPANE.MONTH;
			}
			return 0;
		}

		public static string formatObjItem(ELMSELITEM ei, BROWSEPANE panes) {
			// panes is a flag set: if none of BCL, HOUR, DAY or MONTH is in it, for example with
			// only ONLINE set, the label is just name@area.
			if ((panes & (BROWSEPANE.BCL|BROWSEPANE.HOUR|BROWSEPANE.DAY|BROWSEPANE.MONTH)) == 0) {
				return String.Format("{0}@{1}", ei.e.name, ei.e.area);
			}
			// Stays empty for ONLINE or LOG items, so their label then begins with ": ".
			String elem = "";
		    switch (ei.src) {
		    case DATASOURCE.BCL:       elem = DashBoard.Properties.Resources.IDS_PREFIX_BCL; break;
		    case DATASOURCE.HDM_HOUR:  elem = DashBoard.Properties.Resources.IDS_PREFIX_HOUR; break;
		    case DATASOURCE.HDM_DAY:   elem = DashBoard.Properties.Resources.IDS_PREFIX_DAY; break;
		    case DATASOURCE.HDM_MONTH: elem = DashBoard.Properties.Resources.IDS_PREFIX_MONTH; break;
		    }
		    // Table elements add the table index. For example, an hourly item of table T in area A
		    // with tabIx 3 gives "<hour prefix>: T@A[3] <reduction>".
		    if (ei.e.type == ETYPE.MTAB) {
				return String.Format("{0}: {1}@{2}[{3}] {4}", elem, ei.e.name, ei.e.area, ei.tabIx, reductionText(ei.red));
			}
			return String.Format("{0}: {1}@{2} {3}",elem,ei.e.name,ei.e.area,reductionText(ei.red));
		}
		/// <summary>
		/// Localized name of a data source, where unknown values keep the "???" default.
		/// </summary>
		public static string getDataSrcString(DATASOURCE ds) {
			string res = "???";
			switch (ds) {
			case DATASOURCE.LOG:       res = DashBoard.Properties.Resources.IDS_DATASRC_LOG;    break;
			case DATASOURCE.BCL:       res = DashBoard.Properties.Resources.IDS_DATASRC_BCL;    break;
			case DATASOURCE.HDM_HOUR:  res = DashBoard.Properties.Resources.IDS_DATASRC_HOUR;   break;
			case DATASOURCE.HDM_DAY:   res = DashBoard.Properties.Resources.IDS_DATASRC_DAY;    break;
			case DATASOURCE.HDM_MONTH: res = DashBoard.Properties.Resources.IDS_DATASRC_MONTH;  break;
			case DATASOURCE.ONLINE:    res = DashBoard.Properties.Resources.IDS_DATASRC_ONLINE; break;
			}
			return res;
		}
	}
}
