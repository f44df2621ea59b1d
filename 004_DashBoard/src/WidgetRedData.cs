/*
 * Shows reduced (aggregated) history records for the selected elements as a sortable list. The
 * records come from two database queries, BCL and HDM, and are kept together in one cached list.
 * When the browsed time range moves, getData keeps the cached records that still fit, trims those
 * that fall outside and fetches only the newly uncovered edges. It then re-sorts with hist_cmp.
 * getRowCount and getColText read rows straight from that sorted cache, so the row index of the
 * list view is the index into the cache. acceptDrop turns online or log elements dropped on the
 * widget into BCL sources with a reduction picked from the element's enabled reductions.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.Serialization;
using DevComponents.DotNetBar;
using System.Diagnostics.CodeAnalysis;
using AuditTrailLib;
using AuditTrail;

namespace DashBoard
{
    /// <summary>
    /// Class implements widget to display reduced data from  bcl and hdm
    /// Developed as rewrite and extension og 'WidgetAlarms' 
    /// </summary>
    [Serializable()]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public class WidgetRedData : WidgetListBase
    {
        /// <summary>
        /// Cache of BCL and HDM records for the current range, mixed in one list and kept sorted by
        /// hist_cmp. Row n of the list is m_recs[n].
        /// </summary>
        private List<HISTREC> m_recs = new List<HISTREC>();

        /// <summary>
        /// CTOR from scratch
        /// </summary>
        public WidgetRedData()
        {
            // Only this constructor sets the caption and builds the column list. The serialization
            // constructor below sets neither.
            InitializeComponent();
            m_caption = Properties.Resources.IDS_CAP_RED_DATA;
            m_showCaption = true;
            // Limits the time browser to BCL, hour, day and month panes.
            m_browserType = BROWSEPANE.BCL | BROWSEPANE.HOUR | BROWSEPANE.DAY |
                BROWSEPANE.MONTH;

            // Nine columns are added in display order. The second argument does not follow that
            // order: date is 1 and time is 2 while area is 3. hist_cmp reads sort columns by
            // position through getSortColNo, starting at position 1.
            m_listFormat.Add(new LISTCOLUMN(
                LISTCOL.AREA, 3,
                70, Properties.Resources.IDS_HEAD_AREA,
                System.Windows.Forms.HorizontalAlignment.Left, true));
            m_listFormat.Add(new LISTCOLUMN(
                LISTCOL.ENAME, 4,
                120, Properties.Resources.IDS_HEAD_NAME,
                System.Windows.Forms.HorizontalAlignment.Left, true));
            m_listFormat.Add(new LISTCOLUMN(
                LISTCOL.RED, 5,
                80, Properties.Resources.IDS_HEAD_RED,
                System.Windows.Forms.HorizontalAlignment.Left, true));
            m_listFormat.Add(new LISTCOLUMN(
                LISTCOL.DATE, 1,
                80, Properties.Resources.IDS_HEAD_DATE,
                System.Windows.Forms.HorizontalAlignment.Left, true));
            m_listFormat.Add(new LISTCOLUMN(
                LISTCOL.TIME, 2,
                80, Properties.Resources.IDS_HEAD_TIME,
                System.Windows.Forms.HorizontalAlignment.Left, true));
            m_listFormat.Add(new LISTCOLUMN(
                LISTCOL.VALUE, 6,
                70, Properties.Resources.IDS_HEAD_VALUE,
                System.Windows.Forms.HorizontalAlignment.Right, true));
            m_listFormat.Add(new LISTCOLUMN(
                LISTCOL.QUALITY, 7,
                50, Properties.Resources.IDS_HEAD_QUAL,
                System.Windows.Forms.HorizontalAlignment.Left, true));
            m_listFormat.Add(new LISTCOLUMN(
                LISTCOL.DESCR, 8,
                160, Properties.Resources.IDS_HEAD_DESCR, System.Windows.Forms.HorizontalAlignment.Left, true));
            m_listFormat.Add(new LISTCOLUMN(
                LISTCOL.SOURCE, 9,
                50, Properties.Resources.IDS_HEAD_SOURCE, System.Windows.Forms.HorizontalAlignment.Left, true));
        }

        /// <summary>
        /// Constructor for serialization, used when loading
        /// </summary>
        /// <param name="info">Serialisation info</param>
        /// <param name="context">Serialisation context</param>
        private WidgetRedData(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Only the designer controls and the browser pane mask are restored here; caption,
            // columns and cache are not touched.
            InitializeComponent();
            m_browserType = BROWSEPANE.BCL | BROWSEPANE.HOUR | BROWSEPANE.DAY |
                BROWSEPANE.MONTH;
        }

        /// <summary>
        /// Get database data
        /// </summary>
        /// <param name="currentStart">time of first element in cached data</param>
        /// <param name="currentEnd">time of last element in cached data</param>
        /// <param name="newStart">time of first element in requested data</param>
        /// <param name="newEnd">time of last element in requested data</param>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        protected override void getData(DateTime currentStart, DateTime currentEnd,
                                        DateTime newStart, DateTime newEnd)
        {
            // With no selected elements the cache is left exactly as it was, and it is not
            // re-sorted either.
            if (m_curElms.Count > 0)
            {
                // A zero tick count on either bound means nothing is cached yet. In that case the
                // whole new range is fetched from both sources instead of being merged.
                if (currentStart.Ticks == 0 || currentEnd.Ticks == 0)
                {
                    m_recs.Clear();
                    m_recs.AddRange(m_conf.Database.getBclData(m_conf.Felms,
                        m_curElms, newStart, newEnd, m_caption));
                    m_recs.AddRange(m_conf.Database.getHdmData(m_conf.Felms,
                        m_curElms, newStart, newEnd, m_caption));
                }
                else
                {
                    // Indices are collected in ascending order and removed back to front, so each
                    // RemoveAt does not shift the indices still waiting to be removed.
                    List<int> delList = new List<int>();
                    for (int i = 0; i < m_recs.Count; i++)
                    {
                        // A record is dropped only on a side where the range shrank. Example:
                        // cached 10:00 to 12:00, new range 09:00 to 11:00. Records after 11:00 are
                        // removed because newEnd < currentEnd, while records before 10:00 cannot
                        // exist yet.
                        if ((newStart > currentStart && m_recs[i].date < newStart) ||
                            (newEnd < currentEnd && m_recs[i].date > newEnd))
                        {
                            delList.Add(i);
                        }
                    }
                    for (int i = delList.Count - 1; i >= 0; i--)
                    {
                        m_recs.RemoveAt(delList[i]);
                    }

                    List<HISTREC> bclpre = null;
                    List<HISTREC> hdmpre = null;
                    // The range grew at the front, so only the gap from newStart up to the old
                    // start is queried from both sources. In the example above this is 09:00 to
                    // 10:00.
                    if (newStart < currentStart)
                    {
                        bclpre = m_conf.Database.getBclData(m_conf.Felms,
                            m_curElms, newStart, currentStart, m_caption);
                        hdmpre = m_conf.Database.getHdmData(m_conf.Felms,
                            m_curElms, newStart, currentStart, m_caption);
                    }
                    List<HISTREC> bclpost = null;
                    List<HISTREC> hdmpost = null;
                    // The range grew at the back, so only the gap from the old end up to newEnd is
                    // queried.
                    if (newEnd > currentEnd)
                    {
                        bclpost = m_conf.Database.getBclData(m_conf.Felms,
                            m_curElms, currentEnd, newEnd, m_caption);
                        hdmpost = m_conf.Database.getHdmData(m_conf.Felms,
                            m_curElms, currentEnd, newEnd, m_caption);
                    }
                    // The null checks skip the edges that were not queried; the new records are
                    // appended unsorted.
                    if (bclpre != null)
                    {
                        m_recs.AddRange(bclpre);
                    }
                    if (hdmpre != null)
                    {
                        m_recs.AddRange(hdmpre);
                    }
                    if (bclpost != null)
                    {
                        m_recs.AddRange(bclpost);
                    }
                    if (hdmpost != null)
                    {
                        m_recs.AddRange(hdmpost);
                    }
                }
                // Appending leaves the list out of order, so it is re-sorted before getColText
                // reads rows by index.
                m_recs.Sort(hist_cmp);
            }
        }

        /// <summary>
        /// Re-applies hist_cmp, which reads the current sort column settings, without touching the
        /// database.
        /// </summary>
        protected override void sortItems()
        {
            m_recs.Sort(hist_cmp);
        }

        /// <summary>
        /// Get text for a given colloumn of a row
        /// </summary>
        /// <param name="row">row index</param>
        /// <param name="coloumn">colonum index</param>
        /// <returns>Content in normal string format</returns>
        protected override string getColText(int row, int coloumn)
        {
            string retval = "";
            // The displayed column index is mapped through m_activeColumns to find the column's
            // format. A hidden or reordered column therefore still resolves to the right field.
            LISTCOLUMN f = m_listFormat[m_activeColumns[coloumn]];
            HISTREC rcd = m_recs[row];
            // The element is looked up by the record's oan. If its entry holds no element, every
            // column of that row shows an empty string.
            Element e = m_curElms[rcd.oan].e;
            if (e != null)
            {
                switch (f.colType)
                {
                    case LISTCOL.AREA:
                        retval = e.area;
                        break;
                    case LISTCOL.ENAME:
                        // Table elements get the record's table index appended. Element "X" with
                        // tabIx 3 shows as "X[3]".
                        retval = e.name + (e.type == ETYPE.MTAB ?
                            string.Format("[{0}]", rcd.tabIx) : "");
                        break;
                    case LISTCOL.RED:
                        retval = Util.reductionText(rcd.red);
                        break;
                    case LISTCOL.DATE:
                        retval = IGSSTIME.vFormatDate((IGSSTIME)rcd.date);
                        break;
                    case LISTCOL.TIME:
                        retval = IGSSTIME.vFormatTime((IGSSTIME)rcd.date);
                        break;
                    case LISTCOL.VALUE:
                        retval = fmtVal(rcd.dval, e.decimals);
                        break;
                    case LISTCOL.QUALITY:
                        retval = rcd.quality.ToString();
                        break;
                    case LISTCOL.DESCR:
                        retval = e.description;
                        break;
                    case LISTCOL.SOURCE:
                        retval = Util.getDataSrcString(rcd.src);
                        break;
                }
            }
            return retval;
        }

        /// <summary>
        /// Field spesific key comparison
        /// </summary>
        /// <param name="field">Field to compare</param>
        /// <param name="l1">First history record</param>
        /// <param name="l2">Second history record</param>
        /// <returns>-1 if first key greater, 0 if equal, 1 if second key greater
        /// </returns>
        private int compareHistField(LISTCOL field, HISTREC l1, HISTREC l2)
        {
            // A field not listed below compares as equal, so it never decides the order.
            int retval = 0;
            switch (field)
            {
                case LISTCOL.AREA:
                    retval = compareArea(l1.oan, l2.oan);
                    break;
                case LISTCOL.ENAME:
                    retval = compareNameTab(l1.oan, l1.tabIx,
                                                         l2.oan, l2.tabIx);
                    break;
                case LISTCOL.RED:
                    retval = compareDR(l1.red, l2.red);
                    break;
                case LISTCOL.DATE:
                // Date and time share one comparison on the full timestamp, so sorting by either
                // column gives the same order.
                case LISTCOL.TIME:
                    retval = compareTime(l1.date, l2.date);
                    break;
                case LISTCOL.VALUE:
                    // The values are compared with null in both third slots. Only the element and
                    // the numeric value take part.
                    retval = compareValue(l1.oan, l1.dval, null,
                                                       l2.oan, l2.dval, null);
                    break;
                case LISTCOL.QUALITY:
                    retval = compareQual(l1.quality, l2.quality);
                    break;
                case LISTCOL.DESCR:
                    retval = compareDescr(l1.oan, l2.oan);
                    break;
                case LISTCOL.SOURCE:
                    retval = compareSrc(l1.src, l2.src);
                    break;
            }
            return retval;
        }

        /// <summary>
        /// HistEntry comparision
        /// </summary>
        /// <param name="l1">First event</param>
        /// <param name="l2">Second event</param>
        /// <returns>-1 if first element greater, 0 if equal, 1 if 
        /// second element greater</returns>
        internal int hist_cmp(HISTREC l1, HISTREC l2)
        {
            int retval = 0;
            // Kept outside the loop so the exception log can report which field was being
            // compared.
            LISTCOL field = LISTCOL.DATE;
            try
            {
                // If either record is null the pair compares as equal.
                if (l1 != null && l2 != null)
                {
                    // Walks the sort positions from 1 upward and stops at the first field that
                    // tells the records apart. Later columns only break ties.
                    for (int i = 1; i < m_listFormat.Count && retval == 0; i++)
                    {
                        bool reverse;
                        field = getSortColNo(i, out reverse);
                        if (field != LISTCOL.UNKNOWN)
                        {
                            retval = compareHistField(field, l1, l2);
                            if (reverse)
                            {
                                // A descending sort column inverts that field's result only, not
                                // the whole comparison.
                                retval = -retval;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // An exception is logged with both oan values, or -1 for a null record. Whatever
                // result was reached before the failure is returned, so sorting carries on.
                m_dbg.logException(0, e, "bcl_cmp failed: compare field: {0} l1: {1} l2: {2}",
                                   field,
                                   (l1 != null ) ? (int)l1.oan: -1,
                                   (l2 != null)? (int) l2.oan: -1);
            }
            return retval;
        }

        /// <summary>
        /// The row count is the cache size, which keeps getColText's row argument within m_recs.
        /// </summary>
        protected override int getRowCount()
        {
            return m_recs.Count;
        }

        [SuppressMessage("Microsoft.Design", "CA1061:DoNotHideBaseClassMethods")]
        protected override void acceptDrop(ELMSELITEM es)
        {
            // Only online and log drops are changed; a drop from any other source keeps its source
            // and reduction.
            switch (es.src)
            {
                case DATASOURCE.ONLINE:
                case DATASOURCE.LOG:
                    // The drop is converted into a BCL source. The first enabled reduction is
                    // taken in the fixed order ACT, AVG, CHG, DIF, MAX, MIN, SUM. If none is
                    // enabled, es.red keeps the value it came with.
                    es.src = DATASOURCE.BCL;
                    if (es.e.elmdrm.drm_act != 0)
                        es.red = DR.ACT;
                    else if (es.e.elmdrm.drm_avg != 0)
                        es.red = DR.AVG;
                    else if (es.e.elmdrm.drm_chg != 0)
                        es.red = DR.CHG;
                    else if (es.e.elmdrm.drm_dif != 0)
                        es.red = DR.DIF;
                    else if (es.e.elmdrm.drm_max != 0)
                        es.red = DR.MAX;
                    else if (es.e.elmdrm.drm_min != 0)
                        es.red = DR.MIN;
                    else if (es.e.elmdrm.drm_sum != 0)
                        es.red = DR.SUM;
                    break;
            }
        }

        // Next procedure "Dispose" overrides the base class method and adds
        //      the final statement.  Be sure to edit this routine when you add
        //      variables.  To add variables, use the procedure wizard      
        //      (Code,  Component Designer), or enter your code manually.
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when called from Dispose, then lets the base
            // class release its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Holds designer-created components so Dispose can release them.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]
        private IContainer components;

        // Required by the Windows Form Designer
        // NOTE: The following procedure is required by the
        // Windows Form Designer
        // It can be modified using the Windows Form Designer  
        // Do not modify it using the code editor.
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof (WidgetRedData));
            SuspendLayout();
            // 
            // listView
            // 
            listView.AllowColumnReorder = true;
            resources.ApplyResources(listView, "listView");
            // 
            // WidgetRedData
            // 
            resources.ApplyResources(this, "$this");
            Name = "WidgetRedData";
            ResumeLayout(false);
        }
        #endregion
    }
}
