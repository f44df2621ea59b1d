/*
 * Shows the elements of a loaded configuration as a filterable, sortable list, with one tab per
 * requested data source. initialize creates the tabs and criterion combos, then calls evalFilter.
 * evalFilter turns every matching element, atom or reduction into a BrowseItem in m_items, keeps
 * those that pass both criterion rows and sorts them with bi_cmp by m_sortOrder. The list runs in
 * virtual mode, so row i always shows m_items[i]; any change to m_items must be followed by a new
 * VirtualListSize or a Refresh. A chosen row leaves through onItemSelected or as drag-and-drop
 * text, and typed keys jump to matching object names until a timer clears the search.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using AuditTrailLib;
using IGSS_ATOMIX = IGSSdefines.IGSS_ATOMIX;

namespace AuditTrail
{
    public class CtrlObjectBrowser : UserControl
    {
        /// <summary>
        /// Set by initialize; evalFilter and fillAreaCombo walk its Felms, so it must be assigned
        /// before either runs.
        /// </summary>
        private Config m_conf;
        /// <summary>
        /// True from construction until initialize finishes, so selecting tabs while they are being
        /// added does not rebuild the list.
        /// </summary>
        private bool m_init;
        /// <summary>
        /// Five signed sort keys, most significant first. Each absolute value is the BROWSEFIELD
        /// of a column and is cast to BROWSEFIELD in bi_cmp. A negative key sorts that column
        /// descending.
        /// </summary>
        private int[] m_sortOrder;
        /// <summary>
        /// Mouse-down state and the last press or release position, used by listView1_MouseMove to
        /// tell a drag from a click.
        /// </summary>
        private bool m_mouseDown;
        private Point m_PrevMouseLoc;
        /// <summary>
        /// Row i of the virtual list is always m_items[i]; evalFilter rebuilds it and sorting
        /// reorders it in place.
        /// </summary>
        private System.Collections.Generic.List<BrowseItem> m_items;
        private dbglog m_dbg;
        /// <summary>
        /// Type-ahead text built from key presses; m_keyTimeout counts the 100 ms timer ticks left
        /// before the text is cleared.
        /// </summary>
        private string m_keySearch;
        private int m_keyTimeout;

        /// <summary>
        /// When set, a double-click passes the selected item here and dragging is switched off;
        /// when null, dragging a row starts drag-and-drop.
        /// </summary>
        public ITEMSELECTED onItemSelected;

        /// <summary>
        /// Receives the first selected row index, or -1 when nothing is selected.
        /// </summary>
        public SELECTINCHANGED onSelectionChanged; 

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ComboBox comboText2;
        private System.Windows.Forms.ComboBox comboCrit2;
        private System.Windows.Forms.ComboBox comboText1;
        private System.Windows.Forms.ComboBox comboCrit1;
        private System.Windows.Forms.CheckBox checkNot2;
        private System.Windows.Forms.CheckBox checkNot1;
        private System.Windows.Forms.CheckBox checkSelAtom;
        private System.Windows.Forms.Timer timer1;

        //---------------------------------------------------------
        public CtrlObjectBrowser()
        {
            // Must run first, because timer1 and every child control are created there.
            InitializeComponent();
            m_init = true;
            m_items = new System.Collections.Generic.List<BrowseItem>();
            m_mouseDown = false;
            m_keySearch = "";
            m_keyTimeout = 0;

            // Each 100 ms tick counts m_keyTimeout down in timer1_Tick.
            timer1.Interval = 100;
            timer1.Start();

            // Default order sorts ascending by fields 1 to 5, with field 1 most significant.
            m_sortOrder = new int[5];
            for (int i = 0; i < 5; i++)
            {
                m_sortOrder[i] = i + 1;
            }
        }

        //---------------------------------------------------------
        public void initialize(Config conf, dbglog dbg, BROWSEPANE panes)
        {
            // Keep both references before anything below reads the configuration.
            m_conf = conf;
            m_dbg = dbg;

            // Removes the designer's placeholder pages, so only the panes requested in the flags
            // appear, in the fixed order below, each tagged with its data source.
            tabControl1.TabPages.Clear();
            if ((panes & BROWSEPANE.LOG) != 0)
            {
                addTabPage(AuditTrail.Properties.Resources.IDS_DATASRC_LOG, DATASOURCE.LOG);
            }
            if ((panes & BROWSEPANE.BCL) != 0)
            {
                addTabPage(AuditTrail.Properties.Resources.IDS_DATASRC_BCL, DATASOURCE.BCL);
            }
            if ((panes & BROWSEPANE.HOUR) != 0)
            {
                addTabPage(AuditTrail.Properties.Resources.IDS_DATASRC_HOUR, DATASOURCE.HDM_HOUR);
            }
            if ((panes & BROWSEPANE.DAY) != 0)
            {
                addTabPage(AuditTrail.Properties.Resources.IDS_DATASRC_DAY, DATASOURCE.HDM_DAY);
            }
            if ((panes & BROWSEPANE.MONTH) != 0)
            {
                addTabPage(AuditTrail.Properties.Resources.IDS_DATASRC_MONTH, DATASOURCE.HDM_MONTH);
            }
            if ((panes & BROWSEPANE.ONLINE) != 0)
            {
                addTabPage(AuditTrail.Properties.Resources.IDS_DATASRC_ONLINE, DATASOURCE.ONLINE);
            }

            // m_init is still true, so this selection does not rebuild through the tab handler;
            // columns and rows are built explicitly below.
            tabControl1.SelectedIndex = 0;
            // Setting SelectedIndex to 0 inside fillCritTypeCombo fires the SelectedIndexChanged
            // handlers, which clear and disable the value boxes for the unlimited criterion.
            fillCritTypeCombo(comboCrit1);
            fillCritTypeCombo(comboCrit2);

            // If this changes the check state, checkSelAtom_CheckedChanged also rebuilds columns
            // and rows; the calls below rebuild them in any case.
            checkSelAtom.Checked = true;
            setListColumns();

            evalFilter();
            m_init = false;
        }

        //---------------------------------------------------------
        public BrowseItem selectedItem()
        {
            // Returns null unless exactly one row is selected.
            if (listView1.SelectedIndices.Count == 1)
            {
                return m_items[listView1.SelectedIndices[0]];
            }
            return null;
        }

        //---------------------------------------------------------
        public DATASOURCE dataSource
        {
            // Reads back the DATASOURCE that addTabPage stored in the Tag of the selected tab.
            get {return (DATASOURCE) tabControl1.SelectedTab.Tag;}
        }

        //---------------------------------------------------------
        private void setListColumns()
        {
            // Column order must match the subitem order in listView1_RetrieveVirtualItem: object,
            // description, optional atom or reduction, area, type.
            listView1.Columns.Clear();
            listView1.Columns.Add(AuditTrail.Properties.Resources.IDS_BRHEAD_OBJECT, 120);
            listView1.Columns.Add(AuditTrail.Properties.Resources.IDS_BRHEAD_DESCR, 160);

            if (checkSelAtom.Checked)
            {
                // The optional third column is titled atom for log and online sources and
                // reduction for the others; both show BrowseItem.atomRed.
                if (dataSource == DATASOURCE.LOG || dataSource == DATASOURCE.ONLINE)
                {
                    listView1.Columns.Add(AuditTrail.Properties.Resources.IDS_BRHEAD_ATOM, 80);
                }
                else
                {
                    listView1.Columns.Add(AuditTrail.Properties.Resources.IDS_BRHEAD_RED, 80);
                }
            }

            listView1.Columns.Add(AuditTrail.Properties.Resources.IDS_BRHEAD_AREA, 70);
            listView1.Columns.Add(AuditTrail.Properties.Resources.IDS_BRHEAD_TYPE, 70);
        }

        //---------------------------------------------------------
        private void fillCritTypeCombo(ComboBox cb)
        {
            // Each entry pairs display text with a BROWSEFIELD; matchFilter and fillCritValueCombo
            // cast the entry's Value back to BROWSEFIELD.
            cb.Items.Add(new comboItem(AuditTrail.Properties.Resources.IDS_BRFILT_UNLIM,  BROWSEFIELD.NONE));
            cb.Items.Add(new comboItem(AuditTrail.Properties.Resources.IDS_BRHEAD_OBJECT + AuditTrail.Properties.Resources.IDS_BRFILT_IS,  BROWSEFIELD.OBJECT));
            cb.Items.Add(new comboItem(AuditTrail.Properties.Resources.IDS_BRHEAD_DESCR  + AuditTrail.Properties.Resources.IDS_BRFILT_IS,  BROWSEFIELD.DESCR));
            cb.Items.Add(new comboItem(AuditTrail.Properties.Resources.IDS_BRHEAD_AREA   + AuditTrail.Properties.Resources.IDS_BRFILT_IS,  BROWSEFIELD.AREA));
            cb.Items.Add(new comboItem(AuditTrail.Properties.Resources.IDS_BRHEAD_TYPE   + AuditTrail.Properties.Resources.IDS_BRFILT_IS,  BROWSEFIELD.TYPE));
            cb.Items.Add(new comboItem(AuditTrail.Properties.Resources.IDS_BRHEAD_RED    + AuditTrail.Properties.Resources.IDS_BRFILT_IS,  BROWSEFIELD.REDUCTION));
            cb.SelectedIndex = 0;
        }

        //---------------------------------------------------------
        private void fillCritValueCombo(ComboBox cbCrit, ComboBox cbValue)
        {
            // Emptying the text fires TextChanged, whose handler rebuilds the value box's Regex
            // and reruns evalFilter.
            cbValue.Text = "";
            cbValue.Items.Clear();
            // Area and type offer fixed suggestion lists; object and description take free text
            // only.
            switch ((BROWSEFIELD) ((comboItem) cbCrit.SelectedItem).Value)
            {                
                case BROWSEFIELD.NONE:
                    cbValue.Enabled = false;
                    break;
                case BROWSEFIELD.AREA:
                    fillAreaCombo(cbValue);
                    cbValue.Enabled = true;
                    break;
                case BROWSEFIELD.REDUCTION:
                    fillReductionCombo(cbValue);
                    cbValue.Enabled = true;
                    break;
                case BROWSEFIELD.TYPE:
                    fillTypeCombo(cbValue);
                    cbValue.Enabled = true;
                    break;
                case BROWSEFIELD.OBJECT:
                case BROWSEFIELD.DESCR:
                    cbValue.Enabled = true;
                    break;
            }
        }

        //---------------------------------------------------------
        private void fillTypeCombo(ComboBox cb)
        {
            cb.Items.Add(AuditTrail.Properties.Resources.IDS_ETYPE_ANA);
            cb.Items.Add(AuditTrail.Properties.Resources.IDS_ETYPE_CNT);
            cb.Items.Add(AuditTrail.Properties.Resources.IDS_ETYPE_DIG);
            cb.Items.Add(AuditTrail.Properties.Resources.IDS_ETYPE_STR);
            cb.Items.Add(AuditTrail.Properties.Resources.IDS_ETYPE_TAB);
        }

        //---------------------------------------------------------
        private void fillReductionCombo(ComboBox cb)
        {
        }

        //---------------------------------------------------------
        private void fillAreaCombo(ComboBox cb)
        {
            // Offers the names of all MARA elements as area choices.
            foreach(Element e in m_conf.Felms)
            {
                if (e.type == ETYPE.MARA)
                {
                    cb.Items.Add(e.name);
                }
            }
        }

        //---------------------------------------------------------
        private void addTabPage(string txt, DATASOURCE ds)
        {
            TabPage tp = new TabPage(txt);
            tp.Tag = ds;
            tabControl1.TabPages.Add(tp);
        }

        //---------------------------------------------------------
        private void evalFilter()
        {
            // Rebuilds m_items from scratch each time; only elements of the five types in the case
            // labels below produce rows.
            listView1.SuspendLayout();
            m_items.Clear();

            foreach(Element e in m_conf.Felms)
            {
                switch(e.type)
                {
                    case ETYPE.MANA: 
                    case ETYPE.MCNT: 
                    case ETYPE.MDIG: 
                    case ETYPE.MSTR: 
                    case ETYPE.MTAB: 
                    switch(dataSource)
                    {
                        case DATASOURCE.ONLINE:
                            // Online data gives one row per defined atom, whatever the atom
                            // checkbox says.
                            for (int i = 0; i < e.Atoms.Count; i++)
                            {
                                IgssAtom ia = e.Atoms[i];
                                if (ia.atomaccess.defined)
                                {
                                    addCheckFilter(new BrowseItem(m_conf, e, (IGSS_ATOMIX)ia.atix));
                                }
                            }
                            break;
                        
                        case DATASOURCE.LOG:
                            // Log data is listed only for elements whose inlogm is non-zero;
                            // checkSelAtom picks between one row per defined atom and one row per
                            // element with an UNKNOWN atom.
                            if (e.elmstate.inlogm != 0)
                            {
                                if (checkSelAtom.Checked)
                                {
                                    for (int i = 0; i < e.Atoms.Count; i++)
                                    {
                                        IgssAtom ia = e.Atoms[i];
                                        if (ia.atomaccess.defined)
                                        {
                                            addCheckFilter(new BrowseItem(m_conf, e, (IGSS_ATOMIX)ia.atix));
                                        }
                                    }
                                }
                                else
                                {
                                    addCheckFilter(new BrowseItem(m_conf, e, IGSS_ATOMIX.UNKNOWN));
                                }
                            }
                            break;
                            
                        case DATASOURCE.BCL:
                            // Tables give one pass per entry and other elements give one pass; for
                            // example, a Table with Len 4 gives indices 0 to 3, each cast to an
                            // atom index.
                            for (int i = 0; i < (e.type == ETYPE.MTAB ? (e as Table).Len : 1); i++)
                            {
                                // With checkSelAtom on, each non-zero drm flag gives its own row;
                                // with it off, a single UNKNOWN row stands for the index if any
                                // flag is set.
                                if (checkSelAtom.Checked)
                                {
                                    if (e.elmdrm.drm_act != 0) addCheckFilter(new BrowseItem(m_conf, e, (IGSS_ATOMIX) i, DR.ACT));
                                    if (e.elmdrm.drm_avg != 0) addCheckFilter(new BrowseItem(m_conf, e, (IGSS_ATOMIX) i, DR.AVG));
                                    if (e.elmdrm.drm_chg != 0) addCheckFilter(new BrowseItem(m_conf, e, (IGSS_ATOMIX) i, DR.CHG));
                                    if (e.elmdrm.drm_dif != 0) addCheckFilter(new BrowseItem(m_conf, e, (IGSS_ATOMIX) i, DR.DIF));
                                    if (e.elmdrm.drm_max != 0) addCheckFilter(new BrowseItem(m_conf, e, (IGSS_ATOMIX) i, DR.MAX));
                                    if (e.elmdrm.drm_min != 0) addCheckFilter(new BrowseItem(m_conf, e, (IGSS_ATOMIX) i, DR.MIN));
                                    if (e.elmdrm.drm_sum != 0) addCheckFilter(new BrowseItem(m_conf, e, (IGSS_ATOMIX) i, DR.SUM));
                                }
                                else if (e.elmdrm.drm_act != 0 || e.elmdrm.drm_avg != 0 || e.elmdrm.drm_chg != 0 || e.elmdrm.drm_dif != 0
                                         || e.elmdrm.drm_max != 0 || e.elmdrm.drm_min != 0 || e.elmdrm.drm_sum != 0 )
                                {
                                    addCheckFilter(new BrowseItem(m_conf, e, (IGSS_ATOMIX) i, DR.UNKNOWN));
                                }
                            }
                            break;    
                        case DATASOURCE.HDM_HOUR:
                        case DATASOURCE.HDM_DAY:
                        case DATASOURCE.HDM_MONTH:                        
                            for (int i = 0; i < (e.type == ETYPE.MTAB ? (e as Table).Len : 1); i++)
                            {
                                if (checkSelAtom.Checked)
                                {
                                    // Same as the BCL branch, except that each flag counts only
                                    // while its matching drtr value is below 3.
                                    if (e.elmdrm.drm_act != 0 && e.elmdrm.drtr_act < 3) addCheckFilter(new BrowseItem(m_conf, e, (IGSS_ATOMIX) i, DR.ACT));
                                    if (e.elmdrm.drm_avg != 0 && e.elmdrm.drtr_avg < 3) addCheckFilter(new BrowseItem(m_conf, e, (IGSS_ATOMIX) i, DR.AVG));
                                    if (e.elmdrm.drm_chg != 0 && e.elmdrm.drtr_chg < 3) addCheckFilter(new BrowseItem(m_conf, e, (IGSS_ATOMIX) i, DR.CHG));
                                    if (e.elmdrm.drm_dif != 0 && e.elmdrm.drtr_dif < 3) addCheckFilter(new BrowseItem(m_conf, e, (IGSS_ATOMIX) i, DR.DIF));
                                    if (e.elmdrm.drm_max != 0 && e.elmdrm.drtr_max < 3) addCheckFilter(new BrowseItem(m_conf, e, (IGSS_ATOMIX) i, DR.MAX));
                                    if (e.elmdrm.drm_min != 0 && e.elmdrm.drtr_min < 3) addCheckFilter(new BrowseItem(m_conf, e, (IGSS_ATOMIX) i, DR.MIN));
                                    if (e.elmdrm.drm_sum != 0 && e.elmdrm.drtr_sum < 3) addCheckFilter(new BrowseItem(m_conf, e, (IGSS_ATOMIX) i, DR.SUM));
                                }
                                else if ( (e.elmdrm.drm_act != 0 && e.elmdrm.drtr_act < 3) 
                                       || (e.elmdrm.drm_avg != 0 && e.elmdrm.drtr_avg < 3)
                                       || (e.elmdrm.drm_chg != 0 && e.elmdrm.drtr_chg < 3)
                                       || (e.elmdrm.drm_dif != 0 && e.elmdrm.drtr_dif < 3)
                                       || (e.elmdrm.drm_max != 0 && e.elmdrm.drtr_max < 3) 
                                       || (e.elmdrm.drm_min != 0 && e.elmdrm.drtr_min < 3) 
                                       || (e.elmdrm.drm_min != 0 && e.elmdrm.drtr_min < 3) 
                                       || (e.elmdrm.drm_sum != 0 && e.elmdrm.drtr_sum < 3) )
                                {
                                    addCheckFilter(new BrowseItem(m_conf, e, (IGSS_ATOMIX) i, DR.UNKNOWN));
                                }
                            }
                            break;
                    }
                    break;
                }
            }

            // Sorting after filtering keeps the row order on m_sortOrder; VirtualListSize is set
            // only after m_items is final, because the list reads m_items by index.
            m_items.Sort(bi_cmp);
            listView1.VirtualListSize = m_items.Count;
            listView1.ResumeLayout();
        }

        //---------------------------------------------------------
        private void addCheckFilter(BrowseItem bi)
        {
            // Both criterion rows must accept the item, so their results are joined with AND.
            if (  matchFilter(bi, comboCrit1, comboText1, checkNot1)
               && matchFilter(bi, comboCrit2, comboText2, checkNot2) )
            {
                m_items.Add(bi);
            }
        }

        //---------------------------------------------------------
        private bool matchFilter(BrowseItem bi, ComboBox cbCrit, ComboBox cbVal, CheckBox cbNot)
        {
            bool match = false;
            // The Regex was built by buildRegEx when the text changed; null means no text change
            // yet or an invalid pattern, and such a criterion accepts every item.
            Regex re = (Regex) cbVal.Tag;

            // Regex.Match is unanchored at the end, so the pattern ^ab accepts both ab and abc.
            switch ((BROWSEFIELD) ((comboItem) cbCrit.SelectedItem).Value)
            {
                case BROWSEFIELD.NONE:
                    match = true;
                    break;

                case BROWSEFIELD.AREA : if (re != null) {match = re.Match(bi.areaName).Success;} else {match = true;} break;
                case BROWSEFIELD.DESCR: if (re != null) {match = re.Match(bi.descr   ).Success;} else {match = true;} break;
                case BROWSEFIELD.OBJECT:if (re != null) {match = re.Match(bi.objName ).Success;} else {match = true;} break;
                case BROWSEFIELD.REDUCTION: if (re != null) {match = re.Match(bi.atomRed).Success;} else { match = true;} break;
                case BROWSEFIELD.TYPE:  if (re != null) {match = re.Match(bi.type    ).Success;} else {match = true;} break;
            }

            // The Not box inverts the result after the criterion is checked, so the unlimited
            // criterion with Not checked rejects every item.
            if (cbNot.Checked)
            {
                match = !match;
            }

            return match;
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skipped during initialize, which builds columns and rows itself once all tabs exist.
            if (!m_init)
            {
                setListColumns();
                evalFilter();
            }
        }

        /// <summary>
        /// Choosing a criterion empties its value box, and that text change reruns the filter.
        /// </summary>
        private void comboCrit1_SelectedIndexChanged(object sender, EventArgs e)
        {
            fillCritValueCombo(comboCrit1, comboText1);
        }

        private void comboCrit2_SelectedIndexChanged(object sender, EventArgs e)
        {
            fillCritValueCombo(comboCrit2, comboText2);
        }

        private Regex buildRegEx(ComboBox cb)
        {
            // Turns wildcard text into a regex: for example, T?1* becomes ^T.1.*, and *pump
            // becomes .*pump, which matches pump anywhere.
            string txt = cb.Text;
            // Anchors at the start unless the text begins with a wildcard; the end is never
            // anchored.
            if (!txt.StartsWith("*") && !txt.StartsWith("?"))
            {
                txt = "^" + txt;
            }
            txt = txt.Replace('?', '.');
            txt = txt.Replace("*", ".*");

            // Any other regex characters pass through unchanged, so text such as ( makes the
            // constructor throw, and the null result makes the criterion accept all items.
            try
            {
                return new Regex(txt);
            }
            catch (ArgumentException)
            {
                return null;
            }
        }

        private void comboText1_TextChanged(object sender, EventArgs e)
        {
            // Caching the compiled Regex in Tag avoids building it again for every item in
            // evalFilter.
            comboText1.Tag = buildRegEx(comboText1);
            evalFilter();
        }

        private void comboText2_TextChanged(object sender, EventArgs e)
        {
            comboText2.Tag = buildRegEx(comboText2);
            evalFilter();
        }

        private void checkNot2_CheckedChanged(object sender, EventArgs e)
        {
            evalFilter();
        }

        private void checkNot1_CheckedChanged(object sender, EventArgs e)
        {
            evalFilter();
        }

        private void listView1_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            // Called by the virtual list for each row it draws; the subitems must match the
            // columns from setListColumns in count and order.
            ListViewItem lvi = new ListViewItem();
            lvi.Selected = false;
            try
            {
                ListViewItem.ListViewSubItem lvsi;
                BrowseItem bi = m_items[e.ItemIndex];
                lvi.Text = bi.objName;

                lvsi = new ListViewItem.ListViewSubItem();
                lvsi.Text = bi.descr;
                lvi.SubItems.Add(lvsi);

                // The optional column appears only when checkSelAtom is on, just as in
                // setListColumns.
                if (checkSelAtom.Checked)
                {
                    lvsi = new ListViewItem.ListViewSubItem();
                    lvsi.Text = bi.atomRed;
                    lvi.SubItems.Add(lvsi);
                }

                lvsi = new ListViewItem.ListViewSubItem();
                lvsi.Text = bi.areaName;
                lvi.SubItems.Add(lvsi);

                lvsi = new ListViewItem.ListViewSubItem();
                lvsi.Text = bi.type;
                lvi.SubItems.Add(lvsi);

                e.Item = lvi;
            }
            catch
            {
                // A row that cannot be filled from m_items still gets a blank item with one cell
                // per column: 4 cells, or 5 with the atom column.
                lvi.Text = "";
                lvi.SubItems.Add(new ListViewItem.ListViewSubItem(lvi, ""));
                lvi.SubItems.Add(new ListViewItem.ListViewSubItem(lvi, ""));
                lvi.SubItems.Add(new ListViewItem.ListViewSubItem(lvi, ""));
                if (checkSelAtom.Checked)
                {
                    lvi.SubItems.Add(new ListViewItem.ListViewSubItem(lvi, ""));
                }
                e.Item = lvi;
            }
        }

        private int sortKey(int column)
        {
            // Maps a clicked column back to a field by its header text; the atom and reduction
            // headers both fall through to REDUCTION, because that column shows atomRed.
            string head = listView1.Columns[column].Text;
            if (head == AuditTrail.Properties.Resources.IDS_BRHEAD_OBJECT) return (int) BROWSEFIELD.OBJECT;
            if (head == AuditTrail.Properties.Resources.IDS_BRHEAD_DESCR) return (int) BROWSEFIELD.DESCR;
            if (head == AuditTrail.Properties.Resources.IDS_BRHEAD_AREA) return (int) BROWSEFIELD.AREA;
            if (head == AuditTrail.Properties.Resources.IDS_BRHEAD_TYPE) return (int) BROWSEFIELD.TYPE;
            return (int) BROWSEFIELD.REDUCTION;
        }

        private void listView1_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            int key = sortKey(e.Column);
            // Clicking the primary sort column flips its sign, so {1,2,3,4,5} becomes {-1,2,3,4,5}
            // and a second click restores it.
            if (key == Math.Abs(m_sortOrder[0]))
            {
                m_sortOrder[0] = -m_sortOrder[0];
            }
            else
            {
                // Any other column moves to the front ascending and the rest keep their order,
                // e.g. clicking the column of field 3 in {1,2,3,4,5} gives {3,1,2,4,5}.
                int i = 0;
                int[] newOrder = new int[5];

                newOrder[i++] = key;
                for (int j = 0; j < 5; j++)
                {
                    if (Math.Abs(m_sortOrder[j]) != key)
                    {
                        newOrder[i++] = m_sortOrder[j];
                    }
                }
            m_sortOrder = newOrder;
            }

            // Keeps the selected item and finds it again after sorting, because its row index
            // changes; IndexOf relies on BrowseItem's Equals.
            BrowseItem sel = selectedItem();
            m_items.Sort(bi_cmp);
            if (sel != null)
            {
                int idx = m_items.IndexOf(sel);
                listView1.SelectedIndices.Clear();
                if (idx >= 0)
                {
                    listView1.Items[idx].Selected = true;
                    listView1.Items[idx].Focused = true;
                    listView1.EnsureVisible(idx);
                }
            }
            // The row count is unchanged, so a redraw makes the list read the reordered m_items.
            listView1.Refresh();
        }

        internal int bi_cmp(BrowseItem b1, BrowseItem b2)
        {
            // Compares by each key in m_sortOrder until one differs, flipping the sign for
            // negative keys; if either item is null, the items count as equal.
            int ret = 0;
            if (b1 != null && b2 != null)
            {
                for (int i = 0; i < 5 && ret == 0; i++)
                {
                    // A key that matches no case leaves ret at 0, so the next key decides.
                    switch((BROWSEFIELD) Math.Abs(m_sortOrder[i]))
                    {
                        case BROWSEFIELD.AREA:      ret = b1.areaName.CompareTo(b2.areaName); break;
                        case BROWSEFIELD.DESCR:     ret = b1.descr.CompareTo(b2.descr);       break;
                        case BROWSEFIELD.OBJECT:    ret = b1.objName.CompareTo(b2.objName);   break;
                        case BROWSEFIELD.REDUCTION: ret = b1.atomRed.CompareTo(b2.atomRed);   break;
                        case BROWSEFIELD.TYPE:      ret = b1.type.CompareTo(b2.type);         break;
                    }
                    // Negating a zero result changes nothing, so ties still move on to the next
                    // key.
                    if (m_sortOrder[i] < 0) ret = -ret;
                }
            }
            return ret;
        }


        private void listView1_MouseDown(object sender, MouseEventArgs e)
        {
            m_PrevMouseLoc = e.Location;
            m_mouseDown = true;
        }

        private void listView1_MouseUp(object sender, MouseEventArgs e)
        {
            m_PrevMouseLoc = e.Location;
            m_mouseDown = false;
        }

        private void listView1_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_mouseDown && listView1.SelectedIndices.Count == 1)
            {
                // Moving more than 2 pixels on either axis while the button is held over a single
                // selection counts as a drag.
                if (Math.Abs(e.X - m_PrevMouseLoc.X) > 2  || Math.Abs(e.Y - m_PrevMouseLoc.Y) > 2 )
                {
                    if (onItemSelected == null)
                    {
                        // Cleared before the drag starts, so the moves that follow do not start a
                        // second drag.
                        m_mouseDown = false;
                        dropObject(true) ;
                    }
                }
            }
        }

        private void dropObject(bool dragDrop)
        {
            // Uses the first selected row; the drag payload is the object name as text, offered as
            // a copy.
            BrowseItem bi = m_items[listView1.SelectedIndices[0]];
            if (dragDrop)
            {
                listView1.DoDragDrop(bi.objName, DragDropEffects.Copy);
            }
        }

        private void checkSelAtom_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox changes both the columns and how many rows each element gives, so both
            // are rebuilt.
            setListColumns();
            evalFilter();
        }

        private void listView1_DoubleClick(object sender, EventArgs e)
        {
            // With a callback set, a double-click passes the single selected item to it and does
            // nothing when no row is selected.
            if (onItemSelected != null)
            {
                if (listView1.SelectedIndices.Count == 1)
                {
                    onItemSelected(m_items[listView1.SelectedIndices[0]]);
                }
            }
            else
            {
                dropObject(false);
            }
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reports the row index, not the item; the receiver maps it through the current sort
            // order.
            if (onSelectionChanged != null)
            {
                if (listView1.SelectedIndices.Count > 0)
                {
                    onSelectionChanged(listView1.SelectedIndices[0]);
                }
                else
                {
                    onSelectionChanged(-1);
                }
            }
        }

        private void listView1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Each key extends the search text and restarts the 1.5 second window, so P then U
            // typed in time searches for PU.
            m_keySearch += e.KeyChar;
            m_keyTimeout = 15; // 1.5 s;

            // Selects the first row in the current sort order whose object name starts with the
            // text; StartsWith is case-sensitive here, and with no match the selection stays as it
            // was.
            for (int i = 0; i < m_items.Count; i++)
            {
                if (m_items[i].objName.StartsWith(m_keySearch))
                {
                    listView1.Items[i].Selected = true;
                    listView1.Items[i].Focused = true;
                    listView1.EnsureVisible(i);
                    break;
                }
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Counts down only while a search is active; at zero the text is cleared, so the next
            // key starts a new search.
            if (m_keyTimeout > 0)
            {
                m_keyTimeout--;
                if (m_keyTimeout == 0)
                {
                    m_keySearch = "";
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposing the container also disposes timer1, which was created inside it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: listView1 runs in virtual mode with single selection, so rows come only
        /// from RetrieveVirtualItem and at most one index is ever selected.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlObjectBrowser));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.listView1 = new System.Windows.Forms.ListView();
            this.checkSelAtom = new System.Windows.Forms.CheckBox();
            this.checkNot2 = new System.Windows.Forms.CheckBox();
            this.checkNot1 = new System.Windows.Forms.CheckBox();
            this.comboText2 = new System.Windows.Forms.ComboBox();
            this.comboCrit2 = new System.Windows.Forms.ComboBox();
            this.comboText1 = new System.Windows.Forms.ComboBox();
            this.comboCrit1 = new System.Windows.Forms.ComboBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // listView1
            // 
            resources.ApplyResources(this.listView1, "listView1");
            this.listView1.FullRowSelect = true;
            this.listView1.HideSelection = false;
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.VirtualMode = true;
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
            this.listView1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseUp);
            this.listView1.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView1_ColumnClick);
            this.listView1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseMove);
            this.listView1.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.listView1_RetrieveVirtualItem);
            this.listView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseDown);
            this.listView1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.listView1_KeyPress);
            // 
            // checkSelAtom
            // 
            resources.ApplyResources(this.checkSelAtom, "checkSelAtom");
            this.checkSelAtom.Name = "checkSelAtom";
            this.checkSelAtom.UseVisualStyleBackColor = true;
            this.checkSelAtom.CheckedChanged += new System.EventHandler(this.checkSelAtom_CheckedChanged);
            // 
            // checkNot2
            // 
            resources.ApplyResources(this.checkNot2, "checkNot2");
            this.checkNot2.Name = "checkNot2";
            this.checkNot2.UseVisualStyleBackColor = true;
            this.checkNot2.CheckedChanged += new System.EventHandler(this.checkNot2_CheckedChanged);
            // 
            // checkNot1
            // 
            resources.ApplyResources(this.checkNot1, "checkNot1");
            this.checkNot1.Name = "checkNot1";
            this.checkNot1.UseVisualStyleBackColor = true;
            this.checkNot1.CheckedChanged += new System.EventHandler(this.checkNot1_CheckedChanged);
            // 
            // comboText2
            // 
            resources.ApplyResources(this.comboText2, "comboText2");
            this.comboText2.FormattingEnabled = true;
            this.comboText2.Name = "comboText2";
            this.comboText2.Sorted = true;
            this.comboText2.TextChanged += new System.EventHandler(this.comboText2_TextChanged);
            // 
            // comboCrit2
            // 
            resources.ApplyResources(this.comboCrit2, "comboCrit2");
            this.comboCrit2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCrit2.FormattingEnabled = true;
            this.comboCrit2.Name = "comboCrit2";
            this.comboCrit2.SelectedIndexChanged += new System.EventHandler(this.comboCrit2_SelectedIndexChanged);
            // 
            // comboText1
            // 
            resources.ApplyResources(this.comboText1, "comboText1");
            this.comboText1.FormattingEnabled = true;
            this.comboText1.Name = "comboText1";
            this.comboText1.Sorted = true;
            this.comboText1.TextChanged += new System.EventHandler(this.comboText1_TextChanged);
            // 
            // comboCrit1
            // 
            resources.ApplyResources(this.comboCrit1, "comboCrit1");
            this.comboCrit1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCrit1.FormattingEnabled = true;
            this.comboCrit1.Name = "comboCrit1";
            this.comboCrit1.SelectedIndexChanged += new System.EventHandler(this.comboCrit1_SelectedIndexChanged);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // CtrlObjectBrowser
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkSelAtom);
            this.Controls.Add(this.checkNot2);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.checkNot1);
            this.Controls.Add(this.comboText2);
            this.Controls.Add(this.comboCrit2);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.comboText1);
            this.Controls.Add(this.comboCrit1);
            this.Name = "CtrlObjectBrowser";
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
