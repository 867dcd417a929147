/*
 * Drives the Transmittal, Boards and LCS tabs of frmOrder through the shared Ui helpers. Each test
 * seeds its own order with Insert and Exec, opens the window on it with Open(iId, tab) and runs
 * the form's handlers by reflection with Click. It answers the modal dialogs that open through
 * Answering, one step per dialog, taken in the order the dialogs appear. The test then reads the
 * rows back with Query and the grid contents with Rows. Pick, Tick and PickTemplate answer the
 * pick lists, the tick lists and the mail template dialog. Rows are always queried by the test's
 * own ORDER_ID (or a unique board code), so the one shared database can hold the rows of every
 * test.
 */
using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static WorkOrder.Tests.Ui;

namespace WorkOrder.Tests
{
	/// <summary>
	/// The Transmittal, Boards and LCS tabs of the main window, driven as the start opens it on a saved
	/// order: the tab is shown, the buttons' handlers run as the clicks would and each dialog is answered.
	/// </summary>
	public class TransmittalTests
	{
		[Fact]
		public void TransmittalTypeIsAddedWithNumberingDistributionAndLinkedStatuses()
		{
			// NewNumber gives a unique number such as "T-" plus ten hex digits, and Insert returns
			// the new ORDER_ID that every query below filters on.
			int iId = Insert(NewNumber("T"));
			// Seeds the order's statuses WIP and IFR; the last step ticks WIP among the rows the
			// status list shows.
			Exec("INSERT INTO ORDER_LCS (ORDER_ID, STATUS_CODE) VALUES (" + iId + ", 'WIP'), (" + iId + ", 'IFR')");
			using (frmOrder oForm = Open(iId, "tpTransmittal"))
			{
				// With no transmittal type yet, the details button is disabled; once
				// InsertWithType has seeded one, it is enabled (see the second test).
				Assert.False(Get<Button>(oForm, "btnTransDetails").Enabled);
				// The steps follow the order in which the windows open: the add dialog, then the
				// type list, the template list and the distribution dialog from its buttons, the
				// user list from the distribution's Add, and last the status list from
				// btnSelectLCS. Assert.Empty fails if any other window, such as a message box,
				// came up.
				Assert.Empty(Answering(() => Click(oForm, "btnAddTransmittal_Click"),
					oDialog =>
					{
						Click(oDialog, "btnSelectTransmittalType_Click");
						Click(oDialog, "btnTemplate_Click");
						Get<CheckBox>(oDialog, "chkConvertToPDF").Checked = true;
						Get<NumericUpDown>(oDialog, "nudAgeingDays").Value = 7;
						Get<TextBox>(oDialog, "txtStartSerialNumber").Text = "100";
						Click(oDialog, "btnDistribution_Click");
						Click(oDialog, "btnSelectLCS_Click");
						Click(oDialog, "btnOK_Click");
					},
					oTypes => Pick(oTypes, "TRANS_CODE", "TR"),
					oTemplates => Pick(oTemplates, "TEMPLATE_NAME", "Transmittal number"),
					oDistribution =>
					{
						// Chooses distribution list 1, which comes back as DIST_LIST_ID below.
						Get<ComboBox>(oDistribution, "cboDistList").SelectedValue = 1;
						Click(oDistribution, "btnAdd_Click");
						Click(oDistribution, "btnOK_Click");
					},
					oUsers => Tick(oUsers, "LOGIN_NAME", "JSMITH"),
					oStatuses => Tick(oStatuses, "STATUS_CODE", "WIP")));

				DataRow oType = Query("SELECT * FROM ORDER_TRANSMITTAL_TYPES WHERE ORDER_ID = " + iId).Rows[0];
				Assert.Equal("TR", oType["TRANS_TYPE_CODE"]);
				// The "Transmittal number" template picked in the steps is stored as template id
				// 2.
				Assert.Equal(2, Convert.ToInt32(oType["NUM_TEMPLATE_ID"]));
				Assert.Equal(1, Convert.ToInt32(oType["CONVERT_RPT_TO_PDF"]));
				Assert.Equal(7, Convert.ToInt32(oType["AGING_DAYS"]));
				// The start number typed as "100" is kept apart from the type, in
				// ORDER_TRANS_AUTO_GEN_VALUES.
				Assert.Equal(100, Convert.ToInt32(Query("SELECT START_SERIAL_NO FROM ORDER_TRANS_AUTO_GEN_VALUES WHERE ORDER_ID = " + iId).Rows[0][0]));
				DataRow oUser = Query("SELECT * FROM ORDER_TRANS_DISTRIBUTION WHERE ORDER_ID = " + iId).Rows[0];
				Assert.Equal("JSMITH", oUser["USER_ID"]);
				Assert.Equal(1, Convert.ToInt32(oUser["DIST_LIST_ID"]));
				// The type grid shows the new row as soon as the dialog closes, without a new
				// lookup.
				Assert.Equal("TR", Rows(oForm, "grdTypeMaster").Rows[0]["TRANS_TYPE_CODE"]);

				// The linked status is the window's until the order is saved.
				Click(oForm, "btnEdit_Click");
				// No steps are given, so any window the save opens is returned as unexpected and
				// fails the check.
				Assert.Empty(Answering(() => Click(oForm, "btnSave_Click")));
				DataRow oLink = Query("SELECT * FROM ORDER_TRANS_TYPE_LCS WHERE ORDER_ID = " + iId).Rows[0];
				Assert.Equal("TR", oLink["TRANS_TYPE_CODE"]);
				Assert.Equal("WIP", oLink["STATUS_CODE"]);

				// A start number below 1 (as an empty box) with no blocks loaded: the type is saved without one.
				Assert.Empty(Answering(() => Click(oForm, "btnAddTransmittal_Click"),
					oDialog =>
					{
						// The second add clicks neither distribution nor statuses, so only the
						// type and template lists open, and only two steps follow.
						Click(oDialog, "btnSelectTransmittalType_Click");
						Click(oDialog, "btnTemplate_Click");
						Get<TextBox>(oDialog, "txtStartSerialNumber").Text = "-5";
						Click(oDialog, "btnOK_Click");
					},
					oTypes => Pick(oTypes, "TRANS_CODE", "RFI"),
					oTemplates => Pick(oTemplates, "TEMPLATE_NAME", "Transmittal number")));
				// Counts rather than reading the first row, so a missing or a doubled RFI row both
				// fail.
				Assert.Equal(1, Convert.ToInt32(Query("SELECT COUNT(*) FROM ORDER_TRANSMITTAL_TYPES WHERE ORDER_ID = " + iId + " AND TRANS_TYPE_CODE = 'RFI'").Rows[0][0]));
			}
		}

