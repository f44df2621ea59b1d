namespace IGSSdefines
{
    /// <summary>
    /// Driver reply code held as an unsigned value. It converts implicitly to and from uint, so the
    /// constants compare as plain numbers.
    /// </summary>
    public struct DRVERRRC
    {
        private uint uvalue;

        public static implicit operator DRVERRRC(uint u)
        {
            DRVERRRC d = new DRVERRRC();
            d.uvalue = u;
            return (d);
        }

        public static implicit operator uint(DRVERRRC u)
        {
            return (u.uvalue);
        }

        public static implicit operator double(DRVERRRC u)
        {
            return (u.uvalue);
        }

        /// <summary>
        /// These are mutable static fields rather than constants, so assigning to one changes it
        /// for every user.
        /// </summary>
        public static DRVERRRC DC_INVTYPE = 0x0001; /* negative reply from driver, invalid call */
        public static DRVERRRC DC_BADLEN = 0x0002; /* negative reply from driver, invalid length */
        public static DRVERRRC DC_NOSUPPORT = 0x0004; /* invalid call to driver; none support in call */
        public static DRVERRRC DC_NOTINPKT = 0x0005; /* indication not in received */
        public static DRVERRRC DC_INVADDR = 0x0006; /* invalid address within packet or other device */
    }
}
