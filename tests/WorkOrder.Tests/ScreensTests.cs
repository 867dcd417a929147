/*
 * Drives dialogs of the Search, CustomProperties and Utilities modules as their callers do and
 * checks what each hands back: DataSets with status or flag columns, joined strings, or its
 * DialogResult. Dialogs opened with Show are driven directly; when the call under test blocks in
 * ShowDialog, WhenShown is set up first and its Driver's timer finds the dialog inside the modal
 * loop and acts on it. Rows a test needs are deleted and re-inserted first so every run starts
 * from the same data, and Grid, Focus and RemoveFirst reach controls by name.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Shared;
using Xunit;
using static WorkOrder.Tests.Ui;

namespace WorkOrder.Tests
{
	[CollectionDefinition("Screens", DisableParallelization = true)]
	public class ScreensCollection
	{
	}

	/// <summary>The other modules' dialogs, driven as their callers drive them.</summary>
	[Collection("Screens")]
	public class ScreensTests
	{
		[Fact]
		public void ProjectSearchReturnsThePickedProjectAndNoTableOnCancel()
		{
			Tools oTools = Program.CreateTools();
			Exec(oTools, "DELETE FROM ORDER_MASTER WHERE ORDER_ID IN (9081, 9082)",
				"INSERT INTO ORDER_MASTER (ORDER_ID, ORDER_NO, ORDER_DESCRIPTION) VALUES (9081, 'SCR-1', 'Screens one'), (9082, 'SCR-2', 'Screens two')");
			Search.CommomSearch oSearch = new Search.CommomSearch(ref oTools);
			DataSet oDs = new DataSet();
			string sErr = string.Empty;

			// The Driver must exist before Get_Order blocks in the modal dialog; it makes the
			// SCR-2 row current and presses OK, so exactly that order comes back.
			using (WhenShown<Search.frmGridDialog>(oFrm => { Focus(Grid(oFrm), "ORDER_NO", "SCR-2"); oFrm.AcceptButton.PerformClick(); }))
			{
				Assert.Equal(1, oSearch.Get_Order(ref oDs, false, ref sErr, "", false));
			}
			Assert.Single(oDs.Tables[0].Rows);
			Assert.Equal(9082, Convert.ToInt32(oDs.Tables[0].Rows[0]["ORDER_ID"]));
			Assert.Equal("Screens two", oDs.Tables[0].Rows[0]["ORDER_DESCRIPTION"]);

			// Cancel still returns 1; only the empty Tables collection of the DataSet passed by
			// ref shows that nothing was picked.
			using (WhenShown<Search.frmGridDialog>(oFrm => oFrm.CancelButton.PerformClick()))
			{
				Assert.Equal(1, oSearch.Get_Order(ref oDs, false, ref sErr));
			}
			Assert.Empty(oDs.Tables);
		}

		[Fact]
		public void UserPickerAddsNewPicksAndMarksUntickedUsersDeleted()
		{
			Tools oTools = Program.CreateTools();
			Search.CommomSearch oSearch = new Search.CommomSearch(ref oTools);
			string sErr = string.Empty;
			// The caller's list (frmAddBoard): ADMIN is stored; the picker unticks it and ticks JSMITH.
			DataSet oDs = new DataSet();
			DataTable oDt = oDs.Tables.Add();
			oDt.Columns.Add("LOGIN_NAME", typeof(string));
			oDt.Columns.Add("ORDER_ID", typeof(int));
			oDt.Columns.Add("ROW_STATUS", typeof(string));
			// ROW_STATUS carries the codes checked below: O for a stored row, D once it is
			// unticked, A for a row the picker adds.
			oDt.Rows.Add("ADMIN", 5, "O");

			using (WhenShown<Search.frmGridDialog>(oFrm =>
			{
				// The picker works on its own table with a SELECTED column, pre-ticked from the
				// caller's rows; ticks are changed on that data rather than by clicking cells.
				DataTable oDtShown = (DataTable)Grid(oFrm).DataSource;
				Assert.True((bool)oDtShown.Select("LOGIN_NAME = 'ADMIN'")[0]["SELECTED"]);
				oDtShown.Select("LOGIN_NAME = 'ADMIN'")[0]["SELECTED"] = false;
				oDtShown.Select("LOGIN_NAME = 'JSMITH'")[0]["SELECTED"] = true;
				oFrm.AcceptButton.PerformClick();
			}))
			{
				Assert.Equal(1, oSearch.Get_SelectUsers(ref oDs, ref sErr, false, null));
			}
			Assert.Equal(string.Empty, sErr);
			Assert.Equal("D", oDs.Tables[0].Select("LOGIN_NAME = 'ADMIN'")[0]["ROW_STATUS"]);
			DataRow oDrNew = oDs.Tables[0].Select("LOGIN_NAME = 'JSMITH'")[0];
			Assert.Equal("A", oDrNew["ROW_STATUS"]);
			Assert.Equal("John Smith", oDrNew["USER_NAME"]);
			Assert.Equal(DBNull.Value, oDrNew["ORDER_ID"]);

			// frmOrder's list of an unsaved project has no table yet; Cancel returns 0 and changes nothing.
			DataSet oDsEmpty = new DataSet();
			using (WhenShown<Search.frmGridDialog>(oFrm => oFrm.CancelButton.PerformClick()))
			{
				// With no table in the DataSet the picker still adds one, with a ROW_STATUS column
				// and no rows, and Cancel returns 0 here, unlike the 1 of Get_Order.
				Assert.Equal(0, oSearch.Get_SelectUsers(ref oDsEmpty, ref sErr, false));
			}
			Assert.Empty(oDsEmpty.Tables[0].Rows);
			Assert.True(oDsEmpty.Tables[0].Columns.Contains("ROW_STATUS"));
		}

		[Fact]
		public void ApprovalCodePickerTellsWhichCodesToAddAndWhichToRemove()
		{
			Tools oTools = Program.CreateTools();
			Exec(oTools, "DELETE FROM ORDER_APP_STATUS_CODES WHERE ORDER_ID = 9083",
				"INSERT INTO ORDER_APP_STATUS_CODES (ORDER_ID, APP_STAT_CODE, DESCRIPTION) VALUES (9083, 'A', 'Approved')");
			// Shown modelessly so the test ticks rows and presses OK itself; the fields set before
			// Show configure a multi-select call from PROJECT.
			Search.frmSelectApprovalCode oFrm = new Search.frmSelectApprovalCode(ref oTools, 9083);
			oFrm.bMultiSelect = true;
			oFrm.sCustCode = string.Empty;
			oFrm.sCalledFrom = "PROJECT";
			oFrm.Show();
			DataTable oDtShown = (DataTable)Grid(oFrm).DataSource;
			Assert.True((bool)oDtShown.Select("APP_STAT_CODE = 'A'")[0]["SELECTED"]);
			oDtShown.Select("APP_STAT_CODE = 'A'")[0]["SELECTED"] = false;
			oDtShown.Select("APP_STAT_CODE = 'C'")[0]["SELECTED"] = true;
			oFrm.AcceptButton.PerformClick();

			Assert.Equal(DialogResult.OK, oFrm.DialogResult);
			DataTable oDtCodes = oFrm.coDs.Tables[0];
			// coDs holds stored and new codes together, told apart by ORDER_ID and CHK: a stored
			// row (nonzero ORDER_ID) with CHK 0 is to be removed, a row with ORDER_ID 0 and CHK 1
			// is to be added. Here A is dropped and C is added with its description.
			Assert.Equal(new[] { "A" }, oDtCodes.Select("ORDER_ID<>0 AND CHK=0").Select(r => r["APP_STAT_CODE"].ToString()));
			DataRow[] aAdd = oDtCodes.Select("ORDER_ID=0 AND CHK=1");
			Assert.Equal(new[] { "C" }, aAdd.Select(r => r["APP_STAT_CODE"].ToString()));
			Assert.Equal("Rejected", aAdd[0]["DESCRIPTION"]);
			Assert.True(oDtCodes.Columns.Contains("PERCENTAGE_APPROVAL") && oDtCodes.Columns.Contains("FIRST_ANTICIPATED") && oDtCodes.Columns.Contains("CLIENT_CODE"));
		}

		[Fact]
		public void LifeCycleStatusSearchLeavesTheRuleWithTheChosenCodes()
		{
			Tools oTools = Program.CreateTools();
			Exec(oTools, "DELETE FROM ORDER_LCS WHERE ORDER_ID = 9084",
				"INSERT INTO ORDER_LCS (ORDER_ID, STATUS_CODE) VALUES (9084, 'WIP'), (9084, 'IFR'), (9084, 'IFA')");
			DataTable oDtLCS = new DataTable();
			oDtLCS.Columns.Add("RULE_ID", typeof(int));
			oDtLCS.Columns.Add("ATTRIBUTE_ID", typeof(int));
			oDtLCS.Columns.Add("ATTRIBUTE_VALUE", typeof(string));
			oDtLCS.Rows.Add(7, 3, "WIP");
			oDtLCS.Rows.Add(7, 3, "IFR");

			// oDtLCS is passed by ref and edited in place: after OK it holds exactly the ticked
			// codes for rule 7, attribute 3.
			Search.frmLifecycleStatusSearch oFrm = new Search.frmLifecycleStatusSearch(1, 9084, 0, ref oDtLCS, true, ref oTools);
			oFrm.Show();
			DataTable oDtShown = (DataTable)Grid(oFrm).DataSource;
			oDtShown.Select("STATUS_CODE = 'WIP'")[0]["SELECTED"] = false;
			oDtShown.Select("STATUS_CODE = 'IFA'")[0]["SELECTED"] = true;
			oFrm.AcceptButton.PerformClick();

			Assert.Equal(DialogResult.OK, oFrm.DialogResult);
			Assert.Equal("IFA,IFR", oFrm.sDispCode);
			// DataRow column lookup ignores case when the name is unambiguous, so attribute_value
			// reads ATTRIBUTE_VALUE; the added IFA row takes RULE_ID 7 and ATTRIBUTE_ID 3 from the
			// rows already there.
			Assert.Equal(new[] { "IFA", "IFR" }, oDtLCS.Rows.Cast<DataRow>().Select(r => r["attribute_value"].ToString()).OrderBy(s => s));
			DataRow oDrNew = oDtLCS.Select("ATTRIBUTE_VALUE = 'IFA'")[0];
			Assert.Equal(7, oDrNew["RULE_ID"]);
			Assert.Equal(3, oDrNew["ATTRIBUTE_ID"]);
		}

		[Fact]
		public void ListOfValuesSearchReturnsTheTickedValuesAndAnEmptySetOnCancel()
		{
			Tools oTools = Program.CreateTools();
			DataTable oDtCurrent = new DataTable();
			oDtCurrent.Columns.Add("LOV_ID", typeof(int));
			oDtCurrent.Rows.Add(2);
			// oDtCurrent lists the values already chosen (LOV_ID 2), which come up ticked; ticking
			// 3 as well makes coDs return both.
			CustomProperties.frmSearchLOV oFrm = new CustomProperties.frmSearchLOV(ref oTools, 1, 1, 41, 0, 0, oDtCurrent, false);
			oFrm.Show();
			DataTable oDtShown = (DataTable)Grid(oFrm).DataSource;
			Assert.True((bool)oDtShown.Select("LOV_ID = 2")[0]["SELECTED"]);
			oDtShown.Select("LOV_ID = 3")[0]["SELECTED"] = true;
			oFrm.AcceptButton.PerformClick();

			Assert.Equal(DialogResult.OK, oFrm.DialogResult);
			DataTable oDtChosen = oFrm.coDs.Tables[0];
			Assert.Equal(new[] { "Electrical", "Mechanical" }, oDtChosen.Rows.Cast<DataRow>().Select(r => r["LOV_DISPLAY"].ToString()).OrderBy(s => s));
			Assert.IsType<int>(oDtChosen.Rows[0]["LOV_ID"]);
			Assert.True(oDtChosen.Columns.Contains("CHAR_ID") && oDtChosen.Columns.Contains("CLASS_ID") && oDtChosen.Columns.Contains("LOV_DESCRIPTION"));

			// This run is opened with ShowDialog, so the Driver presses Cancel from inside the
			// modal loop; coDs is then left with no tables.
			CustomProperties.frmSearchLOV oFrmCancelled = new CustomProperties.frmSearchLOV(ref oTools, 1, 1, 1, 0, 0, new DataTable(), false);
			using (WhenShown<CustomProperties.frmSearchLOV>(oShown => oShown.CancelButton.PerformClick()))
			{
				oFrmCancelled.ShowDialog();
			}
			Assert.Empty(oFrmCancelled.coDs.Tables);
		}

		[Fact]
		public void GenealogySearchReturnsTheTickedKeysAndTheirStrings()
		{
			Tools oTools = Program.CreateTools();
			string sKeys = "2";
			string sLevels = "Documents/Drawings";
			// sKeys and sLevels carry the current choice in (key 2) and sGeno and sDocLevels carry
			// the new one out, as comma-joined lists in matching order: ticking key 3 gives "3,2"
			// with the level strings in the same order.
			Utilities.frmDocGenealogy oFrm = new Utilities.frmDocGenealogy(ref oTools, ref sKeys, ref sLevels, -1, false);
			oFrm.iObject = 0;
			oFrm.GetFrmProject = true;
			oFrm.Show();
			DataTable oDtShown = (DataTable)Grid(oFrm).DataSource;
			oDtShown.Select("GENO_KEY = 3")[0]["SELECTED"] = true;
			oFrm.AcceptButton.PerformClick();

			Assert.True(oFrm.GetFormResult);
			Assert.Equal("3,2", oFrm.sGeno);
			Assert.Equal("Documents/Correspondence,Documents/Drawings", oFrm.sDocLevels);
		}

		[Fact]
		public void HelpGridShowsTheRowsItWasGivenWithoutTheKeyColumn()
		{
			DataSet oDs = new DataSet();
			DataTable oDt = oDs.Tables.Add();
			oDt.Columns.Add("IDOC_ID");
			oDt.Columns.Add("DOC_NO");
			oDt.Columns.Add("ERROR");
			oDt.Rows.Add("11", "DOC-11", "Checked out");
			oDt.Rows.Add("12", "DOC-12", "Not released");
			Utilities.frmHelpGrid oFrm = new Utilities.frmHelpGrid("Documents not detached!", oDs, "IDOC_ID");
			oFrm.Show();
			DataGridView oGrid = Grid(oFrm);

			Assert.Equal(2, oGrid.Rows.Count);
			Assert.Equal("DOC-12", oGrid.Rows[1].Cells["DOC_NO"].Value);
			Assert.False(oGrid.Columns["IDOC_ID"].Visible);
			Assert.True(oGrid.Columns["ERROR"].Visible);
			oFrm.Close();
		}

		[Fact]
		public void MessageDetailsReadsBackOkAsText()
		{
			Tools oTools = Program.CreateTools();
			DataSet oDs = new DataSet();
			oDs.Tables.Add().Columns.Add("RULE_SET_NAME").Caption = "Ruleset Name";
			oDs.Tables[0].Rows.Add("Civil works");
			Utilities.frmMessageDetails oFrm = new Utilities.frmMessageDetails(MessageBoxIcon.Question, ref oTools);
			oFrm.sShowMessage = "Import the remaining rule sets?";
			oFrm.UIFrom = "Import RuleSet";
			oFrm.oDsDetails = oDs;
			oFrm.Show();
			Assert.Equal("Ruleset Name", Grid(oFrm).Columns["RULE_SET_NAME"].HeaderText);
			oFrm.AcceptButton.PerformClick();

			// DialogResult is compared with the string "OK" here, so it is this form's own member
			// rather than Form's enum property.
			Assert.True(oFrm.DialogResult == "OK");
		}

		[Fact]
		public void DistributionListKeepsRemovalsOnOkAndRestoresTheCallersListsOnCancel()
		{
			Tools oTools = Program.CreateTools();
			DataSet oDsUsers = new DataSet();
			DataTable oDtUsers = oDsUsers.Tables.Add();
			oDtUsers.Columns.Add("LOGIN_NAME", typeof(string));
			oDtUsers.Columns.Add("USER_TYPE", typeof(int));
			oDtUsers.Columns.Add("ROW_STATUS", typeof(string));
			oDtUsers.Rows.Add("ADMIN", 0, "O");
			oDtUsers.Rows.Add("JSMITH", 1, "O");
			DataSet oDsExternal = new DataSet();
			DataTable oDtExternal = oDsExternal.Tables.Add();
			oDtExternal.Columns.Add("EMAIL_ADDRESS_ID", typeof(int));
			oDtExternal.Columns.Add("USER_TYPE", typeof(int));
			oDtExternal.Columns.Add("ROW_STATUS", typeof(string));
			oDtExternal.Rows.Add(31, 0, "O");

			// Each form gets copies of the test's DataSets, so the cancelled run below starts
			// again from both users and the one external row.
			frmTransDistributionList oFrm = NewDistributionList(oTools, oDsUsers, oDsExternal);
			using (WhenShown<frmTransDistributionList>(oShown =>
			{
				RemoveFirst(oShown, "dgvUsers", "tpUsers");
				RemoveFirst(oShown, "dgvExternal", "tpExternal");
				oShown.AcceptButton.PerformClick();
			}))
			{
				oFrm.ShowDialog();
			}

			Assert.Equal(DialogResult.OK, oFrm.DialogResult);
			// On OK a removed user row is dropped from oDsUsers, while the removed external
			// resource stays with ROW_STATUS D, so the two lists report removals differently.
			Assert.True(oFrm.bModified);
			Assert.Equal(new[] { "JSMITH" }, oFrm.oDsUsers.Tables[0].Rows.Cast<DataRow>().Select(r => r["LOGIN_NAME"].ToString()));
			Assert.Equal("D", oFrm.oDsExternalResources.Tables[0].Rows[0]["ROW_STATUS"]);

			frmTransDistributionList oFrmCancelled = NewDistributionList(oTools, oDsUsers, oDsExternal);
			using (WhenShown<frmTransDistributionList>(oShown =>
			{
				RemoveFirst(oShown, "dgvUsers", "tpUsers");
				oShown.CancelButton.PerformClick();
			}))
			{
				oFrmCancelled.ShowDialog();
			}

			// Cancel undoes the removal: bModified stays false, both users remain and iDistListId
			// keeps 4.
			Assert.False(oFrmCancelled.bModified);
			Assert.Equal(2, oFrmCancelled.oDsUsers.Tables[0].Rows.Count);
			Assert.Equal(4, oFrmCancelled.iDistListId);
		}

		/// <summary>
		/// Sets the public fields the form reads from its caller: list id 4 as both current and
		/// Temp, the users twice, empty group sets, and the external resources as an empty-schema
		/// copy in oDsExternalRes plus a full copy in oDsExternalResources.
		/// </summary>
		private static frmTransDistributionList NewDistributionList(Tools oTools, DataSet oDsUsers, DataSet oDsExternal)
		{
			frmTransDistributionList oFrm = new frmTransDistributionList(ref oTools, 9085, "TR", "Transmittal");
			oFrm.iDistListId = 4;
			oFrm.iTempDistListId = 4;
			oFrm.oDsUsers = oDsUsers.Copy();
			oFrm.oDsTempUsers = oDsUsers.Copy();
			oFrm.oDsGroups = new DataSet();
			oFrm.oDsTempGroups = new DataSet();
			oFrm.bModified = false;
			oFrm.oDsExternalRes = new DataSet();
			oFrm.oDsExternalRes.Tables.Add(oDsExternal.Tables[0].Clone());
			oFrm.oDsExternalResources = oDsExternal.Copy();
			return oFrm;
		}

		private static void RemoveFirst(Form oFrm, string sGrid, string sPage)
		{
			// Selecting the page first points the one btnRemove at that page's grid;
			// ClearSelection makes row 0 the only selected row.
			TabControl oTabs = (TabControl)oFrm.Controls.Find("tabLists", true)[0];
			oTabs.SelectedTab = (TabPage)oFrm.Controls.Find(sPage, true)[0];
			DataGridView oGrid = (DataGridView)oFrm.Controls.Find(sGrid, true)[0];
			oGrid.ClearSelection();
			oGrid.Rows[0].Selected = true;
			((Button)oFrm.Controls.Find("btnRemove", true)[0]).PerformClick();
		}

		private static DataGridView Grid(Form oFrm)
		{
			return (DataGridView)oFrm.Controls.Find("dgvRows", true)[0];
		}

		private static void Focus(DataGridView oGrid, string sColumn, string sValue)
		{
			// Makes current the row whose column value equals sValue; with several matches the
			// last wins, with none the current cell is unchanged. Rows must be bound to
			// DataRowViews.
			foreach (DataGridViewRow oRow in oGrid.Rows)
			{
				if (((DataRowView)oRow.DataBoundItem)[sColumn].ToString() == sValue)
				{
					oGrid.CurrentCell = oRow.Cells[sColumn];
				}
			}
		}

		/// <summary>Runs aAct on the dialog of type T once the code under test has shown it modally; a failure in aAct is rethrown on Dispose.</summary>
		private static IDisposable WhenShown<T>(Action<T> aAct) where T : Form
		{
			return new Driver<T>(aAct);
		}

		private sealed class Driver<T> : IDisposable where T : Form
		{
			/// <summary>
			/// A WinForms timer ticks through the thread's message loop, so once the code under
			/// test enters ShowDialog the modal loop runs these ticks; polling every 50 ms catches
			/// the dialog once it is visible.
			/// </summary>
			private readonly Timer oTimer = new Timer();
			private Exception oFailure;

			public Driver(Action<T> aAct)
			{
				oTimer.Interval = 50;
				oTimer.Tick += (s, e) =>
				{
					// The last visible open form of type T is taken, so a dialog stacked on one of
					// the same type is the one driven.
					T oFrm = Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible);
					if (oFrm == null)
					{
						return;
					}
					oTimer.Stop();
					try
					{
						aAct(oFrm);
					}
					catch (Exception ex)
					{
						// Closing the dialog ends ShowDialog so the test thread gets control back;
						// the failure is kept for Dispose to rethrow.
						oFailure = ex;
						oFrm.Close();
					}
				};
				oTimer.Start();
			}

			/// <summary>
			/// If the dialog never appears the timer is just disposed and nothing is reported; a
			/// stored failure is thrown with the action's exception as InnerException.
			/// </summary>
			public void Dispose()
			{
				oTimer.Dispose();
				if (oFailure != null)
				{
					throw new Exception("The dialog's driver failed", oFailure);
				}
			}
		}
	}
}
