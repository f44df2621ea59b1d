// Stand-in for the outside RikWare.TimeSpanPicker control (no package served): a spin box that
// picks a TimeSpan written as [-][d.]hh:mm:ss, kept between MinValue and MaxValue. The arrows step
// the field under the caret (days, hours, minutes or seconds). Written from its callers in
// 002_AuditTrail and 004_DashBoard.
using System;
using System.Globalization;
using System.Windows.Forms;

namespace RikWare
{
    public class TimeSpanPicker : UpDownBase
    {
        private TimeSpan m_value = TimeSpan.Zero;
        private TimeSpan m_min = TimeSpan.Zero;
        private TimeSpan m_max = TimeSpan.MaxValue;

        public event EventHandler ValueChanged;

        public TimeSpanPicker()
        {
            UpdateEditText();
        }

        public TimeSpan MinValue
        {
            get { return m_min; }
            set { m_min = value; if (m_max < m_min) m_max = m_min; Value = m_value; }
        }

        public TimeSpan MaxValue
        {
            get { return m_max; }
            set { m_max = value; if (m_min > m_max) m_min = m_max; Value = m_value; }
        }

        public TimeSpan Value
        {
            get { return m_value; }
            set
            {
                TimeSpan v = value < m_min ? m_min : (value > m_max ? m_max : value);
                bool changed = v != m_value;
                m_value = v;
                UpdateEditText();
                if (changed && ValueChanged != null) ValueChanged(this, EventArgs.Empty);
            }
        }

        private TimeSpan Step()
        {
            string t = Text;
            int caret = SelectionStartOfEdit();
            int colonsAfter = 0;
            for (int i = Math.Max(0, caret); i < t.Length; i++) if (t[i] == ':') colonsAfter++;
            int dot = t.IndexOf('.');
            if (dot >= 0 && caret <= dot) return TimeSpan.FromDays(1);
            if (colonsAfter >= 2) return TimeSpan.FromHours(1);
            if (colonsAfter == 1) return TimeSpan.FromMinutes(1);
            return TimeSpan.FromSeconds(1);
        }

        private int SelectionStartOfEdit()
        {
            foreach (Control c in Controls)
                if (c is TextBox) return ((TextBox)c).SelectionStart;
            return 0;
        }

        private void Add(TimeSpan step, int sign)
        {
            ParseEditText();
            try { Value = sign > 0 ? m_value + step : m_value - step; }
            catch (OverflowException) { Value = sign > 0 ? m_max : m_min; }
        }

        public override void UpButton() { Add(Step(), 1); }
        public override void DownButton() { Add(Step(), -1); }

        protected override void UpdateEditText()
        {
            ChangingText = true;
            Text = Format(m_value);
            ChangingText = false;
        }

        private static string Format(TimeSpan v)
        {
            long t = v.Ticks;
            ulong a = t < 0 ? (ulong)(-(t + 1)) + 1 : (ulong)t;
            ulong s = a / TimeSpan.TicksPerSecond;
            ulong d = s / 86400;
            string r = string.Format(CultureInfo.InvariantCulture, "{0:00}:{1:00}:{2:00}", s / 3600 % 24, s / 60 % 60, s % 60);
            if (d > 0) r = d.ToString(CultureInfo.InvariantCulture) + "." + r;
            return t < 0 ? "-" + r : r;
        }

        private void ParseEditText()
        {
            // The edit is taken now, so writing the text back does not validate it again.
            UserEdit = false;
            TimeSpan v;
            if (TimeSpan.TryParse(Text, CultureInfo.InvariantCulture, out v)) Value = v;
            else UpdateEditText();
        }

        protected override void ValidateEditText()
        {
            ParseEditText();
        }

        // Keeps the width it is given (Mono's spin box asks only for room for its arrows).
        public override System.Drawing.Size GetPreferredSize(System.Drawing.Size proposedSize)
        {
            return new System.Drawing.Size(Width, base.GetPreferredSize(proposedSize).Height);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            ParseEditText();
            base.OnLostFocus(e);
        }
    }
}
