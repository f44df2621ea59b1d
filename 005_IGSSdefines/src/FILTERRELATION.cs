/*
 * Filter joining modes: none as zero, then AND and OR.
 */
using System;

namespace IGSSdefines
{
    [Serializable]
    public enum FILTERRELATION
    {
        NONE = 0,
        ANDED = 1,
        ORED = 2,
    };
}