		[Fact]
		public void TransmittalTypeDetailsAreEditedAndTheLinksHandedBack()
		{
			// The type TR uses template 2 with PDF set and is linked to IFR and WIP, as the helper
			// seeds it.
			int iId = InsertWithType();
			using (frmOrder oForm = Open(iId, "tpTransmittal"))
			{
				Assert.True(Get<Button>(oForm, "btnTransDetails").Enabled);
				bool bShown = false;
				Assert.Empty(Answering(() => Click(oForm, "btnTransDetails_Click"),
					oDialog =>
					{
						// Editing opens with the saved type and template filled in, and with the
						// type's selection button disabled, so the code cannot be changed.
						Assert.Equal("TR", Get<TextBox>(oDialog, "txtTranmitalType").Text);
						Assert.Equal("Transmittal number", Get<TextBox>(oDialog, "txttemplate").Text);
						Assert.False(Get<Button>(oDialog, "btnSelectTransmittalType").Enabled);
						// Checks that the seeded PDF flag and both seeded status links are shown;
						// the result is kept in bShown and asserted once the dialog has closed.
						bShown = Get<CheckBox>(oDialog, "chkConvertToPDF").Checked && Rows(oDialog, "grdTransLCS").Rows.Count == 2;
						Get<CheckBox>(oDialog, "chkConvertToPDF").Checked = false;
						Get<CheckBox>(oDialog, "chkLiveCommenting").Checked = true;
						DevExpress.XtraGrid.Views.Grid.GridView gvLinked = Get<DevExpress.XtraGrid.Views.Grid.GridView>(oDialog, "gvTransLCS");
						// Focuses row 1 of the linked statuses for removal; the save below leaves
						// only IFR, so that row held WIP.
						gvLinked.FocusedRowHandle = 1;
						Click(oDialog, "btnRemoveLCS_Click");
						// Opens the mail configuration; its step picks "Standard release" for
						// operation row 0, which is stored as MAIL_TMPL_ID 1.
						Click(oDialog, "lnkMailConfig_LinkClicked");
						Click(oDialog, "btnOK_Click");
					},
					oMail => PickTemplate(oMail, 0, "Standard release")));
				Assert.True(bShown);

				DataRow oType = Query("SELECT * FROM ORDER_TRANSMITTAL_TYPES WHERE ORDER_ID = " + iId).Rows[0];
				// The PDF and live-comment flags and the mail template are written when the
				// dialog's OK runs, before any save of the order.
				Assert.Equal(0, Convert.ToInt32(oType["CONVERT_RPT_TO_PDF"]));
				Assert.Equal(1, Convert.ToInt32(oType["AUTOMATIC_LIVE_COMMENTS"]));
				Assert.Equal(1, Convert.ToInt32(Query("SELECT MAIL_TMPL_ID FROM ORDER_TRANS_TYPE_MAIL_TMPL WHERE ORDER_ID = " + iId).Rows[0][0]));

				Click(oForm, "btnEdit_Click");
				// The removed status link reaches ORDER_TRANS_TYPE_LCS only with the order's save;
				// after it, one link is left.
				Assert.Empty(Answering(() => Click(oForm, "btnSave_Click")));
				DataTable oDtLinks = Query("SELECT STATUS_CODE FROM ORDER_TRANS_TYPE_LCS WHERE ORDER_ID = " + iId);
				Assert.Single(oDtLinks.Rows);
				Assert.Equal("IFR", oDtLinks.Rows[0][0]);
			}
		}

