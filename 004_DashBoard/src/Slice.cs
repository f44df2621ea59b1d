/*
 * Holds one slice's label, area, count and duration with their standard values and an alarm flag,
 * plus drawing state: a GraphicsPath, a colour, and selection and hover flags.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DashBoard
{
    public class Slice
    {
        public string text;
        public string area;
        public int count;
        public TimeSpan duration;
        public bool selected;
        /// <summary>
        /// Each constructor creates a new, empty path, so no two slices share one.
        /// </summary>
        public GraphicsPath path;
        /// <summary>
        /// Neither constructor sets this, so it starts false by the field default.
        /// </summary>
        public bool hover;
        public Color sliceColor;
        public int standardCount;
        public TimeSpan standardDuration;
        public bool AlarmActive;

        public Slice(string Txt, int Count, TimeSpan Duration, int StandardCount, TimeSpan StandardDuration, bool InAlarm, string Area)
        {
            text = Txt;
            area = Area;
            count = Count;
            duration = Duration;
            standardCount = StandardCount;
            standardDuration = StandardDuration;
            selected = false;
            path = new GraphicsPath();
            // Both constructors start every slice black and unselected.
            sliceColor = Color.Black;
            AlarmActive = InAlarm;
        }

        /// <summary>
        /// Same as the constructor above, except that area is set to an empty string rather than
        /// taken from a parameter.
        /// </summary>
        public Slice(string Txt, int Count, TimeSpan Duration, int StandardCount, TimeSpan StandardDuration, bool InAlarm)
        {
            text = Txt;
            area = "";
            count = Count;
            duration = Duration;
            standardCount = StandardCount;
            standardDuration = StandardDuration;
            selected = false;
            path = new GraphicsPath();
            sliceColor = Color.Black;
            AlarmActive = InAlarm;
        }
    }
}
