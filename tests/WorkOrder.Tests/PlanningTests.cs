using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Shared;
using Xunit;

namespace WorkOrder.Tests
{
	/// <summary>
	/// The planning template (rule sets, rules, template import, refresh) and the status-code tabs, driven from
	/// the main window as the start opens it on a saved order: the handlers run as the clicks would, and the
	/// dialogs they open are answered as they come up.
	/// </summary>
	public class PlanningTests
	{
		[Fact]
		public void RuleSetIsAddedAsACopyThenOpenedAndAppliedToTheTasks()
		{
			int iId = NewOrder();
			int iRuleId = InsertRule(iId, "Design", "Tender", 6, "1");
			int iDrawing = InsertTask(iId, "Drawing");
			int iReport = InsertTask(iId, "Report");
			using (frmOrder oForm = Open(iId))
			{
				Assert.Empty(Answering(() => Click(oForm, "btnAddRuleSet_Click"), oDialog =>
				{
					Get<TextBox>(oDialog, "txtRuleSet").Text = "Reports";
					Get<RadioButton>(oDialog, "rdbQuantity").Checked = true;
					Get<ComboBox>(oDialog, "cboCopyFrom").SelectedValue = RuleSet(iId, "Design");
					Get<DevExpress.XtraEditors.FilterControl>(oDialog, "fltrRule").FilterString = "[WD.TASK_NAME] = 'Report'";
					Click(oDialog, "btnOK_Click");
				}, oMessage => oMessage.DialogResult = DialogResult.OK));

				DataRow oDrSet = Query("SELECT * FROM ORDER_RULE_SET_MSTR WHERE ORDER_ID = " + iId + " AND RULE_SET_NAME = 'Reports'").Rows[0];
				Assert.Equal(2, Convert.ToInt32(oDrSet["PROGRESS_VALUE_TYPE"]));
				Assert.Contains("'Report'", oDrSet["TASK_LINK_CRITERIA"].ToString());
				DataTable oDtCopied = Query("SELECT RULE_ID, RULE_DESCRIPTION FROM ORDER_RULE WHERE RULE_SET_ID = " + oDrSet["RULE_SET_ID"]);
				Assert.Equal("Tender", oDtCopied.Rows[0]["RULE_DESCRIPTION"]);
				Assert.Equal("6:1", Details(Convert.ToInt32(oDtCopied.Rows[0]["RULE_ID"])));
				Assert.Equal(2, Grid(oForm).Select("RULE_SET_CAPTION IN ('Design', 'Reports')").Length);

				Click(oForm, "btnEdit_Click");
				Focus(oForm, "RULE_SET_ID", oDrSet["RULE_SET_ID"]);
				DevExpress.XtraGrid.Views.Grid.GridView gvRuleSet = Get<DevExpress.XtraGrid.Views.Grid.GridView>(oForm, "gvRuleSet");
				gvRuleSet.FocusedRowHandle = -2 - Enumerable.Range(0, 2).First(i => gvRuleSet.GetDataRow(gvRuleSet.GetChildRowHandle(-2 - i, 0))["RULE_SET_NAME"].ToString() == "Reports");
				Assert.Empty(Answering(() => Click(oForm, "grdRuleOfCredit_MouseDoubleClick"), oDialog =>
				{
					Assert.Equal("Reports", Get<TextBox>(oDialog, "txtRuleSet").Text);
					Assert.True(Get<RadioButton>(oDialog, "rdbQuantity").Checked);
					Click(oDialog, "btnnApply_Click");
				}, oMessage => oMessage.DialogResult = DialogResult.OK));
				Assert.Equal(DBNull.Value, TaskRuleSet(iDrawing));
				Assert.Equal(oDrSet["RULE_SET_ID"].ToString(), TaskRuleSet(iReport).ToString());
			}
		}

