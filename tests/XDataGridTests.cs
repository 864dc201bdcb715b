/*
 * Both tests build an XDataGrid for 이상정보 the way the defect screen does. They add, change and
 * delete one row each in the bound DataTable, call SaveGridData, and read the stored rows back.
 * One works on a fresh copy of the template project through OleGate, the other on a throwaway
 * MySQL database through MySqlGate. GetChanges returning null afterwards shows the grid accepted
 * the saved changes. The constructor and Dispose handle the project copy and the OleGate singleton
 * as ScreensTests does.
 */
using System;
using System.Data;
using System.IO;
using ElmeLix.Common;
using ElmeLix.Control;
using fenriza.daolib.core;
using MySql.Data.MySqlClient;
using Xunit;

namespace PipeData.Tests
{
    public class XDataGridTests : IDisposable
    {
        /// <summary>
        /// Used by Sql and by MySqlGate.Open.
        /// </summary>
        private const string Pwd = "DB_PASSWORD_PLACEHOLDER";
        private readonly string m_file;

        public XDataGridTests()
        {
            string template = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "bin", "DB", "pipedata.mdb.org");
            m_file = Path.Combine(Path.GetTempPath(), "xdatagrid_" + Guid.NewGuid().ToString("N") + ".mdb");
            File.Copy(template, m_file);

            Constant.Provider = "Microsoft.ACE.OLEDB.12.0";
            Constant.DataSource = m_file;
            OleGate.ResetInstance();
            DBHelper.LoadSQLColumnsType(Constant.Provider, Constant.DataSource, new string[] { "사업정보", "보고서정보", "이상정보" });
        }

        public void Dispose()
        {
            OleGate.ResetInstance();
            File.Delete(m_file);
        }

        private static void Sql(string sql)
        {
            // The connection names no database, so the statements qualify xgridtest themselves.
            // One command can carry several statements.
            using (MySqlConnection conn = new MySqlConnection("SERVER=127.0.0.1;PORT=3306;UID=root;PASSWORD=" + Pwd + ";"))
            {
                conn.Open();
                new MySqlCommand(sql, conn).ExecuteNonQuery();
            }
        }

        [Fact]
        public void SaveGridData_WritesAddedChangedAndDeletedRowsToProjectFile()
        {
            OleGate gate = OleGate.Instance(Constant.Provider, Constant.DataSource);
            Assert.True(gate.ExecuteNonQuery("INSERT INTO 사업정보 (사업코드) VALUES ('B1')"));
            Assert.True(gate.ExecuteNonQuery("INSERT INTO 보고서정보 (사업코드, 보고서번호) VALUES ('B1', 'R1')"));
            Assert.True(gate.ExecuteNonQuery("INSERT INTO 이상정보 (보고서번호, 이상번호, 거리) VALUES ('R1', 'D1', 1.5)"));
            Assert.True(gate.ExecuteNonQuery("INSERT INTO 이상정보 (보고서번호, 이상번호, 거리) VALUES ('R1', 'D2', 2.5)"));

            // Built and bound as FrmDefect does; the new row, like a capture, has no 보고서번호.
            string cols = DBHelper.dicColsString["이상정보"];
            XDataGrid grid = new XDataGrid("이상정보", cols, "", 1, "", false, true, true, XDataGrid.DataSourceType.OLE);
            grid.AddUserControlColumns();
            grid.DataSource = gate.ExecuteQueryTable("이상정보", cols, "WHERE 보고서번호='R1'", 1, "").DefaultView;
            // FKCode supplies 보고서번호 for the added row. That is why D3 turns up in the R1 query
            // below.
            grid.FKCode = "R1";

            DataTable table = ((DataView)grid.DataSource).Table;
            DataRow added = table.NewRow();
            added["이상번호"] = "D3";
            // 거리 is given a value because the saved row is read back and compared as a float.
            added["거리"] = 3.5f;
            table.Rows.Add(added);
            table.Rows.Find("D1")["거리"] = 9.5f;
            // Delete only marks the row. SaveGridData must turn that mark into a delete in the
            // file.
            table.Rows.Find("D2").Delete();

            grid.SaveGridData();

            // ORDER BY puts D1 before D3. With D2 deleted, two rows remain.
            DataTable saved = gate.ExecuteQueryTable("이상정보", cols, "WHERE 보고서번호='R1' ORDER BY 이상번호", 1, "");
            Assert.Equal(2, saved.Rows.Count);
            Assert.Equal("D1", saved.Rows[0]["이상번호"]);
            Assert.Equal(9.5f, Convert.ToSingle(saved.Rows[0]["거리"]));
            Assert.Equal("D3", saved.Rows[1]["이상번호"]);
            Assert.Equal(3.5f, Convert.ToSingle(saved.Rows[1]["거리"]));
            // No row is left Added, Modified or Deleted in the grid's table.
            Assert.Null(table.GetChanges());
        }

        [Fact]
        public void SaveGridData_OfAMySQLGrid_WritesToTheMemberDatabase()
        {
            // The table has the same columns as the project's 이상정보. 거리 is NOT NULL, so the added
            // row must carry one.
            Sql("CREATE DATABASE xgridtest DEFAULT CHARACTER SET utf8; " +
                "CREATE TABLE xgridtest.이상정보 (보고서번호 VARCHAR(30) NOT NULL, 이상번호 VARCHAR(36) PRIMARY KEY, 주행방향 VARCHAR(10), 거리 FLOAT NOT NULL, " +
                "등급 VARCHAR(1), 이상항목 VARCHAR(20), 사분면 VARCHAR(10), 비고 VARCHAR(50), 이상그림 MEDIUMBLOB, 이상그림위치 VARCHAR(10)); " +
                "INSERT INTO xgridtest.이상정보 (보고서번호, 이상번호, 거리) VALUES ('R1', 'D1', 1.5), ('R1', 'D2', 2.5);");
            try
            {
                // The singleton gate is opened on xgridtest, which the grid's MySQL source type
                // then writes through.
                MySqlGate.Instance.Open("127.0.0.1", "3306", "xgridtest", "root", Pwd);
                string cols = DBHelper.dicColsString["이상정보"];
                XDataGrid grid = new XDataGrid("이상정보", cols, "", 1, "", false, true, true, XDataGrid.DataSourceType.MySQL);
                grid.AddUserControlColumns();
                // No filter, so both seeded rows are loaded.
                grid.DataSource = MySqlGate.Instance.ExecuteQueryTable("이상정보", cols, "", 1, "").DefaultView;
                grid.FKCode = "R1";

                DataTable table = ((DataView)grid.DataSource).Table;
                DataRow added = table.NewRow();
                added["이상번호"] = "D3";
                added["거리"] = 3.5f;
                table.Rows.Add(added);
                table.Rows.Find("D1")["주행방향"] = "역주행";
                table.Rows.Find("D2").Delete();

                grid.SaveGridData();

                DataTable saved = MySqlGate.Instance.ExecuteQueryTable("이상정보", cols, "ORDER BY 이상번호", 1, "");
                Assert.Equal(2, saved.Rows.Count);
                Assert.Equal("역주행", saved.Rows[0]["주행방향"]);
                // D3's 보고서번호 came from FKCode, since the row was added without one.
                Assert.Equal("R1", saved.Rows[1]["보고서번호"]);
                Assert.Null(table.GetChanges());
            }
            finally
            {
                // Runs even when an assert fails, so the gate is released and the database dropped
                // for the next run.
                MySqlGate.Instance.Dispose();
                Sql("DROP DATABASE xgridtest;");
            }
        }
    }
}
