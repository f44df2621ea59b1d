namespace IGSSdefines
{
    /// <summary>
    /// Bit flags that may be combined with bitwise OR.
    /// </summary>
    public enum MNTFLAGS
    {
        EMPTY = 0,
        KEYFIELDS = 1,    /* Primary key fields									*/
        DESCRFIELDS = 2,    /* Description fields, e.g. description					*/
        STATUSFIELDS = 4,    /* Status fields										*/
        STAMPFIELDS = 8,    /* Timestamps, e.g. COMMANDSENT TIME					*/
        /// <summary>
        /// Equals KEYFIELDS, DESCRFIELDS and STATUSFIELDS combined: 1+2+4 is 7.
        /// </summary>
        OP_UPDATEDFIELDS = 7,    /* Fields to be updated by the operator				*/
        /// <summary>
        /// Equals STATUSFIELDS plus STAMPFIELDS: 4+8 is 12, so status fields are updated by both
        /// sides.
        /// </summary>
        DC_UPDATEDFIELDS = 12    /* Fields to be updated by DataCollector			*/
    }
}
