/*
 * Looks up a project row by its code across every database in ReportMgr.g_listUserDB whose name
 * begins with userid. It selects from each database's 사업정보 table, joins the selects with UNION,
 * and runs the result through MySqlAdmin. The last row read becomes the returned ProjectBean, or
 * null if no database holds the code.
 */
using System;
using System.Collections.Generic;
using System.Text;

using MySql.Data;
using MySql.Data.MySqlClient;

using fenriza.daolib.core;

namespace fenriza.daolib.projectb
{
    public class ProjectMgr
    {
        public static fenriza.daolib.projectb.ProjectBean GetItem(string sPK)
        {
            fenriza.daolib.projectb.ProjectBean objItem = null;
            MySqlDataReader objDr;
            StringBuilder stbSql = new StringBuilder();

            String strTable;
            int nCnt = 0;

            // Backslashes are escaped before quotes, because escaping quotes first would then
            // double the backslash just added; a'b becomes a\'b. A null code is treated as empty.
            string sEscapedPK = (sPK ?? "").Replace("\\", "\\\\").Replace("'", "\\'");

            for (int i = 0; i < ReportMgr.g_listUserDB.Count; i++)
            {
                strTable = ReportMgr.g_listUserDB[i] + ".사업정보";

                // The suffix .사업정보 adds five characters, so any name of two or more characters
                // passes, and Remove(6) keeps the first six for the prefix test. For example,
                // userid12 is included and admin is not.
                if (strTable.Length >= 7)
                {
                    if (strTable.Remove(6).Equals("userid"))
                    {
                        if (nCnt > 0)
                            stbSql.Append(" UNION ");

                        stbSql.Append("(SELECT  " + strTable + ".* FROM " + strTable + " WHERE " + strTable + ".사업코드 = '" + sEscapedPK + "')");
                        nCnt++;
                    }
                }
            }

            // If no name matched, the query text passed here is empty.
            objDr = MySqlAdmin.Instance.GetDataReaderByQuery(stbSql.ToString());

            try
            {
                while (objDr.Read())
                {
                    objItem = new fenriza.daolib.projectb.ProjectBean();
                    objItem.사업코드 = objDr["사업코드"].ToString();
                    objItem.사업명 = objDr["사업명"].ToString();
                    objItem.발주처 = objDr["발주처"].ToString();
                    // Keeps the first ten characters of the value's text form, which depends on
                    // the column type and the current culture; NULL gives an empty string.
                    objItem.사업시작일 = objDr["사업시작일"] is DBNull ? "" : objDr["사업시작일"].ToString().Remove(10);
                    objItem.사업완료일 = objDr["사업완료일"] is DBNull ? "" : objDr["사업완료일"].ToString().Remove(10);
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
