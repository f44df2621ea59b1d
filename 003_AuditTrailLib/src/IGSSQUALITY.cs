/*
 * Represents the quality attached to a value as separate fields: an OPC quality, substatus and
 * limit field, plus three IGSS flag bits. Two implicit conversions pack these fields into a single
 * uint and unpack them again. In the packed form the limit sits in bits 0-1, the substatus starts
 * at bit 2, the quality sits in bits 6-7 and the flags sit in bits 16-18. Both constructors go
 * through the range-checking property setters, so an out-of-range field throws at construction.
 * ToString turns the fields into text taken from resource strings.
 */
using System;

namespace AuditTrailLib
{
    /// <summary>
    /// from igssquality.?
    /// </summary>
    public struct IGSSQUALITY
    {
        /// <summary>
        /// quality
        /// </summary>
        public const uint OPC_QUAL_QUALITY_BAD = 0;
        /// <summary>
        /// These are unshifted 2-bit quality values, as held in opcQuality and matched by ToString.
        /// Value 2 has no constant here, and ToString produces no quality text for it.
        /// </summary>
        public const uint OPC_QUAL_QUALITY_UNCERTAIN = 1;
        public const uint OPC_QUAL_QUALITY_GOOD = 3;

        /// <summary>
        /// substatus bits for bad
        /// </summary>
        public const uint OPC_QUAL_SUBSTATUS_BAD_NONSPEC = 0;
        /// <summary>
        /// These are unshifted substatus values that apply when the quality is 0. They match the
        /// eight cases of the first inner switch in ToString.
        /// </summary>
        public const uint OPC_QUAL_SUBSTATUS_BAD_CONFERR = 1;
        public const uint OPC_QUAL_SUBSTATUS_BAD_NOTCONN = 2;
        public const uint OPC_QUAL_SUBSTATUS_BAD_DEVFAIL = 3;
        public const uint OPC_QUAL_SUBSTATUS_BAD_SENFAIL = 4;
        public const uint OPC_QUAL_SUBSTATUS_BAD_LKVALUE = 5;
        public const uint OPC_QUAL_SUBSTATUS_BAD_COMMFAIL = 6;
        public const uint OPC_QUAL_SUBSTATUS_BAD_OUTOSERV = 7;

        /// <summary>
        /// These masks work on the packed uint: 0xC0 covers bits 6-7 (quality), 0xFC covers bits
        /// 2-7 (quality and substatus), and 0x03 covers bits 0-1 (limit).
        /// </summary>
        public static uint OPC_QUALITY_MASK = 0xC0;
        public static uint OPC_STATUS_MASK = 0xFC;
        public static uint OPC_LIMIT_MASK = 0x03;

