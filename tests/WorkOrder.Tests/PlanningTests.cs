/*
 * Each test seeds an order's rows with plain SQL, opens the order window through Open, and calls
 * its event handlers by name through Click. Answering runs whatever dialogs those handlers open.
 * The test then checks the saved tables through Query, and checks the window through the DataTable
 * behind its grids. Answering watches Application.OpenForms on a 50 ms timer and gives each new
 * modal window to the next queued step, in the order the windows appear. Steps can call Answering
 * again, and the static iAnswering depth makes only the innermost call act. Any window no step
 * expects is cancelled and its text returned, so most calls assert that the returned list is
 * empty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Shared;
using Xunit;
using static WorkOrder.Tests.Ui;

namespace WorkOrder.Tests
{
	/// <summary>
	/// The planning template (rule sets, rules, template import, refresh) and the status-code tabs, driven from
	/// the main window as the start opens it on a saved order: the handlers run as the clicks would, and the
	/// dialogs they open are answered as they come up.
	/// </summary>
	public class PlanningTests
	{
		/// <summary>
		/// The Design set gets one rule. Of the three tasks, only "Report" has priority 2, so it is
		/// the only one that meets both halves of the filter the test writes next.
		/// </summary>
		[Fact]
		public void RuleSetIsAddedAsACopyThenOpenedAndAppliedToTheTasks()
		{
			int iId = NewOrder();
			int iRuleId = InsertRule(iId, "Design", "Tender", 6, "1");
			int iDrawing = InsertTask(iId, "Drawing");
			int iReport = InsertTask(iId, "Report");
			int iLowReport = InsertTask(iId, "Report 2");
			Exec("UPDATE WBS_DETAILS SET PRIORITY = 2 WHERE TASK_ID = " + iReport);
			using (frmOrder oForm = Open(iId))
			{
				// Two steps are queued: the first fills in the set dialog, and the second answers
				// the confirmation that its OK raises. An empty result means no other window came
				// up.
				Assert.Empty(Answering(() => Click(oForm, "btnAddRuleSet_Click"), oDialog =>
				{
					Get<TextBox>(oDialog, "txtRuleSet").Text = "Reports";
					Get<RadioButton>(oDialog, "rdbQuantity").Checked = true;
					// The rules are copied from Design, so the new set must hold a rule with the
					// same name and the same detail row.
					Get<ComboBox>(oDialog, "cboCopyFrom").SelectedValue = RuleSet(iId, "Design");
					Get<DevExpress.XtraEditors.FilterControl>(oDialog, "fltrRule").FilterString = "[WD.TASK_NAME] Like 'Report%' And [WD.PRIORITY] = 'High'";
					Click(oDialog, "btnOK_Click");
				}, oMessage => oMessage.DialogResult = DialogResult.OK));

				DataRow oDrSet = Query("SELECT * FROM ORDER_RULE_SET_MSTR WHERE ORDER_ID = " + iId + " AND RULE_SET_NAME = 'Reports'").Rows[0];
				Assert.Equal(2, Convert.ToInt32(oDrSet["PROGRESS_VALUE_TYPE"]));
				// The filter names the priority by its shown text 'High', but the saved criteria
				// must hold the stored value 2 and no square brackets.
				Assert.Equal("WD.TASK_NAME Like 'Report%' And WD.PRIORITY = 2", oDrSet["TASK_LINK_CRITERIA"].ToString());
				DataTable oDtCopied = Query("SELECT RULE_ID, RULE_DESCRIPTION FROM ORDER_RULE WHERE RULE_SET_ID = " + oDrSet["RULE_SET_ID"]);
				Assert.Equal("Tender", oDtCopied.Rows[0]["RULE_DESCRIPTION"]);
				// Details joins "attribute:value" pairs, so "6:1" is the single detail row seeded
				// with the Design rule, now carried onto the copy.
				Assert.Equal("6:1", Details(Convert.ToInt32(oDtCopied.Rows[0]["RULE_ID"])));
				Assert.Equal(2, Grid(oForm).Select("RULE_SET_CAPTION IN ('Design', 'Reports')").Length);

				// Edit mode comes first; without it, a double click opens a set or rule read-only,
				// as the read-only test shows.
				Click(oForm, "btnEdit_Click");
				Focus(oForm, "RULE_SET_ID", oDrSet["RULE_SET_ID"]);
				DevExpress.XtraGrid.Views.Grid.GridView gvRuleSet = Get<DevExpress.XtraGrid.Views.Grid.GridView>(oForm, "gvRuleSet");
				// Focus lands on a data row of the set. The grid is grouped by set, so the code
				// then tries group handles -2 and -3. It keeps the one whose first child row
				// belongs to "Reports". For example, if Reports is the second group, i is 1 and
				// the handle is -3.
				gvRuleSet.FocusedRowHandle = -2 - Enumerable.Range(0, 2).First(i => gvRuleSet.GetDataRow(gvRuleSet.GetChildRowHandle(-2 - i, 0))["RULE_SET_NAME"].ToString() == "Reports");
				Assert.Empty(Answering(() => Click(oForm, "grdRuleOfCredit_MouseDoubleClick"), oDialog =>
				{
					Assert.Equal("Reports", Get<TextBox>(oDialog, "txtRuleSet").Text);
					Assert.True(Get<RadioButton>(oDialog, "rdbQuantity").Checked);
					// Apply links the set to each task its criteria match. The next checks show
					// that only Report matches: Drawing fails the name test, and "Report 2" keeps
					// its default priority.
					Click(oDialog, "btnnApply_Click");
				}, oMessage => oMessage.DialogResult = DialogResult.OK));
				Assert.Equal(DBNull.Value, TaskRuleSet(iDrawing));
				Assert.Equal(oDrSet["RULE_SET_ID"].ToString(), TaskRuleSet(iReport).ToString());
				Assert.Equal(DBNull.Value, TaskRuleSet(iLowReport));
				// Not equal is one of the conditions a custom text characteristic takes.
				Assert.Empty(Answering(() => Click(oForm, "btnAddRuleSet_Click"), oDialog =>
				{
					// The dialog is left on its other settings with no set to copy from. The test
					// only checks that the dialog closes with OK and that the set row exists.
					Get<TextBox>(oDialog, "txtRuleSet").Text = "Not civil";
					Get<DevExpress.XtraEditors.FilterControl>(oDialog, "fltrRule").FilterString = "[CUSTOM_TASK_DATA.CHAR_1] <> 'CIV'";
					Click(oDialog, "btnOK_Click");
					Assert.Equal(DialogResult.OK, oDialog.DialogResult);
				}, oMessage => oMessage.DialogResult = DialogResult.OK));
				// RuleSet returns 0 when no row has that name, so any other value means the set
				// was saved.
				Assert.NotEqual(0, RuleSet(iId, "Not civil"));
			}
		}

		[Fact]
		public void AddedRuleIsSavedWithItsCriteriaAndOKReturnsOK()
		{
			int iId = NewOrder();
			using (frmOrder oForm = Open(iId))
			{
				// The order's own approval and internal codes give the code pickers rows to tick.
				Exec("INSERT INTO ORDER_APP_STATUS_CODES (ORDER_ID, APP_STAT_CODE, DESCRIPTION, PERCENTAGE_APPROVAL) VALUES (" + iId + ", 'B', 'Approved with comments', 75)");
				Exec("INSERT INTO ORDER_INT_STATUS_CODES (ORDER_ID, INT_STATUS_CODE, INT_STATUS_DESC) VALUES (" + iId + ", 'CHK', 'Checked'), (" + iId + ", 'REV', 'Reviewed')");
				// AddRuleSet leaves the new set focused, and that focus decides which set the new
				// rule joins.
				int iSetId = AddRuleSet(oForm, iId, "Design");
				DialogResult eResult = DialogResult.None;
				Assert.Empty(Answering(() => Click(oForm, "btnAddRule_Click"), oDialog =>
				{
					// This is a nested Answering for the property picker. Ticking ICHK on a
					// property adds it as a criterion row in the rule dialog's oDsTempData.
					Answering(() => Click(oDialog, "btnAddProperty_Click"), oProperties =>
					{
						foreach (DataRow oDr in Get<DataSet>(oProperties, "oDsRuleDetails").Tables[0].Select("ATTRIBUTE_FIELD_NAME IN ('APP_STAT_CODE', 'INTR_STAT_CODE', 'USER_REV_NO_VALUE')"))
							oDr["ICHK"] = 1;
						Click(oProperties, "btnOK_Click");
					});
					DataTable oDtCriteria = Get<DataSet>(oDialog, "oDsTempData").Tables[0];
					oDtCriteria.Select("ATTRIBUTE_FIELD_NAME = 'USER_REV_NO_VALUE'")[0]["ATTRIBUTE_VALUE"] = "2";
					Answering(() => Click(oDialog, "rpiApprovalStatusCode_ButtonClick"), oCodes =>
					{
						// Only B is ticked, so the saved details hold one approval-code row.
						Get<DataTable>(oCodes, "oDtRows").Select("APP_STAT_CODE = 'B'")[0]["SELECTED"] = true;
						Click(oCodes, "btnOK_Click");
					});
					// Both internal codes are ticked. The saved text joins them in one bracketed
					// OR, and the details get one row per code.
					Answering(() => Click(oDialog, "rpiButtonInternalStatusCode_ButtonClick"), oCodes => Tick(oCodes, "INTR_STAT_CODE", "CHK", "REV"));
					Get<TextBox>(oDialog, "txtRuleName").Text = "Issued for review";
					Get<NumericUpDown>(oDialog, "nuUpDownPercentage").Value = 40;
					Answering(() => Click(oDialog, "btnOK_Click"), oMessage => oMessage.DialogResult = DialogResult.OK);
					// The result is read inside the step, while the dialog object is still in
					// hand; the test asserts on it once the dialog has closed.
					eResult = oDialog.DialogResult;
				}));

				Assert.Equal(DialogResult.OK, eResult);
				DataTable oDtRule = Query("SELECT * FROM ORDER_RULE WHERE RULE_SET_ID = " + iSetId);
				Assert.Single(oDtRule.Rows);
				Assert.Equal("Issued for review", oDtRule.Rows[0]["RULE_DESCRIPTION"]);
				Assert.Equal(40m, Convert.ToDecimal(oDtRule.Rows[0]["COMPLETION_PERCENTAGE_RULE"]));
				Assert.Contains("APP_STAT_CODE", oDtRule.Rows[0]["RULE_TEXT_INTERNAL"].ToString());
				Assert.Contains("(INTR_STAT_CODE = 'CHK' OR INTR_STAT_CODE = 'REV')", oDtRule.Rows[0]["RULE_TEXT_INTERNAL"].ToString());
				// Details sorts by attribute id and then by value, so the two internal codes
				// appear next to each other under the same id.
				Assert.Equal("4:B 5:CHK 5:REV 6:2", Details(Convert.ToInt32(oDtRule.Rows[0]["RULE_ID"])));
				DataRow oDrShown = Grid(oForm).Select("RULE_ID = " + oDtRule.Rows[0]["RULE_ID"])[0];
				Assert.Equal("B", oDrShown["APP_STAT_CODE"]);
				Assert.Equal("2", oDrShown["USER_REV_NO"]);

				// Save and stay keeps the dialog open for the next rule; the window shows the saved one even when the dialog is then cancelled.
				Assert.Empty(Answering(() => Click(oForm, "btnAddRule_Click"), oDialog =>
				{
					Answering(() => Click(oDialog, "btnAddProperty_Click"), oProperties =>
					{
						Get<DataSet>(oProperties, "oDsRuleDetails").Tables[0].Select("ATTRIBUTE_FIELD_NAME = 'USER_REV_NO_VALUE'")[0]["ICHK"] = 1;
						Click(oProperties, "btnOK_Click");
					});
					// Only the revision property was ticked, so row 0 is its sole criterion row.
					Get<DataSet>(oDialog, "oDsTempData").Tables[0].Rows[0]["ATTRIBUTE_VALUE"] = "5";
					Get<TextBox>(oDialog, "txtRuleName").Text = "Second";
					// Save stores the rule and raises a message answered OK, but the dialog stays
					// open with its fields reset for another rule.
					Answering(() => Click(oDialog, "btnSave_Click"), oMessage => oMessage.DialogResult = DialogResult.OK);
					Assert.Equal(string.Empty, Get<TextBox>(oDialog, "txtRuleName").Text);
					Click(oDialog, "btnCancel_Click");
				}));
				Assert.Equal("Second", Grid(oForm).Select("RULE_SET_ID = " + iSetId + " AND USER_REV_NO = '5'")[0]["RULE_DESCRIPTION"]);
			}
		}

		/// <summary>
		/// Without edit mode the rule dialog opens with OK disabled. After edit, OK must rewrite
		/// the same details and rebuild the internal text.
		/// </summary>
		[Fact]
		public void OpenedRuleIsReadOnlyUntilEditAndOKKeepsItsCriteria()
		{
			int iId = NewOrder();
			// The detail arguments come in pairs of attribute id and value: three pairs here,
			// giving three detail rows.
			int iRuleId = InsertRule(iId, "Design", "Tender", 4, "B", 8, "1", 13, "3");
			using (frmOrder oForm = Open(iId))
			{
				Focus(oForm, "RULE_ID", iRuleId);
				bool bOKEnabled = true;
				Assert.Empty(Answering(() => Click(oForm, "grdRuleOfCredit_MouseDoubleClick"), oDialog =>
				{
					bOKEnabled = Get<Button>(oDialog, "btnOK").Enabled;
					// Closing the modal form without OK ends it as cancelled, so nothing is saved
					// by this first opening.
					oDialog.Close();
				}));
				Assert.False(bOKEnabled);

				Click(oForm, "btnEdit_Click");
				Focus(oForm, "RULE_ID", iRuleId);
				Assert.Empty(Answering(() => Click(oForm, "grdRuleOfCredit_MouseDoubleClick"), oDialog =>
				{
					Assert.Equal("Tender", Get<TextBox>(oDialog, "txtRuleName").Text);
					Answering(() => Click(oDialog, "btnOK_Click"), oMessage => oMessage.DialogResult = DialogResult.OK);
				}));
				Assert.Equal("4:B 8:1 13:3", Details(iRuleId));
				// InsertRule stores a fixed internal text on the revision value. Finding the
				// extended status here proves OK rebuilt the text from the detail rows.
				Assert.Contains("EXTENDED_STATUS = 3", Query("SELECT RULE_TEXT_INTERNAL FROM ORDER_RULE WHERE RULE_ID = " + iRuleId).Rows[0][0].ToString());
			}
		}

		/// <summary>
		/// Clear empties the dialog, but the rule must keep its identity. The check needs one rule
		/// with the same id, not a second row inserted.
		/// </summary>
		[Fact]
		public void ClearedRuleIsStillUpdatedNotAddedAgain()
		{
			int iId = NewOrder();
			int iRuleId = InsertRule(iId, "Design", "Tender", 6, "2");
			using (frmOrder oForm = Open(iId))
			{
				Click(oForm, "btnEdit_Click");
				Focus(oForm, "RULE_ID", iRuleId);
				Assert.Empty(Answering(() => Click(oForm, "btnRuleProperty_Click"), oDialog =>
				{
					Click(oDialog, "btnClear_Click");
					Get<TextBox>(oDialog, "txtRuleName").Text = "Renamed";
					// Row 0 of oDsTempData is expected to still exist after Clear, since the saved
					// details must end up as the one pair "6:3".
					Get<DataSet>(oDialog, "oDsTempData").Tables[0].Rows[0]["ATTRIBUTE_VALUE"] = "3";
					Get<NumericUpDown>(oDialog, "nuUpDownPercentage").Value = 50;
					Answering(() => Click(oDialog, "btnOK_Click"), oMessage => oMessage.DialogResult = DialogResult.OK);
				}));
				// The query joins through the set, so any rule added to the order's sets, not only
				// this one, would break the single-row check.
				DataTable oDtRules = Query("SELECT RULE_ID, RULE_DESCRIPTION, COMPLETION_PERCENTAGE_RULE FROM ORDER_RULE R INNER JOIN ORDER_RULE_SET_MSTR S ON S.RULE_SET_ID = R.RULE_SET_ID WHERE S.ORDER_ID = " + iId);
				Assert.Single(oDtRules.Rows);
				Assert.Equal(iRuleId, Convert.ToInt32(oDtRules.Rows[0]["RULE_ID"]));
				Assert.Equal("Renamed", oDtRules.Rows[0]["RULE_DESCRIPTION"]);
				Assert.Equal("6:3", Details(iRuleId));
				Assert.Equal("Renamed", Grid(oForm).Select("RULE_ID = " + iRuleId)[0]["RULE_DESCRIPTION"]);
			}
		}

		[Fact]
		public void RulesMoveWithinTheirSetAndRemoveTakesTheRuleOrTheWholeSet()
		{
			int iId = NewOrder();
			int iFirst = InsertRule(iId, "Design", "First", 6, "1");
			int iSecond = InsertRule(iId, "Design", "Second", 6, "2");
			int iTaskId = InsertTask(iId, "Drawing");
			// The task is linked to Design directly, so that removing the whole set can be seen to
			// clear the link.
			Exec("UPDATE WBS_DETAILS SET RULE_SET_ID = " + RuleSet(iId, "Design") + " WHERE TASK_ID = " + iTaskId);
			using (frmOrder oForm = Open(iId))
			{
				Focus(oForm, "RULE_ID", iSecond);
				// Up swaps the focused rule with the one above it. SL_NO order becomes Second then
				// First, and the focus stays on the moved rule.
				Click(oForm, "btnUp_Click");
				Assert.Equal("Second First", string.Join(" ", Query("SELECT RULE_DESCRIPTION FROM ORDER_RULE WHERE RULE_SET_ID = " + RuleSet(iId, "Design") + " ORDER BY SL_NO").Select().Select(o => o[0])));
				Assert.Equal(iSecond, Convert.ToInt32(Get<DevExpress.XtraGrid.Views.Grid.GridView>(oForm, "gvRuleSet").GetFocusedDataRow()["RULE_ID"]));
				Click(oForm, "btnUp_Click");
				// Second is already at the top when Up is clicked again. Whatever that does, the
				// Down that follows must leave it in position 2.
				Click(oForm, "btnDown_Click");
				Assert.Equal(2, Convert.ToInt32(Query("SELECT SL_NO FROM ORDER_RULE WHERE RULE_ID = " + iSecond).Rows[0][0]));

				Focus(oForm, "RULE_ID", iFirst);
				// Answering No keeps both rules. Yes then deletes the rule together with its
				// detail rows.
				Assert.Empty(Answering(() => Click(oForm, "btnRuleRemove_Click"), oMessage => oMessage.DialogResult = DialogResult.No));
				Assert.Equal(2, Query("SELECT RULE_ID FROM ORDER_RULE WHERE RULE_SET_ID = " + RuleSet(iId, "Design")).Rows.Count);
				Assert.Empty(Answering(() => Click(oForm, "btnRuleRemove_Click"), oMessage => oMessage.DialogResult = DialogResult.Yes));
				Assert.Empty(Query("SELECT RULE_ID FROM ORDER_RULE WHERE RULE_ID = " + iFirst).Rows);
				Assert.Equal(string.Empty, Details(iFirst));
				Assert.Single(Grid(oForm).Rows);

				// Handle -2 is the set's group row. Remove on a group row deletes the set and its
				// remaining rules and details, and clears the task's link.
				Get<DevExpress.XtraGrid.Views.Grid.GridView>(oForm, "gvRuleSet").FocusedRowHandle = -2;
				Assert.Empty(Answering(() => Click(oForm, "btnRuleRemove_Click"), oMessage => oMessage.DialogResult = DialogResult.Yes));
				Assert.Equal(0, RuleSet(iId, "Design"));
				Assert.Equal(string.Empty, Details(iSecond));
				Assert.Equal(DBNull.Value, TaskRuleSet(iTaskId));
				Assert.Empty(Grid(oForm).Rows);
			}
		}

		[Fact]
		public void RefreshWBSShowsItsOptionsAndGivesTheSetsToTheirTasksAgain()
		{
			int iId = NewOrder();
			InsertRule(iId, "Design", "Tender", 6, "1");
			int iDrawing = InsertTask(iId, "Drawing");
			int iReport = InsertTask(iId, "Report");
			using (frmOrder oForm = Open(iId))
			{
				// splitContainer6 is the panel of refresh options. It stays hidden until refresh
				// is asked for, and Cancel hides it again without touching any task.
				SplitContainer splitContainer6 = Get<SplitContainer>(oForm, "splitContainer6");
				Assert.False(splitContainer6.Visible);
				Click(oForm, "btnRefreshWBS_Click");
				Assert.True(splitContainer6.Visible);
				Click(oForm, "cmdCancelRefresh_Click");
				Assert.False(splitContainer6.Visible);
				Assert.Equal(DBNull.Value, TaskRuleSet(iDrawing));

				Click(oForm, "btnRefreshWBS_Click");
				// With criteria update ticked, refresh links tasks again by each set's criteria.
				// InsertRule's sets match only the task named Drawing, so Report stays unlinked.
				Get<CheckBox>(oForm, "chkUpdateCriteria").Checked = true;
				Assert.Empty(Answering(() => Click(oForm, "btnRefresh_Click"), oMessage => oMessage.DialogResult = DialogResult.OK));
				Assert.Equal(RuleSet(iId, "Design").ToString(), TaskRuleSet(iDrawing).ToString());
				Assert.Equal(DBNull.Value, TaskRuleSet(iReport));
				Assert.False(splitContainer6.Visible);
			}
		}

		[Fact]
		public void PercentagesAndDatesEditedInTheGridAreSavedWithinTheRangeOfTheirSet()
		{
			int iId = NewOrder();
			int iRuleId = InsertRule(iId, "Design", "Tender", 6, "1");
			int iQuantity = InsertRule(iId, "Quantities", "Metres", 6, "1");
			// These changes make Quantities a set whose percentage may go past 100, unlike Design.
			Exec("UPDATE ORDER_RULE_SET_MSTR SET RULE_SET_TYPE = 1, PROGRESS_VALUE_TYPE = 2 WHERE RULE_SET_ID = " + RuleSet(iId, "Quantities"));
			using (frmOrder oForm = Open(iId))
			{
				DataRow oDrRule = Grid(oForm).Select("RULE_ID = " + iRuleId)[0];
				oDrRule["COMPLETION_PERCENTAGE_RULE"] = 55m;
				oDrRule["PLAN_FINISH_DATE"] = new DateTime(2025, 3, 31, 23, 59, 0);
				// ValidateRow saves the edited grid row straight to ORDER_RULE, the date included.
				Click(oForm, "gvRuleSet_ValidateRow");
				DataRow oDrSaved = Query("SELECT COMPLETION_PERCENTAGE_RULE, PLAN_FINISH_DATE FROM ORDER_RULE WHERE RULE_ID = " + iRuleId).Rows[0];
				Assert.Equal(55m, Convert.ToDecimal(oDrSaved["COMPLETION_PERCENTAGE_RULE"]));
				Assert.Equal(new DateTime(2025, 3, 31, 23, 59, 0), Convert.ToDateTime(oDrSaved["PLAN_FINISH_DATE"]));

				oDrRule["COMPLETION_PERCENTAGE_RULE"] = 150m;
				// 150 is out of range for Design. Exactly one message must come up, and both the
				// table and the grid row must go back to the saved 55.
				Assert.Single(Answering(() => Click(oForm, "gvRuleSet_ValidateRow")));
				Assert.Equal(55m, Convert.ToDecimal(Query("SELECT COMPLETION_PERCENTAGE_RULE FROM ORDER_RULE WHERE RULE_ID = " + iRuleId).Rows[0][0]));
				Assert.Equal(55m, Convert.ToDecimal(oDrRule["COMPLETION_PERCENTAGE_RULE"]));

				// The same 150 on the Quantities rule raises no message, because its set allows
				// it.
				Grid(oForm).Select("RULE_ID = " + iQuantity)[0]["COMPLETION_PERCENTAGE_RULE"] = 150m;
				Click(oForm, "gvRuleSet_ValidateRow");
				Assert.Equal(150m, Convert.ToDecimal(Query("SELECT COMPLETION_PERCENTAGE_RULE FROM ORDER_RULE WHERE RULE_ID = " + iQuantity).Rows[0][0]));

				DevExpress.XtraGrid.Columns.GridColumn gcPlanFinshDate = Get<DevExpress.XtraGrid.Columns.GridColumn>(oForm, "gcPlanFinshDate");
				bool bShown = gcPlanFinshDate.Visible;
				// Scheduling flips the plan finish column and keeps the forecast column in step
				// with it.
				Click(oForm, "btnScheduling_Click");
				Assert.NotEqual(bShown, gcPlanFinshDate.Visible);
				Assert.Equal(gcPlanFinshDate.Visible, Get<DevExpress.XtraGrid.Columns.GridColumn>(oForm, "gcForeCastFinishDate").Visible);
			}
		}

		[Fact]
		public void RuleSetsAreImportedFromAnotherProject()
		{
			int iSource = NewOrder();
			InsertRule(iSource, "Design", "Tender", 6, "1");
			InsertRule(iSource, "Reports", "Issued", 4, "B");
			int iId = NewOrder();
			// The target order already has its own Design set, so the import meets a name clash.
			InsertRule(iId, "Design", "Own rule", 6, "2");
			string sSourceNo = Query("SELECT ORDER_NO FROM ORDER_MASTER WHERE ORDER_ID = " + iSource).Rows[0][0].ToString();
			using (frmOrder oForm = Open(iId))
			{
				Assert.Empty(Answering(() => Click(oForm, "btnImport_Click"), oDialog =>
				{
					// The project search returns the source order's number, and its two rules fill
					// the import grid.
					Answering(() => Click(oDialog, "btnSelectProject_Click"), oSearch => PickRow(oSearch, "ORDER_NO", sSourceNo));
					Assert.Equal(2, ((DataView)Get<DevExpress.XtraGrid.GridControl>(oDialog, "grdRuleOfCredit").DataSource).Count);
					// The first window after validation is the overlap dialog, answered OK, and a
					// confirmation message follows. The imported names must not repeat Design.
					Answering(() => Click(oDialog, "btnValidateImport_Click"), oOverlap => oOverlap.DialogResult = DialogResult.OK,
						oMessage => oMessage.DialogResult = DialogResult.OK);
				}));
				Assert.Equal("Design Reports", string.Join(" ", Query("SELECT RULE_SET_NAME FROM ORDER_RULE_SET_MSTR WHERE ORDER_ID = " + iId + " ORDER BY RULE_SET_NAME").Select().Select(o => o[0])));
				DataRow[] aoShown = Grid(oForm).Select("RULE_SET_NAME = 'Reports'");
				Assert.Equal("Issued", aoShown[0]["RULE_DESCRIPTION"]);
				Assert.Equal("B", aoShown[0]["APP_STAT_CODE"]);
			}
		}

		[Fact]
		public void TemplateWorkbookIsWrittenWithTheChosenProperties()
		{
			int iId = NewOrder();
			// A GUID in the name keeps parallel or repeated runs from sharing a file in the temp
			// folder.
			string sFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "PlanningTemplate-" + Guid.NewGuid().ToString("N") + ".xlsx");
			using (frmOrder oForm = Open(iId))
			{
				Assert.Empty(Answering(() => Click(oForm, "btnBulkCreate_Click"), oDialog =>
				{
					// Three windows come up in turn: the property picker, the save dialog given
					// the temp path, and a closing message that is just closed.
					Answering(() => Click(oDialog, "tsbGenTemplate_Click"), oProperties =>
					{
						Get<DataSet>(oProperties, "oDsRuleDetails").Tables[0].Select("ATTRIBUTE_FIELD_NAME = 'APP_STAT_CODE'")[0]["ICHK"] = 1;
						Click(oProperties, "btnOK_Click");
					}, oSave => ChooseFile(oSave, sFile), oDone => oDone.Close());
					oDialog.Close();
				}));
			}
			using (ClosedXML.Excel.XLWorkbook oWb = new ClosedXML.Excel.XLWorkbook(sFile))
			{
				// The workbook carries the order as a custom property, and the import later reads
				// it back.
				Assert.Equal("RULE_SET_" + iId, oWb.CustomProperties.First(o => o.Name == "ORDER_ID").Value.ToString());
				ClosedXML.Excel.IXLWorksheet oSheet = oWb.Worksheets.First();
				// The header row holds the fixed columns and then one caption for each property
				// ticked in the picker.
				Assert.Equal("Rule Set Name* Rule Name* Percentage Scheduled Finish Date Forecast Finish Date Approval status code",
					string.Join(" ", oSheet.Row(1).CellsUsed().Select(o => o.GetString())));
			}
			System.IO.File.Delete(sFile);
		}

		[Fact]
		public void RuleSetWorkbookIsCheckedFixedWithThePickerAndImported()
		{
			int iId = NewOrder();
			Exec("INSERT INTO ORDER_APP_STATUS_CODES (ORDER_ID, APP_STAT_CODE, DESCRIPTION, PERCENTAGE_APPROVAL) VALUES (" + iId + ", 'A', 'Approved', 100), (" + iId + ", 'B', 'Approved with comments', 75)");
			string sFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "RuleSets-" + Guid.NewGuid().ToString("N") + ".xlsx");
			// This workbook has the same sheet name and custom property as the written template.
			// One rule gives an approval code the order does not have.
			using (ClosedXML.Excel.XLWorkbook oWb = new ClosedXML.Excel.XLWorkbook())
			{
				ClosedXML.Excel.IXLWorksheet oSheet = oWb.Worksheets.Add("RULE_SET_" + iId);
				string[][] aasRows =
				{
					new[] { "Rule Set Name*", "Rule Name*", "Percentage", "Scheduled Finish Date", "Forecast Finish Date", "Approval Status Code" },
					new[] { "Design", "Commented", "40", "", "", "X" },
					new[] { "Design", "Approved", "100", "", "", "A" }
				};
				for (int iRow = 0; iRow < aasRows.Length; iRow++)
					for (int iCol = 0; iCol < aasRows[iRow].Length; iCol++)
						oSheet.Cell(iRow + 1, iCol + 1).Value = aasRows[iRow][iCol];
				oWb.CustomProperties.Add("ORDER_ID", "RULE_SET_" + iId);
				oWb.SaveAs(sFile);
			}
			using (frmOrder oForm = Open(iId))
			{
				Assert.Empty(Answering(() => Click(oForm, "btnBulkCreate_Click"), oDialog =>
				{
					Answering(() => Click(oDialog, "btnSelectProject_Click"), oOpen => ChooseFile(oOpen, sFile));
					DataTable oDtRules = Get<DataSet>(oDialog, "oDsExcelData").Tables[0];
					Assert.Equal(2, oDtRules.Rows.Count);
					// Loading the file checks each row, and the row with code X is flagged in
					// IS_ERROR.
					Assert.NotEqual(DBNull.Value, oDtRules.Select("RULE_DESCRIPTION = 'Commented'")[0]["IS_ERROR"]);
					// An error row stops the import with one failure message, and no set is saved.
					Assert.Equal(new[] { "Work Order: Failed to validate rule details." }, Answering(() => Click(oDialog, "btnValidateImport_Click")));
					Assert.Equal(0, RuleSet(iId, "Design"));

					DevExpress.XtraGrid.Views.Grid.GridView gvRuleSet = Get<DevExpress.XtraGrid.Views.Grid.GridView>(oDialog, "gvRuleSet");
					for (int iHandle = 0; iHandle < gvRuleSet.RowCount; iHandle++)
						if (gvRuleSet.GetDataRow(iHandle)["RULE_DESCRIPTION"].ToString() == "Commented")
							gvRuleSet.FocusedRowHandle = iHandle;
					// The cell's editor opens (F2), and its button is pressed.
					gvRuleSet.FocusedColumn = gvRuleSet.Columns["APP_STAT_CODE"];
					// The grid control's protected OnKeyDown is invoked through reflection with
					// F2, to open the in-place editor on the focused cell so that its button
					// handler has an editor to act on.
					typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(gvRuleSet.GridControl, new object[] { new KeyEventArgs(Keys.F2) });
					Assert.Empty(Answering(() => Click(oDialog, "rpiAppStatCode_Click"), oCodes =>
					{
						DataTable oDtCodes = Get<DataTable>(oCodes, "oDtRows");
						foreach (DataRow oDr in oDtCodes.Rows)
							oDr["SELECTED"] = oDr["APP_STAT_CODE"].ToString() == "B";
						Click(oCodes, "btnOK_Click");
					}));
					Assert.Equal("B", Get<DataSet>(oDialog, "oDsExcelData").Tables[0].Select("RULE_DESCRIPTION = 'Commented'")[0]["APP_STAT_CODE"]);
					// A picker cancelled on the other rule keeps its code.
					for (int iHandle = 0; iHandle < gvRuleSet.RowCount; iHandle++)
						if (gvRuleSet.GetDataRow(iHandle)["RULE_DESCRIPTION"].ToString() == "Approved")
							gvRuleSet.FocusedRowHandle = iHandle;
					typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(gvRuleSet.GridControl, new object[] { new KeyEventArgs(Keys.F2) });
					// A cancelled picker must leave the cell's code as it was.
					Assert.Empty(Answering(() => Click(oDialog, "rpiAppStatCode_Click"), oCodes => oCodes.DialogResult = DialogResult.Cancel));
					Assert.Equal("A", Get<DataSet>(oDialog, "oDsExcelData").Tables[0].Select("RULE_DESCRIPTION = 'Approved'")[0]["APP_STAT_CODE"]);
					// With no error row left, validation saves both rules in file order, numbered
					// by SL_NO.
					Assert.Empty(Answering(() => Click(oDialog, "btnValidateImport_Click"), oMessage => oMessage.DialogResult = DialogResult.OK));
				}));
				int iSetId = RuleSet(iId, "Design");
				DataTable oDtSaved = Query("SELECT RULE_ID, RULE_DESCRIPTION, COMPLETION_PERCENTAGE_RULE FROM ORDER_RULE WHERE RULE_SET_ID = " + iSetId + " ORDER BY SL_NO");
				Assert.Equal("Commented Approved", string.Join(" ", oDtSaved.Select().Select(o => o["RULE_DESCRIPTION"])));
				Assert.Equal(40m, Convert.ToDecimal(oDtSaved.Rows[0]["COMPLETION_PERCENTAGE_RULE"]));
				Assert.Equal("4:B", Details(Convert.ToInt32(oDtSaved.Rows[0]["RULE_ID"])));
				Assert.Equal("4:A", Details(Convert.ToInt32(oDtSaved.Rows[1]["RULE_ID"])));
				Assert.Equal(2, Grid(oForm).Select("RULE_SET_ID = " + iSetId).Length);
			}
			System.IO.File.Delete(sFile);
		}

		[Fact]
		public void ApprovalCodesAreImportedUpdatedAndResetToTheMaster()
		{
			int iId = NewOrder();
			// The test opens the approval-code tab. Update stays disabled until the order has
			// codes.
			using (frmOrder oForm = Open(iId, "tpAM"))
			{
				Assert.False(Get<Button>(oForm, "btnUpdate").Enabled);
				// The order's codes are taken from the master list by ticking A and B.
				Assert.Empty(Answering(() => Click(oForm, "btnAppImport_Click"), oCodes => Tick(oCodes, "APP_STAT_CODE", "A", "B")));
				DataTable oDtShown = (DataTable)Get<DevExpress.XtraGrid.GridControl>(oForm, "grdAppStatusCode").DataSource;
				Assert.Equal("A B", string.Join(" ", oDtShown.Select().Select(o => o["APP_STAT_CODE"])));
				Assert.True(Get<Button>(oForm, "btnUpdate").Enabled);

				DevExpress.XtraGrid.Views.Grid.GridView gvAppStatusCode = Get<DevExpress.XtraGrid.Views.Grid.GridView>(oForm, "gvAppStatusCode");
				// Update toggles the grid: the first click makes it editable, and the second saves
				// the edits and locks it again.
				Click(oForm, "btnUpdate_Click");
				Assert.True(gvAppStatusCode.OptionsBehavior.Editable);
				DataRow oDrB = oDtShown.Select("APP_STAT_CODE = 'B'")[0];
				oDrB["CLIENT_CODE"] = "CB";
				oDrB["PERCENTAGE_APPROVAL"] = 80m;
				Assert.Empty(Answering(() => Click(oForm, "btnUpdate_Click")));
				Assert.False(gvAppStatusCode.OptionsBehavior.Editable);
				Assert.Equal("CB 80", Code(iId, "B"));
				// Code joins the client code and the percentage with a space, so an empty client
				// code leaves a leading space.
				Assert.Equal(" 100", Code(iId, "A"));

				// The grid is read again after saving, since its DataSource may have been
				// replaced.
				oDtShown = (DataTable)Get<DevExpress.XtraGrid.GridControl>(oForm, "grdAppStatusCode").DataSource;
				Assert.Equal("CB", oDtShown.Select("APP_STAT_CODE = 'B'")[0]["CLIENT_CODE"]);
				for (int iHandle = 0; iHandle < gvAppStatusCode.RowCount; iHandle++)
					if (gvAppStatusCode.GetDataRow(iHandle)["APP_STAT_CODE"].ToString() == "B")
						gvAppStatusCode.FocusedRowHandle = iHandle;
				// Reset takes the focused code back to its master values: B returns to 75 with no
				// client code.
				Assert.Empty(Answering(() => Click(oForm, "btnResetApprCode_Click")));
				Assert.Equal(" 75", Code(iId, "B"));
			}
		}

		[Fact]
		public void InternalStatusCodesAreImportedEditedAndRestoredFromTheMaster()
		{
			int iId = NewOrder();
			using (frmOrder oForm = Open(iId, "tpISCMapping"))
			{
				Assert.Empty(Answering(() => Click(oForm, "btnImpISC_Click"), oCodes => Tick(oCodes, "INTR_STAT_CODE", "CHK", "REV")));
				DataTable oDtShown = (DataTable)Get<DevExpress.XtraGrid.GridControl>(oForm, "gcISCMapping").DataSource;
				Assert.Equal("CHK REV", string.Join(" ", oDtShown.Select().Select(o => o["INT_STATUS_CODE"])));

				// The edit button toggles in the same way: the first click starts editing, and the
				// second saves.
				Click(oForm, "btnISCEdit_Click_1");
				oDtShown.Select("INT_STATUS_CODE = 'REV'")[0]["INT_STATUS_DESC"] = "Reviewed by the client";
				Assert.Empty(Answering(() => Click(oForm, "btnISCEdit_Click_1")));
				Assert.Equal("Reviewed by the client", InternalCode(iId, "REV"));
				Assert.Equal("Checked", InternalCode(iId, "CHK"));

				DevExpress.XtraGrid.Views.Grid.GridView gvISCMApping = Get<DevExpress.XtraGrid.Views.Grid.GridView>(oForm, "gvISCMApping");
				for (int iHandle = 0; iHandle < gvISCMApping.RowCount; iHandle++)
					if (gvISCMApping.GetDataRow(iHandle)["INT_STATUS_CODE"].ToString() == "REV")
						gvISCMApping.FocusedRowHandle = iHandle;
				// Restore brings the focused code's master description back, both in the table and
				// in the grid.
				Assert.Empty(Answering(() => Click(oForm, "btnISCRestore_Click_1")));
				Assert.Equal("Reviewed", InternalCode(iId, "REV"));
				Assert.Equal("Reviewed", ((DataTable)Get<DevExpress.XtraGrid.GridControl>(oForm, "gcISCMapping").DataSource).Select("INT_STATUS_CODE = 'REV'")[0]["INT_STATUS_DESC"]);
			}
		}

		#region Helpers
		/// <summary>A rule (last of its set, which is made when missing) and its details (pairs of attribute id and value), as saved before; returns its id.</summary>
		private static int InsertRule(int iId, string sSet, string sRule, params object[] aoDetails)
		{
			// The set, when created, gets criteria matching only the task named Drawing, in both
			// its stored and its shown form.
			int iSetId = RuleSet(iId, sSet);
			if (iSetId == 0)
			{
				Exec("INSERT INTO ORDER_RULE_SET_MSTR (ORDER_ID, RULE_SET_NAME, TASK_LINK_CRITERIA, TASK_LINK_CRITERIA_DISPLAY) VALUES (" + iId + ", '" + sSet + "', "
					+ "'WD.TASK_NAME = ''Drawing''', '[WD.TASK_NAME] = ''Drawing''')");
				iSetId = RuleSet(iId, sSet);
			}
			// SL_NO is the set's rule count plus one, so each new rule goes last. The internal
			// text and the 20 percent are the same for every rule, whatever its details.
			Exec("INSERT INTO ORDER_RULE (RULE_SET_ID, SL_NO, RULE_DESCRIPTION, RULE_TEXT_INTERNAL, COMPLETION_PERCENTAGE_RULE) SELECT " + iSetId + ", COUNT(*) + 1, '" + sRule
				+ "', 'USER_REV_NO_VALUE = ''1''', 20 FROM ORDER_RULE WHERE RULE_SET_ID = " + iSetId);
			// This relies on the newest rule having the highest id.
			int iRuleId = Convert.ToInt32(Query("SELECT MAX(RULE_ID) FROM ORDER_RULE").Rows[0][0]);
			// aoDetails is read in pairs of id and value. An odd count throws
			// IndexOutOfRangeException on the last pair.
			for (int i = 0; i < aoDetails.Length; i += 2)
				Exec("INSERT INTO ORDER_RULE_DTLS (RULE_ID, ATTRIBUTE_ID, ATTRIBUTE_VALUE) VALUES (" + iRuleId + ", " + aoDetails[i] + ", '" + aoDetails[i + 1] + "')");
			return iRuleId;
		}

		private static int RuleSet(int iId, string sSet)
		{
			DataTable oDt = Query("SELECT RULE_SET_ID FROM ORDER_RULE_SET_MSTR WHERE ORDER_ID = " + iId + " AND RULE_SET_NAME = '" + sSet + "'");
			// Returns 0 when the set is absent; the tests use this to check for deletion.
			return oDt.Rows.Count == 0 ? 0 : Convert.ToInt32(oDt.Rows[0][0]);
		}

		/// <summary>A task of the order's work breakdown; returns its id.</summary>
		private static int InsertTask(int iId, string sName)
		{
			// The order gets one WBS header, made on its first task, and every task joins it.
			if (Query("SELECT WBS_ID FROM WBS_HEADER WHERE ORDER_ID = " + iId).Rows.Count == 0)
				Exec("INSERT INTO WBS_HEADER (WBS_NAME, ORDER_ID) VALUES ('WBS', " + iId + ")");
			Exec("INSERT INTO WBS_DETAILS (WBS_ID, TASK_NAME) SELECT WBS_ID, '" + sName + "' FROM WBS_HEADER WHERE ORDER_ID = " + iId);
			return Convert.ToInt32(Query("SELECT MAX(TASK_ID) FROM WBS_DETAILS").Rows[0][0]);
		}

		private static object TaskRuleSet(int iTaskId)
		{
			// Returns the raw value, so that an unlinked task compares equal to DBNull.Value.
			return Query("SELECT RULE_SET_ID FROM WBS_DETAILS WHERE TASK_ID = " + iTaskId).Rows[0][0];
		}

		private static string Details(int iRuleId)
		{
			// Gives "id:value" pairs sorted by id and then value, or an empty string when the rule
			// has no details.
			return string.Join(" ", Query("SELECT ATTRIBUTE_ID, ATTRIBUTE_VALUE FROM ORDER_RULE_DTLS WHERE RULE_ID = " + iRuleId + " ORDER BY ATTRIBUTE_ID, ATTRIBUTE_VALUE").Select().Select(o => o[0] + ":" + o[1]));
		}

		/// <summary>A new saved order; returns its id.</summary>
		private static int NewOrder()
		{
			return Insert(NewNumber("P"));
		}

		/// <summary>The main window as the start opens it, on the order (looked up by its number), with a tab shown.</summary>
		private static frmOrder Open(int iId, string sTab = "tpPlanningTemplate")
		{
			// One connection for the window and the checks, as the program has one (the pool is shared by all tests).
			Tools oTools = oDb;
			// The constructor takes the connection by ref.
			frmOrder oForm = new frmOrder(ref oTools);
			oForm.Show();
			// This pumps the messages queued by Show before the order number is typed.
			Application.DoEvents();
			Get<TextBox>(oForm, "txtOrderNo").Text = Query("SELECT ORDER_NO FROM ORDER_MASTER WHERE ORDER_ID = " + iId).Rows[0][0].ToString();
			// Enter loads the order, and no message may come up while it does.
			Assert.Empty(Answering(() => Click(oForm, "txtOrderNo_KeyDown", new KeyEventArgs(Keys.Enter))));
			Select(Get<TabControl>(oForm, "tcWO"), sTab);
			return oForm;
		}

		/// <summary>Adds a rule set with no criteria through the window; returns its id, focused.</summary>
		private static int AddRuleSet(frmOrder oForm, int iId, string sName)
		{
			// Only the name is filled in, and the confirmation after OK is answered.
			Assert.Empty(Answering(() => Click(oForm, "btnAddRuleSet_Click"), oDialog =>
			{
				Get<TextBox>(oDialog, "txtRuleSet").Text = sName;
				Click(oDialog, "btnOK_Click");
			}, oMessage => oMessage.DialogResult = DialogResult.OK));
			int iSetId = Convert.ToInt32(Query("SELECT RULE_SET_ID FROM ORDER_RULE_SET_MSTR WHERE ORDER_ID = " + iId + " AND RULE_SET_NAME = '" + sName + "'").Rows[0][0]);
			Focus(oForm, "RULE_SET_ID", iSetId);
			return iSetId;
		}

		/// <summary>Focuses the first grid row whose column holds the value.</summary>
		private static void Focus(frmOrder oForm, string sColumn, object oValue)
		{
			// Only data rows are searched, with handles from 0 up. Group rows are never matched,
			// and the test fails when nothing holds the value.
			DevExpress.XtraGrid.Views.Grid.GridView gvRuleSet = Get<DevExpress.XtraGrid.Views.Grid.GridView>(oForm, "gvRuleSet");
			for (int iHandle = 0; iHandle < gvRuleSet.RowCount; iHandle++)
				if (gvRuleSet.GetDataRow(iHandle)[sColumn].ToString() == oValue.ToString())
				{
					gvRuleSet.FocusedRowHandle = iHandle;
					return;
				}
			Assert.Fail("No row has " + sColumn + " = " + oValue);
		}

		/// <summary>Ticks exactly the rows of the code dialog whose column holds one of the codes, and confirms.</summary>
		private static void Tick(Form oCodes, string sColumn, params string[] asCodes)
		{
			foreach (DataRow oDr in Get<DataTable>(oCodes, "oDtRows").Rows)
				oDr["SELECTED"] = asCodes.Contains(oDr[sColumn].ToString());
			Click(oCodes, "btnOK_Click");
		}

		private static string Code(int iId, string sCode)
		{
			DataRow oDr = Query("SELECT CLIENT_CODE, PERCENTAGE_APPROVAL FROM ORDER_APP_STATUS_CODES WHERE ORDER_ID = " + iId + " AND APP_STAT_CODE = '" + sCode + "'").Rows[0];
			// Percentages are shown with no decimals, so 75.00 becomes "75".
			return oDr[0] + " " + Convert.ToDecimal(oDr[1]).ToString("0");
		}

		private static string InternalCode(int iId, string sCode)
		{
			return Query("SELECT INT_STATUS_DESC FROM ORDER_INT_STATUS_CODES WHERE ORDER_ID = " + iId + " AND INT_STATUS_CODE = '" + sCode + "'").Rows[0][0].ToString();
		}

		private static DataTable Grid(frmOrder oForm)
		{
			// The grid's DataTable is returned itself, so tests edit its rows in place before
			// calling ValidateRow.
			return (DataTable)Get<DevExpress.XtraGrid.GridControl>(oForm, "grdRuleOfCredit").DataSource;
		}

		/// <summary>
		/// Runs the action; each modal window it opens on this thread is handed to the next step. A window with
		/// no step left (an unexpected message) is closed and returned with its text.
		/// </summary>
		private static List<string> Answering(Action oAction, params Action<Form>[] aoSteps)
		{
			List<string> lstUnexpected = new List<string>();
			Queue<Action<Form>> oSteps = new Queue<Action<Form>>(aoSteps);
			// Windows open before the action, such as the main window and outer dialogs, are
			// marked as seen and never answered here.
			HashSet<Form> oSeen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
			Exception oFailure = null;
			// The pre-increment gives this call its depth. Ticks from outer calls compare unequal
			// and return.
			int iMine = ++iAnswering;
			using (Timer oTimer = new Timer { Interval = 50 })
			{
				// A WinForms timer ticks on the UI thread, and a modal dialog's message loop keeps
				// it ticking while ShowDialog blocks the action.
				oTimer.Tick += (oSender, e) =>
				{
					// Only the innermost answering (a step's own) handles the windows.
					if (iMine != iAnswering)
						return;
					foreach (Form oOpen in Application.OpenForms)
					{
						// A window is taken only if it is a modal dialog on this thread, already
						// visible and not seen before.
						if (!oOpen.Modal || oOpen.InvokeRequired || !oOpen.Visible || oSeen.Contains(oOpen))
							continue;
						oSeen.Add(oOpen);
						if (oSteps.Count > 0)
						{
							// Run after this tick, so that the timer goes on answering the windows the step opens.
							Action<Form> oStep = oSteps.Dequeue();
							Form oWindow = oOpen;
							// BeginInvoke lets the tick return first. A step that opens its own
							// dialog would otherwise block inside the tick.
							oOpen.BeginInvoke((Action)(() =>
							{
								try { oStep(oWindow); }
								catch (Exception ex)
								{
									// A failed step closes its window; the failure is raised once the action returns.
									oFailure = oFailure ?? ex;
									// Cancelling closes the modal window, so the action can return
									// and the failure can be thrown.
									oWindow.DialogResult = DialogResult.Cancel;
								}
							}));
						}
						else
						{
							lstUnexpected.Add(oOpen.Text + ": " + Texts(oOpen));
							// A cancelled message box closes, and its text is kept for the
							// caller's check.
							oOpen.DialogResult = DialogResult.Cancel;
						}
						// One window is handled per tick, since a step may change the open forms.
						break;
					}
				};
				oTimer.Start();
				try { oAction(); }
				finally { iAnswering--; }
				oTimer.Stop();
			}
			if (oFailure != null)
				throw new Exception("A step failed", oFailure);
			// Every queued step must have found a window; a step left over fails the test.
			Assert.Empty(oSteps);
			return lstUnexpected;
		}

		/// <summary>
		/// The nesting depth of Answering calls. It is shared by every call and read by each timer
		/// tick.
		/// </summary>
		private static int iAnswering;

		/// <summary>What a window says: its labels, or a message box's text.</summary>
		private static string Texts(Control oControl)
		{
			// The message text is read from the private msgbox_text field, when the type has one.
			// Label texts are then gathered through the child controls recursively.
			FieldInfo oMessage = oControl.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
			string sText = oMessage == null ? string.Empty : (string)oMessage.GetValue(oControl);
			foreach (Control oChild in oControl.Controls)
				sText += (oChild is Label ? oChild.Text + " " : string.Empty) + Texts(oChild);
			return sText;
		}
		#endregion Helpers
	}
}
