// Stands in for the DevExpress WinForms controls (on plain WinForms): the editors. Each editor is a
// Control around the matching WinForms control; a repository item creates one for a grid or tree cell.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	public enum ImageLocation { Default, MiddleCenter }

	/// <summary>
	/// An editor: a Control holding the WinForms control that does the editing. EditValue is the
	/// value; a change by the user or by code raises the item's EditValueChanging and EditValueChanged.
	/// </summary>
	public class BaseEdit : Control
	{
		internal readonly Control oInner;
		internal readonly RepositoryItem oItem;
		object oValue;
		bool bLoading;

		/// <summary>Set on any change since Load; a cell editor posts its value only then.</summary>
		internal bool bChanged;

		internal BaseEdit(RepositoryItem oItem, Control oInner)
		{
			this.oItem = oItem;
			this.oInner = oInner;
			oInner.Dock = DockStyle.Fill;
			Controls.Add(oInner);
			oInner.Click += (s, e) => oItem.RaiseClick(this);
			oInner.KeyDown += (s, e) => OnKeyDown(e);
			oInner.KeyUp += (s, e) => { OnKeyUp(e); oItem.RaiseKeyUp(this, e); };
			oInner.KeyPress += (s, e) => { OnKeyPress(e); oItem.RaiseKeyPress(this, e); };
		}

		public object EditValue
		{
			get { return oValue; }
			set { Change(value, false); }
		}

		/// <summary>True once the user has changed the value in this editor.</summary>
		public bool IsModified { get; private set; }

		public override string Text
		{
			get { return oInner?.Text ?? base.Text; }
			set { if (oInner != null) oInner.Text = value; else base.Text = value; }
		}

		public void SelectAll()
		{
			(oInner as TextBoxBase)?.SelectAll();
		}

		protected override void Select(bool bDirected, bool bForward)
		{
			oInner.Select();
		}

		/// <summary>Shows a value without counting it as a change.</summary>
		internal void Load(object oNewValue)
		{
			bLoading = true;
			try { oValue = oNewValue; Show(oNewValue); }
			finally { bLoading = false; }
			bChanged = false;
			IsModified = false;
		}

		/// <summary>The inner control's value changed.</summary>
		internal void InnerChanged()
		{
			if (!bLoading) Change(Parse(), true);
		}

		void Change(object oNewValue, bool bFromInner)
		{
			ChangingEventArgs e = new ChangingEventArgs(oNewValue);
			oItem.RaiseEditValueChanging(this, e);
			bool bShow = !bFromInner || e.Cancel || !Equals(e.NewValue, oNewValue);
			if (!e.Cancel) oValue = e.NewValue;
			if (bShow)
			{
				bLoading = true;
				try { Show(oValue); }
				finally { bLoading = false; }
			}
			if (e.Cancel) return;
			bChanged = true;
			if (ContainsFocus) IsModified = true;
			oItem.RaiseEditValueChanged(this);
		}

		internal virtual void Show(object oNewValue)
		{
			oInner.Text = oItem.DisplayText(oNewValue, null);
		}

		internal virtual object Parse()
		{
			return oInner.Text;
		}

		/// <summary>Locks the value (the column's read-only flag or the item's); buttons stay usable.</summary>
		internal virtual void SetReadOnly(bool bReadOnly)
		{
			bReadOnly |= oItem.ReadOnly;
			TextBoxBase oText = oInner as TextBoxBase;
			if (oText != null) oText.ReadOnly = bReadOnly || (oItem as RepositoryItemButtonEdit)?.TextEditStyle == TextEditStyles.DisableTextEditor;
			else oInner.Enabled = !bReadOnly;
		}

		/// <summary>A click on the grid cell that opened this editor, at a point of the editor.</summary>
		internal virtual void ClickAt(Point oPoint)
		{
			ButtonControl oButton = GetChildAtPoint(oPoint) as ButtonControl;
			if (oButton != null) oButton.PerformClick();
			else oItem.RaiseClick(this);
		}

		/// <summary>Adds a WinForms button for each visible editor button of the item (the drop-down button excepted).</summary>
		internal void AddButtons(RepositoryItemButtonEdit oButtonItem)
		{
			foreach (EditorButton oEditorButton in oButtonItem.Buttons.Where(b => b.Visible && b.Kind != ButtonPredefines.Combo))
			{
				EditorButton oPressed = oEditorButton;
				ButtonControl oButton = new ButtonControl(oEditorButton.Image);
				oButton.Text = oEditorButton.ButtonText();
				oButton.Enabled = oEditorButton.Enabled;
				oButton.Width = oEditorButton.Width > 0 ? oEditorButton.Width : 22;
				// Every button is docked on the right, because the long EditorButton constructor
				// drops its bLeft argument; DevExpress puts buttons marked as left buttons before
				// the text.
				oButton.Dock = DockStyle.Right;
				oButton.Click += (s, e) =>
				{
					oButtonItem.RaiseButtonClick(this, new ButtonPressedEventArgs(oPressed));
					oItem.RaiseClick(this);
				};
				Controls.Add(oButton);
			}
			oInner.BringToFront();
		}
	}

	/// <summary>An editor button: drawn small enough for a grid row, and never taking the focus from the text.</summary>
	internal class ButtonControl : Control
	{
		readonly Image oImage;
		bool bPressed;

		internal ButtonControl(Image oImage)
		{
			this.oImage = oImage;
			SetStyle(ControlStyles.Selectable | ControlStyles.StandardClick, false);
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
		}

		internal void PerformClick() { OnClick(EventArgs.Empty); }

		protected override void OnMouseDown(MouseEventArgs e) { bPressed = true; Invalidate(); base.OnMouseDown(e); }

		protected override void OnMouseUp(MouseEventArgs e)
		{
			bool bClick = bPressed && ClientRectangle.Contains(e.Location);
			bPressed = false;
			Invalidate();
			base.OnMouseUp(e);
			if (bClick && Enabled) OnClick(EventArgs.Empty);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			ControlPaint.DrawButton(e.Graphics, ClientRectangle, bPressed ? ButtonState.Pushed : Enabled ? ButtonState.Normal : ButtonState.Inactive);
			if (oImage != null) e.Graphics.DrawImage(oImage, (Width - oImage.Width) / 2, (Height - oImage.Height) / 2, oImage.Width, oImage.Height);
			else TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
		}
	}

	/// <summary>Text, memo, spin and button editors: a TextBox (and the item's buttons).</summary>
	internal class TextEditor : BaseEdit
	{
		internal TextEditor(RepositoryItem oTextItem, TextBox oBox) : base(oTextItem, oBox)
		{
			int iMaxLength = (oTextItem as RepositoryItemTextEdit)?.MaxLength ?? 0;
			if (iMaxLength > 0) oBox.MaxLength = iMaxLength;
			oBox.TextChanged += (s, e) => InnerChanged();
		}

		internal override object Parse()
		{
			RepositoryItemSpinEdit oSpin = oItem as RepositoryItemSpinEdit;
			if (oSpin == null) return oInner.Text;
			decimal dValue;
			if (!decimal.TryParse(oInner.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out dValue)) return oInner.Text.Trim().Length == 0 ? null : oInner.Text;
			if (!oSpin.IsFloatValue) dValue = Math.Round(dValue);
			if (oSpin.MaxValue > oSpin.MinValue) dValue = Math.Max(oSpin.MinValue, Math.Min(oSpin.MaxValue, dValue));
			return dValue;
		}
	}

	/// <summary>Combo, image combo and look-up editors: a ComboBox of the item's entries.</summary>
	internal class ComboEditor : BaseEdit
	{
		readonly ComboBox oCombo;

		internal ComboEditor(RepositoryItemPopupBase oPopupItem, ComboBox oCombo) : base(oPopupItem, oCombo)
		{
			this.oCombo = oCombo;
			RepositoryItemComboBox oComboItem = oPopupItem as RepositoryItemComboBox;
			bool bList = oComboItem == null || oComboItem is RepositoryItemImageComboBox || oPopupItem.TextEditStyle == TextEditStyles.DisableTextEditor;
			oCombo.DropDownStyle = bList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
			oCombo.Items.AddRange(oPopupItem.Entries().ToArray());
			oCombo.TextChanged += (s, e) => InnerChanged();
			oCombo.SelectedIndexChanged += (s, e) =>
			{
				InnerChanged();
				oComboItem?.RaiseSelectedIndexChanged(this);
				oComboItem?.RaiseSelectedValueChanged(this);
			};
			oCombo.DropDown += (s, e) =>
			{
				CancelEventArgs oArgs = new CancelEventArgs();
				oPopupItem.RaiseQueryPopUp(this, oArgs);
				if (oArgs.Cancel) BeginInvoke((Action)(() => oCombo.DroppedDown = false));
			};
		}

		internal override void Show(object oNewValue)
		{
			int iIndex = oCombo.Items.Cast<ListEntry>().ToList().FindIndex(o => RepositoryItem.Same(o.Value, oNewValue));
			oCombo.SelectedIndex = iIndex;
			if (iIndex < 0 && oCombo.DropDownStyle == ComboBoxStyle.DropDown) oCombo.Text = Convert.ToString(oNewValue);
		}

		internal override object Parse()
		{
			ListEntry oEntry = oCombo.SelectedItem as ListEntry;
			return oEntry != null ? oEntry.Value : oCombo.Text;
		}
	}

	/// <summary>Date editor: a DateTimePicker whose check box stands for a value being set.</summary>
	internal class DateEditor : BaseEdit
	{
		readonly DateTimePicker oPicker;

		internal DateEditor(RepositoryItemDateEdit oDateItem, DateTimePicker oPicker) : base(oDateItem, oPicker)
		{
			this.oPicker = oPicker;
			// The check box always shows, so an empty value appears as an unchecked picker that
			// still holds a date; a DevExpress DateEdit has no check box and shows an empty value
			// as empty text.
			oPicker.ShowCheckBox = true;
			string sFormat = oDateItem.DisplayFormat.FormatString;
			// Any one-letter standard format, such as "g" or "D", is shown with the short date
			// pattern, while DevExpress formats by the pattern the letter names; CustomFormat is
			// used only when the format is longer.
			oPicker.Format = string.IsNullOrEmpty(sFormat) || sFormat.Length == 1 ? DateTimePickerFormat.Short : DateTimePickerFormat.Custom;
			oPicker.CustomFormat = sFormat;
			oPicker.ValueChanged += (s, e) => InnerChanged();
		}

		internal override void Show(object oNewValue)
		{
			oPicker.Checked = oNewValue is DateTime;
			if (oNewValue is DateTime) oPicker.Value = (DateTime)oNewValue;
		}

		internal override object Parse()
		{
			return oPicker.Checked ? (object)oPicker.Value : null;
		}
	}

	/// <summary>Check editor: a CheckBox; its value is the item's ValueChecked or ValueUnchecked.</summary>
	public class CheckEdit : BaseEdit
	{
		readonly CheckBox oBox;

		internal CheckEdit(RepositoryItemCheckEdit oCheckItem, CheckBox oBox) : base(oCheckItem, oBox)
		{
			this.oBox = oBox;
			oBox.Text = oCheckItem.Caption;
			oBox.CheckedChanged += (s, e) =>
			{
				InnerChanged();
				oCheckItem.RaiseCheckStateChanged(this);
			};
		}

		public RepositoryItemCheckEdit Properties { get { return (RepositoryItemCheckEdit)oItem; } }

		internal override void Show(object oNewValue)
		{
			oBox.Checked = Properties.IsChecked(oNewValue);
		}

		internal override object Parse()
		{
			return oBox.Checked ? Properties.ValueChecked : Properties.ValueUnchecked;
		}

		internal override void SetReadOnly(bool bReadOnly)
		{
			oBox.AutoCheck = !(bReadOnly || oItem.ReadOnly);
		}

		internal override void ClickAt(Point oPoint)
		{
			if (oBox.AutoCheck) oBox.Checked = !oBox.Checked;
			oItem.RaiseClick(this);
		}
	}

	/// <summary>A link; clicking it raises OpenLink.</summary>
	public class HyperLinkEdit : BaseEdit
	{
		public HyperLinkEdit() : this(new RepositoryItemHyperLinkEdit(), new LinkLabel()) { }

		HyperLinkEdit(RepositoryItemHyperLinkEdit oLinkItem, LinkLabel oLink) : base(oLinkItem, oLink)
		{
			// Only the event is raised, and its arguments carry nothing; DevExpress passes the
			// edit value and opens the link itself unless a handler sets Handled.
			oLink.LinkClicked += (s, e) => OpenLink?.Invoke(this, new OpenLinkEventArgs());
		}

		public RepositoryItemHyperLinkEdit Properties { get { return (RepositoryItemHyperLinkEdit)oItem; } }

		public event OpenLinkEventHandler OpenLink;
	}

	public class PanelControl : Panel, ISupportInitialize
	{
		public void BeginInit() { }
		public void EndInit() { }
	}

	public class XtraForm : Form
	{
		public AppearanceObject Appearance { get; } = new AppearanceObject();
	}

	/// <summary>A track bar whose range comes from Properties.</summary>
	public class ZoomTrackBarControl : TrackBar
	{
		public ZoomTrackBarControl() { Properties = new RepositoryItemZoomTrackBar(this); }

		public RepositoryItemZoomTrackBar Properties { get; }
	}

	public class FilterChangedEventArgs : EventArgs { }
	public delegate void FilterChangedEventHandler(object sender, FilterChangedEventArgs e);
}

