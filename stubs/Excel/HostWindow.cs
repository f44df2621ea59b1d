// Stand-in for Excel's main window: the active sheet's cells in a grid, one button per visible sheet and a
// Save button (also Ctrl+S) that saves the active workbook, the document actions pane beside the grid and the
// "Cell" command bar as the grid's right-click menu; print preview shows the sheet, read-only, with a bar to
// close the preview.
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Excel
{
    internal class HostWindow : Form, IMessageFilter
    {
        readonly Application app;
        readonly DataGridView grid = new DataGridView();
        readonly ToolStrip sheetTabs = new ToolStrip();
        readonly ToolStripButton save = new ToolStripButton("Save");
        readonly Panel paneHost = new Panel();
        readonly Splitter splitter = new Splitter();
        readonly Timer timer = new Timer();
        readonly Panel previewBar = new Panel();
        bool filling, previewing, savedByKey;
        internal bool Dirty = true;

        internal HostWindow(Application app)
        {
            this.app = app;
            Text = "Excel";
            Size = new Size(1000, 700);

            grid.Dock = DockStyle.Fill;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.RowHeadersWidth = 50;
            grid.SelectionMode = DataGridViewSelectionMode.CellSelect;
            grid.CellEndEdit += Grid_CellEndEdit;
            grid.SelectionChanged += Grid_SelectionChanged;
            grid.CellMouseDown += Grid_CellMouseDown;
            grid.AllowDrop = true;
            grid.DragOver += Grid_DragOver;
            grid.DragDrop += Grid_DragDrop;

            sheetTabs.Dock = DockStyle.Bottom;
            sheetTabs.GripStyle = ToolStripGripStyle.Hidden;
            save.Alignment = ToolStripItemAlignment.Right;
            save.Click += delegate { Save(); };

            paneHost.Dock = DockStyle.Right;
            paneHost.Width = 300;
            paneHost.Visible = false;
            splitter.Dock = DockStyle.Right;
            splitter.Visible = false;

            Button closePreview = new Button();
            closePreview.Text = "Close Print Preview";
            closePreview.AutoSize = true;
            closePreview.Click += delegate { previewing = false; };
            previewBar.Controls.Add(closePreview);
            previewBar.Dock = DockStyle.Top;
            previewBar.Height = closePreview.Height + 6;
            previewBar.Visible = false;

            Controls.Add(grid);
            Controls.Add(splitter);
            Controls.Add(paneHost);
            Controls.Add(sheetTabs);
            Controls.Add(previewBar);

            timer.Interval = 300;
            timer.Tick += delegate { if (Dirty) Refill(); };
            timer.Start();
            PlaceActionsPane();
            System.Windows.Forms.Application.AddMessageFilter(this);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            timer.Stop();
            System.Windows.Forms.Application.RemoveMessageFilter(this);
            base.OnFormClosed(e);
            if (app.Window == this)
                app.Quit();
        }

        /// <summary>Ctrl+S while the window is the active one, also in a cell being edited: the message filter
        /// sees the key under Application.Run and under the DoEvents loops alike. The release of its S is taken
        /// too, as Mono's grid starts a cell edit on it when Ctrl was released first.</summary>
        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg == 0x101 && (Keys)(int)m.WParam == Keys.S && savedByKey)
            {
                savedByKey = false;
                return true;
            }
            if (m.Msg != 0x100 || ((Keys)(int)m.WParam | ModifierKeys) != (Keys.Control | Keys.S) || ActiveForm != this)
                return false;
            savedByKey = true;
            Save();
            return true;
        }

        /// <summary>Save (Ctrl+S): the active workbook, with the cell being edited, is written to its file.</summary>
        void Save()
        {
            grid.EndEdit();
            if (app.ActiveWorkbook != null)
                app.ActiveWorkbook.Save();
        }

        internal void PlaceActionsPane()
        {
            Control pane = app.DocumentActionsPane;
            bool show = pane != null && !pane.IsDisposed && app.DisplayDocumentActionTaskPane;
            if (show && pane.Parent != paneHost)
            {
                pane.Dock = DockStyle.Fill;
                paneHost.Controls.Add(pane);
            }
            paneHost.Visible = show;
            splitter.Visible = show;
        }

        /// <summary>Print preview of the active sheet: read-only, without the pane, until the user closes it.</summary>
        internal void Preview()
        {
            // The preview is the same grid made read-only, not the printed pages that Excel's
            // print preview lays out.
            previewing = true;
            previewBar.Visible = true;
            grid.ReadOnly = true;
            paneHost.Visible = splitter.Visible = false;
            Refill();
            PumpWhile(delegate { return previewing; });
            if (IsDisposed)
                return;
            previewBar.Visible = false;
            grid.ReadOnly = false;
            PlaceActionsPane();
            Refill();
        }

        /// <summary>Runs the window's messages while the condition holds and the window is shown.</summary>
        internal void PumpWhile(Func<bool> condition)
        {
            while (condition() && !IsDisposed && Visible)
            {
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        Worksheet Sheet
        {
            get
            {
                Workbook b = app.ActiveWorkbook;
                return b == null || !b.WindowVisible ? null : b.ActiveSheetObject;
            }
        }

        /// <summary>Shows the active sheet again: its used cells plus a margin.</summary>
        internal void Refill()
        {
            Dirty = false;
            filling = true;
            try
            {
                Workbook book = app.ActiveWorkbook;
                Text = (book == null ? "Excel" : "Excel - " + book.Name) + (previewing ? " - Print Preview" : "");
                Worksheet s = Sheet;

                sheetTabs.Items.Clear();
                sheetTabs.Items.Add(save);
                if (book != null && book.WindowVisible)
                    foreach (Worksheet ws in book.SheetList)
                    {
                        if (ws.Visible != XlSheetVisibility.xlSheetVisible)
                            continue;
                        Worksheet target = ws;
                        ToolStripButton tab = new ToolStripButton(ws.Name);
                        tab.Checked = ws == s;
                        tab.Click += delegate { grid.EndEdit(); target.Activate(); };
                        sheetTabs.Items.Add(tab);
                    }

                int rows = 0, cols = 0;
                if (s != null)
                    s.UsedExtent(out rows, out cols);
                // The grid holds the used cells plus at least 10 rows and 3 columns more, and
                // never fewer than 30 rows by 10 columns, unlike Excel's sheet, which scrolls to
                // its last row and column.
                rows = Math.Max(rows + 10, 30);
                cols = Math.Max(cols + 3, 10);
                if (grid.ColumnCount != cols)
                {
                    grid.Columns.Clear();
                    for (int c = 1; c <= cols; c++)
                    {
                        DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                        col.HeaderText = Worksheet.ColumnName(c);
                        col.SortMode = DataGridViewColumnSortMode.NotSortable;
                        grid.Columns.Add(col);
                    }
                }
                grid.RowCount = rows;
                for (int r = 1; r <= rows; r++)
                {
                    DataGridViewRow row = grid.Rows[r - 1];
                    row.HeaderCell.Value = r.ToString();
                    for (int c = 1; c <= cols; c++)
                    {
                        CellData d = s == null ? null : s.GetCell(r, c, false);
                        DataGridViewCell cell = row.Cells[c - 1];
                        // Only the formatted value, the comment, bold and italic are drawn; fill
                        // colour, alignment, borders, font name and size, column widths and row
                        // heights kept by the sheet are not shown, unlike Excel.
                        cell.Value = d == null ? "" : CellFormat.Format(d.Value, d.NumberFormat);
                        cell.ToolTipText = d == null || d.Comment == null ? "" : d.Comment;
                        cell.Style.BackColor = d != null && d.Comment != null ? Color.LightYellow : Color.Empty;
                        cell.Style.Font = d != null && (d.Bold || d.Italic)
                            ? new System.Drawing.Font(grid.Font, (d.Bold ? FontStyle.Bold : FontStyle.Regular) | (d.Italic ? FontStyle.Italic : FontStyle.Regular))
                            : null;
                    }
                }
                if (s != null && s.ActiveRow <= rows && s.ActiveCol <= cols)
                    grid.CurrentCell = grid.Rows[s.ActiveRow - 1].Cells[s.ActiveCol - 1];
            }
            finally
            {
                filling = false;
            }
        }

        void Grid_SelectionChanged(object sender, EventArgs e)
        {
            Worksheet s = Sheet;
            if (filling || s == null || grid.CurrentCell == null)
                return;
            int r1 = int.MaxValue, c1 = int.MaxValue, r2 = 0, c2 = 0;
            foreach (DataGridViewCell cell in grid.SelectedCells)
            {
                r1 = Math.Min(r1, cell.RowIndex + 1); r2 = Math.Max(r2, cell.RowIndex + 1);
                c1 = Math.Min(c1, cell.ColumnIndex + 1); c2 = Math.Max(c2, cell.ColumnIndex + 1);
            }
            s.ActiveRow = grid.CurrentCell.RowIndex + 1;
            s.ActiveCol = grid.CurrentCell.ColumnIndex + 1;
            if (r2 == 0) { r1 = r2 = s.ActiveRow; c1 = c2 = s.ActiveCol; }
            s.SelR1 = r1; s.SelC1 = c1; s.SelR2 = r2; s.SelC2 = c2;
        }

        void Grid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Worksheet s = Sheet;
            if (filling || s == null)
                return;
            // Typed text goes through Value2, so an entry beginning with = is kept as text and not
            // calculated, unlike Excel.
            new Range(s, e.RowIndex + 1, e.ColumnIndex + 1, e.RowIndex + 1, e.ColumnIndex + 1).Value2 =
                Convert.ToString(grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
        }

        void Grid_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = Sheet != null && e.Data.GetDataPresent(DataFormats.Text) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        /// <summary>Text dropped on a cell: the cell gets the text and becomes the active cell.</summary>
        void Grid_DragDrop(object sender, DragEventArgs e)
        {
            Worksheet s = Sheet;
            Point p = grid.PointToClient(new Point(e.X, e.Y));
            DataGridView.HitTestInfo hit = grid.HitTest(p.X, p.Y);
            if (s == null || hit.RowIndex < 0 || hit.ColumnIndex < 0)
                return;
            grid.CurrentCell = grid.Rows[hit.RowIndex].Cells[hit.ColumnIndex];
            new Range(s, hit.RowIndex + 1, hit.ColumnIndex + 1, hit.RowIndex + 1, hit.ColumnIndex + 1).Value2 =
                (string)e.Data.GetData(DataFormats.Text);
            Dirty = true;
        }

        /// <summary>Right-click: selects the cell and opens the "Cell" command bar as a menu.</summary>
        void Grid_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right || e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            grid.CurrentCell = grid.Rows[e.RowIndex].Cells[e.ColumnIndex];
            ContextMenuStrip menu = new ContextMenuStrip();
            foreach (CommandBarControl control in app.CommandBars["Cell"].Controls)
            {
                CommandBarButton button = control as CommandBarButton;
                if (button == null || !button.Visible)
                    continue;
                ToolStripItem item = menu.Items.Add(button.Caption);
                item.Enabled = button.Enabled;
                item.Click += delegate { button.Execute(); };
            }
            if (menu.Items.Count > 0)
                menu.Show(grid, grid.PointToClient(Cursor.Position));
        }
    }
}
