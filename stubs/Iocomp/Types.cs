// Stand-in for the outside Iocomp plotting library (no package served): the enums, the licence
// provider and the plot parts 004_DashBoard's WidgetGraph.cs and CurveInfo.cs use, written from
// those callers. See Plot.cs for the control that draws them.
using System;
using System.Collections.Generic;

namespace Iocomp.Types
{
    public enum TextFormatDoubleStyle { Number, DateTimeLocal, DateTimeUtc }
    public enum PlotPenStyle { Solid, Dash, Dot, DashDot, DashDotDot }
    public enum PlotBrushStyle { Solid, Normal }
    public enum PlotUnitType { Automatic, Absolute }
    public enum PlotClippingStyle { None, Data }
    public enum BorderStyleControl { None, Raised, Sunken }
    public enum PlotDataViewAxesControlStyle { None, Horizontal, Vertical }
    public enum PlotAutoRotation { Auto, Rotate90, Rotate270 }
}

namespace Iocomp.Licensing
{
    /// <summary>
    /// Keeps the licence keys handed to it; they change nothing in this stand-in.
    /// </summary>
    public static class IocompLicenseProvider
    {
        private static readonly Dictionary<Type, string> s_keys = new Dictionary<Type, string>();

        public static void AddLicenseKey(Type type, string key)
        {
            lock (s_keys) { s_keys[type] = key; }
        }
    }
}