		[Fact]
		public void AddedRuleIsSavedWithItsCriteriaAndOKReturnsOK()
		{
			int iId = NewOrder();
			using (frmOrder oForm = Open(iId))
			{
				Exec("INSERT INTO ORDER_APP_STATUS_CODES (ORDER_ID, APP_STAT_CODE, DESCRIPTION, PERCENTAGE_APPROVAL) VALUES (" + iId + ", 'B', 'Approved with comments', 75)");
				int iSetId = AddRuleSet(oForm, iId, "Design");
				DialogResult eResult = DialogResult.None;
				Assert.Empty(Answering(() => Click(oForm, "btnAddRule_Click"), oDialog =>
				{
					Answering(() => Click(oDialog, "btnAddProperty_Click"), oProperties =>
					{
						foreach (DataRow oDr in Get<DataSet>(oProperties, "oDsRuleDetails").Tables[0].Select("ATTRIBUTE_FIELD_NAME IN ('APP_STAT_CODE', 'USER_REV_NO_VALUE')"))
							oDr["ICHK"] = 1;
						Click(oProperties, "btnOK_Click");
					});
					DataTable oDtCriteria = Get<DataSet>(oDialog, "oDsTempData").Tables[0];
					oDtCriteria.Select("ATTRIBUTE_FIELD_NAME = 'USER_REV_NO_VALUE'")[0]["ATTRIBUTE_VALUE"] = "2";
					Answering(() => Click(oDialog, "rpiApprovalStatusCode_ButtonClick"), oCodes =>
					{
						Get<DataTable>(oCodes, "oDtRows").Select("APP_STAT_CODE = 'B'")[0]["SELECTED"] = true;
						Click(oCodes, "btnOK_Click");
					});
					Get<TextBox>(oDialog, "txtRuleName").Text = "Issued for review";
					Get<NumericUpDown>(oDialog, "nuUpDownPercentage").Value = 40;
					Answering(() => Click(oDialog, "btnOK_Click"), oMessage => oMessage.DialogResult = DialogResult.OK);
					eResult = oDialog.DialogResult;
				}));

				Assert.Equal(DialogResult.OK, eResult);
				DataTable oDtRule = Query("SELECT * FROM ORDER_RULE WHERE RULE_SET_ID = " + iSetId);
				Assert.Single(oDtRule.Rows);
				Assert.Equal("Issued for review", oDtRule.Rows[0]["RULE_DESCRIPTION"]);
				Assert.Equal(40m, Convert.ToDecimal(oDtRule.Rows[0]["COMPLETION_PERCENTAGE_RULE"]));
				Assert.Contains("APP_STAT_CODE", oDtRule.Rows[0]["RULE_TEXT_INTERNAL"].ToString());
				DataTable oDtDetails = Query("SELECT ATTRIBUTE_ID, ATTRIBUTE_VALUE FROM ORDER_RULE_DTLS WHERE RULE_ID = " + oDtRule.Rows[0]["RULE_ID"] + " ORDER BY ATTRIBUTE_ID");
				Assert.Equal("4:B 6:2", string.Join(" ", oDtDetails.Select().Select(o => o[0] + ":" + o[1])));
				DataRow oDrShown = Grid(oForm).Select("RULE_ID = " + oDtRule.Rows[0]["RULE_ID"])[0];
				Assert.Equal("B", oDrShown["APP_STAT_CODE"]);
				Assert.Equal("2", oDrShown["USER_REV_NO"]);
			}
		}

