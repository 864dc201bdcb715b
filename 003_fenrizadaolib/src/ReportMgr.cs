using System;
using System.Collections.Generic;

using MySql.Data;
using MySql.Data.MySqlClient;

using fenriza.daolib.core;

namespace fenriza.daolib
{
    public class ReportMgr
    {
        /// <summary>
        /// The names of the databases on the server MySqlAdmin is connected to, read at each use.
        /// </summary>
        public static List<string> g_listUserDB
        {
            get
            {
                List<string> listDB = new List<string>();

                // Names come converted to utf8mb4: MySql.Data 6.9 cannot read the server's own
                // utf8mb3 metadata (SHOW DATABASES) from MariaDB 10.6 on.
                MySqlDataReader objDr = MySqlAdmin.Instance.GetDataReaderByQuery("SELECT CONVERT(SCHEMA_NAME USING utf8mb4) FROM information_schema.SCHEMATA");
                while (objDr.Read())
                {
                    listDB.Add(objDr.GetString(0));
                }
                objDr.Close();

                return listDB;
            }
        }
    }
}
