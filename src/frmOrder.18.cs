// General tab settings, personal folders, the wrench drive and custom properties (tabs General, Wrench drive, Custom properties).
using System;
using System.Data;
using System.Windows.Forms;

namespace WorkOrder
{
    public partial class frmOrder : System.Windows.Forms.Form
    {
        private void FillPersonalFolder()
        {
        }

        private void FillCustomProperties()
        {
        }

        /// <summary>The order's custom-property editor that the Custom properties tab shows in panelCust.</summary>
        private class frmCustom : Form
        {
            public DataSet oDsCharacters;

            public void RefreshDataSet()
            {
            }
        }

        private void btnProjectCalendarBrowse_Click(object sender, EventArgs e)
        {
        }

        private void btnProjectCalendarDelete_Click(object sender, EventArgs e)
        {
        }

        private void btnRevClear_Click(object sender, EventArgs e)
        {
        }

        private void btnSelectRevSeries_Click(object sender, EventArgs e)
        {
        }

        private void btnView_Click(object sender, EventArgs e)
        {
        }

        private void chkAllowDuplicateFileName_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void chkCompTskOnWFComp_CheckStateChanged(object sender, EventArgs e)
        {
        }

        private void chkXrefEnabled_CheckStateChanged(object sender, EventArgs e)
        {
        }

        private void lblPersonalFolder_Click(object sender, EventArgs e)
        {
        }

        private void llblAssignServers_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

        private void llblCustomizeRevisionSeriesSettings_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

        private void lnkConfigurePersonalFolder_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

        private void lnkNumberingTemplate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

        private void nudAgeingDays_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void nudDecimalPercentage_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void nudDecimalPercentage_ValueChanged(object sender, EventArgs e)
        {
        }

        private void nudManHourRate_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void nudPercentageWork_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void nudPercentageWork_ValueChanged(object sender, EventArgs e)
        {
        }

        private void btnBrowseRootPath_Click(object sender, EventArgs e)
        {
        }

        private void btnConfigurePath_Click(object sender, EventArgs e)
        {
        }
    }
}
