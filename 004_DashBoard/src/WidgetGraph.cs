/*
 * Implements a dashboard widget that plots the history of selected elements. It has a main plot,
 * plot1, and a small overview plot, plotSlide, with a scrollbar; the overview panel appears when
 * the pointer nears the bottom of the main plot. Each CurveInfo in m_curves holds its element,
 * display settings and loaded records. Its id names one channel in each plot, and its title plus
 * id names its optional own Y axis. refreshTime drives the data flow: getData or getNewData fills
 * the records from m_conf.Database, updateGraphs draws them, and setViewSpan, scrollToEnd and
 * updateYAxis position and scale the axes. The flags m_GettingData and m_GraphUpdating make
 * overlapping loads and redraws return early, and the ribbon handlers attached in setupRibbon edit
 * whichever curve is selected in the main form's combo.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.Serialization;
using System.Windows.Forms;

using Iocomp.Licensing;
using Iocomp.Instrumentation.Plotting;
using Iocomp.Classes;
using Iocomp.Types;
using DevComponents.DotNetBar;
using System.Drawing.Printing;
using AuditTrailLib;
using AuditTrail;
using APPTHEME = IGSSdefines.APPTHEME;

namespace DashBoard
{
    /// <summary>
    /// The attribute works with the GetObjectData override and the private serialization
    /// constructor further down. This class adds only graph settings and curve definitions to the
    /// stream, not loaded records or plot channels. A restored widget therefore rebuilds its
    /// channels in the constructor and receives its data through later refreshTime calls.
    /// </summary>
    [Serializable]
    public class WidgetGraph : WidgetBase
    {
        /// <summary>
        /// Lock object taken only inside refreshTime, so two refreshTime calls cannot run a full or
        /// incremental load at the same time. The ribbon handlers and drag-drop code change the
        /// curves without taking this lock.
        /// </summary>
        protected object m_critSect;

        private List<LOGREC> m_logrecs;
        private List<HISTREC> m_recs;

        /// <summary>
        /// Curve colours used when the graph background is bright (GetBrightness above 0.45 in
        /// butAddGraphObj_Click); colorsLight is used on dark backgrounds. The index is (curve
        /// count + 1) modulo the array length. The first curve added therefore gets the second
        /// entry, Blue here, and the sequence wraps after seven curves.
        /// </summary>
        int[] colorsDark = { Color.Fuchsia.ToArgb(),
            Color.Blue.ToArgb(),
            Color.Red.ToArgb(),
            Color.Green.ToArgb(),
            Color.DarkOrange.ToArgb(),
            Color.Purple.ToArgb(),
            Color.FromArgb(15,15,15).ToArgb() };

        int[] colorsLight = { Color.FromArgb(250,100,250).ToArgb(),
            Color.LightBlue.ToArgb(),
            Color.Pink.ToArgb(),
            Color.LightGreen.ToArgb(),
            Color.Yellow.ToArgb(),
            Color.Orange.ToArgb(),
            Color.FromArgb(240,240,240).ToArgb() };

        /// <summary>
        /// Curves in the order they were added. Each CurveInfo carries the element selection,
        /// colour, offsets, axis settings and its own recs and logrecs lists. Its id string is the
        /// channel name in both plots, so channel lookups elsewhere depend on every curve here
        /// having exactly one channel in plot1 and one in plotSlide.
        /// </summary>
        protected List<CurveInfo> m_curves = new List<CurveInfo>();
        protected Dictionary<IGSSOBJOAN, ELMSELITEM> m_myElms = new Dictionary<IGSSOBJOAN, ELMSELITEM>();

        /// <summary>
        /// Source panes offered by the object browser dialog that butAddGraphObj_Click opens.
        /// </summary>
        protected BROWSEPANE m_browserType;
        /// <summary>
        /// Start and end of the period last requested from the database. getData loads exactly this
        /// range. getNewData fetches from four minutes before m_dtPrevEnd, so refreshTime
        /// overwrites these fields only after an incremental fetch.
        /// </summary>
        protected DateTime m_dtPrevStart;
        protected DateTime m_dtPrevEnd;

        private Color m_GraphColor;
        /// <summary>
        /// Width of the visible window of plot1. The overview never shows less than this, and
        /// setViewSpan turns a zero or negative value, such as a span left unread by a failed
        /// deserialisation, into one hour.
        /// </summary>
        private TimeSpan m_GraphViewSpan;

        private bool m_ViewLegend;
        /// <summary>
        /// Set while code moves the scrollbar, so hScrollBar_Scroll returns at once instead of
        /// moving the main axis a second time.
        /// </summary>
        private bool m_Scrolling;

        /// <summary>
        /// Reentrancy flags. m_GraphUpdating is set while channels are rebuilt or redrawn, and
        /// m_GettingData while records are fetched. The load methods return without work if either
        /// is set, and updateYAxis and the offset handlers do nothing during a redraw.
        /// </summary>
        private bool m_GraphUpdating;
        private bool m_GettingData;

        /// <summary>
        /// Settings of the shared first Y axis. When m_yAutoAxis is false, updateYAxis applies
        /// m_yMinimum to m_yMaximum to the first axis of both plots. Curves on their own axis keep
        /// separate copies in CurveInfo.
        /// </summary>
        private bool m_yAutoAxis;
        private double m_yMinimum;
        private double m_yMaximum;

        /// <summary>
        /// Time of the last user interaction with the overview, its scrollbar or plot movement.
        /// allowAutoScroll blocks scrollToEnd until 30 seconds after it; the initial MinValue
        /// allows scrolling from the start.
        /// </summary>
        private DateTime m_lastGraphMouseMove = DateTime.MinValue;
        /// <summary>
        /// Time of the last data request handled in refreshTime. MinValue means no full load has
        /// happened yet, which makes the first call load the whole period.
        /// </summary>
        private DateTime m_lastRequest = DateTime.MinValue;
        /// <summary>
        /// Minimum interval between incremental loads. refreshTime calls that arrive sooner only
        /// store the new start and end and change nothing on screen.
        /// </summary>
        private TimeSpan m_updateRate = TimeSpan.FromSeconds(60);
        /// <summary>
        /// Next curve id. It is incremented for each curve created, so ids stay distinct within one
        /// instance even after deletions; channel and own-axis names are built from these ids.
        /// </summary>
        private int m_NextCurveId;

        /// <summary>
        /// True once 30 seconds have passed since m_lastGraphMouseMove, so automatic scrolling does
        /// not pull the view away while the user is browsing. Example: with the last movement at
        /// 10:00:00, a refresh at 10:00:20 keeps the view and one at 10:00:31 scrolls to the end.
        /// </summary>
        private bool allowAutoScroll()
        {
            if (m_lastGraphMouseMove < DateTime.Now - TimeSpan.FromSeconds(30))
            { return true; }
            return false;
        }

        #region Properties
        /// <summary>
        /// Write-only switch for how X labels are formatted. It sets local or UTC date style on
        /// every X axis of plot1 but only on the first X axis of plotSlide, and changes nothing but
        /// the scale text style. updateGraphs calls it again after every full redraw with the
        /// global setting from IGSSTIME.
        /// </summary>
        public bool UTCTime
        {
            set
            {
                foreach (PlotXAxis axis in plot1.XAxes)
                {
                    if (!value)
                    {
                        axis.ScaleDisplay.TextFormatting.Style = TextFormatDoubleStyle.DateTimeLocal;
                    }
                    else
                    {
                        axis.ScaleDisplay.TextFormatting.Style = TextFormatDoubleStyle.DateTimeUtc;
                    }
                }

                if (!value)
                {
                    plotSlide.XAxes[0].ScaleDisplay.TextFormatting.Style = TextFormatDoubleStyle.DateTimeLocal;
                }
                else
                {
                    plotSlide.XAxes[0].ScaleDisplay.TextFormatting.Style = TextFormatDoubleStyle.DateTimeUtc;
                }
            }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor for a new widget. Both plot types are registered with the licensing provider
        /// before InitializeComponent creates the Plot controls. Defaults are then set: caption
        /// from resources, all browser panes, a one-hour view, a black background, legend shown,
        /// and an automatic shared Y axis with 0 to 100 as the manual range. Last, the X labels are
        /// formatted and the overview marker annotation is added.
        /// </summary>
        public WidgetGraph() : base()
        {
            this.m_critSect = new Object();

            this.m_logrecs = new List<LOGREC>();
            this.m_recs = new List<HISTREC>();

            #region Plot
            IocompLicenseProvider.AddLicenseKey(typeof(Plot), "YOUR-IOCOMP-LICENSE-KEY");
            IocompLicenseProvider.AddLicenseKey(typeof(PlotToolBarStandard), "YOUR-IOCOMP-LICENSE-KEY");
            #endregion

            this.InitializeComponent();

            #region property init
            this.m_caption = DashBoard.Properties.Resources.IDS_CAP_GRAPH;
            this.m_showCaption = true;
            this.m_browserType = BROWSEPANE.LOG | BROWSEPANE.BCL | BROWSEPANE.HOUR
                        | BROWSEPANE.DAY | BROWSEPANE.MONTH;
            this.m_GraphViewSpan = TimeSpan.FromHours(1);
            this.m_GraphColor = Color.Black;
            this.m_yAutoAxis = true;
            this.m_ViewLegend = true;
            this.m_yMinimum = 0;
            this.m_yMaximum = 100;
            #endregion

            // Paints only the line-colour button swatch, because Color.Empty skips the background
            // swatch in setColorButtonsColors; the default line colour shown is light blue.
            setColorButtonsColors(Color.Empty, Color.LightBlue);

            // The time format and local or UTC style are applied only when InitializeComponent
            // created an X axis. The axis values are OLE-automation dates, and the format shows
            // hours, minutes and seconds. UTCTime is set after the style so that the global UTC
            // choice overrides the local default.
            if (this.plot1.XAxes != null && this.plot1.XAxes.Count > 0)
            {
                this.plot1.XAxes[0].ScaleDisplay.TextFormatting.DateTimeFormat = "HH:mm:ss";
                this.plot1.XAxes[0].TextFormatting.DateTimeFormat = "HH:mm:ss";

                this.plot1.XAxes[0].ScaleDisplay.TextFormatting.Style = TextFormatDoubleStyle.DateTimeLocal;
                this.UTCTime = IGSSTIME.bGetShowUTCTime();
            }

            // Must run after InitializeComponent. hScrollBar_Scroll, updateScrollbarPos and
            // plotSlide_Click address plotSlide.Annotations[0] as the view marker, so this
            // rectangle has to be the overview's first annotation.
            this.addAnnotation();

        }

        /// <summary>
        /// Creates the translucent green rectangle on the overview plot that marks the range
        /// visible in plot1. Its X and width use absolute axis units and are rewritten whenever the
        /// scrollbar or view moves. It starts with zero width, so nothing is marked until the first
        /// scrollbar update.
        /// </summary>
        private void addAnnotation()
        {
            PlotAnnotationRectangle annotation = new PlotAnnotationRectangle();
            annotation.ContextMenuEnabled = false;
            annotation.Fill.Brush.GradientStartColor = Color.FromArgb(100, Color.DarkGreen);
            annotation.Fill.Brush.GradientStopColor = Color.FromArgb(100, Color.Lime);
            annotation.Fill.Brush.Style = PlotBrushStyle.Normal;
            annotation.Fill.Pen.Color = Color.Lime;
            annotation.Fill.Pen.Style = PlotPenStyle.Dot;
            annotation.Height = 1.8D;
            annotation.Name = @"-";
            annotation.TitleText = @"-";
            annotation.UnitTypeAll = PlotUnitType.Absolute;
            annotation.UnitTypeHeight = PlotUnitType.Automatic;
            annotation.UnitTypeLocation = PlotUnitType.Absolute;
            annotation.UnitTypeSize = PlotUnitType.Automatic;
            annotation.UnitTypeWidth = PlotUnitType.Absolute;
            annotation.UnitTypeX = PlotUnitType.Absolute;
            annotation.UnitTypeY = PlotUnitType.Automatic;
            annotation.UserCanEdit = false;
            annotation.ClippingStyle = PlotClippingStyle.Data;
            annotation.Width = 0D;
            annotation.X = 0.1D;
            annotation.Y = 0.1D;
            plotSlide.Annotations.Add(annotation);

        }

        #region chan_Click
        /// <summary>
        /// This method uses PlotChannelConsecutive instead of PlotChannelBase.
        /// PlotChannelConsecutive is a superset of PlotChannelDifferential and PlotChannelTrace,
        /// which allows us to use the click for both.
        /// See Iocomp Help for further information
        /// </summary>
        /// <param name="sender">PlotChannelConsecutive</param>
        /// <param name="e">MouseEventArgs</param>
        private void chan_Click(object sender, MouseEventArgs e)
        {
            // Channel names are curve ids, set in createPlotChannel and createDigitalChannel. The
            // name is parsed back to find the CurveInfo, and the combo entry holding that object
            // is selected. While the ribbon handlers are attached, this loads the curve's settings
            // through comboGraphObj_SelectedIndexChanged. A name that is not a number, or a curve
            // with no matching combo entry, leaves the selection unchanged.
            PlotChannelConsecutive chan = (PlotChannelConsecutive)sender;

            int curveId = -1;
            if (int.TryParse(chan.Name, out curveId))
            {
                CurveInfo ci = getCurveById(curveId);
                if (ci != null && MainForm.app.comboGraphObj.Items.Count > 0)
                {
                    foreach (comboItem item in MainForm.app.comboGraphObj.Items)
                    {
                        // Reference comparison. Items built by select and by the add handlers hold
                        // the CurveInfo itself, so only the entry made for this exact curve
                        // matches.
                        if (item.Value == ci)
                        {
                            MainForm.app.comboGraphObj.SelectedItem = item;
                            break;
                        }
                    }
                }
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// The graph ribbon tab is offered only in edit mode, and it is added to the list before
        /// the tabs the base class adds.
        /// </summary>
        internal override void getWidgetRibbons(List<RibbonTabItem> ribbonList)
        {
            if (m_editMode)
            {
                ribbonList.Add(MainForm.app.ribbonTabGraph);
            }
            base.getWidgetRibbons(ribbonList);
        }

        #region Preperties

        public override bool timeTitleSupported
        {
            get { return true; }
        }

        /// <summary>
        /// Text for the shown time range. It is empty when there are no curves, when the axis
        /// minimum lies before 1980, or when any step throws. The axis minimum and maximum are
        /// OLE-automation dates. Example: a view from yesterday 22:00 to today 01:00 gives the
        /// yesterday and today resource strings joined by " - ", while a view inside one day gives
        /// a single entry.
        /// </summary>
        public override string timeTitle
        {
            get
            {
                if (m_curves.Count == 0) return "";
                try
                {
                    DateTime start = DateTime.FromOADate(plot1.XAxes[0].Min);
                    if (start.Year < 1980) return "";

                    DateTime end = DateTime.FromOADate(plot1.XAxes[0].Max);

                    bool sameDay = start.Date == end.Date;

                    string retVal = getHumanDate(start);

                    if (sameDay) return retVal;

                    return retVal + " - " + getHumanDate(end);
                }
                catch { return ""; }
            }
        }
        #endregion

        /// <summary>
        /// Compares only the date part with the local clock. The yesterday test adds one day to the
        /// given date: for a time on the 4th when today is the 5th, the 4th plus one day equals the
        /// 5th. Any other date falls back to the culture's short date.
        /// </summary>
        private string getHumanDate(DateTime time)
        {
            if (time.Date == DateTime.Now.Date)
            {
                return DashBoard.Properties.Resources.IDS_PERIOD_TODAY;
            }
            if (time.Date.AddDays(1) == DateTime.Now.Date)
            {
                return DashBoard.Properties.Resources.IDS_PERIOD_YESTERDAY;
            }
            if (time.Date.AddDays(-1) == DateTime.Now.Date)
            {
                return DashBoard.Properties.Resources.IDS_PERIOD_TOMORROW;
            }
            return time.ToShortDateString();
        }

        /// <summary>
        /// Converts an axis value in days to a DateTime by adding it to the OLE-automation base
        /// date, the value 0. For example, 1.5 gives noon on the day after that base date.
        /// </summary>
        private DateTime getTimeFromValue(double val)
        {
            DateTime d = DateTime.FromOADate(0);
            d = d.AddDays(val);
            return d;
        }

        #region Overrides

        /// <summary>
        /// The overview panel is given more height while the widget is maximised.
        /// </summary>
        protected override void maximize()
        {
            base.maximize();

            this.panelGraphSlide.Height = 110;
        }

        /// <summary>
        /// Returns the overview panel to 71 pixels, which is also its height in
        /// InitializeComponent.
        /// </summary>
        protected override void minimize()
        {
            base.minimize();

            this.panelGraphSlide.Height = 71;
        }

        #endregion //Overrides

        #region Serialization

        /// <summary>
        /// Writes revision 0 and the graph-wide settings, then every curve through serializeElems.
        /// The serialization constructor reads exactly these keys and types for revision 0, so any
        /// rename or type change must be made in both places.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            info.AddValue("Revision_Graph", 0);
            info.AddValue("ViewSpan", m_GraphViewSpan.Ticks);
            info.AddValue("ViewLegend", this.m_ViewLegend);
            info.AddValue("GraphColor", this.m_GraphColor.ToArgb());
            info.AddValue("AutoY", this.m_yAutoAxis);
            info.AddValue("MaxY", this.m_yMaximum);
            info.AddValue("MinY", this.m_yMinimum);
            

            this.serializeElems(info);
        }

        /// <summary>
        /// Each curve is stored under keys suffixed with its list position, and ElemCount tells the
        /// reader how many positions exist. The element is stored as "name@area" because the reader
        /// finds it again by those two fields. The curve's Y limits are cast to long before
        /// storing, so a limit of 12.5 is saved and read back as 12.
        /// </summary>
        private void serializeElems(SerializationInfo info)
        {
            int i = 0;
            info.AddValue("ElemCount", this.m_curves.Count);
            foreach (CurveInfo ci in this.m_curves)
            {
                info.AddValue(string.Format("Elem_{0}", i), string.Format("{0}@{1}", ci.elm.e.name, ci.elm.e.area));
                info.AddValue(string.Format("tabIx_{0}", i), ci.elm.tabIx);
                info.AddValue(string.Format("red_{0}", i), (int)ci.elm.red);
                info.AddValue(string.Format("source_{0}", i), (int)ci.elm.src);
                info.AddValue(string.Format("ccolor_{0}", i), ci.color.ToArgb());
                info.AddValue(string.Format("offset_{0}", i), ci.offset.Ticks);
                info.AddValue(string.Format("valueoffset_{0}", i), ci.valueOffset);

                info.AddValue(string.Format("digital_{0}", i), ci.isDigital);
                info.AddValue(string.Format("width_{0}", i), ci.width);
                info.AddValue(string.Format("style_{0}", i), (int)ci.lineStyle);
                info.AddValue(string.Format("ownaxe_{0}", i), ci.onOwnAxis);
                info.AddValue(string.Format("curvemax_{0}", i), (long)ci.yMaximum);
                info.AddValue(string.Format("curvemin_{0}", i), (long)ci.yMinimum);
                info.AddValue(string.Format("autoaxe_{0}", i), ci.yAutoAxis);
                i++;
            }
        }

        #region WidgetGraph
        /// <summary>
        /// Serialization constructor. It builds the controls the same way as the public
        /// constructor, then reads revision 0 data. Curves are matched to configuration elements by
        /// name and area, and new ids are assigned from zero. Any exception is logged, and the
        /// widget continues with the values read up to that point. After the try block, the
        /// background colour, legend, channels, X format and marker are always set up from the
        /// fields.
        /// </summary>
        private WidgetGraph(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            this.m_critSect = new Object();

            this.m_logrecs = new List<LOGREC>();
            this.m_recs = new List<HISTREC>();

            #region Plot
            IocompLicenseProvider.AddLicenseKey(typeof(Plot), "YOUR-IOCOMP-LICENSE-KEY");
            IocompLicenseProvider.AddLicenseKey(typeof(PlotToolBarStandard), "YOUR-IOCOMP-LICENSE-KEY");
            #endregion

            this.InitializeComponent();

            this.m_browserType = BROWSEPANE.LOG | BROWSEPANE.BCL | BROWSEPANE.HOUR
                          | BROWSEPANE.DAY | BROWSEPANE.MONTH;

            try
            {
                int rev = info.GetInt32("Revision_Graph");
                int newIndex = -1;
                if (rev == 0)
                {
                    this.m_GraphViewSpan = new TimeSpan(info.GetInt64("ViewSpan"));
                    this.m_ViewLegend = info.GetBoolean("ViewLegend");
                    this.m_GraphColor = Color.FromArgb(info.GetInt32("GraphColor"));
                    this.m_yAutoAxis = info.GetBoolean("AutoY");
                    this.m_yMaximum = info.GetDouble("MaxY");
                    this.m_yMinimum = info.GetDouble("MinY");

                    // The element lookup below needs the element table, so the main form's
                    // configuration is assigned before the curve loop.
                    this.m_conf = MainForm.app.m_conf;

                    // The main form's curve combo is shared by every graph widget. It is emptied
                    // here and filled with this widget's curves, and select rebuilds it again when
                    // a widget is selected.
                    MainForm.app.comboGraphObj.Items.Clear();

                    int n = info.GetInt32("ElemCount");
                    for (int i = 0; i < n; i++)
                    {
                        string line = info.GetString(string.Format("Elem_{0}", i));
                        int tabIx = info.GetInt32(string.Format("tabIx_{0}", i));
                        DR red = (DR)info.GetInt32(string.Format("red_{0}", i));
                        DATASOURCE src = (DATASOURCE)info.GetInt32(string.Format("source_{0}", i));
                        Color clr = Color.FromArgb(info.GetInt32(string.Format("ccolor_{0}", i)));
                        TimeSpan ofsset = TimeSpan.FromTicks(info.GetInt64(string.Format("offset_{0}", i)));

                        bool digital = info.GetBoolean(string.Format("digital_{0}", i));
                        double valOffsett = info.GetDouble(string.Format("valueoffset_{0}", i));
                        int width = info.GetInt32(string.Format("width_{0}", i));
                        PlotPenStyle lineStyle = (PlotPenStyle)info.GetInt32(string.Format("style_{0}", i));
                        // Defaults for the per-curve axis keys are 100, 0, automatic and shared
                        // axis. The inner try keeps whatever was read before a missing or
                        // unreadable key. A stream that has curvemax but lacks curvemin therefore
                        // keeps the stored maximum, a minimum of 0, and the automatic and
                        // shared-axis defaults.
                        double ymax = 100;
                        double ymin = 0;
                        bool yautoaxe = true;
                        bool ownAxis = false;
                        try
                        {
                            ymax = info.GetDouble(string.Format("curvemax_{0}", i));
                            ymin = info.GetDouble(string.Format("curvemin_{0}", i));
                            yautoaxe = info.GetBoolean(string.Format("autoaxe_{0}", i));
                            ownAxis = info.GetBoolean(string.Format("ownaxe_{0}", i));
                        }
                        catch { }

                        // The text must split into exactly two parts. "Pump@Area1" is looked up as
                        // name Pump in area Area1, while a name or area containing '@' gives more
                        // parts and the curve is dropped without a log entry. The inner loop stops
                        // at the first element that matches both fields.
                        string[] names = line.Split('@');
                        if (names.Length == 2)
                        {
                            foreach (Element e in this.m_conf.Felms.Values)
                            {
                                if (e.name == names[0] && e.area == names[1])
                                {
                                    ELMSELITEM elms = new ELMSELITEM(e, tabIx, red, src);
                                    CurveInfo ci = new CurveInfo();
                                    ci.color = clr;
                                    ci.title = e.name;
                                    ci.offset = ofsset;
                                    ci.isDigital = digital;
                                    ci.valueOffset = valOffsett;
                                    ci.width = width;
                                    ci.lineStyle = lineStyle;
                                    ci.elm = elms;
                                    ci.yAutoAxis = yautoaxe;
                                    ci.yMaximum = ymax;
                                    ci.yMinimum = ymin;
                                    ci.onOwnAxis = ownAxis;
                                    // Ids are assigned again here from m_NextCurveId. The stored
                                    // order of the curves, not any id used before saving, defines
                                    // the channel and axis names after loading.
                                    ci.id = this.m_NextCurveId++;
                                    this.m_curves.Add(ci);

                                    // Unlike the items built in select and the add handlers, this
                                    // item's value is the ELMSELITEM rather than the CurveInfo.
                                    // select replaces all items with CurveInfo-based ones when the
                                    // widget is selected.
                                    comboItem item = new comboItem(Util.formatObjItem(elms, BROWSEPANE.LOG), elms);
                                    newIndex = MainForm.app.comboGraphObj.Items.Add(item);
                                    break;
                                }
                            }
                        }

                    }
                    // Selects the last restored curve. newIndex stays -1, meaning no selection,
                    // when no curve was restored or the revision did not match.
                    MainForm.app.comboGraphObj.SelectedIndex = newIndex;
                }
                else
                {
                    m_dbg.logEvent(0, "WidgetGraph: Unexpected revision {0}", rev);
                }

            }
            catch (Exception e)
            {
                m_dbg.logException(0, e, "Failed to deserialise WidgetGraph");
            }

            // Runs even after a failed read, so the plot takes the colour and legend setting held
            // in the fields at that point.
            this.setGraphColorFrom(this.m_GraphColor);
            this.plot1.Legends[0].Visible = m_ViewLegend;

            // Creates one channel per restored curve in both plots; the records themselves arrive
            // later through refreshTime.
            this.initChannels();
            
            if (this.plot1.XAxes != null && this.plot1.XAxes.Count > 0)
            {
                this.plot1.XAxes[0].ScaleDisplay.TextFormatting.DateTimeFormat = "HH:mm:ss";
                this.plot1.XAxes[0].TextFormatting.DateTimeFormat = "HH:mm:ss";

                this.plot1.XAxes[0].ScaleDisplay.TextFormatting.Style = TextFormatDoubleStyle.DateTimeLocal;
                this.UTCTime = IGSSTIME.bGetShowUTCTime();
            }

            this.addAnnotation();

        }

        #endregion



        #endregion

        #region Graphics functions

        /// <summary>
        /// Sizes both X axes. plot1 shows m_GraphViewSpan. The overview shows the ribbon's end date
        /// minus start date, or one hour if that difference is zero or negative, but never less
        /// than the main span. SetSpan receives whole hours from TotalHours plus the minute, second
        /// and millisecond parts, so 1 day 2 h 30 min becomes 26 h and 30 min.
        /// </summary>
        private void setViewSpan()
        {
            TimeSpan timeSpan4Ribbon = MainForm.app.dtpEndDate.Value - MainForm.app.dtpStartDate.Value;
            if (timeSpan4Ribbon <= TimeSpan.Zero)
            { 
                timeSpan4Ribbon = TimeSpan.FromHours(1); 
            }
            if (timeSpan4Ribbon < m_GraphViewSpan)
            {
                timeSpan4Ribbon = m_GraphViewSpan;
            }

            if (m_GraphViewSpan <= TimeSpan.Zero)
            {
                m_GraphViewSpan = TimeSpan.FromHours(1);
            }
            this.plot1.XAxes[0].SetSpan((int)m_GraphViewSpan.TotalHours,
                    m_GraphViewSpan.Minutes, m_GraphViewSpan.Seconds, m_GraphViewSpan.Milliseconds);

            this.plotSlide.XAxes[0].SetSpan((int)timeSpan4Ribbon.TotalHours,
                    timeSpan4Ribbon.Minutes, timeSpan4Ribbon.Seconds, timeSpan4Ribbon.Milliseconds);

            // getXMax subtracts each curve's time offset, so the overview ends at the newest
            // recorded time. A result of 0 means no channel has data, and the overview axis is
            // then left where it is.
            double xMax = this.getXMax();
            if (xMax > 0)
            {
                this.plotSlide.XAxes[0].Min = xMax - this.plotSlide.XAxes[0].Span;
            }
        }

        /// <summary>
        /// Redraws one curve in both plots from its own records, for when only that curve's data or
        /// offsets changed. Sources other than LOG draw recs, and LOG draws logrecs. The method
        /// returns at once during another redraw, leaving the curve as it was. addChannel or
        /// initChannels must already have created channels named by the curve id.
        /// </summary>
        private void updateThisGraph(CurveInfo ci)
        {

            if (m_GraphUpdating) return;
            m_GraphUpdating = true;

            TimeSpan offset = ci.offset;
            double valueOffset = ci.valueOffset;
            string chanId = ci.id.ToString();

            this.plot1.Channels[chanId].Clear();
            this.plotSlide.Channels[chanId].Clear();

            bool bIsDigital = ci.isDigital;

            this.updateTitle(ci);

            // prev holds the last analogue value and prevDate the last timestamp. MinValue stands
            // for no sample yet, so the gap rule below cannot fire on the first record.
            double prev = 0;
            DateTime prevDate = DateTime.MinValue;
            if (ci.elm.src != DATASOURCE.LOG)
            {
                for (int j = 0; j < ci.recs.Count; j++)
                {
                    // Digital values are multiplied by 10 before the value offset is added, so
                    // states 0 and 1 plot as 0 and 10. Example: state 1 with a value offset of 20
                    // plots at 30. A point is added only if its time is later than the previous
                    // sample's.
                    if (bIsDigital)
                    {
                        if (ci.recs[j].date > prevDate)
                        {
                            this.plot1.Channels[chanId].AddXY((ci.recs[j].date + offset), ci.recs[j].dval * 10D + valueOffset);
                            this.plotSlide.Channels[chanId].AddXY((ci.recs[j].date + offset), ci.recs[j].dval * 10D + valueOffset);
                        }
                    }
                    else
                    {
                        // Gap rule for analogue curves. When more than 20 seconds pass between
                        // samples, a point one second before the new sample repeats the previous
                        // value, so the line stays flat and then steps instead of sloping across
                        // the gap. Example: 10:00:00 = 5 and 10:01:00 = 8 add (10:00:59, 5) before
                        // (10:01:00, 8).
                        if (prevDate != DateTime.MinValue && prevDate.AddSeconds(20) < ci.recs[j].date)
                        {
                            this.plot1.Channels[chanId].AddXY(ci.recs[j].date.AddSeconds(-1) + offset, prev + valueOffset);
                            this.plotSlide.Channels[chanId].AddXY(ci.recs[j].date.AddSeconds(-1) + offset, prev + valueOffset);
                        }

                        // Samples at the same or an earlier time than the previous one are
                        // skipped. Because the lists are sorted by date, this drops repeated
                        // timestamps, such as those fetched twice by the four-minute overlap in
                        // getNewData.
                        if (ci.recs[j].date > prevDate)
                        {
                            this.plot1.Channels[chanId].AddXY((ci.recs[j].date + offset), ci.recs[j].dval + valueOffset);
                            this.plotSlide.Channels[chanId].AddXY((ci.recs[j].date + offset), ci.recs[j].dval + valueOffset);
                        }

                        prev = ci.recs[j].dval;
                    }
                    prevDate = ci.recs[j].date;
                }
            }
            else
            {
                // LOG-sourced curves are drawn from logrecs with the same digital scaling, gap and
                // repeated-time rules as above.
                for (int j = 0; j < ci.logrecs.Count; j++)
                {
                    if (bIsDigital)
                    {
                        if (ci.logrecs[j].date > prevDate)
                        {
                            this.plot1.Channels[chanId].AddXY(ci.logrecs[j].date + offset, ci.logrecs[j].dval * 10D + valueOffset);
                            this.plotSlide.Channels[chanId].AddXY(ci.logrecs[j].date + offset, ci.logrecs[j].dval * 10D + valueOffset);
                        }
                    }
                    else
                    {
                        if (prevDate != DateTime.MinValue && prevDate.AddSeconds(20) < ci.logrecs[j].date)
                        {
                            this.plot1.Channels[chanId].AddXY(ci.logrecs[j].date.AddSeconds(-1) + offset, prev + valueOffset);
                            this.plotSlide.Channels[chanId].AddXY(ci.logrecs[j].date.AddSeconds(-1) + offset, prev + valueOffset);
                        }
                        if (ci.logrecs[j].date > prevDate)
                        {
                            this.plot1.Channels[chanId].AddXY(ci.logrecs[j].date + offset, ci.logrecs[j].dval + valueOffset);
                            this.plotSlide.Channels[chanId].AddXY(ci.logrecs[j].date + offset, ci.logrecs[j].dval + valueOffset);
                        }
                        prev = ci.logrecs[j].dval;
                    }
                    prevDate = ci.logrecs[j].date;
                }
            }

            m_GraphUpdating = false;
        }

        #region updateGraphs
        /// <summary>
        /// This method's duty is to draw records true
        /// </summary>
        private void updateGraphs()
        {

            // Full redraw. Every channel in both plots is cleared, then each curve is drawn from
            // recs and afterwards from logrecs, with the same digital, gap and repeated-time rules
            // as updateThisGraph. prevDate carries over from the recs pass into the logrecs pass,
            // so a log sample not later than the last history sample is skipped and the gap rule
            // compares across both lists.
            if (m_GraphUpdating) return;
            m_GraphUpdating = true;

            foreach (PlotChannelBase channel in plot1.Channels)
            {
                channel.Clear();
            }
            foreach (PlotChannelBase channel in plotSlide.Channels)
            {
                channel.Clear();
            }

            foreach (CurveInfo curve in m_curves)
            {

                TimeSpan offset = curve.offset;
                double valueOffset = curve.valueOffset;
                bool bIsDigital = curve.isDigital;
                string chanId = curve.id.ToString();

                double prev = 0;
                DateTime prevDate = DateTime.MinValue;

                for (int j = 0; j < curve.recs.Count; j++)
                {
                    if (bIsDigital)
                    {
                        if (curve.recs[j].date > prevDate)
                        {
                            this.plot1.Channels[chanId].AddXY((curve.recs[j].date + offset), curve.recs[j].dval * 10D + valueOffset);
                            this.plotSlide.Channels[chanId].AddXY((curve.recs[j].date + offset), curve.recs[j].dval * 10D + valueOffset);
                        }
                        prevDate = curve.recs[j].date;
                    }
                    else
                    {
                        if (prevDate != DateTime.MinValue && prevDate.AddSeconds(20) < curve.recs[j].date)
                        {
                            this.plot1.Channels[chanId].AddXY(curve.recs[j].date.AddSeconds(-1) + offset, prev + valueOffset);
                            this.plotSlide.Channels[chanId].AddXY(curve.recs[j].date.AddSeconds(-1) + offset, prev + valueOffset);
                        }

                        if (curve.recs[j].date > prevDate)
                        {
                            this.plot1.Channels[chanId].AddXY((curve.recs[j].date + offset), curve.recs[j].dval + valueOffset);
                            this.plotSlide.Channels[chanId].AddXY((curve.recs[j].date + offset), curve.recs[j].dval + valueOffset);
                        }
                        prevDate = curve.recs[j].date;
                        prev = curve.recs[j].dval;
                    }
                }

                for (int j = 0; j < curve.logrecs.Count; j++)
                {
                    if (bIsDigital)
                    {
                        if (curve.logrecs[j].date > prevDate)
                        {
                            this.plot1.Channels[chanId].AddXY(curve.logrecs[j].date + offset, curve.logrecs[j].dval * 10D + valueOffset);
                            this.plotSlide.Channels[chanId].AddXY(curve.logrecs[j].date + offset, curve.logrecs[j].dval * 10D + valueOffset);
                        }
                        prevDate = curve.logrecs[j].date;
                    }
                    else
                    {
                        if (prevDate != DateTime.MinValue && prevDate.AddSeconds(20) < curve.logrecs[j].date)
                        {
                            this.plot1.Channels[chanId].AddXY(curve.logrecs[j].date.AddSeconds(-1) + offset, prev + valueOffset);
                            this.plotSlide.Channels[chanId].AddXY(curve.logrecs[j].date.AddSeconds(-1) + offset, prev + valueOffset);
                        }
                        if (curve.logrecs[j].date > prevDate)
                        {
                            this.plot1.Channels[chanId].AddXY(curve.logrecs[j].date + offset, curve.logrecs[j].dval + valueOffset);
                            this.plotSlide.Channels[chanId].AddXY(curve.logrecs[j].date + offset, curve.logrecs[j].dval + valueOffset);
                        }
                        prevDate = curve.logrecs[j].date;
                        prev = curve.logrecs[j].dval;
                    }
                }
            }
            // Reapplies the global local or UTC label style after every full redraw.
            this.UTCTime = IGSSTIME.bGetShowUTCTime();
            m_GraphUpdating = false;

        }
        #endregion

        /// <summary>
        /// Rebuilds all channels of both plots from m_curves. Digital curves become differential
        /// channels and the others line traces, and every curve also gets a filled channel in the
        /// overview. m_GraphUpdating is set meanwhile so that the load methods and updateYAxis do
        /// nothing while channels are missing.
        /// </summary>
        private void initChannels()
        {
            this.m_GraphUpdating = true;
            this.plot1.Channels.Clear();
            this.plotSlide.Channels.Clear();
            foreach (CurveInfo curve in m_curves)
            {
                if (curve.isDigital)
                {
                    this.plot1.Channels.Add(createDigitalChannel(curve));
                }
                else
                {
                    this.plot1.Channels.Add(createPlotChannel(curve));
                }
                this.plotSlide.Channels.Add(createSlideChannel(curve));
                this.updateTitle(curve);
            }
            this.m_GraphUpdating = false;
        }

        /// <summary>
        /// Updates the channel-title text based on offset
        /// </summary>
        /// <param name="curve">The struct containing all channel info</param>
        private void updateTitle(CurveInfo curve)
        {
            // Builds the legend title as time offset, curve title, then value offset. Each
            // non-zero part of the offset is written as an absolute value with d, h, m or s, and
            // the sign of the whole offset goes in front. The value offset goes in brackets with
            // its sign. Example: offset -1 h 30 min, title Temp and value offset 5 give "-1h30m
            // Temp(+5)". Only the plot1 channel title changes.
            if (this.plot1.Channels[curve.id.ToString()] != null)
            {
                string offsetText = string.Empty;
                string valOffsetText = string.Empty;

                if (curve.offset.Ticks != 0)
                {
                    if (curve.offset.Days != 0)
                        offsetText += Math.Abs(curve.offset.Days) + "d";
                    if (curve.offset.Hours != 0)
                        offsetText += Math.Abs(curve.offset.Hours) + "h";
                    if (curve.offset.Minutes != 0)
                        offsetText += Math.Abs(curve.offset.Minutes) + "m";
                    if (curve.offset.Seconds != 0)
                        offsetText += Math.Abs(curve.offset.Seconds) + "s";

                    if (curve.offset.Ticks > 0)
                    {
                        offsetText = '+' + offsetText + " ";
                    }
                    else
                    {
                        offsetText = '-' + offsetText + " ";
                    }
                }

                if (curve.valueOffset > 0)
                {
                    valOffsetText = "(+" + curve.valueOffset + ")";
                }
                else if (curve.valueOffset < 0)
                {
                    valOffsetText = "(" + curve.valueOffset + ")";
                }

                this.plot1.Channels[curve.id.ToString()].TitleText = offsetText + curve.title + valOffsetText;
            }
        }

        /// <summary>
        /// Adds one new curve's channels to both plots, using the same channel types as
        /// initChannels, and sets the title. It has to run before updateThisGraph, which addresses
        /// the channels by id.
        /// </summary>
        private void addChannel(CurveInfo ci)
        {
            if (ci.isDigital)
            {
                this.plot1.Channels.Add(createDigitalChannel(ci));
            }
            else
            {
                this.plot1.Channels.Add(createPlotChannel(ci));
            }
            this.plotSlide.Channels.Add(createSlideChannel(ci));
            this.updateTitle(ci);
        }

        /// <summary>
        /// Removes the curve's channel from each plot by id. Own Y axes are left in place and must
        /// be removed separately with removeYAxis, as butDelGraphObj_Click does.
        /// </summary>
        private void removeChannel(CurveInfo ci)
        {
            this.plot1.Channels.Remove(this.plot1.Channels[ci.id.ToString()]);
            this.plotSlide.Channels.Remove(this.plotSlide.Channels[ci.id.ToString()]);
        }

        /// <summary>
        /// Overview channel for a curve: an area filled in the curve colour with alpha fading from
        /// 130 to 60, which cannot take focus or be edited. A curve on its own axis also gets a
        /// hidden axis in the overview, so its area is scaled apart from the shared axis.
        /// </summary>
        private PlotChannelFill createSlideChannel(CurveInfo info)
        {
            PlotChannelFill chan = new PlotChannelFill();
            chan.CanFocus = false;
            chan.Fill.Brush.Style = PlotBrushStyle.Normal;
            chan.Fill.Brush.GradientStartColor = Color.FromArgb(130, info.color);
            chan.Fill.Brush.GradientStopColor = Color.FromArgb(60, info.color);
            chan.Color = info.color;
            chan.ContextMenuEnabled = false;
            chan.Fill.Brush.SolidColor = info.color;
            chan.Name = info.id.ToString();
            chan.TitleText = info.title;
            chan.UserCanEdit = false;
            if (!info.onOwnAxis)
                chan.YAxisName = plotSlide.YAxes[0].Name;
            else
            {
                chan.YAxisName = this.createYAxis(info, this.plotSlide);
            }

            return chan;
        }
        
        /// <summary>
        /// Creates a line graph
        /// </summary>
        /// <param name="info">CurveInfo</param>
        /// <returns>PlotChannelTrace</returns>
        private PlotChannelTrace createPlotChannel(CurveInfo info)
        {
            // Thickness and pen style come from the stored curve settings. The click handler
            // attached below lets a click on the trace select this curve in the ribbon combo.
            PlotChannelTrace chan = new PlotChannelTrace();
            chan.Color = info.color;
            chan.Name = info.id.ToString();
            chan.TitleText = info.title;
            chan.VisibleInLegend = true;
            chan.Trace.Thickness = info.width;
            chan.Trace.Style = info.lineStyle;
            chan.UserCanEdit = false;
            chan.ContextMenuEnabled = false;
            if (!info.onOwnAxis)
                chan.YAxisName = plot1.YAxes[0].Name;
            else
            {
                chan.YAxisName = this.createYAxis(info, this.plot1);
            }
            chan.Click += chan_Click;

            return chan;
        }

        /// <summary>
        /// Creates a Y axis named title plus id; title "Flow" with id 3 gives "Flow3". updateYAxis,
        /// setYScale, removeYAxis and the colour handler all find the axis by this name. The axis
        /// title is the element's text and its colour is the curve colour. On plotSlide the axis is
        /// hidden, so only plot1 shows a scale for it. The returned name is the channel's
        /// YAxisName.
        /// </summary>
        private string createYAxis(CurveInfo curve, Plot p)
        {
            string name = curve.title + curve.id;
            PlotYAxis yAxis = new PlotYAxis();
            yAxis.ContextMenuEnabled = false;
            yAxis.Enabled = true;
            yAxis.Name = name;
            yAxis.ScaleDisplay.Margin = 0;
            yAxis.ScaleDisplay.TickMajor.TextMargin = 1;
            yAxis.Title.Text = curve.elm.e.ToString();
            yAxis.Color = curve.color;
            yAxis.UserCanEdit = false;
            yAxis.ControlKeyToggleEnabled = true;
            yAxis.CanFocus = true;

            if (p == plotSlide)
                yAxis.Visible = false;

            p.YAxes.Add(yAxis);

            return name;
        }

        /// <summary>
        /// Looks up the axis by the same title-plus-id name, separately in plot1 and plotSlide, and
        /// removes the first match in each. A plot without such an axis is left untouched.
        /// </summary>
        private void removeYAxis(CurveInfo curve)
        {
            string name = curve.title + curve.id;
            PlotYAxis yAxis = null;
            foreach (PlotYAxis axis in plot1.YAxes)
            {
                if (axis.Name == name)
                {
                    yAxis = axis;
                    break;
                }
            }
            if (yAxis != null)
            {
                plot1.YAxes.Remove(yAxis);
            }

            yAxis = null;
            foreach (PlotYAxis axis in plotSlide.YAxes)
            {
                if (axis.Name == name)
                {
                    yAxis = axis;
                    break;
                }
            }
            if (yAxis != null)
            {
                plotSlide.YAxes.Remove(yAxis);
            }
        }

        /// <summary>
        /// Digital curves get a differential channel with the curve colour and width. It shares the
        /// first Y axis unless the curve has its own, and a click selects the curve in the ribbon
        /// combo like a line trace.
        /// </summary>
        private PlotChannelDifferential createDigitalChannel(CurveInfo info)
        {
            PlotChannelDifferential chan = new PlotChannelDifferential();
            chan.Color = info.color;
            chan.Name = info.id.ToString();
            chan.TitleText = info.title;
            chan.VisibleInLegend = true;
            chan.Terminated = true;
            chan.Trace.Thickness = info.width;
            
            chan.UserCanEdit = false;
            chan.ContextMenuEnabled = false;
            if (!info.onOwnAxis)
                chan.YAxisName = plot1.YAxes[0].Name;
            else
            {
                chan.YAxisName = this.createYAxis(info, this.plot1);
            }
            chan.Click += chan_Click;

            return chan;
        }

        #region Load Data functions

        /// <summary>
        /// Load all the data of every curve for the current period.
        /// </summary>
        protected void getData()
        {
            // Full load of every curve over m_dtPrevStart to m_dtPrevEnd. Each request passes a
            // one-entry dictionary keyed by the element's object number, so each call asks for one
            // element only. The source selects getLogData, getBclData or getHdmData. The results
            // are sorted by date because the drawing code relies on ascending time for its gap and
            // repeated-time checks. Nothing is loaded while another load or redraw runs.
            if (this.m_GettingData || this.m_GraphUpdating) { return; }
            this.m_GettingData = true;

            Dictionary<IGSSOBJOAN, ELMSELITEM> logLoadedElms = new Dictionary<IGSSOBJOAN, ELMSELITEM>();

            foreach (CurveInfo ei in m_curves)
            {
                logLoadedElms.Add(ei.elm.e.oan, ei.elm);

                ei.logrecs.Clear();
                ei.recs.Clear();

                if (ei.elm.src == DATASOURCE.LOG)
                {
                    ei.logrecs.AddRange(m_conf.Database.getLogData(logLoadedElms, m_dtPrevStart, m_dtPrevEnd, m_caption));
                    ei.logrecs.Sort(this.log_cmp);
                }
                else if (ei.elm.src == DATASOURCE.BCL)
                {
                    ei.recs.AddRange(m_conf.Database.getBclData(m_conf.Felms, logLoadedElms, m_dtPrevStart, m_dtPrevEnd, m_caption));
                    ei.recs.Sort(this.hist_cmp);
                }
                else
                {
                    ei.recs.AddRange(m_conf.Database.getHdmData(m_conf.Felms, logLoadedElms, m_dtPrevStart, m_dtPrevEnd, m_caption));
                    ei.recs.Sort(this.hist_cmp);
                }
                // The dictionary is cleared for each curve so that the next curve's key can be
                // added; Dictionary.Add would throw if the same object number were added twice.
                logLoadedElms.Clear();
            }
            this.m_GettingData = false;
        }

        /// <summary>
        /// Loads one curve the same way, and is used right after a curve is added. If another load
        /// or redraw is running it returns without loading, and the new curve stays empty until a
        /// later load fills it.
        /// </summary>
        protected void getThisData(CurveInfo ci)
        {
            if (this.m_GettingData || this.m_GraphUpdating) { return; }
            this.m_GettingData = true;

            Dictionary<IGSSOBJOAN, ELMSELITEM> logLoadedElms = new Dictionary<IGSSOBJOAN, ELMSELITEM>();

            logLoadedElms.Add(ci.elm.e.oan, ci.elm);

            ci.logrecs.Clear();
            ci.recs.Clear();

            if (ci.elm.src == DATASOURCE.LOG)
            {
                ci.logrecs.AddRange(m_conf.Database.getLogData(logLoadedElms, m_dtPrevStart, m_dtPrevEnd, m_caption));
                ci.logrecs.Sort(this.log_cmp);
            }
            else if (ci.elm.src == DATASOURCE.BCL)
            {
                ci.recs.AddRange(m_conf.Database.getBclData(m_conf.Felms, logLoadedElms, m_dtPrevStart, m_dtPrevEnd, m_caption));
                ci.recs.Sort(this.hist_cmp);
            }
            else
            {
                ci.recs.AddRange(m_conf.Database.getHdmData(m_conf.Felms, logLoadedElms, m_dtPrevStart, m_dtPrevEnd, m_caption));
                ci.recs.Sort(this.hist_cmp);
            }
            logLoadedElms.Clear();

            this.m_GettingData = false;
        }

        /// <summary>
        /// Incremental update for every curve. Records older than newStart are removed, then data
        /// from four minutes before the previous end up to newEnd is appended, and both lists are
        /// sorted again. Example: previous end 10:00 and new range 09:01 to 10:01 drop records
        /// before 09:01 and fetch 09:56 to 10:01. Log data and both history sources are requested
        /// for each curve, whatever its source; the history calls are made only when the
        /// configuration has elements.
        /// </summary>
        private void getNewData(DateTime newStart, DateTime newEnd)
        {
            if (this.m_GettingData || this.m_GraphUpdating) return;
            this.m_GettingData = true;

            List<int> indexesToRemove = new List<int>();
            Dictionary<IGSSOBJOAN, ELMSELITEM> list = new Dictionary<IGSSOBJOAN, ELMSELITEM>();

            foreach (CurveInfo curve in m_curves)
            {
                indexesToRemove.Clear();
                list.Clear();
                list.Add(curve.elm.e.oan, curve.elm);

                // Indices are collected first and removed from the highest down, so each removal
                // does not shift the indices still waiting to be removed.
                for (int i = 0; i < curve.logrecs.Count; i++)
                {
                    if (curve.logrecs[i].date < newStart)
                    {
                        indexesToRemove.Add(i);
                    }
                }

                for (int n = indexesToRemove.Count - 1; n >= 0; n--)
                {
                    curve.logrecs.RemoveAt(indexesToRemove[n]);
                }

                indexesToRemove.Clear();
                for (int i = 0; i < curve.recs.Count; i++)
                {
                    if (curve.recs[i].date < newStart)
                    {
                        indexesToRemove.Add(i);
                    }
                }

                for (int n = indexesToRemove.Count - 1; n >= 0; n--)
                {
                    curve.recs.RemoveAt(indexesToRemove[n]);
                }

                if (list.Count > 0)
                {
                   curve.logrecs.AddRange(m_conf.Database.getLogData(list, m_dtPrevEnd.AddMinutes(-4), newEnd, m_caption));
                   curve.logrecs.Sort(this.log_cmp);
                }

                if (m_conf.Felms.Count > 0)
                {
                   curve.recs.AddRange(m_conf.Database.getBclData(m_conf.Felms, list, m_dtPrevEnd.AddMinutes(-4), newEnd, m_caption));
                   curve.recs.AddRange(m_conf.Database.getHdmData(m_conf.Felms, list, m_dtPrevEnd.AddMinutes(-4), newEnd, m_caption));
                   curve.recs.Sort(this.hist_cmp);
                }
            }

            this.m_GettingData = false;
        }

        /// <summary>
        /// Orders history records by date for List.Sort. A null on either side compares as equal,
        /// and any exception is logged with the object numbers and also treated as equal.
        /// </summary>
        internal int hist_cmp(HISTREC l1, HISTREC l2)
        {
            int retval = 0;
            try
            {
                if (l1 != null && l2 != null)
                {
                    retval = DateTime.Compare(l1.date, l2.date);
                }
            }
            catch (Exception e)
            {
                m_dbg.logException(0, e, "hist_cmp failed: compare field: l1: {0} l2: {1}", l1 != null ? (int)l1.oan : -1, l2 != null ? (int)l2.oan : -1);
            }
            return retval;
        }

        /// <summary>
        /// Same date ordering for log records, with the same handling of nulls and exceptions.
        /// </summary>
        internal int log_cmp(LOGREC l1, LOGREC l2)
        {
            int retval = 0;
            try
            {
                if (l1 != null && l2 != null)
                {
                    retval = DateTime.Compare(l1.date, l2.date);
                }
            }
            catch (Exception e)
            {
                m_dbg.logException(0, e, "log_cmp failed: compare field: l1: {0} l2: {1}", l1 != null ? (int)l1.oan : -1, l2 != null ? (int)l2.oan : -1);
            }

            return retval;
        }
        #endregion

        /// <summary>
        /// Switches a dropped element to history data with the first reduction it has.
        /// </summary>
        /// <param name="es">Element</param>
        protected void acceptDrop(ELMSELITEM es)
        {
            // LOG and ONLINE fall through to the same case. The selection is switched to BCL
            // history, and its reduction becomes the first one whose flag in the element's
            // reduction settings is non-zero, checked in the order ACT, AVG, CHG, DIF, MAX, MIN,
            // SUM. If no flag is set, the reduction given by the drop stays. Any other source is
            // left unchanged.
            switch (es.src)
            {
                case DATASOURCE.LOG:

                case DATASOURCE.ONLINE:

                    es.src = DATASOURCE.BCL;
                    if (es.e.elmdrm.drm_act != 0)
                    { es.red = DR.ACT; break; }
                    if (es.e.elmdrm.drm_avg != 0)
                    { es.red = DR.AVG; break; }
                    if (es.e.elmdrm.drm_chg != 0)
                    { es.red = DR.CHG; break; }
                    if (es.e.elmdrm.drm_dif != 0)
                    { es.red = DR.DIF; break; }
                    if (es.e.elmdrm.drm_max != 0)
                    { es.red = DR.MAX; break; }
                    if (es.e.elmdrm.drm_min != 0)
                    { es.red = DR.MIN; break; }
                    if (es.e.elmdrm.drm_sum != 0)
                    { es.red = DR.SUM; break; }

                    break;
            }
        }
        #endregion

        #region Overrides of WidgetBase

        /// <summary>
        /// Entry point for a new time range. The first call, or any forced call, reloads the whole
        /// period, redraws, recalculates the layout, sizes both axes and scrolls to the end. Later
        /// calls do an incremental load only when m_updateRate has passed since the last request.
        /// All of this runs under m_critSect, while m_dtStart and m_dtEnd are stored on every call.
        /// </summary>
        public override void refreshTime(IGSSTIME itStart, IGSSTIME itEnd, bool forceUpdate)
        {
            this.m_dtStart = itStart;
            this.m_dtEnd = itEnd;
            lock(m_critSect)
            {
                if (forceUpdate || m_lastRequest == DateTime.MinValue)
                {
                    m_lastRequest = DateTime.Now;
                    this.m_dtPrevStart = itStart;
                    this.m_dtPrevEnd = itEnd;
                    getData();
                    updateGraphs();

                    this.plot1.ReCalcLayout();
                    this.plot1.PerformLayout();
                    this.setViewSpan();
                    this.scrollToEnd();
                    return;
                }

                // Example with the 60-second rate: a call at 10:00:30 after a request at 10:00:00
                // does nothing, and one at 10:01:00 fetches. The previous range is stored only
                // after getNewData, because that method fetches from the old end.
                if (m_updateRate <= DateTime.Now - m_lastRequest)
                {
                    m_lastRequest = DateTime.Now;
                    getNewData(itStart, itEnd);
                    updateGraphs();
                    scrollToEnd();
                    this.m_dtPrevStart = itStart;
                    this.m_dtPrevEnd = itEnd;
                }
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Gives every label of plot1 the graph background colour as its text colour.
        /// </summary>
        private void SetOtherParameters()
        {
            foreach (PlotLabelBasic lab in this.plot1.Labels)
            {
                lab.ForeColor = this.m_GraphColor;
            }
        }

        #region plot mouse events
        /// <summary>
        /// Show the slider when user drags the scrollbar
        /// </summary>
        /// <param name="sender">Obj</param>
        /// <param name="e">MouseEventArgs</param>
        private void plot1_MouseMove(object sender, MouseEventArgs e)
        {
            // A pointer within 10 pixels of the bottom of plot1 shows the overview panel, with the
            // scrollbar first moved to match the current view; anywhere else hides the panel.
            // While the left button is held, the Y scale is recalculated for the values now
            // visible.
            if (e.Y > this.plot1.Height - 10)
            {
                this.updateScrollbarPos();
                panelGraphSlide.Visible = true;
            }
            else
            {
                panelGraphSlide.Visible = false;
            }

            if (e.Button == MouseButtons.Left)
            {
                updateYAxis();
                this.Invalidate();
            }
        }

        #region panelGraphSlide events

        /// <summary>
        /// While the pointer is over the overview, the hide timer stops and auto-scrolling is held
        /// off for 30 seconds from now.
        /// </summary>
        private void plotSlide_MouseEnter(object sender, EventArgs e)
        {
            timerSlide.Enabled = false;
            m_lastGraphMouseMove = DateTime.Now;
        }

        /// <summary>
        /// Leaving the overview restarts the timer, whose tick hides the panel again.
        /// </summary>
        private void plotSlide_MouseLeave(object sender, EventArgs e)
        {
            timerSlide.Enabled = true;
        }

        /// <summary>
        /// The scrollbar behaves like the overview: hovering stops the hide timer and holds off
        /// auto-scrolling.
        /// </summary>
        private void hScrollBar_MouseEnter(object sender, EventArgs e)
        {
            timerSlide.Enabled = false;
            m_lastGraphMouseMove = DateTime.Now;
        }

        private void hScrollBar_MouseLeave(object sender, EventArgs e)
        {
            timerSlide.Enabled = true;
            this.Invalidate();
        }

        #region TimedOut functions
        /// <summary>
        /// Hides the overview panel when the timer fires, which happens only after the pointer has
        /// left it.
        /// </summary>
        private void timerSlide_Tick(object sender, EventArgs e)
        {
            panelGraphSlide.Visible = false;
        }
        #endregion

        #region hScrollbar events
        /// <summary>
        /// Scrolls the main view. The formula reduces to main minimum = overview minimum + v / 199
        /// × (overview span − main span). v = 0 puts the view at the overview start, and v = 199
        /// makes it end at the overview end. 199 is the highest value a user can reach with Maximum
        /// 200 and LargeChange 2, which WinForms limits to Maximum − LargeChange + 1.
        /// </summary>
        private void hScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            if (this.m_Scrolling) { return; }
            double newVal = e.NewValue;
            double xMin = plot1.XAxes[0].Min;
            double xMax = plot1.XAxes[0].Max;
            double span = xMax - xMin;
            double newMin = plotSlide.XAxes[0].Min;
            double newMax = plotSlide.XAxes[0].Max;
            double totalSpan = newMax - newMin;
            double perPt = totalSpan / 199;

            plot1.XAxes[0].Min = newMin + (perPt * (double)newVal) - (span * (double)(newVal / 199));

            // The marker rectangle is centred on the new view and made as wide as the view.
            this.plotSlide.Annotations[0].X = plot1.XAxes[0].Min + (span / 2);
            this.plotSlide.Annotations[0].Width = span;

            m_lastGraphMouseMove = DateTime.Now;
        }

        /// <summary>
        /// Update the hScrollbar position
        /// </summary>
        private void updateScrollbarPos()
        {
            // Maps the midpoint of the main view to its position on the overview axis, then to a
            // scrollbar value clamped to Minimum..Maximum. Example: a midpoint a quarter of the
            // way along, with Minimum 0 and Maximum 200, gives 50. m_Scrolling is set throughout,
            // so hScrollBar_Scroll ignores any event this raises. The marker is then centred on
            // the view and sized to its width.
            this.m_Scrolling = true;

            double xMin = plot1.XAxes[0].Min;
            double xMax = plot1.XAxes[0].Max;

            double perc = this.plotSlide.XAxes[0].ValueToPercent(this.plot1.XAxes[0].Mid);

            int newVal = (int)((hScrollBar.Maximum - hScrollBar.Minimum) * perc + hScrollBar.Minimum);

            if (newVal >= hScrollBar.Minimum && newVal <= hScrollBar.Maximum)
            {
                hScrollBar.Value = newVal;
            }
            else if (newVal < hScrollBar.Minimum)
            {
                hScrollBar.Value = hScrollBar.Minimum;
            }
            else if (newVal > hScrollBar.Maximum)
            {
                hScrollBar.Value = hScrollBar.Maximum;
            }
            plotSlide.Annotations[0].X = xMin + ((xMax - xMin) / 2);
            plotSlide.Annotations[0].Width = xMax - xMin;
            this.m_Scrolling = false;
        }
        #endregion

        #endregion

        /// <summary>
        /// Rescales the Y axes. A fixed shared range is applied first when automatic scaling is
        /// off. Curves on their own axis get either their fixed limits or, with automatic scaling,
        /// the in-view minimum and maximum rounded by setYScale. Any other curve marks the shared
        /// axis as needed. The shared axis of plot1 is shown only when at least one curve uses it,
        /// and only then is it rescaled. The method returns at once during a redraw.
        /// </summary>
        private void updateYAxis()
        {
            if (this.m_GraphUpdating) { return; }
            double max = double.MinValue;
            double min = double.MaxValue;

            double range = 0;
            double curveMax = 0;
            double curveMin = 0;

            bool needDefaultScale = false;

            if (!m_yAutoAxis)
            {
                plotSlide.YAxes[0].ScaleRange.SetMinMax(m_yMinimum, m_yMaximum);
                plot1.YAxes[0].ScaleRange.SetMinMax(m_yMinimum, m_yMaximum);
            }

            foreach (CurveInfo curve in m_curves)
            {
                if (curve.onOwnAxis && !curve.yAutoAxis)
                {
                    this.plotSlide.YAxes[curve.title + curve.id].ScaleRange.SetMinMax(curve.yMinimum, curve.yMaximum);
                    this.plot1.YAxes[curve.title + curve.id].ScaleRange.SetMinMax(curve.yMinimum, curve.yMaximum);
                }
                else if (curve.onOwnAxis && curve.yAutoAxis)
                {
                    this.plot1.Channels[curve.id.ToString()].GetInViewMinMaxY(out curveMin, out curveMax);
                    this.setYScale(curveMin, curveMax, curve);
                }
                else
                {
                    needDefaultScale = true;
                }
            }

            // Visibility is written only when it changes, so frequent calls do not reset the axis
            // each time.
            if (this.plot1.YAxes[0].Visible != needDefaultScale)
            {
                this.plot1.YAxes[0].Visible = needDefaultScale;
            }

            if (!needDefaultScale) return;

            #region Update Default YAxis
            if (this.plot1.Channels.Count > 0)
            {
                curveMax = 0;
                curveMin = 0;
                for (int i = 0; i < this.plot1.Channels.Count; i++)
                {
                    try
                    {
                        // Only channels on the shared axis are counted, and only with automatic
                        // scaling. An exception while reading a channel ends the whole update
                        // without changing the scale.
                        if (this.plot1.Channels[i].YAxis == plot1.YAxes[0] && m_yAutoAxis)
                        {
                            this.plot1.Channels[i].GetInViewMinMaxY(out curveMin, out curveMax);
                        }
                    }
                    catch
                    {
                        return;
                    }

                    if (curveMin < min)
                    {
                        min = curveMin;
                    }

                    if (curveMax > max)
                    {
                        max = curveMax;
                    }
                }

                // With automatic scaling, no value found leaves min at MaxValue, and the scale is
                // then left as it was.
                if (m_yAutoAxis && (min == double.MaxValue || double.IsInfinity(min)))
                {
                    return;
                }

                range = max - min;

                if (m_yAutoAxis)
                {
                    if (range > 0)
                    {

                        // Rounds the maximum up to the next multiple of half the power of ten of
                        // its leading digit. Example: 347 has three digits, so the step is 100;
                        // 347 rounds to 400 and, being below 350, comes down to 350. 360 stays at
                        // 400 because it is not below 350.
                        double oldMax = max;
                        //Get a base to round by
                        int padding = Math.Round(Math.Abs(max)).ToString("#").Length - 1;
                        double tmpMax = Math.Pow(10, padding);

                        //Round max up to nearest tmpMax
                        if (max % tmpMax != 0)
                        {
                            max = max - (max % tmpMax) + tmpMax;
                            if (oldMax < max - tmpMax / 2)
                            {
                                max -= tmpMax / 2;

                                if (oldMax < max - tmpMax / 2)
                                {
                                    max -= tmpMax / 2;
                                }
                            }
                        }

                        // A small positive minimum snaps to 0 when it is well below the maximum.
                        // Example: min 4 and max 350 give 4 × 2.5 = 10, which is less than 350, so
                        // the axis starts at 0; with min 12 the minimum is kept.
                        if (min > 0 && min < 10)
                        {
                            if (min * 2.5 < max)
                            {
                                min = 0;
                            }
                        }

                        plot1.YAxes[0].ScaleRange.SetMinMax(min, max);
                    }
                    else
                    {
                        // All visible values are equal, so a range of 10 is opened around them.
                        // Example: every value at 20 gives 0 to 30, and every value at -5 gives
                        // -15 to 10.
                        if (min > 0)
                        {
                            plot1.YAxes[0].ScaleRange.SetMinMax(0, min + 10);
                        }
                        else
                        {
                            plot1.YAxes[0].ScaleRange.SetMinMax(min - 10, 10);
                        }
                    }
                }

                // The overview's shared axis is scaled to the unrounded minimum and maximum of its
                // channels' in-view values, using the same rule for equal values as above.
                max = double.MinValue;
                min = double.MaxValue;
                for (int i = 0; i < this.plotSlide.Channels.Count; i++)
                {
                    try
                    {
                        this.plotSlide.Channels[i].GetInViewMinMaxY(out curveMin, out curveMax);
                        if (this.plotSlide.Channels[i].YAxis == plotSlide.YAxes[0] && m_yAutoAxis)
                        {
                            this.plotSlide.Channels[i].GetInViewMinMaxY(out curveMin, out curveMax);
                        }
                    }
                    catch
                    {
                        return;
                    }

                    if (curveMin < min)
                        min = curveMin;

                    if (curveMax > max)
                        max = curveMax;
                }

                // No value found, or an infinite minimum, leaves the overview scale unchanged.
                if (min != double.MaxValue && !double.IsInfinity(min))
                {
                    if (min != max)
                        plotSlide.YAxes[0].ScaleRange.SetMinMax(min, max);
                    else
                    {
                        if (min > 0)
                        {
                            plotSlide.YAxes[0].ScaleRange.SetMinMax(0, min + 10);
                        }
                        else
                        {
                            plotSlide.YAxes[0].ScaleRange.SetMinMax(min - 10, 10);
                        }
                    }
                }
            }
        }
            #endregion
        #endregion
        #endregion // #region Events

        #region Methods
            /// <summary>
            /// Used to make the y axis not so anal when scrolling
            /// OnlyUpdate when new val exceeds control min ou max variable
            /// 
            /// This also makes the y wider than it needs to be, but that's better that it having to update every time it's scrolled
            /// </summary>
            /// <param name="min"></param>
            /// <param name="max"></param>
            private void setYScale(double min, double max, CurveInfo curve)
            {
                // Same rounding as the shared axis, applied to both plots' own axis of one curve,
                // but with a single half-step. The digit count comes from Math.Round(max) without
                // the absolute value.
                double range = max - min;

                // Infinite limits, which can come from a channel with nothing in view, leave the
                // axis unchanged.
                if (double.IsInfinity(min) || double.IsInfinity(max)) { return; }

                if (range > 0)
                {
                    double oldMax = max;
                    //Get a base to round by
                    int padding = Math.Round(max).ToString().Length - 1;
                    // Example: max 73.2 rounds to 73, which has two digits, so the step is 10.
                    // 73.2 goes up to 80 and, being below 75, comes down to 75. A minimum of 3
                    // then snaps to 0, since 7.5 is less than 75.
                    double tmpMax = Math.Pow(10, padding);

                    //Round max up to nearest tmpMax
                    if (max % tmpMax != 0)
                    {
                        max = max - (max % tmpMax) + tmpMax;
                        if (oldMax < max - tmpMax / 2)
                        {
                            max -= tmpMax / 2;
                        }
                    }

                    if (min > 0 && min < 10)
                    {
                        if (min * 2.5 < max)
                        {
                            min = 0;
                        }
                    }
                    plot1.YAxes[curve.title + curve.id].ScaleRange.SetMinMax(min, max);
                    plotSlide.YAxes[curve.title + curve.id].ScaleRange.SetMinMax(min, max);
                }
                else
                {
                    // Equal values give 0 to min + 10 when positive and min − 10 to 10 otherwise;
                    // all values at 7 give 0 to 17.
                    if (min > 0)
                    {
                        plot1.YAxes[curve.title + curve.id].ScaleRange.SetMinMax(0, min + 10);
                        plotSlide.YAxes[curve.title + curve.id].ScaleRange.SetMinMax(0, min + 10);
                    }
                    else
                    {
                        plot1.YAxes[curve.title + curve.id].ScaleRange.SetMinMax(min - 10, 10);
                        plotSlide.YAxes[curve.title + curve.id].ScaleRange.SetMinMax(min - 10, 10);
                    }
                }
            }

            #region Printing

            /// <summary>
            /// The graph always takes part in printing and needs exactly one page, as pagesNeeded
            /// returns.
            /// </summary>
            public override bool supportsPrint
            {
                get
                {
                    return true;
                }
            }

            public override int pagesNeeded(PrintPageEventArgs args, float headerHeight, float footerHeight)
            {
                return 1;
            }

            /// <summary>
            /// Prints the widget header, then plot1 as a metafile scaled to fit under it. The plot
            /// is rendered with a white background and its own colour is restored before EndUpdate,
            /// so the screen does not show the change. The method always returns false.
            /// </summary>
            public override bool print(int page, PrintPageEventArgs args, float headerHeight, float footerHeight)
            {

                // y is the current vertical location (after header)
                float y = args.MarginBounds.Top + headerHeight;

                // headers are drawn from the left margin
                float x = args.MarginBounds.Left;

                // print our header
                float headerOffset = printWidgetHeader(args.Graphics, y, x, args.MarginBounds.Width, false);

                // update y to after the header
                y += headerOffset;

                // draw the grid to a metafile on a white background
                plot1.BeginUpdate();
                // setGraphColorFrom(White) alone would end the gradient at 212,212,212, because
                // 255 / 1.2 is truncated to 212. The stop colour is therefore forced to pure
                // white.
                this.setGraphColorFrom(Color.White);
                this.plot1.Background.GradientStopColor = Color.White;

                
                // The metafile is captured while the white colours are in effect; the next lines
                // restore the widget's own background colour.
                Metafile img = plot1.GetMetaFile();

                this.setGraphColorFrom(this.m_GraphColor);
                plot1.EndUpdate();

                
                // calculate aspect to fit into page
                int w = img.Width;
                // Fits the image while keeping its aspect ratio, first to the margin width and
                // then to the height left below the header. Example: an 800 × 400 image with a
                // 600-pixel margin becomes 600 × 300; if only 250 pixels of height remain, it
                // becomes 500 × 250.
                int h = img.Height;
                float mSpaceAspect = (float)w / (float)h;
                if (args.MarginBounds.Width < w)
                {
                    w = args.MarginBounds.Width;
                    h = (int)(w / mSpaceAspect);
                }
                if (args.MarginBounds.Height - y < h)
                {
                    h = args.MarginBounds.Height - (int)y;
                    w = (int)(h * mSpaceAspect);
                }

                // draw grid image
                args.Graphics.DrawImage(img, x, y, w, h);

                return false;
            }

            #endregion

        #region Overrides


        /// <summary>
        /// When the widget is selected in edit mode, the shared graph ribbon is loaded with this
        /// widget's state. The combo is rebuilt from m_curves, the previous index is kept if it
        /// still exists, otherwise the first curve is selected, and the swatches and curve controls
        /// are refreshed. The Y controls then show the shared axis or the selected curve's own
        /// limits.
        /// </summary>
        public override void select(bool sel)
        {
            base.select(sel);

            if (m_editMode)
            {
                if (MainForm.app.ribbonTabGraph != null) { MainForm.app.ribbonTabGraph.Visible = sel; }

                if (sel)
                {

                    // Thread.BeginCriticalRegion marks the ribbon rebuild as a critical region for
                    // the host; EndCriticalRegion below closes it on every path through this
                    // block.
                    System.Threading.Thread.BeginCriticalRegion();

                    // attempt to reset the gui to return properties of the last one selected.
                    MainForm.app.checkViewLegend.Checked = m_ViewLegend;

                    int selectedBefore = MainForm.app.comboGraphObj.SelectedIndex;

                    MainForm.app.comboGraphObj.Items.Clear();

                    if (this.m_curves.Count > 0)
                        MainForm.app.butDelGraphObj.Enabled = true;
                    else
                        MainForm.app.butDelGraphObj.Enabled = false;

                    foreach (CurveInfo ci in m_curves)
                    {
                        comboItem item = new comboItem(Util.formatObjItem(ci.elm, Util.dataSource2BrowsePane(ci.elm.src)), ci);
                        MainForm.app.comboGraphObj.Items.Add(item);
                    }
                    // The combo index from before the rebuild is reused only if the new list is
                    // long enough. Otherwise the first curve is selected, and an empty list keeps
                    // no selection.
                    if (MainForm.app.comboGraphObj.Items.Count > selectedBefore && selectedBefore != -1)
                    {
                        MainForm.app.comboGraphObj.SelectedIndex = selectedBefore;
                    }
                    else if (MainForm.app.comboGraphObj.Items.Count >= 1)
                    {
                        MainForm.app.comboGraphObj.SelectedIndex = 0;
                    }

                    // Called directly with null arguments so that the ribbon shows the selected
                    // curve's settings, or the neutral defaults when nothing is selected, even if
                    // the selection index did not change.
                    this.setColorButtonsColors(m_GraphColor, Color.Empty);

                    //Update settings if no item is selected
                    this.comboGraphObj_SelectedIndexChanged(null, null);

                    // checkOwnAxis was just set from the selected curve, so this picks between the
                    // shared-axis settings and that curve's own limits.
                    if (MainForm.app.checkOwnAxis.Checked == false)
                    {
                        MainForm.app.numericMaxY.Value = (decimal)m_yMaximum;
                        MainForm.app.numericMinY.Value = (decimal)m_yMinimum;
                        MainForm.app.checkAutoAdjustY.Checked = m_yAutoAxis;
                    }
                    else if (MainForm.app.comboGraphObj.SelectedItem != null)
                    {
                        CurveInfo curve = (CurveInfo)((comboItem)MainForm.app.comboGraphObj.SelectedItem).Value;
                        if (curve != null)
                        {
                            MainForm.app.numericMaxY.Value = (decimal)curve.yMaximum;
                            MainForm.app.numericMinY.Value = (decimal)curve.yMinimum;
                            MainForm.app.checkAutoAdjustY.Checked = curve.yAutoAxis;
                        }
                    }
                    

                    System.Threading.Thread.EndCriticalRegion();

                    this.enableControls();
                }
            }
        }

        /// <summary>
        /// The X spans can only be set after the base setup has placed the widget.
        /// </summary>
        public override void setup(WidgetContainer container, APPTHEME theme)
        {
            base.setup(container, theme);

            this.setViewSpan();
        }

        /// <summary>
        /// Attaches the ribbon handlers when this widget's ribbon becomes active and detaches them
        /// otherwise. Removal with a new delegate works because delegates for the same method and
        /// target compare equal. Every handler added in one branch must be removed in the other, or
        /// deselected widgets keep reacting to the shared ribbon.
        /// </summary>
        internal override void setupRibbon(bool selected)
        {
            base.setupRibbon(selected);

            if (selected)
            {
                //need to be careful as timespan defaults to zero, which is invalid
                MainForm.app.timeSpanCurve.MaxValue = TimeSpan.MaxValue;
                // The extremes allow negative curve offsets, which updateTitle shows with a
                // leading '-'.
                MainForm.app.timeSpanCurve.MinValue = TimeSpan.MinValue;

                MainForm.app.timeSpanGraph.Value = this.m_GraphViewSpan;
                MainForm.app.checkViewLegend.Checked = this.m_ViewLegend;


                MainForm.app.butDelGraphObj.Click += new EventHandler(this.butDelGraphObj_Click);
                MainForm.app.comboGraphObj.Click += new EventHandler(this.comboGraphObj_Click);
                MainForm.app.comboGraphObj.SelectedIndexChanged += new EventHandler(this.comboGraphObj_SelectedIndexChanged);
                MainForm.app.butAddGraphObj.Click += new EventHandler(this.butAddGraphObj_Click);
                MainForm.app.timeSpanGraph.ValueChanged += new EventHandler(this.timeSpanGraph_ValueChanged);

                MainForm.app.timeSpanCurve.ValueChanged += new EventHandler(this.timeSpanCurve_ValueChanged);
                MainForm.app.colorGraphLine.SelectedColorChanged += new EventHandler(this.colorGraphLine_SelectedColorChanged);
                MainForm.app.colorPickerGraph.SelectedColorChanged += new EventHandler(this.colorPickerGraph_SelectedColorChanged);
                MainForm.app.checkViewLegend.Click += new EventHandler(this.checkViewLegend_Click);

                MainForm.app.numCurveWidth.ValueChanged += new EventHandler(this.numCurveWidth_ValueChanged);
                MainForm.app.numericValOffset.ValueChanged += new EventHandler(this.numericValOffset_ValueChanged);
                MainForm.app.checkOwnAxis.CheckedChanged += new CheckBoxChangeEventHandler(checkOwnAxis_CheckedChanged);
                MainForm.app.btnCurveSolid.Click += new EventHandler(btnCurveStyle_Click);
                MainForm.app.btnCurveDash.Click += new EventHandler(this.btnCurveStyle_Click);
                MainForm.app.btnCurveDot.Click += new EventHandler(this.btnCurveStyle_Click);
                MainForm.app.btnCurveDashDot.Click += new EventHandler(this.btnCurveStyle_Click);
                MainForm.app.btnCurveDashDotDot.Click += new EventHandler(this.btnCurveStyle_Click);

                MainForm.app.checkAutoAdjustY.CheckedChanged += new CheckBoxChangeEventHandler(this.checkAutoAdjustY_CheckedChanged);
                MainForm.app.numericMaxY.ValueChanged += new EventHandler(this.numericMaxY_ValueChanged);
                MainForm.app.numericMinY.ValueChanged += new EventHandler(this.numericMinY_ValueChanged);


                // Any change of the ribbon's date, time or live-mode setting resizes the overview
                // span through timeChangedEvent.
                MainForm.app.dtpStartDate.ValueChanged += new EventHandler(timeChangedEvent);
                MainForm.app.dtpStartTime.ValueChanged += new EventHandler(timeChangedEvent);
                MainForm.app.dtpEndDate.ValueChanged += new EventHandler(timeChangedEvent);
                MainForm.app.dtpEndTime.ValueChanged += new EventHandler(timeChangedEvent);

                MainForm.app.checkUTC.CheckedChanged += new CheckBoxChangeEventHandler(this.checkUTC_CheckedChanged);
                MainForm.app.checkNow.CheckedChanged += new CheckBoxChangeEventHandler(this.timeChangedEvent);


            }
            else
            {
                MainForm.app.butDelGraphObj.Click -= new EventHandler(this.butDelGraphObj_Click);
                MainForm.app.comboGraphObj.Click -= new EventHandler(this.comboGraphObj_Click);
                MainForm.app.butAddGraphObj.Click -= new EventHandler(this.butAddGraphObj_Click);
                MainForm.app.comboGraphObj.SelectedIndexChanged -= new EventHandler(this.comboGraphObj_SelectedIndexChanged);
                MainForm.app.timeSpanGraph.ValueChanged -= new EventHandler(this.timeSpanGraph_ValueChanged);

                MainForm.app.timeSpanCurve.ValueChanged -= new EventHandler(this.timeSpanCurve_ValueChanged);
                MainForm.app.colorGraphLine.SelectedColorChanged -= new EventHandler(this.colorGraphLine_SelectedColorChanged);
                MainForm.app.colorPickerGraph.SelectedColorChanged -= new EventHandler(this.colorPickerGraph_SelectedColorChanged);
                MainForm.app.checkViewLegend.Click -= new EventHandler(this.checkViewLegend_Click);

                MainForm.app.numCurveWidth.ValueChanged -= new EventHandler(this.numCurveWidth_ValueChanged);
                MainForm.app.numericValOffset.ValueChanged -= new EventHandler(this.numericValOffset_ValueChanged);
                MainForm.app.checkOwnAxis.CheckedChanged -= new CheckBoxChangeEventHandler(checkOwnAxis_CheckedChanged);
                MainForm.app.btnCurveSolid.Click -= new EventHandler(btnCurveStyle_Click);
                MainForm.app.btnCurveDot.Click -= new EventHandler(btnCurveStyle_Click);
                MainForm.app.btnCurveDash.Click -= new EventHandler(btnCurveStyle_Click);
                MainForm.app.btnCurveDashDot.Click -= new EventHandler(btnCurveStyle_Click);
                MainForm.app.btnCurveDashDotDot.Click -= new EventHandler(btnCurveStyle_Click);

                MainForm.app.checkAutoAdjustY.CheckedChanged -= new CheckBoxChangeEventHandler(this.checkAutoAdjustY_CheckedChanged);
                MainForm.app.numericMaxY.ValueChanged -= new EventHandler(this.numericMaxY_ValueChanged);
                MainForm.app.numericMinY.ValueChanged -= new EventHandler(this.numericMinY_ValueChanged);

                MainForm.app.dtpStartDate.ValueChanged -= new EventHandler(this.timeChangedEvent);
                MainForm.app.dtpStartTime.ValueChanged -= new EventHandler(this.timeChangedEvent);
                MainForm.app.dtpEndDate.ValueChanged -= new EventHandler(this.timeChangedEvent);
                MainForm.app.dtpEndTime.ValueChanged -= new EventHandler(this.timeChangedEvent);

                MainForm.app.checkUTC.CheckedChanged -= new CheckBoxChangeEventHandler(this.checkUTC_CheckedChanged);
                MainForm.app.checkNow.CheckedChanged -= new CheckBoxChangeEventHandler(this.timeChangedEvent);
                
            }
        }

        /// <summary>
        /// Recomputes both spans from the current ribbon dates.
        /// </summary>
        private void timeChangedEvent(object sender, EventArgs e)
        {
            this.setViewSpan();
        }

        /// <summary>
        /// Switches the X labels between local time and UTC; the data is not reloaded.
        /// </summary>
        private void checkUTC_CheckedChanged(object sender, EventArgs e)
        {
            this.UTCTime = MainForm.app.checkUTC.Checked;
        }
        #endregion

        #region Ribbon events
        /// <summary>
        /// Applies a new value offset to the selected curve and redraws only that curve. The
        /// decimal is cast to int, so fractions are dropped before the comparison. The handler is
        /// ignored during a redraw, such as one triggered when the combo selection sets this
        /// control from code.
        /// </summary>
        private void numericValOffset_ValueChanged(object sender, EventArgs e)
        {
            if (MainForm.app.comboGraphObj.SelectedItem != null && !this.m_GraphUpdating)
            {
                comboItem item = (comboItem)MainForm.app.comboGraphObj.SelectedItem;
                CurveInfo ci = (CurveInfo)item.Value;
                if (ci.valueOffset != (int)MainForm.app.numericValOffset.Value)
                {
                    ci.valueOffset = (int)MainForm.app.numericValOffset.Value;
                    this.updateThisGraph(ci);
                    this.setDirty();
                }
            }
        }

        /// <summary>
        /// Stores the new width and applies it to the plot1 channel; the cast depends on the curve
        /// type, so digital curves use their differential channel. The overview channel is not
        /// changed.
        /// </summary>
        private void numCurveWidth_ValueChanged(object sender, EventArgs e)
        {
            if (MainForm.app.comboGraphObj.SelectedItem != null)
            {
                comboItem item = (comboItem)MainForm.app.comboGraphObj.SelectedItem;
                CurveInfo ci = (CurveInfo)item.Value;
                if (ci.width != (int)MainForm.app.numCurveWidth.Value)
                {
                    ci.width = (int)MainForm.app.numCurveWidth.Value;
                    if (ci.isDigital)
                    {
                        PlotChannelDifferential c = (PlotChannelDifferential)this.plot1.Channels[ci.id.ToString()];
                        c.Trace.Thickness = ci.width;
                    }
                    else
                    {
                        PlotChannelTrace c = (PlotChannelTrace)this.plot1.Channels[ci.id.ToString()];
                        c.Trace.Thickness = ci.width;
                    }
                    this.setDirty();
                }
            }
        }

        /// <summary>
        /// The channel's runtime type decides between a line trace and a differential channel. The
        /// style belonging to the clicked button is applied, then copied back into the curve, and
        /// that button's image is shown as the current style.
        /// </summary>
        private void btnCurveStyle_Click(object sender, EventArgs e)
        {
            if (MainForm.app.comboGraphObj.SelectedItem != null)
            {
                comboItem item = (comboItem)MainForm.app.comboGraphObj.SelectedItem;
                CurveInfo ci = (CurveInfo)item.Value;
                string id = ci.id.ToString();
                object channel = this.plot1.Channels[id];

                if (channel.GetType() == typeof(PlotChannelTrace))
                {
                    PlotChannelTrace c = (PlotChannelTrace)this.plot1.Channels[ci.id.ToString()];
                    if (sender.Equals(MainForm.app.btnCurveSolid))
                        c.Trace.Style = PlotPenStyle.Solid;
                    else if (sender.Equals(MainForm.app.btnCurveDash))
                        c.Trace.Style = PlotPenStyle.Dash;
                    else if (sender.Equals(MainForm.app.btnCurveDot))
                        c.Trace.Style = PlotPenStyle.Dot;
                    else if (sender.Equals(MainForm.app.btnCurveDashDot))
                        c.Trace.Style = PlotPenStyle.DashDot;
                    else if (sender.Equals(MainForm.app.btnCurveDashDotDot))
                        c.Trace.Style = PlotPenStyle.DashDotDot;

                    ci.lineStyle = c.Trace.Style;
                }
                else
                {
                    PlotChannelDifferential c = (PlotChannelDifferential)this.plot1.Channels[ci.id.ToString()];
                    if (sender.Equals(MainForm.app.btnCurveSolid))
                        c.Trace.Style = PlotPenStyle.Solid;
                    else if (sender.Equals(MainForm.app.btnCurveDash))
                        c.Trace.Style = PlotPenStyle.Dash;
                    else if (sender.Equals(MainForm.app.btnCurveDot))
                        c.Trace.Style = PlotPenStyle.Dot;
                    else if (sender.Equals(MainForm.app.btnCurveDashDot))
                        c.Trace.Style = PlotPenStyle.DashDot;
                    else if (sender.Equals(MainForm.app.btnCurveDashDotDot))
                        c.Trace.Style = PlotPenStyle.DashDotDot;

                    ci.lineStyle = c.Trace.Style;
                }

                MainForm.app.btnCurveStyleSelected.Image = ((ButtonItem)sender).Image;
                this.setDirty();
            }
        }

        /// <summary>
        /// The legend's visibility is stored in m_ViewLegend so that it is saved and restored with
        /// the widget.
        /// </summary>
        private void checkViewLegend_Click(object sender, EventArgs e)
        {
            this.m_ViewLegend = MainForm.app.checkViewLegend.Checked;
            this.plot1.Legends[0].Visible = this.m_ViewLegend;
        }

        /// <summary>
        /// Loads the selected curve's settings into the ribbon controls: offsets, width, own-axis
        /// flag, Y limits and style image. Setting these controls raises their own handlers. The
        /// offset handlers find the values already equal and change nothing, while
        /// checkOwnAxis_CheckedChanged ignores changes made by code.
        /// </summary>
        private void comboGraphObj_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (MainForm.app.comboGraphObj.SelectedItem != null)
            {
                comboItem item = (comboItem)MainForm.app.comboGraphObj.SelectedItem;
                CurveInfo curve = (CurveInfo)item.Value;

                MainForm.app.timeSpanCurve.Value = curve.offset;
                MainForm.app.numericValOffset.Value = (decimal)curve.valueOffset;

                MainForm.app.numCurveWidth.Value = (decimal)curve.width;
                MainForm.app.checkOwnAxis.Checked = curve.onOwnAxis;

                if (!curve.onOwnAxis)
                {
                    MainForm.app.numericMaxY.Value = (decimal)m_yMaximum;
                    MainForm.app.numericMinY.Value = (decimal)m_yMinimum;
                    MainForm.app.checkAutoAdjustY.Checked = m_yAutoAxis;
                }
                else
                {
                    MainForm.app.numericMaxY.Value = (decimal)curve.yMaximum;
                    MainForm.app.numericMinY.Value = (decimal)curve.yMinimum;
                    MainForm.app.checkAutoAdjustY.Checked = curve.yAutoAxis;
                }

                if (curve.lineStyle == PlotPenStyle.Solid) MainForm.app.btnCurveStyleSelected.Image = MainForm.app.btnCurveSolid.Image;
                else if (curve.lineStyle == PlotPenStyle.Dash) MainForm.app.btnCurveStyleSelected.Image = MainForm.app.btnCurveDash.Image;
                else if (curve.lineStyle == PlotPenStyle.Dot) MainForm.app.btnCurveStyleSelected.Image = MainForm.app.btnCurveDot.Image;
                else if (curve.lineStyle == PlotPenStyle.DashDot) MainForm.app.btnCurveStyleSelected.Image = MainForm.app.btnCurveDashDot.Image;
                else if (curve.lineStyle == PlotPenStyle.DashDotDot) MainForm.app.btnCurveStyleSelected.Image = MainForm.app.btnCurveDashDotDot.Image;
                
                this.setColorButtonsColors(Color.Empty, curve.color);
            }
            else
            {
                // No selection: the curve controls are reset to neutral values, and the Y controls
                // keep what they show.
                MainForm.app.timeSpanCurve.Value = TimeSpan.Zero;
                MainForm.app.numCurveWidth.Value = 1;
                MainForm.app.numericValOffset.Value = 0;
                MainForm.app.checkOwnAxis.Checked = false;
                MainForm.app.btnCurveStyleSelected.Image = MainForm.app.btnCurveSolid.Image;
            }
        }

        /// <summary>
        /// Deleting a curve and choosing its own axis both need a selected curve.
        /// </summary>
        private void enableControls()
        {
            MainForm.app.butDelGraphObj.Enabled = MainForm.app.comboGraphObj.SelectedIndex >= 0;
            MainForm.app.checkOwnAxis.Enabled = MainForm.app.comboGraphObj.SelectedIndex >= 0;
        }

        /// <summary>
        /// Removes the curve and its two channels; its own Y axes are removed separately by the
        /// caller. The method always returns true.
        /// </summary>
        private bool removeElm(CurveInfo ci)
        {
            this.m_curves.Remove(ci);
            this.removeChannel(ci);
            return true;
        }

        /// <summary>
        /// Stores the new main span, resizes both X axes and marks the layout as changed.
        /// </summary>
        private void timeSpanGraph_ValueChanged(object sender, EventArgs e)
        {
            this.m_GraphViewSpan = MainForm.app.timeSpanGraph.Value;
            this.setViewSpan();
            this.setDirty();
        }

        /// <summary>
        /// Shifts the selected curve in time and redraws only that curve; updateTitle adds the new
        /// offset to its legend title. The handler is ignored during a redraw.
        /// </summary>
        private void timeSpanCurve_ValueChanged(object sender, EventArgs e)
        {
            if (MainForm.app.comboGraphObj.SelectedItem != null && !this.m_GraphUpdating)
            {
                comboItem item = (comboItem)MainForm.app.comboGraphObj.SelectedItem;
                CurveInfo ci = (CurveInfo)item.Value;
                if (ci.offset != MainForm.app.timeSpanCurve.Value)
                {
                    ci.offset = MainForm.app.timeSpanCurve.Value;
                    this.updateThisGraph(ci);
                    this.setDirty();
                }
            }
        }

        /// <summary>
        /// Deletes the selected curve with its channels, its own axes if any, and its combo item,
        /// then selects the first remaining curve. The full redraw runs even when nothing was
        /// selected.
        /// </summary>
        private void butDelGraphObj_Click(object sender, EventArgs e)
        {
            if (MainForm.app.comboGraphObj.SelectedItem != null)
            {
                comboItem item = (comboItem)MainForm.app.comboGraphObj.SelectedItem;
                CurveInfo ci = (CurveInfo)item.Value;
                this.removeElm(ci);
                if (ci.onOwnAxis)
                {
                    this.removeYAxis(ci);
                }
                MainForm.app.comboGraphObj.Items.Remove(MainForm.app.comboGraphObj.SelectedItem);
                if (MainForm.app.comboGraphObj.Items.Count > 0)
                {
                    MainForm.app.comboGraphObj.SelectedIndex = 0;
                }
            }
            this.updateGraphs();
            this.setDirty();
            this.enableControls();
        }

        /// <summary>
        /// Recolours the selected curve in both plots and on its own plot1 axis, if it has one. The
        /// overview fill uses alpha 160 to 80 here, compared with 130 to 60 when the channel is
        /// created.
        /// </summary>
        private void colorGraphLine_SelectedColorChanged(object sender, EventArgs e)
        {
            if (MainForm.app.comboGraphObj.SelectedItem != null)
            {
                comboItem item = (comboItem)MainForm.app.comboGraphObj.SelectedItem;
                CurveInfo ci = (CurveInfo)item.Value;
                Color tmpColor = MainForm.app.colorGraphLine.SelectedColor;
                ci.color = tmpColor;
                this.plot1.Channels[ci.id.ToString()].Color = tmpColor;
                this.plotSlide.Channels[ci.id.ToString()].Color = tmpColor;

                if (ci.onOwnAxis)
                {
                    this.plot1.YAxes[ci.title + ci.id].Color = tmpColor;
                }

                PlotChannelFill chan = (PlotChannelFill)this.plotSlide.Channels[ci.id.ToString()];
                chan.Fill.Brush.GradientStartColor = Color.FromArgb(160, tmpColor);
                chan.Fill.Brush.GradientStopColor = Color.FromArgb(80, tmpColor);
                chan.Color = tmpColor;
                chan.Fill.Brush.SolidColor = tmpColor;

                this.setDirty();
                this.setColorButtonsColors(Color.Empty, MainForm.app.colorGraphLine.SelectedColor);
            }
        }

        /// <summary>
        /// Applies the new background colour to both plots and repaints the background swatch.
        /// </summary>
        private void colorPickerGraph_SelectedColorChanged(object sender, EventArgs e)
        {
            this.m_GraphColor = MainForm.app.colorPickerGraph.SelectedColor;

            this.setGraphColorFrom(m_GraphColor);

            this.setDirty();

            this.setColorButtonsColors(m_GraphColor, Color.Empty);
        }

        private void comboGraphObj_Click(object sender, EventArgs e)
        {
            this.enableControls();
        }

        #endregion

        #region Widget Browser events
        /// <summary>
        /// Adds a curve chosen in the object browser. The steps are ordered so that the data can be
        /// drawn: colour from the palette matching the background, offsets and width from the
        /// ribbon, digital when the element type is MDIG, then a fresh id. Next come the channels,
        /// loading, drawing and layout, and finally Y scaling and selection of the new combo entry.
        /// </summary>
        private void butAddGraphObj_Click(object sender, EventArgs e)
        {
            ObjBrowseDlg o = new ObjBrowseDlg(this.m_conf, this.m_dbg, m_browserType);

            if (System.Windows.Forms.DialogResult.OK == o.ShowDialog())
            {
                Element elm = this.m_conf.Felms[o.selection.oan];
                ELMSELITEM es = new ELMSELITEM(elm, (int)o.selection.atom, o.selection.dr, o.dataSource);
                CurveInfo ci = new CurveInfo();
                // Example: on the default black background, brightness 0 selects colorsLight; with
                // two curves present the index is 3 % 7 = 3, which gives light green.
                if (this.m_GraphColor.GetBrightness() > 0.45)
                {
                    ci.color = Color.FromArgb(colorsDark[(this.m_curves.Count + 1) % colorsDark.Length]);
                }
                else
                {
                    ci.color = Color.FromArgb(colorsLight[(this.m_curves.Count + 1) % colorsLight.Length]);
                }

                ci.title = es.e.name;

                ci.offset = MainForm.app.timeSpanCurve.Value;
                ci.valueOffset = (int)MainForm.app.numericValOffset.Value;

                ci.width = (int)MainForm.app.numCurveWidth.Value;
                ci.onOwnAxis = MainForm.app.checkOwnAxis.Checked;

                if (es.e.type == ETYPE.MDIG)
                {
                    ci.isDigital = true;
                }
                else
                {
                    ci.isDigital = false;
                }

                ci.id = this.m_NextCurveId++;
                ci.elm = es;

                // The curve must be in m_curves and own channels before getThisData and
                // updateThisGraph run; updateThisGraph clears and fills the channels by id.
                this.m_curves.Add(ci);
                this.addChannel(ci);
                this.getThisData(ci);
                this.updateThisGraph(ci);
                
                // Layout is recalculated before updateYAxis so that the in-view minimum and
                // maximum reflect the new curve.
                this.plot1.PerformLayout();
                this.plot1.ReCalcLayout();
                updateYAxis();

                comboItem item = new comboItem(Util.formatObjItem(es, BROWSEPANE.LOG), ci);
                int newIndex = MainForm.app.comboGraphObj.Items.Add(item);
                MainForm.app.comboGraphObj.SelectedIndex = newIndex;
                this.setDirty();
                this.enableControls();
            }
        }
        #endregion

        #region Drag-Drop events
        /// <summary>
        /// A copy effect is offered only in edit mode, and only for data in the object browser's
        /// clipboard format.
        /// </summary>
        private void WidgetGraph_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = (m_editMode && ClipFmt_ObjBrowse.isFmtSupported(e)) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        /// <summary>
        /// Adds one curve per dragged item. Each item starts as a log selection, which acceptDrop
        /// turns into BCL history with the element's first enabled reduction. Colour, offsets and
        /// width come from the current ribbon values, so all dropped curves share one colour. The
        /// last added curve ends up selected in the combo.
        /// </summary>
        private void WidgetGraph_DragDrop(object sender, DragEventArgs e)
        {
            OBJBROWSE_DRAGHEAD dh = ClipFmt_ObjBrowse.getData(e);
            if (dh != null)
            {
                foreach (OBJBROWSE_DRAGITEM item in dh.items)
                {
                    Element elm = this.m_conf.Felms[item.oan];
                    ELMSELITEM es = new ELMSELITEM(elm, item.itableIx, (DR) item.reduction, DATASOURCE.LOG);
                    acceptDrop(es);
                    CurveInfo ci = new CurveInfo();
                    ci.color = MainForm.app.colorGraphLine.SelectedColor;
                    ci.title = es.e.name;
                    ci.offset = MainForm.app.timeSpanCurve.Value;
                    ci.width = (int)MainForm.app.numCurveWidth.Value;
                    ci.valueOffset = (double)MainForm.app.numericValOffset.Value;
                    ci.elm = es;
                    ci.id = this.m_NextCurveId++;

                    if (es.e.type == ETYPE.MDIG)
                    {
                        ci.isDigital = true;
                    }
                    else
                    {
                        ci.isDigital = false;
                    }

                    this.m_curves.Add(ci);
                    this.addChannel(ci);
                    this.getThisData(ci);
                    this.updateThisGraph(ci);
                    this.plot1.PerformLayout();
                    updateYAxis();

                    comboItem comboit = new comboItem(Util.formatObjItem(es, BROWSEPANE.LOG), ci);
                    int newIndex = MainForm.app.comboGraphObj.Items.Add(comboit);
                    MainForm.app.comboGraphObj.SelectedIndex = newIndex;
                }
            }
            this.enableControls();
            this.setDirty();
        }
        #endregion

        #region Deserialization
        /// <summary>
        /// Derives the plot colours from the background colour. A lighter shade is made by adding
        /// 50 to each channel, capped at 255, and a darker one by dividing by 1.2. Bright
        /// backgrounds, with brightness above 0.45, get black text and darker grid lines; dark ones
        /// get white text and grid lines in the lighter shade. Example: 40,40,40 has brightness
        /// about 0.16, so the grid is 90,90,90 and the gradient runs from 90,90,90 to 33,33,33.
        /// </summary>
        private void setGraphColorFrom(Color color)
        {
            Color tcolor = color;
            int boost = 50;
            int r;
            if (tcolor.R + boost < 255)
            { r = tcolor.R + boost; }
            else { r = 255; }
            int g;
            if (tcolor.G + boost < 255)
            { g = tcolor.G + boost; }
            else { g = 255; }
            int b;
            if (tcolor.B + boost < 255)
            { b = tcolor.B + boost; }
            else { b = 255; }
            tcolor = Color.FromArgb(r, g, b);

            float brightness = color.GetBrightness();
            if (brightness > 0.45)
            {
                this.plot1.ForeColor = Color.Black;
                this.plot1.XAxes[0].Color = Color.Black;

                this.plot1.DefaultGridLineColor = Color.FromArgb((int)(color.R / 1.2), (int)(color.G / 1.2), (int)(color.B / 1.2));
                this.plotSlide.DefaultGridLineColor = Color.FromArgb((int)(color.R / 1.2), (int)(color.G / 1.2), (int)(color.B / 1.2));
            }
            else
            {
                this.plot1.ForeColor = Color.White;
                this.plot1.XAxes[0].Color = Color.White;

                this.plot1.DefaultGridLineColor = tcolor;
                this.plotSlide.DefaultGridLineColor = tcolor;
            }

            this.plot1.BackColor = color;
            this.plot1.Background.GradientStartColor = tcolor;
            this.plot1.Background.GradientStopColor = Color.FromArgb((int)(color.R / 1.2), (int)(color.G / 1.2), (int)(color.B / 1.2));

            this.plotSlide.BackColor = color;
        }
        #endregion

        /// <summary>
        /// Counts a move of the main plot as user activity, which holds off auto-scrolling for 30
        /// seconds.
        /// </summary>
        private void plot1_Move(object sender, EventArgs e)
        {
            m_lastGraphMouseMove = DateTime.Now;
        }

        /// <summary>
        /// Puts the selected curve on its own Y axis or back on the shared one, in both plots, and
        /// shows the matching limits. Changes made by code, such as when
        /// comboGraphObj_SelectedIndexChanged loads a curve, leave the method at once, so loading a
        /// curve never creates or removes axes. With no curve selected, only the Y rescale and the
        /// dirty mark run.
        /// </summary>
        private void checkOwnAxis_CheckedChanged(object sender, EventArgs e)
        {
            if (MainForm.app.comboGraphObj.SelectedItem != null)
            {
                if (e.GetType() == typeof(DevComponents.DotNetBar.CheckBoxChangeEventArgs))
                {
                    if ((e as DevComponents.DotNetBar.CheckBoxChangeEventArgs).EventSource == eEventSource.Code)
                    {
                        return;
                    }
                }

                comboItem item = (comboItem)MainForm.app.comboGraphObj.SelectedItem;
                CurveInfo ci = (CurveInfo)item.Value;
                ci.onOwnAxis = MainForm.app.checkOwnAxis.Checked;

                // A new axis is made in each plot; on plotSlide it is hidden. The ribbon then
                // shows the curve's own limits.
                if (ci.onOwnAxis)
                {
                    plot1.Channels[ci.id.ToString()].YAxisName = this.createYAxis(ci, this.plot1);
                    plotSlide.Channels[ci.id.ToString()].YAxisName = this.createYAxis(ci, this.plotSlide);

                    MainForm.app.numericMinY.Value = (decimal)ci.yMinimum;
                    MainForm.app.numericMaxY.Value = (decimal)ci.yMaximum;
                }
                else
                {
                    plot1.Channels[ci.id.ToString()].YAxisName = this.plot1.YAxes[0].Name;
                    plotSlide.Channels[ci.id.ToString()].YAxisName = this.plotSlide.YAxes[0].Name;
                    removeYAxis(ci);

                    MainForm.app.numericMinY.Value = (decimal)m_yMinimum;
                    MainForm.app.numericMaxY.Value = (decimal)m_yMaximum;
                }
            }

            this.updateYAxis();
            this.setDirty();
        }

        /// <summary>
        /// The automatic Y setting goes to the shared axis or, when the own-axis box is checked, to
        /// the selected curve. The manual limit fields are enabled only while automatic scaling is
        /// off.
        /// </summary>
        private void checkAutoAdjustY_CheckedChanged(object sender, EventArgs e)
        {
            if (!MainForm.app.checkOwnAxis.Checked)
            {
                this.m_yAutoAxis = MainForm.app.checkAutoAdjustY.Checked;
            }
            else
            {
                CurveInfo curve = (CurveInfo)((comboItem)MainForm.app.comboGraphObj.SelectedItem).Value;
                if (curve != null)
                {
                    curve.yAutoAxis = MainForm.app.checkAutoAdjustY.Checked;
                }
            }

            MainForm.app.numericMaxY.Enabled = !MainForm.app.checkAutoAdjustY.Checked;
            MainForm.app.numericMinY.Enabled = !MainForm.app.checkAutoAdjustY.Checked;

            updateYAxis();

            this.setDirty();
        }

        /// <summary>
        /// Stores the new maximum on the shared axis or the selected curve, then keeps minimum
        /// below maximum. Example: max set to 5 while min is 10 moves min to 4. The min handler
        /// then sees 4 below 5 and changes nothing more.
        /// </summary>
        private void numericMaxY_ValueChanged(object sender, EventArgs e)
        {
            if (!MainForm.app.checkOwnAxis.Checked)
            {
                this.m_yMaximum = (double)MainForm.app.numericMaxY.Value;
            }
            else
            {
                CurveInfo curve = (CurveInfo)((comboItem)MainForm.app.comboGraphObj.SelectedItem).Value;
                if (curve != null)
                {
                    curve.yMaximum = (double)MainForm.app.numericMaxY.Value;
                }
            }

            if (MainForm.app.numericMaxY.Value <= MainForm.app.numericMinY.Value)
            {
                MainForm.app.numericMinY.Value = MainForm.app.numericMaxY.Value - 1;
            }

            this.updateYAxis();
            this.setDirty();
        }

        /// <summary>
        /// Mirror of the maximum handler: a minimum at or above the maximum pushes the maximum to
        /// minimum + 1, so min 10 with max 5 moves max to 11.
        /// </summary>
        private void numericMinY_ValueChanged(object sender, EventArgs e)
        {
            if (!MainForm.app.checkOwnAxis.Checked)
            {
                this.m_yMinimum = (double)MainForm.app.numericMinY.Value;
            }
            else
            {
                CurveInfo curve = (CurveInfo)((comboItem)MainForm.app.comboGraphObj.SelectedItem).Value;
                if (curve != null)
                {
                    curve.yMinimum = (double)MainForm.app.numericMinY.Value;
                }
            }

            if (MainForm.app.numericMinY.Value >= MainForm.app.numericMaxY.Value)
            {
                MainForm.app.numericMaxY.Value = MainForm.app.numericMinY.Value + 1;
            }

            this.updateYAxis();
            this.setDirty();
        }

        /// <summary>
        /// Newest X value over all plot1 channels, in days, with each curve's time offset taken off
        /// again. Example: a curve shifted by +2 h has 2/24 ≈ 0.083 days subtracted. Channels that
        /// throw when read are skipped, and the result is 0 when no value is above 0.
        /// </summary>
        private double getXMax()
        {
            double maxVal = 0, curVal = 0;
            for (int i = 0; i < this.plot1.Channels.Count; i++)
            {
                try
                {
                    curVal = this.plot1.Channels[i].XMax;
                }
                catch { continue; }

                // int.Parse relies on every plot1 channel being named by a curve id, as both
                // channel builders do.
                CurveInfo ci = this.getCurveById(int.Parse(this.plot1.Channels[i].Name));
                if (ci != null)
                {
                    curVal -= ci.offset.TotalDays;
                }
                if (curVal > maxVal)
                {
                    maxVal = curVal;
                }
            }
            return maxVal;
        }

        /// <summary>
        /// Moves the main view so that it ends at the newest data, unless the user interacted
        /// within the last 30 seconds or there are no channels. The Y scale is then recalculated
        /// for the new view.
        /// </summary>
        private void scrollToEnd()
        {
            if (this.allowAutoScroll()
                && this.plot1.Channels.Count > 0)
            {
                double maxVal = this.getXMax();

                if (maxVal > 0)
                {
                    this.plot1.XAxes[0].Min = maxVal - this.plot1.XAxes[0].Span;
                }
                this.Invalidate();
                updateYAxis();
            }
        }

        /// <summary>
        /// Linear search by id; returns null when no curve has it, which callers check.
        /// </summary>
        private CurveInfo getCurveById(int id)
        {
            foreach (CurveInfo ci in m_curves)
            {
                if (ci.id == id)
                {
                    return ci;
                }
            }
            return null;
        }
        
        /// <summary>
        /// Draws 16 × 16 swatches for the ribbon colour buttons; Color.Empty skips a swatch. The
        /// layers are white, the colour, a translucent grey diagonal gradient, the colour again one
        /// pixel further in, and two white highlight lines along the top and left. The bitmap
        /// becomes the button image, and the Graphics object is disposed afterwards.
        /// </summary>
        private void setColorButtonsColors(Color backColor, Color lineColor)
        {
            Rectangle r = new Rectangle(1, 1, 14, 14);

            if (backColor != Color.Empty)
            {
                Bitmap bmp = new Bitmap(16, 16);
                Graphics g = Graphics.FromImage(bmp);

                using (SolidBrush b = new SolidBrush(Color.White))
                {
                    g.FillRectangle(b, r);
                }

                using (SolidBrush b = new SolidBrush(backColor))
                {
                    g.FillRectangle(b, r);
                }

                // The gradient over the full 14-pixel square, with the colour drawn again one
                // pixel in, leaves a shaded one-pixel frame around the swatch.
                using (LinearGradientBrush b = new LinearGradientBrush(r, Color.FromArgb(130, 150, 150, 150), Color.FromArgb(130, 80, 80, 80), LinearGradientMode.ForwardDiagonal))
                {
                    g.FillRectangle(b, r);
                }

                // Shrinks the rectangle to 2,2 with a size of 12 × 12 for the inner fill; r is
                // shared, so the line-colour swatch later starts from the shrunk rectangle.
                r.Inflate(-1, -1);

                using (SolidBrush b = new SolidBrush(backColor))
                {
                    g.FillRectangle(b, r);
                }

                g.DrawLine(new Pen(Color.FromArgb(125, Color.White)), 3, 2, 13, 2);
                g.DrawLine(new Pen(Color.FromArgb(125, Color.White)), 2, 2, 2, 13);

                MainForm.app.colorPickerGraph.Image = bmp;
                g.Dispose();
            }

            if (lineColor != Color.Empty)
            {
                Bitmap bmp = new Bitmap(16, 16);
                Graphics g = Graphics.FromImage(bmp);

                using (SolidBrush b = new SolidBrush(Color.White))
                {
                    g.FillRectangle(b, r);
                }

                using (SolidBrush b = new SolidBrush(lineColor))
                {
                    g.FillRectangle(b, r);
                }

                using (LinearGradientBrush b = new LinearGradientBrush(r, Color.FromArgb(130, 150, 150, 150), Color.FromArgb(130, 80, 80, 80), LinearGradientMode.ForwardDiagonal))
                {
                    g.FillRectangle(b, r);
                }

                r.Inflate(-1, -1);

                using (SolidBrush b = new SolidBrush(lineColor))
                {
                    g.FillRectangle(b, r);
                }

                g.DrawLine(new Pen(Color.FromArgb(125, Color.White)), 3, 2, 13, 2);
                g.DrawLine(new Pen(Color.FromArgb(125, Color.White)), 2, 2, 2, 13);

                MainForm.app.colorGraphLine.Image = bmp;
                g.Dispose();
            }
        }

        /// <summary>
        /// Centres the main view on the clicked time, moves the marker there and sets the scrollbar
        /// from the click's position on the overview. m_Scrolling is set meanwhile, as in
        /// updateScrollbarPos, so hScrollBar_Scroll ignores the change. A value outside the
        /// scrollbar's range leaves the scrollbar where it is.
        /// </summary>
        private void plotSlide_Click(object sender, EventArgs e)
        {
            //Scroll to where the user clicked
            double val = plotSlide.XAxes[0].PixelsToValue((MouseEventArgs)e);
            double perc = this.plotSlide.XAxes[0].PixelsToPercent(((MouseEventArgs)e).X);

            plot1.XAxes[0].Min = val - plot1.XAxes[0].Span / 2;
            plotSlide.Annotations[0].X = val;

            int newVal = (int)((hScrollBar.Maximum - hScrollBar.Minimum) * perc + hScrollBar.Minimum);
            m_Scrolling = true;
            if (newVal <= hScrollBar.Maximum && newVal >= hScrollBar.Minimum)
            {
                hScrollBar.Value = newVal;
            }

            m_Scrolling = false;
        }

        #endregion

        /// <summary>
        /// Disposes the components container, which holds the timer, before the base class releases
        /// the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated methods

        /// <summary>
        /// Controls created in InitializeComponent. plot1 is public while the overview, its panel,
        /// the scrollbar and the timer are private.
        /// </summary>
        private System.ComponentModel.IContainer components;
        public Iocomp.Instrumentation.Plotting.Plot plot1;
        private System.Windows.Forms.Panel panelGraphSlide;
        private Iocomp.Instrumentation.Plotting.Plot plotSlide;
        private System.Windows.Forms.HScrollBar hScrollBar;
        private System.Windows.Forms.Timer timerSlide;

        /// <summary>
        /// Builds the layout. plot1 fills the widget and has one data view, one legend and one X
        /// and Y axis. The overview panel is docked at the bottom and hidden, and holds plotSlide
        /// with a hidden Y axis and the scrollbar, whose range is 0 to 200 starting at 200. All
        /// mouse, scroll, timer and drag handlers are attached here, and the constructors rely on
        /// each plot having at least one X and one Y axis.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Iocomp.Classes.PlotDataView plotDataView1 = new Iocomp.Classes.PlotDataView();
            Iocomp.Classes.PlotLegendBasic plotLegendBasic1 = new Iocomp.Classes.PlotLegendBasic();
            Iocomp.Classes.PlotXAxis plotXAxis1 = new Iocomp.Classes.PlotXAxis();
            Iocomp.Classes.PlotYAxis plotYAxis1 = new Iocomp.Classes.PlotYAxis();
            Iocomp.Classes.PlotDataCursorXY plotDataCursorXY1 = new Iocomp.Classes.PlotDataCursorXY();
            Iocomp.Classes.PlotDataView plotDataView2 = new Iocomp.Classes.PlotDataView();
            Iocomp.Classes.PlotXAxis plotXAxis2 = new Iocomp.Classes.PlotXAxis();
            Iocomp.Classes.PlotYAxis plotYAxis2 = new Iocomp.Classes.PlotYAxis();
            this.plot1 = new Iocomp.Instrumentation.Plotting.Plot();
            this.panelGraphSlide = new System.Windows.Forms.Panel();
            this.timerSlide = new System.Windows.Forms.Timer(this.components);
            this.hScrollBar = new System.Windows.Forms.HScrollBar();
            this.plotSlide = new Iocomp.Instrumentation.Plotting.Plot();
            this.panelGraphSlide.SuspendLayout();
            this.SuspendLayout();
            // 
            // plot1
            // 
            this.plot1.LoadingBegin();
            this.plot1.Background.GradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.plot1.Background.GradientStopColor = System.Drawing.Color.Black;
            this.plot1.Background.Visible = true;
            this.plot1.Border.Margin = 0;
            this.plot1.Border.Style = Iocomp.Types.BorderStyleControl.None;
            plotDataView1.AxesControlKeyboardStyle = Iocomp.Types.PlotDataViewAxesControlStyle.Horizontal;
            plotDataView1.AxesControlMouseStyle = Iocomp.Types.PlotDataViewAxesControlStyle.Horizontal;
            plotDataView1.ContextMenuEnabled = false;
            plotDataView1.FillInside.Brush.Visible = true;
            plotDataView1.Name = "Data-View 1";
            plotDataView1.TitleText = "Data-View 1";
            this.plot1.DataViews.Add(plotDataView1);
            this.plot1.DefaultGridLineColor = System.Drawing.Color.DimGray;
            this.plot1.Dock = System.Windows.Forms.DockStyle.Fill;
            plotLegendBasic1.ContextMenuEnabled = false;
            plotLegendBasic1.DockOrder = 0;
            plotLegendBasic1.Name = "Legend 1";
            plotLegendBasic1.TitleText = "Legend 1";
            plotLegendBasic1.UserCanEdit = false;
            this.plot1.Legends.Add(plotLegendBasic1);
            this.plot1.Location = new System.Drawing.Point(5, 32);
            this.plot1.Name = "plot1";
            this.plot1.Padding = new System.Windows.Forms.Padding(0, 30, 0, 0);
            this.plot1.Size = new System.Drawing.Size(287, 181);
            this.plot1.TabIndex = 3;
            plotXAxis1.ContextMenuEnabled = false;
            plotXAxis1.DockOrder = 0;
            plotXAxis1.Name = "X-Axis 1";
            plotXAxis1.ScaleRange.Span = 1D;
            plotXAxis1.Title.Text = "X-Axis 1";
            plotXAxis1.UserCanEdit = false;
            this.plot1.XAxes.Add(plotXAxis1);
            plotYAxis1.ContextMenuEnabled = false;
            plotYAxis1.DockOrder = 0;
            plotYAxis1.Name = "Y-Axis 1";
            plotYAxis1.ScaleDisplay.Margin = 0;
            plotYAxis1.ScaleDisplay.TickMajor.TextMargin = 1;
            plotYAxis1.Title.Text = "Y-Axis 1";
            plotYAxis1.Title.TextRotation = Iocomp.Types.PlotAutoRotation.Rotate270;
            plotYAxis1.UserCanEdit = false;
            this.plot1.YAxes.Add(plotYAxis1);
            this.plot1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.plot1_MouseMove);
            this.plot1.LoadingEnd();
            // 
            // panelGraphSlide
            // 
            this.panelGraphSlide.Controls.Add(this.plotSlide);
            this.panelGraphSlide.Controls.Add(this.hScrollBar);
            this.panelGraphSlide.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelGraphSlide.Location = new System.Drawing.Point(5, 213);
            this.panelGraphSlide.Name = "panelGraphSlide";
            this.panelGraphSlide.Size = new System.Drawing.Size(287, 71);
            this.panelGraphSlide.TabIndex = 4;
            this.panelGraphSlide.Visible = false;
            // 
            // timerSlide
            // 
            this.timerSlide.Interval = 1234;
            this.timerSlide.Tick += new System.EventHandler(this.timerSlide_Tick);
            // 
            // hScrollBar
            // 
            this.hScrollBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.hScrollBar.LargeChange = 2;
            this.hScrollBar.Location = new System.Drawing.Point(0, 53);
            this.hScrollBar.Maximum = 200;
            this.hScrollBar.Name = "hScrollBar";
            this.hScrollBar.Size = new System.Drawing.Size(287, 18);
            this.hScrollBar.TabIndex = 5;
            this.hScrollBar.Value = 200;
            this.hScrollBar.MouseLeave += new System.EventHandler(this.hScrollBar_MouseLeave);
            this.hScrollBar.MouseEnter += new System.EventHandler(this.hScrollBar_MouseEnter);
            this.hScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_Scroll);
            // 
            // plotSlide
            // 
            this.plotSlide.LoadingBegin();
            this.plotSlide.Border.Margin = 0;
            this.plotSlide.Border.Style = Iocomp.Types.BorderStyleControl.None;
            this.plotSlide.ContextMenusEnabled = false;
            plotDataCursorXY1.Hint.Fill.Pen.Color = System.Drawing.SystemColors.InfoText;
            plotDataCursorXY1.Name = "Data-Cursor 1";
            plotDataCursorXY1.TitleText = "Data-Cursor 1";
            this.plotSlide.DataCursors.Add(plotDataCursorXY1);
            plotDataView2.AxesControlKeyboardStyle = Iocomp.Types.PlotDataViewAxesControlStyle.None;
            plotDataView2.AxesControlMouseStyle = Iocomp.Types.PlotDataViewAxesControlStyle.None;
            plotDataView2.AxesControlWheelStyle = Iocomp.Types.PlotDataViewAxesControlStyle.None;
            plotDataView2.CanFocus = false;
            plotDataView2.ContextMenuEnabled = false;
            plotDataView2.Name = "Data-View 1";
            plotDataView2.TitleText = "Data-View 1";
            plotDataView2.UserCanEdit = false;
            this.plotSlide.DataViews.Add(plotDataView2);
            this.plotSlide.DefaultGridLineColor = System.Drawing.Color.DimGray;
            this.plotSlide.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plotSlide.Location = new System.Drawing.Point(0, 0);
            this.plotSlide.Name = "plotSlide";
            this.plotSlide.Size = new System.Drawing.Size(287, 53);
            this.plotSlide.TabIndex = 1;
            plotXAxis2.CanFocus = false;
            plotXAxis2.ContextMenuEnabled = false;
            plotXAxis2.ControlKeyToggleEnabled = false;
            plotXAxis2.DockOrder = 0;
            plotXAxis2.Name = "X-Axis 1";
            plotXAxis2.ScaleDisplay.LineInnerVisible = false;
            plotXAxis2.ScaleDisplay.Margin = 0;
            plotXAxis2.ScaleDisplay.Visible = false;
            plotXAxis2.ScaleRange.Span = 5D;
            plotXAxis2.Title.Text = "X-Axis 1";
            plotXAxis2.UserCanEdit = false;
            this.plotSlide.XAxes.Add(plotXAxis2);
            plotYAxis2.CanFocus = false;
            plotYAxis2.ContextMenuEnabled = false;
            plotYAxis2.ControlKeyToggleEnabled = false;
            plotYAxis2.DockOrder = 0;
            plotYAxis2.Name = "Y-Axis 1";
            plotYAxis2.Title.Text = "Y-Axis 1";
            plotYAxis2.UserCanEdit = false;
            plotYAxis2.Visible = false;
            this.plotSlide.YAxes.Add(plotYAxis2);
            this.plotSlide.MouseLeave += new System.EventHandler(this.plotSlide_MouseLeave);
            this.plotSlide.Click += new System.EventHandler(this.plotSlide_Click);
            this.plotSlide.MouseEnter += new System.EventHandler(this.plotSlide_MouseEnter);
            this.plotSlide.LoadingEnd();
            // 
            // WidgetGraph
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.plot1);
            this.Controls.Add(this.panelGraphSlide);
            this.Name = "WidgetGraph";
            this.Padding = new System.Windows.Forms.Padding(5, 32, 5, 5);
            this.Size = new System.Drawing.Size(297, 289);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.WidgetGraph_DragOver);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.WidgetGraph_DragDrop);
            this.Controls.SetChildIndex(this.panelGraphSlide, 0);
            this.Controls.SetChildIndex(this.plot1, 0);
            this.panelGraphSlide.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
