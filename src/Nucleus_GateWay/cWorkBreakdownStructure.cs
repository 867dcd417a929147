using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Shared;
using static Shared.NucleusEnumerators;

namespace Nucleus_GateWay
{
	/// <summary>The gateway to an order's work breakdown: its tasks, their baselines, and the rule sets given to tasks.</summary>
	public class cWorkBreakdownStructure
	{
		private Tools oTools;

		public cWorkBreakdownStructure(ref Tools roTools)
		{
			oTools = roTools;
		}

		/// <summary>The task rows kept with a baseline (table WBS_BASELINE_DETAILS), in serial order.</summary>
		public ReturnCode_Nucleus GetBaselineDetails(int iBaselineId, ref DataSet rDs, ref string rsMsg)
		{
			try
			{
				rDs = new DataSet();
				rDs.Tables.Add(new cDatabase(oTools).Fill("BASELINE_DETAILS", "SELECT * FROM WBS_BASELINE_DETAILS WHERE BASELINE_ID = @BASELINE_ID ORDER BY SLNO",
					"@BASELINE_ID", iBaselineId));
				return ReturnCode_Nucleus.Success;
			}
			catch (Exception ex)
			{
				rsMsg = ex.Message;
				oTools.ErrorLog(ex.ToString(), ex.Message, "GetBaselineDetails", "cWorkBreakdownStructure", "Nucleus_GateWay");
				return ReturnCode_Nucleus.Failure;
			}
		}

		/// <summary>The filter that GetWBSDetails takes: INPUT_MAIN rows of CONDITION (an ObjectType) and VALUE.</summary>
		public ReturnCode_Nucleus GetSchemaWBSFilter(ref DataSet rDs, ref string rsMsg)
		{
			rDs = new DataSet();
			DataTable oDt = rDs.Tables.Add("INPUT_MAIN");
			oDt.Columns.Add("CONDITION");
			oDt.Columns.Add("VALUE");
			return ReturnCode_Nucleus.Successful;
		}

		/// <summary>
		/// The asked columns of the tasks of a WBS. A filter row CONDITION = ObjectType.WBS with VALUE 1 keeps only
		/// the WBS levels (tasks that have tasks below them).
		/// </summary>
		public ReturnCode_Nucleus GetWBSDetails(int iWbsId, string[] asFields, bool bAll, ref DataSet rDs, ref string rsMsg, DataSet oDsFilter,
			List<WorkbreakdownStructure.WBSProperties> oProperties)
		{
			try
			{
				cDatabase oDb = new cDatabase(oTools);
				string[] asColumns = asFields.Where(o => oDb.Column("WBS_DETAILS", o.Trim()) != null).Select(o => "WD." + o.Trim()).ToArray();
				if (asColumns.Length == 0)
					asColumns = new[] { "WD.*" };
				bool bLevels = oDsFilter != null && oDsFilter.Tables.Contains("INPUT_MAIN") && oDsFilter.Tables["INPUT_MAIN"].Rows.Cast<DataRow>()
					.Any(o => o["CONDITION"].ToString() == ((int)ObjectType.WBS).ToString() && o["VALUE"].ToString() == "1");
				rDs = new DataSet();
				rDs.Tables.Add(oDb.Fill("WBS_DETAILS", "SELECT " + string.Join(", ", asColumns) + " FROM WBS_DETAILS WD WHERE WD.WBS_ID = @WBS_ID" +
					(bLevels ? " AND WD.TASK_ID IN (SELECT C.PARENT_ID FROM WBS_DETAILS C WHERE C.WBS_ID = @WBS_ID)" : "") + " ORDER BY WD.TASK_ID", "@WBS_ID", iWbsId));
				return ReturnCode_Nucleus.Success;
			}
			catch (Exception ex)
			{
				rsMsg = ex.Message;
				oTools.ErrorLog(ex.ToString(), ex.Message, "GetWBSDetails", "cWorkBreakdownStructure", "Nucleus_GateWay");
				return ReturnCode_Nucleus.Failure;
			}
		}

		/// <summary>
		/// Gives the rule set to the tasks of its order that its criteria (TASK_LINK_CRITERIA) select. Success,
		/// NoRecordsFound when no task matches, Error when the set is missing, Exception (with the reason in the first
		/// table of roDsOut) when the criteria cannot be run.
		/// </summary>
		public ReturnCode_Nucleus InheritRulesetToTask(int iRuleSetId, ref DataSet roDsOut, ref string rsMsg)
		{
			cDatabase oDb = new cDatabase(oTools);
			try
			{
				DataTable oDtSet = oDb.Fill("RULE_SET", "SELECT ORDER_ID, TASK_LINK_CRITERIA FROM ORDER_RULE_SET_MSTR WHERE RULE_SET_ID = @RULE_SET_ID", "@RULE_SET_ID", iRuleSetId);
				if (oDtSet.Rows.Count == 0)
				{
					rsMsg = "The rule set " + iRuleSetId + " does not exist.";
					return ReturnCode_Nucleus.Error;
				}
				string sCriteria = oDtSet.Rows[0]["TASK_LINK_CRITERIA"].ToString().Trim();
				if (sCriteria.Length == 0)
					return ReturnCode_Nucleus.NoRecordsFound;

				string sSelect = string.Empty, sFrom = string.Empty, sIn = string.Empty, sOut = string.Empty;
				if (oTools.oIShowObj.GetObjectTypeSQL(Enumerators.Objects.Task, -1, Enumerators.EnumExplorerView.ContainerView, ref sSelect, ref sFrom, ref sIn, ref sOut, ref rsMsg) != 1)
					return ReturnCode_Nucleus.Error;
				DataTable oDtTasks;
				try
				{
					oDtTasks = oDb.Fill("TASKS", "SELECT WD.TASK_ID" + sFrom + sIn + " AND WH.ORDER_ID = @ORDER_ID AND (" + sCriteria + ")", "@ORDER_ID", oDtSet.Rows[0]["ORDER_ID"]);
				}
				catch (Exception exCriteria)
				{
					rsMsg = exCriteria.Message;
					roDsOut = new DataSet();
					DataTable oDtReason = roDsOut.Tables.Add("PROCESS_DETAILS");
					oDtReason.Columns.Add("DESCRIPTION");
					oDtReason.Rows.Add("The criteria of the rule set cannot select tasks: " + exCriteria.Message);
					return ReturnCode_Nucleus.Exception;
				}
				if (oDtTasks.Rows.Count == 0)
					return ReturnCode_Nucleus.NoRecordsFound;

				oDb.Begin();
				foreach (DataRow oRow in oDtTasks.Rows)
					oDb.Execute("UPDATE WBS_DETAILS SET RULE_SET_ID = @RULE_SET_ID WHERE TASK_ID = @TASK_ID", "@RULE_SET_ID", iRuleSetId, "@TASK_ID", oRow["TASK_ID"]);
				oDb.Commit();
				return ReturnCode_Nucleus.Success;
			}
			catch (Exception ex)
			{
				oDb.Rollback();
				rsMsg = ex.Message;
				oTools.ErrorLog(ex.ToString(), ex.Message, "InheritRulesetToTask", "cWorkBreakdownStructure", "Nucleus_GateWay");
				return ReturnCode_Nucleus.Error;
			}
		}
	}
}
