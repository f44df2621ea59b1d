/*
 * Wraps an int with implicit conversions to and from int and equality on the number. A default
 * instance already holds 0, matching INVALID, and without a ToString override it prints the type
 * name.
 */
namespace IGSSdefines
{
    public struct IGSSOPCSERVER
    {
        public const int INVALID=0;
        private int val;
        public static implicit operator IGSSOPCSERVER(int i) { return new IGSSOPCSERVER() { val = i }; }
        public static implicit operator int(IGSSOPCSERVER i) { return i.val; }

        public static bool operator !=(IGSSOPCSERVER x, IGSSOPCSERVER y) { return !(x.val == y.val); }
        public static bool operator ==(IGSSOPCSERVER x, IGSSOPCSERVER y) { return (x.val == y.val); }
        public override bool Equals(object o) { return o is IGSSOPCSERVER && this == (IGSSOPCSERVER)o; }
        public override int GetHashCode() { return val.GetHashCode(); }
    }
}
