/*
 * btnClear empties only txtError, and btnClear2 empties txtJobList. Hovering over btnSearch and
 * btnInit sets tooltips that quote the queries those buttons run.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace DALVERIO.Tests
{
    public class SmallJobTests
    {
        [Fact]
        public void ClearButtonsEmptyTheirBoxes_AndTooltipsDescribeTheQueries()
        {
            using (MainWindow w = new MainWindow())
            {
                w.Get<TextBox>("txtError").Text = "error";
                w.Get<TextBox>("txtJobList").Text = "job";
                w.Click("btnClear");
                Assert.Equal(new[] { "", "job" }, new[] { w.Text("txtError"), w.Text("txtJobList") });
                w.Click("btnClear2");
                Assert.Equal("", w.Text("txtJobList"));

                // OnMouseHover is protected, so reflection raises the hover event without a mouse.
                MethodInfo hover = typeof(Control).GetMethod("OnMouseHover", BindingFlags.NonPublic | BindingFlags.Instance);
                hover.Invoke(w.Get<Button>("btnSearch"), new object[] { EventArgs.Empty });
                hover.Invoke(w.Get<Button>("btnInit"), new object[] { EventArgs.Empty });
                ToolTip toolTip = w.Get<ToolTip>("toolTip");
                Assert.Contains("FROM INTERFACE_RESULT", toolTip.GetToolTip(w.Get<Button>("btnSearch")));
                // The btnInit tooltip names the GC15MP reset of C15FIL11 to empty.
                Assert.Contains("GC15MP C15FIL11 = ''", toolTip.GetToolTip(w.Get<Button>("btnInit")));
            }
        }
    }
}
