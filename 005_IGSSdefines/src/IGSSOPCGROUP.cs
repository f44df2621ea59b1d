/*
 * Wraps an int as its own type with implicit int conversions both ways and value equality. A
 * default instance holds 0, equal to INVALID, and ToString is not overridden.
 */
namespace IGSSdefines
{
    public struct IGSSOPCGROUP
    {
        public const int INVALID=0;
        private int val;
        public static implicit operator IGSSOPCGROUP(int i) { return new IGSSOPCGROUP() { val = i }; }
        public static implicit operator int(IGSSOPCGROUP i) { return i.val; }

        public static bool operator !=(IGSSOPCGROUP x, IGSSOPCGROUP y) { return !(x.val == y.val); }
        public static bool operator ==(IGSSOPCGROUP x, IGSSOPCGROUP y) { return (x.val == y.val); }
        public override bool Equals(object o) { return o is IGSSOPCGROUP && this == (IGSSOPCGROUP)o; }
        public override int GetHashCode() { return val.GetHashCode(); }
    }
}
