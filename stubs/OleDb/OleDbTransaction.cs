// Stands in for the Access OLE DB provider (Microsoft.ACE.OLEDB.12.0): a transaction on the
// SQLite project file.
using System;
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbTransaction : DbTransaction
    {
        private OleDbConnection m_conn;
        private SqliteTransaction m_trans;

        internal OleDbTransaction(OleDbConnection conn, SqliteTransaction trans)
        {
            m_conn = conn;
            m_trans = trans;
        }

        internal SqliteTransaction Inner
        {
            get { return m_trans; }
        }

        /// <summary>
        /// OleDb gives null after Commit or Rollback; this never does.
        /// </summary>
        protected override DbConnection DbConnection
        {
            get { return m_conn; }
        }

        public override IsolationLevel IsolationLevel
        {
            get { return m_trans.IsolationLevel; }
        }

        public override void Commit()
        {
            m_trans.Commit();
        }

        public override void Rollback()
        {
            m_trans.Rollback();
        }
    }
}
