using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using WBizLogic;

namespace Masters
{
	/// <summary>
	/// Which mail template (MAIL_TEMPLATE_MSTR) each mail operation (MAIL_OPERATION_MSTR) of a
	/// transmittal type sends. It starts from the pending choice (oDtMailTemplate) or else the saved
	/// configuration; on OK oDtMailTemplate holds one row per operation with a template or a saved link:
	/// TRANS_TYPE_CODE, MAIL_OPERATION_ID, MAIL_TMPL_ID (0 for none) and the saved link it replaces
	/// (ORDER_TRANS_TYPE_MAIL_TMPL_ID).
	/// </summary>
	public class frmMailTemplateConfiguration : Form
	{
		public DataTable oDtMailTemplate;

		private Shared.Tools oTools;
		private string sTransType;
		private DataTable oDtConfig;
		private DataTable oDtOperations;
		private DataGridView dgvOperations = new DataGridView();

		public frmMailTemplateConfiguration(ref Shared.Tools roTools, int iTransTypeId, int iCategory, string sCategory, string sTransmittalType, DataTable dtConfig)
		{
			oTools = roTools;
			sTransType = sTransmittalType;
			oDtConfig = dtConfig;
			Text = "Mail Templates - " + sTransmittalType + " (" + sCategory + ")";
			ClientSize = new Size(520, 300);
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = false;
			MaximizeBox = false;
			dgvOperations.Dock = DockStyle.Fill;
			dgvOperations.AllowUserToAddRows = false;
			dgvOperations.AllowUserToDeleteRows = false;
			dgvOperations.AutoGenerateColumns = false;
			dgvOperations.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			Controls.Add(dgvOperations);
			LibData.AddOkCancel(this, btnOK_Click);
			Load += frmMailTemplateConfiguration_Load;
		}

