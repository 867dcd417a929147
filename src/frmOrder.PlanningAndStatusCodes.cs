// Planning template (rule sets and rules), approval and internal status codes (tabs Planning template, Approval status codes, Internal status codes).
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Nucleus_GateWay;
using WBizLogic;
using static Shared.NucleusEnumerators;

namespace WorkOrder
{
    public partial class frmOrder : System.Windows.Forms.Form
    {
        #region Planning template
        /// <summary>
        /// Loads the order's rule sets with their rules into grdRuleOfCredit, grouped by set (a set without
        /// rules shows as one empty row of its group). The criteria columns join the values of each rule's
        /// details: 1 team, 2 stage, 3 life cycle status, 4 approval code, 5 internal status, 6 revision.
        /// </summary>
        private void FillRuleSets()
        {
            try
            {
                // The left outer join keeps a set without rules as one row whose rule columns are
                // null. Ordering by set name and then SL_NO hands the grid each set's rules in
                // their stored place order. RULE_SET_CAPTION is a second copy of the set name
                // under another column name.
                DataTable oDtRules = LibData.Query(oTools, "SELECT S.RULE_SET_NAME AS RULE_SET_CAPTION, S.RULE_SET_ID, S.RULE_SET_NAME, S.RULE_SET_TYPE,"
                    + " S.PROGRESS_VALUE_TYPE, R.RULE_ID, R.SL_NO, R.RULE_DESCRIPTION, R.RULE_TEXT, R.COMPLETION_PERCENTAGE_RULE, R.COMPLETION_CUST_PERCENTAGE_RULE,"
                    + " R.PLAN_FINISH_DATE, R.FORECAST_FINISH_DATE FROM ORDER_RULE_SET_MSTR S LEFT OUTER JOIN ORDER_RULE R ON R.RULE_SET_ID = S.RULE_SET_ID"
                    + " WHERE S.ORDER_ID = @ORDER_ID ORDER BY S.RULE_SET_NAME, R.SL_NO", "@ORDER_ID", iSharedOrderId);
                // Only attributes 1 to 6 are read, one for each criteria column filled below.
                // Sorting by rule and then value makes every joined list come out in value order.
                DataTable oDtDetails = LibData.Query(oTools, "SELECT D.RULE_ID, D.ATTRIBUTE_ID, D.ATTRIBUTE_VALUE FROM ORDER_RULE_DTLS D"
                    + " INNER JOIN ORDER_RULE R ON R.RULE_ID = D.RULE_ID INNER JOIN ORDER_RULE_SET_MSTR S ON S.RULE_SET_ID = R.RULE_SET_ID"
                    + " WHERE S.ORDER_ID = @ORDER_ID AND D.ATTRIBUTE_ID BETWEEN 1 AND 6 ORDER BY D.RULE_ID, D.ATTRIBUTE_VALUE", "@ORDER_ID", iSharedOrderId);
                // All teams are read once, so each rule's team name is looked up in memory instead
                // of by one query per rule.
                DataTable oDtTeams = LibData.Query(oTools, "SELECT WF_TEAM_ID, WF_TEAM_NAME FROM WF_TEAM_MST");
                // The array order is the mapping: index i takes the values of attribute i + 1. So
                // WF_TEAM_ID receives attribute 1 and USER_REV_NO attribute 6.
                string[] asColumns = { "WF_TEAM_ID", "STAGE_NAME", "STATUS_CODE", "APP_STAT_CODE", "INT_APPR_STATUS_CODE", "USER_REV_NO" };
                // Added by name only, these columns are string columns, which suits the
                // comma-joined text they receive.
                foreach (string sColumn in asColumns)
                    oDtRules.Columns.Add(sColumn);
                // The team name does not come from the details; it is filled from oDtTeams in the
                // loop below.
                oDtRules.Columns.Add("WF_TEAM_NAME");
                // Only rows that carry a rule are filled. The empty row of a set without rules
                // keeps nulls in every added column.
                foreach (DataRow oDrRule in oDtRules.Select("RULE_ID IS NOT NULL"))
                {
                    // Example: a rule with details (1, "5"), (2, "Design") and (2, "Review") gets
                    // WF_TEAM_ID "5" and STAGE_NAME "Design, Review". An attribute with no detail
                    // gives an empty string, not null.
                    DataRow[] aoDetails = oDtDetails.Select("RULE_ID = " + oDrRule["RULE_ID"]);
                    for (int i = 0; i < asColumns.Length; i++)
                        oDrRule[asColumns[i]] = string.Join(", ", aoDetails.Where(o => LibData.ToInt(o["ATTRIBUTE_ID"]) == i + 1).Select(o => o["ATTRIBUTE_VALUE"].ToString()));
                    // The lookup uses the rule's team column as converted by LibData.ToInt. When
                    // no team row matches, the team column's own text is shown as the name.
                    DataRow[] aoTeam = oDtTeams.Select("WF_TEAM_ID = " + LibData.ToInt(oDrRule["WF_TEAM_ID"]));
                    oDrRule["WF_TEAM_NAME"] = aoTeam.Length > 0 ? aoTeam[0]["WF_TEAM_NAME"] : oDrRule["WF_TEAM_ID"];
                }
                // Accepting marks the filled criteria columns as unchanged. gvRuleSet_ValidateRow
                // saves every ModifiedCurrent row, so without this every rule row would be sent on
                // the first validation instead of only the user's edits.
                oDtRules.AcceptChanges();
                grdRuleOfCredit.DataSource = oDtRules;
                // The grid groups by set, so expanding keeps every set's rules in view after each
                // reload.
                gvRuleSet.ExpandAllGroups();
            }
            catch (Exception ex)
            {
                // A failure while logging is swallowed, so the user still sees the original error
                // in the message box.
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "FillRuleSets", this.Name, "WorkOrder"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// The rule set of the focused row (a group row stands for its set) and the focused rule's row,
        /// null on a group row or on the empty row of a set without rules. Returns 0 when nothing is focused.
        /// </summary>
        private int FocusedRuleSet(out DataRow oDrRule)
        {
            int iHandle = gvRuleSet.FocusedRowHandle;
            bool bGroup = gvRuleSet.IsGroupRow(iHandle);
            // A group row has no data row of its own, so the data of its first child row stands
            // for the set.
            DataRow oDrRow = gvRuleSet.GetDataRow(bGroup ? gvRuleSet.GetChildRowHandle(iHandle, 0) : iHandle);
            // A row with a null RULE_ID is the empty row that the left join gives a set without
            // rules. It counts as the set, not as a rule.
            oDrRule = !bGroup && oDrRow != null && oDrRow["RULE_ID"] != DBNull.Value ? oDrRow : null;
            // No focused row, or a handle without data, gives a null row and hence 0. Callers
            // treat 0 as "nothing to act on".
            return oDrRow == null ? 0 : LibData.ToInt(oDrRow["RULE_SET_ID"]);
        }

        /// <summary>
        /// Opens the focused rule (frmRuleOfCredit), or the focused set when a group row or a set without
        /// rules is focused (frmRuleSetMaster); both read-only while the window is not open for editing.
        /// </summary>
        private void OpenRuleOrRuleSet()
        {
            DataRow oDrRule;
            int iRuleSetId = FocusedRuleSet(out oDrRule);
            if (iRuleSetId == 0)
                return;
            // Read-only follows the Save button: while Save is disabled the window is not open for
            // editing, and both dialogs open read-only.
            bool bReadOnly = !btnSave.Enabled;
            if (oDrRule == null)
            {
                // The set dialog reloads the grid only on OK. The rule dialog below reloads
                // whatever its result is.
                using (frmRuleSetMaster oFrmRuleSet = new frmRuleSetMaster(ref oTools, iOrder_ID, txtOrderNo.Text, iRuleSetId, bReadOnly))
                {
                    if (oFrmRuleSet.ShowDialog(this) == DialogResult.OK)
                        FillRuleSets();
                }
                return;
            }
            using (frmRuleOfCredit oFrmRule = new frmRuleOfCredit(ref oTools, iRuleSetId, LibData.ToInt(oDrRule["RULE_ID"]), iOrder_ID, bReadOnly))
            {
                // The focused grid row is handed to the rule dialog as well as the set, rule and
                // order ids.
                oFrmRule.oDrOrderRule = oDrRule;
                oFrmRule.ShowDialog(this);
            }
            FillRuleSets();
        }

        /// <summary>Swaps the focused rule's place (SL_NO) with the next (iStep 1) or previous (-1) rule of its set.</summary>
        private void MoveRule(int iStep)
        {
            try
            {
                DataRow oDrRule;
                if (FocusedRuleSet(out oDrRule) == 0 || oDrRule == null)
                    return;
                // Select on the row's own table, sorted by SL_NO, lists the set's rules in place
                // order and leaves out the empty row. The rows returned are the table's own
                // instances, so Array.IndexOf can find the focused one.
                DataRow[] aoRules = oDrRule.Table.Select("RULE_SET_ID = " + oDrRule["RULE_SET_ID"] + " AND RULE_ID IS NOT NULL", "SL_NO");
                // Example: rules with SL_NO 1, 2 and 3, the second focused, and iStep -1 give
                // index 0. The focused rule takes SL_NO 1 and the first rule takes SL_NO 2.
                int iIndex = Array.IndexOf(aoRules, oDrRule) + iStep;
                // Moving the first rule up or the last rule down leaves everything unchanged.
                if (iIndex < 0 || iIndex >= aoRules.Length)
                    return;
                // The id is kept because FillRuleSets replaces the table, and with it this row.
                // Focus is found again by this id afterwards.
                int iRuleId = LibData.ToInt(oDrRule["RULE_ID"]);
                // The two updates exchange the numbers. The second one reads the focused rule's
                // old SL_NO from the in-memory row, which the first update does not change.
                LibData.Execute(oTools, "UPDATE ORDER_RULE SET SL_NO = @SL_NO WHERE RULE_ID = @RULE_ID", "@SL_NO", aoRules[iIndex]["SL_NO"], "@RULE_ID", iRuleId);
                LibData.Execute(oTools, "UPDATE ORDER_RULE SET SL_NO = @SL_NO WHERE RULE_ID = @RULE_ID", "@SL_NO", oDrRule["SL_NO"], "@RULE_ID", aoRules[iIndex]["RULE_ID"]);
                FillRuleSets();
                // After the reload, focus returns to the row whose RULE_ID matches the moved rule,
                // so repeated up and down clicks keep moving the same rule.
                for (int iHandle = 0; iHandle < gvRuleSet.RowCount; iHandle++)
                    if (LibData.ToInt(gvRuleSet.GetDataRow(iHandle)["RULE_ID"]) == iRuleId)
                        gvRuleSet.FocusedRowHandle = iHandle;
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "MoveRule", this.Name, "WorkOrder"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>Opens the template import; in the workbook mode (bulk creation of rule sets) when bFromWorkbook.</summary>
        private void ImportPlanningTemplates(bool bFromWorkbook)
        {
            try
            {
                using (frmImportPlanningTemplates oFrmImport = new frmImportPlanningTemplates(ref oTools, txtOrderNo.Text))
                {
                    // The destination order is set after construction and before the dialog is
                    // shown.
                    oFrmImport.iDestProjectId = iOrder_ID;
                    if (bFromWorkbook)
                        ((RadioButton)oFrmImport.Controls.Find("optImportFromExcel", true)[0]).Checked = true;
                    if (oFrmImport.ShowDialog(this) == DialogResult.OK)
                        FillRuleSets();
                }
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "ImportPlanningTemplates", this.Name, "WorkOrder"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btnAddRuleSet_Click(object sender, EventArgs e)
        {
            try
            {
                // Rule set id 0 opens the dialog for a new set of this order. This constructor
                // call passes no read-only flag.
                using (frmRuleSetMaster oFrmRuleSet = new frmRuleSetMaster(ref oTools, iOrder_ID, txtOrderNo.Text, 0))
                {
                    if (oFrmRuleSet.ShowDialog(this) == DialogResult.OK)
                        FillRuleSets();
                }
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "btnAddRuleSet_Click", this.Name, "WorkOrder"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>A new rule in the focused rule set; "save and stay" may have saved rules even when the dialog is then cancelled.</summary>
        private void btnAddRule_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow oDrRule;
                int iRuleSetId = FocusedRuleSet(out oDrRule);
                // Any focused row gives its set, whether it is a group row, a rule or a set's
                // empty row. Only an empty focus prompts the user.
                if (iRuleSetId == 0)
                {
                    MessageBox.Show("Please select a rule set.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                using (frmRuleOfCredit oFrmRule = new frmRuleOfCredit(ref oTools, iRuleSetId, 0, iOrder_ID))
                {
                    oFrmRule.ShowDialog(this);
                }
                FillRuleSets();
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "btnAddRule_Click", this.Name, "WorkOrder"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btnBulkCreate_Click(object sender, EventArgs e)
        {
            ImportPlanningTemplates(true);
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            MoveRule(1);
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            ImportPlanningTemplates(false);
        }

        private void btnImport_MouseHover(object sender, EventArgs e)
        {
        }

        private void btnRefreshWBS_Click(object sender, EventArgs e)
        {
            // The refresh panel and its split container are shown together. cmdCancelRefresh_Click
            // hides both again.
            splitContainer6.Visible = true;
            gbRefreshWBS.Visible = true;
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            RefreshPlanningTemplate();
        }

        private void btnRuleProperty_Click(object sender, EventArgs e)
        {
            try
            {
                OpenRuleOrRuleSet();
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "btnRuleProperty_Click", this.Name, "WorkOrder"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Removes the focused rule, or the focused rule set (a group row, or a set without rules) with its
        /// rules, after the user agrees. The tasks the set was given to keep no rule set.
        /// </summary>
        private void btnRuleRemove_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow oDrRule;
                int iRuleSetId = FocusedRuleSet(out oDrRule);
                if (iRuleSetId == 0)
                    return;
                // The set name comes from the focused row, or from the first child of a focused
                // group row, the same way FocusedRuleSet finds the set.
                string sName = oDrRule == null ? "rule set " + gvRuleSet.GetDataRow(gvRuleSet.IsGroupRow(gvRuleSet.FocusedRowHandle) ? gvRuleSet.GetChildRowHandle(gvRuleSet.FocusedRowHandle, 0) : gvRuleSet.FocusedRowHandle)["RULE_SET_NAME"]
                    : "rule " + oDrRule["RULE_DESCRIPTION"];
                if (MessageBox.Show("Do you want to remove the " + sName + "?", oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
                // One series of deletes serves both cases. sKey decides whether the subquery picks
                // the one rule or every rule of the set. Example: removing set 12 gives "(SELECT
                // RULE_ID FROM ORDER_RULE WHERE RULE_SET_ID = @ID)" with @ID = 12.
                string sKey = oDrRule == null ? "RULE_SET_ID" : "RULE_ID";
                object oId = oDrRule == null ? iRuleSetId : oDrRule["RULE_ID"];
                string sRules = "(SELECT RULE_ID FROM ORDER_RULE WHERE " + sKey + " = @ID)";
                // The deletes run from the deepest table up: custom LOV details, custom details,
                // rule details, and then the rules. Each subquery reads rule ids from ORDER_RULE,
                // so these deletes must come before the ORDER_RULE delete.
                LibData.Execute(oTools, "DELETE FROM ORDER_RULE_CUSTOM_LOV_DTLS WHERE CUSTOM_RULE_ID IN (SELECT CUSTOM_RULE_ID FROM ORDER_RULE_CUSTOM_DTLS WHERE RULE_ID IN " + sRules + ")", "@ID", oId);
                LibData.Execute(oTools, "DELETE FROM ORDER_RULE_CUSTOM_DTLS WHERE RULE_ID IN " + sRules, "@ID", oId);
                LibData.Execute(oTools, "DELETE FROM ORDER_RULE_DTLS WHERE RULE_ID IN " + sRules, "@ID", oId);
                LibData.Execute(oTools, "DELETE FROM ORDER_RULE WHERE " + sKey + " = @ID", "@ID", oId);
                if (oDrRule == null)
                {
                    // Only when a whole set is removed: tasks pointing at the set are cleared
                    // first, and then the set's master row is deleted.
                    LibData.Execute(oTools, "UPDATE WBS_DETAILS SET RULE_SET_ID = NULL WHERE RULE_SET_ID = @ID", "@ID", oId);
                    LibData.Execute(oTools, "DELETE FROM ORDER_RULE_SET_MSTR WHERE RULE_SET_ID = @ID", "@ID", oId);
                }
                FillRuleSets();
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "btnRuleRemove_Click", this.Name, "WorkOrder"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>Shows or hides the rules' schedule (planned and forecast finish dates, edited in the grid).</summary>
        private void btnScheduling_Click(object sender, EventArgs e)
        {
            // The forecast column copies the plan column's new state, so the two columns are
            // always shown or hidden together.
            gcPlanFinshDate.Visible = !gcPlanFinshDate.Visible;
            gcForeCastFinishDate.Visible = gcPlanFinshDate.Visible;
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            MoveRule(-1);
        }

        private void cmdCancelRefresh_Click(object sender, EventArgs e)
        {
            splitContainer6.Visible = false;
            gbRefreshWBS.Visible = false;
        }

        private void gbRefreshWBS_Enter(object sender, EventArgs e)
        {
        }

        private void grdRuleOfCredit_Click(object sender, EventArgs e)
        {
        }

        private void grdRuleOfCredit_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                OpenRuleOrRuleSet();
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "grdRuleOfCredit_MouseDoubleClick", this.Name, "WorkOrder"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void grdRuleOfCredit_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void gvRuleSet_CustomSummaryCalculate_1(object sender, DevExpress.Data.CustomSummaryEventArgs e)
        {
        }

        private void gvRuleSet_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
        }

        private void gvRuleSet_InvalidRowException(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
        {
        }

        private void gvRuleSet_InvalidValueException(object sender, DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e)
        {
        }

        /// <summary>
        /// Saves the dates and percentages edited in the grid (UPDATE_RULE). A percentage beyond the range of
        /// its set (0-100, or 0-10,000,000 for a quantity set, as gvRuleSet_FocusedColumnChanged sets the
        /// editor) is refused and the edit undone.
        /// </summary>
        private void gvRuleSet_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            // The grid's data source may be the table itself or a view over it; either way the
            // table is used.
            DataTable oDtRules = grdRuleOfCredit.DataSource as DataTable ?? (grdRuleOfCredit.DataSource as DataView)?.Table;
            string sMsg = string.Empty;
            try
            {
                // This collects every modified rule row of the table, not only the row being
                // validated, so all pending edits go out in one update. The result is null when
                // there is no table, and the method returns.
                DataRow[] aoChanged = oDtRules?.Select("RULE_ID IS NOT NULL", "", DataViewRowState.ModifiedCurrent);
                if (aoChanged == null || aoChanged.Length == 0)
                    return;
                foreach (DataRow oDrRule in aoChanged)
                {
                    // Example: a set with RULE_SET_TYPE 1 and PROGRESS_VALUE_TYPE 2 allows up to
                    // 10,000,000; any other combination caps at 100. A value of 150 in a capped
                    // set throws before anything is saved.
                    decimal dMax = LibData.ToInt(oDrRule["RULE_SET_TYPE"]) == 1 && LibData.ToInt(oDrRule["PROGRESS_VALUE_TYPE"]) == 2 ? 10000000 : 100;
                    // Null percentages skip the range check and are sent as empty text below.
                    foreach (string sColumn in new[] { "COMPLETION_PERCENTAGE_RULE", "COMPLETION_CUST_PERCENTAGE_RULE" })
                        if (oDrRule[sColumn] != DBNull.Value && (Convert.ToDecimal(oDrRule[sColumn]) < 0 || Convert.ToDecimal(oDrRule[sColumn]) > dMax))
                            throw new Exception("The percentage of the rule " + oDrRule["RULE_DESCRIPTION"] + " must be between 0 and " + dMax + ".");
                }
                cProject oProject = new cProject(ref oTools);
                DataSet oDsInput = null;
                // The input schema for process 19 is requested, and its UPDATE_RULE table is
                // filled below.
                if (oProject.GetSchemaUpdateProject(ref oDsInput, new int[] { 19 }, ref sMsg) != ReturnCode_Nucleus.Successful)
                    throw new Exception(sMsg);
                // The main row carries 1 and the order id. The same 1 appears as PROCESS_ID on
                // each update row below.
                oDsInput.Tables["INPUT_MAIN"].Rows.Add(1, iOrder_ID);
                foreach (DataRow oDrRule in aoChanged)
                {
                    DataRow oDrUpdate = oDsInput.Tables["UPDATE_RULE"].NewRow();
                    oDrUpdate["PROCESS_ID"] = 1;
                    oDrUpdate["RULE_ID"] = oDrRule["RULE_ID"];
                    foreach (string sColumn in new[] { "COMPLETION_PERCENTAGE_RULE", "COMPLETION_CUST_PERCENTAGE_RULE", "PLAN_FINISH_DATE", "FORECAST_FINISH_DATE" })
                        oDrUpdate[sColumn] = oDrRule[sColumn] is DateTime ? ((DateTime)oDrRule[sColumn]).ToString("yyyy-MM-dd HH:mm:ss") : oDrRule[sColumn].ToString();
                    oDsInput.Tables["UPDATE_RULE"].Rows.Add(oDrUpdate);
                }
                if (oProject.UpdateProject(ref oDsInput, ref sMsg) != ReturnCode_Nucleus.Successful)
                    throw new Exception(sMsg);
                // Accepting after a successful update keeps the same edits from being sent again
                // on the next validation.
                oDtRules.AcceptChanges();
            }
            catch (Exception ex)
            {
                // On any failure, every pending edit in the table is undone, including valid edits
                // in other rows.
                oDtRules.RejectChanges();
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "gvRuleSet_ValidateRow", this.Name, "WorkOrder"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void label14_Click(object sender, EventArgs e)
        {
        }

        private void label2_Click(object sender, EventArgs e)
        {
        }

        private void repositoryItemDateEdit1_EditValueChanged(object sender, EventArgs e)
        {
        }

        private void repositoryItemDateEdit1_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void repositoryItemDateEdit1_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private void repositoryItemSpinEdit1_EditValueChanged(object sender, EventArgs e)
        {
        }

        private void splitContainer6_Panel1_Paint(object sender, PaintEventArgs e)
        {
        }

        private void splitContainer6_Panel2_Paint(object sender, PaintEventArgs e)
        {
        }

        private void splitContainer6_SplitterMoved(object sender, SplitterEventArgs e)
        {
        }

        private void tlpPlanningProperties_Paint(object sender, PaintEventArgs e)
        {
        }
        #endregion Planning template

        #region Approval and internal status codes
        /// <summary>Loads the order's approval status codes (with the order's customer) into grdAppStatusCode, read-only.</summary>
        private void FillApprovalCodeMap(ref string sErr)
        {
            try
            {
                // The inner join with ORDER_MASTER adds the order's customer to each code row. The
                // codes are read for iOrder_ID.
                grdAppStatusCode.DataSource = LibData.Query(oTools, "SELECT OM.CUSTOMER, AC.APP_STAT_CODE, AC.DESCRIPTION, AC.PERCENTAGE_APPROVAL, AC.FIRST_ANTICIPATED,"
                    + " AC.CLIENT_CODE, AC.REVISION_REQUIRED FROM ORDER_APP_STATUS_CODES AC INNER JOIN ORDER_MASTER OM ON OM.ORDER_ID = AC.ORDER_ID"
                    + " WHERE AC.ORDER_ID = @ORDER_ID ORDER BY AC.APP_STAT_CODE", "@ORDER_ID", iOrder_ID);
                // The editable columns are locked on every load. The first click on btnUpdate
                // opens them again.
                SetCodesEditable(gvAppStatusCode, false, gcCustomerApprovalCode, gcPercentage, gcFirstAnticipated, gcRevisionRequired);
                // Update and reset are enabled only while the order has at least one approval
                // code.
                btnUpdate.Enabled = btnResetApprCode.Enabled = gvAppStatusCode.RowCount > 0;
            }
            catch (Exception ex)
            {
                // The error goes back through sErr instead of a message box, so the caller decides
                // whether to show it.
                sErr = ex.Message;
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "FillApprovalCodeMap", this.Name, "WorkOrder"); }
                catch { }
            }
        }

        /// <summary>Loads the order's internal status codes into gcISCMapping, read-only.</summary>
        private void ISCopen()
        {
            try
            {
                gcISCMapping.DataSource = LibData.Query(oTools, "SELECT ORDER_ID, INT_STATUS_CODE, INT_STATUS_DESC FROM ORDER_INT_STATUS_CODES"
                    + " WHERE ORDER_ID = @ORDER_ID ORDER BY INT_STATUS_CODE", "@ORDER_ID", iOrder_ID);
                // Only the description column is switched, together with the view flag that
                // btnISCEdit_Click_1 tests.
                SetCodesEditable(gvISCMApping, false, gcISDesc);
                // Edit and restore are enabled only while the order has at least one internal
                // code.
                btnISCEdit.Enabled = btnISCRestore.Enabled = gvISCMApping.RowCount > 0;
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "ISCopen", this.Name, "WorkOrder"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// The view's Editable flag and each listed column's AllowEdit are set together. The view
        /// flag is also the state that btnUpdate_Click and btnISCEdit_Click_1 test to choose
        /// between opening for editing and saving.
        /// </summary>
        private static void SetCodesEditable(DevExpress.XtraGrid.Views.Grid.GridView gvCodes, bool bEditable, params DevExpress.XtraGrid.Columns.GridColumn[] aoColumns)
        {
            gvCodes.OptionsBehavior.Editable = bEditable;
            foreach (DevExpress.XtraGrid.Columns.GridColumn oColumn in aoColumns)
                oColumn.OptionsColumn.AllowEdit = bEditable;
        }

        /// <summary>
        /// Replaces the order's copies of these status codes (process 9 approval, 10 internal): each is removed
        /// and added again with the row's values in one update. asColumns[0] is the code.
        /// </summary>
        private void SaveStatusCodes(int iProcess, string sTable, DataRow[] aoRows, params string[] asColumns)
        {
            string sMsg = string.Empty;
            DataSet oDsInput = null;
            cProject oProject = new cProject(ref oTools);
            // The schema for the requested process gives INPUT_MAIN and the REMOVE_ and ADD_
            // tables named after sTable. Any failure throws, and the calling handler reports it.
            if (oProject.GetSchemaUpdateProject(ref oDsInput, new int[] { iProcess }, ref sMsg) != ReturnCode_Nucleus.Successful)
                throw new Exception(sMsg);
            oDsInput.Tables["INPUT_MAIN"].Rows.Add(1, iOrder_ID);
            foreach (DataRow oDrCode in aoRows)
            {
                // Example: process 9 with sTable "APP_STATUS_CODE" writes to
                // REMOVE_APP_STATUS_CODE and ADD_APP_STATUS_CODE. The remove row holds 1 and the
                // code.
                oDsInput.Tables["REMOVE_" + sTable].Rows.Add(1, oDrCode[asColumns[0]]);
                DataRow oDrAdd = oDsInput.Tables["ADD_" + sTable].NewRow();
                oDrAdd["PROCESS_ID"] = 1;
                // Values are copied by column name, so each source row must carry every listed
                // column under exactly that name. The restore queries use aliases for this reason.
                foreach (string sColumn in asColumns)
                    oDrAdd[sColumn] = oDrCode[sColumn];
                oDsInput.Tables["ADD_" + sTable].Rows.Add(oDrAdd);
            }
            if (oProject.UpdateProject(ref oDsInput, ref sMsg) != ReturnCode_Nucleus.Successful)
                throw new Exception(sMsg);
        }

        /// <summary>The rows selected in the view (the focused one when none is).</summary>
        private static DataRow[] SelectedCodes(DevExpress.XtraGrid.Views.Grid.GridView gvCodes)
        {
            int[] aiHandles = gvCodes.GetSelectedRows();
            // With no selection, the focused row alone is taken.
            if (aiHandles.Length == 0)
                aiHandles = new[] { gvCodes.FocusedRowHandle };
            // Handles without a data row, such as group rows or an invalid focus handle, are
            // dropped, so the result can be empty.
            return aiHandles.Select(i => gvCodes.GetDataRow(i)).Where(o => o != null).ToArray();
        }

        /// <summary>The first click opens the client code, percentage and flags for editing; the next saves the changed codes.</summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            string sErr = string.Empty;
            try
            {
                if (!gvAppStatusCode.OptionsBehavior.Editable)
                {
                    // The percentage column gets the rpiPercentage editor before the columns are
                    // opened for editing.
                    gcPercentage.ColumnEdit = rpiPercentage;
                    SetCodesEditable(gvAppStatusCode, true, gcCustomerApprovalCode, gcPercentage, gcFirstAnticipated, gcRevisionRequired);
                    return;
                }
                // Posting pushes the value still open in the active cell into its row, so that row
                // counts as modified.
                gvAppStatusCode.PostEditor();
                // Only rows changed since the last load are saved. The load's rows start
                // unmodified because they come fresh from the query.
                DataRow[] aoChanged = ((DataTable)grdAppStatusCode.DataSource).Select("", "", DataViewRowState.ModifiedCurrent);
                if (aoChanged.Length > 0)
                    SaveStatusCodes(9, "APP_STATUS_CODE", aoChanged, "APP_STAT_CODE", "DESCRIPTION", "CLIENT_CODE", "PERCENTAGE_APPROVAL", "FIRST_ANTICIPATED", "REVISION_REQUIRED");
                // Reloading both shows the saved values and locks the columns again, so the next
                // click opens editing anew.
                FillApprovalCodeMap(ref sErr);
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "btnUpdate_Click", this.Name, "WorkOrder"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btnUpdate_MouseEnter(object sender, EventArgs e)
        {
        }

        /// <summary>The selected approval codes of the order take the values of the approval status master again.</summary>
        private void btnResetApprCode_Click(object sender, EventArgs e)
        {
            string sErr = string.Empty;
            try
            {
                // One master query runs per selected code. A code missing from APPROV_STAT_MSTR
                // yields no row and stays as it is.
                DataRow[] aoMaster = SelectedCodes(gvAppStatusCode).SelectMany(o => LibData.Query(oTools, "SELECT APP_STAT_CODE, DESCRIPTION, CLIENT_CODE, PERCENTAGE_APPROVAL,"
                    + " FIRST_ANTICIPATED, REVISION_REQUIRED FROM APPROV_STAT_MSTR WHERE APP_STAT_CODE = @CODE", "@CODE", o["APP_STAT_CODE"]).Select()).ToArray();
                if (aoMaster.Length > 0)
                    SaveStatusCodes(9, "APP_STATUS_CODE", aoMaster, "APP_STAT_CODE", "DESCRIPTION", "CLIENT_CODE", "PERCENTAGE_APPROVAL", "FIRST_ANTICIPATED", "REVISION_REQUIRED");
                FillApprovalCodeMap(ref sErr);
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "btnResetApprCode_Click", this.Name, "WorkOrder"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btnResetApprCode_MouseEnter(object sender, EventArgs e)
        {
        }

        /// <summary>The first click opens the descriptions for editing; the next saves the changed codes.</summary>
        private void btnISCEdit_Click_1(object sender, EventArgs e)
        {
            try
            {
                if (!gvISCMApping.OptionsBehavior.Editable)
                {
                    SetCodesEditable(gvISCMApping, true, gcISDesc);
                    return;
                }
                // As in btnUpdate_Click, the open editor is posted so its value is included in the
                // modified rows.
                gvISCMApping.PostEditor();
                DataRow[] aoChanged = ((DataTable)gcISCMapping.DataSource).Select("", "", DataViewRowState.ModifiedCurrent);
                if (aoChanged.Length > 0)
                    SaveStatusCodes(10, "INT_STATUS_CODE", aoChanged, "INT_STATUS_CODE", "INT_STATUS_DESC");
                // Reloading relocks the description column, returning the button to its
                // open-for-editing role.
                ISCopen();
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "btnISCEdit_Click_1", this.Name, "WorkOrder"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btnISCEdit_MouseEnter_1(object sender, EventArgs e)
        {
        }

        /// <summary>The selected internal status codes of the order take the master's description again.</summary>
        private void btnISCRestore_Click_1(object sender, EventArgs e)
        {
            try
            {
                // The aliases rename the master's columns to the order table's names, since
                // SaveStatusCodes copies values by column name.
                DataRow[] aoMaster = SelectedCodes(gvISCMApping).SelectMany(o => LibData.Query(oTools, "SELECT INTR_STAT_CODE AS INT_STATUS_CODE, INTR_STAT_DESC AS INT_STATUS_DESC"
                    + " FROM INT_STAT_MSTR WHERE INTR_STAT_CODE = @CODE", "@CODE", o["INT_STATUS_CODE"]).Select()).ToArray();
                if (aoMaster.Length > 0)
                    SaveStatusCodes(10, "INT_STATUS_CODE", aoMaster, "INT_STATUS_CODE", "INT_STATUS_DESC");
                ISCopen();
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "btnISCRestore_Click_1", this.Name, "WorkOrder"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btnISCRestore_MouseEnter_1(object sender, EventArgs e)
        {
        }
        #endregion Approval and internal status codes
    }
}
