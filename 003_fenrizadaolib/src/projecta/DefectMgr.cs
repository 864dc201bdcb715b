/*
 * Reads one record into a projecta DefectBean, either from a user's MySQL database or from an OLE
 * DB source. GetItem reuses the server and port from MySqlAdmin's connection string together with
 * the caller's database and credentials. It queries 이상정보 and copies each row's columns into a new
 * bean. OleGetItem does the same through OleMgr. Both loop over every row, so they return the bean
 * from the last row, or null when no row matches.
 */
using System;
using System.Data.OleDb;

using MySql.Data;
using MySql.Data.MySqlClient;

using fenriza.daolib.core;

namespace fenriza.daolib.projecta
{
    public class DefectMgr
    {
        public static fenriza.daolib.projecta.DefectBean GetItem(String sDatabase, String sUserID, String sUserPwd, String sCondition)
        {
            fenriza.daolib.projecta.DefectBean objItem = null;

            // The member's database is on the server MySqlAdmin is connected to.
            MySqlGate dbMng = MySqlGate.Instance;
            // Parsing the admin connection string recovers its server and port, so
            // MySqlAdmin.Instance.DBConnString must already be set; Port is numeric, hence the
            // ToString.
            MySqlConnectionStringBuilder csb = new MySqlConnectionStringBuilder(MySqlAdmin.Instance.DBConnString);
            dbMng.Open(csb.Server, csb.Port.ToString(), sDatabase, sUserID, sUserPwd);

            MySqlDataReader objDr = dbMng.GetDataReader("이상정보", "보고서번호,이상번호,주행방향,거리,등급,이상항목,사분면,비고,이상그림위치", sCondition);

            try
            {
                while (objDr.Read())
                {
                    objItem = new fenriza.daolib.projecta.DefectBean();
                    objItem.보고서번호 = objDr["보고서번호"].ToString();
                    objItem.이상번호 = objDr["이상번호"].ToString();
                    objItem.주행방향 = objDr["주행방향"].ToString();
                    // This is an unboxing cast: the column must come back as a single-precision
                    // value, and a NULL or double value throws InvalidCastException.
                    objItem.거리 = (float)objDr["거리"];
                    objItem.등급 = objDr["등급"].ToString();
                    objItem.이상항목 = objDr["이상항목"].ToString();
                    objItem.사분면 = objDr["사분면"].ToString();
                    objItem.비고 = objDr["비고"].ToString();
                    objItem.이상그림위치 = objDr["이상그림위치"].ToString();
                }
            }
            finally
            {
                // Closing in finally also runs when a cast inside the loop throws.
                objDr.Close();
            }

            return objItem;
        }

        /// <summary>
        /// sColumn is the select list and must include every column read below, or the reader's
        /// indexer throws.
        /// </summary>
        public static fenriza.daolib.projecta.DefectBean OleGetItem(String sProvider, String sDataSource, String sTable, String sColumn, String sCondition)
        {
            fenriza.daolib.projecta.DefectBean objItem = null;

            OleDbDataReader objDr = null;

            // A null or empty condition uses the overload without WHERE. Otherwise the condition
            // is used as written with no values bound, so it must not contain ? placeholders.
            if (sCondition != null && sCondition.Length > 0)
            {
                objDr = OleMgr.Instance.GetDataReader(sProvider, sDataSource, sTable, sColumn, sCondition);
            }
            else
            {
                objDr = OleMgr.Instance.GetDataReader(sProvider, sDataSource, sTable, sColumn);
            }

            try
            {
                while (objDr.Read())
                {
                    objItem = new fenriza.daolib.projecta.DefectBean();
                    objItem.보고서번호 = objDr["보고서번호"].ToString();
                    objItem.이상번호 = objDr["이상번호"].ToString();
                    objItem.주행방향 = objDr["주행방향"].ToString();
                    objItem.거리 = (float)objDr["거리"];
                    objItem.등급 = objDr["등급"].ToString();
                    objItem.이상항목 = objDr["이상항목"].ToString();
                    objItem.사분면 = objDr["사분면"].ToString();
                    objItem.비고 = objDr["비고"].ToString();
                    objItem.이상그림위치 = objDr["이상그림위치"].ToString();
                }
            }
            finally
            {
                objDr.Close();
            }

            return objItem;
        }
    }
}
