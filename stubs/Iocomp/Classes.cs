// Stand-in for the outside Iocomp plotting library (no package served): the axes, channels with
// their points, annotation, legend and the other plot parts that 004_DashBoard/src/WidgetGraph.cs
// uses, with the members it calls. Plot.cs draws them.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Iocomp.Types;

namespace Iocomp.Classes
{
    public class PlotPen { public Color Color = Color.Black; public PlotPenStyle Style; }

    public class PlotBrush
    {
        public Color GradientStartColor = Color.White;
        public Color GradientStopColor = Color.White;
        public Color SolidColor = Color.White;
        public PlotBrushStyle Style;
        public bool Visible = true;
    }

    public class PlotFill { public PlotBrush Brush = new PlotBrush(); public PlotPen Pen = new PlotPen(); }

    public class PlotBackground
    {
        public Color GradientStartColor = Color.White;
        public Color GradientStopColor = Color.White;
        public bool Visible;
    }

    public class PlotBorder { public int Margin; public BorderStyleControl Style; }

    public class PlotTextFormatting
    {
        public TextFormatDoubleStyle Style;
        public string DateTimeFormat = "HH:mm:ss";

        public string format(double value)
        {
            if (Style == TextFormatDoubleStyle.Number) return value.ToString("G4");
            DateTime d = DateTime.FromOADate(value);
            if (Style == TextFormatDoubleStyle.DateTimeLocal) d = DateTime.SpecifyKind(d, DateTimeKind.Utc).ToLocalTime();
            return d.ToString(DateTimeFormat);
        }
    }

    public class PlotTick { public int TextMargin; }

    public class PlotScaleDisplay
    {
        public PlotTextFormatting TextFormatting = new PlotTextFormatting();
        public PlotTick TickMajor = new PlotTick();
        public int Margin;
        public bool LineInnerVisible = true;
        public bool Visible = true;
    }

    public class PlotTitle { public string Text = ""; public PlotAutoRotation TextRotation; }

    public class PlotHint { public PlotFill Fill = new PlotFill(); }

    /// <summary>
    /// Base of every part of a plot: a name, a title and the edit switches.
    /// </summary>
    public class PlotObject
    {
        internal Iocomp.Instrumentation.Plotting.Plot m_plot;
        public string Name = "";
        public string TitleText = "";
        public bool ContextMenuEnabled = true;
        public bool UserCanEdit = true;
        public bool CanFocus = true;
        public int DockOrder;

        private bool m_visible = true;
        public bool Visible
        {
            get { return m_visible; }
            set { m_visible = value; changed(); }
        }

        internal void changed()
        {
            if (m_plot != null) m_plot.changed();
        }
    }

    /// <summary>
    /// A range of values: Min, Span (Max = Min + Span).
    /// </summary>
    public class PlotScaleRange
    {
        internal PlotAxis m_axis;
        public double Min;
        private double m_span = 100;
        public double Span
        {
            get { return m_span; }
            set { m_span = value; if (m_axis != null) m_axis.changed(); }
        }

        public void SetMinMax(double min, double max)
        {
            Min = min;
            m_span = max - min;
            if (m_axis != null) m_axis.changed();
        }
    }

    public class PlotAxis : PlotObject
    {
        public PlotScaleRange ScaleRange;
        public PlotScaleDisplay ScaleDisplay = new PlotScaleDisplay();
        public PlotTitle Title = new PlotTitle();
        public PlotTextFormatting TextFormatting = new PlotTextFormatting();
        public bool Enabled = true;
        public bool ControlKeyToggleEnabled = true;
        public Color Color = Color.Empty;
        // pixel extent of the axis, set when the plot lays itself out
        internal float m_pixLow, m_pixHigh;

        public PlotAxis()
        {
            ScaleRange = new PlotScaleRange();
            ScaleRange.m_axis = this;
        }

        public double Min
        {
            get { return ScaleRange.Min; }
            set { ScaleRange.Min = value; changed(); }
        }

        public double Span
        {
            get { return ScaleRange.Span; }
            set { ScaleRange.Span = value; }
        }

        public double Max { get { return Min + Span; } }
        public double Mid { get { return Min + Span / 2; } }

        public double ValueToPercent(double value)
        {
            return Span == 0 ? 0 : (value - Min) / Span;
        }

        public double PixelsToPercent(int pixels)
        {
            float len = m_pixHigh - m_pixLow;
            return len == 0 ? 0 : (pixels - m_pixLow) / len;
        }

        internal float valueToPixels(double value)
        {
            return (float)(m_pixLow + ValueToPercent(value) * (m_pixHigh - m_pixLow));
        }
    }

    public class PlotXAxis : PlotAxis
    {
        public PlotXAxis()
        {
            ScaleRange.Span = 1;
            TextFormatting.Style = TextFormatDoubleStyle.DateTimeLocal;
            ScaleDisplay.TextFormatting.Style = TextFormatDoubleStyle.DateTimeLocal;
        }

        /// <summary>
        /// Sets the span (in days, as the x values are OLE dates) from hours, minutes, seconds and
        /// milliseconds.
        /// </summary>
        public void SetSpan(int hours, int minutes, int seconds, int milliseconds)
        {
            Span = new TimeSpan(0, hours, minutes, seconds, milliseconds).TotalDays;
        }

