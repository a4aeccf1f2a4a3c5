/*
 * Reads and writes two kinds of Jet (Access) databases through OleDb: a settings database
 * (CJCommun.dat) with meter parameter menus and users, and a set of data files under data\ named
 * record0.mdb to record7.mdb plus recordCache.mdb for the log. Samples are spread across the
 * numbered files by Addr % 8 and across tables cha0 to cha7 by Channel % 8, so writing, searching,
 * counting and clearing all use the same routing rule. Every method opens its own connection
 * inside a using block and assigns it and its command to the shared cn and cmd fields.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Collections.Generic;
using System.Linq;

namespace RenreZa.app
{
    /// <summary>
    /// 数据库操作的类库
    /// </summary>
    class Cdata
    {
        //数据库连接字符串
        private string Yginf, Ygdata;
        /// <summary>
        /// Shared by every method and overwritten on each call, so it only ever holds the most
        /// recent connection, which is already disposed once the method returns.
        /// </summary>
        private OleDbConnection cn;
        /// <summary>
        /// Overwritten by each query, including inside loops; nothing reads it between calls.
        /// </summary>
        private OleDbCommand cmd;
        //构造函数
        public Cdata()
        {
            //信息数据库
            this.Yginf = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=CJCommun.dat;Jet OLEDB:Database Password=YOUR_DB_PASSWORD";
            //采集数据
            this.Ygdata = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=data\\record";
        }




        /// <summary>
        /// 2021-8-3 取得ParamMenu列表
        /// </summary>
        /// <param name="id">参数类型父ID</param>
        /// <param name="oSvList">参数ID列表</param>
        public void GetSvAdd(int id, out List<int> oSvList)
        {
            // The list is created before the query runs, so the out parameter is assigned even if
            // opening the database throws.
            oSvList = new List<int>();
            using (cn = new OleDbConnection(Yginf))
            {
                // The table name is built from id, for example id 3 reads METERTYPE_3; only rows
                // with ParamType above zero are returned.
                cmd = new OleDbCommand(string.Format("select  ParaMenu_Cmd16H from METERTYPE_{0} where ParamType>0", id), cn);
                cn.Open();
                OleDbDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    // Each value in the first column is converted to int in reader order, so the
                    // list keeps the database's row order.
                    oSvList.Add(Convert.ToInt32(dr[0]));
                }
            }
        }

        /// <summary>
        /// 取得数据表
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public DataTable bddata(string sql)
        {
            // The table is named "fill"; callers get an empty table when the query matches no
            // rows.
            var dt = new DataTable("fill");
            using (cn = new OleDbConnection(Yginf))
            {
                // The SQL is run exactly as the caller passes it, against the settings database.
                cmd = new OleDbCommand(sql, cn);
                var da = new OleDbDataAdapter(cmd);
                // Fill opens and closes the still-closed connection itself, which is why there is
                // no explicit Open here.
                da.Fill(dt);
            }
            return dt;
        }
             
        public void addnv(List<Cinsert> intable)         
        {
            //检测并逐条存储数据
            for (int i = 0; i < 8; i++)
            {
                // Records are grouped by Addr % 8; for example Addr 13 lands in group 5 and is
                // written to data\record5.mdb.
                IEnumerable<Cinsert> rg = intable.Where(b => b.Addr % 8 == i);
                // Exceptions are caught per group, so an error ends the rest of that group's
                // inserts but the remaining groups are still written.
                try
                {
                    // A group with no records opens no file at all.
                    if (rg.Count() > 0)
                    {
                        using (cn = new OleDbConnection(Ygdata + i.ToString() + ".mdb"))
                        {
                            cn.Open();
                            foreach (var it in rg)
                            {
                                // The table is chosen by Channel % 8, so Channel 10 goes to cha2
                                // while the full channel value is still stored in the row.
                                String rstr = "insert into cha" + (it.Channel % 8).ToString() + " (pv,addr,channel,MeterId) values(@pv,@addr,@channel,@MeterId)";
                                cmd = new OleDbCommand(rstr, cn);
                                // OleDb binds parameters by position rather than name, so they are
                                // added in the same order as the columns in the VALUES list.
                                cmd.Parameters.Add(new OleDbParameter("@pv", it.Pv));
                                cmd.Parameters.Add(new OleDbParameter("@addr", it.Addr));
                                cmd.Parameters.Add(new OleDbParameter("@channel", it.Channel));
                                cmd.Parameters.Add(new OleDbParameter("@MeterId", it.MeterID));
                                cmd.ExecuteNonQuery();
                            }
                        }
                    }
                }
                catch
                {
                }
            }
        }


        /// <summary>
        /// Uses the same Addr % 8 file and Channel % 8 table routing as addnv, so records written
        /// there are found here.
        /// </summary>
        public DataTable searchdate(string date1,string date2, List<CMeterxy> addlist, int meterID)
        {
            DataTable dt;
            //开启数据库连接
            dt = new DataTable();
            for (int k = 0; k < 8; k++)
            {
                // Only files that have at least one requested address are opened.
                IEnumerable<CMeterxy> rs = addlist.Where(b => b.Addr % 8 == k);
                if (rs.Any())
                {
                    using (cn = new OleDbConnection(Ygdata + k.ToString() + ".mdb"))
                    {
                        cn.Open();
                        foreach (var it in rs)
                        {
                            // Results are sorted by id within each query only; across queries the
                            // rows follow file order and then the order of addlist.
                            String rstr="select * from cha"+(it.Channel % 8).ToString()+" where channel=@channel  and addr=@addr and pvdate>=@date1 and pvdate<=@date2 and MeterId=@MeterId order by id ";
                            cmd = new OleDbCommand(rstr, cn);
                            cmd.Parameters.Add(new OleDbParameter("@channel", it.Channel));
                            cmd.Parameters.Add(new OleDbParameter("@addr", it.Addr));
                            cmd.Parameters.Add(new OleDbParameter("@date1", date1));
                            cmd.Parameters.Add(new OleDbParameter("@date2", date2));
                            // The parameter name differs in case from the SQL, but OleDb binds by
                            // position, so this fifth parameter fills MeterId.
                            cmd.Parameters.Add(new OleDbParameter("@meterID", meterID));
                            var da = new OleDbDataAdapter(cmd);
                            // Every query appends into the same DataTable, so all matches from
                            // every file come back in one table.
                            da.Fill(dt);

                        }
                    }
                }
            }
            return dt;
        }

        /// <summary>
        /// 计算数据库中的记录条数
        /// </summary>
        /// <returns>int[8]</returns>
        public List<int> recoders(String dbname)
        {
            List<int> mypass = new List<int>();
            int i;
            // "Cache" returns one count, for the log table; any other name is used as the file
            // number and returns eight counts, cha0 to cha7 in order.
            if (dbname == "Cache")
            {
                using (cn = new OleDbConnection(Ygdata + "Cache.mdb"))
                {
                    cn.Open();
                    cmd = new OleDbCommand("select count(id) from [log]", cn);
                    // The scalar is turned to text and parsed back, giving the row count as an
                    // int.
                    mypass.Add(int.Parse(cmd.ExecuteScalar().ToString()));
                }
            }
            else
            {
                using (cn = new OleDbConnection(Ygdata+dbname+".mdb"))
                {
                    cn.Open();
                    for (i= 0; i < 8; i++)
                    {
                        cmd = new OleDbCommand("select count(id) from cha"+i.ToString(), cn);
                        mypass.Add(int.Parse(cmd.ExecuteScalar().ToString()));
                    }
                }
            }
            return mypass;
        }

        /// <summary>
        /// 清空数据库的数据list:dbname+":"+tablename
        /// </summary>
        /// <param name="dtname"></param>
        public void cleartable(String dtname)
        {
            String[] classlv;
            // The argument is "file:table", for example "3:5" empties cha5 in record3.mdb; "8"
            // alone means the log in recordCache.mdb.
            classlv = dtname.Split(':');
            if (classlv[0] == "8")
            {
                using (cn = new OleDbConnection(Ygdata + "Cache.mdb"))
                {
                    cn.Open();
                    cmd = new OleDbCommand("delete * from [log]", cn);
                    cmd.ExecuteNonQuery();
                }
            }
            else
            {
                using (cn = new OleDbConnection(Ygdata + classlv[0]+".mdb"))
                {
                    cn.Open();
                    // classlv[1] is read here, so any value other than "8" must contain a colon
                    // and a table number.
                    cmd = new OleDbCommand("delete * from  cha" + classlv[1], cn);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// 追加记录到Log
        /// </summary>
        /// <param name="lsrt"></param>
        public void insertlog(System.Data.DataTable lsrt)
        {
            try
            {
                using (cn = new OleDbConnection(Ygdata + "Cache.mdb"))
                {
                    cmd = new OleDbCommand("insert  into [log] (Message) values(@Message)", cn);
                    // The parameter is bound to the Message source column, so each row's Message
                    // value is used when the adapter inserts it.
                    cmd.Parameters.Add(new OleDbParameter("@Message", OleDbType.VarChar, 100, "Message"));
                    using (OleDbDataAdapter da = new OleDbDataAdapter())
                    {
                        da.InsertCommand = cmd;
                        // Update runs the insert command for every row in the Added state and
                        // opens and closes the connection itself; any error is swallowed and
                        // nothing is reported.
                        da.Update(lsrt);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 查询Log的记录
        /// </summary>
        /// <returns></returns>
        public DataTable LogSearch(String date1, String date2)
        {
            //开启数据库连接
            DataTable dt = new DataTable();
            using (cn = new OleDbConnection(Ygdata + "Cache.mdb"))
            {
                // Dates are passed as strings and compared in the database; newest ids come first.
                cmd = new OleDbCommand("select * from [log] where Mdate>=@date1 and Mdate<=@date2 order by id desc", cn);
                cmd.Parameters.Add(new OleDbParameter("@date1", date1));
                cmd.Parameters.Add(new OleDbParameter("@date2", date2));
                OleDbDataAdapter da = new OleDbDataAdapter(cmd);
                da.Fill(dt);
            }
            return dt;
        }


        public void LogDelete(String date1, String date2)
        {
            using (cn = new OleDbConnection(Ygdata + "Cache.mdb"))
            {
                cn.Open();
                // Removes the same date range that LogSearch would return for the same arguments.
                cmd = new OleDbCommand("delete * from [log] where Mdate>=@date1 and Mdate<=@date2", cn);
                cmd.Parameters.Add(new OleDbParameter("@date1", date1));
                cmd.Parameters.Add(new OleDbParameter("@date2", date2));
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 验证数据库记录数大于20万的情况
        /// </summary>
        /// <param name="dbname">0\1</param>
        /// <returns>list pass</returns>
        public List<int> Checkdb(String dbname)
        {
            List<int> mypass = new List<int>();
            int i;
            // A number of 200000 or fewer adds nothing, so an empty list means no table is over
            // the limit.
            if (dbname == "Cache")
            {
                using (cn = new OleDbConnection(Ygdata + "Cache.mdb"))
                {
                    cn.Open();
                    cmd = new OleDbCommand("select count(id) from [log]", cn);
                    if(int.Parse(cmd.ExecuteScalar().ToString())>200000){
                        // The log table is reported with code 91.
                        mypass.Add(91);
                    }
                }
            }
            else
            {
                using (cn = new OleDbConnection(Ygdata + dbname + ".mdb"))
                {
                    cn.Open();
                    for (i = 0; i < 8; i++)
                    {
                        cmd = new OleDbCommand("select count(id) from cha" + i.ToString(), cn);
                        if (int.Parse(cmd.ExecuteScalar().ToString()) > 200000)
                        {
                            // The code is (file number + 1) * 10 + table number, for example file
                            // "2" with cha5 over the limit gives 35; dbname must parse as an
                            // integer here.
                            mypass.Add((int.Parse(dbname)+1)*10 + i); 
                        }
                    }
                }
            }
            return mypass;
        }


        /// <summary>
        /// 验证用户名与口令
        /// </summary>
        /// <param name="username"></param>
        /// <param name="userpwd"></param>
        /// <returns></returns>
        public bool CheckUserPass(String username, String userpwd)
        {
            //md5加密算法
            byte[] b = System.Text.Encoding.Default.GetBytes(userpwd);
            System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            byte[] hashByte = md5.ComputeHash(b);
            // BitConverter gives "AB-CD-..." in uppercase hex, so removing the dashes leaves the
            // 32-character uppercase MD5 string that is compared with Upass.
            string pwd = BitConverter.ToString(hashByte).Replace("-", "");//转换成一般密码形式
            using (cn = new OleDbConnection(Yginf))
            {
                cn.Open();
                cmd=new OleDbCommand("select id from userdb where Uname=@Uname and Upass=@Upass",cn);
                cmd.Parameters.Add(new OleDbParameter("@Uname", username));
                cmd.Parameters.Add(new OleDbParameter("@Upass", pwd));
                // ExecuteScalar returns null when no user matches both name and hash, which yields
                // false.
                if (cmd.ExecuteScalar() != null)
                {
                    return true;
                }
                else { return false; }
            }
        }

        /// <summary>
        /// 修改用户口令
        /// </summary>
        /// <param name="username"></param>
        /// <param name="userpwd1">原口令</param>
        /// <param name="userpwd2">新口令</param>
        /// <returns></returns>
        public bool EditUserPass(String username, String userpwd1, String userpwd2)
        {
            //md5加密算法
            System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            // The text is encoded with Encoding.Default, the same as in CheckUserPass, so both
            // methods produce the same hash for the same password.
            byte[] b = System.Text.Encoding.Default.GetBytes(userpwd1);
            byte[] hashByte = md5.ComputeHash(b);
            string pwd1 = BitConverter.ToString(hashByte).Replace("-", "");//转换成一般密码形式
            b = System.Text.Encoding.Default.GetBytes(userpwd2);
            hashByte = md5.ComputeHash(b);
            string pwd2 = BitConverter.ToString(hashByte).Replace("-", "");//转换成一般密码形式

            using (cn = new OleDbConnection(Yginf))
            {
                
                cn.Open();
                cmd = new OleDbCommand("select id from userdb where Uname=@Uname and Upass=@Upass", cn);
                cmd.Parameters.Add(new OleDbParameter("@Uname", username));
                cmd.Parameters.Add(new OleDbParameter("@Upass", pwd1));
                // The old password must match before the update runs; otherwise nothing changes
                // and false is returned.
                if (cmd.ExecuteScalar() != null)
                {
                    cmd = new OleDbCommand("update userdb set Upass=@Upass where Uname=@Uname", cn);
                    // Parameters are added in the order Upass then Uname to match the SET and
                    // WHERE placeholders, since OleDb binds by position.
                    cmd.Parameters.Add(new OleDbParameter("@Upass", pwd2));
                    cmd.Parameters.Add(new OleDbParameter("@Uname", username));
                    cmd.ExecuteNonQuery();
                    return true;
                }
                else { return false; }
            }
        }
    }
}
