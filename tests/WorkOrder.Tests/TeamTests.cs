/*
 * Seeds an order with two team members for each test, opens the main order window on it and runs
 * the team-tab handlers by name, answering the dialogs and messages they raise, then checks both
 * the database rows and the grids the window shows. OrderWithTeam writes the order, its resources
 * and their roles under the number NewNumber gives, so each test works on its own order. Team,
 * Member and Focus reach the team grid, Group the group tree of a dialog, and the Query-based
 * helpers read back what a handler stored.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Xunit;
using static WorkOrder.Tests.Ui;

namespace WorkOrder.Tests
{
	/// <summary>
	/// The team tabs of the main window (project team, view resources, external resources) and the dialogs they
	/// open, driven as the start opens the window on a saved order: handlers run as the clicks would, dialogs are
	/// answered as they come up.
	/// </summary>
	public class TeamTests
	{
		[Fact]
		public void TheTeamTabShowsTheMembersWithTheirRoles()
		{
			string sNo = NewNumber("T");
			int iId = OrderWithTeam(sNo);
			using (frmOrder oForm = Open())
			{
				Answering(() => Lookup(oForm, sNo));
				DataRow oSmith = Member(oForm, "JSMITH");
				// The roles' budgets give ROLE_B_DURATION_HR 5 + 2 = 7 and DIFFERENCE the member
				// budget less that, 8 - 7 = 1; GROUP_DESC joins the role names.
				Assert.Equal(2, Team(oForm).Count);
				Assert.Equal("John Smith", oSmith["USER_NAME"]);
				Assert.Equal("Document Controllers, Engineers", oSmith["GROUP_DESC"]);
				Assert.Equal(7m, Convert.ToDecimal(oSmith["ROLE_B_DURATION_HR"]));
				Assert.Equal(1m, Convert.ToDecimal(oSmith["DIFFERENCE"]));
				// The rights boxes show project edit on and WBS edit off, as seeded for JSMITH.
				Assert.False(Get<CheckBox>(oForm, "chkWBSEdit").Checked);
				Assert.True(Get<CheckBox>(oForm, "chkProjectEdit").Checked);

				GridView gvTeam = Get<GridView>(oForm, "gvPrjTeam");
				// Handle -1 means no focused row, which disables Remove; focusing row 0 enables
				// it.
				gvTeam.FocusedRowHandle = -1;
				Assert.False(Get<Button>(oForm, "btnRemovePrjTeam").Enabled);
				gvTeam.FocusedRowHandle = 0;
				Assert.True(Get<Button>(oForm, "btnRemovePrjTeam").Enabled);
				Assert.True(Get<Button>(oForm, "button1").Enabled);
			}
		}

		[Fact]
		public void RightsCalendarAndDurationBasisAreStoredBySave()
		{
			string sNo = NewNumber("T");
			int iId = OrderWithTeam(sNo);
			using (frmOrder oForm = Open())
			{
				Answering(() => Lookup(oForm, sNo));
				Click(oForm, "btnEdit_Click");
				// WBS edit can be ticked only after Edit; Save keeps it as EDIT_WBS 1, and the
				// calendar dialog is answered by picking its row by name.
				Get<CheckBox>(oForm, "chkWBSEdit").Checked = true;
				Focus(oForm, "JSMITH");
				Assert.Empty(Answering(() => Click(oForm, "rpiCalendar_ButtonClick"), oDialog => PickRow(oDialog, "CALENDAR_NAME", "Site six-day week")));
				Assert.Equal("Site six-day week", Member(oForm, "JSMITH")["CALENDAR_NAME"]);
				Get<RadioButton>(oForm, "rdbWbs").Checked = true;
				Assert.Empty(Answering(() => Click(oForm, "btnSave_Click")));

				DataRow oSmith = Query("SELECT * FROM ORDER_RESOURCES WHERE ORDER_ID = " + iId + " AND LOGIN_NAME = 'JSMITH'").Rows[0];
				Assert.Equal(1, Convert.ToInt32(oSmith["EDIT_WBS"]));
				// The picked calendar is stored by id (2 here), the budget stays at its seeded 8,
				// and the rdbWbs choice is stored as ACT_DUR_BASED_ON 1.
				Assert.Equal(2, Convert.ToInt32(oSmith["CALENDAR_ID"]));
				Assert.Equal(8m, Convert.ToDecimal(oSmith["BUDGETED_DURATION"]));
				Assert.Equal(1, Convert.ToInt32(Query("SELECT ACT_DUR_BASED_ON FROM ORDER_MASTER WHERE ORDER_ID = " + iId).Rows[0][0]));
				// The window still shows the stored values after Save.
				Assert.Equal("Site six-day week", Member(oForm, "JSMITH")["CALENDAR_NAME"]);
				Assert.True(Get<CheckBox>(oForm, "chkWBSEdit").Checked);
				Assert.True(Get<RadioButton>(oForm, "rdbWbs").Checked);
			}
		}

		[Fact]
		public void UsersJoinTheTeamFromThePickerAndByDiscipline()
		{
			string sNo = NewNumber("T");
			int iId = OrderWithTeam(sNo);
			string sPicked = NewUser("");
			string sCivil = NewUser("CIV");
			using (frmOrder oForm = Open())
			{
				Answering(() => Lookup(oForm, sNo));
				// sPicked has no discipline, so only the picker adds it, with EDIT_WBS 0; picking
				// discipline CIV adds users of that discipline such as sCivil.
				Assert.Empty(Answering(() => Click(oForm, "btnAddUsers_Click"), oDialog => TickRow(oDialog, "LOGIN_NAME", sPicked)));
				Assert.Empty(Answering(() => Click(oForm, "btnDiscpl_Click"), oDialog => PickRow(oDialog, "DISPLN_CODE", "CIV")));

				DataTable oDtTeam = Query("SELECT LOGIN_NAME, EDIT_WBS FROM ORDER_RESOURCES WHERE ORDER_ID = " + iId);
				Assert.Equal(0, Convert.ToInt32(oDtTeam.Select("LOGIN_NAME = '" + sPicked + "'").Single()["EDIT_WBS"]));
				Assert.Single(oDtTeam.Select("LOGIN_NAME = '" + sCivil + "'"));
				// The grid and ORDER_RESOURCES must hold the same number of members.
				Assert.Equal(oDtTeam.Rows.Count, Team(oForm).Count);
				Assert.NotNull(Member(oForm, sPicked));
			}
		}

		[Fact]
		public void RemoveTakesTheMemberAndHisRolesOffAfterTheUserAgrees()
		{
			string sNo = NewNumber("T");
			int iId = OrderWithTeam(sNo);
			using (frmOrder oForm = Open())
			{
				Answering(() => Lookup(oForm, sNo));
				Focus(oForm, "JSMITH");
				// Answering No leaves both members; Yes removes the member's row from
				// ORDER_RESOURCES and its role rows from ORDER_RES_GROUP.
				Answering(() => Click(oForm, "btnRemovePrjTeam_Click"), oDialog => oDialog.DialogResult = DialogResult.No);
				Assert.Equal(2, Team(oForm).Count);

				Focus(oForm, "JSMITH");
				Answering(() => Click(oForm, "btnRemovePrjTeam_Click"), oDialog => oDialog.DialogResult = DialogResult.Yes);
				Assert.Empty(Query("SELECT * FROM ORDER_RESOURCES WHERE ORDER_ID = " + iId + " AND LOGIN_NAME = 'JSMITH'").Rows);
				Assert.Empty(Query("SELECT * FROM ORDER_RES_GROUP WHERE ORDER_ID = " + iId + " AND LOGIN_NAME = 'JSMITH'").Rows);
				Assert.Null(Member(oForm, "JSMITH"));
				Assert.Equal(1, Team(oForm).Count);
			}
		}

		[Fact]
		public void APositionIsGivenToTheFocusedMemberAndTakenAway()
		{
			string sNo = NewNumber("T");
			int iId = OrderWithTeam(sNo);
			string sStored = "SELECT POSITION_CODE FROM ORDER_RESOURCES WHERE ORDER_ID = " + iId + " AND LOGIN_NAME = 'JSMITH'";
			using (frmOrder oForm = Open())
			{
				Answering(() => Lookup(oForm, sNo));
				Focus(oForm, "JSMITH");
				// The position is stored as its code (LE) and shown by its name; removing it sets
				// both to null.
				Assert.Empty(Answering(() => Click(oForm, "btnAddPosition_Click"), oDialog => PickRow(oDialog, "POSITION_NAME", "Lead Engineer")));
				Assert.Equal("LE", Query(sStored).Rows[0][0]);
				Assert.Equal("Lead Engineer", Member(oForm, "JSMITH")["POSITION_NAME"]);

				Focus(oForm, "JSMITH");
				Assert.Empty(Answering(() => Click(oForm, "btnRmovePosition_Click")));
				Assert.Equal(DBNull.Value, Query(sStored).Rows[0][0]);
				Assert.Equal(DBNull.Value, Member(oForm, "JSMITH")["POSITION_NAME"]);
			}
		}

		[Fact]
		public void TheApproverIsTheLastMemberMadeApprover()
		{
			string sNo = NewNumber("T");
			int iId = OrderWithTeam(sNo);
			string sApprovers = "SELECT LOGIN_NAME FROM ORDER_RESOURCES WHERE IS_APPROVER = 1 AND ORDER_ID = " + iId;
			using (frmOrder oForm = Open())
			{
				Answering(() => Lookup(oForm, sNo));
				Focus(oForm, "JSMITH");
				// Only one approver row remains each time: making ADMIN approver clears the flag
				// JSMITH had.
				Assert.Empty(Answering(() => Click(oForm, "btnApprover_Click")));
				Assert.Equal("JSMITH", ((DataRow)Assert.Single(Query(sApprovers).Rows))[0]);
				Assert.Equal(1, Convert.ToInt32(Member(oForm, "JSMITH")["IS_APPROVER"]));

				Focus(oForm, "ADMIN");
				Assert.Empty(Answering(() => Click(oForm, "btnApprover_Click")));
				Assert.Equal("ADMIN", ((DataRow)Assert.Single(Query(sApprovers).Rows))[0]);
				Assert.Equal(0, Convert.ToInt32(Member(oForm, "JSMITH")["IS_APPROVER"]));
			}
		}

		[Fact]
		public void TheResourcePoolGivesRolesAndKeepsEachMembersBudget()
		{
			string sNo = NewNumber("T");
			int iId = OrderWithTeam(sNo);
			// ADMIN already holds group 2 with budget 10 before the pool is used.
			Exec("INSERT INTO ORDER_RES_GROUP (ORDER_ID, USER_GROUP_ID, LOGIN_NAME, BUDGETED_DURATION) VALUES (" + iId + ", 2, 'ADMIN', 10)");
			using (frmOrder oForm = Open())
			{
				Answering(() => Lookup(oForm, sNo));
				Assert.Empty(Answering(() => Click(oForm, "btnResPool_Click"), oDialog =>
				{
					// Group 3 is Document Controllers: ticking ADMIN there adds a group 3 row with
					// budget 0, while the existing rows keep 10, 5 and 2.
					Get<TreeList>(oDialog, "xtlGroup").SetFocusedNode(Group(oDialog, "Document Controllers"));
					// The tick is set on the ADMIN node's ICHECK value rather than by clicking.
					Get<TreeList>(oDialog, "xtlUsers").Nodes.First(o => o["LOGIN_NAME"].ToString() == "ADMIN")["ICHECK"] = 1;
					Click(oDialog, "btnOk_Click");
				}));

				DataTable oDtRoles = Query("SELECT USER_GROUP_ID, LOGIN_NAME, BUDGETED_DURATION FROM ORDER_RES_GROUP WHERE ORDER_ID = " + iId);
				Assert.Equal(10m, Budget(oDtRoles, 2, "ADMIN"));
				Assert.Equal(5m, Budget(oDtRoles, 2, "JSMITH"));
				Assert.Equal(2m, Budget(oDtRoles, 3, "JSMITH"));
				Assert.Equal(0m, Budget(oDtRoles, 3, "ADMIN"));
				Assert.Equal("Document Controllers, Engineers", Member(oForm, "ADMIN")["GROUP_DESC"]);
			}
		}

		[Fact]
		public void AMembersGroupsAndBudgetAreSavedFromUserGroups()
		{
			string sNo = NewNumber("T");
			int iId = OrderWithTeam(sNo);
			using (frmOrder oForm = Open())
			{
				Answering(() => Lookup(oForm, sNo));
				Focus(oForm, "JSMITH");
				Assert.Empty(Answering(() => Click(oForm, "gvPrjTeam_DoubleClick"), oDialog =>
				{
					Assert.Equal("John Smith", Get<TextBox>(oDialog, "txtLoginName").Text);
					TreeListNode oEngineers = Group(oDialog, "Engineers");
					// Unticking Engineers removes JSMITH's group 2 row; the Document Controllers
					// budget is set to 6, and the member's budget in ORDER_RESOURCES also becomes
					// 6, down from 8.
					oEngineers["ICHECK"] = 0;
					oEngineers["BUDGETED_DURATION"] = null;
					Group(oDialog, "Document Controllers")["BUDGETED_DURATION"] = 6;
					Click(oDialog, "btnUpdate_Click");
				}));

				DataTable oDtRoles = Query("SELECT USER_GROUP_ID, LOGIN_NAME, BUDGETED_DURATION FROM ORDER_RES_GROUP WHERE ORDER_ID = " + iId + " AND LOGIN_NAME = 'JSMITH'");
				Assert.Single(oDtRoles.Rows);
				Assert.Equal(6m, Budget(oDtRoles, 3, "JSMITH"));
				Assert.Equal(6m, Convert.ToDecimal(Query("SELECT BUDGETED_DURATION FROM ORDER_RESOURCES WHERE ORDER_ID = " + iId + " AND LOGIN_NAME = 'JSMITH'").Rows[0][0]));
				Assert.Equal("Document Controllers", Member(oForm, "JSMITH")["GROUP_DESC"]);
				Assert.Equal(6m, Convert.ToDecimal(Member(oForm, "JSMITH")["BUDGETED_DURATION"]));
			}
		}

		[Fact]
		public void AUserGroupsSaveThatFailsKeepsTheDialogOpenAndTheTeamAsItWas()
		{
			string sNo = NewNumber("T");
			int iId = OrderWithTeam(sNo);
			using (frmOrder oForm = Open())
			{
				Answering(() => Lookup(oForm, sNo));
				Focus(oForm, "JSMITH");
				bool bOpen = false;
				Answering(() => Click(oForm, "button1_Click"), oDialog =>
				{
					// A null ICHECK makes btnUpdate fail: the dialog stays visible and both role
					// rows remain; the test closes it itself so the handler returns.
					Group(oDialog, "Engineers")["ICHECK"] = null;
					Click(oDialog, "btnUpdate_Click");
					bOpen = oDialog.Visible;
					oDialog.Close();
				});
				Assert.True(bOpen);
				Assert.Equal(2, Query("SELECT * FROM ORDER_RES_GROUP WHERE ORDER_ID = " + iId + " AND LOGIN_NAME = 'JSMITH'").Rows.Count);
			}
		}

		[Fact]
		public void RefreshWorkflowTellsItIsDone()
		{
			string sNo = NewNumber("T");
			OrderWithTeam(sNo);
			using (frmOrder oForm = Open())
			{
				Answering(() => Lookup(oForm, sNo));
				string sShown = null;
				// Text gathers the caption and string fields of the message window, so the check
				// finds the M_4507 text in any of them.
				Answering(() => Click(oForm, "btnRefreshWF_Click"), oMessage => { sShown = Text(oMessage); oMessage.Close(); });
				Assert.Contains(WMsg.MsgManager.GetMessage("M_4507"), sShown);
			}
		}

		[Fact]
		public void ViewResourcesAreAddedAndRemovedAndAllResourcesIsSaved()
		{
			string sNo = NewNumber("T");
			int iId = OrderWithTeam(sNo);
			// The O'V prefix puts a quote into the login, which the SQL the handlers build must
			// carry.
			string sViewer = NewUser("", "O'V");
			Exec("INSERT INTO ORDER_VIEW_RESOURCES (ORDER_ID, LOGIN_NAME) VALUES (" + iId + ", 'JSMITH')");
			using (frmOrder oForm = Open())
			{
				Answering(() => Lookup(oForm, sNo));
				Select(Get<TabControl>(oForm, "tcWO"), "tpProjectViewResource");
				GridControl gcViewers = Get<GridControl>(oForm, "gcPVResource");
				Assert.Equal(1, ((DataView)gcViewers.DataSource).Count);

				Assert.Empty(Answering(() => Click(oForm, "btnPVAdd_Click"), oDialog => TickRow(oDialog, "LOGIN_NAME", sViewer)));
				// Adding and removing a viewer writes to ORDER_VIEW_RESOURCES straight away,
				// before any Save.
				Assert.Equal(2, Viewers(iId).Rows.Count);
				Assert.Equal(2, ((DataView)gcViewers.DataSource).Count);

				GridView gvViewers = (GridView)gcViewers.MainView;
				gvViewers.FocusedRowHandle = Enumerable.Range(0, gvViewers.RowCount).First(i => gvViewers.GetDataRow(i)["LOGIN_NAME"].ToString() == sViewer);
				Assert.Empty(Answering(() => Click(oForm, "btnPVRemove_Click")));
				Assert.Equal("JSMITH", Viewers(iId).Rows.Cast<DataRow>().Single()["LOGIN_NAME"]);
				Assert.Equal(1, ((DataView)gcViewers.DataSource).Count);

				Click(oForm, "btnEdit_Click");
				// With all resources ticked, adding single viewers is disabled; Save stores the
				// flag as ORDER_VIEW_ALL_RESOURCES 1.
				Get<CheckBox>(oForm, "chkAllResources").Checked = true;
				Assert.False(Get<Button>(oForm, "btnPVAdd").Enabled);
				Assert.Empty(Answering(() => Click(oForm, "btnSave_Click")));
				Assert.Equal(1, Convert.ToInt32(Query("SELECT ORDER_VIEW_ALL_RESOURCES FROM ORDER_MASTER WHERE ORDER_ID = " + iId).Rows[0][0]));
			}
		}

		[Fact]
		public void ExternalResourcesAreAddedEditedAndRemoved()
		{
			string sNo = NewNumber("T");
			int iId = OrderWithTeam(sNo);
			Exec("INSERT INTO ORDER_RESOURCES_EXTERNAL (ORDER_ID, EMAIL_NAME, EMAIL_ADDRESS, DESIGNATION, COMPANY) VALUES (" + iId + ", 'Ann Lee', 'ann@client.example', 'Reviewer', 'Client')");
			using (frmOrder oForm = Open())
			{
				Answering(() => Lookup(oForm, sNo));
				Select(Get<TabControl>(oForm, "tcWO"), "tbExternalResources");
				GridView gvExternal = Get<GridView>(oForm, "gvExternalResources");
				Assert.Equal(1, gvExternal.RowCount);

				Assert.Empty(Answering(() => Click(oForm, "btnAddExtResource_Click"), oDialog =>
				{
					Get<TextBox>(oDialog, "txtName").Text = "Bob Hall";
					Get<TextBox>(oDialog, "txtEmailId").Text = "bob@vendor.example";
					Get<TextBox>(oDialog, "txtCompany").Text = "Vendor";
					// The dialog's OK runs through Later so its confirmation message comes up
					// inside the dialog's loop, where the second handler answers OK.
					Later(oDialog, "btnOk_Click");
				}, oMessage => oMessage.DialogResult = DialogResult.OK));
				Assert.Equal(2, gvExternal.RowCount);
				Assert.Equal("Vendor", External(iId, "Bob Hall")["COMPANY"]);

				gvExternal.FocusedRowHandle = Enumerable.Range(0, gvExternal.RowCount).First(i => gvExternal.GetDataRow(i)["EMAIL_NAME"].ToString() == "Bob Hall");
				Assert.Empty(Answering(() => Click(oForm, "btnEditExtResource_Click"), oDialog =>
				{
					Assert.Equal("bob@vendor.example", Get<TextBox>(oDialog, "txtEmailId").Text);
					Get<TextBox>(oDialog, "txtDesignation").Text = "Supplier";
					Later(oDialog, "btnOk_Click");
				}, oMessage => oMessage.DialogResult = DialogResult.OK));
				Assert.Equal("Supplier", External(iId, "Bob Hall")["DESIGNATION"]);
				// The edit shows in the focused grid row as well as in the table.
				Assert.Equal("Supplier", gvExternal.GetDataRow(gvExternal.FocusedRowHandle)["DESIGNATION"]);

				// Remove acts on the focused row, the resource added above, after a Yes and leaves
				// the seeded one.
				Assert.Empty(Answering(() => Click(oForm, "btnRemoveExtResource_Click"), oDialog => oDialog.DialogResult = DialogResult.Yes));
				Assert.Null(External(iId, "Bob Hall"));
				Assert.NotNull(External(iId, "Ann Lee"));
				Assert.Equal(1, gvExternal.RowCount);
			}
		}

		#region Helpers
		/// <summary>
		/// A saved order with ADMIN (project manager; both rights; budget 12) and JSMITH (project right only; budget 8;
		/// roles Engineers 5 and Document Controllers 2).
		/// </summary>
		private static int OrderWithTeam(string sNo)
		{
			// ORDER_ID is not given in the INSERT, so it is read back by the order number.
			Exec("INSERT INTO ORDER_MASTER (ORDER_NO, ORDER_DESCRIPTION, PROJECT_MANAGER) VALUES ('" + sNo + "', 'Order " + sNo + "', 'ADMIN')");
			int iId = Convert.ToInt32(Query("SELECT ORDER_ID FROM ORDER_MASTER WHERE ORDER_NO = '" + sNo + "'").Rows[0][0]);
			Exec("INSERT INTO ORDER_RESOURCES (ORDER_ID, LOGIN_NAME, EDIT_PROJECT, EDIT_WBS, BUDGETED_DURATION) VALUES (" + iId + ", 'ADMIN', 1, 1, 12), (" + iId + ", 'JSMITH', 1, 0, 8)");
			Exec("INSERT INTO ORDER_RES_GROUP (ORDER_ID, USER_GROUP_ID, LOGIN_NAME, BUDGETED_DURATION) VALUES (" + iId + ", 2, 'JSMITH', 5), (" + iId + ", 3, 'JSMITH', 2)");
			return iId;
		}

		private static string NewUser(string sDiscipline, string sPrefix = "U")
		{
			// The login is the prefix plus 8 upper-case hex digits of a new GUID, so runs do not
			// collide; quotes are doubled for the SQL literal.
			string sLogin = sPrefix + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
			Exec("INSERT INTO USER_MSTR (LOGIN_NAME, USER_NAME, DISPLN_CODE) VALUES ('" + sLogin.Replace("'", "''") + "', 'User " + sLogin.Replace("'", "''") + "', '" + sDiscipline + "')");
			return sLogin;
		}

		private static DataView Team(frmOrder oForm)
		{
			return (DataView)Get<GridControl>(oForm, "grdPrjTeam").DataSource;
		}

		private static DataRow Member(frmOrder oForm, string sLogin)
		{
			// The team grid is bound to a DataView; this searches its whole Table, not only the
			// rows the view shows.
			return Team(oForm).Table.Rows.Cast<DataRow>().FirstOrDefault(o => o["LOGIN_NAME"].ToString() == sLogin);
		}

		private static void Focus(frmOrder oForm, string sLogin)
		{
			GridView gvTeam = Get<GridView>(oForm, "gvPrjTeam");
			// First throws when no row has the login.
			gvTeam.FocusedRowHandle = Enumerable.Range(0, gvTeam.RowCount).First(i => gvTeam.GetDataRow(i)["LOGIN_NAME"].ToString() == sLogin);
		}

		private static TreeListNode Group(Form oDialog, string sGroup)
		{
			// Only the tree's top-level nodes are searched.
			return Get<TreeList>(oDialog, "xtlGroup").Nodes.First(o => o["GROUP_DESC"].ToString() == sGroup);
		}

		private static decimal Budget(DataTable oDtRoles, int iGroup, string sLogin)
		{
			// Single throws unless exactly one role row matches the group and login.
			return Convert.ToDecimal(oDtRoles.Select("USER_GROUP_ID = " + iGroup + " AND LOGIN_NAME = '" + sLogin + "'").Single()["BUDGETED_DURATION"]);
		}

		private static DataTable Viewers(int iId)
		{
			return Query("SELECT LOGIN_NAME FROM ORDER_VIEW_RESOURCES WHERE ORDER_ID = " + iId);
		}

		private static DataRow External(int iId, string sName)
		{
			DataTable oDt = Query("SELECT * FROM ORDER_RESOURCES_EXTERNAL WHERE ORDER_ID = " + iId + " AND EMAIL_NAME = '" + sName + "'");
			// Null when the order has no external resource of that name.
			return oDt.Rows.Count > 0 ? oDt.Rows[0] : null;
		}

		/// <summary>The texts a message window holds (its caption and its own text fields).</summary>
		private static string Text(Form oMessage)
		{
			// Fields of any type other than string are skipped; null values join as empty text.
			return oMessage.Text + "|" + string.Join("|", oMessage.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
				.Where(o => o.FieldType == typeof(string)).Select(o => o.GetValue(oMessage)));
		}

		/// <summary>Clicks once the step has returned, so that the message the click opens comes up in the dialog's own loop.</summary>
		private static void Later(Form oDialog, string sHandler)
		{
			// BeginInvoke only queues the click on the dialog's thread, so Later returns at once.
			oDialog.BeginInvoke(new Action(() => Click(oDialog, sHandler)));
		}
		#endregion Helpers
	}
}
