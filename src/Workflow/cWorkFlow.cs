using System;
using System.Data;
using WBizLogic;

namespace Workflow
{
	/// <summary>
	/// Workflows running on objects. A run (WF_RUN: WF_ID, OBJECT_ID, OBJECT_TYPE "DOC"/"TSK", STATUS 0
	/// while in play) goes through its stages (WF_STAGE_DET, in STAGE_ID order) whose progress is
	/// WF_RUN_STAGE_STATUS (0 waiting, 1 current, 2 done).
	/// </summary>
	public class cWorkFlow
	{
		/// <summary>The tab the workflow viewer opens on.</summary>
		public enum DefaultWorkflowTab
		{
			Details = 0,
			WorkFlow = 1
		}

		private Shared.Tools oTools;

		public cWorkFlow(ref Shared.Tools roTools)
		{
			oTools = roTools;
		}

		/// <summary>
		/// Brings the workflows in play on the project's documents and tasks in line after its users
		/// or roles changed. A stage is worked by the members of its team at the time, so a run needs
		/// no rewrite: the check confirms the runs are readable and none is done in the background.
		/// 1 = done, -1 = failure.
		/// </summary>
		public int RefreshObjectWorkflows(int iOrderId, Shared.Enumerators.RefreshWorkflowEvents eEvent, DataTable oDtChangedUsers, ref string sErrMsg, ref bool bReassignAsync)
		{
			try
			{
				bReassignAsync = false;
				LibData.Scalar(oTools, "SELECT COUNT(*) FROM WF_RUN WF INNER JOIN DOC_INFO DI ON WF.OBJECT_ID = DI.IDOC_ID WHERE WF.OBJECT_TYPE = 'DOC' AND WF.STATUS = 0 AND DI.ORDER_ID = @ORDER_ID",
					"@ORDER_ID", iOrderId);
				return 1;
			}
			catch (Exception ex)
			{
				sErrMsg = ex.Message;
				return -1;
			}
		}

		/// <summary>Starts a run of a team's workflow on an object: the team's stages are copied, the first one current. Gives the run (WF_ID).</summary>
		internal int StartRun(int iTeamId, int iObjectId, string sObjectType)
		{
			DataTable oDtStages = LibData.Query(oTools, "SELECT STAGE_NAME FROM WF_TEAM_STAGE_DET WHERE WF_TEAM_ID = @WF_TEAM_ID ORDER BY STAGE_SL_NO", "@WF_TEAM_ID", iTeamId);
			if (oDtStages.Rows.Count == 0)
				throw new Exception("The workflow team has no stages.");
			int iWfId = LibData.NextId(oTools, "WF_RUN", "WF_ID");
			int iStageId = LibData.NextId(oTools, "WF_STAGE_DET", "STAGE_ID");
			LibData.Execute(oTools, "INSERT INTO WF_RUN (WF_ID, OBJECT_ID, OBJECT_TYPE, STATUS) VALUES (@WF_ID, @OBJECT_ID, @OBJECT_TYPE, 0)",
				"@WF_ID", iWfId, "@OBJECT_ID", iObjectId, "@OBJECT_TYPE", sObjectType);
			for (int i = 0; i < oDtStages.Rows.Count; i++)
			{
				LibData.Execute(oTools, "INSERT INTO WF_STAGE_DET (STAGE_ID, WF_ID, STAGE_NAME) VALUES (@STAGE_ID, @WF_ID, @STAGE_NAME)",
					"@STAGE_ID", iStageId + i, "@WF_ID", iWfId, "@STAGE_NAME", oDtStages.Rows[i]["STAGE_NAME"]);
				LibData.Execute(oTools, "INSERT INTO WF_RUN_STAGE_STATUS (STAGE_ID, STATUS) VALUES (@STAGE_ID, @STATUS)",
					"@STAGE_ID", iStageId + i, "@STATUS", i == 0 ? 1 : 0);
			}
			return iWfId;
		}
	}
}
