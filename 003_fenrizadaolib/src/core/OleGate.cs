using System;
using System.Data;
using System.Data.OleDb;

namespace fenriza.daolib.core
{
    /// <summary>
    /// The gate to one project file: tables for the screens and statements that may fail.
    /// </summary>
    public class OleGate : OleBase
    {
        private static OleGate m_instance;

        private String m_sConn;
        private String m_sDataSource;

        /// <summary>
        /// One gate per project file: it is rebuilt after ResetInstance() or for another file.
        /// </summary>
        public static OleGate Instance(String sProvider, String sDataSource)
        {
            if (m_instance == null || m_instance.m_sDataSource != sDataSource)
            {
                m_instance = new OleGate(sProvider, sDataSource);
            }
            return m_instance;
        }

        public static void ResetInstance()
        {
            m_instance = null;
        }

        private OleGate(String sProvider, String sDataSource)
        {
            m_sDataSource = sDataSource;
            m_sConn = CreateDBConnString(sProvider, sDataSource);
        }

        /// <summary>
        /// sClause is the caller's full WHERE/ORDER BY text (may be empty). Throws on failure.
        /// </summary>
        public DataTable ExecuteQueryTable(String sTable, String sColumns, String sClause)
        {
            String sQuery = "SELECT " + sColumns + " FROM " + sTable;
            if (sClause != null && sClause.Length > 0)
                sQuery += " " + sClause;

            OleDbDataAdapter dataadapter = new OleDbDataAdapter();
            dataadapter.SelectCommand = new OleDbCommand(sQuery, new OleDbConnection(m_sConn));

            DataTable dt = new DataTable(sTable);
            dataadapter.Fill(dt);

            return dt;
        }

        /// <summary>
        /// nKeyIndex is the position of the table's key in sColumns.
        /// </summary>
        public DataTable ExecuteQueryTable(String sTable, String sColumns, String sClause, int nKeyIndex)
        {
            DataTable dt = ExecuteQueryTable(sTable, sColumns, sClause);
            dt.PrimaryKey = new DataColumn[] { dt.Columns[nKeyIndex] };

            return dt;
        }

        public DataTable ExecuteQueryTable(String sTable, String sColumns, String sClause, int nKeyIndex, String sUnused)
        {
            return ExecuteQueryTable(sTable, sColumns, sClause, nKeyIndex);
        }

        /// <summary>
        /// Reports failure with false instead of throwing.
        /// </summary>
        public bool ExecuteNonQuery(String sQuery)
        {
            try
            {
                this.ExecuteSQL(m_sConn, sQuery);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
