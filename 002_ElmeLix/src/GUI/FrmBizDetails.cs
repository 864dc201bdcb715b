using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

using ElmeLix.Common;
using ElmeLix.Data;

namespace ElmeLix.GUI
{
    /// <summary>
    /// Adds a business (사업정보) or edits the one it is given. FrmBiz reads the list again when
    /// this dialog returns OK.
    /// </summary>
    public partial class FrmBizDetails : Form
    {
        private FormMode m_mode;
        private DataRow m_drBiz;

        /// <param name="drBiz">the business to edit; null when adding</param>
        public FrmBizDetails(FormMode mode, DataRow drBiz)
        {
            m_mode = mode;
            m_drBiz = drBiz;
            InitializeComponent();
        }

        private void FrmBizDetails_Load(object sender, EventArgs e)
        {
            // The names kept in the 발주처 code table (Tools -> 발주처 관리).
            foreach (DataRow dr in XmlData.Instance.ExecuteQueryTable("발주처").Rows)
            {
                cboCustomer.Items.Add(dr[0].ToString());
            }

            if (m_mode == FormMode.Add)
            {
                this.Text = ResStrDB.TableBiz + " " + ResStrTxt.Add;
                return;
            }

            this.Text = ResStrDB.TableBiz + " " + ResStrTxt.Edit;

            // The code is the key the reports hang on, so it is not changed here.
            txtBizCode.Text = m_drBiz["사업코드"].ToString();
            txtBizCode.ReadOnly = true;
            txtBizName.Text = m_drBiz["사업명"].ToString();
            cboCustomer.Text = m_drBiz["발주처"].ToString();
            if (m_drBiz["사업시작일"] != DBNull.Value)
                dtpStart.Value = Convert.ToDateTime(m_drBiz["사업시작일"]);
            if (m_drBiz["사업완료일"] != DBNull.Value)
                dtpEnd.Value = Convert.ToDateTime(m_drBiz["사업완료일"]);
        }

        /// <summary>
        /// Writes the business. Returns the message that refuses the input (an empty code, or a
        /// code that exists already when adding), or null once it is written.
        /// </summary>
        private string SaveBiz()
        {
            string strBizCode = txtBizCode.Text.Trim();

            if (strBizCode.Length == 0)
                return ResStrMsg.EmptyItemExist;

            OleDbConnection conn = new OleDbConnection("Provider=" + Constant.Provider + ";Data Source=" + Constant.DataSource);
            conn.Open();

            try
            {
                OleDbCommand cmd;

                if (m_mode == FormMode.Add)
                {
                    cmd = new OleDbCommand("SELECT COUNT(*) FROM 사업정보 WHERE 사업코드=?", conn);
                    cmd.Parameters.AddWithValue("@사업코드", strBizCode);
                    if ((int)cmd.ExecuteScalar() > 0)
                        return ResStrMsg.SameBizExist;

                    cmd = new OleDbCommand("INSERT INTO 사업정보 (사업명, 발주처, 사업시작일, 사업완료일, 사업코드) VALUES (?, ?, ?, ?, ?)", conn);
                }
                else
                {
                    cmd = new OleDbCommand("UPDATE 사업정보 SET 사업명=?, 발주처=?, 사업시작일=?, 사업완료일=? WHERE 사업코드=?", conn);
                }

                // Bound by position: the order of the ? marks above.
                cmd.Parameters.AddWithValue("@사업명", txtBizName.Text.Trim());
                cmd.Parameters.AddWithValue("@발주처", cboCustomer.Text.Trim());
                cmd.Parameters.AddWithValue("@사업시작일", dtpStart.Value.Date);
                cmd.Parameters.AddWithValue("@사업완료일", dtpEnd.Value.Date);
                cmd.Parameters.AddWithValue("@사업코드", strBizCode);
                cmd.ExecuteNonQuery();
            }
            finally
            {
                conn.Close();
            }

            return null;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string strMsg;

            try
            {
                strMsg = SaveBiz();
            }
            catch (Exception err)
            {
                strMsg = err.Message;
            }

            // A refused input keeps the dialog open.
            if (strMsg != null)
            {
                MessageBox.Show(strMsg, ResStrMsg.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
