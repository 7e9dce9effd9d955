/*
 * Wraps one FpSpread and its single sheet in a user control. The constructor builds and docks the
 * grid and relays its selection and mouse events through this control's own events. The scroll-bar
 * properties pass straight through. The SetCol overloads append columns whose Tag later names
 * them. Fn.ChangeToDataTable relies on those tags, making one DataTable column per tag in sheet
 * order and calling ToString on each, so every column needs a non-null tag.
 */
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

namespace SpreadGrid
{
    public delegate void SelectionChangedEventHandler(object sender, FarPoint.Win.Spread.SelectionChangedEventArgs e);
    public delegate void MouseDownEventHandler(object sender, MouseEventArgs e);
    public delegate void MouseUpEventHandler(object sender, MouseEventArgs e);

    /// <summary>
    /// One FpSpread with one sheet, filling the control. Columns are added one at a time with
    /// SetCol; the Tag of each column is the name callers look it up by.
    /// </summary>
    public class WinGrid : UserControl
    {
        /// <summary>
        /// Public, so callers can reach the grid and its sheet directly as well as through the
        /// members here.
        /// </summary>
        public FpSpread winSpread;
        public SheetView winSpread_Sheet1;

        public event SelectionChangedEventHandler onSelectionChanged;
        public event MouseDownEventHandler onMouseDown;
        public event MouseUpEventHandler onMouseUp;

        public WinGrid()
        {
            winSpread = new FpSpread();
            winSpread_Sheet1 = new SheetView();
            winSpread.Name = "winSpread";
            winSpread.Dock = DockStyle.Fill;
            winSpread.Sheets.Add(winSpread_Sheet1);
            // Each relay checks for null, so a wrapped event is dropped when nobody has
            // subscribed; the sender passed on is the FpSpread, not this WinGrid.
            winSpread.SelectionChanged += delegate(object sender, FarPoint.Win.Spread.SelectionChangedEventArgs e) { if (onSelectionChanged != null) onSelectionChanged(sender, e); };
            winSpread.MouseDown += delegate(object sender, MouseEventArgs e) { if (onMouseDown != null) onMouseDown(sender, e); };
            winSpread.MouseUp += delegate(object sender, MouseEventArgs e) { if (onMouseUp != null) onMouseUp(sender, e); };
            Controls.Add(winSpread);
        }

        /// <summary>
        /// Both scroll-bar policies live only on the wrapped FpSpread; nothing is stored here.
        /// </summary>
        public ScrollBarPolicy HorizontalScrollBar
        {
            get { return winSpread.HorizontalScrollBarPolicy; }
            set { winSpread.HorizontalScrollBarPolicy = value; }
        }

        public ScrollBarPolicy VerticalScrollBar
        {
            get { return winSpread.VerticalScrollBarPolicy; }
            set { winSpread.VerticalScrollBarPolicy = value; }
        }

        /// <summary>
        /// Adds a text column at the end. Width 0 hides it; multiLine wraps its text.
        /// </summary>
        public void SetCol(string tag, string label, float width, bool locked, SortIndicator sort, CellHorizontalAlignment hAlign, CellVerticalAlignment vAlign, bool multiLine)
        {
            Column col = AddColumn(tag, label, width);
            col.Locked = locked;
            col.SortIndicator = sort;
            col.HorizontalAlignment = hAlign;
            col.VerticalAlignment = vAlign;
            if (multiLine)
            {
                TextCellType text = new TextCellType();
                text.Multiline = true;
                col.CellType = text;
            }
        }

        /// <summary>
        /// Adds a narrow column at the end, of check boxes when check is true.
        /// </summary>
        public void SetCol(string tag, string label, bool check)
        {
            // Width is fixed at 20 and Locked is never set, so the column keeps the sheet's
            // default locking.
            Column col = AddColumn(tag, label, 20);
            col.HorizontalAlignment = CellHorizontalAlignment.Center;
            col.VerticalAlignment = CellVerticalAlignment.Center;
            if (check)
            {
                col.CellType = new CheckBoxCellType();
            }
        }

        Column AddColumn(string tag, string label, float width)
        {
            // Growing ColumnCount by one and then fetching the last index appends the column, so
            // the order of SetCol calls is the column order; ChangeToDataTable copies that order
            // into its DataTable.
            winSpread_Sheet1.ColumnCount += 1;
            Column col = winSpread_Sheet1.Columns.Get(winSpread_Sheet1.ColumnCount - 1);
            col.Tag = tag;
            col.Label = label;
            col.Width = width;
            return col;
        }
    }
}
