/*
 * Holds a process-wide list of ReportOut records read from an XML file, and also changes the
 * columns of one database table. Instance creates the single list on first use, and ResetInstance
 * drops it so the next access starts empty. Load replaces the items with one record per child
 * element of the XML root and remembers the file's folder. Get searches the shared list by report
 * number. CreateLatAndLngCols sends six ALTER TABLE statements through OleGate.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using ElmeLix.Common;
using ElmeLix.Apps;
using System.Windows.Forms;
using fenriza.daolib.core;

namespace ElmeLix.Data
{
    public class ReportOutList : ItemListBase<ReportOut>, IDisposable
    {
        private static ReportOutList m_instance;
        private XmlDocument doc;
        string m_folderPath;

        public static ReportOutList Instance
        {
            get
            {
                // Creation is lazy: nothing is allocated until the first access to Instance.
                if (m_instance == null)
                {
                    m_instance = new ReportOutList();
                }
                return m_instance;
            }
        }

        public static void ResetInstance()
        {
            m_instance = null;
        }

        public string FolderPath
        {
            get { return m_folderPath; }
            set { m_folderPath = value; }
        }


        private ReportOutList()
        {

        }

        public void Dispose()
        {
            // Dispose only empties the items; the cached instance stays in place until
            // ResetInstance is called.
            this.Clear();
        }

        public ReportOut Get(string sReportNo)
        {
            // The loop reads the shared Instance list rather than this object's own list, and
            // returns the first match or null; a null sReportNo throws.
            foreach (ReportOut Out in ReportOutList.Instance.ItemList)
            {
                if (sReportNo.Equals(Out.szReportNo))
                {
                    return Out;
                }
            }
            return null;
        }

        public void Load(string sFilePath)
        {
            // A fresh list replaces any earlier items, so calling Load twice does not append.
            m_itemList = new List<ReportOut>();
            doc = new XmlDocument();
            // With whitespace dropped, formatting text between tags does not become child nodes,
            // so the fixed child positions below line up with the elements.
            doc.PreserveWhitespace = false;
            doc.Load(sFilePath);

            XmlElement rootElementAll = doc.DocumentElement;
            XmlNodeList xmlnodelistOut = rootElementAll.ChildNodes;

            //Read Folder Path
            m_folderPath = Utility.GetFolderFromPath(sFilePath);

            for (int i = 0; i < xmlnodelistOut.Count; i++)
            {
                // A root child that is not an element fails this cast, and one with fewer than 21
                // children fails at the missing index.
                XmlElement pipeAll = (XmlElement)xmlnodelistOut[i];
                ReportOut outOfPipe = new ReportOut(
                    pipeAll.ChildNodes[0].InnerText,
                    pipeAll.ChildNodes[1].InnerText,
                    pipeAll.ChildNodes[2].InnerText,
                    pipeAll.ChildNodes[3].InnerText,
                    pipeAll.ChildNodes[4].InnerText,
                    pipeAll.ChildNodes[5].InnerText,
                    pipeAll.ChildNodes[6].InnerText,
                    pipeAll.ChildNodes[7].InnerText,
                    pipeAll.ChildNodes[8].InnerText,
                    pipeAll.ChildNodes[9].InnerText,
                    pipeAll.ChildNodes[10].InnerText,
                    pipeAll.ChildNodes[11].InnerText,
                    pipeAll.ChildNodes[12].InnerText,
                    pipeAll.ChildNodes[13].InnerText,
                    pipeAll.ChildNodes[14].InnerText,
                    pipeAll.ChildNodes[15].InnerText,
                    pipeAll.ChildNodes[16].InnerText,
                    pipeAll.ChildNodes[17].InnerText,
                    pipeAll.ChildNodes[18].InnerText,
                    pipeAll.ChildNodes[19].InnerText,
                    pipeAll.ChildNodes[20].InnerText
                    );
                m_itemList.Add(outOfPipe);
            }
        }

        public void CreateLatAndLngCols()
        {
            // The two drops run before the four adds, and each statement is sent to the database
            // separately.
            string sql = "ALTER TABLE 보고서정보 DROP COLUMN 위도";
            OleGate.Instance(Constant.Provider, Constant.DataSource).ExecuteNonQuery(sql);
            sql = "ALTER TABLE 보고서정보 DROP COLUMN 경도";
            OleGate.Instance(Constant.Provider, Constant.DataSource).ExecuteNonQuery(sql);
            sql = "ALTER TABLE 보고서정보 ADD 시작맨홀위도 DOUBLE DEFAULT 0";
            OleGate.Instance(Constant.Provider, Constant.DataSource).ExecuteNonQuery(sql);
            sql = "ALTER TABLE 보고서정보 ADD 시작맨홀경도 DOUBLE DEFAULT 0";
            OleGate.Instance(Constant.Provider, Constant.DataSource).ExecuteNonQuery(sql);
            sql = "ALTER TABLE 보고서정보 ADD 끝맨홀위도 DOUBLE DEFAULT 0";
            OleGate.Instance(Constant.Provider, Constant.DataSource).ExecuteNonQuery(sql);
            sql = "ALTER TABLE 보고서정보 ADD 끝맨홀경도 DOUBLE DEFAULT 0";
            OleGate.Instance(Constant.Provider, Constant.DataSource).ExecuteNonQuery(sql);
        }
    }
}
