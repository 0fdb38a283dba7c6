// Stand-in for the QUARARIA application's database: one SQLite store, built afresh at each start
// from seed.sql and attached as dbo, shared by the pages and the SQL Server stand-in.
using Microsoft.Data.Sqlite;

static class Store
{
    static readonly SqliteConnection Connection = new SqliteConnection("Data Source=:memory:");

    public static void Open(string seedFile)
    {
        Connection.Open();
        Execute("attach database ':memory:' as dbo");
        Execute(File.ReadAllText(seedFile));
    }

    /// <summary>Runs a statement; returns the rows it changed.</summary>
    public static int Execute(string sql, params (string Name, object Value)[] parameters)
    {
        lock (Connection)
        {
            return Command(sql, parameters).ExecuteNonQuery();
        }
    }

    public static List<Dictionary<string, object>> Query(string sql, params (string Name, object Value)[] parameters)
    {
        var rows = new List<Dictionary<string, object>>();
        lock (Connection)
        {
            using var reader = Command(sql, parameters).ExecuteReader();
            while (reader.Read())
            {
                var row = new Dictionary<string, object>();
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    row[reader.GetName(i)] = reader.IsDBNull(i) ? null : reader.GetValue(i);
                }
                rows.Add(row);
            }
        }
        return rows;
    }

    static SqliteCommand Command(string sql, (string Name, object Value)[] parameters)
    {
        var command = new SqliteCommand(sql, Connection);
        foreach (var (name, value) in parameters)
        {
            command.Parameters.AddWithValue(name, value ?? DBNull.Value);
        }
        return command;
    }
}
