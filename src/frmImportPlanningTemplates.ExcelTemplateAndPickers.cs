/*
 * Builds an Excel import template for rule sets and handles the grid pickers that fill in rule
 * attributes on the import form. GenerateExcelTemplate loads master data and asks which rule
 * properties to include. It then builds a comma-separated header list and passes it to the Excel
 * interface. Afterwards it saves the output folder to the config file and opens, reveals or
 * reports the file according to a cached option. Each picker acts on the focused rule row of
 * gvRuleSet: it writes the visible value into that row of oDsExcelData table 0, then replaces the
 * matching RULE_ID and ATTRIBUTE_ID rows in table 1, which holds the rule's attribute values. The
 * row-style handler paints flagged rows red.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using Shared;
using Nucleus_GateWay;
using Services;
using System.Linq;

using System.IO;

using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.Skins;
using DevExpress.LookAndFeel;
using Utilities.Documents;
using Services.Documents;
using Utility;
using CusValidations;


namespace WorkOrder
{
	public partial class frmImportPlanningTemplates : DevExpress.XtraEditors.XtraForm
	{
        #region ExcelOperation

        /// <summary>
        /// Returns 1 once the template step completes, including when the Excel interface does not
        /// report success. Returns -1 after any exception; its message is shown, logged and copied
        /// into rsErr.
        /// </summary>
        private int GenerateExcelTemplate(ref string rsErr)
        {
            int iRetValue = -1;
            DataSet oDsTempUDF = new DataSet();
            DataSet oDsTempPers = new DataSet();
            DataSet oDsAssessSet = null;
            DataSet oDsTempLov = new DataSet();

            DataSet oDsTempHints = new DataSet();
            string sErrMsg = string.Empty;
            string sDetails = string.Empty;
            string sDetailsTmp = string.Empty;
            string sTableName = string.Empty;
            string sLRPickListInfo = string.Empty;
            string sBaseColumnNames = string.Empty;
            Nucleus_GateWay.cUtilities oUtilities = new Nucleus_GateWay.cUtilities(ref oTools);
            NucleusEnumerators.ReturnCode_Nucleus eReturnCode = NucleusEnumerators.ReturnCode_Nucleus.Failure;
            int iCategoryId = -1;
            int iAttributeId = -1;
            string sKey = string.Empty;
            string sValue = string.Empty;
            string sWBSExportDetails = string.Empty;
            int iReturnValue = 0;
            DataSet oDsWBSExportDetails = new DataSet();

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // GetMasterDetails must return 1; otherwise its error text becomes the exception
                // message and generation stops before any dialog opens.
                iRetValue = GetMasterDetails(ref oDsAssessSet, ref sErrMsg);
                if (iRetValue != 1)
                    throw new Exception(sErrMsg);





                // Fixed leading column names, asterisks included. Every selected property is
                // appended after them, comma-separated, in the row order of the properties table.
                sLRPickListInfo = "Rule Set Name*,Rule Name*,Percentage,Scheduled Finish Date,Forecast Finish Date";


                string FilePath = string.Empty;
                //Retrieving default Template folder path
                string sConfigPath = System.Windows.Forms.Application.StartupPath;
                // The config file path is the startup folder plus WrenchConfig.xml; the backslash
                // is added only when the startup path does not already end in one.
                if (!sConfigPath[sConfigPath.Length - 1].ToString().Equals(@"\"))
                {
                    sConfigPath += @"\";
                }
                sConfigPath += "WrenchConfig.xml";


                // Reads the last used template folder stored under TEMPLATE_PATH and PRJ_RULE_SET
                // in that config file.
                iRetValue = Manager.ReadData("TEMPLATE_PATH", "PRJ_RULE_SET", out FilePath, sConfigPath, out sDetails);

                // A folder that no longer exists is cleared to empty, and a kept one gets a
                // trailing backslash. So FilePath reaches the generator either empty or ending in
                // a separator.
                if (FilePath.Trim().Length > 0)
                {
                    if (!System.IO.Directory.Exists(FilePath))
                        FilePath = string.Empty;

                    if (FilePath.Length > 0)
                    {
                        if (FilePath.Substring((FilePath.Length - 1), 1) != @"\")
                            FilePath = FilePath + @"\";
                    }
                }

                DataSet oDsCPPrograms = new DataSet();
                AppLink.ExcelInterface m_oExcelInterface = new AppLink.ExcelInterface(ref oTools);

                // A blank project name is replaced by "Rule Set" before illegal file-name
                // characters are stripped. sProject is a form field, so the cleaned name persists
                // after this call.
                if (sProject.Trim().Length == 0)
                    sProject = "Rule Set";

                sProject = oTools.RemoveIllegalCharacters_In_FileNames(sProject);

                sDetails = string.Empty;

                // The sheet name carries the destination project id; for example, project 42 gives
                // RULE_SET_42.
                string sSheetName = "RULE_SET_" + iDestProjectId.ToString();

                frmRuleProperties ofrm = new frmRuleProperties(ref oTools);
                // Cancelling the rule property dialog throws with a message, so the catch shows it
                // and the method returns -1 without building a template.
                if (ofrm.ShowDialog() == DialogResult.Cancel)
                {
                    throw new Exception(WMsg.MsgManager.GetMessage("M_17005"));
                }
                oDsTempPers = ofrm.oDsRuleProperties;

                // Rows with LOV_TYPE 1 have their value lists fetched into oDsTempLov for the
                // generator. The second overload below loads the usage table that supplies their
                // header names.
                DataRow[] drRule = oDsTempPers.Tables[0].Select("LOV_TYPE = 1");
                if (drRule != null && drRule.Length > 0)
                {
                    iRetValue = GetCustomPropertiesDetails(drRule, ref oDsTempLov, ref sDetails);
                }

                DataSet oDsUDFUsage = new DataSet();
                iRetValue = GetCustomPropertiesDetails(ref oDsUDFUsage, ref sDetails);

                if (oDsTempPers != null && oDsTempPers.Tables.Count > 0 && oDsTempPers.Tables[0].Rows.Count > 0)
                {
                    for (int i = 0; i < oDsTempPers.Tables[0].Rows.Count; i++)
                    {
                        // Standard properties (IS_CUSTOM 0) add ATTRIBUTE_NAME unchanged. Custom
                        // LOV_TYPE 0 properties append class and object; for example, Color with
                        // class Pump and object Asset becomes "Color(Pump - Asset)". Rows with any
                        // other IS_CUSTOM value add no header.
                        if (oDsTempPers.Tables[0].Rows[i]["IS_CUSTOM"].ToString() == "0")
                        {
                            if (sLRPickListInfo.Length > 0)
                                sLRPickListInfo += ",";

                            sLRPickListInfo += oDsTempPers.Tables[0].Rows[i]["ATTRIBUTE_NAME"].ToString();
                        }
                        else if (oDsTempPers.Tables[0].Rows[i]["IS_CUSTOM"].ToString() == "1")
                        {
                            if (oDsTempPers.Tables[0].Rows[i]["LOV_TYPE"].ToString() == "0")
                            {
                                if (sLRPickListInfo.Length > 0)
                                    sLRPickListInfo += ",";

                                sLRPickListInfo += oDsTempPers.Tables[0].Rows[i]["ATTRIBUTE_NAME"].ToString() + "(" + oDsTempPers.Tables[0].Rows[i]["CLASS_NAME"].ToString() + " - " + oDsTempPers.Tables[0].Rows[i]["OBJECT"].ToString() + ")";
                            }
                            else if (oDsTempPers.Tables[0].Rows[i]["LOV_TYPE"].ToString() == "1")
                            {
                                if (oDsUDFUsage != null && oDsUDFUsage.Tables.Count > 0)
                                {
                                    // A custom LOV_TYPE 1 property uses CHAR_NAME from the first
                                    // usage row matching its class, attribute and object type. If
                                    // no usage row matches, or the usage table is missing, the
                                    // property adds no header at all.
                                    DataRow[] dr = oDsUDFUsage.Tables[0].Select("CLASS_ID =" + oDsTempPers.Tables[0].Rows[i]["CLASS_ID"].ToString() + " AND CHAR_ID =" + oDsTempPers.Tables[0].Rows[i]["ATTRIBUTE_ID"].ToString() + "AND OBJECT =" + oDsTempPers.Tables[0].Rows[i]["OBJECT_TYPE"].ToString() + "");

                                    if (dr != null && dr.Length > 0)
                                    {
                                        if (sLRPickListInfo.Length > 0)
                                            sLRPickListInfo += ",";

                                        sLRPickListInfo += dr[0]["CHAR_NAME"].ToString();
                                    }
                                }
                            }
                        }
                    }
                }

                // The generator returns the written file path in sDetailsTmp and any error text in
                // sDetails. Error text longer than one character aborts with that text as the
                // message.
                iRetValue = m_oExcelInterface.GenerateExcelTemplateforProjectRulesSSG(oDsTempLov, oDsAssessSet, sLRPickListInfo, sSheetName, sProject, iDestProjectId, ref FilePath, out sDetailsTmp, out sDetails);
                if (sDetails.Length > 1)
                    throw new Exception(sDetails);

                if (iRetValue == 1)
                {
                    // The folder is saved back only when a file path came back. The next run then
                    // starts in the folder where this template was written.
                    if (sDetailsTmp.Length > 0)
                    {
                        FilePath = System.IO.Path.GetDirectoryName(sDetailsTmp);
                        if (FilePath.Substring((FilePath.Length - 1), 1) != @"\")
                            FilePath = FilePath + @"\";

                        iRetValue = Manager.WriteData("TEMPLATE_PATH", "PRJ_RULE_SET", FilePath, sConfigPath, out sDetails);

                    }

                    // Category 10 with attribute 0 reads a cached option. Its CACHE_VALUE text is
                    // parsed as a WBS_ExportCopyOption name or number. A failed lookup or an empty
                    // result falls back to 0. Text that does not parse throws, which is reported
                    // through the catch although the file has already been written.
                    iCategoryId = 10;
                    iAttributeId = 0;
                    eReturnCode = oUtilities.GetCacheDetails(out oDsWBSExportDetails, iCategoryId, iAttributeId, sWBSExportDetails, out sDetails);

                    if (eReturnCode == NucleusEnumerators.ReturnCode_Nucleus.Success)
                    {
                        if (oDsWBSExportDetails != null && oDsWBSExportDetails.Tables.Count > 0 && oDsWBSExportDetails.Tables[0].Rows.Count > 0)
                        {
                            sValue = oDsWBSExportDetails.Tables[0].Rows[0]["CACHE_VALUE"].ToString();
                            iReturnValue = (int)Enum.Parse(typeof(NucleusEnumerators.Utilities.WBS_ExportCopyOption), sValue);
                        }
                        else
                        {
                            iReturnValue = 0;
                        }
                    }
                    else
                    {
                        iReturnValue = 0;
                    }
                    Utilities.DocumentTools oTools_doc = new Utilities.DocumentTools(ref oTools);
                    // Option 0 and any unlisted value show the copy-complete dialog; only case 0
                    // sets bCalledForGenerateTemplate. Option 1 opens the file, option 2 opens its
                    // folder and option 3 takes no action.
                    switch (iReturnValue)
                    {
                        case 0:
                            Utilities.frmCopyComplete frmCopyComplete = new Utilities.frmCopyComplete(ref oTools, 0, sDetailsTmp);
								frmCopyComplete.bCalledForGenerateTemplate = true;
								frmCopyComplete.ShowDialog();
                            break;
                        case 1:
                            oTools_doc.OpenFile(sDetailsTmp, out sDetails);
                            break;
                        case 2:
                            oTools_doc.OpenFolder(sDetailsTmp);
                            break;
                        case 3:

                            break;
                        default:
                            frmCopyComplete = new Utilities.frmCopyComplete(ref oTools, 0, sDetailsTmp);
                            frmCopyComplete.ShowDialog();
                            break;
                    }
                }
                return 1;
            }
            catch (Exception ex)
            {
                // The message box appears before logging. A failure inside ErrorLog is swallowed,
                // so it cannot replace the original error or block the -1 return.
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    this.oTools.ErrorLog(ex.ToString(), ex.Message, "GenerateExcelTemplate", this.Name, " Document");
                }
                catch { }
                rsErr = ex.Message;
                return -1;
            }
            finally
            {
                // Runs on every exit path, including the early throws, so the wait cursor set at
                // the start is always reset.
                Cursor.Current = Cursors.Default;
            }
        }

        #endregion ExcelOperation_End

        #region Custom Events

        #region rpiRegional_Int_Status_Click
        private void rpiIntStatsCode_Click(object sender, EventArgs e)
        {
            // Handler for the internal status button editor; all the work is in
            // SelectIntStatusCode.
            SelectIntStatusCode();
        }

        /// <summary>
        /// Replaces the focused rule's internal status codes with the codes chosen in the search.
        /// Each code becomes one attribute row in table 1, and the joined list is shown in the grid
        /// cell.
        /// </summary>
        private void SelectIntStatusCode()
        {
            string sQuery = string.Empty;
            string sActStatus = string.Empty;
            DataSet dsTemp = new DataSet();
            int iRetValue = 0;
            Search.CommomSearch oSearch = new Search.CommomSearch(ref oTools);
            string[] sCols = new string[1];
            int iRuleRow = 0;
            DataRow drRuleSet = null;
            int iRuleId = 0;
            DataRow[] drRuleArr = null;
            DataRow dr = null;

            try
            {
                iRuleRow = gvRuleSet.FocusedRowHandle;
                // Nothing is changed unless the grid has a focused row and the focused view yields
                // a data row.
                if (iRuleRow == -1) return;

                drRuleSet = (grdRuleOfCredit.FocusedView as GridView).GetFocusedDataRow();

                if (drRuleSet == null) return;

                iRuleId = oTools.ConvertToInt(drRuleSet["RULE_ID"].ToString());

                // A result other than 1 throws with sQuery as the message text. An empty DataSet
                // returns quietly and keeps the old codes.
                iRetValue = oSearch.Get_InternalStatus(ref dsTemp, ref sQuery, this.iDestProjectId);
                if (iRetValue != 1)
                {
                    throw new Exception(sQuery);
                }

                if (dsTemp == null || dsTemp.Tables.Count == 0)
                    return;

                 // All earlier REG_INTERNAL_STATUS rows for this rule are removed first, so each
                 // pick replaces the rule's codes rather than adding to them.
                 drRuleArr =oDsExcelData.Tables[1].Select(" ATTRIBUTE_ID=" + Convert.ToInt32(Shared.NucleusEnumerators.RULE_ATTRIBUTES.REG_INTERNAL_STATUS) + " AND RULE_ID=" + iRuleId);

                 if (drRuleArr.Length > 0)
                {
                    foreach (DataRow attr in drRuleArr)
                    {
                        oDsExcelData.Tables[1].Rows.Remove(attr);
                    }
                }

                oDsExcelData.Tables[1].AcceptChanges();

                // One attribute row is added per selected code, and the same codes are joined for
                // display. For example, codes A1 and B2 give two rows and the text "A1,B2". If the
                // result table has no rows, the old rows are still removed and the text becomes
                // empty.
                for (int i = 0; i < dsTemp.Tables[0].Rows.Count; i++)
                {
                    dr = oDsExcelData.Tables[1].NewRow();
                    dr["RULE_ID"] = iRuleId;
                    dr["ATTRIBUTE_VALUE"] = dsTemp.Tables[0].Rows[i]["INTR_STAT_CODE"];
                    dr["ATTRIBUTE_ID"] = Convert.ToInt32(Shared.NucleusEnumerators.RULE_ATTRIBUTES.REG_INTERNAL_STATUS);

                    oDsExcelData.Tables[1].Rows.Add(dr);

                    if (sActStatus.Length > 0) sActStatus += ",";

                    sActStatus += dsTemp.Tables[0].Rows[i]["INTR_STAT_CODE"].ToString();
                }

                oDsExcelData.Tables[1].AcceptChanges();

                // The joined text goes into the data row and into the open cell editor, so the
                // cell shows the new value before the grid is refreshed.
                drRuleSet["INTR_STAT_CODE"] = sActStatus;
                ((gvRuleSet.ActiveEditor)).Text = sActStatus;
                grdRuleOfCredit.MainView.RefreshData();
                oDsExcelData.Tables[0].AcceptChanges();
            }
            catch (Exception ex)
            {

                MessageBox.Show(WMsg.MsgManager.GetMessage("M_14") + ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    this.oTools.ErrorLog(ex.ToString(), ex.Message, "SelectIntStatusCode", this.Name, "WorkOrder");
                }
                catch { }
            }
            finally
            {
                oSearch = null;
            }
        }
        #endregion rpiLocations_Click_End

        #region wf_team
        private void rpiWF_Team_Click(object sender, EventArgs e)
        {
            // Handler for the workflow team button editor; all the work is in SelectWF.
            SelectWF();
        }

        /// <summary>
        /// Lets the user pick a workflow team for the focused rule, starting from its current
        /// WF_TEAM_ID. The first returned row sets the team id and name on the rule. A stage that
        /// does not belong to the new team is then cleared.
        /// </summary>
        private void SelectWF()
        {
            Workflow.CommonSearch oCommonSearch = new Workflow.CommonSearch(ref oTools);
            DataSet dsTemp = new DataSet();
            int iReturnValue = 0;
            bool bShowDefault = false;
            int iWFId = 0;
            string sErrMsg = string.Empty;
            string sQuery = string.Empty;
            string sExist = string.Empty;
            try
            {
                DataRow drRuleSet = null;
                int iGridRow = 0;
                int iRuleId = 0;
                iGridRow = gvRuleSet.FocusedRowHandle;
                if (iGridRow == -1) return;

                drRuleSet = (grdRuleOfCredit.FocusedView as GridView).GetFocusedDataRow();
                if (drRuleSet == null) return;

                iRuleId = oTools.ConvertToInt(drRuleSet["RULE_ID"].ToString());

                iWFId = oTools.ConvertToInt(drRuleSet["WF_TEAM_ID"].ToString());

                oCommonSearch.ICalledFrom = 1;
                iReturnValue = oCommonSearch.Get_WFTeam(ref dsTemp, ref bShowDefault, ref sErrMsg, iWFId);
                // A negative search result shows a message and stops. A result without rows leaves
                // the rule and its attribute rows untouched.
                if (iReturnValue < 0)
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_1400"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (dsTemp != null && dsTemp.Tables.Count > 0 && dsTemp.Tables[0].Rows.Count > 0)
                {

                    drRuleSet["WF_TEAM_ID"] = oTools.ConvertToInt(dsTemp.Tables[0].Rows[0]["WF_TEAM_ID"].ToString().Trim());
                    drRuleSet["WF_TEAM_NAME"] = dsTemp.Tables[0].Rows[0]["WF_TEAM_NAME"].ToString().Trim();

                    
                    // Earlier REG_REVISION_FOLLOW_ON_WF_TEAM rows for the rule are removed, and
                    // one row with the new team id is added. The rule therefore keeps one such
                    // row.
                    DataRow[] drRuleArr = oDsExcelData.Tables[1].Select("RULE_ID=" + iRuleId + " AND ATTRIBUTE_ID="+ Convert.ToInt32(Shared.NucleusEnumerators.RULE_ATTRIBUTES.REG_REVISION_FOLLOW_ON_WF_TEAM ));

                    for (int i = 0; i < drRuleArr.Length; i++)
                    {
                        oDsExcelData.Tables[1].Rows.Remove(drRuleArr[i]);
                    }

                    DataRow row = oDsExcelData.Tables[1].NewRow();
                    row["RULE_ID"] = iRuleId;
                    row["ATTRIBUTE_ID"] = Convert.ToInt32(Shared.NucleusEnumerators.RULE_ATTRIBUTES.REG_REVISION_FOLLOW_ON_WF_TEAM);
                    row["ATTRIBUTE_VALUE"] = oTools.ConvertToInt(dsTemp.Tables[0].Rows[0]["WF_TEAM_ID"].ToString().Trim());
                    oDsExcelData.Tables[1].Rows.Add(row);


                    // A stage already set on the rule is checked against the new team. The count
                    // must come back as exactly "1". Otherwise the stage name and mode are
                    // cleared, the routing flag is reset to 0, and the rule's attribute rows with
                    // ids 2 and 7 are dropped. If sExist stays empty after the lookup, the stage
                    // is cleared as well.
                    if (drRuleSet["STAGE_NAME"].ToString().Trim().Length > 0)
                    {
                        // The team id is forced to an integer and the stage text passes through
                        // CompileSQL before both are joined into the query.
                        sQuery = "SELECT COUNT(*) CNT FROM WF_TEAM_STAGE_DET WHERE WF_TEAM_ID=" + oTools.ConvertToInt(drRuleSet["WF_TEAM_ID"].ToString()) + " AND STAGE_NAME= N'" + oTools.CompileSQL(drRuleSet["STAGE_NAME"].ToString()) + "'";
                        oTools.GetFieldValue(sQuery, ref sExist, ref sErrMsg);

                        if (sExist.Trim() != "1")
                        {
                            drRuleSet["STAGE_NAME"] = System.DBNull.Value;
                            drRuleSet["WF_STAGE_MODE"] = System.DBNull.Value;
                            drRuleSet["APPLY_ONLY_WHILE_ROUTING"] = 0;


                            drRuleArr = oDsExcelData.Tables[1].Select("RULE_ID=" + iRuleId + " AND (ATTRIBUTE_ID=2 OR ATTRIBUTE_ID=7)");

                            for (int i = 0; i < drRuleArr.Length; i++)
                            {
                                oDsExcelData.Tables[1].Rows.Remove(drRuleArr[i]);
                            }

                        }
                    }

                    // Both tables are committed only inside this branch, after all removals and
                    // the new team row are in place.
                    oDsExcelData.Tables[1].AcceptChanges();
                    oDsExcelData.Tables[0].AcceptChanges();

                    ((gvRuleSet.ActiveEditor)).Text = dsTemp.Tables[0].Rows[0]["WF_TEAM_NAME"].ToString().Trim();
                    grdRuleOfCredit.MainView.RefreshData();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_14") + ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    this.oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "WorkOrder");
                }
                catch { }
            }
            finally
            {
                oCommonSearch = null;
                dsTemp = null;
            }
        }


        private void rpiWFStage_Click(object sender, EventArgs e)
        {
            // Handler for the workflow stage button editor; all the work is in SelectWFStage.
            SelectWFStage();
        }

        /// <summary>
        /// Lets the user pick a stage of the rule's current team and writes the first returned
        /// stage, its mode and its routing flag to the rule row. A rule with no team passes team id
        /// 0 to the search.
        /// </summary>
        private void SelectWFStage()
        {
            DataSet dsTemp = new DataSet();
            Workflow.CommonSearch oCommonSearch = new Workflow.CommonSearch(ref oTools);
            string sMssg = string.Empty;
            int iWFId = 0;
            int iWFStageMode=0;
            DataRow[] drRuleArr = null;
            try
            {

                DataRow drRuleSet = null;
                int iGridRow = 0;
                int ruleId = 0;
                iGridRow = gvRuleSet.FocusedRowHandle;
                if (iGridRow == -1) return;

                drRuleSet = (grdRuleOfCredit.FocusedView as GridView).GetFocusedDataRow();

                if (drRuleSet == null) return;

                ruleId = oTools.ConvertToInt(drRuleSet["RULE_ID"].ToString());

                iWFId = oTools.ConvertToInt(drRuleSet["WF_TEAM_ID"].ToString());

                string sFormCalled = string.Empty;

                // Only a return of 1 with at least one row changes the rule; any other result
                // leaves it as it was.
                if (oCommonSearch.Get_SelectWFStages(ref dsTemp, Convert.ToInt32(iWFId), sFormCalled, 1, 0, ref sMssg) == 1)
                {
                    if (dsTemp != null && dsTemp.Tables.Count > 0 && dsTemp.Tables[0].Rows.Count > 0)
                    {
                        drRuleSet["STAGE_NAME"] = dsTemp.Tables[0].Rows[0]["STAGE_NAME"].ToString().Trim();
                       

                         // Mode text "Entry" maps to 0 and "Exit" to 1. Any other text keeps 0,
                         // the same as Entry.
                         if (dsTemp.Tables[0].Rows[0]["WF_STAGE_MODE"].ToString().Trim().Equals("Entry"))
                         {
                             iWFStageMode=0;
                         }
                         else if (dsTemp.Tables[0].Rows[0]["WF_STAGE_MODE"].ToString().Trim().Equals("Exit"))
                         {
                             iWFStageMode = 1; 
                         }

                        drRuleSet["WF_STAGE_MODE"] = iWFStageMode;

                        drRuleSet["APPLY_ONLY_WHILE_ROUTING"] = oTools.ConvertToInt(dsTemp.Tables[0].Rows[0]["APPLY_ONLY_WHILE_ROUTING"].ToString().Trim());
                        oDsExcelData.Tables[0].AcceptChanges();

                        // Attribute rows with ids 2 and 7 are removed and committed, then the
                        // STAGE_NAME and WF_STAGE_MODE rows are added. Table 1 is not committed
                        // again after the two additions.
                        drRuleArr = oDsExcelData.Tables[1].Select("RULE_ID=" + ruleId + " AND (ATTRIBUTE_ID=2 OR ATTRIBUTE_ID=7)");

                        for (int i = 0; i < drRuleArr.Length; i++)
                        {
                            oDsExcelData.Tables[1].Rows.Remove(drRuleArr[i]);
                        }

                        oDsExcelData.Tables[1].AcceptChanges();

                        DataRow row = oDsExcelData.Tables[1].NewRow();
                        row["RULE_ID"] = ruleId;
                        row["ATTRIBUTE_ID"] = Convert.ToInt32(Shared.NucleusEnumerators.RULE_ATTRIBUTES.STAGE_NAME);
                        row["ATTRIBUTE_VALUE"] = dsTemp.Tables[0].Rows[0]["STAGE_NAME"].ToString().Trim();
                        oDsExcelData.Tables[1].Rows.Add(row);

                        row = oDsExcelData.Tables[1].NewRow();
                        row["RULE_ID"] = ruleId;
                        row["ATTRIBUTE_ID"] = Convert.ToInt32(Shared.NucleusEnumerators.RULE_ATTRIBUTES.WF_STAGE_MODE);
                        row["ATTRIBUTE_VALUE"] = iWFStageMode;
                        oDsExcelData.Tables[1].Rows.Add(row);
                        
                        ((gvRuleSet.ActiveEditor)).Text = dsTemp.Tables[0].Rows[0]["STAGE_NAME"].ToString().Trim();
                        grdRuleOfCredit.MainView.RefreshData();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_14") + ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    this.oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "WorkOrder");
                }
                catch { }
            }
            finally
            {
                dsTemp = null;
                oCommonSearch = null;
            }
        }

        #endregion wf_team


        #region rpiGenealogy_Click

        private void rpiGenealogy_Click(object sender, EventArgs e)
        {
            // Handler for the genealogy button editor; all the work is in SelectDocGenealogy.
            SelectDocGenealogy();
        }

        /// <summary>
        /// Opens the document genealogy dialog for the focused rule. After confirmation, it reloads
        /// the rule's DOCUMENT_ATTACHED attribute rows from the GENEALOGY table for the chosen
        /// keys. It also stores up to 70 characters of the level text on the rule.
        /// </summary>
        private void SelectDocGenealogy()
        {
            string strMode = string.Empty;
            string sGenealogy = string.Empty;
            string[] sColumns = new string[1];
            bool bChoose = false;
            int iRetValue = -1;
            DataSet oDsTempTeam = new DataSet();
            string sErrMsg = string.Empty;
            string iGenKey = string.Empty;
            string sGenoKey = string.Empty;
            DataRow[] drRuleArr = null;
            try
            {
                DataRow drRuleSet = null;
                int iGridRow = 0;
                int ruleId = 0;
                iGridRow = gvRuleSet.FocusedRowHandle;
                if (iGridRow == -1) return;

                drRuleSet = (grdRuleOfCredit.FocusedView as GridView).GetFocusedDataRow();

                if (drRuleSet == null) return;

                ruleId = oTools.ConvertToInt(drRuleSet["RULE_ID"].ToString());



                // The existing DOCUMENT_ATTACHED rows seed the dialog's key list; for example,
                // values 5 and 9 give "5,9". The level descriptions gathered with them are
                // overwritten from the rule row's LEVEL_DESCRIPTION before the dialog opens.
                drRuleArr = oDsExcelData.Tables[1].Select(" ATTRIBUTE_ID=" + Convert.ToInt32(Shared.NucleusEnumerators.RULE_ATTRIBUTES.DOCUMENT_ATTACHED) + " AND RULE_ID=" + ruleId);
                if (drRuleArr.Length > 0)
                {
                    for (int i = 0; i < drRuleArr.Length; i++)
                    {
                        if (iGenKey.Length > 0) iGenKey += ",";
                        iGenKey += drRuleArr[i]["ATTRIBUTE_VALUE"].ToString();
                        if (sGenoKey.Length > 0) sGenoKey += ",";
                        sGenoKey += drRuleArr[i]["LEVEL_DESCRIPTION"].ToString();
                    }
                }


                int iAssessmentKey;
                Utilities.frmDocGenealogy ofrm;

                iAssessmentKey = -1;
                sGenoKey = drRuleSet["LEVEL_DESCRIPTION"].ToString();

               ofrm= new Utilities.frmDocGenealogy(ref oTools, ref iGenKey, ref sGenoKey, iAssessmentKey, bChoose);
                ofrm.iObject = 0;
                ofrm.ShowDialog();
                // Only a confirmed dialog changes anything. The chosen keys come back in sGeno and
                // the level text in sDocLevels.
                if (ofrm.GetFormResult)
                {
                    iGenKey = ofrm.sGeno;
                    sGenoKey = ofrm.sDocLevels;
                    sGenealogy = ofrm.sDocLevels;

                    // The level text is cut to its first 70 characters before it is stored in
                    // GENEALOGY_STRING, then trimmed. For example, 85 characters become 70.
                    if (sGenealogy.Length > 70)
                    {
                        sGenealogy = sGenealogy.Substring(0, 70);
                    }
                    drRuleSet["GENEALOGY_STRING"] = sGenealogy.Trim();


                    // Old DOCUMENT_ATTACHED rows are removed before the reload. If the query below
                    // fails or returns nothing, the rule is left with none.
                    drRuleArr = oDsExcelData.Tables[1].Select(" ATTRIBUTE_ID=" + Convert.ToInt32(Shared.NucleusEnumerators.RULE_ATTRIBUTES.DOCUMENT_ATTACHED) + " AND RULE_ID=" + ruleId);

                    if (drRuleArr.Length > 0)
                    {
                        foreach (DataRow attr in drRuleArr)
                        {
                            oDsExcelData.Tables[1].Rows.Remove(attr);
                        }
                    }

                    // The single entry holds a full SELECT that returns one row per chosen key,
                    // with columns shaped like table 1: RULE_ID, ATTRIBUTE_ID, ATTRIBUTE_VALUE as
                    // text, and LEVEL_DESCRIPTION. The keys pass through ToGenoKeyList first.
                    sColumns[0] = "*, select " + ruleId + " as RULE_ID, " + Convert.ToInt32(Shared.NucleusEnumerators.RULE_ATTRIBUTES.DOCUMENT_ATTACHED) + " AS ATTRIBUTE_ID,cast(GENO_KEY as nvarchar) AS ATTRIBUTE_VALUE , LEVEL_DESCRIPTION  from GENEALOGY WHERE GENO_KEY IN (" + ToGenoKeyList(iGenKey) + ")";

                    {
                        iRetValue = oTools.GetData(oTools.Native, sColumns, ref oDsTempTeam , ref sErrMsg);
                        if (iRetValue != -1)
                        {
                            if (oDsTempTeam != null && oDsTempTeam.Tables.Count > 0 && oDsTempTeam.Tables[0].Rows.Count > 0)
                            {
                                // Merge appends the returned rows into table 1; no AcceptChanges
                                // follows here.
                                oDsExcelData.Tables[1].Merge(oDsTempTeam.Tables[0]);
                            }
                        }
                    }


                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_14") + ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    this.oTools.ErrorLog(ex.ToString(), ex.Message, "SelectDocGenealogy", this.Name, "WorkOrder");
                }
                catch { }
            }
        }

        /// <summary>
        /// Splits the list on commas, trims each piece and keeps only pieces that parse as
        /// invariant-culture integers, rewritten in invariant form. For example, " 12, x,007" gives
        /// "12,7". Null or empty input gives an empty string.
        /// </summary>
        private static string ToGenoKeyList(string sKeys)
        {
            List<string> lstKeys = new List<string>();
            foreach (string sKey in (sKeys ?? string.Empty).Split(','))
            {
                long lKey;
                if (long.TryParse(sKey.Trim(), System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out lKey))
                    lstKeys.Add(lKey.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
            return string.Join(",", lstKeys);
        }
        #endregion

        #region rpiDocAttach_Click
        private void rpiDocAttach_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region rpiDocAttach_SelectedIndexChanged
        /// <summary>
        /// When the DOCUMENT_ATTACHED cell is emptied, this removes the rule's document attachment
        /// rows and its genealogy text, then commits both tables. A non-empty value changes nothing
        /// here.
        /// </summary>
        private void rpiDocAttach_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DataRow drRuleSet = null;
                DataRow[] drRuleArr = null;
                int iGridRow = 0;
                int ruleId = 0;
                iGridRow = gvRuleSet.FocusedRowHandle;
                if (iGridRow == -1) return;

                drRuleSet = (grdRuleOfCredit.FocusedView as GridView).GetFocusedDataRow();
                if (drRuleSet == null) return;

                ruleId = oTools.ConvertToInt(drRuleSet["RULE_ID"].ToString());

                if (drRuleSet["DOCUMENT_ATTACHED"].ToString().Trim().Length == 0)
                {
                    drRuleArr = oDsExcelData.Tables[1].Select(" ATTRIBUTE_ID=" + Convert.ToInt32(Shared.NucleusEnumerators.RULE_ATTRIBUTES.DOCUMENT_ATTACHED) + " AND RULE_ID=" + ruleId);

                    if (drRuleArr.Length > 0)
                    {
                        foreach (DataRow attr in drRuleArr)
                        {
                            oDsExcelData.Tables[1].Rows.Remove(attr);
                        }
                    }

                    drRuleSet["GENEALOGY_STRING"] = System.DBNull.Value;

                    oDsExcelData.Tables[1].AcceptChanges();
                    oDsExcelData.Tables[0].AcceptChanges();


                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_14") + ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    this.oTools.ErrorLog(ex.ToString(), ex.Message, "SelectDocGenealogy", this.Name, "WorkOrder");
                }
                catch { }
            }
        }
        #endregion

        #region rpiDocAttach_SelectedValueChanged
        private void rpiDocAttach_SelectedValueChanged(object sender, EventArgs e)
        {

        }
        #endregion

        #endregion Custom_Events_End

        #region Grid Events

        #region gvExcelData_CustomDrawCell
        private void gvRuleSet_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
        }

        #endregion gvExcelData_CustomDrawCell_End

        #region gvExcelData_RowStyle
        /// <summary>
        /// Colours a row red when its AVAILABLE value parses to 1. The row is read from the main
        /// view of grdRuleOfCredit by the event's row handle.
        /// </summary>
        private void gvRuleSet_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            try
            {
                GridView view = sender as GridView;
                int iAvailable = 0;
                // Rows flagged AVAILABLE = 1 are drawn in red. Any value that does not parse
                // counts as 0 and keeps the default colour, as do group rows and workbook rows,
                // which have no AVAILABLE.
                DataRow dr = (grdRuleOfCredit.MainView as GridView).GetDataRow(e.RowHandle);

                int.TryParse(dr != null && dr.Table.Columns.Contains("AVAILABLE") ? dr["AVAILABLE"].ToString() : string.Empty, out iAvailable);

                if (iAvailable == 1)
                {
                    e.Appearance.ForeColor = System.Drawing.Color.Red;
                }

            }
            catch (Exception ex)
            {
                // Errors here are logged without a message box; this handler runs once for every
                // painted row.
                try
                {
                    this.oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Timesheet");
                }
                catch { }
            }
        }
        #endregion gvExcelData_RowStyle
        #endregion Grid Events
    }
}
