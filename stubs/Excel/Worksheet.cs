// Stand-in for Excel's Worksheet and Sheets: an in-memory sheet of cells with page setup, page breaks,
// pictures and protection kept as values. Unprotect accepts any password: the password is kept, not checked.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// Keeps a sheet's cells in a dictionary keyed by row times 100000 plus column, and records
    /// page setup, page breaks, pictures and protection as plain values, with no printing or
    /// password check behind them.
    /// </summary>
    public class _Worksheet
    {
        internal const int MaxRows = 65536, MaxColumns = 256;

        internal Workbook Book;
        internal readonly Dictionary<long, CellData> Cells_ = new Dictionary<long, CellData>();
        internal readonly Dictionary<int, double> ColumnWidths = new Dictionary<int, double>();
        internal readonly Dictionary<int, double> RowHeights = new Dictionary<int, double>();
        internal int ActiveRow = 1, ActiveCol = 1, SelR1 = 1, SelC1 = 1, SelR2 = 1, SelC2 = 1;
        internal string Password;

        internal static long Key(int r, int c) { return (long)r * 100000 + c; }
        internal static int RowOf(long key) { return (int)(key / 100000); }
        internal static int ColOf(long key) { return (int)(key % 100000); }

        internal static string ColumnName(int c)
        {
            string s = "";
            for (; c > 0; c = (c - 1) / 26)
                s = (char)('A' + (c - 1) % 26) + s;
            return s;
        }

        internal CellData GetCell(int r, int c, bool create)
        {
            CellData d;
            if (!Cells_.TryGetValue(Key(r, c), out d) && create)
            {
                d = new CellData();
                Cells_[Key(r, c)] = d;
            }
            return d;
        }

        internal void RemoveCells(int r1, int c1, int r2, int c2)
        {
            foreach (long k in new List<long>(Cells_.Keys))
            {
                int r = RowOf(k), c = ColOf(k);
                if (r >= r1 && r <= r2 && c >= c1 && c <= c2)
                    Cells_.Remove(k);
            }
            Changed();
        }

        /// <summary>Moves the cells of columns c1..c2 at or below row "from" by "by" rows (negative: up, deleting
        /// the rows that are moved over).</summary>
        internal void ShiftRows(int from, int c1, int c2, int by)
        {
            List<KeyValuePair<long, CellData>> moved = new List<KeyValuePair<long, CellData>>();
            foreach (KeyValuePair<long, CellData> kv in new List<KeyValuePair<long, CellData>>(Cells_))
            {
                int r = RowOf(kv.Key), c = ColOf(kv.Key);
                if (c < c1 || c > c2 || r < from)
                    continue;
                Cells_.Remove(kv.Key);
                if (by < 0 && r < from - by)
                    continue;
                if (r + by <= MaxRows)
                    moved.Add(new KeyValuePair<long, CellData>(Key(r + by, c), kv.Value));
            }
            foreach (KeyValuePair<long, CellData> kv in moved)
                Cells_[kv.Key] = kv.Value;
            Changed();
        }

        internal void ShiftColumns(int from, int r1, int r2, int by)
        {
            List<KeyValuePair<long, CellData>> moved = new List<KeyValuePair<long, CellData>>();
            foreach (KeyValuePair<long, CellData> kv in new List<KeyValuePair<long, CellData>>(Cells_))
            {
                int r = RowOf(kv.Key), c = ColOf(kv.Key);
                if (r < r1 || r > r2 || c < from)
                    continue;
                Cells_.Remove(kv.Key);
                if (by < 0 && c < from - by)
                    continue;
                if (c + by <= MaxColumns)
                    moved.Add(new KeyValuePair<long, CellData>(Key(r, c + by), kv.Value));
            }
            foreach (KeyValuePair<long, CellData> kv in moved)
                Cells_[kv.Key] = kv.Value;
            Changed();
        }

        internal double GetColumnWidth(int c) { double w; return ColumnWidths.TryGetValue(c, out w) ? w : 8.43; }
        internal double GetRowHeight(int r) { double h; return RowHeights.TryGetValue(r, out h) ? h : 12.75; }

        internal void Changed() { if (Book != null) Book.Changed(); }

        /// <summary>Last row and column holding a value or a comment (0 when the sheet is empty).</summary>
        internal void UsedExtent(out int rows, out int cols)
        {
            rows = 0; cols = 0;
            foreach (KeyValuePair<long, CellData> kv in Cells_)
                if (!kv.Value.IsEmpty)
                {
                    rows = Math.Max(rows, RowOf(kv.Key));
                    cols = Math.Max(cols, ColOf(kv.Key));
                }
        }

        public _Worksheet()
        {
            Name = "Sheet1";
            Visible = XlSheetVisibility.xlSheetVisible;
            PageSetup = new PageSetup();
            HPageBreaks = new HPageBreaks(this);
            Shapes = new Shapes();
        }

        public string Name { get; set; }
        public XlSheetVisibility Visible { get; set; }
        public PageSetup PageSetup { get; private set; }
        public HPageBreaks HPageBreaks { get; private set; }
        public Shapes Shapes { get; private set; }
        public bool ProtectContents { get; private set; }

        public Application Application { get { return Book == null ? null : Book.Application; } }
        public object Parent { get { return Book; } }
        public int Index { get { return Book == null ? 1 : Book.SheetList.IndexOf((Worksheet)this) + 1; } }

        public Range Cells { get { return new Range((Worksheet)this, 1, 1, MaxRows, MaxColumns); } }
        public Range Rows { get { return new Range((Worksheet)this, 1, 1, MaxRows, MaxColumns, 1); } }
        public Range Columns { get { return new Range((Worksheet)this, 1, 1, MaxRows, MaxColumns, 2); } }

        /// <summary>A range by address ("A1", "B2:C5", "A:A", "3:3") or by two corner cells.</summary>
        public Range get_Range(object Cell1, object Cell2)
        {
            Range a = Cell1 as Range ?? Parse(Convert.ToString(Cell1, CultureInfo.InvariantCulture));
            if (Cell2 == null || Cell2 == Type.Missing)
                return a;
            Range b = Cell2 as Range ?? Parse(Convert.ToString(Cell2, CultureInfo.InvariantCulture));
            return new Range((Worksheet)this, Math.Min(a.R1, b.R1), Math.Min(a.C1, b.C1), Math.Max(a.R2, b.R2), Math.Max(a.C2, b.C2));
        }

        Range Parse(string address)
        {
            string[] parts = address.Replace("$", "").ToUpperInvariant().Split(':');
            int r1, c1, r2, c2;
            ParseCell(parts[0], out r1, out c1);
            if (parts.Length > 1) ParseCell(parts[1], out r2, out c2); else { r2 = r1; c2 = c1; }
            if (r1 == 0) { r1 = 1; r2 = MaxRows; }
            if (c1 == 0) { c1 = 1; c2 = MaxColumns; }
            return new Range((Worksheet)this, r1, c1, r2, c2);
        }

        static void ParseCell(string s, out int row, out int col)
        {
            int i = 0;
            col = 0;
            while (i < s.Length && char.IsLetter(s[i]))
                col = col * 26 + (s[i++] - 'A' + 1);
            row = i < s.Length ? int.Parse(s.Substring(i), CultureInfo.InvariantCulture) : 0;
        }

        /// <summary>
        /// Only the password and the Contents flag are recorded; the drawing-object, scenario,
        /// interface-only and every Allow argument are ignored, where Excel applies each of them to
        /// the sheet's protection.
        /// </summary>
        public void Protect(object Password, object DrawingObjects, object Contents, object Scenarios,
            object UserInterfaceOnly, object AllowFormattingCells, object AllowFormattingColumns,
            object AllowFormattingRows, object AllowInsertingColumns, object AllowInsertingRows,
            object AllowInsertingHyperlinks, object AllowDeletingColumns, object AllowDeletingRows,
            object AllowSorting, object AllowFiltering, object AllowUsingPivotTables)
        {
            this.Password = Password == null || Password == Type.Missing ? "" : Convert.ToString(Password);
            ProtectContents = Contents == null || Contents == Type.Missing || Convert.ToBoolean(Contents);
        }

        /// <summary>Lifts the protection (the stand-in keeps the password but does not check it).</summary>
        public void Unprotect(object Password)
        {
            ProtectContents = false;
            this.Password = null;
        }

        public void Activate()
        {
            if (Book != null)
            {
                Book.ActiveSheetObject = (Worksheet)this;
                Book.Activate();
                if (Book.App != null) Book.App.Changed();
            }
        }

        /// <summary>
        /// Replace is ignored and selecting only activates the sheet, where Excel, given false,
        /// adds the sheet to the current selection.
        /// </summary>
        public void Select(object Replace) { Activate(); }

        public void Delete()
        {
            if (Book != null)
                Book.RemoveSheet((Worksheet)this);
        }

        /// <summary>Shows the sheet in the host window until the user closes the preview (or the window).</summary>
        public void PrintPreview(object EnableChanges)
        {
            if (Application == null)
                return;
            Activate();
            Application.Visible = true;
            Application.Window.Preview();
        }
    }

    public class Worksheet : _Worksheet { }

    public class WorksheetClass : Worksheet { }

    public class Sheets : IEnumerable
    {
        readonly Workbook book;
        readonly List<Worksheet> only;

        internal Sheets(Workbook book, List<Worksheet> only) { this.book = book; this.only = only; }

        List<Worksheet> List { get { return only ?? book.SheetList; } }

        public int Count { get { return List.Count; } }

        /// <summary>A sheet by 1-based position or by name.</summary>
        public object this[object Index]
        {
            get
            {
                if (Index is string)
                {
                    foreach (Worksheet s in List)
                        if (string.Equals(s.Name, (string)Index, StringComparison.OrdinalIgnoreCase))
                            return s;
                    // A name that matches no sheet throws ArgumentException in this stub, where
                    // Excel raises a COM error; a position out of range gives the list's
                    // ArgumentOutOfRangeException.
                    throw new ArgumentException("No sheet named " + Index);
                }
                return List[Convert.ToInt32(Index) - 1];
            }
        }

        public object Add(object Before, object After, object Count, object Type)
        {
            // Count and Type are ignored, so each call adds exactly one worksheet, where Excel
            // adds Count sheets of the given type.
            Worksheet s = book.AddSheet(null, Before as Worksheet, After as Worksheet);
            s.Activate();
            return s;
        }

        public void PrintPreview(object EnableChanges)
        {
            foreach (Worksheet s in List)
                s.PrintPreview(EnableChanges);
        }

        public IEnumerator GetEnumerator() { return new List<Worksheet>(List).GetEnumerator(); }
    }

    public class PageSetup
    {
        public PageSetup() { PaperSize = XlPaperSize.xlPaperA4; Orientation = XlPageOrientation.xlPortrait; }
        public XlPaperSize PaperSize { get; set; }
        public XlPageOrientation Orientation { get; set; }
        public double TopMargin { get; set; }
        public double BottomMargin { get; set; }
        public double LeftMargin { get; set; }
        public double RightMargin { get; set; }
        public string LeftFooter { get; set; }
        public string RightFooter { get; set; }
        public string PrintTitleRows { get; set; }
    }

    public class HPageBreak
    {
        internal HPageBreak(Range location) { Location = location; }
        public Range Location { get; private set; }
    }

    public class HPageBreaks : IEnumerable
    {
        readonly _Worksheet sheet;
        internal readonly List<HPageBreak> Items = new List<HPageBreak>();
        internal HPageBreaks(_Worksheet sheet) { this.sheet = sheet; }

        public int Count { get { return Items.Count; } }

        /// <summary>A page break above the row of the given cell.</summary>
        public HPageBreak Add(object Before)
        {
            HPageBreak b = new HPageBreak((Range)Before);
            Items.Add(b);
            return b;
        }

        public IEnumerator GetEnumerator() { return Items.GetEnumerator(); }
    }

    public class Shapes : IEnumerable
    {
        internal readonly List<Shape> Items = new List<Shape>();

        public int Count { get { return Items.Count; } }

        public Shape AddPicture(string Filename, Microsoft.Office.Core.MsoTriState LinkToFile,
            Microsoft.Office.Core.MsoTriState SaveWithDocument, float Left, float Top, float Width, float Height)
        {
            // LinkToFile and SaveWithDocument are ignored and the file is never opened, so a
            // missing picture file raises no error here, unlike Excel.
            Shape s = new Shape("Picture " + (Items.Count + 1), Filename, Left, Top, Width, Height);
            Items.Add(s);
            return s;
        }

        public IEnumerator GetEnumerator() { return Items.GetEnumerator(); }
    }
}
