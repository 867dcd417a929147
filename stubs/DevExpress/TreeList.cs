// Stands in for the DevExpress WinForms controls (on plain WinForms): the tree list. It binds live to
// a DataView (a table's DefaultView when given a DataTable) and builds its nodes from KeyFieldName and
// ParentFieldName (a row whose parent matches no key is a root), in view order, on the cell surface.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
	public enum HitInfoType { None, Cell, Column }

	public class TreeList : EditorContainer
	{
		object oDataSource;
		DataView oData;
		string sKeyFieldName = "ID", sParentFieldName = "ParentID";
		internal readonly List<TreeListNode> aoShown = new List<TreeListNode>();
		Dictionary<DataRow, TreeListNode> aoByRow = new Dictionary<DataRow, TreeListNode>();
		ToolTipController oToolTips;

		public TreeList()
		{
			Columns = new TreeListColumnCollection(this);
			Nodes = new TreeListNodes();
			Selection = new TreeListMultiSelection(this);
			OptionsSelection = new TreeListOptionsSelection(this);
		}

		public new object DataSource { get { return oDataSource; } set { oDataSource = value; Bind(); } }
		public string KeyFieldName { get { return sKeyFieldName; } set { sKeyFieldName = value; Bind(); } }
		public string ParentFieldName { get { return sParentFieldName; } set { sParentFieldName = value; Bind(); } }
		public object RootValue { get; set; } = 0;
		public new TreeListColumnCollection Columns { get; }
		/// <summary>The root nodes.</summary>
		public TreeListNodes Nodes { get; }
		public new TreeListMultiSelection Selection { get; }
		public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
		public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
		public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
		public TreeListOptionsMenu OptionsMenu { get; } = new TreeListOptionsMenu();
		public TreeListOptionsSelection OptionsSelection { get; }

		public ToolTipController ToolTipController
		{
			get { return oToolTips; }
			set { oToolTips = value; value?.Attach(this); }
		}

		public TreeListNode FocusedNode
		{
			get { return FocusedRow >= 0 && FocusedRow < aoShown.Count ? aoShown[FocusedRow] : null; }
			set { SetFocusedNode(value); }
		}

		public void SetFocusedNode(TreeListNode oNode)
		{
			if (oNode != null) Show(oNode);
			SetFocus(oNode != null && oNode.iShown >= 0 ? oNode.iShown : -1);
		}

		/// <summary>Expands the node's parents and scrolls to it.</summary>
		public void MakeNodeVisible(TreeListNode oNode)
		{
			Show(oNode);
			ScrollTo(oNode.iShown);
		}

		public void ExpandAll()
		{
			foreach (TreeListNode oNode in aoByRow.Values) oNode.bExpanded = true;
			Reload(Build);
		}

		/// <summary>Drops the nodes and the binding; setting DataSource binds again.</summary>
		public void ClearNodes()
		{
			if (oData != null) oData.ListChanged -= OnListChanged;
			oData = null;
			Reload(Build);
		}

		public void PostEditor() { PostCell(); }

		public void EndCurrentEdit() { PostCell(); }

		public TreeListHitInfo CalcHitInfo(Point oPoint)
		{
			int iColumn;
			bool bHeader;
			int iRow = HitRow(oPoint, out iColumn, out bHeader);
			TreeListColumn oColumn = iColumn >= 0 ? (TreeListColumn)base.Columns[iColumn].Tag : null;
			return new TreeListHitInfo(bHeader ? HitInfoType.Column : iRow >= 0 && oColumn != null ? HitInfoType.Cell : HitInfoType.None,
				iRow >= 0 ? aoShown[iRow] : null, oColumn);
		}

		public event NodeEventHandler AfterCollapse;
		public event NodeEventHandler AfterExpand;
		public event NodeEventHandler AfterFocusNode;
		public event FocusedNodeChangedEventHandler FocusedNodeChanged;
		public new event EventHandler SelectionChanged;
		public event GetCustomNodeCellEditEventHandler CustomNodeCellEdit;

		#region Binding and nodes

		void Bind()
		{
			if (Initializing) return;
			if (oData != null) oData.ListChanged -= OnListChanged;
			oData = oDataSource as DataView ?? (oDataSource as DataTable)?.DefaultView;
			if (oData != null) oData.ListChanged += OnListChanged;
			Reload(Build);
		}

		void OnListChanged(object oSender, ListChangedEventArgs e)
		{
			if (e.ListChangedType == ListChangedType.ItemChanged) Invalidate();
			else Reload(Build);
		}

		internal void ColumnsChanged()
		{
			if (Initializing) return;
			SetColumns(Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).Cast<object>());
		}

		internal override void EndInitialize()
		{
			ColumnsChanged();
			Bind();
		}

		void Build()
		{
			aoShown.Clear();
			Nodes.aoList.Clear();
			Dictionary<DataRow, TreeListNode> aoNew = new Dictionary<DataRow, TreeListNode>();
			if (oData == null) { aoByRow = aoNew; return; }
			DataColumn oKey = Field(sKeyFieldName), oParent = Field(sParentFieldName);
			Dictionary<string, TreeListNode> aoByKey = new Dictionary<string, TreeListNode>();
			List<TreeListNode> aoNodes = new List<TreeListNode>();
			foreach (DataRowView oView in oData)
			{
				TreeListNode oNode;
				if (!aoByRow.TryGetValue(oView.Row, out oNode)) oNode = new TreeListNode(this, oView.Row);
				oNode.aoChildren.aoList.Clear();
				oNode.oParent = null;
				oNode.iShown = -1;
				aoNew[oView.Row] = oNode;
				aoNodes.Add(oNode);
				if (oKey != null && !aoByKey.ContainsKey(KeyText(oView.Row[oKey]))) aoByKey[KeyText(oView.Row[oKey])] = oNode;
			}
			aoByRow = aoNew;
			foreach (TreeListNode oNode in aoNodes)
			{
				TreeListNode oParentNode = null;
				object oParentValue = oKey != null && oParent != null ? oNode.oRow[oParent] : DBNull.Value;
				if (!(oParentValue is DBNull) && !RepositoryItem.Same(oParentValue, RootValue)) aoByKey.TryGetValue(KeyText(oParentValue), out oParentNode);
				for (TreeListNode oUp = oParentNode; oUp != null; oUp = oUp.oParent)
					if (oUp == oNode) { oParentNode = null; break; }
				oNode.oParent = oParentNode;
				(oParentNode?.aoChildren ?? Nodes).aoList.Add(oNode);
			}
			AddShown(Nodes, 0);
		}

		void AddShown(TreeListNodes aoNodes, int iLevel)
		{
			foreach (TreeListNode oNode in aoNodes)
			{
				oNode.iLevel = iLevel;
				oNode.iShown = aoShown.Count;
				aoShown.Add(oNode);
				if (oNode.bExpanded) AddShown(oNode.aoChildren, iLevel + 1);
			}
		}

		DataColumn Field(string sName)
		{
			return !string.IsNullOrEmpty(sName) && oData.Table.Columns.Contains(sName) ? oData.Table.Columns[sName] : null;
		}

		static string KeyText(object oValue)
		{
			return RepositoryItem.IsNumber(oValue) ? Convert.ToDecimal(oValue).ToString("0.############################", CultureInfo.InvariantCulture) : Convert.ToString(oValue, CultureInfo.InvariantCulture);
		}

		/// <summary>Expands the node's parents so that it is shown.</summary>
		void Show(TreeListNode oNode)
		{
			if (oNode.iShown >= 0) return;
			for (TreeListNode oUp = oNode.oParent; oUp != null; oUp = oUp.oParent) oUp.bExpanded = true;
			Reload(Build);
		}

		internal string FieldOf(object oColumn)
		{
			if (oColumn is string) return (string)oColumn;
			if (oColumn is TreeListColumn) return ((TreeListColumn)oColumn).FieldName;
			if (oColumn is int && (int)oColumn >= 0 && (int)oColumn < Columns.Count) return Columns.ElementAt((int)oColumn).FieldName;
			return null;
		}

		internal List<TreeListNode> SelectedNodes()
		{
			return base.Selection.Where(i => i < aoShown.Count).Select(i => aoShown[i]).ToList();
		}

		internal void SelectNode(TreeListNode oNode, bool bSelected)
		{
			if (bSelected) Show(oNode);
			if (oNode.iShown >= 0) SetSelected(oNode.iShown, bSelected);
		}

		#endregion

		#region The surface

		internal override int RowTotal { get { return aoShown.Count; } }
		internal override object RowKey(int iRow) { return aoShown[iRow]; }
		internal override string ColumnCaption(object oColumn) { TreeListColumn c = (TreeListColumn)oColumn; return string.IsNullOrEmpty(c.Caption) ? c.FieldName : c.Caption; }
		internal override object CellValue(int iRow, object oColumn) { return aoShown[iRow][oColumn]; }
		internal override string CellText(int iRow, object oColumn) { return (CellEdit(iRow, oColumn) ?? new RepositoryItemTextEdit()).DisplayText(CellValue(iRow, oColumn), null); }

		internal override RepositoryItem CellEdit(int iRow, object oColumn)
		{
			// The arguments carry nothing and no handler can change the result, so the column's
			// ColumnEdit is used for every cell, unlike DevExpress, where the handler gets Node
			// and Column and may set RepositoryItem for that cell.
			CustomNodeCellEdit?.Invoke(this, new GetCustomNodeCellEditEventArgs());
			return ((TreeListColumn)oColumn).ColumnEdit;
		}

		internal override bool CanEdit(int iRow, object oColumn, out bool bReadOnly)
		{
			TreeListColumn oTreeColumn = (TreeListColumn)oColumn;
			bReadOnly = oTreeColumn.OptionsColumn.ReadOnly;
			return OptionsBehavior.Editable && oTreeColumn.OptionsColumn.AllowEdit && aoShown[iRow][oColumn] != null;
		}

		internal override bool WriteCell(int iRow, object oColumn, object oValue)
		{
			DataRow oRow = aoShown[iRow].oRow;
			object oStored;
			if (!ColumnView.ToFieldType(oValue, oRow.Table.Columns[FieldOf(oColumn)].DataType, out oStored)) return false;
			if (!Equals(oRow[FieldOf(oColumn)], oStored)) oRow[FieldOf(oColumn)] = oStored;
			return true;
		}

		internal override void FocusChanged()
		{
			AfterFocusNode?.Invoke(this, new NodeEventArgs());
			FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs());
		}

		internal override void SelectionChangedByUser() { SelectionChanged?.Invoke(this, EventArgs.Empty); }

		internal override int RowIndent(int iRow)
		{
			return (aoShown[iRow].iLevel + (OptionsView.ShowRoot ? 1 : 0)) * 16;
		}

		internal override bool? RowExpanded(int iRow)
		{
			TreeListNode oNode = aoShown[iRow];
			return oNode.aoChildren.Count > 0 && RowIndent(iRow) >= 16 ? oNode.bExpanded : (bool?)null;
		}

		internal override void ToggleRow(int iRow)
		{
			Expand(aoShown[iRow], !aoShown[iRow].bExpanded);
		}

		internal void Expand(TreeListNode oNode, bool bExpand)
		{
			if (oNode.bExpanded == bExpand) return;
			oNode.bExpanded = bExpand;
			Reload(Build);
			(oNode.bExpanded ? AfterExpand : AfterCollapse)?.Invoke(this, new NodeEventArgs());
		}

		#endregion
	}

	public class TreeListOptionsView
	{
		public bool ShowRoot { get; set; } = true;
		public bool ShowIndicator { get; set; } = true;
		public bool ShowHorzLines { get; set; } = true;
		public bool ShowColumns { get; set; } = true;
		public bool ShowFocusedFrame { get; set; } = true;
	}

	public class TreeListOptionsBehavior
	{
		public bool Editable { get; set; } = true;
	}

	public class TreeListOptionsMenu
	{
		public bool EnableColumnMenu { get; set; } = true;
		public bool EnableFooterMenu { get; set; } = true;
	}

	/// <summary>MultiSelect lets the user select several nodes.</summary>
	public class TreeListOptionsSelection
	{
		readonly TreeList oTree;
		internal TreeListOptionsSelection(TreeList oTree) { this.oTree = oTree; }

		public bool MultiSelect { get { return oTree.MultiSelect; } set { oTree.MultiSelect = value; } }
		public bool EnableAppearanceFocusedCell { get; set; } = true;
		public bool EnableAppearanceFocusedRow { get; set; } = true;
	}

	public class TreeListColumnCollection : IEnumerable<TreeListColumn>
	{
		readonly List<TreeListColumn> aoColumns = new List<TreeListColumn>();
		readonly TreeList oTree;
		internal TreeListColumnCollection(TreeList oTree) { this.oTree = oTree; }

		public void AddRange(TreeListColumn[] aoNew)
		{
			foreach (TreeListColumn oColumn in aoNew) oColumn.oTree = oTree;
			aoColumns.AddRange(aoNew);
			oTree.ColumnsChanged();
		}

		internal int Count { get { return aoColumns.Count; } }

		public IEnumerator<TreeListColumn> GetEnumerator() { return aoColumns.GetEnumerator(); }
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	/// <summary>The selected nodes in the order they were selected; an index past the end gives null.</summary>
	public class TreeListMultiSelection
	{
		readonly TreeList oTree;
		internal TreeListMultiSelection(TreeList oTree) { this.oTree = oTree; }

		public int Count { get { return oTree.SelectedNodes().Count; } }

		public TreeListNode this[int iIndex]
		{
			get
			{
				List<TreeListNode> aoNodes = oTree.SelectedNodes();
				return iIndex >= 0 && iIndex < aoNodes.Count ? aoNodes[iIndex] : null;
			}
		}
	}

	/// <summary>
	/// Both NodeEventArgs and FocusedNodeChangedEventArgs carry no node in this stub, unlike
	/// DevExpress, where they give the Node (and OldNode for a focus change).
	/// </summary>
	public class NodeEventArgs : EventArgs { }
	public delegate void NodeEventHandler(object sender, NodeEventArgs e);

	public class FocusedNodeChangedEventArgs : NodeEventArgs { }
	public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

	public class GetCustomNodeCellEditEventArgs : EventArgs { }
	public delegate void GetCustomNodeCellEditEventHandler(object sender, GetCustomNodeCellEditEventArgs e);

	public class TreeListHitInfo
	{
		internal TreeListHitInfo(HitInfoType eType, TreeListNode oNode, TreeListColumn oColumn)
		{
			HitInfoType = eType;
			Node = oNode;
			Column = oColumn;
		}

		public HitInfoType HitInfoType { get; }
		public TreeListNode Node { get; }
		public TreeListColumn Column { get; }
	}
}

