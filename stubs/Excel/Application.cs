// Stand-in for the Excel application object (Application / ApplicationClass): the open workbooks, the
// active workbook, sheet and cell, the "Cell" command bar and the one host window (HostWindow.cs), which,
// once shown, outlives the program that showed it until the user closes it (the application runs in a
// process of its own).
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Excel
{
    public delegate void AppEvents_WorkbookActivateEventHandler(Workbook Wb);

    public class _Application
    {
        internal readonly List<Workbook> Books = new List<Workbook>();
        Workbook active;
        bool visible;
        HostWindow window;
        Control actionsPane;

        public _Application()
        {
            // Only the "Cell" command bar exists in this stub, unlike Excel, which provides many
            // built-in command bars.
            CommandBars = new CommandBars("Cell");
            DisplayAlerts = true;
            ScreenUpdating = true;
        }

        public event AppEvents_WorkbookActivateEventHandler WorkbookActivate;

        public Application Application { get { return (Application)this; } }
        public Workbooks Workbooks { get { return new Workbooks((Application)this); } }
        public Windows Windows { get { return new Windows((Application)this, null); } }
        public CommandBars CommandBars { get; private set; }
        public bool DisplayAlerts { get; set; }
        public bool ScreenUpdating { get; set; }
        public bool AlertBeforeOverwriting { get; set; }
        public bool UserControl { get; set; }

        public Workbook ActiveWorkbook { get { return active; } }
        public object ActiveSheet { get { return active == null ? null : active.ActiveSheetObject; } }
        public Sheets Worksheets { get { return active == null ? null : active.Worksheets; } }
        public Sheets Sheets { get { return active == null ? null : active.Sheets; } }
        public Range Cells { get { Worksheet s = (Worksheet)ActiveSheet; return s == null ? null : s.Cells; } }

        public Range ActiveCell
        {
            get
            {
                Worksheet s = (Worksheet)ActiveSheet;
                return s == null ? null : new Range(s, s.ActiveRow, s.ActiveCol, s.ActiveRow, s.ActiveCol);
            }
        }

        public object Selection
        {
            get
            {
                Worksheet s = (Worksheet)ActiveSheet;
                return s == null ? null : new Range(s, s.SelR1, s.SelC1, s.SelR2, s.SelC2);
            }
        }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (value)
                {
                    if (window == null || window.IsDisposed)
                    {
                        window = new HostWindow((Application)this);
                        AppDomain.CurrentDomain.ProcessExit += delegate { KeepShown(); };
                    }
                    window.Show();
                    window.Refill();
                }
                else if (window != null && !window.IsDisposed)
                    window.Hide();
            }
        }

        /// <summary>The document's actions pane (a VSTO customisation's task pane), shown beside the cells.</summary>
        public Control DocumentActionsPane
        {
            get { return actionsPane; }
            set { actionsPane = value; if (window != null && !window.IsDisposed) window.PlaceActionsPane(); }
        }

        bool displayPane;
        public bool DisplayDocumentActionTaskPane
        {
            get { return displayPane; }
            set { displayPane = value; if (window != null && !window.IsDisposed) window.PlaceActionsPane(); }
        }

        internal HostWindow Window { get { return window; } }

        /// <summary>At the end of the program that showed it, the window stays until the user closes it.</summary>
        void KeepShown()
        {
            if (window != null)
                window.PumpWhile(delegate { return visible; });
        }

        /// <summary>Makes a workbook the active one; WorkbookActivate fires when it was not.</summary>
        internal void SetActive(Workbook b)
        {
            if (active == b)
                return;
            SetActive(b, true);
        }

        internal void SetActive(Workbook b, bool raise)
        {
            active = b;
            Changed();
            if (raise && WorkbookActivate != null)
                WorkbookActivate(b);
        }

        internal void CloseWorkbook(Workbook b)
        {
            Books.Remove(b);
            Customizations.Unload(b);
            if (active == b)
            {
                active = null;
                if (Books.Count > 0)
                    SetActive(Books[Books.Count - 1]);
            }
            Changed();
        }

        internal void Changed()
        {
            if (window != null)
                window.Dirty = true;
        }

        public void Quit()
        {
            // Every workbook is closed without saving and without a prompt, whatever DisplayAlerts
            // holds; Excel asks about unsaved workbooks while DisplayAlerts is true.
            foreach (Workbook b in new List<Workbook>(Books))
                CloseWorkbook(b);
            if (window != null && !window.IsDisposed)
                window.Close();
            window = null;
            visible = false;
        }
    }

    public class Application : _Application { }

    public class ApplicationClass : Application { }
}
