/*
 * Runs the two report-transfer screens through their private click handlers, invoked by
 * reflection, while a ModalDriver answers the dialogs and returns their texts. The constructor
 * makes two template copies, points the provider and data source at the first, rebuilds the gate,
 * adds the latitude and longitude columns, loads column types and seeds the first copy; the second
 * copy serves as the other project. The server-side tests create a member database on the local
 * MySQL server with the screen's own create query, and Dispose drops it only if it was made. Keys
 * and ServerKeys turn table contents into sorted comma lists for the asserts.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ElmeLix.Common;
using ElmeLix.Control;
using ElmeLix.Data;
using ElmeLix.GUI;
using ElmeLix.Net;
using fenriza.daolib.core;
using MySql.Data.MySqlClient;
using Xunit;

namespace PipeData.Tests
{
    /// <summary>
    /// Report management between project files (FrmManageRptPC) and with the member's database on
    /// the server (FrmManageRptNet), through the screens' own handlers. The current project is a
    /// copy of the template set up as FrmMain_Load does; it holds business B1 with reports R1, R2
    /// and their defects D1, D2. The other side holds business B2 with reports R3, R4 (and defects).
    /// </summary>
    public class ManageReportsTests : IDisposable
    {
        private const string Pwd = "DB_PASSWORD_PLACEHOLDER";
        /// <summary>
        /// Used both as the member database's name and as its user's name; Dispose drops both.
        /// </summary>
        private const string MemberDB = "rptnet01";
        /// <summary>
        /// The message expected when an export meets a report number that is already on the other
        /// side.
        /// </summary>
        private const string Duplicate = "같은 이름의 보고서가 존재합니다.\r\n기존 보고서를 삭제하셔야 합니다.";
        private static readonly string Template = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "bin", "DB", "pipedata.mdb.org");

        /// <summary>
        /// These four statics are read at field initialisation, before the constructor changes any
        /// of them, and Dispose restores them.
        /// </summary>
        private readonly string m_provider = Constant.Provider;
        private readonly string m_dataSource = Constant.DataSource;
        private readonly string m_adminConn = MySqlAdmin.Instance.DBConnString;
        private readonly string m_userDB = NetClient.Instance.UserDB;
        /// <summary>
        /// Each test instance gets two fresh copies: the current project and the other side.
        /// </summary>
        private readonly string m_file = NewProject();
        private readonly string m_other = NewProject();
        /// <summary>
        /// True only when this instance had to create the folder, so Dispose deletes only a folder
        /// it made.
        /// </summary>
        private readonly bool m_madeDBFolder = !Directory.Exists(Constant.DBFolder);
        /// <summary>
        /// Set as soon as the member database exists, so Dispose drops it even if a later step
        /// fails.
        /// </summary>
        private bool m_member;

        public ManageReportsTests()
        {
            // The program's DB folder, which the file dialogs start in and the template is taken from.
            if (m_madeDBFolder)
            {
                Directory.CreateDirectory(Constant.DBFolder);
                File.Copy(Template, Path.Combine(Constant.DBFolder, "pipedata.mdb.org"));
            }

            // The Access database engine's OLE DB provider is used for every gate in these tests.
            Constant.Provider = "Microsoft.ACE.OLEDB.12.0";
            Constant.DataSource = m_file;
            // Dropped so that the next Instance call builds a gate for the new data source.
            OleGate.ResetInstance();
            ReportOutList.Instance.CreateLatAndLngCols();
            // Fills the column lists that the test later reads from DBHelper.dicColsString, for
            // example for the report table.
            DBHelper.LoadSQLColumnsType(Constant.Provider, Constant.DataSource, new string[] { "사업정보", "보고서정보", "이상정보" });

            Exec(m_file, "INSERT INTO 사업정보 (사업코드, 사업명) VALUES ('B1', '하수관거 조사')");
            Exec(m_file, "INSERT INTO 보고서정보 (사업코드, 보고서번호, 연장, 시작맨홀위도) VALUES ('B1', 'R1', 10, 37.5)");
            Exec(m_file, "INSERT INTO 보고서정보 (사업코드, 보고서번호) VALUES ('B1', 'R2')");
            // X'0102' is a binary literal for the defect picture column, so a non-empty picture is
            // carried along.
            Exec(m_file, "INSERT INTO 이상정보 (보고서번호, 이상번호, 거리, 이상그림) VALUES ('R1', 'D1', 1.5, X'0102')");
            Exec(m_file, "INSERT INTO 이상정보 (보고서번호, 이상번호, 거리) VALUES ('R2', 'D2', 2.5)");
        }

        public void Dispose()
        {
            // A single batch drops both the database and the user that GetCreateDBQuery made.
            if (m_member)
                Sql("DROP DATABASE " + MemberDB + "; DROP USER '" + MemberDB + "';");
            MySqlAdmin.Instance.DBConnString = m_adminConn;
            NetClient.Instance.UserDB = m_userDB;
            Constant.Provider = m_provider;
            Constant.DataSource = m_dataSource;
            OleGate.ResetInstance();
            File.Delete(m_file);
            File.Delete(m_other);
            if (m_madeDBFolder)
                Directory.Delete(Constant.DBFolder, true);
        }

        private static string NewProject()
        {
            string file = Path.Combine(Path.GetTempPath(), "managerpt_" + Guid.NewGuid().ToString("N") + ".mdb");
            File.Copy(Template, file);
            return file;
        }

        private static void Exec(string file, string sql)
        {
            // The statement is passed as the assert message, so a failure shows which insert went
            // wrong.
            Assert.True(OleGate.Instance(Constant.Provider, file).ExecuteNonQuery(sql), sql);
        }

        // The keys of a table in a project file, sorted and joined by commas.
        private static string Keys(string file, string table, string column)
        {
            // ExecuteQueryTable takes the table, the column list and a trailing clause. An empty
            // table gives "", which the new-file check relies on.
            DataTable dt = OleGate.Instance(Constant.Provider, file).ExecuteQueryTable(table, column, "ORDER BY " + column);
            return string.Join(",", dt.Rows.Cast<DataRow>().Select(r => r[0].ToString()));
        }

        private static object Sql(string sql)
        {
            // No database is named here, so the queries qualify every table with MemberDB.
            using (MySqlConnection conn = new MySqlConnection("SERVER=127.0.0.1;PORT=3306;UID=root;PASSWORD=" + Pwd + ";"))
            {
                conn.Open();
                return new MySqlCommand(sql, conn).ExecuteScalar();
            }
        }

        private static string ServerKeys(string table, string column)
        {
            // GROUP_CONCAT returns NULL on an empty table. ExecuteScalar then returns DBNull,
            // whose ToString is "".
            return Sql("SELECT GROUP_CONCAT(" + column + " ORDER BY " + column + ") FROM " + MemberDB + "." + table).ToString();
        }

        private static T Field<T>(Form frm, string name)
        {
            // Only private fields are searched; the screens' controls are private.
            return (T)frm.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(frm);
        }

        // Calls a handler; the modal windows it opens are answered in order, and their texts returned.
        private static string[] Run(Form frm, string handler, params Action<Form>[] answers)
        {
            using (ModalDriver driver = new ModalDriver(answers))
            {
                // Handlers take (sender, e), and both are passed as null.
                frm.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, new object[] { null, null });
                return driver.Seen.ToArray();
            }
        }

        // Clicks a link in the middle of where it is shown, through the control's own mouse handling;
        // the modal windows it opens are answered in order.
        private static void ClickLink(Form frm, string link, params Action<Form>[] answers)
        {
            LinkLabel lnk = Field<LinkLabel>(frm, link);
            // The point is the middle of the label, used for both the press and the release.
            object[] at = { new MouseEventArgs(MouseButtons.Left, 1, lnk.Width / 2, lnk.Height / 2, 0) };
            using (new ModalDriver(answers))
            {
                typeof(LinkLabel).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(lnk, at);
                typeof(LinkLabel).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(lnk, at);
            }
        }

        private static void Select(Form frm, string grid, params string[] reportNos)
        {
            XDataGrid dgv = Field<XDataGrid>(frm, grid);
            // Rows are cleared first, then each row is selected only if its report number is in
            // the list. A null report number cell throws here.
            dgv.ClearSelection();
            foreach (DataGridViewRow r in dgv.Rows)
                r.Selected = reportNos.Contains(r.Cells["보고서번호"].Value.ToString());
        }

        #region FrmManageRptPC

        private FrmManageRptPC ShowPC()
        {
            FrmManageRptPC frm = new FrmManageRptPC();
            frm.Show();
            return frm;
        }

        [Fact]
        public void PC_NewProjectFile_TakesSelectedReportsWithBusinessAndDefects_ReportAlreadyThereIsSkipped()
        {
            string target = Path.Combine(Path.GetTempPath(), "managerpt_" + Guid.NewGuid().ToString("N") + ".mdb");
            Exec(m_other, "INSERT INTO 사업정보 (사업코드, 사업명) VALUES ('B2', '오수관 조사')");
            FrmManageRptPC frm = ShowPC();
            try
            {
                // An existing project is replaced only when the user says so (the file is posted,
                // so that the overwrite prompt it opens is answered too).
                Action<Form> saveOver = f => f.BeginInvoke((Action)(() => ModalDriver.File(m_other)(f)));
                // The two Cancel answers decline the overwrite and then close the dialog, so
                // m_other still holds only B2.
                Run(frm, "btnCreateDBFile_Click", saveOver, ModalDriver.Click("Cancel"), ModalDriver.Click("Cancel"));
                Assert.Equal("B2", Keys(m_other, "사업정보", "사업코드"));
                // A new file is shown as the output project and starts with no businesses.
                Run(frm, "btnCreateDBFile_Click", ModalDriver.File(target));
                Assert.Equal(target, Field<TextBox>(frm, "txtOutProj").Text);
                Assert.Equal("", Keys(target, "사업정보", "사업코드"));

                Select(frm, "m_dgvCurRpt", "R1");
                // Exporting R1 takes along its business B1, its defect D1 and its latitude value.
                Assert.Equal(new[] { "내보내기 작업 완료." }, Run(frm, "btnExport_Click", ModalDriver.Click("OK")));
                Assert.Equal("B1", Keys(target, "사업정보", "사업코드"));
                Assert.Equal("R1", Keys(target, "보고서정보", "보고서번호"));
                Assert.Equal("D1", Keys(target, "이상정보", "이상번호"));
                DataRow r1 = OleGate.Instance(Constant.Provider, target).ExecuteQueryTable("보고서정보", DBHelper.dicColsString["보고서정보"], "").Rows[0];
                Assert.Equal(37.5, r1["시작맨홀위도"]);
                Assert.Equal("B1", Field<ComboBox>(frm, "cboOutBiz").SelectedValue);

                // "Select all", then again: R1 is there already, is warned about and left; R2 goes over.
                ClickLink(frm, "lnkSelAllCurRpt");
                // Select all picks both R1 and R2.
                Assert.Equal(2, Field<XDataGrid>(frm, "m_dgvCurRpt").SelectedRows.Count);
                Assert.Equal(new[] { Duplicate, "내보내기 작업 완료." }, Run(frm, "btnExport_Click", ModalDriver.Click("OK"), ModalDriver.Click("OK")));
                Assert.Equal("R1,R2", Keys(target, "보고서정보", "보고서번호"));
                Assert.Equal("D1,D2", Keys(target, "이상정보", "이상번호"));
            }
            finally
            {
                frm.Close();
                File.Delete(target);
            }
        }

        [Fact]
        public void PC_OpenedProjectFile_MergesSelectedReportsWithBusinessAndDefects()
        {
            Exec(m_other, "INSERT INTO 사업정보 (사업코드, 사업명) VALUES ('B2', '오수관 조사')");
            Exec(m_other, "INSERT INTO 보고서정보 (사업코드, 보고서번호, 연장) VALUES ('B2', 'R3', 30)");
            Exec(m_other, "INSERT INTO 보고서정보 (사업코드, 보고서번호) VALUES ('B2', 'R4')");
            Exec(m_other, "INSERT INTO 이상정보 (보고서번호, 이상번호, 거리) VALUES ('R3', 'D3', 3.5)");
            FrmManageRptPC frm = ShowPC();
            try
            {
                // Opening m_other shows its business B2 and both of its reports.
                Run(frm, "btnOpenDBFile_Click", ModalDriver.File(m_other));
                Assert.Equal("B2", Field<ComboBox>(frm, "cboOutBiz").SelectedValue);
                Assert.Equal(2, Field<XDataGrid>(frm, "m_dgvOutRpt").Rows.Count);

                Select(frm, "m_dgvOutRpt", "R3");
                // Merging R3 brings over B2 and D3; R4 stays behind.
                Assert.Equal(new[] { "합치기 작업 완료." }, Run(frm, "btnMerge_Click", ModalDriver.Click("OK")));
                Assert.Equal("B1,B2", Keys(m_file, "사업정보", "사업코드"));
                Assert.Equal("R1,R2,R3", Keys(m_file, "보고서정보", "보고서번호"));
                Assert.Equal("D1,D2,D3", Keys(m_file, "이상정보", "이상번호"));
                // After the merge, the current side shows the business that came in.
                Assert.Equal("B2", Field<ComboBox>(frm, "cboCurBiz").SelectedValue);
            }
            finally
            {
                frm.Close();
            }
        }

        #endregion

        #region FrmManageRptNet

        // The member's database made as the program makes it, with B2, R3 and D3 on it.
        private void MakeMemberDB()
        {
            // The screen's own create query makes the database and its user, with password pw01.
            Sql(FrmManageRptNet.GetCreateDBQuery(MemberDB, MemberDB, "pw01"));
            m_member = true;
            Sql("INSERT INTO " + MemberDB + ".사업정보 (사업코드, 사업명) VALUES ('B2', '오수관 조사'); " +
                "INSERT INTO " + MemberDB + ".보고서정보 (사업코드, 보고서번호, 연장) VALUES ('B2', 'R3', 30), ('B2', 'R4', 40); " +
                "INSERT INTO " + MemberDB + ".이상정보 (보고서번호, 이상번호, 거리) VALUES ('R3', 'D3', 3.5), ('R4', 'D4', 4.5);");
        }

        // The screen as FrmMain opens it for the signed-in member.
        private FrmManageRptNet NewNet()
        {
            // The admin connection the screen uses, pointed at the master database on the DB
            // server.
            MySqlAdmin.Instance.SetDBConnString(Constant.DBServerIP, "3306", "Sicasmaster", "root", Pwd);
            NetClient.Instance.UserDB = MemberDB;
            FrmManageRptNet frm = new FrmManageRptNet();
            frm.Show();
            return frm;
        }

        private FrmManageRptNet ShowNet()
        {
            FrmManageRptNet frm = NewNet();
            // Connecting must succeed with the single confirmation message.
            Assert.Equal(new[] { "접속 되었습니다." }, Run(frm, "btnConnect_Click", ModalDriver.Click("OK")));
            return frm;
        }

        [Fact]
        public void Net_Connect_ListsTheMemberBusinesses_AMissingMemberDBIsSaid()
        {
            FrmManageRptNet frm = NewNet();
            try
            {
                // Before MakeMemberDB runs, connecting reports that the member database is
                // missing.
                Assert.Equal(new[] { "회원DB가 존재하지 않습니다." }, Run(frm, "btnConnect_Click", ModalDriver.Click("OK")));
            }
            finally
            {
                frm.Close();
            }

            MakeMemberDB();
            frm = ShowNet();
            try
            {
                Assert.Equal("B2", Field<ComboBox>(frm, "cboOutBiz").SelectedValue);
                Assert.Equal(2, Field<XDataGrid>(frm, "m_dgvOutRpt").Rows.Count);
            }
            finally
            {
                frm.Close();
            }
        }

        [Fact]
        public void Net_Export_SendsSelectedReportsWithBusinessAndDefects_ReportAlreadyThereIsSkipped()
        {
            MakeMemberDB();
            FrmManageRptNet frm = ShowNet();
            try
            {
                Select(frm, "m_dgvCurRpt", "R1");
                Assert.Equal(new[] { "내보내기 작업 완료." }, Run(frm, "btnExport_Click", ModalDriver.Click("OK")));
                // The server gains B1, R1 and D1 next to the seeded B2, R3, R4, D3 and D4.
                Assert.Equal("B1,B2", ServerKeys("사업정보", "사업코드"));
                Assert.Equal("R1,R3,R4", ServerKeys("보고서정보", "보고서번호"));
                Assert.Equal("D1,D3,D4", ServerKeys("이상정보", "이상번호"));
                Assert.Equal(37.5, Sql("SELECT 시작맨홀위도 FROM " + MemberDB + ".보고서정보 WHERE 보고서번호='R1'"));

                ClickLink(frm, "lnkSelAllCurRpt");
                // R1 is already on the server and is warned about; only R2 and D2 are added.
                Assert.Equal(new[] { Duplicate, "내보내기 작업 완료." }, Run(frm, "btnExport_Click", ModalDriver.Click("OK"), ModalDriver.Click("OK")));
                Assert.Equal("R1,R2,R3,R4", ServerKeys("보고서정보", "보고서번호"));
                Assert.Equal("D1,D2,D3,D4", ServerKeys("이상정보", "이상번호"));
            }
            finally
            {
                frm.Close();
            }
        }

        [Fact]
        public void Net_Merge_TakesSelectedReportsWithBusinessAndDefects()
        {
            MakeMemberDB();
            FrmManageRptNet frm = ShowNet();
            try
            {
                Select(frm, "m_dgvOutRpt", "R3");
                // Merging R3 from the server brings B2 and D3 into the current project.
                Assert.Equal(new[] { "합치기 작업 완료." }, Run(frm, "btnMerge_Click", ModalDriver.Click("OK")));
                Assert.Equal("B1,B2", Keys(m_file, "사업정보", "사업코드"));
                Assert.Equal("R1,R2,R3", Keys(m_file, "보고서정보", "보고서번호"));
                Assert.Equal("D1,D2,D3", Keys(m_file, "이상정보", "이상번호"));
            }
            finally
            {
                frm.Close();
            }
        }

        [Fact]
        public void Net_DeleteBusiness_RemovesItsReportsAndDefectsFromTheServer()
        {
            MakeMemberDB();
            Sql("INSERT INTO " + MemberDB + ".사업정보 (사업코드) VALUES ('B3'); " +
                "INSERT INTO " + MemberDB + ".보고서정보 (사업코드, 보고서번호) VALUES ('B3', 'R5'); " +
                "INSERT INTO " + MemberDB + ".이상정보 (보고서번호, 이상번호, 거리) VALUES ('R5', 'D5', 5.5);");
            FrmManageRptNet frm = ShowNet();
            try
            {
                // The last business, B3, is shown; B2 is chosen and deleted.
                Field<ComboBox>(frm, "cboOutBiz").SelectedValue = "B2";
                // Yes confirms the deletion. B2 goes along with R3, R4, D3 and D4, leaving only
                // B3's rows.
                ClickLink(frm, "lnkDelOutCustomer", ModalDriver.Click("Yes"));
                Assert.Equal("B3", ServerKeys("사업정보", "사업코드"));
                Assert.Equal("R5", ServerKeys("보고서정보", "보고서번호"));
                Assert.Equal("D5", ServerKeys("이상정보", "이상번호"));
            }
            finally
            {
                frm.Close();
            }
        }

        [Fact]
        public void Net_DeleteReports_RemovesTheSelectedOnesWithTheirDefects()
        {
            MakeMemberDB();
            FrmManageRptNet frm = ShowNet();
            try
            {
                Select(frm, "m_dgvOutRpt", "R3");
                // No dialog is answered here. R3 and D3 are removed, while B2 and R4 stay.
                ClickLink(frm, "lnkDelOutRpt");
                Assert.Equal("B2", ServerKeys("사업정보", "사업코드"));
                Assert.Equal("R4", ServerKeys("보고서정보", "보고서번호"));
                Assert.Equal("D4", ServerKeys("이상정보", "이상번호"));
                // The grid is refreshed and shows only R4.
                Assert.Equal(1, Field<XDataGrid>(frm, "m_dgvOutRpt").Rows.Count);
            }
            finally
            {
                frm.Close();
            }
        }

        #endregion
    }
}
