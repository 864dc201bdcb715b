/*
 * Moves project data between a local OLE DB database (Constant.Provider and Constant.DataSource)
 * and the user's MySQL database on Constant.DBServerIP. The left half shows local 사업정보 codes in
 * cboCurBiz and their 보고서정보 rows in m_dgvCurRpt, and the right half shows the same for the server.
 * Load binds only the local side; the server side stays empty until btnConnect_Click opens the
 * shared MySqlGate and binds cboOutBiz, and closing the form disposes that gate. Export and import
 * copy the selected reports with their 이상정보 rows inside one transaction on the target side. They
 * open their own connections rather than using the gate. GetCreateDBQuery builds the server
 * schema, and its cascading keys make the delete links remove child rows.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Data.OleDb;
using fenriza.daolib.core;
using MySql.Data.MySqlClient;

namespace ElmeLix.GUI
{
    using ElmeLix.Apps;
    using ElmeLix.Common;
    using ElmeLix.Control;
    using ElmeLix.Net;

    public partial class FrmManageRptNet : Form
    {
        /// <summary>
        /// Grid for local reports, filled from the OLE DB source and hosted in panel1; its selected
        /// rows drive ExportProj.
        /// </summary>
        private XDataGrid m_dgvCurRpt;
        /// <summary>
        /// Grid for server reports, filled through MySqlGate and hosted in panel2; its selected
        /// rows drive ImportProj and lnkDelOutRpt_LinkClicked.
        /// </summary>
        private XDataGrid m_dgvOutRpt;

        public FrmManageRptNet()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both grids must exist before BindCboCurBiz, because binding selects a code and rebinds
        /// m_dgvCurRpt at once. The server combo is left unbound here.
        /// </summary>
        private void FrmManageRptNet_Load(object sender, EventArgs e)
        {
            InitDgvCurRpt();
            InitDgvOutRpt();

            BindCboCurBiz();

            txtCurProj.Text = Constant.DataSource;
            txtDBName.Text = NetClient.Instance.UserDB;
        }

        private void InitDgvCurRpt()
        {
            // The first query asks for an empty business code. Selecting a code in cboCurBiz
            // replaces the grid's source with that code's reports.
            string strCond = "WHERE 사업코드=''";
            // Same setup as InitDgvOutRpt except for DataSourceType.OLE, which points this grid at
            // the local database.
            m_dgvCurRpt = new XDataGrid("보고서정보", DBHelper.dicColsString["보고서정보"], strCond, 1, "", false, true, false, XDataGrid.DataSourceType.OLE);
            m_dgvCurRpt.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("돋움", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_dgvCurRpt.DefaultCellStyle.Font = new System.Drawing.Font("돋움", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            // Every column is made read-only, so the grid serves only to pick rows to copy, select
            // or delete.
            m_dgvCurRpt.AddUserControlColumns();
            m_dgvCurRpt.SetAllColReadOnly();
            panel1.Controls.Add(m_dgvCurRpt);
        }

        private void InitDgvOutRpt()
        {
            string strCond = "WHERE 사업코드=''";
            // DataSourceType.MySQL makes this grid read through the server connection, which
            // exists only after btnConnect_Click.
            m_dgvOutRpt = new XDataGrid("보고서정보", DBHelper.dicColsString["보고서정보"], strCond, 1, "", false, true, false, XDataGrid.DataSourceType.MySQL);
            m_dgvOutRpt.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("돋움", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_dgvOutRpt.DefaultCellStyle.Font = new System.Drawing.Font("돋움", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            m_dgvOutRpt.AddUserControlColumns();
            m_dgvOutRpt.SetAllColReadOnly();
            panel2.Controls.Add(m_dgvOutRpt);
        }

        private void BindCboCurBiz()
        {
            // Loads every local 사업정보 row. The DataTable stays as DataSource, and ExportProj later
            // filters it to get the business row it inserts on the server.
            cboCurBiz.DataSource = OleGate.Instance(Constant.Provider, Constant.DataSource).ExecuteQueryTable("사업정보", DBHelper.dicColsString["사업정보"], "", 0, "");
            cboCurBiz.DisplayMember = "사업코드";
            cboCurBiz.ValueMember = "사업코드";

            // With at least one code, the last row is selected and the handler is called directly.
            // This rebinds the grid even if setting the index raises no change event. With no
            // codes, the grid keeps its current source.
            if (cboCurBiz.Items.Count > 0)
            {
                cboCurBiz.SelectedIndex = cboCurBiz.Items.Count - 1;
                cboCurBiz_SelectedIndexChanged(null, null);
            }
        }

        private void BindCboOutBiz()
        {
            // Reads through the shared MySqlGate opened by btnConnect_Click. A null table counts
            // as a failed connection and leaves the combo's previous contents in place.
            DataTable dt = MySqlGate.Instance.ExecuteQueryTable("사업정보", DBHelper.dicColsString["사업정보"], "", 0, "");
            if (dt == null)
            {
                MessageBox.Show("연결에 실패했습니다.");
                return;
            }

            cboOutBiz.DataSource = dt;
            cboOutBiz.DisplayMember = "사업코드";
            cboOutBiz.ValueMember = "사업코드";

            if (cboOutBiz.Items.Count > 0)
            {
                cboOutBiz.SelectedIndex = cboOutBiz.Items.Count - 1;
                cboOutBiz_SelectedIndexChanged(null, null);
            }
        }

        private void BindDgvCurRptByFKCode(string FKCode)
        {
            // Single quotes are doubled for the OLE DB literal, and null becomes empty. For
            // example, A'1 gives WHERE 사업코드='A''1'.
            string cond = "WHERE 사업코드='" + (FKCode ?? string.Empty).Replace("'", "''") + "'";
            m_dgvCurRpt.DataSource = OleGate.Instance(Constant.Provider, Constant.DataSource).ExecuteQueryTable("보고서정보", DBHelper.dicColsString["보고서정보"], cond, 1, "").DefaultView;
        }

        private void BindDgvOutRptByFKCode(string FKCode)
        {
            // MySQL-style escaping: backslashes are doubled before quotes get a backslash. Done
            // the other way round, the backslash added for a quote would itself be doubled. For
            // example, A'1 gives WHERE 사업코드='A\'1'.
            string cond = "WHERE 사업코드='" + (FKCode ?? string.Empty).Replace("\\", "\\\\").Replace("'", "\\'") + "'";
            m_dgvOutRpt.DataSource = MySqlGate.Instance.ExecuteQueryTable("보고서정보", DBHelper.dicColsString["보고서정보"], cond, 1, "").DefaultView;
        }

        private void cboCurBiz_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Convert.ToString turns a null SelectedValue into an empty string, so an unselected
            // combo shows reports with an empty business code.
            BindDgvCurRptByFKCode(Convert.ToString(cboCurBiz.SelectedValue));
        }

        private void cboOutBiz_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindDgvOutRptByFKCode(Convert.ToString(cboOutBiz.SelectedValue));
        }

        /// <summary>
        /// Copies the selected local reports to the server in one MySQL transaction. Any exception
        /// rolls the transaction back and is rethrown to btnExport_Click, which shows its message.
        /// </summary>
        private void ExportProj()
        {
            // One step per selected report. With 5 rows, Maximum is 4, and selecting all five
            // calls PerformStep five times; ProgressBar stops at Maximum. btnExport_Click ensures
            // at least one row is selected, so Maximum is never below 0.
            prgWork.Maximum = m_dgvCurRpt.Rows.Count - 1;
            prgWork.Step = 1;
            prgWork.Value = 0;


            string curConn = OleMgr.Instance.CreateDBConnString(Constant.Provider, Constant.DataSource);

            OleDbConnection curOConn = null;
            OleDbCommand curOCmd = null;
            OleDbCommand curOCmdChild = null;
            OleDbDataReader curOReader = null;
            OleDbDataReader curOReaderChild = null;

            // Both MySQL connections below use this one connection string, built for port 3306 and
            // the user's database.
            string outConn = MySqlAdmin.Instance.CreateDBConnString(Constant.DBServerIP, "3306", NetClient.Instance.UserDB, "root", "DB_PASSWORD_PLACEHOLDER");

            MySqlConnection outMConn1 = null;
            MySqlConnection outMConn2 = null;
            MySqlCommand outMCmd1 = null;
            MySqlCommand outMCmd2 = null;
            MySqlCommand outMCmd3 = null;

            MySqlTransaction outMTrans = null;

            try
            {
                // connect
                curOConn = new OleDbConnection(curConn);
                // outMConn1 carries the transaction and every insert. outMConn2 runs only the
                // existence counts, which stay outside the transaction.
                outMConn1 = new MySqlConnection(outConn);
                outMConn2 = new MySqlConnection(outConn);
                curOConn.Open();
                outMConn1.Open();
                outMConn2.Open();

                // begin transaction
                outMTrans = outMConn1.BeginTransaction();



                // insert 사업정보
                MySqlCommand cmd = new MySqlCommand(DBHelper.dicCountQuery["사업정보"], outMConn2);
                // cboCurBiz.SelectedValue is non-null here because btnExport_Click already
                // required a selected index.
                DBHelper.GetCmdParams("사업정보", "사업코드", cboCurBiz.SelectedValue.ToString(), cmd);

                // The business row is inserted only when the server lacks it. The server's
                // FK_BIZCODE requires it to exist before any of its reports are inserted.
                if (Convert.ToInt32(cmd.ExecuteScalar()) == 0)
                {
                    outMCmd1 = new MySqlCommand(DBHelper.dicInsertQuery["사업정보"], outMConn1);
                    outMCmd1.Transaction = outMTrans;
                    DataView dv = new DataView((DataTable)cboCurBiz.DataSource);
                    // The DataView filter doubles quotes, as its expression syntax requires. dv[0]
                    // exists because the value came from this same table.
                    dv.RowFilter = "사업코드='" + cboCurBiz.SelectedValue.ToString().Replace("'", "''") + "'";
                    DBHelper.GetCmdParams("사업정보", dv[0], outMCmd1);
                    outMCmd1.ExecuteNonQuery();
                }

                // insert 보고서정보
                foreach (DataGridViewRow dgvrow in m_dgvCurRpt.SelectedRows)
                {
                    if (dgvrow.Selected)
                    {
                        curOCmd = new OleDbCommand(DBHelper.dicSelectQuery["보고서정보"], curOConn);
                        DBHelper.GetCmdParams("보고서정보", "보고서번호", dgvrow.Cells["보고서번호"].Value, curOCmd);
                        curOReader = curOCmd.ExecuteReader();
                        // If the report number is no longer in the local database, nothing is
                        // inserted, but the progress bar still steps.
                        if (curOReader.Read())
                        {
                            cmd = new MySqlCommand(DBHelper.dicCountQuery["보고서정보"], outMConn2);
                            DBHelper.GetCmdParams("보고서정보", "보고서번호", curOReader["보고서번호"], cmd);

                            // A report already on the server is skipped with a warning, together
                            // with its 이상정보 rows. The remaining reports are still copied and
                            // committed.
                            if (Convert.ToInt32(cmd.ExecuteScalar()) == 0)
                            {
                                outMCmd2 = new MySqlCommand(DBHelper.dicInsertQuery["보고서정보"], outMConn1);
                                outMCmd2.Transaction = outMTrans;
                                DBHelper.GetCmdParams("보고서정보", curOReader, outMCmd2);
                                outMCmd2.ExecuteNonQuery();

                                // Child rows are inserted after their parent on the transaction's
                                // connection, so FK_REPORTNO finds the parent that was inserted
                                // but not yet committed.
                                curOCmdChild = new OleDbCommand(DBHelper.dicSelectQueryAll["이상정보"] + " WHERE 보고서번호=@보고서번호", curOConn);
                                DBHelper.GetCmdParams("이상정보", "보고서번호", curOReader["보고서번호"], curOCmdChild);
                                curOReaderChild = curOCmdChild.ExecuteReader();
                                while (curOReaderChild.Read())
                                {
                                    outMCmd3 = new MySqlCommand(DBHelper.dicInsertQuery["이상정보"], outMConn1);
                                    outMCmd3.Transaction = outMTrans;
                                    DBHelper.GetCmdParams("이상정보", curOReaderChild, outMCmd3);
                                    outMCmd3.ExecuteNonQuery();
                                }
                                curOReaderChild.Close();
                            }
                            else
                            {
                                MessageBox.Show("같은 이름의 보고서가 존재합니다.\r\n기존 보고서를 삭제하셔야 합니다.", "경고", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        curOReader.Close();
                        prgWork.PerformStep();
                        // Pauses 10 ms per report, so 100 selected reports add about one second.
                        Thread.Sleep(10);
                    }
                }

                // Nothing inserted in this run is kept unless the loop completes and this commit
                // succeeds.
                outMTrans.Commit();
            }
            catch
            {
                // The transaction is null when opening a connection failed, so in that case there
                // is nothing to roll back.
                if (outMTrans != null)
                {
                    outMTrans.Rollback();
                }
                throw;
            }
            finally
            {
                // Readers are closed before their connections. Each object is checked for null
                // because the failure may have happened before it was created.
                if (curOReader != null)
                {
                    if (!curOReader.IsClosed)
                        curOReader.Close();

                    curOReader = null;
                }

                if (curOReaderChild != null)
                {
                    if (!curOReaderChild.IsClosed)
                        curOReaderChild.Close();

                    curOReaderChild = null;
                }

                if (curOConn != null)
                {
                    if (curOConn.State != ConnectionState.Closed)
                        curOConn.Close();

                    curOConn = null;
                }

                if (outMConn1 != null)
                {
                    if (outMConn1.State != ConnectionState.Closed)
                        outMConn1.Close();

                    outMConn1 = null;
                }

                if (outMConn2 != null)
                {
                    if (outMConn2.State != ConnectionState.Closed)
                        outMConn2.Close();

                    outMConn2 = null;
                }
            }
        }

        /// <summary>
        /// Mirror of ExportProj: reads from the server and writes to the local database in one
        /// OleDb transaction on curOConn1, with existence counts run on curOConn2. The parent
        /// reader stays open on outMConn1 while child rows are read, so the children use outMConn2,
        /// since a MySqlConnection serves one open reader at a time.
        /// </summary>
        private void ImportProj()
        {
            // Same step count as in ExportProj. btnMerge_Click ensures at least one server row is
            // selected.
            prgWork.Maximum = m_dgvOutRpt.Rows.Count - 1;
            prgWork.Step = 1;
            prgWork.Value = 0;


            string outConn = MySqlAdmin.Instance.CreateDBConnString(Constant.DBServerIP, "3306", NetClient.Instance.UserDB, "root", "DB_PASSWORD_PLACEHOLDER");

            MySqlConnection outMConn1 = null;
            MySqlConnection outMConn2 = null;
            MySqlCommand outMCmd1 = null;
            MySqlCommand outMCmd2 = null;
            MySqlDataReader outMReader1 = null;
            MySqlDataReader outMReader2 = null;

            string curConn = OleMgr.Instance.CreateDBConnString(Constant.Provider, Constant.DataSource);
            OleDbConnection curOConn1 = null;
            OleDbCommand curOCmd1 = null;
            OleDbCommand curOCmd2 = null;
            OleDbCommand curOCmd3 = null;

            OleDbConnection curOConn2 = null;
            OleDbCommand curOCmd4 = null;

            OleDbTransaction curOTrans = null;

            try
            {
                // connect
                outMConn1 = new MySqlConnection(outConn);
                outMConn2 = new MySqlConnection(outConn);
                curOConn1 = new OleDbConnection(curConn);
                curOConn2 = new OleDbConnection(curConn);
                outMConn1.Open();
                outMConn2.Open();
                curOConn1.Open();
                curOConn2.Open();
                
                // begin transaction
                curOTrans = curOConn1.BeginTransaction();


                // insert 사업정보
                curOCmd4 = new OleDbCommand(DBHelper.dicCountQuery["사업정보"], curOConn2);
                // btnMerge_Click has already required a selected server code, so SelectedValue is
                // non-null.
                DBHelper.GetCmdParams("사업정보", "사업코드", cboOutBiz.SelectedValue.ToString(), curOCmd4);

                if (Convert.ToInt32(curOCmd4.ExecuteScalar()) == 0)
                {
                    curOCmd1 = new OleDbCommand(DBHelper.dicInsertQuery["사업정보"], curOConn1);
                    curOCmd1.Transaction = curOTrans;
                    // The business row comes from the server DataTable bound to cboOutBiz and is
                    // filtered by code in the same way as in ExportProj.
                    DataView dv = new DataView((DataTable)cboOutBiz.DataSource);
                    dv.RowFilter = "사업코드='" + cboOutBiz.SelectedValue.ToString().Replace("'", "''") + "'";
                    DBHelper.GetCmdParams("사업정보", dv[0], curOCmd1);
                    curOCmd1.ExecuteNonQuery();
                }


                // insert 보고서정보
                foreach (DataGridViewRow dgvrow in m_dgvOutRpt.SelectedRows)
                {
                    if (dgvrow.Selected)
                    {
                        // outMReader1 stays open on outMConn1 until after the child rows are
                        // copied, so the child query cannot use this connection.
                        outMCmd1 = new MySqlCommand(DBHelper.dicSelectQuery["보고서정보"], outMConn1);
                        DBHelper.GetCmdParams("보고서정보", "보고서번호", dgvrow.Cells["보고서번호"].Value, outMCmd1);
                        outMReader1 = outMCmd1.ExecuteReader();
                        if (outMReader1.Read())
                        {
                            curOCmd4 = new OleDbCommand(DBHelper.dicCountQuery["보고서정보"], curOConn2);
                            DBHelper.GetCmdParams("보고서정보", "보고서번호", outMReader1["보고서번호"], curOCmd4);

                            // A report already in the local database is skipped with a warning.
                            // The other selected reports still go through.
                            if (Convert.ToInt32(curOCmd4.ExecuteScalar()) == 0)
                            {
                                curOCmd2 = new OleDbCommand(DBHelper.dicInsertQuery["보고서정보"], curOConn1);
                                curOCmd2.Transaction = curOTrans;
                                DBHelper.GetCmdParams("보고서정보", outMReader1, curOCmd2);
                                curOCmd2.ExecuteNonQuery();

                                // Child rows are read on the second MySQL connection because
                                // outMReader1 still holds outMConn1.
                                outMCmd2 = new MySqlCommand(DBHelper.dicSelectQueryAll["이상정보"] + " WHERE 보고서번호=@보고서번호", outMConn2);
                                DBHelper.GetCmdParams("이상정보", "보고서번호", outMReader1["보고서번호"], outMCmd2);
                                outMReader2 = outMCmd2.ExecuteReader();
                                while (outMReader2.Read())
                                {
                                    curOCmd3 = new OleDbCommand(DBHelper.dicInsertQuery["이상정보"], curOConn1);
                                    curOCmd3.Transaction = curOTrans;
                                    DBHelper.GetCmdParams("이상정보", outMReader2, curOCmd3);
                                    curOCmd3.ExecuteNonQuery();
                                }
                                outMReader2.Close();
                            }
                            else
                            {
                                MessageBox.Show("같은 이름의 보고서가 존재합니다.\r\n기존 보고서를 삭제하셔야 합니다.", "경고", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        outMReader1.Close();
                        prgWork.PerformStep();
                        Thread.Sleep(10);
                    }
                }

                // Local inserts from this run persist only through this commit. An exception
                // before it rolls all of them back in the catch below.
                curOTrans.Commit();
            }
            catch
            {
                if (curOTrans != null)
                {
                    curOTrans.Rollback();
                }
                throw;
            }
            finally
            {
                if (outMReader1 != null)
                {
                    if (!outMReader1.IsClosed)
                        outMReader1.Close();

                    outMReader1 = null;
                }

                if (outMReader2 != null)
                {
                    if (!outMReader2.IsClosed)
                        outMReader2.Close();

                    outMReader2 = null;
                }

                if (outMConn1 != null)
                {
                    if (outMConn1.State != ConnectionState.Closed)
                        outMConn1.Close();

                    outMConn1 = null;
                }

                if (outMConn2 != null)
                {
                    if (outMConn2.State != ConnectionState.Closed)
                        outMConn2.Close();

                    outMConn2 = null;
                }

                if (curOConn1 != null)
                {
                    if (curOConn1.State != ConnectionState.Closed)
                        curOConn1.Close();

                    curOConn1 = null;
                }

                if (curOConn2 != null)
                {
                    if (curOConn2.State != ConnectionState.Closed)
                        curOConn2.Close();

                    curOConn2 = null;
                }
            }
        }

        /// <summary>
        /// Checks that a user database is named and exists on the server, then opens the shared
        /// MySqlGate. Only then can BindCboOutBiz and the server grid read.
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            if (NetClient.Instance.UserDB.Length <= 0)
            {
                MessageBox.Show("선택된 Database가 없습니다.");
                return;
            }

            if (!DBHelper.IsDBExist(NetClient.Instance.UserDB))
            {
                MessageBox.Show("회원DB가 존재하지 않습니다.");
                return;
            }

            MySqlGate.Instance.Open(Constant.DBServerIP, "3306", NetClient.Instance.UserDB, "root", "DB_PASSWORD_PLACEHOLDER");
            // A null DBConn after Open is treated as a failed connection, and the server combo is
            // left unbound.
            if (MySqlGate.Instance.DBConn != null)
            {
                MessageBox.Show("접속 되었습니다.");
            }
            else
            {
                MessageBox.Show("연결에 실패했습니다.");
                return;
            }

            BindCboOutBiz();
        }

        /// <summary>
        /// Guards run in order: a local code, at least one selected report, then a user database.
        /// Exceptions from ExportProj are shown as a message box.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            if (cboCurBiz.SelectedIndex < 0)
            {
                MessageBox.Show("선택된 사업정보가 없습니다.");
                return;
            }
            if (m_dgvCurRpt.SelectedRows.Count == 0)
            {
                MessageBox.Show("선택된 보고서가 없습니다.");
                return;
            }

            // The server connection string is built from UserDB, so export stops if no database is
            // named.
            if (NetClient.Instance.UserDB.Length <= 0)
            {
                MessageBox.Show("선택된 프로젝트파일이 없습니다. 새로생성하거나 선택해주세요.");
                return;
            }

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                ExportProj();
                // Rebinding reselects the last code, so FindStringExact moves the selection to the
                // exported code. It returns -1 when nothing matches, which clears the selection.
                BindCboOutBiz();

                cboOutBiz.SelectedIndex = cboOutBiz.FindStringExact(cboCurBiz.SelectedValue.ToString());

                MessageBox.Show("내보내기 작업 완료.");
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// A server code can be selected only after btnConnect_Click has bound cboOutBiz, so that
        /// check also means a user database was chosen.
        /// </summary>
        private void btnMerge_Click(object sender, EventArgs e)
        {
            if (cboOutBiz.SelectedIndex < 0)
            {
                MessageBox.Show("선택된 사업정보가 없습니다.");
                return;
            }
            if (m_dgvOutRpt.SelectedRows.Count == 0)
            {
                MessageBox.Show("선택된 보고서가 없습니다.");
                return;
            }

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                ImportProj();
                // Rebinding loads codes inserted by the import and selects the last one. The line
                // below then moves the selection to the imported code.
                BindCboCurBiz();

                // Same as after an export, applied to the local combo.
                cboCurBiz.SelectedIndex = cboCurBiz.FindStringExact(cboOutBiz.SelectedValue.ToString());

                MessageBox.Show("합치기 작업 완료.");
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Selects everything in the local grid before an export.
        /// </summary>
        private void lnkSelAllCurRpt_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            m_dgvCurRpt.SelectAll();
        }

        /// <summary>
        /// Selects everything in the server grid before a merge or a report delete.
        /// </summary>
        private void lnkSelAllOutRpt_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            m_dgvOutRpt.SelectAll();
        }

        /// <summary>
        /// Deletes the selected business code on the server after a Yes answer. In the schema from
        /// GetCreateDBQuery, ON DELETE CASCADE also removes its 보고서정보 rows and, through them, their
        /// 이상정보 rows. The combo is rebound whether the delete succeeded or not.
        /// </summary>
        private void lnkDelOutBiz_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (MessageBox.Show("정말로 삭제하시겠습니까?\r\n\r\n종속된 하위정보도 함께 삭제되며 삭제된 정보는\r\n복구할 수 없습니다. 미리 백업하시기 바랍니다.", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                string outConn = MySqlAdmin.Instance.CreateDBConnString(Constant.DBServerIP, "3306", NetClient.Instance.UserDB, "root", "DB_PASSWORD_PLACEHOLDER");

                MySqlConnection outMConn1 = null;
                MySqlCommand outMCmd1 = null;

                try
                {
                    // connect
                    outMConn1 = new MySqlConnection(outConn);

                    outMCmd1 = new MySqlCommand(DBHelper.dicDeleteQuery["사업정보"], outMConn1);
                    // If no server code is selected, ToString on the null SelectedValue throws
                    // inside the try, and the message is shown.
                    DBHelper.GetCmdParams("사업정보", "사업코드", cboOutBiz.SelectedValue.ToString(), outMCmd1);
                    outMConn1.Open();
                    outMCmd1.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                finally
                {
                    if (outMConn1 != null)
                    {
                        if (outMConn1.State != ConnectionState.Closed)
                            outMConn1.Close();

                        outMConn1 = null;
                    }
                }

                BindCboOutBiz();
            }
        }

        private void lnkDelOutRpt_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Each selected report is deleted on its own connection with no transaction and no
            // confirmation. A failure on one row shows its message and the loop moves on.
            // FK_REPORTNO cascades each delete to that report's 이상정보 rows.
            foreach (DataGridViewRow row in m_dgvOutRpt.SelectedRows)
            {
                string outConn = MySqlAdmin.Instance.CreateDBConnString(Constant.DBServerIP, "3306", NetClient.Instance.UserDB, "root", "DB_PASSWORD_PLACEHOLDER");

                MySqlConnection outMConn1 = null;
                MySqlCommand outMCmd1 = null;

                try
                {
                    // connect
                    outMConn1 = new MySqlConnection(outConn);

                    // delete
                    outMCmd1 = new MySqlCommand(DBHelper.dicDeleteQuery["보고서정보"], outMConn1);
                    DBHelper.GetCmdParams("보고서정보", "보고서번호", row.Cells["보고서번호"].Value, outMCmd1);
                    outMConn1.Open();
                    outMCmd1.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                finally
                {
                    if (outMConn1 != null)
                    {
                        if (outMConn1.State != ConnectionState.Closed)
                            outMConn1.Close();

                        outMConn1 = null;
                    }
                }
            }

            // Rebinding selects the last server code again, so the grid may switch to a different
            // business than the one that was shown.
            BindCboOutBiz();
        }

        private void FrmManageRptNet_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Releases the shared gate opened by btnConnect_Click. Export, import and the delete
            // links open and close their own connections.
            MySqlGate.Instance.Dispose();
        }

        private void tsbExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Opens the help page for this form through Utility.NavigateURL.
        /// </summary>
        private void tsbHelp_Click(object sender, EventArgs e)
        {
            Utility.NavigateURL("http://help.example/help/ManageRptNet.html");
        }

        /// <summary>
        /// Builds one multi-statement script that creates the user database, grants the account
        /// rights on it and creates three tables. The keys chain 사업정보 to 보고서정보 to 이상정보 with
        /// cascading deletes and updates. The IF NOT EXISTS clauses let the script run again
        /// against an existing database without failing on existing tables.
        /// </summary>
        public static string GetCreateDBQuery(string sDBName, string sUserID, string sPassword)
        {
            // Backticks inside the name are doubled so it stays one quoted identifier. For
            // example, db`x becomes `db``x`.
            string dbName = "`" + (sDBName ?? string.Empty).Replace("`", "``") + "`";
            // The user name and password are escaped MySQL style, with backslashes doubled before
            // quotes get a backslash, as in BindDgvOutRptByFKCode.
            string userID = "'" + (sUserID ?? string.Empty).Replace("\\", "\\\\").Replace("'", "\\'") + "'";
            string password = (sPassword ?? string.Empty).Replace("\\", "\\\\").Replace("'", "\\'");

            StringBuilder sb = new StringBuilder();

            // database and account
            sb.Append("CREATE DATABASE IF NOT EXISTS " + dbName + " DEFAULT CHARACTER SET utf8 COLLATE utf8_general_ci; ");
            sb.Append("flush privileges; ");
            sb.Append("grant all on " + dbName + ".* to " + userID + " identified by '" + password + "' with grant option; ");
            sb.Append("flush privileges; ");

            // 사업정보
            sb.Append("CREATE TABLE IF NOT EXISTS " + dbName + ".`사업정보` ( ");
            sb.Append("`사업코드` varchar(20) NOT NULL, ");
            sb.Append("`사업명` varchar(25) DEFAULT NULL, ");
            sb.Append("`발주처` varchar(25) DEFAULT NULL, ");
            sb.Append("`사업시작일` datetime DEFAULT NULL, ");
            sb.Append("`사업완료일` datetime DEFAULT NULL, ");
            sb.Append("PRIMARY KEY (`사업코드`) ");
            sb.Append(") ENGINE=InnoDB DEFAULT CHARSET=utf8; ");

            // 보고서정보
            sb.Append("CREATE TABLE IF NOT EXISTS " + dbName + ".`보고서정보` ( ");
            // 사업코드 is varchar(20) here as in 사업정보, matching the column that FK_BIZCODE references.
            sb.Append("`사업코드` varchar(20) NOT NULL, ");
            sb.Append("`보고서번호` varchar(30) NOT NULL, ");
            sb.Append("`관로번호` varchar(30) DEFAULT NULL, ");
            sb.Append("`도엽번호` varchar(15) DEFAULT NULL, ");
            sb.Append("`조사목적` varchar(15) DEFAULT NULL, ");
            sb.Append("`조사일자` datetime DEFAULT NULL, ");
            sb.Append("`조사자` varchar(20) DEFAULT NULL, ");
            sb.Append("`시공자` varchar(20) DEFAULT NULL, ");
            sb.Append("`처리구역` varchar(25) DEFAULT NULL, ");
            sb.Append("`배수구역` varchar(25) DEFAULT NULL, ");
            sb.Append("`배수분구` varchar(25) DEFAULT NULL, ");
            sb.Append("`배수방식` varchar(10) DEFAULT NULL, ");
            sb.Append("`시군구` varchar(15) DEFAULT NULL, ");
            sb.Append("`읍면동리` varchar(15) DEFAULT NULL, ");
            sb.Append("`지번` varchar(10) DEFAULT NULL, ");
            sb.Append("`관종` varchar(15) DEFAULT NULL, ");
            sb.Append("`규격` varchar(15) DEFAULT NULL, ");
            sb.Append("`형태` varchar(15) DEFAULT NULL, ");
            sb.Append("`배수체계` varchar(15) DEFAULT NULL, ");
            sb.Append("`맨홀번호` varchar(15) DEFAULT NULL, ");
            sb.Append("`맨홀형태` varchar(15) DEFAULT NULL, ");
            sb.Append("`맨홀뚜껑` varchar(15) DEFAULT NULL, ");
            sb.Append("`맨홀EL` float DEFAULT NULL, ");
            sb.Append("`맨홀관저고` float DEFAULT NULL, ");
            sb.Append("`맨홀깊이` float DEFAULT NULL, ");
            sb.Append("`맨홀인버트` varchar(15) DEFAULT NULL, ");
            sb.Append("`맨홀유향` varchar(15) DEFAULT NULL, ");
            sb.Append("`맨홀번호2` varchar(15) DEFAULT NULL, ");
            sb.Append("`맨홀형태2` varchar(15) DEFAULT NULL, ");
            sb.Append("`맨홀뚜껑2` varchar(15) DEFAULT NULL, ");
            sb.Append("`맨홀EL2` float DEFAULT NULL, ");
            sb.Append("`맨홀관저고2` float DEFAULT NULL, ");
            sb.Append("`맨홀깊이2` float DEFAULT NULL, ");
            sb.Append("`맨홀인버트2` varchar(15) DEFAULT NULL, ");
            sb.Append("`맨홀유향2` varchar(15) DEFAULT NULL, ");
            sb.Append("`연장` float DEFAULT NULL, ");
            sb.Append("`총주행거리` float DEFAULT NULL, ");
            sb.Append("`미주행발생지점` float DEFAULT NULL, ");
            sb.Append("`미주행사유` varchar(20) DEFAULT NULL, ");
            sb.Append("`미주행비고` varchar(50) DEFAULT NULL, ");
            sb.Append("`미주행발생지점2` float DEFAULT NULL, ");
            sb.Append("`미주행사유2` varchar(20) DEFAULT NULL, ");
            sb.Append("`미주행비고2` varchar(50) DEFAULT NULL, ");
            sb.Append("`비고` varchar(100) DEFAULT NULL, ");
            sb.Append("`CD번호` varchar(15) DEFAULT NULL, ");
            sb.Append("`동영상파일` varchar(100) DEFAULT NULL, ");
            // The coordinate columns that ReportOutList.CreateLatAndLngCols gives the local project.
            sb.Append("`시작맨홀위도` double DEFAULT 0, ");
            sb.Append("`시작맨홀경도` double DEFAULT 0, ");
            sb.Append("`끝맨홀위도` double DEFAULT 0, ");
            sb.Append("`끝맨홀경도` double DEFAULT 0, ");
            // The key is 보고서번호 alone, across all businesses. This is why ExportProj and ImportProj
            // check for duplicates by report number only.
            sb.Append("PRIMARY KEY (`보고서번호`), ");
            sb.Append("KEY `IX_BIZCODE` (`사업코드`), ");
            sb.Append("CONSTRAINT `FK_BIZCODE` FOREIGN KEY (`사업코드`) REFERENCES `사업정보` (`사업코드`) ON DELETE CASCADE ON UPDATE CASCADE ");
            sb.Append(") ENGINE=InnoDB DEFAULT CHARSET=utf8; ");

            // 이상정보
            sb.Append("CREATE TABLE IF NOT EXISTS " + dbName + ".`이상정보` ( ");
            // varchar(30), the same type as the referenced 보고서정보 key that FK_REPORTNO points at.
            sb.Append("`보고서번호` varchar(30) NOT NULL, ");
            sb.Append("`이상번호` varchar(36) NOT NULL, ");
            sb.Append("`주행방향` varchar(10) DEFAULT NULL, ");
            sb.Append("`거리` float NOT NULL, ");
            sb.Append("`등급` varchar(1) DEFAULT NULL, ");
            sb.Append("`이상항목` varchar(20) DEFAULT NULL, ");
            sb.Append("`사분면` varchar(10) DEFAULT NULL, ");
            sb.Append("`비고` varchar(50) DEFAULT NULL, ");
            // A mediumblob holds up to 16,777,215 bytes per picture.
            sb.Append("`이상그림` mediumblob, ");
            sb.Append("`이상그림위치` varchar(10) DEFAULT NULL, ");
            sb.Append("PRIMARY KEY (`이상번호`), ");
            sb.Append("KEY `IX_REPORTNO` (`보고서번호`), ");
            sb.Append("CONSTRAINT `FK_REPORTNO` FOREIGN KEY (`보고서번호`) REFERENCES `보고서정보` (`보고서번호`) ON DELETE CASCADE ON UPDATE CASCADE ");
            sb.Append(") ENGINE=InnoDB DEFAULT CHARSET=utf8; ");

            // The returned string holds several statements separated by semicolons, so whatever
            // runs it has to accept multiple statements in one command.
            return sb.ToString();
        }
    }
}
