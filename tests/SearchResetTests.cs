/*
 * These tests cover the search and reset buttons after a send pass for hospital 24065. Search
 * takes a reception key in the form prefix-number and fills spdList with that reception's rows,
 * ticking CHK and greying rows without a UDAT. Reset clears C15FIL11 only for the ticked rows, so
 * the next send pass counts them as due again.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DALVERIO.Tests
{
    public class SearchResetTests
    {
        [Fact]
        public void BtnSearch_ListsTheReceptionsHospitalRows()
        {
            using (MainWindow w = new MainWindow())
            {
                w.Send("24065");
                w.Search("20261210-10001");

                FarPoint.Win.Spread.SheetView list = w.Sheet("spdList");
                // Reception 10001 has three order rows.
                Assert.Equal(3, list.RowCount);
                Assert.True(list.Columns.Get(list.Columns["CHK"].Index).Visible);
                Assert.All(Enumerable.Range(0, 3), r => Assert.Equal("True", w.Cell("spdList", r, "CHK")));
                // Every row was sent by the pass above, so each has a send time in UDAT.
                Assert.All(Enumerable.Range(0, 3), r => Assert.NotEqual("", w.Cell("spdList", r, "UDAT")));
                Assert.NotEqual(Color.LightGray, list.Rows.Get(0).BackColor);
                // The "_G" order is found under the hospital's code without "_G".
                Assert.Equal(new[] { "G0003", "5.8", "H0003" }, new[] { w.Cell("spdList", 2, "T13GSCD1"), w.Cell("spdList", 2, "T13CHR11"), w.Cell("spdList", 2, "T13HPGS1") });
                // The count in the message matches the three listed rows.
                Assert.Contains("20261210-10001 자료찾기완료 - 3 건", w.Text("txtError"));

                // 53203 has not been sent: its row is grey.
                w.Search("20261210-10003");
                // The new search replaces the list rather than adding to it.
                Assert.Equal(1, list.RowCount);
                Assert.Equal("", w.Cell("spdList", 0, "UDAT"));
                Assert.Equal(Color.LightGray, list.Rows.Get(0).BackColor);

                // An empty answer does nothing.
                w.Search("");
                // The first row still shows the previous reception, so the empty search left the
                // list alone.
                Assert.Equal("20261210", w.Cell("spdList", 0, "T13JSDT1"));

                // An answer without "-" only shows the message.
                string shown = "";
                // The callback gets the dialog that opens; closing it lets Search return.
                w.Search("2026121010003", d => { shown = d.GetType().Name; d.Close(); });
                Assert.Equal("MessageBoxForm", shown);
                Assert.Equal(1, list.RowCount);
            }
        }

        [Fact]
        public void BtnInit_ResetsTheCheckedRowsSoTheNextPassSendsThemAgain()
        {
            using (MainWindow w = new MainWindow())
            {
                w.Send("24065");
                w.Search("20261210-10001");
                FarPoint.Win.Spread.SheetView list = w.Sheet("spdList");
                // Unticking G0003 leaves only A0001 and B0002 to be reset.
                list.Cells[2, list.Columns["CHK"].Index].Value = false;

                w.Click("btnInit");

                // Two rows: the three listed minus the unticked one.
                Assert.Contains("자료초기화완료 - 2 건", w.Text("txtError"));
                // Ordered by C15GSCD as A0001, B0002, G0003, so only the unticked G0003 keeps its
                // "Y".
                Assert.Equal(new object[] { "", "", "Y" }, MainWindow.Ocs("SELECT C15FIL11 FROM GC15MP WHERE C15JSNO = ? ORDER BY C15GSCD", "10001").Rows.Cast<System.Data.DataRow>().Select(r => r[0]));

                w.Send("24065");
                // The cleared rows are due again, so this pass counts rows instead of the zero a
                // repeat pass finds.
                Assert.Equal("3", w.Cell("spdCucdList", w.RowOf("spdCucdList", "A45CUCD", "24065"), "DATACNT"));
            }
        }
    }
}
