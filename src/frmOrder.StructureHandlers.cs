// Systems, areas and area import, project types and templates (tabs Systems, Area, Project types, Template).
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using Nucleus_GateWay;
using WBizLogic;
using WMsg;
using static Shared.NucleusEnumerators;

namespace WorkOrder
{
    public partial class frmOrder : System.Windows.Forms.Form
    {
        /// <summary>The expanded areas and the focused one (ORD_AREA_ID), kept across a reload of xtlArea.</summary>
        private List<int> lstExpandedAreaIds = new List<int>();
        /// <summary>
        /// -1 means no node was focused when SaveAreaTreeState ran. LoadAreaTreeState focuses again
        /// the node whose ORD_AREA_ID equals this value, so the pair only restores focus when both
        /// run around the same reload.
        /// </summary>
        private int iFocusedAreaId = -1;

        #region Systems
        /// <summary>
        /// frmPartDetails raises this through eOnAddSucc, which btnStructureDetails_Click hooks up.
        /// The systems grid is filled again, and any message FillSystems puts in sErr is not shown.
        /// </summary>
        private void oPart_eventOnAdd(object sender, EventArgs e)
        {
            string sErr = string.Empty;
            FillSystems(ref sErr);
        }

        /// <summary>Opens the focused system line in frmPartDetails for editing.</summary>
        private void btnStructureDetails_Click(object sender, EventArgs e)
        {
            try
            {
                // GetDataRow gives null when the focused handle is not a data row, for instance
                // when the grid is empty, and the user is warned instead of the dialog opening.
                DataRow oDrSystem = gvSystem.GetDataRow(gvSystem.FocusedRowHandle);
                if (oDrSystem == null)
                {
                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_2681"), 2300169, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // The order id and the line's ORD_SYS_ID pick what the dialog edits. oDsSystem and
                // oTools go by reference, so the dialog works with the form's own set and tools.
                frmPartDetails oPart = new frmPartDetails(iSharedOrderId, Convert.ToInt32(oDrSystem["ORD_SYS_ID"].ToString()), ref oDsSystem, ref oTools);
                oPart.isSelectedPart = 1;
                // The handler is attached before ShowDialog, which blocks until the dialog closes,
                // so it is in place for any add the dialog reports.
                oPart.eOnAddSucc += new System.EventHandler(oPart_eventOnAdd);
                oPart.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Logging has its own empty catch, so a failing log cannot throw a second
                // exception out of the event handler.
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "btnStructureDetails_Click", this.Name, "WorkOrder"); }
                catch { }
            }
        }

        /// <summary>Remove and Details act on the focused line, so they are enabled only when there is one.</summary>
        private void grdSystem_Click(object sender, EventArgs e)
        {
            bool bLine = gvSystem.GetDataRow(gvSystem.FocusedRowHandle) != null;
            btnRemoveSystem.Enabled = bLine;
            btnStructureDetails.Enabled = bLine;
        }

        private void grdSystem_DoubleClick(object sender, EventArgs e)
        {
            btnStructureDetails_Click(sender, e);
        }

        /// <summary>
        /// A mouse click runs the same button check as Click.
        /// </summary>
        private void grdSystem_MouseClick(object sender, MouseEventArgs e)
        {
            grdSystem_Click(sender, e);
        }
        #endregion Systems

        #region Areas
        /// <summary>
        /// Call this before xtlArea is refilled and LoadAreaTreeState after it. The list is cleared
        /// first so that ids from an earlier save do not expand nodes again.
        /// </summary>
        private void SaveAreaTreeState()
        {
            lstExpandedAreaIds.Clear();
            // The id is kept rather than the node, so the focus can be found again among the nodes
            // the tree has after a reload.
            iFocusedAreaId = xtlArea.FocusedNode == null ? -1 : oTools.ConvertToInt(xtlArea.FocusedNode["ORD_AREA_ID"].ToString());
            SaveAreaTreeState(xtlArea.Nodes);
        }

