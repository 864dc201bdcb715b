// Stands in for the Access OLE DB provider (Microsoft.ACE.OLEDB.12.0): the project file named by
// "Data Source" is a SQLite file, opened through Mono.Data.Sqlite.
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection : DbConnection
    {
        private string m_sConn;
        private SqliteConnection m_conn;

        public OleDbConnection()
        {
        }

        public OleDbConnection(string connectionString)
        {
            m_sConn = connectionString;
        }

        internal SqliteConnection Inner
        {
            get { return m_conn; }
        }

        public override string ConnectionString
        {
            get { return m_sConn; }
            set { m_sConn = value; }
        }

        public override string DataSource
        {
            get
            {
                DbConnectionStringBuilder csb = new DbConnectionStringBuilder();
                csb.ConnectionString = m_sConn;
                return csb.ContainsKey("Data Source") ? csb["Data Source"].ToString() : "";
            }
        }

        public override string Database
        {
            get { return ""; }
        }

        public override string ServerVersion
        {
            get { return ""; }
        }

        public override ConnectionState State
        {
            get { return m_conn == null ? ConnectionState.Closed : m_conn.State; }
        }

        // Like Access, a missing file fails to open and no empty file is made.
        public override void Open()
        {
            string path = DataSource;
            if (!File.Exists(path))
                throw new FileNotFoundException("Could not find file '" + path + "'.", path);

            SqliteConnectionStringBuilder csb = new SqliteConnectionStringBuilder();
            csb.DataSource = path;
            csb.FailIfMissing = true;
            m_conn = new SqliteConnection(csb.ConnectionString);
            m_conn.Open();

            // Access enforces the relations of the project file (cascading deletes included).
            using (SqliteCommand cmd = new SqliteCommand("PRAGMA foreign_keys=ON", m_conn))
                cmd.ExecuteNonQuery();
        }

        public override void Close()
        {
            if (m_conn != null)
                m_conn.Close();
        }

        public new OleDbTransaction BeginTransaction()
        {
            // Before Open, m_conn is null here, so this throws NullReferenceException, where the
            // real OleDbConnection throws InvalidOperationException.
            return new OleDbTransaction(this, m_conn.BeginTransaction());
        }

        /// <summary>
        /// The isolation level is ignored in this stub; the real OleDbConnection passes it to the
        /// provider.
        /// </summary>
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return BeginTransaction();
        }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException();
        }

        protected override DbCommand CreateDbCommand()
        {
            return new OleDbCommand("", this);
        }
    }
}
