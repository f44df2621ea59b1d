/*
 * Two int wrappers give alarm numbers and alarm priorities their own types, while implicit
 * conversions to and from int let them be compared, stored and printed like plain ints. IGSSALMNO
 * also converts to double, adds an int offset and carries named numbers from 0 to 100; IGSSALMPRIO
 * only compares and converts. The default value of either struct wraps 0, which for alarm numbers
 * equals UNDEFINED, whereas NewAlmno and New both start at 1.
 */
using System;

namespace IGSSdefines
{
    /// <summary>
    /// Alarm no alarm numbers
    /// </summary>
    [Serializable]
    public struct IGSSALMNO
    {
        /// <summary>
        /// This int is the whole state, and every operator, conversion and the hash work on it
        /// alone.
        /// </summary>
        private int alno;

        public static bool operator !=(IGSSALMNO x, IGSSALMNO y)
        {
            return x.alno != y.alno;
        }
        public static bool operator ==(IGSSALMNO x, IGSSALMNO y)
        {
            return x.alno == y.alno;
        }
        public static bool operator >(IGSSALMNO x, IGSSALMNO y)
        {
            return x.alno > y.alno;
        }
        public static bool operator >=(IGSSALMNO x, IGSSALMNO y)
        {
            return x.alno >= y.alno;
        }
        public static bool operator <=(IGSSALMNO x, IGSSALMNO y)
        {
            return x.alno <= y.alno;
        }
        public static bool operator <(IGSSALMNO x, IGSSALMNO y)
        {
            return x.alno < y.alno;
        }

        /// <summary>
        /// Offset arithmetic: UNDEFINED + 24 equals COMMERRORI. The sum is not range-checked
        /// against the named numbers.
        /// </summary>
        public static IGSSALMNO operator +(IGSSALMNO x, int y)
        {
            IGSSALMNO almno = new IGSSALMNO();
            almno.alno = x.alno + y;
            return almno;
        }

        public static implicit operator IGSSALMNO(int g)
        {
            IGSSALMNO almno = new IGSSALMNO();
            almno.alno = g;
            return almno;
        }

        /// <summary>
        /// Widening to double is exact for every int.
        /// </summary>
        public static implicit operator double(IGSSALMNO g)
        {
            return (double)g.alno;
        }

        public static implicit operator int(IGSSALMNO g)
        {
            return g.alno;
        }

        #region Added due to .Net 2.0 compleining over equals and GetHashCode when equality operator ==!= is overloaded
       

        /// <summary>
        /// Returns false when o is null or not an IGSSALMNO.
        /// </summary>
        public override bool Equals(Object o)
        {
            return o is IGSSALMNO && this == (IGSSALMNO)o;
        }

        public override int GetHashCode()
        {
            return alno.GetHashCode();
        }

        #endregion

        /// <summary>
        /// Starts at 1, which equals DIAGRAMREF, not at UNDEFINED.
        /// </summary>
        public static IGSSALMNO NewAlmno()
        {
            IGSSALMNO almno = new IGSSALMNO();
            almno.alno = 1;
            return almno;
        }

        public override string ToString()
        {
            return alno.ToString();
        }

        /// <summary>
        /// The culture serves as the int's format provider, so only culture-specific symbols such
        /// as the negative sign can change.
        /// </summary>
        public string ToString(System.Globalization.CultureInfo cinfo)
        {
            return alno.ToString(cinfo);
        }


        /// <summary>
        /// There's no *IGSS ALARM* number with value 0, but code exists that handles undefined alarm numbers
        /// </summary>
        public static IGSSALMNO UNDEFINED = (IGSSALMNO)0;

        public static IGSSALMNO DIAGRAMREF = (IGSSALMNO)1;

        /// <summary>
        /// PLCOPEN stuff
        /// </summary>
        public static IGSSALMNO CONFIGERR = (IGSSALMNO)10;
        public static IGSSALMNO DRVRESRC = (IGSSALMNO)11;
        public static IGSSALMNO DEFTIMEERROR = (IGSSALMNO)12;

        public static IGSSALMNO LOWLEVERRI = (IGSSALMNO)20;
        public static IGSSALMNO LOWLEVERRO = (IGSSALMNO)21;

        public static IGSSALMNO IOERRORI = (IGSSALMNO)22;
        public static IGSSALMNO IOERRORO = (IGSSALMNO)23;

        public static IGSSALMNO COMMERRORI = (IGSSALMNO)24;
        public static IGSSALMNO COMMERRORO = (IGSSALMNO)25;

        public static IGSSALMNO PLCSYSERR = (IGSSALMNO)40;

