/*
 * Abstract base for a filter property entry: display text plus entry type.
 */
using System;

namespace IGSSdefines
{
    #region AlarmListFilterRelated
    [Serializable]
    public abstract class COMBOENTRYPROP
    {
        public string comboTxt;
        public COMBOENTRYTYPE type;
    }


    #endregion
}
