/*
 * Wraps an int in its own type, converting implicitly to and from int and comparing by value. A
 * default instance holds 0, the INVALID value, and ToString prints the type name.
 */
namespace IGSSdefines
{
    public struct IGSSOPCITEM
    {
        public const int INVALID=0;
        private int val;
        public static implicit operator IGSSOPCITEM(int i) { return new IGSSOPCITEM() { val = i }; }
        public static implicit operator int(IGSSOPCITEM i) { return i.val; }

        public static bool operator !=(IGSSOPCITEM x, IGSSOPCITEM y) { return !(x.val == y.val); }
        public static bool operator ==(IGSSOPCITEM x, IGSSOPCITEM y) { return (x.val == y.val); }
        public override bool Equals(object o) { return o is IGSSOPCITEM && this == (IGSSOPCITEM)o; }
        public override int GetHashCode() { return val.GetHashCode(); }
    }
}
