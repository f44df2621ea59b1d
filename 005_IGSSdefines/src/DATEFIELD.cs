/*
 * Holds a begin and an end IGSSTIME as one serializable value.
 */
using System;

namespace IGSSdefines
{
    [Serializable]
    public struct DATEFIELD
    {
        public IGSSTIME begSysTime;
        public IGSSTIME endSysTime;
    }
}
