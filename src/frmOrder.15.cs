// Transmittal types, boards and life-cycle statuses (tabs Transmittal, Boards, LCS).
using System;
using System.Data;
using System.Windows.Forms;

namespace WorkOrder
{
    public partial class frmOrder : System.Windows.Forms.Form
    {
        private void FillTransmittalTypes()
        {
        }

        private void FillBoards()
        {
        }

        private void FillLCS()
        {
        }

        private void oBoard_eventOnAdd(object sender, EventArgs e)
        {
            FillBoards();
        }

        private void btnAddTransmittal_Click(object sender, EventArgs e)
        {
        }

        private void btnRemoveTransmittal_Click(object sender, EventArgs e)
        {
        }

        private void btnTemplate_Click(object sender, EventArgs e)
        {
        }

        private void btnTransDetails_Click(object sender, EventArgs e)
        {
        }

        private void btnTransView_Click(object sender, EventArgs e)
        {
        }

        private void btnUserGroups_Click(object sender, EventArgs e)
        {
        }

        private void grdTypeMaster_Click(object sender, EventArgs e)
        {
        }

        private void grdTypeMaster_DoubleClick(object sender, EventArgs e)
        {
            btnTransDetails_Click(sender, e);
        }

        private void grdTypeMaster_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void btnAddBoard_Click(object sender, EventArgs e)
        {
        }

        private void btnBoardDetails_Click(object sender, EventArgs e)
        {
            ShowBoardDetails();
        }

        private void btnDefaultBRD_Click(object sender, EventArgs e)
        {
        }

        private void btnRemoveBoard_Click(object sender, EventArgs e)
        {
        }

        private void grdBoard_Click(object sender, EventArgs e)
        {
        }

        private void grdBoard_DoubleClick(object sender, EventArgs e)
        {
            ShowBoardDetails();
        }

        private void grdBoard_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        private void grdBoard_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void btnLcsAdd_Click(object sender, EventArgs e)
        {
        }

        private void btnLcsEdit_Click(object sender, EventArgs e)
        {
        }

        private void btnLcsRemove_Click(object sender, EventArgs e)
        {
        }

        private void btnUserGroupsLCS_Click(object sender, EventArgs e)
        {
        }

        private void grdLCS_Click(object sender, EventArgs e)
        {
        }

        private void grdLCS_MouseClick(object sender, MouseEventArgs e)
        {
        }
    }
}