        public static IGSSALMNO PROTOCERRI = (IGSSALMNO)41;
        public static IGSSALMNO PROTOCERRO = (IGSSALMNO)42;

        public static IGSSALMNO PACKETERRI = (IGSSALMNO)43;
        public static IGSSALMNO PACKETERRO = (IGSSALMNO)44;

        public static IGSSALMNO BADPACKET = (IGSSALMNO)45;
        public static IGSSALMNO KPALV_TO = (IGSSALMNO)46;
        public static IGSSALMNO DIALUPERR = (IGSSALMNO)47;

        /// <summary>
        /// DCACP stuff
        /// </summary>
        public static IGSSALMNO DCATCPERR = (IGSSALMNO)48;
        public static IGSSALMNO ALARMNETERR = (IGSSALMNO)49;

        public static IGSSALMNO DCPACKETI = (IGSSALMNO)50;
        public static IGSSALMNO DCPACKETO = (IGSSALMNO)51;

        /// <summary>
        /// ABSWITCH stuff
        /// </summary>
        public static IGSSALMNO ABSWITCH = (IGSSALMNO)80;
        public static IGSSALMNO ABDEFTIMEERROR = (IGSSALMNO)81;

        public static IGSSALMNO OPERONLANB = (IGSSALMNO)82;
        public static IGSSALMNO PRINTER = (IGSSALMNO)89;

        public static IGSSALMNO EVENTALARM = (IGSSALMNO)90;
        public static IGSSALMNO INHIBIT_ALL = (IGSSALMNO)91;
        public static IGSSALMNO INHIBIT_SPECIFIC = (IGSSALMNO)92;
        public static IGSSALMNO INHIBIT_WINPAGER = (IGSSALMNO)93;
        public static IGSSALMNO SYSTEM_DISKFULL_WARN = (IGSSALMNO)94;
        public static IGSSALMNO SYSTEM_DISKFULL_STOP = (IGSSALMNO)95;
        public static IGSSALMNO OBJECTNOTE = (IGSSALMNO)96;

        public static IGSSALMNO WINPAGER_COMM_ERR = (IGSSALMNO)97;
        public static IGSSALMNO EVENT = (IGSSALMNO)98;

        /// <summary>
        /// Added for wordprocessor comm err concept
        /// </summary>
        public static IGSSALMNO UNKNOWN_RECEIVED = (IGSSALMNO)99;

        /// <summary>
        /// Greatest of the named numbers here.
        /// </summary>
        public static IGSSALMNO LAST_SYSTEM_ALARM = (IGSSALMNO)100;
    }


    /// <summary>
    /// Alarm priority as a type for simpler passing of values
    /// </summary>
    [Serializable]
    public struct IGSSALMPRIO
    {
        /// <summary>
        /// The only state, so default(IGSSALMPRIO) holds 0.
        /// </summary>
        private int val;

        public static bool operator !=(IGSSALMPRIO x, IGSSALMPRIO y)
        {
            return x.val != y.val;
        }

        public static bool operator ==(IGSSALMPRIO x, IGSSALMPRIO y)
        {
            return x.val == y.val;
        }

        public static bool operator >(IGSSALMPRIO x, IGSSALMPRIO y)
        {
            return x.val > y.val;
        }

        public static bool operator >=(IGSSALMPRIO x, IGSSALMPRIO y)
        {
            return x.val >= y.val;
        }

        public static bool operator <=(IGSSALMPRIO x, IGSSALMPRIO y)
        {
            return x.val <= y.val; 
        }

        public static bool operator <(IGSSALMPRIO x, IGSSALMPRIO y)
        {
            return x.val < y.val;
        }

        /// <summary>
        /// Any int is accepted, including 0 and negative values; no range is enforced.
        /// </summary>
        public static implicit operator IGSSALMPRIO(int g)
        {
            IGSSALMPRIO almno = new IGSSALMPRIO();
            almno.val = g;
            return almno;
        }

        public static implicit operator int(IGSSALMPRIO g)
        {
            return g.val;
        }


        #region Added due to .Net 2.0 compleining over equals and GetHashCode when equality operator ==!= is overloaded


        /// <summary>
        /// Returns false for null or for a foreign type.
        /// </summary>
        public override bool Equals(Object o)
        {
            return o is IGSSALMPRIO && this == (IGSSALMPRIO)o;
        }

        public override int GetHashCode()
        {
            return val.GetHashCode();
        }

        #endregion

        /// <summary>
        /// Returns priority 1, unlike the default value 0.
        /// </summary>
        public static IGSSALMPRIO New()
        {
            IGSSALMPRIO almprio = new IGSSALMPRIO();
            almprio.val = 1;
            return almprio;
        }

        public override string ToString()
        {
            return val.ToString();
        }
    }
}
