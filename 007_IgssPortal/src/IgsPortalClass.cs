/// <summary>
/// Declares the named choices, as enums, and one struct of per-series graph settings; nothing here
/// has behavior, and every enum numbers its members from zero in declaration order, with
/// CONFIGPANEL sitting outside the namespace.
/// </summary>
public enum CONFIGPANEL
{
    TAGS,
    QUICK,
}

namespace IgssPortal
{
    /// <summary>
    /// A default instance has every int field at zero and SHOWENAME null.
    /// </summary>
    public struct DbGraphInfo
    {
        public int OAN;
        public int SHOWOAN;
        public string SHOWENAME;
        public int ATOM;
        public int YMIN;
        public int YMAX;
        public int COLOR;
        public int STEPS;
    }

    public enum ACTOPTIONS
    {
        UTC,
        WIDE,
    }

    /// <summary>
    /// Shares member names with ACTOPTIONS but is a separate type, so values need an explicit cast
    /// between them.
    /// </summary>
    public enum ASTOPTIONS
    {
        UTC,
        WIDE,
    }

    public enum DMYOPTIONS
    {
        DETAILS,
        WIDE,
    }

    public enum DMYPERIODE
    {
        DAY,
        WEEK,
        MONTH,
        QUARTER,
        YEAR,
    }
    public enum EVTTYPE
    {
        LOG,
        BCL,
        ALM,
        ALMBEG,
        ALMACK,
        ALMEND,
        USR
    }
    public enum MREEDITCMD
    {
        OK,
        NEXT,
        PREV,
        CANCEL,
    }
    public enum OPENBY
    {
        NAME,
        GROUP,
        DIAGRAM,
        REPFMT,
        USERLIST,
        GRAPH
    }
    public enum REPTYPE
    {
        DMY,
        ACT,
        AST
    }
    public enum USERLISTACTION
    {
        GETSEL,
        GETALL,
        DELSEL,
        DELALL,
    }

    // IGS Portal COMMAND
    internal enum DEFAULTCOMMAND
    {
        NONE,
        LOGIN,
        CONFIGQUICK,
    }

    public enum ASTMODE
    {
        PERIODE,
        DAY,
        WEEK,
        MONTH
    }
}
