/*
 * Criteria comparing an atom with another atom (0 to 3) or with a value (4 to 7), plus change and
 * output tests.
 */
namespace IGSSdefines
{
    public enum EVENTCRITTYPE
    {
        ATOM_EQ_ATOM = 0,
        ATOM_GT_ATOM = 1,
        ATOM_LT_ATOM = 2,
        ATOM_NE_ATOM = 3,
        ATOM_EQ_VALUE = 4,
        ATOM_GT_VALUE = 5,
        ATOM_LT_VALUE = 6,
        ATOM_NE_VALUE = 7,
        ATOM_CHANGED = 8,
        ATOM_OUTPUT = 9
    };
}
