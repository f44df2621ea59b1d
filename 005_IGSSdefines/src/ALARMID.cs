/*
 * Wraps a Guid in its own struct type. Implicit conversions in both directions let it pass
 * wherever a Guid is expected. Equality, hashing and text all go straight to the wrapped Guid.
 */
using System;

namespace IGSSdefines
{
    public struct ALARMID
    {
        private Guid val;
        /// <summary>
        /// New draws a fresh random Guid, while a default ALARMID holds Guid.Empty and so counts as
        /// empty.
        /// </summary>
        public static ALARMID New()
        {
            ALARMID newid=new ALARMID();
            newid.val = Guid.NewGuid();
            return newid;
        }

        public static ALARMID GetEmpty()
        {
            return (ALARMID)Guid.Empty;
        }

        public bool IsEmpty()
        {
            return val == Guid.Empty;
        }
        public override string ToString()
        {
            return val.ToString();
        }
        public static implicit operator ALARMID(Guid g)
        {
            ALARMID newid = new ALARMID();
            newid.val = g;
            return newid;
        }
        public static implicit operator Guid(ALARMID g)
        {
            return g.val;
        }
        public static bool operator !=(ALARMID x, ALARMID y)
        {
            return (x.val != y.val);
        }
        public static bool operator ==(ALARMID x, ALARMID y)
        {
            return (x.val == y.val);
        }
        public override bool Equals(object o)
        {
            // Only a boxed ALARMID can match, so null or a boxed Guid of the same value gives
            // false.
            return o is ALARMID && this == (ALARMID)o;
        }
        public override int GetHashCode()
        {
            return val.GetHashCode();
        }
    }
}
