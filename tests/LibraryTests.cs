using System;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.IO;
using System.Threading;
using ElmeLix.Common;
using ElmeLix.Data;
using ElmeLix.GUI;
using MySql.Data.MySqlClient;
using fenriza.daolib.core;
using fenriza.daolib.projecta;
using fenriza.daolib.projectb;
using Xunit;

namespace PipeData.Tests
{
    /// <summary>
    /// The library against the MariaDB test server: a scratch database for MySqlAdmin and two member
    /// databases named userid… for the member readers.
    /// </summary>
    public class MySqlLibraryTests : IDisposable
    {
        /// <summary>
        /// This is the root password for both the raw connections in Sql and the library's own
        /// connections.
        /// </summary>
        private const string Pwd = "DB_PASSWORD_PLACEHOLDER";

        public MySqlLibraryTests()
        {
            // Three rows with qty 10, 20 and 30 give the count, maximum and sum the read test
            // checks.
            Sql("CREATE DATABASE libtest DEFAULT CHARACTER SET utf8; " +
                "CREATE TABLE libtest.item (id INT PRIMARY KEY, name VARCHAR(20), qty INT); " +
                "INSERT INTO libtest.item VALUES (1,'a',10),(2,'b',20),(3,'c',30);");
            // Each member database gets its own 사업정보 table and, below, one business, so a lookup
            // by code has to search more than one database.
            foreach (string db in new string[] { "userid901", "userid902" })
                Sql("CREATE DATABASE " + db + " DEFAULT CHARACTER SET utf8; " +
                    "CREATE TABLE " + db + ".사업정보 (사업코드 VARCHAR(20) PRIMARY KEY, 사업명 VARCHAR(25), 발주처 VARCHAR(25), 사업시작일 DATETIME, 사업완료일 DATETIME);");
            Sql("INSERT INTO userid901.사업정보 VALUES ('P-A','하수A','시청A','2020-03-01','2020-09-30'); " +
                "INSERT INTO userid902.사업정보 VALUES ('P-B','하수B','시청B','2021-04-01','2021-10-31');");

            // FrmMain sets this connection at start-up; the member readers take its server.
            MySqlAdmin.Instance.SetDBConnString("127.0.0.1", "3306", "libtest", "root", Pwd);
        }

        public void Dispose()
        {
            // The gate is a singleton shared by all tests, so its connection is disposed before
            // the databases it may point at are dropped.
            MySqlGate.Instance.Dispose();
            Sql("DROP DATABASE libtest; DROP DATABASE userid901; DROP DATABASE userid902;");
        }

        /// <summary>
        /// This opens a fresh root connection with no default database, so every statement names
        /// its database. Several statements separated by ';' run as one batch.
        /// </summary>
        private static void Sql(string sql)
        {
            using (MySqlConnection conn = new MySqlConnection("SERVER=127.0.0.1;PORT=3306;UID=root;PASSWORD=" + Pwd + ";"))
            {
                conn.Open();
                new MySqlCommand(sql, conn).ExecuteNonQuery();
            }
        }

        [Fact]
        public void MySqlAdmin_Reads_CountsMaxSumAndAPage()
        {
            MySqlAdmin admin = MySqlAdmin.Instance;

            // Only qty 20 and 30 pass qty>15; the sum comes back as the text "60".
            Assert.Equal(3, admin.GetRowCnt("item"));
            Assert.Equal(2, admin.GetRowCnt("item", "qty>15"));
            Assert.Equal(30, admin.GetMaxValue("item", "qty"));
            Assert.Equal("60", admin.GetSumValue("item", "qty"));

            // With id order, starting at the second row and taking two rows gives b and c, so the
            // first row's name is "b".
            DataTable page = admin.GetDataSet("item", "id,name", "id", 1, 2).Tables["item"];
            Assert.Equal(2, page.Rows.Count);
            Assert.Equal("b", page.Rows[0]["name"]);
        }

