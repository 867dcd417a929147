// Stands in for the DevExpress WinForms controls (on plain WinForms): the grid. GridControl shows its
// MainView (a GridView) on the cell surface; the view binds live to a DataView (a table's DefaultView
// when given a DataTable), sorts by SortInfo, groups by its first GroupCount sort columns and numbers
// the rows it shows: data rows 0 … RowCount-1 in view order, group rows -2, -3, …; -1 is no row.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Drawing;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
	public enum ColumnGroupInterval { Default, Value }

	public enum ColumnSortMode { Default, Value, DisplayText }

	public class GridControl : EditorContainer
	{
		object oDataSource;
		BaseView oMainView;
		ToolTipController oToolTips;

		/// <summary>The DataTable or DataView shown, as it was set.</summary>
		public new object DataSource
		{
			get { return oDataSource; }
			// Only a DataView, or a DataTable through its DefaultView, gives rows here (see Bind);
			// any other source leaves the view empty, while DevExpress binds any list source.
			set { oDataSource = value; View?.Bind(); }
		}

		public BaseView MainView
		{
			get { return oMainView; }
			set
			{
				ColumnView oOld = View;
				oMainView = value;
				oOld?.Bind();
				if (value != null) value.GridControl = this;
			}
		}

		public BaseView FocusedView { get { return oMainView; } }
		public BaseView DefaultView { get { return oMainView; } }
		/// <summary>
		/// Level nodes are only stored, and no detail views are built from them, unlike DevExpress,
		/// which shows LevelTemplate views for the named relations.
		/// </summary>
		public GridLevelNode LevelTree { get; } = new GridLevelNode();
		public List<BaseView> ViewCollection { get; } = new List<BaseView>();
		public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();

		public ToolTipController ToolTipController
		{
			get { return oToolTips; }
			set { oToolTips = value; value?.Attach(this); }
		}

		public void RefreshDataSource() { View?.Bind(); }

		/// <summary>Writes the main view's visible columns and data rows, in view order, as an Excel (XML spreadsheet) file.</summary>
		public void ExportToXls(string sPath)
		{
			// DevExpress writes a binary Excel 97-2003 workbook from this method; here the file is
			// XML spreadsheet text, holding invariant-culture numbers and formatted display text
			// for every other cell.
			ColumnView oView = View;
			List<GridColumn> aoColumns = oView?.ShownColumns() ?? new List<GridColumn>();
			using (StreamWriter oWriter = new StreamWriter(sPath, false, System.Text.Encoding.UTF8))
			{
				oWriter.WriteLine("<?xml version=\"1.0\"?><?mso-application progid=\"Excel.Sheet\"?>");
				oWriter.WriteLine("<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\"><Worksheet ss:Name=\"Sheet1\"><Table>");
				oWriter.WriteLine("<Row>" + string.Concat(aoColumns.Select(c => XlsCell(c.ShownCaption, false))) + "</Row>");
				for (int iHandle = 0; oView != null && iHandle < oView.RowCount; iHandle++)
				{
					DataRow oRow = oView.GetDataRow(iHandle);
					oWriter.WriteLine("<Row>" + string.Concat(aoColumns.Select(c =>
					{
						object oValue = oView.ValueOf(oRow, c);
						bool bNumber = oValue is int || oValue is long || oValue is short || oValue is decimal || oValue is double || oValue is float;
						return XlsCell(bNumber ? Convert.ToString(oValue, CultureInfo.InvariantCulture) : c.RealColumnEdit.DisplayText(oValue, c.DisplayFormat), bNumber);
					})) + "</Row>");
				}
				oWriter.WriteLine("</Table></Worksheet></Workbook>");
			}
		}

		static string XlsCell(string sText, bool bNumber)
		{
			return "<Cell><Data ss:Type=\"" + (bNumber ? "Number" : "String") + "\">" + SecurityElement.Escape(sText) + "</Data></Cell>";
		}

		internal ColumnView View { get { return oMainView as ColumnView; } }

		#region The main view drives the surface

		internal override void EndInitialize() { View?.Attach(); }
		internal override int RowTotal { get { return View?.aoShown.Count ?? 0; } }
		internal override object RowKey(int iRow) { return View.aoShown[iRow].Key; }
		internal override string ColumnCaption(object oColumn) { return ((GridColumn)oColumn).ShownCaption; }
		internal override int ColumnWidth(object oColumn) { return ((GridColumn)oColumn).Width; }
		internal override object CellValue(int iRow, object oColumn) { return View.ValueOf(View.aoShown[iRow].oRow, (GridColumn)oColumn); }
		internal override string CellText(int iRow, object oColumn)
		{
			GridColumn oGridColumn = (GridColumn)oColumn;
			return (CellEdit(iRow, oColumn) ?? oGridColumn.RealColumnEdit).DisplayText(CellValue(iRow, oColumn), oGridColumn.DisplayFormat);
		}
		internal override RepositoryItem CellEdit(int iRow, object oColumn) { return View.CellEdit(View.aoShown[iRow], (GridColumn)oColumn); }
		internal override bool CanEdit(int iRow, object oColumn, out bool bReadOnly) { return View.CanEdit(View.aoShown[iRow], (GridColumn)oColumn, out bReadOnly); }
		internal override bool WriteCell(int iRow, object oColumn, object oValue) { return View.WriteCell(View.aoShown[iRow].oRow, (GridColumn)oColumn, oValue); }
		internal override void FocusChanged() { View?.OnFocusChanged(); }
		internal override void FocusedColumnChanged() { View?.OnFocusedColumnChanged(); }
		internal override void SelectionChangedByUser() { View?.OnSelectionChanged(); }
		internal override string RowCaption(int iRow) { return View.RowCaption(View.aoShown[iRow]); }
		internal override int RowIndent(int iRow) { ViewRow oRow = View.aoShown[iRow]; return oRow.oRow == null ? (oRow.iLevel + 1) * 16 : 0; }
		internal override bool? RowExpanded(int iRow) { ViewRow oRow = View.aoShown[iRow]; return oRow.oRow == null ? View.IsExpanded(oRow) : (bool?)null; }
		internal override void ToggleRow(int iRow) { View.Toggle(View.aoShown[iRow]); }
		internal override void StyleRow(int iRow, DataGridViewCellStyle oStyle) { (View as GridView)?.StyleRow(View.aoShown[iRow].iHandle, oStyle); }
		internal override void CellClicked(int iRow, MouseEventArgs e) { (View as GridView)?.RaiseRowCellClick(e); }
		internal override bool PaintHeader(object oColumn, DataGridViewCellPaintingEventArgs e) { return (View as GridView)?.PaintHeader((GridColumn)oColumn, e) ?? false; }

		protected override void OnClick(EventArgs e) { base.OnClick(e); View?.RaiseClick(e); }
		protected override void OnDoubleClick(EventArgs e) { base.OnDoubleClick(e); View?.RaiseDoubleClick(e); }
		protected override void OnKeyDown(KeyEventArgs e) { View?.RaiseKeyDown(e); if (!e.Handled) base.OnKeyDown(e); }
		protected override void OnKeyUp(KeyEventArgs e) { base.OnKeyUp(e); View?.RaiseKeyUp(e); }
		protected override void OnMouseMove(MouseEventArgs e) { base.OnMouseMove(e); View?.RaiseMouseMove(e); }
		protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); View?.RaiseMouseUp(e); }

		/// <summary>The view sees the press first; when its handler marks it handled, the grid does nothing more.</summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			DXMouseEventArgs oArgs = DXMouseEventArgs.GetMouseArgs(e);
			View?.RaiseMouseDown(oArgs);
			if (!oArgs.Handled) base.OnMouseDown(e);
		}

		protected override void OnLayout(LayoutEventArgs e) { base.OnLayout(e); View?.RaiseLayout(); }

		protected override void OnScroll(ScrollEventArgs e)
		{
			base.OnScroll(e);
			if (e.ScrollOrientation == ScrollOrientation.VerticalScroll && e.NewValue != e.OldValue) (View as GridView)?.RaiseTopRowChanged();
		}

		protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
		{
			// CustomDrawCell is raised for each data cell paint with empty arguments, and the grid
			// then paints the cell anyway; DevExpress passes the cell, graphics and bounds and
			// lets a handler take over the drawing.
			if (e.RowIndex >= 0 && e.ColumnIndex >= 0) View?.RaiseCustomDrawCell();
			base.OnCellPainting(e);
		}

		#endregion
	}

	public class GridLevelNode
	{
		public List<GridLevelNode> Nodes { get; } = new List<GridLevelNode>();
		public BaseView LevelTemplate { get; set; }
		public string RelationName { get; set; }
	}

	public class GridSummaryItem { }

	public class GridGroupSummaryItem : GridSummaryItem
	{
		/// <summary>
		/// The arguments are ignored, so group rows never show summaries, unlike DevExpress.
		/// </summary>
		public GridGroupSummaryItem(DevExpress.Data.SummaryItemType eType, string sFieldName, GridColumn oShowInColumn, string sDisplayFormat) { }
	}

	/// <summary>A row the view shows: a data row, or a group row (no data row) of the rows with one value.</summary>
	internal class ViewRow
	{
		internal DataRow oRow;
		internal int iHandle, iLevel, iShown = -1;
		internal GridColumn oColumn;
		internal object oValue;
		internal string sKey;
		internal ViewRow oParent;
		internal readonly List<ViewRow> aoChildren = new List<ViewRow>();
		internal object Key { get { return (object)oRow ?? sKey; } }
	}
}

