// Stand-in for SQL Server, which no machine here runs: an ADO.NET provider over SQLite
// (Microsoft.Data.Sqlite) that rewrites the four T-SQL forms the project's SQL uses into SQLite's.
// Storage, filtering, ordering and parameters are SQLite's own work. The program registers it as
// DbProviderFactories.RegisterFactory("System.Data.SqlClient", SqlServerStandInFactory.Instance).
using System.Data.Common;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    public sealed class SqlServerStandInFactory : DbProviderFactory
    {
        public static readonly SqlServerStandInFactory Instance = new SqlServerStandInFactory();

        public override DbConnection CreateConnection()
        {
            return new StandInConnection();
        }
    }

    public sealed class StandInConnection : SqliteConnection
    {
        public override SqliteCommand CreateCommand()
        {
            return new StandInCommand { Connection = this };
        }
    }

    public sealed class StandInCommand : SqliteCommand
    {
        public override string CommandText
        {
            get { return base.CommandText; }
            set { base.CommandText = ToSqlite(value); }
        }

        private static string ToSqlite(string pSQL)
        {
            const RegexOptions options = RegexOptions.IgnoreCase | RegexOptions.Singleline;
            pSQL = Regex.Replace(pSQL, @"\bTOP\s+100\s+PERCENT\b", "", options);
            pSQL = Regex.Replace(pSQL, @"\bISNULL\s*\(", "IFNULL(", options);
            pSQL = Regex.Replace(pSQL, @"\bDELETE\s+(\w+)\s+FROM\s+(\w+)\s+\1\b", "DELETE FROM $2 AS $1", options);
            return Regex.Replace(pSQL, @"\bUPDATE\s+(\w+)\s+SET\b(.*?)\bFROM\s+(\w+)\s+\1\b", "UPDATE $3 AS $1 SET$2", options);
        }
    }
}
