/*
 * Saves a credit rule from this form by building one batched request and sending it through a
 * single UpdateProject call. It first checks the property grid and builds the rule text. It then
 * asks the cProject gateway for a request schema and fills its tables: ADD_RULE for a new rule, or
 * UPDATE_RULE when iRuleID is above zero, plus ADD_RULE_DTL and ADD_CUSTOM_RULE_DTL rows for
 * filled properties in oDsTempData. When editing, it also queues REMOVE_RULE_DTL rows for details
 * stored in the database and REMOVE_CUSTOM_RULE_DTL rows for custom properties in
 * oDsTempData_LOAD. It reads the form fields iRuleID, iOrderID and oDrOrderRule, writes iRuleSetID
 * and iIsDefault, and returns 1 after a save or -1 when a check or gateway call fails.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Text;
using WMsg;


namespace WorkOrder
{
    public partial class frmRuleOfCredit : System.Windows.Forms.Form
    {
        #region SaveRule
       
        #region SaveRuleNuclues
        /// <summary>
        /// Returns 1 after a save and -1 when validation, rule evaluation, the schema request, the
        /// stored-detail lookup or the update reports failure. After a caught exception it falls
        /// through to return iReturn.
        /// </summary>
        int SaveRuleNuclues()
        {
            int iReturn = 0;
            StringBuilder sbSQL = new StringBuilder();
            // Holds the single query argument passed to oTools.GetData when the stored details of
            // an edited rule are read.
            string[] sAttributesValues = null;
            string sMessage = string.Empty;
            // Receives the attribute IDs already stored for the rule being edited; each one
            // becomes a removal row.
            DataSet oDSExistingData = new DataSet();
            string sRULE_TEXT = string.Empty, sRULE_TEXT_INTERNAL = string.Empty;
            int iProcessId = 0;
            // These four start at -1, meaning "no label matched". Each is set by its own switch
            // below. A detail row is added only when the value has moved off -1, or above 0 for
            // iRefDocPidType.
            int iRefDocPidType = -1;
            int iLinkType = -1;
            int iExtendedStatus = -1;
            int iReview = -1;
            // The gateway gets the shared oTools by reference. The same instance supplies the
            // request schema into Ods and later receives that Ods in UpdateProject.
            Nucleus_GateWay.cProject ObjRule = new Nucleus_GateWay.cProject(ref oTools);

            // Holds the gateway return code. After the schema request it is compared with Success.
            // After the update it is compared with Failure first and then with Success.
            Shared.NucleusEnumerators.ReturnCode_Nucleus e;

            DataSet Ods = null;
            DataRow oDR;
            int[] Input;
            try
            {                
                if (oDsTempData != null)
                {
                    if (oDsTempData.Tables.Count > 0)
                    {
                        if (oDsTempData.Tables[0].Rows.Count > 0)
                        {
                            // Any grid row whose ATTRIBUTE_VALUE is null or empty blocks the save
                            // before anything is built. For example, three properties with one
                            // left blank return -1 and nothing is sent. Multi-value custom
                            // properties therefore still need text in ATTRIBUTE_VALUE, even though
                            // their codes are read from VALUE_INTERNAL.
                            if (oDsTempData.Tables[0].Select("ATTRIBUTE_VALUE IS NULL OR ATTRIBUTE_VALUE = ''").Length > 0)
                            {
                                MessageBox.Show("Please enter values in the selected property Name.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return -1;
                            }
                        }
                    }
                }

                if (txtWFT_ID.Tag != null)
                {
                    int.TryParse(txtWFT_ID.Tag.ToString(), out iProcessId);
                }

                // The rule-set ID goes into the iRuleSetID field rather than a local, and only the
                // ADD_RULE branch sends it. TryParse leaves 0 when the selected value is not an
                // integer.
                int.TryParse(cboRuleSet.SelectedValue.ToString(), out iRuleSetID);

                // A non-empty criteria text must pass Evaluate. Evaluate fills sRULE_TEXT_INTERNAL
                // with the internal form and sMessage with a reason, and a result below 1 aborts
                // the save with that message.
                if (stxtRuleCriteriaText != string.Empty)
                {
                    if (Evaluate(ref sRULE_TEXT_INTERNAL, ref sMessage) < 1)
                    {
                        MessageBox.Show(sMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return -1;
                    }
                    // sRULE_TEXT keeps the criteria exactly as the form holds it, while the
                    // internal column gets Evaluate's output; both columns are sent.
                    sRULE_TEXT = stxtRuleCriteriaText;
                }
                else
                {
                    //set default rule as all true
                    iIsDefault = 1;//to get rule false as true

                    // With no criteria, CreateDefaultRuleText runs twice and the iIsDefault field
                    // steers what each call writes. The flag must be set before each call, as done
                    // here, and the field is left at 0 afterwards.
                    CreateDefaultRuleText(ref sRULE_TEXT);

                    iIsDefault = 0;//to get internal rule false as false

                    CreateDefaultRuleText(ref sRULE_TEXT_INTERNAL);
                }
                Input = new int[1];
                Ods = new DataSet();
                Input[0] = 19; //:Rule
                // Later code indexes Ods.Tables by name, so the schema returned here has to
                // contain INPUT_MAIN, UPDATE_RULE, ADD_RULE, REMOVE_RULE_DTL, ADD_RULE_DTL,
                // ADD_CUSTOM_RULE_DTL and REMOVE_CUSTOM_RULE_DTL. A missing table ends in the
                // catch block.
                e = ObjRule.GetSchemaUpdateProject(ref Ods, Input, ref sMessage);
                // Without a successful schema there is nothing to fill, so the save stops with the
                // gateway's own message.
                if (e != Shared.NucleusEnumerators.ReturnCode_Nucleus.Success)
                {
                    MessageBox.Show(sMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return -1;
                }
                oDR = null;
                // The single INPUT_MAIN row ties the request to the current order through
                // iOrderID. Every row built in this method uses PROCESS_ID 1.
                oDR = Ods.Tables["INPUT_MAIN"].NewRow();
                oDR["PROCESS_ID"] = 1;
                oDR["ORDER_ID"] = iOrderID;
                Ods.Tables["INPUT_MAIN"].Rows.Add(oDR);
                // AcceptChanges marks the INPUT_MAIN row Unchanged. Every row added after this
                // point keeps the Added state when the dataset is sent.
                Ods.AcceptChanges();

                // iRuleID above zero means an existing rule is being edited. Zero or a negative
                // value creates a new rule under the selected rule set.
                if (iRuleID > 0)
                {
                    oDR = null;
                    oDR = Ods.Tables["UPDATE_RULE"].NewRow();
                    oDR["PROCESS_ID"] = 1;
                    oDR["RULE_ID"] = iRuleID;
                    oDR["RULE_DESCRIPTION"] = txtRuleName.Text;
                    oDR["RULE_TEXT"] = sRULE_TEXT;
                    oDR["RULE_TEXT_INTERNAL"] = sRULE_TEXT_INTERNAL;

                    // Both percentages are sent as the text form of the up-down controls' decimal
                    // values. After a successful update they are read back from this row.
                    oDR["COMPLETION_PERCENTAGE_RULE"] = nuUpDownPercentage.Value.ToString();
                    oDR["COMPLETION_CUST_PERCENTAGE_RULE"] = nuUpDownCustomerPercentage.Value.ToString();

                    if (oDsTempData != null)
                    {
                        if (oDsTempData.Tables.Count > 0)
                        {
                            if (oDsTempData.Tables[0].Rows.Count > 0)
                            {
                                // The routing flag is set only when exactly one
                                // APPLY_ONLY_WHILE_ROUTING grid row exists and its value is the
                                // text "1" or "0". No match, duplicate matches or any other text
                                // leave the column unassigned.
                                DataRow[] Dr = oDsTempData.Tables[0].Select("ATTRIBUTE_FIELD_NAME='APPLY_ONLY_WHILE_ROUTING'");

                                if (Dr.Length == 1)
                                {
                                    if (Dr[0]["ATTRIBUTE_VALUE"].ToString() == "1")
                                        oDR["APPLY_ONLY_WHILE_ROUTING"] = 1;
                                    else if (Dr[0]["ATTRIBUTE_VALUE"].ToString() == "0")
                                        oDR["APPLY_ONLY_WHILE_ROUTING"] = 0;
                                }

                            }
                        }
                    }

                    // The row is added only after the routing flag has been decided, so the flag
                    // travels in the same update row.
                    Ods.Tables["UPDATE_RULE"].Rows.Add(oDR);

                    sAttributesValues = new string[1];
                    // Lists the attribute IDs already stored for this rule so that each can be
                    // queued for removal. The numeric rule ID is appended directly to the query
                    // text.
                    sAttributesValues[0] = "*," + "SELECT ATTRIBUTE_ID FROM ORDER_RULE_DTLS WHERE RULE_ID =" + iRuleID;
                    iReturn = oTools.GetData(oTools.Native, sAttributesValues, ref oDSExistingData, ref sMessage);
                    // A lookup result of -1 aborts before anything is sent, showing message M_1283
                    // followed by the gateway's reason.
                    if (iReturn == -1)
                    {
                        MessageBox.Show(MsgManager.GetMessage("M_1283") + sMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning); //WFT_ERROR_3
                        return -1;
                    }

                    // Each stored detail row yields one REMOVE_RULE_DTL row. A rule with two
                    // stored LCS codes therefore gives two removal rows with the same attribute
                    // ID, and an empty result adds none.
                    if (oDSExistingData != null && oDSExistingData.Tables.Count > 0 && oDSExistingData.Tables[0].Rows.Count > 0)
                    {
                        for (int iCount = 0; iCount < oDSExistingData.Tables[0].Rows.Count; iCount++)
                        {
                            oDR = null;
                            oDR = Ods.Tables["REMOVE_RULE_DTL"].NewRow();
                            oDR["PROCESS_ID"] = 1;
                            oDR["RULE_ID"] = iRuleID;
                            oDR["ATTRIBUTE_ID"] = oDSExistingData.Tables[0].Rows[iCount]["ATTRIBUTE_ID"];
                            Ods.Tables["REMOVE_RULE_DTL"].Rows.Add(oDR);
                        }
                    }
                }
                else
                {
                    // A new rule carries RULE_SET_ID instead of RULE_ID. The detail rows built
                    // below leave RULE_ID unset in this case and carry only the rule name in
                    // RULE_DESCRIPTION.
                    oDR = null;
                    oDR = Ods.Tables["ADD_RULE"].NewRow();
                    oDR["PROCESS_ID"] = 1;
                    oDR["RULE_SET_ID"] = iRuleSetID;
                    oDR["RULE_DESCRIPTION"] = txtRuleName.Text;
                    oDR["RULE_TEXT"] = sRULE_TEXT;
                    oDR["RULE_TEXT_INTERNAL"] = sRULE_TEXT_INTERNAL;

                    oDR["COMPLETION_PERCENTAGE_RULE"] = nuUpDownPercentage.Value.ToString();
                    oDR["COMPLETION_CUST_PERCENTAGE_RULE"] = nuUpDownCustomerPercentage.Value.ToString();

                    if (oDsTempData != null)
                    {
                        if (oDsTempData.Tables.Count > 0)
                        {
                            if (oDsTempData.Tables[0].Rows.Count > 0)
                            {
                                // Same routing-flag rule as the update path: exactly one matching
                                // row whose value is "1" or "0".
                                DataRow[] Dr = oDsTempData.Tables[0].Select("ATTRIBUTE_FIELD_NAME='APPLY_ONLY_WHILE_ROUTING'");

                                if (Dr.Length == 1)
                                {
                                    if (Dr[0]["ATTRIBUTE_VALUE"].ToString() == "1")
                                        oDR["APPLY_ONLY_WHILE_ROUTING"] = 1;
                                    else if (Dr[0]["ATTRIBUTE_VALUE"].ToString() == "0")
                                        oDR["APPLY_ONLY_WHILE_ROUTING"] = 0;
                                }
                            }
                        }
                    }

                    Ods.Tables["ADD_RULE"].Rows.Add(oDR);
                }

                // Each known property is looked up by ATTRIBUTE_FIELD_NAME and used only when
                // exactly one grid row matches. Zero or duplicate matches add nothing for that
                // property, and the remaining lookups still run.
                if (oDsTempData != null)
                {
                    if (oDsTempData.Tables.Count > 0)
                    {
                        if (oDsTempData.Tables[0].Rows.Count > 0)
                        {
                            DataRow[] Dr = oDsTempData.Tables[0].Select("ATTRIBUTE_FIELD_NAME='APP_STAT_CODE'");

                            if (Dr.Length == 1)
                            {
                                // VALUE_INTERNAL holds comma-separated codes, each trimmed here.
                                // For example, "12, 15,18" gives "12", "15" and "18", and the loop
                                // adds three ADD_RULE_DTL rows.
                                string[] sRule_Code = (from sValue in Dr[0]["VALUE_INTERNAL"].ToString().Split(',')
                                                       select sValue.Trim()).ToArray();
                                // This guard tests the displayed ATTRIBUTE_VALUE, while the codes
                                // written come from VALUE_INTERNAL.
                                if (Dr[0]["ATTRIBUTE_VALUE"].ToString() != string.Empty)
                                {
                                    for (int iCtr = 0; iCtr < sRule_Code.Length; iCtr++)
                                    {
                                        oDR = null;
                                        oDR = Ods.Tables["ADD_RULE_DTL"].NewRow();
                                        oDR["PROCESS_ID"] = 1;
                                        oDR["ATTRIBUTE_ID"] = 4; //: Aproval Status
                                        oDR["ATTRIBUTE_VALUE"] = sRule_Code[iCtr];
                                        oDR["RULE_DESCRIPTION"] = txtRuleName.Text;
                                        // RULE_ID is filled only when editing. In the add path the
                                        // detail row carries just the rule name, the same text
                                        // sent in ADD_RULE.
                                        if (iRuleID > 0)
                                            oDR["RULE_ID"] = iRuleID;
                                        Ods.Tables["ADD_RULE_DTL"].Rows.Add(oDR);
                                    }
                                }
                            }

                            // LCS codes follow the same split-and-add pattern as the approval
                            // codes, giving one row per trimmed code.
                            DataRow[] Dr_LCS = oDsTempData.Tables[0].Select("ATTRIBUTE_FIELD_NAME='LCS_CODE'");
                            if (Dr_LCS.Length == 1)
                            {
                                string[] sRule_Code_LCS = (from sValue in Dr_LCS[0]["VALUE_INTERNAL"].ToString().Split(',')
                                                       select sValue.Trim()).ToArray();
                                if (Dr_LCS[0]["ATTRIBUTE_VALUE"].ToString() != string.Empty)
                                {
                                    for (int iCtr = 0; iCtr < sRule_Code_LCS.Length; iCtr++)
                                    {
                                        oDR = null;
                                        oDR = Ods.Tables["ADD_RULE_DTL"].NewRow();
                                        oDR["PROCESS_ID"] = 1;
                                        oDR["ATTRIBUTE_ID"] = 3; //: LCS
                                        oDR["ATTRIBUTE_VALUE"] = sRule_Code_LCS[iCtr];
                                        oDR["RULE_DESCRIPTION"] = txtRuleName.Text;
                                        if (iRuleID > 0)
                                            oDR["RULE_ID"] = iRuleID;
                                        Ods.Tables["ADD_RULE_DTL"].Rows.Add(oDR);
                                    }
                                }
                            }

                            // Geno-key codes are split the same way, giving one row per trimmed
                            // code from VALUE_INTERNAL.
                            DataRow[] Dr_GENOKEY = oDsTempData.Tables[0].Select("ATTRIBUTE_FIELD_NAME='DOC_GENO_KEY'");

                            if (Dr_GENOKEY.Length == 1)
                            {
                                string[] sRule_Code_GENOKEY = (from sValue in Dr_GENOKEY[0]["VALUE_INTERNAL"].ToString().Split(',')
                                                               select sValue.Trim()).ToArray();
                                if (Dr_GENOKEY[0]["ATTRIBUTE_VALUE"].ToString() != string.Empty)
                                {
                                    for (int iCtr = 0; iCtr < sRule_Code_GENOKEY.Length; iCtr++)
                                    {
                                        oDR = null;
                                        oDR = Ods.Tables["ADD_RULE_DTL"].NewRow();
                                        oDR["PROCESS_ID"] = 1;
                                        oDR["ATTRIBUTE_ID"] = 9; //: GenoKey
                                        oDR["ATTRIBUTE_VALUE"] = sRule_Code_GENOKEY[iCtr];
                                        oDR["RULE_DESCRIPTION"] = txtRuleName.Text;
                                        if (iRuleID > 0)
                                            oDR["RULE_ID"] = iRuleID;
                                        Ods.Tables["ADD_RULE_DTL"].Rows.Add(oDR);
                                    }
                                }
                            }

                            // Intranet-status codes follow the same pattern, giving one row per
                            // trimmed code.
                            DataRow[] Dr_Intr = oDsTempData.Tables[0].Select("ATTRIBUTE_FIELD_NAME='INTR_STAT_CODE'");
                            if (Dr_Intr.Length == 1)
                            {

                                string[] sRule_Code_Intr = (from sValue in Dr_Intr[0]["VALUE_INTERNAL"].ToString().Split(',')
                                                            select sValue.Trim()).ToArray();
                                if (Dr_Intr[0]["ATTRIBUTE_VALUE"].ToString() != string.Empty)
                                {
                                    for (int iCtr = 0; iCtr < sRule_Code_Intr.Length; iCtr++)
                                    {
                                        oDR = null;
                                        oDR = Ods.Tables["ADD_RULE_DTL"].NewRow();
                                        oDR["PROCESS_ID"] = 1;
                                        oDR["ATTRIBUTE_ID"] = 5; //: Intranlet Status
                                        oDR["ATTRIBUTE_VALUE"] = sRule_Code_Intr[iCtr];
                                        oDR["RULE_DESCRIPTION"] = txtRuleName.Text;
                                        if (iRuleID > 0)
                                            oDR["RULE_ID"] = iRuleID;
                                        Ods.Tables["ADD_RULE_DTL"].Rows.Add(oDR);
                                    }
                                }
                            }

                            // The revision number is taken whole from ATTRIBUTE_VALUE without
                            // splitting, so at most one row is added, even when the text contains
                            // commas.
                            DataRow[] Dr_RevNo = oDsTempData.Tables[0].Select("ATTRIBUTE_FIELD_NAME='USER_REV_NO_VALUE'");
                            if (Dr_RevNo.Length == 1)
                            {
                                if (Dr_RevNo[0]["ATTRIBUTE_VALUE"].ToString() != string.Empty)
                                {
                                    oDR = null;
                                    oDR = Ods.Tables["ADD_RULE_DTL"].NewRow();
                                    oDR["PROCESS_ID"] = 1;
                                    oDR["ATTRIBUTE_ID"] = 6; //: revision no
                                    oDR["ATTRIBUTE_VALUE"] = Dr_RevNo[0]["ATTRIBUTE_VALUE"].ToString();
                                    oDR["RULE_DESCRIPTION"] = txtRuleName.Text;
                                    if (iRuleID > 0)
                                        oDR["RULE_ID"] = iRuleID;
                                    Ods.Tables["ADD_RULE_DTL"].Rows.Add(oDR);
                                }
                            }

                            DataRow[] Dr_TeamID = oDsTempData.Tables[0].Select("ATTRIBUTE_FIELD_NAME='WF_TEAM_ID'");
                            if (Dr_TeamID.Length == 1)
                            {
                                // Team IDs are split from VALUE_INTERNAL. Here the emptiness guard
                                // also tests VALUE_INTERNAL, so an empty internal value adds no
                                // rows instead of one empty code.
                                string[] sRule_TeamID = (from sValue in Dr_TeamID[0]["VALUE_INTERNAL"].ToString().Split(',')
                                                         select sValue.Trim()).ToArray();
                                if (Dr_TeamID[0]["VALUE_INTERNAL"].ToString() != string.Empty)
                                {
                                    for (int iCtr = 0; iCtr < sRule_TeamID.Length; iCtr++)
                                    {
                                        oDR = null;
                                        oDR = Ods.Tables["ADD_RULE_DTL"].NewRow();
                                        oDR["PROCESS_ID"] = 1;
                                        oDR["ATTRIBUTE_ID"] = 1;
                                        oDR["ATTRIBUTE_VALUE"] = sRule_TeamID[iCtr];
                                        oDR["RULE_DESCRIPTION"] = txtRuleName.Text;
                                        if (iRuleID > 0)
                                            oDR["RULE_ID"] = iRuleID;
                                        Ods.Tables["ADD_RULE_DTL"].Rows.Add(oDR);
                                    }
                                }
                            }

                            DataRow[] Dr_WFName = oDsTempData.Tables[0].Select("ATTRIBUTE_FIELD_NAME='STAGE_NAME'");
                            if (Dr_WFName.Length == 1)
                            {
                                // Only the first comma-separated element of the stage name is
                                // stored. For example, "Review, Approve" saves "Review".
                                string[] sRule_WFName = (from sValue in Dr_WFName[0]["ATTRIBUTE_VALUE"].ToString().Split(',')
                                                         select sValue.Trim()).ToArray();
                                if (Dr_WFName[0]["ATTRIBUTE_VALUE"].ToString() != string.Empty)
                                {
                                    oDR = null;
                                    oDR = Ods.Tables["ADD_RULE_DTL"].NewRow();
                                    oDR["PROCESS_ID"] = 1;
                                    oDR["ATTRIBUTE_ID"] = 2;
                                    oDR["ATTRIBUTE_VALUE"] = sRule_WFName[0];
                                    oDR["RULE_DESCRIPTION"] = txtRuleName.Text;
                                    if (iRuleID > 0)
                                        oDR["RULE_ID"] = iRuleID;
                                    Ods.Tables["ADD_RULE_DTL"].Rows.Add(oDR);
                                }

                                // The stage mode is read only inside the STAGE_NAME block, so it
                                // is ignored unless exactly one stage-name row exists.
                                DataRow[] Dr_StageMode = oDsTempData.Tables[0].Select("ATTRIBUTE_FIELD_NAME='WF_STAGE_MODE'");
                                if (Dr_StageMode.Length == 1)
                                {
                                    int iStageMode = -1;
                                    string[] sAttr_StageMode = (from sValue in Dr_StageMode[0]["ATTRIBUTE_VALUE"].ToString().Split(',')
                                                                select sValue.Trim()).ToArray();
                                    if (Dr_StageMode[0]["ATTRIBUTE_VALUE"].ToString() != string.Empty)
                                    {
                                        oDR = null;
                                        oDR = Ods.Tables["ADD_RULE_DTL"].NewRow();
                                        oDR["PROCESS_ID"] = 1;
                                        oDR["ATTRIBUTE_ID"] = 7;
                                        // Only the first element counts: "0" maps to 0 and "1"
                                        // maps to 1. Any other text still adds a row, with -1 as
                                        // the value.
                                        if (sAttr_StageMode[0].ToString() == "0")
                                            iStageMode = 0;
                                        if (sAttr_StageMode[0].ToString() == "1")
                                            iStageMode = 1;
                                        oDR["ATTRIBUTE_VALUE"] = iStageMode;
                                        oDR["RULE_DESCRIPTION"] = txtRuleName.Text;
                                        if (iRuleID > 0)
                                            oDR["RULE_ID"] = iRuleID;
                                        Ods.Tables["ADD_RULE_DTL"].Rows.Add(oDR);
                                    }
                                }

                            }

                            DataRow[] Dr_DocAttached = oDsTempData.Tables[0].Select("ATTRIBUTE_FIELD_NAME='DOCUMENT_ATTACHED'");
                            if (Dr_DocAttached.Length == 1)
                            {
                                string[] sRule_DocAttached = (from sValue in Dr_DocAttached[0]["ATTRIBUTE_VALUE"].ToString().Split(',')
                                                              select sValue.Trim()).ToArray();
                                if (Dr_DocAttached[0]["ATTRIBUTE_VALUE"].ToString() != string.Empty)
                                {
                                    string sDocAttached = string.Empty;
                                    sDocAttached = Dr_DocAttached[0]["ATTRIBUTE_VALUE"].ToString();
                                    // Labels must match these cases exactly, including case. For
                                    // example, "Refer document" gives 2 and "Link/Refer document
                                    // with Physical file" gives 6. An unmatched label leaves
                                    // iRefDocPidType at -1.
                                    switch (sDocAttached)
                                    {
                                        case "Link document":
                                            iRefDocPidType = 1;
                                            break;
                                        case "Refer document":
                                            iRefDocPidType = 2;
                                            break;
                                        case "Link/Refer document":
                                            iRefDocPidType = 3;
                                            break;
                                        case "Link document with Physical file":
                                            iRefDocPidType = 4;
                                            break;
                                        case "Refer document with Physical file":
                                            iRefDocPidType = 5;
                                            break;
                                        case "Link/Refer document with Physical file":
                                            iRefDocPidType = 6;
                                            break;
                                        default:
                                            break;
                                    }

                                    // Only a mapped label, 1 through 6, produces a detail row.
                                    if (iRefDocPidType > 0)
                                    {
                                        oDR = null;
                                        oDR = Ods.Tables["ADD_RULE_DTL"].NewRow();
                                        oDR["PROCESS_ID"] = 1;
                                        oDR["ATTRIBUTE_ID"] = 8;
                                        oDR["ATTRIBUTE_VALUE"] = iRefDocPidType;
                                        oDR["RULE_DESCRIPTION"] = txtRuleName.Text;
                                        if (iRuleID > 0)
                                            oDR["RULE_ID"] = iRuleID;
                                        Ods.Tables["ADD_RULE_DTL"].Rows.Add(oDR);
                                    }
                                }
                            }

                            DataRow[] Dr_AssociationType = oDsTempData.Tables[0].Select("ATTRIBUTE_FIELD_NAME='ASSOCIATION_TYPE'");
                            if (Dr_AssociationType.Length == 1)
                            {
                                string[] sRule_AssoType = (from sValue in Dr_AssociationType[0]["ATTRIBUTE_VALUE"].ToString().Split(',')
                                                           select sValue.Trim()).ToArray();
                                if (Dr_AssociationType[0]["ATTRIBUTE_VALUE"].ToString() != string.Empty)
                                {
                                    string sAssociationType = string.Empty;
                                    sAssociationType = Dr_AssociationType[0]["ATTRIBUTE_VALUE"].ToString();
                                    // Each label maps to a ReviewType member cast to int. An
                                    // unknown label keeps iReview at -1, and the check below then
                                    // adds no row.
                                    switch (sAssociationType)
                                    {
                                        case "Specter":
                                            iReview = (int)Nucleus.Aconex.Model.WFIN.ReviewType.ShareReview;
                                            break;
                                        case "Related Files":
                                            iReview = (int)Nucleus.Aconex.Model.WFIN.ReviewType.RelatedFile;
                                            break;
                                        case "Comments":
                                            iReview = (int)Nucleus.Aconex.Model.WFIN.ReviewType.COMMENTS;
                                            break;
                                        case "Client Comments":
                                            iReview = (int)Nucleus.Aconex.Model.WFIN.ReviewType.CLIENTCOMMENTS;
                                            break;
                                        case "Markups":
                                            iReview = (int)Nucleus.Aconex.Model.WFIN.ReviewType.Markup;
                                            break;
                                        case "Squad Check Comments":
                                            iReview = (int)Nucleus.Aconex.Model.WFIN.ReviewType.SQUADCHECK;
                                            break;
                                        case "Referenced document":
                                            iReview = (int)Nucleus.Aconex.Model.WFIN.ReviewType.ReferencedDocument;
                                            break;
                                        default:
                                            break;
                                    }

                                    if (iReview != -1)
                                    {
                                        oDR = null;
                                        oDR = Ods.Tables["ADD_RULE_DTL"].NewRow();
                                        oDR["PROCESS_ID"] = 1;
                                        oDR["ATTRIBUTE_ID"] = 10;
                                        oDR["ATTRIBUTE_VALUE"] = iReview;
                                        oDR["RULE_DESCRIPTION"] = txtRuleName.Text;
                                        if (iRuleID > 0)
                                            oDR["RULE_ID"] = iRuleID;
                                        Ods.Tables["ADD_RULE_DTL"].Rows.Add(oDR);
                                    }
                                }
                            }

                            DataRow[] Dr_ExtendedStatus = oDsTempData.Tables[0].Select("ATTRIBUTE_FIELD_NAME='EXTENDED_STATUS'");
                            if (Dr_ExtendedStatus.Length == 1)
                            {
                                string[] sRule_ExtendedStatus = (from sValue in Dr_ExtendedStatus[0]["ATTRIBUTE_VALUE"].ToString().Split(',')
                                                                 select sValue.Trim()).ToArray();
                                if (Dr_ExtendedStatus[0]["ATTRIBUTE_VALUE"].ToString() != string.Empty)
                                {
                                    string sExtendedStatus = string.Empty;
                                    sExtendedStatus = Dr_ExtendedStatus[0]["ATTRIBUTE_VALUE"].ToString();
                                    // Labels must equal these case strings exactly. An unmatched
                                    // label leaves iExtendedStatus at -1 and adds no row.
                                    switch (sExtendedStatus)
                                    {
                                        case "Created":
                                            iExtendedStatus = (int)BvMatrixIn.Connections.Status.Created;
                                            break;
                                        case "Invite Sent":
                                            iExtendedStatus = (int)BvMatrixIn.Connections.Status.InviteSent;
                                            break;
                                        case "Published":
                                            iExtendedStatus = (int)BvMatrixIn.Connections.Status.Published;
                                            break;
                                        case "Republished":
                                            iExtendedStatus = (int)BvMatrixIn.Connections.Status.Republished;
                                            break;
                                        case "Recommented":
                                            iExtendedStatus = (int)BvMatrixIn.Connections.Status.Recommended;
                                            break;
                                        case "Part PO Issued":
                                            iExtendedStatus = (int)BvMatrixIn.Connections.Status.PartPOIssued;
                                            break;
                                        case "PO Issued":
                                            iExtendedStatus = (int)BvMatrixIn.Connections.Status.POIssued;
                                            break;
                                        default:
                                            break;
                                    }

                                    if (iExtendedStatus != -1)
                                    {
                                        oDR = null;
                                        oDR = Ods.Tables["ADD_RULE_DTL"].NewRow();
                                        oDR["PROCESS_ID"] = 1;
                                        oDR["ATTRIBUTE_ID"] = 13;
                                        oDR["ATTRIBUTE_VALUE"] = iExtendedStatus;
                                        oDR["RULE_DESCRIPTION"] = txtRuleName.Text;
                                        if (iRuleID > 0)
                                            oDR["RULE_ID"] = iRuleID;
                                        Ods.Tables["ADD_RULE_DTL"].Rows.Add(oDR);
                                    }
                                }
                            }

                            // This lookup has no empty-text guard. An empty value matches no case,
                            // keeps iLinkType at -1 and adds nothing.
                            DataRow[] Dr_LinkType = oDsTempData.Tables[0].Select("ATTRIBUTE_FIELD_NAME='LINK_TYPE'");
                            if (Dr_LinkType.Length == 1)
                            {
                                string sLinktype = string.Empty;
                                sLinktype = Dr_LinkType[0]["ATTRIBUTE_VALUE"].ToString();
                                switch (sLinktype)
                                {
                                    case "Link":
                                        iLinkType = (int)Nucleus.Aconex.Model.WFIN.LinkType.Link;
                                        break;
                                    case "Refer":
                                        iLinkType = (int)Nucleus.Aconex.Model.WFIN.LinkType.Refer;
                                        break;
                                    case "Link/Refer":
                                        iLinkType = (int)Nucleus.Aconex.Model.WFIN.LinkType.LinkRefer;
                                        break;
                                    default:
                                        break;
                                }

                                // A mapped link type is stored as the int value of its LinkType
                                // member.
                                if (iLinkType != -1)
                                {
                                    oDR = null;
                                    oDR = Ods.Tables["ADD_RULE_DTL"].NewRow();
                                    oDR["PROCESS_ID"] = 1;
                                    oDR["ATTRIBUTE_ID"] = 11;
                                    oDR["ATTRIBUTE_VALUE"] = iLinkType;
                                    oDR["RULE_DESCRIPTION"] = txtRuleName.Text;
                                    if (iRuleID > 0)
                                        oDR["RULE_ID"] = iRuleID;
                                    Ods.Tables["ADD_RULE_DTL"].Rows.Add(oDR);
                                }
                            }

                            #region  code for custom decimal no date property
                            string sMultipleLOV = string.Empty;
                            // Custom properties (IS_CUSTOM = 1) go to ADD_CUSTOM_RULE_DTL instead,
                            // in one pass per grid row. CHAR_ID is taken from the grid's
                            // ATTRIBUTE_ID column.
                            DataRow[] drCustCharInternalAttr = oDsTempData.Tables[0].Select("IS_CUSTOM = 1 ");
                            if (drCustCharInternalAttr.Length > 0)
                            {
                                for (int itr = 0; itr < drCustCharInternalAttr.Length; itr++)
                                {
                                    // MULTIPLE_LOV is compared as text. Only "1" selects the
                                    // one-row-per-LOV form; "0", empty text and DBNull all take
                                    // the single-row form.
                                    sMultipleLOV = drCustCharInternalAttr[itr]["MULTIPLE_LOV"].ToString();

                                    if (sMultipleLOV == "1")
                                    {
                                        // Each trimmed LOV ID becomes its own row with an empty
                                        // VALUE. For example, a VALUE_INTERNAL of "7, 9" yields
                                        // two rows, with LOV_ID "7" and "9".
                                        string[] sRuleCodes_NumberDateOptions = (from sValue in drCustCharInternalAttr[itr]["VALUE_INTERNAL"].ToString().Split(',')
                                                                                 select sValue.Trim()).ToArray();
                                        if (sRuleCodes_NumberDateOptions.Length > 0)
                                        {
                                            for (int i = 0; i < sRuleCodes_NumberDateOptions.Length; i++)
                                            {
                                                oDR = null;
                                                oDR = Ods.Tables["ADD_CUSTOM_RULE_DTL"].NewRow();
                                                oDR["PROCESS_ID"] = 1;
                                                oDR["RULE_DESCRIPTION"] = txtRuleName.Text;
                                                if (iRuleID > 0)
                                                    oDR["RULE_ID"] = iRuleID;
                                                // The object kind comes from an OBJECT text column
                                                // ("Document" or "Task") when the table has one,
                                                // otherwise from an OBJECT_TYPE code ("0" or "1").
                                                // OBJECT wins when both columns exist, and a value
                                                // matching neither leaves OBJECT_TYPE unassigned.
                                                if (oDsTempData.Tables[0].Columns.Contains("OBJECT"))
                                                {
                                                    if (drCustCharInternalAttr[itr]["OBJECT"].ToString() == "Document")
                                                        oDR["OBJECT_TYPE"] = (int)Nucleus.Aconex.Model.MetaData.Object.Document;
                                                    else if (drCustCharInternalAttr[itr]["OBJECT"].ToString() == "Task")
                                                        oDR["OBJECT_TYPE"] = (int)Nucleus.Aconex.Model.MetaData.Object.Task;
                                                }
                                                else if (oDsTempData.Tables[0].Columns.Contains("OBJECT_TYPE"))
                                                {
                                                    if (drCustCharInternalAttr[itr]["OBJECT_TYPE"].ToString() == "0")
                                                        oDR["OBJECT_TYPE"] = (int)Nucleus.Aconex.Model.MetaData.Object.Document;
                                                    else if (drCustCharInternalAttr[itr]["OBJECT_TYPE"].ToString() == "1")
                                                        oDR["OBJECT_TYPE"] = (int)Nucleus.Aconex.Model.MetaData.Object.Task;
                                                }
                                                // CONSIDER_ALL_LOV and CLASS_ID are copied from the
                                                // grid row as they are, including any DBNull.
                                                oDR["CONSIDER_ALL_LOV"] = drCustCharInternalAttr[itr]["CONSIDER_ALL_LOV"];
                                                oDR["CLASS_ID"] = drCustCharInternalAttr[itr]["CLASS_ID"];
                                                oDR["CHAR_ID"] = drCustCharInternalAttr[itr]["ATTRIBUTE_ID"];
                                                oDR["LOV_ID"] = sRuleCodes_NumberDateOptions[i];
                                                oDR["VALUE"] = string.Empty;
                                                Ods.Tables["ADD_CUSTOM_RULE_DTL"].Rows.Add(oDR);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // A single-value custom property gives exactly one row.
                                        oDR = null;
                                        oDR = Ods.Tables["ADD_CUSTOM_RULE_DTL"].NewRow();
                                        oDR["PROCESS_ID"] = 1;
                                        oDR["RULE_DESCRIPTION"] = txtRuleName.Text;
                                        if (iRuleID > 0)
                                            oDR["RULE_ID"] = iRuleID;
                                        if (oDsTempData.Tables[0].Columns.Contains("OBJECT"))
                                        {
                                            if (drCustCharInternalAttr[itr]["OBJECT"].ToString() == "Document")
                                                oDR["OBJECT_TYPE"] = (int)Nucleus.Aconex.Model.MetaData.Object.Document;
                                            else if (drCustCharInternalAttr[itr]["OBJECT"].ToString() == "Task")
                                                oDR["OBJECT_TYPE"] = (int)Nucleus.Aconex.Model.MetaData.Object.Task;
                                        }
                                        else if (oDsTempData.Tables[0].Columns.Contains("OBJECT_TYPE"))
                                        {
                                            if (drCustCharInternalAttr[itr]["OBJECT_TYPE"].ToString() == "0")
                                                oDR["OBJECT_TYPE"] = (int)Nucleus.Aconex.Model.MetaData.Object.Document;
                                            else if (drCustCharInternalAttr[itr]["OBJECT_TYPE"].ToString() == "1")
                                                oDR["OBJECT_TYPE"] = (int)Nucleus.Aconex.Model.MetaData.Object.Task;
                                        }
                                        oDR["CONSIDER_ALL_LOV"] = drCustCharInternalAttr[itr]["CONSIDER_ALL_LOV"];
                                        oDR["CLASS_ID"] = drCustCharInternalAttr[itr]["CLASS_ID"];
                                        oDR["CHAR_ID"] = drCustCharInternalAttr[itr]["ATTRIBUTE_ID"];
                                        // LOV_ID takes VALUE_INTERNAL when it has text and DBNull
                                        // otherwise, so a typed value without a list entry is sent
                                        // with a null LOV.
                                        if (drCustCharInternalAttr[itr]["VALUE_INTERNAL"].ToString().Length > 0)
                                            oDR["LOV_ID"] = drCustCharInternalAttr[itr]["VALUE_INTERNAL"];
                                        else
                                            oDR["LOV_ID"] = DBNull.Value;
                                        // Data type "3" is handled as a date. Convert.ToDateTime
                                        // parses ATTRIBUTE_VALUE with the current culture, and the
                                        // result is written as "yyyy/MM/dd HH:mm" under en-US, so
                                        // the stored text keeps minutes and drops seconds. Text
                                        // that does not parse throws and ends in the catch block.
                                        if (drCustCharInternalAttr[itr]["ATTRIBUTE_DATA_TYPE"].ToString() == "3")
                                        {
                                            oDR["VALUE"] = Convert.ToDateTime(drCustCharInternalAttr[itr]["ATTRIBUTE_VALUE"].ToString()).ToString("yyyy/MM/dd HH:mm", System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
                                        }
                                        else
                                        {
                                            // Any other data type passes the grid value through as
                                            // its original object.
                                            oDR["VALUE"] = drCustCharInternalAttr[itr]["ATTRIBUTE_VALUE"];
                                        }

                                        Ods.Tables["ADD_CUSTOM_RULE_DTL"].Rows.Add(oDR);
                                    }
                                }
                            }
                            #endregion
                        }
                    }
                }
                // When editing, every custom property in the oDsTempData_LOAD data set gets a
                // REMOVE_CUSTOM_RULE_DTL row. These are sent in the same request as the
                // ADD_CUSTOM_RULE_DTL rows built from oDsTempData.
                if (oDsTempData_LOAD != null)
                {
                    if (oDsTempData_LOAD.Tables.Count > 0)
                    {
                        if (oDsTempData_LOAD.Tables[0].Rows.Count > 0)
                        {
                            if (iRuleID > 0)
                            {
                                DataRow[] drCustCharInternalAttr_LOAD = oDsTempData_LOAD.Tables[0].Select("IS_CUSTOM = 1 ");
                                if (drCustCharInternalAttr_LOAD.Length > 0)
                                {
                                    for (int iCtr = 0; iCtr < drCustCharInternalAttr_LOAD.Length; iCtr++)
                                    {
                                        oDR = null;
                                        oDR = Ods.Tables["REMOVE_CUSTOM_RULE_DTL"].NewRow();
                                        oDR["PROCESS_ID"] = 1;
                                        oDR["RULE_ID"] = iRuleID;
                                        // Uses the same OBJECT-then-OBJECT_TYPE choice as the add
                                        // rows, but tests the columns of the loaded table.
                                        if (oDsTempData_LOAD.Tables[0].Columns.Contains("OBJECT"))
                                        {
                                            if (drCustCharInternalAttr_LOAD[iCtr]["OBJECT"].ToString() == "Document")
                                                oDR["OBJECT_TYPE"] = (int)Nucleus.Aconex.Model.MetaData.Object.Document;
                                            else if (drCustCharInternalAttr_LOAD[iCtr]["OBJECT"].ToString() == "Task")
                                                oDR["OBJECT_TYPE"] = (int)Nucleus.Aconex.Model.MetaData.Object.Task;
                                        }
                                        else if (oDsTempData_LOAD.Tables[0].Columns.Contains("OBJECT_TYPE"))
                                        {
                                            if (drCustCharInternalAttr_LOAD[iCtr]["OBJECT_TYPE"].ToString() == "0")
                                                oDR["OBJECT_TYPE"] = (int)Nucleus.Aconex.Model.MetaData.Object.Document;
                                            else if (drCustCharInternalAttr_LOAD[iCtr]["OBJECT_TYPE"].ToString() == "1")
                                                oDR["OBJECT_TYPE"] = (int)Nucleus.Aconex.Model.MetaData.Object.Task;
                                        }
                                        // A removal row carries only the rule, object kind, class
                                        // and characteristic keys, with no LOV or value.
                                        oDR["CLASS_ID"] = drCustCharInternalAttr_LOAD[iCtr]["CLASS_ID"];
                                        oDR["CHAR_ID"] = drCustCharInternalAttr_LOAD[iCtr]["ATTRIBUTE_ID"];
                                        Ods.Tables["REMOVE_CUSTOM_RULE_DTL"].Rows.Add(oDR);
                                    }
                                }
                            }
                        }
                    }
                }

                // All tables go to the gateway in one call. Only Failure aborts here; any other
                // code that is not Success skips the read-back below but still shows the saved
                // message and returns 1.
                e = ObjRule.UpdateProject(ref Ods, ref sMessage);
                if (e == Shared.NucleusEnumerators.ReturnCode_Nucleus.Failure)
                {
                    MessageBox.Show(sMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return -1;
                }

                if (e == Shared.NucleusEnumerators.ReturnCode_Nucleus.Success)
                {
                    if (oDrOrderRule != null)
                    {
                        // The read-back only has data for an update, because UPDATE_RULE receives
                        // a row only when iRuleID is above zero. It also requires more than two
                        // tables in Ods after the call.
                        if (Ods != null && Ods.Tables.Count > 2)
                        {
                            if (Ods.Tables["UPDATE_RULE"].Rows.Count > 0)
                            {
                                // Writes the saved name and percentages into the form's
                                // oDrOrderRule row in place.
                                oDrOrderRule["RULE_DESCRIPTION"] = Ods.Tables["UPDATE_RULE"].Rows[0]["RULE_DESCRIPTION"].ToString();

                                decimal dPer = 0;
                                decimal.TryParse(Ods.Tables["UPDATE_RULE"].Rows[0]["COMPLETION_PERCENTAGE_RULE"].ToString(), out dPer);
                                // Percentages are normalized to four decimals. For example, 75
                                // becomes "75.0000", and text that does not parse becomes
                                // "0.0000".
                                string sPercentage = dPer.ToString("F4");

                                decimal dCustPer = 0;
                                decimal.TryParse(Ods.Tables["UPDATE_RULE"].Rows[0]["COMPLETION_CUST_PERCENTAGE_RULE"].ToString(), out dCustPer);
                                string sCustPercentage = dCustPer.ToString("F4");

                                oDrOrderRule["COMPLETION_PERCENTAGE_RULE"] = sPercentage;
                                oDrOrderRule["COMPLETION_CUST_PERCENTAGE_RULE"] = sCustPercentage;
                            }
                        }
                    }
                }

                // The success message is shown, then Clear resets the form before the method
                // returns 1.
                MessageBox.Show(MsgManager.GetMessage("M_3178"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);  //rule is saved
                Clear();
                return 1;
            }
            catch (Exception ex)
            {
                // Any exception, such as a missing schema table or an unparsable date, ends here
                // with message M_14 and the exception text. A failure while logging is swallowed
                // so that it does not replace the original error.
                MessageBox.Show(MsgManager.GetMessage("M_14") + ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "SaveRule", this.Name, "WorkOrder"); }
                catch { }
            }
            finally
            {
                // Runs on every path, including each early return, and drops the references to the
                // query argument, lookup result, gateway and request data set.
                sbSQL = null;
                sAttributesValues = null;
                oDSExistingData = null;
                ObjRule = null;
                Ods = null;
            }
            // Reached only after a caught exception. iReturn is then 0, or the value GetData
            // returned if that lookup had already run.
            return iReturn;
        }
        #endregion

        #endregion
    }
}
