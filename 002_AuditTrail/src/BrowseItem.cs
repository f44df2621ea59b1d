/*
 * Builds one display row for a browsed element. Each constructor copies the element's name, area,
 * description and type, and turns the element type into a localized resource label. The first
 * constructor describes the atom through atomText. The second describes a DR value through
 * reductionText, adds the atom index to table names and stores the DR value. Both keep the raw
 * oan, etype and atom next to the texts. Any unmatched enum value or index yields "???".
 */
using System;
using AuditTrailLib;
using IGSS_ATOMIX = IGSSdefines.IGSS_ATOMIX;

namespace AuditTrail
{
    public class BrowseItem
    {
        public string objName;
        public string areaName;
        public string descr;
        public string type;
        /// <summary>
        /// Holds the atom label from the first constructor, or the DR label from the second.
        /// </summary>
        public string atomRed;
        public IGSSOBJOAN oan;
        public ETYPE etype;
        public IGSS_ATOMIX atom;
        /// <summary>
        /// Set only by the second constructor; the first leaves it at the enum's default value.
        /// </summary>
        public DR dr;

        public BrowseItem(Config conf, Element e, IGSS_ATOMIX a)
        {
            objName = e.name;
            areaName = e.area;
            descr = e.description;
            type = etypeText(e.type);
            atomRed = atomText(e.type, a);
            oan = e.oan;
            etype = e.type;
            atom = a;
        }

        public BrowseItem(Config conf, Element e, IGSS_ATOMIX a, DR drm)
        {
            areaName = e.area;
            descr = e.description;
            type = etypeText(e.type);
            atomRed = reductionText(drm);

            // Only table elements get the atom index in their name, so name T1 with atom 3 becomes
            // "T1[3]"; every other type keeps the plain element name.
            if (e.type == ETYPE.MTAB)
            {
                objName = String.Format("{0}[{1}]", e.name, ((int)a).ToString());
            }
            else
            {
                objName = e.name;
            }
            oan = e.oan;
            etype = e.type;
            atom = a;
            dr = drm;

        }

        /// <summary>
        /// Maps the five handled element types to resource labels; any other value returns "???".
        /// </summary>
        private string etypeText(ETYPE etype)
        {
            switch (etype)
            {
                case ETYPE.MANA:
                    return Properties.Resources.IDS_ETYPE_ANA;
                case ETYPE.MCNT:
                    return Properties.Resources.IDS_ETYPE_CNT;
                case ETYPE.MDIG:
                    return Properties.Resources.IDS_ETYPE_DIG;
                case ETYPE.MSTR:
                    return Properties.Resources.IDS_ETYPE_STR;
                case ETYPE.MTAB:
                    return Properties.Resources.IDS_ETYPE_TAB;
                default:
                    return "???";
            }
        }

        /// <summary>
        /// Reads the atom as an integer index whose meaning depends on the element type: MDIG
        /// accepts 0 to 4, MANA 0 to 9 and MCNT 0 to 3. An index outside these ranges breaks out of
        /// the inner switch and reaches the final "???" return.
        /// </summary>
        private string atomText(ETYPE etype, IGSS_ATOMIX at)
        {
            switch (etype)
            {
                case ETYPE.MDIG:
                    switch ((int)at)
                    {
                        case 0:
                            return Properties.Resources.ATIX_DIG_CMD;
                        case 1:
                            return Properties.Resources.ATIX_DIG_ST;
                        case 2:
                            return Properties.Resources.ATIX_DIG_ANAVAL;
                        case 3:
                            return Properties.Resources.ATIX_DIG_ALMIN;
                        case 4:
                            return Properties.Resources.ATIX_DIG_ALMOUT;
                    }
                    break;
                case ETYPE.MANA:
                    switch ((int)at)
                    {
                        case 0:
                            return Properties.Resources.ATIX_ANA_HAL;
                        case 1:
                            return Properties.Resources.ATIX_ANA_HLM;
                        case 2:
                            return Properties.Resources.ATIX_ANA_ACT;
                        case 3:
                            return Properties.Resources.ATIX_ANA_SETP;
                        case 4:
                            return Properties.Resources.ATIX_ANA_LLM;
                        case 5:
                            return Properties.Resources.ATIX_ANA_LAL;
                        case 6:
                            return Properties.Resources.ATIX_ANA_ALMIN;
                        case 7:
                            return Properties.Resources.ATIX_ANA_ALMOUT;
                        case 8:
                            return Properties.Resources.ATIX_ANA_HSCAL;
                        case 9:
                            return Properties.Resources.ATIX_ANA_LSCAL;
                    }
                    break;
                case ETYPE.MCNT:
                    switch ((int)at)
                    {
                        case 0:
                            return Properties.Resources.ATIX_CNT_DIGCMD;
                        case 1:
                            return Properties.Resources.ATIX_CNT_CNT;
                        case 2:
                            return Properties.Resources.ATIX_CNT_LIMIT;
                        case 3:
                            return Properties.Resources.ATIX_CNT_PRESET;
                    }
                    break;
                case ETYPE.MTAB:
                    // Passes the atom enum itself as the format argument, so the placeholder is
                    // filled with the enum's ToString text: its member name if one is defined,
                    // otherwise the number.
                    return String.Format(Properties.Resources.ATIX_TAB_TABLE, at);
                case ETYPE.MSTR:
                    // Strings have one fixed label whatever the atom value is.
                    return Properties.Resources.ATIX_STR_STRING;
            }
            return "???";
        }

        /// <summary>
        /// Static, unlike the other two helpers; maps each of the seven handled values to a
        /// resource label and anything else to "???".
        /// </summary>
        private static string reductionText(DR dr)
        {
            switch (dr)
            {
                case DR.AVG:
                    return Properties.Resources.IDS_DR_AVG;
                case DR.MIN:
                    return Properties.Resources.IDS_DR_MIN;
                case DR.MAX:
                    return Properties.Resources.IDS_DR_MAX;
                case DR.SUM:
                    return Properties.Resources.IDS_DR_SUM;
                case DR.ACT:
                    return Properties.Resources.IDS_DR_ACT;
                case DR.CHG:
                    return Properties.Resources.IDS_DR_CHG;
                case DR.DIF:
                    return Properties.Resources.IDS_DR_DIF;
                default:
                    return "???";
            }
        }
    }
}
