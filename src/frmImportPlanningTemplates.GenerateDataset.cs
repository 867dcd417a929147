/*
 * Builds the preview of planning rules imported from a template sheet: each input row becomes one
 * rule row, plus attribute rows keyed by a running rule number, with problems written as text into
 * IS_ERROR and IS_WARNING. Fifteen lookup queries are run through oTools.GetData into the
 * form-level oDsExcelData, which is replaced on every call. Before the reset, attribute rows of
 * IDs 3, 4, 5 and 9 from the previous table 1 are copied and merged back, so a rerun keeps those
 * resolved values. Custom property values are appended to oDsCustom under the same rule number. At
 * the end the rule table is bound to the grid, and the error and warning columns are revealed when
 * any row set them.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using System.IO;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;


using WBizLogic;
using WConfig;
using WExceptionHandler;
using WGatewayNucleus;
using WMsg;
using WProjectManager;
using WSecurity;
using System.Linq;
using WConfigs;


namespace WorkOrder
{
    public partial class frmImportPlanningTemplates : XtraForm
    {
        #region Generate Dataset
        /// <summary>
        /// Converts the template rows in oDtCommon into rule and attribute rows. Returns 1 when no
        /// row produced an error, 0 when at least one row did, and -1 on empty input, a failed
        /// query, a missing order master row or an exception. Warnings alone never change the
        /// result. When bclearWrongDate is true, plan and forecast dates outside the project range
        /// are blanked instead of raising a warning, and the custom property block is skipped.
        /// </summary>
        int GenerateDataset(DataTable oDtCommon, bool bclearWrongDate = false)
        {
            // The custom details schema is created only while the dataset is empty. Later calls
            // append to the same table, and nothing here clears rows added by earlier calls.
            // Columns.Add with only a name makes string columns, so every value stored there is
            // kept as text.
            if (oDsCustom != null && oDsCustom.Tables.Count == 0)
            {
                oDsCustom.Tables.Add("CUSTOM_DETAILS");
                oDsCustom.Tables[0].Columns.Add("RULE_ID");
                oDsCustom.Tables[0].Columns.Add("CLASS_ID");
                oDsCustom.Tables[0].Columns.Add("CHAR_ID");
                oDsCustom.Tables[0].Columns.Add("LOV_ID");
                oDsCustom.Tables[0].Columns.Add("CONSIDER_ALL_LOV");
                oDsCustom.Tables[0].Columns.Add("LOV_VALUE");
                oDsCustom.Tables[0].Columns.Add("OBJECT");
                oDsCustom.Tables[0].Columns.Add("LOV_TYPE");
                oDsCustom.AcceptChanges();
            }

            // Each query fills the table at its own index in oDsExcelData; the rest of the method
            // reads table N as the result of saQuery[N], so the order of this array must not
            // change.
            string[] saQuery = new string[15];
            string sLookUp = string.Empty;
            DataRow oDRRuleDetails = null;
            DataRow oDRAttibutedetails = null;
            // iRuleSetId counts the distinct rule set names met so far, and iRuleSlNo numbers
            // rules inside the current set. iSlNo below is the RULE_ID shared by a rule row, its
            // attribute rows in table 1 and its oDsCustom rows.
            int iRuleSetId = 1;
            int iRuleSlNo = 1;
            DataRow[] oDRslnoErrCheck = null;
            DataRow oDtRow = null;
            // Rule set ID resolved for the current input row; it is reset to 0 at the top of each
            // iteration.
            int iruleSetId = 0;
            int iret = 0;
            decimal dCompletionPercentage;
            DateTime dtplan;
            // Project date bounds. Both dates default to DateTime.MinValue, so an unparsable start
            // date makes the lower-bound test never fire, and the upper bound is only tested when
            // bplanendDate is true.
            bool bplanendDate = false;
            DateTime dtplanstDate = default(DateTime);
            DateTime dtplanendDate = default(DateTime);
            // bsErrCheck drives the return value 0 and the error column; bsAttrErr only reveals
            // the warning column and never changes the return value.
            bool bsErrCheck = false;
            bool bsAttrErr = false;
            int iSlNo = 1;
            string sAttrDropDownValue = string.Empty;
            string sAttrDropDownValueCommaSep = string.Empty;
            DataTable dtCustomData = new DataTable();
            int ilifecycleattrID = -1;
            int iintstatattrid = -1;
            // Receives the custom property definitions; the Additional Attributes block only runs
            // when its first table has rows.
            DataSet ds = new DataSet();
            try
            {
                // The wait cursor is restored in the finally block, so it is also reset by the
                // early returns below.
                Cursor.Current = Cursors.WaitCursor;
                // Attribute rows from the previous run have to be copied before oDsExcelData is
                // replaced on the next line, or they would be lost. Copy brings both the schema
                // and the rows.
                if (oDsExcelData != null && oDsExcelData.Tables.Count > 2 && oDsExcelData.Tables[1].Rows.Count > 0)
                {
                    dtCustomData = oDsExcelData.Tables[1].Copy();
                }

                // From here on oDsExcelData is a fresh dataset. Even the empty-input return below
                // leaves it empty rather than keeping the previous tables.
                oDsExcelData = new DataSet();
                if (oDtCommon == null || oDtCommon.Rows.Count == 0)
                    return -1;

                // WHERE 1=2 returns no rows, only the ORDER_RULE column layout. The literal '' and
                // 0 columns add display and working fields (team name, stage, status codes,
                // IS_ERROR, IS_WARNING and so on) that the rule rows fill in below.
                saQuery[0] = "*,SELECT SL_NO,RULE_SET_ID,'' RULE_SET_NAME,RULE_ID,RULE_DESCRIPTION,RULE_TEXT,RULE_TEXT_INTERNAL,COMPLETION_PERCENTAGE_RULE" +
                                    "  ,PLAN_FINISH_DATE,FORECAST_FINISH_DATE,0 AS WF_TEAM_ID,'' WF_TEAM_NAME,'' STAGE_NAME,'' STATUS_CODE " +
                                    "  ,'' APP_STAT_CODE,'' INTR_STAT_CODE,'' USER_REV_NO_VALUE,0 AS WF_STAGE_MODE " +
                                    "  ,0 AS DOCUMENT_ATTACHED,'' GENEALOGY_STRING,0 AS GENO_KEY,'' LEVEL_DESCRIPTION,APPLY_ONLY_WHILE_ROUTING,0 AS ATTACHMENT_TYPE," +
                                    "0 AS ATTACHED_TO,  '' AS IS_ERROR, '' AS IS_WARNING   " +
                                    "  FROM ORDER_RULE WHERE 1=2";
                // Attribute rows get an empty ORDER_RULE_DTLS layout plus LEVEL_DESCRIPTION, which
                // genealogy rows use to carry their display text.
                saQuery[1] = "*,SELECT RULE_ID,ATTRIBUTE_ID,ATTRIBUTE_VALUE,'' as LEVEL_DESCRIPTION FROM ORDER_RULE_DTLS " +
                                "  WHERE 1=2 ";

                saQuery[2] = "*, SELECT * FROM ORDER_RULE_ATTR_MSTR ";

                // Table 3 maps team names to WF_TEAM_ID. Table 4 lists stages per team ID, so the
                // same stage name can appear under several teams.
                saQuery[3] = "*, SELECT WF_TEAM_ID,WF_TEAM_NAME FROM WF_TEAM_MST ";

                saQuery[4] = "*, SELECT WF_TEAM_ID, STAGE_NAME FROM WF_TEAM_STAGE_DET ";

                // Tables 5, 6 and 7 hold the codes defined for the destination order. All three
                // alias their code as ATTRIBUTE_VALUE, so they share one filter shape with the
                // global masters loaded into tables 12, 10 and 11.
                saQuery[5] = "*, SELECT STATUS_CODE  as ATTRIBUTE_VALUE FROM ORDER_LCS WHERE ORDER_ID= " + iDestProjectId;

                saQuery[6] = "*, SELECT APP_STAT_CODE as ATTRIBUTE_VALUE FROM ORDER_APP_STATUS_CODES WHERE ORDER_ID= " + iDestProjectId;

                saQuery[7] = "*, SELECT INT_STATUS_CODE as ATTRIBUTE_VALUE,INT_STATUS_DESC as INTR_STAT_DESC " +
                    " FROM ORDER_INT_STATUS_CODES WHERE ORDER_ID= " + iDestProjectId;

                // Table 8 holds genealogy nodes that are not parents of an OBJECT=0 row. Each node
                // carries three string forms, and an input value may match any of them.
                saQuery[8] = "*, SELECT G.GENO_KEY,GENEALOGY_STRING ,LEVEL_DESCRIPTION,GEN_STR_LEFT_TO_RIGHT,GEN_STR_RIGHT_TO_LEFT" +
                    " FROM GENEALOGY  G INNER JOIN DP_LEVEL_DOC D ON G.GENO_KEY=D.GENO_KEY " +
                    " WHERE  G.GENO_KEY NOT IN (SELECT PARENT_GENO_KEY FROM GENEALOGY WHERE OBJECT=0) ORDER BY G.GENEALOGY_STRING DESC ";

                // Table 9 lists the rule set names already defined for the destination order;
                // reusing one of these names counts as an error.
                saQuery[9] = "*,SELECT RULE_SET_NAME FROM ORDER_RULE_SET_MSTR WHERE ORDER_ID=" + iDestProjectId;

                saQuery[10] = "*,SELECT APP_STAT_CODE  as ATTRIBUTE_VALUE FROM APPROV_STAT_MSTR";

                saQuery[11] = "*,SELECT INTR_STAT_CODE as ATTRIBUTE_VALUE,INTR_STAT_DESC " +
                    " FROM  INT_STAT_MSTR";

                saQuery[12] = "*,SELECT STATUS_CODE as ATTRIBUTE_VALUE FROM LIFECYCLE_STATUS_MASTER";

                // Table 13 holds the project start and end dates that bound the plan and forecast
                // finish dates.
                saQuery[13] = "*,SELECT START_DATE,END_DATE FROM ORDER_MASTER  WHERE ORDER_ID=" + iDestProjectId;

                saQuery[14] = "*,SELECT * FROM ORDER_RULE_ATTR_MSTR ";

                // Any result other than 1 ends the import with -1; sErr is passed by ref to
                // GetData.
                iret = oTools.GetData(oTools.Native, saQuery, ref oDsExcelData, ref sErr);
                if (iret != 1)
                    return -1;
                // Requires all fifteen result tables and an order master row. Without them the
                // outer else returns -1 and no row is processed.
                if (oDsExcelData != null && oDsExcelData.Tables.Count >= 15 && oDsExcelData.Tables[13].Rows.Count > 0)
                {
                    // A failed parse leaves the start date at DateTime.MinValue, which disables
                    // the lower-bound check.
                    DateTime.TryParse(oDsExcelData.Tables[13].Rows[0]["START_DATE"].ToString(), out dtplanstDate);
                    // A null or blank end date turns off the upper-bound check for both finish
                    // dates.
                    if (oDsExcelData.Tables[13].Rows[0]["END_DATE"] == DBNull.Value ||
                        oDsExcelData.Tables[13].Rows[0]["END_DATE"].ToString().Trim().Length == 0)
                        bplanendDate = false;
                    else
                    {
                        bplanendDate = true;
                        DateTime.TryParse(oDsExcelData.Tables[13].Rows[0]["END_DATE"].ToString(), out dtplanendDate);
                    }

                    if (dtCustomData != null && dtCustomData.Rows.Count > 0)
                    {

                        // Only life cycle status, approval status, internal status and genealogy
                        // attributes (IDs 3, 4, 5 and 9) are carried over. Merge appends them to
                        // the empty table 1, where the per-row "existing data" lookups find them
                        // by RULE_ID. A carried row is picked up by whichever input row gets the
                        // same iSlNo in this run.
                        dtCustomData.DefaultView.RowFilter = "ATTRIBUTE_ID=3 OR ATTRIBUTE_ID=4 OR ATTRIBUTE_ID=5 OR ATTRIBUTE_ID=9 ";
                        oDsExcelData.Tables[1].Merge(dtCustomData.DefaultView.ToTable());
                    }
                    #region Rule Common

                    // Template headers are renamed in place to database column names, and the
                    // later code indexes the input rows by those names. The caller's table is
                    // changed, so on a second call the old headers no longer exist and each rename
                    // is skipped. RULE_SET_NAME, RULE_DESCRIPTION, COMPLETION_PERCENTAGE_RULE, the
                    // two finish dates, WF_STAGE_MODE, APPLY_ONLY_WHILE_ROUTING and
                    // DOCUMENT_ATTACHED are later read without a Contains check. If one of them is
                    // absent, the indexer throws and the catch returns -1.
                    if (oDtCommon.Columns.Contains("Rule Set Name*"))
                        oDtCommon.Columns["Rule Set Name*"].ColumnName = "RULE_SET_NAME";
                    if (oDtCommon.Columns.Contains("Rule Name*"))
                        oDtCommon.Columns["Rule Name*"].ColumnName = "RULE_DESCRIPTION";
                    if (oDtCommon.Columns.Contains("Percentage"))
                        oDtCommon.Columns["Percentage"].ColumnName = "COMPLETION_PERCENTAGE_RULE";
                    if (oDtCommon.Columns.Contains("Workflow Team"))
                        oDtCommon.Columns["Workflow Team"].ColumnName = "WF_TEAM_NAME";
                    if (oDtCommon.Columns.Contains("Stage Name"))
                        oDtCommon.Columns["Stage Name"].ColumnName = "STAGE_NAME";
                    if (oDtCommon.Columns.Contains("Stage Mode"))
                        oDtCommon.Columns["Stage Mode"].ColumnName = "WF_STAGE_MODE";
                    if (oDtCommon.Columns.Contains("Evaluate rule only during workflow SEND operation (Yes/No)"))
                        oDtCommon.Columns["Evaluate rule only during workflow SEND operation (Yes/No)"].ColumnName = "APPLY_ONLY_WHILE_ROUTING";
                    if (oDtCommon.Columns.Contains("Life Cycle Status/Issue Purpose"))
                        oDtCommon.Columns["Life Cycle Status/Issue Purpose"].ColumnName = "STATUS_CODE";
                    if (oDtCommon.Columns.Contains("Approval Status Code"))
                        oDtCommon.Columns["Approval Status Code"].ColumnName = "APP_STAT_CODE";
                    if (oDtCommon.Columns.Contains("Internal Status Code"))
                        oDtCommon.Columns["Internal Status Code"].ColumnName = "INTR_STAT_CODE";
                    if (oDtCommon.Columns.Contains("Revision Number"))
                        oDtCommon.Columns["Revision Number"].ColumnName = "USER_REV_NO_VALUE";
                    if (oDtCommon.Columns.Contains("Document Attachment Mode"))
                        oDtCommon.Columns["Document Attachment Mode"].ColumnName = "DOCUMENT_ATTACHED";
                    if (oDtCommon.Columns.Contains("Document Genealogy"))
                        oDtCommon.Columns["Document Genealogy"].ColumnName = "GENEALOGY_STRING";
                    if (oDtCommon.Columns.Contains("Scheduled Finish Date"))
                        oDtCommon.Columns["Scheduled Finish Date"].ColumnName = "PLAN_FINISH_DATE";
                    if (oDtCommon.Columns.Contains("Forecast Finish Date"))
                        oDtCommon.Columns["Forecast Finish Date"].ColumnName = "FORECAST_FINISH_DATE";
                    if (oDtCommon.Columns.Contains("Type of attachment to document"))
                        oDtCommon.Columns["Type of attachment to document"].ColumnName = "ATTACHMENT_TYPE";
                    if (oDtCommon.Columns.Contains("Type of Host Document"))
                        oDtCommon.Columns["Type of Host Document"].ColumnName = "ATTACHED_TO";

                    #endregion

                    // Loads the custom property definitions into ds. The Additional Attributes
                    // block decides whether to run from the contents of ds, not from this result
                    // code.
                    iret = GetCustomPropertiesDetails(ref ds, ref sErr);
                    if (iret == 1) { }
                    // One pass per template row. Every check adds text to the new rule row instead
                    // of stopping, so a single row can collect several messages.
                    for (int sRow = 0; sRow < oDtCommon.Rows.Count; sRow++)
                    {

                        iruleSetId = 0;
                        sLookUp = string.Empty;
                        oDtRow = oDtCommon.Rows[sRow];
                        // The new rule row is only added to table 0 after all checks are done.
                        // Duplicate lookups on table 0 for this iteration therefore see only
                        // earlier input rows, never the current one.
                        oDRRuleDetails = oDsExcelData.Tables[0].NewRow();
                        oDRRuleDetails["IS_ERROR"] = DBNull.Value;
                        oDRRuleDetails["IS_WARNING"] = DBNull.Value;

                        sLookUp = oDtRow["RULE_SET_NAME"].ToString();
                        // A name already used by the destination order is flagged. This assignment
                        // is the first message for the row, so it replaces the DBNull set above.
                        oDRslnoErrCheck = oDsExcelData.Tables[9].Select("RULE_SET_NAME= '" + oTools.CompileSQL(sLookUp) + "'");
                        if (oDRslnoErrCheck.Length != 0)
                        {
                            oDRRuleDetails["IS_ERROR"] = MsgManager.GetMessage("M_9204");
                            bsErrCheck = true;
                        }
                        // Rule set IDs are numbered in order of first appearance: the first row
                        // gets 1, a new name takes the next ID, and a repeated name reuses the ID
                        // of its earlier row. For example, names A, B, A give IDs 1, 2, 1 and
                        // SL_NO 1, 1, 2. A blank name is never stored in RULE_SET_NAME, so the
                        // filter for '' cannot match DBNull, and each blank-name row after the
                        // first gets a fresh ID.
                        if (oDsExcelData.Tables[0].Rows.Count > 0)
                        {
                            oDRslnoErrCheck = oDsExcelData.Tables[0].Select("RULE_SET_NAME='" + oTools.CompileSQL(sLookUp) + "'");

                            if (oDRslnoErrCheck.Length == 0)
                            {
                                iRuleSetId++;
                                iRuleSlNo = 1;
                                iruleSetId = iRuleSetId;
                            }
                            else
                                iruleSetId = oTools.ConvertToInt(oDRslnoErrCheck[0]["RULE_SET_ID"].ToString());
                        }
                        else
                        {
                            iRuleSetId = 1;
                            iruleSetId = iRuleSetId;
                        }
                        oDRRuleDetails["RULE_SET_ID"] = iruleSetId;

                        //Adding Rule Set Name
                        if (sLookUp.Length == 0)
                        {
                            // Concatenating the DBNull field with a string yields only the message
                            // text, because DBNull turns into an empty string. Every later "+="
                            // style line builds the error list this way.
                            oDRRuleDetails["IS_ERROR"] = oDRRuleDetails["IS_ERROR"] + MsgManager.GetMessage("M_9205");
                            bsErrCheck = true;
                        }
                        else
                        {
                            // Commas and apostrophes in the set name are reported as errors, but
                            // the name is still stored so it shows in the grid.
                            if (sLookUp.Contains(","))
                            {
                                oDRRuleDetails["IS_ERROR"] = oDRRuleDetails["IS_ERROR"] + MsgManager.GetMessage("M_7755");
                                bsErrCheck = true;
                            }
                            if (sLookUp.Contains("'"))
                            {
                                oDRRuleDetails["IS_ERROR"] = oDRRuleDetails["IS_ERROR"] + MsgManager.GetMessage("M_3183");
                                bsErrCheck = true;
                            }

                            oDRRuleDetails["RULE_SET_NAME"] = sLookUp;
                        }


                        // RULE_ID takes the running input position, starting at 1 on each call.
                        // This is the key that every attribute row and custom row below is filed
                        // under.
                        oDRRuleDetails["RULE_ID"] = iSlNo;

                        //Adding Rule Description
                        if (oDtRow["RULE_DESCRIPTION"].ToString().Length == 0)
                        {
                            oDRRuleDetails["IS_ERROR"] = oDRRuleDetails["IS_ERROR"] + MsgManager.GetMessage("M_9206");
                            bsErrCheck = true;
                        }
                        else
                        {
                            // Apostrophes in the rule name are reported as an error, but the name
                            // is still checked and stored below.
                            if (oDtRow["RULE_DESCRIPTION"].ToString().Contains("'"))
                            {
                                oDRRuleDetails["IS_ERROR"] = oDRRuleDetails["IS_ERROR"] + MsgManager.GetMessage("M_17206");
                                bsErrCheck = true;
                            }

                            if (oDsExcelData != null && oDsExcelData.Tables.Count > 1 && oDsExcelData.Tables[0].Rows.Count > 0)
                            {
                                // Two earlier-processed rows with the same set name and rule name
                                // make this row a duplicate. Here IS_ERROR is overwritten rather
                                // than appended, so messages added above for this row are replaced
                                // by M_3460.
                                oDRslnoErrCheck = oDsExcelData.Tables[0].Select(" RULE_SET_NAME = '" + oTools.CompileSQL(oDtRow["RULE_SET_NAME"].ToString()) + "' AND RULE_DESCRIPTION= '" + oTools.CompileSQL(oDtRow["RULE_DESCRIPTION"].ToString()) + "'");
                                if (oDRslnoErrCheck.Length != 0)
                                {
                                    oDRRuleDetails["IS_ERROR"] = MsgManager.GetMessage("M_3460");
                                    bsErrCheck = true;
                                }
                            }
                            oDRRuleDetails["RULE_DESCRIPTION"] = oDtRow["RULE_DESCRIPTION"].ToString();
                        }
                        // SL_NO comes from the per-set counter. It resets to 1 only when a new set
                        // name appears; a repeated name continues from the current counter value.
                        oDRRuleDetails["SL_NO"] = iRuleSlNo;
                        iRuleSlNo++;

                        //Adding Completion Percentage
                        if (oDtRow["COMPLETION_PERCENTAGE_RULE"].ToString().Trim().Length > 0)
                        {
                            // Parsed percentages are clamped to 0..100; for example 150 is stored
                            // as 100 and -5 as 0. A blank cell leaves the column DBNull, and
                            // unparsable text is reported as an error.
                            if (decimal.TryParse(oDtRow["COMPLETION_PERCENTAGE_RULE"].ToString(), out dCompletionPercentage))
                            {
                                if (dCompletionPercentage > 100)
                                    dCompletionPercentage = 100;
                                else if (dCompletionPercentage < 0)
                                    dCompletionPercentage = 0;

                                oDRRuleDetails["COMPLETION_PERCENTAGE_RULE"] = dCompletionPercentage;
                            }
                            else
                            {
                                oDRRuleDetails["IS_ERROR"] = oDRRuleDetails["IS_ERROR"] + MsgManager.GetMessage("M_9207");
                                bsErrCheck = true;
                            }
                        }

                        //Adding Planned End date

                        if (oDtRow["PLAN_FINISH_DATE"].ToString().Length > 0)
                        {
                            // An unparsable date is only a warning (bsAttrErr), so it does not
                            // make the method return 0.
                            if (DateTime.TryParse(oDtRow["PLAN_FINISH_DATE"].ToString(), out dtplan))
                            {
                                // A date-only entry parses to midnight and is moved to the end of
                                // that day according to the local format. With "hh:mm tt" it gets
                                // 11 hours 59 minutes added, and with "HH:mm" it gets 23 hours 59
                                // minutes added. If the format contains neither pattern, no value
                                // is stored for a midnight entry.
                                if (dtplan.Hour == 0 && dtplan.Minute == 0)
                                {
                                    if (oTools.sLocalDateTimeFormat.ToString().Contains("hh:mm tt"))
                                        oDRRuleDetails["PLAN_FINISH_DATE"] = dtplan.AddHours(11).AddMinutes(59);
                                    else if (oTools.sLocalDateTimeFormat.ToString().Contains("HH:mm"))
                                        oDRRuleDetails["PLAN_FINISH_DATE"] = dtplan.AddHours(23).AddMinutes(59);
                                }
                                else
                                {
                                    oDRRuleDetails["PLAN_FINISH_DATE"] = dtplan;
                                }
                                // The range test uses the parsed value before the end-of-day
                                // shift. A date-only entry equal to a midnight project end date
                                // therefore passes, even though the stored value is later that
                                // day. Out-of-range dates are either blanked (bclearWrongDate) or
                                // flagged with a warning.
                                if (dtplanstDate > dtplan || (bplanendDate && dtplan > dtplanendDate))
                                {
                                    if (bclearWrongDate)
                                        oDRRuleDetails["PLAN_FINISH_DATE"] = DBNull.Value;
                                    else
                                    {
                                        bsAttrErr = true;
                                        oDRRuleDetails["IS_WARNING"] = oDRRuleDetails["IS_WARNING"] + MsgManager.GetMessage("M_16618");
                                    }
                                }
                            }
                            else
                            {
                                oDRRuleDetails["IS_WARNING"] = oDRRuleDetails["IS_WARNING"] + MsgManager.GetMessage("M_9209");
                                bsAttrErr = true;
                            }
                        }

                        //Adding Forecast End date

                        if (oDtRow["FORECAST_FINISH_DATE"].ToString().Length > 0)
                        {
                            // Forecast finish dates get the same parse, end-of-day shift and range
                            // test as plan finish dates, but report their own warning messages.
                            if (DateTime.TryParse(oDtRow["FORECAST_FINISH_DATE"].ToString(), out dtplan))
                            {
                                if (dtplan.Hour == 0 && dtplan.Minute == 0)
                                {
                                    if (oTools.sLocalDateTimeFormat.ToString().Contains("hh:mm tt"))
                                        oDRRuleDetails["FORECAST_FINISH_DATE"] = dtplan.AddHours(11).AddMinutes(59);
                                    else if (oTools.sLocalDateTimeFormat.ToString().Contains("HH:mm"))
                                        oDRRuleDetails["FORECAST_FINISH_DATE"] = dtplan.AddHours(23).AddMinutes(59);
                                }
                                else
                                {
                                    oDRRuleDetails["FORECAST_FINISH_DATE"] = dtplan;
                                }
                                if (dtplanstDate > dtplan || (bplanendDate && dtplan > dtplanendDate))
                                {
                                    if (bclearWrongDate)
                                    {
                                        oDRRuleDetails["FORECAST_FINISH_DATE"] = DBNull.Value;
                                    }
                                    else
                                    {
                                        oDRRuleDetails["IS_WARNING"] = oDRRuleDetails["IS_WARNING"] + MsgManager.GetMessage("M_9210");
                                        bsAttrErr = true;
                                    }
                                }
                            }
                            else
                            {
                                oDRRuleDetails["IS_WARNING"] = oDRRuleDetails["IS_WARNING"] + MsgManager.GetMessage("M_9211");
                                bsAttrErr = true;
                            }
                        }
                        #region Workflow Team and workflow stage name validation

                        // A team name must exist in table 3. When found, the row keeps the team's
                        // stored name and ID and records attribute 1 with the team ID. If table 3
                        // is absent, the team cell is ignored without a message.
                        if (oDtRow.Table.Columns.Contains("WF_TEAM_NAME") && oDtRow["WF_TEAM_NAME"].ToString().Length > 0)
                        {
                            if (oDsExcelData.Tables.Count > 3)
                            {
                                oDRslnoErrCheck = oDsExcelData.Tables[3].Select("WF_TEAM_NAME= '" + oTools.CompileSQL(oDtRow["WF_TEAM_NAME"].ToString()) + "'");
                                if (oDRslnoErrCheck.Length != 0)
                                {
                                    oDRRuleDetails["WF_TEAM_NAME"] = oDRslnoErrCheck[0]["WF_TEAM_NAME"];
                                    oDRRuleDetails["WF_TEAM_ID"] = oDRslnoErrCheck[0]["WF_TEAM_ID"];
                                    oDRAttibutedetails = oDsExcelData.Tables[1].NewRow();
                                    oDRAttibutedetails["RULE_ID"] = iSlNo;
                                    oDRAttibutedetails["ATTRIBUTE_ID"] = 1;
                                    oDRAttibutedetails["ATTRIBUTE_VALUE"] = oDRslnoErrCheck[0]["WF_TEAM_ID"];
                                    oDsExcelData.Tables[1].Rows.Add(oDRAttibutedetails);

                                    // The stage is only looked up inside the matched team. The
                                    // filter reads the team row's ID before oDRslnoErrCheck is
                                    // reassigned to the stage result, so the order of evaluation
                                    // here matters. A matched stage records attribute 2 with the
                                    // stage name.
                                    if (oDtRow.Table.Columns.Contains("STAGE_NAME") && oDtRow["STAGE_NAME"].ToString().Length > 0)
                                    {
                                        oDRslnoErrCheck = oDsExcelData.Tables[4].Select("STAGE_NAME= '" + oTools.CompileSQL(oDtRow["STAGE_NAME"].ToString()) + "' and WF_TEAM_ID = " + oDRslnoErrCheck[0]["WF_TEAM_ID"].ToString());

                                        if (oDRslnoErrCheck.Length != 0)
                                        {
                                            oDRRuleDetails["STAGE_NAME"] = oDRslnoErrCheck[0]["STAGE_NAME"];
                                            oDRAttibutedetails = oDsExcelData.Tables[1].NewRow();
                                            oDRAttibutedetails["RULE_ID"] = iSlNo;
                                            oDRAttibutedetails["ATTRIBUTE_ID"] = 2;
                                            oDRAttibutedetails["ATTRIBUTE_VALUE"] = oDRslnoErrCheck[0]["STAGE_NAME"];
                                            oDsExcelData.Tables[1].Rows.Add(oDRAttibutedetails);
                                        }
                                        else
                                        {
                                            oDRRuleDetails["IS_ERROR"] = oDRRuleDetails["IS_ERROR"] + MsgManager.GetMessage("M_9212");
                                            bsErrCheck = true;
                                        }
                                    }
                                }
                                else
                                {
                                    // An unknown team is an error, and its stage is then not
                                    // checked at all.
                                    oDRRuleDetails["IS_ERROR"] = oDRRuleDetails["IS_ERROR"] + MsgManager.GetMessage("M_9213");
                                    bsErrCheck = true;
                                }
                            }

                        }
                        else
                        {
                            #region without team work flow:

                            // Without a team, the stage name may match any team's stage in table
                            // 4, and the first match is used.
                            if (oDtRow.Table.Columns.Contains("STAGE_NAME") && oDtRow["STAGE_NAME"].ToString().Length > 0)
                            {
                                oDRslnoErrCheck = oDsExcelData.Tables[4].Select("STAGE_NAME= '" + oTools.CompileSQL(oDtRow["STAGE_NAME"].ToString()) + "' ");

                                if (oDRslnoErrCheck.Length != 0)
                                {
                                    oDRRuleDetails["STAGE_NAME"] = oDRslnoErrCheck[0]["STAGE_NAME"];
                                    oDRAttibutedetails = oDsExcelData.Tables[1].NewRow();
                                    oDRAttibutedetails["RULE_ID"] = iSlNo;
                                    oDRAttibutedetails["ATTRIBUTE_ID"] = 2;
                                    oDRAttibutedetails["ATTRIBUTE_VALUE"] = oDRslnoErrCheck[0]["STAGE_NAME"];
                                    oDsExcelData.Tables[1].Rows.Add(oDRAttibutedetails);
                                }
                                else
                                {
                                    oDRRuleDetails["IS_ERROR"] = oDRRuleDetails["IS_ERROR"] + MsgManager.GetMessage("M_9212");
                                    bsErrCheck = true;
                                }
                            }
                            #endregion
                        }

                        //Workflow stage mode:
                        if (oDtRow.Table.Columns.Contains("STAGE_NAME") && oDtRow["STAGE_NAME"].ToString().Length > 0)
                        {

                            // Stage mode and routing flag are only set when a stage is given;
                            // otherwise both stay DBNull. Only the exact text "Exit" or "1" gives
                            // mode 1, and anything else, including other casing, gives 0.
                            // Attribute 7 is always recorded once a stage is present.
                            if (oDtRow["WF_STAGE_MODE"].ToString().Length > 0 && (oDtRow["WF_STAGE_MODE"].ToString().Trim().Equals("Exit") || oDtRow["WF_STAGE_MODE"].ToString().Trim().Equals("1")))
                            {
                                oDRRuleDetails["WF_STAGE_MODE"] = 1;
                            }
                            else
                                oDRRuleDetails["WF_STAGE_MODE"] = 0;


                            oDRAttibutedetails = oDsExcelData.Tables[1].NewRow();
                            oDRAttibutedetails["RULE_ID"] = iSlNo;
                            oDRAttibutedetails["ATTRIBUTE_ID"] = 7;
                            oDRAttibutedetails["ATTRIBUTE_VALUE"] = oDRRuleDetails["WF_STAGE_MODE"];
                            oDsExcelData.Tables[1].Rows.Add(oDRAttibutedetails);


                            //Evaluate rule only during workflow SEND operation (Yes/No)

                            if (oDtRow["APPLY_ONLY_WHILE_ROUTING"].ToString().Length > 0 && (oDtRow["APPLY_ONLY_WHILE_ROUTING"].ToString().Trim().Equals("Yes") || oDtRow["APPLY_ONLY_WHILE_ROUTING"].ToString().Trim().Equals("1")))
                            {
                                oDRRuleDetails["APPLY_ONLY_WHILE_ROUTING"] = 1;
                            }
                            else
                            {
                                oDRRuleDetails["APPLY_ONLY_WHILE_ROUTING"] = 0;
                            }
                        }

                        #endregion
                        #region  Validating Attributes
                        //Life Cycle Status/Issue Purpose:
                        if (oDtRow.Table.Columns.Contains("STATUS_CODE") && oDtRow["STATUS_CODE"].ToString().Length > 0)
                        {
                            oDRslnoErrCheck = null;
                            sAttrDropDownValue = string.Empty;
                            // Carried-over attribute 3 rows for this RULE_ID win. Their values are
                            // joined for display and no new rows are added, so the cell text is
                            // not looked up again on a rerun.
                            oDRslnoErrCheck = oDsExcelData.Tables[1].Select(" ATTRIBUTE_ID=3  AND RULE_ID=" + iSlNo);
                            if (oDRslnoErrCheck.Length == 0) //if not avl in existing data:
                            {
                                // The destination order's own codes are tried first. A code found
                                // only in the global master (table 12) is accepted with warning
                                // M_9214.
                                oDRslnoErrCheck = oDsExcelData.Tables[5].Select("ATTRIBUTE_VALUE= '" + oTools.CompileSQL(oDtRow["STATUS_CODE"].ToString()) + "' ");
                                if (oDRslnoErrCheck == null || oDRslnoErrCheck.Length == 0)
                                {
                                    oDRslnoErrCheck = oDsExcelData.Tables[12].Select("ATTRIBUTE_VALUE= '" + oTools.CompileSQL(oDtRow["STATUS_CODE"].ToString()) + "' ");
                                    if (oDRslnoErrCheck != null && oDRslnoErrCheck.Length != 0)
                                    {
                                        oDRRuleDetails["IS_WARNING"] = oDRRuleDetails["IS_WARNING"] + MsgManager.GetMessage("M_9214");
                                    }
                                }
                                if (oDRslnoErrCheck != null && oDRslnoErrCheck.Length != 0)
                                {
                                    // Every matching code row becomes an attribute 3 row, and the
                                    // display value joins them with ", ". For example, two matches
                                    // X and Y show as "X, Y".
                                    for (int index = 0; index < oDRslnoErrCheck.Length; index++)
                                    {
                                        oDRAttibutedetails = oDsExcelData.Tables[1].NewRow();
                                        oDRAttibutedetails["RULE_ID"] = iSlNo;
                                        oDRAttibutedetails["ATTRIBUTE_ID"] = 3;
                                        oDRAttibutedetails["ATTRIBUTE_VALUE"] = oDRslnoErrCheck[index]["ATTRIBUTE_VALUE"];
                                        oDsExcelData.Tables[1].Rows.Add(oDRAttibutedetails);
                                        if (sAttrDropDownValue.Length > 0)
                                            sAttrDropDownValue = sAttrDropDownValue + ", ";
                                        sAttrDropDownValue = sAttrDropDownValue + oDRslnoErrCheck[index]["ATTRIBUTE_VALUE"];
                                    }
                                    oDRRuleDetails["STATUS_CODE"] = sAttrDropDownValue;
                                }
                                else
                                {
                                    // An unknown code gets both the literal error text and warning
                                    // M_9215, and the raw cell value is kept so the grid shows
                                    // what was entered.
                                    oDRRuleDetails["IS_ERROR"] = oDRRuleDetails["IS_ERROR"] + "Invalid Life Cycle Status/Issue Purpose. ";
                                    oDRRuleDetails["STATUS_CODE"] = oDtRow["STATUS_CODE"];
                                    oDRRuleDetails["IS_WARNING"] = oDRRuleDetails["IS_WARNING"] + MsgManager.GetMessage("M_9215");
                                    bsErrCheck = true;
                                }
                            }
                            else
                            {
                                // Reuses the carried-over rows for display, joining several values
                                // with ", ".
                                sAttrDropDownValue = string.Empty;
                                for (int index = 0; index < oDRslnoErrCheck.Length; index++)
                                {
                                    if (sAttrDropDownValue.Length > 0)
                                        sAttrDropDownValue = sAttrDropDownValue + ", ";
                                    sAttrDropDownValue = sAttrDropDownValue + oDRslnoErrCheck[index]["ATTRIBUTE_VALUE"];
                                }
                                oDRRuleDetails["STATUS_CODE"] = sAttrDropDownValue;
                            }
                        }


                        //Approval status code:
                        if (oDtRow.Table.Columns.Contains("APP_STAT_CODE") && oDtRow["APP_STAT_CODE"].ToString().Length > 0)
                        {
                            sAttrDropDownValue = string.Empty;
                            oDRslnoErrCheck = null;

                            // Approval status follows the same pattern as life cycle status:
                            // carried-over attribute 4 rows first, then table 6 for the order,
                            // then the master in table 10 with warning M_9216.
                            oDRslnoErrCheck = oDsExcelData.Tables[1].Select(" ATTRIBUTE_ID=4  AND RULE_ID=" + iSlNo);
                            if (oDRslnoErrCheck.Length == 0) //if not avl in existing data:
                            {
                                oDRslnoErrCheck = oDsExcelData.Tables[6].Select("ATTRIBUTE_VALUE= '" + oTools.CompileSQL(oDtRow["APP_STAT_CODE"].ToString()) + "' ");
                                if (oDRslnoErrCheck == null || oDRslnoErrCheck.Length == 0)
                                {
                                    oDRslnoErrCheck = oDsExcelData.Tables[10].Select("ATTRIBUTE_VALUE= '" + oTools.CompileSQL(oDtRow["APP_STAT_CODE"].ToString()) + "' ");
                                    if (oDRslnoErrCheck != null && oDRslnoErrCheck.Length != 0)
                                    {
                                        oDRRuleDetails["IS_WARNING"] = oDRRuleDetails["IS_WARNING"] + MsgManager.GetMessage("M_9216");
                                    }
                                }
                                // Select always returns an array, never null, so checking Length
                                // alone is enough here.
                                if (oDRslnoErrCheck.Length != 0)
                                {
                                    for (int index = 0; index < oDRslnoErrCheck.Length; index++)
                                    {
                                        oDRAttibutedetails = oDsExcelData.Tables[1].NewRow();
                                        oDRAttibutedetails["RULE_ID"] = iSlNo;
                                        oDRAttibutedetails["ATTRIBUTE_ID"] = 4;
                                        oDRAttibutedetails["ATTRIBUTE_VALUE"] = oDRslnoErrCheck[index]["ATTRIBUTE_VALUE"];
                                        oDsExcelData.Tables[1].Rows.Add(oDRAttibutedetails);

                                        if (sAttrDropDownValue.Length > 0)
                                            sAttrDropDownValue = sAttrDropDownValue + ", ";
                                        sAttrDropDownValue = sAttrDropDownValue + oDRslnoErrCheck[index]["ATTRIBUTE_VALUE"];
                                    }

                                    oDRRuleDetails["APP_STAT_CODE"] = sAttrDropDownValue;
                                }
                                else
                                {
                                    // An unknown approval code gets only the literal error text;
                                    // unlike the other two status codes, no warning message is
                                    // added.
                                    oDRRuleDetails["IS_ERROR"] = oDRRuleDetails["IS_ERROR"] + "Invalid Approval Status Code. ";
                                    oDRRuleDetails["APP_STAT_CODE"] = oDtRow["APP_STAT_CODE"];
                                    bsErrCheck = true;
                                }
                            }
                            else
                            {
                                sAttrDropDownValue = string.Empty;
                                for (int index = 0; index < oDRslnoErrCheck.Length; index++)
                                {

                                    if (sAttrDropDownValue.Length > 0)
                                        sAttrDropDownValue = sAttrDropDownValue + ", ";
                                    sAttrDropDownValue = sAttrDropDownValue + oDRslnoErrCheck[index]["ATTRIBUTE_VALUE"];
                                }

                                oDRRuleDetails["APP_STAT_CODE"] = sAttrDropDownValue;
                            }

                        }

                        if (oDtRow.Table.Columns.Contains("INTR_STAT_CODE") && oDtRow["INTR_STAT_CODE"].ToString().Length > 0)
                        {
                            oDRslnoErrCheck = null;
                            sAttrDropDownValue = string.Empty;
                            // Internal status follows the same pattern with attribute 5: table 7
                            // for the order, then the master in table 11 with warning M_9218.
                            oDRslnoErrCheck = oDsExcelData.Tables[1].Select(" ATTRIBUTE_ID=5  AND RULE_ID=" + iSlNo);
                            if (oDRslnoErrCheck.Length == 0) //if not avl in existing data:
                            {
                                oDRslnoErrCheck = oDsExcelData.Tables[7].Select("ATTRIBUTE_VALUE= '" + oTools.CompileSQL(oDtRow["INTR_STAT_CODE"].ToString()) + "' ");
                                if (oDRslnoErrCheck == null || oDRslnoErrCheck.Length == 0)
                                {
                                    oDRslnoErrCheck = oDsExcelData.Tables[11].Select("ATTRIBUTE_VALUE= '" + oTools.CompileSQL(oDtRow["INTR_STAT_CODE"].ToString()) + "' ");
                                    if (oDRslnoErrCheck != null && oDRslnoErrCheck.Length != 0)
                                    {
                                        oDRRuleDetails["IS_WARNING"] = oDRRuleDetails["IS_WARNING"] + MsgManager.GetMessage("M_9218");
                                    }
                                }
                                if (oDRslnoErrCheck != null && oDRslnoErrCheck.Length != 0)
                                {
                                    for (int index = 0; index < oDRslnoErrCheck.Length; index++)
                                    {
                                        oDRAttibutedetails = oDsExcelData.Tables[1].NewRow();
                                        oDRAttibutedetails["RULE_ID"] = iSlNo;
                                        oDRAttibutedetails["ATTRIBUTE_ID"] = 5;
                                        oDRAttibutedetails["ATTRIBUTE_VALUE"] = oDRslnoErrCheck[index]["ATTRIBUTE_VALUE"];
                                        oDsExcelData.Tables[1].Rows.Add(oDRAttibutedetails);
                                        if (sAttrDropDownValue.Length > 0)
                                            sAttrDropDownValue = sAttrDropDownValue + ", ";
                                        sAttrDropDownValue = sAttrDropDownValue + oDRslnoErrCheck[index]["ATTRIBUTE_VALUE"];
                                    }
                                    oDRRuleDetails["INTR_STAT_CODE"] = sAttrDropDownValue;
                                }
                                else
                                {
                                    // An unknown internal code gets the literal error text plus
                                    // warning M_9219, and keeps the raw entered value.
                                    oDRRuleDetails["IS_ERROR"] = oDRRuleDetails["IS_ERROR"] + "Invalid Internal Status Code. ";
                                    oDRRuleDetails["INTR_STAT_CODE"] = oDtRow["INTR_STAT_CODE"];
                                    oDRRuleDetails["IS_WARNING"] = oDRRuleDetails["IS_WARNING"] + MsgManager.GetMessage("M_9219");
                                    bsErrCheck = true;
                                }
                            }
                            else
                            {
                                sAttrDropDownValue = string.Empty;
                                for (int index = 0; index < oDRslnoErrCheck.Length; index++)
                                {
                                    if (sAttrDropDownValue.Length > 0)
                                        sAttrDropDownValue = sAttrDropDownValue + ", ";
                                    sAttrDropDownValue = sAttrDropDownValue + oDRslnoErrCheck[index]["ATTRIBUTE_VALUE"];
                                }
                                oDRRuleDetails["INTR_STAT_CODE"] = sAttrDropDownValue;
                            }
                        }


                        //Revision Number:
                        if (oDtRow.Table.Columns.Contains("USER_REV_NO_VALUE") && oDtRow["USER_REV_NO_VALUE"].ToString().Length > 0)
                        {
                            // The revision number is not validated; the cell value is copied as-is
                            // to the rule row and to attribute 6.
                            oDRRuleDetails["USER_REV_NO_VALUE"] = oDtRow["USER_REV_NO_VALUE"];
                            oDRAttibutedetails = oDsExcelData.Tables[1].NewRow();
                            oDRAttibutedetails["RULE_ID"] = iSlNo;
                            oDRAttibutedetails["ATTRIBUTE_ID"] = 6;
                            oDRAttibutedetails["ATTRIBUTE_VALUE"] = oDtRow["USER_REV_NO_VALUE"];
                            oDsExcelData.Tables[1].Rows.Add(oDRAttibutedetails);
                        }

                        //Document Genealogy:
                        if (oDtRow.Table.Columns.Contains("GENEALOGY_STRING") && oDtRow["GENEALOGY_STRING"].ToString().Length > 0)
                        {
                            // A genealogy requires an attachment mode. If the mode is missing, an
                            // error is recorded but the genealogy is still resolved below. This
                            // line reads DOCUMENT_ATTACHED without a Contains check, unlike the
                            // attachment mode block further down.
                            if (oDtRow["DOCUMENT_ATTACHED"].ToString().Length == 0)
                            {
                                oDRRuleDetails["IS_ERROR"] = oDRRuleDetails["IS_ERROR"] + "Failed to provide Document Attachment Mode. ";
                                bsErrCheck = true;
                            }

                            oDRslnoErrCheck = null;
                            sAttrDropDownValue = string.Empty;
                            sAttrDropDownValueCommaSep = string.Empty;
                            // Carried-over attribute 9 rows for this RULE_ID win here as well;
                            // their LEVEL_DESCRIPTION values become the display text.
                            oDRslnoErrCheck = oDsExcelData.Tables[1].Select(" ATTRIBUTE_ID=9  AND RULE_ID=" + iSlNo);
                            if (oDRslnoErrCheck.Length == 0) //if not avl in existing data:
                            {
                                // The entry may match the stored genealogy string or either of its
                                // left-to-right and right-to-left forms. Each matching node
                                // becomes an attribute 9 row holding its GENO_KEY, and its level
                                // description is kept for display.
                                oDRslnoErrCheck = oDsExcelData.Tables[8].Select("GENEALOGY_STRING= '" + oTools.CompileSQL(oDtRow["GENEALOGY_STRING"].ToString()) + "' OR GEN_STR_LEFT_TO_RIGHT= '" + oTools.CompileSQL(oDtRow["GENEALOGY_STRING"].ToString()) + "' OR  GEN_STR_RIGHT_TO_LEFT  ='" + oTools.CompileSQL(oDtRow["GENEALOGY_STRING"].ToString()) + "' ");
                                if (oDRslnoErrCheck.Length != 0)
                                {
                                    for (int index = 0; index < oDRslnoErrCheck.Length; index++)
                                    {
                                        oDRAttibutedetails = oDsExcelData.Tables[1].NewRow();
                                        oDRAttibutedetails["RULE_ID"] = iSlNo;
                                        oDRAttibutedetails["ATTRIBUTE_ID"] = 9;
                                        oDRAttibutedetails["ATTRIBUTE_VALUE"] = oDRslnoErrCheck[index]["GENO_KEY"];
                                        oDRAttibutedetails["LEVEL_DESCRIPTION"] = oDRslnoErrCheck[index]["LEVEL_DESCRIPTION"];

                                        oDsExcelData.Tables[1].Rows.Add(oDRAttibutedetails);

                                        if (sAttrDropDownValue.Length > 0)
                                            sAttrDropDownValue = sAttrDropDownValue + ", ";
                                        sAttrDropDownValue = sAttrDropDownValue + oDRslnoErrCheck[index]["LEVEL_DESCRIPTION"];
                                    }
                                    oDRRuleDetails["GENEALOGY_STRING"] = sAttrDropDownValue;
                                }
                                else
                                {
                                    // An unmatched genealogy is an error, and the raw text is kept
                                    // in the grid.
                                    oDRRuleDetails["IS_ERROR"] = oDRRuleDetails["IS_ERROR"] + "Invalid Document Genealogy. ";
                                    oDRRuleDetails["GENEALOGY_STRING"] = oDtRow["GENEALOGY_STRING"];
                                    bsErrCheck = true;
                                }
                            }
                            else
                            {
                                sAttrDropDownValue = string.Empty;
                                sAttrDropDownValueCommaSep = string.Empty;
                                for (int index = 0; index < oDRslnoErrCheck.Length; index++)
                                {
                                    if (sAttrDropDownValue.Length > 0)
                                        sAttrDropDownValue = sAttrDropDownValue + ", ";
                                    sAttrDropDownValue = sAttrDropDownValue + oDRslnoErrCheck[index]["LEVEL_DESCRIPTION"];
                                }
                                oDRRuleDetails["GENEALOGY_STRING"] = sAttrDropDownValue;
                            }
                        }

                        //Document Attachment Mode:
                        oDRRuleDetails["DOCUMENT_ATTACHED"] = DBNull.Value;
                        // The mode is cleared first, so only a recognised value survives. Text
                        // labels are trimmed before comparison, but the digits "1" to "6" must
                        // match exactly. An unrecognised value leaves DBNull, which is still
                        // written as the attribute 8 value.
                        if (oDtRow.Table.Columns.Contains("DOCUMENT_ATTACHED") && oDtRow["DOCUMENT_ATTACHED"].ToString().Length > 0)
                        {
                            if (oDtRow["DOCUMENT_ATTACHED"].ToString().Trim().Equals("Link Document") || oDtRow["DOCUMENT_ATTACHED"].ToString() == "1")
                                oDRRuleDetails["DOCUMENT_ATTACHED"] = 1;
                            else if (oDtRow["DOCUMENT_ATTACHED"].ToString().Trim().Equals("Refer Document") || oDtRow["DOCUMENT_ATTACHED"].ToString() == "2")
                                oDRRuleDetails["DOCUMENT_ATTACHED"] = 2;
                            else if (oDtRow["DOCUMENT_ATTACHED"].ToString().Trim().Equals("Link/Refer Document") || oDtRow["DOCUMENT_ATTACHED"].ToString() == "3")
                                oDRRuleDetails["DOCUMENT_ATTACHED"] = 3;
                            else if (oDtRow["DOCUMENT_ATTACHED"].ToString().Trim().Equals("Link Document with Physical File") || oDtRow["DOCUMENT_ATTACHED"].ToString() == "4")
                                oDRRuleDetails["DOCUMENT_ATTACHED"] = 4;
                            else if (oDtRow["DOCUMENT_ATTACHED"].ToString().Trim().Equals("Refer Document with Physical File") || oDtRow["DOCUMENT_ATTACHED"].ToString() == "5")
                                oDRRuleDetails["DOCUMENT_ATTACHED"] = 5;
                            else if (oDtRow["DOCUMENT_ATTACHED"].ToString().Trim().Equals("Link/Refer Document with Physical File") || oDtRow["DOCUMENT_ATTACHED"].ToString() == "6")
                                oDRRuleDetails["DOCUMENT_ATTACHED"] = 6;

                            oDRAttibutedetails = oDsExcelData.Tables[1].NewRow();
                            oDRAttibutedetails["RULE_ID"] = iSlNo;
                            oDRAttibutedetails["ATTRIBUTE_ID"] = 8;
                            oDRAttibutedetails["ATTRIBUTE_VALUE"] = oDRRuleDetails["DOCUMENT_ATTACHED"];
                            oDsExcelData.Tables[1].Rows.Add(oDRAttibutedetails);
                        }

                        //Deciding Globalization for the Attachment parameters:
                        if (oDtCommon.Columns.Contains("ATTACHMENT_TYPE") && oDtCommon.Columns.Contains("ATTACHED_TO"))
                        {
                            // Both attachment columns must exist before either one is read. The
                            // switch compares the untrimmed cell text exactly, so " Markups" or
                            // "markups" falls to default. An unmatched value leaves
                            // ATTACHMENT_TYPE unset on the rule row, while attribute 10 is still
                            // recorded with iData 0.
                            if (oDtRow["ATTACHMENT_TYPE"] != DBNull.Value)
                            {
                                int iData = 0;
                                sLookUp = oDtRow["ATTACHMENT_TYPE"].ToString();
                                if (sLookUp.Trim().Length > 0)
                                {
                                    switch (sLookUp)
                                    {
                                        case "Specter":
                                        case "1":
                                            oDRRuleDetails["ATTACHMENT_TYPE"] = 1;
                                            // The WFileInUse member, cast to int, is the value
                                            // stored in the attribute row; the rule row keeps the
                                            // 1 to 7 position instead.
                                            iData = (int)WFileInUse.RULE_ATTACH_SPECTRE;
                                            break;
                                        case "Related Files":
                                        case "2":

                                            oDRRuleDetails["ATTACHMENT_TYPE"] = 2;
                                            iData = (int)WFileInUse.RULE_ATTACH_RELATED_FILES;
                                            break;
                                        case "Comments":
                                        case "3":

                                            oDRRuleDetails["ATTACHMENT_TYPE"] = 3;
                                            iData = (int)WFileInUse.RULE_ATTACH_COMMENTS;
                                            break;
                                        case "Client Comments":
                                        case "4":

                                            oDRRuleDetails["ATTACHMENT_TYPE"] = 4;
                                            iData = (int)WFileInUse.RULE_ATTACH_CLIENT_COMMENTS;
                                            break;
                                        case "Markups":
                                        case "5":

                                            oDRRuleDetails["ATTACHMENT_TYPE"] = 5;
                                            iData = (int)WFileInUse.RULE_ATTACH_MARKUP;
                                            break;

                                        case "Squad Check Comments":
                                        case "6":

                                            oDRRuleDetails["ATTACHMENT_TYPE"] = 6;
                                            iData = (int)WFileInUse.RULE_ATTACH_SQUAD_CHECK_COMMENTS;
                                            break;
                                        case "Referenced Documents":
                                        case "7":

                                            oDRRuleDetails["ATTACHMENT_TYPE"] = 7;
                                            iData = (int)WFileInUse.RULE_ATTACH_REF_DOC;
                                            break;
                                        default:
                                            break;
                                    }
                                    oDRAttibutedetails = oDsExcelData.Tables[1].NewRow();
                                    oDRAttibutedetails["RULE_ID"] = iSlNo;
                                    oDRAttibutedetails["ATTRIBUTE_ID"] = 10;
                                    oDRAttibutedetails["ATTRIBUTE_VALUE"] = iData;
                                    oDsExcelData.Tables[1].Rows.Add(oDRAttibutedetails);


                                }
                            }

                            // Host document type is handled the same way. "Link", "Refer" and
                            // "Link/Refer", or the digits 1 to 3, map to WFileInUse members stored
                            // as attribute 11. Any other text stores 0.
                            if (oDtRow["ATTACHED_TO"] != DBNull.Value)
                            {

                                int iData = 0;

                                sLookUp = oDtRow["ATTACHED_TO"].ToString();
                                if (sLookUp.Trim().Length > 0)
                                {
                                    switch (sLookUp)
                                    {
                                        case "Link":
                                        case "1":

                                            oDRRuleDetails["ATTACHED_TO"] = 1;
                                            iData = (int)WFileInUse.RULE_ATTACH_LINK;
                                            break;
                                        case "Refer":
                                        case "2":

                                            oDRRuleDetails["ATTACHED_TO"] = 2;
                                            iData = (int)WFileInUse.RULE_ATTACH_REFER;
                                            break;
                                        case "Link/Refer":
                                        case "3":

                                            oDRRuleDetails["ATTACHED_TO"] = 3;
                                            iData = (int)WFileInUse.RULE_ATTACH_LINK_AND_REFER;
                                            break;

                                        default:
                                            break;
                                    }
                                    oDRAttibutedetails = oDsExcelData.Tables[1].NewRow();
                                    oDRAttibutedetails["RULE_ID"] = iSlNo;
                                    oDRAttibutedetails["ATTRIBUTE_ID"] = 11;
                                    oDRAttibutedetails["ATTRIBUTE_VALUE"] = iData;
                                    oDsExcelData.Tables[1].Rows.Add(oDRAttibutedetails);
                                }

                            }

                            // An attachment type and a host document type must be given together.
                            // Exactly one of the two being filled is an error; both blank is
                            // accepted.
                            if (oDtRow["ATTACHMENT_TYPE"].ToString().Trim().Length > 0 && oDtRow["ATTACHED_TO"].ToString().Trim().Length == 0)
                            {
                                oDRRuleDetails["IS_ERROR"] = oDRRuleDetails["IS_ERROR"] + " " + MsgManager.GetMessage("M_9250");
                                bsErrCheck = true;
                            }
                            else if (oDtRow["ATTACHMENT_TYPE"].ToString().Trim().Length == 0 && oDtRow["ATTACHED_TO"].ToString().Trim().Length > 0)
                            {
                                oDRRuleDetails["IS_ERROR"] = oDRRuleDetails["IS_ERROR"] + MsgManager.GetMessage("M_9251");
                                bsErrCheck = true;
                            }
                        }

                        #region Additional Attributes

                        // Custom properties are matched by column name. Any input column still
                        // carrying a name that equals a CHAR_NAME in ds is treated as a property
                        // value, while the renamed standard columns normally find no match. The
                        // LOV list is fetched again for every input row.
                        if (!bclearWrongDate)
                        {
                            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                            {
                                int currInt = -1;
                                DateTime currDateTime;
                                DataRow[] dr = null;
                                DataSet dslov = new DataSet();
                                iret = GettingLOVid(ref dslov);

                                foreach (DataColumn dc in oDtRow.Table.Columns)
                                {
                                    if (oDtRow[dc.ColumnName].ToString().Length > 0)
                                    {
                                        dr = ds.Tables[0].Select("CHAR_NAME = '" + oTools.CompileSQL(dc.ColumnName.ToString()) + "'");

                                        if (dr != null && dr.Length != 0)
                                        {
                                            DataRow drnew = oDsCustom.Tables[0].NewRow();
                                            drnew["RULE_ID"] = iSlNo;
                                            drnew["CLASS_ID"] = dr[0]["CLASS_ID"];
                                            drnew["CHAR_ID"] = dr[0]["CHAR_ID"];

                                            if (dslov != null && dslov.Tables.Count > 0 && dslov.Tables[0].Rows.Count > 0)
                                            {
                                                // The cell text is matched against LOV_DISPLAY for
                                                // the same property and class. A match stores its
                                                // LOV_ID, and a multiple-LOV entry sets
                                                // CONSIDER_ALL_LOV to 0; otherwise that column stays
                                                // empty.
                                                DataRow[] drlov = dslov.Tables[0].Select("CHAR_ID=" + dr[0]["CHAR_ID"] + " AND CLASS_ID=" + dr[0]["CLASS_ID"] +
                                                    "  AND LOV_DISPLAY ='" + oTools.CompileSQL(oDtRow[dc.ColumnName].ToString()) + "'");
                                                if (drlov != null && drlov.Length != 0)
                                                {
                                                    drnew["LOV_ID"] = drlov[0]["LOV_ID"].ToString();
                                                    if (drlov[0]["MULTIPLE_LOV"].ToString() == "1")
                                                        drnew["CONSIDER_ALL_LOV"] = 0;
                                                }
                                                else
                                                {
                                                    // A missing LOV is only an error for properties with
                                                    // LOV_TYPE "1"; other types accept free text.
                                                    if (dr[0]["LOV_TYPE"].ToString() == "1")
                                                    {
                                                        oDRRuleDetails["IS_ERROR"] = oDRRuleDetails["IS_ERROR"] + "Invalid LOV selected. ";
                                                        bsErrCheck = true;
                                                    }
                                                }
                                            }

                                            // DATA_TYPE "3" values must parse as dates, and
                                            // DATA_TYPE "0" with LOV_TYPE "0" values must parse as
                                            // integers. On failure LOV_VALUE stays empty and an
                                            // error is recorded. All other combinations store the
                                            // text unchecked.
                                            if (dr[0]["DATA_TYPE"].ToString() == "3")
                                            {
                                                currDateTime = new DateTime();
                                                if (DateTime.TryParse(oDtRow[dc.ColumnName].ToString(), out currDateTime))
                                                {
                                                    drnew["LOV_VALUE"] = oDtRow[dc.ColumnName].ToString();
                                                }
                                                else
                                                {
                                                    oDRRuleDetails["IS_ERROR"] = oDRRuleDetails["IS_ERROR"] + "Invalid Date selected. ";
                                                    bsErrCheck = true;
                                                }

                                            }
                                            else if (dr[0]["DATA_TYPE"].ToString() == "0" && dr[0]["LOV_TYPE"].ToString() == "0")
                                            {
                                                if (int.TryParse(oDtRow[dc.ColumnName].ToString(), out currInt))
                                                {
                                                    drnew["LOV_VALUE"] = oDtRow[dc.ColumnName].ToString();
                                                }
                                                else
                                                {
                                                    oDRRuleDetails["IS_ERROR"] = oDRRuleDetails["IS_ERROR"] + "Data type of custom property '" +
                                                        dc.ColumnName + "' is invalid. ";
                                                    bsErrCheck = true;
                                                }
                                            }
                                            else
                                            {
                                                drnew["LOV_VALUE"] = oDtRow[dc.ColumnName].ToString();
                                            }
                                            drnew["OBJECT"] = dr[0]["OBJECT"];
                                            drnew["LOV_TYPE"] = dr[0]["LOV_TYPE"];


                                            // The custom row is added even when one of its checks
                                            // failed, and it is committed right away. It is keyed
                                            // by the same RULE_ID as the rule row.
                                            oDsCustom.Tables[0].Rows.Add(drnew);
                                            oDsCustom.AcceptChanges();
                                        }
                                    }
                                }

                            }
                        }
                        #endregion
                        // GenerateRuleText receives the rule row by ref and a copy of table 1,
                        // which already holds this rule's attribute rows. Anything it changes in
                        // the copy does not reach oDsExcelData.
                        GenerateRuleText(ref oDRRuleDetails, oDsExcelData.Tables[1].Copy());
                        // Adding the row only now makes it visible to the duplicate-name and
                        // rule-set lookups of later input rows.
                        oDsExcelData.Tables[0].Rows.Add(oDRRuleDetails);

                        // Advancing iSlNo gives the next row a new RULE_ID, including rows that
                        // had errors.
                        iSlNo++;
                    }
                    // Committing both tables marks every generated row as unchanged.
                    oDsExcelData.Tables[0].AcceptChanges();

                    oDsExcelData.Tables[1].AcceptChanges();
                    #endregion

                    if (oDsExcelData.Tables[0].Rows.Count > 0)
                    {
                        // The grid shows rule rows only. The error column is placed first, the
                        // detail panel is expanded, and the form is resized whenever any row
                        // failed.
                        grdRuleOfCredit.DataSource = oDsExcelData.Tables[0];

                        if (bsErrCheck)
                        {
                            gcError.VisibleIndex = 0;
                            gcError.Visible = true;

                            splitContainer1.Panel2Collapsed = false;
                            btnDetails.Text = MsgManager.GetCaptions("M_8311");
                            this.ClientSize = new Size(900, 542);

                        }
                        // Warnings sit right after the error column when both are shown, or first
                        // when there are no errors. Groups are expanded so flagged rows are
                        // visible.
                        if (bsAttrErr)
                        {
                            gcWarning.Visible = true;
                            if (bsErrCheck)
                                gcWarning.VisibleIndex = 1;
                            else
                                gcWarning.VisibleIndex = 0;
                            splitContainer1.Panel2Collapsed = false;
                            this.ClientSize = new Size(900, 542);
                            gvRuleSet.ExpandAllGroups();
                        }

                    }
                    else
                        grdRuleOfCredit.DataSource = null;
                }
                else
                    return -1;
                // Warnings do not affect this value; only rows with errors turn a successful run
                // into 0.
                if (bsErrCheck)
                    return 0;
                else
                    return 1;
            }
            catch (Exception objEx)
            {
                // The exception message is shown to the user and logged. A failure while logging
                // is swallowed, so the method still returns -1 instead of throwing.
                MessageBox.Show(objEx.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(objEx.ToString(), objEx.Message, "", this.Name,
                             "ImportPlanningTemplate");
                }
                catch
                { }
                return -1;
            }
            finally
            {
                // Runs on every path, including the early -1 returns and the catch.
                Cursor.Current = Cursors.Default;
            }
        }

        #endregion
    }
}