namespace DevExpress.XtraTreeList.Columns
{
	public class TreeListOptionsColumn
	{
		public bool AllowEdit { get; set; } = true;
		public bool ReadOnly { get; set; }
		public bool AllowFocus { get; set; } = true;
		public bool AllowMove { get; set; } = true;
		public bool AllowSort { get; set; } = true;
		public bool ShowInCustomizationForm { get; set; } = true;
		public bool AllowMoveToCustomizationForm { get; set; } = true;
		public bool FixedWidth { get; set; }
	}

	/// <summary>A column of a tree list, bound to a field by FieldName; hidden while VisibleIndex is -1.</summary>
	public class TreeListColumn
	{
		internal DevExpress.XtraTreeList.TreeList oTree;
		string sCaption, sFieldName = string.Empty;
		int iVisibleIndex = -1;

		public string Name { get; set; }
		public string Caption { get { return sCaption; } set { sCaption = value; oTree?.ColumnsChanged(); } }
		public string FieldName { get { return sFieldName; } set { sFieldName = value ?? string.Empty; oTree?.ColumnsChanged(); } }
		public int VisibleIndex { get { return iVisibleIndex; } set { iVisibleIndex = Math.Max(-1, value); oTree?.ColumnsChanged(); } }
		public DevExpress.XtraEditors.Repository.RepositoryItem ColumnEdit { get; set; }
		public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();

