// Stand-in for SQL Server, which cannot run here: EF6 talks to SQLite through System.Data.SQLite
// instead. Web.config / App.config select this class with
// <entityFramework codeConfigurationType="SqlServerStandIn.SqliteDbConfiguration, SqlServerStandIn">,
// and the connection string ValmetorDataContext reads from settings.txt is either a SQLite one
// ("Data Source=<absolute path of the .db file>", as start.sh writes it) or the SQL Server form that
// the database settings page saves after a login to stubs/SqlServerLogin ("...;Initial Catalog=<name>;..."),
// which opens the SQLite file <name>.db in the site's App_Data (|DataDirectory|).
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Infrastructure;
using System.Data.SQLite;
using System.Data.SQLite.EF6;

namespace SqlServerStandIn
{
    public class SqliteDbConfiguration : DbConfiguration
    {
        public const string ProviderName = "System.Data.SQLite";

        public SqliteDbConfiguration()
        {
            SetProviderFactory(ProviderName, SQLiteFactory.Instance);
            // SQLite's provider services, taught SQL Server's "ntext" column type (SqlServerTypeNames.cs).
            SetProviderServices(ProviderName, new SqlServerTypeNamesServices(
                (DbProviderServices)SQLiteProviderFactory.Instance.GetService(typeof(DbProviderServices))));
            // Without this EF asks DbProviderFactories for the connection's factory and gets null.
            SetProviderFactoryResolver(new FactoryResolver());
            SetDefaultConnectionFactory(new ConnectionFactory());
        }

        private sealed class FactoryResolver : IDbProviderFactoryResolver
        {
            public DbProviderFactory ResolveProviderFactory(DbConnection connection)
            {
                if (connection is SQLiteConnection)
                    return SQLiteFactory.Instance;
                return DbProviderFactories.GetFactory(connection);
            }
        }

        private sealed class ConnectionFactory : IDbConnectionFactory
        {
            public DbConnection CreateConnection(string nameOrConnectionString)
            {
                object catalog;
                if (new DbConnectionStringBuilder { ConnectionString = nameOrConnectionString }.TryGetValue("Initial Catalog", out catalog))
                    return new SQLiteConnection("Data Source=|DataDirectory|" + catalog + ".db");
                return new SQLiteConnection(nameOrConnectionString);
            }
        }
    }
}