		[Fact]
		public void SavedDistributionListIsEditedWithoutAddingItsGroupsAgain()
		{
			int iId = InsertWithType();
			using (frmOrder oForm = Open(iId, "tpTransmittal"))
			{
				// The details dialog only opens the distribution dialog and confirms, so both
				// openings share this step.
				Action<Form> Distribution = oDialog =>
				{
					Click(oDialog, "btnDistribution_Click");
					Click(oDialog, "btnOK_Click");
				};
				// btnAdd_Click opens the user list while the users tab is shown and the group list
				// once tpGroups is selected, hence the two list steps that follow.
				Assert.Empty(Answering(() => Click(oForm, "btnTransDetails_Click"), Distribution,
					oDistribution =>
					{
						Get<ComboBox>(oDistribution, "cboDistList").SelectedValue = 1;
						Click(oDistribution, "btnAdd_Click");
						Select(Get<TabControl>(oDistribution, "tabLists"), "tpGroups");
						Click(oDistribution, "btnAdd_Click");
						Click(oDistribution, "btnOK_Click");
					},
					oUsers => Tick(oUsers, "LOGIN_NAME", "ADMIN", "JSMITH"),
					oGroups => Tick(oGroups, "GROUP_DESC", "Engineers")));
				// The two ticked users, ADMIN and JSMITH, give two distribution rows; the group
				// goes to DISTRIBUTION_LIST_ORDER_GROUP.
				Assert.Equal(2, Query("SELECT * FROM ORDER_TRANS_DISTRIBUTION WHERE ORDER_ID = " + iId).Rows.Count);

				// No list step is given this time: a list opening for the saved groups would be an
				// unexpected window and fail the check.
				Assert.Empty(Answering(() => Click(oForm, "btnTransDetails_Click"), Distribution,
					oDistribution =>
					{
						DataGridView dgvUsers = Get<DataGridView>(oDistribution, "dgvUsers");
						dgvUsers.ClearSelection();
						// Selects only the ADMIN row, so btnRemove_Click takes that user alone.
						foreach (DataGridViewRow oRow in dgvUsers.Rows)
							oRow.Selected = oRow.Cells["LOGIN_NAME"].Value.ToString() == "ADMIN";
						Click(oDistribution, "btnRemove_Click");
						Select(Get<TabControl>(oDistribution, "tabLists"), "tpGroups");
						// Sets USER_TYPE 1 on the one group row, as a user edit would, to check
						// that the edit is saved.
						TypeIntoCell(Get<DataGridView>(oDistribution, "dgvGroups"), 0, "USER_TYPE", 1);
						Click(oDistribution, "btnOK_Click");
					}));
				DataTable oDtUsers = Query("SELECT USER_ID FROM ORDER_TRANS_DISTRIBUTION WHERE ORDER_ID = " + iId);
				Assert.Single(oDtUsers.Rows);
				Assert.Equal("JSMITH", oDtUsers.Rows[0][0]);
				// One group row left, with code 2, list 1 and the edited type 1, shows the group
				// was updated and not added again.
				DataTable oDtGroups = Query("SELECT GROUP_CODE, DIST_LIST_ID, USER_TYPE FROM DISTRIBUTION_LIST_ORDER_GROUP WHERE ORDER_ID = " + iId);
				Assert.Single(oDtGroups.Rows);
				Assert.Equal("2", oDtGroups.Rows[0]["GROUP_CODE"].ToString());
				Assert.Equal(1, Convert.ToInt32(oDtGroups.Rows[0]["DIST_LIST_ID"]));
				Assert.Equal(1, Convert.ToInt32(oDtGroups.Rows[0]["USER_TYPE"]));
			}
		}

