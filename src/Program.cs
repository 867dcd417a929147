using System;
using System.Configuration;
using System.Windows.Forms;
using Shared;

namespace WorkOrder
{
	/// <summary>
	/// The start. It stands in for the larger program's shell: signs in with the login name of App.config,
	/// creates the data layer and opens the work-order window.
	/// </summary>
	public static class Program
	{
		public static Tools CreateTools()
		{
			ConnectionStringSettings oNative = ConfigurationManager.ConnectionStrings["Native"];
			return new Tools(oNative.ProviderName, oNative.ConnectionString,
				ConfigurationManager.AppSettings["LoginName"], ConfigurationManager.AppSettings["ApplicationName"]);
		}

		[STAThread]
		static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Tools oTools = CreateTools();
			Application.Run(new frmOrder(ref oTools));
		}
	}
}
