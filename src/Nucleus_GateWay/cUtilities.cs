using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Shared;
using static Shared.NucleusEnumerators;

namespace Nucleus_GateWay
{
	/// <summary>The gateway's helpers for the screens: the error list of a failed update, and the user's cached choices.</summary>
	public class cUtilities
	{
		private Tools oTools;

		public cUtilities(ref Tools roTools)
		{
			oTools = roTools;
		}

		/// <summary>
		/// Turns the PROCESS_DETAILS rows of a failed update (the first table of roErrors) into the error list that
		/// ShowHelpWindow shows: one row per failed input row, SL_NO and DESCRIPTION. 1, or -1 with the message.
		/// </summary>
		public int CreateErrorTable(ref DataSet roErrors, ref string rsMsg)
		{
			try
			{
				DataTable oDtErrors = new DataTable("ERRORS");
				oDtErrors.Columns.Add("SL_NO", typeof(int));
				oDtErrors.Columns.Add("DESCRIPTION", typeof(string));
				if (roErrors != null && roErrors.Tables.Count > 0)
					foreach (DataRow oRow in roErrors.Tables[0].Rows)
						oDtErrors.Rows.Add(oDtErrors.Rows.Count + 1, oRow.Table.Columns.Contains("DESCRIPTION") ? oRow["DESCRIPTION"] : string.Join(" ", oRow.ItemArray));
				roErrors = new DataSet();
				roErrors.Tables.Add(oDtErrors);
				return (int)ReturnCode_Nucleus.Pass;
			}
			catch (Exception ex)
			{
				rsMsg = ex.Message;
				oTools.ErrorLog(ex.ToString(), ex.Message, "CreateErrorTable", "cUtilities", "Nucleus_GateWay");
				return (int)ReturnCode_Nucleus.Fail;
			}
		}

		/// <summary>Shows the first table of oDsErrors in a plain list dialog titled sTitle.</summary>
		public int ShowHelpWindow(DataSet oDsErrors, string sTitle, int iHelpType, ref int riId)
		{
			return ShowList(oDsErrors, sTitle);
		}

		/// <summary>Shows the first table of roDsErrors (PROCESS_DETAILS of a failed call) in a plain list dialog.</summary>
		public int ShowHelpWindow(ref DataSet roDsErrors, DataSet oDsMain, string sTitle, bool bOption, ref bool rbValue, bool bShowGrid, bool bShowClose)
		{
			return ShowList(roDsErrors, sTitle);
		}

		private int ShowList(DataSet oDs, string sTitle)
		{
			if (oDs == null || oDs.Tables.Count == 0)
				return (int)ReturnCode_Nucleus.Fail;
			using (Form oForm = new Form())
			{
				DataGridView oGrid = new DataGridView { Dock = DockStyle.Fill, DataSource = oDs.Tables[0], ReadOnly = true, AllowUserToAddRows = false,
					AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, RowHeadersVisible = false };
				Button oOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
				oForm.Text = string.IsNullOrEmpty(sTitle) ? oTools.ApplicationName : sTitle;
				oForm.ClientSize = new Size(600, 300);
				oForm.StartPosition = FormStartPosition.CenterParent;
				oForm.Controls.Add(oGrid);
				oForm.Controls.Add(oOk);
				oForm.AcceptButton = oOk;
				oForm.ShowDialog();
			}
			return (int)ReturnCode_Nucleus.Pass;
		}

		/// <summary>
		/// The value the signed-in user keeps for a cache category and attribute (table CACHE_DETAILS, column
		/// CACHE_VALUE; no row when nothing is kept). Success, or Fail with the message.
		/// </summary>
		public ReturnCode_Nucleus GetCacheDetails(out DataSet oDs, int iCategoryId, int iAttributeId, string sKey, out string sMsg)
		{
			oDs = new DataSet();
			sMsg = string.Empty;
			try
			{
				oDs.Tables.Add(new cDatabase(oTools).Fill("CACHE_DETAILS", "SELECT CACHE_VALUE FROM CACHE_DETAILS WHERE CATEGORY_ID = @CATEGORY_ID " +
					"AND ATTRIBUTE_ID = @ATTRIBUTE_ID AND LOGIN_NAME = @LOGIN_NAME", "@CATEGORY_ID", iCategoryId, "@ATTRIBUTE_ID", iAttributeId, "@LOGIN_NAME", oTools.LoginName));
				return ReturnCode_Nucleus.Success;
			}
			catch (Exception ex)
			{
				sMsg = ex.Message;
				oTools.ErrorLog(ex.ToString(), ex.Message, "GetCacheDetails", "cUtilities", "Nucleus_GateWay");
				return ReturnCode_Nucleus.Fail;
			}
		}
	}
}
