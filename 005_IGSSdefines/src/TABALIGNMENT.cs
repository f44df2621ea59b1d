/*
 * Four sides with implicit values: Left 0, Right 1, Top 2, Bottom 3.
 */
namespace IGSSdefines
{
    public enum TABALIGNMENT
    {
        Left,
        Right,
        Top,
        Bottom
    }
}
