/*
 * Helper routines for the order form that look up order IDs and numbers and that add or remove
 * order references, attached documents and project team members. Most changes follow one pattern:
 * a cProject is built over the form's oTools, GetSchemaUpdateProject returns an empty schema
 * dataset for a process ID, one INPUT_MAIN row names the order, action rows go into named tables,
 * and UpdateProject submits the whole dataset. Reads go through oTools.GetData with a one-element
 * SQL array whose text starts with "*,". Find_OrderId stores the looked-up ID in the shared field
 * iSharedOrderId, which FindifPPEAdded and RefreshPlanningTemplate read, so it must run first for
 * those to act on the order typed in txtOrderNo. Methods mostly return 1 for success and -1 for
 * failure, pass error text back through a ref string, and log exceptions through oTools.ErrorLog.
 */
using Services;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;


using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;


using DevExpress.XtraGrid.Columns;

using WMsg;


namespace WorkOrder
{
    public partial class frmOrder : System.Windows.Forms.Form
    {
        #region "Functions"

        #region Find_OrderId <Function>
        /// <summary>
        /// Resolves the trimmed order number in txtOrderNo to its ORDER_ID and writes the result
        /// both to the caller's iOrderID and to iSharedOrderId. It returns -1 when no order has
        /// that number. On an exception the message goes to sErrFind and is logged.
        /// </summary>
        private int Find_OrderId(ref int iOrderID, ref string sErrFind)
        {
            /* Function to find OrderID */

            int i = -1;
            string srErr = "";
            string[] sSql = new string[1];
            System.Data.DataSet odDataSet = null;

            // The user's text is passed through CompileSQL before it is placed inside the N'...'
            // literal, and the "*," prefix matches the form of every GetData query in this file.
            sSql[0] = "*,SELECT  ORDER_ID FROM ORDER_MASTER WHERE ORDER_NO = N'" + this.oTools.CompileSQL(this.txtOrderNo.Text.Trim()) + "'";
           
            try
            {
                // Get Order Id
                i = this.oTools.GetData(this.oTools.Native, sSql, ref odDataSet, ref srErr);
                // An empty result means no order has this number yet, so -1 is returned and
                // iOrderID and iSharedOrderId keep their old values.
                if (odDataSet.Tables[0].Rows.Count < 1)
                {
                    i = -1;
                    return i;
                }
                // The first row is read only when GetData reports a positive result, and
                // iSharedOrderId is set together with iOrderID so the later lookups use the same
                // order.
                if (i > 0)
                {
                   
                    iOrderID = Convert.ToInt32(odDataSet.Tables[0].Rows[0]["ORDER_ID"].ToString());
                    iSharedOrderId = iOrderID;
                    
                }
            }
            catch (Exception ex)
            {
                sErrFind = ex.Message;
                try
                {
                    this.oTools.ErrorLog(ex.ToString(), ex.Message, "Find_OrderId", this.Name, "WorkOrder");
                }
                catch { };
                return i;
            }
            // After a successful lookup the result is reported as 1, whatever positive count
            // GetData returned.
            i = 1;
            return i;
        }
        #endregion

        #region FindOrderNo <Function>
        /// <summary>
        /// Reverse lookup: reads ORDER_NO for iOrderID into the form-level dataset oDsOrderNo,
        /// which each call overwrites, and copies the first row's value into sOrderNo.
        /// </summary>
        private int FindOrderNo(ref string sOrderNo, int iOrderID, ref string sErr)
        {
            /* Function to find OrderNo from OrderId */

            string[] sSql = new string[1];
            string srErr = "";
            int i = -1;

            try
            {
                sSql[0] = "*,SELECT  ORDER_NO FROM ORDER_MASTER WHERE ORDER_ID=" + iOrderID;

                i = this.oTools.GetData(this.oTools.Native, sSql, ref this.oDsOrderNo, ref srErr);
                // A GetData result of -1 is the only failure checked here; its raw error text is
                // turned into user-facing text by GetMessage before it is returned through sErr.
                if (i == -1)
                {
                    sErr = this.oTools.GetMessage(srErr, 2300060,true);
                    return i;
                }

                if (i > 0)
                {
                    // Only the first row is used, since ORDER_ID is expected to match at most one
                    // order.
                    sOrderNo = this.oDsOrderNo.Tables[0].Rows[0]["ORDER_NO"].ToString();
                }
            }
            catch (Exception ex)
            {
                sErr = ex.Message;
                try
                {
                    this.oTools.ErrorLog(ex.ToString(), ex.Message, "FindOrderNo", this.Name, "WorkOrder");
                }
                catch { };
            }
            i = 1;
            return i;
        }
        #endregion

