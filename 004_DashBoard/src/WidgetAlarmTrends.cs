/*
 * Shows alarm statistics for a chosen time range as a drill-down pie chart, a panel of statistics
 * labels and an alarm grid whose content can be switched. refreshTime passes the range to
 * refreshNow, which loads five tables under a lock: active alarms, areas, diagram-to-area pairs,
 * current-period alarms and comparison-period alarms. It can also trim the two alarm tables by
 * time of day, after which the get helpers fold the tables into dataItem lists.
 * NavigateToSliceSelected is the hub: it turns the list for the next drill-down level into pie
 * slices, updates the shared area and diagram context, and refreshes the labels and grid. History
 * records each level for the back and forward buttons, and settings are edited through shared
 * ribbon controls and saved through GetObjectData and the serialization constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using GDLib;
using DashBoard.Properties;
using AuditTrailLib;
using AuditTrail;
using APPTHEME = IGSSdefines.APPTHEME;

namespace DashBoard
{
	/// <summary>
	/// Marked serializable; the settings fields are written by GetObjectData under fixed keys and
	/// read back by the private serialization constructor, so both must use the same key names.
	/// </summary>
	[Serializable]
	public class WidgetAlarmTrends : WidgetBase
	{
		#region log-enum
		/// <summary>
		/// Kinds of object the first view can start from; the ribbon combo's SelectedIndex is cast
		/// straight to this enum and back, so the member order must match the order of the combo
		/// items.
		/// </summary>
		private enum oType
		{
			All,
			Area,
			Diagram,
			Element,
			Alarm
		};

		/// <summary>
		/// Grid display modes; the integer value is saved as "ViewMode", while comboBoxView indexes
		/// are mapped by explicit if chains, so combo index 2 is AlarmTop even though AlarmTop is
		/// the fourth member here.
		/// </summary>
		private enum viewModes
		{
			Pie,
			AlarmsActive,
			ElementTop,
			AlarmTop,
			AlarmDuration,
			ElementDuration
		};

		/// <summary>
		/// One aggregated row. In the area, diagram, alarm and element lists, AlmCount and Duration
		/// come from the current-period table, TotalCount and StdDuration from the comparison
		/// table, and AlarmActive from the active-alarm table; the top lists fill only AlmCount and
		/// Duration.
		/// </summary>
		public class dataItem
		{
			public string name;
			public string area;
			public string diagram;
			public int AlmCount = 0;
			public int TotalCount = 0;
			public bool AlarmActive = false;
			public TimeSpan Duration = TimeSpan.Zero;
			public TimeSpan StdDuration = TimeSpan.Zero;
		};

		/// <summary>
		/// One navigation step: the chart level, the name shown in the centre, and the area and
		/// diagram context to restore when the step is revisited.
		/// </summary>
		public class HistoryItem
		{
			public String Name = "";
			public PieViewModes pieViewMode;
			public String Area = "";
			public String Diagram = "";
		};
		#endregion

		/// <summary>
		/// Back/forward list with a cursor; CurrentIndex starts at -1 so the first BrowsedTo lands
		/// on entry 0.
		/// </summary>
		public class History
		{
			private List<HistoryItem> items = new List<HistoryItem>();
			private int CurrentIndex = -1;
			/// <summary>
			/// Inserts right after the cursor and moves onto the new entry; entries that were ahead
			/// of the cursor stay and shift one place. Example: items A,B,C with the cursor on A;
			/// browsing to D gives A,D,B,C with the cursor on D, so forward still leads to B.
			/// </summary>
			public void BrowsedTo(PieViewModes Mode, string ObjectName, string CurrentArea, string CurrentDiagram)
			{
				HistoryItem hitem = new HistoryItem();
				hitem.Name = ObjectName;
				hitem.pieViewMode = Mode;
				hitem.Area = CurrentArea;
				hitem.Diagram = CurrentDiagram;
				CurrentIndex++;
				items.Insert(CurrentIndex, hitem);
			}

			/// <summary>
			/// Throws while nothing has been browsed, because CurrentIndex is still -1.
			/// </summary>
			public HistoryItem Current()
			{
				return items[CurrentIndex];
			}

			/// <summary>
			/// No bounds check: from index 0 it steps to -1 and the indexer throws, so the back
			/// button's Enabled state, set from EnableBack in Browsed, is what keeps this in range.
			/// </summary>
			public HistoryItem DoBrowseBack()
			{
				CurrentIndex--;
				return items[CurrentIndex];
			}

			/// <summary>
			/// Same precondition as going back: EnableForward must be true, or the index passes the
			/// end of the list.
			/// </summary>
			public HistoryItem DoBrowseForward()
			{
				CurrentIndex++;
				return items[CurrentIndex];
			}

			public bool EnableBack()
			{
				if (CurrentIndex <= 0)
					return false;
				return true;
			}

			/// <summary>
			/// False when the list is empty or the cursor already sits on the last entry.
			/// </summary>
			public bool EnableForward()
			{
				if ((items.Count <= 0) || (CurrentIndex == (items.Count - 1)))
					return false;
				return true;
			}
		}

		#region Props
		// Attributes
		private bool m_lockView = false;
		/// <summary>
		/// When set, the overview lists diagrams directly instead of areas and the drill-down skips
		/// the area level.
		/// </summary>
		private bool m_ignoreAreas = false;
		/// <summary>
		/// Hides the grid, its header and the view selector; the active-alarm timer then runs only
		/// when blinking is on.
		/// </summary>
		private bool m_hideAlarmList = false;
		private bool m_hideStatistics = false;
		/// <summary>
		/// Makes the pie blink active alarms and keeps the active-alarm timer running whatever the
		/// grid mode.
		/// </summary>
		private bool m_blinkAlarms = false;
		/// <summary>
		/// Pushed to the pie chart as SizeByDuration; the ribbon shows it as the duration radio
		/// with the count radio as its opposite.
		/// </summary>
		private bool m_pieSizeByDuration = false;
		private bool m_pieColorByDuration = false;
		/// <summary>
		/// Selects the comparison window together with m_compareBeforeOffset: end-time mode
		/// compares against the span just before the end of the selected range, offset mode against
		/// a span ending m_compareSpanOffset before the end, and with both false the span just
		/// before the start is used.
		/// </summary>
		private bool m_compareBeforeEndTime = false;
		private bool m_compareBeforeOffset = false;
		/// <summary>
		/// Length of the comparison window; also the divisor for comparison per-day rates in the
		/// labels and for the daily averages of the top lists. Default two days.
		/// </summary>
		private TimeSpan m_compareSpan = TimeSpan.FromDays(2);
		/// <summary>
		/// How far back from the end time the offset comparison window ends. Default seven days.
		/// </summary>
		private TimeSpan m_compareSpanOffset = TimeSpan.FromDays(7);
		/// <summary>
		/// Level the chart opens on at first load and on Home; for any value but All,
		/// m_initialViewName names the area, diagram, alarm number or element to open.
		/// </summary>
		private oType m_initialView = oType.All;
		private string m_initialViewName = String.Empty;
		private Color m_pieBackgroundColor = Color.White;
		/// <summary>
		/// Current grid mode; changed by comboBoxView and restored through SetCurrentView.
		/// </summary>
		private viewModes m_viewMode = viewModes.Pie;

		// Filters
		private bool m_useBelowPriorityFilter = false;
		private bool m_useAbovePriorityFilter = false;
		private bool m_useBeforeTimeFilter = false;
		private bool m_useAfterTimeFilter = false;
		/// <summary>
		/// Priority thresholds kept with their enable flags for the ribbon and for serialization.
		/// </summary>
		private int m_belowPriorityFilter = 250;
		private int m_abovePriorityFilter = 10;
		/// <summary>
		/// Time-of-day bounds for filterTime; only their hour and minute parts are compared.
		/// Defaults 07:00 and 16:00.
		/// </summary>
		private TimeSpan m_beforeTimeFilter = new TimeSpan(7, 0, 0);
		private TimeSpan m_afterTimeFilter = new TimeSpan(16, 0, 0);
		#endregion

		#region Variables

		/// <summary>
		/// Database refresh interval in milliseconds
		/// </summary>
		private int m_intervalMSecs = (12 * 60 * 1000) + (new Random().Next(-1000, 1000) * 60);

		/// <summary>
		/// last database read
		/// </summary>
		private DateTime m_lastRequest = new DateTime(0);
		/// <summary>
		/// Raised while refreshNow or the active-alarm timer reads from the database, so a second
		/// read is skipped instead of overlapping.
		/// </summary>
		private bool m_inRequest = false;
		/// <summary>
		/// Held by refreshNow while it replaces all the data tables, so they change together.
		/// </summary>
		private object m_lock = new object();

		// State showing
		private String m_currentArea = String.Empty;
		/// <summary>
		/// Drill-down context read by every query helper; an empty string means unscoped, and
		/// several filters drop the area or diagram condition when these are empty.
		/// </summary>
		private String m_currentDiagram = String.Empty;

		// Pie Attributes and data
		private PieViewModes m_nextView = PieViewModes.AreaView;
		/// <summary>
		/// Caches for getAreas, getTopAlarms and getTopElements, reused until a caller forces a
		/// rebuild.
		/// </summary>
		private List<dataItem> Areas = new List<dataItem>();
		private List<dataItem> Diagrams = new List<dataItem>();
		private List<dataItem> TopAlarms = new List<dataItem>();
		private List<dataItem> TopElements = new List<dataItem>();

		// time scale for time selection
		private IGSSTIME m_startTime;
		private IGSSTIME m_endTime;
		/// <summary>
		/// Range of the last refreshTime call, kept so the Refresh button can force a reload of the
		/// same range.
		/// </summary>
		private IGSSTIME m_startTimeRefresh;
		private IGSSTIME m_endTimeRefresh;

		// This flag is used to skip the initial drawing of the
		// pie chart so it didn't draw twice on startup
		private bool initialViewLoaded = false;

		// flag controlling if pie was navigated by user or program
		private bool navigatedPie = true;

		// Alarm Data Tables
		private DataTable m_almTable;
		private DataTable m_almAllTable;
		private DataTable m_activeAlarmTable;
		private DataTable m_areaTable;
		private DataTable m_diagramTable;

		// Navigation Histor (back/forward)
		private History Navigator = new History();

		// Current Slice
		private Slice m_currentSlice = null;

		// Extra flag for controlling doubple or triple calls
		private bool dataLoaded = false;
		/// <summary>
		/// Re-entrancy guard for the comparison radio handlers, which set each other's Checked
		/// state and so raise each other's events.
		/// </summary>
		private bool imChecking = false;

		/// <summary>
		/// toogleElements is set only during a centre click so NavigateToSliceSelected returns
		/// right after redrawing the diagram level; toogleShowElements picks elements instead of
		/// alarms at the diagram level and flips on each centre click.
		/// </summary>
		private bool toogleElements = false;
		private bool toogleShowElements = false;

		// Assignment check
		private object useLocalTimeTag = new object();
		#endregion

		#region Controls
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel clientPanel;
		private PieChart pieChart1;
		private DevComponents.DotNetBar.PanelEx panelTop;
		private System.Windows.Forms.ComboBox comboBoxView;
		private System.Windows.Forms.Panel panelNavigator;
		private System.Windows.Forms.Panel panelPie;
		private DevComponents.DotNetBar.ButtonX buttonForward;
		private DevComponents.DotNetBar.ButtonX buttonBack;
		private DevComponents.DotNetBar.ButtonX buttonHome;
		private System.Windows.Forms.Panel panelViewSelect;
		private System.Windows.Forms.Label label1;
		private DevComponents.DotNetBar.PanelEx panelGrid;
		private DevComponents.DotNetBar.PanelEx panelInfo;
		private DevComponents.DotNetBar.Controls.DataGridViewX dataGridAlarms;
		private DevComponents.DotNetBar.LabelX labelX3;
		private DevComponents.DotNetBar.LabelX labelX2;
		private DevComponents.DotNetBar.LabelX labelX1;
		private DevComponents.DotNetBar.LabelX labelX6;
		private DevComponents.DotNetBar.LabelX labelX5;
		private DevComponents.DotNetBar.LabelX labelX4;
		private DevComponents.DotNetBar.LabelX labelX9;
		private DevComponents.DotNetBar.LabelX labelX8;
		private DevComponents.DotNetBar.LabelX labelX7;
		private System.Windows.Forms.Panel panelGridHeader;
		private DevComponents.DotNetBar.TabControl tabControlAlarmGrid;
		private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
		private DevComponents.DotNetBar.TabItem tabGridHeader;
		private System.Windows.Forms.Timer timerRefreshActiveAlarms;
		private DevComponents.DotNetBar.LabelX labelX16;
		private DevComponents.DotNetBar.LabelX labelX15;
		private DevComponents.DotNetBar.LabelX labelX14;
		private DevComponents.DotNetBar.LabelX labelX13;
		private DevComponents.DotNetBar.LabelX labelX12;
		private DevComponents.DotNetBar.LabelX labelX11;
		private DevComponents.DotNetBar.LabelX labelX10;
		private DevComponents.DotNetBar.LabelX labelX17;
		private DevComponents.DotNetBar.ButtonX buttonRefresh;
		private AlarmSpiker alarmSpiker;
		private DevComponents.DotNetBar.PanelEx panelLeftBack;
		#endregion

        #region constructors

        /// <summary>
        /// Constructor for a newly placed widget: sets the caption, picks pie mode and applies the
        /// default layout flags. Setting comboBoxView.SelectedIndex raises its change handler
        /// before any data exists; updateGridPanel returns early until dataLoaded is set.
        /// </summary>
        public WidgetAlarmTrends()
		{
			InitializeComponent();

			// Set caption text
			m_caption = Resources.IDS_CAP_ALARM_TRENDS;
			m_showCaption = true;

			comboBoxView.SelectedIndex = 0;
			pieChart1.NoAlarmsText = Resources.IDS_NO_ALARMS;
			m_viewMode = viewModes.Pie;

			setColorButtonsColors(this.m_pieBackgroundColor);

			InitViews();
			SetCurrentView();
		}

		/// <summary>
		/// Restores settings written by GetObjectData. Only revision 0 is read; another revision is
		/// logged and leaves the defaults. A missing key throws inside the try and is logged, and
		/// the chart properties, InitViews and the timer setup that follow it are then skipped.
		/// </summary>
		private WidgetAlarmTrends(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			InitializeComponent();
			pieChart1.NoAlarmsText = Resources.IDS_NO_ALARMS;

			try
			{
				// The revision key is read first so the stored layout can be checked before any
				// other key is read.
				int rev = info.GetInt32("Trend Revision");

				if (rev == 0)
				{
					this.m_compareSpan = new TimeSpan(info.GetInt64("CmpSpan"));
					this.m_compareSpanOffset = new TimeSpan(info.GetInt64("SpanOffset"));

					this.m_compareBeforeEndTime	= info.GetBoolean("CmpBeforeEndTime");
					this.m_compareBeforeOffset	= info.GetBoolean("CmpBeforeOffset");
					this.m_lockView				= info.GetBoolean("LockView");

					// The colour round-trips as an ARGB integer.
					this.m_pieBackgroundColor	= Color.FromArgb(info.GetInt32("PieColor"));
					this.m_pieSizeByDuration	= info.GetBoolean("PieSizeDuration");
					this.m_pieColorByDuration	= info.GetBoolean("PieColorDuration");

					this.m_hideAlarmList		= info.GetBoolean("HideList");
					this.m_hideStatistics		= info.GetBoolean("HideStats");
					this.m_ignoreAreas			= info.GetBoolean("IgnoreAreas");
					this.m_blinkAlarms			= info.GetBoolean("BlinkAlarms");

					// Both enums are stored as integers, so reordering oType or viewModes would
					// change how saved widgets load.
					this.m_initialView			= (oType)info.GetInt32("InitView");
					this.m_initialViewName		= info.GetString("InitViewName");
					this.m_viewMode				= (viewModes)info.GetInt32("ViewMode");

					this.m_useAfterTimeFilter	= info.GetBoolean("UseAfterFilter");
					this.m_useBeforeTimeFilter	= info.GetBoolean("UseBeforeFilter");
					this.m_useAbovePriorityFilter = info.GetBoolean("UseHighFilter");
					this.m_useBelowPriorityFilter = info.GetBoolean("UseLowFilter");
					this.m_abovePriorityFilter	= info.GetInt32("HighFilter");
					this.m_belowPriorityFilter	= info.GetInt32("LowFilter");

					this.m_beforeTimeFilter		= new TimeSpan(info.GetInt64("BeforeFilterSpan"));
					this.m_afterTimeFilter		= new TimeSpan(info.GetInt64("AfterFilterSpan"));

					// Once all fields are read, they are pushed into the colour button and the pie
					// chart; NavigatePie is off while the view is locked.
					setColorButtonsColors(this.m_pieBackgroundColor);
					pieChart1.BackColor			= this.m_pieBackgroundColor;
					pieChart1.SizeByDuration	= this.m_pieSizeByDuration;
					pieChart1.ColorByDuration	= this.m_pieColorByDuration;
					pieChart1.NavigatePie		= !this.m_lockView;

					InitViews();
					SetCurrentView();
					// Timer state depends on the restored view mode and blink flag, so it is set
					// after SetCurrentView.
					SetAlarmListTimer();
				}
				else
				{
					m_dbg.logEvent(0, "WidgetAlarmTrends: Unexpected revision {0}", rev);
				}
			}
			catch (Exception ex)
			{
				m_dbg.logException(0, ex, "Failed to deserialise WidgetAlarmTrends");
			}
		}

		/// <summary>
		/// Writes every setting under a fixed key, spans as tick counts and the colour as ARGB; the
		/// revision stays 0 as long as the serialization constructor reads only revision 0.
		/// </summary>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);

			info.AddValue("Trend Revision",			0);
			info.AddValue("CmpSpan",				this.m_compareSpan.Ticks);
			info.AddValue("SpanOffset",				this.m_compareSpanOffset.Ticks);

			info.AddValue("CmpBeforeEndTime",		this.m_compareBeforeEndTime);
			info.AddValue("CmpBeforeOffset",		this.m_compareBeforeOffset);
			info.AddValue("LockView",				this.m_lockView);

			info.AddValue("PieColor",				this.m_pieBackgroundColor.ToArgb());
			info.AddValue("PieSizeDuration",		this.m_pieSizeByDuration);
			info.AddValue("PieColorDuration",		this.m_pieColorByDuration);

			info.AddValue("HideList",				this.m_hideAlarmList);
			info.AddValue("HideStats",				this.m_hideStatistics);
			info.AddValue("IgnoreAreas",			this.m_ignoreAreas);
			info.AddValue("BlinkAlarms",			this.m_blinkAlarms);

			info.AddValue("InitView",				(int)this.m_initialView);
			info.AddValue("InitViewName",			this.m_initialViewName);
			info.AddValue("ViewMode",				(int) this.m_viewMode);

			info.AddValue("UseAfterFilter",			this.m_useAfterTimeFilter);
			info.AddValue("UseBeforeFilter",		this.m_useBeforeTimeFilter);
			info.AddValue("UseHighFilter",			this.m_useAbovePriorityFilter);
			info.AddValue("UseLowFilter",			this.m_useBelowPriorityFilter);
			info.AddValue("HighFilter",				this.m_abovePriorityFilter);
			info.AddValue("LowFilter",				this.m_belowPriorityFilter);

			info.AddValue("BeforeFilterSpan",		this.m_beforeTimeFilter.Ticks);
			info.AddValue("AfterFilterSpan",		this.m_afterTimeFilter.Ticks);
		}
		#endregion
		

		#region functions
		/// <summary>
		/// Check if a certain object (a Element or a Process object) is in alarm
		/// </summary>
		/// <param name="ObjectName">string</param>
		/// <returns>bool</returns>
		private bool isObjectInAlarm(string ObjectName)
		{
			// An empty active table answers false without scanning.
			if (m_activeAlarmTable.Rows.Count == 0)
				return false;

			// Linear scan of the active alarms; the list builders call this once per item, so the
			// cost grows with both table sizes.
			foreach (System.Data.DataRow row in m_activeAlarmTable.Rows)
			{
				// Only rows whose ALMSTATE text is "3" count; the AlarmsActive grid colours rows
				// with the same state value red.
				if ((row["ALMSTATE"].ToString() == "3") && (row["ENAME"].ToString() == ObjectName))
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Check if any objects within a certain area is in alarm.
		/// </summary>
		/// <param name="AreaName">string</param>
		/// <returns>bool</returns>
		private bool isAreaInAlarm(string AreaName)
		{
			// Same scan as isObjectInAlarm, but it matches on the AREA column instead of the
			// element name.
			if (m_activeAlarmTable.Rows.Count == 0)
				return false;

			foreach (DataRow row in m_activeAlarmTable.Rows)
			{
				if ((row["ALMSTATE"].ToString() == "3") && (row["AREA"].ToString() == AreaName))
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Sums the Duration of every item; the overload taking two strings computes one alarm's
		/// span.
		/// </summary>
		private TimeSpan getDuration(List<dataItem> list)
		{
			TimeSpan span = new TimeSpan(0);

			foreach (dataItem item in list)
			{
				span = span.Add(item.Duration);
			}

			return span;
		}

		/// <summary>
		/// Return a list of the most active alarms
		/// </summary>
		/// <param name="forceUpdate">bool</param>
		/// <returns>List dataItem</returns>
		private List<dataItem> getTopAlarms(bool forceUpdate)
		{
			// Returns the cached list when it has entries and no rebuild is forced; an empty list
			// is rebuilt on every call.
			if ((TopAlarms.Count > 0) && (!forceUpdate))
				return TopAlarms;

			/// clear entity list
			TopAlarms.Clear();

			// If we forget this line List will contain the last info
			// from the last time user selected it

			//query the alarm number
			foreach (DataRow row in m_almAllTable.Rows)
			{
				// Each occurrence in the comparison table either starts a new entry or extends the
				// entry for its alarm number; the Find lookup is linear, so building is quadratic
				// in the number of distinct alarms.
				dataItem nitem = new dataItem();
				nitem.name = row["ALMNO"].ToString();

				// Locate duplicates in the list
				dataItem existingItem = TopAlarms.Find(d => d.name == row["ALMNO"].ToString());

				// If theres no dupicate, create a new entry
				// Otherwise just append the count and duration
				if (existingItem == null)
				{
					// The first occurrence sets the count to 1, so averages that divide by
					// AlmCount never divide by zero.
					nitem.AlmCount = 1;
					nitem.Duration = getDuration(row["BEG_TIME"].ToString(), row["END_TIME"].ToString());
					TopAlarms.Add(nitem);
				}
				else
				{
					// Example: alarm 12 occurring twice, for 30 and 15 minutes, ends with AlmCount
					// 2 and Duration 45 minutes.
					existingItem.Duration = existingItem.Duration.Add(getDuration(row["BEG_TIME"].ToString(), row["END_TIME"].ToString()));
					existingItem.AlmCount++;
				}
			}

			return TopAlarms;
		}

		/// <summary>
		/// Same build as getTopAlarms from the comparison table, but grouped per element instead of
		/// per alarm number.
		/// </summary>
		private List<dataItem> getTopElements(bool forceUpdate)
		{
			if ((TopElements.Count > 0) && (!forceUpdate))
				return TopElements;

			/// clear entity list
			TopElements.Clear();

			foreach (DataRow row in m_almAllTable.Rows)
			{
				dataItem nitem = new dataItem();
				// The name is read from the second column by position, while the duplicate lookup
				// below compares against the ENAME column.
				nitem.name = row[1].ToString();

				dataItem existingItem = TopElements.Find(d => d.name == row["ENAME"].ToString());
				
				if (existingItem == null)
				{
					nitem.AlmCount = 1;
					nitem.Duration = getDuration(row["BEG_TIME"].ToString(), row["END_TIME"].ToString());
					TopElements.Add(nitem);
				} 
				else
				{
					existingItem.Duration = existingItem.Duration.Add(getDuration(row["BEG_TIME"].ToString(), row["END_TIME"].ToString()));
					existingItem.AlmCount++;
				}
			}

			return TopElements;
		}

		/// <summary>
		/// Lists areas with at least one current-period alarm; comparison figures and the active
		/// flag are computed only for those. The result is cached in Areas unless forceUpdate is
		/// set.
		/// </summary>
		private List<dataItem> getAreas(bool forceUpdate)
		{
			if ((Areas.Count > 0) && (!forceUpdate))
				return Areas;

			/// clear entity list
			Areas.Clear();

			foreach (DataRow row in m_areaTable.Rows)
			{
				dataItem d = new dataItem();
				// The area table's first column holds the name; it is also stored as the item's
				// area so slices built from it carry their own area.
				d.name = row[0].ToString();
				d.area = row[0].ToString();
				d.AlmCount = getAlarmCount(d.name, oType.Area, m_almTable);
				// Areas with no current-period alarms are left out even if they had alarms in the
				// comparison period.
				if (d.AlmCount > 0)
				{
					d.AlarmActive = isAreaInAlarm(d.name);
					d.Duration = getAlarmDuration(d.name, oType.Area, m_almTable);
					d.StdDuration = getAlarmDuration(d.name, oType.Area, m_almAllTable);
					d.TotalCount = getAlarmCount(d.name, oType.Area, m_almAllTable);
					Areas.Add(d);
				}
			}

			return Areas;
		}

		/// <summary>
		/// Return a list of all diagrams withing an area, or all diagrams.
		/// </summary>
		/// <param name="AreaName">string</param>
		/// <param name="forceupdate">bool</param>
		/// <returns>List dataItem</returns>
		private List<dataItem> getDiagrams(string AreaName, bool forceupdate)
		{
			// A fresh list is built on every call, whatever the flag passed in.
			List<dataItem> dlist = new List<dataItem>();
			List<string> dstring = new List<string>();

			// Select query depends on the area parameter
			string Query = string.Empty;
			// An empty area name leaves the filter empty, which DataTable.Select treats as all
			// rows, so diagrams from every area are listed.
			if (AreaName.Length > 0)
				Query = "AREA = '" + AreaName + "'";

			// In sake of by what really is just a formality at this point
			// Select all the diagrams in the given area. dunno why
			DataRow[] found = m_diagramTable.Select(Query);

			// Diagram names come from the third column of matching current-period alarm rows, so
			// only diagrams with alarms appear; dstring drops duplicates and keeps first-seen
			// order.
			found = m_almTable.Select(Query);

			for (int cnt = 0; cnt < found.Length; cnt++)
			{
				if (!dstring.Contains(found[cnt].ItemArray[2].ToString()))
				{
					dstring.Add(found[cnt].ItemArray[2].ToString());
				}
			}

			foreach (string s in dstring)
			{
				dataItem d = new dataItem();
				d.name = s;
				d.area = AreaName;
				// getAlarmCount and the calls after it scope the diagram by m_currentArea, not by
				// AreaName; AreaView navigation sets m_currentArea before calling here, so the two
				// agree.
				d.AlmCount = getAlarmCount(d.name, oType.Diagram, m_almTable);
				if (d.AlmCount > 0)
				{
					d.AlarmActive = isDiagramInAlarm(d.name);
					d.Duration = getAlarmDuration(d.name, oType.Diagram, m_almTable);
					d.StdDuration = getAlarmDuration(d.name, oType.Diagram, m_almAllTable);
					d.TotalCount = getAlarmCount(d.name, oType.Diagram, m_almAllTable);
					dlist.Add(d);
				}
			}

			return dlist;
		}

		/// <summary>
		/// Count the alarms in the provided table that match an area, diagram, alarm or element.
		/// </summary>
		/// <param name="Name">string</param>
		/// <returns>int</returns>
		private int getAlarmCount(string Name, oType otype, DataTable table)
		{
			// Builds a DataTable.Select filter: names go inside single quotes, while ALMNO is
			// compared unquoted as a number. An empty expression counts every row.
			string expression = String.Empty;
			switch (otype)
			{
				case oType.All:
					expression = ""; // All Alarms
					break;
				case oType.Area:
					expression = "AREA = '" + Name + "'";
					break;
				case oType.Diagram:
					// When an area is set, a diagram is counted only within that area; otherwise
					// rows for that diagram name in every area count.
					if (m_currentArea.Length > 0)
						expression = "AREA = '" + m_currentArea + "' AND DIAGRAM = '" + Name + "'";
					else
						expression = "DIAGRAM = '" + Name + "'";
					break;
				case oType.Alarm:
					// Alarm and element filters always include area and diagram; when these are
					// empty they match only rows whose AREA and DIAGRAM are empty strings.
					expression = "AREA = '" + m_currentArea + "' AND DIAGRAM = '" + m_currentDiagram + "' AND ALMNO= " + Name;
					break;
				case oType.Element:
					expression = "AREA = '" + m_currentArea + "' AND DIAGRAM = '" + m_currentDiagram + "' AND ENAME= '" + Name + "'";
					break;
			}

			DataRow[] found = table.Select(expression);

			return found.Length;
		}

		/// <summary>
		/// Query for a diagram, return true if any matching objects are found in the alarm table.
		/// The query is grouped according to what is called the active area.
		/// </summary>
		/// <param name="DiagramName">string</param>
		/// <returns>bool</returns>
		private bool isDiagramInAlarm(string DiagramName)
		{
			// Select query depends on the area parameter
			string Query = "AREA = '" + m_currentArea + "' AND DIAGRAM = '" + DiagramName + "'";
			// With no current area the query keeps only the diagram condition.
			if (m_currentArea.Length == 0)
				Query = "DIAGRAM = '" + DiagramName + "'";

			DataRow[] found = m_almTable.Select(Query);
			// Returns true as soon as any element in a matching current-period row is active; each
			// check scans the active table, so the cost is matching rows times active rows.
			foreach (DataRow subrow in found)
			{
				if (isObjectInAlarm(subrow["ENAME"].ToString()))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Uses the same filter rules as getAlarmCount but sums each matching row's duration
		/// instead of counting rows.
		/// </summary>
		private TimeSpan getAlarmDuration(string Name, oType otype, DataTable table)
		{
			TimeSpan span = new TimeSpan(0);

			string expression = String.Empty;
			switch (otype)
			{
				case oType.All:
					expression = ""; // All Alarms
					break;
				case oType.Area:
					expression = "AREA = '" + Name + "'";
					break;
				case oType.Diagram:
					if (m_currentArea.Length > 0)
						expression = "AREA = '" + m_currentArea + "' AND DIAGRAM = '" + Name + "'";
					else
						expression = "DIAGRAM = '" + Name + "'";
					break;
				case oType.Alarm:
					expression = "AREA = '" + m_currentArea + "' AND DIAGRAM = '" + m_currentDiagram + "' AND ALMNO= " + Name;
					break;
				case oType.Element:
					expression = "AREA = '" + m_currentArea + "' AND DIAGRAM = '" + m_currentDiagram + "' AND ENAME= '" + Name + "'";
					break;
			}

			DataRow[] found = table.Select(expression);

			foreach (DataRow row in found)
			{
				span = span.Add(getDuration(row["BEG_TIME"].ToString(), row["END_TIME"].ToString()));
			}

			return span;
		}

		/// <summary>
		/// Builds a centre slice by summing every field of the list, with the given name as its
		/// text. Example: items with 3 and 2 alarms give a centre count of 5.
		/// </summary>
		private Slice getTotalSliceFromDataTable(List<dataItem> datalist, string name)
		{
			Slice gs = new Slice(name, 0, TimeSpan.FromTicks(0), 0, TimeSpan.FromTicks(0), false);

			foreach (dataItem item in datalist)
			{
				gs.count += item.AlmCount;
				gs.duration = gs.duration.Add(item.Duration);
				gs.standardCount += item.TotalCount;
				gs.standardDuration = gs.standardDuration.Add(item.StdDuration);
			}

			return gs;
		}

		/// <summary>
		/// An empty end time means the alarm is still running, so its duration runs up to the
		/// current time. Example: begin 10:00, end 10:45 gives 45 minutes. DateTime.Parse throws on
		/// text it cannot read.
		/// </summary>
		private TimeSpan getDuration(string startTime, string endTime)
		{
			DateTime tstart = DateTime.Now;
			DateTime tend = DateTime.Now;
			TimeSpan dur = TimeSpan.Zero;

			if (endTime.Length > 0)
				tend = DateTime.Parse(endTime);

			tstart = DateTime.Parse(startTime);

			dur = dur.Add(tend - tstart);

			return dur;
		}

		/// <summary>
		/// For an Alarm number, get the objects involved
		/// </summary>
		/// <param name="AlmNo">string</param>
		/// <returns>List dataItem</returns>
		private List<dataItem> getObjectsWithAlarm(string AlmNo, DataTable table)
		{
			List<dataItem> dlist = new List<dataItem>();

			// TryParse leaves 0 for non-numeric input, so a bad alarm number queries ALMNO = 0
			// instead of throwing.
			int nalm = 0;
			int.TryParse(AlmNo, out nalm);

			String Query = String.Empty;

			// The alarm is scoped to area and diagram only when both are known; otherwise every
			// occurrence in any area counts.
			if ((m_currentArea.Length > 0) && (m_currentDiagram.Length > 0))
			{
				Query = "AREA = '" + m_currentArea + "' AND DIAGRAM = '" + m_currentDiagram + "' AND ALMNO = " + nalm;
			}
			else
			{
				Query = "ALMNO = " + nalm;
			}

			// The same query runs on the chosen table and on the comparison table. The second pass
			// adds TotalCount and StdDuration only to elements already found, so elements that
			// alarmed only in the comparison period are left out.
			DataRow[] found = table.Select(Query);
			DataRow[] compareRows = m_almAllTable.Select(Query);

			dataItem existingItem, newItem;

			foreach (DataRow row in found)
			{
				existingItem = dlist.Find(d => d.name == row["ENAME"].ToString());

				if (existingItem != null)
				{
					existingItem.AlmCount++;
					existingItem.Duration = existingItem.Duration.Add(getDuration(row["BEG_TIME"].ToString(), row["END_TIME"].ToString()));
				}
				else
				{
					newItem = new dataItem();
					newItem.AlmCount = 1;
					newItem.Duration = getDuration(row["BEG_TIME"].ToString(), row["END_TIME"].ToString());
					newItem.name = row["ENAME"].ToString();
					// The active flag is computed once per element, when it is first seen.
					newItem.AlarmActive = isObjectInAlarm(row["ENAME"].ToString());
					dlist.Add(newItem);
				}
			}

			foreach (DataRow row in compareRows)
			{
				existingItem = dlist.Find(d => d.name == row["ENAME"].ToString());
				if (existingItem != null)
				{
					existingItem.TotalCount++;
					existingItem.StdDuration = existingItem.StdDuration.Add(getDuration(row["BEG_TIME"].ToString(), row["END_TIME"].ToString()));
				}

			}

			return dlist;
		}

		/// <summary>
		/// Return a list of alarms for a certain ProcessObject or Element
		/// in the provided table.
		/// </summary>
		/// <param name="ObjName">strimg</param>
		/// <param name="table">DataTable</param>
		/// <returns>List dataItem</returns>
		private List<dataItem> getAlarmsForObject(string ObjName, DataTable table)
		{
			// Same two-pass build as getObjectsWithAlarm, but it takes one element's rows and
			// groups them by alarm number.
			List<dataItem> dlist = new List<dataItem>();

			String Query = String.Empty;

			if ((m_currentArea.Length > 0) && (m_currentDiagram.Length > 0))
			{
				Query = "AREA = '" + m_currentArea + "' AND DIAGRAM = '" + m_currentDiagram + "' AND ENAME = '" + ObjName + "'";
			}
			else
			{
				Query = "ENAME = '" + ObjName + "'";
			}

			DataRow[] found = table.Select(Query);
			DataRow[] compareRows = m_almAllTable.Select(Query);

			dataItem existingItem, newItem;

			foreach (DataRow row in found)
			{
				existingItem = dlist.Find(d => d.name == row["ALMNO"].ToString());

				if (existingItem != null)
				{
					existingItem.AlmCount++;
					existingItem.Duration = existingItem.Duration.Add(getDuration(row["BEG_TIME"].ToString(), row["END_TIME"].ToString()));
				}
				else
				{
					newItem = new dataItem();
					newItem.AlmCount = 1;
					newItem.Duration = getDuration(row["BEG_TIME"].ToString(), row["END_TIME"].ToString());
					newItem.name = row["ALMNO"].ToString();
					// The flag reflects the element, not the alarm, so every entry in this list
					// shares the same value.
					newItem.AlarmActive = isObjectInAlarm(row["ENAME"].ToString());
					dlist.Add(newItem);
				}
			}

			foreach (DataRow row in compareRows)
			{
				existingItem = dlist.Find(d => d.name == row["ALMNO"].ToString());
				if (existingItem != null)
				{
					existingItem.TotalCount++;
					existingItem.StdDuration = existingItem.StdDuration.Add(getDuration(row["BEG_TIME"].ToString(), row["END_TIME"].ToString()));
				}

			}

			return dlist;
		}

		/// <summary>
		/// Return a list of objects within a certain diagram from the provided table
		/// </summary>
		/// <param name="Diagram">string</param>
		/// <param name="table">DataTable</param>
		/// <returns>List dataItem</returns>
		private List<dataItem> getObjectsInDiagram(string Diagram, DataTable table)
		{
			// Groups a diagram's rows by element, adding the area condition only when a current
			// area is set; comparison figures are added in a second pass as in the other builders.
			List<dataItem> dlist = new List<dataItem>();

			String Query;
			if (m_currentArea.Length > 0)
				Query = "AREA = '" + m_currentArea + "' AND DIAGRAM = '" + Diagram + "'";
			else
				Query = "DIAGRAM = '" + Diagram + "'";

			DataRow[] found = table.Select(Query);
			DataRow[] compareRows = m_almAllTable.Select(Query);

			dataItem existingItem, newItem;

			foreach (DataRow row in found)
			{
				existingItem = dlist.Find(d => d.name == row["ENAME"].ToString());

				if (existingItem != null)
				{
					existingItem.AlmCount++;
					existingItem.Duration = existingItem.Duration.Add(getDuration(row["BEG_TIME"].ToString(), row["END_TIME"].ToString()));
				}
				else
				{
					newItem = new dataItem();
					newItem.AlmCount = 1;
					newItem.Duration = getDuration(row["BEG_TIME"].ToString(), row["END_TIME"].ToString());
					newItem.name = row["ENAME"].ToString();
					newItem.AlarmActive = isObjectInAlarm(row["ENAME"].ToString());
					dlist.Add(newItem);
				}
			}

			foreach (DataRow row in compareRows)
			{
				existingItem = dlist.Find(d => d.name == row["ENAME"].ToString());
				if (existingItem != null)
				{
					existingItem.TotalCount++;
					existingItem.StdDuration = existingItem.StdDuration.Add(getDuration(row["BEG_TIME"].ToString(), row["END_TIME"].ToString()));
				}

			}

			return dlist;
		}

		/// <summary>
		/// Return a list of alarms within a certain diagram from the provided table
		/// </summary>
		/// <param name="Diagram">string</param>
		/// <param name="table">DataTable</param>
		/// <returns>List dataItem</returns>
		private List<dataItem> getAlarmsInDiagram(string Diagram, DataTable table)
		{
			// Same as getObjectsInDiagram but grouped by alarm number; AlarmActive comes from the
			// element of the first row seen for each alarm.
			List<dataItem> dlist = new List<dataItem>();

			String Query;
			if (m_currentArea.Length > 0)
				Query = "AREA = '" + m_currentArea + "' AND DIAGRAM = '" + Diagram + "'";
			else
				Query = "DIAGRAM = '" + Diagram + "'";

			DataRow[] found = table.Select(Query);
			DataRow[] compareRows = m_almAllTable.Select(Query);

			dataItem existingItem, newItem;

			foreach (DataRow row in found)
			{
				existingItem = dlist.Find(d => d.name == row["ALMNO"].ToString());

				if (existingItem != null)
				{
					existingItem.AlmCount++;
					existingItem.Duration = existingItem.Duration.Add(getDuration(row["BEG_TIME"].ToString(), row["END_TIME"].ToString()));
				}
				else
				{
					newItem = new dataItem();
					newItem.AlmCount = 1;
					newItem.Duration = getDuration(row["BEG_TIME"].ToString(), row["END_TIME"].ToString());
					newItem.name = row["ALMNO"].ToString();
					newItem.AlarmActive = isObjectInAlarm(row["ENAME"].ToString());
					dlist.Add(newItem);
				}
			}

			foreach (DataRow row in compareRows)
			{
				existingItem = dlist.Find(d => d.name == row["ALMNO"].ToString());
				if (existingItem != null)
				{
					existingItem.TotalCount++;
					existingItem.StdDuration = existingItem.StdDuration.Add(getDuration(row["BEG_TIME"].ToString(), row["END_TIME"].ToString()));
				}

			}

			return dlist;
		}

		/// <summary>
		/// Locate the area containing the provided diagram from the area/diagram table
		/// </summary>
		/// <param name="DiagramName">string</param>
		/// <returns>string</returns>
		private string getAreaFromDiagram(string DiagramName)
		{
			// The diagram table holds the diagram in its first column and the area in its second;
			// the first match wins, and an unknown diagram gives an empty string, which leaves
			// later filters unscoped by area.
			foreach (DataRow row in m_diagramTable.Rows)
			{
				if (row[0].ToString() == DiagramName)
					return row[1].ToString();
			}

			return String.Empty;
		}

		/// <summary>
		/// Setting the theme of the alarm trend screen
		/// </summary>
		/// <param name="theme">APPTHEME</param>
		public override void setupTheme(APPTHEME theme)
		{
			// setupTheme and setup both end in setTheme, so the panel colours follow the theme on
			// either path.
			base.setupTheme(theme);
			setTheme(theme);

		}

		/// <summary>
		/// Sets gradient colours for the three known themes; any other value keeps the colours
		/// already set.
		/// </summary>
		private void setTheme(APPTHEME theme)
		{
			if (theme == APPTHEME.Blue)
			{
				panelTop.Style.BackColor1.Color = Color.FromArgb(89, 135, 214);
				panelTop.Style.BackColor2.Color = Color.FromArgb(209, 223, 240);
				labelX1.BackColor = Color.FromArgb(196, 215, 236);
				panelInfo.Style.BackColor1.Color = Color.FromArgb(219, 230, 243);
				panelInfo.Style.BackColor2.Color = Color.White;
				panelGrid.Style.BackColor1.Color = Color.White;
				panelGrid.Style.BackColor2.Color = Color.FromArgb(89, 135, 214);
			}
			else if (theme == APPTHEME.Black)
			{
				panelTop.Style.BackColor1.Color = Color.FromArgb(111, 111, 111);
				panelTop.Style.BackColor2.Color = Color.FromArgb(200, 200, 200);
				labelX1.BackColor = Color.FromArgb(199, 199, 199);
				panelInfo.Style.BackColor1.Color = Color.FromArgb(153, 153, 153);
				panelInfo.Style.BackColor2.Color = Color.White;
				panelGrid.Style.BackColor1.Color = Color.White;
				panelGrid.Style.BackColor2.Color = Color.FromArgb(111, 111, 111);
			}
			else if (theme == APPTHEME.Silver)
			{
				panelTop.Style.BackColor1.Color = Color.FromArgb(177, 182, 194);
				panelTop.Style.BackColor2.Color = Color.FromArgb(207, 210, 218);
				labelX1.BackColor = Color.FromArgb(187, 190, 198);
				panelInfo.Style.BackColor1.Color = Color.FromArgb(197, 200, 209);
				panelInfo.Style.BackColor2.Color = Color.White;
				panelGrid.Style.BackColor1.Color = Color.White;
				panelGrid.Style.BackColor2.Color = Color.FromArgb(177, 182, 194);
			}
		}

		/// <summary>
		/// Forwards when widget container is drawn
		/// </summary>
		/// <param name="container">WidgetContainer</param>
		/// <param name="theme">APPTHEME</param>
		public override void setup(WidgetContainer container, APPTHEME theme)
		{
			base.setup(container, theme);
			setTheme(theme);
		}

		internal override void setupRibbon(bool selected)
		{
			// While this widget's ribbon is selected its handlers are attached to the shared
			// MainForm.app controls; otherwise they are removed. Removing with a new delegate
			// works because delegates compare equal by target and method, and detaching keeps one
			// widget's settings from changing when another is selected.
			base.setupRibbon(selected);

			if (selected)
			{
				initControls();
				// The span editors are left unbounded above so any stored span can be shown when
				// select assigns it.
				MainForm.app.timeSpanTrend.MaxValue = TimeSpan.MaxValue;
				MainForm.app.timeSpanTrend.MinValue = TimeSpan.Zero;
				MainForm.app.timeSpanTrendOffset.MaxValue = TimeSpan.MaxValue;
				MainForm.app.timeSpanTrendOffset.MinValue = TimeSpan.Zero;
				MainForm.app.timeSpanTrend.ValueChanged += new EventHandler(timeSpanTrend_ValueChanged);
				MainForm.app.timeSpanTrendOffset.ValueChanged += new EventHandler(timeSpanTrendOffset_ValueChanged);
				MainForm.app.colorPickerTrendPieBack.SelectedColorChanged += new EventHandler(colorPickerTrendPieBack_SelectedColorChanged);
				MainForm.app.comboTrendInitialView.SelectedIndexChanged += new EventHandler(comboTrendInitialView_SelectedIndexChanged);
				MainForm.app.textTrendInitialView.KeyUp += new KeyEventHandler(textTrendInitialView_KeyUp);
				MainForm.app.checkTrendLockView.CheckedChanged += new CheckBoxChangeEventHandler(checkTrendLockView_CheckedChanged);
				MainForm.app.checkTrendHideList.CheckedChanged += new CheckBoxChangeEventHandler(checkTrendHideList_CheckedChanged);
				MainForm.app.checkTrendHideStats.CheckedChanged += new CheckBoxChangeEventHandler(checkTrendHideStats_CheckedChanged);
				MainForm.app.checkTrendExcludeAreas.CheckedChanged += new CheckBoxChangeEventHandler(checkTrendExcludeAreas_CheckedChanged);
				MainForm.app.checkTrendBlinkAlarm.CheckedChanged += new CheckBoxChangeEventHandler(checkTrendBlinkAlarm_CheckedChanged);
				MainForm.app.radioTrendPieSizeByCount.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(radioTrendPieSizeByCount_CheckedChanged);
				MainForm.app.radioTrendPieColorByCount.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(radioTrendPieColorByCount_CheckedChanged);
				MainForm.app.radioTrendBeforeTimeStart.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(radioTrendBeforeTime_CheckedChanged);
				MainForm.app.radioTrendBeforeEndTime.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(radioTrendBeforeTime_CheckedChanged);
				MainForm.app.radioTrendBeforeTimeOffset.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(radioTrendBeforeOffset_CheckedChanged);
				MainForm.app.checkTrendFilterAbove.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(checkTrendFilterAbove_CheckedChanged);
				MainForm.app.checkTrendFilterBelow.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(checkTrendFilterBelow_CheckedChanged);
				MainForm.app.numTrendFilterAbove.ValueChanged += new EventHandler(numTrendFilterAbove_ValueChanged);
				MainForm.app.numTrendFilterBelow.ValueChanged += new EventHandler(numTrendFilterBelow_ValueChanged);
				MainForm.app.timeTrendFilterBefore.ValueChanged += new EventHandler(timeTrendFilterBefore_ValueChanged);
				MainForm.app.timeTrendFilterAfter.ValueChanged += new EventHandler(timeTrendFilterAfter_ValueChanged);
			}
			else
			{
				MainForm.app.timeSpanTrend.ValueChanged -= new EventHandler(timeSpanTrend_ValueChanged);
				MainForm.app.timeSpanTrendOffset.ValueChanged -= new EventHandler(timeSpanTrendOffset_ValueChanged);
				MainForm.app.colorPickerTrendPieBack.SelectedColorChanged -= new EventHandler(colorPickerTrendPieBack_SelectedColorChanged);
				MainForm.app.comboTrendInitialView.SelectedIndexChanged -= new EventHandler(comboTrendInitialView_SelectedIndexChanged);
				MainForm.app.textTrendInitialView.KeyUp -= new KeyEventHandler(textTrendInitialView_KeyUp);
				MainForm.app.checkTrendLockView.CheckedChanged -= new CheckBoxChangeEventHandler(checkTrendLockView_CheckedChanged);
				MainForm.app.checkTrendHideList.CheckedChanged -= new CheckBoxChangeEventHandler(checkTrendHideList_CheckedChanged);
				MainForm.app.checkTrendHideStats.CheckedChanged -= new CheckBoxChangeEventHandler(checkTrendHideStats_CheckedChanged);
				MainForm.app.checkTrendExcludeAreas.CheckedChanged -= new CheckBoxChangeEventHandler(checkTrendExcludeAreas_CheckedChanged);
				MainForm.app.checkTrendBlinkAlarm.CheckedChanged -= new CheckBoxChangeEventHandler(checkTrendBlinkAlarm_CheckedChanged);
				MainForm.app.radioTrendPieSizeByCount.CheckedChanged -= new DevComponents.DotNetBar.CheckBoxChangeEventHandler(radioTrendPieSizeByCount_CheckedChanged);
				MainForm.app.radioTrendPieColorByCount.CheckedChanged -= new DevComponents.DotNetBar.CheckBoxChangeEventHandler(radioTrendPieColorByCount_CheckedChanged);
				MainForm.app.radioTrendBeforeTimeStart.CheckedChanged -= new DevComponents.DotNetBar.CheckBoxChangeEventHandler(radioTrendBeforeTime_CheckedChanged);
				MainForm.app.radioTrendBeforeEndTime.CheckedChanged -= new DevComponents.DotNetBar.CheckBoxChangeEventHandler(radioTrendBeforeTime_CheckedChanged);
				MainForm.app.radioTrendBeforeTimeOffset.CheckedChanged -= new DevComponents.DotNetBar.CheckBoxChangeEventHandler(radioTrendBeforeOffset_CheckedChanged);
				MainForm.app.checkTrendFilterAbove.CheckedChanged -= new DevComponents.DotNetBar.CheckBoxChangeEventHandler(checkTrendFilterAbove_CheckedChanged);
				MainForm.app.checkTrendFilterBelow.CheckedChanged -= new DevComponents.DotNetBar.CheckBoxChangeEventHandler(checkTrendFilterBelow_CheckedChanged);
				MainForm.app.numTrendFilterAbove.ValueChanged -= new EventHandler(numTrendFilterAbove_ValueChanged);
				MainForm.app.numTrendFilterBelow.ValueChanged -= new EventHandler(numTrendFilterBelow_ValueChanged);
				MainForm.app.timeTrendFilterBefore.ValueChanged -= new EventHandler(timeTrendFilterBefore_ValueChanged);
				MainForm.app.timeTrendFilterAfter.ValueChanged -= new EventHandler(timeTrendFilterAfter_ValueChanged);
			}
		}

		/// <summary>
		/// Select function
		/// </summary>
		/// <param name="sel">bool</param>
		public override void select(bool sel)
		{
			// In edit mode the trend ribbon tab follows selection, and on selection every setting
			// is copied into the ribbon controls.
			base.select(sel);

			if (m_editMode)
			{
				if (MainForm.app.ribbonTabAlarmTrend != null)
					MainForm.app.ribbonTabAlarmTrend.Visible = sel;

				if (sel)
				{
					MainForm.app.checkTrendLockView.Checked = m_lockView;
					MainForm.app.comboTrendInitialView.SelectedIndex = (int)m_initialView;
					MainForm.app.textTrendInitialView.ControlText = m_initialViewName;
					MainForm.app.checkTrendHideList.Checked = m_hideAlarmList;
					MainForm.app.checkTrendHideStats.Checked = m_hideStatistics;
					MainForm.app.checkTrendExcludeAreas.Checked = m_ignoreAreas;
					MainForm.app.checkTrendBlinkAlarm.Checked = m_blinkAlarms;
					MainForm.app.colorPickerTrendPieBack.SelectedColor = m_pieBackgroundColor;
					MainForm.app.radioTrendPieSizeByDuration.Checked = m_pieSizeByDuration;
					MainForm.app.radioTrendPieSizeByCount.Checked = !m_pieSizeByDuration;
					MainForm.app.radioTrendPieColorByDuration.Checked = m_pieColorByDuration;
					MainForm.app.radioTrendPieColorByCount.Checked = !m_pieColorByDuration;
					MainForm.app.timeSpanTrend.Value = m_compareSpan;
					MainForm.app.timeSpanTrendOffset.Value = m_compareSpanOffset;
					MainForm.app.radioTrendBeforeEndTime.Checked = m_compareBeforeEndTime;
					// The start-time radio stands for the case where neither end-time nor offset
					// mode is on.
					MainForm.app.radioTrendBeforeTimeStart.Checked = ((!m_compareBeforeEndTime) && (!m_compareBeforeOffset));
					MainForm.app.radioTrendBeforeTimeOffset.Checked = m_compareBeforeOffset;
					MainForm.app.checkTrendFilterAbove.Checked = m_useAbovePriorityFilter;
					MainForm.app.checkTrendFilterBelow.Checked = m_useBelowPriorityFilter;
					MainForm.app.numTrendFilterAbove.Value = m_abovePriorityFilter;
					MainForm.app.numTrendFilterBelow.Value = m_belowPriorityFilter;
					MainForm.app.timeTrendFilterBefore.Checked = m_useBeforeTimeFilter;
					MainForm.app.timeTrendFilterAfter.Checked = m_useAfterTimeFilter;
					// The time filters store only a time of day, so the pickers show today's date
					// plus that span.
					MainForm.app.timeTrendFilterBefore.Value = DateTime.Today.Date.Add(m_beforeTimeFilter);
					MainForm.app.timeTrendFilterAfter.Value = DateTime.Today.Date.Add(m_afterTimeFilter);

					setColorButtonsColors(m_pieBackgroundColor);
				}
			}
		}

		/// <summary>
		/// Forwards the ribbon tabs we create to the main form when in edit mode
		/// </summary>
		/// <param name="ribbonList">List RibbonTabItem</param>
		internal override void getWidgetRibbons(List<RibbonTabItem> ribbonList)
		{
			// The trend ribbon tab is offered only in edit mode.
			if (m_editMode)
				ribbonList.Add(MainForm.app.ribbonTabAlarmTrend);
			base.getWidgetRibbons(ribbonList);
		}

		/// <summary>
		/// Transfer all application variables to the controls
		/// </summary>
		private void initControls()
		{
		}

		/// <summary>
		/// Filter out the result table if a dateTime filter was set
		/// </summary>
		/// <param name="table">DataTable</param>
		private void filterTime(DataTable table)
		{
			// Contains the indexes of the rows to be removed
			List<int> rowIndexes = new List<int>();

			// Time of the alarm
			DateTime startTime = DateTime.MinValue;

			// Set when the alarm matches the time filter
			bool match = false;

			// For the sake of clarity
			int beforeH = m_beforeTimeFilter.Hours;
			// Removes, in place, every row whose BEG_TIME falls outside the time-of-day filter;
			// hours and minutes are compared, seconds are ignored.
			int beforeM = m_beforeTimeFilter.Minutes;
			int afterH = m_afterTimeFilter.Hours;
			int afterM = m_afterTimeFilter.Minutes;
			int rowIndex = 0;

			// Before and after filter must be the other way round
			bool twistByRule = (m_useBeforeTimeFilter && m_useAfterTimeFilter && (m_beforeTimeFilter.TotalSeconds > m_afterTimeFilter.TotalSeconds));

			// Historical time doesn't take daylight saving time in consideration.
			if (!IGSSTIME.bGetShowUTCTime())
			{
				// Offset calculated from local and utc time
				int offset = TimeSpan.FromTicks(DateTime.Now.ToLocalTime().Ticks - DateTime.Now.ToUniversalTime().Ticks).Hours;

				// new alarm times
				afterH -= offset;
				// When times are not shown in UTC, the filter hours are moved back by the local
				// UTC offset so they compare against the stored begin times; only the whole-hour
				// part of the offset is applied. Example: at UTC+2 an after filter of 16:00
				// becomes hour 14.
				beforeH -= offset;

				// rotate around if overflown or worse
				if (afterH < 0)
					afterH += 24;
				// Wraps shifted hours back into 0–23; at UTC+2 a before filter of 01:00 gives -1,
				// which becomes 23.
				if (beforeH < 0)
					beforeH += 24;
				if (afterH > 23)
					afterH -= 24;
				if (beforeH > 23)
					beforeH -= 24;
			}

			// Select rows to be removed
			foreach (System.Data.DataRow row in table.Rows)
			{
				// DateTime.Parse throws on an unreadable begin time, which ends the filter and the
				// refresh that called it.
				startTime = DateTime.Parse(row["BEG_TIME"].ToString());

				// With both filters on and the before time later than the after time, only rows
				// starting within [after, before) are kept. Example: before 18:00 and after 08:00
				// keep 12:30 but remove 07:59 and 18:00.
				if (twistByRule)
				{
					match = true;

					if ((startTime.Hour > beforeH) || (startTime.Hour == beforeH && startTime.Minute >= beforeM))
						match = false;

					if ((startTime.Hour < afterH || startTime.Hour == afterH && startTime.Minute < afterM))
						match = false;
				}
				else
				{
					// Otherwise a row is kept if it starts strictly before the before time or
					// strictly after the after-time minute. With the defaults 07:00 and 16:00:
					// 06:59 is kept, 16:00 removed and 16:01 kept.
					if (m_useBeforeTimeFilter)
					{
						if ((startTime.Hour < beforeH) || (startTime.Hour == beforeH && startTime.Minute < beforeM))
							match = true;
					}

					if (m_useAfterTimeFilter && !match)
					{
						if ((startTime.Hour > afterH) || (startTime.Hour == afterH && startTime.Minute > afterM))
							match = true;
					}
				}

				// Mark rows outside the filter for deletion
				if (!match)
					rowIndexes.Add(rowIndex);

				// cleanup and setup for next row
				match = false;
				// The index counts every row, so it matches the row's position in table.Rows;
				// removal then runs backwards so earlier positions stay valid.
				rowIndex++;
			}

			// Clear the selected rows
			for (int cnt = rowIndexes.Count - 1; cnt >= 0; cnt--)
				table.Rows.RemoveAt(rowIndexes[cnt]);
		}

		/// <summary>
		/// Filter out the result on priority
		/// </summary>
		/// <param name="table">DataTable</param>
		/// <returns>DataTable</returns>
		private DataTable filterPriority(DataTable table)
		{
			return new DataTable();
		}

		/// <summary>
		/// Call database driver for updated set of data, then repaint the pie section
		/// </summary>
		/// <param name="itStart">IGSSTIME</param>
		/// <param name="itEnd">IGSSTIME</param>
		private void refreshNow(IGSSTIME itStart, IGSSTIME itEnd)
		{
			// Update This timestamp
			m_lastRequest = DateTime.Now;

			// m_lastRequest is stamped before this guard, so a skipped call still delays the next
			// timed refresh.
			if (m_inRequest == false)
			{
				m_inRequest = true;
				buttonRefresh.Enabled = false;
				try
				{
					// All five tables are replaced inside one lock so readers never see a mix of
					// old and new data.
					lock (m_lock)
					{
						// Get the active alarm table
						m_activeAlarmTable = m_conf.Database.getActiveAlarmData();

						// get the Area table
						m_areaTable = m_conf.Database.getAreas();

						// get the diagram table
						m_diagramTable = m_conf.Database.getDiagramArea();

						// get our alarm data
						m_almTable = m_conf.Database.getAlarmData(itStart, itEnd);

						// Picks the comparison window, truncating seconds to int. Example with end
						// E, span 2 d and offset 7 d: offset mode reads E−9 d to E−7 d; end-time
						// mode reads E−2 d to E, which can overlap the current range; the default
						// reads from start−2 d to start.
						if (m_compareBeforeOffset)
							m_almAllTable = m_conf.Database.getAlarmData(itEnd.addIGSSTimeSec((int)-m_compareSpanOffset.TotalSeconds - (int)m_compareSpan.TotalSeconds), itEnd.addIGSSTimeSec((int)-m_compareSpanOffset.TotalSeconds));
						else if (m_compareBeforeEndTime)
							m_almAllTable = m_conf.Database.getAlarmData(itEnd.addIGSSTimeSec((int)-m_compareSpan.TotalSeconds), itEnd);
						else
							m_almAllTable = m_conf.Database.getAlarmData(itStart.addIGSSTimeSec((int)-m_compareSpan.TotalSeconds), itStart);

						// Apply the time filter
						if (m_useBeforeTimeFilter || m_useAfterTimeFilter)
						{
							// Both alarm tables get the same time-of-day rule so the current and
							// comparison rates are comparable.
							filterTime(m_almAllTable);
							filterTime(m_almTable);
						}

						m_startTime = itStart;
						m_endTime = itEnd;

						// dataLoaded lets updateGridPanel build the grid from now on.
						dataLoaded = true;
					}
				}
				finally
				{
					// An exception from the database still clears m_inRequest here, then
					// propagates before the button is re-enabled below.
					m_inRequest = false;
				}
			}

			buttonRefresh.Enabled = true;
			clientPanel.Invalidate();

			// The first view is drawn only after the first data load; later reloads redraw through
			// refreshTime instead.
			if (!initialViewLoaded)
				LoadInitialView();

			initialViewLoaded = true;
		}

		/// <summary>
		/// Check if it either is forced or time has passed since the 
		/// last refresh, refresh the data.
		/// </summary>
		/// <param name="itStart">IGSSTIME</param>
		/// <param name="itEnd">IGSSTIME</param>
		/// <param name="forceUpdate">bool</param>
		/// <returns>bool</returns>
		private bool refreshNowIfNeeded(IGSSTIME itStart, IGSSTIME itEnd, bool forceUpdate)
		{
			// A forced refresh or the very first call always loads.
			if (forceUpdate || (m_lastRequest.Ticks == 0))
			{
				refreshNow(itStart, itEnd);
				return true;
			}
			TimeSpan ts = DateTime.Now - m_lastRequest;
			// m_intervalMSecs is 12 minutes plus Random.Next(-1000, 1000) × 60 ms, so it lies
			// between 660,000 and 779,940 ms (11 minutes to just under 13) and differs per widget
			// instance.
			if ((m_intervalMSecs > 0) && ((ts).TotalMilliseconds >= m_intervalMSecs))
			{
				refreshNow(itStart, itEnd);
				return true;
			}
			return false;
		}

		/// <summary>
		/// refresh the ting
		/// </summary>
		/// <param name="itStart">IGSSTIME</param>
		/// <param name="itEnd">IGSSTIME</param>
		/// <param name="forceUpdate">bool</param>
		public override void refreshTime(IGSSTIME itStart, IGSSTIME itEnd, bool forceUpdate)
		{
			base.refreshTime(itStart, itEnd, forceUpdate);

			// The requested range is kept even when no reload happens, so the Refresh button can
			// reuse it.
			m_startTimeRefresh = itStart;
			m_endTimeRefresh = itEnd;

			if (refreshNowIfNeeded(itStart, itEnd, forceUpdate))
			{
				// Update time-span objects in the pie chart
				m_startTime = itStart;
				m_endTime = itEnd;
				// The pie gets both period lengths so it can compare per-period figures.
				pieChart1.CompareSpan = m_compareSpan;
				pieChart1.CurrentSpan = (DateTime)m_endTime - (DateTime)m_startTime;

				alarmSpiker.setTimes((DateTime)m_startTime, (DateTime)m_endTime);

				// Once a slice has been shown, every reload redraws the current history step from
				// the new tables.
				if (m_currentSlice != null)
				{
					NavigateToView(Navigator.Current());
				}
			}
		}
		#endregion

		#region Events

		/// <summary>
		/// The tool chest doesn't accept this
		/// </summary>
		/// <param name="sender">object</param>
		/// <param name="e">DragEventArgs</param>
		private void WidgetAlarmTrends_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// Dragging over the widget shows no drop effect.
			e.Effect = DragDropEffects.None;
		}

		/// <summary>
		/// The tool chest doesn't drop it anyway
		/// </summary>
		/// <param name="sender">object</param>
		/// <param name="e">DragEventArgs</param>
		private void WidgetAlarmTrends_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
		}

		/// <summary>
		/// We do support print !
		/// </summary>
		public override bool supportsPrint
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// We only need one page
		/// </summary>
		/// <param name="args">PrintPageEventArgs</param>
		/// <param name="headerHeight">float</param>
		/// <param name="footerHeight">float</param>
		/// <returns>int</returns>
		public override int pagesNeeded(System.Drawing.Printing.PrintPageEventArgs args, float headerHeight, float footerHeight)
		{
			return 1;
		}

		/// <summary>
		/// Print !
		/// </summary>
		/// <param name="page">int</param>
		/// <param name="args">PrintPageEventArgs</param>
		/// <param name="headerHeight">float</param>
		/// <param name="footerHeight">float</param>
		/// <returns>bool</returns>
		public override bool print(int page, System.Drawing.Printing.PrintPageEventArgs args, float headerHeight, float footerHeight)
		{
			float Ypos = args.MarginBounds.Top + (float)headerHeight;
			float Xpos = args.MarginBounds.Left;
			float StatusHeight = printWidgetHeader(args.Graphics, Ypos, Xpos, args.MarginBounds.Width, false);
			Ypos += StatusHeight;

			return false;
		}
		#endregion

		private void pieChart1_Resize(object sender, EventArgs e)
		{
			// A pie resize invalidates the whole widget so the surrounding panels repaint to
			// match.
			this.Invalidate();
		}

		#region Navigation
		private void buttonBack_Click(object sender, EventArgs e)
		{
			// Moves the history cursor, updates the button states, then redraws from the stored
			// step; NavigateToView adds no history entry of its own.
			HistoryItem hitem = Navigator.DoBrowseBack();
			Browsed();
			NavigateToView(hitem);
		}

		private void buttonForward_Click(object sender, EventArgs e)
		{
			HistoryItem hitem = Navigator.DoBrowseForward();
			Browsed();
			NavigateToView(hitem);
		}

		private void pieChart1_sliceSelected(object sender, EventArgs e)
		{
			// Navigation runs first, then history is recorded from the chart's View and
			// CenterText, which navigation has just set; in the other order the previous level
			// would be stored.
			NavigateToSliceSelected(sender, e);
			Navigator.BrowsedTo(pieChart1.View, pieChart1.CenterText, m_currentArea, m_currentDiagram);
			Browsed();
		}

		/// <summary>
		/// Update our Navigation buttons
		/// </summary>
		private void Browsed()
		{
			// Must follow every history change so the buttons never allow a step out of range.
			buttonBack.Enabled = Navigator.EnableBack();
			buttonForward.Enabled = Navigator.EnableForward();
		}

		private void NavigateToSliceSelected(object sender, EventArgs e)
		{
			// Drill-down hub. m_nextView names the level the chosen slice opens; each case fills
			// slices for that level, sets pieChart1.View to it and moves m_nextView one level
			// deeper: OverView → AreaView (DiagramView when areas are ignored) → DiagramView →
			// AlarmView or ObjectView, which then alternate. The sender must be a Slice.
			Slice gs = (Slice)sender;
			string selectedValue = gs.text;

			// Remembered so refreshTime knows a view exists to rebuild.
			m_currentSlice = gs;

			// The pie is redrawn when an event argument is supplied or the view is unlocked; a
			// locked view called with null e keeps its slices and only records the area or diagram
			// the selection points at.
			if (e != null || (!m_lockView))
			{
				navigatedPie = true;
				pieChart1.clearSlices();
				pieChart1.CenterText = selectedValue;

				List<dataItem> dlist = new List<dataItem>();
				switch (m_nextView)
				{
					case PieViewModes.OverView:
						// Overview lists areas, or, when areas are ignored, diagrams from every
						// area by passing an empty area name.
						if (!m_ignoreAreas)
							dlist = getAreas(false);
						else
						{
							dlist = getDiagrams("", false);
						}

						foreach (dataItem d in dlist)
							pieChart1.addSlice(new Slice(d.name, d.AlmCount, d.Duration,	d.TotalCount, d.StdDuration, d.AlarmActive, d.area));

						pieChart1.View = PieViewModes.OverView;

						if (!m_ignoreAreas)
							m_nextView = PieViewModes.AreaView;
						else
							m_nextView = PieViewModes.DiagramView; //just skip one level

						break;

					case PieViewModes.AreaView:
						// The area is set before getDiagrams because the counts inside it scope by
						// m_currentArea.
						m_currentArea = selectedValue;
						dlist = getDiagrams(selectedValue, false);
						foreach (dataItem d in dlist)
							pieChart1.addSlice(new Slice(d.name, d.AlmCount, d.Duration, d.TotalCount, d.StdDuration, d.AlarmActive, d.area));

						pieChart1.View = PieViewModes.AreaView;
						m_nextView = PieViewModes.DiagramView;
						break;

					case PieViewModes.DiagramView:
						m_currentDiagram = selectedValue;
						// Entering a diagram with no known area (as when areas are ignored) takes
						// the slice's own area or looks it up in the diagram table, so later
						// filters can scope by area.
						if (m_currentArea.Length == 0)
						{
							if ((gs.area != null) && (gs.area.Length > 0))
								m_currentArea = gs.area;
							else
								m_currentArea = getAreaFromDiagram(selectedValue);

						}

						// The centre-click toggle decides whether the diagram level shows its
						// elements or its alarms, and which level follows.
						if (toogleShowElements)
						{
							dlist = getObjectsInDiagram(selectedValue, m_almTable);
							m_nextView = PieViewModes.ObjectView;
						}
						else
						{
							dlist = getAlarmsInDiagram(selectedValue, m_almTable);
							m_nextView = PieViewModes.AlarmView;
						}

						foreach (dataItem d in dlist)
							pieChart1.addSlice(new Slice(d.name, d.AlmCount, d.Duration, d.TotalCount, d.StdDuration, d.AlarmActive));

						pieChart1.View = PieViewModes.DiagramView;

						// During a centre-click toggle the panels were already refreshed by
						// pieChart1_centerSelected, so this returns before refreshing them again.
						if (toogleElements)
							return;

						break;

					case PieViewModes.AlarmView:
						dlist = getObjectsWithAlarm(selectedValue, m_almTable);
						foreach (dataItem d in dlist)
							pieChart1.addSlice(new Slice(d.name, d.AlmCount, d.Duration, d.TotalCount, d.StdDuration, d.AlarmActive));
						// The alarm level is the only one whose centre slice is set here, as the
						// totals of the listed elements.
						pieChart1.CenterSlice = getTotalSliceFromDataTable(dlist, pieChart1.CenterText);
						pieChart1.View = PieViewModes.AlarmView;

						m_nextView = PieViewModes.ObjectView;
						break;

					case PieViewModes.ObjectView:
						dlist = getAlarmsForObject(selectedValue, m_almTable);
						foreach (dataItem d in dlist)
							pieChart1.addSlice(new Slice(d.name, d.AlmCount, d.Duration, d.TotalCount, d.StdDuration, d.AlarmActive));
						pieChart1.View = PieViewModes.ObjectView;

						// The object level leads back to the alarm level, so clicks alternate
						// between an element's alarms and an alarm's elements.
						m_nextView = PieViewModes.AlarmView;
						break;
				}
			}
			else
			{
				// navigatedPie false tells updateLabels and updateGridPanel to describe the
				// clicked slice, one level below the chart.
				navigatedPie = false;
				if (m_nextView == PieViewModes.AreaView)
					m_currentArea = selectedValue;
				else if (m_nextView == PieViewModes.DiagramView)
					m_currentDiagram = selectedValue;
			}

			// Panels are refreshed only while visible; the grid is refreshed in pie mode or when
			// it is empty, so other modes keep their lists.
			if (panelInfo.Visible)
			{
				updateInfoPanel(sender, false);
			}
			
			if (panelGrid.Visible)
			{
				if (m_viewMode == viewModes.Pie || (dataGridAlarms.Rows.Count == 0))
					updateGridPanel(sender, false);
			}

			// Called with null arguments to recompute the grid height, which depends on the pie's
			// current width.
			WidgetAlarmTrends_Resize(null, null);

			pieChart1.Invalidate();
		}

		private void pieChart1_centerSelected(object sender, EventArgs e)
		{
			// A centre click makes both panels describe the centre slice; at the diagram level it
			// also flips between elements and alarms.
			if (panelInfo.Visible)
	 		{
				updateInfoPanel(sender, true);
			}
			if (panelGrid.Visible)
			{
				if (m_viewMode == viewModes.Pie)
					updateGridPanel(sender, true);
			}

			if (pieChart1.View == PieViewModes.DiagramView)
			{
				// m_nextView is reset so the switch re-enters the diagram case instead of going
				// one level deeper.
				m_nextView = PieViewModes.DiagramView;
				toogleElements = true;
				toogleShowElements = !toogleShowElements;
				NavigateToSliceSelected(sender, e);
				toogleElements = false;
			}
		}

		private void updateInfoPanel(object sender, bool centerClick)
		{
			if (sender != null)
			{
				// A null sender leaves the labels unchanged.
				Slice gs = (Slice)sender;
				updateLabels(gs, centerClick);
			}
		}

		private void updateLabels(Slice slice, bool centerClick)
		{
			// Fills the statistics labels: trend words, per-day rates and averages for both
			// periods, and running totals, comparing the slice's current figures with its
			// comparison figures.
			int countSelected = slice.count;
			TimeSpan durationSelected = slice.duration;

			int countOther = slice.standardCount;
			TimeSpan durationOther = slice.standardDuration;

			PieViewModes mode = pieChart1.View;

			TimeSpan now = ((DateTime)m_endTime - (DateTime)m_startTime);

			TimeSpan comparespan = this.m_compareSpan;
			TimeSpan day = TimeSpan.FromDays(1);

			// Per-day rate is count × 1440 divided by the period's minutes. Example: 12 alarms in
			// a two-day range give 6 per day; 8 in a two-day comparison give 4 per day.
			double PerDaySelected = (countSelected * day.TotalMinutes / now.TotalMinutes);
			double PerDayOther = (countOther * day.TotalMinutes / comparespan.TotalMinutes);

			TimeSpan avrDurSelected = TimeSpan.Zero;
			TimeSpan avrDurOther = TimeSpan.Zero;

			// Averages stay zero when there are no alarms, avoiding a division by zero count.
			if (countOther > 0)
				avrDurOther = TimeSpan.FromTicks(durationOther.Ticks / countOther);

			if (countSelected > 0)
				avrDurSelected = TimeSpan.FromTicks(durationSelected.Ticks / countSelected);

			String AlarmTrend = "~" + Resources.IDS_TREND_NO_CHANGE;
			String DurationTrend = "~" + Resources.IDS_TREND_NO_CHANGE;

			// A zero comparison value gives infinity or NaN in double division; the labels below
			// print the percentage only when the divisor is non-zero, and NaN fails the threshold
			// test so the trend stays at no change.
			double avrDiff = (double)avrDurSelected.TotalSeconds / (double)avrDurOther.TotalSeconds;
			double avrDifP = (double)(100 * ((double)avrDurSelected.TotalSeconds - (double)avrDurOther.TotalSeconds)) / (double)avrDurOther.TotalSeconds;
			// Example: 6 against 4 per day gives 100 × 2 / 4 = 50 %, above 10, so the trend reads
			// as rising.
			double AlarmDifferrence = (double)(100 * (PerDaySelected - PerDayOther)) / (PerDayOther);

			// Bands: under 2 % either way stays at no change; from 2 to 5 % is minor, from 5 to 10
			// % slow, beyond 10 % a full rise or fall.
			if (Math.Abs(AlarmDifferrence) >= 2)
			{
				if (AlarmDifferrence < -10)
				{
					AlarmTrend = Resources.IDS_TREND_FALLING;
				}
				else if (AlarmDifferrence <= -5)
				{
					AlarmTrend = Resources.IDS_TREND_SLOWLY_FALLING;
				}
				else if (AlarmDifferrence <= -2)
				{
					AlarmTrend = Resources.IDS_TREND_MINOR_FALL;
				}
				else if (AlarmDifferrence > 10)
				{
					AlarmTrend = Resources.IDS_TREND_RISING;
				}
				else if (AlarmDifferrence >= 5)
				{
					AlarmTrend = Resources.IDS_TREND_SLOWLY_RISING;
				}
				else if (AlarmDifferrence >= 2)
				{
					AlarmTrend = Resources.IDS_TREND_MINOR_RISE;
				}
			}

			// Same bands for average duration, except that exactly +5 % counts as a minor rise
			// here rather than a slow one.
			if (Math.Abs(avrDifP) >= 2)
			{
				if (avrDifP < -10)
				{
					DurationTrend = Resources.IDS_TREND_FALLING;
				}
				else if (avrDifP <= -5)
				{
					DurationTrend = Resources.IDS_TREND_SLOWLY_FALLING;
				}
				else if (avrDifP <= -2)
				{
					DurationTrend = Resources.IDS_TREND_MINOR_FALL;
				}
				else if (avrDifP > 10)
				{
					DurationTrend = Resources.IDS_TREND_RISING;
				}
				else if (avrDifP > 5)
				{
					DurationTrend = Resources.IDS_TREND_SLOWLY_RISING;
				}
				else if (avrDifP >= 2)
				{
					DurationTrend = Resources.IDS_TREND_MINOR_RISE;
				}
			}

			// The labels accept simple HTML-style bold and font tags; increases are shown in red
			// and decreases in green.
			String BoldStart = "<b>";
			String BoldEnd = "</b>";
			String fontalmgood = "<font color='green'>";
			String fontalmbad = "<font color='red'>";
			String fontEnd = "</font>";
			String doublepoint = ": ";
			String percent = "%";
			String indent = "&nbsp;&nbsp;";

			// After navigation or a centre click the heading names the chart's own level;
			// otherwise the clicked slice lies one level deeper, so the heading names that level,
			// such as an area clicked in the overview.
			if (navigatedPie || centerClick)
			{
				if (mode == PieViewModes.OverView)
					labelX1.Text = Resources.IDS_OVERVIEW;
				else if (mode == PieViewModes.AreaView)
					labelX1.Text = Resources.IDS_BRHEAD_AREA + doublepoint + BoldStart + slice.text + BoldEnd;
				else if (mode == PieViewModes.DiagramView)
					labelX1.Text = Resources.IDS_DIAGRAM + doublepoint + BoldStart + slice.text + BoldEnd;
				else if (mode == PieViewModes.AlarmView)
					labelX1.Text = Resources.IDS_ALARM + doublepoint + BoldStart + slice.text + BoldEnd;
				else if (mode == PieViewModes.ObjectView)
					labelX1.Text = Resources.IDS_BRHEAD_OBJECT + doublepoint + BoldStart + slice.text + BoldEnd;
			}
			else
			{
				if (mode == PieViewModes.OverView)
					labelX1.Text = Resources.IDS_BRHEAD_AREA + doublepoint + BoldStart + slice.text + BoldEnd;
				else if (mode == PieViewModes.AreaView)
					labelX1.Text = Resources.IDS_DIAGRAM + doublepoint + BoldStart + slice.text + BoldEnd;
				else if (mode == PieViewModes.DiagramView)
					labelX1.Text = Resources.IDS_ALARM + doublepoint + BoldStart + slice.text + BoldEnd;
				else if (mode == PieViewModes.AlarmView)
					labelX1.Text = Resources.IDS_BRHEAD_OBJECT + doublepoint + BoldStart + slice.text + BoldEnd;
				else if (mode == PieViewModes.ObjectView)
					labelX1.Text = Resources.IDS_ALARM + doublepoint + BoldStart + slice.text + BoldEnd;
			}

			if (PerDayOther != 0)
			{
				// The "#.#" format turns zero into an empty string, so "0" is put in its place.
				String AlmDiffString = AlarmDifferrence.ToString("#.#");

				if (AlmDiffString.Length == 0)
					AlmDiffString = "0";

				if (AlarmDifferrence > 0)
					labelX2.Text = indent + Resources.IDS_TREND_ALARMS + doublepoint + BoldStart + AlarmTrend + fontalmbad + " +" + AlmDiffString + fontEnd + BoldEnd + percent;
				else
					labelX2.Text = indent + Resources.IDS_TREND_ALARMS + doublepoint + BoldStart + AlarmTrend + fontalmgood + " " + AlmDiffString + fontEnd + BoldEnd + percent;

			}
			else
				labelX2.Text = indent + Resources.IDS_TREND_ALARMS + doublepoint + BoldStart + AlarmTrend + BoldEnd;

			if (avrDurOther.TotalSeconds != 0)
			{
				String AlmdurString = avrDifP.ToString("#.#");

				if (AlmdurString.Length == 0)
					AlmdurString = "0";

				if (avrDifP > 0)
					labelX3.Text = indent + Resources.IDS_TREND_DURATION + doublepoint + BoldStart + DurationTrend + fontalmbad + " +" + AlmdurString + fontEnd + BoldEnd + percent;
				else
					labelX3.Text = indent + Resources.IDS_TREND_DURATION + doublepoint + BoldStart + DurationTrend + fontalmgood + " " + AlmdurString + fontEnd + BoldEnd + percent;
			}
			else
				labelX3.Text = indent + Resources.IDS_TREND_DURATION + doublepoint + BoldStart + DurationTrend + BoldEnd;

			labelX4.Text = Resources.IDS_TREND_MOVING_AVERAGES;
			labelX5.Text = "  " + Resources.IDS_TREND_CURRENT_PERIOD;
			// A zero rate is written as "0" explicitly because "#.##" would print nothing.
			if (PerDaySelected != 0)
				labelX6.Text = indent + indent + Resources.IDS_ALARMS + doublepoint + BoldStart + PerDaySelected.ToString("#.##") + BoldEnd + " " + Resources.IDS_TREND_PER_DAY + ".";
			else
				labelX6.Text = indent + indent + Resources.IDS_ALARMS + doublepoint + BoldStart + "0" + BoldEnd + " " + Resources.IDS_TREND_PER_DAY + ".";
			labelX7.Text = indent + indent + Resources.IDS_ALARM_DURATION + doublepoint + BoldStart + getHumanTimeSpan(avrDurSelected) + BoldEnd;

			labelX8.Text = "  " + Resources.IDS_TREND_COMPARE_PERIOD;
			if (PerDayOther != 0)
				labelX9.Text = indent + indent + Resources.IDS_ALARMS + doublepoint + BoldStart + PerDayOther.ToString("#.##") + BoldEnd + " " + Resources.IDS_TREND_PER_DAY + ".";
			else
				labelX9.Text = indent + indent + Resources.IDS_ALARMS + doublepoint + BoldStart + "0" + BoldEnd + " " + Resources.IDS_TREND_PER_DAY + ".";
			labelX10.Text = indent + indent + Resources.IDS_ALARM_DURATION + doublepoint + BoldStart + getHumanTimeSpan(avrDurOther) + BoldEnd;

			labelX11.Text = Resources.IDS_TREND_RUNNNING_TOTALS;

			labelX12.Text = "  " + Resources.IDS_TREND_CURRENT_PERIOD + " (" + getHumanTimeSpan(now) + ")";
			labelX13.Text = indent + indent + Resources.IDS_ALARMS + doublepoint + BoldStart + countSelected + BoldEnd;
			labelX14.Text = indent + indent + Resources.IDS_ALARM_DURATION + doublepoint + BoldStart + getHumanTimeSpan(durationSelected) + BoldEnd;

			labelX15.Text = "  " + Resources.IDS_TREND_COMPARE_PERIOD + " (" + getHumanTimeSpan(comparespan) + ")";
			labelX16.Text = indent + indent + Resources.IDS_ALARMS + doublepoint + BoldStart + countOther + BoldEnd;
			labelX17.Text = indent + indent + Resources.IDS_ALARM_DURATION + doublepoint + BoldStart + getHumanTimeSpan(durationOther) + BoldEnd;
		}

		private void updateGridPanel(object sender, bool centerClick)
		{
			// Rebuilds the grid for the current mode from scratch; it does nothing until the first
			// data load completes.
			if (!dataLoaded)
				return;

			tabControlAlarmGrid.Visible = true;
			///Clean out items
			dataGridAlarms.DataSource = null;
			dataGridAlarms.Columns.Clear();

			Slice gs = (Slice)sender;
			// A null sender, as from the view combo or the timer, falls back to the pie's centre
			// slice.
			if (sender == null)
				gs = pieChart1.CenterSlice;

			PieViewModes mode = pieChart1.View;

			// When a slice was clicked without navigating, the grid lists that slice's level, one
			// below the chart.
			if (!navigatedPie && !centerClick)
			{
				if (mode == PieViewModes.OverView)
				{
					if (m_ignoreAreas)
						mode = PieViewModes.DiagramView;
					else
						mode = PieViewModes.AreaView;
				}
				else if (mode == PieViewModes.AreaView)
					mode = PieViewModes.DiagramView;
				else if (mode == PieViewModes.DiagramView)
					mode = PieViewModes.AlarmView;
				else if (mode == PieViewModes.AlarmView)
					mode = PieViewModes.ObjectView;
				else if (mode == PieViewModes.ObjectView)
					mode = PieViewModes.AlarmView;
			}

			// The slice's area wins; otherwise, if no area is known yet, it is derived from the
			// current diagram.
			if (gs.area.Length != 0)
				m_currentArea = gs.area;
			else if (m_currentArea.Length == 0)
				m_currentArea = getAreaFromDiagram(m_currentDiagram);


			if (m_viewMode == viewModes.Pie)
			{
				// Pie mode binds a filtered view of the current-period table; the filter string
				// follows the level and uses the same syntax as DataTable.Select.
				System.Windows.Forms.BindingSource source = new System.Windows.Forms.BindingSource(m_almTable, "");

				if (mode == PieViewModes.OverView)
				{
					source.Filter = ""; // All Alarm
					dataGridAlarms.DataSource = source;
				}
				else if (mode == PieViewModes.AreaView)
				{
					source.Filter = "AREA = '" + m_currentArea + "'";
					dataGridAlarms.DataSource = source;
				}
				else if (mode == PieViewModes.DiagramView)
				{
					source.Filter = "AREA = '" + m_currentArea + "' AND DIAGRAM = '" + m_currentDiagram + "'";
					dataGridAlarms.DataSource = source;
				}
				else if (mode == PieViewModes.AlarmView)
				{
					if (m_currentArea.Length != 0)
						source.Filter = "AREA = '" + m_currentArea + "' AND ALMNO = " + gs.text;
					else
					{
						// Without an area, an alarm row reached without navigating is narrowed to
						// the element shown in the centre.
						if (!navigatedPie)
						{
							source.Filter = "ALMNO = " + gs.text + " AND ENAME = '" + pieChart1.CenterText + "'";
						}
						else
							source.Filter = "ALMNO = " + gs.text;
					}

					dataGridAlarms.DataSource = source;
				}
				else if (mode == PieViewModes.ObjectView)
				{
					if (m_currentArea.Length != 0)
						source.Filter = "AREA = '" + m_currentArea + "' AND ENAME = '" + gs.text + "'";
					else
					{
						if (!navigatedPie)
						{
							source.Filter = "ENAME = '" + gs.text + "' AND ALMNO = " + pieChart1.CenterText;
						}
						else
							source.Filter = "ENAME = '" + gs.text + "'";
					}

					dataGridAlarms.DataSource = source;
				}

				// The spike strip is rebuilt from the filtered rows: the label joins the first
				// three columns as "alarm - object@diagram", and the fifth column must hold a
				// DateTime.
				alarmSpiker.clearSpikes();
				for (int cnt = 0; cnt < source.Count; cnt++)
				{
					System.Data.DataRowView rview = (System.Data.DataRowView)source[cnt];

					string name = rview.Row[0].ToString() + " - " + rview.Row[1].ToString() + "@" + rview.Row[2].ToString();
					DateTime date = (DateTime)rview.Row[4];

					alarmSpiker.addSpike(date, name);
				}
				alarmSpiker.Invalidate();

				// Columns are generated from the table; the proportional widths add up to the full
				// grid width, and the alarm number column is capped at 30 pixels.
				if (dataGridAlarms.Columns.Count > 6)
				{
					double vsize = dataGridAlarms.Width;
					dataGridAlarms.Columns[0].HeaderText = Resources.IDS_ALARM_NO;
					dataGridAlarms.Columns[0].Width = (int)(vsize * 0.1);
					dataGridAlarms.Columns[1].HeaderText = Resources.IDS_BRHEAD_OBJECT;
					dataGridAlarms.Columns[1].Width = (int)(vsize * 0.2);
					dataGridAlarms.Columns[2].HeaderText = Resources.IDS_DIAGRAM;
					dataGridAlarms.Columns[2].Width = (int)(vsize * 0.12);
					dataGridAlarms.Columns[3].HeaderText = Resources.IDS_BRHEAD_AREA;
					dataGridAlarms.Columns[3].Width = (int)(vsize * 0.12);
					dataGridAlarms.Columns[4].HeaderText = Resources.IDS_ALARM_STARTED;
					dataGridAlarms.Columns[4].Width = (int)(vsize * 0.17);
					dataGridAlarms.Columns[5].HeaderText = Resources.IDS_ALARM_ENDED;
					dataGridAlarms.Columns[5].Width = (int)(vsize * 0.17);
					dataGridAlarms.Columns[6].HeaderText = Resources.IDS_ALARM_ACKNOWLEDGED;
					dataGridAlarms.Columns[6].Width = (int)(vsize * 0.12);
					if (dataGridAlarms.Columns[0].Width > 30)
						dataGridAlarms.Columns[0].Width = 30;

					dataGridAlarms.Columns[4].DefaultCellStyle.Format = "G";
					dataGridAlarms.Columns[5].DefaultCellStyle.Format = "G";
					dataGridAlarms.Columns[6].DefaultCellStyle.Format = "G";

					// The tag marks the time columns so CellFormatting converts their values to
					// local time.
					if (!IGSSTIME.bGetShowUTCTime())
					{
						dataGridAlarms.Columns[4].DefaultCellStyle.Tag = useLocalTimeTag;
						dataGridAlarms.Columns[5].DefaultCellStyle.Tag = useLocalTimeTag;
						dataGridAlarms.Columns[6].DefaultCellStyle.Tag = useLocalTimeTag;
					}
				}
			}
			else if (m_viewMode == viewModes.AlarmTop || m_viewMode == viewModes.AlarmDuration)
			{
				// Top lists come from the comparison table and are rebuilt each time the grid is
				// filled.
				List<dataItem> list = getTopAlarms(true);

				// Add all info columns
				dataGridAlarms.Columns.Add("c1", Resources.IDS_ALARM_NO);
				dataGridAlarms.Columns.Add("c2", Resources.IDS_ALARM_COUNT);
				dataGridAlarms.Columns.Add("c3", Resources.IDS_ALARM_DAILY_AVR);
				dataGridAlarms.Columns.Add("c4", Resources.IDS_ALARM_DURATION);
				dataGridAlarms.Columns.Add("c5", Resources.IDS_ALARM_AVR_DURATION);
				// The hidden sixth column keeps the raw TimeSpan so the duration sort compares
				// times rather than the formatted text.
				dataGridAlarms.Columns.Add("c6", "sort");

				// Sometimes this method gets called without results
				if (list.Count > 0)
					dataGridAlarms.Rows.Add(list.Count);

				int cnter = 0;
				foreach (dataItem item in list)
				{
					dataGridAlarms.Rows[cnter].Cells[0].Value = item.name;

					dataGridAlarms.Rows[cnter].Cells[1].Value = item.AlmCount;
					dataGridAlarms.Rows[cnter].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleRight;

					// Daily average is the count divided by the comparison days. Example: 6
					// occurrences over a two-day span give 3.0.
					dataGridAlarms.Rows[cnter].Cells[2].Value = (item.AlmCount / m_compareSpan.TotalDays);
					dataGridAlarms.Rows[cnter].Cells[2].Style.Format = "0.0";
					dataGridAlarms.Rows[cnter].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleRight;

					dataGridAlarms.Rows[cnter].Cells[3].Value = getHumanTimeSpan(item.Duration);
					dataGridAlarms.Rows[cnter].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleRight;

					// AlmCount is at least 1, so the average is safe. Example: 45 minutes over 2
					// occurrences gives 22.5 minutes, shown as 22 minutes and 30 seconds.
					dataGridAlarms.Rows[cnter].Cells[4].Value = getHumanTimeSpan(TimeSpan.FromTicks(item.Duration.Ticks / item.AlmCount));
					dataGridAlarms.Rows[cnter].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
					
					dataGridAlarms.Rows[cnter].Cells[5].Value = item.Duration;

					cnter++;
				}

				if (dataGridAlarms.Columns.Count > 5)
				{
					dataGridAlarms.Columns[0].Width = 40;
					dataGridAlarms.Columns[1].Width = 40;
					dataGridAlarms.Columns[2].Width = 60;
					dataGridAlarms.Columns[3].Width = 80;
					dataGridAlarms.Columns[4].Width = 80;
					dataGridAlarms.Columns[5].Visible = false;
				}

				// Descending sort by the count column or by the hidden duration column.
				if (m_viewMode == viewModes.AlarmTop)
					dataGridAlarms.Sort(dataGridAlarms.Columns[1], ListSortDirection.Descending);
				else
					dataGridAlarms.Sort(dataGridAlarms.Columns[5], ListSortDirection.Descending);

			}
			else if (m_viewMode == viewModes.ElementTop || m_viewMode == viewModes.ElementDuration)
			{
				// Same layout as the alarm lists, but per element, with a wider name column.
				List<dataItem> list = getTopElements(true);

				// Add all info columns
				dataGridAlarms.Columns.Add("c1", Resources.IDS_BRHEAD_OBJECT);
				dataGridAlarms.Columns.Add("c2", Resources.IDS_ALARM_COUNT);
				dataGridAlarms.Columns.Add("c3", Resources.IDS_ALARM_DAILY_AVR);
				dataGridAlarms.Columns.Add("c4", Resources.IDS_ALARM_DURATION);
				dataGridAlarms.Columns.Add("c5", Resources.IDS_ALARM_AVR_DURATION);
				dataGridAlarms.Columns.Add("c6", "Hide");

				// Sometimes this method gets called without results
				if (list.Count > 0)
					dataGridAlarms.Rows.Add(list.Count);

				int cnter = 0;
				foreach (dataItem item in list)
				{
					dataGridAlarms.Rows[cnter].Cells[0].Value = item.name;

					dataGridAlarms.Rows[cnter].Cells[1].Value = item.AlmCount;
					dataGridAlarms.Rows[cnter].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleRight;

					dataGridAlarms.Rows[cnter].Cells[2].Value = (item.AlmCount / m_compareSpan.TotalDays);
					dataGridAlarms.Rows[cnter].Cells[2].Style.Format = "0.0";
					dataGridAlarms.Rows[cnter].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleRight;

					dataGridAlarms.Rows[cnter].Cells[3].Value = getHumanTimeSpan(item.Duration);
					dataGridAlarms.Rows[cnter].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleRight;

					dataGridAlarms.Rows[cnter].Cells[4].Value = getHumanTimeSpan(TimeSpan.FromTicks(item.Duration.Ticks / item.AlmCount));
					dataGridAlarms.Rows[cnter].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleRight;

					dataGridAlarms.Rows[cnter].Cells[5].Value = item.Duration;

					cnter++;
				}

				if (dataGridAlarms.Columns.Count > 5)
				{
					dataGridAlarms.Columns[0].Width = 90;
					dataGridAlarms.Columns[1].Width = 30;
					dataGridAlarms.Columns[2].Width = 50;
					dataGridAlarms.Columns[3].Width = 80;
					dataGridAlarms.Columns[4].Width = 80;
					dataGridAlarms.Columns[5].Visible = false;
				}

				if (m_viewMode == viewModes.ElementTop)
					dataGridAlarms.Sort(dataGridAlarms.Columns[1], ListSortDirection.Descending);
				else
					dataGridAlarms.Sort(dataGridAlarms.Columns[5], ListSortDirection.Descending);

			}
			else if (m_viewMode == viewModes.AlarmsActive)
			{
				// The active-alarm table is shown unfiltered.
				System.Windows.Forms.BindingSource source = new System.Windows.Forms.BindingSource(m_activeAlarmTable, "");
				source.Filter = "";
				dataGridAlarms.DataSource = source;

				foreach (DataGridViewRow row in dataGridAlarms.Rows)
				{
					// The eighth column holds the alarm state; rows where it reads "3" turn red,
					// and the column itself is hidden below.
					if (row.Cells[7].Value.ToString() == "3")
					{
						DataGridViewCellCollection cells = row.Cells;
						foreach (DataGridViewCell cell in cells)
						{
							cell.Style.ForeColor = Color.Red;
						}
					}

					row.Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
					row.Cells[3].Style.Format = "0.0";
				}

				if (dataGridAlarms.Columns.Count > 7)
				{
					double vsize = dataGridAlarms.Width;
					dataGridAlarms.Columns[0].HeaderText = Resources.IDS_ALARM_NO;
					dataGridAlarms.Columns[0].Width = (int)(vsize * 0.1);
					dataGridAlarms.Columns[1].HeaderText = Resources.IDS_BRHEAD_OBJECT;
					dataGridAlarms.Columns[1].Width = (int)(vsize * 0.2);
					dataGridAlarms.Columns[2].HeaderText = Resources.IDS_BRHEAD_AREA;
					dataGridAlarms.Columns[2].Width = (int)(vsize * 0.12);
					dataGridAlarms.Columns[3].HeaderText = Resources.IDS_ALARM_WORST;
					dataGridAlarms.Columns[3].Width = (int)(vsize * 0.10);
					dataGridAlarms.Columns[4].HeaderText = Resources.IDS_ALARM_STARTED;
					dataGridAlarms.Columns[4].Width = (int)(vsize * 0.18);
					dataGridAlarms.Columns[5].HeaderText = Resources.IDS_ALARM_ENDED;
					dataGridAlarms.Columns[5].Width = (int)(vsize * 0.18);
					dataGridAlarms.Columns[6].HeaderText = Resources.IDS_ALARM_ACKNOWLEDGED;
					dataGridAlarms.Columns[6].Width = (int)(vsize * 0.12);
					if (dataGridAlarms.Columns[0].Width > 30)
						dataGridAlarms.Columns[0].Width = 30;

					dataGridAlarms.Columns[7].Visible= false;
					dataGridAlarms.Columns[4].DefaultCellStyle.Format = "G";
					dataGridAlarms.Columns[5].DefaultCellStyle.Format = "G";
					dataGridAlarms.Columns[6].DefaultCellStyle.Format = "G";

					if (!IGSSTIME.bGetShowUTCTime())
					{
						dataGridAlarms.Columns[4].DefaultCellStyle.Tag = useLocalTimeTag;
						dataGridAlarms.Columns[5].DefaultCellStyle.Tag = useLocalTimeTag;
						dataGridAlarms.Columns[6].DefaultCellStyle.Tag = useLocalTimeTag;
					}
				}
			}

			// For grids with more than six columns, pie and active modes show the end and
			// acknowledged columns at a fixed 94 pixels.
			if (dataGridAlarms.Columns.Count > 6)
			{
				if ((m_viewMode != viewModes.Pie) && (m_viewMode != viewModes.AlarmsActive))
				{
					dataGridAlarms.Columns[5].Visible = false;
					dataGridAlarms.Columns[5].Width = 0;
					dataGridAlarms.Columns[6].Visible = false;
					dataGridAlarms.Columns[6].Width = 0;
				}
				else
				{
					dataGridAlarms.Columns[5].Width = 94;
					dataGridAlarms.Columns[5].Visible = true;
					dataGridAlarms.Columns[6].Width = 94;
					dataGridAlarms.Columns[6].Visible = true;
				}
			}
		}

		private void buttonHome_Click(object sender, EventArgs e)
		{
			// Home redraws the first view and pushes it as a new history entry.
			LoadInitialView();
		}

		private void NavigateToView(HistoryItem item)
		{
			// Restores a history step: takes the context from the item, sets m_nextView to the
			// item's level so NavigateToSliceSelected rebuilds that level, and builds the centre
			// slice from that level's totals. In the overview both branches read areas; only the
			// centre caption differs.
			Slice gs = null;
			m_currentDiagram = item.Diagram;
			m_currentArea = item.Area;
			if (item.pieViewMode == PieViewModes.OverView)
			{
				m_nextView = PieViewModes.OverView;
				if (!m_ignoreAreas)
				{
					List<dataItem> dlist = getAreas(true);
					gs = getTotalSliceFromDataTable(dlist, Resources.IDS_AREAS);
				}
				else
				{
					List<dataItem> dlist = getAreas(true);
					gs = getTotalSliceFromDataTable(dlist, Resources.IDS_DIAGRAMS);
				}
			}
			else if (item.pieViewMode == PieViewModes.AreaView)
			{
				m_nextView = PieViewModes.AreaView;
				List<dataItem> dlist = getDiagrams(item.Name, true);
				gs = getTotalSliceFromDataTable(dlist, item.Name);
			}
			else if (item.pieViewMode == PieViewModes.DiagramView)
			{
				m_nextView = PieViewModes.DiagramView;
				List<dataItem> dlist = getAlarmsInDiagram(item.Name, m_almTable);
				gs = getTotalSliceFromDataTable(dlist, item.Name);
			}
			else if (item.pieViewMode == PieViewModes.AlarmView)
			{
				m_nextView = PieViewModes.AlarmView;
				List<dataItem> dlist = getObjectsWithAlarm(item.Name, m_almTable);
				gs = getTotalSliceFromDataTable(dlist, item.Name);
			}
			else if (item.pieViewMode == PieViewModes.ObjectView)
			{
				m_nextView = PieViewModes.ObjectView;
				List<dataItem> dlist = getAlarmsForObject(item.Name, m_almTable);
				gs = getTotalSliceFromDataTable(dlist, item.Name);
			}
			pieChart1.CenterSlice = gs;
			NavigateToSliceSelected(gs, EventArgs.Empty);
		}

		private void refreshCurrentView()
		{
			// Rebuilds the chart's current level, taking the name from m_initialViewName and the
			// centre text from m_currentSlice, which must be set for any level below the overview.
			Slice gs = null;

			if (pieChart1.View == PieViewModes.OverView)
			{
				if (!m_ignoreAreas)
				{
					List<dataItem> dlist = getAreas(true);
					gs = getTotalSliceFromDataTable(dlist, Resources.IDS_AREAS);
				}
				else
				{
					List<dataItem> dlist = getAreas(true);
					gs = getTotalSliceFromDataTable(dlist, Resources.IDS_DIAGRAMS);
				}
			}
			else if (pieChart1.View == PieViewModes.AreaView)
			{
				List<dataItem> dlist = getDiagrams(m_initialViewName, true);
				gs = getTotalSliceFromDataTable(dlist, m_currentSlice.text);
			}
			else if (pieChart1.View == PieViewModes.DiagramView)
			{
				List<dataItem> dlist = getAlarmsInDiagram(m_initialViewName, m_almTable);
				gs = getTotalSliceFromDataTable(dlist, m_currentSlice.text);
			}
			else if (pieChart1.View == PieViewModes.AlarmView)
			{
				List<dataItem> dlist = getObjectsWithAlarm(m_initialViewName, m_almTable);
				gs = getTotalSliceFromDataTable(dlist, m_currentSlice.text);
			}
			else if (pieChart1.View == PieViewModes.ObjectView)
			{
				List<dataItem> dlist = getAlarmsForObject(m_initialViewName, m_almTable);
				gs = getTotalSliceFromDataTable(dlist, m_currentSlice.text);
			}

			m_nextView = pieChart1.View;
			pieChart1.CenterSlice = gs;
			NavigateToSliceSelected(gs, EventArgs.Empty);
		}

		private void LoadInitialView()
		{
			// Clears the context so filters start unscoped, picks the first level from
			// m_initialView, records it in history with empty context, then draws it. A name with
			// no matching data gives empty lists and a zero centre slice.
			Slice gs = null;
			m_currentArea = "";
			m_currentDiagram = "";
			if (m_initialView == oType.All)
			{
				m_nextView = PieViewModes.OverView;
				if (!m_ignoreAreas)
				{
					List<dataItem> dlist = getAreas(true);
					gs = getTotalSliceFromDataTable(dlist, Resources.IDS_AREAS);
				}
				else
				{
					List<dataItem> dlist = getAreas(true);
					gs = getTotalSliceFromDataTable(dlist, Resources.IDS_DIAGRAMS);
				}
			}
			else if (m_initialView == oType.Area)
			{
				m_nextView = PieViewModes.AreaView;
				List<dataItem> dlist = getDiagrams(m_initialViewName, true);
				gs = getTotalSliceFromDataTable(dlist, m_initialViewName);
			}
			else if (m_initialView == oType.Diagram)
			{
				m_nextView = PieViewModes.DiagramView;
				List<dataItem> dlist = getAlarmsInDiagram(m_initialViewName, m_almTable);
				gs = getTotalSliceFromDataTable(dlist, m_initialViewName);
			}
			else if (m_initialView == oType.Alarm)
			{
				m_nextView = PieViewModes.AlarmView;
				List<dataItem> dlist = getObjectsWithAlarm(m_initialViewName, m_almTable);
				gs = getTotalSliceFromDataTable(dlist, m_initialViewName);
			}
			else if (m_initialView == oType.Element)
			{
				m_nextView = PieViewModes.ObjectView;
				List<dataItem> dlist = getAlarmsForObject(m_initialViewName, m_almTable);
				gs = getTotalSliceFromDataTable(dlist, m_initialViewName);
			}
			pieChart1.CenterSlice = gs;

			// History is recorded before drawing, using m_nextView, which at this point names the
			// level about to be drawn.
			Navigator.BrowsedTo(m_nextView, m_initialViewName, "", "");
			NavigateToSliceSelected(gs, EventArgs.Empty);
		}

		private string getHumanTimeSpan(TimeSpan span)
		{
			// Builds days, hours, minutes and seconds from resource words and trims the trailing
			// space. Example: 1 day, 2 hours and 5 seconds gives only the day and hour parts,
			// because seconds are dropped once days are non-zero; a zero span gives "0" seconds.
			string text = string.Empty;
			string space = " ";

			if (span.Days > 0)
			{
				if (span.Days == 1)
					text = span.Days + space + Resources.IDS_TIME_DAY + space;
				else
					text = span.Days + space + Resources.IDS_TIME_DAYS + space;
			}
			if (span.Hours > 0)
			{
				if (span.Hours == 1)
					text += span.Hours + space + Resources.IDS_TIME_HOUR + space;
				else
					text += span.Hours + space + Resources.IDS_TIME_HOURS + space;
			}
			if (span.Minutes > 0)
			{
				if (span.Minutes == 1)
					text += span.Minutes + space + Resources.IDS_TIME_MINUTE + space;
				else
					text += span.Minutes + space + Resources.IDS_TIME_MIN + space;
			}

			if ((span.Seconds > 0 && span.Days == 0) || String.IsNullOrEmpty(text))
				text += span.Seconds + space + Resources.IDS_TIME_SEC;

			return text.TrimEnd();
		}
		#endregion

		private void WidgetAlarmTrends_Resize(object sender, EventArgs e)
		{
			// Grid height is the smaller of the height left after the top margin, navigator and
			// pie width and the height left after fixed margins; it is applied only when at least
			// 126, panelGrid's minimum. Example: Height 800, navigator 30, pie 400 gives 327
			// against 549, so 327.
			if (panelGrid.Visible)
			{
				int upper = 43;
				int lower = 178;
				int max = Height;

				int min = (this.Height - upper - panelNavigator.Height - lower);
				int space = (upper + panelNavigator.Height + pieChart1.Width);

				max -= space;

				if (max > min)
					max = min;
				if (126 <= max)
					panelGrid.Size = new Size(0, max);
			}
		}

		private void pieChart1_rightClick(object sender, EventArgs e)
		{
			// A right click on the pie acts as the back button.
			buttonBack.PerformClick();
		}

		private void comboBoxView_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Maps the combo index to a mode explicitly; the tab caption follows the text, and
			// unless the list is hidden the grid is rebuilt and the spike strip is shown only in
			// pie mode.
			tabGridHeader.Text = comboBoxView.Text;

			if (comboBoxView.SelectedIndex == 0)
				m_viewMode = viewModes.Pie;
			else if (comboBoxView.SelectedIndex == 1)
				m_viewMode = viewModes.AlarmsActive;
			else if (comboBoxView.SelectedIndex == 2)
				m_viewMode = viewModes.AlarmTop;
			else if (comboBoxView.SelectedIndex == 3)
				m_viewMode = viewModes.ElementTop;
			else if (comboBoxView.SelectedIndex == 4)
				m_viewMode = viewModes.AlarmDuration;
			else if (comboBoxView.SelectedIndex == 5)
				m_viewMode = viewModes.ElementDuration;

			if (m_hideAlarmList == false)
			{
				updateGridPanel(null, false);

				alarmSpiker.Visible = (m_viewMode == viewModes.Pie);
			}

			SetAlarmListTimer();
		}

		private void SetCurrentView()
		{
			// Inverse of the combo mapping; setting the index raises the combo handler, which
			// rebuilds the grid and sets the timer.
			if (m_viewMode == viewModes.Pie)
				comboBoxView.SelectedIndex = 0;
			else if (m_viewMode == viewModes.AlarmsActive)
				comboBoxView.SelectedIndex = 1;
			else if (m_viewMode == viewModes.AlarmTop)
				comboBoxView.SelectedIndex = 2;
			else if (m_viewMode == viewModes.ElementTop)
				comboBoxView.SelectedIndex = 3;
			else if (m_viewMode == viewModes.AlarmDuration)
				comboBoxView.SelectedIndex = 4;
			else if (m_viewMode == viewModes.ElementDuration)
				comboBoxView.SelectedIndex = 5;
		}

		private void InitViews()
		{
			// Applies the lock and hide flags to the panels; a locked view hides the whole top
			// panel, while unlocking is handled by the lock handler.
			panelNavigator.Visible = !m_lockView;
			comboBoxView.Enabled = !m_lockView;

			panelGrid.Visible = !m_hideAlarmList;
			panelGridHeader.Visible = !m_hideAlarmList;
			panelViewSelect.Visible = !m_hideAlarmList;

			panelInfo.Visible = !m_hideStatistics;
			panelLeftBack.Visible = !m_hideStatistics;

			if (m_lockView)
				panelTop.Visible = false;
		}

		// Turn off Alarm list timer when not in use
		// For performance reasons
		private void SetAlarmListTimer()
		{
			// The timer runs when the active list is visible or alarms blink.
			if (((m_viewMode == viewModes.AlarmsActive) && (!m_hideAlarmList)) || m_blinkAlarms)
				timerRefreshActiveAlarms.Enabled = true;
			else
				timerRefreshActiveAlarms.Enabled = false;
		}

		/// <summary>
		/// Pain.NET style icon set !
		/// </summary>
		/// <param name="backColor">Color</param>
		private void setColorButtonsColors(Color backColor)
		{
			// Draws a 16×16 swatch: white, then the colour, then a translucent diagonal shade,
			// then the colour again inset by one pixel, with light lines along the top and left.
			// An empty colour leaves the button image unchanged.
			Rectangle buttonRect = new Rectangle(1, 1, 14, 14);
			if (backColor != Color.Empty)
			{
				Bitmap image2 = new Bitmap(16, 0x10);
				Graphics g = Graphics.FromImage(image2);
				using (SolidBrush brush = new SolidBrush(Color.White))
				{
					g.FillRectangle(brush, buttonRect);
				}
				using (SolidBrush brush = new SolidBrush(backColor))
				{
					g.FillRectangle(brush, buttonRect);
				}
				using (LinearGradientBrush brush = new LinearGradientBrush(buttonRect, Color.FromArgb(130, 150, 150, 150), Color.FromArgb(130, 80, 80, 80), LinearGradientMode.ForwardDiagonal))
				{
					g.FillRectangle(brush, buttonRect);
				}
				buttonRect.Inflate(-1, -1);
				using (SolidBrush brush = new SolidBrush(backColor))
				{
					g.FillRectangle(brush, buttonRect);
				}
				g.DrawLine(new Pen(Color.FromArgb(125, Color.White)), 3, 2, 13, 2);
				g.DrawLine(new Pen(Color.FromArgb(125, Color.White)), 2, 2, 2, 13);
				MainForm.app.colorPickerTrendPieBack.Image = image2;
				g.Dispose();
			}
		}

		private void timeSpanTrend_ValueChanged(object sender, EventArgs e)
		{
			// Stored and marked dirty; the new span is used from the next data load.
			this.m_compareSpan = MainForm.app.timeSpanTrend.Value;
			setDirty();
		}

		private void timeSpanTrendOffset_ValueChanged(object sender, EventArgs e)
		{
			this.m_compareSpanOffset = MainForm.app.timeSpanTrendOffset.Value;
			setDirty();
		}

		private void colorPickerTrendPieBack_SelectedColorChanged(object sender, EventArgs e)
		{
			this.m_pieBackgroundColor = MainForm.app.colorPickerTrendPieBack.SelectedColor;
			setColorButtonsColors(this.m_pieBackgroundColor);
			pieChart1.BackColor = this.m_pieBackgroundColor;
			setDirty();
		}

		private void comboTrendInitialView_SelectedIndexChanged(object sender, EventArgs e)
		{
			// An area as first view rules out excluding areas, so that box is cleared and
			// disabled; any first view other than All shows the name box, labelled with the chosen
			// kind.
			m_initialView = (oType)MainForm.app.comboTrendInitialView.SelectedIndex;
			if (m_initialView == oType.Area)
			{
				MainForm.app.checkTrendExcludeAreas.Checked = false;
				MainForm.app.checkTrendExcludeAreas.Enabled = false;
			}
			else
				MainForm.app.checkTrendExcludeAreas.Enabled = true;

			if (m_initialView != oType.All)
			{
				MainForm.app.labelTrendView.Text = MainForm.app.comboTrendInitialView.SelectedItem.ToString() + " name:";
				MainForm.app.labelTrendView.Visible = true;
				MainForm.app.textTrendInitialView.Visible = true;
				MainForm.app.invalidateCurrentRibbon();
			}
			else
			{
				MainForm.app.textTrendInitialView.Visible = false;
				MainForm.app.labelTrendView.Visible = false;
				MainForm.app.invalidateCurrentRibbon();
			}
			setDirty();
		}

		private void textTrendInitialView_KeyUp(object sender, EventArgs e)
		{
			// Stored trimmed, since names are matched exactly in the data filters.
			this.m_initialViewName = MainForm.app.textTrendInitialView.ControlText.Trim();
			setDirty();
		}

		private void checkTrendLockView_CheckedChanged(object sender, EventArgs e)
		{
			// Locking stops drill-down in the chart, hides the navigator and top panel, and
			// disables the view combo.
			this.m_lockView = MainForm.app.checkTrendLockView.Checked;
			pieChart1.NavigatePie = !this.m_lockView;
			panelNavigator.Visible = !this.m_lockView;

			comboBoxView.Enabled = !this.m_lockView;

			if (m_lockView)
				panelTop.Visible = false;
			else
				panelTop.Visible = true;

			setDirty();
		}

		private void checkTrendHideList_CheckedChanged(object sender, EventArgs e)
		{
			m_hideAlarmList = MainForm.app.checkTrendHideList.Checked;
			panelGrid.Visible = !m_hideAlarmList;
			panelGridHeader.Visible = !m_hideAlarmList;
			panelViewSelect.Visible = !m_hideAlarmList;

			// The top panel is hidden only when the list is hidden and the view is locked.
			if (m_hideAlarmList && m_lockView)
				panelTop.Visible = false;
			else
				panelTop.Visible = true;

			setDirty();
		}

		private void checkTrendHideStats_CheckedChanged(object sender, EventArgs e)
		{
			m_hideStatistics = MainForm.app.checkTrendHideStats.Checked;
			panelInfo.Visible = !m_hideStatistics;
			panelLeftBack.Visible = !m_hideStatistics;
			setDirty();

		}

		private void checkTrendExcludeAreas_CheckedChanged(object sender, EventArgs e)
		{
			// Takes effect the next time the overview is built.
			m_ignoreAreas = MainForm.app.checkTrendExcludeAreas.Checked;
			setDirty();
		}

		private void checkTrendBlinkAlarm_CheckedChanged(object sender, EventArgs e)
		{
			// Blinking needs both the chart flag and the active-alarm timer, which this
			// re-evaluates.
			m_blinkAlarms = MainForm.app.checkTrendBlinkAlarm.Checked;
			pieChart1.BlinkAlarms = m_blinkAlarms;
			SetAlarmListTimer();
			pieChart1.Invalidate();
			setDirty();
		}

		private void radioTrendPieSizeByCount_CheckedChanged(object sender, EventArgs e)
		{
			// The stored value is the duration radio's state, whichever radio raised the event.
			m_pieSizeByDuration = MainForm.app.radioTrendPieSizeByDuration.Checked;
			pieChart1.SizeByDuration = m_pieSizeByDuration;

			setDirty();
		}

		private void radioTrendPieColorByCount_CheckedChanged(object sender, EventArgs e)
		{
			// Same as the size setting: the stored value is the duration radio's state.
			m_pieColorByDuration = MainForm.app.radioTrendPieColorByDuration.Checked;
			pieChart1.ColorByDuration = m_pieColorByDuration;

			setDirty();
		}

		private void radioTrendBeforeTime_CheckedChanged(object sender, EventArgs e)
		{
			// Setting the other radios below raises this or the offset handler again; the flag
			// makes those nested calls return.
			if (imChecking)
				return;
			imChecking = true;

			m_compareBeforeEndTime = MainForm.app.radioTrendBeforeEndTime.Checked;

			// Choosing start or end mode clears offset mode and disables the offset span.
			if (MainForm.app.radioTrendBeforeEndTime.Checked || MainForm.app.radioTrendBeforeTimeStart.Checked)
			{
				MainForm.app.radioTrendBeforeTimeOffset.Checked = false;
				m_compareBeforeOffset = false;
				MainForm.app.timeSpanTrendOffset.Enabled = false;
			}

			imChecking = false;

			setDirty();
		}

		private void radioTrendBeforeOffset_CheckedChanged(object sender, EventArgs e)
		{
			if (imChecking)
				return;

			imChecking = true;

			// Turning offset mode on clears both other radios and end mode.
			m_compareBeforeOffset = MainForm.app.radioTrendBeforeTimeOffset.Checked;

			if (m_compareBeforeOffset)
			{
				MainForm.app.radioTrendBeforeEndTime.Checked = false;
				MainForm.app.radioTrendBeforeTimeStart.Checked = false;
				m_compareBeforeEndTime = false;
			}

			// The offset span is editable only in offset mode.
			MainForm.app.timeSpanTrendOffset.Enabled = m_compareBeforeOffset;
			imChecking = false;
			setDirty();
		}

		private void checkTrendFilterAbove_CheckedChanged(object sender, EventArgs e)
		{
			m_useAbovePriorityFilter = MainForm.app.checkTrendFilterAbove.Checked;
			MainForm.app.numTrendFilterAbove.Enabled = m_useAbovePriorityFilter;
			setDirty();
		}
		private void checkTrendFilterBelow_CheckedChanged(object sender, EventArgs e)
		{
			m_useBelowPriorityFilter = MainForm.app.checkTrendFilterBelow.Checked;
			MainForm.app.numTrendFilterBelow.Enabled = m_useBelowPriorityFilter;
			setDirty();
		}
		private void numTrendFilterAbove_ValueChanged(object sender, EventArgs e)
		{
			m_abovePriorityFilter = (int)MainForm.app.numTrendFilterAbove.Value;
			setDirty();
		}
		private void numTrendFilterBelow_ValueChanged(object sender, EventArgs e)
		{
			m_belowPriorityFilter = (int)MainForm.app.numTrendFilterBelow.Value;
			setDirty();
		}

		private void timeTrendFilterBefore_ValueChanged(object sender, EventArgs e)
		{
			m_useBeforeTimeFilter = MainForm.app.timeTrendFilterBefore.Checked;
			// Keeps the hour and minute of the picker; its checked state switches the filter on or
			// off.
			this.m_beforeTimeFilter = (TimeSpan.FromHours(MainForm.app.timeTrendFilterBefore.Value.Hour)).Add(TimeSpan.FromMinutes(MainForm.app.timeTrendFilterBefore.Value.Minute));
			setDirty();
		}
		private void timeTrendFilterAfter_ValueChanged(object sender, EventArgs e)
		{
			m_useAfterTimeFilter = MainForm.app.timeTrendFilterAfter.Checked;
			this.m_afterTimeFilter = (TimeSpan.FromHours(MainForm.app.timeTrendFilterAfter.Value.Hour)).Add(TimeSpan.FromMinutes(MainForm.app.timeTrendFilterAfter.Value.Minute));
			setDirty();
		}

		private void timerRefreshActiveAlarms_Tick(object sender, EventArgs e)
		{
			// Skipped while another fetch is running.
			if (m_inRequest)
				return;

			// Nothing to do unless alarms blink or the active list is visible.
			if (!m_blinkAlarms && m_viewMode != viewModes.AlarmsActive)
				return;

			if (!m_blinkAlarms && m_hideAlarmList)
				return;

			// The timer is stopped during the fetch so ticks do not queue behind a slow query;
			// m_inRequest makes refreshNow skip a load meanwhile.
			timerRefreshActiveAlarms.Stop();
			m_inRequest = true;
			m_activeAlarmTable = m_conf.Database.getActiveAlarmData();
			m_inRequest = false;
			timerRefreshActiveAlarms.Start();

			// The grid is rebuilt only in active mode; otherwise the new table serves later
			// isObjectInAlarm checks.
			if (m_viewMode == viewModes.AlarmsActive)
				updateGridPanel(null, false);
		}

		private void dataGridAlarms_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			// Grid clicks drill into the clicked value; they are ignored when the view is locked,
			// outside the first four columns, or on the header row (index -1).
			if (m_lockView)
				return;

			if (e.ColumnIndex > 3 || e.ColumnIndex < 0)
				return;

			if (e.RowIndex < 0 || e.RowIndex > (dataGridAlarms.Rows.Count - 1))
				return;

			HistoryItem hitem = new HistoryItem();
	
			switch (m_viewMode)
			{
				case viewModes.Pie:
					// Pie-mode columns are alarm number, object, diagram and area; the clicked
					// column picks the level, and area and diagram come from the same row.
					hitem.Name = dataGridAlarms.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
					hitem.Area = dataGridAlarms.Rows[e.RowIndex].Cells[3].Value.ToString();
					hitem.Diagram = dataGridAlarms.Rows[e.RowIndex].Cells[2].Value.ToString();

					if (e.ColumnIndex == 0)
						hitem.pieViewMode = PieViewModes.AlarmView;
					else if (e.ColumnIndex == 1)
						hitem.pieViewMode = PieViewModes.ObjectView;
					else if (e.ColumnIndex == 2)
						hitem.pieViewMode = PieViewModes.DiagramView;
					else if (e.ColumnIndex == 3)
						hitem.pieViewMode = PieViewModes.AreaView;
					else
						return;

					break;

				case viewModes.AlarmsActive:
					// The active grid has the area in its third column and no diagram, so the
					// diagram context stays empty.
					hitem.Name = dataGridAlarms.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
					hitem.Area = dataGridAlarms.Rows[e.RowIndex].Cells[2].Value.ToString();

					if (e.ColumnIndex == 0)
						hitem.pieViewMode = PieViewModes.AlarmView;
					else if (e.ColumnIndex == 1)
						hitem.pieViewMode = PieViewModes.ObjectView;
					else if (e.ColumnIndex == 2)
						hitem.pieViewMode = PieViewModes.AreaView;
					else
						return;
					break;

				case viewModes.AlarmTop:
				case viewModes.AlarmDuration:
					// In the top lists only the first column navigates.
					if (e.ColumnIndex == 0)
					{
						hitem.Name = dataGridAlarms.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
						hitem.pieViewMode = PieViewModes.AlarmView;
					}
					else
						return;

					break;

				case viewModes.ElementTop:
				case viewModes.ElementDuration:
					if (e.ColumnIndex == 0)
					{
						hitem.Name = dataGridAlarms.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
						hitem.pieViewMode = PieViewModes.ObjectView;
					}
					else
						return;

					break;
			}

			// History is pushed and the buttons updated before the step is drawn.
			Navigator.BrowsedTo(hitem.pieViewMode, hitem.Name, hitem.Area, hitem.Diagram);
			Browsed();
			NavigateToView(hitem);
		}

		private void buttonRefresh_Click(object sender, EventArgs e)
		{
			// Forces a reload of the last requested range.
			refreshTime(m_startTimeRefresh, m_endTimeRefresh, true);
		}

		private void dataGridAlarms_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			// A reference check against the private tag object picks the columns to convert; empty
			// values are skipped, and ToLocalTime treats a parsed time of unspecified kind as UTC.
			if (e.CellStyle.Tag == useLocalTimeTag && e.Value.ToString().Length > 0)
			{
				e.Value = DateTime.Parse(e.Value.ToString()).ToLocalTime();
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Disposes the designer components, including the refresh timer.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Designer layout: builds the panels, pie, grid and spike strip, and wires the pie events,
		/// grid click and formatting, view combo, navigation buttons, the 60-second timer, and the
		/// widget's drag and resize handlers.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WidgetAlarmTrends));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			this.clientPanel = new System.Windows.Forms.Panel();
			this.panelPie = new System.Windows.Forms.Panel();
			this.pieChart1 = new PieChart();
			this.panelLeftBack = new DevComponents.DotNetBar.PanelEx();
			this.panelInfo = new DevComponents.DotNetBar.PanelEx();
			this.labelX17 = new DevComponents.DotNetBar.LabelX();
			this.labelX16 = new DevComponents.DotNetBar.LabelX();
			this.labelX15 = new DevComponents.DotNetBar.LabelX();
			this.labelX14 = new DevComponents.DotNetBar.LabelX();
			this.labelX13 = new DevComponents.DotNetBar.LabelX();
			this.labelX12 = new DevComponents.DotNetBar.LabelX();
			this.labelX11 = new DevComponents.DotNetBar.LabelX();
			this.labelX10 = new DevComponents.DotNetBar.LabelX();
			this.labelX9 = new DevComponents.DotNetBar.LabelX();
			this.labelX8 = new DevComponents.DotNetBar.LabelX();
			this.labelX7 = new DevComponents.DotNetBar.LabelX();
			this.labelX6 = new DevComponents.DotNetBar.LabelX();
			this.labelX5 = new DevComponents.DotNetBar.LabelX();
			this.labelX4 = new DevComponents.DotNetBar.LabelX();
			this.labelX3 = new DevComponents.DotNetBar.LabelX();
			this.labelX2 = new DevComponents.DotNetBar.LabelX();
			this.labelX1 = new DevComponents.DotNetBar.LabelX();
			this.panelGridHeader = new System.Windows.Forms.Panel();
			this.tabControlAlarmGrid = new DevComponents.DotNetBar.TabControl();
			this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
			this.tabGridHeader = new DevComponents.DotNetBar.TabItem(this.components);
			this.panelGrid = new DevComponents.DotNetBar.PanelEx();
			this.dataGridAlarms = new DevComponents.DotNetBar.Controls.DataGridViewX();
			this.alarmSpiker = new AlarmSpiker();
			this.panelTop = new DevComponents.DotNetBar.PanelEx();
			this.panelViewSelect = new System.Windows.Forms.Panel();
			this.comboBoxView = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.panelNavigator = new System.Windows.Forms.Panel();
			this.buttonRefresh = new DevComponents.DotNetBar.ButtonX();
			this.buttonForward = new DevComponents.DotNetBar.ButtonX();
			this.buttonBack = new DevComponents.DotNetBar.ButtonX();
			this.buttonHome = new DevComponents.DotNetBar.ButtonX();
			this.timerRefreshActiveAlarms = new System.Windows.Forms.Timer(this.components);
			this.clientPanel.SuspendLayout();
			this.panelPie.SuspendLayout();
			this.panelLeftBack.SuspendLayout();
			this.panelInfo.SuspendLayout();
			this.panelGridHeader.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tabControlAlarmGrid)).BeginInit();
			this.tabControlAlarmGrid.SuspendLayout();
			this.panelGrid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridAlarms)).BeginInit();
			this.panelTop.SuspendLayout();
			this.panelViewSelect.SuspendLayout();
			this.panelNavigator.SuspendLayout();
			this.SuspendLayout();
			// 
			// clientPanel
			// 
			this.clientPanel.Controls.Add(this.panelPie);
			this.clientPanel.Controls.Add(this.panelTop);
			resources.ApplyResources(this.clientPanel, "clientPanel");
			this.clientPanel.Name = "clientPanel";
			// 
			// panelPie
			// 
			this.panelPie.BackColor = System.Drawing.Color.White;
			this.panelPie.Controls.Add(this.pieChart1);
			this.panelPie.Controls.Add(this.panelLeftBack);
			this.panelPie.Controls.Add(this.panelGrid);
			resources.ApplyResources(this.panelPie, "panelPie");
			this.panelPie.Name = "panelPie";
			// 
			// pieChart1
			// 
			this.pieChart1.CenterColor = System.Drawing.Color.GreenYellow;
			this.pieChart1.CenterSlice = null;
			this.pieChart1.CenterText = "Areas";
			resources.ApplyResources(this.pieChart1, "pieChart1");
			this.pieChart1.Name = "pieChart1";
			this.pieChart1.View = PieViewModes.OverView;
			this.pieChart1.rightClick += new System.EventHandler<System.EventArgs>(this.pieChart1_rightClick);
			this.pieChart1.sliceSelected += new System.EventHandler<System.EventArgs>(this.pieChart1_sliceSelected);
			this.pieChart1.Resize += new System.EventHandler(this.pieChart1_Resize);
			this.pieChart1.centerSelected += new System.EventHandler<System.EventArgs>(this.pieChart1_centerSelected);
			// 
			// panelLeftBack
			// 
			this.panelLeftBack.CanvasColor = System.Drawing.SystemColors.Control;
			this.panelLeftBack.Controls.Add(this.panelInfo);
			this.panelLeftBack.Controls.Add(this.panelGridHeader);
			resources.ApplyResources(this.panelLeftBack, "panelLeftBack");
			this.panelLeftBack.MaximumSize = new System.Drawing.Size(240, 0);
			this.panelLeftBack.MinimumSize = new System.Drawing.Size(240, 0);
			this.panelLeftBack.Name = "panelLeftBack";
			this.panelLeftBack.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panelLeftBack.Style.BackColor1.Color = System.Drawing.Color.White;
			this.panelLeftBack.Style.BackColor2.Color = System.Drawing.Color.White;
			this.panelLeftBack.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.panelLeftBack.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.panelLeftBack.Style.GradientAngle = 90;
			// 
			// panelInfo
			// 
			resources.ApplyResources(this.panelInfo, "panelInfo");
			this.panelInfo.CanvasColor = System.Drawing.SystemColors.Control;
			this.panelInfo.Controls.Add(this.labelX17);
			this.panelInfo.Controls.Add(this.labelX16);
			this.panelInfo.Controls.Add(this.labelX15);
			this.panelInfo.Controls.Add(this.labelX14);
			this.panelInfo.Controls.Add(this.labelX13);
			this.panelInfo.Controls.Add(this.labelX12);
			this.panelInfo.Controls.Add(this.labelX11);
			this.panelInfo.Controls.Add(this.labelX10);
			this.panelInfo.Controls.Add(this.labelX9);
			this.panelInfo.Controls.Add(this.labelX8);
			this.panelInfo.Controls.Add(this.labelX7);
			this.panelInfo.Controls.Add(this.labelX6);
			this.panelInfo.Controls.Add(this.labelX5);
			this.panelInfo.Controls.Add(this.labelX4);
			this.panelInfo.Controls.Add(this.labelX3);
			this.panelInfo.Controls.Add(this.labelX2);
			this.panelInfo.Controls.Add(this.labelX1);
			this.panelInfo.MaximumSize = new System.Drawing.Size(240, 1000);
			this.panelInfo.MinimumSize = new System.Drawing.Size(240, 0);
			this.panelInfo.Name = "panelInfo";
			this.panelInfo.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panelInfo.Style.BackColor1.Color = System.Drawing.SystemColors.GradientInactiveCaption;
			this.panelInfo.Style.BackColor2.Color = System.Drawing.Color.White;
			this.panelInfo.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.panelInfo.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.None;
			this.panelInfo.Style.BorderWidth = 0;
			this.panelInfo.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.panelInfo.Style.GradientAngle = 90;
			// 
			// labelX17
			// 
			resources.ApplyResources(this.labelX17, "labelX17");
			this.labelX17.Name = "labelX17";
			this.labelX17.PaddingLeft = 6;
			// 
			// labelX16
			// 
			resources.ApplyResources(this.labelX16, "labelX16");
			this.labelX16.Name = "labelX16";
			this.labelX16.PaddingLeft = 6;
			// 
			// labelX15
			// 
			resources.ApplyResources(this.labelX15, "labelX15");
			this.labelX15.Name = "labelX15";
			this.labelX15.PaddingLeft = 6;
			// 
			// labelX14
			// 
			resources.ApplyResources(this.labelX14, "labelX14");
			this.labelX14.Name = "labelX14";
			this.labelX14.PaddingLeft = 6;
			// 
			// labelX13
			// 
			resources.ApplyResources(this.labelX13, "labelX13");
			this.labelX13.Name = "labelX13";
			this.labelX13.PaddingLeft = 6;
			// 
			// labelX12
			// 
			resources.ApplyResources(this.labelX12, "labelX12");
			this.labelX12.Name = "labelX12";
			this.labelX12.PaddingLeft = 6;
			// 
			// labelX11
			// 
			resources.ApplyResources(this.labelX11, "labelX11");
			this.labelX11.Name = "labelX11";
			this.labelX11.PaddingLeft = 6;
			// 
			// labelX10
			// 
			resources.ApplyResources(this.labelX10, "labelX10");
			this.labelX10.Name = "labelX10";
			this.labelX10.PaddingLeft = 6;
			// 
			// labelX9
			// 
			resources.ApplyResources(this.labelX9, "labelX9");
			this.labelX9.Name = "labelX9";
			this.labelX9.PaddingLeft = 6;
			// 
			// labelX8
			// 
			resources.ApplyResources(this.labelX8, "labelX8");
			this.labelX8.Name = "labelX8";
			this.labelX8.PaddingLeft = 6;
			// 
			// labelX7
			// 
			resources.ApplyResources(this.labelX7, "labelX7");
			this.labelX7.Name = "labelX7";
			this.labelX7.PaddingLeft = 6;
			// 
			// labelX6
			// 
			resources.ApplyResources(this.labelX6, "labelX6");
			this.labelX6.Name = "labelX6";
			this.labelX6.PaddingLeft = 6;
			// 
			// labelX5
			// 
			resources.ApplyResources(this.labelX5, "labelX5");
			this.labelX5.Name = "labelX5";
			this.labelX5.PaddingLeft = 6;
			// 
			// labelX4
			// 
			resources.ApplyResources(this.labelX4, "labelX4");
			this.labelX4.Name = "labelX4";
			this.labelX4.PaddingLeft = 6;
			// 
			// labelX3
			// 
			this.labelX3.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.labelX3, "labelX3");
			this.labelX3.Name = "labelX3";
			this.labelX3.PaddingLeft = 6;
			// 
			// labelX2
			// 
			resources.ApplyResources(this.labelX2, "labelX2");
			this.labelX2.Name = "labelX2";
			this.labelX2.PaddingLeft = 6;
			// 
			// labelX1
			// 
			this.labelX1.BackColor = System.Drawing.Color.FromArgb(196, 215, 236);
			resources.ApplyResources(this.labelX1, "labelX1");
			this.labelX1.Name = "labelX1";
			this.labelX1.PaddingLeft = 4;
			// 
			// panelGridHeader
			// 
			this.panelGridHeader.Controls.Add(this.tabControlAlarmGrid);
			resources.ApplyResources(this.panelGridHeader, "panelGridHeader");
			this.panelGridHeader.MinimumSize = new System.Drawing.Size(0, 24);
			this.panelGridHeader.Name = "panelGridHeader";
			// 
			// tabControlAlarmGrid
			// 
			this.tabControlAlarmGrid.Animate = false;
			this.tabControlAlarmGrid.BackColor = System.Drawing.Color.White;
			this.tabControlAlarmGrid.CanReorderTabs = false;
			this.tabControlAlarmGrid.ColorScheme.TabBackground2 = System.Drawing.Color.White;
			this.tabControlAlarmGrid.ColorScheme.TabBackgroundGradientAngle = 270;
			this.tabControlAlarmGrid.ColorScheme.TabItemBackground = System.Drawing.Color.White;
			this.tabControlAlarmGrid.ColorScheme.TabItemBackground2 = System.Drawing.Color.White;
			this.tabControlAlarmGrid.ColorScheme.TabItemBackgroundColorBlend.AddRange(new DevComponents.DotNetBar.BackgroundColorBlend[] {
				new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.White, 0F)});
			this.tabControlAlarmGrid.ColorScheme.TabItemHotBackground2 = System.Drawing.Color.FromArgb(255, 253, 235);
			this.tabControlAlarmGrid.ColorScheme.TabItemHotBackgroundColorBlend.AddRange(new DevComponents.DotNetBar.BackgroundColorBlend[] {
				new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(255, 253, 235), 0F),
				new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(255, 236, 168), 0.45F),
				new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(255, 218, 89), 0.45F),
				new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(255, 230, 141), 1F)});
			this.tabControlAlarmGrid.ColorScheme.TabItemSelectedBackgroundColorBlend.AddRange(new DevComponents.DotNetBar.BackgroundColorBlend[] {
				new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.White, 0F),
				new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(247, 247, 247), 0.45F),
				new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(247, 247, 247), 0.45F),
				new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(247, 247, 247), 1F)});
			this.tabControlAlarmGrid.ColorScheme.TabPanelBackground2 = System.Drawing.Color.White;
			this.tabControlAlarmGrid.ColorScheme.TabPanelBackgroundGradientAngle = 255;
			this.tabControlAlarmGrid.Controls.Add(this.tabControlPanel1);
			resources.ApplyResources(this.tabControlAlarmGrid, "tabControlAlarmGrid");
			this.tabControlAlarmGrid.MinimumSize = new System.Drawing.Size(0, 24);
			this.tabControlAlarmGrid.Name = "tabControlAlarmGrid";
			this.tabControlAlarmGrid.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tabControlAlarmGrid.SelectedTabIndex = 0;
			this.tabControlAlarmGrid.ShowFocusRectangle = false;
			this.tabControlAlarmGrid.Style = DevComponents.DotNetBar.eTabStripStyle.Office2007Dock;
			this.tabControlAlarmGrid.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
			this.tabControlAlarmGrid.Tabs.Add(this.tabGridHeader);
			this.tabControlAlarmGrid.TabStop = false;
			this.tabControlAlarmGrid.ThemeAware = true;
			// 
			// tabControlPanel1
			// 
			resources.ApplyResources(this.tabControlPanel1, "tabControlPanel1");
			this.tabControlPanel1.Name = "tabControlPanel1";
			this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(247, 247, 247);
			this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.Color.White;
			this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(70, 70, 70);
			this.tabControlPanel1.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) | DevComponents.DotNetBar.eBorderSide.Bottom)));
			this.tabControlPanel1.Style.GradientAngle = 255;
			this.tabControlPanel1.TabItem = this.tabGridHeader;
			// 
			// tabGridHeader
			// 
			this.tabGridHeader.AttachedControl = this.tabControlPanel1;
			this.tabGridHeader.Name = "tabGridHeader";
			resources.ApplyResources(this.tabGridHeader, "tabGridHeader");
			// 
			// panelGrid
			// 
			resources.ApplyResources(this.panelGrid, "panelGrid");
			this.panelGrid.CanvasColor = System.Drawing.SystemColors.Control;
			this.panelGrid.Controls.Add(this.dataGridAlarms);
			this.panelGrid.Controls.Add(this.alarmSpiker);
			this.panelGrid.MinimumSize = new System.Drawing.Size(0, 126);
			this.panelGrid.Name = "panelGrid";
			this.panelGrid.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panelGrid.Style.BackColor1.Color = System.Drawing.Color.White;
			this.panelGrid.Style.BackColor2.Color = System.Drawing.Color.FromArgb(89, 135, 214);
			this.panelGrid.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.panelGrid.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.panelGrid.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.None;
			this.panelGrid.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.panelGrid.Style.GradientAngle = 90;
			// 
			// dataGridAlarms
			// 
			this.dataGridAlarms.AllowUserToAddRows = false;
			this.dataGridAlarms.AllowUserToDeleteRows = false;
			this.dataGridAlarms.AllowUserToResizeRows = false;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(236, 236, 255);
			this.dataGridAlarms.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.dataGridAlarms.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGridAlarms.BackgroundColor = System.Drawing.Color.White;
			this.dataGridAlarms.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dataGridAlarms.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridAlarms.DefaultCellStyle = dataGridViewCellStyle2;
			resources.ApplyResources(this.dataGridAlarms, "dataGridAlarms");
			this.dataGridAlarms.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.dataGridAlarms.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
			this.dataGridAlarms.Name = "dataGridAlarms";
			this.dataGridAlarms.PaintEnhancedSelection = false;
			this.dataGridAlarms.ReadOnly = true;
			this.dataGridAlarms.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			this.dataGridAlarms.ShowCellErrors = false;
			this.dataGridAlarms.ShowEditingIcon = false;
			this.dataGridAlarms.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridAlarms_CellFormatting);
			this.dataGridAlarms.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridAlarms_CellClick);
			// 
			// alarmSpiker
			// 
			this.alarmSpiker.Cursor = System.Windows.Forms.Cursors.Hand;
			resources.ApplyResources(this.alarmSpiker, "alarmSpiker");
			this.alarmSpiker.Name = "alarmSpiker";
			// 
			// panelTop
			// 
			this.panelTop.CanvasColor = System.Drawing.SystemColors.Control;
			this.panelTop.Controls.Add(this.panelViewSelect);
			this.panelTop.Controls.Add(this.panelNavigator);
			resources.ApplyResources(this.panelTop, "panelTop");
			this.panelTop.Name = "panelTop";
			this.panelTop.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panelTop.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.panelTop.Style.BackColor2.Color = System.Drawing.SystemColors.GradientInactiveCaption;
			this.panelTop.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.panelTop.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.panelTop.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.None;
			this.panelTop.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.panelTop.Style.GradientAngle = 90;
			// 
			// panelViewSelect
			// 
			this.panelViewSelect.Controls.Add(this.comboBoxView);
			this.panelViewSelect.Controls.Add(this.label1);
			resources.ApplyResources(this.panelViewSelect, "panelViewSelect");
			this.panelViewSelect.Name = "panelViewSelect";
			// 
			// comboBoxView
			// 
			resources.ApplyResources(this.comboBoxView, "comboBoxView");
			this.comboBoxView.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxView.FormattingEnabled = true;
			this.comboBoxView.Items.AddRange(new object[] {
				resources.GetString("comboBoxView.Items"),
				resources.GetString("comboBoxView.Items1"),
				resources.GetString("comboBoxView.Items2"),
				resources.GetString("comboBoxView.Items3"),
				resources.GetString("comboBoxView.Items4"),
				resources.GetString("comboBoxView.Items5")});
			this.comboBoxView.Name = "comboBoxView";
			this.comboBoxView.SelectedIndexChanged += new System.EventHandler(this.comboBoxView_SelectedIndexChanged);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// panelNavigator
			// 
			this.panelNavigator.Controls.Add(this.buttonRefresh);
			this.panelNavigator.Controls.Add(this.buttonForward);
			this.panelNavigator.Controls.Add(this.buttonBack);
			this.panelNavigator.Controls.Add(this.buttonHome);
			resources.ApplyResources(this.panelNavigator, "panelNavigator");
			this.panelNavigator.Name = "panelNavigator";
			// 
			// buttonRefresh
			// 
			this.buttonRefresh.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonRefresh.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			resources.ApplyResources(this.buttonRefresh, "buttonRefresh");
			this.buttonRefresh.Image = ((System.Drawing.Image)(resources.GetObject("buttonRefresh.Image")));
			this.buttonRefresh.Name = "buttonRefresh";
			this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
			// 
			// buttonForward
			// 
			this.buttonForward.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonForward.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			resources.ApplyResources(this.buttonForward, "buttonForward");
			this.buttonForward.Image = ((System.Drawing.Image)(resources.GetObject("buttonForward.Image")));
			this.buttonForward.Name = "buttonForward";
			this.buttonForward.Click += new System.EventHandler(this.buttonForward_Click);
			// 
			// buttonBack
			// 
			this.buttonBack.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonBack.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			resources.ApplyResources(this.buttonBack, "buttonBack");
			this.buttonBack.Image = ((System.Drawing.Image)(resources.GetObject("buttonBack.Image")));
			this.buttonBack.Name = "buttonBack";
			this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
			// 
			// buttonHome
			// 
			this.buttonHome.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonHome.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			resources.ApplyResources(this.buttonHome, "buttonHome");
			this.buttonHome.Image = ((System.Drawing.Image)(resources.GetObject("buttonHome.Image")));
			this.buttonHome.Name = "buttonHome";
			this.buttonHome.Click += new System.EventHandler(this.buttonHome_Click);
			// 
			// timerRefreshActiveAlarms
			// 
			this.timerRefreshActiveAlarms.Interval = 60000;
			this.timerRefreshActiveAlarms.Tick += new System.EventHandler(this.timerRefreshActiveAlarms_Tick);
			// 
			// WidgetAlarmTrends
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.clientPanel);
			this.Name = "WidgetAlarmTrends";
			this.DragOver += new System.Windows.Forms.DragEventHandler(this.WidgetAlarmTrends_DragOver);
			this.DragDrop += new System.Windows.Forms.DragEventHandler(this.WidgetAlarmTrends_DragDrop);
			this.Resize += new System.EventHandler(this.WidgetAlarmTrends_Resize);
			this.Controls.SetChildIndex(this.clientPanel, 0);
			this.clientPanel.ResumeLayout(false);
			this.panelPie.ResumeLayout(false);
			this.panelLeftBack.ResumeLayout(false);
			this.panelInfo.ResumeLayout(false);
			this.panelGridHeader.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tabControlAlarmGrid)).EndInit();
			this.tabControlAlarmGrid.ResumeLayout(false);
			this.panelGrid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridAlarms)).EndInit();
			this.panelTop.ResumeLayout(false);
			this.panelViewSelect.ResumeLayout(false);
			this.panelNavigator.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
