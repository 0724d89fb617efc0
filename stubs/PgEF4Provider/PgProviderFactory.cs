// Stand-in: a small Entity Framework 4 provider for PostgreSQL, written for this project's jobs only
// (no EF4 provider for PostgreSQL is served). Connections and commands are Npgsql's.
using System;
using System.Data.Common;
using System.Reflection;
using Npgsql;

namespace PgEF4Provider
{
    public sealed class PgProviderFactory : DbProviderFactory, IServiceProvider
    {
        public static readonly PgProviderFactory Instance = new PgProviderFactory();

        static PgProviderFactory()
        {
            // Debian's System.Data.Entity.dll lacks its embedded schema resources;
            // EntityFramework 6.4.4's assembly holds the same ones under the same names.
            AppDomain.CurrentDomain.ResourceResolve += (sender, args) =>
                args.Name.StartsWith("System.Data.Resources.") ? Assembly.Load("EntityFramework") : null;
        }

        public override DbConnection CreateConnection()
        {
            return NpgsqlFactory.Instance.CreateConnection();
        }

        public override DbCommand CreateCommand()
        {
            return NpgsqlFactory.Instance.CreateCommand();
        }

        public override DbParameter CreateParameter()
        {
            return NpgsqlFactory.Instance.CreateParameter();
        }

        public object GetService(Type serviceType)
        {
            return serviceType == typeof(DbProviderServices) ? PgProviderServices.Instance : null;
        }
    }
}
