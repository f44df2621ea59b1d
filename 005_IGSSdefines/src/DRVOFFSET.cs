/*
 * Holds an unsigned offset as its own type that converts implicitly to and from uint, compares by
 * value and can be moved forward by a uint amount.
 */
using System;

namespace IGSSdefines
{
   [Serializable]
   public struct DRVOFFSET
   {
      private uint uvalue;
      public uint Value { get { return uvalue; } set { uvalue = value; } }

      public static implicit operator DRVOFFSET(uint u) { return new DRVOFFSET(){Value=u}; }
      public static implicit operator uint(DRVOFFSET u) { return u.uvalue; }
      public static bool operator !=(DRVOFFSET x, DRVOFFSET y) { return !(x.Value == y.Value); }
      public static bool operator ==(DRVOFFSET x, DRVOFFSET y) { return (x.Value == y.Value); }
      /// <summary>
      /// Offset 10 plus 6 gives 16, but under unchecked arithmetic 4294967290 plus 10 wraps round
      /// to 4.
      /// </summary>
      public static DRVOFFSET operator +(DRVOFFSET x, uint y) { return new DRVOFFSET() { Value = x.Value + y }; }
      public override bool Equals(object o) { return o is DRVOFFSET && this == (DRVOFFSET)o; }
        public override int GetHashCode() { return uvalue.GetHashCode(); }
      public override string ToString() { return uvalue.ToString(); }
   }
}
