/*
 * Time unit codes from seconds (1) to years (7), zero meaning unknown.
 */
namespace IGSSdefines
{
    public enum PERIODE
    {
        UNKNOWN = 0,
        SEC = 1, MIN = 2,
        HOUR = 3,
        DAY = 4,
        WEEK = 5,
        MONTH = 6,
        YEAR = 7
    };
}
