// Documents, correspondence, references and line items (tabs Documents, Correspondence, Reference, Line items).
using System;
using System.Data;
using System.Windows.Forms;

namespace WorkOrder
{
    public partial class frmOrder : System.Windows.Forms.Form
    {
        private void FillDocDetails(ref string sErr)
        {
        }

        private void ShowDocumentDetails()
        {
        }

        private void ShowCheckOut()
        {
        }

        private void ShowCheckIn()
        {
        }

        private void AssignWorkflow()
        {
        }

        private void FillCorrespondenceDetails(ref string sErr)
        {
        }

        private void FillReferenceDetails(ref string sErr)
        {
        }

        private void ShowAvailableOrders()
        {
        }

        private void FillLineItems()
        {
        }

        private void cmnuOrder2_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void cmnuOrder3_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void gdcDoc_DoubleClick(object sender, EventArgs e)
        {
            cmnuView2_Click(sender, e);
        }

        private void gdcDoc_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void addMultipleDocumentsToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void addReferedDocumentsToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void addSingleDocumentToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void cmnuReplace_Click(object sender, EventArgs e)
        {
        }

        private void tsmIUpdateDocDet_Click(object sender, EventArgs e)
        {
        }

        private void tsmOpenWith_Click(object sender, EventArgs e)
        {
        }

        private void tsmViewComments_Click(object sender, EventArgs e)
        {
        }

        private void mnuAdd_Click(object sender, EventArgs e)
        {
            cmnuAdd2_Click(sender, e);
        }

        private void mnuCheckIn_Click(object sender, EventArgs e)
        {
            cmnucheckIn2_Click(sender, e);
        }

        private void mnuCheckOut_Click(object sender, EventArgs e)
        {
            cmnuCheckOut2_Click(sender, e);
        }

        private void mnuShowDetails_Click(object sender, EventArgs e)
        {
            cmnuShowDetails2_Click(sender, e);
        }

        private void mnuWorkflow_Click(object sender, EventArgs e)
        {
            cmnuShowWorkflow2_Click(sender, e);
        }

        private void btnConfigMail_Click(object sender, EventArgs e)
        {
        }

        private void btnFetchMails_Click(object sender, EventArgs e)
        {
        }

        private void gcCorrespondence_DockChanged(object sender, EventArgs e)
        {
        }

        private void gcCorrespondence_DoubleClick(object sender, EventArgs e)
        {
            showViewCorrespndance();
        }

        private void gcCorrespondence_DragDrop(object sender, DragEventArgs e)
        {
        }

        private void gcCorrespondence_DragEnter(object sender, DragEventArgs e)
        {
        }

        private void gcCorrespondence_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void lblDropBox_DragDrop(object sender, DragEventArgs e)
        {
        }

        private void lblDropBox_DragEnter(object sender, DragEventArgs e)
        {
        }

        private void exisitingFromWrenchToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void multipleCorrespondenceToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void referExistingCorrespondenceToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void singleCorrespondanceToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void tsmAdd3_Click(object sender, EventArgs e)
        {
        }

        private void tsmAddchildCorr_Click(object sender, EventArgs e)
        {
        }

        private void tsmAssignWF_Click(object sender, EventArgs e)
        {
        }

        private void tsmCheckIn3_Click(object sender, EventArgs e)
        {
        }

        private void tsmCheckOut3_Click(object sender, EventArgs e)
        {
        }

        private void tsmCopy3_Click(object sender, EventArgs e)
        {
            string sDocIds = string.Empty;
            DevExpress.XtraGrid.Views.Grid.GridView gvItems = gcCorrespondence.DefaultView as DevExpress.XtraGrid.Views.Grid.GridView;
            foreach (int iRowHandle in gvItems.GetSelectedRows())
                sDocIds += (sDocIds.Length > 0 ? "," : string.Empty) + gvItems.GetDataRow(iRowHandle)["IDOC_ID"].ToString();
            ShowCopyCorrespondance(sDocIds);
        }

        private void tsmDetach3_Click(object sender, EventArgs e)
        {
            ShowRemoveCorrespondence();
        }

        private void tsmEditGroupHeader_Click(object sender, EventArgs e)
        {
        }

        private void tsmSetNotification_Click(object sender, EventArgs e)
        {
        }

        private void tsmShow3_Click(object sender, EventArgs e)
        {
        }

        private void tsmShowWF_Click(object sender, EventArgs e)
        {
            ShowWorkflowCorrepondance();
        }

        private void tsmUpdate_Click(object sender, EventArgs e)
        {
        }

        private void tsmView3_Click(object sender, EventArgs e)
        {
            showViewCorrespndance();
        }

        private void btnAddlineitems_Click(object sender, EventArgs e)
        {
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            string sErr = string.Empty;
            if (DeleteReference(ref sErr) != 1 && sErr.Length > 0)
                MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void btnGotoNew_Click(object sender, EventArgs e)
        {
        }

        private void btnGoto_Click(object sender, EventArgs e)
        {
        }

        private void xtlRO_AfterFocusNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
        }

        private void xtlRO_Click(object sender, EventArgs e)
        {
        }

        private void xtlRO_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
        }

        private void xtlRO_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void xtlRO_SelectionChanged(object sender, EventArgs e)
        {
        }

        private void xtlRefO_AfterFocusNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
        }

        private void xtlRefO_Click(object sender, EventArgs e)
        {
        }

        private void xtlRefO_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void xtlRefO_SelectionChanged(object sender, EventArgs e)
        {
        }

        private void btnProperties_Click(object sender, EventArgs e)
        {
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
        }

        private void cmnuAccept_Click(object sender, EventArgs e)
        {
        }

        private void cmnuLineItems_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void cmnuexistingDocument_Click(object sender, EventArgs e)
        {
        }

        private void cmnuiacceptAll_Click(object sender, EventArgs e)
        {
        }

        private void cmnuiadd_Click(object sender, EventArgs e)
        {
        }

        private void cmnuimultipleDocuments_Click(object sender, EventArgs e)
        {
        }

        private void cmnuiproperties_Click(object sender, EventArgs e)
        {
        }

        private void cmnuiregret_Click(object sender, EventArgs e)
        {
        }

        private void cmnuiremove_Click(object sender, EventArgs e)
        {
        }

        private void cmnuisingleDocument_Click(object sender, EventArgs e)
        {
        }

        private void grdLineItems_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        private void grdLineItems_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void ntnAdd_Click(object sender, EventArgs e)
        {
        }

        private void tsmiopen_Click(object sender, EventArgs e)
        {
        }
    }
}
