/*
 * Message box icon choices numbered 0 to 8 alphabetically, with None being 5.
 */
namespace IGSSdefines
{
    public enum IgssMsgBoxIcons
    {
        Asterisk = 0,
        Error = 1,
        Exclamation = 2,
        Hand = 3,
        Information = 4,
        None = 5,
        Question = 6,
        Stop = 7,
        Warning = 8
    }
}
