/*
 * Wraps a Guid in its own type whose implicit conversions let it stand in for a Guid. Equality and
 * hashing come from the Guid, and New produces a random value.
 */
using System;

namespace IGSSdefines
{
    public struct IGSS_UNITSETIX
    {
        private Guid value;
        public static bool operator !=(IGSS_UNITSETIX x, IGSS_UNITSETIX y) { return (x.value != y.value); }
        public static bool operator ==(IGSS_UNITSETIX x, IGSS_UNITSETIX y) { return (x.value == y.value); }
        public static implicit operator IGSS_UNITSETIX(Guid g) { IGSS_UNITSETIX retval = new IGSS_UNITSETIX(); retval.value = g; return retval; }
        public static implicit operator Guid(IGSS_UNITSETIX g) { return g.value; }
        public override bool Equals(object o) { return o is IGSS_UNITSETIX && this == (IGSS_UNITSETIX)o; }
        public override int GetHashCode() { return value.GetHashCode(); }
        /// <summary>
        /// The cast runs the implicit conversion above, so the new Guid is stored as it is.
        /// </summary>
        public static IGSS_UNITSETIX New() { return (IGSS_UNITSETIX)Guid.NewGuid(); }
    }
}
