// Order level: constructor, state, toolbar, navbar, header, form events, tab switching and the load chain.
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
        #region State
        /// <summary>
        /// Id of the order now shown; 0 while nothing is open or a new order is typed. Save, Edit,
        /// Delete, status changes and tab loading all test it against 0 before acting.
        /// </summary>
        private int iSharedOrderId;
        /// <summary>
        /// Order id the window was asked to open; -1 means none. FillOrderDetails sets it to the
        /// loaded ORDER_ID, and New and Clear put it back to -1.
        /// </summary>
        private int iProjectId = -1;
        private string sSharedOrderNo = string.Empty;
        /// <summary>
        /// 0 for a project, 1 for an enquiry. EnquiryEnable and EnableControls_Open read it to hide
        /// or show actions, and the Reopen form receives it.
        /// </summary>
        private int PROJECT_ENQUIRY;
        private int iEnquiry;
        private string sCalledFrom = string.Empty;
        private int iPrjGenKey = -1;
        /// <summary>
        /// Set to 1 by btnSave_Click just before the order is loaded again.
        /// </summary>
        private int iLoadEventStatus;
        private int iSave;
        private TabPage lastSelectedTab;
        private int iDecimalPlaces;
        private string sCustomerCode = string.Empty;
        private string sClient = string.Empty;
        private DataSet oDsCustomerApp;
        /// <summary>
        /// 1 when the start date is to be saved, 0 when the stored order has none. Validating the
        /// date picker sets it to 1 again.
        /// </summary>
        private int iFlagStartDate;
        private int iFlagEndDate;
        /// <summary>
        /// Mirror of chkConfidentialProject as 0 or 1, kept in step by its CheckedChanged handler.
        /// </summary>
        private int iChkConfidentialProject;
        private int iChkPackageBased;
        private int iXrefEnabled;
        private int iProjectCalendar;
        private string sProjectCalendar = string.Empty;
        private int iAgeingDays_High;
        private int iAgeingDays_Medium;
        private int iAgeingDays_Low;
        private int iCalendar_Id;
        private int iFolderID;
        private string sProjStartDate = string.Empty;
        private string sProjEndDate = string.Empty;
        private string sCurrentPm = string.Empty;
        /// <summary>
        /// Login of the loaded order's project manager; txtPPE.Tag holds the login currently
        /// chosen.
        /// </summary>
        private string sCurrentPmLoign = string.Empty;
        private DataSet oDsProjectTeam;
        private int iVisitedProjectTeamTab;
        private DataSet oDsSystem;
        private DataSet oDsProjectArea;
        private bool bAreaOrderChanged;
        private int iOrderAreaId;
        private int iVisitedAreaTab;
        private int iVisitedProjectType;
        private int iVisitedTemplateTab;
        private int iVisitedPVR;
        private int iVisitedCustomPropertiesTab;
        private DataSet oDsPtye;
        private DataSet oDsProjectViewResources = new DataSet();
        private DataSet oDsTempViewResources;
        private DataSet oDsTransmitalSavedLCS;
        private DataTable oDtTransmittalLinkedLCS;
        private DataSet oDsBoard;
        private DataSet oDs;
        private DataSet oDsReference = new DataSet();
        private DataSet oDsAppCodes;
        private DataSet oDSCustomProject;
        private frmCustom oFrmCustom;
        private int iVisitedWrenchDrive;
        private bool bDocAddedintoWrenchDrive;
        private bool bWrenchDriveEditable;
        private int iSerialNo;
        private DataSet oDsOrderID;
        private DataSet oDsOrderNo;
        /// <summary>The tabs whose data has been loaded for the current order (tcWO_SelectedIndexChanged).</summary>
        private List<TabPage> lstLoadedTabs = new List<TabPage>();
        #endregion State

        #region Constructor
        /// <summary>
        /// Opens the project window. Without an order id it opens blank ("New Project"); with one
        /// (sCalled "Explorer") it loads that order. iEnquiry 1 opens it for enquiries.
        /// </summary>
        public frmOrder(ref Shared.Tools roTools, int iOrderId = -1, string sCalled = "", int iGenoKey = -1, int iEnquiry = 0)
        {
            components = new System.ComponentModel.Container();
            InitializeComponent();
            oTools = roTools;
            oCSecurity = new WSecurity.CSecurity(ref oTools);
            iProjectId = iOrderId;
            sCalledFrom = sCalled;
            iPrjGenKey = iGenoKey;
            PROJECT_ENQUIRY = iEnquiry;
            if (iProjectId == -1 && oTools.OrderID == 0)
                this.Text = "New Project";
        }

        /// <summary>
        /// Frees the designer container when disposing, then lets the base form release the window.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the managed path (disposing true) touches components; a finalizer call goes
            // straight to the base.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
        #endregion Constructor

        #region Load chain
        /// <summary>
        /// Fills the header, the General and Notes tabs and the order's state from ORDER_MASTER.
        /// Returns 1 when the order was found, 0 when not, -1 on failure (message in sErr).
        /// </summary>
        private int FillOrderDetails(string sOrderNo, ref string sErr)
        {
            try
            {
                // One row per order number, with three lookups. The revision series name, the
                // manager's user name and the customer master name come from outer joins, so a
                // missing lookup gives NULL rather than dropping the order. LAST_REV_NO is the
                // highest INT_REV_NO in ORDER_REOPEN, which btnOpen_Click_1 fills.
                DataTable oDtOrder = LibData.Query(oTools, "SELECT OM.*, RS.REV_SERIES_NAME, UM.USER_NAME AS PM_NAME, CM.CUSTOMER_NAME AS CUSTOMER_MSTR_NAME,"
                    + " (SELECT MAX(RO.INT_REV_NO) FROM ORDER_REOPEN RO WHERE RO.ORDER_ID = OM.ORDER_ID) AS LAST_REV_NO FROM ORDER_MASTER OM"
                    + " LEFT OUTER JOIN REV_SERIES_HDR_MST RS ON RS.REV_SERIES_ID = OM.DOC_REV_SERIES_ID"
                    + " LEFT OUTER JOIN USER_MSTR UM ON UM.LOGIN_NAME = OM.PROJECT_MANAGER"
                    + " LEFT OUTER JOIN CUSTOMER_MSTR CM ON CM.CUSTOMER_CODE = OM.CUSTOMER WHERE OM.ORDER_NO = @ORDER_NO", "@ORDER_NO", sOrderNo);
                // An unknown number is not an error: the caller receives 0 and the controls keep
                // their previous values.
                if (oDtOrder.Rows.Count == 0)
                    return 0;
                DataRow oRow = oDtOrder.Rows[0];

                // The three id fields get the same value, so later handlers can read whichever one
                // they use.
                iSharedOrderId = iOrder_ID = iProjectId = Convert.ToInt32(oRow["ORDER_ID"]);
                sSharedOrderNo = oRow["ORDER_NO"].ToString();
                txtOrderNo.Text = sSharedOrderNo;
                txtDescription.Text = oRow["ORDER_DESCRIPTION"].ToString();
                txtShortDesc.Text = oRow["ORDER_SHORT_DESCRIPTION"].ToString();
                txtNotes.Text = oRow["REMARKS"].ToString();
                txtCurrencySymbol.Text = oRow["CURRENCY_SYMBOL"].ToString();
                txtProjRevNo.Text = oRow["LAST_REV_NO"].ToString();
                txtPrjctStatus.Text = oRow["ORDER_STATUS"].ToString();

                // A NULL start date leaves the picker showing its previous value, but the flag of
                // 0 marks it as not to be saved.
                iFlagStartDate = oRow["START_DATE"] == DBNull.Value ? 0 : 1;
                if (iFlagStartDate == 1) dtpStartDate.Value = Convert.ToDateTime(oRow["START_DATE"]);
                // The end date is always sent: empty when unticked, which clears it.
                iFlagEndDate = 1;
                if (oRow["END_DATE"] != DBNull.Value) dtpEndDate.Value = Convert.ToDateTime(oRow["END_DATE"]);
                // The tick shows whether an end date exists; the picker value is only replaced
                // when the row has one.
                dtpEndDate.Checked = oRow["END_DATE"] != DBNull.Value;

                sClient = sCustomerCode = oRow["CUSTOMER"].ToString();
                // A customer code means the name comes from CUSTOMER_MSTR. Without a code, the
                // free text in the order's own CUSTOMER_NAME is shown. For example, an empty code
                // with CUSTOMER_NAME filled displays that typed name.
                txtCustomer.Text = sCustomerCode.Length > 0 ? oRow["CUSTOMER_MSTR_NAME"].ToString() : oRow["CUSTOMER_NAME"].ToString();
                // Approval codes are only copied when a customer is picked again through
                // btnSearchCustomer_Click, so none are pending after a load.
                oDsCustomerApp = null;

                // The login goes in Tag and the display name in Text; an empty login leaves Tag
                // null.
                txtPPE.Tag = oRow["PROJECT_MANAGER"].ToString().Length > 0 ? oRow["PROJECT_MANAGER"].ToString() : null;
                // Falls back to the login when USER_MSTR has no user name for it.
                txtPPE.Text = oRow["PM_NAME"].ToString().Length > 0 ? oRow["PM_NAME"].ToString() : oRow["PROJECT_MANAGER"].ToString();
                sCurrentPm = txtPPE.Text;
                sCurrentPmLoign = oRow["PROJECT_MANAGER"].ToString();
                txtPPEDesi.Text = oRow["PM_DESIGNATION"].ToString();

                // A NULL key becomes -1, which ShowProjectGenealogy treats as no level and so
                // shows an empty tree.
                iPrjGenKey = oRow["GENO_KEY"] == DBNull.Value ? -1 : Convert.ToInt32(oRow["GENO_KEY"]);
                ShowProjectGenealogy();

                // Columns read with Convert and no DBNull test must hold a value. A NULL there
                // makes Convert.ToInt32 or ToDecimal throw InvalidCastException, and the method
                // returns -1.
                iChkConfidentialProject = Convert.ToInt32(oRow["IS_CONFIDENTIAL"]);
                chkConfidentialProject.Checked = iChkConfidentialProject == 1;
                iChkPackageBased = Convert.ToInt32(oRow["IS_PACKAGE_BASED_PROGRESS"]);
                chkPackageBased.Checked = iChkPackageBased == 1;

                iDecimalPlaces = Convert.ToInt32(oRow["DECIMAL_PRECISION"]);
                // Precision is clamped into the box's range by SetNumber, not rejected.
                SetNumber(nudDecimalPercentage, iDecimalPlaces);
                // Precision is set before the completion value so the value is displayed at the
                // stored number of decimals.
                nUpPercetageCompletion.DecimalPlaces = iDecimalPlaces;
                SetNumber(nUpPercetageCompletion, Convert.ToDecimal(oRow["PERCENTAGE_COMPLETED_ORDER"]));
                SetNumber(nudManHourRate, oRow["MAN_HOUR_RATE"] == DBNull.Value ? 0 : Convert.ToDecimal(oRow["MAN_HOUR_RATE"]));
                SetNumber(nudAgeingDays, Convert.ToDecimal(oRow["AGING_DAYS"]));

                // Tag 0 stands for no revision series; btnOpen_Click_1 sends NULL for the series
                // when Tag is not above 0.
                txtRevisionSeries.Tag = oRow["DOC_REV_SERIES_ID"] == DBNull.Value ? 0 : Convert.ToInt32(oRow["DOC_REV_SERIES_ID"]);
                txtRevisionSeries.Text = oRow["REV_SERIES_NAME"].ToString();
                iProjectCalendar = oRow["CALENDAR_ID"] == DBNull.Value ? 0 : Convert.ToInt32(oRow["CALENDAR_ID"]);
                txtProjectCalendar.Tag = iProjectCalendar > 0 ? (object)iProjectCalendar : null;
                // The box shows the calendar id number itself, or stays empty for 0 or NULL.
                txtProjectCalendar.Text = iProjectCalendar > 0 ? iProjectCalendar.ToString() : string.Empty;

                iAgeingDays_High = Convert.ToInt32(oRow["AGEING_DAYS_HIGH"]);
                iAgeingDays_Medium = Convert.ToInt32(oRow["AGEING_DAYS_MEDIUM"]);
                iAgeingDays_Low = Convert.ToInt32(oRow["AGEING_DAYS_LOW"]);

                rdbWbs.Checked = Convert.ToInt32(oRow["ACT_DUR_BASED_ON"]) == 1;
                // Set explicitly so exactly one of the two options is checked whatever value
                // ACT_DUR_BASED_ON holds.
                rdbProject.Checked = !rdbWbs.Checked;
                chkBlockManualReplica.Checked = Convert.ToInt32(oRow["BLOCK_MANUAL_REPLICATION"]) == 1;
                chkProjectProgressCWF.Checked = Convert.ToInt32(oRow["CALC_PROGRESS_BASED_ON"]) == 1;
                chkRestrictTimelog.Checked = Convert.ToInt32(oRow["RESTRICT_TIMELOG_FOR_PROJ_RES"]) == 1;
                chkRetainManualRes.Checked = Convert.ToInt32(oRow["RETAIN_MANUALLY_ADDED_WF_RES"]) == 1;
                chkRestrictTransReleasedRev.Checked = Convert.ToInt32(oRow["ALLOW_MULT_DOC_REV"]) == 1;
                chkAllResources.Checked = Convert.ToInt32(oRow["ORDER_VIEW_ALL_RESOURCES"]) == 1;
                chkAllowDuplicateFileName.Checked = Convert.ToInt32(oRow["ALLOW_DUPLICATE_FILE_NAME"]) == 1;
                chkCompTskOnWFComp.Checked = Convert.ToInt32(oRow["COMPLETE_TASK_ON_LINKED_DOC_WF_COMPLETE"]) == 1;
                chkInheritTaskCustomProperties.Checked = Convert.ToInt32(oRow["INHERIT_CUSTOM_PROPERTY_TO_LINK_OBJECT"]) == 1;
                chkAllowEditTaskSchedule.Checked = Convert.ToInt32(oRow["CAN_EDIT_SCHEDULE_AFTER_APPROVAL"]) == 1;

                // The x-ref box writes to the database when it changes, so it is set detached.
                iXrefEnabled = Convert.ToInt32(oRow["XREF_ENABLED"]);
                // The handler is taken off before setting Checked and put back after. Otherwise
                // loading an order would run chkXrefEnabled_CheckedChanged as if the user had
                // clicked it.
                chkXrefEnabled.CheckedChanged -= new System.EventHandler(this.chkXrefEnabled_CheckedChanged);
                chkXrefEnabled.Checked = iXrefEnabled == 1;
                btnBrowseXrefs.Enabled = iXrefEnabled == 1;
                chkXrefEnabled.CheckedChanged += new System.EventHandler(this.chkXrefEnabled_CheckedChanged);
                return 1;
            }
            catch (Exception ex)
            {
                // The message goes back through sErr before logging, so the caller has it even if
                // ErrorLog throws.
                sErr = ex.Message;
                // Logging failures are swallowed so that they cannot replace the original error.
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "FillOrderDetails", this.Name, "WorkOrder"); }
                catch { }
                return -1;
            }
        }

        /// <summary>
        /// Puts a value into a NumericUpDown, clamped to its range. Assigning an out-of-range Value
        /// would otherwise throw ArgumentOutOfRangeException.
        /// </summary>
        private static void SetNumber(NumericUpDown nudBox, decimal dValue)
        {
            // For a box of 0 to 100, a value of 120 becomes 100 and a value of -5 becomes 0.
            nudBox.Value = Math.Min(Math.Max(dValue, nudBox.Minimum), nudBox.Maximum);
        }

        /// <summary>
        /// Tells whether the order has a work breakdown (WBS_HEADER rows). The completion stays as
        /// passed in: the breakdown keeps no progress of its own here. Returns 1, or -1 on failure.
        /// </summary>
        private int isProjectHasWBS(int iOrderId, ref bool bDerivedFromWbs, ref decimal dCompletion, ref string sErr)
        {
            try
            {
                // Any WBS_HEADER row for the order sets the flag: a count of 3 gives true and a
                // count of 0 gives false. dCompletion is never written.
                bDerivedFromWbs = LibData.ToInt(LibData.Scalar(oTools, "SELECT COUNT(*) FROM WBS_HEADER WHERE ORDER_ID = @ORDER_ID", "@ORDER_ID", iOrderId)) > 0;
            }
            catch (Exception ex)
            {
                sErr = ex.Message;
                return -1;
            }
            return 1;
        }

        /// <summary>Header and General tab open for typing (new or edit) or read-only.</summary>
        private void SetEditable(bool bEdit)
        {
            // Text boxes become read-only rather than disabled, so their text can still be
            // selected and copied while locked.
            txtDescription.ReadOnly = !bEdit;
            txtShortDesc.ReadOnly = !bEdit;
            txtNotes.ReadOnly = !bEdit;
            dtpStartDate.Enabled = bEdit;
            dtpEndDate.Enabled = bEdit;
            btnSearchCustomer.Enabled = bEdit;
            btnSelectPE.Enabled = bEdit;
            btnRemoveENQM.Enabled = bEdit;
            chkConfidentialProject.Enabled = bEdit;
            chkPackageBased.Enabled = bEdit;
            btnPrjGeno.Enabled = bEdit;
            btnPrjGenClear.Enabled = bEdit;
            // The x-ref box writes to the database on change, so it opens only for an order that
            // already has an id, never for a new one.
            chkXrefEnabled.Enabled = bEdit && iSharedOrderId > 0;
            gvProjectType.OptionsBehavior.Editable = bEdit;
            // Only the direct children of the General tab are switched; controls nested inside
            // them follow their container's Enabled state.
            foreach (Control oControl in tpGeneral.Controls)
                oControl.Enabled = bEdit;
            btnSave.Enabled = bEdit;
            // Edit is offered only while locked and when a saved order exists. Editing a new order
            // (id 0) leaves Edit off and Save on.
            btnEdit.Enabled = !bEdit && iSharedOrderId > 0;
            btnOpenForEdit.Enabled = btnEdit.Enabled;
            // The server link follows the block box and the edit state.
            chkBlockManualReplica_CheckStateChanged(this, EventArgs.Empty);
        }

        /// <summary>Nothing is open: only a new order or a look-up by number can follow.</summary>
        private void DisableControl()
        {
            // SetEditable(false) turns Edit back on when an order id is still set, so Edit and its
            // menu twin are switched off again after it.
            SetEditable(false);
            btnEdit.Enabled = false;
            btnOpenForEdit.Enabled = false;
            btnDeleteOrder.Enabled = false;
            nbrRemove.Enabled = false;
            btnComplete.Enabled = false;
            nbrComplete.Enabled = false;
            nbrArchive.Enabled = false;
            nbrReopenHistory.Enabled = false;
            tsbApprove.Enabled = false;
            btnShowWbs.Enabled = false;
            nbrShowWBS.Enabled = false;
            nbrSendToPFolder.Enabled = false;
            // With the tab control off, no tab can be switched to, so tcWO_SelectedIndexChanged
            // loads nothing.
            tcWO.Enabled = false;
        }

        /// <summary>An existing order is loaded: read-only until Edit, its actions enabled.</summary>
        private void EnableControls_Open()
        {
            SetEditable(false);
            tcWO.Enabled = true;
            btnDeleteOrder.Enabled = true;
            nbrRemove.Enabled = true;
            // Open orders can be approved and completed; completed ones archived or re-opened.
            btnComplete.Enabled = txtPrjctStatus.Text == "Open" || txtPrjctStatus.Text == "Approved";
            nbrComplete.Enabled = btnComplete.Enabled;
            nbrArchive.Enabled = txtPrjctStatus.Text == "Completed";
            nbrReopenHistory.Enabled = true;
            tsbApprove.Enabled = txtPrjctStatus.Text == "Open";
            btnShowWbs.Enabled = true;
            nbrShowWBS.Enabled = true;
            nbrSendToPFolder.Enabled = true;
            // Re-open shows for projects whenever Complete is off. A Completed or Archived order
            // shows it, an Open or Approved one does not, and an enquiry never does.
            btnOpen.Visible = PROJECT_ENQUIRY == 0 && !btnComplete.Enabled;
        }

        /// <summary>An enquiry has no work breakdown, approval, revisions or archive.</summary>
        private void EnquiryEnable()
        {
            // Visibility is set both ways, so switching from an enquiry back to a project brings
            // these controls back.
            nbrShowWBS.Visible = PROJECT_ENQUIRY == 0;
            btnShowWbs.Visible = PROJECT_ENQUIRY == 0;
            nbrArchive.Visible = PROJECT_ENQUIRY == 0;
            nbrReopenHistory.Visible = PROJECT_ENQUIRY == 0;
            tsbApprove.Visible = PROJECT_ENQUIRY == 0;
            txtProjRevNo.Visible = PROJECT_ENQUIRY == 0;
            lblRevisionNo.Visible = PROJECT_ENQUIRY == 0;
        }

        /// <summary>
        /// The recent-items list belongs to the larger program's shell (Load records the order in it
        /// through oTools.saveRecentItems); this window holds no list of its own to refill.
        /// </summary>
        private void fill_recent()
        {
        }

        private void Localise()
        {
            // Applies the translated texts registered for the WorkOrder form to this window's
            // controls.
            oTools.Localize(this, Shared.Enumerators.FormID.WorkOrder);
        }

        /// <summary>The team's user groups come as one comma-separated text, shown in a memo editor.</summary>
        private void SetRepositoryForCommaSeperated()
        {
            // The Contains check keeps repeated calls from registering the same editor twice.
            if (!grdPrjTeam.RepositoryItems.Contains(rpiUsersGroup))
                grdPrjTeam.RepositoryItems.Add(rpiUsersGroup);
            // The user groups column is edited with the memo editor registered just above.
            gridColumn34.ColumnEdit = rpiUsersGroup;
        }

        /// <summary>
        /// The document file-type column uses the file-type images of repositoryItemImageComboBox1;
        /// the attachment columns show the clip image for 1.
        /// </summary>
        private void addRepositoryItems()
        {
            // Runs once: after the first call rpiImages has items, and a second call would
            // duplicate them and the clip entries.
            if (rpiImages.Items.Count > 0)
                return;
            // Each file-type item is copied with its description, value and image index, so both
            // editors show the same picture for a value.
            foreach (DevExpress.XtraEditors.Controls.ImageComboBoxItem oItem in repositoryItemImageComboBox1.Items)
                rpiImages.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(oItem.Description, oItem.Value, oItem.ImageIndex));
            // Value 1 shows image 0 with no text; other values show no picture.
            ripClip.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(string.Empty, 1, 0));
            riicAssociationStatus.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(string.Empty, 1, 0));
        }

        /// <summary>Shows the genealogy level of iPrjGenKey and its parents in the header tree; the key goes in its Tag.</summary>
        private void ShowProjectGenealogy()
        {
            DataTable oDtLevel = null;
            DataTable oDtPath = null;
            try
            {
                // Walks from the chosen level up through its parents, one query per level, and
                // stops when the key is 0 or below or no GENEALOGY row exists. For example, key 12
                // with parent 5, and 5 with parent 0, gives a path of 12 and 5, then stops at 0.
                int iKey = iPrjGenKey;
                while (iKey > 0 && (oDtLevel = LibData.Query(oTools, "SELECT GENO_KEY AS DOC_GENO_KEY, PARENT_GENO_KEY, OBJECT, LEVEL_DESCRIPTION,"
                    + " GENEALOGY_STRING AS GENEALOGY_COMBINATION FROM GENEALOGY WHERE GENO_KEY = @GENO_KEY", "@GENO_KEY", iKey)).Rows.Count > 0)
                {
                    // The first row found supplies the column layout of the path table.
                    if (oDtPath == null) oDtPath = oDtLevel.Clone();
                    oDtPath.ImportRow(oDtLevel.Rows[0]);
                    iKey = LibData.ToInt(oDtLevel.Rows[0]["PARENT_GENO_KEY"]);
                    // Stops when the next parent is already in the path. A loop where 12 points to
                    // 5 and 5 back to 12 ends after two rows instead of querying forever.
                    if (oDtPath.Select("DOC_GENO_KEY = " + iKey).Length > 0) break;
                }
                xtlPrjGenealogy.KeyFieldName = "DOC_GENO_KEY";
                xtlPrjGenealogy.ParentFieldName = "PARENT_GENO_KEY";
                // With no level found the path stays null, so the tree is emptied and its Tag
                // becomes null.
                xtlPrjGenealogy.DataSource = oDtPath;
                xtlPrjGenealogy.ExpandAll();
                // Tag holds the key only when at least one level was shown.
                xtlPrjGenealogy.Tag = oDtPath != null ? (object)iPrjGenKey : null;
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "ShowProjectGenealogy", this.Name, "WorkOrder"); }
                catch { }
            }
        }

        /// <summary>
        /// Empties the header and the General and Notes tabs to the values of a new order, and the tabs
        /// that tcWO_SelectedIndexChanged loads (it loads none without an order); Project Sites is left to FillPtype.
        /// </summary>
        private void ShowDefaultProperties()
        {
            txtPrjctStatus.Text = string.Empty;
            // The grids of the lazily loaded tabs are unbound, so a new or cleared order shows no
            // rows left over from the previous one.
            ForgetOrderShownBefore();
            grdPrjTeam.DataSource = grdSystem.DataSource = grdTypeMaster.DataSource = grdAppStatusCode.DataSource = gcISCMapping.DataSource
                = grdBoard.DataSource = gdcDoc.DataSource = gcCorrespondence.DataSource = xtlRO.DataSource = xtlRefO.DataSource = xtlArea.DataSource
                = grdRuleOfCredit.DataSource = grdLCS.DataSource = xtlTemplates.DataSource = grdLineItems.DataSource = gcPVResource.DataSource
                = grdExternalResources.DataSource = null;
            // Buttons that act on a selected grid row start off, since the grids are now empty.
            btnUpdate.Enabled = btnResetApprCode.Enabled = btnISCEdit.Enabled = btnISCRestore.Enabled = false;
            txtOrderNo.Text = string.Empty;
            txtDescription.Text = string.Empty;
            txtShortDesc.Text = string.Empty;
            txtNotes.Text = string.Empty;
            txtCurrencySymbol.Text = string.Empty;
            txtCustomer.Text = string.Empty;
            sCustomerCode = sClient = string.Empty;
            oDsCustomerApp = null;
            txtPPE.Text = txtPPEDesi.Text = string.Empty;
            txtPPE.Tag = null;
            sCurrentPm = sCurrentPmLoign = string.Empty;
            txtProjRevNo.Text = string.Empty;
            txtRevisionSeries.Text = string.Empty;
            // Tag 0 means no revision series, matching what FillOrderDetails stores for NULL.
            txtRevisionSeries.Tag = 0;
            txtProjectCalendar.Text = string.Empty;
            txtProjectCalendar.Tag = null;
            dtpStartDate.Value = DateTime.Today;
            dtpEndDate.Value = DateTime.Today;
            dtpEndDate.Checked = true;
            // Both flags are 1, so a new order saves today as its start date and its ticked end
            // date unless the user changes them.
            iFlagStartDate = 1;
            iFlagEndDate = 1;
            chkConfidentialProject.Checked = false;
            iChkConfidentialProject = 0;
            chkPackageBased.Checked = false;
            iChkPackageBased = 0;
            iAgeingDays_High = iAgeingDays_Medium = iAgeingDays_Low = 0;
            // Precision is only reset when the tools give a positive default; otherwise the last
            // order's precision remains in the box.
            if (oTools.DecimalPlaceForPercentage > 0)
                SetNumber(nudDecimalPercentage, oTools.DecimalPlaceForPercentage);
            SetNumber(nUpPercetageCompletion, 0);
            // The tree is kept when a key is still set. btnNew_Click does not reset iPrjGenKey, so
            // a new project starts with the previous level. btnClear_Click_1 sets it to -1 first,
            // so the tree is emptied.
            if (iPrjGenKey == -1)
            {
                xtlPrjGenealogy.DataSource = null;
                xtlPrjGenealogy.Tag = null;
            }
        }

        /// <summary>Loads the order with this id into the window (the load chain of frmOrder_Load).</summary>
        private void LoadOrder(int iOrderId)
        {
            // Marks the window as opened with an id, the same way the Explorer entry does, before
            // frmOrder_Load runs.
            iProjectId = iOrderId;
            sCalledFrom = "Explorer";
            // Clearing the list makes every tab load again for this order on its next visit.
            lstLoadedTabs.Clear();
            oDtTransmittalLinkedLCS = null;
            oDsProjectTeam = null;
            oDsPtye = null;
            grdPrjTeam.DataSource = null;
            // The form's Load handler is reused as the loader, so any change to it also changes
            // how Save, re-open, status changes and order look-up reload the window.
            frmOrder_Load(this, EventArgs.Empty);
        }
        #endregion Load chain

        #region Toolbar
        private void tsbNew_Click(object sender, EventArgs e)
        {
        }

        private void tssNewProject_Click(object sender, EventArgs e)
        {
            // The mode must be set before btnNew_Click, which reads it for the title, the enquiry
            // controls and Create From.
            PROJECT_ENQUIRY = 0;
            btnNew_Click(sender, e);
        }

        private void tsiNewEnquiry_Click(object sender, EventArgs e)
        {
            PROJECT_ENQUIRY = 1;
            btnNew_Click(sender, e);
        }

        /// <summary>Empties the window for a new project (or enquiry) and opens it for typing.</summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            string sErr = string.Empty;
            try
            {
                // The id fields are reset first so that SetEditable and tab switching treat the
                // window as holding no saved order.
                iSharedOrderId = iOrder_ID = 0;
                iProjectId = -1;
                sSharedOrderNo = string.Empty;
                lstLoadedTabs.Clear();
                oDtTransmittalLinkedLCS = null;
                oDsProjectTeam = null;
                ShowDefaultProperties();
                FillPtype(ref sErr);
                // DisableControl switches everything off, including the tabs; SetEditable(true)
                // then reopens the fields, and the tab control is turned back on.
                DisableControl();
                SetEditable(true);
                tcWO.Enabled = true;
                EnquiryEnable();
                // Creating from an existing order is offered for projects only.
                nbiCreateFrom.Visible = nbiCreateFrom.Enabled = PROJECT_ENQUIRY == 0;
                // The old title is kept in Tag before the window is renamed.
                Tag = this.Text;
                this.Text = PROJECT_ENQUIRY == 0 ? "New Project" : "New Enquiry";
                Shared.UIOperations.Rename(this.Text, this);
                txtOrderNo.Focus();
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "btnNew_Click", this.Name, "WorkOrder"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnOpenForEdit_ButtonClick(object sender, EventArgs e)
        {
            // The drop-down button's main part behaves as Edit; its own Click handler does
            // nothing.
            btnEdit_Click(sender, e);
        }

        private void btnOpenForEdit_Click(object sender, EventArgs e)
        {
        }

        /// <summary>True when the login may save the order (ADMIN always may); otherwise the user is told why.</summary>
        private bool MaySaveOrder()
        {
            string sAccessErr = string.Empty;
            // Any casing of the login ADMIN passes, and the security check is then not called at
            // all.
            if (oTools.LoginName.ToUpper().Equals("ADMIN")
                || oCSecurity.SM_CheckSecurity(Nucleus_Objects.Nucleus_WorkorderMaster, iSharedOrderId, oTools.LoginName, WSecurity.CSecurity.SecurityAccess.Save, ref sAccessErr))
                return true;
            // sAccessErr is whatever SM_CheckSecurity put there; it is shown as it stands.
            MessageBox.Show(sAccessErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return false;
        }

        /// <summary>Opens the loaded order for editing when the user may save it.</summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // With no saved order, or without save rights, the window stays locked and nothing
                // is shown beyond the rights message.
                if (iSharedOrderId <= 0 || !MaySaveOrder())
                    return;
                SetEditable(true);
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "btnEdit_Click", this.Name, "WorkOrder"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Saves the header and settings: UpdateOrder builds the change set, the gateway applies it
        /// (a new order is inserted), Find_OrderId resolves the id and the order is loaded again.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            string sErr = string.Empty;
            DataSet oDsProjectUpdate = null;
            int iOrderId = 0;
            try
            {
                // A failed validation has already told the user and put the focus in place, so the
                // handler returns without a message.
                if (!ValidateOrder())
                    return;

                Cursor.Current = Cursors.WaitCursor;
                cProject oProject = new cProject(ref oTools);
                // Only the Main part of the project schema is requested, so the change set holds
                // the header and settings tables.
                if (oProject.GetSchemaUpdateProject(ref oDsProjectUpdate, new int[] { (int)Project_Edit.Main }, ref sErr) != ReturnCode_Nucleus.Success)
                    throw new Exception(sErr);
                // UpdateOrder fills the empty schema from the controls. With id 0 the change set
                // is for a new order.
                if (UpdateOrder(iSharedOrderId, ref oDsProjectUpdate, ref sErr) != 1)
                    throw new Exception(sErr);
                if (oProject.UpdateProject(ref oDsProjectUpdate, ref sErr) == ReturnCode_Nucleus.Failed)
                    throw new Exception(sErr);
                // The id is looked up after the write because a new order only has one once the
                // gateway has inserted it.
                if (Find_OrderId(ref iOrderId, ref sErr) != 1)
                    throw new Exception(sErr);
                // iSave is set before LoadOrder so the reloaded window can see that the load
                // follows a save.
                iSave = 1;
                LoadOrder(iOrderId);
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "btnSave_Click", this.Name, "WorkOrder"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs after both success and error, so the wait cursor never stays on.
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>Number given and used by no other order, dates in order.</summary>
        private bool ValidateOrder()
        {
            // Filled by dtpEndDate_Validating below; a Cancel of true means the dates fail.
            System.ComponentModel.CancelEventArgs oCancel = new System.ComponentModel.CancelEventArgs();
            if (txtOrderNo.Text.Trim().Length == 0)
            {
                MessageBox.Show(oTools.GetMessage(PROJECT_ENQUIRY == 0 ? "Enter the project number." : "Enter the enquiry number.", 2300060, true),
                    oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtOrderNo.Focus();
                return false;
            }
            // The order's own row is excluded by id, so keeping its number while editing passes.
            // For a new order the id compared is 0.
            if (LibData.ToInt(LibData.Scalar(oTools, "SELECT COUNT(*) FROM ORDER_MASTER WHERE ORDER_NO = @ORDER_NO AND ORDER_ID <> @ORDER_ID",
                "@ORDER_NO", txtOrderNo.Text.Trim(), "@ORDER_ID", iSharedOrderId)) > 0)
            {
                MessageBox.Show(oTools.GetMessage("The number " + txtOrderNo.Text.Trim() + " is already used.", 2300060, true),
                    oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtOrderNo.Focus();
                return false;
            }
            // The date handler is called directly with its own event args, so the same message and
            // rule apply on Save as when leaving the picker.
            dtpEndDate_Validating(dtpEndDate, oCancel);
            return !oCancel.Cancel;
        }

        /// <summary>Deletes the loaded order after the user confirms.</summary>
        private void btnDeleteOrder_Click_1(object sender, EventArgs e)
        {
            try
            {
                // Deletion needs the same save rights as editing.
                if (iSharedOrderId <= 0 || !MaySaveOrder())
                    return;
                // No is the default button, so pressing Enter does not delete.
                if (MessageBox.Show(this, oTools.GetMessage("Do you want to delete " + sSharedOrderNo + "?", 2300064, true), oTools.ApplicationName,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                    return;
                // ORDER_MASTER comes last, so the rows that carry its ORDER_ID in the other listed
                // tables are gone before the master row. The table names come only from this fixed
                // list.
                foreach (string sTable in new string[] { "ORDER_RESOURCES", "ORDER_RES_GROUP", "ORDER_TYPE", "ORDER_REF", "ORDER_MASTER" })
                    LibData.Execute(oTools, "DELETE FROM " + sTable + " WHERE ORDER_ID = @ORDER_ID", "@ORDER_ID", iSharedOrderId);
                // After deletion the window is emptied as if Clear had been pressed.
                btnClear_Click_1(sender, e);
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "btnDeleteOrder_Click_1", this.Name, "WorkOrder"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Re-opens the order: the Reopen form takes the reason, which is kept in ORDER_REOPEN with
        /// the next internal revision of the order.
        /// </summary>
        private void btnOpen_Click_1(object sender, EventArgs e)
        {
            try
            {
                if (iSharedOrderId <= 0)
                    return;
                // The next internal revision is the number of earlier re-opens plus one: two rows
                // give revision 3, none give 1.
                int iNextRev = LibData.ToInt(LibData.Scalar(oTools, "SELECT COUNT(*) + 1 FROM ORDER_REOPEN WHERE ORDER_ID = @ORDER_ID", "@ORDER_ID", iSharedOrderId));

                Reopen oReopen = new Reopen(iSharedOrderId, false, ref oTools);
                oReopen.iForReOpen = 1;
                oReopen.iReopenEnquiry = PROJECT_ENQUIRY;
                oReopen.sRevNumber = iNextRev.ToString();
                oReopen.StartPosition = FormStartPosition.CenterParent;
                oReopen.ShowDialog(this);
                // An empty reason means the dialog was left without one, and nothing is written.
                if (oReopen.sReason.Length == 0)
                    return;
                // sReason comes quote-doubled for a literal; the parameter takes the text itself.
                LibData.Execute(oTools, "INSERT INTO ORDER_REOPEN (ORDER_ID, REV_SERIES_ID, INT_REV_NO, REOPENED_BY, REOPENED_ON, REOPEN_REASON)"
                    + " VALUES (@ORDER_ID, @REV_SERIES_ID, @INT_REV_NO, @LOGIN, @NOW, @REASON)",
                    "@ORDER_ID", iSharedOrderId, "@REV_SERIES_ID", LibData.ToInt(txtRevisionSeries.Tag) > 0 ? txtRevisionSeries.Tag : null,
                    "@INT_REV_NO", iNextRev, "@LOGIN", oTools.LoginName, "@NOW", DateTime.Now, "@REASON", oReopen.sReason.Replace("''", "'"));
                // Re-opening always returns the order to Open, which EnableControls_Open then
                // offers for approval and completion.
                LibData.Execute(oTools, "UPDATE ORDER_MASTER SET ORDER_STATUS = 'Open' WHERE ORDER_ID = @ORDER_ID", "@ORDER_ID", iSharedOrderId);
                LoadOrder(iSharedOrderId);
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "btnOpen_Click_1", this.Name, "WorkOrder"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void tsbApprove_Click(object sender, EventArgs e)
        {
            SetOrderStatus("Approved", "tsbApprove_Click");
        }

        private void btnComplete_Click_1(object sender, EventArgs e)
        {
            SetOrderStatus("Completed", "btnComplete_Click_1");
        }

        /// <summary>Gives the order a new status (ORDER_MASTER.ORDER_STATUS) once the user agrees, and reloads it.</summary>
        private void SetOrderStatus(string sStatus, string sSource)
        {
            try
            {
                // Approve, Complete and Archive all require a saved order and save rights before
                // the user is asked.
                if (iSharedOrderId <= 0 || !MaySaveOrder())
                    return;
                if (MessageBox.Show(this, "Do you want to set " + sSharedOrderNo + " to " + sStatus + "?", oTools.ApplicationName,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                    return;
                // The status is stored as the given English word; EnableControls_Open compares the
                // same words to decide what to offer.
                LibData.Execute(oTools, "UPDATE ORDER_MASTER SET ORDER_STATUS = @ORDER_STATUS WHERE ORDER_ID = @ORDER_ID",
                    "@ORDER_STATUS", sStatus, "@ORDER_ID", iSharedOrderId);
                // Reloading refreshes the status box and the enabled actions.
                LoadOrder(iSharedOrderId);
            }
            catch (Exception ex)
            {
                // The caller's name is logged, so errors show which action started them.
                try { oTools.ErrorLog(ex.ToString(), ex.Message, sSource, this.Name, "WorkOrder"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>Lists the order's work breakdowns.</summary>
        private void btnShowWbs_Click(object sender, EventArgs e)
        {
            DataSet oDsWbs = new DataSet();
            try
            {
                // Lists the breakdowns by name in a help grid titled with the order number; an
                // order with none shows an empty grid.
                oDsWbs.Tables.Add(LibData.Query(oTools, "SELECT WBS_ID, WBS_NAME FROM WBS_HEADER WHERE ORDER_ID = @ORDER_ID ORDER BY WBS_NAME", "@ORDER_ID", iSharedOrderId));
                new Utilities.frmHelpGrid(sSharedOrderNo, oDsWbs).ShowDialog(this);
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "btnShowWbs_Click", this.Name, "WorkOrder"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>Empties the window; nothing is open afterwards.</summary>
        private void btnClear_Click_1(object sender, EventArgs e)
        {
            string sErr = string.Empty;
            try
            {
                // Same reset as btnNew_Click, but the genealogy key is cleared and the window is
                // left locked.
                iSharedOrderId = iOrder_ID = 0;
                iProjectId = -1;
                iPrjGenKey = -1;
                sSharedOrderNo = string.Empty;
                lstLoadedTabs.Clear();
                oDtTransmittalLinkedLCS = null;
                oDsProjectTeam = null;
                ShowDefaultProperties();
                FillPtype(ref sErr);
                DisableControl();
                Tag = this.Text;
                this.Text = "New Project";
                Shared.UIOperations.Rename(this.Text, this);
            }
            catch (Exception ex)
            {
                // Errors here are only logged; the user sees no message.
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "btnClear_Click_1", this.Name, "WorkOrder"); }
                catch { }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Both the close button and the toolbar entry go through button5_Click.
            button5_Click(sender, e);
        }

        private void tsbCloseProject_Click(object sender, EventArgs e)
        {
            button5_Click(sender, e);
        }

        private void tsbRestore_Click(object sender, EventArgs e)
        {
            // Toggles between maximised and normal; from minimised it maximises.
            WindowState = WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
        }

        private void tsbMinimize_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        private void tsbHelp_Click(object sender, EventArgs e)
        {
        }
        #endregion Toolbar

        #region Navbar
        private void nbrShowWBS_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            // The navbar links reuse the toolbar handlers, so they share the same checks and
            // confirmations.
            btnShowWbs_Click(sender, EventArgs.Empty);
        }

        private void nbrComplete_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            btnComplete_Click_1(sender, EventArgs.Empty);
        }

        private void nbrRemove_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            btnDeleteOrder_Click_1(sender, EventArgs.Empty);
        }

        private void nbrArchive_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            // Archiving goes through SetOrderStatus, so it needs save rights and a confirmation
            // like the other status changes.
            SetOrderStatus("Archived", "nbrArchive_LinkClicked");
        }

        /// <summary>Shows the order's re-open history.</summary>
        private void nbrReopenHistory_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            try
            {
                // Passing true opens the Reopen form for history rather than for a new re-open.
                Reopen oReopen = new Reopen(iSharedOrderId, true, ref oTools);
                oReopen.iReopenEnquiry = PROJECT_ENQUIRY;
                oReopen.StartPosition = FormStartPosition.CenterParent;
                oReopen.ShowDialog(this);
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "nbrReopenHistory_LinkClicked", this.Name, "WorkOrder"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void nbrDefault_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
        }

        /// <summary>Creates a project as a copy of an existing one and opens it.</summary>
        private void nbiCreateFrom_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            try
            {
                frmCopyOrder oCopy = new frmCopyOrder(ref oTools);
                oCopy.StartPosition = FormStartPosition.CenterParent;
                // The new order is loaded only when the copy dialog returns OK with a positive id;
                // cancelling leaves the current order open.
                if (oCopy.ShowDialog(this) == DialogResult.OK && oCopy.iNewOrderID > 0)
                    LoadOrder(oCopy.iNewOrderID);
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "nbiCreateFrom_LinkClicked", this.Name, "WorkOrder"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void hyperLinkHideHeader_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            // Hides or shows the header panel on each click.
            splitContainer2.Panel1Collapsed = !splitContainer2.Panel1Collapsed;
        }
        #endregion Navbar

        #region Header
        /// <summary>Enter in the number box opens the order with that number.</summary>
        private void txtOrderNo_KeyDown(object sender, KeyEventArgs e)
        {
            int iOrderId = 0;
            string sErr = string.Empty;
            try
            {
                // Look-up runs only on Enter, only while not editing and only with a number typed.
                // While Save is enabled, Enter in the box does not replace the order being edited.
                if (e.KeyCode != Keys.Enter || btnSave.Enabled || txtOrderNo.Text.Trim().Length == 0)
                    return;
                // Any result other than 1 is reported, using sErr when Find_OrderId gave one and a
                // not-found message otherwise.
                if (Find_OrderId(ref iOrderId, ref sErr) != 1)
                {
                    MessageBox.Show(sErr.Length > 0 ? sErr : oTools.GetMessage("No project has the number " + txtOrderNo.Text.Trim() + ".", 2300060, true),
                        oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                LoadOrder(iOrderId);
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "txtOrderNo_KeyDown", this.Name, "WorkOrder"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>A start date the user has gone through is saved (an order may have none until then).</summary>
        private void dtpStartDate_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // FillOrderDetails sets the flag to 0 for an order without a start date; leaving the
            // picker sets it back to 1.
            iFlagStartDate = 1;
        }

        /// <summary>A ticked end date must not come before the start date.</summary>
        private void dtpEndDate_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            iFlagEndDate = 1;
            // Only the calendar dates are compared. An end date one day before the start cancels,
            // the same day passes, and an unticked end date is not checked.
            if (dtpEndDate.Checked && dtpEndDate.Value.Date < dtpStartDate.Value.Date)
            {
                MessageBox.Show(oTools.GetMessage("The end date must not be before the start date.", 2300060, true),
                    oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Cancel keeps the focus in the picker; ValidateOrder reads it as a failure.
                e.Cancel = true;
            }
        }

        /// <summary>Picks the customer; his approval codes are copied to the order at the next save.</summary>
        private void btnSearchCustomer_Click(object sender, EventArgs e)
        {
            string sErr = string.Empty;
            DataSet oDsCustomer = new DataSet();
            try
            {
                Search.CommomSearch oSearch = new Search.CommomSearch(ref oTools);
                // Closing the search without a choice, or an empty result, changes nothing.
                if (oSearch.Get_Customer(ref oDsCustomer, ref sErr) != 1 || oDsCustomer == null || oDsCustomer.Tables.Count == 0 || oDsCustomer.Tables[0].Rows.Count == 0)
                    return;
                // Only the first row chosen is used.
                sCustomerCode = oDsCustomer.Tables[0].Rows[0]["CUSTOMER_CODE"].ToString();
                txtCustomer.Text = oDsCustomer.Tables[0].Rows[0]["CUSTOMER_NAME"].ToString();
                // The customer's approval codes are loaded here and held until the next save.
                oDsCustomerApp = new DataSet();
                oDsCustomerApp.Tables.Add(LibData.Query(oTools, "SELECT APP_STAT_CODE, DESCRIPTION, CLIENT_CODE, PERCENTAGE_APPROVAL, FIRST_ANTICIPATED, REVISION_REQUIRED"
                    + " FROM APPROV_STAT_MSTR WHERE CLIENT_CODE = @CLIENT_CODE", "@CLIENT_CODE", sCustomerCode));
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "btnSearchCustomer_Click", this.Name, "WorkOrder"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>Picks the project (enquiry) manager; his login goes in txtPPE.Tag.</summary>
        private void btnSelectPE_Click(object sender, EventArgs e)
        {
            string sErr = string.Empty;
            DataSet oDsUsers = new DataSet();
            try
            {
                Search.CommomSearch oSearch = new Search.CommomSearch(ref oTools);
                // The first chosen user becomes the manager; the designation box is not changed
                // here.
                if (oSearch.Get_SelectUsers(ref oDsUsers, ref sErr, true) != 1 || oDsUsers.Tables[0].Rows.Count == 0)
                    return;
                DataRow oUser = oDsUsers.Tables[0].Rows[0];
                txtPPE.Tag = oUser["LOGIN_NAME"].ToString();
                txtPPE.Text = oUser["USER_NAME"].ToString().Length > 0 ? oUser["USER_NAME"].ToString() : oUser["LOGIN_NAME"].ToString();
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "btnSelectPE_Click", this.Name, "WorkOrder"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnRemoveENQM_Click_1(object sender, EventArgs e)
        {
            // Clears the manager's name, login and designation.
            txtPPE.Text = string.Empty;
            txtPPE.Tag = string.Empty;
            txtPPEDesi.Text = string.Empty;
        }

        private void chkConfidentialProject_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the 0 or 1 field in step with the box.
            iChkConfidentialProject = chkConfidentialProject.Checked ? 1 : 0;
        }

        /// <summary>Picks the genealogy level the project belongs to.</summary>
        private void btnPrjGeno_Click(object sender, EventArgs e)
        {
            string sErr = string.Empty;
            string sLevel = string.Empty;
            int iGenoKey = 0;
            DataTable oDtLevel = null;
            try
            {
                Search.CommomSearch oSearch = new Search.CommomSearch(ref oTools);
                // A cancelled search, or a key of 0 or below, leaves the current level unchanged.
                if (oSearch.Get_Genealogy(Shared.Enumerators.Objects.WorkOrder, true, ref iGenoKey, ref sLevel, ref oDtLevel, ref sErr) != 1 || iGenoKey <= 0)
                    return;
                iPrjGenKey = iGenoKey;
                // The new key is shown at once; it is only stored when the order is saved.
                ShowProjectGenealogy();
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "btnPrjGeno_Click", this.Name, "WorkOrder"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>The project belongs to no genealogy level: key 0 is saved.</summary>
        private void btnPrjGenClear_Click(object sender, EventArgs e)
        {
            // The key becomes -1 while the tree's Tag becomes 0, unlike ShowProjectGenealogy,
            // which stores null for no level.
            iPrjGenKey = -1;
            xtlPrjGenealogy.DataSource = null;
            xtlPrjGenealogy.Tag = 0;
        }

        private void txtShortDesc_TextChanged(object sender, EventArgs e)
        {
        }

        private void lblShortDescription_Click(object sender, EventArgs e)
        {
        }

        private void splitContainer2_Panel1_Paint(object sender, PaintEventArgs e)
        {
        }
        #endregion Header

        #region Form
        /// <summary>Unsaved typing (Save enabled) is saved, dropped or keeps the window open, as the user says.</summary>
        private void frmOrder_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Only a window open for typing asks; a locked window closes at once.
                if (!btnSave.Enabled)
                    return;
                DialogResult eAnswer = MessageBox.Show(this, oTools.GetMessage("Do you want to save the changes?", 2300064, true), oTools.ApplicationName,
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                // Cancel keeps the window open, and No closes it without saving.
                if (eAnswer == DialogResult.Cancel)
                    e.Cancel = true;
                else if (eAnswer == DialogResult.Yes)
                {
                    // Save is run, and closing goes ahead only if Save is no longer enabled
                    // afterwards. If Save is still enabled, as when validation stops it, the
                    // window stays open.
                    btnSave_Click(sender, EventArgs.Empty);
                    e.Cancel = btnSave.Enabled;
                }
            }
            catch (Exception ex)
            {
                // A failure while asking is logged and the close proceeds.
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "frmOrder_FormClosing", this.Name, "WorkOrder"); }
                catch { }
            }
        }

        private void frmOrder_Activated(object sender, EventArgs e)
        {
        }

        private void frmOrder_Resize(object sender, EventArgs e)
        {
        }

        private void toolTipController_GetActiveObjectInfo(object sender, DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
        }
        #endregion Form

        #region Tabs
        private void tcWO_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // Records the tab being left before the selection changes.
            lastSelectedTab = tcWO.SelectedTab;
        }

        private void tcWO_TabIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>Loads a tab's data the first time it is shown for the current order.</summary>
        private void tcWO_SelectedIndexChanged(object sender, EventArgs e)
        {
            string sErr = string.Empty;
            // A tab's data loads on its first visit for the current order only; LoadOrder, New and
            // Clear empty the list so it loads again.
            TabPage tpSelected = tcWO.SelectedTab;
            try
            {
                // Nothing loads while no saved order is open, so a new order's tabs stay empty
                // until it has been saved.
                if (tpSelected == null || iSharedOrderId <= 0 || lstLoadedTabs.Contains(tpSelected))
                    return;
                // The tab is marked before its fill runs. A fill that throws is not tried again on
                // the next visit until the list is cleared.
                lstLoadedTabs.Add(tpSelected);
                Cursor.Current = Cursors.WaitCursor;
                // Each tab has its own fill method; a tab not listed here is only marked as
                // loaded.
                if (tpSelected == tpProjectTeam) FillProjectTeam(ref sErr);
                else if (tpSelected == tpSystems) FillSystems(ref sErr);
                else if (tpSelected == tpTransmittal) FillTransmittalTypes();
                else if (tpSelected == tpAM) FillApprovalCodeMap(ref sErr);
                else if (tpSelected == tpISCMapping) ISCopen();
                else if (tpSelected == tpBoards) FillBoards();
                else if (tpSelected == tpDocuments) FillDocDetails(ref sErr);
                else if (tpSelected == tpCorrespondence) FillCorrespondenceDetails(ref sErr);
                else if (tpSelected == tpReference) FillReferenceDetails(ref sErr);
                else if (tpSelected == tpArea) FillProjectArea(ref sErr);
                else if (tpSelected == tpPlanningTemplate) FillRuleSets();
                else if (tpSelected == tpLCS) FillLCS();
                else if (tpSelected == tpTemplate) FillTemplates();
                else if (tpSelected == tpLineItems) FillLineItems();
                else if (tpSelected == tpProjectSites) FillPtype(ref sErr);
                else if (tpSelected == tpcustomProperties) FillCustomProperties();
                else if (tpSelected == tpProjectViewResource) FillProjectViewResiurces();
                else if (tpSelected == tbWrenchDrive) EnableWrenchDriveRootPath();
                else if (tpSelected == tbExternalResources) FillExternalResources();
            }
            catch (Exception ex)
            {
                // Load errors are logged without a message, and the tab shows whatever its fill
                // managed to bind.
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "tcWO_SelectedIndexChanged", this.Name, "WorkOrder"); }
                catch { }
            }
            finally
            {
                // Resets the cursor after both success and failure.
                Cursor.Current = Cursors.Default;
            }
        }
        #endregion Tabs
    }
}
