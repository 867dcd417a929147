/*
 * Drives the order window frmOrder through whole user tasks, then checks both the database and the
 * window's state. Each test makes its own order number, usually seeds an ORDER_MASTER row with
 * Insert, opens the window and finds the order with Lookup. Click runs a handler by name, Get
 * reads a control or private field by name, and Answering runs an action while its callbacks
 * answer the dialogs raised in turn, returning what came up so tests can count it. Order reads the
 * saved row back by number.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Xunit;
using static WorkOrder.Tests.Ui;

namespace WorkOrder.Tests
{
	/// <summary>
	/// The order-level jobs of the main window, driven as the start opens it: the window is shown, the
	/// controls are set and the handlers run as the clicks would; dialogs are answered as they come up.
	/// </summary>
	public class OrderTests
	{
		[Fact]
		public void NewProjectIsSavedAsAnOrderAndShownWithOneId()
		{
			string sNo = NewNumber("T");
			using (frmOrder oForm = Open())
			{
				Click(oForm, "tssNewProject_Click");
				Get<TextBox>(oForm, "txtOrderNo").Text = sNo;
				Get<TextBox>(oForm, "txtDescription").Text = "New order of the tests";
				Get<TextBox>(oForm, "txtShortDesc").Text = "short";
				// Saving a new project must raise no dialog.
				Assert.Empty(Answering(() => Click(oForm, "btnSave_Click")));

				DataRow oRow = Order(sNo);
				Assert.Equal("New order of the tests", oRow["ORDER_DESCRIPTION"]);
				Assert.Equal("short", oRow["ORDER_SHORT_DESCRIPTION"]);
				// The one ORDER_ID is expected in all three id fields of the window. After the
				// save the window is back in view mode, with Save off and Edit on.
				int iId = Convert.ToInt32(oRow["ORDER_ID"]);
				Assert.Equal(iId, Get<int>(oForm, "iSharedOrderId"));
				Assert.Equal(iId, Get<int>(oForm, "iOrder_ID"));
				Assert.Equal(iId, Get<int>(oForm, "iProjectId"));
				Assert.Contains(sNo, oForm.Text);
				Assert.False(Get<ToolStripButton>(oForm, "btnSave").Enabled);
				Assert.True(Get<ToolStripButton>(oForm, "btnEdit").Enabled);
			}
		}

		[Fact]
		public void TypingANumberOpensThatOrderAndAnUnknownNumberOpensNothing()
		{
			string sNo = NewNumber("T");
			// Insert takes extra column assignments and returns the new ORDER_ID. The row's
			// description is 'Order ' plus the number, as checked below.
			int iId = Insert(sNo, "CUSTOMER = 'ACME', PROJECT_MANAGER = 'JSMITH', GENO_KEY = 6, START_DATE = '2024-03-05', END_DATE = '2024-12-31'");
			using (frmOrder oForm = Open())
			{
				// An unknown number brings up exactly one message and leaves iSharedOrderId at 0.
				Assert.Single(Answering(() => Lookup(oForm, sNo + "-X")));
				Assert.Equal(0, Get<int>(oForm, "iSharedOrderId"));

				// The known number fills the header: the stored codes ACME and JSMITH are shown as
				// names, and GENO_KEY 6 is kept in the genealogy control's Tag. The fields open
				// read-only with Edit on.
				Assert.Empty(Answering(() => Lookup(oForm, sNo)));
				Assert.Equal(iId, Get<int>(oForm, "iSharedOrderId"));
				Assert.Equal(iId, Get<int>(oForm, "iOrder_ID"));
				Assert.Equal("Order " + sNo, Get<TextBox>(oForm, "txtDescription").Text);
				Assert.Equal("Acme Corporation", Get<TextBox>(oForm, "txtCustomer").Text);
				Assert.Equal("John Smith", Get<TextBox>(oForm, "txtPPE").Text);
				Assert.Equal(new DateTime(2024, 3, 5), Get<DateTimePicker>(oForm, "dtpStartDate").Value.Date);
				Assert.Equal(6, Convert.ToInt32(Get<Control>(oForm, "xtlPrjGenealogy").Tag));
				Assert.True(Get<ToolStripButton>(oForm, "btnEdit").Enabled);
				Assert.True(Get<TextBox>(oForm, "txtDescription").ReadOnly);
			}
		}

		[Fact]
		public void EditedHeaderIsSaved()
		{
			string sNo = NewNumber("T");
			Insert(sNo, "PROJECT_MANAGER = 'JSMITH', GENO_KEY = 6, START_DATE = '2024-03-05'");
			using (frmOrder oForm = Open())
			{
				Answering(() => Lookup(oForm, sNo));
				// Edit must come before typing, because the header is read-only after Lookup. The
				// order number itself is changed, so the saved row is looked up under sNo + 'E'.
				Click(oForm, "btnEdit_Click");
				Get<TextBox>(oForm, "txtOrderNo").Text = sNo + "E";
				Get<TextBox>(oForm, "txtDescription").Text = "Edited";
				Get<TextBox>(oForm, "txtNotes").Text = "Some notes";
				Get<CheckBox>(oForm, "chkConfidentialProject").Checked = true;
				Get<CheckBox>(oForm, "chkPackageBased").Checked = true;
				Get<DateTimePicker>(oForm, "dtpStartDate").Value = new DateTime(2025, 1, 10);
				// Checked is set before the Value so that the picker carries an end date to save
				// at all.
				Get<DateTimePicker>(oForm, "dtpEndDate").Checked = true;
				Get<DateTimePicker>(oForm, "dtpEndDate").Value = new DateTime(2025, 6, 30);
				// The customer search dialog is answered by picking the row whose CUSTOMER_CODE is
				// GLOBEX. The two clicks after it empty the project manager and the genealogy,
				// which the saved row then holds as empty and 0.
				Answering(() => Click(oForm, "btnSearchCustomer_Click"), oDialog => PickRow(oDialog, "CUSTOMER_CODE", "GLOBEX"));
				Click(oForm, "btnRemoveENQM_Click_1");
				Click(oForm, "btnPrjGenClear_Click");
				Assert.Empty(Answering(() => Click(oForm, "btnSave_Click")));

				DataRow oRow = Order(sNo + "E");
				Assert.Equal("Edited", oRow["ORDER_DESCRIPTION"]);
				Assert.Equal("Some notes", oRow["REMARKS"]);
				Assert.Equal(1, Convert.ToInt32(oRow["IS_CONFIDENTIAL"]));
				Assert.Equal(1, Convert.ToInt32(oRow["IS_PACKAGE_BASED_PROGRESS"]));
				Assert.Equal(new DateTime(2025, 1, 10), Convert.ToDateTime(oRow["START_DATE"]).Date);
				Assert.Equal(new DateTime(2025, 6, 30), Convert.ToDateTime(oRow["END_DATE"]).Date);
				Assert.Equal("GLOBEX", oRow["CUSTOMER"]);
				Assert.Equal(string.Empty, oRow["PROJECT_MANAGER"].ToString());
				Assert.Equal("0", oRow["GENO_KEY"].ToString());
				// The window shows the customer's name, not its code.
				Assert.Equal("Globex Inc.", Get<TextBox>(oForm, "txtCustomer").Text);
			}
		}

		[Fact]
		public void EndDateBeforeStartDateIsNotSaved()
		{
			string sNo = NewNumber("T");
			Insert(sNo, "START_DATE = '2024-03-05'");
			using (frmOrder oForm = Open())
			{
				Answering(() => Lookup(oForm, sNo));
				Click(oForm, "btnEdit_Click");
				Get<TextBox>(oForm, "txtDescription").Text = "Not saved";
				Get<DateTimePicker>(oForm, "dtpEndDate").Checked = true;
				// 2024-03-01 is four days before the start date of 2024-03-05, so the save raises
				// one message and writes nothing.
				Get<DateTimePicker>(oForm, "dtpEndDate").Value = new DateTime(2024, 3, 1);
				Assert.Single(Answering(() => Click(oForm, "btnSave_Click")));

				Assert.Equal("Order " + sNo, Order(sNo)["ORDER_DESCRIPTION"]);
				// Save stays on, so the user can correct the dates and save again.
				Assert.True(Get<ToolStripButton>(oForm, "btnSave").Enabled);
			}
		}

		[Fact]
		public void DeleteRemovesTheOrderAfterTheUserAgrees()
		{
			string sNo = NewNumber("T");
			Insert(sNo, "");
			using (frmOrder oForm = Open())
			{
				Answering(() => Lookup(oForm, sNo));
				// No leaves the row in place; Yes deletes it, and the window resets its id to 0.
				Answering(() => Click(oForm, "btnDeleteOrder_Click_1"), oDialog => oDialog.DialogResult = DialogResult.No);
				Assert.NotNull(Order(sNo));

				Answering(() => Click(oForm, "btnDeleteOrder_Click_1"), oDialog => oDialog.DialogResult = DialogResult.Yes);
				Assert.Null(Order(sNo));
				Assert.Equal(0, Get<int>(oForm, "iSharedOrderId"));
			}
		}

		[Fact]
		public void OnlyALoginWithTheSaveRightMayEditOrDeleteTheOrder()
		{
			string sNo = NewNumber("T");
			Insert(sNo, "");
			foreach (string sLogin in new[] { "GUEST", "JSMITH" })
			{
				// Each login gets its own Tools, with LoginName set before the window is built
				// from it by ref.
				Shared.Tools oTools = Program.CreateTools();
				oTools.LoginName = sLogin;
				using (frmOrder oForm = new frmOrder(ref oTools))
				{
					oForm.Show();
					Assert.Empty(Answering(() => Lookup(oForm, sNo)));
					bool bMay = sLogin == "JSMITH";
					// For GUEST, Edit raises one message and Save stays off, and Delete raises one
					// message and keeps the row. JSMITH can edit with no message.
					Assert.Equal(bMay ? 0 : 1, Answering(() => Click(oForm, "btnEdit_Click")).Count);
					Assert.Equal(bMay, Get<ToolStripButton>(oForm, "btnSave").Enabled);
					if (!bMay)
					{
						Assert.Single(Answering(() => Click(oForm, "btnDeleteOrder_Click_1")));
						Assert.NotNull(Order(sNo));
					}
				}
			}
		}

		[Fact]
		public void ClearEmptiesTheWindow()
		{
			string sNo = NewNumber("T");
			int iId = Insert(sNo, "");
			// One row in each of the four child tables gives each tab's grid exactly one row after
			// Lookup.
			Exec("INSERT INTO ORDER_SYSTEM (ORDER_ID, SYSTEM_CODE, QTY) VALUES (" + iId + ", 'PUMPS', 1)");
			Exec("INSERT INTO ORDER_AREA (ORDER_ID, PARENT_ORD_AREA_ID, AREA_CODE, AREA_DESCRIPTION) VALUES (" + iId + ", 0, 'A1', 'Main building')");
			Exec("INSERT INTO ORDER_LCS (ORDER_ID, STATUS_CODE) VALUES (" + iId + ", 'WIP')");
			Exec("INSERT INTO ORDER_APP_STATUS_CODES (ORDER_ID, APP_STAT_CODE, DESCRIPTION) VALUES (" + iId + ", 'A', 'Approved')");
			string[] asTabs = { "tpSystems", "tpArea", "tpLCS", "tpAM" }, asGrids = { "grdSystem", "xtlArea", "grdLCS", "grdAppStatusCode" };
			int[] aiTabs = { 0, 1, 2, 3 };
			using (frmOrder oForm = Open())
			{
				TabControl tcWO = Get<TabControl>(oForm, "tcWO");
				// The rows the tab's grid shows, after showing the tab.
				Func<int, int> fnRowsShown = i =>
				{
					// The tab is shown first because a tab's data loads on its first visit.
					Select(tcWO, asTabs[i]);
					Control oGrid = Get<Control>(oForm, asGrids[i]);
					// The grids are different control types, so DataSource is read by reflection.
					// A DataView counts its visible rows, a DataTable counts all its rows, and
					// anything else, null included, counts as 0.
					object oSource = oGrid.GetType().GetProperty("DataSource").GetValue(oGrid);
					return oSource is DataView ? ((DataView)oSource).Count : oSource is DataTable ? ((DataTable)oSource).Rows.Count : 0;
				};
				Answering(() => Lookup(oForm, sNo));
				Assert.All(aiTabs, i => Assert.Equal(1, fnRowsShown(i)));
				Assert.Equal("Open", Get<TextBox>(oForm, "txtPrjctStatus").Text);
				// New project empties all four grids and the status, and turns Update off.
				Click(oForm, "tssNewProject_Click");
				Assert.All(aiTabs, i => Assert.Equal(0, fnRowsShown(i)));
				Assert.False(Get<Button>(oForm, "btnUpdate").Enabled);
				Assert.Equal(string.Empty, Get<TextBox>(oForm, "txtPrjctStatus").Text);

				// Clear followed by Lookup reloads the LCS grid. A second Clear empties it, along
				// with the header and the id, and turns off the Edit and Delete buttons.
				Click(oForm, "btnClear_Click_1");
				Answering(() => Lookup(oForm, sNo));
				Assert.Equal(1, fnRowsShown(2));
				Click(oForm, "btnClear_Click_1");
				Assert.Equal(0, fnRowsShown(2));
				Assert.Equal(string.Empty, Get<TextBox>(oForm, "txtPrjctStatus").Text);
				Assert.Equal(string.Empty, Get<TextBox>(oForm, "txtOrderNo").Text);
				Assert.Equal(string.Empty, Get<TextBox>(oForm, "txtDescription").Text);
				Assert.Equal(0, Get<int>(oForm, "iSharedOrderId"));
				Assert.False(Get<ToolStripButton>(oForm, "btnEdit").Enabled);
				Assert.False(Get<ToolStripButton>(oForm, "btnDeleteOrder").Enabled);

				// The same order opens again in this window, after Clear and after New, with all its rows.
				Assert.Empty(Answering(() => Lookup(oForm, sNo)));
				Click(oForm, "tssNewProject_Click");
				Click(oForm, "btnClear_Click_1");
				Assert.Empty(Answering(() => Lookup(oForm, sNo)));
				// Lookup after New and Clear must reuse this window rather than dispose it.
				Assert.False(oForm.IsDisposed);
				Assert.Contains(sNo, oForm.Text);
				Assert.Equal("Order " + sNo, Get<TextBox>(oForm, "txtDescription").Text);
				Assert.All(aiTabs, i => Assert.Equal(1, fnRowsShown(i)));
			}
		}

		[Fact]
		public void ClosingWithUnsavedTypingAsksFirst()
		{
			using (frmOrder oForm = Open())
			{
				Click(oForm, "tssNewProject_Click");
				Get<TextBox>(oForm, "txtOrderNo").Text = NewNumber("T");
				// Cancel on the unsaved-changes question keeps the window open. No closes it
				// without saving, so the window is then either disposed or hidden.
				Answering(() => Click(oForm, "btnClose_Click"), oDialog => oDialog.DialogResult = DialogResult.Cancel);
				Assert.True(oForm.Visible);

				Answering(() => Click(oForm, "btnClose_Click"), oDialog => oDialog.DialogResult = DialogResult.No);
				Assert.True(oForm.IsDisposed || !oForm.Visible);
			}
		}

		[Fact]
		public void ATabLoadsItsDataOnTheFirstVisitOnly()
		{
			string sNo = NewNumber("T");
			int iId = Insert(sNo, "");
			Exec("INSERT INTO ORDER_TYPE (ORDER_ID, ORDER_TYPE_ID, ITEM_NAME, SITE_NAME) VALUES (" + iId + ", 1, 'Item 1', 'Site 1')");
			using (frmOrder oForm = Open())
			{
				Answering(() => Lookup(oForm, sNo));
				TabControl tcWO = Get<TabControl>(oForm, "tcWO");
				Select(tcWO, "tpProjectSites");
				// The first visit to the sites tab loads the one ORDER_TYPE row into oDsPtye.
				Assert.Single(Get<DataSet>(oForm, "oDsPtye").Tables[0].Select("ITEM_NAME = 'Item 1'"));

				// A row added after that first visit is not picked up when the tab is left and
				// shown again.
				Exec("INSERT INTO ORDER_TYPE (ORDER_ID, ORDER_TYPE_ID, ITEM_NAME, SITE_NAME) VALUES (" + iId + ", 2, 'Item 2', 'Site 2')");
				Select(tcWO, "tpGeneral");
				Select(tcWO, "tpProjectSites");
				Assert.Empty(Get<DataSet>(oForm, "oDsPtye").Tables[0].Select("ITEM_NAME = 'Item 2'"));
			}
		}

		[Fact]
		public void ReopenKeepsTheReasonAndTheHistoryShowsIt()
		{
			string sNo = NewNumber("T");
			int iId = Insert(sNo, "");
			using (frmOrder oForm = Open())
			{
				Answering(() => Lookup(oForm, sNo));
				// The reopen dialog is filled and saved from inside the callback, and no further
				// message may follow.
				Assert.Empty(Answering(() => Click(oForm, "btnOpen_Click_1"), oDialog =>
				{
					Get<TextBox>(oDialog, "txtReason").Text = "Client's change";
					Click(oDialog, "btnSave_Click");
				}));
				// A single ORDER_REOPEN row holds the reason, internal revision 1 and ADMIN, the
				// login of these Tools. The window's revision box shows 1 as well.
				DataTable oDtReopen = Query("SELECT INT_REV_NO, REOPENED_BY, REOPEN_REASON FROM ORDER_REOPEN WHERE ORDER_ID = " + iId);
				Assert.Single(oDtReopen.Rows);
				Assert.Equal("Client's change", oDtReopen.Rows[0]["REOPEN_REASON"]);
				Assert.Equal(1, Convert.ToInt32(oDtReopen.Rows[0]["INT_REV_NO"]));
				Assert.Equal("ADMIN", oDtReopen.Rows[0]["REOPENED_BY"]);
				Assert.Equal("1", Get<TextBox>(oForm, "txtProjRevNo").Text);

				// The starting values -1 and true make the assertions fail if the history dialog
				// never came up. The values are read inside the callback, before the dialog is
				// closed.
				int iShown = -1;
				bool bExportShown = true;
				Answering(() => Click(oForm, "nbrReopenHistory_LinkClicked", null), oDialog =>
				{
					iShown = ((DataTable)Get<DevExpress.XtraGrid.GridControl>(oDialog, "gcReopenHistory").DataSource).Rows.Count;
					bExportShown = Get<LinkLabel>(oDialog, "lblExportToExcel").Visible;
					oDialog.Close();
				});
				Assert.Equal(1, iShown);
				// The history has no baselines to export.
				Assert.False(bExportShown);
			}
		}

		[Fact]
		public void ApproveCompleteArchiveAndReopenMoveTheOrderThroughItsStatuses()
		{
			string sNo = NewNumber("T");
			Insert(sNo, "");
			using (frmOrder oForm = Open())
			{
				Answering(() => Lookup(oForm, sNo));
				// Open is hidden, not just disabled, until the order is completed.
				Assert.False(Get<ToolStripButton>(oForm, "btnOpen").Available);
				// Each step is confirmed with Yes. Approve stores Approved and turns itself off,
				// Complete shows Completed, turns itself off and makes Open available, and Archive
				// stores Archived.
				Answering(() => Click(oForm, "tsbApprove_Click"), oDialog => oDialog.DialogResult = DialogResult.Yes);
				Assert.Equal("Approved", Order(sNo)["ORDER_STATUS"]);
				Assert.False(Get<ToolStripButton>(oForm, "tsbApprove").Enabled);

				Answering(() => Click(oForm, "btnComplete_Click_1"), oDialog => oDialog.DialogResult = DialogResult.Yes);
				Assert.Equal("Completed", Get<TextBox>(oForm, "txtPrjctStatus").Text);
				Assert.False(Get<ToolStripButton>(oForm, "btnComplete").Enabled);
				Assert.True(Get<ToolStripButton>(oForm, "btnOpen").Available);

				Answering(() => Click(oForm, "nbrArchive_LinkClicked", null), oDialog => oDialog.DialogResult = DialogResult.Yes);
				Assert.Equal("Archived", Order(sNo)["ORDER_STATUS"]);

				// Reopening with a reason sets the status back to Open and turns Complete on
				// again.
				Answering(() => Click(oForm, "btnOpen_Click_1"), oDialog =>
				{
					Get<TextBox>(oDialog, "txtReason").Text = "More work";
					Click(oDialog, "btnSave_Click");
				});
				Assert.Equal("Open", Order(sNo)["ORDER_STATUS"]);
				Assert.True(Get<ToolStripButton>(oForm, "btnComplete").Enabled);
			}
		}

		[Fact]
		public void CreateFromAnExistingProjectOpensTheCopy()
		{
			string sNo = NewNumber("T");
			int iId = Insert(sNo, "");
			using (frmOrder oForm = Open())
			{
				Answering(() => Click(oForm, "nbiCreateFrom_LinkClicked", null), oDialog =>
				{
					// The source order is given through the dialog's field iSourceOrderID by
					// reflection. The second callback answers the message that follows with OK.
					oDialog.GetType().GetField("iSourceOrderID").SetValue(oDialog, iId);
					Get<TextBox>(oDialog, "txtNewOrderNo").Text = sNo + "C";
					Get<TextBox>(oDialog, "txtNewDescription").Text = "Copy of " + sNo;
					Click(oDialog, "btnOK_Click");
				}, oMessage => oMessage.DialogResult = DialogResult.OK);

				// The copy is saved under sNo + 'C', and the window switches to it.
				Assert.NotNull(Order(sNo + "C"));
				Assert.Equal(sNo + "C", Get<TextBox>(oForm, "txtOrderNo").Text);
				Assert.Equal(Convert.ToInt32(Order(sNo + "C")["ORDER_ID"]), Get<int>(oForm, "iSharedOrderId"));
			}
		}

		#region Helpers
		private static DataRow Order(string sNo)
		{
			// Returns the first ORDER_MASTER row with that number, or null when none exists; the
			// delete test relies on that null.
			DataTable oDt = Query("SELECT * FROM ORDER_MASTER WHERE ORDER_NO = '" + sNo + "'");
			return oDt.Rows.Count > 0 ? oDt.Rows[0] : null;
		}
		#endregion Helpers
	}
}
