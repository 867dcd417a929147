/*
 * Lists the ROOT_PATH rows of CONFIG_WRENCH_DRIVE for OrderId, which the caller sets before
 * showing the dialog; the list has only a Close button.
 */
using System;
using System.Windows.Forms;
using Shared;

namespace Utilities
{
	/// <summary>The storage paths configured for a work order (CONFIG_WRENCH_DRIVE.ROOT_PATH; ConfigType WorkOrder).</summary>
	public class frmViewPaths : Search.frmGridDialog
	{
		public int OrderId;
		public NucleusEnumerators.Nucleus_Objects ConfigType;

		private Tools oTools;

		public frmViewPaths(ref Tools roTools)
		{
			oTools = roTools;
			this.Text = "View Paths";
			btnOK.Text = "Close";
			btnCancel.Visible = false;
		}

		protected override void OnLoad(EventArgs e)
		{
			try
			{
				// No matching rows gives an empty grid; a failing query shows a warning and the
				// dialog still opens.
				ShowRows(Query(oTools, "SELECT ROOT_PATH FROM CONFIG_WRENCH_DRIVE WHERE ORDER_ID = @ORDER_ID", "@ORDER_ID", OrderId), false);
			}
			catch (Exception ex)
			{
				try
				{
					oTools.ErrorLog(ex.ToString(), ex.Message, "OnLoad", this.Name, "Utilities");
				}
				catch
				{
				}
				MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			base.OnLoad(e);
		}
	}
}
