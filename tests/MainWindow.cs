/*
 * Builds the main form on freshly reloaded sample databases and drives it as a user would. Private
 * controls are reached through reflection, buttons are clicked with the message queue pumped
 * afterwards, and modal dialogs are answered by timers armed before the click that opens them.
 * Tests run one at a time because each one reloads the same databases and overwrites the same
 * setting file.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.Odbc;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DALVERIO.Tests
{
    /// <summary>
    /// frmMain as the program starts it, on the sample data of stubs/ loaded afresh.
    /// </summary>
    public sealed class MainWindow : IDisposable
    {
        public readonly frmMain Form;

        public MainWindow()
        {
            Reset();
            Form = new frmMain();
            Form.Show();
            // Pumps the messages queued while showing, so work the form posts to itself has run
            // before a test acts.
            Application.DoEvents();
        }

        public void Dispose()
        {
            Form.Dispose();
        }

        /// <summary>
        /// Reloads stubs/ocs.sql and stubs/mcc.sql through stubs/setup.sh, and puts setting.xml
        /// beside the test host, where Application.StartupPath points under it.
        /// </summary>
        public static void Reset()
        {
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "setting.xml"), Path.Combine(Application.StartupPath, "setting.xml"), true);
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "stubs", "setup.sh"))) root = Path.GetDirectoryName(root);

            ProcessStartInfo psi = new ProcessStartInfo("bash", "stubs/setup.sh") { WorkingDirectory = root, UseShellExecute = false, RedirectStandardOutput = true };
            using (Process p = Process.Start(psi))
            {
                // Output is drained before WaitForExit so the script never blocks on a full pipe.
                p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                Assert.Equal(0, p.ExitCode);
            }
        }

        public T Get<T>(string name)
        {
            // Reads a private instance field of frmMain. An unknown name makes GetField return
            // null, and the call then throws.
            return (T)typeof(frmMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        public string Text(string textBox)
        {
            return Get<TextBox>(textBox).Text;
        }

        public void Click(string button)
        {
            Get<Button>(button).PerformClick();
            Application.DoEvents();
        }

        public FarPoint.Win.Spread.SheetView Sheet(string grid)
        {
            return Get<SpreadGrid.WinGrid>(grid).winSpread_Sheet1;
        }

        public string Cell(string grid, int row, string tag)
        {
            FarPoint.Win.Spread.SheetView sheet = Sheet(grid);
            // A tag that no column carries throws here, because Columns[tag] gives null. A null or
            // DBNull value reads as an empty string.
            return Convert.ToString(sheet.Cells[row, sheet.Columns[tag].Index].Value);
        }

        public int RowOf(string grid, string tag, string value)
        {
            // First throws when no row holds the value.
            return Enumerable.Range(0, Sheet(grid).RowCount).First(r => Cell(grid, r, tag) == value);
        }

        /// <summary>
        /// 개별자료생성 on the hospital's row of the hospital grid.
        /// </summary>
        public void Send(string cucd)
        {
            Sheet("spdCucdList").SetActiveCell(RowOf("spdCucdList", "A45CUCD", cucd), 0);
            Click("btnSend");
        }

        /// <summary>
        /// 데이터 찾기, typing the answer into the input box; then runs next on the dialog that follows.
        /// </summary>
        public void Search(string answer, Action<Form> next = null)
        {
            // The watcher is armed before the click because the dialog's modal loop holds Click
            // until the dialog closes. The inner OnDialog is armed before this dialog closes, so
            // it catches the dialog that follows.
            OnDialog(d =>
            {
                d.Controls.OfType<TextBox>().First().Text = answer;
                if (next != null) OnDialog(next);
                d.DialogResult = DialogResult.OK;
            });
            Click("btnSearch");
        }

        /// <summary>
        /// Runs act on the next modal dialog once it is shown.
        /// </summary>
        public static void OnDialog(Action<Form> act)
        {
            // A Windows Forms timer ticks on this thread's message loop, which keeps running
            // inside ShowDialog. It is disposed on the first dialog found, so act runs once.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
                if (dialog == null) return;
                timer.Dispose();
                act(dialog);
            };
            timer.Start();
        }

        public static DataTable Ocs(string sql, params object[] values)
        {
            return Query(ConfigurationManager.ConnectionStrings["OCS"].ConnectionString, sql, values);
        }

        public static DataTable Hospital(string sql, params object[] values)
        {
            return Query("Driver={PostgreSQL Unicode};Server=localhost;Database=mcc;Uid=mcc;Pwd=mcc;", sql, values);
        }

        static DataTable Query(string connection, string sql, object[] values)
        {
            DataTable dt = new DataTable();
            using (OdbcConnection conn = new OdbcConnection(connection))
            using (OdbcCommand cmd = new OdbcCommand(sql, conn))
            {
                // ODBC markers are positional, so the values bind in the order given.
                foreach (object value in values) cmd.Parameters.AddWithValue("?", value);
                conn.Open();
                // Only text that starts with upper-case SELECT is filled into the table. Anything
                // else runs as a command, and an empty table comes back.
                if (sql.StartsWith("SELECT")) new OdbcDataAdapter(cmd).Fill(dt);
                else cmd.ExecuteNonQuery();
            }
            return dt;
        }
    }
}
