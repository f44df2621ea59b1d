/*
 * Wraps a uint with a settable Value, implicit uint conversions both ways and value equality, and
 * ToString prints the bare number.
 */
using System;

namespace IGSSdefines
{
   [Serializable]
   public struct DRVNODE
   {
      /// <summary>
      /// Both constants are plain ints, and the struct never checks a stored value against them, so
      /// any uint is accepted.
      /// </summary>
      public const int I2NODE = 1025;
      public const int ALLNODES=1026;

      private uint uvalue;
      public uint Value { get { return uvalue; } set { uvalue = value; } }

      public static implicit operator DRVNODE(uint u) { return new DRVNODE() { Value = u }; }
      public static implicit operator uint(DRVNODE u) { return u.uvalue; }

      public static bool operator !=(DRVNODE x, DRVNODE y) { return !(x.Value == y.Value); }
      public static bool operator ==(DRVNODE x, DRVNODE y) { return x.Value == y.Value; }
        public override bool Equals(object o) { return o is DRVNODE && this == (DRVNODE)o; }
        public override int GetHashCode() { return uvalue.GetHashCode(); }
      public override string ToString() { return uvalue.ToString(); }

   }
}
