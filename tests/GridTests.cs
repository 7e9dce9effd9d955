/*
 * Drives the result grid of the main window through the DataGridView inside its WinGrid. Right
 * clicks and selections are faked by calling the grid's protected mouse and selection handlers
 * through reflection. The CHK column of the first three rows is then read back as text.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace DALVERIO.Tests
{
    public class GridTests
    {
        static DataGridView Grid(MainWindow w)
        {
            return (DataGridView)w.Get<SpreadGrid.WinGrid>("spdList").winSpread.Controls[0];
        }

        static void RightClick(MainWindow w, int row)
        {
            DataGridView grid = Grid(w);
            // The click lands in the middle of the row's cell in the T13JSDT1 column. Both
            // OnMouseDown and OnMouseUp are invoked so the grid sees a whole click.
            Rectangle r = grid.GetCellDisplayRectangle(w.Sheet("spdList").Columns["T13JSDT1"].Index, row, false);
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Right, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0);
            foreach (string method in new[] { "OnMouseDown", "OnMouseUp" })
            {
                typeof(DataGridView).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(MouseEventArgs) }, null).Invoke(grid, new object[] { e });
            }
        }

        static void Select(MainWindow w, int first, int last)
        {
            DataGridView grid = Grid(w);
            grid.ClearSelection();
            for (int r = first; r <= last; r++) grid[1, r].Selected = true;
            // The handler runs only after every row from first to last is marked, so it sees the
            // whole block at once.
            typeof(DataGridView).GetMethod("OnSelectionChanged", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { EventArgs.Empty });
        }

        static string[] Checks(MainWindow w)
        {
            // Cell goes through Convert.ToString, so the check values read as "True" or "False".
            return Enumerable.Range(0, 3).Select(r => w.Cell("spdList", r, "CHK")).ToArray();
        }

        [Fact]
        public void ResultGridChecks_FollowTheRightClickedRowAndTheSelection()
        {
            using (MainWindow w = new MainWindow())
            {
                w.Send("24065");
                w.Search("20261210-10001");

                RightClick(w, 2);
                Assert.Equal(2, w.Sheet("spdList").ActiveRowIndex);

                // The pointer's row lies below the first selected row: the selection is unchecked.
                Select(w, 0, 2);
                Assert.Equal(new[] { "False", "False", "False" }, Checks(w));

                // The pointer's row is the first one: the selection is checked.
                RightClick(w, 0);
                Select(w, 0, 1);
                Assert.Equal(new[] { "True", "True", "False" }, Checks(w));

                // A single row is left alone.
                RightClick(w, 2);
                Select(w, 0, 0);
                Assert.Equal(new[] { "True", "True", "False" }, Checks(w));
            }
        }
    }
}
