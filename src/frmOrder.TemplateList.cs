/*
 * Lists and unlinks the document templates of a work order on the order form. FillTemplates loads
 * the TEMPLATES_SETTINGS project details for iSharedOrderId into the shared oDsTemplates dataset,
 * binds its first table to the xtlTemplates tree list keyed on TEMPLATE_ID, and sets
 * iVisitedTemplateTab. RemoveTemplates requests the REMOVE_DOC_TEMPLATES update schema, fills one
 * INPUT_MAIN row and at most one template row, and submits it through UpdateProject, reporting the
 * outcome only by its return value.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Shared;
using Nucleus_GateWay;
using Utilities;
using DevExpress.XtraTreeList;
using static Shared.NucleusEnumerators;
using static Shared.NucleusEnumerators.Project;

namespace WorkOrder
{
    public partial class frmOrder : System.Windows.Forms.Form
    {
        #region Methods
        private void FillTemplates()//For Document Management
        {
            string sError = string.Empty;
            try
            {
                /*
                 * PURPOSE: To Show list of tempaltes available for document generation
                 */
                if (iOrder_ID < 1 )
                    return;

                string msError = string.Empty;
                string sColumnName = string.Empty;

                System.Collections.Generic.List<ProjectProperties> olstProperties = new System.Collections.Generic.List<ProjectProperties>();
                cProject oProject = new cProject(ref oTools);
                olstProperties.Add(ProjectProperties.TEMPLATES_SETTINGS);

                if (iSharedOrderId > 0)
                {
                    // When iSharedOrderId is 0 or less nothing is fetched, and whatever
                    // oDsTemplates already holds is bound below.
                    if (oProject.GetProjectDetails(iSharedOrderId, oTools.LoginName, ref oDsTemplates, olstProperties, ref msError) != ReturnCode_Nucleus.Successfull)
                    {
                        throw new Exception(msError);
                    }
                }

                if (oDsTemplates != null)
                {
                    xtlTemplates.DataSource = oDsTemplates.Tables[0].DefaultView;
                    xtlTemplates.KeyFieldName = "TEMPLATE_ID";
                    // With TEMPLATE_ID as primary key, rows of the table can be looked up by
                    // template id through Rows.Find.
                    oDsTemplates.Tables[0].PrimaryKey = new DataColumn[] { oDsTemplates.Tables[0].Columns["TEMPLATE_ID"] };

                    if (xtlTemplates.Nodes.Count > 0)
                    {
                        xtlTemplates.FocusedNode = null;
                        // The mouse-down handler is called directly with null event arguments,
                        // right after focus is cleared.
                        xtlTemplates_MouseDown(this, null);
                    }
                    else
                    {
                        // With no template rows, the property and remove buttons are disabled.
                        btnTempProperty.Enabled = false;
                        btnRemoveTemplate.Enabled = false;
                    }
                    iVisitedTemplateTab = 1;
                }
            }
            catch (Exception exc)
            {
                // Errors, including a failed fetch, end as a warning box and are not rethrown.
                MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private int RemoveTemplates(int iTemplateID, ref string rsErr)
        {
            /*
             * PURPOSE: To Remove Document templates if link is exists in work order
             */

            int iReturn = -1;
            int[] a_iUpdate = null;
            string msg = string.Empty;
            DataSet oDs = new DataSet();
            DataRow dr = null;
            cProject oProject = new cProject(ref oTools);

            ReturnCode_Nucleus eReturnCode = ReturnCode_Nucleus.NotSet;

            try
            {
                a_iUpdate = new int[1];
                // The single requested update type decides which tables the returned schema
                // dataset holds, here INPUT_MAIN and REMOVE_DOC_TEMPLATES.
                a_iUpdate[0] = (int)ProjectUpdates.REMOVE_DOC_TEMPLATES;
                eReturnCode = oProject.GetSchemaUpdateProject(ref oDs, a_iUpdate, ref msg);
                // Only a Failure code stops the removal; any other code continues.
                if (eReturnCode == ReturnCode_Nucleus.Failure)
                {
                    throw new Exception(msg);
                }

                #region INPUT_MAIN table Filling
                dr = oDs.Tables["INPUT_MAIN"].NewRow();
                dr["PROCESS_ID"] = (int)ProjectProcessID.REMOVE_TEMPLATES_LINK;
                dr["ORDER_ID"] = iSharedOrderId;
                oDs.Tables["INPUT_MAIN"].Rows.Add(dr);
                // AcceptChanges marks the added row as Unchanged before the dataset is sent.
                oDs.AcceptChanges();
                #endregion INPUT_MAIN table Filling

                #region REMOVE_DOC_TEMPLATES table Filling
                // With a template id of 0 or less, no template row is added and only the
                // INPUT_MAIN row for the order is submitted.
                if (iTemplateID > 0)
                {
                    dr = oDs.Tables["REMOVE_DOC_TEMPLATES"].NewRow();
                    dr["PROCESS_ID"] = (int)ProjectProcessID.REMOVE_TEMPLATES_LINK;
                    dr["TEMPLATE_ID"] = iTemplateID;
                    oDs.Tables["REMOVE_DOC_TEMPLATES"].Rows.Add(dr);
                    oDs.AcceptChanges();
                }
                #endregion REMOVE_DOC_TEMPLATES table Filling

                eReturnCode = oProject.UpdateProject(ref oDs, ref msg);
                if (eReturnCode == ReturnCode_Nucleus.Failure)
                {
                    throw new Exception(msg);
                }

                // Any exception, including a Failure code turned into one, is swallowed, so the
                // method returns -1 instead.
                iReturn = (int)ReturnValues.INT_TRUE;
            }
            catch
            {
            }

            return iReturn;
        }
        #endregion Methods
    }
}
