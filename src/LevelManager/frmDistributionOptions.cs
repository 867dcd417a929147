/*
 * Lists every document type with Distribute and Reference Document Needed check boxes for one
 * transmittal type of a project. Load starts from odsDistribution's first table when the caller
 * passed one, else from DISTRIBUTION_OPTION_ORDER for iOrderNo and sTransType, so these must be
 * set before showing. OK builds a new data set from the checked rows and a text summary of them.
 * Nothing here writes to the database.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using WBizLogic;

namespace LevelManager
{
	/// <summary>
	/// The document types (DOC_TYPE_MSTR) a transmittal type distributes in a project, and for which
	/// of them a reference document is needed. odsDistribution.Tables[0] (ORDER_ID, TRANS_TYPE_CODE,
	/// DOC_TYPE, NEED_REF_DOC) and sDistOpn, the types as text, are the choice; OK replaces them,
	/// Cancel leaves them as they came in.
	/// </summary>
	public class frmDistributionOptions : Form
	{
		public int iOrderNo;
		public string sTransType = string.Empty;
		public string sPurpose = string.Empty;
		public string sDistOpn = string.Empty;
		public DataSet odsDistribution;

		private Shared.Tools oTools;
		private DataTable oDtTypes;
		private DataGridView dgvTypes = new DataGridView();

		public frmDistributionOptions(ref Shared.Tools roTools)
		{
			oTools = roTools;
			Text = "Distribution Options";
			ClientSize = new Size(460, 300);
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = false;
			MaximizeBox = false;
			dgvTypes.Dock = DockStyle.Fill;
			dgvTypes.AllowUserToAddRows = false;
			dgvTypes.AllowUserToDeleteRows = false;
			dgvTypes.AutoGenerateColumns = false;
			dgvTypes.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			dgvTypes.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Document Type", DataPropertyName = "DOC_TYPE_DESC", ReadOnly = true });
			dgvTypes.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = "Distribute", DataPropertyName = "DISTRIBUTE" });
			dgvTypes.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = "Reference Document Needed", DataPropertyName = "NEED_REF_DOC" });
			Controls.Add(dgvTypes);
			LibData.AddOkCancel(this, btnOK_Click);
			Load += frmDistributionOptions_Load;
		}

		private void frmDistributionOptions_Load(object sender, EventArgs e)
		{
			try
			{
				// A table passed in wins even when it is empty, so a choice cleared earlier is not
				// reloaded from the saved rows.
				DataTable oDtChosen = odsDistribution != null && odsDistribution.Tables.Count > 0 ? odsDistribution.Tables[0]
					: LibData.Query(oTools, "SELECT DOC_TYPE, NEED_REF_DOC FROM DISTRIBUTION_OPTION_ORDER WHERE ORDER_ID = @ORDER_ID AND TRANS_TYPE_CODE = @TRANS_TYPE_CODE",
						"@ORDER_ID", iOrderNo, "@TRANS_TYPE_CODE", sTransType);
				oDtTypes = LibData.Query(oTools, "SELECT DOC_TYPE, DOC_TYPE_DESC FROM DOC_TYPE_MSTR ORDER BY DOC_TYPE");
				oDtTypes.Columns.Add("DISTRIBUTE", typeof(bool));
				oDtTypes.Columns.Add("NEED_REF_DOC", typeof(bool));
				foreach (DataRow oRow in oDtTypes.Rows)
				{
					// When several chosen rows have the same type, only the first one's
					// NEED_REF_DOC is read.
					DataRow[] aoChosen = oDtChosen.Select("DOC_TYPE = " + LibData.ToInt(oRow["DOC_TYPE"]));
					oRow["DISTRIBUTE"] = aoChosen.Length > 0;
					// A type that is not distributed never shows as needing a reference document.
					oRow["NEED_REF_DOC"] = aoChosen.Length > 0 && LibData.ToInt(aoChosen[0]["NEED_REF_DOC"]) == 1;
				}
				dgvTypes.DataSource = oDtTypes;
			}
			catch (Exception ex)
			{
				oTools.ErrorLog(ex.ToString(), ex.Message, "frmDistributionOptions_Load", Name, "LevelManager");
				MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			try
			{
				// EndEdit commits a check box still being edited, so the loop sees it.
				dgvTypes.EndEdit();
				DataSet oDs = new DataSet();
				DataTable oDt = oDs.Tables.Add("DISTRIBUTION_OPTION_ORDER");
				oDt.Columns.Add("ORDER_ID", typeof(int));
				oDt.Columns.Add("TRANS_TYPE_CODE");
				oDt.Columns.Add("DOC_TYPE", typeof(int));
				oDt.Columns.Add("NEED_REF_DOC", typeof(int));
				string sText = string.Empty;
				foreach (DataRow oRow in oDtTypes.Rows)
				{
					// A value that is not a bool counts as unchecked, so such rows are left out.
					if (!(oRow["DISTRIBUTE"] is bool) || !(bool)oRow["DISTRIBUTE"])
						continue;
					bool bRef = oRow["NEED_REF_DOC"] is bool && (bool)oRow["NEED_REF_DOC"];
					oDt.Rows.Add(iOrderNo, sTransType, LibData.ToInt(oRow["DOC_TYPE"]), bRef ? 1 : 0);
					// For example, "Drawing" with a reference and "Report" without give "Drawing
					// (reference document), Report", in DOC_TYPE order.
					sText += (sText.Length > 0 ? ", " : "") + oRow["DOC_TYPE_DESC"] + (bRef ? " (reference document)" : "");
				}
				// AcceptChanges marks the added rows Unchanged, so a caller reading RowState sees
				// no pending additions.
				oDs.AcceptChanges();
				// The caller's values are replaced only here, so Cancel or a failing OK leaves
				// them as they were.
				odsDistribution = oDs;
				sDistOpn = sText;
				DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				oTools.ErrorLog(ex.ToString(), ex.Message, "btnOK_Click", Name, "LevelManager");
				MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
	}
}
