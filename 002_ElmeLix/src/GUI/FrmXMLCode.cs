using System;
using System.Data;
using System.Windows.Forms;

using ElmeLix.Common;
using ElmeLix.Data;

namespace ElmeLix.GUI
{
    /// <summary>
    /// Edits one code table of the settings file (for example 발주처): rows are added on the
    /// grid's last line, changed in place and deleted with the delete button; Save writes the file.
    /// </summary>
    public partial class FrmXMLCode : Form
    {
        /// <summary>
        /// 부모 Form For MDI
        /// </summary>
        private FrmMain m_parent = null;

        private string m_sTable;
        private DataTable m_dt;

        public FrmXMLCode(FrmMain parent, string sTable)
        {
            m_parent = parent;
            m_sTable = sTable;
            InitializeComponent();
        }

        private void FrmXMLCode_Load(object sender, EventArgs e)
        {
            this.Text = m_sTable + " 관리";

            m_dt = XmlData.Instance.ExecuteQueryTable(m_sTable);
            dgvCode.DataSource = m_dt;
        }

        /// <summary>
        /// Replaces the code table in the settings file with the rows of the grid.
        /// </summary>
        private void SaveCode()
        {
            // Commits the row still being edited.
            dgvCode.EndEdit();
            this.BindingContext[m_dt].EndCurrentEdit();

            XmlData.Instance.SaveQueryTable(m_sTable, m_dt);
        }

        #region 이벤트컨트롤
        private void tsbSave_Click(object sender, EventArgs e)
        {
            try
            {
                SaveCode();
                MessageBox.Show(ResStrMsg.IsSaved, ResStrMsg.OK);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        private void tsbDel_Click(object sender, EventArgs e)
        {
            if (dgvCode.SelectedRows.Count == 0)
            {
                MessageBox.Show(ResStrMsg.NoSelectedItem, ResStrMsg.OK);
                return;
            }

            foreach (DataGridViewRow r in dgvCode.SelectedRows)
            {
                if (!r.IsNewRow)
                    dgvCode.Rows.Remove(r);
            }
        }

        private void tsbExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
