/*
 * Shared constants: row and column pairs for cells in a hidden worksheet, and the file names of
 * help pages; all are public static fields without readonly, so any code can reassign them.
 */
using System;

namespace RMS
{
    /// <summary>
    /// Every member is static, so the empty public constructor is never needed to reach them.
    /// </summary>
    class Defines
    {
        public Defines()
        {
        }

        // Col & Row Numbers in Hidden Worksheet to record XML
        public static int XML_EVENT_ROW = 2;
        public static int XML_IGSS_NONIGSS_ROW = 3;

        /// <summary>
        /// All the list settings sit on row 1 in distinct columns 2, 3, 4, 6, 7 and 10; a changed
        /// column should stay clear of the others so that no two settings share a cell.
        /// </summary>
        public static int XML_EXPRESSION_LIST_COL = 4;
        public static int XML_EXPRESSION_LIST_ROW = 1;

        public static int XML_EVENT_LIST_COL = 3;
        public static int XML_EVENT_LIST_ROW = 1;

        public static int XML_EXPRESSION_COL = 10;
        public static int XML_EXPRESSION_ROW = 1;

        public static int XML_FILELOCATION_COL = 6;
        public static int XML_FILELOCATION_ROW = 1;

        public static int XML_LASTACCESS_COL = 2;
        public static int XML_LASTACCESS_ROW = 1;

        public static int XML_SHEET_TO_OUTPUT_COL = 7;
        public static int XML_SHEET_TO_OUTPUT_ROW = 1;

        /***********Constants to Record the Help XML File Name *********************/
        public static string HELP_ACTIONSPANE = "ActionsPane.htm";
        public static string HELP_ADDOTHER="Add other.htm";
        public static string HELP_DATAEXTRACTION = "Data extraction.htm";
        public static string HELP_PREVIEWOUTPUT = "Preview of output.htm";
        public static string HELP_DEFAULTFOLDER = "Select default folder for reports.htm";
        public static string HELP_ADDEVENT = "Add object to event.htm";
        public static string HELP_EXPORTREPORT = "Export report.htm";
        public static string HELP_EXPORTOPTION = "option.htm";
        public static string HELP_ADDEXPRESSION = "Add object for expression.htm";
        public static string HELP_DATAEXTRACTIONPARAM = "Data extraction parameter.htm";
        public static string HELP_OBJECTPROPERTIES = "Object properties.htm";
        /// <summary>
        /// Differs from HELP_SHEETTOOUTPUT only in letter case, so both name the same file on a
        /// case-insensitive file system.
        /// </summary>
        public static string HELP_OUTPUTTOSHEET = "Sheets to output.htm";
        public static string HELP_REPORTEVENTLIST = "Report event list.htm";
        public static string HELP_EXPRESSION = "Expression.htm";
        public static string HELP_FILENAMEANDLOCATION = "Filename and Location.htm";
        public static string HELP_SHEETTOOUTPUT = "Sheets to Output.htm";
        public static string HELP_REPORTWIZARD = "Report wizard.htm";
        public static string HELP_ASSOCIATEEVENT = "AssociateEvent.htm";
        public static string HELP_PREVIEWREPORT = "preview report.htm";
        public static string HELP_PRINTREPORT = "print report.htm";
        /***********End Constants to Record the Help XML File Name ******************/
    }
}
