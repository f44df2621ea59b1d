/*
 * Serializable entry kinds numbered 1 to 4; 0 names no member.
 */
using System;

namespace IGSSdefines
{
    [Serializable]
    public enum COMBOENTRYTYPE
    {
        STRING = 1,
        TYPE = 2,
        DATE = 3,
        VALUE = 4
    }
}
