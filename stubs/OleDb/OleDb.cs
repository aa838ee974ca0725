// Stand-in for System.Data.OleDb with the Jet (Access) provider: Mono's OleDb is not implemented and the Jet engine
// can't be had. It holds the OleDb types and members the forum calls and hands them on to SQLite (Mono.Data.Sqlite).
// It binds parameters by position as OleDb does, and translates the Jet SQL the pages send: "select top n" becomes
// "limit n" and #date# literals become SQLite's date text. It is compiled into the forum's assembly, where its types
// take the place of System.Data's (warning CS0436).
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	public enum OleDbType { Char, Date, Integer, LongVarWChar, VarChar, VarWChar }

	public class OleDbParameter
	{
		public string ParameterName;
		public object Value { get; set; }

		public OleDbParameter(string name, object value) { ParameterName = name; Value = value; }
	}

	public class OleDbParameterCollection : List<OleDbParameter>
	{
		public OleDbParameter this[string name] { get { return Find(p => string.Equals(p.ParameterName, name, StringComparison.OrdinalIgnoreCase)); } }

		// SQLite takes the type from the value
		public OleDbParameter Add(string name, OleDbType type) { return Add(new OleDbParameter(name, null)); }
		public OleDbParameter Add(string name, OleDbType type, int size) { return Add(name, type); }
		public OleDbParameter AddWithValue(string name, object value) { return Add(new OleDbParameter(name, value)); }
		public new OleDbParameter Add(OleDbParameter p) { base.Add(p); return p; }
	}

	public class OleDbConnection
	{
		internal readonly SqliteConnection Sqlite;

		// "Provider=...;Data Source=file" as Jet takes it; SQLite is handed the data source, in WAL mode so that,
		// as with Jet, a page may write while one of its readers is still open.
		public OleDbConnection(string connectionString)
		{
			Sqlite = new SqliteConnection("Journal Mode=WAL;Data Source=" + Regex.Match(connectionString, @"Data Source=([^;]*)", RegexOptions.IgnoreCase).Groups[1].Value);
		}

		public void Open() { Sqlite.Open(); }
		public void Close() { Sqlite.Close(); }
	}

	public class OleDbCommand
	{
		public string CommandText;
		public OleDbConnection Connection;
		public readonly OleDbParameterCollection Parameters = new OleDbParameterCollection();

		public OleDbCommand(string commandText, OleDbConnection connection) { CommandText = commandText; Connection = connection; }

		public OleDbDataReader ExecuteReader() { return ExecuteReader(CommandBehavior.Default); }
		public OleDbDataReader ExecuteReader(CommandBehavior behavior) { return new OleDbDataReader(ToSqlite().ExecuteReader(behavior)); }
		public object ExecuteScalar() { return ToSqlite().ExecuteScalar(); }
		public int ExecuteNonQuery() { return ToSqlite().ExecuteNonQuery(); }

		internal SqliteCommand ToSqlite()
		{
			var cmd = new SqliteCommand(Translate(CommandText), Connection.Sqlite);
			foreach (var p in Parameters) cmd.Parameters.Add(new SqliteParameter { Value = p.Value ?? DBNull.Value });
			return cmd;
		}

		static readonly Regex JetToken = new Regex(@"'(?:[^']|'')*'|#([^#']+)#|@\w+|\?|\btop\s+(\d+)\s", RegexOptions.IgnoreCase);

		// Jet SQL to SQLite: top n -> limit n, #date# -> 'yyyy-MM-dd HH:mm:ss', each placeholder (? or @name) -> ? by position.
		static string Translate(string sql)
		{
			string limit = "";
			sql = JetToken.Replace(sql, m =>
			{
				if (m.Groups[1].Success) return "'" + DateTime.Parse(m.Groups[1].Value).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
				if (m.Groups[2].Success) { limit = " limit " + m.Groups[2].Value; return ""; }
				return m.Value[0] == '\'' ? m.Value : "?";
			});
			return sql.TrimEnd().TrimEnd(';') + limit;
		}
	}

	public class OleDbDataReader
	{
		readonly SqliteDataReader reader;

		internal OleDbDataReader(SqliteDataReader reader) { this.reader = reader; }

		public object this[string name] { get { return reader[name]; } }
		public bool HasRows { get { return reader.HasRows; } }
		public bool Read() { return reader.Read(); }
		public void Close() { reader.Close(); }
	}

	public class OleDbDataAdapter
	{
		public OleDbCommand SelectCommand;

		public OleDbDataAdapter(string selectCommandText, OleDbConnection connection) { SelectCommand = new OleDbCommand(selectCommandText, connection); }

		public int Fill(DataSet dataSet) { return new SqliteDataAdapter(SelectCommand.ToSqlite()).Fill(dataSet); }
	}
}