        /// <summary>
        /// Walks the tree depth first. Children of a collapsed node are still visited, so an
        /// expanded area inside a collapsed parent is remembered too.
        /// </summary>
        private void SaveAreaTreeState(TreeListNodes oNodes)
        {
            foreach (TreeListNode oNode in oNodes)
            {
                if (oNode.Expanded)
                    lstExpandedAreaIds.Add(oTools.ConvertToInt(oNode["ORD_AREA_ID"].ToString()));
                SaveAreaTreeState(oNode.Nodes);
            }
        }

        /// <summary>
        /// Matching is by ORD_AREA_ID, so a stored id that no node has any more is simply skipped,
        /// and areas not in the list stay collapsed.
        /// </summary>
        private void LoadAreaTreeState()
        {
            LoadAreaTreeState(xtlArea.Nodes);
        }

        private void LoadAreaTreeState(TreeListNodes oNodes)
        {
            // The loop runs over a copied list of the nodes rather than over the live collection.
            foreach (TreeListNode oNode in oNodes.ToList())
            {
                int iAreaId = oTools.ConvertToInt(oNode["ORD_AREA_ID"].ToString());
                if (lstExpandedAreaIds.Contains(iAreaId))
                    oNode.Expanded = true;
                // If no node has the stored id, for instance -1, focus stays where the reload left
                // it.
                if (iAreaId == iFocusedAreaId)
                    xtlArea.FocusedNode = oNode;
                // Children are handled after their parent has been expanded, with the same two
                // checks at each level.
                LoadAreaTreeState(oNode.Nodes);
            }
        }

