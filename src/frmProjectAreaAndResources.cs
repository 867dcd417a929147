/*
 * Dialog for adding or editing one area of a project, choosing which users of each user group
 * belong to it, and attaching a workflow team with an embedded preview. The caller passes the area
 * row in a DataSet along with a mode flag. FillAreaDetails copies that row into the controls,
 * loads the groups, the project resources and the area's current resources, and ticks users who
 * are already mapped. Ticking users and changing their resource type stamp each row's STATUS
 * column. SaveDetails turns those stamps into add and remove rows of one schema dataset, which it
 * sends in a single UpdateProject call and then writes back into the caller's row. Typing on the
 * group tree builds a prefix, and a timer uses it to jump between matching groups.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using WMsg;
namespace WorkOrder
{
    /// <summary>
    /// Form to maintain a project area and its resources.
    /// </summary>
    public class frmProjectAreaAndResources : System.Windows.Forms.Form
    {
        #region Global Declarations

        /// <summary>
        /// Project id. It is sent as ORDER_ID and used in every lookup of groups, resources and
        /// area codes.
        /// </summary>
        private int iProjectID = 0;
        /// <summary>
        /// Set to 1 after a successful save. tbArea_SelectedIndexChanged reads 0 as "not yet saved"
        /// and then keeps OK and Apply disabled on the resource and workflow tabs in add mode.
        /// TypeSearching also writes a node index into it.
        /// </summary>
        private int iCount = 0;
        /// <summary>
        /// Mode flag from the caller. 1 takes the add path: an ADD_AREA row, with the resources tab
        /// hidden until the area exists. 0 takes the edit path: an UPDATE_AREA row plus resource
        /// changes. btnApply_Click sets it to 0 after a successful save.
        /// </summary>
        private int iAction = 0;
        /// <summary>
        /// ORD_AREA_ID of the area. It stays 0 until FillAreaDetails reads it from the caller's row
        /// or a save returns the id of a newly added area. The save paths branch on whether it is
        /// above 0.
        /// </summary>
        private int iAreaCode = 0;
        /// <summary>
        /// Helper passed in by the caller. It supplies the message title, error logging, data
        /// access, SQL text escaping and the workflow zoom level that other forms also read.
        /// </summary>
        private Shared.Tools oTools = null;
        /// <summary>
        /// All resources of the project, one row per login and user group. FillAreaDetails adds
        /// IS_SELECTED and RESOURCE_TYPE to it. The grid handlers write STATUS 'U' or 'D', which
        /// SaveDetails reads.
        /// </summary>
        private DataSet oDsProjRes = new DataSet();

        /// <summary>
        /// The caller's own DataSet. Only row 0 of table 0 is read, and after a successful save the
        /// same row is written back, so the caller sees the saved values.
        /// </summary>
        private DataSet oDsProjectArea = new DataSet();
        /// <summary>
        /// Resources mapped to the area when the details were last loaded. They are used to
        /// pre-tick users, and in SaveDetails to tell users who were already mapped from newly
        /// ticked ones.
        /// </summary>
        private DataSet oDsProjAreaRes = new DataSet();
        private DataSet oDsRes = new DataSet();
        private WBizLogics.CProject oCProject = new WBizLogics.CProject();
        /// <summary>
        /// Characters typed on the group tree since the last search. timer1_Tick hands them to
        /// TypeSearching and then clears them.
        /// </summary>
        private String sKeyValue = string.Empty;

        /// <summary>
        /// Gap between now and the last type-ahead search, recomputed on each timer tick.
        /// </summary>
        System.TimeSpan tDiff;

        String sTimeNow = String.Empty;
        DateTime dTimeNow;
        /// <summary>
        /// Moment of the last type-ahead search. It starts as DateTime.MinValue, so the first tick
        /// after a key press always searches at once.
        /// </summary>
        DateTime dt;
        /// <summary>
        /// Node indexes already focused for the current prefix. Repeated searches with the same
        /// prefix skip these and move on to the next match.
        /// </summary>
        System.Collections.ArrayList sArray = new System.Collections.ArrayList();
        /// <summary>
        /// Prefix of the previous search. A different prefix restarts the cycle of matches.
        /// </summary>
        private String cStore = String.Empty;
        /// <summary>
        /// Prefix being searched, copied from sKeyValue when the timer fires.
        /// </summary>
        private String cChar = String.Empty;
        string sAreaCode = string.Empty;
        string sAreaCodeOld = string.Empty;
        /// <summary>
        /// User groups available to the project, bound to xtlGroup. TypeSearching filters a copy of
        /// its first table.
        /// </summary>
        DataSet oDsGroups;
        /// <summary>
        /// Number of matches focused in the current cycle. Once it reaches the number of matching
        /// groups, the cycle starts over.
        /// </summary>
        int iSearchCnt = 0;
        #endregion
        /// <summary>
        /// View over the copied group table. TypeSearching uses it only to count the rows that
        /// match the prefix.
        /// </summary>
        DataView odtView = new DataView();
        // Workflow Preview form object
        private Workflow.frmWorklfowPreview ofPreview = null;
        private System.ComponentModel.IContainer components = null;
        private TabControl tbArea;
        private TabPage tpAreaDetails;
        private TabPage tpAreaResource;
        private Label label8;
        private Label lblAvailabeuser;
        private DevExpress.XtraTreeList.TreeList xtlUsers;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcChk;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcNewLoginName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcNewUserName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcUserEdStatus;
        private DevExpress.XtraTreeList.TreeList xtlGroup;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcGroupCode;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcGroupName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcEdStatus;
        private Button btnApply;
        private Button btnCancel;
        private Button btnOK;
        private Button btnSearchAreaCode;
        private Label label2;
        private Label label1;
        private TextBox txtAreaDesc;
        private TextBox txtAreaCode;
        private CheckBox chkTaskFilter;
        DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rChkRes;
        private Timer timer1;
        private TabPage tpAreaWf;
        private SplitContainer splitContainerAreaWorkflow;
        private Panel pnlWf;
        private Panel pnlWfTeam;
        private Label lblWorkflow;
        private Button btnWFClear;
        private TextBox txtAreaWFTeam;
        private Button btnWFSelect;
        private Panel pnlOptions;
        private LinkLabel lklShowWorkflow;
        private Label label9;
        private DevExpress.XtraEditors.ZoomTrackBarControl ztZoom;
        /// <summary>
        /// Parent area id. It is sent as PARENT_ORD_AREA_ID only when adding an area with SubArea
        /// set and this value above 0.
        /// </summary>
        private int iParentAreaId = 0;
        public int ParentOrderAreaId
        {
            get { return iParentAreaId; }
            set { iParentAreaId = value; }
        }
        private bool bSubarea = false;
        /// <summary>
        /// Marks a new area as a child of ParentOrderAreaId. Editing an existing area ignores it.
        /// </summary>
        public bool SubArea
        {
            get { return bSubarea; }
            set { bSubarea = value; }
        }
        Label label3;
        NumericUpDown nudWeightage;
        CheckBox chkExtendToChild;
        Panel panel1;
        SplitContainer splitContainer1;
        Panel panel3;
        Panel panel2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcIsUserTypeModified;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlUserType;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox rIImgCmb;
        #region Windows Form Designer generated code

        /// <summary>
        /// Default constructor 
        /// </summary>
        public frmProjectAreaAndResources()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="riProjectID"></param>
        /// <param name="iAct"></param>
        /// <param name="roDsProjectArea"></param>
        /// <param name="roTools"></param>
        public frmProjectAreaAndResources(int riProjectID, int iAct, ref DataSet roDsProjectArea, ref Shared.Tools roTools)
        {
            // The form keeps references to the caller's DataSet and tools, not copies. That is why
            // the row updates made by SaveDetails after a save appear in the caller's DataSet.
            InitializeComponent();


            this.iProjectID = riProjectID;
            this.oDsProjectArea = roDsProjectArea;
            this.oTools = roTools;

            this.iAction = iAct;
        }   // END public frmProjectAreaAndResources

        #endregion

        /// <summary>
        /// Event handling for the load event of the form frmProjectAreaAndResources.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmProjectAreaAndResources_Load(System.Object sender, System.EventArgs e)
        {
            // Order matters here: the tab is removed before the fill, and the fill runs before
            // focus and localisation. Any exception stops the remaining steps, but the form still
            // opens.
            try
            {
                // In edit mode all three buttons are enabled from the start. Add mode leaves them
                // to tbArea_SelectedIndexChanged.
                if (iAction == 0)
                {
                    btnApply.Enabled = true;
                    btnOK.Enabled = true;
                    btnCancel.Enabled = true;
                }

                // A new area has no ORD_AREA_ID yet to attach resources to, so the resources tab
                // is hidden. btnApply_Click adds it back once a save returns an id. iAreaCode is
                // still 0 at this point, because FillAreaDetails only sets it on the next step.
                if (iAction == 1 && iAreaCode <= 0)
                {
                    tbArea.TabPages.Remove(tpAreaResource);                   
                }
                // Fills the text boxes and sets iAreaCode. Both save paths depend on these values,
                // so this must run before the user can press OK or Apply.
                FillAreaDetails();

                chkExtendToChild.Visible = true;

                txtAreaCode.Focus();
                Localise();

                //Localisation
                Shared.CWEIManager oWEIM = null;
                object robjValues = null;
                string sErrMsg = string.Empty;
                // Localisation through the manager is keyed by the module name and this form's
                // name, with the form passed by reference. Its return code leads to no action
                // either way.
                oWEIM = new Shared.CWEIManager(ref oTools);
                robjValues = this;
                if (oWEIM.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref robjValues, ref sErrMsg) == 1)
                {
                    // All OK
                }
            }
            catch (Exception ex)
            {
                // Load failures are shown and then logged. Any failure while logging is swallowed,
                // so it cannot raise a second error box.
                System.Windows.Forms.MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "WorkOrder");
                }
                catch
                { 
                
                }
            }
        }   // END private void frmProjectAreaAndResources_Load

        /// <summary>
        /// Function to localise the contents of the form.
        /// </summary>
        private void Localise()
        {
            String sErrMsg = String.Empty;
            Shared.CGuiApi oGuiAPI = new Shared.CGuiApi();
            Form oCurForm = null;
            string sNotRequired = string.Empty;
            try
            {
                oCurForm = this;
                // Customisation is keyed by the assembly name and receives the form by reference.
                // Every exception is ignored, so a customisation problem never stops the form from
                // opening.
                if (oGuiAPI.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, ref oCurForm, ref sNotRequired) == 1)
                {
                    // OK
                }
            }
            catch
            {

            }
        }	// END private void Localise


        /// <summary>
        /// Function to get the users already
        /// mapped and the same should be maintained as
        /// checked in the list of all the users.
        /// </summary>
        private void FillAreaDetails()
        {
            WBizLogics.CEnum.ReturnCodes iRetVal = WBizLogics.CEnum.ReturnCodes.INITIAL_ERROR;

            oDsGroups = new DataSet();
            decimal iWeight = 0;
            String sErrMsg = String.Empty;
            try
            {
                // Only the first row of the caller's first table is used. An empty or missing
                // DataSet leaves the detail controls blank and iAreaCode at its current value,
                // which is 0 for a new area.
                if (oDsProjectArea != null && oDsProjectArea.Tables.Count > 0 && oDsProjectArea.Tables[0].Rows.Count > 0)
                {
                    txtAreaCode.Text = oDsProjectArea.Tables[0].Rows[0]["AREA_CODE"].ToString();
                    txtAreaDesc.Text = oDsProjectArea.Tables[0].Rows[0]["AREA_DESCRIPTION"].ToString();
                    // TryParse yields 0 when WEIGHTAGE is null or not a number, so the spinner
                    // then shows 0.
                    decimal.TryParse(oDsProjectArea.Tables[0].Rows[0]["WEIGHTAGE"].ToString(),out iWeight);
                    nudWeightage.Value =iWeight;
                    //WORKFLOW SECTION START
                    //----------------------
                    if (oTools.ConvertToInt(oDsProjectArea.Tables[0].Rows[0]["WF_TEAM_ID"].ToString()) > 0)
                    {
                        // A team id above 0 means a workflow team is attached. Its name is shown,
                        // and its id is kept in the Tag, which SaveDetails, SelectWorkFlowTeam and
                        // LoadAreaWfPreview read back.
                        txtAreaWFTeam.Text = oDsProjectArea.Tables[0].Rows[0]["WF_TEAM_NAME"].ToString();
                        txtAreaWFTeam.Tag = oTools.ConvertToInt(oDsProjectArea.Tables[0].Rows[0]["WF_TEAM_ID"].ToString());
                        btnWFClear.Enabled = true;
                    }
                    else
                    {
                        // With no team the Tag becomes an empty string. SaveDetails later parses
                        // that as team id 0.
                        txtAreaWFTeam.Text = string.Empty;
                        txtAreaWFTeam.Tag = string.Empty;
                        btnWFClear.Enabled = false;
                    }
                    //-----------------------

                    if (oDsProjectArea.Tables[0].Columns.Contains("FILTER_TASK_RES_AREA") &&
                        oDsProjectArea.Tables[0].Rows[0]["FILTER_TASK_RES_AREA"].ToString().Trim().Length > 0)
                    {
                        // The value 1 ticks the box and any other number clears it. Text that is
                        // not a number throws, and the catch below handles it.
                        chkTaskFilter.Checked = (Convert.ToInt32(oDsProjectArea.Tables[0].Rows[0]["FILTER_TASK_RES_AREA"].ToString()) == 1 ? true : false);
                    }
                    else
                    {
                        // When the column is missing or blank, the box is disabled instead of set.
                        // tbArea_SelectedIndexChanged can enable it again on the resource or
                        // workflow tab.
                        chkTaskFilter.Enabled = false;
                    }
                    // ORD_AREA_ID must be numeric here. It decides between add and update in
                    // SaveDetails and selects which area's resources are loaded below.
                    iAreaCode = Convert.ToInt32(oDsProjectArea.Tables[0].Rows[0]["ORD_AREA_ID"].ToString());
                }
                //Fill all User Groups

                iRetVal = oCProject.GetAvailable_UserGroups(iProjectID, ref oDsGroups, ref sErrMsg);
                // A failed or empty group lookup is silent and leaves xtlGroup unbound. The user
                // list is still loaded below.
                if (iRetVal == WBizLogics.CEnum.ReturnCodes.SUCCESS)
                {
                    if (oDsGroups != null && oDsGroups.Tables.Count > 0 && oDsGroups.Tables[0].Rows.Count > 0)
                    {
                        xtlGroup.DataSource = oDsGroups.Tables[0].DefaultView;
                        // Nodes are keyed by group id. The focused-node handler reads
                        // USER_GROUP_ID from the selected node to filter users.
                        xtlGroup.KeyFieldName = "USER_GROUP_Id";
                    }
                }

                //Fill Project Resources

                iRetVal = oCProject.GetProjectResources(iProjectID, ref oDsProjRes, ref sErrMsg);
                // Either resource lookup failing shows the returned message and stops the fill,
                // leaving the user tree as it was.
                if (iRetVal != WBizLogics.CEnum.ReturnCodes.SUCCESS)
                {
                    System.Windows.Forms.MessageBox.Show(sErrMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // The current mapping is reloaded on every fill, including after Apply, so
                // pre-ticking and the later save compare against the latest stored state.
                iRetVal = oCProject.GetAreaResources(iProjectID, iAreaCode, ref oDsProjAreaRes, ref sErrMsg);
                if (iRetVal != WBizLogics.CEnum.ReturnCodes.SUCCESS)
                {
                    System.Windows.Forms.MessageBox.Show(sErrMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (oDsProjRes != null && oDsProjRes.Tables.Count > 0 && oDsProjRes.Tables[0].Rows.Count > 0)
                {
                    // Both columns are added together, so checking for IS_SELECTED alone is
                    // enough. This guard stops a second fill after Apply from adding them again.
                    // STATUS is not added here and must already be present in the resource data.
                    if (!oDsProjRes.Tables[0].Columns.Contains("IS_SELECTED"))
                    {
                        oDsProjRes.Tables[0].Columns.Add("IS_SELECTED", typeof(Int32));
                        oDsProjRes.Tables[0].Columns.Add("RESOURCE_TYPE", typeof(Int32));
                        oDsProjRes.AcceptChanges();
                    }
                    if (oDsProjAreaRes != null && oDsProjAreaRes.Tables.Count > 0)
                    {
                        foreach (DataRow oDrRes in oDsProjRes.Tables[0].Rows)
                        {
                            // A user counts as mapped only when both the login and the group
                            // match, because the same login can appear under several groups.
                            // Example: login 'user1' in group 3 is ticked only if the area has a
                            // row for 'user1' in group 3; the same login under group 5 stays
                            // unticked.
                            DataRow[] aDrTemp = oDsProjAreaRes.Tables[0].Select("LOGIN_NAME='" + oDrRes["LOGIN_NAME"] + "' AND USER_GROUP_ID =" + Convert.ToInt32(oDrRes["USER_GROUP_ID"].ToString()));
                            if (aDrTemp.Length != 0)
                            {
                                // The stored type is copied so the type combo shows it. Unmapped
                                // rows get IS_SELECTED 0 and type 0, so a later checkbox toggle
                                // reads a number.
                                oDrRes["IS_SELECTED"] = 1;
                                oDrRes["RESOURCE_TYPE"] = aDrTemp[0]["RESOURCE_TYPE"];
                            }
                            else
                            {
                                oDrRes["IS_SELECTED"] = 0;
                                oDrRes["RESOURCE_TYPE"] = 0;
                            }
                        }
                        // Records the pre-ticking as unchanged row state. SaveDetails works only
                        // from STATUS, which this fill does not set.
                        oDsProjRes.AcceptChanges();
                    }
                    // The tree is bound to the DefaultView, so the group RowFilter set by
                    // xtlGroup_FocusedNodeChanged controls which users appear.
                    xtlUsers.DataSource = oDsProjRes.Tables[0].DefaultView;
                    this.xtlUsers.RootValue = null;
                    Object oSender = null;
                    DevExpress.XtraTreeList.FocusedNodeChangedEventArgs oE = null;
                     // The handler is called directly, with null arguments it never reads. This
                     // filters the user list to the focused group right after binding.
                     xtlGroup_FocusedNodeChanged(oSender, oE);
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "WorkOrder");
                }
                catch
                {

                }
            }
        }   //END FillAreaDetails


        /// <summary>
        /// Lets the user pick an area code from the project-area search and rejects a code the
        /// project already uses. The first returned AREA_CODE is counted in ORDER_AREACODES for
        /// this order. In edit mode the area's own AREACODE_ID is excluded, so its current code is
        /// not counted as a duplicate. A count above 0 shows M_5385 and leaves the text boxes
        /// unchanged; otherwise the chosen code and description are copied in.
        /// </summary>
        private void btnSearchAreaCode_Click(object sender, System.EventArgs e)
        {
            string sErrMsg = string.Empty;
            int iRetVal = -1;
            string sMessageId = string.Empty;
            string[] saValues = new string[1];
            DataSet oDs = new DataSet();
            DataSet oDsSearch = new DataSet();

            try
            {
                Search.CommomSearch oCSearch = new Search.CommomSearch(ref oTools);
                iRetVal = oCSearch.Get_ProjectArea(ref oDsSearch, ref sErrMsg);
                if (oDsSearch != null && oDsSearch.Tables.Count > 0 && oDsSearch.Tables[0].Rows.Count > 0)
                    sMessageId = oDsSearch.Tables[0].Rows[0]["AREA_CODE"].ToString();

                // The code is passed through CompileSQL before it goes inside the N'...' literal.
                // With no search result the code is empty, and the count still runs.
                saValues[0] = " *,SELECT COUNT(1) CNT FROM ORDER_AREACODES WHERE ORDER_ID=" + iProjectID + " AND AREA_CODE="
                    + " N'" + oTools.CompileSQL(sMessageId) + "'";
                if (iAction == 0)
                {
                    if (oDsProjectArea != null && oDsProjectArea.Tables.Count > 0 && oDsProjectArea.Tables[0].Rows.Count > 0)
                    {
                        if (oDsProjectArea.Tables[0].Columns.Contains("AREACODE_ID"))
                        {
                            // The area's own row is excluded only when the caller's table has an
                            // AREACODE_ID column.
                            saValues[0] += " AND AREACODE_ID <>" + Convert.ToInt32(oDsProjectArea.Tables[0].Rows[0]["AREACODE_ID"].ToString());
                        }
                    }
                }
                iRetVal = oTools.GetData(oTools.Native, saValues, ref oDs, ref sErrMsg);
                // The duplicate check applies only when GetData returns 1. The search result is
                // copied in below only if the check did not return early.
                if (iRetVal == 1)
                {
                    int ichkDuplicates = 0;
                    if (oDs != null && oDs.Tables.Count > 0 && oDs.Tables[0].Rows.Count > 0)
                    {
                        int.TryParse(oDs.Tables[0].Rows[0]["CNT"].ToString(),out ichkDuplicates);
                        if (ichkDuplicates > 0)
                        {
                            System.Windows.Forms.MessageBox.Show(MsgManager.GetMessage("M_5385"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                    }
                }
                if (oDsSearch != null && oDsSearch.Tables.Count > 0 && oDsSearch.Tables[0].Rows.Count > 0)
                {
                    txtAreaCode.Text = oDsSearch.Tables[0].Rows[0]["AREA_CODE"].ToString();
                    txtAreaDesc.Text = oDsSearch.Tables[0].Rows[0]["AREA_DESCRIPTION"].ToString();
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "WorkOrder");
                }
                catch
                {

                }
            }
            finally
            {
                sErrMsg = null;
                sMessageId = null;
                
            }

        }

        /// <summary>
        /// Saves the details and closes the form on success.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            int iRetVal = -1;
            try
            {
                // The form closes only when SaveDetails returns 1. On -1 it stays open with the
                // user's input, so the input can be corrected.
                iRetVal = SaveDetails();
                if (iRetVal == 1)
                    this.Close();
                
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "WorkOrder");
                }
                catch { }
            }

        }

        /// <summary>
        /// Saves the area details and the area resources.
        /// </summary>
        /// <returns></returns>
        private int SaveDetails()
        {
             // Builds one schema dataset of input tables and sends it through a single
             // UpdateProject call. Returns 1 after a successful update. Returns -1 when validation
             // fails, when the stored resources cannot be read, when the update fails, or on any
             // other exception. Add mode writes an ADD_AREA row. Edit mode writes an UPDATE_AREA
             // row, then REMOVE_AREA_RESOURCES and ADD_AREA_RESOURCES rows derived from each
             // user's STATUS.
             String sErrMsg = String.Empty;
            DataSet oDsResources = new DataSet();

            int iRetVal = -1;
            int[] saPreLogin = null;
            int iTaskArea = 0;
            int iWorkFlowId = 0;
            string sResource = string.Empty;
            string[] saValues = new string[1];
            string[] saFields = new string[1];
            
            DataSet oDsResourceSave = new DataSet();
            DataRow oDrOrder_Area = null;

            DataSet oDsResourcesDB = new DataSet();
            DataRow[] oDrResourceFiltered = null;

            Nucleus_GateWay.cProject oProject = new Nucleus_GateWay.cProject(ref oTools);
            Shared.NucleusEnumerators.ReturnCode_Nucleus iReturnVal = Shared.NucleusEnumerators.ReturnCode_Nucleus.INITIAL_ERROR;

            decimal iWeightage;
            try
            {
                // Code and description are both required. Input of only whitespace counts as
                // empty, and nothing is sent.
                if (txtAreaCode.Text.Trim().Length < 1)
                {
                    System.Windows.Forms.MessageBox.Show(MsgManager.GetMessage("M_2426"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return -1;
                }
                else if (txtAreaDesc.Text.Trim().Length < 1)
                {
                    System.Windows.Forms.MessageBox.Show(MsgManager.GetMessage("M_2427"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return -1;
                }
                #region Project Area
                iWeightage = 0;
                int iWFTeam = 0;
                // The Tag holds an int after loading, a string after picking a team, and an empty
                // string after clearing. Parsing its text turns all three into an id, with 0
                // meaning no team.
                if (txtAreaWFTeam.Tag != null)
                    int.TryParse(txtAreaWFTeam.Tag.ToString(), out iWFTeam);

                // Edits go into a copy first, so the caller's DataSet changes only after
                // UpdateProject succeeds. Row 0 must exist; if it does not, the exception ends in
                // the catch with -1.
                oDsResourceSave = this.oDsProjectArea.Copy();

                oDsResourceSave.Tables[0].Rows[0]["AREA_CODE"] = txtAreaCode.Text.Trim();
                oDsResourceSave.Tables[0].Rows[0]["AREA_DESCRIPTION"] = txtAreaDesc.Text.Trim();
                oDsResourceSave.Tables[0].Rows[0]["WF_TEAM_NAME"] = txtAreaWFTeam.Text.Trim();
                oDsResourceSave.Tables[0].Rows[0]["WF_TEAM_ID"] = iWFTeam;
                // An empty spinner text is reset to 0 before Value is read.
                if (nudWeightage.Text == "") nudWeightage.Text = "0";
                Decimal.TryParse(nudWeightage.Value.ToString(), out iWeightage);
                oDsResourceSave.Tables[0].Rows[0]["WEIGHTAGE"] = iWeightage;
                oDsResourceSave.AcceptChanges();

                iWorkFlowId = 0;
            

                int iTaskFilter = 0;
                if (chkTaskFilter.Checked)
                {
                    iTaskFilter = 1;
                }
                else
                {
                    iTaskFilter = 0;
                }


                // BOAction
                saPreLogin = new int[1];
                saPreLogin[0] = 14;

                // The returned dataset must contain the tables INPUT_MAIN, ADD_AREA, UPDATE_AREA,
                // ADD_AREA_RESOURCES and REMOVE_AREA_RESOURCES used below.
                iReturnVal = oProject.GetSchemaUpdateProject(ref oDsResourcesDB, saPreLogin, ref sErrMsg);
                //If operation has failed, return the error message.
                if (iReturnVal == Shared.NucleusEnumerators.ReturnCode_Nucleus.INITIAL_ERROR)
                {

                    // Only INITIAL_ERROR counts as a failure. Any other return code goes on to
                    // build the input rows.
                    throw new Exception(sErrMsg);
                }

                // INPUT_MAIN gets one row carrying this project's ORDER_ID. Every row added below
                // also uses PROCESS_ID 1.
                oDrOrder_Area = oDsResourcesDB.Tables["INPUT_MAIN"].NewRow();
                oDrOrder_Area["PROCESS_ID"] = 1;
                oDrOrder_Area["ORDER_ID"] = this.iProjectID;

                oDsResourcesDB.Tables["INPUT_MAIN"].Rows.Add(oDrOrder_Area);
                oDsResourcesDB.AcceptChanges();
                // An ADD_AREA row is written only when no id exists yet and the form is in add
                // mode. An UPDATE_AREA row is written only when an id exists and the form is in
                // edit mode. Any other combination writes no area row.
                if (iAreaCode <= 0 && iAction == 1)
                {
                    oDrOrder_Area = oDsResourcesDB.Tables["ADD_AREA"].NewRow();
                    oDrOrder_Area["PROCESS_ID"] = 1;
                    oDrOrder_Area["AREA_CODE"] = oDsResourceSave.Tables[0].Rows[0]["AREA_CODE"].ToString();
                    oDrOrder_Area["AREA_DESCRIPTION"] = oDsResourceSave.Tables[0].Rows[0]["AREA_DESCRIPTION"].ToString();
                    oDrOrder_Area["FILTER_TASK_RES_AREA"] = iTaskFilter;
                    oDrOrder_Area["WF_TEAM_ID"] = oDsResourceSave.Tables[0].Rows[0]["WF_TEAM_ID"];
                    oDrOrder_Area["WEIGHTAGE"] = oDsResourceSave.Tables[0].Rows[0]["WEIGHTAGE"];
                    // The parent link is written only for a sub-area with a parent id above 0.
                    // Otherwise the column keeps its default.
                    if(bSubarea && iParentAreaId >0)
                        oDrOrder_Area["PARENT_ORD_AREA_ID"] = iParentAreaId;
                    oDsResourcesDB.Tables["ADD_AREA"].Rows.Add(oDrOrder_Area);
                    oDsResourcesDB.AcceptChanges();
                }
                else if (iAreaCode > 0 && iAction == 0)
                {
                    oDrOrder_Area = oDsResourcesDB.Tables["UPDATE_AREA"].NewRow();
                    oDrOrder_Area["PROCESS_ID"] = 1;
                    oDrOrder_Area["ORD_AREA_ID"] = iAreaCode;
                    oDrOrder_Area["AREA_CODE"] = oDsResourceSave.Tables[0].Rows[0]["AREA_CODE"].ToString();
                    oDrOrder_Area["AREA_DESCRIPTION"] = oDsResourceSave.Tables[0].Rows[0]["AREA_DESCRIPTION"].ToString();
                    oDrOrder_Area["FILTER_TASK_RES_AREA"] = iTaskFilter;
                    oDrOrder_Area["WF_TEAM_ID"] = oDsResourceSave.Tables[0].Rows[0]["WF_TEAM_ID"];
                    oDrOrder_Area["WEIGHTAGE"] = oDsResourceSave.Tables[0].Rows[0]["WEIGHTAGE"];
                    // EXTEND_TO_CHILD is sent only on update: 1 for a checked box, 0 otherwise.
                    if (chkExtendToChild.CheckState == CheckState.Checked)
                        oDrOrder_Area["EXTEND_TO_CHILD"] = 1;
                    else
                        oDrOrder_Area["EXTEND_TO_CHILD"] = 0;

                    oDsResourcesDB.Tables["UPDATE_AREA"].Rows.Add(oDrOrder_Area);
                    oDsResourcesDB.AcceptChanges();
                }
                #endregion
                #region Area Resources

                // Area Resource Section
                if (iAreaCode > 0 && iAction == 0)
                {

                    // Resource changes are built only when editing an existing area. The rows
                    // stored for the area are read fresh here. They supply the type used for
                    // removals and decide whether a ticked user still needs an add.
                    saValues[0] = "*, SELECT  USER_GROUP_ID,LOGIN_NAME,RESOURCE_TYPE FROM ORDER_AREA_RESOURCES WHERE ORDER_ID = " + this.iProjectID
                        + " AND ORD_AREA_ID = " + iAreaCode;

                    oTools.GetData(oTools.Native, saValues, ref oDsResources, ref sErrMsg);
                    // If the read returns no table, the method returns -1 before UpdateProject, so
                    // neither the area nor its resources are saved.
                    if (oDsResources == null || oDsResources.Tables.Count < 1)
                    {
                        return iRetVal;
                    }
                    // Commits a checkbox or combo edit still open in the grid, so the last change
                    // reaches the data before STATUS is selected.
                    xtlUsers.PostEditor();
                    DataSet oDsIsynchVstore = new DataSet();
                    DataRow[] oDrCheckedDb = null;
    
                    // Every row the user unticked (STATUS 'D') becomes a removal, whether or not
                    // it was mapped before.
                    oDrCheckedDb = oDsProjRes.Tables[0].Select("STATUS='D'");
                    if (oDrCheckedDb.Length != 0)
                    {
                        for (int iIndexRes = 0; iIndexRes < oDrCheckedDb.Length; iIndexRes++)
                        {
                            oDrOrder_Area = oDsResourcesDB.Tables["REMOVE_AREA_RESOURCES"].NewRow();
                            oDrOrder_Area["PROCESS_ID"] = 1;
                            oDrOrder_Area["ORD_AREA_ID"] = iAreaCode;
                            oDrOrder_Area["USER_GROUP_ID"] = Convert.ToInt32(oDrCheckedDb[iIndexRes]["USER_GROUP_ID"].ToString());
                            oDrOrder_Area["LOGIN_NAME"] = oDrCheckedDb[iIndexRes]["LOGIN_NAME"].ToString();

                            oDrResourceFiltered=null;

                            // The stored type is preferred, so a row is removed under the type it
                            // was saved with even if the combo was changed. The grid value is the
                            // fallback when the row is not stored.
                            oDrResourceFiltered = oDsResources.Tables[0].Select("USER_GROUP_ID=" + Convert.ToInt32(oDrCheckedDb[iIndexRes]["USER_GROUP_ID"].ToString()) +
                                " AND LOGIN_NAME= '" + oTools.CompileSQL(oDrCheckedDb[iIndexRes]["LOGIN_NAME"].ToString()) + "'");
                            if (oDrResourceFiltered != null && oDrResourceFiltered.Length != 0)
                                oDrOrder_Area["RESOURCE_TYPE"] = oDrResourceFiltered[0]["RESOURCE_TYPE"].ToString();
                            else
                                oDrOrder_Area["RESOURCE_TYPE"] = Convert.ToInt32(oDrCheckedDb[iIndexRes]["RESOURCE_TYPE"].ToString());

                            oDsResourcesDB.Tables["REMOVE_AREA_RESOURCES"].Rows.Add(oDrOrder_Area);
                            oDsResourcesDB.AcceptChanges();
                        }
                    }

                    // STATUS 'U' marks users who were ticked or had their type changed. A user
                    // absent both from the mapping at last fill and from the rows just read gives
                    // one add. A changed type on a user found in either gives a remove of the
                    // stored row and an add with the new type. A user already mapped with no type
                    // change gives nothing.
                    oDrCheckedDb = oDsProjRes.Tables[0].Select("STATUS='U'");
                    if (oDrCheckedDb.Length != 0)
                    {
                        for (int iIndexRes = 0; iIndexRes < oDrCheckedDb.Length; iIndexRes++)
                        {
                            // oDsProjAreaRes is the mapping at the last fill, so this asks whether
                            // the user was mapped when the tab was loaded.
                            DataRow[] oDrRemove = oDsProjAreaRes.Tables[0].Select("LOGIN_NAME='" + oDrCheckedDb[iIndexRes]["LOGIN_NAME"].ToString() 
                                + "' AND USER_GROUP_ID =" + Convert.ToInt32(oDrCheckedDb[iIndexRes]["USER_GROUP_ID"].ToString()));
                            if (oDrRemove.Length == 0)
                            {
                                oDrResourceFiltered = null;
                                // Also checks the freshly read rows, so a user stored since the
                                // last fill is not added a second time.
                                oDrResourceFiltered = oDsResources.Tables[0].Select("USER_GROUP_ID = " + Convert.ToInt32(oDrCheckedDb[iIndexRes]["USER_GROUP_ID"].ToString()) +
                                 "AND LOGIN_NAME = '" + oTools.CompileSQL(oDrCheckedDb[iIndexRes]["LOGIN_NAME"].ToString()) + "'");
                                if (oDrResourceFiltered== null || oDrResourceFiltered.Length < 1)
                                {
                                    oDrOrder_Area = oDsResourcesDB.Tables["ADD_AREA_RESOURCES"].NewRow();
                                    oDrOrder_Area["PROCESS_ID"] = 1;
                                    oDrOrder_Area["ORD_AREA_ID"] = iAreaCode;
                                    oDrOrder_Area["USER_GROUP_ID"] = Convert.ToInt32(oDrCheckedDb[iIndexRes]["USER_GROUP_ID"].ToString());
                                    oDrOrder_Area["LOGIN_NAME"] = oDrCheckedDb[iIndexRes]["LOGIN_NAME"].ToString();
                                    oDrOrder_Area["RESOURCE_TYPE"] = Convert.ToInt32(oDrCheckedDb[iIndexRes]["RESOURCE_TYPE"].ToString());
                                    oDsResourcesDB.Tables["ADD_AREA_RESOURCES"].Rows.Add(oDrOrder_Area);
                                    oDsResourcesDB.AcceptChanges();
                                }
                                else if (oDrCheckedDb[iIndexRes]["IS_USER_TYPE_MODIFIED"].ToString().Equals("Y"))
                                {
                                    // The type change is sent as a removal of the stored row
                                    // followed by an add carrying the new RESOURCE_TYPE.
                                    oDrOrder_Area = oDsResourcesDB.Tables["REMOVE_AREA_RESOURCES"].NewRow();
                                    oDrOrder_Area["PROCESS_ID"] = 1;
                                    oDrOrder_Area["ORD_AREA_ID"] = iAreaCode;
                                    oDrOrder_Area["USER_GROUP_ID"] = Convert.ToInt32(oDrCheckedDb[iIndexRes]["USER_GROUP_ID"].ToString());
                                    oDrOrder_Area["LOGIN_NAME"] = oDrCheckedDb[iIndexRes]["LOGIN_NAME"].ToString();

                                    oDrResourceFiltered = null;

                                    oDrResourceFiltered = oDsResources.Tables[0].Select("USER_GROUP_ID=" + Convert.ToInt32(oDrCheckedDb[iIndexRes]["USER_GROUP_ID"].ToString()) +
                                        " AND LOGIN_NAME= '" + oTools.CompileSQL(oDrCheckedDb[iIndexRes]["LOGIN_NAME"].ToString()) + "'");
                                    if (oDrResourceFiltered != null && oDrResourceFiltered.Length != 0)
                                        oDrOrder_Area["RESOURCE_TYPE"] = oDrResourceFiltered[0]["RESOURCE_TYPE"].ToString();
                                    else
                                        oDrOrder_Area["RESOURCE_TYPE"] = Convert.ToInt32(oDrCheckedDb[iIndexRes]["RESOURCE_TYPE"].ToString());

                                    oDsResourcesDB.Tables["REMOVE_AREA_RESOURCES"].Rows.Add(oDrOrder_Area);
                                    oDsResourcesDB.AcceptChanges();

                                    oDrOrder_Area = oDsResourcesDB.Tables["ADD_AREA_RESOURCES"].NewRow();
                                    oDrOrder_Area["PROCESS_ID"] = 1;
                                    oDrOrder_Area["ORD_AREA_ID"] = iAreaCode;
                                    oDrOrder_Area["USER_GROUP_ID"] = Convert.ToInt32(oDrCheckedDb[iIndexRes]["USER_GROUP_ID"].ToString());
                                    oDrOrder_Area["LOGIN_NAME"] = oDrCheckedDb[iIndexRes]["LOGIN_NAME"].ToString();
                                    oDrOrder_Area["RESOURCE_TYPE"] = Convert.ToInt32(oDrCheckedDb[iIndexRes]["RESOURCE_TYPE"].ToString());
                                    oDsResourcesDB.Tables["ADD_AREA_RESOURCES"].Rows.Add(oDrOrder_Area);
                                    oDsResourcesDB.AcceptChanges();
                                }
                            }else if (oDrCheckedDb[iIndexRes]["IS_USER_TYPE_MODIFIED"].ToString().Equals("Y"))
                            {
                                // Same replacement for a user who was already mapped at load.
                                // Example: user1 in group 3, stored as type 1 and changed to type
                                // 2, gives REMOVE (3, user1, type 1) and then ADD (3, user1, type
                                // 2).
                                oDrOrder_Area = oDsResourcesDB.Tables["REMOVE_AREA_RESOURCES"].NewRow();
                                oDrOrder_Area["PROCESS_ID"] = 1;
                                oDrOrder_Area["ORD_AREA_ID"] = iAreaCode;
                                oDrOrder_Area["USER_GROUP_ID"] = Convert.ToInt32(oDrCheckedDb[iIndexRes]["USER_GROUP_ID"].ToString());
                                oDrOrder_Area["LOGIN_NAME"] = oDrCheckedDb[iIndexRes]["LOGIN_NAME"].ToString();

                                oDrResourceFiltered = null;

                                oDrResourceFiltered = oDsResources.Tables[0].Select("USER_GROUP_ID=" + Convert.ToInt32(oDrCheckedDb[iIndexRes]["USER_GROUP_ID"].ToString()) +
                                    " AND LOGIN_NAME= '" + oTools.CompileSQL(oDrCheckedDb[iIndexRes]["LOGIN_NAME"].ToString()) + "'");
                                if (oDrResourceFiltered != null && oDrResourceFiltered.Length != 0)
                                    oDrOrder_Area["RESOURCE_TYPE"] = oDrResourceFiltered[0]["RESOURCE_TYPE"].ToString();
                                else
                                    oDrOrder_Area["RESOURCE_TYPE"] = Convert.ToInt32(oDrCheckedDb[iIndexRes]["RESOURCE_TYPE"].ToString());

                                oDsResourcesDB.Tables["REMOVE_AREA_RESOURCES"].Rows.Add(oDrOrder_Area);
                                oDsResourcesDB.AcceptChanges();

                                oDrOrder_Area = oDsResourcesDB.Tables["ADD_AREA_RESOURCES"].NewRow();
                                oDrOrder_Area["PROCESS_ID"] = 1;
                                oDrOrder_Area["ORD_AREA_ID"] = iAreaCode;
                                oDrOrder_Area["USER_GROUP_ID"] = Convert.ToInt32(oDrCheckedDb[iIndexRes]["USER_GROUP_ID"].ToString());
                                oDrOrder_Area["LOGIN_NAME"] = oDrCheckedDb[iIndexRes]["LOGIN_NAME"].ToString();
                                oDrOrder_Area["RESOURCE_TYPE"] = Convert.ToInt32(oDrCheckedDb[iIndexRes]["RESOURCE_TYPE"].ToString());
                                oDsResourcesDB.Tables["ADD_AREA_RESOURCES"].Rows.Add(oDrOrder_Area);
                                oDsResourcesDB.AcceptChanges();
                            }
                        }
                    }
                }
                #endregion
                // The whole batch goes in one call. If it fails, nothing below runs and the catch
                // returns -1.
                iReturnVal = oProject.UpdateProject(ref oDsResourcesDB, ref sErrMsg);
                if (iReturnVal == Shared.NucleusEnumerators.ReturnCode_Nucleus.INITIAL_ERROR)
                {
                    iRetVal = -1;
                    throw new Exception(sErrMsg);
                }
                
                // The confirmation depends on the mode: M_377 after adding, M_380 after editing.
                if (iAction == 1)
                {
                    System.Windows.Forms.MessageBox.Show(MsgManager.GetMessage("M_377"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(MsgManager.GetMessage("M_380"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                // Lets tbArea_SelectedIndexChanged enable OK and Apply on the resource and
                // workflow tabs in add mode.
                iCount = 1;
                // The new ORD_AREA_ID is read back from the ADD_AREA input row after
                // UpdateProject. btnApply_Click then relies on iAreaCode being above 0 to show the
                // resources tab again.
                if (oDsResourcesDB.Tables["ADD_AREA"].Columns.Contains("ORD_AREA_ID") && oDsResourcesDB.Tables["ADD_AREA"].Rows.Count > 0)
                {
                    int.TryParse(oDsResourcesDB.Tables["ADD_AREA"].Rows[0]["ORD_AREA_ID"].ToString(), out iAreaCode);
                }
                //Update the hidden dataset to reflect the changes done after apply
                iRetVal = 1;

                // Only now is the caller's row changed, with the saved code, description, id and
                // weightage. Apply's reload then reads these values back.
                oDsProjectArea.Tables[0].Rows[0]["AREA_CODE"] = txtAreaCode.Text.Trim();
                oDsProjectArea.Tables[0].Rows[0]["AREA_DESCRIPTION"] = txtAreaDesc.Text.Trim();
                oDsProjectArea.Tables[0].Rows[0]["ORD_AREA_ID"] = iAreaCode;
                oDsProjectArea.Tables[0].Rows[0]["WEIGHTAGE"] = iWeightage;
                oDsProjectArea.AcceptChanges();
               
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "WorkOrder");
                }
                catch { }
                // Any exception, including a missing schema table, is shown and logged, and the
                // method returns -1.
                return -1;
            }
            return iRetVal;
        }   // END private void SaveDetails


        /// <summary>
        /// Enables buttons according to the tab and the mode. In add mode before the first
        /// successful save (iCount 0), OK, Apply and the task-filter box are disabled on the
        /// resource and workflow tabs. The details tab always re-enables OK and Apply. Opening the
        /// workflow tab loads the preview for the current team.
        /// </summary>
        private void tbArea_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (tbArea.SelectedTab == tpAreaResource || tbArea.SelectedTab == tpAreaWf)
                {
                    if (iAction == 1)
                    {
                        if (iCount == 0)
                        {
                            btnApply.Enabled = false;
                            btnOK.Enabled = false;
                            chkTaskFilter.Enabled = false;
                        }
                        else
                        {
                            btnOK.Enabled = true;
                            btnApply.Enabled = true;
                            chkTaskFilter.Enabled = true;
                        }
                    }
                    else
                    {
                        btnCancel.Enabled = true;
                        btnOK.Enabled = true;
                        btnApply.Enabled = true;
                        chkTaskFilter.Enabled = true;
                    }
                }
                else
                {
                    btnApply.Enabled = true;
                    btnOK.Enabled = true;
                }
                if (tbArea.SelectedTab == tpAreaWf)
                {
                    LoadAreaWfPreview();
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "WorkOrder");
                }
                catch { }
            }
        }
     

        private void FillAreaResources()
        {
        }
        

        /// <summary>
        /// Saves without closing the form. On success, a newly created area gets its resources tab
        /// back, the form switches to edit mode, and FillAreaDetails reloads everything from the
        /// updated caller row and the database.
        /// </summary>
        private void btnApply_Click(object sender, System.EventArgs e)
        {
            int iRetVal = -1;
            try
            {
                sAreaCode = txtAreaCode.Text;

                iRetVal = SaveDetails();
                if (iRetVal != -1)
                {
                    // This mode check must run before iAction is set to 0 below, or the tab would
                    // never be added back.
                    if (iAreaCode > 0 && iAction == 1)
                    {
                        tbArea.TabPages.Add(tpAreaResource);
                    }
                    iAction = 0;
                    FillAreaDetails();
                }
                else
                {
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "WorkOrder");
                }
                catch
                {

                }
            }

        }

        private void xtlGroup_SelectionChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Filters the user tree to the group selected in xtlGroup by setting a RowFilter on the
        /// DefaultView that xtlUsers is bound to. Example: selecting group 4 sets "USER_GROUP_ID
        /// =4", so only that group's users show. Hidden rows keep their ticks and STATUS and are
        /// still saved. With no selection or no resource table the filter is left as it is.
        /// </summary>
        private void xtlGroup_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            string sRowFilter = string.Empty;
            try
            {
                if (xtlGroup.Selection.Count > 0 && oDsProjRes.Tables.Count > 0)
                {
                    int iUserGroupId = Convert.ToInt32(xtlGroup.Selection[0]["USER_GROUP_ID"].ToString());
                    oDsProjRes.Tables[0].DefaultView.RowFilter = "USER_GROUP_ID =" + iUserGroupId;
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "WorkOrder");
                }
                catch { }
            }
        }

        /// <summary>
        /// Records a checkbox click on the first selected user. IS_SELECTED is flipped in code, 1
        /// to 0 or 0 to 1. STATUS becomes 'U' when ticked and 'D' when unticked, and SaveDetails
        /// reads it. With MultiSelect on, only Selection[0] changes.
        /// </summary>
        private void rChkRes_CheckStateChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (xtlUsers.Selection.Count > 0)
                {
                    xtlUsers.Selection[0]["IS_SELECTED"] = Convert.ToInt32(xtlUsers.Selection[0]["IS_SELECTED"]) == 1 ? 0 : 1;
                    // Pushes the flipped value into the bound row before it is read back to choose
                    // STATUS.
                    xtlUsers.EndCurrentEdit();
                    if (Convert.ToInt32(xtlUsers.Selection[0]["IS_SELECTED"].ToString()) == 1)
                    {
                        xtlUsers.Selection[0]["STATUS"] = "U";
                    }
                    else
                    {
                        xtlUsers.Selection[0]["STATUS"] = "D";
                    }
                    xtlUsers.EndCurrentEdit();
                }

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "WorkOrder");
                }
                catch{ }
            }
        }

        /// <summary>
        /// Closes without saving. Changes already applied stay in the caller's DataSet. Errors here
        /// are only logged.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {

            try
            {
                this.Close();
            }
            catch (Exception err)
            {
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", this.Name, "Project Area Resource");

                }
                catch { }
            }

        }

        /// <summary>
        /// Runs the type-ahead search once at least one second has passed since the previous
        /// search. The time of day is parsed into a DateTime for today and compared with dt. Keys
        /// pressed before the search runs are searched together. The timer stops itself, so it runs
        /// again only after the next key press starts it.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            try
            {
                sTimeNow = DateTime.Now.TimeOfDay.ToString();
                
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
            catch (Exception err)
            {
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", this.Name, "WorkOrder");
                }
                catch { }
            }
        }

        /// <summary>
        /// Appends each typed character and starts the timer. Nothing is collected while the group
        /// tree has no nodes.
        /// </summary>
        private void xtlGroup_KeyPress(object sender, KeyPressEventArgs e)
        {
            

            if (xtlGroup.Nodes.Count > 0)
            {
                    sKeyValue += e.KeyChar.ToString();
                    timer1.Start();
            }
        }

        /// <summary>
        /// Focuses the next group whose description starts with cChar, comparing in upper case.
        /// Column 1 of each node is GROUP_DESC, because the designer adds the columns as code,
        /// name, status. The LIKE filter on a copy of the group table gives the number of matches.
        /// When iSearchCnt reaches that number or the prefix changes, the visited list resets.
        /// Example: with groups ADMIN, ALPHA and BETA, three searches for 'A' focus ADMIN, then
        /// ALPHA, then ADMIN again.
        /// </summary>
        private void TypeSearching(ref DevExpress.XtraTreeList.TreeList xtlAvailableChecks, String sField)
        {
            String sName = String.Empty;
            DataTable dtTable = oDsGroups.Tables[0].Copy();
            odtView = dtTable.DefaultView;
            try
            {
                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode nChk in xtlAvailableChecks.Nodes)
                {
                    sName = nChk[1].ToString().ToUpper();
                    odtView.RowFilter = " " + sField + " LIKE '" + oTools.CompileSQL(cChar) + "%' ";
                    if (odtView.Count > 0)
                    {
                        if (iSearchCnt >= odtView.Count || cStore != cChar)
                        {
                            iSearchCnt = 0;
                            sArray.Clear();

                        }
                        if (sName.StartsWith(cChar.ToUpper()) == true)
                        {
                            // A node already visited in this cycle is skipped, so the next
                            // matching node below it gets focus.
                            if (!sArray.Contains(xtlAvailableChecks.Nodes.IndexOf(nChk)))
                            {
                                iSearchCnt++;

                                xtlAvailableChecks.SetFocusedNode(nChk);
                                iCount = xtlAvailableChecks.Nodes.IndexOf(nChk);

                                sArray.Add(iCount);

                                cStore = cChar;
                                break;
                            }

                        }
                    }
                    else
                    {
                        // No group matches the prefix, so the loop stops without moving the focus.
                        break;
                    }

                }

            }
            catch (Exception err)
            {
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", this.Name, "WorkOrder");
                }
                catch { }
            }
        }

        #region WorkFlow
        /// <summary>
        /// Select WorkFlowTeam
        /// </summary>
        private void btnWFSelect_Click(object sender, System.EventArgs e)
        {
            // Opens the team search. When a team comes back, its name and id are stored. A valid
            // id also enables Clear and loads the embedded preview; otherwise Clear and the
            // show-workflow link are disabled. A search returning no rows leaves the current team
            // as it was.
            DataSet odsSearch = null;
            try
            {
                this.SelectWorkFlowTeam(ref odsSearch);
                if (odsSearch != null && odsSearch.Tables.Count > 0 && odsSearch.Tables[0].Rows.Count > 0)
                {
                    txtAreaWFTeam.Text = odsSearch.Tables[0].Rows[0]["WF_TEAM_NAME"].ToString();
                    // The id is kept as a string here. Every reader parses the Tag's text, so both
                    // forms work.
                    txtAreaWFTeam.Tag = odsSearch.Tables[0].Rows[0]["WF_TEAM_ID"].ToString();
                    if (oTools.ConvertToInt(txtAreaWFTeam.Tag.ToString()) > 0)
                    {
                        btnWFClear.Enabled = true;
                        LoadAreaWfPreview();
                    }
                    else
                    {
                        btnWFClear.Enabled = false;
                        lklShowWorkflow.Enabled = false;
                    }
                }
            }
            catch (Exception err)
            {
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "btnWFSelect_Click", this.Name, "WorkOrder");
                }
                catch { }
            }
            finally
            {
                odsSearch = null;
            }
        }

        /// <summary>
        /// Searches the workflowteam
        /// </summary>
        private void SelectWorkFlowTeam(ref DataSet oDsSearch)
        {
            // Fills oDsSearch from the team search, passing the current team id or -1 when none is
            // set. A negative return is raised as an error and shown as a warning. The caller then
            // checks oDsSearch for rows itself.
            int iRetVal = -1;
            string sErrMsg = string.Empty;
            bool bNameOrCode = false;
            Workflow.CommonSearch ofType = new Workflow.CommonSearch(ref oTools);
            try
            {
                ofType.ICalledFrom = 1;
                int iWFTeamId = -1;
                if (txtAreaWFTeam.Tag != null)
                    int.TryParse(txtAreaWFTeam.Tag.ToString(), out iWFTeamId);
                if (!(iWFTeamId > 0))
                    iWFTeamId = -1;
                iRetVal = ofType.Get_WFTeam(ref oDsSearch, ref bNameOrCode, ref sErrMsg, iWFTeamId);
                if (iRetVal < 0) throw (new Exception(sErrMsg));
                if (oDsSearch != null && oDsSearch.Tables.Count != 0 && oDsSearch.Tables[0].Rows.Count > 0)
                    return;
            }
            catch (Exception err)
            {
                System.Windows.Forms.MessageBox.Show(err.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                
            }
            
            finally
            {
                ofType = null;
            }
        }

        /// <summary>
        /// Loads the Project Preview
        /// </summary>
        private void LoadAreaWfPreview()
        {
            // Embeds the workflow preview form for the current team inside pnlWf. The preview is
            // created once, reused, and has its settings refreshed on each call. When HandleLoad
            // sets WorkflowTab to -1, the team panel is hidden and the preview is dropped, so the
            // next call creates a new one. Without a team id above 0, nothing happens.
            try
            {
                if (txtAreaWFTeam.Tag != null && oTools.ConvertToInt(txtAreaWFTeam.Tag.ToString()) > 0)
                {
                    if (ofPreview == null)
                    {
                        ofPreview = new Workflow.frmWorklfowPreview(ref this.oTools);
                    }
                    ofPreview.WFTeamId = oTools.ConvertToInt(txtAreaWFTeam.Tag.ToString());
                    ofPreview.RunID = -1;
                    ofPreview.ObjectId = 0;

                    //Activity_ID will be 0, and we need not load the wf status.

                    ofPreview.RoutingID = -1;
                    ofPreview.WorkflowTab = 1;
                    ofPreview.ObjectType = "TSK";
                    DataSet odsWFDetails = null;
                    ofPreview.WSDetails = odsWFDetails;
                    ofPreview.FormCalledFrom = 1;
                    // WorkflowTab is set to 1 before HandleLoad and checked right after it. A
                    // value of -1 afterwards is the only case that cancels the embedding.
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
                    // TopLevel must be false before Parent is set, because WinForms does not allow
                    // a top-level form to be added to another control.
                    ofPreview.TopLevel = false;
                    ofPreview.FormBorderStyle = FormBorderStyle.None;
                    ofPreview.Parent = pnlWf;
                    ofPreview.Dock = DockStyle.Fill;
                    ofPreview.BringToFront();
                    ofPreview.Show();
                    // The zoom level is shared through oTools. A stored level above 0 is applied
                    // to the preview; otherwise the slider's current value, 100 by default, is
                    // stored.
                    if (this.oTools.WFZoomLevel > 0)
                        ofPreview.SetZoomTrackBar(this.oTools.WFZoomLevel);
                    else
                        this.oTools.WFZoomLevel = ztZoom.Value;

                    splitContainerAreaWorkflow.Panel2Collapsed = false;
                    pnlOptions.Visible = true;
                    lklShowWorkflow.Enabled = true;
                }
            }
            catch (Exception err)
            {
                System.Windows.Forms.MessageBox.Show(err.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "LoadAreaWfPreview", this.Name, "WorkOrder");
                }
                catch { }
            }
        }

        /// <summary>
        /// Clears the Current WorkFlow Team
        /// </summary>
        private void btnWFClear_Click(object sender, System.EventArgs e)
        {
            // Detaches the team. The empty-string Tag saves as team id 0, the preview is closed
            // and released, and the zoom options are collapsed.
            try
            {
                txtAreaWFTeam.Text = string.Empty;
                txtAreaWFTeam.Tag = string.Empty;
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
                splitContainerAreaWorkflow.Panel2Collapsed = true;

            }
            catch (Exception err)
            {
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "btnWFClear_Click", this.Name, "WorkOrder");
                }
                catch { }
            }
        }

        /// <summary>
        /// Loads the PreView ofd the Current Project
        /// </summary>
        private void lklShowWorkflow_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens a separate modal preview of the same team. Unlike the embedded one, it uses
            // WorkflowTab 0 and sets the project id. A WorkflowTab of -1 after HandleLoad means
            // nothing is shown, and the team panel is hidden.
            DataSet odsWFDetails = null;
            Workflow.frmWorklfowPreview ofMain = new Workflow.frmWorklfowPreview(ref oTools);
            try
            {
                ofMain.WFTeamId = oTools.ConvertToInt(txtAreaWFTeam.Tag.ToString());
                ofMain.RunID = -1;
                ofMain.ObjectId = 0;
                ofMain.RoutingID = -1;
                ofMain.WorkflowTab = 0;
                ofMain.ObjectType = "TSK";
                ofMain.ProjectID = iProjectID;
                ofMain.WSDetails = odsWFDetails;
                ofMain.FormCalledFrom = 1;
                ofMain.HandleLoad();
                if (ofMain.WorkflowTab == -1)
                {
                    pnlWfTeam.Visible = false;
                    ofMain.SendToBack();
                    ofMain = null;
                    return;
                }
                ofMain.HideButtons();
                ofMain.TopLevel = true;
                ofMain.FormBorderStyle = FormBorderStyle.FixedSingle;
                ofMain.ShowDialog();

            }
            catch (Exception err)
            {
                System.Windows.Forms.MessageBox.Show(err.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "lklShowWorkflow", this.Name, "WorkOrder");
                }
                catch { }
            }
            finally
            {
                ofMain = null;
                odsWFDetails = null;
            }
        }

        /// <summary>
        /// Activity Change based on the zoom.
        /// </summary>
        private void ztZoom_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {

                // Applies the slider value, 10 to 200 per the designer, to the embedded preview.
                // It is stored in oTools so later previews open at the same zoom. It acts only
                // while a team name is shown.
                int iVal = ztZoom.Value;
                if (txtAreaWFTeam.Text.Length > 0)
                {
                    ofPreview.ZoomAddFlow(iVal);
                    oTools.WFZoomLevel = oTools.ConvertToInt(iVal.ToString());
                }

            }
            catch (Exception err)
            {
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "ztZoom_ValueChanged", this.Name, "WorkOrder");
                }
                catch { }
            }
        }

        #endregion

        /// <summary>
        /// Treats a change of resource type as an edit that keeps the user assigned.
        /// IS_USER_TYPE_MODIFIED 'Y' makes SaveDetails replace the stored row. STATUS 'U' with
        /// IS_SELECTED 1 also ticks the user if not already ticked. Refresh and PostEditor first
        /// push the combo's new value into the bound row.
        /// </summary>
        private void rIImgCmb_SelectedValueChanged(object sender, EventArgs e)
        {
            xtlUsers.Refresh();
            xtlUsers.PostEditor();
            try
            {
                if (xtlUsers.Selection.Count > 0)
                {
                    xtlUsers.Selection[0]["IS_USER_TYPE_MODIFIED"] = "Y";
                    xtlUsers.Selection[0]["STATUS"] = "U";
                    xtlUsers.Selection[0]["IS_SELECTED"] = 1;
                    

                    xtlUsers.EndCurrentEdit();
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "WorkOrder");
                }
                catch { }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only when called with true does this dispose the designer container, which holds
            // timer1.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify the contents of this method with the Code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProjectAreaAndResources));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel3 = new System.Windows.Forms.Panel();
            this.xtlGroup = new DevExpress.XtraTreeList.TreeList();
            this.tlcGroupCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcGroupName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcEdStatus = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.lblAvailabeuser = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.xtlUsers = new DevExpress.XtraTreeList.TreeList();
            this.tlcChk = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.rChkRes = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.tlcNewLoginName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcNewUserName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcUserEdStatus = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.label8 = new System.Windows.Forms.Label();
            this.tbArea = new System.Windows.Forms.TabControl();
            this.tpAreaDetails = new System.Windows.Forms.TabPage();
            this.nudWeightage = new System.Windows.Forms.NumericUpDown();
            this.btnSearchAreaCode = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtAreaDesc = new System.Windows.Forms.TextBox();
            this.txtAreaCode = new System.Windows.Forms.TextBox();
            this.tpAreaWf = new System.Windows.Forms.TabPage();
            this.splitContainerAreaWorkflow = new System.Windows.Forms.SplitContainer();
            this.pnlWf = new System.Windows.Forms.Panel();
            this.pnlWfTeam = new System.Windows.Forms.Panel();
            this.lblWorkflow = new System.Windows.Forms.Label();
            this.btnWFClear = new System.Windows.Forms.Button();
            this.txtAreaWFTeam = new System.Windows.Forms.TextBox();
            this.btnWFSelect = new System.Windows.Forms.Button();
            this.pnlOptions = new System.Windows.Forms.Panel();
            this.lklShowWorkflow = new System.Windows.Forms.LinkLabel();
            this.label9 = new System.Windows.Forms.Label();
            this.ztZoom = new DevExpress.XtraEditors.ZoomTrackBarControl();
            this.tpAreaResource = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkExtendToChild = new System.Windows.Forms.CheckBox();
            this.chkTaskFilter = new System.Windows.Forms.CheckBox();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tlcIsUserTypeModified = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlUserType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.rIImgCmb = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlGroup)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rChkRes)).BeginInit();
            this.tbArea.SuspendLayout();
            this.tpAreaDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudWeightage)).BeginInit();
            this.tpAreaWf.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerAreaWorkflow)).BeginInit();
            this.splitContainerAreaWorkflow.Panel1.SuspendLayout();
            this.splitContainerAreaWorkflow.Panel2.SuspendLayout();
            this.splitContainerAreaWorkflow.SuspendLayout();
            this.pnlWf.SuspendLayout();
            this.pnlWfTeam.SuspendLayout();
            this.pnlOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ztZoom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ztZoom.Properties)).BeginInit();
            this.tpAreaResource.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rIImgCmb)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panel3);
            this.splitContainer1.Panel1.Controls.Add(this.lblAvailabeuser);
            resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.panel2);
            this.splitContainer1.Panel2.Controls.Add(this.label8);
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.xtlGroup);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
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
            this.xtlGroup.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.xtlGroup_FocusedNodeChanged);
            this.xtlGroup.SelectionChanged += new System.EventHandler(this.xtlGroup_SelectionChanged);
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
            // lblAvailabeuser
            // 
            resources.ApplyResources(this.lblAvailabeuser, "lblAvailabeuser");
            this.lblAvailabeuser.Name = "lblAvailabeuser";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.xtlUsers);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // xtlUsers
            // 
            this.xtlUsers.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcChk,
            this.tlcNewLoginName,
            this.tlcNewUserName,
            this.tlcUserEdStatus,
            this.tlcIsUserTypeModified,
            this.tlUserType});
            resources.ApplyResources(this.xtlUsers, "xtlUsers");
            this.xtlUsers.Name = "xtlUsers";
            this.xtlUsers.OptionsMenu.EnableColumnMenu = false;
            this.xtlUsers.OptionsMenu.EnableFooterMenu = false;
            this.xtlUsers.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlUsers.OptionsSelection.MultiSelect = true;
            this.xtlUsers.OptionsView.ShowFocusedFrame = false;
            this.xtlUsers.OptionsView.ShowRoot = false;
            this.xtlUsers.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rChkRes,
            this.rIImgCmb});
            // 
            // tlcChk
            // 
            resources.ApplyResources(this.tlcChk, "tlcChk");
            this.tlcChk.ColumnEdit = this.rChkRes;
            this.tlcChk.FieldName = "IS_SELECTED";
            this.tlcChk.Name = "tlcChk";
            this.tlcChk.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // rChkRes
            // 
            resources.ApplyResources(this.rChkRes, "rChkRes");
            this.rChkRes.Name = "rChkRes";
            this.rChkRes.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.rChkRes.ValueChecked = 1;
            this.rChkRes.ValueUnchecked = 0;
            this.rChkRes.CheckStateChanged += new System.EventHandler(this.rChkRes_CheckStateChanged);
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
            this.tlcUserEdStatus.FieldName = "STATUS";
            this.tlcUserEdStatus.Name = "tlcUserEdStatus";
            this.tlcUserEdStatus.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcUserEdStatus.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // tbArea
            // 
            this.tbArea.Controls.Add(this.tpAreaDetails);
            this.tbArea.Controls.Add(this.tpAreaWf);
            this.tbArea.Controls.Add(this.tpAreaResource);
            resources.ApplyResources(this.tbArea, "tbArea");
            this.tbArea.Name = "tbArea";
            this.tbArea.SelectedIndex = 0;
            this.tbArea.SelectedIndexChanged += new System.EventHandler(this.tbArea_SelectedIndexChanged);
            // 
            // tpAreaDetails
            // 
            this.tpAreaDetails.Controls.Add(this.nudWeightage);
            this.tpAreaDetails.Controls.Add(this.btnSearchAreaCode);
            this.tpAreaDetails.Controls.Add(this.label3);
            this.tpAreaDetails.Controls.Add(this.label2);
            this.tpAreaDetails.Controls.Add(this.label1);
            this.tpAreaDetails.Controls.Add(this.txtAreaDesc);
            this.tpAreaDetails.Controls.Add(this.txtAreaCode);
            resources.ApplyResources(this.tpAreaDetails, "tpAreaDetails");
            this.tpAreaDetails.Name = "tpAreaDetails";
            this.tpAreaDetails.UseVisualStyleBackColor = true;
            // 
            // nudWeightage
            // 
            this.nudWeightage.DecimalPlaces = 2;
            resources.ApplyResources(this.nudWeightage, "nudWeightage");
            this.nudWeightage.Name = "nudWeightage";
            // 
            // btnSearchAreaCode
            // 
            resources.ApplyResources(this.btnSearchAreaCode, "btnSearchAreaCode");
            this.btnSearchAreaCode.Name = "btnSearchAreaCode";
            this.btnSearchAreaCode.Click += new System.EventHandler(this.btnSearchAreaCode_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtAreaDesc
            // 
            resources.ApplyResources(this.txtAreaDesc, "txtAreaDesc");
            this.txtAreaDesc.Name = "txtAreaDesc";
            // 
            // txtAreaCode
            // 
            resources.ApplyResources(this.txtAreaCode, "txtAreaCode");
            this.txtAreaCode.Name = "txtAreaCode";
            // 
            // tpAreaWf
            // 
            this.tpAreaWf.Controls.Add(this.splitContainerAreaWorkflow);
            resources.ApplyResources(this.tpAreaWf, "tpAreaWf");
            this.tpAreaWf.Name = "tpAreaWf";
            this.tpAreaWf.UseVisualStyleBackColor = true;
            // 
            // splitContainerAreaWorkflow
            // 
            resources.ApplyResources(this.splitContainerAreaWorkflow, "splitContainerAreaWorkflow");
            this.splitContainerAreaWorkflow.Name = "splitContainerAreaWorkflow";
            // 
            // splitContainerAreaWorkflow.Panel1
            // 
            this.splitContainerAreaWorkflow.Panel1.Controls.Add(this.pnlWf);
            // 
            // splitContainerAreaWorkflow.Panel2
            // 
            this.splitContainerAreaWorkflow.Panel2.Controls.Add(this.pnlOptions);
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
            this.pnlWfTeam.Controls.Add(this.txtAreaWFTeam);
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
            // txtAreaWFTeam
            // 
            resources.ApplyResources(this.txtAreaWFTeam, "txtAreaWFTeam");
            this.txtAreaWFTeam.Name = "txtAreaWFTeam";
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
            this.ztZoom.Properties.Minimum = 10;
            this.ztZoom.Properties.ScrollThumbStyle = DevExpress.XtraEditors.Repository.ScrollThumbStyle.ArrowDownRight;
            this.ztZoom.Value = 100;
            this.ztZoom.ValueChanged += new System.EventHandler(this.ztZoom_ValueChanged);
            // 
            // tpAreaResource
            // 
            this.tpAreaResource.Controls.Add(this.splitContainer1);
            this.tpAreaResource.Controls.Add(this.panel1);
            resources.ApplyResources(this.tpAreaResource, "tpAreaResource");
            this.tpAreaResource.Name = "tpAreaResource";
            this.tpAreaResource.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chkExtendToChild);
            this.panel1.Controls.Add(this.chkTaskFilter);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // chkExtendToChild
            // 
            resources.ApplyResources(this.chkExtendToChild, "chkExtendToChild");
            this.chkExtendToChild.Name = "chkExtendToChild";
            this.chkExtendToChild.UseVisualStyleBackColor = true;
            // 
            // chkTaskFilter
            // 
            resources.ApplyResources(this.chkTaskFilter, "chkTaskFilter");
            this.chkTaskFilter.Name = "chkTaskFilter";
            this.chkTaskFilter.UseVisualStyleBackColor = true;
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
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // tlcIsUserTypeModified
            // 
            resources.ApplyResources(this.tlcIsUserTypeModified, "tlcIsUserTypeModified");
            this.tlcIsUserTypeModified.FieldName = "IS_USER_TYPE_MODIFIED";
            this.tlcIsUserTypeModified.Name = "tlcIsUserTypeModified";
            // 
            // tlUserType
            // 
            resources.ApplyResources(this.tlUserType, "tlUserType");
            this.tlUserType.ColumnEdit = this.rIImgCmb;
            this.tlUserType.FieldName = "RESOURCE_TYPE";
            this.tlUserType.Name = "tlUserType";
            // 
            // rIImgCmb
            // 
            resources.ApplyResources(this.rIImgCmb, "rIImgCmb");
            this.rIImgCmb.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rIImgCmb.Buttons"))))});
            this.rIImgCmb.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rIImgCmb.Items"), ((object)(resources.GetObject("rIImgCmb.Items1"))), ((int)(resources.GetObject("rIImgCmb.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rIImgCmb.Items3"), ((object)(resources.GetObject("rIImgCmb.Items4"))), ((int)(resources.GetObject("rIImgCmb.Items5"))))});
            this.rIImgCmb.Name = "rIImgCmb";
            this.rIImgCmb.SelectedValueChanged += new System.EventHandler(this.rIImgCmb_SelectedValueChanged);
            // 
            // frmProjectAreaAndResources
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tbArea);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProjectAreaAndResources";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmProjectAreaAndResources_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtlGroup)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtlUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rChkRes)).EndInit();
            this.tbArea.ResumeLayout(false);
            this.tpAreaDetails.ResumeLayout(false);
            this.tpAreaDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudWeightage)).EndInit();
            this.tpAreaWf.ResumeLayout(false);
            this.splitContainerAreaWorkflow.Panel1.ResumeLayout(false);
            this.splitContainerAreaWorkflow.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerAreaWorkflow)).EndInit();
            this.splitContainerAreaWorkflow.ResumeLayout(false);
            this.pnlWf.ResumeLayout(false);
            this.pnlWfTeam.ResumeLayout(false);
            this.pnlWfTeam.PerformLayout();
            this.pnlOptions.ResumeLayout(false);
            this.pnlOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ztZoom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ztZoom)).EndInit();
            this.tpAreaResource.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rIImgCmb)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
