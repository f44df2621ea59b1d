namespace AuditTrail
{
    /// <summary>
    /// Data source of an object browser tab; RAW (004's dropped unreduced points) is the log.
    /// </summary>
    public enum DATASOURCE : int { LOG = 0, BCL, HDM_HOUR, HDM_DAY, HDM_MONTH, ONLINE, RAW = LOG }

    /// <summary>
    /// Tabs shown by the object browser; flags, so several can be combined. RED is every reduced
    /// (history) pane, SPOT the unreduced ones (004).
    /// </summary>
    [System.Flags]
    public enum BROWSEPANE : int { LOG = 0x01, BCL = 0x02, HOUR = 0x04, DAY = 0x08, MONTH = 0x10, ONLINE = 0x20,
        RED = BCL | HOUR | DAY | MONTH, SPOT = LOG | ONLINE }

    /// <summary>
    /// Object browser column a criterion or sort key applies to, in column order (Object,
    /// Description, Atom/Reduction, Area, Type); the sort keys are these values.
    /// </summary>
    public enum BROWSEFIELD : int { NONE = 0, OBJECT = 1, DESCR = 2, REDUCTION = 3, AREA = 4, TYPE = 5 }

    /// <summary>
    /// Access to one atom of an element.
    /// </summary>
    public struct AtomAccess
    {
        /// <summary>
        /// Set when the atom is listed in the ATOM table.
        /// </summary>
        public bool defined;
    }
}
