// Stand-in for System.Data.SQLite: its served package (System.Data.SQLite.Core) needs a native
// SQLite.Interop that NuGet serves for no Linux net48 build, and for no Arm one at all. It holds the
// connection the client opens and hands it on to Mono.Data.Sqlite, which ships with Mono and uses
// the system's libsqlite3. It is compiled into the client's assembly.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SQLite
{
    public class SQLiteConnection : IDisposable
    {
        private readonly SqliteConnection connection;

        public SQLiteConnection(string connectionString)
        {
            connection = new SqliteConnection(connectionString);
        }

        public void Open()
        {
            connection.Open();
        }

        public DbCommand CreateCommand()
        {
            return connection.CreateCommand();
        }

        public void Dispose()
        {
            connection.Dispose();
        }
    }
}
