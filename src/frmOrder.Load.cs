/*
 * Loads the project form and handles the context-menu commands of its documents grid. On load the
 * form first resets its controls, then takes one of two paths. When no order id is set it prepares
 * an empty form for a new project. Otherwise it resolves an order id from the shared tools object
 * or the passed project id, records it in recent items, fills order, team, completion and
 * transmittal data, retitles the window and runs localisation and third-party hooks. Load errors
 * are logged and leave the form partly filled, and iLoadEventStatus is set to 1 in every case.
 * Each document-grid handler checks the grid and its selection, shows a localised message and
 * stops on a failed check, and otherwise passes the work to a helper.
 */
#region NameSpaces
using System;
using System.Windows.Forms;
using System.Data;
using Nucleus_GateWay;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using WMsg;
using System.Collections.Generic;
using Shared;
#endregion


#region REGION_FRMORDER_007

namespace WorkOrder
{
    /// <summary>
    ///<description>Purpose  : For Projects
    ///               Project  : 7.0 Breakdown</description>
    /// </summary>
    public partial class frmOrder : System.Windows.Forms.Form
    {
        #region txtOrderNo_Enter
        /// <summary>
        /// <description>Order No Enter Event</description>
        /// </summary>
        /// <param name="sender">The control contains this event</param>
        /// <param name="e">Event Arguments Associated With This Event</param>
        private void txtOrderNo_Enter(object sender, EventArgs e)
        {
        }
        #endregion txtOrderNo_Enter


