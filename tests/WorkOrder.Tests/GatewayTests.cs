/*
 * Integration tests that drive cProject's gateway calls against the database through a Tools from
 * Program.CreateTools. Each test gets an input DataSet from GetSchemaUpdateProject or one of the
 * other schema getters, fills its tables with column/value pairs through Add, and calls the
 * gateway. It then checks both the ids the gateway writes back into those input rows and the
 * stored rows, read by raw SQL through Query. Rows belong to a process through PROCESS_ID, and
 * each process gets its own INPUT_MAIN row. NewOrder and AddArea chain these steps, so each test
 * starts from a fresh order with a random number.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Nucleus_GateWay;
using Shared;
using Xunit;
using static Shared.NucleusEnumerators;
using static Shared.NucleusEnumerators.Project;

namespace WorkOrder.Tests
{
	public class GatewayTests
	{
		/// <summary>
		/// Walks one order through its life in the database: it inserts the order with an order
		/// type, adds an area and a sub-area, renames the area with EXTEND_TO_CHILD, and then
		/// removes it with DELETE_SUB_AREA. Each step is checked by SQL on ORDER_MASTER,
		/// ORDER_TYPE, ORDER_AREA or ORDER_AREA_RESOURCES.
		/// </summary>
		[Fact]
		public void NewOrderAndItsAreasAreAddedUpdatedAndRemovedWithTheirKeysReadBack()
		{
			Tools oTools = Program.CreateTools();
			cProject oProject = new cProject(ref oTools);
			string sMsg = string.Empty;

			// The order's save: INPUT_MAIN without an ORDER_ID inserts the order, the new id comes back in the row.
			DataSet oDs = Schema(oProject, (int)Project_Edit.Main);
			// Ten hex characters of a fresh GUID keep ORDER_NO unique across runs, giving a number
			// such as "GW-3f2a9c01be".
			string sOrderNo = "GW-" + Guid.NewGuid().ToString("N").Substring(0, 10);
			// START_DATE goes in as the text "2024/03/05 14:30" and must read back from
			// ORDER_MASTER as 5 March 2024 14:30; the empty END_DATE must be stored as NULL.
			Add(oDs, "INPUT_MAIN", "PROCESS_ID", 1, "ORDER_ID", 0, "ORDER_NO", sOrderNo, "ORDER_DESCRIPTION", "Gateway order", "START_DATE", "2024/03/05 14:30", "END_DATE", "");
			// The order type row names no ORDER_ID, yet the ORDER_TYPE check below expects it
			// linked to the order created in this same call; FirstOrderType supplies an
			// ORDER_TYPE_ID that exists in the master table.
			DataRow oType = Add(oDs, "ADD_ORDER_TYPE", "PROCESS_ID", 1, "ITEM_NAME", "Line", "ORDER_TYPE_ID", FirstOrderType(oTools), "SITE_NAME", "Site");
			Assert.Equal(ReturnCode_Nucleus.Success, oProject.UpdateProject(ref oDs, ref sMsg));
			// UpdateProject takes the DataSet by ref and writes the new ORDER_ID into the
			// INPUT_MAIN row, where it is read back as text and parsed.
			int iOrderId = int.Parse(oDs.Tables["INPUT_MAIN"].Rows[0]["ORDER_ID"].ToString());
			DataRow oOrder = Query(oTools, "SELECT ORDER_NO, START_DATE, END_DATE FROM ORDER_MASTER WHERE ORDER_ID = " + iOrderId).Rows[0];
			Assert.Equal(sOrderNo, oOrder["ORDER_NO"]);
			Assert.Equal(new DateTime(2024, 3, 5, 14, 30, 0), oOrder["START_DATE"]);
			Assert.Equal(DBNull.Value, oOrder["END_DATE"]);
			// oType is the row handed to Add, so its ORD_ITEM_ID is the value the update wrote
			// into it.
			Assert.Equal(iOrderId.ToString(), Query(oTools, "SELECT ORDER_ID FROM ORDER_TYPE WHERE ORD_ITEM_ID = " + oType["ORD_ITEM_ID"]).Rows[0][0].ToString());

			// The area dialog: a new area's ORD_AREA_ID is read back from ADD_AREA, a sub-area goes under it.
			int iArea = AddArea(oProject, iOrderId, "A1", 0);
			// A parent id above 0 makes AddArea set PARENT_ORD_AREA_ID, so the sub-area must read
			// back with iArea as its parent.
			int iSubArea = AddArea(oProject, iOrderId, "A1.1", iArea);
			Assert.Equal(iArea.ToString(), Query(oTools, "SELECT PARENT_ORD_AREA_ID FROM ORDER_AREA WHERE ORD_AREA_ID = " + iSubArea).Rows[0][0].ToString());

			// An update extended to the children gives them the workflow team.
			oDs = Schema(oProject, 14);
			Add(oDs, "INPUT_MAIN", "PROCESS_ID", 1, "ORDER_ID", iOrderId);
			// Only iArea is named here, so the sub-area ending with WF_TEAM_ID 7 depends on
			// EXTEND_TO_CHILD 1; the new description is checked on iArea alone.
			Add(oDs, "UPDATE_AREA", "PROCESS_ID", 1, "ORD_AREA_ID", iArea, "AREA_DESCRIPTION", "Renamed", "WF_TEAM_ID", 7, "FILTER_TASK_RES_AREA", 1, "EXTEND_TO_CHILD", 1);
			// One resource on the sub-area; the count over the whole order must be exactly 1
			// afterwards.
			Add(oDs, "ADD_AREA_RESOURCES", "PROCESS_ID", 1, "ORD_AREA_ID", iSubArea, "USER_GROUP_ID", 0, "LOGIN_NAME", "ADMIN", "RESOURCE_TYPE", 1);
			Assert.Equal(ReturnCode_Nucleus.Success, oProject.UpdateProject(ref oDs, ref sMsg));
			Assert.Equal("Renamed", Query(oTools, "SELECT AREA_DESCRIPTION FROM ORDER_AREA WHERE ORD_AREA_ID = " + iArea).Rows[0][0]);
			Assert.Equal("7", Query(oTools, "SELECT WF_TEAM_ID FROM ORDER_AREA WHERE ORD_AREA_ID = " + iSubArea).Rows[0][0].ToString());
			Assert.Equal(1, Query(oTools, "SELECT ORD_AREA_ID FROM ORDER_AREA_RESOURCES WHERE ORDER_ID = " + iOrderId).Rows.Count);

			// Removing the area with its sub-areas takes both, with their resources.
			oDs = Schema(oProject, 14);
			Add(oDs, "INPUT_MAIN", "PROCESS_ID", 1, "ORDER_ID", iOrderId);
			// DELETE_SUB_AREA 1 makes removing iArea take iSubArea too; both area and resource
			// tables must then be empty for the order, so the sub-area's resource goes with it.
			Add(oDs, "REMOVE_AREA", "PROCESS_ID", 1, "ORD_AREA_ID", iArea, "DELETE_SUB_AREA", 1);
			Assert.Equal(ReturnCode_Nucleus.Success, oProject.UpdateProject(ref oDs, ref sMsg));
			Assert.Equal(0, Query(oTools, "SELECT ORD_AREA_ID FROM ORDER_AREA WHERE ORDER_ID = " + iOrderId).Rows.Count);
			Assert.Equal(0, Query(oTools, "SELECT ORD_AREA_ID FROM ORDER_AREA_RESOURCES WHERE ORDER_ID = " + iOrderId).Rows.Count);
		}

		/// <summary>
		/// Two ADD_INT_STATUS_CODE rows with the same code IS1, plus a REMOVE_INT_STATUS_CODE row
		/// that carries only PROCESS_ID, must make the call fail. The test then expects no saved
		/// codes, a PROCESS_DETAILS row for each failing row, and "-1" in INPUT_MAIN's
		/// _PROCESS_STATUS_.
		/// </summary>
		[Fact]
		public void FailingRowsUndoTheWholeUpdateAndComeBackInProcessDetails()
		{
			Tools oTools = Program.CreateTools();
			cProject oProject = new cProject(ref oTools);
			int iOrderId = NewOrder(oProject);
			string sMsg = string.Empty;

			DataSet oDs = Schema(oProject, 10);
			Add(oDs, "INPUT_MAIN", "PROCESS_ID", 1, "ORDER_ID", iOrderId);
			Add(oDs, "ADD_INT_STATUS_CODE", "PROCESS_ID", 1, "INT_STATUS_CODE", "IS1", "INT_STATUS_DESC", "First");
			Add(oDs, "ADD_INT_STATUS_CODE", "PROCESS_ID", 1, "INT_STATUS_CODE", "IS1", "INT_STATUS_DESC", "Again");
			Add(oDs, "REMOVE_INT_STATUS_CODE", "PROCESS_ID", 1);
			Assert.Equal(ReturnCode_Nucleus.Failure, oProject.UpdateProject(ref oDs, ref sMsg));

			DataTable oDtDetails = oDs.Tables["PROCESS_DETAILS"];
			// Exactly two detail rows: the REMOVE row first, then the duplicate ADD row with
			// ROW_NO "2"; the first ADD row reports nothing, yet it is undone with the rest.
			Assert.Equal(2, oDtDetails.Rows.Count);
			Assert.Equal(new[] { "REMOVE_INT_STATUS_CODE", "ADD_INT_STATUS_CODE" }, oDtDetails.Rows.Cast<DataRow>().Select(o => o["TABLE_NAME"].ToString()));
			Assert.Equal("2", oDtDetails.Rows[1]["ROW_NO"]);
			// sMsg must carry the description of the first detail row.
			Assert.Equal(oDtDetails.Rows[0]["DESCRIPTION"], sMsg);
			Assert.Equal("-1", oDs.Tables["INPUT_MAIN"].Rows[0]["_PROCESS_STATUS_"]);
			Assert.Equal(0, Query(oTools, "SELECT INT_STATUS_CODE FROM ORDER_INT_STATUS_CODES WHERE ORDER_ID = " + iOrderId).Rows.Count);

			// The screens turn the details into the error list they show.
			cUtilities oUtilities = new cUtilities(ref oTools);
			// CreateErrorTable works on a DataSet, so the details are merged into a fresh one; it
			// must return 1 and give two error rows, the second mentioning IS1.
			DataSet oDsErrors = new DataSet();
			oDsErrors.Merge(oDtDetails);
			Assert.Equal(1, oUtilities.CreateErrorTable(ref oDsErrors, ref sMsg));
			Assert.Equal(2, oDsErrors.Tables[0].Rows.Count);
			Assert.Contains("IS1", oDsErrors.Tables[0].Rows[1]["DESCRIPTION"].ToString());
		}

		/// <summary>
		/// Two processes, PROCESS_ID 1 and 2, go in one UpdateProject call, each adding one rule
		/// set with two rules and two details per rule. Rules find their set by RULE_SET_SL_NO and
		/// details find their rule by RULE_DESCRIPTION, and GetProjectDetails then reads everything
		/// back.
		/// </summary>
		[Fact]
		public void ImportedRuleSetsLinkTheirRulesAndDetailsAndReadBackAsTheRuleScreenExpects()
		{
			Tools oTools = Program.CreateTools();
			cProject oProject = new cProject(ref oTools);
			int iOrderId = NewOrder(oProject);
			string sMsg = string.Empty;

			// Two rule sets in one call, one process each: the rules find their set by serial, the details their rule by description.
			DataSet oDs = Schema(oProject, (int)Criteria_Project.ProjectId, (int)Criteria_Project.NoControl);
			for (int i = 1; i <= 2; i++)
			{
				// Each process needs its own INPUT_MAIN row, and both rows must come back with
				// _PROCESS_STATUS_ "1".
				Add(oDs, "INPUT_MAIN", "PROCESS_ID", i, "ORDER_ID", iOrderId);
				Add(oDs, "ADD_RULE_SET", "PROCESS_ID", i, "RULE_SET_NAME", "Set " + i, "RULE_SET_TYPE", 1, "PROGRESS_VALUE_TYPE", 2, "RULE_SET_SL_NO", i);
				foreach (string sRule in new[] { "Issued", "Approved" })
				{
					// The percentage "50.5" and the date "2021/Mar/05 14:30" go in as strings and
					// must read back as decimal 50.5 and 5 March 2021 14:30.
					Add(oDs, "ADD_RULE_WITH_RULESET", "PROCESS_ID", i, "RULE_DESCRIPTION", sRule, "RULE_TEXT", "t", "COMPLETION_PERCENTAGE_RULE", "50.5",
						"APPLY_ONLY_WHILE_ROUTING", 1, "PLAN_FINISH_DATE", "2021/Mar/05 14:30", "RULE_SET_SL_NO", i);
					// Two details per rule share ATTRIBUTE_ID 4; read back, they are joined as
					// "Approved-A,Approved-B" in one RULE_ATTRIBUTE_LIST row and stay two
					// RULE_ATTRIBUTE_DETAILS rows under the rule's real RULE_ID.
					Add(oDs, "ADD_RULE_DTL_WITH_RULESET", "PROCESS_ID", i, "RULE_DESCRIPTION", sRule, "RULE_ID", 999, "ATTRIBUTE_ID", 4, "ATTRIBUTE_VALUE", sRule + "-A");
					Add(oDs, "ADD_RULE_DTL_WITH_RULESET", "PROCESS_ID", i, "RULE_DESCRIPTION", sRule, "RULE_ID", 999, "ATTRIBUTE_ID", 4, "ATTRIBUTE_VALUE", sRule + "-B");
				}
			}
			Assert.Equal(ReturnCode_Nucleus.Success, oProject.UpdateProject(ref oDs, ref sMsg));
			Assert.All(oDs.Tables["INPUT_MAIN"].Rows.Cast<DataRow>(), o => Assert.Equal("1", o["_PROCESS_STATUS_"]));

			DataSet oDsRules = null;
			// With RUCToolCreated, GetProjectDetails must return the RULE_SET, RULE_DETAILS,
			// RULE_ATTRIBUTE_LIST and RULE_ATTRIBUTE_DETAILS tables read below.
			Assert.Equal(ReturnCode_Nucleus.Success, oProject.GetProjectDetails(iOrderId, oTools.LoginName, ref oDsRules, new List<ProjectProperties> { ProjectProperties.RUCToolCreated }, ref sMsg));
			Assert.Equal(new[] { "Set 1", "Set 2" }, oDsRules.Tables["RULE_SET"].Rows.Cast<DataRow>().Select(o => o["RULE_SET_NAME"].ToString()));
			// The second set's RULE_SET_ID is taken from the input ADD_RULE_SET row the update
			// wrote it into; sorted by SL_NO, its rules must be numbered 1 and 2 in input order.
			DataRow[] aoRules = oDsRules.Tables["RULE_DETAILS"].Select("RULE_SET_ID = " + oDs.Tables["ADD_RULE_SET"].Rows[1]["RULE_SET_ID"], "SL_NO");
			Assert.Equal(new[] { "Issued", "Approved" }, aoRules.Select(o => o["RULE_DESCRIPTION"].ToString()));
			Assert.Equal(new[] { 1, 2 }, aoRules.Select(o => Convert.ToInt32(o["SL_NO"])));
			Assert.Equal(50.5m, aoRules[0]["COMPLETION_PERCENTAGE_RULE"]);
			Assert.Equal(new DateTime(2021, 3, 5, 14, 30, 0), aoRules[0]["PLAN_FINISH_DATE"]);
			DataRow oAttribute = oDsRules.Tables["RULE_ATTRIBUTE_LIST"].Select("RULE_ID = " + aoRules[1]["RULE_ID"]).Single();
			Assert.Equal("Approved-A,Approved-B", oAttribute["ATTRIBUTE_VALUE"]);
			Assert.Equal(2, oDsRules.Tables["RULE_ATTRIBUTE_DETAILS"].Select("RULE_ID = " + aoRules[1]["RULE_ID"]).Length);
		}

		/// <summary>
		/// CopyPasteProject copies a source order with a two-level area tree into a new order named
		/// in INPUT_MAIN. It must return Successful, where the other calls return Success, and a
		/// second copy with the same ORDER_NO must fail without adding any area.
		/// </summary>
		[Fact]
		public void CopyPasteProjectMakesANewOrderWhoseAreasKeepTheirTreeUnderNewKeys()
		{
			Tools oTools = Program.CreateTools();
			cProject oProject = new cProject(ref oTools);
			int iSourceId = NewOrder(oProject);
			int iArea = AddArea(oProject, iSourceId, "C1", 0);
			AddArea(oProject, iSourceId, "C1.1", iArea);
			string sMsg = string.Empty;

			DataSet oDs = null;
			// oDs starts null; GetSchemaCopyPasteProject builds the input tables.
			Assert.Equal(ReturnCode_Nucleus.Success, oProject.GetSchemaCopyPasteProject(ref oDs, ref sMsg));
			string sOrderNo = "GW-" + Guid.NewGuid().ToString("N").Substring(0, 10);
			Add(oDs, "INPUT_MAIN", "PROCESS_ID", 1, "ORDER_NO", sOrderNo, "ORDER_DESCRIPTION", "Copy", "START_DATE", "2025/01/02 08:00");
			Assert.Equal(ReturnCode_Nucleus.Successful, oProject.CopyPasteProject(iSourceId, ref oDs,
				new List<ProjectProperties> { ProjectProperties.PROJECT_AREA, ProjectProperties.PJT_SETTINGS }, ref sMsg));
			// As with UpdateProject, the new ORDER_ID is written back into INPUT_MAIN.
			int iNewId = int.Parse(oDs.Tables["INPUT_MAIN"].Rows[0]["ORDER_ID"].ToString());
			Assert.NotEqual(iSourceId, iNewId);
			Assert.Equal(sOrderNo, Query(oTools, "SELECT ORDER_NO FROM ORDER_MASTER WHERE ORDER_ID = " + iNewId).Rows[0][0]);

			DataSet oDsAreas = null;
			// With AREA, the areas come in the first table: two rows with new ORD_AREA_IDs, the
			// child pointing at the new parent and carrying HIERARCHY "1.1".
			Assert.Equal(ReturnCode_Nucleus.Success, oProject.GetProjectDetails(iNewId, oTools.LoginName, ref oDsAreas, new List<ProjectProperties> { ProjectProperties.AREA }, ref sMsg));
			DataTable oDt = oDsAreas.Tables[0];
			Assert.Equal(2, oDt.Rows.Count);
			DataRow oParent = oDt.Select("AREA_CODE = 'C1'").Single(), oChild = oDt.Select("AREA_CODE = 'C1.1'").Single();
			Assert.NotEqual(iArea.ToString(), oParent["ORD_AREA_ID"].ToString());
			Assert.Equal(oParent["ORD_AREA_ID"].ToString(), oChild["PARENT_ORD_AREA_ID"].ToString());
			Assert.Equal("1.1", oChild["HIERARCHY"]);

			// The same order number again is refused and leaves nothing behind.
			Add(oDs, "INPUT_MAIN", "PROCESS_ID", 1, "ORDER_NO", sOrderNo);
			// The new row is added before the old one is removed, so INPUT_MAIN ends with one row
			// that holds only the reused number.
			oDs.Tables["INPUT_MAIN"].Rows.RemoveAt(0);
			Assert.Equal(ReturnCode_Nucleus.Failure, oProject.CopyPasteProject(iSourceId, ref oDs, new List<ProjectProperties> { ProjectProperties.PROJECT_AREA }, ref sMsg));
			// Two areas on the source plus two on the first copy make 4, so the refused copy left
			// no area behind.
			Assert.Equal(4, Query(oTools, "SELECT ORD_AREA_ID FROM ORDER_AREA WHERE ORDER_ID IN (" + iSourceId + ", " + iNewId + ")").Rows.Count);
		}

		/// <summary>
		/// BulkImportArea links rows by serial: INPUT_AREA_DTL rows point at their parent through
		/// PARENT_SL_NO_ORDER_AREA, and INPUT_AREA_RESOURCES rows point at their area through
		/// SL_NO_ORDER_AREA. The child must land under the parent's real ORD_AREA_ID, with the
		/// resource on the child.
		/// </summary>
		[Fact]
		public void BulkImportAreaPlacesEachAreaUnderTheAreaOfItsParentSerial()
		{
			Tools oTools = Program.CreateTools();
			cProject oProject = new cProject(ref oTools);
			int iOrderId = NewOrder(oProject);
			string sMsg = string.Empty;

			DataSet oDs = null;
			Assert.Equal(ReturnCode_Nucleus.Success, oProject.GetSchemaBulkImportArea(ref oDs, ref sMsg));
			Add(oDs, "INPUT_MAIN", "PROCESS_ID", 1, "ORDER_ID", iOrderId);
			Add(oDs, "INPUT_AREA_DTL", "PROCESS_ID", 1, "SL_NO_ORDER_AREA", 1, "AREA_CODE", "B1", "AREA_DESCRIPTION", "Top", "WEIGHTAGE", 2.5);
			// Parent serial 1 refers to the B1 row above, which gives no parent serial and must
			// read back with PARENT_ORD_AREA_ID 0, while B1.1 gets LEVEL 2.
			Add(oDs, "INPUT_AREA_DTL", "PROCESS_ID", 1, "SL_NO_ORDER_AREA", 2, "PARENT_SL_NO_ORDER_AREA", 1, "AREA_CODE", "B1.1", "AREA_DESCRIPTION", "Below");
			Add(oDs, "INPUT_AREA_RESOURCES", "PROCESS_ID", 1, "SL_NO_ORDER_AREA", 2, "USER_GROUP_ID", 3, "LOGIN_NAME", "ADMIN", "RESOURCE_TYPE", 1);
			Assert.Equal(ReturnCode_Nucleus.Success, oProject.BulkImportArea(oDs, ref sMsg));

			DataSet oDsAreas = null;
			Assert.Equal(ReturnCode_Nucleus.Success, oProject.GetProjectDetails(iOrderId, oTools.LoginName, ref oDsAreas, new List<ProjectProperties> { ProjectProperties.AREA }, ref sMsg));
			DataRow oTop = oDsAreas.Tables[0].Select("AREA_CODE = 'B1'").Single(), oBelow = oDsAreas.Tables[0].Select("AREA_CODE = 'B1.1'").Single();
			Assert.Equal("0", oTop["PARENT_ORD_AREA_ID"].ToString());
			Assert.Equal(oTop["ORD_AREA_ID"].ToString(), oBelow["PARENT_ORD_AREA_ID"].ToString());
			// WEIGHTAGE goes in as the double 2.5 and must read back as decimal 2.5.
			Assert.Equal(2.5m, oTop["WEIGHTAGE"]);
			Assert.Equal("2", oBelow["LEVEL"].ToString());

			DataSet oDsUsers = null;
			// GetAreaResources takes an array of area ids; for the child, USERS must hold one row
			// carrying its AREA_CODE.
			Assert.Equal(ReturnCode_Nucleus.Success, oProject.GetAreaResources(iOrderId, new[] { Convert.ToInt32(oBelow["ORD_AREA_ID"]) }, ref oDsUsers, ref sMsg));
			DataRow oUser = oDsUsers.Tables["USERS"].Rows.Cast<DataRow>().Single();
			Assert.Equal("ADMIN", oUser["LOGIN_NAME"]);
			Assert.Equal("B1.1", oUser["AREA_CODE"]);
		}

		/// <summary>
		/// Two WBS tasks with PRIORITY 2 and 1 are inserted by SQL. InheritRulesetToTask for the
		/// set with criteria "WD.PRIORITY = 2" must give RULE_SET_ID to "High" only. The set whose
		/// criteria names an unknown column must return Exception, and the id -5 must return Error.
		/// </summary>
		[Fact]
		public void RuleSetGoesToTheTasksItsCriteriaSelect()
		{
			Tools oTools = Program.CreateTools();
			cProject oProject = new cProject(ref oTools);
			int iOrderId = NewOrder(oProject);
			string sMsg = string.Empty;
			Exec(oTools, "INSERT INTO WBS_HEADER (WBS_NAME, ORDER_ID) VALUES ('Gateway WBS', " + iOrderId + ")");
			// WBS_ID is not given in the insert, so it is read back by ORDER_ID before the detail
			// rows are added.
			string sWbsId = Query(oTools, "SELECT WBS_ID FROM WBS_HEADER WHERE ORDER_ID = " + iOrderId).Rows[0][0].ToString();
			Exec(oTools, "INSERT INTO WBS_DETAILS (WBS_ID, TASK_NAME, PRIORITY) VALUES (" + sWbsId + ", 'High', 2), (" + sWbsId + ", 'Low', 1)");

			DataSet oDs = Schema(oProject, (int)ObjectTypes.RuleSets);
			Add(oDs, "INPUT_MAIN", "PROCESS_ID", 1, "ORDER_ID", iOrderId);
			DataRow oSet = Add(oDs, "ADD_RULE_SET", "PROCESS_ID", 1, "RULE_SET_NAME", "Priority", "TASK_LINK_CRITERIA", "WD.PRIORITY = 2");
			// The criteria naming an unknown column still saves, since UpdateProject must succeed;
			// it fails only when applied.
			Add(oDs, "ADD_RULE_SET", "PROCESS_ID", 1, "RULE_SET_NAME", "Broken", "TASK_LINK_CRITERIA", "WD.NO_SUCH_COLUMN = 1");
			Assert.Equal(ReturnCode_Nucleus.Success, oProject.UpdateProject(ref oDs, ref sMsg));

			cWorkBreakdownStructure oWbs = new cWorkBreakdownStructure(ref oTools);
			DataSet oDsOut = new DataSet();
			Assert.Equal(ReturnCode_Nucleus.Success, oWbs.InheritRulesetToTask(Convert.ToInt32(oSet["RULE_SET_ID"]), ref oDsOut, ref sMsg));
			// Sorted by TASK_NAME, "High" is row 0 and "Low" is row 1.
			DataTable oDtTasks = Query(oTools, "SELECT TASK_NAME, RULE_SET_ID FROM WBS_DETAILS WHERE WBS_ID = " + sWbsId + " ORDER BY TASK_NAME");
			Assert.Equal(oSet["RULE_SET_ID"].ToString(), oDtTasks.Rows[0]["RULE_SET_ID"].ToString());
			Assert.Equal(DBNull.Value, oDtTasks.Rows[1]["RULE_SET_ID"]);

			Assert.Equal(ReturnCode_Nucleus.Exception, oWbs.InheritRulesetToTask(Convert.ToInt32(oDs.Tables["ADD_RULE_SET"].Rows[1]["RULE_SET_ID"]), ref oDsOut, ref sMsg));
			// oDsOut is reused from the successful call; after the failing one, its first table
			// must hold a single row.
			Assert.Single(oDsOut.Tables[0].Rows);
			Assert.Equal(ReturnCode_Nucleus.Error, oWbs.InheritRulesetToTask(-5, ref oDsOut, ref sMsg));
		}

		/// <summary>
		/// Asserts success, so a failed schema call stops the test here instead of returning null.
		/// </summary>
		private static DataSet Schema(cProject oProject, params int[] aiProcessIds)
		{
			DataSet oDs = null;
			string sMsg = string.Empty;
			Assert.Equal(ReturnCode_Nucleus.Success, oProject.GetSchemaUpdateProject(ref oDs, aiProcessIds, ref sMsg));
			return oDs;
		}

		/// <summary>Adds a row to a gateway input table as the screens do: pairs of column and value.</summary>
		private static DataRow Add(DataSet oDs, string sTable, params object[] aoValues)
		{
			DataRow oRow = oDs.Tables[sTable].NewRow();
			// aoValues alternates column name and value, so ("ORDER_ID", 0, "ORDER_NO", "GW-x")
			// sets two columns; the count must be even.
			for (int i = 0; i < aoValues.Length; i += 2)
				oRow[(string)aoValues[i]] = aoValues[i + 1];
			// The row is returned after it is added, so callers can read ids the gateway later
			// writes into it.
			oDs.Tables[sTable].Rows.Add(oRow);
			return oRow;
		}

		/// <summary>
		/// Inserts a bare order with ORDER_ID 0 and a random ORDER_NO, then returns the id written
		/// back into that same row; on failure, sMsg becomes the assert message.
		/// </summary>
		private static int NewOrder(cProject oProject)
		{
			string sMsg = string.Empty;
			DataSet oDs = Schema(oProject, (int)Project_Edit.Main);
			DataRow oMain = Add(oDs, "INPUT_MAIN", "PROCESS_ID", 1, "ORDER_ID", 0, "ORDER_NO", "GW-" + Guid.NewGuid().ToString("N").Substring(0, 10));
			Assert.True(oProject.UpdateProject(ref oDs, ref sMsg) == ReturnCode_Nucleus.Success, sMsg);
			return int.Parse(oMain["ORDER_ID"].ToString());
		}

		/// <summary>
		/// Adds one area with WF_TEAM_ID 0 and WEIGHTAGE 1 to an existing order and returns its new
		/// ORD_AREA_ID; a parent of 0 or less leaves PARENT_ORD_AREA_ID unset, giving a top-level
		/// area.
		/// </summary>
		private static int AddArea(cProject oProject, int iOrderId, string sCode, int iParent)
		{
			string sMsg = string.Empty;
			DataSet oDs = Schema(oProject, 14);
			Add(oDs, "INPUT_MAIN", "PROCESS_ID", 1, "ORDER_ID", iOrderId);
			DataRow oArea = Add(oDs, "ADD_AREA", "PROCESS_ID", 1, "AREA_CODE", sCode, "AREA_DESCRIPTION", sCode, "WF_TEAM_ID", 0, "WEIGHTAGE", 1m);
			if (iParent > 0)
				oArea["PARENT_ORD_AREA_ID"] = iParent;
			Assert.Equal(ReturnCode_Nucleus.Success, oProject.UpdateProject(ref oDs, ref sMsg));
			return int.Parse(oDs.Tables["ADD_AREA"].Rows[0]["ORD_AREA_ID"].ToString());
		}

		/// <summary>
		/// Uses the smallest existing ORDER_TYPE_ID; an empty ORDER_TYPE_MSTR yields DBNull, which
		/// Convert.ToInt32 rejects with an InvalidCastException.
		/// </summary>
		private static int FirstOrderType(Tools oTools)
		{
			return Convert.ToInt32(Query(oTools, "SELECT MIN(ORDER_TYPE_ID) FROM ORDER_TYPE_MSTR").Rows[0][0]);
		}

		/// <summary>
		/// The SQL is sent with a "*," prefix as a one-element array; GetData must return 1, with
		/// sErr as the assert message, and the first result table is returned.
		/// </summary>
		private static DataTable Query(Tools oTools, string sSql)
		{
			DataSet oDs = null;
			string sErr = string.Empty;
			Assert.True(oTools.GetData(oTools.Native, new[] { "*," + sSql }, ref oDs, ref sErr) == 1, sErr);
			return oDs.Tables[0];
		}

		/// <summary>
		/// Passes all statements to ExecuteSQL in one call, which must return 1; asResult is not
		/// checked.
		/// </summary>
		private static void Exec(Tools oTools, params string[] asSql)
		{
			string[] asResult = null;
			string sErr = string.Empty;
			Assert.True(oTools.ExecuteSQL(oTools.Native, asSql, ref asResult, ref sErr) == 1, sErr);
		}
	}
}
