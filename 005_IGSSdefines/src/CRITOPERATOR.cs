/*
 * Operators that join criteria; the default value 0 is CROP_NONE.
 */
namespace IGSSdefines
{
    public enum CRITOPERATOR
    {
        CROP_NONE = 0,
        CROP_AND = 1,
        CROP_OR = 2
    }
}
