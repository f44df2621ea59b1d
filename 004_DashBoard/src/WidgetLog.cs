/*
 * Shows log records for the currently selected elements over a date range, fetched through
 * `m_conf.Database.getLogData`. When the range moves, `getData` keeps the records still inside the
 * new range and fetches only the uncovered edges, then re-sorts. `getColText` turns one record
 * into cell text by finding its element in `m_curElms` through the record's `oan`. `log_cmp` sorts
 * on several keys at once, taken from the base class sort settings through `getSortColNo`.
 * Selections dropped on the widget are retagged as log sources.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Security.Permissions;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Soap;
using AuditTrailLib;
using AuditTrail;

namespace DashBoard
{
    [Serializable]
    public class WidgetLog : WidgetListBase
    {
        /// <summary>
        /// Records behind the list rows: row N of the list is `m_recs[N]`. The list is re-sorted
        /// with `log_cmp` after every `getData` that has elements and on every `sortItems` call.
        /// </summary>
        private List<LOGREC> m_recs = new List<LOGREC>();
        private System.ComponentModel.IContainer components;

        public WidgetLog()
            : base()
        {
            InitializeComponent();
            m_caption = Properties.Resources.IDS_CAP_LOGDATA;
            m_showCaption = true;
            m_browserType = BROWSEPANE.LOG;
            // Ten columns are registered in this order, and `getColText` reaches them as
            // `m_listFormat[m_activeColumns[c]]`, so reordering these lines changes which
            // definition a stored active-column index points at.
            m_listFormat.Add(new LISTCOLUMN(LISTCOL.AREA, 3, 70, Properties.Resources.IDS_HEAD_AREA, HorizontalAlignment.Left, true));
            m_listFormat.Add(new LISTCOLUMN(LISTCOL.ENAME, 4, 120, Properties.Resources.IDS_HEAD_NAME, HorizontalAlignment.Left, true));
            m_listFormat.Add(new LISTCOLUMN(LISTCOL.ATOM, 5, 80, Properties.Resources.IDS_HEAD_ATOM, HorizontalAlignment.Left, true));
            m_listFormat.Add(new LISTCOLUMN(LISTCOL.DATE, 1, 80, Properties.Resources.IDS_HEAD_DATE, HorizontalAlignment.Left, true));
            m_listFormat.Add(new LISTCOLUMN(LISTCOL.TIME, 2, 80, Properties.Resources.IDS_HEAD_TIME, HorizontalAlignment.Left, true));
            m_listFormat.Add(new LISTCOLUMN(LISTCOL.VALUE, 6, 70, Properties.Resources.IDS_HEAD_VALUE, HorizontalAlignment.Right, true));
            m_listFormat.Add(new LISTCOLUMN(LISTCOL.OUT, 7, 50, Properties.Resources.IDS_HEAD_OUT, HorizontalAlignment.Left, true));
            m_listFormat.Add(new LISTCOLUMN(LISTCOL.QUALITY, 8, 50, Properties.Resources.IDS_HEAD_QUAL, HorizontalAlignment.Left, true));
            m_listFormat.Add(new LISTCOLUMN(LISTCOL.USER, 9, 50, Properties.Resources.IDS_HEAD_USER, HorizontalAlignment.Left, true));
            m_listFormat.Add(new LISTCOLUMN(LISTCOL.DESCR, 10, 160, Properties.Resources.IDS_HEAD_DESCR, HorizontalAlignment.Left, true));
        }
        /// <summary>
        /// Deserialisation constructor: only the browser type is set again here, and the caption
        /// and column list assigned by the public constructor are not repeated.
        /// </summary>
        private WidgetLog(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            InitializeComponent();
            m_browserType = BROWSEPANE.LOG;
        }

        /// <summary>
        /// Two cases. If either current bound has zero ticks, the whole new range is reloaded in
        /// one query. Otherwise the records are updated in place. Example: the current range is
        /// 10:00 to 12:00 and the new one is 11:00 to 13:00. Records before 11:00 are dropped,
        /// 12:00 to 13:00 is fetched and appended, and the list is sorted. With no current elements
        /// the list is simply emptied.
        /// </summary>
        protected override void getData(DateTime currentStart, DateTime currentEnd, DateTime newStart, DateTime newEnd)
        {
            if (m_curElms.Count > 0)
            {
                if (currentStart.Ticks == 0 || currentEnd.Ticks == 0)
                {
                    //No existing dates range or no CurElms.Find all
                    m_recs = m_conf.Database.getLogData(m_curElms, newStart, newEnd, m_caption);
                }
                else
                {
                    // Indexes are gathered first and removed afterwards, because removing while
                    // scanning would shift the positions still to be tested.
                    List<int> indexToRemove = new List<int>();
                    List<LOGREC> recsToEnd = null;
                    List<LOGREC> recsFromStart = null;
                    if (newStart > currentStart)
                    {
                        // Remove all items smaller than new Start
                        for (int i = 0; i < m_recs.Count; ++i)
                        {
                            if (m_recs[i].date < newStart)
                                indexToRemove.Add(i);
                        }
                    }

                    if (newEnd < currentEnd)
                    {
                        // Remove all items greater than new END
                        for (int i = 0; i < m_recs.Count; ++i)
                        {
                            if (m_recs[i].date > newEnd)
                                indexToRemove.Add(i);
                        }
                    }

                    indexToRemove.Sort();
                    // Removal runs from the highest index down, so each `RemoveAt` leaves the
                    // smaller indexes still to be removed valid.
                    for (int i = indexToRemove.Count - 1; i >= 0; --i)
                    {
                        // After sorting, a record matched by both scans appears as two equal
                        // adjacent indexes. Example: [2, 5, 5] removes 5 once, then 2.
                        if (i < indexToRemove.Count - 1 && indexToRemove[i] == indexToRemove[i + 1])
                            continue;
                        m_recs.RemoveAt(indexToRemove[i]);
                    }

                    // The earlier gap (`newStart` to `currentStart`) and the later gap
                    // (`currentEnd` to `newEnd`) are fetched separately. Both are appended at the
                    // end of the list regardless of date.
                    if (newStart < currentStart)
                    {
                        // Get the data From newStart to currentStart
                        recsToEnd = m_conf.Database.getLogData(m_curElms, newStart, currentStart, m_caption);
                    }

                    if (newEnd > currentEnd)
                    {
                        // Get the data From currentEnd to newEnd
                        recsFromStart = m_conf.Database.getLogData(m_curElms, currentEnd, newEnd, m_caption);
                    }

                    if (recsToEnd != null)
                    {
                        m_recs.AddRange(recsToEnd);
                    }

                    if (recsFromStart != null)
                    {
                        m_recs.AddRange(recsFromStart);
                    }
                }
                // The sort is what puts appended edge records into their proper place, since
                // `AddRange` only adds at the tail.
                m_recs.Sort(log_cmp);
            }
            else
            {
                m_recs.Clear();
            }
        }
        // Sort items depending on current sort settings
        protected override void sortItems()
        {
            m_recs.Sort(log_cmp);
        }

        /// <summary>
        /// `coloumn` is a display position mapped through `m_activeColumns` to a column definition.
        /// A record whose element entry is null yields empty text for every column. The value
        /// column prefers the string value `sval` and falls back to formatting `dval` with the
        /// element's decimal count. The out flag shows as "*".
        /// </summary>
        protected override String getColText(int row, int coloumn)
        {
            String s = "";
            LISTCOLUMN lc = m_listFormat[m_activeColumns[coloumn]];
            LOGREC l = m_recs[row];
            Element e = m_curElms[l.oan].e;
            if (e != null)
            {
                switch (lc.colType)
                {
                    case LISTCOL.AREA: s = e.area; break;
                    case LISTCOL.ENAME: s = e.name; break;
                    case LISTCOL.ATOM: s = Util.atomText(e.type, l.atom); break;
                    case LISTCOL.DATE: s = IGSSTIME.vFormatDate((IGSSTIME)l.date); break;
                    case LISTCOL.TIME: s = IGSSTIME.vFormatTime((IGSSTIME)l.date); break;
                    case LISTCOL.VALUE: s = l.sval == null? fmtVal(l.dval, e.decimals) : l.sval; break;
                    case LISTCOL.QUALITY: s = l.quality.ToString(); break;
                    case LISTCOL.OUT: s = l.bOut ? "*" : ""; break;
                    case LISTCOL.USER: s = m_conf.user(l.user); break;
                    case LISTCOL.DESCR: s = e.description; break;
                }
            }
            return s;
        }

        // Get amount of rows and columns in our items list
        protected override int getRowCount()
        {
            return m_recs.Count;
        }
        /// <summary>
        /// Returns 0 for columns it does not handle, so such a key never decides the order. `DATE`
        /// and `TIME` both compare the full date, so sorting by either gives the same order.
        /// </summary>
        private int compareLogField(LISTCOL field, LOGREC l1, LOGREC l2)
        {
            int result = 0;
            switch (field)
            {
                case LISTCOL.AREA: result = compareArea(l1.oan, l2.oan); break;
                case LISTCOL.ENAME: result = compareName(l1.oan, l2.oan); break;
                case LISTCOL.ATOM: result = compareAtom(l1.oan, l1.atom, l2.oan, l2.atom); break;
                case LISTCOL.DATE:
                case LISTCOL.TIME: result = compareTime(l1.date, l2.date); break;
                case LISTCOL.VALUE: result = compareValue(l1.oan, l1.dval, l1.sval, l2.oan, l2.dval, l2.sval); break;
                case LISTCOL.QUALITY: result = compareQual(l1.quality, l2.quality); break;
                case LISTCOL.OUT: result = compareBool(l1.bOut, l2.bOut); break;
                case LISTCOL.USER: result = compareUser(l1.user, l2.user); break;
                case LISTCOL.DESCR: result = compareDescr(l1.oan, l2.oan); break;
            }
            return result;
        }
        // Compare function based on several columns with flags
        internal int log_cmp(LOGREC l1, LOGREC l2)
        {
            int result = 0;
            LISTCOL field = LISTCOL.DATE;
            try
            {
                if (l1 != null && l2 != null)
                {
                    // Sort keys are read from positions 1 to `Count - 1` of the sort settings, and
                    // the loop stops at the first key that tells the two records apart. A reversed
                    // direction negates the result. If either record is null the result stays 0.
                    for (int i = 1; i < m_listFormat.Count && result == 0; ++i)
                    {
                        bool dir;
                        field = getSortColNo(i, out dir);
                        if (field != LISTCOL.UNKNOWN)
                        {
                            result = compareLogField(field, l1, l2);
                            if (dir)
                                result = -result;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // A failed comparison is logged with the field and both `oan` values (-1 for a
                // null record). The result computed before the failure is returned.
                m_dbg.logException(0, e, "log_cmp failed: compare field: {0} l1: {1} l2: {2}", field, l1 != null? (int)l1.oan : -1, l2 != null? (int)l2.oan :-1);
            }
            return result;
        }
        // No need to do anything as this is log widget.
        // But we need to tag the list as such
        protected override void acceptDrop(ELMSELITEM es)
        {
            // Whatever source the dropped selection came from, it is tagged as log data.
            if (es.src != DATASOURCE.LOG)
            {
                es.src = DATASOURCE.LOG;
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Makes the list columns reorderable by the user and applies the form resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WidgetLog));
            this.SuspendLayout();
            // 
            // listView
            // 
            this.listView.AllowColumnReorder = true;
            resources.ApplyResources(this.listView, "listView");
            // 
            // WidgetLog
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "WidgetLog";
            this.ResumeLayout(false);

        }
    }
}
