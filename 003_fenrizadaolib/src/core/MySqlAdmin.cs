/*
 * Builds SQL text for common reads, counts, aggregates and row changes by joining the caller's
 * table, column, condition and value strings. It then hands that text to the inherited MySqlBase
 * executors. One lazily created shared instance serves all callers. Its inherited DBConnString
 * must be set before the first query, because every executor opens a fresh connection from it.
 * Readers returned here keep their connection open until the caller closes them, while DataSets,
 * scalars and writes close theirs before returning.
 */
using System;
using System.Data;

using MySql.Data;
using MySql.Data.MySqlClient;

namespace fenriza.daolib.core
{
    public class MySqlAdmin : MySqlBase
    {
        /// <summary>
        /// Holds the shared instance; it is null until Instance is first read, and null again after
        /// ResetInstance.
        /// </summary>
        private static MySqlAdmin m_instance;

        public static MySqlAdmin Instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new MySqlAdmin();
                }
                return m_instance;
            }
        }

        /// <summary>
        /// Drops the shared instance, so the next Instance read builds a new one whose DBConnString
        /// is unset and must be assigned again.
        /// </summary>
        public static void ResetInstance()
        {
            m_instance = null;
        }

        private MySqlAdmin()
        {
        }

        /// <summary>
        /// Returns one more than the column's current maximum, so a maximum of 41 gives 42. An
        /// empty table makes MAX yield DBNull, which gives 1.
        /// </summary>
        public int GetNewGUID(String sTable, String sColumn)
        {
            String sQuery = "SELECT MAX(" + sColumn + ")+1 FROM " + sTable;
            object obj = this.ExecuteScalar(sQuery);

            if (obj is System.DBNull)
                return 1;
            else
                return Convert.ToInt32(obj);
        }

        /// <summary>
        /// sQuery must yield a row whose first column converts to int, such as a count; the whole
        /// text is run as given.
        /// </summary>
        public int GetRowCntByQuery(string sQuery)
        {
            return Convert.ToInt32(this.ExecuteScalar(sQuery));
        }

        public int GetRowCnt(String sTable)
        {
            String sQuery = "SELECT count(*) FROM " + sTable;
            return Convert.ToInt32(this.ExecuteScalar(sQuery));
        }

        /// <summary>
        /// sCondition is placed after WHERE verbatim, so it must be a complete SQL condition
        /// carrying its own quoting.
        /// </summary>
        public int GetRowCnt(String sTable, String sCondition)
        {
            String sQuery = "SELECT count(*) FROM " + sTable + " WHERE " + sCondition;
            return Convert.ToInt32(this.ExecuteScalar(sQuery));
        }

        /// <summary>
        /// The caller owns the returned reader and must close it; closing it also closes its
        /// connection, because the base opens it with CommandBehavior.CloseConnection.
        /// </summary>
        public MySqlDataReader GetDataReaderByQuery(String sQuery)
        {
            return this.ExecuteQuery(sQuery);
        }

        public MySqlDataReader GetDataReader(String sTable, String sColumns)
        {
            String sQuery = "SELECT " + sColumns + " FROM " + sTable;
            return this.ExecuteQuery(sQuery);
        }

        public MySqlDataReader GetDataReader(String sTable, String sColumns, String sCondition)
        {
            String sQuery = "SELECT " + sColumns + " FROM " + sTable + " WHERE " + sCondition;
            return this.ExecuteQuery(sQuery);
        }

        /// <summary>
        /// Appends limit 1 after the condition, so at most one row comes back; with no ORDER BY in
        /// sCondition, the server picks which row.
        /// </summary>
        public MySqlDataReader GetDataReaderTop(String sTable, String sColumns, String sCondition)
        {
            String sQuery = "SELECT " + sColumns + " FROM " + sTable + " WHERE " + sCondition + " limit 1";
            return this.ExecuteQuery(sQuery);
        }

        /// <summary>
        /// The table name comes first here but second in ExecuteQuerySet, and it only names the
        /// result table inside the DataSet.
        /// </summary>
        public DataSet GetDataSetByQuery(String sTable, String sQuery)
        {
            return this.ExecuteQuerySet(sQuery, sTable);
        }

        public DataSet GetDataSet(String sTable, String sColumns, String sOrder)
        {
            String sQuery = "SELECT " + sColumns + " FROM " + sTable + " ORDER BY " + sOrder;
            return this.ExecuteQuerySet(sQuery, sTable);
        }

        public DataSet GetDataSet(String sTable, String sColumns, String sCondition, String sOrder)
        {
            String sQuery = "SELECT " + sColumns + " FROM " + sTable + " WHERE " + sCondition + " ORDER BY " + sOrder;
            return this.ExecuteQuerySet(sQuery, sTable);
        }

        /// <summary>
        /// Paging happens in the adapter, not in SQL: the full ordered result is fetched, and at
        /// most nRecordCnt rows are kept, starting at the zero-based nStartRecord. For example, 20
        /// and 10 keep rows 20 to 29.
        /// </summary>
        public DataSet GetDataSet(String sTable, String sColumns, String sOrder, int nStartRecord, int nRecordCnt)
        {
            String sQuery = "SELECT " + sColumns + " FROM " + sTable + " ORDER BY " + sOrder;
            return this.ExecuteQuerySet(sQuery, sTable, nStartRecord, nRecordCnt);
        }

        public DataSet GetDataSet(String sTable, String sColumns, String sCondition, String sOrder, int nStartRecord, int nRecordCnt)
        {
            String sQuery = "SELECT " + sColumns + " FROM " + sTable + " WHERE " + sCondition + " ORDER BY " + sOrder;
            return this.ExecuteQuerySet(sQuery, sTable, nStartRecord, nRecordCnt);
        }

        /// <summary>
        /// Unlike GetNewGUID, an empty table gives 0 here; a non-integer maximum goes through
        /// Convert.ToInt32, which rounds it.
        /// </summary>
        public int GetMaxValue(String sTable, String sColumn)
        {
            String sQuery = "SELECT MAX(" + sColumn + ") FROM " + sTable;
            object obj = this.ExecuteScalar(sQuery);

            if (obj is System.DBNull)
                return 0;
            else
                return Convert.ToInt32(obj);
        }

        /// <summary>
        /// Returns the sum as text; an empty table makes SUM yield DBNull, whose ToString is an
        /// empty string.
        /// </summary>
        public String GetSumValue(String sTable, String sColumn)
        {
            String sQuery = "SELECT SUM(" + sColumn + ") FROM " + sTable;
            return this.ExecuteScalar(sQuery).ToString();
        }

        public String GetAvgValue(String sTable, String sColumn)
        {
            String sQuery = "SELECT AVG(" + sColumn + ") FROM " + sTable;
            return this.ExecuteScalar(sQuery).ToString();
        }

        /// <summary>
        /// Returns the first column of the first matching row, null when no row matches, and DBNull
        /// for a NULL cell.
        /// </summary>
        public object GetColumnValue(String sTable, String sColumn, String sCondition)
        {
            String sQuery = "SELECT " + sColumn + " FROM " + sTable + " WHERE " + sCondition;
            return this.ExecuteScalar(sQuery);
        }

        /// <summary>
        /// sValues is pasted inside VALUES( ) as written, so text values need their own quotes and
        /// must line up one to one with sColumns.
        /// </summary>
        public void InsertRow(String sTable, String sColumns, String sValues)
        {
            String sQuery = "INSERT INTO " + sTable + " (" + sColumns + ") VALUES(" + sValues + ")";
            this.ExecuteSQL(sQuery);
        }

        /// <summary>
        /// sColumnsAndValues is the SET list as written, for example a=1, b='x', and every row
        /// matching sCondition is changed.
        /// </summary>
        public void UpdateRow(String sTable, String sColumnsAndValues, String sCondition)
        {
            String sQuery = "UPDATE " + sTable + " SET " + sColumnsAndValues + " WHERE " + sCondition;
            this.ExecuteSQL(sQuery);
        }

        public void DeleteRow(String sTable, String sCondition)
        {
            String sQuery = "DELETE FROM " + sTable + " WHERE " + sCondition;
            this.ExecuteSQL(sQuery);
        }
    }
}
