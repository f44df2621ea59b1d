/*
 * A base dashboard widget that draws its own gradient caption strip and border and, in edit mode,
 * lets the user move it by its caption or resize it by its edges, with positions snapped through
 * the owning container. Mouse handling is a small state machine: while idle, mouse moves hit-test
 * the pointer to pick a cursor; a left press starts a move or resize from a snapshot of location,
 * size and pointer; later moves recompute the bounds from that snapshot; release ends the drag,
 * and cancelMode rolls back to the snapshot. Selecting the widget in edit mode fills the shared
 * ribbon controls on MainForm.app and subscribes to them, and deselecting unsubscribes. A caption
 * double-click or the small panel at the top right toggles a maximized state that fills the
 * parent. Position, size and caption settings are saved through ISerializable, and layout edits
 * report back to the container as dirty.
 */
using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Drawing.Printing;
using DevComponents.DotNetBar;
using System.Collections.Generic;
using DashBoard.Properties;
using AuditTrailLib;
using AuditTrail;
using APPTHEME = IGSSdefines.APPTHEME;

namespace DashBoard
{
	/// <summary>
	/// Serialization goes through GetObjectData and the protected constructor, so a derived widget
	/// that adds state must override GetObjectData and provide its own constructor that calls the
	/// base one.
	/// </summary>
	[Serializable]
	public class WidgetBase : System.Windows.Forms.UserControl, ISerializable
	{
		#region Constants

		/// <summary>
		/// Height in pixels of the caption strip. It becomes the top padding whenever the strip is
		/// shown, and OnPaint splits it into two 16-pixel gradient halves.
		/// </summary>
		private const int CAPTIONHEIGHT		= 32;
		/// <summary>
		/// Subtracted twice from width and height in hitTest and OnPaint to allow for the
		/// single-line control border.
		/// </summary>
		private const int FRAMEWIDTH		= 1;
		/// <summary>
		/// Thickness of the grab bands along each edge, padding on the sides without a caption, and
		/// the gap between panelMax and the right edge.
		/// </summary>
		private const int BORDERWIDTH		= 5;
		/// <summary>
		/// Length of each corner grab zone along an edge; OnPaint also uses this value as the
		/// per-channel offset of its gradient colours.
		/// </summary>
		private const int CORNERWIDTH		= 15;
		/// <summary>
		/// Minimum size that sizeWidgetTo enforces during mouse resizing.
		/// </summary>
		private const int MINWIDGETWIDTH	= 100;
		private const int MINWIDGETHEIGHT	= 100;

		[System.Runtime.InteropServices.DllImport("Kernel32.dll")] public static extern bool Beep(UInt32 frequency, UInt32 duration);

		#endregion

		#region Other Member Variables

		/// <summary>
		/// Shows panelMax, reserves the caption strip and allows double-click maximizing; saved
		/// with the widget.
		/// </summary>
		protected bool m_maximizable = true;
		private bool m_selected = false;
		/// <summary>
		/// Bounds read by the deserialization constructor and held until WidgetBase_Load applies
		/// them; they are applied only when m_deSerialized is true.
		/// </summary>
		private Point m_deSerLocation = new Point();
		private Size m_deSerSize = new Size();
		private bool m_deSerialized = false;
		/// <summary>
		/// Bounds from before maximize. minimize restores them, and GetObjectData writes them while
		/// maximized.
		/// </summary>
		private Size m_orgSize;
		private Point m_orgLoc;
		private bool m_maximized = false;
		private Font m_capFont;
		private Font m_capFontBold;
		private IContainer components;
		private APPTHEME m_theme;
		protected bool m_newWidget = false;	// TRUE if New, FALSE if load from disk
		/// <summary>
		/// Gates moving, resizing, the sizing cursors and the ribbon wiring in select.
		/// </summary>
		protected bool m_editMode = false;
		protected bool m_autoUpdate = false;
		protected dbglog m_dbg;
		protected bool m_showCaption = false;
		protected string m_caption;
		protected Color m_CapColor;
		protected Config m_conf;
		protected WidgetContainer m_container;
		/// <summary>
		/// Time range stored by refreshTime; timeTitle formats the end value.
		/// </summary>
		protected DateTime m_dtStart = new DateTime();
		protected DateTime m_dtEnd = new DateTime();
		/// <summary>
		/// When this is nonzero and timeOffsetSupported is true, OnPaint narrows the caption text
		/// and draws the offset icon.
		/// </summary>
		protected TimeSpan m_timeOfs = new TimeSpan(0);
		/// <summary>
		/// Clickable panel at the top right that toggles maximize; its background image switches
		/// between the maximize and minimize images.
		/// </summary>
		private System.Windows.Forms.Panel panelMax;
		// mouse handling
		private MOUSESTATE m_mouseState = MOUSESTATE.NONE;
		/// <summary>
		/// Latest hit-test result. During a resize it selects which edges doMouseResize moves.
		/// </summary>
		private HITAREA m_hitArea = HITAREA.NONE;
		/// <summary>
		/// Drag snapshot set by beginMouseResize and beginMouseMove. Each mouse move recomputes the
		/// bounds from these start values instead of from the previous step, so clamping in one
		/// step does not carry into the next.
		/// </summary>
		private Point m_latestMouse = new Point();
		private Point m_startMouse = new Point();
		private Point m_startLocation = new Point();
		private Size m_startSize = new Size();		

		#endregion

		#region Constructors and overrides

		/// <summary>
		/// Constructor for a newly created widget. When MainForm.app is null, m_dbg and m_conf stay
		/// null.
		/// </summary>
		public WidgetBase()
		{
			InitializeComponent();
			// Opaque together with the empty OnPaintBackground means OnPaint must cover the whole
			// client area itself; double buffering hides the repaint.
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint |
				ControlStyles.Opaque, true);
			if ( MainForm.app != null)
			{
				m_dbg = MainForm.app.m_dbg;
				m_conf = MainForm.app.m_conf;
			}
			m_newWidget = true;
		}

