namespace WorkOrder
{
    partial class Reopen
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Reopen));
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcWBSId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcBaselineNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcComments = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcBaselineBy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcBaselineOn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcBaselineId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcReopenHistory = new DevExpress.XtraGrid.GridControl();
            this.gvReopenHistory = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gclReopenNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gclReopenReason = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcReopenedBy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcReopenedOn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtReason = new System.Windows.Forms.TextBox();
            this.txtReopenNumber = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.lblReopen = new System.Windows.Forms.Label();
            this.lblReason = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.grdTasksDetails = new DevExpress.XtraGrid.GridControl();
            this.gvTasks = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcSlNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcGenoString = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcTaskName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiStatus = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.gcPerProgress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcContributionToProject = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDocTask = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiDocumentTask = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.gcDocGen = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDocNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcClientDocNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcApprReqCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDocOriginType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcOriginName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcPartGrpCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcSystemGroupDesc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcAreaCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcAreaDesc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcPlanStartDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcPlanFinishDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcSchStartDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcSchFinishDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcActualStartDateManual = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcActualFinishDateManual = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcIntStartDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcIntFinishDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lblExportToExcel = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcReopenHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvReopenHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTasksDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTasks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiDocumentTask)).BeginInit();
            this.SuspendLayout();
            // 
            // gridView2
            // 
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcWBSId,
            this.gcBaselineNo,
            this.gcComments,
            this.gcBaselineBy,
            this.gcBaselineOn,
            this.gcBaselineId});
            this.gridView2.GridControl = this.gcReopenHistory;
            this.gridView2.Name = "gridView2";
            // 
            // gcWBSId
            // 
            resources.ApplyResources(this.gcWBSId, "gcWBSId");
            this.gcWBSId.FieldName = "WBS_ID";
            this.gcWBSId.Name = "gcWBSId";
            this.gcWBSId.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gcBaselineNo
            // 
            resources.ApplyResources(this.gcBaselineNo, "gcBaselineNo");
            this.gcBaselineNo.FieldName = "BASELINE_NO";
            this.gcBaselineNo.Name = "gcBaselineNo";
            this.gcBaselineNo.OptionsColumn.AllowEdit = false;
            // 
            // gcComments
            // 
            resources.ApplyResources(this.gcComments, "gcComments");
            this.gcComments.FieldName = "COMMENTS";
            this.gcComments.Name = "gcComments";
            this.gcComments.OptionsColumn.AllowEdit = false;
            // 
            // gcBaselineBy
            // 
            resources.ApplyResources(this.gcBaselineBy, "gcBaselineBy");
            this.gcBaselineBy.FieldName = "BASELINE_BY";
            this.gcBaselineBy.Name = "gcBaselineBy";
            this.gcBaselineBy.OptionsColumn.AllowEdit = false;
            // 
            // gcBaselineOn
            // 
            resources.ApplyResources(this.gcBaselineOn, "gcBaselineOn");
            this.gcBaselineOn.FieldName = "BASELINE_ON";
            this.gcBaselineOn.Name = "gcBaselineOn";
            this.gcBaselineOn.OptionsColumn.AllowEdit = false;
            // 
            // gcBaselineId
            // 
            resources.ApplyResources(this.gcBaselineId, "gcBaselineId");
            this.gcBaselineId.FieldName = "BASELINE_ID";
            this.gcBaselineId.Name = "gcBaselineId";
            this.gcBaselineId.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gcReopenHistory
            // 
            gridLevelNode1.LevelTemplate = this.gridView2;
            gridLevelNode1.RelationName = "Level1";
            this.gcReopenHistory.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            resources.ApplyResources(this.gcReopenHistory, "gcReopenHistory");
            this.gcReopenHistory.MainView = this.gvReopenHistory;
            this.gcReopenHistory.Name = "gcReopenHistory";
            this.gcReopenHistory.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvReopenHistory,
            this.gridView1,
            this.gridView2});
            // 
            // gvReopenHistory
            // 
            this.gvReopenHistory.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gclReopenNo,
            this.gclReopenReason,
            this.gcReopenedBy,
            this.gcReopenedOn});
            this.gvReopenHistory.GridControl = this.gcReopenHistory;
            this.gvReopenHistory.Name = "gvReopenHistory";
            this.gvReopenHistory.OptionsBehavior.Editable = false;
            this.gvReopenHistory.OptionsCustomization.AllowColumnMoving = false;
            this.gvReopenHistory.OptionsView.ShowAutoFilterRow = true;
            this.gvReopenHistory.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gvReopenHistory.OptionsView.ShowGroupPanel = false;
            // 
            // gclReopenNo
            // 
            resources.ApplyResources(this.gclReopenNo, "gclReopenNo");
            this.gclReopenNo.FieldName = "ORDER_REV_NO";
            this.gclReopenNo.Name = "gclReopenNo";
            this.gclReopenNo.OptionsColumn.AllowMove = false;
            // 
            // gclReopenReason
            // 
            resources.ApplyResources(this.gclReopenReason, "gclReopenReason");
            this.gclReopenReason.FieldName = "REOPEN_REASON";
            this.gclReopenReason.Name = "gclReopenReason";
            this.gclReopenReason.OptionsColumn.AllowMove = false;
            // 
            // gcReopenedBy
            // 
            resources.ApplyResources(this.gcReopenedBy, "gcReopenedBy");
            this.gcReopenedBy.FieldName = "REOPENED_BY";
            this.gcReopenedBy.Name = "gcReopenedBy";
            this.gcReopenedBy.OptionsColumn.AllowMove = false;
            // 
            // gcReopenedOn
            // 
            resources.ApplyResources(this.gcReopenedOn, "gcReopenedOn");
            this.gcReopenedOn.FieldName = "REOPENED_ON";
            this.gcReopenedOn.Name = "gcReopenedOn";
            this.gcReopenedOn.OptionsColumn.AllowMove = false;
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gcReopenHistory;
            this.gridView1.Name = "gridView1";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtReason);
            this.groupBox1.Controls.Add(this.txtReopenNumber);
            this.groupBox1.Controls.Add(this.btnSave);
            this.groupBox1.Controls.Add(this.lblReopen);
            this.groupBox1.Controls.Add(this.lblReason);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // txtReason
            // 
            resources.ApplyResources(this.txtReason, "txtReason");
            this.txtReason.Name = "txtReason";
            // 
            // txtReopenNumber
            // 
            resources.ApplyResources(this.txtReopenNumber, "txtReopenNumber");
            this.txtReopenNumber.Name = "txtReopenNumber";
            this.txtReopenNumber.ReadOnly = true;
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lblReopen
            // 
            resources.ApplyResources(this.lblReopen, "lblReopen");
            this.lblReopen.Name = "lblReopen";
            // 
            // lblReason
            // 
            resources.ApplyResources(this.lblReason, "lblReason");
            this.lblReason.Name = "lblReason";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.gcReopenHistory);
            this.groupBox2.Controls.Add(this.grdTasksDetails);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // grdTasksDetails
            // 
            this.grdTasksDetails.AllowDrop = true;
            resources.ApplyResources(this.grdTasksDetails, "grdTasksDetails");
            this.grdTasksDetails.MainView = this.gvTasks;
            this.grdTasksDetails.Name = "grdTasksDetails";
            this.grdTasksDetails.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpiStatus,
            this.rpiDocumentTask});
            this.grdTasksDetails.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvTasks});
            // 
            // gvTasks
            // 
            this.gvTasks.Appearance.GroupRow.BackColor = System.Drawing.SystemColors.Window;
            this.gvTasks.Appearance.GroupRow.Options.UseBackColor = true;
            this.gvTasks.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcSlNo,
            this.gcGenoString,
            this.gcTaskName,
            this.gcStatus,
            this.gcPerProgress,
            this.gcContributionToProject,
            this.gcDocTask,
            this.gcDocGen,
            this.gcDocNo,
            this.gcClientDocNo,
            this.gcApprReqCode,
            this.gcDocOriginType,
            this.gcOriginName,
            this.gcPartGrpCode,
            this.gcSystemGroupDesc,
            this.gcAreaCode,
            this.gcAreaDesc,
            this.gcPlanStartDate,
            this.gcPlanFinishDate,
            this.gcSchStartDate,
            this.gcSchFinishDate,
            this.gcActualStartDateManual,
            this.gcActualFinishDateManual,
            this.gcIntStartDate,
            this.gcIntFinishDate});
            this.gvTasks.GridControl = this.grdTasksDetails;
            resources.ApplyResources(this.gvTasks, "gvTasks");
            this.gvTasks.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("gvTasks.GroupSummary"))), resources.GetString("gvTasks.GroupSummary1"), ((DevExpress.XtraGrid.Columns.GridColumn)(resources.GetObject("gvTasks.GroupSummary2"))), resources.GetString("gvTasks.GroupSummary3")),
            new DevExpress.XtraGrid.GridGroupSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("gvTasks.GroupSummary4"))), resources.GetString("gvTasks.GroupSummary5"), ((DevExpress.XtraGrid.Columns.GridColumn)(resources.GetObject("gvTasks.GroupSummary6"))), resources.GetString("gvTasks.GroupSummary7"))});
            this.gvTasks.Name = "gvTasks";
            this.gvTasks.OptionsBehavior.CopyToClipboardWithColumnHeaders = false;
            this.gvTasks.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gvTasks.OptionsFilter.AllowMRUFilterList = false;
            this.gvTasks.OptionsMenu.EnableFooterMenu = false;
            this.gvTasks.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvTasks.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvTasks.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gvTasks.OptionsSelection.MultiSelect = true;
            this.gvTasks.OptionsView.ColumnAutoWidth = false;
            this.gvTasks.OptionsView.ShowAutoFilterRow = true;
            // 
            // gcSlNo
            // 
            resources.ApplyResources(this.gcSlNo, "gcSlNo");
            this.gcSlNo.FieldName = "SLNO";
            this.gcSlNo.Name = "gcSlNo";
            this.gcSlNo.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gcSlNo.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gcGenoString
            // 
            resources.ApplyResources(this.gcGenoString, "gcGenoString");
            this.gcGenoString.FieldName = "TASK_GENEALOGY_STRING";
            this.gcGenoString.MinWidth = 200;
            this.gcGenoString.Name = "gcGenoString";
            // 
            // gcTaskName
            // 
            resources.ApplyResources(this.gcTaskName, "gcTaskName");
            this.gcTaskName.FieldName = "TASK_NAME";
            this.gcTaskName.Name = "gcTaskName";
            this.gcTaskName.OptionsColumn.AllowMove = false;
            this.gcTaskName.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gcStatus
            // 
            resources.ApplyResources(this.gcStatus, "gcStatus");
            this.gcStatus.ColumnEdit = this.rpiStatus;
            this.gcStatus.FieldName = "STATUS";
            this.gcStatus.Name = "gcStatus";
            this.gcStatus.OptionsColumn.AllowEdit = false;
            this.gcStatus.OptionsColumn.ReadOnly = true;
            this.gcStatus.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            // 
            // rpiStatus
            // 
            resources.ApplyResources(this.rpiStatus, "rpiStatus");
            this.rpiStatus.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpiStatus.Buttons"))))});
            this.rpiStatus.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiStatus.Items"), resources.GetObject("rpiStatus.Items1"), ((int)(resources.GetObject("rpiStatus.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiStatus.Items3"), resources.GetObject("rpiStatus.Items4"), ((int)(resources.GetObject("rpiStatus.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiStatus.Items6"), resources.GetObject("rpiStatus.Items7"), ((int)(resources.GetObject("rpiStatus.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiStatus.Items9"), resources.GetObject("rpiStatus.Items10"), ((int)(resources.GetObject("rpiStatus.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiStatus.Items12"), resources.GetObject("rpiStatus.Items13"), ((int)(resources.GetObject("rpiStatus.Items14"))))});
            this.rpiStatus.Name = "rpiStatus";
            // 
            // gcPerProgress
            // 
            resources.ApplyResources(this.gcPerProgress, "gcPerProgress");
            this.gcPerProgress.FieldName = "PERCENT_COMPLETED";
            this.gcPerProgress.Name = "gcPerProgress";
            this.gcPerProgress.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            // 
            // gcContributionToProject
            // 
            resources.ApplyResources(this.gcContributionToProject, "gcContributionToProject");
            this.gcContributionToProject.FieldName = "CONTRIBUTION_TO_PROJECT";
            this.gcContributionToProject.Name = "gcContributionToProject";
            this.gcContributionToProject.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            // 
            // gcDocTask
            // 
            resources.ApplyResources(this.gcDocTask, "gcDocTask");
            this.gcDocTask.ColumnEdit = this.rpiDocumentTask;
            this.gcDocTask.FieldName = "IS_DOCUMENTTASK";
            this.gcDocTask.Name = "gcDocTask";
            this.gcDocTask.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gcDocTask.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            // 
            // rpiDocumentTask
            // 
            resources.ApplyResources(this.rpiDocumentTask, "rpiDocumentTask");
            this.rpiDocumentTask.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpiDocumentTask.Buttons"))))});
            this.rpiDocumentTask.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiDocumentTask.Items"), resources.GetObject("rpiDocumentTask.Items1"), ((int)(resources.GetObject("rpiDocumentTask.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiDocumentTask.Items3"), resources.GetObject("rpiDocumentTask.Items4"), ((int)(resources.GetObject("rpiDocumentTask.Items5"))))});
            this.rpiDocumentTask.Name = "rpiDocumentTask";
            // 
            // gcDocGen
            // 
            resources.ApplyResources(this.gcDocGen, "gcDocGen");
            this.gcDocGen.FieldName = "DOC_GENEALOGY_STRING";
            this.gcDocGen.MinWidth = 200;
            this.gcDocGen.Name = "gcDocGen";
            // 
            // gcDocNo
            // 
            resources.ApplyResources(this.gcDocNo, "gcDocNo");
            this.gcDocNo.FieldName = "DOC_NO";
            this.gcDocNo.Name = "gcDocNo";
            this.gcDocNo.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            // 
            // gcClientDocNo
            // 
            resources.ApplyResources(this.gcClientDocNo, "gcClientDocNo");
            this.gcClientDocNo.FieldName = "CLIENT_DOC_NO";
            this.gcClientDocNo.Name = "gcClientDocNo";
            // 
            // gcApprReqCode
            // 
            resources.ApplyResources(this.gcApprReqCode, "gcApprReqCode");
            this.gcApprReqCode.FieldName = "APR_REQ_DESC";
            this.gcApprReqCode.Name = "gcApprReqCode";
            this.gcApprReqCode.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            // 
            // gcDocOriginType
            // 
            resources.ApplyResources(this.gcDocOriginType, "gcDocOriginType");
            this.gcDocOriginType.FieldName = "DOC_ORG_DESC";
            this.gcDocOriginType.Name = "gcDocOriginType";
            this.gcDocOriginType.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            // 
            // gcOriginName
            // 
            resources.ApplyResources(this.gcOriginName, "gcOriginName");
            this.gcOriginName.FieldName = "ORIGIN_NAME";
            this.gcOriginName.Name = "gcOriginName";
            this.gcOriginName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            // 
            // gcPartGrpCode
            // 
            resources.ApplyResources(this.gcPartGrpCode, "gcPartGrpCode");
            this.gcPartGrpCode.FieldName = "GROUP_CODE";
            this.gcPartGrpCode.Name = "gcPartGrpCode";
            this.gcPartGrpCode.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            // 
            // gcSystemGroupDesc
            // 
            resources.ApplyResources(this.gcSystemGroupDesc, "gcSystemGroupDesc");
            this.gcSystemGroupDesc.FieldName = "GROUP_DESC";
            this.gcSystemGroupDesc.Name = "gcSystemGroupDesc";
            this.gcSystemGroupDesc.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            // 
            // gcAreaCode
            // 
            resources.ApplyResources(this.gcAreaCode, "gcAreaCode");
            this.gcAreaCode.FieldName = "AREA_CODE";
            this.gcAreaCode.Name = "gcAreaCode";
            this.gcAreaCode.OptionsColumn.AllowEdit = false;
            this.gcAreaCode.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            // 
            // gcAreaDesc
            // 
            resources.ApplyResources(this.gcAreaDesc, "gcAreaDesc");
            this.gcAreaDesc.FieldName = "AREA_DESCRIPTION";
            this.gcAreaDesc.Name = "gcAreaDesc";
            // 
            // gcPlanStartDate
            // 
            resources.ApplyResources(this.gcPlanStartDate, "gcPlanStartDate");
            this.gcPlanStartDate.DisplayFormat.FormatString = "dd-MMM-yyyy hh:mm tt";
            this.gcPlanStartDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gcPlanStartDate.FieldName = "PLAN_START_DATE";
            this.gcPlanStartDate.Name = "gcPlanStartDate";
            this.gcPlanStartDate.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Equals;
            // 
            // gcPlanFinishDate
            // 
            resources.ApplyResources(this.gcPlanFinishDate, "gcPlanFinishDate");
            this.gcPlanFinishDate.DisplayFormat.FormatString = "dd-MMM-yyyy hh:mm tt";
            this.gcPlanFinishDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gcPlanFinishDate.FieldName = "PLAN_FINISH_DATE";
            this.gcPlanFinishDate.Name = "gcPlanFinishDate";
            this.gcPlanFinishDate.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Equals;
            // 
            // gcSchStartDate
            // 
            resources.ApplyResources(this.gcSchStartDate, "gcSchStartDate");
            this.gcSchStartDate.DisplayFormat.FormatString = "dd-MMM-yyyy hh:mm tt";
            this.gcSchStartDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gcSchStartDate.FieldName = "FORECAST_START_DATE";
            this.gcSchStartDate.GroupInterval = DevExpress.XtraGrid.ColumnGroupInterval.Value;
            this.gcSchStartDate.Name = "gcSchStartDate";
            this.gcSchStartDate.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gcSchStartDate.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Equals;
            // 
            // gcSchFinishDate
            // 
            resources.ApplyResources(this.gcSchFinishDate, "gcSchFinishDate");
            this.gcSchFinishDate.DisplayFormat.FormatString = "dd-MMM-yyyy hh:mm tt";
            this.gcSchFinishDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gcSchFinishDate.FieldName = "FORECAST_FINISH_DATE";
            this.gcSchFinishDate.Name = "gcSchFinishDate";
            this.gcSchFinishDate.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gcSchFinishDate.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Equals;
            // 
            // gcActualStartDateManual
            // 
            resources.ApplyResources(this.gcActualStartDateManual, "gcActualStartDateManual");
            this.gcActualStartDateManual.DisplayFormat.FormatString = "dd-MMM-yyyy hh:mm tt";
            this.gcActualStartDateManual.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gcActualStartDateManual.FieldName = "ACT_START_DATE";
            this.gcActualStartDateManual.Name = "gcActualStartDateManual";
            this.gcActualStartDateManual.OptionsColumn.AllowEdit = false;
            this.gcActualStartDateManual.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Equals;
            // 
            // gcActualFinishDateManual
            // 
            resources.ApplyResources(this.gcActualFinishDateManual, "gcActualFinishDateManual");
            this.gcActualFinishDateManual.DisplayFormat.FormatString = "dd-MMM-yyyy hh:mm tt";
            this.gcActualFinishDateManual.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gcActualFinishDateManual.FieldName = "ACT_FINISH_DATE";
            this.gcActualFinishDateManual.Name = "gcActualFinishDateManual";
            this.gcActualFinishDateManual.OptionsColumn.AllowEdit = false;
            this.gcActualFinishDateManual.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Equals;
            // 
            // gcIntStartDate
            // 
            resources.ApplyResources(this.gcIntStartDate, "gcIntStartDate");
            this.gcIntStartDate.DisplayFormat.FormatString = "dd-MMM-yyyy hh:mm tt";
            this.gcIntStartDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gcIntStartDate.FieldName = "INTR_START_DATE";
            this.gcIntStartDate.Name = "gcIntStartDate";
            this.gcIntStartDate.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gcIntStartDate.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Equals;
            // 
            // gcIntFinishDate
            // 
            resources.ApplyResources(this.gcIntFinishDate, "gcIntFinishDate");
            this.gcIntFinishDate.DisplayFormat.FormatString = "dd-MMM-yyyy hh:mm tt";
            this.gcIntFinishDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gcIntFinishDate.FieldName = "INTR_FINISH_DATE";
            this.gcIntFinishDate.Name = "gcIntFinishDate";
            this.gcIntFinishDate.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gcIntFinishDate.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Equals;
            // 
            // lblExportToExcel
            // 
            resources.ApplyResources(this.lblExportToExcel, "lblExportToExcel");
            this.lblExportToExcel.Name = "lblExportToExcel";
            this.lblExportToExcel.TabStop = true;
            this.lblExportToExcel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblExportToExcel_LinkClicked);
            // 
            // Reopen
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblExportToExcel);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Reopen";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.Reopen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcReopenHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvReopenHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdTasksDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTasks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiDocumentTask)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraGrid.GridControl gcReopenHistory;
        private DevExpress.XtraGrid.Views.Grid.GridView gvReopenHistory;
        private DevExpress.XtraGrid.Columns.GridColumn gclReopenNo;
        private DevExpress.XtraGrid.Columns.GridColumn gclReopenReason;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtReason;
        private System.Windows.Forms.TextBox txtReopenNumber;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label lblReopen;
        private System.Windows.Forms.Label lblReason;
        private System.Windows.Forms.GroupBox groupBox2;
        private DevExpress.XtraGrid.Columns.GridColumn gcReopenedBy;
        private DevExpress.XtraGrid.Columns.GridColumn gcReopenedOn;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn gcBaselineNo;
        private DevExpress.XtraGrid.Columns.GridColumn gcComments;
        private DevExpress.XtraGrid.Columns.GridColumn gcBaselineBy;
        private DevExpress.XtraGrid.Columns.GridColumn gcBaselineOn;
        private DevExpress.XtraGrid.GridControl grdTasksDetails;
        private DevExpress.XtraGrid.Views.Grid.GridView gvTasks;
        private DevExpress.XtraGrid.Columns.GridColumn gcStatus;
        private DevExpress.XtraGrid.Columns.GridColumn gcSlNo;
        private DevExpress.XtraGrid.Columns.GridColumn gcTaskName;
        private DevExpress.XtraGrid.Columns.GridColumn gcDocNo;
        private DevExpress.XtraGrid.Columns.GridColumn gcPlanStartDate;
        private DevExpress.XtraGrid.Columns.GridColumn gcPlanFinishDate;
        private DevExpress.XtraGrid.Columns.GridColumn gcSchStartDate;
        private DevExpress.XtraGrid.Columns.GridColumn gcSchFinishDate;
        private DevExpress.XtraGrid.Columns.GridColumn gcDocTask;
        private DevExpress.XtraGrid.Columns.GridColumn gcContributionToProject;
        private DevExpress.XtraGrid.Columns.GridColumn gcPerProgress;
        private DevExpress.XtraGrid.Columns.GridColumn gcPartGrpCode;
        private DevExpress.XtraGrid.Columns.GridColumn gcSystemGroupDesc;
        private DevExpress.XtraGrid.Columns.GridColumn gcDocOriginType;
        private DevExpress.XtraGrid.Columns.GridColumn gcOriginName;
        private DevExpress.XtraGrid.Columns.GridColumn gcApprReqCode;
        private DevExpress.XtraGrid.Columns.GridColumn gcIntStartDate;
        private DevExpress.XtraGrid.Columns.GridColumn gcIntFinishDate;
        private DevExpress.XtraGrid.Columns.GridColumn gcDocGen;
        private DevExpress.XtraGrid.Columns.GridColumn gcGenoString;
        private DevExpress.XtraGrid.Columns.GridColumn gcActualStartDateManual;
        private DevExpress.XtraGrid.Columns.GridColumn gcActualFinishDateManual;
        private DevExpress.XtraGrid.Columns.GridColumn gcAreaCode;
        private System.Windows.Forms.LinkLabel lblExportToExcel;
        private DevExpress.XtraGrid.Columns.GridColumn gcClientDocNo;
        private DevExpress.XtraGrid.Columns.GridColumn gcAreaDesc;
        private DevExpress.XtraGrid.Columns.GridColumn gcWBSId;
        private DevExpress.XtraGrid.Columns.GridColumn gcBaselineId;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox rpiStatus;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox rpiDocumentTask;
    }
}
