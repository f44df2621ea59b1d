/*
 * A borderless, topmost window with no taskbar entry that shows a title and a text at the bottom
 * right of the primary screen's working area, then hides itself when a single timer fires. Show
 * stores the texts, places the window, repaints it and restarts the timer with the summed
 * durations. OnPaint draws a gray frame, the optional close image and both texts inside the public
 * rectangles, which start empty and must be set by the caller. OnMouseUp routes each click to the
 * close square, the title or the content, in that order.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlarmManagementSystem {
	/// <summary>
	/// A small window that rises at the bottom right of the screen with a title and a text, stays a
	/// while and goes; its title, text and close mark can be clicked.
	/// </summary>
	public class TaskbarNotifier : Form {
		public Rectangle TitleRectangle;
		public Rectangle ContentRectangle;
		public Font NormalTitleFont = SystemFonts.CaptionFont;
		public Color NormalTitleColor = Color.Black;
		public Font NormalContentFont = SystemFonts.DefaultFont;
		public Font HoverContentFont = SystemFonts.DefaultFont;
		public Color HoverContentColor = Color.Blue;
		public Font HoverTitleFont = SystemFonts.CaptionFont;
		public event EventHandler TitleClick;
		public event EventHandler ContentClick;
		public event EventHandler CloseClick;
		Image closeBitmap;
		Point closeLocation;
		string title = "", content = "";
		Timer timer = new Timer();

		public TaskbarNotifier() {
			FormBorderStyle = FormBorderStyle.None;
			ShowInTaskbar = false;
			TopMost = true;
			StartPosition = FormStartPosition.Manual;
			Size = new Size(210, 110);
			// The timer is used one-shot: its first tick stops it and hides the window, so it
			// never fires twice for one Show.
			timer.Tick += delegate { timer.Stop(); Hide(); };
		}

		public void SetBackgroundBitmap(Image image, Color transparent) {
			BackgroundImage = image;
			BackColor = Color.LightYellow;
		}

		public void SetCloseBitmap(Image image, Color transparent, Point location) {
			closeBitmap = image;
			closeLocation = location;
		}

		/// <summary>
		/// Shows the text for about showMs + stayMs + hideMs milliseconds.
		/// </summary>
		public void Show(string title, string content, int showMs, int stayMs, int hideMs) {
			this.title = title;
			this.content = content;
			Rectangle wa = Screen.PrimaryScreen.WorkingArea;
			// The window sits 4 px in from the working area's corner; with a 1920x1040 working
			// area and the 210x110 size, it lands at (1706, 926).
			Location = new Point(wa.Right - Width - 4, wa.Bottom - Height - 4);
			Invalidate();
			base.Show();
			// Stopping before setting the interval restarts the countdown when Show is called
			// again while the window is still up.
			timer.Stop();
			// Timer.Interval must be at least 1, so zero or negative sums are clamped; for
			// example, 500 + 3000 + 500 gives 4000 ms.
			timer.Interval = Math.Max(1, showMs + stayMs + hideMs);
			timer.Start();
		}

		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			e.Graphics.DrawRectangle(Pens.Gray, 0, 0, Width - 1, Height - 1);
			if (closeBitmap != null) e.Graphics.DrawImage(closeBitmap, closeLocation);
			TextRenderer.DrawText(e.Graphics, title, NormalTitleFont, TitleRectangle, NormalTitleColor, TextFormatFlags.Left);
			TextRenderer.DrawText(e.Graphics, content, NormalContentFont, ContentRectangle, Color.Black, TextFormatFlags.WordBreak);
		}

		protected override void OnMouseUp(MouseEventArgs e) {
			base.OnMouseUp(e);
			// The close square is a fixed 16x16 area at closeLocation, whatever the image size,
			// and is tested first, so it wins over an overlapping title. Any click outside both
			// areas raises ContentClick, even one outside ContentRectangle.
			if (new Rectangle(closeLocation, new Size(16, 16)).Contains(e.Location)) {
				Hide();
				if (CloseClick != null) CloseClick(this, EventArgs.Empty);
			} else if (TitleRectangle.Contains(e.Location)) {
				if (TitleClick != null) TitleClick(this, EventArgs.Empty);
			} else if (ContentClick != null) ContentClick(this, EventArgs.Empty);
		}
	}
}
