/*
 * Shows every link file type with three check boxes and saves them either as one project's
 * settings or as the defaults. The constructor builds the grid and OK/Cancel and hooks Load. Load
 * fills oDtTypes, turning the integer flags into bools. OK writes oDtTypes back. CalledFromProject
 * and OrderId must be set before the form loads, because both Load and OK branch on them.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using WBizLogic;

namespace Document
{
	/// <summary>
	/// The file types that may be linked to documents as cross-references, and how: allowed, the
	/// cross-reference required, processed automatically. Called from a project it edits that
	/// project's copy (ORDER_DOC_LINK_TYPES, starting from the defaults), else the defaults (DOC_LINK_TYPES).
	/// </summary>
	public class frmLinkFileTypes : Form
	{
		public bool CalledFromProject;
		public int OrderId;

		private static readonly string[] asFlags = { "ALLOW_LINKING", "IS_XREF_MANDATORY", "PROCESS_XREF_AUTOMATICALLY" };
		private Shared.Tools oTools;
		private DataTable oDtTypes;
		private DataGridView dgvTypes = new DataGridView();

		public frmLinkFileTypes(ref Shared.Tools roTools)
		{
			oTools = roTools;
			Text = "Cross-reference File Types";
			ClientSize = new Size(600, 320);
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = false;
			MaximizeBox = false;
			dgvTypes.Dock = DockStyle.Fill;
			dgvTypes.AllowUserToAddRows = false;
			dgvTypes.AllowUserToDeleteRows = false;
			// With generation off, only the four declared columns show; LINK_TYPE_ID stays in
			// oDtTypes unseen and is used when saving.
			dgvTypes.AutoGenerateColumns = false;
			dgvTypes.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			dgvTypes.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "File Type", DataPropertyName = "LINK_TYPE_DESC", ReadOnly = true });
			dgvTypes.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = "Allow Linking", DataPropertyName = asFlags[0] });
			dgvTypes.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = "Cross-reference Mandatory", DataPropertyName = asFlags[1] });
			dgvTypes.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = "Process Automatically", DataPropertyName = asFlags[2] });
			Controls.Add(dgvTypes);
			LibData.AddOkCancel(this, btnOK_Click);
			Load += frmLinkFileTypes_Load;
		}

		private void frmLinkFileTypes_Load(object sender, EventArgs e)
		{
			try
			{
				// For a project, COALESCE takes each flag from the project's ORDER_DOC_LINK_TYPES
				// row when it has a non-null value, else from DOC_LINK_TYPES. The LEFT JOIN keeps
				// types that have no project row. For example, a default ALLOW_LINKING of 1 with a
				// project value of 0 shows 0.
				DataTable oDt = CalledFromProject
					? LibData.Query(oTools, "SELECT T.LINK_TYPE_ID, T.LINK_TYPE_DESC, COALESCE(O.ALLOW_LINKING, T.ALLOW_LINKING) AS ALLOW_LINKING, COALESCE(O.IS_XREF_MANDATORY, T.IS_XREF_MANDATORY) AS IS_XREF_MANDATORY, " +
						"COALESCE(O.PROCESS_XREF_AUTOMATICALLY, T.PROCESS_XREF_AUTOMATICALLY) AS PROCESS_XREF_AUTOMATICALLY FROM DOC_LINK_TYPES T " +
						"LEFT JOIN ORDER_DOC_LINK_TYPES O ON O.LINK_TYPE_ID = T.LINK_TYPE_ID AND O.ORDER_ID = @ORDER_ID ORDER BY T.LINK_TYPE_DESC", "@ORDER_ID", OrderId)
					: LibData.Query(oTools, "SELECT LINK_TYPE_ID, LINK_TYPE_DESC, ALLOW_LINKING, IS_XREF_MANDATORY, PROCESS_XREF_AUTOMATICALLY FROM DOC_LINK_TYPES ORDER BY LINK_TYPE_DESC");
				// A new table with bool flag columns is built, rather than binding the query
				// result, so the check box columns get bool values.
				oDtTypes = new DataTable();
				oDtTypes.Columns.Add("LINK_TYPE_ID", typeof(int));
				oDtTypes.Columns.Add("LINK_TYPE_DESC");
				foreach (string sFlag in asFlags)
					oDtTypes.Columns.Add(sFlag, typeof(bool));
				foreach (DataRow oRow in oDt.Rows)
					oDtTypes.Rows.Add(LibData.ToInt(oRow["LINK_TYPE_ID"]), oRow["LINK_TYPE_DESC"], LibData.ToInt(oRow[asFlags[0]]) == 1, LibData.ToInt(oRow[asFlags[1]]) == 1, LibData.ToInt(oRow[asFlags[2]]) == 1);
				dgvTypes.DataSource = oDtTypes;
			}
			catch (Exception ex)
			{
				oTools.ErrorLog(ex.ToString(), ex.Message, "frmLinkFileTypes_Load", Name, "Document");
				MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			try
			{
				// EndEdit commits a check box still being edited, so its value is in oDtTypes
				// before the loop reads it.
				dgvTypes.EndEdit();
				if (CalledFromProject)
					LibData.Execute(oTools, "DELETE FROM ORDER_DOC_LINK_TYPES WHERE ORDER_ID = @ORDER_ID", "@ORDER_ID", OrderId);
				foreach (DataRow oRow in oDtTypes.Rows)
				{
					// aoValues holds name/value pairs. The INSERT uses all of them; the UPDATE
					// uses only @LINK_TYPE_ID and the three flags.
					object[] aoValues = { "@ORDER_ID", OrderId, "@LINK_TYPE_ID", oRow["LINK_TYPE_ID"],
						"@A", (bool)oRow[asFlags[0]] ? 1 : 0, "@M", (bool)oRow[asFlags[1]] ? 1 : 0, "@P", (bool)oRow[asFlags[2]] ? 1 : 0 };
					if (CalledFromProject)
						LibData.Execute(oTools, "INSERT INTO ORDER_DOC_LINK_TYPES (ORDER_ID, LINK_TYPE_ID, ALLOW_LINKING, IS_XREF_MANDATORY, PROCESS_XREF_AUTOMATICALLY) VALUES (@ORDER_ID, @LINK_TYPE_ID, @A, @M, @P)", aoValues);
					else
						LibData.Execute(oTools, "UPDATE DOC_LINK_TYPES SET ALLOW_LINKING = @A, IS_XREF_MANDATORY = @M, PROCESS_XREF_AUTOMATICALLY = @P WHERE LINK_TYPE_ID = @LINK_TYPE_ID", aoValues);
				}
				// This is reached only after every write succeeded. On an exception the dialog
				// stays open and shows the message.
				DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				oTools.ErrorLog(ex.ToString(), ex.Message, "btnOK_Click", Name, "Document");
				MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
	}
}
