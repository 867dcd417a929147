// Stands in for the DevExpress WinForms controls (on plain WinForms): the cell surface GridControl and
// TreeList are built on, a DataGridView in virtual mode. It keeps the focused row and the selection
// itself (by row key, so both survive a reload) and shows them; it opens a repository item's editor
// over a cell and posts the editor's value back through the owner.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Container
{
	public abstract class EditorContainer : DataGridView, ISupportInitialize
	{
		const int iGlyph = 16;
		int iFocus = -1, iFocusColumn = -1, iUser, iInit;
		List<int> aiSelection = new List<int>();
		bool bSync, bSyncPending, bInCellEvent, bMouseDown, bClosing;
		int iDownFocus, iDownColumn;
		BaseEdit oEditor;
		int iEditRow, iEditColumn;

		protected EditorContainer()
		{
			VirtualMode = true;
			ReadOnly = true;
			AllowUserToAddRows = false;
			AllowUserToDeleteRows = false;
			AllowUserToResizeRows = false;
			AutoGenerateColumns = false;
			SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			MultiSelect = false;
			RowHeadersWidth = 24;
			BackgroundColor = SystemColors.Window;
			StandardTab = true;
		}

		#region What the owner supplies

		internal abstract int RowTotal { get; }
		internal abstract object RowKey(int iRow);
		internal abstract string ColumnCaption(object oColumn);
		/// <summary>The column's width; 0 keeps the default.</summary>
		internal virtual int ColumnWidth(object oColumn) { return 0; }
		internal abstract object CellValue(int iRow, object oColumn);
		internal abstract string CellText(int iRow, object oColumn);
		internal abstract RepositoryItem CellEdit(int iRow, object oColumn);
		internal abstract bool CanEdit(int iRow, object oColumn, out bool bReadOnly);
		/// <summary>Writes a posted value; false when the value does not fit the field.</summary>
		internal abstract bool WriteCell(int iRow, object oColumn, object oValue);
		internal abstract void FocusChanged();
		internal abstract void SelectionChangedByUser();
		internal virtual void FocusedColumnChanged() { }
		internal virtual void EndInitialize() { }
		/// <summary>The text of a row drawn across the whole row (a group row), or null.</summary>
		internal virtual string RowCaption(int iRow) { return null; }
		/// <summary>Pixels before the row's content in the first column; an expand button sits just before it.</summary>
		internal virtual int RowIndent(int iRow) { return 0; }
		/// <summary>Whether the row's expand button shows expanded; null when it has none.</summary>
		internal virtual bool? RowExpanded(int iRow) { return null; }
		internal virtual void ToggleRow(int iRow) { }
		internal virtual void StyleRow(int iRow, DataGridViewCellStyle oStyle) { }
		internal virtual void CellClicked(int iRow, MouseEventArgs e) { }
		internal virtual bool PaintHeader(object oColumn, DataGridViewCellPaintingEventArgs e) { return false; }

		#endregion

		#region Initialisation, columns and rows

		void ISupportInitialize.BeginInit() { iInit++; }

		void ISupportInitialize.EndInit()
		{
			if (iInit > 0 && --iInit == 0) EndInitialize();
		}

		internal bool Initializing { get { return iInit > 0; } }

		internal void SetColumns(IEnumerable<object> aoColumns)
		{
			CloseCell(true);
			bSync = true;
			try
			{
				Rows.Clear();
				Columns.Clear();
				foreach (object oColumn in aoColumns)
				{
					DataGridViewTextBoxColumn oGridColumn = new DataGridViewTextBoxColumn();
					oGridColumn.HeaderText = ColumnCaption(oColumn);
					if (ColumnWidth(oColumn) > 0) oGridColumn.Width = ColumnWidth(oColumn);
					oGridColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
					oGridColumn.Tag = oColumn;
					Columns.Add(oGridColumn);
				}
			}
			finally { bSync = false; }
			SyncView();
		}

		/// <summary>Rebuilds the owner's rows; focus, selection and the open editor follow their rows by key.</summary>
		internal void Reload(Action aRebuild)
		{
			object oFocusKey = iFocus >= 0 ? RowKey(iFocus) : null;
			object oEditKey = oEditor != null ? RowKey(iEditRow) : null;
			List<object> aoSelected = aiSelection.Select(RowKey).ToList();
			int iOldFocus = iFocus;
			aRebuild();
			int iTotal = RowTotal, iIndex;
			Dictionary<object, int> aiByKey = new Dictionary<object, int>();
			for (int i = 0; i < iTotal; i++) aiByKey[RowKey(i)] = i;
			if (oFocusKey != null && aiByKey.TryGetValue(oFocusKey, out iIndex)) iFocus = iIndex;
			else iFocus = iTotal == 0 ? -1 : Math.Max(0, Math.Min(iOldFocus, iTotal - 1));
			aiSelection = aoSelected.Where(aiByKey.ContainsKey).Select(o => aiByKey[o]).ToList();
			if (aiSelection.Count == 0 && iFocus >= 0) aiSelection.Add(iFocus);
			if (oEditor != null)
			{
				if (aiByKey.TryGetValue(oEditKey, out iIndex)) iEditRow = iIndex;
				else CloseCell(false);
			}
			RequestSync();
			if (!Equals(oFocusKey, iFocus >= 0 ? RowKey(iFocus) : null)) FocusChanged();
		}

		/// <summary>Shows the row count, focus and selection in the DataGridView.</summary>
		void SyncView()
		{
			bSync = true;
			try
			{
				int iTotal = ColumnCount > 0 ? RowTotal : 0;
				if (iTotal == 0) Rows.Clear();
				else if (RowCount != iTotal) RowCount = iTotal;
				if (iFocus >= 0 && iFocus < RowCount)
				{
					if (iFocusColumn < 0 || iFocusColumn >= ColumnCount) iFocusColumn = 0;
					CurrentCell = this[iFocusColumn, iFocus];
				}
				else CurrentCell = null;
				ClearSelection();
				foreach (int i in aiSelection.Where(i => i < RowCount)) Rows[i].Selected = true;
			}
			finally { bSync = false; }
			Invalidate();
		}

		/// <summary>Syncs now, or after the DataGridView's current event when inside one.</summary>
		void RequestSync()
		{
			if (!bInCellEvent) { SyncView(); return; }
			if (bSyncPending || !IsHandleCreated) return;
			bSyncPending = true;
			BeginInvoke((Action)(() => { bSyncPending = false; SyncView(); }));
		}

		#endregion

		#region Focus and selection

		internal int FocusedRow { get { return iFocus; } }

		internal int FocusedColumnIndex { get { return iFocusColumn; } }

		internal IList<int> Selection { get { return aiSelection.AsReadOnly(); } }

		/// <summary>Focuses a row by code; the selection becomes that row.</summary>
		internal void SetFocus(int iRow)
		{
			List<int> aiNew = iRow >= 0 ? new List<int> { iRow } : new List<int>();
			bool bChanged = !aiNew.SequenceEqual(aiSelection);
			aiSelection = aiNew;
			MoveFocus(iRow, iFocusColumn);
			RequestSync();
			if (bChanged) SelectionChangedByUser();
		}

		internal void SetFocusedColumn(int iColumn)
		{
			MoveFocus(iFocus, iColumn);
			RequestSync();
		}

		internal void SetSelected(int iRow, bool bSelected)
		{
			if (bSelected == aiSelection.Contains(iRow)) return;
			if (!bSelected) aiSelection.Remove(iRow);
			else
			{
				if (!MultiSelect) aiSelection.Clear();
				aiSelection.Add(iRow);
			}
			RequestSync();
			SelectionChangedByUser();
		}

		void MoveFocus(int iRow, int iColumn)
		{
			if (oEditor != null && (iRow != iEditRow || iColumn != iEditColumn)) CloseCell(true);
			bool bRow = iRow != iFocus, bColumn = iColumn >= 0 && iColumn != iFocusColumn;
			iFocus = iRow;
			if (iColumn >= 0) iFocusColumn = iColumn;
			if (bRow) FocusChanged();
			if (bColumn) FocusedColumnChanged();
		}

		protected override void OnCurrentCellChanged(EventArgs e)
		{
			base.OnCurrentCellChanged(e);
			if (bSync) return;
			// A change the DataGridView makes by itself (on show, on a new row count) is undone.
			if (iUser == 0) { bInCellEvent = true; try { RequestSync(); } finally { bInCellEvent = false; } return; }
			bInCellEvent = true;
			try
			{
				int iRow = CurrentCell?.RowIndex ?? -1;
				bool bSelect = !MultiSelect && iRow >= 0 && !(aiSelection.Count == 1 && aiSelection[0] == iRow);
				if (bSelect) aiSelection = new List<int> { iRow };
				MoveFocus(iRow, CurrentCell?.ColumnIndex ?? -1);
				if (bSelect) SelectionChangedByUser();
			}
			finally { bInCellEvent = false; }
		}

		protected override void OnSelectionChanged(EventArgs e)
		{
			base.OnSelectionChanged(e);
			if (bSync) return;
			bInCellEvent = true;
			try
			{
				if (iUser == 0) { RequestSync(); return; }
				HashSet<int> aiNow = new HashSet<int>(SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index));
				List<int> aiNew = aiSelection.Where(aiNow.Contains).ToList();
				aiNew.AddRange(aiNow.Where(i => !aiNew.Contains(i)).OrderBy(i => i));
				if (aiNew.SequenceEqual(aiSelection)) return;
				aiSelection = aiNew;
				SelectionChangedByUser();
			}
			finally { bInCellEvent = false; }
		}

		#endregion

		#region The user's mouse and keys

		protected override void OnMouseDown(MouseEventArgs e)
		{
			CloseCell(true);
			HitTestInfo oHit = HitTest(e.X, e.Y);
			if (oHit.RowIndex >= 0 && oHit.RowIndex < RowTotal && RowExpanded(oHit.RowIndex) != null && GlyphBounds(oHit.RowIndex).Contains(e.Location))
			{
				ToggleRow(oHit.RowIndex);
				return;
			}
			iDownFocus = iFocus;
			iDownColumn = iFocusColumn;
			bMouseDown = true;
			iUser++;
			try { base.OnMouseDown(e); }
			finally { iUser--; }
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			iUser++;
			try { base.OnMouseUp(e); }
			finally { iUser--; }
			if (!bMouseDown || e.Button != MouseButtons.Left) return;
			bMouseDown = false;
			HitTestInfo oHit = HitTest(e.X, e.Y);
			if (oHit.Type != DataGridViewHitTestType.Cell || oHit.RowIndex != iFocus || oHit.RowIndex >= RowTotal || RowCaption(oHit.RowIndex) != null) return;
			CellClicked(oHit.RowIndex, e);
			// With several rows selectable, the first click only focuses the row (a tick excepted).
			if (MultiSelect && (iDownFocus != oHit.RowIndex || iDownColumn != oHit.ColumnIndex) && !(CellEdit(oHit.RowIndex, Columns[oHit.ColumnIndex].Tag) is RepositoryItemCheckEdit)) return;
			if (ShowCell(oHit.RowIndex, oHit.ColumnIndex))
				oEditor?.ClickAt(new Point(e.X - oEditor.Left, e.Y - oEditor.Top));
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F2 && iFocus >= 0 && iFocusColumn >= 0 && ShowCell(iFocus, iFocusColumn)) { e.Handled = true; return; }
			iUser++;
			try { base.OnKeyDown(e); }
			finally { iUser--; }
		}

		protected override bool ProcessDialogKey(Keys eKey)
		{
			if (oEditor != null && oEditor.ContainsFocus)
			{
				if (eKey == Keys.Enter || eKey == Keys.Escape)
				{
					CloseCell(eKey == Keys.Enter);
					Focus();
					return true;
				}
				if (eKey != Keys.Tab && eKey != (Keys.Tab | Keys.Shift)) return false;
				CloseCell(true);
			}
			if (eKey == Keys.Enter && iFocus >= 0 && iFocusColumn >= 0 && ShowCell(iFocus, iFocusColumn)) return true;
			iUser++;
			try { return base.ProcessDialogKey(eKey); }
			finally { iUser--; }
		}

		protected override bool ProcessDataGridViewKey(KeyEventArgs e)
		{
			iUser++;
			try { return base.ProcessDataGridViewKey(e); }
			finally { iUser--; }
		}

		protected override void OnScroll(ScrollEventArgs e)
		{
			CloseCell(true);
			base.OnScroll(e);
		}

		protected override void OnColumnWidthChanged(DataGridViewColumnEventArgs e)
		{
			CloseCell(true);
			base.OnColumnWidthChanged(e);
		}

		#endregion

		#region The cell editor

		internal BaseEdit CellEditor { get { return oEditor; } }

		/// <summary>Opens the cell's editor when the cell may be edited.</summary>
		internal bool ShowCell(int iRow, int iColumn)
		{
			if (oEditor != null)
			{
				if (iEditRow == iRow && iEditColumn == iColumn) return true;
				CloseCell(true);
			}
			bool bReadOnly;
			object oColumn = Columns[iColumn].Tag;
			if (RowCaption(iRow) != null || !CanEdit(iRow, oColumn, out bReadOnly)) return false;
			BaseEdit oNew = (CellEdit(iRow, oColumn) ?? new RepositoryItemTextEdit()).CreateEditor();
			oNew.Load(CellValue(iRow, oColumn));
			oNew.SetReadOnly(bReadOnly);
			oNew.Bounds = GetCellDisplayRectangle(iColumn, iRow, false);
			oEditor = oNew;
			iEditRow = iRow;
			iEditColumn = iColumn;
			Controls.Add(oNew);
			oNew.BringToFront();
			oNew.Leave += (s, e) => CloseCell(true);
			oNew.Select();
			return true;
		}

		/// <summary>Writes the open editor's value into its row when it was changed.</summary>
		internal bool PostCell()
		{
			if (oEditor == null || !oEditor.bChanged) return true;
			BaseEdit oPosted = oEditor;
			object oValue = oPosted.oItem.ParsedValue(oPosted, oPosted.EditValue);
			if (!WriteCell(iEditRow, Columns[iEditColumn].Tag, oValue)) return false;
			oPosted.bChanged = false;
			Invalidate();
			return true;
		}

		internal void CloseCell(bool bPost)
		{
			if (oEditor == null || bClosing) return;
			bClosing = true;
			try
			{
				// A value that WriteCell refuses is dropped here, because the editor is closed
				// whatever PostCell returns; the DevExpress grids instead keep the editor open by
				// default and show an error when a posted value is invalid.
				if (bPost) PostCell();
				BaseEdit oOld = oEditor;
				oEditor = null;
				if (oOld == null) return;
				bool bFocused = oOld.ContainsFocus;
				Controls.Remove(oOld);
				if (bFocused) Focus();
				oOld.Dispose();
			}
			finally { bClosing = false; }
			Invalidate();
		}

		#endregion

		#region Painting and geometry

		internal Rectangle GlyphBounds(int iRow)
		{
			Rectangle oRow = GetRowDisplayRectangle(iRow, false);
			int iX = (RowHeadersVisible ? RowHeadersWidth : 0) - HorizontalScrollingOffset + RowIndent(iRow) - iGlyph + 3;
			return new Rectangle(iX, oRow.Y + (oRow.Height - 9) / 2, 9, 9);
		}

		void DrawGlyph(Graphics oGraphics, int iRow)
		{
			Rectangle oBox = GlyphBounds(iRow);
			oGraphics.FillRectangle(SystemBrushes.Window, oBox);
			oGraphics.DrawRectangle(SystemPens.ControlDark, oBox);
			int iMidX = oBox.X + oBox.Width / 2, iMidY = oBox.Y + oBox.Height / 2;
			oGraphics.DrawLine(SystemPens.ControlText, oBox.X + 2, iMidY, oBox.Right - 2, iMidY);
			if (RowExpanded(iRow) == false) oGraphics.DrawLine(SystemPens.ControlText, iMidX, oBox.Y + 2, iMidX, oBox.Bottom - 2);
		}

		protected override void OnCellValueNeeded(DataGridViewCellValueEventArgs e)
		{
			base.OnCellValueNeeded(e);
			if (e.RowIndex < RowTotal && e.ColumnIndex >= 0 && RowCaption(e.RowIndex) == null)
				e.Value = CellText(e.RowIndex, Columns[e.ColumnIndex].Tag);
		}

		protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
		{
			base.OnCellFormatting(e);
			if (e.RowIndex >= 0 && e.RowIndex < RowTotal) StyleRow(e.RowIndex, e.CellStyle);
		}

		protected override void OnRowPrePaint(DataGridViewRowPrePaintEventArgs e)
		{
			base.OnRowPrePaint(e);
			string sCaption = e.RowIndex < RowTotal ? RowCaption(e.RowIndex) : null;
			if (sCaption == null) return;
			bool bSelected = (e.State & DataGridViewElementStates.Selected) != 0;
			e.Graphics.FillRectangle(bSelected ? SystemBrushes.Highlight : SystemBrushes.Control, e.RowBounds);
			DrawGlyph(e.Graphics, e.RowIndex);
			int iX = (RowHeadersVisible ? RowHeadersWidth : 0) - HorizontalScrollingOffset + RowIndent(e.RowIndex) + 2;
			TextRenderer.DrawText(e.Graphics, sCaption, Font, new Rectangle(iX, e.RowBounds.Y, Math.Max(0, e.RowBounds.Right - iX), e.RowBounds.Height),
				bSelected ? SystemColors.HighlightText : SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
			e.Handled = true;
		}

		/// <summary>Draws check boxes, images and the tree's indent; other cells paint as text.</summary>
		protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
		{
			base.OnCellPainting(e);
			if (e.Handled || e.ColumnIndex < 0) return;
			object oColumn = Columns[e.ColumnIndex].Tag;
			if (e.RowIndex < 0) { e.Handled = PaintHeader(oColumn, e); return; }
			if (e.RowIndex >= RowTotal || RowCaption(e.RowIndex) != null) return;
			RepositoryItem oItem = CellEdit(e.RowIndex, oColumn);
			RepositoryItemCheckEdit oCheck = oItem as RepositoryItemCheckEdit;
			object oValue = CellValue(e.RowIndex, oColumn);
			Image oImage = oItem?.CellImage(oValue);
			int iIndent = e.ColumnIndex == 0 ? RowIndent(e.RowIndex) : 0;
			if (oCheck == null && oImage == null && iIndent == 0) return;
			bool bSelected = (e.State & DataGridViewElementStates.Selected) != 0;
			using (SolidBrush oBack = new SolidBrush(bSelected ? e.CellStyle.SelectionBackColor : e.CellStyle.BackColor)) e.Graphics.FillRectangle(oBack, e.CellBounds);
			using (Pen oLine = new Pen(GridColor))
			{
				e.Graphics.DrawLine(oLine, e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
				e.Graphics.DrawLine(oLine, e.CellBounds.Right - 1, e.CellBounds.Top, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
			}
			Rectangle oBox = new Rectangle(e.CellBounds.X + iIndent, e.CellBounds.Y, Math.Max(0, e.CellBounds.Width - iIndent), e.CellBounds.Height);
			if (iIndent > 0 && RowExpanded(e.RowIndex) != null) DrawGlyph(e.Graphics, e.RowIndex);
			if (oCheck != null)
			{
				ControlPaint.DrawCheckBox(e.Graphics, oBox.X + (oBox.Width - 13) / 2, oBox.Y + (oBox.Height - 13) / 2, 13, 13,
					oCheck.IsChecked(oValue) ? ButtonState.Checked : ButtonState.Normal);
			}
			else
			{
				if (oImage != null)
				{
					e.Graphics.DrawImage(oImage, oBox.X + 2, oBox.Y + (oBox.Height - oImage.Height) / 2, oImage.Width, oImage.Height);
					oBox = new Rectangle(oBox.X + oImage.Width + 4, oBox.Y, Math.Max(0, oBox.Width - oImage.Width - 4), oBox.Height);
				}
				TextRenderer.DrawText(e.Graphics, Convert.ToString(e.FormattedValue), e.CellStyle.Font, oBox,
					bSelected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
			}
			e.Handled = true;
		}

		/// <summary>The surface row and column under a point; the row is -1 off the rows.</summary>
		internal int HitRow(Point oPoint, out int iColumn, out bool bHeader)
		{
			HitTestInfo oHit = HitTest(oPoint.X, oPoint.Y);
			iColumn = oHit.ColumnIndex;
			bHeader = oHit.Type == DataGridViewHitTestType.ColumnHeader;
			return oHit.Type == DataGridViewHitTestType.Cell && oHit.RowIndex < RowTotal ? oHit.RowIndex : -1;
		}

		internal void ScrollTo(int iRow)
		{
			if (iRow >= 0 && iRow < RowCount && !Rows[iRow].Displayed) FirstDisplayedScrollingRowIndex = iRow;
		}

		#endregion
	}
}
