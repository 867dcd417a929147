/*
 * Manages a work order's approval and internal status codes, area release and revoke, the sub-area
 * and path dialogs, the spin editor's range for rule sets, and whether the WrenchDrive root path
 * can be edited. Both import handlers follow the same sequence. The user picks codes in a dialog,
 * and the import stops if any code about to be removed is still used by an order rule. Otherwise a
 * remove batch and then an add batch go through cProject.GetSchemaUpdateProject and UpdateProject,
 * PROCESS_DETAILS rows are shown as an error grid, and a reload method runs. Form fields such as
 * iOrder_ID, oTools, iOrderAreaId, bAreaOrderChanged, iVisitedWrenchDrive and
 * bDocAddedintoWrenchDrive carry state between these handlers.
 */
using System;
using System.Data;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using Nucleus_GateWay;
using Projects.Masters;
using Shared;
using Utilities;
using System.Linq;
using WrenchDrive;
using Search;
using WBizLogics;
using WMsg;

namespace WorkOrder
{
    public partial class frmOrder : System.Windows.Forms.Form
    {
        /// <summary>
        /// Syncs the order's approval status codes with the picker's checkbox state. Rows already
        /// linked to the order (ORDER_ID&lt;&gt;0) but unchecked (CHK=0) are removed, and unlinked
        /// rows (ORDER_ID=0) that are checked (CHK=1) are added. Rows in the other two combinations
        /// are left alone.
        /// </summary>
        private void btnAppImport_Click(object sender, System.EventArgs e)
        {
            StringBuilder msbErr = new StringBuilder();
            ArrayList oArray = new ArrayList();
            string[] sSql = null;
            DataRow[] dr = null;
            string sMsg = string.Empty;
            cUtilities oUtl;
            cProject oSys = null;
            Shared.NucleusEnumerators.ReturnCode_Nucleus rcReturnCode = Shared.NucleusEnumerators.ReturnCode_Nucleus.Failure;
            DataSet dsInput = null;
            DataSet dsOutput = null;
            DataRow drNewRow;
            int[] iUpdateCode = new int[1];
            int iRet = -1;
            string sRetNewID = string.Empty;
            string sLogFilePath = string.Empty;
            try
            {
                int iErrCode = 0;
                string sErrMsg = string.Empty;
                string Msg = string.Empty;
                Search.frmSelectApprovalCode objSelApp = null;
                // The picker is opened for this order in multi-select mode, with the form's client
                // code and the "PROJECT" caller tag, so it can mark which codes already belong to
                // the order.
                objSelApp = new frmSelectApprovalCode(ref oTools, iOrder_ID);
                objSelApp.bMultiSelect = true;
                objSelApp.sCustCode = sClient;
                objSelApp.sCalledFrom = "PROJECT";
                objSelApp.ShowDialog();
                // Any result other than OK, such as closing or cancelling the picker, ends the
                // import without changes.
                if (objSelApp.DialogResult != System.Windows.Forms.DialogResult.OK)
                    return;

                // The picker's data set is kept in the form field oDsAppCodes, so it is still
                // there after this handler returns.
                oDsAppCodes = objSelApp.coDs;

                // An empty or missing result, or one without the ORDER_ID and CHK columns that the
                // row filters below depend on, ends the handler silently.
                if (!(oDsAppCodes != null && oDsAppCodes.Tables.Count != 0 && oDsAppCodes.Tables[0].Rows.Count > 0))
                {
                    return;
                }

                if (!oDsAppCodes.Tables[0].Columns.Contains("ORDER_ID"))
                    return;

                if (!oDsAppCodes.Tables[0].Columns.Contains("CHK"))
                    return;

                // These are the codes that would be removed. They are checked against order rules
                // before anything is changed.
                dr = oDsAppCodes.Tables[0].Select("ORDER_ID<>0 AND CHK=0");

                if (dr.Length != 0)
                {
                    string _sAppsStatCode = string.Empty;
                    DataSet _dsRules = new DataSet();
                    for (int _i = 0; _i < dr.Length; _i++)
                    {
                        // Builds a comma-separated SQL IN list. For example, codes A and B give "
                        // N'A', N'B'": the first pass adds no comma because the string is still
                        // empty.
                        if (_sAppsStatCode.Length > 0)
                            _sAppsStatCode += ",";
                        // Each code is passed through oTools.CompileSQL before it is placed
                        // between the N'...' quotes.
                        _sAppsStatCode += " N'" + oTools.CompileSQL(dr[_i]["APP_STAT_CODE"].ToString()) + "'";
                    }
                    string[] _sSql = new string[1];
                    // Finds rules in this order's rule sets whose detail row with ATTRIBUTE_ID 4
                    // has a value equal to one of the codes being removed. It returns the rule set
                    // name, the rule name and the matching code.
                    _sSql[0] = @"*, SELECT Distinct RM.RULE_SET_NAME AS [Rule Set Name],R.RULE_DESCRIPTION as [Rule Name],AP.APP_STAT_CODE [Approval Status Code] FROM ORDER_RULE R
                            INNER JOIN ORDER_RULE_SET_MSTR RM ON RM.RULE_SET_ID=R.RULE_SET_ID
                            INNER JOIN ORDER_RULE_DTLS RD ON  RD.RULE_ID=R.RULE_ID  
                            INNER JOIN ORDER_APP_STATUS_CODES AP ON AP.ORDER_ID=RM.ORDER_ID AND AP.APP_STAT_CODE=RD.ATTRIBUTE_VALUE
                            WHERE RM.ORDER_ID=" + iOrder_ID + @" AND  RD.ATTRIBUTE_ID=4 AND APP_STAT_CODE in (" + _sAppsStatCode + @")
                            order by RULE_SET_NAME,RULE_DESCRIPTION";
                    oTools.GetData(oTools.Native, _sSql, ref _dsRules, ref sErrMsg);
                    // If any rule uses a code being removed, the whole import is abandoned,
                    // including the add batch. The user is only offered a grid listing the rules
                    // that conflict.
                    if(_dsRules != null && _dsRules.Tables.Count > 0 && _dsRules.Tables[0].Rows.Count> 0)
                    {
                        if(MessageBox.Show(MsgManager.GetMessage("M_9045") + MsgManager.GetMessage("M_8037"), oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            frmHelpGrid hlpGrid = new frmHelpGrid(MsgManager.GetMessage("M_9046"), _dsRules);
                            hlpGrid.ShowDialog();
                        }
                        // This return runs whether the user answered Yes or No, so nothing is sent
                        // to UpdateProject.
                        return;
                    }
                }
                oSys = new cProject(ref oTools);
                // Update code 9 is used for both the remove batch and the add batch of approval
                // codes.
                iUpdateCode[0] = 9;

                // The removal rows are selected again with the same filter, because the earlier dr
                // was only built inside the rule check.
                dr = oDsAppCodes.Tables[0].Select("ORDER_ID<>0 AND CHK=0");

                if (dr.Length != 0)
                {
                    // dsInput is null here and is passed by ref. The INPUT_MAIN and
                    // REMOVE_APP_STATUS_CODE tables used below are read from whatever this call
                    // puts in it.
                    if (!(oSys.GetSchemaUpdateProject(ref dsInput, iUpdateCode, ref sMsg) == NucleusEnumerators.ReturnCode_Nucleus.Successful))
                    {
                        throw new Exception(sMsg);
                    }

                    drNewRow = null;
                    // One INPUT_MAIN row, with PROCESS_ID 1, ties the batch to the current order.
                    // Each removal row carries the same PROCESS_ID.
                    drNewRow = dsInput.Tables["INPUT_MAIN"].NewRow();
                    drNewRow["PROCESS_ID"] = 1;
                    drNewRow["ORDER_ID"] = iOrder_ID;
                    dsInput.Tables["INPUT_MAIN"].Rows.Add(drNewRow);
                    // AcceptChanges marks the rows added so far as Unchanged. The same call
                    // follows each removal row.
                    dsInput.AcceptChanges();
                    for (int i = 0; i < dr.Length; i++)
                    {
                        drNewRow = null;
                        drNewRow = dsInput.Tables["REMOVE_APP_STATUS_CODE"].NewRow();
                        drNewRow["PROCESS_ID"] = 1;
                        drNewRow["APP_STAT_CODE"] = dr[i]["APP_STAT_CODE"];
                        dsInput.Tables["REMOVE_APP_STATUS_CODE"].Rows.Add(drNewRow);
                        dsInput.AcceptChanges();
                    }
                    // When the removal does not fully succeed, the result decides what happens.
                    // Failure with more than one PROCESS_DETAILS row, or a warning with at least
                    // one, shows those details in a help window. Failure with only a message
                    // throws. Any other case continues quietly.
                    rcReturnCode = oSys.UpdateProject(ref dsInput, ref sMsg);
                    if (!(rcReturnCode == NucleusEnumerators.ReturnCode_Nucleus.Successful))
                    {
                        oUtl = new Nucleus_GateWay.cUtilities(ref oTools);
                        if (rcReturnCode == NucleusEnumerators.ReturnCode_Nucleus.Failure && dsInput != null && dsInput.Tables.Count > 1 && dsInput.Tables.Contains("PROCESS_DETAILS") && dsInput.Tables["PROCESS_DETAILS"].Rows.Count > 1)
                        {
                            dsOutput = new DataSet();
                            // The details table is copied into a separate data set, so
                            // CreateErrorTable shapes the copy and leaves dsInput unchanged.
                            dsOutput.Merge(dsInput.Tables["PROCESS_DETAILS"]);
                            Msg = "Approval Status codes are not deleted";
                            iErrCode = oUtl.CreateErrorTable(ref dsOutput, ref sErrMsg);
                            // CreateErrorTable returning -1 is treated as an error only when it
                            // also gives a message. A bare -1 falls through to the row check
                            // below.
                            if (iErrCode == -1 && sErrMsg.Length > 0)
                            {
                                throw new Exception(sErrMsg);
                            }
                            if (dsOutput != null && dsOutput.Tables.Count > 0 && dsOutput.Tables[0].Rows.Count > 0)
                            {
                                oUtl.ShowHelpWindow(dsOutput, Msg, 0, ref iRet);
                            }
                        }
                        else if (rcReturnCode == NucleusEnumerators.ReturnCode_Nucleus.SuccessfulWithWarning && dsInput != null && dsInput.Tables.Count > 1 && dsInput.Tables.Contains("PROCESS_DETAILS") && dsInput.Tables["PROCESS_DETAILS"].Rows.Count > 0)
                        {
                            dsOutput = new DataSet();
                            dsOutput.Merge(dsInput.Tables["PROCESS_DETAILS"]);
                            Msg = "Following Approval status codes are not deleted";
                            iErrCode = oUtl.CreateErrorTable(ref dsOutput, ref sErrMsg);
                            if (iErrCode == -1 && sErrMsg.Length > 0)
                            {
                                throw new Exception(sErrMsg);
                            }
                            if (dsOutput != null && dsOutput.Tables.Count > 0 && dsOutput.Tables[0].Rows.Count > 0)
                            {
                                oUtl.ShowHelpWindow(dsOutput, Msg, 0, ref iRet);
                            }
                        }
                        else if (rcReturnCode == NucleusEnumerators.ReturnCode_Nucleus.Failure && sMsg.Length > 0)
                        {
                            throw new Exception(sMsg);
                        }
                    }
                }

                // After any removal outcome that did not throw, including one whose details were
                // just shown, processing goes on to the codes to add: those not yet linked to the
                // order and checked in the picker.
                dr = oDsAppCodes.Tables[0].Select("ORDER_ID=0 AND CHK=1");

                if (dr.Length != 0)
                {
                    rcReturnCode = Shared.NucleusEnumerators.ReturnCode_Nucleus.Failure;
                    dsInput = null;
                    // A new data set replaces the one the remove batch used, so
                    // GetSchemaUpdateProject starts from an empty input and no removal rows are
                    // carried over. oSys and update code 9 are reused.
                    dsInput = new System.Data.DataSet();
                    if (!(oSys.GetSchemaUpdateProject(ref dsInput, iUpdateCode, ref sMsg) == NucleusEnumerators.ReturnCode_Nucleus.Successful))
                    {
                        throw new Exception(sMsg);
                    }

                    drNewRow = null;
                    drNewRow = dsInput.Tables["INPUT_MAIN"].NewRow();
                    drNewRow["PROCESS_ID"] = 1;
                    drNewRow["ORDER_ID"] = iOrder_ID;
                    dsInput.Tables["INPUT_MAIN"].Rows.Add(drNewRow);
                    dsInput.AcceptChanges();
                    for (int i = 0; i < dr.Length; i++)
                    {
                        // Each added code copies its description, client code, approval percentage
                        // and FIRST_ANTICIPATED value directly from the picker row. The picker
                        // data must therefore contain all of these columns.
                        drNewRow = dsInput.Tables["ADD_APP_STATUS_CODE"].NewRow();
                        drNewRow["PROCESS_ID"] = 1;
                        drNewRow["APP_STAT_CODE"] = dr[i]["APP_STAT_CODE"];
                        drNewRow["DESCRIPTION"] = dr[i]["DESCRIPTION"];
                        drNewRow["CLIENT_CODE"] = dr[i]["CLIENT_CODE"];
                        drNewRow["PERCENTAGE_APPROVAL"] = dr[i]["PERCENTAGE_APPROVAL"];
                        drNewRow["FIRST_ANTICIPATED"] = dr[i]["FIRST_ANTICIPATED"];
                        dsInput.Tables["ADD_APP_STATUS_CODE"].Rows.Add(drNewRow);
                        dsInput.AcceptChanges();
                    }
                    rcReturnCode = oSys.UpdateProject(ref dsInput, ref sMsg);
                    if (!(rcReturnCode == NucleusEnumerators.ReturnCode_Nucleus.Successful))
                    {
                        oUtl = new Nucleus_GateWay.cUtilities(ref oTools);
                        // dsOutput and iErrCode are reset before the add result is examined. The
                        // branches below follow the same pattern as the removal handling but take
                        // their captions from MsgManager.
                        iErrCode = -1;
                        dsOutput = null;
                        dsOutput = new System.Data.DataSet();
                        if (rcReturnCode == NucleusEnumerators.ReturnCode_Nucleus.Failure && dsInput != null && dsInput.Tables.Count > 1 && dsInput.Tables.Contains("PROCESS_DETAILS") && dsInput.Tables["PROCESS_DETAILS"].Rows.Count > 1)
                        {
                            dsOutput = new DataSet();
                            dsOutput.Merge(dsInput.Tables["PROCESS_DETAILS"]);
                            Msg = MsgManager.GetMessage("M_16495");
                            iErrCode = oUtl.CreateErrorTable(ref dsOutput, ref sErrMsg);
                            if (iErrCode == -1 && sErrMsg.Length > 0)
                            {
                                throw new Exception(sErrMsg);
                            }
                            if (dsOutput != null && dsOutput.Tables.Count > 0 && dsOutput.Tables[0].Rows.Count > 0)
                            {
                                oUtl.ShowHelpWindow(dsOutput, Msg, 0, ref iRet);
                            }
                        }
                        else if (rcReturnCode == NucleusEnumerators.ReturnCode_Nucleus.SuccessfulWithWarning && dsInput != null && dsInput.Tables.Count > 1 && dsInput.Tables.Contains("PROCESS_DETAILS") && dsInput.Tables["PROCESS_DETAILS"].Rows.Count > 0)
                        {
                            dsOutput = new DataSet();
                            dsOutput.Merge(dsInput.Tables["PROCESS_DETAILS"]);
                            Msg = MsgManager.GetMessage("M_16594");
                            iErrCode = oUtl.CreateErrorTable(ref dsOutput, ref sErrMsg);
                            if (iErrCode == -1 && sErrMsg.Length > 0)
                            {
                                throw new Exception(sErrMsg);
                            }
                            if (dsOutput != null && dsOutput.Tables.Count > 0 && dsOutput.Tables[0].Rows.Count > 0)
                            {
                                oUtl.ShowHelpWindow(dsOutput, Msg, 0, ref iRet);
                            }
                        }
                        else if (rcReturnCode == NucleusEnumerators.ReturnCode_Nucleus.Failure && sMsg.Length > 0)
                        {
                            throw new Exception(sMsg);
                        }
                    }
                }

                // Runs only when neither batch threw, and not after any of the early returns
                // above.
                FillApprovalCodeMap(ref sErrMsg);
            }
            catch (Exception Ex)
            {
                // Any exception, including the messages rethrown from the update results, is shown
                // to the user and then logged. A failure while logging is ignored, so the form
                // stays open.
                MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try { oTools.ErrorLog(Ex.ToString(), Ex.Message, string.Empty, this.Name, "WorkOrder"); }
                catch (Exception ex) { }
            }
        }

        private void txtPPEDesi_TextChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Opens the path viewer for this order as a WorkOrder object.
        /// </summary>
        private void lnkViewPaths_Click(object sender, EventArgs e)
        {
            try
            {
                frmViewPaths oPaths = new frmViewPaths(ref oTools);
                oPaths.OrderId = iOrder_ID;
                oPaths.ConfigType = NucleusEnumerators.Nucleus_Objects.WorkOrder;
                oPaths.ShowDialog();
            }
            catch (System.ApplicationException Ex)
            {
                // An ApplicationException shows its own message and is not logged. Any other
                // exception gets a generic message and is written to the error log.
                MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            catch (Exception Ex)
            {
                MessageBox.Show("Some unexpected error occurred. Please redo the operation.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try { oTools.ErrorLog(Ex.ToString(), Ex.Message, string.Empty, this.Name, "WorkOrder"); }
                catch (Exception ex) { }
            }
        }

        /// <summary>
        /// Syncs the order's internal status codes using the same remove-then-add scheme as the
        /// approval import, with update code 10 and ATTRIBUTE_ID 5 for the rule check. Unlike the
        /// approval import, the dialog result is not checked: only the returned data decides
        /// whether anything happens.
        /// </summary>
        private void btnImpISC_Click(object sender, System.EventArgs e)
        {
            StringBuilder msbErr = new StringBuilder();
            ArrayList oArray = new ArrayList();
            string[] sSql = new string[1];
            DataSet objDS = new DataSet();
            DataSet dsIntStatus = new DataSet();
            int iFocusedRowHandle;
            cUtilities oUtl;
            cProject oSys = null;
            Shared.NucleusEnumerators.ReturnCode_Nucleus rcReturnCode = Shared.NucleusEnumerators.ReturnCode_Nucleus.Failure;
            DataSet dsInput = null;
            DataSet dsOutput = null;
            DataRow drNewRow;
            int[] iUpdateCode = new int[1];
            int iRet = -1;
            string sRetNewID = string.Empty;
            string sLogFilePath = string.Empty;
            DataSet dsDelete = new DataSet();
            int iErrCode = 0;
            string sErrMsg = string.Empty;
            string sMsg = string.Empty;
            string Msg = string.Empty;
            DataRow[] dr;
            try
            {
                iFocusedRowHandle = gvISCMApping.FocusedRowHandle;
                frmSelectInternalStatusCode objSearch = new frmSelectInternalStatusCode(ref oTools);
                objSearch.iOrderId = iOrder_ID;
                objSearch.bCallForMultiSel = true;
                objSearch.ShowDialog();
                // coDs is read before Dispose so that the selection is available after the dialog
                // is released.
                dsIntStatus = objSearch.coDs;
                objSearch.Dispose();

                if (!(dsIntStatus != null && dsIntStatus.Tables.Count != 0 && dsIntStatus.Tables[0].Rows.Count > 0))
                    return;

                // Without the CHK and ORDER_ID columns the selection filters below cannot work, so
                // the handler stops.
                if(!dsIntStatus.Tables[0].Columns.Contains("CHK") || !dsIntStatus.Tables[0].Columns.Contains("ORDER_ID"))
                    return;

                // The two renames let the rest of the method read the code and description under
                // the INT_STATUS_* names, whichever naming the picker used.
                if (dsIntStatus.Tables[0].Columns.Contains("INTR_STAT_DESC"))
                {
                    dsIntStatus.Tables[0].Columns["INTR_STAT_DESC"].ColumnName = "INT_STATUS_DESC";
                }
                if (dsIntStatus.Tables[0].Columns.Contains("INTR_STAT_CODE"))
                {
                    dsIntStatus.Tables[0].Columns["INTR_STAT_CODE"].ColumnName = "INT_STATUS_CODE";
                }

                DataRow[] drs = null;
                drs = dsIntStatus.Tables[0].Select("ORDER_ID<>0 AND CHK=0");
                if(drs.Length >0)
                {
                    string _scompliance = string.Empty;
                    DataSet _dsrulesets = new DataSet();
                    for(int _i =0; _i < drs.Length; _i++)
                    {
                        // Builds the IN list the same way as the approval import. For example,
                        // codes X and Y give " N'X', N'Y'".
                        if(_scompliance.Length > 0)
                            _scompliance += ",";
                            _scompliance += " N'" + oTools.CompileSQL(drs[_i]["INT_STATUS_CODE"].ToString()) + "'";
                    }
                    string[] _sSql = new string[1];
                    // Lists rules in this order's rule sets whose detail row with ATTRIBUTE_ID 5
                    // has a value equal to one of the internal codes being removed. The query text
                    // is placed in sSql and run through GetData into _dsrulesets.
                    sSql[0] = @"*,SELECT Distinct RM.RULE_SET_NAME AS [Rule Set Name],R.RULE_DESCRIPTION as [Rule Name],ISC.INT_STATUS_CODE [Internal Status Code] FROM ORDER_RULE R
                                            INNER JOIN ORDER_RULE_SET_MSTR RM ON RM.RULE_SET_ID=R.RULE_SET_ID
                                            INNER JOIN ORDER_RULE_DTLS RD ON  RD.RULE_ID=R.RULE_ID  
                                            INNER JOIN ORDER_INT_STATUS_CODES ISC ON ISC.ORDER_ID=RM.ORDER_ID AND ISC.INT_STATUS_CODE=RD.ATTRIBUTE_VALUE
                                            WHERE RM.ORDER_ID=" + iOrder_ID + @" AND  RD.ATTRIBUTE_ID=5 AND ISC.INT_STATUS_CODE in(" + _scompliance + @")
                                            order by RULE_SET_NAME,RULE_DESCRIPTION
                                            ";
                     oTools.GetData(oTools.Native, sSql, ref _dsrulesets, ref sErrMsg);
                    // Any rule that uses a code being removed cancels both batches. The grid of
                    // conflicting rules is shown only if the user answers Yes.
                    if(_dsrulesets != null && _dsrulesets.Tables.Count > 0 && _dsrulesets.Tables[0].Rows.Count > 0)
                    {
                        if(MessageBox.Show(MsgManager.GetMessage("M_9047") + MsgManager.GetMessage("M_8037"), oTools.ApplicationName, MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            frmHelpGrid hlpGrid = new frmHelpGrid(MsgManager.GetMessage("M_9048"),_dsrulesets);
                            hlpGrid.ShowDialog();
                        }
                        return;
                    }
                }

                oSys = new cProject(ref oTools);
                iUpdateCode[0] = 10;
                DataRow[] ddd;
                // The same selection as drs, with the conditions in the other order: linked to the
                // order but unchecked, so these codes are removed.
                ddd = dsIntStatus.Tables[0].Select("CHK=0 and ORDER_ID<>0");
                if (ddd.Length != 0)
                {
                    if (!(oSys.GetSchemaUpdateProject(ref dsInput, iUpdateCode, ref sMsg) == NucleusEnumerators.ReturnCode_Nucleus.Successful))
                    {
                        throw new Exception(sMsg);
                    }

                    drNewRow = null;
                    drNewRow = dsInput.Tables["INPUT_MAIN"].NewRow();
                    drNewRow["PROCESS_ID"] = 1;
                    drNewRow["ORDER_ID"] = iOrder_ID;
                    dsInput.Tables["INPUT_MAIN"].Rows.Add(drNewRow);
                    dsInput.AcceptChanges();
                    for (int i = 0; i < ddd.Length; i++)
                    {
                        drNewRow = null;
                        // Each removal row carries only the code and the shared PROCESS_ID 1. The
                        // INPUT_MAIN row above ties the batch to the order.
                        drNewRow = dsInput.Tables["REMOVE_INT_STATUS_CODE"].NewRow();
                        drNewRow["PROCESS_ID"] = 1;
                        drNewRow["INT_STATUS_CODE"] = ddd[i]["INT_STATUS_CODE"];
                        dsInput.Tables["REMOVE_INT_STATUS_CODE"].Rows.Add(drNewRow);
                        dsInput.AcceptChanges();
                    }
                    rcReturnCode = oSys.UpdateProject(ref dsInput, ref sMsg);
                    // Failure with more than one details row, or a warning with at least one,
                    // opens the details window. Failure with only a message throws. Other results
                    // fall through to the add batch.
                    if (!(rcReturnCode == NucleusEnumerators.ReturnCode_Nucleus.Successful))
                    {
                        oUtl = new Nucleus_GateWay.cUtilities(ref oTools);

                        if (rcReturnCode == NucleusEnumerators.ReturnCode_Nucleus.Failure && dsInput != null && dsInput.Tables.Count > 1 && dsInput.Tables.Contains("PROCESS_DETAILS") && dsInput.Tables["PROCESS_DETAILS"].Rows.Count > 1)
                        {
                            dsOutput = new DataSet();
                            dsOutput.Merge(dsInput.Tables["PROCESS_DETAILS"]);
                            Msg = "Internal Status codes are not deleted";
                            iErrCode = oUtl.CreateErrorTable(ref dsOutput, ref sErrMsg);
                            if (iErrCode == -1 && sErrMsg.Length > 0)
                            {
                                throw new Exception(sErrMsg);
                            }
                            if (dsOutput != null && dsOutput.Tables.Count > 0 && dsOutput.Tables[0].Rows.Count > 0)
                            {
                                oUtl.ShowHelpWindow(dsOutput, Msg, 0, ref iRet);
                            }
                        }
                        else if (rcReturnCode == NucleusEnumerators.ReturnCode_Nucleus.SuccessfulWithWarning && dsInput != null && dsInput.Tables.Count > 1 && dsInput.Tables.Contains("PROCESS_DETAILS") && dsInput.Tables["PROCESS_DETAILS"].Rows.Count > 0)
                        {
                            dsOutput = new DataSet();
                            dsOutput.Merge(dsInput.Tables["PROCESS_DETAILS"]);
                            Msg = "Following Internal status codes are not deleted";
                            iErrCode = oUtl.CreateErrorTable(ref dsOutput, ref sErrMsg);
                            if (iErrCode == -1 && sErrMsg.Length > 0)
                            {
                                throw new Exception(sErrMsg);
                            }
                            if (dsOutput != null && dsOutput.Tables.Count > 0 && dsOutput.Tables[0].Rows.Count > 0)
                            {
                                oUtl.ShowHelpWindow(dsOutput, Msg, 0, ref iRet);
                            }
                        }
                        else if (rcReturnCode == NucleusEnumerators.ReturnCode_Nucleus.Failure && sMsg.Length > 0)
                        {
                            throw new Exception(sMsg);
                        }
                    }

                }

                // The return code and input data set are reset here, before the add selection is
                // even checked. The add batch therefore never reuses removal rows.
                rcReturnCode = Shared.NucleusEnumerators.ReturnCode_Nucleus.Failure;
                dsInput = null;
                dsInput = new System.Data.DataSet();
                // Codes that are checked but not yet linked to the order are sent as additions,
                // each with its code and description.
                ddd = dsIntStatus.Tables[0].Select("CHK=1 and ORDER_ID=0");
                if (ddd.Length != 0)
                {
                    if (!(oSys.GetSchemaUpdateProject(ref dsInput, iUpdateCode, ref sMsg) == NucleusEnumerators.ReturnCode_Nucleus.Successful))
                    {
                        throw new Exception(sMsg);
                    }

                    drNewRow = null;
                    drNewRow = dsInput.Tables["INPUT_MAIN"].NewRow();
                    drNewRow["PROCESS_ID"] = 1;
                    drNewRow["ORDER_ID"] = iOrder_ID;
                    dsInput.Tables["INPUT_MAIN"].Rows.Add(drNewRow);
                    dsInput.AcceptChanges();
                    for (int i = 0; i < ddd.Length; i++)
                    {
                        drNewRow = dsInput.Tables["ADD_INT_STATUS_CODE"].NewRow();
                        drNewRow["PROCESS_ID"] = 1;
                        drNewRow["INT_STATUS_CODE"] = ddd[i]["INT_STATUS_CODE"];
                        drNewRow["INT_STATUS_DESC"] = ddd[i]["INT_STATUS_DESC"];
                        dsInput.Tables["ADD_INT_STATUS_CODE"].Rows.Add(drNewRow);
                        dsInput.AcceptChanges();
                    }
                    rcReturnCode = oSys.UpdateProject(ref dsInput, ref sMsg);
                    if (!(rcReturnCode == NucleusEnumerators.ReturnCode_Nucleus.Successful))
                    {
                        oUtl = new Nucleus_GateWay.cUtilities(ref oTools);
                        iErrCode = -1;
                        dsOutput = null;
                        dsOutput = new System.Data.DataSet();
                        if (rcReturnCode == NucleusEnumerators.ReturnCode_Nucleus.Failure && dsInput != null && dsInput.Tables.Count > 1 && dsInput.Tables.Contains("PROCESS_DETAILS") && dsInput.Tables["PROCESS_DETAILS"].Rows.Count > 1)
                        {
                            dsOutput = new DataSet();
                            dsOutput.Merge(dsInput.Tables["PROCESS_DETAILS"]);
                            Msg = MsgManager.GetMessage("M_16600");
                            iErrCode = oUtl.CreateErrorTable(ref dsOutput, ref sErrMsg);
                            if (iErrCode == -1 && sErrMsg.Length > 0)
                            {
                                throw new Exception(sErrMsg);
                            }
                            if (dsOutput != null && dsOutput.Tables.Count > 0 && dsOutput.Tables[0].Rows.Count > 0)
                            {
                                oUtl.ShowHelpWindow(dsOutput, Msg, 0, ref iRet);
                            }
                        }
                        else if (rcReturnCode == NucleusEnumerators.ReturnCode_Nucleus.SuccessfulWithWarning && dsInput != null && dsInput.Tables.Count > 1 && dsInput.Tables.Contains("PROCESS_DETAILS") && dsInput.Tables["PROCESS_DETAILS"].Rows.Count > 0)
                        {
                            dsOutput = new DataSet();
                            dsOutput.Merge(dsInput.Tables["PROCESS_DETAILS"]);
                            Msg = MsgManager.GetMessage("M_16610");
                            iErrCode = oUtl.CreateErrorTable(ref dsOutput, ref sErrMsg);
                            if (iErrCode == -1 && sErrMsg.Length > 0)
                            {
                                throw new Exception(sErrMsg);
                            }
                            if (dsOutput != null && dsOutput.Tables.Count > 0 && dsOutput.Tables[0].Rows.Count > 0)
                            {
                                oUtl.ShowHelpWindow(dsOutput, Msg, 0, ref iRet);
                            }
                        }
                        else if (rcReturnCode == NucleusEnumerators.ReturnCode_Nucleus.Failure && sMsg.Length > 0)
                        {
                            throw new Exception(sMsg);
                        }
                    }
                }
                // Called after both batches when nothing threw or returned early.
                ISCopen();
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try { oTools.ErrorLog(Ex.ToString(), Ex.Message, string.Empty, this.Name, "WorkOrder"); }
                catch (Exception ex) { }
            }
        }

        private void btnRevokeArea_Click(object sender, EventArgs e)
        {
            RevokeArea();
        }

        private void btnReleaseArea_Click(object sender, EventArgs e)
        {
            Release();
        }

        private void cmnuAddArea_Click(object sender, EventArgs e)
        {
            // Reuses whatever iOrderAreaId was last set; only the sub-area command below refreshes
            // it.
            AddArea(false);
        }

        private void cmnuSubArea_Click(object sender, EventArgs e)
        {
            try
            {
                // A sub-area needs a parent, so the command stops with a message when no area node
                // is selected.
                if (xtlArea.Selection.Count == 0)
                {
                    MessageBox.Show(MsgManager.GetMessage("M_16636"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // The first selected node's ORD_AREA_ID becomes the parent id. If it does not
                // parse, TryParse sets iOrderAreaId to 0 and AddArea still runs.
                int.TryParse((xtlArea.Selection[0]["ORD_AREA_ID"]).ToString(), out iOrderAreaId);
                AddArea(true);
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Revokes the areas of the current order through cProject.RevokeArea. Any result other
        /// than Successful or Failure passes without a message.
        /// </summary>
        private void RevokeArea()
        {
            string sMessage = string.Empty;
            cProject oProject = new cProject(ref oTools);
            NucleusEnumerators.ReturnCode_Nucleus nRet = NucleusEnumerators.ReturnCode_Nucleus.Failure;
            try
            {
                // When bAreaOrderChanged is set, UpdateAreaSlNo runs on oDsProjectArea before the
                // revoke request is sent.
                if (bAreaOrderChanged)
                    UpdateAreaSlNo(oDsProjectArea);
                nRet = oProject.RevokeArea(iOrder_ID, ref sMessage);
                if (nRet == NucleusEnumerators.ReturnCode_Nucleus.Successful)
                {
                    MessageBox.Show("Successfully revoked", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (nRet == NucleusEnumerators.ReturnCode_Nucleus.Failure)
                    throw new Exception(sMessage);
            }
            catch (Exception ex)
            {
                // Errors are shown with the Information icon and logged. A logging failure is
                // ignored.
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try { oTools.ErrorLog(ex.ToString(), ex.Message, string.Empty, this.Name, "WorkOrder"); }
                catch { }
            }
        }

        /// <summary>
        /// Releases the areas of the current order. It follows the same steps as RevokeArea: handle
        /// pending area order, call the server, report success, or throw the Failure message.
        /// </summary>
        private void Release()
        {
            string sMessage = string.Empty;
            cProject oProject = new cProject(ref oTools);
            NucleusEnumerators.ReturnCode_Nucleus nRet = NucleusEnumerators.ReturnCode_Nucleus.Failure;
            try
            {
                // The area order is handled first, so the release request is sent after
                // UpdateAreaSlNo has run on the current sequence.
                if (bAreaOrderChanged)
                    UpdateAreaSlNo(oDsProjectArea);
                nRet = oProject.ReleaseArea(iOrder_ID, ref sMessage);
                if (nRet == NucleusEnumerators.ReturnCode_Nucleus.Successful)
                {
                    MessageBox.Show("Successfully released", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (nRet == NucleusEnumerators.ReturnCode_Nucleus.Failure)
                    throw new Exception(sMessage);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try { oTools.ErrorLog(ex.ToString(), ex.Message, string.Empty, this.Name, "WorkOrder"); }
                catch { }
            }
        }

        private void chkPackageBased_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Mirrors the checkbox into the integer field iChkPackageBased: 1 when checked, 0
                // otherwise.
                if (chkPackageBased.Checked)
                    iChkPackageBased = 1;
                else if (!chkPackageBased.Checked)
                    iChkPackageBased = 0;
            }
            catch
            {
            }
        }

        private void chkPackageBased_CheckStateChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Sets the range of the rule-set grid's spin editor from the focused row's RULE_SET_TYPE
        /// and PROGRESS_VALUE_TYPE. The range is 0 to 10,000,000 only for the pair (1, 2) and 0 to
        /// 100 for every other pair.
        /// </summary>
        private void gvRuleSet_FocusedColumnChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventArgs e)
        {
            System.Data.DataRow dr;
            int iRuleSetType = -1;
            int iAttributeSetId = 0;
            try
            {
                dr = gvRuleSet.GetDataRow(gvRuleSet.FocusedRowHandle);
                // With no focused data row, or without either column, the editor keeps whatever
                // range it already had.
                if (dr != null && dr.Table.Columns.Contains("RULE_SET_TYPE") && dr.Table.Columns.Contains("PROGRESS_VALUE_TYPE"))
                {
                    // A value that does not parse becomes 0 through TryParse, not the -1 it
                    // started with. Either way it falls into the 0 to 100 range.
                    int.TryParse(dr["RULE_SET_TYPE"].ToString(), out iRuleSetType);
                    int.TryParse(dr["PROGRESS_VALUE_TYPE"].ToString(), out iAttributeSetId);
                    // For example, RULE_SET_TYPE "1" with PROGRESS_VALUE_TYPE "2" allows up to
                    // 10000000. "1" with "1", or an empty cell, limits the value to 100.
                    if (iRuleSetType == 1 && iAttributeSetId == 2)
                    {
                        repositoryItemSpinEdit1.MinValue = 0;
                        repositoryItemSpinEdit1.MaxValue = 10000000;
                    }
                    else
                    {
                        repositoryItemSpinEdit1.MinValue = 0;
                        repositoryItemSpinEdit1.MaxValue = 100;
                    }
                }
            }
            catch (System.Exception Ex)
            {
                try { oTools.ErrorLog(Ex.ToString(), Ex.Message, string.Empty, this.Name, "WorkOrder"); }
                catch { }
            }
            finally
            {
            }
        }

        /// <summary>
        /// Decides whether the WrenchDrive root path can be browsed or edited. It uses btnSave's
        /// state, the text box contents, iVisitedWrenchDrive (whether the stored path has been
        /// loaded) and bDocAddedintoWrenchDrive (set once documents exist for the order).
        /// </summary>
        private void EnableWrenchDriveRootPath()
        {
            WrenchDrive.WrenchDrive oWD = new WrenchDrive.WrenchDrive(ref oTools);
            int iCnt = -1;
            try
            {
                // The path stays editable only while saving is possible and no documents have been
                // added. Otherwise the else branch marks it not editable.
                if (btnSave.Enabled&&!bDocAddedintoWrenchDrive)
                {                   
                    // On later visits, once the path has been loaded and is non-empty, the browse
                    // button is enabled without checking documents again.
                    if (txtRootPath.Text.Trim().Length > 0 && iVisitedWrenchDrive==1 && !bDocAddedintoWrenchDrive)
                    {
                       btnBrowseRootPath.Enabled = true;
                       return;
                    }
                    // On the first visit with an empty box, the stored ROOT_PATH for this order is
                    // loaded from CONFIG_WRENCH_DRIVE and the visit flag is set, so the query runs
                    // only once.
                    if (txtRootPath.Text.Trim().Length == 0 && iVisitedWrenchDrive == 0)
                    {
                        string sRtPath = string.Empty;
                        string sMessage = string.Empty;

                        try
                        {
                            oTools.GetFieldValue("SELECT ROOT_PATH FROM CONFIG_WRENCH_DRIVE WHERE ORDER_ID =  N'" + iOrder_ID + "'", ref sRtPath, ref sMessage);
                            txtRootPath.Text = sRtPath;
                            iVisitedWrenchDrive = 1;
                        }
                        catch (System.Exception Ex)
                        {
                            // A load failure is logged and the method returns without changing the
                            // browse button.
                            try { oTools.ErrorLog(Ex.ToString(), Ex.Message, "tcWO_SelectedIndexChanged", this.Name, "WorkOrder"); }
                            catch { }
                            return;
                        }
                    }
                    // If nothing was stored either, the user may browse for a root path.
                    if (txtRootPath.Text.Trim().Length == 0 && iVisitedWrenchDrive == 1)
                    {
                        btnBrowseRootPath.Enabled = true;
                        return;
                    }                                      
                    // Reached with a path present, for example straight after the first load found
                    // one. It asks WrenchDrive how many documents the order already has.
                    if(txtRootPath.Text.Trim().Length>0)
                    {
                        FunctionReturn oReturn;
                        oReturn = oWD.DocumentAddedToWrenchDrive(iOrder_ID, NucleusEnumerators.Nucleus_Objects.WorkOrder, ref iCnt);
                        if (oReturn.FunctionResult == FunctionReturn.Result.successful)
                        {
                            // Once any document exists, the path is locked: browse is disabled,
                            // editing is disabled, and the flag makes later calls take the
                            // not-editable branch.
                            if (iCnt > 0)
                            {
                                bDocAddedintoWrenchDrive = true;
                                btnBrowseRootPath.Enabled  = false;
                                bWrenchDriveEditable = false;
                            }
                            else
                            {
                                btnBrowseRootPath.Enabled = true;
                                bDocAddedintoWrenchDrive = false;
                                bWrenchDriveEditable = true;
                            }                           
                        }
                        else if(oReturn.FunctionResult == FunctionReturn.Result.error)
                            throw new System.ApplicationException(oReturn.Message);
                        else
                            throw new System.Exception(oReturn.Message);
                    }
                }
                else
                {
                    bWrenchDriveEditable = false;
                }
            }
            catch (System.ApplicationException Ex)
            {
                MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
            catch (System.Exception Ex)
            {
                try { oTools.ErrorLog(Ex.ToString(), Ex.Message, "tbWrenchDrive_Enter", this.Name, "WorkOrder"); }
                catch { }
            }
        }

        /// <summary>
        /// Runs the root path checks each time the WrenchDrive tab is entered.
        /// </summary>
        private void tbWrenchDrive_Enter(object sender, EventArgs e)
        {
            EnableWrenchDriveRootPath();
        }
    }
}
