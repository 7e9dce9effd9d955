using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace CommonDA
{
    /// <summary>
    /// Builds the texts of one result from the OCS result table GT13MP and records its send state.
    /// </summary>
    public static class clsCommonFn
    {
        /// <summary>
        /// The unit of the result that sbMakeChamgochi read last.
        /// </summary>
        public static string msDanwi = "";

        static DataTable fnGetRows(string rsJSDT, string rsJSNO, string rsGSCD)
        {
            return clsDaOCS.fnSelect("SELECT * FROM GT13MP WHERE T13JSDT1 = ? AND T13JSNO1 = ? AND T13GSCD1 = ? ORDER BY T13ATCD1", rsJSDT, rsJSNO, rsGSCD);
        }

        static DataTable fnGetRow(string rsJSDT, string rsJSNO, string rsGSCD, string rsATCD)
        {
            return clsDaOCS.fnSelect("SELECT * FROM GT13MP WHERE T13JSDT1 = ? AND T13JSNO1 = ? AND T13GSCD1 = ? AND T13ATCD1 = ?", rsJSDT, rsJSNO, rsGSCD, rsATCD);
        }

        /// <summary>
        /// The result text of one row, or of every sub code of the test when rbSum; none when the
        /// report type rsTYNO is "". With rbRemark the remarks follow. Lines longer than riWidth
        /// characters are wrapped.
        /// </summary>
        public static string sbMakeResult(string rsTYNO, string rsJSDT, string rsJSNO, string rsYYCD, string rsGSCD, string rsATCD, string rsGUBN, bool rbSum, bool rbRemark, int riWidth)
        {
            DataTable dt = rbSum ? fnGetRows(rsJSDT, rsJSNO, rsGSCD) : fnGetRow(rsJSDT, rsJSNO, rsGSCD, rsATCD);
            List<string> lines = new List<string>();

            if (rsTYNO != "")
            {
                foreach (DataRow dr in dt.Rows)
                {
                    if (dr["T13CHR32"].ToString().Trim() != "") lines.Add(dr["T13CHR32"].ToString().Trim());
                }
            }
            if (rbRemark)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    if (dr["T13RMKK"].ToString().Trim() != "") lines.Add(dr["T13RMKK"].ToString().Trim());
                }
            }

            List<string> wrapped = new List<string>();
            foreach (string line in string.Join(Environment.NewLine, lines).Split(new string[] { Environment.NewLine }, StringSplitOptions.None))
            {
                for (int i = 0; i < line.Length || i == 0; i += riWidth)
                {
                    wrapped.Add(line.Substring(i, Math.Min(riWidth, line.Length - i)));
                }
            }
            return string.Join(Environment.NewLine, wrapped);
        }

        /// <summary>
        /// Slide results: one line per sub code, its name and result.
        /// </summary>
        public static string sbMakeResult_F02_New(string rsJSDT, string rsJSNO, string rsGSCD)
        {
            List<string> lines = new List<string>();
            foreach (DataRow dr in fnGetRows(rsJSDT, rsJSNO, rsGSCD).Rows)
            {
                lines.Add(dr["T13GSNM1"].ToString().Trim() + " : " + dr["T13CHR11"].ToString().Trim());
            }
            return string.Join(Environment.NewLine, lines);
        }

        /// <summary>
        /// MAST results: one line per sub code, its name and the class of its value in IU/mL.
        /// </summary>
        public static string sbMakeResultMastClass(string rsJSDT, string rsJSNO, string rsGSCD)
        {
            double[] limits = { 0.35, 0.7, 3.5, 17.5, 50, 100 };
            List<string> lines = new List<string>();
            foreach (DataRow dr in fnGetRows(rsJSDT, rsJSNO, rsGSCD).Rows)
            {
                double value;
                string result = dr["T13CHR11"].ToString().Trim();
                if (double.TryParse(result, out value))
                {
                    int cls = 0;
                    while (cls < limits.Length && value >= limits[cls]) cls++;
                    result = "Class " + cls;
                }
                lines.Add(dr["T13GSNM1"].ToString().Trim() + " : " + result);
            }
            return string.Join(Environment.NewLine, lines);
        }

        /// <summary>
        /// The reference range of one result; its unit is left in msDanwi.
        /// </summary>
        public static string sbMakeChamgochi(string rsJSDT, string rsJSNO, string rsGSCD, string rsATCD)
        {
            DataTable dt = fnGetRow(rsJSDT, rsJSNO, rsGSCD, rsATCD);
            msDanwi = dt.Rows.Count > 0 ? dt.Rows[0]["T13DANW1"].ToString().Trim() : "";
            return dt.Rows.Count > 0 ? dt.Rows[0]["T13CHAM3"].ToString().Trim() : "";
        }

        /// <summary>
        /// Turns the return of clsMCC.sbSendResult into the job-list text. Above 0 the test's order
        /// line is marked sent (GC15MP C15FIL11 'Y'); otherwise it stays unsent.
        /// </summary>
        public static void sbResultStatusDisplay(ref string rsResult, int riResult, string rsJSDT, string rsJSNO, string rsGSCD, string rsATCD,
                                                 string rsPid, string rsFileName, ArrayList raImgList, bool rbImage, string rsImgKey, string rsImgUrl)
        {
            if (riResult > 0)
            {
                clsDaOCS.fnInitGC15MP(rsJSDT, rsJSNO, rsGSCD, "Y");
                rsResult = "전송완료";
            }
            else
            {
                rsResult = "전송실패 (" + riResult + ")";
            }
        }
    }
}
