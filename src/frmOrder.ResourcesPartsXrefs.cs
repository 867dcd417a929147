/*
 * Manages the list of users who may view a work order, the order's cross-reference setting, and
 * several smaller grid, dialog and database actions on the order form. User list changes follow
 * one of two paths based on iSharedOrderId. For a saved order they are sent at once through
 * Nucleus_GateWay.cProject and the grid is reloaded by FillProjectViewResiurces; for an unsaved
 * order they live only in the oDsTempViewResources and oDsProjectViewResources data sets. Every
 * server update follows the same order: GetSchemaUpdateProject supplies an empty schema for a
 * process id, the code adds an INPUT_MAIN row and any detail rows, UpdateProject runs, and failure
 * or warning rows go through CreateErrorTable into ShowHelpWindow. oTools is the shared gateway
 * for SQL reads and writes, messages and error logging, and most handlers catch exceptions and
 * either log or drop them.
 */
using System;
using System.Data;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;
using System.Text;
using Shared;
using WMsg;
using DevExpress.Utils;
using System.Collections.Generic;
using DevExpress.XtraEditors.Controls;
using System.Linq;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using DevExpress.XtraGrid.Editors.Helpers;
namespace WorkOrder
{
    public partial class frmOrder : System.Windows.Forms.Form 
    {
        #region Project Users
        /// <summary>
        /// Lets the user pick users in the common search dialog and records them as view resources
        /// for the order. For a saved order, only logins not already in the list are sent to the
        /// server, and the list is then reloaded from the database. For an unsaved order, rows in
        /// the dialog result with ROW_STATUS 'A' are appended to oDsProjectViewResources. Failures
        /// end in the catch, which only logs them, so the user sees a message only for a search
        /// error or for update details in the help window.
        /// </summary>
        private void btnPVAdd_Click(object sender, System.EventArgs e)
        {
            try
            {
                int iReturn = -1;
                string sErrDescription = string.Empty;
                Search.CommomSearch oCommonSearch = new Search.CommomSearch(ref oTools);

                // The dialog gets a copy by reference, so the search itself does not change
                // oDsProjectViewResources; oDsExistingResources is a second snapshot of the list
                // as it stood before the dialog, and new logins are compared against it below.
                oDsTempViewResources = oDsProjectViewResources.Copy();
                DataSet oDsExistingResources = null;
                oDsExistingResources = new DataSet();
                oDsExistingResources = oDsProjectViewResources.Copy();
                // Any result other than Pass ends the handler; the warning is shown only when the
                // search returned a description, so a non-Pass result with no text returns
                // silently.
                iReturn = oCommonSearch.Get_SelectUsers(ref oDsTempViewResources, ref sErrDescription,false);
                if (iReturn != (int)NucleusEnumerators.ReturnCode_Nucleus.Pass)
                {
                    if (sErrDescription != string.Empty && sErrDescription.Length > 0)
                        System.Windows.Forms.MessageBox.Show(sErrDescription, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    return;
                }
                if (oDsTempViewResources != null && oDsTempViewResources.Tables.Count >= 0 && oDsTempViewResources.Tables[0].Rows.Count >= 0)
                {
                    // The grid is rebound to the dialog result before anything is saved, so for a
                    // saved order it shows the picked list even if the update below fails; the
                    // reload at the end rebinds it when no exception occurs.
                    gcPVResource.DataSource = oDsTempViewResources.Tables[0].DefaultView;
                    // An order id above zero means the order exists and changes go to the server
                    // now; zero or less keeps them in the form's data sets.
                    if (iSharedOrderId > 0)
                    {
                        #region Project
                        Nucleus_GateWay.cProject oProject = new Nucleus_GateWay.cProject(ref oTools);
                        int[] aProcessId = new int[1];
                        aProcessId[0] = (int)(NucleusEnumerators.ProcessId.ADD_ORDER_PROCESS_VIEW_RESOURCES);
                        DataSet oDsProject = null;
                        string sErr = string.Empty;
                        // The returned oDsProject must contain the INPUT_MAIN and
                        // ADD_ORDER_VIEW_RESOURCES tables used below; any non-Pass result is
                        // thrown with its text and so only logged.
                        if (oProject.GetSchemaUpdateProject(ref oDsProject, aProcessId, ref sErr) != NucleusEnumerators.ReturnCode_Nucleus.Pass)
                        {
                            throw new Exception(sErr);
                        }

                        DataRow dr = null;
                        // One INPUT_MAIN row carries the process id and the order id; each added
                        // login then becomes its own detail row with its own process id.
                        dr = oDsProject.Tables["INPUT_MAIN"].NewRow();
                        dr["PROCESS_ID"] = (int)(NucleusEnumerators.ProcessId.ADD_ORDER_PROCESS_VIEW_RESOURCE);
                        dr["ORDER_ID"] = iSharedOrderId;
                        oDsProject.Tables["INPUT_MAIN"].Rows.Add(dr);
                        oDsProject.AcceptChanges();

                        // Only logins absent from the pre-dialog snapshot get a detail row. For
                        // example, if the list holds a and b and the dialog returns a, b and c,
                        // only c is sent; logins dropped in the dialog produce no row here. Each
                        // login passes through oTools.CompileSQL before it is placed inside the
                        // quoted Select filter.
                        for (int iTempCounter = 0; iTempCounter < oDsTempViewResources.Tables[0].Rows.Count; iTempCounter++)
                        {
                            DataRow[] drFind;
                            drFind = oDsExistingResources.Tables[0].Select("LOGIN_NAME ='" + oTools.CompileSQL(oDsTempViewResources.Tables[0].Rows[iTempCounter]["LOGIN_NAME"].ToString()) + "'");
                            if (drFind.Length == 0)
                            {
                                dr = oDsProject.Tables["ADD_ORDER_VIEW_RESOURCES"].NewRow();
                                dr["PROCESS_ID"] = (int)(NucleusEnumerators.ProcessId.ADD_ORDER_PROCESS_VIEW_RESOURCE);
                                dr["LOGIN_NAME"] = oDsTempViewResources.Tables[0].Rows[iTempCounter]["LOGIN_NAME"];
                                oDsProject.Tables["ADD_ORDER_VIEW_RESOURCES"].Rows.Add(dr);
                                oDsProject.AcceptChanges();
                            }
                        }

                        // A non-Pass result is reported in three ways, each detail case also
                        // needing more than one table in oDsProject. Fail with more than one
                        // PROCESS_DETAILS row, and Warning with at least one row, open the detail
                        // help window under different headings; Fail with text in sErr is thrown
                        // and logged. Anything else, such as Fail with one detail row and empty
                        // sErr, falls through silently and the list is still reloaded below.
                        NucleusEnumerators.ReturnCode_Nucleus eReturnCode = oProject.UpdateProject(ref oDsProject, ref sErr);
                        if (eReturnCode != NucleusEnumerators.ReturnCode_Nucleus.Pass)
                        {
                            Nucleus_GateWay.cUtilities oCommon = new Nucleus_GateWay.cUtilities(ref oTools);
                            if (eReturnCode == NucleusEnumerators.ReturnCode_Nucleus.Fail && oDsProject != null && oDsProject.Tables.Count > 1 && oDsProject.Tables.Contains("PROCESS_DETAILS") && oDsProject.Tables["PROCESS_DETAILS"].Rows.Count > 1)
                            {
                                int iTitleId = -1;
                                DataSet dsErrorMessages = new DataSet();
                                dsErrorMessages.Merge(oDsProject.Tables["PROCESS_DETAILS"]);
                                string sDescription = WMsg.MsgManager.GetMessage("M_16702");
                                // CreateErrorTable works on dsErrorMessages by reference. When it
                                // reports Fail with text, that text is thrown; otherwise its first
                                // table is shown in the help window only if it has rows.
                                iReturn = oCommon.CreateErrorTable(ref dsErrorMessages, ref sErrDescription);
                                if (iReturn == (int)(NucleusEnumerators.ReturnCode_Nucleus.Fail) && sErrDescription.Length > 0)
                                {
                                    throw new Exception(sErrDescription);
                                }
                                else if (dsErrorMessages != null && dsErrorMessages.Tables.Count > 0 && dsErrorMessages.Tables[0].Rows.Count > 0)
                                {
                                    oCommon.ShowHelpWindow(dsErrorMessages, sDescription, 0, ref iTitleId);
                                }
                            }
                            //This is called when there is an error during project updation.A message is displayed along with an option to view the detailed information of the error. 
                            else if (eReturnCode == NucleusEnumerators.ReturnCode_Nucleus.Warning && oDsProject != null && oDsProject.Tables.Count > 1 && oDsProject.Tables.Contains("PROCESS_DETAILS") && oDsProject.Tables["PROCESS_DETAILS"].Rows.Count > 0)
                            {
                                int iTitleId = -1;
                                DataSet dsErrorMessages = new DataSet();
                                dsErrorMessages.Merge(oDsProject.Tables["PROCESS_DETAILS"]);
                                string sDescription = WMsg.MsgManager.GetMessage("M_16595");

                                // Same handling as the Fail branch above with a different heading
                                // message; here a single detail row is enough, whereas the Fail
                                // branch needs two or more.
                                iReturn = oCommon.CreateErrorTable(ref dsErrorMessages, ref sErrDescription);
                                if (iReturn == (int)(NucleusEnumerators.ReturnCode_Nucleus.Fail) && sErrDescription.Length > 0)
                                {
                                    throw new Exception(sErrDescription);
                                }
                                else if (dsErrorMessages != null && dsErrorMessages.Tables.Count > 0 && dsErrorMessages.Tables[0].Rows.Count > 0)
                                {
                                    oCommon.ShowHelpWindow(dsErrorMessages, sDescription, 0, ref iTitleId);
                                }
                            }
                            else if (eReturnCode == NucleusEnumerators.ReturnCode_Nucleus.Fail && sErr.Length > 0)
                            {
                                throw new Exception(sErr);
                            }
                        }//if (eReturnCode != NucleusEnumerators.ReturnCode_Nucleus.Pass)
                        #endregion Project
                    }
                    else
                    {
                        // With no order, the stored list may not have a table yet; Clone then
                        // gives it the dialog result's columns without any rows, so Tables[0]
                        // exists for the rows added below.
                        if (oDsProjectViewResources != null && oDsProjectViewResources.Tables.Count < 1)
                        {
                            oDsProjectViewResources = oDsTempViewResources.Clone();
                        }
                        
                        DataRow[] drAdded = null;
                        DataRow drAdd = null;
                        // Only rows with ROW_STATUS 'A' are copied, and only their LOGIN_NAME and
                        // USER_NAME; three returned rows with one marked 'A' add one row.
                        // AcceptChanges runs once after the loop and leaves the new rows
                        // Unchanged.
                        drAdded = oDsTempViewResources.Tables[0].Select("ROW_STATUS = 'A'");
                        if (drAdded.Length != 0)
                        {
                            for (int iCounter = 0; iCounter < drAdded.Length; iCounter++)
                            {
                                drAdd = oDsProjectViewResources.Tables[0].NewRow();
                                drAdd["LOGIN_NAME"] = drAdded[iCounter]["LOGIN_NAME"];
                                drAdd["USER_NAME"] = drAdded[iCounter]["USER_NAME"];
                                oDsProjectViewResources.Tables[0].Rows.Add(drAdd);
                            }
                            oDsProjectViewResources.AcceptChanges();
                        }
                    }
                }//if (oDsTempViewResources != null && oDsTempViewResources.Tables.Count >= 0 && oDsTempViewResources.Tables[0].Rows.Count >= 0)
                else
                {
                    return;
                }

                if (iSharedOrderId > 0)
                {
                    // The reload replaces the grid binding set above with the stored list read
                    // back from ORDER_VIEW_RESOURCES.
                    FillProjectViewResiurces();
                }
            }//try
            catch (Exception ex)
            {//catch
                try
                {
                    // The inner try keeps a failure in the logger itself from leaving the event
                    // handler.
                    oTools.ErrorLog(ex.ToString(), ex.Message, this.GetType().Name, this.Name, Constants.ModuleNames.WorkOrder);
                }
                catch { ; }
            }
        }

        /// <summary>
        /// Removes the first selected user from the view resource list. For a saved order, a single
        /// REMOVE_ORDER_VIEW_RESOURCES detail row is sent through UpdateProject. For an unsaved
        /// order, the matching login is deleted from oDsTempViewResources, which then replaces
        /// oDsProjectViewResources. The list is reloaded afterwards, which has an effect only for a
        /// saved order.
        /// </summary>
        private void btnPVRemove_Click(object sender, System.EventArgs e)
        {
            try
            {
                int[] selectedRows = gvISCMApping.GetSelectedRows();
                string sLoginName = string.Empty;
                string[] sInputValues = new string[1];
                string[] sOutputValue = new string[1];
                string sParmList = string.Empty;
                GridView objView;
                DataRow objDataRow;

               #region Project
                Nucleus_GateWay.cProject oProject = null;
                NucleusEnumerators.ReturnCode_Nucleus returnCode = NucleusEnumerators.ReturnCode_Nucleus.Fail;
                DataSet oDsProject = null;
                DataRow dr = null;
                int[] aProcessId = new int[1];
                string sErr = string.Empty;
                string sErrMsg = string.Empty;
                #endregion Project

                objView = gcPVResource.DefaultView as GridView;
                // The selection is read from gcPVResource's default view; no view, no selected row
                // or an empty grid gives an information message and nothing is removed.
                if (objView == null || objView.SelectedRowsCount == 0 || objView.RowCount < 1)
                {
                    System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_7717"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Only the first selected row is used, so selecting several rows removes one login
                // per click.
                objDataRow = objView.GetDataRow(objView.GetSelectedRows()[0]);
                sLoginName = objDataRow["LOGIN_NAME"].ToString();
                if (iSharedOrderId > 0)
                {
                    #region  Project
                    oProject = new Nucleus_GateWay.cProject(ref oTools);
                    aProcessId[0] = (int)(NucleusEnumerators.ProcessId.ADD_ORDER_PROCESS_VIEW_RESOURCES);
                    if (oProject.GetSchemaUpdateProject(ref oDsProject, aProcessId, ref sErrMsg) != NucleusEnumerators.ReturnCode_Nucleus.Pass)
                    {
                        throw new Exception(sErrMsg);
                    }
                    dr = null;
                    dr = oDsProject.Tables["INPUT_MAIN"].NewRow();
                    // Both the INPUT_MAIN row and the detail row use remove process ids, while the
                    // schema was requested with the add-resources process id; the returned schema
                    // must still include a REMOVE_ORDER_VIEW_RESOURCES table.
                    dr["PROCESS_ID"] = (int)(NucleusEnumerators.ProcessId.REMOVE_ORDER_PROCESS_VIEW_RESOURCE);
                    dr["ORDER_ID"] = iSharedOrderId;
                    oDsProject.Tables["INPUT_MAIN"].Rows.Add(dr);
                    oDsProject.AcceptChanges();

                    dr = oDsProject.Tables["REMOVE_ORDER_VIEW_RESOURCES"].NewRow();
                    dr["PROCESS_ID"] = (int)(NucleusEnumerators.ProcessId.REMOVE_ORDER_PROCESS_VIEW_RESOURCES);
                    dr["LOGIN_NAME"] = sLoginName;
                    oDsProject.Tables["REMOVE_ORDER_VIEW_RESOURCES"].Rows.Add(dr);
                    oDsProject.AcceptChanges();
                    returnCode = oProject.UpdateProject(ref oDsProject, ref sErr);
                    // Only Fail is raised here; a Warning or any other non-Pass result continues
                    // to the reload without a message or help window, unlike the add handler.
                    if (returnCode == NucleusEnumerators.ReturnCode_Nucleus.Fail)
                    {
                        throw new Exception(sErr);
                    }


                #endregion Project
                }
                else
                {
                    // Without an order, the removal works on oDsTempViewResources, the data set
                    // btnPVAdd_Click fills; if it is null or has no rows, nothing is removed and
                    // oDsProjectViewResources stays as it was.
                    if (oDsTempViewResources != null && oDsTempViewResources.Tables.Count > 0 && oDsTempViewResources.Tables[0].Rows.Count > 0)
                    {
                        if (sLoginName.Length > 0)
                        {
                            DataRow[] drFind = oDsTempViewResources.Tables[0].Select("LOGIN_NAME ='" + oTools.CompileSQL(sLoginName) + "'");
                            if (drFind.Length != 0)
                            {
                                oDsTempViewResources.Tables[0].Rows.Remove(drFind[0]);
                            }
                        }
                        // Rows.Remove has already taken the row out of the table; AcceptChanges
                        // leaves the remaining rows Unchanged before Copy hands the schema and
                        // rows to oDsProjectViewResources. If the grid is still bound to this
                        // table's view, as btnPVAdd_Click leaves it, the removal shows there,
                        // because the reload below does nothing without an order.
                        oDsTempViewResources.Tables[0].AcceptChanges();
                        gridView16.PostEditor();
                        oDsProjectViewResources = oDsTempViewResources.Copy();
                    }
                }
                FillProjectViewResiurces();
            }//try
            catch (Exception ex)
            {//catch
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, this.GetType().Name, this.Name, Constants.ModuleNames.WorkOrder);
                }
                catch { ; }
            }
        }

