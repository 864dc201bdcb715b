using System;
using System.Data;

using MySql.Data;
using MySql.Data.MySqlClient;

namespace fenriza.daolib.core
{
    /// <summary>
    /// The gate to a member's own database on the server: one open connection, shared until
    /// Dispose().
    /// </summary>
    public class MySqlGate : IDisposable
    {
        private static MySqlGate m_instance;

        private MySqlConnection m_conn;

        public static MySqlGate Instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new MySqlGate();
                }
                return m_instance;
            }
        }

        private MySqlGate()
        {
        }

        /// <summary>
        /// Null when the last Open failed.
        /// </summary>
        public MySqlConnection DBConn
        {
            get { return m_conn; }
        }

        public void Open(String sServer, String sPort, String sDatabase, String sUserID, String sUserPwd)
        {
            if (m_conn != null)
                m_conn.Close();

            try
            {
                m_conn = new MySqlConnection(MySqlAdmin.Instance.CreateDBConnString(sServer, sPort, sDatabase, sUserID, sUserPwd));
                m_conn.Open();
            }
            catch
            {
                m_conn = null;
            }
        }

        /// <summary>
        /// sClause is the caller's full WHERE/ORDER BY text; nKeyIndex the position of the key in
        /// sColumns. Null on failure.
        /// </summary>
        public DataTable ExecuteQueryTable(String sTable, String sColumns, String sClause, int nKeyIndex, String sUnused)
        {
            String sQuery = "SELECT " + sColumns + " FROM " + sTable;
            if (sClause != null && sClause.Length > 0)
                sQuery += " " + sClause;

            try
            {
                DataTable dt = new DataTable(sTable);
                new MySqlDataAdapter(sQuery, m_conn).Fill(dt);
                dt.PrimaryKey = new DataColumn[] { dt.Columns[nKeyIndex] };

                return dt;
            }
            catch
            {
                return null;
            }
        }

        public MySqlDataReader GetDataReader(String sTable, String sColumns, String sCondition)
        {
            String sQuery = "SELECT " + sColumns + " FROM " + sTable + " WHERE " + sCondition;
            return new MySqlCommand(sQuery, m_conn).ExecuteReader();
        }

        /// <summary>
        /// Closes the connection and releases the shared instance.
        /// </summary>
        public void Dispose()
        {
            if (m_conn != null)
                m_conn.Close();

            m_conn = null;
            m_instance = null;
        }
    }
}
