/*
 * Wraps a Guid with implicit conversions both ways and equality and hashing from the Guid. New
 * gives a random value, GetEmpty and isEmpty cover Guid.Empty, and ToString gives the Guid's text.
 */
using System;

namespace IGSSdefines
{
    public struct PICTUREID
    {
        private Guid value;
        public static bool operator !=(PICTUREID x, PICTUREID y) { return (x.value != y.value); }
        public static bool operator ==(PICTUREID x, PICTUREID y) { return (x.value == y.value); }
        public static implicit operator PICTUREID(Guid g) { PICTUREID retval = new PICTUREID(); retval.value = g; return retval; }
        public static implicit operator Guid(PICTUREID g) { return g.value; }
        public override bool Equals(object o) { return o is PICTUREID && this == (PICTUREID)o; }
        public override int GetHashCode() { return value.GetHashCode(); }

        public static PICTUREID New() { return (PICTUREID)Guid.NewGuid(); }
        public bool isEmpty()
        {
            return Guid.Empty == value;
        }
        public static PICTUREID GetEmpty()
        {
            return (PICTUREID)Guid.Empty;
        }

        /// <summary>
        /// Uses the Guid's default format of 32 lowercase hex digits in five hyphen-separated
        /// groups, 36 characters in all.
        /// </summary>
        public override string ToString()
        {
            return value.ToString();
        }

    }
}