        /// <summary>
        /// These are quality values already shifted into packed position: 1 &lt;&lt; 6 = 0x40 and 3
        /// &lt;&lt; 6 = 0xC0.
        /// </summary>
        public static uint OPC_QUALITY_BAD = 0x00;
        public static uint OPC_QUALITY_UNCERTAIN = 0x40;
        public static uint OPC_QUALITY_GOOD = 0xC0;
        /// <summary>
        /// Each combined constant ORs a shifted substatus onto a packed quality. For example, 0x04
        /// is 1 &lt;&lt; 2, which matches OPC_QUAL_SUBSTATUS_BAD_CONFERR = 1. Likewise, 0x50 is
        /// 0x40 | (4 &lt;&lt; 2), which unpacks to quality 1 and substatus 4.
        /// </summary>
        public static uint OPC_QUALITY_CONFIG_ERROR = 0x04 | OPC_QUALITY_BAD;
        public static uint OPC_QUALITY_NOT_CONNECTED = 0x08 | OPC_QUALITY_BAD;
        public static uint OPC_QUALITY_DEVICE_FAILURE = 0x0C | OPC_QUALITY_BAD;
        public static uint OPC_QUALITY_SENSOR_FAILURE = 0x10 | OPC_QUALITY_BAD;
        public static uint OPC_QUALITY_LAST_KNOWN = 0x14 | OPC_QUALITY_BAD;
        public static uint OPC_QUALITY_COMM_FAILURE = 0x18 | OPC_QUALITY_BAD;
        public static uint OPC_QUALITY_OUT_OF_SERVICE = 0x1C | OPC_QUALITY_BAD;
        public static uint OPC_QUALITY_LAST_USABLE = 0x44 | OPC_QUALITY_UNCERTAIN;
        public static uint OPC_QUALITY_SENSOR_CAL = 0x50 | OPC_QUALITY_UNCERTAIN;
        public static uint OPC_QUALITY_EGU_EXCEEDED = 0x54 | OPC_QUALITY_UNCERTAIN;
        public static uint OPC_QUALITY_SUB_NORMAL = 0x58 | OPC_QUALITY_UNCERTAIN;
        /// <summary>
        /// 0xD8 = 0xC0 | (6 &lt;&lt; 2), which is good quality with substatus 6; ORing
        /// OPC_QUALITY_GOOD onto it changes nothing.
        /// </summary>
        public static uint OPC_QUALITY_LOCAL_OVERRIDE = 0xD8 | OPC_QUALITY_GOOD;
        /// <summary>
        /// These limit values occupy bits 0-1 unshifted and use the same numbers as the
        /// OPC_QUAL_LIMIT_* constants.
        /// </summary>
        public static uint OPC_LIMIT_OK = 0x00;
        public static uint OPC_LIMIT_LOW = 0x01;
        public static uint OPC_LIMIT_HIGH = 0x02;
        public static uint OPC_LIMIT_CONST = 0x03;
        /// <summary>
        /// This has the same value as OPC_QUALITY_MASK and OPC_QUALITY_GOOD, 0xC0.
        /// </summary>
        public static uint OPC_QUALITY_OK = OPC_QUALITY_MASK;
        /// <summary>
        /// substatus for uncertain
        /// </summary>
        public const uint OPC_QUAL_SUBSTATUS_UNCERTAIN_NONSPEC = 0;
        /// <summary>
        /// Substatus values 2 and 3 under uncertain have no constant, and ToString adds no text for
        /// them.
        /// </summary>
        public const uint OPC_QUAL_SUBSTATUS_UNCERTAIN_LUVALUE = 1;
        public const uint OPC_QUAL_SUBSTATUS_UNCERTAIN_SENNOTACC = 4;
        public const uint OPC_QUAL_SUBSTATUS_UNCERTAIN_EUEXCEED = 5;
        public const uint OPC_QUAL_SUBSTATUS_UNCERTAIN_SUBNORMAL = 6;


        /// <summary>
        /// substatus bits for good
        /// </summary>
        public const uint OPC_QUAL_SUBSTATUS_GOOD_NONSPEC = 0;
        /// <summary>
        /// Under good quality, ToString gives text only for substatus 0 and 6.
        /// </summary>
        public const uint OPC_QUAL_SUBSTATUS_GOOD_LOCALOVERRIDE = 6;


        /// <summary>
        /// limit bits
        /// </summary>
        public const uint OPC_QUAL_LIMIT_NOTLIMITED = 0;
        public const uint OPC_QUAL_LIMIT_LOWLIMITED = 1;
        public const uint OPC_QUAL_LIMIT_HIGHLIMITED = 2;
        public const uint OPC_QUAL_LIMIT_CONSTANT = 3;


        //+The fields
        private byte m_opcLimit;
        /// <summary>
        /// Each field holds one unpacked value. The three flag fields only ever hold 0 or 1,
        /// because their setters go through Convert.ToByte(bool).
        /// </summary>
        private byte m_opcSubstatus;
        private byte m_opcQuality;
        private byte m_igssOut;
        private byte m_igssSpool;
        private byte m_igssObsolete;
        //-Fields
        /// <summary>
        /// Constructor for OPC status
        /// </summary>
        public IGSSQUALITY(byte opcLimit, byte opcSubstatus, byte opcQuality)
        {
            // Every field is zeroed first to satisfy C#'s definite-assignment rule for struct
            // constructors. That lets the property setters be called on this afterward.
            m_opcLimit = 0;
            m_opcSubstatus = 0;
            m_opcQuality = 0;
            m_igssOut = 0;
            m_igssSpool = 0;
            m_igssObsolete = 0;

            // A setter that rejects its value throws ArgumentOutOfRangeException, which propagates
            // out of the constructor. This overload leaves all three flags false.
            this.opcLimit = opcLimit;
            this.opcSubstatus = opcSubstatus;
            this.opcQuality = opcQuality;
        }

