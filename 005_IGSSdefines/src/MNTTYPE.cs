/*
 * Five type codes from 0 to 4; NONE is the highest, not zero.
 */
namespace IGSSdefines
{
    public enum MNTTYPE
    {
        PERIODE = 0x0000,
        COUNT = 0x0001,
        USEDTIME = 0x0002,
        CHANGES = 0x0003,
        NONE = 0x0004
    }
}
