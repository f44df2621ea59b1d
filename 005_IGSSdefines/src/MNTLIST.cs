/*
 * Field codes running consecutively from 0x01 to 0x11, that is 1 to 17; they are plain sequential
 * numbers, so OR-ing two of them yields another member rather than a combination.
 */
namespace IGSSdefines
{
    public enum MNTLIST
    {
        ELEM_NAME = 0x0001,
        AREA_NAME = 0x0002,
        MNT_TYPE = 0x0003,
        COMPSD = 0x0004,
        ACTIVD = 0x0005,
        ACKEDD = 0x0006,
        COMPLD = 0x0007,
        VALUE = 0x0008,
        PCT = 0x0009,
        COMPST = 0x000A,
        ACTIVT = 0x000B,
        ACKEDT = 0x000C,
        COMPLT = 0x000D,
        TITLE = 0x000E,
        ALMNO = 0x000F,
        ATXT = 0x0010,
        OBJDESCR = 0x0011
    }
}
