/*
 * Lets a user edit who receives one transmittal type's documents on an order, then hands the
 * edited sets back through public fields. The caller fills the public fields and shows the form as
 * a dialog; OnLoad completes the tables' columns, binds the three grids and selects the list in
 * the combo box. Add, Remove, the combo box and the USER_TYPE cells change the rows in place and
 * raise bModified. OK commits pending grid edits and closes with DialogResult.OK; any other close
 * puts the saved copies back in OnFormClosing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Shared
{
	/// <summary>
	/// The distribution of a transmittal type: its distribution list (DISTRIBUTION_LIST_MSTR) and the
	/// users, user groups and external recipients who receive it, each with a USER_TYPE. Users and
	/// groups are edited in oDsUsers and oDsGroups (a row present is on the distribution; added rows
	/// have ROW_STATUS 'A'); external recipients in oDsExternalResources (added 'A', removed 'D').
	/// After Cancel oDsUsers, oDsGroups, iDistListId and bModified are again what the caller passed
	/// (oDsTempUsers, oDsTempGroups, iTempDistListId).
	/// </summary>
	public class frmTransDistributionList : Form
	{
		public int iDistListId;
		public int iTempDistListId;
		public DataSet oDsUsers;
		public DataSet oDsTempUsers;
		public DataSet oDsGroups;
		public DataSet oDsTempGroups;
		public DataSet oDsExternalRes;
		public DataSet oDsExternalResources;
		public bool bModified;

		/// <summary>
		/// Bookkeeping columns that stay in the tables for saving but are never shown in any grid.
		/// </summary>
		private static readonly string[] aHiddenColumns = { "ORDER_ID", "TRANS_TYPE_CODE", "DIST_LIST_ID", "DIST_LIST_CODE", "DIST_LIST_DESC", "ROW_STATUS" };

		private Tools oTools;
		private int iOrderId;
		private string sTransCode;
		private string sTransDesc;
		/// <summary>
		/// bModified as it was on entry, so that a close without OK can restore it.
		/// </summary>
		private bool bModifiedBefore;
		/// <summary>
		/// True while OnLoad binds the controls, so that the binding events neither change
		/// iDistListId nor set bModified.
		/// </summary>
		private bool bLoading;

		private Panel pnlTop;
		private Label lblTransType;
		private Label lblDistList;
		private ComboBox cboDistList;
		private TabControl tabLists;
		private TabPage tpUsers;
		private TabPage tpGroups;
		private TabPage tpExternal;
		private DataGridView dgvUsers;
		private DataGridView dgvGroups;
		private DataGridView dgvExternal;
		private FlowLayoutPanel pnlButtons;
		private Button btnOK;
		private Button btnCancel;
		private Button btnRemove;
		private Button btnAdd;

		public frmTransDistributionList(ref Tools roTools, int iOrder, string sTransTypeCode, string sTransTypeDesc)
		{
			oTools = roTools;
			iOrderId = iOrder;
			sTransCode = sTransTypeCode;
			sTransDesc = sTransTypeDesc;
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.pnlTop = new System.Windows.Forms.Panel();
			this.lblTransType = new System.Windows.Forms.Label();
			this.lblDistList = new System.Windows.Forms.Label();
			this.cboDistList = new System.Windows.Forms.ComboBox();
			this.tabLists = new System.Windows.Forms.TabControl();
			this.tpUsers = new System.Windows.Forms.TabPage();
			this.tpGroups = new System.Windows.Forms.TabPage();
			this.tpExternal = new System.Windows.Forms.TabPage();
			this.dgvUsers = new System.Windows.Forms.DataGridView();
			this.dgvGroups = new System.Windows.Forms.DataGridView();
			this.dgvExternal = new System.Windows.Forms.DataGridView();
			this.pnlButtons = new System.Windows.Forms.FlowLayoutPanel();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnRemove = new System.Windows.Forms.Button();
			this.btnAdd = new System.Windows.Forms.Button();
			this.pnlTop.SuspendLayout();
			this.tabLists.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			//
			// pnlTop
			//
			this.pnlTop.Controls.Add(this.lblTransType);
			this.pnlTop.Controls.Add(this.lblDistList);
			this.pnlTop.Controls.Add(this.cboDistList);
			this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlTop.Name = "pnlTop";
			this.pnlTop.Size = new System.Drawing.Size(600, 64);
			//
			// lblTransType
			//
			this.lblTransType.Location = new System.Drawing.Point(8, 8);
			this.lblTransType.Name = "lblTransType";
			this.lblTransType.Size = new System.Drawing.Size(580, 20);
			//
			// lblDistList
			//
			this.lblDistList.Location = new System.Drawing.Point(8, 37);
			this.lblDistList.Name = "lblDistList";
			this.lblDistList.Size = new System.Drawing.Size(110, 20);
			this.lblDistList.Text = "Distribution list";
			//
			// cboDistList
			//
			this.cboDistList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboDistList.Location = new System.Drawing.Point(120, 34);
			this.cboDistList.Name = "cboDistList";
			this.cboDistList.Size = new System.Drawing.Size(300, 21);
			this.cboDistList.SelectedIndexChanged += new System.EventHandler(this.cboDistList_SelectedIndexChanged);
			//
			// tabLists
			//
			this.tabLists.Controls.Add(this.tpUsers);
			this.tabLists.Controls.Add(this.tpGroups);
			this.tabLists.Controls.Add(this.tpExternal);
			this.tabLists.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabLists.Name = "tabLists";
			//
			// tpUsers, tpGroups, tpExternal
			//
			this.tpUsers.Controls.Add(this.dgvUsers);
			this.tpUsers.Name = "tpUsers";
			this.tpUsers.Text = "Users";
			this.tpGroups.Controls.Add(this.dgvGroups);
			this.tpGroups.Name = "tpGroups";
			this.tpGroups.Text = "Groups";
			this.tpExternal.Controls.Add(this.dgvExternal);
			this.tpExternal.Name = "tpExternal";
			this.tpExternal.Text = "External";
			//
			// dgvUsers, dgvGroups, dgvExternal
			//
			foreach (DataGridView oGrid in new DataGridView[] { this.dgvUsers, this.dgvGroups, this.dgvExternal })
			{
				oGrid.AllowUserToAddRows = false;
				oGrid.AllowUserToDeleteRows = false;
				oGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
				oGrid.Dock = System.Windows.Forms.DockStyle.Fill;
				oGrid.RowHeadersVisible = false;
				oGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
				oGrid.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgv_CellBeginEdit);
				oGrid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellValueChanged);
				oGrid.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgv_DataBindingComplete);
			}
			this.dgvUsers.Name = "dgvUsers";
			this.dgvGroups.Name = "dgvGroups";
			this.dgvExternal.Name = "dgvExternal";
			//
			// pnlButtons
			//
			this.pnlButtons.Controls.Add(this.btnCancel);
			this.pnlButtons.Controls.Add(this.btnOK);
			this.pnlButtons.Controls.Add(this.btnRemove);
			this.pnlButtons.Controls.Add(this.btnAdd);
			this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.Size = new System.Drawing.Size(600, 36);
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
			// btnRemove
			//
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new System.Drawing.Size(80, 26);
			this.btnRemove.Text = "Remove";
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			//
			// btnAdd
			//
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(80, 26);
			this.btnAdd.Text = "Add...";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			//
			// frmTransDistributionList
			//
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(600, 420);
			this.Controls.Add(this.tabLists);
			this.Controls.Add(this.pnlButtons);
			this.Controls.Add(this.pnlTop);
			this.MinimizeBox = false;
			this.Name = "frmTransDistributionList";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.pnlTop.ResumeLayout(false);
			this.tabLists.ResumeLayout(false);
			this.pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		protected override void OnLoad(EventArgs e)
		{
			bLoading = true;
			try
			{
				this.Text = oTools.ApplicationName;
				lblTransType.Text = sTransCode + " - " + sTransDesc;
				// Kept before any event can set bModified.
				bModifiedBefore = bModified;
				// A null set comes back as a new one whose table has the key, name columns,
				// USER_TYPE and ROW_STATUS, so the grids and AddRows can rely on those columns.
				oDsUsers = WithColumns(oDsUsers, null, "LOGIN_NAME", "USER_NAME");
				oDsGroups = WithColumns(oDsGroups, null, "GROUP_CODE", "GROUP_DESC");
				// Only the external set takes its shape from oDsExternalRes when it has no table
				// yet.
				oDsExternalResources = WithColumns(oDsExternalResources, oDsExternalRes, "EMAIL_ADDRESS_ID", "EMAIL_NAME", "EMAIL_ADDRESS");
				// The blank first entry (0) stands for no list.
				DataTable oDtLists = Search.frmGridDialog.Query(oTools, "SELECT DIST_LIST_ID, DIST_LIST_CODE, DIST_LIST_DESC FROM DISTRIBUTION_LIST_MSTR ORDER BY DIST_LIST_DESC");
				// A new row with only DIST_LIST_ID 0 shows as blank, so an iDistListId of 0
				// selects it.
				oDtLists.Rows.InsertAt(oDtLists.NewRow(), 0);
				oDtLists.Rows[0]["DIST_LIST_ID"] = 0;
				cboDistList.DisplayMember = "DIST_LIST_DESC";
				cboDistList.ValueMember = "DIST_LIST_ID";
				cboDistList.DataSource = oDtLists;
				// Binding and this assignment raise SelectedIndexChanged, which bLoading makes the
				// handler ignore.
				cboDistList.SelectedValue = iDistListId;
				dgvUsers.DataSource = oDsUsers.Tables[0];
				dgvGroups.DataSource = oDsGroups.Tables[0];
				// The view hides rows marked 'D' while they stay in the table for saving; new and
				// 'O' rows still pass the filter.
				dgvExternal.DataSource = new DataView(oDsExternalResources.Tables[0], "ROW_STATUS IS NULL OR ROW_STATUS <> 'D'", null, DataViewRowState.CurrentRows);
			}
			catch (Exception ex)
			{
				ShowError(ex, "OnLoad");
			}
			finally
			{
				bLoading = false;
			}
			base.OnLoad(e);
		}

		/// <summary>The set with a table holding the columns named, USER_TYPE and ROW_STATUS (a new table shaped like oDsShape's when it has none).</summary>
		private static DataSet WithColumns(DataSet oDs, DataSet oDsShape, string sKey, params string[] aColumns)
		{
			if (oDs == null)
			{
				oDs = new DataSet();
			}
			if (oDs.Tables.Count == 0)
			{
				// Clone copies the columns only, not the rows.
				oDs.Tables.Add(oDsShape != null && oDsShape.Tables.Count > 0 ? oDsShape.Tables[0].Clone() : new DataTable());
			}
			DataTable oDt = oDs.Tables[0];
			if (!oDt.Columns.Contains(sKey))
			{
				// EMAIL_ADDRESS_ID is numeric; the user and group keys are text.
				oDt.Columns.Add(sKey, sKey == "EMAIL_ADDRESS_ID" ? typeof(int) : typeof(string));
			}
			foreach (string sColumn in aColumns)
			{
				if (!oDt.Columns.Contains(sColumn))
				{
					oDt.Columns.Add(sColumn, typeof(string));
				}
			}
			if (!oDt.Columns.Contains("USER_TYPE"))
			{
				oDt.Columns.Add("USER_TYPE", typeof(int));
			}
			if (!oDt.Columns.Contains("ROW_STATUS"))
			{
				oDt.Columns.Add("ROW_STATUS", typeof(string));
			}
			return oDs;
		}

		/// <summary>
		/// The Users grid is the answer for any tab other than Groups and External.
		/// </summary>
		private DataGridView CurrentGrid()
		{
			if (tabLists.SelectedTab == tpGroups)
			{
				return dgvGroups;
			}
			return tabLists.SelectedTab == tpExternal ? dgvExternal : dgvUsers;
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			try
			{
				if (tabLists.SelectedTab == tpGroups)
				{
					AddRows(oDsGroups.Tables[0], "GROUP_CODE", "Select Groups", "SELECT GROUP_CODE, GROUP_DESC FROM USER_GROUP_MSTR ORDER BY GROUP_DESC");
				}
				else if (tabLists.SelectedTab == tpExternal)
				{
					AddRows(oDsExternalResources.Tables[0], "EMAIL_ADDRESS_ID", "Select External Recipients",
						"SELECT EMAIL_ADDRESS_ID, EMAIL_NAME, EMAIL_ADDRESS FROM ORDER_RESOURCES_EXTERNAL WHERE ORDER_ID = @ORDER_ID ORDER BY EMAIL_NAME",
						"@ORDER_ID", iOrderId);
				}
				else
				{
					AddRows(oDsUsers.Tables[0], "LOGIN_NAME", "Select Users", "SELECT LOGIN_NAME, USER_NAME FROM USER_MSTR ORDER BY LOGIN_NAME");
				}
			}
			catch (Exception ex)
			{
				ShowError(ex, "btnAdd_Click");
			}
		}

		/// <summary>
		/// Offers the query's rows that are not yet on the distribution; each ticked one is added with
		/// USER_TYPE 0 and ROW_STATUS 'A' (a removed external recipient is taken back instead).
		/// </summary>
		private void AddRows(DataTable oDt, string sKey, string sHeading, string sSql, params object[] aParams)
		{
			// Keys are trimmed and compared without case, so " JSmith" and "jsmith" count as the
			// same entry.
			Dictionary<string, DataRow> oListed = new Dictionary<string, DataRow>(StringComparer.OrdinalIgnoreCase);
			foreach (DataRow oDr in oDt.Rows)
			{
				oListed[oDr[sKey].ToString().Trim()] = oDr;
			}
			DataTable oDtOffered = Search.frmGridDialog.Query(oTools, sSql, aParams);
			// Walking backwards keeps the indexes of the rows still to check valid while rows are
			// removed.
			for (int i = oDtOffered.Rows.Count - 1; i >= 0; i--)
			{
				DataRow oDrListed;
				// An external recipient marked 'D' stays on offer so that it can be taken back.
				if (oListed.TryGetValue(oDtOffered.Rows[i][sKey].ToString().Trim(), out oDrListed) && oDrListed["ROW_STATUS"].ToString() != "D")
				{
					oDtOffered.Rows.RemoveAt(i);
				}
			}
			DataTable oDtChosen;
			using (Search.frmGridDialog oFrm = new Search.frmGridDialog())
			{
				oFrm.Text = sHeading;
				oFrm.ShowRows(oDtOffered, true);
				if (oFrm.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}
				oDtChosen = oFrm.ChosenRows();
			}
			foreach (DataRow oDrChosen in oDtChosen.Rows)
			{
				DataRow oDrListed;
				// A chosen key already in the table can only be a removed recipient; it is set to
				// 'O' instead of being added twice.
				if (oListed.TryGetValue(oDrChosen[sKey].ToString().Trim(), out oDrListed))
				{
					oDrListed["ROW_STATUS"] = "O";
					continue;
				}
				DataRow oDrNew = oDt.NewRow();
				// Only the columns both tables share are copied, so extra query columns are
				// dropped.
				foreach (DataColumn oDc in oDtChosen.Columns)
				{
					if (oDt.Columns.Contains(oDc.ColumnName))
					{
						oDrNew[oDc.ColumnName] = oDrChosen[oDc];
					}
				}
				if (oDt.Columns.Contains("ORDER_ID"))
				{
					oDrNew["ORDER_ID"] = iOrderId;
				}
				if (oDt.Columns.Contains("TRANS_TYPE_CODE"))
				{
					oDrNew["TRANS_TYPE_CODE"] = sTransCode;
				}
				if (oDt.Columns.Contains("DIST_LIST_ID"))
				{
					oDrNew["DIST_LIST_ID"] = iDistListId;
				}
				oDrNew["USER_TYPE"] = 0;
				oDrNew["ROW_STATUS"] = "A";
				oDt.Rows.Add(oDrNew);
			}
			// Ticking nothing and pressing OK leaves bModified as it was.
			bModified = bModified || oDtChosen.Rows.Count > 0;
		}

		private void btnRemove_Click(object sender, EventArgs e)
		{
			try
			{
				DataGridView oGrid = CurrentGrid();
				// Rows are gathered first because removing them while walking SelectedRows would
				// change that collection.
				List<DataRow> lstRows = new List<DataRow>();
				foreach (DataGridViewRow oRow in oGrid.SelectedRows)
				{
					if (oRow.DataBoundItem is DataRowView)
					{
						lstRows.Add(((DataRowView)oRow.DataBoundItem).Row);
					}
				}
				foreach (DataRow oDr in lstRows)
				{
					// An external recipient already stored is marked 'D' so that it is removed on save.
					if (oGrid == dgvExternal && oDr["ROW_STATUS"].ToString() != "A")
					{
						oDr["ROW_STATUS"] = "D";
					}
					else
					{
						oDr.Table.Rows.Remove(oDr);
					}
				}
				bModified = bModified || lstRows.Count > 0;
			}
			catch (Exception ex)
			{
				ShowError(ex, "btnRemove_Click");
			}
		}

		private void cboDistList_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (bLoading || cboDistList.SelectedValue == null)
			{
				return;
			}
			// 0 stands for the blank entry, that is, no list.
			iDistListId = Convert.ToInt32(cboDistList.SelectedValue);
			bModified = true;
		}

		private void dgv_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			// Only the USER_TYPE column can be edited; every other cell refuses edits.
			e.Cancel = ((DataGridView)sender).Columns[e.ColumnIndex].DataPropertyName != "USER_TYPE";
		}

		private void dgv_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			// RowIndex is -1 for header cells, so those changes do not count.
			if (!bLoading && e.RowIndex >= 0)
			{
				bModified = true;
			}
		}

		private void dgv_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
		{
			DataGridView oGrid = (DataGridView)sender;
			// The External grid is bound to a DataView, the others to a DataTable.
			DataTable oDt = oGrid.DataSource is DataView ? ((DataView)oGrid.DataSource).Table : (DataTable)oGrid.DataSource;
			foreach (DataGridViewColumn oCol in oGrid.Columns)
			{
				oCol.Visible = Array.IndexOf(aHiddenColumns, oCol.DataPropertyName) < 0;
				if (oDt.Columns.Contains(oCol.DataPropertyName))
				{
					oCol.HeaderText = Search.frmGridDialog.Heading(oDt.Columns[oCol.DataPropertyName]);
				}
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			foreach (DataGridView oGrid in new DataGridView[] { dgvUsers, dgvGroups, dgvExternal })
			{
				oGrid.EndEdit();
				// Pushes a typed but unconfirmed cell value into its row, so a USER_TYPE still
				// being edited is not lost.
				this.BindingContext[oGrid.DataSource].EndCurrentEdit();
			}
			// Setting OK before Close makes OnFormClosing keep the edits.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			// Covers Cancel, Escape (the CancelButton) and the window's close box alike;
			// oDsExternalResources is not put back here.
			if (this.DialogResult != DialogResult.OK)
			{
				oDsUsers = oDsTempUsers;
				oDsGroups = oDsTempGroups;
				iDistListId = iTempDistListId;
				bModified = bModifiedBefore;
			}
			base.OnFormClosing(e);
		}

		private void ShowError(Exception ex, string sMethod)
		{
			// A logging failure is swallowed so that the message box is still shown.
			try
			{
				oTools.ErrorLog(ex.ToString(), ex.Message, sMethod, this.Name, "Shared");
			}
			catch
			{
			}
			MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}
	}
}
