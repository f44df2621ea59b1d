/*
 * Four record change states numbered 0 to 3; CLEAN is zero and so the default.
 */
namespace IGSSdefines
{
    public enum ESTATE
    {
        CLEAN = 0,
        UPDATED = 1,
        INSERTED = 2,
        DELETED = 3
    };
}