		[Fact]
		public void OpenedRuleIsReadOnlyUntilEditAndOKKeepsItsCriteria()
		{
			int iId = NewOrder();
			int iRuleId = InsertRule(iId, "Design", "Tender", 4, "B", 8, "1", 13, "3");
			using (frmOrder oForm = Open(iId))
			{
				Focus(oForm, "RULE_ID", iRuleId);
				bool bOKEnabled = true;
				Assert.Empty(Answering(() => Click(oForm, "grdRuleOfCredit_MouseDoubleClick"), oDialog =>
				{
					bOKEnabled = Get<Button>(oDialog, "btnOK").Enabled;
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
				Assert.Contains("EXTENDED_STATUS = 3", Query("SELECT RULE_TEXT_INTERNAL FROM ORDER_RULE WHERE RULE_ID = " + iRuleId).Rows[0][0].ToString());
			}
		}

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
					Get<DataSet>(oDialog, "oDsTempData").Tables[0].Rows[0]["ATTRIBUTE_VALUE"] = "3";
					Get<NumericUpDown>(oDialog, "nuUpDownPercentage").Value = 50;
					Answering(() => Click(oDialog, "btnOK_Click"), oMessage => oMessage.DialogResult = DialogResult.OK);
				}));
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
			Exec("UPDATE WBS_DETAILS SET RULE_SET_ID = " + RuleSet(iId, "Design") + " WHERE TASK_ID = " + iTaskId);
			using (frmOrder oForm = Open(iId))
			{
				Focus(oForm, "RULE_ID", iSecond);
				Click(oForm, "btnUp_Click");
				Assert.Equal("Second First", string.Join(" ", Query("SELECT RULE_DESCRIPTION FROM ORDER_RULE WHERE RULE_SET_ID = " + RuleSet(iId, "Design") + " ORDER BY SL_NO").Select().Select(o => o[0])));
				Assert.Equal(iSecond, Convert.ToInt32(Get<DevExpress.XtraGrid.Views.Grid.GridView>(oForm, "gvRuleSet").GetFocusedDataRow()["RULE_ID"]));
				Click(oForm, "btnUp_Click");
				Click(oForm, "btnDown_Click");
				Assert.Equal(2, Convert.ToInt32(Query("SELECT SL_NO FROM ORDER_RULE WHERE RULE_ID = " + iSecond).Rows[0][0]));

				Focus(oForm, "RULE_ID", iFirst);
				Assert.Empty(Answering(() => Click(oForm, "btnRuleRemove_Click"), oMessage => oMessage.DialogResult = DialogResult.No));
				Assert.Equal(2, Query("SELECT RULE_ID FROM ORDER_RULE WHERE RULE_SET_ID = " + RuleSet(iId, "Design")).Rows.Count);
				Assert.Empty(Answering(() => Click(oForm, "btnRuleRemove_Click"), oMessage => oMessage.DialogResult = DialogResult.Yes));
				Assert.Empty(Query("SELECT RULE_ID FROM ORDER_RULE WHERE RULE_ID = " + iFirst).Rows);
				Assert.Equal(string.Empty, Details(iFirst));
				Assert.Single(Grid(oForm).Rows);

				Get<DevExpress.XtraGrid.Views.Grid.GridView>(oForm, "gvRuleSet").FocusedRowHandle = -2;
				Assert.Empty(Answering(() => Click(oForm, "btnRuleRemove_Click"), oMessage => oMessage.DialogResult = DialogResult.Yes));
				Assert.Equal(0, RuleSet(iId, "Design"));
				Assert.Equal(string.Empty, Details(iSecond));
				Assert.Equal(DBNull.Value, TaskRuleSet(iTaskId));
				Assert.Empty(Grid(oForm).Rows);
			}
		}

		#region Helpers
		/// <summary>A rule (last of its set, which is made when missing) and its details (pairs of attribute id and value), as saved before; returns its id.</summary>
		private static int InsertRule(int iId, string sSet, string sRule, params object[] aoDetails)
		{
			int iSetId = RuleSet(iId, sSet);
			if (iSetId == 0)
			{
				Exec("INSERT INTO ORDER_RULE_SET_MSTR (ORDER_ID, RULE_SET_NAME, TASK_LINK_CRITERIA, TASK_LINK_CRITERIA_DISPLAY) VALUES (" + iId + ", '" + sSet + "', "
					+ "'WD.TASK_NAME = ''Drawing''', '[WD.TASK_NAME] = ''Drawing''')");
				iSetId = RuleSet(iId, sSet);
			}
			Exec("INSERT INTO ORDER_RULE (RULE_SET_ID, SL_NO, RULE_DESCRIPTION, RULE_TEXT_INTERNAL, COMPLETION_PERCENTAGE_RULE) SELECT " + iSetId + ", COUNT(*) + 1, '" + sRule
				+ "', 'USER_REV_NO_VALUE = ''1''', 20 FROM ORDER_RULE WHERE RULE_SET_ID = " + iSetId);
			int iRuleId = Convert.ToInt32(Query("SELECT MAX(RULE_ID) FROM ORDER_RULE").Rows[0][0]);
			for (int i = 0; i < aoDetails.Length; i += 2)
				Exec("INSERT INTO ORDER_RULE_DTLS (RULE_ID, ATTRIBUTE_ID, ATTRIBUTE_VALUE) VALUES (" + iRuleId + ", " + aoDetails[i] + ", '" + aoDetails[i + 1] + "')");
			return iRuleId;
		}