		private void frmMailTemplateConfiguration_Load(object sender, EventArgs e)
		{
			try
			{
				oDtOperations = LibData.Query(oTools, "SELECT OPERATION_ID, OPERATION_NAME FROM MAIL_OPERATION_MSTR ORDER BY OPERATION_ID");
				oDtOperations.Columns.Add("MAIL_TMPL_ID", typeof(int)).DefaultValue = 0;
				DataTable oDtTemplates = LibData.Query(oTools, "SELECT MAIL_TMPL_ID, DESCRIPTION FROM MAIL_TEMPLATE_MSTR ORDER BY DESCRIPTION");
				oDtTemplates.Rows.InsertAt(oDtTemplates.NewRow(), 0);
				oDtTemplates.Rows[0]["MAIL_TMPL_ID"] = 0;
				oDtTemplates.Rows[0]["DESCRIPTION"] = "(none)";
				DataTable oDtStart = oDtMailTemplate != null && oDtMailTemplate.Rows.Count > 0 ? oDtMailTemplate : oDtConfig;
				foreach (DataRow oRow in oDtOperations.Rows)
				{
					DataRow oChosen = Find(oDtStart, oRow["OPERATION_ID"]);
					oRow["MAIL_TMPL_ID"] = oChosen != null ? LibData.ToInt(oChosen["MAIL_TMPL_ID"]) : 0;
				}
				dgvOperations.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Operation", DataPropertyName = "OPERATION_NAME", ReadOnly = true });
				dgvOperations.Columns.Add(new DataGridViewComboBoxColumn { CellTemplate = new TemplateCell(), HeaderText = "Mail Template", DataPropertyName = "MAIL_TMPL_ID", DataSource = IntKeys(oDtTemplates, "MAIL_TMPL_ID"), ValueMember = "MAIL_TMPL_ID", DisplayMember = "DESCRIPTION", ValueType = typeof(int) });
				dgvOperations.DataSource = oDtOperations;
			}
			catch (Exception ex)
			{
				oTools.ErrorLog(ex.ToString(), ex.Message, "frmMailTemplateConfiguration_Load", Name, "Masters");
				MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// A template cell that shows the template's description, opens its drop-down on it and reads a picked
		/// description back as its id (Mono's combo cell shows the id, opens on the first entry and parses the
		/// text itself, so no pick was kept and a cell merely opened was cleared).
		/// </summary>
		private class TemplateCell : DataGridViewComboBoxCell
		{
			public override void InitializeEditingControl(int iRow, object oFormatted, DataGridViewCellStyle oStyle)
			{
				base.InitializeEditingControl(iRow, oFormatted, oStyle);
				((ComboBox)DataGridView.EditingControl).SelectedValue = GetValue(iRow);
			}

			protected override object GetFormattedValue(object oValue, int iRow, ref DataGridViewCellStyle oStyle, System.ComponentModel.TypeConverter oValueConverter, System.ComponentModel.TypeConverter oFormattedConverter, DataGridViewDataErrorContexts eContext)
			{
				return Other(oValue, ValueMember, DisplayMember) ?? base.GetFormattedValue(oValue, iRow, ref oStyle, oValueConverter, oFormattedConverter, eContext);
			}

			public override object ParseFormattedValue(object oFormatted, DataGridViewCellStyle oStyle, System.ComponentModel.TypeConverter oFormattedConverter, System.ComponentModel.TypeConverter oValueConverter)
			{
				return Other(oFormatted, DisplayMember, ValueMember) ?? base.ParseFormattedValue(oFormatted, oStyle, oFormattedConverter, oValueConverter);
			}

			/// <summary>The sTo column of the template whose sFrom column holds the value; null when none does.</summary>
			private object Other(object oValue, string sFrom, string sTo)
			{
				foreach (DataRow oTemplate in ((DataTable)DataSource).Rows)
				{
					if (oTemplate[sFrom].ToString() == Convert.ToString(oValue))
						return oTemplate[sTo];
				}
				return null;
			}
		}

		/// <summary>A copy whose key column is Int32, as the combo column's values are.</summary>
		private static DataTable IntKeys(DataTable oDt, string sKey)
		{
			DataTable oDtCopy = oDt.Clone();
			oDtCopy.Columns[sKey].DataType = typeof(int);
			foreach (DataRow oRow in oDt.Rows)
				oDtCopy.ImportRow(oRow);
			return oDtCopy;
		}

		/// <summary>The row of a configuration table for one operation (MAIL_OPERATION_ID or OPERATION_ID).</summary>
		private static DataRow Find(DataTable oDt, object oOperationId)
		{
			if (oDt == null || !oDt.Columns.Contains("MAIL_TMPL_ID"))
				return null;
			string sColumn = oDt.Columns.Contains("MAIL_OPERATION_ID") ? "MAIL_OPERATION_ID" : "OPERATION_ID";
			if (!oDt.Columns.Contains(sColumn))
				return null;
			foreach (DataRow oRow in oDt.Rows)
			{
				if (oRow.RowState != DataRowState.Deleted && oRow[sColumn].ToString() == oOperationId.ToString())
					return oRow;
			}
			return null;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			try
			{
				dgvOperations.EndEdit();
				DataTable oDtResult = new DataTable("MAIL_TEMPLATE");
				oDtResult.Columns.Add("TRANS_TYPE_CODE");
				oDtResult.Columns.Add("MAIL_OPERATION_ID", typeof(int));
				oDtResult.Columns.Add("MAIL_TMPL_ID", typeof(int));
				oDtResult.Columns.Add("ORDER_TRANS_TYPE_MAIL_TMPL_ID");
				foreach (DataRow oRow in oDtOperations.Rows)
				{
					int iTemplateId = LibData.ToInt(oRow["MAIL_TMPL_ID"]);
					DataRow oSaved = Find(oDtConfig, oRow["OPERATION_ID"]);
					if (iTemplateId <= 0 && oSaved == null)
						continue;
					oDtResult.Rows.Add(sTransType, oRow["OPERATION_ID"], iTemplateId,
						oSaved != null && oDtConfig.Columns.Contains("ORDER_TRANS_TYPE_MAIL_TMPL_ID") ? oSaved["ORDER_TRANS_TYPE_MAIL_TMPL_ID"] : DBNull.Value);
				}
				oDtMailTemplate = oDtResult;
				DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				oTools.ErrorLog(ex.ToString(), ex.Message, "btnOK_Click", Name, "Masters");
				MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
	}
}