namespace DevExpress.XtraEditors.Controls
{
	public enum BorderStyles { Default, NoBorder }

	public enum ButtonPredefines { Glyph, Combo, Ellipsis, Delete, OK, Plus, Minus, Close, Search }

	public enum ShowDropDown { Never, SingleClick, DoubleClick }

	public enum StyleIndeterminate { Grayed, Unchecked, Checked }

	public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

	public class ButtonPressedEventArgs : EventArgs
	{
		internal ButtonPressedEventArgs(EditorButton oButton) { Button = oButton; }
		public EditorButton Button { get; }
	}
	public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

	public class ChangingEventArgs : CancelEventArgs
	{
		internal ChangingEventArgs(object oNewValue) { NewValue = oNewValue; }
		public object NewValue { get; set; }
	}
	public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

	public class ConvertEditValueEventArgs : EventArgs
	{
		internal ConvertEditValueEventArgs(object oValue) { Value = oValue; }
		public object Value { get; set; }
	}
	public delegate void ConvertEditValueEventHandler(object sender, ConvertEditValueEventArgs e);

	public class BaseContainerValidateEditorEventArgs : EventArgs { }
	public delegate void BaseContainerValidateEditorEventHandler(object sender, BaseContainerValidateEditorEventArgs e);

	public class InvalidValueExceptionEventArgs : EventArgs { }
	public delegate void InvalidValueExceptionEventHandler(object sender, InvalidValueExceptionEventArgs e);

