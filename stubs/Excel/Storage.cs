// Stand-in for Excel's workbook file: the stand-in saves a workbook as plain XML of its own (sheets, cells
// with value, number format, fonts, colour, alignment, borders, comment; column widths, row heights;
// custom document properties), so that a saved workbook opens again as it was.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Excel
{
    internal static class Storage
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        /// <summary>Windows paths work here too: backslashes become the local separator.</summary>
        internal static string LocalPath(string path)
        {
            return Path.DirectorySeparatorChar == '\\' ? path : path.Replace('\\', Path.DirectorySeparatorChar);
        }

        internal static string FileName(string path)
        {
            int i = path.LastIndexOfAny(new char[] { '/', '\\' });
            return i < 0 ? path : path.Substring(i + 1);
        }

        internal static void Write(Workbook book, string path)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            using (XmlWriter w = XmlWriter.Create(LocalPath(path), settings))
            {
                w.WriteStartElement("workbook");
                foreach (DocumentProperty p in book.Properties)
                {
                    w.WriteStartElement("property");
                    w.WriteAttributeString("name", p.Name);
                    w.WriteAttributeString("type", ((int)p.Type).ToString(Inv));
                    w.WriteString(Convert.ToString(p.Value, Inv));
                    w.WriteEndElement();
                }
                foreach (Worksheet s in book.SheetList)
                {
                    w.WriteStartElement("sheet");
                    w.WriteAttributeString("name", s.Name);
                    w.WriteAttributeString("visible", ((int)s.Visible).ToString(Inv));
                    if (s.ProtectContents)
                        w.WriteAttributeString("password", s.Password ?? "");
                    if (book.ActiveSheetObject == s)
                        w.WriteAttributeString("active", "1");
                    foreach (KeyValuePair<int, double> kv in s.ColumnWidths)
                    {
                        w.WriteStartElement("column");
                        w.WriteAttributeString("c", kv.Key.ToString(Inv));
                        w.WriteAttributeString("width", kv.Value.ToString("R", Inv));
                        w.WriteEndElement();
                    }
                    foreach (KeyValuePair<int, double> kv in s.RowHeights)
                    {
                        w.WriteStartElement("row");
                        w.WriteAttributeString("r", kv.Key.ToString(Inv));
                        w.WriteAttributeString("height", kv.Value.ToString("R", Inv));
                        w.WriteEndElement();
                    }
                    List<long> keys = new List<long>(s.Cells_.Keys);
                    keys.Sort();
                    foreach (long k in keys)
                        WriteCell(w, Worksheet.RowOf(k), Worksheet.ColOf(k), s.Cells_[k]);
                    w.WriteEndElement();
                }
                w.WriteEndElement();
            }
        }

        /// <summary>
        /// Comment visibility, comment box position and the sheet's selection are not written, so a
        /// reopened workbook gets their defaults back, unlike an Excel file, which keeps them.
        /// </summary>
        static void WriteCell(XmlWriter w, int r, int c, CellData d)
        {
            w.WriteStartElement("cell");
            w.WriteAttributeString("r", r.ToString(Inv));
            w.WriteAttributeString("c", c.ToString(Inv));
            if (d.Value is double)
                w.WriteAttributeString("n", ((double)d.Value).ToString("R", Inv));
            else if (d.Value is bool)
                w.WriteAttributeString("b", (bool)d.Value ? "1" : "0");
            else if (d.Value != null)
                w.WriteAttributeString("s", Convert.ToString(d.Value, Inv));
            if (d.NumberFormat != "General") w.WriteAttributeString("format", d.NumberFormat);
            if (d.Bold) w.WriteAttributeString("bold", "1");
            if (d.Italic) w.WriteAttributeString("italic", "1");
            if (d.FontSize != 10) w.WriteAttributeString("size", d.FontSize.ToString("R", Inv));
            if (d.FontName != "Arial") w.WriteAttributeString("font", d.FontName);
            if (d.FontStyle != "Regular") w.WriteAttributeString("style", d.FontStyle);
            if (Convert.ToInt32(d.ColorIndex, Inv) != -4142) w.WriteAttributeString("color", Convert.ToInt32(d.ColorIndex, Inv).ToString(Inv));
            if (Convert.ToInt32(d.HAlign, Inv) != 1) w.WriteAttributeString("align", Convert.ToInt32(d.HAlign, Inv).ToString(Inv));
            if (d.Borders != null)
                foreach (KeyValuePair<int, int[]> b in d.Borders)
                {
                    w.WriteStartElement("border");
                    w.WriteAttributeString("index", b.Key.ToString(Inv));
                    w.WriteAttributeString("line", b.Value[0].ToString(Inv));
                    w.WriteAttributeString("weight", b.Value[1].ToString(Inv));
                    w.WriteEndElement();
                }
            if (d.Comment != null)
            {
                w.WriteStartElement("comment");
                w.WriteAttributeString("width", d.CommentWidth.ToString("R", Inv));
                w.WriteAttributeString("height", d.CommentHeight.ToString("R", Inv));
                w.WriteString(d.Comment);
                w.WriteEndElement();
            }
            w.WriteEndElement();
        }

        internal static void Read(Workbook book, string path)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(LocalPath(path));
            foreach (XmlElement p in doc.DocumentElement.SelectNodes("property"))
                book.Properties.Add(p.GetAttribute("name"), false, (MsoDocProperties)int.Parse(p.GetAttribute("type"), Inv), p.InnerText, Type.Missing);
            foreach (XmlElement se in doc.DocumentElement.SelectNodes("sheet"))
            {
                Worksheet s = book.AddSheet(se.GetAttribute("name"), null, null);
                s.Visible = (XlSheetVisibility)int.Parse(se.GetAttribute("visible"), Inv);
                if (se.HasAttribute("password"))
                    s.Protect(se.GetAttribute("password"), Type.Missing, true, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                        Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                if (se.GetAttribute("active") == "1")
                    book.ActiveSheetObject = s;
                foreach (XmlElement ce in se.SelectNodes("column"))
                    s.ColumnWidths[int.Parse(ce.GetAttribute("c"), Inv)] = double.Parse(ce.GetAttribute("width"), Inv);
                foreach (XmlElement re in se.SelectNodes("row"))
                    s.RowHeights[int.Parse(re.GetAttribute("r"), Inv)] = double.Parse(re.GetAttribute("height"), Inv);
                foreach (XmlElement ce in se.SelectNodes("cell"))
                {
                    CellData d = s.GetCell(int.Parse(ce.GetAttribute("r"), Inv), int.Parse(ce.GetAttribute("c"), Inv), true);
                    if (ce.HasAttribute("n")) d.Value = double.Parse(ce.GetAttribute("n"), Inv);
                    else if (ce.HasAttribute("b")) d.Value = ce.GetAttribute("b") == "1";
                    else if (ce.HasAttribute("s")) d.Value = ce.GetAttribute("s");
                    if (ce.HasAttribute("format")) d.NumberFormat = ce.GetAttribute("format");
                    d.Bold = ce.GetAttribute("bold") == "1";
                    d.Italic = ce.GetAttribute("italic") == "1";
                    if (ce.HasAttribute("size")) d.FontSize = double.Parse(ce.GetAttribute("size"), Inv);
                    if (ce.HasAttribute("font")) d.FontName = ce.GetAttribute("font");
                    if (ce.HasAttribute("style")) d.FontStyle = ce.GetAttribute("style");
                    if (ce.HasAttribute("color")) d.ColorIndex = int.Parse(ce.GetAttribute("color"), Inv);
                    if (ce.HasAttribute("align")) d.HAlign = int.Parse(ce.GetAttribute("align"), Inv);
                    foreach (XmlElement be in ce.SelectNodes("border"))
                    {
                        if (d.Borders == null) d.Borders = new Dictionary<int, int[]>();
                        d.Borders[int.Parse(be.GetAttribute("index"), Inv)] = new int[] { int.Parse(be.GetAttribute("line"), Inv), int.Parse(be.GetAttribute("weight"), Inv) };
                    }
                    XmlElement comment = (XmlElement)ce.SelectSingleNode("comment");
                    if (comment != null)
                    {
                        d.Comment = comment.InnerText;
                        d.CommentWidth = double.Parse(comment.GetAttribute("width"), Inv);
                        d.CommentHeight = double.Parse(comment.GetAttribute("height"), Inv);
                    }
                }
            }
            if (book.SheetList.Count == 0)
                book.AddSheet(null, null, null);
        }
    }
}
