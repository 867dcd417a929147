using System;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;
using Shared;

namespace WBizLogic
{
	/// <summary>
	/// The business libraries' own SQL: statements with @name parameters, run on the connection the
	/// data layer opened (Tools.Native).
	/// </summary>
	internal static class LibData
	{
		/// <summary>Runs a SELECT; aoParams holds name/value pairs ("@ORDER_ID", 5, ...).</summary>
		internal static DataTable Query(Tools oTools, string sSql, params object[] aoParams)
		{
			DataTable oDt = new DataTable();
			using (DbCommand oCmd = Command(oTools, sSql, aoParams))
			using (DbDataReader oReader = oCmd.ExecuteReader())
			{
				// Rows are copied one by one: DataTable.Load would key the table on the key columns the
				// reader reports and merge rows that share a partly selected key.
				for (int i = 0; i < oReader.FieldCount; i++)
				{
					string sName = oReader.GetName(i);
					oDt.Columns.Add(oDt.Columns.Contains(sName) ? sName + i : sName, oReader.GetFieldType(i));
				}
				object[] aoValues = new object[oReader.FieldCount];
				while (oReader.Read())
				{
					oReader.GetValues(aoValues);
					oDt.Rows.Add(aoValues);
				}
			}
			oDt.AcceptChanges();
			return oDt;
		}

		internal static int Execute(Tools oTools, string sSql, params object[] aoParams)
		{
			using (DbCommand oCmd = Command(oTools, sSql, aoParams))
			{
				return oCmd.ExecuteNonQuery();
			}
		}

		internal static object Scalar(Tools oTools, string sSql, params object[] aoParams)
		{
			using (DbCommand oCmd = Command(oTools, sSql, aoParams))
			{
				object oValue = oCmd.ExecuteScalar();
				return oValue == DBNull.Value ? null : oValue;
			}
		}

		/// <summary>The next free key of a table: one more than the largest one used.</summary>
		internal static int NextId(Tools oTools, string sTable, string sColumn)
		{
			return Convert.ToInt32(Scalar(oTools, "SELECT COALESCE(MAX(" + sColumn + "), 0) + 1 FROM " + sTable));
		}

		internal static int ToInt(object oValue)
		{
			int iValue;
			return oValue != null && int.TryParse(oValue.ToString(), out iValue) ? iValue : 0;
		}

		private static DbCommand Command(Tools oTools, string sSql, object[] aoParams)
		{
			DbCommand oCmd = oTools.Native.CreateCommand();
			oCmd.CommandText = sSql;
			for (int i = 0; i + 1 < aoParams.Length; i += 2)
			{
				DbParameter oParam = oCmd.CreateParameter();
				oParam.ParameterName = aoParams[i].ToString();
				oParam.Value = aoParams[i + 1] ?? DBNull.Value;
				oCmd.Parameters.Add(oParam);
			}
			return oCmd;
		}

		/// <summary>Docks the OK/Cancel bar of a dialog built in code at its bottom (after its other controls); OK runs oOk. Returns OK.</summary>
		internal static Button AddOkCancel(Form oForm, EventHandler oOk)
		{
			Panel pnlButtons = new Panel { Dock = DockStyle.Bottom, Height = 36, Width = oForm.ClientSize.Width };
			Button btnOK = new Button { Text = "OK", Anchor = AnchorStyles.Right | AnchorStyles.Bottom };
			Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Right | AnchorStyles.Bottom };
			btnOK.SetBounds(oForm.ClientSize.Width - 170, 6, 75, 24);
			btnCancel.SetBounds(oForm.ClientSize.Width - 88, 6, 75, 24);
			btnOK.Click += oOk;
			pnlButtons.Controls.Add(btnOK);
			pnlButtons.Controls.Add(btnCancel);
			oForm.Controls.Add(pnlButtons);
			oForm.CancelButton = btnCancel;
			return btnOK;
		}
	}

	/// <summary>
	/// The pick list the libraries' search and selection screens share: a grid of rows, OK and
	/// Cancel. The picked rows (or all rows, with their edited values, when bEditAll is set) are
	/// in Result afterwards.
	/// </summary>
	internal class frmPickList : Form
	{
		internal DataTable Result;
		private DataGridView dgvRows = new DataGridView();
		private DataTable oDtRows;
		private bool bEditAll;

		internal frmPickList(string sCaption, DataTable oDtSource, bool bMultiSelect, bool bEdit, params string[] asEditableColumns)
		{
			oDtRows = oDtSource;
			bEditAll = bEdit;
			Text = sCaption;
			ClientSize = new Size(560, 360);
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = false;
			MaximizeBox = false;
			dgvRows.Dock = DockStyle.Fill;
			dgvRows.AllowUserToAddRows = false;
			dgvRows.AllowUserToDeleteRows = false;
			dgvRows.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			dgvRows.MultiSelect = bMultiSelect;
			dgvRows.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			dgvRows.DataSource = oDtRows;
			dgvRows.DataBindingComplete += delegate
			{
				foreach (DataGridViewColumn oCol in dgvRows.Columns)
				{
					oCol.ReadOnly = Array.IndexOf(asEditableColumns, oCol.DataPropertyName) < 0;
					oCol.Visible = !oCol.DataPropertyName.EndsWith("_ID") || !oCol.ReadOnly;
				}
			};
			dgvRows.CellDoubleClick += delegate (object sender, DataGridViewCellEventArgs e) { if (e.RowIndex >= 0 && !bEditAll) Accept(); };
			Controls.Add(dgvRows);
			AcceptButton = LibData.AddOkCancel(this, delegate { Accept(); });
		}

		private void Accept()
		{
			dgvRows.EndEdit();
			BindingContext[oDtRows].EndCurrentEdit();
			Result = oDtRows.Clone();
			if (bEditAll)
			{
				foreach (DataRow oRow in oDtRows.Rows)
					Result.ImportRow(oRow);
			}
			else
			{
				foreach (DataGridViewRow oGridRow in dgvRows.Rows)
				{
					if (oGridRow.Selected && oGridRow.DataBoundItem is DataRowView)
						Result.ImportRow(((DataRowView)oGridRow.DataBoundItem).Row);
				}
				if (Result.Rows.Count == 0)
					return;
			}
			DialogResult = DialogResult.OK;
		}

		/// <summary>Shows the list; returns the picked rows, or null when the user cancels.</summary>
		internal static DataTable Pick(string sCaption, DataTable oDtSource, bool bMultiSelect)
		{
			using (frmPickList oFrm = new frmPickList(sCaption, oDtSource, bMultiSelect, false))
			{
				return oFrm.ShowDialog() == DialogResult.OK ? oFrm.Result : null;
			}
		}
	}
}
