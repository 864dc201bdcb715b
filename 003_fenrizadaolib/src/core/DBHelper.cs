/*
 * Reads the schema of each project table once through OLE DB and keeps, under the table's name,
 * its column list and ready-made SELECT, COUNT, DELETE and INSERT statements in static
 * dictionaries. The GetCmdParams overloads then add one @column parameter per listed column, taken
 * from a single value, a grid row or a reader, in the same order as the INSERT values list.
 * LoadSQLColumnsType must run for a table before its dictionaries or GetCmdParams are used for it.
 * IsDBExist stands apart and asks the MySQL server through a connection of its own.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Text;

using MySql.Data;
using MySql.Data.MySqlClient;

namespace fenriza.daolib.core
{
    /// <summary>
    /// The column lists and key-based statements of the project tables, read from the project
    /// file, and their parameters for OLE DB and MySQL commands alike (@column names).
    /// </summary>
    public class DBHelper
    {
        /// <summary>
        /// Keyed by table name. LoadSQLColumnsType overwrites the entry of each table it reads, and
        /// looking up a table that was never loaded throws KeyNotFoundException.
        /// </summary>
        public static Dictionary<string, string> dicColsString = new Dictionary<string, string>();
        public static Dictionary<string, string> dicSelectQueryAll = new Dictionary<string, string>();
        public static Dictionary<string, string> dicSelectQuery = new Dictionary<string, string>();
        public static Dictionary<string, string> dicCountQuery = new Dictionary<string, string>();
        public static Dictionary<string, string> dicDeleteQuery = new Dictionary<string, string>();
        public static Dictionary<string, string> dicInsertQuery = new Dictionary<string, string>();

        public static void LoadSQLColumnsType(String sProvider, String sDataSource, String[] arTables)
        {
            OleDbConnection dbconn = new OleDbConnection(OleMgr.Instance.CreateDBConnString(sProvider, sDataSource));

            try
            {
                dbconn.Open();

                foreach (String sTable in arTables)
                {
                    List<string> listCols = new List<string>();
                    String sKey = "";

                    OleDbCommand dbcmd = new OleDbCommand("SELECT * FROM " + sTable, dbconn);
                    // SchemaOnly reads no rows, and KeyInfo asks for the key columns to be marked
                    // in IsKey, so each table costs one schema query.
                    OleDbDataReader dbdr = dbcmd.ExecuteReader(CommandBehavior.KeyInfo | CommandBehavior.SchemaOnly);
                    foreach (DataRow row in dbdr.GetSchemaTable().Rows)
                    {
                        listCols.Add(row["ColumnName"].ToString());
                        // IsKey can be DBNull, hence the type test; when several columns are keys,
                        // sKey ends up as the last of them.
                        if (row["IsKey"] is bool && (bool)row["IsKey"])
                            sKey = row["ColumnName"].ToString();
                    }
                    dbdr.Close();

                    // For columns ID,NAME with key ID, the select becomes "SELECT ID,NAME FROM T
                    // WHERE ID=@ID" and the insert "INSERT INTO T (ID,NAME) VALUES (@ID,@NAME)".
                    String sCols = String.Join(",", listCols.ToArray());
                    String sKeyCond = " WHERE " + sKey + "=@" + sKey;

                    dicColsString[sTable] = sCols;
                    dicSelectQueryAll[sTable] = "SELECT " + sCols + " FROM " + sTable;
                    dicSelectQuery[sTable] = "SELECT " + sCols + " FROM " + sTable + sKeyCond;
                    dicCountQuery[sTable] = "SELECT COUNT(*) FROM " + sTable + sKeyCond;
                    dicDeleteQuery[sTable] = "DELETE FROM " + sTable + sKeyCond;
                    dicInsertQuery[sTable] = "INSERT INTO " + sTable + " (" + sCols + ") VALUES (@" + String.Join(",@", listCols.ToArray()) + ")";
                }
            }
            finally
            {
                // The connection is closed even when a table fails; tables read before the failing
                // one keep their new entries.
                if (dbconn.State != ConnectionState.Closed)
                    dbconn.Close();
            }
        }

        public static void GetCmdParams(String sTable, String sColumn, object objValue, IDbCommand cmd)
        {
            IDbDataParameter param = cmd.CreateParameter();
            param.ParameterName = "@" + sColumn;
            // Null becomes DBNull.Value, so the column is sent as SQL NULL.
            param.Value = objValue ?? DBNull.Value;
            cmd.Parameters.Add(param);
        }

        public static void GetCmdParams(String sTable, DataRowView row, IDbCommand cmd)
        {
            // Split gives the columns in schema order, which is also the order of the INSERT
            // values list.
            foreach (String sColumn in dicColsString[sTable].Split(','))
                GetCmdParams(sTable, sColumn, row[sColumn], cmd);
        }

        public static void GetCmdParams(String sTable, IDataRecord reader, IDbCommand cmd)
        {
            foreach (String sColumn in dicColsString[sTable].Split(','))
                GetCmdParams(sTable, sColumn, reader[sColumn], cmd);
        }

        /// <summary>
        /// Asks the server MySqlAdmin is connected to whether the database exists.
        /// </summary>
        public static bool IsDBExist(String sDatabase)
        {
            // This is a fresh connection rather than a shared one, and it is closed again in
            // finally.
            MySqlConnection dbconn = new MySqlConnection(MySqlAdmin.Instance.DBConnString);

            try
            {
                MySqlCommand dbcmd = new MySqlCommand("SELECT COUNT(*) FROM information_schema.SCHEMATA WHERE SCHEMA_NAME=@name", dbconn);
                dbcmd.Parameters.AddWithValue("@name", sDatabase);

                dbconn.Open();

                return Convert.ToInt32(dbcmd.ExecuteScalar()) > 0;
            }
            finally
            {
                if (dbconn.State != ConnectionState.Closed)
                    dbconn.Close();
            }
        }
    }
}
