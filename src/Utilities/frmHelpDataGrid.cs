using System.Data;

namespace Utilities
{
	/// <summary>Shows the rows of ds.Tables[0] under a heading (the blocks that failed a check).</summary>
	public class frmHelpDataGrid : frmHelpGrid
	{
		public frmHelpDataGrid(string sHeading, DataSet oDs)
			: base(sHeading, oDs)
		{
		}
	}
}
