/*
 * Dialog outcomes numbered 0 to 7 in alphabetical order, None being 4.
 */
namespace IGSSdefines
{
    public enum IgssDlgResult
    {
        Abort = 0,
        Cancel = 1,
        Ignore = 2,
        No = 3,
        None = 4,
        OK = 5,
        Retry = 6,
        Yes = 7
    }
}
