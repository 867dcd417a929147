using System;
using System.Data;
using System.Data.Common;

namespace Shared
{
	/// <summary>
	/// The larger program's data layer and session: the connection the forms pass as Native,
	/// the signed-in login and the application's name.
	/// </summary>
	public partial class Tools
	{
		public DbConnection Native;
		public string LoginName;
		public string ApplicationName;

		public Tools(string sProviderName, string sConnectionString, string sLoginName, string sApplicationName)
		{
			Native = DbProviderFactories.GetFactory(sProviderName).CreateConnection();
			Native.ConnectionString = sConnectionString;
			Native.Open();
			LoginName = sLoginName;
			ApplicationName = sApplicationName;
		}
	}
}
