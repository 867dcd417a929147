/*
 * Drives a grid view and a tree list against a three-row DataTable built in the constructor. Each
 * control goes on one shown form, so its cells get screen rectangles. Grid builds and shows a
 * view, and Cell takes a cell's rectangle from the control used as a DataGridView. Click sends a
 * mouse press and release through Control's protected handlers, so the tests act much as a user
 * would. The tests then check row handles, focus, selection, posted editor values and the events
 * raised. xUnit makes a new instance for each test, so each one gets a fresh table and form, and
 * Dispose releases them.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using Xunit;

namespace WorkOrder.Tests
{
	/// <summary>The grid and tree list stand-in: row handles, live binding, editors and events on the user's clicks.</summary>
	public class DevExpressTests : IDisposable
	{
		/// <summary>
		/// Every control is added to this one form, so disposing it in Dispose also disposes the
		/// grids and trees added to it.
		/// </summary>
		readonly Form oForm = new Form { ClientSize = new Size(700, 400) };
		readonly DataTable oTable = new DataTable();

		public DevExpressTests()
		{
			// The rows, in order, are ID 1 "b" status A unticked, ID 2 "a" status D unticked and
			// ID 3 "c" status A ticked. The handles and orders the tests expect follow from this
			// data.
			oTable.Columns.Add("ID", typeof(int));
			oTable.Columns.Add("NAME", typeof(string));
			oTable.Columns.Add("STATUS", typeof(string));
			oTable.Columns.Add("CHK", typeof(int));
			oTable.Rows.Add(1, "b", "A", 0);
			oTable.Rows.Add(2, "a", "D", 0);
			oTable.Rows.Add(3, "c", "A", 1);
		}

		public void Dispose() { oForm.Dispose(); }

		/// <summary>
		/// Shows the form and pumps pending messages before returning, so the view is laid out and
		/// its cells have rectangles. Each call adds one more grid to the same form.
		/// </summary>
		GridView Grid(params GridColumn[] aoColumns)
		{
			GridControl oGrid = new GridControl { Dock = DockStyle.Fill };
			GridView oView = new GridView();
			oView.Columns.AddRange(aoColumns);
			oGrid.MainView = oView;
			oForm.Controls.Add(oGrid);
			oForm.Show();
			Application.DoEvents();
			return oView;
		}

		static GridColumn Column(string sField, int iIndex) { return new GridColumn { FieldName = sField, VisibleIndex = iIndex }; }

		/// <summary>A press and release of the left button, as the user's click reaches the control.</summary>
		static void Click(Control oControl, Rectangle oCell)
		{
			// The point is 5 pixels right of the cell's left edge and at its vertical middle, so
			// it lands inside the cell rather than on its border.
			MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, oCell.X + 5, oCell.Y + oCell.Height / 2, 0);
			// OnMouseDown and OnMouseUp are protected, so they are reached by reflection on
			// Control. DoEvents then lets any work the handlers queued run before the test reads
			// state.
			foreach (string sMethod in new[] { "OnMouseDown", "OnMouseUp" })
				typeof(Control).GetMethod(sMethod, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(oControl, new object[] { e });
			Application.DoEvents();
		}

		/// <summary>
		/// With cutOverflow false the whole cell rectangle is returned. The tree list test passes
		/// its TreeList here as well.
		/// </summary>
		static Rectangle Cell(DataGridView oGrid, int iColumn, int iRow) { return oGrid.GetCellDisplayRectangle(iColumn, iRow, false); }

		[Fact]
		public void GridHandlesFollowTheViewsFilterAndSortAndTheRowsStayLive()
		{
			GridView oView = Grid(Column("ID", 0), Column("NAME", 1));
			DataView oData = oTable.DefaultView;
			// The filter hides status D and the sort runs by descending ID, so the view shows IDs
			// 3 then 1. Handle 1 is therefore the first table row.
			oData.RowFilter = "STATUS<>'D'";
			oData.Sort = "ID DESC";
			oView.GridControl.DataSource = oData;

			Assert.Same(oData, oView.GridControl.DataSource);
			Assert.Equal(new object[] { 3, 1 }, Enumerable.Range(0, oView.RowCount).Select(h => oView.GetDataRow(h)["ID"]));
			// DataView.ToTable copies the rows in filter and sort order, so its second row matches
			// handle 1.
			Assert.Equal(oData.ToTable().Rows[1]["ID"], oView.GetDataRow(1)["ID"]);
			// Handles outside 0..RowCount-1 give null rather than throwing.
			Assert.Null(oView.GetDataRow(-1));
			Assert.Null(oView.GetDataRow(2));
			oView.FocusedRowHandle = 1;
			Assert.Same(oTable.Rows[0], oView.GetFocusedDataRow());

			// A row the filter now hides leaves the grid; the focus stays on its row; a new row shows in sort order.
			oTable.Rows[2]["STATUS"] = "D";
			Assert.Equal(1, oView.RowCount);
			Assert.Same(oTable.Rows[0], oView.GetFocusedDataRow());
			// Row ID 1 keeps the focus while its handle changes. ID 4 sorts ahead of it under the
			// descending sort, so the focused row ends up at handle 1.
			oTable.Rows.Add(4, "d", "A", 0);
			Assert.Equal(new object[] { 4, 1 }, Enumerable.Range(0, oView.RowCount).Select(h => oView.GetDataRow(h)["ID"]));
			Assert.Equal(1, oView.FocusedRowHandle);

			// Bound to the table, the view's data is the table's view.
			oData.RowFilter = string.Empty;
			// A null data source empties the view: there are no rows, the focus handle is -1 and
			// no rows are selected.
			oView.GridControl.DataSource = null;
			Assert.Equal(0, oView.RowCount);
			Assert.Equal(-1, oView.FocusedRowHandle);
			Assert.Empty(oView.GetSelectedRows());
			// Binding the DataTable itself makes the view's DataSource the table's DefaultView,
			// which is the same object as oData.
			oView.GridControl.DataSource = oTable;
			Assert.Same(oTable.DefaultView, oView.DataSource);
		}

		[Fact]
		public void GroupedGridNumbersGroupRowsBelowMinusOneAndSortsByItsSortInfo()
		{
			GridColumn oStatus = Column("STATUS", 1), oName = Column("NAME", 0);
			GridView oView = Grid(oName, oStatus);
			// With GroupCount 1 the first sort column becomes the grouping column. Its descending
			// order puts group D ahead of group A.
			oView.SortInfo.AddRange(new[] { new GridColumnSortInfo(oStatus, ColumnSortOrder.Descending), new GridColumnSortInfo(oName, ColumnSortOrder.Ascending) });
			oView.GroupCount = 1;
			oView.GridControl.DataSource = oTable;
			// Expected layout: group row -2 (status D) holds handle 0, "a", and group row -3
			// (status A) holds handles 1 and 2, "b" and "c". -1 is not a group row.
			oView.ExpandAllGroups();

			Assert.Equal(new[] { "a", "b", "c" }, Enumerable.Range(0, oView.RowCount).Select(h => (string)oView.GetDataRow(h)["NAME"]));
			Assert.Same(oStatus, oView.GroupedColumns[0]);
			// The focus starts on the first group row, -2, which has no DataRow.
			Assert.Equal(-2, oView.FocusedRowHandle);
			Assert.Null(oView.GetFocusedDataRow());
			Assert.True(oView.IsGroupRow(-3));
			// Child index 1 of group -3 is handle 2, row "c", whose status is A.
			Assert.Equal("A", oView.GetDataRow(oView.GetChildRowHandle(-3, 1))["STATUS"]);
			Assert.Equal(new[] { 1, 2 }, Enumerable.Range(0, oView.GetChildRowCount(-3)).Select(i => oView.GetChildRowHandle(-3, i)));
			Assert.Equal(0, oView.GetRowLevel(-3));
			Assert.Equal(1, oView.GetRowLevel(0));
			Assert.False(oView.IsGroupRow(-1));
		}

		[Fact]
		public void CellEditorsWriteIntoTheRowWhenPosted()
		{
			GridColumn oCheck = Column("CHK", 1);
			// The editor's checked and unchecked values are decimals while the CHK column is int.
			// The asserts expect int values in the row once the editor is posted.
			RepositoryItemCheckEdit oCheckItem = new RepositoryItemCheckEdit { ValueChecked = 1m, ValueUnchecked = 0m };
			oCheck.ColumnEdit = oCheckItem;
			GridView oView = Grid(Column("NAME", 0), oCheck);
			int iCellChanges = 0;
			object oTickInRow = null;
			oView.CellValueChanged += (s, e) => iCellChanges++;
			// As the forms do: the tick handler posts the editor, then reads the row.
			oCheckItem.CheckStateChanged += (s, e) => { oView.PostEditor(); oTickInRow = oView.GetFocusedDataRow()["CHK"]; };
			oView.GridControl.DataSource = oTable;
			DataGridView oSurface = oView.GridControl;

			// A single click on a check cell toggles it. Row 0 goes from 0 to 1 and row 2 from 1
			// to 0, each time raising CheckStateChanged.
			Click(oSurface, Cell(oSurface, 1, 0));
			Assert.Equal(1, oTickInRow);
			Click(oSurface, Cell(oSurface, 1, 2));
			Assert.Equal(0, oTickInRow);
			Assert.Equal(0, oTable.Rows[2]["CHK"]);

			// Clicking the name cell of row 1 opens its editor. Posting writes the typed text into
			// table row 1, which is the third cell change after the two ticks.
			Click(oSurface, Cell(oSurface, 0, 1));
			oView.ActiveEditor.Text = "typed";
			Assert.True(oView.PostEditor());
			Assert.Equal("typed", oTable.Rows[1]["NAME"]);
			Assert.Equal(3, iCellChanges);
		}

		[Fact]
		public void ClicksFocusAndSelectRowsAndPressButtonsWithTheirTags()
		{
			GridColumn oName = Column("NAME", 0);
			RepositoryItemButtonEdit oButtons = new RepositoryItemButtonEdit();
			// The 0 and 1 near the end of the two argument lists are the buttons' tags. The delete
			// button's 1 is the value the test expects back.
			oButtons.Buttons.AddRange(new[] {
				new EditorButton(ButtonPredefines.Ellipsis, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, null, null, "", 0, null, true),
				new EditorButton(ButtonPredefines.Delete, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, null, null, "", 1, null, true) });
			oName.ColumnEdit = oButtons;
			GridView oView = Grid(oName);
			// With MultiSelect on, GetSelectedRows reports the row the click selected.
			oView.OptionsSelection.MultiSelect = true;
			oView.GridControl.DataSource = oTable;
			int iFocused = -1, iSelectionChanges = 0;
			object oTag = null;
			oView.FocusedRowChanged += (s, e) => iFocused = e.FocusedRowHandle;
			oView.SelectionChanged += (s, e) => iSelectionChanges++;
			// The handler records the pressed button's tag and clears the editor text, which
			// PostEditor then writes into the row.
			oButtons.ButtonClick += (s, e) => { oTag = e.Button.Tag; oView.ActiveEditor.Text = string.Empty; };
			DataGridView oSurface = oView.GridControl;

			// A first click on an unfocused cell moves the focus and selection to it without
			// opening an editor.
			Click(oSurface, Cell(oSurface, 0, 2));
			Assert.Equal(2, iFocused);
			Assert.Equal(new[] { 2 }, oView.GetSelectedRows());
			Assert.True(iSelectionChanges > 0);
			Assert.Null(oView.ActiveEditor);

			// A second click on the focused cell opens its editor; its delete button carries tag 1.
			Click(oSurface, Cell(oSurface, 0, 2));
			// The delete button is found among the editor's child controls by its "X" text. Single
			// throws if none or more than one matches.
			Control oDelete = oView.ActiveEditor.Controls.Cast<Control>().Single(b => b.Text == "X");
			Click(oDelete, oDelete.ClientRectangle);
			oView.PostEditor();
			Assert.Equal(1, oTag);
			Assert.Equal(string.Empty, oTable.Rows[2]["NAME"]);
		}

		[Fact]
		public void TreeBuildsNodesFromKeyAndParentFieldsAndWritesNodeValuesIntoTheRows()
		{
			DataTable oAreas = new DataTable();
			oAreas.Columns.Add("ORD_AREA_ID", typeof(int));
			oAreas.Columns.Add("PARENT_ORD_AREA_ID", typeof(long));
			oAreas.Columns.Add("AREA", typeof(string));
			oAreas.Columns.Add("ICHECK", typeof(int));
			oAreas.Rows.Add(1, DBNull.Value, "Plant", 0);
			oAreas.Rows.Add(2, 1L, "Unit", 0);
			// Parent 99 matches no key, so "Orphan" becomes a root beside "Plant", while "Unit" is
			// Plant's child.
			oAreas.Rows.Add(3, 99L, "Orphan", 0);
			TreeListColumn oArea = new TreeListColumn { FieldName = "AREA", VisibleIndex = 0 }, oTick = new TreeListColumn { FieldName = "ICHECK", VisibleIndex = 1 };
			RepositoryItemCheckEdit oCheckItem = new RepositoryItemCheckEdit { ValueChecked = 1, ValueUnchecked = 0 };
			oTick.ColumnEdit = oCheckItem;
			TreeList oTree = new TreeList { Dock = DockStyle.Fill };
			oTree.Columns.AddRange(new[] { oArea, oTick });
			oForm.Controls.Add(oTree);
			oForm.Show();
			// The key field name differs in case from the column name, yet the tree still builds,
			// so field names are matched without regard to case.
			oTree.KeyFieldName = "ord_area_ID";
			oTree.ParentFieldName = "PARENT_ORD_AREA_ID";
			oTree.DataSource = oAreas;

			Assert.Equal(new[] { "Plant", "Orphan" }, oTree.Nodes.Select(n => (string)n["AREA"]));
			Assert.Equal(2, oTree.Nodes.Count);
			// With no focused node the selection is empty, and indexing past its end yields null
			// rather than throwing.
			oTree.FocusedNode = null;
			Assert.Equal(0, oTree.Selection.Count);
			Assert.Null(oTree.Selection[0]);

			// A row added to the table becomes a node: expanded, the third row is Plant's grandchild.
			oAreas.Rows.Add(4, 2L, "Pump", 0);
			// Once expanded, the visible rows run Plant, Unit, Pump, Orphan, so row 2 is Pump,
			// whose table row is oAreas.Rows[3].
			oTree.ExpandAll();
			int iFocusEvents = 0;
			object oTickInRow = null;
			oTree.AfterFocusNode += (s, e) => iFocusEvents++;
			oCheckItem.CheckStateChanged += (s, e) => { oTree.PostEditor(); oTickInRow = oTree.Selection[0]["ICHECK"]; };
			Application.DoEvents();

			// Clicking Pump's tick cell focuses it, raising AfterFocusNode once, and toggles
			// ICHECK from 0 to 1.
			Click(oTree, Cell(oTree, 1, 2));
			Assert.Equal(1, iFocusEvents);
			Assert.Equal("Pump", oTree.FocusedNode[oArea]);
			Assert.Equal(1, oTickInRow);
			Assert.Equal(1, oAreas.Rows[3]["ICHECK"]);

			// Assigning null to column 0 of the selected node stores DBNull.Value in the AREA
			// field of the bound row.
			oTree.Selection[0][0] = null;
			Assert.Equal(DBNull.Value, oAreas.Rows[3]["AREA"]);
		}
	}
}