		public bool Visible
		{
			get { return iVisibleIndex >= 0; }
			set
			{
				if (value == Visible) return;
				VisibleIndex = !value ? -1 : oTree == null ? 0 : oTree.Columns.Max(c => c.VisibleIndex) + 1;
			}
		}
	}
}

namespace DevExpress.XtraTreeList.Nodes
{
	/// <summary>A node of a bound tree: its values are the fields of its row.</summary>
	public class TreeListNode
	{
		readonly DevExpress.XtraTreeList.TreeList oTree;
		internal readonly DataRow oRow;
		internal readonly TreeListNodes aoChildren = new TreeListNodes();
		internal TreeListNode oParent;
		internal int iLevel, iShown = -1;
		internal bool bExpanded;

		internal TreeListNode(DevExpress.XtraTreeList.TreeList oTree, DataRow oRow)
		{
			this.oTree = oTree;
			this.oRow = oRow;
		}

		/// <summary>A field's value by field name, column or column index; setting writes the live row (null as DBNull).</summary>
		public object this[object oColumn]
		{
			get
			{
				string sField = oTree.FieldOf(oColumn);
				return sField != null && oRow.RowState != DataRowState.Detached && oRow.RowState != DataRowState.Deleted && oRow.Table.Columns.Contains(sField) ? oRow[sField] : null;
			}
			set
			{
				string sField = oTree.FieldOf(oColumn);
				if (sField != null && oRow.Table.Columns.Contains(sField)) oRow[sField] = value ?? DBNull.Value;
			}
		}

