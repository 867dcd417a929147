/*
 * Fills rule-of-credit attribute rows in the first table of oDsTempData from picker results and
 * keeps the grdROC grid in step with them. Each method finds one attribute row by
 * ATTRIBUTE_FIELD_NAME and writes the chosen display value to ATTRIBUTE_VALUE. For list pickers it
 * also writes a comma-joined list of codes to VALUE_INTERNAL. It then copies the text into the
 * grid's active editor, refreshes the main view and makes the matching button editor read-only
 * once a value is present. SelectWFStage first reads team, stage name, mode and routing flag from
 * those same rows to build its stage query; SelectLCS_ASC runs a modal search form that fills the
 * shared oDtLCS or oDtASC table by ref; SelectIntStatusCode loads statuses for iOrderID with no
 * dialog. Exceptions are shown with message M_14 and logged through oTools, and a failure while
 * logging is swallowed.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace WorkOrder
{
    public partial class frmRuleOfCredit : Form
    {
        #region private func

        /// <summary>
        /// To select the work flow stage 
        /// </summary>
        private void SelectWFStage()
        {
            // Reads the current filter values out of oDsTempData, asks Get_SelectWFStages for
            // matching stages and writes back only the first returned row's stage name, mode and
            // routing flag.
            DataSet oDsSearch = new DataSet();
            Workflow.CommonSearch oWorkflowSearch = new Workflow.CommonSearch(ref oTools);
            string sErrMsg = string.Empty;
            int iTeam_ID = 0;
            string sTeam_Code = string.Empty;
            string sStage_Name = string.Empty;
            // Stays -1 unless the WF_STAGE_MODE row holds exactly "0" or "1"; any other text,
            // including an empty value, leaves it at -1.
            int iStage_Mode = -1;
            string sSragceMode = string.Empty; ;
            int iWFAppOn = 0;
            DataRow oRow = null;
            DataRow[] dr = null;
            DevExpress.XtraGrid.Views.Grid.GridView oView;
            string sWFAppOn = string.Empty;
            // -1 means unset here too. The team id reset below also sets it back to -1.
            int iWFAppON = -1;
            try
            {
                // Each lookup acts only when exactly one row matches; zero or duplicate rows leave
                // the defaults above in place, and an unparsable VALUE_INTERNAL leaves iTeam_ID at
                // 0.
                dr = oDsTempData.Tables[0].Select("ATTRIBUTE_FIELD_NAME='WF_TEAM_ID'");
                if (dr.Length == 1)
                {
                    sTeam_Code = dr[0]["ATTRIBUTE_VALUE"].ToString();
                    int.TryParse(dr[0]["VALUE_INTERNAL"].ToString(), out iTeam_ID);
                }
                dr = oDsTempData.Tables[0].Select("ATTRIBUTE_FIELD_NAME='STAGE_NAME'");
                if (dr.Length == 1)
                {
                    sStage_Name = dr[0]["ATTRIBUTE_VALUE"].ToString();
                }
                dr = oDsTempData.Tables[0].Select("ATTRIBUTE_FIELD_NAME='WF_STAGE_MODE'");
                if (dr.Length == 1)
                {
                    sSragceMode = dr[0]["ATTRIBUTE_VALUE"].ToString();
                    if (sSragceMode == "0")  //For Entry
                        iStage_Mode = 0;
                    else if (sSragceMode == "1")  //For Exit
                        iStage_Mode = 1;
                }
                dr = oDsTempData.Tables[0].Select("ATTRIBUTE_FIELD_NAME='APPLY_ONLY_WHILE_ROUTING'");
                if (dr.Length == 1)
                {
                    sWFAppOn = dr[0]["ATTRIBUTE_VALUE"].ToString();
                    if (sWFAppOn == "0")
                        iWFAppON = 0;
                    else if (sWFAppOn == "1")
                        iWFAppON = 1;
                }


                // With no team id (row missing or VALUE_INTERNAL not a number), the other three
                // filters are reset, so the query is made with team 0, an empty stage name and
                // both modes at -1.
                if (iTeam_ID == 0)
                {
                    sStage_Name = string.Empty;
                    iStage_Mode = -1;
                    iWFAppON = -1;

                }
                // Only a return of 1 is handled; any other return skips all updates without a
                // message, and sErrMsg is not shown.
                if (oWorkflowSearch.Get_SelectWFStages(ref oDsSearch, iTeam_ID, sStage_Name, iStage_Mode, iWFAppON, ref sErrMsg) == 1)
                {
                    if (oDsSearch != null && oDsSearch.Tables.Count > 0 && oDsSearch.Tables[0].Rows.Count > 0)
                    {
                        if (oDsTempData != null && oDsTempData.Tables.Count > 0 && oDsTempData.Tables[0].Rows.Count > 0)
                        {
                            // oRow is shared by the three update blocks below, so each block
                            // checks the field name before writing.
                            DataRow[] odr = oDsTempData.Tables[0].Select("ATTRIBUTE_FIELD_NAME='STAGE_NAME'");
                            if (odr.Length == 1)
                                oRow = odr[0];
                            if (oRow["ATTRIBUTE_FIELD_NAME"].ToString() == "STAGE_NAME")
                            {
                                // The same trimmed stage name goes to the bound row and to the
                                // editor that is open, so the cell being edited shows the new text
                                // as well.
                                oRow["ATTRIBUTE_VALUE"] = oDsSearch.Tables[0].Rows[0]["STAGE_NAME"].ToString().Trim();
                                //To update the grid with the selected details
                                oView = (DevExpress.XtraGrid.Views.Grid.GridView)this.grdROC.FocusedView;
                                if (oView != null && oView.ActiveEditor != null)
                                    oView.ActiveEditor.Text = oDsSearch.Tables[0].Rows[0]["STAGE_NAME"].ToString().Trim();
                            }
                            // Redraws the grid from the updated rows; without it the other cells
                            // would not show the new value until the next refresh.
                            grdROC.MainView.RefreshData();
                            //Once Secting the Datarow then Disable the Edit property
                            if (oRow["ATTRIBUTE_VALUE"].ToString().Length > 0)
                                rpiButtonStageName.ReadOnly = true;
                        }

                        if (oDsTempData != null && oDsTempData.Tables.Count > 0 && oDsTempData.Tables[0].Rows.Count > 0)
                        {
                            DataRow[] odr = oDsTempData.Tables[0].Select("ATTRIBUTE_FIELD_NAME='WF_STAGE_MODE'");
                            if (odr.Length == 1)
                                oRow = odr[0];
                            // If WF_STAGE_MODE has no single match, oRow still points at the
                            // STAGE_NAME row, and this name check stops that row from being
                            // overwritten. "Exit" is stored as 1 and "Entry" as 0; any other mode
                            // text leaves the value unchanged.
                            if (oRow["ATTRIBUTE_FIELD_NAME"].ToString() == "WF_STAGE_MODE")
                            {
                                //If Entry Then 0 and If Exit the 1
                                if (oDsSearch.Tables[0].Rows[0]["WF_STAGE_MODE"].ToString().Trim() == "Exit")
                                    oRow["ATTRIBUTE_VALUE"] = 1;
                                else if (oDsSearch.Tables[0].Rows[0]["WF_STAGE_MODE"].ToString().Trim() == "Entry")
                                    oRow["ATTRIBUTE_VALUE"] = 0;
                            }
                            grdROC.MainView.RefreshData();
                            //Once Secting the Datarow then Disable the Edit property
                            if (oRow["ATTRIBUTE_VALUE"].ToString().Length > 0)
                                rpiButtonStageName.ReadOnly = true;
                        }

                        if (oDsTempData != null && oDsTempData.Tables.Count > 0 && oDsTempData.Tables[0].Rows.Count > 0)
                        {
                            DataRow[] odr = oDsTempData.Tables[0].Select("ATTRIBUTE_FIELD_NAME='APPLY_ONLY_WHILE_ROUTING'");
                            if (odr.Length == 1)
                                oRow = odr[0];
                            if (oRow["ATTRIBUTE_FIELD_NAME"].ToString() == "APPLY_ONLY_WHILE_ROUTING")
                            {
                                // The routing flag is copied as trimmed text, whereas the stage
                                // mode above is stored as a number.
                                oRow["ATTRIBUTE_VALUE"] = oDsSearch.Tables[0].Rows[0]["APPLY_ONLY_WHILE_ROUTING"].ToString().Trim();
                            }
                            grdROC.MainView.RefreshData();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The M_14 message is prefixed to the exception text; the inner try keeps a
                // logging failure from escaping the handler. No method name is passed to the log
                // here.
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_14") + ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "WorkOrder");
                }
                catch { }
            }
            finally
            {
                // Only the local references are cleared; oDsTempData and the grid keep the values
                // written above.
                oDsSearch = null;
                oWorkflowSearch = null;
            }
        }


        /// <summary>
        /// To select the LCS / ASC
        /// </summary>
        /// <param name="iType"></param>
        private void SelectLCS_ASC(int iType)
        {
            // An iType of 3 opens the lifecycle status search, and any other value opens the
            // approval status code search; both follow the same dialog, row-update, refresh and
            // lock steps.
            Search.frmLifecycleStatusSearch oSearchLCS = null;
            Search.frmSelectApprovalCode oSearchASC = null;
            string sErrMsg = string.Empty;
            string sColName = string.Empty;
            DataRow oRow = null;
            DevExpress.XtraGrid.Views.Grid.GridView oView;
            string sLCS_ASC = string.Empty;
            try
            {
                if (iType == 3)
                {
                    //To Open the LCS form
                    oSearchLCS = new Search.frmLifecycleStatusSearch(1, iOrderID, iOrgSlno, ref oDtLCS, true, ref oTools);
                    // ShowDialog blocks until the search form closes; a result other than OK
                    // leaves the row, the editor and the button editor unchanged.
                    oSearchLCS.ShowDialog();
                    if (oSearchLCS.DialogResult == DialogResult.OK)
                    {
                        if (oDsTempData != null && oDsTempData.Tables.Count > 0 && oDsTempData.Tables[0].Rows.Count > 0)
                        {
                            DataRow[] odr = oDsTempData.Tables[0].Select("ATTRIBUTE_FIELD_NAME='LCS_CODE'");
                            if (odr.Length == 1)
                                oRow = odr[0];
                            // After OK, ATTRIBUTE_VALUE takes the form's sDispCode and
                            // VALUE_INTERNAL takes every attribute_value in oDtLCS, which the
                            // search form received by ref.
                            if (oRow["ATTRIBUTE_FIELD_NAME"].ToString() == "LCS_CODE")
                            {
                                //To update the table with the selected lcs details
                                oRow["ATTRIBUTE_VALUE"] = oSearchLCS.sDispCode.Trim();
                                //To update the grid with the selected lcs details
                                oView = (DevExpress.XtraGrid.Views.Grid.GridView)this.grdROC.FocusedView;
                                if (oView != null && oView.ActiveEditor != null)
                                    oView.ActiveEditor.Text = oSearchLCS.sDispCode.Trim();

                                // For rows "A" and "B" this gives "A,B"; a null attribute_value
                                // adds an empty item, so "A", null, "C" gives "A,,C".
                                sLCS_ASC = string.Join(",", oDtLCS.AsEnumerable()
                                .Select(r => r.Field<string>("attribute_value")));

                                oRow["VALUE_INTERNAL"] = sLCS_ASC;
                            }
                            // The LCS button editor is made read-only only when a non-empty
                            // display code was written, so an empty selection can still be picked
                            // again.
                            grdROC.MainView.RefreshData();
                            //Once Secting the Datarow thendisable the Edit property
                            if (oRow["ATTRIBUTE_VALUE"].ToString().Length > 0)
                                rpiButtonLCS.ReadOnly = true;
                        }
                    }
                }
                else
                {
                    //To open the ASC form
                    oSearchASC = new Search.frmSelectApprovalCode(ref oTools, iOrderID, iOrgSlno, ref oDtASC, true);
                    // The approval search fills oDtASC by ref, and its codes end up in the
                    // APP_STAT_CODE row in the same way as the LCS branch.
                    oSearchASC.ShowDialog();
                    if (oSearchASC.DialogResult == DialogResult.OK)
                    {
                        if (oDsTempData != null && oDsTempData.Tables.Count > 0 && oDsTempData.Tables[0].Rows.Count > 0)
                        {
                            DataRow[] odr = oDsTempData.Tables[0].Select("ATTRIBUTE_FIELD_NAME='APP_STAT_CODE'");
                            if (odr.Length == 1)
                                oRow = odr[0];
                            if (oRow["ATTRIBUTE_FIELD_NAME"].ToString() == "APP_STAT_CODE")
                            {
                                //To update the table with the selected asc details
                                oRow["ATTRIBUTE_VALUE"] = oSearchASC.sDispCode.Trim();
                                //To update the grid with the selected asc details
                                oView = (DevExpress.XtraGrid.Views.Grid.GridView)this.grdROC.FocusedView;
                                if (oView != null && oView.ActiveEditor != null)
                                    oView.ActiveEditor.Text = oSearchASC.sDispCode.Trim();

                                // Joined with commas in row order, the same way as the LCS list
                                // above.
                                sLCS_ASC = string.Join(",", oDtASC.AsEnumerable()
                                .Select(r => r.Field<string>("attribute_value")));
                                oRow["VALUE_INTERNAL"] = sLCS_ASC;

                            }
                            // The approval status button editor is locked once the row holds a
                            // non-empty code.
                            grdROC.MainView.RefreshData();
                            //Once Secting the Datarow thendisable the Edit property
                            if (oRow["ATTRIBUTE_VALUE"].ToString().Length > 0)
                                rpiButtonApprovalStatusCode.ReadOnly = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Same handling as in SelectWFStage, but the log entry names this method.
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_14") + ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "SelectLCS_ASC", this.Name, "WorkOrder");
                }
                catch { }
            }
            finally
            {
                oSearchLCS = null;
                oSearchASC = null;
            }
        }


        /// <summary>
        /// Fetches internal status codes for iOrderID and applies them with no user choice. The
        /// first row's code becomes the display value, and every code is joined into
        /// VALUE_INTERNAL. The results are kept in the form field oDsIntStatusSearch, which each
        /// call replaces with a new DataSet.
        /// </summary>
        private void SelectIntStatusCode()
        {
            string sErrMsg = string.Empty;
            oDsIntStatusSearch = new DataSet();
            int iRVal = 0;
            Search.CommomSearch oLCSSearch = new Search.CommomSearch(ref oTools);
            DataRow oRow = null;
            DevExpress.XtraGrid.Views.Grid.GridView oView = null;
            string sCodes = string.Empty;

            try
            {
                iRVal = oLCSSearch.Get_InternalStatus(ref oDsIntStatusSearch, ref sErrMsg, iOrderID);
                // A return other than 1 is turned into an exception that carries sErrMsg, so it
                // reaches the same message box and log as other failures.
                if (iRVal != 1)
                {
                    throw new Exception(sErrMsg);
                }

                // An empty result changes nothing and shows no message.
                if (oDsIntStatusSearch != null && oDsIntStatusSearch.Tables.Count != 0 && oDsIntStatusSearch.Tables[0].Rows.Count != 0)
                {
                    if (oDsTempData != null && oDsTempData.Tables.Count > 0 && oDsTempData.Tables[0].Rows.Count > 0)
                    {
                        DataRow[] odr = oDsTempData.Tables[0].Select("ATTRIBUTE_FIELD_NAME='INTR_STAT_CODE'");
                        if (odr.Length == 1)
                            oRow = odr[0];
                        if (oRow["ATTRIBUTE_FIELD_NAME"].ToString() == "INTR_STAT_CODE")
                        {
                            //To update the table with the seletced INTERNAL_STATUS details
                            oRow["ATTRIBUTE_VALUE"] = oDsIntStatusSearch.Tables[0].Rows[0]["INTR_STAT_CODE"].ToString().Trim();
                            //To update the grid with the selected INTERNAL_STATUS details
                            oView = (DevExpress.XtraGrid.Views.Grid.GridView)grdROC.FocusedView;
                            if (oView != null && oView.ActiveEditor != null)
                                oView.ActiveEditor.Text = oDsIntStatusSearch.Tables[0].Rows[0]["INTR_STAT_CODE"].ToString().Trim();

                            // Every returned row counts, not only the first; two rows holding "X"
                            // and "Y" store "X,Y" while the display value stays "X".
                            sCodes = string.Join(",", oDsIntStatusSearch.Tables[0].AsEnumerable()
                                .Select(r => r.Field<string>("INTR_STAT_CODE")));
                            oRow["VALUE_INTERNAL"] = sCodes;
                        }
                        // The internal status button editor is locked only after a non-empty code
                        // has been written.
                        grdROC.MainView.RefreshData();
                        //Once Secting the Datarow thendisable the Edit property
                        if (oRow["ATTRIBUTE_VALUE"].ToString().Length > 0)
                            rpiButtonInternalStatusCode.ReadOnly = true;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_14") + ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "SelectIntStatusCode", this.Name, "WorkOrder");
                }
                catch { }
            }
            finally
            {
                // Only the search helper reference is dropped; oDsIntStatusSearch stays on the
                // form.
                oLCSSearch = null;
            }
        }


        #endregion
    }
}
