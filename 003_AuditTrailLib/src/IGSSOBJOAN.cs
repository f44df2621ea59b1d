namespace AuditTrailLib
{
    /// <summary>
    /// From Configuration Interface, OBJOAN type
    /// </summary>
    public struct IGSSOBJOAN
    {
        private int val;

        /// <summary>
        /// core value - the real number
        /// IGSSOBJOAN is supposed to be transparent to the signed 32 bit numbers
        /// </summary>
        public int Value
        {
            get
            {
                return val;
            }

            set
            {
                val = value;
            }
        }

        //+Compares
        public static bool operator !=(IGSSOBJOAN x, IGSSOBJOAN y)
        {
            return !(x.val == y.val);
        }
        public static bool operator ==(IGSSOBJOAN x, IGSSOBJOAN y)
        {
            return (x.val == y.val);
        }
        //-Compares

        /// <summary>
        /// convert to int
        /// </summary>
        /// <param name="g"></param>
        /// <returns></returns>
        public static implicit operator int(IGSSOBJOAN g)
        {
            return g.val;
        }

        /// <summary>
        /// convert from int
        /// </summary>
        public static implicit operator IGSSOBJOAN(int g)
        {
            IGSSOBJOAN t = new IGSSOBJOAN();
            t.Value = g;
            return t;
        }

        //+Required for transparency
        public override bool Equals(object o)
        {
            // Only a boxed IGSSOBJOAN with the same value compares equal. A boxed int with that
            // value does not.
            return (o != null && (typeof(IGSSOBJOAN) == o.GetType()) && (this == (IGSSOBJOAN)o));
        }
        public override int GetHashCode()
        {
            // Uses the int's hash, so values that compare equal also hash the same.
            return val.GetHashCode();
        }
        public override string ToString()
        {
            return val.ToString();
        }

        //-Required for transparency

    }
}
