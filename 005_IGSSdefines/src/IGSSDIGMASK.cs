/*
 * Bit mask over a uint in which and, or, xor and left shift work on the raw number and return a
 * new mask. Masks can therefore be built, as 1 << 3 gives 8, and combined without leaving the
 * type.
 */
using System;

namespace IGSSdefines
{
    public struct IGSSDIGMASK
    {
        private uint uvalue;
        public uint Value { get { return uvalue; } set { uvalue = value; } }

      public static implicit operator IGSSDIGMASK(uint u) { IGSSDIGMASK retval = new IGSSDIGMASK(); retval.Value = u; return retval; }
      public static implicit operator uint(IGSSDIGMASK u) { return u.uvalue; }
      public static IGSSDIGMASK operator ^(IGSSDIGMASK x, IGSSDIGMASK y) { return (IGSSDIGMASK)(x.Value ^ y.Value); }
      public static bool operator ==(IGSSDIGMASK x, IGSSDIGMASK y) { return (x.Value == y.Value); }
      public static bool operator !=(IGSSDIGMASK x, IGSSDIGMASK y) { return !(x.Value == y.Value); }
      /// <summary>
      /// C# keeps only the low five bits of a uint shift count, so shifting by 32 returns the mask
      /// unchanged rather than zero.
      /// </summary>
      public static IGSSDIGMASK operator <<(IGSSDIGMASK x, int y) { return (IGSSDIGMASK)(x.Value <<y); }
      public static IGSSDIGMASK operator |(IGSSDIGMASK x, IGSSDIGMASK y) { return (IGSSDIGMASK)(x.Value | y.Value); }
      public static IGSSDIGMASK operator &(IGSSDIGMASK x, IGSSDIGMASK y) { return (IGSSDIGMASK)(x.Value & y.Value); }
      /// <summary>
      /// A negative int becomes a large uint first, so -1 turns into 4294967295 and keeps every bit
      /// of x.
      /// </summary>
      public static IGSSDIGMASK operator &(IGSSDIGMASK x, int y) { return (IGSSDIGMASK)(x.Value & (uint)y); }

      /// <summary>
      /// Exact, since every uint fits in a double without rounding.
      /// </summary>
      public double ToDouble() { return Convert.ToDouble(Value); }

      public bool IsEmpty() { return Value == 0; }
      public override bool Equals(object o) { return o is IGSSDIGMASK && this == (IGSSDIGMASK)o; }
      public override int GetHashCode() { return uvalue.GetHashCode(); }
    }

}