        /// <summary>
        /// While the box is checked, both list buttons are disabled; unchecked or indeterminate
        /// enables both.
        /// </summary>
        private void chkAllResources_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (chkAllResources.CheckState == CheckState.Checked)
                {
                    btnPVAdd.Enabled = false;
                    btnPVRemove.Enabled = false;
                }
                else
                {
                    btnPVAdd.Enabled = true;
                    btnPVRemove.Enabled = true;
                }
            }
                catch (Exception ex)
            {//catch
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, this.GetType().Name, this.Name, Constants.ModuleNames.WorkOrder);
                }
                catch { ; }
            }
        }

        /// <summary>
        /// Reads the order's view resources into oDsProjectViewResources and binds the grid to
        /// them, but only when iSharedOrderId is above zero. The LEFT OUTER JOIN keeps a login that
        /// has no USER_MSTR row, with a null USER_NAME. On Pass, iVisitedPVR is set to 1; on any
        /// other result, the grid binding and iVisitedPVR are left untouched.
        /// </summary>
        private void FillProjectViewResiurces()
        {
            try
            {
                if (iSharedOrderId > 0)
                {
                    string[] sInputValues = new string[1];
                    string sErrDescription = string.Empty;
                    sInputValues[0] = "*, SELECT ORDER_VIEW_RESOURCES.LOGIN_NAME ,USER_MSTR.USER_NAME  FROM ORDER_VIEW_RESOURCES  LEFT OUTER JOIN USER_MSTR ON USER_MSTR.LOGIN_NAME =ORDER_VIEW_RESOURCES.LOGIN_NAME WHERE ORDER_ID = " + iSharedOrderId;
                    if (oTools.GetData(oTools.Native, sInputValues, ref oDsProjectViewResources, ref sErrDescription) == (int)NucleusEnumerators.ReturnCode_Nucleus.Pass)
                    {
                        gcPVResource.DataSource = oDsProjectViewResources.Tables[0].DefaultView;
                        iVisitedPVR = 1;
                    }
                }
            }
            catch (Exception ex)
            {//catch
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, this.GetType().Name, this.Name, Constants.ModuleNames.WorkOrder);
                }
                catch { ; }
            }
        }
        #endregion Project Users

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {

            }
            catch { ; }
        }


        /// <summary>
        /// Offers the current project for sending to a personal folder. A one-row table holds
        /// iProjectId as OBJECT_ID with OBJECT_NAME left empty, and the folder form is put in send
        /// mode with the work order projects folder type. The dialog opens only when GetPFolderList
        /// passes and returns at least one folder row.
        /// </summary>
        private void nbrSendToPFolder_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            try
            {
                DataSet outDs = new DataSet();
                int iRetVal = -1;
                string sErrDesc = string.Empty;
                int chkCount = 1;
                int[] iObjVersion = new int[1];
                for (int i = 0; i < chkCount; i++)
                {
                    iObjVersion[i] = iProjectId;
                }
                DataRow dr = null;
                DataTable dt = new DataTable();
                dt.Columns.Add("OBJECT_ID", typeof(System.Int32));
                dt.Columns.Add("OBJECT_NAME", typeof(System.String));

                dr = dt.NewRow();
                dr["OBJECT_ID"] = iProjectId;
                dt.Rows.Add(dr);

                Utilities.frmPersonalFolderList pFolder = new Utilities.frmPersonalFolderList(ref oTools, dt);
                pFolder.bWindowCallForSendToPersonalFolder = true;
                pFolder.getFolderType = (int)NucleusEnumerators.FolderType.WorkOrderProjects;
                iRetVal = pFolder.GetPFolderList(ref outDs, ref sErrDesc);
                if (iRetVal == (int)NucleusEnumerators.ReturnCode_Nucleus.Pass)
                {
                    // A missing result table and a table with no rows both count as no folders and
                    // give the information message.
                    if (!(outDs != null && outDs.Tables.Count >= 1) || outDs.Tables[0].Rows.Count < 1)
                    {
                        System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_4022"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    } 
                    pFolder.ShowDialog();
                }
                else
                {
                    throw new Exception(sErrDesc);
                }
            }//try
            catch { ; }
        }

        /// <summary>
        /// The assign-servers link is enabled only when manual replication is not blocked, btnSave
        /// is enabled, and FileManager reports a replication-ready server. A checked or
        /// indeterminate state, a disabled save button, or no such server disables it. An exception
        /// leaves the link as it was.
        /// </summary>
        private void chkBlockManualReplica_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkBlockManualReplica.CheckState == CheckState.Unchecked&&btnSave.Enabled)
                {
                    FileManager.FileManager FM = new FileManager.FileManager(ref oTools);
                    if (FM.IsReplicationReadyServersExists())
                    {
                        llblAssignServers.Enabled = true;
                    }
                    else {
                        llblAssignServers.Enabled = false;
                    }
                }
                else {
                    llblAssignServers.Enabled = false;
                }
            }
            catch { ; }
        }

        /// <summary>
        /// Links a document to the part behind an order line item. The first query returns the line
        /// item's OBJECT_ID only when its object type is PART, so for any other line item, or a
        /// missing one, nothing is written. The insert uses the first row of that lookup and the
        /// first row of oDsDocumentDetails, recording the link as a part reference with a fixed
        /// description. For example, part 12, document 40 and revision 3 give VALUES(12,40,&lt;link
        /// type value&gt;,N'Added As Line Item',3).
        /// </summary>
        private void addDocumentToPart(int iOrder_Id, int iLineItem_Id, DataSet oDsDocumentDetails)
        {
            string[] sInputValues = new string[1];
            string sErrDescription = string.Empty;
            string[] sOutputValue = new string[1];
            DataSet outputSet = new DataSet();
            try
            {
                sInputValues[0] = "*, SELECT OBJECT_ID FROM ORDER_LINE_ITEMS WHERE ORDER_ID=" + iOrder_Id + " AND ORD_LINE_ITEM_ID=" + iLineItem_Id + " AND OBJECT_TYPE=" + (int)NucleusEnumerators.ObjectType.PART;
                oTools.GetData(oTools.Native, sInputValues, ref outputSet, ref sErrDescription);
                if (outputSet != null && outputSet.Tables.Count > 0 && outputSet.Tables[0].Rows.Count > 0)
                {
                    sInputValues[0] = "INSERT INTO PART_DOCUMENTS (PART_ID, IDOC_ID, LINK_TYPE, LINKED_REFERED_DESC, DOC_REVNO) VALUES(" + outputSet.Tables[0].Rows[0]["OBJECT_ID"] + ",";
                    sInputValues[0] = sInputValues[0] + oDsDocumentDetails.Tables[0].Rows[0]["IDOC_ID"] + "," + (int)NucleusEnumerators.BOMLinkType.PART_REFERENCE;
                    sInputValues[0] = sInputValues[0] + ", N'Added As Line Item'," + oDsDocumentDetails.Tables[0].Rows[0]["INT_REV_NO"] + ")";
                    oTools.ExecuteSQL(oTools.Native, sInputValues, ref sOutputValue, ref sErrDescription);
                }
                else
                    outputSet.Dispose();
            }
            catch (Exception ex)
            {
                // Errors are shown in a message box and logged under the BOM module name rather
                // than the work order one.
                System.Windows.Forms.MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "BOM");
                }
                catch { ; }
            }
        }
        /// <summary>
        /// Sets iStatus to 1 only when the line item's part has IS_DESIGN_DRIVEN equal to YES;
        /// otherwise iStatus stays as the caller passed it, so the caller must start it at another
        /// value to detect the failure. The lookup joins the line item's OBJECT_ID to PART_MASTER,
        /// so a line item without a matching part returns no row and the two-part message is shown.
        /// Exceptions are shown and logged, also leaving iStatus unchanged.
        /// </summary>
        private void checkPartProperty(int iLineItem_Id, ref int iStatus)
        {
            try
            {
                string[] sInputdetails = new string[1];
                string sErrorDescription = string.Empty;
                DataSet dsOutput = new DataSet();
                // query retrives the records from ORDER_LINE_ITEMS and PART_MASTER table for the identified line item id                                
                sInputdetails[0] = "*,SELECT IS_DESIGN_DRIVEN, OBJECT_ID FROM ORDER_LINE_ITEMS AS OLID INNER JOIN PART_MASTER AS PM ON OLID.OBJECT_ID=PM.PART_ID WHERE ORD_LINE_ITEM_ID=" + iLineItem_Id + "";
                oTools.GetData(oTools.Native, sInputdetails, ref dsOutput, ref sErrorDescription);

                if (dsOutput != null && dsOutput.Tables.Count > 0 && dsOutput.Tables[0].Rows.Count > 0 && int.Parse(dsOutput.Tables[0].Rows[0]["IS_DESIGN_DRIVEN"].ToString()) == (int)WBizLogics.CEnum.IS_DESIGN_DRIVEN.YES)
                {
                    dsOutput.Dispose();
                    iStatus = 1;
                }
                else
                {
                    // If the part is not design driven display appropriate error message
                    sErrorDescription = WMsg.MsgManager.GetMessage("M_16671") + "\n\r" + WMsg.MsgManager.GetMessage("M_16706");
                    System.Windows.Forms.MessageBox.Show(sErrorDescription, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, Constants.ModuleNames.WorkOrder);
                }
                catch { ; }
            }
        }

        /// <summary>
        /// FillPersonalFolder runs on every click of the combo, not once when the form loads.
        /// </summary>
        private void cmboPersonalFolder_Click(object sender, EventArgs e)
        {
            try
            {
                FillPersonalFolder();
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, Constants.ModuleNames.WorkOrder);
                }
                catch { ; }
            }
        }

        /// <summary>
        /// The dialog starts from the form's three ageing thresholds and calendar id. They are
        /// copied back only when bOkClciked is set, so closing the dialog any other way keeps the
        /// old values. Errors here are shown as a warning rather than logged.
        /// </summary>
        private void btnAgeingDaysSettings_Click(object sender, EventArgs e)
        {
            try
            {
                Utilities.frmAgeingDaysSettings frmCal = new Utilities.frmAgeingDaysSettings(ref oTools);
                frmCal.iAgeingDays_High = iAgeingDays_High;
                frmCal.iAgeingDays_Medium = iAgeingDays_Medium;
                frmCal.iAgeingDays_Low = iAgeingDays_Low;
                frmCal.iCalendar_Id = iCalendar_Id;
                frmCal.BISCalendar = false;
                frmCal.ShowDialog();
                if (frmCal.bOkClciked)
                {
                    iAgeingDays_High = frmCal.iAgeingDays_High;
                    iAgeingDays_Medium = frmCal.iAgeingDays_Medium;
                    iAgeingDays_Low = frmCal.iAgeingDays_Low;
                    iCalendar_Id = frmCal.iCalendar_Id;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Opens the BOM details for the first selected line item in the focused grid view. The
        /// line item's OBJECT_ID, held in selectedRowHandle, is looked up as a BOM_ID in BOM_HDR; a
        /// null ORD_LINE_ITEM_ID or an OBJECT_ID that is not a positive integer does nothing. A
        /// failed query does nothing, while a passing query with no row shows a message. The BOM
        /// category gives a genealogy key through CBom, and the window opens only when that returns
        /// PASS. Exceptions are rethrown.
        /// </summary>
        private void tsmViewBom_Click(object sender, EventArgs e)
        {
            try
            {
                int selectedRowHandle = 0;
                int[] selectedRows = ((DevExpress.XtraGrid.Views.Base.ColumnView)grdLineItems.FocusedView).GetSelectedRows();
                if (selectedRows != null && selectedRows.Length != 0)
                {
                    DataRow drSelected = ((DevExpress.XtraGrid.Views.Base.ColumnView)grdLineItems.FocusedView).GetDataRow(selectedRows[0]);
                    if (drSelected != null && drSelected["ORD_LINE_ITEM_ID"] != DBNull.Value)
                    {
                        int.TryParse(drSelected["OBJECT_ID"].ToString(), out selectedRowHandle);
                    }
                }
                if (selectedRowHandle > 0)
                {
                    DataSet dsData = null;
                    string[] sInputDetails = new string[1];
                    int iReturn = -1;
                    string sErrDescription = string.Empty;
                    sInputDetails[0] = "*,SELECT * FROM BOM_HDR WHERE BOM_ID =" + selectedRowHandle;
                    iReturn = oTools.GetData(oTools.Native, sInputDetails, ref dsData, ref sErrDescription);

                    if (iReturn == (int)NucleusEnumerators.ReturnCode_Nucleus.Pass)
                    {
                        if (dsData != null && dsData.Tables.Count > 0 && dsData.Tables[0].Rows.Count > 0)
                        {
                            int iBomId = 0;
                            int iGeonKey = 0;
                            int iCategory = 0;
                            string sError = string.Empty;
                            int.TryParse(dsData.Tables[0].Rows[0]["BOM_ID"].ToString(), out iBomId);
                            int.TryParse(dsData.Tables[0].Rows[0]["BOM_CATEGORY_ID"].ToString(), out iCategory);

                            if (iBomId > 0)
                            {
                                WBizLogics.CBom oBom = new WBizLogics.CBom();
                                if (oBom.GetBOMCategoryGenoKey(ref iGeonKey, (WBizLogics.CEnum.BOMCategory)iCategory, ref sError) == WBizLogics.CEnum.ReturnCodes.PASS)
                                    oTools.ShowBOMDetails(iCategory, iGeonKey, iBomId, -1);
                            }
                        }
                        else
                        {
                            MessageBox.Show(WMsg.MsgManager.GetMessage("M_16591"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }


        /// <summary>
        /// Reads the cache entry with category CAT_ID_BY_ORDER_ID and parent key 0, and converts
        /// the first row's CACHE_VALUE to an integer in iGenoKey. If the cache call fails or
        /// returns no rows, iGenoKey keeps the value the caller passed in. Exceptions are shown in
        /// a message box rather than logged.
        /// </summary>
        private void GetGeneologyCachedOperationOnAdd(ref int iGenoKey)
        {
            string sErrDescription = string.Empty;
            string[] sInputdetails = new string[1];
            DataSet dsOutput = new DataSet();
            Nucleus_GateWay.cUtilities oCommon = new Nucleus_GateWay.cUtilities(ref oTools);
            NucleusEnumerators.ReturnCode_Nucleus eReturnCode = NucleusEnumerators.ReturnCode_Nucleus.Fail;
            int iCatId = -1;
            int iParentGenoKey = 0;
            string sErr = string.Empty;
            string sCacheValue = string.Empty;
            try
            {
                #region Cache Query For Identified Part
                iCatId = (int)NucleusEnumerators.CacheId.CAT_ID_BY_ORDER_ID;
                iParentGenoKey = 0;
                eReturnCode = oCommon.GetCacheDetails(out dsOutput, iCatId, iParentGenoKey, sErr, out sErrDescription);
                if (eReturnCode == NucleusEnumerators.ReturnCode_Nucleus.Pass)
                {
                    if (dsOutput != null && dsOutput.Tables.Count > 0 && dsOutput.Tables[0].Rows.Count > 0)
                    {
                        sCacheValue = dsOutput.Tables[0].Rows[0]["CACHE_VALUE"].ToString();
                        iGenoKey = oTools.ConvertToInt(sCacheValue);
                    }
                }
                else
                {
                    return;
                }
                #endregion Cache Query

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                // Clearing memory               
                sInputdetails = null;
                dsOutput = null;
            }
        }

        /// <summary>
        /// Turns cross-reference handling on or off for the order through LinkTypeOperation,
        /// comparing its return with Pass. When the call fails, its message is shown only if it has
        /// text, and the checkbox keeps its new state. Exceptions are dropped.
        /// </summary>
        private void chkXrefEnabled_CheckedChanged(object sender, EventArgs e)
        {
            string sError = string.Empty;
            try
            {
                if (chkXrefEnabled.CheckState == CheckState.Checked)
                {
                    // The flag and button state change only when LinkTypeOperation succeeds.
                    if (LinkTypeOperation(true, ref sError) < (int)NucleusEnumerators.ReturnCode_Nucleus.Pass)
                    {
                        if (sError.Length > 0)
                            System.Windows.Forms.MessageBox.Show(sError, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    iXrefEnabled = Constants.INT_TRUE;
                    btnBrowseXrefs.Enabled = true;
                }
                else
                {
                    if (LinkTypeOperation(false, ref sError) < (int)NucleusEnumerators.ReturnCode_Nucleus.Pass)
                    {
                        if (sError.Length > 0)
                            System.Windows.Forms.MessageBox.Show(sError, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    iXrefEnabled = Constants.INT_FALSE;
                    btnBrowseXrefs.Enabled = false;
                }
            }
            catch
            { //catch
            }
        }

        /// <summary>
        /// Opens the link file types dialog in project mode for iOrder_ID; any exception is
        /// dropped.
        /// </summary>
        private void btnBrowseXrefs_Click(object sender, EventArgs e)
        {
            try
            {
                Document.frmLinkFileTypes objBrowseItem = new Document.frmLinkFileTypes(ref oTools);
                objBrowseItem.CalledFromProject = true;
                objBrowseItem.OrderId = iOrder_ID;
                objBrowseItem.ShowDialog();
            }
            catch { }
        }

        /// <summary>
        /// Stores the order's XREF_ENABLED flag through UpdateProject and, only when that returns
        /// Pass, rewrites the order's rows in ORDER_DOC_LINK_TYPES. On that path the result is
        /// ExecuteSQL's return. Any exception, including those raised for an empty update result or
        /// failed SQL, gives -1 with the message in sErr. The Fail and Warning detail branches
        /// return CreateErrorTable's result instead of the update's, and other non-Pass outcomes
        /// return -1.
        /// </summary>
        private int LinkTypeOperation(bool bCheckState, ref string sErr)
        {
            string[] aInput = new string[1];
            string[] aOutput = new string[1];
            StringBuilder oStrSql = new StringBuilder();
            int iResult = -1;
            int iReturn = -1;
            sErr = string.Empty;
            int[] reqProcessIds = new int[1];
            try
            {
                #region Declaration
                int iTemplateId = -1;
                string sHelpMessage = string.Empty;
                string sErrMsg = string.Empty;
                DataSet dsErrorMessages = new DataSet();
                DataRow dr = null;
                DataSet ds = new DataSet();
                Nucleus_GateWay.cProject oOrder = new Nucleus_GateWay.cProject(ref oTools);
                NucleusEnumerators.ReturnCode_Nucleus eReturnCode = NucleusEnumerators.ReturnCode_Nucleus.Fail;
                reqProcessIds[0] = (int)NucleusEnumerators.ProcessId.UPDATE_XREF_ENABLED_ATTRIBUTE;
                #endregion Declaration
                Nucleus_GateWay.cUtilities oCommon = new Nucleus_GateWay.cUtilities(ref oTools);
                if (oOrder.GetSchemaUpdateProject(ref ds, reqProcessIds, ref sErrMsg) != NucleusEnumerators.ReturnCode_Nucleus.Pass) throw new Exception(sErrMsg);
                #region Input Values
                dr = ds.Tables["INPUT_MAIN"].NewRow();
                dr["PROCESS_ID"] = (int)(NucleusEnumerators.ProcessId.UPDATE_XREF_ENABLED);
                dr["ORDER_ID"] = iOrder_ID;
                // XREF_ENABLED is stored as 1 or 0 from bCheckState.
                dr["XREF_ENABLED"] = bCheckState ? 1 : 0;
                ds.Tables["INPUT_MAIN"].Rows.Add(dr);
                ds.AcceptChanges();
                #endregion Input Values
                eReturnCode = oOrder.UpdateProject(ref ds, ref sErrMsg);
                #region Error Report
                // An update that leaves no table or an empty first table counts as an error; the
                // thrown message reaches the catch and comes back in sErr with -1.
                if (!(ds != null && ds.Tables.Count >= 1) || ds.Tables[0].Rows.Count < 1) throw new Exception(WMsg.MsgManager.GetMessage("M_16575"));
                // Detail rows are read from Tables[1] by position. As in btnPVAdd_Click, Fail
                // needs more than one such row and Warning needs at least one before the help
                // window is used.
                if (eReturnCode == NucleusEnumerators.ReturnCode_Nucleus.Fail && ds != null && ds.Tables.Count > 1 && ds.Tables[1].Rows.Count > 1)
                {
                    dsErrorMessages = new DataSet();
                    dsErrorMessages.Merge(ds.Tables[1]);
                    sHelpMessage = WMsg.MsgManager.GetMessage("M_16556");
                    iReturn = oCommon.CreateErrorTable(ref dsErrorMessages, ref sErr);
                    if (iReturn == (int)(NucleusEnumerators.ReturnCode_Nucleus.Fail) && sErr.Length > 0)
                    {
                        System.Windows.Forms.MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return iReturn;
                    }
                    else if (dsErrorMessages != null && dsErrorMessages.Tables.Count > 0 && dsErrorMessages.Tables[0].Rows.Count > 0)
                    {
                        oCommon.ShowHelpWindow(dsErrorMessages, sHelpMessage, (int)enumHelpType.ReasonForFailures, ref iTemplateId);
                    }
                    return iReturn;
                }
                else if (eReturnCode == NucleusEnumerators.ReturnCode_Nucleus.Warning && ds != null && ds.Tables.Count > 1 && ds.Tables[1].Rows.Count > 0)
                {
                    dsErrorMessages = new DataSet();
                    dsErrorMessages.Merge(ds.Tables[1]);
                    sHelpMessage = WMsg.MsgManager.GetMessage("M_16556");
                    iReturn = oCommon.CreateErrorTable(ref dsErrorMessages, ref sErr);
                    if (iReturn == (int)(NucleusEnumerators.ReturnCode_Nucleus.Fail) && sErr.Length > 0)
                    {
                        System.Windows.Forms.MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return iReturn;
                    }
                    else if (dsErrorMessages != null && dsErrorMessages.Tables.Count > 0 && dsErrorMessages.Tables[0].Rows.Count > 0)
                    {
                        oCommon.ShowHelpWindow(dsErrorMessages, sHelpMessage, (int)enumHelpType.ReasonForFailures, ref iTemplateId);
                    }
                    return iReturn;
                }
                else if (eReturnCode == NucleusEnumerators.ReturnCode_Nucleus.Fail && sErrMsg.Length > 0)
                {
                    // A Fail with no usable detail rows but with text shows that text here and
                    // returns -1. The caller then receives an empty sErr and shows nothing more.
                    System.Windows.Forms.MessageBox.Show(sErrMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return iReturn;
                }
                else if (eReturnCode == NucleusEnumerators.ReturnCode_Nucleus.Pass)
                    iReturn = (int)NucleusEnumerators.ReturnCode_Nucleus.Pass;
                #endregion Error Report
               
                if (iReturn == (int)NucleusEnumerators.ReturnCode_Nucleus.Pass)
                {
              
                        // Both statements go to ExecuteSQL as one batch. Disabling only deletes,
                        // leaving the order with no link type rows; enabling copies every
                        // DOC_LINK_TYPES row under the order id. For order 55 being enabled, the
                        // text is the DELETE for ORDER_ID = 55 followed by INSERT ... SELECT 55 AS
                        // ORDER_ID, ... FROM DOC_LINK_TYPES.
                        oStrSql.Append(" DELETE FROM ORDER_DOC_LINK_TYPES WHERE ORDER_ID = " + iOrder_ID);
                    if (bCheckState == true)
                    {
                        oStrSql.Append(" INSERT INTO ORDER_DOC_LINK_TYPES(ORDER_ID,LINK_TYPE_ID,ALLOW_LINKING,IS_XREF_MANDATORY,PROCESS_XREF_AUTOMATICALLY) ");
                        oStrSql.Append(" SELECT " + iOrder_ID + " AS ORDER_ID,LINK_TYPE_ID,ALLOW_LINKING,IS_XREF_MANDATORY,PROCESS_XREF_AUTOMATICALLY FROM DOC_LINK_TYPES ");
                    }
                    aInput[0] = oStrSql.ToString();
                    iResult = oTools.ExecuteSQL(oTools.Native, aInput, ref aOutput, ref sErr);
                    // A result below Pass is thrown and becomes -1 in the catch, with ExecuteSQL's
                    // description in sErr.
                    if (iResult < (int)NucleusEnumerators.ReturnCode_Nucleus.Pass)
                    {
                        throw new Exception(sErr);
                    }

                }
            }
            catch (Exception ex)
            {
                iResult = -1;
                sErr = ex.Message;
            }
            return iResult;
        }

        /// <summary>
        /// When SetTimeToEndOfDay accepts the new value, the edit is replaced by the end of that
        /// day; otherwise the entered value stands. Failures are logged with the handler's name as
        /// the source.
        /// </summary>
        private void repositoryItemDateEdit1_EditValueChanging(object sender, ChangingEventArgs e)
        {
            try
            {
                Utilities.DocumentTools oDocTool = new Utilities.DocumentTools(ref oTools);
                DateTime endOfDay = default(DateTime);
                if (oDocTool.SetTimeToEndOfDay(e.NewValue, ref endOfDay))
                    e.NewValue = endOfDay;

            }
            catch (Exception ex)
            {//catch
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "repositoryItemDateEdit1_EditValueChanging", this.Name, Constants.ModuleNames.WorkOrder);
                }
                catch { ; }
            }
        }

        /// <summary>
        /// Removes the selected project or enquiry type from the order through
        /// AddOrRemoveOrderType, using the row's ORD_ITEM_ID. The grid's DataView is copied with
        /// ToTable only to count its rows, and the first selected row is the one acted on. A row
        /// with an empty ORDER_TYPE_ID is never removed, and a lone such row triggers the
        /// at-least-one message. The confirmation defaults to No, and exceptions are dropped.
        /// </summary>
        private void btnRemovePtype_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable _dtdocs = ((DataView)grdProjectType.DataSource).ToTable();
                DataRow[] _droverAll = new DataRow[1];
                _droverAll[0] = gvProjectType.GetDataRow(gvProjectType.GetSelectedRows()[0]);

                if (_dtdocs.Rows.Count == 1 && _droverAll[0]["ORDER_TYPE_ID"].ToString().Equals(""))
                {
                    // The wording depends on PROJECT_ENQUIRY: when it equals
                    // enumOperation.FileTypes the project text is passed to GetMessage with its
                    // message number, otherwise the enquiry text.
                    MessageBox.Show(oTools.GetMessage((PROJECT_ENQUIRY == (int)enumOperation.FileTypes) ? " There should be at least one project type." : " There should be at least one enquiry type.", 2300177), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                if (_droverAll[0] == null|| _droverAll.Length == 0)
                {
                    MessageBox.Show(oTools.GetMessage((PROJECT_ENQUIRY == (int)enumOperation.FileTypes) ? "Please select one project type." : "Please select one enquiry type.", 2300178), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (_dtdocs.Rows.Count > 0)
                {
                    if (_droverAll.Length != 0)
                    {
                        if (!_droverAll[0]["ORDER_TYPE_ID"].ToString().Equals(""))
                        {
                            if (MessageBox.Show(this, oTools.GetMessage((PROJECT_ENQUIRY == (int)enumOperation.FileTypes) ? "Are you sure you want to delete this Project Type?" : "Are you sure you want to delete this enquiry Type?", 2300179), oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                            {
                                return;
                            }
                            AddOrRemoveOrderType(oTools.ConvertToInt(_droverAll[0]["ORD_ITEM_ID"].ToString()), (int)NucleusEnumerators.MenuProcessId.REMOVE_ORDER_TYPE);
                            gvProjectType.PostEditor();
                           
                        }
                    }
                }
            }
            catch { ; }
        }
    }
}
