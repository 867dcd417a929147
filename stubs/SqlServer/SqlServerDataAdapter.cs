// Stands in for SQL Server's data adapter: fills DataSets and DataTables from a SqlServerCommand (whose
// T-SQL runs on MariaDB). Column names come back as the query writes them.
using System.Data.Common;

namespace SqlServer
{
	public sealed class SqlServerDataAdapter : DbDataAdapter
	{
		public SqlServerDataAdapter() { }
		public SqlServerDataAdapter(SqlServerCommand oSelect) { SelectCommand = oSelect; }
	}
}
