/*
 * Filter criteria codes starting at 1, so a zeroed value is not a member; date tests appear both
 * plainly named and again with a DATE_ prefix, each with its own value.
 */
using System;

namespace IGSSdefines
{
    [Serializable]
    public enum FILTERCRITERIA
    {
        SINGLEDATE = 1,
        DOUBLEDATE = 2,
        YESTERDAY = 3,
        TODAY = 4,
        INTHELAST = 5,
        GREATERTHAN = 6,
        LESSTHAN = 7,
        EQUALTO = 8,
        NOTEQUALTO = 9,
        ISBETWEEN = 10,
        BEGINSWITH = 11,
        ISEXACTLY = 12,
        DATE_ON = 13,
        DATE_BETWEEN = 14,
        DATE_YESTERDAY = 15,
        DATE_TODAY = 16,
        DATE_THELAST = 17
    };
}
