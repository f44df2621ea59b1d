/*
 * Three theme values, 0 to 2; the default value is Blue.
 */
namespace IGSSdefines
{
    public enum APPTHEME
    {
        Blue = 0,
        Black = 1,
        Silver = 2
    }
}
