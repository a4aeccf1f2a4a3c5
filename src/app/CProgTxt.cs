/*
 * Keeps setpoint programs in an Access file and writes them to a meter over a serial port.
 * CProgHandle builds the grid a program is edited in: its columns, one row per segment with preset
 * command numbers, and the value ranges per parameter. CProgDataHandle stores a program as one
 * ProgList header row plus ProgTxt rows in C, T (and R) order. It can load that order back into
 * the grid and flag one header as the active program. CProgWriteHandle sends a list of ProgTxt
 * commands one at a time, raising PostResult for each line and FlashEnd once at the end, and stops
 * when its shared CancellationTokenSource is cancelled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Threading;

namespace RenreZa.app
{
    /// <summary>
    /// Reports one command's write result; rowindex is the zero-based position of that command in
    /// the list passed to writeToMeter.
    /// </summary>
    public class PostEventArgs : EventArgs
    {
        public int rowindex { get; set; }
        public string explain { get; set; }
        public bool outcome { get; set; }
    }

    /// <summary>
    /// Raised once when writeToMeter finishes, with flashsuccessed true only if every command got a
    /// full reply.
    /// </summary>
    public class FlashEndEventArgs : EventArgs
    {
        public bool flashsuccessed { get; set; }
    }
    /// <summary>
    /// Value range for one parameter kind; paramDot marks kinds whose value is shown with a decimal
    /// point.
    /// </summary>
    struct ProgScope
    {     
        public int paramMax { get; private set; }
        public int paramMin { get; private set; }
        public bool paramDot { get; private set; }        
        public ProgScope(int paramMin, int paramMax, bool paramDot)
            : this()
        {
            this.paramMax = paramMax;
            this.paramMin = paramMin;
            this.paramDot = paramDot;
        }
    }

    /// <summary>
    /// One stored command line: Pid is the id of its ProgList header, Ccmd the command number and
    /// Cvalue the raw integer value sent to the meter.
    /// </summary>
    public class ProgTxt
    {
        public int id { get; set; }
        public int Pid { get; set; }
        public string Cname { get; set; }
        public int Ccmd { get; set; }
        public int Cvalue { get; set; }
    }



    class CProgHandle
    {
        //找出每一参数的上下限制
        public ProgScope[] pragramLimt(int meterid)
        {
            // Meter 11 returns three ranges: -200..3000 with a decimal point, 0..9999 without,
            // 0..2000 with. Every other meter keeps the last range but gets two wider ranges
            // without a decimal point.
            if (meterid == (int)METERID.CJ918P)
            {
                ProgScope[] parr ={
                    new ProgScope(-200,3000,true),
                    new ProgScope(0,9999,false),
                    new ProgScope(0,2000,true)                    
                    };
                return parr;
            }
            else
            {
                ProgScope[] parr ={
                    new ProgScope(-200,9999,false),
                    new ProgScope(-240,9999,false),
                    new ProgScope(0,2000,true)                    
                    };
                return parr;
            }

        }

        /// <summary>
        /// Columns come in triples of name, command number and value text. The R triple exists only
        /// for meter 11, which is why showData and newDataTable index up to column 8 only in that
        /// case.
        /// </summary>
        public DataTable programFrame(int meterid)
        {
            DataTable dt = new DataTable("newdata");
            dt.Columns.Add("paramC", typeof(string));
            dt.Columns.Add("paramCcmd", typeof(int));
            dt.Columns.Add("paramCV", typeof(string));
            dt.Columns.Add("paramT", typeof(string));
            dt.Columns.Add("paramTcmd", typeof(int));
            dt.Columns.Add("paramTV", typeof(string));
            if (meterid == (int)METERID.CJ918P)
            {
                dt.Columns.Add("paramR", typeof(string));
                dt.Columns.Add("paramRcmd", typeof(int));
                dt.Columns.Add("paramRV", typeof(string));
            }
            return dt;
        }

        public void newDataTable(DataTable dt, int meterid)
        {
            dt.Rows.Clear();
            DataRow dr;
            if (meterid == (int)METERID.CJ918P)
            {
                // Meter 11 has 32 rows whose commands step by 3, counting down from C to R. Row 0
                // gets C 31, T 30, R 29, and row 31 gets C 124, T 123, R 122.
                for (int i = 0; i < 32; i++)
                {
                    dr = dt.NewRow();
                    dr[0] = string.Format("c{0}", i + 1);
                    dr[1] = 31 + i * 3;
                    dr[2] = 0;
                    dr[3] = string.Format("t{0}", i + 1);
                    dr[4] = 30 + i * 3;
                    dr[5] = 0;
                    dr[6] = string.Format("r{0}", i + 1);
                    dr[7] = 29 + i * 3;
                    dr[8] = 0;
                    dt.Rows.Add(dr);
                }
            }
            else
            {
                // Other meters have 30 rows stepping by 2 with T one above C: row 0 gets C 26, T
                // 27, and row 29 gets C 84, T 85.
                for (int i = 0; i < 30; i++)
                {
                    dr = dt.NewRow();
                    dr[0] = string.Format("c{0}", i + 1);
                    dr[1] = 26 + i * 2;
                    dr[2] = 0;
                    dr[3] = string.Format("t{0}", i + 1);
                    dr[4] = 27 + i * 2;
                    dr[5] = 0;
                    dt.Rows.Add(dr);
                }
            }
        }
    }

    class CProgWriteHandle
    {
        Cportinfo myPort;
        Cseia myseia;
        int meterid;
        int meteraddr;
        CancellationTokenSource tokenSource;

        public event EventHandler<PostEventArgs> PostResult;
        public event EventHandler<FlashEndEventArgs> FlashEnd;

        /// <summary>
        /// The token source is shared with the caller; cancelling it interrupts the waits in
        /// writeToMeter and wirtePv.
        /// </summary>
        public CProgWriteHandle(int meterid, int meteraddr, CancellationTokenSource tokenSource)
        {
            this.tokenSource = tokenSource;
            this.meteraddr = meteraddr;
            this.meterid = meterid;
            myseia = new Cseia();
            myPort = new Cportinfo();
            try
            {
                // A failure to open is only shown in a message box, and construction still
                // completes.
                myPort.OpenPort();
            }
            catch(Exception ex)
            {
                CMessageBox.ShowMsg(ex.Message, 2);
            }
        }

        public void writeToMeter(List<ProgTxt> cmdList)
        {
            int Recordindex = 0;
            foreach (ProgTxt cmd in cmdList)
            {
                // The pause before each command doubles as the cancellation point. WaitOne returns
                // true once the token is cancelled, and the method then returns without raising
                // FlashEnd.
                if (Cinf.UITime > 0)
                {
                    if (tokenSource.Token.WaitHandle.WaitOne(Cinf.UITime))
                    {
                        myPort.ClosePort();
                        return;
                    }
                }

                // On the first failed command the loop stops, so later commands are never sent and
                // no PostResult is raised for them.
                if (!wirtePv(meteraddr, cmd, meterid))
                {
                    if (PostResult != null)
                        PostResult(this, new PostEventArgs() { rowindex = Recordindex, explain = string.Format("更新命令行:{0}", cmd.Cname), outcome = false });
                    if (FlashEnd != null)
                        FlashEnd(this, new FlashEndEventArgs() { flashsuccessed = false });
                    myPort.ClosePort();
                    return;
                }
                if (PostResult != null)
                    PostResult(this, new PostEventArgs() { rowindex = Recordindex, explain = string.Format("更新命令行:{0}", cmd.Cname), outcome = true });
                Recordindex++;
            }
            myPort.ClosePort();
            if (FlashEnd != null)
                FlashEnd(this, new FlashEndEventArgs() { flashsuccessed = true });
        }

        /// <summary>
        /// Success means only that the expected number of reply bytes arrived: 8 for meter 20, 7
        /// otherwise. The bytes read into b are not inspected.
        /// </summary>
        bool wirtePv(int addr, ProgTxt cmd, int meterid)
        {
            int CLen = (meterid == (int)METERID.CJ808P) ? 8 : 7;
            byte[] b = new byte[CLen];
            try
            {
                // Meter 20 uses the three-argument Write_AIbus overload and all others the
                // five-argument one. Both send only the first 7 bytes of the returned frame.
                if (meterid == (int)METERID.CJ808P)
                    myPort.seriaPort.Write(myseia.Write_AIbus(addr, cmd.Cvalue, cmd.Ccmd), 0, 7);
                else
                    myPort.seriaPort.Write(myseia.Write_AIbus(addr, 0, cmd.Cvalue, cmd.Ccmd, 7), 0, 7);
            }
            catch (Exception ex)
            {
                CMessageBox.ShowMsg(ex.Message, 2);
                return false;
            }
                      
            // Waits UsbTime for the reply. A cancel during this wait counts as a failed command,
            // so writeToMeter then raises FlashEnd with false.
            if (Cinf.UsbTime > 0)
            {
                if (tokenSource.Token.WaitHandle.WaitOne(Cinf.UsbTime))
                {
                    return false;
                }
            }
            try
            {
                // ReadByte blocks per byte; any exception, such as a read timeout or a closed
                // port, makes the command fail.
                for (int i = 0; i < CLen; i++)
                {
                    b[i] = Convert.ToByte(myPort.seriaPort.ReadByte());                    
                }                
            }
            catch
            {
                return false;
            }
            return true;
        }
    }

    class CProgDataHandle
    {
        /// <summary>
        /// The path resolves to data\recordProgram.mdb relative to the current working directory.
        /// </summary>
        string cnstr = string.Format("{0}Program.mdb", @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=data\record");
        /// <summary>
        /// cmd and cn are reassigned by every method, so one instance must not be used by two calls
        /// at the same time.
        /// </summary>
        OleDbCommand cmd;
        OleDbConnection cn;

        /// <summary>
        /// Leaves exactly one program marked used. The two updates run without a transaction, each
        /// committing separately.
        /// </summary>
        public void SelectParamTable(int pid)
        {
            using (cn = new OleDbConnection(cnstr))
            {
                cn.Open();
                try
                {
                    // OleDb binds parameters by position, not by name, so each command adds them
                    // in the order they appear in the SQL.
                    cmd = new OleDbCommand("update  ProgList set used=1 where id=@id", cn);
                    cmd.Parameters.AddWithValue("@id", pid);
                    cmd.ExecuteNonQuery();

                    cmd = new OleDbCommand("update ProgList set used=0 where id<>@id", cn);
                    cmd.Parameters.AddWithValue("@id", pid);
                    cmd.ExecuteNonQuery();
                }
                catch
                {
                    throw;
                }
            }
        }

        public void bdparamList(DataTable dt, int meterid)
        {
            dt.Rows.Clear();
            using (cn = new OleDbConnection(cnstr))
            {
                cmd = new OleDbCommand("select * from ProgList where metertype=@metertype order by id", cn);
                cmd.Parameters.AddWithValue("@metertype", meterid);
                OleDbDataAdapter da = new OleDbDataAdapter(cmd);
                // Fill opens and closes the connection itself, which is why there is no Open call
                // here.
                da.Fill(dt);
            }
        }       

        public void showData(DataTable dt, int parentID, int meterid)
        {
            dt.Rows.Clear();
            DataRow dr;

            using (cn = new OleDbConnection(cnstr))
            {
                cn.Open();
                try
                {
                    // Rows are read in id order and consumed in fixed groups: C, T, R for meter
                    // 11, or C, T otherwise. Rows must therefore have been inserted in that order,
                    // as Savedata and Editdata do.
                    cmd = new OleDbCommand("select * from ProgTxt where pid=@pid order by id", cn);
                    cmd.Parameters.AddWithValue("@pid", parentID);

                    OleDbDataReader dtr = cmd.ExecuteReader();
                    if (meterid == (int)METERID.CJ918P)
                    {
                        for (int i = 0; i < 32; i++)
                        {
                            // Fewer than 96 rows for meter 11, or 60 for other meters, throws the
                            // same exception, leaving the rows added so far in dt.
                            if (!dtr.Read())
                            { 
                                throw new Exception("当前工程有误请删除!"); 
                            }
                            dr = dt.NewRow();
                            dr["paramC"] = dtr["Cname"];
                            dr["paramCcmd"] = dtr["Ccmd"];
                            // C and R values are stored scaled and divided by Cinf.meterPD for
                            // display, while T values are shown as stored. The other meters'
                            // branch shows all values unscaled.
                            dr["paramCV"] = Convert.ToInt32(dtr["Cvalue"])/ Cinf.meterPD;
                            if (!dtr.Read()) 
                            { 
                                throw new Exception("当前工程有误请删除!"); 
                            }
                            dr["paramT"] = dtr["Cname"];
                            dr["paramTcmd"] = dtr["Ccmd"];
                            dr["paramTV"] = dtr["Cvalue"];
                            if (!dtr.Read()) 
                            { 
                                throw new Exception("当前工程有误请删除!"); 
                            }
                            dr["paramR"] = dtr["Cname"];
                            dr["paramRcmd"] = dtr["Ccmd"];
                            dr["paramRV"] = Convert.ToInt32(dtr["Cvalue"]) / Cinf.meterPD;
                            dt.Rows.Add(dr);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < 30; i++)
                        {
                            if (!dtr.Read()) 
                            { 
                                throw new Exception("当前工程有误请删除!"); 
                            }
                            dr = dt.NewRow();
                            dr["paramC"] = dtr["Cname"];
                            dr["paramCcmd"] = dtr["Ccmd"];
                            dr["paramCV"] = dtr["Cvalue"];
                            if (!dtr.Read())
                            {
                                throw new Exception("当前工程有误请删除!");
                            }
                            dr["paramT"] = dtr["Cname"];
                            dr["paramTcmd"] = dtr["Ccmd"];
                            dr["paramTV"] = dtr["Cvalue"];                            
                            dt.Rows.Add(dr);

                        }
                    }
                }
                catch
                {
                    throw; 
                }
            }
        }


        /// <summary>
        /// Inserts a new header, then one ProgTxt row per list item in list order; that order is
        /// what showData relies on.
        /// </summary>
        public void Savedata(List<ProgTxt> bodys, string marks, int meterid)
        {
            using (cn = new OleDbConnection(cnstr))
            {
                cn.Open();
                try
                {

                    #region 保存命令参数表
                    cmd = new OleDbCommand("insert into ProgList(metertype,prodate,remarks)values(@metertype,@prodate,@remarks)", cn);
                    cmd.Parameters.AddWithValue("@metertype", meterid);
                    // prodate is stored as text in the current culture's date format.
                    cmd.Parameters.AddWithValue("@prodate", DateTime.Now.ToString());
                    cmd.Parameters.AddWithValue("@remarks", marks);
                    cmd.ExecuteNonQuery();

                    // @@IDENTITY on the same open connection returns the autonumber just generated
                    // by the insert above, so the detail rows link to the new header.
                    cmd = new OleDbCommand("SELECT @@IDENTITY", cn);
                    int parentID = Convert.ToInt32(cmd.ExecuteScalar());

                    #endregion

                    #region 保存明细表
                    cmd = new OleDbCommand("insert into ProgTxt(Pid,Cname,Ccmd,Cvalue)values(@Pid,@Cname,@Ccmd,@Cvalue)", cn);
                    // @Pid is bound once for all rows; the three unnamed parameters follow it
                    // positionally and are refilled for each item, reusing one command.
                    cmd.Parameters.AddWithValue("@Pid", parentID);
                    OleDbParameter pm1 = new OleDbParameter();
                    OleDbParameter pm2 = new OleDbParameter();
                    OleDbParameter pm3 = new OleDbParameter();
                    cmd.Parameters.Add(pm1);
                    cmd.Parameters.Add(pm2);
                    cmd.Parameters.Add(pm3);
                    foreach (ProgTxt pdet in bodys)
                    {
                        pm1.Value = pdet.Cname;
                        pm2.Value = pdet.Ccmd;
                        pm3.Value = pdet.Cvalue;
                        cmd.ExecuteNonQuery();
                    }
                    #endregion

                }
                catch
                {
                    throw;
                }
            }
        }
        /// <summary>
        /// Rewrites an existing program in place: the header is updated and all its detail rows are
        /// deleted, then reinserted from bodys. The header keeps its id and used flag.
        /// </summary>
        public void Editdata(List<ProgTxt> bodys, string marks, int meterid, int parentID)
        {
            using (cn = new OleDbConnection(cnstr))
            {
                cn.Open();
                try
                {

                    #region 保存命令参数表
                    cmd = new OleDbCommand("update  ProgList set metertype=@metertype,prodate=@prodate,remarks=@remarks where id=@id", cn);
                    cmd.Parameters.AddWithValue("@metertype", meterid);
                    cmd.Parameters.AddWithValue("@prodate", DateTime.Now.ToString());
                    cmd.Parameters.AddWithValue("@remarks", marks);
                    cmd.Parameters.AddWithValue("@id", parentID);
                    cmd.ExecuteNonQuery();

                    cmd = new OleDbCommand("delete * from ProgTxt where pid=@id", cn);
                    cmd.Parameters.AddWithValue("@id", parentID);
                    cmd.ExecuteNonQuery();
                    #endregion

                    #region 保存明细表
                    cmd = new OleDbCommand("insert into ProgTxt(Pid,Cname,Ccmd,Cvalue)values(@Pid,@Cname,@Ccmd,@Cvalue)", cn);
                    cmd.Parameters.AddWithValue("@Pid", parentID);
                    OleDbParameter pm1 = new OleDbParameter();
                    OleDbParameter pm2 = new OleDbParameter();
                    OleDbParameter pm3 = new OleDbParameter();
                    cmd.Parameters.Add(pm1);
                    cmd.Parameters.Add(pm2);
                    cmd.Parameters.Add(pm3);
                    foreach (ProgTxt pdet in bodys)
                    {
                        pm1.Value = pdet.Cname;
                        pm2.Value = pdet.Ccmd;
                        pm3.Value = pdet.Cvalue;
                        cmd.ExecuteNonQuery();
                    }
                    #endregion

                }
                catch
                {
                    throw;
                }
            }

        }

        /// <summary>
        /// Deletes the header before its detail rows, running as two separate statements.
        /// </summary>
        public void delData(int parentID)
        {
            using (cn = new OleDbConnection(cnstr))
            {
                cn.Open();
                try
                {
                    cmd = new OleDbCommand("delete * from  ProgList where id=@id", cn);
                    cmd.Parameters.AddWithValue("@id", parentID);
                    cmd.ExecuteNonQuery();

                    cmd = new OleDbCommand("delete * from ProgTxt  where pid=@pid", cn);
                    cmd.Parameters.AddWithValue("@pid", parentID);
                    cmd.ExecuteNonQuery();

                }
                catch
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Same effect as SelectParamTable, but clears every used flag first and then sets the
        /// chosen one.
        /// </summary>
        public void applayData(int parentID)
        {
            using (cn = new OleDbConnection(cnstr))
            {
                cn.Open();
                try
                {
                    // This statement has no placeholder, so every program row gets used=0.
                    cmd = new OleDbCommand("update ProgList set used=0 ", cn);
                    cmd.Parameters.AddWithValue("@id", parentID);
                    cmd.ExecuteNonQuery();

                    cmd = new OleDbCommand("update ProgList set used=1 where  id=@id ", cn);
                    cmd.Parameters.AddWithValue("@id", parentID);
                    cmd.ExecuteNonQuery();

                }
                catch
                {
                    throw;
                }
            }
        }

        

    }
}
