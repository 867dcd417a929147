using System.Data;

namespace Utilities
{
	/// <summary>
	/// Shows the rows of ds.Tables[0] under a heading: a list of errors, or of the items that block
	/// a change. A key column named by the caller is not shown.
	/// </summary>
	public class frmHelpGrid : Search.frmGridDialog
	{
		public frmHelpGrid(string sHeading, DataSet oDs)
			: this(sHeading, oDs, null)
		{
		}

		public frmHelpGrid(string sHeading, DataSet oDs, string sKeyColumn)
		{
			this.Text = sHeading;
			lblHeading.Text = sHeading;
			btnOK.Text = "Close";
			btnCancel.Visible = false;
			if (sKeyColumn != null)
			{
				lstHiddenColumns.Add(sKeyColumn);
			}
			if (oDs != null && oDs.Tables.Count > 0)
			{
				ShowRows(oDs.Tables[0], false);
			}
		}
	}
}