        [Fact]
        public void MySqlAdmin_Writes_InsertUpdateDelete()
        {
            MySqlAdmin admin = MySqlAdmin.Instance;

            admin.InsertRow("item", "id,name,qty", "4,'d',40");
            admin.UpdateRow("item", "qty=41", "id=4");
            // The new row's qty goes from 40 to 41 before it is read back.
            Assert.Equal(41, Convert.ToInt32(admin.GetColumnValue("item", "qty", "id=4")));

            admin.DeleteRow("item", "id=4");
            Assert.Equal(0, admin.GetRowCnt("item", "id=4"));

            // A prepared command runs on the connection the call opens.
            MySqlCommand update = new MySqlCommand("UPDATE item SET qty=@qty WHERE id=1");
            update.Parameters.AddWithValue("@qty", 11);
            admin.ExecuteSQL(update);
            // The parameter takes id 1 from qty 10 to 11.
            Assert.Equal(11, Convert.ToInt32(admin.ExecuteScalar(new MySqlCommand("SELECT qty FROM item WHERE id=1"))));
        }

        [Fact]
        public void DefectMgr_GetItem_ReadsTheMemberDatabaseWithTheMembersOwnAccount_NullWhenNoneMatches()
        {
            // The member's database and account, made as the program makes them.
            Sql(FrmManageRptNet.GetCreateDBQuery("userid903", "userid903", "pw903") +
                "INSERT INTO userid903.사업정보 (사업코드) VALUES ('P-C'); " +
                "INSERT INTO userid903.보고서정보 (사업코드,보고서번호) VALUES ('P-C','R1'); " +
                "INSERT INTO userid903.이상정보 (보고서번호,이상번호,주행방향,거리,등급,이상항목) VALUES ('R1','D2','상류',2.5,'대','파손');");
            try
            {
                // The reader connects with the member's own account userid903/pw903, so the user
                // made by the create query must be able to read its database.
                var item = DefectMgr.GetItem("userid903", "userid903", "pw903", "이상번호='D2'");

                Assert.Equal("R1", item.보고서번호);
                // The DOUBLE-free distance 2.5 is exact in a float, so it compares equal to 2.5f.
                Assert.Equal(2.5f, item.거리);
                Assert.Equal("파손", item.이상항목);
                Assert.Null(DefectMgr.GetItem("userid903", "userid903", "pw903", "이상번호='D9'"));
            }
            finally
            {
                // The database and the user are dropped even when an assertion fails, so the next
                // run can create them again.
                Sql("DROP DATABASE userid903; DROP USER 'userid903';");
            }
        }

        [Fact]
        public void ProjectMgr_GetItem_FindsABusinessAcrossMemberDatabases()
        {
            // P-B is only in userid902, so the search must go past userid901.
            ProjectBean item = ProjectMgr.GetItem("P-B");

            Assert.Equal("하수B", item.사업명);
            Assert.Equal("시청B", item.발주처);
            // The expected date text is made in the same culture as the code under test, so
            // Remove(10) keeps the same date part; in the invariant culture "04/01/2021 00:00:00"
            // becomes "04/01/2021".
            Assert.Equal(new DateTime(2021, 4, 1).ToString().Remove(10), item.사업시작일);
            Assert.Equal(new DateTime(2021, 10, 31).ToString().Remove(10), item.사업완료일);

            // Only the code itself matches, not a code it is part of.
            Assert.Null(ProjectMgr.GetItem("P-"));

            // An ongoing business has no completion date yet.
            Sql("INSERT INTO userid901.사업정보 (사업코드,사업명,사업시작일) VALUES ('P-C','하수C','2022-05-01');");
            // P-C has no 사업완료일, and the NULL comes back as an empty string.
            item = ProjectMgr.GetItem("P-C");
            Assert.Equal("하수C", item.사업명);
            Assert.Equal("", item.사업완료일);
        }

        [Fact]
        public void IsDBExist_TellsAMemberDatabaseFromAMissingOne()
        {
            Assert.True(DBHelper.IsDBExist("userid901"));
            Assert.False(DBHelper.IsDBExist("userid999"));
        }

