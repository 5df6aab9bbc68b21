// Stand-in for System.Data.OleDb (Access/Jet), which Mono lacks; compiled in on non-Windows builds only.
// Only the members the code calls, handed on to SQLite (Mono.Data.Sqlite): the Access file named by
// "Data Source" is an SQLite file; a new one gets the schema of db/*.sql beside the program.
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        internal readonly SqliteConnection Conn;
        readonly string file;

        public OleDbConnection(string connectionString)
        {
            file = Regex.Match(connectionString, "Data Source=([^;]*)", RegexOptions.IgnoreCase).Groups[1].Value.Replace('\\', Path.DirectorySeparatorChar);
            Conn = new SqliteConnection("Data Source=" + file);
        }

        public ConnectionState State => Conn.State;

        public void Open()
        {
            bool isNew = !File.Exists(file);
            if (isNew)
                Directory.CreateDirectory(Path.GetDirectoryName(file));
            Conn.Open();
            if (isNew)
                foreach (string sql in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "db"), "*.sql"))
                    new SqliteCommand(File.ReadAllText(sql), Conn).ExecuteNonQuery();
        }

        public void Close() => Conn.Close();
    }

    public class OleDbCommand
    {
        internal readonly SqliteCommand Cmd;

        // Access's "delete * from" is SQLite's "delete from".
        public OleDbCommand(string sql, OleDbConnection connection)
        {
            Cmd = new SqliteCommand(Regex.Replace(sql, @"^\s*delete\s+\*\s+from", "delete from", RegexOptions.IgnoreCase), connection.Conn);
            Parameters = new OleDbParameterCollection(Cmd);
        }

        public OleDbParameterCollection Parameters { get; }
        public int ExecuteNonQuery() => Cmd.ExecuteNonQuery();
        public IDataReader ExecuteReader() => Cmd.ExecuteReader();
    }

    // OLE DB parameters are positional ("?"), so the name is not passed on.
    public class OleDbParameterCollection
    {
        readonly SqliteCommand cmd;
        internal OleDbParameterCollection(SqliteCommand cmd) { this.cmd = cmd; }
        public void AddWithValue(string parameterName, object value) => cmd.Parameters.Add(new SqliteParameter { Value = value });
    }

    public class OleDbDataAdapter
    {
        readonly OleDbCommand cmd;
        public OleDbDataAdapter(OleDbCommand selectCommand) { cmd = selectCommand; }
        public int Fill(DataSet dataSet) => new SqliteDataAdapter(cmd.Cmd).Fill(dataSet);
    }
}