namespace DevExpress.XtraGrid.Columns
{
	public enum AutoFilterCondition { Default, Like, Equals }

	public enum FixedStyle { None, Left, Right }

	public class OptionsColumn
	{
		public bool AllowEdit { get; set; } = true;
		public bool ReadOnly { get; set; }
		public bool AllowFocus { get; set; } = true;
		public DefaultBoolean AllowGroup { get; set; }
		public bool AllowMove { get; set; } = true;
		public bool AllowSize { get; set; } = true;
		public DefaultBoolean AllowSort { get; set; }
		public bool AllowShowHide { get; set; } = true;
		public bool AllowIncrementalSearch { get; set; } = true;
		public bool ShowInCustomizationForm { get; set; } = true;
		public bool FixedWidth { get; set; }
		public bool ShowCaption { get; set; } = true;
		public bool TabStop { get; set; } = true;
	}

	public class OptionsColumnFilter
	{
		public bool AllowAutoFilter { get; set; } = true;
		public bool AllowFilter { get; set; } = true;
		public AutoFilterCondition AutoFilterCondition { get; set; }
	}

	/// <summary>A column of a view, bound to a field by FieldName (case-insensitively); hidden while VisibleIndex is -1.</summary>
	public class GridColumn
	{
		internal ColumnView oView;
		string sCaption, sFieldName = string.Empty;
		int iVisibleIndex = -1, iWidth = 75;
		RepositoryItem oEdit, oDefaultEdit;

		public string Name { get; set; }
		public string Caption { get { return sCaption; } set { sCaption = value; oView?.ColumnsChanged(); } }
		public string FieldName { get { return sFieldName; } set { sFieldName = value ?? string.Empty; oView?.ColumnsChanged(); } }
		public string FieldNameSortGroup { get; set; }
		public int VisibleIndex { get { return iVisibleIndex; } set { iVisibleIndex = Math.Max(-1, value); oView?.ColumnsChanged(); } }
		public int Width { get { return iWidth; } set { iWidth = value; oView?.ColumnsChanged(); } }
		public int MinWidth { get; set; }
		public int MaxWidth { get; set; }
		public RepositoryItem ColumnEdit { get { return oEdit; } set { oEdit = value; oView?.Surface?.Invalidate(); } }
		public FormatInfo DisplayFormat { get; } = new FormatInfo();
		public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
		public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
		public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
		public FixedStyle Fixed { get; set; }
		public ColumnGroupInterval GroupInterval { get; set; }
		public ColumnSortMode SortMode { get; set; }

