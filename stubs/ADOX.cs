// Stand-in for the ADOX COM library: Catalog.Create makes the empty database file through
// Mono.Data.Sqlite and keeps its connection as ActiveConnection.
using System;
using System.Data.OleDb;
using Mono.Data.Sqlite;

namespace ADOX
{
    public class Catalog : IDisposable
    {
        public object ActiveConnection { get; private set; }

        public void Create(string connectString)
        {
            var connection = new SqliteConnection("Data Source=" + OleDbConnection.GetDataSource(connectString));
            connection.Open();
            ActiveConnection = connection;
        }

        public void Dispose()
        {
            (ActiveConnection as IDisposable)?.Dispose();
        }
    }
}
