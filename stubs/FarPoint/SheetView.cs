// Stand-in for the FarPoint Spread grid library (not the real one), written from its callers in
// src/: the sheet, its rows, columns and cells. The values live here, not in the control that
// draws them, so a worker thread can write and read them back at once; each change tells the
// owning FpSpread, which redraws on its own thread.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

namespace FarPoint.Win.Spread
{
    public class SheetView
    {
        readonly object gate = new object();
        internal readonly List<Column> columns = new List<Column>();
        internal readonly List<Row> rows = new List<Row>();
        int activeRow = 0;
        int activeColumn = 0;
        int frozenColumnCount = 0;
        object dataSource;

        internal FpSpread Owner;

        public SheetView()
        {
            Columns = new Columns(this);
            Rows = new Rows(this);
            Cells = new Cells(this);
        }

        public Columns Columns { get; private set; }
        public Rows Rows { get; private set; }
        public Cells Cells { get; private set; }
        /// <summary>
        /// Nothing in this stub reads DataAutoSizeColumns, so column widths stay as set. Spread, by
        /// contrast, sizes bound columns to fit their data when this is true.
        /// </summary>
        public bool DataAutoSizeColumns { get; set; }

        public int RowCount
        {
            get { return rows.Count; }
            set
            {
                lock (gate)
                {
                    if (value < rows.Count) rows.RemoveRange(value, rows.Count - value);
                    while (rows.Count < value) rows.Add(new Row(this));
                    if (activeRow >= rows.Count) activeRow = Math.Max(0, rows.Count - 1);
                }
                Changed(true);
            }
        }

        public int ColumnCount
        {
            get { return columns.Count; }
            set
            {
                lock (gate)
                {
                    if (value < columns.Count)
                    {
                        columns.RemoveRange(value, columns.Count - value);
                        foreach (Row row in rows)
                        {
                            if (row.cells.Count > value) row.cells.RemoveRange(value, row.cells.Count - value);
                        }
                    }
                    while (columns.Count < value) columns.Add(new Column(this));
                    if (activeColumn >= columns.Count) activeColumn = Math.Max(0, columns.Count - 1);
                }
                Changed(true);
            }
        }

        public int FrozenColumnCount { get { return frozenColumnCount; } set { frozenColumnCount = value; Changed(true); } }
        public int ActiveRowIndex { get { return activeRow; } }
        internal int ActiveColumnIndex { get { return activeColumn; } }

        public void SetActiveCell(int row, int column)
        {
            SetActive(row, column);
            Changed(true);
        }

        internal void SetActive(int row, int column)
        {
            activeRow = row;
            activeColumn = column;
        }

        /// <summary>
        /// The selected block of cells, or null when nothing is selected.
        /// </summary>
        public CellRange GetSelection(int index)
        {
            FpSpread owner = Owner;
            if (index != 0 || owner == null) return null;
            return owner.GetSelectedRange();
        }

