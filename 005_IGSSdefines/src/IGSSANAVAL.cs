/*
 * Wraps a double as an analog value, and every conversion from double flushes magnitudes below
 * 2.23e-308 to zero. The arithmetic operators return through that conversion, so their results are
 * flushed too. Comparisons, equality and hashing act on the raw double. realtoc formats the value
 * into a fixed-width field through realtocEx, which chooses a decimal, exponent, integer, hex,
 * octal or binary layout and reads one static flag shared by all values.
 */
using System;
using System.Runtime.Serialization.Formatters;
using System.Globalization;

namespace IGSSdefines
{
    /// <summary>
    /// Description of IGSSANAVAL.
    /// </summary>
    [Serializable]

    public struct IGSSANAVAL
    {
        /// <summary>
        /// Shared by every IGSSANAVAL and starts true; realtocEx consults it only for decimal
        /// values strictly between -1 and 1.
        /// </summary>
        private static bool bPrefixZero = true;
        /// <summary>
        /// Sets the flag and returns its previous value, so a caller can restore it afterwards.
        /// </summary>
        private static bool bSetPrefixZero(bool b)
        {
            bool ret = bPrefixZero;
            bPrefixZero = b;
            return ret;
        }

        /// <summary>
        /// Caps digit counts in the octal and binary layouts.
        /// </summary>
        internal static int min(int x, int y)
        {
            if (x > y) return y;
            return x;
        }

        private double val;

        public double Value
        {
            get { return val; }
            set { val = value; }
        }

        public static implicit operator IGSSANAVAL(double d)
        {
            double p = d;
            // Example: 1e-310 and -1e-310 both become 0, while 2.23e-308 itself, zero, NaN and the
            // infinities pass unchanged.
            if (p < 0 && p > -2.23e-308)
                p = 0;
            if (p > 0 && p < 2.23e-308)
                p = 0;
            IGSSANAVAL ana = new IGSSANAVAL();
            ana.Value = p;
            return ana;
        }

        public static implicit operator double(IGSSANAVAL d)
        {
            return (d.Value);
        }

        public static IGSSANAVAL operator -(IGSSANAVAL x, IGSSANAVAL y)
        {
            return (IGSSANAVAL)(x.Value - y.Value);
        }

        /// <summary>
        /// Returns the decremented value. The compiler assigns it back to the variable.
        /// </summary>
        public static IGSSANAVAL operator --(IGSSANAVAL x)
        {
            // x is a copy of the operand, so only the returned value carries the decrement.
            x.Value--;
            return (IGSSANAVAL)x.Value;
        }

        public static IGSSANAVAL operator +(IGSSANAVAL x, IGSSANAVAL y)
        {
            return (IGSSANAVAL)(x.Value + y.Value);
        }

        public static bool operator !=(IGSSANAVAL x, IGSSANAVAL y)
        {
            return x.Value != y.Value;
        }

        public static bool operator ==(IGSSANAVAL x, IGSSANAVAL y)
        {
            return x.Value == y.Value;
        }

        public static bool operator >(IGSSANAVAL x, IGSSANAVAL y)
        {
            return x.Value > y.Value;
        }

        public static bool operator >=(IGSSANAVAL x, IGSSANAVAL y)
        {
            return x.Value >= y.Value;
        }

        public static bool operator <=(IGSSANAVAL x, IGSSANAVAL y)
        {
            return x.Value <= y.Value;
        }

        public static bool operator <(IGSSANAVAL x, IGSSANAVAL y)
        {
            return x.Value < y.Value;
        }

        public static IGSSANAVAL operator *(IGSSANAVAL x, IGSSANAVAL y)
        {
            return (IGSSANAVAL)(x.Value * y.Value);
        }

        public static IGSSANAVAL operator /(IGSSANAVAL x, IGSSANAVAL y)
        {
            // A zero divisor throws instead of giving an infinity or NaN; a NaN divisor is not
            // equal to zero and passes.
            if (y.Value != 0d)
            {
                return (IGSSANAVAL)(x.Value / y.Value);
            }
            else
            {
                throw new ArgumentException("IGSSANAVAL: cannot divide by zero");
            }
        }