        /// <summary>
        /// Constructor for extended IGSS status
        /// </summary>
        /// <param name="opcLimit"></param>
        /// <param name="opcSubstatus"></param>
        /// <param name="opcQuality"></param>
        /// <param name="igssOut"></param>
        /// <param name="igssSpool"></param>
        /// <param name="igssObsolete"></param>
        public IGSSQUALITY(byte opcLimit, byte opcSubstatus, byte opcQuality,
            bool igssOut, bool igssSpool, bool igssObsolete)
        {
            m_opcLimit = 0;
            m_opcSubstatus = 0;
            m_opcQuality = 0;
            m_igssOut = 0;
            m_igssSpool = 0;
            m_igssObsolete = 0;
            
            // assignments with checks
            this.opcLimit = opcLimit;
            this.opcSubstatus = opcSubstatus;
            this.opcQuality = opcQuality;
            // The flags come in as bools and are stored as 0 or 1 bytes, so they shift into single
            // bits in the uint conversion.
            this.igssOut = igssOut;
            this.igssSpool = igssSpool;
            this.igssObsolete = igssObsolete;
        }

        /// <summary>
        /// 2 bits limit bits 0-1
        /// </summary>
        /// <returns></returns>
        public byte opcLimit
        {
            get { return m_opcLimit; }
            set
            {
                // Accepts 0 to 3; any larger value throws.
                if (value <= 3)
                {
                    m_opcLimit = value;
                }
                else
                {
                    throw new ArgumentOutOfRangeException("opcLimit", "Must not exceed 2 bits");
                }
            }
        }

        /// <summary>
        /// opc_substatus 4 bits bits 2-5
        /// </summary>
        public byte opcSubstatus
        {
            get { return m_opcSubstatus; }
            set
            {
                // Accepts values 0 to 16 inclusive; anything above 16 throws.
                if (value <= 16)
                {
                    m_opcSubstatus = value;
                }
                else
                {
                    throw new ArgumentOutOfRangeException("opcSubstatus", "Must not exceed 4 bits");
                }
            }
        }

        /// <summary>
        /// opc_quality 2 bits bits 6-7
        /// </summary>
        public byte opcQuality
        {
            get { return m_opcQuality; }
            set
            {
                // Accepts 0 to 3; any larger value throws.
                if (value <= 3)
                {
                    m_opcQuality = value;
                }
                else
                {
                    throw new ArgumentOutOfRangeException("opcQuality", "Must not exceed 2 bits");
                }
            }
        }


        /// <summary>
        /// log ip (out bit) 1 bit bit 16
        /// </summary>
        public bool igssOut
        {
            get
            {
                // A stored byte of 1 reads as true and 0 reads as false.
                return Convert.ToBoolean(m_igssOut);
            }
            set
            {
                // Convert.ToByte gives 1 for true and 0 for false.
                m_igssOut = Convert.ToByte(value);
            }
        }
        /// <summary>
        /// spool bit 1 bit bit 17
        /// </summary>
        public bool igssSpool
        {
            get
            {
                return Convert.ToBoolean(m_igssSpool);
            }
            set
            {
                m_igssSpool = Convert.ToByte(value);
            }
        }

        /// <summary>
        /// obsolete bit 1 bit bit 18
        /// </summary>
        public bool igssObsolete
        {
            get { return Convert.ToBoolean(m_igssObsolete); }
            set
            {
                m_igssObsolete = Convert.ToByte(value);
            }
        }


        /// <summary>
        /// Textualization code as in visual C++
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The text starts empty. Any quality and substatus pair without a matching case adds
            // nothing, so quality 3 with substatus 1 gives no base text.
            string qualString = "";