		[Fact]
		public void MailTemplateSetToNoneIsNoLongerLinked()
		{
			int iId = InsertWithType();
			// Links template 1 to operation 1 and template 3 to operation 3 of the type TR.
			Exec("INSERT INTO ORDER_TRANS_TYPE_MAIL_TMPL (ORDER_ID, TRANS_TYPE_CODE, OPERATION_ID, MAIL_TMPL_ID) VALUES (" + iId + ", 'TR', 1, 1), (" + iId + ", 'TR', 3, 3)");
			using (frmOrder oForm = Open(iId, "tpTransmittal"))
			{
				Assert.Empty(Answering(() => Click(oForm, "btnTransDetails_Click"),
					oDialog =>
					{
						Click(oDialog, "lnkMailConfig_LinkClicked");
						Click(oDialog, "btnOK_Click");
					},
					oMail =>
					{
						// The Release template is only opened and left as it is.
						DataGridView dgvOperations = Get<DataGridView>(oMail, "dgvOperations");
						// Row 0 is put into edit mode and left as it was; row 2 is then set to
						// "(none)" and OK is pressed.
						dgvOperations.CurrentCell = dgvOperations.Rows[0].Cells[1];
						dgvOperations.BeginEdit(true);
						PickTemplate(oMail, 2, "(none)");
					}));
				// Only the operation 1 link survives: setting "(none)" on row 2 deleted the
				// operation 3 link, and the untouched row kept its own.
				DataTable oDtLinks = Query("SELECT OPERATION_ID, MAIL_TMPL_ID FROM ORDER_TRANS_TYPE_MAIL_TMPL WHERE ORDER_ID = " + iId);
				Assert.Single(oDtLinks.Rows);
				Assert.Equal(1, Convert.ToInt32(oDtLinks.Rows[0]["OPERATION_ID"]));

				string sShown = null;
				Assert.Empty(Answering(() => Click(oForm, "btnTransDetails_Click"),
					oDialog =>
					{
						Click(oDialog, "lnkMailConfig_LinkClicked");
						// Cancel closes the details dialog so this second opening changes nothing;
						// the mail step cancels its own dialog through DialogResult.
						Click(oDialog, "btnCancel_Click");
					},
					oMail =>
					{
						DataGridView dgvOperations = Get<DataGridView>(oMail, "dgvOperations");
						sShown = dgvOperations.Rows[0].Cells[1].FormattedValue + "/" + dgvOperations.Rows[2].Cells[1].FormattedValue;
						oMail.DialogResult = DialogResult.Cancel;
					}));
				// Reopened, the dialog shows the kept template for row 0 and "(none)" for row 2.
				Assert.Equal("Standard release/(none)", sShown);
			}
		}

		[Fact]
		public void TransmittalTypeIsViewedReadOnly()
		{
			int iId = InsertWithType();
			using (frmOrder oForm = Open(iId, "tpTransmittal"))
			{
				bool bReadOnly = false;
				// Viewing opens the details dialog with the saved type filled in, with OK and
				// groupBox4 disabled, and with Cancel still enabled to close it.
				Assert.Empty(Answering(() => Click(oForm, "btnTransView_Click"), oDialog =>
				{
					bReadOnly = Get<TextBox>(oDialog, "txtTranmitalType").Text == "TR" && !Get<Button>(oDialog, "btnOK").Enabled
						&& !Get<GroupBox>(oDialog, "groupBox4").Enabled && Get<Button>(oDialog, "btnCancel").Enabled;
					Click(oDialog, "btnCancel_Click");
				}));
				Assert.True(bReadOnly);
			}
		}