	public class OpenLinkEventArgs : EventArgs { }
	public delegate void OpenLinkEventHandler(object sender, OpenLinkEventArgs e);

	/// <summary>A button of a button editor; Tag comes back in ButtonClick.</summary>
	public class EditorButton
	{
		public EditorButton() { }

		public EditorButton(ButtonPredefines eKind) { Kind = eKind; }

		/// <summary>
		/// Only kind, caption, width, enabled, visible, image and tag are kept; left placement,
		/// image location, shortcut, appearance and tool tips are dropped, although DevExpress
		/// applies all of them.
		/// </summary>
		public EditorButton(ButtonPredefines eKind, string sCaption, int iWidth, bool bEnabled, bool bVisible, bool bLeft,
			DevExpress.XtraEditors.ImageLocation eImageLocation, Image oImage, KeyShortcut oShortcut, AppearanceObject oAppearance,
			string sToolTip, object oTag, object oSuperTip, bool bImageTransparency)
		{
			Kind = eKind;
			Caption = sCaption;
			Width = iWidth;
			Enabled = bEnabled;
			Visible = bVisible;
			Image = oImage;
			Tag = oTag;
		}

		public bool Visible { get; set; } = true;
		public object Tag { get; set; }
		internal ButtonPredefines Kind { get; }
		internal string Caption { get; }
		internal int Width { get; } = -1;
		internal bool Enabled { get; } = true;
		internal Image Image { get; }

