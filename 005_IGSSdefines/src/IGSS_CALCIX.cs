/*
 * Guid-backed index type in which New draws a random Guid and GetEmpty and isEmpty use Guid.Empty.
 * Implicit conversions plus Guid equality and hashing let it serve as a dictionary key or pass for
 * a Guid.
 */
using System;

namespace IGSSdefines
{
    public struct IGSS_CALCIX
    {
        private Guid value;
        public static bool operator !=(IGSS_CALCIX x, IGSS_CALCIX y) { return (x.value != y.value); }
        public static bool operator ==(IGSS_CALCIX x, IGSS_CALCIX y) { return (x.value == y.value); }
        public static implicit operator IGSS_CALCIX(Guid g) { IGSS_CALCIX retval = new IGSS_CALCIX(); retval.value = g; return retval; }
        public static implicit operator Guid(IGSS_CALCIX g) { return g.value; }
        public override bool Equals(object o) { return o is IGSS_CALCIX && this == (IGSS_CALCIX)o; }
        public override int GetHashCode() { return value.GetHashCode(); }

        public static IGSS_CALCIX New() { return (IGSS_CALCIX)Guid.NewGuid(); }
        /// <summary>
        /// True for default(IGSS_CALCIX) as well, since its field starts as Guid.Empty.
        /// </summary>
        public bool isEmpty()
        {
            return Guid.Empty == value;
        }

        public static IGSS_CALCIX GetEmpty()
        {
            return (IGSS_CALCIX)Guid.Empty;
        }
    }
}