        /// <summary>Stores the areas' order (SL_NO) that the up and down buttons changed.</summary>
        private void UpdateAreaSlNo(DataSet oDsArea)
        {
            try
            {
                // Only rows in the Modified state are written, each with its own UPDATE that also
                // matches the order id. Added, deleted and unchanged rows are skipped.
                foreach (DataRow oDrArea in oDsArea.Tables[0].Rows)
                {
                    if (oDrArea.RowState == DataRowState.Modified)
                        LibData.Execute(oTools, "UPDATE ORDER_AREA SET SL_NO = @SL_NO WHERE ORD_AREA_ID = @ORD_AREA_ID AND ORDER_ID = @ORDER_ID",
                            "@SL_NO", oDrArea["SL_NO"], "@ORD_AREA_ID", oDrArea["ORD_AREA_ID"], "@ORDER_ID", iSharedOrderId);
                }
                // AcceptChanges makes every row Unchanged so the next call does not write them
                // again. If an UPDATE throws, this line and the flag reset are skipped: rows stay
                // Modified and bAreaOrderChanged stays true, so btnImportArea_Click stores them
                // again.
                oDsArea.AcceptChanges();
                bAreaOrderChanged = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "UpdateAreaSlNo", this.Name, "WorkOrder"); }
                catch { }
            }
        }

        private void btnAreaDown_Click(object sender, EventArgs e)
        {
            // 1 moves the focused area one place down among its siblings; btnAreaUp_Click passes
            // -1.
            MoveArea(1);
        }

        private void btnAreaUp_Click(object sender, EventArgs e)
        {
            MoveArea(-1);
        }

        /// <summary>
        /// Moves the focused area one place up (-1) or down (1) among the areas of its parent: the areas are
        /// numbered in the order shown and the two swap their numbers, which are then stored.
        /// </summary>
        private void MoveArea(int iStep)
        {
            try
            {
                TreeListNode oNode = xtlArea.FocusedNode;
                if (oNode == null)
                {
                    MessageBox.Show(MsgManager.GetMessage("M_16636"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Root areas have no parent node, so their siblings are the tree's top-level
                // nodes.
                TreeListNodes oSiblings = oNode.ParentNode == null ? xtlArea.Nodes : oNode.ParentNode.Nodes;
                // The move stops at the ends: the first sibling moved up gives -1 and the last
                // moved down gives Count, and both return without a change.
                int iIndex = oSiblings.IndexOf(oNode) + iStep;
                if (iIndex < 0 || iIndex >= oSiblings.Count)
                    return;
                DataTable oDtArea = oDsProjectArea.Tables[0];
                // Rows.Find looks rows up by the table's primary key, so oDsProjectArea's first
                // table must be keyed on ORD_AREA_ID. The other row is the sibling at the target
                // position.
                DataRow oDrArea = oDtArea.Rows.Find(oNode["ORD_AREA_ID"]);
                DataRow oDrOther = oDtArea.Rows.Find(oSiblings.ElementAt(iIndex)["ORD_AREA_ID"]);
                // Every row the default view shows, not only the siblings, is renumbered 1, 2, 3
                // in the order the view had before the sort below is set. The list is a snapshot,
                // so the sort does not change which row gets which number. Example: rows A, B, C
                // shown with SL_NO 5, 5, 9 get 1, 2, 3; moving C up past B then gives C 2 and B 3.
                List<DataRow> lstShown = oDtArea.DefaultView.Cast<DataRowView>().Select(o => o.Row).ToList();
                oDtArea.DefaultView.Sort = "SL_NO, ORD_AREA_ID";
                for (int i = 0; i < lstShown.Count; i++)
                    lstShown[i]["SL_NO"] = i + 1;
                // The two rows swap their new numbers through a temporary, since the first
                // assignment overwrites oDrArea's value.
                object oSlNo = oDrArea["SL_NO"];
                oDrArea["SL_NO"] = oDrOther["SL_NO"];
                oDrOther["SL_NO"] = oSlNo;
                // Focus is set back on the moved node, so pressing the button again moves the same
                // area.
                xtlArea.FocusedNode = oNode;
                bAreaOrderChanged = true;
                // The changed numbers are stored at once; UpdateAreaSlNo clears bAreaOrderChanged
                // again when it succeeds.
                UpdateAreaSlNo(oDsProjectArea);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "MoveArea", this.Name, "WorkOrder"); }
                catch { }
            }
        }

        /// <summary>Imports areas from another project or a workbook (frmImportArea), under the selected area if the user wants.</summary>
        private void btnImportArea_Click(object sender, EventArgs e)
        {
            string sErr = string.Empty;
            try
            {
                // A move whose numbers were not yet stored is written first, since the area tree
                // is refilled through FillProjectArea once the dialog closes.
                if (bAreaOrderChanged) UpdateAreaSlNo(oDsProjectArea);
                SaveAreaTreeState();
                frmImportArea oImport = new frmImportArea(ref oTools);
                oImport.ProjectId = iSharedOrderId;
                // Only the first selected area is passed as the place for the imported areas. With
                // no selection, IOrderAreaId is left as the dialog sets it.
                if (xtlArea.Selection.Count > 0)
                    oImport.IOrderAreaId = oTools.ConvertToInt(xtlArea.Selection[0]["ORD_AREA_ID"].ToString());
                oImport.StartPosition = FormStartPosition.CenterScreen;
                oImport.ShowDialog();
                // The tree is refilled whether or not the dialog imported anything. A result other
                // than 1 throws FillProjectArea's message, and the saved expansion is then not
                // restored.
                if (FillProjectArea(ref sErr) != 1) throw new Exception(sErr);
                LoadAreaTreeState();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "btnImportArea_Click", this.Name, "WorkOrder"); }
                catch { }
            }
        }

        /// <summary>A sub-area needs a selected parent.</summary>
        private void cmnuArea_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            cmnuSubArea.Enabled = xtlArea.Selection.Count > 0;
        }

        private void label1_Click(object sender, EventArgs e)
        {
        }

        private void xtlArea_AfterCollapse(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
        }

        private void xtlArea_AfterExpand(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
        }
        #endregion Areas

        #region Project types
        /// <summary>
        /// Removes an order type line (iMenuProcessId REMOVE_ORDER_TYPE): a stored line through the gateway, after
        /// which the lines are loaded again; a line not stored yet (iOrdItemId 0) is only hidden (STATUS D).
        /// </summary>
        private void AddOrRemoveOrderType(int iOrdItemId, int iMenuProcessId)
        {
            string sErr = string.Empty;
            DataSet oDsUpdate = null;
            DataRow oDrRow = null;
            try
            {
                // A line never stored has no ORD_ITEM_ID, so nothing goes to the gateway. The
                // focused grid row is marked D and stays in the table.
                if (iOrdItemId <= 0)
                {
                    oDrRow = gvProjectType.GetFocusedDataRow();
                    if (oDrRow != null) oDrRow["STATUS"] = "D";
                    return;
                }
                cProject oProject = new cProject(ref oTools);
                // The gateway hands back an empty change set for the Main edit, with the
                // INPUT_MAIN and REMOVE_ORDER_TYPE tables that are filled below. A Failure throws
                // its message.
                if (oProject.GetSchemaUpdateProject(ref oDsUpdate, new int[] { (int)Project_Edit.Main }, ref sErr) == ReturnCode_Nucleus.Failure)
                    throw new Exception(sErr);
                // INPUT_MAIN names the order and the process, and REMOVE_ORDER_TYPE names the
                // line; both carry the same process id.
                oDrRow = oDsUpdate.Tables["INPUT_MAIN"].NewRow();
                oDrRow["PROCESS_ID"] = iMenuProcessId;
                oDrRow["ORDER_ID"] = iSharedOrderId;
                oDsUpdate.Tables["INPUT_MAIN"].Rows.Add(oDrRow);
                oDrRow = oDsUpdate.Tables["REMOVE_ORDER_TYPE"].NewRow();
                oDrRow["PROCESS_ID"] = iMenuProcessId;
                oDrRow["ORD_ITEM_ID"] = iOrdItemId;
                oDsUpdate.Tables["REMOVE_ORDER_TYPE"].Rows.Add(oDrRow);
                oDsUpdate.AcceptChanges();
                if (oProject.UpdateProject(ref oDsUpdate, ref sErr) == ReturnCode_Nucleus.Failure)
                    throw new Exception(sErr);
                // The lines are read again so the grid no longer shows the removed one; FillPtype
                // returns 1 on success.
                if (FillPtype(ref sErr) != 1) throw new Exception(sErr);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "AddOrRemoveOrderType", this.Name, "WorkOrder"); }
                catch { }
            }
        }

        /// <summary>Adds a blank line (STATUS N) for a new type; Save stores it once it has a type.</summary>
        private void btnAddPtype_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is added before the types have been loaded into oDsPtye.
                if (oDsPtye == null || oDsPtye.Tables.Count == 0) return;
                DataRow oDRow = oDsPtye.Tables[0].NewRow();
                // ROW_ID is one more than the number of rows in the table, which includes lines
                // only hidden with STATUS D. With 3 rows, the new line gets 4.
                oDRow["ROW_ID"] = oDsPtye.Tables[0].Rows.Count + 1;
                oDRow["STATUS"] = "N";
                oDsPtye.Tables[0].Rows.Add(oDRow);
                // Grid handles need not match table positions, so the new row's handle is found by
                // scanning the view and then focused. If the view does not show the row, focus
                // stays where it was.
                for (int iHandle = 0; iHandle < gvProjectType.RowCount; iHandle++)
                    if (gvProjectType.GetDataRow(iHandle) == oDRow)
                        gvProjectType.FocusedRowHandle = iHandle;
            }
            catch (Exception ex)
            {
                // Errors here are only logged; the user sees no message.
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "btnAddPtype_Click", this.Name, "WorkOrder"); }
                catch { }
            }
        }

        /// <summary>The document numbering template of each type line (frmDocNumGen); the lines are loaded again after its save.</summary>
        private void btnAdvanced_Click_1(object sender, EventArgs e)
        {
            try
            {
                frmDocNumGen oDocNumGen = new frmDocNumGen(iSharedOrderId, ref oTools);
                // The same PROJECT_ENQUIRY value that chooses rpiPtype_ButtonClick's caption is
                // passed to the dialog.
                oDocNumGen.iDocNumGenEnquiry = PROJECT_ENQUIRY;
                // Hooked before the blocking ShowDialog, so it is in place for a save the dialog
                // reports.
                oDocNumGen.eOnUpdSucc += new EventHandler(oDocNumGen_eOnUpdSucc);
                oDocNumGen.StartPosition = FormStartPosition.CenterScreen;
                oDocNumGen.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "btnAdvanced_Click_1", this.Name, "WorkOrder"); }
                catch { }
            }
        }

        private void oDocNumGen_eOnUpdSucc(object sender, EventArgs e)
        {
            // The reload's error text is ignored.
            string sErr = string.Empty;
            FillPtype(ref sErr);
        }

        private void gvProjectType_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
        }

        /// <summary>A stored line that was edited is marked A, so that Save sends it (UpdateOrder).</summary>
        private void gvProjectType_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            if (oDsPtye == null || oDsPtye.Tables.Count == 0) return;
            // Every row of the table is checked, not only the validated one. Only rows with an
            // empty STATUS become A, so new (N) and hidden (D) lines keep their mark.
            foreach (DataRow oDrType in oDsPtye.Tables[0].Rows)
                if (oDrType.RowState == DataRowState.Modified && oDrType["STATUS"].ToString() == string.Empty)
                    oDrType["STATUS"] = "A";
        }

        /// <summary>The line whose cell is about to change, if stored, is marked A.</summary>
        private void gvProjectType_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            DataRow oDrType = gvProjectType.GetFocusedDataRow();
            // No values are compared, so the row is marked even when the new value equals the old
            // one.
            if (oDrType != null && oDrType["STATUS"].ToString() == string.Empty)
                oDrType["STATUS"] = "A";
        }

        /// <summary>rTemplate is attached to no column; a line's numbering template is chosen in frmDocNumGen (btnAdvanced).</summary>
        private void rTemplate_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
        }

        /// <summary>Picks the type (ORDER_TYPE_MSTR) of the focused line.</summary>
        private void rpiPtype_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                DataRow oDrType = gvProjectType.GetFocusedDataRow();
                if (oDrType == null) return;
                // The caption depends on whether PROJECT_ENQUIRY is 0. Every type in
                // ORDER_TYPE_MSTR is offered, sorted by description.
                DataTable oDtPicked = frmPickList.Pick(PROJECT_ENQUIRY == 0 ? "Project Type" : "Enquiry Type",
                    LibData.Query(oTools, "SELECT ORDER_TYPE_ID, ORDER_TYPE_DESC FROM ORDER_TYPE_MSTR ORDER BY ORDER_TYPE_DESC"), false);
                // A cancelled or empty pick leaves the line as it was.
                if (oDtPicked == null || oDtPicked.Rows.Count == 0) return;
                // Only a stored, unmarked line becomes A; N and D lines keep their mark. The id
                // and description come from the first picked row.
                if (oDrType["STATUS"].ToString() == string.Empty) oDrType["STATUS"] = "A";
                oDrType["ORDER_TYPE_ID"] = oDtPicked.Rows[0]["ORDER_TYPE_ID"];
                oDrType["ORDER_TYPE_DESC"] = oDtPicked.Rows[0]["ORDER_TYPE_DESC"];
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "rpiPtype_ButtonClick", this.Name, "WorkOrder"); }
                catch { }
            }
        }
        #endregion Project types

        #region Templates
        /// <summary>Links the template picked in the template search to the order (ORDER_DOC_TEMPLATES).</summary>
        private void btnAssignTemplate_Click(object sender, EventArgs e)
        {
            try
            {
                // Templates are linked only to a stored order, so nothing happens before the order
                // has an id.
                if (iSharedOrderId <= 0) return;
                using (Search.frmSearchTemplate oSearchScreen = new Search.frmSearchTemplate())
                {
                    if (oSearchScreen.ShowDialog() != DialogResult.OK) return;
                    foreach (DataRow oDrTemplate in oSearchScreen.ChosenRows().Rows)
                    {
                        // A template already in oDsTemplates is skipped; Rows.Find needs
                        // TEMPLATE_ID as that table's key. When oDsTemplates is not loaded, every
                        // chosen template is inserted.
                        if (oDsTemplates != null && oDsTemplates.Tables.Count > 0 && oDsTemplates.Tables[0].Rows.Find(oDrTemplate["TEMPLATE_ID"]) != null)
                            continue;
                        LibData.Execute(oTools, "INSERT INTO ORDER_DOC_TEMPLATES (ORDER_ID, TEMPLATE_ID) VALUES (@ORDER_ID, @TEMPLATE_ID)",
                            "@ORDER_ID", iSharedOrderId, "@TEMPLATE_ID", oDrTemplate["TEMPLATE_ID"]);
                    }
                }
                // Reached only after the dialog closed with OK, so the list shows the new links.
                // If an INSERT throws, the earlier inserts stay and the list is not refilled.
                FillTemplates();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "btnAssignTemplate_Click", this.Name, "WorkOrder"); }
                catch { }
            }
        }

        private void btnRemoveTemplate_Click(object sender, EventArgs e)
        {
            string sErr = string.Empty;
            try
            {
                if (xtlTemplates.FocusedNode == null) return;
                // No is the default button, so pressing Enter does not remove the template.
                if (MessageBox.Show(this, "Do you want to remove the template " + xtlTemplates.FocusedNode["TEMPLATE_NAME"] + " from the project?", oTools.ApplicationName,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                    return;
                // RemoveTemplates must return 1; otherwise its message, or a fixed one when it
                // gave none, is shown through the catch.
                if (RemoveTemplates(oTools.ConvertToInt(xtlTemplates.FocusedNode["TEMPLATE_ID"].ToString()), ref sErr) != 1)
                    throw new Exception(sErr.Length > 0 ? sErr : "The template could not be removed.");
                FillTemplates();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "btnRemoveTemplate_Click", this.Name, "WorkOrder"); }
                catch { }
            }
        }

        /// <summary>Shows the focused template's details.</summary>
        private void btnTempProperty_Click(object sender, EventArgs e)
        {
            try
            {
                if (xtlTemplates.FocusedNode == null) return;
                // frmHelpGrid takes a DataSet, so the one-row query result is wrapped in a new
                // set.
                DataSet oDsTemplate = new DataSet();
                oDsTemplate.Tables.Add(LibData.Query(oTools, "SELECT TEMPLATE_ID, TEMPLATE_NAME FROM DOC_TEMPLATE_MSTR WHERE TEMPLATE_ID = @TEMPLATE_ID",
                    "@TEMPLATE_ID", xtlTemplates.FocusedNode["TEMPLATE_ID"]));
                using (Utilities.frmHelpGrid oGrid = new Utilities.frmHelpGrid(xtlTemplates.FocusedNode["TEMPLATE_NAME"].ToString(), oDsTemplate))
                    oGrid.ShowDialog(this);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "btnTempProperty_Click", this.Name, "WorkOrder"); }
                catch { }
            }
        }

        private void xtlTemplates_AfterFocusNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            // Focus, click and selection events all route to the MouseDown handler with a null
            // argument to refresh the two buttons.
            xtlTemplates_MouseDown(sender, null);
        }

        private void xtlTemplates_Click(object sender, EventArgs e)
        {
            xtlTemplates_MouseDown(sender, null);
        }

        private void xtlTemplates_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            xtlTemplates_MouseDown(sender, null);
        }

        private void xtlTemplates_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double-click on a template opens its details, as the Properties button does.
            btnTempProperty_Click(sender, EventArgs.Empty);
        }

        /// <summary>Properties and Remove act on the focused template (e is null when called from code).</summary>
        private void xtlTemplates_MouseDown(object sender, MouseEventArgs e)
        {
            btnTempProperty.Enabled = xtlTemplates.FocusedNode != null;
            btnRemoveTemplate.Enabled = xtlTemplates.FocusedNode != null;
        }

        private void xtlTemplates_SelectionChanged(object sender, EventArgs e)
        {
            xtlTemplates_MouseDown(sender, null);
        }
        #endregion Templates
    }
}