		[Fact]
		public void TransmittalTypeGetsAnotherNumberingTemplate()
		{
			int iId = InsertWithType();
			using (frmOrder oForm = Open(iId, "tpTransmittal"))
			{
				// The form's own template button changes the focused type's template directly;
				// "Document number" is stored as id 1.
				Assert.Empty(Answering(() => Click(oForm, "btnTemplate_Click"), oTemplates => Pick(oTemplates, "TEMPLATE_NAME", "Document number")));
				Assert.Equal(1, Convert.ToInt32(Query("SELECT NUM_TEMPLATE_ID FROM ORDER_TRANSMITTAL_TYPES WHERE ORDER_ID = " + iId).Rows[0][0]));
				Assert.Equal("Document number", Rows(oForm, "grdTypeMaster").Rows[0]["TEMPLATE_NAME"]);
			}
		}

		[Fact]
		public void UserGroupsOfATransmittalTypeAreLinkedAndUnlinked()
		{
			int iId = InsertWithType();
			using (frmOrder oForm = Open(iId, "tpTransmittal"))
			{
				// Ticking groups 2 and 3 creates two ORDER_TRANS_TYPE_GRP_LINK rows.
				Assert.Empty(Answering(() => Click(oForm, "btnUserGroups_Click"), oGroups => Tick(oGroups, "GROUP_CODE", "2", "3")));
				Assert.Equal(2, Query("SELECT * FROM ORDER_TRANS_TYPE_GRP_LINK WHERE ORDER_ID = " + iId + " AND TRANS_TYPE_CODE = 'TR'").Rows.Count);

				int iTicked = 0;
				Assert.Empty(Answering(() => Click(oForm, "btnUserGroups_Click"), oGroups =>
				{
					// On the second opening, the two saved links come back ticked; Tick then keeps
					// only 3, so group 2 is unlinked.
					iTicked = Get<DataTable>(oGroups, "oDtRows").Select("SELECTED = true").Length;
					Tick(oGroups, "GROUP_CODE", "3");
				}));
				Assert.Equal(2, iTicked);
				DataTable oDtLinks = Query("SELECT GROUP_CODE FROM ORDER_TRANS_TYPE_GRP_LINK WHERE ORDER_ID = " + iId);
				Assert.Single(oDtLinks.Rows);
				Assert.Equal("3", oDtLinks.Rows[0][0].ToString());
			}
		}

		[Fact]
		public void TransmittalTypeIsRemovedWithWhatHangsOnIt()
		{
			int iId = InsertWithType();
			// A distribution row is seeded so that the removal is also checked against it.
			Exec("INSERT INTO ORDER_TRANS_DISTRIBUTION (ORDER_ID, TRANS_TYPE_CODE, USER_ID, DIST_LIST_ID) VALUES (" + iId + ", 'TR', 'JSMITH', 1)");
			using (frmOrder oForm = Open(iId, "tpTransmittal"))
			{
				// The confirmation question is answered Yes; any further window would fail the
				// check.
				Assert.Empty(Answering(() => Click(oForm, "btnRemoveTransmittal_Click"), oQuestion => oQuestion.DialogResult = DialogResult.Yes));
				foreach (string sTable in new[] { "ORDER_TRANSMITTAL_TYPES", "ORDER_TRANS_TYPE_LCS", "ORDER_TRANS_DISTRIBUTION" })
					Assert.Empty(Query("SELECT * FROM " + sTable + " WHERE ORDER_ID = " + iId).Rows);
				Assert.Empty(Rows(oForm, "grdTypeMaster").Rows);
				// With the only type gone, the remove button is disabled.
				Assert.False(Get<Button>(oForm, "btnRemoveTransmittal").Enabled);

				// The order's save does not bring the removed type's links back.
				Click(oForm, "btnEdit_Click");
				// The save must open no window and must not write the removed type's status links
				// again.
				Assert.Empty(Answering(() => Click(oForm, "btnSave_Click")));
				Assert.Empty(Query("SELECT * FROM ORDER_TRANS_TYPE_LCS WHERE ORDER_ID = " + iId).Rows);
			}
		}

