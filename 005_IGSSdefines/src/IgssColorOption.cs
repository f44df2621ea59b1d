/*
 * Three colour modes with implicit values 0, 1 and 2.
 */
namespace IGSSdefines
{
    public enum IgssColorOption
    {
        ICO_STANDARD = 0,
        ICO_TRANSPARENT,
        ICO_INVALID
    }
}
