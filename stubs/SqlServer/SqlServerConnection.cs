// Stands in for SQL Server's connection: a MariaDB connection (MySqlConnector) whose commands rewrite
// T-SQL into MariaDB's dialect before they run (SqlServerCommand, TSqlTranslator).
using System.Data;
using System.Data.Common;
using MySqlConnector;

namespace SqlServer
{
	public sealed class SqlServerConnection : DbConnection
	{
		internal readonly MySqlConnection Inner = new MySqlConnection();

		public SqlServerConnection() { }
		/// <summary>
		/// The string is read by MySqlConnector's rules, not SQL Server's, and Open reaches a
		/// MariaDB server.
		/// </summary>
		public SqlServerConnection(string sConnectionString) { Inner.ConnectionString = sConnectionString; }

		public override string ConnectionString { get { return Inner.ConnectionString; } set { Inner.ConnectionString = value; } }
		public override string Database { get { return Inner.Database; } }
		public override string DataSource { get { return Inner.DataSource; } }
		public override string ServerVersion { get { return Inner.ServerVersion; } }
		public override ConnectionState State { get { return Inner.State; } }
		protected override DbProviderFactory DbProviderFactory { get { return SqlServerFactory.Instance; } }

		public override void ChangeDatabase(string sDatabase) { Inner.ChangeDatabase(sDatabase); }
		public override void Open() { Inner.Open(); }
		public override void Close() { Inner.Close(); }
		protected override DbTransaction BeginDbTransaction(IsolationLevel eLevel) { return Inner.BeginTransaction(eLevel); }
		protected override DbCommand CreateDbCommand() { return new SqlServerCommand { Connection = this }; }

		protected override void Dispose(bool bDisposing)
		{
			if (bDisposing) Inner.Dispose();
			base.Dispose(bDisposing);
		}
	}
}
