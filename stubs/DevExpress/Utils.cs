// Stands in for the DevExpress WinForms controls (on plain WinForms): the shared utility types
// (appearance, formats, tooltips, drawing helpers) and the namespaces the forms only import.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Data
{
	public enum ColumnSortOrder { None, Ascending, Descending }

	public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }

	public class CustomSummaryEventArgs : EventArgs { }
	public delegate void CustomSummaryEventHandler(object sender, CustomSummaryEventArgs e);

	public class SelectionChangedEventArgs : EventArgs { }
	public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}

namespace DevExpress.Data.Filtering
{
	/// <summary>The criteria of a filter control; its text is the filter string.</summary>
	public class CriteriaOperator
	{
		readonly string sText;
		internal CriteriaOperator(string sText) { this.sText = sText; }
		public override string ToString() { return sText; }
	}
}

namespace DevExpress.Data.Filtering.Helpers
{
	public enum FilterColumnClauseClass { String }
}

namespace DevExpress.Utils
{
	public enum DefaultBoolean { True, False, Default }

	public enum FormatType { None, Numeric, DateTime, Custom }

	public enum HorzAlignment { Default, Near, Center, Far }

	public enum ToolTipIconType { None, Information, Warning, Error, Question }

	/// <summary>Mouse arguments a handler can mark as handled so that the control skips its own processing.</summary>
	public class DXMouseEventArgs : MouseEventArgs
	{
		internal DXMouseEventArgs(MouseEventArgs e) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { }

		public bool Handled { get; set; }

		public static DXMouseEventArgs GetMouseArgs(MouseEventArgs e)
		{
			return e as DXMouseEventArgs ?? new DXMouseEventArgs(e);
		}
	}

	public class KeyShortcut
	{
		public KeyShortcut(Keys key) { }
	}

	public class AppearanceOptions
	{
		public bool UseBackColor { get; set; }
		public bool UseForeColor { get; set; }
		public bool UseFont { get; set; }
		public bool UseTextOptions { get; set; }
	}

	public class TextOptions
	{
		public HorzAlignment HAlignment { get; set; }
	}

	public class AppearanceObject
	{
		public Color BackColor { get; set; }
		public Color ForeColor { get; set; }
		public Font Font { get; set; }
		public AppearanceOptions Options { get; } = new AppearanceOptions();
		public TextOptions TextOptions { get; } = new TextOptions();
	}

	public class SerializableAppearanceObject : AppearanceObject { }

	/// <summary>How a value is turned into display text.</summary>
	public class FormatInfo
	{
		public FormatType FormatType { get; set; }
		public string FormatString { get; set; }

		internal bool IsSet { get { return FormatType != FormatType.None && !string.IsNullOrEmpty(FormatString); } }

		internal string Format(object oValue)
		{
			IFormattable oFormattable = oValue as IFormattable;
			if (IsSet && oFormattable != null)
				return oFormattable.ToString(FormatString, null);
			return Convert.ToString(oValue);
		}
	}

	public class ToolTipControlInfo
	{
		public ToolTipControlInfo(object oObject, string sText) { Text = sText; }
		internal string Text { get; }
	}

	public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
	{
		internal ToolTipControllerGetActiveObjectInfoEventArgs(Control oControl, Point oPoint)
		{
			SelectedControl = oControl;
			ControlMousePosition = oPoint;
		}

		public Control SelectedControl { get; }
		public Point ControlMousePosition { get; }
		public ToolTipControlInfo Info { get; set; }
	}

	public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

	/// <summary>Shows tooltips for plain controls and asks GetActiveObjectInfo for the controls attached to it.</summary>
	public class ToolTipController : Component
	{
		readonly ToolTip oTip = new ToolTip();
		string sShown;

		public ToolTipController() { }

		public ToolTipController(IContainer oContainer) { oContainer.Add(this); }

		public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

		public void SetToolTip(Control oControl, string sText) { oTip.SetToolTip(oControl, sText); }

		public void SetToolTipIconType(Control oControl, ToolTipIconType eType) { }

		/// <summary>Called by a grid or tree list that has this controller: asks for the tip under the mouse on each move.</summary>
		internal void Attach(Control oControl)
		{
			oControl.MouseMove += (s, e) =>
			{
				ToolTipControllerGetActiveObjectInfoEventArgs oArgs = new ToolTipControllerGetActiveObjectInfoEventArgs(oControl, e.Location);
				GetActiveObjectInfo?.Invoke(this, oArgs);
				string sText = oArgs.Info?.Text;
				if (sText == sShown) return;
				sShown = sText;
				if (string.IsNullOrEmpty(sText)) oTip.Hide(oControl);
				else oTip.Show(sText, oControl, e.X + 12, e.Y + 18);
			};
			oControl.MouseLeave += (s, e) => { sShown = null; oTip.Hide(oControl); };
		}

		protected override void Dispose(bool bDisposing)
		{
			if (bDisposing) oTip.Dispose();
			base.Dispose(bDisposing);
		}
	}
}

namespace DevExpress.Utils.Drawing
{
	/// <summary>Wraps the Graphics a painter draws on.</summary>
	public class GraphicsCache : IDisposable
	{
		public GraphicsCache(Graphics oGraphics) { Graphics = oGraphics; }
		internal Graphics Graphics { get; private set; }
		public void Dispose() { Graphics = null; }
	}

	/// <summary>Draws a column header's background; the caption is one of the inner elements.</summary>
	public class ObjectPainter
	{
		readonly Action<bool> aPaint;
		internal ObjectPainter(Action<bool> aPaint) { this.aPaint = aPaint; }

		public void DrawObject(DevExpress.XtraGrid.Drawing.GridColumnInfoArgs oInfo)
		{
			aPaint(oInfo.InnerElements.Count > 0);
		}
	}
}

// Namespaces the forms import without using a type from them.
namespace DevExpress.XtraTab { internal static class NamespaceAnchor { } }
namespace DevExpress.XtraWizard { internal static class NamespaceAnchor { } }
namespace DevExpress.Skins { internal static class NamespaceAnchor { } }
namespace DevExpress.LookAndFeel { internal static class NamespaceAnchor { } }
namespace DevExpress.XtraGrid.Views.Card { internal static class NamespaceAnchor { } }
namespace DevExpress.XtraGrid.Views.Layout.ViewInfo { internal static class NamespaceAnchor { } }
namespace DevExpress.XtraGrid.Editors.Helpers { internal static class NamespaceAnchor { } }
namespace DevExpress.XtraGrid.Views.Grid.Drawing { internal static class NamespaceAnchor { } }
namespace DevExpress.XtraTreeList.Data { internal static class NamespaceAnchor { } }