        public bool IsNaN()
        {
            return Double.IsNaN(this.Value);
        }

        public bool IsInfinite()
        {
            return Double.IsInfinity(val);
        }

        public static IGSSANAVAL NaN
        {
            get
            {
                return (IGSSANAVAL)Double.NaN;
            }
        }

        /// <summary>
        /// The empty value is plain zero, not NaN.
        /// </summary>
        public static IGSSANAVAL GetEmpty()
        {
            return (IGSSANAVAL)0D;
        }

        #region Added due to .Net 2.0 compleining over equals and GetHashCode when equality operator ==!= is overloaded
       

        /// <summary>
        /// Returns false for null or for a foreign type. NaN never equals itself here.
        /// </summary>
        public override bool Equals(Object o)
        {
            return o is IGSSANAVAL && this == (IGSSANAVAL)o;
        }

        public override int GetHashCode()
        {
            return val.GetHashCode();
        }

        #endregion

        public static int ToInt32(IGSSANAVAL x)
        {
            // Convert.ToInt32 rounds to the nearest integer with halves going to even (2.5 gives
            // 2, 3.5 gives 4) and throws OverflowException for NaN or values outside the int
            // range.
            return System.Convert.ToInt32(x.Value);
        }

        public static IGSSDIGVAL av2dv(IGSSANAVAL avVal)
        {
            // The sign is dropped before rounding, so -3.6 becomes 4.
            IGSSDIGVAL r2 = System.Convert.ToUInt32(System.Math.Abs(avVal.Value));
            return r2;
        }

        public static IGSSANAVAL avMntType(MNTTYPE mType)
        {
            // Offsets the enum value by 10, so a MNTTYPE whose value is 3 yields 13.
            return (IGSSANAVAL)((int)mType + 10);
        }

        public override string ToString()
        {
            // Uses current-culture formatting, so the decimal separator follows the thread
            // culture.
            return val.ToString(System.Globalization.CultureInfo.CurrentCulture);
        }

