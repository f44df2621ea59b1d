/*
 * Edits one report event and finds when it occurs. The dialog collects a name, a start and an end
 * object picked through EventAdd, their conditions and three optional whole numbers. It validates
 * them, saves the event as DataSet XML in a comment on the xml sheet, then rewrites the event list
 * comment from the task pane's list view. The static half reads that list into EventNames, reads
 * one stored event back into a Hashtable, and fetches both objects' values for the report period
 * from DBAccess. It then pairs matching start and end times into EventTabel. Every Excel access
 * goes through the active workbook's sheet named "xml".
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Excel = Microsoft.Office.Interop.Excel;

namespace RMS
{
    /// <summary>
    /// The report event dialog and the event engine. An event starts when a value of its start
    /// object meets the start condition and ends at the first later value of its end object that
    /// meets the end condition; the next event starts after that end. Each event is stored as XML
    /// in a comment on the xml sheet, row Defines.XML_EVENT_ROW, at the column its reference
    /// "(row,column)" names; the list of name/reference pairs is the comment at
    /// Defines.XML_EVENT_LIST_ROW/COL.
    /// </summary>
    public class ReportEventList : Form
    {
        /// <summary>
        /// m_WriteXmlComment unprotects the xml sheet with this before each write and protects it
        /// again afterwards.
        /// </summary>
        private const string XmlSheetPassword = "<xml-sheet-password>";

        /// <summary>
        /// The element names of a stored event, in their order. m_Events_Complete_Parser puts every
        /// one of them into the caller's table, "" when the event lacks it.
        /// </summary>
        public static readonly string[] EventKeys = { "EventName", "EventStObject", "EventStArea", "EventStDataSrc",
            "EventStAtom", "EventStReduction", "EventStAtomReductionIndex", "EventStCondition", "EventSpObject",
            "EventSpArea", "EventSpDataSrc", "EventSpAtom", "EventSpReduction", "EventSpAtomReductionIndex",
            "EventSpCondition", "FirstEventExclude", "SecondEventExclude", "EventDuration" };

        /// <summary>
        /// Name/reference pairs of the workbook's events, filled by m_EventName_Ref_Provider:
        /// name at even, reference at odd indices.
        /// </summary>
        public static ArrayList EventNames = new ArrayList();
        /// <summary>
        /// The occurrences of the event last parsed within the report period: EventName, EventNO
        /// (from 1), EventStartTime and EventStopTime (UTC text, stop "" when the event has not
        /// ended by the end of the period).
        /// </summary>
        public static DataTable EventTabel = m_NewEventTable();
        /// <summary>
        /// Data source of the start and end object ("Log data", "BCL data", "Hour", "Day",
        /// "Month"), set by EventAdd when an object is picked and by the caller when editing.
        /// </summary>
        public static string strStDataSrc = "";
        public static string strSpDataSrc = "";

        /// <summary>
        /// Excel Application object. m_SaveEvent casts it to Excel.Application and the browse
        /// handlers pass it to EventAdd, so it must be set before the dialog is used.
        /// </summary>
        public object xl;
        /// <summary>
        /// True when an existing event is edited. m_Validate then skips the duplicate-name check,
        /// and m_SaveEvent writes to the event's existing column instead of a new one.
        /// </summary>
        public bool m_bEditMode;
        /// <summary>
        /// Becomes true after a browse once an object has been chosen. The next browse then reopens
        /// EventAdd with the stored atom/reduction index instead of 0.
        /// </summary>
        public bool m_bStObjEdit;
        public bool m_bSpObjEdit;
        /// <summary>
        /// bStartEvent is true only while EventAdd is open for the start object, and bEndEvent only
        /// while it is open for the end object. EventAdd receives this form as ObjEventList.
        /// </summary>
        public bool bStartEvent;
        public bool bEndEvent;
        /// <summary>
        /// The area, atom and reduction of each object are kept in these fields rather than in text
        /// boxes, and are saved with the event.
        /// </summary>
        public string strStartArea = "";
        public string strStopArea = "";
        public string strStartObjAtom = "";
        public string strStopObjAtom = "";
        public string strStartObjReduction = "";
        public string strStopObjReduction = "";
        /// <summary>
        /// Read from the stored event with int.TryParse, so a missing or non-numeric value leaves
        /// 0.
        /// </summary>
        public int nStAtomReductionIndex;
        public int nSpAtomReductionIndex;

        /// <summary>
        /// The caller's array of name/reference rows, refreshed after each save up to the array's
        /// own length.
        /// </summary>
        private string[,] strEvent;
        /// <summary>
        /// The caller's table, which receives the saved values under the EventKeys names.
        /// </summary>
        private Hashtable EventDetails;
        private ListView Event_listView;

        public TextBox EventNameTxt;
        public TextBox StartObject;
        public TextBox StartCondition;
        public TextBox EndObject;
        public TextBox EndCondition;
        public TextBox FirstEventExclude;
        public TextBox SecondEventExclude;
        public TextBox EventDurationTxt;
        /// <summary>
        /// OK saves a new event, Ok_Click the edited one; the caller hides the one not wanted.
        /// </summary>
        public Button OK;
        public Button Ok_Click;
        private Button Cancel;
        private Button RMSHelp;
        private Button StartBrowse;
        private Button EndBrowse;
        private GroupBox StartGroup;
        private GroupBox EndGroup;

        /// <summary>
        /// strEventList receives the name/reference pairs after a save, EventDetail the saved
        /// values; EventList is the task pane's event list, updated on save.
        /// </summary>
        public ReportEventList(string[,] strEventList, Hashtable EventDetail, ListView EventList)
        {
            strEvent = strEventList;
            EventDetails = EventDetail;
            Event_listView = EventList;
            // The shared data sources are reset so that a previous dialog's choice does not carry
            // over.
            strStDataSrc = "";
            strSpDataSrc = "";
            InitializeComponent();
        }

        #region Event engine

        /// <summary>
        /// One table shape for every event table, so EventTabel can always be read by the same
        /// column names, even when it is empty.
        /// </summary>
        private static DataTable m_NewEventTable()
        {
            DataTable table = new DataTable("Events");
            table.Columns.Add("EventName", typeof(string));
            table.Columns.Add("EventNO", typeof(int));
            table.Columns.Add("EventStartTime", typeof(string));
            table.Columns.Add("EventStopTime", typeof(string));
            return table;
        }

        /// <summary>
        /// Fills EventNames from the event list on the active workbook's xml sheet.
        /// </summary>
        public static void m_EventName_Ref_Provider(object excel)
        {
            // EventNames is cleared first, so a missing or empty list comment leaves it empty
            // rather than holding an earlier workbook's names.
            EventNames.Clear();
            Excel.Application app = (Excel.Application)excel;
            Excel.Worksheet xmlSheet = (Excel.Worksheet)app.ActiveWorkbook.Worksheets["xml"];
            string strComment = "";
            Utilities.SetUSCulture();
            Excel.Range cell = (Excel.Range)xmlSheet.Cells[Defines.XML_EVENT_LIST_ROW, Defines.XML_EVENT_LIST_COL];
            // A cell without a comment keeps the empty string, and the method returns below.
            if (cell.Comment != null)
                strComment = cell.Comment.Text("", 1, false);
            Utilities.ResetTheCurrentCulture();
            if (strComment == "")
                return;
            XmlDocument xDoc = new XmlDocument();
            // With no resolver, external references in the comment's XML are not resolved.
            xDoc.XmlResolver = null;
            xDoc.LoadXml(strComment);
            // The root's children are the rows written by m_BeforeClosing. An entry with a single
            // element gives that text as both the name and the reference.
            for (XmlNode child = xDoc.DocumentElement.FirstChild; child != null; child = child.NextSibling)
            {
                // First element: the name; last element: the reference.
                EventNames.Add(child.FirstChild.InnerText.Trim());
                EventNames.Add(child.LastChild.InnerText.Trim());
            }
        }

        /// <summary>
        /// Writes the event list from the list view (name, hidden reference) to the xml sheet; an
        /// empty list removes it.
        /// </summary>
        public static void m_BeforeClosing(ListView EventList, object excel)
        {
            // The list view's second column holds the hidden reference. An item without one is
            // written with an empty reference.
            DataTable table = new DataTable("Event");
            table.Columns.Add("EventName", typeof(string));
            table.Columns.Add("EventRef", typeof(string));
            foreach (ListViewItem item in EventList.Items)
                table.Rows.Add(item.Text, item.SubItems.Count > 1 ? item.SubItems[1].Text : "");
            DataSet ds = new DataSet("RMSEventList");
            ds.Tables.Add(table);
            // GetXml produces RMSEventList with one Event element per row, which
            // m_EventName_Ref_Provider reads back. The cell's text is left alone because strText
            // is null.
            m_WriteXmlComment(excel, Defines.XML_EVENT_LIST_ROW, Defines.XML_EVENT_LIST_COL, null, table.Rows.Count > 0 ? ds.GetXml() : null);
        }

        /// <summary>
        /// Replaces the comment (and, when strText is not null, the text) of one cell of the xml
        /// sheet; a null strXml only removes the comment.
        /// </summary>
        internal static void m_WriteXmlComment(object excel, int nRow, int nColumn, string strText, string strXml)
        {
            Excel.Application app = (Excel.Application)excel;
            Excel.Worksheet xmlSheet = (Excel.Worksheet)app.ActiveWorkbook.Worksheets["xml"];
            Utilities.SetUSCulture();
            xmlSheet.Unprotect(XmlSheetPassword);
            Excel.Range cell = (Excel.Range)xmlSheet.Cells[nRow, nColumn];
            // The old comment is deleted first so that AddComment can add a fresh one. With strXml
            // null, this leaves the cell without a comment.
            if (cell.Comment != null)
                cell.Comment.Delete();
            if (strText != null)
                xmlSheet.Cells[nRow, nColumn] = strText;
            if (strXml != null)
                cell.AddComment(strXml);
            // Protection is restored with drawing objects unprotected, contents and scenarios
            // protected, user-interface-only on, and every Allow option off.
            xmlSheet.Protect(XmlSheetPassword, false, true, true, true, false, false, false, false, false, false, false,
                false, false, false, false);
            Utilities.ResetTheCurrentCulture();
        }

        /// <summary>
        /// Reads the event stored at column nActiveID of the event row into EventValues and
        /// rebuilds EventTabel with its occurrences in the report period
        /// (RMSREPORTS.strStartDayTime to strStopDayTime, UTC).
        /// </summary>
        public static void m_Events_Complete_Parser(object excel, Hashtable EventValues, int nActiveID)
        {
            // Every key is present afterwards, so neither callers nor the lookups below meet a
            // missing entry. Values the stored event lacks stay empty.
            foreach (string key in EventKeys)
                EventValues[key] = "";
            Excel.Application app = (Excel.Application)excel;
            Excel.Worksheet xmlSheet = (Excel.Worksheet)app.ActiveWorkbook.Worksheets["xml"];
            string strComment = "";
            Utilities.SetUSCulture();
            // nActiveID is the column of the event's cell on the event row, as named by the
            // event's reference.
            Excel.Range cell = (Excel.Range)xmlSheet.Cells[Defines.XML_EVENT_ROW, nActiveID];
            if (cell.Comment != null)
                strComment = cell.Comment.Text("", 1, false);
            Utilities.ResetTheCurrentCulture();
            // An event column without a comment leaves every value empty, so the name check below
            // returns with an empty EventTabel.
            if (strComment != "")
                m_ParseEventXml(strComment, EventValues);

            // EventTabel is replaced before any early return, so an unnamed event or a missing
            // report period leaves no occurrences from an earlier event.
            EventTabel = m_NewEventTable();
            if (EventValues["EventName"].ToString() == "" || string.IsNullOrEmpty(RMSREPORTS.strStartDayTime) || string.IsNullOrEmpty(RMSREPORTS.strStopDayTime))
                return;
            DateTime dtStart = Convert.ToDateTime(RMSREPORTS.strStartDayTime);
            DateTime dtStop = Convert.ToDateTime(RMSREPORTS.strStopDayTime);
            // Both objects are fetched for the same period. m_FindEvents then pairs their matching
            // times.
            DataTable startValues = m_GetObjectValues(EventValues["EventStDataSrc"].ToString(), EventValues["EventStObject"].ToString(),
                EventValues["EventStArea"].ToString(), EventValues["EventStAtom"].ToString(), EventValues["EventStReduction"].ToString(), dtStart, dtStop);
            DataTable stopValues = m_GetObjectValues(EventValues["EventSpDataSrc"].ToString(), EventValues["EventSpObject"].ToString(),
                EventValues["EventSpArea"].ToString(), EventValues["EventSpAtom"].ToString(), EventValues["EventSpReduction"].ToString(), dtStart, dtStop);
            EventTabel = m_FindEvents(EventValues["EventName"].ToString(), startValues, EventValues["EventStCondition"].ToString(),
                stopValues, EventValues["EventSpCondition"].ToString());
        }

        /// <summary>
        /// Copies the elements of the stored event's EventList element into EventValues.
        /// </summary>
        public static void m_ParseEventXml(string strXml, Hashtable EventValues)
        {
            XmlDocument xDoc = new XmlDocument();
            xDoc.XmlResolver = null;
            xDoc.LoadXml(strXml);
            XmlNode childnode = xDoc.DocumentElement.FirstChild;
            // The stored layout is RMSEvent holding one EventList element, as m_SaveEvent writes
            // it; the name is compared upper-cased. If the first child is anything else,
            // EventValues stays as it was.
            if (childnode != null && childnode.Name.ToUpper() == "EVENTLIST")
            {
                for (XmlNode xNode = childnode.FirstChild; xNode != null; xNode = xNode.NextSibling)
                    EventValues[xNode.Name] = xNode.InnerText.Trim();
            }
        }

        /// <summary>
        /// The raw values (DVAL, DATE) of one object from its data source between the two UTC
        /// times.
        /// </summary>
        private static DataTable m_GetObjectValues(string strDataSrc, string strObject, string strArea, string strAtom,
            string strReduction, DateTime dtStart, DateTime dtStop)
        {
            // Times are written in ODBC timestamp escape form for the DBAccess queries.
            string strStart = m_TimeStamp(dtStart);
            // One minute more, as for the report's objects, so values stamped in the last second
            // are still taken.
            string strStop = m_TimeStamp(dtStop.AddMinutes(1));
            DataSet ds;
            // Any source other than log and batch data, including Hour, Day, Month and an empty
            // string, goes to m_GetHDM_Data.
            if (strDataSrc == "Log data")
                ds = DBAccess.m_GetLogData(strDataSrc, strObject, strStart, strStop, strArea, strAtom);
            else if (strDataSrc == "BCL data")
                ds = DBAccess.m_GetBCL_Data(strDataSrc, strObject, strStart, strStop, strArea, strReduction, "0");
            else
                ds = DBAccess.m_GetHDM_Data(strDataSrc, strObject, strStart, strStop, strArea, strReduction);
            // An empty table with the expected columns lets m_ConditionTimes filter it and find no
            // rows instead of failing.
            if (ds == null || ds.Tables.Count == 0)
            {
                DataTable empty = new DataTable();
                empty.Columns.Add("DVAL", typeof(double));
                empty.Columns.Add("DATE", typeof(DateTime));
                return empty;
            }
            DataTable table = ds.Tables[0];
            // Columns are renamed to DVAL and DATE, the names the condition filter and
            // m_ConditionTimes use. A table with neither name is returned unchanged.
            if (!table.Columns.Contains("DVAL") && table.Columns.Contains("VALUE"))
                table.Columns["VALUE"].ColumnName = "DVAL";
            if (!table.Columns.Contains("DATE") && table.Columns.Contains("DATETIME"))
                table.Columns["DATETIME"].ColumnName = "DATE";
            return table;
        }

        private static string m_TimeStamp(DateTime dt)
        {
            // Each part is zero-padded: hour 9, minute 5 and second 7 give 09:05:07, after a
            // four-digit year and two-digit month and day.
            return " {ts '" + dt.Year.ToString("D4") + "-" + dt.Month.ToString("D2") + "-" + dt.Day.ToString("D2") + " "
                + dt.Hour.ToString("D2") + ":" + dt.Minute.ToString("D2") + ":" + dt.Second.ToString("D2") + "'} ";
        }

        /// <summary>
        /// Pairs start and end: each event starts at the first start value meeting the start
        /// condition after the previous event's end, and ends at the first end value after it
        /// meeting the end condition. An event without an end gets stop "" and is the last one.
        /// Conditions are written as for the report's objects (">5", "=1", "1", "&lt;3 OR &gt;7").
        /// </summary>
        public static DataTable m_FindEvents(string strEventName, DataTable startValues, string strStartCondition,
            DataTable stopValues, string strStopCondition)
        {
            DataTable events = m_NewEventTable();
            ArrayList starts = m_ConditionTimes(startValues, strStartCondition);
            ArrayList stops = m_ConditionTimes(stopValues, strStopCondition);
            bool bAfterStop = false;
            DateTime dtLastStop = DateTime.MinValue;
            int nEventNo = 0;
            // Example: starts at 10:00, 10:05 and 10:20, stops at 10:10 and 10:30. Event 1 runs
            // from 10:00 to 10:10. The 10:05 start is skipped because it is not after 10:10. Event
            // 2 runs from 10:20 to 10:30. A further start at 10:40 finds no later stop, so it
            // becomes event 3 with stop "" and ends the loop.
            foreach (DateTime dtStart in starts)
            {
                // A start equal to the previous stop is skipped too, because only starts strictly
                // after that stop can open an event.
                if (bAfterStop && dtStart <= dtLastStop)
                    continue;
                string strStop = "";
                foreach (DateTime dtStop in stops)
                {
                    // The stops are sorted, so the first stop strictly later than the start is the
                    // nearest one. A stop at the same instant as the start does not end the event.
                    if (dtStop > dtStart)
                    {
                        // Times are stored with DateTime.ToString, so their text follows the
                        // current culture.
                        strStop = dtStop.ToString();
                        dtLastStop = dtStop;
                        break;
                    }
                }
                nEventNo++;
                events.Rows.Add(strEventName, nEventNo, dtStart.ToString(), strStop);
                // An event without an end is the last one, because every later start would find no
                // stop either.
                if (strStop == "")
                    break;
                bAfterStop = true;
            }
            return events;
        }

        /// <summary>
        /// The times of the values meeting the condition, in time order.
        /// </summary>
        private static ArrayList m_ConditionTimes(DataTable values, string strCondition)
        {
            ArrayList times = new ArrayList();
            // Each matching row's DATE is converted with Convert.ToDateTime, so it must hold a
            // date value.
            foreach (DataRow row in values.Select(RMSREPORTS.GetConditionQuery(ReportGenerator.m_MakeFilter(strCondition))))
                times.Add(Convert.ToDateTime(row["DATE"]));
            // Sorting by time is what lets m_FindEvents take the first later stop in one forward
            // scan.
            times.Sort();
            return times;
        }

        /// <summary>
        /// A condition is valid when it can be applied to a value.
        /// </summary>
        public static bool m_IsValidCondition(string strCondition)
        {
            try
            {
                DataTable table = new DataTable();
                table.Columns.Add("DVAL", typeof(double));
                table.Rows.Add(0.0);
                // The condition is run on a one-row table with DVAL 0. Only whether Select accepts
                // the built filter counts, not whether 0 meets it, and any exception marks the
                // condition invalid.
                table.Select(RMSREPORTS.GetConditionQuery(ReportGenerator.m_MakeFilter(strCondition)));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion

        #region Dialog

        /// <summary>
        /// Shows a stored event (values read by the caller from its XML).
        /// </summary>
        public void m_EventPropertiesBuilder(Hashtable EventValues)
        {
            // Missing keys show as empty text. The data sources are not set here.
            EventNameTxt.Text = m_Value(EventValues, "EventName");
            StartObject.Text = m_Value(EventValues, "EventStObject");
            strStartArea = m_Value(EventValues, "EventStArea");
            strStartObjAtom = m_Value(EventValues, "EventStAtom");
            strStartObjReduction = m_Value(EventValues, "EventStReduction");
            int.TryParse(m_Value(EventValues, "EventStAtomReductionIndex"), out nStAtomReductionIndex);
            StartCondition.Text = m_Value(EventValues, "EventStCondition");
            EndObject.Text = m_Value(EventValues, "EventSpObject");
            strStopArea = m_Value(EventValues, "EventSpArea");
            strStopObjAtom = m_Value(EventValues, "EventSpAtom");
            strStopObjReduction = m_Value(EventValues, "EventSpReduction");
            int.TryParse(m_Value(EventValues, "EventSpAtomReductionIndex"), out nSpAtomReductionIndex);
            EndCondition.Text = m_Value(EventValues, "EventSpCondition");
            FirstEventExclude.Text = m_Value(EventValues, "FirstEventExclude");
            SecondEventExclude.Text = m_Value(EventValues, "SecondEventExclude");
            EventDurationTxt.Text = m_Value(EventValues, "EventDuration");
        }

        private static string m_Value(Hashtable values, string key)
        {
            // A null value and a missing key both give an empty string.
            return values.ContainsKey(key) && values[key] != null ? values[key].ToString() : "";
        }

        /// <summary>
        /// EventAdd's tab for a data source: 0 log, 1 batch, 2 hour, 3 day, 4 month.
        /// </summary>
        private static int m_TabIndex(string strDataSrc)
        {
            // Log data, an empty source and any unknown text all map to tab 0.
            switch (strDataSrc)
            {
                case "BCL data": return 1;
                case "Hour": return 2;
                case "Day": return 3;
                case "Month": return 4;
                default: return 0;
            }
        }

        private void StartBrowse_Click(object sender, EventArgs e)
        {
            // Both flags are set before the modal EventAdd opens, and the side flag is cleared
            // once it closes.
            bStartEvent = true;
            bEndEvent = false;
            EventAdd dlg = new EventAdd(m_TabIndex(strStDataSrc), -1, m_bStObjEdit ? nStAtomReductionIndex : 0);
            dlg.xl = xl;
            dlg.ObjEventList = this;
            dlg.ShowDialog();
            bStartEvent = false;
            // This is recomputed from the text box, so closing EventAdd without picking an object
            // keeps it false.
            m_bStObjEdit = StartObject.Text != "";
        }

        private void EndBrowse_Click(object sender, EventArgs e)
        {
            bStartEvent = false;
            bEndEvent = true;
            EventAdd dlg = new EventAdd(m_TabIndex(strSpDataSrc), -1, m_bSpObjEdit ? nSpAtomReductionIndex : 0);
            dlg.xl = xl;
            dlg.ObjEventList = this;
            dlg.ShowDialog();
            bEndEvent = false;
            m_bSpObjEdit = EndObject.Text != "";
        }

        /// <summary>
        /// Returns the message of the first invalid entry and the control to focus, or "".
        /// </summary>
        private string m_Validate(ref Control errorControl)
        {
            int nValue = 0;
            // Each check sets errorControl before it can return, so the caller focuses the control
            // that failed.
            errorControl = EventNameTxt;
            if (EventNameTxt.Text.Trim() == "")
                return "IDS_EVENTNAME_CANNOT_BLANK";
            // Names are compared trimmed and case-sensitively. When editing, the name is not
            // checked against the list, because the event's own entry is in it.
            if (!m_bEditMode)
            {
                foreach (ListViewItem item in Event_listView.Items)
                    if (item.Text == EventNameTxt.Text.Trim())
                        return "IDS_EVENTNAME_EXIST";
            }
            // Focus goes to the browse button of the first empty object, since the object boxes
            // are read-only.
            errorControl = StartObject.Text == "" ? StartBrowse : EndBrowse;
            if (StartObject.Text == "" || EndObject.Text == "")
                return "IDS_EVENT_OBJ_CANNOT_NULL";
            errorControl = StartCondition.Text.Trim() == "" ? StartCondition : EndCondition;
            if (StartCondition.Text.Trim() == "" || EndCondition.Text.Trim() == "")
                return "IDS_EVENT_COND_CANNOT_NULL";
            errorControl = StartCondition;
            if (!m_IsValidCondition(StartCondition.Text.Trim()))
                return "IDS_EVT_ST_CONDN_INVALID";
            errorControl = EndCondition;
            if (!m_IsValidCondition(EndCondition.Text.Trim()))
                return "IDS_EVT_SP_CONDN_INVALID";
            errorControl = FirstEventExclude;
            if (FirstEventExclude.Text.Trim() != "" && !int.TryParse(FirstEventExclude.Text.Trim(), out nValue))
                return "IDS_FIRST_EVENT_EXCLUDE_INT";
            // This runs only after a successful parse, because a failed parse has already
            // returned. For example, "-3" gives the out-of-range message and "abc" gives the
            // integer message.
            if (FirstEventExclude.Text.Trim() != "" && nValue < 0)
                return "IDS_FIRSTEVENT_EXCLUDE_OUTRANGE";
            errorControl = SecondEventExclude;
            if (SecondEventExclude.Text.Trim() != "" && !int.TryParse(SecondEventExclude.Text.Trim(), out nValue))
                return "IDS_SECOND_EVENT_EXCLUDE_INT";
            if (SecondEventExclude.Text.Trim() != "" && nValue < 0)
                return "IDS_SECONDEVENT_EXCLUDE_OUTRANGE";
            errorControl = EventDurationTxt;
            // For the duration, a non-number and a negative number both give the same message.
            if (EventDurationTxt.Text.Trim() != "" && (!int.TryParse(EventDurationTxt.Text.Trim(), out nValue) || nValue < 0))
                return "IDS_EVENT_DUR_INT";
            return "";
        }

        /// <summary>
        /// Names and conditions are trimmed, but the object texts are kept as shown. The keys match
        /// EventKeys, which m_SaveEvent relies on to fill its row.
        /// </summary>
        private Hashtable m_EventValues()
        {
            Hashtable values = new Hashtable();
            values["EventName"] = EventNameTxt.Text.Trim();
            values["EventStObject"] = StartObject.Text;
            values["EventStArea"] = strStartArea;
            values["EventStDataSrc"] = strStDataSrc;
            values["EventStAtom"] = strStartObjAtom;
            values["EventStReduction"] = strStartObjReduction;
            values["EventStAtomReductionIndex"] = nStAtomReductionIndex.ToString();
            values["EventStCondition"] = StartCondition.Text.Trim();
            values["EventSpObject"] = EndObject.Text;
            values["EventSpArea"] = strStopArea;
            values["EventSpDataSrc"] = strSpDataSrc;
            values["EventSpAtom"] = strStopObjAtom;
            values["EventSpReduction"] = strStopObjReduction;
            values["EventSpAtomReductionIndex"] = nSpAtomReductionIndex.ToString();
            values["EventSpCondition"] = EndCondition.Text.Trim();
            values["FirstEventExclude"] = FirstEventExclude.Text.Trim();
            values["SecondEventExclude"] = SecondEventExclude.Text.Trim();
            values["EventDuration"] = EventDurationTxt.Text.Trim();
            return values;
        }

        /// <summary>
        /// Saves the event: a new one into the first free column of the event row, an edited one
        /// into the column of its list entry; then the list is written back.
        /// </summary>
        private void m_SaveEvent()
        {
            Control errorControl = null;
            string strError = m_Validate(ref errorControl);
            if (strError != "")
            {
                MessageBox.Show(Utilities.GetString(strError), Utilities.GetString("IDS_TXT_RMS_REPORT"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // The dialog stays open on invalid input, with focus on the control that
                // m_Validate chose.
                errorControl.Focus();
                return;
            }
            try
            {
                Hashtable values = m_EventValues();
                // The DataTable and DataSet names give the stored XML its RMSEvent and EventList
                // elements, which m_ParseEventXml expects.
                DataTable table = new DataTable("EventList");
                foreach (string key in EventKeys)
                    table.Columns.Add(key, typeof(string));
                DataRow row = table.NewRow();
                foreach (string key in EventKeys)
                    row[key] = values[key];
                table.Rows.Add(row);
                DataSet ds = new DataSet("RMSEvent");
                ds.Tables.Add(table);

                Excel.Application app = (Excel.Application)xl;
                Excel.Worksheet xmlSheet = (Excel.Worksheet)app.ActiveWorkbook.Worksheets["xml"];
                int nColumn;
                string strRef;
                if (m_bEditMode)
                {
                    // The name cannot change while editing; its list entry holds the reference.
                    strRef = "";
                    foreach (ListViewItem item in Event_listView.Items)
                        if (item.Text == values["EventName"].ToString())
                            strRef = item.SubItems[1].Text;
                    nColumn = ReportGenerator.m_ActiveEventXmlFinder(strRef);
                }
                else
                {
                    Utilities.SetUSCulture();
                    // Columns are scanned from 1 for the first cell with neither a comment nor
                    // text. With columns 1 and 2 taken, nColumn becomes 3 and the reference reads
                    // "(row,3)", using the event row's number.
                    nColumn = 1;
                    while (((Excel.Range)xmlSheet.Cells[Defines.XML_EVENT_ROW, nColumn]).Comment != null
                        || ((Excel.Range)xmlSheet.Cells[Defines.XML_EVENT_ROW, nColumn]).Text.ToString() != "")
                        nColumn++;
                    Utilities.ResetTheCurrentCulture();
                    strRef = "(" + Defines.XML_EVENT_ROW + "," + nColumn + ")";
                }
                // The event name is written as the cell text, which marks the column as used for
                // later scans.
                m_WriteXmlComment(xl, Defines.XML_EVENT_ROW, nColumn, values["EventName"].ToString(), ds.GetXml());
                // Only a new event gets a list entry. An edited event keeps its name and
                // reference.
                if (!m_bEditMode)
                {
                    ListViewItem item = Event_listView.Items.Add(values["EventName"].ToString());
                    item.SubItems.Add(strRef);
                }
                // The whole list is rewritten after every save, so the stored list matches the
                // list view.
                m_BeforeClosing(Event_listView, xl);
                // Only as many rows as strEvent holds are copied. Extra list items are not copied.
                for (int i = 0; i < Event_listView.Items.Count && i < strEvent.GetLength(0); i++)
                {
                    strEvent[i, 0] = Event_listView.Items[i].Text;
                    strEvent[i, 1] = Event_listView.Items[i].SubItems[1].Text;
                }
                // The saved values are handed back to the caller before the dialog closes with OK.
                foreach (string key in EventKeys)
                    EventDetails[key] = values[key];
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // Any failure while writing shows the exception details and leaves the dialog
                // open. Writes already made to the sheet are not undone.
                ErrorExceptionDetails exDlg = new ErrorExceptionDetails(ex);
                exDlg.ShowDialog();
            }
        }

        private void OK_Click(object sender, EventArgs e)
        {
            m_SaveEvent();
        }

        private void Update_Click(object sender, EventArgs e)
        {
            m_SaveEvent();
        }

        private void RMSHelp_Click(object sender, EventArgs e)
        {
            Utilities.ShowFormHelp(this, Defines.HELP_REPORTEVENTLIST);
        }

        private static Label m_Label(string strText, int x, int y)
        {
            Label label = new Label();
            label.Text = strText;
            // Labels sit 3 pixels below the given y, so their text lines up with a text box placed
            // at the same y.
            label.Location = new Point(x, y + 3);
            label.Size = new Size(110, 16);
            return label;
        }

        private static TextBox m_TextBox(string strName, int x, int y, int width)
        {
            TextBox box = new TextBox();
            box.Name = strName;
            box.Location = new Point(x, y);
            box.Size = new Size(width, 20);
            return box;
        }

        private static Button m_Button(string strName, string strText, int x, int y, int width)
        {
            Button button = new Button();
            button.Name = strName;
            button.Text = strText;
            button.Location = new Point(x, y);
            button.Size = new Size(width, 25);
            return button;
        }

        /// <summary>
        /// StartObject and EndObject are read-only, so objects can only be set through the browse
        /// buttons and EventAdd. Cancel is both the CancelButton and a DialogResult.Cancel button,
        /// so Escape or a click on it closes the dialog without saving.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.EventNameTxt = m_TextBox("EventNameTxt", 130, 30, 230);
            this.StartGroup = new GroupBox();
            this.StartGroup.Text = "Start of event";
            this.StartGroup.Location = new Point(12, 60);
            this.StartGroup.Size = new Size(360, 80);
            this.StartObject = m_TextBox("StartObject", 118, 20, 190);
            this.StartObject.ReadOnly = true;
            this.StartBrowse = m_Button("StartBrowse", "...", 314, 18, 32);
            this.StartBrowse.Click += new EventHandler(this.StartBrowse_Click);
            this.StartCondition = m_TextBox("StartCondition", 118, 48, 190);
            this.StartGroup.Controls.Add(m_Label("Object", 8, 20));
            this.StartGroup.Controls.Add(this.StartObject);
            this.StartGroup.Controls.Add(this.StartBrowse);
            this.StartGroup.Controls.Add(m_Label("Condition", 8, 48));
            this.StartGroup.Controls.Add(this.StartCondition);
            this.EndGroup = new GroupBox();
            this.EndGroup.Text = "End of event";
            this.EndGroup.Location = new Point(12, 146);
            this.EndGroup.Size = new Size(360, 80);
            this.EndObject = m_TextBox("EndObject", 118, 20, 190);
            this.EndObject.ReadOnly = true;
            this.EndBrowse = m_Button("EndBrowse", "...", 314, 18, 32);
            this.EndBrowse.Click += new EventHandler(this.EndBrowse_Click);
            this.EndCondition = m_TextBox("EndCondition", 118, 48, 190);
            this.EndGroup.Controls.Add(m_Label("Object", 8, 20));
            this.EndGroup.Controls.Add(this.EndObject);
            this.EndGroup.Controls.Add(this.EndBrowse);
            this.EndGroup.Controls.Add(m_Label("Condition", 8, 48));
            this.EndGroup.Controls.Add(this.EndCondition);
            this.FirstEventExclude = m_TextBox("FirstEventExclude", 250, 236, 70);
            this.SecondEventExclude = m_TextBox("SecondEventExclude", 250, 262, 70);
            this.EventDurationTxt = m_TextBox("EventDurationTxt", 250, 288, 70);
            this.OK = m_Button("OK", "OK", 216, 324, 75);
            this.OK.Click += new EventHandler(this.OK_Click);
            this.Ok_Click = m_Button("Ok_Click", "OK", 216, 324, 75);
            this.Ok_Click.Click += new EventHandler(this.Update_Click);
            this.Cancel = m_Button("Cancel", "Cancel", 297, 324, 75);
            this.Cancel.DialogResult = DialogResult.Cancel;
            this.RMSHelp = new Button();
            this.RMSHelp.FlatStyle = FlatStyle.Flat;
            this.RMSHelp.FlatAppearance.BorderSize = 0;
            this.RMSHelp.Image = RMS.Properties.Resources.help_icon;
            this.RMSHelp.Location = new Point(355, 3);
            this.RMSHelp.Name = "RMSHelp";
            this.RMSHelp.Size = new Size(17, 17);
            this.RMSHelp.Click += new EventHandler(this.RMSHelp_Click);

            Label firstLabel = m_Label("Exclude after start (s)", 12, 236);
            firstLabel.Size = new Size(230, 16);
            Label secondLabel = m_Label("Exclude before end (s)", 12, 262);
            secondLabel.Size = new Size(230, 16);
            Label durationLabel = m_Label("Maximum duration (s)", 12, 288);
            durationLabel.Size = new Size(230, 16);
            this.Controls.Add(m_Label("Event name", 12, 30));
            this.Controls.Add(this.EventNameTxt);
            this.Controls.Add(this.StartGroup);
            this.Controls.Add(this.EndGroup);
            this.Controls.Add(firstLabel);
            this.Controls.Add(this.FirstEventExclude);
            this.Controls.Add(secondLabel);
            this.Controls.Add(this.SecondEventExclude);
            this.Controls.Add(durationLabel);
            this.Controls.Add(this.EventDurationTxt);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.Ok_Click);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.RMSHelp);
            this.CancelButton = this.Cancel;
            this.ClientSize = new Size(384, 361);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReportEventList";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Report event";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
