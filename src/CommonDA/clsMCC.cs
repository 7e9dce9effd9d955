using System.Data;
using System.Data.Odbc;

namespace CommonDA
{
    /// <summary>
    /// The hospital's own database (table INTERFACE_RESULT), reached over ODBC with the link
    /// server settings that frmMain reads from the OCS.
    /// </summary>
    public static class clsMCC
    {
        public static string msServer = "";
        public static string msServerID = "";
        public static string msServerPwd = "";
        public static string msCatalog = "";

        static OdbcConnection mConn;

        /// <summary>
        /// Opens, and keeps, the connection to the hospital's database.
        /// </summary>
        public static void Connection()
        {
            mConn = new OdbcConnection("Driver={PostgreSQL Unicode};Server=" + msServer + ";Database=" + msCatalog + ";Uid=" + msServerID + ";Pwd=" + msServerPwd + ";");
            mConn.Open();
        }

        /// <summary>
        /// Writes one result into the hospital's order row and marks it waiting for the chart
        /// (STAT 'N'). Returns the rows changed: 0 when the hospital has no such order.
        /// </summary>
        public static int sbSendResult(string rsOrdSeq, string rsInsuCode, string rsChartNo, string rsOrdDate, string rsReceptNo, string rsExamNo, string rsOrdCd, string rsExamCd,
                                       string rsReportDate, string rsResult, string rsHL, string rsReference, string rsText, string rsRemark, string rsUnit, string rsReportTime)
        {
            return clsDaOCS.fnExecute(mConn, @"UPDATE INTERFACE_RESULT
                                                  SET EXAM_NO = ?, EXAM_CD = ?, RESULT = ?, HL_FLAG = ?, REF_VALUE = ?, RESULT_TEXT = ?, REMARK = ?, UNIT = ?,
                                                      REPORT_DATE = ?, REPORT_TIME = ?, STAT = 'N', UDAT = now(), CDAT = NULL
                                                WHERE INSUCODE = ? AND CHART_NO = ? AND RECEPT_NO = ? AND ORD_DATE = ? AND H_ORD_CD = ? AND ORD_SEQ = ?",
                                       rsExamNo, rsExamCd, rsResult, rsHL, rsReference, rsText, rsRemark, rsUnit, rsReportDate, rsReportTime,
                                       rsInsuCode, rsChartNo, rsReceptNo, rsOrdDate, rsOrdCd, rsOrdSeq);
        }

        /// <summary>
        /// The hospital's rows of one order line, under the OCS column names that the result grid
        /// uses. UDAT is empty while the result has not been sent.
        /// </summary>
        public static DataTable sbGetResultInfo(string rsInsuCode, string rsChartNo, string rsReceptNo, string rsOrdCd, string rsSpcNo)
        {
            return clsDaOCS.fnSelect(mConn, @"SELECT STAT, REPORT_DATE T13REDT1, PAT_NAME T13PTNM1, CHART_NO T13CHNO1, ORD_NAME T13GSNM1, RECEPT_NO T13HPID1,
                                                     H_ORD_CD T13HPGS1, RESULT T13CHR11, RESULT_TEXT T13CHR32, REF_VALUE T13CHAM3, REMARK T13RMKK, HL_FLAG T13CHAM1,
                                                     TO_CHAR(UDAT, 'YYYY-MM-DD HH24:MI:SS') UDAT, TO_CHAR(CDAT, 'YYYY-MM-DD HH24:MI:SS') CDAT
                                                FROM INTERFACE_RESULT
                                               WHERE INSUCODE = ? AND CHART_NO = ? AND RECEPT_NO = ? AND H_ORD_CD = ? AND SPC_NO = ?",
                                     rsInsuCode, rsChartNo, rsReceptNo, rsOrdCd, rsSpcNo);
        }
    }
}
