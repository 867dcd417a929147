// Project team, view resources and external resources (tabs Project team, Project view resources, External resources).
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Nucleus_GateWay;
using WBizLogic;
using static Shared.NucleusEnumerators;

namespace WorkOrder
{
    public partial class frmOrder : System.Windows.Forms.Form
    {
        #region Project team
        /// <summary>
        /// Loads the order's team (ORDER_RESOURCES) into oDsProjectTeam and binds grdPrjTeam to its view, which
        /// UpdateOrder reads back. GROUP_DESC lists the member's roles on the order (ORDER_RES_GROUP), comma-separated;
        /// ROLE_B_DURATION_HR is their budgeted time and DIFFERENCE the member's budget less it. No schedule or time
        /// log is kept here, so S_DURATION and A_DURATION are 0. Returns 1, 0 without an order, -1 on failure.
        /// </summary>
        private int FillProjectTeam(ref string sErr)
        {
            try
            {
                // Without a stored order nothing is read, and oDsProjectTeam keeps whatever it
                // held.
                if (iSharedOrderId <= 0)
                    return 0;
                // Users, calendars and positions are LEFT joins, so a member with no match still
                // appears, with empty names. B_DURATION_ORG is a second copy of the budget as
                // loaded. GROUP_DESC, ROLE_B_DURATION_HR and DIFFERENCE start empty and are filled
                // in the loop below.
                DataTable oDtTeam = LibData.Query(oTools, "SELECT OR1.LOGIN_NAME, UM.USER_NAME, OR1.EDIT_PROJECT, OR1.EDIT_WBS, OR1.ALLOW_TIMELOG, OR1.BUDGETED_DURATION,"
                    + " OR1.BUDGETED_DURATION AS B_DURATION_ORG, 0 AS S_DURATION, 0 AS A_DURATION, OR1.CALENDAR_ID, CM.CALENDAR_NAME, OR1.COST_PER_HOUR, UM.ORIGIN_CODE,"
                    + " OR1.POSITION_CODE, PM.POSITION_NAME, OR1.IS_APPROVER, '' AS GROUP_DESC, 0.00 AS ROLE_B_DURATION_HR, 0.00 AS DIFFERENCE FROM ORDER_RESOURCES OR1"
                    + " LEFT OUTER JOIN USER_MSTR UM ON UM.LOGIN_NAME = OR1.LOGIN_NAME LEFT OUTER JOIN CALENDAR_MSTR CM ON CM.CALENDAR_ID = OR1.CALENDAR_ID"
                    + " LEFT OUTER JOIN POSITION_MSTR PM ON PM.POSITION_CODE = OR1.POSITION_CODE"
                    + " WHERE OR1.ORDER_ID = @ORDER_ID ORDER BY UM.USER_NAME, OR1.LOGIN_NAME", "@ORDER_ID", iSharedOrderId);
                // The INNER join drops roles whose group has no USER_GROUP_MSTR row, so such roles
                // are neither listed nor counted. The sort by GROUP_DESC sets the order of the
                // names joined below.
                DataTable oDtRoles = LibData.Query(oTools, "SELECT G.ORDER_ID, G.USER_GROUP_ID, G.LOGIN_NAME, UG.GROUP_DESC, G.BUDGETED_DURATION FROM ORDER_RES_GROUP G"
                    + " INNER JOIN USER_GROUP_MSTR UG ON UG.GROUP_CODE = G.USER_GROUP_ID WHERE G.ORDER_ID = @ORDER_ID ORDER BY UG.GROUP_DESC", "@ORDER_ID", iSharedOrderId);
                // Each member scans all the order's roles and takes those whose login matches,
                // ignoring case. Example: a member budgeted 40 with roles Design 10 and Review 15
                // gets GROUP_DESC "Design, Review", ROLE_B_DURATION_HR 25 and DIFFERENCE 15. A
                // member with no roles gets an empty text, 0, and his whole budget.
                foreach (DataRow oMember in oDtTeam.Rows)
                {
                    List<string> lstGroups = new List<string>();
                    decimal dRoles = 0;
                    foreach (DataRow oRole in oDtRoles.Rows)
                    {
                        if (string.Equals(oRole["LOGIN_NAME"].ToString(), oMember["LOGIN_NAME"].ToString(), StringComparison.OrdinalIgnoreCase))
                        {
                            lstGroups.Add(oRole["GROUP_DESC"].ToString());
                            dRoles += Convert.ToDecimal(oRole["BUDGETED_DURATION"]);
                        }
                    }
                    oMember["GROUP_DESC"] = string.Join(", ", lstGroups);
                    oMember["ROLE_B_DURATION_HR"] = dRoles;
                    // DIFFERENCE goes negative when the roles' time exceeds the member's budget:
                    // 20 less 25 gives -5.
                    oMember["DIFFERENCE"] = Convert.ToDecimal(oMember["BUDGETED_DURATION"]) - dRoles;
                }
                // A new set replaces the old one on every load, and the grid is bound to the new
                // view. Team edits not yet saved are therefore replaced by the stored values.
                oDsProjectTeam = new DataSet();
                oDsProjectTeam.Tables.Add(oDtTeam);
                // Accepting after the loop leaves every row Unchanged, so the computed columns do
                // not count as edits.
                oDsProjectTeam.AcceptChanges();
                grdPrjTeam.DataSource = oDsProjectTeam.Tables[0].DefaultView;
                iVisitedProjectTeamTab = 1;

                // The "all members may" boxes show the team's rights; set detached, so no row is changed.
                chkWBSEdit.CheckedChanged -= new System.EventHandler(this.chkWBSEdit_CheckedChanged);
                chkProjectEdit.CheckedChanged -= new System.EventHandler(this.chkProjectEdit_CheckedChanged);
                // A box is checked only when the team has members and none of them lacks the
                // right; an empty team shows both boxes unchecked.
                chkWBSEdit.Checked = oDtTeam.Rows.Count > 0 && oDtTeam.Select("EDIT_WBS <> 1").Length == 0;
                chkProjectEdit.Checked = oDtTeam.Rows.Count > 0 && oDtTeam.Select("EDIT_PROJECT <> 1").Length == 0;
                // The handlers go back on, so later clicks by the user set the right on every
                // member.
                chkWBSEdit.CheckedChanged += new System.EventHandler(this.chkWBSEdit_CheckedChanged);
                chkProjectEdit.CheckedChanged += new System.EventHandler(this.chkProjectEdit_CheckedChanged);
                // The grid was rebound, so the buttons follow whichever row is now focused.
                EnableTeamButtons();
                return 1;
            }
            catch (Exception ex)
            {
                sErr = ex.Message;
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "FillProjectTeam", this.Name, "WorkOrder"); }
                catch { }
                // The message is handed back in sErr; the caller chooses whether to show it.
                return -1;
            }
        }

        /// <summary>Remove and user groups act on the focused member, so they are enabled only while one is.</summary>
        private void EnableTeamButtons()
        {
            // GetDataRow returns null for a handle that is not a data row, such as in an empty
            // grid.
            bool bMember = gvPrjTeam.GetDataRow(gvPrjTeam.FocusedRowHandle) != null;
            btnRemovePrjTeam.Enabled = bMember;
            button1.Enabled = bMember;
        }

        /// <summary>
        /// Adds the logins that are not yet members to the team through the gateway (ADD_ORDER_RESOURCES), with the
        /// rights of the "all members may" boxes, and reloads the team. 1, or -1 with the message.
        /// </summary>
        private int AddProjectTeam(List<string> lstLogins, ref string sErr)
        {
            cProject oProject = new cProject(ref oTools);
            DataSet oDsProjectUpdate = null;
            // The Main edit's change set is requested first. On any result other than Success, the
            // gateway's message is left in sErr.
            if (oProject.GetSchemaUpdateProject(ref oDsProjectUpdate, new int[] { (int)Project_Edit.Main }, ref sErr) != ReturnCode_Nucleus.Success)
                return -1;
            DataRow oRow = oDsProjectUpdate.Tables["INPUT_MAIN"].NewRow();
            oRow["PROCESS_ID"] = (int)Project_Edit.Main;
            oRow["ORDER_ID"] = iSharedOrderId;
            oDsProjectUpdate.Tables["INPUT_MAIN"].Rows.Add(oRow);
            foreach (string sLogin in lstLogins)
            {
                // Logins already in the loaded team are left out. Quotes are doubled so that a
                // login containing an apostrophe stays one string literal in the filter
                // expression. When no team is loaded, every login is added.
                if (oDsProjectTeam != null && oDsProjectTeam.Tables[0].Select("LOGIN_NAME = '" + sLogin.Replace("'", "''") + "'").Length > 0)
                    continue;
                oRow = oDsProjectUpdate.Tables["ADD_ORDER_RESOURCES"].NewRow();
                oRow["PROCESS_ID"] = (int)Project_Edit.Main;
                oRow["LOGIN_NAME"] = sLogin;
                // New members take the rights the two boxes show at this moment.
                oRow["EDIT_WBS"] = chkWBSEdit.Checked ? 1 : 0;
                oRow["EDIT_PROJECT"] = chkProjectEdit.Checked ? 1 : 0;
                oDsProjectUpdate.Tables["ADD_ORDER_RESOURCES"].Rows.Add(oRow);
            }
            // When every login is already a member, no update is sent and the team is not
            // reloaded.
            if (oDsProjectUpdate.Tables["ADD_ORDER_RESOURCES"].Rows.Count == 0)
                return 1;
            if (oProject.UpdateProject(ref oDsProjectUpdate, ref sErr) == ReturnCode_Nucleus.Fail)
                return -1;
            // The reload's result is returned, so a failure there also reaches the caller as -1.
            return FillProjectTeam(ref sErr);
        }

        /// <summary>The team changed in a dialog (resource pool, user groups): it is loaded again.</summary>
        private void oTeam_eOnUpdateSucc(object sender, EventArgs e)
        {
            // The reload's error text is ignored.
            string sErr = string.Empty;
            FillProjectTeam(ref sErr);
        }

        /// <summary>The member of the focused row, or null (the user is told to select one).</summary>
        private DataRow FocusedTeamMember()
        {
            // The message asks the user to select a member; callers simply return on null.
            DataRow oMember = gvPrjTeam.GetDataRow(gvPrjTeam.FocusedRowHandle);
            if (oMember == null)
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_7717"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return oMember;
        }

        /// <summary>
        /// Gives the focused member a position (POSITION_MSTR) picked from the list. The save's change set has no
        /// position, so it is stored at once in ORDER_RESOURCES.POSITION_CODE and the team reloaded.
        /// </summary>
        private void btnAddPosition_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow oMember = FocusedTeamMember();
                if (oMember == null)
                    return;
                // The using block disposes the picker once the choice has been read.
                using (Search.frmGridDialog oPick = new Search.frmGridDialog())
                {
                    oPick.Text = "Select Position";
                    oPick.ShowRows(Search.frmGridDialog.Query(oTools, "SELECT POSITION_CODE, POSITION_NAME FROM POSITION_MSTR ORDER BY POSITION_NAME"), false);
                    if (oPick.ShowDialog(this) != DialogResult.OK)
                        return;
                    // Only the first chosen position is used; an empty choice changes nothing.
                    DataTable oDtChosen = oPick.ChosenRows();
                    if (oDtChosen.Rows.Count > 0)
                        SetPosition(oMember, oDtChosen.Rows[0]["POSITION_CODE"]);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged first, then shown to the user as errors.
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "btnAddPosition_Click", this.Name, "WorkOrder"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>Stores the member's position (DBNull for none) and reloads the team.</summary>
        private void SetPosition(DataRow oMember, object oPositionCode)
        {
            string sErr = string.Empty;
            // No change set is involved: the UPDATE runs straight against ORDER_RESOURCES for this
            // order and login, and an exception goes to the caller's catch.
            LibData.Execute(oTools, "UPDATE ORDER_RESOURCES SET POSITION_CODE = @POSITION_CODE WHERE ORDER_ID = @ORDER_ID AND LOGIN_NAME = @LOGIN_NAME",
                "@POSITION_CODE", oPositionCode, "@ORDER_ID", iSharedOrderId, "@LOGIN_NAME", oMember["LOGIN_NAME"]);
            // The reload builds a new oDsProjectTeam, so other team edits not yet saved are
            // replaced by the stored values. Its error text is ignored.
            FillProjectTeam(ref sErr);
        }

        /// <summary>Adds users to the team: the user picker, ticked with the members; the newly ticked join.</summary>
        private void btnAddUsers_Click(object sender, EventArgs e)
        {
            string sErr = string.Empty;
            DataSet oDsUsers = new DataSet();
            try
            {
                // The current members must be loaded, since the picker shows them as ticked.
                if (iSharedOrderId <= 0 || oDsProjectTeam == null)
                    return;
                // ToTable copies the two columns of the view's rows into a new table, so the
                // picker's changes do not touch the team's own rows.
                oDsUsers.Tables.Add(oDsProjectTeam.Tables[0].DefaultView.ToTable(false, "LOGIN_NAME", "USER_NAME"));
                Search.CommomSearch oSearch = new Search.CommomSearch(ref oTools);
                // Any result other than Pass, including a cancel, ends here. A message is shown
                // only when the search filled one.
                if (oSearch.Get_SelectUsers(ref oDsUsers, ref sErr, false) != (int)ReturnCode_Nucleus.Pass)
                {
                    if (sErr.Length > 0)
                        MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                List<string> lstLogins = new List<string>();
                // Rows with ROW_STATUS A are taken as the users to add; AddProjectTeam again
                // leaves out logins already on the team.
                foreach (DataRow oUser in oDsUsers.Tables[0].Select("ROW_STATUS = 'A'"))
                    lstLogins.Add(oUser["LOGIN_NAME"].ToString());
                if (AddProjectTeam(lstLogins, ref sErr) == -1)
                    throw new Exception(sErr);
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "btnAddUsers_Click", this.Name, "WorkOrder"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Makes the focused member the team's approver (ORDER_RESOURCES.IS_APPROVER, one per order; his row is drawn
        /// in blue). The save's change set has no approver, so it is stored at once and the team reloaded.
        /// </summary>
        private void btnApprover_Click(object sender, EventArgs e)
        {
            string sErr = string.Empty;
            try
            {
                DataRow oMember = FocusedTeamMember();
                if (oMember == null)
                    return;
                // One UPDATE sets 1 on the chosen login and 0 on every other member of the order,
                // so afterwards only that member is the approver. With three members, the focused
                // one gets 1 and the other two get 0, even if one of them was the approver before.
                LibData.Execute(oTools, "UPDATE ORDER_RESOURCES SET IS_APPROVER = CASE WHEN LOGIN_NAME = @LOGIN_NAME THEN 1 ELSE 0 END WHERE ORDER_ID = @ORDER_ID",
                    "@LOGIN_NAME", oMember["LOGIN_NAME"], "@ORDER_ID", iSharedOrderId);
                FillProjectTeam(ref sErr);
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "btnApprover_Click", this.Name, "WorkOrder"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>Adds the users of a discipline (USER_MSTR.DISPLN_CODE) to the team.</summary>
        private void btnDiscpl_Click(object sender, EventArgs e)
        {
            string sErr = string.Empty;
            DataSet oDsDiscipline = null;
            try
            {
                if (iSharedOrderId <= 0)
                    return;
                Search.CommomSearch oSearch = new Search.CommomSearch(ref oTools);
                // A failed search, or one where no discipline was picked, returns without a
                // message. Only the first picked discipline is used.
                if (oSearch.Get_Discipline(ref oDsDiscipline, 0, ref sErr) != 1 || oDsDiscipline.Tables.Count == 0 || oDsDiscipline.Tables[0].Rows.Count == 0)
                    return;
                List<string> lstLogins = new List<string>();
                // All users with that discipline code are gathered. AddProjectTeam skips those
                // already on the team and gives the rest the boxes' rights.
                foreach (DataRow oUser in LibData.Query(oTools, "SELECT LOGIN_NAME FROM USER_MSTR WHERE DISPLN_CODE = @DISPLN_CODE ORDER BY LOGIN_NAME",
                    "@DISPLN_CODE", oDsDiscipline.Tables[0].Rows[0]["DISPLN_CODE"]).Rows)
                    lstLogins.Add(oUser["LOGIN_NAME"].ToString());
                if (AddProjectTeam(lstLogins, ref sErr) == -1)
                    throw new Exception(sErr);
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "btnDiscpl_Click", this.Name, "WorkOrder"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>Brings the workflows in play on the order in line with its team and their roles.</summary>
        private void btnRefreshWF_Click(object sender, EventArgs e)
        {
            string sErr = string.Empty;
            bool bReassignAsync = false;
            try
            {
                if (iSharedOrderId <= 0 || oDsProjectTeam == null)
                    return;
                // The logins come from the team grid's view as currently loaded, as a one-column
                // table.
                DataTable oDtUsers = oDsProjectTeam.Tables[0].DefaultView.ToTable(false, "LOGIN_NAME");
                Workflow.cWorkFlow oWorkflow = new Workflow.cWorkFlow(ref oTools);
                // The wait cursor is put back in finally, whatever the refresh does.
                Cursor.Current = Cursors.WaitCursor;
                // -1 shows M_1498 with the error text. When the refresh sets bReassignAsync, the
                // tools flag bRefreshWFAsynchCall is set and no message is shown. Otherwise M_4507
                // is shown.
                if (oWorkflow.RefreshObjectWorkflows(iSharedOrderId, Shared.Enumerators.RefreshWorkflowEvents.Roles, oDtUsers, ref sErr, ref bReassignAsync) == -1)
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_1498") + sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                else if (bReassignAsync)
                    oTools.bRefreshWFAsynchCall = true;
                else
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_4507"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "btnRefreshWF_Click", this.Name, "WorkOrder"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>Takes the focused member, with his roles on the order, off the team after the user confirms.</summary>
        private void btnRemovePrjTeam_Click(object sender, EventArgs e)
        {
            string sErr = string.Empty;
            try
            {
                DataRow oMember = FocusedTeamMember();
                if (oMember == null)
                    return;
                string sLogin = oMember["LOGIN_NAME"].ToString();
                // The prompt names the member by user name, or by login when the name is empty; No
                // is the default button.
                if (MessageBox.Show(this, oTools.GetMessage("Do you want to remove " + (oMember["USER_NAME"].ToString().Length > 0 ? oMember["USER_NAME"] : sLogin) + " from the team?", 2300064, true),
                    oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                    return;
                // The member's role rows for this order are deleted first, then the member row,
                // each as its own statement.
                LibData.Execute(oTools, "DELETE FROM ORDER_RES_GROUP WHERE ORDER_ID = @ORDER_ID AND LOGIN_NAME = @LOGIN_NAME", "@ORDER_ID", iSharedOrderId, "@LOGIN_NAME", sLogin);
                LibData.Execute(oTools, "DELETE FROM ORDER_RESOURCES WHERE ORDER_ID = @ORDER_ID AND LOGIN_NAME = @LOGIN_NAME", "@ORDER_ID", iSharedOrderId, "@LOGIN_NAME", sLogin);
                // The reload also replaces any team edits not yet saved.
                FillProjectTeam(ref sErr);
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "btnRemovePrjTeam_Click", this.Name, "WorkOrder"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>Gives the order's members roles of their groups (frmResourcePool); the team is reloaded after a save.</summary>
        private void btnResPool_Click(object sender, EventArgs e)
        {
            try
            {
                if (iSharedOrderId <= 0)
                    return;
                frmResourcePool oResourcePool = new frmResourcePool(iSharedOrderId, ref oTools);
                // Hooked before the blocking ShowDialog, so it is in place for a save the dialog
                // reports.
                oResourcePool.eOnUpdateSucc += new EventHandler(oTeam_eOnUpdateSucc);
                oResourcePool.StartPosition = FormStartPosition.CenterParent;
                oResourcePool.ShowDialog(this);
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "btnResPool_Click", this.Name, "WorkOrder"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>Takes the focused member's position away.</summary>
        private void btnRmovePosition_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow oMember = FocusedTeamMember();
                // DBNull clears POSITION_CODE through SetPosition.
                if (oMember != null)
                    SetPosition(oMember, DBNull.Value);
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "btnRmovePosition_Click", this.Name, "WorkOrder"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The focused member's groups on the order and their budgeted time (frmUserGroups); the budgets may be
        /// changed by a user who may save the order. The team is reloaded after a save.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            string sAccessErr = string.Empty;
            try
            {
                DataRow oMember = FocusedTeamMember();
                if (oMember == null)
                    return;
                // The dialog gets the order together with the member's login and display name.
                frmUserGroups oUserGroups = new frmUserGroups(iSharedOrderId, oMember["LOGIN_NAME"].ToString(), oMember["USER_NAME"].ToString(), ref oTools);
                // The ADMIN login, compared in upper case, may always edit the budgets. Anyone
                // else needs Save access to this order, and the access error text is not shown.
                oUserGroups.bCanEditBudgetTime = oTools.LoginName.ToUpper().Equals("ADMIN")
                    || oCSecurity.SM_CheckSecurity(Nucleus_Objects.Nucleus_WorkorderMaster, iSharedOrderId, oTools.LoginName, WSecurity.CSecurity.SecurityAccess.Save, ref sAccessErr);
                oUserGroups.eOnUpdateSucc += new EventHandler(oTeam_eOnUpdateSucc);
                oUserGroups.StartPosition = FormStartPosition.CenterParent;
                oUserGroups.ShowDialog(this);
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "button1_Click", this.Name, "WorkOrder"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>Every member gets the box's project right; the order's Save stores it.</summary>
        private void chkProjectEdit_CheckedChanged(object sender, EventArgs e)
        {
            if (oDsProjectTeam == null || oDsProjectTeam.Tables.Count == 0)
                return;
            // Setting each row leaves it Modified for the order's Save. FillProjectTeam detaches
            // this handler while it sets the box, so loading changes no row.
            foreach (DataRow oMember in oDsProjectTeam.Tables[0].Rows)
                oMember["EDIT_PROJECT"] = chkProjectEdit.Checked ? 1 : 0;
        }

        /// <summary>Every member gets the box's WBS right; the order's Save stores it.</summary>
        private void chkWBSEdit_CheckedChanged(object sender, EventArgs e)
        {
            if (oDsProjectTeam == null || oDsProjectTeam.Tables.Count == 0)
                return;
            // Works as for the project right, but on EDIT_WBS.
            foreach (DataRow oMember in oDsProjectTeam.Tables[0].Rows)
                oMember["EDIT_WBS"] = chkWBSEdit.Checked ? 1 : 0;
        }

        private void grdPrjTeam_Click(object sender, EventArgs e)
        {
            // Clicks and focus changes all refresh the Remove and user-group buttons from the
            // focused row.
            EnableTeamButtons();
        }

        private void grdPrjTeam_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void gvPrjTeam_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
        }

        private void gvPrjTeam_Click(object sender, EventArgs e)
        {
            EnableTeamButtons();
        }

        private void gvPrjTeam_DoubleClick(object sender, EventArgs e)
        {
            // A double-click opens the focused member's user groups, as button1 does.
            button1_Click(sender, e);
        }

        private void gvPrjTeam_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            EnableTeamButtons();
        }

        private void gvPrjTeam_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void gvPrjTeam_KeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>The team's approver is drawn in blue.</summary>
        private void gvPrjTeam_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            DataRow oMember = gvPrjTeam.GetDataRow(e.RowHandle);
            // LibData.ToInt reads the flag; any value other than 1 leaves the default color.
            if (oMember != null && LibData.ToInt(oMember["IS_APPROVER"]) == 1)
                e.Appearance.ForeColor = System.Drawing.Color.Blue;
        }

        /// <summary>The duration basis is read from the radios themselves by UpdateOrder (ACT_DUR_BASED_ON).</summary>
        private void rdbProject_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void rdbWbs_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>Picks the focused member's calendar (CALENDAR_MSTR); the order's Save stores it.</summary>
        private void rpiCalendar_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                // The chosen calendar is written into the member's row, so the grid shows it at
                // once. It reaches the database only when the order is saved.
                DataRow oMember = FocusedTeamMember();
                if (oMember == null)
                    return;
                using (Search.frmGridDialog oPick = new Search.frmGridDialog())
                {
                    oPick.Text = "Select Calendar";
                    oPick.ShowRows(Search.frmGridDialog.Query(oTools, "SELECT CALENDAR_ID, CALENDAR_NAME FROM CALENDAR_MSTR ORDER BY CALENDAR_NAME"), false);
                    if (oPick.ShowDialog(this) != DialogResult.OK)
                        return;
                    DataTable oDtChosen = oPick.ChosenRows();
                    // A cancel or an empty choice leaves the calendar unchanged; only the first
                    // chosen row is used.
                    if (oDtChosen.Rows.Count == 0)
                        return;
                    oMember["CALENDAR_ID"] = oDtChosen.Rows[0]["CALENDAR_ID"];
                    oMember["CALENDAR_NAME"] = oDtChosen.Rows[0]["CALENDAR_NAME"];
                }
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "rpiCalendar_ButtonClick", this.Name, "WorkOrder"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion Project team

        #region External resources
        /// <summary>Loads the order's external resources (people outside the program, known by e-mail) into the tab's grid.</summary>
        private void FillExternalResources()
        {
            try
            {
                // Without a stored order the grid keeps what it already shows.
                if (iSharedOrderId <= 0)
                    return;
                // Each load binds the grid to a fresh query result, replacing the earlier table.
                grdExternalResources.DataSource = LibData.Query(oTools, "SELECT EMAIL_ADDRESS_ID, EMAIL_NAME, EMAIL_ADDRESS, DESIGNATION, COMPANY FROM ORDER_RESOURCES_EXTERNAL"
                    + " WHERE ORDER_ID = @ORDER_ID ORDER BY EMAIL_NAME", "@ORDER_ID", iSharedOrderId).DefaultView;
                // The click handler is called directly to set the edit and remove buttons for the
                // new rows.
                grdExternalResources_Click(grdExternalResources, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "FillExternalResources", this.Name, "WorkOrder"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnAddExtResource_Click(object sender, EventArgs e)
        {
            try
            {
                if (iSharedOrderId <= 0)
                    return;
                frmExternalResources oExternal = new frmExternalResources(ref oTools);
                oExternal.iOrder_Id = iSharedOrderId;
                // With bIsNew set, the dialog is opened to add a resource for iOrder_Id.
                oExternal.bIsNew = true;
                oExternal.StartPosition = FormStartPosition.CenterParent;
                oExternal.ShowDialog(this);
                // The grid is refilled only when the dialog reports a save, so a cancel leaves it
                // as it was.
                if (oExternal.bSavedorUpdated)
                    FillExternalResources();
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "btnAddExtResource_Click", this.Name, "WorkOrder"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>Edits the focused external resource; the dialog writes the saved values into its grid row.</summary>
        private void btnEditExtResource_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow oResource = gvExternalResources.GetDataRow(gvExternalResources.FocusedRowHandle);
                if (oResource == null)
                    return;
                frmExternalResources oExternal = new frmExternalResources(ref oTools);
                oExternal.iOrder_Id = iSharedOrderId;
                oExternal.bIsNew = false;
                // The grid's own row is passed in a one-element array, and no reload follows the
                // dialog.
                oExternal.odtRow = new DataRow[] { oResource };
                oExternal.StartPosition = FormStartPosition.CenterParent;
                oExternal.ShowDialog(this);
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "btnEditExtResource_Click", this.Name, "WorkOrder"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>Removes the selected external resources after the user confirms.</summary>
        private void btnRemoveExtResource_Click(object sender, EventArgs e)
        {
            try
            {
                int[] aiRows = gvExternalResources.GetSelectedRows();
                // With no rows selected, nothing is asked; No is the default button.
                if (aiRows.Length == 0 || MessageBox.Show(this, oTools.GetMessage("Do you want to remove the selected external resources?", 2300064, true),
                    oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                    return;
                // Each selected row is deleted by its EMAIL_ADDRESS_ID. The rows are read from the
                // grid before the single reload at the end; if a delete throws, the earlier
                // deletes stay and the grid is not refilled.
                foreach (int iRow in aiRows)
                    LibData.Execute(oTools, "DELETE FROM ORDER_RESOURCES_EXTERNAL WHERE ORDER_ID = @ORDER_ID AND EMAIL_ADDRESS_ID = @EMAIL_ADDRESS_ID",
                        "@ORDER_ID", iSharedOrderId, "@EMAIL_ADDRESS_ID", gvExternalResources.GetDataRow(iRow)["EMAIL_ADDRESS_ID"]);
                FillExternalResources();
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "btnRemoveExtResource_Click", this.Name, "WorkOrder"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>Edit and remove act on the focused or selected rows, so they are enabled only while there are rows.</summary>
        private void grdExternalResources_Click(object sender, EventArgs e)
        {
            // Both buttons get the same value: enabled whenever the grid has any row, even when
            // none is selected.
            btnEditExtResource.Enabled = btnRemoveExtResource.Enabled = gvExternalResources.RowCount > 0;
        }
        #endregion External resources
    }
}
