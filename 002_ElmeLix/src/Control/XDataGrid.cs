using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using fenriza.daolib.core;
using ElmeLix.Common;

namespace ElmeLix.Control
{
    /// <summary>
    /// 데이터 화면마다 코드로 만드는 그리드. 호출자가 DataSource에 DataView를 연결하고,
    /// SaveGridData가 그 뷰의 추가/변경/삭제 행을 테이블에 기록한다.
    /// </summary>
    public class XDataGrid : DataGridView
    {
        public enum DataSourceType
        {
            OLE,
            MySQL
        }

        #region Fields

        private string m_table;
        private string[] m_columns;
        private int m_keyIndex;
        private DataSourceType m_sourceType;
        private bool m_autoSave = false;
        private bool m_bSaving = false;
        private string m_FKCode = string.Empty;

        #endregion

        #region Events

        public event CellValueChangedHandler cellValueChangedEvent;
        public event MouseUpEventHandler mouseUpEvent;
        public event CellLinkClickedHandler linkClickedEvent;

        #endregion

        /// <summary>
        /// sColumns is the table's column list ("a,b,c"); nKeyIndex is the key column's position in it.
        /// The clause and the unused string are not read: callers bind the rows themselves.
        /// bAllowAdd adds the user's new-row line, bMultiSelect lets several rows be selected, and
        /// bEditable lets cells be edited and selected rows be deleted with the Delete key.
        /// </summary>
        public XDataGrid(string sTable, string sColumns, string sClause, int nKeyIndex, string sUnused,
            bool bAllowAdd, bool bMultiSelect, bool bEditable, DataSourceType sourceType)
        {
            m_table = sTable;
            m_columns = sColumns.Split(',');
            m_keyIndex = nKeyIndex;
            m_sourceType = sourceType;

            this.Dock = DockStyle.Fill;
            this.AllowUserToAddRows = bAllowAdd;
            this.AllowUserToDeleteRows = bEditable;
            this.ReadOnly = !bEditable;
            this.MultiSelect = bMultiSelect;
            this.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        #region Properties

        /// <summary>
        /// When true, every changed cell and every row deleted with the Delete key is saved at once.
        /// </summary>
        public bool AutoSave
        {
            get { return m_autoSave; }
            set { m_autoSave = value; }
        }

        /// <summary>
        /// Key of the parent row. New rows whose first column is empty take it when saved.
        /// </summary>
        public string FKCode
        {
            get { return m_FKCode; }
            set { m_FKCode = value; }
        }

        /// <summary>
        /// Column position of the table key.
        /// </summary>
        public int PKColumnPos
        {
            get { return m_keyIndex; }
        }

        #endregion

        #region Columns

        /// <summary>
        /// Makes one column per name of the column list, bound to it by name, before the data is bound.
        /// </summary>
        public void AddUserControlColumns()
        {
            this.AutoGenerateColumns = false;

            foreach (string sColumn in m_columns)
            {
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                column.Name = sColumn;
                column.DataPropertyName = sColumn;
                column.HeaderText = sColumn;
                this.Columns.Add(column);
            }
        }

        public void SetAllColReadOnly()
        {
            foreach (DataGridViewColumn column in this.Columns)
                column.ReadOnly = true;
        }

        public void SetColReadOnly(int nCol, bool bReadOnly)
        {
            this.Columns[nCol].ReadOnly = bReadOnly;
        }

        public void SetColVisible(int nCol, bool bVisible)
        {
            this.Columns[nCol].Visible = bVisible;
        }

        public void SetColBgColor(int nCol, Color color)
        {
            this.Columns[nCol].DefaultCellStyle.BackColor = color;
        }

        public void SetColFill(int nCol)
        {
            this.Columns[nCol].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        /// <summary>
        /// Replaces the column by a link column bound to the same field; clicking a link raises
        /// linkClickedEvent. sLinkText, when not null, is shown in every cell instead of the value.
        /// </summary>
        public void ChangeToLinkColumn(int nCol, string sLinkText)
        {
            DataGridViewColumn old = this.Columns[nCol];
            DataGridViewLinkColumn column = new DataGridViewLinkColumn();
            column.Name = old.Name;
            column.DataPropertyName = old.DataPropertyName;
            column.HeaderText = old.HeaderText;
            if (sLinkText != null)
            {
                column.Text = sLinkText;
                column.UseColumnTextForLinkValue = true;
            }

            this.Columns.RemoveAt(nCol);
            this.Columns.Insert(nCol, column);
        }

        #endregion

        #region Save

        /// <summary>
        /// Writes the added, changed and deleted rows of the bound view to the table: the project
        /// file for OLE, the member database for MySQL. Each row is accepted once written, so a
        /// row that fails stays pending for the next save. The key column itself is not updated.
        /// </summary>
        public void SaveGridData()
        {
            DataView dv = this.DataSource as DataView;
            if (dv == null || m_bSaving)
                return;

            // Ending the edit and accepting the rows raise CellValueChanged, which must not start
            // another save.
            m_bSaving = true;
            // The OLE connection is opened for the save; the MySQL one is the gate's shared connection.
            IDbConnection conn = null;
            try
            {
                this.EndEdit();
                if (this.BindingContext != null)
                    this.BindingContext[dv].EndCurrentEdit();

                DataRow[] rows = dv.Table.Select(null, null,
                    DataViewRowState.Added | DataViewRowState.ModifiedCurrent | DataViewRowState.Deleted);
                if (rows.Length == 0)
                    return;

                if (m_sourceType == DataSourceType.OLE)
                {
                    conn = new OleDbConnection("Provider=" + Constant.Provider + ";Data Source=" + Constant.DataSource);
                    conn.Open();
                }
                else
                {
                    conn = MySqlGate.Instance.DBConn;
                }

                foreach (DataRow row in rows)
                {
                    IDbCommand cmd = conn.CreateCommand();
                    string sKey = m_columns[m_keyIndex];

                    if (row.RowState == DataRowState.Deleted)
                    {
                        cmd.CommandText = DBHelper.dicDeleteQuery[m_table];
                        DBHelper.GetCmdParams(m_table, sKey, row[sKey, DataRowVersion.Original], cmd);
                    }
                    else if (row.RowState == DataRowState.Added)
                    {
                        if (m_FKCode.Length > 0 && row.IsNull(m_columns[0]))
                            row[m_columns[0]] = m_FKCode;

                        cmd.CommandText = DBHelper.dicInsertQuery[m_table];
                        foreach (string sColumn in m_columns)
                            DBHelper.GetCmdParams(m_table, sColumn, row[sColumn], cmd);
                    }
                    else
                    {
                        string sSet = string.Empty;
                        foreach (string sColumn in m_columns)
                        {
                            if (sColumn == sKey)
                                continue;
                            sSet += (sSet.Length > 0 ? ", " : "") + sColumn + "=@" + sColumn;
                            DBHelper.GetCmdParams(m_table, sColumn, row[sColumn], cmd);
                        }
                        cmd.CommandText = "UPDATE " + m_table + " SET " + sSet + " WHERE " + sKey + "=@" + sKey;
                        DBHelper.GetCmdParams(m_table, sKey, row[sKey, DataRowVersion.Original], cmd);
                    }

                    cmd.ExecuteNonQuery();
                    row.AcceptChanges();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (m_sourceType == DataSourceType.OLE && conn != null)
                    conn.Close();
                m_bSaving = false;
            }
        }

        #endregion

        #region Overrides

        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            base.OnCellValueChanged(e);

            if (e.RowIndex < 0)
                return;

            if (cellValueChangedEvent != null)
                cellValueChangedEvent(e.ColumnIndex, e.RowIndex);

            if (m_autoSave)
                SaveGridData();
        }

        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            bool bProcessed = base.ProcessDataGridViewKey(e);

            if (bProcessed && e.KeyCode == Keys.Delete && m_autoSave)
                SaveGridData();

            return bProcessed;
        }

        /// <summary>
        /// Only the right button raises mouseUpEvent (the screens open their context menu on it).
        /// </summary>
        protected override void OnCellMouseUp(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseUp(e);

            if (e.Button == MouseButtons.Right && mouseUpEvent != null)
                mouseUpEvent(e.ColumnIndex, e.RowIndex);
        }

        protected override void OnCellContentClick(DataGridViewCellEventArgs e)
        {
            base.OnCellContentClick(e);

            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && this.Columns[e.ColumnIndex] is DataGridViewLinkColumn
                && linkClickedEvent != null)
                linkClickedEvent(e.ColumnIndex, e.RowIndex);
        }

        #endregion
    }
}
