// Stands in for SQL Server's command: keeps the T-SQL it is given and runs its MariaDB rewrite
// (TSqlTranslator) through a MySqlConnector command. Parameters (@name) are passed through unchanged.
using System.Data;
using System.Data.Common;
using MySqlConnector;

namespace SqlServer
{
	public sealed class SqlServerCommand : DbCommand
	{
		readonly MySqlCommand oInner = new MySqlCommand();
		SqlServerConnection oConnection;
		string sCommandText = "";

		public SqlServerCommand() { }
		public SqlServerCommand(string sText, SqlServerConnection oConn) { CommandText = sText; Connection = oConn; }

		public override string CommandText { get { return sCommandText; } set { sCommandText = value ?? ""; } }
		public override int CommandTimeout { get { return oInner.CommandTimeout; } set { oInner.CommandTimeout = value; } }
		public override CommandType CommandType { get { return oInner.CommandType; } set { oInner.CommandType = value; } }
		public override bool DesignTimeVisible { get; set; }
		public override UpdateRowSource UpdatedRowSource { get { return oInner.UpdatedRowSource; } set { oInner.UpdatedRowSource = value; } }

		protected override DbConnection DbConnection
		{
			get { return oConnection; }
			set { oConnection = (SqlServerConnection)value; oInner.Connection = oConnection == null ? null : oConnection.Inner; }
		}

		protected override DbTransaction DbTransaction
		{
			get { return oInner.Transaction; }
			set { oInner.Transaction = (MySqlTransaction)value; }
		}

		protected override DbParameterCollection DbParameterCollection { get { return oInner.Parameters; } }
		protected override DbParameter CreateDbParameter() { return oInner.CreateParameter(); }

		public override void Cancel() { oInner.Cancel(); }
		/// <summary>
		/// Does nothing, where SQL Server's command prepares the statement on the server.
		/// </summary>
		public override void Prepare() { }

		public override int ExecuteNonQuery() { Ready(); return oInner.ExecuteNonQuery(); }
		public override object ExecuteScalar() { Ready(); return oInner.ExecuteScalar(); }
		protected override DbDataReader ExecuteDbDataReader(CommandBehavior eBehavior) { Ready(); return oInner.ExecuteReader(eBehavior); }

		void Ready()
		{
			// Text commands run as their MariaDB rewrite, made at each execution, where SQL Server
			// runs the T-SQL itself; other command types go unchanged.
			oInner.CommandText = CommandType == CommandType.Text ? TSqlTranslator.Translate(sCommandText) : sCommandText;
		}

		protected override void Dispose(bool bDisposing)
		{
			if (bDisposing) oInner.Dispose();
			base.Dispose(bDisposing);
		}
	}
}
