// Stand-in for the outside Iocomp plotting library (no package served): the Plot control of
// 004_DashBoard/src/WidgetGraph.cs, with the members it calls. It draws its background, the data
// view with a grid, the first X axis (OLE dates) at the bottom, the visible Y axes at the left,
// each channel against its Y axis (trace, steps or filled area), the rectangle annotations and
// the legend of channel titles at the top; a click on a trace raises its channel's Click.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Iocomp.Classes;
using Iocomp.Types;

namespace Iocomp.Instrumentation.Plotting
{
    /// <summary>
    /// Repaints only when both the loading and the update counters are back at zero, so nested
    /// Begin/End pairs batch their changes into one redraw. Each paint first lays out the data view
    /// from the border margin, the legend row, the X scale row and 48 pixels per shown Y axis, and
    /// then hands the view's edges to every axis for its value-to-pixel mapping. A click counts as
    /// a hit within 4 pixels of a drawn segment. GetMetaFile renders through the same drawing code
    /// into a bitmap.
    /// </summary>
    public class Plot : Control
    {
        private int m_updating;
        private int m_loading;
        private Rectangle m_view;

        public PlotObjectCollection<PlotXAxis> XAxes { get; private set; }
        public PlotObjectCollection<PlotYAxis> YAxes { get; private set; }
        public PlotObjectCollection<PlotChannelBase> Channels { get; private set; }
        public PlotObjectCollection<PlotDataView> DataViews { get; private set; }
        public PlotObjectCollection<PlotLegendBasic> Legends { get; private set; }
        public PlotObjectCollection<PlotAnnotationBase> Annotations { get; private set; }
        public PlotObjectCollection<PlotDataCursorXY> DataCursors { get; private set; }
        public PlotObjectCollection<PlotLabelBasic> Labels { get; private set; }
        public PlotBackground Background { get; private set; }
        public PlotBorder Border { get; private set; }
        public Color DefaultGridLineColor { get; set; }
        public bool ContextMenusEnabled { get; set; }

        public Plot()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            XAxes = new PlotObjectCollection<PlotXAxis>(this);
            YAxes = new PlotObjectCollection<PlotYAxis>(this);
            Channels = new PlotObjectCollection<PlotChannelBase>(this);
            DataViews = new PlotObjectCollection<PlotDataView>(this);
            Legends = new PlotObjectCollection<PlotLegendBasic>(this);
            Annotations = new PlotObjectCollection<PlotAnnotationBase>(this);
            DataCursors = new PlotObjectCollection<PlotDataCursorXY>(this);
            Labels = new PlotObjectCollection<PlotLabelBasic>(this);
            Background = new PlotBackground();
            Border = new PlotBorder();
            DefaultGridLineColor = Color.DimGray;
            ContextMenusEnabled = true;
            // its own text colour, not its parent's: light scales and legend on the dark plot
            ForeColor = Color.White;
        }

        public void LoadingBegin() { m_loading++; }
        public void LoadingEnd() { if (m_loading > 0) m_loading--; changed(); }
        public void BeginUpdate() { m_updating++; }
        public void EndUpdate() { if (m_updating > 0) m_updating--; changed(); }

        public void ReCalcLayout()
        {
            layout();
            Invalidate();
        }

        internal void changed()
        {
            if (m_loading == 0 && m_updating == 0) Invalidate();
        }

        internal PlotXAxis xAxis()
        {
            return XAxes.Count > 0 ? XAxes[0] : null;
        }

        internal PlotYAxis yAxisOf(PlotChannelBase chan)
        {
            PlotYAxis y = YAxes[chan.YAxisName];
            if (y == null && YAxes.Count > 0) y = YAxes[0];
            return y;
        }

        private List<PlotYAxis> shownYAxes()
        {
            List<PlotYAxis> list = new List<PlotYAxis>();
            foreach (PlotYAxis y in YAxes) if (y.Visible && y.ScaleDisplay.Visible) list.Add(y);
            return list;
        }

