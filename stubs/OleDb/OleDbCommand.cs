/*
 * 代用品: OleDbCommand, OleDbParameter, OleDbType, OleDbDataReader 经 SQLite 执行。
 * 程序所用的 Jet 写法在这里转换: 命名参数按位置绑定, "delete * from" 改为 "delete from",
 * @@IDENTITY 改为 last_insert_rowid()。
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public enum OleDbType
    {
        /// <summary>
        /// Only VarChar exists here; the real enum has many more members.
        /// </summary>
        VarChar = 200
    }

    public class OleDbParameter
    {
        public OleDbParameter()
        {
        }

        public OleDbParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }

        /// <summary>
        /// dbType and size are ignored here; the real constructor sets OleDbType and Size from
        /// them.
        /// </summary>
        public OleDbParameter(string name, OleDbType dbType, int size, string sourceColumn)
        {
            ParameterName = name;
            SourceColumn = sourceColumn;
        }

        public string ParameterName { get; set; }
        public object Value { get; set; }
        public string SourceColumn { get; set; }
    }

    public class OleDbParameterCollection : List<OleDbParameter>
    {
        public new OleDbParameter Add(OleDbParameter parameter)
        {
            base.Add(parameter);
            return parameter;
        }

        public OleDbParameter AddWithValue(string name, object value)
        {
            return Add(new OleDbParameter(name, value));
        }
    }

    public class OleDbCommand
    {
        public OleDbCommand(string commandText, OleDbConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
            Parameters = new OleDbParameterCollection();
        }

        public string CommandText { get; set; }
        public OleDbConnection Connection { get; set; }
        public OleDbParameterCollection Parameters { get; private set; }

        /// <summary>
        /// 转换成 SQLite 命令,参数按加入的顺序绑定
        /// </summary>
        internal SqliteCommand Build()
        {
            string sql = Regex.Replace(CommandText, @"@@IDENTITY", "last_insert_rowid()", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"delete\s+\*\s+from", "delete from", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"@\w+", "?");
            SqliteCommand command = new SqliteCommand(sql, Connection.Inner);
            foreach (OleDbParameter p in Parameters)
            {
                command.Parameters.Add(new SqliteParameter { Value = p.Value ?? DBNull.Value });
            }
            return command;
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand command = Build())
            {
                return command.ExecuteNonQuery();
            }
        }

        public object ExecuteScalar()
        {
            using (SqliteCommand command = Build())
            {
                return command.ExecuteScalar();
            }
        }

        public OleDbDataReader ExecuteReader()
        {
            OleDbDataReader reader = new OleDbDataReader(Build().ExecuteReader());
            Connection.Readers.Add(reader);
            return reader;
        }
    }

    public class OleDbDataReader : IDisposable
    {
        private readonly SqliteDataReader inner;

        internal OleDbDataReader(SqliteDataReader reader)
        {
            inner = reader;
        }

        public bool Read()
        {
            return inner.Read();
        }

        public object this[int i]
        {
            get { return inner.GetValue(i); }
        }

        public object this[string name]
        {
            get { return inner.GetValue(inner.GetOrdinal(name)); }
        }

        public void Dispose()
        {
            inner.Dispose();
        }
    }
}