        [Fact]
        public void MySqlGate_Open_QueriesTheMemberDatabaseWithItsKey()
        {
            // This opens the member database directly as root and not through the member's
            // account.
            MySqlGate.Instance.Open("127.0.0.1", "3306", "userid901", "root", Pwd);

            // Rows.Find needs a primary key on the DataTable, so key index 0 must make 사업코드 the
            // key.
            DataTable dt = MySqlGate.Instance.ExecuteQueryTable("사업정보", "사업코드,사업명", "WHERE 사업코드='P-A'", 0, "");
            Assert.Equal("하수A", dt.Rows.Find("P-A")["사업명"]);
        }

        [Fact]
        public void MySqlGate_FailedOpen_LeavesDBConnNull_AndQueriesGiveNull()
        {
            // userid999 does not exist, so the open fails; both the connection and the query give
            // null instead of throwing.
            MySqlGate.Instance.Open("127.0.0.1", "3306", "userid999", "root", Pwd);

            Assert.Null(MySqlGate.Instance.DBConn);
            Assert.Null(MySqlGate.Instance.ExecuteQueryTable("사업정보", "사업코드", "", 0, ""));
        }
    }

    /// <summary>
    /// The library on project files made from the template schema (002_ElmeLix/DB/pipedata.sql)
    /// with sqlite3, as the build makes DB/pipedata.mdb.org.
    /// </summary>
    public class OleLibraryTests : IDisposable
    {
        /// <summary>
        /// This provider name is passed to every library call; the OleDb stubs open SQLite files
        /// under it.
        /// </summary>
        private const string Provider = "Microsoft.ACE.OLEDB.12.0";
        private static readonly string[] Tables = new string[] { "사업정보", "보고서정보", "이상정보" };

        /// <summary>
        /// Field initializers run before the constructor, so each test gets two new project files,
        /// and only m_src is seeded.
        /// </summary>
        private readonly string m_src = NewProject();
        private readonly string m_dest = NewProject();

        public OleLibraryTests()
        {
            // The gate is a singleton bound to m_src until Dispose calls ResetInstance.
            OleGate gate = OleGate.Instance(Provider, m_src);
            gate.ExecuteNonQuery("INSERT INTO 사업정보 VALUES ('B1','하수','시청','2020-03-01 00:00:00','2020-09-30 00:00:00')");
            // 연장 values 10, 20 and 30.5 give the count of 3, two over 15, and a sum of 60.5. Only
            // R1 has a date and a latitude.
            gate.ExecuteNonQuery("INSERT INTO 보고서정보 (사업코드,보고서번호,조사일자,연장,위도) VALUES ('B1','R1','2020-03-05 10:30:00',10,37.5665)");
            gate.ExecuteNonQuery("INSERT INTO 보고서정보 (사업코드,보고서번호,연장) VALUES ('B1','R2',20)");
            gate.ExecuteNonQuery("INSERT INTO 보고서정보 (사업코드,보고서번호,연장) VALUES ('B1','R3',30.5)");
            // X'0102FF' is an SQLite blob literal for the bytes 1, 2 and 255, which the copy test
            // reads back.
            gate.ExecuteNonQuery("INSERT INTO 이상정보 (보고서번호,이상번호,거리,이상항목,이상그림) VALUES ('R1','D1',2.25,'파손',X'0102FF')");
        }

        public void Dispose()
        {
            // The gate is reset before the files are deleted, so the next test does not reuse a
            // gate bound to a deleted file.
            OleGate.ResetInstance();
            File.Delete(m_src);
            File.Delete(m_dest);
        }

