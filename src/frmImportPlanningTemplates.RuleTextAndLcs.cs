/*
 * Builds the rule filter text for imported planning-template rules and supports the import form's
 * grid editing. GenerateRuleText, and the older GenerateRuleText_old that also builds a display
 * string, read one rule row plus attribute rows keyed by ATTRIBUTE_ID and RULE_ID. They assemble
 * an AND-joined predicate over workflow team, stage, status codes, genealogy, revision, attachment
 * and link columns, and write it back into the row. The lifecycle-status grid button calls
 * SelectLCS_ASC, which lets a search dialog edit a copy of the rule's attribute rows in
 * oDsExcelData.Tables[1] and then swaps them back in; the row's STATUS_CODE is set afterwards.
 * Other members read project LOV values, list OLE DB worksheet names, reset the import state and
 * close the form.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;

using Shared;
using Search;
using Utilities;
using WSecurity;

namespace WorkOrder
{
    public partial class frmImportPlanningTemplates : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Fills oDsCustLOVList with the custom LOV rows linked to the destination project through
        /// CUSTOM_PROJECT_LOV. Each row carries MULTIPLE_LOV from the class/characteristic master.
        /// It returns 1 on success and otherwise throws with the error text from GetData, so
        /// callers never see the initial -1.
        /// </summary>
        private int GettingLOVid(ref DataSet oDsCustLOVList)
        {
            int iRet = -1;
            string[] sSQLArray = new string[1];

            // The LEFT JOIN keeps LOV rows that have no matching class/characteristic entry;
            // MULTIPLE_LOV is then null. The INNER JOIN drops every LOV that is not linked to
            // iDestProjectId, so that field must be set before this call.
            sSQLArray[0] = "*,SELECT CLV.LOV_ID,CLV.CLASS_ID,CLV.LOV_VALUE,CLV.CHAR_ID,CLV.LOV_DESCRIPTION,CLV.LOV_DISPLAY,CCM.MULTIPLE_LOV FROM CUSTOM_LOV_MSTR CLV " +
                " LEFT JOIN  CUSTOM_CLASS_CHAR_MSTR CCM ON CLV.CLASS_ID=CCM.CLASS_ID " +
                " AND CLV.CHAR_ID  = CCM.CHAR_ID  " +
                "  INNER JOIN CUSTOM_PROJECT_LOV CP ON CP.LOV_ID=CLV.LOV_ID AND CP.ORDER_ID = " + iDestProjectId;

            // GetData receives the one-statement array and fills the dataset by reference; any
            // result other than 1 counts as failure, and sErr holds the message used below.
            iRet = oTools.GetData(oTools.Native, sSQLArray, ref oDsCustLOVList, ref sErr);
            if (iRet != 1)
            {
                throw (new Exception(sErr));
            }
            
            return 1;
        }

        /// <summary>
        /// Turns a numeric id into canonical integer text for the rule string, or the word NULL.
        /// For example, " 007 " gives "7", "+5" gives "5", and "12a", "" or null give "NULL". Rule
        /// clauses such as "WF_TEAM_ID = ..." therefore always get either digits or NULL.
        /// </summary>
        private static string ToNumericLiteral(string sValue)
        {
            long lValue;
            // Trim lets padded cell values parse. The invariant culture and NumberStyles.Integer
            // accept only an optional sign and digits, so thousands separators or decimals fall
            // through to NULL.
            if (sValue != null && long.TryParse(sValue.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out lValue))
                return lValue.ToString(CultureInfo.InvariantCulture);
            return "NULL";
        }

        /// <summary>
        /// Builds two parallel strings for one rule: sUIRuleText uses readable captions and goes to
        /// RULE_TEXT, and sRuleText uses column predicates and goes to RULE_TEXT_INTERNAL. Clauses
        /// are appended in a fixed order and joined with " AND ". Both columns are written only at
        /// the end, so any exception, such as a missing column or a bad Select filter, is swallowed
        /// and leaves both columns unchanged.
        /// </summary>
        private void GenerateRuleText_old(ref DataRow oDr, DataTable oDtAttributes)
        {
            DataRow[] dr = null;
            string sInternalText = string.Empty;
            string sTemp = string.Empty;
            int iStageMode = 0;
            int iWFStageMode = 0;

            string sUIRuleText = string.Empty;
            string sRuleText = string.Empty;

            int iAttachedDocType = 0;
            int iAttachedRefDocType = 0;
            string sRefDocTypeCaption = string.Empty;

            try
            {
                // A null row returns before any column is read, leaving nothing written.
                if (oDr == null) return;
                sUIRuleText = string.Empty;
                sRuleText = string.Empty;

                // The team clause runs when the team name is non-blank, but the internal predicate
                // uses the id column. A name such as "Design" with id "12" gives "Workflow Team =
                // 'Design'" and "WF_TEAM_ID = 12".
                if (oDr["WF_TEAM_NAME"].ToString().Trim().Length > 0)
                {
                    sUIRuleText += "Workflow Team = '" + oTools.CompileSQL(oDr["WF_TEAM_NAME"].ToString()) + "'";
                    sRuleText += "WF_TEAM_ID = " + ToNumericLiteral(oDr["WF_TEAM_ID"].ToString()) + "";
                }
                
                // The separator check looks only at the UI string. Both strings receive clauses
                // together, so they stay aligned.
                if (oDr["STAGE_NAME"].ToString().Trim().Length > 0)
                {
                    if (sUIRuleText.Trim().Length > 0)
                    {
                        sUIRuleText = sUIRuleText + " AND ";
                        sRuleText = sRuleText + " AND ";
                    }

                    sUIRuleText = sUIRuleText + "Workflow Stage = '" + oTools.CompileSQL(oDr["STAGE_NAME"].ToString()) + "'";
                    sRuleText = sRuleText + "STAGE_NAME = '" + oTools.CompileSQL(oDr["STAGE_NAME"].ToString()) + "'";
             
                    // iStageMode comes from the STAGE_NAME value converted by oTools.ConvertToInt,
                    // and iWFStageMode from WF_STAGE_MODE. The pair selects the internal
                    // stage-mode predicate below.
                    iStageMode = 0;
                    iWFStageMode = 0;
                    iStageMode =oTools.ConvertToInt(oDr["STAGE_NAME"].ToString().Trim());
                    iWFStageMode =oTools.ConvertToInt(oDr["WF_STAGE_MODE"].ToString().Trim());
                    // The UI text always gets a stage-mode part: 'Exit' when WF_STAGE_MODE
                    // converts to 1, and 'Entry' for any other value, including empty.
                    if (oTools.ConvertToInt(oDr["WF_STAGE_MODE"].ToString()) == 1)
                    {
                        sUIRuleText += " AND Stage Mode = 'Exit'";
                    }
                    else
                    {
                        sUIRuleText += " AND Stage Mode = 'Entry'";
                    }

                    // Traced cases: (0,1) matches exit mode excluding STAGE_STATUS 4; (0,0)
                    // matches either mode; iStageMode 1 matches the exact stored mode. Any other
                    // combination adds no mode predicate to the internal text, even though the UI
                    // text still shows Entry or Exit.
                    if (iStageMode == 0 && iWFStageMode == 1)
                    {
                        sRuleText = sRuleText + " AND (WF_STAGE_MODE = 1 and STAGE_STATUS <> 4 )";
                    }
                    else if (iStageMode == 0 && iWFStageMode == 0)
                    {
                        sRuleText = sRuleText + " AND (WF_STAGE_MODE = 0 OR WF_STAGE_MODE = 1) ";
                    }
                    else if (iStageMode == 1)
                    {
                        sRuleText = sRuleText + " AND WF_STAGE_MODE = "+ iWFStageMode;
                    }
                }

                // STATUS_CODE is tested without Trim, so a value of only spaces still opens this
                // block. The actual codes come from the ATTRIBUTE_ID 3 rows for this rule, not
                // from STATUS_CODE itself.
                if (oDr["STATUS_CODE"].ToString().Length > 0)
                {
                    if (sUIRuleText.Trim().Length > 0)
                    {
                        sUIRuleText += " AND ";
                        sRuleText += " AND ";
                    }
                    sTemp = string.Empty;
                    sInternalText = string.Empty;

                    if (oDtAttributes.Rows.Count > 0)
                    {
                        // RULE_ID is concatenated into the filter expression. An empty RULE_ID
                        // makes the expression incomplete, Select throws, and the outer catch
                        // discards the whole rule text.
                        dr = oDtAttributes.Select("ATTRIBUTE_ID=3 and RULE_ID="+oDr["RULE_ID"].ToString());
                        if (dr.Length > 0)
                        {
                            for (int i = 0; i < dr.Length; i++)
                            {
                                if (sTemp.Trim().Length > 0)
                                {
                                    sTemp += " OR ";
                                    sInternalText += " OR ";
                                }
                                // Each matching attribute row adds one OR term. Two rows with
                                // values A and B produce "(LCS_CODE ='A' OR LCS_CODE ='B')" in the
                                // internal text, for values CompileSQL returns unchanged, and the
                                // same pair under the lifecycle caption in the UI text.
                                sTemp += "Life Cycle Status/Issue Purpose ='" + oTools.CompileSQL(dr[i]["ATTRIBUTE_VALUE"].ToString()) + "'";
                                sInternalText += "LCS_CODE ='" + oTools.CompileSQL(dr[i]["ATTRIBUTE_VALUE"].ToString()) + "'";
                            }
                            if (sTemp.Trim().Length > 0)
                            {
                                sUIRuleText += " (" + sTemp + ") ";
                                sRuleText += " (" + sInternalText + ") ";
                            }
                        }
                    }
                }

                // Approval status codes come from the ATTRIBUTE_ID 4 rows of this rule and are
                // ORed inside one parenthesised group.
                if (oDr["APP_STAT_CODE"].ToString().Length > 0)
                {
                    if (sUIRuleText.Trim().Length > 0)
                    {
                        sUIRuleText += " AND ";
                        sRuleText += " AND ";
                    }
                    sTemp = string.Empty;
                    sInternalText = string.Empty;

                    if (oDtAttributes.Rows.Count > 0)
                    {
                        dr = oDtAttributes.Select("ATTRIBUTE_ID=4 and RULE_ID=" + oDr["RULE_ID"].ToString());
                        if (dr.Length > 0)
                        {
                            for (int i = 0; i < dr.Length; i++)
                            {
                                if (sTemp.Trim().Length > 0) sTemp += " OR ";
                                sTemp += "Approval Status Code ='" + oTools.CompileSQL(dr[i]["ATTRIBUTE_VALUE"].ToString()) + "'";
                                sInternalText += "APP_STAT_CODE ='" + oTools.CompileSQL(dr[i]["ATTRIBUTE_VALUE"].ToString()) + "'";
                            }
                            if (sTemp.Trim().Length > 0)
                            {
                                sUIRuleText += " (" + sTemp + ") ";
                                sRuleText += " (" + sInternalText + ") ";
                            }
                        }
                    }
                }

                // Internal status codes come from the ATTRIBUTE_ID 5 rows, grouped the same way as
                // the approval codes.
                if (oDr["INTR_STAT_CODE"].ToString().Length > 0)
                {
                    if (sUIRuleText.Trim().Length > 0)
                    {
                        sUIRuleText += " AND ";
                        sRuleText += " AND ";
                    }
                    sTemp = string.Empty;
                    sInternalText = string.Empty;
                    
                    if (oDtAttributes.Rows.Count > 0)
                    {
                        dr = oDtAttributes.Select("ATTRIBUTE_ID=5 and RULE_ID=" + oDr["RULE_ID"].ToString());
                        if (dr.Length > 0)
                        {
                            for (int i = 0; i < dr.Length; i++)
                            {
                                if (sTemp.Trim().Length > 0) sTemp += " OR ";
                                sTemp += "Internal Status Codee ='" + oTools.CompileSQL(dr[i]["ATTRIBUTE_VALUE"].ToString()) + "'";
                                sInternalText += "INTR_STAT_CODE ='" + oTools.CompileSQL(dr[i]["ATTRIBUTE_VALUE"].ToString()) + "'";
                            }
                            if (sTemp.Trim().Length > 0)
                            {
                                sUIRuleText += " (" + sTemp + ") ";
                                sRuleText += " (" + sInternalText + ") ";
                            }
                        }
                    }
                }

                // The genealogy clause needs a non-blank GENEALOGY_STRING and a non-empty
                // DOCUMENT_ATTACHED. The ATTRIBUTE_ID 9 rows supply LEVEL_DESCRIPTION for the UI
                // text and a numeric key for DOC_GENO_KEY.
                if (oDr["GENEALOGY_STRING"].ToString().Trim().Length > 0 && oDr["DOCUMENT_ATTACHED"].ToString().Length > 0)
                {
                    if (sUIRuleText.Trim().Length > 0)
                    {
                        sUIRuleText += " AND ";
                        sRuleText += " AND ";
                    }
                    sTemp = string.Empty;
                    sInternalText = string.Empty;
                    if (oDtAttributes.Rows.Count > 0)
                    {
                        dr = oDtAttributes.Select("ATTRIBUTE_ID=9 and RULE_ID=" + oDr["RULE_ID"].ToString());
                        if (dr.Length > 0)
                        {
                            for (int i = 0; i < dr.Length; i++)
                            {
                                if (sTemp.Trim().Length > 0)
                                {
                                    sTemp += " OR ";
                                    sInternalText += " OR ";
                                }
                                // The key goes through ToNumericLiteral, so a non-numeric
                                // ATTRIBUTE_VALUE yields "DOC_GENO_KEY =NULL" rather than quoted
                                // text.
                                sTemp += "Document Genealogy = '" + oTools.CompileSQL(dr[i]["LEVEL_DESCRIPTION"].ToString()) + "'";
                                sInternalText += "DOC_GENO_KEY =" + ToNumericLiteral(dr[i]["ATTRIBUTE_VALUE"].ToString()) + "";
                            }
                            if (sTemp.Trim().Length > 0)
                            {
                                sUIRuleText += " (" + sTemp + ") ";
                                sRuleText += " (" + sInternalText + ") ";
                            }
                        }
                    }
                }  

                // The user revision number is compared as a quoted string in both texts.
                if (oDr["USER_REV_NO_VALUE"].ToString().Trim().Length > 0)
                {
                    if (sUIRuleText.Trim().Length > 0)
                    {
                        sUIRuleText += " AND ";
                        sRuleText += " AND ";
                    }

                    sUIRuleText += "User Revision Number = '" + oTools.CompileSQL(oDr["USER_REV_NO_VALUE"].ToString()) + "'";
                    sRuleText += "USER_REV_NO_VALUE = '" + oTools.CompileSQL(oDr["USER_REV_NO_VALUE"].ToString()) + "'";
                }	


                // DOCUMENT_ATTACHED values 1–6 map to attachment-mode clauses: 1 link, 2 refer, 3
                // either, and 4–6 the same three with the physical-file condition added.
                if (oDr["DOCUMENT_ATTACHED"].ToString().Trim().Length > 0)
                {
                    if (sUIRuleText.Trim().Length > 0)
                    {
                        sUIRuleText += " AND ";
                        sRuleText += " AND ";
                    }

                    // The physical-file condition requires UPLOAD_STATUS 2. It also requires
                    // either no positive TEMPLATE_ID, or a positive TEMPLATE_ID with VERSION_NO
                    // above 0. The line breaks and indentation are stored verbatim in
                    // RULE_TEXT_INTERNAL.
                    string sTemplateCon=string.Format(" AND UPLOAD_STATUS =2  AND \r\n" +
                                            "                                        (\r\n" +
                                            "                                        ISNULL(TEMPLATE_ID,0)<1  OR (ISNULL(TEMPLATE_ID,0) >0 and VERSION_NO>0)\r\n" +
                                            "                                        )");
                    sTemp=string.Empty;
                    sInternalText=string.Empty;

                    // ConvertToInt is evaluated again in each branch. Only the first matching
                    // value produces text, and values outside 1–6 leave sTemp empty.
                    if (oTools.ConvertToInt(oDr["DOCUMENT_ATTACHED"].ToString().Trim()) == 1)
                    {
                        sTemp = " Document Attachment Mode = Link Document";
                        sInternalText = " DOCUMENT_ATTACHED = 1";
                    }
                    else if (oTools.ConvertToInt(oDr["DOCUMENT_ATTACHED"].ToString().Trim()) == 2)
                    {
                        sTemp = " Document Attachment Mode = Refer Document";
                        sInternalText = " DOCUMENT_ATTACHED = 2";
                    }
                    else if (oTools.ConvertToInt(oDr["DOCUMENT_ATTACHED"].ToString().Trim()) == 3)
                    {
                        sTemp = " (Document Attachment Mode = Link\\Refer Document)";
                        sInternalText = " ( DOCUMENT_ATTACHED = 1 OR DOCUMENT_ATTACHED = 2 )";
                    }

                    else if (oTools.ConvertToInt(oDr["DOCUMENT_ATTACHED"].ToString().Trim()) == 4)
                    {
                        sTemp = " Document Attachment Mode = Link Document with Physical File";
                        sInternalText = " DOCUMENT_ATTACHED = 1" + sTemplateCon;
                    }
                    else if (oTools.ConvertToInt(oDr["DOCUMENT_ATTACHED"].ToString().Trim()) == 5)
                    {
                        sTemp = " Document Attachment Mode = Refer Document with Physical File";
                        sInternalText = " DOCUMENT_ATTACHED = 2" + sTemplateCon;
                    }
                    else if (oTools.ConvertToInt(oDr["DOCUMENT_ATTACHED"].ToString().Trim()) == 6)
                    {
                        sTemp = " (Document Attachment Mode = Link\\Refer Document with Physical File)";
                        sInternalText = " ( DOCUMENT_ATTACHED = 1 OR DOCUMENT_ATTACHED = 2 )" + sTemplateCon;
                    }
                    
                    if (sTemp.Trim().Length > 0)
                    {
                        sUIRuleText += sTemp;
                        sRuleText += sInternalText;
                    }
                }

                // ATTACHMENT_TYPE 1–7 maps to a stored ASSOCIATION_TYPE code and a caption: 1→4,
                // 2→6, 3→1, 4→11, 5→0, 6→10, 7→12.
                if (oDr["ATTACHMENT_TYPE"].ToString().Trim().Length > 0 && oTools.ConvertToInt(oDr["ATTACHMENT_TYPE"].ToString().Trim()) > 0)
                {
                    iAttachedDocType = oTools.ConvertToInt(oDr["ATTACHMENT_TYPE"].ToString().Trim());

                    sTemp = string.Empty;
                    sInternalText = string.Empty;
                    sRefDocTypeCaption = string.Empty;
                    iAttachedRefDocType = 0;
                    if (iAttachedDocType > 0)
                    {
                        switch (iAttachedDocType)
                        {
                            case 1:
                                iAttachedRefDocType =4;
                                sRefDocTypeCaption = WMsg.MsgManager.GetCaptions("M_8240");
                                break;

                            case 2:
                                iAttachedRefDocType = 6;
                                sRefDocTypeCaption = WMsg.MsgManager.GetCaptions("M_8551");
                                break;

                            case 3:
                                iAttachedRefDocType = 1;
                                sRefDocTypeCaption = WMsg.MsgManager.GetCaptions("M_348");
                                break;

                            case 4:
                                iAttachedRefDocType = 11;
                                sRefDocTypeCaption = WMsg.MsgManager.GetCaptions("M_8244");
                                break;

                            case 5:
                                iAttachedRefDocType = 0;
                                sRefDocTypeCaption = WMsg.MsgManager.GetCaptions("M_8565");
                                break;

                            case 6:
                                iAttachedRefDocType = 10;
                                sRefDocTypeCaption = WMsg.MsgManager.GetCaptions("M_8342");
                                break;

                            case 7:
                                iAttachedRefDocType = 12;
                                sRefDocTypeCaption = WMsg.MsgManager.GetCaptions("M_8566");
                                break;
                        }

                        // Only codes above 0 produce a clause, so type 5, which maps to 0, and
                        // types above 7 add nothing here.
                        if (iAttachedRefDocType > 0)
                        {
                            sTemp = WMsg.MsgManager.GetCaptions("M_8552") + " = '" + sRefDocTypeCaption + "' ";
                            sInternalText = " ASSOCIATION_TYPE = " + iAttachedRefDocType.ToString();
                        }
                        // This block and the ATTACHED_TO block join with " AND " only when text
                        // already exists; otherwise the clause becomes the whole rule text.
                        if (sTemp.Trim().Length > 0)
                        {
                            if (sUIRuleText.Trim().Length > 0)
                            {
                                sUIRuleText = sUIRuleText + " AND " + sTemp;
                                sRuleText = sRuleText + " AND " + sInternalText;
                            }
                            else
                            {
                                sUIRuleText = sTemp;
                                sRuleText = sInternalText;
                            }
                        }
                    }
                }
                    
                // ATTACHED_TO 1 and 2 map to LINK_TYPE 0 and 1, and 3 matches either. Values above
                // 3 add nothing.
                if (oDr["ATTACHED_TO"].ToString().Trim().Length > 0 && oTools.ConvertToInt(oDr["ATTACHED_TO"].ToString().Trim()) > 0)
                {
                    iAttachedDocType = oTools.ConvertToInt(oDr["ATTACHED_TO"].ToString().Trim());
                    sTemp = string.Empty;
                    sInternalText = string.Empty;
                    sRefDocTypeCaption = string.Empty;
                    iAttachedRefDocType = 0;
                    if (iAttachedDocType > 0)
                    {
                        switch (iAttachedDocType)
                        {
                            case 1:
                                iAttachedRefDocType = 0;
                                sRefDocTypeCaption = WMsg.MsgManager.GetCaptions("M_8563");
                                sTemp = " " + WMsg.MsgManager.GetCaptions("M_8553") + " = '" + sRefDocTypeCaption + "' ";
                                sInternalText = " LINK_TYPE = " + iAttachedRefDocType + "";
                                break;

                            case 2:
                                iAttachedRefDocType = 1;
                                sRefDocTypeCaption = WMsg.MsgManager.GetCaptions("M_8564");
                                sTemp = " " + WMsg.MsgManager.GetCaptions("M_8553") + " = '" + sRefDocTypeCaption + "' ";
                                sInternalText = " LINK_TYPE = " + iAttachedRefDocType + "";
                                break;

                            case 3:
                                sTemp = " (" + WMsg.MsgManager.GetCaptions("M_8553") + " = '" + WMsg.MsgManager.GetCaptions("M_8563") + "' OR " + WMsg.MsgManager.GetCaptions("M_8553") + " = '" + WMsg.MsgManager.GetCaptions("M_8564") + "')";
                                sInternalText = " ( LINK_TYPE = " +0 + " OR LINK_TYPE = " + 1 + ")";
                                break;
                        }
                        if (sTemp.Trim().Length > 0)
                        {
                            if (sUIRuleText.Trim().Length > 0)
                            {
                                sUIRuleText = sUIRuleText + " AND " + sTemp;
                                sRuleText = sRuleText + " AND " + sInternalText;
                            }
                            else
                            {
                                sUIRuleText = sTemp;
                                sRuleText = sInternalText;
                            }
                        }
                    }
                }

                // Both columns are assigned together at the end, so partial text is never stored.
                oDr["RULE_TEXT"] = sUIRuleText;
                oDr["RULE_TEXT_INTERNAL"] = sRuleText;

            }
            catch { }
        }

        /// <summary>
        /// Builds only RULE_TEXT_INTERNAL for one rule, from the same columns and attribute rows as
        /// GenerateRuleText_old. Clause order here is team, stage, lifecycle status, genealogy,
        /// approval status, internal status, revision, attachment type, attached-to, and document
        /// attachment last. Example: team id "12", stage "Review" with WF_STAGE_MODE "1" and
        /// APPLY_ONLY_WHILE_ROUTING "0", and LCS rows A and B give "WF_TEAM_ID = 12 AND STAGE_NAME
        /// = 'Review' AND (WF_STAGE_MODE = 1 and STAGE_STATUS &lt;&gt; 4 )  AND  (LCS_CODE ='A' OR
        /// LCS_CODE ='B') ". Exceptions are swallowed and leave the column unchanged.
        /// </summary>
        private void GenerateRuleText(ref DataRow oDr, DataTable oDtAttributes)
        {
            DataRow[] dr = null;
            string sInternalText = string.Empty;            
            int iAttachedDocType = 0;
            int iAttachedRefDocType = 0;
            string sRefDocTypeCaption = string.Empty;
            string sRuleTextInternal = string.Empty;

            try
            {
                if (oDr == null) return;
                sRuleTextInternal = string.Empty;

                // The team clause is gated on the team name but stores the numeric WF_TEAM_ID
                // through ToNumericLiteral.
                if (oDr["WF_TEAM_NAME"].ToString().Trim().Length > 0)
                {
                    if (sRuleTextInternal == string.Empty)
                        sRuleTextInternal += "WF_TEAM_ID = " + ToNumericLiteral(oDr["WF_TEAM_ID"].ToString()) + "";
                    else
                        sRuleTextInternal += " AND " + "WF_TEAM_ID = " + ToNumericLiteral(oDr["WF_TEAM_ID"].ToString()) + "";
                }

                // Unlike GenerateRuleText_old, the stage clause is added only when WF_STAGE_MODE
                // and APPLY_ONLY_WHILE_ROUTING are both non-blank. Otherwise the stage name is
                // left out of the rule entirely.
                if (oDr["STAGE_NAME"].ToString().Trim().Length > 0)
                {
                    string sTempStage = string.Empty;
                    if (oDr["WF_STAGE_MODE"].ToString().Trim().Length > 0)
                    {
                        if (oDr["APPLY_ONLY_WHILE_ROUTING"].ToString().Trim().Length > 0)
                        {
                            // The values are compared as exact strings, so " 0" or "0.0" do not
                            // match and fall to the else branch.
                            if (oDr["APPLY_ONLY_WHILE_ROUTING"].ToString() == "0" && oDr["WF_STAGE_MODE"].ToString() == "0")
                            {
                                sTempStage = "(WF_STAGE_MODE = 0 OR WF_STAGE_MODE = 1)";
                            }
                            else if (oDr["APPLY_ONLY_WHILE_ROUTING"].ToString() == "0" && oDr["WF_STAGE_MODE"].ToString() == "1")
                            {
                                sTempStage = "(WF_STAGE_MODE = 1 and STAGE_STATUS <> 4 )";
                            }
                            else
                            {
                                // When APPLY_ONLY_WHILE_ROUTING is anything other than "0", the
                                // exact stage mode is required. A mode that is neither "0" nor "1"
                                // yields "WF_STAGE_MODE = -1".
                                int iUWFStageMode = -1;
                                if (oDr["WF_STAGE_MODE"].ToString() == "0")
                                    iUWFStageMode = 0;
                                else if (oDr["WF_STAGE_MODE"].ToString() == "1")
                                    iUWFStageMode = 1;
                                sTempStage = "WF_STAGE_MODE = " + iUWFStageMode + "";
                            }

                            // The stage name and its mode predicate are added as one unit,
                            // followed by a trailing space.
                            if (sRuleTextInternal == string.Empty)
                                sRuleTextInternal += "" + "STAGE_NAME = '" + oTools.CompileSQL(oDr["STAGE_NAME"].ToString()) + "' AND " + sTempStage + " ";
                            else
                                sRuleTextInternal += " AND " + "STAGE_NAME = '" + oTools.CompileSQL(oDr["STAGE_NAME"].ToString()) + "' AND " + sTempStage + " ";
                        }
                    }
                }

                // Lifecycle status codes come from the ATTRIBUTE_ID 3 rows for this rule. These
                // are the rows SelectLCS_ASC rewrites in oDsExcelData.Tables[1], and
                // GenerateRuleText reads them from whatever table is passed as oDtAttributes.
                if (oDr["STATUS_CODE"].ToString().Length > 0)
                {
                    if (sRuleTextInternal.Trim().Length > 0)
                    {
                        sRuleTextInternal += " AND ";
                    }
                    sInternalText = string.Empty;

                    if (oDtAttributes.Rows.Count > 0)
                    {
                        // RULE_ID is concatenated into the filter, so an empty RULE_ID makes
                        // Select throw and the catch keeps the old RULE_TEXT_INTERNAL.
                        dr = oDtAttributes.Select("ATTRIBUTE_ID=3 and RULE_ID=" + oDr["RULE_ID"].ToString());
                        if (dr.Length > 0)
                        {
                            for (int i = 0; i < dr.Length; i++)
                            {
                                if (sInternalText.Trim().Length > 0)
                                {
                                    sInternalText += " OR ";
                                }
                                sInternalText += "LCS_CODE ='" + oTools.CompileSQL(dr[i]["ATTRIBUTE_VALUE"].ToString()) + "'";
                            }
                            if (sInternalText.Trim().Length > 0)
                            {
                                sRuleTextInternal += " (" + sInternalText + ") ";
                            }
                        }
                    }
                }

                // The genealogy block needs both GENEALOGY_STRING and DOCUMENT_ATTACHED. Each
                // ATTRIBUTE_ID 9 row adds an ORed DOC_GENO_KEY term rendered through
                // ToNumericLiteral.
                if (oDr["GENEALOGY_STRING"].ToString().Trim().Length > 0 && oDr["DOCUMENT_ATTACHED"].ToString().Length > 0)
                {
                    if (sRuleTextInternal.Trim().Length > 0)
                    {
                        sRuleTextInternal += " AND ";
                    }
                    sInternalText = string.Empty;
                    if (oDtAttributes.Rows.Count > 0)
                    {
                        dr = oDtAttributes.Select("ATTRIBUTE_ID=9 and RULE_ID=" + oDr["RULE_ID"].ToString());
                        if (dr.Length > 0)
                        {
                            for (int i = 0; i < dr.Length; i++)
                            {
                                if (sInternalText.Trim().Length > 0)
                                {
                                    sInternalText += " OR ";
                                }
                                sInternalText += "DOC_GENO_KEY =" + ToNumericLiteral(dr[i]["ATTRIBUTE_VALUE"].ToString()) + "";
                            }
                            if (sInternalText.Trim().Length > 0)
                            {
                                sRuleTextInternal += " (" + sInternalText + ") ";
                            }
                        }
                    }
                }

                // Approval status codes come from the ATTRIBUTE_ID 4 rows, each quoted and ORed
                // inside one group.
                if (oDr["APP_STAT_CODE"].ToString().Length > 0)
                {
                    if (sRuleTextInternal.Trim().Length > 0)
                    {
                        sRuleTextInternal += " AND ";
                    }
                    sInternalText = string.Empty;

                    if (oDtAttributes.Rows.Count > 0)
                    {
                        dr = oDtAttributes.Select("ATTRIBUTE_ID=4 and RULE_ID=" + oDr["RULE_ID"].ToString());
                        if (dr.Length > 0)
                        {
                            for (int i = 0; i < dr.Length; i++)
                            {
                                if (sInternalText.Trim().Length > 0) sInternalText += " OR ";
                                sInternalText += "APP_STAT_CODE ='" + oTools.CompileSQL(dr[i]["ATTRIBUTE_VALUE"].ToString()) + "'";
                            }
                            if (sInternalText.Trim().Length > 0)
                            {
                                sRuleTextInternal += " (" + sInternalText + ") ";
                            }
                        }
                    }
                }

               
                // Internal status codes come from the ATTRIBUTE_ID 5 rows, grouped like the
                // approval codes.
                if (oDr["INTR_STAT_CODE"].ToString().Length > 0)
                {
                    if (sRuleTextInternal.Trim().Length > 0)
                    {
                        sRuleTextInternal += " AND ";
                    }
                    sInternalText = string.Empty;

                    if (oDtAttributes.Rows.Count > 0)
                    {
                        dr = oDtAttributes.Select("ATTRIBUTE_ID=5 and RULE_ID=" + oDr["RULE_ID"].ToString());
                        if (dr.Length > 0)
                        {
                            for (int i = 0; i < dr.Length; i++)
                            {
                                if (sInternalText.Trim().Length > 0) sInternalText += " OR ";
                                sInternalText += "INTR_STAT_CODE ='" + oTools.CompileSQL(dr[i]["ATTRIBUTE_VALUE"].ToString()) + "'";
                            }
                            if (sInternalText.Trim().Length > 0)
                            {
                                sRuleTextInternal += " (" + sInternalText + ") ";
                            }
                        }
                    }
                }

                // The user revision number is matched as a quoted string.
                if (oDr["USER_REV_NO_VALUE"].ToString().Trim().Length > 0)
                {
                    if (sRuleTextInternal.Trim().Length > 0)
                    {
                        sRuleTextInternal += " AND ";
                    }
                    sRuleTextInternal += "USER_REV_NO_VALUE = '" + oTools.CompileSQL(oDr["USER_REV_NO_VALUE"].ToString()) + "'";
                }


                // ATTACHMENT_TYPE maps to ASSOCIATION_TYPE with the same table as
                // GenerateRuleText_old: 1→4, 2→6, 3→1, 4→11, 5→0, 6→10, 7→12. The captions are
                // looked up but not used in the internal text.
                if (oDr["ATTACHMENT_TYPE"].ToString().Trim().Length > 0 && oTools.ConvertToInt(oDr["ATTACHMENT_TYPE"].ToString().Trim()) > 0)
                {
                    iAttachedDocType = oTools.ConvertToInt(oDr["ATTACHMENT_TYPE"].ToString().Trim());

                    sInternalText = string.Empty;
                    sRefDocTypeCaption = string.Empty;
                    iAttachedRefDocType = 0;
                    if (iAttachedDocType > 0)
                    {
                        switch (iAttachedDocType)
                        {
                            case 1:
                                iAttachedRefDocType = 4;
                                sRefDocTypeCaption = WMsg.MsgManager.GetCaptions("M_8240");
                                break;

                            case 2:
                                iAttachedRefDocType = 6;
                                sRefDocTypeCaption = WMsg.MsgManager.GetCaptions("M_8551");
                                break;

                            case 3:
                                iAttachedRefDocType = 1;
                                sRefDocTypeCaption = WMsg.MsgManager.GetCaptions("M_348");
                                break;

                            case 4:
                                iAttachedRefDocType = 11;
                                sRefDocTypeCaption = WMsg.MsgManager.GetCaptions("M_8244");
                                break;

                            case 5:
                                iAttachedRefDocType = 0;
                                sRefDocTypeCaption = WMsg.MsgManager.GetCaptions("M_8565");
                                break;

                            case 6:
                                iAttachedRefDocType = 10;
                                sRefDocTypeCaption = WMsg.MsgManager.GetCaptions("M_8342");
                                break;

                            case 7:
                                iAttachedRefDocType = 12;
                                sRefDocTypeCaption = WMsg.MsgManager.GetCaptions("M_8566");
                                break;
                        }

                        // iAttachedRefDocType starts at 0, so this test always passes. Type 5
                        // emits "ASSOCIATION_TYPE = 0", and any positive type outside 1–7 also
                        // emits ASSOCIATION_TYPE = 0.
                        if (iAttachedRefDocType >= 0)
                        {
                            sInternalText = " ASSOCIATION_TYPE = " + iAttachedRefDocType.ToString();
                        }
                        if (sInternalText.Trim().Length > 0)
                        {
                            if (sRuleTextInternal.Trim().Length > 0)
                            {
                                sRuleTextInternal = sRuleTextInternal + " AND " + sInternalText;
                            }
                            else
                            {
                                sRuleTextInternal = sInternalText;
                            }
                        }
                    }
                }

                // ATTACHED_TO 1 gives LINK_TYPE 0, 2 gives LINK_TYPE 1, and 3 accepts either.
                // Values above 3 add no clause.
                if (oDr["ATTACHED_TO"].ToString().Trim().Length > 0 && oTools.ConvertToInt(oDr["ATTACHED_TO"].ToString().Trim()) > 0)
                {
                    iAttachedDocType = oTools.ConvertToInt(oDr["ATTACHED_TO"].ToString().Trim());
                    sInternalText = string.Empty;
                    sRefDocTypeCaption = string.Empty;
                    iAttachedRefDocType = 0;
                    if (iAttachedDocType > 0)
                    {
                        switch (iAttachedDocType)
                        {
                            case 1:
                                iAttachedRefDocType = 0;
                                sRefDocTypeCaption = WMsg.MsgManager.GetCaptions("M_8563");
                                sInternalText = " LINK_TYPE = " + iAttachedRefDocType + "";
                                break;

                            case 2:
                                iAttachedRefDocType = 1;
                                sRefDocTypeCaption = WMsg.MsgManager.GetCaptions("M_8564");
                                sInternalText = " LINK_TYPE = " + iAttachedRefDocType + "";
                                break;

                            case 3:
                                sInternalText = " ( LINK_TYPE = " + 0 + " OR LINK_TYPE = " + 1 + ")";
                                break;
                        }
                        if (sInternalText.Trim().Length > 0)
                        {
                            if (sRuleTextInternal.Trim().Length > 0)
                            {
                                sRuleTextInternal = sRuleTextInternal + " AND " + sInternalText;
                            }
                            else
                            {
                                sRuleTextInternal = sInternalText;
                            }
                        }
                    }
                }


                // Document attachment mode is appended last. Values 1–3 give link, refer or
                // either, and 4–6 add the physical-file condition.
                if (oDr["DOCUMENT_ATTACHED"].ToString().Trim().Length > 0)
                {
                    if (sRuleTextInternal.Trim().Length > 0)
                    {
                        sRuleTextInternal += " AND ";
                    }

                    // The condition requires UPLOAD_STATUS 2. It also requires either no positive
                    // TEMPLATE_ID, or a positive TEMPLATE_ID with VERSION_NO above 0.
                    // string.Format has no arguments here and returns the text with its line
                    // breaks unchanged.
                    string sTemplateCon = string.Format(" AND UPLOAD_STATUS =2  AND \r\n" +
                                            "                                        (\r\n" +
                                            "                                        ISNULL(TEMPLATE_ID,0)<1  OR (ISNULL(TEMPLATE_ID,0) >0 and VERSION_NO>0)\r\n" +
                                            "                                        )");
                    sInternalText = string.Empty;

                    // Each branch converts the value again, and the first match sets the clause.
                    if (oTools.ConvertToInt(oDr["DOCUMENT_ATTACHED"].ToString().Trim()) == 1)
                    {
                        sInternalText = " DOCUMENT_ATTACHED = 1";
                    }
                    else if (oTools.ConvertToInt(oDr["DOCUMENT_ATTACHED"].ToString().Trim()) == 2)
                    {
                        sInternalText = " DOCUMENT_ATTACHED = 2";
                    }
                    else if (oTools.ConvertToInt(oDr["DOCUMENT_ATTACHED"].ToString().Trim()) == 3)
                    {
                        sInternalText = " ( DOCUMENT_ATTACHED = 1 OR DOCUMENT_ATTACHED = 2 )";
                    }

                    else if (oTools.ConvertToInt(oDr["DOCUMENT_ATTACHED"].ToString().Trim()) == 4)
                    {
                        sInternalText = " DOCUMENT_ATTACHED = 1" + sTemplateCon;
                    }
                    else if (oTools.ConvertToInt(oDr["DOCUMENT_ATTACHED"].ToString().Trim()) == 5)
                    {
                        sInternalText = " DOCUMENT_ATTACHED = 2" + sTemplateCon;
                    }
                    else if (oTools.ConvertToInt(oDr["DOCUMENT_ATTACHED"].ToString().Trim()) == 6)
                    {
                        sInternalText = " ( DOCUMENT_ATTACHED = 1 OR DOCUMENT_ATTACHED = 2 )" + sTemplateCon;
                    }

                    if (sInternalText.Trim().Length > 0)
                    {
                        sRuleTextInternal += sInternalText;
                    }
                }

                // Only RULE_TEXT_INTERNAL is written here; RULE_TEXT keeps whatever it held
                // before.
                oDr["RULE_TEXT_INTERNAL"] = sRuleTextInternal;

            }
            catch { }
        }

        /// <summary>
        /// Returns one entry per row of the provider's Tables schema, taken from the TABLE_NAME
        /// column in schema order. It returns null when the schema call fails, which includes a
        /// connection that is not open.
        /// </summary>
        private string[] GetExcelSheetNameusingOledb(ref OleDbConnection oOldbConnection)
        {
            DataTable tbl = null;
            string[] strNames = null;
            try
            {
                 // No restrictions are passed, so every table-like object the provider reports is
                 // included.
                 tbl = oOldbConnection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
            
                if (tbl == null)
                {
                    return null;
                }
                // The array is sized from the row count first, so a schema with no rows yields an
                // empty array rather than null.
                strNames = new string[tbl.Rows.Count];
                int i = 0;
                foreach (DataRow dr in tbl.Rows)
                {
                    strNames[i] = dr["TABLE_NAME"].ToString();
                    i++;
                }
                return strNames;
            }
            catch
            {
                // Any failure during the read returns null instead of throwing, so callers must
                // check for null.
                return null;
            }
            finally
            {
                // The schema table is disposed after its names have been copied into the string
                // array, on every path.
                if (tbl != null)
                {
                    tbl.Dispose();
                }
            }
        }

        /// <summary>
        /// Closes the form. A failure during Close is only logged, with no message shown.
        /// </summary>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception oException)
            {
                try
                {
                    // Logging is wrapped in its own try so a logging failure cannot escape the
                    // event handler.
                    this.oTools.ErrorLog(oException.ToString(), oException.Message, "", this.Name, "ImportPlanningTemplate");
                }
                catch { }
            }
        }

        /// <summary>
        /// Returns the form to its pre-import state: the grid is unbound, the imported data is
        /// cleared, the Excel data is replaced, the error and warning columns are hidden, the order
        /// text is blanked, and project selection is enabled again.
        /// </summary>
        private void tsbClear_Click(object sender, System.EventArgs e)
        {
            try
            {
                grdRuleOfCredit.DataSource = null;
                // oDsImportedData keeps its table structure; only the rows are removed.
                oDsImportedData.Clear();
                // The Excel data set is replaced with one that has no tables, so SelectLCS_ASC
                // reading Tables[1] fails until new data is loaded.
                oDsExcelData = new DataSet();
                // A VisibleIndex of -1 hides these DevExpress grid columns.
                this.gcError.VisibleIndex = -1;
                this.gcWarning.VisibleIndex = -1;
                txtOrder.Text = string.Empty;
                isImport = false;
                // With isImport reset, a different project can be chosen for the next import.
                btnSelectProject.Enabled = true;
            }
            catch (Exception oException)
            {
                MessageBox.Show(oException.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try
                {
                    this.oTools.ErrorLog(oException.ToString(), oException.Message, "", this.Name, "ImportPlanningTemplate");
                }
                catch { }
            }
        }

        /// <summary>
        /// Opens the lifecycle status picker for the focused rule. A cancelled dialog leaves
        /// sResult at the rule's current STATUS_CODE, so the lifecycle selection is kept.
        /// </summary>
        private void rpiLCS_Click(object sender, EventArgs e)
        {
            string[] sSQLArray = new string[1];
            string[] sDescriptionArray = new string[1];
            string sErrorMesg = string.Empty;
            string sErrorDesc = string.Empty;
            int iRowHandle = -1;
            DataRow oSourceDr = null;
            int iRuleID = 0;
            string sResult = string.Empty;        

            
            try
            {
                // The handler stops without action when the focused row handle is -1 or when no
                // data row backs the focused view.
                iRowHandle = gvRuleSet.FocusedRowHandle;
                if (iRowHandle == -1) return;
                oSourceDr = (grdRuleOfCredit.FocusedView as DevExpress.XtraGrid.Views.Base.ColumnView).GetFocusedDataRow();

                if (oSourceDr == null) return;
                iRuleID = oTools.ConvertToInt(oSourceDr["RULE_ID"].ToString());
                // The current code is passed by reference, so it is kept if the dialog does not
                // return OK.
                sResult = oSourceDr["STATUS_CODE"].ToString();
                SelectLCS_ASC(3, iRuleID, 0, ref sResult);

                // The chosen code is written to the data row first, then the grid is refreshed and
                // the open editor is updated so the cell shows the new value.
                oSourceDr["STATUS_CODE"] = sResult;

                grdRuleOfCredit.MainView.RefreshData();
                gvRuleSet.ActiveEditor.Text = sResult;
            }
            catch (Exception oException)
            {
                sErrorDesc = oException.Message;
                MessageBox.Show(sErrorDesc, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                try
                {
                    this.oTools.ErrorLog(oException.ToString(), oException.Message, "", this.Name, "ImportPlanningTemplate");
                }
                catch { }
            }
        }      

        /// <summary>
        /// Lets the user edit one rule's attribute rows of a given type in a search dialog. iType 3
        /// opens the lifecycle status search and 4 the approval code picker; any other value
        /// returns with nothing changed. On OK, sResult receives the dialog's display code and the
        /// rule's rows of that type in oDsExcelData.Tables[1] are replaced by the dialog's edited
        /// copy. Errors are shown as a warning and logged.
        /// </summary>
        private void SelectLCS_ASC(int iType, int iRuleID, int iAtribute, ref string sResult)
        {
            Search.frmLifecycleStatusSearch oSearch = null;
            Search.frmSelectApprovalCode oSearch1 = null;
            string sSQL = string.Empty;
            string serr = string.Empty;
            DataTable oDtDataFiltered = new DataTable();
            DataRow[] oDataRow = null;
            DataRow oDR = null;

            try
            {
                // The filtered table is a schema-only clone, so imported rows are copies and the
                // dialog cannot change Tables[1] directly.
                oDtDataFiltered = oDsExcelData.Tables[1].Clone();
                // Rows are selected by both attribute type and rule, so only this rule's entries
                // of this type are shown and later replaced.
                oDataRow = oDsExcelData.Tables[1].Select("ATTRIBUTE_ID=" + iType + " AND RULE_ID=" + iRuleID);
                if (oDataRow.Length > 0)
                {
                    for (int i = 0; i < oDataRow.Length; i++)
                    {
                        oDtDataFiltered.ImportRow(oDataRow[i]);
                    }
                }
                if (iType == 3)
                {
                    // The filtered table is passed by reference, so the dialog's additions and
                    // removals land in oDtDataFiltered.
                    oSearch = new Search.frmLifecycleStatusSearch(1, iDestProjectId, 0, ref oDtDataFiltered, true, ref oTools);
                    oSearch.ShowDialog();
                    // Returning before the replacement below leaves both sResult and Tables[1]
                    // unchanged when the dialog is cancelled or closed.
                    if (oSearch.DialogResult != DialogResult.OK) return;
                    sResult = oSearch.sDispCode.Trim();
                }
                else if (iType == 4)
                {
                    oSearch1 = new Search.frmSelectApprovalCode(ref oTools, iDestProjectId, 0, ref oDtDataFiltered, true);
                    oSearch1.ShowDialog();
                    if (oSearch1.DialogResult != DialogResult.OK) return;
                    sResult = oSearch1.sDispCode.Trim();
                }
                else
                    return;

                // The originals are removed only after the dialog confirms. This prevents
                // duplicates when the edited rows are imported back.
                if (oDtDataFiltered != null && oDtDataFiltered.Columns.Count > 0)
                {
                    if (oDataRow.Length > 0)
                    {
                        foreach (DataRow oRW in oDataRow)
                        {
                            // Removing rows from the same table the array was selected from is
                            // possible here because the array is a separate snapshot, not the live
                            // Rows collection.
                            oDsExcelData.Tables[1].Rows.Remove(oRW);
                        }
                    }
                    
                    // RULE_ID is forced onto every returned row, so rows the dialog added without
                    // that value still belong to this rule. They are appended at the end of
                    // Tables[1].
                    for (int i = 0; i < oDtDataFiltered.Rows.Count; i++)
                    {
                        oDR = oDtDataFiltered.Rows[i];
                        oDR["RULE_ID"] = iRuleID;
                        oDsExcelData.Tables[1].ImportRow(oDR);
                    }
                    // AcceptChanges commits the removals and imports, so the replaced rows carry
                    // no pending Added or Deleted state.
                    oDsExcelData.Tables[1].AcceptChanges();
                }
            }
            catch (Exception ex)
            {
                // The failure message is prefixed with caption M_14 and shown as a warning, then
                // logged under this method's name.
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_14") + ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    this.oTools.ErrorLog(ex.ToString(), ex.Message, "SelectLCS_ASC", this.Name, "WorkOrder");
                }
                catch { }
            }
            finally
            {
                // Only the local references are cleared; the dialogs are not disposed here.
                oSearch = null;
                oSearch1 = null;
            }
        }
    }
}
