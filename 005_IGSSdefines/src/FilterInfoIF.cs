/*
 * Holds the label tables that CONDITION.FormatCondition reads by index: the base class sizes the
 * date, integer, text and type-name tables, and each subclass creates the property table and fills
 * it with alarm-list or maintenance-list property entries.
 */
using System;

namespace IGSSdefines
{
    [Serializable]
    public abstract class FILTERSELECTINFO
    {
        /// <summary>
        /// Table sizes come from Defines, and mtypetexts gets 40 slots; property stays null until a
        /// subclass constructor runs.
        /// </summary>
        public FILTERSELECTINFO()
        {
            dateval = new COMBOENTRY[Defines.MAXDATEITEMS];
            Integerval = new COMBOENTRY[Defines.MAXINTEGERITEMS];
            charval = new COMBOENTRY[Defines.MAXTEXTITEMS];
            mtypetexts = new string[40];
        }
        public COMBOENTRY[] dateval;
        public COMBOENTRY[] Integerval;
        public COMBOENTRY[] charval;
        public int iPropertyItems;
        public int iIndexofEditFlt;
        public string[] mtypetexts;
        public COMBOENTRYPROP[] property;
    }

    [Serializable]
    public class ALMFILTERSELECTINFO : FILTERSELECTINFO
    {
        public ALMFILTERSELECTINFO()
            : base()
        {
            // Every one of the MAXPROPERTYITEMS slots gets its own object, so indexing property
            // with a condition's list value finds an entry rather than null.
            property = new ALMLISTCOMBOENTRYPROP[Defines.MAXPROPERTYITEMS];
            for (int i = 0; i < Defines.MAXPROPERTYITEMS; i++)
                property[i] = new ALMLISTCOMBOENTRYPROP();
        }
    }
    [Serializable]
    public class MNTFILTERSELECTINFO : FILTERSELECTINFO
    {
        public MNTFILTERSELECTINFO()
            : base()
        {
            // Same filling as the alarm variant, with maintenance-list property entries.
            property = new MNTLISTCOMBOENTRYPROP[Defines.MAXPROPERTYITEMS];
            for (int i = 0; i < Defines.MAXPROPERTYITEMS; i++)
                property[i] = new MNTLISTCOMBOENTRYPROP();
        }
    }
}
