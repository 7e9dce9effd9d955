/*
 * On start, the window puts its IPv4 address in the title and a note in txtLog. It lists only the
 * hospitals on its own list with their names and branch, and shows the clock and the minutes left.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace DALVERIO.Tests
{
    public class StartTests
    {
        [Fact]
        public void Start_ShowsIpNotesListedHospitalsAndClock()
        {
            using (MainWindow w = new MainWindow())
            {
                // The title must hold a dotted four-part IPv4 address.
                Assert.Matches(@"\[ ip address : \d+\.\d+\.\d+\.\d+\]", w.Form.Text);
                Assert.Contains("MCCG에 등록해주세요", w.Text("txtLog"));

                // 11111 is an MCC hospital too, but not on frmMain's list.
                Assert.Equal(2, w.Sheet("spdCucdList").RowCount);
                // ACSNAM holds the hospital name and ADDENM the branch.
                Assert.Equal("서울내과의원", w.Cell("spdCucdList", w.RowOf("spdCucdList", "A45CUCD", "24065"), "ACSNAM"));
                Assert.Equal("부산영업소", w.Cell("spdCucdList", w.RowOf("spdCucdList", "A45CUCD", "53203"), "ADDENM"));

                Assert.StartsWith("현재 시간 : " + DateTime.Now.ToString("yyyy-MM-dd"), w.Get<ToolStripStatusLabel>("statusTime").Text);
                // The default 30-minute interval shows 29 minutes left at start.
                Assert.Equal("남은 시간 : 29 분", w.Get<ToolStripStatusLabel>("statusTimeDiff").Text);
            }
        }
    }
}
