// General tab settings, personal folders, the wrench drive and custom properties (tabs General, Wrench drive, Custom properties).
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WBizLogic;

namespace WorkOrder
{
    public partial class frmOrder : System.Windows.Forms.Form
    {
        #region Load
        /// <summary>
        /// As an order is loaded (after FillOrderDetails): the General tab values FillOrderDetails
        /// leaves (the calendar's name, the percentage of work) and nothing kept from the order shown
        /// before (numbering templates picked, its custom properties, its drive root path). A blank
        /// window removes the drive tab; an opened order shows it again when the drive is integrated.
        /// </summary>
        private void FillGeneralSettings()
        {
            ForgetOrderShownBefore();
            if (oTools.IntegrateWrenchDrive == 1 && !tcWO.TabPages.Contains(tbWrenchDrive))
                tcWO.TabPages.Insert(tcWO.TabPages.IndexOf(tpProjectViewResource) + 1, tbWrenchDrive);
            if (iProjectCalendar > 0)
                txtProjectCalendar.Text = Convert.ToString(LibData.Scalar(oTools, "SELECT CALENDAR_NAME FROM CALENDAR_MSTR WHERE CALENDAR_ID = @CALENDAR_ID", "@CALENDAR_ID", iProjectCalendar));
            SetNumber(nudPercentageWork, nUpPercetageCompletion.Value);
        }

        /// <summary>Nothing kept from the order shown before: numbering templates picked, its custom properties, its drive root path.</summary>
        private void ForgetOrderShownBefore()
        {
            sTemplateList = sSelTemplateList = null;
            iVisitedCustomPropertiesTab = 0;
            oDSCustomProject = null;
            if (oFrmCustom != null)
                oFrmCustom.Dispose();
            oFrmCustom = null;
            iVisitedWrenchDrive = 0;
            bDocAddedintoWrenchDrive = false;
            txtRootPath.Text = string.Empty;
        }

        /// <summary>True when the order is saved; else the user is told to save it first.</summary>
        private bool IsOrderSaved()
        {
            if (iOrder_ID > 0)
                return true;
            MessageBox.Show(oTools.GetMessage("Save the project first.", 2300070, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return false;
        }

        /// <summary>
        /// The rows of the query in a search dialog: with bTick the user ticks rows (those whose sKey
        /// is in aTicked start ticked), otherwise picks one. The chosen rows, or null after Cancel.
        /// </summary>
        private DataTable PickRows(string sHeading, bool bTick, string sKey, IEnumerable<string> aTicked, string sSql, params object[] aParams)
        {
            using (Search.frmGridDialog oFrm = new Search.frmGridDialog())
            {
                oFrm.Text = sHeading;
                oFrm.ShowRows(LibData.Query(oTools, sSql, aParams), bTick);
                if (aTicked != null)
                    oFrm.Tick(sKey, aTicked);
                return oFrm.ShowDialog(this) == DialogResult.OK ? oFrm.ChosenRows() : null;
            }
        }

        private static string[] Column(DataTable oDt, string sColumn)
        {
            return oDt.AsEnumerable().Select(o => o[sColumn].ToString()).ToArray();
        }
        #endregion Load

        #region General
        /// <summary>Assigns the replication-ready file servers the project's files are replicated to.</summary>
        private void llblAssignServers_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (!IsOrderSaved())
                    return;
                string[] asAssigned = Column(LibData.Query(oTools, "SELECT SERVER_ID FROM ORDER_REPLICATION_SERVERS WHERE ORDER_ID = @ORDER_ID", "@ORDER_ID", iOrder_ID), "SERVER_ID");
                DataTable oDtServers = PickRows("Assign Replication Servers", true, "SERVER_ID", asAssigned,
                    "SELECT SERVER_ID, SERVER_NAME FROM FILE_SERVERS WHERE IS_REPLICATION_READY = 1 ORDER BY SERVER_NAME");
                if (oDtServers == null)
                    return;
                LibData.Execute(oTools, "DELETE FROM ORDER_REPLICATION_SERVERS WHERE ORDER_ID = @ORDER_ID", "@ORDER_ID", iOrder_ID);
                foreach (DataRow oServer in oDtServers.Rows)
                    LibData.Execute(oTools, "INSERT INTO ORDER_REPLICATION_SERVERS (ORDER_ID, SERVER_ID) VALUES (@ORDER_ID, @SERVER_ID)", "@ORDER_ID", iOrder_ID, "@SERVER_ID", oServer["SERVER_ID"]);
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "llblAssignServers_LinkClicked", this.Name, "WorkOrder"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>The precision is that of the project's percentage completion and percentage of work.</summary>
        private void nudDecimalPercentage_ValueChanged(object sender, EventArgs e)
        {
            iDecimalPlaces = (int)Math.Min(nudDecimalPercentage.Value, 99);
            nUpPercetageCompletion.DecimalPlaces = iDecimalPlaces;
            nudPercentageWork.DecimalPlaces = iDecimalPlaces;
        }

        /// <summary>The text typed in the box must be a number within its limits; else the user is told and stays in it.</summary>
        private void ValidateNumber(NumericUpDown nudBox, System.ComponentModel.CancelEventArgs e)
        {
            decimal dValue;
            if (decimal.TryParse(nudBox.Text, out dValue) && dValue >= nudBox.Minimum && dValue <= nudBox.Maximum)
                return;
            MessageBox.Show(oTools.GetMessage("Enter a number from " + nudBox.Minimum + " to " + nudBox.Maximum + ".", 2300071, true),
                oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            e.Cancel = true;
        }

        private void nudDecimalPercentage_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ValidateNumber(nudDecimalPercentage, e);
        }

        private void nudManHourRate_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ValidateNumber(nudManHourRate, e);
        }

        private void nudAgeingDays_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ValidateNumber(nudAgeingDays, e);
        }

