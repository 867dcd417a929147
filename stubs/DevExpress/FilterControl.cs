// Stands in for the DevExpress WinForms controls (on plain WinForms): the filter control, a
// criteria builder whose FilterString holds conditions such as [A.FIELD] = 'x' And [A.N] In (1, 2).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	/// <summary>
	/// Children: [0] field, [1] operation, [2] value editor (the field's repository item), [3] connector,
	/// [4] the button that appends the condition, [5] the criteria text, which the user may also edit.
	/// </summary>
	public class FilterControl : Panel
	{
		readonly ComboBox cboField = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
		readonly ComboBox cboOperation = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
		readonly ComboBox cboJoin = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
		readonly Button btnAdd = new Button { Text = "Add" };
		readonly TextBox txtCriteria = new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical };
		BaseEdit oValueEditor;
		string sFilterString = string.Empty;

		public FilterControl()
		{
			FilterColumns = new FilterColumnCollection(this);
			// Only these nine operations are offered, and conditions chain flatly with And or Or;
			// the DevExpress filter control also offers operations such as Between, Contains and
			// Is null, and lets conditions nest in groups.
			cboOperation.Items.AddRange(new object[] { "=", "<>", ">", ">=", "<", "<=", "Like", "In", "Not In" });
			cboOperation.SelectedIndex = 0;
			cboJoin.Items.AddRange(new object[] { "And", "Or" });
			cboJoin.SelectedIndex = 0;
			oValueEditor = new RepositoryItemTextEdit().CreateEditor();
			Controls.AddRange(new Control[] { cboField, cboOperation, oValueEditor, cboJoin, btnAdd, txtCriteria });
			cboField.SelectionChangeCommitted += (s, e) => ShowValueEditor(FilterColumns.ElementAt(cboField.SelectedIndex));
			btnAdd.Click += (s, e) => AddCondition();
			txtCriteria.Leave += (s, e) => FilterString = txtCriteria.Text;
		}

		public FilterColumnCollection FilterColumns { get; }

		public string FilterString
		{
			get { return sFilterString; }
			set
			{
				value = value ?? string.Empty;
				if (value == sFilterString) return;
				// The text is stored as given and never parsed, so FilterCriteria only wraps this
				// string; DevExpress parses a filter string into the condition tree it edits.
				sFilterString = value;
				txtCriteria.Text = value;
				FilterStringChanged?.Invoke(this, EventArgs.Empty);
				FilterChanged?.Invoke(this, new FilterChangedEventArgs());
			}
		}

		public CriteriaOperator FilterCriteria { get { return new CriteriaOperator(sFilterString); } }

		public event ShowValueEditorEventHandler BeforeShowValueEditor;
		public event DisposeValueEditorEventHandler DisposeValueEditor;
		public event FilterChangedEventHandler FilterChanged;
		public event EventHandler FilterStringChanged;

		internal void ColumnAdded(FilterColumn oColumn)
		{
			cboField.Items.Add(oColumn.Caption);
			if (cboField.SelectedIndex < 0) cboField.SelectedIndex = 0;
		}

		/// <summary>Replaces the value editor (child 2) with the one for the chosen field.</summary>
		void ShowValueEditor(FilterColumn oColumn)
		{
			ShowValueEditorEventArgs e = new ShowValueEditorEventArgs(new ClauseNode(oColumn));
			BeforeShowValueEditor?.Invoke(this, e);
			RepositoryItem oItem = e.CustomRepositoryItem ?? oColumn.Item ?? new RepositoryItemTextEdit();
			DisposeValueEditor?.Invoke(this, new ValueEditorEventArgs());
			Controls.Remove(oValueEditor);
			oValueEditor.Dispose();
			oValueEditor = oItem.CreateEditor();
			Controls.Add(oValueEditor);
			Controls.SetChildIndex(oValueEditor, 2);
			PerformLayout();
		}

		void AddCondition()
		{
			if (cboField.SelectedIndex < 0) return;
			FilterColumn oColumn = FilterColumns.ElementAt(cboField.SelectedIndex);
			string sOperation = cboOperation.Text;
			string sValue = Controls[2].Text;
			string sOperand = sOperation.EndsWith("In")
				? "(" + string.Join(", ", sValue.Split(',').Select(v => Literal(v.Trim(), oColumn.ColumnType))) + ")"
				: Literal(sValue, oColumn.ColumnType);
			string sCondition = "[" + oColumn.FieldName.Replace("]", "\\]") + "] " + sOperation + " " + sOperand;
			FilterString = sFilterString.Length == 0 ? sCondition : sFilterString + " " + cboJoin.Text + " " + sCondition;
		}

		static string Literal(string sValue, Type oType)
		{
			if (oType == typeof(decimal)) return sValue + "m";
			if (oType == typeof(int) || oType == typeof(long) || oType == typeof(double)) return sValue;
			return "'" + sValue.Replace("'", "''") + "'";
		}

		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			int iHeight = cboField.PreferredHeight, iWidth = ClientSize.Width;
			int iField = Math.Max(80, iWidth * 3 / 10), iValue = Math.Max(40, iWidth - iField - 60 - 55 - 50 - 8);
			cboField.SetBounds(0, 0, iField, iHeight);
			cboOperation.SetBounds(iField + 2, 0, 60, iHeight);
			Controls[2].SetBounds(iField + 64, 0, iValue, iHeight);
			cboJoin.SetBounds(iField + 66 + iValue, 0, 55, iHeight);
			btnAdd.SetBounds(iField + 123 + iValue, 0, 50, iHeight + 4);
			txtCriteria.SetBounds(0, iHeight + 6, iWidth, Math.Max(0, ClientSize.Height - iHeight - 6));
		}
	}
}