        private static string NewProject()
        {
            // The schema script lies two folders above the test binaries.
            string schema = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "002_ElmeLix", "DB", "pipedata.sql"));
            string file = Path.Combine(Path.GetTempPath(), "lib_" + Guid.NewGuid().ToString("N") + ".mdb");
            // The -bail flag stops sqlite3 at the first error in the script, and .read creates the
            // tables in the new file. The exit code is not read.
            Process.Start(new ProcessStartInfo("sqlite3", "-bail " + file + " \".read " + schema + "\"") { UseShellExecute = false }).WaitForExit();
            return file;
        }

        private static string ConnString(string file)
        {
            // The tests use the library's own connection-string builder, so their connections open
            // files the same way the library does.
            return OleMgr.Instance.CreateDBConnString(Provider, file);
        }

        [Fact]
        public void OleMgr_Reads_CountsMaxSumColumnAndAPage()
        {
            OleMgr mgr = OleMgr.Instance;

            Assert.Equal(3, mgr.GetRowCnt(Provider, m_src, "보고서정보"));
            Assert.Equal(2, mgr.GetRowCnt(Provider, m_src, "보고서정보", "연장>15"));
            // The largest 연장 is 30.5, and it comes back as 30.
            Assert.Equal(30, mgr.GetMaxValue(Provider, m_src, "보고서정보", "연장"));
            // The expected sum goes through ToString, so the decimal separator follows the current
            // culture just as the library's text does.
            Assert.Equal((60.5).ToString(), mgr.GetSumValue(Provider, m_src, "보고서정보", "연장"));
            Assert.Equal("시청", mgr.GetColumnValue(Provider, m_src, "사업정보", "발주처", "사업코드='B1'"));
            // No matching row gives "" and not null.
            Assert.Equal("", mgr.GetColumnValue(Provider, m_src, "사업정보", "발주처", "사업코드='B7'"));
            // The empty table in m_dest gives 0 as its maximum.
            Assert.Equal(0, mgr.GetMaxValue(Provider, m_dest, "보고서정보", "연장"));

            // The ORDER BY travels inside the condition text. Starting at the second row and
            // taking two gives R2 and R3, and 연장 comes back as a float.
            DataTable page = mgr.GetDataSet(Provider, m_src, "보고서정보", "보고서번호,연장", "사업코드='B1' ORDER BY 보고서번호", 1, 2).Tables["보고서정보"];
            Assert.Equal(2, page.Rows.Count);
            Assert.Equal("R2", page.Rows[0]["보고서번호"]);
            Assert.Equal(20f, page.Rows[0]["연장"]);
        }

        [Fact]
        public void OleMgr_Writes_InsertUpdateDelete()
        {
            OleMgr mgr = OleMgr.Instance;

            mgr.InsertRow(Provider, m_src, "사업정보", "사업코드,사업명", "'B9','옛이름'");
            mgr.UpdateRow(Provider, m_src, "사업정보", "사업명='새이름'", "사업코드='B9'");
            Assert.Equal("새이름", mgr.GetColumnValue(Provider, m_src, "사업정보", "사업명", "사업코드='B9'"));

            mgr.DeleteRow(Provider, m_src, "사업정보", "사업코드='B9'");
            Assert.Equal(0, mgr.GetRowCnt(Provider, m_src, "사업정보", "사업코드='B9'"));

            // Values given beside the text go in as parameters, quotes and all.
            mgr.InsertRow(Provider, m_src, "사업정보", "사업코드,사업명", "?,?", "B'8", "옛이름");
            mgr.UpdateRow(Provider, m_src, "사업정보", "사업명=?", "사업코드=?", "O'Neil", "B'8");
            Assert.Equal("O'Neil", mgr.GetColumnValue(Provider, m_src, "사업정보", "사업명", "사업코드=?", "B'8"));
            Assert.Single(mgr.GetDataSet(Provider, m_src, "사업정보", "사업코드", "사업명=?", "O'Neil").Tables[0].Rows);
            mgr.DeleteRow(Provider, m_src, "사업정보", "사업코드=?", "B'8");
            Assert.Equal(0, mgr.GetRowCnt(Provider, m_src, "사업정보", "사업코드=?", "B'8"));
        }

        [Fact]
        public void OleMgr_TwoThreadsAtOnce_EachKeepsItsOwnConnection()
        {
            Exception error = null;
            // Each thread reads 200 times. An assertion that fails inside the other thread would
            // not fail the test by itself, so any exception is kept in error and checked after
            // Join.
            ThreadStart reads = () =>
            {
                try
                {
                    for (int i = 0; i < 200; i++)
                        Assert.Equal(3, OleMgr.Instance.GetRowCnt(Provider, m_src, "보고서정보"));
                }
                catch (Exception ex) { error = ex; }
            };
            Thread other = new Thread(reads);
            other.Start();
            reads();
            other.Join();

            Assert.Null(error);
        }

        [Fact]
        public void OleMgr_MissingProjectFile_FailsToOpen_AndMakesNoFile()
        {
            string missing = Path.Combine(Path.GetTempPath(), "lib_missing_" + Guid.NewGuid().ToString("N") + ".mdb");

            // Opening a SQLite file normally creates it when it is missing, so the test checks
            // both that the call fails and that no file appears.
            Assert.ThrowsAny<Exception>(() => OleMgr.Instance.GetRowCnt(Provider, missing, "사업정보"));
            Assert.False(File.Exists(missing));
        }

        [Fact]
        public void DefectMgr_OleGetItem_GivesTheDistanceAsFloat()
        {
            var item = DefectMgr.OleGetItem(Provider, m_src, "이상정보", "보고서번호,이상번호,주행방향,거리,등급,이상항목,사분면,비고,이상그림위치", "이상번호='D1'");

            // 2.25 is exact in a float, so it compares equal to 2.25f.
            Assert.Equal(2.25f, item.거리);
            Assert.Equal("파손", item.이상항목);
        }

        [Fact]
        public void OleGate_FailedStatementGivesFalse_FailedQueryThrows_KeyIndexSetsTheKey()
        {
            OleGate gate = OleGate.Instance(Provider, m_src);

            // The first drop succeeds. The second fails because 경도 is gone, and it gives false
            // instead of throwing, while a query for the missing column throws.
            Assert.True(gate.ExecuteNonQuery("ALTER TABLE 보고서정보 DROP COLUMN 경도"));
            Assert.False(gate.ExecuteNonQuery("ALTER TABLE 보고서정보 DROP COLUMN 경도"));
            Assert.ThrowsAny<Exception>(() => gate.ExecuteQueryTable("보고서정보", "경도", ""));

            // Key index 1 makes 보고서번호 the primary key, which Rows.Find("R1") needs.
            DataTable dt = gate.ExecuteQueryTable("보고서정보", "사업코드,보고서번호,연장", "WHERE 사업코드='B1'", 1);
            Assert.Equal(10f, dt.Rows.Find("R1")["연장"]);
        }

        [Fact]
        public void CreateLatAndLngCols_ReplacesTheTwoColumnsByFour_ASecondRunChangesNothing()
        {
            // These static settings point the program at m_dest, and the reset makes the gate
            // reopen on that file.
            Constant.Provider = Provider;
            Constant.DataSource = m_dest;
            OleGate.ResetInstance();

            ReportOutList.Instance.CreateLatAndLngCols();
            // The second run must leave the columns as the first one made them.
            ReportOutList.Instance.CreateLatAndLngCols();

            DBHelper.LoadSQLColumnsType(Provider, m_dest, Tables);
            // After reloading the column lists, the report's columns must end with the video file
            // followed by the four latitude and longitude columns.
            Assert.EndsWith(",동영상파일,시작맨홀위도,시작맨홀경도,끝맨홀위도,끝맨홀경도", DBHelper.dicColsString["보고서정보"]);
        }

        [Fact]
        public void DBHelper_CopiesAReportWhole_TheCountQueryFindsIt_ASecondCopyIsRefused()
        {
            // This call fills the column strings and the insert, select and count queries used
            // below, so it must come before them.
            DBHelper.LoadSQLColumnsType(Provider, m_src, Tables);

            // The business goes over from the row a screen's combo box holds.
            DataTable biz = OleGate.Instance(Provider, m_src).ExecuteQueryTable("사업정보", DBHelper.dicColsString["사업정보"], "", 0, "");
            using (OleDbConnection dest = new OleDbConnection(ConnString(m_dest)))
            {
                dest.Open();
                OleDbCommand insert = new OleDbCommand(DBHelper.dicInsertQuery["사업정보"], dest);
                // GetCmdParams fills the insert's parameters from a DataRowView here; below it
                // fills them from a single name and value, or from a reader.
                DBHelper.GetCmdParams("사업정보", biz.DefaultView[0], insert);
                insert.ExecuteNonQuery();
            }

            CopyReport("R1");

            using (OleDbConnection dest = new OleDbConnection(ConnString(m_dest)))
            {
                dest.Open();
                OleDbCommand count = new OleDbCommand(DBHelper.dicCountQuery["보고서정보"], dest);
                DBHelper.GetCmdParams("보고서정보", "보고서번호", "R1", count);
                // The cast to int requires the count query to give an Int32.
                Assert.Equal(1, (int)count.ExecuteScalar());
            }

            DataTable rpt = OleGate.Instance(Provider, m_dest).ExecuteQueryTable("보고서정보", DBHelper.dicColsString["보고서정보"], "", 1);
            // After the copy, the date, float, double and blob values must keep their types and
            // values.
            Assert.Equal(new DateTime(2020, 3, 5, 10, 30, 0), rpt.Rows[0]["조사일자"]);
            Assert.Equal(10f, rpt.Rows[0]["연장"]);
            Assert.Equal(37.5665, rpt.Rows[0]["위도"]);
            DataTable bizCopy = OleGate.Instance(Provider, m_dest).ExecuteQueryTable("사업정보", DBHelper.dicColsString["사업정보"], "", 0);
            Assert.Equal(new DateTime(2020, 9, 30), bizCopy.Rows.Find("B1")["사업완료일"]);
            DataTable defect = OleGate.Instance(Provider, m_dest).ExecuteQueryTable("이상정보", DBHelper.dicColsString["이상정보"], "", 1);
            Assert.Equal(2.25f, defect.Rows.Find("D1")["거리"]);
            Assert.Equal(new byte[] { 1, 2, 0xFF }, defect.Rows.Find("D1")["이상그림"]);

            // A second copy of R1 must fail. The rollback leaves only D1 from the first copy in
            // 이상정보.
            Assert.ThrowsAny<Exception>(() => CopyReport("R1"));
            Assert.Single(OleGate.Instance(Provider, m_dest).ExecuteQueryTable("이상정보", "이상번호", "", 0).Rows);
        }

        // A report and its defects, in one transaction, as FrmManageRptPC.ExportProj copies them.
        private void CopyReport(string sReportNo)
        {
            // The source is only read. All writes go to dest inside one transaction, so each
            // insert command is given trans.
            using (OleDbConnection src = new OleDbConnection(ConnString(m_src)))
            using (OleDbConnection dest = new OleDbConnection(ConnString(m_dest)))
            {
                src.Open();
                dest.Open();
                OleDbTransaction trans = dest.BeginTransaction();
                try
                {
                    OleDbCommand select = new OleDbCommand(DBHelper.dicSelectQuery["보고서정보"], src);
                    DBHelper.GetCmdParams("보고서정보", "보고서번호", sReportNo, select);
                    OleDbDataReader reader = select.ExecuteReader();
                    reader.Read();
                    OleDbCommand insert = new OleDbCommand(DBHelper.dicInsertQuery["보고서정보"], dest);
                    insert.Transaction = trans;
                    DBHelper.GetCmdParams("보고서정보", reader, insert);
                    insert.ExecuteNonQuery();
                    // The report reader is closed before the next reader is opened on src.
                    reader.Close();

                    // The defect select gets the same named parameter that GetCmdParams fills with
                    // the report number.
                    select = new OleDbCommand(DBHelper.dicSelectQueryAll["이상정보"] + " WHERE 보고서번호=@보고서번호", src);
                    DBHelper.GetCmdParams("이상정보", "보고서번호", sReportNo, select);
                    reader = select.ExecuteReader();
                    while (reader.Read())
                    {
                        insert = new OleDbCommand(DBHelper.dicInsertQuery["이상정보"], dest);
                        insert.Transaction = trans;
                        DBHelper.GetCmdParams("이상정보", reader, insert);
                        insert.ExecuteNonQuery();
                    }
                    reader.Close();

                    trans.Commit();
                }
                catch
                {
                    // The rollback undoes any inserts already made, and rethrowing lets the caller
                    // see the failure that the test expects.
                    trans.Rollback();
                    throw;
                }
            }
        }
    }
}
