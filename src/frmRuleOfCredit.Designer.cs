using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace WorkOrder
{
    partial class frmRuleOfCredit
    {
        #region Windows Form Designer generated code

        private void btnRemoveProperty_Click(object sender, EventArgs e)
        {
            DataSet oDSTempSelRows = new DataSet();
            int nIsCustom = -1;
            DevExpress.XtraGrid.Views.Grid.GridView oView = grdROC.FocusedView as DevExpress.XtraGrid.Views.Grid.GridView;
            try
            {
                if (oDsTempData != null && oDsTempData.Tables.Count > 0 && oDsTempData.Tables[0].Rows.Count > 0)
                {
                    string sROPName = string.Empty;
                    GetSelectedRows(ref oDSTempSelRows);

                    if ((oDSTempSelRows == null) || (oDSTempSelRows.Tables.Count == 0) || (oDSTempSelRows.Tables[0].Rows.Count == 0))
                    {
                        throw new Exception(WMsg.MsgManager.GetMessage("M_17534"));
                    }

                    if (oDSTempSelRows != null && oDSTempSelRows.Tables.Count > 0 && oDSTempSelRows.Tables[0].Rows.Count > 0)
                    {

                        DataRow[] drDocAttached = null;
                        //Remove the Doc Genealogy from selection itself
                        drDocAttached = oDSTempSelRows.Tables[0].Select("ATTRIBUTE_FIELD_NAME='DOCUMENT_ATTACHED'");
                        if (drDocAttached != null && drDocAttached.Length == 1)
                        {
                            DataRow[] drDocGenka = null;
                            drDocGenka = oDsTempData.Tables[0].Select("ATTRIBUTE_FIELD_NAME='DOC_GENO_KEY'");
                            if (drDocGenka != null && drDocGenka.Length == 1)
                            {
                                oDsTempData.Tables[0].Rows.Remove(drDocGenka[0]);
                            }
                        }

                        DataRow[] drWFStageMode = null;
                        drWFStageMode = oDSTempSelRows.Tables[0].Select("ATTRIBUTE_FIELD_NAME='WF_STAGE_MODE' OR ATTRIBUTE_FIELD_NAME='APPLY_ONLY_WHILE_ROUTING'");

                        if (drWFStageMode != null && drWFStageMode.Length == 1)
                        {
                            DataRow[] drWFModeStage = null;
                            drWFModeStage = oDsTempData.Tables[0].Select("ATTRIBUTE_FIELD_NAME='WF_STAGE_MODE' OR ATTRIBUTE_FIELD_NAME='APPLY_ONLY_WHILE_ROUTING'");

                            if (drWFModeStage != null && drWFModeStage.Length > 0)
                            {
                                DataRow[] drWFStgName = null;
                                drWFStgName = oDsTempData.Tables[0].Select("ATTRIBUTE_FIELD_NAME='STAGE_NAME'");
                                if (drWFStgName != null && drWFStgName.Length == 1)
                                {
                                    DataRow[] drWFStgName1 = null;
                                    drWFStgName1 = oDSTempSelRows.Tables[0].Select("ATTRIBUTE_FIELD_NAME='STAGE_NAME'");
                                    if (drWFStgName1 != null && drWFStgName1.Length == 0)
                                    {
                                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_17533"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        return;
                                    }
                                }
                            }
                        }

                        DataRow[] drWFStgNameFinal = null;
                        drWFStgNameFinal = oDSTempSelRows.Tables[0].Select("ATTRIBUTE_FIELD_NAME='STAGE_NAME'");
                        if (drWFStgNameFinal != null && drWFStgNameFinal.Length == 1)
                        {
                            drWFStgNameFinal = oDsTempData.Tables[0].Select("ATTRIBUTE_FIELD_NAME='STAGE_NAME'");
                            if (drWFStgNameFinal != null && drWFStgNameFinal.Length == 1)
                            {
                                oDsTempData.Tables[0].Rows.Remove(drWFStgNameFinal[0]);
                            }
                            DataRow[] drWFStageModeFinal = null;
                            drWFStageModeFinal = oDsTempData.Tables[0].Select("ATTRIBUTE_FIELD_NAME='WF_STAGE_MODE' OR ATTRIBUTE_FIELD_NAME='APPLY_ONLY_WHILE_ROUTING'");
                            if (drWFStageModeFinal != null && drWFStageModeFinal.Length > 0)
                            {
                                for (int kd = 0; kd < drWFStageModeFinal.Length; kd++)
                                {
                                    oDsTempData.Tables[0].Rows.Remove(drWFStageModeFinal[kd]);
                                }
                            }
                        }

                        DataRow[] drLinkMode = null;
                        drLinkMode = oDSTempSelRows.Tables[0].Select("ATTRIBUTE_FIELD_NAME='LINK_TYPE' OR ATTRIBUTE_FIELD_NAME='ASSOCIATION_TYPE'");
                        if (drLinkMode != null && drLinkMode.Length == 1)
                        {
                            MessageBox.Show(WMsg.MsgManager.GetMessage("M_17532"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        for (int index = 0; index < oDSTempSelRows.Tables[0].Rows.Count; index++)
                        {

                            int.TryParse(oDSTempSelRows.Tables[0].Rows[index]["IS_CUSTOM"].ToString(), out nIsCustom);
                            if (nIsCustom == 1)
                            {
                                DataRow[] drSetAtt = null;
                                drSetAtt = oDsTempData.Tables[0].Select("ATTRIBUTE_FIELD_NAME='" + oTools.CompileSQL(oDSTempSelRows.Tables[0].Rows[index]["ATTRIBUTE_FIELD_NAME"].ToString()) + "'" + "AND CLASS_ID = " + oDSTempSelRows.Tables[0].Rows[index]["CLASS_ID"] + "");
                                if (drSetAtt != null && drSetAtt.Length == 1)
                                {
                                    oDsTempData.Tables[0].Rows.Remove(drSetAtt[0]);
                                }
                            }

                            else if (nIsCustom == 0)
                            {
                                DataRow[] drSetAtt = null;
                                drSetAtt = oDsTempData.Tables[0].Select("ATTRIBUTE_FIELD_NAME='" + oTools.CompileSQL(oDSTempSelRows.Tables[0].Rows[index]["ATTRIBUTE_FIELD_NAME"].ToString()) + "'");
                                if (drSetAtt != null && drSetAtt.Length == 1)
                                {
                                    oDsTempData.Tables[0].Rows.Remove(drSetAtt[0]);
                                }

                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void gvROC_CustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            try
            {
                if (e.Column == gcValue)
                {
                    DataRow drRow = ((DevExpress.XtraGrid.Views.Grid.GridView)grdROC.MainView).GetDataRow(e.RowHandle);
                    string columnValue = drRow["ATTRIBUTE_FIELD_NAME"].ToString();
                    int nClassID = -1;
                    int.TryParse(drRow["CLASS_ID"].ToString(), out nClassID);
                    int nIsCustom = -1;
                    int.TryParse(drRow["IS_CUSTOM"].ToString(), out nIsCustom);

                    //set the editor for property associated with master
                    if (nIsCustom == 0)
                    {
                        switch (columnValue)
                        {
                            case "APP_STAT_CODE":
                                e.RepositoryItem = rpiButtonApprovalStatusCode;
                                break;
                            case "LINK_TYPE":
                                e.RepositoryItem = rpicomboAttachedTo;
                                break;
                            case "ASSOCIATION_TYPE":
                                e.RepositoryItem = rpiComboAttachmentType;
                                break;
                            case "DOC_GENO_KEY":
                                e.RepositoryItem = rpiButtonDocGenealogy;
                                break;
                            case "INTR_STAT_CODE":
                                e.RepositoryItem = rpiButtonInternalStatusCode;
                                break;
                            case "LCS_CODE":
                                e.RepositoryItem = rpiButtonLCS;
                                break;
                            case "USER_REV_NO_VALUE":
                                e.RepositoryItem = rpiTextRevNO;
                                break;
                            case "DOCUMENT_ATTACHED":
                                e.RepositoryItem = rpiComboDocumentAttached;
                                break;
                            case "STAGE_NAME":
                                e.RepositoryItem = rpiButtonStageName;
                                break;
                            case "WF_STAGE_MODE":
                                e.RepositoryItem = rpiComboStageMode;
                                break;
                            case "EXTENDED_STATUS":
                                e.RepositoryItem = rpiComboTenderStatus;
                                break;
                            case "WF_TEAM_ID":
                                e.RepositoryItem = rpiButtonWorkflowTeam;
                                break;
                            case "APPLY_ONLY_WHILE_ROUTING":
                                e.RepositoryItem = rpiCheck;
                                break;
                            default:
                                break;
                        }
                    }
                    else //set the editor for property associated with document class
                    {
                        int nAttributeType = 0;
                        int.TryParse(drRow["LOV_TYPE"].ToString(), out nAttributeType);
                        //If LOV_TYPE is one, irrespective of datatype, we need to set the repo item as Combo Box
                        if (nAttributeType == 1)
                        {
                            e.RepositoryItem = rpiComboAuto;
                        }
                        else
                        {
                            nAttributeType = 0;
                            int.TryParse(drRow["ATTRIBUTE_DATA_TYPE"].ToString(), out nAttributeType);
                            if (nAttributeType == 3) // nAttributeType = 3 -> Date
                            {
                                e.RepositoryItem = riDateEdit;
                            }
                            else if (nAttributeType == 0 || nAttributeType == 2)// nAttributeType = 0 -> Integer || nAttributeType = 2 -> Double
                            {
                                e.RepositoryItem = riNumberEdit;
                            }
                            else
                            {
                                e.RepositoryItem = riTextEdit;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void rpiButtonStageMode_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                SelectWFStage();
            }
            catch (Exception ex)
            {

            }
        }


        /// Sets the Automatic lov values in grid
        private void rpiComboAuto_Click(object sender, EventArgs e)
        {
            try
            {
                gvROC.PostEditor();
                gvROC.RefreshData();
                oDsTempData.AcceptChanges();
                if (grdROC.DataSource != null)
                {
                    grdROC.FocusedView.PostEditor();
                    oDsTempData.AcceptChanges();
                    DevExpress.XtraGrid.Views.Grid.GridView oView = grdROC.FocusedView as DevExpress.XtraGrid.Views.Grid.GridView;

                    DataRow drFocRow = oView.GetFocusedDataRow();
                    sPropertyFieldName = drFocRow["ATTRIBUTE_FIELD_NAME"].ToString();
                    ShowLovValues();

                    try
                    {
                        DataRow drrow = null;
                        DevExpress.XtraGrid.Views.Grid.GridView view = null;
                        view = grdROC.FocusedView as DevExpress.XtraGrid.Views.Grid.GridView;
                        drrow = view.GetDataRow(view.GetSelectedRows()[0]);
                        sPropertyFieldName = drrow["ATTRIBUTE_FIELD_NAME"].ToString();
                    }
                    catch
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// Disabling the combo auto drop down popup to have effective control 
        /// over the combo drop down(For Read only or editable functionality, since
        /// same combo is used in bot these scenarios
        private void rpiComboAuto_QueryPopUp(object sender, CancelEventArgs e)
        {
            e.Cancel = true;
        }

        //To cover multiple culture scenarios. 
        //If Current Calture is "en-GB" and date is typed as "15/11/2011", then after this event won't allow to do the same as per its behaviour.
        //Check if the date value is string and can be converted, convert to current date time format.
        private void riDateEdit_ParseEditValue(object sender, DevExpress.XtraEditors.Controls.ConvertEditValueEventArgs e)
        {
            try
            {
                DateTime parsedDate;
                if (e.Value != null && DateTime.TryParse(e.Value.ToString(), out parsedDate))
                {
                    e.Value = Convert.ToDateTime(e.Value.ToString(), DateTimeFormatInfo.CurrentInfo);
                }
            }
            catch
            { }
            finally { }
        }

        #endregion
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
