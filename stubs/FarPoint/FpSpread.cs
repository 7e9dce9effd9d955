// Stand-in for the FarPoint Spread grid library (not the real one), written from its callers in
// src/: the grid control. It draws its first sheet with a DataGridView in virtual mode, which
// asks the sheet for every value it shows.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

namespace FarPoint.Win.Spread
{
    public class FpSpread : Control
    {
        readonly Grid grid;
        readonly Thread uiThread = Thread.CurrentThread;
        /// <summary>
        /// A policy of Always behaves like AsNeeded here, because DataGridView shows a scroll bar
        /// only when the content overflows; FarPoint Spread shows an Always bar at all times.
        /// </summary>
        ScrollBarPolicy horizontalPolicy = ScrollBarPolicy.AsNeeded;
        ScrollBarPolicy verticalPolicy = ScrollBarPolicy.AsNeeded;
        // Above 0 while Sync changes the grid, so no SelectionChanged is raised.
        int busy = 0;
        volatile bool posted = false;

        /// <summary>
        /// Raised when the user's selection changes, e.g. on each row a drag passes over.
        /// </summary>
        public event EventHandler<SelectionChangedEventArgs> SelectionChanged;

        public FpSpread()
        {
            Sheets = new SheetViewCollection(this);
            grid = new Grid(this);
            grid.Dock = DockStyle.Fill;
            grid.VirtualMode = true;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AllowUserToResizeRows = false;
            grid.RowHeadersWidth = 24;
            grid.BackgroundColor = SystemColors.Window;
            grid.CellValueNeeded += grid_CellValueNeeded;
            grid.CellFormatting += grid_CellFormatting;
            grid.CellPainting += grid_CellPainting;
            grid.CurrentCellChanged += grid_CurrentCellChanged;
            grid.MouseDown += delegate(object sender, MouseEventArgs e) { OnMouseDown(e); };
            grid.MouseUp += delegate(object sender, MouseEventArgs e) { OnMouseUp(e); };
            Controls.Add(grid);
        }

        public SheetViewCollection Sheets { get; private set; }

        public ScrollBarPolicy HorizontalScrollBarPolicy { get { return horizontalPolicy; } set { horizontalPolicy = value; SetScrollBars(); } }
        public ScrollBarPolicy VerticalScrollBarPolicy { get { return verticalPolicy; } set { verticalPolicy = value; SetScrollBars(); } }

        /// <summary>
        /// Returns 0 whatever x is, and GetCellFromPixel ignores the viewport indexes, so only a
        /// single viewport is modelled, whereas FarPoint Spread can split a sheet into several
        /// viewports.
        /// </summary>
        public int GetColumnViewportIndexFromX(int x)
        {
            return 0;
        }

        public int GetRowViewportIndexFromY(int y)
        {
            return 0;
        }

        /// <summary>
        /// The cell under the point (x, y) in this control's coordinates (the grid inside fills it,
        /// so the mouse events pass on its coordinates unchanged); Row is -1 when the point
        /// is on no row (a header or the empty area), Column -1 when on no column.
        /// </summary>
        public CellRange GetCellFromPixel(int columnViewportIndex, int rowViewportIndex, int x, int y)
        {
            if (posted && Thread.CurrentThread == uiThread) Sync();
            DataGridView.HitTestInfo hit = grid.HitTest(x, y);
            return new CellRange(hit.RowIndex, hit.ColumnIndex, 1, 1);
        }

        SheetView Sheet { get { return Sheets.Count > 0 ? Sheets[0] : null; } }

        CellInfo Peek(int row, int column)
        {
            SheetView sheet = Sheet;
            return sheet == null ? null : sheet.Peek(row, column);
        }

        internal CellRange GetSelectedRange()
        {
            int r0 = int.MaxValue, c0 = int.MaxValue, r1 = -1, c1 = -1;
            foreach (DataGridViewCell cell in grid.SelectedCells)
            {
                r0 = Math.Min(r0, cell.RowIndex);
                r1 = Math.Max(r1, cell.RowIndex);
                c0 = Math.Min(c0, cell.ColumnIndex);
                c1 = Math.Max(c1, cell.ColumnIndex);
            }
            if (r1 < 0) return null;
            return new CellRange(r0, c0, r1 - r0 + 1, c1 - c0 + 1);
        }