		public bool Visible
		{
			get { return iVisibleIndex >= 0; }
			set
			{
				if (value == Visible) return;
				VisibleIndex = !value ? -1 : oView == null ? 0 : oView.Columns.Max(c => c.VisibleIndex) + 1;
			}
		}

		/// <summary>The editor the column uses: ColumnEdit, else one that suits the field's type.</summary>
		public RepositoryItem RealColumnEdit
		{
			get
			{
				if (ColumnEdit != null) return ColumnEdit;
				Type oType = oView?.oData?.Table.Columns[FieldName]?.DataType;
				if (oDefaultEdit == null || (oType == typeof(bool)) != (oDefaultEdit is RepositoryItemCheckEdit) || (oType == typeof(DateTime)) != (oDefaultEdit is RepositoryItemDateEdit))
					oDefaultEdit = oType == typeof(bool) ? new RepositoryItemCheckEdit() : oType == typeof(DateTime) ? (RepositoryItem)new RepositoryItemDateEdit() : new RepositoryItemTextEdit();
				return oDefaultEdit;
			}
		}

		internal string ShownCaption { get { return string.IsNullOrEmpty(sCaption) ? sFieldName : sCaption; } }
	}

	public class GridColumnSortInfo
	{
		public GridColumnSortInfo(GridColumn oColumn, DevExpress.Data.ColumnSortOrder eOrder)
		{
			Column = oColumn;
			SortOrder = eOrder;
		}

		internal GridColumn Column { get; }
		internal DevExpress.Data.ColumnSortOrder SortOrder { get; }
	}

	public class GridColumnSortInfoCollection : IEnumerable<GridColumnSortInfo>
	{
		readonly List<GridColumnSortInfo> aoSorts = new List<GridColumnSortInfo>();
		readonly ColumnView oView;
		internal GridColumnSortInfoCollection(ColumnView oView) { this.oView = oView; }

		public void AddRange(GridColumnSortInfo[] aoNew)
		{
			aoSorts.AddRange(aoNew);
			oView.ColumnsChanged();
		}

		public IEnumerator<GridColumnSortInfo> GetEnumerator() { return aoSorts.GetEnumerator(); }
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	/// <summary>The columns of a view; the string indexer finds a column by FieldName (then by Name).</summary>
	public class GridColumnCollection : IEnumerable<GridColumn>
	{
		readonly List<GridColumn> aoColumns = new List<GridColumn>();
		readonly ColumnView oView;
		internal GridColumnCollection(ColumnView oView) { this.oView = oView; }

		public GridColumn this[string sFieldName]
		{
			get
			{
				return aoColumns.FirstOrDefault(c => string.Equals(c.FieldName, sFieldName, StringComparison.OrdinalIgnoreCase))
					?? aoColumns.FirstOrDefault(c => string.Equals(c.Name, sFieldName, StringComparison.OrdinalIgnoreCase));
			}
		}

		internal int Count { get { return aoColumns.Count; } }

		public void AddRange(GridColumn[] aoNew)
		{
			foreach (GridColumn oColumn in aoNew) oColumn.oView = oView;
			aoColumns.AddRange(aoNew);
			oView.ColumnsChanged();
		}

		public IEnumerator<GridColumn> GetEnumerator() { return aoColumns.GetEnumerator(); }
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	public class GridColumnReadOnlyCollection : ReadOnlyCollection<GridColumn>
	{
		internal GridColumnReadOnlyCollection(IList<GridColumn> aoColumns) : base(aoColumns) { }
	}
}

namespace DevExpress.XtraGrid.Drawing
{
	public class GridColumnInfoArgs
	{
		internal GridColumnInfoArgs(Rectangle oBounds, string sCaption)
		{
			Bounds = oBounds;
			// InnerElements holds only the caption string; in DevExpress it holds draw element
			// infos, so code that expects those finds a string here.
			InnerElements = new List<object> { sCaption };
		}

		public Rectangle Bounds { get; }
		public List<object> InnerElements { get; }
	}
}

namespace DevExpress.XtraGrid.Views.Base
{
	public enum ShowFilterPanelMode { Default, ShowAlways, Never }

	public class BaseView : Component
	{
		GridControl oGrid;

		public string Name { get; set; }

		public GridControl GridControl
		{
			get { return oGrid; }
			set { oGrid = value; (this as ColumnView)?.Attach(); }
		}

		/// <summary>The DataView the view shows, while it is its grid's main view.</summary>
		public virtual object DataSource { get { return null; } }

		public virtual void RefreshData() { }

		public bool PostEditor() { return Surface?.PostCell() ?? true; }

		/// <summary>The grid, while this view is its main view.</summary>
		internal GridControl Surface { get { return oGrid != null && oGrid.MainView == this ? oGrid : null; } }

		public event EventHandler Click;
		public event EventHandler DoubleClick;
		public event KeyEventHandler KeyDown;
		public event KeyEventHandler KeyUp;
		public event MouseEventHandler MouseDown;
		public event MouseEventHandler MouseMove;
		public event MouseEventHandler MouseUp;
		public event EventHandler Layout;
		public event DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler InvalidValueException;
		public event DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler ValidatingEditor;

		internal void RaiseClick(EventArgs e) { Click?.Invoke(this, e); }
		internal void RaiseDoubleClick(EventArgs e) { DoubleClick?.Invoke(this, e); }
		internal void RaiseKeyDown(KeyEventArgs e) { KeyDown?.Invoke(this, e); }
		internal void RaiseKeyUp(KeyEventArgs e) { KeyUp?.Invoke(this, e); }
		internal void RaiseMouseDown(MouseEventArgs e) { MouseDown?.Invoke(this, e); }
		internal void RaiseMouseMove(MouseEventArgs e) { MouseMove?.Invoke(this, e); }
		internal void RaiseMouseUp(MouseEventArgs e) { MouseUp?.Invoke(this, e); }
		internal void RaiseLayout() { Layout?.Invoke(this, EventArgs.Empty); }
		internal void RaiseInvalidValueException() { InvalidValueException?.Invoke(this, new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs()); }
		internal void RaiseValidatingEditor() { ValidatingEditor?.Invoke(this, new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs()); }
	}

