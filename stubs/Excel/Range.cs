// Stand-in for Excel's Range, Comment, Font, Interior and Borders: a rectangle of cells on an in-memory
// worksheet; values, number formats, fonts, colours, alignment, borders and comments are kept as values.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>One cell's content and formats.</summary>
    internal class CellData
    {
        public object Value;
        public string NumberFormat = "General";
        public string Comment;
        public double CommentWidth = 100, CommentHeight = 60;
        public bool Bold, Italic;
        public double FontSize = 10;
        public string FontName = "Arial";
        public string FontStyle = "Regular";
        public object ColorIndex = -4142;
        public object HAlign = 1;
        public Dictionary<int, int[]> Borders;

        public bool IsEmpty { get { return Value == null && Comment == null; } }

        public CellData Clone()
        {
            CellData c = (CellData)MemberwiseClone();
            if (Borders != null)
                c.Borders = new Dictionary<int, int[]>(Borders);
            return c;
        }
    }

    public class Range : System.Collections.IEnumerable
    {
        internal readonly Worksheet Sheet;
        internal readonly int R1, C1, R2, C2;
        // 0 = cells, 1 = rows, 2 = columns: what Count counts.
        readonly int countMode;

        internal Range(Worksheet sheet, int r1, int c1, int r2, int c2) : this(sheet, r1, c1, r2, c2, 0) { }

        internal Range(Worksheet sheet, int r1, int c1, int r2, int c2, int mode)
        {
            Sheet = sheet;
            R1 = Math.Min(r1, r2); R2 = Math.Max(r1, r2);
            C1 = Math.Min(c1, c2); C2 = Math.Max(c1, c2);
            countMode = mode;
        }

        internal bool IsSingle { get { return R1 == R2 && C1 == C2; } }
        long Area { get { return (long)(R2 - R1 + 1) * (C2 - C1 + 1); } }

        /// <summary>Cell at a 1-based offset inside this range (row and column may be numbers or numeric text).</summary>
        public dynamic this[object RowIndex, object ColumnIndex]
        {
            get { return Cell(RowIndex, ColumnIndex); }
            set { object v = value; Cell(RowIndex, ColumnIndex).Value2 = v is Range ? ((Range)v).Value2 : v; }
        }

        Range Cell(object row, object col)
        {
            int r = Convert.ToInt32(row, CultureInfo.InvariantCulture);
            int c = col == null || col == Type.Missing ? 1 : ColumnNumber(col);
            if (countMode == 2 && (col == null || col == Type.Missing))
                return new Range(Sheet, R1, C1 + r - 1, R2, C1 + r - 1);
            return new Range(Sheet, R1 + r - 1, C1 + c - 1, R1 + r - 1, C1 + c - 1);
        }

        /// <summary>A column given as a number or, as Excel takes it, by its letters ("B", "AA").</summary>
        static int ColumnNumber(object col)
        {
            string s = col as string;
            if (s != null && s.Trim().Length > 0 && char.IsLetter(s.Trim()[0]))
            {
                int n = 0;
                foreach (char ch in s.Trim().ToUpperInvariant())
                    n = n * 26 + (ch - 'A' + 1);
                return n;
            }
            return Convert.ToInt32(col, CultureInfo.InvariantCulture);
        }

        public Application Application { get { return Sheet.Application; } }
        public Worksheet Worksheet { get { return Sheet; } }
        public object Parent { get { return Sheet; } }

        public int Row { get { return R1; } }
        public int Column { get { return C1; } }

        public int Count
        {
            get
            {
                if (countMode == 1) return R2 - R1 + 1;
                if (countMode == 2) return C2 - C1 + 1;
                return (int)Math.Min(int.MaxValue, Area);
            }
        }

        public Range Cells { get { return new Range(Sheet, R1, C1, R2, C2); } }
        public Range Rows { get { return new Range(Sheet, R1, C1, R2, C2, 1); } }
        public Range Columns { get { return new Range(Sheet, R1, C1, R2, C2, 2); } }
        public Range EntireRow { get { return new Range(Sheet, R1, 1, R2, Worksheet.MaxColumns, 1); } }
        public Range EntireColumn { get { return new Range(Sheet, 1, C1, Worksheet.MaxRows, C2, 2); } }

        // ---- values ----

        public object Value2
        {
            get
            {
                if (IsSingle)
                {
                    CellData d = Sheet.GetCell(R1, C1, false);
                    return d == null ? null : d.Value;
                }
                object[,] values = (object[,])Array.CreateInstance(typeof(object), new int[] { R2 - R1 + 1, C2 - C1 + 1 }, new int[] { 1, 1 });
                for (int r = R1; r <= R2; r++)
                    for (int c = C1; c <= C2; c++)
                    {
                        CellData d = Sheet.GetCell(r, c, false);
                        values[r - R1 + 1, c - C1 + 1] = d == null ? null : d.Value;
                    }
                return values;
            }
            set
            {
                Array array = value as Array;
                // Only two-dimensional arrays are spread over the cells, and cells past the
                // array's end keep their values, where Excel fills them with #N/A; a
                // one-dimensional array goes to the else branch, so every cell gets its ToString
                // text, while Excel writes its items along a row.
                if (array != null && array.Rank == 2)
                {
                    int lr = array.GetLowerBound(0), lc = array.GetLowerBound(1);
                    for (int r = 0; r < array.GetLength(0) && R1 + r <= R2; r++)
                        for (int c = 0; c < array.GetLength(1) && C1 + c <= C2; c++)
                            Store(R1 + r, C1 + c, array.GetValue(lr + r, lc + c));
                }
                else
                {
                    for (int r = R1; r <= R2; r++)
                        for (int c = C1; c <= C2; c++)
                            Store(r, c, value);
                }
                Sheet.Changed();
            }
        }

        public object Value
        {
            get
            {
                object v = Value2;
                // Only a single cell's date comes back as DateTime; a multi-cell range returns the
                // stored serial numbers, while Excel converts the dates inside the array too.
                if (IsSingle && v is double && CellFormat.IsDateFormat(NumberFormatOf(R1, C1)))
                    return DateTime.FromOADate((double)v);
                return v;
            }
            set { Value2 = value; }
        }

        /// <summary>
        /// Formula is Value2 here, so a formula string is stored as text and never calculated,
        /// unlike Excel, which evaluates it and gives its result through Value.
        /// </summary>
        public object Formula { get { return Value2; } set { Value2 = value; } }

        /// <summary>The first cell's value as shown, through its number format.</summary>
        public object Text
        {
            get
            {
                // Reads only the first cell and ignores column width, whereas Excel gives null for
                // a multi-cell range whose texts differ and shows #### when a number does not fit.
                CellData d = Sheet.GetCell(R1, C1, false);
                return d == null ? "" : CellFormat.Format(d.Value, d.NumberFormat);
            }
        }

        string NumberFormatOf(int r, int c)
        {
            CellData d = Sheet.GetCell(r, c, false);
            return d == null ? "General" : d.NumberFormat;
        }

        void Store(int r, int c, object value)
        {
            if (value == null || value == Type.Missing || (value is string && (string)value == ""))
            {
                CellData old = Sheet.GetCell(r, c, false);
                if (old != null) old.Value = null;
                return;
            }
            CellData d = Sheet.GetCell(r, c, true);
            if (value is DateTime)
            {
                d.Value = ((DateTime)value).ToOADate();
                if (d.NumberFormat == "General")
                    d.NumberFormat = "m/d/yyyy h:mm";
            }
            else if (value is string)
            {
                string s = (string)value;
                double num;
                // Text becomes a number only when it parses as one, so date, percentage or
                // TRUE/FALSE text stays text, while Excel converts such entries.
                if (s.StartsWith("'"))
                    d.Value = s.Substring(1);
                else if (d.NumberFormat != "@" && s.Trim().Length > 0
                    && double.TryParse(s, NumberStyles.Float, CultureInfo.CurrentCulture, out num))
                    d.Value = num;
                else
                    d.Value = s;
            }
            else if (value is bool)
                d.Value = value;
            else if (value is IConvertible)
            {
                try { d.Value = Convert.ToDouble(value, CultureInfo.InvariantCulture); }
                catch (Exception) { d.Value = value.ToString(); }
            }
            else
                d.Value = value.ToString();
        }

        // ---- formats ----

        public object NumberFormat
        {
            // The getter reads only the first cell, whereas Excel returns null when the cells'
            // formats differ.
            get { return NumberFormatOf(R1, C1); }
            set { string f = Convert.ToString(value, CultureInfo.InvariantCulture); ForEachCell(d => d.NumberFormat = f); }
        }

        public object HorizontalAlignment
        {
            get { CellData d = Sheet.GetCell(R1, C1, false); return d == null ? (object)1 : d.HAlign; }
            set { ForEachCell(d => d.HAlign = value); }
        }

        public object ColumnWidth
        {
            get { return Sheet.GetColumnWidth(C1); }
            set { for (int c = C1; c <= C2; c++) Sheet.ColumnWidths[c] = Convert.ToDouble(value, CultureInfo.InvariantCulture); Sheet.Changed(); }
        }

        public object RowHeight
        {
            get { return Sheet.GetRowHeight(R1); }
            // At most 100000 rows from R1 are set, so an entire column's later rows keep their
            // height, unlike Excel.
            set { for (int r = R1; r <= R2 && r - R1 < 100000; r++) Sheet.RowHeights[r] = Convert.ToDouble(value, CultureInfo.InvariantCulture); Sheet.Changed(); }
        }

        public Font Font { get { return new Font(this); } }
        public Interior Interior { get { return new Interior(this); } }
        public Borders Borders { get { return new Borders(this); } }

        internal CellData First { get { return Sheet.GetCell(R1, C1, false); } }

        /// <summary>Applies a change to every cell of the range; a range of more than 4096 cells
        /// (whole rows or columns) changes only the cells that exist.</summary>
        internal void ForEachCell(Action<CellData> change)
        {
            // A value stored later in such a large range starts from the CellData defaults,
            // whereas in Excel a formatted whole row or column keeps that format for new entries.
            if (Area <= 4096)
            {
                for (int r = R1; r <= R2; r++)
                    for (int c = C1; c <= C2; c++)
                        change(Sheet.GetCell(r, c, true));
            }
            else
            {
                foreach (KeyValuePair<long, CellData> kv in new List<KeyValuePair<long, CellData>>(Sheet.Cells_))
                {
                    int r = Worksheet.RowOf(kv.Key), c = Worksheet.ColOf(kv.Key);
                    if (r >= R1 && r <= R2 && c >= C1 && c <= C2)
                        change(kv.Value);
                }
            }
            Sheet.Changed();
        }

        // ---- comments ----

        public Comment Comment
        {
            get
            {
                CellData d = First;
                return d == null || d.Comment == null ? null : new Comment(Sheet, R1, C1);
            }
        }

        public Comment AddComment(object Text)
        {
            CellData d = Sheet.GetCell(R1, C1, true);
            if (d.Comment != null)
                throw new InvalidOperationException("The cell has a comment already");
            d.Comment = Text == null || Text == Type.Missing ? "" : Convert.ToString(Text, CultureInfo.InvariantCulture);
            Sheet.Changed();
            return new Comment(Sheet, R1, C1);
        }

        // ---- editing ----

        public object Clear()
        {
            Sheet.RemoveCells(R1, C1, R2, C2);
            return true;
        }

        public object Delete(object Shift)
        {
            bool up = countMode == 1 || (C1 == 1 && C2 == Worksheet.MaxColumns)
                || (Shift is XlDeleteShiftDirection ? (XlDeleteShiftDirection)Shift == XlDeleteShiftDirection.xlShiftUp : countMode != 2);
            if (up)
                Sheet.ShiftRows(R1, C1, C2, -(R2 - R1 + 1));
            else
                Sheet.ShiftColumns(C1, R1, R2, -(C2 - C1 + 1));
            return true;
        }

        public object Insert(object Shift, object CopyOrigin)
        {
            bool down = countMode == 1 || (C1 == 1 && C2 == Worksheet.MaxColumns)
                || (Shift is XlInsertShiftDirection ? (XlInsertShiftDirection)Shift == XlInsertShiftDirection.xlShiftDown : countMode != 2);
            if (down)
                Sheet.ShiftRows(R1, C1, C2, R2 - R1 + 1);
            else
                Sheet.ShiftColumns(C1, R1, R2, C2 - C1 + 1);
            return true;
        }

        public object Select()
        {
            Sheet.Activate();
            Sheet.SelR1 = R1; Sheet.SelC1 = C1; Sheet.SelR2 = R2; Sheet.SelC2 = C2;
            Sheet.ActiveRow = R1; Sheet.ActiveCol = C1;
            Sheet.Changed();
            return true;
        }

        public object Activate() { return Select(); }

        /// <summary>
        /// Merge does nothing in this stub and ignores Across, unlike Excel, which merges the range
        /// into one cell.
        /// </summary>
        public object Merge(object Across) { return null; }

        // ---- search ----

        /// <summary>Finds the next cell after "After" (row by row, wrapping round) whose value text or comment
        /// matches; null when none does.</summary>
        public Range Find(object What, object After, object LookIn, object LookAt, object SearchOrder,
            XlSearchDirection SearchDirection, object MatchCase, object MatchByte, object SearchFormat)
        {
            string what = Convert.ToString(What, CultureInfo.InvariantCulture);
            bool comments = LookIn is XlFindLookIn && (XlFindLookIn)LookIn == XlFindLookIn.xlComments;
            bool whole = LookAt is XlLookAt && (XlLookAt)LookAt == XlLookAt.xlWhole;
            bool matchCase = MatchCase is bool && (bool)MatchCase;
            bool byColumns = SearchOrder is XlSearchOrder && (XlSearchOrder)SearchOrder == XlSearchOrder.xlByColumns;

            List<long> keys = new List<long>();
            foreach (KeyValuePair<long, CellData> kv in Sheet.Cells_)
            {
                int r = Worksheet.RowOf(kv.Key), c = Worksheet.ColOf(kv.Key);
                if (r < R1 || r > R2 || c < C1 || c > C2)
                    continue;
                string text = comments ? kv.Value.Comment : (kv.Value.Value == null ? null : CellFormat.Format(kv.Value.Value, kv.Value.NumberFormat));
                if (text == null)
                    continue;
                StringComparison cmp = matchCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
                if (whole ? string.Equals(text, what, cmp) : text.IndexOf(what, cmp) >= 0)
                    keys.Add(kv.Key);
            }
            if (keys.Count == 0)
                return null;
            Comparison<long> order = (a, b) => byColumns
                ? (Worksheet.ColOf(a) != Worksheet.ColOf(b) ? Worksheet.ColOf(a).CompareTo(Worksheet.ColOf(b)) : Worksheet.RowOf(a).CompareTo(Worksheet.RowOf(b)))
                : a.CompareTo(b);
            keys.Sort(order);
            if (SearchDirection == XlSearchDirection.xlPrevious)
                keys.Reverse();

            Range after = After as Range;
            long afterKey = after != null ? Worksheet.Key(after.R1, after.C1) : Worksheet.Key(R1, C1);
            bool hasAfter = after != null;
            foreach (long k in keys)
            {
                int cmp = order(k, afterKey);
                if (SearchDirection == XlSearchDirection.xlPrevious) cmp = -cmp;
                // Without After, the top-left cell is returned first when it matches, while Excel
                // starts after it and reaches it last.
                if (cmp > 0 || (!hasAfter && k == afterKey))
                    return new Range(Sheet, Worksheet.RowOf(k), Worksheet.ColOf(k), Worksheet.RowOf(k), Worksheet.ColOf(k));
            }
            long first = keys[0];
            return new Range(Sheet, Worksheet.RowOf(first), Worksheet.ColOf(first), Worksheet.RowOf(first), Worksheet.ColOf(first));
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            for (int r = R1; r <= R2; r++)
                for (int c = C1; c <= C2; c++)
                    yield return new Range(Sheet, r, c, r, c);
        }
    }

    public class Comment
    {
        readonly Worksheet sheet;
        readonly int row, col;

        internal Comment(Worksheet sheet, int row, int col) { this.sheet = sheet; this.row = row; this.col = col; }

        CellData Data { get { return sheet.GetCell(row, col, true); } }

        /// <summary>Returns the text; with Text given, writes it at Start (1-based), replacing or inserting.</summary>
        public string Text(object Text = null, object Start = null, object Overwrite = null)
        {
            string current = Data.Comment ?? "";
            if (Text != null && Text != Type.Missing && Convert.ToString(Text) != "")
            {
                string add = Convert.ToString(Text, CultureInfo.InvariantCulture);
                int start = Start == null || Start == Type.Missing ? 1 : Convert.ToInt32(Start);
                bool overwrite = Overwrite == null || Overwrite == Type.Missing || Convert.ToBoolean(Overwrite);
                start = Math.Max(0, Math.Min(current.Length, start - 1));
                current = overwrite ? current.Substring(0, start) + add : current.Insert(start, add);
                Data.Comment = current;
                sheet.Changed();
            }
            return current;
        }

        public void Delete()
        {
            Data.Comment = null;
            sheet.Changed();
        }

        public bool Visible { get; set; }
        public Shape Shape { get { return new Shape(this); } }

        internal double Width { get { return Data.CommentWidth; } set { Data.CommentWidth = value; } }
        internal double Height { get { return Data.CommentHeight; } set { Data.CommentHeight = value; } }
    }

    public class Font
    {
        readonly Range range;
        internal Font(Range range) { this.range = range; }
        /// <summary>
        /// Every getter reads only the first cell, or the defaults when it has no data, while Excel
        /// returns null when the cells differ.
        /// </summary>
        CellData First { get { return range.First ?? new CellData(); } }

        public object Bold { get { return First.Bold; } set { bool v = Convert.ToBoolean(value); range.ForEachCell(d => d.Bold = v); } }
        public object Italic { get { return First.Italic; } set { bool v = Convert.ToBoolean(value); range.ForEachCell(d => d.Italic = v); } }
        public object Size { get { return First.FontSize; } set { double v = Convert.ToDouble(value, CultureInfo.InvariantCulture); range.ForEachCell(d => d.FontSize = v); } }
        public object Name { get { return First.FontName; } set { string v = Convert.ToString(value); range.ForEachCell(d => d.FontName = v); } }
        public object FontStyle
        {
            get { return First.FontStyle; }
            set
            {
                string v = Convert.ToString(value);
                range.ForEachCell(d => { d.FontStyle = v; d.Bold = v.IndexOf("Bold", StringComparison.OrdinalIgnoreCase) >= 0; d.Italic = v.IndexOf("Italic", StringComparison.OrdinalIgnoreCase) >= 0; });
            }
        }
    }

    public class Interior
    {
        readonly Range range;
        internal Interior(Range range) { this.range = range; }
        public object ColorIndex
        {
            get { CellData d = range.First; return d == null ? (object)-4142 : d.ColorIndex; }
            set { range.ForEachCell(d => d.ColorIndex = value); }
        }
    }

    public class Borders
    {
        readonly Range range;
        internal Borders(Range range) { this.range = range; }
        public Border this[XlBordersIndex Index] { get { return new Border(range, (int)Index); } }
    }

    public class Border
    {
        readonly Range range;
        readonly int index;
        internal Border(Range range, int index) { this.range = range; this.index = index; }

        int[] Get()
        {
            CellData d = range.First;
            int[] v;
            if (d == null || d.Borders == null || !d.Borders.TryGetValue(index, out v))
                return new int[] { (int)XlLineStyle.xlLineStyleNone, (int)XlBorderWeight.xlThin };
            return v;
        }

        void Set(int slot, int value)
        {
            range.ForEachCell(d =>
            {
                if (d.Borders == null) d.Borders = new Dictionary<int, int[]>();
                int[] v;
                if (!d.Borders.TryGetValue(index, out v))
                    v = new int[] { (int)XlLineStyle.xlLineStyleNone, (int)XlBorderWeight.xlThin };
                v = (int[])v.Clone();
                v[slot] = value;
                d.Borders[index] = v;
            });
        }

        public object LineStyle { get { return (XlLineStyle)Get()[0]; } set { Set(0, Convert.ToInt32(value)); } }
        public object Weight { get { return (XlBorderWeight)Get()[1]; } set { Set(1, Convert.ToInt32(value)); } }
    }

    /// <summary>A comment's box or a picture placed on a sheet.</summary>
    public class Shape
    {
        readonly Comment comment;
        float left, top, width, height;
        internal Shape(Comment comment) { this.comment = comment; }
        internal Shape(string name, string file, float left, float top, float width, float height)
        {
            Name = name; FileName = file; this.left = left; this.top = top; this.width = width; this.height = height;
        }

        public string Name { get; set; }
        internal string FileName;
        public float Left { get { return left; } set { left = value; } }
        public float Top { get { return top; } set { top = value; } }
        public float Width
        {
            get { return comment != null ? (float)comment.Width : width; }
            set { if (comment != null) comment.Width = value; else width = value; }
        }
        public float Height
        {
            get { return comment != null ? (float)comment.Height : height; }
            set { if (comment != null) comment.Height = value; else height = value; }
        }
    }

    /// <summary>Number formats as Excel shows values: General, 0 / 0.0 / 0.00, text (@) and date formats.</summary>
    internal static class CellFormat
    {
        public static bool IsDateFormat(string format)
        {
            if (string.IsNullOrEmpty(format) || format == "General" || format == "@")
                return false;
            string f = format.ToLowerInvariant();
            return f.IndexOfAny(new char[] { 'd', 'y', 'h', 's' }) >= 0 || (f.IndexOf('m') >= 0 && f.IndexOf('0') < 0);
        }

        public static string Format(object value, string format)
        {
            if (value == null)
                return "";
            if (value is bool)
                return ((bool)value) ? "TRUE" : "FALSE";
            if (!(value is double))
                return Convert.ToString(value, CultureInfo.CurrentCulture);
            double d = (double)value;
            if (IsDateFormat(format))
            {
                try { return DateTime.FromOADate(d).ToString(ToNetDate(format), CultureInfo.CurrentCulture); }
                catch (ArgumentException) { return d.ToString(CultureInfo.CurrentCulture); }
            }
            // General shows at most ten decimals and never uses scientific notation, while Excel's
            // General switches to it for very large or very small numbers.
            if (format == "General" || format == "@" || string.IsNullOrEmpty(format))
                return d.ToString("0.##########", CultureInfo.CurrentCulture);
            try { return d.ToString(format, CultureInfo.CurrentCulture); }
            catch (FormatException) { return d.ToString(CultureInfo.CurrentCulture); }
        }

        /// <summary>Excel date codes to .NET ones: m is the month unless it follows h or precedes s.</summary>
        static string ToNetDate(string format)
        {
            StringBuilder sb = new StringBuilder();
            bool afterHour = false;
            bool hasAmPm = format.IndexOf("AM/PM", StringComparison.OrdinalIgnoreCase) >= 0;
            for (int i = 0; i < format.Length; i++)
            {
                char ch = format[i];
                char lower = char.ToLowerInvariant(ch);
                if (lower == 'm')
                {
                    int j = i;
                    while (j < format.Length && char.ToLowerInvariant(format[j]) == 'm') j++;
                    string rest = format.Substring(j).TrimStart(':', ' ');
                    bool minute = afterHour || rest.StartsWith("s", StringComparison.OrdinalIgnoreCase);
                    sb.Append(minute ? 'm' : 'M', j - i);
                    afterHour = false;
                    i = j - 1;
                }
                else if (lower == 'h')
                {
                    sb.Append(hasAmPm ? 'h' : 'H');
                    afterHour = true;
                }
                else if (lower == 'd' || lower == 'y' || lower == 's')
                {
                    sb.Append(lower);
                    if (lower != 's') afterHour = false;
                }
                else if (format.Substring(i).StartsWith("AM/PM", StringComparison.OrdinalIgnoreCase))
                {
                    sb.Append("tt");
                    i += 4;
                }
                else if (ch == '\\' && i + 1 < format.Length)
                {
                    sb.Append('\\').Append(format[++i]);
                }
                else if (ch == ':' || ch == ' ')
                    sb.Append(ch);
                else if (char.IsLetter(ch))
                    sb.Append('\\').Append(ch);
                else if (ch == '/')
                    sb.Append("\\/");
                else
                    sb.Append(ch);
            }
            return sb.ToString();
        }
    }
}