        /// <summary>
        /// Called by the sheet on every change. On the control's own thread the grid follows at
        /// once; from another thread (a worker while this thread waits in Join) the change is only
        /// posted, and the grid catches up when this thread handles its messages again.
        /// </summary>
        internal void SheetChanged(bool layout)
        {
            if (Thread.CurrentThread == uiThread)
            {
                if (layout) Sync(); else grid.Invalidate();
                return;
            }
            if (!posted)
            {
                posted = true;
                try
                {
                    if (IsHandleCreated && !IsDisposed) BeginInvoke(new MethodInvoker(Sync));
                }
                catch (InvalidOperationException)
                {
                }
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Sync();
        }

        /// <summary>
        /// Brings the grid's rows, columns and active cell in line with the sheet and redraws.
        /// </summary>
        void Sync()
        {
            posted = false;
            SheetView sheet = Sheet;
            if (sheet == null) return;
            busy++;
            try
            {
                int columnCount = sheet.ColumnCount;
                int rowCount = columnCount == 0 ? 0 : sheet.RowCount;
                if (grid.RowCount > rowCount) grid.RowCount = rowCount;
                if (grid.ColumnCount != columnCount) grid.ColumnCount = columnCount;
                for (int i = 0; i < columnCount; i++)
                {
                    Column column = sheet.Columns.Get(i);
                    DataGridViewColumn target = grid.Columns[i];
                    // The column's SortIndicator is never read, so no sort glyph appears in the
                    // header, unlike FarPoint Spread, which draws the indicator there.
                    target.SortMode = DataGridViewColumnSortMode.NotSortable;
                    target.MinimumWidth = 2;
                    target.HeaderText = column.Label ?? "";
                    target.Width = Math.Max(2, (int)column.Width);
                    target.Visible = column.Visible && column.Width > 0;
                    target.Frozen = i < sheet.FrozenColumnCount;
                    target.DefaultCellStyle.Alignment = ToAlignment(column.HorizontalAlignment, column.VerticalAlignment);
                    TextCellType text = column.CellType as TextCellType;
                    target.DefaultCellStyle.WrapMode = text != null && text.Multiline ? DataGridViewTriState.True : DataGridViewTriState.False;
                }
                if (grid.RowCount != rowCount) grid.RowCount = rowCount;
                ShowActiveCell(sheet);
            }
            finally
            {
                busy--;
            }
            grid.Invalidate();
        }

        void ShowActiveCell(SheetView sheet)
        {
            int row = sheet.ActiveRowIndex;
            int column = sheet.ActiveColumnIndex;
            if (row < 0 || row >= grid.RowCount || grid.CurrentCellAddress.Y == row) return;
            if (column < 0 || column >= grid.ColumnCount || !grid.Columns[column].Visible)
            {
                DataGridViewColumn first = grid.Columns.GetFirstColumn(DataGridViewElementStates.Visible);
                if (first == null) return;
                column = first.Index;
            }
            grid.CurrentCell = grid[column, row];
        }

        static DataGridViewContentAlignment ToAlignment(CellHorizontalAlignment h, CellVerticalAlignment v)
        {
            int x = h == CellHorizontalAlignment.Center ? 1 : h == CellHorizontalAlignment.Right ? 2 : 0;
            int y = v == CellVerticalAlignment.Top ? 0 : v == CellVerticalAlignment.Bottom ? 2 : 1;
            return (DataGridViewContentAlignment)(1 << (x + 4 * y));
        }

        void SetScrollBars()
        {
            ScrollBars bars = ScrollBars.None;
            if (horizontalPolicy != ScrollBarPolicy.Never) bars |= ScrollBars.Horizontal;
            if (verticalPolicy != ScrollBarPolicy.Never) bars |= ScrollBars.Vertical;
            grid.ScrollBars = bars;
        }

        void grid_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            CellInfo info = Peek(e.RowIndex, e.ColumnIndex);
            if (info != null) e.Value = info.Value;
        }

        void grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            CellInfo info = Peek(e.RowIndex, e.ColumnIndex);
            if (info != null && !info.BackColor.IsEmpty) e.CellStyle.BackColor = info.BackColor;
        }

        /// <summary>
        /// Draws check-box and progress cells; text cells are left to the grid.
        /// </summary>
        void grid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            CellInfo info = Peek(e.RowIndex, e.ColumnIndex);
            if (info == null || !(info.CellType is CheckBoxCellType || info.CellType is ProgressCellType)) return;

