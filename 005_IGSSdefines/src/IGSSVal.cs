/*
 * Pairs a value-type code with an analog number in IGSSVAL; the enum supplies the codes.
 */
using System;

namespace IGSSdefines
{
    /// <summary>
    /// Codes run one apart, from DIGITAL at 0x8000 to LASTPARAM at 0x8020, so every code has the
    /// 0x8000 bit set.
    /// </summary>
    public enum IGSSVALTYPES
    {
        DIGITAL 		= 0x8000,
	    SELECTDIGITAL 	= 0x8001,
	    ANALOG 			= 0x8002,
	    TEXT 			= 0x8003,
	    AVLARR			= 0x8004,
	    DVLARR			= 0x8005,
 	    FILETRANSFER	= 0x8006,
	    DIAGNOSTICS	    = 0x8007,
	    CONTROLLER     	= 0x8008,
	    SCRIPTUSE		= 0x8009,	
	    SCRIPTOBJECT	= 0x800A,
	    PARAMETER		= 0x800B,
	    PARAMLIST		= 0x800C,
	    BCDARR  		= 0x800D, 
	    BITARR			= 0x800E,
	    TEXTARRAY		= 0x800F,
	    DATETIMEARRAY	= 0x8010,	
	    LONGDIGITAL 	= 0x8011,
	    LONGSELECTDIGITAL = 0x8012,
	    ELEMENT			= 0x8013,
	    COLOR			= 0x8014,
	    BRUSH			= 0x8015,
	    PEN				= 0x8016,
	    LINEATTRIBUTES	= 0x8017,
        SIZE			= 0x8018,
        POINT			= 0x8019,
        RECT			= 0x801A,
        FONT			= 0x801B,
	    EFFECT			= 0x801C,
        BCDITEM			= 0x801D,
        BITITEM			= 0x801E,
        EFFSTPARAMS     = 0x801F,
        LASTPARAM       = 0x8020,
    }

    [Serializable]
    public struct IGSSVAL
    {
        public IGSSVALTYPES vt;
        /// <summary>
        /// The only payload, so every type code carries its value as an IGSSANAVAL double.
        /// </summary>
        public IGSSANAVAL anaVal;
    }
}