        private const int AxisWidth = 48;

        private void layout()
        {
            Rectangle r = ClientRectangle;
            r.Inflate(-Border.Margin - 2, -Border.Margin - 2);
            int top = r.Top + Padding.Top + (legendShown() ? Font.Height + 4 : 2);
            PlotXAxis x = xAxis();
            int bottom = r.Bottom - ((x != null && x.Visible && x.ScaleDisplay.Visible) ? Font.Height + 6 : 2);
            int left = r.Left + shownYAxes().Count * AxisWidth;
            m_view = Rectangle.FromLTRB(left, top, Math.Max(left + 1, r.Right - 4), Math.Max(top + 1, bottom));
            foreach (PlotXAxis ax in XAxes) { ax.m_pixLow = m_view.Left; ax.m_pixHigh = m_view.Right; }
            foreach (PlotYAxis ay in YAxes) { ay.m_pixLow = m_view.Bottom; ay.m_pixHigh = m_view.Top; }
        }

        private bool legendShown()
        {
            return Legends.Count > 0 && Legends[0].Visible && Channels.Count > 0;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            draw(e.Graphics);
        }

        private void draw(Graphics g)
        {
            layout();
            Rectangle all = ClientRectangle;
            if (all.Width <= 0 || all.Height <= 0) return;
            if (Background.Visible)
            {
                using (LinearGradientBrush b = new LinearGradientBrush(all, Background.GradientStartColor, Background.GradientStopColor, LinearGradientMode.Vertical))
                    g.FillRectangle(b, all);
            }
            else
            {
                using (Brush b = new SolidBrush(BackColor)) g.FillRectangle(b, all);
            }
            PlotXAxis x = xAxis();
            if (x == null) return;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            // grid and X scale
            using (Pen grid = new Pen(DefaultGridLineColor))
            using (Brush text = new SolidBrush(x.Color.IsEmpty ? ForeColor : x.Color))
            {
                grid.DashStyle = DashStyle.Dot;
                // a time label is drawn only where it does not run into the one before it
                float free = float.MinValue;
                for (int i = 0; i <= 5; i++)
                {
                    float px = m_view.Left + m_view.Width * i / 5f;
                    g.DrawLine(grid, px, m_view.Top, px, m_view.Bottom);
                    float py = m_view.Top + m_view.Height * i / 5f;
                    g.DrawLine(grid, m_view.Left, py, m_view.Right, py);
                    if (x.Visible && x.ScaleDisplay.Visible)
                    {
                        string label = x.ScaleDisplay.TextFormatting.format(x.Min + x.Span * i / 5);
                        SizeF sz = g.MeasureString(label, Font);
                        float lx = Math.Max(all.Left, Math.Min(px - sz.Width / 2, all.Right - sz.Width));
                        if (lx < free) continue;
                        g.DrawString(label, Font, text, lx, m_view.Bottom + 3);
                        free = lx + sz.Width + 4;
                    }
                }
                g.DrawRectangle(grid, m_view);
            }

            // Y scales
            int slot = 0;
            foreach (PlotYAxis y in shownYAxes())
            {
                float right = m_view.Left - slot * AxisWidth - 2;
                using (Brush text = new SolidBrush(y.Color.IsEmpty ? ForeColor : y.Color))
                using (Pen line = new Pen(y.Color.IsEmpty ? ForeColor : y.Color))
                {
                    g.DrawLine(line, right, m_view.Top, right, m_view.Bottom);
                    for (int i = 0; i <= 5; i++)
                    {
                        string label = y.ScaleDisplay.TextFormatting.format(y.Min + y.Span * i / 5);
                        SizeF sz = g.MeasureString(label, Font);
                        float py = m_view.Bottom - m_view.Height * i / 5f;
                        g.DrawString(label, Font, text, right - sz.Width - 1, py - sz.Height / 2);
                    }
                }
                slot++;
            }

            // channels
            Region clip = g.Clip;
            g.SetClip(m_view);
            foreach (PlotChannelBase chan in Channels)
            {
                if (!chan.Visible) continue;
                drawChannel(g, x, yAxisOf(chan), chan);
            }
            foreach (PlotAnnotationBase a in Annotations)
            {
                PlotAnnotationRectangle rect = a as PlotAnnotationRectangle;
                if (rect == null || !rect.Visible) continue;
                float l = x.valueToPixels(rect.X - rect.Width / 2);
                float r = x.valueToPixels(rect.X + rect.Width / 2);
                RectangleF area = new RectangleF(Math.Min(l, r), m_view.Top, Math.Max(1, Math.Abs(r - l)), m_view.Height);
                using (Brush b = new SolidBrush(rect.Fill.Brush.GradientStartColor)) g.FillRectangle(b, area);
                using (Pen p = new Pen(rect.Fill.Pen.Color)) g.DrawRectangle(p, area.X, area.Y, area.Width, area.Height);
            }
            g.Clip = clip;

            // legend
            if (legendShown())
            {
                float lx = m_view.Left;
                float ly = m_view.Top - Font.Height - 2;
                foreach (PlotChannelBase chan in Channels)
                {
                    if (!chan.VisibleInLegend) continue;
                    using (Brush b = new SolidBrush(chan.Color)) g.FillRectangle(b, lx, ly + 3, 10, Font.Height - 6);
                    using (Brush t = new SolidBrush(ForeColor)) g.DrawString(chan.TitleText, Font, t, lx + 12, ly);
                    lx += 20 + g.MeasureString(chan.TitleText, Font).Width;
                }
            }
        }

