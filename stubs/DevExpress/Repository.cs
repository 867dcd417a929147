// Stands in for the DevExpress WinForms controls (on plain WinForms): the repository items, the
// editor settings a grid or tree column uses to show a cell and to create the editor that changes it.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
	public enum ScrollThumbStyle { Default, ArrowDownRight }

	/// <summary>One choice of a combo: the text shown and the value stored.</summary>
	internal class ListEntry
	{
		internal ListEntry(string sText, object oValue, int iImageIndex) { Text = sText; Value = oValue; ImageIndex = iImageIndex; }
		internal string Text { get; }
		internal object Value { get; }
		internal int ImageIndex { get; }
		public override string ToString() { return Text; }
	}

	public class RepositoryItem : Component, ISupportInitialize
	{
		public string Name { get; set; }
		public bool AutoHeight { get; set; }
		public bool ReadOnly { get; set; }
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public FormatInfo DisplayFormat { get; } = new FormatInfo();
		public FormatInfo EditFormat { get; } = new FormatInfo();

		public event EventHandler Click;
		public event EventHandler EditValueChanged;
		public event ChangingEventHandler EditValueChanging;
		public event KeyPressEventHandler KeyPress;
		public event KeyEventHandler KeyUp;
		public event ConvertEditValueEventHandler ParseEditValue;

		public void BeginInit() { }
		public void EndInit() { }

		public virtual BaseEdit CreateEditor()
		{
			return new TextEditor(this, new TextBox());
		}

		/// <summary>The text a cell shows for a value; the column's format applies when the item has none.</summary>
		internal virtual string DisplayText(object oValue, FormatInfo oColumnFormat)
		{
			if (oValue == null || oValue is DBNull) return string.Empty;
			FormatInfo oFormat = DisplayFormat.IsSet || oColumnFormat == null ? DisplayFormat : oColumnFormat;
			return oFormat.Format(oValue);
		}

		/// <summary>The image a cell shows beside its text.</summary>
		internal virtual Image CellImage(object oValue) { return null; }

		/// <summary>The value an editor hands on, after ParseEditValue.</summary>
		internal object ParsedValue(BaseEdit oEditor, object oValue)
		{
			ConvertEditValueEventArgs e = new ConvertEditValueEventArgs(oValue);
			ParseEditValue?.Invoke(oEditor, e);
			return e.Value;
		}

		/// <summary>Equality of cell values that tolerates number types and text (1, 1m and "1" are one value).</summary>
		internal static bool Same(object oA, object oB)
		{
			bool bNullA = oA == null || oA is DBNull, bNullB = oB == null || oB is DBNull;
			if (bNullA || bNullB) return bNullA && bNullB;
			if (IsNumber(oA) && IsNumber(oB)) return Convert.ToDecimal(oA) == Convert.ToDecimal(oB);
			return string.Equals(Convert.ToString(oA, CultureInfo.InvariantCulture).Trim(), Convert.ToString(oB, CultureInfo.InvariantCulture).Trim());
		}

		internal static bool IsNumber(object o)
		{
			return o is bool || o is byte || o is sbyte || o is short || o is ushort || o is int || o is uint || o is long || o is ulong || o is float || o is double || o is decimal;
		}

		internal void RaiseClick(BaseEdit oEditor) { Click?.Invoke(oEditor, EventArgs.Empty); }
		internal void RaiseEditValueChanged(BaseEdit oEditor) { EditValueChanged?.Invoke(oEditor, EventArgs.Empty); }
		internal void RaiseEditValueChanging(BaseEdit oEditor, ChangingEventArgs e) { EditValueChanging?.Invoke(oEditor, e); }
		internal void RaiseKeyPress(BaseEdit oEditor, KeyPressEventArgs e) { KeyPress?.Invoke(oEditor, e); }
		internal void RaiseKeyUp(BaseEdit oEditor, KeyEventArgs e) { KeyUp?.Invoke(oEditor, e); }
	}

	public class RepositoryItemTextEdit : RepositoryItem
	{
		public int MaxLength { get; set; }
		public DevExpress.XtraEditors.Mask.MaskProperties Mask { get; } = new DevExpress.XtraEditors.Mask.MaskProperties();
	}

	public class RepositoryItemButtonEdit : RepositoryItemTextEdit
	{
		public List<EditorButton> Buttons { get; } = new List<EditorButton>();
		public TextEditStyles TextEditStyle { get; set; }

		public event ButtonPressedEventHandler ButtonClick;

		public override BaseEdit CreateEditor()
		{
			TextEditor oEditor = new TextEditor(this, new TextBox());
			oEditor.AddButtons(this);
			return oEditor;
		}

		internal void RaiseButtonClick(BaseEdit oEditor, ButtonPressedEventArgs e) { ButtonClick?.Invoke(oEditor, e); }
	}

	/// <summary>Base of the items whose editor opens a list.</summary>
	public class RepositoryItemPopupBase : RepositoryItemButtonEdit
	{
		public ShowDropDown ShowDropDown { get; set; }

		public event CancelEventHandler QueryPopUp;

		public override BaseEdit CreateEditor()
		{
			ComboEditor oEditor = new ComboEditor(this, new ComboBox());
			oEditor.AddButtons(this);
			return oEditor;
		}

		/// <summary>The choices of the list; a value shows as its entry's text.</summary>
		internal virtual IEnumerable<ListEntry> Entries() { return Enumerable.Empty<ListEntry>(); }

		internal override string DisplayText(object oValue, FormatInfo oColumnFormat)
		{
			ListEntry oEntry = Entries().FirstOrDefault(o => Same(o.Value, oValue));
			return oEntry != null ? oEntry.Text : base.DisplayText(oValue, oColumnFormat);
		}

		internal void RaiseQueryPopUp(BaseEdit oEditor, CancelEventArgs e) { QueryPopUp?.Invoke(oEditor, e); }
	}

	public class RepositoryItemComboBox : RepositoryItemPopupBase
	{
		public List<object> Items { get; } = new List<object>();
		public int DropDownItemHeight { get; set; }

		public event EventHandler SelectedIndexChanged;
		public event EventHandler SelectedValueChanged;

		internal override IEnumerable<ListEntry> Entries()
		{
			foreach (object oItem in Items)
			{
				ImageComboBoxItem oImageItem = oItem as ImageComboBoxItem;
				yield return oImageItem != null ? new ListEntry(oImageItem.Description, oImageItem.Value, oImageItem.ImageIndex) : new ListEntry(Convert.ToString(oItem), oItem, -1);
			}
		}

		internal void RaiseSelectedIndexChanged(BaseEdit oEditor) { SelectedIndexChanged?.Invoke(oEditor, EventArgs.Empty); }
		internal void RaiseSelectedValueChanged(BaseEdit oEditor) { SelectedValueChanged?.Invoke(oEditor, EventArgs.Empty); }
	}

	/// <summary>A combo of ImageComboBoxItems: the cell stores an item's value and shows its description and image.</summary>
	public class RepositoryItemImageComboBox : RepositoryItemComboBox
	{
		public object SmallImages { get; set; }
		public object LargeImages { get; set; }

		internal override Image CellImage(object oValue)
		{
			// Only an ImageList in SmallImages yields an image here, while DevExpress also takes
			// an ImageCollection.
			ImageList oImages = SmallImages as ImageList;
			ListEntry oEntry = Entries().FirstOrDefault(o => Same(o.Value, oValue));
			return oImages != null && oEntry != null && oEntry.ImageIndex >= 0 && oEntry.ImageIndex < oImages.Images.Count ? oImages.Images[oEntry.ImageIndex] : null;
		}
	}

	/// <summary>A list from a data source: the cell stores ValueMember and shows DisplayMember.</summary>
	public class RepositoryItemLookUpEdit : RepositoryItemPopupBase
	{
		public object DataSource { get; set; }
		public string ValueMember { get; set; }
		public string DisplayMember { get; set; }
		public bool ImmediatePopup { get; set; }

		/// <summary>
		/// Only a DataView or a DataTable gives entries in this stub, unlike DevExpress, whose
		/// lookup also reads other lists such as an IList or a BindingSource.
		/// </summary>
		internal override IEnumerable<ListEntry> Entries()
		{
			DataView oView = DataSource as DataView ?? (DataSource as DataTable)?.DefaultView;
			if (oView == null || !oView.Table.Columns.Contains(ValueMember) || !oView.Table.Columns.Contains(DisplayMember)) yield break;
			foreach (DataRowView oRow in oView)
				yield return new ListEntry(Convert.ToString(oRow[DisplayMember]), oRow[ValueMember], -1);
		}
	}

	public class RepositoryItemDateEdit : RepositoryItemPopupBase
	{
		RepositoryItemButtonEdit oCalendarTime, oVistaTime;

		public RepositoryItemButtonEdit CalendarTimeProperties { get { return oCalendarTime ?? (oCalendarTime = new RepositoryItemButtonEdit()); } }
		public RepositoryItemButtonEdit VistaTimeProperties { get { return oVistaTime ?? (oVistaTime = new RepositoryItemButtonEdit()); } }

		public override BaseEdit CreateEditor() { return new DateEditor(this, new DateTimePicker()); }

		internal override string DisplayText(object oValue, FormatInfo oColumnFormat)
		{
			if (oValue is DateTime && !DisplayFormat.IsSet && (oColumnFormat == null || !oColumnFormat.IsSet))
				return ((DateTime)oValue).ToString("d");
			return base.DisplayText(oValue, oColumnFormat);
		}
	}

	public class RepositoryItemMemoExEdit : RepositoryItemPopupBase
	{
		public bool ShowIcon { get; set; }
		public ScrollBars ScrollBars { get; set; }

		/// <summary>
		/// The stub edits the memo in place in a multiline text box and only stores ShowIcon,
		/// unlike DevExpress, where the memo opens in a popup window.
		/// </summary>
		public override BaseEdit CreateEditor()
		{
			return new TextEditor(this, new TextBox { Multiline = true, ScrollBars = ScrollBars });
		}
	}

	public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
	{
		public decimal MaxValue { get; set; }
		public decimal MinValue { get; set; }
		public bool IsFloatValue { get; set; } = true;
		public DefaultBoolean AllowNullInput { get; set; }

		/// <summary>
		/// The stub builds a plain text editor without adding the Buttons list and without spin
		/// buttons, unlike DevExpress, where the spin edit shows up and down spin buttons.
		/// </summary>
		public override BaseEdit CreateEditor() { return new TextEditor(this, new TextBox()); }
	}

	/// <summary>A check: a tick stores ValueChecked, no tick ValueUnchecked.</summary>
	public class RepositoryItemCheckEdit : RepositoryItem
	{
		public string Caption { get; set; }
		public object ValueChecked { get; set; } = true;
		public object ValueUnchecked { get; set; } = false;
		public StyleIndeterminate NullStyle { get; set; }
		public HorzAlignment GlyphAlignment { get; set; }

		public event EventHandler CheckStateChanged;

		public override BaseEdit CreateEditor() { return new CheckEdit(this, new CheckBox()); }

		public DevExpress.XtraEditors.ViewInfo.CheckEditViewInfo CreateViewInfo() { return new DevExpress.XtraEditors.ViewInfo.CheckEditViewInfo(this); }

		public DevExpress.XtraEditors.Drawing.CheckEditPainter CreatePainter() { return new DevExpress.XtraEditors.Drawing.CheckEditPainter(); }

		internal bool IsChecked(object oValue) { return Same(oValue, ValueChecked); }

		internal override string DisplayText(object oValue, FormatInfo oColumnFormat) { return string.Empty; }

		internal void RaiseCheckStateChanged(BaseEdit oEditor) { CheckStateChanged?.Invoke(oEditor, EventArgs.Empty); }
	}

	/// <summary>
	/// The stub adds no hyperlink behaviour of its own, such as an OpenLink event; its editor is
	/// the button edit's text editor, unlike DevExpress, where clicking the link opens it.
	/// </summary>
	public class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit
	{
		public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
	}

	/// <summary>The range of a zoom track bar, applied to its control.</summary>
	public class RepositoryItemZoomTrackBar : RepositoryItem
	{
		readonly TrackBar oOwner;
		internal RepositoryItemZoomTrackBar(TrackBar oOwner) { this.oOwner = oOwner; }

		public int Minimum { get { return oOwner.Minimum; } set { oOwner.Minimum = value; } }
		public int Maximum { get { return oOwner.Maximum; } set { oOwner.Maximum = value; } }
		/// <summary>
		/// Middle and ScrollThumbStyle are only stored and never reach the TrackBar, unlike Minimum
		/// and Maximum; in DevExpress, Middle sets the value that the zoom track bar's middle point
		/// stands for.
		/// </summary>
		public int Middle { get; set; }
		public ScrollThumbStyle ScrollThumbStyle { get; set; }
	}
}
