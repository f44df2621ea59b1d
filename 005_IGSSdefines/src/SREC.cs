namespace IGSSdefines
{
    /// <summary>
    /// Bundles a DRVDRVID, a CLADDR and three integers: wlen, msec and count.
    /// </summary>
    public struct SREC
    {
        public DRVDRVID drv_id;
        public CLADDR cla;
        public int wlen;
        public int msec;
        public int count;
    }
}
