/*
 * Lets the user pick a source of rule sets (another project or an Excel workbook), preview them in
 * the rule-set grid, check them against the destination project and start the import.
 * btnSelectProject_Click loads the chosen source into the grid, and btnValidateImport_Click acts
 * on it. For a project, it confirms rule-set name overlaps through ValidateDestinationPrjRuleSet
 * and then copies through cProject.CopyPasteProject. For a workbook, it builds oDsImportedData
 * from the tables read earlier and hands it on to ImportPlanningTemplateNuclues.
 * ValidatePlanningTemplate writes warning and error text onto rule rows and widens the form to
 * show them. iDestProjectId, iSourceProjectId, oDsImportedData, oDsExcelData and isImport are
 * form-level state shared across these handlers, and most failures are caught and sent to
 * oTools.ErrorLog instead of reaching the UI.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using WBizLogics;
using Shared;
using DevExpress.XtraEditors.Repository;
using Search;
using Utilities;
using Nucleus_GateWay;
using WMsg;
using Services;
using System.Collections.Generic;
using AppLink;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
namespace WorkOrder
{
    /// <summary>
    /// Form to enable user to import his planning template from his local excel to selected Project
    /// </summary>
    public partial class frmImportPlanningTemplates : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Event to show and hide Detailed view with error and warning details
        /// When hideen, import button will directly import.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDetails_Click(object sender, EventArgs e)
        {
            // Toggles the lower detail panel. When it is collapsed, it is expanded and the window
            // grows to 730x600; otherwise it is collapsed and the window shrinks back to the
            // 730x170 compact size that the Load handler also uses.
            try
            {
                // Both date columns are made editable on every toggle, whichever way the panel
                // moves.
                gcPlanDate.OptionsColumn.ReadOnly = false;
                gcPlannedFinish.OptionsColumn.ReadOnly = false;
                if (splitContainer1.Panel2Collapsed)
                {
                    // The same splitter distance is set in both branches, so the upper pane keeps
                    // a height of 143 pixels whether or not the lower pane is shown.
                    splitContainer1.SplitterDistance = 143;
                    splitContainer1.Panel2Collapsed = false;
                    btnDetails.Text = MsgManager.GetCaptions("M_8311");
                    this.ClientSize = new System.Drawing.Size(730, 600);

                }
                else
                {
                    splitContainer1.SplitterDistance = 143;
                    splitContainer1.Panel2Collapsed = true;
                    btnDetails.Text = WMsg.MsgManager.GetMessage("M_16675");
                    this.ClientSize = new System.Drawing.Size(730, 170);

                }
            }
            catch(Exception ex)
            {
                // Only the message is kept in the form-level sErr, and the full exception text
                // goes to the error log. A failure of the logger itself is swallowed, so the
                // handler never throws to the UI.
                sErr = ex.Message;
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", base.Name, "ImportPlanningTemplate");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Puts the form into its compact starting layout: the detail panel is collapsed, the
        /// window is 730x170, and the button caption matches the one the collapsed branch of
        /// btnDetails_Click sets, so the first toggle expands the panel.
        /// </summary>
        private void frmImportPlanningTemplate_Load(object sender, EventArgs e)
        {
            try
            {
                rpiDate.ReadOnly = false;
                gcPlanDate.OptionsColumn.ReadOnly = false;
                gcPlannedFinish.OptionsColumn.ReadOnly = false;
                btnDetails.Text = WMsg.MsgManager.GetMessage("M_16675");
                // The rule text column gets the memo editor so that long rule descriptions can be
                // shown over several lines.
                gcRuleText.ColumnEdit = RpiMemo;
                splitContainer1.Panel2Collapsed = true;
                this.ClientSize = new System.Drawing.Size(730, 170);
                //Localise UI Controls
                Localise();
                // Localise runs before the manager is initialised, so UI customisation is applied
                // first.
                CWEIManager oWEIManager = null;
                object otheObject = null;
                oWEIManager = new CWEIManager(ref oTools);
                otheObject = this;
                string waveError = string.Empty;
                // Initialise receives the module name, the form name and the form itself by
                // reference. A non-success return leaves the form loaded as it already is.
                if (oWEIManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref otheObject, ref waveError) != (int)Shared.ReturnCode.Success)
                {
                }
            }
            catch (Exception ex)
            {
                sErr = ex.Message;
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", base.Name, "ImportPlanningTemplate");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Applies UI customisation through CGuiApi.CustomiseUI, passing the executing assembly
        /// name and this form by reference. Any failure return or exception is ignored, so the form
        /// stays usable with its designer captions.
        /// </summary>
        private void Localise()
        {
            CGuiApi oCGui = new CGuiApi();
            Form oForm = null;
            // This local sErr shadows the form-level field, so customisation messages are not kept
            // on the form.
            string sErr = string.Empty;
            try
            {
                oForm = this;
                //Customize UI Controls
                if (oCGui.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, ref oForm, ref sErr) != (int)CWGuiApiErrorCodes.Success)
                {
                    return;
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// Loads the rule-set source chosen by the option buttons. Project mode asks for an order
        /// and binds its rule sets read-only. Excel mode resets the shared Excel tables and reads a
        /// file through SelectAndReadDataImportFile. In both modes the validate button is enabled
        /// only when txtOrder ends up holding text.
        /// </summary>
        private void btnSelectProject_Click(object sender, EventArgs e)
        {
            try
            {
                // Hides the error and warning columns and unbinds the grid, so results from an
                // earlier source are not left showing.
                gcError.VisibleIndex = -1;
                gcWarning.VisibleIndex = -1;
                grdRuleOfCredit.DataSource = null;
                int iCount = -1;
                string sError = string.Empty;
                // Two query slots: GetData returns one table per entry, so Tables[0] below holds
                // the rule-set count and Tables[1] holds the rule list.
                string[] arrSQL = new string[2];
                int iRetval = -1;
                DataSet oDsData = new DataSet();
                DataSet oDsDestinationProject = new DataSet();
                if (optImportFromProject.Checked)
                {
                    // In project mode the workflow, document, error and warning columns are
                    // hidden, leaving only the rule-set and rule columns for the preview.
                    gcWFTeam.Visible = false;
                    gcStageNAme.Visible = false;
                    gcStagemode.Visible = false;
                    gcApplyonSend.Visible = false;
                    gcLCSDoce.Visible = false;
                    gcAppStatCode.Visible = false;
                    gcIntStatCode.Visible = false;
                    gcUserRev.Visible = false;
                    gcIsDocAtt.Visible = false;
                    gcDocGen.Visible = false;
                    gcError.Visible = false;
                    gcWarning.Visible = false;
                    gcAttachType.Visible = false;
                    gcAttachTo.Visible = false;
                    CommomSearch oCmnSearch = new CommomSearch(ref oTools);
                    // Get_Order fills oDsData with the selected order. Only the first row's
                    // ORDER_ID and ORDER_NO are used.
                    iRetval = oCmnSearch.Get_Order(ref oDsData, false, ref sError, "", false);
                    if (iRetval != (int)Shared.ReturnCode.Success)
                    {
                        MessageBox.Show(sError, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else if (oDsData != null)
                    {
                        if (oDsData.Tables.Count > 0)
                        {

                            if (oDsData.Tables[0].Rows.Count > 0)
                            {
                                // TryParse leaves iSourceProjectId at 0 when ORDER_ID is not an
                                // integer. The zero check below then skips the queries, but the
                                // order number is still shown in txtOrder.
                                int.TryParse(oDsData.Tables[0].Rows[0]["ORDER_ID"].ToString(), out iSourceProjectId);
                                this.txtOrder.Tag = oDsData.Tables[0].Rows[0]["ORDER_ID"].ToString();

                                this.txtOrder.Text = oDsData.Tables[0].Rows[0]["ORDER_NO"].ToString();
                                if (iSourceProjectId != 0)
                                {
                                    // A source equal to the destination is refused: the selection
                                    // is cleared and the handler returns before any query runs.
                                    if (iDestProjectId == iSourceProjectId)
                                    {
                                        this.txtOrder.Tag = null;
                                        this.txtOrder.Text = string.Empty;
                                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_3596"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                        return;
                                    }
                                    // Counts the source's rule sets. The count decides below
                                    // whether the list is bound or the no-rule-set message is
                                    // shown.
                                    arrSQL[0] = string.Concat("*,SELECT COUNT(1) AS COUNT FROM ORDER_RULE_SET_MSTR WHERE ORDER_ID =", iSourceProjectId);
                                    // Lists every rule of every source rule set, and the LEFT JOIN
                                    // keeps sets that have no rules. AVAILABLE is 1 when the
                                    // destination ({0}) already has a set of the same name, else
                                    // 0. For example, source sets A and B with a destination
                                    // holding only B give A rows AVAILABLE 0 and B rows AVAILABLE
                                    // 1.
                                    arrSQL[1] = string.Format(@"*,SELECT OR1.RULE_SET_ID,OR1.RULE_ID,ORS1.RULE_SET_NAME,OR1.RULE_DESCRIPTION,CASE WHEN ISNULL(ORS2.RULE_SET_NAME,'')=''THEN 0 ELSE 1 END AVAILABLE 
                                    FROM  ORDER_RULE_SET_MSTR ORS1 
                                    LEFT JOIN  ORDER_RULE OR1 ON ORS1.RULE_SET_ID=OR1.RULE_SET_ID --AND ORS1.ORDER_ID=OR1.ORDER_ID
                                    LEFT JOIN ORDER_RULE_SET_MSTR ORS2 ON ORS2.RULE_SET_NAME=ORS1.RULE_SET_NAME AND ORS2.ORDER_ID={0}
                                    WHERE  ORS1.ORDER_ID={1} 
                                    order by ORS1.RULE_SET_NAME,OR1.SL_NO,OR1.RULE_DESCRIPTION", iDestProjectId, iSourceProjectId);
                                    iRetval = oTools.GetData(oTools.Native, arrSQL, ref oDsDestinationProject, ref sError);
                                    if (oDsDestinationProject != null && oDsDestinationProject.Tables.Count > 0 && oDsDestinationProject.Tables[0].Rows.Count > 0)
                                    {
                                        // iCount stays -1 when no count row comes back, which
                                        // falls into the message branch below.
                                        int.TryParse(oDsDestinationProject.Tables[0].Rows[0]["COUNT"].ToString(), out iCount);
                                    }
                                    if (iCount < 1)
                                    {
                                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_4024"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                        grdRuleOfCredit.DataSource = null;
                                    }
                                    else
                                    {
                                        if (oDsDestinationProject != null && oDsDestinationProject.Tables.Count > 1)
                                        {
                                            // The rule list is bound through its DefaultView with
                                            // editing turned off, because the project path copies
                                            // rule sets as they stand.
                                            grdRuleOfCredit.DataSource = oDsDestinationProject.Tables[1].DefaultView;
                                            gvRuleSet.ExpandAllGroups();
                                            gvRuleSet.OptionsBehavior.Editable = false;
                                        }
                                    }
                                    // The validate button is enabled only once an order number is
                                    // shown. It is not enabled when the count check failed but an
                                    // order was still chosen.
                                    if (txtOrder.Text != "" && txtOrder.Text != String.Empty)
                                        btnValidateImport.Enabled = true;
                                }
                            }
                        }
                    }
                    oTools.Msg();
                    // The cursor is reset here; the Excel branch resets its own at the end.
                    Cursor.Current = Cursors.Default;
                }
                else if (optImportFromExcel.Checked)
                {
                    // The four shared Excel tables are replaced with new, empty ones before
                    // reading, so nothing from a previously chosen file carries over.
                    Cursor.Current = Cursors.WaitCursor;
                    oDtLCS = new DataTable();
                    oDtASC = new DataTable();
                    oDtGeno = new DataTable();
                    oDsExcelData = new DataSet();
                    // Any result other than 1 stops here. The message is shown only when sError
                    // has text, so a failure without a message is silent.
                    if (SelectAndReadDataImportFile(ref sError) != 1)
                    {
                        if (sError.Length > 0)
                            MessageBox.Show(sError, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    if (txtOrder.Text != "" && txtOrder.Text != String.Empty)
                        btnValidateImport.Enabled = true;
                    Cursor.Current = Cursors.Default;
                }

            }
            catch (Exception ex)
            {
                sErr = ex.Message;
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", base.Name, "ImportPlanningTemplate");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Loads the source project's RULE_SET data into oDsImportedData, keys its two tables, adds
        /// the IS_ERROR and IS_WARNING columns, and binds the first table to an editable grid with
        /// drag mouse handlers. It returns Success, or Error with the message in sErr.
        /// </summary>
        private int FillPlanning_Templates(ref string sErr)
        {
            try
            {
                // Clear removes the rows of every table but keeps the dataset's tables and
                // columns.
                oDsImportedData.Clear();
                string sMessage = string.Empty;
                List<Shared.NucleusEnumerators.Project.ProjectProperties> oProjProperty = new List<Shared.NucleusEnumerators.Project.ProjectProperties>();
                cProject oPrj = new cProject(ref oTools);
                oProjProperty.Add(Shared.NucleusEnumerators.Project.ProjectProperties.RULE_SET);
                // Only the RULE_SET property is requested. A non-success return is thrown so that
                // the catch logs it and returns Error.
                if ((int)oPrj.GetProjectDetails(iSourceProjectId, oTools.LoginName, ref oDsImportedData, oProjProperty, ref sMessage) != (int)Shared.NucleusEnumerators.ReturnCode_Nucleus.Success)
                {
                    throw(new Exception(sMessage));
                }
                if (oDsImportedData != null && oDsImportedData.Tables.Count > 0)
                {
                    // Rules are keyed by (RULE_ID, RULE_SET_ID) and attribute rows by (SL_NO,
                    // RULE_ID, ATTRIBUTE_ID, ATTRIBUTE_VALUE). If the loaded rows contain
                    // duplicate keys, setting the key throws and the method returns Error.
                    oDsImportedData.Tables[0].PrimaryKey = new DataColumn[] { oDsImportedData.Tables[0].Columns["RULE_ID"], oDsImportedData.Tables[0].Columns["RULE_SET_ID"] };
                    oDsImportedData.Tables[1].PrimaryKey = new DataColumn[] { oDsImportedData.Tables[1].Columns["SL_NO"], oDsImportedData.Tables[1].Columns["RULE_ID"], oDsImportedData.Tables[1].Columns["ATTRIBUTE_ID"], oDsImportedData.Tables[1].Columns["ATTRIBUTE_VALUE"] };
                    oDsImportedData.Tables[0].Columns.Add("IS_ERROR", typeof(string));
                    oDsImportedData.Tables[0].Columns.Add("IS_WARNING", typeof(string));
                    // Accepting changes makes the loaded rows and new columns the baseline, so
                    // later grid edits are tracked as changes on top of it.
                    oDsImportedData.AcceptChanges();
                    grdRuleOfCredit.DataSource = oDsImportedData.Tables[0].DefaultView;
                    gvRuleSet.ExpandAllGroups();
                    gvRuleSet.OptionsBehavior.Editable = true;
                    btnValidateImport.Enabled = true;
                    // These handlers are attached here and detached at the start of
                    // ValidatePlanningTemplate, so dragging is only possible before validation.
                    gvRuleSet.MouseDown += new MouseEventHandler(gvRuleSet_MouseDown);
                    gvRuleSet.MouseMove += new MouseEventHandler(gvRuleSet_MouseMove);


                }
                // Success is also returned when no tables came back; in that case the grid is left
                // as it was.
                return (int)Shared.ReturnCode.Success;
            }
            catch (Exception ex)
            {
                sErr = ex.Message;
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", base.Name, "ImportPlanningTemplate");
                }
                catch
                {
                }
                return (int)Shared.ReturnCode.Error;
            }
        }

        /// <summary>
        /// Checks how the source project's rule-set names overlap with the destination's. It
        /// returns 0 to stop the import, passes up GetData's code when the query fails, and
        /// otherwise returns its initial Success value; the caller continues only on 1.
        /// </summary>
        private int ValidateDestinationPrjRuleSet()
        {
            int iRetval = (int)ReturnCode.Success;
            String[] arrSQLVal = new String[2];
            DataSet oDsVal = new DataSet();
            string sError = string.Empty;
            try
            {
                // Both project ids must be positive. The message is shown only when the source in
                // txtOrder.Tag is missing; a missing destination returns 0 without a prompt.
                if (iDestProjectId <= 0 || txtOrder.Tag == null || oTools.ConvertToInt(txtOrder.Tag.ToString()) <= 0)
                {
                    if (txtOrder.Tag == null || oTools.ConvertToInt(txtOrder.Tag.ToString()) <= 0)
                        MessageBox.Show("Please select a project.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return 0;
                }
                // The first query lists the source names that also exist in the destination, and
                // the second counts the source names that do not. Together they pick one of the
                // cases below.
                arrSQLVal[0] = String.Format(@"*,SELECT RULE_SET_NAME FROM ORDER_RULE_SET_MSTR OR1 
                            WHERE ORDER_ID ={0}  AND EXISTS (SELECT RULE_SET_NAME,ORDER_ID FROM ORDER_RULE_SET_MSTR OR2
                            WHERE OR1.RULE_SET_NAME=OR2.RULE_SET_NAME AND ORDER_ID ={1})", oTools.ConvertToInt(txtOrder.Tag.ToString()), iDestProjectId);
                arrSQLVal[1] = String.Format(@"*,SELECT COUNT(RULE_SET_NAME) CNT FROM ORDER_RULE_SET_MSTR OR1 
                            WHERE ORDER_ID ={0}  AND NOT EXISTS (SELECT RULE_SET_NAME,ORDER_ID FROM ORDER_RULE_SET_MSTR OR2
                            WHERE OR1.RULE_SET_NAME=OR2.RULE_SET_NAME AND ORDER_ID ={1})", oTools.ConvertToInt(txtOrder.Tag.ToString()), iDestProjectId);
                iRetval = oTools.GetData(oTools.Native, arrSQLVal, ref oDsVal, ref sError);
                // A failed query is returned as is, so the caller stops without copying.
                if (iRetval != 1)
                {
                    return iRetval;
                }
                if (oDsVal != null && oDsVal.Tables.Count > 1 && oDsVal.Tables[1].Rows.Count > 0)
                {
                    // Cases: source {A,B} with destination {A,B} gives 2 overlap rows and CNT 0,
                    // so it stops. Source {A,B} with destination {A} gives 1 row and CNT 1, so the
                    // user is asked. An empty source gives 0 rows and CNT 0 and reports no rule
                    // set. Source {A} with destination {B} matches no branch and returns Success.
                    if (oDsVal.Tables[0].Rows.Count > 0 && oTools.ConvertToInt(oDsVal.Tables[1].Rows[0]["CNT"].ToString()) == 0)
                    {
                        MessageBox.Show("All Ruleset name(s) in selected Project are available in the destination Project.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return 0;
                    }
                    else if (oDsVal.Tables[0].Rows.Count > 0 && oTools.ConvertToInt(oDsVal.Tables[1].Rows[0]["CNT"].ToString()) > 0)
                    {
                        // The count table is removed so that the details dialog lists only the
                        // names that already exist in the destination.
                        oDsVal.Tables.Remove(oDsVal.Tables[1]);
                        oDsVal.Tables[0].Columns["RULE_SET_NAME"].Caption = "Ruleset Name";
                        Utilities.frmMessageDetails frmSave = new frmMessageDetails(MessageBoxIcon.Question, ref oTools);
                        frmSave.sShowMessage = "Some of the Ruleset name(s) in selected Project are available in the destination Project. \r\nDo you want to import the remaining Ruleset(s)?";
                        frmSave.sDetailedMsg = "These Ruleset name(s) are available in destination Project. ";
                        frmSave.UIFrom = "Import RuleSet";
                        frmSave.oDsDetails = oDsVal;
                        frmSave.ShowDialog();
                        // Only the OK result lets the partial import go ahead; any other close of
                        // the dialog returns 0.
                        if (frmSave.DialogResult != "OK")
                        {
                            return 0;
                        }
                        else return (int)ReturnCode.Success;
                    }
                    else if (oDsVal.Tables[0].Rows.Count == 0 && oTools.ConvertToInt(oDsVal.Tables[1].Rows[0]["CNT"].ToString()) == 0)
                    {
                        MessageBox.Show("Selected project has no ruleset", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return 0;
                    }
                }
            }
            catch (Exception ex)
            {
                iRetval = (int)ReturnCode.Error;
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", base.Name, "ImportPlanningTemplate");
                }
                catch
                {
                }
            }
            return iRetval;
        }

        /// <summary>
        /// Runs the import for the selected mode. Project mode copies rule sets after the overlap
        /// check. Excel mode checks the workbook's marker property and the loaded rows, generates
        /// and validates the dataset, and imports only when no row is marked with an error. The
        /// finally block resets the cursor on every exit, early returns included.
        /// </summary>
        private void btnValidateImport_Click(object sender, EventArgs e)
        {
            string sError=string.Empty;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                if (optImportFromProject.Checked)
                {
                    if (txtOrder.Text.Trim().Length == 0)
                    {
                        MessageBox.Show("Please select a project.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    if (ValidateDestinationPrjRuleSet() != 1)
                        return;

                    string sMessage = string.Empty;
                    string sCopyPasteSchemaPath = string.Empty;
                    List<Shared.NucleusEnumerators.Project.ProjectProperties> oPropList = new List<Shared.NucleusEnumerators.Project.ProjectProperties>();
                    cProject oPrj = new cProject(ref oTools);
                    // RULE_SET and COPY_FROM_PROJECT are the two properties copied from the source
                    // project.
                    oPropList.Add(Shared.NucleusEnumerators.Project.ProjectProperties.RULE_SET);
                    oPropList.Add(Shared.NucleusEnumerators.Project.ProjectProperties.COPY_FROM_PROJECT);
                    DataSet oDsPasteProject = new DataSet();
                    DataRow oDrMainInput = null;


                    // The schema call supplies the empty INPUT_MAIN table. A single row is added
                    // to it with PROCESS_ID 1 and the destination order id.
                    if ((int)oPrj.GetSchemaCopyPasteProject(ref oDsPasteProject, ref sMessage) == (int)Shared.ReturnCode.Error)
                    {
                        throw (new Exception(sMessage));
                    }
                    oDrMainInput = oDsPasteProject.Tables["INPUT_MAIN"].NewRow();
                    oDrMainInput["PROCESS_ID"] = 1;
                    oDrMainInput["DESTINATION_ORDER_ID"] = iDestProjectId;
                    oDsPasteProject.Tables["INPUT_MAIN"].Rows.Add(oDrMainInput);
                    oDsPasteProject.AcceptChanges();
                    // On success the form closes with DialogResult.OK. On failure the message is
                    // shown and the form stays open for another try.
                    if ((int)oPrj.CopyPasteProject(iSourceProjectId, ref oDsPasteProject, oPropList, ref sMessage) != (int)Shared.NucleusEnumerators.ReturnCode_Nucleus.Success)
                    {
                        MessageBox.Show(sMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_3666"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.DialogResult = System.Windows.Forms.DialogResult.OK;
                        this.Close();
                        return;
                    }
                }
                else
                {
                    if (txtOrder.Text.Trim().Length == 0)
                    {
                        MessageBox.Show("Please select a file.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    string sPRJName = string.Empty;
                    ExcelInterface oExcelInterface = new ExcelInterface(ref oTools);
                    // The workbook's ORDER_ID custom property must be non-blank and begin with the
                    // exact, case-sensitive text RULE_SET_. Any other workbook is rejected before
                    // its rows are used.
                    oExcelInterface.GetCustomPropertyValueSSG(txtOrder.Text, "ORDER_ID", ref sPRJName);
                    if (sPRJName.Trim().Length == 0 || !sPRJName.StartsWith("RULE_SET_", StringComparison.Ordinal))
                    {
                        MessageBox.Show(MsgManager.GetMessage("M_6689"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    // The rows must already have been read by SelectAndReadDataImportFile in
                    // btnSelectProject_Click.
                    if (oDsExcelData == null || oDsExcelData.Tables.Count == 0 || oDsExcelData.Tables[0].Rows.Count == 0)
                    {
                        MessageBox.Show(MsgManager.GetMessage("M_9420"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    // GenerateDataset works on a copy of the sheet table. Afterwards any row of
                    // oDsExcelData.Tables[0] with IS_ERROR set stops the import without a further
                    // message.
                    if (GenerateDataset(oDsExcelData.Tables[0].Copy(), true) == (int)Shared.ReturnCode.Success)
                    {
                        DataRow[] arrError = oDsExcelData.Tables[0].Select("IS_ERROR is not null");
                        if (arrError.Length != 0)
                            return;
                        // A new dataset holding copies of the first two Excel tables is built, so
                        // the import works on its own data and oDsExcelData stays unchanged.
                        oDsImportedData = new DataSet();
                        oDsImportedData.Tables.Add(oDsExcelData.Tables[0].Copy());
                        oDsImportedData.Tables.Add(oDsExcelData.Tables[1].Copy());
                        ////Add Rule Set Type
                        if (!oDsImportedData.Tables[0].Columns.Contains("RULE_SET_TYPE"))
                        {
                            // Both type columns are added and set to 0 on every row only when
                            // RULE_SET_TYPE is missing. PROGRESS_VALUE_TYPE is added only if it is
                            // also absent.
                            oDsImportedData.Tables[0].Columns.Add("RULE_SET_TYPE", typeof(int));
                            if(!oDsImportedData.Tables[0].Columns.Contains("PROGRESS_VALUE_TYPE"))
                            oDsImportedData.Tables[0].Columns.Add("PROGRESS_VALUE_TYPE", typeof(int));
                            for (int i = 0; i < oDsImportedData.Tables[0].Rows.Count; i++)
                            {
                                oDsImportedData.Tables[0].Rows[i]["RULE_SET_TYPE"] = 0;
                                oDsImportedData.Tables[0].Rows[i]["PROGRESS_VALUE_TYPE"] = 0;
                            }
                        }
                        // The prepared dataset goes by reference to ImportPlanningTemplateNuclues,
                        // with sError for its message.
                        ImportPlanningTemplateNuclues(ref oDsImportedData, ref sError);
                    }
                    else
                    {
                        // On a failed generation the detail panel is opened so that the rows can
                        // be inspected.
                        MessageBox.Show("Failed to validate rule details.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        splitContainer1.Panel2Collapsed = false;
                    }
                }
            }
            catch (Exception ex)
            {
                sError = ex.Message;
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", base.Name, "ImportPlanningTemplate");
                }
                catch
                {
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Checks imported rule sets against the destination project. Detail rows with ATTRIBUTE_ID
        /// 3 or 4 whose values are missing in the destination become warnings on their rule, and
        /// plan or forecast finish dates outside the project's start and end become warnings too,
        /// or are cleared when bClearWrongDate is true. It then sets isImport, lays out the error
        /// and warning columns, and returns Success or Error.
        /// </summary>
        private int ValidatePlanningTemplate(ref DataSet oDsImportedData, ref string sErr, bool bClearWrongDate = false)
        {
            try
            {
                // Error and warning columns are hidden first and shown again only if this run
                // counts something.
                gcError.VisibleIndex = -1;
                gcWarning.VisibleIndex = -1;
                int iWarning = 0;
                int iError = 0;
                string[] strSQL = new string[3];
                string sErrMsg, sWarningMsg;
                
                DataSet oDsTeamEditCheckDet = new DataSet();
                DataSet oDsLastAS = null;
                string sReasonType = string.Empty;


                // A -1 result blocks validation: its reason text is shown and the button is
                // re-enabled so the user can retry.
                if (ValidateRuleSetAvailableinCurrentProject(iDestProjectId, ref oDsImportedData, ref sReasonType) == -1)
                {
                    MessageBox.Show(sReasonType, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    btnValidateImport.Enabled = true;
                    return (int)ReturnCode.Error;
                }

                // Detaches the drag handlers that FillPlanning_Templates attached.
                gvRuleSet.MouseDown -= new MouseEventHandler(gvRuleSet_MouseDown);
                gvRuleSet.MouseMove -= new MouseEventHandler(gvRuleSet_MouseMove);
                // Reset Wrong Status Code in Planning Template
                foreach (DataRow oDrErrTeamExec in oDsImportedData.Tables[0].Rows)
                {
                    // Flags are cleared on every row so that a repeated validation starts from
                    // clean values.
                    if (oDsImportedData.Tables[0].Columns.Contains("IS_ERROR"))
                        oDrErrTeamExec["IS_ERROR"] = DBNull.Value;
                    if (oDsImportedData.Tables[0].Columns.Contains("IS_WARNING"))
                        oDrErrTeamExec["IS_WARNING"] = DBNull.Value;
                }

                // LCS Doc Revision References Series Validation
                CProject oProject = new CProject();
                CEnum.ReturnCodes iReturnCode = CEnum.ReturnCodes.Unknown;
                // GetLcsRevSeriesofProject fills the table whose STATUS_CODE column the
                // ATTRIBUTE_ID 3 values are matched against below.
                iReturnCode = oProject.GetLcsRevSeriesofProject(iDestProjectId, ref oDsTeamEditCheckDet, ref sErr);
                oDsLastAS = new DataSet();
                string sProjectProperties = string.Empty;
                List<Shared.NucleusEnumerators.Project.ProjectProperties> oPropertyList = new List<NucleusEnumerators.Project.ProjectProperties>();
                cProject oPrj = new cProject(ref oTools);
                oPropertyList.Add(Shared.NucleusEnumerators.Project.ProjectProperties.LCS_SERIES);
                oPropertyList.Add(Shared.NucleusEnumerators.Project.ProjectProperties.DOC_ATT_TYPE);
                // The destination's LCS_SERIES and DOC_ATT_TYPE details are loaded into oDsLastAS.
                // Its APP_CODE_DETAILS and ORDER_DETAILS tables are read below, and a non-success
                // return is thrown to the catch.
                if ((int)oPrj.GetProjectDetails(iDestProjectId, oTools.LoginName, ref oDsLastAS, oPropertyList, ref sProjectProperties) != (int)Shared.NucleusEnumerators.ReturnCode_Nucleus.Success)
                {
                    throw (new Exception(sProjectProperties));
                }
                // Each ATTRIBUTE_ID 3 value is passed through CompileSQL before it goes into the
                // filter. A value with no match adds a warning to the first rule row with the same
                // RULE_ID.
                DataRow[] oDrsLCSDoc = oDsImportedData.Tables[1].Select("ATTRIBUTE_ID=3");
                if (oDrsLCSDoc.Length != 0)
                {
                    for (int i = 0; i < oDrsLCSDoc.Length; i++)
                    {
                        DataRow[] dr1 = oDsTeamEditCheckDet.Tables[0].Select("STATUS_CODE ='" + oTools.CompileSQL(oDrsLCSDoc[i]["ATTRIBUTE_VALUE"].ToString()) + "'");
                        // sErrMsg is reset for each detail row, so each appended warning names a
                        // single value.
                        sErrMsg = string.Empty;
                        if (dr1.Length == 0)
                        {
                            if (sErrMsg.ToString().Equals(string.Empty))
                            {
                                sErrMsg = oDrsLCSDoc[i]["ATTRIBUTE_VALUE"]+ WMsg.MsgManager.GetMessage("M_16490");
                            }
                            else
                            {
                                sErrMsg = sErrMsg + " ; " + oDrsLCSDoc[i]["ATTRIBUTE_VALUE"] + WMsg.MsgManager.GetMessage("M_16490");
                            }
                            DataRow[] drowsLCS = oDsImportedData.Tables[0].Select("RULE_ID=" + oDrsLCSDoc[i]["RULE_ID"]);
                            if (drowsLCS.Length != 0)
                            {
                                // Text is appended after a space, so a rule with two unknown codes
                                // carries both warnings and counts two.
                                drowsLCS[0]["IS_WARNING"] = drowsLCS[0]["IS_WARNING"] + " " + sErrMsg;
                                iWarning++;
                            }
                        }
                    }
                }
                oDrsLCSDoc = null;

                // Status Code Validation
                DataRow[] oDrsAppStatCode = oDsImportedData.Tables[1].Select("ATTRIBUTE_ID=4");
                // ATTRIBUTE_ID 4 values are checked the same way, against APP_STAT_CODE in the
                // destination's APP_CODE_DETAILS.
                if (oDrsAppStatCode.Length != 0)
                {
                    for (int i = 0; i < oDrsAppStatCode.Length; i++)
                    {
                        DataRow[] dr2 = oDsLastAS.Tables["APP_CODE_DETAILS"].Select("APP_STAT_CODE ='" + oTools.CompileSQL(oDrsAppStatCode[i]["ATTRIBUTE_VALUE"].ToString()) + "'");
                        sWarningMsg = string.Empty;
                        if (dr2.Length == 0)
                        {
                            if (sWarningMsg.ToString().Equals(string.Empty))
                            {
                                sWarningMsg = oDrsAppStatCode[i]["ATTRIBUTE_VALUE"]+WMsg.MsgManager.GetMessage("M_16489");
                            }
                            else
                            {
                                sWarningMsg = sWarningMsg + " ; " + oDrsAppStatCode[i]["ATTRIBUTE_VALUE"] + WMsg.MsgManager.GetMessage("M_16489");
                            }
                            DataRow[] drowsAppStatCode = oDsImportedData.Tables[0].Select("RULE_ID=" + oDrsAppStatCode[i]["RULE_ID"]);
                            if (drowsAppStatCode.Length != 0)
                            {
                                // The two-space separator is added only when the rule already has
                                // warning text.
                                if(drowsAppStatCode[0]["IS_WARNING"].ToString().Length>0)
                                    drowsAppStatCode[0]["IS_WARNING"] = drowsAppStatCode[0]["IS_WARNING"] + "  " + sWarningMsg;
                                else
                                    drowsAppStatCode[0]["IS_WARNING"] = sWarningMsg;
                                iWarning++;
                            }
                        }
                    }
                }


                #region Planned Start Date Validations
                string sFFinishDate = string.Empty;
                DateTime dtForecastFinishDate = new DateTime();

                //Validations on User selected Start Date

                string sStartDateText = oDsLastAS.Tables["ORDER_DETAILS"].Rows[0]["START_DATE"].ToString();
                // The project START_DATE is required: Convert.ToDateTime throws on empty or
                // unparsable text, which sends the method to its catch and returns Error.
                DateTime dtStartDate = Convert.ToDateTime(sStartDateText);
                string sEndDateText = oDsLastAS.Tables["ORDER_DETAILS"].Rows[0]["END_DATE"].ToString();
                DateTime dtEndDate = new DateTime();
                if(!sEndDateText.Equals(string.Empty))
                {
                    // END_DATE is optional. When it is empty, no upper-bound check runs for either
                    // date.
                    DateTime.TryParse(sEndDateText,out dtEndDate);
                }

                bool bisWrong = false;
                string sFinishDate = string.Empty;
                // Each rule's PLAN_FINISH_DATE must lie inside the project range. For example,
                // with a project from 1 March to 30 November, a finish of 15 February or 10
                // December is flagged, and 1 March itself passes.
                foreach (DataRow oDrImpRuleSet in oDsImportedData.Tables[0].Rows)
                {
                    bisWrong = false;
                    sFinishDate = oDrImpRuleSet["PLAN_FINISH_DATE"].ToString();
                    if (!sFinishDate.Equals(string.Empty))
                    {
                        DateTime dtRuleSetPlanFinishDate = Convert.ToDateTime(sFinishDate);
                        if (dtRuleSetPlanFinishDate < dtStartDate)
                        {
                            // When bClearWrongDate is true, an out-of-range date is blanked
                            // instead of being flagged, and no warning is counted.
                            if (bClearWrongDate)
                            {
                                oDrImpRuleSet["PLAN_FINISH_DATE"] = DBNull.Value;
                            }
                            else
                            bisWrong = true;
                        }
                        if(!sEndDateText.Equals(string.Empty))
                        {
                            if (dtRuleSetPlanFinishDate > dtEndDate)
                            {
                                if (bClearWrongDate) oDrImpRuleSet["PLAN_FINISH_DATE"] = DBNull.Value;
                                else
                                    bisWrong = true;
                            }
                        }
                    }
                    if (bisWrong)
                    {
                        if (!bClearWrongDate)
                        {
                            // Each flagged date adds its message and a line break, so several
                            // warnings stack on separate lines.
                            oDrImpRuleSet["IS_WARNING"] = oDrImpRuleSet["IS_WARNING"] + WMsg.MsgManager.GetMessage("M_16618") + "\r\n";
                            iWarning++;
                        }
                        // Accepting changes after each flagged row keeps the warning and clearing
                        // edits out of the pending-change state.
                        oDsImportedData.AcceptChanges();
                    }

                    // forecast Finish Date
                    bisWrong = false;
                    // A forecast date that fails TryParse becomes DateTime.MinValue, which falls
                    // before any start date and is flagged or cleared.
                    sFFinishDate = oDrImpRuleSet["FORECAST_FINISH_DATE"].ToString();
                    if (!sFFinishDate.Equals(string.Empty))
                    {
                        DateTime.TryParse(sFFinishDate, out dtForecastFinishDate);
                        if (!sStartDateText.Equals(string.Empty) && dtForecastFinishDate < dtStartDate)
                        {
                            if (bClearWrongDate)
                                oDrImpRuleSet["FORECAST_FINISH_DATE"] = DBNull.Value;
                            else
                                bisWrong = true;
                        }
                        if (!sEndDateText.Equals(string.Empty))
                        {
                            if (dtForecastFinishDate > dtEndDate)
                            {
                                // Setting the flag before the branch still leaves no warning when
                                // clearing, because the warning block below checks bClearWrongDate
                                // again.
                                bisWrong = true;
                                if (bClearWrongDate)
                                    oDrImpRuleSet["FORECAST_FINISH_DATE"] = DBNull.Value;
                                else
                                    bisWrong = true;
                            }
                        }
                    }
                    if (bisWrong)
                    {
                        if (!bClearWrongDate)
                        {
                            oDrImpRuleSet["IS_WARNING"] = oDrImpRuleSet["IS_WARNING"] + WMsg.MsgManager.GetMessage("IS_WARNING") + "\r\n";
                            iWarning++;
                        }
                        oDsImportedData.AcceptChanges();
                    }
                }
                #endregion

                // Any row with IS_ERROR set triggers one summary message, whatever the counters
                // below hold.
                DataRow[] drErr = oDsImportedData.Tables[0].Select("IS_ERROR is not null");
                if (drErr.Length != 0)
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_4410"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                // isImport is form-level state that records whether this run counted any errors.
                if (iError > 0)
                {
                    isImport = false;
                }
                else
                    isImport = true;
                // When both kinds are counted, errors take the first visible position and warnings
                // the second. Every case with a count opens the panel and resizes the window to
                // 900x542.
                if (iError > 0 && iWarning > 0)
                {
                    gcError.VisibleIndex = 0;
                    gcWarning.VisibleIndex = 1;
                    gcError.OptionsColumn.FixedWidth = true;
                    gcWarning.OptionsColumn.FixedWidth = true;
                    splitContainer1.Panel2Collapsed = false;
                    this.ClientSize = new System.Drawing.Size(900, 542);
                    gvRuleSet.ExpandAllGroups();

                }
                else if (iError > 0)
                {
                    gcError.VisibleIndex = 0;
                    gcError.OptionsColumn.FixedWidth = true;
                    splitContainer1.Panel2Collapsed = false;
                    this.ClientSize = new System.Drawing.Size(900, 542);
                    gvRuleSet.ExpandAllGroups();
                }
                else if (iWarning > 0)
                {
                    gcWarning.VisibleIndex = 0;
                    gcWarning.OptionsColumn.FixedWidth = true;
                    splitContainer1.Panel2Collapsed = false;
                    this.ClientSize = new System.Drawing.Size(900, 542);
                    gvRuleSet.ExpandAllGroups();
                }
                // The result follows isImport: Success when no error was counted, otherwise Error.
                if (isImport)
                    return (int)Shared.ReturnCode.Success;
                else
                    return (int)Shared.ReturnCode.Error;
            }
            catch (Exception ex)
            {
                // Unlike the other handlers, an exception here is shown to the user before it is
                // logged, and the method returns Error.
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", base.Name, "ImportPlanningTemplate");
                }
                catch
                {
                }
                return (int)Shared.ReturnCode.Error;
            }
        }

    }
}
