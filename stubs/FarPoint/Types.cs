// Stand-in for the FarPoint Spread grid library (not the real one), written from its callers in
// src/ (frmMain and SpreadGrid.WinGrid): the enums, the cell range and the event arguments.
using System;

namespace FarPoint.Win
{
    public enum ProgressStyle { Block, Continuous }

    public enum ProgressOrientation { Horizontal, Vertical }
}

namespace FarPoint.Win.Spread
{
    public enum ScrollBarPolicy { AsNeeded, Always, Never }

    public enum CellHorizontalAlignment { General, Left, Center, Right }

    public enum CellVerticalAlignment { General, Top, Center, Bottom }

    /// <summary>
    /// Raised by FpSpread.SelectionChanged; the new selection is read with SheetView.GetSelection.
    /// </summary>
    public class SelectionChangedEventArgs : EventArgs
    {
    }
}

namespace FarPoint.Win.Spread.Model
{
    public enum SortIndicator { None, Ascending, Descending }

    /// <summary>
    /// A block of cells. Row or Column is -1 when the range has none (e.g. a point outside the cells).
    /// </summary>
    public class CellRange
    {
        public CellRange(int row, int column, int rowCount, int columnCount)
        {
            Row = row;
            Column = column;
            RowCount = rowCount;
            ColumnCount = columnCount;
        }

        public int Row { get; private set; }
        public int Column { get; private set; }
        public int RowCount { get; private set; }
        public int ColumnCount { get; private set; }
    }
}
