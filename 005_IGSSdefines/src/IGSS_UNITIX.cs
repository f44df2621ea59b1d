/*
 * Wraps a Guid with implicit conversions both ways and equality and hashing taken from the Guid.
 * New gives a random value, GetEmpty gives Guid.Empty, and ToString is not overridden.
 */
using System;

namespace IGSSdefines
{
    public struct IGSS_UNITIX
    {
        private Guid value;
        public static bool operator !=(IGSS_UNITIX x, IGSS_UNITIX y) { return (x.value != y.value); }
        public static bool operator ==(IGSS_UNITIX x, IGSS_UNITIX y) { return (x.value == y.value); }
        public static implicit operator IGSS_UNITIX(Guid g) { IGSS_UNITIX retval = new IGSS_UNITIX(); retval.value = g; return retval; }
        public static implicit operator Guid(IGSS_UNITIX u) { return u.value; }
        public override bool Equals(object o) { return o is IGSS_UNITIX && this == (IGSS_UNITIX)o; }
        public override int GetHashCode() { return value.GetHashCode(); }

        public static IGSS_UNITIX New(){
            IGSS_UNITIX retval = new IGSS_UNITIX();
            retval.value = Guid.NewGuid();
            return retval;
        }

        /// <summary>
        /// No isEmpty member exists, so an empty check compares with this value, which
        /// default(IGSS_UNITIX) also equals.
        /// </summary>
        public static IGSS_UNITIX GetEmpty()
        {
            return (IGSS_UNITIX)Guid.Empty;
        }
    }
}
