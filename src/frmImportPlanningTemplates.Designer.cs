namespace WorkOrder
{
    partial class frmImportPlanningTemplates
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmImportPlanningTemplates));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.optImportFromExcel = new System.Windows.Forms.RadioButton();
            this.optImportFromProject = new System.Windows.Forms.RadioButton();
            this.btnValidateImport = new System.Windows.Forms.Button();
            this.gpbContolsPlanningTemplate = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtOrder = new System.Windows.Forms.TextBox();
            this.btnSelectProject = new System.Windows.Forms.Button();
            this.btnDetails = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.gpbDetailsPlanningTemplate = new System.Windows.Forms.GroupBox();
            this.grdRuleOfCredit = new DevExpress.XtraGrid.GridControl();
            this.gvRuleSet = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcError = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RpiMemo = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.gcWarning = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcRULE_SET_NAME = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcRuleName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcRuleText = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcRuleSetID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcRuleID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcSlno = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcSchPercentage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiSchPercentage = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.gcPlannedFinish = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiDate = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.gcPlanDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcWFTeam = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiWF_Team = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.gcWF_TEAM_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcStageNAme = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiWFStage = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.gcStagemode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiStageMode = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.gcApplyonSend = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiSendingOpt = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gcLCSDoce = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiLCS = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.gcAppStatCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiAppStatCode = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.gcIntStatCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiIntStatsCode = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.gcUserRev = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcIsDocAtt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiDocAttType = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.gcDocGen = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiGenealogy = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.gcGenoKey = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcAttachType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiAttachType = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.gcAttachTo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiNewButton = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.rpiWarning = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.rpiDocAttach = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gridView17 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView18 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView19 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView20 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView21 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView22 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView23 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.label2 = new System.Windows.Forms.Label();
            this.WARNING_RPN = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbGenTemplate = new System.Windows.Forms.ToolStripButton();
            this.tsbClear = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gpbContolsPlanningTemplate.SuspendLayout();
            this.gpbDetailsPlanningTemplate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdRuleOfCredit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRuleSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RpiMemo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiSchPercentage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiDate.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiWF_Team)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiWFStage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiStageMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiSendingOpt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiLCS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiAppStatCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiIntStatsCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiDocAttType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiGenealogy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiAttachType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiNewButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiWarning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiDocAttach)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WARNING_RPN)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            this.splitContainer1.Panel1.Controls.Add(this.btnValidateImport);
            this.splitContainer1.Panel1.Controls.Add(this.gpbContolsPlanningTemplate);
            this.splitContainer1.Panel1.Controls.Add(this.btnDetails);
            this.splitContainer1.Panel1.Controls.Add(this.btnClose);
            resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.gpbDetailsPlanningTemplate);
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.optImportFromExcel);
            this.panel1.Controls.Add(this.optImportFromProject);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // optImportFromExcel
            // 
            resources.ApplyResources(this.optImportFromExcel, "optImportFromExcel");
            this.optImportFromExcel.Name = "optImportFromExcel";
            this.optImportFromExcel.UseVisualStyleBackColor = true;
            this.optImportFromExcel.CheckedChanged += new System.EventHandler(this.optImportFromExcel_CheckedChanged);
            // 
            // optImportFromProject
            // 
            resources.ApplyResources(this.optImportFromProject, "optImportFromProject");
            this.optImportFromProject.Checked = true;
            this.optImportFromProject.Name = "optImportFromProject";
            this.optImportFromProject.TabStop = true;
            this.optImportFromProject.UseVisualStyleBackColor = true;
            this.optImportFromProject.CheckedChanged += new System.EventHandler(this.optImportFromProject_CheckedChanged);
            // 
            // btnValidateImport
            // 
            resources.ApplyResources(this.btnValidateImport, "btnValidateImport");
            this.btnValidateImport.Name = "btnValidateImport";
            this.btnValidateImport.UseVisualStyleBackColor = true;
            this.btnValidateImport.Click += new System.EventHandler(this.btnValidateImport_Click);
            // 
            // gpbContolsPlanningTemplate
            // 
            this.gpbContolsPlanningTemplate.Controls.Add(this.label4);
            this.gpbContolsPlanningTemplate.Controls.Add(this.label1);
            this.gpbContolsPlanningTemplate.Controls.Add(this.label3);
            this.gpbContolsPlanningTemplate.Controls.Add(this.txtOrder);
            this.gpbContolsPlanningTemplate.Controls.Add(this.btnSelectProject);
            resources.ApplyResources(this.gpbContolsPlanningTemplate, "gpbContolsPlanningTemplate");
            this.gpbContolsPlanningTemplate.Name = "gpbContolsPlanningTemplate";
            this.gpbContolsPlanningTemplate.TabStop = false;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txtOrder
            // 
            resources.ApplyResources(this.txtOrder, "txtOrder");
            this.txtOrder.Name = "txtOrder";
            this.txtOrder.ReadOnly = true;
            // 
            // btnSelectProject
            // 
            resources.ApplyResources(this.btnSelectProject, "btnSelectProject");
            this.btnSelectProject.Name = "btnSelectProject";
            this.btnSelectProject.UseVisualStyleBackColor = true;
            this.btnSelectProject.Click += new System.EventHandler(this.btnSelectProject_Click);
            // 
            // btnDetails
            // 
            resources.ApplyResources(this.btnDetails, "btnDetails");
            this.btnDetails.Name = "btnDetails";
            this.btnDetails.UseVisualStyleBackColor = true;
            this.btnDetails.Click += new System.EventHandler(this.btnDetails_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // gpbDetailsPlanningTemplate
            // 
            this.gpbDetailsPlanningTemplate.Controls.Add(this.grdRuleOfCredit);
            this.gpbDetailsPlanningTemplate.Controls.Add(this.label2);
            resources.ApplyResources(this.gpbDetailsPlanningTemplate, "gpbDetailsPlanningTemplate");
            this.gpbDetailsPlanningTemplate.Name = "gpbDetailsPlanningTemplate";
            this.gpbDetailsPlanningTemplate.TabStop = false;
            // 
            // grdRuleOfCredit
            // 
            this.grdRuleOfCredit.AllowDrop = true;
            resources.ApplyResources(this.grdRuleOfCredit, "grdRuleOfCredit");
            this.grdRuleOfCredit.MainView = this.gvRuleSet;
            this.grdRuleOfCredit.Name = "grdRuleOfCredit";
            this.grdRuleOfCredit.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpiSchPercentage,
            this.rpiDate,
            this.rpiAppStatCode,
            this.rpiLCS,
            this.rpiNewButton,
            this.rpiWarning,
            this.rpiDocAttach,
            this.rpiSendingOpt,
            this.rpiGenealogy,
            this.rpiIntStatsCode,
            this.rpiWF_Team,
            this.rpiWFStage,
            this.rpiStageMode,
            this.RpiMemo,
            this.rpiDocAttType,
            this.rpiAttachType});
            this.grdRuleOfCredit.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvRuleSet,
            this.gridView17,
            this.gridView18,
            this.gridView19,
            this.gridView20,
            this.gridView21,
            this.gridView22,
            this.gridView23});
            // 
            // gvRuleSet
            // 
            this.gvRuleSet.Appearance.GroupPanel.BackColor = System.Drawing.SystemColors.Control;
            this.gvRuleSet.Appearance.GroupPanel.ForeColor = System.Drawing.Color.Black;
            this.gvRuleSet.Appearance.GroupPanel.Options.UseBackColor = true;
            this.gvRuleSet.Appearance.GroupPanel.Options.UseForeColor = true;
            this.gvRuleSet.Appearance.GroupRow.BackColor = System.Drawing.SystemColors.Window;
            this.gvRuleSet.Appearance.GroupRow.ForeColor = System.Drawing.Color.Blue;
            this.gvRuleSet.Appearance.GroupRow.Options.UseBackColor = true;
            this.gvRuleSet.Appearance.GroupRow.Options.UseForeColor = true;
            this.gvRuleSet.Appearance.HeaderPanel.BackColor = System.Drawing.SystemColors.Control;
            this.gvRuleSet.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.gvRuleSet.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcError,
            this.gcWarning,
            this.gcRULE_SET_NAME,
            this.gcRuleName,
            this.gcRuleText,
            this.gcRuleSetID,
            this.gcRuleID,
            this.gcSlno,
            this.gcSchPercentage,
            this.gcPlannedFinish,
            this.gcPlanDate,
            this.gcWFTeam,
            this.gcWF_TEAM_ID,
            this.gcStageNAme,
            this.gcStagemode,
            this.gcApplyonSend,
            this.gcLCSDoce,
            this.gcAppStatCode,
            this.gcIntStatCode,
            this.gcUserRev,
            this.gcIsDocAtt,
            this.gcDocGen,
            this.gcGenoKey,
            this.gcAttachType,
            this.gcAttachTo,
            this.gridColumn1});
            this.gvRuleSet.GridControl = this.grdRuleOfCredit;
            this.gvRuleSet.GroupCount = 1;
            resources.ApplyResources(this.gvRuleSet, "gvRuleSet");
            this.gvRuleSet.Name = "gvRuleSet";
            this.gvRuleSet.OptionsCustomization.AllowFilter = false;
            this.gvRuleSet.OptionsDetail.EnableDetailToolTip = true;
            this.gvRuleSet.OptionsMenu.EnableFooterMenu = false;
            this.gvRuleSet.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvRuleSet.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvRuleSet.OptionsView.ColumnAutoWidth = false;
            this.gvRuleSet.OptionsView.ShowGroupPanel = false;
            this.gvRuleSet.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcRULE_SET_NAME, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gvRuleSet.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gvRuleSet_CustomDrawCell);
            this.gvRuleSet.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gvRuleSet_RowStyle);
            this.gvRuleSet.TopRowChanged += new System.EventHandler(this.gvRuleSet_TopRowChanged);
            this.gvRuleSet.Layout += new System.EventHandler(this.gvRuleSet_Layout);
            // 
            // gcError
            // 
            resources.ApplyResources(this.gcError, "gcError");
            this.gcError.ColumnEdit = this.RpiMemo;
            this.gcError.FieldName = "IS_ERROR";
            this.gcError.Name = "gcError";
            this.gcError.OptionsColumn.ReadOnly = true;
            // 
            // RpiMemo
            // 
            resources.ApplyResources(this.RpiMemo, "RpiMemo");
            this.RpiMemo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("RpiMemo.Buttons"))))});
            this.RpiMemo.Name = "RpiMemo";
            this.RpiMemo.ReadOnly = true;
            this.RpiMemo.ShowIcon = false;
            // 
            // gcWarning
            // 
            resources.ApplyResources(this.gcWarning, "gcWarning");
            this.gcWarning.ColumnEdit = this.RpiMemo;
            this.gcWarning.FieldName = "IS_WARNING";
            this.gcWarning.Name = "gcWarning";
            this.gcWarning.OptionsColumn.ReadOnly = true;
            // 
            // gcRULE_SET_NAME
            // 
            resources.ApplyResources(this.gcRULE_SET_NAME, "gcRULE_SET_NAME");
            this.gcRULE_SET_NAME.FieldName = "RULE_SET_NAME";
            this.gcRULE_SET_NAME.Name = "gcRULE_SET_NAME";
            this.gcRULE_SET_NAME.OptionsColumn.AllowEdit = false;
            this.gcRULE_SET_NAME.OptionsColumn.AllowMove = false;
            // 
            // gcRuleName
            // 
            resources.ApplyResources(this.gcRuleName, "gcRuleName");
            this.gcRuleName.FieldName = "RULE_DESCRIPTION";
            this.gcRuleName.Name = "gcRuleName";
            this.gcRuleName.OptionsColumn.AllowEdit = false;
            // 
            // gcRuleText
            // 
            resources.ApplyResources(this.gcRuleText, "gcRuleText");
            this.gcRuleText.ColumnEdit = this.RpiMemo;
            this.gcRuleText.FieldName = "RULE_TEXT";
            this.gcRuleText.Name = "gcRuleText";
            this.gcRuleText.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gcRuleSetID
            // 
            resources.ApplyResources(this.gcRuleSetID, "gcRuleSetID");
            this.gcRuleSetID.FieldName = "RULE_SET_ID";
            this.gcRuleSetID.Name = "gcRuleSetID";
            this.gcRuleSetID.OptionsColumn.AllowEdit = false;
            this.gcRuleSetID.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gcRuleID
            // 
            resources.ApplyResources(this.gcRuleID, "gcRuleID");
            this.gcRuleID.FieldName = "RULE_ID";
            this.gcRuleID.Name = "gcRuleID";
            this.gcRuleID.OptionsColumn.AllowEdit = false;
            this.gcRuleID.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gcSlno
            // 
            resources.ApplyResources(this.gcSlno, "gcSlno");
            this.gcSlno.FieldName = "SL_NO";
            this.gcSlno.Name = "gcSlno";
            this.gcSlno.OptionsColumn.AllowEdit = false;
            this.gcSlno.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gcSchPercentage
            // 
            resources.ApplyResources(this.gcSchPercentage, "gcSchPercentage");
            this.gcSchPercentage.ColumnEdit = this.rpiSchPercentage;
            this.gcSchPercentage.FieldName = "COMPLETION_PERCENTAGE_RULE";
            this.gcSchPercentage.Name = "gcSchPercentage";
            this.gcSchPercentage.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // rpiSchPercentage
            // 
            resources.ApplyResources(this.rpiSchPercentage, "rpiSchPercentage");
            this.rpiSchPercentage.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.rpiSchPercentage.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.rpiSchPercentage.Name = "rpiSchPercentage";
            // 
            // gcPlannedFinish
            // 
            resources.ApplyResources(this.gcPlannedFinish, "gcPlannedFinish");
            this.gcPlannedFinish.ColumnEdit = this.rpiDate;
            this.gcPlannedFinish.FieldName = "PLAN_FINISH_DATE";
            this.gcPlannedFinish.Name = "gcPlannedFinish";
            this.gcPlannedFinish.OptionsColumn.ReadOnly = true;
            this.gcPlannedFinish.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // rpiDate
            // 
            resources.ApplyResources(this.rpiDate, "rpiDate");
            this.rpiDate.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpiDate.Buttons"))))});
            this.rpiDate.Name = "rpiDate";
            this.rpiDate.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // gcPlanDate
            // 
            resources.ApplyResources(this.gcPlanDate, "gcPlanDate");
            this.gcPlanDate.ColumnEdit = this.rpiDate;
            this.gcPlanDate.FieldName = "FORECAST_FINISH_DATE";
            this.gcPlanDate.Name = "gcPlanDate";
            this.gcPlanDate.OptionsColumn.ReadOnly = true;
            this.gcPlanDate.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gcWFTeam
            // 
            resources.ApplyResources(this.gcWFTeam, "gcWFTeam");
            this.gcWFTeam.ColumnEdit = this.rpiWF_Team;
            this.gcWFTeam.FieldName = "WF_TEAM_NAME";
            this.gcWFTeam.Name = "gcWFTeam";
            this.gcWFTeam.OptionsColumn.ReadOnly = true;
            this.gcWFTeam.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // rpiWF_Team
            // 
            resources.ApplyResources(this.rpiWF_Team, "rpiWF_Team");
            this.rpiWF_Team.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.rpiWF_Team.Name = "rpiWF_Team";
            this.rpiWF_Team.Click += new System.EventHandler(this.rpiWF_Team_Click);
            // 
            // gcWF_TEAM_ID
            // 
            resources.ApplyResources(this.gcWF_TEAM_ID, "gcWF_TEAM_ID");
            this.gcWF_TEAM_ID.FieldName = "WF_TEAM_ID";
            this.gcWF_TEAM_ID.Name = "gcWF_TEAM_ID";
            this.gcWF_TEAM_ID.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gcStageNAme
            // 
            resources.ApplyResources(this.gcStageNAme, "gcStageNAme");
            this.gcStageNAme.ColumnEdit = this.rpiWFStage;
            this.gcStageNAme.FieldName = "STAGE_NAME";
            this.gcStageNAme.Name = "gcStageNAme";
            this.gcStageNAme.OptionsColumn.ReadOnly = true;
            this.gcStageNAme.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // rpiWFStage
            // 
            resources.ApplyResources(this.rpiWFStage, "rpiWFStage");
            this.rpiWFStage.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.rpiWFStage.Name = "rpiWFStage";
            this.rpiWFStage.Click += new System.EventHandler(this.rpiWFStage_Click);
            // 
            // gcStagemode
            // 
            resources.ApplyResources(this.gcStagemode, "gcStagemode");
            this.gcStagemode.ColumnEdit = this.rpiStageMode;
            this.gcStagemode.FieldName = "WF_STAGE_MODE";
            this.gcStagemode.Name = "gcStagemode";
            this.gcStagemode.OptionsColumn.AllowEdit = false;
            this.gcStagemode.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // rpiStageMode
            // 
            resources.ApplyResources(this.rpiStageMode, "rpiStageMode");
            this.rpiStageMode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpiStageMode.Buttons"))))});
            this.rpiStageMode.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiStageMode.Items"), resources.GetObject("rpiStageMode.Items1"), ((int)(resources.GetObject("rpiStageMode.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiStageMode.Items3"), resources.GetObject("rpiStageMode.Items4"), ((int)(resources.GetObject("rpiStageMode.Items5"))))});
            this.rpiStageMode.Name = "rpiStageMode";
            // 
            // gcApplyonSend
            // 
            resources.ApplyResources(this.gcApplyonSend, "gcApplyonSend");
            this.gcApplyonSend.ColumnEdit = this.rpiSendingOpt;
            this.gcApplyonSend.FieldName = "APPLY_ONLY_WHILE_ROUTING";
            this.gcApplyonSend.Name = "gcApplyonSend";
            this.gcApplyonSend.OptionsColumn.AllowEdit = false;
            this.gcApplyonSend.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // rpiSendingOpt
            // 
            resources.ApplyResources(this.rpiSendingOpt, "rpiSendingOpt");
            this.rpiSendingOpt.Name = "rpiSendingOpt";
            this.rpiSendingOpt.ValueChecked = 1;
            this.rpiSendingOpt.ValueUnchecked = 0;
            // 
            // gcLCSDoce
            // 
            resources.ApplyResources(this.gcLCSDoce, "gcLCSDoce");
            this.gcLCSDoce.ColumnEdit = this.rpiLCS;
            this.gcLCSDoce.FieldName = "STATUS_CODE";
            this.gcLCSDoce.Name = "gcLCSDoce";
            this.gcLCSDoce.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // rpiLCS
            // 
            resources.ApplyResources(this.rpiLCS, "rpiLCS");
            this.rpiLCS.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.rpiLCS.Name = "rpiLCS";
            this.rpiLCS.Click += new System.EventHandler(this.rpiLCS_Click);
            // 
            // gcAppStatCode
            // 
            resources.ApplyResources(this.gcAppStatCode, "gcAppStatCode");
            this.gcAppStatCode.ColumnEdit = this.rpiAppStatCode;
            this.gcAppStatCode.FieldName = "APP_STAT_CODE";
            this.gcAppStatCode.Name = "gcAppStatCode";
            this.gcAppStatCode.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // rpiAppStatCode
            // 
            resources.ApplyResources(this.rpiAppStatCode, "rpiAppStatCode");
            this.rpiAppStatCode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.rpiAppStatCode.Name = "rpiAppStatCode";
            this.rpiAppStatCode.Click += new System.EventHandler(this.rpiAppStatCode_Click);
            // 
            // gcIntStatCode
            // 
            resources.ApplyResources(this.gcIntStatCode, "gcIntStatCode");
            this.gcIntStatCode.ColumnEdit = this.rpiIntStatsCode;
            this.gcIntStatCode.FieldName = "INTR_STAT_CODE";
            this.gcIntStatCode.Name = "gcIntStatCode";
            this.gcIntStatCode.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // rpiIntStatsCode
            // 
            resources.ApplyResources(this.rpiIntStatsCode, "rpiIntStatsCode");
            this.rpiIntStatsCode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.rpiIntStatsCode.Name = "rpiIntStatsCode";
            this.rpiIntStatsCode.Click += new System.EventHandler(this.rpiIntStatsCode_Click);
            // 
            // gcUserRev
            // 
            resources.ApplyResources(this.gcUserRev, "gcUserRev");
            this.gcUserRev.FieldName = "USER_REV_NO_VALUE";
            this.gcUserRev.Name = "gcUserRev";
            this.gcUserRev.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gcIsDocAtt
            // 
            resources.ApplyResources(this.gcIsDocAtt, "gcIsDocAtt");
            this.gcIsDocAtt.ColumnEdit = this.rpiDocAttType;
            this.gcIsDocAtt.FieldName = "DOCUMENT_ATTACHED";
            this.gcIsDocAtt.Name = "gcIsDocAtt";
            this.gcIsDocAtt.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // rpiDocAttType
            // 
            resources.ApplyResources(this.rpiDocAttType, "rpiDocAttType");
            this.rpiDocAttType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpiDocAttType.Buttons"))))});
            this.rpiDocAttType.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiDocAttType.Items"), resources.GetObject("rpiDocAttType.Items1"), ((int)(resources.GetObject("rpiDocAttType.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiDocAttType.Items3"), resources.GetObject("rpiDocAttType.Items4"), ((int)(resources.GetObject("rpiDocAttType.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiDocAttType.Items6"), resources.GetObject("rpiDocAttType.Items7"), ((int)(resources.GetObject("rpiDocAttType.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiDocAttType.Items9"), resources.GetObject("rpiDocAttType.Items10"), ((int)(resources.GetObject("rpiDocAttType.Items11"))))});
            this.rpiDocAttType.Name = "rpiDocAttType";
            // 
            // gcDocGen
            // 
            resources.ApplyResources(this.gcDocGen, "gcDocGen");
            this.gcDocGen.ColumnEdit = this.rpiGenealogy;
            this.gcDocGen.FieldName = "GENEALOGY_STRING";
            this.gcDocGen.Name = "gcDocGen";
            this.gcDocGen.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // rpiGenealogy
            // 
            resources.ApplyResources(this.rpiGenealogy, "rpiGenealogy");
            this.rpiGenealogy.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.rpiGenealogy.Name = "rpiGenealogy";
            this.rpiGenealogy.Click += new System.EventHandler(this.rpiGenealogy_Click);
            // 
            // gcGenoKey
            // 
            resources.ApplyResources(this.gcGenoKey, "gcGenoKey");
            this.gcGenoKey.FieldName = "GENO_KEY";
            this.gcGenoKey.Name = "gcGenoKey";
            this.gcGenoKey.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gcAttachType
            // 
            resources.ApplyResources(this.gcAttachType, "gcAttachType");
            this.gcAttachType.ColumnEdit = this.rpiAttachType;
            this.gcAttachType.FieldName = "ATTACHMENT_TYPE";
            this.gcAttachType.Name = "gcAttachType";
            this.gcAttachType.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // rpiAttachType
            // 
            resources.ApplyResources(this.rpiAttachType, "rpiAttachType");
            this.rpiAttachType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpiAttachType.Buttons"))))});
            this.rpiAttachType.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiAttachType.Items"), resources.GetObject("rpiAttachType.Items1"), ((int)(resources.GetObject("rpiAttachType.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiAttachType.Items3"), resources.GetObject("rpiAttachType.Items4"), ((int)(resources.GetObject("rpiAttachType.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiAttachType.Items6"), resources.GetObject("rpiAttachType.Items7"), ((int)(resources.GetObject("rpiAttachType.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiAttachType.Items9"), resources.GetObject("rpiAttachType.Items10"), ((int)(resources.GetObject("rpiAttachType.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiAttachType.Items12"), resources.GetObject("rpiAttachType.Items13"), ((int)(resources.GetObject("rpiAttachType.Items14")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiAttachType.Items15"), resources.GetObject("rpiAttachType.Items16"), ((int)(resources.GetObject("rpiAttachType.Items17")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiAttachType.Items18"), resources.GetObject("rpiAttachType.Items19"), ((int)(resources.GetObject("rpiAttachType.Items20")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiAttachType.Items21"), resources.GetObject("rpiAttachType.Items22"), ((int)(resources.GetObject("rpiAttachType.Items23"))))});
            this.rpiAttachType.Name = "rpiAttachType";
            // 
            // gcAttachTo
            // 
            resources.ApplyResources(this.gcAttachTo, "gcAttachTo");
            this.gcAttachTo.ColumnEdit = this.rpiDocAttType;
            this.gcAttachTo.FieldName = "ATTACHED_TO";
            this.gcAttachTo.Name = "gcAttachTo";
            this.gcAttachTo.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gridColumn1
            // 
            resources.ApplyResources(this.gridColumn1, "gridColumn1");
            this.gridColumn1.FieldName = "AVAILABLE";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // rpiNewButton
            // 
            resources.ApplyResources(this.rpiNewButton, "rpiNewButton");
            this.rpiNewButton.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.rpiNewButton.Name = "rpiNewButton";
            this.rpiNewButton.Click += new System.EventHandler(this.rpiNewButton_Click);
            // 
            // rpiWarning
            // 
            this.rpiWarning.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpiWarning.Buttons"))))});
            this.rpiWarning.Name = "rpiWarning";
            this.rpiWarning.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.rpiWarning.ShowIcon = false;
            // 
            // rpiDocAttach
            // 
            resources.ApplyResources(this.rpiDocAttach, "rpiDocAttach");
            this.rpiDocAttach.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpiDocAttach.Buttons"))))});
            this.rpiDocAttach.Items.AddRange(new object[] {
            resources.GetString("rpiDocAttach.Items"),
            resources.GetString("rpiDocAttach.Items1"),
            resources.GetString("rpiDocAttach.Items2"),
            resources.GetString("rpiDocAttach.Items3")});
            this.rpiDocAttach.Name = "rpiDocAttach";
            this.rpiDocAttach.SelectedIndexChanged += new System.EventHandler(this.rpiDocAttach_SelectedIndexChanged);
            this.rpiDocAttach.SelectedValueChanged += new System.EventHandler(this.rpiDocAttach_SelectedValueChanged);
            this.rpiDocAttach.Click += new System.EventHandler(this.rpiDocAttach_Click);
            // 
            // gridView17
            // 
            this.gridView17.GridControl = this.grdRuleOfCredit;
            this.gridView17.Name = "gridView17";
            // 
            // gridView18
            // 
            this.gridView18.GridControl = this.grdRuleOfCredit;
            this.gridView18.Name = "gridView18";
            // 
            // gridView19
            // 
            this.gridView19.GridControl = this.grdRuleOfCredit;
            this.gridView19.Name = "gridView19";
            // 
            // gridView20
            // 
            this.gridView20.GridControl = this.grdRuleOfCredit;
            this.gridView20.Name = "gridView20";
            // 
            // gridView21
            // 
            this.gridView21.GridControl = this.grdRuleOfCredit;
            this.gridView21.Name = "gridView21";
            // 
            // gridView22
            // 
            this.gridView22.GridControl = this.grdRuleOfCredit;
            this.gridView22.Name = "gridView22";
            // 
            // gridView23
            // 
            this.gridView23.GridControl = this.grdRuleOfCredit;
            this.gridView23.Name = "gridView23";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // WARNING_RPN
            // 
            resources.ApplyResources(this.WARNING_RPN, "WARNING_RPN");
            this.WARNING_RPN.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("WARNING_RPN.Buttons"))))});
            this.WARNING_RPN.Name = "WARNING_RPN";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbGenTemplate,
            this.tsbClear});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // tsbGenTemplate
            // 
            this.tsbGenTemplate.Image = global::WorkOrder.Properties.Resources.Excel_166;
            resources.ApplyResources(this.tsbGenTemplate, "tsbGenTemplate");
            this.tsbGenTemplate.Name = "tsbGenTemplate";
            this.tsbGenTemplate.Click += new System.EventHandler(this.tsbGenTemplate_Click);
            // 
            // tsbClear
            // 
            resources.ApplyResources(this.tsbClear, "tsbClear");
            this.tsbClear.Name = "tsbClear";
            this.tsbClear.Click += new System.EventHandler(this.tsbClear_Click);
            // 
            // frmImportPlanningTemplates
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmImportPlanningTemplates";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmImportPlanningTemplate_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.gpbContolsPlanningTemplate.ResumeLayout(false);
            this.gpbContolsPlanningTemplate.PerformLayout();
            this.gpbDetailsPlanningTemplate.ResumeLayout(false);
            this.gpbDetailsPlanningTemplate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdRuleOfCredit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRuleSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RpiMemo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiSchPercentage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiDate.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiWF_Team)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiWFStage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiStageMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiSendingOpt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiLCS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiAppStatCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiIntStatsCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiDocAttType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiGenealogy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiAttachType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiNewButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiWarning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiDocAttach)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WARNING_RPN)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
