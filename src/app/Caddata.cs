/*
 * Compacts one Jet database file through JRO by writing a compacted copy to a temporary file and
 * then copying it back over the original.
 */
using System.Data.OleDb;
using System.Data.Sql;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using JRO;


namespace RenreZa.app
{
    class Caddata
    {
        string Ygdata;
        public Caddata()
        {
            // Each file name is appended right after "record", so dtname "3" opens
            // data\record3.mdb and "8" opens data\recordCache.mdb.
            Ygdata = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=data\\record";
        }
        /// <summary>
        /// 压缩数据库
        /// </summary>
        /// <param name="dtname"></param>
        public void zipdata(string dtname)
        {
            string dbname;
            string temp="temp.mdb";
            if (dtname == "8") //如果是缓存数据库的数据
            {
                dbname = "Cache.mdb";
            }
            else
            {
                dbname = dtname+".mdb";
            }
             JetEngineClass jeClass = new JRO.JetEngineClass();
            jeClass.CompactDatabase(Ygdata+dbname, Ygdata+temp);
             // Overwrites the original with the compacted copy, then removes the temp file.
             File.Copy("data//record" + temp, "data//record" + dbname, true);
             File.Delete("data//record" + temp);
        }
    }
}
