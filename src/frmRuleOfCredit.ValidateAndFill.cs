/*
 * Validates, defaults and loads the criteria of the rule edited in this form.
 * ValidateAttributeValues turns both the user's criteria text and a freshly built default rule
 * text into arithmetic over the entered values, then compares their results. btnDefaultRule_Click
 * stores the default text as the criteria. FillDetails loads the project's rule sets and, for an
 * existing rule, its percentages and attribute rows into oDsTempData. It translates stored codes
 * into display text plus internal values, binds the grid and snapshots the result into
 * oDsTempData_LOAD. SelectWF writes a fetched workflow team into those same rows, acting only when
 * they are present, and first clears stage entries that do not belong to the new team.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Shared;
using WorkFlow = Workflow;
using System.Text.RegularExpressions;
using System.Linq;
namespace WorkOrder
{
    public partial class frmRuleOfCredit : Form
    {
        #region controlEvents
        /// <summary>
        /// Returns 1 when the criteria text and the default rule text evaluate to the same result
        /// after every entered value is turned into 2. Returns -1 when they differ, or when any
        /// step throws, with sErr set to the message. Returns 0 when either text still holds
        /// characters other than digits, plus signs and parentheses after substitution, so nothing
        /// is compared.
        /// </summary>
        private int ValidateAttributeValues(ref string sErr)
        {
            // Works on a copy, so the stored criteria text itself is never changed here.
            string sLeftText = stxtRuleCriteriaText;
            string[] arrLcsValues = null;
            string[] arrASCValues = null;
            int iRetVal = 0;
            string sRule = "";

            // Every value the user entered goes into this list, and each one is later replaced by
            // 2 in both texts.
            List<string> lstRuleValue = new List<string>();
            List<string> strRemoveList = new List<string>();

            try
            {
                // WF Team
                if (this.txtWFT_ID.Text.Length > 0)
                    lstRuleValue.Add(this.txtWFT_ID.Text);
                //WF Stage
                if (this.txtWF_Stage.Text.Length > 0)
                {
                    // A stage is always paired with its mode, so the mode value is added whenever
                    // the mode box holds text. An empty string passed to Replace would throw, so
                    // an empty mode is not added.
                    lstRuleValue.Add(this.txtWF_Stage.Text);
                    if (this.txtWfMode.Text.Length > 0)
                        lstRuleValue.Add(this.txtWfMode.Text);
                }
                // LCS Code
                if (this.txtLCS.Text.Length > 0)
                {
                    // The list is split without trimming, so an entry keeps any spaces typed
                    // around it. A doubled comma yields an empty entry, which makes the later
                    // String.Replace throw; the outer catch then returns -1.
                    arrLcsValues = this.txtLCS.Text.Split(",".ToArray());
                    if (arrLcsValues.Length > 0)
                    {
                        lstRuleValue.AddRange(arrLcsValues);
                    }
                }
                //Apps Stat Code
                if (this.txtASC.Text.Length > 0)
                {
                    // Same split as the LCS list, with the same handling of spaces and empty
                    // entries.
                    arrASCValues = this.txtASC.Text.Split(",".ToArray());
                    if (arrASCValues.Length > 0)
                    {
                        lstRuleValue.AddRange(arrASCValues);
                    }
                }
                // Document Attachment
                if (this.cmbDocAttached.SelectedIndex > 0)
                {
                    // Index 0 counts as no selection, so only a later item adds its display text.
                    lstRuleValue.Add(this.cmbDocAttached.Text);
                }
                // Internal Status Codes
                if (this.txtIntSC.Text.Length > 0)
                    lstRuleValue.Add(this.txtIntSC.Text);
                // Revision Number
                if (this.txtUserRevNo.Text.Length > 0)
                    lstRuleValue.Add(this.txtUserRevNo.Text);

                // The flag is set before the default text is built, in the same order the
                // default-rule button uses.
                iIsDefault = 1;
                CreateDefaultRuleText(ref sRule);

                // The stage-mode label is replaced by 1 rather than 2, so it weighs differently
                // from an entered value in the sums compared below.
                strRemoveList.Add("Stage Mode");

                // Both texts go through the same steps in the same order: labels to 1, then AND,
                // OR and = to +, then entered values to 2, then spaces and quotes removed. For
                // example, "'X' AND 'Y'" with X and Y entered becomes "'X'+'Y'", then "'2'+'2'",
                // then "2+2".
                for (int i = 0; i < strRemoveList.Count; i++)
                    sRule = sRule.Replace(strRemoveList[i].ToString().Trim(), "1");
                sRule = sRule.Replace(" AND ", "+").Replace(" OR ", "+").Replace("=", "+");
                // Values are replaced as plain substrings in list order. A value that is part of a
                // longer value, or that occurs inside a name in the text, is replaced there too.
                for (int i = 0; i < lstRuleValue.Count; i++)
                    sRule = sRule.Replace(lstRuleValue[i], "2");
                // Quotes are removed only after the values became 2, so a quoted value ends up as
                // a bare digit that can pass the digit-only check.
                sRule = sRule.Replace(" ", "").Replace("'", "");

                // Same reduction for the user's criteria text, so both texts reach the same token
                // form before comparison.
                for (int i = 0; i < strRemoveList.Count; i++)
                    sLeftText = sLeftText.Replace(strRemoveList[i].ToString().Trim(), "1");
                sLeftText = sLeftText.Replace(" AND ", "+").Replace(" OR ", "+").Replace("=", "+");
                for (int i = 0; i < lstRuleValue.Count; i++)
                    sLeftText = sLeftText.Replace(lstRuleValue[i], "2");
                sLeftText = sLeftText.Replace(" ", "").Replace("'", "");


                // Only digits, +, ( and ) may remain. Any leftover name, or a value not typed into
                // the boxes, leaves a letter behind and skips evaluation, keeping the result 0.
                Regex rGx = new System.Text.RegularExpressions.Regex(@"^[0-9\+\(\)]+$");
                // Both texts must pass the pattern; if only one does, the method returns 0 without
                // a message.
                if (rGx.IsMatch(sLeftText))
                {
                    if (rGx.IsMatch(sRule))
                    {
                        try
                        {
                            // Compares the evaluator's string outputs, so the two texts match when
                            // they evaluate alike, not when they are written alike.
                            if (Evaluator.Evaluator.EvalToString(sLeftText) == Evaluator.Evaluator.EvalToString(sRule))
                            {
                                iRetVal = 1;
                            }
                            else
                            {
                                iRetVal = -1;
                            }
                        }
                        catch
                        {
                            // An evaluation failure becomes a message exception, which the outer
                            // catch copies into sErr, so the caller sees -1 with that text.
                            throw new Exception(WMsg.MsgManager.GetMessage("M_16687"));
                        }
                    }
                }

                return iRetVal;
            }
            catch (Exception exc)
            {
                sErr = exc.Message;
                return iRetVal = -1;
            }
        }

        /// <summary>
        /// Replaces the criteria text with the default rule text built from the current inputs. If
        /// building throws, the criteria text is left as it was and the error is shown and logged.
        /// </summary>
        private void btnDefaultRule_Click(object sender, EventArgs e)
        {
            try
            {
                iIsDefault = 1;
                string strRuleName = string.Empty;
                CreateDefaultRuleText(ref strRuleName);
                stxtRuleCriteriaText = strRuleName;
            }
            catch (Exception exc)
            {
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_14") + exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try
                {
                    // Logging failures are swallowed, so the message box remains the only visible
                    // effect of the error.
                    oTools.ErrorLog(exc.ToString(), exc.Message, "", this.Name, "WorkOrder");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Loads the rule sets of the order's project and, when iRuleID is set, that rule's name,
        /// percentages and attribute rows into the grid. It also fills sDocGenokey, oDtLCS, oDtASC
        /// and oDsCustomLovValues from the same result. Any exception is shown with the M_14
        /// message and logged, and whatever was bound or added before the failure stays in place.
        /// </summary>
        private void FillDetails()
        {
            int iRetVal = 0;
            string[] gcFieldValu = new string[5];
            StringBuilder strColValues = new StringBuilder();
            DataSet dsSearchResults = new DataSet();

            try
            {
                #region code
                // The columns are added on each call, and DataColumnCollection.Add throws on a
                // name that already exists. This method therefore runs once per instance of these
                // tables; a second call ends in the catch with nothing loaded.
                oDtLCS.Columns.Add("RULE_ID", typeof(int));
                oDtLCS.Columns.Add("ATTRIBUTE_ID", typeof(int));
                oDtLCS.Columns.Add("ATTRIBUTE_VALUE", typeof(string));

                oDtASC.Columns.Add("RULE_ID", typeof(int));
                oDtASC.Columns.Add("ATTRIBUTE_ID", typeof(int));
                oDtASC.Columns.Add("ATTRIBUTE_VALUE", typeof(string));

                string strErrMsg = string.Empty;
                string strOrderName = string.Empty;
                List<Shared.NucleusEnumerators.Project.ProjectProperties> lstProperties = new List<Shared.NucleusEnumerators.Project.ProjectProperties>();
                // The project details are requested with the single RUCToolCreated property, and a
                // non-success code throws with the returned message.
                Nucleus_GateWay.cProject oProj = new Nucleus_GateWay.cProject(ref oTools);
                lstProperties.Add(Shared.NucleusEnumerators.Project.ProjectProperties.RUCToolCreated);
                if (oProj.GetProjectDetails(this.iOrderID, this.oTools.LoginName, ref dsSearchResults, lstProperties, ref strErrMsg) != Shared.NucleusEnumerators.ReturnCode_Nucleus.Success)
                {
                    throw new Exception(strErrMsg);
                }

                // With more than two tables including RULE_SET, the combo lists all rule sets and
                // stays enabled. Otherwise it lists rows from RULE_DETAILS and is locked.
                if (dsSearchResults != null && dsSearchResults.Tables.Count > 2 && dsSearchResults.Tables.Contains("RULE_SET"))
                {
                    this.cboRuleSet.DataSource = dsSearchResults.Tables["RULE_SET"];
                    this.cboRuleSet.DisplayMember = "RULE_SET_NAME";
                    this.cboRuleSet.ValueMember = "RULE_SET_ID";
                    // A rule set is preselected only when an id above 0 was supplied; otherwise
                    // the combo keeps its default selection.
                    if (iRuleSetID > 0)
                    {
                        this.cboRuleSet.SelectedValue = this.iRuleSetID;
                    }
                }
                else if (dsSearchResults != null && dsSearchResults.Tables.Count > 0)
                {
                    // RULE_DETAILS is expected whenever any table came back. A result without it
                    // throws here and goes to the catch.
                    if (dsSearchResults.Tables["RULE_DETAILS"].Rows.Count > 0)
                    {
                        this.cboRuleSet.DataSource = dsSearchResults.Tables["RULE_DETAILS"];
                        this.cboRuleSet.DisplayMember = "RULE_SET_NAME";
                        this.cboRuleSet.ValueMember = "RULE_SET_ID";
                        if (iRuleSetID > 0)
                        {
                            this.cboRuleSet.SelectedValue = this.iRuleSetID;
                        }
                        this.cboRuleSet.Enabled = false;
                    }
                }

                if (dsSearchResults != null && dsSearchResults.Tables.Count > 0)
                {
                    if (dsSearchResults.Tables["RULE_DETAILS"].Rows.Count > 0)
                    {
                        // Rule fields are filled only for an existing rule. With iRuleID 0 or
                        // less, loading ends after the combo.
                        if (iRuleID > 0)
                        {
                            this.cboRuleSet.Enabled = false; ;
                            DataRow[] drRuleDetails = null;
                            // iRuleID is an int, so the filter holds a plain numeric comparison.
                            drRuleDetails = dsSearchResults.Tables["RULE_DETAILS"].Select("RULE_ID=" + iRuleID + "");
                            // Name, tag and percentages are set only when exactly one row matches.
                            // With none or several, those controls keep their values, while the
                            // attribute loading below still runs.
                            if (drRuleDetails.Length == 1)
                            {
                                txtRuleName.Text = drRuleDetails[0]["RULE_DESCRIPTION"].ToString();
                                txtRuleName.Tag = drRuleDetails[0]["RULE_ID"].ToString();

                                // % rule
                                decimal.TryParse(drRuleDetails[0]["COMPLETION_PERCENTAGE_RULE"].ToString(), out iPercentCompletion);
                                // TryParse leaves 0 when the stored percentage is empty or not a
                                // number. DecimalPlaces and the 0 to 10,000,000 range are set
                                // before Value, because NumericUpDown throws when Value is
                                // assigned outside Minimum and Maximum.
                                this.nuUpDownPercentage.DecimalPlaces = 4;
                                this.nuUpDownPercentage.Maximum = 10000000;
                                this.nuUpDownPercentage.Minimum = 0;
                                this.nuUpDownPercentage.Value = iPercentCompletion;

                                // The customer percentage control gets no range here. Its value
                                // must already fit that control's existing Minimum and Maximum, or
                                // the assignment throws into the catch.
                                decimal.TryParse(drRuleDetails[0]["COMPLETION_CUST_PERCENTAGE_RULE"].ToString(), out iCustomerPercentageCompletion);
                                this.nuUpDownCustomerPercentage.Value = iCustomerPercentageCompletion;
                            }

                            if (dsSearchResults != null && dsSearchResults.Tables.Count > 1 && dsSearchResults.Tables["RULE_ATTRIBUTE_LIST"].Rows.Count > 0)
                            {
                                // Every non-custom attribute in the source list, for all rules,
                                // gets CLASS_ID -1 before this rule's rows are copied out below.
                                DataRow[] drList = dsSearchResults.Tables["RULE_ATTRIBUTE_LIST"].Select("IS_CUSTOM = 0");
                                if (drList != null && drList.Length != 0)
                                {
                                    for (int i = 0; i < drList.Length; i++)
                                    {
                                        drList[i]["CLASS_ID"] = -1;
                                    }
                                }


                                drRuleDetails = null;
                                drRuleDetails = dsSearchResults.Tables["RULE_ATTRIBUTE_LIST"].Select("RULE_ID=" + iRuleID + "");

                                if (drRuleDetails != null && drRuleDetails.Length != 0)
                                {
                                    DataTable dtCopyDr = new DataTable();
                                    // CopyToDataTable builds a new table with the source schema.
                                    // Later code reads oDsTempData.Tables[0], so this copy is
                                    // expected to be the first table there. With no matching rows
                                    // nothing is added, and the blocks below skip on their count
                                    // checks.
                                    dtCopyDr = drRuleDetails.CopyToDataTable();
                                    oDsTempData.Tables.Add(dtCopyDr);
                                }
                            }

                            if (dsSearchResults != null && dsSearchResults.Tables.Count > 1 && dsSearchResults.Tables["RULE_ATTRIBUTE_DETAILS"].Rows.Count > 0)
                            {
                                if (oDsTempData != null && oDsTempData.Tables.Count > 0 && oDsTempData.Tables[0].Rows.Count > 0)
                                {
                                    // VALUE_INTERNAL holds each attribute's stored form next to
                                    // the display text in ATTRIBUTE_VALUE. It is added only when
                                    // the copied schema lacks it.
                                    if (!(oDsTempData.Tables[0].Columns.Contains("VALUE_INTERNAL")))
                                        oDsTempData.Tables[0].Columns.Add(new DataColumn("VALUE_INTERNAL", typeof(string)));

                                    DataRow[] drDetails = null;
                                    DataRow[] drDetails2 = null;
                                    // For non-custom attributes, every detail row with the same
                                    // rule, attribute id and attribute name is collected.
                                    drDetails = oDsTempData.Tables[0].Select("RULE_ID=" + iRuleID + " AND IS_CUSTOM = 0");
                                    if (drDetails.Length != 0)
                                    {
                                        for (int i = 0; i < drDetails.Length; i++)
                                        {
                                            drDetails2 = null;
                                            drDetails2 = dsSearchResults.Tables["RULE_ATTRIBUTE_DETAILS"].Select("RULE_ID=" + iRuleID + " AND ATTRIBUTE_ID = " + drDetails[i]["ATTRIBUTE_ID"] + " AND ATTRIBUTE_NAME = '" + oTools.CompileSQL(drDetails[i]["ATTRIBUTE_NAME"].ToString()) + "'");
                                            // The values are joined with commas: detail rows A and
                                            // B give "A,B", and no matching rows give an empty
                                            // string.
                                            string internalValues = string.Join(",", drDetails2.Select(e1 => e1.Field<string>("ATTRIBUTE_VALUE")));

                                            drDetails[i]["VALUE_INTERNAL"] = internalValues;
                                        }
                                        // AcceptChanges marks these loader edits as unchanged, so
                                        // the row states afterwards reflect only later edits.
                                        oDsTempData.Tables[0].AcceptChanges();
                                    }

                                    DataRow[] drDetails_LOV, drDetails_LOV2;
                                    DataRow dr_LOV;
                                    drDetails_LOV = null;
                                    drDetails_LOV2 = null;
                                    dr_LOV = null;

                                    // Custom attributes store list-of-values ids. Each matching
                                    // detail row is also copied into oDsCustomLovValues, with
                                    // ATTRIBUTE_ID as CHAR_ID and the value text as LOV_DISPLAY.
                                    drDetails_LOV = oDsTempData.Tables[0].Select("RULE_ID=" + iRuleID + " AND IS_CUSTOM = 1");
                                    if (drDetails_LOV.Length != 0)
                                    {
                                        for (int i = 0; i < drDetails_LOV.Length; i++)
                                        {
                                            drDetails_LOV2 = null;
                                            // Only detail rows with a LOV_ID are taken, so
                                            // VALUE_INTERNAL below lists ids only, and is empty
                                            // when no such row exists.
                                            drDetails_LOV2 = dsSearchResults.Tables["RULE_ATTRIBUTE_DETAILS"].Select("RULE_ID=" + iRuleID + " AND ATTRIBUTE_ID = " + drDetails_LOV[i]["ATTRIBUTE_ID"] + " AND ATTRIBUTE_NAME = '" + oTools.CompileSQL(drDetails_LOV[i]["ATTRIBUTE_NAME"].ToString()) + "'" + "AND LOV_ID IS NOT NULL");

                                            if (drDetails_LOV2.Length != 0)
                                            {

                                                for (int g = 0; g < drDetails_LOV2.Length; g++)
                                                {
                                                    // oDsCustomLovValues must already hold a first table
                                                    // with these five columns. Rows are appended, so
                                                    // loading the same rule again adds its entries
                                                    // again.
                                                    dr_LOV = oDsCustomLovValues.Tables[0].NewRow();
                                                    dr_LOV["CHAR_ID"] = drDetails_LOV2[g]["ATTRIBUTE_ID"];
                                                    dr_LOV["LOV_ID"] = drDetails_LOV2[g]["LOV_ID"];
                                                    dr_LOV["CLASS_ID"] = drDetails_LOV2[g]["CLASS_ID"];
                                                    dr_LOV["OBJECT_TYPE"] = drDetails_LOV2[g]["OBJECT_TYPE"];
                                                    dr_LOV["LOV_DISPLAY"] = drDetails_LOV2[g]["ATTRIBUTE_VALUE"];

                                                    oDsCustomLovValues.Tables[0].Rows.Add(dr_LOV);
                                                }

                                                oDsCustomLovValues.AcceptChanges();
                                            }

                                            // Field<Int32> requires LOV_ID to be an int column;
                                            // rows with ids 12 and 15 give "12,15".
                                            string internalValues = string.Join(",", drDetails_LOV2.Select(e1 => e1.Field<Int32>("LOV_ID")));
                                            drDetails_LOV[i]["VALUE_INTERNAL"] = internalValues;

                                            // Values of data type code 3 are reformatted to the
                                            // local date format. Convert.ToDateTime throws on text
                                            // it cannot parse, which aborts the rest of the load
                                            // through the catch.
                                            if (drDetails_LOV[i]["ATTRIBUTE_DATA_TYPE"].ToString() == "3")
                                            {
                                                drDetails_LOV[i]["ATTRIBUTE_VALUE"] = Convert.ToDateTime(drDetails_LOV[i]["ATTRIBUTE_VALUE"].ToString()).ToString(oTools.sLocalDateFormat);
                                            }
                                        }

                                        oDsTempData.Tables[0].AcceptChanges();
                                    }

                                    if (dsSearchResults != null && dsSearchResults.Tables.Count > 1 && dsSearchResults.Tables["RULE_ATTRIBUTE_DETAILS"].Rows.Count > 0)
                                    {
                                        DataRow[] drDGeno = null;
                                        // All DOC_GENO_KEY values of the rule are joined with
                                        // commas into sDocGenokey. With none found, sDocGenokey
                                        // keeps whatever it held before.
                                        drDGeno = dsSearchResults.Tables["RULE_ATTRIBUTE_DETAILS"].Select("RULE_ID=" + iRuleID + " AND ATTRIBUTE_FIELD_NAME = 'DOC_GENO_KEY'");
                                        if (drDGeno != null && drDGeno.Length != 0)
                                        {
                                            string cRevIDs = string.Join(",", drDGeno.Select(e1 => e1.Field<string>("ATTRIBUTE_VALUE")));
                                            sDocGenokey = cRevIDs;
                                        }
                                    }

                                    if (dsSearchResults != null && dsSearchResults.Tables.Count > 1 && dsSearchResults.Tables["RULE_ATTRIBUTE_DETAILS"].Rows.Count > 0)
                                    {
                                        DataRow[] drLCS = null;
                                        // ToTable(true, ...) keeps only distinct rows over the
                                        // three columns, so a repeated code is merged once. Merge
                                        // then appends them to any rows oDtLCS already has.
                                        drLCS = dsSearchResults.Tables["RULE_ATTRIBUTE_DETAILS"].Select("RULE_ID=" + iRuleID + " AND ATTRIBUTE_FIELD_NAME = 'LCS_CODE'");
                                        if (drLCS != null && drLCS.Length != 0)
                                        {
                                            DataTable dtCopy4 = new DataTable();
                                            dtCopy4 = drLCS.CopyToDataTable();
                                            oDtLCS.Merge(new DataView(dtCopy4).ToTable(true, new string[] { "RULE_ID", "ATTRIBUTE_ID", "ATTRIBUTE_VALUE" }));
                                        }
                                    }

                                    if (dsSearchResults != null && dsSearchResults.Tables.Count > 1 && dsSearchResults.Tables["RULE_ATTRIBUTE_DETAILS"].Rows.Count > 0)
                                    {
                                        DataRow[] drASC = null;
                                        // Same distinct merge for the application status codes
                                        // into oDtASC.
                                        drASC = dsSearchResults.Tables["RULE_ATTRIBUTE_DETAILS"].Select("RULE_ID=" + iRuleID + " AND ATTRIBUTE_FIELD_NAME = 'APP_STAT_CODE'");
                                        if (drASC != null && drASC.Length != 0)
                                        {
                                            DataTable dtCopy5 = new DataTable();
                                            dtCopy5 = drASC.CopyToDataTable();
                                            oDtASC.Merge(new DataView(dtCopy5).ToTable(true, new string[] { "RULE_ID", "ATTRIBUTE_ID", "ATTRIBUTE_VALUE" }));
                                        }
                                    }

                                    DataRow[] drDocAttached = null;
                                    // Each translation below acts only when exactly one matching
                                    // non-custom row exists. With zero or several such rows, the
                                    // raw code stays in the grid.
                                    drDocAttached = oDsTempData.Tables[0].Select("RULE_ID=" + iRuleID + " AND ATTRIBUTE_FIELD_NAME = 'DOCUMENT_ATTACHED' AND IS_CUSTOM = 0");

                                    if (drDocAttached.Length == 1)
                                    {
                                        string strDocument = string.Empty;
                                        int DocType = -1;
                                        string strDocType = string.Empty;
                                        strDocType = drDocAttached[0]["ATTRIBUTE_VALUE"].ToString();
                                        // Maps the stored code to display text and the workflow
                                        // enum value; for example, "4" becomes "Link document with
                                        // Physical file". A code outside 1 to 6 leaves an empty
                                        // display text and -1.
                                        switch (strDocType)
                                        {
                                            case "1":
                                                DocType = (int)WorkFlow.Flow.FlowValues.DocumentAttachment.Link;
                                                strDocument = "Link document";
                                                break;
                                            case "2":
                                                DocType = (int)WorkFlow.Flow.FlowValues.DocumentAttachment.Refer;
                                                strDocument = "Refer document";
                                                break;
                                            case "3":
                                                DocType = (int)WorkFlow.Flow.FlowValues.DocumentAttachment.LinkAndRefer;
                                                strDocument = "Link/Refer document";
                                                break;
                                            case "4":
                                                DocType = (int)WorkFlow.Flow.FlowValues.DocumentAttachment.LinkwithPhysicalfile;
                                                strDocument = "Link document with Physical file";
                                                break;
                                            case "5":
                                                DocType = (int)WorkFlow.Flow.FlowValues.DocumentAttachment.ReferwithPhysicalfile;
                                                strDocument = "Refer document with Physical file";
                                                break;
                                            case "6":
                                                DocType = (int)WorkFlow.Flow.FlowValues.DocumentAttachment.LinkAndRferwithPhysicalfile;
                                                strDocument = "Link/Refer document with Physical file";
                                                break;
                                        }
                                        // The display text replaces the code in ATTRIBUTE_VALUE,
                                        // while VALUE_INTERNAL keeps the enum value, the same
                                        // pairing used for the other attributes.
                                        drDocAttached[0]["ATTRIBUTE_VALUE"] = strDocument;
                                        drDocAttached[0]["VALUE_INTERNAL"] = DocType;
                                    }

                                    DataRow[] drAssocType = null;
                                    drAssocType = oDsTempData.Tables[0].Select("RULE_ID=" + iRuleID + " AND ATTRIBUTE_FIELD_NAME = 'ASSOCIATION_TYPE' AND IS_CUSTOM = 0");

                                    if (drAssocType.Length == 1)
                                    {
                                        int DocType = -1;
                                        string strDocType = string.Empty;
                                        string strDocAssociationType = string.Empty;
                                        strDocAssociationType = drAssocType[0]["ATTRIBUTE_VALUE"].ToString();
                                        // The translated codes are not consecutive: 0, 1, 4, 6,
                                        // 10, 11 and 12. For example, "11" becomes "Client
                                        // Comments"; any other code gives empty text and -1.
                                        switch (strDocAssociationType)
                                        {
                                            case "4":
                                                DocType = (int)WorkFlow.Flow.FlowValues.AssociationType.SpectreDoc;
                                                strDocType = "Specter";
                                                break;
                                            case "6":
                                                DocType = (int)WorkFlow.Flow.FlowValues.AssociationType.RelatedFiles;
                                                strDocType = "Related Files";
                                                break;
                                            case "1":
                                                DocType = (int)WorkFlow.Flow.FlowValues.AssociationType.Comments;
                                                strDocType = "Comments";
                                                break;
                                            case "11":
                                                DocType = (int)WorkFlow.Flow.FlowValues.AssociationType.ClientComments;
                                                strDocType = "Client Comments";
                                                break;
                                            case "0":
                                                DocType = (int)WorkFlow.Flow.FlowValues.AssociationType.Markups;
                                                strDocType = "Markups";
                                                break;
                                            case "10":
                                                DocType = (int)WorkFlow.Flow.FlowValues.AssociationType.Squadchecks;
                                                strDocType = "Squad Check Comments";
                                                break;
                                            case "12":
                                                DocType = (int)WorkFlow.Flow.FlowValues.AssociationType.ReferenceDoc;
                                                strDocType = "Referenced document";
                                                break;
                                        }
                                        drAssocType[0]["ATTRIBUTE_VALUE"] = strDocType;
                                        drAssocType[0]["VALUE_INTERNAL"] = DocType;
                                    }


                                    DataRow[] drExtdStatus = null;
                                    drExtdStatus = oDsTempData.Tables[0].Select("RULE_ID=" + iRuleID + " AND ATTRIBUTE_FIELD_NAME = 'EXTENDED_STATUS' AND IS_CUSTOM = 0");

                                    if (drExtdStatus.Length == 1)
                                    {
                                        int DocType = -1;
                                        string strDocType = string.Empty;
                                        string strDocExtdStatus = string.Empty;
                                        strDocExtdStatus = drExtdStatus[0]["ATTRIBUTE_VALUE"].ToString();
                                        // The translated codes are 2, 3, 4, 6, 9, 10 and 11. For
                                        // example, "6" shows as "Republished"; others give empty
                                        // text and -1.
                                        switch (strDocExtdStatus)
                                        {
                                            case "2":
                                                DocType = (int)WorkFlow.Flow.FlowValues.ExtendedStatus.Created;
                                                strDocType = "Created";
                                                break;
                                            case "3":
                                                DocType = (int)WorkFlow.Flow.FlowValues.ExtendedStatus.InviteSent;
                                                strDocType = "Invite Sent";
                                                break;
                                            case "4":
                                                DocType = (int)WorkFlow.Flow.FlowValues.ExtendedStatus.Published;
                                                strDocType = "Published";
                                                break;
                                            case "6":
                                                DocType = (int)WorkFlow.Flow.FlowValues.ExtendedStatus.PublishedAfterDocSanitation;
                                                strDocType = "Republished";
                                                break;
                                            case "9":
                                                DocType = (int)WorkFlow.Flow.FlowValues.ExtendedStatus.Recommended;
                                                strDocType = "Recommented";
                                                break;
                                            case "10":
                                                DocType = (int)WorkFlow.Flow.FlowValues.ExtendedStatus.PartPOIssued;
                                                strDocType = "Part PO Issued";
                                                break;
                                            case "11":
                                                DocType = (int)WorkFlow.Flow.FlowValues.ExtendedStatus.POIssued;
                                                strDocType = "PO Issued";
                                                break;
                                        }
                                        drExtdStatus[0]["ATTRIBUTE_VALUE"] = strDocType;
                                        drExtdStatus[0]["VALUE_INTERNAL"] = DocType;
                                    }

                                    DataRow[] drLinkType = null;
                                    drLinkType = oDsTempData.Tables[0].Select("RULE_ID=" + iRuleID + " AND ATTRIBUTE_FIELD_NAME = 'LINK_TYPE' AND IS_CUSTOM = 0");

                                    if (drLinkType.Length == 1)
                                    {
                                        int DocType = -1;
                                        string strDocType = string.Empty;
                                        string strlinkType = string.Empty;
                                        strlinkType = drLinkType[0]["ATTRIBUTE_VALUE"].ToString();
                                        // Codes 0, 1 and 2 map to Link, Refer and both; any other
                                        // code gives empty text and -1.
                                        switch (strlinkType)
                                        {
                                            case "0":
                                                DocType = (int)WorkFlow.Flow.FlowValues.DocReferenceType.Link;
                                                strDocType = "Link";
                                                break;
                                            case "1":
                                                DocType = (int)WorkFlow.Flow.FlowValues.DocReferenceType.Refer;
                                                strDocType = "Refer";
                                                break;
                                            case "2":
                                                DocType = (int)WorkFlow.Flow.FlowValues.DocReferenceType.Both;
                                                strDocType = "Link/Refer";
                                                break;
                                        }
                                        drLinkType[0]["ATTRIBUTE_VALUE"] = strDocType;
                                        drLinkType[0]["VALUE_INTERNAL"] = DocType;
                                    }

                                    // The grid shows the default view of the converted table, so
                                    // the user sees display text rather than stored codes.
                                    this.grdROC.DataSource = oDsTempData.Tables[0].DefaultView;
                                    this.gvROC.ExpandAllGroups();

                                    // DataSet.Copy takes schema and data together, and runs after
                                    // all conversions, so later edits to oDsTempData do not reach
                                    // this snapshot.
                                    if (oDsTempData != null && oDsTempData.Tables.Count > 0 && oDsTempData.Tables[0].Rows.Count > 0)
                                        oDsTempData_LOAD = oDsTempData.Copy();
                                }
                            }

                        }
                    }
                }

                #endregion code

            }
            catch (Exception e1)
            {
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_14") + e1.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(e1.ToString(), e1.Message, "", this.Name, "WorkOrder");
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
        /// Fetches a workflow team through CommonSearch, passing the team id held in txtWFT_ID.Tag
        /// (0 when the tag is missing or not a number). The first result row's name and id go into
        /// the WF_TEAM_ID attribute row. If the grid's current stage is not among that team's
        /// stages, the stage, stage mode and routing-only values are blanked first.
        /// </summary>
        private void SelectWF()
        {
            Workflow.CommonSearch oCSearch = new Workflow.CommonSearch(ref oTools);
            DataSet dsSearchResults = new DataSet();
            int iRetVal = 0;
            bool isWorkFlowTeamCreated = false;
            int iTeamID = 0;
            string errorMsg = string.Empty;
            DataRow drWRound = null;
            try
            {
                if (this.txtWFT_ID.Tag != null)
                {
                    int.TryParse(this.txtWFT_ID.Tag.ToString(), out iTeamID);
                }
                oCSearch.ICalledFrom = 99;
                iRetVal = oCSearch.Get_WFTeam(ref dsSearchResults, ref isWorkFlowTeamCreated, ref errorMsg, iTeamID);

                // A negative return only shows a message. Processing continues, and stops at the
                // next check only if no rows came back.
                if (iRetVal < 0)
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_1400"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

                if (dsSearchResults == null || dsSearchResults.Tables.Count == 0 || dsSearchResults.Tables[0].Rows.Count == 0)
                    return;

                if (dsSearchResults != null && dsSearchResults.Tables.Count > 0)
                {
                    if (dsSearchResults.Tables[0].Rows.Count > 0)
                    {
                        if (oDsTempData != null && oDsTempData.Tables.Count > 0 && oDsTempData.Tables[0].Rows.Count > 0)
                        {
                            DataRow drStg = null;
                            DataRow[] drf;
                            // The stage check runs only when exactly one STAGE_NAME row exists and
                            // it holds a value.
                            drf = oDsTempData.Tables[0].Select("ATTRIBUTE_FIELD_NAME='STAGE_NAME'");
                            if (drf.Length == 1)
                                drStg = drf[0];
                            if (drStg != null && drStg["ATTRIBUTE_FIELD_NAME"].ToString() == "STAGE_NAME")
                            {
                                if (drStg != null && drStg["ATTRIBUTE_VALUE"].ToString().Length > 0)
                                {
                                    string[] gcFieldValu = null;
                                    gcFieldValu = new string[1];
                                    DataSet dsoCahin = new DataSet();
                                    int iWfTeamId = 0;
                                    int.TryParse(dsSearchResults.Tables[0].Rows[0]["WF_TEAM_ID"].ToString().Trim(), out iWfTeamId);
                                    // The team id is parsed to an int before being concatenated,
                                    // so the query holds only a number. It is 0 when the first
                                    // row's WF_TEAM_ID does not parse.
                                    gcFieldValu[0] = "*,SELECT STAGE_NAME FROM WF_TEAM_STAGE_DET WHERE WF_TEAM_ID =" + iWfTeamId;
                                    // A return of 1 is treated as success; any other result leaves
                                    // the stage values untouched.
                                    iRetVal = oTools.GetData(oTools.Native, gcFieldValu, ref dsoCahin, ref errorMsg);

                                    if (iRetVal == 1)
                                    {
                                        if (dsoCahin != null && dsoCahin.Tables.Count > 0 && dsoCahin.Tables[0].Rows.Count > 0)
                                        {
                                            DataRow[] drStgSearch = null;
                                            drStgSearch = dsoCahin.Tables[0].Select("STAGE_NAME = '" + oTools.CompileSQL(drStg["ATTRIBUTE_VALUE"].ToString()) + "'");
                                            // The stage and its dependent entries are blanked only
                                            // when the team has stage rows and none equals the
                                            // current stage. A team with no stage rows leaves them
                                            // as they are.
                                            if (drStgSearch != null && drStgSearch.Length == 0)
                                            {
                                                drStg["ATTRIBUTE_VALUE"] = "";

                                                DataRow drStgMode = null;
                                                // These rows are used without a null check, so
                                                // exactly one WF_STAGE_MODE row and one
                                                // APPLY_ONLY_WHILE_ROUTING row are expected.
                                                // Otherwise the access throws and the catch shows
                                                // the error, after the stage was already cleared.
                                                DataRow[] drf1 = oDsTempData.Tables[0].Select("ATTRIBUTE_FIELD_NAME='WF_STAGE_MODE'");
                                                if (drf1.Length == 1)
                                                    drStgMode = drf1[0];
                                                if (drStgMode["ATTRIBUTE_FIELD_NAME"].ToString() == "WF_STAGE_MODE")
                                                {
                                                    drStgMode["ATTRIBUTE_VALUE"] = "";
                                                }

                                                DataRow drRouteOnly = null;
                                                DataRow[] drf2 = oDsTempData.Tables[0].Select("ATTRIBUTE_FIELD_NAME='APPLY_ONLY_WHILE_ROUTING'");
                                                if (drf2.Length == 1)
                                                    drRouteOnly = drf2[0];
                                                if (drRouteOnly["ATTRIBUTE_FIELD_NAME"].ToString() == "APPLY_ONLY_WHILE_ROUTING")
                                                {
                                                    drRouteOnly["ATTRIBUTE_VALUE"] = "";
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                if (oDsTempData != null && oDsTempData.Tables.Count > 0 && oDsTempData.Tables[0].Rows.Count > 0)
                {
                    DataRow[] drf;
                    drf = oDsTempData.Tables[0].Select("ATTRIBUTE_FIELD_NAME='WF_TEAM_ID'");
                    if (drf.Length == 1)
                        drWRound = drf[0];
                    if (drWRound != null && drWRound["ATTRIBUTE_FIELD_NAME"] != null && drWRound["ATTRIBUTE_FIELD_NAME"].ToString() != string.Empty)
                    {
                        if (drWRound["ATTRIBUTE_FIELD_NAME"].ToString() == "WF_TEAM_ID")
                        {
                            // The row shows the team name while VALUE_INTERNAL keeps the team id,
                            // the same pairing of display text and stored value that FillDetails
                            // builds.
                            drWRound["ATTRIBUTE_VALUE"] = dsSearchResults.Tables[0].Rows[0]["WF_TEAM_NAME"].ToString().Trim();

                            // An in-place editor that is open on the focused view gets the same
                            // name, so its text matches the row.
                            DevExpress.XtraGrid.Views.Grid.GridView gRView = (DevExpress.XtraGrid.Views.Grid.GridView)this.grdROC.FocusedView;
                            if (gRView != null && gRView.ActiveEditor != null)
                                gRView.ActiveEditor.Text = dsSearchResults.Tables[0].Rows[0]["WF_TEAM_NAME"].ToString().Trim();
                            drWRound["VALUE_INTERNAL"] = dsSearchResults.Tables[0].Rows[0]["WF_TEAM_ID"].ToString().Trim();
                        }
                    }
                    // RefreshData makes the grid redisplay the values written straight into the
                    // rows.
                    this.grdROC.MainView.RefreshData();

                    // Once a team name is set, the team button editor becomes read-only; nothing
                    // here makes it editable again.
                    if (drWRound != null && drWRound["ATTRIBUTE_VALUE"] != null && drWRound["ATTRIBUTE_VALUE"].ToString() != string.Empty)
                    {
                        if (drWRound["ATTRIBUTE_VALUE"].ToString().Length > 0)
                            rpiButtonWorkflowTeam.ReadOnly = true;
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_14") + exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, "", this.Name, "WorkOrder");
                }
                catch
                {
                }
            }
            finally
            {
                oCSearch = null;
                dsSearchResults = null;
            }
        }

        #endregion EventHandlers
    }
}
