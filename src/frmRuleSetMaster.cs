/*
 * Lets a user create or edit one rule set of an order: a name, a type and progress mode picked
 * with four radio buttons, and a task-link criterion built in a DevExpress FilterControl. Load
 * calls FillDetails, which registers the filterable fields (LoadRuleDefaults, FillCustomProp) and
 * then shows either the saved set or a list of sets to copy from. OK and Apply run CheckQuery,
 * which passes the filter text through a chain of checks and rewrites and stores the result in the
 * sQuery field. InsertRuleSetNuclues or UpdateRuleSet then sends that result through
 * Nucleus_GateWay.cProject, and Apply also calls InheritRulesetToTask. The field metadata held in
 * oDsFieldsDtls, oDsCustomProp and sTableName is shared by loading and every check, so
 * LoadRuleDefaults must run before any check.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Shared;

namespace WorkOrder
{
    public partial class frmRuleSetMaster : Form
    {

        /// <summary>
        /// Shared tools object handed in by the parameterised constructors; every GetData call,
        /// message box caption and error log goes through it. The parameterless constructor leaves
        /// it null.
        /// </summary>
        private Tools oTools;
        /// <summary>
        /// Order whose rule sets are read and written. FillDetails returns before loading anything
        /// when it is 0 or less, so the form then has no fields, no saved values and no copy list.
        /// </summary>
        private int iOrderID = 0;
        /// <summary>
        /// Chooses the mode. At 0 or less, OK creates a set through InsertRuleSetNuclues and
        /// FillDetails fills the copy-from list. Above 0, OK updates this set through UpdateRuleSet
        /// and FillDetails loads its saved row.
        /// </summary>
        private int iRuleSetID = 0;
        /// <summary>
        /// Order number passed on to the area search and the WBS level search opened from
        /// rpiSelection_Click.
        /// </summary>
        private string sOrderNo = string.Empty;
        /// <summary>
        /// Set by fltrRule_BeforeShowValueEditor when the column being edited has type decimal;
        /// fltrRule_FilterStringChanged reads it to decide whether to drop a trailing "m" from the
        /// filter text.
        /// </summary>
        private bool bSelectedNodeisDecimal = false;
        /// <summary>
        /// Set only by the five-argument constructor; when true, Load disables Apply, Clear and OK,
        /// so the form can show a set but not save or apply it.
        /// </summary>
        private bool bBtnEdit = false; 



        /// <summary>
        /// Filled by FillDetails. In edit mode table 0 is the saved row of the set and table 1
        /// holds its rule count (CNT); in create mode table 0 is the copy-from list that
        /// cboCopyFrom is bound to and that its change handler searches.
        /// </summary>
        private DataSet oDsRuleSet = new DataSet();
        /// <summary>
        /// Filled by LoadRuleDefaults: table 0 lists the task rule fields (FIELD_ID, TABLE_ALIAS,
        /// FIELD_NAME, FIELD_TYPE 0 to 4, DESCRIPTION), table 1 the list-of-values rows per
        /// FIELD_ID. Every check and rewrite step reads it to build the "[ALIAS.FIELD]" names it
        /// looks for.
        /// </summary>
        private DataSet oDsFieldsDtls = new DataSet();
        /// <summary>
        /// Custom characteristics for tasks, filled by FillCustomProp; rows carry CHAR_ID,
        /// CLASS_ID, FIELD_NAME, DATA_TYPE and LOV_TYPE. Check_LOV_Operator, Correct_Field_Name and
        /// rpiBtnLov_Click look fields up here.
        /// </summary>
        private DataSet oDsCustomProp = new DataSet();
        /// <summary>
        /// Property name of the operand whose value editor is open, such as "WD.PRIORITY";
        /// rpiBtnLov_Click keeps only the part after the last dot to find the custom field.
        /// </summary>
        private string sSelFieldName = string.Empty;
        /// <summary>
        /// Display name of the operand being edited, with any leading bracket pair removed;
        /// rpiSelection_Click compares it with fixed captions to pick which search to open.
        /// </summary>
        private string sSelFieldDesc = string.Empty;
        /// <summary>
        /// Prefix for every custom characteristic column, set by FillCustomProp from
        /// oTools.GetCustomObjectTableName. Custom field names are built as sTableName + "." +
        /// FIELD_NAME in the column list and in the checks, so all of them must use this same
        /// value.
        /// </summary>
        private string sTableName = string.Empty;
        /// <summary>
        /// The checked and rewritten criterion. CheckQuery empties it first and sets it only when
        /// every step passes; insert and update save it as TASK_LINK_CRITERIA, and
        /// AssignRulesSetToTask skips inheritance when it is empty.
        /// </summary>
        private string sQuery = string.Empty;
        /// <summary>
        /// True only after FillDetails ran in create mode; cboCopyFrom_SelectedIndexChanged copies
        /// a chosen set's criterion only while it is true.
        /// </summary>
        private bool bNewRuleSet = false;
        /// <summary>
        /// List-of-values rows for one custom characteristic, refilled by each LoadLov call and
        /// read by rpiBtnLov_Click to preselect values already typed.
        /// </summary>
        public DataSet oDsCustomLovValues;


        /// <summary>
        /// Editors handed to FilterControl for value cells; LoadRuleDefaults and FillCustomProp
        /// pick one per registered column by field or data type, and BeforeShowValueEditor can swap
        /// in rpiLov.
        /// </summary>
        DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricbStatus = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricbType = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricbCategory = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        DevExpress.XtraEditors.Repository.RepositoryItemComboBox riCbGen = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        DevExpress.XtraEditors.Repository.RepositoryItemComboBox rpiCBCorrType = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        DevExpress.XtraEditors.Repository.RepositoryItemComboBox rpiYesNo = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit riBtnGen = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
        DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riCbTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit rpiBtnLogin = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
        /// <summary>
        /// Button editor for custom characteristics with LOV_TYPE 1; its button opens the LOV
        /// search through rpiBtnLov_Click.
        /// </summary>
        DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit rpiBtnLov = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
        DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit rpiBtnCustCode = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
        DevExpress.XtraEditors.Repository.RepositoryItemDateEdit rpiDate = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
        /// <summary>
        /// Read-only button editor given to FIELD_TYPE 2 rule fields, so the value cell cannot be
        /// typed into.
        /// </summary>
        DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit rpiSelectDate = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
        /// <summary>
        /// Spin editor for FIELD_TYPE 1 fields and for custom number types; LoadRuleDefaults limits
        /// it to 0 through 99999.
        /// </summary>
        DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit rpiNumber = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
        DevExpress.XtraEditors.Repository.RepositoryItemTextEdit rpiString = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        /// <summary>
        /// Button editor for FIELD_TYPE 4 fields; its button opens the search chosen in
        /// rpiSelection_Click.
        /// </summary>
        DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit rpiSelection = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
        /// <summary>
        /// Combo editor for FIELD_TYPE 3 fields; fltrRule_BeforeShowValueEditor refills its items
        /// with the LOV texts of the field being edited each time an editor opens.
        /// </summary>
        DevExpress.XtraEditors.Repository.RepositoryItemComboBox rpiLov = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        /// <summary>
        /// Declared alongside the others; no column in this form is registered with it.
        /// </summary>
        DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit rpiBtnCustomLov = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();


        /// <summary>
        /// Only builds the controls: oTools stays null, the order id 0 and the set id 0, so
        /// FillDetails stops at its order check.
        /// </summary>
        public frmRuleSetMaster()
        {
            InitializeComponent();
        }
        /// <summary>
        /// InsertRuleSetNuclues
        /// </summary>
        private void InsertRuleSetNuclues()
        {
            // Creates the set in up to two UpdateProject calls. The first sends one ADD_RULE_SET
            // row with name, type and criterion. If a source set is picked in cboCopyFrom, the
            // second sends ADD_RULE, ADD_RULE_DTL and ADD_CUSTOM_RULE_DTL rows read from that
            // source set, tied to the new set's RULE_SET_ID. On success it shows a message, sets
            // DialogResult to OK and closes the form.
            StringBuilder oSb = new StringBuilder();
            string[] asQuery = null;
            string[] asQuery11 = new string[1];
            int iRows = 0;
            string sErr = string.Empty;
            int iCopyRuleSetID = 0;

            DataSet oDs = new DataSet();
            int iDsetCount = 0;
            ArrayList iQueryno = new ArrayList();

            Nucleus_GateWay.cProject oProjects = new Nucleus_GateWay.cProject(ref oTools);
            NucleusEnumerators.ReturnCode_Nucleus iReturn = NucleusEnumerators.ReturnCode_Nucleus.Undefined;
            DataSet odsNucleusProject = null;
            DataRow orow = null;
            int[] iSchemaTypes = null;

            try
            {


                Cursor.Current = Cursors.WaitCursor;
                // This local shadows the sQuery field; the criterion saved further down is read
                // explicitly as this.sQuery, which CheckQuery fills.
                string sQuery = string.Empty;
                // CheckQuery returns 1 only when every check passed; any other value ends the
                // method here with the form still open, since CheckQuery or its helpers already
                // showed a message.
                if ((CheckQuery()) == 1)
                {

                    // When a copy source counts as chosen (the combo text differs from the text of
                    // message M_16491), the schema request also asks for RuleSetsDetails so the
                    // rule tables used by the copy branch exist; otherwise only the RuleSets
                    // tables are requested.
                    if ((cboCopyFrom.Text != WMsg.MsgManager.GetMessage("M_16491")))
                    {
                        iSchemaTypes = new int[2];
                        iSchemaTypes[0] = (int)NucleusEnumerators.ObjectTypes.RuleSets;
                        iSchemaTypes[1] = (int)NucleusEnumerators.ObjectTypes.RuleSetsDetails;
                    }
                    else
                    {
                        iSchemaTypes = new int[1];
                        iSchemaTypes[0] = (int)NucleusEnumerators.ObjectTypes.RuleSets;
                    }



                    // Fills odsNucleusProject with the empty tables used below (INPUT_MAIN,
                    // ADD_RULE_SET and, for a copy, the rule tables); any return other than
                    // Successful shows the gateway text and stops before anything is written.
                    if (oProjects.GetSchemaUpdateProject(ref odsNucleusProject, iSchemaTypes, ref sErr) != NucleusEnumerators.ReturnCode_Nucleus.Successful)
                    {
                        MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    //Fill INPUT_MAIN

                    orow = null;
                    // One INPUT_MAIN row tells the gateway which order the new set belongs to.
                    orow = odsNucleusProject.Tables["INPUT_MAIN"].NewRow();
                    orow["PROCESS_ID"] = (int)NucleusEnumerators.ObjectProcessVersion.CreateObject;
                    orow["ORDER_ID"] = iOrderID;
                    odsNucleusProject.Tables["INPUT_MAIN"].Rows.Add(orow);
                    odsNucleusProject.AcceptChanges();

                    orow = null;
                    // Name, type and criterion go into one ADD_RULE_SET row with the create
                    // process id.
                    orow = odsNucleusProject.Tables["ADD_RULE_SET"].NewRow();
                    orow["PROCESS_ID"] = (int)NucleusEnumerators.ObjectProcessVersion.CreateObject;
                    orow["RULE_SET_NAME"] = txtRuleSet.Text;
                    // Radio button to stored pair: Parallel gives type Parallel and progress
                    // Length; Sequential gives Sequential and Task; Quantity gives Parallel and
                    // Quantity; Hybrid gives Sequential and Hybrid. The type is first set from
                    // Parallel or Sequential and then overwritten for Quantity or Hybrid.
                    if (this.rbtnParallel.Checked)
                    {
                        orow["RULE_SET_TYPE"] = (int)Shared.NucleusEnumerators.RuleSetTypes.Parallel;

                    }
                    if (this.rbtnSequencial.Checked)
                    {
                        orow["RULE_SET_TYPE"] = (int)Shared.NucleusEnumerators.RuleSetTypes.Sequential;
                    }

                    // The four radio buttons clear each other, so at most one of these branches
                    // applies; with none checked neither column is set.
                    if (this.rdbQuantity.Checked)
                    {
                        orow["PROGRESS_VALUE_TYPE"] = (int)Shared.NucleusEnumerators.RuleSetProgressValueTypes.Quantity;
                        orow["RULE_SET_TYPE"] = (int)Shared.NucleusEnumerators.RuleSetTypes.Parallel;
                    }
                    else if (this.rbtnHybrid.Checked)
                    {
                        orow["RULE_SET_TYPE"] = (int)Shared.NucleusEnumerators.RuleSetTypes.Sequential;
                        orow["PROGRESS_VALUE_TYPE"] = (int)Shared.NucleusEnumerators.RuleSetProgressValueTypes.Hybrid;
                    }
                    else
                    {
                        if (this.rbtnParallel.Checked)
                        {
                            orow["PROGRESS_VALUE_TYPE"] = (int)Shared.NucleusEnumerators.RuleSetProgressValueTypes.Length;
                        }
                        if (this.rbtnSequencial.Checked)
                        {
                            orow["PROGRESS_VALUE_TYPE"] = (int)Shared.NucleusEnumerators.RuleSetProgressValueTypes.Task;
                        }
                    }



                    // Written a second time with the same text box value.
                    orow["RULE_SET_NAME"] = txtRuleSet.Text;
                    // The display form is the control's own filter text, which FillDetails later
                    // loads back into fltrRule; TASK_LINK_CRITERIA holds the rewritten text
                    // produced by CheckQuery.
                    orow["TASK_LINK_CRITERIA_DISPLAY"] = fltrRule.FilterString;
                    orow["TASK_LINK_CRITERIA"] = this.sQuery;
                    odsNucleusProject.Tables["ADD_RULE_SET"].Rows.Add(orow);
                    odsNucleusProject.AcceptChanges();


                    // Only an Error return stops the method; other non-success codes go on to the
                    // copy step and the success message.
                    iReturn = oProjects.UpdateProject(ref odsNucleusProject, ref sErr);

                    if (iReturn == NucleusEnumerators.ReturnCode_Nucleus.Error)
                    {
                        MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    // Compares with the literal caption of the placeholder row that FillDetails
                    // puts at index 0 of the copy list.
                    if (cboCopyFrom.Text != "<<Select from the list>>")
                    {
                        // SelectedValue is the RULE_SET_ID of the chosen row; if it does not
                        // parse, iCopyRuleSetID stays 0.
                        if (cboCopyFrom.SelectedIndex >= 0)
                        {
                            int.TryParse(cboCopyFrom.SelectedValue.ToString(), out iCopyRuleSetID);
                        }

                        // Reads the new set's id from the ADD_RULE_SET row that was passed by
                        // reference to UpdateProject; if the value is empty or not a number,
                        // iDsetCount stays 0 and the copied rules are sent with set id 0.
                        int.TryParse(odsNucleusProject.Tables["ADD_RULE_SET"].Rows[0]["RULE_SET_ID"].ToString(), out iDsetCount);

                        // Four reads of the source set in one GetData call, read back as oDs
                        // tables 0 to 3: rules ordered by SL_NO, attribute details, custom
                        // details, and custom LOV rows with their display text aliased as VALUE.
                        asQuery = new string[5];
                        oSb.Clear();
                        oSb.Append("*, Select  *  from ORDER_RULE WHERE  RULE_SET_ID=" + iCopyRuleSetID + " ORDER BY SL_NO");
                        asQuery[0] = oSb.ToString();
                        oSb.Clear();
                        oSb.Append("*, Select ORD.RULE_ID, ATTRIBUTE_ID, ATTRIBUTE_VALUE ");
                        oSb.Append(" from ORDER_RULE_DTLS ORD INNER JOIN ORDER_RULE ORR ON ORD.RULE_ID=ORR.RULE_ID where ORR.RULE_SET_ID=" + iCopyRuleSetID);
                        asQuery[1] = oSb.ToString();
                        oSb.Clear();
                        oSb.Append("*, SELECT ORCD.RULE_ID,ORCD.CUSTOM_RULE_ID,ORCD.OBJECT_TYPE,ORCD.CLASS_ID,ORCD.CHAR_ID,ORCD.LOV_TYPE,ORCD.CONSIDER_ALL_LOV,ORCD.VALUE ");
                        oSb.Append("FROM ORDER_RULE_CUSTOM_DTLS ORCD ");
                        oSb.Append("INNER JOIN ORDER_RULE ORR ON ORCD.RULE_ID=ORR.RULE_ID WHERE ORR.RULE_SET_ID=" + iCopyRuleSetID);
                        asQuery[2] = oSb.ToString();
                        oSb.Clear();
                        oSb.Append("*,SELECT ORCLD.CUSTOM_RULE_ID,ORCLD.LOV_ID,CLM.LOV_DISPLAY VALUE ");
                        oSb.Append(" FROM ORDER_RULE_CUSTOM_LOV_DTLS ORCLD ");
                        oSb.Append(" INNER JOIN CUSTOM_LOV_MSTR CLM ON CLM.LOV_ID=ORCLD.LOV_ID ");
                        oSb.Append(" INNER JOIN ORDER_RULE_CUSTOM_DTLS ORCD ON ORCD.CUSTOM_RULE_ID=ORCLD.CUSTOM_RULE_ID ");
                        oSb.Append(" INNER JOIN ORDER_RULE ORR ON ORCD.RULE_ID=ORR.RULE_ID WHERE ORR.RULE_SET_ID=" + iCopyRuleSetID);
                        asQuery[3] = oSb.ToString();
                        oSb.Clear();
                        // GetData returns -1 on failure; returning here leaves the set created by
                        // the first UpdateProject call in place without any copied rules.
                        iRows = oTools.GetData(oTools.Native, asQuery, ref oDs, ref sErr);
                        if (iRows == -1)
                        {
                            MessageBox.Show(WMsg.MsgManager.GetMessage("M_1283") + sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }



                        // With no source rules, no ADD_RULE rows are added, the second
                        // UpdateProject call is skipped, and the success message still follows.
                        if ((oDs != null && oDs.Tables.Count > 0 && oDs.Tables[0].Rows.Count > 0))
                        {
                            int iLoopcount = 0;
                            DataRow[] drRules = null;

                            // Each source rule becomes one ADD_RULE row under the new set id,
                            // copying description, rule texts, completion rules, dates and the
                            // routing flag.
                            for (int iRow = 0; iRow < oDs.Tables[0].Rows.Count; iRow++)
                            {
                                iLoopcount++;
                                orow = null;
                                // iLoopcount is counted but not read anywhere in this method.
                                orow = odsNucleusProject.Tables["ADD_RULE"].NewRow();
                                orow["PROCESS_ID"] = (int)NucleusEnumerators.ObjectProcessVersion.CreateObject;
                                orow["RULE_SET_ID"] = iDsetCount;
                                orow["RULE_DESCRIPTION"] = oDs.Tables[0].Rows[iRow]["RULE_DESCRIPTION"];
                                orow["RULE_TEXT"] = oDs.Tables[0].Rows[iRow]["RULE_TEXT"];
                                orow["RULE_TEXT_INTERNAL"] = oDs.Tables[0].Rows[iRow]["RULE_TEXT_INTERNAL"];
                                orow["COMPLETION_PERCENTAGE_RULE"] = oDs.Tables[0].Rows[iRow]["COMPLETION_PERCENTAGE_RULE"];
                                orow["FORECAST_FINISH_DATE"] = oDs.Tables[0].Rows[iRow]["FORECAST_FINISH_DATE"];
                                orow["PLAN_FINISH_DATE"] = oDs.Tables[0].Rows[iRow]["PLAN_FINISH_DATE"];
                                orow["APPLY_ONLY_WHILE_ROUTING"] = oDs.Tables[0].Rows[iRow]["APPLY_ONLY_WHILE_ROUTING"];
                                orow["COMPLETION_CUST_PERCENTAGE_RULE"] = oDs.Tables[0].Rows[iRow]["COMPLETION_CUST_PERCENTAGE_RULE"];

                                odsNucleusProject.Tables["ADD_RULE"].Rows.Add(orow);

                                // Detail rows carry RULE_DESCRIPTION instead of a rule id, since
                                // the new rule ids do not exist yet; the description ties each
                                // detail to its ADD_RULE row in this dataset. Example: source rule
                                // 7 with two attributes yields one ADD_RULE row and two
                                // ADD_RULE_DTL rows, all with rule 7's description.
                                if ((oDs != null && oDs.Tables.Count > 1 && oDs.Tables[1].Rows.Count > 0))
                                {
                                    // Matches details to the current source rule by RULE_ID;
                                    // RULE_ID goes through Convert.ToInt32, which throws on a
                                    // non-numeric value and sends control to the catch below.
                                    drRules = oDs.Tables[1].Select("RULE_ID =" + Convert.ToInt32(oDs.Tables[0].Rows[iRow]["RULE_ID"].ToString()));
                                    if ((drRules != null && drRules.Length > 0))
                                    {
                                        for (int iIndex = 0; iIndex < drRules.Length; iIndex++)
                                        {
                                            orow = null;
                                            orow = odsNucleusProject.Tables["ADD_RULE_DTL"].NewRow();
                                            orow["PROCESS_ID"] = (int)NucleusEnumerators.ObjectProcessVersion.CreateObject;
                                            orow["ATTRIBUTE_ID"] = drRules[iIndex]["ATTRIBUTE_ID"];
                                            orow["ATTRIBUTE_VALUE"] = drRules[iIndex]["ATTRIBUTE_VALUE"];
                                            orow["RULE_DESCRIPTION"] = oDs.Tables[0].Rows[iRow]["RULE_DESCRIPTION"];
                                            odsNucleusProject.Tables["ADD_RULE_DTL"].Rows.Add(orow);
                                        }
                                    }
                                }


                                // Custom details of the current rule, from table 2. A detail with
                                // LOV_TYPE "1" becomes one row per LOV it had in table 3; any
                                // other detail becomes one row with its own VALUE and a null
                                // LOV_ID.
                                if ((oDs != null && oDs.Tables.Count > 1 && oDs.Tables[2].Rows.Count > 0))
                                {
                                    DataRow[] drCustomRule = oDs.Tables[2].Select("RULE_ID =" + Convert.ToInt32(oDs.Tables[0].Rows[iRow]["RULE_ID"].ToString()));
                                    if ((drCustomRule != null && drCustomRule.Length > 0))
                                    {
                                        string sLovType = string.Empty;
                                        for (int iIndex = 0; iIndex < drCustomRule.Length; iIndex++)
                                        {
                                            // LOV_TYPE is compared as text, so only the exact
                                            // string "1" selects the per-LOV branch.
                                            sLovType = drCustomRule[iIndex]["LOV_TYPE"].ToString();
                                            if (sLovType == "1")
                                            {

                                                if ((oDs != null && oDs.Tables.Count > 2 && oDs.Tables[3].Rows.Count > 0))
                                                {
                                                    // Example: a custom detail with three selected LOVs
                                                    // finds three rows here and produces three
                                                    // ADD_CUSTOM_RULE_DTL rows, each with the same
                                                    // class, characteristic and object type but its own
                                                    // LOV_ID and display VALUE.
                                                    DataRow[] drCustomRuleDtl = oDs.Tables[3].Select("CUSTOM_RULE_ID = " + drCustomRule[iIndex]["CUSTOM_RULE_ID"]);
                                                    if ((drCustomRuleDtl != null && drCustomRuleDtl.Length > 0))
                                                    {
                                                        for (int iIndex1 = 0; iIndex1 < drCustomRuleDtl.Length; iIndex1++)
                                                        {
                                                            orow = null;
                                                            orow = odsNucleusProject.Tables["ADD_CUSTOM_RULE_DTL"].NewRow();
                                                            orow["PROCESS_ID"] = (int)NucleusEnumerators.ObjectProcessVersion.CreateObject;
                                                            orow["RULE_DESCRIPTION"] = oDs.Tables[0].Rows[iRow]["RULE_DESCRIPTION"];
                                                            orow["OBJECT_TYPE"] = drCustomRule[iIndex]["OBJECT_TYPE"];
                                                            orow["CONSIDER_ALL_LOV"] = drCustomRule[iIndex]["CONSIDER_ALL_LOV"];
                                                            orow["CLASS_ID"] = drCustomRule[iIndex]["CLASS_ID"];
                                                            orow["CHAR_ID"] = drCustomRule[iIndex]["CHAR_ID"];
                                                            orow["LOV_ID"] = drCustomRuleDtl[iIndex1]["LOV_ID"];
                                                            orow["VALUE"] = drCustomRuleDtl[iIndex1]["VALUE"];
                                                            odsNucleusProject.Tables["ADD_CUSTOM_RULE_DTL"].Rows.Add(orow);
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Free-value custom detail: LOV_ID is DBNull and
                                                // VALUE is copied as it was stored.
                                                orow = null;
                                                orow = odsNucleusProject.Tables["ADD_CUSTOM_RULE_DTL"].NewRow();
                                                orow["PROCESS_ID"] = (int)NucleusEnumerators.ObjectProcessVersion.CreateObject;
                                                orow["RULE_DESCRIPTION"] = oDs.Tables[0].Rows[iRow]["RULE_DESCRIPTION"];
                                                orow["OBJECT_TYPE"] = drCustomRule[iIndex]["OBJECT_TYPE"];
                                                orow["CONSIDER_ALL_LOV"] = drCustomRule[iIndex]["CONSIDER_ALL_LOV"];
                                                orow["CLASS_ID"] = drCustomRule[iIndex]["CLASS_ID"];
                                                orow["CHAR_ID"] = drCustomRule[iIndex]["CHAR_ID"];
                                                orow["LOV_ID"] = System.DBNull.Value;
                                                orow["VALUE"] = drCustomRule[iIndex]["VALUE"];
                                                odsNucleusProject.Tables["ADD_CUSTOM_RULE_DTL"].Rows.Add(orow);
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // The second phase is sent only when at least one rule was copied.
                        odsNucleusProject.AcceptChanges();
                        if (odsNucleusProject.Tables["ADD_RULE"].Rows.Count > 0)
                        {
                            // The ADD_RULE_SET row is removed so the second UpdateProject call
                            // carries only rule rows and not the set row that the first call
                            // already sent.
                            if (odsNucleusProject.Tables["ADD_RULE_SET"].Rows.Count > 0)
                                odsNucleusProject.Tables["ADD_RULE_SET"].Rows.Clear();
                            // As with the first call, only an Error return stops before the
                            // success message.
                            iReturn = oProjects.UpdateProject(ref odsNucleusProject, ref sErr);

                            if (iReturn == NucleusEnumerators.ReturnCode_Nucleus.Error)
                            {
                                MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                        }
                    }
                    // Reached both after a plain create and after a copy; sErr is appended to the
                    // success text, so any gateway text left in it shows too.
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_3179") + sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    DialogResult = DialogResult.OK;
                    this.Close();


                }
            }
            catch (Exception oException)
            {
                // Any exception shows message M_14 with the exception text and is logged; a
                // failure of the logger itself is swallowed so it cannot hide the first error.
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_14")  + oException.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(oException.ToString(), oException.Message, string.Empty, this.Name, "WorkOrder");
                }
                catch
                {
                }
            }
            finally
            {
                // Runs on every exit, including the early returns, so the wait cursor set at the
                // start is always reset.
                oSb = null;
                asQuery = null;
                sErr = null;
                oDs = null;
                iQueryno = null;
                oProjects = null;
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// UpdateRuleSet
        /// </summary>
        /// 
        private int UpdateRuleSet(int iShowSuccMsg)
        {
            // Saves name, type and criterion of set iRuleSetID through one UPDATE_RULE_SET row.
            // Returns 1 on success and -1 when CheckQuery fails, the schema cannot be loaded, the
            // gateway returns Error or an exception occurs. iShowSuccMsg 1 shows a confirmation;
            // AssignRulesSetToTask passes 0 to save silently.
            StringBuilder oSb = new StringBuilder();
            string[] asQuery = new string[1];
            string[] asQuery1 = new string[1];
            string sErr = string.Empty;
            Nucleus_GateWay.cProject oProjects = new Nucleus_GateWay.cProject(ref oTools);
            NucleusEnumerators.ReturnCode_Nucleus iReturn = NucleusEnumerators.ReturnCode_Nucleus.Undefined;
            DataSet odsNucleusProject = null;
            DataRow orow = null;
            int[] iSchemaTypes = null;

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Emptied so that a failing CheckQuery cannot leave an older criterion in the
                // field for the caller to use.
                sQuery = string.Empty;
                // A non-1 result has already shown its message inside CheckQuery, so only -1 is
                // returned here.
                if ((CheckQuery()) != 1)
                {
                    sQuery = string.Empty;
                    return -1;
                }

                // An update needs only the RuleSets schema; rules of the set are not touched.
                iSchemaTypes = new int[1];
                iSchemaTypes[0] = (int)NucleusEnumerators.ObjectTypes.RuleSets;

                if (oProjects.GetSchemaUpdateProject(ref odsNucleusProject, iSchemaTypes, ref sErr) != NucleusEnumerators.ReturnCode_Nucleus.Successful)
                {
                    MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return -1;
                }

                orow = null;
                // INPUT_MAIN carries the order id, as in the insert path, and uses the same create
                // process id.
                orow = odsNucleusProject.Tables["INPUT_MAIN"].NewRow();
                orow["PROCESS_ID"] = (int)NucleusEnumerators.ObjectProcessVersion.CreateObject;
                orow["ORDER_ID"] = iOrderID;
                odsNucleusProject.Tables["INPUT_MAIN"].Rows.Add(orow);
                odsNucleusProject.AcceptChanges();


                orow = null;
                // RULE_SET_ID picks which existing set the gateway updates; the name is sent even
                // when unchanged.
                orow = odsNucleusProject.Tables["UPDATE_RULE_SET"].NewRow();
                orow["PROCESS_ID"] = (int)NucleusEnumerators.ObjectProcessVersion.CreateObject;
                orow["RULE_SET_ID"] = iRuleSetID;
                orow["RULE_SET_NAME"] = txtRuleSet.Text;

                // Same radio-to-type mapping as in InsertRuleSetNuclues: Parallel gives
                // Parallel/Length, Sequential gives Sequential/Task, Quantity gives
                // Parallel/Quantity and Hybrid gives Sequential/Hybrid.
                if (this.rbtnParallel.Checked)
                {
                    orow["RULE_SET_TYPE"] = (int)Shared.NucleusEnumerators.RuleSetTypes.Parallel;

                }
                if (this.rbtnSequencial.Checked)
                {
                    orow["RULE_SET_TYPE"] = (int)Shared.NucleusEnumerators.RuleSetTypes.Sequential;
                }

                if (this.rdbQuantity.Checked)
                {
                    orow["PROGRESS_VALUE_TYPE"] = (int)Shared.NucleusEnumerators.RuleSetProgressValueTypes.Quantity;
                    orow["RULE_SET_TYPE"] = (int)Shared.NucleusEnumerators.RuleSetTypes.Parallel;
                }
                else if (this.rbtnHybrid.Checked)
                {
                    orow["RULE_SET_TYPE"] = (int)Shared.NucleusEnumerators.RuleSetTypes.Sequential;
                    orow["PROGRESS_VALUE_TYPE"] = (int)Shared.NucleusEnumerators.RuleSetProgressValueTypes.Hybrid;
                }
                else
                {
                    if (this.rbtnParallel.Checked)
                    {
                        orow["PROGRESS_VALUE_TYPE"] = (int)Shared.NucleusEnumerators.RuleSetProgressValueTypes.Length;
                    }
                    if (this.rbtnSequencial.Checked)
                    {
                        orow["PROGRESS_VALUE_TYPE"] = (int)Shared.NucleusEnumerators.RuleSetProgressValueTypes.Task;
                    }
                }

                // The display string is what FillDetails reloads into fltrRule; sQuery is the
                // field CheckQuery just rebuilt.
                orow["TASK_LINK_CRITERIA_DISPLAY"] = fltrRule.FilterString;
                orow["TASK_LINK_CRITERIA"] = sQuery;

                odsNucleusProject.Tables["UPDATE_RULE_SET"].Rows.Add(orow);
                odsNucleusProject.AcceptChanges();

                // Only the Error code counts as failure; any other code falls through to success.
                iReturn = oProjects.UpdateProject(ref odsNucleusProject, ref sErr);

                if (iReturn == NucleusEnumerators.ReturnCode_Nucleus.Error)
                {
                    MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return -1;
                }

                // Any value other than 1 skips the confirmation, which lets Apply save and then
                // show its own result message.
                if (iShowSuccMsg == 1)
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_3675"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // Callers treat 1 as saved: OK then closes the form and Apply goes on to
                // inheritance.
                return 1;

            }
            catch (Exception oException)
            {
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_14")+ oException.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(oException.ToString(), oException.Message, string.Empty, this.Name, "WorkOrder");
                }
                catch
                {
                }
                // Exceptions are shown and logged, and -1 keeps the form open.
                return -1;
            }
            finally
            {
                asQuery = null;
                asQuery1 = null;
                oSb = null;
                // Runs on every return path, so the wait cursor never stays after a failure.
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Replaces task names in "[WD.PARENT_ID]" conditions by task ids. It loads the order's WBS
        /// task list, parses fltrRule's own filter text with BuildRuleTable, and for each PARENT_ID
        /// condition found there replaces that condition inside sQuery with one whose names are
        /// swapped for TASK_IDs. Any exception is swallowed, leaving sQuery with whatever
        /// replacements were already made.
        /// </summary>
        private void CorrectWBSLevelCode(ref string sQuery)
        {
            DataSet oOrderWbs = new DataSet();
            string sErr = string.Empty;
            try
            {
                // Quick exit: nothing is loaded unless the text names the parent-id field.
                if (sQuery.Contains("WD.PARENT_ID") == false)
                    return;


                string[] strQuery = new string[1];
                int iWBSId = -1;
                DataSet oDsWBS = new DataSet();
                string sMsg = string.Empty;
                DataRow drrow = null;
                DataSet oDsMain = new DataSet();

                // Reads the WBS header of this order; only the first row's WBS_ID is used.
                strQuery[0] = @"*, SELECT WH.WBS_ID,OM.ORDER_NO AS WBS_REF_NO,OM.ORDER_DESCRIPTION WBS_NAME FROM WBS_HEADER wh
                                INNER JOIN ORDER_MASTER OM ON OM.ORDER_ID=WH.ORDER_ID                           
                                WHERE OM.ORDER_ID = " + iOrderID;

                // Only a GetData result of exactly 1 loads the task list; any other result leaves
                // oOrderWbs empty, and then no condition is changed.
                int iresult = oTools.GetData(oTools.Native, strQuery, ref oDsMain, ref sErr);

                if (iresult == 1)
                {
                    if (oDsMain != null && oDsMain.Tables.Count > 0 && oDsMain.Tables[0].Rows.Count > 0)
                    {
                        int.TryParse(oDsMain.Tables[0].Rows[0]["WBS_ID"].ToString(), out iWBSId);

                        // Without a WBS (id 0 or less) no task list is loaded and every PARENT_ID
                        // condition stays as typed.
                        if (iWBSId > 0)
                        {
                            // The WBS gateway needs its filter schema filled before GetWBSDetails
                            // can be called.
                            Nucleus_GateWay.cWorkBreakdownStructure oWorkBreakdown = new Nucleus_GateWay.cWorkBreakdownStructure(ref oTools);

                            if (oWorkBreakdown.GetSchemaWBSFilter(ref oDsWBS, ref sMsg) != NucleusEnumerators.ReturnCode_Nucleus.Successful)
                            {
                                throw new Exception(sMsg);
                            }

                            // One INPUT_MAIN row holds the condition and value that the filter
                            // dataset passes to the gateway.
                            drrow = oDsWBS.Tables["INPUT_MAIN"].NewRow();
                            drrow["CONDITION"] = (int)NucleusEnumerators.ObjectType.WBS;
                            drrow["VALUE"] = "1";
                            oDsWBS.Tables["INPUT_MAIN"].Rows.Add(drrow);
                            oDsWBS.AcceptChanges();
                            List<NucleusEnumerators.WorkbreakdownStructure.WBSProperties> WBSProperty = new List<NucleusEnumerators.WorkbreakdownStructure.WBSProperties>();
                            List<NucleusEnumerators.Task.TaskProperties> taskProperty = new List<NucleusEnumerators.Task.TaskProperties>();
                            


                            WBSProperty.Add(NucleusEnumerators.WorkbreakdownStructure.WBSProperties.WBSFilters);

                            // TASK_NAME is the column matched against the typed names and TASK_ID
                            // the value put in their place; the other three columns are requested
                            // but not read here.
                            string sField = "SLNO,TASK_ID,PARENT_ID,WBS_CODE,TASK_NAME";
                            iresult = (int)oWorkBreakdown.GetWBSDetails(iWBSId, sField.Split(",".ToCharArray()), false, ref oOrderWbs, ref sMsg, oDsWBS, WBSProperty);

                            // A result below 1 throws; the catch below swallows it, so the
                            // criterion goes on unchanged.
                            if (iresult < 1)
                                throw new Exception(sErr);
                        }
                    }
                }
                

                DataTable dt_Criteria = new DataTable();
                // Parses fltrRule.FilterString rather than the sQuery parameter. Conditions found
                // there are then replaced in sQuery by text equality, which works because
                // CheckQuery calls this before any other step changes the text.
                BuildRuleTable(fltrRule.FilterString, ref dt_Criteria);
                if ((dt_Criteria != null && dt_Criteria.Rows.Count > 0))
                {
                    if ((oOrderWbs != null && oOrderWbs.Tables.Count > 0 && oOrderWbs.Tables[0].Rows.Count > 0))
                    {
                        string sCondition = string.Empty;
                        string sOperator = string.Empty;
                        string sDbValue = string.Empty;
                        string sValue = string.Empty;
                        string sRemainApply = string.Empty;
                        string[] sBetween = null;
                        string sNew = string.Empty;
                        DataRow[] drwWhen = null;
                        // FIELD keeps the brackets as written by the control, so the match needs
                        // the exact text "[WD.PARENT_ID]".
                        DataRow[] dr = dt_Criteria.Select("FIELD ='[WD.PARENT_ID]'");
                        if ((dr.Length > 0))
                        {
                            for (int i = 0; i < dr.Length; i++)
                            {
                                sOperator = dr[i]["OPERATOR"].ToString().Trim();
                                sDbValue = dr[i]["VALUE"].ToString().Trim();

                                sValue = dr[i]["VALUE"].ToString().Trim();
                                sCondition = dr[i]["CONDITION"].ToString().Trim();
                                sNew = string.Empty;

                                // For = and <> the value is one quoted name; Substring drops the
                                // first and last characters, i.e. the quotes. Example:
                                // "[WD.PARENT_ID] = 'Pump A'" with a task named Pump A and id 42
                                // becomes "[WD.PARENT_ID] = 42"; when several tasks share the
                                // name, the first match is used.
                                if (sOperator == "=" || sOperator == "<>")
                                {
                                    // A value shorter than two characters throws here; the catch
                                    // swallows it and the rest of the conditions are left
                                    // unchanged.
                                    sDbValue = sDbValue.Substring(1, sDbValue.Length - 2);
                                    drwWhen = oOrderWbs.Tables[0].Select("TASK_NAME=" + "'" + oTools.CompileSQL(sDbValue) + "'");
                                    if ((drwWhen.Length > 0))
                                    {
                                        // Only the value inside this one condition is replaced,
                                        // and that condition is then replaced wherever it appears
                                        // in sQuery.
                                        sRemainApply = sCondition.Replace(sValue, drwWhen[0]["TASK_ID"].ToString());
                                        sQuery = sQuery.Replace(sCondition, sRemainApply);
                                    }
                                }
                                else if (sOperator == "In" || sOperator == "Not <<>> In")
                                {
                                    sDbValue = sValue;
                                    sDbValue = sDbValue.Substring(1, sDbValue.Length - 2);
                                    sBetween = sDbValue.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);

                                    if ((sBetween != null && sBetween.Length > 0))
                                    {
                                        sNew = string.Empty;
                                        for (int j = 0; j < sBetween.Length; j++)
                                        {
                                            // Each item must still be quoted after trimming; a
                                            // name that itself contains a comma is split into two
                                            // items here.
                                            sDbValue = sBetween[j].Trim().Substring(1, sBetween[j].Trim().Length - 2);
                                            if (sNew.Length > 0)
                                                sNew += ",";
                                            sNew = sNew + "'" + oTools.CompileSQL(sDbValue) + "'";
                                        }
                                        // Names without a matching task drop out of the new list;
                                        // if none match, the condition stays as typed.
                                        drwWhen = oOrderWbs.Tables[0].Select("TASK_NAME in(" + sNew + ")");

                                        if ((drwWhen.Length > 0))
                                        {
                                            sNew = string.Empty;
                                            for (int j = 0; j < drwWhen.Length; j++)
                                            {
                                                if (sNew.Length > 0)
                                                    sNew += ",";
                                                sNew += drwWhen[j]["TASK_ID"].ToString();
                                            }
                                            // Only the text inside the outer parentheses is
                                            // replaced, so "In (" and the closing parenthesis stay
                                            // in place.
                                            sDbValue = sValue.Substring(1, sValue.Length - 2);
                                            sRemainApply = sCondition.Replace(sDbValue, sNew);
                                            sQuery = sQuery.Replace(sCondition, sRemainApply);
                                        }
                                    }
                                }
                            }
                        }

                    }
                }

            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Checks and rewrites the filter text and returns 1 with this.sQuery set, or -1 after
        /// showing a message. A blank filter returns 1 with this.sQuery empty, so a set can be
        /// saved without a criterion. The step order matters: ValidateComboVal and
        /// Correct_LOV_Value look for bracketed "[A.F] = 'x'" text, so they must run before
        /// Correct_Field_Name removes the brackets.
        /// </summary>
        private int CheckQuery()
        {
            int iStatus = -1;


            string sErr = string.Empty;
            Enumerators.Objects iObjTypes;
            DataSet oOrderWbs = new DataSet();
            string sQuery = string.Empty;
            try
            {
                // Cleared first so that any failure below leaves the field empty rather than
                // holding the previous criterion.
                this.sQuery = string.Empty;
                sQuery = fltrRule.FilterString;
                // Task names in parent-id conditions are turned into ids before any check reads
                // the text.
                if (sQuery.Length > 0)
                    CorrectWBSLevelCode(ref sQuery);

                // Blank text skips every check and still reaches iStatus = 1 below.
                if (sQuery.Trim().Length != 0)
                {
                    // Rejects operators not allowed for a field kind, such as Like on a list
                    // field.
                    if (Check_LOV_Operator(ref sQuery) == -1)
                        return -1;

                    // Rejects list-field values that are not in the field's value list.
                    if (ValidateComboVal(sQuery) == false)
                        return -1;

                    // Turns list-field display texts into stored codes while the bracketed form is
                    // still present.
                    if (Correct_LOV_Value(ref sQuery) == -1)
                        return -1;

                    // Widens null tests to also match empty strings and rejects empty In lists.
                    if (Correct_Null_Operator(ref sQuery) == -1)
                        return -1;

                    // Removes brackets, adds ISNULL forms and reformats custom dates; after this
                    // the text is plain SQL.
                    if (Correct_Field_Name(ref sQuery) == -1)
                        return -1;

                    iObjTypes = Shared.Enumerators.Objects.Task;

                    string sObjSel = string.Empty;
                    string sObjSel1 = string.Empty;
                    string sObjIn = string.Empty;
                    string sObjOut = string.Empty;
                    string[] strQuery = new string[1];
                    DataSet oOrderWbs1 = new DataSet();

                    // GetObjectTypeSQL supplies the select and from/where pieces for task objects;
                    // its status is overwritten by the GetData call below.
                    iStatus = oTools.oIShowObj.GetObjectTypeSQL(iObjTypes, -1, Shared.Enumerators.EnumExplorerView.ContainerView, ref sObjSel, ref sObjSel1, ref sObjIn, ref sObjOut, ref sErr);

                    // A count query over the task object SQL for this order; the criterion text is
                    // not part of it, and its result is not read.
                    strQuery[0] = "*, Select Count(WD.TASK_ID) " + sObjSel1 + sObjIn + " and WH.ORDER_ID=" + iOrderID;

                    iStatus = oTools.GetData(oTools.Native, strQuery, ref oOrderWbs1, ref sErr);

                    if (iStatus == -1)
                    {
                        // Maps two SQL Server syntax messages to message M_6756, and text
                        // mentioning the unfilled placeholder to message M_16647; the throw ends
                        // in the catch below, which shows it.
                        if (sErr == "Incorrect syntax near '?'." || sErr == "Incorrect syntax near ')'.")
                        {
                            sErr = WMsg.MsgManager.GetMessage("M_6756");
                        }
                        if (sErr.Contains("[Enter a value\\]"))
                        {
                            sErr = WMsg.MsgManager.GetMessage("M_16647");
                        }
                        throw new Exception(sErr);
                    }

                    // "[Enter a value\]" is how the placeholder column added in LoadRuleDefaults
                    // appears in the filter text; a criterion still holding it has a value the
                    // user never filled in.
                    if (sQuery.Contains("[Enter a value\\]"))
                    {
                        sErr = WMsg.MsgManager.GetMessage("M_16647");
                        throw new Exception(sErr);
                    }

                    // "= ?" appears when a comparison was added without a value.
                    if (sQuery.Contains("= ?"))
                    {
                        sErr = WMsg.MsgManager.GetMessage("M_16647");
                        throw new Exception(sErr);
                    }


                    // Only reached when every step passed; this is the only place the field gets a
                    // new criterion.
                    this.sQuery = sQuery;
                }
                // Also reached for a blank filter, which counts as valid.
                iStatus = 1;

            }

            catch (Exception oException)
            {
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_14")+ oException.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(oException.ToString(), oException.Message, string.Empty, this.Name, "WorkOrder");
                }
                catch
                {
                }
                // Every exception, including the validation messages thrown above, is shown with
                // message M_14 and turns into -1.
                iStatus = -1;
            }
            finally
            {
                
            }

            return iStatus;
        }
        /// <summary>
        /// FillDetails
        /// </summary>
        private void FillDetails()
        {
            // Loads the form for iOrderID. In edit mode it reads the saved set and its rule count;
            // in create mode it reads the copy-from list. In both modes it registers the filter
            // columns first through LoadRuleDefaults.
            string[] asQuery = new string[2];
            StringBuilder oSb = new StringBuilder();
            int iReturn = 0;
            string sErr = string.Empty;

            try
            {
                // Apply stays hidden unless edit mode finds at least one rule in the set.
                btnnApply.Visible = false;
                oDsRuleSet = new DataSet();


                // Without an order nothing is loaded: no filter columns, no copy list and no saved
                // values.
                if (iOrderID <= 0)
                {
                    return;
                }

                // Columns must be registered before a saved filter string is assigned below, so
                // its field names refer to known columns.
                LoadRuleDefaults();

                // Edit mode: the title comes from message M_16657, the copy-from half is collapsed
                // and the outer splitter moves up to match.
                if (iRuleSetID > 0)
                {
                    this.Text = WMsg.MsgManager.GetMessage("M_16657");

                    bNewRuleSet = false;
                    splitContainer1.Panel2Collapsed = true;
                    splitContainer2.SplitterDistance = (splitContainer1.SplitterDistance);
                    // Query 0 reads the saved row, restricted to both the set id and the order id,
                    // so a set id from another order finds nothing.
                    oSb.Append("*, SELECT   RULE_SET_NAME,  TASK_LINK_CRITERIA_DISPLAY , TASK_LINK_CRITERIA,RULE_SET_TYPE,PROGRESS_VALUE_TYPE FROM ORDER_RULE_SET_MSTR WHERE RULE_SET_ID =");
                    oSb.Append(iRuleSetID);
                    oSb.Append(" AND order_id =");
                    oSb.Append(iOrderID);

                    asQuery[0] = oSb.ToString();
                    oSb.Clear();
                    // Query 1 counts the rules in the set; its CNT decides whether Apply is shown.
                    oSb.Append(" *,Select Count(1) CNT from ORDER_RULE where RULE_SET_ID=" + iRuleSetID);
                    asQuery[1] = oSb.ToString(); 
                }
                else
                {
                    bNewRuleSet = true;
                    // Placeholder row with id 0 and the caption "<<Select from the list>>", joined
                    // with the order's existing sets and sorted by id, so it comes first as long
                    // as real ids are above 0.
                    oSb.Append("*,SELECT 0 as  RULE_SET_ID, '<<Select from the list>>' AS RULE_SET_NAME,'<<Select from the list>>' AS RULE_SET_CAPTION,'' AS TASK_LINK_CRITERIA_DISPLAY ");
                    oSb.Append(" UNION  SELECT RULE_SET_ID, RULE_SET_NAME, RULE_SET_NAME AS  RULE_SET_CAPTION,TASK_LINK_CRITERIA_DISPLAY FROM ORDER_RULE_SET_MSTR WHERE ORDER_ID =");
                    oSb.Append(iOrderID);
                    oSb.Append(" ORDER BY RULE_SET_ID");

                    asQuery[0] = oSb.ToString();
                    oSb.Clear();
                }

                iReturn = oTools.GetData(oTools.Native, asQuery, ref oDsRuleSet, ref sErr);
                // The message is shown but the method goes on; with no tables loaded the branch
                // below does nothing.
                if (iReturn == -1)
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_1283") + sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                // An edit id that matches no row of this order leaves the form with default
                // values.
                if ((oDsRuleSet != null && oDsRuleSet.Tables.Count > 0 && oDsRuleSet.Tables[0].Rows.Count > 0))
                {
                    if (iRuleSetID > 0)
                    {
                        int iRuleType = -1;
                        // Saved pair back to radio button: progress Quantity checks Quantity; type
                        // Sequential with progress Hybrid checks Hybrid; other Sequential checks
                        // Sequential; Parallel not Quantity checks Parallel. Example: type
                        // Parallel with progress Quantity checks only Quantity.
                        int.TryParse(oDsRuleSet.Tables[0].Rows[0]["PROGRESS_VALUE_TYPE"].ToString(),out iRuleType);
                        if (iRuleType == (int)Shared.NucleusEnumerators.RuleSetProgressValueTypes.Quantity)
                        {
                            this.rdbQuantity.Checked = true;
                        }

                        // An empty type keeps the buttons as they are; a non-numeric type makes
                        // int.Parse throw into the catch below.
                        if (oDsRuleSet.Tables[0].Rows[0]["RULE_SET_TYPE"].ToString().Length > 0)
                        {
                            if (int.Parse(oDsRuleSet.Tables[0].Rows[0]["RULE_SET_TYPE"].ToString()) == (int)Shared.NucleusEnumerators.RuleSetTypes.Sequential && iRuleType == (int)Shared.NucleusEnumerators.RuleSetProgressValueTypes.Hybrid)
                                this.rbtnHybrid.Checked = true;
                            else if (int.Parse(oDsRuleSet.Tables[0].Rows[0]["RULE_SET_TYPE"].ToString()) == (int)Shared.NucleusEnumerators.RuleSetTypes.Sequential)
                                this.rbtnSequencial.Checked = true;
                            else if (int.Parse(oDsRuleSet.Tables[0].Rows[0]["RULE_SET_TYPE"].ToString()) == (int)Shared.NucleusEnumerators.RuleSetTypes.Parallel && iRuleType != (int)Shared.NucleusEnumerators.RuleSetProgressValueTypes.Quantity)
                                this.rbtnParallel.Checked = true;
                        }

                        txtRuleSet.Text = oDsRuleSet.Tables[0].Rows[0]["RULE_SET_NAME"].ToString();
                        string sFilterCriteria = oDsRuleSet.Tables[0].Rows[0]["TASK_LINK_CRITERIA_DISPLAY"].ToString();
                        this.fltrRule.FilterString = string.Empty;
                        this.fltrRule.FilterString = sFilterCriteria;
                        // Loaded from the saved row, but UpdateRuleSet rebuilds it through
                        // CheckQuery before it is saved or used for inheritance.
                        sQuery = oDsRuleSet.Tables[0].Rows[0]["TASK_LINK_CRITERIA"].ToString();
                        fltrRule.Refresh();
                        // CNT is compared as text; "0" or a missing row keeps Apply hidden.
                        if (oDsRuleSet.Tables[1].Rows.Count > 0 && !oDsRuleSet.Tables[1].Rows[0]["CNT"].ToString().Equals("0"))
                        {
                            btnnApply.Visible = true;
                        }


                    }
                    else
                    {
                        // Binds the copy list: the caption is shown and RULE_SET_ID is the value
                        // read by the copy handler and by InsertRuleSetNuclues.
                        cboCopyFrom.DataSource = oDsRuleSet.Tables[0];
                        cboCopyFrom.DisplayMember = "RULE_SET_CAPTION";
                        cboCopyFrom.ValueMember = "RULE_SET_ID";
                        cboCopyFrom.SelectedIndex = 0;
                    }
                }

            }
            catch (Exception oException)
            {
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_14")  + oException.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(oException.ToString(), oException.Message, string.Empty, this.Name, "WorkOrder");
                }
                catch
                {
                }
            }
            finally
            {
                oSb = null;
                asQuery = null;
            }
        }

        /// <summary>
        /// Saves the set and then pushes it onto tasks with InheritRulesetToTask. Returns 1 when
        /// done or when there is no criterion, and -1 on save failure, a gateway Error, a gateway
        /// Exception or any exception here. Apply is only shown in edit mode, where iRuleSetID is
        /// above 0.
        /// </summary>
        private int AssignRulesSetToTask()
        {
            Nucleus_GateWay.cWorkBreakdownStructure oWBS = null;
            Nucleus_GateWay.cUtilities oUtilities = null;
            NucleusEnumerators.ReturnCode_Nucleus iReturn = Shared.NucleusEnumerators.ReturnCode_Nucleus.Undefined;
            DataSet odsOutput = null;
            DataSet odsMain = null;
            string sMsg = string.Empty;
            bool bValue = false;


            try
            {
                if (iRuleSetID > 0)
                {
                    // Saved silently with UpdateRuleSet(0); this also reruns CheckQuery, so sQuery
                    // below is the freshly rebuilt criterion.
                    if(UpdateRuleSet(0) != 1)
                        return -1;
                }


                // With no criterion there is nothing to match against tasks, so the method reports
                // success without calling the gateway.
                if (sQuery.Length == 0)
                    return 1;


                oWBS = new Nucleus_GateWay.cWorkBreakdownStructure(ref oTools);
                odsOutput = new DataSet(); 

                // The gateway works from the saved set id; odsOutput receives the process details
                // used when it returns Exception.
                iReturn = oWBS.InheritRulesetToTask(iRuleSetID, ref odsOutput, ref sMsg);

                // Error shows the gateway text and returns -1, which keeps the form open.
                if (iReturn == NucleusEnumerators.ReturnCode_Nucleus.Error)
                {
                    MessageBox.Show(sMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return -1;
                }
                else if (iReturn == NucleusEnumerators.ReturnCode_Nucleus.Exception)
                {
                    // For Exception the gateway's first output table, when it has rows, is shown
                    // in the help window; the method returns -1 either way.
                    if (odsOutput != null && odsOutput.Tables.Count > 0 && odsOutput.Tables[0].Rows.Count > 0)
                    {
                         oUtilities = new Nucleus_GateWay.cUtilities(ref oTools);
                         odsMain = new DataSet();
                        // The table is renamed to PROCESS_DETAILS before being handed to the help
                        // window.
                        odsOutput.Tables[0].TableName = "PROCESS_DETAILS";

                        oUtilities.ShowHelpWindow(ref odsOutput, odsMain, "Error occurred while assign rule set to task.",false,ref bValue, true,true);
                    }
                    return -1;
                }
                else if (iReturn == NucleusEnumerators.ReturnCode_Nucleus.NoRecordsFound)
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_8152"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_42"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // NoRecordsFound (message M_8152) and every other code (message M_42) both count
                // as success and let Apply close the form.
                return 1;
            }
            catch (Exception oException)
            {
                // Exceptions are only logged, with no message box, and -1 keeps the form open.
                try
                {
                    oTools.ErrorLog(oException.ToString(), oException.Message, "AssignRulesSetToTask", this.Name, "WorkOrder");

                }
                catch { }

                return -1;
            }
            finally
            {
                oUtilities = null;
                oWBS = null;
                odsOutput = null;
                odsMain = null;
            }
        }
        /// <summary>
        /// Sets up the value editors and registers fltrRule's columns: the "Enter a value"
        /// placeholder, one column per task rule field with SHOW_RULE_SET = 1, then the custom
        /// characteristics from FillCustomProp. Errors are only logged, so the form can open with
        /// part or none of the columns.
        /// </summary>
        private void LoadRuleDefaults()
        {
            string[] asQuery = new string[2];
            string sErr = string.Empty;
            string sFilterQuery = string.Empty;
            oDsFieldsDtls = new DataSet();
            int iRes = 0;
            try
            {
                //Fill lov items
                rpiBtnLov.AutoHeight = false;
                // The handler is attached here and not in the designer; each call of this method
                // attaches it once more.
                rpiBtnLov.Name = "LOV";
                rpiBtnLov.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(rpiBtnLov_Click);

                rpiDate.AutoHeight = false;
                rpiDate.Name = "rpiDate";
                rpiDate.DisplayFormat.FormatString = "d";
                rpiDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                rpiDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;

                rpiSelectDate.Name = "rpiSelectDate";
                rpiSelectDate.AutoHeight = false;
                rpiSelectDate.ReadOnly = true;

                rpiString.AutoHeight = false;
                rpiString.Name = "rpiString";

                // Every number editor given rpiNumber shares this 0 to 99999 range, custom
                // characteristics included.
                rpiNumber.MaxValue = 99999;
                rpiNumber.MinValue = 0;

                rpiSelection.AutoHeight = false;
                rpiSelection.Name = "rpiSelection";
                rpiSelection.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(rpiSelection_Click);

                // Placeholder column whose field name is "[Enter a value]"; OK, Apply and
                // CheckQuery refuse any filter that still refers to it.
                fltrRule.FilterColumns.Add(new DevExpress.XtraEditors.Filtering.UnboundFilterColumn("Enter a value", "[Enter a value]", typeof(string), rpiString, DevExpress.Data.Filtering.Helpers.FilterColumnClauseClass.String));

                // When parts or BOM integration is off (value 0), fields whose CONFIG_OBJECT is
                // that module are left out of the list.
                if (oTools.IntegratePart == 0)
                {
                    sFilterQuery = sFilterQuery + " AND CONFIG_OBJECT<>" + (int)NucleusEnumerators.ModuleItemID.ModuleParts;
                }
                if (oTools.IntegrateBOM == 0)
                {
                    sFilterQuery = sFilterQuery + " AND CONFIG_OBJECT<>" + (int)NucleusEnumerators.ModuleItemID.ModuleBOM;
                }

                // Query 0 reads the task rule fields with the filter above appended; query 1 reads
                // every list-of-values row for tasks.
                asQuery[0] = "*,SELECT FIELD_ID,OBJECT_TYPE,DESCRIPTION,TABLE_NAME,TABLE_ALIAS,FIELD_NAME,FIELD_TYPE  FROM EXPLORER_RULE_FIELDS WHERE SHOW_RULE_SET =1 AND OBJECT_TYPE ="
                                + (int)NucleusEnumerators.ObjectType.Task + sFilterQuery;
                // Table 1 is not filtered by module, so it can hold rows for fields left out of
                // table 0; lookups here always go through a FIELD_ID taken from table 0.
                asQuery[1] = "*,SELECT FIELD_ID,OBJECT_TYPE,LOV_VALUE,LOV_INT_VALUE FROM EXPLORER_RULE_FIELDS_LOV WHERE OBJECT_TYPE ="
                            + (int)NucleusEnumerators.ObjectType.Task;

                // Anything but 1 from GetData throws, so no rule field columns are added and the
                // catch below logs it.
                iRes = oTools.GetData(oTools.Native, asQuery, ref oDsFieldsDtls, ref sErr);
                if (iRes != 1)
                    throw new Exception(sErr);

                // Field type to editor: 0 text, 1 spin number, 2 read-only button, 3 combo of list
                // values, 4 search button; other types get no column. The column name is
                // "ALIAS.FIELD", which the control writes as "[ALIAS.FIELD]", the text every check
                // matches on.
                foreach (DataRow dr in oDsFieldsDtls.Tables[0].Rows)
                {
                    if (dr["FIELD_TYPE"].ToString() == "0")
                        this.fltrRule.FilterColumns.Add(new DevExpress.XtraEditors.Filtering.UnboundFilterColumn(dr["DESCRIPTION"].ToString(), dr["TABLE_ALIAS"].ToString() + "." + dr["FIELD_NAME"].ToString(), typeof(System.String), rpiString, DevExpress.Data.Filtering.Helpers.FilterColumnClauseClass.String));
                    else if (dr["FIELD_TYPE"].ToString() == "1")
                        this.fltrRule.FilterColumns.Add(new DevExpress.XtraEditors.Filtering.UnboundFilterColumn(dr["DESCRIPTION"].ToString(), dr["TABLE_ALIAS"].ToString() + "." + dr["FIELD_NAME"].ToString(), typeof(System.String), rpiNumber, DevExpress.Data.Filtering.Helpers.FilterColumnClauseClass.String));
                    else if (dr["FIELD_TYPE"].ToString() == "2")
                        this.fltrRule.FilterColumns.Add(new DevExpress.XtraEditors.Filtering.UnboundFilterColumn(dr["DESCRIPTION"].ToString(), dr["TABLE_ALIAS"].ToString() + "." + dr["FIELD_NAME"].ToString(), typeof(System.String), rpiSelectDate, DevExpress.Data.Filtering.Helpers.FilterColumnClauseClass.String));
                    else if (dr["FIELD_TYPE"].ToString() == "3")
                        this.fltrRule.FilterColumns.Add(new DevExpress.XtraEditors.Filtering.UnboundFilterColumn(dr["DESCRIPTION"].ToString(), dr["TABLE_ALIAS"].ToString() + "." + dr["FIELD_NAME"].ToString(), typeof(System.String), rpiLov, DevExpress.Data.Filtering.Helpers.FilterColumnClauseClass.String));
                    else if (dr["FIELD_TYPE"].ToString() == "4")
                        this.fltrRule.FilterColumns.Add(new DevExpress.XtraEditors.Filtering.UnboundFilterColumn(dr["DESCRIPTION"].ToString(), dr["TABLE_ALIAS"].ToString() + "." + dr["FIELD_NAME"].ToString(), typeof(System.String), rpiSelection, DevExpress.Data.Filtering.Helpers.FilterColumnClauseClass.String));
                }
                // FillCustomProp returns -1 on failure and 0 when there are no characteristics;
                // only -1 is treated as an error.
                iRes = FillCustomProp((int)NucleusEnumerators.ObjectType.Task, ref sErr);
                if (iRes == -1)
                    throw new Exception(sErr);

            }
            catch (Exception e)
            {
                // Logged under a different module name than the rest of this form.
                try
                {
                    oTools.ErrorLog(e.ToString(), e.Message, " ", this.Name, "Utilities");
                }
                catch
                {
                }
            }
            finally
            {
                asQuery = null;
            }
        }

        /// <summary>
        /// FillCustomProp()
        /// </summary>
        /// <param name="iObjectType"></param>
        /// <param name="sErr"></param>
        /// <returns></returns>
        private int FillCustomProp(int iObjectType, ref string sErr)
        {
            // Loads the custom characteristics of one object type into oDsCustomProp and adds one
            // filter column per distinct field. Returns 1 when rows exist and GetData returned 1,
            // 0 when none exist, and -1 after showing the error message. LOV_TYPE 1 gets the LOV
            // button; otherwise DATA_TYPE 0 is an Int32 spin, 1 text, 2 a decimal spin and 3 a
            // date.
            string[] asQuery = new string[1];
            int iRes = -1;
            int iReturn = -1;
            string sValue = string.Empty;
            oDsCustomProp = new DataSet();
            DataTable dt = new DataTable();

            try
            {
                // Characteristics linked to the object type through a class, restricted to classes
                // whose type id is a genealogy key listed in DP_LEVEL_TASK and not used as a
                // parent key by any genealogy row of this object type.
                asQuery[0] = "*,SELECT  DISTINCT   CUSTOM_CHAR_MSTR.CHAR_ID,CUSTOM_CHAR_MSTR.DATA_TYPE, CUSTOM_CHAR_MSTR.CHAR_NAME, COT.FIELD_NAME, CUSTOM_CHAR_MSTR.TABLE_ID , CUSTOM_CHAR_MSTR.LOV_TYPE , CUSTOM_OBJ_TYPE_CLASS_LINK.CLASS_ID " +
                                "FROM CUSTOM_CHAR_MSTR INNER JOIN  CUSTOM_CLASS_CHAR_MSTR ON CUSTOM_CHAR_MSTR.CHAR_ID = CUSTOM_CLASS_CHAR_MSTR.CHAR_ID " +
                                "INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COT ON CUSTOM_CHAR_MSTR.CHAR_ID = COT.CHAR_ID AND COT.OBJECT_TYPE = " + iObjectType +
                                "INNER JOIN CUSTOM_OBJ_TYPE_CLASS_LINK ON CUSTOM_CLASS_CHAR_MSTR.CLASS_ID = CUSTOM_OBJ_TYPE_CLASS_LINK.CLASS_ID " +
                                "WHERE CUSTOM_OBJ_TYPE_CLASS_LINK.OBJ_TYPE_ID IN ( " +
                                "SELECT DISTINCT G.GeNO_KEY FROM GENEALOGY G INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COT ON CUSTOM_CHAR_MSTR.CHAR_ID = COT.CHAR_ID AND COT.OBJECT_TYPE = " + iObjectType +
                                "INNER JOIN DP_LEVEL_TASK D ON G.GENO_KEY=D.GENO_KEY WHERE G.GENO_KEY NOT IN ( SELECT PARENT_GENO_KEY FROM GENEALOGY WHERE OBJECT=" + iObjectType.ToString() + ")) " +
                                "AND CUSTOM_OBJ_TYPE_CLASS_LINK.OBJ_TYPE=" + iObjectType.ToString() + "  ORDER BY CUSTOM_CHAR_MSTR.CHAR_NAME ";

                iRes = oTools.GetData(oTools.Native, asQuery, ref oDsCustomProp, ref sErr);
                if (iRes < 0)
                    throw new Exception(sErr);

                // A GetData result other than 1 with rows present leaves iReturn at -1 even though
                // columns are still added below.
                if (oDsCustomProp != null && oDsCustomProp.Tables.Count > 0 && oDsCustomProp.Tables[0].Rows.Count == 0)
                {
                    iReturn = 0;
                }
                else if (iRes == 1)
                {
                    iReturn = 1;
                }

                // Set before the loop so every custom column name and every later check uses the
                // same table prefix.
                sTableName = oTools.GetCustomObjectTableName(iObjectType, false);
                // Distinct over the five listed columns only: a characteristic linked to two
                // classes returns two query rows but gives one filter column.
                dt = new DataView(oDsCustomProp.Tables[0]).ToTable(true, new string[] { "TABLE_ID", "FIELD_NAME" , "LOV_TYPE" , "DATA_TYPE" , "CHAR_NAME" });
                foreach (DataRow dr in dt.Rows)
                {
                    sValue = sTableName + "." + dr["FIELD_NAME"].ToString();
                    // An LOV characteristic always gets the LOV button, whatever its DATA_TYPE.
                    if (dr["LOV_TYPE"].ToString() == "1")
                    {
                        this.fltrRule.FilterColumns.Add(new DevExpress.XtraEditors.Filtering.UnboundFilterColumn(dr["CHAR_NAME"].ToString(), sValue, typeof(System.String), rpiBtnLov, DevExpress.Data.Filtering.Helpers.FilterColumnClauseClass.String));
                    }
                    else if (dr["DATA_TYPE"].ToString() == "0")
                    {
                        this.fltrRule.FilterColumns.Add(new DevExpress.XtraEditors.Filtering.UnboundFilterColumn(dr["CHAR_NAME"].ToString(), sValue, typeof(System.Int32), rpiNumber, DevExpress.Data.Filtering.Helpers.FilterColumnClauseClass.String));
                    }
                    else if (dr["DATA_TYPE"].ToString() == "1")
                    {
                        this.fltrRule.FilterColumns.Add(new DevExpress.XtraEditors.Filtering.UnboundFilterColumn(dr["CHAR_NAME"].ToString(), sValue, typeof(System.String), rpiString, DevExpress.Data.Filtering.Helpers.FilterColumnClauseClass.String));
                    }
                    else if (dr["DATA_TYPE"].ToString() == "2")
                    {
                        this.fltrRule.FilterColumns.Add(new DevExpress.XtraEditors.Filtering.UnboundFilterColumn(dr["CHAR_NAME"].ToString(), sValue, typeof(System.Decimal), rpiNumber, DevExpress.Data.Filtering.Helpers.FilterColumnClauseClass.String));
                    }
                    else if (dr["DATA_TYPE"].ToString() == "3")
                    {
                        this.fltrRule.FilterColumns.Add(new DevExpress.XtraEditors.Filtering.UnboundFilterColumn(dr["CHAR_NAME"].ToString(), sValue, typeof(System.String), rpiDate, DevExpress.Data.Filtering.Helpers.FilterColumnClauseClass.String));
                    }
                }

            }
            catch (Exception ex)
            {
                iReturn = -1;
                if (ex.Message != string.Empty)
                    MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }
            finally
            {
                asQuery = null;
            }

            return iReturn;

        }

        /// <summary>
        /// ValidateComboVal
        /// </summary>
        /// <param name="sQuery"></param>
        /// <returns></returns>
        ///
        private bool ValidateComboVal(string sQuery)
        {
            // Returns false after a message when a list field (FIELD_TYPE 3) is compared with text
            // that is not one of its LOV values. It deletes every allowed condition and then
            // checks whether the field's bracketed name is still present. The parameter is a copy,
            // so the caller's text is not changed.
            DataRow[] drow = null;
            DataRow[] drow_1 = null;

            try
            {
                // Uppercased to match the uppercased LOV values, and " AND " is appended so the
                // last condition also ends in a connector. Example: "[WD.PR] = 'High'" becomes
                // "[WD.PR] = 'HIGH' AND ", which the replace for LOV value High removes entirely.
                sQuery = sQuery.ToUpper() + " AND ";
                drow = oDsFieldsDtls.Tables[0].Select("FIELD_TYPE = 3");
                foreach (DataRow dr in drow)
                {
                    drow_1 = oDsFieldsDtls.Tables[1].Select("FIELD_ID = " + dr["FIELD_ID"].ToString());
                    foreach (DataRow dr_1 in drow_1)
                    {
                        // Each allowed "[ALIAS.FIELD] = 'VALUE' " followed by OR or AND is
                        // deleted, and the same is done for <>: the form the filter control
                        // writes and the later LOV rewrites look for. A condition written in any
                        // other form is not removed and counts as invalid.
                        sQuery = sQuery.Replace("[" + dr["TABLE_ALIAS"].ToString() + "." + dr["FIELD_NAME"].ToString() + "] = '" + dr_1["LOV_VALUE"].ToString().ToUpper() + "' OR ", "");
                        sQuery = sQuery.Replace("[" + dr["TABLE_ALIAS"].ToString() + "." + dr["FIELD_NAME"].ToString() + "] = '" + dr_1["LOV_VALUE"].ToString().ToUpper() + "' AND ", "");
                        sQuery = sQuery.Replace("[" + dr["TABLE_ALIAS"].ToString() + "." + dr["FIELD_NAME"].ToString() + "] <> '" + dr_1["LOV_VALUE"].ToString().ToUpper() + "' OR ", "");
                        sQuery = sQuery.Replace("[" + dr["TABLE_ALIAS"].ToString() + "." + dr["FIELD_NAME"].ToString() + "] <> '" + dr_1["LOV_VALUE"].ToString().ToUpper() + "' AND ", "");
                    }
                    // A bracketed name left over means a condition with a value outside the list
                    // or an operator other than = and <>; the first such field stops the check.
                    if (sQuery.Contains("[" + dr["TABLE_ALIAS"].ToString() + "." + dr["FIELD_NAME"].ToString() + "]"))
                    {
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_1639") + dr["DESCRIPTION"].ToString() + " is invalid. " + "\r\nPlease select the value from the list.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                }

                return true;
            }
            catch (Exception oException)
            {
                // Exceptions are logged without a message box; CheckQuery then returns -1 with
                // nothing shown to the user.
                try
                {
                    oTools.ErrorLog(oException.ToString(), oException.Message, " ", this.Name, "Utilities");
                }
                catch
                {
                }
                return false;
            }
            finally
            {
                drow = null;
                drow_1 = null;
            }
        }
        /// <summary>
        /// Check_LOV_Operator
        /// </summary>
        /// <param name="sQuery"></param>
        /// <returns></returns>
        /// 
        private int Check_LOV_Operator(ref string sQuery)
        {
            // Rejects operators that a field kind does not allow. The first hit stores the field's
            // caption in sMsg, breaks out and throws "ERROR", which the catch turns into a message
            // naming that field. Matching is textual on "[ALIAS.FIELD] " followed by the operator,
            // the form the filter control writes; for example "Not [X] In (...)" still contains
            // "[X] In".
            int iStatus = -1;

            DataRow[] drow = null;
            DataRow[] drow_LOV = null;
            DataRow[] drow_1 = null;
            DataRow[] drtable = null;
            DataRow[] drString = null;
            DataRow[] drDate = null;
            string sValue = string.Empty;
            string sMsg = string.Empty;
            string sOper = string.Empty;
            bool bFound = true;
            try
            {
                // Blank text is refused here, though CheckQuery only calls this with non-blank
                // text.
                if (sQuery.Trim().Length == 0)
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_2927"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return iStatus;
                }

                // Text fields (FIELD_TYPE 0) may not use <, >, >=, <= or Between. The spaces
                // matter: " < " does not match "<=", which has its own check.
                drow = oDsFieldsDtls.Tables[0].Select("FIELD_TYPE = 0");
                foreach (DataRow dr in drow)
                {
                    sOper = "[" + dr["TABLE_ALIAS"].ToString() + "." + dr["FIELD_NAME"].ToString() + "]";
                    sMsg = dr["DESCRIPTION"].ToString();
                    if (sQuery.Contains(sOper + " < "))
                    {
                        bFound = false;
                        break;
                    }
                    if (sQuery.Contains(sOper + " > "))
                    {
                        bFound = false;
                        break;
                    }
                    if (sQuery.Contains(sOper + " >= "))
                    {
                        bFound = false;
                        break;
                    }
                    if (sQuery.Contains(sOper + " <= "))
                    {
                        bFound = false;
                        break;
                    }
                    if (sQuery.Contains(sOper + " Between"))
                    {
                        bFound = false;
                        break;
                    }
                }
                if (bFound == false)
                    throw new Exception("ERROR");

                // FIELD_TYPE 4 fields may not use <, >, >=, <= or Between; for those whose name
                // contains PARENT_ID, Like, Not Like, Is Null and Is Not Null are refused too,
                // leaving = , <> and In lists, the forms CorrectWBSLevelCode rewrites.
                drDate = oDsFieldsDtls.Tables[0].Select("FIELD_TYPE = 4");

                foreach (DataRow dr in drDate)
                {
                    sOper = "[" + dr["TABLE_ALIAS"].ToString() + "." + dr["FIELD_NAME"].ToString() + "]";
                    sMsg = dr["DESCRIPTION"].ToString();
                    // Checked against the bracketed name, so any field name containing PARENT_ID
                    // gets the extra limits.
                    if (sOper.Contains("PARENT_ID") == true)
                    {
                        if (sQuery.Contains(sOper + " Like '%"))
                        {
                            bFound = false;
                            break;
                        }
                        if (sQuery.Contains(sOper + " Not Like '%"))
                        {
                            bFound = false;
                            break;
                        }
                        if (sQuery.Contains(sOper + " Like '"))
                        {
                            bFound = false;
                            break;
                        }
                        if (sQuery.Contains(sOper + " Like '%"))
                        {
                            bFound = false;
                            break;
                        }
                        if (sQuery.Contains(sOper + " Like '"))
                        {
                            bFound = false;
                            break;
                        }
                        if (sQuery.Contains(sOper + " Not Like '"))
                        {
                            bFound = false;
                            break;
                        }
                        if (sQuery.Contains(sOper + " Is Null"))
                        {
                            bFound = false;
                            break;
                        }
                        if (sQuery.Contains(sOper + " Is Not Null"))
                        {
                            bFound = false;
                            break;
                        }
                    }

                    if (sQuery.Contains(sOper + " < "))
                    {
                        bFound = false;
                        break;
                    }
                    if (sQuery.Contains(sOper + " > "))
                    {
                        bFound = false;
                        break;
                    }
                    if (sQuery.Contains(sOper + " < "))
                    {
                        bFound = false;
                        break;
                    }
                    if (sQuery.Contains(sOper + " >= "))
                    {
                        bFound = false;
                        break;
                    }
                    if (sQuery.Contains(sOper + " <= "))
                    {
                        bFound = false;
                        break;
                    }
                    if (sQuery.Contains(sOper + " Between"))
                    {
                        bFound = false;
                        break;
                    }
                }

                if (bFound == false)
                    throw new Exception("ERROR");
                // List fields (FIELD_TYPE 3) are left with only = and <>, the two forms
                // ValidateComboVal and Correct_LOV_Value handle.
                drow_LOV = oDsFieldsDtls.Tables[0].Select("FIELD_TYPE = 3");

                foreach (DataRow dr in drow_LOV)
                {

                    sOper = "[" + dr["TABLE_ALIAS"].ToString() + "." + dr["FIELD_NAME"].ToString() + "]";
                    sMsg = dr["DESCRIPTION"].ToString();
                    if (sQuery.Contains(sOper + " < "))
                    {
                        bFound = false;
                        break;
                    }
                    if (sQuery.Contains(sOper + " > "))
                    {
                        bFound = false;
                        break;
                    }
                    if (sQuery.Contains(sOper + " < "))
                    {
                        bFound = false;
                        break;
                    }
                    if (sQuery.Contains(sOper + " >= "))
                    {
                        bFound = false;
                        break;
                    }
                    if (sQuery.Contains(sOper + " <= "))
                    {
                        bFound = false;
                        break;
                    }
                    if (sQuery.Contains(sOper + " Between"))
                    {
                        bFound = false;
                        break;
                    }
                    if (sQuery.Contains(sOper + " Like"))
                    {
                        bFound = false;
                        break;
                    }
                    if (sQuery.Contains(sOper + " Not Like"))
                    {
                        bFound = false;
                        break;
                    }
                    if (sQuery.Contains(sOper + " Is Null"))
                    {
                        bFound = false;
                        break;
                    }
                    if (sQuery.Contains(sOper + " Is Not Null"))
                    {
                        bFound = false;
                        break;
                    }
                    if (sQuery.Contains(sOper + " In"))
                    {
                        bFound = false;
                        break;
                    }
                }

                if (bFound == false)
                    throw new Exception("ERROR");

                // FIELD_TYPE 2 fields may not use Between, Like, Not Like, null tests, <>, In or
                // =, which leaves <, >, <= and >=.
                drString = oDsFieldsDtls.Tables[0].Select("FIELD_TYPE = 2");

                foreach (DataRow dr in drString)
                {

                    sOper = "[" + dr["TABLE_ALIAS"].ToString() + "." + dr["FIELD_NAME"].ToString() + "]";
                    sMsg = dr["DESCRIPTION"].ToString();
                    if (sQuery.Contains(sOper + " Between"))
                    {
                        bFound = false;
                        break;
                    }
                    if (sQuery.Contains(sOper + " Like"))
                    {
                        bFound = false;
                        break;
                    }
                    if (sQuery.Contains(sOper + " Not Like"))
                    {
                        bFound = false;
                        break;
                    }
                    if (sQuery.Contains(sOper + " Is Null"))
                    {
                        bFound = false;
                        break;
                    }
                    if (sQuery.Contains(sOper + " Is Not Null"))
                    {
                        bFound = false;
                        break;
                    }
                    if (sQuery.Contains(sOper + " <>"))
                    {
                        bFound = false;
                        break;
                    }
                    if (sQuery.Contains(sOper + " In"))
                    {
                        bFound = false;
                        break;
                    }
                    if (sQuery.Contains(sOper + " ="))
                    {
                        bFound = false;
                        break;
                    }

                }

                if (bFound == false)
                    throw new Exception("ERROR");

                // Custom characteristics: dates (DATA_TYPE 3) may not use Between, Like or In, and
                // strings (DATA_TYPE 1) may not use >, <, <= or >=. " >" also matches " >=".
                if ((oDsCustomProp != null && oDsCustomProp.Tables.Count > 0 && oDsCustomProp.Tables[0].Rows.Count > 0))
                {
                    drtable = oDsCustomProp.Tables[0].Select("DATA_TYPE = 3");
                    if ((drtable.Length > 0))
                    {
                        foreach (DataRow dr in drtable)
                        {
                            sValue = sTableName + "." + dr["FIELD_NAME"].ToString();
                            sOper = "[" + sValue + "]";
                            sMsg = dr["CHAR_NAME"].ToString();
                            if (sQuery.Contains(sOper + " Between"))
                            {
                                bFound = false;
                                break;
                            }
                            if (sQuery.Contains(sOper + " Like"))
                            {
                                bFound = false;
                                break;
                            }

                            if (sQuery.Contains(sOper + " In"))
                            {
                                bFound = false;
                                break;
                            }

                        }
                    }

                    if (bFound == false)
                        throw new Exception("ERROR");

                    // bFound was checked just above, so this loop starts with it true.
                    drtable = oDsCustomProp.Tables[0].Select("DATA_TYPE = 1");
                    if ((drtable.Length > 0))
                    {
                        foreach (DataRow dr in drtable)
                        {
                            sValue = sTableName + "." + dr["FIELD_NAME"].ToString();
                            sOper = "[" + sValue + "]";
                            sMsg = dr["CHAR_NAME"].ToString();
                            if (sQuery.Contains(sOper + " >"))
                            {
                                bFound = false;
                                break;
                            }
                            if (sQuery.Contains(sOper + " < "))
                            {
                                bFound = false;
                                break;
                            }
                            if (sQuery.Contains(sOper + " <="))
                            {
                                bFound = false;
                                break;
                            }
                            if (sQuery.Contains(sOper + " >="))
                            {
                                bFound = false;
                                break;
                            }
                        }
                    }
                }
                if (bFound == false)
                    throw new Exception("ERROR");

                iStatus = 1;
                return iStatus;
            }
            catch (Exception oException)
            {

                // An "ERROR" with a field caption shows the caption followed by messages M_16625
                // and M_16601; without a caption message M_1637 is shown; any other exception
                // shows its own text.
                if (bFound == false && oException.Message.Equals("ERROR"))
                {
                    if (sMsg.Length > 0)
                        MessageBox.Show(sMsg + WMsg.MsgManager.GetMessage("M_16625") + " \r\n " + WMsg.MsgManager.GetMessage("M_16601"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    else
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_1637"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                    MessageBox.Show(oException.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                iStatus = -1;
                return iStatus;
            }
            finally
            {
                drow = null;
                drow_1 = null;
                drow_LOV = null;
                drtable = null;
                drString = null;
                drDate = null;
            }
        }


        /// <summary>
        /// To correct is null and is not null
        /// </summary>
        /// <param name="sQuery"></param>
        /// <returns>1 on success, -1 on failure</returns>
        private int Correct_Null_Operator(ref string sQuery)
        {
            // For each rule field in the text, "[A.F] Is Null" also matches empty strings and
            // "[A.F] Is Not Null" excludes them, and an In list that is empty or holds "?" is
            // refused with message M_1638 and the field caption. Returns 1, or -1 after a message.
            int iStatus = -1;
            string strSQuery = string.Empty;
            string sOper = string.Empty;
            string sOperNot = string.Empty;
            try
            {
                // Only rule fields from oDsFieldsDtls are handled; custom characteristics keep
                // their null tests as written.
                foreach (DataRow dr in this.oDsFieldsDtls.Tables[0].Rows)
                {
                    strSQuery = "[" + dr["TABLE_ALIAS"] + "." + dr["FIELD_NAME"] + "]";

                    if (sQuery.Contains(strSQuery))
                    {
                        // Example: "[WD.X] Is Null" becomes " ([WD.X] Is Null Or [WD.X] ='')"; for
                        // a text field Correct_Field_Name later turns the inner "WD.X Is Null"
                        // into "ISNULL(WD.X,'')=''".
                        sQuery = sQuery.Replace(strSQuery + " Is Null", " (" + strSQuery + " Is Null Or " + strSQuery + " ='')");
                        sQuery = sQuery.Replace(strSQuery + " Is Not Null", " (" + strSQuery + " Is Not Null and " + strSQuery + " <>'') ");
                        // "In ()" and "In (?)" are how the control writes an In list with no
                        // values.
                        if (sQuery.Contains(strSQuery + " In ()"))
                        {
                            MessageBox.Show(WMsg.MsgManager.GetMessage("M_1638") + dr["DESCRIPTION"].ToString() + ".", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            iStatus = -1;
                            return iStatus;
                        }
                        if (sQuery.Contains(strSQuery + " In (?)"))
                        {
                            MessageBox.Show(WMsg.MsgManager.GetMessage("M_1638") + dr["DESCRIPTION"].ToString() + ".", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            iStatus = -1;
                            return iStatus;
                        }
                        if (sQuery.Contains(" Not " + strSQuery + " In ()"))
                        {
                            MessageBox.Show(WMsg.MsgManager.GetMessage("M_1638") + dr["DESCRIPTION"].ToString() + ".", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            iStatus = -1;
                            return iStatus;
                        }
                        if (sQuery.Contains(" Not " + strSQuery + " In (?)"))
                        {
                            MessageBox.Show(WMsg.MsgManager.GetMessage("M_1638") + dr["DESCRIPTION"].ToString() + ".", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            iStatus = -1;
                            return iStatus;
                        }
                        strSQuery = string.Empty;
                    }
                }
                iStatus = 1;
                return iStatus;
            }
            catch (Exception ex)
            {
                iStatus = -1;
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return iStatus;
            }
            finally
            {

            }
        }

        /// <summary>
        /// Correct_LOV_Value
        /// </summary>
        /// <param name="sQuery"></param>
        /// <returns></returns>
        /// 
        private int Correct_LOV_Value(ref string sQuery)
        {
            // Turns list-field display texts into stored codes, for = and <> only. Four captions
            // have fixed rewrites that also change the column: Document Status and Checkout Status
            // go to DOC_INFO columns, Origin Type to WD.DOC_ORGIN_CODE, Priority to WD.PRIORITY.
            // Every other list field maps LOV_VALUE to LOV_INT_VALUE from table 1. Matching is
            // case-sensitive and needs the exact spacing the control writes.
            int iStatus = -1;
            DataRow[] drow = null;
            DataRow[] drow1 = null;
            DataRow[] drow_1 = null;

            string sTemp_1 = string.Empty;
            string sTemp_2 = string.Empty;
            string sError = string.Empty;

            try
            {
                // Blank text is refused, as in the other steps.
                if (sQuery.Trim().Length == 0)
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_2927"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return iStatus;
                }

                // Only list fields are rewritten; other conditions pass through untouched.
                drow = oDsFieldsDtls.Tables[0].Select("FIELD_TYPE = 3");

                if (drow.Length != 0)
                {
                    foreach (DataRow dr in drow)
                    {
                        sTemp_2 = "[" + dr["TABLE_ALIAS"] + "." + dr["FIELD_NAME"] + "]";
                        drow1 = oDsFieldsDtls.Tables[1].Select("FIELD_ID = " + dr["FIELD_ID"].ToString());
                        // A list field with no value rows is left as typed, even for the four
                        // fixed captions.
                        if (drow1.Length != 0)
                        {
                            // The branch is picked by the field's caption, so renaming a caption
                            // in EXPLORER_RULE_FIELDS moves that field to the generic mapping.
                            if (dr["DESCRIPTION"].ToString().Equals("Document Status"))
                            {
                                sQuery = sQuery.Replace(sTemp_2 + " = 'Released'", "DOC_INFO.DOC_STATUS = 3");
                                sQuery = sQuery.Replace(sTemp_2 + " <> 'Released'", "DOC_INFO.DOC_STATUS <> 3");
                                sQuery = sQuery.Replace(sTemp_2 + " = 'Issued'", "DOC_INFO.DOC_STATUS = 1");
                                sQuery = sQuery.Replace(sTemp_2 + " <> 'Issued'", "DOC_INFO.DOC_STATUS <> 1");
                                sQuery = sQuery.Replace(sTemp_2 + " = 'Obsolete'", "DOC_INFO.DOC_STATUS = 4");
                                sQuery = sQuery.Replace(sTemp_2 + " <> 'Obsolete'", "DOC_INFO.DOC_STATUS <> 4");
                                sQuery = sQuery.Replace(sTemp_2 + " = 'Work In Progress'", "DOC_INFO.DOC_STATUS = 0");
                                sQuery = sQuery.Replace(sTemp_2 + " <> 'Work In Progress'", "DOC_INFO.DOC_STATUS <> 0");
                            }
                            else if (dr["DESCRIPTION"].ToString().Equals("Checkout Status"))
                            {
                                // Checkout In means no checkout user (null or empty) and Out means
                                // one is set; <> reverses each, so "<> 'In'" equals "= 'Out'".
                                sQuery = sQuery.Replace(sTemp_2 + " = 'In'", "(DOC_INFO.COUT_BY  is null OR DOC_INFO.COUT_BY='')");
                                sQuery = sQuery.Replace(sTemp_2 + " = 'Out'", "(DOC_INFO.COUT_BY  is not null AND DOC_INFO.COUT_BY<>'')");
                                sQuery = sQuery.Replace(sTemp_2 + " <> 'In'", "(DOC_INFO.COUT_BY  is not null AND DOC_INFO.COUT_BY<>'')");
                                sQuery = sQuery.Replace(sTemp_2 + " <> 'Out'", "(DOC_INFO.COUT_BY  is  null OR DOC_INFO.COUT_BY='')");
                                // Renames one column spelling to COUT_BY anywhere in the text.
                                sQuery = sQuery.Replace("DOC_INFO.COUTBY", "DOC_INFO.COUT_BY");
                            }
                            else if (dr["DESCRIPTION"].ToString().Equals("Origin Type"))
                            {
                                // Example: "[X] = 'Vendor'" becomes "WD.DOC_ORGIN_CODE = 1",
                                // replacing both the bracketed field and the quoted text.
                                sQuery = sQuery.Replace(sTemp_2 + " = 'Customer'", "WD.DOC_ORGIN_CODE = 0");
                                sQuery = sQuery.Replace(sTemp_2 + " = 'Internal'", "WD.DOC_ORGIN_CODE = 3");
                                sQuery = sQuery.Replace(sTemp_2 + " = 'Other Unit'", "WD.DOC_ORGIN_CODE = 2");
                                sQuery = sQuery.Replace(sTemp_2 + " = 'Vendor'", "WD.DOC_ORGIN_CODE = 1");

                                sQuery = sQuery.Replace(sTemp_2 + " <> 'Customer'", "WD.DOC_ORGIN_CODE <> 0");
                                sQuery = sQuery.Replace(sTemp_2 + " <> 'Internal'", "WD.DOC_ORGIN_CODE <> 3");
                                sQuery = sQuery.Replace(sTemp_2 + " <> 'Other Unit'", "WD.DOC_ORGIN_CODE <> 2");
                                sQuery = sQuery.Replace(sTemp_2 + " <> 'Vendor'", "WD.DOC_ORGIN_CODE <> 1");
                            }

                            else if (dr["DESCRIPTION"].ToString().Equals("Priority"))
                            {
                                // Example: "[X] <> 'Medium'" becomes "WD.PRIORITY <> 0".
                                sQuery = sQuery.Replace(sTemp_2 + " = 'High'", "WD.PRIORITY = 2");
                                sQuery = sQuery.Replace(sTemp_2 + " = 'Medium'", "WD.PRIORITY =0");
                                sQuery = sQuery.Replace(sTemp_2 + " = 'Low'", "WD.PRIORITY = 1");
                                sQuery = sQuery.Replace(sTemp_2 + " <> 'High'", "WD.PRIORITY <> 2");
                                sQuery = sQuery.Replace(sTemp_2 + " <> 'Medium'", "WD.PRIORITY <> 0");
                                sQuery = sQuery.Replace(sTemp_2 + " <> 'Low'", "WD.PRIORITY <> 1");
                            }
                            else
                            {
                                // Example: with LOV_VALUE Open and LOV_INT_VALUE 2, "[A.X] =
                                // 'Open'" becomes "A.X = 2", and the brackets go with it.
                                foreach (DataRow dr1 in drow1)
                                {
                                    sTemp_1 = dr["TABLE_ALIAS"] + "." + dr["FIELD_NAME"] + " = " + dr1["LOV_INT_VALUE"].ToString();
                                    sTemp_2 = dr["TABLE_ALIAS"] + "." + dr["FIELD_NAME"] + " <> " + dr1["LOV_INT_VALUE"].ToString();

                                    sQuery = sQuery.Replace("[" + dr["TABLE_ALIAS"] + "." + dr["FIELD_NAME"] + "] = '" + dr1["LOV_VALUE"].ToString() + "'", sTemp_1);
                                    sQuery = sQuery.Replace("[" + dr["TABLE_ALIAS"] + "." + dr["FIELD_NAME"] + "] <> '" + dr1["LOV_VALUE"].ToString() + "'", sTemp_2);
                                }
                            }
                        }
                    }
                }
                iStatus = 1;
                return iStatus;
            }
            catch (Exception oException)
            {
                iStatus = -1;
                MessageBox.Show(oException.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return iStatus;
            }
            finally
            {
                drow = null;
                drow_1 = null;
                sTemp_1 = null;
                sTemp_2 = null;
                sError = null;
            }
        }

        /// <summary>
        /// Splits a filter string into one row per condition with CONDITION, OPERATOR, FIELD,
        /// VALUE, APPEND_OPERATOR (the connector before it) and SL_NO. Example: "[WD.P] = 'P1' And
        /// [WD.X] Is Null" gives row 1 with FIELD "[WD.P]", OPERATOR "=", VALUE "'P1'" and no
        /// connector, and row 2 with FIELD "[WD.X]", OPERATOR "Is Null" and connector " And ".
        /// Malformed pieces still get a row with empty columns.
        /// </summary>
        private void BuildRuleTable(string sRuleStr, ref DataTable oDt)
        {
            string sTemp = string.Empty;
            DataRow drCondition = null;
            int iTempSlno = 0;
            try
            {
                // A table that already has columns is returned unchanged; CorrectWBSLevelCode
                // passes a new table, which has none, so parsing always runs there.
                if (oDt != null && oDt.Columns.Count > 0)
                    return;

                oDt = new DataTable();
                oDt.Columns.Add("CONDITION", typeof(string));
                oDt.Columns.Add("OPERATOR", typeof(string));
                oDt.Columns.Add("FIELD", typeof(string));
                oDt.Columns.Add("VALUE", typeof(string));
                oDt.Columns.Add("APPEND_OPERATOR", typeof(string));
                oDt.Columns.Add("SL_NO", typeof(int));
                
                oDt.AcceptChanges();

                // An empty string leaves a table with columns and no rows.
                if (sRuleStr.Length == 0)
                    return;

                // Connectors become "#TG#" plus a code, so after the split each piece starts with
                // the code of the connector in front of it. "Not And" and "Not Or" are replaced
                // first so the plain " And " and " Or " replaces cannot break them up.
                sRuleStr = sRuleStr.Replace(" Not And ", "#TG##TG1#");
                sRuleStr = sRuleStr.Replace(" Not Or ", "#TG##TG2#");
                sRuleStr = sRuleStr.Replace(" Or ", "#TG##TG3#");
                sRuleStr = sRuleStr.Replace(" And ", "#TG##TG4#");
                sRuleStr = sRuleStr.Replace(" ( ", "");
                sRuleStr = sRuleStr.Replace(" ) ", "");

                sTemp = "#TG#";

                // Example: "A And B" becomes "A#TG##TG4#B" and splits into "A" and "#TG4#B"; the
                // second piece gets APPEND_OPERATOR " And ".
                string[] sQueryarr = sRuleStr.Split(new string[] { "#TG#" }, StringSplitOptions.RemoveEmptyEntries);

                int iTempcounter = 0;

                for (int iCount = 0; iCount < sQueryarr.Length; iCount++)
                {
                    drCondition = oDt.NewRow();
                    sRuleStr = sQueryarr[iCount];
                    // Only the first code found is read; a piece holds at most one because the
                    // split happens at each connector.
                    if (sRuleStr.Contains("#TG1#"))
                    {
                        drCondition["APPEND_OPERATOR"] = " Not And ";
                        sRuleStr = sRuleStr.Replace("#TG1#", "");
                    }
                    else if (sRuleStr.Contains("#TG2#"))
                    {
                        drCondition["APPEND_OPERATOR"] = " Not Or ";
                        sRuleStr = sRuleStr.Replace("#TG2#", "");
                    }
                    else if (sRuleStr.Contains("#TG3#"))
                    {
                        drCondition["APPEND_OPERATOR"] = " Or ";
                        sRuleStr = sRuleStr.Replace("#TG3#", "");
                    }
                    else if (sRuleStr.Contains("#TG4#"))
                    {
                        drCondition["APPEND_OPERATOR"] = " And ";
                        sRuleStr = sRuleStr.Replace("#TG4#", "");
                    }
                    else
                    {
                        drCondition["APPEND_OPERATOR"] = "";
                    }

                    try
                    {
                        // A group's opening parenthesis sits on its first condition and the
                        // closing one on its last; they are stripped here. An In list keeps its
                        // own closing parenthesis unless it ends in "))".
                        if (sRuleStr.Substring(0, 1).Equals("("))
                        {
                            sRuleStr = sRuleStr.Substring(1, sRuleStr.Length - 1);
                        }
                        // An empty piece makes Substring throw; the empty catch skips the trimming
                        // and the row is still added.
                        if ((sRuleStr.Substring(sRuleStr.Length - 1, 1).Equals(")")))
                        {
                            if ((sRuleStr.Contains("] In (") || sRuleStr.Contains("] Not In (")))
                            {
                                if ((sRuleStr.Substring((sRuleStr.Length - 2), 2).Equals("))")))
                                {
                                    sRuleStr = sRuleStr.Substring(0, sRuleStr.Length - 1);
                                }
                            }
                            else
                            {
                                sRuleStr = sRuleStr.Substring(0, sRuleStr.Length - 1);
                            }
                        }
                    }
                    catch
                    {
                    }

                    drCondition["CONDITION"] = sRuleStr;
                    // Conditions starting with "Not " are the negated In form written as "Not [F]
                    // In (...)": FIELD is the bracketed name, VALUE the parenthesised list, and
                    // OPERATOR the marker "Not <<>> In" that CorrectWBSLevelCode looks for.
                    if (sRuleStr.Length >= 4 && sRuleStr.Substring(0, 4) == "Not ")
                    {
                       
                        drCondition["OPERATOR"] = "Not <<>> In";
                        sRuleStr = sRuleStr.Substring(4, sRuleStr.Length - 4);
                        iTempcounter = sRuleStr.IndexOf(" ");
                        sTemp = sRuleStr.Substring(0, iTempcounter);
                        drCondition["FIELD"] = sTemp.Trim().Replace("(", "").Replace(")", "");
                        sRuleStr = sRuleStr.Replace(sTemp, "").Trim();
                        if (sRuleStr.Substring(0, 3) == "In ")
                            sRuleStr = sRuleStr.Substring(3, sRuleStr.Length - 3);
                        drCondition["VALUE"] = sRuleStr.Trim();

                    }
                    else
                    {
                        try
                        {
                            // FIELD is the text up to the first space with any parentheses
                            // removed, so the brackets stay, as in "[WD.PARENT_ID]".
                            iTempcounter = sRuleStr.IndexOf(" ");
                            sTemp = sRuleStr.Substring(0, iTempcounter);
                            drCondition["FIELD"] = sTemp.Trim().Replace("(", "").Replace(")", "");
                            sRuleStr = sRuleStr.Replace(sTemp, "").Trim();
                            // Null tests have no value, so VALUE stays empty for them.
                            if (sRuleStr == "Is Not Null")
                            {
                                drCondition["OPERATOR"] = "Is Not Null";
                            }
                            else if (sRuleStr == "Is Null")
                            {
                                drCondition["OPERATOR"] = "Is Null";
                            }
                            else if (sRuleStr.Length >= 8 && sRuleStr.Substring(0, 8) == "Not Like")
                            {
                                drCondition["OPERATOR"] = "Not Like";

                                sRuleStr = sRuleStr.Substring(8, sRuleStr.Length - 8).Trim();
                                drCondition["VALUE"] = sRuleStr.Trim();

                            }
                            else
                            {
                                // General case "op value": the text before the first space is the
                                // operator and the rest is the value. Example: "= 'P1'" gives
                                // OPERATOR "=" and VALUE "'P1'"; "In ('A', 'B')" gives "In" and
                                // "('A', 'B')".
                                try
                                {
                                    iTempcounter = sRuleStr.IndexOf(" ");
                                    sTemp = sRuleStr.Substring(iTempcounter, sRuleStr.Length - iTempcounter);
                                    drCondition["VALUE"] = sTemp.Trim();
                                    sRuleStr = sRuleStr.Replace(sTemp, "").Trim();
                                    drCondition["OPERATOR"] = sRuleStr;
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }

                    // SL_NO counts pieces from 1 in the order they appear in the string.
                    iTempSlno = iTempSlno + 1;
                    drCondition["SL_NO"] = iTempSlno;
                    oDt.Rows.Add(drCondition);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// To correct field name
        /// </summary>
        /// <param name="sQuery"></param>
        /// <returns>1 on success, -1 on failure</returns>
        private int Correct_Field_Name(ref string sQuery)
        {
            // Turns the checked text into plain SQL for rule and custom fields. Bracketed names
            // lose their brackets; text-field null tests become ISNULL comparisons; REV_NO_VALUE
            // tests get a DOC_TYPE guard; custom date values are rewritten as "yyyy-MM-dd
            // HH:mm:ss"; one fixed column name is corrected. Returns 1, or -1 after a message.
            int iStatus = -1;
            string sValue = string.Empty;
            string sOper = string.Empty;
            int iLastIndex1 = 0;
            int iCurrIndex1 = 0;
            string sDate1 = string.Empty;
            string sDateTime = string.Empty;
            string sTempQuery1 = string.Empty;

            try
            {
                if (sQuery.Trim().Length == 0)
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_2927"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return iStatus;
                }


                // Runs after Correct_LOV_Value, so list fields already rewritten no longer carry
                // brackets and are not matched again here.
                foreach (DataRow dr in this.oDsFieldsDtls.Tables[0].Rows)
                {
                    sValue = dr["TABLE_ALIAS"].ToString() + "." + dr["FIELD_NAME"].ToString();
                    sOper = "[" + sValue + "]";
                    // Replaces every occurrence of this field's bracketed name.
                    if (sQuery.Contains(sOper))
                        sQuery = sQuery.Replace(sOper, sValue); 
                    // For text fields the wider null test from Correct_Null_Operator becomes
                    // ISNULL form. Example: " (WD.X Is Null Or WD.X ='')" becomes "
                    // (ISNULL(WD.X,'')='' Or WD.X ='')".
                    if (dr["FIELD_TYPE"].ToString() == "0")
                    {
                        if (sQuery.Contains(sValue + " Is Null"))
                            sQuery = sQuery.Replace(sValue + " Is Null", "ISNULL(" + sValue + ",'')=''");
                        if (sQuery.Contains(sValue + " Is Not Null"))
                            sQuery = sQuery.Replace(sValue + " Is Not Null", "ISNULL(" + sValue + ",'')<>''");
                    }
                    // Equality, Like and In tests on the revision value are prefixed with
                    // "DOC_INFO.DOC_TYPE <> 2 AND ", so rows with that document type never match
                    // such a test.
                    if (sValue == "DOC_INFO.REV_NO_VALUE")
                    {
                        if (sQuery.Contains("DOC_INFO.REV_NO_VALUE ="))
                            sQuery = sQuery.Replace(sValue + " =", " DOC_INFO.DOC_TYPE <> 2 AND " + sValue + " =");

                        if (sQuery.Contains("DOC_INFO.REV_NO_VALUE Like"))
                            sQuery = sQuery.Replace(sValue + " Like", " DOC_INFO.DOC_TYPE <> 2 AND " + sValue + " Like");

                        if (sQuery.Contains("DOC_INFO.REV_NO_VALUE In"))
                            sQuery = sQuery.Replace(sValue + " In", " DOC_INFO.DOC_TYPE <> 2 AND " + sValue + " In");
                    }
                }

                // Custom fields are matched by sTableName + "." + FIELD_NAME, the same name
                // FillCustomProp gave their columns.
                if (oDsCustomProp != null && oDsCustomProp.Tables.Count > 0 && oDsCustomProp.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in this.oDsCustomProp.Tables[0].Rows)
                    {
                        sValue = sTableName + "." + dr["FIELD_NAME"].ToString();
                        sOper = "[" + sValue + "]";
                        if (sQuery.Contains(sOper))
                        {
                            // Only date characteristics get their values rewritten; other custom
                            // fields just lose their brackets.
                            if (Convert.ToInt32(dr["DATA_TYPE"]) == (int)NucleusEnumerators.LabelValueType.DateTime)
                            {
                                sTempQuery1 = sQuery;
                                iLastIndex1 = 0;

                                // Searches the unbracketed name, which is also found inside the
                                // still-bracketed text.
                                iLastIndex1 = sTempQuery1.IndexOf(sValue);
                                while (iLastIndex1 >= 0)
                                {
                                    sDate1 = string.Empty;
                                    iCurrIndex1 = sTempQuery1.IndexOf(sValue);
                                    sDate1 = sTempQuery1.Substring((iCurrIndex1 + sValue.Length));
                                    iCurrIndex1 = sDate1.IndexOf("'");
                                    if (iCurrIndex1 >= 0)
                                    {
                                        sDate1 = sDate1.Substring((iCurrIndex1 + 1));
                                        sDate1 = sDate1.Substring(0, sDate1.IndexOf("'"));
                                        // The quoted text after each occurrence is parsed in the
                                        // current culture and written back in fixed en-US form;
                                        // text that does not parse as a date throws, and the catch
                                        // returns -1 with the message.
                                        sDateTime = Convert.ToDateTime(sDate1).ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
                                        // Replaces that exact text everywhere in the query, so an
                                        // identical value used elsewhere is rewritten too.
                                        sQuery = sQuery.Replace(sDate1, sDateTime);
                                        // Moves the scan past the current occurrence so the next
                                        // IndexOf finds the following one; the loop ends when the
                                        // name is not found again or no quote follows it.
                                        sTempQuery1 = sTempQuery1.Substring((iLastIndex1 + sValue.Length));
                                        iLastIndex1 = sTempQuery1.IndexOf(sValue);

                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                            }

                            // Brackets are removed after the date pass, which searched by the
                            // unbracketed name anyway.
                            sQuery = sQuery.Replace(sOper, sValue);
                        }

                    }
                }

                // Fixes one column spelling after all the other rewrites.
                sQuery = sQuery.Replace("DOC_CORRESPONDENCE.REPLAYRECEIPTDATE", "DOC_CORRESPONDENCE.REPLAY_RECEIPT_DATE");

                iStatus = 1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                iStatus = -1;
            }

            return iStatus;

        }

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="roTools">To initialise shared methods</param>
        /// <param name="iOrder_ID">Order ID</param>
        /// <param name="sOrder_No">Order No</param>
        /// <param name="RuleSet_ID">Rule set ID</param>
        public frmRuleSetMaster(ref Tools roTools, int iOrder_ID, string sOrder_No, int RuleSet_ID)
        {
            InitializeComponent();
            // The tools object is stored as given; an order id of 0 or less makes FillDetails load
            // nothing, and a set id of 0 or less opens the form in create mode.
            oTools = roTools;
            iOrderID = iOrder_ID;
            iRuleSetID = RuleSet_ID;
            sOrderNo = sOrder_No;
        }
        /// <summary>
        /// Same as the four-argument constructor, plus bEdit, which makes Load disable Apply, Clear
        /// and OK.
        /// </summary>
        public frmRuleSetMaster(ref Tools roTools, int iOrder_ID, string sOrder_No, int RuleSet_ID,bool bEdit)
        {
            InitializeComponent();
            oTools = roTools;
            iOrderID = iOrder_ID;
            iRuleSetID = RuleSet_ID;
            bBtnEdit = bEdit;
            sOrderNo = sOrder_No;
        }
        #endregion Constructor

        /// <summary>
        /// Disables the save buttons when bBtnEdit is set, loads the data through FillDetails, then
        /// initialises a CWEIManager for this form with the module name; a result other than 1 from
        /// Initialise is ignored.
        /// </summary>
        private void frmRuleSetMaster_Load(object sender, EventArgs e)
        {

            try
            {
                // The buttons are disabled before FillDetails runs; FillDetails can still make
                // Apply visible, but it stays disabled.
                if (bBtnEdit)
                {
                    btnnApply.Enabled = false;
                    btnClear.Enabled = false;
                    btnOK.Enabled = false;
                }

                // All loading runs here, after the controls exist; errors inside FillDetails are
                // handled there and do not reach this catch.
                FillDetails();
                Shared.CWEIManager cweiManager = null;

                object objFormRef = null;
                cweiManager = new Shared.CWEIManager(ref oTools);
                objFormRef = this;
                string sErrorMsg = string.Empty;

                // The form is passed by reference as an object together with its name.
                if (cweiManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref objFormRef, ref sErrorMsg) != 1)
                {
                }
                	

            }
            catch (Exception oException)
            {
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_14") + oException.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(oException.ToString(), oException.Message, string.Empty, this.Name, "WorkOrder");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Opens the search that matches the caption of the field being edited (sSelFieldDesc, set
        /// when its editor opened) and writes the chosen text into fltrRule.Controls[2], the child
        /// control the code treats as the open value editor. Only the first returned row is used.
        /// An unknown caption does nothing.
        /// </summary>
        private void rpiSelection_Click(object sender, EventArgs e)
        {
            Search.CommomSearch oSearchBtn = new Search.CommomSearch(ref oTools);
            DataSet oDSlogin = new DataSet();
            DataTable oDTFilterLogin = new DataTable();
            string sErr = string.Empty;
            int iCOunt = -1;
            string sTemp = string.Empty;
            int i = 0;
            string sValue = string.Empty;
            try
            {
                // Three user captions share one group-user search; the first LOGIN_NAME returned
                // is used.
                if (sSelFieldDesc.Equals("Scheduled by") || sSelFieldDesc.Equals("Current Stage user") || sSelFieldDesc.Equals("Sent By"))
                {
                    i = oSearchBtn.Get_GroupUsers(ref oDSlogin, ref sErr);
                    // A non-1 result throws only when an error text came back; otherwise a search
                    // that returned nothing leaves the editor unchanged.
                    if (i != 1 && sErr != string.Empty)
                        throw new Exception(sErr);
                    if (oDSlogin != null && oDSlogin.Tables.Count > 0 && oDSlogin.Tables[0].Rows.Count > 0)
                        this.fltrRule.Controls[2].Text = oDSlogin.Tables[0].Rows[0]["LOGIN_NAME"].ToString();
                }

                else if (sSelFieldDesc.Equals("Document Genealogy"))
                {

                    i = oSearchBtn.Get_Genealogy(Enumerators.Objects.Document, false, ref iCOunt, ref sValue, ref oDTFilterLogin, ref sErr);
                    if (i != 1 && sErr != string.Empty)
                        throw new Exception(sErr);

                    if (oDTFilterLogin != null && oDTFilterLogin.Rows.Count > 0)
                        this.fltrRule.Controls[2].Text = sValue;
                }

                else if (sSelFieldDesc.Equals("Project Genealogy"))
                {

                    i = oSearchBtn.Get_Genealogy(Enumerators.Objects.WorkOrder, false, ref iCOunt, ref sValue, ref oDTFilterLogin, ref sErr);
                    if (i != 1 && sErr != string.Empty)
                        throw new Exception(sErr);

                    if (oDTFilterLogin != null && oDTFilterLogin.Rows.Count > 0)
                        this.fltrRule.Controls[2].Text = sValue;
                }

                else if (sSelFieldDesc.Equals("Part Genealogy"))
                {

                    i = oSearchBtn.Get_Genealogy(Enumerators.Objects.Parts, false, ref iCOunt, ref sValue, ref oDTFilterLogin, ref sErr);
                    if (i != 1 && sErr != string.Empty)
                        throw new Exception(sErr);

                    if (oDTFilterLogin != null && oDTFilterLogin.Rows.Count > 0)
                        this.fltrRule.Controls[2].Text = sValue;
                }

                else if (sSelFieldDesc.Equals("Task Genealogy"))
                {

                    i = oSearchBtn.Get_Genealogy(Enumerators.Objects.Task, false, ref iCOunt, ref sValue, ref oDTFilterLogin, ref sErr);
                    if (i != 1 && sErr != string.Empty)
                        throw new Exception(sErr);

                    if (oDTFilterLogin != null && oDTFilterLogin.Rows.Count > 0)
                        this.fltrRule.Controls[2].Text = sValue;
                }


                else if (sSelFieldDesc.Equals("Project ID"))
                {
                    // For Project ID, a non-1 result shows sErr and returns without changing the
                    // editor.
                    oDSlogin = new DataSet();
                    i = oSearchBtn.Get_Order(ref oDSlogin, false, ref sErr, "", false);
                    if (i != 1)
                    {
                        MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    if (oDSlogin != null && oDSlogin.Tables.Count > 0 && oDSlogin.Tables.Count > 0)
                    {
                        this.fltrRule.Controls[2].Text = oDSlogin.Tables[0].Rows[0]["ORDER_NO"].ToString();
                    }
                }
                else if (sSelFieldDesc.Equals("Origin Name"))
                {
                    // Origin Name depends on an Origin Type condition in the same filter. Without
                    // one, message M_2951 is shown and nothing else happens; with one, the
                    // customer, vendor, other-unit or discipline search is picked from the typed
                    // type, by "=" or by a Like prefix.
                    if ((fltrRule.FilterString.Contains("WD.ORGIN_NAME_CODE") && !fltrRule.FilterString.Contains("WD.DOC_ORGIN_CODE")))
                    {
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_2951"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    // Checked against the control's filter text, which still holds the bracketed
                    // display texts such as "[WD.DOC_ORGIN_CODE] = 'Customer'".
                    if ((fltrRule.FilterString.Contains("WD.DOC_ORGIN_CODE")))
                    {
                        if ((fltrRule.FilterString.Contains("[WD.DOC_ORGIN_CODE] = 'Customer'")) || (fltrRule.FilterString.Contains("[WD.DOC_ORGIN_CODE] Like 'Customer%'")))
                        {
                            i = oSearchBtn.Get_Customer(ref oDSlogin, ref sErr);
                            if (oDSlogin != null && oDSlogin.Tables.Count > 0 && oDSlogin.Tables[0].Rows.Count > 0)
                                this.fltrRule.Controls[2].Text = oDSlogin.Tables[0].Rows[0]["CUSTOMER_CODE"].ToString();
                        }
                        else if ((fltrRule.FilterString.Contains("[WD.DOC_ORGIN_CODE] = 'Vendor'")) || (fltrRule.FilterString.Contains("[WD.DOC_ORGIN_CODE] Like 'Vendor%'")))
                        {
                            i = oSearchBtn.Get_Vendor(ref oDSlogin, ref sErr);
                            if (oDSlogin != null && oDSlogin.Tables.Count > 0 && oDSlogin.Tables[0].Rows.Count > 0)
                                this.fltrRule.Controls[2].Text = oDSlogin.Tables[0].Rows[0]["VENDOR_CODE"].ToString();
                        }
                        else if ((fltrRule.FilterString.Contains("[WD.DOC_ORGIN_CODE] = 'Other Unit'")) || (fltrRule.FilterString.Contains("[WD.DOC_ORGIN_CODE] Like 'Other Unit%'")))
                        {
                            i = oSearchBtn.Get_OtherUnit(ref oDSlogin, ref sErr);
                            if (oDSlogin != null && oDSlogin.Tables.Count > 0 && oDSlogin.Tables[0].Rows.Count > 0)
                                this.fltrRule.Controls[2].Text = oDSlogin.Tables[0].Rows[0]["OTHER_UNIT_CODE"].ToString();
                        }
                        else if ((fltrRule.FilterString.Contains("[WD.DOC_ORGIN_CODE] = 'Internal'")) || (fltrRule.FilterString.Contains("[WD.DOC_ORGIN_CODE] Like 'Internal%' ")))
                        {
                            i = oSearchBtn.Get_Discipline(ref oDSlogin, 0, ref sErr);
                            if (oDSlogin != null && oDSlogin.Tables.Count > 0 && oDSlogin.Tables[0].Rows.Count > 0)
                                this.fltrRule.Controls[2].Text = oDSlogin.Tables[0].Rows[0]["DISPLN_CODE"].ToString();
                        }
                    }
                }
                else if (sSelFieldDesc == "Area Code")
                {
                    // The area is written as "CODE(DESCRIPTION)".
                    i = oSearchBtn.Get_ProjectArea(sOrderNo, ref oDSlogin, ref sErr);
                    if (oDSlogin != null && oDSlogin.Tables.Count > 0 && oDSlogin.Tables[0].Rows.Count > 0)
                        this.fltrRule.Controls[2].Text = oDSlogin.Tables[0].Rows[0]["AREA_CODE"].ToString() + "(" + oDSlogin.Tables[0].Rows[0]["AREA_DESCRIPTION"].ToString() + ")";
                }
                else if (sSelFieldDesc == "System Code")
                {
                    i = oSearchBtn.Get_OrderStructure(ref iOrderID, ref oDSlogin, ref sErr, ref oTools);
                    if (oDSlogin != null && oDSlogin.Tables.Count > 0 && oDSlogin.Tables[0].Rows.Count > 0)
                        this.fltrRule.Controls[2].Text = oDSlogin.Tables[0].Rows[0]["SYSTEM_CODE"].ToString();
                }
                else if(sSelFieldDesc == "Parent WBS level code")
                {
                    // The chosen level is written as sTasklevel; CorrectWBSLevelCode later looks
                    // that text up by TASK_NAME to find the parent task id.
                    Utilities.frmWBSlevelSearch oFrm = new Utilities.frmWBSlevelSearch(ref oTools);
                    oFrm.bFromProject = true;
                    oFrm.iOrder_ID=iOrderID;
                    oFrm.sOrderNo = sOrderNo;
                    oFrm.ShowDialog();
                    // Cancelling the dialog leaves the editor as it was.
                    if (oFrm.DialogResult == DialogResult.OK)
                    {
                        this.fltrRule.Controls[2].Text = oFrm.sTasklevel;
                    }
                }
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

        /// <summary>
        /// Checks the name and the filter, then creates or updates the set. A blank name, a comma
        /// or an apostrophe stops with a message; a leftover placeholder throws message M_6221 into
        /// the catch. InsertRuleSetNuclues closes the form itself on success, while an update
        /// closes here only when UpdateRuleSet returns 1.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                string sFilter = string.Empty;
                sFilter = fltrRule.FilterString;
                fltrRule.FilterString = sFilter;
                // Only blank or all-space names are refused; leading and trailing spaces are kept
                // in the saved name.
                if (txtRuleSet.Text.Trim().ToString().Length == 0)
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_2473"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Names with commas or apostrophes are refused even though the key and leave
                // handlers already remove typed apostrophes, since pasted text can still hold
                // them.
                if (txtRuleSet.Text.Contains(","))
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_7755"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (txtRuleSet.Text.Contains("'"))
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_3183"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // "[Enter a value\]" is the placeholder column as it appears in the filter text,
                // meaning a condition was never given a real field.
                if (fltrRule.FilterString.Contains("[Enter a value\\]"))
                {
                    throw new Exception(WMsg.MsgManager.GetMessage("M_6221"));
                }

                // Create mode also covers a form opened with no rule set id.
                if (iRuleSetID <= 0)
                {
                    InsertRuleSetNuclues();
                    
                }
                else
                {
                    // 1 asks for the success message; the form closes only on a full save.
                    if (UpdateRuleSet(1) == 1)
                    {
                        DialogResult = DialogResult.OK;
                        this.Close();
                    }
                }

            }
            catch (Exception oException)
            {
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_14") + oException.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(oException.ToString(), oException.Message, string.Empty, this.Name, "WorkOrder");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Runs each time a value editor opens. It records which field is edited, flags decimal
        /// columns, gives list fields (FIELD_TYPE 3) a read-only combo filled with their LOV texts,
        /// and warns with message M_645 when a second "[WRRH.SENT_TO] =" condition exists while
        /// that field is edited. The warning does not stop the edit.
        /// </summary>
        private void fltrRule_BeforeShowValueEditor(object sender, DevExpress.XtraEditors.Filtering.ShowValueEditorEventArgs e)
        {
            DataRow[] drow = null;
            DataRow[] drow_LOV = null;
            int iLoginCount = 0;
            int iSendtoCount = 0;
            int iFieldId = 0;
            int iStart = 0;
            try
            {
                // The property name is also the column name the filter columns were registered
                // under, such as "ALIAS.FIELD".
                sSelFieldName = e.CurrentNode.FirstOperand.PropertyName;
                sSelFieldDesc = e.CurrentNode.Property.DisplayName;
                // The decimal flag drives fltrRule_FilterStringChanged, which drops a trailing "m"
                // from the filter text.
                if (fltrRule.FilterColumns[sSelFieldName].ColumnType == typeof(decimal))
                    bSelectedNodeisDecimal = true;
                else
                    bSelectedNodeisDecimal = false;

                // A display name starting with a bracketed part keeps only the text inside it.
                // Example: "[Priority]" becomes "Priority". A name whose first "]" is at position
                // 0 or absent is kept whole.
                iStart = sSelFieldDesc.IndexOf(']');
                if (iStart > 0)
                    sSelFieldDesc = sSelFieldDesc.Substring(1, iStart - 1);

                // Finds the task rule field with this caption; the caption goes through
                // oTools.CompileSQL before it is placed inside the quoted filter.
                drow = oDsFieldsDtls.Tables[0].Select("OBJECT_TYPE =" + (int)NucleusEnumerators.ObjectType.Task + " AND DESCRIPTION ='" + oTools.CompileSQL(sSelFieldDesc) + "'");
                if ((drow != null && drow.Length > 0))
                {
                    foreach (DataRow dr in drow)
                    {
                        int.TryParse(dr["FIELD_ID"].ToString(), out iFieldId);
                        // Only list fields get the combo; other fields keep the editor registered
                        // for their column.
                        if (dr["FIELD_TYPE"].ToString() == "3")
                        {
                            drow_LOV = oDsFieldsDtls.Tables[1].Select("FIELD_ID =" + iFieldId);
                            if ((drow_LOV != null && drow_LOV.Length > 0))
                            {
                                // Items are cleared first so the combo never shows values of a
                                // field edited earlier, and the editor text is emptied for the
                                // same reason.
                                rpiLov.Items.Clear();
                                this.fltrRule.Controls[2].Text = string.Empty;
                                foreach (DataRow dr_1 in drow_LOV)
                                {
                                    rpiLov.Items.Add(dr_1["LOV_VALUE"].ToString());
                                }
                                // The combo replaces the column's default editor for this one
                                // edit.
                                e.CustomRepositoryItem = rpiLov;
                                e.CustomRepositoryItem.ReadOnly = true;
                            }
                        }
                    }
                }

                // Counts "[WRRH.SENT_TO] =" occurrences; the start index moves one past each hit,
                // so each one is counted once. Example: "[WRRH.SENT_TO] = 'a' Or [WRRH.SENT_TO] =
                // 'b'" gives 2.
                while (((iSendtoCount = this.fltrRule.FilterCriteria.ToString().IndexOf("[WRRH.SENT_TO] =", iSendtoCount)) != -1))
                {
                    iLoginCount++;
                    iSendtoCount++;
                }

                // The warning appears only while the sent-to field itself is being edited.
                if ((iLoginCount >= 2 && e.CurrentNode.FirstOperand.PropertyName == "WRRH.SENT_TO"))
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_645"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }
            catch (Exception oException)
            {
                MessageBox.Show(oException.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        
        /// <summary>
        /// Opens the LOV search for the custom characteristic being edited. It finds the
        /// characteristic by the part of sSelFieldName after the last dot, loads its list with
        /// LoadLov, preselects rows whose LOV_VALUE appears in the editor's comma-separated text,
        /// and on return writes the chosen LOV_DISPLAY texts, joined by commas, back into the
        /// editor.
        /// </summary>
        private void rpiBtnLov_Click(object sender, EventArgs e)
        {

            int iClassId = -1;
            int iCharId = -1;
            DataTable dt = new DataTable();
            DataRow[] drChech = null;
            string sFieldName = string.Empty;
            string sValue = string.Empty;
            string sErr = string.Empty;
            string[] arrValue;
            int iLastIndex = 0;

            try
            {
                // With no dot, or a dot at position 0, sFieldName stays empty, no characteristic
                // matches and nothing opens.
                iLastIndex = sSelFieldName.LastIndexOf('.');
                sValue = this.fltrRule.Controls[2].Text;
                // Comma-separated text is turned into a quoted list body. Example: "A,B" becomes
                // "A','B", which the row filter below wraps into "LOV_VALUE in ('A','B')".
                arrValue = sValue.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                sValue = sValue.Replace(",", "','");
                if (iLastIndex > 0)
                {
                    sFieldName = sSelFieldName.Substring((iLastIndex + 1));
                }
                // The first matching characteristic supplies CHAR_ID and CLASS_ID; a field linked
                // to several classes uses whichever row comes first.
                drChech = oDsCustomProp.Tables[0].Select("FIELD_NAME = '" + oTools.CompileSQL(sFieldName) + "'");
                if ((drChech != null && drChech.Length > 0))
                {
                    iCharId = int.Parse(drChech[0]["CHAR_ID"].ToString());
                    iClassId = int.Parse(drChech[0]["CLASS_ID"].ToString());

                    // Its return value is not read; on failure oDsCustomLovValues stays empty and
                    // the search opens with nothing preselected.
                    LoadLov(iClassId, iCharId, ref sErr);

                    if (sValue.Length > 0)
                    {
                        if (oDsCustomLovValues != null && oDsCustomLovValues.Tables.Count > 0 && oDsCustomLovValues.Tables[0].Rows.Count > 0)
                        {
                            // Preselection compares the editor text with LOV_VALUE, while the text
                            // written back after the search comes from LOV_DISPLAY, so values are
                            // found again only where the two match.
                            oDsCustomLovValues.Tables[0].DefaultView.RowFilter = string.Format("LOV_VALUE in ('{0}')", oTools.CompileSQL(sValue).ToString());
                            dt = oDsCustomLovValues.Tables[0].DefaultView.ToTable();
                        }
                    }

                    // The search dialog is given the class, characteristic and preselected rows
                    // and is shown centred and modal.
                    CustomProperties.frmSearchLOV oCustomLOV = new CustomProperties.frmSearchLOV
                    (
                        ref oTools,
                        iClassId,
                        iCharId,
                        -1,
                        -1,
                        0,
                        dt,
                        true
                    );
                    oCustomLOV.StartPosition = FormStartPosition.CenterScreen;
                    oCustomLOV.iOrderID = iOrderID;
                    oCustomLOV.ShowDialog();
                    // When the dialog returns no rows, the editor keeps its previous text.
                    if (oCustomLOV.coDs != null && oCustomLOV.coDs.Tables.Count > 0 && oCustomLOV.coDs.Tables[0].Rows.Count > 0)
                    {
                        sValue = string.Empty;
                        foreach (DataRow dr in oCustomLOV.coDs.Tables[0].Rows)
                        {
                            if (sValue == string.Empty)
                                sValue = dr["LOV_DISPLAY"].ToString();
                            else
                                sValue = sValue + "," + dr["LOV_DISPLAY"];
                        }
                        this.fltrRule.Controls[2].Text = sValue;
                    }
                }

            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Reloads oDsCustomLovValues with the LOV rows of one class and characteristic, ordered by
        /// LOV_VALUE, with SELECTED and LOGIC added as 0. Returns 1 unless an exception occurs; a
        /// GetData failure still returns 1 with an empty set.
        /// </summary>
        private int LoadLov(int iClassId, int iCharId, ref string sErr)
        {
            int iStatus = -1;
            string sValues = string.Empty;
            string[] sarrFields = new string[1];
            DataRow[] drChech = null;
            DataSet ods = new DataSet();
            List<object> objlst = new List<object>();
            try
            {
                // A new DataSet on each call, so rows of an earlier characteristic never mix in.
                oDsCustomLovValues = new DataSet();
                if (drChech == null || drChech.Length.Equals(0))
                {
                    // drChech is not assigned in this method, so this branch runs on every call.
                    sarrFields[0] = string.Format(@"*,SELECT LOV_ID,CLASS_ID,CHAR_ID, LOV_VALUE,LOV_DISPLAY, LOV_DESCRIPTION,0 AS SELECTED,0 AS LOGIC 
                                FROM CUSTOM_LOV_MSTR  WHERE CLASS_ID =  {0} And CHAR_ID = {1} order by LOV_VALUE ", iClassId, iCharId);

                    // The result status is not checked; only tables actually returned are merged.
                    iStatus = oTools.GetData(oTools.Native, sarrFields, ref ods, ref sErr);
                    if (ods != null && ods.Tables.Count > 0)
                    {
                        oDsCustomLovValues.Merge(ods);
                    }
                }

                // 1 is returned whether or not any rows were loaded.
                return 1;
            }
            catch
            {
                return -1;
            }
            finally
            {
                ods = null;
                objlst = null;
                sarrFields = null;
            }
        }

        /// <summary>
        /// Use to clear the filter control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 
        private void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                // Clearing the filter string removes every condition from the control.
                fltrRule.FilterString = string.Empty;
                txtRuleSet.Text = string.Empty;
                // The caption matches the placeholder row FillDetails puts first in create mode.
                cboCopyFrom.Text = "<<Select from the list>>";
            }
            catch (Exception oException)
            {
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_14") + oException.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(oException.ToString(), oException.Message, "btnClear_Click", this.Name, "WorkOrder");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Same name and placeholder checks as OK, then AssignRulesSetToTask, which saves the set
        /// and applies it to tasks; the form closes only when that returns 1.
        /// </summary>
        private void btnnApply_Click(object sender, EventArgs e)
        {
            try
            {

                if (txtRuleSet.Text.Trim().ToString().Length == 0)
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_2473"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                if (txtRuleSet.Text.Contains(","))
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_7755"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (txtRuleSet.Text.Contains("'"))
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_3183"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // The thrown message is shown by the catch below without the M_14 prefix that OK
                // adds.
                if (fltrRule.FilterString.Contains("[Enter a value\\]"))
                {

                    throw new Exception(WMsg.MsgManager.GetMessage("M_6221"));
                }

                // Any result other than 1 keeps the form open; the messages for those cases were
                // shown inside AssignRulesSetToTask.
                if (AssignRulesSetToTask() == 1)
                {
                    DialogResult = DialogResult.OK;
                    this.Close();
                }

            }
            catch (Exception oException)
            {
                MessageBox.Show(oException.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Closes without setting DialogResult here; the save paths are the only places that set it
        /// to OK.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing entered on the form is saved.
                this.Close();
            }
            catch (Exception oException)
            {
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_14") + oException.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(oException.ToString(), oException.Message, "btnCancel_Click", this.Name, "WorkOrder");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// In create mode, picking a set copies its display criterion into fltrRule; the
        /// placeholder row clears the name and the filter. The name and type buttons are not
        /// copied, and the source set's rules are copied only when OK runs InsertRuleSetNuclues.
        /// </summary>
        private void cboCopyFrom_SelectedIndexChanged(object sender, EventArgs e)
        {
            int iRuleSetId = 0;
            DataRow[] drrules = null;
            try
            {
                // Index 0 is the placeholder row that FillDetails adds first.
                if (cboCopyFrom.SelectedIndex == 0)
                {
                    txtRuleSet.Text = string.Empty;
                    fltrRule.FilterString = string.Empty;
                    return;
                }

                if (oDsRuleSet == null || (oDsRuleSet.Tables.Count == 0 && oDsRuleSet.Tables[0].Rows.Count == 0))
                {
                    return;
                }

                // Acts only when the form opened in create mode.
                if (iRuleSetID == 0 && bNewRuleSet == true)
                {
                    if (cboCopyFrom.SelectedIndex >= 0)
                    {
                        int.TryParse(cboCopyFrom.SelectedValue.ToString(), out iRuleSetId);
                        if (iRuleSetId > 0)
                        {
                            drrules = oDsRuleSet.Tables[0].Select("RULE_SET_ID=" + iRuleSetId);
                            if ((drrules.Length > 0))
                            {
                                // Only the display form is copied; the rewritten criterion is
                                // rebuilt by CheckQuery when the set is saved.
                                fltrRule.FilterString = drrules[0]["TASK_LINK_CRITERIA_DISPLAY"].ToString();
                            }
                        }
                    }
                }

            }
            catch (Exception oException)
            {
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_14") + oException.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(oException.ToString(), oException.Message, "cboCopyFrom_SelectedIndexChanged", this.Name, "WorkOrder");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Replaces character code 39, the apostrophe, with '\0' as it is typed; the Leave handler
        /// and the OK and Apply checks handle apostrophes that arrive some other way.
        /// </summary>
        private void txtRuleSet_KeyPress(object sender, KeyPressEventArgs e)
        {

            try
            {
                // Only this one character is changed; commas can still be typed and are refused
                // later by OK and Apply.
                if (e.KeyChar == 39)
                {
                    e.KeyChar = '\0';
                }
            }
            catch (Exception oException)
            {
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_14") + oException.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(oException.ToString(), oException.Message, "txtRuleSet_KeyPress", this.Name, "WorkOrder");
                }
                catch
                {
                }
            }
        }

        private void txtRuleSet_Leave(object sender, EventArgs e)
        {
            try
            {
                // Removes apostrophes that arrived without a key press, such as pasted text, when
                // focus leaves the box.
                txtRuleSet.Text = txtRuleSet.Text.Replace("'", "");
            }
            catch (Exception oException)
            {
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_14") + oException.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(oException.ToString(), oException.Message, "txtRuleSet_Leave", this.Name, "WorkOrder");
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Trim End Character "M" when Decimal datatype propety is slected or filled with below minium nm 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fltrRule_FilterStringChanged(object sender, EventArgs e)
        {
            // For a decimal column the filter text can end in the decimal literal suffix "m", for
            // example "12.5m". The last character is removed and the text assigned again, which
            // raises this event once more; the second time the text no longer ends in "m" unless
            // it ended in two. Only a suffix at the very end of the whole string is removed.
            string sFilterString = string.Empty;
            try
            {
                //Checking for the condition while selecting the property attribute
                if (bSelectedNodeisDecimal && fltrRule.FilterString.EndsWith("m"))
                {
                    // Working on a copy, then a single assignment, means the control parses the
                    // new text once.
                    sFilterString = fltrRule.FilterString;
                    sFilterString = sFilterString.Substring(0, (sFilterString.Length - 1));
                    fltrRule.FilterString = sFilterString;
                }
            }
            catch (Exception oException)
            {
                try
                {
                    oTools.ErrorLog(oException.ToString(), oException.Message, "fltrRule_DisposeValueEditor", this.Name, "WorkOrder");
                }
                catch
                {
                }
            }
            finally { }
        }

        /// <summary>
        /// Empty; the designer still subscribes it, so removing it means removing that subscription
        /// in InitializeComponent as well.
        /// </summary>
        private void fltrRule_DisposeValueEditor(object sender, DevExpress.XtraEditors.Filtering.ValueEditorEventArgs e)
        {
         
        }

        /// <summary>
        /// Empty; subscribed in InitializeComponent like the handler above.
        /// </summary>
        private void fltrRule_FilterChanged(object sender, DevExpress.XtraEditors.FilterChangedEventArgs e)
        {
           
        }

        /// <summary>
        /// All four radio buttons sit in panel2, so WinForms already keeps them exclusive; these
        /// handlers clear the others explicitly as well. Each cleared button raises its own
        /// CheckedChanged with Checked false, which does nothing.
        /// </summary>
        private void rbtnSequencial_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbtnSequencial.Checked == true)
            {
                this.rbtnParallel.Checked = false;
                rdbQuantity.Checked = false;
                rbtnHybrid.Checked = false;
            }
        }

        /// <summary>
        /// Parallel clears Quantity, Sequential and Hybrid, so the save code sees exactly one
        /// choice.
        /// </summary>
        private void rbtnParallel_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbtnParallel.Checked == true)
            {
                this.rdbQuantity.Checked = false;
                this.rbtnSequencial.Checked = false; 
                rbtnHybrid.Checked = false;
            }
        }

        /// <summary>
        /// Quantity is saved as type Parallel with progress Quantity, so Parallel itself is cleared
        /// here.
        /// </summary>
        private void rdbQuantity_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdbQuantity.Checked == true)
            {
                this.rbtnParallel.Checked = false;
                this.rbtnSequencial.Checked = false;
                rbtnHybrid.Checked = false;
            }
        }

        /// <summary>
        /// Hybrid is saved as type Sequential with progress Hybrid; clearing Sequential keeps
        /// FillDetails' reload matching what was saved.
        /// </summary>
        private void rbtnHybrid_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.rbtnHybrid.Checked == true)
                {
                    this.rbtnParallel.Checked = false;
                    rbtnSequencial.Checked = false;
                    rdbQuantity.Checked = false;
                }
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, System.Reflection.MethodBase.GetCurrentMethod().Name, this.Name, this.GetType().Namespace);
                }
                catch { }
            }
        }
    }


}
