/*
 * Runs SQL text or caller-built commands against a MySQL server, using the one connection string
 * held by the instance. Each executor opens a new MySqlConnection from that string, stores it in
 * dbconn, runs the command, then closes the connection and clears the field in finally.
 * ExecuteQuery is the exception: it hands the open connection over to the reader it returns. The
 * connection string therefore has to be set through DBConnString or SetDBConnString before any
 * executor is called. Because dbconn is replaced on every call, DBConn and Close see only the most
 * recent connection.
 */
using System;
using System.Data;
using System.Text;

using MySql.Data;
using MySql.Data.MySqlClient;

namespace fenriza.daolib.core
{
    public class MySqlBase
    {
        private String m_sConn;
        /// <summary>
        /// Connection of the call in progress, cleared when a call finishes. After ExecuteQuery it
        /// still refers to the connection owned by the returned reader.
        /// </summary>
        private MySqlConnection dbconn;

        public String DBConnString
        {
            get { return m_sConn; }
            set { m_sConn = value; }
        }

        public MySqlConnection DBConn
        {
            get { return dbconn; }
        }

        /// <summary>
        /// Closes only the connection currently in dbconn, which after ExecuteQuery is the one
        /// behind the last reader handed out; after the other executors the field is null and
        /// nothing happens.
        /// </summary>
        public void Close()
        {
            if (dbconn != null)
                dbconn.Close();
        }

        public MySqlBase()
        {

        }

        /// <summary>
        /// Stores the built string on the instance, with values appended as given. For example, h,
        /// 3306, d, u and p give the text SERVER=h;PORT=3306;DATABASE=d;UID=u;PASSWORD=p; ending
        /// with a semicolon.
        /// </summary>
        public void SetDBConnString(String sServer, String sPort, String sDatabase, String sUserID, String sUserPwd)
        {
            m_sConn  = "SERVER=" + sServer + ";";
            m_sConn += "PORT=" + sPort + ";";
            m_sConn += "DATABASE=" + sDatabase + ";";
            m_sConn += "UID=" + sUserID + ";";
            m_sConn += "PASSWORD=" + sUserPwd + ";";
        }

        /// <summary>
        /// Builds the same text as SetDBConnString but only returns it. m_sConn is left unchanged,
        /// so the result must be assigned to DBConnString before the executors use it.
        /// </summary>
        public String CreateDBConnString(String sServer, String sPort, String sDatabase, String sUserID, String sUserPwd)
        {
            StringBuilder stb = new StringBuilder(100);

            stb.Append("SERVER=");
            stb.Append(sServer);
            stb.Append(";");

            stb.Append("PORT=");
            stb.Append(sPort);
            stb.Append(";");

            stb.Append("DATABASE=");
            stb.Append(sDatabase);
            stb.Append(";");

            stb.Append("UID=");
            stb.Append(sUserID);
            stb.Append(";");

            stb.Append("PASSWORD=");
            stb.Append(sUserPwd);
            stb.Append(";");

            return stb.ToString();
        }

        /// <summary>
        /// Runs a statement that returns no rows. The catch only rethrows, so any failure reaches
        /// the caller after finally has closed the connection.
        /// </summary>
        public void ExecuteSQL(String sQuery)
        {
            MySqlCommand dbcmd = null;

            try
            {
                dbconn = new MySqlConnection(m_sConn);

                dbcmd = new MySqlCommand(sQuery, dbconn);

                dbconn.Open();

                dbcmd.ExecuteNonQuery();
            }
            catch
            {
                throw;
            }
            finally
            {
                // dbconn is still null here if constructing the connection threw, so the null
                // check keeps finally from failing in turn.
                if (dbconn != null)
                {
                    if (dbconn.State != ConnectionState.Closed)
                        dbconn.Close();

                    dbconn = null;
                }
            }
        }

        /// <summary>
        /// Uses the caller's command with its parameters, replacing its Connection with a fresh
        /// one. After return, the command still refers to that now-closed connection.
        /// </summary>
        public void ExecuteSQL(MySqlCommand cmd)
        {
            try
            {
                dbconn = new MySqlConnection(m_sConn);

                cmd.Connection = dbconn;

                dbconn.Open();

                cmd.ExecuteNonQuery();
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
        /// There is no finally here: on success the connection must stay open for the reader, and
        /// CommandBehavior.CloseConnection closes it when the caller closes the reader. On failure,
        /// the catch closes the connection before rethrowing.
        /// </summary>
        public MySqlDataReader ExecuteQuery(String sQuery)
        {
            MySqlCommand dbcmd = null;
            MySqlDataReader dbdr = null;

            try
            {
                dbconn = new MySqlConnection(m_sConn);

                dbcmd = new MySqlCommand(sQuery, dbconn);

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
        /// Returns the first column of the first row, or null if no row comes back; finally closes
        /// the connection only after the value has been read.
        /// </summary>
        public object ExecuteScalar(String sQuery)
        {
            MySqlCommand dbcmd = null;

            try
            {
                dbconn = new MySqlConnection(m_sConn);

                dbcmd = new MySqlCommand(sQuery, dbconn);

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
        /// Same as the text overload, but binds the caller's command so its parameters are kept.
        /// </summary>
        public object ExecuteScalar(MySqlCommand cmd)
        {
            try
            {
                dbconn = new MySqlConnection(m_sConn);

                cmd.Connection = dbconn;

                dbconn.Open();

                return cmd.ExecuteScalar();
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
        /// Loads every row into a new DataSet table named sTable. Finally closes the reader before
        /// the connection, since an open reader is still using that connection.
        /// </summary>
        public DataSet ExecuteQuerySet(String sQuery, String sTable)
        {
            MySqlCommand dbcmd = null;
            MySqlDataReader dbdr = null;
            DataSet rds = new DataSet();

            try
            {
                dbconn = new MySqlConnection(m_sConn);

                dbcmd = new MySqlCommand(sQuery, dbconn);

                dbconn.Open();

                dbdr = dbcmd.ExecuteReader();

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
        /// The adapter fetches the whole result and keeps up to nRecordCnt rows from the zero-based
        /// nStartRecord; the SQL itself is not limited. Because the connection is opened before
        /// Fill, Fill leaves it open, and finally closes it.
        /// </summary>
        public DataSet ExecuteQuerySet(String sQuery, String sTable, int nStartRecord, int nRecordCnt)
        {
            MySqlCommand dbcmd = null;
            DataSet rds = new DataSet();

            try
            {
                dbconn = new MySqlConnection(m_sConn);

                dbcmd = new MySqlCommand(sQuery, dbconn);

                MySqlDataAdapter dataadapter = new MySqlDataAdapter();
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
        /// Same pattern as ExecuteQuerySet, but loads into a standalone DataTable that has no table
        /// name.
        /// </summary>
        public DataTable ExecuteQueryTable(String sQuery)
        {
            MySqlCommand dbcmd = null;
            MySqlDataReader dbdr = null;
            DataTable dt = new DataTable();

            try
            {
                dbconn = new MySqlConnection(m_sConn);

                dbcmd = new MySqlCommand(sQuery, dbconn);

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
    }
}