		/// <summary>
		/// Predefined kinds show as short text here, where DevExpress draws glyphs; a Glyph button
		/// with neither image nor caption shows "...".
		/// </summary>
		internal string ButtonText()
		{
			switch (Kind)
			{
				case ButtonPredefines.Ellipsis: return "...";
				case ButtonPredefines.Delete: return "X";
				case ButtonPredefines.OK: return "OK";
				case ButtonPredefines.Plus: return "+";
				case ButtonPredefines.Minus: return "-";
				case ButtonPredefines.Close: return "x";
				case ButtonPredefines.Search: return "?";
				default: return Image == null && string.IsNullOrEmpty(Caption) ? "..." : Caption;
			}
		}
	}

	public class ImageComboBoxItem
	{
		public ImageComboBoxItem(string sDescription, object oValue, int iImageIndex)
		{
			Description = sDescription;
			Value = oValue;
			ImageIndex = iImageIndex;
		}

		public string Description { get; }
		public object Value { get; }
		public int ImageIndex { get; }
	}
}

namespace DevExpress.XtraEditors.Mask
{
	public enum MaskType { None, Numeric, DateTime, RegEx }

	public class MaskProperties
	{
		public MaskType MaskType { get; set; }
		public string EditMask { get; set; }
	}
}

namespace DevExpress.XtraEditors.ViewInfo
{
	/// <summary>What a check painter draws: a box checked or not, placed in Bounds by the item's glyph alignment.</summary>
	public class CheckEditViewInfo
	{
		readonly RepositoryItemCheckEdit oItem;
		internal CheckEditViewInfo(RepositoryItemCheckEdit oItem) { this.oItem = oItem; }

