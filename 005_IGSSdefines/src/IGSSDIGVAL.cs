/*
 * Wraps a uint holding digital bits. Operators mask, set, toggle and shift it with ints, uints,
 * IGSSDIGMASK values or other IGSSDIGVAL values, each returning a new value. It converts
 * implicitly to uint and to IGSSANAVAL.
 */
namespace IGSSdefines
{
    public struct IGSSDIGVAL
   {
      private uint uvalue;
      public uint Value { get { return uvalue; } set { uvalue = value; } }

      public static implicit operator IGSSDIGVAL(uint u) { return new IGSSDIGVAL() { Value = u }; }
      public static implicit operator uint(IGSSDIGVAL ix) { return ix.Value; }
      public static implicit operator IGSSANAVAL(IGSSDIGVAL ix) { return (IGSSANAVAL)ix.Value; }

      /// <summary>
      /// Xor flips exactly the bits set in the mask, so 0b1100 ^ 0b0101 gives 0b1001.
      /// </summary>
      public static IGSSDIGVAL operator ^(IGSSDIGVAL x, IGSSDIGMASK y) { return (IGSSDIGVAL)(x.Value ^ y.Value); }
      public static IGSSDIGVAL operator <<(IGSSDIGVAL x, int y) { return (IGSSDIGVAL)(x.Value << y); }
      public static bool operator !=(IGSSDIGVAL x, IGSSDIGVAL y) { return !(x.Value == y.Value); }
      public static bool operator ==(IGSSDIGVAL x, IGSSDIGVAL y) { return (x.Value == y.Value); }
      /// <summary>
      /// At 0 the decrement wraps to 4294967295 under unchecked arithmetic.
      /// </summary>
      public static IGSSDIGVAL operator --(IGSSDIGVAL x) { return (IGSSDIGVAL)(x.Value - 1); }
      public static IGSSDIGVAL operator &(IGSSDIGVAL x, int y) { return (IGSSDIGVAL)(x.Value & (uint)y); }
      public static IGSSDIGVAL operator &(IGSSDIGVAL x, IGSSDIGMASK y) { return (IGSSDIGVAL)(x.Value & y.Value); }
      public static IGSSDIGVAL operator &(IGSSDIGVAL x, IGSSDIGVAL y) { return (IGSSDIGVAL)(x.Value & y.Value); }
      public static IGSSDIGVAL operator |(IGSSDIGVAL x, IGSSDIGVAL y) { return (IGSSDIGVAL)(x.Value | y.Value); }
      public static IGSSDIGVAL operator |(IGSSDIGVAL x, IGSSDIGMASK y) { return (IGSSDIGVAL)(x.Value | y.Value); }
      public static IGSSDIGVAL operator |(IGSSDIGVAL x, uint y) { return (IGSSDIGVAL)(x.Value | y); }
      /// <summary>
      /// On a uint this is a logical shift that fills with zeros, so 0b1000 &gt;&gt; 3 gives 1, and
      /// paired with &amp; 1 it reads a single bit.
      /// </summary>
      public static IGSSDIGVAL operator >>(IGSSDIGVAL x, int y) { return (IGSSDIGVAL)(x.Value >> y); }

        public override bool Equals(object o) { return o is IGSSDIGVAL && this == (IGSSDIGVAL)o; }
      public override int GetHashCode() { return uvalue.GetHashCode(); }
   }
}
