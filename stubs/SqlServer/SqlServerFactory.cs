// Stands in for SQL Server's ADO.NET provider: the factory that App.config registers under
// system.data/DbProviderFactories (invariant "SqlServer"). It hands out the connection, command, parameter
// and data adapter of this replacement, which run the program's T-SQL on MariaDB through MySqlConnector.
using System.Data.Common;
using MySqlConnector;

namespace SqlServer
{
	public sealed class SqlServerFactory : DbProviderFactory
	{
		public static readonly SqlServerFactory Instance = new SqlServerFactory();

		public override DbConnection CreateConnection() { return new SqlServerConnection(); }
		public override DbCommand CreateCommand() { return new SqlServerCommand(); }
		public override DbParameter CreateParameter() { return new MySqlParameter(); }
		public override DbDataAdapter CreateDataAdapter() { return new SqlServerDataAdapter(); }
	}
}
