/*
 * Bundles a node, a data group and an offset into one serializable struct.
 */
using System;

namespace IGSSdefines
{
    [Serializable]
    public struct CLADDR
    {
        public DRVNODE node;
        public DRVDATAGROUP db;
        public DRVOFFSET woffs;
    }
}
