// Stands in for the Access OLE DB provider (Microsoft.ACE.OLEDB.12.0): fills data sets from
// OleDbCommand.SelectCommand (DbDataAdapter does the work).
using System;
using System.Data;
using System.Data.Common;

namespace System.Data.OleDb
{
    public class OleDbDataAdapter : DbDataAdapter
    {
        public OleDbDataAdapter()
        {
        }
    }
}
