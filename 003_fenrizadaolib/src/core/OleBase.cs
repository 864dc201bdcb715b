/*
 * Runs parameterised SQL through OLE DB, taking the full connection string on every call instead
 * of keeping one. Each method creates its own local connection and command, binds the trailing
 * values to the ? placeholders, opens, runs, and closes the connection in finally. ExecuteQuery
 * instead leaves the connection to the reader it returns. Nothing is shared between calls, so the
 * only order needed is to build the connection string first, for example with CreateDBConnString.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Text;

namespace fenriza.daolib.core
{
	public class OleBase
	{
		public OleBase()
		{
		}

		/// <summary>
		/// Runs a statement that returns no rows. With no values, the command gets no parameters,
		/// so the text must hold no ? placeholders.
		/// </summary>
		public void ExecuteSQL(String sConn, String sQuery, params object[] values)
		{
            OleDbConnection dbconn = null;
            OleDbCommand dbcmd = null;

            try
            {
                dbconn = new OleDbConnection(sConn);

                dbcmd = new OleDbCommand(sQuery, dbconn);

                // values go to the ? placeholders in order, as parameters.
                foreach (object value in values)
                    dbcmd.Parameters.AddWithValue("?", value);

                dbconn.Open();

                dbcmd.ExecuteNonQuery();
            }
            catch
            {
                throw;
            }
            finally
            {
                if (dbconn != null)
                {
                    if (dbconn.State != ConnectionState.Closed)
                        dbconn.Close();

                    dbconn = null;
                }
            }
		}

        /// <summary>
        /// The reader is opened with CommandBehavior.CloseConnection, so the caller must close it
        /// to release the connection. The catch closes the connection only on failure, when no
        /// reader will own it.
        /// </summary>
        public OleDbDataReader ExecuteQuery(String sConn, String sQuery, params object[] values)
        {
            OleDbConnection dbconn = null;
            OleDbCommand dbcmd = null;
            OleDbDataReader dbdr = null;

            try
            {
                dbconn = new OleDbConnection(sConn);

                dbcmd = new OleDbCommand(sQuery, dbconn);

                foreach (object value in values)
                    dbcmd.Parameters.AddWithValue("?", value);

                dbconn.Open();

                dbdr = dbcmd.ExecuteReader(CommandBehavior.CloseConnection);

                return dbdr;
            }
            catch
            {
                if (dbconn != null)
                    dbconn.Close();

                throw;
            }
        }

        /// <summary>
        /// Returns the first column of the first row, null when no row comes back, or DBNull for a
        /// NULL cell.
        /// </summary>
        public object ExecuteScalar(String sConn, String sQuery, params object[] values)
        {
            OleDbConnection dbconn = null;
            OleDbCommand dbcmd = null;

            try
            {
                dbconn = new OleDbConnection(sConn);

                dbcmd = new OleDbCommand(sQuery, dbconn);

                foreach (object value in values)
                    dbcmd.Parameters.AddWithValue("?", value);

                dbconn.Open();

                return dbcmd.ExecuteScalar();
            }
            catch
            {
                throw;
            }
            finally
            {
                if (dbconn != null)
                {
                    if (dbconn.State != ConnectionState.Closed)
                        dbconn.Close();

                    dbconn = null;
                }
            }
        }

        /// <summary>
        /// sTable names the table created in the returned DataSet. Finally closes the reader and
        /// then the connection, whether or not loading succeeded.
        /// </summary>
        public DataSet ExecuteQuerySet(String sConn, String sQuery, String sTable, params object[] values)
        {
            OleDbConnection dbconn = null;
            OleDbCommand dbcmd = null;
            OleDbDataReader dbdr = null;
            DataSet rds = new DataSet();

            try
            {
                dbconn = new OleDbConnection(sConn);

                dbcmd = new OleDbCommand(sQuery, dbconn);

                foreach (object value in values)
                    dbcmd.Parameters.AddWithValue("?", value);

                dbconn.Open();

                dbdr = dbcmd.ExecuteReader();

                // Because the DataSet is new, OverwriteChanges simply adds the rows, and each
                // arrives with RowState Unchanged.
                rds.Load(dbdr, LoadOption.OverwriteChanges, new string[] { sTable });

                return rds;
            }
            catch
            {
                throw;
            }
            finally
            {
                if (dbdr != null)
                {
                    if (dbdr.IsClosed == false)
                        dbdr.Close();

                    dbdr = null;
                }

                if (dbconn != null)
                {
                    if (dbconn.State != ConnectionState.Closed)
                        dbconn.Close();

                    dbconn = null;
                }
            }
        }

        /// <summary>
        /// Paging is done by the adapter over the full result, so nStartRecord 0 and nRecordCnt 50
        /// keep the first 50 rows. The connection is opened before Fill, so Fill leaves it open for
        /// finally to close.
        /// </summary>
        public DataSet ExecuteQuerySet(String sConn, String sQuery, String sTable, int nStartRecord, int nRecordCnt, params object[] values)
        {
            OleDbConnection dbconn = null;
            OleDbCommand dbcmd = null;
            DataSet rds = new DataSet();

            try
            {
                dbconn = new OleDbConnection(sConn);

                dbcmd = new OleDbCommand(sQuery, dbconn);

                foreach (object value in values)
                    dbcmd.Parameters.AddWithValue("?", value);

                OleDbDataAdapter dataadapter = new OleDbDataAdapter();
                dataadapter.SelectCommand = dbcmd;

                dbconn.Open();

                dataadapter.Fill(rds, nStartRecord, nRecordCnt, sTable);

                return rds;
            }
            catch
            {
                throw;
            }
            finally
            {
                if (dbconn != null)
                {
                    if (dbconn.State != ConnectionState.Closed)
                        dbconn.Close();

                    dbconn = null;
                }
            }
        }

        /// <summary>
        /// Unlike the other executors, this one takes no values, so sQuery must contain no ?
        /// placeholders; the table is loaded unnamed.
        /// </summary>
        public DataTable ExecuteQueryTable(String sConn, String sQuery)
        {
            OleDbConnection dbconn = null;
            OleDbCommand dbcmd = null;
            OleDbDataReader dbdr = null;
            DataTable dt = new DataTable();

            try
            {
                dbconn = new OleDbConnection(sConn);

                dbcmd = new OleDbCommand(sQuery, dbconn);

                dbconn.Open();

                dbdr = dbcmd.ExecuteReader();

                dt.Load(dbdr);

                return dt;
            }
            catch
            {
                throw;
            }
            finally
            {
                if (dbdr != null)
                {
                    if (dbdr.IsClosed == false)
                        dbdr.Close();

                    dbdr = null;
                }

                if (dbconn != null)
                {
                    if (dbconn.State != ConnectionState.Closed)
                        dbconn.Close();

                    dbconn = null;
                }
            }
        }

        /// <summary>
        /// Joins provider and data source with no trailing semicolon, inserting the values as
        /// given; P and D give the text Provider=P;Data Source=D.
        /// </summary>
        public string CreateDBConnString(String sProvider, String sDatasource)
		{
			StringBuilder stb = new StringBuilder(100);

			stb.Append("Provider=");
			stb.Append(sProvider);
			stb.Append(";Data Source=");
			stb.Append(sDatasource);

			return stb.ToString();
		}		
	}
}
