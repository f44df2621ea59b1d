/*
 * Starts the RMS menu in one of two ways: with no arguments it opens a Windows Forms control
 * panel, and with arguments it generates a report from the command line. In command-line mode Main
 * scans 3 to 5 switches and validates them in order. The bIsCmdLine flag records pass or fail, and
 * strArgument holds the error text. Main then hands an RMS file path and an '@'-joined argument
 * string to one ReportType output method. The static Validation class turns switch text into
 * values: GetArgString strips the switch prefix, and GetFormatDate either parses an absolute date
 * or, for text starting with '$', builds a date relative to today's midnight through CreateDate
 * and its helpers. These helpers report failure by writing to a ref error string instead of
 * throwing, so each caller checks that string before using the returned date.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Threading;

namespace RmsMenu
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        
        static void Main()
        {
            // Copies the startup thread culture into the culture fields of both utility classes,
            // but only when each is still null, so a value set earlier is kept.
            if (RmsMenuUtilities.currentCulture == null)
            {
                RmsMenuUtilities.currentCulture = Thread.CurrentThread.CurrentCulture;
            }
            if (RMS.Utilities.currentCulture == null)
                RMS.Utilities.currentCulture = Thread.CurrentThread.CurrentCulture;

            string[] args;
            // bSaveModify is never changed in this method, so every report argument string built
            // below ends in False.
            bool bSaveModify = false;

            // Element 0 of GetCommandLineArgs is the program path, which is why user arguments are
            // counted as args.Length-1 and the loop below starts at 1.
            args = Environment.GetCommandLineArgs();

            // With no user arguments the final else branch opens the control panel window instead
            // of generating a report.
            if (args != null && args.Length > 1)
            {
                // Only 3, 4 or 5 user arguments are handled here; fewer gives 'Argument missing!'
                // and more gives 'invalid arguments' in the branches at the end.
                if (args.Length-1 >= 3 && args.Length-1 <= 5)
                {
                    Console.WriteLine("RmsMenu Start");

                    bool bShowExcel = false;
                    // bHidden stays false and is passed unchanged to ShowExcel.
                    bool bHidden = false;
                    string strFromDate = "";
                    string strToDate = "";
                    DateTime sFromDate = new DateTime(); 
                    DateTime sToDate = new DateTime(); 
                    DateTime currentDate = new DateTime(); 
                    string strRmsPath = "";
                    string strCmdLnArgument = "";
                    string strReportArgument = "";
                    string strOutPut = "";
                    string strArgument = "";
                    // bIsCmdLine starts true, and each validation step below runs only while it is
                    // still true, so the first failing step decides the message in strArgument.
                    bool bIsCmdLine = true;

                    bool bIncorrect = false;
                    // bSelFile records that one of -v, -p or -h was already seen, so a second one
                    // can set bIncorrect.
                    bool bSelFile = false;
                    //Console check
                    for (int i = 1; i < args.Length; i++)
                    {
                        string strTitle = "";
                        string strArg = args[i];
                        // A switch is identified by its first three characters, so value switches
                        // carry their value directly after the prefix, as in -sd$-7. Two-letter
                        // switches such as -v only match when the argument is exactly those two
                        // characters, because a longer argument yields a three-character title
                        // that no case lists.
                        if (strArg.Length > 3)
                            strTitle = strArg.Substring(0, 3);
                        else
                            strTitle = strArg;
                        switch (strTitle)
                        {
                            case "-k":
                                break;
                            // -lt and -ut set the bShowExcel flag that becomes the fourth '@'
                            // field; if both are given, the later one wins.
                            case "-lt":
                                bShowExcel = false;
                                break;
                            case "-ut":
                                bShowExcel = true;
                                break;
                            case "-sd":
                                // Only the text after the three-character prefix is kept; an
                                // argument that is just -sd leaves the value empty, which the
                                // validation below reports as missing.
                                strFromDate = Validation.GetArgString(strArg);
                                break;
                            case "-ed":
                                strToDate = Validation.GetArgString(strArg);
                                break;
                            case "-ex":
                                // -ex names the RMS file, which is later checked for invalid
                                // characters, existence and ReportType.UpdateApplicationManifest.
                                strRmsPath = Validation.GetArgString(strArg);
                                break;
                            case "-v":
                                // The three output switches are mutually exclusive: the first one
                                // sets strOutPut, and any later one sets bIncorrect, whose message
                                // replaces others after the missing-argument checks.
                                if (!bSelFile)
                                {
                                    strOutPut = "Preview";
                                    bSelFile = true;
                                }
                                else
                                    bIncorrect = true;
                                break;
                            case "-p":
                                if (!bSelFile)
                                {
                                    strOutPut = "Print";
                                    bSelFile = true;
                                }
                                else
                                    bIncorrect = true;
                                break;
                            case "-h":
                                if (!bSelFile)
                                {
                                    strOutPut = "Html";
                                    bSelFile = true;
                                }
                                else
                                    bIncorrect = true;
                                break;
                            default:
                                break;
                        }
                        // Only the argument at position 5 is judged here. When five user arguments
                        // are given and the fifth title is not one of these eight, -k included,
                        // the command line is rejected with 'Invalid arguments'. Unknown titles at
                        // positions 1 to 4 fall through the switch without effect.
                        if (strTitle == "-lt" || strTitle == "-ut" || strTitle == "-sd" || strTitle == "-ed" || strTitle == "-ex" || strTitle == "-v" || strTitle == "-p" || strTitle == "-h")
                        {
                            if (i == 5)
                                bIsCmdLine = true;
                        }
                        else if (!(strTitle == "-lt" && strTitle == "-ut" && strTitle == "-sd" && strTitle == "-ed" && strTitle == "-ex" && strTitle == "-v" && strTitle == "-p" && strTitle == "-h"))
                        {
                            if (i == 5)
                            {
                                strArgument = "Invalid arguments";
                                bIsCmdLine = false;
                            }
                        }
                    }
                    //Validation
                    if (bIsCmdLine)
                    {
                        // These checks form an else-if chain, so only the first missing item is
                        // reported, -sd before -ex. -ed is optional, and a missing output switch
                        // defaults to Show, the direct-to-Excel branch below.
                        if (strFromDate == "")
                        {
                            strArgument = "-sd argument missing";
                            bIsCmdLine = false;
                        }
                        else if (strRmsPath == "")
                        {
                            strArgument = "-ex argument missing";
                            bIsCmdLine = false;
                        }
                        else if (strOutPut == "")
                        {
                            if (!bSelFile)
                            {
                                strOutPut = "Show";
                                bSelFile = true;
                            }
                            else
                                bIncorrect = true;
                        }
                    }
                    // bIncorrect is checked even when an earlier step failed, and its message then
                    // replaces that one.
                    if (bIncorrect)
                    {
                        strArgument = "-v or -p or -h only one argument should be entered";
                        bIsCmdLine = false;
                    }
                    //Orginal From Date
                    if (bIsCmdLine && strFromDate != "")
                    {
                        // strArgument is empty on entry here because every earlier failure also
                        // cleared bIsCmdLine, so a non-empty value after the call means the date
                        // text was rejected. Example: -sd$-7 gives midnight seven days before
                        // today.
                        sFromDate = Validation.GetFormatDate(strFromDate, ref strArgument);
                        if (strArgument != "")
                        {
                            strArgument = "-sd :" + strArgument;
                            bIsCmdLine = false;
                        }
                    }
                    //Orginal To Date
                    if (bIsCmdLine)
                    {
                        if (strToDate != "")
                        {
                            sToDate = Validation.GetFormatDate(strToDate, ref strArgument);
                            if (strArgument != "")
                            {
                                strArgument = "-ed :" + strArgument;
                                bIsCmdLine = false;
                            }
                        }
                        else
                        {
                            // Without -ed the range ends at today's midnight, so -sd$-7 alone
                            // covers the previous seven whole days.
                            currentDate = DateTime.Now;
                            sToDate = new DateTime(currentDate.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
                        }
                    }
                    //Compare From and To dates
                    if (bIsCmdLine)
                    {
                        // The end must be strictly later than the start, and equal values fail
                        // too. For example, -sd$+0 without -ed yields two identical midnights and
                        // is rejected.
                        TimeSpan ts = sToDate.Subtract(sFromDate);
                        if (ts.TotalSeconds <= 0)
                        {
                            strArgument = " -sd greater or equal than -ed";
                            bIsCmdLine = false;
                        }
                    }
                    //file path validation
                    if (bIsCmdLine && strRmsPath != "")
                    {
                        // Invalid path characters are checked before File.Exists so that a
                        // malformed path gets its own message.
                        if (strRmsPath.IndexOfAny(Path.GetInvalidPathChars()) != -1)
                        {
                            strArgument = "Invalid file path: " + strRmsPath;
                            bIsCmdLine = false;
                        }
                        else if (!File.Exists(strRmsPath))
                        {
                            strArgument = "File doesn't exists: " + strRmsPath;
                            bIsCmdLine = false;
                        }
                    }
                    // To check given file is RMS File
                    if (bIsCmdLine)
                    {
                        // The file path goes to ReportType.UpdateApplicationManifest. A false
                        // result is reported with the lock/not-RMS message, and a true result lets
                        // the report run.
                        if (ReportType.UpdateApplicationManifest(strRmsPath))
                        {
                            bIsCmdLine = true;
                        }
                        else
                        {
                            strArgument = "Lock violation in file/selected file is not RMS file";
                            bIsCmdLine = false;
                        }
                    }
                    //Calling Methods
                    if(bIsCmdLine)
                    {
                        ReportType clsStatus = new ReportType();
                        // The static ReportType.bStandardReport flag is cleared before any report
                        // method is called.
                        ReportType.bStandardReport = false;
                        // Each date becomes the short date followed by H:M:S with no zero padding,
                        // so midnight prints as 0:0:0. The short date follows the current thread
                        // culture, and the start and end parts are joined by '@'.
                        strCmdLnArgument = sFromDate.ToShortDateString() + " " + sFromDate.Hour.ToString() + ":" + sFromDate.Minute.ToString() + ":" + sFromDate.Second.ToString();
                        strCmdLnArgument = strCmdLnArgument + "@" + sToDate.ToShortDateString() + " " + sToDate.Hour.ToString() + ":" + sToDate.Minute.ToString() + ":" + sToDate.Second.ToString();
                        if (strOutPut == "Print")
                        {
                            Console.WriteLine("Generating Report for print");
                            Console.Write("Please wait few minutes..");

                            // The report argument has five '@'-separated fields: output kind,
                            // start, end, bShowExcel and bSaveModify, with the booleans written as
                            // True or False, for example Print@<start>@<end>@False@False.
                            strReportArgument = "Print@" + strCmdLnArgument + "@" + bShowExcel + "@" + bSaveModify;
                            clsStatus.PrintExcel(strRmsPath, strReportArgument);
                        }
                        else if (strOutPut == "Preview")
                        {
                            strReportArgument = "Preview@" + strCmdLnArgument + "@" + bShowExcel + "@" + bSaveModify;
                            // Only the preview call is wrapped here. An exception from it is shown
                            // in a message box, and execution still reaches the success line
                            // below.
                            try
                            {
                                Console.WriteLine("Generating Report for preview");
                                Console.Write("Please wait few minutes..");
                                clsStatus.PrintPreview(strRmsPath, strReportArgument);
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message);
                            }
                        }
                        else if (strOutPut == "Html")
                        {
                            Console.WriteLine("Generating Report in HTML format");
                            Console.Write("Please wait few minutes..");
                            // The first field is 'HTML' here even though strOutPut holds 'Html'.
                            strReportArgument = "HTML@" + strCmdLnArgument + "@" + bShowExcel + "@" + bSaveModify;
                            clsStatus.GenerateHTML(strRmsPath, strReportArgument);
                        }
                        else if (strOutPut == "Show")
                        {
                            Console.WriteLine("Generating Report in Direct to Excel");
                            Console.Write("Please wait few minutes..");
                            strReportArgument = "Show@" + strCmdLnArgument + "@" + bShowExcel + "@" + bSaveModify;
                            // ShowExcel also receives bHidden, which is always false on this path.
                            clsStatus.ShowExcel(strRmsPath, strReportArgument, bHidden);
                        }
                        // Printed after whichever of the four output branches ran, once validation
                        // passed.
                        Console.WriteLine("Report generated successfully!");
                    }
                    else
                    {
                        // Every validation failure ends here, in one message box holding the
                        // single message left in strArgument.
                        MessageBox.Show(strArgument, "Error");
                    }
                    // strArgument stays empty only when every validation step passed, so it
                    // chooses between the Closed and Aborted console lines.
                    if (strArgument == "")
                    {
                        Console.WriteLine("RmsMenu Closed!");
                    }
                    else
                    {
                        Console.WriteLine("RmsMenu Aborted!");
                    }
                }
                else if (args.Length - 1 < 3)
                {
                    MessageBox.Show("Argument missing!", "Error");
                }
                else if (args.Length - 1 >= 5)
                {
                    // Because 3 to 5 arguments were handled above, this branch is reached for 6 or
                    // more user arguments.
                    MessageBox.Show("invalid arguments", "Error");
                }
            }
            else
            {
                // Visual styles and the text rendering default are set before the control panel
                // form is created and run.
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new RMS_ControlPanel());
            }
        }
    }
    /// <summary>
    /// Holds only static helpers; the empty constructor adds nothing. The date helpers report
    /// errors through a ref string and return a default or unchanged DateTime on failure.
    /// </summary>
    public class Validation
    {
        public Validation()
        {

        }
        /// <summary>
        /// It will remove the argument type
        /// </summary>
        public static string GetArgString(string argument)
        {
            // Drops the first three characters, the switch title, and returns the rest; an
            // argument of three characters or fewer yields an empty string. Example: -sd$-7
            // returns $-7.
            string strArg = "";
            int nPos = 3;
            int nArgCount = argument.Length;
            if (nArgCount > nPos)
            {
                strArg = argument.Substring(nPos, nArgCount - nPos);
            }
            return strArg;
        }
        /// <summary>
        /// To Get Formatted Date
        /// </summary>
        /// <returns>Date time</returns>
        public static DateTime GetFormatDate(string strDateTime, ref string strErrMessage)
        {
            DateTime resDateTime = new DateTime();
            // A leading '$' marks a date relative to today. Anything else is parsed by
            // Convert.ToDateTime under the current thread culture, and a failure logs the
            // exception, sets the message and returns the default DateTime.
            if (strDateTime.StartsWith("$"))
            {
                resDateTime = CreateDate(strDateTime, ref strErrMessage);

            }
            else
            {
                try
                {
                    resDateTime = Convert.ToDateTime(strDateTime);
                }
                catch (Exception e)
                {
                    strErrMessage = "$ symbol missing for date offset";
                    ErrorExceptionDetails.WriteLog(e);
                }
            }


            return resDateTime;
        }
        /// <summary>
        /// To Create Date
        /// </summary>
        public static DateTime CreateDate(string strDateTime, ref string strErrMessage)
        {
            DateTime currentDate = new DateTime();
            // Every relative form starts from today's midnight, which the helpers then shift and
            // optionally give a time.
            currentDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
            if (strDateTime.Length > 0)
            {
                // After '$' is removed and the text trimmed, three forms are accepted. One is a
                // parenthesised anchor such as (MONTH-1), optionally followed by a time. Another
                // is a signed day offset followed by a time, as in -7 08:30:00. The last is a
                // single token that is either HH:MM:SS or a signed day offset.
                strDateTime = strDateTime.Substring(1);
                strDateTime = strDateTime.Trim();
                if (strDateTime.IndexOf("(") != -1)
                {
                    SetCurrentDate(strDateTime, ref currentDate, ref strErrMessage);
                    if (strErrMessage == "")
                    {
                        // The rest after ')' goes to setHMS. Example: '(MONTH-1) 08:00:00' gives
                        // the first day of the previous month at 08:00:00. The leftover '
                        // 08:00:00' keeps its leading space, which Convert.ToInt32 accepts.
                        int nIndexDot = strDateTime.IndexOf(")");
                        int nCount = strDateTime.Length - nIndexDot;
                        strDateTime = strDateTime.Substring(nIndexDot + 1, nCount - 1);
                        if (strDateTime.Length > 0)
                        {
                            currentDate = setHMS(strDateTime, currentDate, ref strErrMessage);
                        }
                    }
                }
                else
                {
                    bool bIsFirst = true;
                    // Splitting on single spaces yields empty tokens for repeated spaces, which
                    // the Length check below skips.
                    string[] strSplitValues = strDateTime.Split(' ');
                    string strAddValue = "";
                    if (strSplitValues.Length >= 2)
                    {
                        foreach (string strValue in strSplitValues)
                        {
                            if (bIsFirst && strValue != "")
                            {
                                // Only the first token is the offset. It must contain '+' or '-',
                                // and GetDays at position 0 returns the whole token after checking
                                // that everything past its first character is digits.
                                string testValue = strValue.Trim();
                                // check wheather operation is + or -
                                if (testValue.IndexOf("+", 0) != -1 || testValue.IndexOf("-", 0) != -1)
                                {
                                    //Compute Add or subtract value
                                    strAddValue = GetDays(strValue, 0, ref strErrMessage);
                                    if (strAddValue == "")
                                    {
                                        strErrMessage = "Invalid add or subtract value";
                                    }
                                }
                                else
                                {
                                    strErrMessage = "Invalid add or subtract value";
                                }
                            }
                            if (strErrMessage != "")
                            {
                                break;
                            }
                            // Every later non-empty token is read as HH:MM:SS on the same date, so
                            // when several are given the last one wins.
                            if (strValue.Length > 0 && !bIsFirst)
                            {
                                currentDate = setHMS(strValue, currentDate, ref strErrMessage);
                            }
                            bIsFirst = false;
                        }
                        if (strErrMessage == "")
                        {
                            // The day offset is applied after the time is set, and AddDays keeps
                            // that time. Example: '-7 08:30:00' gives 08:30:00 on the day seven
                            // days before today.
                            currentDate = AddOrSubDate(currentDate, strAddValue, "DATE", ref strErrMessage);
                        }
                    }
                    else
                    {
                        string[] strArrTime = strDateTime.Split(':');
                        //Compute HH:MM:SS
                        if (strArrTime.Length == 3)
                        {
                            // A lone HH:MM:SS keeps today's date, so '$ 12:00:00' gives noon
                            // today.
                            currentDate = setHMS(strDateTime, currentDate, ref strErrMessage);
                        }
                        else
                        {
                            // if there is no Date, HH:MM:SS then Compare + or - with NOW.
                            if (strDateTime.IndexOf("+", 0) != -1 || strDateTime.IndexOf("-", 0) != -1)
                            {
                                // Compute Add or subtract value
                                strAddValue = GetDays(strDateTime, 0, ref strErrMessage);
                                if (strAddValue == "")
                                {
                                    strErrMessage = "Invalid add or subtract value";
                                }
                            }
                            else
                            {
                                strErrMessage = "Invalid add or subtract value";
                            }
                            if (strErrMessage == "")
                            {
                                // Example: $-30 gives midnight thirty days before today, and $+1
                                // gives tomorrow's midnight. A bare sign such as $- passes
                                // GetDays, because a one-character value is not checked, and then
                                // fails in Convert.ToInt32 inside AddOrSubDate.
                                currentDate = AddOrSubDate(currentDate, strAddValue, "DATE", ref strErrMessage);
                            }
                        }
                    }
                }
            }
            return currentDate;
        }
        /// <summary>
        /// Check What is Date then Add or Sub it with Present date than Cuurent Date
        /// </summary>
        public static void SetCurrentDate(string strDate, ref DateTime currentDate, ref string strErrMessage)
        {
            // Reads the text between the first '(' and the first ')'. A missing ')' or one before
            // '(' gives 'Invalid date', and empty parentheses leave currentDate unchanged with no
            // error. Otherwise CheckOperator separates the anchor word from the signed offset,
            // GetExactDate turns the word into a start date and unit, and the offset is applied in
            // that unit.
            int nIndexDot = strDate.IndexOf("(");
            int nIndexSep = strDate.IndexOf(")");
            int nCount = nIndexSep - nIndexDot;
            if (nIndexSep <= nIndexDot)
            {
                strErrMessage = "Invalid date";
                return;
            }
            string strAbsolute = strDate.Substring(nIndexDot + 1, nCount - 1);
            string strAddValue = "";
            string strAddType = "";
            if (strAbsolute != "")
            {
                strAbsolute = CheckOperator(strAbsolute, ref strAddValue, ref strErrMessage);
                if (strErrMessage == "")
                {
                    if (strAbsolute != "")
                    {
                        currentDate = GetExactDate(strAbsolute, ref strErrMessage, ref strAddType);
                        // An anchor without an offset, such as (YEAR), leaves the start date
                        // itself, here January 1 of the current year at midnight.
                        if (strErrMessage == "" && strAddValue != "")
                        {
                            currentDate = AddOrSubDate(currentDate, strAddValue, strAddType, ref strErrMessage);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Add Or Sub Date
        /// </summary>
        /// <returns>date time</returns>
        public static DateTime AddOrSubDate(DateTime dtCurrentDate, string strAddValue, string AddType, ref string strErrMessage)
        {
            // Parses the signed offset with Convert.ToInt32, so '+3' and '-3' both work. A
            // non-numeric or overflowing value, or a result outside the DateTime range, sets the
            // message from the exception and returns the input date unchanged. An AddType other
            // than DATE, MONTH or YEAR also returns it unchanged.
            DateTime currentDate = dtCurrentDate;
            try
            {
                int nAddValue = Convert.ToInt32(strAddValue);
                switch (AddType)
                {
                    case "DATE":
                        currentDate = currentDate.AddDays(nAddValue);
                        break;
                    case "MONTH":
                        currentDate = currentDate.AddMonths(nAddValue);
                        break;
                    case "YEAR":
                        currentDate = currentDate.AddYears(nAddValue);
                        break;
                }
            }
            catch (Exception ex)
            {
                strErrMessage = ex.Message;
            }
            return currentDate;
        }
        /// <summary>
        /// To get Exact Date
        /// </summary>
        /// <returns>date time</returns>
        public static DateTime GetExactDate(string strCurDMY, ref string strErrMessage, ref string AddType)
        {
            DateTime resDateTime = new DateTime();
            if (strCurDMY != "")
            {
                // The anchor word is matched case-insensitively after trimming. DATE gives today's
                // midnight, MONTH the first of this month and YEAR January 1, and each also names
                // the unit for AddOrSubDate. Any other word sets 'Invalid date' and returns the
                // default DateTime; an empty word returns it with no error.
                strCurDMY = strCurDMY.Trim();
                strCurDMY = strCurDMY.ToUpper();
                if (strCurDMY == "DATE")
                {
                    resDateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
                    AddType = "DATE";
                }
                else if (strCurDMY == "MONTH")
                {
                    resDateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1, 0, 0, 0);
                    AddType = "MONTH";
                }
                else if (strCurDMY == "YEAR")
                {
                    resDateTime = new DateTime(DateTime.Now.Year, 1, 1, 0, 0, 0);
                    AddType = "YEAR";
                }
                else
                {
                    strErrMessage = "Invalid date";
                }
            }
            return resDateTime;
        }

        /// <summary>
        /// To check operator + or -
        /// </summary>
        public static string CheckOperator(string strCurrentDMY, ref string AddValue, ref string strErrMessage)
        {
            string strRetVal = strCurrentDMY;
            // Spaces are removed before searching, so 'MONTH - 1' is handled as 'MONTH-1', and
            // having both '+' and '-' is an error. When a sign is found past position 0, the text
            // before it is returned and GetDays puts the sign and digits into AddValue, so
            // 'MONTH-1' returns 'MONTH' with AddValue '-1'. With no sign, or a sign at position 0,
            // the original untrimmed text is returned and AddValue is left as it was.
            strCurrentDMY = strCurrentDMY.Trim();
            strCurrentDMY = strCurrentDMY.Replace(" ", "");
            int nPosPlus = strCurrentDMY.IndexOf("+");
            int nPosMinus = strCurrentDMY.IndexOf("-");
            if (nPosPlus != -1 && nPosMinus != -1)
            {
                strErrMessage = "Operator error";
                return strRetVal;
            }
            int nPos = 0;
            if (nPosPlus != -1)
            {
                nPos = nPosPlus;
            }
            else if (nPosMinus != -1)
            {
                nPos = nPosMinus;
            }
            if (nPos != 0)
            {
                int nStart = 0;
                strRetVal = strCurrentDMY.Substring(nStart, nPos);
                AddValue = GetDays(strCurrentDMY, nPos, ref strErrMessage);
            }
            return strRetVal;
        }
        /// <summary>
        /// To GEt days
        /// </summary>
        public static string GetDays(string strExpression, int nPos, ref string strErrMessage)
        {
            // Returns the text from nPos to the end, sign included, and checks only that the
            // characters after the first one are all digits. A failed check sets the message but
            // still returns the text, and a one-character value is returned unchecked. Example:
            // 'MONTH-1' with nPos 5 returns '-1'.
            string strRetVal = "";
            int nCount = strExpression.Length - nPos;
            strRetVal = strExpression.Substring(nPos, nCount);
            if (strRetVal != "" && strRetVal.Length > 1)
            {
                string strDay = strRetVal.Substring(1);
                if (!IsDigit(strDay))
                {
                    strErrMessage = "Invalid Add/sub value";
                }
            }
            return strRetVal;
        }
        /// <summary>
        /// To check given date is number or not.
        /// </summary>
        public static bool IsDigit(string strNo)
        {
            // True only for a non-empty string in which every character passes Char.IsDigit. The
            // length is not limited, so 99999999999 passes here and then overflows in
            // AddOrSubDate, which turns it into a message.
            bool bRetVal = false;
            if (strNo != "")
            {
                char[] strChar = strNo.ToCharArray();
                foreach (char strValue in strChar)
                {
                    if (!Char.IsDigit(strValue))
                    {
                        bRetVal = false;
                        break;
                    }
                    else
                    {
                        bRetVal = true;
                    }
                }
            }
            return bRetVal;
        }
        /// <summary>
        /// This subrotine is used to set the Hours, minites and seconds
        /// </summary>
        public static DateTime setHMS(string strHMS, DateTime currentDate, ref string strMessage)
        {
            // An empty string returns the date unchanged with no error. The text must split into
            // exactly three ':' parts, and an empty part counts as zero, so '08::' gives 08:00:00.
            // Only the time of currentDate is replaced, and on failure the input date is returned.
            if (strHMS.Length > 0)
            {
                string[] strSplitTimeValues = strHMS.Split(':');
                if (strSplitTimeValues.Length == 3)
                {
                    int nHours = 0;
                    int nMinutes = 0;
                    int nSeconds = 0;
                    try
                    {
                        if (strSplitTimeValues[0] != "")
                        {
                            // Non-numeric fields and out-of-range values, such as 25 for the
                            // hour, are caught below and turned into a message.
                            nHours = Convert.ToInt32(strSplitTimeValues[0]);
                        }
                        if (strSplitTimeValues[1] != "")
                        {
                            nMinutes = Convert.ToInt32(strSplitTimeValues[1]);
                        }
                        if (strSplitTimeValues[2] != "")
                        {
                            nSeconds = Convert.ToInt32(strSplitTimeValues[2]);
                        }
                        currentDate = new DateTime(currentDate.Year, currentDate.Month, currentDate.Day, nHours, nMinutes, nSeconds);
                    }
                    catch (Exception e)
                    {
                        strMessage = e.Message;
                    }
                }
                else
                {
                    strMessage = "Invalid HH:MM:SS format";
                }
            }
            return currentDate;
        }
    }
}
