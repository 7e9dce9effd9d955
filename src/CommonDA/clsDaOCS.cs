using System.Collections;
using System.Configuration;
using System.Data;
using System.Data.Odbc;

namespace CommonDA
{
    /// <summary>
    /// The laboratory's OCS database, reached over ODBC with the connection string "OCS" of
    /// App.config, a connection a call. Every caller value goes in as a ? parameter.
    /// </summary>
    public static class clsDaOCS
    {
        static OdbcConnection fnOpen()
        {
            OdbcConnection conn = new OdbcConnection(ConfigurationManager.ConnectionStrings["OCS"].ConnectionString);
            conn.Open();
            return conn;
        }

        internal static DataTable fnSelect(OdbcConnection rConn, string rsSql, params object[] raValue)
        {
            DataTable dt = new DataTable();
            using (OdbcDataAdapter da = new OdbcDataAdapter(fnCommand(rConn, rsSql, raValue)))
            {
                da.Fill(dt);
            }
            return dt;
        }

        internal static int fnExecute(OdbcConnection rConn, string rsSql, params object[] raValue)
        {
            using (OdbcCommand cmd = fnCommand(rConn, rsSql, raValue))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        static OdbcCommand fnCommand(OdbcConnection rConn, string rsSql, object[] raValue)
        {
            OdbcCommand cmd = new OdbcCommand(rsSql, rConn);
            foreach (object value in raValue)
            {
                cmd.Parameters.AddWithValue("?", value);
            }
            return cmd;
        }

        internal static DataTable fnSelect(string rsSql, params object[] raValue)
        {
            using (OdbcConnection conn = fnOpen())
            {
                return fnSelect(conn, rsSql, raValue);
            }
        }

        static int fnExecute(string rsSql, params object[] raValue)
        {
            using (OdbcConnection conn = fnOpen())
            {
                return fnExecute(conn, rsSql, raValue);
            }
        }

        /// <summary>
        /// Runs a CL program, e.g. "SLOJLIB.GOCSC11", as CALL.
        /// </summary>
        public static void DbExcuteNonCL(string rsCL)
        {
            fnExecute("CALL " + rsCL);
        }

        /// <summary>
        /// The hospitals linked with OCS type rsType, in the column order of frmMain.init().
        /// </summary>
        public static DataTable fnGetCucdList(string rsType)
        {
            return fnSelect(@"SELECT A45CUCD, ACSNAM, A45EXT5, A45IIPP, A45PORT, A45IIDD, A45PPWW, A45FIL3, ACYSCD, ADDENM
                                FROM GA45MP
                                JOIN GACSMP ON ACSCUCD = A45CUCD
                                LEFT JOIN GADDMP ON ADDECD = ACYSCD
                               WHERE A45OCST = ?
                               ORDER BY A45CUCD", rsType);
        }

        public static DataTable fnGetOcsServerInfo(string rsType)
        {
            return fnSelect("SELECT AENAC1, AENAC2, AENAC3, AENAC4 FROM GAENMP WHERE AENOCST = ?", rsType);
        }

        /// <summary>
        /// The results that GOCSC99 put into the work file for hospital rsCucd, with their order
        /// line, test class and MCCG registration (A02MCOD "" when not registered).
        /// </summary>
        public static DataTable fnGetMCC(string rsCucd)
        {
            return fnSelect(@"SELECT GT13MP.*, C15FIL3, C15FIL6, C15FIL8, COALESCE(A49GUBN, '') A49GUBN, COALESCE(A02MCOD, '') A02MCOD
                                FROM GT13WK
                                JOIN GT13MP ON T13JSDT1 = W13JSDT AND T13JSNO1 = W13JSNO AND T13GSCD1 = W13GSCD AND T13ATCD1 = W13ATCD
                                JOIN GC15MP ON C15JSDT = T13JSDT1 AND C15JSNO = T13JSNO1 AND C15GSCD = T13GSCD1
                                LEFT JOIN GA49MP ON A49GSCD = T13GSCD1
                                LEFT JOIN GA02MP ON A02GUBN = 'MCCG' AND A02MCOD = T13GSCD1
                               WHERE W13CUCD = ?
                               ORDER BY T13JSDT1, T13JSNO1, T13GSCD1, T13ATCD1", rsCucd);
        }

        /// <summary>
        /// New lists of the hospital's image ('I') and summary ('S') report types.
        /// </summary>
        public static void fnSetOCSImageSetting(string rsCucd, ref ArrayList raImgList, ref ArrayList raSumList)
        {
            raImgList = new ArrayList();
            raSumList = new ArrayList();
            foreach (DataRow dr in fnSelect("SELECT A46TYNO, A46GUBN FROM GA46MP WHERE A46CUCD = ?", rsCucd).Rows)
            {
                if (dr["A46GUBN"].ToString() == "I") raImgList.Add(dr["A46TYNO"].ToString().Trim());
                if (dr["A46GUBN"].ToString() == "S") raSumList.Add(dr["A46TYNO"].ToString().Trim());
            }
        }

        /// <summary>
        /// The order lines of one reception with the keys of the hospital's result table.
        /// </summary>
        public static DataTable fnGetSearchInfo(string rsJSDT, string rsJSNO)
        {
            return fnSelect(@"SELECT B01HPNO INSUCODE, B01CHNO CHART_NO, C15FIL1 RECEPT_NO, C15FIL6 H_ORD_CD, C15FIL8,
                                     COALESCE(A02MCOD, '') A02MCOD, C15SBNO, C15GSCD, C15ATCD
                                FROM GC15MP
                                JOIN GB01MP ON B01JSDT = C15JSDT AND B01JSNO = C15JSNO
                                LEFT JOIN GA02MP ON A02GUBN = 'MCCG' AND A02MCOD = C15GSCD
                               WHERE C15JSDT = ? AND C15JSNO = ?
                               ORDER BY C15GSCD", rsJSDT, rsJSNO);
        }

        /// <summary>
        /// Sets the send state C15FIL11 of one test's order line ("" to send again, "Y" sent) and
        /// returns the rows found.
        /// </summary>
        public static int fnInitGC15MP(string rsJSDT, string rsJSNO, string rsGSCD, string rsValue)
        {
            return fnExecute("UPDATE GC15MP SET C15FIL11 = ? WHERE C15JSDT = ? AND C15JSNO = ? AND C15GSCD = ?", rsValue, rsJSDT, rsJSNO, rsGSCD);
        }

        public static void fnLogTimerInfo(string rsWDAT, string rsPGID, string rsGUID, string rsIP, string rsGBN)
        {
            fnExecute("INSERT INTO GTLGMP (TLGWDAT, TLGPGID, TLGGUID, TLGIPAD, TLGGUBN) VALUES (?, ?, ?, ?, ?)", rsWDAT, rsPGID, rsGUID, rsIP, rsGBN);
        }
    }
}
