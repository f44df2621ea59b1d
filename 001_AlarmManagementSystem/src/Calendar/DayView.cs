/*
 * Draws a multi-day planner of 48 half-hour rows per day, with an hour column on the left, a day
 * header on top and a vertical scroll bar whose value is the first visible row. On each paint the
 * control raises ResolveAppointments for the shown date range and draws the returned duties as
 * boxes. For screen paints it also keeps each box, so mouse hit tests can find the duty under the
 * cursor. Mouse down, move and up act as a small state machine that either widens a time selection
 * or shifts or stretches the selected duty. AppoinmentMove is raised once, at release, when the
 * duty's times changed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Calendar {
	/// <summary>
	/// Carries the span picked for a new duty; when raised from a double click in this control the
	/// title is empty.
	/// </summary>
	public class NewAppointmentEventArgs : EventArgs {
		public DateTime StartDate;
		public DateTime EndDate;
		public string Title;
		public NewAppointmentEventArgs(string title, DateTime start, DateTime end) { Title = title; StartDate = start; EndDate = end; }
	}

	/// <summary>
	/// Sent before each paint with the shown range, from the start day's midnight to midnight after
	/// the last day. The handler adds the duties to draw to Appointments, which starts as an empty
	/// list so it can be filled directly.
	/// </summary>
	public class ResolveAppointmentsEventArgs : EventArgs {
		public DateTime StartDate;
		public DateTime EndDate;
		public List<Appointment> Appointments = new List<Appointment>();
		public ResolveAppointmentsEventArgs(DateTime start, DateTime end) { StartDate = start; EndDate = end; }
	}

	public class AppointmentEventArgs : EventArgs {
		public Appointment Appointment;
		public AppointmentEventArgs(Appointment a) { Appointment = a; }
	}

	public delegate void NewAppointmentEventHandler(object sender, NewAppointmentEventArgs args);
	public delegate void ResolveAppointmentsEventHandler(object sender, ResolveAppointmentsEventArgs args);
	public delegate void AppointmentEventHandler(object sender, AppointmentEventArgs e);

	/// <summary>
	/// A planner of some days side by side in half-hour rows. The duties to draw are asked for with
	/// ResolveAppointments; a mouse drag selects a time span, moves a duty or (at its lower edge)
	/// resizes it, and a double click on a selection asks for a new duty.
	/// </summary>
	public class DayView : Control {
		/// <summary>
		/// Pixel sizes of the day header strip and the hour label column; both are taken off before
		/// rows and day columns are laid out.
		/// </summary>
		const int headerHeight = 20, hourWidth = 50;
		DateTime startDate = DateTime.Today;
		int daysToShow = 7, halfHourHeight = 18;
		VScrollBar scroll = new VScrollBar();
		/// <summary>
		/// Duties from the last screen paint and their drawn rectangles. GetAppointmentAt and mouse
		/// down read boxes, so hit tests only match what is on screen.
		/// </summary>
		List<Appointment> shown = new List<Appointment>();
		Dictionary<Appointment, Rectangle> boxes = new Dictionary<Appointment, Rectangle>();
		Appointment selected;
		/// <summary>
		/// The selected time span, end exclusive; it is shaded only while no duty is selected.
		/// </summary>
		DateTime selectionStart, selectionEnd;
		enum Drag { None, Select, Move, Resize }
		Drag drag;
		/// <summary>
		/// dragFrom is the time under the cursor at mouse down, and dragStart and dragEnd are the
		/// duty's times then, so each move is worked out from the originals rather than added up.
		/// </summary>
		DateTime dragFrom;
		DateTime dragStart, dragEnd;
		bool black;

		public bool AllowNew = true;
		public int WorkingHourStart = 8, WorkingMinuteStart, WorkingHourEnd = 18, WorkingMinuteEnd;
		public event NewAppointmentEventHandler NewAppointment;
		public event ResolveAppointmentsEventHandler ResolveAppointments;
		public event AppointmentEventHandler AppoinmentMove;
		public event EventHandler SelectionChanged;

		/// <summary>
		/// The bar counts half-hour rows 0 to 47, and value 16 opens the view at 08:00; a scroll
		/// only repaints, since Draw reads scroll.Value directly.
		/// </summary>
		public DayView() {
			DoubleBuffered = true;
			SetStyle(ControlStyles.Selectable, true);
			scroll.Dock = DockStyle.Right;
			scroll.Minimum = 0;
			scroll.Maximum = 47;
			scroll.LargeChange = 8;
			scroll.Value = 16;
			scroll.Scroll += delegate { Invalidate(); };
			Controls.Add(scroll);
			BackColor = Color.White;
		}

		public DateTime StartDate {
			get { return startDate; }
			set { startDate = value.Date; Invalidate(); }
		}

		public int DaysToShow {
			get { return daysToShow; }
			set { daysToShow = Math.Max(1, value); Invalidate(); }
		}

		public int HalfHourHeight {
			get { return halfHourHeight; }
			set { halfHourHeight = Math.Max(8, value); Invalidate(); }
		}

		/// <summary>The first hour in view.</summary>
		public int StartHour {
			// The scroll value is in half-hour rows, so dividing by two gives the hour; the setter
			// doubles the hour and clamps it to ScrollMax.
			get { return scroll.Value / 2; }
			set { scroll.Value = Math.Max(0, Math.Min(ScrollMax, value * 2)); Invalidate(); }
		}

		/// <summary>
		/// Highest first row that still fills the view. Example: Height 400 gives (400 - 20) / 18 =
		/// 21 visible rows, so ScrollMax is 48 - 21 = 27.
		/// </summary>
		int ScrollMax { get { return Math.Max(0, 48 - VisibleRows); } }
		int VisibleRows { get { return Math.Max(1, (Height - headerHeight) / halfHourHeight); } }

		public Appointment SelectedAppointment {
			get { return selected; }
			set { selected = value; Invalidate(); }
		}

		public DateTime SelectionStart {
			get { return selectionStart; }
			set { selectionStart = value; Invalidate(); }
		}

		public DateTime SelectionEnd {
			get { return selectionEnd; }
			set { selectionEnd = value; Invalidate(); }
		}

		public void SetColorThemeBlack(bool useBlack) { black = useBlack; Invalidate(); }

		/// <summary>Scrolls so the hour is at the top, or with atBottom at the bottom, of the view.</summary>
		public void SetScrollBarAtHour(int hour, bool atBottom) {
			// With atBottom the row is moved up by all but two visible rows. Example: hour 18 with
			// 21 visible rows gives 36 - 19 = 17, so rows 17 to 37 (08:30 to 18:30) are in view.
			int row = hour * 2 - (atBottom ? VisibleRows - 2 : 0);
			scroll.Value = Math.Max(0, Math.Min(ScrollMax, row));
			Invalidate();
		}

		float DayWidth(Rectangle area) { return (area.Width - hourWidth) / (float)daysToShow; }

		public DateTime GetTimeAt(int x, int y) {
			Rectangle area = ClientRectangle;
			area.Width -= scroll.Width;
			// Floor turns clicks left of the first day into -1 before the clamp, and both day and
			// row are clamped, so any point maps into the grid. Example: area width 733 gives a
			// day width of (733 - 50) / 7 ≈ 97.6, so x = 250 is day 2; y = 92 with scroll value 16
			// gives row 4 + 16 = 20, which is 10:00 on the third day.
			int day = (int)Math.Floor((x - hourWidth) / DayWidth(area));
			day = Math.Max(0, Math.Min(daysToShow - 1, day));
			int row = (y - headerHeight) / halfHourHeight + scroll.Value;
			row = Math.Max(0, Math.Min(47, row));
			return startDate.AddDays(day).AddMinutes(row * 30);
		}

		public Appointment GetAppointmentAt(int x, int y) {
			// Only the boxes kept by the last screen paint are tested; the result is null when the
			// point is on no box.
			foreach (KeyValuePair<Appointment, Rectangle> b in boxes)
				if (b.Value.Contains(x, y)) return b.Key;
			return null;
		}

		/// <summary>Draws the whole day (00:00-24:00) of the shown days into the clip rectangle.</summary>
		public void Print(PaintEventArgs e) {
			// Uses row 0, a row height of one 48th of the clip height and screen set to false, so
			// printing leaves the boxes used for hit testing untouched.
			Draw(e.Graphics, e.ClipRectangle, 0, e.ClipRectangle.Height / 48f, false);
		}

		protected override void OnResize(EventArgs e) {
			base.OnResize(e);
			scroll.Maximum = 47;
			// With LargeChange equal to the visible rows, the highest value the user can reach is
			// Maximum - LargeChange + 1 = 48 - VisibleRows, the same limit as ScrollMax.
			scroll.LargeChange = Math.Max(1, Math.Min(48, VisibleRows));
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e) {
			Rectangle area = ClientRectangle;
			// The scroll bar is docked inside the control, so its width is taken off the drawing
			// area.
			area.Width -= scroll.Width;
			Draw(e.Graphics, area, scroll.Value, halfHourHeight, true);
		}

		void Draw(Graphics g, Rectangle area, int firstRow, float rowHeight, bool screen) {
			Color back = black ? Color.FromArgb(230, 230, 230) : Color.FromArgb(255, 255, 213);
			Color work = black ? Color.White : Color.FromArgb(255, 255, 255);
			Color line = black ? Color.Gray : Color.FromArgb(234, 208, 152);
			float dayWidth = (area.Width - hourWidth) / (float)daysToShow;
			g.FillRectangle(new SolidBrush(back), area);
			using (Pen pen = new Pen(line))
			using (Brush workBrush = new SolidBrush(work))
			using (Brush selBrush = new SolidBrush(Color.FromArgb(120, 49, 106, 197))) {
				// Rows are drawn from firstRow onward until one starts below the area, so only the
				// visible part of each day is painted.
				for (int d = 0; d < daysToShow; d++) {
					float x = area.Left + hourWidth + d * dayWidth;
					DateTime day = startDate.AddDays(d);
					for (int r = firstRow; r < 48; r++) {
						float y = area.Top + headerHeight + (r - firstRow) * rowHeight;
						if (y > area.Bottom) break;
						int minutes = r * 30;
						// A working cell is a weekday row whose start lies in [start, end) of
						// working time; with the defaults 08:00 to 18:00 that is rows 16 to 35.
						bool isWork = day.DayOfWeek != DayOfWeek.Saturday && day.DayOfWeek != DayOfWeek.Sunday
							&& minutes >= WorkingHourStart * 60 + WorkingMinuteStart && minutes < WorkingHourEnd * 60 + WorkingMinuteEnd;
						if (isWork) g.FillRectangle(workBrush, x, y, dayWidth, rowHeight);
						DateTime t = day.AddMinutes(minutes);
						if (selected == null && selectionEnd > selectionStart && t >= selectionStart && t < selectionEnd)
							g.FillRectangle(selBrush, x, y, dayWidth, rowHeight);
						g.DrawLine(pen, x, y, x + dayWidth, y);
					}
					g.DrawLine(Pens.Gray, x, area.Top, x, area.Bottom);
					g.FillRectangle(SystemBrushes.Control, x, area.Top, dayWidth, headerHeight);
					g.DrawRectangle(Pens.Gray, x, area.Top, dayWidth, headerHeight);
					// The header of today's date is written in blue.
					DrawText(g, day.ToString("ddd d. MMM"), new Rectangle((int)x, area.Top, (int)dayWidth, headerHeight), day == DateTime.Today ? Color.Blue : Color.Black, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
				}
				g.FillRectangle(SystemBrushes.Control, area.Left, area.Top, hourWidth, area.Height);
				for (int r = firstRow; r < 48; r += 1) {
					float y = area.Top + headerHeight + (r - firstRow) * rowHeight;
					if (y > area.Bottom) break;
					// Only even rows start a full hour, so labels appear on every second row.
					if (r % 2 == 0) DrawText(g, (r / 2).ToString("00") + ":00", new Rectangle(area.Left + 4, (int)y + 2, hourWidth - 4, headerHeight), Color.Black, TextFormatFlags.Default);
				}
			}
			// Without a handler no duties are drawn, and the kept boxes stay as they were.
			if (ResolveAppointments == null) return;
			ResolveAppointmentsEventArgs args = new ResolveAppointmentsEventArgs(startDate, startDate.AddDays(daysToShow));
			ResolveAppointments(this, args);
			// Only screen paints replace the shown list and clear the boxes, which are rebuilt in
			// the loop below.
			if (screen) { shown = args.Appointments; boxes.Clear(); }
			foreach (Appointment a in args.Appointments) {
				// A duty is drawn only on its start day; one that starts outside the shown days is
				// skipped.
				int d = (a.StartDate.Date - startDate).Days;
				if (d < 0 || d >= daysToShow) continue;
				float top = area.Top + headerHeight + ((float)a.StartDate.TimeOfDay.TotalMinutes / 30f - firstRow) * rowHeight;
				// A duty that ends on a later date is cut at midnight after its start day.
				// Example: 22:00 to 02:00 the next day spans rows 44 to 48, the last four rows of
				// the day.
				DateTime end = a.EndDate.Date > a.StartDate.Date ? a.StartDate.Date.AddDays(1) : a.EndDate;
				float bottom = area.Top + headerHeight + ((float)(end - a.StartDate.Date).TotalMinutes / 30f - firstRow) * rowHeight;
				// The box is inset 6 px on each side of the day column and is at least 6 px tall.
				Rectangle box = new Rectangle((int)(area.Left + hourWidth + d * dayWidth) + 6, (int)top, (int)dayWidth - 12, Math.Max(6, (int)(bottom - top)));
				// A duty whose AppointmentDaddy is the selected duty also counts as selected and
				// gets the thick border.
				bool isSelected = a == selected || (selected != null && a.AppointmentDaddy == selected);
				using (Brush fill = new SolidBrush(a.Paused ? Color.LightGray : Color.FromArgb(250, 250, 255)))
				using (Pen border = new Pen(a.BorderColor, isSelected ? 3 : 1)) {
					g.FillRectangle(fill, box);
					g.FillRectangle(new SolidBrush(a.BorderColor), box.Left, box.Top, 5, box.Height);
					g.DrawRectangle(border, box);
				}
				DrawText(g, a.StartDate.ToString("HH:mm") + " " + a.Title, new Rectangle(box.Left + 7, box.Top + 1, box.Width - 8, box.Height - 2), Color.Black, TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis);
				if (screen) boxes[a] = box;
			}
		}

		/// <summary>
		/// Mono's print Graphics (the one with no visible clip) lays text out in points, not in its 1/100
		/// inch: there the text is scaled by 72/100 and clipped to r, not to its scaled layout box.
		/// </summary>
		void DrawText(Graphics g, string text, Rectangle r, Color color, TextFormatFlags flags) {
			// Saving the state lets the clip and scale set below be undone after the text is
			// drawn.
			GraphicsState st = g.Save();
			if (g.IsVisibleClipEmpty) { g.SetClip(r); g.ScaleTransform(0.72f, 0.72f); flags |= TextFormatFlags.NoClipping; }
			TextRenderer.DrawText(g, text, Font, r, color, flags);
			g.Restore(st);
		}

		protected override void OnMouseDown(MouseEventArgs e) {
			// Focus comes first so the control takes keys; clicks on the hour column or the header
			// only reach the base handler.
			Focus();
			if (e.X < hourWidth || e.Y < headerHeight) { base.OnMouseDown(e); return; }
			DateTime t = GetTimeAt(e.X, e.Y);
			Appointment a = GetAppointmentAt(e.X, e.Y);
			if (a != null) {
				selected = a;
				Rectangle box = boxes[a];
				if (e.Button == MouseButtons.Left && !a.Locked && a.MoveAble) {
					// The bottom 4 px of a box start a resize and the rest a move. Locked or
					// unmovable duties are selected but not dragged, and only the left button
					// drags.
					drag = e.Y >= box.Bottom - 4 ? Drag.Resize : Drag.Move;
					dragFrom = t;
					dragStart = a.StartDate;
					dragEnd = a.EndDate;
				}
			} else {
				bool inside = t >= selectionStart && t < selectionEnd;
				selected = null;
				// A left click, or any click outside the current selection, starts a new 30-minute
				// selection at the clicked row. Another button inside the selection leaves it as
				// is, and only the left button starts a selecting drag.
				if (e.Button == MouseButtons.Left || !inside) {
					selectionStart = t;
					selectionEnd = t.AddMinutes(30);
					dragFrom = t;
					drag = e.Button == MouseButtons.Left ? Drag.Select : Drag.None;
				}
			}
			Invalidate();
			// SelectionChanged is raised on every handled click, whether it hit a duty or a time.
			if (SelectionChanged != null) SelectionChanged(this, EventArgs.Empty);
			base.OnMouseDown(e);
		}

		protected override void OnMouseMove(MouseEventArgs e) {
			base.OnMouseMove(e);
			// Nothing happens unless a drag is under way and the left button is still held.
			if (drag == Drag.None || e.Button != MouseButtons.Left) return;
			DateTime t = GetTimeAt(e.X, e.Y);
			if (drag == Drag.Select) {
				// The two times are put in order so upward drags work, and 30 minutes are added so
				// the row under the cursor is included. Example: dragFrom 10:00 with the cursor at
				// 09:00 gives 09:00 to 10:30.
				DateTime a = t < dragFrom ? t : dragFrom;
				DateTime b = t < dragFrom ? dragFrom : t;
				selectionStart = a;
				selectionEnd = b.AddMinutes(30);
				if (SelectionChanged != null) SelectionChanged(this, EventArgs.Empty);
			} else if (selected != null) {
				// The duty is changed live while dragging. A move shifts both times by the
				// cursor's offset from the grab point; a resize sets the end to the bottom of the
				// row under the cursor, but only while that stays after the start.
				TimeSpan shift = t - dragFrom;
				if (drag == Drag.Move) {
					selected.StartDate = dragStart + shift;
					selected.EndDate = dragEnd + shift;
				} else if (t.AddMinutes(30) > selected.StartDate) {
					selected.EndDate = t.AddMinutes(30);
				}
			}
			Invalidate();
		}

		protected override void OnMouseUp(MouseEventArgs e) {
			base.OnMouseUp(e);
			Drag was = drag;
			// drag is cleared first; AppoinmentMove is raised only after a move or resize that
			// left the times different from those at mouse down.
			drag = Drag.None;
			if ((was == Drag.Move || was == Drag.Resize) && selected != null && (selected.StartDate != dragStart || selected.EndDate != dragEnd)) {
				if (AppoinmentMove != null) AppoinmentMove(this, new AppointmentEventArgs(selected));
			}
			Invalidate();
		}

		protected override void OnDoubleClick(EventArgs e) {
			base.OnDoubleClick(e);
			// A new duty is asked for only when that is allowed, no duty is selected and a
			// non-empty span is selected; the event gets an empty title.
			if (AllowNew && selected == null && selectionEnd > selectionStart && NewAppointment != null) {
				NewAppointment(this, new NewAppointmentEventArgs("", selectionStart, selectionEnd));
				Invalidate();
			}
		}

		protected override void OnMouseWheel(MouseEventArgs e) {
			base.OnMouseWheel(e);
			// Each wheel notch scrolls two rows, one hour: up for a positive Delta, down for a
			// negative one, clamped to 0..ScrollMax.
			scroll.Value = Math.Max(0, Math.Min(ScrollMax, scroll.Value - Math.Sign(e.Delta) * 2));
			Invalidate();
		}
	}
}