        private string realtocEx(int len, int ndec, NUMFMT numFmt, bool bZeroPad, bool bPrefixType)
        {
            string ret = "";
            // NaN prints as "???" padded on the right to len characters.
            if (this.IsNaN())
            {
                ret = "???";
                ret = ret.PadRight(len);
            }
            else
            {
                // A negative ndec forces exponent form with len - 8 decimals, right-aligned in len
                // - 1 characters; len 16, for example, uses format "e8".
                if (ndec < 0)
                {
                    System.String fmt = "e" + (len - 8).ToString();
                    ret = this.val.ToString(fmt);
                    ret = ret.PadLeft(len - 1);
                }
                else
                {
                    switch (numFmt)
                    {
                        case NUMFMT.DECIMAL:
                            // Example: len 8, ndec 2 and value 3.14159 give "3.14", which is
                            // padded to "   3.14" (len - 1 = 7 characters).
                            System.String fmt = "f" + ndec.ToString();
                            ret = this.val.ToString(fmt);
                            if (ret.Length > len)
                            {
                                // Falls back to general format with len - 6 significant digits.
                                // Example: 123456789 with len 8 and ndec 2 gives "123456789.00",
                                // which is too long, so "g2" gives "1.2E+08". If even that exceeds
                                // len, the field shows "****".
                                fmt = "g" + (len - 6).ToString();
                                ret = this.val.ToString(fmt);
                                if (ret.Length > len)
                                {
                                    ret = "****";
                                }
                            }
                            ret = ret.PadLeft(len - 1);
                            break;
                        case NUMFMT.EXPONENT:
                            fmt = "e" + (len - 8).ToString();
                            ret = this.val.ToString(fmt);
                            ret = ret.PadLeft(len);
                            break;
                        case NUMFMT.INTEGER:
                            // Three characters are kept for the "&&D" prefix. Example: len 6,
                            // prefix and zero pad with value 7 give "d3" and "&&D007"; without
                            // zero pad the result is "&&D7". The result is not padded to len, and
                            // the value is truncated to int.
                            int longlen = len - (bPrefixType ? 3 : 0);
                            fmt = "d" + (bZeroPad ? longlen : 1).ToString();
                            ret = System.String.Concat(bPrefixType ? "&&D" : "", ((int)this.val).ToString(fmt));
                            break;
                        case NUMFMT.HEX:
                            longlen = len - (bPrefixType ? 3 : 0);
                            // Same layout in lowercase hex: 255 with len 6, prefix and zero pad
                            // gives "&&H0ff".
                            fmt = "x" + (bZeroPad ? longlen : 1).ToString();
                            ret = System.String.Concat(bPrefixType ? "&&H" : "", ((int)this.val).ToString(fmt));
                            break;
                        case NUMFMT.OCTAL:
                            // Digits are written right to left into a blank buffer len characters
                            // wide, at most 11 of them and at most len minus the prefix room.
                            uint uval = (uint)this.val;
                            char[] buf = new char[len];
                            int i;
                            for (i = 0; i < buf.Length; i++) buf[i] = ' ';
                            i = 0;
                            while (i < IGSSANAVAL.min(len - (bPrefixType ? 3 : 0), 11))
                            {
                                buf[len - 1 - i] = (uval % 8).ToString()[0];
                                uval /= 8;
                                i++;
                            }
                            // Leading zeros inside the digit area become blanks. An all-zero value
                            // keeps its last digit.
                            if (!bZeroPad)
                            {
                                // Example: value 10, len 8, prefix and no zero pad. Five digits
                                // give "   00012", and blanking from index 3 gives "      12"; the
                                // prefix step then finds index 6 and writes "   &&O12".
                                i = len - IGSSANAVAL.min(len - (bPrefixType ? 3 : 0), 11);
                                while (i < len - 1 && buf[i] == '0')
                                {
                                    buf[i] = ' ';
                                    i++;
                                }
                            }
                            if (bPrefixType)
                            {
                                // The prefix fills the three cells just left of the first
                                // non-blank digit.
                                i = 0;
                                while (buf[i] == ' ' && i < len) i++;
                                buf[i - 3] = '&';
                                buf[i - 2] = '&';
                                buf[i - 1] = 'O';
                            }
                            ret = new string(buf);
                            break;
                        case NUMFMT.BINARY:
                            // Same scheme with one character per bit, up to 32 bits. Value 5 with
                            // len 8 and no prefix or zero pad gives "00000101", then "     101".
                            uint bval = (uint)this.val;
                            char[] buf2 = new char[len];
                            int j;
                            for (j = 0; j < buf2.Length; j++) buf2[j] = ' ';
                            j = 0;
                            while (j < IGSSANAVAL.min(len - (bPrefixType ? 3 : 0), 32))
                            {
                                buf2[len - 1 - j] = ((bval & (1 << j)) != 0) ? '1' : '0';
                                j++;
                            }
                            if (!bZeroPad)
                            {
                                j = len - IGSSANAVAL.min(len - (bPrefixType ? 3 : 0), 32);
                                while (j < len - 1 && buf2[j] == '0')
                                {
                                    buf2[j] = ' ';
                                    j++;
                                }
                            }
                            if (bPrefixType)
                            {
                                j = 0;
                                while (buf2[j] == ' ' && j < len) j++;
                                buf2[j - 3] = '&';
                                buf2[j - 2] = '&';
                                buf2[j - 1] = 'B';
                            }
                            ret = new string(buf2);
                            break;
                    }
                    if (numFmt == NUMFMT.DECIMAL && !bPrefixZero && val < 1d && val > -1d)
                    {
                        ret.Replace("-0.", " -");
                        ret.Replace("0.", " .");
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// Decimal layout with no zero padding and no prefix; realtocEx shows how len and ndec
        /// shape the text.
        /// </summary>
        public string realtoc(int len, int ndec)
        {
            return this.realtocEx(len, ndec, NUMFMT.DECIMAL, false, false);
        }
    }
}