		public object GetValue(object oColumn) { return this[oColumn]; }

		/// <summary>The child nodes.</summary>
		public TreeListNodes Nodes { get { return aoChildren; } }
		public TreeListNode ParentNode { get { return oParent; } }
		public bool Expanded { get { return bExpanded; } set { oTree.Expand(this, value); } }

		public bool Selected
		{
			get { return oTree.SelectedNodes().Contains(this); }
			set { oTree.SelectNode(this, value); }
		}
	}

	public class TreeListNodes : IEnumerable<TreeListNode>
	{
		internal readonly List<TreeListNode> aoList = new List<TreeListNode>();

		public int Count { get { return aoList.Count; } }
		public TreeListNode FirstNode { get { return aoList.FirstOrDefault(); } }
		public TreeListNode LastNode { get { return aoList.LastOrDefault(); } }
		public int IndexOf(TreeListNode oNode) { return aoList.IndexOf(oNode); }

		public IEnumerator<TreeListNode> GetEnumerator() { return aoList.GetEnumerator(); }
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}
}

namespace DevExpress.XtraTreeList.ViewInfo
{
	public class TreeListCellToolTipInfo
	{
		public TreeListCellToolTipInfo(DevExpress.XtraTreeList.Nodes.TreeListNode oNode, DevExpress.XtraTreeList.Columns.TreeListColumn oColumn, object oObject) { }
	}
}
