/*
 * Wraps an int in its own type with implicit int conversions, value equality and culture-aware
 * text. -1, -2 and -3 are set apart as named static values, and GetEmpty returns 0.
 */
using System.Globalization;

namespace IGSSdefines
{
    public struct MNTRECID
    {
        private int val;

        public static MNTRECID UNKNOWN=(MNTRECID)(-1);
        public static MNTRECID RESERVED=(MNTRECID)(-2);
        public static MNTRECID NOTINDB=(MNTRECID)(-3);

        public static bool operator !=(MNTRECID x, MNTRECID y) { return !(x.val == y.val); }
        public static bool operator ==(MNTRECID x, MNTRECID y) { return (x.val == y.val); }
        public static implicit operator MNTRECID(int i) { return new MNTRECID() { val = i }; }
        public override bool Equals(object o) { return o is MNTRECID && this == (MNTRECID)o; }
        public override int GetHashCode() { return val.GetHashCode(); }
        public static MNTRECID GetEmpty() { return (MNTRECID)0;  }
        public static implicit operator int(MNTRECID id) { return id.val; }
        public override string ToString()
        {
            // For an int the current culture changes only the negative sign, so UNKNOWN prints as
            // -1 under most cultures.
            return val.ToString(CultureInfo.CurrentCulture);
        }
    }
}