		// special constructor used for deserialisation.
		protected WidgetBase(SerializationInfo info, StreamingContext context)
		{
			InitializeComponent();
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint |
				ControlStyles.Opaque, true);
			// Unlike the public constructor, this reads MainForm.app without a null check, so the
			// application object must exist before loading.
			m_dbg = MainForm.app.m_dbg;
			m_conf = MainForm.app.m_conf;
			try
			{
				// Only revision 0 is understood. Any other revision is logged, and m_deSerialized
				// stays false, so Load keeps the designer bounds. A missing key throws and is
				// logged; fields assigned before the failing read keep their values.
				int rev = info.GetInt32("Revision_base");
				if ( rev == 0 )
				{
					m_deSerLocation = new Point(info.GetInt32("X"), info.GetInt32("Y"));
					m_deSerSize = new Size(info.GetInt32("CX"), info.GetInt32("CY"));
					m_showCaption = info.GetBoolean("ShowCaption");
					m_caption = info.GetString("Caption");
					m_maximizable = info.GetBoolean("Maximizable");
					m_deSerialized = true;
				}
				else
					m_dbg.logEvent(0, "WidgetBase: Unexpected revision {0}", rev);
			}
			catch( Exception e)
			{
				m_dbg.logException(0, e, "Failed to deserialise WidgetBase");
			}
		}

		/// <summary>
		/// Writes revision 0 and the same keys the deserialization constructor reads. While
		/// maximized it writes the pre-maximize bounds, and the maximized flag is not saved, so a
		/// reloaded widget opens at its normal size.
		/// </summary>
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue( "Revision_base", 0);	// revision independent of assembly
			if ( m_maximized )
			{
				info.AddValue( "X", m_orgLoc.X);
				info.AddValue( "Y", m_orgLoc.Y);
				info.AddValue( "CX", m_orgSize.Width);
				info.AddValue( "CY", m_orgSize.Height);
			}
			else
			{
				info.AddValue( "X", this.Location.X);
				info.AddValue( "Y", this.Location.Y);
				info.AddValue( "CX", this.Size.Width);
				info.AddValue( "CY", this.Size.Height);
			}
			info.AddValue( "ShowCaption", m_showCaption);
			info.AddValue( "Caption", m_caption);
			info.AddValue( "Maximizable", m_maximizable);
		}

		#endregion

		#region Widget members

		/// <summary>
		/// Write-only; repaints because the edit state affects cursors and dragging.
		/// </summary>
		public virtual bool editMode
		{
			set
			{
				m_editMode = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Both default to false; a derived widget overrides them to get the offset icon or the
		/// left-aligned time title in its caption.
		/// </summary>
		public virtual bool timeOffsetSupported
		{
			get
			{
				return false;
			}
		}

		public virtual bool timeTitleSupported
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// End of the current range as a short date, drawn left-aligned in the caption when
		/// timeTitleSupported is true.
		/// </summary>
		public virtual string timeTitle
		{
			get
			{
				return m_dtEnd.ToShortDateString();
			}
		}

		public virtual bool autoUpdate
		{
			set
			{
				m_autoUpdate = value;
			}
		}

		public virtual void setupTimeZone(bool utc)
		{
		}

		/// <summary>
		/// The base only stores the range through explicit conversions to DateTime; overrides can
		/// call it to keep timeTitle current.
		/// </summary>
		public virtual void refreshTime(IGSSTIME itStart, IGSSTIME itEnd, bool forceUpdate)
		{
			m_dtStart = (DateTime)itStart;
			m_dtEnd = (DateTime)itEnd;
		}

		/// <summary>
		/// Must run before any mouse press or resize, since makeWidgetSelected and the move and
		/// size helpers use m_container without a null check.
		/// </summary>
		public virtual void setup(WidgetContainer container, APPTHEME theme)
		{
			m_container = container;
			setupTheme( theme);
		}

		public virtual void terminate()
		{
		}

		#endregion

		#region User control methods

		/// <summary>
		/// Takes BackColor from the main form and picks the caption text colour for the three
		/// themes; any other theme leaves m_CapColor unchanged.
		/// </summary>
		public virtual void setupTheme(APPTHEME theme)
		{
			this.BackColor = MainForm.app.BackColor;
			m_theme = theme;
			switch( theme)
			{
				case APPTHEME.Black:
					m_CapColor = Color.WhiteSmoke;
					break;
				case APPTHEME.Blue:
					m_CapColor = Color.RoyalBlue;
					break;
				case APPTHEME.Silver:
					m_CapColor = Color.AntiqueWhite;
					break;
			}
		}

		/// <summary>
		/// Creates the caption fonts that OnPaint needs, so painting relies on Load having run. It
		/// then hooks child controls, applies deserialized bounds, and lays out the padding and
		/// panelMax.
		/// </summary>
		private void WidgetBase_Load(object sender, System.EventArgs e)
		{
			m_capFont = new Font("Verdana", 10.0f);
			m_capFontBold = new Font( m_capFont, FontStyle.Bold);
			installCtrlMouseDownHandler(this);
			if ( m_deSerialized)
			{
				this.Location = m_deSerLocation;
				this.Size = m_deSerSize;
			}
			placeCaptionAndControls();
		}

		/// <summary>
		/// Recursive: every descendant that exists at Load time gets the handler; controls added
		/// later are not hooked.
		/// </summary>
		private void installCtrlMouseDownHandler( Control ctrl)
		{
			foreach( Control c in ctrl.Controls)
			{
				c.MouseDown += new MouseEventHandler(this.ctrl_MouseDown);
				installCtrlMouseDownHandler(c);
			}
		}

		/// <summary>
		/// The ribbon controls are shared by all widgets, so each subscription made on select must
		/// be matched by the unsubscription on deselect, or several widgets would react to one
		/// edit. Removing with a new delegate works because delegates compare equal by target and
		/// method.
		/// </summary>
		internal virtual void setupRibbon(bool selected)
		{
			if ( selected)
			{
				// mini toolbar settings
				MainForm.app.textCaption.ControlText = m_caption;
				MainForm.app.textCaption.Enabled = m_showCaption;
				MainForm.app.textCaption.InputTextChanged += new TextBoxItem.TextChangedEventHandler(this.textCaption_InputTextChanged);
				MainForm.app.checkCaption.Checked = m_showCaption;
				MainForm.app.checkCaption.Click += new EventHandler(this.checkCaption_Click);
				MainForm.app.checkMaximizable.Checked = m_maximizable;
				MainForm.app.checkMaximizable.Click += new EventHandler(this.checkMaximizable_Click);
			}
			else
			{
				MainForm.app.textCaption.InputTextChanged -= new TextBoxItem.TextChangedEventHandler(this.textCaption_InputTextChanged);
				MainForm.app.checkCaption.Click -= new EventHandler(this.checkCaption_Click);
				MainForm.app.checkMaximizable.Click -= new EventHandler(this.checkMaximizable_Click);
			}
		}

		/// <summary>
		/// The widget ribbon tab is offered only in edit mode.
		/// </summary>
		internal virtual void getWidgetRibbons( List<RibbonTabItem> ribbonList)
		{
			if ( m_editMode)
				ribbonList.Add(MainForm.app.ribbonTabWidget);
		}

		/// <summary>
		/// With the caption strip, padding is 32 at the top and 5 elsewhere; without it, 5 all
		/// round. panelMax sits 3 pixels down, right-aligned: for a width of 300 and a panel 20
		/// wide, X = 300 - 20 - 5 = 275.
		/// </summary>
		protected virtual void placeCaptionAndControls()
		{
			Padding pad = new Padding();
			if ( m_showCaption || m_maximizable)
			{
				pad.Top = CAPTIONHEIGHT;
				pad.Left = BORDERWIDTH;
				pad.Right = BORDERWIDTH;
				pad.Bottom = BORDERWIDTH;
			}
			else
				pad.All = BORDERWIDTH;
			this.Padding = pad;

			// maximize panel
			panelMax.Location = new Point( this.Width-panelMax.Width-BORDERWIDTH, 3);
			panelMax.Visible = m_maximizable;
		}

		public bool isSelected
		{
			get
			{
				return m_selected;
			}
		}

		/// <summary>
		/// Ribbon rewiring and repainting happen only when the state changes, so repeated
		/// select(true) calls do not subscribe twice. The ribbon tab visibility is set on every
		/// call in edit mode.
		/// </summary>
		public virtual void select(bool sel)
		{
			if ( sel != m_selected)
			{
				m_selected = sel;
				if ( m_editMode)
					setupRibbon(sel);
				this.Invalidate();
			}
			if ( MainForm.app.ribbonTabWidget != null && m_editMode)
				MainForm.app.ribbonTabWidget.Visible = sel;
		}

		/// <summary>
		/// The flag passed to the container is true only in edit mode with Shift released.
		/// </summary>
		protected void makeWidgetSelected()
		{
			bool shiftKey = (ModifierKeys & Keys.Shift) != 0;
			m_container.changeSelection( this, (m_editMode && !shiftKey));
		}

		#endregion

		#region Print
		
		/// <summary>
		/// Base defaults: no printing, zero pages, and print reports unfinished.
		/// </summary>
		public virtual bool supportsPrint
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Computes how many pages the widget will need to print itself
		/// </summary>
		/// <param name="args"></param>
		/// <param name="headerHeight">Height of the page header in this page</param>
		/// <param name="footerHeight">Height of the page footer in this page</param>
		public virtual int pagesNeeded(PrintPageEventArgs args, float headerHeight, float footerHeight)
		{
			return 0;
		}

		/// <summary>
		/// Prints the widget
		/// </summary>
		/// <param name="page">Page number</param>
		/// <param name="args"></param>
		/// <param name="headerHeight">Height of the page header in this page</param>
		/// <param name="footerHeight">Height of the page footer in this page</param>
		/// <returns>True if printing is finished</returns>
		public virtual bool print(int page, PrintPageEventArgs args, float headerHeight, float footerHeight)
		{
			return false;
		}

		#endregion
		
		#region Privates

		/// <summary>
		/// Does nothing before setup has supplied a container.
		/// </summary>
		protected void setDirty()
		{
			if ( m_container != null)
				m_container.widget_dirtyChanged();
		}

		#endregion

		#region Mouse handling

		/// <summary>
		/// User aborted a mode like RESIZING, or MOVING (e.g. hit ESC) so we can restore original properties or state
		/// </summary>
		public virtual void cancelMode()
		{
			// Only an active resize or move is rolled back; when idle this does nothing.
			switch( m_mouseState)
			{
				case MOUSESTATE.RESIZING:
					abortMouseResize();
					break;
				case MOUSESTATE.MOVING:
					abortMouseMove();
					break;
			}
		}

		/// <summary>
		/// Builds grab rectangles in client coordinates and returns the first match in order, so
		/// edges take precedence over the caption. For width 300, W = 298 and the top band spans x
		/// 15 to 282 and y 0 to 4, since Contains excludes the right and bottom. Without a caption
		/// strip the top band reports CAPTION, making it a move zone. The caption rectangle is
		/// tested even when no strip is shown, so for example (150, 20) returns CAPTION either way.
		/// </summary>
		private HITAREA hitTest(Point mousePos)
		{
			HITAREA hitArea = HITAREA.NONE;

			// hittest
			int W = this.Width-FRAMEWIDTH*2;
			int H = this.Height-FRAMEWIDTH*2;
			// describe the areas that are sensitive to resize and move operations
			Rectangle topLeft = new Rectangle( 0, 0, CORNERWIDTH, BORDERWIDTH);
			Rectangle top = new Rectangle( topLeft.Right, topLeft.Top, W-CORNERWIDTH*2, BORDERWIDTH);
			Rectangle topRight = new Rectangle( top.Right, top.Top, CORNERWIDTH, BORDERWIDTH);
			Rectangle left = new Rectangle( 0, 0, BORDERWIDTH, CORNERWIDTH);
			Rectangle botLeft = new Rectangle( left.Left, left.Bottom, BORDERWIDTH, H-CORNERWIDTH*2);
			Rectangle bot = new Rectangle( botLeft.Left, botLeft.Bottom, BORDERWIDTH, CORNERWIDTH);
			Rectangle topRight2 = new Rectangle( W-BORDERWIDTH, 0, BORDERWIDTH, CORNERWIDTH);
			Rectangle right = new Rectangle( topRight2.Left, topRight2.Bottom, BORDERWIDTH, H-CORNERWIDTH*2);
			Rectangle botRight = new Rectangle( right.Left, right.Bottom, BORDERWIDTH, CORNERWIDTH);
			Rectangle topRight3 = new Rectangle( 0, H-BORDERWIDTH, CORNERWIDTH, BORDERWIDTH);
			Rectangle botRight2 = new Rectangle( topRight3.Right, topRight3.Top, W-CORNERWIDTH*2, BORDERWIDTH);
			Rectangle bot2 = new Rectangle( botRight2.Right, botRight2.Top, CORNERWIDTH, BORDERWIDTH);
			Rectangle caption = new Rectangle( 0, 0, W, CAPTIONHEIGHT);

			if ( topLeft.Contains(mousePos))
				hitArea = HITAREA.TOPLEFT;
			else
			if ( top.Contains(mousePos))
				hitArea = (m_showCaption || m_maximizable)? HITAREA.TOP : HITAREA.CAPTION;
			else
			if ( topRight.Contains(mousePos))
				hitArea = HITAREA.TOPRIGHT;
			else
			if ( left.Contains(mousePos))
				hitArea = HITAREA.TOPLEFT;
			else
			if ( botLeft.Contains(mousePos))
				hitArea = HITAREA.LEFT;
			else
			if ( bot.Contains(mousePos))
				hitArea = HITAREA.BOTLEFT;
			else
			if ( topRight2.Contains(mousePos))
				hitArea = HITAREA.TOPRIGHT;
			else
			if ( right.Contains(mousePos))
				hitArea = HITAREA.RIGHT;
			else
			if ( botRight.Contains(mousePos))
				hitArea = HITAREA.BOTRIGHT;
			else
			if ( topRight3.Contains(mousePos))
				hitArea = HITAREA.BOTLEFT;
			else
			if ( botRight2.Contains(mousePos))
				hitArea = HITAREA.BOT;
			else
			if ( bot2.Contains(mousePos))
				hitArea = HITAREA.BOTRIGHT;
			else
			if ( caption.Contains(mousePos))
				hitArea = HITAREA.CAPTION;

			return hitArea;
		}

		/// <summary>
		/// Aligns once with the last argument false, clamps to the container when asked, then
		/// aligns again with true. Returns true and marks dirty only if the location actually
		/// changed.
		/// </summary>
		private bool moveWidgetTo( Point newLocation, bool limitToClient)
		{
			bool modif = false;
			Point loc = m_container.alignChildPointToGrid( m_container, newLocation, false);
			// make sure the new position stays within the widget container, and snap to grid
			if ( limitToClient)
			{
				if ( loc.X < 0) loc.X = 0;
				if ( loc.Y < 0) loc.Y = 0;
				// Keeps the right edge inside: in a container 800 wide, a widget 300 wide at X 600
				// moves to 500.
				if ( loc.X + this.Width > m_container.Width)
					loc.X = m_container.Width - this.Width;
				if ( loc.Y + this.Height > m_container.Height)
					loc.Y = m_container.Height - this.Height;
			}
			// with grid
			loc = m_container.alignChildPointToGrid( m_container, loc, true);
			if ( loc != this.Location)
			{
				this.Location = loc;
				setDirty();
				modif = true;
			}
			return modif;
		}

		/// <summary>
		/// Relative move; a zero delta returns false without touching the location.
		/// </summary>
		private bool moveWidget( int dx, int dy, bool limitToClient)
		{
			bool modif = false;
			if ( dx != 0 || dy != 0)
			{
				Point newLoc = new Point(this.Location.X, this.Location.Y);
				newLoc.Offset( dx, dy);
				modif = moveWidgetTo( newLoc, limitToClient);
			}
			return modif;
		}

		/// <summary>
		/// Works on the two corners instead of on location and size. The minimum size is kept by
		/// moving the edge being dragged: dragging LEFT with right X 400 and left X 350 gives width
		/// 50, so left X becomes 300. A hit area that names neither edge of an axis leaves that
		/// axis unadjusted. The mouse handlers here pass limitToClient false, so drags are not
		/// clamped to the container.
		/// </summary>
		private bool sizeWidgetTo( Point newLocation, Size newSize, HITAREA hitArea, bool limitToClient)
		{
			bool modif = false;

			// make sure the new position stays within the widget container and respect minimum size
			Point topLeft = m_container.alignChildPointToGrid( m_container, new Point(newLocation.X, newLocation.Y), false);
			Point botRight = m_container.alignChildPointToGrid( m_container, new Point(newLocation.X+newSize.Width, newLocation.Y+newSize.Height), false);
			if ( limitToClient)
			{
				if ( topLeft.X < 0) topLeft.X = 0;
				if ( topLeft.Y < 0) topLeft.Y = 0;
				if ( botRight.X > m_container.Width) botRight.X = m_container.Width;
				if ( botRight.Y > m_container.Height) botRight.Y = m_container.Height;
				// with grid
				topLeft = m_container.alignChildPointToGrid( m_container, topLeft, true);
				botRight = m_container.alignChildPointToGrid( m_container, botRight, true);
			}
			
			// adjust specified size as needed to meet minimum size requirements
			if ( botRight.X-topLeft.X < MINWIDGETWIDTH)
			{
				if ( hitArea == HITAREA.TOPLEFT || hitArea == HITAREA.LEFT || hitArea == HITAREA.BOTLEFT)
					topLeft.X = botRight.X - MINWIDGETWIDTH;
				else
				if ( hitArea == HITAREA.TOPRIGHT || hitArea == HITAREA.RIGHT || hitArea == HITAREA.BOTRIGHT)
					botRight.X = topLeft.X + MINWIDGETWIDTH;
			}
			if ( botRight.Y-topLeft.Y < MINWIDGETHEIGHT)
			{
				if ( hitArea == HITAREA.TOPLEFT || hitArea == HITAREA.TOP || hitArea == HITAREA.TOPRIGHT)
					topLeft.Y = botRight.Y - MINWIDGETHEIGHT;
				else
				if ( hitArea == HITAREA.BOTLEFT || hitArea == HITAREA.BOT || hitArea == HITAREA.BOTRIGHT)
					botRight.Y = topLeft.Y + MINWIDGETHEIGHT;
			}
			
			// deduce new size
			Size newSiz = new Size(botRight.X-topLeft.X, botRight.Y-topLeft.Y);
			// Location and Size are assigned only when something differs, which also limits Resize
			// events and dirty notifications.
			if ( topLeft != this.Location || newSiz != this.Size)
			{
				// apply new location and size
				this.Location = topLeft;
				this.Size = newSiz;
				setDirty();
				modif = true;
			}

			return modif;
		}

		/// <summary>
		/// Capturing the mouse keeps move events arriving after the pointer leaves the widget
		/// during the drag.
		/// </summary>
		private void beginMouseResize(Point mousePos)
		{
			m_mouseState = MOUSESTATE.RESIZING;
			this.Capture = true;
			// convert the mouse to container space and snap to grid
			m_latestMouse = m_container.alignChildPointToGrid( this, mousePos, false);
			m_startMouse = m_latestMouse;
			m_startLocation = this.Location;
			m_startSize = this.Size;
		}

		/// <summary>
		/// Keeps the current bounds; it only leaves the resize state.
		/// </summary>
		private void endMouseResize(Point mousePos)
		{
			if ( m_mouseState == MOUSESTATE.RESIZING)
			{
				m_mouseState = MOUSESTATE.NONE;
				this.Capture = false;
			}
		}

		/// <summary>
		/// Restores the snapshot; the size change raises Resize, which marks the widget dirty
		/// again.
		/// </summary>
		private void abortMouseResize()	
		{
			if ( m_mouseState == MOUSESTATE.RESIZING)
			{
				m_mouseState = MOUSESTATE.NONE;
				this.Capture = false;
				this.Location = m_startLocation;
				this.Size = m_startSize;
			}
		}

		/// <summary>
		/// The pointer delta from the drag start is applied to the start bounds: a dragged left or
		/// top edge moves the location and shrinks the size by the same amount, while right and
		/// bottom edges grow the size. Example: TOPLEFT from (100,100) size 300x200 with delta
		/// (+20,-10) gives (120,90) size 280x210, before sizeWidgetTo applies the minimum.
		/// </summary>
		private void doMouseResize(Point mousePos, bool limitToClient)
		{
			mousePos = m_container.alignChildPointToGrid( this, mousePos, true);
			int dx = mousePos.X - m_startMouse.X;
			int dy = mousePos.Y - m_startMouse.Y;
			Point loc = m_startLocation;
			Size siz = m_startSize;
			switch( m_hitArea)
			{
				case HITAREA.TOPLEFT:
					loc.X += dx;
					loc.Y += dy;
					siz.Width -= dx;
					siz.Height -= dy;
					break;
				case HITAREA.TOP:
					loc.Y += dy;
					siz.Height -= dy;
					break;
				case HITAREA.TOPRIGHT:
					loc.Y += dy;
					siz.Width += dx;
					siz.Height -= dy;
					break;
				case HITAREA.RIGHT:
					siz.Width += dx;
					break;
				case HITAREA.BOTRIGHT:
					siz.Width += dx;
					siz.Height += dy;
					break;
				case HITAREA.BOT:
					siz.Height += dy;
					break;
				case HITAREA.BOTLEFT:
					loc.X += dx;
					siz.Width -= dx;
					siz.Height += dy;
					break;
				case HITAREA.LEFT:
					loc.X += dx;
					siz.Width -= dx;
					break;
			}
			sizeWidgetTo( loc, siz, m_hitArea, limitToClient);
			m_latestMouse = new Point(mousePos.X, mousePos.Y);
		}

		/// <summary>
		/// Saves the size as well as the location, so abortMouseMove can restore both.
		/// </summary>
		private void beginMouseMove(Point mousePos)
		{
			m_mouseState = MOUSESTATE.MOVING;
			this.Capture = true;
			// convert the mouse to container space and snap to grid
			m_latestMouse = m_container.alignChildPointToGrid( this, mousePos, false);
			m_startMouse = m_latestMouse;
			m_startLocation = this.Location;
			m_startSize = this.Size;
		}

		/// <summary>
		/// Resets unconditionally, unlike endMouseResize.
		/// </summary>
		private void endMouseMove(Point mousePos)
		{
			m_mouseState = MOUSESTATE.NONE;
			this.Capture = false;
		}
		
		private void abortMouseMove()
		{
			if ( m_mouseState == MOUSESTATE.MOVING)
			{
				m_mouseState = MOUSESTATE.NONE;
				this.Capture = false;
				this.Location = m_startLocation;
				this.Size = m_startSize;
			}
		}


		/// <summary>
		/// New location is the start location plus the pointer delta; moveWidgetTo does the
		/// snapping and the dirty marking.
		/// </summary>
		private void doMouseMove(Point mousePos, bool limitToClient)
		{
			mousePos = m_container.alignChildPointToGrid( this, mousePos, false);
			Point loc = m_startLocation;
			loc.Offset( mousePos.X-m_startMouse.X, mousePos.Y-m_startMouse.Y);

			moveWidgetTo( loc, limitToClient);
			m_latestMouse = new Point(mousePos.X, mousePos.Y);
		}

		/// <summary>
		/// Outside edit mode or while maximized the cursor is always the default, even though
		/// hit-testing still runs.
		/// </summary>
		private void setCursor(HITAREA hitArea)
		{
			if ( !m_editMode || m_maximized)
			{
				this.Cursor = Cursors.Default;
				return;
			}
			switch( hitArea)
			{
				case HITAREA.TOPLEFT:
					this.Cursor = Cursors.SizeNWSE;
					break;
				case HITAREA.TOP:
					this.Cursor = Cursors.SizeNS;
					break;
				case HITAREA.TOPRIGHT:
					this.Cursor = Cursors.SizeNESW;
					break;
				case HITAREA.RIGHT:
					this.Cursor = Cursors.SizeWE;
					break;
				case HITAREA.BOTRIGHT:
					this.Cursor = Cursors.SizeNWSE;
					break;
				case HITAREA.BOT:
					this.Cursor = Cursors.SizeNS;
					break;
				case HITAREA.BOTLEFT:
					this.Cursor = Cursors.SizeNESW;
					break;
				case HITAREA.LEFT:
					this.Cursor = Cursors.SizeWE;
					break;
				case HITAREA.CAPTION:
					this.Cursor = Cursors.SizeAll;
					break;
				default:
					this.Cursor = Cursors.Default;
					break;
			}
		}

		/// <summary>
		/// Idle moves only refresh m_hitArea and the cursor; active drags forward the pointer
		/// without clamping to the container.
		/// </summary>
		private void WidgetBase_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			switch( m_mouseState)
			{
				case MOUSESTATE.NONE:
					m_hitArea = hitTest(e.Location);
					setCursor( m_hitArea);
					break;
				case MOUSESTATE.RESIZING:
					doMouseResize( e.Location, false);
					break;
				case MOUSESTATE.MOVING:
					doMouseMove( e.Location, false);
					break;
			}
		}

		/// <summary>
		/// Any button in any mode selects the widget first; a drag starts only for the left button
		/// in edit mode while not maximized and idle. Edge areas begin a resize, the caption begins
		/// a move, and NONE starts nothing.
		/// </summary>
		private void WidgetBase_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			makeWidgetSelected();
			if ( e.Button == MouseButtons.Left && m_editMode && !m_maximized)
			{
				switch( m_mouseState)
				{
					case MOUSESTATE.NONE:
						m_hitArea = hitTest(e.Location);
						setCursor( m_hitArea);
						switch( m_hitArea)
						{
							case HITAREA.TOPLEFT:
							case HITAREA.TOP:
							case HITAREA.TOPRIGHT:
							case HITAREA.RIGHT:
							case HITAREA.BOTRIGHT:
							case HITAREA.BOT:
							case HITAREA.BOTLEFT:
							case HITAREA.LEFT:
								if ( m_showCaption || m_maximizable || m_hitArea != HITAREA.TOP)
									beginMouseResize(e.Location);
								else
									beginMouseMove(e.Location);
								break;
							case HITAREA.CAPTION:
								beginMouseMove(e.Location);
								break;
						}
						break;
					// A press while a drag is already running is ignored.
					case MOUSESTATE.RESIZING:
						break;
					case MOUSESTATE.MOVING:
						break;
				}
			}
		}

		/// <summary>
		/// Only the left button ends a drag, matching the button that started it.
		/// </summary>
		private void WidgetBase_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if ( e.Button == MouseButtons.Left)
			{
				switch( m_mouseState)
				{
					case MOUSESTATE.NONE:
						break;
					case MOUSESTATE.RESIZING:
						endMouseResize(e.Location);
						break;
					case MOUSESTATE.MOVING:
						endMouseMove(e.Location);
						break;
				}
			}
		}

		/// <summary>
		/// Clears the hit area so the cursor returns to the default after leaving the widget.
		/// </summary>
		private void WidgetBase_MouseLeave(object sender, System.EventArgs e)
		{
			m_hitArea = HITAREA.NONE;
			setCursor( m_hitArea);
		}

		/// <summary>
		/// These three handlers run only while this widget is selected in edit mode and subscribed.
		/// Each copies a ribbon value into the widget, lays out again, marks dirty and repaints.
		/// </summary>
		private void checkMaximizable_Click(object sender, EventArgs e)
		{
			m_maximizable = MainForm.app.checkMaximizable.Checked;
			placeCaptionAndControls();
			setDirty();
			this.Invalidate();
		}

		private void checkCaption_Click(object sender, EventArgs e)
		{
			m_showCaption = MainForm.app.checkCaption.Checked;
			// The caption text box is editable only while the caption is shown.
			MainForm.app.textCaption.Enabled = m_showCaption;
			placeCaptionAndControls();
			setDirty();
			this.Invalidate();
		}

		private void textCaption_InputTextChanged(object sender)
		{
			m_caption = MainForm.app.textCaption.ControlText;
			placeCaptionAndControls();
			setDirty();
			this.Invalidate();
		}

		/// <summary>
		/// Hooked on every descendant at Load, so a click anywhere inside the widget selects it,
		/// but child clicks never start a move or resize.
		/// </summary>
		private void ctrl_MouseDown(object sender, MouseEventArgs e)
		{
			// tabs inside the widget don't notify us since it's actually one of their child control that got clicked
			makeWidgetSelected();
		}

		/// <summary>
		/// A left double-click on the caption area toggles maximize, but only for maximizable
		/// widgets.
		/// </summary>
		private void WidgetBase_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if ( e.Button == MouseButtons.Left)
			{
				m_hitArea = hitTest(e.Location);
				switch( m_hitArea)
				{
					case HITAREA.CAPTION:
						if ( m_maximizable)
						{
							if ( m_maximized)
								minimize();
							else
								maximize();
						}
						break;
					default:
						break;
				}
			}
		}

		#endregion

		#region Event handlers

		// this method avoids flickering
		protected override void OnPaintBackground(PaintEventArgs e)
		{
		}

		/// <summary>
		/// When selected, each channel of the base colour is raised by 25 and capped at 255, and
		/// the gradient ends are 15 above and below it. Example: BackColor (100,100,100) selected
		/// gives base 125, top 140 and bottom 110. The caption's upper half fades top to bottom and
		/// its lower half fades back, and the caption text area loses panelMax's width plus 3 and,
		/// when shown, the icon's width plus 3.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);
			Color baseColor = this.BackColor;
			if ( m_selected)
				baseColor = Color.FromArgb(Math.Min(255,baseColor.R+25),Math.Min(255,baseColor.G+25),Math.Min(255,baseColor.B+25));
			Color bottomColor = Color.FromArgb(Math.Max(0,baseColor.R-CORNERWIDTH),
				Math.Max(0,baseColor.G-CORNERWIDTH),Math.Max(0,baseColor.B-CORNERWIDTH));
			Color topColor = Color.FromArgb(Math.Min(255,baseColor.R+CORNERWIDTH),
				Math.Min(255,baseColor.G+CORNERWIDTH),Math.Min(255,baseColor.B+CORNERWIDTH));
            
			// draw the caption
			if ( m_showCaption || m_maximizable)
			{
				RectangleF caption = new RectangleF( 0, 0, this.Width, CAPTIONHEIGHT/2);
				LinearGradientBrush textureBrush = new LinearGradientBrush(caption, topColor, bottomColor, LinearGradientMode.Vertical);
				// we will draw the caption over the border to allow cut lines
				Rectangle captionText = new Rectangle( BORDERWIDTH+1, 0, this.Width-(BORDERWIDTH+1)*2, CAPTIONHEIGHT);
				e.Graphics.FillRectangle(textureBrush, caption);

				caption = new RectangleF( 0, CAPTIONHEIGHT/2, this.Width, CAPTIONHEIGHT/2);
				textureBrush = new LinearGradientBrush(caption, bottomColor, topColor, LinearGradientMode.Vertical);
				e.Graphics.FillRectangle(textureBrush, caption);
				if ( m_showCaption)
				{
					StringFormat format = new StringFormat();
					format.Trimming = StringTrimming.EllipsisCharacter;
					format.Alignment = StringAlignment.Center;
					format.LineAlignment = StringAlignment.Center;
					format.FormatFlags = StringFormatFlags.NoWrap;
					if ( m_maximizable)
						captionText.Width -= panelMax.Width+3;
					// if has time offset, reserve space for icon
					if ( timeOffsetSupported && m_timeOfs.Ticks != 0)
						captionText.Width -= Resources.PNG_TIMEOFFSET.Width+3;
					e.Graphics.DrawString( m_caption, (m_selected)? m_capFontBold : m_capFont, new SolidBrush(m_CapColor), captionText, format);
					if ( timeTitleSupported)
					{
						format.Alignment = StringAlignment.Near;
						e.Graphics.DrawString( timeTitle, m_capFont, new SolidBrush(m_CapColor), captionText, format);
					}
				}
				if ( timeOffsetSupported && m_timeOfs.Ticks != 0)
				{
					// Draw the time offset indicator here
					Image img = Resources.PNG_TIMEOFFSET;
					e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
					// The icon goes just right of the narrowed caption text area, at panelMax's
					// vertical position.
					e.Graphics.DrawImage( img, captionText.Right+3, panelMax.Location.Y, img.Width, img.Height);
				}
			}

			// draw the border, caption included
			SolidBrush brush = new SolidBrush(topColor);
			if ( m_showCaption || m_maximizable)
			{
				RectangleF rect = new Rectangle(0,CAPTIONHEIGHT,this.Width-FRAMEWIDTH*2,this.Height-CAPTIONHEIGHT-FRAMEWIDTH*2);
				e.Graphics.FillRectangle( brush, rect.Left, rect.Top, rect.Left+BORDERWIDTH, rect.Bottom);
				e.Graphics.FillRectangle( brush, rect.Left, rect.Bottom-BORDERWIDTH, rect.Right, rect.Bottom);
				e.Graphics.FillRectangle( brush, rect.Right-BORDERWIDTH, rect.Top, rect.Right, rect.Bottom);
			}
			else
			{
				RectangleF rect = new Rectangle(0,0,this.Width-FRAMEWIDTH*2,this.Height-FRAMEWIDTH*2);
				e.Graphics.FillRectangle( brush, rect.Left, rect.Top, rect.Right, rect.Top+BORDERWIDTH);
				e.Graphics.FillRectangle( brush, rect.Left, rect.Top, rect.Left+BORDERWIDTH, rect.Bottom);
				e.Graphics.FillRectangle( brush, rect.Left, rect.Bottom-BORDERWIDTH, rect.Right, rect.Bottom);
				e.Graphics.FillRectangle( brush, rect.Right-BORDERWIDTH, rect.Top, rect.Right, rect.Bottom);
			}
		}

		/// <summary>
		/// Runs after every size change, including those made by dragging, maximizing and Load, so
		/// panelMax keeps following the right edge.
		/// </summary>
		private void WidgetBase_Resize(object sender, System.EventArgs e)
		{
			placeCaptionAndControls();
			setDirty();
			this.Invalidate();
		}

		#endregion

		#region Maximize 

		/// <summary>
		/// Restores the saved bounds and anchors top-left so the widget stops stretching with its
		/// parent, then tells the container before clearing the flag.
		/// </summary>
		protected virtual void minimize()
		{
			if ( m_maximized)
			{
				this.Location = m_orgLoc;
				this.Size = m_orgSize;
				this.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left));
				panelMax.BackgroundImage = Resources.PNG_MAXIMIZE;
				m_container.widget_maximizeChanged(this, false);
				m_maximized = false;
			}
		}

		/// <summary>
		/// Needs a parent. Saves the current bounds, fills the parent from (0,0) and anchors all
		/// four sides so later parent resizes keep it filling.
		/// </summary>
		protected virtual void maximize()
		{
			if ( m_maximizable && !m_maximized)
			{
				// save original position
				m_orgSize = this.Size;
				m_orgLoc = this.Location;

				// maximized position
				this.Location = new Point(0,0);
				this.Size = new Size(this.Parent.Size.Width, this.Parent.Size.Height);
				this.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left));
				panelMax.BackgroundImage = Resources.PNG_MINIMIZE;
				m_container.widget_maximizeChanged(this, true);
				m_maximized = true;
			}
		}

		public bool isMaximized()
		{
			return m_maximized;
		}

		/// <summary>
		/// Means only "not maximized"; there is no separate minimized state.
		/// </summary>
		public bool isMinimized()
		{
			return !isMaximized();
		}

		/// <summary>
		/// maximize itself checks m_maximizable, so a click on a non-maximizable widget does
		/// nothing.
		/// </summary>
		private void panelMax_Click(object sender, EventArgs e)
		{
			if ( m_maximized)
				minimize();
			else
				maximize();
		}

		// this is used to printout a widget's header. Returns the new startY
		protected virtual float printWidgetHeader(Graphics gr, float startY, float marginLeft, float width, bool measureOnly)
		{
			// Prints the caption in 15-point black Verdana with an underline as wide as the text.
			// With measureOnly the caller gets the height without any drawing: startY 100 and a
			// text height of 24 put the line at 126 and return 131.
			Font font = new Font("Verdana", 15.0f);
			Brush brush = new SolidBrush(Color.Black);
			Pen pen = new Pen(brush, 2.0f);
			SizeF size = gr.MeasureString(m_caption, font);
			if ( !measureOnly)
				printString(gr, m_caption, font, brush, new RectangleF(marginLeft, startY, 0, 0), null);
			startY += size.Height + 2;
			if ( !measureOnly)
				gr.DrawLine( pen, new PointF(marginLeft, startY), new PointF(marginLeft+size.Width, startY));
			startY += 5;
			return startY;
		}

		// Draws text on a page, in rect (no limit where its size is 0). Mono's print Graphics (the one with
		// no visible clip) lays text out in points, not in its 1/100 inch, so there the text is scaled by
		// 72/100 to land where it was measured, and clipped to rect before that.
		internal static void printString(Graphics gr, string s, Font font, Brush brush, RectangleF rect, StringFormat sf)
		{
			// Save and Restore undo the clip and scale, so the caller's Graphics is unchanged. The
			// format is copied before NoClip is added, so the caller's StringFormat is never
			// modified.
			GraphicsState state = gr.Save();
			if (gr.IsVisibleClipEmpty)
			{
				if (!rect.Size.IsEmpty)
					gr.SetClip(rect);
				gr.ScaleTransform(0.72f, 0.72f);
				sf = sf == null ? new StringFormat() : new StringFormat(sf);
				sf.FormatFlags |= StringFormatFlags.NoClip;
			}
			gr.DrawString(s, font, brush, rect, sf);
			gr.Restore(state);
		}

		#endregion

		#region Windows generated stuff

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
				this.components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer setup, called by both constructors before SetStyle. It creates panelMax and is
		/// the only place that wires this control's Load, Resize and mouse events.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WidgetBase));
            this.panelMax = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panelMax
            // 
            this.panelMax.BackColor = System.Drawing.Color.Silver;
            this.panelMax.BackgroundImage = Resources.PNG_MAXIMIZE;
            resources.ApplyResources(this.panelMax, "panelMax");
            this.panelMax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelMax.Name = "panelMax";
            this.panelMax.Click += new System.EventHandler(this.panelMax_Click);
            // 
            // WidgetBase
            // 
            this.AllowDrop = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.panelMax);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Name = "WidgetBase";
            this.Load += new System.EventHandler(this.WidgetBase_Load);
            this.MouseLeave += new System.EventHandler(this.WidgetBase_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.WidgetBase_MouseMove);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.WidgetBase_MouseDoubleClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.WidgetBase_MouseDown);
            this.Resize += new System.EventHandler(this.WidgetBase_Resize);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.WidgetBase_MouseUp);
            this.ResumeLayout(false);

		}

		#endregion

		#region Support Classes
		/// <summary>
		/// Grab zones returned by hitTest: edges and corners resize, CAPTION moves, NONE does
		/// nothing.
		/// </summary>
		private enum HITAREA
		{
			NONE,
			TOPLEFT,
			TOP,
			TOPRIGHT,
			RIGHT,
			BOTRIGHT,
			BOT,
			BOTLEFT,
			LEFT,
			CAPTION
		}

		/// <summary>
		/// Drag state that selects what the mouse handlers do.
		/// </summary>
		private enum MOUSESTATE
		{
			NONE,
			MOVING,
			RESIZING
		}

				
		#endregion
	}
}
