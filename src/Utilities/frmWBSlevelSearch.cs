/*
 * Lets the user pick one WBS task and returns its TASK_ID in sTasklevel. The caller sets
 * bFromProject, iOrder_ID and sOrderNo before showing the dialog; sOrderNo is used only as the
 * heading when bFromProject is set.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Shared;

namespace Utilities
{
	/// <summary>
	/// Picks a WBS level (a task of WBS_DETAILS) of the project iOrder_ID, or of every project
	/// without bFromProject. On OK sTasklevel holds the chosen level's TASK_ID.
	/// </summary>
	public class frmWBSlevelSearch : Search.frmGridDialog
	{
		public bool bFromProject;
		public int iOrder_ID;
		public string sOrderNo = string.Empty;
		public string sTasklevel = string.Empty;

		private Tools oTools;

		public frmWBSlevelSearch(ref Tools roTools)
		{
			oTools = roTools;
			this.Text = "Select WBS Level";
		}

		protected override void OnLoad(EventArgs e)
		{
			try
			{
				lblHeading.Text = bFromProject ? sOrderNo : string.Empty;
				// With @FROM_PROJECT at 0 the WHERE holds for every row, so every project's tasks
				// are listed and iOrder_ID has no effect; at 1 only the tasks of iOrder_ID are
				// listed.
				ShowRows(Query(oTools, "SELECT WD.TASK_ID, WD.TASK_NAME, WH.WBS_NAME FROM WBS_DETAILS WD INNER JOIN WBS_HEADER WH ON WH.WBS_ID = WD.WBS_ID " +
					"WHERE @FROM_PROJECT = 0 OR WH.ORDER_ID = @ORDER_ID ORDER BY WH.WBS_NAME, WD.TASK_ID",
					"@FROM_PROJECT", bFromProject ? 1 : 0, "@ORDER_ID", iOrder_ID), false);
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

		protected override void btnOK_Click(object sender, EventArgs e)
		{
			if (oDtRows == null)
			{
				return;
			}
			List<System.Data.DataRow> lstChosen = Chosen();
			// With nothing chosen, OK does nothing and the dialog stays open.
			if (lstChosen.Count == 0)
			{
				return;
			}
			// Only the first chosen row is used when several are chosen.
			sTasklevel = lstChosen[0]["TASK_ID"].ToString();
			base.btnOK_Click(sender, e);
		}
	}
}