		private static int RuleSet(int iId, string sSet)
		{
			DataTable oDt = Query("SELECT RULE_SET_ID FROM ORDER_RULE_SET_MSTR WHERE ORDER_ID = " + iId + " AND RULE_SET_NAME = '" + sSet + "'");
			return oDt.Rows.Count == 0 ? 0 : Convert.ToInt32(oDt.Rows[0][0]);
		}

		/// <summary>A task of the order's work breakdown; returns its id.</summary>
		private static int InsertTask(int iId, string sName)
		{
			if (Query("SELECT WBS_ID FROM WBS_HEADER WHERE ORDER_ID = " + iId).Rows.Count == 0)
				Exec("INSERT INTO WBS_HEADER (WBS_NAME, ORDER_ID) VALUES ('WBS', " + iId + ")");
			Exec("INSERT INTO WBS_DETAILS (WBS_ID, TASK_NAME) SELECT WBS_ID, '" + sName + "' FROM WBS_HEADER WHERE ORDER_ID = " + iId);
			return Convert.ToInt32(Query("SELECT MAX(TASK_ID) FROM WBS_DETAILS").Rows[0][0]);
		}

		private static object TaskRuleSet(int iTaskId)
		{
			return Query("SELECT RULE_SET_ID FROM WBS_DETAILS WHERE TASK_ID = " + iTaskId).Rows[0][0];
		}

		private static string Details(int iRuleId)
		{
			return string.Join(" ", Query("SELECT ATTRIBUTE_ID, ATTRIBUTE_VALUE FROM ORDER_RULE_DTLS WHERE RULE_ID = " + iRuleId + " ORDER BY ATTRIBUTE_ID").Select().Select(o => o[0] + ":" + o[1]));
		}

		/// <summary>A new saved order; returns its id.</summary>
		private static int NewOrder()
		{
			string sNo = "P-" + Guid.NewGuid().ToString("N").Substring(0, 10).ToUpper();
			Exec("INSERT INTO ORDER_MASTER (ORDER_NO, ORDER_DESCRIPTION) VALUES ('" + sNo + "', 'Order " + sNo + "')");
			return Convert.ToInt32(Query("SELECT ORDER_ID FROM ORDER_MASTER WHERE ORDER_NO = '" + sNo + "'").Rows[0][0]);
		}

		/// <summary>The main window as the start opens it, on the order (looked up by its number), with a tab shown.</summary>
		private static frmOrder Open(int iId, string sTab = "tpPlanningTemplate")
		{
			Tools oTools = Program.CreateTools();
			frmOrder oForm = new frmOrder(ref oTools);
			oForm.Show();
			Application.DoEvents();
			Get<TextBox>(oForm, "txtOrderNo").Text = Query("SELECT ORDER_NO FROM ORDER_MASTER WHERE ORDER_ID = " + iId).Rows[0][0].ToString();
			Assert.Empty(Answering(() => Click(oForm, "txtOrderNo_KeyDown", new KeyEventArgs(Keys.Enter))));
			TabControl tcWO = Get<TabControl>(oForm, "tcWO");
			foreach (TabPage tpPage in tcWO.TabPages)
				if (tpPage.Name == sTab)
					tcWO.SelectedTab = tpPage;
			Application.DoEvents();
			return oForm;
		}