        #region frmOrder_Load
        /// <summary>
        /// <description>For Project Load</description>
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">Event Arguments Associated With This Event</param>
        private void frmOrder_Load(object sender, System.EventArgs e)
        {
            // The inner try logs every exception and goes on, so a failed step leaves
            // the form partly filled. The outer catch only sees faults thrown before
            // the inner try or while the handler is attached again.
            try
            {

                // The visibility and enabled states set from here to the inner try are applied on
                // every load, before the code knows whether a new or an existing project is shown.
                btnUserGroupsLCS.Visible = false;
                //
                //Wrench Drive
                if (oTools.IntegrateWrenchDrive != 1)
                    tcWO.TabPages.Remove(tbWrenchDrive);
                //End Wrench Drive

                #region SetRepositoryForCommaSeperated
                SetRepositoryForCommaSeperated();

                #endregion
             
                #region Localize Labels And Menus
                // Both date pickers use the custom format string held by oTools, so the shown date
                // layout follows that setting and not the machine default.
                dtpStartDate.Format = DateTimePickerFormat.Custom;
                dtpStartDate.CustomFormat = oTools.sLocalDateTimeFormat;

                dtpEndDate.Format = DateTimePickerFormat.Custom;
                dtpEndDate.CustomFormat = oTools.sLocalDateTimeFormat;

                // The project team grid is editable from the start, while txtDescription is set
                // read-only just below.
                gvPrjTeam.OptionsBehavior.Editable = true;

                #endregion
                txtDescription.ReadOnly = true;

                // The branch depends on the exact title text "New Project", so a different initial
                // title takes the else path and hides nbiCreateFrom.
                if (this.Text.Equals("New Project"))
                {
                   
                    nbiCreateFrom.Visible = true;
                    this.nbiCreateFrom.Enabled = true;
                    // nudDecimalPercentage keeps its designer value unless oTools gives a positive
                    // decimal count; a value of 0 leaves the control unchanged.
                    if (oTools.DecimalPlaceForPercentage > 0)
                        nudDecimalPercentage.Value = Convert.ToInt32(oTools.DecimalPlaceForPercentage);
                }
                else
                {
                  
                    nbiCreateFrom.Visible = false;
                    this.nbiCreateFrom.Enabled = false;
                }

                
                // These locals carry results between the steps below; -1 in iOrdNo, iProjNo and
                // iReturn and 0 in iOrderId mean that no value has been found yet.
                string sStatus = "";

                int iOrdNo = -1;
                int iProjNo = -1;
                string sProjName="";
                int iReturn = -1;
                int iOrderId = 0;

                // cmnuOrder2 is the menu whose handlers (the cmnu...2_Click methods below) act on
                // gdcDoc, so this binding is what connects those handlers to the documents grid.
                gdcDoc.ContextMenuStrip = cmnuOrder2;
                gcCorrespondence.ContextMenuStrip = cmnuOrder3;
                tcWO.Enabled = true;
                btnOpen.Visible = false;
                // gdcDoc.MainView is set to gridView, and the menu handlers below read the focused
                // value from gridView while counting rows through gdcDoc.DefaultView.
                gdcDoc.MainView = this.gridView;

                #region Repository
                //Repository For Combobox
                gcFirstAnticipated.ColumnEdit = riCheck;
                // Each grid column gets its repository editor before addRepositoryItems runs.
                gcCustomerApprovalCode.ColumnEdit = riteText;
                gcRevisionRequired.ColumnEdit = riCRev;

                addRepositoryItems();

                #endregion
                // Setting Checked makes the end date picker show a value even when it has a
                // checkbox.
                this.dtpEndDate.Checked = true;

                // For Windows XP Style Form
                WidowsXP.XPVisualize(this);

                // These buttons start disabled on every load; in the open-order path
                // EnableControls_Open runs later and may change them, while the new-project path
                // leaves DisableControl or btnNew_Click to decide.
                btnComplete.Enabled = false;
                nbrComplete.Enabled = false;
                btnGoto.Enabled = false;
                btnGotoNew.Enabled = false;
                btnDelete.Enabled = false;

                btnRemovePrjTeam.Enabled = false;

                button1.Enabled = false;

                btnRemoveSystem.Enabled = false;
                btnStructureDetails.Enabled = false;

                btnRemoveTransmittal.Enabled = false;
                btnTransView.Enabled = false;
                btnTransDetails.Enabled = false;

                btnRemoveBoard.Enabled = false;
                btnBoardDetails.Enabled = false;
                btnDefaultBRD.Enabled = false;

                btnUpdate.Enabled = false;
                btnResetApprCode.Enabled = false;
                nbrArchive.Enabled = false;
                //----------------------------------
                chkXrefEnabled.Enabled = false;

                // mngr and obj are declared here so that both load paths below can create a
                // CWEIManager and pass this form to it by reference.
                nbrReopenHistory.Enabled = false;
                CWEIManager mngr = null;
                object obj = null;
                tsbApprove.Enabled = false;
                btnOpen.Visible = false;

                // The handler is detached before any data is filled and attached again after the
                // inner try, so focus changes made on gvRuleSet while loading do not reach it.
                // Detaching a handler that is not attached has no effect in C#.
                this.gvRuleSet.FocusedRowChanged -= 
                    new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(gvRuleSet_FocusedRowChanged);

                // In enquiry mode the revision and approval controls are hidden here, and the
                // open-order path hides the same four controls again when it sets the enquiry
                // title.
                if (PROJECT_ENQUIRY == 1)
                {
                    nbrReopenHistory.Visible = false;
                    tsbApprove.Visible = false;
                    txtProjRevNo.Visible = false;
                    lblRevisionNo.Visible = false;
                }

                // Exceptions from here to the end of the open-order path are caught by the inner
                // catch, which logs them; the steps after the failing one are skipped, and the
                // handler re-attach and the finally still run.
                try
                {
                    // Enabling and Disabling Nav Bar Menu If It Is Called From Engineering
                    EnquiryEnable();

                    // Example: OrderID 0 and iProjectId -1 take this new-project path. OrderID 0
                    // with iProjectId 42 takes the else path, where 42 is used only when
                    // sCalledFrom is "Explorer".
                    if (oTools.OrderID == 0 && iProjectId == -1)
                    {
                        // On the new-project path only fill_recent, FillPtype, genealogy, default
                        // properties and the third-party hook run; Localise, LocaliseByXml,
                        // FillPersonalFolder and FillGeneralSettings are reached only in the else
                        // path.
                        fill_recent();
                        // Opening from Explorer with no order starts a new project straight away
                        // by calling btnNew_Click with this event's own sender and arguments.
                        if (sCalledFrom == "Explorer")
                        {
                            btnNew_Click(sender, e);
                        }
                        else
                        {
                            // In every other case the form stays in its disabled state until the
                            // user opens or creates a project.
                            DisableControl();

                        }

                        // iSave is reset to 0 here, before the project types are filled.
                        iSave = 0;
                        FillPtype(ref sStatus);

                        #region Project Genealogy
                        // iPrjGenKey of -1 means no genealogy key was given, so the genealogy view
                        // is shown only for other values.
                        if (iPrjGenKey != -1)
                            ShowProjectGenealogy();
                        #endregion Project Genealogy


                        #region ShowDefaultProperties
                        ShowDefaultProperties();
                        #endregion

                        //Wrench Drive
                        if (tcWO.TabPages.Contains(tbWrenchDrive))
                            tcWO.TabPages.Remove(tbWrenchDrive);
                        //End Wrench Drive


                        #region Third Party Integration

                        mngr = new CWEIManager(ref oTools);
                        // The manager receives this form through obj by reference, together with
                        // the running module's file name and the form's Name. Its return value is
                        // not acted on: the empty block runs the same as success.
                        obj = this;

                        if (mngr.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name,
                                            this.Name, ref obj, ref sStatus) != 1)
                        {
                        }

                        #endregion Third Party Integration

                    }
                    else
                    {
                        // bContinueLoad decides whether the second half (localisation, team flags,
                        // transmittals, third-party hook, line-items tab) runs. It starts true and
                        // is cleared only by the failure results below.
                        bool bContinueLoad = true;

                        // oTools.OrderID takes priority unless the form was opened from Explorer.
                        // From Explorer only iProjectId is used. Example: OrderID 5 from Explorer
                        // with iProjectId -1 leaves iOrderId at 0, so the order block is skipped
                        // while bContinueLoad stays true.
                        if (oTools.OrderID != 0 && sCalledFrom != "Explorer")
                        {
                            iOrderId = oTools.OrderID;
                        }
                        else if (sCalledFrom == "Explorer" && iProjectId != -1)
                        {
                            // Fill Order Details
                            iOrderId = iProjectId;
                        }

                        if (iOrderId != 0)
                        {
                            #region Recent History
                            // The order is saved to the user's recent items before FindOrderNo
                            // checks it, so it is recorded even when that lookup returns -1.
                            oTools.saveRecentItems(iOrderId, (int)NucleusEnumerators.ObjectType.OJ_Project, 
                                (int)NucleusEnumerators.ObjectType.OJ_Project, null, null, oTools.LoginName, ref sStatus);
                            #endregion Recent History

                            // FindOrderNo fills sProjName by reference; that name is later used
                            // for the shared order number and for the window title.
                            iOrdNo = FindOrderNo(ref sProjName, iOrderId, ref sStatus);



                            // -1 stops the rest of the load. A positive number fills the form. A
                            // result of 0 matches neither branch, so nothing is filled but
                            // bContinueLoad stays true.
                            if (iOrdNo == -1)
                            {
                                bContinueLoad = false;
                            }
                            else if (iOrdNo > 0)
                            {
                                // The shared order id and number are set before FillOrderDetails
                                // runs, so they hold this order even if that fill later fails.
                                iSharedOrderId = iOrderId;
                                sSharedOrderNo = sProjName;

                            #region % completion
                                // A nonzero iDecimalPlaces already set on the form is kept; only 0
                                // falls back to the oTools setting.
                                if (iDecimalPlaces == 0)
                                    iDecimalPlaces = oTools.DecimalPlaceForPercentage;
                                // The completion spinner and its label are shown read-only here;
                                // its value comes from the WBS lookup below.
                                nUpPercetageCompletion.DecimalPlaces = iDecimalPlaces;
                                nUpPercetageCompletion.Enabled = false;
                                label17.Enabled = false;
                                // DERIVED_FROM_WBS and nCompletion are out values of
                                // isProjectHasWBS; only nCompletion is used afterwards.
                                bool DERIVED_FROM_WBS = true;
                                decimal nCompletion;
                                nCompletion = 0;
                                // The value is applied only when the lookup returns 1 and the
                                // completion is above zero; otherwise the spinner keeps its
                                // current value.
                                if (isProjectHasWBS(iOrderId, ref DERIVED_FROM_WBS, ref nCompletion, ref sStatus) == 1)
                                {
                                    if (nCompletion > 0)
                                    {
                                        // Rounding is to even at the midpoint. Example: 12.345
                                        // with 2 decimal places gives 12.34, and 12.355 gives
                                        // 12.36.
                                        nUpPercetageCompletion.Value = Math.Round(nCompletion,
                                            iDecimalPlaces, MidpointRounding.ToEven);
                                    }
                                }
                            #endregion

                                // FillOrderDetails returning -1 or 0 disables the form and stops
                                // the load. 1 fills the team and sets the title. Any other value
                                // skips both, and the load goes on.
                                iReturn = FillOrderDetails(sProjName, ref sStatus);
                                if (iReturn == -1 || iReturn == 0 )
                                {
                                    DisableControl();
                                    bContinueLoad = false;
                                }
                                else if (iReturn == 1)
                                {
                                    // FillProjectTeam fills oDsProjectTeam, which the EDIT_WBS and
                                    // EDIT_PROJECT checks read further down.
                                    FillProjectTeam(ref sStatus);
                                    // Sets the Title of the Page and Created By User
                                    if (PROJECT_ENQUIRY == 0)
                                    {
                                        // The plain "Project-" text is compared, while the new
                                        // title uses the M_8331 caption. If the two differ, any
                                        // other open form with the plain title is disposed first.
                                        if (this.Text != "Project-" + sProjName.ToString())
                                        {
                                            // Dispose Control From Control Collection If More Than One Document Needed
                                            Shared.UIOperations oOperation = new Shared.UIOperations();
                                            oOperation.DisposeExistingForm("Project-" + sProjName.ToString());
                                            oOperation = null;
                                        }
                                        // Tag holds the old title while Rename runs and is then
                                        // set to the new title before Open registers the form
                                        // under it.
                                        Tag = this.Text;
                                        // The window title is the caption text followed by the
                                        // project name returned by FindOrderNo.
                                        this.Text = MsgManager.GetCaptions("M_8331") + sProjName.ToString();
                                        Shared.UIOperations.Rename(this.Text, this);
                                        Tag = MsgManager.GetCaptions("M_8331") + sProjName.ToString();
                                        Shared.UIOperations.Open(this.Text, this);
                                    }
                                    else
                                    {
                                        // Enquiry mode follows the same dispose, rename and open
                                        // sequence as the project title above, but uses the
                                        // "Enquiry-" text and the M_8316 caption.
                                        if (this.Text != "Enquiry-" + sProjName.ToString() )
                                        {
                                            // Dispose Control From Control Collection If More Than One Document Needed
                                            Shared.UIOperations oOperation = new Shared.UIOperations();
                                            oOperation.DisposeExistingForm("Enquiry-" + sProjName.ToString());
                                            oOperation = null;
                                        }

                                        // These four controls are hidden again here for enquiry
                                        // mode after the order details have been filled.
                                        nbrReopenHistory.Visible = false;
                                        tsbApprove.Visible = false;
                                        txtProjRevNo.Visible = false;
                                        lblRevisionNo.Visible = false;

                                    // As in the project branch, Tag keeps the previous title
                                    // during Rename and then takes the new title.
                                    Tag = this.Text;
                                    this.Text = MsgManager.GetCaptions("M_8316") + sProjName.ToString();
                                        Shared.UIOperations.Rename(this.Text, this);
                                        Tag = MsgManager.GetCaptions("M_8316") + sProjName.ToString();
                                        Shared.UIOperations.Open(this.Text, this);

                                }
                                // The General tab is selected before the Project Team tab, and
                                // lastSelectedTab records the team tab as the current one.
                                tcWO.SelectedTab = tpGeneral;
                                tcWO.SelectedTab = tpProjectTeam;
                                lastSelectedTab = tpProjectTeam;



                                // In enquiry mode the line-items tab is selected instead, after
                                // lastSelectedTab was set to the team tab.
                                if (PROJECT_ENQUIRY == 1)
                                {
                                    tcWO.SelectedTab = tpLineItems;
                                }

                                    // EnableControls_Open runs only after FillOrderDetails
                                    // returned 1, so the buttons disabled at the top stay disabled
                                    // on the failure paths.
                                    EnableControls_Open();

                                    // Filling Recent History
                                    fill_recent();
                                   
                                }
                            }
                        }

                        // This block also runs when iOrderId stayed 0, or when FindOrderNo or
                        // FillOrderDetails returned a value that did not clear bContinueLoad.
                        if (bContinueLoad)
                        {
                            // Localise runs before LocaliseByXml, so any texts changed by the XML
                            // customisation are applied over the localised ones.
                            Localise();
                            LocaliseByXml();
                            FillPersonalFolder();

                            // The team flags are only set to checked here, never cleared. An empty
                            // team table, or a null txtPPE.Tag, leaves both checkboxes unchanged.
                            if (oDsProjectTeam != null)
                            {
                                if (oDsProjectTeam.Tables.Count > 0)
                                {
                                    if (oDsProjectTeam.Tables[0].Rows.Count > 0)
                                    {
                                        if (txtPPE.Tag != null && txtPPE.Tag.ToString() != null)
                                        {
                                            int iCount = 0;
                                            // The loop counts team rows whose EDIT_WBS text is
                                            // exactly "1". Example: 3 rows with 2 flagged gives 2,
                                            // which is not 3, so chkWBSEdit is left as it was.
                                            for (int i1 = 0; i1 < oDsProjectTeam.Tables[0].Rows.Count; i1++)
                                            {
                                                if (oDsProjectTeam.Tables[0].Rows[i1]["EDIT_WBS"].ToString().Equals("1"))
                                                {
                                                    iCount += 1;
                                                }

                                            }
                                            // The box is checked only when every team member has
                                            // the flag; one row without it is enough to skip this.
                                            if (iCount == oDsProjectTeam.Tables[0].Rows.Count)
                                            {
                                                chkWBSEdit.Checked = true;
                                            }


                                            // The counter is reset before the same all-rows test
                                            // is repeated for EDIT_PROJECT.
                                            iCount = 0;
                                            for (int i1 = 0; i1 < oDsProjectTeam.Tables[0].Rows.Count; i1++)
                                            {
                                                if (oDsProjectTeam.Tables[0].Rows[i1]["EDIT_PROJECT"].ToString().Equals("1"))
                                                {
                                                    iCount += 1;
                                                }

                                            }
                                            if (iCount == oDsProjectTeam.Tables[0].Rows.Count)
                                            {
                                                chkProjectEdit.Checked = true;
                                            }

                                        }
                                    }
                                }
                            }//end

                            #region Wrench Drive
                            // Checked again because the Wrench Drive tab is put back for an opened
                            // order (FillGeneralSettings). Remove does nothing if the tab is already gone.
                            FillGeneralSettings();
                            if (oTools.IntegrateWrenchDrive != 1)
                                tcWO.TabPages.Remove(tbWrenchDrive);
                            #endregion

                            // sReturn receives the error text when GetProjectDetails fails. The
                            // throw then carries that text to the inner catch, which logs it and
                            // skips the transmittal copy and the steps after it.
                            string sReturn = string.Empty;
                            string sTransDet = string.Empty;
                            // Only the LIST_TRANSMITTAL property is requested, so
                            // oDsTransmitalSavedLCS is filled with the saved transmittal list
                            // alone.
                            List<NucleusEnumerators.Project.ProjectProperties> LST_PROJECT_PROPS = new List<NucleusEnumerators.Project.ProjectProperties>();
                            cProject oProject = new cProject(ref oTools);

                            LST_PROJECT_PROPS.Add(NucleusEnumerators.Project.ProjectProperties.LIST_TRANSMITTAL);
                            // This loads by iOrderId, the order resolved above from the tools
                            // context or the passed project id.
                            if (oProject.GetProjectDetails(iOrderId, oTools.LoginName, ref oDsTransmitalSavedLCS, LST_PROJECT_PROPS, ref sReturn) != NucleusEnumerators.ReturnCode_Nucleus.Success)
                                throw new Exception(sReturn);

                            // The linked table is created when it is null, and each of its four
                            // columns is added only if missing, so a table that already exists
                            // keeps its columns and rows.
                            if (oDtTransmittalLinkedLCS == null)
                                oDtTransmittalLinkedLCS = new DataTable();
                            if (!oDtTransmittalLinkedLCS.Columns.Contains("TRANS_TYPE_CODE"))
                                oDtTransmittalLinkedLCS.Columns.Add("TRANS_TYPE_CODE");
                            if (!oDtTransmittalLinkedLCS.Columns.Contains("TRANS_DESC"))
                                oDtTransmittalLinkedLCS.Columns.Add("TRANS_DESC");
                            if (!oDtTransmittalLinkedLCS.Columns.Contains("STATUS_CODE"))
                                oDtTransmittalLinkedLCS.Columns.Add("STATUS_CODE");
                            if (!oDtTransmittalLinkedLCS.Columns.Contains("STATUS_DESC"))
                                oDtTransmittalLinkedLCS.Columns.Add("STATUS_DESC");

                            // Both the table count and the row count are checked before the first
                            // table is read, so an empty result adds nothing.
                            if (oDsTransmitalSavedLCS.Tables != null && oDsTransmitalSavedLCS.Tables.Count > 0)
                            {
                                if (oDsTransmitalSavedLCS.Tables[0].Rows.Count > 0)
                                {
                                    for (int i = 0; i < oDsTransmitalSavedLCS.Tables[0].Rows.Count; i++)
                                    {
                                        // Each saved row is copied field by field as text into a
                                        // new row of the linked table. The new rows are added
                                        // after any rows already present.
                                        DataRow oDr = oDtTransmittalLinkedLCS.NewRow();
                                        oDr["TRANS_TYPE_CODE"] = oDsTransmitalSavedLCS.Tables[0].Rows[i]["TRANS_TYPE_CODE"].ToString();
                                        oDr["TRANS_DESC"] = oDsTransmitalSavedLCS.Tables[0].Rows[i]["TRANS_DESC"].ToString();
                                        oDr["STATUS_CODE"] = oDsTransmitalSavedLCS.Tables[0].Rows[i]["STATUS_CODE"].ToString();
                                        oDr["STATUS_DESC"] = oDsTransmitalSavedLCS.Tables[0].Rows[i]["STATUS_DESC"].ToString();
                                        oDtTransmittalLinkedLCS.Rows.Add(oDr);
                                    }
                                }
                            }
                            //end


                            #region Third Party Integration

                            mngr = null;
                            // The third-party manager is created afresh here, and again below,
                            // each time with this form passed through obj by reference.
                            obj = null;
                            mngr = new CWEIManager(ref oTools);
                            obj = this;
                            string strMsg = string.Empty;
                            {

                                // The first Initialise writes its message into strMsg. The second,
                                // on a new manager, writes into sStatus. Neither result changes
                                // the flow.
                                if (mngr.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name,
                                                    this.Name, ref obj, ref strMsg) != 1)
                                {
                                }

                                mngr = new CWEIManager(ref oTools);
                                obj = this;
                                if (mngr.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name,
                                                    this.Name, ref obj, ref sStatus) != 1)
                                {
                                }
                            }
                            #endregion Third Party Integration

                            // The line-items tab is removed when either part or BOM integration is
                            // 0; both must be on for the tab to stay.
                            if (oTools.IntegratePart == 0 || oTools.IntegrateBOM == 0)
                            {
                                tcWO.TabPages.Remove(tpLineItems);
                            }

                            // iEnquiry is set only in enquiry mode and only at the end of a load
                            // that was allowed to continue.
                            if (PROJECT_ENQUIRY == 1)
                                iEnquiry = 1;
                        }

                }//end

            }
            catch (System.Exception ex)
            {
                // The error is logged with the form's Name and "WorkOrder" as its source. The
                // empty catch keeps a failure of the logging itself from escaping the load
                // handler.
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "WorkOrder");
                }
                catch { }
            }


                // The rule-set handler is attached again here whether the inner block succeeded or
                // failed, since the inner catch has already absorbed the error.
                this.gvRuleSet.FocusedRowChanged +=
                    new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(gvRuleSet_FocusedRowChanged);
            }
            catch (System.Exception)
            {
            }
            finally
            {
                // The finally sets iLoadEventStatus to 1 whether the load succeeded, failed or was
                // stopped early.
                iLoadEventStatus = 1;
            }

        }//end
        #endregion frmOrder_Load

        #region LocaliseByXml
        /// <summary>
        /// Applies UI customisation for this form through CGuiApi, keyed by the running assembly's
        /// short name. The method ends the same way whether CustomiseUI succeeds, fails or throws.
        /// </summary>
        private void LocaliseByXml()
        {
            CGuiApi gui = new CGuiApi();
            Form oForm = null;
            string strMsg = string.Empty;

            try
            {
                // oForm is a Form variable because CustomiseUI takes the form by reference.
                oForm = this;

                // A result other than 1 only returns early, and no further steps follow in this
                // method, so the check has no further effect.
                if (gui.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, ref oForm, ref strMsg) != 1)
                    return;

            }
            catch
            {

            }

        }//end fun
        #endregion LocaliseByXM

        #region button5_Click
        /// <summary>
        /// <description>To Close the Project's Current Page</description>
        /// </summary>
        /// <param name="sender">The control contains this event</param>
        /// <param name="e">Event Arguments Associated With This Event</param>
        private void button5_Click(object sender, System.EventArgs e)   //close
        {
            try
            {
                // Closing the form goes through the normal close events; any exception they raise
                // here is logged rather than shown.
                Close();
            }
            catch (System.Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "WorkOrder");
                }
                catch { }
            }
        }
        #endregion

        #region btnAddTemplate_Click
        /// <summary>
        /// <description>Shows the Search Screen for Adding Template</description>
        /// </summary>
        /// <param name="sender">The control contains this event</param>
        /// <param name="e">Event Arguments Associated With This Event</param>
        private void btnAddTemplate_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The template search dialog is shown modally, and its result is not read in this
                // handler.
                Search.frmSearchTemplate oSearchScreen = new Search.frmSearchTemplate();
                oSearchScreen.ShowDialog();
            }
            catch (System.Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "WorkOrder");
                }
                catch { }
            }
        }
        #endregion


        #region btnAdd_Click
        /// <summary>
        /// <description>For adding Order Reference</description>
        /// </summary>
        /// <param name="sender">The control contains this event</param>
        /// <param name="e">Event Arguments Associated With This Event</param>
        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            // iRet receives the result of InsertToOrderReference but is not checked afterwards.
            int iRet = -1;
            string sStatus = "";
            string sMsg = string.Empty;
            //add area of workorder with  project reference
            try
            {
                // The available orders are shown first; the insert below then runs in every case
                // once this call returns.
                ShowAvailableOrders();


                // The wait cursor covers only the insert call. Any exception is swallowed without
                // logging, and the cursor is set back to the default after the catch, so the reset
                // also happens on failure.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                iRet = InsertToOrderReference(ref sStatus);
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
            catch { }
            //add area of workorder with  project reference

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

        }//end function


        #endregion btnAdd_Click


        #region cmnuShowDetails2_Click
        /// <summary>
        /// <description>Shows the Document Details</description>
        /// </summary>
        /// <param name="sender">The control contains this event</param>
        /// <param name="e">Event Arguments Associated With This Event</param>
        private void cmnuShowDetails2_Click(object sender, System.EventArgs e)
        {
            try
            {

                // The grid view is taken from gdcDoc.DefaultView. If it is not a GridView, oDGrid
                // is null and the RowCount access throws, which the catch logs.
                DevExpress.XtraGrid.Views.Grid.GridView oDGrid = gdcDoc.DefaultView as DevExpress.XtraGrid.Views.Grid.GridView;
                // The checks run in order: no rows, then no selection, then a null focused value
                // or several selected rows. Each shows its message and stops, so only a single
                // selection reaches ShowDocumentDetails.
                if (oDGrid.RowCount == 0)
                {
                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_16608"), 713010, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }


                if (oDGrid.SelectedRowsCount == 0)
                {
                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_16642"), 713010, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                if (gridView.FocusedValue == null || oDGrid.SelectedRowsCount > 1)
                {
                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_2645"), 713010, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // ShowDocumentDetails is reached with exactly one selected row.
                ShowDocumentDetails();
            }
            catch (System.Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "WorkOrder");
                }
                catch { }
            }
        }
        #endregion cmnuShowDetails2_Click

        #region cmnuAdd2_Click
        /// <summary>
        /// <description>Adds Document to list</description>
        /// </summary>
        /// <param name="sender">The control contains this event</param>
        /// <param name="e">Event Arguments Associated With This Event</param>
        private void cmnuAdd2_Click(object sender, System.EventArgs e)
        {
        }
        #endregion cmnuAdd2_Click

        #region cmnuRemove_Click
        /// <summary>
        /// <description>ToRemove/Detach the Document</description>
        /// </summary>
        /// <param name="sender">The control contains this event</param>
        /// <param name="e">Event Arguments Associated With This Event</param>
        private void cmnuRemove_Click(object sender, System.EventArgs e)
        {

            try
            {
                // While btnEdit is enabled, the remove command shows a message and does nothing
                // else; removal is allowed only while that button is disabled.
                if (btnEdit.Enabled)
                {
                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_16622"), 713010, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // The same empty, no-selection and single-selection checks as in the details
                // handler apply before any document is detached.
                DevExpress.XtraGrid.Views.Grid.GridView oDGrid = gdcDoc.DefaultView as DevExpress.XtraGrid.Views.Grid.GridView;
                if (oDGrid.RowCount == 0)
                {
                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_16608"), 713010, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (oDGrid.SelectedRowsCount == 0)
                {
                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_16642"), 713010, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    return;

                }
                if (gridView.FocusedValue == null || oDGrid.SelectedRowsCount > 1)
                {
                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_2654"), 713010, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }


                // DetachMultipleDocument is reached only after the single-selection check above
                // has passed.
                DetachMultipleDocument();


            }
            catch (System.Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "WorkOrder");
                }
                catch { }
            }

        }
        #endregion cmnuRemove_Click
        #region cmnuCheckOut2_Click
        /// <summary>
        /// <description>Gets the selected document for Checkout.
        /// Checks For Old Workorder</description>
        /// </summary>
        /// <param name="sender">The control contains this event</param>
        /// <param name="e">Event Arguments Associated With This Event</param>
        private void cmnuCheckOut2_Click(object sender, System.EventArgs e)
        {
            #region Prevent Double Check Out

            // oDocTools is declared outside the try so that the finally can clear it on every exit
            // path.
            Utilities.DocumentTools oDocTools = null;
            try
            {
                // The selection checks run before the check-out test, so the row read below is the
                // one selected row.
                DevExpress.XtraGrid.Views.Grid.GridView oDGrid = gdcDoc.DefaultView as DevExpress.XtraGrid.Views.Grid.GridView;
                if (oDGrid.RowCount == 0)
                {
                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_16608"), 713010, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                if (oDGrid.SelectedRowsCount == 0)
                {
                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_16642"), 713010, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (gridView.FocusedValue == null || oDGrid.SelectedRowsCount > 1)
                {
                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_2650"), 713010, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // The first selected row is read from the grid, and only rows whose FILE_ICONS
                // text trims to ".CHECKOUTICON" are checked further.
                if (oDGrid != null || oDGrid.RowCount > 1)
                {
                    DataRow iNcheckedDR = oDGrid.GetDataRow(oDGrid.GetSelectedRows()[0]);
                    if (iNcheckedDR != null)
                    {
                        if (iNcheckedDR["FILE_ICONS"].ToString().Trim().Equals(".CHECKOUTICON"))
                        {
                            int iIdoc_Id = 0;
                            // A non-numeric IDOC_ID leaves iIdoc_Id at 0, which skips the
                            // validation and goes straight on to ShowCheckOut.
                            int.TryParse(iNcheckedDR["IDOC_ID"].ToString(), out iIdoc_Id);
                            if (iIdoc_Id > 0)
                            {
                                oDocTools = new Utilities.DocumentTools(ref oTools);
                                string strMsg = string.Empty;
                                // ValidateDocAlreadyCheckout returning anything other than 1 stops
                                // the check-out. Its message is shown only when it is non-empty,
                                // so a silent refusal is possible.
                                if (oDocTools.ValidateDocAlreadyCheckout(iIdoc_Id,
                                    ref strMsg) != 1)
                                {
                                    if (strMsg.Length > 0)
                                        MessageBox.Show(strMsg,
                                            oTools.ApplicationName,
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Asterisk);
                                    return;
                                }
                            }
                        }
                    }
                }


                // ShowCheckOut is reached for rows without the check-out icon, and for icon rows
                // that passed the validation or had no positive IDOC_ID.
                ShowCheckOut();
            }
            catch (System.Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "WorkOrder");
                }
                catch { }
            }
            finally
            {
                // The reference is cleared in the finally so it is released on the return,
                // exception and success paths alike.
                oDocTools = null;
            }

            #endregion

        }
        #endregion cmnuCheckOut2_Click

        #region cmnuCheckin2_Click
        /// <summary>
        /// <description>Gets the selected document for Check In</description>
        /// </summary>
        /// <param name="sender">The control contains this event</param>
        /// <param name="e">Event Arguments Associated With This Event</param>
        private void cmnucheckIn2_Click(object sender, System.EventArgs e)   //frmRevOrderCheckin.
        {
            try
            {
                // Check-in runs the same empty, no-selection and single-selection checks, here
                // with the multiple-selection test first.
                DevExpress.XtraGrid.Views.Grid.GridView oDGrid = gdcDoc.DefaultView as DevExpress.XtraGrid.Views.Grid.GridView;
                if (oDGrid.RowCount == 0)
                {
                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_16608"), 713010, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (oDGrid.SelectedRowsCount == 0)
                {
                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_16642"), 713010, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }



                if (oDGrid.SelectedRowsCount > 1 || gridView.FocusedValue == null)
                {
                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_2649"), 713010, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // Check-in is the reverse of check-out: a row whose FILE_ICONS text is not
                // ".CHECKOUTICON" shows a message and stops.
                if (oDGrid != null || oDGrid.RowCount > 1)
                {
                    DataRow iNcheckinDR = oDGrid.GetDataRow(oDGrid.GetSelectedRows()[0]);
                    if (iNcheckinDR != null)
                    {
                        if (!iNcheckinDR["FILE_ICONS"].ToString().Trim().Equals(".CHECKOUTICON"))
                        {
                            MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_16668"), 713010, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                    }
                }
                // ShowCheckIn is reached only for a single selected row that carries the check-out
                // icon, or when the row could not be read.
                ShowCheckIn();
            }
            catch (System.Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "WorkOrder");
                }
                catch { }
            }
        }
        #endregion cmnucheckIn2_Click

        #region cmnuCopy2_Click
        /// <summary>
        /// <description>For Document Copy</description>
        /// <description>Gets the selected document for Copy</description>
        /// </summary>
        /// <param name="sender">The control contains this event</param>
        /// <param name="e">Event Arguments Associated With This Event</param>
        private void cmnuCopy2_Click(object sender, System.EventArgs e)   //frmRevOrderCopyTo.
        {
            try
            {
                // Copy checks only for an empty grid and for no selection; unlike the other
                // handlers it lets several selected rows through to ShowCopy.
                DevExpress.XtraGrid.Views.Grid.GridView oDGrid = gdcDoc.DefaultView as DevExpress.XtraGrid.Views.Grid.GridView;
                if (oDGrid.RowCount == 0)
                {
                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_16608"), 713010, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (oDGrid.SelectedRowsCount == 0)
                {
                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_16642"), 713010, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                ShowCopy();
            }
            catch (System.Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "WorkOrder");
                }
                catch { }
            }
        }
        #endregion cmnuCopy2_Click

        #region cmnuView2_Click
        /// <summary>
        /// <description>For View of Document</description>
        /// <description>Gets the selected document for View</description>
        /// </summary>
        /// <param name="sender">The control contains this event</param>
        /// <param name="e">Event Arguments Associated With This Event</param>
        private void cmnuView2_Click(object sender, System.EventArgs e)  //frmRevOrderShowView.

        {
            try
            {
                DevExpress.XtraGrid.Views.Grid.GridView oDGrid = gdcDoc.DefaultView as DevExpress.XtraGrid.Views.Grid.GridView;
                if (oDGrid.RowCount == 0)
                {
                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_16608"), 713010, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (oDGrid.SelectedRowsCount == 0)
                {
                    // For this check the literal English text is passed to oTools.GetMessage,
                    // while the other handlers pass a MsgManager message key.
                    MessageBox.Show(oTools.GetMessage("Please select the document and retry.", 713010, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // The single-selection check uses the M_16642 message here, before showView opens
                // the document.
                if (gridView.FocusedValue == null || oDGrid.SelectedRowsCount > 1)
                {
                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_16642"), 713010, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }



                showView();
            }
            catch (System.Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "WorkOrder");
                }
                catch { }
            }
        }
        #endregion cmnuView2_Click

        #region cmnuStartWorkflow2_Click
        /// <summary>
        /// <description>For Starting a Workflow</description>
        /// </summary>
        /// <param name="sender">The control contains this event</param>
        /// <param name="e">Event Arguments Associated With This Event</param>
        private void cmnuStartWorkflow2_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Starting a workflow is blocked while btnEdit is enabled, with the same message
                // the remove handler uses.
                if (btnEdit.Enabled)
                {
                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_16622"), 713010, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                DevExpress.XtraGrid.Views.Grid.GridView oDGrid = gdcDoc.DefaultView as DevExpress.XtraGrid.Views.Grid.GridView;
                if (oDGrid.RowCount == 0)
                {
                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_16608"), 713010, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (oDGrid.SelectedRowsCount == 0)
                {
                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_16642"), 713010, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;

                }
                 // The single-selection check runs last, so AssignWorkflow receives exactly one
                 // selected document.
                 if (oDGrid.SelectedRowsCount > 1 || gridView.FocusedValue == null)
                {
                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_2648"), 713010, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                AssignWorkflow();

            }


            catch (System.Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "WorkOrder");
                }
                catch { }
            }


        }
        #endregion cmnuStartWorkflow2_Click


        #region cmnuShowWorkflow2_Click
        /// <summary>
        /// <description>For Document View in Document List Tab</description>
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">Event Arguments Associated With This Event</param>
        private void cmnuShowWorkflow2_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Showing a workflow uses the same three checks without the btnEdit test, so it is
                // allowed in either button state.
                DevExpress.XtraGrid.Views.Grid.GridView oDGrid = gdcDoc.DefaultView as DevExpress.XtraGrid.Views.Grid.GridView;
                if (oDGrid.RowCount == 0)
                {
                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_16608"), 713010, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (oDGrid.SelectedRowsCount == 0)
                {

                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_16642"), 713010, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (gridView.FocusedValue == null || oDGrid.SelectedRowsCount > 1)
                {
                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_2658"), 713010, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // ShowWorkflow is reached only with one selected row and a non-null focused value
                // in gridView.
                ShowWorkflow();
            }
            catch (System.Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "WorkOrder");
                }
                catch { }
            }
        }
        #endregion cmnuShowWorkflow2_Click
    }
    #endregion REGION_FRMORDER_007
}
