/*
 * Holds the operand of one filter condition. CONDITION.FormatCondition reads liststring for text,
 * value as an index into the type texts, date for date ranges and num for numeric ranges.
 */
using System;

namespace IGSSdefines
{
    [Serializable]
    public struct FILTERSTRING
    {
        public string liststring;
        public double intval;
        public int value;

        public IGSSDATETIME begSysVal, endSysVal;
        public double begVal, endVal;

        public NUMDATA num;

        public DATEDATA date;
    }

    [Serializable]
    public struct NUMDATA
    {
        public IGSSANAVAL begVal, endVal;
    }

    [Serializable]
    public struct DATEDATA
    {
        public IGSSDATETIME begSysTime, endSysTime;
        public double[] rltVal;
    }
    
    public struct MNTLISTSORT
    {
        public uint which;
        public MNTLISTSORTORDER sort1, sort2;
    }

}
