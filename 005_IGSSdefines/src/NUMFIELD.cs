using System;

namespace IGSSdefines
{
    /// <summary>
    /// Serializable numeric range given by a begin value and an end value.
    /// </summary>
    [Serializable]
    public struct NUMFIELD
    {
        public IGSSANAVAL begVal;
        public IGSSANAVAL endVal;
    }
}