	/// <summary>The rows, columns, focus and selection of a grid view.</summary>
	public class ColumnView : BaseView, ISupportInitialize
	{
		internal DataView oData;
		internal readonly List<ViewRow> aoShown = new List<ViewRow>();
		readonly List<ViewRow> aoDataRows = new List<ViewRow>(), aoGroupRows = new List<ViewRow>();
		readonly HashSet<string> asExpanded = new HashSet<string>();
		internal int iGroupCount;
		bool bInit;
		DataRow oModifiedRow;

		public ColumnView()
		{
			Columns = new GridColumnCollection(this);
			SortInfo = new GridColumnSortInfoCollection(this);
		}

		public GridColumnCollection Columns { get; }
		public GridColumnSortInfoCollection SortInfo { get; }

		public void BeginInit() { bInit = true; }

		public void EndInit()
		{
			bInit = false;
			Attach();
		}

		#region Binding and rows

		/// <summary>Shows the columns and binds the grid's data when this is the grid's main view.</summary>
		internal void Attach()
		{
			GridControl oGrid = Surface;
			if (bInit || oGrid == null || oGrid.Initializing) return;
			oGrid.MultiSelect = (this as GridView)?.OptionsSelection.MultiSelect ?? false;
			Bind();
		}

		internal void Bind()
		{
			GridControl oGrid = Surface;
			if (bInit || (oGrid != null && oGrid.Initializing)) return;
			object oSource = oGrid?.DataSource;
			DataView oNew = oSource as DataView ?? (oSource as DataTable)?.DefaultView;
			if (oData != null) oData.ListChanged -= OnListChanged;
			oData = oNew;
			if (oData != null)
			{
				oData.ListChanged += OnListChanged;
				if (Columns.Count == 0)
					Columns.AddRange(oData.Table.Columns.Cast<DataColumn>().Select((c, i) => new GridColumn { FieldName = c.ColumnName, VisibleIndex = i }).ToArray());
			}
			// The grouped columns depend on the bound fields.
			oGrid?.SetColumns(ShownColumns().Cast<object>());
			Reload();
		}

		void OnListChanged(object oSender, ListChangedEventArgs e)
		{
			if (e.ListChangedType == ListChangedType.ItemChanged) Surface?.Invalidate();
			else Reload();
		}

		internal void ColumnsChanged()
		{
			if (bInit) return;
			GridControl oGrid = Surface;
			if (oGrid == null || oGrid.Initializing) return;
			oGrid.SetColumns(ShownColumns().Cast<object>());
			Reload();
		}

		void Reload()
		{
			GridControl oGrid = Surface;
			if (oGrid != null) oGrid.Reload(Build);
			else Build();
		}

		public override void RefreshData() { Reload(); }

		public override object DataSource { get { return Surface != null ? oData : null; } }

		List<GridColumnSortInfo> Sorts()
		{
			return SortInfo.Where(s => s.Column != null && oData != null && oData.Table.Columns.Contains(s.Column.FieldName)).ToList();
		}

		internal List<GridColumn> GroupColumns()
		{
			return Sorts().Take(iGroupCount).Select(s => s.Column).ToList();
		}

		/// <summary>The visible columns in VisibleIndex order; grouped columns show in their group rows instead.</summary>
		internal List<GridColumn> ShownColumns()
		{
			List<GridColumn> aoGrouped = GroupColumns();
			return Columns.Where(c => c.Visible && !aoGrouped.Contains(c)).OrderBy(c => c.VisibleIndex).ToList();
		}

		void Build()
		{
			aoShown.Clear();
			aoDataRows.Clear();
			aoGroupRows.Clear();
			if (oData == null) return;
			IEnumerable<DataRow> aoRows = oData.Cast<DataRowView>().Select(v => v.Row);
			List<GridColumnSortInfo> aoSorts = Sorts();
			IOrderedEnumerable<DataRow> aoOrdered = null;
			foreach (GridColumnSortInfo oSort in aoSorts)
			{
				string sField = oSort.Column.FieldName;
				bool bDown = oSort.SortOrder == DevExpress.Data.ColumnSortOrder.Descending;
				// Cells are always compared by their values: SortMode and FieldNameSortGroup are
				// not applied, whereas DevExpress can sort by display text or by a separate field.
				if (aoOrdered == null) aoOrdered = bDown ? aoRows.OrderByDescending(r => r[sField], ValueComparer.Instance) : aoRows.OrderBy(r => r[sField], ValueComparer.Instance);
				else aoOrdered = bDown ? aoOrdered.ThenByDescending(r => r[sField], ValueComparer.Instance) : aoOrdered.ThenBy(r => r[sField], ValueComparer.Instance);
			}
			AddRows((aoOrdered ?? aoRows).ToList(), 0, GroupColumns(), null, string.Empty);
		}

		void AddRows(List<DataRow> aoRows, int iLevel, List<GridColumn> aoGroupBy, ViewRow oParent, string sKey)
		{
			bool bShown = oParent == null || (oParent.iShown >= 0 && asExpanded.Contains(oParent.sKey));
			if (iLevel == aoGroupBy.Count)
			{
				foreach (DataRow oRow in aoRows)
					Add(new ViewRow { oRow = oRow, iHandle = aoDataRows.Count, iLevel = iLevel, oParent = oParent }, aoDataRows, bShown);
				return;
			}
			string sField = aoGroupBy[iLevel].FieldName;
			for (int i = 0, j; i < aoRows.Count; i = j)
			{
				object oValue = aoRows[i][sField];
				// Rows group by exact value because GroupInterval is ignored, so DateTime values
				// that differ only in time form separate groups; DevExpress groups dates by day by
				// default.
				for (j = i + 1; j < aoRows.Count && ValueComparer.Instance.Compare(aoRows[j][sField], oValue) == 0; j++) { }
				ViewRow oGroup = new ViewRow { iHandle = -2 - aoGroupRows.Count, iLevel = iLevel, oColumn = aoGroupBy[iLevel], oValue = oValue, oParent = oParent,
					sKey = sKey + "\u0001" + Convert.ToString(oValue, CultureInfo.InvariantCulture) };
				Add(oGroup, aoGroupRows, bShown);
				AddRows(aoRows.GetRange(i, j - i), iLevel + 1, aoGroupBy, oGroup, oGroup.sKey);
			}
		}

