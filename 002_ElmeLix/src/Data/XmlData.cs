using System.Data;
using System.IO;
using ElmeLix.Common;

namespace ElmeLix.Data
{
    /// <summary>
    /// The settings file PipeData.xml in the program folder, read as a DataSet with its schema:
    /// one table per settings section (one row, one column per key) and one table per code table.
    /// </summary>
    public class XmlData
    {
        private static XmlData m_instance;
        private DataSet m_ds;
        private string m_sFilePath;

        public static XmlData Instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new XmlData();
                }
                return m_instance;
            }
        }

        private XmlData()
        {
            m_sFilePath = Constant.AppPath + Path.DirectorySeparatorChar + "PipeData.xml";

            // Loaded here too, because FrmMain reads Constant.DBServerIP before it calls LoadXml.
            LoadXml();
        }

        #region Public Implementation
        public void LoadXml()
        {
            DataSet ds = new DataSet();
            ds.ReadXml(m_sFilePath, XmlReadMode.ReadSchema);
            m_ds = ds;
        }

        /// <summary>
        /// The value of a key of a settings section, "" when the section or key is absent.
        /// </summary>
        public string GetConfigString(string section, string key)
        {
            DataTable dt = m_ds.Tables[section];
            if (dt == null || dt.Rows.Count == 0 || !dt.Columns.Contains(key))
                return "";

            return dt.Rows[0][key].ToString();
        }

        public void SaveConfigString(string section, string key, string value)
        {
            m_ds.Tables[section].Rows[0][key] = value;

            Save();
        }

        /// <summary>
        /// A copy of the named code table.
        /// </summary>
        public DataTable ExecuteQueryTable(string name)
        {
            return m_ds.Tables[name].Copy();
        }

        /// <summary>
        /// Replaces the rows of the named code table by the rows of the given table (same columns),
        /// deleted rows left out, and writes the file.
        /// </summary>
        public void SaveQueryTable(string name, DataTable table)
        {
            DataTable dt = m_ds.Tables[name];
            dt.Rows.Clear();

            foreach (DataRow dr in table.Select())
            {
                dt.Rows.Add(dr.ItemArray);
            }

            Save();
        }
        #endregion

        #region Private Implementation
        private void Save()
        {
            m_ds.AcceptChanges();
            m_ds.WriteXml(m_sFilePath, XmlWriteMode.WriteSchema);
        }
        #endregion
    }
}
