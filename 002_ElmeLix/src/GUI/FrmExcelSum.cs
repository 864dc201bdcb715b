/*
 * Builds the input for the survey summary sheet that is exported to Excel. On load, the business
 * combo is filled from the 사업정보 table, the report-range combos from 보고서정보 (filtered by business
 * and drain type), and four checked lists from XML defect tables. Pressing the export button
 * validates the range and shows a progress form. InitPrintGVals then collects the checked defect
 * names, the distance totals and the per-report grades, and CalculateSumData counts defects per
 * report, name and grade. Member arrays are indexed by row position in m_dtRpt, so the range
 * combos and m_dtRpt must stay in step; every change of business, drain type or sort order rebinds
 * both.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Data;
using System.Data.OleDb;
using fenriza.daolib.core;
using ElmeLix.Apps;
using ElmeLix.Data;

namespace ElmeLix.GUI
{
    public partial class FrmExcelSum : Form
    {
        #region 멤버정의

        /// <summary>
        /// Holds the business rows; cboBiz binds to this table, so the combo's SelectedIndex is
        /// also a row index here.
        /// </summary>
        DataTable m_dtBiz = new DataTable();
        /// <summary>
        /// Holds the report rows for the current business and filter, in the same order as the
        /// items of cboStart and cboEnd, so a combo index is a row index in this table.
        /// </summary>
        DataTable m_dtRpt = new DataTable();

        string strTitle = "하수관거 조사 집계표";
        List<string> m_arDefectName = new List<string>();
        /// <summary>
        /// Grade values compared against the 등급 column; their order sets the last index of the
        /// count arrays.
        /// </summary>
        string[] m_arLevel = { "대", "중", "소" };

        /// <summary>
        /// Sheet size, set in InitPrintGVals from the number of checked defect names and the number
        /// of reports in range.
        /// </summary>
        int m_nTotalColCnt;
        int m_nTotalRowCnt;

        int nCurRow;
        int nCurCol;

        /// <summary>
        /// Grade strings per report, indexed by m_dtRpt row; the size m_nRptEnd + 1 leaves entries
        /// below the start index null.
        /// </summary>
        string[] m_arMaxGrade;
        string[] m_arAvgGrade;

        string[] m_arMaxGrade2;
        string[] m_arAvgGrade2;
                
        string m_strBizName;
        string m_strRptRange;
        string m_strSearchCondition;

        /// <summary>
        /// Distance sums over the chosen reports, reset at the start of each export.
        /// </summary>
        float m_nTotalDistSum = 0;
        float m_nRunDistSum = 0;
        float m_nNotRunDistSum = 0;
        int m_nCurRpt;
        int m_nRptEnd;
        int m_nRptCnt;

        /// <summary>
        /// Filled by CalculateSumData: counts per report, name and grade; per report and grade; per
        /// name and grade; per grade; per name; and the overall total.
        /// </summary>
        int[, ,] m_arSumOfRptLevel;
        int[,] m_arSumOfRptLevel2;
        int[,] m_arSumOfDefectLevel;
        int[] m_arSumOfDefectLevel2;
        int[] m_arSumOfDefect;
        int m_nSumOfDefect2;

        /// <summary>
        /// Progress form for one export; btnPrintPage_Click closes, disposes and clears it in its
        /// finally block.
        /// </summary>
        FrmPrgExcel m_frmPrgExcel = null;

        #endregion

        #region 초기화

        public FrmExcelSum()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Binds the business list before InitControls, because InitControls selects the last
        /// business and loads its reports.
        /// </summary>
        private void FrmExcelSum_Load(object sender, EventArgs e)
        {
            InitCboBiz();
            InitControls();
        }
        private void InitCboBiz()
        {
            m_dtBiz = OleGate.Instance(Common.Constant.Provider, Common.Constant.DataSource).ExecuteQueryTable("사업정보", DBHelper.dicColsString["사업정보"], "");
            cboBiz.DataSource = m_dtBiz;
            cboBiz.DisplayMember = "사업코드";
            cboBiz.ValueMember = "사업코드";
        }
        private void InitControls()
        {
            // Drain type and sort order are set before BindCboRpt runs, since it reads
            // cboDrainType.SelectedItem and cboRptSort2.SelectedIndex.
            cboDrainType.SelectedIndex = 0;
            cboRptSort2.SelectedIndex = 0;

            if (cboBiz.Items.Count > 0)
            {
                cboBiz.SelectedIndex = cboBiz.Items.Count - 1;
                this.BindCboRpt(m_dtBiz.Rows[cboBiz.SelectedIndex]["사업코드"].ToString());
            }

            // A defect name can occur more than once in each table; SelectDistinct keeps one row
            // per 이상항목 value, sorted, with that value in column 0, which the loops below add as
            // checked items.
            DataTable dtStructural = XmlData.Instance.ExecuteQueryTable("구조적내부결함");
            DataTable dtOperational = XmlData.Instance.ExecuteQueryTable("운영적내부결함");
            DataTable dtPipeState = XmlData.Instance.ExecuteQueryTable("하수관거결함상태");
            DataTable dtStructOper = XmlData.Instance.ExecuteQueryTable("구조적및운영적결함");

            //중복데이터 제거
            dtStructural = SelectDistinct(dtStructural, "이상항목");
            dtOperational = SelectDistinct(dtOperational, "이상항목");
            dtPipeState = SelectDistinct(dtPipeState, "이상항목");
            dtStructOper = SelectDistinct(dtStructOper, "이상항목");

            foreach (DataRow dr in dtStructural.Rows)
            {
                chkLbxDefect.Items.Add(dr[0], CheckState.Checked );
            }
            foreach (DataRow dr in dtOperational.Rows)
            {
                chkLbxDefect2.Items.Add(dr[0], CheckState.Checked);
            }
            foreach (DataRow dr in dtPipeState.Rows)
            {
                chkLbxDefect3.Items.Add(dr[0], CheckState.Checked);
            }
            foreach (DataRow dr in dtStructOper.Rows)
            {
                chkLbxDefect4.Items.Add(dr[0], CheckState.Checked);
            }


            cboDrainType.SelectedIndex = 0;
            cboRptSort2.SelectedIndex = 0;
        }


        private void InitPrintGVals()
        {
            // Reset so that a repeated export does not add onto the previous totals.
            m_arDefectName.Clear();
            m_nTotalDistSum = 0;
            m_nRunDistSum = 0;
            m_nNotRunDistSum = 0;

            // Checked names from all four lists are joined into one list in list order; a name
            // checked in two lists appears twice and gets its own columns each time.
            foreach (object obj in chkLbxDefect.CheckedItems)
            {
                m_arDefectName.Add(obj.ToString());
            }
            foreach (object obj in chkLbxDefect2.CheckedItems)
            {
                m_arDefectName.Add(obj.ToString());
            }
            foreach (object obj in chkLbxDefect3.CheckedItems)
            {
                m_arDefectName.Add(obj.ToString());
            }
            foreach (object obj in chkLbxDefect4.CheckedItems)
            {
                m_arDefectName.Add(obj.ToString());
            }


            // Start and end are combo indices, which equal row indices in m_dtRpt; for start 2 and
            // end 5, m_nRptCnt is 4.
            m_nCurRpt = cboStart.SelectedIndex;
            m_nRptEnd = cboEnd.SelectedIndex;
            m_nRptCnt = m_nRptEnd - m_nCurRpt + 1;

            m_arMaxGrade = new string[m_nRptEnd + 1];
            m_arAvgGrade = new string[m_nRptEnd + 1];

            m_arMaxGrade2 = new string[m_nRptEnd + 1];
            m_arAvgGrade2 = new string[m_nRptEnd + 1];


            // For each report in range, adds 연장 and 총주행거리 to the sums, loads its 이상정보 rows ordered
            // by direction, distance and picture position, and has FrmPrintCom.GetDefectGrade
            // write the four grade strings at that report's index.
            for (int i = m_nCurRpt; i <= m_nRptEnd; i++)
            {
                m_nTotalDistSum += ConvertDB.ToSingle(m_dtRpt.Rows[i]["연장"]);
                m_nRunDistSum += ConvertDB.ToSingle(m_dtRpt.Rows[i]["총주행거리"]);
                // Recomputed from the running totals on every pass, so after the loop it equals
                // total length minus total driven distance; for example, 120 and 95 give 25.
                m_nNotRunDistSum = m_nTotalDistSum - m_nRunDistSum;

                // Single quotes in the report number are doubled so the value stays inside the SQL
                // string literal.
                string strFilter = "WHERE 보고서번호='" + m_dtRpt.Rows[i]["보고서번호"].ToString().Replace("'", "''") + "'" + " ORDER BY [주행방향] ASC, [거리] ASC, [이상그림위치] ASC";
                DataTable dt = OleGate.Instance(Common.Constant.Provider, Common.Constant.DataSource).ExecuteQueryTable("이상정보", DBHelper.dicColsString["이상정보"], strFilter,1);

                FrmPrintCom.GetDefectGrade(m_dtRpt.Rows[i], dt, out m_arMaxGrade[i], out m_arAvgGrade[i], out m_arMaxGrade2[i], out m_arAvgGrade2[i]);
            }

            m_strBizName = m_dtBiz.Rows[cboBiz.SelectedIndex]["사업명"].ToString();
            m_strRptRange = cboStart.SelectedItem.ToString() + "~" + cboEnd.SelectedItem.ToString();
            // Eleven fixed columns, plus three for each checked name and one further group of
            // three; 4 names give 11 + 5 × 3 = 26. Rows are 13 fixed plus one per report, so 4
            // reports give 17.
            m_nTotalColCnt = 11 + (1 + m_arDefectName.Count) * 3;
            m_nTotalRowCnt = 13 + m_nRptCnt;
            m_frmPrgExcel.UpdatePrg(Common.ResStrTxt.PrgMsgExcel1, 10);

            // Must run after the range fields are set, since it loops from m_nCurRpt to m_nRptEnd.
            CalculateSumData();
        }

        /// <summary>
        /// Reloads m_dtRpt and both range combos for the given business code. A drain-type
        /// condition is added unless 전체 is selected, and rows are ordered by the chosen sort, with
        /// the report number as tie-breaker.
        /// </summary>
        private void BindCboRpt(string FKCode)
        {
            cboStart.Items.Clear();
            cboStart.Text = "";
            cboEnd.Items.Clear();
            cboEnd.Text = "";
            string strFilter = "WHERE 사업코드='" + FKCode.Replace("'", "''") + "'";
            if (cboDrainType.SelectedItem.ToString() != "전체")
            {
                strFilter += " AND 배수방식='" + cboDrainType.SelectedItem.ToString().Replace("'", "''") + "'";
            }
            strFilter += " ORDER BY ";

            // Index 0 orders by report number only; indices 1 to 4 put the district, date, area or
            // 시군구 column first.
            if (cboRptSort2.SelectedIndex == 0)
            {
                strFilter += "보고서번호 ASC";
            }
            if (cboRptSort2.SelectedIndex == 1)
            {
                strFilter += "배수분구 ASC, 보고서번호 ASC";
            }
            else if (cboRptSort2.SelectedIndex == 2)
            {
                strFilter += "조사일자 ASC, 보고서번호 ASC";
            }
            else if (cboRptSort2.SelectedIndex == 3)
            {
                strFilter += "배수구역 ASC, 보고서번호 ASC";
            }
            else if (cboRptSort2.SelectedIndex == 4)
            {
                strFilter += "시군구 ASC, 보고서번호 ASC";
            }


            m_dtRpt = OleGate.Instance(Common.Constant.Provider, Common.Constant.DataSource).ExecuteQueryTable("보고서정보", DBHelper.dicColsString["보고서정보"], strFilter, 1);
            // With no rows, both combos stay cleared with nothing selected, and CheckPrintOption
            // then refuses to export.
            if (m_dtRpt.Rows.Count < 1) return;

            foreach (DataRow dr in m_dtRpt.Rows)
            {
                cboStart.Items.Add(dr["보고서번호"]);
            }
            foreach (DataRow dr in m_dtRpt.Rows)
            {
                cboEnd.Items.Add(dr["보고서번호"]);
            }
            // The full range, first report through last, is selected by default.
            cboStart.SelectedIndex = 0;
            cboEnd.SelectedIndex = cboEnd.Items.Count - 1;

        }

        /// <summary>
        /// Returns false with a warning when either end is unset or the start comes after the end;
        /// equal indices are allowed and export a single report.
        /// </summary>
        private bool CheckPrintOption()
        {
            if (cboStart.SelectedIndex == -1 || cboEnd.SelectedIndex == -1)
            {
                MessageBox.Show("출력할 시작보고서와 끝보고서를 설정하셔야 합니다.", "확인", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
			
            if (cboStart.SelectedIndex > cboEnd.SelectedIndex)
            {
                MessageBox.Show("끝보고서 순서는 시작보고서 순서보다 크거나 같아야 합니다.", "확인", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

        #endregion

        #region 엑셀출력
        /// <summary>
        /// Export entry point: validates the range, shows the progress form, fills the totals, then
        /// calls ExcelOut.
        /// </summary>
        private void btnPrintPage_Click(object sender, EventArgs e)
        {
            if (!CheckPrintOption()) return;
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                // Returns without starting a second export while a progress form is still
                // referenced.
                if (m_frmPrgExcel != null) return;

                m_frmPrgExcel = new FrmPrgExcel();
                m_frmPrgExcel.InitControls(FrmPrgExcel.enPrgStyle.Blocks, Common.ResStrTxt.PrgMsgExcel0, 100);
                m_frmPrgExcel.Show();

                InitPrintGVals();
                ExcelOut();
            }
            catch (Exception ex)
            {
                // On any failure the progress form is closed and the message is shown; finally
                // then finds null and skips its own cleanup.
                if (m_frmPrgExcel != null)
                {
                    m_frmPrgExcel.Close();
                    m_frmPrgExcel.Dispose();
                }
                m_frmPrgExcel = null;

                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Restores the cursor and closes the progress form when the export finishes
                // normally.
                Cursor.Current = Cursors.Default;

                if (m_frmPrgExcel != null)
                {
                    m_frmPrgExcel.Close();
                    m_frmPrgExcel.Dispose();
                }
                m_frmPrgExcel = null;
            }
        }

        /// <summary>
        /// Opens one OLE DB connection and runs one COUNT query per report in range, checked name
        /// and grade; 3 reports and 4 names give 3 × 4 × 3 = 36 queries.
        /// </summary>
        private void CalculateSumData()
        {
            OleDbConnection conn = new OleDbConnection(ConnString(Common.Constant.DataSource));
            conn.Open();

            // Reallocated on each export so every count starts at zero; the report dimension
            // covers all rows of m_dtRpt, though only indices in the chosen range are filled.
            m_arSumOfRptLevel = new int[m_dtRpt.Rows.Count, m_arDefectName.Count, m_arLevel.Length];
            m_arSumOfRptLevel2 = new int[m_dtRpt.Rows.Count, m_arLevel.Length];
            m_arSumOfDefectLevel = new int[m_arDefectName.Count, m_arLevel.Length];
            m_arSumOfDefectLevel2 = new int[m_arLevel.Length];
            m_arSumOfDefect = new int[m_arDefectName.Count];
            m_nSumOfDefect2 = 0;


            try
            {
                OleDbCommand cmd;

                int nCnt;
                for (int rpt = m_nCurRpt; rpt <= m_nRptEnd; rpt++)
                {
                    for (int nameIdx = 0; nameIdx < m_arDefectName.Count; nameIdx++)
                    {
                        for (int levelIdx = 0; levelIdx < m_arLevel.Length; levelIdx++)
                        {

                            StringBuilder sSQL = new StringBuilder(128);
                            sSQL.Append("SELECT COUNT(*) FROM ");
                            sSQL.Append("이상정보");
                            // Positional ? markers: OLE DB binds parameters by the order they are
                            // added, not by name, so the AddWithValue calls must follow the same
                            // order.
                            sSQL.Append(" WHERE 보고서번호=?");
                            sSQL.Append(" AND 이상항목=?");
                            sSQL.Append(" AND 등급=?");

                            cmd = new OleDbCommand(sSQL.ToString(), conn);
                            cmd.Parameters.AddWithValue("@보고서번호", m_dtRpt.Rows[rpt]["보고서번호"].ToString());
                            cmd.Parameters.AddWithValue("@이상항목", m_arDefectName[nameIdx]);
                            cmd.Parameters.AddWithValue("@등급", m_arLevel[levelIdx]);
                            nCnt = (int)cmd.ExecuteScalar();

                            // Each count fills the cell for this report, name and grade and is
                            // added to every rollup, so a name's total equals the sum over its
                            // three grades.
                            m_arSumOfRptLevel[rpt, nameIdx, levelIdx] = nCnt;
                            m_arSumOfRptLevel2[rpt, levelIdx] += nCnt;
                            m_arSumOfDefectLevel[nameIdx, levelIdx] += nCnt;
                            m_arSumOfDefectLevel2[levelIdx] += nCnt;

                            m_arSumOfDefect[nameIdx] += nCnt;
                            m_nSumOfDefect2 += nCnt;
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                // Closes the connection whether or not a query threw; the catch above rethrows the
                // error unchanged to btnPrintPage_Click.
                if (conn != null)
                {
                    if (conn.State != ConnectionState.Closed)
                        conn.Close();
                    conn = null;
                }
            }

        }
        #endregion

        #region 유틸리티
        private string ConnString(string sDatasource)
        {
            // Produces "Provider=...;Data Source=..." from the shared provider and the given
            // source path.
            StringBuilder sb = new StringBuilder(100);
            sb.Append("Provider=");
            sb.Append(Common.Constant.Provider);
            sb.Append(";Data Source=");
            sb.Append(sDatasource);
         
            return sb.ToString();
        }
        #endregion

        #region 이벤트컨트롤
        private void tsbExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cboBiz_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Changing the business, drain type or sort order rebinds the report combos, which
            // resets the range to the first through last report.
            this.BindCboRpt(m_dtBiz.Rows[cboBiz.SelectedIndex]["사업코드"].ToString());
        }

        private void cboDrainType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.BindCboRpt(m_dtBiz.Rows[cboBiz.SelectedIndex]["사업코드"].ToString());
        }
        private void cboRptSort2_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.BindCboRpt(m_dtBiz.Rows[cboBiz.SelectedIndex]["사업코드"].ToString());

        }

        private void tsmiHelpSite_Click(object sender, EventArgs e)
        {
            Utility.NavigateURL("http://www.sewerhelp.example/help/PrintSumExcel.html");
        }
        #endregion

        private void chkDefectAll_CheckedChanged(object sender, EventArgs e)
        {
            // Sets every item in the first list to the state of its select-all box; the next two
            // handlers do the same for the second and third lists.
            for (int i = 0; i < chkLbxDefect.Items.Count; i++)
            {
                chkLbxDefect.SetItemChecked(i, chkDefectAll.Checked);
            }
        }
        private void chkDefectAll2_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < chkLbxDefect2.Items.Count; i++)
            {
                chkLbxDefect2.SetItemChecked(i, chkDefectAll2.Checked);
            }
        }

        private void chkDefectAll3_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < chkLbxDefect3.Items.Count; i++)
            {
                chkLbxDefect3.SetItemChecked(i, chkDefectAll3.Checked);
            }
        }

        #region 중복데이터 제거
        //중복데이터 제거
        public DataTable SelectDistinct(DataTable SourceTable, string FieldName)
        {
            // Returns a one-column table holding each distinct value of FieldName once. Source
            // rows are sorted on that field by Select, so equal values sit together and a row is
            // added only when the value differs from the previous one; for example, A, B, A sorts
            // to A, A, B and yields A, B.
            DataTable dt = new DataTable(SourceTable.TableName);
            dt.Columns.Add(FieldName, SourceTable.Columns[FieldName].DataType);

            object LastValue = null;
            foreach (DataRow dr in SourceTable.Select("", FieldName))
            {
                if (LastValue == null || !(ColumnEqual(LastValue, dr[FieldName])))
                {
                    LastValue = dr[FieldName];
                    dt.Rows.Add(new object[] { LastValue });
                }
            }
            return dt;
        }

        private bool ColumnEqual(object A, object B)
        {
            // Two DBNull values count as equal and DBNull against a value as unequal; any other
            // pair is compared with Equals.
            if ((A == DBNull.Value && B == DBNull.Value)) //  both are DBNull.Value
                return true;
            if ((A == DBNull.Value || B == DBNull.Value)) //  only one is DBNull.Value
                return false;
            return (A.Equals(B));  // value type standard comparison
        }
        #endregion
    }
}