        private static DashStyle dash(PlotPenStyle style)
        {
            switch (style)
            {
                case PlotPenStyle.Dash: return DashStyle.Dash;
                case PlotPenStyle.Dot: return DashStyle.Dot;
                case PlotPenStyle.DashDot: return DashStyle.DashDot;
                case PlotPenStyle.DashDotDot: return DashStyle.DashDotDot;
                default: return DashStyle.Solid;
            }
        }

        private List<PointF> pixels(PlotXAxis x, PlotYAxis y, PlotChannelBase chan)
        {
            List<PointF> pts = new List<PointF>();
            bool steps = chan is PlotChannelDifferential;
            for (int i = 0; i < chan.m_points.Count; i++)
            {
                PointF p = new PointF(x.valueToPixels(chan.m_points[i].X), y.valueToPixels(chan.m_points[i].Y));
                if (steps && pts.Count > 0) pts.Add(new PointF(p.X, pts[pts.Count - 1].Y));
                pts.Add(p);
            }
            PlotChannelDifferential d = chan as PlotChannelDifferential;
            if (d != null && !d.Terminated && pts.Count > 0) pts.Add(new PointF(m_view.Right, pts[pts.Count - 1].Y));
            return pts;
        }

        private void drawChannel(Graphics g, PlotXAxis x, PlotYAxis y, PlotChannelBase chan)
        {
            if (y == null || chan.m_points.Count == 0) return;
            List<PointF> pts = pixels(x, y, chan);
            PlotChannelFill fill = chan as PlotChannelFill;
            if (fill != null && pts.Count > 1)
            {
                List<PointF> area = new List<PointF>(pts);
                area.Add(new PointF(pts[pts.Count - 1].X, m_view.Bottom));
                area.Add(new PointF(pts[0].X, m_view.Bottom));
                using (Brush b = new SolidBrush(fill.Fill.Brush.GradientStartColor)) g.FillPolygon(b, area.ToArray());
            }
            PlotChannelConsecutive cons = chan as PlotChannelConsecutive;
            using (Pen p = new Pen(chan.Color, cons != null ? Math.Max(1, cons.Trace.Thickness) : 1))
            {
                if (cons != null) p.DashStyle = dash(cons.Trace.Style);
                if (pts.Count > 1) g.DrawLines(p, pts.ToArray());
                else g.DrawEllipse(p, pts[0].X - 1, pts[0].Y - 1, 2, 2);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            PlotXAxis x = xAxis();
            if (x == null) return;
            foreach (PlotChannelBase chan in Channels)
            {
                PlotChannelConsecutive cons = chan as PlotChannelConsecutive;
                PlotYAxis y = yAxisOf(chan);
                if (cons == null || y == null || !chan.Visible) continue;
                List<PointF> pts = pixels(x, y, chan);
                for (int i = 1; i < pts.Count; i++)
                {
                    if (nearSegment(e.Location, pts[i - 1], pts[i]))
                    {
                        cons.raiseClick(e);
                        return;
                    }
                }
            }
        }

        private static bool nearSegment(Point p, PointF a, PointF b)
        {
            float dx = b.X - a.X, dy = b.Y - a.Y;
            float len = dx * dx + dy * dy;
            float t = len == 0 ? 0 : Math.Max(0, Math.Min(1, ((p.X - a.X) * dx + (p.Y - a.Y) * dy) / len));
            float cx = a.X + t * dx - p.X, cy = a.Y + t * dy - p.Y;
            return cx * cx + cy * cy <= 16;
        }

        /// <summary>
        /// The plot as drawn on screen, as a metafile (for printing). Mono's libgdiplus records nothing
        /// drawn into a metafile but plays one read from a stream, so the plot is drawn into a bitmap
        /// and handed on as a placeable WMF holding it in one META_STRETCHDIB record. The DIB is 16-bit
        /// 5-6-5 with bit fields, whose size libgdiplus takes from biSizeImage (it reads an uncompressed
        /// DIB one header short).
        /// </summary>
        public Metafile GetMetaFile()
        {
            int w = Math.Max(1, Width), h = Math.Max(1, Height), stride = (w * 2 + 3) & ~3;
            int dib = 52 + stride * h, rec = 14 + dib / 2;
            MemoryStream ms = new MemoryStream();
            BinaryWriter o = new BinaryWriter(ms);
            short sum = 0;
            foreach (short s in new short[] { unchecked((short)0xCDD7), unchecked((short)0x9AC6), 0, 0, 0, (short)w, (short)h, 96, 0, 0 }) { o.Write(s); sum ^= s; }
            o.Write(sum);
            o.Write((short)1); o.Write((short)9); o.Write((short)0x300); o.Write(9 + 4 + 5 + rec + 3); o.Write((short)0); o.Write(rec); o.Write((short)0);
            o.Write(4); o.Write((short)0x0103); o.Write((short)8);                          // SETMAPMODE MM_ANISOTROPIC
            o.Write(5); o.Write((short)0x020C); o.Write((short)h); o.Write((short)w);     // SETWINDOWEXT: a unit is a pixel
            o.Write(rec); o.Write((short)0x0F43); o.Write(0x00CC0020); o.Write((short)0);  // STRETCHDIB, SRCCOPY
            foreach (int v in new int[] { h, w, 0, 0, h, w, 0, 0 }) o.Write((short)v);
            o.Write(40); o.Write(w); o.Write(-h); o.Write((short)1); o.Write((short)16); o.Write(3); o.Write(dib);
            o.Write(0); o.Write(0); o.Write(0); o.Write(0); o.Write(0xF800); o.Write(0x7E0); o.Write(0x1F);
            using (Bitmap bmp = new Bitmap(w, h))
            {
                using (Graphics g = Graphics.FromImage(bmp)) draw(g);
                for (int y = 0; y < h; y++)
                {
                    for (int x = 0; x < w; x++) { Color c = bmp.GetPixel(x, y); o.Write((ushort)(c.R >> 3 << 11 | c.G >> 2 << 5 | c.B >> 3)); }
                    if ((w & 1) != 0) o.Write((short)0);
                }
            }
            o.Write(3); o.Write((short)0);                                                  // EOF
            ms.Position = 0;
            return new Metafile(ms);
        }
    }
}
