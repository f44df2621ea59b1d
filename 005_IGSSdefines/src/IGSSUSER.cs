/*
 * Wraps an int with implicit conversions to and from int and value equality. The constants name
 * fixed numbers, but any int is stored as given, without checks.
 */
namespace IGSSdefines
{
    public struct IGSSUSER{

        public const int INVALID=0;
        public const int PLC=1;
        public const int DC=2;
        public const int DDE=3;
        public const int OLEAUT=4;
        public const int SIM=5;
        public const int MNT=6;
        public const int ODBC=7;
        public const int CALC=8;

        /// <summary>
        /// DEFAULT_USER and USER_OFFSET sit above the 1 to 8 range, and nothing in this struct
        /// applies USER_OFFSET, so any such arithmetic runs on the int form.
        /// </summary>
        public const int DEFAULT_USER=999;
        public const int USER_OFFSET=1000;

        private int val;
        public static implicit operator IGSSUSER(int i) { return new IGSSUSER() { val = i }; }
        public static implicit operator int (IGSSUSER i) { return i.val; }

        public static bool operator !=(IGSSUSER x, IGSSUSER y) { return !(x.val == y.val); }
        public static bool operator ==(IGSSUSER x, IGSSUSER y) { return (x.val == y.val); }
        public override bool Equals(object o) { return o is IGSSUSER && this == (IGSSUSER)o; }
        public override int GetHashCode() { return val.GetHashCode(); }
    }
}