		void Add(ViewRow oRow, List<ViewRow> aoList, bool bShown)
		{
			aoList.Add(oRow);
			oRow.oParent?.aoChildren.Add(oRow);
			if (!bShown) return;
			oRow.iShown = aoShown.Count;
			aoShown.Add(oRow);
		}

		/// <summary>The row of a handle: data rows from 0, group rows from -2 down; null for any other handle.</summary>
		internal ViewRow RowOf(int iHandle)
		{
			if (iHandle >= 0) return iHandle < aoDataRows.Count ? aoDataRows[iHandle] : null;
			long lGroup = -2L - iHandle;
			return lGroup >= 0 && lGroup < aoGroupRows.Count ? aoGroupRows[(int)lGroup] : null;
		}

		internal bool IsExpanded(ViewRow oGroup) { return asExpanded.Contains(oGroup.sKey); }

		internal void Toggle(ViewRow oGroup)
		{
			if (!asExpanded.Remove(oGroup.sKey)) asExpanded.Add(oGroup.sKey);
			Reload();
		}

		internal void ExpandAll()
		{
			asExpanded.UnionWith(aoGroupRows.Select(g => g.sKey));
			Reload();
		}

		internal object ValueOf(DataRow oRow, GridColumn oColumn)
		{
			return oRow != null && oRow.RowState != DataRowState.Detached && oRow.Table.Columns.Contains(oColumn.FieldName) ? oRow[oColumn.FieldName] : null;
		}

		internal string RowCaption(ViewRow oRow)
		{
			if (oRow.oRow != null) return null;
			string sFormat = (this as GridView)?.GroupFormat ?? "{0}: [#image]{1} {2}";
			string sValue = oRow.oColumn.RealColumnEdit.DisplayText(oRow.oValue, oRow.oColumn.DisplayFormat);
			// The {2} placeholder always gets an empty string and [#image] is removed, so a group
			// row shows only caption and value; DevExpress fills {2} with the group summaries.
			return string.Format(sFormat.Replace("[#image]", string.Empty), oRow.oColumn.ShownCaption, sValue, string.Empty).Trim();
		}

		#endregion

		#region Cells

		internal RepositoryItem CellEdit(ViewRow oRow, GridColumn oColumn)
		{
			return (this as GridView)?.CustomCellEdit(oRow.iHandle, oColumn) ?? oColumn.RealColumnEdit;
		}

		internal bool CanEdit(ViewRow oRow, GridColumn oColumn, out bool bReadOnly)
		{
			bReadOnly = oColumn.OptionsColumn.ReadOnly;
			bool bEditable = (this as GridView)?.OptionsBehavior.Editable ?? true;
			return bEditable && oColumn.OptionsColumn.AllowEdit && ValueOf(oRow.oRow, oColumn) != null;
		}

		/// <summary>Writes an editor's value into the live row, converted to the field's type.</summary>
		internal bool WriteCell(DataRow oRow, GridColumn oColumn, object oValue)
		{
			DataColumn oField = oRow.Table.Columns[oColumn.FieldName];
			object oStored;
			if (!ToFieldType(oValue, oField.DataType, out oStored))
			{
				// An unconvertible value is not written and only raises InvalidValueException with
				// empty arguments; DevExpress also shows an error by default, and its arguments
				// carry the error text and the exception mode.
				RaiseInvalidValueException();
				return false;
			}
			// ValidatingEditor gets empty arguments and is raised after conversion, so a handler
			// can neither read nor reject the value, as DevExpress's Value, Valid and ErrorText
			// allow.
			RaiseValidatingEditor();
			if (Equals(oRow[oField], oStored)) return true;
			oRow[oField] = oStored;
			oModifiedRow = oRow;
			// The arguments name no row, column or value, unlike DevExpress's CellValueChanged.
			CellValueChanged?.Invoke(this, new CellValueChangedEventArgs());
			return true;
		}

		internal static bool ToFieldType(object oValue, Type oType, out object oStored)
		{
			oStored = DBNull.Value;
			string sValue = oValue as string;
			if (oValue == null || oValue is DBNull || (sValue != null && oType != typeof(string) && sValue.Trim().Length == 0)) return true;
			if (oType.IsInstanceOfType(oValue)) { oStored = oValue; return true; }
			try { oStored = Convert.ChangeType(oValue, oType, CultureInfo.CurrentCulture); return true; }
			catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException) { return false; }
		}

		#endregion

		#region Focus, selection and editing

		public int RowCount { get { return aoDataRows.Count; } }
		public bool IsEmpty { get { return RowCount == 0; } }

		public int FocusedRowHandle
		{
			get
			{
				GridControl oGrid = Surface;
				return oGrid != null && oGrid.FocusedRow >= 0 && oGrid.FocusedRow < aoShown.Count ? aoShown[oGrid.FocusedRow].iHandle : -1;
			}
			set
			{
				GridControl oGrid = Surface;
				ViewRow oRow = RowOf(value);
				if (oGrid == null || (oRow == null && value != -1)) return;
				if (oRow != null && oRow.iShown < 0)
				{
					for (ViewRow oParent = oRow.oParent; oParent != null; oParent = oParent.oParent) asExpanded.Add(oParent.sKey);
					Reload();
					oRow = RowOf(value);
				}
				oGrid.SetFocus(oRow?.iShown ?? -1);
				oGrid.ScrollTo(oRow?.iShown ?? -1);
			}
		}

