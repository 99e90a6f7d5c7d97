// Stand-in EF6 provider for SQLite: takes SQL Server's manifest and SQL, adapts the SQL and runs it with Mono.Data.Sqlite.
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.SqlServer;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace Van.Dralavio.Data.Console
{
    public class SqliteProviderServices : DbProviderServices
    {
        public static readonly SqliteProviderServices Instance = new SqliteProviderServices();

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            // Fixed token whatever the connection; SQL Server's provider derives it from the
            // server's version.
            return "2008";
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return SqlProviderServices.Instance.GetProviderManifest(manifestToken);
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            var source = SqlProviderServices.Instance.CreateCommandDefinition(providerManifest, commandTree).CreateCommand();
            var sql = Regex.Replace(source.CommandText, @"^SELECT TOP \((\d+)\)(.*)", "SELECT$2 LIMIT $1", RegexOptions.Singleline);
            sql = Regex.Replace(sql, @"\bN'", "'");
            var command = new SqliteCommand(Regex.Replace(sql, @"^INSERT \[", "INSERT INTO ["));
            foreach (DbParameter parameter in source.Parameters)
            {
                command.Parameters.AddWithValue(parameter.ParameterName, parameter.Value);
            }
            return CreateCommandDefinition(command);
        }
    }
}
