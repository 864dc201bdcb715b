// Stands in for the Access OLE DB provider (Microsoft.ACE.OLEDB.12.0): reads SQLite rows and
// gives each value the type Access gives it, by the column's declared type: INTEGER/LONG/COUNTER
// and COUNT(*) as int, SINGLE/REAL as float, DOUBLE/FLOAT as double, DATETIME as DateTime,
// IMAGE/LONGBINARY as byte[], TEXT/VARCHAR/MEMO as string, NULL as DBNull.
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbDataReader : DbDataReader
    {
        private SqliteDataReader m_reader;

        internal OleDbDataReader(SqliteDataReader reader)
        {
            m_reader = reader;
        }

        public override Type GetFieldType(int ordinal)
        {
            string sType = m_reader.GetDataTypeName(ordinal).ToUpperInvariant();
            int nPos = sType.IndexOf('(');
            if (nPos >= 0)
                sType = sType.Remove(nPos);

            switch (sType.Trim())
            {
                case "INTEGER":
                case "INT":
                case "LONG":
                case "COUNTER":
                    return typeof(int);
                case "SINGLE":
                case "REAL":
                    return typeof(float);
                case "DOUBLE":
                case "FLOAT":
                    return typeof(double);
                case "DATETIME":
                    return typeof(DateTime);
                case "IMAGE":
                case "LONGBINARY":
                    return typeof(byte[]);
                case "TEXT":
                case "VARCHAR":
                case "MEMO":
                    return typeof(string);
            }

            // An expression (COUNT(*), MAX(...)) has no declared type.
            Type t = m_reader.GetFieldType(ordinal);
            return t == typeof(long) ? typeof(int) : t;
        }

        public override object GetValue(int ordinal)
        {
            object value = m_reader.GetValue(ordinal);
            if (value is DBNull)
                return value;

            Type t = GetFieldType(ordinal);
            if (t == typeof(object) || t.IsInstanceOfType(value))
                return value;

            return Convert.ChangeType(value, t, CultureInfo.InvariantCulture);
        }

        public override DataTable GetSchemaTable()
        {
            DataTable dt = m_reader.GetSchemaTable();
            if (dt == null)
                return null;

            dt.Columns["DataType"].ReadOnly = false;
            foreach (DataRow row in dt.Rows)
                row["DataType"] = GetFieldType(Convert.ToInt32(row["ColumnOrdinal"]));

            return dt;
        }

        public override object this[int ordinal]
        {
            get { return GetValue(ordinal); }
        }

        public override object this[string name]
        {
            get { return GetValue(GetOrdinal(name)); }
        }

        public override int Depth
        {
            get { return m_reader.Depth; }
        }

        public override int FieldCount
        {
            get { return m_reader.FieldCount; }
        }

        public override bool HasRows
        {
            get { return m_reader.HasRows; }
        }

        public override bool IsClosed
        {
            get { return m_reader.IsClosed; }
        }

        public override int RecordsAffected
        {
            get { return m_reader.RecordsAffected; }
        }

        public override void Close()
        {
            m_reader.Close();
        }

        public override bool Read()
        {
            return m_reader.Read();
        }

        public override bool NextResult()
        {
            return m_reader.NextResult();
        }

        public override string GetName(int ordinal)
        {
            return m_reader.GetName(ordinal);
        }

        public override int GetOrdinal(string name)
        {
            return m_reader.GetOrdinal(name);
        }

        public override string GetDataTypeName(int ordinal)
        {
            return m_reader.GetDataTypeName(ordinal);
        }

        public override bool IsDBNull(int ordinal)
        {
            return m_reader.IsDBNull(ordinal);
        }

        public override int GetValues(object[] values)
        {
            int n = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < n; i++)
                values[i] = GetValue(i);
            return n;
        }

        public override IEnumerator GetEnumerator()
        {
            return new DbEnumerator(this);
        }

        /// <summary>
        /// These getters convert with Convert, so reading a value of another type succeeds here
        /// (GetInt32 on a double of 2.5 gives 2), where the real OleDbDataReader throws
        /// InvalidCastException for a mismatched type.
        /// </summary>
        public override bool GetBoolean(int ordinal) { return Convert.ToBoolean(GetValue(ordinal)); }
        public override byte GetByte(int ordinal) { return Convert.ToByte(GetValue(ordinal)); }
        public override char GetChar(int ordinal) { return Convert.ToChar(GetValue(ordinal)); }
        public override DateTime GetDateTime(int ordinal) { return Convert.ToDateTime(GetValue(ordinal)); }
        public override decimal GetDecimal(int ordinal) { return Convert.ToDecimal(GetValue(ordinal)); }
        public override double GetDouble(int ordinal) { return Convert.ToDouble(GetValue(ordinal)); }
        public override float GetFloat(int ordinal) { return Convert.ToSingle(GetValue(ordinal)); }
        public override Guid GetGuid(int ordinal) { return (Guid)GetValue(ordinal); }
        public override short GetInt16(int ordinal) { return Convert.ToInt16(GetValue(ordinal)); }
        public override int GetInt32(int ordinal) { return Convert.ToInt32(GetValue(ordinal)); }
        public override long GetInt64(int ordinal) { return Convert.ToInt64(GetValue(ordinal)); }
        /// <summary>
        /// For a NULL value, Convert.ToString turns DBNull into an empty string here, while the
        /// real OleDbDataReader.GetString throws InvalidCastException.
        /// </summary>
        public override string GetString(int ordinal) { return Convert.ToString(GetValue(ordinal)); }

        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
        {
            return m_reader.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length);
        }

        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
        {
            return m_reader.GetChars(ordinal, dataOffset, buffer, bufferOffset, length);
        }
    }
}
