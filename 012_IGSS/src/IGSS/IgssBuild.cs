/*
 * Holds a three-part version as Int32 fields: major, minor and build number.
 */
using System;

namespace IGSS
{
    public struct IgssBuild
    {
        public Int32 Major;
        public Int32 Minor;
        public Int32 BuildNumber;
    }
}
