using System;
using System.Data;
using System.Windows.Forms;
using WBizLogic;

namespace Workflow
{
	/// <summary>
	/// The workflow pickers and viewer: workflow teams (WF_TEAM_MST), the stages of a team
	/// (WF_TEAM_STAGE_DET) and the workflow running on an object (WF_RUN).
	/// </summary>
	public class CommonSearch
	{
		/// <summary>Which screen asks (1 the project screens, 99 the rule of credit); kept for the caller.</summary>
		public int ICalledFrom;

		private Shared.Tools oTools;

		public CommonSearch(ref Shared.Tools roTools)
		{
			oTools = roTools;
		}

		/// <summary>
		/// Lets the user pick an active workflow team: WF_TEAM_ID, WF_TEAM_NAME in oDsTeam.Tables[0].
		/// 1 = picked, 0 = cancelled (empty table), -1 = failure. bTeamCreated tells whether a new
		/// team was made on the way (never, here).
		/// </summary>
		public int Get_WFTeam(ref DataSet oDsTeam, ref bool bTeamCreated, ref string sErrMsg, int iCurrentTeamId)
		{
			try
			{
				bTeamCreated = false;
				DataTable oDt = LibData.Query(oTools, "SELECT WF_TEAM_ID, WF_TEAM_NAME FROM WF_TEAM_MST WHERE STATUS = 1 ORDER BY WF_TEAM_NAME");
				DataTable oDtPicked = frmPickList.Pick("Workflow Teams", oDt, false);
				oDsTeam = new DataSet();
				oDsTeam.Tables.Add(oDtPicked ?? oDt.Clone());
				return oDtPicked == null ? 0 : 1;
			}
			catch (Exception ex)
			{
				sErrMsg = ex.Message;
				return -1;
			}
		}

		/// <summary>
		/// Lets the user pick a stage of a team and say whether the rule applies on entry to or exit
		/// from it and only while routing: STAGE_NAME, WF_STAGE_MODE ("Entry"/"Exit"),
		/// APPLY_ONLY_WHILE_ROUTING (0/1) in oDsStages.Tables[0]. 1 = picked.
		/// </summary>
		public int Get_SelectWFStages(ref DataSet oDsStages, int iTeamId, string sFormCalled, int iMode, int iRouting, ref string sErrMsg)
		{
			try
			{
				DataTable oDt = LibData.Query(oTools, "SELECT STAGE_NAME FROM WF_TEAM_STAGE_DET WHERE WF_TEAM_ID = @WF_TEAM_ID ORDER BY STAGE_SL_NO", "@WF_TEAM_ID", iTeamId);
				oDt.Columns.Add("WF_STAGE_MODE", typeof(string)).DefaultValue = iMode == 1 ? "Exit" : "Entry";
				oDt.Columns.Add("APPLY_ONLY_WHILE_ROUTING", typeof(int)).DefaultValue = iRouting;
				foreach (DataRow oRow in oDt.Rows)
				{
					oRow["WF_STAGE_MODE"] = iMode == 1 ? "Exit" : "Entry";
					oRow["APPLY_ONLY_WHILE_ROUTING"] = iRouting;
				}
				using (frmPickList oFrm = new frmPickList("Workflow Stages", oDt, false, false, "WF_STAGE_MODE", "APPLY_ONLY_WHILE_ROUTING"))
				{
					if (oFrm.ShowDialog() != DialogResult.OK)
						return 0;
					oDsStages = new DataSet();
					oDsStages.Tables.Add(oFrm.Result);
				}
				string sMode = oDsStages.Tables[0].Rows[0]["WF_STAGE_MODE"].ToString().Trim();
				if (!sMode.Equals("Entry", StringComparison.OrdinalIgnoreCase) && !sMode.Equals("Exit", StringComparison.OrdinalIgnoreCase))
				{
					sErrMsg = "The stage mode is Entry or Exit.";
					return -1;
				}
				oDsStages.Tables[0].Rows[0]["WF_STAGE_MODE"] = char.ToUpper(sMode[0]) + sMode.Substring(1).ToLower();
				return 1;
			}
			catch (Exception ex)
			{
				sErrMsg = ex.Message;
				return -1;
			}
		}

		/// <summary>Shows the workflow running on an object ("DOC" or "TSK") with its stages' progress. 1 = shown.</summary>
		public int ShowWorkFlow(cWorkFlow.DefaultWorkflowTab eTab, int iObjectId, string sObjectType, ref string sErrMsg)
		{
			try
			{
				DataTable oDt = LibData.Query(oTools, "SELECT WF_ID FROM WF_RUN WHERE OBJECT_ID = @OBJECT_ID AND OBJECT_TYPE = @OBJECT_TYPE ORDER BY WF_ID DESC",
					"@OBJECT_ID", iObjectId, "@OBJECT_TYPE", sObjectType);
				if (oDt.Rows.Count == 0)
				{
					sErrMsg = "No workflow has been started on this object.";
					return -1;
				}
				using (frmWorklfowPreview oPreview = new frmWorklfowPreview(ref oTools))
				{
					oPreview.RunID = LibData.ToInt(oDt.Rows[0]["WF_ID"]);
					oPreview.ObjectId = iObjectId;
					oPreview.ObjectType = sObjectType;
					oPreview.WorkflowTab = (int)eTab;
					oPreview.HandleLoad();
					if (oPreview.WorkflowTab == -1)
					{
						sErrMsg = "The workflow has no stages.";
						return -1;
					}
					oPreview.ShowDialog();
				}
				return 1;
			}
			catch (Exception ex)
			{
				sErrMsg = ex.Message;
				return -1;
			}
		}
	}
}
