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
		private static Tools oSession;

		/// <summary>The signed-in session's data layer, for the libraries that are not handed one.</summary>
		public static Tools Session
		{
			get { return oSession ?? (oSession = CreateTools()); }
		}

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
			Tools oTools = Session;
			Form oStart = StartForm(args, ref oTools);
			if (oStart != null)
				Application.Run(oStart);
		}

		/// <summary>
		/// The window the start opens: frmOrder, or with the arguments "--timelog PROJECT_NO" the time-log
		/// activities of that project, as the shell opens them (null when no project has that number).
		/// </summary>
		public static Form StartForm(string[] args, ref Tools oTools)
		{
			if (args.Length < 2 || args[0] != "--timelog")
				return new frmOrder(ref oTools);
			int iOrderId = WBizLogic.LibData.ToInt(WBizLogic.LibData.Scalar(oTools, "SELECT ORDER_ID FROM ORDER_MASTER WHERE ORDER_NO = @ORDER_NO", "@ORDER_NO", args[1]));
			if (iOrderId > 0)
				return new frmTimeLogActivity(ref iOrderId, ref oTools);
			MessageBox.Show("No project has the number " + args[1] + ".", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
			return null;
		}
	}
}
