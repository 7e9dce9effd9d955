// Stand-in for the FarPoint Spread grid library (not the real one), written from its callers in
// src/: the cell types that frmMain and SpreadGrid.WinGrid put on columns and cells. FpSpread
// draws them.
using System;
using System.Drawing;

namespace FarPoint.Win.Spread.CellType
{
    public interface ICellType
    {
    }

    /// <summary>
    /// Plain text; Multiline wraps the text inside the cell.
    /// </summary>
    public class TextCellType : ICellType
    {
        public bool Multiline { get; set; }
    }

    /// <summary>
    /// A check box; a click toggles the value between true and false. The value may also be the
    /// string "True".
    /// </summary>
    public class CheckBoxCellType : ICellType
    {
        internal static bool IsChecked(object value)
        {
            if (value is bool)
            {
                return (bool)value;
            }
            return string.Equals(Convert.ToString(value), "True", StringComparison.OrdinalIgnoreCase);
        }
    }

    /// <summary>
    /// A bar showing the cell value between Minimum and Maximum in FillColor, drawn from the left
    /// whatever the Orientation.
    /// </summary>
    public class ProgressCellType : ICellType
    {
        public ProgressCellType()
        {
            Minimum = 0;
            Maximum = 100;
            FillColor = SystemColors.Highlight;
            FillTextColor = SystemColors.ControlText;
        }

        public FarPoint.Win.ProgressStyle Style { get; set; }
        public FarPoint.Win.ProgressOrientation Orientation { get; set; }
        public Color FillColor { get; set; }
        public Color FillTextColor { get; set; }
        public int Minimum { get; set; }
        public int Maximum { get; set; }
    }
}
