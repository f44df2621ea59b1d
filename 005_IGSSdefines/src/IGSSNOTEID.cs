/*
 * Guid-backed identifier in which newNoteID draws a random Guid or wraps a given one, and GetEmpty
 * and isEmpty deal with Guid.Empty. Implicit conversions both ways, plus equality, hashing and
 * ToString taken from the Guid, let it stand in for that Guid.
 */
using System;

namespace IGSSdefines
{
    public struct IGSSNOTEID
    {
        private Guid val;
        static public IGSSNOTEID newNoteID()
        {
            IGSSNOTEID newid = new IGSSNOTEID();
            newid.val = Guid.NewGuid();
            return newid;
        }

        /// <summary>
        /// Gives the same result as the implicit conversion from Guid, and GetEmpty builds on this
        /// overload.
        /// </summary>
        static public IGSSNOTEID newNoteID(Guid g)
        {
            IGSSNOTEID newid = new IGSSNOTEID();
            newid.val = g;
            return newid;
        }

        static public IGSSNOTEID GetEmpty()
        {
            return newNoteID(Guid.Empty);
        }

        /// <summary>
        /// Also true for default(IGSSNOTEID), since the field then holds Guid.Empty.
        /// </summary>
        public bool isEmpty()
        {
            return val == Guid.Empty;
        }
        public override string ToString()
        {
            return val.ToString();
        }
        public static implicit operator IGSSNOTEID(Guid g)
        {
            IGSSNOTEID newid = new IGSSNOTEID();
            newid.val = g;
            return newid;
        }
        public static implicit operator Guid(IGSSNOTEID g)
        {
            return g.val;
        }
        public static bool operator !=(IGSSNOTEID x, IGSSNOTEID y)
        {
            return (x.val != y.val);
        }
        public static bool operator ==(IGSSNOTEID x, IGSSNOTEID y)
        {
            return (x.val == y.val);
        }
        public override bool Equals(object o)
        {
            // Null or a boxed Guid give false, even when the Guid matches.
            return o is IGSSNOTEID && this == (IGSSNOTEID)o;
        }
        public override int GetHashCode()
        {
            return val.GetHashCode();
        }
    }
}
