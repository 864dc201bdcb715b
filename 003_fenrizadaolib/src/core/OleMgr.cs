/*
 * Builds SQL text for counts, aggregates, row reads and row changes on an OLE DB data source, and
 * runs it through the inherited OleBase executors. Every method turns the provider and data source
 * into a connection string with CreateDBConnString, and opens a separate connection for that call.
 * The class therefore holds no connection state. Conditions and value lists may carry ?
 * placeholders, filled in order from the trailing values, while table and column names are pasted
 * into the text. One shared instance is created on first use under a lock.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace fenriza.daolib.core
{
	public class OleMgr : OleBase
	{
		/// <summary>
		/// Shared instance, null until first read through Instance and null again after
		/// ResetInstance.
		/// </summary>
		private static OleMgr m_instance;
		private static readonly object m_lock = new object();

		public static OleMgr Instance
		{
			get 
			{
				// The null check and the creation both run inside the lock, so two threads reading
				// Instance at once get the same object.
				lock (m_lock)
				{
					if (m_instance == null)
					{
						m_instance = new OleMgr();
					}
					return m_instance;
				}
			}
		}

		/// <summary>
		/// The next Instance read creates a new object; nothing is lost, because the class keeps no
		/// per-instance data.
		/// </summary>
		public static void ResetInstance() 
		{
			m_instance = null;
		}

		private OleMgr()
		{
		}
		
		/// <summary>
		/// Returns MAX plus one, so a maximum of 7 gives 8; an empty table makes MAX yield DBNull,
		/// which gives 1.
		/// </summary>
		public int GetNewGUID(String sProvider, String sDatasource, String sTable, String sColumn)
		{
			String sQuery = "SELECT MAX(" + sColumn + ")+1 FROM " + sTable;
			object obj = this.ExecuteScalar(CreateDBConnString(sProvider, sDatasource), sQuery);
		
			if(obj is System.DBNull)	
				return 1;
			else
				return Convert.ToInt32(obj);
		}

        public int GetRowCnt(String sProvider, String sDatasource, String sTable)
		{
			String sQuery = "SELECT count(*) FROM " + sTable;                        
			return Convert.ToInt32(this.ExecuteScalar(CreateDBConnString(sProvider, sDatasource), sQuery));
		}

        // Each ? in sCondition (or sValues) takes the next of values as a parameter; so in the methods below.
        public int GetRowCnt(String sProvider, String sDatasource, String sTable, String sCondition, params object[] values)
		{
			String sQuery = "SELECT count(*) FROM " + sTable + " WHERE " + sCondition;
			return Convert.ToInt32(this.ExecuteScalar(CreateDBConnString(sProvider, sDatasource), sQuery, values));
		}

        /// <summary>
        /// Has no WHERE clause and binds no values. The caller must close the reader, which also
        /// closes its connection.
        /// </summary>
        public OleDbDataReader GetDataReader(String sProvider, String sDatasource, String sTable, String sColumns)
        {
            String sQuery = "SELECT " + sColumns + " FROM " + sTable;
            return this.ExecuteQuery(CreateDBConnString(sProvider, sDatasource), sQuery);
        }

		public OleDbDataReader GetDataReader(String sProvider, String sDatasource, String sTable, String sColumns, String sCondition, params object[] values)
		{
			String sQuery = "SELECT " + sColumns + " FROM " + sTable + " WHERE " + sCondition;
			return this.ExecuteQuery(CreateDBConnString(sProvider, sDatasource), sQuery, values);
		}

        public DataSet GetDataSet(String sProvider, String sDatasource, String sTable, String sColumns)
        {
            String sQuery = "SELECT " + sColumns + " FROM " + sTable;
            return this.ExecuteQuerySet(CreateDBConnString(sProvider, sDatasource), sQuery, sTable);
        }

		public DataSet GetDataSet(String sProvider, String sDatasource, String sTable, String sColumns, String sCondition, params object[] values)
		{			
			String sQuery = "SELECT " + sColumns + " FROM " + sTable + " WHERE " + sCondition;			
			return this.ExecuteQuerySet(CreateDBConnString(sProvider, sDatasource), sQuery, sTable, values);
		}

        /// <summary>
        /// Pages on the client side: the whole table is read, and the adapter keeps at most
        /// nRecordCnt rows starting at the zero-based nStartRecord.
        /// </summary>
        public DataSet GetDataSet(String sProvider, String sDatasource, String sTable, String sColumns, int nStartRecord, int nRecordCnt)
        {
            String sQuery = "SELECT " + sColumns + " FROM " + sTable;
            return this.ExecuteQuerySet(CreateDBConnString(sProvider, sDatasource), sQuery, sTable, nStartRecord, nRecordCnt);
        }

		/// <summary>
		/// values comes last, after the paging counts, and binds only to placeholders in
		/// sCondition.
		/// </summary>
		public DataSet GetDataSet(String sProvider, String sDatasource, String sTable, String sColumns, String sCondition, int nStartRecord, int nRecordCnt, params object[] values)
		{			
			String sQuery = "SELECT " + sColumns + " FROM " + sTable + " WHERE " + sCondition;
			return this.ExecuteQuerySet(CreateDBConnString(sProvider, sDatasource), sQuery, sTable, nStartRecord, nRecordCnt, values);
		}

        /// <summary>
        /// Returns 0 when the table is empty and MAX yields DBNull.
        /// </summary>
        public int GetMaxValue(String sProvider, String sDatasource, String sTable, String sColumn)
        {
            String sQuery = "SELECT MAX(" + sColumn + ") FROM " + sTable;
            object obj = this.ExecuteScalar(CreateDBConnString(sProvider, sDatasource), sQuery);

            if (obj is System.DBNull)
                return 0;
            else
                return Convert.ToInt32(obj);
        }

        /// <summary>
        /// Returns the text of the sum, which is empty when SUM yields DBNull for no rows.
        /// </summary>
        public String GetSumValue(String sProvider, String sDatasource, String sTable, String sColumn)
        {
            String sQuery = "SELECT SUM(" + sColumn + ") FROM " + sTable;
            return this.ExecuteScalar(CreateDBConnString(sProvider, sDatasource), sQuery).ToString();
        }

        public String GetAvgValue(String sProvider, String sDatasource, String sTable, String sColumn)
        {
            String sQuery = "SELECT AVG(" + sColumn + ") FROM " + sTable;
            return this.ExecuteScalar(CreateDBConnString(sProvider, sDatasource), sQuery).ToString();
        }

		/// <summary>
		/// Convert.ToString turns both a missing row (null) and a NULL cell (DBNull) into an empty
		/// string, so the result cannot tell these apart from an empty text value.
		/// </summary>
		public String GetColumnValue(String sProvider, String sDatasource, String sTable, String sColumn, String sCondition, params object[] values)
		{
			String sQuery = "SELECT " + sColumn + " FROM " + sTable + " WHERE " + sCondition;
			return Convert.ToString(this.ExecuteScalar(CreateDBConnString(sProvider, sDatasource), sQuery, values));
		}
		
		/// <summary>
		/// Placeholders in sValues take the values in order. For example, sValues ?, ? with the
		/// values 3 and x writes 3 and x into the two listed columns.
		/// </summary>
		public void InsertRow(String sProvider, String sDatasource, String sTable, String sColumns, String sValues, params object[] values)
		{
			String sQuery = "INSERT INTO " + sTable + " (" + sColumns + ") VALUES(" + sValues + ")";
			this.ExecuteSQL(CreateDBConnString(sProvider, sDatasource), sQuery, values);
		}

		/// <summary>
		/// Placeholders in sColumnsAndValues come before those in sCondition in the text, so their
		/// values must come first in values too.
		/// </summary>
		public void UpdateRow(String sProvider, String sDatasource, String sTable, String sColumnsAndValues, String sCondition, params object[] values)
		{
			String sQuery = "UPDATE " + sTable + " SET " + sColumnsAndValues + " WHERE " + sCondition;
			this.ExecuteSQL(CreateDBConnString(sProvider, sDatasource), sQuery, values);
		}
		
		public void DeleteRow(String sProvider, String sDatasource, String sTable, String sCondition, params object[] values)
		{
			String sQuery = "DELETE FROM " + sTable + " WHERE " + sCondition;
			this.ExecuteSQL(CreateDBConnString(sProvider, sDatasource), sQuery, values);
		}		
	}
}