		/// <summary>Adds a rule set with no criteria through the window; returns its id, focused.</summary>
		private static int AddRuleSet(frmOrder oForm, int iId, string sName)
		{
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
			DevExpress.XtraGrid.Views.Grid.GridView gvRuleSet = Get<DevExpress.XtraGrid.Views.Grid.GridView>(oForm, "gvRuleSet");
			for (int iHandle = 0; iHandle < gvRuleSet.RowCount; iHandle++)
				if (gvRuleSet.GetDataRow(iHandle)[sColumn].ToString() == oValue.ToString())
				{
					gvRuleSet.FocusedRowHandle = iHandle;
					return;
				}
			Assert.Fail("No row has " + sColumn + " = " + oValue);
		}

		private static DataTable Grid(frmOrder oForm)
		{
			return (DataTable)Get<DevExpress.XtraGrid.GridControl>(oForm, "grdRuleOfCredit").DataSource;
		}

		private static T Get<T>(object oForm, string sField)
		{
			return (T)oForm.GetType().GetField(sField, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(oForm);
		}

		private static void Click(object oForm, string sHandler, EventArgs e = null)
		{
			MethodInfo oMethod = oForm.GetType().GetMethod(sHandler, BindingFlags.Instance | BindingFlags.NonPublic);
			oMethod.Invoke(oForm, new object[] { oForm, e ?? (oMethod.GetParameters()[1].ParameterType == typeof(EventArgs) ? EventArgs.Empty : null) });
		}

		/// <summary>
		/// Runs the action; each modal window it opens on this thread is handed to the next step. A window with
		/// no step left (an unexpected message) is closed and returned with its text.
		/// </summary>
		private static List<string> Answering(Action oAction, params Action<Form>[] aoSteps)
		{
			List<string> lstUnexpected = new List<string>();
			Queue<Action<Form>> oSteps = new Queue<Action<Form>>(aoSteps);
			HashSet<Form> oSeen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
			Exception oFailure = null;
			int iMine = ++iAnswering;
			using (Timer oTimer = new Timer { Interval = 50 })
			{
				oTimer.Tick += (oSender, e) =>
				{
					// Only the innermost answering (a step's own) handles the windows.
					if (iMine != iAnswering)
						return;
					foreach (Form oOpen in Application.OpenForms)
					{
						if (!oOpen.Modal || oOpen.InvokeRequired || !oOpen.Visible || oSeen.Contains(oOpen))
							continue;
						oSeen.Add(oOpen);
						if (oSteps.Count > 0)
						{
							// Run after this tick, so that the timer goes on answering the windows the step opens.
							Action<Form> oStep = oSteps.Dequeue();
							Form oWindow = oOpen;
							oOpen.BeginInvoke((Action)(() =>
							{
								try { oStep(oWindow); }
								catch (Exception ex)
								{
									// A failed step closes its window; the failure is raised once the action returns.
									oFailure = oFailure ?? ex;
									oWindow.DialogResult = DialogResult.Cancel;
								}
							}));
						}
						else
						{
							lstUnexpected.Add(oOpen.Text + ": " + Texts(oOpen));
							oOpen.DialogResult = DialogResult.Cancel;
						}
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
			Assert.Empty(oSteps);
			return lstUnexpected;
		}

		private static int iAnswering;

		private static string Texts(Control oControl)
		{
			string sText = string.Empty;
			foreach (Control oChild in oControl.Controls)
				sText += (oChild is Label ? oChild.Text + " " : string.Empty) + Texts(oChild);
			return sText;
		}

		private static readonly Tools oDb = Program.CreateTools();

		private static DataTable Query(string sSql)
		{
			using (DbCommand oCmd = oDb.Native.CreateCommand())
			{
				oCmd.CommandText = sSql;
				DataTable oDt = new DataTable();
				using (DbDataReader oReader = oCmd.ExecuteReader())
					oDt.Load(oReader);
				return oDt;
			}
		}

		private static void Exec(string sSql)
		{
			using (DbCommand oCmd = oDb.Native.CreateCommand())
			{
				oCmd.CommandText = sSql;
				oCmd.ExecuteNonQuery();
			}
		}
		#endregion Helpers
	}
}
