/*
 * Public fields for one row read by ProjectMgr.GetItem; both date fields hold text.
 */
using System.Data.OleDb;
using MySql.Data;
using MySql.Data.MySqlClient;

using fenriza.daolib.core;

namespace fenriza.daolib.projectb
{
    public class ProjectBean
    {
        public string 사업코드;
        public string 사업명;
        public string 발주처;
        public string 사업시작일;
        public string 사업완료일;
    }
}