        public double PixelsToValue(MouseEventArgs e)
        {
            return Min + PixelsToPercent(e.X) * Span;
        }
    }

    public class PlotYAxis : PlotAxis
    {
        public PlotYAxis()
        {
            ScaleDisplay.TextFormatting.Style = TextFormatDoubleStyle.Number;
            TextFormatting.Style = TextFormatDoubleStyle.Number;
        }
    }

    public class PlotTrace { public int Thickness = 1; public PlotPenStyle Style; }

    /// <summary>
    /// A channel: points (x, y) drawn against the plot's first X axis and the Y axis YAxisName.
    /// </summary>
    public class PlotChannelBase : PlotObject
    {
        internal readonly List<PointD> m_points = new List<PointD>();
        public Color Color = Color.Red;
        public bool VisibleInLegend = true;
        public string YAxisName = "";

        internal struct PointD { public double X, Y; public PointD(double x, double y) { X = x; Y = y; } }

        public void AddXY(double x, double y)
        {
            m_points.Add(new PointD(x, y));
            changed();
        }

        public void AddXY(DateTime x, double y)
        {
            AddXY(x.ToOADate(), y);
        }

        public void Clear()
        {
            m_points.Clear();
            changed();
        }

        public int Count { get { return m_points.Count; } }

        public double XMax
        {
            get
            {
                double max = 0;
                foreach (PointD p in m_points) if (p.X > max) max = p.X;
                return max;
            }
        }

        public PlotYAxis YAxis
        {
            get { return m_plot == null ? null : m_plot.yAxisOf(this); }
        }

        /// <summary>
        /// The least and greatest y of the points within the X axis range; infinities when none is.
        /// </summary>
        public void GetInViewMinMaxY(out double min, out double max)
        {
            min = double.PositiveInfinity;
            max = double.NegativeInfinity;
            PlotXAxis x = m_plot == null ? null : m_plot.xAxis();
            foreach (PointD p in m_points)
            {
                if (x != null && (p.X < x.Min || p.X > x.Max)) continue;
                if (p.Y < min) min = p.Y;
                if (p.Y > max) max = p.Y;
            }
        }
    }

    public class PlotChannelConsecutive : PlotChannelBase
    {
        public PlotTrace Trace = new PlotTrace();
        public event MouseEventHandler Click;

        internal void raiseClick(MouseEventArgs e)
        {
            if (Click != null) Click(this, e);
        }
    }

    /// <summary>
    /// Straight lines from point to point.
    /// </summary>
    public class PlotChannelTrace : PlotChannelConsecutive { }

    /// <summary>
    /// Steps: each value holds until the next point; Terminated ends the last step at the last x.
    /// </summary>
    public class PlotChannelDifferential : PlotChannelConsecutive { public bool Terminated; }

    /// <summary>
    /// The area under the line, filled with Fill.Brush.
    /// </summary>
    public class PlotChannelFill : PlotChannelBase { public PlotFill Fill = new PlotFill(); }

    public class PlotAnnotationBase : PlotObject
    {
        public double X, Y, Width, Height;
        public PlotClippingStyle ClippingStyle;
        public PlotUnitType UnitTypeAll, UnitTypeHeight, UnitTypeLocation, UnitTypeSize, UnitTypeWidth, UnitTypeX, UnitTypeY;
    }

    /// <summary>
    /// A rectangle centred on X, Width wide in X axis units, over the whole height of the data view.
    /// </summary>
    public class PlotAnnotationRectangle : PlotAnnotationBase { public PlotFill Fill = new PlotFill(); }

    public class PlotDataView : PlotObject
    {
        public PlotDataViewAxesControlStyle AxesControlKeyboardStyle, AxesControlMouseStyle, AxesControlWheelStyle;
        public PlotFill FillInside = new PlotFill();
    }

    public class PlotLegendBasic : PlotObject { }

    public class PlotDataCursorXY : PlotObject { public PlotHint Hint = new PlotHint(); }

    public class PlotLabelBasic : PlotObject { public Color ForeColor = Color.Black; public string Text = ""; }

    public class PlotToolBarStandard : PlotObject { }

    /// <summary>
    /// The parts of one kind on a plot; found by position or by name (null when no part has it).
    /// </summary>
    public class PlotObjectCollection<T> : IEnumerable<T> where T : PlotObject
    {
        private readonly List<T> m_items = new List<T>();
        private readonly Iocomp.Instrumentation.Plotting.Plot m_plot;

        internal PlotObjectCollection(Iocomp.Instrumentation.Plotting.Plot plot) { m_plot = plot; }

        public int Count { get { return m_items.Count; } }
        public T this[int index] { get { return m_items[index]; } }

        public T this[string name]
        {
            get
            {
                foreach (T item in m_items) if (item.Name == name) return item;
                return null;
            }
        }

        public int Add(T item)
        {
            item.m_plot = m_plot;
            m_items.Add(item);
            m_plot.changed();
            return m_items.Count - 1;
        }

        public void Remove(T item)
        {
            if (item != null && m_items.Remove(item)) m_plot.changed();
        }

        public void Clear()
        {
            m_items.Clear();
            m_plot.changed();
        }

        public IEnumerator<T> GetEnumerator() { return m_items.GetEnumerator(); }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return m_items.GetEnumerator(); }
    }
}