		public GridColumn FocusedColumn
		{
			get
			{
				GridControl oGrid = Surface;
				return oGrid != null && oGrid.FocusedColumnIndex >= 0 && oGrid.FocusedColumnIndex < oGrid.ColumnCount ? (GridColumn)oGrid.Columns[oGrid.FocusedColumnIndex].Tag : null;
			}
			set
			{
				GridControl oGrid = Surface;
				int iIndex = oGrid == null ? -1 : oGrid.Columns.Cast<DataGridViewColumn>().ToList().FindIndex(c => c.Tag == value);
				if (iIndex >= 0) oGrid.SetFocusedColumn(iIndex);
			}
		}

		/// <summary>The focused cell's value; null when no data cell is focused.</summary>
		public object FocusedValue
		{
			get
			{
				GridColumn oColumn = FocusedColumn;
				return oColumn == null ? null : ValueOf(GetFocusedDataRow(), oColumn);
			}
		}

		public int SelectedRowsCount { get { return Surface?.Selection.Count ?? 0; } }

		public DevExpress.XtraEditors.BaseEdit ActiveEditor { get { return Surface?.CellEditor; } }

		/// <summary>The live row of a data row handle; null for group rows, -1 and unknown handles.</summary>
		public DataRow GetDataRow(int iRowHandle)
		{
			DataRow oRow = RowOf(iRowHandle)?.oRow;
			return oRow != null && oRow.RowState != DataRowState.Detached && oRow.RowState != DataRowState.Deleted ? oRow : null;
		}

		public DataRow GetFocusedDataRow() { return GetDataRow(FocusedRowHandle); }

		public int[] GetSelectedRows()
		{
			GridControl oGrid = Surface;
			return oGrid == null ? new int[0] : oGrid.Selection.Where(i => i < aoShown.Count).Select(i => aoShown[i].iHandle).ToArray();
		}

		public void UnselectRow(int iRowHandle)
		{
			ViewRow oRow = RowOf(iRowHandle);
			if (oRow != null && oRow.iShown >= 0) Surface?.SetSelected(oRow.iShown, false);
		}

		internal void OnFocusChanged()
		{
			DataRow oFocused = GetFocusedDataRow();
			if (oModifiedRow != null && oModifiedRow != oFocused)
			{
				oModifiedRow = null;
				// ValidateRow fires when focus leaves a row that WriteCell changed, but with empty
				// arguments, so a handler cannot refuse the row as setting Valid to false does in
				// DevExpress; InvalidRowException is never raised here.
				ValidateRow?.Invoke(this, new ValidateRowEventArgs());
			}
			// Only the new handle is passed; DevExpress also gives the previously focused handle.
			FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(FocusedRowHandle));
		}

		internal void OnFocusedColumnChanged() { FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs()); }
		internal void OnSelectionChanged() { SelectionChanged?.Invoke(this, new DevExpress.Data.SelectionChangedEventArgs()); }
		internal void RaiseCustomDrawCell() { CustomDrawCell?.Invoke(this, new RowCellCustomDrawEventArgs()); }

		#endregion

