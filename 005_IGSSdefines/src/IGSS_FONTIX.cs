/*
 * Wraps a Guid in its own type with implicit conversions to and from Guid, equality and hashing
 * taken from the Guid, and NewFontix for a fresh random value.
 */
using System;

namespace IGSSdefines
{
    public struct IGSS_FONTIX
    {
        private Guid value;

        public static implicit operator IGSS_FONTIX(Guid u) { IGSS_FONTIX retval = new IGSS_FONTIX(); retval.value = u; return retval; }
        public static implicit operator Guid(IGSS_FONTIX u) { return u.value; }

        public static bool operator != (IGSS_FONTIX x, IGSS_FONTIX y) { return (x.value != y.value); }
        public static bool operator == (IGSS_FONTIX x, IGSS_FONTIX y) { return (x.value == y.value); }

        public override bool Equals(object o) { return o is IGSS_FONTIX && this == (IGSS_FONTIX)o; }
        public override int GetHashCode() { return value.GetHashCode(); }

        /// <summary>
        /// There is no empty helper, but default(IGSS_FONTIX) holds Guid.Empty and equals a
        /// conversion from Guid.Empty.
        /// </summary>
        public static IGSS_FONTIX NewFontix()
        {
            IGSS_FONTIX retval = new IGSS_FONTIX();
            retval.value = Guid.NewGuid();
            return retval;
        }
    }
}
