/*
 * Holds an unsigned 32-bit number as its own type, with implicit conversions to and from uint,
 * value equality and an addition that moves the number forward.
 */
using System;

namespace IGSSdefines
{
   [Serializable]
   public struct DRVDATAGROUP
   {
      private uint uvalue;
      public uint Value { get { return uvalue; } set { uvalue = value; } }

      public static implicit operator DRVDATAGROUP(uint u) { return new DRVDATAGROUP(){Value=u}; }
      public static implicit operator uint(DRVDATAGROUP u) { return u.uvalue; }
      public static bool operator !=(DRVDATAGROUP x, DRVDATAGROUP y) { return !(x.Value == y.Value); }
      public static bool operator ==(DRVDATAGROUP x, DRVDATAGROUP y) { return (x.Value == y.Value); }
      /// <summary>
      /// Uses plain uint addition, which in the default unchecked context wraps, so 4294967295 plus
      /// 1 gives 0.
      /// </summary>
      public static DRVDATAGROUP operator +(DRVDATAGROUP x, uint y) { return new DRVDATAGROUP() { Value = x.Value + y }; }
      public override bool Equals(object o) { return o is DRVDATAGROUP && this == (DRVDATAGROUP)o; }
      public override int GetHashCode() { return uvalue.GetHashCode(); }
      public override string ToString() { return uvalue.ToString(); }
   }
}
