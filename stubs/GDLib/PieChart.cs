// Stand-in for the outside GDLib PieChart control (no package served), written from its caller
// 004_DashBoard/src/WidgetAlarmTrends.cs: a ring of slices (DashBoard.Slice, compiled in from
// 004_DashBoard/src/Slice.cs) around a centre disc. A slice's angle follows its alarm count, or its
// duration with SizeByDuration; its colour runs from green to red by how its count (or duration)
// compares with the comparison period, scaled to the current period's length. A left click on a
// slice raises sliceSelected (sender: the Slice), on the centre centerSelected (sender:
// CenterSlice); a right click raises rightClick.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DashBoard;

namespace GDLib
{
    /// <summary>
    /// OnPaint lays out the ring from the smaller client side, rebuilds each slice's GraphicsPath
    /// and writes its computed colour back into the Slice, so the mouse handlers hit-test against
    /// the paths and centre disc laid out by the latest paint, and a slice whose path has no points
    /// is never hit. Hover and selection are flags on the Slice objects: the mouse handlers set
    /// them and the next paint draws them. A 500 ms timer flips the blink phase, which turns slices
    /// with an active alarm red while BlinkAlarms is on.
    /// </summary>
    public enum PieViewModes { OverView, AreaView, DiagramView, ObjectView, AlarmView }

    public class PieChart : UserControl
    {
        private readonly List<Slice> m_slices = new List<Slice>();
        private readonly Timer m_blink = new Timer();
        private bool m_blinkOn;
        private RectangleF m_center;

        public event EventHandler<EventArgs> sliceSelected;
        public event EventHandler<EventArgs> centerSelected;
        public event EventHandler<EventArgs> rightClick;

        public PieViewModes View { get; set; }
        public string CenterText { get; set; }
        public Slice CenterSlice { get; set; }
        public Color CenterColor { get; set; }
        public string NoAlarmsText { get; set; }
        public bool SizeByDuration { get; set; }
        public bool ColorByDuration { get; set; }
        public bool NavigatePie { get; set; }
        public TimeSpan CompareSpan { get; set; }
        public TimeSpan CurrentSpan { get; set; }

        public bool BlinkAlarms
        {
            get { return m_blink.Enabled; }
            set { m_blink.Enabled = value; if (!value) { m_blinkOn = false; Invalidate(); } }
        }

        public PieChart()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            CenterText = "";
            NoAlarmsText = "";
            CenterColor = Color.GreenYellow;
            NavigatePie = true;
            m_blink.Interval = 500;
            m_blink.Tick += delegate { m_blinkOn = !m_blinkOn; Invalidate(); };
        }

        public void addSlice(Slice slice)
        {
            m_slices.Add(slice);
            Invalidate();
        }

        public void clearSlices()
        {
            m_slices.Clear();
            Invalidate();
        }

        private double weight(Slice s)
        {
            return SizeByDuration ? s.duration.TotalSeconds : s.count;
        }

        /// <summary>
        /// Green (at or below the comparison rate) to red (twice it or more).
        /// </summary>
        private Color rateColor(Slice s)
        {
            double now = ColorByDuration ? s.duration.TotalSeconds : s.count;
            double before = ColorByDuration ? s.standardDuration.TotalSeconds : s.standardCount;
            if (CurrentSpan.Ticks > 0 && CompareSpan.Ticks > 0)
            {
                before = before * CurrentSpan.TotalSeconds / CompareSpan.TotalSeconds;
            }
            double ratio = before > 0 ? now / before : (now > 0 ? 2 : 0);
            double t = Math.Max(0, Math.Min(1, ratio - 1));
            return Color.FromArgb((int)(80 + 175 * t), (int)(200 - 140 * t), 60);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            float size = Math.Min(ClientSize.Width, ClientSize.Height) - 8;
            if (size < 10) return;
            RectangleF outer = new RectangleF((ClientSize.Width - size) / 2, (ClientSize.Height - size) / 2, size, size);
            float inner = size * 0.4f;
            m_center = new RectangleF(outer.X + (size - inner) / 2, outer.Y + (size - inner) / 2, inner, inner);

            double total = 0;
            foreach (Slice s in m_slices) total += Math.Max(0, weight(s));

            if (total <= 0)
            {
                using (Pen p = new Pen(Color.LightGray, 2)) g.DrawEllipse(p, outer);
                using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Far })
                    g.DrawString(NoAlarmsText ?? "", Font, Brushes.Gray, new RectangleF(outer.X, outer.Y, outer.Width, m_center.Top - outer.Top), sf);
            }
            else
            {
                float start = -90;
                foreach (Slice s in m_slices)
                {
                    float sweep = (float)(360.0 * Math.Max(0, weight(s)) / total);
                    s.path.Reset();
                    s.path.AddArc(outer, start, sweep);
                    s.path.AddArc(m_center, start + sweep, -sweep);
                    s.path.CloseFigure();
                    s.sliceColor = rateColor(s);
                    Color c = s.sliceColor;
                    if (s.AlarmActive && BlinkAlarms && m_blinkOn) c = Color.Red;
                    if (s.hover) c = ControlPaint.Light(c);
                    using (Brush b = new SolidBrush(c)) g.FillPath(b, s.path);
                    g.DrawPath(s.selected ? Pens.Black : Pens.White, s.path);
                    if (sweep > 12)
                    {
                        double mid = (start + sweep / 2) * Math.PI / 180;
                        float r = (size + inner) / 4;
                        PointF pt = new PointF(outer.X + size / 2 + (float)(r * Math.Cos(mid)), outer.Y + size / 2 + (float)(r * Math.Sin(mid)));
                        using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                            g.DrawString(s.text, Font, Brushes.Black, pt, sf);
                    }
                    start += sweep;
                }
            }
            using (Brush b = new SolidBrush(CenterColor)) g.FillEllipse(b, m_center);
            using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                g.DrawString(CenterText ?? "", Font, Brushes.Black, m_center, sf);
        }

        private Slice sliceAt(Point pt)
        {
            foreach (Slice s in m_slices)
            {
                if (s.path.PointCount > 0 && s.path.IsVisible(pt)) return s;
            }
            return null;
        }

        private bool inCenter(Point pt)
        {
            using (GraphicsPath p = new GraphicsPath())
            {
                p.AddEllipse(m_center);
                return p.IsVisible(pt);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Slice hit = sliceAt(e.Location);
            bool changed = false;
            foreach (Slice s in m_slices)
            {
                bool h = s == hit;
                if (s.hover != h) { s.hover = h; changed = true; }
            }
            Cursor = hit != null || inCenter(e.Location) ? Cursors.Hand : Cursors.Default;
            if (changed) Invalidate();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button == MouseButtons.Right)
            {
                if (rightClick != null) rightClick(this, EventArgs.Empty);
                return;
            }
            if (e.Button != MouseButtons.Left) return;
            if (inCenter(e.Location))
            {
                if (centerSelected != null && CenterSlice != null) centerSelected(CenterSlice, EventArgs.Empty);
                return;
            }
            Slice hit = sliceAt(e.Location);
            if (hit == null) return;
            foreach (Slice s in m_slices) s.selected = s == hit;
            Invalidate();
            if (NavigatePie && sliceSelected != null) sliceSelected(hit, EventArgs.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) m_blink.Dispose();
            base.Dispose(disposing);
        }
    }
}
