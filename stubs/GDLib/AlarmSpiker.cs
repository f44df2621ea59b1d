// Stand-in for the outside GDLib AlarmSpiker control (no package served), written from its caller
// 004_DashBoard/src/WidgetAlarmTrends.cs: a time line from setTimes' start to end with one spike per
// alarm start (addSpike); hovering a spike shows its name as a tooltip.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace GDLib
{
    public class AlarmSpiker : UserControl
    {
        private DateTime m_start = DateTime.Now.AddDays(-1);
        private DateTime m_end = DateTime.Now;
        private readonly List<KeyValuePair<DateTime, string>> m_spikes = new List<KeyValuePair<DateTime, string>>();
        private readonly ToolTip m_tip = new ToolTip();
        private string m_tipText;

        public AlarmSpiker()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        public void setTimes(DateTime start, DateTime end)
        {
            m_start = start;
            m_end = end;
            Invalidate();
        }

        public void addSpike(DateTime date, string name)
        {
            m_spikes.Add(new KeyValuePair<DateTime, string>(date, name));
        }

        public void clearSpikes()
        {
            m_spikes.Clear();
            Invalidate();
        }

        private float xOf(DateTime d)
        {
            double span = (m_end - m_start).TotalSeconds;
            if (span <= 0) return 2;
            return 2 + (float)((d - m_start).TotalSeconds / span * (ClientSize.Width - 4));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            int baseLine = ClientSize.Height - 2;
            g.DrawLine(Pens.Gray, 2, baseLine, ClientSize.Width - 2, baseLine);
            foreach (KeyValuePair<DateTime, string> s in m_spikes)
            {
                if (s.Key < m_start || s.Key > m_end) continue;
                float x = xOf(s.Key);
                g.DrawLine(Pens.Red, x, baseLine, x, 2);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            string text = null;
            foreach (KeyValuePair<DateTime, string> s in m_spikes)
            {
                if (s.Key >= m_start && s.Key <= m_end && Math.Abs(xOf(s.Key) - e.X) <= 2)
                {
                    text = text == null ? s.Value : text + "\n" + s.Value;
                }
            }
            if (text != m_tipText)
            {
                m_tipText = text;
                m_tip.SetToolTip(this, text);
            }
        }
    }
}
