using System;

namespace IGSSdefines
{
    [Serializable]
    public struct DRVSUBERRRC
    {
        /// <summary>
        /// Driver sub-error code. It converts implicitly from uint, and equality compares only the
        /// stored value.
        /// </summary>
        private uint uvalue;

        public static implicit operator DRVSUBERRRC(uint u)
        {
            DRVSUBERRRC d = new DRVSUBERRRC();
            d.uvalue = u;
            return (d);
        }

        public static implicit operator uint(DRVSUBERRRC u)
        {
            return (u.uvalue);
        }

        #region Added due to .Net 2.0 complaining about equals and GetHashCode methods
        public static bool operator ==(DRVSUBERRRC x, DRVSUBERRRC y)
        {
            return x.uvalue == y.uvalue;
        }

        public static bool operator !=(DRVSUBERRRC x, DRVSUBERRRC y)
        {
            return x.uvalue != y.uvalue;
        }

        /// <summary>
        /// Returns false for any object that is not a DRVSUBERRRC, and also for null.
        /// </summary>
        public override bool Equals(Object o)
        {
            return o is DRVSUBERRRC && this == (DRVSUBERRRC)o;
        }

        public override int GetHashCode()
        {
            return uvalue.GetHashCode();
        }

        #endregion

        /// <summary>
        /// Mutable statics rather than constants, so assigning to one changes it for every user.
        /// </summary>
        public static DRVSUBERRRC NOERR = 0x00;     /* no error */
        public static DRVSUBERRRC NO_REQBUF = 0x40;     /* Not able to get Request buffer (out of memory for driver)  */
        public static DRVSUBERRRC NO_MSGBUF = 0x41;     /* Not able to get IPC message buffer (out of memory for IGSS) */
        /// <summary>
        /// RBUF_FULL and SREC_ERR share the value 0x42, so a compare cannot tell them apart.
        /// </summary>
        public static DRVSUBERRRC RBUF_FULL = 0x42;     /* Driver's read buffer is full */
        public static DRVSUBERRRC SREC_ERR = 0x42;     /* motorola s-record error */
        public static DRVSUBERRRC LEN_ERR = 0x44;     /* Request has invalid length */
        public static DRVSUBERRRC NO_CHAN = 0x45;     /* Request for non-present channel */
        public static DRVSUBERRRC CHAR_ERR = 0x46;     /* Character reply had different character than expected */
        public static DRVSUBERRRC CRC_ERR = 0x47;     /* Calculated CRC was different from received */
        public static DRVSUBERRRC TYPE_ERR = 0x48;     /* Misc. device reply has invalid type */
        public static DRVSUBERRRC DB_ERR = 0x49;     /* 'sscanf' error occurred */
        public static DRVSUBERRRC OFFSET_ERR = 0x4A;     /* B_BEG != 2 or B_END <= B_BEG  or B_END > B_MAX */
        public static DRVSUBERRRC TX_FLOWCTRL = 0x4B;     /* Communication flowcontrol not established with slave */
        public static DRVSUBERRRC ONLINESUSPEND = 0x4C;     /* channel is FB_OFFLN and FD_SUSP */
        public static DRVSUBERRRC TO_OPEN = 0x50;     /* Timeout for open (legacy - mains do their own timeout checking) */
        public static DRVSUBERRRC TO_CR = 0x51;     /* Timeout for carriage return reply */
        public static DRVSUBERRRC TO_XMIT = 0x52;     /* Timeout for transmission (e.g. send buffer rejects or flowcontroll) */
        public static DRVSUBERRRC TO_RECV = 0x53;     /* Timeout for receive */
    }
}
