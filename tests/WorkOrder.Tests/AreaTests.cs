/*
 * Drives the order window's system lines, area tree, type lines and document templates against the
 * database. Each test seeds rows with SQL through Exec, opens a saved order on one tab and invokes
 * the form's event handlers by name. Answering runs an action and takes the replies to the dialogs
 * it raises, listed in the order the clicks open them, and every test inspects what it returns.
 * Results are then checked twice: by querying the tables, and through the grids and trees of the
 * form, which is still open. The helpers at the end pick rows in lookup dialogs, walk control and
 * node trees, find grid row handles and seed areas.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using Xunit;
using static WorkOrder.Tests.Ui;

namespace WorkOrder.Tests
{
	/// <summary>
	/// The Systems, Area, Project types and Template tabs of the main window, driven as the start opens it:
	/// a saved order is looked up, the tab is shown and the handlers run as the clicks would; the dialogs
	/// they open are answered as they come up.
	/// </summary>
	public class AreaTests
	{
		#region Systems
		/// <summary>
		/// A VALVES line is seeded so the grid starts at one row; a count of two afterwards shows
		/// the new line was appended rather than put in its place.
		/// </summary>
		[Fact]
		public void SystemAddedInTheDialogIsStoredAndListed()
		{
			int iId = Insert(NewNumber("A"));
			Exec("INSERT INTO ORDER_SYSTEM (ORDER_ID, SYSTEM_CODE, QTY) VALUES (" + iId + ", 'VALVES', 1)");
			using (frmOrder oForm = Open(iId, "tpSystems"))
			{
				Assert.Equal(1, Get<DevExpress.XtraGrid.Views.Grid.GridView>(oForm, "gvSystem").RowCount);
				// The replies follow the order in which the dialogs appear: the part dialog
				// itself, then the group pick from btnSearchPartGroup, the properties grid from
				// btnCustomDetailSystem, the part pick from btnSearchPart and the team pick from
				// btnWFSelect.
				Assert.Empty(Answering(() => Click(oForm, "btnAddSystem_Click"), oPart =>
				{
					Click(oPart, "btnSearchPartGroup_Click");
					Click(oPart, "btnCustomDetailSystem_Click");
					Click(oPart, "btnSearchPart_Click");
					// A quantity of 3 is checked against QTY after the dialog closes.
					Get<NumericUpDown>(oPart, "nudQuantity").Value = 3;
					Click(oPart, "btnWFSelect_Click");
					Click(oPart, "btnOK_Click");
				}, oPick => PickRow(oPick, "GROUP_CODE", "PUMPS"), oProperties =>
				{
					// The properties dialog is reached only through its control tree; the first
					// DataGridView found depth-first holds the values, and row 0's CHAR_VALUE cell
					// gets 'North'.
					DataGridView dgvValues = Controls(oProperties).OfType<DataGridView>().First();
					TypeIntoCell(dgvValues, 0, "CHAR_VALUE", "North");
					PressOk(oProperties);
				}, oPick => PickRow(oPick, "PART_NO", "P-100"),
					oPick => PickRow(oPick, "WF_TEAM_NAME", "Task Approval")));

				// The new line is found by the code PUMPS, the group picked above. The test
				// expects PART_ID 1 behind part P-100 and WF_TEAM_ID 2 behind team Task Approval.
				DataRow oRow = Query("SELECT * FROM ORDER_SYSTEM WHERE ORDER_ID = " + iId + " AND SYSTEM_CODE = 'PUMPS'").Rows[0];
				Assert.Equal(1, Convert.ToInt32(oRow["PART_ID"]));
				Assert.Equal(3, Convert.ToInt32(oRow["QTY"]));
				Assert.Equal(2, Convert.ToInt32(oRow["WF_TEAM_ID"]));
				// The property row is matched on the object type, object id and field values as
				// written; only the stored text is checked.
				Assert.Equal("North", Query("SELECT CHAR_VALUE FROM ORDER_CUSTOM_PROPERTY WHERE OBJECT_TYPE = 7 AND OBJECT_ID = 1 AND CHAR_FIELD = 'CHAR_2'").Rows[0][0]);
				DevExpress.XtraGrid.Views.Grid.GridView gvSystem = Get<DevExpress.XtraGrid.Views.Grid.GridView>(oForm, "gvSystem");
				Assert.Equal(2, gvSystem.RowCount);
				// The new line must be the focused one, and with a line focused the structure
				// details button becomes enabled.
				Assert.Equal("PUMPS", gvSystem.GetFocusedDataRow()["SYSTEM_CODE"]);
				Assert.True(Get<Button>(oForm, "btnStructureDetails").Enabled);
			}
		}
		/// <summary>
		/// One dialog pass opened by double-click changes the quantity, adds a vendor and adds a
		/// resource. JSMITH is seeded in ORDER_RES_GROUP so that the dialog's user tree has a node
		/// to tick.
		/// </summary>
		[Fact]
		public void SystemDetailsEditTheLineItsVendorsAndItsResources()
		{
			int iId = Insert(NewNumber("A"));
			Exec("INSERT INTO ORDER_SYSTEM (ORDER_ID, SYSTEM_CODE, PART_ID, QTY) VALUES (" + iId + ", 'PUMPS', 1, 2)");
			Exec("INSERT INTO ORDER_RES_GROUP (ORDER_ID, USER_GROUP_ID, LOGIN_NAME) VALUES (" + iId + ", 2, 'JSMITH')");
			// ORD_SYS_ID is generated by the database, so it is read back to key the later
			// queries.
			int iSysId = Convert.ToInt32(Query("SELECT ORD_SYS_ID FROM ORDER_SYSTEM WHERE ORDER_ID = " + iId).Rows[0][0]);
			using (frmOrder oForm = Open(iId, "tpSystems"))
			{
				// Row 0, the only line, is focused so that the double-click acts on it.
				Get<DevExpress.XtraGrid.Views.Grid.GridView>(oForm, "gvSystem").FocusedRowHandle = 0;
				string sPart = null;
				Assert.Empty(Answering(() => Click(oForm, "grdSystem_DoubleClick"), oPart =>
				{
					// The part number is captured while the dialog is up and asserted after it has
					// closed.
					sPart = Get<TextBox>(oPart, "txtPartNo").Text;
					Get<NumericUpDown>(oPart, "nudQuantity").Value = 5;
					// Apply is pressed while the first tab is still showing; the stored QTY of 5
					// is checked afterwards.
					Click(oPart, "btnApply_Click");
					TabControl tboSystems = Get<TabControl>(oPart, "tboSystems");
					// The vendor list button is clicked with the vendor tab selected, the way a
					// user reaches it; its pick is answered with V001.
					tboSystems.SelectedTab = Get<TabPage>(oPart, "tabVendor");
					Click(oPart, "btnListofVendors_Click");
					tboSystems.SelectedTab = Get<TabPage>(oPart, "tabSysResource");
					// A user is ticked by writing 1 into the ICHECK cell of that user's node.
					Get<DevExpress.XtraTreeList.TreeList>(oPart, "xtlUsers").Nodes.First(o => o["LOGIN_NAME"].ToString() == "JSMITH")["ICHECK"] = 1;
					Click(oPart, "btnOK_Click");
				}, oPick => PickRow(oPick, "VENDOR_CODE", "V001")));

				Assert.Equal("P-100", sPart);
				Assert.Equal(5, Convert.ToInt32(Query("SELECT QTY FROM ORDER_SYSTEM WHERE ORD_SYS_ID = " + iSysId).Rows[0][0]));
				Assert.Equal("V001", Query("SELECT VENDOR_CODE FROM ORDER_SYSTEM_VENDORS WHERE ORD_SYS_ID = " + iSysId).Rows[0][0]);
				Assert.Equal("JSMITH", Query("SELECT LOGIN_NAME FROM ORDER_SYSTEM_RESOURCES WHERE ORD_SYS_ID = " + iSysId).Rows[0][0]);
				// The main grid row must show the vendor's name (Acme Pumps for V001) and the
				// resource login once the dialog closes, so the grid reflects the saved data.
				DataRow oShown = Get<DevExpress.XtraGrid.Views.Grid.GridView>(oForm, "gvSystem").GetDataRow(0);
				Assert.Equal("Acme Pumps", oShown["VENDOR_NAME"]);
				Assert.Equal("JSMITH", oShown["SYSTEM_RES"]);
			}
		}

		/// <summary>
		/// PUMPS is inserted first, but a descending sort puts VALVES at handle 0. Removing handle
		/// 0 therefore shows that the row under focus in the view is deleted, not the first row of
		/// the data.
		/// </summary>
		[Fact]
		public void RemoveDeletesTheFocusedSystemOfASortedGrid()
		{
			int iId = Insert(NewNumber("A"));
			Exec("INSERT INTO ORDER_SYSTEM (ORDER_ID, SYSTEM_CODE, QTY) VALUES (" + iId + ", 'PUMPS', 1), (" + iId + ", 'VALVES', 1)");
			using (frmOrder oForm = Open(iId, "tpSystems"))
			{
				DevExpress.XtraGrid.Views.Grid.GridView gvSystem = Get<DevExpress.XtraGrid.Views.Grid.GridView>(oForm, "gvSystem");
				gvSystem.SortInfo.AddRange(new[] { new DevExpress.XtraGrid.Columns.GridColumnSortInfo(gvSystem.Columns["SYSTEM_CODE"], DevExpress.Data.ColumnSortOrder.Descending) });
				gvSystem.FocusedRowHandle = 0;
				// Confirms the sort took effect before anything is removed.
				Assert.Equal("VALVES", gvSystem.GetDataRow(0)["SYSTEM_CODE"]);
				Assert.Empty(Answering(() => Click(oForm, "btnRemoveSystem_Click"), oMessage => oMessage.DialogResult = DialogResult.Yes));

				// Single() fails if zero or two rows remain, so exactly the PUMPS line must
				// survive.
				Assert.Equal("PUMPS", Query("SELECT SYSTEM_CODE FROM ORDER_SYSTEM WHERE ORDER_ID = " + iId).Rows.Cast<DataRow>().Single()[0]);
				Assert.Equal(1, gvSystem.RowCount);
			}
		}
		#endregion Systems

		#region Areas
		/// <summary>
		/// Adds a root area, then a child through the context menu command; each OK is followed by
		/// a message that is answered OK.
		/// </summary>
		[Fact]
		public void AreaAndSubAreaAddedInTheDialogAreStoredAndShown()
		{
			int iId = Insert(NewNumber("A"));
			using (frmOrder oForm = Open(iId, "tpArea"))
			{
				Assert.Empty(Answering(() => Click(oForm, "btnAreaAdd_Click"), oArea =>
				{
					Get<TextBox>(oArea, "txtAreaCode").Text = "A1";
					Get<TextBox>(oArea, "txtAreaDesc").Text = "Area one";
					Click(oArea, "btnOK_Click");
				}, oMessage => oMessage.DialogResult = DialogResult.OK));
				DevExpress.XtraTreeList.TreeList xtlArea = Get<DevExpress.XtraTreeList.TreeList>(oForm, "xtlArea");
				Assert.Single(xtlArea.Nodes);
				// The sub-area command is given a node that is both focused and selected, here the
				// single root.
				xtlArea.FocusedNode = xtlArea.Nodes.FirstNode;
				xtlArea.FocusedNode.Selected = true;
				Assert.Empty(Answering(() => Click(oForm, "cmnuSubArea_Click"), oArea =>
				{
					Get<TextBox>(oArea, "txtAreaCode").Text = "A1.1";
					Get<TextBox>(oArea, "txtAreaDesc").Text = "Area one, part one";
					Click(oArea, "btnOK_Click");
				}, oMessage => oMessage.DialogResult = DialogResult.OK));

				// Ordered by code, A1 sorts before A1.1, so row 0 is the parent and row 1 the
				// child, whose PARENT_ORD_AREA_ID must equal row 0's id.
				DataTable oDt = Query("SELECT AREA_CODE, PARENT_ORD_AREA_ID, ORD_AREA_ID FROM ORDER_AREA WHERE ORDER_ID = " + iId + " ORDER BY AREA_CODE");
				Assert.Equal(2, oDt.Rows.Count);
				Assert.Equal(oDt.Rows[0]["ORD_AREA_ID"].ToString(), oDt.Rows[1]["PARENT_ORD_AREA_ID"].ToString());
				// The tree still has one root, with A1.1 nested as its first child.
				Assert.Single(xtlArea.Nodes);
				Assert.Equal("A1.1", xtlArea.Nodes.FirstNode.Nodes.FirstNode["AREA_CODE"]);
			}
		}
		/// <summary>
		/// The parent area is edited with Extend to child ticked. The team picked, Document Review
		/// (expected as WF_TEAM_ID 1), must then be stored on both the parent and the child.
		/// </summary>
		[Fact]
		public void AreaPropertiesAreSaved()
		{
			int iId = Insert(NewNumber("A"));
			// Area returns the new ORD_AREA_ID; passing it as the parent links C under P.
			int iParent = Area(iId, "P", 0, 1), iChild = Area(iId, "C", iParent, 2);
			// JSMITH is seeded in ORDER_RES_GROUP so that the area dialog's user tree lists that
			// login.
			Exec("INSERT INTO ORDER_RES_GROUP (ORDER_ID, USER_GROUP_ID, LOGIN_NAME) VALUES (" + iId + ", 2, 'JSMITH')");
			using (frmOrder oForm = Open(iId, "tpArea"))
			{
				Focus(oForm, iParent);
				Assert.Empty(Answering(() => Click(oForm, "btnAreaProp_Click"), oArea =>
				{
					Get<TextBox>(oArea, "txtAreaCode").Text = "P2";
					Get<TextBox>(oArea, "txtAreaDesc").Text = "Renamed";
					Get<NumericUpDown>(oArea, "nudWeightage").Value = 25;
					Get<CheckBox>(oArea, "chkTaskFilter").Checked = true;
					Get<CheckBox>(oArea, "chkExtendToChild").Checked = true;
					Click(oArea, "btnWFSelect_Click");
					Get<TabControl>(oArea, "tbArea").SelectedTab = Get<TabPage>(oArea, "tpAreaResource");
					DevExpress.XtraTreeList.TreeList xtlUsers = Get<DevExpress.XtraTreeList.TreeList>(oArea, "xtlUsers");
					// The node is selected and then the check-state handler is run directly;
					// together they mark JSMITH as a resource of the area.
					xtlUsers.Nodes.First(o => o["LOGIN_NAME"].ToString() == "JSMITH").Selected = true;
					Click(oArea, "rChkRes_CheckStateChanged");
					Click(oArea, "btnOK_Click");
				}, oPick => PickRow(oPick, "WF_TEAM_NAME", "Document Review"), oMessage => oMessage.DialogResult = DialogResult.OK));

				DataRow oRow = Query("SELECT * FROM ORDER_AREA WHERE ORD_AREA_ID = " + iParent).Rows[0];
				Assert.Equal("P2", oRow["AREA_CODE"]);
				Assert.Equal("Renamed", oRow["AREA_DESCRIPTION"]);
				// Convert.ToDecimal lets 25 compare equal whatever numeric type the column comes
				// back as.
				Assert.Equal(25m, Convert.ToDecimal(oRow["WEIGHTAGE"]));
				Assert.Equal(1, Convert.ToInt32(oRow["FILTER_TASK_RES_AREA"]));
				Assert.Equal(1, Convert.ToInt32(oRow["WF_TEAM_ID"]));
				// The child, untouched in the dialog, must carry the parent's team because Extend
				// to child was ticked.
				Assert.Equal(1, Convert.ToInt32(Query("SELECT WF_TEAM_ID FROM ORDER_AREA WHERE ORD_AREA_ID = " + iChild).Rows[0][0]));
				Assert.Equal("JSMITH", Query("SELECT LOGIN_NAME FROM ORDER_AREA_RESOURCES WHERE ORD_AREA_ID = " + iParent).Rows[0][0]);
				// The tree is expected to show the new code after the dialog closes.
				Assert.Equal("P2", Get<DevExpress.XtraTreeList.TreeList>(oForm, "xtlArea").Nodes.FirstNode["AREA_CODE"]);
			}
		}

		/// <summary>
		/// Areas P, its child C and the separate root Q are seeded. Removing P is refused first and
		/// then accepted.
		/// </summary>
		[Fact]
		public void RemovingAnAreaWithSubAreasRemovesThemAfterTheUserAgrees()
		{
			int iId = Insert(NewNumber("A"));
			int iParent = Area(iId, "P", 0, 1);
			Area(iId, "C", iParent, 2);
			Area(iId, "Q", 0, 3);
			using (frmOrder oForm = Open(iId, "tpArea"))
			{
				Focus(oForm, iParent);
				// After a No, all three areas must still be stored.
				Answering(() => Click(oForm, "btnAreaRemove_Click"), oMessage => oMessage.DialogResult = DialogResult.No);
				Assert.Equal(3, Count("ORDER_AREA WHERE ORDER_ID = " + iId));

				// After a Yes, P and its child C are both gone and only the unrelated root Q
				// remains, in the table and in the tree.
				Answering(() => Click(oForm, "btnAreaRemove_Click"), oMessage => oMessage.DialogResult = DialogResult.Yes);
				Assert.Equal("Q", Query("SELECT AREA_CODE FROM ORDER_AREA WHERE ORDER_ID = " + iId).Rows.Cast<DataRow>().Single()[0]);
				Assert.Equal("Q", Get<DevExpress.XtraTreeList.TreeList>(oForm, "xtlArea").Nodes.Single()["AREA_CODE"]);
			}
		}

		/// <summary>
		/// Releasing sets AREA_RELEASED to 1 on the order, an add attempt is then made while
		/// released, and revoking sets the flag back to 0.
		/// </summary>
		[Fact]
		public void ReleasedAreasCannotBeChangedUntilRevoked()
		{
			int iId = Insert(NewNumber("A"));
			using (frmOrder oForm = Open(iId, "tpArea"))
			{
				Assert.Empty(Answering(() => Click(oForm, "btnReleaseArea_Click"), oMessage => oMessage.DialogResult = DialogResult.OK));
				Assert.Equal(1, Convert.ToInt32(Query("SELECT AREA_RELEASED FROM ORDER_MASTER WHERE ORDER_ID = " + iId).Rows[0][0]));
				// With no replies passed, Answering is expected to return exactly one item for the
				// add attempt on a released order.
				Assert.Single(Answering(() => Click(oForm, "btnAreaAdd_Click")));

				Assert.Empty(Answering(() => Click(oForm, "btnRevokeArea_Click"), oMessage => oMessage.DialogResult = DialogResult.OK));
				Assert.Equal(0, Convert.ToInt32(Query("SELECT AREA_RELEASED FROM ORDER_MASTER WHERE ORDER_ID = " + iId).Rows[0][0]));
			}
		}

		/// <summary>
		/// Roots F and S get SL_NO 1 and 3, and F1 sits under F. Moving S up puts it first; a
		/// second Up leaves the order unchanged because S is already first; Down then restores F,
		/// S.
		/// </summary>
		[Fact]
		public void MovingAnAreaChangesItsPlaceAmongItsSiblingsAndIsStored()
		{
			int iId = Insert(NewNumber("A"));
			int iFirst = Area(iId, "F", 0, 1), iSub = Area(iId, "F1", iFirst, 2), iSecond = Area(iId, "S", 0, 3);
			using (frmOrder oForm = Open(iId, "tpArea"))
			{
				DevExpress.XtraTreeList.TreeList xtlArea = Get<DevExpress.XtraTreeList.TreeList>(oForm, "xtlArea");
				Focus(oForm, iSecond);
				Click(oForm, "btnAreaUp_Click");
				Assert.Equal(new[] { "S", "F" }, xtlArea.Nodes.Select(o => o["AREA_CODE"].ToString()));
				// Focus follows the moved node, so a later click acts on S again.
				Assert.Equal("S", xtlArea.FocusedNode["AREA_CODE"]);
				Click(oForm, "btnAreaUp_Click");
				Assert.Equal(new[] { "S", "F" }, xtlArea.Nodes.Select(o => o["AREA_CODE"].ToString()));

				// Only roots (PARENT_ORD_AREA_ID = 0) are read, ordered by SL_NO, so the stored
				// order is checked independently of the tree.
				string sRoots = "SELECT AREA_CODE FROM ORDER_AREA WHERE ORDER_ID = " + iId + " AND PARENT_ORD_AREA_ID = 0 ORDER BY SL_NO";
				Assert.Equal(new[] { "S", "F" }, Query(sRoots).Rows.Cast<DataRow>().Select(o => o[0].ToString()));
				// S is still focused, so Down moves it back below F, both in storage and in the
				// tree.
				Click(oForm, "btnAreaDown_Click");
				Assert.Equal(new[] { "F", "S" }, Query(sRoots).Rows.Cast<DataRow>().Select(o => o[0].ToString()));
				Assert.Equal(new[] { "F", "S" }, xtlArea.Nodes.Select(o => o["AREA_CODE"].ToString()));
			}
		}

		/// <summary>
		/// F is expanded and its child F1 focused, then the properties dialog is cancelled.
		/// Afterwards F must still be expanded, S still collapsed and F1 still focused.
		/// </summary>
		[Fact]
		public void ExpandedAreasAndTheFocusedOneStayAfterAChange()
		{
			int iId = Insert(NewNumber("A"));
			int iFirst = Area(iId, "F", 0, 1), iSub = Area(iId, "F1", iFirst, 2), iSecond = Area(iId, "S", 0, 3);
			Area(iId, "S1", iSecond, 4);
			using (frmOrder oForm = Open(iId, "tpArea"))
			{
				DevExpress.XtraTreeList.TreeList xtlArea = Get<DevExpress.XtraTreeList.TreeList>(oForm, "xtlArea");
				// FirstNode is F, whose SL_NO of 1 places it before S.
				xtlArea.Nodes.FirstNode.Expanded = true;
				Focus(oForm, iSub);
				Answering(() => Click(oForm, "btnAreaProp_Click"), oArea => oArea.DialogResult = DialogResult.Cancel);

				Assert.True(xtlArea.Nodes.FirstNode.Expanded);
				// LastNode is S; it has the child S1, so it could expand, but it must stay
				// collapsed.
				Assert.False(xtlArea.Nodes.LastNode.Expanded);
				Assert.Equal("F1", xtlArea.FocusedNode["AREA_CODE"]);
			}
		}

		/// <summary>
		/// Copies areas P and C from a source order into a new order, with the import of area
		/// resources ticked. JSMITH is a resource of P in the source and is also seeded in
		/// ORDER_RESOURCES of the target.
		/// </summary>
		[Fact]
		public void AreasOfAnotherProjectAreImportedWithTheirResources()
		{
			int iSource = Insert(NewNumber("A")), iId = Insert(NewNumber("A"));
			int iParent = Area(iSource, "P", 0, 1);
			Area(iSource, "C", iParent, 2);
			Exec("INSERT INTO ORDER_AREA_RESOURCES (ORDER_ID, ORD_AREA_ID, USER_GROUP_ID, LOGIN_NAME, RESOURCE_TYPE) VALUES (" + iSource + ", " + iParent + ", 2, 'JSMITH', 0)");
			Exec("INSERT INTO ORDER_RESOURCES (ORDER_ID, LOGIN_NAME) VALUES (" + iId + ", 'JSMITH')");
			// The source is picked in the dialog by ORDER_NO, which NewNumber generated, so it is
			// read back.
			string sSourceNo = Query("SELECT ORDER_NO FROM ORDER_MASTER WHERE ORDER_ID = " + iSource).Rows[0][0].ToString();
			using (frmOrder oForm = Open(iId, "tpArea"))
			{
				Assert.Empty(Answering(() => Click(oForm, "btnImportArea_Click"), oImport =>
				{
					Click(oImport, "btnSelectProject_Click");
					Get<CheckBox>(oImport, "chkImportAreaResources").Checked = true;
					Click(oImport, "btnImport_Click");
				}, oPick => PickRow(oPick, "ORDER_NO", sSourceNo), oMessage => oMessage.DialogResult = DialogResult.OK));

				DataTable oDt = Query("SELECT AREA_CODE, PARENT_ORD_AREA_ID, ORD_AREA_ID FROM ORDER_AREA WHERE ORDER_ID = " + iId + " ORDER BY AREA_CODE");
				// Ordered by code, C comes before P, so row 1 is the copied parent and row 0 its
				// child.
				Assert.Equal(new[] { "C", "P" }, oDt.Rows.Cast<DataRow>().Select(o => o["AREA_CODE"].ToString()));
				// The copies get new ids, so the links are checked against the target's own ids:
				// the child points to the new P, and so does the copied resource row.
				Assert.Equal(oDt.Rows[1]["ORD_AREA_ID"].ToString(), oDt.Rows[0]["PARENT_ORD_AREA_ID"].ToString());
				Assert.Equal(oDt.Rows[1]["ORD_AREA_ID"].ToString(), Query("SELECT ORD_AREA_ID FROM ORDER_AREA_RESOURCES WHERE ORDER_ID = " + iId).Rows[0][0].ToString());
				Assert.Equal("P", Get<DevExpress.XtraTreeList.TreeList>(oForm, "xtlArea").Nodes.Single()["AREA_CODE"]);
			}
		}

		/// <summary>
		/// Two passes through the import dialog: the first writes a template to a temp file and
		/// cancels, the second reads the same workbook back after two rows are typed into it.
		/// </summary>
		[Fact]
		public void TheAreaTemplateIsWrittenAndItsFilledInRowsAreImported()
		{
			int iId = Insert(NewNumber("A"));
			// A fresh number names the file, the same way it names orders.
			string sFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), NewNumber("A") + ".xlsx");
			using (frmOrder oForm = Open(iId, "tpArea"))
			{
				Assert.Empty(Answering(() => Click(oForm, "btnImportArea_Click"), oImport =>
				{
					// The link handler gets event args with a null link. The save dialog it opens
					// is answered with the temp path, and the message that follows with Cancel.
					Click(oImport, "linkGentemplate_LinkClicked", new LinkLabelLinkClickedEventArgs(null));
					oImport.DialogResult = DialogResult.Cancel;
				}, oSave => ChooseFile(oSave, sFile), oDone => oDone.DialogResult = DialogResult.Cancel));
				string sProperty = string.Empty;
				// The workbook carries a custom ORDER_ID property; its value AREA_ plus the order
				// id ties the template to this order's areas.
				new AppLink.ExcelInterface().GetCustomPropertyValueZALRANEX(sFile, "ORDER_ID", ref sProperty);
				Assert.Equal("AREA_" + iId, sProperty);

				using (ClosedXML.Excel.XLWorkbook oWb = new ClosedXML.Excel.XLWorkbook(sFile))
				{
					ClosedXML.Excel.IXLWorksheet oWs = oWb.Worksheet(1);
					// Hierarchy 1 and 1.1 make E1.1 a child of E1. E1 gets weightage 10 and team
					// Task Approval, and E1.1 leaves both blank.
					string[][] aasRows = { new[] { "1", "E1", "Excel one", "10", "Task Approval" }, new[] { "1.1", "E1.1", "Excel one, one", "", "" } };
					// Writing starts at i + 2 to stay below the first row, and j + 1 because
					// ClosedXML cells are 1-based.
					for (int i = 0; i < aasRows.Length; i++)
						for (int j = 0; j < 5; j++)
							oWs.Cell(i + 2, j + 1).Value = aasRows[i][j];
					oWb.Save();
				}
				Assert.Empty(Answering(() => Click(oForm, "btnImportArea_Click"), oImport =>
				{
					// With the Excel option chosen, the select button opens a file dialog,
					// answered with the same path, instead of an order pick.
					Get<RadioButton>(oImport, "rbImportExcel").Checked = true;
					Click(oImport, "btnSelectProject_Click");
					Click(oImport, "btnImport_Click");
				}, oOpen => ChooseFile(oOpen, sFile), oMessage => oMessage.DialogResult = DialogResult.OK));

				DataTable oDt = Query("SELECT AREA_CODE, PARENT_ORD_AREA_ID, ORD_AREA_ID, WEIGHTAGE, WF_TEAM_ID FROM ORDER_AREA WHERE ORDER_ID = " + iId + " ORDER BY AREA_CODE");
				Assert.Equal(new[] { "E1", "E1.1" }, oDt.Rows.Cast<DataRow>().Select(o => o["AREA_CODE"].ToString()));
				// Weightage 10 and WF_TEAM_ID 2, the id expected for Task Approval, come from row
				// E1.
				Assert.Equal(10m, Convert.ToDecimal(oDt.Rows[0]["WEIGHTAGE"]));
				Assert.Equal(2, Convert.ToInt32(oDt.Rows[0]["WF_TEAM_ID"]));
				// The hierarchy numbers became the parent link: E1.1 points to E1's generated id.
				Assert.Equal(oDt.Rows[0]["ORD_AREA_ID"].ToString(), oDt.Rows[1]["PARENT_ORD_AREA_ID"].ToString());
				Assert.Equal("E1", Get<DevExpress.XtraTreeList.TreeList>(oForm, "xtlArea").Nodes.Single()["AREA_CODE"]);
				// No visible form whose only control reads Loading Data... may remain open once
				// the import is done.
				Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), o => o.Visible && o.Controls.Count == 1 && o.Controls[0].Text == "Loading Data...");
			}
			// The temp workbook is deleted once the form is closed.
			System.IO.File.Delete(sFile);
		}
		/// <summary>
		/// One row names a known team and the other an unknown one. The import grid must flag U1
		/// with the M_9433 message, and the dialog that follows is answered No.
		/// </summary>
		[Fact]
		public void AWorkbookRowWithAnUnknownTeamAmongKnownOnesIsReportedAndNothingImported()
		{
			int iId = Insert(NewNumber("A"));
			// Area Z is seeded so that a count of one afterwards shows Z was kept and neither K1
			// nor U1 was added.
			Exec("INSERT INTO ORDER_AREA (ORDER_ID, PARENT_ORD_AREA_ID, AREA_CODE, AREA_DESCRIPTION) VALUES (" + iId + ", 0, 'Z', 'Existing')");
			string sFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), NewNumber("A") + ".xlsx"), sErr = string.Empty;
			// The template is generated directly with the column list, tagged AREA_ plus this
			// order's id as the dialog's own template was above.
			new AppLink.ExcelInterface().GenerateAreaExcelTemplateZALRANEX("Hierarchy*,Area Code*,Description*,Weightage,Workflow", "AREA_" + iId, "x", null, ref sFile, ref sErr);
			using (ClosedXML.Excel.XLWorkbook oWb = new ClosedXML.Excel.XLWorkbook(sFile))
			{
				string[][] aasRows = { new[] { "1", "K1", "Known team", "", "Task Approval" }, new[] { "2", "U1", "Unknown team", "", "No Such Team" } };
				for (int i = 0; i < aasRows.Length; i++)
					for (int j = 0; j < 5; j++)
						oWb.Worksheet(1).Cell(i + 2, j + 1).Value = aasRows[i][j];
				oWb.Save();
			}
			using (frmOrder oForm = Open(iId, "tpArea"))
			{
				string sComment = null;
				Assert.Empty(Answering(() => Click(oForm, "btnImportArea_Click"), oImport =>
				{
					Get<RadioButton>(oImport, "rbImportExcel").Checked = true;
					Click(oImport, "btnSelectProject_Click");
					Click(oImport, "btnImport_Click");
					// The error text is read from the row for U1 in the dialog's grid data before
					// the dialog is cancelled.
					sComment = ((DataTable)Get<DevExpress.XtraGrid.GridControl>(oImport, "grdctrlArea").DataSource).Select("AREA_CODE = 'U1'")[0]["ERROR_MESSAGE"].ToString();
					oImport.DialogResult = DialogResult.Cancel;
				}, oOpen => ChooseFile(oOpen, sFile), oUnderSelected => oUnderSelected.DialogResult = DialogResult.No));

				// Contains lets the row's message hold more text around the catalogue message.
				Assert.Contains(WMsg.MsgManager.GetMessage("M_9433"), sComment);
				Assert.Equal(1, Count("ORDER_AREA WHERE ORDER_ID = " + iId));
			}
			System.IO.File.Delete(sFile);
		}
		/// <summary>
		/// The template is tagged AREA with no order id. Selecting it must show the M_9430 message,
		/// and the dialog is then cancelled.
		/// </summary>
		[Fact]
		public void AWorkbookNotMadeForAreasIsRefusedWithAMessage()
		{
			int iId = Insert(NewNumber("A"));
			string sFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), NewNumber("A") + ".xlsx"), sErr = string.Empty;
			new AppLink.ExcelInterface().GenerateAreaExcelTemplateZALRANEX("Hierarchy*,Area Code*,Description*,Weightage,Workflow", "AREA", "x", null, ref sFile, ref sErr);
			using (frmOrder oForm = Open(iId, "tpArea"))
			{
				string sShown = null;
				Assert.Empty(Answering(() => Click(oForm, "btnImportArea_Click"), oImport =>
				{
					Get<RadioButton>(oImport, "rbImportExcel").Checked = true;
					Click(oImport, "btnSelectProject_Click");
					oImport.DialogResult = DialogResult.Cancel;
				}, oOpen => ChooseFile(oOpen, sFile), oMessage =>
				{
					// The shown text lives in the non-public instance field msgbox_text of the
					// message box, so it is read by reflection.
					sShown = oMessage.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(oMessage).ToString();
					oMessage.DialogResult = DialogResult.OK;
				}));
				Assert.Equal(WMsg.MsgManager.GetMessage("M_9430"), sShown);
			}
			System.IO.File.Delete(sFile);
		}
		#endregion Areas

		#region Project types
		/// <summary>
		/// Edit mode must make the type grid editable. A new line starts with STATUS 'N', the
		/// picker sets its type, and the save writes it.
		/// </summary>
		[Fact]
		public void ATypeLinePickedAndSavedIsStored()
		{
			int iId = Insert(NewNumber("A"));
			using (frmOrder oForm = Open(iId, "tpProjectSites"))
			{
				Click(oForm, "btnEdit_Click");
				DevExpress.XtraGrid.Views.Grid.GridView gvProjectType = Get<DevExpress.XtraGrid.Views.Grid.GridView>(oForm, "gvProjectType");
				Assert.True(gvProjectType.OptionsBehavior.Editable);
				Click(oForm, "btnAddPtype_Click");
				Assert.Equal("N", gvProjectType.GetFocusedDataRow()["STATUS"]);
				// The type is filled through the row's button editor, whose pick dialog is
				// answered with Procurement.
				Assert.Empty(Answering(() => Click(oForm, "rpiPtype_ButtonClick"), oPick => PickRow(oPick, "ORDER_TYPE_DESC", "Procurement")));
				gvProjectType.GetFocusedDataRow()["ITEM_NAME"] = "Item P";
				// A save with no replies supplied must raise no dialog.
				Assert.Empty(Answering(() => Click(oForm, "btnSave_Click")));

				DataRow oRow = Query("SELECT * FROM ORDER_TYPE WHERE ORDER_ID = " + iId).Rows.Cast<DataRow>().Single();
				// ORDER_TYPE_ID 2 is the id this test expects behind Procurement.
				Assert.Equal(2, Convert.ToInt32(oRow["ORDER_TYPE_ID"]));
				Assert.Equal("Item P", oRow["ITEM_NAME"]);
			}
		}

		/// <summary>
		/// A line saved once and saved again after an unrelated description change must leave
		/// exactly one ORDER_TYPE row. The section below checks that a cleared line does not carry
		/// over to another order.
		/// </summary>
		[Fact]
		public void ATypeLineIsSentOnceAndOnlyWithItsOwnProject()
		{
			int iId = Insert(NewNumber("A"));
			string sOtherNo = NewNumber("A");
			int iOther = Insert(sOtherNo);
			using (frmOrder oForm = Open(iId, "tpProjectSites"))
			{
				Click(oForm, "btnEdit_Click");
				AddTypeLine(oForm, "Construction", "Site works");
				Assert.Empty(Answering(() => Click(oForm, "btnSave_Click")));
				Click(oForm, "btnEdit_Click");
				Get<TextBox>(oForm, "txtDescription").Text = "Saved again";
				Assert.Empty(Answering(() => Click(oForm, "btnSave_Click")));
				Assert.Single(Query("SELECT * FROM ORDER_TYPE WHERE ORDER_ID = " + iId).Rows);

				// A line typed and cleared away does not reach the order opened next.
				Select(Get<TabControl>(oForm, "tcWO"), "tpProjectSites");
				Click(oForm, "btnEdit_Click");
				AddTypeLine(oForm, "Procurement", "Not saved");
				Click(oForm, "btnClear_Click_1");
				// Lookup moves the form to the other order by its number, and that order is then
				// saved; it must end up with no type rows.
				Assert.Empty(Answering(() => Lookup(oForm, sOtherNo)));
				Click(oForm, "btnEdit_Click");
				Assert.Empty(Answering(() => Click(oForm, "btnSave_Click")));
				Assert.Empty(Query("SELECT * FROM ORDER_TYPE WHERE ORDER_ID = " + iOther).Rows);
			}
		}

		/// <summary>
		/// Two lines are stored: Item 1 is edited and saved, then Item 3 is removed after a Yes.
		/// </summary>
		[Fact]
		public void AnEditedStoredTypeLineIsSavedAndARemovedOneDeleted()
		{
			int iId = Insert(NewNumber("A"));
			Exec("INSERT INTO ORDER_TYPE (ORDER_ID, ORDER_TYPE_ID, ITEM_NAME, SITE_NAME) VALUES (" + iId + ", 1, 'Item 1', 'Site 1'), (" + iId + ", 3, 'Item 3', 'Site 3')");
			using (frmOrder oForm = Open(iId, "tpProjectSites"))
			{
				Click(oForm, "btnEdit_Click");
				DevExpress.XtraGrid.Views.Grid.GridView gvProjectType = Get<DevExpress.XtraGrid.Views.Grid.GridView>(oForm, "gvProjectType");
				// Handle finds the row by item name instead of assuming a handle for the insert
				// order.
				gvProjectType.FocusedRowHandle = Handle(gvProjectType, "ITEM_NAME", "Item 1");
				// The validating handler runs on the focused row before the cell is changed, as a
				// user's edit would trigger it.
				Click(oForm, "gvProjectType_ValidatingEditor");
				gvProjectType.GetFocusedDataRow()["SITE_NAME"] = "Site 1b";
				Assert.Empty(Answering(() => Click(oForm, "btnSave_Click")));
				Assert.Equal("Site 1b", Query("SELECT SITE_NAME FROM ORDER_TYPE WHERE ORDER_ID = " + iId + " AND ORDER_TYPE_ID = 1").Rows[0][0]);

				gvProjectType.FocusedRowHandle = Handle(gvProjectType, "ITEM_NAME", "Item 3");
				Assert.Empty(Answering(() => Click(oForm, "btnRemovePtype_Click"), oMessage => oMessage.DialogResult = DialogResult.Yes));
				Assert.Equal("Item 1", Query("SELECT ITEM_NAME FROM ORDER_TYPE WHERE ORDER_ID = " + iId).Rows.Cast<DataRow>().Single()[0]);
				// -1 from Handle means no row in the view holds Item 3 any more.
				Assert.Equal(-1, Handle(gvProjectType, "ITEM_NAME", "Item 3"));
			}
		}

		/// <summary>
		/// The numbering dialog renames the line in its tree and picks a template; button1 then
		/// saves, and the result is checked in the table and in the form's type data set.
		/// </summary>
		[Fact]
		public void DocumentNumberingTemplatesOfTheTypeLinesAreSaved()
		{
			int iId = Insert(NewNumber("A"));
			Exec("INSERT INTO ORDER_TYPE (ORDER_ID, ORDER_TYPE_ID, ITEM_NAME, SITE_NAME) VALUES (" + iId + ", 1, 'Item 1', 'Site 1')");
			using (frmOrder oForm = Open(iId, "tpProjectSites"))
			{
				Assert.Empty(Answering(() => Click(oForm, "btnAdvanced_Click_1"), oDocNumGen =>
				{
					DevExpress.XtraTreeList.TreeList xtlLI = Get<DevExpress.XtraTreeList.TreeList>(oDocNumGen, "xtlLI");
					xtlLI.FocusedNode = xtlLI.Nodes.FirstNode;
					xtlLI.FocusedNode["ITEM_NAME"] = "Item 1b";
					Click(oDocNumGen, "riTemplate_ButtonClick");
					Click(oDocNumGen, "button1_Click");
					// If the dialog is still showing after the save, it is cancelled so the
					// Answering call can return.
					if (oDocNumGen.Visible) oDocNumGen.DialogResult = DialogResult.Cancel;
				}, oPick => PickRow(oPick, "TEMPLATE_NAME", "Document number"), oMessage => oMessage.DialogResult = DialogResult.OK));

				DataRow oRow = Query("SELECT ITEM_NAME, DOC_NUM_TEMPLATE_ID FROM ORDER_TYPE WHERE ORDER_ID = " + iId).Rows[0];
				Assert.Equal("Item 1b", oRow["ITEM_NAME"]);
				// DOC_NUM_TEMPLATE_ID 1 is the id expected for Document number.
				Assert.Equal(1, Convert.ToInt32(oRow["DOC_NUM_TEMPLATE_ID"]));
				// oDsPtye on the main form must also show the new name.
				Assert.Equal("Item 1b", Get<DataSet>(oForm, "oDsPtye").Tables[0].Rows[0]["ITEM_NAME"]);
			}
		}
		#endregion Project types

		#region Templates
		/// <summary>
		/// Assigns Report template (expected as TEMPLATE_ID 2), reads the row count of its
		/// properties grid, then removes it.
		/// </summary>
		[Fact]
		public void TemplatesAreAssignedShownAndRemoved()
		{
			int iId = Insert(NewNumber("A"));
			using (frmOrder oForm = Open(iId, "tpTemplate"))
			{
				DevExpress.XtraTreeList.TreeList xtlTemplates = Get<DevExpress.XtraTreeList.TreeList>(oForm, "xtlTemplates");
				Assert.Empty(Answering(() => Click(oForm, "btnAssignTemplate_Click"), oPick => PickRow(oPick, "TEMPLATE_NAME", "Report template")));
				Assert.Equal(2, Convert.ToInt32(Query("SELECT TEMPLATE_ID FROM ORDER_DOC_TEMPLATES WHERE ORDER_ID = " + iId).Rows.Cast<DataRow>().Single()[0]));
				Assert.Equal("Report template", xtlTemplates.Nodes.Single()["TEMPLATE_NAME"]);

				xtlTemplates.FocusedNode = xtlTemplates.Nodes.FirstNode;
				// With a template node focused, the property button is enabled.
				Assert.True(Get<Button>(oForm, "btnTempProperty").Enabled);
				int iShown = 0;
				Assert.Empty(Answering(() => Click(oForm, "btnTempProperty_Click"), oGrid =>
				{
					iShown = Controls(oGrid).OfType<DataGridView>().First().Rows.Count;
					oGrid.DialogResult = DialogResult.Cancel;
				}));
				// The properties grid is expected to have one row.
				Assert.Equal(1, iShown);

				Assert.Empty(Answering(() => Click(oForm, "btnRemoveTemplate_Click"), oMessage => oMessage.DialogResult = DialogResult.Yes));
				Assert.Equal(0, Count("ORDER_DOC_TEMPLATES WHERE ORDER_ID = " + iId));
				// After removal, both the table and the tree are empty.
				Assert.Empty(xtlTemplates.Nodes);
			}
		}
		#endregion Templates

		#region Helpers
		/// <summary>Focuses the row of the dialog's list whose column holds the value, and presses OK.</summary>
		private static void PickRow(Form oDialog, string sColumn, string sValue)
		{
			// The first DataGridView found depth-first is taken as the list; First throws and
			// fails the test if no row holds the value.
			DataGridView dgvRows = Controls(oDialog).OfType<DataGridView>().First();
			DataGridViewRow oRow = dgvRows.Rows.Cast<DataGridViewRow>().First(o => o.Cells[sColumn].Value.ToString() == sValue);
			dgvRows.ClearSelection();
			// A DataGridView's current cell must be visible, so the first visible cell of the row
			// is made current before the row is selected.
			dgvRows.CurrentCell = oRow.Cells.Cast<DataGridViewCell>().First(o => o.Visible);
			oRow.Selected = true;
			// Where the bound table has a SELECTED column, the flag is also set on the underlying
			// row.
			if (((DataRowView)oRow.DataBoundItem).Row.Table.Columns.Contains("SELECTED"))
				((DataRowView)oRow.DataBoundItem).Row["SELECTED"] = true;
			// OK is found by its text and clicked through PerformClick.
			Controls(oDialog).OfType<Button>().First(o => o.Text == "OK").PerformClick();
		}

		/// <summary>
		/// Yields every descendant depth-first, each parent before its children; callers rely on
		/// this order when they take the first grid found.
		/// </summary>
		private static IEnumerable<Control> Controls(Control oParent)
		{
			foreach (Control oChild in oParent.Controls)
			{
				yield return oChild;
				foreach (Control oGrandChild in Controls(oChild))
					yield return oGrandChild;
			}
		}

		/// <summary>Focuses and selects the area's node.</summary>
		private static void Focus(frmOrder oForm, int iAreaId)
		{
			DevExpress.XtraTreeList.TreeList xtlArea = Get<DevExpress.XtraTreeList.TreeList>(oForm, "xtlArea");
			// fAll is declared as null first so the lambda can call itself; it flattens the tree
			// with each node before its children.
			Func<IEnumerable<TreeListNode>, IEnumerable<TreeListNode>> fAll = null;
			fAll = oNodes => oNodes.SelectMany(o => new[] { o }.Concat(fAll(o.Nodes)));
			// First throws if no node has the id, so a missing area fails the test here.
			TreeListNode oNode = fAll(xtlArea.Nodes).First(o => Convert.ToInt32(o["ORD_AREA_ID"]) == iAreaId);
			xtlArea.FocusedNode = oNode;
			oNode.Selected = true;
		}

		/// <summary>Adds a type line with the type picked and the item named, as the Project Sites tab's buttons do.</summary>
		private static void AddTypeLine(frmOrder oForm, string sType, string sItem)
		{
			Click(oForm, "btnAddPtype_Click");
			Assert.Empty(Answering(() => Click(oForm, "rpiPtype_ButtonClick"), oPick => PickRow(oPick, "ORDER_TYPE_DESC", sType)));
			Get<DevExpress.XtraGrid.Views.Grid.GridView>(oForm, "gvProjectType").GetFocusedDataRow()["ITEM_NAME"] = sItem;
		}

		/// <summary>
		/// Returns the first handle from 0 to RowCount - 1 whose data row holds the value as text,
		/// or -1; handles without a data row are skipped.
		/// </summary>
		private static int Handle(DevExpress.XtraGrid.Views.Grid.GridView gvView, string sColumn, string sValue)
		{
			for (int iHandle = 0; iHandle < gvView.RowCount; iHandle++)
				if (gvView.GetDataRow(iHandle) != null && gvView.GetDataRow(iHandle)[sColumn].ToString() == sValue)
					return iHandle;
			return -1;
		}

		/// <summary>
		/// Inserts an area described as 'Area ' plus its code and returns MAX(ORD_AREA_ID) as its
		/// id. A parent of 0 makes a root; for example Area(id, "C", 5, 2) stores C under area 5
		/// with SL_NO 2.
		/// </summary>
		private static int Area(int iOrderId, string sCode, int iParent, int iSlNo)
		{
			Exec("INSERT INTO ORDER_AREA (ORDER_ID, PARENT_ORD_AREA_ID, AREA_CODE, AREA_DESCRIPTION, SL_NO) VALUES (" + iOrderId + ", " + iParent + ", '" + sCode + "', 'Area " + sCode + "', " + iSlNo + ")");
			return Convert.ToInt32(Query("SELECT MAX(ORD_AREA_ID) FROM ORDER_AREA").Rows[0][0]);
		}

		/// <summary>
		/// sFromWhere is everything after FROM; for example "ORDER_AREA WHERE ORDER_ID = 7" counts
		/// that order's areas.
		/// </summary>
		private static int Count(string sFromWhere)
		{
			return Convert.ToInt32(Query("SELECT COUNT(*) FROM " + sFromWhere).Rows[0][0]);
		}
		#endregion Helpers
	}
}