            // Quality
            switch (m_opcQuality) 
            {
                case (0): //Bad
                    switch (m_opcSubstatus) 
                    {
                        case (0):
                            qualString += Properties.Resources.IDS_OPC_BAD_NONSPEC;
                            break;
                        case (1):
                            qualString += Properties.Resources.IDS_OPC_BAD_CONFERR;
                            break;
                        case (2):
                            qualString += Properties.Resources.IDS_OPC_BAD_NOTCONN;
                            break;
                        case (3):
                            qualString += Properties.Resources.IDS_OPC_BAD_DEVFAIL;
                            break;
                        case (4):
                            qualString += Properties.Resources.IDS_OPC_BAD_SENFAIL;
                            break;
                        case (5):
                            qualString += Properties.Resources.IDS_OPC_BAD_LKVALUE;
                            break;
                        case (6):
                            qualString += Properties.Resources.IDS_OPC_BAD_COMMFAIL;
                            break;
                        case (7):
                            qualString += Properties.Resources.IDS_OPC_BAD_OUTOSERV;
                            break;
                    }
                    break;


                case (1): //	( OPC_QUAL_QUALITY_UNCERTAIN ):
                    switch (m_opcSubstatus)
                    {
                        case (0):
                            qualString += Properties.Resources.IDS_OPC_UNCERTAIN_NONSPEC;
                            break;
                        case (1):
                            qualString += Properties.Resources.IDS_OPC_UNCERTAIN_LUVALUE;
                            break;
                        case (4):
                            qualString += Properties.Resources.IDS_OPC_UNCERTAIN_SENNOTACC;
                            break;
                        case (5):
                            qualString += Properties.Resources.IDS_OPC_UNCERTAIN_EUEXCEED;
                            break;
                        case (6):
                            qualString += Properties.Resources.IDS_OPC_UNCERTAIN_SUBNORMAL;
                            break;
                    }
                    break;


                case (3): // ( OPC_QUAL_QUALITY_GOOD ):
                    switch (m_opcSubstatus)
                    {
                        case (0):
                            qualString += Properties.Resources.IDS_OPC_GOOD_NONSPEC;
                            break;
                        case (6):
                            qualString += Properties.Resources.IDS_OPC_GOOD_LOCALOVERRIDE;
                            break;
                    }
                    break;
            }

            // Limit bits
            switch (m_opcLimit)
            {
                case (1): //	( OPC_QUAL_LIMIT_LOWLIMITED ):

                    qualString += string.Format(" ({0})", Properties.Resources.IDS_OPC_LIMIT_LOWLIMITED);
                    break;

                case (2): //	( OPC_QUAL_LIMIT_HIGHLIMITED ):

                    qualString += string.Format(" ({0})", Properties.Resources.IDS_OPC_LIMIT_HIGHLIMITED);
                    break;

                case (3): //	( OPC_QUAL_LIMIT_CONSTANT ):

                    qualString += string.Format(" ({0})", Properties.Resources.IDS_OPC_LIMIT_CONSTANT);
                    break;
            }

            return qualString;
        }

        /// <summary>
        /// convert to obsolete IGSS quality type
        /// </summary>
        public static implicit operator uint(IGSSQUALITY q)
        {
            // Each field is ORed in at its shift. For example, limit 1, substatus 6 and quality 3
            // give 1 | 24 | 192 = 217 (0xD9); setting igssOut as well adds 0x10000.
            return (uint)q.m_opcLimit | ((uint)q.m_opcSubstatus << 2) | ((uint)q.m_opcQuality << 6) |
                ((uint)q.m_igssOut << 16) | ((uint)q.m_igssSpool << 17) | ((uint)q.m_igssObsolete << 18);
        }

        /// <summary>
        /// convert from obsolete IGSS quality type
        /// </summary>
        public static implicit operator IGSSQUALITY(uint q)
        {
            // % 4 keeps two bits and % 8 keeps three bits, so 217 unpacks to limit 1, substatus
            // (54 % 8) = 6 and quality 3. Bits 16-18 become the flags, and all other bits are
            // dropped.
            return new IGSSQUALITY((byte)(q % 4), (byte)((q >> 2) % 8), (byte)((q >> 6) % 4),
                0 != (q & (1 << 16)), 0 != (q & (1 << 17)), 0 != (q & (1 << 18)));
        }

    }
}
