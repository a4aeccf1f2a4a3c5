/*
 * 代用品: OleDbDataAdapter 的 Fill 和 Update (只执行 InsertCommand, 参数值取自 SourceColumn 列)。
 * Jet 在写入日期/时间列时把文本转换成日期;这里读取时按当前区域格式解析。
 */
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbDataAdapter : IDisposable
    {
        public OleDbDataAdapter()
        {
        }

        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }

        public OleDbCommand SelectCommand { get; set; }
        public OleDbCommand InsertCommand { get; set; }

        public int Fill(DataTable dataTable)
        {
            return withOpen(SelectCommand.Connection, () =>
            {
                int count = 0;
                using (SqliteCommand command = SelectCommand.Build())
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        if (!dataTable.Columns.Contains(reader.GetName(i)))
                        {
                            dataTable.Columns.Add(reader.GetName(i), reader.GetFieldType(i));
                        }
                    }
                    while (reader.Read())
                    {
                        DataRow row = dataTable.NewRow();
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            bool isDate = !reader.IsDBNull(i) && reader.GetFieldType(i) == typeof(DateTime);
                            row[reader.GetName(i)] = isDate ? DateTime.Parse(reader.GetString(i)) : reader.GetValue(i);
                        }
                        dataTable.Rows.Add(row);
                        count++;
                    }
                }
                dataTable.AcceptChanges();
                return count;
            });
        }

        public int Update(DataTable dataTable)
        {
            return withOpen(InsertCommand.Connection, () =>
            {
                int count = 0;
                foreach (DataRow row in dataTable.Rows)
                {
                    // Modified and deleted rows are skipped here. The real adapter runs
                    // UpdateCommand or DeleteCommand for them, or throws when that command is
                    // missing.
                    if (row.RowState != DataRowState.Added)
                    {
                        continue;
                    }
                    foreach (OleDbParameter p in InsertCommand.Parameters)
                    {
                        if (!string.IsNullOrEmpty(p.SourceColumn))
                        {
                            p.Value = row[p.SourceColumn];
                        }
                    }
                    count += InsertCommand.ExecuteNonQuery();
                }
                // This accepts every row, including skipped modified and deleted ones. The real
                // adapter accepts only rows it has written.
                dataTable.AcceptChanges();
                return count;
            });
        }

        /// <summary>
        /// 连接未打开时打开,做完后再关闭 (与 OleDb 的 DataAdapter 相同)
        /// </summary>
        private static int withOpen(OleDbConnection cn, Func<int> work)
        {
            bool opened = cn.State != ConnectionState.Open;
            if (opened)
            {
                cn.Open();
            }
            try
            {
                return work();
            }
            finally
            {
                if (opened)
                {
                    cn.Close();
                }
            }
        }

        public void Dispose()
        {
        }
    }
}
