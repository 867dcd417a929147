/*
 * Builds an order-edit request by filling the tables of a DataSet the caller supplies, using the
 * form's controls and its cached datasets; it does not send the request itself. UpdateOrder reads
 * the server date and formats the start and end pickers. It then adds one INPUT_MAIN row tagged
 * with PROCESS_ID and ORDER_ID, writes the order header onto it, and appends rows to child tables
 * for approval status codes, team resources, custom properties, order types, document numbering
 * templates and transmittal type life-cycle statuses. Several sections compare what was saved
 * before with what the form now holds, and from that queue add, update or remove rows. Along the
 * way it also changes form state: the team dataset, the two edit check boxes, and sProjStartDate
 * and sProjEndDate.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Linq;
using System.Globalization;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using DevExpress.XtraNavBar;
using WBizLogics;
using System.Data.SqlClient;
using DevExpress.Utils;
using CustomProperties;
using DevExpress.XtraGrid.Views.Base;
using Shared;
using Utilities;
using System.Runtime.CompilerServices;

namespace WorkOrder
{
    public partial class frmOrder : Form
    {

        /// <summary>
        /// Returns 1 when no exception reaches the second catch. The first catch returns the
        /// GetDate code, and the second returns -1 with the message in srErrUpdate. Every table
        /// name used below must already exist in oDsProjectUpdate with the columns written here.
        /// The header writes all target Rows[0] of INPUT_MAIN, so that table is expected to be
        /// empty on entry; otherwise they land on an older row rather than the one added here.
        /// </summary>
        private int UpdateOrder(int iOrderId, ref DataSet oDsProjectUpdate, ref string srErrUpdate)
        {
            // Collects text from FillProjectTeam and GetData, and finally the formatted error
            // message that goes back through srErrUpdate.
            string sMessage = "";
            string sServerDate = "";
            string sTimeZone = "";
            string sSqlString;
            string sSqlString1;
            // Return code shared by GetDate, GetData and the template lookup, and finally set to 1
            // or -1.
            int iRetVal = 0;
            // Starts at -1 and later takes the FillProjectTeam result. The first catch returns it
            // after copying in iRetVal.
            int iRetValResources = -1;
            int iEdit_WBS = 0;
            int iEdit_Project = 0;
            int iActive = 1;
            string sEdit_WBS = "";
            string sEdit_Project = "";
            int iAllowTimelog = -1;
            int iCalendar_Id = 0;
            ArrayList arrAllEmp = new ArrayList(0);
            OrderTools oToolsOrder = new OrderTools(ref oTools);
            // Reset to 0 before each team row and filled by reference in FindDuraion.
            decimal budgetDuration;
            budgetDuration = 0;
            // Reused as the new-row variable for every request table filled below.
            DataRow drModified = null;
            DataRow[] oRow = null;

            try
            {
                // Fills the time zone and server date by reference; those strings are not read
                // again in this method, only the return code matters to the first catch.
                iRetVal = oTools.GetDate(ref sTimeZone, ref sServerDate);

                // A fixed pattern with the en-US culture pins the '/' separator and the 24-hour
                // clock, so the text sent does not depend on the user's regional settings.
                sSqlString = dtpStartDate.Value.ToString("yyyy/MM/dd HH:mm", System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
                sSqlString1 = dtpEndDate.Value.ToString("yyyy/MM/dd HH:mm", System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
            }
            catch (Exception eException)
            {
                // sMessage is still empty at this point, so the caller gets an empty error string
                // and the details go only to the error log.
                srErrUpdate = sMessage; iRetValResources = iRetVal;
                // A failure while logging is swallowed so that it cannot replace the return code
                // being handed back.
                try { oTools.ErrorLog(eException.ToString(), eException.Message, "UpdateOrder", this.Name, "WorkOrder"); }
                catch { }

                return iRetValResources;
            }

            //passing endate as empty value
            //Check if order end date (dtpEndDate) is checked/not
            if (!dtpEndDate.Checked)
            {
                // An empty end string later makes sProjEndDate empty as well. It also means
                // END_DATE is sent as an empty string when iFlagEndDate is 1.
                sSqlString1 = string.Empty;
            }

            if (txtRevisionSeries.Tag == null || txtRevisionSeries.Tag.ToString() == string.Empty)
            {
                // Defaulting the Tag to 0 lets the DOC_REV_SERIES_ID step call ToString safely and
                // treat 0 as "no revision series".
                txtRevisionSeries.Tag = 0;
            }

            //Add the Order data to the dataset

            drModified = oDsProjectUpdate.Tables["INPUT_MAIN"].NewRow();
            // Every row this method adds carries the same Project_Edit.Main process id, which ties
            // it to this edit operation.
            drModified["PROCESS_ID"] = (int)Shared.NucleusEnumerators.Project_Edit.Main;
            drModified["ORDER_ID"] = iOrderId;
            oDsProjectUpdate.Tables["INPUT_MAIN"].Rows.Add(drModified);
            // AcceptChanges marks the new row Unchanged. The field writes in the try block below
            // then move it to Modified.
            oDsProjectUpdate.AcceptChanges();

            try
            {
                // Errors from UpdatePPE are ignored on purpose so that the rest of the request is
                // still built.
                UpdatePPE(ref oDsProjectUpdate);
            }
            catch
            {
            }

            // Defaults to 1, so when neither radio button is checked the value sent is the same as
            // for WBS.
            int actDurBasedOn = 1;
            if (rdbWbs.Checked) actDurBasedOn = 1;
            else if (rdbProject.Checked) actDurBasedOn = 0;

            // Only a fully checked box gives 1; an indeterminate state counts as 0.
            if (chkXrefEnabled.CheckState == CheckState.Checked)
            {
                iXrefEnabled = 1;
            }
            else
            {
                iXrefEnabled = 0;
            }

            // This block runs outside the try blocks, so a Tag that Convert.ToInt32 cannot parse
            // throws straight to the caller instead of producing an error message.
            if (txtProjectCalendar.Tag != null && txtProjectCalendar.Text != string.Empty)
            {
                sProjectCalendar = txtProjectCalendar.Text;
                iProjectCalendar = Convert.ToInt32(txtProjectCalendar.Tag);
            }
            else
            {
                // sProjectCalendar keeps its earlier text here; only iProjectCalendar 0 drives the
                // CALENDAR_ID choice below.
                iProjectCalendar = 0;
            }

            try
            {
                // Text fields are trimmed, so leading and trailing spaces typed into the form are
                // never stored.
                oDsProjectUpdate.Tables["INPUT_MAIN"].Rows[0]["ORDER_NO"] = txtOrderNo.Text.ToString().Trim();
                oDsProjectUpdate.Tables["INPUT_MAIN"].Rows[0]["ORDER_DESCRIPTION"] = txtDescription.Text.ToString().Trim();
                oDsProjectUpdate.Tables["INPUT_MAIN"].Rows[0]["ORDER_SHORT_DESCRIPTION"] = txtShortDesc.Text.ToString().Trim();
                oDsProjectUpdate.Tables["INPUT_MAIN"].Rows[0]["REMARKS"] = txtNotes.Text.ToString().Trim();
                oDsProjectUpdate.Tables["INPUT_MAIN"].Rows[0]["CURRENCY_SYMBOL"] = txtCurrencySymbol.Text.ToString().Trim();
                // A flag of 1 sends the formatted picker value; any other flag sends DBNull, which
                // clears the stored date.
                if (iFlagStartDate == 1) oDsProjectUpdate.Tables["INPUT_MAIN"].Rows[0]["START_DATE"] = sSqlString; else oDsProjectUpdate.Tables["INPUT_MAIN"].Rows[0]["START_DATE"] = DBNull.Value;
                if (iFlagEndDate == 1) oDsProjectUpdate.Tables["INPUT_MAIN"].Rows[0]["END_DATE"] = sSqlString1; else oDsProjectUpdate.Tables["INPUT_MAIN"].Rows[0]["END_DATE"] = DBNull.Value;

                // A positive id with a name sends the id, and 0 sends an empty string. A negative
                // id (for example a Tag of -1) matches neither branch, so CALENDAR_ID is left
                // unset.
                if (iProjectCalendar > 0 && sProjectCalendar.Length > 0)
                {
                    oDsProjectUpdate.Tables["INPUT_MAIN"].Rows[0]["CALENDAR_ID"] = iProjectCalendar;
                }
                else if (iProjectCalendar == 0)
                {
                    oDsProjectUpdate.Tables["INPUT_MAIN"].Rows[0]["CALENDAR_ID"] = string.Empty;
                }
                // A known customer code goes to CUSTOMER. Otherwise the free text goes to
                // CUSTOMER_NAME and CUSTOMER is left unset.
                if (sCustomerCode.Length > 0) oDsProjectUpdate.Tables["INPUT_MAIN"].Rows[0]["CUSTOMER"] = sCustomerCode; else oDsProjectUpdate.Tables["INPUT_MAIN"].Rows[0]["CUSTOMER_NAME"] = txtCustomer.Text;

                // PROJECT_MANAGER is written only when a manager is selected; PM_DESIGNATION is
                // always written, even when empty.
                if (txtPPE.Tag != null) oDsProjectUpdate.Tables["INPUT_MAIN"].Rows[0]["PROJECT_MANAGER"] = txtPPE.Tag;
                oDsProjectUpdate.Tables["INPUT_MAIN"].Rows[0]["PM_DESIGNATION"] = txtPPEDesi.Text.ToString().Trim();
                oDsProjectUpdate.Tables["INPUT_MAIN"].Rows[0]["MAN_HOUR_RATE"] = nudManHourRate.Value;
                // A Tag of "0" (including the default set earlier) becomes an empty
                // DOC_REV_SERIES_ID instead of the id 0.
                if (!txtRevisionSeries.Tag.ToString().Equals("0"))
                    oDsProjectUpdate.Tables["INPUT_MAIN"].Rows[0]["DOC_REV_SERIES_ID"] = txtRevisionSeries.Tag.ToString();
                else
                    oDsProjectUpdate.Tables["INPUT_MAIN"].Rows[0]["DOC_REV_SERIES_ID"] = string.Empty;

                oDsProjectUpdate.Tables["INPUT_MAIN"].Rows[0]["AGING_DAYS"] = nudAgeingDays.Value;
                oDsProjectUpdate.Tables["INPUT_MAIN"].Rows[0]["PERCENTAGE_COMPLETED_ORDER"] = nUpPercetageCompletion.Value;
                oDsProjectUpdate.Tables["INPUT_MAIN"].Rows[0]["ACT_DUR_BASED_ON"] = actDurBasedOn;
                // GENO_KEY is set only when the genealogy tree has a Tag, and Convert.ToInt32
                // throws on a non-numeric Tag.
                if (xtlPrjGenealogy.Tag != null) oDsProjectUpdate.Tables["INPUT_MAIN"].Rows[0]["GENO_KEY"] = Convert.ToInt32(xtlPrjGenealogy.Tag);

                //Update here check box control oStatus of Block manual replication
                oDsProjectUpdate.Tables["INPUT_MAIN"].Rows[0]["BLOCK_MANUAL_REPLICATION"] = chkBlockManualReplica.CheckState == CheckState.Checked ? 1 : 0;
                // Each check box maps to 1 only when fully Checked, so an indeterminate state
                // sends 0.
                oDsProjectUpdate.Tables["INPUT_MAIN"].Rows[0]["CALC_PROGRESS_BASED_ON"] = chkProjectProgressCWF.CheckState == CheckState.Checked ? 1 : 0;
                oDsProjectUpdate.Tables["INPUT_MAIN"].Rows[0]["RESTRICT_TIMELOG_FOR_PROJ_RES"] = chkRestrictTimelog.CheckState == CheckState.Checked ? 1 : 0;
                //Update here check box control oStatus of Retain manually added workflow resources
                oDsProjectUpdate.Tables["INPUT_MAIN"].Rows[0]["RETAIN_MANUALLY_ADDED_WF_RES"] = chkRetainManualRes.CheckState == CheckState.Checked ? 1 : 0;
                oDsProjectUpdate.Tables["INPUT_MAIN"].Rows[0]["ALLOW_MULT_DOC_REV"] = chkRestrictTransReleasedRev.CheckState == CheckState.Checked ? 1 : 0;

                //Update "Show all resources who all have logged timesheet,performed WF Task,assigned to Project" chkAllResources based oStatus
                oDsProjectUpdate.Tables["INPUT_MAIN"].Rows[0]["ORDER_VIEW_ALL_RESOURCES"] = chkAllResources.CheckState == CheckState.Checked ? 1 : 0;

                // These three columns are written only when the request schema has them; writing a
                // column a DataTable lacks would throw.
                if(oDsProjectUpdate.Tables["INPUT_MAIN"].Columns.Contains("ALLOW_DUPLICATE_FILE_NAME"))
                    oDsProjectUpdate.Tables["INPUT_MAIN"].Rows[0]["ALLOW_DUPLICATE_FILE_NAME"] = chkAllowDuplicateFileName.CheckState == CheckState.Checked ? 1 : 0;

                if(oDsProjectUpdate.Tables["INPUT_MAIN"].Columns.Contains("COMPLETE_TASK_ON_LINKED_DOC_WF_COMPLETE"))
                    oDsProjectUpdate.Tables["INPUT_MAIN"].Rows[0]["COMPLETE_TASK_ON_LINKED_DOC_WF_COMPLETE"] = chkCompTskOnWFComp.CheckState == CheckState.Checked ? 1 : 0;
                if(oDsProjectUpdate.Tables["INPUT_MAIN"].Columns.Contains("INHERIT_CUSTOM_PROPERTY_TO_LINK_OBJECT"))
                    oDsProjectUpdate.Tables["INPUT_MAIN"].Rows[0]["INHERIT_CUSTOM_PROPERTY_TO_LINK_OBJECT"] = chkInheritTaskCustomProperties.CheckState == CheckState.Checked ? 1 : 0;
                //Ageing days feature
                oDsProjectUpdate.Tables["INPUT_MAIN"].Rows[0]["AGEING_DAYS_HIGH"] = iAgeingDays_High;
                // The ageing thresholds come from form fields, not controls, so they send whatever
                // values were last stored in them.
                oDsProjectUpdate.Tables["INPUT_MAIN"].Rows[0]["AGEING_DAYS_MEDIUM"] = iAgeingDays_Medium;
                oDsProjectUpdate.Tables["INPUT_MAIN"].Rows[0]["AGEING_DAYS_LOW"] = iAgeingDays_Low;
                oDsProjectUpdate.Tables["INPUT_MAIN"].Rows[0]["XREF_ENABLED"] = iXrefEnabled;
                // iChkPackageBased and iChkConfidentialProject are form fields kept in step
                // elsewhere; they are sent as they are.
                oDsProjectUpdate.Tables["INPUT_MAIN"].Rows[0]["IS_PACKAGE_BASED_PROGRESS"] = iChkPackageBased;
                oDsProjectUpdate.Tables["INPUT_MAIN"].Rows[0]["IS_CONFIDENTIAL"] = iChkConfidentialProject;
                oDsProjectUpdate.Tables["INPUT_MAIN"].Rows[0]["DECIMAL_PRECISION"] = nudDecimalPercentage.Value;
                oDsProjectUpdate.Tables["INPUT_MAIN"].Rows[0]["CAN_EDIT_SCHEDULE_AFTER_APPROVAL"] = chkAllowEditTaskSchedule.CheckState == CheckState.Checked ? 1 : 0;

                //to add "ADD_APP_STATUS_CODE"

                if (sClient != sCustomerCode)
                {
                    // Runs only when the customer differs from sClient, and then copies every row
                    // of the customer approval dataset into ADD_APP_STATUS_CODE.
                    if (oDsCustomerApp != null)
                    {
                        foreach (System.Data.DataRow drRow in oDsCustomerApp.Tables[0].Rows)
                        {
                            drModified = null;
                            drModified = oDsProjectUpdate.Tables["ADD_APP_STATUS_CODE"].NewRow();
                            drModified["PROCESS_ID"] = (int)Shared.NucleusEnumerators.Project_Edit.Main;
                            drModified["APP_STAT_CODE"] = drRow["APP_STAT_CODE"].ToString();
                            drModified["DESCRIPTION"] = drRow["DESCRIPTION"].ToString();
                            drModified["CLIENT_CODE"] = drRow["CLIENT_CODE"].ToString();
                            // An empty PERCENTAGE_APPROVAL is skipped, so the column keeps its
                            // default instead of receiving an empty string.
                            if (drRow["PERCENTAGE_APPROVAL"].ToString().Length > 0) drModified["PERCENTAGE_APPROVAL"] = drRow["PERCENTAGE_APPROVAL"].ToString();
                            drModified["FIRST_ANTICIPATED"] = drRow["FIRST_ANTICIPATED"].ToString();
                            drModified["REVISION_REQUIRED"] = drRow["REVISION_REQUIRED"].ToString();
                            oDsProjectUpdate.Tables["ADD_APP_STATUS_CODE"].Rows.Add(drModified);
                        }
                    }
                }



                //If Project team has been loaded then update else not.
                if (grdPrjTeam.DataSource == null)
                {
                    // When the team grid was never bound, the team is loaded now so that the
                    // resource rows below are not built from nothing.
                    iRetValResources = FillProjectTeam(ref sMessage);
                }
                DataTable assignedAndManageableResources = null;
                if (grdPrjTeam.DataSource != null)
                    assignedAndManageableResources = ((DataView)grdPrjTeam.DataSource).ToTable();

                // The team is rebuilt only when a cached team with rows exists and a project
                // manager is chosen.
                if (oDsProjectTeam != null && oDsProjectTeam.Tables.Count > 0 && oDsProjectTeam.Tables[0].Rows.Count > 0 && txtPPE.Tag != null)
                {
                    // Clearing and re-importing replaces the cached team with the grid snapshot,
                    // so grid edits become the data that is sent.
                    oDsProjectTeam.Tables[0].Rows.Clear();
                    if (assignedAndManageableResources != null && assignedAndManageableResources.Rows.Count > 0)
                    {
                        for (int i = 0; i < assignedAndManageableResources.Rows.Count; i++)
                        {
                            oDsProjectTeam.Tables[0].ImportRow(assignedAndManageableResources.Rows[i]);
                        }
                    }

                    // The manager's login is upper-cased and passed through CompileSQL before
                    // being embedded in the filter text. Every matching row then gets both edit
                    // rights.
                    oRow = oDsProjectTeam.Tables[0].Select("LOGIN_NAME= '" + oTools.CompileSQL(txtPPE.Tag.ToString().ToUpper()) + "'");

                    foreach (DataRow dr in oRow)
                    {
                        dr["EDIT_WBS"] = 1;
                        dr["EDIT_PROJECT"] = 1;
                    }
                    // Commits the manager rights change so the team table has no pending row
                    // states.
                    oDsProjectTeam.Tables[0].AcceptChanges();
                    if (oDsProjectTeam != null && oDsProjectTeam.Tables.Count > 0 && oDsProjectTeam.Tables[0].Rows.Count > 0 && txtPPE.Tag.ToString() != null)
                    {
                        // Detaching the handler stops the programmatic Checked change from running
                        // chkWBSEdit_CheckedChanged; it is reattached right after.
                        chkWBSEdit.CheckedChanged -= new System.EventHandler(this.chkWBSEdit_CheckedChanged);
                        int iCount = 0;
                        // Counts rows with EDIT_WBS "1". The box is checked only when every row
                        // has it, so 3 of 4 rows leaves it unchecked.
                        for (int wLoop = 0; wLoop < oDsProjectTeam.Tables[0].Rows.Count; wLoop++)
                        {
                            if (oDsProjectTeam.Tables[0].Rows[wLoop]["EDIT_WBS"].ToString().Equals("1"))
                            {
                                iCount++;
                            }
                        }
                        if (iCount == oDsProjectTeam.Tables[0].Rows.Count)
                        {
                            chkWBSEdit.Checked = true;
                        }
                        else
                        {
                            chkWBSEdit.Checked = false;
                        }
                        chkWBSEdit.CheckedChanged += new System.EventHandler(this.chkWBSEdit_CheckedChanged);
                        //Check if all resources have edit project rights

                        chkProjectEdit.CheckedChanged -= new System.EventHandler(this.chkProjectEdit_CheckedChanged);
                        // Same all-rows rule as for WBS, this time for EDIT_PROJECT and with its
                        // own handler detached.
                        iCount = 0;
                        for (int ploop = 0; ploop < oDsProjectTeam.Tables[0].Rows.Count; ploop++)
                        {
                            if (oDsProjectTeam.Tables[0].Rows[ploop]["EDIT_PROJECT"].ToString().Equals("1"))
                            {
                                iCount++;
                            }
                        }
                        if (iCount == oDsProjectTeam.Tables[0].Rows.Count)
                        {
                            chkProjectEdit.Checked = true;
                        }
                        else
                        {
                            chkProjectEdit.Checked = false;
                        }
                        chkProjectEdit.CheckedChanged += new System.EventHandler(this.chkProjectEdit_CheckedChanged);
                    }
                }

                // Builds resource rows from the team table even when the rebuild above was
                // skipped, as long as the team dataset has a table.
                if (oDsProjectTeam != null && oDsProjectTeam.Tables.Count > 0)
                {
                    // Posts any cell still being edited in the team grid into its data source.
                    gvPrjTeam.PostEditor();
                    foreach (DataRow dr in oDsProjectTeam.Tables[0].Rows)
                    {
                        budgetDuration = 0;
                        // FindDuraion writes its result into budgetDuration. The same value goes
                        // into B_DURATION_ORG on the team row and into BUDGETED_DURATION on the
                        // request row.
                        FindDuraion(ref budgetDuration, dr);
                        dr["B_DURATION_ORG"] = budgetDuration;

                        // A failed TryParse sets its output to 0, so an empty ALLOW_TIMELOG or
                        // CALENDAR_ID is sent as 0, not as the initial -1.
                        int.TryParse(dr["ALLOW_TIMELOG"].ToString(), out iAllowTimelog);
                        int.TryParse(dr["CALENDAR_ID"].ToString(), out iCalendar_Id);

                        drModified = null;
                        drModified = oDsProjectUpdate.Tables["UPDATE_ORDER_RESOURCES"].NewRow();
                        drModified["PROCESS_ID"] = (int)Shared.NucleusEnumerators.Project_Edit.Main;
                        drModified["LOGIN_NAME"] = dr["LOGIN_NAME"].ToString();
                        // Convert.ToInt32 on an empty string throws, which sends the whole method
                        // to the catch and a -1 result.
                        drModified["EDIT_WBS"] = Convert.ToInt32(dr["EDIT_WBS"].ToString());
                        drModified["BUDGETED_DURATION"] = budgetDuration;
                        drModified["EDIT_PROJECT"] = Convert.ToInt32(dr["EDIT_PROJECT"].ToString());
                        drModified["ALLOW_TIMELOG"] = iAllowTimelog;
                        // Calendar id 0 means "no calendar" and is sent as an empty string.
                        if (iCalendar_Id == 0)
                        {
                            drModified["CALENDAR_ID"] = string.Empty;
                        }
                        else
                        {
                            drModified["CALENDAR_ID"] = iCalendar_Id.ToString();
                        }
                        drModified["COST_PER_HOUR"] = dr["COST_PER_HOUR"];
                        oDsProjectUpdate.Tables["UPDATE_ORDER_RESOURCES"].Rows.Add(drModified);
                    }
                    // Commits the B_DURATION_ORG values written into the team rows.
                    oDsProjectTeam.AcceptChanges();
                }
                // Custom values are refreshed from the custom properties form only if that tab was
                // visited; otherwise the cached oDSCustomProject is sent.
                if (iVisitedCustomPropertiesTab == 1 && oFrmCustom != null)
                {
                    oFrmCustom.RefreshDataSet();
                    oDSCustomProject = oFrmCustom.oDsCharacters;
                }


                // An empty custom dataset adds no ORDER_CUSTOM_PROPERTY rows and skips the LOV
                // query.
                if (oDSCustomProject != null && oDSCustomProject.Tables.Count > 0 && oDSCustomProject.Tables[0].Rows.Count > 0)
                {
                    DataSet oDsFolderLov = new DataSet();

                    int iObjTypeId = 0;
                    // The object type id is read from the first custom row only and is used for
                    // the whole query.
                    int.TryParse(oDSCustomProject.Tables[0].Rows[0]["OBJ_TYPE_ID"].ToString(), out iObjTypeId);

                    string[] sSql = new string[1];
                    // The leading "LOV_DETAILS," names the result table in the GetData request
                    // format. The query returns every LOV entry for the order object type (OBJ_TYPE
                    // 5), with FOLDER_ID filled only where the entry is linked to iFolderID.
                    sSql[0] = string.Format(@"LOV_DETAILS,SELECT CLM.LOV_ID,CCM.CLASS_ID,CLM.CHAR_ID,  CFV.FOLDER_ID,CLM.LOV_VALUE, CLM.LOV_DESCRIPTION,CLM.LOV_DISPLAY
                                FROM CUSTOM_LOV_MSTR CLM 
                                INNER JOIN CUSTOM_CHAR_MSTR CM  ON CM.CHAR_ID=CLM.CHAR_ID  
                                INNER JOIN CUSTOM_CLASS_CHAR_MSTR CCM ON CCM.CLASS_ID=CLM.CLASS_ID AND  CCM.CHAR_ID=CLM.CHAR_ID  
                                INNER JOIN CUSTOM_OBJ_TYPE_CLASS_LINK CCL ON CCL.CLASS_ID=CCM.CLASS_ID AND CCL.OBJ_TYPE=5 AND OBJ_TYPE_ID={0} 
                                 LEFT JOIN PERSONAL_FOLDER_CUSTOM_CHAR_LOV CFV on CFV.LOV_ID=CLM.LOV_ID AND CFV.FOLDER_ID={1}
                                WHERE CM.LOV_TYPE=1", iObjTypeId, iFolderID);

                    // The fallback lookup below checks that oDsFolderLov has rows, so a failed or
                    // empty query leaves only the first lookup in use.
                    iRetVal = oTools.GetData(oTools.Native, sSql, ref oDsFolderLov, ref sMessage);

                    DataRow[] oRowLOV = null;

                    int iPreviosClassID = -1, iPrevCharID = -1;
                    string[] strLovarr;

                    // For each custom row: LOV type 1 gives one request row per comma-separated
                    // display value, or a single empty row when there are no values. Every other
                    // type gives one row holding CHAR_VALUE.
                    for (int iLoop = 0; iLoop < oDSCustomProject.Tables[0].Rows.Count; iLoop++)
                    {
                        strLovarr = null;
                        if (oDSCustomProject.Tables[0].Rows[iLoop]["LOV_TYPE"].ToString().Equals("1"))
                        {
                            // Empty entries are removed, so "A,,B" gives two values and ",," gives
                            // none.
                            strLovarr = oDSCustomProject.Tables[0].Rows[iLoop]["CHAR_VALUE"].ToString().Split(new Char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                            if (strLovarr.Length > 0)
                            {
                                for (int iLovLoop = 0; iLovLoop < strLovarr.Length; iLovLoop++)
                                {
                                    // Reset for each value. TryParse also writes 0 when the id
                                    // text is not numeric.
                                    iPreviosClassID = -1;
                                    iPrevCharID = -1;

                                    int.TryParse(oDSCustomProject.Tables[0].Rows[iLoop]["CLASS_ID"].ToString(), out iPreviosClassID);
                                    int.TryParse(oDSCustomProject.Tables[0].Rows[iLoop]["CHAR_ID"].ToString(), out iPrevCharID);

                                    // The first lookup matches class, characteristic and display
                                    // text against the LOV_DETAILS table held in the custom
                                    // dataset.
                                    if (oDSCustomProject.Tables.Contains("LOV_DETAILS") && oDSCustomProject.Tables["LOV_DETAILS"].Rows.Count > 0)
                                    {
                                        oRowLOV = null;
                                        oRowLOV = oDSCustomProject.Tables["LOV_DETAILS"].Select(@"CLASS_ID=" + iPreviosClassID + " AND CHAR_ID ="
                                                + iPrevCharID + " AND LOV_DISPLAY='" + oTools.CompileSQL(strLovarr[iLovLoop]) + "'");
                                    }

                                    // The folder query is used only when the first lookup ran and
                                    // found nothing.
                                    if (oRowLOV != null && oRowLOV.Length == 0 && oDsFolderLov != null && oDsFolderLov.Tables.Count > 0 && oDsFolderLov.Tables[0].Rows.Count > 0)
                                    {
                                        // With iFolderID 0 this first looks for entries linked to
                                        // folder 0; with any other folder id, oRowLOV stays the
                                        // empty array from the first lookup.
                                        if (iFolderID == 0) oRowLOV = oDsFolderLov.Tables["LOV_DETAILS"].Select("FOLDER_ID=" + iFolderID + " AND CLASS_ID=" + iPreviosClassID + " AND CHAR_ID ="
                                                + iPrevCharID + " AND LOV_DISPLAY='" + oTools.CompileSQL(strLovarr[iLovLoop]) + "'");

                                        // Fall back to any entry with the same class,
                                        // characteristic and display, whatever the folder.
                                        if (oRowLOV.Length == 0)
                                        {
                                            oRowLOV = oDsFolderLov.Tables["LOV_DETAILS"].Select(" CLASS_ID=" + iPreviosClassID + " AND CHAR_ID ="
                                                    + iPrevCharID + " AND LOV_DISPLAY='" + oTools.CompileSQL(strLovarr[iLovLoop]) + "'");
                                        }
                                    }

                                    // LOV_ID is taken from the first match; with no match the row
                                    // goes out with LOV_ID unset.
                                    drModified = oDsProjectUpdate.Tables["ORDER_CUSTOM_PROPERTY"].NewRow();
                                    drModified["PROCESS_ID"] = (int)Shared.NucleusEnumerators.Project_Edit.Main;
                                    drModified["OBJECT_ID"] = iOrderId;
                                    drModified["OBJECT_TYPE"] = (int)Shared.NucleusEnumerators.ObjectType.ProjectEdit;
                                    drModified["CHAR_FIELD"] = oDSCustomProject.Tables[0].Rows[iLoop]["FIELD_NAME"].ToString();
                                    if (oRowLOV != null && oRowLOV.Length != 0)
                                    {
                                        drModified["LOV_ID"] = oRowLOV[0]["LOV_ID"].ToString();
                                    }
                                    oDsProjectUpdate.Tables["ORDER_CUSTOM_PROPERTY"].Rows.Add(drModified);
                                }
                            }
                            else
                            {
                                // A LOV property with no values is sent with an empty CHAR_VALUE.
                                drModified = oDsProjectUpdate.Tables["ORDER_CUSTOM_PROPERTY"].NewRow();
                                drModified["PROCESS_ID"] = (int)Shared.NucleusEnumerators.Project_Edit.Main;
                                drModified["OBJECT_ID"] = iOrderId;
                                drModified["OBJECT_TYPE"] = (int)Shared.NucleusEnumerators.ObjectType.ProjectEdit;
                                drModified["CHAR_FIELD"] = oDSCustomProject.Tables[0].Rows[iLoop]["FIELD_NAME"].ToString();
                                drModified["CHAR_VALUE"] = string.Empty;
                                oDsProjectUpdate.Tables["ORDER_CUSTOM_PROPERTY"].Rows.Add(drModified);
                            }
                        }
                        else
                        {
                            drModified = oDsProjectUpdate.Tables["ORDER_CUSTOM_PROPERTY"].NewRow();
                            drModified["PROCESS_ID"] = (int)Shared.NucleusEnumerators.Project_Edit.Main;
                            drModified["OBJECT_ID"] = iOrderId;
                            drModified["OBJECT_TYPE"] = (int)Shared.NucleusEnumerators.ObjectType.ProjectEdit;
                            drModified["CHAR_FIELD"] = oDSCustomProject.Tables[0].Rows[iLoop]["FIELD_NAME"].ToString();
                            // DATA_TYPE "3" values are parsed with Convert.ToDateTime under the
                            // current culture, then sent in the same en-US pattern as the order
                            // dates.
                            if (oDSCustomProject.Tables[0].Rows[iLoop]["DATA_TYPE"].ToString().Trim() == "3" && oDSCustomProject.Tables[0].Rows[iLoop]["CHAR_VALUE"].ToString().Trim().Length > 0)
                                drModified["CHAR_VALUE"] = Convert.ToDateTime(oDSCustomProject.Tables[0].Rows[iLoop]["CHAR_VALUE"].ToString()).ToString("yyyy/MM/dd HH:mm", System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
                            else
                                drModified["CHAR_VALUE"] = oDSCustomProject.Tables[0].Rows[iLoop]["CHAR_VALUE"].ToString();
                            oDsProjectUpdate.Tables["ORDER_CUSTOM_PROPERTY"].Rows.Add(drModified);
                        }
                    }
                    // Commits every change made to the request so far. Rows added after this point
                    // keep the Added state.
                    oDsProjectUpdate.AcceptChanges();
                }


                // STATUS N with an ORDER_TYPE_ID queues an add, A with an ORD_ITEM_ID queues an
                // update, and D with an ORD_ITEM_ID queues a removal. Any other status is ignored.
                if (oDsPtye != null && oDsPtye.Tables.Count > 0 && oDsPtye.Tables[0].Rows.Count > 0)
                {
                    foreach (System.Data.DataRow drRow in oDsPtye.Tables[0].Rows)
                    {
                        if (drRow["STATUS"].ToString().Equals("N"))
                        {
                            if (!drRow["ORDER_TYPE_ID"].ToString().Equals(""))
                            {
                                drModified = null;
                                drModified = oDsProjectUpdate.Tables["ADD_ORDER_TYPE"].NewRow();
                                drModified["PROCESS_ID"] = (int)Shared.NucleusEnumerators.Project_Edit.Main;
                                // ITEM_NAME and SITE_NAME are copied only when not DBNull, so new
                                // rows keep column defaults for missing values.
                                if (drRow["ITEM_NAME"] != DBNull.Value) { drModified["ITEM_NAME"] = drRow["ITEM_NAME"].ToString(); }
                                drModified["ORDER_TYPE_ID"] = Convert.ToInt32(drRow["ORDER_TYPE_ID"].ToString());
                                if (drRow["SITE_NAME"] != DBNull.Value) { drModified["SITE_NAME"] = drRow["SITE_NAME"].ToString(); }
                                oDsProjectUpdate.Tables["ADD_ORDER_TYPE"].Rows.Add(drModified);
                            }
                        }

                        if (drRow["STATUS"].ToString().Equals("A") && !drRow["ORD_ITEM_ID"].ToString().Equals(""))
                        {
                            drModified = null;
                            drModified = oDsProjectUpdate.Tables["UPDATE_ORDER_TYPE"].NewRow();
                            drModified["PROCESS_ID"] = (int)Shared.NucleusEnumerators.Project_Edit.Main;
                            drModified["ORD_ITEM_ID"] = Convert.ToInt32(drRow["ORD_ITEM_ID"].ToString());
                            drModified["ITEM_NAME"] = drRow["ITEM_NAME"].ToString();
                            drModified["ORDER_TYPE_ID"] = Convert.ToInt32(drRow["ORDER_TYPE_ID"].ToString());
                            drModified["SITE_NAME"] = drRow["SITE_NAME"].ToString();
                            oDsProjectUpdate.Tables["UPDATE_ORDER_TYPE"].Rows.Add(drModified);
                        }

                        if (drRow["STATUS"].ToString().Equals("D") && !drRow["ORD_ITEM_ID"].ToString().Equals(""))
                        {
                            drModified = null;
                            drModified = oDsProjectUpdate.Tables["REMOVE_ORDER_TYPE"].NewRow();
                            drModified["PROCESS_ID"] = (int)Shared.NucleusEnumerators.Project_Edit.Main;
                            drModified["ORD_ITEM_ID"] = Convert.ToInt32(drRow["ORD_ITEM_ID"].ToString());
                            oDsProjectUpdate.Tables["REMOVE_ORDER_TYPE"].Rows.Add(drModified);
                        }
                    }
                }

                //DocNumGen
                if (sTemplateList != null && sTemplateList.Length > 0)
                {
                    // Each selected template id becomes one ADD_DOC_NUM_TEMPLATE row.
                    for (int iInsert = 0; iInsert < sTemplateList.Length; iInsert++)
                    {
                        drModified = null;
                        drModified = oDsProjectUpdate.Tables["ADD_DOC_NUM_TEMPLATE"].NewRow();
                        drModified["PROCESS_ID"] = (int)Shared.NucleusEnumerators.Project_Edit.Main;
                        drModified["DOC_NUM_TEMPLATE_ID"] = sTemplateList[iInsert];
                        oDsProjectUpdate.Tables["ADD_DOC_NUM_TEMPLATE"].Rows.Add(drModified);
                    }
                }

                // When sSelTemplateList has entries, every template currently saved for the order
                // is queued for removal, alongside the adds above.
                if (sSelTemplateList != null && sSelTemplateList.Length > 0)
                {
                    List<Shared.NucleusEnumerators.Project.ProjectProperties> oProperty = new List<Shared.NucleusEnumerators.Project.ProjectProperties>();

                    Nucleus_GateWay.cProject oProject = new Nucleus_GateWay.cProject(ref oTools);
                    oProperty.Add(Shared.NucleusEnumerators.Project.ProjectProperties.Prj_Is_Restricted_By_Generator);
                    oProperty.Add(Shared.NucleusEnumerators.Project.ProjectProperties.Prj_Doc_Num_Templates);

                    // Only the generator restriction and template properties are requested. The
                    // result must hold a DOC_NUM_TEMPLATES table with rows before removals are
                    // queued.
                    if (oProject.GetProjectDetails(iOrderId, oTools.LoginName, ref oDsOrderID, oProperty, ref sMessage) == Shared.NucleusEnumerators.ReturnCode_Nucleus.Success)
                    {
                        if (oDsOrderID != null && oDsOrderID.Tables.Count > 1 && oDsOrderID.Tables["DOC_NUM_TEMPLATES"].Rows.Count > 0)
                        {
                            for (int iDelete = 0; iDelete < oDsOrderID.Tables["DOC_NUM_TEMPLATES"].Rows.Count; iDelete++)
                            {
                                drModified = null;
                                drModified = oDsProjectUpdate.Tables["REMOVE_DOC_NUM_TEMPLATE"].NewRow();
                                drModified["PROCESS_ID"] = (int)Shared.NucleusEnumerators.Project_Edit.Main;
                                drModified["DOC_NUM_TEMPLATE_ID"] = oDsOrderID.Tables["DOC_NUM_TEMPLATES"].Rows[iDelete]["DOC_NUM_TEMPLATE_ID"];
                                oDsProjectUpdate.Tables["REMOVE_DOC_NUM_TEMPLATE"].Rows.Add(drModified);
                            }
                        }
                    }
                    else
                        iRetVal = -1;
                }

                // add/remove transmittal types
                if (oDsProjectUpdate != null && oDsProjectUpdate.Tables.Count > 0)
                {
                    // With nothing saved, every linked row is added. Otherwise two kinds are
                    // added: statuses missing under saved type codes, and all rows of type codes
                    // that were not saved at all.
                    if (oDsProjectUpdate.Tables.Contains("ADD_TRANS_TYPE_LCS"))
                    {
                        if (oDsTransmitalSavedLCS == null || oDsTransmitalSavedLCS.Tables.Count == 0 || oDsTransmitalSavedLCS.Tables[0].Rows.Count == 0)
                        {
                            if (oDtTransmittalLinkedLCS != null && oDtTransmittalLinkedLCS.Rows.Count > 0)
                            {
                                for (int i = 0; i < oDtTransmittalLinkedLCS.Rows.Count; i++)
                                {
                                    DataRow oDr = oDsProjectUpdate.Tables["ADD_TRANS_TYPE_LCS"].NewRow();
                                    oDr["PROCESS_ID"] = (int)Shared.NucleusEnumerators.Project_Edit.Main;
                                    oDr["STATUS_CODE"] = oDtTransmittalLinkedLCS.Rows[i]["STATUS_CODE"].ToString();
                                    oDr["TRANS_TYPE_CODE"] = oDtTransmittalLinkedLCS.Rows[i]["TRANS_TYPE_CODE"].ToString();
                                    oDsProjectUpdate.Tables["ADD_TRANS_TYPE_LCS"].Rows.Add(oDr);
                                }
                                oDsProjectUpdate.Tables["ADD_TRANS_TYPE_LCS"].AcceptChanges();
                            }
                        }
                        else
                        {
                            if (oDtTransmittalLinkedLCS != null && oDtTransmittalLinkedLCS.Rows.Count > 0)
                            {
                                string sSelectedTransmittalTCode = string.Empty;
                                string sLoadedTransmittalsTCode = string.Empty;
                                string[] TransmittalTCodes = null;
                                // Saved codes are joined with commas and split back into an array;
                                // a null code becomes an empty entry.
                                sLoadedTransmittalsTCode = string.Join(",", oDsTransmitalSavedLCS.Tables[0].AsEnumerable().Select(r => r.Field<string>("TRANS_TYPE_CODE")));
                                if (sLoadedTransmittalsTCode != string.Empty && sLoadedTransmittalsTCode.Length > 0)
                                    TransmittalTCodes = sLoadedTransmittalsTCode.Split(',');

                                string strValue = string.Empty;
                                if (TransmittalTCodes != null && TransmittalTCodes.Length > 0)
                                {

                                    // Only adjacent repeats are skipped. For example, saved codes
                                    // T1,T1,T2 are processed as T1 then T2.
                                    for (int o = 0; o < TransmittalTCodes.Length; o++)
                                    {
                                        if (TransmittalTCodes[o] == strValue)
                                            continue;
                                        else
                                            strValue = TransmittalTCodes[o];

                                        // Each linked status for this saved code is added when the
                                        // saved table has no row with the same code and status.
                                        DataRow[] oRow1 = oDtTransmittalLinkedLCS.Select("TRANS_TYPE_CODE ='" + oTools.CompileSQL(TransmittalTCodes[o].ToString()) + "'");
                                        if (oRow1 != null && oRow1.Length > 0)
                                        {
                                            for (int i = 0; i < oRow1.Length; i++)
                                            {
                                                DataRow[] oDRow = oDsTransmitalSavedLCS.Tables[0].Select("TRANS_TYPE_CODE ='" + oTools.CompileSQL(TransmittalTCodes[o].ToString()) + "' AND STATUS_CODE='" + oTools.CompileSQL(oRow1[i]["STATUS_CODE"].ToString()) + "'");
                                                if (oDRow == null || oDRow.Length == 0)
                                                {
                                                    DataRow oDr = oDsProjectUpdate.Tables["ADD_TRANS_TYPE_LCS"].NewRow();
                                                    oDr["PROCESS_ID"] = (int)Shared.NucleusEnumerators.Project_Edit.Main;
                                                    oDr["STATUS_CODE"] = oRow1[i]["STATUS_CODE"].ToString();
                                                    oDr["TRANS_TYPE_CODE"] = oRow1[i]["TRANS_TYPE_CODE"].ToString();
                                                    oDsProjectUpdate.Tables["ADD_TRANS_TYPE_LCS"].Rows.Add(oDr);
                                                }
                                            }
                                            oDsProjectUpdate.Tables["ADD_TRANS_TYPE_LCS"].AcceptChanges();
                                        }
                                    }

                                    // For saved codes A and B this builds A','B, giving the filter
                                    // NOT IN ('A','B'), which picks the linked rows of types not
                                    // saved before.
                                    sSelectedTransmittalTCode = string.Join("','", oDsTransmitalSavedLCS.Tables[0].AsEnumerable().Select(r => r.Field<string>("TRANS_TYPE_CODE")));
                                    DataRow[] newLoadedTransmittalsTCode = oDtTransmittalLinkedLCS.Select("TRANS_TYPE_CODE NOT IN ('" + sSelectedTransmittalTCode + "')");
                                    if (newLoadedTransmittalsTCode != null && newLoadedTransmittalsTCode.Length > 0)
                                    {
                                        for (int i = 0; i < newLoadedTransmittalsTCode.Length; i++)
                                        {
                                            DataRow oDr = oDsProjectUpdate.Tables["ADD_TRANS_TYPE_LCS"].NewRow();
                                            oDr["PROCESS_ID"] = (int)Shared.NucleusEnumerators.Project_Edit.Main;
                                            oDr["STATUS_CODE"] = newLoadedTransmittalsTCode[i]["STATUS_CODE"].ToString();
                                            oDr["TRANS_TYPE_CODE"] = newLoadedTransmittalsTCode[i]["TRANS_TYPE_CODE"].ToString();
                                            oDsProjectUpdate.Tables["ADD_TRANS_TYPE_LCS"].Rows.Add(oDr);
                                        }
                                    }
                                }
                            }
                        }
                    }


                    // Removal works per distinct saved code. A code no longer linked at all has
                    // every saved row removed; a code still linked has only the saved statuses
                    // that are no longer linked removed.
                    if (oDsProjectUpdate.Tables.Contains("REMOVE_TRANS_TYPE_LCS"))
                    {
                        string sLoadedTCodes = string.Empty;
                        string[] strLoadedTCodes = null;
                        if (oDsTransmitalSavedLCS != null && oDsTransmitalSavedLCS.Tables.Count > 0 && oDsTransmitalSavedLCS.Tables[0].Rows.Count > 0)
                            sLoadedTCodes = string.Join(",", oDsTransmitalSavedLCS.Tables[0].AsEnumerable().Select(r => r.Field<string>("TRANS_TYPE_CODE")));
                        if (sLoadedTCodes != string.Empty && sLoadedTCodes.Length > 0)
                            strLoadedTCodes = sLoadedTCodes.Split(',');

                        string strValue = string.Empty;
                        if (strLoadedTCodes != null && strLoadedTCodes.Length > 0)
                        {

                            for (int p = 0; p < strLoadedTCodes.Length; p++)
                            {
                                if (strLoadedTCodes[p] == strValue)
                                    continue;
                                else
                                    strValue = strLoadedTCodes[p];

                                DataRow[] oDrRow1 = null;
                                // With no linked rows loaded, oDrRow1 stays null, so every saved
                                // row of this code is queued for removal.
                                if (oDtTransmittalLinkedLCS != null && oDtTransmittalLinkedLCS.Rows.Count > 0)
                                    oDrRow1 = oDtTransmittalLinkedLCS.Select("TRANS_TYPE_CODE ='" + oTools.CompileSQL(strLoadedTCodes[p].ToString()) + "'");
                                if (oDrRow1 == null || oDrRow1.Length == 0)
                                {
                                    DataRow[] oDRow = oDsTransmitalSavedLCS.Tables[0].Select("TRANS_TYPE_CODE ='" + oTools.CompileSQL(strLoadedTCodes[p].ToString()) + "'");
                                    if (oDRow != null && oDRow.Length > 0)
                                    {
                                        for (int i = 0; i < oDRow.Length; i++)
                                        {
                                            DataRow oDr = oDsProjectUpdate.Tables["REMOVE_TRANS_TYPE_LCS"].NewRow();
                                            oDr["PROCESS_ID"] = (int)Shared.NucleusEnumerators.Project_Edit.Main;
                                            oDr["STATUS_CODE"] = oDRow[i]["STATUS_CODE"].ToString();
                                            oDr["TRANS_TYPE_CODE"] = oDRow[i]["TRANS_TYPE_CODE"].ToString();
                                            oDsProjectUpdate.Tables["REMOVE_TRANS_TYPE_LCS"].Rows.Add(oDr);
                                        }
                                    }
                                }
                                else if (oDrRow1.Length > 0)
                                {
                                    DataRow[] oDRow = oDsTransmitalSavedLCS.Tables[0].Select("TRANS_TYPE_CODE ='" + oTools.CompileSQL(strLoadedTCodes[p].ToString()) + "'");
                                    if (oDRow != null && oDRow.Length > 0)
                                    {
                                        for (int i = 0; i < oDRow.Length; i++)
                                        {
                                            // oDrRow1 is known to be non-empty here, so
                                            // CopyToDataTable has rows to copy, and its statuses
                                            // can be searched with Select.
                                            DataRow[] oDrRow = oDrRow1.CopyToDataTable().Select("STATUS_CODE ='" + oTools.CompileSQL(oDRow[i]["STATUS_CODE"].ToString()) + "'");
                                            if (oDrRow == null || oDrRow.Length == 0)
                                            {
                                                DataRow oDr = oDsProjectUpdate.Tables["REMOVE_TRANS_TYPE_LCS"].NewRow();
                                                oDr["PROCESS_ID"] = (int)Shared.NucleusEnumerators.Project_Edit.Main;
                                                oDr["STATUS_CODE"] = oDRow[i]["STATUS_CODE"].ToString();
                                                oDr["TRANS_TYPE_CODE"] = oDRow[i]["TRANS_TYPE_CODE"].ToString();
                                                oDsProjectUpdate.Tables["REMOVE_TRANS_TYPE_LCS"].Rows.Add(oDr);
                                            }
                                        }
                                    }
                                }
                            }

                        }
                    }
                }
                //proj start date iff checked

                this.sProjStartDate = Convert.ToDateTime(this.dtpStartDate.Value).ToString("yyyy/MMM/dd") + " 12:00:00 AM";

                //Proj End date iff checked

                if (sSqlString1.Length != 0)
                {
                    // The end date is set only when its picker is checked and is stretched to the
                    // end of that day; the start date above is always set, at midnight. "MMM" uses
                    // the current culture's month abbreviation.
                    this.sProjEndDate = Convert.ToDateTime(this.dtpEndDate.Value).ToString("yyyy/MMM/dd") + " 11:59:59 PM";
                }
                else
                {
                    // An unchecked end date leaves sProjEndDate empty.
                    this.sProjEndDate = string.Empty;
                }

            }
            catch (Exception ex)
            {
                // Combines the M_5731 message text with the exception message as a general error;
                // the caller receives it through srErrUpdate.
                sMessage = oTools.GetMessage(WMsg.MsgManager.GetMessage("M_5731") + ex.Message, (int)Shared.NucleusEnumerators.DeltaErrorMessages.GeneralError, true);
                srErrUpdate = sMessage;
                iRetVal = -1;
                // Logged under this form's name; a logging failure is swallowed so that -1 is
                // still returned.
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "UpdateOrder", this.Name, "WorkOrder"); }
                catch { }

                return iRetVal;

            }

            // Any earlier value in iRetVal, including from GetData or the template lookup, is
            // replaced here, so callers get 1 whenever no exception reached the catch.
            iRetVal = 1;
            return iRetVal;
        }
    }
}
