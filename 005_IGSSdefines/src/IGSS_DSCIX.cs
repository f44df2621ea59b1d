/*
 * Wraps a Guid with implicit conversions both ways and equality and hashing taken from the Guid.
 * New gives a fresh random value and GetEmpty gives Guid.Empty.
 */
using System;

namespace IGSSdefines
{
    public struct IGSS_DSCIX
    {
        private Guid uvalue;

        public static implicit operator IGSS_DSCIX(Guid u) { return new IGSS_DSCIX() { uvalue = u }; }
        public static implicit operator Guid(IGSS_DSCIX i) { return i.uvalue; }

        public static bool operator !=(IGSS_DSCIX x, IGSS_DSCIX y) { return (x.uvalue != y.uvalue); }
        public static bool operator ==(IGSS_DSCIX x, IGSS_DSCIX y) { return (x.uvalue == y.uvalue); }
        public override bool Equals(object o) { return o is IGSS_DSCIX && this == (IGSS_DSCIX)o; }
        public override int GetHashCode() { return uvalue.GetHashCode(); }

        public static IGSS_DSCIX New()
        {
            IGSS_DSCIX retval = new IGSS_DSCIX();
            retval.uvalue = Guid.NewGuid();
            return retval;
        }

        /// <summary>
        /// With no isEmpty member, emptiness is tested by comparing with this result, which also
        /// equals default(IGSS_DSCIX).
        /// </summary>
        public static IGSS_DSCIX GetEmpty()
        {
            return (IGSS_DSCIX)Guid.Empty;
        }
    }
}
