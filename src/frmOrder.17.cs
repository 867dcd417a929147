// Planning template (rule sets and rules), approval and internal status codes (tabs Planning template, Approval status codes, Internal status codes).
using System;
using System.Data;
using System.Windows.Forms;

namespace WorkOrder
{
    public partial class frmOrder : System.Windows.Forms.Form
    {
        private void FillRuleSets()
        {
        }

        private void FillApprovalCodeMap(ref string sErr)
        {
        }

        private void ISCopen()
        {
        }

        private void btnAddRuleSet_Click(object sender, EventArgs e)
        {
        }

        private void btnAddRule_Click(object sender, EventArgs e)
        {
        }

        private void btnBulkCreate_Click(object sender, EventArgs e)
        {
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
        }

        private void btnImport_MouseHover(object sender, EventArgs e)
        {
        }

        private void btnRefreshWBS_Click(object sender, EventArgs e)
        {
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            RefreshPlanningTemplate();
        }

        private void btnRuleProperty_Click(object sender, EventArgs e)
        {
        }

        private void btnRuleRemove_Click(object sender, EventArgs e)
        {
        }

        private void btnScheduling_Click(object sender, EventArgs e)
        {
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
        }

        private void cmdCancelRefresh_Click(object sender, EventArgs e)
        {
        }

        private void gbRefreshWBS_Enter(object sender, EventArgs e)
        {
        }

        private void grdRuleOfCredit_Click(object sender, EventArgs e)
        {
        }

        private void grdRuleOfCredit_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        private void grdRuleOfCredit_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void gvRuleSet_CustomSummaryCalculate_1(object sender, DevExpress.Data.CustomSummaryEventArgs e)
        {
        }

        private void gvRuleSet_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
        }

        private void gvRuleSet_InvalidRowException(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
        {
        }

        private void gvRuleSet_InvalidValueException(object sender, DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e)
        {
        }

        private void gvRuleSet_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
        }

        private void label14_Click(object sender, EventArgs e)
        {
        }

        private void label2_Click(object sender, EventArgs e)
        {
        }

        private void repositoryItemDateEdit1_EditValueChanged(object sender, EventArgs e)
        {
        }

        private void repositoryItemDateEdit1_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void repositoryItemDateEdit1_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private void repositoryItemSpinEdit1_EditValueChanged(object sender, EventArgs e)
        {
        }

        private void splitContainer6_Panel1_Paint(object sender, PaintEventArgs e)
        {
        }

        private void splitContainer6_Panel2_Paint(object sender, PaintEventArgs e)
        {
        }

        private void splitContainer6_SplitterMoved(object sender, SplitterEventArgs e)
        {
        }

        private void tlpPlanningProperties_Paint(object sender, PaintEventArgs e)
        {
        }

        private void btnResetApprCode_Click(object sender, EventArgs e)
        {
        }

        private void btnResetApprCode_MouseEnter(object sender, EventArgs e)
        {
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
        }

        private void btnUpdate_MouseEnter(object sender, EventArgs e)
        {
        }

        private void btnISCEdit_Click_1(object sender, EventArgs e)
        {
        }

        private void btnISCEdit_MouseEnter_1(object sender, EventArgs e)
        {
        }

        private void btnISCRestore_Click_1(object sender, EventArgs e)
        {
        }

        private void btnISCRestore_MouseEnter_1(object sender, EventArgs e)
        {
        }
    }
}