		public event FocusedRowChangedEventHandler FocusedRowChanged;
		public event FocusedColumnChangedEventHandler FocusedColumnChanged;
		public event CellValueChangedEventHandler CellValueChanged;
		public event ValidateRowEventHandler ValidateRow;
		public event InvalidRowExceptionEventHandler InvalidRowException;
		public event DevExpress.Data.SelectionChangedEventHandler SelectionChanged;
		public event RowCellCustomDrawEventHandler CustomDrawCell;
	}

	/// <summary>Orders cell values: empty first, then by value (numbers of any type together), else by text.</summary>
	internal class ValueComparer : IComparer<object>
	{
		internal static readonly ValueComparer Instance = new ValueComparer();

		public int Compare(object oA, object oB)
		{
			bool bNullA = oA == null || oA is DBNull, bNullB = oB == null || oB is DBNull;
			if (bNullA || bNullB) return bNullA == bNullB ? 0 : bNullA ? -1 : 1;
			if (oA.GetType() == oB.GetType() && oA is IComparable) return ((IComparable)oA).CompareTo(oB);
			if (oA is IConvertible && oB is IConvertible && !(oA is string) && !(oB is string) && !(oA is DateTime) && !(oB is DateTime))
				return Convert.ToDecimal(oA).CompareTo(Convert.ToDecimal(oB));
			return string.Compare(Convert.ToString(oA), Convert.ToString(oB), StringComparison.CurrentCulture);
		}
	}

	public class FocusedColumnChangedEventArgs : EventArgs { }
	public delegate void FocusedColumnChangedEventHandler(object sender, FocusedColumnChangedEventArgs e);

	public class FocusedRowChangedEventArgs : EventArgs
	{
		internal FocusedRowChangedEventArgs(int iHandle) { FocusedRowHandle = iHandle; }
		public int FocusedRowHandle { get; }
	}
	public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

	public class CellValueChangedEventArgs : EventArgs { }
	public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

	public class InvalidRowExceptionEventArgs : EventArgs { }
	public delegate void InvalidRowExceptionEventHandler(object sender, InvalidRowExceptionEventArgs e);

	public class RowCellCustomDrawEventArgs : EventArgs { }
	public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

	public class ValidateRowEventArgs : EventArgs { }
	public delegate void ValidateRowEventHandler(object sender, ValidateRowEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid
{
	public class GridViewAppearances
	{
		public AppearanceObject GroupRow { get; } = new AppearanceObject();
		public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
		public AppearanceObject GroupPanel { get; } = new AppearanceObject();
	}

	public class GridOptionsView
	{
		public bool ShowGroupPanel { get; set; } = true;
		public bool ColumnAutoWidth { get; set; } = true;
		public bool ShowAutoFilterRow { get; set; }
		public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
	}

	public class GridOptionsBehavior
	{
		public bool CopyToClipboardWithColumnHeaders { get; set; } = true;
		public bool Editable { get; set; } = true;
	}

	public class GridOptionsCustomization
	{
		public bool AllowColumnMoving { get; set; } = true;
		public bool AllowColumnResizing { get; set; } = true;
		public bool AllowFilter { get; set; } = true;
		public bool AllowGroup { get; set; } = true;
	}

	public class GridOptionsDetail
	{
		public bool EnableDetailToolTip { get; set; }
	}

	public class GridOptionsFilter
	{
		public bool AllowColumnMRUFilterList { get; set; } = true;
		public bool AllowMRUFilterList { get; set; } = true;
	}

	public class GridOptionsMenu
	{
		public bool ShowGroupSortSummaryItems { get; set; } = true;
		public bool EnableColumnMenu { get; set; } = true;
		public bool EnableFooterMenu { get; set; } = true;
		public bool EnableGroupPanelMenu { get; set; } = true;
	}

	/// <summary>MultiSelect lets the user select several rows.</summary>
	public class GridOptionsSelection
	{
		readonly GridView oView;
		bool bMultiSelect;
		internal GridOptionsSelection(GridView oView) { this.oView = oView; }

		public bool MultiSelect
		{
			get { return bMultiSelect; }
			set { bMultiSelect = value; if (oView.Surface != null) oView.Surface.MultiSelect = value; }
		}

		public bool EnableAppearanceFocusedCell { get; set; } = true;
		public bool EnableAppearanceHideSelection { get; set; } = true;
	}

	public class GridView : ColumnView
	{
		public GridView() { OptionsSelection = new GridOptionsSelection(this); }

		public GridViewAppearances Appearance { get; } = new GridViewAppearances();
		public GridOptionsView OptionsView { get; } = new GridOptionsView();
		public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
		public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
		public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
		public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();
		public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
		public GridOptionsSelection OptionsSelection { get; }
		public List<DevExpress.XtraGrid.GridSummaryItem> GroupSummary { get; } = new List<DevExpress.XtraGrid.GridSummaryItem>();
		public string GroupFormat { get; set; }

		/// <summary>How many of the first SortInfo columns the rows are grouped by.</summary>
		public int GroupCount
		{
			get { return iGroupCount; }
			set { iGroupCount = value; ColumnsChanged(); }
		}

		public GridColumnReadOnlyCollection GroupedColumns { get { return new GridColumnReadOnlyCollection(GroupColumns()); } }
		public GridColumnReadOnlyCollection VisibleColumns { get { return new GridColumnReadOnlyCollection(ShownColumns()); } }

		public void ExpandAllGroups() { ExpandAll(); }

		/// <summary>
		/// Group rows have handles from -2 down here, and -1 is never one; DevExpress numbers group
		/// rows from -1 down and marks no row with GridControl.InvalidRowHandle, so a check against
		/// -1 means something different in each.
		/// </summary>
		public bool IsGroupRow(int iRowHandle) { return iRowHandle <= -2 && RowOf(iRowHandle) != null; }

		public int GetChildRowCount(int iRowHandle) { return RowOf(iRowHandle)?.aoChildren.Count ?? 0; }

		public int GetChildRowHandle(int iRowHandle, int iIndex)
		{
			List<ViewRow> aoChildren = RowOf(iRowHandle)?.aoChildren;
			return aoChildren != null && iIndex >= 0 && iIndex < aoChildren.Count ? aoChildren[iIndex].iHandle : -1;
		}

		/// <summary>The first data row under a group row, at any depth; a data row's handle comes back as it is.</summary>
		public int GetDataRowHandleByGroupRowHandle(int iRowHandle)
		{
			while (IsGroupRow(iRowHandle)) iRowHandle = GetChildRowHandle(iRowHandle, 0);
			return iRowHandle;
		}

		/// <summary>A group row's level (0 is the outermost grouping); a data row's is the number of groupings.</summary>
		public int GetRowLevel(int iRowHandle) { return RowOf(iRowHandle)?.iLevel ?? 0; }

		public GridHitInfo CalcHitInfo(Point oPoint)
		{
			GridControl oGrid = Surface;
			if (oGrid == null) return new GridHitInfo(-1, null, GridHitTest.None, false);
			int iColumn;
			bool bHeader;
			int iRow = oGrid.HitRow(oPoint, out iColumn, out bHeader);
			GridColumn oColumn = iColumn >= 0 ? (GridColumn)oGrid.Columns[iColumn].Tag : null;
			GridHitTest eHit = bHeader ? GridHitTest.Column : iRow < 0 ? GridHitTest.None : oColumn != null ? GridHitTest.RowCell : GridHitTest.Row;
			return new GridHitInfo(iRow >= 0 ? aoShown[iRow].iHandle : -1, oColumn, eHit, bHeader);
		}

		public GridViewInfo GetViewInfo() { return new GridViewInfo(this); }

		public void InvalidateRect(Rectangle oArea) { Surface?.Invalidate(oArea); }

		internal RepositoryItem CustomCellEdit(int iRowHandle, GridColumn oColumn)
		{
			if (CustomRowCellEdit == null) return null;
			CustomRowCellEditEventArgs e = new CustomRowCellEditEventArgs(iRowHandle, oColumn);
			CustomRowCellEdit(this, e);
			return e.RepositoryItem;
		}

		internal void StyleRow(int iRowHandle, DataGridViewCellStyle oStyle)
		{
			if (RowStyle == null) return;
			RowStyleEventArgs e = new RowStyleEventArgs(iRowHandle);
			RowStyle(this, e);
			// Only the fore and back colours of the handler's appearance are applied; a font or
			// other appearance setting has no effect here, unlike DevExpress.
			if (!e.Appearance.ForeColor.IsEmpty) oStyle.ForeColor = e.Appearance.ForeColor;
			if (!e.Appearance.BackColor.IsEmpty) oStyle.BackColor = e.Appearance.BackColor;
		}

		internal bool PaintHeader(GridColumn oColumn, DataGridViewCellPaintingEventArgs e)
		{
			if (CustomDrawColumnHeader == null) return false;
			DataGridViewCellPaintingEventArgs oCell = e;
			ColumnHeaderCustomDrawEventArgs oArgs = new ColumnHeaderCustomDrawEventArgs(oColumn, e.Graphics, e.CellBounds,
				new GridColumnInfoArgs(e.CellBounds, oColumn.ShownCaption),
				new DevExpress.Utils.Drawing.ObjectPainter(bContent => oCell.Paint(oCell.ClipBounds, bContent ? DataGridViewPaintParts.All : DataGridViewPaintParts.Background | DataGridViewPaintParts.Border)));
			CustomDrawColumnHeader(this, oArgs);
			return oArgs.Handled;
		}

		/// <summary>
		/// Only the mouse data is passed on; DevExpress's RowCellClick arguments also give the row
		/// handle, column and cell value.
		/// </summary>
		internal void RaiseRowCellClick(MouseEventArgs e) { RowCellClick?.Invoke(this, new RowCellClickEventArgs(e)); }
		internal void RaiseTopRowChanged() { TopRowChanged?.Invoke(this, EventArgs.Empty); }

		public event ColumnHeaderCustomDrawEventHandler CustomDrawColumnHeader;
		public event CustomRowCellEditEventHandler CustomRowCellEdit;
		/// <summary>
		/// Declared but never raised here, so no custom summary is ever computed.
		/// </summary>
		public event DevExpress.Data.CustomSummaryEventHandler CustomSummaryCalculate;
		public event RowCellClickEventHandler RowCellClick;
		public event RowStyleEventHandler RowStyle;
		public event EventHandler TopRowChanged;
	}

	public class ColumnHeaderCustomDrawEventArgs : EventArgs
	{
		internal ColumnHeaderCustomDrawEventArgs(GridColumn oColumn, Graphics oGraphics, Rectangle oBounds, GridColumnInfoArgs oInfo, DevExpress.Utils.Drawing.ObjectPainter oPainter)
		{
			Column = oColumn;
			Graphics = oGraphics;
			Bounds = oBounds;
			Info = oInfo;
			Painter = oPainter;
		}

		public GridColumn Column { get; }
		public Graphics Graphics { get; }
		public Rectangle Bounds { get; }
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public bool Handled { get; set; }
		public GridColumnInfoArgs Info { get; }
		public DevExpress.Utils.Drawing.ObjectPainter Painter { get; }
	}
	public delegate void ColumnHeaderCustomDrawEventHandler(object sender, ColumnHeaderCustomDrawEventArgs e);

	public class CustomRowCellEditEventArgs : EventArgs
	{
		internal CustomRowCellEditEventArgs(int iHandle, GridColumn oColumn)
		{
			RowHandle = iHandle;
			Column = oColumn;
			RepositoryItem = oColumn.ColumnEdit;
		}

		public int RowHandle { get; }
		public GridColumn Column { get; }
		public RepositoryItem RepositoryItem { get; set; }
	}
	public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);

	public class RowCellClickEventArgs : MouseEventArgs
	{
		internal RowCellClickEventArgs(MouseEventArgs e) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { }
	}
	public delegate void RowCellClickEventHandler(object sender, RowCellClickEventArgs e);

	public class RowStyleEventArgs : EventArgs
	{
		internal RowStyleEventArgs(int iHandle) { RowHandle = iHandle; }
		public int RowHandle { get; }
		public AppearanceObject Appearance { get; } = new AppearanceObject();
	}
	public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
	/// <summary>
	/// There are no values for group rows, the row indicator, footers or panels, all of which
	/// DevExpress's GridHitTest has; CalcHitInfo answers only None, Row, RowCell or Column.
	/// </summary>
	public enum GridHitTest { None, RowCell, Row, Column }

	public class GridHitInfo
	{
		internal GridHitInfo(int iHandle, GridColumn oColumn, GridHitTest eHit, bool bInColumn)
		{
			RowHandle = iHandle;
			Column = oColumn;
			HitTest = eHit;
			InColumn = bInColumn;
		}

		public int RowHandle { get; }
		public GridColumn Column { get; }
		public GridHitTest HitTest { get; }
		public bool InColumn { get; }
	}

	/// <summary>Where the grid draws its columns and rows now.</summary>
	public class GridViewInfo
	{
		readonly GridView oView;

		internal GridViewInfo(GridView oView)
		{
			this.oView = oView;
			GridControl oGrid = oView.Surface;
			foreach (DataGridViewColumn oColumn in oGrid?.Columns.Cast<DataGridViewColumn>() ?? Enumerable.Empty<DataGridViewColumn>())
			{
				Rectangle oArea = oGrid.GetColumnDisplayRectangle(oColumn.Index, false);
				ColumnsInfo[(GridColumn)oColumn.Tag] = new GridColumnInfoArgs(new Rectangle(oArea.X, 0, oArea.Width, oGrid.ColumnHeadersHeight), ((GridColumn)oColumn.Tag).ShownCaption);
			}
		}

		public Dictionary<GridColumn, GridColumnInfoArgs> ColumnsInfo { get; } = new Dictionary<GridColumn, GridColumnInfoArgs>();

		/// <summary>A shown group row's area and expand button; null for data rows.</summary>
		public GridGroupRowInfo GetGridRowInfo(int iRowHandle)
		{
			ViewRow oRow = oView.RowOf(iRowHandle);
			GridControl oGrid = oView.Surface;
			if (oGrid == null || oRow == null || oRow.oRow != null || oRow.iShown < 0 || oRow.iShown >= oGrid.RowCount) return null;
			return new GridGroupRowInfo(oGrid.GetRowDisplayRectangle(oRow.iShown, false), oGrid.GlyphBounds(oRow.iShown), oRow.oColumn);
		}

		public GridColumn GetNearestColumn(Point oPoint)
		{
			return ColumnsInfo.OrderBy(c => oPoint.X < c.Value.Bounds.X ? c.Value.Bounds.X - oPoint.X : oPoint.X >= c.Value.Bounds.Right ? oPoint.X - c.Value.Bounds.Right + 1 : 0)
				.Select(c => c.Key).FirstOrDefault();
		}
	}

	public class GridGroupRowInfo
	{
		internal GridGroupRowInfo(Rectangle oBounds, Rectangle oButton, GridColumn oColumn)
		{
			Bounds = oBounds;
			ButtonBounds = oButton;
			Column = oColumn;
		}

		public Rectangle Bounds { get; }
		public Rectangle ButtonBounds { get; }
		public GridColumn Column { get; }
	}
}
