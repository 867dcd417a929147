// Systems, areas and area import, project types and templates (tabs Systems, Area, Project types, Template).
using System;
using System.Data;
using System.Windows.Forms;

namespace WorkOrder
{
    public partial class frmOrder : System.Windows.Forms.Form
    {
        private void SaveAreaTreeState()
        {
        }

        private void LoadAreaTreeState()
        {
        }

        private void UpdateAreaSlNo(DataSet oDsArea)
        {
        }

        private void AddOrRemoveOrderType(int iOrdItemId, int iMenuProcessId)
        {
        }

        private void oPart_eventOnAdd(object sender, EventArgs e)
        {
            string sErr = string.Empty;
            FillSystems(ref sErr);
        }

        private void btnStructureDetails_Click(object sender, EventArgs e)
        {
        }

        private void grdSystem_Click(object sender, EventArgs e)
        {
        }

        private void grdSystem_DoubleClick(object sender, EventArgs e)
        {
            btnStructureDetails_Click(sender, e);
        }

        private void grdSystem_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void btnAreaDown_Click(object sender, EventArgs e)
        {
        }

        private void btnAreaUp_Click(object sender, EventArgs e)
        {
        }

        private void btnImportArea_Click(object sender, EventArgs e)
        {
        }

        private void cmnuArea_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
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

        private void btnAddPtype_Click(object sender, EventArgs e)
        {
        }

        private void btnAdvanced_Click_1(object sender, EventArgs e)
        {
        }

        private void gvProjectType_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
        }

        private void gvProjectType_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
        }

        private void gvProjectType_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
        }

        private void rTemplate_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
        }

        private void rpiPtype_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
        }

        private void btnAssignTemplate_Click(object sender, EventArgs e)
        {
            btnAddTemplate_Click(sender, e);
            FillTemplates();
        }

        private void btnRemoveTemplate_Click(object sender, EventArgs e)
        {
        }

        private void btnTempProperty_Click(object sender, EventArgs e)
        {
        }

        private void xtlTemplates_AfterFocusNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
        }

        private void xtlTemplates_Click(object sender, EventArgs e)
        {
        }

        private void xtlTemplates_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
        }

        private void xtlTemplates_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            btnTempProperty_Click(sender, EventArgs.Empty);
        }

        private void xtlTemplates_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void xtlTemplates_SelectionChanged(object sender, EventArgs e)
        {
        }
    }
}
