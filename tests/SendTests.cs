/*
 * These tests cover the send pass: btnSend for one hospital, a failed order, btnAll over every
 * listed hospital, and the timer on a new day. Each test opens a MainWindow and presses its
 * buttons. It then checks the grid counters and the text in txtError and txtJobList. It also
 * queries the OCS tables through Ocs and the hospital's interface_result through Hospital. A row
 * counts as sent when C15FIL11 is "Y" and the hospital row has a udat, and only unmarked rows are
 * picked up by the next pass.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DALVERIO.Tests
{
    public class SendTests
    {
        /// <summary>
        /// Dropping empty entries keeps a trailing newline from adding a blank last line, which the
        /// Last() checks depend on.
        /// </summary>
        static string[] Lines(string text)
        {
            return text.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        }

        [Fact]
        public void BtnSend_SendsTheChosenHospitalsResults()
        {
            using (MainWindow w = new MainWindow())
            {
                // With chkView and chkViewClCall on, the grid lists what was sent and the call
                // text appears in txtError.
                w.Get<CheckBox>("chkView").Checked = true;
                w.Get<CheckBox>("chkViewClCall").Checked = true;
                w.Send("24065");

                int row = w.RowOf("spdCucdList", "A45CUCD", "24065");
                Assert.Equal("5", w.Cell("spdCucdList", row, "DATACNT"));
                Assert.Equal("5", w.Cell("spdCucdList", row, "SENDCNT"));
                // The hospital code is padded to seven characters, and the range runs from seven
                // days back to today.
                Assert.Contains("CALL  SLOJLIB.GOCSC99('24065  ','" + DateTime.Now.AddDays(-7).ToString("yyyyMMdd") + "','" + DateTime.Now.ToString("yyyyMMdd") + "','1',' ');", w.Text("txtError"));
                Assert.Contains("24065 - 서울내과의원 - ", w.Text("txtError"));
                // The last line of a pass ends with " - E ".
                Assert.EndsWith(" - E ", Lines(w.Text("txtError")).Last());
                // The first 22 characters of each job line are skipped and not compared.
                Assert.Equal(new[] { "20261210-10001 A0001 전송완료", "20261210-10001 B0002 전송완료", "20261210-10001 G0003 전송완료", "20261210-10002 A0001 전송완료" },
                             Lines(w.Text("txtJobList")).Select(l => l.Substring(22)));

                // 그리드표시 shows what was sent, without the CHK column.
                FarPoint.Win.Spread.SheetView list = w.Sheet("spdList");
                Assert.Equal(5, list.RowCount);
                Assert.False(list.Columns.Get(list.Columns["CHK"].Index).Visible);
                // A multi-line result text stays in one cell, its lines joined by
                // Environment.NewLine.
                Assert.Equal("WBC 6.5" + Environment.NewLine + "RBC 4.8", w.Cell("spdList", 2, "T13CHR32"));

                // Only rows with a udat have been written by the pass, ordered so that each result
                // can be checked by position.
                DataTable sent = MainWindow.Hospital("SELECT h_ord_cd, result, hl_flag, ref_value, result_text, remark, unit, stat FROM interface_result WHERE udat IS NOT NULL ORDER BY recept_no, ord_seq");
                Assert.Equal(new object[] { "H0001", "98", "", "70-110", "", "공복 채혈", "mg/dL", "N" }, sent.Rows[0].ItemArray);
                Assert.Equal(new object[] { "H0002", "4.8", "", "4.2-5.4", "WBC 6.5" + Environment.NewLine + "RBC 4.8", "", "10^6/uL", "N" }, sent.Rows[1].ItemArray);
                // The "_G" order went out under the hospital's own code.
                Assert.Equal(new object[] { "H0003", "5.8", "H", "0.4-4.0", "", "", "uIU/mL", "N" }, sent.Rows[2].ItemArray);
                // Four rows match the four completions in txtJobList.
                Assert.Equal(4, sent.Rows.Count);
                // The two empty marks belong to rows this pass did not send.
                Assert.Equal(new object[] { "Y", "Y", "Y", "Y", "", "" }, MainWindow.Ocs("SELECT C15FIL11 FROM GC15MP ORDER BY C15JSNO, C15GSCD").Rows.Cast<DataRow>().Select(r => r[0]));

                // A second pass finds nothing due: zero counters and a full bar.
                w.Send("24065");
                Assert.Equal("0", w.Cell("spdCucdList", row, "DATACNT"));
                // With nothing due, S_PERCENT is 1, which shows as a full bar.
                Assert.Equal("1", w.Cell("spdCucdList", row, "S_PERCENT"));
            }
        }

        [Fact]
        public void BtnSend_OrderTheHospitalLacks_FailsAndStaysUnsent()
        {
            using (MainWindow w = new MainWindow())
            {
                // Removing the hospital's row V002 leaves nothing to write reception 10002's A0001
                // to.
                MainWindow.Hospital("DELETE FROM interface_result WHERE recept_no = ?", "V002");
                w.Send("24065");

                // The job line reports the failure with "(0)".
                Assert.EndsWith("20261210-10002 A0001 전송실패 (0)", Lines(w.Text("txtJobList")).Last());
                // The mark stays empty, so a later pass tries the row again.
                Assert.Equal("", MainWindow.Ocs("SELECT C15FIL11 FROM GC15MP WHERE C15JSNO = ?", "10002").Rows[0][0]);
                // The failure does not stop the other reception's rows from being marked.
                Assert.Equal("Y", MainWindow.Ocs("SELECT C15FIL11 FROM GC15MP WHERE C15JSNO = ? AND C15GSCD = ?", "10001", "A0001").Rows[0][0]);
            }
        }

        [Fact]
        public void BtnAll_SendsEveryListedHospitalAndLogsThePass()
        {
            using (MainWindow w = new MainWindow())
            {
                w.Click("btnAll");

                // All five rows that btnAll sent carry stat N.
                Assert.Equal(5, MainWindow.Hospital("SELECT * FROM interface_result WHERE stat = 'N'").Rows.Count);
                // 53203 asks for the remark inside the result text and sends no separate remark.
                Assert.Equal(new object[] { "101", "재검 확인", "" }, MainWindow.Hospital("SELECT result, result_text, remark FROM interface_result WHERE insucode = ?", "22200002").Rows[0].ItemArray);
                // Reception 10004 stays unmarked and is still counted as due for 53203.
                Assert.Equal("", MainWindow.Ocs("SELECT C15FIL11 FROM GC15MP WHERE C15JSNO = ?", "10004").Rows[0][0]);
                Assert.Equal("1", w.Cell("spdCucdList", w.RowOf("spdCucdList", "A45CUCD", "53203"), "DATACNT"));

                DataTable log = MainWindow.Ocs("SELECT TLGGUBN, TLGGUID, TLGPGID, TLGWDAT FROM GTLGMP ORDER BY TLGGUBN DESC");
                // The pass writes one start row S and one end row E, and the descending order puts
                // S first.
                Assert.Equal(new object[] { "S", "E" }, log.Rows.Cast<DataRow>().Select(r => r[0]));
                // Both rows share one TLGGUID, which ties them to a single pass.
                Assert.Equal(log.Rows[0][1], log.Rows[1][1]);
                Assert.Equal(new object[] { "MCC24065", DateTime.Now.ToString("yyyyMMdd") }, new[] { log.Rows[0][2], log.Rows[0][3] });
            }
        }

        [Fact]
        public void TimerTick_OnANewDay_MovesTheEndDateClearsTheBoxesAndSends()
        {
            using (MainWindow w = new MainWindow())
            {
                // An end date of yesterday makes the tick treat today as a new day.
                w.Get<DateTimePicker>("dtpREDTE").Value = DateTime.Now.AddDays(-1);
                w.Get<TextBox>("txtJobList").Text = "yesterday";
                w.Get<TextBox>("txtError").Text = "yesterday";
                w.Get<CheckBox>("chkView").Checked = true;

                w.Click("btnTimer");

                Assert.Equal(DateTime.Today, w.Get<DateTimePicker>("dtpREDTE").Value.Date);
                Assert.False(w.Get<CheckBox>("chkView").Checked);
                Assert.DoesNotContain("yesterday", w.Text("txtError"));
                // The old "yesterday" text is gone, and only this pass's five job lines remain.
                Assert.Equal(5, Lines(w.Text("txtJobList")).Length);
                Assert.StartsWith("타이머호출 시간 : " + DateTime.Now.ToString("yyyy-MM-dd"), w.Get<ToolStripStatusLabel>("statusTimerTime").Text);
                // The tick ran one pass, which wrote one start and one end log row.
                Assert.Equal(2, MainWindow.Ocs("SELECT * FROM GTLGMP").Rows.Count);
            }
        }
    }
}