        #region InsertToOrderReference <Function>
        /// <summary>
        /// Adds the orders in the oDs dataset that are not yet referenced as references of the current order
        /// </summary>
        private int InsertToOrderReference(ref string srErrIns)
        {
            /* Function to save to ORDER_REFERENCE */

            int i = -1;
            int iorderId = 0;
            int j = 0;
            string sCurrentTimeStamp = string.Empty;
            string recordTimeStamp = string.Empty;
            string projectCode = string.Empty;
            string[] sSql = null;
            string[] sSqlText = new string[1];
            sSqlText[0] = "";
            System.Data.DataRow odDataRow = null;
            Object[] objSearchTable = new object[2];
            string srOutMessage = string.Empty;
            string sRefOrderNos = string.Empty;
            int iRetVal = 0;
            Nucleus_GateWay.cProject Project = null;
            Shared.NucleusEnumerators.ReturnCode_Nucleus eProject = Shared.NucleusEnumerators.ReturnCode_Nucleus.Failed;
            System.Data.DataSet odDataSet = null;
            System.Data.DataRow dr = null;
            int[] iProcessID = new int[1];
            string errProject = string.Empty;
            string errAccess = string.Empty;
            
            try
            {
                // The check below returns before any lookup when the selection in oDs is empty, so
                // nothing is sent to the server.
                j = (this.oDs.Tables[0].Rows.Count) + 3;
                sSql = new string[j];
                if (this.oDs.Tables[0].Rows.Count < 1)
                {
                    sSql = new string[1];
                    return i;
                }
                // Find the OrderId
                i = Find_OrderId(ref iorderId, ref projectCode);
                // Find_OrderId resolves the current order's ID; its error text is written into
                // projectCode, which is not used further.
                if (i == -1) return i;
                // Get Date Time
                i = this.oTools.GetDate(ref sCurrentTimeStamp, ref recordTimeStamp);
            }
            catch
            {
                // do nothing
            }
            // Stops when either the order lookup or GetDate reported -1.
            if (i == -1) return i;
            if (this.oDs.Tables.Count == 0)
            {
                i = -1;
                return i;
            }
            else if (this.oDs.Tables[0].Rows.Count < 1) return i;
            if (this.oDs.Tables[0].Rows.Count > 0)
            {
                try
                {
                    int iRef=0;
                    // The WORK_ORDER_SPECIFICATION process gives the schema with the INPUT_MAIN
                    // and ADD_ORDER_REF tables filled below.
                    Project = new Nucleus_GateWay.cProject(ref this.oTools);
                    iProcessID[0] = Convert.ToInt32(Shared.NucleusEnumerators.ProcessID.WORK_ORDER_SPECIFICATION);
                    if (Project.GetSchemaUpdateProject(ref odDataSet, iProcessID, ref errProject) != Shared.NucleusEnumerators.ReturnCode_Nucleus.Success)
                    {
                        throw new Exception(errProject);
                    }
                    dr = null;
                    // The single INPUT_MAIN row names the order that receives the references; each
                    // ADD_ORDER_REF row added in the loop names one order to reference.
                    dr = odDataSet.Tables["INPUT_MAIN"].NewRow();
                    dr["PROCESS_ID"] = 1;
                    dr["ORDER_ID"] = iorderId;
                    odDataSet.Tables["INPUT_MAIN"].Rows.Add(dr);
                    odDataSet.AcceptChanges();

                    for (int i1 = 0; i1 < this.oDs.Tables[0].Rows.Count; i1++)
                    {
                        // The current order can appear in the selection. It is skipped, and a
                        // message chosen by PROJECT_ENQUIRY (0 or not) is kept for display.
                        if (oDs.Tables[0].Rows[i1]["ORDER_NO"].ToString() == this.txtOrderNo.Text)
                        {
                           if(PROJECT_ENQUIRY==0) {
                            srOutMessage = MsgManager.GetMessage("M_16659");
                            }
                           else
                           {
                               srOutMessage = MsgManager.GetMessage("M_16658");
                           }

                        }
                        else
                        {

                            objSearchTable[0] = this.oDs.Tables[0].Rows[i1]["ORDER_ID"].ToString();

                            // Rows.Find searches by primary key, so the first table of
                            // oDsReference must have its key on the referenced order ID; a match
                            // means that order is already linked.
                            odDataRow = this.oDsReference.Tables[0].Rows.Find(objSearchTable[0]);
                            if (odDataRow == null)
                            {
                                iRetVal = 0;
                            }
                            else
                                iRetVal = 1;
                            // Orders that are already referenced are only counted in iRef. Each
                            // order not found gets one ADD_ORDER_REF row.
                            if (iRetVal == 1)
                            {
                                iRef++;
                            }
                            if (iRetVal == 0)
                            {
                                dr = null;
                                dr = odDataSet.Tables["ADD_ORDER_REF"].NewRow();
                                dr["PROCESS_ID"] = 1;
                                dr["REF_ORDER_ID"] = this.oDs.Tables[0].Rows[i1]["ORDER_ID"];
                                odDataSet.Tables["ADD_ORDER_REF"].Rows.Add(dr);
                                odDataSet.AcceptChanges();

                            }
                             
                        }
                        
                    }
                    // Example: with 3 selected rows and iRef of 3 the "already referred" text is
                    // used, and with iRef of 1 the "some of" text is used. The current order is
                    // counted in Rows.Count but not in iRef, so selecting it plus two linked
                    // orders gives 2 of 3 and the "some of" text. Either text replaces a
                    // self-reference message.
                    if (iRef > 0)
                    {
                        if (iRef == oDs.Tables[0].Rows.Count)
                            srOutMessage = "Selected project/enquiry is already referred.";
                        else if (iRef > 0 && iRef < oDs.Tables[0].Rows.Count)
                            srOutMessage = "Some of the selected project/enquiry is already referred.";
                    }
                    // Only one message is shown, even when several cases applied.
                    if (srOutMessage != string.Empty)
                    { 
                        System.Windows.Forms.MessageBox.Show(srOutMessage, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    // UpdateProject is called even if the loop added no ADD_ORDER_REF rows, for
                    // example when every selected order was already referenced.
                    eProject = Project.UpdateProject(ref odDataSet, ref errProject);
                    if (eProject == Shared.NucleusEnumerators.ReturnCode_Nucleus.Failed)
                    {
                        System.Windows.Forms.MessageBox.Show(errProject, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        srErrIns = errProject;
                        i = -1;
                        return i;
                    }
                    // After a successful update, oDsReference is cleared and refilled by
                    // FillReferenceDetails so the grid and later Find lookups match the saved
                    // references; errAccess is not checked.
                    this.oDsReference.Clear();
                    FillReferenceDetails(ref errAccess);
                }

                catch (Exception ex)
                {
                    srErrIns = ex.Message;
                    i = -1;
                    try
                    {
                        this.oTools.ErrorLog(ex.ToString(), ex.Message, "InsertToOrderReference", this.Name, "WorkOrder");
                    }
                    catch { };
                    return i;
                }

            }
            i = 1;
            return i;
        }
        #endregion

        #region AddToOrderDoc <Function>
        /// <summary>
        /// Attaches the documents listed in oDsDocuments to order iOrderId through the
        /// DOC_WORK_ORDER process and skips documents the order already has in ORDER_DOCUMENTS. It
        /// returns -1 when oDsDocuments is null or has no rows, and 1 when UpdateProject succeeds.
        /// </summary>
        private int AddToOrderDoc(int iOrderId, DataSet oDsDocuments, int iType, ref string sErrAdd)
        {
            // Inserts records to ORDER_DOCUMENTS
            string[] sSql = new string[1];
            string[] sSqlText = new string[1];
            string sCurrentTimeStamp = "";
            int iRetVal = -1;
            System.Collections.ArrayList alSQL = new System.Collections.ArrayList();
            string errSchema = string.Empty;
            int iDocID = -1;
            Nucleus_GateWay.cProject Project = null;
            Shared.NucleusEnumerators.ReturnCode_Nucleus eProject = Shared.NucleusEnumerators.ReturnCode_Nucleus.Failed;
            System.Data.DataSet odSchDataSet = null;
            System.Data.DataSet ds = null;
            System.Data.DataRow dr = null;
            int[] iProcessID = new int[1];
            string srErr = string.Empty;
            string errProject = string.Empty;

            try
            {
                if (oDsDocuments != null && oDsDocuments.Tables.Count > 0 && oDsDocuments.Tables[0].Rows.Count > 0)
                {
                    // Loads the IDOC_IDs already attached to this order so that documents already
                    // attached are not sent again.
                    sSql[0] = "*,SELECT ORDER_ID,IDOC_ID FROM ORDER_DOCUMENTS WHERE ORDER_ID =" + iOrderId + "";
                    ds = new DataSet();
                    iRetVal = this.oTools.GetData(this.oTools.Native, sSql, ref ds, ref srErr);
                    if (iRetVal == -1)
                    {
                        return iRetVal;
                    }
                    // The GetData result is only a read status, so iRetVal goes back to -1 until
                    // UpdateProject reports success.
                    iRetVal = -1;
                    Project = new Nucleus_GateWay.cProject(ref this.oTools);
                    iProcessID[0] = Convert.ToInt32(Shared.NucleusEnumerators.ProcessID.DOC_WORK_ORDER);
                    if (Project.GetSchemaUpdateProject(ref odSchDataSet, iProcessID, ref errProject) != Shared.NucleusEnumerators.ReturnCode_Nucleus.Success)
                    {
                        throw new Exception(errProject);
                    }
                    dr = null;
                    // The INPUT_MAIN row names the order. Each ATTACH_DOCUMENT row added in the
                    // loop names one document.
                    dr = odSchDataSet.Tables["INPUT_MAIN"].NewRow();
                    dr["PROCESS_ID"] = 1;
                    dr["ORDER_ID"] = iOrderId;
                    odSchDataSet.Tables["INPUT_MAIN"].Rows.Add(dr);
                    odSchDataSet.AcceptChanges();
                    for (int p = 0; p < oDsDocuments.Tables[0].Rows.Count; p++)
                    {
                        // TryParse leaves iDocID at 0 when the cell does not parse as an integer.
                        Int32.TryParse(oDsDocuments.Tables[0].Rows[p]["IDOC_ID"].ToString(), out iDocID);
                        // The Select filter finds existing attachments with this ID. Only when
                        // none match is an ATTACH_DOCUMENT row added.
                        System.Data.DataRow[] drs =       ds.Tables[0].Select("IDOC_ID =" + iDocID);
                        if (drs.Length == 0)
                        {
                            dr = null;
                            dr = odSchDataSet.Tables["ATTACH_DOCUMENT"].NewRow();
                            dr["PROCESS_ID"] = 1;
                            dr["IDOC_ID"] = iDocID;
                            odSchDataSet.Tables["ATTACH_DOCUMENT"].Rows.Add(dr);
                            odSchDataSet.AcceptChanges();
                        }
                    }
                }
                else { return iRetVal; }

                // All attach rows go to the server in one UpdateProject call. If it does not
                // return Success, errProject is passed back through sErrAdd with -1.
                if (odSchDataSet != null && odSchDataSet.Tables.Count > 0)
                {
                    eProject = Project.UpdateProject(ref odSchDataSet, ref errProject);
                    if (eProject == Shared.NucleusEnumerators.ReturnCode_Nucleus.Success)
                    {
                        iRetVal = 1;
                    }
                    if (iRetVal == -1)
                    {
                        sErrAdd = errProject;
                        return iRetVal;
                    }
                }
            }
            catch (Exception ex)
            {
                iRetVal = -1;
                sErrAdd = ex.Message;
                try
                {
                    this.oTools.ErrorLog(ex.ToString(), ex.Message, "AddToOrderDoc", this.Name,"WorkOrder");
                }
                catch { };
                return iRetVal;
            }
            iRetVal = 1;
            return iRetVal;
        }


        #endregion

        #region FindDuraion <Function>
        /// <summary>
        /// Picks a duration from a row's BUDGETED_DURATION, B_DURATION_ORG and S_DURATION columns
        /// and writes it to dDuration. If the row is null, a column is missing, or no branch
        /// applies, dDuration keeps the caller's value.
        /// </summary>
        private void FindDuraion(ref decimal dDuration, DataRow odRow)
        {

            decimal dBudgeDur = 0;
            decimal dOriginalDur = 0;
            decimal dScheDur = 0;
            try
            {
                if (odRow != null && odRow.Table.Columns.Contains("BUDGETED_DURATION")
                    && odRow.Table.Columns.Contains("B_DURATION_ORG")
                    && odRow.Table.Columns.Contains("S_DURATION"))
                {
                    // TryParse gives 0 for DBNull, empty or non-numeric text, so a missing budget
                    // takes the first branch and yields 0.
                    decimal.TryParse(odRow["BUDGETED_DURATION"].ToString(), out dBudgeDur);
                    decimal.TryParse(odRow["B_DURATION_ORG"].ToString(), out dOriginalDur);
                    decimal.TryParse(odRow["S_DURATION"].ToString(), out dScheDur);
                    // Examples with budget, original and scheduled values: budget 0 gives 0; 8, 8,
                    // any gives 8; 8, 10, any gives 10 because the original is larger; 8, 5, 6
                    // gives 8 because the budget exceeds the schedule; 8, 5, 9 leaves dDuration
                    // unchanged.
                    if (dBudgeDur == 0 || dOriginalDur == dBudgeDur)
                        dDuration = dBudgeDur;
                    else if (dOriginalDur > dBudgeDur)
                        dDuration = dOriginalDur;
                    else if (dBudgeDur > dScheDur)
                        dDuration = dBudgeDur;
                    else if (dBudgeDur > dScheDur)
                        dDuration = dBudgeDur;
                }
            }
            catch
            {
            }
        }
        #endregion


        #region UpdatePPE <Function>
        /// <summary>
        /// Adds the login stored in txtPPE.Tag as an ADD_ORDER_RESOURCES row to the caller's update
        /// dataset; no server call is made here. If the person is already on the team, or the user
        /// declines, nothing is added.
        /// </summary>
        private void UpdatePPE(ref System.Data.DataSet oDsUpdateProject)
        {

            int iRetVal = -1;
            int iEditWBS = 1;
            int iEditProject = 1;

            System.Collections.ArrayList arLst = new System.Collections.ArrayList(0);
            string sOut = "";
            string sTimeStamp = "";
            int iCount = 0;
            System.Data.DataRow odDataRow = null;

            try
            {
                // An empty or missing Tag means no person was picked, so there is nothing to add.
                if ((this.txtPPE.Tag == null) || this.txtPPE.Tag.ToString() == string.Empty) return;
                iRetVal = this.oTools.GetDate(ref sTimeStamp, ref sOut);
            }
            catch (Exception ex)
            {
                try
                {
                    this.oTools.ErrorLog(ex.ToString(), ex.Message, "UpdatePPE", this.Name, "WorkOrder");
                }
                catch { };
                return;
            }

            // FindifPPEAdded counts existing ORDER_RESOURCES rows for this login on
            // iSharedOrderId. A positive count means the person is already on the team.
            iRetVal = FindifPPEAdded(this.txtPPE.Tag.ToString(), ref iCount);
            if (iRetVal > 0)
            {
                if (iCount > 0)
                {
                    return;
                }

                else if (iCount == 0 || !this.txtPPE.Text.Equals(this.sCurrentPm))
                {
                    // The prompt text depends on PROJECT_ENQUIRY and defaults to No (Button2).
                    // Only Yes continues, and then sCurrentPm and sCurrentPmLoign record the
                    // accepted manager.
                    if (System.Windows.Forms.MessageBox.Show(this, this.oTools.GetMessage(PROJECT_ENQUIRY == 0 ? "Do you want to add the new project manager to the project team?" : "Do you want to add the new enquiry manager to the enquiry team?", 2300064,true), this.oTools.ApplicationName, MessageBoxButtons.YesNo,
                     MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                    {
                        return;
                    }
                    this.sCurrentPm = this.txtPPE.Text;
                    this.sCurrentPmLoign = this.txtPPE.Tag.ToString();

                }

            }
            try
            {
                // The caller's dataset must contain an ADD_ORDER_RESOURCES table. If it does not,
                // the exception is shown to the user and logged.
                odDataRow = oDsUpdateProject.Tables["ADD_ORDER_RESOURCES"].NewRow();

                // The new member is added with EDIT_WBS and EDIT_PROJECT both set to 1.
                odDataRow["PROCESS_ID"] = 1;
                odDataRow["EDIT_WBS"] = iEditWBS;
                odDataRow["LOGIN_NAME"] = this.txtPPE.Tag.ToString();
                odDataRow["EDIT_PROJECT"] = iEditProject;
                oDsUpdateProject.Tables["ADD_ORDER_RESOURCES"].Rows.Add(odDataRow);
                oDsUpdateProject.AcceptChanges();
                // Resetting iVisitedProjectTeamTab before FillProjectTeam makes the team tab
                // reload.
                this.iVisitedProjectTeamTab = 0;
               FillProjectTeam(ref sOut);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    this.oTools.ErrorLog(ex.ToString(), ex.Message, "UpdatePPE", this.Name, "WorkOrder");
                }
                catch { };
            }
        }
        #endregion

        #region FindifPPEAdded <Function>
        /// <summary>
        /// Counts how often login sPPE appears in ORDER_RESOURCES for iSharedOrderId and writes the
        /// count to iCount, but only when GetData returns exactly 1. A result of -1 is returned as
        /// is.
        /// </summary>
        private int FindifPPEAdded(string sPPE,ref int iCount)
        {
             /*loop through project teamtable to check if PPE is already in project team*/

            string[] sSql = new string[2];
            string sOut = "";
            string[] sSqlText = new string[1];
            int iRetVal = -1;
            System.Data.DataSet odDsTemp = new System.Data.DataSet();

            try
            {
                // The login passes through CompileSQL before it is placed in the N'...' literal;
                // the order ID is appended as a number.
                sSql[0] = "*,SELECT COUNT(*) AS ICOUNT FROM    ORDER_RESOURCES WHERE LOGIN_NAME =  N'" + this.oTools.CompileSQL(sPPE) + "' AND ORDER_ID=" + this.iSharedOrderId;

                iRetVal = this.oTools.GetData(this.oTools.Native, sSql, ref odDsTemp, ref sOut);
                if (iRetVal == -1) return iRetVal;

                if (iRetVal == 1)
                {
                    iCount = Convert.ToInt32(odDsTemp.Tables[ 0].Rows[0]["ICOUNT"].ToString());

                }
            }
            catch (Exception ex)
            {
                // On an exception iCount is forced to 1, so UpdatePPE treats the person as already
                // on the team and adds nothing.
                iCount = 1;
                try
                {
                    this.oTools.ErrorLog(ex.ToString(), ex.Message, "FindifPPEAdded", this.Name, "WorkOrder");
                }
                catch { };
                return iRetVal;
            }
            iRetVal = 1;
            return iRetVal;
        }

        #endregion

        #region RemoveFromOrderDoc <Function>
        /// <summary>
        /// Detaches document iDocID from order iOrderID by sending one INPUT_MAIN row and one
        /// DETACH_DOCUMENT row through the DOC_WORK_ORDER process. It returns 1 only when
        /// UpdateProject reports Success; otherwise errProject or the exception text goes to
        /// sErrREmove.
        /// </summary>
        private int RemoveFromOrderDoc(int iOrderID, int iDocID, ref string sErrREmove)
        {
            // Removes records from ORDER_DOCUMENTS

            string[] sSql = new string[1];
            string[] sSqlText = new string[1];
            int iRetVal = -1;
            Nucleus_GateWay.cProject Project = null;
            Shared.NucleusEnumerators.ReturnCode_Nucleus eProject = Shared.NucleusEnumerators.ReturnCode_Nucleus.Failed;
            System.Data.DataSet odDataSet = null;
            System.Data.DataRow dr = null;
            int[] iProcessID = new int[1];
            string errProject = string.Empty;
            string errAccess = string.Empty;
            
            try
            {
                Project = new Nucleus_GateWay.cProject(ref this.oTools);
                iProcessID[0] = Convert.ToInt32(Shared.NucleusEnumerators.ProcessID.DOC_WORK_ORDER);
                if (Project.GetSchemaUpdateProject(ref odDataSet, iProcessID, ref errProject) != Shared.NucleusEnumerators.ReturnCode_Nucleus.Success)
                {
                    throw new Exception(errProject);
                }
                dr = null;
                dr = odDataSet.Tables["INPUT_MAIN"].NewRow();
                dr["PROCESS_ID"] = 1;
                dr["ORDER_ID"] = iOrderID;
                odDataSet.Tables["INPUT_MAIN"].Rows.Add(dr);
                odDataSet.AcceptChanges();

                dr = null;
                dr = odDataSet.Tables["DETACH_DOCUMENT"].NewRow();
                dr["PROCESS_ID"] = 1;
                dr["IDOC_ID"] = iDocID;
                odDataSet.Tables["DETACH_DOCUMENT"].Rows.Add(dr);
                odDataSet.AcceptChanges();
                // The result stays -1 unless UpdateProject returns Success, so any other return
                // code counts as failure.
                eProject = Project.UpdateProject(ref odDataSet, ref errProject);
                if (eProject == Shared.NucleusEnumerators.ReturnCode_Nucleus.Success)
                {
                    iRetVal = 1;
                }
                if (iRetVal == -1)
                {
                    sErrREmove = errProject;
                    return iRetVal;
                }
            }
            catch (Exception ex)
            {
                iRetVal = -1;
                sErrREmove = ex.Message;
                try
                {
                    this.oTools.ErrorLog(ex.ToString(), ex.Message, "RemoveFromOrderDoc", this.Name, "WorkOrder");
                }
                catch { };
                return iRetVal;
            }
            iRetVal = 1;
            return iRetVal;
        }
        #endregion

        #region RefreshPlanningTemplate <Function>
        /// <summary>
        /// Turns each of the five refresh checkboxes into a 0 or 1 flag and calls RefreshRuleset
        /// for iSharedOrderId. On failure it shows the returned message; on success it shows a
        /// message looked up by key. The finally block then hides the refresh panel, resets
        /// iSerialNo and restores the cursor in every case.
        /// </summary>
        private void RefreshPlanningTemplate()
        {

            int iPlan = 0;
            int iSche = 0;


            int iPercentage = 0;
            int iUpdatePerc = 0;
            int iCriteria = 0;
            Nucleus_GateWay.cProject Project =null;
            string retMessage = string.Empty;
            try
            {
                // The wait cursor stays until one of the later Cursors.Default assignments, at the
                // latest in the finally block.
                Cursor.Current = Cursors.WaitCursor;
                if (this.chkPlannedComp.Checked)
                {
                    iPlan = 1;
                }
                if (this.chkScheduledDate.Checked)
                {
                    iSche = 1;
                }
                if (this.chkPercentage.Checked)
                {
                    iPercentage = 1;
                }
                if (this.chkUpdatePercentage.Checked)
                {
                    iUpdatePerc = 1;
                }
                if (this.chkUpdateCriteria.Checked)
                {
                    iCriteria = 1;
                }
                Project = new Nucleus_GateWay.cProject(ref oTools);
                // The flags are passed in the order iPlan, iSche, iUpdatePerc, iCriteria,
                // iPercentage, which is not the order the checkboxes are read above.
                if(Project.RefreshRuleset(this.iSharedOrderId, iPlan, iSche, iUpdatePerc, iCriteria, iPercentage, ref retMessage) != Shared.NucleusEnumerators.ReturnCode_Nucleus.Success)
                {
                 System.Windows.Forms.MessageBox.Show(retMessage, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else 
                {

                    System.Windows.Forms.MessageBox.Show(MsgManager.GetMessage("M_16656"), this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Cursor.Current = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                 System.Windows.Forms.MessageBox.Show(ex.Message, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
               
            }
            finally
            {
              
                // splitContainer6 and gbRefreshWBS are hidden after both success and failure, so
                // the user has to open the refresh options again to retry.
                splitContainer6.Visible = false;
                gbRefreshWBS.Visible = false;
                iSerialNo = 0;
                Cursor.Current = Cursors.Default;
            }
                      

        }
        #endregion

        #region DeleteReference <Function>
        /// <summary>
        /// Removes the reference selected first in xtlRO from order iOrder_ID through the
        /// WORK_ORDER_SPECIFICATION process, then removes the matching row from oDsReference. It
        /// returns 1 when both steps work, -1 when the server step fails, and 0 when only the local
        /// removal fails.
        /// </summary>
        private int DeleteReference(ref string srEDelete)
        {

            string[] sSql = new string[1];
            string[] sSqlText = new string[1];
            System.Data.DataRow dr = null;
            int iRetVal = -1;
            Nucleus_GateWay.cProject Project = null;
            Shared.NucleusEnumerators.ReturnCode_Nucleus eProject = Shared.NucleusEnumerators.ReturnCode_Nucleus.Failed;
            System.Data.DataSet odDataSet = null;
            System.Data.DataRow odRow1 = null;
            int[] iProcessID = new int[1];
            string errProject = string.Empty;
            string errAccess = string.Empty;

            try
            {
                Project = new Nucleus_GateWay.cProject(ref this.oTools);
                iProcessID[0] = Convert.ToInt32(Shared.NucleusEnumerators.ProcessID.WORK_ORDER_SPECIFICATION);
                if (Project.GetSchemaUpdateProject(ref odDataSet, iProcessID, ref errProject) != Shared.NucleusEnumerators.ReturnCode_Nucleus.Success)
                {
                    throw new Exception(errProject);
                }
                odRow1 = null;
                odRow1 = odDataSet.Tables["INPUT_MAIN"].NewRow();
                odRow1["PROCESS_ID"] = 1;
                odRow1["ORDER_ID"] = iOrder_ID;
                odDataSet.Tables["INPUT_MAIN"].Rows.Add(odRow1);
                odDataSet.AcceptChanges();

                odRow1 = null;
                odRow1 = odDataSet.Tables["REMOVE_ORDER_REF"].NewRow();
                odRow1["PROCESS_ID"] = 1;

                // Only the first selected node is used, even if several are selected.
                odRow1["REF_ORDER_ID"] = this.xtlRO.Selection[0]["REF_ORDER_ID"];
                odDataSet.Tables["REMOVE_ORDER_REF"].Rows.Add(odRow1);
                odDataSet.AcceptChanges();
                eProject = Project.UpdateProject(ref odDataSet, ref errProject);
                // Only a Failed return is treated as an error here; any other code continues to
                // the local removal.
                if (eProject == Shared.NucleusEnumerators.ReturnCode_Nucleus.Failed)
                {
                    srEDelete = errProject;

                    iRetVal = -1;
                    return iRetVal;
                }
            }
            catch (Exception ex)
            {
                iRetVal = -1;
                try
                {
                    this.oTools.ErrorLog(ex.ToString(), ex.Message, "DeleteReference", this.Name, "WorkOrder");
                }
                catch { };
                return iRetVal;
            }

            // Delete row from DataSet(Visual tree)
            try
            {
                // Rows.Find uses the table's primary key, the same lookup InsertToOrderReference
                // uses to detect existing references.
                dr = this.oDsReference.Tables[0].Rows.Find(xtlRO.Selection[0].GetValue( "REF_ORDER_ID"));
                this.oDsReference.Tables[0].Rows.Remove(dr);
                this.oDsReference.AcceptChanges();
            }
            catch (Exception ex)
            {
                srEDelete = ex.Message;

                // A result of 0 tells the caller the server change was saved but the tree's
                // dataset still shows the reference.
                iRetVal = 0;
                try
                {
                    this.oTools.ErrorLog(ex.ToString(), ex.Message, "DeleteReference", this.Name, "WorkOrder");
                }
                catch { };
                return iRetVal;
            }
            iRetVal = 1;
            return iRetVal;
        }
        #endregion


        #endregion

    
    }
}
