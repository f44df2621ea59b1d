/*
 * Pairs a display string with a filter criterion and an entry kind.
 */
using System;

namespace IGSSdefines
{
    [Serializable]
    public struct COMBOENTRY
    {
        public string comboTxt;
        public FILTERCRITERIA iSelID;
        public COMBOENTRYTYPE type;
    }
}
