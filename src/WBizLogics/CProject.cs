using System;
using System.Data;
using WBizLogic;

namespace WBizLogics
{
	/// <summary>
	/// Read-side business logic of a project: its user groups, resources and area resources. It is
	/// created without the caller's session, so it opens its own (WorkOrder.Program.CreateTools).
	/// </summary>
	public class CProject
	{
		private Shared.Tools oTools;

		private Shared.Tools Session
		{
			get { return oTools ?? (oTools = WorkOrder.Program.Session); }
		}

		/// <summary>The user groups assigned to the project: USER_GROUP_ID, GROUP_DESC.</summary>
		public CEnum.ReturnCodes GetAvailable_UserGroups(int iOrderId, ref DataSet oDsGroups, ref string sErrMsg)
		{
			return Fill(ref oDsGroups, ref sErrMsg,
				"SELECT DISTINCT ORG.USER_GROUP_ID, UGM.GROUP_DESC FROM ORDER_RES_GROUP ORG " +
				"INNER JOIN USER_GROUP_MSTR UGM ON UGM.GROUP_CODE = ORG.USER_GROUP_ID WHERE ORG.ORDER_ID = @ORDER_ID ORDER BY UGM.GROUP_DESC",
				"@ORDER_ID", iOrderId);
		}

		/// <summary>The project's resources with their groups: LOGIN_NAME, USER_GROUP_ID, USER_NAME, STATUS, IS_USER_TYPE_MODIFIED.</summary>
		public CEnum.ReturnCodes GetProjectResources(int iOrderId, ref DataSet oDsResources, ref string sErrMsg)
		{
			return Fill(ref oDsResources, ref sErrMsg,
				"SELECT ORG.LOGIN_NAME, ORG.USER_GROUP_ID, UM.USER_NAME, '' AS STATUS, 'N' AS IS_USER_TYPE_MODIFIED FROM ORDER_RES_GROUP ORG " +
				"INNER JOIN USER_MSTR UM ON UM.LOGIN_NAME = ORG.LOGIN_NAME WHERE ORG.ORDER_ID = @ORDER_ID ORDER BY UM.USER_NAME",
				"@ORDER_ID", iOrderId);
		}

		/// <summary>The resources mapped to one area of the project: LOGIN_NAME, USER_GROUP_ID, RESOURCE_TYPE.</summary>
		public CEnum.ReturnCodes GetAreaResources(int iOrderId, int iAreaId, ref DataSet oDsResources, ref string sErrMsg)
		{
			return Fill(ref oDsResources, ref sErrMsg,
				"SELECT LOGIN_NAME, USER_GROUP_ID, RESOURCE_TYPE FROM ORDER_AREA_RESOURCES WHERE ORDER_ID = @ORDER_ID AND ORD_AREA_ID = @ORD_AREA_ID",
				"@ORDER_ID", iOrderId, "@ORD_AREA_ID", iAreaId);
		}

		/// <summary>The life-cycle status codes (revision series) of the project: STATUS_CODE.</summary>
		public CEnum.ReturnCodes GetLcsRevSeriesofProject(int iOrderId, ref DataSet oDs, ref string sErrMsg)
		{
			return Fill(ref oDs, ref sErrMsg, "SELECT STATUS_CODE FROM ORDER_LCS WHERE ORDER_ID = @ORDER_ID ORDER BY STATUS_CODE", "@ORDER_ID", iOrderId);
		}

		private CEnum.ReturnCodes Fill(ref DataSet oDs, ref string sErrMsg, string sSql, params object[] aoParams)
		{
			try
			{
				oDs = new DataSet();
				oDs.Tables.Add(LibData.Query(Session, sSql, aoParams));
				return CEnum.ReturnCodes.SUCCESS;
			}
			catch (Exception ex)
			{
				sErrMsg = ex.Message;
				return CEnum.ReturnCodes.INITIAL_ERROR;
			}
		}
	}
}
