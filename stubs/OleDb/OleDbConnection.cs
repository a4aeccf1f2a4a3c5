/*
 * 代用品: 非 Windows 上没有 Jet, Mono 的 OleDb 未实现。
 * 这里的 System.Data.OleDb 只含程序调用到的成员,交给 SQLite (Mono.Data.Sqlite) 执行。
 * 连接串只取 Data Source (反斜杠改为斜杠),其余 Jet 键忽略。
 */
using System.Collections.Generic;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        internal SqliteConnection Inner { get; private set; }
        /// <summary>
        /// 未关闭的读取器,关闭连接前先关闭它们
        /// </summary>
        internal List<IDisposable> Readers = new List<IDisposable>();

        public OleDbConnection(string connectionString)
        {
            string source = string.Empty;
            foreach (string part in connectionString.Split(';'))
            {
                string[] kv = part.Split(new[] { '=' }, 2);
                if (kv.Length == 2 && kv[0].Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                {
                    source = kv[1].Trim().Replace('\\', '/');
                }
            }
            // The real class throws when the connection string has no Provider; here it is not
            // checked.
            Inner = new SqliteConnection("Data Source=" + source + ";FailIfMissing=True");
        }

        public ConnectionState State
        {
            get { return Inner.State; }
        }

        public void Open()
        {
            Inner.Open();
        }

        public void Close()
        {
            foreach (IDisposable reader in Readers)
            {
                reader.Dispose();
            }
            Readers.Clear();
            Inner.Close();
        }

        public void Dispose()
        {
            Close();
            Inner.Dispose();
        }
    }
}
