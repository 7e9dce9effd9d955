/*
 * Sends test results for a fixed set of client codes on a schedule and shows the progress in
 * grids. Each pass walks the rows loaded into spdCucdList. For each client it runs two procedure
 * calls through clsDaOCS and fetches that client's rows with fnGetMCC. It then builds each row's
 * result text with clsCommonFn, sends it with clsMCC.sbSendResult, and writes counts and a
 * progress bar back into the client's grid row. frmMain_Load must run first: it loads ConfigInfo,
 * defines both grids' columns, copies server settings into clsMCC, and only then enables timer1.
 * The flag mbIsTimerRun is shared by timer1_Tick, btnSend_Click and btnAll_Click so a marked run
 * is not re-entered. A separate path lets the user look up one receipt, check rows in spdList and
 * reset their status.
 */
using Common;
using CommonDA;
using Microsoft.VisualBasic;
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace DALVERIO
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Holds the worker thread last started by timer1_Tick or btnAll_Click. Both join it right
        /// after starting, so these two paths never leave it running after they return.
        /// </summary>
        private Thread _thread;

        /// <summary>
        /// One log4net logger for the form. Its configuration is read from log4net.xml in
        /// frmMain_Load, after timer0_Tick's first call.
        /// </summary>
        static log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Row index recorded on mouse-up in spdList. spdList_onSelectionChanged compares it with
        /// the first row of a multi-row selection to decide whether to check or uncheck that range.
        /// </summary>
        int miRow = -1;
        /// <summary>
        /// Set while a send pass is marked as running. timer1_Tick and btnAll_Click return at once
        /// while it is true. It is reset only after the pass's thread has been joined, or after
        /// btnSend_Click's direct call returns.
        /// </summary>
        bool mbIsTimerRun = false;
        /// <summary>
        /// Target time of the next scheduled pass. timer0_Tick turns it into the minutes-left
        /// label, and it is moved forward whenever a pass starts or the form loads.
        /// </summary>
        DateTime mdtNextTime = System.DateTime.Now;
        /// <summary>
        /// Milliseconds between timer1 passes. The default of 100000 is replaced by
        /// ConfigInfo._Timer in frmMain_Load and again when the settings dialog changes it.
        /// </summary>
        int miTimerInterval = 100000;
        /// <summary>
        /// Default of 30, overwritten from ConfigInfo._backupDeleteIntevar in frmMain_Load.
        /// </summary>
        int miBackupDeleteDay = 30;

        /// <summary>
        /// Filled by reference in clsDaOCS.fnSetOCSImageSetting once per client, before that
        /// client's rows are processed.
        /// </summary>
        public ArrayList maImgList;
        /// <summary>
        /// A row's T13TYNO1 being present here sets TestRst, which is passed on to
        /// clsCommonFn.sbMakeResult.
        /// </summary>
        public ArrayList maSumList;
        public DataTable mDTOcsInfo;
        /// <summary>
        /// Filled in frmMain_Load with the eight codes A, D, C, G, D1, D2, Q07 and P09.
        /// </summary>
        public ArrayList mCompleteType;

        /// <summary>
        /// Local address from Common.Fn.getIp. It is shown in the title bar and stored with every
        /// start and end record written by sbLogProgramTimerInfo.
        /// </summary>
        string msIP = "";

        /// <summary>
        /// Builds the designer controls first so that txtLog and the title exist before they are
        /// written. Then it reads the local address and fills the read-only txtLog with operating
        /// notes.
        /// </summary>
        public frmMain()
        {
            // Collects the note text that ends up in txtLog. Each later append adds one note.
            string S2 = "";
            InitializeComponent();

            // Called after InitializeComponent and before the title is built, because the address
            // is part of the title text.
            msIP = Common.Fn.getIp();
            
            this.Text += "solmeria(MCC)24065 [ ip address : " + msIP + "] - framework 4.7";
            //--------------------------------------------------------------
            S2 += "24065, 53203  거래처만 빠르게 결과전송 가능하도록 수정";
            S2 += @"제어판-관리도구 ODBC에서 PostgresSQL ANSI 설정해줘야함.  " + Environment.NewLine;
            S2 += @"solmeria 이미지 전송 안함, TEXT 결과만 전송 하고 있음.  " + Environment.NewLine;
            S2 += @"공단검사 _G 검사코드 체크 하려면 (ocs접수시 검사코드+_G , 결과전송시 replace(검사코드 , _G , '')) 검사기준코드 MCCG에 등록해주세요!" + Environment.NewLine;
            S2 += @"결과재전송은 GC15MP C15FIL11 = '' 만 체크함.. (solmeria 테이블에 결과 적용 유무 체크해서 재전송 시에 solmeria 테이블 flag값을 바꿔서 업데이트 ) " + Environment.NewLine;
            //--------------------------------------------------------------
            this.txtLog.Text = S2;
        }

        // 타이머호출
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Blocks re-entry while a pass is marked as running, including re-entry from
            // btnTimer_Click and btnSetting_Click, which call this handler directly.
            if (this.mbIsTimerRun) return;
            this.mbIsTimerRun = true;

            // Scheduled passes never add rows to spdList one by one. Only btnSend_Click and
            // btnAll_Click honour a checked box.
            if (chkView.Checked) chkView.Checked = false;

            // Handles a change of day. When the end picker no longer shows today, it is moved to
            // today, both log boxes are cleared and the client grid is rebuilt. dtpREDTS is not
            // moved, so the span grows by one day for each day passed: a start of day 1 with the
            // end moved from day 8 to day 9 gives a nine-day span.
            if (dtpREDTE.Value.ToString("yyyyMMdd") != DateTime.Now.ToString("yyyyMMdd"))
            {
                dtpREDTE.Value = DateTime.Now;
                txtJobList.Text = "";
                txtError.Text = "";

                // init empties spdCucdList's columns before sbDisplayGrid binds and appends its
                // extra columns. Calling them in the other order would leave the grid without
                // columns.
                init();
                sbDisplayGrid();
            }

            // 실행시간 표시
            statusTimerTime.Text = "타이머호출 시간 : " + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // miTimerInterval is in milliseconds and integer division drops the remainder: 100000
            // gives 100 s, 90500 gives 90 s.
            mdtNextTime = System.DateTime.Now.AddSeconds(miTimerInterval / 1000);

            // The pass runs on its own STA thread. Join then blocks this UI thread until every
            // client has been processed, so the flag below is cleared only after the whole pass.
            // The worker touches controls directly, which frmMain_Load allows by turning off the
            // cross-thread check.
            this._thread = new System.Threading.Thread(sbCreateData_All);
            this._thread.SetApartmentState(System.Threading.ApartmentState.STA);
            this._thread.Start();
            this._thread.Join();
            this.mbIsTimerRun = false;
        }

        /// <summary>
        /// Runs one full pass over every client row in spdCucdList using the current picker range.
        /// The pass is bracketed by a start record and an end record that share one GUID and one
        /// day string.
        /// </summary>
        void sbCreateData_All()
        {
            try
            {
                // The GUID, formatted in braces with "B", pairs this pass's "S" record with its
                // "E" record in the timer log.
                string LogG = Guid.NewGuid().ToString("B");
                string LogD = System.DateTime.Now.ToString("yyyyMMdd");
                // Writes the start record before any client is touched. sbLogProgramTimerInfo
                // catches its own errors, so a logging failure does not stop the pass.
                sbLogProgramTimerInfo(LogD, LogG, "S");

                // 서버 
                for (int i = 0; i < spdCucdList.winSpread_Sheet1.Rows.Count; i++)
                {
                    // The dates are re-read for each client as yyyyMMdd strings.
                    // sbstep2_createData catches its own failures, so one failing client does not
                    // stop the loop.
                    sbstep2_createData(i, dtpREDTS.Value.ToString("yyyyMMdd"), dtpREDTE.Value.ToString("yyyyMMdd"));
                }

                sbLogProgramTimerInfo(LogD, LogG, "E");
            }
            catch (Exception x)
            {
                // Reached only for failures outside sbstep2_createData, such as grid access. Such
                // a failure ends the remaining rows of this pass, and the end record is skipped.
                logger.Error("[ERR] : " + x.Message);
                txtError.AppendText("[" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm") + "] " + x.Message + Environment.NewLine);
            }
        }

        /// <summary>
        /// Processes one client row. It refreshes the source data with two procedure calls, then
        /// fetches the client's result rows and, for each row, builds the result, reference range
        /// and unit and sends them. Along the way it updates DATACNT, SENDCNT and the progress
        /// cell, and, when chkView is checked, adds rows to spdList.
        /// </summary>
        void sbstep2_createData(int riRow, string rsREDTS, string rsREDTE)
        {
            // 선택한 로우의 DB 정보 세팅
            if (riRow < -1) return;

            // 쿼리 출력
            string T0 = "";
            // Holds the CALL text of the client-specific procedure for the optional log below.
            string T2_SQL = "";
            string T3_SQL = "";
            // With the grid display on, the CHK column is hidden because these rows are send
            // results. btnSearch_Click makes the column visible again.
            if (chkView.Checked)
            {
                // 체크박스 숨김
                spdList.winSpread_Sheet1.Columns.Get(spdList.winSpread_Sheet1.Columns["CHK"].Index).Visible = false;
            }

            // Declared outside the try so the closing "E" log line can still print them after a
            // failure. They print empty if the lookup itself failed.
            string msCucd  = "";
            string msCucdNM = "";

            try
            {
                // spdList is cleared for each client, so after a full pass it holds only the last
                // client's rows.
                spdList.winSpread_Sheet1.Rows.Count = 0;
                // Columns are found by tag. An empty cell makes Value.ToString throw, which the
                // outer catch logs, and the client is then skipped.
                msCucd   = spdCucdList.winSpread_Sheet1.Cells[riRow, spdCucdList.winSpread_Sheet1.Columns["A45CUCD"].Index].Value.ToString();
                msCucdNM = spdCucdList.winSpread_Sheet1.Cells[riRow, spdCucdList.winSpread_Sheet1.Columns["ACSNAM"].Index].Value.ToString();

                string sPid = "";
                string T0_PGM = "";
                string sRowLabel = "";
                string sRowKey = "";
                string sLastRowKey = "";
                string sResult = "";
                string sGubun = "";
                string sRst = "";
                string sChamgochi = "";
                string FILENAME = "";

                bool TestRst = false;
                bool bFltRst = false;

                // Status code from sbSendResult, which sbResultStatusDisplay turns into the text
                // in sResult.
                int irslt = 0;

                // 프로시저 실행
                T0_PGM = "SLOJLIB.GOCSC11";
                // The argument-free call runs before the client-specific call. Both go through
                // DbExcuteNonCL, and only their CALL text is kept, for the log.
                clsDaOCS.DbExcuteNonCL(T0_PGM);


                T0 = "CALL  " + T0_PGM + ";";

                // The arguments are the client code with single quotes doubled, right-padded with
                // spaces to seven characters ("24065" becomes "24065  "), then the start and end
                // dates as yyyyMMdd, then '1' and a blank. PadRight does not shorten a code longer
                // than seven characters.
                T0_PGM = "SLOJLIB.GOCSC99('" + msCucd.Replace("'", "''").PadRight(7, ' ') + "','" + rsREDTS + "','" + rsREDTE + "','1',' ')";
                clsDaOCS.DbExcuteNonCL(T0_PGM);

                T2_SQL = "CALL  " + T0_PGM + ";";


                // When chkViewClCall is checked, the CALL texts are echoed to txtError between
                // dashed lines, before the rows are fetched.
                if (this.chkViewClCall.Checked == true)
                {
                    Fn.sbAddLog("-------------------------------", this.txtError);
                    Fn.sbAddLog(T0, this.txtError);
                    Fn.sbAddLog(T2_SQL, this.txtError);
                    Fn.sbAddLog(T3_SQL, this.txtError);
                    Fn.sbAddLog("-------------------------------", this.txtError);
                }

                // Every column read in the loop below must exist in this table. A missing column
                // throws before the per-row try, which ends this client through the outer catch.
                DataTable DT1 = clsDaOCS.fnGetMCC(msCucd);

                // The "S" line opens this client's block in txtError. The "E" line after the outer
                // catch closes it, even when processing failed.
                Fn.sbAddLog(msCucd + " - " + msCucdNM + " - " + rsREDTS + " ~ " + rsREDTE + " - S ", this.txtError);

                // One progress cell type is shared by this client's row. Its Maximum is the
                // fetched row count, so with 40 rows the bar shows 25% after the tenth row.
                FarPoint.Win.Spread.CellType.ProgressCellType mcProgressType = new FarPoint.Win.Spread.CellType.ProgressCellType();
                mcProgressType.Style = FarPoint.Win.ProgressStyle.Block;
                mcProgressType.FillColor = Color.Coral;
                mcProgressType.FillTextColor = Color.DarkGreen;
                mcProgressType.Minimum = 0;
                mcProgressType.Orientation = FarPoint.Win.ProgressOrientation.Horizontal;


                // With no fetched rows, the else branch zeroes the counters and shows a full bar.
                if (DT1.Rows.Count > 0)
                {
                    // Refreshes maImgList and maSumList for this client before the loop, because
                    // TestRst for every row depends on maSumList.
                    clsDaOCS.fnSetOCSImageSetting(msCucd, ref maImgList, ref maSumList);

                    // progress
                    mcProgressType.Maximum = DT1.Rows.Count;

                    // DATACNT shows how many rows were fetched. IMGCNT and the progress value
                    // restart at "0" for this pass.
                    spdCucdList.winSpread_Sheet1.Cells[riRow, spdCucdList.winSpread_Sheet1.Columns["DATACNT"].Index].Value = DT1.Rows.Count.ToString();
                    spdCucdList.winSpread_Sheet1.Cells[riRow, spdCucdList.winSpread_Sheet1.Columns["IMGCNT"].Index].Value = "0";
                    spdCucdList.winSpread_Sheet1.Cells[riRow, spdCucdList.winSpread_Sheet1.Columns["S_PERCENT"].Index].Value = "0";

                    for (int i = 0; i < DT1.Rows.Count; i++)
                    {
                        string T13TYNO1 = DT1.Rows[i]["T13TYNO1"].ToString().Trim();
                        string T13JSDT1 = DT1.Rows[i]["T13JSDT1"].ToString().Trim();
                        string T13JSNO1 = DT1.Rows[i]["T13JSNO1"].ToString().Trim();
                        string T13GSNM1 = DT1.Rows[i]["T13GSNM1"].ToString().Trim();
                        string T13GSCD1 = DT1.Rows[i]["T13GSCD1"].ToString().Trim();
                        string T13ATCD1 = DT1.Rows[i]["T13ATCD1"].ToString().Trim();
                        string T13HPGS1 = DT1.Rows[i]["T13HPGS1"].ToString().Trim();
                        string A49GUBN  = DT1.Rows[i]["A49GUBN"].ToString().Trim();
                        string T13YYCD1 = DT1.Rows[i]["T13YYCD1"].ToString().Trim();
                        string C15FIL3  = DT1.Rows[i]["C15FIL3"].ToString().Trim();
                        string T13HPNO1 = DT1.Rows[i]["T13HPNO1"].ToString().Trim();
                        string T13CHNO1 = DT1.Rows[i]["T13CHNO1"].ToString().Trim();
                        string T13CHDT1 = DT1.Rows[i]["T13CHDT1"].ToString().Trim();
                        string T13HPID1 = DT1.Rows[i]["T13HPID1"].ToString().Trim();
                        string T13FIL12 = DT1.Rows[i]["T13FIL12"].ToString().Trim();
                        string C15FIL6  = DT1.Rows[i]["C15FIL6"].ToString().Trim();
                        // Left untrimmed because it is only tested with Contains("Y").
                        string C15FIL8  = DT1.Rows[i]["C15FIL8"].ToString();

                        // When C15FIL8 contains "Y" and A02MCOD is not blank, the last two
                        // characters of the code are dropped, so "ABC12_G" becomes "ABC12". This
                        // matches the _G note in txtLog. The cut runs before the per-row try, so a
                        // code shorter than two characters throws and ends the rest of this
                        // client's rows.
                        if (C15FIL8.Contains("Y") && DT1.Rows[i]["A02MCOD"].ToString().Trim() != "")
                        {
                            C15FIL6 = C15FIL6.Substring(0, C15FIL6.Length - 2);
                        }


                        string T13FIL14 = DT1.Rows[i]["T13FIL14"].ToString().Trim();
                        string T13REDT1 = DT1.Rows[i]["T13REDT1"].ToString().Trim();
                        string T13UTIM1 = DT1.Rows[i]["T13UTIM1"].ToString().Trim();
                        string T13CHAM1 = DT1.Rows[i]["T13CHAM1"].ToString().Trim();

                        string sSulRst = "";
                        string sDanwi = "";

                        // The key joins the parts without a separator. The inner try below decides
                        // with it whether the row is sent.
                        sRowKey = T13JSDT1 + T13JSNO1 + T13GSCD1 + T13ATCD1;
                        // Zero-pads the position to the digit count of the total, so with 120 rows
                        // the seventh row is labelled "[007]". The label is logged in the finally
                        // block for every row, whether it succeeded or failed.
                        sRowLabel = "[" + (i + 1).ToString().PadLeft(DT1.Rows.Count.ToString().Length, '0') + "] " + T13JSDT1 + "-" + T13JSNO1;

                        try
                        {
                            // sRowKey joins receipt date, receipt number, test code and sub code. A
                            // row is skipped only when its key equals the row just before it; the
                            // same key further down is sent again. sLastRowKey is set only when the
                            // block below finishes without throwing, so after a failed row the
                            // next row with the same key is tried once more.
                            if (sRowKey != sLastRowKey)
                            {
                                // TestRst is set afresh for every row that is not skipped, so no
                                // value is carried over from the previous row.
                                if (this.maSumList.Contains(T13TYNO1))
                                {
                                    TestRst = true;
                                }
                                else
                                {
                                    TestRst = false;
                                }

                                #region 검사코드별 결과 생성
                                // Starts as the row's raw T13CHR11. The client-specific rules
                                // below may clear it or wrap it into sRst.
                                sGubun = DT1.Rows[i]["T13CHR11"].ToString().Trim();

                                // Only clients 14502 and 53203 pass true as the ninth argument.
                                // All clients pass 40 as the last argument.
                                if (msCucd == "14502" || msCucd == "53203")
                                {
                                    sRst = clsCommonFn.sbMakeResult(T13TYNO1, T13JSDT1, T13JSNO1, T13YYCD1, T13GSCD1, T13ATCD1, A49GUBN, TestRst, true, 40);
                                }
                                else
                                {
                                    sRst = clsCommonFn.sbMakeResult(T13TYNO1, T13JSDT1, T13JSNO1, T13YYCD1, T13GSCD1, T13ATCD1, A49GUBN, TestRst, false, 40);
                                }

                                // Every client except 53203 gets a second result, built with the
                                // type, YYCD and A49GUBN arguments empty. For 53203, sSulRst stays
                                // at the empty value set for each row.
                                if (msCucd != "53203")
                                {
                                    sSulRst = clsCommonFn.sbMakeResult("", T13JSDT1, T13JSNO1, "", T13GSCD1, T13ATCD1, "", false, true, 40);
                                }

                                // sDanwi is read from clsCommonFn's static field right after these
                                // calls, so it holds whatever those calls last stored there.
                                sChamgochi = clsCommonFn.sbMakeChamgochi(T13JSDT1, T13JSNO1, T13GSCD1, T13ATCD1);
                                sDanwi = clsCommonFn.msDanwi;

                                // For these client and type pairs the generic sRst built above is
                                // replaced entirely. Changing the order would let the generic
                                // result win.
                                if (msCucd == "62313" && (T13TYNO1 == "F02" || T13TYNO1 == "F03"))
                                {
                                    // 운영구분이 F02, F03 인경우(Slide) => 결과 종류
                                    sRst = clsCommonFn.sbMakeResult_F02_New(T13JSDT1, T13JSNO1, T13GSCD1);
                                }

                                if (msCucd == "18209" && T13TYNO1 == "X01") 
                                {
                                    sRst = clsCommonFn.sbMakeResultMastClass(T13JSDT1, T13JSNO1, T13GSCD1);
                                }

                                // 양성 = H , 음성 = L
                                if (msCucd == "56443" && T13GSCD1 == "90038")
                                {
                                    // The match is a case-insensitive prefix test, so "Positive
                                    // (weak)" gives "H". Any other value keeps the T13CHAM1 read
                                    // from the row.
                                    if (sGubun.ToUpper().StartsWith("POSITIVE")) T13CHAM1 = "H";
                                    else if (sGubun.ToUpper().StartsWith("NEGATIVE")) T13CHAM1 = "L";
                                }

                                // 결과구분과 결과가 없고 서술형만 있으면 서술형을 결과로 사용
                                if (sGubun == "" && sRst == "" && sSulRst != "")
                                {
                                    // Example: sGubun "", sRst "" and sSulRst "text" become sRst
                                    // "text" and sSulRst "", so the text is sent once, as the main
                                    // result.
                                    sRst = sSulRst;
                                    sSulRst = "";
                                }

                                // && binds tighter than ||, so this reads as (sRst not empty and
                                // sGubun "**") or (A49GUBN "2" or "3" with T13ATCD1 "" or "00").
                                // For example, A49GUBN "3" with T13ATCD1 "00" clears sGubun even
                                // when sRst is empty.
                                if (sRst != "" && sGubun == "**" || (A49GUBN == "2" || A49GUBN == "3") && (T13ATCD1 == "" || T13ATCD1 == "00"))
                                {
                                    sGubun = "";
                                }

                                // For client 56443, sSulRst is kept only when T13YYCD1 is 30010,
                                // 51042 or 51032.
                                if (msCucd == "56443" && T13YYCD1 != "30010" && T13YYCD1 != "51042" && T13YYCD1 != "51032")
                                {
                                    sSulRst = "";
                                }

                                // Client 14502 never sends sSulRst. When both parts exist, the
                                // numeric value is placed in front of the text: sGubun "5.2" and
                                // sRst "text" become "[수치 결과]", a line break, "5.2", a blank line,
                                // then "text". sGubun is still sent on its own as well.
                                if (msCucd == "14502")
                                {
                                    sSulRst = "";
                                    if (!string.IsNullOrEmpty(sGubun) && !string.IsNullOrEmpty(sRst))
                                    {
                                        // 수치 결과와 결과내용을 하나로 전송
                                        sRst = "[수치 결과]" + Environment.NewLine + sGubun + Environment.NewLine + Environment.NewLine + sRst;
                                    }
                                }

                                bFltRst = true;

                                // Client 25690 is sent with an empty reference range, after
                                // sbMakeChamgochi has already run.
                                if (msCucd == "25690") 
                                { 
                                    sChamgochi = "" ; 
                                }

                                if (bFltRst == true)
                                {
                                    // Sends the row's identifiers, the processed result fields,
                                    // sChamgochi, sDanwi and T13UTIM1. The returned code goes to
                                    // sbResultStatusDisplay, which fills sResult.
                                    irslt = clsMCC.sbSendResult(C15FIL3, T13HPNO1, T13CHNO1, T13CHDT1, T13HPID1, T13FIL12, C15FIL6, T13FIL14, T13REDT1, sGubun, T13CHAM1, sChamgochi, sRst, sSulRst, sDanwi, T13UTIM1);
                                }
                                else
                                {
                                    irslt = -98;
                                }


                                //Display 결과 판단
                                clsCommonFn.sbResultStatusDisplay(ref sResult, irslt, T13JSDT1, T13JSNO1, T13GSCD1, T13ATCD1, sPid, "", new ArrayList(), false, "", "");

                                // Only main items, with T13ATCD1 "" or "00", are written to
                                // txtJobList. Sub-items are sent too but are not listed.
                                if (T13ATCD1 == "" || T13ATCD1 == "00")
                                {
                                    Fn.sbAddLog(T13JSDT1 + "-" + T13JSNO1 + " " + T13GSCD1 + " " + sResult, this.txtJobList);
                                }
                                #endregion

                                // Appends one display row per sent row. Raw database values are
                                // written first, and some cells are then overwritten with the
                                // values actually sent.
                                if (this.chkView.Checked == true)
                                {
                                    this.spdList.winSpread_Sheet1.Rows.Count += 1;
                                    this.spdList.winSpread_Sheet1.Cells[this.spdList.winSpread_Sheet1.Rows.Count - 1, this.spdList.winSpread_Sheet1.Columns["T13JSDT1"].Index].Value = DT1.Rows[i]["T13JSDT1"].ToString().Trim();
                                    this.spdList.winSpread_Sheet1.Cells[this.spdList.winSpread_Sheet1.Rows.Count - 1, this.spdList.winSpread_Sheet1.Columns["T13JSNO1"].Index].Value = DT1.Rows[i]["T13JSNO1"].ToString().Trim();
                                    this.spdList.winSpread_Sheet1.Cells[this.spdList.winSpread_Sheet1.Rows.Count - 1, this.spdList.winSpread_Sheet1.Columns["T13GSCD1"].Index].Value = DT1.Rows[i]["T13GSCD1"].ToString().Trim();
                                    this.spdList.winSpread_Sheet1.Cells[this.spdList.winSpread_Sheet1.Rows.Count - 1, this.spdList.winSpread_Sheet1.Columns["T13ATCD1"].Index].Value = DT1.Rows[i]["T13ATCD1"].ToString().Trim();
                                    this.spdList.winSpread_Sheet1.Cells[this.spdList.winSpread_Sheet1.Rows.Count - 1, this.spdList.winSpread_Sheet1.Columns["T13REDT1"].Index].Value = DT1.Rows[i]["T13REDT1"].ToString().Trim();
                                    this.spdList.winSpread_Sheet1.Cells[this.spdList.winSpread_Sheet1.Rows.Count - 1, this.spdList.winSpread_Sheet1.Columns["T13PTNM1"].Index].Value = DT1.Rows[i]["T13PTNM1"].ToString().Trim();
                                    this.spdList.winSpread_Sheet1.Cells[this.spdList.winSpread_Sheet1.Rows.Count - 1, this.spdList.winSpread_Sheet1.Columns["T13CHNO1"].Index].Value = DT1.Rows[i]["T13CHNO1"].ToString().Trim();
                                    this.spdList.winSpread_Sheet1.Cells[this.spdList.winSpread_Sheet1.Rows.Count - 1, this.spdList.winSpread_Sheet1.Columns["T13GSNM1"].Index].Value = DT1.Rows[i]["T13GSNM1"].ToString().Trim();
                                    this.spdList.winSpread_Sheet1.Cells[this.spdList.winSpread_Sheet1.Rows.Count - 1, this.spdList.winSpread_Sheet1.Columns["T13HPID1"].Index].Value = DT1.Rows[i]["T13HPID1"].ToString().Trim();
                                    this.spdList.winSpread_Sheet1.Cells[this.spdList.winSpread_Sheet1.Rows.Count - 1, this.spdList.winSpread_Sheet1.Columns["T13HPGS1"].Index].Value = DT1.Rows[i]["T13HPGS1"].ToString().Trim();
                                    this.spdList.winSpread_Sheet1.Cells[this.spdList.winSpread_Sheet1.Rows.Count - 1, this.spdList.winSpread_Sheet1.Columns["T13CHR11"].Index].Value = DT1.Rows[i]["T13CHR11"].ToString().Trim();
                                    this.spdList.winSpread_Sheet1.Cells[this.spdList.winSpread_Sheet1.Rows.Count - 1, this.spdList.winSpread_Sheet1.Columns["T13CHAM1"].Index].Value = DT1.Rows[i]["T13CHAM1"].ToString().Trim();
                                    this.spdList.winSpread_Sheet1.Cells[this.spdList.winSpread_Sheet1.Rows.Count - 1, this.spdList.winSpread_Sheet1.Columns["T13TYNO1"].Index].Value = DT1.Rows[i]["T13TYNO1"].ToString().Trim();
                                    this.spdList.winSpread_Sheet1.Cells[this.spdList.winSpread_Sheet1.Rows.Count - 1, this.spdList.winSpread_Sheet1.Columns["T13PIDT1"].Index].Value = DT1.Rows[i]["T13PIDT1"].ToString().Trim();
                                    this.spdList.winSpread_Sheet1.Cells[this.spdList.winSpread_Sheet1.Rows.Count - 1, this.spdList.winSpread_Sheet1.Columns["T13CHDT1"].Index].Value = DT1.Rows[i]["T13CHDT1"].ToString().Trim();
                                    this.spdList.winSpread_Sheet1.Cells[this.spdList.winSpread_Sheet1.Rows.Count - 1, this.spdList.winSpread_Sheet1.Columns["FILENAME"].Index].Value = "";
                                    this.spdList.winSpread_Sheet1.Cells[this.spdList.winSpread_Sheet1.Rows.Count - 1, this.spdList.winSpread_Sheet1.Columns["T13CHAM3"].Index].Value = "";
                                    this.spdList.winSpread_Sheet1.Cells[this.spdList.winSpread_Sheet1.Rows.Count - 1, this.spdList.winSpread_Sheet1.Columns["RIMG"].Index].Value = "";
                                    this.spdList.winSpread_Sheet1.Cells[this.spdList.winSpread_Sheet1.Rows.Count - 1, this.spdList.winSpread_Sheet1.Columns["FILENAME"].Index].Value = FILENAME;
                                    // Replaces the raw T13CHR11 written above with the processed
                                    // sGubun, so the grid shows what was sent.
                                    this.spdList.winSpread_Sheet1.Cells[this.spdList.winSpread_Sheet1.Rows.Count - 1, this.spdList.winSpread_Sheet1.Columns["T13CHR11"].Index].Value = sGubun;
                                    this.spdList.winSpread_Sheet1.Cells[this.spdList.winSpread_Sheet1.Rows.Count - 1, this.spdList.winSpread_Sheet1.Columns["T13CHR32"].Index].Value = sRst;
                                    // Replaces the blank set a few lines up with the reference
                                    // range that was sent.
                                    this.spdList.winSpread_Sheet1.Cells[this.spdList.winSpread_Sheet1.Rows.Count - 1, this.spdList.winSpread_Sheet1.Columns["T13CHAM3"].Index].Value = sChamgochi;
                                    this.spdList.winSpread_Sheet1.Cells[this.spdList.winSpread_Sheet1.Rows.Count - 1, this.spdList.winSpread_Sheet1.Columns["T13RMKK"].Index].Value = sSulRst;
                                }
                            }

                            // Reached only when the block above did not throw. The progress update
                            // below runs for skipped duplicates as well, so SENDCNT counts loop
                            // steps, not sends.
                            sLastRowKey = sRowKey;

                            // progress
                            spdCucdList.winSpread_Sheet1.Cells[riRow, spdCucdList.winSpread_Sheet1.Columns["SENDCNT"].Index].Value = (i + 1);
                            // The cell type is assigned again for each row so that this client's
                            // Maximum applies. A value of i + 1 reaches Maximum on the last row.
                            spdCucdList.winSpread_Sheet1.Cells[riRow, spdCucdList.winSpread_Sheet1.Columns["S_PERCENT"].Index].CellType = mcProgressType;
                            spdCucdList.winSpread_Sheet1.Cells[riRow, spdCucdList.winSpread_Sheet1.Columns["S_PERCENT"].Index].Value = (i + 1);
                        }
                        catch (Exception ex)
                        {
                            // A row failure is logged and the loop moves on to the next row.
                            // SENDCNT and the progress cell keep their values from the last good
                            // row.
                            Fn.sbAddLog("[ERR] :" + ex.Message , this.txtError , false , true);

                        }
                        finally
                        {
                            // Writes the row label to the log file for every row, after it either
                            // succeeds or fails.
                            logger.Info( sRowLabel); 
                        }
                    }
                }
                else
                {
                    //progress initialize
                    spdCucdList.winSpread_Sheet1.Cells[riRow, spdCucdList.winSpread_Sheet1.Columns["SENDCNT"].Index].Value = "0";
                    // With no rows, the counters read "0". A Maximum and value of 1 show a full
                    // bar, so an empty client still looks finished.
                    spdCucdList.winSpread_Sheet1.Cells[riRow, spdCucdList.winSpread_Sheet1.Columns["DATACNT"].Index].Value = "0";
                    spdCucdList.winSpread_Sheet1.Cells[riRow, spdCucdList.winSpread_Sheet1.Columns["IMGCNT"].Index].Value = "0";
                    mcProgressType.Maximum = 1;
                    spdCucdList.winSpread_Sheet1.Cells[riRow, spdCucdList.winSpread_Sheet1.Columns["S_PERCENT"].Index].CellType = mcProgressType;
                    spdCucdList.winSpread_Sheet1.Cells[riRow, spdCucdList.winSpread_Sheet1.Columns["S_PERCENT"].Index].Value = 1;
                }
            }
            catch(Exception x)
            {
                // Catches failures in the client lookup, the procedure calls, the fetch or the
                // per-row field reads. The rest of this client is skipped.
                Fn.sbAddLog("[ERR] :" + x.Message, this.txtError, false, true);
            }

            // Closes the client block in txtError. It runs after both success and failure.
            Fn.sbAddLog(msCucd + " - " + msCucdNM + " - " + rsREDTS + " ~ " + rsREDTE + " - E ", this.txtError, false, true);
        }

        /// <summary>
        /// Defines the client grid's ten columns from scratch. Their tags must match the names used
        /// by Columns[...] lookups such as A45CUCD and ACSNAM in sbstep2_createData.
        /// </summary>
        void init()
        {
            // OCS 병원
            spdCucdList.winSpread_Sheet1.ColumnCount = 0;
            spdCucdList.SetCol("A45CUCD", "병원코드", 40, false, FarPoint.Win.Spread.Model.SortIndicator.None, FarPoint.Win.Spread.CellHorizontalAlignment.Left, FarPoint.Win.Spread.CellVerticalAlignment.Center, false);
            spdCucdList.SetCol("ACSNAM", "병원명", 150, false, FarPoint.Win.Spread.Model.SortIndicator.None, FarPoint.Win.Spread.CellHorizontalAlignment.Left, FarPoint.Win.Spread.CellVerticalAlignment.Center, false);
            spdCucdList.SetCol("A45EXT5", "A형완료여부", 0, false, FarPoint.Win.Spread.Model.SortIndicator.None, FarPoint.Win.Spread.CellHorizontalAlignment.Left, FarPoint.Win.Spread.CellVerticalAlignment.Center, false);
            spdCucdList.SetCol("A45IIPP", "FTP IP", 0, false, FarPoint.Win.Spread.Model.SortIndicator.None, FarPoint.Win.Spread.CellHorizontalAlignment.Left, FarPoint.Win.Spread.CellVerticalAlignment.Center, false);
            spdCucdList.SetCol("A45PORT", "FTP Port", 0, false, FarPoint.Win.Spread.Model.SortIndicator.None, FarPoint.Win.Spread.CellHorizontalAlignment.Left, FarPoint.Win.Spread.CellVerticalAlignment.Center, false);
            spdCucdList.SetCol("A45IIDD", "FTP User", 0, false, FarPoint.Win.Spread.Model.SortIndicator.None, FarPoint.Win.Spread.CellHorizontalAlignment.Left, FarPoint.Win.Spread.CellVerticalAlignment.Center, false);
            spdCucdList.SetCol("A45PPWW", "FTP Pwd", 0, false, FarPoint.Win.Spread.Model.SortIndicator.None, FarPoint.Win.Spread.CellHorizontalAlignment.Left, FarPoint.Win.Spread.CellVerticalAlignment.Center, false);
            spdCucdList.SetCol("A45FIL3", "FTP PATH", 0, false, FarPoint.Win.Spread.Model.SortIndicator.None, FarPoint.Win.Spread.CellHorizontalAlignment.Left, FarPoint.Win.Spread.CellVerticalAlignment.Center, false);
            spdCucdList.SetCol("ACYSCD", "영업소코드", 50, false, FarPoint.Win.Spread.Model.SortIndicator.None, FarPoint.Win.Spread.CellHorizontalAlignment.Left, FarPoint.Win.Spread.CellVerticalAlignment.Center, false);
            spdCucdList.SetCol("ADDENM", "영업소명", 60, false, FarPoint.Win.Spread.Model.SortIndicator.None, FarPoint.Win.Spread.CellHorizontalAlignment.Left, FarPoint.Win.Spread.CellVerticalAlignment.Center, false);

            // Turns off FarPoint's auto-sizing on data binding, so the widths set above survive
            // the bind in sbDisplayGrid.
            spdCucdList.winSpread_Sheet1.DataAutoSizeColumns = false;
        }

        /// <summary>
        /// Defines the columns of the spdList results grid. The first column is the CHK checkbox
        /// that btnInit_Click reads.
        /// </summary>
        void initResultList()
        {
            // 전송결과 LIST
            spdList.winSpread_Sheet1.ColumnCount = 0;
            spdList.SetCol("CHK", " ", true);
            spdList.SetCol("T13JSDT1", "접수일자", 60, false, FarPoint.Win.Spread.Model.SortIndicator.None, FarPoint.Win.Spread.CellHorizontalAlignment.Left, FarPoint.Win.Spread.CellVerticalAlignment.Center, false);
            spdList.SetCol("T13JSNO1", "접수번호", 40, false, FarPoint.Win.Spread.Model.SortIndicator.None, FarPoint.Win.Spread.CellHorizontalAlignment.Left, FarPoint.Win.Spread.CellVerticalAlignment.Center, false);
            spdList.SetCol("T13GSCD1", "검사코드", 40, false, FarPoint.Win.Spread.Model.SortIndicator.None, FarPoint.Win.Spread.CellHorizontalAlignment.Left, FarPoint.Win.Spread.CellVerticalAlignment.Center, false);
            spdList.SetCol("T13ATCD1", "부속", 20, false, FarPoint.Win.Spread.Model.SortIndicator.None, FarPoint.Win.Spread.CellHorizontalAlignment.Left, FarPoint.Win.Spread.CellVerticalAlignment.Center, false);
            spdList.SetCol("T13REDT1", "보고일자", 60, false, FarPoint.Win.Spread.Model.SortIndicator.None, FarPoint.Win.Spread.CellHorizontalAlignment.Left, FarPoint.Win.Spread.CellVerticalAlignment.Center, false);
            spdList.SetCol("STAT", "상태", 40, false, FarPoint.Win.Spread.Model.SortIndicator.None, FarPoint.Win.Spread.CellHorizontalAlignment.Left, FarPoint.Win.Spread.CellVerticalAlignment.Center, false);
            spdList.SetCol("T13PTNM1", "수진자명", 50, false, FarPoint.Win.Spread.Model.SortIndicator.None, FarPoint.Win.Spread.CellHorizontalAlignment.Left, FarPoint.Win.Spread.CellVerticalAlignment.Center, false);
            spdList.SetCol("T13CHNO1", "차트번호", 50, false, FarPoint.Win.Spread.Model.SortIndicator.None, FarPoint.Win.Spread.CellHorizontalAlignment.Left, FarPoint.Win.Spread.CellVerticalAlignment.Center, false);
            spdList.SetCol("T13GSNM1", "검사명", 130, false, FarPoint.Win.Spread.Model.SortIndicator.None, FarPoint.Win.Spread.CellHorizontalAlignment.Left, FarPoint.Win.Spread.CellVerticalAlignment.Center, false);
            spdList.SetCol("T13HPID1", "타병원접수ID", 60, false, FarPoint.Win.Spread.Model.SortIndicator.None, FarPoint.Win.Spread.CellHorizontalAlignment.Left, FarPoint.Win.Spread.CellVerticalAlignment.Center, false);
            spdList.SetCol("T13HPGS1", "타병원항목코드", 100, false, FarPoint.Win.Spread.Model.SortIndicator.None, FarPoint.Win.Spread.CellHorizontalAlignment.Left, FarPoint.Win.Spread.CellVerticalAlignment.Center, false);
            spdList.SetCol("T13CHR11", "결과", 80, false, FarPoint.Win.Spread.Model.SortIndicator.None, FarPoint.Win.Spread.CellHorizontalAlignment.Left, FarPoint.Win.Spread.CellVerticalAlignment.Center, false);
            spdList.SetCol("T13CHR32", "서술형결과", 150, false, FarPoint.Win.Spread.Model.SortIndicator.None, FarPoint.Win.Spread.CellHorizontalAlignment.Left, FarPoint.Win.Spread.CellVerticalAlignment.Top, true);
            spdList.SetCol("T13RMKK", "리마크", 150, false, FarPoint.Win.Spread.Model.SortIndicator.None, FarPoint.Win.Spread.CellHorizontalAlignment.Left, FarPoint.Win.Spread.CellVerticalAlignment.Top, true);
            spdList.SetCol("T13CHAM3", "참고치", 60, false, FarPoint.Win.Spread.Model.SortIndicator.None, FarPoint.Win.Spread.CellHorizontalAlignment.Left, FarPoint.Win.Spread.CellVerticalAlignment.Top, true);
            spdList.SetCol("RIMG", "이미지URL", 0, false, FarPoint.Win.Spread.Model.SortIndicator.None, FarPoint.Win.Spread.CellHorizontalAlignment.Left, FarPoint.Win.Spread.CellVerticalAlignment.Center, false);
            spdList.SetCol("FILENAME", "파일명", 0, false, FarPoint.Win.Spread.Model.SortIndicator.None, FarPoint.Win.Spread.CellHorizontalAlignment.Left, FarPoint.Win.Spread.CellVerticalAlignment.Center, false);
            spdList.SetCol("T13CHAM1", "L/H", 20, false, FarPoint.Win.Spread.Model.SortIndicator.None, FarPoint.Win.Spread.CellHorizontalAlignment.Left, FarPoint.Win.Spread.CellVerticalAlignment.Center, false);
            spdList.SetCol("T13TYNO1", "결과지유형", 0, false, FarPoint.Win.Spread.Model.SortIndicator.None, FarPoint.Win.Spread.CellHorizontalAlignment.Left, FarPoint.Win.Spread.CellVerticalAlignment.Center, false);
            spdList.SetCol("T13MIYN1", " ", 0, false, FarPoint.Win.Spread.Model.SortIndicator.None, FarPoint.Win.Spread.CellHorizontalAlignment.Left, FarPoint.Win.Spread.CellVerticalAlignment.Center, false);
            spdList.SetCol("T13CHR32", " ", 0, false, FarPoint.Win.Spread.Model.SortIndicator.None, FarPoint.Win.Spread.CellHorizontalAlignment.Left, FarPoint.Win.Spread.CellVerticalAlignment.Center, false);
            spdList.SetCol("IMGKEY", " ", 0, false, FarPoint.Win.Spread.Model.SortIndicator.None, FarPoint.Win.Spread.CellHorizontalAlignment.Left, FarPoint.Win.Spread.CellVerticalAlignment.Center, false);
            spdList.SetCol("T13PIDT1", "채취일자", 0, false, FarPoint.Win.Spread.Model.SortIndicator.None, FarPoint.Win.Spread.CellHorizontalAlignment.Left, FarPoint.Win.Spread.CellVerticalAlignment.Center, false);
            spdList.SetCol("T13CHDT1", "처방일자", 0, false, FarPoint.Win.Spread.Model.SortIndicator.None, FarPoint.Win.Spread.CellHorizontalAlignment.Left, FarPoint.Win.Spread.CellVerticalAlignment.Center, false);
            spdList.SetCol("UDAT", "삼광전송일자", 100, false, FarPoint.Win.Spread.Model.SortIndicator.None, FarPoint.Win.Spread.CellHorizontalAlignment.Left, FarPoint.Win.Spread.CellVerticalAlignment.Center, false);
            spdList.SetCol("CDAT", "차트수신일자", 100, false, FarPoint.Win.Spread.Model.SortIndicator.None, FarPoint.Win.Spread.CellHorizontalAlignment.Left, FarPoint.Win.Spread.CellVerticalAlignment.Center, false);

            spdList.winSpread_Sheet1.DataAutoSizeColumns = false;

            // Freezes the first four columns (CHK, receipt date, receipt number and test code) so
            // they stay visible when the grid scrolls sideways.
            spdList.winSpread_Sheet1.FrozenColumnCount = 4;
        }

        private void sbDisplayGrid()
        {
            // 병원 목록 조회
            try
            {
                // Loads the client list for clsOCSType.MCC and keeps only the fifteen codes listed
                // in the filter. The format pieces join into a single "A45CUCD IN ('18112',
                // '18118', ... '95547' )" expression.
                DataTable dt = clsDaOCS.fnGetCucdList(clsOCSType.MCC);

                DataRow[] rs1 = dt.Select(string.Format(" A45CUCD IN ('{0}', '{1}', ", 18112, 18118) +
                                          string.Format("             '{0}', '{1}', '{2}', ", 20956, 24065, 38226) +
                                          string.Format("             '{0}', '{1}', '{2}', ", 40697, 41128, 45619) +
                                          string.Format("             '{0}', '{1}', '{2}', ", 53203, 57278, 58168) +
                                          string.Format("             '{0}', '{1}', '{2}', '{3}'  )", 60849, 66034, 85606, 95547));

                // CopyToDataTable throws when no row matched. The catch logs this, and the grid
                // then stays empty, which makes timer0_Tick retry every minute.
                dt = rs1.CopyToDataTable();

                // 병원 데이터를 스프레드로 이동
                spdCucdList.winSpread_Sheet1.RowCount = 0;
                dt = Fn.ChangeToDataTable(dt, spdCucdList.winSpread_Sheet1);
                // Binding replaces the rows. The counter and progress columns are appended after
                // it so they sit to the right of the data columns.
                spdCucdList.winSpread_Sheet1.DataSource = dt;

                // These three columns are filled only by sbstep2_createData. They are blank until
                // a pass reaches the client.
                spdCucdList.SetCol("DATACNT", "DataRow 건수", 80, false, FarPoint.Win.Spread.Model.SortIndicator.None, FarPoint.Win.Spread.CellHorizontalAlignment.Center, FarPoint.Win.Spread.CellVerticalAlignment.Center, false);
                spdCucdList.SetCol("SENDCNT", "Loop 건수", 80, false, FarPoint.Win.Spread.Model.SortIndicator.None, FarPoint.Win.Spread.CellHorizontalAlignment.Center, FarPoint.Win.Spread.CellVerticalAlignment.Center, false);
                spdCucdList.SetCol("IMGCNT", "이미지건수", 0, false, FarPoint.Win.Spread.Model.SortIndicator.None, FarPoint.Win.Spread.CellHorizontalAlignment.Center, FarPoint.Win.Spread.CellVerticalAlignment.Center, false);

                FarPoint.Win.Spread.CellType.ProgressCellType mcProgressType = new FarPoint.Win.Spread.CellType.ProgressCellType();
                // The progress column is added by hand. Its Tag "S_PERCENT" is what
                // Columns["S_PERCENT"] finds later. It is locked so users cannot type over the
                // bar.
                spdCucdList.winSpread_Sheet1.ColumnCount += 1;
                spdCucdList.winSpread_Sheet1.Columns[spdCucdList.winSpread_Sheet1.ColumnCount - 1].CellType = mcProgressType;
                spdCucdList.winSpread_Sheet1.Columns.Get(spdCucdList.winSpread_Sheet1.ColumnCount - 1).Tag = "S_PERCENT";
                spdCucdList.winSpread_Sheet1.Columns.Get(spdCucdList.winSpread_Sheet1.ColumnCount - 1).Label = "진행률";
                spdCucdList.winSpread_Sheet1.Columns.Get(spdCucdList.winSpread_Sheet1.ColumnCount - 1).Width = 100;

                spdCucdList.winSpread_Sheet1.Columns.Get(spdCucdList.winSpread_Sheet1.ColumnCount - 1).Locked = true;
            }
            catch (Exception x)
            {
                Fn.sbAddLog("[ERR] - sbDisplayGrid : " + x.Message, this.txtError);
            }

        }

        /// <summary>
        /// Copies the first server row's address, ID, password and catalog into clsMCC's static
        /// fields, then opens the connection. With no row, clsMCC keeps its previous settings and
        /// Connection is not called.
        /// </summary>
        private void sbSetOcsServer()
        {
            // OCS ADVANCE 서버 정보 가져오기
            DataTable DT2 = clsDaOCS.fnGetOcsServerInfo(clsOCSType.MCC);

            if (DT2.Rows.Count > 0)
            {
                clsMCC.msServer    = DT2.Rows[0]["AENAC4"].ToString().Trim();
                clsMCC.msServerID  = DT2.Rows[0]["AENAC1"].ToString().Trim();
                clsMCC.msServerPwd = DT2.Rows[0]["AENAC2"].ToString().Trim();
                clsMCC.msCatalog   = DT2.Rows[0]["AENAC3"].ToString().Trim();

                clsMCC.Connection();
            }
        }


        /// <summary>
        /// Startup order matters here: the single-instance check, then config, then grid columns,
        /// then server settings, then client rows, and only then is timer1 enabled.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            // The current process is included in this list, so a count above one means another
            // copy with the same name is running. This copy then shows a message and closes.
            Process[] processes = Process.GetProcessesByName("DALVERIO");
            if(processes.Length > 1)
            {
                MessageBox.Show("켜져있잖아!!!!!!!!!!!!!!!!!");
                this.Close();
                return;
            }

            // Lets the worker thread started by timer1_Tick and btnAll_Click write to the grids
            // and text boxes without the cross-thread exception.
            Control.CheckForIllegalCrossThreadCalls = false;
            // Settings must be loaded before the timer interval and the day count are read from
            // ConfigInfo.
            ConfigInfo.LoadSettings();
            miTimerInterval = ConfigInfo._Timer;
            miBackupDeleteDay = ConfigInfo._backupDeleteIntevar;

            // Sets the first countdown target. With 100000 ms, the label starts at 1 minute.
            mdtNextTime = System.DateTime.Now.AddSeconds(miTimerInterval / 1000);

            // timer0 fires every 60000 ms, and it is called once here so the clock shows at once.
            // spdCucdList still has no rows at this point, so that call already runs
            // sbDisplayGrid. init then clears its columns, and sbDisplayGrid runs again below.
            timer0.Enabled = true;
            timer0_Tick(null, null);

            // Reads the log4net configuration from log4net.xml in the working directory.
            log4net.Config.XmlConfigurator.Configure(new System.IO.FileInfo("log4net.xml"));

            // 그리드 초기화
            init();
            initResultList();

            // ocs 서버 정보 세팅
            sbSetOcsServer();

            // Runs after sbSetOcsServer and both grid setups, so the client list binds into
            // columns that init has just defined.
            sbDisplayGrid();

            mCompleteType = new System.Collections.ArrayList();
            mCompleteType.Add("A");
            mCompleteType.Add("D");
            mCompleteType.Add("C");
            mCompleteType.Add("G");
            mCompleteType.Add("D1");
            mCompleteType.Add("D2");
            mCompleteType.Add("Q07");
            mCompleteType.Add("P09");

            // The end picker defaults to the current date, so the range starts as the seven days
            // before today plus today.
            dtpREDTS.Value = dtpREDTE.Value.AddDays(-7);

            // Enabled last, so the first scheduled pass starts one interval after load, for
            // example 100 s with the default.
            timer1.Interval = miTimerInterval;
            timer1.Enabled = true;           
        }

        /// <summary>
        /// Runs the selected client on the UI thread directly, without the worker thread. The flag
        /// is set without being checked first, and it makes any timer1_Tick in the meantime return.
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e)
        {
            //=> 기존에 실행되던 결과전송 타이머 강제 중지, 그후에 결과전송 클릭한 로우에 있는 병원의 결과값을 보내버림
            this.mbIsTimerRun = true;

            if (spdCucdList.winSpread_Sheet1.Rows.Count < 0) { this.mbIsTimerRun = false; return; }
            // With no active row in the client grid, the flag is cleared and nothing is sent.
            if (spdCucdList.winSpread_Sheet1.ActiveRowIndex < 0) { this.mbIsTimerRun = false; return; }

            // Unlike timer1_Tick, this path leaves chkView as the user set it, so spdList fills
            // when the box is checked.
            sbstep2_createData(spdCucdList.winSpread_Sheet1.ActiveRowIndex
                , dtpREDTS.Value.ToString("yyyyMMdd"), dtpREDTE.Value.ToString("yyyyMMdd")
                );

            this.mbIsTimerRun = false;

        }

        private void timer0_Tick(object sender, EventArgs e)
        {
            //타이머 틱 핸들러
            statusTime.Text = "현재 시간 : " + DateTime.Now.ToString("yyyy-MM-dd HH:mm");
            // Whole minutes left, hours included: 100 s left shows 1, 59 s shows 0, 89.5 min
            // shows 89.
            statusTimeDiff.Text = "남은 시간 : " + ((int)(mdtNextTime - DateTime.Now).TotalMinutes).ToString() + " 분";

            // Reloads the client grid while it is empty, so a failed first load is retried once a
            // minute.
            if(spdCucdList.winSpread_Sheet1.Rows.Count == 0) sbDisplayGrid();

        }

        /// <summary>
        /// Shows the settings dialog modally. If ConfigInfo._Timer differs afterwards, it applies
        /// the new interval and starts a pass at once. Any exception ends the handler without a
        /// message.
        /// </summary>
        private void btnSetting_Click(object sender, EventArgs e)
        {
            try
            {
                frmSetting fmSetting = new frmSetting();
                fmSetting.ShowDialog();

                if (miTimerInterval != ConfigInfo._Timer)
                {
                    miTimerInterval = ConfigInfo._Timer;
                    timer1.Interval = miTimerInterval;
                    timer1_Tick(null, null);
                }
                
            }
            catch(Exception)
            {

            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            txtError.Text = "";
        }

        /// <summary>
        /// Gives the client grid keyboard focus once the form is first shown.
        /// </summary>
        private void frmMain_Shown(object sender, EventArgs e)
        {
            spdCucdList.Focus();
        }

        /// <summary>
        /// Writes one timer record: the day, the fixed program ID "MCC24065", the pass GUID, this
        /// machine's address and "S" or "E". Failures are appended to txtError instead of being
        /// thrown, so a pass keeps going.
        /// </summary>
        private void sbLogProgramTimerInfo(string rsWDAT, string rsGUID, string rsGBN)
        {
            //타이머 로그 입력 시간 기록

            try
            {
                string mProgID = "MCC24065";
                clsDaOCS.fnLogTimerInfo(rsWDAT, mProgID, rsGUID, msIP, rsGBN);
            }
            catch (Exception x)
            {
                this.txtError.AppendText("[" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm") + "] " + x.Message + Environment.NewLine);
            }
        }

        private void btnClear2_Click(object sender, EventArgs e)
        {
            txtJobList.Text = "";
        }

        /// <summary>
        /// Starts a pass at once. Only mdtNextTime moves, while timer1 keeps its own schedule, so
        /// the next scheduled tick may come sooner than the countdown shows.
        /// </summary>
        private void btnTimer_Click(object sender, EventArgs e)
        {
            timer1_Tick(null, null);
        }

        /// <summary>
        /// Asks for "receipt date-receipt number", looks up the matching entries and lists their
        /// sent results in spdList with every row pre-checked, ready for btnInit_Click.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            string sInsuCode;
            string sChartNo;
            string sReceptNo;
            string sOrdCd;
            string sSpcNo;
            string sGSCD;
            string sATCD;

            sInsuCode = "";
            sChartNo = "";
            sReceptNo = "";
            sOrdCd = "";
            sSpcNo = "";
            sGSCD = "";
            sATCD = "";

            // InputBox returns "" for both Cancel and an empty entry, and both lead to the return
            // below. The instruction text is passed as the dialog title, with an empty prompt.
            string value = Interaction.InputBox("" , "접수일자-접수번호 (ex:20180101-99991) 를 입력하세요", "" , -1 , -1);
            if (value == "")
            {
                return;
            }
            else if (value.IndexOf("-") < 0)
            {
                // Input without a hyphen only shows this message. Input such as "A-B-C" passes
                // this check, and only "A" and "B" are used.
                MessageBox.Show("접수일자-접수번호 (ex:20180101-99991) 를 입력하라고!!!!");
            }
            else
            {
                this.Cursor = Cursors.WaitCursor;
                 this.spdList.winSpread_Sheet1.RowCount = 0;
                 DataTable DT1 = new DataTable();
                 DataTable DT2 = new DataTable();

                 // Makes the CHK column visible again after sbstep2_createData hid it.
                 this.spdList.winSpread_Sheet1.Columns.Get(this.spdList.winSpread_Sheet1.Columns["CHK"].Index).Visible = true;

                 // Split('-')[1] exists because the input was checked for a hyphen. "-" alone
                 // gives two empty parts.
                 DT1 = clsDaOCS.fnGetSearchInfo(value.Split('-')[0], value.Split('-')[1]);

                 for (int i = 0; i < DT1.Rows.Count; i++)
                 {
                     sInsuCode = DT1.Rows[i]["INSUCODE"].ToString().Trim();
                     sChartNo = DT1.Rows[i]["CHART_NO"].ToString().Trim();
                     sReceptNo = DT1.Rows[i]["RECEPT_NO"].ToString().Trim();
                     sOrdCd = DT1.Rows[i]["H_ORD_CD"].ToString().Trim();
                     string C15FIL8 = DT1.Rows[i]["C15FIL8"].ToString().Trim();

                     // Applies the same two-character trim to the order code as sbstep2_createData
                     // does to C15FIL6, so the lookup uses the code as it was sent.
                     if (C15FIL8.Contains("Y") && DT1.Rows[i]["A02MCOD"].ToString().Trim() != "")
                     {
                         sOrdCd = sOrdCd.Substring(0, sOrdCd.Length - 2);
                     }

                     sSpcNo = DT1.Rows[i]["C15SBNO"].ToString().Trim();
                     sGSCD = DT1.Rows[i]["C15GSCD"].ToString().Trim();
                     sATCD = DT1.Rows[i]["C15ATCD"].ToString().Trim();

                     // Each entry can return several result rows, and each becomes one grid line.
                     // The receipt date and number shown come from the input, not from DT2.
                     DT2 = clsMCC.sbGetResultInfo(sInsuCode, sChartNo, sReceptNo, sOrdCd, sSpcNo);

                     for (int ii = 0; ii < DT2.Rows.Count; ii++)
                     {
                         this.spdList.winSpread_Sheet1.Rows.Count += 1;
                         // Pre-checked as the string "True", which btnInit_Click compares by text.
                         this.spdList.winSpread_Sheet1.Cells[this.spdList.winSpread_Sheet1.Rows.Count - 1, this.spdList.winSpread_Sheet1.Columns["CHK"].Index].Value = "True";

                         this.spdList.winSpread_Sheet1.Cells[this.spdList.winSpread_Sheet1.Rows.Count - 1, this.spdList.winSpread_Sheet1.Columns["T13JSDT1"].Index].Value = value.Split('-')[0];
                         this.spdList.winSpread_Sheet1.Cells[this.spdList.winSpread_Sheet1.Rows.Count - 1, this.spdList.winSpread_Sheet1.Columns["T13JSNO1"].Index].Value = value.Split('-')[1];
                         this.spdList.winSpread_Sheet1.Cells[this.spdList.winSpread_Sheet1.Rows.Count - 1, this.spdList.winSpread_Sheet1.Columns["T13GSCD1"].Index].Value = sGSCD;
                         this.spdList.winSpread_Sheet1.Cells[this.spdList.winSpread_Sheet1.Rows.Count - 1, this.spdList.winSpread_Sheet1.Columns["T13ATCD1"].Index].Value = sATCD;
                         this.spdList.winSpread_Sheet1.Cells[this.spdList.winSpread_Sheet1.Rows.Count - 1, this.spdList.winSpread_Sheet1.Columns["STAT"].Index].Value = DT2.Rows[ii]["STAT"].ToString().Trim();
                         this.spdList.winSpread_Sheet1.Cells[this.spdList.winSpread_Sheet1.Rows.Count - 1, this.spdList.winSpread_Sheet1.Columns["T13REDT1"].Index].Value = DT2.Rows[ii]["T13REDT1"].ToString().Trim();
                         this.spdList.winSpread_Sheet1.Cells[this.spdList.winSpread_Sheet1.Rows.Count - 1, this.spdList.winSpread_Sheet1.Columns["T13PTNM1"].Index].Value = DT2.Rows[ii]["T13PTNM1"].ToString().Trim();
                         this.spdList.winSpread_Sheet1.Cells[this.spdList.winSpread_Sheet1.Rows.Count - 1, this.spdList.winSpread_Sheet1.Columns["T13CHNO1"].Index].Value = DT2.Rows[ii]["T13CHNO1"].ToString().Trim();
                         this.spdList.winSpread_Sheet1.Cells[this.spdList.winSpread_Sheet1.Rows.Count - 1, this.spdList.winSpread_Sheet1.Columns["T13GSNM1"].Index].Value = DT2.Rows[ii]["T13GSNM1"].ToString().Trim();
                         this.spdList.winSpread_Sheet1.Cells[this.spdList.winSpread_Sheet1.Rows.Count - 1, this.spdList.winSpread_Sheet1.Columns["T13HPID1"].Index].Value = DT2.Rows[ii]["T13HPID1"].ToString().Trim();
                         this.spdList.winSpread_Sheet1.Cells[this.spdList.winSpread_Sheet1.Rows.Count - 1, this.spdList.winSpread_Sheet1.Columns["T13HPGS1"].Index].Value = DT2.Rows[ii]["T13HPGS1"].ToString().Trim();
                         this.spdList.winSpread_Sheet1.Cells[this.spdList.winSpread_Sheet1.Rows.Count - 1, this.spdList.winSpread_Sheet1.Columns["T13CHR11"].Index].Value = DT2.Rows[ii]["T13CHR11"].ToString().Trim();
                         this.spdList.winSpread_Sheet1.Cells[this.spdList.winSpread_Sheet1.Rows.Count - 1, this.spdList.winSpread_Sheet1.Columns["T13CHR32"].Index].Value = DT2.Rows[ii]["T13CHR32"].ToString().Trim();
                         this.spdList.winSpread_Sheet1.Cells[this.spdList.winSpread_Sheet1.Rows.Count - 1, this.spdList.winSpread_Sheet1.Columns["T13CHAM3"].Index].Value = DT2.Rows[ii]["T13CHAM3"].ToString().Trim();
                         this.spdList.winSpread_Sheet1.Cells[this.spdList.winSpread_Sheet1.Rows.Count - 1, this.spdList.winSpread_Sheet1.Columns["T13RMKK"].Index].Value = DT2.Rows[ii]["T13RMKK"].ToString().Trim();
                         this.spdList.winSpread_Sheet1.Cells[this.spdList.winSpread_Sheet1.Rows.Count - 1, this.spdList.winSpread_Sheet1.Columns["T13CHAM1"].Index].Value = DT2.Rows[ii]["T13CHAM1"].ToString().Trim();
                         this.spdList.winSpread_Sheet1.Cells[this.spdList.winSpread_Sheet1.Rows.Count - 1, this.spdList.winSpread_Sheet1.Columns["UDAT"].Index].Value = DT2.Rows[ii]["UDAT"].ToString().Trim();
                         this.spdList.winSpread_Sheet1.Cells[this.spdList.winSpread_Sheet1.Rows.Count - 1, this.spdList.winSpread_Sheet1.Columns["CDAT"].Index].Value = DT2.Rows[ii]["CDAT"].ToString().Trim();

                         // Rows whose UDAT is empty are shaded light gray.
                         if (this.spdList.winSpread_Sheet1.Cells[this.spdList.winSpread_Sheet1.Rows.Count - 1, this.spdList.winSpread_Sheet1.Columns["UDAT"].Index].Value.ToString() == "")
                         {
                             this.spdList.winSpread_Sheet1.Rows.Get(this.spdList.winSpread_Sheet1.Rows.Count - 1).BackColor = Color.LightGray;
                         }

                     }
                 }

                 // Reports how many result lines were found for the entered key.
                 Fn.sbAddLog(value + " 자료찾기완료 - " + this.spdList.winSpread_Sheet1.RowCount.ToString() + " 건", this.txtError, false, true);
                 this.Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// Rebuilds the tooltip on every hover, showing the lookup that btnSearch_Click runs.
        /// </summary>
        private void btnSearch_MouseHover(object sender, EventArgs e)
        {
            string S2;

            S2 = "";
            S2 += "1. MCC GC15MP-GB01MP JOIN 해서 얻은 값 기준으로INTERFACE_RESULT 조회" + Environment.NewLine;
            S2 += "   SELECT * " + Environment.NewLine;
            S2 += "     FROM INTERFACE_RESULT" + Environment.NewLine;
            S2 += "    WHERE 1=1" + Environment.NewLine;
            S2 += "      AND INSUCODE   = ? //요양기관번호" + Environment.NewLine;
            S2 += "      AND CHART_NO   = ? //차트번호" + Environment.NewLine;
            S2 += "      AND RECEPT_NO  = ? //차트진료번호-GC15MP-C15FIL1의값" + Environment.NewLine;

            this.toolTip.SetToolTip(((System.Windows.Forms.Button)sender), S2);
        }

        /// <summary>
        /// Rebuilds the tooltip on every hover, describing what btnInit_Click updates.
        /// </summary>
        private void btnInit_MouseHover(object sender, EventArgs e)
        {

            string S2;
            
            S2 = "";
            S2 += " MCC쪽 결과테이블은 업데이트 칠게 없음" + Environment.NewLine;
            S2 += " DB2 GC15MP C15FIL11 = '' 업데이트" + Environment.NewLine;

            this.toolTip.SetToolTip(((System.Windows.Forms.Button)sender), S2);
        }

        /// <summary>
        /// Resets the status of every checked spdList row through fnInitGC15MP, passing its receipt
        /// date, receipt number and test code, then reports how many calls returned a positive
        /// count.
        /// </summary>
        private void btnInit_Click(object sender, EventArgs e)
        {
            // With an empty grid, nothing happens and the cursor is not changed.
            if (this.spdList.winSpread_Sheet1.RowCount < 1) return;

            this.Cursor = Cursors.WaitCursor;
            int iResult = 0;
            int iInitCount = 0;

            for (int iRow = 0; iRow < this.spdList.winSpread_Sheet1.Rows.Count; iRow++)
            {
                // Checks come in two forms: the string "True" from btnSearch_Click, or a bool from
                // spdList_onSelectionChanged. Since true.ToString() is "True", both count, while
                // false gives "False" and the row is skipped.
                if (this.spdList.winSpread_Sheet1.Cells[iRow, this.spdList.winSpread_Sheet1.Columns["CHK"].Index].Value != null && this.spdList.winSpread_Sheet1.Cells[iRow, this.spdList.winSpread_Sheet1.Columns["CHK"].Index].Value.ToString() == "True")
                {
                    string T13JSDT1 = this.spdList.winSpread_Sheet1.Cells[iRow, this.spdList.winSpread_Sheet1.Columns["T13JSDT1"].Index].Value.ToString().Trim();
                    string T13JSNO1 = this.spdList.winSpread_Sheet1.Cells[iRow, this.spdList.winSpread_Sheet1.Columns["T13JSNO1"].Index].Value.ToString().Trim();
                    string T13GSCD1 = this.spdList.winSpread_Sheet1.Cells[iRow, this.spdList.winSpread_Sheet1.Columns["T13GSCD1"].Index].Value.ToString().Trim();

                    iResult = 1;

                    if (iResult > 0)
                    {
                        // A return of zero or less is treated as a failure. That row is logged
                        // with its receipt date and number, and the loop goes on.
                        iResult = clsDaOCS.fnInitGC15MP(T13JSDT1, T13JSNO1, T13GSCD1, "");

                        if (iResult > 0)
                        {
                            iInitCount = iInitCount + 1;
                        }
                        else
                        {
                            this.txtError.AppendText("[" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm") + "]  자료초기화 실패 - " + T13JSDT1 + "-" + T13JSNO1 + Environment.NewLine);
                        }
                    }
                }
            }

            Fn.sbAddLog("자료초기화완료 - " + iInitCount.ToString() + " 건", this.txtError, false, true);
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// A right click makes the cell under the pointer the active cell. It converts the pointer
        /// position to a viewport and then to a cell.
        /// </summary>
        private void spdList_onMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                FarPoint.Win.Spread.Model.CellRange cr = this.spdList.winSpread.GetCellFromPixel(this.spdList.winSpread.GetColumnViewportIndexFromX(e.X), this.spdList.winSpread.GetRowViewportIndexFromY(e.Y), e.X, e.Y);

                this.spdList.winSpread_Sheet1.SetActiveCell(cr.Row, cr.Column);
            }
        }

        private void spdList_onMouseUp(object sender, MouseEventArgs e)
        {
            // Stores the active row at mouse-up for the next multi-row selection in
            // spdList_onSelectionChanged.
            miRow = this.spdList.winSpread_Sheet1.ActiveRowIndex;
        }

        /// <summary>
        /// Toggles CHK for a dragged multi-row range. A single-row selection changes nothing.
        /// </summary>
        private void spdList_onSelectionChanged(object sender, FarPoint.Win.Spread.SelectionChangedEventArgs e)
        {
            FarPoint.Win.Spread.Model.CellRange cr = this.spdList.winSpread_Sheet1.GetSelection(0);

            if (cr.RowCount == 1)
            {
                return;
            }

            // miRow is the row from the latest mouse-up handled before this event. If it lies
            // below the range's first row, the range is unchecked, otherwise checked. With miRow 8
            // and rows 3 to 6 selected, they are unchecked; with miRow 2, they are checked.
            for (int rowIndex = cr.Row; rowIndex < cr.Row + cr.RowCount; rowIndex++)
            {
                if (miRow > cr.Row)
                {
                    this.spdList.winSpread_Sheet1.Cells[rowIndex, this.spdList.winSpread_Sheet1.Columns["CHK"].Index].Value = false;
                }
                else
                {
                    this.spdList.winSpread_Sheet1.Cells[rowIndex, this.spdList.winSpread_Sheet1.Columns["CHK"].Index].Value = true;
                }
            }
        }

        /// <summary>
        /// Starts a full pass on demand, like timer1_Tick but without the change-of-day step and
        /// without clearing chkView. It still requires an active client row even though every row
        /// is processed.
        /// </summary>
        private void btnAll_Click(object sender, EventArgs e)
        {
            //=> 기존에 실행되던 결과전송 타이머 강제 중지, 그후에 전체 병원의 결과값을 보내버림
            if (this.mbIsTimerRun) return;
            this.mbIsTimerRun = true;

            if (spdCucdList.winSpread_Sheet1.Rows.Count < 0) { this.mbIsTimerRun = false; return; }
            if (spdCucdList.winSpread_Sheet1.ActiveRowIndex < 0) { this.mbIsTimerRun = false; return; }


            // 실행시간 표시
            statusTimerTime.Text = "타이머호출 시간 : " + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // Moves the countdown target forward as a scheduled pass would, but timer1's own
            // schedule is unchanged.
            mdtNextTime = System.DateTime.Now.AddSeconds(miTimerInterval / 1000);

            // Same worker-thread run as in timer1_Tick. The UI thread waits in Join until every
            // client row is done, then clears the flag.
            this._thread = new System.Threading.Thread(sbCreateData_All);
            this._thread.SetApartmentState(System.Threading.ApartmentState.STA);
            this._thread.Start();
            this._thread.Join();
            this.mbIsTimerRun = false;
        }
    }
}
