// Stand-in for the outside DataGridViewPrinter class (no package served; its callers in
// 001_AlarmManagementSystem and 002_AuditTrail define it nowhere). It prints the visible columns
// and rows of a DataGridView page by page inside the margins of a PrintDocument: an optional title,
// a header row on every page, as many rows as fit, optional page numbers. DrawDataGridView is called
// from PrintPage and returns true while rows remain; when the last page is done it starts over, so
// the same printer serves the next print or preview.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

public class DataGridViewPrinter
{
    private readonly DataGridView m_grid;
    private readonly bool m_centerOnPage;
    private readonly bool m_withTitle;
    private readonly string m_title;
    private readonly Font m_titleFont;
    private readonly Color m_titleColor;
    private readonly bool m_withPaging;
    private int m_row;
    private int m_page;

    public PrintDocument ThePrintDocument1;

    public DataGridViewPrinter(DataGridView grid, PrintDocument printDocument, bool centerOnPage, bool withTitle,
        string title, Font titleFont, Color titleColor, bool withPaging)
    {
        m_grid = grid;
        ThePrintDocument1 = printDocument;
        m_centerOnPage = centerOnPage;
        m_withTitle = withTitle;
        m_title = title;
        m_titleFont = titleFont;
        m_titleColor = titleColor;
        m_withPaging = withPaging;
    }

    public bool DrawDataGridView(Graphics g)
    {
        // The page less its margins, from the paper size: Mono's PageSettings.Bounds already leaves the margins out.
        PageSettings ps = ThePrintDocument1.DefaultPageSettings;
        Size paper = ps.Landscape ? new Size(ps.PaperSize.Height, ps.PaperSize.Width) : new Size(ps.PaperSize.Width, ps.PaperSize.Height);
        Rectangle b = new Rectangle(ps.Margins.Left, ps.Margins.Top,
            paper.Width - ps.Margins.Left - ps.Margins.Right, paper.Height - ps.Margins.Top - ps.Margins.Bottom);

        List<DataGridViewColumn> cols = new List<DataGridViewColumn>();
        float total = 0;
        foreach (DataGridViewColumn c in m_grid.Columns)
            if (c.Visible) { cols.Add(c); total += c.Width; }
        cols.Sort(delegate(DataGridViewColumn c1, DataGridViewColumn c2) { return c1.DisplayIndex.CompareTo(c2.DisplayIndex); });
        float scale = total > b.Width ? b.Width / total : 1f;
        // A grid wider than the page is narrowed, and its text with it, so that each cell's text fits as on the screen.
        Font font = scale < 1 ? new Font(m_grid.Font.FontFamily, m_grid.Font.Size * scale, m_grid.Font.Style) : m_grid.Font;
        float rowH = font.GetHeight(g) + 6;
        float left = m_centerOnPage ? b.Left + (b.Width - total * scale) / 2 : b.Left;
        float y = b.Top;
        m_page++;

        if (m_withTitle && m_page == 1 && !string.IsNullOrEmpty(m_title))
        {
            using (Brush tb = new SolidBrush(m_titleColor))
            {
                SizeF ts = g.MeasureString(m_title, m_titleFont, b.Width);
                DrawText(g, m_title, m_titleFont, tb, m_centerOnPage ? b.Left + (b.Width - ts.Width) / 2 : b.Left, y, RectangleF.Empty);
                y += ts.Height + 4;
            }
        }

        float x = left;
        foreach (DataGridViewColumn c in cols)
        {
            RectangleF r = new RectangleF(x, y, c.Width * scale, rowH);
            g.FillRectangle(Brushes.LightGray, r);
            g.DrawRectangle(Pens.Black, r.X, r.Y, r.Width, r.Height);
            DrawCellText(g, c.HeaderText, font, Brushes.Black, r);
            x += r.Width;
        }
        y += rowH;

        float bottom = b.Bottom - (m_withPaging ? m_grid.Font.GetHeight(g) + 6 : 0);
        while (m_row < m_grid.Rows.Count)
        {
            DataGridViewRow row = m_grid.Rows[m_row];
            if (row.IsNewRow || !row.Visible) { m_row++; continue; }
            if (y + rowH > bottom && y > b.Top + rowH * 2) break;
            x = left;
            foreach (DataGridViewColumn c in cols)
            {
                RectangleF r = new RectangleF(x, y, c.Width * scale, rowH);
                DataGridViewCell cell = row.Cells[c.Index];
                Color back = cell.InheritedStyle.BackColor;
                if (!back.IsEmpty && back != Color.White)
                    using (Brush bb = new SolidBrush(back)) g.FillRectangle(bb, r);
                g.DrawRectangle(Pens.Black, r.X, r.Y, r.Width, r.Height);
                string text = cell.FormattedValue == null ? "" : cell.FormattedValue.ToString();
                using (Brush fb = new SolidBrush(cell.InheritedStyle.ForeColor.IsEmpty ? Color.Black : cell.InheritedStyle.ForeColor))
                    DrawCellText(g, text, font, fb, r);
                x += r.Width;
            }
            y += rowH;
            m_row++;
        }

        if (m_withPaging)
        {
            string p = m_page.ToString();
            SizeF s = g.MeasureString(p, m_grid.Font);
            DrawText(g, p, m_grid.Font, Brushes.Black, b.Left + (b.Width - s.Width) / 2, b.Bottom - s.Height, RectangleF.Empty);
        }

        bool more = m_row < m_grid.Rows.Count;
        if (!more) { m_row = 0; m_page = 0; }
        return more;
    }

    private static void DrawCellText(Graphics g, string text, Font font, Brush brush, RectangleF r)
    {
        DrawText(g, text, font, brush, r.X + 1, r.Y + (r.Height - font.GetHeight(g)) / 2, r);
    }

    // Mono's print Graphics (the one with no visible clip) lays text out in points, not in its 1/100 inch:
    // unscaled, text lands too far from the page corner, outside its cell's clip, the page number below the
    // page. There the text is scaled by 72/100; the clip is set before that.
    private static void DrawText(Graphics g, string text, Font font, Brush brush, float x, float y, RectangleF clip)
    {
        bool print = g.IsVisibleClipEmpty;
        System.Drawing.Drawing2D.GraphicsState st = g.Save();
        if (!clip.IsEmpty) g.SetClip(clip);
        if (print) g.ScaleTransform(0.72f, 0.72f);
        g.DrawString(text, font, brush, x, y);
        g.Restore(st);
    }
}
