/*
 * Provides the dialog for adding or editing one system line of a work order, spread over four
 * tabs: system details, workflow team, vendors and user resources. The constructor records the
 * order id, the system id (0 means a new system), the caller's systems dataset and the shared
 * tools object. Load then fills the fields from the matching dataset row, but only if the caller
 * set isSelectedPart to 1 beforehand. Apply, OK and both vendor buttons all go through
 * AddUpdateSystem. It fetches a schema dataset from cProject, fills the tables for whichever tab
 * is showing, submits them with one UpdateProject call and raises eOnAddSucc. The fields
 * isSelected, IsForNewStruct and iSharedStructureID together decide whether a save adds a new
 * system or updates the current one.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using Nucleus_GateWay;
using Shared;
using Search;
using WSecurity;
using System.Collections;

namespace WorkOrder
{
	/// <summary>
	/// Dialog for adding or editing a system line of a work order.
	/// </summary>
	public class frmPartDetails : System.Windows.Forms.Form
    {
        #region Members
        /// <summary>
        /// Shared tools object supplied by the caller; it is used for data access, messages,
        /// localisation and error logging, so it must be set before Load runs.
        /// </summary>
        private Shared.Tools oTools;
        /// <summary>
        /// Edit-mode flag behind isSelectedPart. A value of 1 means the form shows an existing row
        /// from oDsShared, and 0 means a new system or a freshly picked system group. It steers
        /// Loading, the part search guards and the add-or-update branch in AddUpdateSystem.
        /// </summary>
        private int isSelected;
        /// <summary>
        /// Order id; it goes into every query and into the INPUT_MAIN row of each submitted schema
        /// dataset.
        /// </summary>
        int iSharedOrderId = 0;
        int iSelectedIndex;
        /// <summary>
        /// oDsPartSearch is reused by the part, part group and UOM searches, so each search
        /// overwrites the last result. oDsSearchVendor holds the vendors picked in the vendor
        /// search and is read by AddUpdateSystem when iAddVendor is 1. oDsVendor backs the vendor
        /// tree.
        /// </summary>
        DataSet oDsShared = null, oDsPartSearch = new DataSet(), oDsSIGroup = new DataSet(), oDsSearchVendor = null, oDsVendor = null;
        /// <summary>
        /// Security helper; the custom-properties button uses it to decide whether a non-admin user
        /// may edit.
        /// </summary>
        CSecurity oCSecurity;
        /// <summary>
        /// ORD_SYS_ID of the system being edited. It is 0 for a new system until the first
        /// successful add, when AddUpdateSystem reads the new id back from the ADD_SYSTEM table.
        /// Picking a different system group also resets it to 0.
        /// </summary>
        int iSharedStructureID = 0;
        /// <summary>
        /// Set after each successful save so the owner can tell which system was written.
        /// </summary>
        public int iCurrentSelectedStructureId = 0;
        /// <summary>
        /// oDsAvailGroup holds the order's user groups. oDsAll holds two tables per group, in the
        /// same order as oDsAvailGroup rows: even index k*2 lists the group's members and odd index
        /// k*2+1 lists the logins already assigned to this system.
        /// </summary>
        private DataSet oDsAvailGroup = null, oDsAll = new DataSet();
        private System.Windows.Forms.TabControl tboSystems;
        private System.Windows.Forms.TabPage tabSystem;
        private System.Windows.Forms.TextBox txtGroupDescription;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown nudQuantity;
        private System.Windows.Forms.TextBox txtSystemIdentifier;
        private System.Windows.Forms.Button btnSearchUom;
        private System.Windows.Forms.TextBox txtUOM;
        private System.Windows.Forms.Button btnSearchPartGroup;
        private System.Windows.Forms.TextBox txtGroupCode;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabPage tabVendor;
        private DevExpress.XtraTreeList.TreeList xtlVendorList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcOrderid;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcStructureId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcVendorCode;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcVendoerID;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcVendorName;
        private System.Windows.Forms.TabPage tabSysResource;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label8;
        private DevExpress.XtraTreeList.TreeList xtlUsers;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcChk;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcNewLoginName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcNewUserName;
        private DevExpress.XtraTreeList.TreeList xtlGroup;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcGroupCode;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcGroupName;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ricText;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit riCheck;
        private System.Windows.Forms.Button btnDeleVendor;
        private System.Windows.Forms.Button btnListofVendors;
        /// <summary>
        /// True when the constructor receives system id 0. It forces the add branch in
        /// AddUpdateSystem even if isSelected has been set to 1, and stays true until the first add
        /// succeeds.
        /// </summary>
        private bool IsForNewStruct = false;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnCustomDetailSystem;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcStatus;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcUserEdStatus;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcEdStatus;
        /// <summary>
        /// Its state is saved as FILTER_TASK_RES_SYSTEM (1 when checked, 0 otherwise) by every
        /// branch of AddUpdateSystem, but it can be toggled only while the resource tab is showing.
        /// </summary>
        private System.Windows.Forms.CheckBox chkTaskFilter;
        /// <summary>
        /// sKeyValue collects the keys typed into the group list until the timer fires a type-ahead
        /// search.
        /// </summary>
        private string sKeyValue = string.Empty, sTimeNow = string.Empty;
        /// <summary>
        /// dt holds the moment the last type-ahead search ran; timer1_Tick compares the current
        /// time of day against it.
        /// </summary>
        private DateTime dTimeNow,dt;
        private System.Windows.Forms.Panel pnlPartInfo;
        private System.Windows.Forms.Label lblParGeno;
        private System.Windows.Forms.TextBox txtPartGeno;
        private System.Windows.Forms.TextBox txtPartNo;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnSearchPart;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Time elapsed since the last type-ahead search, computed on each timer tick.
        /// </summary>
        TimeSpan tDiff;
        /// <summary>
        /// Drives the one-second delay of the group list type-ahead; it is started on each key
        /// press and stopped once a search has run.
        /// </summary>
        private System.Windows.Forms.Timer timer1; 
        #endregion

        private System.Windows.Forms.TabPage tabSysWf;
        private System.Windows.Forms.SplitContainer splitContainerSysWorkflow;
        private System.Windows.Forms.Panel pnlWf;
        private System.Windows.Forms.Panel pnlWfTeam;
        private System.Windows.Forms.Label lblWorkflow;
        private System.Windows.Forms.Button btnWFClear;
        private System.Windows.Forms.TextBox txtSysWFTeam;
        private System.Windows.Forms.Button btnWFSelect;
        private System.Windows.Forms.Panel pnlOptions;
        private System.Windows.Forms.LinkLabel lklShowWorkflow;
        /// <summary>
        /// Indexes of group nodes already visited for the current type-ahead prefix. Repeating the
        /// same prefix therefore moves on to the next match instead of staying on the first one.
        /// </summary>
        private ArrayList sArray = new ArrayList();        

        /// <summary>
        /// cChar is the prefix being searched and cStore the prefix of the previous search; a
        /// change between them restarts the cycle of matches. sSystemCode and sSystemCodeOld let
        /// Apply notice that the system code changed after a failed save.
        /// </summary>
        private string cStore = string.Empty, cChar = string.Empty, sSystemCode = string.Empty, sSystemCodeOld = string.Empty;
        /// <summary>
        /// iSearchCnt counts the matches visited for the current prefix. iAddVendor selects the
        /// vendor action in AddUpdateSystem: 1 adds the picked vendors, 0 removes the selected
        /// nodes, and -1 does neither. AddUpdateSystem's finally block resets it to -1.
        /// </summary>
        private int iSearchCnt = 0,iAddVendor = -1 ;
        /// <summary>
        /// View over a copy of the group table; its row filter counts how many groups match the
        /// typed prefix.
        /// </summary>
        DataView odtView = new DataView();
        private System.Collections.Generic.List<string> sSystem = new System.Collections.Generic.List<string>();
        /// <summary>
        /// Part id that was loaded or last saved; the update branch sends PART_ID only when the
        /// chosen part differs from it. Example: loaded as 42 and left unchanged, the update sends
        /// DBNull; changed to 57, it sends 57.
        /// </summary>
        private int iOldPartID = -1;
        /// <summary>
        /// Workflow preview embedded in the workflow tab. It is created on demand and dropped when
        /// the team is cleared or HandleLoad reports WorkflowTab -1.
        /// </summary>
        private Workflow.frmWorklfowPreview ofPreview = null;
        private System.Windows.Forms.Label label9;
        /// <summary>
        /// Zoom slider for the embedded preview; the designer sets its range to 10 to 200 with a
        /// start value of 100.
        /// </summary>
        private DevExpress.XtraEditors.ZoomTrackBarControl ztZoom;
        
        /// <summary>
        /// Raised after each successful save or delete so the owner can refresh its view of the
        /// order's systems.
        /// </summary>
        public System.EventHandler eOnAddSucc = null;
        /// <summary>
        /// Custom property values gathered through oCM. The add branch of AddUpdateSystem turns
        /// them into ORDER_CUSTOM_PROPERTY rows, and a successful vendor save replaces it with an
        /// empty dataset.
        /// </summary>
        private DataSet oDSCustomProject = new DataSet();
        /// <summary>
        /// Created on first use by AddUpdateSystem or the custom-properties button and reused after
        /// that, until a vendor save sets it back to null.
        /// </summary>
        private CustomProperties.Custom oCM = null;
        /// <summary>
        /// Container owning timer1; it is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Properties

        /// <summary>
        /// The caller sets this to 1 before showing the form to edit an existing system. It has to
        /// be set before Load, because Loading reads it to decide whether to fill the fields.
        /// </summary>
        public int isSelectedPart
        {
            get { return isSelected; }
            set { isSelected = value; }
        }

        /// <summary>
        /// Plain pass-through to iSelectedIndex for the caller.
        /// </summary>
        public int CurrentSelectedIndex
        {
            get { return iSelectedIndex; }
            set { iSelectedIndex = value; }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Only builds the controls; oTools, the order id and the system id stay unset, so the form
        /// depends on the four-argument constructor to get any data.
        /// </summary>
        public frmPartDetails()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor for the frmPartDetails class
        /// </summary>
        /// <param name="iOrderId">Order id</param>
        /// <param name="iStructId">System id, 0 for a new system</param>
        /// <param name="oDs">Systems of the order</param>
        /// <param name="roTools">Tool class object</param>
        public frmPartDetails(int iOrderId,int iStructId,ref DataSet oDs,ref Shared.Tools roTools)
        {
				// Any exception during setup is swallowed, so fields assigned before the failing
				// step keep their values and later ones keep their defaults.
				try
				{					 
					// Required designer variable.
					InitializeComponent();

					// Initialize variables
					oTools = roTools;
                    // Reads oTools.DB_Type, so it has to come after oTools is assigned.
                    ChangeGridChekStates();
                    iSharedOrderId = iOrderId;
					iSharedStructureID = iStructId;
                    // A system id of 0 marks a new system, which keeps AddUpdateSystem on its add
                    // branch until the first save succeeds.
                    if (iStructId == 0)
                    {
                        IsForNewStruct = true;
                    }
                    // The dataset is held by reference, not copied, so FillTextBox and Deleting
                    // read the caller's current rows.
                    oDsShared = oDs;
                    oCSecurity = new CSecurity(ref roTools);
				}
				catch
				{
				}
			}
        #endregion

        #region Private methods

        /// <summary>
        /// Runs in this order: hide the part panel if parts are not integrated, fill and enable
        /// controls through Loading, apply UI customisation, initialise CWEIManager with the module
        /// and form names, and record the part id used as the baseline for later updates. Any
        /// exception is swallowed, so a failure part-way leaves the remaining steps undone.
        /// </summary>
        private void frmPartDetails_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Hiding the panel does not clear the part fields; AddUpdateSystem still reads
                // txtPartNo.Tag whether or not the panel is visible.
                if (oTools.IntegratePart == 0) pnlPartInfo.Visible = false;
                Loading();
                Localise();

                CWEIManager createWEIManager = null;
                object oApplIntCheck = null;
                createWEIManager = new CWEIManager(ref oTools);
                oApplIntCheck = this;
                string sErr = string.Empty;
                createWEIManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name,
                                            this.Name, ref oApplIntCheck, ref sErr);

                // Baseline part id: when a part number was loaded, its Tag is parsed, and
                // otherwise the baseline is 0. TryParse writes 0 when the Tag is not numeric.
                if (txtPartNo.Text.ToString().Length > 0)
                {
                    int.TryParse(txtPartNo.Tag.ToString(), out iOldPartID);
                }
                else
                {
                    iOldPartID = 0;
                }

            }
            catch
            {

            }

        }
        #endregion


        #region Private Methods

        /// <summary>
        /// Passes the assembly name and this form to CGuiApi.CustomiseUI. Because it runs after
        /// Loading, its changes are applied on top of oTools.Localize.
        /// </summary>
        private void Localise()
        {
            string sErrMsg = string.Empty;
            CGuiApi oGui = new CGuiApi();
            Form oLocaliseForm = null;
            string oParentNode = string.Empty;
            try
            {
                oLocaliseForm = this;
                if (oGui.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, ref oLocaliseForm, ref oParentNode) != (int)Shared.Enumerators.ReturnCode.Successful) return;
                
                
            }
            catch
            {
            }

        } 
        #endregion

        /// <summary>
        /// Applies visual style and localisation, then fills the fields when isSelected is 1. If
        /// the fill fails, isSelected drops to 0 and the method returns at once, so the
        /// custom-properties button and the task filter checkbox keep their current state. When
        /// isSelected is 0, the custom-properties button stays disabled until a system group is
        /// picked.
        /// </summary>
        public void Loading()
        {
            int iRetVal = -1;
            string sErr = "";
            WidowsXP.XPVisualize(this);
            oTools.Localize(this, Shared.Enumerators.FormID.frmPartDetails);
            // The task filter checkbox is enabled only on the resource tab; the last step here
            // turns it back on if that tab is already showing.
            chkTaskFilter.Enabled = false;
            if (isSelected == 1)
            {
                 iRetVal = FillTextBox(ref sErr);

                if (iRetVal == (int)Shared.Enumerators.ReturnCode.Failed)
                {
                    isSelected = 0;
                    return;
                }
                else
                {
                    // After a successful fill, the system group search is disabled, so an existing
                    // system keeps its group.
                    btnSearchPartGroup.Enabled = false;
                }
            }
            if (isSelected == 0)
            {
				// A new system has no group yet; btnSearchPartGroup_Click enables this button once
				// a group is chosen.
				btnCustomDetailSystem.Enabled = false;
            }
            if (tboSystems.SelectedTab == tabSysResource) chkTaskFilter.Enabled = true;
        }

        /// <summary>
        /// Copies the row whose ORD_SYS_ID equals iSharedStructureID into the controls. It returns
        /// Successful whenever the table has rows, even when no row matches, in which case the
        /// fields stay blank. It returns Failed when the table is empty or any conversion throws.
        /// Example: the table has three systems but none has id 7, so the result is Successful with
        /// empty fields.
        /// </summary>
        private int FillTextBox(ref string sErrSel)
        {
            int iRetVal = (int)Shared.Enumerators.ReturnCode.Failed;
            try
            {
                if (oDsShared.Tables[0].Rows.Count > 0)
                {

                    // The system id is a number, so it is placed in the filter expression as it
                    // is, with no quoting.
                    DataRow[] aRow = oDsShared.Tables[0].Select("ORD_SYS_ID = " + iSharedStructureID + "");

                    if (aRow.Length != 0)
                    {
                        
                        txtPartNo.Text = aRow[0]["PART_NO"].ToString();
                        txtPartNo.Tag = aRow[0]["PART_ID"].ToString();
                        txtGroupCode.Text = aRow[0]["SYSTEM_CODE"].ToString();
                        txtGroupDescription.Text = aRow[0]["GROUP_DESC"].ToString();
                        txtDescription.Text = aRow[0]["DESCRIPTION"].ToString();
                        txtUOM.Text = aRow[0]["UOM"].ToString();
                        txtSystemIdentifier.Text = aRow[0]["SI_NO"].ToString();
                        txtPartGeno.Text = aRow[0]["GENEALOGY_STRING"].ToString();
                        // The genealogy key is stored as the raw column value, not as a string,
                        // unlike the part id Tag set above.
                        txtPartGeno.Tag = aRow[0]["PART_GENO_KEY"];
                        // QTY goes through Convert.ToInt32 on its text and then into a control
                        // whose range is 1 to int.MaxValue. A value of 0, or a value with
                        // decimals, throws here, so the whole fill returns Failed and Loading
                        // switches back to add mode.
                        nudQuantity.Value = Convert.ToInt32(aRow[0]["QTY"].ToString());
                        // Any value other than 0 checks the box; the save branches write it back
                        // as 0 or 1.
                        if (Convert.ToInt32(aRow[0]["FILTER_TASK_RES_SYSTEM"].ToString()) == 0) chkTaskFilter.Checked = false  ;
                        else chkTaskFilter.Checked = true;

                        txtSysWFTeam.Text = aRow[0]["WF_TEAM_NAME"].ToString();
                        // The workflow team id is kept as text in the Tag; AddUpdateSystem,
                        // SelectWorkFlowTeam and LoadSystemWfPreview parse it back to a number,
                        // treating anything non-numeric as 0.
                        txtSysWFTeam.Tag = aRow[0]["WF_TEAM_ID"].ToString();
                        // The clear button is enabled only when a team name was loaded.
                        if (txtSysWFTeam.Text.Length > 0) btnWFClear.Enabled = true;
                        else btnWFClear.Enabled = false;
                    }

                    iRetVal = (int)Shared.Enumerators.ReturnCode.Successful;
                }
            }
            catch (Exception exp)
            {
                sErrSel = exp.Message.ToString();
                iRetVal = (int)Shared.Enumerators.ReturnCode.Failed;
                try
                {
                    oTools.ErrorLog(exp.ToString(), exp.Message, "", this.Name, "WorkOrder");
                }
                catch { }
            }

            return iRetVal;
        }

        /// <summary>
        /// All three branches open the same engineering part search, seeded with the current
        /// genealogy string, and copy its first result row into the part fields. The guard decides
        /// when the dialog opens. It opens for a new form with no group, and for an edited form
        /// with a group. It also opens for a new form that already has a group. It does not open
        /// for an edited form whose group code is blank. Only the first branch also locks the
        /// system group search afterwards.
        /// </summary>
        private void btnSearchPart_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (isSelected == 0 && txtGroupCode.Text.Trim() == "")
                {
                    PartMaster.frmPartSearch frmPartSearch = new PartMaster.frmPartSearch(ref oTools, (int)Shared.PartMasterEnumerators.SearchType.Eng);
                    frmPartSearch.GenealogyString = txtPartGeno.Text;
                    frmPartSearch.MaximizeBox = false;
                    frmPartSearch.MinimizeBox = false;
                    frmPartSearch.ShowDialog();
                    // Results are read after the modal dialog closes; a null result, a result with
                    // no tables or an empty first table leaves every field unchanged.
                    oDsPartSearch = frmPartSearch.PropDsSearchResults;

                    if (oDsPartSearch == null)
                    {
                        return;
                    }
                    if (oDsPartSearch.Tables.Count == 0)
                    {
                        return;
                    }
                    if (oDsPartSearch.Tables[0].Rows.Count == 0)
                    {
                        return;
                    }
                    txtPartNo.Text = oDsPartSearch.Tables[0].Rows[0]["PART_NO"].ToString();
                    txtPartNo.Tag = oDsPartSearch.Tables[0].Rows[0]["PART_ID"].ToString();
                    txtDescription.Text = oDsPartSearch.Tables[0].Rows[0]["PART_DESC"].ToString();
                    txtUOM.Text = oDsPartSearch.Tables[0].Rows[0]["UOM_CODE"].ToString();
                    txtPartGeno.Text = oDsPartSearch.Tables[0].Rows[0]["GENEALOGY_STRING"].ToString();
                    // Once a part has been chosen without a group, the group search is disabled so
                    // the part and group stay consistent.
                    btnSearchPartGroup.Enabled = false;
                }
                else if (isSelected == 1 && txtGroupCode.Text.Trim() != "")
                {
                    PartMaster.frmPartSearch frmPartSearch = new PartMaster.frmPartSearch(ref oTools, (int)Shared.PartMasterEnumerators.SearchType.Eng);
                    frmPartSearch.GenealogyString = txtPartGeno.Text;
                    frmPartSearch.MaximizeBox = false;
                    frmPartSearch.MinimizeBox = false;
                    frmPartSearch.ShowDialog();
                    oDsPartSearch = frmPartSearch.PropDsSearchResults;

                    if (oDsPartSearch == null)
                    {
                        return;
                    }
                    if (oDsPartSearch.Tables.Count == 0)
                    {
                        return;
                    }
                    if (oDsPartSearch.Tables[0].Rows.Count == 0)
                    {
                        return;
                    }
                    txtPartNo.Text = oDsPartSearch.Tables[0].Rows[0]["PART_NO"].ToString();
                    txtPartNo.Tag = oDsPartSearch.Tables[0].Rows[0]["PART_ID"].ToString();
                    txtDescription.Text = oDsPartSearch.Tables[0].Rows[0]["PART_DESC"].ToString();
                    // The description is assigned twice from the same column; the second
                    // assignment changes nothing.
                    txtDescription.Text = oDsPartSearch.Tables[0].Rows[0]["PART_DESC"].ToString();
                    txtUOM.Text = oDsPartSearch.Tables[0].Rows[0]["UOM_CODE"].ToString();
                    txtPartGeno.Text = oDsPartSearch.Tables[0].Rows[0]["GENEALOGY_STRING"].ToString();
                }
                else
                {
                    // Reached when the flag and the group field disagree. The search is offered
                    // only when a group code is present, which covers a new form that already has
                    // a group.
                    if (txtGroupCode.Text.Trim() != "")
                    {
                        PartMaster.frmPartSearch frmPartSearch = new PartMaster.frmPartSearch(ref oTools, (int)Shared.PartMasterEnumerators.SearchType.Eng);
                        frmPartSearch.GenealogyString = txtPartGeno.Text;
                        frmPartSearch.MaximizeBox = false;
                        frmPartSearch.MinimizeBox = false;
                        frmPartSearch.ShowDialog();
                        oDsPartSearch = frmPartSearch.PropDsSearchResults;

                        if (oDsPartSearch == null)
                        {
                            return;
                        }
                        if (oDsPartSearch.Tables.Count == 0)
                        {
                            return;
                        }
                        if (oDsPartSearch.Tables[0].Rows.Count == 0)
                        {
                            return;
                        }
                        txtPartNo.Text = oDsPartSearch.Tables[0].Rows[0]["PART_NO"].ToString();
                        txtPartNo.Tag = oDsPartSearch.Tables[0].Rows[0]["PART_ID"].ToString();
                        txtDescription.Text = oDsPartSearch.Tables[0].Rows[0]["PART_DESC"].ToString();
                        txtUOM.Text = oDsPartSearch.Tables[0].Rows[0]["UOM_CODE"].ToString();
                        txtPartGeno.Text = oDsPartSearch.Tables[0].Rows[0]["GENEALOGY_STRING"].ToString();

                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "WorkOrder");
                }
                catch { }
            }
        }

        /// <summary>
        /// Opens the part group search and, on success, loads the group code, description,
        /// identifier and genealogy into the form. It clears the part number, description and UOM,
        /// because they belonged to the previous selection.
        /// </summary>
        private void btnSearchPartGroup_Click(object sender, System.EventArgs e)
        {
            int iRetVal = -1;
            string sErrSearch = "";
            try
            {
                CommomSearch oSearch = new CommomSearch(ref oTools);
                iRetVal = oSearch.Get_Part_Group(ref oDsPartSearch, ref sErrSearch);

                if (iRetVal != (int)Shared.Enumerators.ReturnCode.Successful)
                {
                    return;
                }
                else
                {
                    // Add mode is set before the result checks, so even a cancelled or empty
                    // search switches the next save to adding a new system.
                    isSelected = 0;
                    if (oDsPartSearch == null)
                    {
                        return;
                    }
                    if (oDsPartSearch.Tables.Count == 0)
                    {
                        return;
                    }
                    if (oDsPartSearch.Tables[0].Rows.Count == 0)
                    {
                        return;
                    }
                    // Changing to a different group code detaches the form from the stored system
                    // id. Example: the current group is PUMP and VALVE is picked, so
                    // iSharedStructureID becomes 0; picking PUMP again keeps the id.
                    if (txtGroupCode.Text.Trim().Length > 0)
                    {
                        if (oDsPartSearch.Tables[0].Rows[0]["GROUP_CODE"].ToString().Trim() != txtGroupCode.Text.Trim())
                        {
                            iSharedStructureID = 0;
                        }
                    }
                    txtGroupCode.Text = oDsPartSearch.Tables[0].Rows[0]["GROUP_CODE"].ToString();
                    // A group is now known, so the custom properties for it can be opened.
                    btnCustomDetailSystem.Enabled = true;
                    txtGroupDescription.Text = oDsPartSearch.Tables[0].Rows[0]["GROUP_DESC"].ToString();
                    txtSystemIdentifier.Text = oDsPartSearch.Tables[0].Rows[0]["IDENTIFIER_CODE"].ToString();
                    txtPartGeno.Text = oDsPartSearch.Tables[0].Rows[0]["GENEALOGY_STRING"].ToString();
                    // The genealogy key of the chosen group replaces any key loaded from the
                    // existing system.
                    txtPartGeno.Tag = oDsPartSearch.Tables[0].Rows[0]["PART_GENO_KEY"]; 
                    txtPartNo.Text = "";
                    txtPartNo.Tag = "";
                    txtDescription.Text = "";
                    
                    txtUOM.Text = "";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "WorkOrder");
                }
                catch { }
            }
        }
        /// <summary>
        /// Opens the UOM search and copies only UOM_CODE from the first result row; as with the
        /// other searches, the result lands in oDsPartSearch.
        /// </summary>
        private void btnSearchUom_Click(object sender, System.EventArgs e)
        {
            int iRetVal = -1;
            string sErrSearch = "";
            try
            {
                CommomSearch oSearch = new CommomSearch(ref oTools);
                iRetVal = oSearch.Get_UOM(ref oDsPartSearch, ref sErrSearch);

                if (iRetVal != (int)Shared.Enumerators.ReturnCode.Successful)
                {
                    return;
                }
                else
                {
                    if (oDsPartSearch == null)
                    {
                        return;
                    }
                    if (oDsPartSearch.Tables.Count == 0)
                    {
                        return;
                    }
                    if (oDsPartSearch.Tables[0].Rows.Count == 0)
                    {
                        return;
                    }
                    txtUOM.Text = oDsPartSearch.Tables[0].Rows[0]["UOM_CODE"].ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "WorkOrder");

                }
                catch { }
            }
        }
        #region
        /// <summary>
        /// After a Yes/No confirmation that defaults to No, queues an INPUT_MAIN row with the order
        /// id and a REMOVE_SYSTEM row for the current system, then submits them through
        /// UpdateProject. On success it clears the fields, raises eOnAddSucc and closes the form. A
        /// failed submit shows its message and keeps the dialog open; other exceptions are only
        /// logged.
        /// </summary>
        public void Deleting()
        {
            int iPartRetVal = -1;
            string sError = "";
            string sDelete = string.Empty;
            WorkBreakdown.WBSTools oWbsTools = new WorkBreakdown.WBSTools(ref oTools);

            int[] iProcessIds = null;

            string sErrDelete = string.Empty;
            DataSet oDsSchemaManageProjectForDeletion = new DataSet();
            DataRow oDrInsertManageProject = null;
            cProject oProject = new cProject(ref oTools);
            NucleusEnumerators.ReturnCode_Nucleus enReturnCode = NucleusEnumerators.ReturnCode_Nucleus.Failed;

            try
            {
                if (MessageBox.Show(this, oTools.GetMessage(WMsg.MsgManager.GetMessage(WMsgEnumerators.Msgs.M_16505.ToString()), WMsgEnumerators.Msgs.M_2300022, true),
                    oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    Cursor.Current = Cursors.WaitCursor;

                    if (oDsShared != null && oDsShared.Tables.Count > 0 && oDsShared.Tables[0].Rows.Count > 0)
                    {
                        iProcessIds = new int[1];

                        // Only the PROJECT process schema is needed, because a delete touches no
                        // resource tables.
                        iProcessIds[0] = (int)NucleusEnumerators.ProcessEnum.PROJECT;

                        enReturnCode = oProject.GetSchemaUpdateProject(ref oDsSchemaManageProjectForDeletion,
                            iProcessIds, ref sErrDelete);

                        if (enReturnCode == NucleusEnumerators.ReturnCode_Nucleus.Failed)
                        {
                            throw new Exception(sErrDelete);
                        }
                        oDrInsertManageProject = oDsSchemaManageProjectForDeletion.Tables["INPUT_MAIN"].NewRow();
                        oDrInsertManageProject["PROCESS_ID"] = 1;

                        oDrInsertManageProject["ORDER_ID"] = iSharedOrderId;

                        oDsSchemaManageProjectForDeletion.Tables["INPUT_MAIN"].Rows.Add(oDrInsertManageProject);
                        // AcceptChanges marks the queued rows as unchanged, matching the way
                        // AddUpdateSystem prepares its schema dataset before submitting it.
                        oDsSchemaManageProjectForDeletion.AcceptChanges();

                        // The row must exist in the caller's dataset; if no row matches, aRow[0]
                        // throws and the catch only logs the error, so the dialog stays open
                        // without a message.
                        DataRow[] aRow = oDsShared.Tables[0].Select("ORD_SYS_ID = " + iSharedStructureID + "");

                        oDrInsertManageProject = oDsSchemaManageProjectForDeletion.Tables["REMOVE_SYSTEM"].NewRow();
                        oDrInsertManageProject["PROCESS_ID"] = 1;
                        oDrInsertManageProject["ORD_SYS_ID"] = aRow[0]["ORD_SYS_ID"];

                        oDsSchemaManageProjectForDeletion.Tables["REMOVE_SYSTEM"].Rows.Add(oDrInsertManageProject);
                    }

                    if (oDsSchemaManageProjectForDeletion.Tables["REMOVE_SYSTEM"].Rows.Count > 0)
                    {

                        enReturnCode = oProject.UpdateProject(ref oDsSchemaManageProjectForDeletion, ref sErrDelete);
                        if (enReturnCode == NucleusEnumerators.ReturnCode_Nucleus.Failed)
                        {
                            MessageBox.Show(sErrDelete, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }

                        iPartRetVal = (int)Shared.Enumerators.ReturnCode.Successful;
                    }

                    Cursor.Current = Cursors.Default;


                    // iPartRetVal stays -1 when no REMOVE_SYSTEM row was queued, and message
                    // M_2300023 is shown with an empty detail text.
                    if (iPartRetVal == -1)
                    {
                        MessageBox.Show(oTools.GetMessage(sError, WMsgEnumerators.Msgs.M_2300023, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    if (iPartRetVal == (int)Shared.Enumerators.ReturnCode.Successful)
                    {
                        txtDescription.Text = "";
                        txtGroupCode.Text = "";
                        txtPartNo.Text = "";
                        txtPartNo.Tag = "";
                        txtSystemIdentifier.Text = "";
                        txtUOM.Text = "";
                        // The quantity goes back to 1, the control's minimum.
                        nudQuantity.Value = 1;
                        
                        if (eOnAddSucc != null)
                        {
                            eOnAddSucc(this, new EventArgs());
                        }
                        this.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "WorkOrder");
                }
                catch { }
            }
        }
        #endregion

        /// <summary>
        /// Blanks the system and part fields, resets the quantity to 1, re-enables the group search
        /// and returns the form to add mode.
        /// </summary>
        private void Clearing()
        {
            try
            {
                txtUOM.Text = "";
                txtSystemIdentifier.Text ="";
                txtPartNo.Text="";
                txtPartNo.Tag = "";
                txtGroupCode.Text = "";
                txtDescription.Text = "";
                txtGroupDescription.Text = "";
                nudQuantity.Value = 1;
                btnSearchPartGroup.Enabled = true;
                isSelected = 0;
            }
            catch { }
        }

        /// <summary>
        /// Rounds the value to a whole number, then steps it away from and back to that number.
        /// Each path therefore writes Value twice and ends where it started. At Maximum it steps
        /// down first, and otherwise it steps up first, so the value stays inside the range.
        /// Example: 2.5 rounds to 2, because Math.Round on a decimal rounds halves to even, then
        /// goes to 3 and back to 2.
        /// </summary>
        private void ValidateNumericUpDownControl(ref NumericUpDown roNumericUpDown)
        {
            try
            {
                roNumericUpDown.Value = Math.Round(roNumericUpDown.Value);

                if (roNumericUpDown.Value == roNumericUpDown.Maximum)
                {
                    roNumericUpDown.Value = roNumericUpDown.Value - 1;
                    roNumericUpDown.Value = roNumericUpDown.Value + 1;
                }
                else if (roNumericUpDown.Value == roNumericUpDown.Minimum)
                {
                    roNumericUpDown.Value = roNumericUpDown.Value + 1;
                    roNumericUpDown.Value = roNumericUpDown.Value - 1;
                }
                else
                {
                    roNumericUpDown.Value = roNumericUpDown.Value + 1;
                    roNumericUpDown.Value = roNumericUpDown.Value - 1;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs on Validating and cancels nothing; it only normalises the quantity before focus
        /// leaves the control.
        /// </summary>
        private void nudQuantity_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                ValidateNumericUpDownControl(ref nudQuantity);
            }
            catch (Exception exp)
            {
                try
                {
                    oTools.ErrorLog(exp.ToString(), exp.Message, "", this.Name, "Project");
                }
                catch { }
            }
        }

        /// <summary>
        /// Reloads the content of the tab being entered every time a tab is selected. The vendor
        /// tab re-queries vendors, the resource tab re-queries groups and users, and the workflow
        /// tab reloads the preview. Unsaved check changes on the resource tab are therefore lost
        /// when the tab is left and entered again. For a system that has not been saved yet, OK,
        /// Apply and the vendor buttons work only on the system tab.
        /// </summary>
        private void tboSystems_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {

                int iRetVal = -1;
                string sErr = "";
                WidowsXP.XPVisualize(this);
                // The vendor id column uses the text editor, which the designer limits to 4
                // characters.
                tlcVendoerID.ColumnEdit = ricText;
                chkTaskFilter.Enabled = false;
                if (iSharedStructureID == 0)
                {
                    btnOK.Enabled = false;
                    btnApply.Enabled = false;
                    btnListofVendors.Enabled = false;
                    btnDeleVendor.Enabled = false;
                }
                if (tboSystems.SelectedTab == tabSystem)
                {
                    btnOK.Enabled = true;
                    btnApply.Enabled = true;
                    btnListofVendors.Enabled = true;
                    btnDeleVendor.Enabled = true;
                }
             

                if (tboSystems.SelectedTab == tabVendor)
                {
                    try
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        // Posts message M_16648 through oTools.Msg before the list is loaded.
                        oTools.Msg(WMsg.MsgManager.GetMessage(WMsgEnumerators.Msgs.M_16648.ToString()));

                        iRetVal = FillVendorList(ref sErr);

                        Cursor.Current = Cursors.Default;

                        if (iRetVal == (int)Shared.Enumerators.ReturnCode.Failed)
                        {
                            return;
                        }
                    }
                    catch { }
                }

                if (tboSystems.SelectedTab == tabSysResource)
                {
                    // The check column gets its check editor only when this tab is entered.
                    tlcChk.ColumnEdit = riCheck;
                    chkTaskFilter.Enabled = true;
                    try
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        oTools.Msg(WMsg.MsgManager.GetMessage(WMsgEnumerators.Msgs.M_16648.ToString()));

                        iRetVal = FillAvailSIGroup(ref sErr);

                        Cursor.Current = Cursors.Default;

                        if (iRetVal == (int)Shared.Enumerators.ReturnCode.Failed)
                        {
                            return;
                        }
                    }
                    catch { }


                }
                if (tboSystems.SelectedTab == tabSysWf)
                {
                    LoadSystemWfPreview();
                }

            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "tboSystems_SelectedIndexChanged", this.Name, "WorkOrder");
                }
                catch { }
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Queries this order's and system's vendors, joined with the vendor master for the name
        /// and given a literal STATUS of A. It binds them to the vendor tree and focuses the first
        /// node. It returns Failed when GetData fails, -1 when the query step throws and 0 when
        /// binding throws; otherwise it returns Successful.
        /// </summary>
        private int FillVendorList(ref string sFillErr)
        {
            string[] saSQL = new string[2];
            string sErrMsg = "";
            int iRetVal = -1;
            try
            {
                saSQL[0] = "*,SELECT  ORDER_SYSTEM_VENDORS.ORDER_ID, ORDER_SYSTEM_VENDORS.ORD_SYS_ID,ORDER_SYSTEM_VENDORS.VENDOR_CODE, VENDOR_HDR_MST.VENDOR_NAME,'A' as STATUS  FROM  ORDER_SYSTEM_VENDORS INNER JOIN  VENDOR_HDR_MST ON ORDER_SYSTEM_VENDORS.VENDOR_CODE = VENDOR_HDR_MST.VENDOR_CODE  WHERE (ORDER_SYSTEM_VENDORS.ORDER_ID = " + iSharedOrderId + ") AND (ORDER_SYSTEM_VENDORS.ORD_SYS_ID = " + iSharedStructureID + ")";
                iRetVal = oTools.GetData(oTools.Native, saSQL, ref oDsVendor, ref sErrMsg);
                if (iRetVal == (int)Shared.Enumerators.ReturnCode.Failed)
                {
                    sErrMsg = oTools.GetMessage(sFillErr, WMsgEnumerators.Msgs.M_2300033, true);
                    return iRetVal;
                }
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "WorkOrder");
                }
                catch { }
                return iRetVal;
            }
            try
            {
                xtlVendorList.ClearNodes();
                xtlVendorList.DataSource = oDsVendor.Tables[0].DefaultView;
                xtlVendorList.KeyFieldName = "VENDOR_CODe";
                // A key of ORDER_ID, ORD_SYS_ID and VENDOR_CODE makes a duplicate row in the
                // result throw here, which lands in the binding catch and returns 0.
                oDsVendor.Tables[0].PrimaryKey = new DataColumn[] { oDsVendor.Tables[0].Columns["ORDER_ID"], oDsVendor.Tables[0].Columns["ORD_SYS_ID"], oDsVendor.Tables[0].Columns["VENDOR_CODE"] };
                if (xtlVendorList.Nodes.Count > 0)
                {
                    xtlVendorList.FocusedNode = xtlVendorList.Nodes.FirstNode;
                }
            }
            catch { iRetVal = 0; return iRetVal; }
        

            iRetVal = (int)Shared.Enumerators.ReturnCode.Successful;
            return iRetVal;
        }

        /// <summary>
        /// Sets add mode for the vendor action before the search; AddUpdateSystem resets the flag
        /// to -1 when it finishes.
        /// </summary>
        private void btnListofVendors_Click(object sender, System.EventArgs e)
        {
            try
            {
                iAddVendor = 1;
                ShowVenderList();
            }
            catch (Exception exp)
            {
                try
                {
                    oTools.ErrorLog(exp.ToString(), exp.Message, "", this.Name, "Project");
                }
                catch { }
            }
        }
        /// <summary>
        /// Opens the vendor search and returns without saving if nothing was picked. Otherwise it
        /// saves the picks through AddUpdateSystem, which queues one ADD_SYSTEM_VENDORS row per
        /// picked vendor because the vendor tab is showing, and then reloads the list. A failed
        /// save is raised as an exception and shown as a warning.
        /// </summary>
        private void ShowVenderList()
        {
            int iRetVal = -1;
            string sErrSearch = "";

            try
            {
                CommomSearch oSearch = new CommomSearch(ref oTools);
                iRetVal = oSearch.Get_Vendor(ref oDsSearchVendor, ref sErrSearch);

                if (iRetVal != (int)Shared.Enumerators.ReturnCode.Successful)
                {
                    return;
                }
                else
                {
                    if (oDsSearchVendor == null)
                    {
                        return;
                    }
                    if (oDsSearchVendor.Tables.Count == 0)
                    {
                        return;
                    }
                    if (oDsSearchVendor.Tables[0].Rows.Count == 0)
                    {
                        return;
                    }
                }
                Cursor.Current = Cursors.WaitCursor;
                iRetVal = AddUpdateSystem(ref sErrSearch);
                if (iRetVal == (int)Shared.Enumerators.ReturnCode.Failed)
                {
                    throw new Exception(sErrSearch);
                }
                iRetVal = FillVendorList (ref sErrSearch);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "WorkOrder");
                }
                catch { }
            }
        }

        /// <summary>
        /// Removes every selected vendor node after a confirmation that defaults to No. It sets
        /// remove mode, saves through AddUpdateSystem and re-queries the list. The tree allows
        /// several selected nodes, and each one becomes its own REMOVE_SYSTEM_VENDORS row.
        /// </summary>
        private void btnDeleVendor_Click(object sender, System.EventArgs e)
        {
            int iRetVal = -1;
            string sError = "";
            string sFillErr=string.Empty;
            // Only the first selected node is checked here; when there is none, a warning is shown
            // instead of the confirmation.
            if (xtlVendorList.Selection[0] != null)
            {
                if (MessageBox.Show(this, oTools.GetMessage(WMsg.MsgManager.GetMessage(WMsgEnumerators.Msgs.M_16501.ToString()), WMsgEnumerators.Msgs.M_2300029, true),
                                     oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    try
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        iAddVendor = 0;
                        iRetVal = AddUpdateSystem(ref sError);
                       
                        Cursor.Current = Cursors.Default;
                        if (iRetVal == (int)Shared.Enumerators.ReturnCode.Failed)
                        {
                            MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage(WMsgEnumerators.Msgs.M_965.ToString()) + sError, WMsgEnumerators.Msgs.M_2300030, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        // A refill failure is raised as an exception and only logged, so the
                        // removal itself stays saved.
                        if (FillVendorList(ref sFillErr) != (int)Shared.Enumerators.ReturnCode.Successful) // to refill the Vendors list after deletion
                        {
                            throw new Exception(sFillErr);
                        }
                    }
                    catch (Exception ex)
                    {
                        try
                        {
                            oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "WorkOrder");
                        }
                        catch { }
                    }
                }
            }
            else
            {
                MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage(WMsgEnumerators.Msgs.M_2764.ToString()), WMsgEnumerators.Msgs.M_2300031, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Closes without saving; anything saved earlier through Apply stays in the database.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception exp)
            {
                try
                {
                    oTools.ErrorLog(exp.ToString(), exp.Message, "", this.Name, "Project");
                }
                catch { }
            }

        }

        /// <summary>
        /// Saves without closing the form. If the save fails, the form switches to update mode and
        /// remembers the current system code. On the next Apply, a different code switches it back
        /// to add mode. Example: a save with PUMP fails, so isSelected becomes 1 and PUMP is
        /// remembered. After the user picks VALVE, the next Apply sets isSelected back to 0 before
        /// saving.
        /// </summary>
        private void btnApply_Click(object sender, System.EventArgs e)
        {
            string sErrMsg = string.Empty;
            int iRetVal = -1;

            try
            {
				if (txtGroupCode.Text.Trim().Length == 0) throw new Exception("Please select a system.");
                sSystemCode = txtGroupCode.Text;
                if (sSystemCodeOld != string.Empty && sSystemCodeOld != sSystemCode)
                {
                    isSelected = 0;
                }

                iRetVal = AddUpdateSystem(ref sErrMsg);


                if (iRetVal != (int)Shared.Enumerators.ReturnCode.Successful)
                {
                    isSelected = 1;
                    sSystemCodeOld = txtGroupCode.Text;

                    if (sErrMsg.Length > 0)
                    {
                        // An error is raised only when AddUpdateSystem filled in a message. The
                        // quantity check and the missing-mandatory check return without one
                        // because they have already shown their own message box.
                        throw new System.ApplicationException(sErrMsg);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "WorkOrder");
                }
                catch { }
            }

        }
        /// <summary>
        /// Like Apply, but closes the form after a successful save and keeps no memory of a failed
        /// save.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            string sErrMsg = string.Empty;
            int iRetVal = -1;

            try
            {
                if (txtGroupCode.Text.Trim().Length == 0) throw new Exception("Please select a system.");

                iRetVal = AddUpdateSystem(ref sErrMsg);

                if (iRetVal == (int)Shared.Enumerators.ReturnCode.Successful)
                {
                    this.Close();
                }
                else
                {
                    if (sErrMsg.Length > 0)
                    {
                        throw new System.ApplicationException(sErrMsg);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "WorkOrder");
                }
                catch { }
            }
        }
        /// <summary>
        /// Central save routine. It fetches a schema for the PROJECT and ORDER_SYSTEM_RESOURCES
        /// processes and queues an INPUT_MAIN row with the order id. It then fills tables according
        /// to the active tab. The system and workflow tabs add or update the system row and its
        /// custom properties. The resource tab queues resource changes, and the vendor tab queues
        /// vendor changes; both also queue a small UPDATE_SYSTEM row. Each path ends in one
        /// UpdateProject call and raises eOnAddSucc. The method returns Successful, -1 after a
        /// validation stop, or Failed with sErr set when an exception occurs.
        /// </summary>
        private int AddUpdateSystem(ref string sErr)
        {
            int iRetVal = -1;
            int chkTaskFilt = 0;
            string sSecName = string.Empty;

            int[] iProcessIds = null;
            string[] saResProcessKey = null;
            string sErrAdd = string.Empty;
            DataSet oDsSchemaAddSystem = new DataSet();
            DataRow oDrInsertManageProject = null;
            cProject oProject = new cProject(ref oTools);
            NucleusEnumerators.ReturnCode_Nucleus enReturnCode = NucleusEnumerators.ReturnCode_Nucleus.Failed;

            try
            {
                #region CHK EMPTY VALUES

                // A system code is required on every tab, including the vendor and resource tabs.
                if (txtGroupCode.Text.Trim() == "")
                {
                    txtGroupCode.Focus();
                    throw new System.Exception(oTools.GetMessage(WMsg.MsgManager.GetMessage(WMsgEnumerators.Msgs.M_2962.ToString()), WMsgEnumerators.Msgs.M_2300017, true));
                }

                #endregion CHK EMPTY VALUES
                if (chkTaskFilter.Checked) chkTaskFilt = 1;
                else chkTaskFilt = 0;
                #region CALL TRANSACTION

                #region GET NUCLEUS DS SCHEMAS

                // Both processes are requested so that the one schema dataset contains the system,
                // vendor and resource tables used by any branch below.
                iProcessIds = new int[2];

                iProcessIds[0] = (int)NucleusEnumerators.ProcessEnum.PROJECT;
                iProcessIds[1] = (int)NucleusEnumerators.ProcessEnum.ORDER_SYSTEM_RESOURCES;

                enReturnCode = oProject.GetSchemaUpdateProject(ref oDsSchemaAddSystem,
                    iProcessIds, ref sErrAdd);

                if (enReturnCode == NucleusEnumerators.ReturnCode_Nucleus.Failed)
                {
                    throw new Exception(sErrAdd);
                }
                oDrInsertManageProject = oDsSchemaAddSystem.Tables["INPUT_MAIN"].NewRow();
                oDrInsertManageProject["PROCESS_ID"] = 1;

                oDrInsertManageProject["ORDER_ID"] = iSharedOrderId;

                oDsSchemaAddSystem.Tables["INPUT_MAIN"].Rows.Add(oDrInsertManageProject);
                oDsSchemaAddSystem.AcceptChanges();
                #endregion GET NUCLEUS DS SCHEMAS

                // The workflow tab shares the system branch because the workflow team id is stored
                // on the system row itself.
                if (tboSystems.SelectedTab == tabSystem
                     || (tboSystems.SelectedTab == tabSysWf))
                {

                    // The quantity must be at least 1; the method shows its own message and
                    // returns -1, leaving sErr empty so the caller shows nothing more.
                    if (nudQuantity.Value < Convert.ToDecimal(1))
                    {
                        MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage(WMsgEnumerators.Msgs.M_3099.ToString()), WMsgEnumerators.Msgs.M_2300026, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        nudQuantity.Focus();
                        return -1;
                    }
                    // Adds a new system when in add mode or when the form was opened for a new
                    // system. IsForNewStruct keeps this path even if a failed Apply has set
                    // isSelected to 1, until the first add succeeds.
                    if (isSelected == 0 || IsForNewStruct)
                    {
                        #region PART_GROUP_MSTR


                        string[] saProjectRes = new string[1];
                        DataSet dsPartGroup = new DataSet();
                        int iPartGroupId = 0;
                        string sPartgroupCode = txtGroupCode.Text;
                        // Looks up GROUP_ID for the code. iPartGroupId stays 0 when the query
                        // returns -1 or finds no row.
                        saProjectRes[0] = "*,SELECT GROUP_ID FROM PART_GROUP_MSTR WHERE GROUP_CODE= N'" + oTools.CompileSQL(sPartgroupCode) + "'";
                        if (oTools.GetData(oTools.Native, saProjectRes, ref dsPartGroup, ref sErr) != -1)
                        {
                            if (dsPartGroup != null && dsPartGroup.Tables.Count > 0 && dsPartGroup.Tables[0].Rows.Count > 0)
                            {
                                int.TryParse(dsPartGroup.Tables[0].Rows[0]["GROUP_ID"].ToString(), out iPartGroupId);
                            }
                        }
                        #endregion
                        #region Default Searches for the values required

                        if (oCM == null) oCM = new CustomProperties.Custom(ref oTools);
                        oCM.iOrderID = iSharedOrderId;
                        // System id -1 is passed because no system exists yet. A return of 1 means
                        // custom values apply, and CheckMandatoryEntered returning 0 stops the
                        // save with message M_3689 and a result of -1.
                        if (oCM.ShowCustomCharValues(iPartGroupId, -1, (int)NucleusEnumerators.Nucleus_Objects.GROUP, 0, ref oDSCustomProject, 1, 1, false, ref sErr,false, false) == 1)
                        {
                            if (oCM.CheckMandatoryEntered(oDSCustomProject, ref sErr) == 0)
                            {
                                MessageBox.Show(WMsg.MsgManager.GetMessage("M_3689"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return iRetVal;
                            }
                        }
                        #endregion

                        #region ADD_SYSTEM
                        oDrInsertManageProject = oDsSchemaAddSystem.Tables["ADD_SYSTEM"].NewRow();
                        oDrInsertManageProject["PROCESS_ID"] = 1;

                        oDrInsertManageProject["SYSTEM_CODE"] = txtGroupCode.Text;
                        // PART_ID is filled only when a part was chosen; a non-numeric Tag makes
                        // Convert.ToInt32 throw and the save fails.
                        if (txtPartNo.Tag.ToString().Trim() != "")
                        {
                            oDrInsertManageProject["PART_ID"] = Convert.ToInt32(txtPartNo.Tag.ToString());
                        }
                        oDrInsertManageProject["UOM"] = txtUOM.Text;
                        oDrInsertManageProject["QTY"] = nudQuantity.Value;
                        oDrInsertManageProject["FILTER_TASK_RES_SYSTEM"] = chkTaskFilt;

                        int iWfTeamId = 0;
                        // The team id is 0 when the Tag is null, empty after clearing, or not
                        // numeric.
                        if (txtSysWFTeam.Tag != null) int.TryParse(txtSysWFTeam.Tag.ToString(), out iWfTeamId);
                        oDrInsertManageProject["WF_TEAM_ID"] = iWfTeamId;

                        oDsSchemaAddSystem.Tables["ADD_SYSTEM"].Rows.Add(oDrInsertManageProject);

                        oDsSchemaAddSystem.AcceptChanges();

                        #endregion ADD_SYSTEM
                        #region Save Custom Values for Systems

                        // Turns the collected custom values into ORDER_CUSTOM_PROPERTY rows keyed
                        // by the group id, looking up list-of-value ids where the characteristic
                        // uses one.
                        if (oDSCustomProject != null && oDSCustomProject.Tables.Count > 0 && oDSCustomProject.Tables[0].Rows.Count > 0)
                        {

                            string[] sLOVs = new string[1];
                            string[] sVals = null;
                            DataSet oSearchLOVs = new DataSet();
                            // Lists every value option for the characteristics of the classes
                            // linked to this group object. The LEFT JOIN fills ORDER_ID only for
                            // options already tied to this order, so rows for other options carry
                            // a null ORDER_ID.
                            sLOVs[0] = string.Format("*,SELECT CLM.CHAR_ID,CLM.CLASS_ID,CLM.LOV_ID,CLM.LOV_VALUE,CLM.LOV_DESCRIPTION,CLM.LOV_DISPLAY,CPV.ORDER_ID\r\n                                    FROM CUSTOM_LOV_MSTR CLM\r\n                                    INNER JOIN CUSTOM_CHAR_MSTR ON CUSTOM_CHAR_MSTR.CHAR_ID = CLM.CHAR_ID\r\n                                    INNER JOIN CUSTOM_CLASS_MSTR CCM ON CCM.CLASS_ID = CLM.CLASS_ID\r\n                                    INNER JOIN CUSTOM_OBJ_TYPE_CLASS_LINK CL ON CL.CLASS_ID=CLM.CLASS_ID AND CL.OBJ_TYPE={0} AND OBJ_TYPE_ID={1}\r\n                                    LEFT JOIN CUSTOM_PROJECT_LOV CPV ON CPV.LOV_ID=CLM.LOV_ID  AND ORDER_ID={2}\r\n                                    ORDER BY CLASS_ID,CHAR_ID", (int)NucleusEnumerators.Nucleus_Objects.GROUP, iPartGroupId, iSharedOrderId);
                            iRetVal = oTools.GetData(oTools.Native, sLOVs, ref oSearchLOVs, ref sErr);
                            // If the option lookup fails, nothing is submitted; a fixed message is
                            // shown and the method returns Failed.
                            if (iRetVal != (int)Shared.Enumerators.ReturnCode.Successful)
                            {
                                MessageBox.Show("Failed to manage custom properties.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return (int)Shared.Enumerators.ReturnCode.Failed;
                            }
                            string sOThailLOVs = string.Empty;
                            DataSet oSearch = new DataSet();
                            string[] sCHARs = null;
                            string sCHARName = string.Empty;
                            string sCHARValue = string.Empty;
                            string sFieldName = string.Empty;
                            string sLOVVal = string.Empty;
                            int iCharId = 0, iClassId = 0, iIsMandatory = 0, iIsLOV = 0, iDataType = 0;
                            DataRow[] dRows = null;
                            DataRow dRow = null;
                            bool isCLASSINForder = false;
                            // Handles each characteristic row in turn. An empty value adds
                            // nothing. A list-of-value type (LOV_TYPE 1) is split on commas and
                            // each item is resolved to a LOV_ID. Any other type is copied as text,
                            // with dates reformatted.
                            for (int i = 0; i < oDSCustomProject.Tables[0].Rows.Count; i++)
                            {
                                dRow = oDSCustomProject.Tables[0].Rows[i];
                                sCHARName = string.Empty; sCHARValue = string.Empty;
                                sLOVVal = string.Empty; sFieldName = string.Empty;
                                iCharId = 0; iClassId = 0; iIsMandatory = 0; iIsLOV = 0; iDataType = 0;
                                sCHARName = dRow["CHAR_NAME"].ToString();
                                sCHARValue = dRow["CHAR_VALUE"].ToString().Trim();
                                sFieldName = dRow["FIELD_NAME"].ToString();
                                iCharId = oTools.ConvertToInt(dRow["CHAR_ID"].ToString());
                                iClassId = oTools.ConvertToInt(dRow["CLASS_ID"].ToString());
                                iIsMandatory = oTools.ConvertToInt(dRow["IS_MANDATORY"].ToString());
                                iIsLOV = oTools.ConvertToInt(dRow["LOV_TYPE"].ToString());
                                iDataType = oTools.ConvertToInt(dRow["DATA_TYPE"].ToString());
                                isCLASSINForder = false;
                                DataRow dRowIns = null;
                                if (sCHARValue.Trim().Length == 0)
                                {
                                }
                                else if (iIsLOV == 1 && sCHARValue.Length > 0)
                                {
                                    // Empty entries are dropped, so "A,,B" gives two items. A
                                    // value made only of commas gives none and produces one row
                                    // with an empty value.
                                    sVals = sCHARValue.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                                    if (sVals.Length == 0)
                                    {
                                        dRowIns = oDsSchemaAddSystem.Tables["ORDER_CUSTOM_PROPERTY"].NewRow();
                                        dRowIns["PROCESS_ID"] = 1;
                                        dRowIns["OBJECT_ID"] = iPartGroupId;
                                        dRowIns["OBJECT_TYPE"] = (int)NucleusEnumerators.Nucleus_Objects.GROUP;
                                        dRowIns["CHAR_FIELD"] = dRow["FIELD_NAME"].ToString();
                                        dRowIns["CHAR_VALUE"] = string.Empty;
                                        oDsSchemaAddSystem.Tables["ORDER_CUSTOM_PROPERTY"].Rows.Add(dRowIns);
                                    }
                                    else
                                    {
                                        // When any option of this characteristic and class is tied
                                        // to this order, the fallback lookup is limited to this
                                        // order's options.
                                        if (iSharedOrderId > 0)
                                        {
                                            if (oSearchLOVs.Tables[0].Select("CHAR_ID=" + iCharId + " AND CLASS_ID=" + iClassId + " AND ORDER_ID=" + iSharedOrderId + "").Length != 0)
                                                isCLASSINForder = true;
                                        }
                                        for (int j = 0; j < sVals.Length; j++)
                                        {
                                            sLOVVal = sVals[j];
                                            dRows = null;
                                            if (oDSCustomProject != null && oDSCustomProject.Tables.Contains("LOV_DETAILS") &&
                                                oDSCustomProject.Tables["LOV_DETAILS"].Rows.Count > 0)
                                            {
                                                // The LOV_DETAILS table supplied by oCM is searched
                                                // first by display text; oSearchLOVs is used only
                                                // when that finds nothing.
                                                dRows = oDSCustomProject.Tables["LOV_DETAILS"].Select(" CHAR_ID = " + iCharId + " AND CLASS_ID=" + iClassId + "  AND LOV_DISPLAY='" + oTools.CompileSQL(sLOVVal.ToString()) + "'");
                                            }
                                            if (dRows == null || dRows.Length == 0)
                                            {
                                                if (isCLASSINForder)
                                                {
                                                    dRows = oSearchLOVs.Tables[0].Select("CHAR_ID=" + iCharId + " AND CLASS_ID=" + iClassId + " AND ORDER_ID=" + iSharedOrderId + " AND LOV_DISPLAY='" + oTools.CompileSQL(sLOVVal) + "'");
                                                }
                                                else
                                                {
                                                    dRows = oSearchLOVs.Tables[0].Select("CHAR_ID=" + iCharId + " AND CLASS_ID=" + iClassId + " AND LOV_DISPLAY='" + oTools.CompileSQL(sLOVVal) + "'");
                                                }
                                            }

                                            // Each matched item becomes its own row carrying the
                                            // LOV_ID of the first match. The first unmatched item
                                            // ends the loop for that characteristic, and items
                                            // matched before it keep their rows. Example:
                                            // "Red,Blue" with both found gives two rows; with Blue
                                            // missing, only Red's row remains.
                                            if (dRows.Length != 0)
                                            {
                                                dRowIns = oDsSchemaAddSystem.Tables["ORDER_CUSTOM_PROPERTY"].NewRow();
                                                dRowIns["PROCESS_ID"] = 1;
                                                dRowIns["OBJECT_ID"] = iPartGroupId;
                                                dRowIns["OBJECT_TYPE"] = (int)NucleusEnumerators.Nucleus_Objects.GROUP;
                                                dRowIns["CHAR_FIELD"] = dRow["FIELD_NAME"].ToString();
                                                dRowIns["CHAR_VALUE"] = sLOVVal;
                                                dRowIns["LOV_ID"] = dRows[0]["LOV_ID"];
                                                oDsSchemaAddSystem.Tables["ORDER_CUSTOM_PROPERTY"].Rows.Add(dRowIns);
                                            }
                                            else
                                            {
                                                sOThailLOVs = sOThailLOVs + "Invalid LOV given for " + sCHARName + ". ";
                                                break;
                                            }
                                        }
                                    }

                                }
                                else
                                {
                                    dRowIns = oDsSchemaAddSystem.Tables["ORDER_CUSTOM_PROPERTY"].NewRow();
                                    dRowIns["PROCESS_ID"] = 1;
                                    dRowIns["OBJECT_ID"] = iPartGroupId;
                                    dRowIns["OBJECT_TYPE"] = (int)NucleusEnumerators.Nucleus_Objects.GROUP;
                                    dRowIns["CHAR_FIELD"] = dRow["FIELD_NAME"].ToString();
                                    // Data type 3 values are parsed with the current culture and
                                    // written as year/month/day hours:minutes with en-US
                                    // formatting. Text that cannot be parsed throws, and the whole
                                    // save returns Failed.
                                    if (iDataType == 3 && sCHARValue.Length > 0)
                                        dRowIns["CHAR_VALUE"] = Convert.ToDateTime(sCHARValue).ToString("yyyy/MM/dd HH:mm", System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
                                    else if (sCHARValue.Length > 0)
                                        dRowIns["CHAR_VALUE"] = sCHARValue;
                                    else if (sCHARValue.Length == 0)
                                    {
                                        dRowIns["CHAR_VALUE"] = string.Empty;
                                    }


                                    oDsSchemaAddSystem.Tables["ORDER_CUSTOM_PROPERTY"].Rows.Add(dRowIns);
                                }

                            }
                            oDsSchemaAddSystem.AcceptChanges();
                        }
                        #endregion
                    }
                    else if (isSelected == 1)
                    {
                        #region UPDATE_SYSTEM
                        // Updates the existing system. PART_ID is sent only when the chosen part
                        // differs from the baseline and is otherwise DBNull. ORD_SYS_ID, UOM,
                        // quantity, filter flag and team id are always written.
                        oDrInsertManageProject = oDsSchemaAddSystem.Tables["UPDATE_SYSTEM"].NewRow();
                        int iSelectedPart = -1;
                        // The -1 start value does not survive, because TryParse writes 0 when the
                        // Tag is empty or not numeric.
                        int.TryParse(txtPartNo.Tag.ToString(),out iSelectedPart);
                        if(iOldPartID != iSelectedPart)
                        {
                            if (txtPartNo.Tag.ToString().Trim() != "")
                            {
                                oDrInsertManageProject["PART_ID"] = Convert.ToInt32(txtPartNo.Tag.ToString());
                            }
                        }
                        else
                        {
                            oDrInsertManageProject["PART_ID"] = DBNull.Value;
                        }
                        oDrInsertManageProject["PROCESS_ID"] = 1;

                        oDrInsertManageProject["ORD_SYS_ID"] = iSharedStructureID;

                        oDrInsertManageProject["UOM"] = txtUOM.Text;
                        oDrInsertManageProject["QTY"] = nudQuantity.Value;
                        oDrInsertManageProject["FILTER_TASK_RES_SYSTEM"] = chkTaskFilt;

                        int iWfTeamId = 0;
                        if (txtSysWFTeam.Tag != null) int.TryParse(txtSysWFTeam.Tag.ToString(), out iWfTeamId);
                        oDrInsertManageProject["WF_TEAM_ID"] = iWfTeamId;

                        oDsSchemaAddSystem.Tables["UPDATE_SYSTEM"].Rows.Add(oDrInsertManageProject);

                        oDsSchemaAddSystem.AcceptChanges();
                        #endregion UPDATE_SYSTEM
                    }

                    #region save the system

                    // The submit happens only when an add or update row was queued. If isSelected
                    // is neither 0 nor 1 and the form was not opened for a new system, nothing is
                    // sent and -1 is returned.
                    if (oDsSchemaAddSystem.Tables["ADD_SYSTEM"].Rows.Count > 0
                        || oDsSchemaAddSystem.Tables["UPDATE_SYSTEM"].Rows.Count > 0)
                    {
                        enReturnCode = oProject.UpdateProject(ref oDsSchemaAddSystem, ref sErrAdd);
                        if (enReturnCode == NucleusEnumerators.ReturnCode_Nucleus.Failed)
                        {
                            throw new Exception(sErrAdd);
                        }

                        iRetVal = (int)Shared.Enumerators.ReturnCode.Successful;
                        // The saved part becomes the new baseline, so a later update compares
                        // against it.
                        int.TryParse(txtPartNo.Tag.ToString(), out iOldPartID);
                        if (eOnAddSucc != null)
                        {
                            eOnAddSucc(this, new EventArgs());
                        }
                        // When the submitted dataset comes back with an ORD_SYS_ID column on
                        // ADD_SYSTEM, the new id is adopted and the form switches to edit mode, so
                        // the next Apply updates this system instead of adding another.
                        if (oDsSchemaAddSystem.Tables["ADD_SYSTEM"].Columns.Contains("ORD_SYS_ID")
                            && oDsSchemaAddSystem.Tables["ADD_SYSTEM"].Rows.Count > 0)
                        {
                            int.TryParse(oDsSchemaAddSystem.Tables["ADD_SYSTEM"].Rows[0]["ORD_SYS_ID"].ToString(), out iSharedStructureID);
                            iCurrentSelectedStructureId = iSharedStructureID;
                            isSelected = 1;
                            IsForNewStruct = false;
                        }
                    }

                    #endregion save the system
                }
                else if (tboSystems.SelectedTab == tabSysResource)
                {
                    // UpdateSystemResources queues ADD_SYSTEM_RESOURCES and
                    // REMOVE_SYSTEM_RESOURCES rows into the same schema dataset. The UPDATE_SYSTEM
                    // row that follows carries only the id and the filter flag.
                    if (UpdateSystemResources(ref oDsSchemaAddSystem, ref sErrAdd) != (int)Shared.Enumerators.ReturnCode.Successful)
                    {
                        throw new Exception(sErrAdd);
                    }

                    #region UPDATE_SYSTEM
                    oDrInsertManageProject = oDsSchemaAddSystem.Tables["UPDATE_SYSTEM"].NewRow();

                    oDrInsertManageProject["PROCESS_ID"] = 1;
                    oDrInsertManageProject["ORD_SYS_ID"] = iSharedStructureID;
                    oDrInsertManageProject["FILTER_TASK_RES_SYSTEM"] = chkTaskFilt;

                    oDsSchemaAddSystem.Tables["UPDATE_SYSTEM"].Rows.Add(oDrInsertManageProject);

                    oDsSchemaAddSystem.AcceptChanges();
                    #endregion UPDATE_SYSTEM
                    #region save the system
                    enReturnCode = oProject.UpdateProject(ref oDsSchemaAddSystem, ref sErrAdd);
                    if (enReturnCode == NucleusEnumerators.ReturnCode_Nucleus.Failed)
                    {
                        throw new Exception(sErrAdd);
                    }
                    iRetVal = (int)Shared.Enumerators.ReturnCode.Successful;
                    if (eOnAddSucc != null)
                    {
                        eOnAddSucc(this,new EventArgs());
                    }
                    iCurrentSelectedStructureId = iSharedStructureID;

                    #endregion save the system

                }
                else if (tboSystems.SelectedTab == tabVendor)
                {
                    // Picked vendors are added only in add mode; in remove mode, each selected
                    // tree node becomes a removal row. With the flag at -1, as after OK or Apply
                    // on this tab, only the filter flag update is sent.
                    if (iAddVendor == 1)
                    {
                        if (oDsSearchVendor != null && oDsSearchVendor.Tables.Count > 0 && oDsSearchVendor.Tables[0].Rows.Count > 0)
                        {
                            for (int i = 0; i < oDsSearchVendor.Tables[0].Rows.Count; i++)
                            {
                                oDrInsertManageProject = oDsSchemaAddSystem.Tables["ADD_SYSTEM_VENDORS"].NewRow();
                                oDrInsertManageProject["PROCESS_ID"] = 1;
                                oDrInsertManageProject["ORD_SYS_ID"] = iSharedStructureID;
                                oDrInsertManageProject["VENDOR_CODE"] = oDsSearchVendor.Tables[0].Rows[i]["VENDOR_CODE"].ToString();
                                oDsSchemaAddSystem.Tables["ADD_SYSTEM_VENDORS"].Rows.Add(oDrInsertManageProject);
                            }
                            oDsSchemaAddSystem.AcceptChanges();
                        }
                    }
                    if (iAddVendor == 0)
                    {
                        if (xtlVendorList.Nodes.Count > 0)
                        {
                            foreach (TreeListNode oNode in xtlVendorList.Nodes)
                            {
                                if (oNode.Selected)
                                {
                                    oDrInsertManageProject = oDsSchemaAddSystem.Tables["REMOVE_SYSTEM_VENDORS"].NewRow();
                                    oDrInsertManageProject["PROCESS_ID"] = 1;
                                    oDrInsertManageProject["ORD_SYS_ID"] = iSharedStructureID;
                                    oDrInsertManageProject["VENDOR_CODE"] = oNode[tlcVendorCode].ToString();
                                    oDsSchemaAddSystem.Tables["REMOVE_SYSTEM_VENDORS"].Rows.Add(oDrInsertManageProject);
                                    oDsSchemaAddSystem.AcceptChanges();
                                }
                            }
                        }
                    }
                    #region UPDATE_SYSTEM
                    oDrInsertManageProject = oDsSchemaAddSystem.Tables["UPDATE_SYSTEM"].NewRow();

                    oDrInsertManageProject["PROCESS_ID"] = 1;
                    oDrInsertManageProject["ORD_SYS_ID"] = iSharedStructureID;
                    oDrInsertManageProject["FILTER_TASK_RES_SYSTEM"] = chkTaskFilt;

                    oDsSchemaAddSystem.Tables["UPDATE_SYSTEM"].Rows.Add(oDrInsertManageProject);

                    oDsSchemaAddSystem.AcceptChanges();
                    #endregion UPDATE_SYSTEM
                    #region save the system
                    enReturnCode = oProject.UpdateProject(ref oDsSchemaAddSystem, ref sErrAdd);
                    if (enReturnCode == NucleusEnumerators.ReturnCode_Nucleus.Failed)
                    {
                        throw new Exception(sErrAdd);
                    }
                    // Only a vendor save discards the custom property helper and its values, so
                    // the next add starts from an empty dataset.
                    oCM = null;
                    oDSCustomProject = new DataSet();
                    iRetVal = (int)Shared.Enumerators.ReturnCode.Successful;
                    if (eOnAddSucc != null)
                    {
                        eOnAddSucc(this, new EventArgs());
                    }
                    iCurrentSelectedStructureId = iSharedStructureID;

                    #endregion save the system
                }

                #endregion CALL TRANSACTION
            }
            catch (Exception ex)
            {
                iRetVal = (int)Shared.Enumerators.ReturnCode.Failed;
                sErr = ex.Message;
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "WorkOrder");
                }
                catch { }
            }
            finally
            {
                // The vendor action flag returns to -1 whatever the outcome, so a later OK or
                // Apply on the vendor tab does not repeat the last add or remove.
                iAddVendor = -1;
            }
            return iRetVal;
        }

        /// <summary>
        /// Opens the custom properties of the chosen system group for this system. Users other than
        /// ADMIN get read-only access when the order's security check denies them. The values end
        /// up in oDSCustomProject, which AddUpdateSystem's add branch turns into property rows. A
        /// Failed result returns silently, while a result of 0 or no tables shows message M_2090.
        /// </summary>
        private void btnCustomDetailSystem_Click(object sender, EventArgs e)
        {
            int iRetVal = (int)Shared.Enumerators.ReturnCode.Failed;
            int iCOM = (int)Shared.Enumerators.ReturnCode.Failed;
            int iCANEDIT = 1;
            bool sCanManageSecurity = false;
            string sErrMsg = "";
            string sCODE=string.Empty;
            int iGroupId = 0;
            DataSet oDs = new DataSet();
            CustomProperties.Functions oFn = new CustomProperties.Functions(ref oTools);
            try
            {
                if (txtGroupCode.Text.Trim() == "")
                {
                    MessageBox.Show( WMsg.MsgManager.GetMessage(WMsgEnumerators.Msgs.M_7671.ToString()), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                sCODE = txtGroupCode.Text.Trim();

                
                Utilities.OrderTools oOrderTool = new Utilities.OrderTools(ref oTools);
                oOrderTool.GetGenokey(iSharedOrderId, ref iCOM);
                // The login is compared after upper-casing, so any letter case of ADMIN skips the
                // security check.
                if (!oTools.LoginName.ToUpper().Equals("ADMIN"))
                {
                    sCanManageSecurity = oCSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.JOB_SCH_ORDER, iSharedOrderId, oTools.LoginName, CSecurity.SecurityAccess.Allow, ref sErrMsg);
                    if (!sCanManageSecurity)
                    {
                        iCANEDIT = 0;
                    }
                }
                string[] sLOVs = new string[1];
                DataSet oSearchTasks = new DataSet();
                sLOVs[0] = "*,SELECT GROUP_ID FROM PART_GROUP_MSTR WHERE GROUP_CODE= N'" + oTools.CompileSQL(sCODE) + "'";
                if (oTools.GetData(oTools.Native, sLOVs, ref oSearchTasks, ref sErrMsg) != -1)
                {
                    if (oSearchTasks != null && oSearchTasks.Tables.Count > 0 && oSearchTasks.Tables[0].Rows.Count > 0)
                    {
                        // The group id stays 0 when the query returns -1 or finds no row;
                        // Convert.ToInt32 throws on a non-numeric value, which the empty catch
                        // absorbs.
                        iGroupId = Convert.ToInt32(oSearchTasks.Tables[0].Rows[0]["GROUP_ID"].ToString());
                    }
                }
                if (oCM == null) oCM = new CustomProperties.Custom(ref oTools);
                oCM.iOrderID = iSharedOrderId;
                iRetVal = oCM.ShowCustomCharValues(iGroupId, iSharedStructureID, Convert.ToInt32(Shared.Enumerators.ControlData.NucleusObjType.GROUP), 0, ref oDSCustomProject, iCANEDIT, 0, false, ref sErrMsg,false, false);
                if (iRetVal == (int)Shared.Enumerators.ReturnCode.Failed)
                {
                    return;
                }
                else if (iRetVal == 0 || oDSCustomProject.Tables.Count <= 0)
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage(WMsgEnumerators.Msgs.M_2090.ToString()), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            catch { }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Shows the users of the selected group. It is also reached from AfterFocusNode and from
        /// populatealluserlist, the latter with null event arguments.
        /// </summary>
        private void xtlGroup_Click(object sender, System.EventArgs e)
        {

            try
            {
                xtlGroup_SelectionChanged(sender, e);
            }
            catch (Exception exp)
            {
                try
                {
                    oTools.ErrorLog(exp.ToString(), exp.Message, "", this.Name, "Project");
                }
                catch { }
            }
        }

        private void xtlGroup_AfterFocusNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            try
            {
                xtlGroup_Click(sender, e);
            }
            catch (Exception exp)
            {
                try
                {
                    oTools.ErrorLog(exp.ToString(), exp.Message, "", this.Name, "Project");
                }
                catch { }
            }
        }

        /// <summary>
        /// Marks the selected user row and the selected group row with STATUS C when a check box
        /// changes. UpdateSystemResources decides what to save from ICHECK, not from STATUS.
        /// </summary>
        private void riCheck_CheckStateChanged(object sender, System.EventArgs e)
        {
            try
            {
                xtlUsers.Selection[0]["STATUS"] = "C";
                if (xtlGroup.Selection[0] != null)
                {
                    xtlGroup.Selection[0][tlcEdStatus] = "C";
                }
            }
            catch
            {
            }

        }
        /// <summary>
        /// Loads the order's distinct user groups into the group list, with STATUS E, and keys the
        /// table by GROUP_DESC. It selects the first group and loads the users for all groups at
        /// once. It returns Failed when the query step throws and 0 when binding throws.
        /// </summary>
        private int FillAvailSIGroup(ref string sErrFill)
        {
            string[] saSQL = new string[3];
            string sErrMsg = "";
            int iRetVal = -1;
            try
            {
                #region fill user groups

                saSQL[0] = "*,SELECT DISTINCT ORDER_RES_GROUP.USER_GROUP_ID,USER_GROUP_MSTR.GROUP_DESC,'E' AS STATUS  FROM  USER_GROUP_MSTR INNER JOIN   ORDER_RES_GROUP ON USER_GROUP_MSTR.GROUP_CODE = ORDER_RES_GROUP.USER_GROUP_ID   WHERE(ORDER_RES_GROUP.ORDER_ID = " + iSharedOrderId + ")";
                iRetVal = oTools.GetData(oTools.Native, saSQL, ref oDsAvailGroup, ref sErrMsg);

                #endregion fill user groups
            }
            catch (Exception ex)
            {


                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "WorkOrder");
                }
                catch { }
                return (int)Shared.Enumerators.ReturnCode.Failed;
            }
            try
            {
                xtlGroup.ClearNodes();
                xtlUsers.ClearNodes();
                xtlGroup.DataSource = oDsAvailGroup.Tables[0].DefaultView;
                xtlGroup.KeyFieldName = "GROUP_DESc";
                // GROUP_DESC as primary key makes two groups with the same description throw here,
                // which returns 0.
                oDsAvailGroup.Tables[0].PrimaryKey = new DataColumn[] { oDsAvailGroup.Tables[0].Columns["GROUP_DESC"] };
                if (xtlGroup.Nodes.Count > 0)
                {
                    xtlGroup.Nodes.FirstNode.Selected = true;
                    populatealluserlist(ref sErrMsg);
                }
            }
            catch
            {
                iRetVal = 0;
                return iRetVal;
            }

            iRetVal = (int)Shared.Enumerators.ReturnCode.Successful;
            return iRetVal;
        }

        /// <summary>
        /// Builds two queries per group, in oDsAvailGroup row order, and runs them in one GetData
        /// call. The even query lists the group's members on this order with ICHECK 0. The odd
        /// query lists the logins already assigned to this system for that group. Members found in
        /// the matching odd table then get ICHECK 1. Example: with groups G1 and G2, tables 0 and 1
        /// belong to G1 and tables 2 and 3 to G2. If G1 has users A and B and only B is assigned, B
        /// is checked.
        /// </summary>
        private int populatealluserlist(ref string sErr)
        {
            string[] saSql = null;
            string sErrMsg = "";
            int iRetVal = -1;
            int j = 0;int iCount = 0;
            try
            {

                if (oDsAvailGroup != null && oDsAvailGroup.Tables.Count > 0 && oDsAvailGroup.Tables[0].Rows.Count > 0)
                {
                    // Two slots per group, matching the pair of queries added in each pass of the
                    // loop.
                    saSql = new string[oDsAvailGroup.Tables[0].Rows.Count * 2];
                    foreach (DataRow dr in oDsAvailGroup.Tables[0].Rows)
                    {
                        saSql[j] = "*,SELECT  ORDER_RES_GROUP.LOGIN_NAME, ORDER_RES_GROUP.USER_GROUP_ID, USER_GROUP_MSTR.GROUP_DESC,  USER_MSTR.USER_NAME, 0 AS ICHECK, 'E' AS STATUS  FROM  ORDER_RES_GROUP INNER JOIN  USER_GROUP_MSTR ON ORDER_RES_GROUP.USER_GROUP_ID =  USER_GROUP_MSTR.GROUP_CODE LEFT OUTER JOIN  USER_MSTR ON ORDER_RES_GROUP.LOGIN_NAME = USER_MSTR.LOGIN_NAME  WHERE    (USER_GROUP_MSTR.GROUP_CODE =" + Convert.ToInt32(dr["USER_GROUP_ID"].ToString()) + ") AND (ORDER_RES_GROUP.ORDER_ID =" + iSharedOrderId + ") ";
                        j++;
                        saSql[j] = "*,SELECT  ORDER_SYSTEM_RESOURCES.LOGIN_NAME FROM  ORDER_SYSTEM_RESOURCES INNER JOIN  USER_GROUP_MSTR ON ORDER_SYSTEM_RESOURCES.USER_GROUP_ID = USER_GROUP_MSTR.GROUP_CODE   WHERE(ORDER_SYSTEM_RESOURCES.ORDER_ID = " + iSharedOrderId + ") AND(USER_GROUP_MSTR.GROUP_DESC =  N'" + oTools.CompileSQL(dr["GROUP_DESC"].ToString()) + "') AND (ORDER_SYSTEM_RESOURCES.ORD_SYS_ID= N'" + iSharedStructureID + "')";
                        j++;
                    }
                    iRetVal = oTools.GetData(oTools.Native, saSql, ref oDsAll, ref sErrMsg);
                    if (iRetVal == (int)Shared.Enumerators.ReturnCode.Failed)
                    {
                        sErr = oTools.GetMessage(sErrMsg, WMsgEnumerators.Msgs.M_2300035, true);
                        return iRetVal;
                    }
                    // The user grid is bound here, before the checks are set below; ICHECK is then
                    // written into the same rows that the bound view exposes.
                    xtlGroup_Click(this, null);
                }
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "WorkOrder");
                }
                catch { }
                return iRetVal;
            }
            try
            {
                iCount = oDsAll.Tables.Count;
                for (int i = 0; i < iCount; i++)
                {
                    // Even tables hold members and the next odd table holds the assigned logins of
                    // the same group, which is why Tables[i + 1] is always present.
                    if (i % 2 == 0)
                    {
                        oDsAll.Tables[i].PrimaryKey = new DataColumn[] { oDsAll.Tables[i].Columns["LOGIN_NAME"] };
                        oDsAll.Tables[i + 1].PrimaryKey = new DataColumn[] { oDsAll.Tables[i + 1].Columns["LOGIN_NAME"] };
                        foreach (DataRow dr in oDsAll.Tables[i].Rows)
                        {
                            if (oDsAll.Tables[i + 1].Rows.Find(dr["LOGIN_NAME"]) != null)
                            {
                                dr["ICHECK"] = 1;
                            }


                        }
                    }

                }
            }
            catch (Exception ex)
            {
                iRetVal = 0;
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "WorkOrder");
                }
                catch { }
                return iRetVal;
            }

            iRetVal = (int)Shared.Enumerators.ReturnCode.Successful;
            return iRetVal;

        }

        /// <summary>
        /// Unbinds the user grid, then binds the even table whose first row has the selected
        /// group's description. If no table matches, the grid stays empty. A member table with no
        /// rows throws on Rows[0], and the catch leaves the grid unbound.
        /// </summary>
        private void ShowUsers()
        {
            try
            {
                xtlUsers.DataSource = null;
                if (oDsAll != null)
                {
                    string sGroup = xtlGroup.Selection[0][tlcGroupName].ToString();
                    for (int i = 0; i < oDsAll.Tables.Count; i++)
                    {
                        if (i % 2 == 0)
                        {
                            if (oDsAll.Tables[i].Rows[0]["GROUP_DESC"].ToString().Equals(sGroup))
                            {
                                xtlUsers.DataSource = oDsAll.Tables[i].DefaultView;
                                xtlUsers.KeyFieldName = "LOGIN_NAMe";
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Compares the checked users with the system's saved resources, read fresh from
        /// ORDER_SYSTEM_RESOURCES, and queues only the differences. A checked user with no saved
        /// row becomes ADD_SYSTEM_RESOURCES, and an unchecked user with a saved row becomes
        /// REMOVE_SYSTEM_RESOURCES. Unchanged users produce nothing. Example: user A checked but
        /// not saved is added; user B unchecked but saved is removed.
        /// </summary>
        private int UpdateSystemResources(ref DataSet oDsSchemaManageSystem, ref string sErr)
        {
            string[] saSQL = new string[1];
            int iRetVal = -1;
            int iCountAvail = 0;
            string sDateNow = "";
            ArrayList oAlExpr = new ArrayList(0);

            DataRow oDrInsertManageProject = null;

            DataSet oDsSched = new DataSet();
            try
            {
                iRetVal = oTools.GetDate(ref sDateNow, ref sErr);// Get time now
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "WorkOrder");
                }
                catch { }
                return iRetVal;
            }
            try
            {
                saSQL[0] = "*,SELECT ORD_SYS_ID,USER_GROUP_ID,LOGIN_NAME FROM ORDER_SYSTEM_RESOURCES where ORDER_ID = " + iSharedOrderId + " AND ORD_SYS_ID = " + iSharedStructureID + "";
                iRetVal = oTools.GetData(oTools.Native, saSQL, ref oDsSched, ref sErr);
                if (iRetVal == (int)Shared.Enumerators.ReturnCode.Failed)
                {
                    return iRetVal;
                }
                #region
                // Walks the groups in step with the even member tables of oDsAll, which works
                // because populatealluserlist builds them in the same group order; iCountAvail
                // advances by 2 per group.
                if ((oDsAll != null) && (oDsAvailGroup != null))
                {
                    foreach (DataRow dr in oDsAvailGroup.Tables[0].Rows)
                    {
                        if (iCountAvail < oDsAll.Tables.Count)
                        {
                            foreach (DataRow dre in oDsAll.Tables[iCountAvail].Rows)
                            {
                                DataRow[] aRow = oDsSched.Tables[0].Select("ORD_SYS_ID = " + iSharedStructureID + " AND USER_GROUP_ID = " + Convert.ToInt32(dre["USER_GROUP_ID"].ToString()) + " AND LOGIN_NAME =  '" + dre["LOGIN_NAME"].ToString() + "'");
                                if (Convert.ToInt32(dre["ICHECK"].ToString()) == 1)
                                {
                                    if (aRow.Length < 1)
                                    {
                                        oDrInsertManageProject = oDsSchemaManageSystem.Tables["ADD_SYSTEM_RESOURCES"].NewRow();
                                        oDrInsertManageProject["PROCESS_ID"] = 1;
                                        oDrInsertManageProject["ORD_SYS_ID"] = iSharedStructureID;
                                        oDrInsertManageProject["USER_GROUP_ID"] = Convert.ToInt32(dre["USER_GROUP_ID"].ToString());
                                        oDrInsertManageProject["LOGIN_NAME"] = dre["LOGIN_NAME"].ToString();
                                        oDsSchemaManageSystem.Tables["ADD_SYSTEM_RESOURCES"].Rows.Add(oDrInsertManageProject);
                                        oDsSchemaManageSystem.AcceptChanges();
                                    }
                                }
                                if (Convert.ToInt32(dre["ICHECK"].ToString()) == 0)
                                {
                                    if (aRow.Length != 0)
                                    {
                                        oDrInsertManageProject = oDsSchemaManageSystem.Tables["REMOVE_SYSTEM_RESOURCES"].NewRow();
                                        oDrInsertManageProject["PROCESS_ID"] = 1;
                                        oDrInsertManageProject["ORD_SYS_ID"] = iSharedStructureID;
                                        oDrInsertManageProject["USER_GROUP_ID"] = Convert.ToInt32(dre["USER_GROUP_ID"].ToString());
                                        oDrInsertManageProject["LOGIN_NAME"] = dre["LOGIN_NAME"].ToString();
                                        oDsSchemaManageSystem.Tables["REMOVE_SYSTEM_RESOURCES"].Rows.Add(oDrInsertManageProject);
                                        oDsSchemaManageSystem.AcceptChanges();
                                    }
                                }
                            }

                        }

                        iCountAvail += 2;
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {

                sErr = ex.Message;
                iRetVal = -1;
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "WorkOrder");
                }
                catch { }
                return iRetVal;
            }
            iRetVal = (int)Shared.Enumerators.ReturnCode.Successful;
            return iRetVal;
        }
        /// <summary>
        /// On OracleNet databases, the check editor is switched to decimal 1 and 0, so it compares
        /// against decimal rather than int values; other database types keep the designer's int 1
        /// and 0.
        /// </summary>
        private void ChangeGridChekStates()
        {
            try
            {
                if (oTools.DB_Type == Shared.Enumerators.ControlData.DatabaseType.OracleNet)
                {
                    riCheck.ValueChecked = (decimal)1;
                    riCheck.ValueUnchecked = (decimal)0;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Refreshes the group list and, when a group is selected, rebinds the user grid to that
        /// group's members and calls PostEditor on the user grid.
        /// </summary>
        private void xtlGroup_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                xtlGroup.Refresh();
                if (xtlGroup.Nodes.Count != 0 && xtlGroup.Selection[0] != null)
                {
                    ShowUsers();
                    xtlUsers.PostEditor();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Type-ahead for the group list: each key is appended to the pending prefix and the timer
        /// is started, and the search runs later in timer1_Tick.
        /// </summary>
        private void xtlGroup_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (xtlGroup.Nodes.Count <= 0) return;
                sKeyValue += e.KeyChar.ToString();
                timer1.Start();
            }
            catch (Exception exp)
            {
                try
                {
                    oTools.ErrorLog(exp.ToString(), exp.Message, "", this.Name, "Project");
                }
                catch { }
            }
        }

        /// <summary>
        /// Runs the type-ahead search once at least one second has passed since the last search,
        /// then clears the prefix and records the time. dt starts at its default value, so the
        /// first tick after a key press searches at once. Example: after a search at 10:00:00, keys
        /// typed at 10:00:00.5 wait until a tick at or after 10:00:01.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                sTimeNow = DateTime.Now.TimeOfDay.ToString();
                // The time-of-day text parses back to a DateTime on today's date, the same date dt
                // holds, so the difference is the seconds since the last search.
                dTimeNow = Convert.ToDateTime(sTimeNow);
                tDiff = dTimeNow - dt;
                if (tDiff.TotalSeconds >= 1)
                {
                    timer1.Stop();
                    cChar = sKeyValue;
                    TypeSearching(ref xtlGroup, "GROUP_DESC");
                    sKeyValue = "";
                    dt = DateTime.Now;
                    dTimeNow = dt;
                }
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "WorkOrder");

                }
                catch { }
            }
        }

        /// <summary>
        /// Moves focus to the next group whose description starts with the prefix, ignoring case.
        /// The copied table's view counts the matches, and sArray remembers nodes already visited.
        /// When every match has been visited or the prefix changes, the cycle restarts. Example:
        /// for Admin, Assembly and Audit, typing a again and again focuses Admin, Assembly and
        /// Audit in turn, then Admin again.
        /// </summary>
        private void TypeSearching(ref TreeList xtlAvailableChecks, string sField)
        {
            string sText = string.Empty;
            DataTable oDtGrp = oDsAvailGroup.Tables[0].Copy();
            odtView = oDtGrp.DefaultView;
            int iIndex = 0;

            try
            {
                foreach (TreeListNode oNde in xtlAvailableChecks.Nodes)
                {
                    // Column 1 of the group list is tlcGroupName, bound to GROUP_DESC.
                    sText = oNde[1].ToString().ToUpper();
                    odtView.RowFilter = " " + sField + " LIKE '" + oTools.CompileSQL(cChar) + "%' ";
                    // A prefix matching no group ends the search without moving focus.
                    if (odtView.Count <= 0) break;
                    if (iSearchCnt >= odtView.Count || cStore != cChar)
                    {
                        iSearchCnt = 0;
                        sArray.Clear();
                    }
                    if (sText.StartsWith(cChar.ToUpper()))
                        if (!sArray.Contains(xtlAvailableChecks.Nodes.IndexOf(oNde)))
                        {
                            iSearchCnt++;

                            xtlAvailableChecks.SetFocusedNode(oNde);
                            iIndex = xtlAvailableChecks.Nodes.IndexOf(oNde);
                            sArray.Add(iIndex);
                            cStore = cChar;
                            break;
                        }


                }
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "WorkOrder");
                }
                catch { }
            }
        }

        #region workflow stuff

        /// <summary>
        /// Shows the workflow team search and takes the first result's name and id. A positive id
        /// enables Clear and loads the preview; otherwise Clear and the preview link are disabled.
        /// The team is saved only by a later save from the system or workflow tab.
        /// </summary>
        private void btnWFSelect_Click(object sender, System.EventArgs e)
        {
            DataSet oDsSearch = null;
            try
            {
                SelectWorkFlowTeam(ref oDsSearch);

                if (oDsSearch != null)
                {
                    if (oDsSearch.Tables.Count > 0 && oDsSearch.Tables[0].Rows.Count > 0)
                    {
                        txtSysWFTeam.Text = oDsSearch.Tables[0].Rows[0]["WF_TEAM_NAME"].ToString();
                        txtSysWFTeam.Tag = oDsSearch.Tables[0].Rows[0]["WF_TEAM_ID"].ToString();
                        if (oTools.ConvertToInt(txtSysWFTeam.Tag.ToString()) > 0)
                        {
                            btnWFClear.Enabled = true;
                            LoadSystemWfPreview();
                        }
                        else
                        {
                            btnWFClear.Enabled = false;
                            lklShowWorkflow.Enabled = false;
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "btnWFSelect_Click", this.Name, "WorkOrder");
                }
                catch { }

            }
            finally
            {
                oDsSearch = null;
            }            
        }

        /// <summary>
        /// Opens the workflow team search, passing the current team id, or -1 when none or not
        /// positive. A negative return is raised with the search's message and shown as a warning.
        /// Results come back through the ref dataset.
        /// </summary>
        private void SelectWorkFlowTeam(ref DataSet oDsSearch)
        {
            int iRetVal = -1;
            string sErr = string.Empty;
            bool blSearch = false;
            Workflow.CommonSearch oCmnSearch = new Workflow.CommonSearch(ref oTools);

            try
            {
                oCmnSearch.ICalledFrom = 1;
                int iWfTeamId = -1;
                if (txtSysWFTeam.Tag != null) int.TryParse(txtSysWFTeam.Tag.ToString(), out iWfTeamId);
                if (iWfTeamId <= 0)
                    iWfTeamId = -1;

                iRetVal = oCmnSearch.Get_WFTeam(ref oDsSearch, ref blSearch, ref sErr,iWfTeamId);

                if ((iRetVal < 0))
                    throw new Exception(sErr);

                if (oDsSearch == null)
                {
                    return;
                }
                if (oDsSearch.Tables.Count == 0)
                {
                    return;
                }
                if (oDsSearch.Tables[0].Rows.Count == 0)
                {
                    return;
                }
            }
            catch (Exception exc)
            {                
                MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                oCmnSearch = null;
            }           
        }

        /// <summary>
        /// For a positive team id, configures the embedded preview with fixed arguments and runs
        /// HandleLoad. If HandleLoad sets WorkflowTab to -1, the team panel is hidden and the
        /// preview dropped. Otherwise the preview is docked into pnlWf. A stored zoom level is
        /// applied; when none is stored, the slider's value becomes the stored level. Without a
        /// team id, only the Clear button is disabled.
        /// </summary>
        private void LoadSystemWfPreview()
        {
            try
            {
                if (txtSysWFTeam.Tag != null && oTools.ConvertToInt(txtSysWFTeam.Tag.ToString()) > 0)
                {
                    if (ofPreview == null)
                        ofPreview = new Workflow.frmWorklfowPreview(ref oTools);

                    ofPreview.WFTeamId = oTools.ConvertToInt(txtSysWFTeam.Tag.ToString());
                    ofPreview.RunID = -1;
                    ofPreview.ObjectId = 0;
                    ofPreview.RoutingID = -1;
                    ofPreview.WorkflowTab = 1;
                    ofPreview.ObjectType = "TSK";
                    DataSet oTempDS = null;
                    ofPreview.WSDetails = oTempDS;
                    ofPreview.FormCalledFrom = (int)(Workflow.frmWorklfowPreview.eFormCalledFrom.WorkOrder);
                    ofPreview.HandleLoad();

                    if (ofPreview.WorkflowTab == -1)
                    {
                        pnlWfTeam.Visible = false;
                        lblWorkflow.Text = string.Empty;
                        ofPreview.SendToBack();
                        ofPreview = null;
                        return;
                    }

                    ofPreview.HideButtons();
                    ofPreview.DockControl();
                    // TopLevel must be false before Parent is set, because WinForms refuses to
                    // place a top-level form inside another control.
                    ofPreview.TopLevel = false;
                    ofPreview.FormBorderStyle = FormBorderStyle.None;
                    ofPreview.Parent = pnlWf;
                    ofPreview.Dock = DockStyle.Fill;
                    ofPreview.BringToFront();
                    ofPreview.Show();

                    // The zoom level lives on oTools, so it carries over to later previews and
                    // forms that share the tools object.
                    if (oTools.WFZoomLevel > 0)
                        ofPreview.SetZoomTrackBar(oTools.WFZoomLevel);
                    else
                        oTools.WFZoomLevel = ztZoom.Value;

                    splitContainerSysWorkflow.Panel2Collapsed = false;
                    pnlOptions.Visible = true;
                    lklShowWorkflow.Enabled = true;
                }
                else
                {
                    btnWFClear.Enabled = false;
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, "LoadSystemWf", this.Name, "WorkOrder");
                }
                catch { }
            }          
        }

        /// <summary>
        /// Empties the team name and Tag, which the next save writes as team id 0. It closes and
        /// drops the embedded preview, hides the zoom options and collapses the options side of the
        /// split container.
        /// </summary>
        private void btnWFClear_Click(object sender, System.EventArgs e)
        {
            try
            {
                txtSysWFTeam.Text = string.Empty;
                txtSysWFTeam.Tag = string.Empty;
                btnWFSelect.Enabled = true;
                btnWFClear.Enabled = false;

                if (ofPreview != null)
                {
                    ofPreview.Close();
                    ofPreview.Visible = false;
                    ofPreview.SendToBack();
                    ofPreview = null;
                }
                pnlOptions.Visible = false;
                splitContainerSysWorkflow.Panel2Collapsed = true;
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "btnWFClear_Click", this.Name, "WorkOrder");
                }
                catch { }
            }
        }

        /// <summary>
        /// Opens the team's workflow in its own bordered, modal window, with WorkflowTab 0 and the
        /// order id as ProjectID. A WorkflowTab of -1 after HandleLoad hides the team panel of this
        /// dialog instead.
        /// </summary>
        private void lklShowWorkflow_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Workflow.frmWorklfowPreview ofNew = new Workflow.frmWorklfowPreview(ref oTools);
                ofNew.WFTeamId = oTools.ConvertToInt(txtSysWFTeam.Tag.ToString());
                ofNew.RunID = -1;
                ofNew.ObjectId = 0;
                ofNew.RoutingID = -1;
                ofNew.WorkflowTab = 0;
                ofNew.ObjectType = "TSK";
                ofNew.ProjectID = iSharedOrderId;
                DataSet oTempDS = null;
                ofNew.WSDetails = oTempDS;
                ofNew.FormCalledFrom = (int)(Workflow.frmWorklfowPreview.eFormCalledFrom.WorkOrder);
                ofNew.HandleLoad();

                if (ofNew.WorkflowTab == -1)
                {
                    pnlWfTeam.Visible = false;
                    ofNew.SendToBack();
                    ofNew = null;
                    return;
                }

                ofNew.HideButtons();
                ofNew.TopLevel = true;
                ofNew.FormBorderStyle = FormBorderStyle.FixedSingle;
                ofNew.ShowDialog();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, "lklShowWorkflow", this.Name, "WorkOrder");
                }
                catch { }
            }  
        }

        /// <summary>
        /// Forwards the slider value to the embedded preview and stores it on oTools, but only
        /// while a team name is shown; the slider's range is 10 to 200.
        /// </summary>
        private void ztZoom_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                Object loValue = ztZoom.Value;
                if (txtSysWFTeam.Text.Length > 0)
                {
                    ofPreview.ZoomAddFlow(loValue);
                    oTools.WFZoomLevel = oTools.ConvertToInt(loValue.ToString());
                }
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "ztZoom_ValueChanged", this.Name, "WorkOrder");
                }
                catch { }
            }
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes the component container, which owns timer1, before the base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. It orders the tabs as system, workflow, vendor and resource, and
        /// limits the quantity to 1 through int.MaxValue starting at 1. It sets the zoom to 10
        /// through 200 starting at 100 and the user check editor to 1 and 0. It allows several
        /// selected rows in the vendor and user lists but keeps the group list read-only. It also
        /// wires every event handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPartDetails));
            this.tboSystems = new System.Windows.Forms.TabControl();
            this.tabSystem = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pnlPartInfo = new System.Windows.Forms.Panel();
            this.lblParGeno = new System.Windows.Forms.Label();
            this.txtPartGeno = new System.Windows.Forms.TextBox();
            this.txtPartNo = new System.Windows.Forms.TextBox();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnSearchPart = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnCustomDetailSystem = new System.Windows.Forms.Button();
            this.txtGroupCode = new System.Windows.Forms.TextBox();
            this.txtGroupDescription = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.nudQuantity = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.txtSystemIdentifier = new System.Windows.Forms.TextBox();
            this.btnSearchUom = new System.Windows.Forms.Button();
            this.txtUOM = new System.Windows.Forms.TextBox();
            this.btnSearchPartGroup = new System.Windows.Forms.Button();
            this.tabSysWf = new System.Windows.Forms.TabPage();
            this.splitContainerSysWorkflow = new System.Windows.Forms.SplitContainer();
            this.pnlWf = new System.Windows.Forms.Panel();
            this.pnlWfTeam = new System.Windows.Forms.Panel();
            this.lblWorkflow = new System.Windows.Forms.Label();
            this.btnWFClear = new System.Windows.Forms.Button();
            this.txtSysWFTeam = new System.Windows.Forms.TextBox();
            this.btnWFSelect = new System.Windows.Forms.Button();
            this.pnlOptions = new System.Windows.Forms.Panel();
            this.lklShowWorkflow = new System.Windows.Forms.LinkLabel();
            this.label9 = new System.Windows.Forms.Label();
            this.ztZoom = new DevExpress.XtraEditors.ZoomTrackBarControl();
            this.tabVendor = new System.Windows.Forms.TabPage();
            this.xtlVendorList = new DevExpress.XtraTreeList.TreeList();
            this.tlcOrderid = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcStructureId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcVendorCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcVendoerID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcVendorName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcStatus = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.ricText = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.btnDeleVendor = new System.Windows.Forms.Button();
            this.btnListofVendors = new System.Windows.Forms.Button();
            this.tabSysResource = new System.Windows.Forms.TabPage();
            this.label8 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.xtlUsers = new DevExpress.XtraTreeList.TreeList();
            this.tlcChk = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcNewLoginName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcNewUserName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcUserEdStatus = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.riCheck = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.xtlGroup = new DevExpress.XtraTreeList.TreeList();
            this.tlcGroupCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcGroupName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcEdStatus = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.chkTaskFilter = new System.Windows.Forms.CheckBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tboSystems.SuspendLayout();
            this.tabSystem.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pnlPartInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudQuantity)).BeginInit();
            this.tabSysWf.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerSysWorkflow)).BeginInit();
            this.splitContainerSysWorkflow.Panel1.SuspendLayout();
            this.splitContainerSysWorkflow.Panel2.SuspendLayout();
            this.splitContainerSysWorkflow.SuspendLayout();
            this.pnlWf.SuspendLayout();
            this.pnlWfTeam.SuspendLayout();
            this.pnlOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ztZoom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ztZoom.Properties)).BeginInit();
            this.tabVendor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlVendorList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricText)).BeginInit();
            this.tabSysResource.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riCheck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtlGroup)).BeginInit();
            this.SuspendLayout();
            // 
            // tboSystems
            // 
            this.tboSystems.Controls.Add(this.tabSystem);
            this.tboSystems.Controls.Add(this.tabSysWf);
            this.tboSystems.Controls.Add(this.tabVendor);
            this.tboSystems.Controls.Add(this.tabSysResource);
            resources.ApplyResources(this.tboSystems, "tboSystems");
            this.tboSystems.Name = "tboSystems";
            this.tboSystems.SelectedIndex = 0;
            this.tboSystems.SelectedIndexChanged += new System.EventHandler(this.tboSystems_SelectedIndexChanged);
            // 
            // tabSystem
            // 
            this.tabSystem.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.tabSystem, "tabSystem");
            this.tabSystem.Name = "tabSystem";
            this.tabSystem.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pnlPartInfo);
            this.groupBox1.Controls.Add(this.btnCustomDetailSystem);
            this.groupBox1.Controls.Add(this.txtGroupCode);
            this.groupBox1.Controls.Add(this.txtGroupDescription);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.nudQuantity);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.txtSystemIdentifier);
            this.groupBox1.Controls.Add(this.btnSearchUom);
            this.groupBox1.Controls.Add(this.txtUOM);
            this.groupBox1.Controls.Add(this.btnSearchPartGroup);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // pnlPartInfo
            // 
            this.pnlPartInfo.Controls.Add(this.lblParGeno);
            this.pnlPartInfo.Controls.Add(this.txtPartGeno);
            this.pnlPartInfo.Controls.Add(this.txtPartNo);
            this.pnlPartInfo.Controls.Add(this.txtDescription);
            this.pnlPartInfo.Controls.Add(this.label3);
            this.pnlPartInfo.Controls.Add(this.btnSearchPart);
            this.pnlPartInfo.Controls.Add(this.label1);
            resources.ApplyResources(this.pnlPartInfo, "pnlPartInfo");
            this.pnlPartInfo.Name = "pnlPartInfo";
            // 
            // lblParGeno
            // 
            resources.ApplyResources(this.lblParGeno, "lblParGeno");
            this.lblParGeno.Name = "lblParGeno";
            // 
            // txtPartGeno
            // 
            resources.ApplyResources(this.txtPartGeno, "txtPartGeno");
            this.txtPartGeno.Name = "txtPartGeno";
            this.txtPartGeno.ReadOnly = true;
            // 
            // txtPartNo
            // 
            resources.ApplyResources(this.txtPartNo, "txtPartNo");
            this.txtPartNo.Name = "txtPartNo";
            this.txtPartNo.ReadOnly = true;
            // 
            // txtDescription
            // 
            resources.ApplyResources(this.txtDescription, "txtDescription");
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.ReadOnly = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // btnSearchPart
            // 
            resources.ApplyResources(this.btnSearchPart, "btnSearchPart");
            this.btnSearchPart.Name = "btnSearchPart";
            this.btnSearchPart.Click += new System.EventHandler(this.btnSearchPart_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btnCustomDetailSystem
            // 
            resources.ApplyResources(this.btnCustomDetailSystem, "btnCustomDetailSystem");
            this.btnCustomDetailSystem.Name = "btnCustomDetailSystem";
            this.btnCustomDetailSystem.Click += new System.EventHandler(this.btnCustomDetailSystem_Click);
            // 
            // txtGroupCode
            // 
            resources.ApplyResources(this.txtGroupCode, "txtGroupCode");
            this.txtGroupCode.Name = "txtGroupCode";
            this.txtGroupCode.ReadOnly = true;
            // 
            // txtGroupDescription
            // 
            resources.ApplyResources(this.txtGroupDescription, "txtGroupDescription");
            this.txtGroupDescription.Name = "txtGroupDescription";
            this.txtGroupDescription.ReadOnly = true;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // nudQuantity
            // 
            resources.ApplyResources(this.nudQuantity, "nudQuantity");
            this.nudQuantity.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.nudQuantity.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudQuantity.Name = "nudQuantity";
            this.nudQuantity.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // txtSystemIdentifier
            // 
            resources.ApplyResources(this.txtSystemIdentifier, "txtSystemIdentifier");
            this.txtSystemIdentifier.Name = "txtSystemIdentifier";
            this.txtSystemIdentifier.ReadOnly = true;
            // 
            // btnSearchUom
            // 
            resources.ApplyResources(this.btnSearchUom, "btnSearchUom");
            this.btnSearchUom.Name = "btnSearchUom";
            this.btnSearchUom.Click += new System.EventHandler(this.btnSearchUom_Click);
            // 
            // txtUOM
            // 
            resources.ApplyResources(this.txtUOM, "txtUOM");
            this.txtUOM.Name = "txtUOM";
            this.txtUOM.ReadOnly = true;
            // 
            // btnSearchPartGroup
            // 
            resources.ApplyResources(this.btnSearchPartGroup, "btnSearchPartGroup");
            this.btnSearchPartGroup.Name = "btnSearchPartGroup";
            this.btnSearchPartGroup.Click += new System.EventHandler(this.btnSearchPartGroup_Click);
            // 
            // tabSysWf
            // 
            this.tabSysWf.Controls.Add(this.splitContainerSysWorkflow);
            resources.ApplyResources(this.tabSysWf, "tabSysWf");
            this.tabSysWf.Name = "tabSysWf";
            this.tabSysWf.UseVisualStyleBackColor = true;
            // 
            // splitContainerSysWorkflow
            // 
            resources.ApplyResources(this.splitContainerSysWorkflow, "splitContainerSysWorkflow");
            this.splitContainerSysWorkflow.Name = "splitContainerSysWorkflow";
            // 
            // splitContainerSysWorkflow.Panel1
            // 
            this.splitContainerSysWorkflow.Panel1.Controls.Add(this.pnlWf);
            // 
            // splitContainerSysWorkflow.Panel2
            // 
            this.splitContainerSysWorkflow.Panel2.Controls.Add(this.pnlOptions);
            // 
            // pnlWf
            // 
            resources.ApplyResources(this.pnlWf, "pnlWf");
            this.pnlWf.Controls.Add(this.pnlWfTeam);
            this.pnlWf.Name = "pnlWf";
            // 
            // pnlWfTeam
            // 
            this.pnlWfTeam.Controls.Add(this.lblWorkflow);
            this.pnlWfTeam.Controls.Add(this.btnWFClear);
            this.pnlWfTeam.Controls.Add(this.txtSysWFTeam);
            this.pnlWfTeam.Controls.Add(this.btnWFSelect);
            resources.ApplyResources(this.pnlWfTeam, "pnlWfTeam");
            this.pnlWfTeam.Name = "pnlWfTeam";
            // 
            // lblWorkflow
            // 
            resources.ApplyResources(this.lblWorkflow, "lblWorkflow");
            this.lblWorkflow.Name = "lblWorkflow";
            // 
            // btnWFClear
            // 
            resources.ApplyResources(this.btnWFClear, "btnWFClear");
            this.btnWFClear.Name = "btnWFClear";
            this.btnWFClear.UseVisualStyleBackColor = true;
            this.btnWFClear.Click += new System.EventHandler(this.btnWFClear_Click);
            // 
            // txtSysWFTeam
            // 
            resources.ApplyResources(this.txtSysWFTeam, "txtSysWFTeam");
            this.txtSysWFTeam.Name = "txtSysWFTeam";
            // 
            // btnWFSelect
            // 
            resources.ApplyResources(this.btnWFSelect, "btnWFSelect");
            this.btnWFSelect.Name = "btnWFSelect";
            this.btnWFSelect.UseVisualStyleBackColor = true;
            this.btnWFSelect.Click += new System.EventHandler(this.btnWFSelect_Click);
            // 
            // pnlOptions
            // 
            this.pnlOptions.Controls.Add(this.lklShowWorkflow);
            this.pnlOptions.Controls.Add(this.label9);
            this.pnlOptions.Controls.Add(this.ztZoom);
            resources.ApplyResources(this.pnlOptions, "pnlOptions");
            this.pnlOptions.Name = "pnlOptions";
            // 
            // lklShowWorkflow
            // 
            resources.ApplyResources(this.lklShowWorkflow, "lklShowWorkflow");
            this.lklShowWorkflow.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lklShowWorkflow.LinkColor = System.Drawing.Color.Blue;
            this.lklShowWorkflow.Name = "lklShowWorkflow";
            this.lklShowWorkflow.TabStop = true;
            this.lklShowWorkflow.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklShowWorkflow_LinkClicked);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // ztZoom
            // 
            resources.ApplyResources(this.ztZoom, "ztZoom");
            this.ztZoom.Name = "ztZoom";
            this.ztZoom.Properties.Maximum = 200;
            this.ztZoom.Properties.Middle = 5;
            this.ztZoom.Properties.Minimum = 10;
            this.ztZoom.Properties.ScrollThumbStyle = DevExpress.XtraEditors.Repository.ScrollThumbStyle.ArrowDownRight;
            this.ztZoom.Value = 100;
            this.ztZoom.ValueChanged += new System.EventHandler(this.ztZoom_ValueChanged);
            // 
            // tabVendor
            // 
            this.tabVendor.Controls.Add(this.xtlVendorList);
            this.tabVendor.Controls.Add(this.btnDeleVendor);
            this.tabVendor.Controls.Add(this.btnListofVendors);
            resources.ApplyResources(this.tabVendor, "tabVendor");
            this.tabVendor.Name = "tabVendor";
            this.tabVendor.UseVisualStyleBackColor = true;
            // 
            // xtlVendorList
            // 
            this.xtlVendorList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcOrderid,
            this.tlcStructureId,
            this.tlcVendorCode,
            this.tlcVendoerID,
            this.tlcVendorName,
            this.tlcStatus});
            resources.ApplyResources(this.xtlVendorList, "xtlVendorList");
            this.xtlVendorList.Name = "xtlVendorList";
            this.xtlVendorList.OptionsMenu.EnableColumnMenu = false;
            this.xtlVendorList.OptionsMenu.EnableFooterMenu = false;
            this.xtlVendorList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlVendorList.OptionsSelection.MultiSelect = true;
            this.xtlVendorList.OptionsView.ShowFocusedFrame = false;
            this.xtlVendorList.OptionsView.ShowRoot = false;
            this.xtlVendorList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ricText});
            // 
            // tlcOrderid
            // 
            resources.ApplyResources(this.tlcOrderid, "tlcOrderid");
            this.tlcOrderid.FieldName = "ORDER_ID";
            this.tlcOrderid.Name = "tlcOrderid";
            this.tlcOrderid.OptionsColumn.AllowEdit = false;
            this.tlcOrderid.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcOrderid.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcStructureId
            // 
            resources.ApplyResources(this.tlcStructureId, "tlcStructureId");
            this.tlcStructureId.FieldName = "STRUCTURE_ID";
            this.tlcStructureId.Name = "tlcStructureId";
            this.tlcStructureId.OptionsColumn.AllowEdit = false;
            this.tlcStructureId.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcStructureId.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcVendorCode
            // 
            resources.ApplyResources(this.tlcVendorCode, "tlcVendorCode");
            this.tlcVendorCode.FieldName = "VENDOR_CODE";
            this.tlcVendorCode.Name = "tlcVendorCode";
            this.tlcVendorCode.OptionsColumn.AllowEdit = false;
            this.tlcVendorCode.OptionsColumn.AllowMove = false;
            this.tlcVendorCode.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcVendorCode.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcVendoerID
            // 
            resources.ApplyResources(this.tlcVendoerID, "tlcVendoerID");
            this.tlcVendoerID.FieldName = "VENDOR_ID";
            this.tlcVendoerID.Name = "tlcVendoerID";
            this.tlcVendoerID.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcVendoerID.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcVendorName
            // 
            resources.ApplyResources(this.tlcVendorName, "tlcVendorName");
            this.tlcVendorName.FieldName = "VENDOR_NAME";
            this.tlcVendorName.Name = "tlcVendorName";
            this.tlcVendorName.OptionsColumn.AllowEdit = false;
            this.tlcVendorName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcVendorName.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcStatus
            // 
            resources.ApplyResources(this.tlcStatus, "tlcStatus");
            this.tlcStatus.FieldName = "STATUS";
            this.tlcStatus.Name = "tlcStatus";
            this.tlcStatus.OptionsColumn.AllowEdit = false;
            this.tlcStatus.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcStatus.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // ricText
            // 
            resources.ApplyResources(this.ricText, "ricText");
            this.ricText.MaxLength = 4;
            this.ricText.Name = "ricText";
            // 
            // btnDeleVendor
            // 
            resources.ApplyResources(this.btnDeleVendor, "btnDeleVendor");
            this.btnDeleVendor.Name = "btnDeleVendor";
            this.btnDeleVendor.Click += new System.EventHandler(this.btnDeleVendor_Click);
            // 
            // btnListofVendors
            // 
            resources.ApplyResources(this.btnListofVendors, "btnListofVendors");
            this.btnListofVendors.Name = "btnListofVendors";
            this.btnListofVendors.Click += new System.EventHandler(this.btnListofVendors_Click);
            // 
            // tabSysResource
            // 
            this.tabSysResource.Controls.Add(this.label8);
            this.tabSysResource.Controls.Add(this.label22);
            this.tabSysResource.Controls.Add(this.xtlUsers);
            this.tabSysResource.Controls.Add(this.xtlGroup);
            resources.ApplyResources(this.tabSysResource, "tabSysResource");
            this.tabSysResource.Name = "tabSysResource";
            this.tabSysResource.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // xtlUsers
            // 
            this.xtlUsers.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcChk,
            this.tlcNewLoginName,
            this.tlcNewUserName,
            this.tlcUserEdStatus});
            resources.ApplyResources(this.xtlUsers, "xtlUsers");
            this.xtlUsers.Name = "xtlUsers";
            this.xtlUsers.OptionsMenu.EnableColumnMenu = false;
            this.xtlUsers.OptionsMenu.EnableFooterMenu = false;
            this.xtlUsers.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlUsers.OptionsSelection.MultiSelect = true;
            this.xtlUsers.OptionsView.ShowFocusedFrame = false;
            this.xtlUsers.OptionsView.ShowRoot = false;
            this.xtlUsers.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riCheck});
            // 
            // tlcChk
            // 
            resources.ApplyResources(this.tlcChk, "tlcChk");
            this.tlcChk.FieldName = "ICHECK";
            this.tlcChk.Name = "tlcChk";
            this.tlcChk.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // tlcNewLoginName
            // 
            resources.ApplyResources(this.tlcNewLoginName, "tlcNewLoginName");
            this.tlcNewLoginName.FieldName = "LOGIN_NAME";
            this.tlcNewLoginName.Name = "tlcNewLoginName";
            this.tlcNewLoginName.OptionsColumn.AllowEdit = false;
            this.tlcNewLoginName.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // tlcNewUserName
            // 
            resources.ApplyResources(this.tlcNewUserName, "tlcNewUserName");
            this.tlcNewUserName.FieldName = "USER_NAME";
            this.tlcNewUserName.Name = "tlcNewUserName";
            this.tlcNewUserName.OptionsColumn.AllowEdit = false;
            this.tlcNewUserName.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // tlcUserEdStatus
            // 
            resources.ApplyResources(this.tlcUserEdStatus, "tlcUserEdStatus");
            this.tlcUserEdStatus.FieldName = "USER_NAME";
            this.tlcUserEdStatus.Name = "tlcUserEdStatus";
            this.tlcUserEdStatus.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcUserEdStatus.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // riCheck
            // 
            resources.ApplyResources(this.riCheck, "riCheck");
            this.riCheck.Name = "riCheck";
            this.riCheck.ValueChecked = 1;
            this.riCheck.ValueUnchecked = 0;
            this.riCheck.CheckStateChanged += new System.EventHandler(this.riCheck_CheckStateChanged);
            // 
            // xtlGroup
            // 
            this.xtlGroup.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcGroupCode,
            this.tlcGroupName,
            this.tlcEdStatus});
            resources.ApplyResources(this.xtlGroup, "xtlGroup");
            this.xtlGroup.Name = "xtlGroup";
            this.xtlGroup.OptionsBehavior.Editable = false;
            this.xtlGroup.OptionsMenu.EnableColumnMenu = false;
            this.xtlGroup.OptionsMenu.EnableFooterMenu = false;
            this.xtlGroup.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlGroup.OptionsView.ShowFocusedFrame = false;
            this.xtlGroup.OptionsView.ShowRoot = false;
            this.xtlGroup.AfterFocusNode += new DevExpress.XtraTreeList.NodeEventHandler(this.xtlGroup_AfterFocusNode);
            this.xtlGroup.SelectionChanged += new System.EventHandler(this.xtlGroup_SelectionChanged);
            this.xtlGroup.Click += new System.EventHandler(this.xtlGroup_Click);
            this.xtlGroup.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.xtlGroup_KeyPress);
            // 
            // tlcGroupCode
            // 
            resources.ApplyResources(this.tlcGroupCode, "tlcGroupCode");
            this.tlcGroupCode.FieldName = "USER_GROUP_ID";
            this.tlcGroupCode.Name = "tlcGroupCode";
            this.tlcGroupCode.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcGroupCode.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcGroupName
            // 
            resources.ApplyResources(this.tlcGroupName, "tlcGroupName");
            this.tlcGroupName.FieldName = "GROUP_DESC";
            this.tlcGroupName.Name = "tlcGroupName";
            this.tlcGroupName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcGroupName.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcEdStatus
            // 
            resources.ApplyResources(this.tlcEdStatus, "tlcEdStatus");
            this.tlcEdStatus.FieldName = "STATUS";
            this.tlcEdStatus.Name = "tlcEdStatus";
            this.tlcEdStatus.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcEdStatus.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // btnApply
            // 
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.Name = "btnApply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // chkTaskFilter
            // 
            resources.ApplyResources(this.chkTaskFilter, "chkTaskFilter");
            this.chkTaskFilter.Name = "chkTaskFilter";
            this.chkTaskFilter.UseVisualStyleBackColor = true;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // frmPartDetails
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkTaskFilter);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tboSystems);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPartDetails";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmPartDetails_Load);
            this.tboSystems.ResumeLayout(false);
            this.tabSystem.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pnlPartInfo.ResumeLayout(false);
            this.pnlPartInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudQuantity)).EndInit();
            this.tabSysWf.ResumeLayout(false);
            this.splitContainerSysWorkflow.Panel1.ResumeLayout(false);
            this.splitContainerSysWorkflow.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerSysWorkflow)).EndInit();
            this.splitContainerSysWorkflow.ResumeLayout(false);
            this.pnlWf.ResumeLayout(false);
            this.pnlWfTeam.ResumeLayout(false);
            this.pnlWfTeam.PerformLayout();
            this.pnlOptions.ResumeLayout(false);
            this.pnlOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ztZoom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ztZoom)).EndInit();
            this.tabVendor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtlVendorList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricText)).EndInit();
            this.tabSysResource.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtlUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riCheck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtlGroup)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
