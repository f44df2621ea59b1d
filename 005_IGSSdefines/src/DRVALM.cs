namespace IGSSdefines
{
    /// <summary>
    /// A driver alarm that records the originating driver and station together with its error and
    /// sub-error codes.
    /// </summary>
    public struct DRVALM
    {
        public DRVID uwDrvId;        // Origin driver
        public DRVNODE uwNode;         // Origin station
        public DRVERRRC uwCode;          // General error code
        public DRVSUBERRRC uwSubCode;       // Sub error code
    }
}
