/*
 * Shows the business rows of the database that Constant.Provider and Constant.DataSource name, in
 * a read-only grid built in code and placed in panel1 on Load. Each toolbar button calls
 * ShowFrmBizDetails with a FormMode. Add and Edit go through the FrmBizDetails dialog, while
 * Delete runs a three-statement OleDb transaction in this form. A finished or failed change
 * re-queries the table and rebinds the grid; a cancelled one returns before that.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

using ElmeLix.Common;
using ElmeLix.Control;
using fenriza.daolib.core;

namespace ElmeLix.GUI
{
    /// <summary>
    /// The job list: the businesses (사업정보) of the open project, with adding, editing and
    /// deleting them through FrmBizDetails.
    /// </summary>
    public partial class FrmBiz : Form
    {
        /// <summary>
        /// 부모 Form For MDI
        /// </summary>
        private FrmMain m_parent = null;

        /// <summary>
        /// Created in InitDgvBiz rather than by the designer, so it is null until Load runs, and
        /// BindDgvBiz must come after InitDgvBiz.
        /// </summary>
        private XDataGrid m_dgvBiz;

        public FrmBiz(FrmMain parent)
        {
            m_parent = parent;
            InitializeComponent();
        }

        private void FrmBiz_Load(object sender, EventArgs e)
        {
            InitDgvBiz();
            BindDgvBiz();
        }

        #region 초기화

        /// <summary>
        /// Read-only and one row at a time: changes go through the details dialog.
        /// </summary>
        private void InitDgvBiz()
        {
            // Built from the same table name and column list that BindDgvBiz queries.
            m_dgvBiz = new XDataGrid(ResStrDB.TableBiz, DBHelper.dicColsString[ResStrDB.TableBiz], "", 0, "", false, false, false, XDataGrid.DataSourceType.OLE);
            m_dgvBiz.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("돋움", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_dgvBiz.DefaultCellStyle.Font = new System.Drawing.Font("돋움", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            m_dgvBiz.AddUserControlColumns();
            m_dgvBiz.SetAllColReadOnly();
            panel1.Controls.Add(m_dgvBiz);
        }

        private void BindDgvBiz()
        {
            // Each call runs a fresh query and binds its DefaultView, so rows written by the
            // dialog or the delete show up.
            m_dgvBiz.DataSource = OleGate.Instance(Constant.Provider, Constant.DataSource).ExecuteQueryTable(ResStrDB.TableBiz, DBHelper.dicColsString[ResStrDB.TableBiz], "", 0).DefaultView;
        }
        #endregion

        #region Public Implementation

        /// <summary>
        /// Add opens an empty details dialog, Edit one filled with the selected business, and
        /// Delete removes the selected business with its reports and their defects after asking.
        /// The list is read again after each change.
        /// </summary>
        public void ShowFrmBizDetails(FormMode mode)
        {
            DataRow drBiz = null;

            // Edit and Delete need a selected row. Its DataRowView gives the DataRow that is
            // passed to the dialog or used for the key.
            if (mode != FormMode.Add)
            {
                if (m_dgvBiz.CurrentRow == null || m_dgvBiz.CurrentRow.DataBoundItem == null)
                {
                    MessageBox.Show(ResStrMsg.NoSelectedBiz, ResStrMsg.OK, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                drBiz = ((DataRowView)m_dgvBiz.CurrentRow.DataBoundItem).Row;
            }

            try
            {
                if (mode == FormMode.Delete)
                {
                    // Answering No returns before BindDgvBiz, leaving the grid unchanged.
                    if (MessageBox.Show(ResStrMsg.DeleteWithSubOK, ResStrMsg.Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                        return;

                    DeleteBiz(drBiz[ResStrDB.PKColNameBiz].ToString());
                }
                else
                {
                    // A dialog closed with anything other than OK returns without rebinding; the
                    // using block disposes it either way.
                    using (FrmBizDetails frm = new FrmBizDetails(mode, drBiz))
                        if (frm.ShowDialog() != DialogResult.OK)
                            return;
                }
            }
            catch (Exception err)
            {
                // Errors from the dialog or the delete are only shown, and the grid is still
                // rebound below, so a rolled-back delete leaves its rows visible.
                MessageBox.Show(err.Message);
            }

            BindDgvBiz();
        }
        #endregion

        #region 데이터 처리

        /// <summary>
        /// Deletes the business, its reports and their defects in one transaction.
        /// </summary>
        private void DeleteBiz(string strBizCode)
        {
            // The first statement finds the defects by selecting report numbers from 보고서정보, so it
            // has to run before the reports are deleted.
            string[] arSQL = {
                "DELETE FROM 이상정보 WHERE 보고서번호 IN (SELECT 보고서번호 FROM 보고서정보 WHERE 사업코드=?)",
                "DELETE FROM 보고서정보 WHERE 사업코드=?",
                "DELETE FROM 사업정보 WHERE 사업코드=?" };

            OleDbConnection conn = new OleDbConnection("Provider=" + Constant.Provider + ";Data Source=" + Constant.DataSource);
            conn.Open();
            OleDbTransaction trans = conn.BeginTransaction();

            try
            {
                foreach (string strSQL in arSQL)
                {
                    OleDbCommand cmd = new OleDbCommand(strSQL, conn);
                    cmd.Transaction = trans;
                    // OleDb binds parameters by position to the ? markers and ignores the name.
                    // Each statement has one marker and gets one parameter.
                    cmd.Parameters.AddWithValue("@사업코드", strBizCode);
                    cmd.ExecuteNonQuery();
                }
                // Commits only after all three statements succeed. Any exception rolls back all
                // three and is rethrown to ShowFrmBizDetails, which shows its message.
                trans.Commit();
            }
            catch
            {
                trans.Rollback();
                throw;
            }
            finally
            {
                // The connection is closed whether the transaction committed or rolled back.
                conn.Close();
            }
        }
        #endregion

        #region 이벤트컨트롤
        private void tsbAdd_Click(object sender, EventArgs e)
        {
            ShowFrmBizDetails(FormMode.Add);
        }

        private void tsbEdit_Click(object sender, EventArgs e)
        {
            ShowFrmBizDetails(FormMode.Edit);
        }

        private void tsbDel_Click(object sender, EventArgs e)
        {
            ShowFrmBizDetails(FormMode.Delete);
        }

        private void tsbExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