		[Fact]
		public void BoardIsAddedWithItsMembers()
		{
			int iId = Insert(NewNumber("T"));
			using (frmOrder oForm = Open(iId, "tpBoards"))
			{
				int iPermanent = -1, iInvitees = -1;
				Assert.Empty(Answering(() => Click(oForm, "btnAddBoard_Click"),
					oDialog =>
					{
						// The search opens the board list; after BRD1 is picked, the dialog's tree
						// lists hold one permanent member and one invitee.
						Click(oDialog, "btnSearchBoard_Click");
						iPermanent = ((DataView)Get<DevExpress.XtraTreeList.TreeList>(oDialog, "xtlPermemb").DataSource).Count;
						iInvitees = ((DataView)Get<DevExpress.XtraTreeList.TreeList>(oDialog, "xtlInvitees").DataSource).Count;
						Get<NumericUpDown>(oDialog, "nudNextSerialNo").Value = 5;
						Click(oDialog, "btnOK_Click");
					},
					oBoards => Pick(oBoards, "BOARD_CODE", "BRD1")));
				Assert.Equal(1, iPermanent);
				Assert.Equal(1, iInvitees);
				// The next serial number set to 5 is stored on the order's BRD1 row.
				Assert.Equal(5, Convert.ToInt32(Query("SELECT NEXT_SERIAL_NO FROM ORDER_MOM_BOARD WHERE ORDER_ID = " + iId + " AND BOARD_CODE = 'BRD1'").Rows[0][0]));
				Assert.Equal("Design review board", Rows(oForm, "grdBoard").Rows[0]["DESCRIPTION"]);
				Assert.True(Get<Button>(oForm, "btnBoardDetails").Enabled);
			}
		}

		[Fact]
		public void BoardDetailsChangeItsNextSerialNumber()
		{
			int iId = Insert(NewNumber("T"));
			// The order holds its own uniquely named board, serial 1, besides BRD1 with serial 3.
			string sBoard = InsertBoard(iId);
			Exec("INSERT INTO ORDER_MOM_BOARD (ORDER_ID, BOARD_CODE, NEXT_SERIAL_NO) VALUES (" + iId + ", 'BRD1', 3)");
			using (frmOrder oForm = Open(iId, "tpBoards"))
			{
				// Row 0 is the helper's board, which the grid shows before BRD1.
				Get<DevExpress.XtraGrid.Views.Grid.GridView>(oForm, "gvBoard").FocusedRowHandle = 0;
				string sShown = null;
				Assert.Empty(Answering(() => Click(oForm, "btnBoardDetails_Click"), oDialog =>
				{
					sShown = Get<TextBox>(oDialog, "txtBoard").Text;
					Get<NumericUpDown>(oDialog, "nudNextSerialNo").Value = 9;
					Click(oDialog, "btnOK_Click");
				}));
				Assert.Equal("Board " + sBoard, sShown);
				// Only the edited board gets 9; BRD1 keeps 3, and the grid row is refreshed to
				// match.
				Assert.Equal(9, Convert.ToInt32(Query("SELECT NEXT_SERIAL_NO FROM ORDER_MOM_BOARD WHERE BOARD_CODE = '" + sBoard + "'").Rows[0][0]));
				Assert.Equal(3, Convert.ToInt32(Query("SELECT NEXT_SERIAL_NO FROM ORDER_MOM_BOARD WHERE ORDER_ID = " + iId + " AND BOARD_CODE = 'BRD1'").Rows[0][0]));
				Assert.Equal(9, Convert.ToInt32(Rows(oForm, "grdBoard").Select("BOARD_CODE = '" + sBoard + "'")[0]["NEXT_SERIAL_NO"]));
			}
		}