namespace DevExpress.XtraEditors.Filtering
{
	public class FilterColumn
	{
		internal FilterColumn(string sCaption, string sFieldName, Type oType, RepositoryItem oItem)
		{
			Caption = sCaption;
			FieldName = sFieldName;
			ColumnType = oType;
			Item = oItem;
		}

		public Type ColumnType { get; }
		internal string Caption { get; }
		internal string FieldName { get; }
		internal RepositoryItem Item { get; }
	}

	public class UnboundFilterColumn : FilterColumn
	{
		/// <summary>
		/// The clause class argument is dropped, so every column is offered the same operations;
		/// DevExpress uses it to choose the operations a column offers.
		/// </summary>
		public UnboundFilterColumn(string sCaption, string sFieldName, Type oType, RepositoryItem oItem, DevExpress.Data.Filtering.Helpers.FilterColumnClauseClass eClauseClass)
			: base(sCaption, sFieldName, oType, oItem) { }
	}

	public class FilterColumnCollection : IEnumerable<FilterColumn>
	{
		readonly List<FilterColumn> aoColumns = new List<FilterColumn>();
		readonly FilterControl oOwner;
		internal FilterColumnCollection(FilterControl oOwner) { this.oOwner = oOwner; }

		public void Add(FilterColumn oColumn)
		{
			aoColumns.Add(oColumn);
			oOwner.ColumnAdded(oColumn);
		}

		public FilterColumn this[string sFieldName]
		{
			get { return aoColumns.FirstOrDefault(c => string.Equals(c.FieldName, sFieldName, StringComparison.OrdinalIgnoreCase)); }
		}

		public IEnumerator<FilterColumn> GetEnumerator() { return aoColumns.GetEnumerator(); }
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	public class OperandProperty
	{
		internal OperandProperty(string sName) { PropertyName = sName; }
		public string PropertyName { get; }
	}

	public class ClauseProperty
	{
		internal ClauseProperty(string sName) { DisplayName = sName; }
		public string DisplayName { get; }
	}

	/// <summary>The condition whose value is about to be edited.</summary>
	public class ClauseNode
	{
		internal ClauseNode(FilterColumn oColumn)
		{
			FirstOperand = new OperandProperty(oColumn.FieldName);
			Property = new ClauseProperty(oColumn.Caption);
		}

		public OperandProperty FirstOperand { get; }
		public ClauseProperty Property { get; }
	}

	public class ValueEditorEventArgs : EventArgs { }

	public class ShowValueEditorEventArgs : ValueEditorEventArgs
	{
		internal ShowValueEditorEventArgs(ClauseNode oNode) { CurrentNode = oNode; }
		public ClauseNode CurrentNode { get; }
		public RepositoryItem CustomRepositoryItem { get; set; }
	}

	public delegate void ShowValueEditorEventHandler(object sender, ShowValueEditorEventArgs e);
	public delegate void DisposeValueEditorEventHandler(object sender, ValueEditorEventArgs e);
}