        private void nudPercentageWork_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ValidateNumber(nudPercentageWork, e);
        }

        /// <summary>The percentage of work done is the project's percentage completion (saved as PERCENTAGE_COMPLETED_ORDER).</summary>
        private void nudPercentageWork_ValueChanged(object sender, EventArgs e)
        {
            SetNumber(nUpPercetageCompletion, nudPercentageWork.Value);
        }

        /// <summary>
        /// Picks the project's document numbering templates. UpdateOrder adds those picked
        /// (sTemplateList) after removing the order's own when it had any (sSelTemplateList).
        /// </summary>
        private void lnkNumberingTemplate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                string[] asStored = Column(LibData.Query(oTools, "SELECT DOC_NUM_TEMPLATE_ID FROM ORDER_DOC_NUM_TEMPLATES WHERE ORDER_ID = @ORDER_ID", "@ORDER_ID", iSharedOrderId), "DOC_NUM_TEMPLATE_ID");
                DataTable oDtTemplates = PickRows("Document Numbering Templates", true, "DOC_NUM_TEMPLATE_ID", sTemplateList ?? asStored,
                    "SELECT DOC_NUM_TEMPLATE_ID, TEMPLATE_NAME FROM DOC_NUM_TEMPLATE_MSTR WHERE CATEGORY = 0 ORDER BY TEMPLATE_NAME");
                if (oDtTemplates == null)
                    return;
                sSelTemplateList = asStored;
                sTemplateList = Column(oDtTemplates, "DOC_NUM_TEMPLATE_ID");
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "lnkNumberingTemplate_LinkClicked", this.Name, "WorkOrder"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>Picks the project's calendar (its id in the box's Tag).</summary>
        private void btnProjectCalendarBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable oDtCalendar = PickRows("Select Calendar", false, null, null, "SELECT CALENDAR_ID, CALENDAR_NAME FROM CALENDAR_MSTR ORDER BY CALENDAR_NAME");
                if (oDtCalendar == null || oDtCalendar.Rows.Count == 0)
                    return;
                txtProjectCalendar.Tag = Convert.ToInt32(oDtCalendar.Rows[0]["CALENDAR_ID"]);
                txtProjectCalendar.Text = oDtCalendar.Rows[0]["CALENDAR_NAME"].ToString();
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "btnProjectCalendarBrowse_Click", this.Name, "WorkOrder"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnProjectCalendarDelete_Click(object sender, EventArgs e)
        {
            txtProjectCalendar.Tag = null;
            txtProjectCalendar.Text = string.Empty;
        }

        /// <summary>Picks the revision series of the project's documents (its id in the box's Tag).</summary>
        private void btnSelectRevSeries_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable oDtSeries = PickRows("Select Revision Series", false, null, null, "SELECT REV_SERIES_ID, REV_SERIES_NAME FROM REV_SERIES_HDR_MST ORDER BY REV_SERIES_NAME");
                if (oDtSeries == null || oDtSeries.Rows.Count == 0)
                    return;
                txtRevisionSeries.Tag = Convert.ToInt32(oDtSeries.Rows[0]["REV_SERIES_ID"]);
                txtRevisionSeries.Text = oDtSeries.Rows[0]["REV_SERIES_NAME"].ToString();
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "btnSelectRevSeries_Click", this.Name, "WorkOrder"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnRevClear_Click(object sender, EventArgs e)
        {
            txtRevisionSeries.Tag = 0;
            txtRevisionSeries.Text = string.Empty;
        }

        /// <summary>Edits the external revision (EXTERNAL_REV_NO) of each step of the chosen revision series.</summary>
        private void llblCustomizeRevisionSeriesSettings_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                int iSeriesId = LibData.ToInt(txtRevisionSeries.Tag);
                if (iSeriesId <= 0)
                {
                    MessageBox.Show(oTools.GetMessage("Select a revision series first.", 2300072, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                DataTable oDtSteps = LibData.Query(oTools, "SELECT INTERNAL_REV_NO, EXTERNAL_REV_NO FROM REV_SERIES_DTL_MSTR WHERE REV_SERIES_ID = @ID ORDER BY INTERNAL_REV_NO", "@ID", iSeriesId);
                using (frmPickList oFrm = new frmPickList(txtRevisionSeries.Text, oDtSteps, false, true, "EXTERNAL_REV_NO"))
                {
                    if (oFrm.ShowDialog(this) != DialogResult.OK)
                        return;
                    foreach (DataRow oStep in oFrm.Result.Rows)
                        LibData.Execute(oTools, "UPDATE REV_SERIES_DTL_MSTR SET EXTERNAL_REV_NO = @EXTERNAL_REV_NO WHERE REV_SERIES_ID = @ID AND INTERNAL_REV_NO = @INTERNAL_REV_NO",
                            "@EXTERNAL_REV_NO", oStep["EXTERNAL_REV_NO"], "@ID", iSeriesId, "@INTERNAL_REV_NO", oStep["INTERNAL_REV_NO"]);
                }
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "llblCustomizeRevisionSeriesSettings_LinkClicked", this.Name, "WorkOrder"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // The x-ref box's changes are handled by chkXrefEnabled_CheckedChanged; the option boxes are
        // read by UpdateOrder when the order is saved.
        private void chkXrefEnabled_CheckStateChanged(object sender, EventArgs e)
        {
        }

        private void chkCompTskOnWFComp_CheckStateChanged(object sender, EventArgs e)
        {
        }

        private void chkAllowDuplicateFileName_CheckedChanged(object sender, EventArgs e)
        {
        }
        #endregion General

        #region Personal folders
        /// <summary>
        /// Lists the personal folders the user has ticked for viewing on this project (the list of
        /// frmConfigurePersonalFlder); the chosen one is kept (iFolderID).
        /// </summary>
        private void FillPersonalFolder()
        {
            if (cmboPersonalFolder.SelectedValue != null)
                iFolderID = Convert.ToInt32(cmboPersonalFolder.SelectedValue);
            DataTable oDtFolders = null;
            using (frmConfigurePersonalFlder oFolders = new frmConfigurePersonalFlder(ref oTools, iOrder_ID, iFolderID))
            {
                oFolders.FillPersonalFolder();
                if (oFolders.oDsPeronalFolder.Tables.Count > 0)
                    oDtFolders = new DataView(oFolders.oDsPeronalFolder.Tables[0], "IS_VIEW = 1", "FOLDER_NAME", DataViewRowState.CurrentRows).ToTable();
            }
            cmboPersonalFolder.DisplayMember = "FOLDER_NAME";
            cmboPersonalFolder.ValueMember = "FOLDER_ID";
            cmboPersonalFolder.DataSource = oDtFolders;
            if (oDtFolders != null && oDtFolders.Select("FOLDER_ID = " + iFolderID).Length > 0)
                cmboPersonalFolder.SelectedValue = iFolderID;
            iFolderID = cmboPersonalFolder.SelectedValue == null ? 0 : Convert.ToInt32(cmboPersonalFolder.SelectedValue);
        }

        /// <summary>Ticks the personal folders shown on this project, then lists them again.</summary>
        private void lnkConfigurePersonalFolder_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (!IsOrderSaved())
                    return;
                using (frmConfigurePersonalFlder oConfigure = new frmConfigurePersonalFlder(ref oTools, iOrder_ID, iFolderID))
                {
                    oConfigure.StartPosition = FormStartPosition.CenterParent;
                    oConfigure.ShowDialog(this);
                }
                FillPersonalFolder();
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "lnkConfigurePersonalFolder_LinkClicked", this.Name, "WorkOrder"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows the project's documents or tasks put in the chosen folder (PERSONAL_FOLDER_OBJECTS),
        /// each with its custom property values in the column of their FIELD_NAME.
        /// </summary>
        private void btnView_Click(object sender, EventArgs e)
        {
            string sErr = string.Empty;
            try
            {
                DataRowView oFolder = cmboPersonalFolder.SelectedItem as DataRowView;
                if (oFolder == null || !IsOrderSaved())
                    return;
                iFolderID = Convert.ToInt32(oFolder["FOLDER_ID"]);
                int iFolderType = Convert.ToInt32(oFolder["FOLDER_TYPE"]);
                DataTable oDtItems = LibData.Query(oTools, iFolderType == 1
                    ? "SELECT WD.TASK_ID AS ITEM_ID, WD.TASK_NAME AS ITEM_NO, WD.TASK_NAME, WD.GENO_KEY, 0 AS TASK_REVNO FROM PERSONAL_FOLDER_OBJECTS PO INNER JOIN WBS_DETAILS WD ON WD.TASK_ID = PO.OBJECT_ID"
                        + " INNER JOIN WBS_HEADER WH ON WH.WBS_ID = WD.WBS_ID WHERE PO.FOLDER_ID = @FOLDER_ID AND WH.ORDER_ID = @ORDER_ID ORDER BY WD.TASK_NAME"
                    : "SELECT DI.IDOC_ID AS ITEM_ID, DI.DOC_NO AS ITEM_NO, DI.DOC_TITLE AS TASK_NAME, DI.GENO_KEY, DI.INT_REV_NO FROM PERSONAL_FOLDER_OBJECTS PO INNER JOIN DOC_INFO DI ON DI.IDOC_ID = PO.OBJECT_ID"
                        + " INNER JOIN ORDER_DOCUMENTS OD ON OD.IDOC_ID = DI.IDOC_ID WHERE PO.FOLDER_ID = @FOLDER_ID AND OD.ORDER_ID = @ORDER_ID ORDER BY DI.DOC_NO",
                    "@FOLDER_ID", iFolderID, "@ORDER_ID", iOrder_ID);
                foreach (string sField in Column(LibData.Query(oTools, "SELECT DISTINCT FIELD_NAME FROM CUSTOM_OBJECT_TYPE_CHAR_LINK WHERE OBJECT_TYPE = @TYPE", "@TYPE", iFolderType), "FIELD_NAME"))
                    oDtItems.Columns.Add(sField);
                CustomProperties.Custom oCustom = new CustomProperties.Custom(ref oTools);
                foreach (DataRow oItem in oDtItems.Rows)
                {
                    DataSet oDsValues = null;
                    if (oCustom.ShowCustomCharValues(LibData.ToInt(oItem["GENO_KEY"]), Convert.ToInt32(oItem["ITEM_ID"]), iFolderType, 0, ref oDsValues, 0, 1, false, ref sErr, true, false) == -1)
                        throw new Exception(sErr);
                    foreach (DataRow oValue in oDsValues == null ? new DataRow[0] : oDsValues.Tables[0].Select())
                        if (oDtItems.Columns.Contains(oValue["FIELD_NAME"].ToString()))
                            oItem[oValue["FIELD_NAME"].ToString()] = oValue["CHAR_VALUE"];
                }
                oDtItems.AcceptChanges();
                DataSet oDsItems = new DataSet();
                oDsItems.Tables.Add(oDtItems);
                using (frmPersonalFolderView oView = new frmPersonalFolderView(ref oTools, iFolderType, oDsItems))
                {
                    oView.Text = oFolder["FOLDER_NAME"].ToString();
                    oView.StartPosition = FormStartPosition.CenterParent;
                    oView.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "btnView_Click", this.Name, "WorkOrder"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void lblPersonalFolder_Click(object sender, EventArgs e)
        {
        }
        #endregion Personal folders

        #region Wrench drive
        private void btnBrowseRootPath_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog oDlg = new FolderBrowserDialog { SelectedPath = txtRootPath.Text })
            {
                if (oDlg.ShowDialog(this) == DialogResult.OK)
                    ConfigureRootPath(oDlg.SelectedPath);
            }
        }

        /// <summary>Makes the path in the box the root path; with none typed, the user browses for one.</summary>
        private void btnConfigurePath_Click(object sender, EventArgs e)
        {
            if (txtRootPath.Text.Trim().Length == 0)
                btnBrowseRootPath_Click(sender, e);
            else
                ConfigureRootPath(txtRootPath.Text.Trim());
        }

        /// <summary>
        /// Makes sPath (created when missing) the root folder of the project's drive
        /// (CONFIG_WRENCH_DRIVE), while the project is open for editing and no document is filed
        /// under the old root (EnableWrenchDriveRootPath).
        /// </summary>
        private void ConfigureRootPath(string sPath)
        {
            try
            {
                if (!IsOrderSaved())
                    return;
                if (!btnSave.Enabled || bDocAddedintoWrenchDrive)
                {
                    MessageBox.Show(oTools.GetMessage("The root path can be changed only while the project is open for editing and no document is filed under it.", 2300073, true),
                        oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                Directory.CreateDirectory(sPath);
                LibData.Execute(oTools, "DELETE FROM CONFIG_WRENCH_DRIVE WHERE ORDER_ID = @ORDER_ID", "@ORDER_ID", iOrder_ID);
                LibData.Execute(oTools, "INSERT INTO CONFIG_WRENCH_DRIVE (ORDER_ID, ROOT_PATH) VALUES (@ORDER_ID, @ROOT_PATH)", "@ORDER_ID", iOrder_ID, "@ROOT_PATH", sPath);
                txtRootPath.Text = sPath;
                iVisitedWrenchDrive = 1;
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "ConfigureRootPath", this.Name, "WorkOrder"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion Wrench drive

        #region Custom properties
        /// <summary>
        /// Custom properties tab, first visit: the properties of the project's genealogy level
        /// (object type 5) with the order's values, in the panel docked in panelCust. UpdateOrder
        /// saves them (ORDER_CUSTOM_PROPERTY).
        /// </summary>
        private void FillCustomProperties()
        {
            string sErr = string.Empty;
            DataSet oDsValues = null;
            try
            {
                CustomProperties.Custom oCustom = new CustomProperties.Custom(ref oTools);
                oCustom.iOrderID = iSharedOrderId;
                int iRet = oCustom.ShowCustomCharValues(iPrjGenKey, iSharedOrderId, (int)Shared.NucleusEnumerators.ObjectType.ProjectEdit, 0, ref oDsValues, 1, 1, false, ref sErr, false, false);
                if (iRet == -1)
                    throw new Exception(sErr);
                if (iRet == 0)
                    return;
                // UpdateOrder reads the level the properties belong to from the rows.
                oDsValues.Tables[0].Columns.Add("OBJ_TYPE_ID", typeof(int));
                foreach (DataRow oRow in oDsValues.Tables[0].Rows)
                    oRow["OBJ_TYPE_ID"] = iPrjGenKey;
                oDsValues.AcceptChanges();
                oFrmCustom = new frmCustom(this, oDsValues);
                panelCust.Controls.Add(oFrmCustom);
                oFrmCustom.Show();
                iVisitedCustomPropertiesTab = 1;
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "FillCustomProperties", this.Name, "WorkOrder"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The order's custom-property panel: its properties (oDsCharacters.Tables[0]) with their
        /// values, typed in the grid, or for a list property ticked in its list of values
        /// (double-click), while the order is open for editing.
        /// </summary>
        private class frmCustom : Form
        {
            public DataSet oDsCharacters;

            private frmOrder oOrder;
            private int iOrderId;
            private DataGridView dgvValues = new DataGridView();

            public frmCustom(frmOrder oOwner, DataSet oDsValues)
            {
                oOrder = oOwner;
                iOrderId = oOwner.iSharedOrderId;
                oDsCharacters = oDsValues;
                TopLevel = false;
                FormBorderStyle = FormBorderStyle.None;
                Dock = DockStyle.Fill;
                dgvValues.Dock = DockStyle.Fill;
                dgvValues.AllowUserToAddRows = false;
                dgvValues.AllowUserToDeleteRows = false;
                dgvValues.RowHeadersVisible = false;
                dgvValues.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                dgvValues.DataBindingComplete += delegate
                {
                    foreach (DataGridViewColumn oCol in dgvValues.Columns)
                    {
                        oCol.Visible = oCol.DataPropertyName == "CHAR_NAME" || oCol.DataPropertyName == "CHAR_VALUE";
                        oCol.HeaderText = oCol.DataPropertyName == "CHAR_NAME" ? "Property" : "Value";
                    }
                };
                dgvValues.CellBeginEdit += (sender, e) => e.Cancel = !oOrder.btnSave.Enabled || dgvValues.Columns[e.ColumnIndex].DataPropertyName != "CHAR_VALUE" || IsList(Row(e.RowIndex));
                dgvValues.CellDoubleClick += (sender, e) =>
                {
                    if (e.RowIndex >= 0 && oOrder.btnSave.Enabled && IsList(Row(e.RowIndex)))
                        PickValues(Row(e.RowIndex));
                };
                dgvValues.DataSource = oDsCharacters.Tables[0];
                Controls.Add(dgvValues);
            }

            /// <summary>
            /// Commits the value being typed, so that oDsCharacters holds what the grid shows; once the
            /// window holds another order (a new one), the panel has nothing to hand on.
            /// </summary>
            public void RefreshDataSet()
            {
                dgvValues.EndEdit();
                if (oDsCharacters != null)
                    BindingContext[oDsCharacters.Tables[0]].EndCurrentEdit();
                if (oOrder.iSharedOrderId != iOrderId)
                    oDsCharacters = null;
            }

            private DataRow Row(int iRow)
            {
                return ((DataRowView)dgvValues.Rows[iRow].DataBoundItem).Row;
            }

            private static bool IsList(DataRow oRow)
            {
                return LibData.ToInt(oRow["LOV_TYPE"]) == 1;
            }

            /// <summary>The values ticked in the property's list of values, their displays comma-separated, become its value.</summary>
            private void PickValues(DataRow oRow)
            {
                Shared.Tools oTools = oOrder.oTools;
                using (CustomProperties.frmSearchLOV oLov = new CustomProperties.frmSearchLOV(ref oTools, LibData.ToInt(oRow["CLASS_ID"]), LibData.ToInt(oRow["CHAR_ID"]),
                    (int)Shared.NucleusEnumerators.ObjectType.ProjectEdit, oOrder.iSharedOrderId, 0, null, false))
                {
                    oLov.sLOVvalues = oRow["CHAR_VALUE"].ToString();
                    if (oLov.ShowDialog(oOrder) == DialogResult.OK)
                        oRow["CHAR_VALUE"] = string.Join(",", Column(oLov.coDs.Tables[0], "LOV_DISPLAY"));
                }
            }
        }
        #endregion Custom properties
    }
}
