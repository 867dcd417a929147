using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;
using Shared;

namespace Search
{
	/// <summary>
	/// The plain dialog that this program's search and utility screens are built on: a heading, a
	/// grid over a DataTable and OK/Cancel. Rows are chosen either by ticking them in a SELECTED
	/// column that the grid shows first, or, without ticks, as the focused row.
	/// </summary>
	public class frmGridDialog : Form
	{
		internal const string SELECTED = "SELECTED";

		protected Label lblHeading;
		protected DataGridView dgvRows;
		protected FlowLayoutPanel pnlButtons;
		protected Button btnOK;
		protected Button btnCancel;
		protected DataTable oDtRows;
		protected List<string> lstHiddenColumns = new List<string>();

		public frmGridDialog()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.lblHeading = new System.Windows.Forms.Label();
			this.dgvRows = new System.Windows.Forms.DataGridView();
			this.pnlButtons = new System.Windows.Forms.FlowLayoutPanel();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dgvRows)).BeginInit();
			this.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			//
			// lblHeading
			//
			this.lblHeading.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblHeading.Name = "lblHeading";
			this.lblHeading.Padding = new System.Windows.Forms.Padding(6, 6, 6, 0);
			this.lblHeading.Size = new System.Drawing.Size(560, 30);
			//
			// dgvRows
			//
			this.dgvRows.AllowUserToAddRows = false;
			this.dgvRows.AllowUserToDeleteRows = false;
			this.dgvRows.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dgvRows.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvRows.MultiSelect = false;
			this.dgvRows.Name = "dgvRows";
			this.dgvRows.RowHeadersVisible = false;
			this.dgvRows.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvRows.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvRows_CellBeginEdit);
			this.dgvRows.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvRows_CellDoubleClick);
			this.dgvRows.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvRows_DataBindingComplete);
			//
			// pnlButtons
			//
			this.pnlButtons.Controls.Add(this.btnCancel);
			this.pnlButtons.Controls.Add(this.btnOK);
			this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.Size = new System.Drawing.Size(560, 36);
			//
			// btnOK
			//
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 26);
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			//
			// btnCancel
			//
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 26);
			this.btnCancel.Text = "Cancel";
			//
			// frmGridDialog
			//
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(560, 380);
			this.Controls.Add(this.dgvRows);
			this.Controls.Add(this.pnlButtons);
			this.Controls.Add(this.lblHeading);
			this.MinimizeBox = false;
			this.Name = "frmGridDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			((System.ComponentModel.ISupportInitialize)(this.dgvRows)).EndInit();
			this.pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Shows the rows of oDt. With bTick a SELECTED column (false) is put first and the user
		/// ticks the rows to choose; otherwise the grid is read-only and the focused row is chosen.
		/// </summary>
		internal void ShowRows(DataTable oDt, bool bTick)
		{
			oDtRows = oDt;
			if (bTick && !oDt.Columns.Contains(SELECTED))
			{
				DataColumn oDcSelected = new DataColumn(SELECTED, typeof(bool));
				oDcSelected.DefaultValue = false;
				oDcSelected.Caption = "Select";
				oDt.Columns.Add(oDcSelected);
				oDcSelected.SetOrdinal(0);
			}
			dgvRows.ReadOnly = !bTick;
			dgvRows.DataSource = oDt;
		}

		/// <summary>Ticks the rows whose sColumn holds one of the values (compared trimmed, ignoring case).</summary>
		internal void Tick(string sColumn, IEnumerable<string> aValues)
		{
			HashSet<string> oValues = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
			foreach (string sValue in aValues)
			{
				oValues.Add(sValue.Trim());
			}
			foreach (DataRow oDr in oDtRows.Rows)
			{
				if (oValues.Contains(oDr[sColumn].ToString().Trim()))
				{
					oDr[SELECTED] = true;
				}
			}
		}

		/// <summary>The chosen rows of the shown table: the ticked ones, or the focused one.</summary>
		internal List<DataRow> Chosen()
		{
			List<DataRow> lstRows = new List<DataRow>();
			dgvRows.EndEdit();
			if (dgvRows.DataSource != null)
			{
				this.BindingContext[dgvRows.DataSource].EndCurrentEdit();
			}
			if (oDtRows.Columns.Contains(SELECTED))
			{
				foreach (DataRow oDr in oDtRows.Rows)
				{
					if (oDr[SELECTED] is bool && (bool)oDr[SELECTED])
					{
						lstRows.Add(oDr);
					}
				}
			}
			else if (dgvRows.CurrentRow != null && dgvRows.CurrentRow.DataBoundItem is DataRowView)
			{
				lstRows.Add(((DataRowView)dgvRows.CurrentRow.DataBoundItem).Row);
			}
			return lstRows;
		}

		/// <summary>The chosen rows copied into a new table with the shown table's columns, less SELECTED.</summary>
		internal DataTable ChosenRows()
		{
			DataTable oDtChosen = oDtRows.Clone();
			if (oDtChosen.Columns.Contains(SELECTED))
			{
				oDtChosen.Columns.Remove(SELECTED);
			}
			foreach (DataRow oDr in Chosen())
			{
				DataRow oDrNew = oDtChosen.NewRow();
				foreach (DataColumn oDc in oDtChosen.Columns)
				{
					oDrNew[oDc.ColumnName] = oDr[oDc.ColumnName];
				}
				oDtChosen.Rows.Add(oDrNew);
			}
			oDtChosen.AcceptChanges();
			return oDtChosen;
		}

		/// <summary>A command on Tools.Native with @parameters given as name, value pairs.</summary>
		internal static DbCommand Command(Tools oTools, string sSql, params object[] aParams)
		{
			DbCommand oCmd = oTools.Native.CreateCommand();
			oCmd.CommandText = sSql;
			for (int i = 0; i + 1 < aParams.Length; i += 2)
			{
				DbParameter oPar = oCmd.CreateParameter();
				oPar.ParameterName = (string)aParams[i];
				oPar.Value = aParams[i + 1] ?? DBNull.Value;
				oCmd.Parameters.Add(oPar);
			}
			return oCmd;
		}

		/// <summary>The rows of a SELECT with @parameters (name, value pairs), in a new table.</summary>
		internal static DataTable Query(Tools oTools, string sSql, params object[] aParams)
		{
			DataTable oDt = new DataTable();
			using (DbCommand oCmd = Command(oTools, sSql, aParams))
			using (DbDataReader oRdr = oCmd.ExecuteReader())
			{
				for (int i = 0; i < oRdr.FieldCount; i++)
				{
					oDt.Columns.Add(oRdr.GetName(i), oRdr.GetFieldType(i));
				}
				object[] aValues = new object[oRdr.FieldCount];
				while (oRdr.Read())
				{
					oRdr.GetValues(aValues);
					oDt.Rows.Add(aValues);
				}
			}
			oDt.AcceptChanges();
			return oDt;
		}

		/// <summary>A column's caption, or for a bare column name (ORDER_NO) its words (Order No).</summary>
		internal static string Heading(DataColumn oDc)
		{
			if (oDc.Caption != oDc.ColumnName)
			{
				return oDc.Caption;
			}
			return System.Globalization.CultureInfo.InvariantCulture.TextInfo.ToTitleCase(oDc.ColumnName.Replace('_', ' ').ToLowerInvariant());
		}

		protected override void OnLoad(EventArgs e)
		{
			lblHeading.Visible = lblHeading.Text.Length > 0;
			base.OnLoad(e);
		}

		protected virtual void btnOK_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void dgvRows_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			// Only the tick column is edited.
			e.Cancel = dgvRows.Columns[e.ColumnIndex].DataPropertyName != SELECTED;
		}

		private void dgvRows_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex >= 0 && dgvRows.ReadOnly && btnOK.Visible)
			{
				btnOK.PerformClick();
			}
		}

		private void dgvRows_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
		{
			DataTable oDt = oDtRows ?? dgvRows.DataSource as DataTable;
			if (oDt == null)
			{
				return;
			}
			foreach (DataGridViewColumn oCol in dgvRows.Columns)
			{
				if (oDt.Columns.Contains(oCol.DataPropertyName))
				{
					oCol.HeaderText = Heading(oDt.Columns[oCol.DataPropertyName]);
				}
				oCol.Visible = !lstHiddenColumns.Contains(oCol.DataPropertyName);
			}
		}
	}
}
