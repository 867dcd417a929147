// Transmittal types, boards and life-cycle statuses (tabs Transmittal, Boards, LCS).
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Nucleus_GateWay;
using Shared;
using WBizLogic;
using static Shared.NucleusEnumerators;

namespace WorkOrder
{
    public partial class frmOrder : System.Windows.Forms.Form
    {
        /// <summary>The order's transmittal types as grdTypeMaster shows them; frmTransDetails reads its rows.</summary>
        private DataSet oDsTransmittalTypes;

        #region Transmittal
        private void FillTransmittalTypes()
        {
            try
            {
                // One row per transmittal type of the order, joined to the type master for its ID,
                // description and category. The left join keeps types that have no numbering
                // template, whose TEMPLATE_NAME and TEMPLATE_DESC then come back as DBNull.
                // Several order columns are read a second time under the alias names used by the
                // grid and the details form.
                DataTable oDt = LibData.Query(oTools, "SELECT OTT.*, TT.TRANS_TYPE_ID, TT.TRANS_DESC, TT.CATEGORY, NT.TEMPLATE_NAME, NT.TEMPLATE_NAME AS TEMPLATE_DESC, "
                    + "OTT.IS_CLIENT_DOC_NO_MANDATORY AS CLIENT_DOC_NO_MANDATORY, OTT.CONVERT_RPT_TO_PDF AS CONVERT_RPT_TO_PDF_REQ, OTT.IS_LCS_MANDATORY AS LCS_MANDATORY, "
                    + "OTT.OVERRIDE_DISTR_OPTION AS OVERRIDE_DISTRIBUTIONOPTION FROM ORDER_TRANSMITTAL_TYPES OTT "
                    + "INNER JOIN TRANSMITTAL_TYPE_MSTR TT ON TT.TRANS_TYPE_CODE = OTT.TRANS_TYPE_CODE "
                    + "LEFT JOIN DOC_NUM_TEMPLATE_MSTR NT ON NT.DOC_NUM_TEMPLATE_ID = OTT.NUM_TEMPLATE_ID WHERE OTT.ORDER_ID = @ORDER_ID ORDER BY OTT.TRANS_TYPE_CODE",
                    "@ORDER_ID", iSharedOrderId);
                // Each type's distribution options, worded as the options dialog words them.
                oDt.Columns.Add("DISTRIBUTIONOPTIONDESC");
                // The options arrive ordered by DOC_TYPE, so each type's text lists its document
                // types in that order. An option whose TRANS_TYPE_CODE has no row in oDt matches
                // nothing in the Select below and is left out.
                foreach (DataRow oDr in LibData.Query(oTools, "SELECT O.TRANS_TYPE_CODE, O.NEED_REF_DOC, D.DOC_TYPE_DESC FROM DISTRIBUTION_OPTION_ORDER O "
                    + "INNER JOIN DOC_TYPE_MSTR D ON D.DOC_TYPE = O.DOC_TYPE WHERE O.ORDER_ID = @ORDER_ID ORDER BY O.DOC_TYPE", "@ORDER_ID", iSharedOrderId).Rows)
                {
                    // The description is appended to whatever text the type already has. For
                    // example, options "Drawing" and then "Report" with NEED_REF_DOC 1 give
                    // "Drawing, Report (reference document)". The code goes through CompileSQL
                    // before it is placed in the filter expression.
                    foreach (DataRow oDrType in oDt.Select("TRANS_TYPE_CODE = '" + oTools.CompileSQL(oDr["TRANS_TYPE_CODE"].ToString()) + "'"))
                        oDrType["DISTRIBUTIONOPTIONDESC"] = (oDrType["DISTRIBUTIONOPTIONDESC"].ToString().Length > 0 ? oDrType["DISTRIBUTIONOPTIONDESC"] + ", " : "")
                            + oDr["DOC_TYPE_DESC"] + (LibData.ToInt(oDr["NEED_REF_DOC"]) == 1 ? " (reference document)" : "");
                }
                // A new DataSet is built on every fill rather than reusing the old one. The
                // earlier DataSet object is left as it was, so code still holding it sees the
                // previous rows.
                oDsTransmittalTypes = new DataSet();
                oDsTransmittalTypes.Tables.Add(oDt);
                grdTypeMaster.DataSource = oDt;
                // Button states are worked out again because the rebound grid may have no focused
                // row. An order with no types, for example, disables remove, view and details.
                grdTypeMaster_Click(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                // The logging call has its own try so that a failure while logging cannot stop the
                // message box. The user always sees the original exception's message.
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "FillTransmittalTypes", this.Name, "WorkOrder"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Opens frmTransDetails for a new type (iMode 0), the focused type (1) or, read-only, to view it (2).
        /// The type's linked life-cycle statuses go in and come back into oDtTransmittalLinkedLCS, which the
        /// order's save (UpdateOrder) writes.
        /// </summary>
        private void ShowTransmittalDetails(int iMode)
        {
            try
            {
                // Mode 0 starts with no row. Modes 1 and 2 read the focused row, and the next
                // check returns quietly when there is none.
                DataRow oDrType = iMode == 0 ? null : gvTypeMaster.GetDataRow(gvTypeMaster.FocusedRowHandle);
                // Nothing opens before the order has an id above zero or before
                // FillTransmittalTypes has built oDsTransmittalTypes.
                if (iSharedOrderId <= 0 || oDsTransmittalTypes == null || (iMode != 0 && oDrType == null))
                    return;
                string sCode = oDrType == null ? string.Empty : oDrType["TRANS_TYPE_CODE"].ToString();
                // The codes present before the dialog opens. After an OK, a code that is not in
                // this list marks the type the dialog added.
                List<string> lstCodes = new List<string>();
                foreach (DataRow oDr in oDsTransmittalTypes.Tables[0].Rows)
                    lstCodes.Add(oDr["TRANS_TYPE_CODE"].ToString());

                // A new type passes type ID 0. The shared dataset and tools object are handed to
                // the form by ref.
                using (frmTransDetails oFrm = new frmTransDetails(iSharedOrderId, oDrType == null ? 0 : LibData.ToInt(oDrType["TRANS_TYPE_ID"]), ref oDsTransmittalTypes, ref oTools))
                {
                    // The form receives 0 for a new type and 1 otherwise, so view mode also passes
                    // 1.
                    oFrm.isSelectedLineItem = iMode == 0 ? 0 : 1;
                    // The form always gets a fresh two-column table that holds only this type's
                    // statuses, copied from the window-wide oDtTransmittalLinkedLCS. Edits there
                    // reach the window's table only when SetTransmittalLinkedLCS copies them back
                    // after an OK.
                    oFrm.oDtTransLinkedLCS = new DataTable();
                    oFrm.oDtTransLinkedLCS.Columns.Add("STATUS_CODE");
                    oFrm.oDtTransLinkedLCS.Columns.Add("STATUS_DESC");
                    // For a new type sCode is empty, so the form starts with no linked statuses.
                    if (oDtTransmittalLinkedLCS != null && sCode.Length > 0)
                        foreach (DataRow oDr in oDtTransmittalLinkedLCS.Select("TRANS_TYPE_CODE = '" + oTools.CompileSQL(sCode) + "'"))
                            oFrm.oDtTransLinkedLCS.Rows.Add(oDr["STATUS_CODE"], oDr["STATUS_DESC"]);
                    // Only the form's direct child controls are walked. Every one of them except
                    // the control named btnCancel is disabled.
                    if (iMode == 2)
                        foreach (Control oControl in oFrm.Controls)
                            oControl.Enabled = oControl.Name == "btnCancel";
                    // Any result other than OK leaves the grid and oDtTransmittalLinkedLCS exactly
                    // as they were.
                    if (oFrm.ShowDialog(this) != DialogResult.OK)
                        return;

                    // The reload comes first so that a type the dialog just created is already in
                    // oDsTransmittalTypes for the search below.
                    FillTransmittalTypes();
                    // A row whose code was not there before replaces oDrType. If several codes are
                    // new, the last in code order wins. For a new type with no new code, oDrType
                    // stays null and no statuses are stored. For an existing type it stays the row
                    // read before the reload unless a new code appears.
                    foreach (DataRow oDr in oDsTransmittalTypes.Tables[0].Rows)
                        if (!lstCodes.Contains(oDr["TRANS_TYPE_CODE"].ToString()))
                            oDrType = oDr;
                    // The statuses as the dialog left them replace the type's earlier entries in
                    // oDtTransmittalLinkedLCS.
                    if (oDrType != null)
                        SetTransmittalLinkedLCS(oDrType["TRANS_TYPE_CODE"].ToString(), oDrType["TRANS_DESC"].ToString(), oFrm.oDtTransLinkedLCS);
                }
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "ShowTransmittalDetails", this.Name, "WorkOrder"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>The type's rows of oDtTransmittalLinkedLCS become the statuses of oDtLinked (none when null).</summary>
        private void SetTransmittalLinkedLCS(string sCode, string sDesc, DataTable oDtLinked)
        {
            // The table is created on first use with the four columns that ShowTransmittalDetails
            // and the order save read. Columns added by name only are string columns.
            if (oDtTransmittalLinkedLCS == null)
            {
                oDtTransmittalLinkedLCS = new DataTable();
                foreach (string sColumn in new string[] { "TRANS_TYPE_CODE", "TRANS_DESC", "STATUS_CODE", "STATUS_DESC" })
                    oDtTransmittalLinkedLCS.Columns.Add(sColumn);
            }
            // Removing the type's rows first makes this call a replacement. Calling it twice with
            // the same list leaves one copy of each status, not two.
            foreach (DataRow oDr in oDtTransmittalLinkedLCS.Select("TRANS_TYPE_CODE = '" + oTools.CompileSQL(sCode) + "'"))
                oDtTransmittalLinkedLCS.Rows.Remove(oDr);
            // With null, as the remove button passes, the type is simply dropped. Otherwise each
            // row is stored under the given code and description, so oDtLinked needs only
            // STATUS_CODE and STATUS_DESC.
            if (oDtLinked != null)
                foreach (DataRow oDr in oDtLinked.Rows)
                    oDtTransmittalLinkedLCS.Rows.Add(sCode, sDesc, oDr["STATUS_CODE"], oDr["STATUS_DESC"]);
        }

        /// <summary>
        /// Mode 0: the details dialog for a new type.
        /// </summary>
        private void btnAddTransmittal_Click(object sender, EventArgs e)
        {
            ShowTransmittalDetails(0);
        }

        /// <summary>Removes the focused type from the order with its distribution, options, mail templates, numbering and links.</summary>
        private void btnRemoveTransmittal_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow oDrType = gvTypeMaster.GetDataRow(gvTypeMaster.FocusedRowHandle);
                if (oDrType == null)
                    return;
                string sCode = oDrType["TRANS_TYPE_CODE"].ToString();
                // Button2 is the default, so pressing Enter answers No and nothing is deleted.
                if (MessageBox.Show("Remove the transmittal type " + sCode + " from the project?", oTools.ApplicationName, MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                    return;
                // Each listed table is cleared for this order and code by the same parameterised
                // statement, with ORDER_TRANSMITTAL_TYPES last after its dependent tables. An
                // exception from any delete ends the loop and skips the in-memory clean-up below,
                // going straight to the message.
                foreach (string sTable in new string[] { "ORDER_TRANS_TYPE_LCS", "ORDER_TRANS_TYPE_MAIL_TMPL", "ORDER_TRANS_DISTRIBUTION", "ORDER_TRANS_DISTRIBUTION_EXTERNAL",
                    "DISTRIBUTION_LIST_ORDER_GROUP", "DISTRIBUTION_OPTION_ORDER", "ORDER_TRANS_TYPE_GRP_LINK", "ORDER_TRANS_AUTO_GEN_VALUES", "ORDER_TRANSMITTAL_TYPES" })
                    LibData.Execute(oTools, "DELETE FROM " + sTable + " WHERE ORDER_ID = @ORDER_ID AND TRANS_TYPE_CODE = @TRANS_TYPE_CODE", "@ORDER_ID", iSharedOrderId, "@TRANS_TYPE_CODE", sCode);
                // Its links are gone from the database as well as from the window.
                SetTransmittalLinkedLCS(sCode, string.Empty, null);
                // The saved copy of the links loses the type's rows too, when it is loaded, so
                // both in-memory copies agree with the database.
                if (oDsTransmitalSavedLCS != null && oDsTransmitalSavedLCS.Tables.Count > 0)
                    foreach (DataRow oDr in oDsTransmitalSavedLCS.Tables[0].Select("TRANS_TYPE_CODE = '" + oTools.CompileSQL(sCode) + "'"))
                        oDsTransmitalSavedLCS.Tables[0].Rows.Remove(oDr);
                // The reload also disables remove, view and details when no row is focused
                // afterwards.
                FillTransmittalTypes();
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "btnRemoveTransmittal_Click", this.Name, "WorkOrder"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>Gives the focused type another numbering template.</summary>
        private void btnTemplate_Click(object sender, EventArgs e)
        {
            // -1 stands for no template chosen. If it is still negative after Get_Template, the
            // method returns without changing anything.
            int iTemplateId = -1;
            string sTemplateName = string.Empty;
            string sErr = string.Empty;
            DataSet oDsUpdate = null;
            try
            {
                DataRow oDrType = gvTypeMaster.GetDataRow(gvTypeMaster.FocusedRowHandle);
                if (oDrType == null)
                    return;
                NumberGenerator.NumberGen oNumGen = new NumberGenerator.NumberGen(ref oTools);
                // Get_Template is treated as successful only when it returns 1. Any other value
                // raises an exception with the text it left in sErr.
                if (oNumGen.Get_Template((int)Nucleus_Objects.Document, ref iTemplateId, ref sTemplateName, ref sErr) != 1)
                    throw new Exception(sErr);
                if (iTemplateId < 0)
                    return;
                cProject oProject = new cProject(ref oTools);
                // Fetches the empty dataset for the transmittal-screen update process. Its tables
                // are filled below and sent back through UpdateProject.
                if (oProject.GetSchemaUpdateProject(ref oDsUpdate, new int[] { (int)ProcessCodes.TRANSMITTAL_SCREEN_UPDATE }, ref sErr) != ReturnCode_Nucleus.Success)
                    throw new Exception(sErr);
                // The first value, 1, matches the PROCESS_ID set on the type row below. The second
                // value is the order being changed.
                oDsUpdate.Tables["INPUT_MAIN"].Rows.Add(1, iSharedOrderId);
                // Only the process id, the type code and the new template id are set. The row's
                // other columns keep the defaults that NewRow gives them.
                DataRow oDr = oDsUpdate.Tables["UPDATE_TRANS_TYPE"].NewRow();
                oDr["PROCESS_ID"] = 1;
                oDr["TRANS_TYPE_CODE"] = oDrType["TRANS_TYPE_CODE"];
                oDr["NUM_TEMPLATE_ID"] = iTemplateId;
                oDsUpdate.Tables["UPDATE_TRANS_TYPE"].Rows.Add(oDr);
                if (oProject.UpdateProject(ref oDsUpdate, ref sErr) != ReturnCode_Nucleus.Success)
                    throw new Exception(sErr);
                // The reload shows the type's new TEMPLATE_NAME in the grid.
                FillTransmittalTypes();
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "btnTemplate_Click", this.Name, "WorkOrder"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Mode 1: edit the focused type.
        /// </summary>
        private void btnTransDetails_Click(object sender, EventArgs e)
        {
            ShowTransmittalDetails(1);
        }

        /// <summary>
        /// Mode 2: view the focused type with the form's controls disabled.
        /// </summary>
        private void btnTransView_Click(object sender, EventArgs e)
        {
            ShowTransmittalDetails(2);
        }

        /// <summary>The user groups that may use the focused type (ORDER_TRANS_TYPE_GRP_LINK): ticked ones are linked, the others unlinked.</summary>
        private void btnUserGroups_Click(object sender, EventArgs e)
        {
            string sErr = string.Empty;
            DataSet oDsGroups = null;
            try
            {
                DataRow oDrType = gvTypeMaster.GetDataRow(gvTypeMaster.FocusedRowHandle);
                if (oDrType == null)
                    return;
                string sCode = oDrType["TRANS_TYPE_CODE"].ToString();
                List<string> lstLinked = new List<string>();
                // The groups already linked to the type. They give the starting ticks in the pick
                // list and the base for working out what changed.
                foreach (DataRow oDr in LibData.Query(oTools, "SELECT GROUP_CODE FROM ORDER_TRANS_TYPE_GRP_LINK WHERE ORDER_ID = @ORDER_ID AND TRANS_TYPE_CODE = @TRANS_TYPE_CODE",
                    "@ORDER_ID", iSharedOrderId, "@TRANS_TYPE_CODE", sCode).Rows)
                    lstLinked.Add(oDr["GROUP_CODE"].ToString());
                // Every group of the master is offered with tick boxes. A null result means
                // Cancel, and nothing changes.
                DataTable oDtPicked = PickRows("User Groups - " + sCode, LibData.Query(oTools, "SELECT GROUP_CODE, GROUP_DESC FROM USER_GROUP_MSTR ORDER BY GROUP_DESC"),
                    true, "GROUP_CODE", lstLinked);
                if (oDtPicked == null)
                    return;

                cProject oProject = new cProject(ref oTools);
                if (oProject.GetSchemaManageGroupWiseTransmittalTypeForProject(ref oDsGroups, ref sErr) != ReturnCode_Nucleus.Successful)
                    throw new Exception(sErr);
                oDsGroups.Tables["INPUT_MAIN"].Rows.Add(1, iSharedOrderId);
                // List.Remove returns false for a ticked group that was not linked before, so only
                // new ticks are queued for adding. A linked group that is still ticked comes off
                // lstLinked. For example, linked {A, B} and ticked {B, C} queue C, and lstLinked
                // ends as {A}.
                foreach (DataRow oDr in oDtPicked.Rows)
                    if (!lstLinked.Remove(oDr["GROUP_CODE"].ToString()))
                        oDsGroups.Tables["INPUT_TRANS_TYPE_CODE_ADD"].Rows.Add(1, sCode, oDr["GROUP_CODE"]);
                // The groups left in lstLinked were unticked, and their links are deleted
                // directly. These deletes run before the call below, so they stand even if that
                // call fails.
                foreach (string sGroup in lstLinked)
                    LibData.Execute(oTools, "DELETE FROM ORDER_TRANS_TYPE_GRP_LINK WHERE ORDER_ID = @ORDER_ID AND TRANS_TYPE_CODE = @TRANS_TYPE_CODE AND GROUP_CODE = @GROUP_CODE",
                        "@ORDER_ID", iSharedOrderId, "@TRANS_TYPE_CODE", sCode, "@GROUP_CODE", sGroup);
                // Sends the queued additions. The call is made even when nothing was queued.
                if (oProject.ManageGroupWiseTransmittalTypeForProject(ref oDsGroups, ref sErr) != ReturnCode_Nucleus.Success)
                    throw new Exception(sErr);
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "btnUserGroups_Click", this.Name, "WorkOrder"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>Remove, view and details need a focused type.</summary>
        private void grdTypeMaster_Click(object sender, EventArgs e)
        {
            bool bType = gvTypeMaster.GetDataRow(gvTypeMaster.FocusedRowHandle) != null;
            btnRemoveTransmittal.Enabled = bType;
            btnTransView.Enabled = bType;
            btnTransDetails.Enabled = bType;
        }

        /// <summary>
        /// Same as the details button. With no focused row, ShowTransmittalDetails returns without
        /// opening anything.
        /// </summary>
        private void grdTypeMaster_DoubleClick(object sender, EventArgs e)
        {
            btnTransDetails_Click(sender, e);
        }

        /// <summary>
        /// The button states are checked again on each mouse click in the grid.
        /// </summary>
        private void grdTypeMaster_MouseClick(object sender, MouseEventArgs e)
        {
            grdTypeMaster_Click(sender, e);
        }

        /// <summary>The rows chosen in a pick list of oDt (with bTick, those whose sKey is in aTicked start ticked); null after Cancel.</summary>
        private static DataTable PickRows(string sHeading, DataTable oDt, bool bTick, string sKey, IEnumerable<string> aTicked)
        {
            // The dialog is disposed when the using block ends, after ChosenRows has already been
            // read.
            using (Search.frmGridDialog oFrm = new Search.frmGridDialog())
            {
                oFrm.Text = sHeading;
                // bTick asks for tick boxes. Without them, as for revision series, the caller uses
                // only the first chosen row.
                oFrm.ShowRows(oDt, bTick);
                // A null list skips pre-ticking, as when adding statuses.
                if (aTicked != null)
                    oFrm.Tick(sKey, aTicked);
                return oFrm.ShowDialog() == DialogResult.OK ? oFrm.ChosenRows() : null;
            }
        }
        #endregion Transmittal

        #region Boards
        /// <summary>
        /// Rebuilds oDsBoard from the order's boards and binds grdBoard to it; frmAddBoard receives
        /// this same field by ref. The inner join lists only boards that have a BOARD_MSTR row,
        /// sorted by description.
        /// </summary>
        private void FillBoards()
        {
            try
            {
                oDsBoard = new DataSet();
                oDsBoard.Tables.Add(LibData.Query(oTools, "SELECT OB.ORDER_ID, OB.BOARD_CODE, BM.DESCRIPTION, OB.NEXT_SERIAL_NO, OB.IS_DEFAULT, BM.CHAIRMAN, BM.CONVENOR "
                    + "FROM ORDER_MOM_BOARD OB INNER JOIN BOARD_MSTR BM ON BM.BOARD_CODE = OB.BOARD_CODE WHERE OB.ORDER_ID = @ORDER_ID ORDER BY BM.DESCRIPTION",
                    "@ORDER_ID", iSharedOrderId));
                grdBoard.DataSource = oDsBoard.Tables[0];
                // Button states are worked out again for the rebound grid.
                grdBoard_Click(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "FillBoards", this.Name, "WorkOrder"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Handles eOnAddSucc from frmAddBoard; both the add and the remove path subscribe it so
        /// the grid reloads.
        /// </summary>
        private void oBoard_eventOnAdd(object sender, EventArgs e)
        {
            FillBoards();
        }

        /// <summary>
        /// Opens frmAddBoard in add mode. The grid is reloaded only through eOnAddSucc, not when
        /// the dialog closes.
        /// </summary>
        private void btnAddBoard_Click(object sender, EventArgs e)
        {
            try
            {
                // No board can be added before the order has an id.
                if (iSharedOrderId <= 0)
                    return;
                using (frmAddBoard oBoard = new frmAddBoard(iSharedOrderId, txtOrderNo.Text, ref oDsBoard, ref oTools))
                {
                    oBoard.isSelectedBoard = 0;
                    // The handler is subscribed before ShowDialog so that a success raised during
                    // the dialog reaches FillBoards.
                    oBoard.eOnAddSucc += new EventHandler(oBoard_eventOnAdd);
                    oBoard.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "btnAddBoard_Click", this.Name, "WorkOrder"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnBoardDetails_Click(object sender, EventArgs e)
        {
            ShowBoardDetails();
        }

        /// <summary>The focused board becomes the order's default board.</summary>
        private void btnDefaultBRD_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow oDrBoard = gvBoard.GetDataRow(gvBoard.FocusedRowHandle);
                if (oDrBoard == null)
                    return;
                // One statement sets IS_DEFAULT to 1 for the focused board and to 0 for every
                // other board of the order. For example, A(1) and B(0) with B focused become A(0)
                // and B(1).
                LibData.Execute(oTools, "UPDATE ORDER_MOM_BOARD SET IS_DEFAULT = CASE WHEN BOARD_CODE = @BOARD_CODE THEN 1 ELSE 0 END WHERE ORDER_ID = @ORDER_ID",
                    "@BOARD_CODE", oDrBoard["BOARD_CODE"], "@ORDER_ID", iSharedOrderId);
                // The reload shows the new default flags.
                FillBoards();
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "btnDefaultBRD_Click", this.Name, "WorkOrder"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>The dialog removes the focused board (it asks first), as the systems' removal does with frmPartDetails.</summary>
        private void btnRemoveBoard_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow oDrBoard = gvBoard.GetDataRow(gvBoard.FocusedRowHandle);
                if (oDrBoard == null)
                    return;
                // The dialog is never shown here. It is set up for the focused board and then
                // asked to remove it.
                using (frmAddBoard oBoard = new frmAddBoard(iSharedOrderId, txtOrderNo.Text, ref oDsBoard, ref oTools))
                {
                    oBoard.eOnAddSucc += new EventHandler(oBoard_eventOnAdd);
                    // isSelectedBoard and sBoardCodeCheck are set before formLoading and
                    // RemoveBoard are called. After the removal, the handler wired above reloads
                    // the grid if the dialog raises eOnAddSucc.
                    oBoard.isSelectedBoard = 1;
                    oBoard.sBoardCodeCheck = oDrBoard["BOARD_CODE"].ToString();
                    oBoard.formLoading();
                    oBoard.RemoveBoard();
                }
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "btnRemoveBoard_Click", this.Name, "WorkOrder"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>Remove, details and default need a focused board.</summary>
        private void grdBoard_Click(object sender, EventArgs e)
        {
            bool bBoard = gvBoard.GetDataRow(gvBoard.FocusedRowHandle) != null;
            btnRemoveBoard.Enabled = bBoard;
            btnBoardDetails.Enabled = bBoard;
            btnDefaultBRD.Enabled = bBoard;
        }

        /// <summary>
        /// Double-clicking a board opens its details, like the details button.
        /// </summary>
        private void grdBoard_DoubleClick(object sender, EventArgs e)
        {
            ShowBoardDetails();
        }

        private void grdBoard_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// The buttons update as soon as a row is pressed, before the click completes.
        /// </summary>
        private void grdBoard_MouseDown(object sender, MouseEventArgs e)
        {
            grdBoard_Click(sender, e);
        }
        #endregion Boards

        #region Life-cycle statuses
        /// <summary>
        /// Binds grdLCS to the order's statuses. The left joins keep a status whose master row or
        /// revision series is missing, with a DBNull description or DESCR, as happens for a status
        /// with no series yet.
        /// </summary>
        private void FillLCS()
        {
            try
            {
                grdLCS.DataSource = LibData.Query(oTools, "SELECT OL.ORDER_ID, OL.STATUS_CODE, LSM.STATUS_DESC, OL.REV_SERIES_ID, RS.REV_SERIES_NAME AS DESCR FROM ORDER_LCS OL "
                    + "LEFT JOIN LIFECYCLE_STATUS_MASTER LSM ON LSM.STATUS_CODE = OL.STATUS_CODE LEFT JOIN REV_SERIES_HDR_MST RS ON RS.REV_SERIES_ID = OL.REV_SERIES_ID "
                    + "WHERE OL.ORDER_ID = @ORDER_ID ORDER BY OL.STATUS_CODE", "@ORDER_ID", iSharedOrderId);
                grdLCS_Click(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "FillLCS", this.Name, "WorkOrder"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>Adds the ticked life-cycle statuses of the master that the order does not have yet.</summary>
        private void btnLcsAdd_Click(object sender, EventArgs e)
        {
            try
            {
                if (iSharedOrderId <= 0)
                    return;
                // Only master statuses not yet in ORDER_LCS for this order are offered, so this
                // list cannot insert a status twice. No key or ticks are passed, so every row
                // starts unticked.
                DataTable oDtPicked = PickRows("Life Cycle Statuses", LibData.Query(oTools, "SELECT STATUS_CODE, STATUS_DESC FROM LIFECYCLE_STATUS_MASTER WHERE STATUS_CODE NOT IN "
                    + "(SELECT STATUS_CODE FROM ORDER_LCS WHERE ORDER_ID = @ORDER_ID) ORDER BY STATUS_CODE", "@ORDER_ID", iSharedOrderId), true, null, null);
                if (oDtPicked == null)
                    return;
                // New rows carry only the order and the status; the revision series is set later
                // with the edit button. An exception on any insert stops the loop and skips the
                // reload.
                foreach (DataRow oDr in oDtPicked.Rows)
                    LibData.Execute(oTools, "INSERT INTO ORDER_LCS (ORDER_ID, STATUS_CODE) VALUES (@ORDER_ID, @STATUS_CODE)", "@ORDER_ID", iSharedOrderId, "@STATUS_CODE", oDr["STATUS_CODE"]);
                FillLCS();
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "btnLcsAdd_Click", this.Name, "WorkOrder"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>Gives the focused status its revision series.</summary>
        private void btnLcsEdit_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow oDrLcs = gvLCS.GetDataRow(gvLCS.FocusedRowHandle);
                if (oDrLcs == null)
                    return;
                // Every revision series is offered without tick boxes, and the first chosen row
                // gives the series.
                DataTable oDtPicked = PickRows("Revision Series - " + oDrLcs["STATUS_CODE"], LibData.Query(oTools, "SELECT REV_SERIES_ID, REV_SERIES_NAME FROM REV_SERIES_HDR_MST ORDER BY REV_SERIES_NAME"),
                    false, null, null);
                // Cancel or an empty choice leaves the status as it was.
                if (oDtPicked == null || oDtPicked.Rows.Count == 0)
                    return;
                LibData.Execute(oTools, "UPDATE ORDER_LCS SET REV_SERIES_ID = @REV_SERIES_ID WHERE ORDER_ID = @ORDER_ID AND STATUS_CODE = @STATUS_CODE",
                    "@REV_SERIES_ID", oDtPicked.Rows[0]["REV_SERIES_ID"], "@ORDER_ID", iSharedOrderId, "@STATUS_CODE", oDrLcs["STATUS_CODE"]);
                // The reload shows the series name in the DESCR column.
                FillLCS();
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "btnLcsEdit_Click", this.Name, "WorkOrder"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Removes the focused status from ORDER_LCS after a Yes; the default button is No.
        /// Statuses linked to transmittal types are not touched by this handler.
        /// </summary>
        private void btnLcsRemove_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow oDrLcs = gvLCS.GetDataRow(gvLCS.FocusedRowHandle);
                if (oDrLcs == null)
                    return;
                if (MessageBox.Show("Remove the life cycle status " + oDrLcs["STATUS_CODE"] + " from the project?", oTools.ApplicationName, MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                    return;
                LibData.Execute(oTools, "DELETE FROM ORDER_LCS WHERE ORDER_ID = @ORDER_ID AND STATUS_CODE = @STATUS_CODE", "@ORDER_ID", iSharedOrderId, "@STATUS_CODE", oDrLcs["STATUS_CODE"]);
                FillLCS();
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "btnLcsRemove_Click", this.Name, "WorkOrder"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>The button is hidden when the window loads (frmOrder_Load); no job of the code reaches it.</summary>
        private void btnUserGroupsLCS_Click(object sender, EventArgs e)
        {
        }

        /// <summary>Remove and edit need a focused status.</summary>
        private void grdLCS_Click(object sender, EventArgs e)
        {
            bool bLcs = gvLCS.GetDataRow(gvLCS.FocusedRowHandle) != null;
            btnLcsRemove.Enabled = bLcs;
            btnLcsEdit.Enabled = bLcs;
        }

        /// <summary>
        /// The button states are checked again on each mouse click in the grid.
        /// </summary>
        private void grdLCS_MouseClick(object sender, MouseEventArgs e)
        {
            grdLCS_Click(sender, e);
        }
        #endregion Life-cycle statuses
    }
}
