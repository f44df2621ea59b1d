/*
 * DRVDRVID wraps a uint that can be built from a uint or a DRVID. Udrvdrvid is a fixed 32-byte
 * block in which that value and a DRVID share offset 0, followed by four int fields at bytes 16,
 * 20, 24 and 28.
 */
using System;
using System.Runtime.InteropServices;

namespace IGSSdefines
{
    [Serializable]
    public struct DRVDRVID
    {
        private uint uvalue;

        public static implicit operator DRVDRVID(uint u) { return new DRVDRVID(){uvalue=u}; }
        /// <summary>
        /// The DRVID is cast to uint here, so only that numeric form is kept.
        /// </summary>
        public static implicit operator DRVDRVID(DRVID u) { return new DRVDRVID() { uvalue = (uint)u }; }
        public static implicit operator uint(DRVDRVID u) { return u.uvalue; }
        public static bool operator ==(DRVDRVID  x, DRVDRVID y) { return x.uvalue==y.uvalue; }
        public static bool operator !=(DRVDRVID x, DRVDRVID y) { return !(x.uvalue == y.uvalue); }
        public override bool Equals(object o) { return o is DRVDRVID && this == (DRVDRVID)o; }
        public override int GetHashCode() { return uvalue.GetHashCode(); }
        public override string ToString() { return uvalue.ToString(); }
    }

    [Serializable]
    [StructLayout(LayoutKind.Explicit, Size = 32)]
    public struct Udrvdrvid
    {
        [FieldOffset(0)] public DRVDRVID driverId;
        [FieldOffset(0)] public DRVID id;

        [FieldOffset(16)] public int spare;
        [FieldOffset(20)] public int DrvControl;
        [FieldOffset(24)] public int stationnumber;
        [FieldOffset(28)] public int tcpflag;

        /// <summary>
        /// Only driverId is set, and the four int fields at offsets 16 to 28 stay zero.
        /// </summary>
        public static implicit operator Udrvdrvid(DRVDRVID u) { return new Udrvdrvid() {driverId=u}; }
    }
}
