using System;

namespace RmsMenu
{
    /// <summary>
    /// Help page names of the RMS menu, topics of the help file that DBAccess.ShowFormHelp opens.
    /// </summary>
    class Defines
    {
        public static string HELP_RUN_IGSS_RMSREPORT = "Running an RMS report.htm";
        public static string HELP_DESIGN_IGSS_RMSREPORT = "Designing an RMS report.htm";
        public static string HELP_DESIGNER = "Report designer.htm";
        public static string HELP_INPUTPAGE = "Select template.htm";
        public static string HELP_OUTPUTPAGE = "Filename and Location.htm";
        public static string HELP_SELECT_SEC = "Select sections.htm";
        public static string HELP_SELECT_DESIGN = "Select design.htm";
        public static string HELP_REPORT_FORMAT = "Report format.htm";
    }
}
