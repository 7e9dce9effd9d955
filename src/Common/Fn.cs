using System;
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;

namespace Common
{
    public static class Fn
    {
        static log4net.ILog logger = log4net.LogManager.GetLogger(typeof(Fn));

        /// <summary>
        /// This PC's first IPv4 address.
        /// </summary>
        public static string getIp()
        {
            return Dns.GetHostAddresses(Dns.GetHostName()).First(ip => ip.AddressFamily == AddressFamily.InterNetwork).ToString();
        }

        public static void sbAddLog(string rsMsg, TextBox rtxt)
        {
            sbAddLog(rsMsg, rtxt, false, false);
        }

        /// <summary>
        /// Appends "[yyyy-MM-dd HH:mm:ss] rsMsg" as one line, after clearing the box when rbClear,
        /// and writes the message to log4net when rbLogFile.
        /// </summary>
        public static void sbAddLog(string rsMsg, TextBox rtxt, bool rbClear, bool rbLogFile)
        {
            if (rbClear) rtxt.Text = "";
            rtxt.AppendText("[" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "] " + rsMsg + Environment.NewLine);
            if (rbLogFile) logger.Info(rsMsg);
        }

        /// <summary>
        /// A table whose columns are the sheet's column tags in order, each row filled from rdt's
        /// column of that name ("" where rdt has none), so that binding puts each value under its tag.
        /// </summary>
        public static DataTable ChangeToDataTable(DataTable rdt, FarPoint.Win.Spread.SheetView rsheet)
        {
            DataTable dt = new DataTable();
            for (int i = 0; i < rsheet.ColumnCount; i++)
            {
                dt.Columns.Add(rsheet.Columns.Get(i).Tag.ToString());
            }

            foreach (DataRow dr in rdt.Rows)
            {
                DataRow nr = dt.NewRow();
                foreach (DataColumn dc in dt.Columns)
                {
                    nr[dc] = rdt.Columns.Contains(dc.ColumnName) ? dr[dc.ColumnName].ToString() : "";
                }
                dt.Rows.Add(nr);
            }
            return dt;
        }
    }
}
