/*
 * Text kind codes from 0 to 11; FREE is zero and thus the default value.
 */
namespace IGSSdefines
{
    public enum TXTTYPE
    {
        FREE = 0,
        DESCRIPTOR = 1,
        FILEPATH = 2,
        DIGSTATE = 3,
        DIGCOMMAND = 4,
        OBJECTNAME = 5,
        OBJECTDESCR = 6,
        TABLEINDEX = 7,
        UNIT = 8,
        DRIVERCFG = 9,
        DESCRNAME = 10,
        CMDLINE = 11
    }
}
