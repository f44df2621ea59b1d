// Stand-in for Excel's Workbook, Workbooks, Window(s) and PublishObjects: in-memory workbooks saved to and
// opened from a plain XML file of the stand-in's own; HTML publishing writes a sheet's cells as a table.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Excel
{
    public class _Workbook
    {
        internal Application App;
        internal readonly List<Worksheet> SheetList = new List<Worksheet>();
        internal Worksheet ActiveSheetObject;
        internal readonly DocumentProperties Properties = new DocumentProperties();
        internal bool WindowVisible = true;
        internal object Customization;
        int version;

        internal _Workbook(Application app, string name)
        {
            App = app;
            Name = name;
            FullName = name;
            PublishObjects = new PublishObjects((Workbook)this);
        }

        internal int Version { get { return version; } }
        internal void Changed() { version++; Saved = false; if (App != null) App.Changed(); }

        internal Worksheet AddSheet(string name, Worksheet before, Worksheet after)
        {
            Worksheet s = new Worksheet();
            s.Book = (Workbook)this;
            int n = SheetList.Count + 1;
            while (name == null)
            {
                name = "Sheet" + n++;
                foreach (Worksheet o in SheetList)
                    if (string.Equals(o.Name, name, StringComparison.OrdinalIgnoreCase)) name = null;
            }
            s.Name = name;
            int at = before != null ? SheetList.IndexOf(before) : after != null ? SheetList.IndexOf(after) + 1 : SheetList.Count;
            SheetList.Insert(at < 0 ? SheetList.Count : at, s);
            if (ActiveSheetObject == null) ActiveSheetObject = s;
            Changed();
            return s;
        }

        internal void RemoveSheet(Worksheet s)
        {
            SheetList.Remove(s);
            if (ActiveSheetObject == s)
                ActiveSheetObject = SheetList.Count > 0 ? SheetList[0] : null;
            Changed();
        }

        public string Name { get; internal set; }
        public string FullName { get; internal set; }
        public string Path { get { int i = FullName.LastIndexOfAny(new char[] { '/', '\\' }); return i < 0 ? "" : FullName.Substring(0, i); } }
        public bool Saved { get; set; }
        public Application Application { get { return App; } }

        public Sheets Worksheets { get { return new Sheets((Workbook)this, null); } }
        public Sheets Sheets { get { return new Sheets((Workbook)this, null); } }
        public object ActiveSheet { get { return ActiveSheetObject; } }
        public object CustomDocumentProperties { get { return Properties; } }
        public PublishObjects PublishObjects { get; private set; }
        public Windows Windows { get { return new Windows(App, (Workbook)this); } }

        public void Activate()
        {
            if (App != null)
                App.SetActive((Workbook)this);
        }

        public void Save()
        {
            Storage.Write((Workbook)this, FullName);
            Saved = true;
        }

        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword,
            object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution,
            object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            string file = Convert.ToString(Filename);
            Storage.Write((Workbook)this, file);
            FullName = file;
            Name = Storage.FileName(file);
            Saved = true;
        }

        public void SaveCopyAs(object Filename)
        {
            Storage.Write((Workbook)this, Convert.ToString(Filename));
        }

        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
            // Unlike Excel, which asks the user when SaveChanges is omitted and the workbook has
            // changes, this stub closes without saving unless SaveChanges is true.
            if (SaveChanges is bool && (bool)SaveChanges)
            {
                if (Filename is string) { FullName = (string)Filename; Name = Storage.FileName(FullName); }
                Save();
            }
            if (App != null)
                App.CloseWorkbook((Workbook)this);
        }

        /// <summary>Writes the print request as a line to the standard output (there is no printer behind the stand-in).</summary>
        public void PrintOut(object From, object To, object Copies, object Preview, object ActivePrinter,
            object PrintToFile, object Collate, object PrToFileName)
        {
            Console.WriteLine("PrintOut " + Name + " copies=" + (Copies == Type.Missing ? 1 : Copies) + " printer=" + (ActivePrinter == Type.Missing ? "" : ActivePrinter));
        }
    }

    public class Workbook : _Workbook
    {
        internal Workbook(Application app, string name) : base(app, name) { }
    }

    public class Workbooks : IEnumerable
    {
        readonly Application app;
        internal Workbooks(Application app) { this.app = app; }

        public int Count { get { return app.Books.Count; } }

        public Workbook this[object Index]
        {
            get
            {
                if (Index is string)
                {
                    foreach (Workbook b in app.Books)
                        if (string.Equals(b.Name, (string)Index, StringComparison.OrdinalIgnoreCase))
                            return b;
                    throw new ArgumentException("No workbook named " + Index);
                }
                return app.Books[Convert.ToInt32(Index) - 1];
            }
        }

        /// <summary>A new workbook with three empty sheets.</summary>
        public Workbook Add(object Template)
        {
            // The Template argument is ignored and the book always gets three sheets, whereas
            // Excel can base a new book on a template and uses its sheets-in-new-workbook setting.
            Workbook b = new Workbook(app, "Book" + (app.Books.Count + 1));
            for (int i = 0; i < 3; i++)
                b.AddSheet(null, null, null);
            b.Saved = true;
            app.Books.Add(b);
            b.Activate();
            return b;
        }

        /// <summary>Opens a workbook saved by the stand-in (one open already is activated); a workbook
        /// carrying "_AssemblyName" gets its customisation loaded and started, as Excel does.</summary>
        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password,
            object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable,
            object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
        {
            foreach (Workbook open in app.Books)
                if (Path.GetFullPath(Storage.LocalPath(open.FullName)) == Path.GetFullPath(Storage.LocalPath(Filename)))
                {
                    open.Activate();
                    return open;
                }
            // ReadOnly, Password, UpdateLinks and the other options are ignored in this stub,
            // unlike Excel, which applies them.
            Workbook b = new Workbook(app, Storage.FileName(Filename));
            b.FullName = Filename;
            Storage.Read(b, Filename);
            b.Saved = true;
            app.Books.Add(b);
            app.SetActive(b, false);
            bool customised = false;
            foreach (DocumentProperty p in b.Properties)
                if (p.Name == "_AssemblyName")
                    customised = true;
            if (customised)
                Customizations.Load(app, b);
            app.SetActive(b, true);
            return b;
        }

        public void Close()
        {
            // Changed workbooks are closed here without saving, whereas Excel prompts the user
            // about unsaved changes.
            foreach (Workbook b in new List<Workbook>(app.Books))
                b.Close(false, Type.Missing, Type.Missing);
        }

        public IEnumerator GetEnumerator() { return new List<Workbook>(app.Books).GetEnumerator(); }
    }

    public class Window
    {
        readonly Workbook book;
        internal Window(Workbook book) { this.book = book; }

        public string Caption { get { return book.Name; } }
        public Application Application { get { return book.App; } }
        public bool Visible
        {
            get { return book.WindowVisible; }
            set { book.WindowVisible = value; book.Changed(); }
        }

        /// <summary>The sheets selected in the window: its active sheet.</summary>
        public Sheets SelectedSheets
        {
            get { return new Sheets(book, book.ActiveSheetObject == null ? new List<Worksheet>() : new List<Worksheet> { book.ActiveSheetObject }); }
        }

        public void Activate() { book.Activate(); }
    }

    public class Windows : IEnumerable
    {
        readonly Application app;
        readonly Workbook only;
        internal Windows(Application app, Workbook only) { this.app = app; this.only = only; }

        /// <summary>
        /// Each workbook has exactly one window in this stub, whereas Excel allows several windows
        /// on the same workbook.
        /// </summary>
        List<Workbook> Books { get { return only != null ? new List<Workbook> { only } : app.Books; } }

        public Application Application { get { return app; } }
        public int Count { get { return Books.Count; } }

        /// <summary>A workbook's window by 1-based position or by caption (the workbook's name).</summary>
        public Window this[object Index]
        {
            get
            {
                if (Index is string)
                {
                    foreach (Workbook b in Books)
                        if (string.Equals(b.Name, (string)Index, StringComparison.OrdinalIgnoreCase))
                            return new Window(b);
                    throw new ArgumentException("No window named " + Index);
                }
                return new Window(Books[Convert.ToInt32(Index) - 1]);
            }
        }

        public IEnumerator GetEnumerator()
        {
            foreach (Workbook b in Books)
                yield return new Window(b);
        }
    }

    public class PublishObject
    {
        readonly Workbook book;
        internal PublishObject(Workbook book, string file, string sheet) { this.book = book; Filename = file; Sheet = sheet; }

        public string Filename { get; set; }
        public string Sheet { get; private set; }
        public string Title { get; set; }

        /// <summary>Writes the sheet's used cells, as shown, to the HTML file.</summary>
        public void Publish(object Create)
        {
            Worksheet s = (Worksheet)book.Worksheets[Sheet];
            int rows, cols;
            s.UsedExtent(out rows, out cols);
            StringBuilder html = new StringBuilder();
            html.Append("<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\"><title>")
                .Append(WebUtility.HtmlEncode(Title ?? s.Name)).Append("</title></head><body>\n<table border=\"1\">\n");
            for (int r = 1; r <= rows; r++)
            {
                html.Append("<tr>");
                for (int c = 1; c <= cols; c++)
                {
                    CellData d = s.GetCell(r, c, false);
                    string text = d == null ? "" : CellFormat.Format(d.Value, d.NumberFormat);
                    html.Append(d != null && d.Bold ? "<td><b>" : "<td>").Append(WebUtility.HtmlEncode(text)).Append(d != null && d.Bold ? "</b></td>" : "</td>");
                }
                html.Append("</tr>\n");
            }
            html.Append("</table>\n</body></html>\n");
            // The Create argument is ignored and the file is always overwritten, whereas Excel
            // appends to an existing file when Create is false.
            File.WriteAllText(Storage.LocalPath(Filename), html.ToString(), Encoding.UTF8);
        }
    }

    public class PublishObjects : IEnumerable
    {
        readonly Workbook book;
        readonly List<PublishObject> items = new List<PublishObject>();
        internal PublishObjects(Workbook book) { this.book = book; }

        public int Count { get { return items.Count; } }

        public PublishObject Add(XlSourceType SourceType, string Filename, object Sheet, object Source,
            XlHtmlType HtmlType, object DivID, object Title)
        {
            // SourceType, Source, HtmlType and DivID are ignored, so a publish object always
            // covers the whole used area of the sheet, unlike Excel, which can publish a single
            // range or chart.
            PublishObject p = new PublishObject(book, Filename, Convert.ToString(Sheet));
            if (Title is string) p.Title = (string)Title;
            items.Add(p);
            return p;
        }

        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }
}
