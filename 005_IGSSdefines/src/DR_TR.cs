/*
 * Four named codes with values 0 to 3, NONE being the last.
 */
namespace IGSSdefines
{
    public enum DR_TR
    {
        RED = 0,
        TOT = 1,
        ITOT = 2,
        NONE = 3
    }
}
