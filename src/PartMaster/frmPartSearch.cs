/*
 * Lets the user find and pick one part. A read-only grid shows the PART_MASTER rows whose number
 * or description contains the typed text, and picking a row copies it into PropDsSearchResults.
 * The first search runs on Load, so GenealogyString must be set before the form is shown. After
 * that the Search button, which is also the accept button so Enter searches, runs it again.
 * Double-clicking a row, or the handler given to LibData.AddOkCancel, calls Pick, which closes the
 * form with OK.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using WBizLogic;

namespace PartMaster
{
	/// <summary>
	/// Finds parts (PART_MASTER) by number or description, under the genealogy level given in
	/// GenealogyString. The part picked is PropDsSearchResults.Tables[0].Rows[0] (PART_NO, PART_ID,
	/// PART_DESC, UOM_CODE, GENEALOGY_STRING); null when the search is closed without a pick.
	/// </summary>
	public class frmPartSearch : Form
	{
		/// <summary>
		/// Empty means no genealogy filter. Otherwise a part matches when its genealogy string
		/// starts with this value or it has no genealogy row. For example, "A.B" matches "A.B" and
		/// "A.B.C".
		/// </summary>
		public string GenealogyString = string.Empty;

		private Shared.Tools oTools;
		private int iSearchType;
		private DataSet oDsResult;
		private TextBox txtSearch = new TextBox();
		private DataGridView dgvParts = new DataGridView();

		public DataSet PropDsSearchResults
		{
			get { return oDsResult; }
		}

		public frmPartSearch(ref Shared.Tools roTools, int iType)
		{
			oTools = roTools;
			iSearchType = iType;
			Text = "Part Search";
			ClientSize = new Size(620, 380);
			StartPosition = FormStartPosition.CenterParent;
			Panel pnlTop = new Panel { Dock = DockStyle.Top, Height = 36 };
			Label lblSearch = new Label { Text = "Part no. / description", AutoSize = true, Location = new Point(8, 10) };
			txtSearch.SetBounds(150, 7, 340, 22);
			Button btnSearch = new Button { Text = "Search" };
			btnSearch.SetBounds(500, 6, 75, 24);
			btnSearch.Click += delegate { Search(); };
			pnlTop.Controls.AddRange(new Control[] { lblSearch, txtSearch, btnSearch });
			dgvParts.Dock = DockStyle.Fill;
			dgvParts.ReadOnly = true;
			dgvParts.AllowUserToAddRows = false;
			dgvParts.MultiSelect = false;
			dgvParts.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			dgvParts.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			dgvParts.CellDoubleClick += delegate (object sender, DataGridViewCellEventArgs e) { if (e.RowIndex >= 0) Pick(); };
			// The grid is added before the panel, so the panel docks to the top first and the grid
			// fills the space below it.
			Controls.Add(dgvParts);
			Controls.Add(pnlTop);
			LibData.AddOkCancel(this, delegate { Pick(); });
			AcceptButton = btnSearch;
			Load += delegate { Search(); };
		}

		private void Search()
		{
			try
			{
				// Empty text gives "%%", which lists every part.
				string sLike = "%" + txtSearch.Text.Trim() + "%";
				dgvParts.DataSource = LibData.Query(oTools,
					"SELECT PM.PART_NO, PM.PART_DESC, PM.UOM_CODE, G.GENEALOGY_STRING, PM.PART_ID FROM PART_MASTER PM " +
					"LEFT JOIN GENEALOGY G ON G.GENO_KEY = PM.GENO_KEY WHERE (PM.PART_NO LIKE @TEXT OR PM.PART_DESC LIKE @TEXT) " +
					"AND (@GENEALOGY = '' OR G.GENEALOGY_STRING IS NULL OR G.GENEALOGY_STRING LIKE @GENEALOGY_LIKE) ORDER BY PM.PART_NO",
					"@TEXT", sLike, "@GENEALOGY", GenealogyString ?? string.Empty, "@GENEALOGY_LIKE", (GenealogyString ?? string.Empty) + "%");
			}
			catch (Exception ex)
			{
				oTools.ErrorLog(ex.ToString(), ex.Message, "Search", Name, "PartMaster");
				MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		private void Pick()
		{
			// With no current data row, nothing is picked and the form stays open.
			if (dgvParts.CurrentRow == null || !(dgvParts.CurrentRow.DataBoundItem is DataRowView))
				return;
			DataRow oRow = ((DataRowView)dgvParts.CurrentRow.DataBoundItem).Row;
			oDsResult = new DataSet();
			// Clone copies only the columns, and ImportRow then adds the one row, so the result
			// holds exactly the picked part.
			oDsResult.Tables.Add(oRow.Table.Clone());
			oDsResult.Tables[0].ImportRow(oRow);
			DialogResult = DialogResult.OK;
		}
	}
}
