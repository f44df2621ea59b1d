/*
 * Guid-backed identifier in which NewTxtix creates a random value and GetEmpty and isEmpty work
 * with Guid.Empty. Implicit conversions plus equality and hashing go to the wrapped Guid.
 */
using System;

namespace IGSSdefines
{
    /// <summary>
    /// reference to a message text
    /// </summary>
    public struct IGSS_TEXTIX
    {
        private Guid value;
        public static bool operator !=(IGSS_TEXTIX x, IGSS_TEXTIX y) { return (x.value != y.value); }
        public static bool operator ==(IGSS_TEXTIX x, IGSS_TEXTIX y) { return (x.value == y.value); }
        public static implicit operator IGSS_TEXTIX(Guid g) { IGSS_TEXTIX retval = new IGSS_TEXTIX(); retval.value = g; return retval; }
        public static implicit operator Guid(IGSS_TEXTIX g) { return g.value; }
        /// <summary>
        /// Only a boxed IGSS_TEXTIX can match, so a boxed Guid of the same value gives false, and
        /// so does null.
        /// </summary>
        public override bool Equals(object o) { return o is IGSS_TEXTIX && this == (IGSS_TEXTIX)o; }
        public override int GetHashCode() { return value.GetHashCode(); }

        public static IGSS_TEXTIX NewTxtix()
        {
            IGSS_TEXTIX retval = new IGSS_TEXTIX();
            retval.value = Guid.NewGuid();
            return retval;
        }

        public static IGSS_TEXTIX GetEmpty()
        {
            return (IGSS_TEXTIX)Guid.Empty;
        }

        /// <summary>
        /// default(IGSS_TEXTIX) counts as empty too.
        /// </summary>
        public bool isEmpty()
        {
            return value == Guid.Empty;
        }
    }
}
