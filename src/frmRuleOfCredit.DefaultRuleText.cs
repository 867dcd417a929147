/*
 * Turns the attribute rows in the first table of oDsTempData into rule criteria, and resets the
 * form that edits them. Clear blanks the inputs and the ATTRIBUTE_VALUE column of every row in
 * that table. CreateDefaultRuleText reads the same rows by ATTRIBUTE_FIELD_NAME and, depending on
 * iIsDefault, writes into its ref argument either readable text built from MsgManager captions (1)
 * or a filter expression over column names and VALUE_INTERNAL values (0). Because that table is
 * shared, running Clear first leaves the generated text empty, except possibly a DOC_GENO_KEY term
 * in mode 0. GetMultiPropertyValue forms a single equality term, and the remaining handlers set a
 * tooltip and start genealogy selection.
 */
namespace WorkOrder
{
    using Shared;
    using System;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using WMsg;

    public partial class frmRuleOfCredit : Form
    {
        /// <summary>
        /// Resets every input to a blank rule; a rule being edited keeps its iRuleID, so that OK still
        /// updates it. The ASC and LCS tables are emptied.
        /// </summary>
        private void Clear()
        {
            // An exception part way through stops the reset at that step. Inputs reset before it
            // stay blank, and those after it keep their old values.
            try
            {
                this.txtRuleName.Text = string.Empty;
                // The Tag of txtRuleName and of txtWFT_ID is reset along with their text, so
                // nothing from the previous rule stays attached to either box.
                this.txtRuleName.Tag = null;
                this.txtWF_Stage.Text = string.Empty;
                this.txtWFT_ID.Text = string.Empty;
                this.txtWFT_ID.Tag = null;
                this.txtASC.Text = string.Empty;
                this.txtLCS.Text = string.Empty;
                this.txtIntSC.Text = string.Empty;
                this.txtUserRevNo.Text = string.Empty;
                // stxtRuleCriteriaText is a field rather than a control, and it is blanked here
                // together with the boxes.
                this.stxtRuleCriteriaText = string.Empty;
                this.chkApplyOnRouting.Checked = false;
                // DataTable.Clear removes only the rows of oDtASC and oDtLCS. Their columns
                // remain, so both tables can be refilled without being rebuilt.
                this.oDtASC.Clear();
                this.oDtLCS.Clear();
                // SelectedIndex -1 leaves the combo with no selection at all, rather than
                // selecting its first item.
                this.cmbDocAttached.SelectedIndex = -1;
                this.txtWfMode.Text = string.Empty;
                this.txtGenealogy.Text = string.Empty;
                // Setting a NumericUpDown Value outside its Minimum..Maximum range throws
                // ArgumentOutOfRangeException, so zero must lie inside both spinners' ranges or
                // the catch below reports the error and the remaining resets are skipped.
                this.nuUpDownPercentage.Value = decimal.Zero;
                this.nuUpDownCustomerPercentage.Value = decimal.Zero;
                this.cmbAttachedTo.SelectedIndex = -1;
                this.cmbAttachmentType.SelectedIndex = -1;
                // The rows are blanked only when the dataset, its first table and at least one row
                // exist. A missing or empty table simply skips this step instead of failing.
                if (((this.oDsTempData != null) && (this.oDsTempData.Tables.Count > 0)) && (this.oDsTempData.Tables[0].Rows.Count > 0))
                {
                    for (int i = 0; i < this.oDsTempData.Tables[0].Rows.Count; i++)
                    {
                        // Only ATTRIBUTE_VALUE is emptied and VALUE_INTERNAL is kept. In mode 1,
                        // CreateDefaultRuleText gates every term on ATTRIBUTE_VALUE. In mode 0 it
                        // gates every term on ATTRIBUTE_VALUE except DOC_GENO_KEY, which tests the
                        // sDocGenokey field. After this loop, therefore, only that term can still
                        // appear.
                        this.oDsTempData.Tables[0].Rows[i]["ATTRIBUTE_VALUE"] = string.Empty;
                    }
                }
            }
            catch (Exception exception)
            {
                // The text for M_14 from MsgManager is placed in front of the exception text. The
                // reset is not retried, so the form can be left partly cleared.
                MessageBox.Show(MsgManager.GetMessage("M_14") + exception.Message, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try
                {
                    // Logging sits in its own try with an empty catch, so a failure while writing
                    // the log cannot raise a second error out of Clear.
                    this.oTools.ErrorLog(exception.ToString(), exception.Message, "Clear", this.Name, "WorkOrder");
                }
                catch
                {
                }
            }
            finally
            {
            }
        }

        /// <summary>
        /// Builds the rule criteria from the attribute rows and returns them through the ref
        /// argument. With iIsDefault 1, each filled attribute becomes a phrase made of a MsgManager
        /// caption, an equals sign and the stored value, and groups are joined by the M_16494
        /// message text. With iIsDefault 0, each becomes a condition on the raw column name using
        /// VALUE_INTERNAL or a mapped number, joined by AND. Any other iIsDefault leaves the result
        /// empty. The two modes place EXTENDED_STATUS and LINK_TYPE in opposite order.
        /// </summary>
        private void CreateDefaultRuleText(ref string sDefaultRule)
        {
            string sDocumentAttached = string.Empty;
            // The result is reset before anything is read, so whatever the caller passed in is
            // discarded. Each term below tests for this empty string to decide whether it comes
            // first or needs a joiner in front.
            sDefaultRule = string.Empty;
            string sWorkflowTeam = string.Empty;
            string sStageName = string.Empty;
            string sStageMode = string.Empty;
            string sRevisionNo = string.Empty;
            string sLcsCodes = string.Empty;
            string sInternalStatusCodes = string.Empty;
            string sDocGenoKey = string.Empty;
            string sApprovalStatusCodes = string.Empty;
            string sAssociationType = string.Empty;
            string sLinkType = string.Empty;
            string sExtendedStatus = string.Empty;
            int iDocumentAttached = 0;
            // iLinkType stays -1 when the LINK_TYPE caption matches no case in the switch below.
            // Because only the value 2 takes the widened branch, LINK_TYPE = -1 is then written
            // into the expression.
            int iLinkType = -1;
            int iAssociationType = -1;
            int iExtendedStatus = -1;
            try
            {
                // Without the dataset, its first table or any row, nothing is read and
                // sDefaultRule stays empty. No error is shown in that case.
                if (((this.oDsTempData != null) && (this.oDsTempData.Tables.Count > 0)) && (this.oDsTempData.Tables[0].Rows.Count > 0))
                {
                    // Each lookup keeps a value only when exactly one row carries that field name.
                    // A missing or duplicated field leaves its string empty, and an empty string
                    // drops its term from both modes.
                    DataRow[] drsAttribute = this.oDsTempData.Tables[0].Select("ATTRIBUTE_FIELD_NAME='ASSOCIATION_TYPE'");
                    if (drsAttribute.Length == 1)
                    {
                        sAssociationType = drsAttribute[0]["ATTRIBUTE_VALUE"].ToString();
                    }
                    drsAttribute = this.oDsTempData.Tables[0].Select("ATTRIBUTE_FIELD_NAME='LINK_TYPE'");
                    if (drsAttribute.Length == 1)
                    {
                        sLinkType = drsAttribute[0]["ATTRIBUTE_VALUE"].ToString();
                    }
                    drsAttribute = this.oDsTempData.Tables[0].Select("ATTRIBUTE_FIELD_NAME='APP_STAT_CODE'");
                    if (drsAttribute.Length == 1)
                    {
                        sApprovalStatusCodes = drsAttribute[0]["ATTRIBUTE_VALUE"].ToString();
                    }
                    drsAttribute = this.oDsTempData.Tables[0].Select("ATTRIBUTE_FIELD_NAME='DOC_GENO_KEY'");
                    if (drsAttribute.Length == 1)
                    {
                        sDocGenoKey = drsAttribute[0]["ATTRIBUTE_VALUE"].ToString();
                    }
                    drsAttribute = this.oDsTempData.Tables[0].Select("ATTRIBUTE_FIELD_NAME='INTR_STAT_CODE'");
                    if (drsAttribute.Length == 1)
                    {
                        sInternalStatusCodes = drsAttribute[0]["ATTRIBUTE_VALUE"].ToString();
                    }
                    drsAttribute = this.oDsTempData.Tables[0].Select("ATTRIBUTE_FIELD_NAME='LCS_CODE'");
                    if (drsAttribute.Length == 1)
                    {
                        sLcsCodes = drsAttribute[0]["ATTRIBUTE_VALUE"].ToString();
                    }
                    drsAttribute = this.oDsTempData.Tables[0].Select("ATTRIBUTE_FIELD_NAME='USER_REV_NO_VALUE'");
                    if (drsAttribute.Length == 1)
                    {
                        sRevisionNo = drsAttribute[0]["ATTRIBUTE_VALUE"].ToString();
                    }
                    drsAttribute = this.oDsTempData.Tables[0].Select("ATTRIBUTE_FIELD_NAME='WF_TEAM_ID'");
                    if (drsAttribute.Length == 1)
                    {
                        sWorkflowTeam = drsAttribute[0]["ATTRIBUTE_VALUE"].ToString();
                    }
                    drsAttribute = this.oDsTempData.Tables[0].Select("ATTRIBUTE_FIELD_NAME='STAGE_NAME'");
                    if (drsAttribute.Length == 1)
                    {
                        sStageName = drsAttribute[0]["ATTRIBUTE_VALUE"].ToString();
                    }
                    drsAttribute = this.oDsTempData.Tables[0].Select("ATTRIBUTE_FIELD_NAME='WF_STAGE_MODE'");
                    if (drsAttribute.Length == 1)
                    {
                        sStageMode = drsAttribute[0]["ATTRIBUTE_VALUE"].ToString();
                    }
                    drsAttribute = this.oDsTempData.Tables[0].Select("ATTRIBUTE_FIELD_NAME='DOCUMENT_ATTACHED'");
                    if (drsAttribute.Length == 1)
                    {
                        sDocumentAttached = drsAttribute[0]["ATTRIBUTE_VALUE"].ToString();
                    }
                    drsAttribute = this.oDsTempData.Tables[0].Select("ATTRIBUTE_FIELD_NAME='EXTENDED_STATUS'");
                    if (drsAttribute.Length == 1)
                    {
                        sExtendedStatus = drsAttribute[0]["ATTRIBUTE_VALUE"].ToString();
                    }
                    // Readable form: values go in exactly as stored in ATTRIBUTE_VALUE, without
                    // CompileSQL, and each column is shown by text fetched from MsgManager instead
                    // of its name.
                    if (this.iIsDefault == 1)
                    {
                        if (sWorkflowTeam.Length > 0)
                        {
                            // sDefaultRule is still empty from the reset at the start when this
                            // first test runs, so a team term always takes the first form.
                            if (sDefaultRule == string.Empty)
                            {
                                sDefaultRule = sDefaultRule + "" + MsgManager.GetCaptions("M_532") + " = '" + sWorkflowTeam + "'";
                            }
                            else
                            {
                                sDefaultRule = sDefaultRule + "AND" + MsgManager.GetCaptions("M_532") + "= '" + sWorkflowTeam + "'";
                            }
                        }
                        if (sStageName.Length > 0)
                        {
                            if (sDefaultRule == string.Empty)
                            {
                                // The stage name and the stage mode share one parenthesized pair.
                                // The mode is written even when its own row was missing or blank,
                                // which gives a comparison with '' in that case.
                                sDefaultRule = sDefaultRule + "(" + MsgManager.GetCaptions("M_545") + " = '" + sStageName + "' AND " + MsgManager.GetCaptions("M_8343") + " = '" + sStageMode + "') ";
                            }
                            else
                            {
                                sDefaultRule = sDefaultRule + " AND (" + MsgManager.GetCaptions("M_545") + " = '" + sStageName + "' AND " + MsgManager.GetCaptions("M_8343") + " = '" + sStageMode + "') ";
                            }
                        }
                        if (sLcsCodes.Length > 0)
                        {
                            // Split keeps empty entries and Trim removes spaces around each code.
                            // For example, "A, B" yields A and B, while "A,,B" yields A, an empty
                            // value and B, and the empty value still produces a caption = '' term.
                            string[] asLcsValues = (from sValue in sLcsCodes.Split(new char[] { ',' }) select sValue.Trim()).ToArray<string>();
                            string sLcsTerms = string.Empty;
                            string sLcsTerm = string.Empty;
                            for (int i = 0; i < asLcsValues.Length; i++)
                            {
                                sLcsTerm = MsgManager.GetCaptions("M_101") + " = '" + asLcsValues[i] + "'";
                                if (sLcsTerms.Length > 0)
                                {
                                    // Values of one list are joined by the M_16611 text with no
                                    // spaces added around it. Whole groups are joined by the
                                    // M_16494 text instead.
                                    sLcsTerms = sLcsTerms + MsgManager.GetMessage("M_16611") + sLcsTerm;
                                }
                                else
                                {
                                    sLcsTerms = sLcsTerms + sLcsTerm;
                                }
                            }
                            if (sLcsTerms.Length > 0)
                            {
                                if (sDefaultRule == string.Empty)
                                {
                                    // When the LCS list is the first term, the text begins with a
                                    // space before the parenthesis.
                                    sDefaultRule = sDefaultRule + " (" + sLcsTerms + ")";
                                }
                                else
                                {
                                    sDefaultRule = sDefaultRule + MsgManager.GetMessage("M_16494") + " (" + sLcsTerms + ")";
                                }
                            }
                        }
                        if (sDocGenoKey.Length > 0)
                        {
                            // Genealogy keys are split, trimmed and joined the same way as the LCS
                            // codes. Each value is paired with the M_25 caption.
                            string[] asDocGenoKeyValues = (from sValue in sDocGenoKey.Split(new char[] { ',' }) select sValue.Trim()).ToArray<string>();
                            string sDocLevelTerms = string.Empty;
                            string sDocLevelTerm = string.Empty;
                            for (int j = 0; j < asDocGenoKeyValues.Length; j++)
                            {
                                sDocLevelTerm = MsgManager.GetCaptions("M_25") + " = '" + asDocGenoKeyValues[j] + "'";
                                if (sDocLevelTerms.Length > 0)
                                {
                                    sDocLevelTerms = sDocLevelTerms + MsgManager.GetMessage("M_16611") + sDocLevelTerm;
                                }
                                else
                                {
                                    sDocLevelTerms = sDocLevelTerms + sDocLevelTerm;
                                }
                            }
                            if (sDocLevelTerms.Length > 0)
                            {
                                if (sDefaultRule == string.Empty)
                                {
                                    sDefaultRule = sDefaultRule + " (" + sDocLevelTerms + ")";
                                }
                                else
                                {
                                    sDefaultRule = sDefaultRule + MsgManager.GetMessage("M_16494") + " (" + sDocLevelTerms + ")";
                                }
                            }
                        }
                        if (sApprovalStatusCodes.Length > 0)
                        {
                            string[] asApprovalStatusValues = (from sValue in sApprovalStatusCodes.Split(new char[] { ',' }) select sValue.Trim()).ToArray<string>();
                            string sApprovalStatusTerms = string.Empty;
                            string sApprovalStatusTerm = string.Empty;
                            for (int k = 0; k < asApprovalStatusValues.Length; k++)
                            {
                                sApprovalStatusTerm = MsgManager.GetCaptions("M_33") + " = '" + asApprovalStatusValues[k] + "'";
                                if (sApprovalStatusTerms.Length > 0)
                                {
                                    // Unlike the LCS and genealogy lists, approval codes get a
                                    // space on each side of the M_16611 joiner.
                                    sApprovalStatusTerms = sApprovalStatusTerms + " " + MsgManager.GetMessage("M_16611") + " " + sApprovalStatusTerm;
                                }
                                else
                                {
                                    sApprovalStatusTerms = sApprovalStatusTerms + sApprovalStatusTerm;
                                }
                            }
                            if (sApprovalStatusTerms.Length > 0)
                            {
                                if (sDefaultRule == string.Empty)
                                {
                                    // As the first term, the approval group has no leading space,
                                    // unlike the LCS and genealogy groups.
                                    sDefaultRule = sDefaultRule + "(" + sApprovalStatusTerms + ")";
                                }
                                else
                                {
                                    sDefaultRule = sDefaultRule + MsgManager.GetMessage("M_16494") + " (" + sApprovalStatusTerms + ")";
                                }
                            }
                        }
                        if (sInternalStatusCodes.Length > 0)
                        {
                            string[] asInternalStatusValues = (from sValue in sInternalStatusCodes.Split(new char[] { ',' }) select sValue.Trim()).ToArray<string>();
                            if (asInternalStatusValues.Length > 0)
                            {
                                if (sDefaultRule == string.Empty)
                                {
                                    // Only the first value of the list reaches the text. An
                                    // INTR_STAT_CODE attribute of "X, Y" shows as the M_8327
                                    // caption = 'X', and Y does not appear.
                                    sDefaultRule = MsgManager.GetCaptions("M_8327") + " = '" + asInternalStatusValues[0] + "'";
                                }
                                else
                                {
                                    sDefaultRule = sDefaultRule + MsgManager.GetMessage("M_16494") + MsgManager.GetCaptions("M_8327") + " = '" + asInternalStatusValues[0] + "'";
                                }
                            }
                            else if (sDefaultRule == string.Empty)
                            {
                                sDefaultRule = sDefaultRule + "" + MsgManager.GetCaptions("M_8327") + " =  '" + this.txtIntSC.Text + "'";
                            }
                            else
                            {
                                sDefaultRule = sDefaultRule + MsgManager.GetMessage("M_16494") + MsgManager.GetCaptions("M_8327") + " =  '" + this.txtIntSC.Text + "'";
                            }
                        }
                        if (sRevisionNo.Length > 0)
                        {
                            if (sDefaultRule == string.Empty)
                            {
                                // The revision value is quoted as stored, with no splitting, so a
                                // comma-separated value appears whole.
                                sDefaultRule = sDefaultRule + "" + MsgManager.GetCaptions("M_179") + " = '" + sRevisionNo + "'";
                            }
                            else
                            {
                                sDefaultRule = sDefaultRule + MsgManager.GetMessage("M_16494") + MsgManager.GetCaptions("M_179") + " = '" + sRevisionNo + "'";
                            }
                        }
                        if (sAssociationType.Length > 0)
                        {
                            if (sDefaultRule == string.Empty)
                            {
                                // Association type, link type and extended status show the caption
                                // text stored in ATTRIBUTE_VALUE. Mapping to numbers happens only
                                // in the expression form below.
                                sDefaultRule = sDefaultRule + " " + MsgManager.GetCaptions("M_8552") + " = '" + sAssociationType + "'";
                            }
                            else
                            {
                                sDefaultRule = sDefaultRule + " " + MsgManager.GetMessage("M_16494") + " " + MsgManager.GetCaptions("M_8552") + " = '" + sAssociationType + "'";
                            }
                        }
                        if (sLinkType.Length > 0)
                        {
                            if (sDefaultRule == string.Empty)
                            {
                                sDefaultRule = sDefaultRule + " " + MsgManager.GetCaptions("M_8553") + " = '" + sLinkType + "'";
                            }
                            else
                            {
                                sDefaultRule = sDefaultRule + " " + MsgManager.GetMessage("M_16494") + " " + MsgManager.GetCaptions("M_8553") + " = '" + sLinkType + "'";
                            }
                        }
                        if (sExtendedStatus.Length > 0)
                        {
                            if (sDefaultRule == string.Empty)
                            {
                                sDefaultRule = sDefaultRule + " " + MsgManager.GetCaptions("M2_8380") + " = '" + sExtendedStatus + "'";
                            }
                            else
                            {
                                sDefaultRule = sDefaultRule + " " + MsgManager.GetMessage("M_16494") + " " + MsgManager.GetCaptions("M2_8380") + " = '" + sExtendedStatus + "'";
                            }
                        }
                        if (sDocumentAttached.Length > 0)
                        {
                            if (sDefaultRule == string.Empty)
                            {
                                // The document-attached value is written without quotes, and its
                                // label comes from GetMessage rather than GetCaptions.
                                sDefaultRule = sDefaultRule + " " + MsgManager.GetMessage("M_16508") + " = " + sDocumentAttached + "";
                            }
                            else
                            {
                                sDefaultRule = sDefaultRule + " " + MsgManager.GetMessage("M_16494") + " " + MsgManager.GetMessage("M_16508") + " = " + sDocumentAttached + "";
                            }
                        }
                    }
                    else if (this.iIsDefault == 0)
                    {
                        if (sWorkflowTeam.Length > 0)
                        {
                            // The row found earlier is selected again to read VALUE_INTERNAL,
                            // while the gate tests the ATTRIBUTE_VALUE string. For example,
                            // VALUE_INTERNAL 12 gives WF_TEAM_ID = 12, with no quotes.
                            DataRow[] drsWorkflowTeam = this.oDsTempData.Tables[0].Select("ATTRIBUTE_FIELD_NAME='WF_TEAM_ID'");
                            if (drsWorkflowTeam.Length == 1)
                            {
                                if (sDefaultRule == string.Empty)
                                {
                                    sDefaultRule = sDefaultRule + "" + "WF_TEAM_ID = " + drsWorkflowTeam[0]["VALUE_INTERNAL"] + "";
                                }
                                else
                                {
                                    sDefaultRule = sDefaultRule + " AND " + "WF_TEAM_ID = " + drsWorkflowTeam[0]["VALUE_INTERNAL"] + "";
                                }
                            }
                        }
                        if (sStageName.Length > 0)
                        {
                            // A stage condition needs exactly one row each for STAGE_NAME,
                            // WF_STAGE_MODE and APPLY_ONLY_WHILE_ROUTING. If any of them is
                            // missing or duplicated, no stage condition is added, even when a
                            // stage name is set.
                            DataRow[] drsStageName = this.oDsTempData.Tables[0].Select("ATTRIBUTE_FIELD_NAME='STAGE_NAME'");
                            if (drsStageName.Length == 1)
                            {
                                string sStageModeTerm = string.Empty;
                                DataRow[] drsStageMode = this.oDsTempData.Tables[0].Select("ATTRIBUTE_FIELD_NAME='WF_STAGE_MODE'");
                                if (drsStageMode.Length == 1)
                                {
                                    DataRow[] drsApplyOnlyWhileRouting = this.oDsTempData.Tables[0].Select("ATTRIBUTE_FIELD_NAME='APPLY_ONLY_WHILE_ROUTING'");
                                    if (drsApplyOnlyWhileRouting.Length == 1)
                                    {
                                        // Both flags are compared as the strings "0" and "1". A
                                        // routing flag of "0" with mode "0" accepts mode 0 or 1. A
                                        // routing flag of "0" with mode "1" accepts mode 1 only
                                        // where STAGE_STATUS is not 4.
                                        if ((drsApplyOnlyWhileRouting[0]["ATTRIBUTE_VALUE"].ToString() == "0") && (drsStageMode[0]["ATTRIBUTE_VALUE"].ToString() == "0"))
                                        {
                                            sStageModeTerm = "(WF_STAGE_MODE = 0 OR WF_STAGE_MODE = 1)";
                                        }
                                        else if ((drsApplyOnlyWhileRouting[0]["ATTRIBUTE_VALUE"].ToString() == "0") && (drsStageMode[0]["ATTRIBUTE_VALUE"].ToString() == "1"))
                                        {
                                            sStageModeTerm = "(WF_STAGE_MODE = 1 and STAGE_STATUS <> 4 )";
                                        }
                                        else
                                        {
                                            // Every other combination, including any routing flag
                                            // other than "0", lands here. Mode "0" or "1" gives an
                                            // exact match, and any other mode text gives
                                            // WF_STAGE_MODE = -1.
                                            int iStageMode = -1;
                                            if (drsStageMode[0]["ATTRIBUTE_VALUE"].ToString() == "0")
                                            {
                                                iStageMode = 0;
                                            }
                                            else if (drsStageMode[0]["ATTRIBUTE_VALUE"].ToString() == "1")
                                            {
                                                iStageMode = 1;
                                            }
                                            sStageModeTerm = "WF_STAGE_MODE = " + iStageMode;
                                        }
                                        if (sDefaultRule == string.Empty)
                                        {
                                            // The stage name comes from ATTRIBUTE_VALUE, not
                                            // VALUE_INTERNAL. It is passed through CompileSQL and
                                            // then quoted. The term ends with a space, so a
                                            // following " AND " leaves two spaces. For example,
                                            // "Review" with routing flag 0 and mode 1 gives
                                            // STAGE_NAME = 'Review' AND (WF_STAGE_MODE = 1 and
                                            // STAGE_STATUS <> 4 ), assuming CompileSQL returns the
                                            // name as it is.
                                            sDefaultRule = sDefaultRule + "" + "STAGE_NAME = '" + this.oTools.CompileSQL(sStageName) + "' AND " + sStageModeTerm + " ";
                                        }
                                        else
                                        {
                                            sDefaultRule = sDefaultRule + " AND " + "STAGE_NAME = '" + this.oTools.CompileSQL(sStageName) + "' AND " + sStageModeTerm + " ";
                                        }
                                    }
                                }
                            }
                        }
                        if (sLcsCodes.Length > 0)
                        {
                            string sLcsInternalTerms = string.Empty;
                            string sLcsInternalTerm = string.Empty;
                            // The gate tests the ATTRIBUTE_VALUE text, but the codes written come
                            // from VALUE_INTERNAL of the same row.
                            DataRow[] drsLcsCode = this.oDsTempData.Tables[0].Select("ATTRIBUTE_FIELD_NAME='LCS_CODE'");
                            if (drsLcsCode.Length == 1)
                            {
                                string[] asLcsInternalValues = (from sValue in drsLcsCode[0]["VALUE_INTERNAL"].ToString().Split(new char[] { ',' })
                                                      select sValue.Trim()).ToArray<string>();
                                if (asLcsInternalValues.Length > 0)
                                {
                                    for (int m = 0; m < asLcsInternalValues.Length; m++)
                                    {
                                        // Each code is quoted after CompileSQL, and the codes are
                                        // joined by OR. For example, VALUE_INTERNAL "A1, B2" gives
                                        // (LCS_CODE = 'A1' OR LCS_CODE = 'B2'), assuming
                                        // CompileSQL leaves the codes unchanged.
                                        sLcsInternalTerm = "" + "LCS_CODE" + " = '" + this.oTools.CompileSQL(asLcsInternalValues[m].ToString()) + "'";
                                        if (sLcsInternalTerms.Length > 0)
                                        {
                                            sLcsInternalTerms = sLcsInternalTerms + " OR " + sLcsInternalTerm;
                                        }
                                        else
                                        {
                                            sLcsInternalTerms = sLcsInternalTerm;
                                        }
                                    }
                                }
                            }
                            if (sLcsInternalTerms.Length > 0)
                            {
                                if (sDefaultRule == string.Empty)
                                {
                                    sDefaultRule = sDefaultRule + "(" + sLcsInternalTerms + ")";
                                }
                                else
                                {
                                    sDefaultRule = sDefaultRule + " AND (" + sLcsInternalTerms + ")";
                                }
                            }
                        }
                        // This gate tests the form field sDocGenokey, not the local sDocGenoKey
                        // read from the row. The term therefore depends on that field and on the
                        // row's VALUE_INTERNAL, even when the row's ATTRIBUTE_VALUE is blank.
                        if (this.sDocGenokey.Length > 0)
                        {
                            string sDocGenoKeyInternalTerms = string.Empty;
                            string sDocGenoKeyInternalTerm = string.Empty;
                            DataRow[] drsDocGenoKey = this.oDsTempData.Tables[0].Select("ATTRIBUTE_FIELD_NAME='DOC_GENO_KEY'");
                            if (drsDocGenoKey.Length == 1)
                            {
                                string[] asDocGenoKeyInternalValues = (from sValue in drsDocGenoKey[0]["VALUE_INTERNAL"].ToString().Split(new char[] { ',' })
                                                      select sValue.Trim()).ToArray<string>();
                                if (asDocGenoKeyInternalValues.Length > 0)
                                {
                                    for (int n = 0; n < asDocGenoKeyInternalValues.Length; n++)
                                    {
                                        // Keys are written unquoted and are not passed through
                                        // CompileSQL. For example, VALUE_INTERNAL "5, 7" gives
                                        // (DOC_GENO_KEY = 5 OR DOC_GENO_KEY = 7).
                                        sDocGenoKeyInternalTerm = "" + "DOC_GENO_KEY" + " = " + asDocGenoKeyInternalValues[n].ToString() + "";
                                        if (sDocGenoKeyInternalTerms.Length > 0)
                                        {
                                            sDocGenoKeyInternalTerms = sDocGenoKeyInternalTerms + " OR " + sDocGenoKeyInternalTerm;
                                        }
                                        else
                                        {
                                            sDocGenoKeyInternalTerms = sDocGenoKeyInternalTerms + sDocGenoKeyInternalTerm;
                                        }
                                    }
                                }
                            }
                            if (sDocGenoKeyInternalTerms.Length > 0)
                            {
                                if (sDefaultRule == string.Empty)
                                {
                                    // When the genealogy group is the first term, the expression
                                    // begins with a space before the parenthesis.
                                    sDefaultRule = sDefaultRule + " (" + sDocGenoKeyInternalTerms + ")";
                                }
                                else
                                {
                                    sDefaultRule = sDefaultRule + " AND (" + sDocGenoKeyInternalTerms + ")";
                                }
                            }
                        }
                        if (sApprovalStatusCodes.Length > 0)
                        {
                            string sApprovalStatusInternalTerms = string.Empty;
                            string sApprovalStatusInternalTerm = string.Empty;
                            DataRow[] drsApprovalStatusCode = this.oDsTempData.Tables[0].Select("ATTRIBUTE_FIELD_NAME='APP_STAT_CODE'");
                            if (drsApprovalStatusCode.Length == 1)
                            {
                                string[] asApprovalStatusInternalValues = (from sValue in drsApprovalStatusCode[0]["VALUE_INTERNAL"].ToString().Split(new char[] { ',' })
                                                      select sValue.Trim()).ToArray<string>();
                                if (asApprovalStatusInternalValues.Length > 0)
                                {
                                    for (int iCode = 0; iCode < asApprovalStatusInternalValues.Length; iCode++)
                                    {
                                        // Approval codes follow the LCS pattern: each is quoted
                                        // after CompileSQL and the codes are joined by OR inside
                                        // one parenthesized group, so "P, Q" gives (APP_STAT_CODE
                                        // = 'P' OR APP_STAT_CODE = 'Q').
                                        sApprovalStatusInternalTerm = ("" + "APP_STAT_CODE") + " = '" + this.oTools.CompileSQL(asApprovalStatusInternalValues[iCode].ToString()) + "'";
                                        if (sApprovalStatusInternalTerms.Length > 0)
                                        {
                                            sApprovalStatusInternalTerms = sApprovalStatusInternalTerms + " OR " + sApprovalStatusInternalTerm;
                                        }
                                        else
                                        {
                                            sApprovalStatusInternalTerms = sApprovalStatusInternalTerm;
                                        }
                                    }
                                }
                            }
                            if (sApprovalStatusInternalTerms.Length > 0)
                            {
                                if (sDefaultRule == string.Empty)
                                {
                                    sDefaultRule = sDefaultRule + "(" + sApprovalStatusInternalTerms + ")";
                                }
                                else
                                {
                                    sDefaultRule = sDefaultRule + " AND (" + sApprovalStatusInternalTerms + ")";
                                }
                            }
                        }
                        if (sInternalStatusCodes.Length > 0)
                        {
                            string sInternalStatusInternalTerms = string.Empty;
                            string sInternalStatusInternalTerm = string.Empty;
                            // The codes are read from VALUE_INTERNAL of the single INTR_STAT_CODE
                            // row, in the same way as the LCS and approval lists.
                            DataRow[] drsInternalStatusCode = this.oDsTempData.Tables[0].Select("ATTRIBUTE_FIELD_NAME='INTR_STAT_CODE'");
                            if (drsInternalStatusCode.Length == 1)
                            {
                                string[] asInternalStatusInternalValues = (from sValue in drsInternalStatusCode[0]["VALUE_INTERNAL"].ToString().Split(new char[] { ',' })
                                                      select sValue.Trim()).ToArray<string>();
                                if (asInternalStatusInternalValues.Length > 0)
                                {
                                    // The codes are alternatives, as for LCS and ASC: (INTR_STAT_CODE = 'A' OR INTR_STAT_CODE = 'B').
                                    string sCodes = string.Join(" OR ", asInternalStatusInternalValues.Select(sCode => "INTR_STAT_CODE = '" + this.oTools.CompileSQL(sCode) + "'"));
                                    // The conditional picks the joiner. With sDefaultRule holding
                                    // X and codes A and B, the result is X AND (INTR_STAT_CODE =
                                    // 'A' OR INTR_STAT_CODE = 'B'), assuming CompileSQL leaves the
                                    // codes as they are.
                                    sDefaultRule = (sDefaultRule == string.Empty ? "" : sDefaultRule + " AND ") + "(" + sCodes + ")";
                                }
                            }
                            else if (sDefaultRule == string.Empty)
                            {
                                sDefaultRule = sDefaultRule + "" + "INTR_STAT_CODE = '" + this.oTools.CompileSQL(sInternalStatusCodes) + "'";
                            }
                            else
                            {
                                sDefaultRule = sDefaultRule + " AND " + "INTR_STAT_CODE = '" + this.oTools.CompileSQL(sInternalStatusCodes) + "'";
                            }
                        }
                        if (sRevisionNo.Length > 0)
                        {
                            if (sDefaultRule == string.Empty)
                            {
                                // The revision value from ATTRIBUTE_VALUE is quoted after
                                // CompileSQL and compared as one whole string; it is not split on
                                // commas.
                                sDefaultRule = sDefaultRule + "" + "USER_REV_NO_VALUE = '" + this.oTools.CompileSQL(sRevisionNo) + "'";
                            }
                            else
                            {
                                sDefaultRule = sDefaultRule + " AND " + "USER_REV_NO_VALUE = '" + this.oTools.CompileSQL(sRevisionNo) + "'";
                            }
                        }
                        if (sAssociationType.Length > 0)
                        {
                            DataRow[] drsAssociationType = this.oDsTempData.Tables[0].Select("ATTRIBUTE_FIELD_NAME='ASSOCIATION_TYPE'");
                            if (drsAssociationType.Length == 1)
                            {
                                string sAssociationTypeCaption = string.Empty;
                                // The mapping below reads the caption from ATTRIBUTE_VALUE, not
                                // VALUE_INTERNAL. A C# string switch compares ordinally and is
                                // case-sensitive, so "comments" would not match "Comments".
                                sAssociationTypeCaption = drsAssociationType[0]["ATTRIBUTE_VALUE"].ToString();
                                // Association captions map to stored numbers. A caption not listed
                                // leaves iAssociationType at -1, and that -1 is written into the expression.
                                switch (sAssociationTypeCaption)
                                {
                                    case "Specter":
                                        iAssociationType = 4;
                                        break;

                                    case "Related Files":
                                        iAssociationType = 6;
                                        break;

                                    case "Comments":
                                        iAssociationType = 1;
                                        break;

                                    case "Client Comments":
                                        iAssociationType = 11;
                                        break;

                                    case "Markups":
                                        iAssociationType = 0;
                                        break;

                                    case "Squad Check Comments":
                                        iAssociationType = 10;
                                        break;

                                    case "Referenced document":
                                        iAssociationType = 12;
                                        break;
                                }
                                if (sDefaultRule == string.Empty)
                                {
                                    // The mapped number is written without quotes. For example,
                                    // the caption "Comments" gives ASSOCIATION_TYPE = 1.
                                    sDefaultRule = sDefaultRule + "" + "ASSOCIATION_TYPE = " + iAssociationType + "";
                                }
                                else
                                {
                                    sDefaultRule = sDefaultRule + " AND " + "ASSOCIATION_TYPE = " + iAssociationType + "";
                                }
                            }
                        }
                        if (sExtendedStatus.Length > 0)
                        {
                            DataRow[] drsExtendedStatus = this.oDsTempData.Tables[0].Select("ATTRIBUTE_FIELD_NAME='EXTENDED_STATUS'");
                            if (drsExtendedStatus.Length == 1)
                            {
                                string sExtendedStatusCaption = string.Empty;
                                // As with association type, this caption is matched exactly and
                                // case-sensitively against the cases below.
                                sExtendedStatusCaption = drsExtendedStatus[0]["ATTRIBUTE_VALUE"].ToString();
                                // Extended status captions map to stored numbers. A caption not
                                // listed leaves iExtendedStatus at -1, and that -1 is written into the
                                // expression.
                                switch (sExtendedStatusCaption)
                                {
                                    case "Created":
                                        iExtendedStatus = 2;
                                        break;

                                    case "Invite Sent":
                                        iExtendedStatus = 3;
                                        break;

                                    case "Published":
                                        iExtendedStatus = 4;
                                        break;

                                    case "Republished":
                                        iExtendedStatus = 6;
                                        break;

                                    case "Recommented":
                                        iExtendedStatus = 9;
                                        break;

                                    case "Part PO Issued":
                                        iExtendedStatus = 10;
                                        break;

                                    case "PO Issued":
                                        iExtendedStatus = 11;
                                        break;
                                }
                                if (sDefaultRule == string.Empty)
                                {
                                    // The mapped number is written without quotes. For example,
                                    // the caption "Published" gives EXTENDED_STATUS = 4.
                                    sDefaultRule = sDefaultRule + "" + "EXTENDED_STATUS = " + iExtendedStatus + "";
                                }
                                else
                                {
                                    sDefaultRule = sDefaultRule + " AND " + "EXTENDED_STATUS = " + iExtendedStatus + "";
                                }
                            }
                        }
                        if (sLinkType.Length > 0)
                        {
                            DataRow[] drsLinkType = this.oDsTempData.Tables[0].Select("ATTRIBUTE_FIELD_NAME='LINK_TYPE'");
                            if (drsLinkType.Length == 1)
                            {
                                string sLinkTypeCaption = string.Empty;
                                sLinkTypeCaption = drsLinkType[0]["ATTRIBUTE_VALUE"].ToString();
                                // Link captions map to 0 and 1, and the combined caption maps to
                                // 2. The match is exact and case-sensitive, like the other caption
                                // switches.
                                switch (sLinkTypeCaption)
                                {
                                    case "Link":
                                        iLinkType = 0;
                                        break;

                                    case "Refer":
                                        iLinkType = 1;
                                        break;

                                    case "Link/Refer":
                                        iLinkType = 2;
                                        break;
                                }
                            }
                            // This test sits outside the row check above. Every value except 2 is
                            // written as one exact match, while 2 widens to LINK_TYPE 0 or 1.
                            if (iLinkType != 2)
                            {
                                if (sDefaultRule == string.Empty)
                                {
                                    sDefaultRule = sDefaultRule + "" + "LINK_TYPE = " + iLinkType + "";
                                }
                                else
                                {
                                    sDefaultRule = sDefaultRule + " AND " + "LINK_TYPE = " + iLinkType + "";
                                }
                            }
                            else
                            {
                                if (iLinkType == 2)
                                {
                                    if (sDefaultRule == string.Empty)
                                    {
                                        sDefaultRule = sDefaultRule + "" + "(LINK_TYPE = 0 OR  LINK_TYPE = 1)";
                                    }
                                    else
                                    {
                                        sDefaultRule = sDefaultRule + " AND " + "(LINK_TYPE = 0 OR  LINK_TYPE = 1)";
                                    }
                                }
                            }
                        }
                        if (sDocumentAttached.Length > 0)
                        {
                            // Starting at 0 means a caption that matches no case below adds no
                            // DOCUMENT_ATTACHED condition.
                            iDocumentAttached = 0;
                            string sPhysicalFileCondition = string.Empty;
                            // string.Format gets no arguments and the text holds no placeholders,
                            // so the literal is used as written, line breaks included. It starts
                            // with " AND ", so it can be appended directly after a
                            // DOCUMENT_ATTACHED match. It requires UPLOAD_STATUS 2 and either a
                            // TEMPLATE_ID that is null or below 1, or a TEMPLATE_ID above 0
                            // together with a VERSION_NO above 0.
                            sPhysicalFileCondition = string.Format(" AND UPLOAD_STATUS =2  AND \r\n                                        (\r\n                                        ISNULL(TEMPLATE_ID,0)<1  OR (ISNULL(TEMPLATE_ID,0) >0 and VERSION_NO>0)\r\n                                        )", Array.Empty<object>());
                            DataRow[] drsDocumentAttached = this.oDsTempData.Tables[0].Select("ATTRIBUTE_FIELD_NAME='DOCUMENT_ATTACHED'");
                            if (drsDocumentAttached.Length == 1)
                            {
                                string sDocumentAttachedCaption = string.Empty;
                                // The document-attached caption is likewise taken from
                                // ATTRIBUTE_VALUE and matched exactly against the six captions
                                // below.
                                sDocumentAttachedCaption = drsDocumentAttached[0]["ATTRIBUTE_VALUE"].ToString();
                                switch (sDocumentAttachedCaption)
                                {
                                    case "Link document":
                                        iDocumentAttached = 1;
                                        break;

                                    case "Refer document":
                                        iDocumentAttached = 2;
                                        break;

                                    case "Link/Refer document":
                                        iDocumentAttached = 3;
                                        break;

                                    case "Link document with Physical file":
                                        iDocumentAttached = 4;
                                        break;

                                    case "Refer document with Physical file":
                                        iDocumentAttached = 5;
                                        break;

                                    case "Link/Refer document with Physical file":
                                        iDocumentAttached = 6;
                                        break;
                                }
                            }
                            // DOCUMENT_ATTACHED codes 1 and 2 are used directly. Code 3 widens to
                            // 1 or 2. Codes 4, 5 and 6 are 1, 2 and "1 or 2" with the
                            // physical-file condition added. A caption that matches no case leaves
                            // iDocumentAttached at 0, and nothing is added.
                            if ((iDocumentAttached == 1) || (iDocumentAttached == 2))
                            {
                                if (sDefaultRule == string.Empty)
                                {
                                    sDefaultRule = sDefaultRule + "" + "DOCUMENT_ATTACHED = " + iDocumentAttached.ToString() + "";
                                }
                                else
                                {
                                    sDefaultRule = sDefaultRule + " AND " + "DOCUMENT_ATTACHED = " + iDocumentAttached.ToString() + "";
                                }
                            }
                            else if (iDocumentAttached == 3)
                            {
                                if (sDefaultRule == string.Empty)
                                {
                                    sDefaultRule = sDefaultRule + "" + "(DOCUMENT_ATTACHED = 1 OR DOCUMENT_ATTACHED = 2) ";
                                }
                                else
                                {
                                    sDefaultRule = sDefaultRule + " AND " + "(DOCUMENT_ATTACHED = 1 OR DOCUMENT_ATTACHED = 2) ";
                                }
                            }
                            else if (iDocumentAttached == 4)
                            {
                                if (sDefaultRule == string.Empty)
                                {
                                    sDefaultRule = sDefaultRule + "" + "DOCUMENT_ATTACHED = 1 ";
                                }
                                else
                                {
                                    sDefaultRule = sDefaultRule + " AND " + "DOCUMENT_ATTACHED = 1";
                                }
                                // The physical-file condition follows the match without extra
                                // parentheses. For example, code 4 after an earlier term X gives X
                                // AND DOCUMENT_ATTACHED = 1 AND UPLOAD_STATUS =2 AND (...), and
                                // all parts join by AND.
                                sDefaultRule = sDefaultRule + sPhysicalFileCondition;
                            }
                            else if (iDocumentAttached == 5)
                            {
                                if (sDefaultRule == string.Empty)
                                {
                                    sDefaultRule = sDefaultRule + "" + "DOCUMENT_ATTACHED = 2 ";
                                }
                                else
                                {
                                    sDefaultRule = sDefaultRule + " AND " + "DOCUMENT_ATTACHED = 2";
                                }
                                sDefaultRule = sDefaultRule + sPhysicalFileCondition;
                            }
                            else if (iDocumentAttached == 6)
                            {
                                if (sDefaultRule == string.Empty)
                                {
                                    sDefaultRule = sDefaultRule + "" + "(DOCUMENT_ATTACHED = 1 OR DOCUMENT_ATTACHED = 2) ";
                                }
                                else
                                {
                                    sDefaultRule = sDefaultRule + " AND " + "(DOCUMENT_ATTACHED = 1 OR DOCUMENT_ATTACHED = 2) ";
                                }
                                // For code 6, the parenthesized OR keeps the physical-file
                                // condition applied to both link and refer documents, not just to
                                // the second alternative.
                                sDefaultRule = sDefaultRule + sPhysicalFileCondition;
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // sDefaultRule is a ref parameter, so terms appended before the failure are
                // already in the caller's variable. The caller therefore receives a partial rule,
                // not an empty one.
                MessageBox.Show(MsgManager.GetMessage("M_14") + exception.Message, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try
                {
                    this.oTools.ErrorLog(exception.ToString(), exception.Message, "CreateDefaultRuleText", this.Name, "WorkOrder");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Returns Property = 'ValueString' when both arguments contain something other than
        /// whitespace, and an empty string otherwise. Both are inserted exactly as passed: they are
        /// not trimmed, and the value is not passed through CompileSQL.
        /// </summary>
        private string GetMultiPropertyValue(string Property, string ValueString)
        {
            string str = string.Empty;
            string[] strArray = new string[1];
            try
            {
                if ((Property.Trim().Length > 0) && (ValueString.Trim().Length > 0))
                {
                    // The whole ValueString fills the single slot and is not split. For example,
                    // ("LCS_CODE", "A,B") gives LCS_CODE = 'A,B'.
                    strArray[0] = ValueString;
                    if ((strArray != null) && (strArray.Length > 0))
                    {
                        for (int i = 0; i < strArray.Length; i++)
                        {
                            if (strArray[i].Length > 0)
                            {
                                // The value keeps any surrounding spaces. For example,
                                // ("LCS_CODE", " X") gives LCS_CODE = ' X', because only the
                                // emptiness test above uses Trim.
                                str = (str.Length == 0) ? Property + " = '" + strArray[i] + "'" : str + " OR " + Property + " = '" + strArray[i] + "'";
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // A null Property or ValueString throws NullReferenceException at Trim. That lands
                // here, so the caller gets an empty string after the message box.
                str = string.Empty;
                MessageBox.Show(MsgManager.GetMessage("M_14") + exception.Message, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try
                {
                    this.oTools.ErrorLog(exception.ToString(), exception.Message, "GetMultiPropertyValue", this.Name, "WorkOrder");
                }
                catch
                {
                }
            }
            finally
            {
                strArray = null;
            }
            return str;
        }

        private void txtUserRevNo_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
            }
            catch
            {
                throw;
            }
        }

        private void formresize()
        {
        }

        private void cboRuleSet_MouseHover(object sender, EventArgs e)
        {
            try
            {
                // The tooltip is set again on every hover, so it always shows the text currently
                // in the combo.
                this.toolTip1.SetToolTip(this.cboRuleSet, this.cboRuleSet.Text.ToString());
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try
                {
                    // Unlike the other methods here, this log entry carries an empty method name
                    // and the module label RuleOfCredit.
                    this.oTools.ErrorLog(exception.ToString(), exception.Message, "", this.Name, "RuleOfCredit");
                }
                catch
                {
                }
            }
        }

        private void btnSelectGenealogy_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception from SelectDocGenealogy is swallowed by the empty catch below,
                // with no message and no log entry.
                this.SelectDocGenealogy();
            }
            catch
            {
            }
        }
    }
}
