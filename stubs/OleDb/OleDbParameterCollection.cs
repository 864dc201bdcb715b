// Stands in for the Access OLE DB provider (Microsoft.ACE.OLEDB.12.0): the parameters of an
// OleDbCommand, in the order they were added.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace System.Data.OleDb
{
    /// <summary>
    /// A null, or a parameter that another collection already holds, is added here without a check,
    /// whereas System.Data's OleDbParameterCollection throws ArgumentNullException or
    /// ArgumentException.
    /// </summary>
    public class OleDbParameterCollection : DbParameterCollection
    {
        private List<DbParameter> m_list = new List<DbParameter>();

        public OleDbParameter AddWithValue(string parameterName, object value)
        {
            OleDbParameter p = new OleDbParameter(parameterName, value);
            m_list.Add(p);
            return p;
        }

        public override int Count
        {
            get { return m_list.Count; }
        }

        public override object SyncRoot
        {
            get { return ((ICollection)m_list).SyncRoot; }
        }

        public override int Add(object value)
        {
            m_list.Add((DbParameter)value);
            return m_list.Count - 1;
        }

        public override void AddRange(Array values)
        {
            foreach (object value in values)
                Add(value);
        }

        public override void Clear()
        {
            m_list.Clear();
        }

        public override bool Contains(object value)
        {
            return m_list.Contains((DbParameter)value);
        }

        public override bool Contains(string value)
        {
            return IndexOf(value) >= 0;
        }

        public override void CopyTo(Array array, int index)
        {
            ((ICollection)m_list).CopyTo(array, index);
        }

        public override IEnumerator GetEnumerator()
        {
            return m_list.GetEnumerator();
        }

        protected override DbParameter GetParameter(int index)
        {
            return m_list[index];
        }

        /// <summary>
        /// A name that is not in the list gives index -1 here, so List throws
        /// ArgumentOutOfRangeException, whereas System.Data throws IndexOutOfRangeException.
        /// </summary>
        protected override DbParameter GetParameter(string parameterName)
        {
            return m_list[IndexOf(parameterName)];
        }

        public override int IndexOf(object value)
        {
            return m_list.IndexOf((DbParameter)value);
        }

        public override int IndexOf(string parameterName)
        {
            return m_list.FindIndex(p => p.ParameterName == parameterName);
        }

        public override void Insert(int index, object value)
        {
            m_list.Insert(index, (DbParameter)value);
        }

        public override void Remove(object value)
        {
            m_list.Remove((DbParameter)value);
        }

        public override void RemoveAt(int index)
        {
            m_list.RemoveAt(index);
        }

        public override void RemoveAt(string parameterName)
        {
            m_list.RemoveAt(IndexOf(parameterName));
        }

        protected override void SetParameter(int index, DbParameter value)
        {
            m_list[index] = value;
        }

        protected override void SetParameter(string parameterName, DbParameter value)
        {
            m_list[IndexOf(parameterName)] = value;
        }
    }
}
