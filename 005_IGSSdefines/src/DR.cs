/*
 * Modes 1 to 7; MAXDRMODE shares DIF's value 7, the highest one.
 */
namespace IGSSdefines
{
    public enum DR
    {
        AVG = 1,
        MIN = 2,
        MAX = 3,
        SUM = 4,
        ACT = 5,
        CHG = 6,
        DIF = 7,
        MAXDRMODE = 7
    }
}
