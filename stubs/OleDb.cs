// Stand-in for the Jet OLE DB provider (Microsoft.Jet.OLEDB.4.0), which Mono does not implement:
// the System.Data.OleDb members File_FGDF calls, handing the SQL on to SQLite through
// Mono.Data.Sqlite. Compiled into the program so that it takes the place of System.Data's classes.
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        internal readonly SqliteConnection Connection;
        // Jet's Close ends the readers left open, with their commands; SQLite keeps the file open
        // while one lives.
        internal readonly List<IDisposable> Opened = new List<IDisposable>();

        /// <summary>
        /// Only the Data Source key is read and Provider is ignored, unlike OleDbConnection, which
        /// loads the named provider.
        /// </summary>
        public OleDbConnection(string connectionString)
        {
            Connection = new SqliteConnection("Data Source=" + GetDataSource(connectionString));
        }

        internal static string GetDataSource(string connectionString)
        {
            var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            return (string)builder["Data Source"];
        }

        public void Open()
        {
            Connection.Open();
        }

        public void Close()
        {
            Opened.Reverse();
            Opened.ForEach(item => item.Dispose());
            Opened.Clear();
            Connection.Close();
        }
    }

    public class OleDbParameterCollection
    {
        internal readonly List<object> Values = new List<object>();

        /// <summary>
        /// As with OleDb, the name is ignored: values bind to the ? markers in the order added.
        /// </summary>
        public void AddWithValue(string parameterName, object value)
        {
            Values.Add(value);
        }

        public void Clear()
        {
            Values.Clear();
        }
    }

    public class OleDbCommand
    {
        // Jet's ALTER TABLE adds several columns at once; SQLite takes one a statement.
        private static readonly Regex AlterAdd = new Regex(@"^\s*ALTER\s+TABLE\s+(\w+)\s+ADD\s+(.+)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);

        public OleDbCommand()
        {
        }

        public OleDbCommand(string commandText, OleDbConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public OleDbConnection Connection { get; set; }

        public string CommandText { get; set; }

        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        public int ExecuteNonQuery()
        {
            Match match = AlterAdd.Match(CommandText);
            if (!match.Success)
            {
                return Execute(CommandText);
            }
            foreach (string column in match.Groups[2].Value.Split(','))
            {
                Execute("ALTER TABLE " + match.Groups[1].Value + " ADD " + column);
            }
            return 0;
        }

        public OleDbDataReader ExecuteReader()
        {
            SqliteCommand command = CreateCommand(CommandText);
            Connection.Opened.Add(command);
            SqliteDataReader reader = command.ExecuteReader();
            Connection.Opened.Add(reader);
            return new OleDbDataReader(reader);
        }

        private int Execute(string commandText)
        {
            using (SqliteCommand command = CreateCommand(commandText))
            {
                return command.ExecuteNonQuery();
            }
        }

        private SqliteCommand CreateCommand(string commandText)
        {
            var command = new SqliteCommand(commandText, Connection.Connection);
            foreach (object value in Parameters.Values)
            {
                command.Parameters.Add(new SqliteParameter { Value = value });
            }
            return command;
        }
    }

    public class OleDbDataReader
    {
        // Jet keeps a time with no date on its day zero.
        private static readonly DateTime JetDayZero = new DateTime(1899, 12, 30);
        private readonly SqliteDataReader mReader;

        internal OleDbDataReader(SqliteDataReader reader)
        {
            mReader = reader;
        }

        public object this[string name]
        {
            get { return GetValue(mReader.GetOrdinal(name)); }
        }

        internal int FieldCount
        {
            get { return mReader.FieldCount; }
        }

        internal string GetName(int i)
        {
            return mReader.GetName(i);
        }

        internal object GetValue(int i)
        {
            if (mReader.IsDBNull(i))
            {
                return DBNull.Value;
            }
            if (!string.Equals(mReader.GetDataTypeName(i), "DATETIME", StringComparison.OrdinalIgnoreCase))
            {
                return mReader.GetValue(i);
            }
            string text = mReader.GetString(i);
            return TimeSpan.TryParse(text, out TimeSpan time) ? JetDayZero + time : DateTime.Parse(text);
        }

        public bool Read()
        {
            return mReader.Read();
        }

        public void Close()
        {
            mReader.Close();
        }
    }

    public class OleDbDataAdapter
    {
        public OleDbCommand SelectCommand { get; set; }

        /// <summary>
        /// Fill neither opens a closed connection nor closes it afterwards, unlike
        /// OleDbDataAdapter.Fill, which opens a closed connection and closes it again. Each column
        /// it adds is typed object, whereas the real adapter uses the field's type.
        /// </summary>
        public int Fill(DataTable table)
        {
            OleDbDataReader reader = SelectCommand.ExecuteReader();
            for (int i = 0; i < reader.FieldCount; i++)
            {
                if (!table.Columns.Contains(reader.GetName(i)))
                {
                    table.Columns.Add(reader.GetName(i), typeof(object));
                }
            }
            int count = 0;
            while (reader.Read())
            {
                DataRow row = table.NewRow();
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    row[reader.GetName(i)] = reader.GetValue(i);
                }
                table.Rows.Add(row);
                count++;
            }
            reader.Close();
            return count;
        }
    }
}