            Rectangle bounds = e.CellBounds;
            if ((e.State & DataGridViewElementStates.Selected) != 0) e.CellStyle.BackColor = e.CellStyle.SelectionBackColor;
            e.PaintBackground(e.ClipBounds, true);
            if (info.CellType is CheckBoxCellType)
            {
                Rectangle box = new Rectangle(bounds.X + (bounds.Width - 13) / 2, bounds.Y + (bounds.Height - 13) / 2, 13, 13);
                ControlPaint.DrawCheckBox(e.Graphics, box, CheckBoxCellType.IsChecked(info.Value) ? ButtonState.Checked : ButtonState.Normal);
            }
            else if (info.Value != null && !(info.Value is DBNull))
            {
                PaintProgress(e.Graphics, Rectangle.Inflate(bounds, -2, -2), (ProgressCellType)info.CellType, info.Value, e.CellStyle.Font);
            }
            e.Handled = true;
        }

        static void PaintProgress(Graphics g, Rectangle r, ProgressCellType type, object value, Font font)
        {
            double v;
            double.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Any, CultureInfo.InvariantCulture, out v);
            double part = type.Maximum > type.Minimum ? (v - type.Minimum) / (type.Maximum - type.Minimum) : 0;
            part = Math.Max(0, Math.Min(1, part));
            using (Brush fill = new SolidBrush(type.FillColor))
            {
                g.FillRectangle(fill, r.X, r.Y, (int)(r.Width * part), r.Height);
            }
            g.DrawRectangle(Pens.Gray, r.X, r.Y, r.Width - 1, r.Height - 1);
            TextRenderer.DrawText(g, ((int)(part * 100)).ToString() + "%", font, r, type.FillTextColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        void ClickCell(int row, int column)
        {
            CellInfo info = Peek(row, column);
            if (info != null && info.CellType is CheckBoxCellType && !info.Locked)
            {
                Sheet.Cells[row, column].Value = !CheckBoxCellType.IsChecked(info.Value);
            }
        }

        void grid_CurrentCellChanged(object sender, EventArgs e)
        {
            Point current = grid.CurrentCellAddress;
            if (busy == 0 && Sheet != null && current.Y >= 0) Sheet.SetActive(current.Y, current.X);
        }

        void RaiseSelectionChanged()
        {
            if (busy > 0 || grid.SelectedCells.Count == 0) return;
            EventHandler<SelectionChangedEventArgs> handler = SelectionChanged;
            if (handler != null) handler(this, new SelectionChangedEventArgs());
        }

        /// <summary>
        /// The grid inside. A selection change during a mouse event is reported once, after the
        /// grid has handled the event, so the steps in between are not seen. A left drag selects
        /// the cells from where it started to the pointer (Mono's grid does not do this itself).
        /// </summary>
        class Grid : DataGridView
        {
            readonly FpSpread owner;
            bool inMouse = false;
            bool pending = false;
            bool dragging = false;
            Point anchor;
            Point dragEnd;

            public Grid(FpSpread owner)
            {
                this.owner = owner;
            }

            protected override void OnSelectionChanged(EventArgs e)
            {
                base.OnSelectionChanged(e);
                if (inMouse) pending = true; else owner.RaiseSelectionChanged();
            }

            protected override void OnMouseDown(MouseEventArgs e)
            {
                inMouse = true;
                base.OnMouseDown(e);
                HitTestInfo hit = HitTest(e.X, e.Y);
                dragging = e.Button == MouseButtons.Left && hit.RowIndex >= 0;
                anchor = new Point(hit.ColumnIndex, hit.RowIndex);
                dragEnd = anchor;
                Flush();
            }

            protected override void OnMouseMove(MouseEventArgs e)
            {
                inMouse = true;
                base.OnMouseMove(e);
                if (dragging && e.Button == MouseButtons.Left) DragTo(HitTest(e.X, e.Y));
                Flush();
            }

            /// <summary>
            /// A left press and release on the same cell is a click, which toggles a check box.
            /// </summary>
            protected override void OnMouseUp(MouseEventArgs e)
            {
                inMouse = true;
                base.OnMouseUp(e);
                HitTestInfo hit = HitTest(e.X, e.Y);
                if (dragging && e.Button == MouseButtons.Left && hit.RowIndex == anchor.Y && hit.ColumnIndex == anchor.X)
                {
                    owner.ClickCell(hit.RowIndex, hit.ColumnIndex);
                }
                dragging = false;
                Flush();
            }

            void DragTo(HitTestInfo hit)
            {
                if (hit.RowIndex < 0 || (hit.RowIndex == dragEnd.Y && hit.ColumnIndex == dragEnd.X)) return;
                dragEnd = new Point(hit.ColumnIndex, hit.RowIndex);
                ClearSelection();
                for (int r = Math.Min(anchor.Y, dragEnd.Y); r <= Math.Max(anchor.Y, dragEnd.Y); r++)
                {
                    if (anchor.X < 0 || dragEnd.X < 0)
                    {
                        Rows[r].Selected = true;
                        continue;
                    }
                    for (int c = Math.Min(anchor.X, dragEnd.X); c <= Math.Max(anchor.X, dragEnd.X); c++)
                    {
                        this[c, r].Selected = true;
                    }
                }
                pending = true;
            }

            void Flush()
            {
                inMouse = false;
                if (!pending) return;
                pending = false;
                owner.RaiseSelectionChanged();
            }
        }
    }

    /// <summary>
    /// The sheets of an FpSpread; the first one is shown.
    /// </summary>
    public class SheetViewCollection
    {
        readonly FpSpread owner;
        readonly List<SheetView> sheets = new List<SheetView>();

        internal SheetViewCollection(FpSpread owner)
        {
            this.owner = owner;
        }

        public int Count { get { return sheets.Count; } }
        public SheetView this[int index] { get { return sheets[index]; } }

        public void Add(SheetView sheet)
        {
            sheet.Owner = owner;
            sheets.Add(sheet);
            owner.SheetChanged(true);
        }
    }
}