        /// <summary>
        /// A DataTable's rows are copied into the cells, its columns in order from the first.
        /// </summary>
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                DataTable dt = value as DataTable;
                if (dt == null) return;
                // The table is copied into the cells once, so later changes to it never reach the
                // sheet here, unlike Spread, which stays bound to its data source.
                RowCount = 0;
                RowCount = dt.Rows.Count;
                int n = Math.Min(dt.Columns.Count, ColumnCount);
                for (int r = 0; r < dt.Rows.Count; r++)
                {
                    for (int c = 0; c < n; c++)
                    {
                        GetCell(r, c).Value = dt.Rows[r][c];
                    }
                }
            }
        }

        internal Cell GetCell(int row, int column)
        {
            lock (gate)
            {
                if (row < 0 || row >= rows.Count || column < 0 || column >= columns.Count)
                {
                    throw new ArgumentOutOfRangeException("row/column", "cell [" + row + "," + column + "] is outside the sheet");
                }
                List<Cell> cells = rows[row].cells;
                while (cells.Count <= column) cells.Add(new Cell(this));
                return cells[column];
            }
        }

        /// <summary>
        /// For drawing: the cell's value, its type (or its column's) and its row colour; null
        /// when the cell is outside the sheet.
        /// </summary>
        internal CellInfo Peek(int row, int column)
        {
            lock (gate)
            {
                if (row < 0 || row >= rows.Count || column < 0 || column >= columns.Count) return null;
                CellInfo info = new CellInfo();
                List<Cell> cells = rows[row].cells;
                if (column < cells.Count)
                {
                    info.Value = cells[column].Value;
                    info.CellType = cells[column].CellType;
                }
                if (info.CellType == null) info.CellType = columns[column].CellType;
                info.BackColor = rows[row].BackColor;
                info.Locked = columns[column].Locked;
                return info;
            }
        }

        internal void Changed(bool layout)
        {
            FpSpread owner = Owner;
            if (owner != null) owner.SheetChanged(layout);
        }
    }

    internal class CellInfo
    {
        public object Value;
        public ICellType CellType;
        public Color BackColor;
        public bool Locked;
    }

    public class Columns
    {
        readonly SheetView sheet;

        internal Columns(SheetView sheet)
        {
            this.sheet = sheet;
        }

        public Column this[int index] { get { return sheet.columns[index]; } }

        /// <summary>
        /// The first column whose Tag equals tag, or null.
        /// </summary>
        public Column this[string tag]
        {
            get
            {
                return sheet.columns.Find(delegate(Column c) { return object.Equals(c.Tag, tag); });
            }
        }

        public Column Get(int index)
        {
            return sheet.columns[index];
        }
    }

    /// <summary>
    /// A column; Width 0 hides it, Locked makes its cells read-only (check boxes do not toggle).
    /// </summary>
    public class Column
    {
        readonly SheetView sheet;
        string label;
        float width = 60;
        bool visible = true;
        ICellType cellType;
        CellHorizontalAlignment horizontalAlignment;
        CellVerticalAlignment verticalAlignment;

        internal Column(SheetView sheet)
        {
            this.sheet = sheet;
        }

        public int Index { get { return sheet.columns.IndexOf(this); } }
        public object Tag { get; set; }
        public string Label { get { return label; } set { label = value; sheet.Changed(true); } }
        public float Width { get { return width; } set { width = value; sheet.Changed(true); } }
        public bool Locked { get; set; }
        public bool Visible { get { return visible; } set { visible = value; sheet.Changed(true); } }
        public ICellType CellType { get { return cellType; } set { cellType = value; sheet.Changed(true); } }
        public CellHorizontalAlignment HorizontalAlignment { get { return horizontalAlignment; } set { horizontalAlignment = value; sheet.Changed(true); } }
        public CellVerticalAlignment VerticalAlignment { get { return verticalAlignment; } set { verticalAlignment = value; sheet.Changed(true); } }
        public SortIndicator SortIndicator { get; set; }
    }

    public class Rows
    {
        readonly SheetView sheet;

        internal Rows(SheetView sheet)
        {
            this.sheet = sheet;
        }

        public int Count { get { return sheet.RowCount; } set { sheet.RowCount = value; } }

        public Row Get(int index)
        {
            return sheet.rows[index];
        }
    }

    public class Row
    {
        readonly SheetView sheet;
        Color backColor = Color.Empty;
        internal readonly List<Cell> cells = new List<Cell>();

        internal Row(SheetView sheet)
        {
            this.sheet = sheet;
        }

        public Color BackColor { get { return backColor; } set { backColor = value; sheet.Changed(false); } }
    }

    public class Cells
    {
        readonly SheetView sheet;

        internal Cells(SheetView sheet)
        {
            this.sheet = sheet;
        }

        public Cell this[int row, int column] { get { return sheet.GetCell(row, column); } }
    }

    public class Cell
    {
        readonly SheetView sheet;
        object value;
        ICellType cellType;

        internal Cell(SheetView sheet)
        {
            this.sheet = sheet;
        }

        public object Value { get { return value; } set { this.value = value; sheet.Changed(false); } }

        /// <summary>
        /// Null means the column's cell type.
        /// </summary>
        public ICellType CellType { get { return cellType; } set { cellType = value; sheet.Changed(false); } }
    }
}
