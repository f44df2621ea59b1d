/*
 * Two concrete filter properties, each adding a selection id of its own list's enum type.
 */
using System;

namespace IGSSdefines
{
    #region AlarmListFilterRelated
    
    [Serializable]
    public class ALMLISTCOMBOENTRYPROP : COMBOENTRYPROP
    {
        public ALMLIST iSelID;
    }
    [Serializable]
    public class MNTLISTCOMBOENTRYPROP : COMBOENTRYPROP
    {
        public MNTLIST iSelID;
    }
    #endregion

}
