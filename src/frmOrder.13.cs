// Project team, view resources and external resources (tabs Project team, Project view resources, External resources).
using System;
using System.Data;
using System.Windows.Forms;

namespace WorkOrder
{
    public partial class frmOrder : System.Windows.Forms.Form
    {
        private int FillProjectTeam(ref string sErr)
        {
            return 0;
        }

        private void FillExternalResources()
        {
        }

        private void btnAddPosition_Click(object sender, EventArgs e)
        {
        }

        private void btnAddUsers_Click(object sender, EventArgs e)
        {
        }

        private void btnApprover_Click(object sender, EventArgs e)
        {
        }

        private void btnDiscpl_Click(object sender, EventArgs e)
        {
        }

        private void btnRefreshWF_Click(object sender, EventArgs e)
        {
        }

        private void btnRemovePrjTeam_Click(object sender, EventArgs e)
        {
        }

        private void btnResPool_Click(object sender, EventArgs e)
        {
        }

        private void btnRmovePosition_Click(object sender, EventArgs e)
        {
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }

        private void chkProjectEdit_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void chkWBSEdit_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void grdPrjTeam_Click(object sender, EventArgs e)
        {
        }

        private void grdPrjTeam_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void gvPrjTeam_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
        }

        private void gvPrjTeam_Click(object sender, EventArgs e)
        {
        }

        private void gvPrjTeam_DoubleClick(object sender, EventArgs e)
        {
            button1_Click(sender, e);
        }

        private void gvPrjTeam_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
        }

        private void gvPrjTeam_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void gvPrjTeam_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private void gvPrjTeam_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
        }

        private void rdbProject_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void rdbWbs_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void rpiCalendar_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
        }

        private void btnAddExtResource_Click(object sender, EventArgs e)
        {
        }

        private void btnEditExtResource_Click(object sender, EventArgs e)
        {
        }

        private void btnRemoveExtResource_Click(object sender, EventArgs e)
        {
        }

        private void grdExternalResources_Click(object sender, EventArgs e)
        {
        }
    }
}
