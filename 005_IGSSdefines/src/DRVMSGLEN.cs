/*
 * Wraps a uint as its own type with implicit conversions both ways. Equality, hash code and text
 * all come straight from the number, so 12 and a DRVMSGLEN holding 12 print and hash alike.
 */
using System;

namespace IGSSdefines
{
    [Serializable]
    public struct DRVMSGLEN
    {
        private uint val;

        public static implicit operator DRVMSGLEN(uint u) { return new DRVMSGLEN(){val=u};}
        public static implicit operator uint(DRVMSGLEN u) { return u.val; }
        public static bool operator !=(DRVMSGLEN x, DRVMSGLEN y) { return !(x.val == y.val); }
        public static bool operator ==(DRVMSGLEN x, DRVMSGLEN y) { return (x.val == y.val); }
        public override bool Equals(object o) { return o is DRVMSGLEN && this == (DRVMSGLEN)o; }
        public override int GetHashCode() { return val.GetHashCode(); }
        public override string ToString() { return val.ToString(); }

    }
}
