// Stand-in for the SCADA product's graph program <IGSSWORK>def.exe as the portal worker starts it
// (009 CPortalUtilServerWorker.launchGraph, which waits for the picture):
//   def.exe -r -g <graph> -ds y/m/d -ts h:m:s -de y/m/d -te h:m:s -f <picture.jpg>
// It draws the graph's curves as a JPEG picture: the logged values (LOG, at the value atom: 2 for
// analog, 0 for counter objects) of the analog and counter objects of the graph's area (the graph
// is a CONF object of type 2) between start and end, given in local time, from the SCADA database
// the host settings name (msacsupp7.dll getODBCdsn).
// Exit code 0 when the picture was written.
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Runtime.InteropServices;

namespace DefStandIn
{
    public static class Program
    {
        [DllImport("msacsupp7.dll")] private static extern int getODBCdsn(IntPtr buf, int len);

        public static int Main(string[] args)
        {
            try
            {
                Dictionary<string, string> opt = new Dictionary<string, string>();
                for (int i = 0; i < args.Length; i++)
                    opt[args[i]] = i + 1 < args.Length ? args[i + 1] : "";
                DateTime from = Parse(opt["-ds"], opt["-ts"]).ToUniversalTime(), to = Parse(opt["-de"], opt["-te"]).ToUniversalTime();
                IntPtr p = Marshal.AllocHGlobal(256);
                string dsn = getODBCdsn(p, 255) > 0 ? Marshal.PtrToStringAnsi(p) : "";
                Marshal.FreeHGlobal(p);

                SortedDictionary<string, List<KeyValuePair<DateTime, double>>> curves = new SortedDictionary<string, List<KeyValuePair<DateTime, double>>>();
                double min = double.MaxValue, max = double.MinValue;
                using (OdbcConnection con = new OdbcConnection("DSN=" + dsn))
                using (OdbcCommand cmd = new OdbcCommand("SELECT LOG.ENAME, LOG.DATE, LOG.DVAL FROM CONF G, CONF, LOG " +
                    "WHERE G.ENAME = ? AND G.ETYPE = 2 AND CONF.AREA = G.AREA AND CONF.ETYPE IN (512, 1024) AND " +
                    "LOG.OAN = CONF.OAN AND LOG.ATOM = CASE CONF.ETYPE WHEN 512 THEN 2 ELSE 0 END AND LOG.DVAL IS NOT NULL AND LOG.DATE >= ? AND LOG.DATE <= ? ORDER BY LOG.DATE", con))
                {
                    cmd.Parameters.AddWithValue("?", opt["-g"]);
                    cmd.Parameters.AddWithValue("?", from);
                    cmd.Parameters.AddWithValue("?", to);
                    con.Open();
                    using (OdbcDataReader r = cmd.ExecuteReader())
                        while (r.Read())
                        {
                            if (!curves.ContainsKey(r.GetString(0)))
                                curves[r.GetString(0)] = new List<KeyValuePair<DateTime, double>>();
                            double v = r.GetDouble(2);
                            curves[r.GetString(0)].Add(new KeyValuePair<DateTime, double>(r.GetDateTime(1), v));
                            min = Math.Min(min, v);
                            max = Math.Max(max, v);
                        }
                }
                if (max <= min) { min -= 1; max += 1; }

                Color[] colors = { Color.Blue, Color.Red, Color.Green, Color.Orange, Color.Purple, Color.Brown };
                using (Bitmap bmp = new Bitmap(480, 320))
                using (Graphics g = Graphics.FromImage(bmp))
                using (Font font = new Font(FontFamily.GenericSansSerif, 8))
                {
                    Rectangle plot = new Rectangle(50, 30, 410, 250);
                    g.Clear(Color.White);
                    g.DrawRectangle(Pens.Black, plot);
                    g.DrawString(opt["-g"] + "  " + from.ToLocalTime().ToString("g") + " - " + to.ToLocalTime().ToString("g"), font, Brushes.Black, 5, 5);
                    g.DrawString(max.ToString("G4"), font, Brushes.Black, 2, plot.Top);
                    g.DrawString(min.ToString("G4"), font, Brushes.Black, 2, plot.Bottom - 12);
                    int c = 0;
                    foreach (KeyValuePair<string, List<KeyValuePair<DateTime, double>>> curve in curves)
                    {
                        Color col = colors[c % colors.Length];
                        List<PointF> pts = new List<PointF>();
                        foreach (KeyValuePair<DateTime, double> v in curve.Value)
                            pts.Add(new PointF(plot.Left + (float)((v.Key - from).TotalSeconds / Math.Max(1, (to - from).TotalSeconds) * plot.Width),
                                               plot.Bottom - (float)((v.Value - min) / (max - min) * plot.Height)));
                        if (pts.Count > 1)
                            using (Pen pen = new Pen(col))
                                g.DrawLines(pen, pts.ToArray());
                        using (Brush b = new SolidBrush(col))
                            g.DrawString(curve.Key, font, b, plot.Left + 80 * c, plot.Bottom + 8);
                        c++;
                    }
                    bmp.Save(opt["-f"].Replace('\\', '/'), ImageFormat.Jpeg);
                }
                return 0;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("def: " + e.Message);
                return 1;
            }
        }

        private static DateTime Parse(string date, string time)
        {
            return DateTime.ParseExact(date + " " + time, "yyyy/M/d H:m:s", CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal);
        }
    }
}
