// Stand-in for the MSFlexGrid ActiveX control (AxMSFlexGridLib.AxMSFlexGrid), which has no ActiveX host on
// Mono: a read-only grid on DataGridView addressed as FlexGrid does, by 0-based row and column with the
// first row and column fixed; widths and heights in twips.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AxMSFlexGridLib
{
    public class AxMSFlexGrid : DataGridView
    {
        const int TwipsPerPixel = 15;

        public AxMSFlexGrid()
        {
            ColumnHeadersVisible = false;
            RowHeadersVisible = false;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            ReadOnly = true;
            BackgroundColor = SystemColors.Window;
            Cols = 2;
            Rows = 2;
        }

        /// <summary>The ActiveX control's persisted designer state: kept, not read (there is no ActiveX object).</summary>
        public AxHost.State OcxState { get; set; }

        /// <summary>Number of rows, the fixed row included.</summary>
        public new int Rows
        {
            get { return RowCount; }
            set
            {
                RowCount = Math.Max(value, 0);
                if (RowCount > 0)
                    base.Rows[0].DefaultCellStyle.BackColor = SystemColors.Control;
            }
        }

        /// <summary>Number of columns, the fixed column included.</summary>
        public int Cols
        {
            get { return ColumnCount; }
            set
            {
                while (ColumnCount < value)
                {
                    DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                    column.SortMode = DataGridViewColumnSortMode.NotSortable;
                    if (ColumnCount == 0)
                        column.DefaultCellStyle.BackColor = SystemColors.Control;
                    Columns.Add(column);
                }
                while (ColumnCount > value)
                    Columns.RemoveAt(ColumnCount - 1);
            }
        }

        /// <summary>Empties every cell; rows and columns stay.</summary>
        public void Clear()
        {
            foreach (DataGridViewRow row in base.Rows)
                foreach (DataGridViewCell cell in row.Cells)
                    cell.Value = null;
        }

        public void set_TextMatrix(int row, int col, string value)
        {
            if (row < 0 || col < 0)
                throw new ArgumentOutOfRangeException("row", "Subscript out of range");
            if (col >= Cols) Cols = col + 1;
            if (row >= Rows) Rows = row + 1;
            base.Rows[row].Cells[col].Value = value;
        }

        public void set_ColWidth(int col, int twips)
        {
            if (col >= Cols) Cols = col + 1;
            Columns[col].Visible = twips != 0;
            if (twips > 0)
                Columns[col].Width = Math.Max(twips / TwipsPerPixel, 2);
        }

        /// <summary>A visible row is no lower than the grid's other rows: Mono's grid draws no text in a lower row.</summary>
        public void set_RowHeight(int row, int twips)
        {
            if (row >= Rows) Rows = row + 1;
            base.Rows[row].Visible = twips != 0;
            if (twips > 0)
                base.Rows[row].Height = Math.Max(twips / TwipsPerPixel, RowTemplate.Height);
        }
    }
}
