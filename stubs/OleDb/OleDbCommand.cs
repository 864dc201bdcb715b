// Stands in for the Access OLE DB provider (Microsoft.ACE.OLEDB.12.0): runs its text on the
// SQLite project file. As in Access, "?" placeholders take the parameters by position;
// "@name" placeholders take them by name.
using System;
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbCommand : DbCommand
    {
        private OleDbConnection m_conn;
        private OleDbTransaction m_trans;
        private OleDbParameterCollection m_params = new OleDbParameterCollection();

        public OleDbCommand()
        {
        }

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            CommandText = cmdText;
            m_conn = connection;
        }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }

        public new OleDbParameterCollection Parameters
        {
            get { return m_params; }
        }

        public new OleDbTransaction Transaction
        {
            get { return m_trans; }
            set { m_trans = value; }
        }

        protected override DbConnection DbConnection
        {
            get { return m_conn; }
            set { m_conn = (OleDbConnection)value; }
        }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return m_params; }
        }

        protected override DbTransaction DbTransaction
        {
            get { return m_trans; }
            set { m_trans = (OleDbTransaction)value; }
        }

        private SqliteCommand CreateSqliteCommand()
        {
            SqliteCommand cmd = new SqliteCommand(CommandText, m_conn.Inner);
            if (m_trans != null)
                cmd.Transaction = m_trans.Inner;

            // Without a "?" in the text, this stub binds parameters by name; the real OleDbCommand
            // always binds them by position and ignores their names, so there the order of
            // Parameters.Add must match the placeholders.
            bool byPosition = CommandText.IndexOf('?') >= 0;
            foreach (DbParameter p in m_params)
            {
                SqliteParameter sp = new SqliteParameter();
                if (!byPosition)
                    sp.ParameterName = p.ParameterName.StartsWith("@") ? p.ParameterName : "@" + p.ParameterName;
                sp.Value = p.Value ?? DBNull.Value;
                cmd.Parameters.Add(sp);
            }
            return cmd;
        }

        public override int ExecuteNonQuery()
        {
            using (SqliteCommand cmd = CreateSqliteCommand())
                return cmd.ExecuteNonQuery();
        }

        // The value comes converted as the reader gives it (COUNT(*) as int).
        public override object ExecuteScalar()
        {
            using (OleDbDataReader dr = ExecuteReader())
                return dr.Read() ? dr.GetValue(0) : null;
        }

        public new OleDbDataReader ExecuteReader()
        {
            return ExecuteReader(CommandBehavior.Default);
        }

        public new OleDbDataReader ExecuteReader(CommandBehavior behavior)
        {
            return new OleDbDataReader(CreateSqliteCommand().ExecuteReader(behavior));
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return ExecuteReader(behavior);
        }

        protected override DbParameter CreateDbParameter()
        {
            return new OleDbParameter();
        }

        /// <summary>
        /// Cancel and Prepare do nothing in this stub, unlike the real OleDbCommand, which passes
        /// both to the provider.
        /// </summary>
        public override void Cancel()
        {
        }

        public override void Prepare()
        {
        }
    }
}