		[Fact]
		public void DefaultBoardIsSetAndABoardRemoved()
		{
			int iId = Insert(NewNumber("T"));
			string sBoard = InsertBoard(iId);
			// BRD1 starts as the default, so setting row 0 as the default must move the flag away
			// from it.
			Exec("INSERT INTO ORDER_MOM_BOARD (ORDER_ID, BOARD_CODE, IS_DEFAULT) VALUES (" + iId + ", 'BRD1', 1)");
			using (frmOrder oForm = Open(iId, "tpBoards"))
			{
				DevExpress.XtraGrid.Views.Grid.GridView gvBoard = Get<DevExpress.XtraGrid.Views.Grid.GridView>(oForm, "gvBoard");
				gvBoard.FocusedRowHandle = 0;
				Click(oForm, "btnDefaultBRD_Click");
				Assert.Equal(sBoard, Query("SELECT BOARD_CODE FROM ORDER_MOM_BOARD WHERE ORDER_ID = " + iId + " AND IS_DEFAULT = 1").Rows[0][0]);
				// The grid keeps exactly one default row after the change.
				Assert.Single(Rows(oForm, "grdBoard").Select("IS_DEFAULT = 1"));

				// Row 1 is BRD1, which is removed after the Yes answer; the helper's board is what
				// is left.
				gvBoard.FocusedRowHandle = 1;
				Assert.Empty(Answering(() => Click(oForm, "btnRemoveBoard_Click"), oQuestion => oQuestion.DialogResult = DialogResult.Yes));
				DataTable oDtLeft = Query("SELECT BOARD_CODE FROM ORDER_MOM_BOARD WHERE ORDER_ID = " + iId);
				Assert.Single(oDtLeft.Rows);
				Assert.Equal(sBoard, oDtLeft.Rows[0][0]);
				Assert.Single(Rows(oForm, "grdBoard").Rows);
			}
		}

		[Fact]
		public void LifeCycleStatusesAreAddedGivenARevisionSeriesAndRemoved()
		{
			int iId = Insert(NewNumber("T"));
			using (frmOrder oForm = Open(iId, "tpLCS"))
			{
				// With no status on the order, the edit button is disabled.
				Assert.False(Get<Button>(oForm, "btnLcsEdit").Enabled);
				Assert.Empty(Answering(() => Click(oForm, "btnLcsAdd_Click"), oStatuses => Tick(oStatuses, "STATUS_CODE", "WIP", "AFC")));
				Assert.Equal(2, Query("SELECT * FROM ORDER_LCS WHERE ORDER_ID = " + iId).Rows.Count);
				Assert.Equal(2, Rows(oForm, "grdLCS").Rows.Count);

				DevExpress.XtraGrid.Views.Grid.GridView gvLCS = Get<DevExpress.XtraGrid.Views.Grid.GridView>(oForm, "gvLCS");
				// Row 1 of the status grid is WIP, which gets the "Alphabetic" series, stored as
				// id 2 and shown as DESCR in the grid.
				gvLCS.FocusedRowHandle = 1;
				Assert.Empty(Answering(() => Click(oForm, "btnLcsEdit_Click"), oSeries => Pick(oSeries, "REV_SERIES_NAME", "Alphabetic")));
				Assert.Equal(2, Convert.ToInt32(Query("SELECT REV_SERIES_ID FROM ORDER_LCS WHERE ORDER_ID = " + iId + " AND STATUS_CODE = 'WIP'").Rows[0][0]));
				Assert.Equal("Alphabetic", Rows(oForm, "grdLCS").Select("STATUS_CODE = 'WIP'")[0]["DESCR"]);

				// Row 0, AFC, is removed, so WIP is the only status left.
				gvLCS.FocusedRowHandle = 0;
				Assert.Empty(Answering(() => Click(oForm, "btnLcsRemove_Click"), oQuestion => oQuestion.DialogResult = DialogResult.Yes));
				DataTable oDtLeft = Query("SELECT STATUS_CODE FROM ORDER_LCS WHERE ORDER_ID = " + iId);
				Assert.Single(oDtLeft.Rows);
				Assert.Equal("WIP", oDtLeft.Rows[0][0]);
			}
		}

		#region Helpers
		/// <summary>A board of the master (named "Board" and its code, shown before BRD1) that the order also has, and its code.</summary>
		private static string InsertBoard(int iId)
		{
			// A "B" and eight upper-case hex digits give a code no other test uses, so queries by
			// BOARD_CODE alone find only this row.
			string sBoard = "B" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
			Exec("INSERT INTO BOARD_MSTR (BOARD_CODE, DESCRIPTION, CHAIRMAN, CONVENOR) VALUES ('" + sBoard + "', 'Board " + sBoard + "', 'ADMIN', 'ADMIN')");
			Exec("INSERT INTO ORDER_MOM_BOARD (ORDER_ID, BOARD_CODE, NEXT_SERIAL_NO) VALUES (" + iId + ", '" + sBoard + "', 1)");
			return sBoard;
		}

