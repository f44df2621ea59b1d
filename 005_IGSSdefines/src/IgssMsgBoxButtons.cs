/*
 * Button sets for a message box, numbered 0 to 5 alphabetically.
 */
namespace IGSSdefines
{
    public enum IgssMsgBoxButtons
    {
        AbortRetryIgnore = 0,
        OK = 1,
        OKCancel = 2,
        RetryCancel = 3,
        YesNo = 4,
        YesNoCancel = 5
    }
}
