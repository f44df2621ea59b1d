/*
 * Shows a set of selected elements in a virtual-mode ListView whose columns are described by a
 * list of LISTCOLUMN entries, and serves as the base for list widgets that supply the actual rows.
 * The column layout and the element selection are saved through custom serialization and read back
 * in the deserialization constructor, using index-numbered keys that both sides must agree on.
 * While the widget is selected, setupRibbon attaches handlers to the shared ribbon controls on
 * MainForm.app. Through those controls the user adds and removes elements, toggles columns,
 * renames headers and sets a time offset. Loading is delegated to the overridable getData,
 * getRowCount, getColText and sortItems. refreshNow calls getData only when the offset time window
 * has changed, then sets the virtual row count, and RetrieveVirtualItem pulls cell text under the
 * same lock. Printing measures header and row heights to split the rows over pages, and the
 * compare helpers give subclasses ready-made orderings for sorting.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Soap;
using AuditTrailLib;
using AuditTrail;
using APPTHEME = IGSSdefines.APPTHEME;
using IGSS_ATOMIX = IGSSdefines.IGSS_ATOMIX;
using IGSSUSER = IGSSdefines.IGSSUSER;

namespace DashBoard
{
	/// <summary>
	/// Base for list widgets: keeps the column definitions, the selected elements keyed by oan and
	/// the window last loaded, and leaves fetching and formatting of rows to subclasses.
	/// </summary>
	[Serializable]
	public class WidgetListBase : WidgetBase
	{
		/// <summary>
		/// Holds every known column, whether active or not. Its order matters, because the ribbon
		/// checkbox checkCol{i+1} is bound to entry i and serialization rewrites this order.
		/// </summary>
		protected List<LISTCOLUMN> m_listFormat = new List<LISTCOLUMN>();
		/// <summary>
		/// Position i here lines up with listView.Columns[i], so column i is described by
		/// m_listFormat[m_activeColumns[i]]. setupColumns and chkBox_CheckedChanged keep the two
		/// lists in step.
		/// </summary>
		protected List<int> m_activeColumns = new List<int>();	// index to m_listFormat for each active column
		/// <summary>
		/// Keyed by oan, so an element can appear only once; the add paths check ContainsKey before
		/// calling Add.
		/// </summary>
		protected Dictionary<IGSSOBJOAN,ELMSELITEM> m_curElms = new Dictionary<IGSSOBJOAN,ELMSELITEM>();
		protected BROWSEPANE m_browserType;
		/// <summary>
		/// Position in listView.Columns of the header currently tied to the ribbon header text box;
		/// -1 means no header, so rename input is ignored.
		/// </summary>
		protected int m_editColumn = -1;
		/// <summary>
		/// Window last handed to getData, stored without the time offset; zero ticks means nothing
		/// is loaded, and reQueryAll resets both ends to force a full reload.
		/// </summary>
		protected DateTime m_dtDisplayStart = new DateTime(0);
		protected DateTime m_dtDisplayEnd = new DateTime(0);
		/// <summary>
		/// Set on every refreshNow call and used by refreshNowIfNeeded for its 60 second throttle.
		/// </summary>
		protected DateTime m_lastRequest = new DateTime(0);
		/// <summary>
		/// Stops refreshNow from running again while a refresh is still in progress on the same
		/// thread.
		/// </summary>
		protected bool m_inRequest = false;

		protected System.Windows.Forms.ListView listView;
		private System.ComponentModel.IContainer components;

		public override bool timeOffsetSupported { get { return true; } }

		/// <summary>
		/// Greater than zero while this code itself writes the ribbon text box, so the resulting
		/// InputTextChanged event is not taken as a user rename; a counter lets such writes nest.
		/// </summary>
		private int m_ignoreTextBoxHeaderEvents = 0;

        public WidgetListBase()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads only the revision 0 layout. An unknown revision is logged and leaves the lists
        /// empty, and any exception is logged and swallowed, so the widget is still created with
        /// whatever was read up to that point.
        /// </summary>
        protected WidgetListBase(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            InitializeComponent();
			try
			{
				int revision = info.GetInt32("Revision_listBase");
				if (revision == 0)
				{
					m_timeOfs = new TimeSpan(info.GetInt64("TimeOffset"));
					// The configuration is needed before the element loop, which resolves stored
					// names through m_conf.Felms.
					this.m_conf = MainForm.app.m_conf;
					int numCol = info.GetInt32("ColoumnCount");
					for (int col = 0; col < numCol; col++)
					{
						// Produces keys such as "Coloumn_0_Type", which must match those written
						// by serializeColumn.
						string lp = String.Format("Coloumn_{0}_", col);
						LISTCOL type = (LISTCOL)info.GetInt32(lp + "Type");
						int sortSeq = info.GetInt32(lp + "SortOrder");
						int width = info.GetInt32(lp + "Width");
						string name = info.GetString(lp + "Name");
						HorizontalAlignment align = (HorizontalAlignment)info.GetInt32(lp + "Align");
						bool active = info.GetBoolean(lp + "Active");
						m_listFormat.Add(new LISTCOLUMN(type, sortSeq, width, name, align, active));
					}
					int numElms = info.GetInt32("ElemCount");
					for (int elm = 0; elm < numElms; elm++)
					{
						string elmName = info.GetString(String.Format("Elem_{0}", elm));
						int tabIx = info.GetInt32(String.Format("tabIx_{0}", elm));
						DR red = (DR)info.GetInt32(String.Format("red_{0}", elm));
						DATASOURCE src = (DATASOURCE)info.GetInt32(String.Format("source_{0}",elm));
						// Elements are stored as "name@area", so "Pump1@Hall" splits into two
						// parts. A string with no '@' or more than one is skipped, and so is a
						// name that no longer matches any configured element.
						string[] eParts = elmName.Split(new char[]{'@'});
						if (eParts.Length == 2)
						{
							foreach (Element e in m_conf.Felms.Values)
							{
								if (e.name == eParts[0] && e.area == eParts[1])
								{
									ELMSELITEM es = new ELMSELITEM(e, tabIx, red, src);
									m_curElms.Add(e.oan, es);
									break;
								}
							}
						}
					}
				}
				else
				{
					m_dbg.logEvent(0, "WidgetListBase: Unexpected revision {0}", revision);
				}
			}
			catch (Exception e)
			{
				m_dbg.logException(0, e, "Failed to deserialise WidgetListBase");
			}
        }

		/// <summary>
		/// Writes the base data first, then the revision 0 fields using the same key scheme the
		/// deserialization constructor reads.
		/// </summary>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			info.AddValue("Revision_listBase", 0);
			info.AddValue("TimeOffset", m_timeOfs.Ticks);
			serializeColumns(info);
			serializeElems(info);
		}

		/// <summary>
		/// k runs from 0, so the keys Elem_0 through Elem_{Count-1} match the ElemCount written
		/// just before.
		/// </summary>
		private void serializeElems(SerializationInfo info)
		{
			int k = 0;
			info.AddValue("ElemCount", m_curElms.Count);
			foreach (ELMSELITEM es in m_curElms.Values)
			{
				info.AddValue(String.Format("Elem_{0}", k), String.Format("{0}@{1}", es.e.name, es.e.area));
				info.AddValue(String.Format("tabIx_{0}", k), es.tabIx);
				info.AddValue(String.Format("red_{0}", k), (int)es.red);
				info.AddValue(String.Format("source_{0}", k), (int)es.src);
				k++;
			}
		}

		/// <summary>
		/// Writes the visible columns first in their on-screen DisplayIndex order, then the hidden
		/// ones, numbering them afresh. Drag reordering therefore survives a reload. Example:
		/// active headers with DisplayIndex 2, 0, 1 are written as header 1, then 2, then 0.
		/// </summary>
		private void serializeColumns(SerializationInfo info)
		{
			int j = 0;
			int serSeq = 0;
			// Marks which m_listFormat entries have been written, so each entry is written exactly
			// once.
			bool[] printed = new bool[m_listFormat.Count];
			info.AddValue("ColoumnCount", m_listFormat.Count);
			for (j = 0; j < m_listFormat.Count; j++)
			{
				printed[j] = false;
			}
			for (j = 0; j < listView.Columns.Count; j++)
			{
				for (int i = 0; i < listView.Columns.Count; i++)
				{
					if (j == listView.Columns[i].DisplayIndex)
					{
						serializeColumn(info, m_listFormat[m_activeColumns[i]], serSeq++, listView.Columns[i]);
						printed[m_activeColumns[i]] = true;
						break;
					}
				}
			}
			for (j = 0; j < m_listFormat.Count; j++)
			{
				if (!printed[j])
				{
					// Any entry not on screen is marked inactive in m_listFormat itself before it
					// is written.
					m_listFormat[j].active = false;
					serializeColumn(info, m_listFormat[j], serSeq++, null);
				}
			}
		}

		/// <summary>
		/// Width is taken from the live header when there is one, so user resizing is kept; hidden
		/// columns keep their stored width.
		/// </summary>
		private void serializeColumn(SerializationInfo info, LISTCOLUMN lc, int colNo, ColumnHeader head)
		{
			string lp = String.Format("Coloumn_{0}_", colNo);
			info.AddValue(lp + "Name", lc.headText);
			info.AddValue(lp + "Type", (int)lc.colType);
			info.AddValue(lp + "SortOrder", lc.sortSeq);
			info.AddValue(lp + "Width", head != null ? head.Width : lc.width);
			info.AddValue(lp + "Align", (int)lc.align);
			info.AddValue(lp + "Active", lc.active);
		}

        /// <summary>
        /// Headers are built on Load rather than in the constructor, once m_listFormat has been
        /// filled by the subclass or by deserialization.
        /// </summary>
        private void WidgetListBase_Load(object sender, EventArgs e)
        {
			listView.AllowColumnReorder = true;
			setupColumns();
        }

		public override void setup(WidgetContainer container, APPTHEME theme)
		{
			base.setup(container, theme);
		}

		/// <summary>
		/// Repaints the list so its cells are redrawn after the base class switches time zone.
		/// </summary>
		public override void setupTimeZone(bool utc)
		{
			base.setupTimeZone(utc);
			this.listView.Invalidate();
		}

		/// <summary>
		/// In edit mode the data-list ribbon tab follows selection, and the object combo is
		/// refilled from this widget's elements. Each added item is selected in turn, so the last
		/// one ends up selected.
		/// </summary>
		public override void select(bool sel)
		{
			base.select(sel);
			if (m_editMode)
			{
				if (MainForm.app.ribbonTabDataList != null)
				{
					MainForm.app.ribbonTabDataList.Visible = sel;
				}
				MainForm.app.comboObj.Items.Clear();
				foreach (ELMSELITEM es in this.m_curElms.Values)
				{
					comboItem ci = new comboItem(Util.formatObjItem(es, Util.dataSource2BrowsePane(es.src)), es);
					int ix = MainForm.app.comboObj.Items.Add(ci);
					MainForm.app.comboObj.SelectedIndex = ix;
				}
			}
		}

		/// <summary>
		/// The data-list tab is offered only in edit mode, ahead of the tabs the base class adds.
		/// </summary>
		internal override void getWidgetRibbons(List<DevComponents.DotNetBar.RibbonTabItem> ribbonList)
		{
			if (m_editMode)
			{
				ribbonList.Add(MainForm.app.ribbonTabDataList);
			}
			base.getWidgetRibbons(ribbonList);
		}

		/// <summary>
		/// The MainForm.app controls are shared by all widgets, so handlers are attached only while
		/// this widget is selected and removed on deselect. Removing with a new delegate works
		/// because delegates compare equal by target and method.
		/// </summary>
		internal override void setupRibbon(bool selected)
		{
			base.setupRibbon(selected);
			this.mapColoumsToRibbon(MainForm.app, selected);
			if (selected)
			{
				MainForm.app.timeSpanOfs.Value = m_timeOfs;
				MainForm.app.butDelObj.Click += new System.EventHandler(butDelObj_Click);
				MainForm.app.comboObj.Click += new System.EventHandler(comboObj_Click);
				MainForm.app.ButAddObj.Click += new System.EventHandler(ButAddObj_Click);
				MainForm.app.timeSpanOfs.ValueChanged += new EventHandler(timeSpanOfs_ValueChanged);
				MainForm.app.textBoxHeader.InputTextChanged +=new DevComponents.DotNetBar.TextBoxItem.TextChangedEventHandler(textBoxHeader_InputTextChanged);
			}
			else
			{
				MainForm.app.butDelObj.Click -= new System.EventHandler(butDelObj_Click);
				MainForm.app.comboObj.Click -= new System.EventHandler(comboObj_Click);
				MainForm.app.ButAddObj.Click -= new System.EventHandler(ButAddObj_Click);
				MainForm.app.timeSpanOfs.ValueChanged -= new EventHandler(timeSpanOfs_ValueChanged);
				MainForm.app.textBoxHeader.InputTextChanged -= new DevComponents.DotNetBar.TextBoxItem.TextChangedEventHandler(textBoxHeader_InputTextChanged);
			}
		}

		/// <summary>
		/// A rename writes the ribbon text both into the LISTCOLUMN, where it is persisted, and
		/// into the live header.
		/// </summary>
		void textBoxHeader_InputTextChanged(object sender)
		{
			if (m_ignoreTextBoxHeaderEvents == 0)
			{
				if (m_editColumn != -1)
				{
					m_listFormat[m_activeColumns[m_editColumn]].headText = listView.Columns[m_editColumn].Text = MainForm.app.textBoxHeader.ControlText;
					setDirty();
				}
			}
		}

		/// <summary>
		/// Reloads only when the offset actually changed, yet marks the widget dirty in every case.
		/// </summary>
		void timeSpanOfs_ValueChanged(object sender, EventArgs e)
		{
			TimeSpan oldOfs = m_timeOfs;
			m_timeOfs = MainForm.app.timeSpanOfs.Value;
			if (oldOfs != m_timeOfs)
			{
				this.Invalidate();
				if (m_autoUpdate)
				{
					reQueryAll();
				}
			}
			setDirty();
		}

		/// <summary>
		/// The element chosen in the dialog is added only when it is not already present; it is
		/// then selected in the combo and all data is re-queried.
		/// </summary>
		private void ButAddObj_Click(object sender, EventArgs e)
		{
			ObjBrowseDlg objDlg = new ObjBrowseDlg(m_conf, m_dbg, m_browserType);
			if (System.Windows.Forms.DialogResult.OK == objDlg.ShowDialog())
			{
				Element elm = m_conf.Felms[objDlg.selection.oan];
				if (!m_curElms.ContainsKey(elm.oan))
				{
					ELMSELITEM es = new ELMSELITEM(elm, (int)objDlg.selection.atom, objDlg.selection.dr, objDlg.dataSource);
					comboItem ci = new comboItem(Util.formatObjItem(es, m_browserType), es);
					m_curElms.Add(elm.oan, es);
					int ix = MainForm.app.comboObj.Items.Add(ci);
					MainForm.app.comboObj.SelectedIndex = ix;
					setDirty();
					enableControls();
					reQueryAll();
				}
			}
		}

		/// <summary>
		/// Removes by the combo text of the selected item; after a removal the selection falls back
		/// to the first remaining item, if there is one.
		/// </summary>
		private void butDelObj_Click(object sender, EventArgs e)
		{
			if (MainForm.app.comboObj.SelectedItem != null)
			{
				if (this.removeElm(MainForm.app.comboObj.SelectedItem.ToString()))
				{
					MainForm.app.comboObj.Items.Remove(MainForm.app.comboObj.SelectedItem);
					if (MainForm.app.comboObj.Items.Count > 0)
					{
						MainForm.app.comboObj.SelectedIndex = 0;
					}
				}
				setDirty();
				enableControls();
			}
		}

		private void comboObj_Click(object sender, EventArgs e)
		{
			enableControls();
		}

		private void enableControls()
		{
			MainForm.app.butDelObj.Enabled = (MainForm.app.comboObj.SelectedIndex >= 0);
		}

		/// <summary>
		/// Matches the name under both the widget's browser type and the pane derived from the
		/// element's own source, because combo entries are formatted either way (ButAddObj versus
		/// select and drag and drop). The virtual size is zeroed first so the list asks for no rows
		/// from the old data. An oan of 0 serves as "not found" and makes the method return false.
		/// </summary>
		private bool removeElm(string name)
		{
			if (name != null)
			{
				IGSSOBJOAN oan = 0;
				listView.VirtualListSize = 0;
				foreach (ELMSELITEM e in m_curElms.Values)
				{
					if (Util.formatObjItem(e, m_browserType) == name || Util.formatObjItem(e, Util.dataSource2BrowsePane(e.src)) == name)
					{
						oan = e.e.oan;
						break;
					}
				}
				if (oan != 0)
				{
					m_curElms.Remove(oan);
					reQueryAll();
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// The ribbon has 12 checkboxes in containers of three: i/3 picks the container and i+1 the
		/// box, so i=7 maps to itemContainerCol2/checkCol8. Columns past 12 get no box, and boxes
		/// past m_listFormat.Count are hidden.
		/// </summary>
		private void mapColoumsToRibbon(MainForm main, bool selected)
		{
			for (int i = 0; i < 12; i++)
			{
				string itemContainer = string.Format("itemContainerCol{0}", i / 3);
				DevComponents.DotNetBar.ItemContainer cont = main.ribbonDataListColumns.Items[itemContainer] as DevComponents.DotNetBar.ItemContainer;
				string chkName = string.Format("checkCol{0}", i+1);
				DevComponents.DotNetBar.CheckBoxItem chk = cont.SubItems[chkName] as DevComponents.DotNetBar.CheckBoxItem;
				if (i < m_listFormat.Count)
				{
					if (selected)
					{
						LISTCOLUMN lc = m_listFormat[i];
						chk.Text = lc.headText;
						chk.Checked = lc.active;
						chk.Visible = true;
						// The handler is attached after Checked is set, so loading the initial
						// state does not fire it.
						chk.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(chkBox_CheckedChanged);
					}
					else
					{
						chk.CheckedChanged -= new DevComponents.DotNetBar.CheckBoxChangeEventHandler(chkBox_CheckedChanged);
					}
				}
				else
				{
					chk.Visible = false;
				}
			}
			main.ribbonDataListColumns.RecalcLayout();
			main.ribbonControl.RecalcLayout();
		}

		/// <summary>
		/// The index is parsed from the part after "checkCol" (8 characters), so "checkCol11" gives
		/// 10. An activated column is appended at the end of both the list view and
		/// m_activeColumns, whatever its place in m_listFormat; deactivating removes the matching
		/// slot from both.
		/// </summary>
		void chkBox_CheckedChanged(object sender, DevComponents.DotNetBar.CheckBoxChangeEventArgs e)
		{
			DevComponents.DotNetBar.CheckBoxItem chk = sender as DevComponents.DotNetBar.CheckBoxItem;
			if (chk != null)
			{
				int ix = System.Convert.ToInt32(chk.Name.Substring(8))-1;
				LISTCOLUMN lc = m_listFormat[ix];
				if (lc.active != chk.Checked)
				{
					lc.active = chk.Checked;
					if (lc.active)
					{
						m_activeColumns.Add(ix);
						ColumnHeader ch = listView.Columns.Add(lc.headText, lc.width, lc.align);
						ch.Tag = lc.colType;
					}
					else
					{
						for (int i = 0; i < m_activeColumns.Count; i++)
						{
							if (m_activeColumns[i] == ix)
							{
								m_activeColumns.RemoveAt(i);
								ColumnHeader ch = listView.Columns[i];
								listView.Columns.Remove(ch);
							}
						}
					}
				}
			}
			setDirty();
		}

		/// <summary>
		/// Hook for subclasses: row is the virtual row index and coloumn is the position in
		/// listView.Columns.
		/// </summary>
		protected virtual string getColText(int row, int coloumn)
		{
			return null;
		}

		protected virtual int getRowCount()
		{
			return 0;
		}

		protected virtual void sortItems()
		{
		}

		/// <summary>
		/// Zeroing the loaded window makes refreshNow see a change and pass zero as the current
		/// window, meaning a full reload; the reload runs at once only when auto update is on.
		/// </summary>
		protected void reQueryAll()
		{
			m_dtDisplayStart = new DateTime(0);
			m_dtDisplayEnd = new DateTime(0);
			if (m_autoUpdate)
			{
				refreshNow();
			}
		}

		/// <summary>
		/// Receives the previously loaded window and the new one, both shifted by the offset. A
		/// zero current window means nothing is loaded, so a subclass can fetch everything or only
		/// what is missing.
		/// </summary>
		protected virtual void getData(DateTime currentStart, DateTime currentEnd, DateTime newStart, DateTime newEnd)
		{
		}

		protected Object m_lock = new Object();

		/// <summary>
		/// The request time is recorded even when the call is skipped. m_lock keeps
		/// RetrieveVirtualItem from reading while getData replaces the data. Example: an offset of
		/// 1h and m_dtStart 08:00 give newStart 09:00. Only on a change is the unshifted window
		/// stored, getData called and the row count updated.
		/// </summary>
		private void refreshNow()
		{
			m_lastRequest = DateTime.Now;
			if (!m_inRequest)
			{
				m_inRequest = true;
				try
				{
					lock (m_lock)
					{
						DateTime currentStart = new DateTime(0);
						// A zero end stays zero instead of getting the offset added, so an empty
						// window never matches a real one.
						if (m_dtDisplayStart.Ticks > 0)
						{
							currentStart = m_dtDisplayStart + m_timeOfs;
						}
						DateTime currentEnd = new DateTime(0);
						if (m_dtDisplayEnd.Ticks > 0)
						{
							currentEnd = m_dtDisplayEnd + m_timeOfs;
						}
						DateTime newStart = m_dtStart + m_timeOfs;
						DateTime newEnd = m_dtEnd + m_timeOfs;
						if (newStart != currentStart || newEnd != currentEnd)
						{
							m_dtDisplayStart = m_dtStart;
							m_dtDisplayEnd = m_dtEnd;
							getData(currentStart, currentEnd, newStart, newEnd);
							this.listView.VirtualListSize = getRowCount();
						}
					}
				}
				finally
				{
					m_inRequest = false;
				}
			}
		}

		/// <summary>
		/// Refreshes when forced, on the very first call, or once the last request is at least 60
		/// seconds old. Example: last request at 10:00:30 and now 10:01:29 gives 59 s, so no
		/// refresh.
		/// </summary>
		public void refreshNowIfNeeded(bool forceUpdate)
		{
			if (forceUpdate || m_lastRequest.Ticks == 0L)
			{
				refreshNow();
			}
			else
			{
				TimeSpan age = DateTime.Now - m_lastRequest;
				if (age.TotalSeconds >= 60)
				{
					refreshNow();
				}
			}
		}

		public override void refreshTime(IGSSTIME itStart, IGSSTIME itEnd, bool forceUpdate)
		{
			base.refreshTime(itStart, itEnd, forceUpdate);
			refreshNowIfNeeded(forceUpdate);
		}

		/// <summary>
		/// i is a sort rank (1 = primary), and a negative sortSeq means descending: a sortSeq of -2
		/// asked for with i=2 returns that column, descending. With no match the result is DATE,
		/// ascending.
		/// </summary>
		protected LISTCOL getSortColNo(int i, out bool descending)
		{
			LISTCOL v = LISTCOL.DATE;
			descending = false;
			for (int j = 0; j < m_listFormat.Count; j++)
			{
				if (Math.Abs(m_listFormat[j].sortSeq) == i)
				{
					v = m_listFormat[j].colType;
					descending = m_listFormat[j].sortSeq < 0;
					break;
				}
			}
			return v;
		}


		/// <summary>
		/// Rebuilds the headers and m_activeColumns from the active entries in m_listFormat order;
		/// each header's Tag holds its column type.
		/// </summary>
		private void setupColumns()
		{
			listView.Columns.Clear();
			m_activeColumns.Clear();
			for (int i = 0; i < m_listFormat.Count; i++)
			{
				LISTCOLUMN lc = m_listFormat[i];
				if (lc.active)
				{
					m_activeColumns.Add(i);
					ColumnHeader ch = listView.Columns.Add(lc.headText, lc.width, lc.align);
					ch.Tag = lc.colType;
				}
			}
		}

		public override bool supportsPrint
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Heights come from measure-only passes, and one row per page is held back. Example:
		/// margin 1000, header 50, footer 30, widget header 60, column header 20, row 16 gives 51
		/// rows on page 1 and 58 on later pages, so 200 rows leave 149 and need 1 + ceil(149/58) =
		/// 4 pages.
		/// </summary>
		public override int pagesNeeded(PrintPageEventArgs args, float headerHeight, float footerHeight)
		{
			float widgetHeaderHeight = printWidgetHeader(args.Graphics, 0, args.MarginBounds.Left, args.MarginBounds.Width, true);
			float columnHeaderHeight = printColumnHeader(args.Graphics, 0, args.MarginBounds.Left, args.MarginBounds.Width, true);
			float rowHeight = printColumn(args.Graphics, 0, 0, args.MarginBounds.Left, args.MarginBounds.Width, true);
			int rowsAtFirst = (int)((args.MarginBounds.Height - headerHeight - footerHeight - widgetHeaderHeight - columnHeaderHeight) / rowHeight)-1;
			int rowsNextPage = (int)((args.MarginBounds.Height - footerHeight - columnHeaderHeight) / rowHeight)-1;
			int rowsLeft = this.getRowCount() - rowsAtFirst;
			return 1 + (int)(Math.Ceiling((float)rowsLeft / (float)rowsNextPage));
		}

		/// <summary>
		/// Recomputes the same row counts so page breaks agree with pagesNeeded. Pages are numbered
		/// from 1, and page n≥2 starts at rowsAtFirst + (n-2)*rowsNextPage; with the numbers above,
		/// page 3 covers rows 109 to 166. Returns true while rows remain.
		/// </summary>
		public override bool print(int page, PrintPageEventArgs args, float headerHeight, float footerHeight)
		{
			float widgetHeaderHeight = printWidgetHeader(args.Graphics, 0, args.MarginBounds.Left, args.MarginBounds.Width, true);
			float columnHeaderHeight = printColumnHeader(args.Graphics, 0, args.MarginBounds.Left, args.MarginBounds.Width, true);
			float rowHeight = printColumn(args.Graphics, 0, 0, args.MarginBounds.Left, args.MarginBounds.Width, true);
			int rowsAtFirst = (int)((args.MarginBounds.Height - headerHeight - footerHeight - widgetHeaderHeight - columnHeaderHeight) / rowHeight)-1;
			int rowsNextPage = (int)((args.MarginBounds.Height - footerHeight - columnHeaderHeight) / rowHeight)-1;
			
			float curY = (float)args.MarginBounds.Top;
			int startRow;
			int endRows;
			if (page == 1)
			{
				curY += headerHeight;
				curY = printWidgetHeader(args.Graphics, curY, args.MarginBounds.Left, args.MarginBounds.Width, false);
				startRow = 0;
				endRows = rowsAtFirst;
			}
			else
			{
				startRow = rowsAtFirst + (page - 2) * rowsNextPage;
				endRows = startRow + rowsNextPage;
			}
			curY = printColumnHeader(args.Graphics, curY, args.MarginBounds.Left, args.MarginBounds.Width, false);
			int row;
			for (row = startRow; row < getRowCount() && row < endRows; row++)
			{
				curY = printColumn(args.Graphics, row, curY, args.MarginBounds.Left, args.MarginBounds.Width, false);
			}
			return row < getRowCount();
		}

		/// <summary>
		/// Returns the y position after the caption, the time range, an underline as long as the
		/// longer of the two texts, and a 5 unit gap. With measureOnly set nothing is drawn, so a
		/// start of 0 yields the height.
		/// </summary>
		protected override float printWidgetHeader(Graphics gr, float startY, float marginLeft, float width, bool measureOnly)
		{
			Font fontBold = new Font("Verdana", 15F);
			Font fontRegular = new Font("Verdana", 10F);
			Brush bl = new SolidBrush(Color.Black);
			Pen pen = new Pen(bl, 2);

			string caption = this.m_caption;
			string timeRange = string.Format("{0} {1} - {2} {3}", m_dtStart.ToShortDateString(), m_dtStart.ToLongTimeString(), m_dtEnd.ToShortDateString(), m_dtEnd.ToLongTimeString());

			SizeF szBold = gr.MeasureString(caption, fontBold);
			SizeF szRegular = gr.MeasureString(timeRange, fontRegular);
			if (!measureOnly)
			{
				printString(gr, caption, fontBold, bl, new RectangleF(marginLeft, startY, 0, 0), null);
			}
			startY += szBold.Height + 2;
			if (!measureOnly)
			{
				printString(gr, timeRange, fontRegular, bl, new RectangleF(marginLeft, startY, 0, 0), null);
			}
			startY += szRegular.Height;
			if (!measureOnly)
			{
				gr.DrawLine(pen, new PointF(marginLeft, startY), new PointF(marginLeft + Math.Max(szBold.Width,szRegular.Width), startY));
			}
			startY += 5;
			return startY;
		}

		/// <summary>
		/// Line height is measured on "gW" to cover both ascenders and descenders. Column widths
		/// are scaled so the active columns fill the print width: widths 100, 50, 50 on a width of
		/// 600 give xStep 3, so the columns are 300, 150 and 150. Columns print in m_activeColumns
		/// order, not DisplayIndex order.
		/// </summary>
		private float printColumnHeader(Graphics gr, float startY, float marginLeft, float width, bool measureOnly)
		{
			Font fontHead = new Font("Verdana", 9F, FontStyle.Bold);
			Brush bl = new SolidBrush(Color.Black);
			Pen pen = new Pen(bl, 2);

			SizeF sz = gr.MeasureString("gW", fontHead);
			if (!measureOnly)
			{
				int cols = 0;
				foreach (LISTCOLUMN lc in m_listFormat)
				{
					if (lc.active)
					{
						cols += lc.width;
					}
				}
				float xStep = width / cols;
				float curX = marginLeft;
				for (int c = 0; c < m_activeColumns.Count; c++)
				{
					LISTCOLUMN lc = m_listFormat[m_activeColumns[c]];
					float colWidth = lc.width * xStep;
					RectangleF rect = new RectangleF(curX, startY, colWidth, sz.Height);
					StringFormat sf = new StringFormat();
					switch (lc.align)
					{
						case HorizontalAlignment.Center:
							sf.Alignment = StringAlignment.Center;
							break;
						case HorizontalAlignment.Left:
							sf.Alignment = StringAlignment.Near;
							break;
						case HorizontalAlignment.Right:
							sf.Alignment = StringAlignment.Far;
							break;
					}
					printString(gr, lc.headText, fontHead, bl, rect, sf);
					curX += colWidth;
				}
			}
			startY += sz.Height;
			if (!measureOnly)
			{
				gr.DrawLine(pen, new PointF(marginLeft, startY), new PointF(marginLeft + width, startY));
			}
			startY += 2;
			return startY;
		}

		/// <summary>
		/// Uses the same width scaling as the header. Cell text comes from getColText with c as the
		/// active-column position, and each row advances by the "gW" height plus 1.
		/// </summary>
		private float printColumn(Graphics gr, int row, float startY, float marginLeft, float width, bool measureOnly)
		{
			Font font = new Font("Verdana", 9F);
			Brush bl = new SolidBrush(Color.Black);
			Pen pen = new Pen(bl, 2);

			SizeF sz = gr.MeasureString("gW", font);
			if (!measureOnly)
			{
				int cols = 0;
				foreach (LISTCOLUMN lc in m_listFormat)
				{
					if (lc.active)
					{
						cols += lc.width;
					}
				}
				float xStep = width / cols;
				float curX = marginLeft;
				for (int c = 0; c < m_activeColumns.Count; c++)
				{
					LISTCOLUMN lc = m_listFormat[m_activeColumns[c]];
					float colWidth = lc.width * xStep;
					RectangleF rect = new RectangleF(curX, startY, colWidth, sz.Height);
					StringFormat sf = new StringFormat();
					switch (lc.align)
					{
						case HorizontalAlignment.Center:
							sf.Alignment = StringAlignment.Center;
							break;
						case HorizontalAlignment.Left:
							sf.Alignment = StringAlignment.Near;
							break;
						case HorizontalAlignment.Right:
							sf.Alignment = StringAlignment.Far;
							break;
					}
					string text = this.getColText(row, c);
					printString(gr, text, font, bl, rect, sf);
					curX += colWidth;
				}
			}
			startY += sz.Height+1;
			return startY;
		}

		/// <summary>
		/// column is an m_listFormat index, and that column becomes sort rank 1. Every column
		/// ranked above it moves down one place and keeps its direction. It turns descending if it
		/// was ascending, otherwise ascending. Example: A=1, B=-2, C=3; clicking C gives A=2, B=-3,
		/// C=-1.
		/// </summary>
		internal void toggleSortOrder(int column)
		{
			int sortSeq = m_listFormat[column].sortSeq;
			for (int i = 0; i < m_listFormat.Count; i++)
			{
				if (Math.Abs(m_listFormat[i].sortSeq) < Math.Abs(sortSeq))
				{
					m_listFormat[i].sortSeq += m_listFormat[i].sortSeq > 0 ? 1 : -1;
				}
			}
			m_listFormat[column].sortSeq = (sortSeq <= 0) ? 1 : -1;
			sortItems();
		}

		/// <summary>
		/// Fixed-point format with the given decimals, so 3.14159 with 2 gives "3.14" in the
		/// current culture.
		/// </summary>
		protected string fmtVal(double val, int decimals)
		{
			string formatString = String.Format("f{0}", decimals);
			return val.ToString(formatString);
		}

		/// <summary>
		/// Builds one subitem per current header and runs under m_lock so it does not read while
		/// getData swaps the data. Any exception yields a blank row with the right number of
		/// subitems, so the list can still draw.
		/// </summary>
		private void listView1_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
		{
			lock (m_lock)
			{
				try
				{
					int i = 0;
					ListViewItem si;
					si = new ListViewItem();
					si.Text = getColText(e.ItemIndex, 0);
					for (i = 1; i < listView.Columns.Count; i++)
					{
						ListViewItem.ListViewSubItem sit = new ListViewItem.ListViewSubItem();
						sit.Text = getColText(e.ItemIndex, i);
						si.SubItems.Add(sit);
					}
					e.Item = si;
				}
				catch
				{
					e.Item = new ListViewItem();
					for (int i = 1; i < listView.Columns.Count; i++)
					{
						e.Item.SubItems.Add("");
					}
				}
			}
		}

		private void listView1_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
		{
		}

		/// <summary>
		/// Only marks the widget dirty; the width itself is read from the header when the widget is
		/// serialized.
		/// </summary>
		private void listView1_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
		{
			setDirty();
		}

		/// <summary>
		/// e.Column is a list-view position, mapped through m_activeColumns to the m_listFormat
		/// index for sorting. The clicked header also becomes the rename target, and the counter is
		/// raised so that writing its text into the ribbon box is not taken as a rename.
		/// </summary>
		private void listView1_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			try
			{
				m_ignoreTextBoxHeaderEvents++;
				this.toggleSortOrder(m_activeColumns[e.Column]);
				m_editColumn = e.Column;
				MainForm.app.textBoxHeader.ControlText = this.listView.Columns[m_editColumn].Text;
				setDirty();
				this.listView.Refresh();
			}
			finally
			{
				m_ignoreTextBoxHeaderEvents--;
			}
		}

		/// <summary>
		/// Accepts only a copy, and only in edit mode with the object-browser drag format.
		/// </summary>
		private void WidgetListBase_DragOver(object sender, DragEventArgs e)
		{
			if (m_editMode && ClipFmt_ObjBrowse.isFmtSupported(e))
			{
				e.Effect = DragDropEffects.Copy;
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}

		/// <summary>
		/// Items already present are skipped. The source is BCL when reduction is enabled and RAW
		/// otherwise, and acceptDrop lets a subclass see each item before it is added. Data is
		/// re-queried once per added item.
		/// </summary>
		private void WidgetListBase_DragDrop(object sender, DragEventArgs e)
		{
			if (m_editMode)
			{
				OBJBROWSE_DRAGHEAD dh = ClipFmt_ObjBrowse.getData(e);
				if (dh != null)
				{
					foreach (OBJBROWSE_DRAGITEM di in dh.items)
					{
						if (m_curElms.ContainsKey(di.oan)) continue;
						Element elm = m_conf.Felms[di.oan];
						ELMSELITEM es = new ELMSELITEM(elm, di.itableIx, (DR)di.reduction, (di.redEnabled ? DATASOURCE.BCL : DATASOURCE.RAW));
						this.acceptDrop(es);
						comboItem ci = new comboItem(Util.formatObjItem(es, es.src == DATASOURCE.BCL ? BROWSEPANE.RED : BROWSEPANE.SPOT), es);
						m_curElms.Add(di.oan, es);
						int ix = MainForm.app.comboObj.Items.Add(ci);
						MainForm.app.comboObj.SelectedIndex = ix;
						reQueryAll();
					}
				}
				setDirty();
			}
		}

		protected virtual void acceptDrop(ELMSELITEM es)
		{
		}

		/// <summary>
		/// The oan-based helpers index m_curElms, so both oans must be among the selected elements
		/// or the lookup throws.
		/// </summary>
		protected int compareArea(IGSSOBJOAN oan1, IGSSOBJOAN oan2)
		{
			return String.Compare(m_curElms[oan1].e.area, m_curElms[oan2].e.area);
		}

		protected int compareName(IGSSOBJOAN oan1, IGSSOBJOAN oan2)
		{
			return String.Compare(m_curElms[oan1].e.name, m_curElms[oan2].e.name);
		}

		/// <summary>
		/// For MTAB elements the index is appended, as in "Tank[3]"; since the result is compared
		/// as text, "Tank[10]" sorts before "Tank[2]".
		/// </summary>
		protected int compareNameTab(IGSSOBJOAN oan1, int idx1, IGSSOBJOAN oan2, int idx2)
		{
			Element elm1 = m_curElms[oan1].e;
			Element elm2 = m_curElms[oan2].e;
			string id1 = elm1.name + ((elm1.type == ETYPE.MTAB) ? String.Format("[{0}]", idx1) : "");
			string id2 = elm2.name + ((elm2.type == ETYPE.MTAB) ? String.Format("[{0}]", idx2) : "");
			return String.Compare(id1,id2);
		}

		protected int compareDescr(IGSSOBJOAN oan1, IGSSOBJOAN oan2)
		{
			return String.Compare(m_curElms[oan1].e.description, m_curElms[oan2].e.description);
		}

		protected int compareAtom(IGSSOBJOAN oan1, IGSS_ATOMIX at1, IGSSOBJOAN oan2, IGSS_ATOMIX at2)
		{
			return String.Compare(Util.atomText(m_curElms[oan1].e.type, at1),Util.atomText(m_curElms[oan2].e.type, at2));
		}

		protected int compareDR(DR dr1, DR dr2)
		{
			return String.Compare(Util.reductionText(dr1), Util.reductionText(dr2));
		}

		/// <summary>
		/// Reduces the millisecond difference to -1, 0 or 1 rather than casting the long to an int.
		/// </summary>
		protected int compareTime(IGSSTIME t1, IGSSTIME t2)
		{
			long diff = IGSSTIME.diffIGSSTimeMSec(t1, t2);
			if (diff > 0)
			{
				return 1;
			}
			else if (diff < 0)
			{
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Compares numerically only when both elements carry the MANA or MCNT flag. Otherwise each
		/// side becomes text, a numeric side formatted with its element's decimals, and the two
		/// strings are compared.
		/// </summary>
		protected int compareValue(IGSSOBJOAN oan1, double val1, string sval1, IGSSOBJOAN oan2, double val2, string sval2)
		{
			Element elm1 = m_curElms[oan1].e;
			Element elm2 = m_curElms[oan2].e;
			double diff = 0d;
			int ret = 0;
			if ((elm1.type & (ETYPE.MANA | ETYPE.MCNT)) != 0 && (elm2.type & (ETYPE.MANA | ETYPE.MCNT)) != 0)
			{
				diff = val1 - val2;
				ret = (diff > 0d) ? 1 : (diff < 0d) ? -1 : 0;
			}
			else
			{
				string str1 = ((elm1.type & (ETYPE.MANA | ETYPE.MCNT)) != 0) ? fmtVal(val1, elm1.decimals) : sval1;
				string str2 = ((elm2.type & (ETYPE.MANA | ETYPE.MCNT)) != 0) ? fmtVal(val2, elm2.decimals) : sval2;
				ret = String.Compare(str1, str2);
			}
			return ret;
		}

		/// <summary>
		/// Orders by the text of each quality value, not by its numeric value.
		/// </summary>
		protected int compareQual(IGSSQUALITY q1, IGSSQUALITY q2)
		{
			return String.Compare(q1.ToString(), q2.ToString());
		}

		/// <summary>
		/// false sorts before true.
		/// </summary>
		protected int compareBool(bool b1, bool b2)
		{
			int diff = Convert.ToInt32(b1) - Convert.ToInt32(b2);
			if (diff > 0)
			{
				return 1;
			}
			else if (diff < 0)
			{
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Orders by the user names m_conf resolves, not by the raw user values.
		/// </summary>
		protected int compareUser(IGSSUSER u1, IGSSUSER u2)
		{
			return String.Compare(m_conf.user(u1), m_conf.user(u2));
		}

		protected int compareSrc(DATASOURCE s1, DATASOURCE s2)
		{
			return String.Compare(Util.getDataSrcString(s1), Util.getDataSrcString(s2));
		}

		/// <summary>
		/// The hit test gives the subitem but not its index, so the index is found by matching
		/// bounds. Returns -1 when the click missed an item.
		/// </summary>
		private int getClickedColumn(Point p)
		{
			int col = -1;
			ListViewHitTestInfo hti = this.listView.HitTest(p);
			if (hti.Item != null && hti.SubItem != null)
			{
				for (int i = 0; i < hti.Item.SubItems.Count; i++)
				{
					if (hti.Item.SubItems[i].Bounds == hti.SubItem.Bounds)
					{
						col = i;
						break;
					}
				}
			}
			return col;
		}

		/// <summary>
		/// A click that misses every item sets the rename target to -1, which turns off header
		/// renaming.
		/// </summary>
		private void listView1_MouseClick(object sender, MouseEventArgs e)
		{
			try
			{
				m_ignoreTextBoxHeaderEvents++;
				m_editColumn = getClickedColumn(e.Location);
				if (m_editColumn >= 0)
				{
					MainForm.app.textBoxHeader.ControlText = this.listView.Columns[m_editColumn].Text;
				}
			}
			finally
			{
				m_ignoreTextBoxHeaderEvents--;
			}
		}

		/// <summary>
		/// Only marks the widget dirty; the new order is read from DisplayIndex when the widget is
		/// serialized.
		/// </summary>
		private void listView1_ColumnReordered(object sender, ColumnReorderedEventArgs e)
		{
			setDirty();
		}

		/// <summary>
		/// VirtualMode makes the list take its rows from RetrieveVirtualItem and its row count from
		/// VirtualListSize.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WidgetListBase));
			this.listView = new System.Windows.Forms.ListView();
			this.SuspendLayout();
			// 
			// listView
			// 
			resources.ApplyResources(this.listView, "listView");
			this.listView.FullRowSelect = true;
			this.listView.Name = "listView";
			this.listView.UseCompatibleStateImageBehavior = false;
			this.listView.View = System.Windows.Forms.View.Details;
			this.listView.VirtualMode = true;
			this.listView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseClick);
			this.listView.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.listView1_ColumnWidthChanged);
			this.listView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView1_ColumnClick);
			this.listView.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.listView1_RetrieveVirtualItem);
			this.listView.ColumnReordered += new System.Windows.Forms.ColumnReorderedEventHandler(this.listView1_ColumnReordered);
			this.listView.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.listView1_ColumnWidthChanging);
			// 
			// WidgetListBase
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.listView);
			this.Name = "WidgetListBase";
			this.Load += new System.EventHandler(this.WidgetListBase_Load);
			this.DragOver += new System.Windows.Forms.DragEventHandler(this.WidgetListBase_DragOver);
			this.DragDrop += new System.Windows.Forms.DragEventHandler(this.WidgetListBase_DragDrop);
			this.Controls.SetChildIndex(this.listView, 0);
			this.ResumeLayout(false);
		}
    }
}