		/// <summary>An order with the statuses WIP and IFR and the type TR (template 2, PDF) linked to both.</summary>
		private static int InsertWithType()
		{
			// Seeds an order with WIP and IFR, the type TR with template 2 and PDF, and links from
			// TR to both statuses.
			int iId = Insert(NewNumber("T"));
			Exec("INSERT INTO ORDER_LCS (ORDER_ID, STATUS_CODE) VALUES (" + iId + ", 'WIP'), (" + iId + ", 'IFR')");
			Exec("INSERT INTO ORDER_TRANSMITTAL_TYPES (ORDER_ID, TRANS_TYPE_CODE, NUM_TEMPLATE_ID, CONVERT_RPT_TO_PDF) VALUES (" + iId + ", 'TR', 2, 1)");
			Exec("INSERT INTO ORDER_TRANS_TYPE_LCS (ORDER_ID, TRANS_TYPE_CODE, STATUS_CODE) VALUES (" + iId + ", 'TR', 'IFR'), (" + iId + ", 'TR', 'WIP')");
			return iId;
		}

		private static DataTable Rows(object oForm, string sGrid)
		{
			// The grid's data source is either a DataView, copied into a new table by ToTable, or
			// the DataTable itself; any other source fails the cast.
			object oSource = Get<DevExpress.XtraGrid.GridControl>(oForm, sGrid).DataSource;
			return oSource is DataView ? ((DataView)oSource).ToTable() : (DataTable)oSource;
		}

		/// <summary>Focuses the row of a pick list whose column holds the value, and confirms.</summary>
		private static void Pick(Form oDialog, string sColumn, string sValue)
		{
			DataGridView dgvRows = Get<DataGridView>(oDialog, "dgvRows");
			// Every row is scanned, so when the value occurs twice the last matching row becomes
			// current.
			foreach (DataGridViewRow oRow in dgvRows.Rows)
				if (oRow.Cells[sColumn].Value.ToString() == sValue)
					dgvRows.CurrentCell = oRow.Cells[sColumn];
			// GetMethod finds Accept only on the dialog's own class, or as a non-private inherited
			// method; without it, OK is set as the result, which closes the modal dialog.
			MethodInfo oAccept = oDialog.GetType().GetMethod("Accept", BindingFlags.Instance | BindingFlags.NonPublic);
			if (oAccept != null)
				oAccept.Invoke(oDialog, null);
			else
				oDialog.DialogResult = DialogResult.OK;
		}

		/// <summary>Picks the template in the drop-down of the operation's row, and presses OK with the row still current.</summary>
		private static void PickTemplate(Form oMail, int iRow, string sTemplate)
		{
			DataGridView dgvOperations = Get<DataGridView>(oMail, "dgvOperations");
			// The cell in column 1 is made current and put into edit mode, so EditingControl is
			// the drop-down of that cell.
			dgvOperations.CurrentCell = dgvOperations.Rows[iRow].Cells[1];
			dgvOperations.BeginEdit(true);
			ComboBox cboTemplates = (ComboBox)dgvOperations.EditingControl;
			// FindStringExact gives -1 when no item matches, which leaves nothing selected.
			cboTemplates.SelectedIndex = cboTemplates.FindStringExact(sTemplate);
			PressOk(oMail);
		}

		/// <summary>Ticks the rows of a tick list whose column holds one of the values, and confirms.</summary>
		private static void Tick(Form oDialog, string sColumn, params string[] asValues)
		{
			// Rows not named are set to false, so ticks shown from earlier are cleared; this is
			// how the group test unlinks group 2.
			foreach (DataRow oRow in Get<DataTable>(oDialog, "oDtRows").Rows)
				oRow["SELECTED"] = Array.IndexOf(asValues, oRow[sColumn].ToString()) >= 0;
			// Setting DialogResult closes the modal list and lets Answering move on to the next
			// window.
			oDialog.DialogResult = DialogResult.OK;
		}
		#endregion Helpers
	}
}