		public object EditValue { get; set; }
		public Rectangle Bounds { get; set; }
		public AppearanceObject Appearance { get; set; }
		internal Rectangle GlyphBounds { get; private set; }
		internal bool Checked { get { return EditValue is bool ? (bool)EditValue : oItem.IsChecked(EditValue); } }

		public void CalcViewInfo(Graphics oGraphics)
		{
			const int iSize = 13;
			int iX = oItem.GlyphAlignment == HorzAlignment.Center ? Bounds.X + (Bounds.Width - iSize) / 2
				: oItem.GlyphAlignment == HorzAlignment.Far ? Bounds.Right - iSize - 2 : Bounds.X + 2;
			GlyphBounds = new Rectangle(iX, Bounds.Y + (Bounds.Height - iSize) / 2, iSize, iSize);
		}
	}
}

namespace DevExpress.XtraEditors.Drawing
{
	public class ControlGraphicsInfoArgs
	{
		/// <summary>
		/// The bounds argument is not kept, unlike DevExpress: CheckEditPainter draws at the
		/// GlyphBounds that CalcViewInfo derived from the view info's own Bounds, so CalcViewInfo
		/// must run before Draw.
		/// </summary>
		public ControlGraphicsInfoArgs(DevExpress.XtraEditors.ViewInfo.CheckEditViewInfo oViewInfo, DevExpress.Utils.Drawing.GraphicsCache oCache, Rectangle oBounds)
		{
			ViewInfo = oViewInfo;
			Cache = oCache;
		}

		internal DevExpress.XtraEditors.ViewInfo.CheckEditViewInfo ViewInfo { get; }
		public DevExpress.Utils.Drawing.GraphicsCache Cache { get; }
	}

	public class CheckEditPainter
	{
		public void Draw(ControlGraphicsInfoArgs oArgs)
		{
			ControlPaint.DrawCheckBox(oArgs.Cache.Graphics, oArgs.ViewInfo.GlyphBounds, oArgs.ViewInfo.Checked ? ButtonState.Checked : ButtonState.Normal);
		}
	}
}
