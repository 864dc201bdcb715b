/*
 * Drives two print screens, the CD description sheet and the Excel summary, through their private
 * handlers against a fresh copy of the template database. The constructor copies the template to a
 * uniquely named temporary file, points Constant at it, resets the OleGate singleton and loads
 * column types for the three tables the tests fill. Each test then inserts its own rows through
 * Exec, shows the form, reaches its controls and state by reflection through Field and Call, and
 * checks what the handlers produced. Dispose resets the gate again and deletes the copy.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ElmeLix.Common;
using ElmeLix.GUI;
using fenriza.daolib.core;
using OfficeOpenXml;
using Xunit;

namespace PipeData.Tests
{
    public class PrintScreensTests : IDisposable
    {
        /// <summary>
        /// Path of this test's database copy; xUnit builds a new class instance for every test, so
        /// each test gets its own GUID-named file.
        /// </summary>
        private readonly string m_file;
        /// <summary>
        /// Taken only after ResetInstance, so that the Instance call is made with this test's
        /// provider and data source.
        /// </summary>
        private readonly OleGate m_gate;

        public PrintScreensTests()
        {
            // The template sits two folders above the test binaries under bin/DB; tests write only
            // to the copy, never to it.
            string template = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "bin", "DB", "pipedata.mdb.org");
            m_file = Path.Combine(Path.GetTempPath(), "printscreens_" + Guid.NewGuid().ToString("N") + ".mdb");
            // File.Copy without overwrite throws if the target exists, which the GUID in the name
            // avoids.
            File.Copy(template, m_file);

            // Provider and data source are set before the gate is reset and the column types are
            // loaded, because both are handed these same values.
            Constant.Provider = "Microsoft.ACE.OLEDB.12.0";
            Constant.DataSource = m_file;
            OleGate.ResetInstance();
            DBHelper.LoadSQLColumnsType(Constant.Provider, Constant.DataSource, new string[] { "사업정보", "보고서정보", "이상정보" });
            m_gate = OleGate.Instance(Constant.Provider, Constant.DataSource);
        }

        /// <summary>
        /// The gate is reset before the file is deleted, so the next test's constructor starts with
        /// no instance left over.
        /// </summary>
        public void Dispose()
        {
            OleGate.ResetInstance();
            File.Delete(m_file);
        }

        /// <summary>
        /// A false result fails the test with the SQL text as its message, which shows which insert
        /// went wrong.
        /// </summary>
        private void Exec(string sql)
        {
            Assert.True(m_gate.ExecuteNonQuery(sql), sql);
        }

        /// <summary>
        /// Reads a private instance field, such as a designer control or a data table; a misspelt
        /// name makes GetField return null and the call throw.
        /// </summary>
        private static object Field(object obj, string name)
        {
            return obj.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(obj);
        }

        /// <summary>
        /// Invokes a private event handler with the form as sender; it passes EventArgs.Empty
        /// unless a handler needs print event arguments through e.
        /// </summary>
        private static void Call(object obj, string name, EventArgs e = null)
        {
            obj.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(obj, new object[] { obj, e ?? EventArgs.Empty });
        }

        /// <summary>
        /// R3 is inserted before R1 on CD-01, R2 is on CD-02, R5 has no CD, and B2's R4 also
        /// carries CD-01, so only R1 then R3 may be listed.
        /// </summary>
        [Fact]
        public void CDDescript_ListsExactlyTheReportsOfTheChosenCD()
        {
            Exec("INSERT INTO 사업정보 (사업코드, 사업명) VALUES ('B1', '하수관거 조사 1')");
            Exec("INSERT INTO 사업정보 (사업코드, 사업명) VALUES ('B2', '하수관거 조사 2')");
            Exec("INSERT INTO 보고서정보 (사업코드, 보고서번호, 관로번호, 맨홀번호, 맨홀번호2, 연장, CD번호, 동영상파일) VALUES ('B1', 'R3', 'P3', 'M5', 'M6', 30, 'CD-01', 'r3.avi')");
            Exec("INSERT INTO 보고서정보 (사업코드, 보고서번호, 관로번호, 맨홀번호, 맨홀번호2, 연장, CD번호, 동영상파일) VALUES ('B1', 'R1', 'P1', 'M1', 'M2', 10, 'CD-01', 'r1.avi')");
            Exec("INSERT INTO 보고서정보 (사업코드, 보고서번호, CD번호) VALUES ('B1', 'R2', 'CD-02')");
            Exec("INSERT INTO 보고서정보 (사업코드, 보고서번호) VALUES ('B1', 'R5')");
            Exec("INSERT INTO 보고서정보 (사업코드, 보고서번호, CD번호) VALUES ('B2', 'R4', 'CD-01')");

            using (FrmPrintCDDescript frm = new FrmPrintCDDescript())
            {
                frm.Show();
                ComboBox cboBiz = (ComboBox)Field(frm, "cboBiz");
                ComboBox cboCD = (ComboBox)Field(frm, "cboCD");

                // Setting SelectedIndex in code does not raise SelectionChangeCommitted, which
                // WinForms fires only on a user's choice, so the handler is called by hand.
                cboBiz.SelectedIndex = 0;
                Call(frm, "cboBiz_SelectionChangeCommitted");
                // Expected CD-01 and CD-02: CD-01 is listed once although two reports carry it,
                // R5's missing CD adds no entry, and B2's reports are not included.
                object[] cds = new object[cboCD.Items.Count];
                cboCD.Items.CopyTo(cds, 0);
                Assert.Equal(new object[] { "CD-01", "CD-02" }, cds);

                cboCD.SelectedIndex = 0;
                Call(frm, "cboCD_SelectionChangeCommitted");
                // Two rows: R2 is on another CD, R5 has none, and R4 matches the CD but belongs to
                // B2.
                DataTable dt = (DataTable)Field(frm, "m_dtRpt");
                Assert.Equal(2, dt.Rows.Count);
                Assert.Equal("R1", dt.Rows[0]["보고서번호"]);
                Assert.Equal("M1", dt.Rows[0]["맨홀번호"]);
                Assert.Equal("M2", dt.Rows[0]["맨홀번호2"]);
                Assert.Equal("r1.avi", dt.Rows[0]["동영상파일"]);
                Assert.Equal("R3", dt.Rows[1]["보고서번호"]);

                // The sheet is drawn on one page.
                Call(frm, "printDoc_BeginPrint", new PrintEventArgs());
                // The margin rectangle leaves 59 px on the left and right (827 - 59 - 709) and 50
                // px at the top and bottom (1169 - 50 - 1069).
                using (Bitmap bmp = new Bitmap(827, 1169))
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    PrintPageEventArgs e = new PrintPageEventArgs(g, new Rectangle(59, 50, 709, 1069), new Rectangle(0, 0, 827, 1169), new PageSettings());
                    Call(frm, "printDoc_PrintPage", e);
                    // HasMorePages false means the two report rows fit on a single page.
                    Assert.False(e.HasMorePages);
                }
            }
        }

        [Fact]
        public void ExcelSum_WritesCountsAndGradesOfTheChosenReportsAndItems()
        {
            // A random business code puts a unique part in the output file name, so the search in
            // Constant.OutputFolder finds only this run's workbook even when older files remain
            // there.
            string biz = "XL" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Exec("INSERT INTO 사업정보 (사업코드, 사업명) VALUES ('" + biz + "', '집계 사업')");
            Exec("INSERT INTO 보고서정보 (사업코드, 보고서번호, 관로번호, 연장, 총주행거리) VALUES ('" + biz + "', 'R1', 'P1', 40, 30)");
            Exec("INSERT INTO 보고서정보 (사업코드, 보고서번호, 관로번호, 연장, 총주행거리) VALUES ('" + biz + "', 'R2', 'P2', 10, 10)");
            // R1: two 파손 대 (20 each) in the same meter and one 균열 소 (2): structural max 40
            // (부실), average 42 / 30 = 1.4 (양호). R2: one 침입수 중 (5): operational max 5 (좋음),
            // average 5 / 10 = 0.5 (매우좋음).
            Exec("INSERT INTO 이상정보 (보고서번호, 이상번호, 주행방향, 거리, 등급, 이상항목) VALUES ('R1', 'D1', '순주행(시작->끝)', 1.2, '대', '파손')");
            Exec("INSERT INTO 이상정보 (보고서번호, 이상번호, 주행방향, 거리, 등급, 이상항목) VALUES ('R1', 'D2', '순주행(시작->끝)', 1.5, '대', '파손')");
            Exec("INSERT INTO 이상정보 (보고서번호, 이상번호, 주행방향, 거리, 등급, 이상항목) VALUES ('R1', 'D3', '순주행(시작->끝)', 5.0, '소', '균열')");
            Exec("INSERT INTO 이상정보 (보고서번호, 이상번호, 주행방향, 거리, 등급, 이상항목) VALUES ('R2', 'D4', '순주행(시작->끝)', 2.0, '중', '침입수')");
            // R3 and the 균열 item are left out of the chosen range and items: not counted.
            Exec("INSERT INTO 보고서정보 (사업코드, 보고서번호, 관로번호, 연장, 총주행거리) VALUES ('" + biz + "', 'R3', 'P3', 10, 10)");
            Exec("INSERT INTO 이상정보 (보고서번호, 이상번호, 주행방향, 거리, 등급, 이상항목) VALUES ('R3', 'D5', '순주행(시작->끝)', 1.0, '대', '파손')");

            string file;
            using (FrmExcelSum frm = new FrmExcelSum())
            {
                frm.Show();
                ((ComboBox)Field(frm, "cboEnd")).SelectedIndex = 1;
                // The item is found by its text through IndexOf; once unchecked, 균열 must have no
                // header in row 10, which col is later checked for.
                CheckedListBox items = (CheckedListBox)Field(frm, "chkLbxDefect");
                items.SetItemChecked(items.Items.IndexOf("균열"), false);
                // The handler writes the workbook into Constant.OutputFolder, and the file is
                // found by the business code in its name.
                Call(frm, "btnPrintPage_Click");

                string[] files = Directory.GetFiles(Constant.OutputFolder, "*_" + biz + "_*.xlsx");
                Assert.Single(files);
                file = files[0];
            }

            try
            {
                // The finally block deletes the workbook even when an assertion fails.
                using (ExcelPackage package = new ExcelPackage(new FileInfo(file)))
                {
                    ExcelWorksheet ws = package.Workbook.Worksheets[1];
                    // Row 10 names the columns, rows 12 and 13 are the reports, then 소계 and 합계.
                    Dictionary<string, int> col = new Dictionary<string, int>();
                    // Item columns depend on which items are checked, so their positions are read
                    // from the header texts in row 10 rather than fixed; a repeated header keeps
                    // its last column.
                    for (int c = 1; c <= ws.Dimension.End.Column; c++)
                    {
                        if (ws.Cells[10, c].Value != null)
                            col[ws.Cells[10, c].Text] = c;
                    }

                    Assert.Equal("R1", ws.Cells[12, 2].Text);
                    // Columns 8 to 11 hold structural max, structural average, operational max and
                    // operational average; R1 has no operational defect, so both of those are
                    // 매우좋음.
                    Assert.Equal(new[] { "부실", "양호", "매우좋음", "매우좋음" }, new[] { ws.Cells[12, 8].Text, ws.Cells[12, 9].Text, ws.Cells[12, 10].Text, ws.Cells[12, 11].Text });
                    // The 합계 column and the two after it count defects per grade: R1's two 파손 대
                    // give 2 in the first, and its 균열 소 is not counted because the item is
                    // unchecked.
                    Assert.Equal(new[] { "2", "", "" }, new[] { ws.Cells[12, col["합계"]].Text, ws.Cells[12, col["합계"] + 1].Text, ws.Cells[12, col["합계"] + 2].Text });
                    Assert.Equal("2", ws.Cells[12, col["파손"]].Text);
                    Assert.False(col.ContainsKey("균열"));

                    Assert.Equal("R2", ws.Cells[13, 2].Text);
                    Assert.Equal(new[] { "매우좋음", "매우좋음", "좋음", "매우좋음" }, new[] { ws.Cells[13, 8].Text, ws.Cells[13, 9].Text, ws.Cells[13, 10].Text, ws.Cells[13, 11].Text });
                    // An item's header column is its 대 count and the next is 중, so R2's single 침입수
                    // 중 lands one column to the right.
                    Assert.Equal("1", ws.Cells[13, col["침입수"] + 1].Text);
                    Assert.Equal("", ws.Cells[13, col["파손"]].Text);

                    // 소계 adds each grade column over the reports: 대 2 from R1, 중 1 from R2, and 소
                    // left empty.
                    Assert.Equal("소   계", ws.Cells[14, 1].Text);
                    Assert.Equal(new[] { "2", "1", "" }, new[] { ws.Cells[14, col["합계"]].Text, ws.Cells[14, col["합계"] + 1].Text, ws.Cells[14, col["합계"] + 2].Text });
                    // 합계 folds the grades into one number, 2 + 1 = 3, while the 파손 column stays 2
                    // because only R1 has 파손.
                    Assert.Equal("합   계", ws.Cells[15, 1].Text);
                    Assert.Equal("3", ws.Cells[15, col["합계"]].Text);
                    Assert.Equal("2", ws.Cells[15, col["파손"]].Text);
                    // Row 15 is the last used row, so R3 got no row of its own.
                    Assert.Equal(15, ws.Dimension.End.Row);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
