namespace WorkOrder
{
    partial class frmOrder
    {
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOrder));
            this.gvRuleSet.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.gvRuleSet_InvalidRowException);
            this.gvRuleSet.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.gvRuleSet_ValidateRow);
            this.gvRuleSet.InvalidValueException += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.gvRuleSet_InvalidValueException);
            // 
            // gridColumn29
            // 
            resources.ApplyResources(this.gridColumn29, "gridColumn29");
            this.gridColumn29.FieldName = "RULE_SET_CAPTION";
            this.gridColumn29.FieldNameSortGroup = "RULE_SET_ID";
            this.gridColumn29.Name = "gridColumn29";
            this.gridColumn29.OptionsColumn.AllowMove = false;
            this.gridColumn29.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // gridColumn3
            // 
            resources.ApplyResources(this.gridColumn3, "gridColumn3");
            this.gridColumn3.FieldName = "RULE_SET_NAME";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.AllowEdit = false;
            this.gridColumn3.OptionsColumn.AllowMove = false;
            // 
            // gridColumn8
            // 
            resources.ApplyResources(this.gridColumn8, "gridColumn8");
            this.gridColumn8.FieldName = "RULE_SET_ID";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.OptionsColumn.AllowEdit = false;
            this.gridColumn8.OptionsColumn.AllowMove = false;
            this.gridColumn8.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gridColumn11
            // 
            resources.ApplyResources(this.gridColumn11, "gridColumn11");
            this.gridColumn11.FieldName = "RULE_DESCRIPTION";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.OptionsColumn.AllowEdit = false;
            this.gridColumn11.OptionsColumn.AllowMove = false;
            // 
            // gridColumn12
            // 
            resources.ApplyResources(this.gridColumn12, "gridColumn12");
            this.gridColumn12.FieldName = "RULE_ID";
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.OptionsColumn.AllowEdit = false;
            this.gridColumn12.OptionsColumn.AllowMove = false;
            this.gridColumn12.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gridColumn13
            // 
            resources.ApplyResources(this.gridColumn13, "gridColumn13");
            this.gridColumn13.FieldName = "SL_NO";
            this.gridColumn13.Name = "gridColumn13";
            this.gridColumn13.OptionsColumn.AllowEdit = false;
            this.gridColumn13.OptionsColumn.AllowMove = false;
            this.gridColumn13.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            // 
            // gridColumn14
            // 
            resources.ApplyResources(this.gridColumn14, "gridColumn14");
            this.gridColumn14.FieldName = "WF_TEAM_NAME";
            this.gridColumn14.Name = "gridColumn14";
            this.gridColumn14.OptionsColumn.AllowEdit = false;
            this.gridColumn14.OptionsColumn.AllowMove = false;
            // 
            // gridColumn15
            // 
            resources.ApplyResources(this.gridColumn15, "gridColumn15");
            this.gridColumn15.FieldName = "WF_TEAM_ID";
            this.gridColumn15.Name = "gridColumn15";
            this.gridColumn15.OptionsColumn.AllowEdit = false;
            this.gridColumn15.OptionsColumn.AllowMove = false;
            this.gridColumn15.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gridColumn16
            // 
            resources.ApplyResources(this.gridColumn16, "gridColumn16");
            this.gridColumn16.FieldName = "STAGE_NAME";
            this.gridColumn16.Name = "gridColumn16";
            this.gridColumn16.OptionsColumn.AllowEdit = false;
            this.gridColumn16.OptionsColumn.AllowMove = false;
            // 
            // gridColumn17
            // 
            resources.ApplyResources(this.gridColumn17, "gridColumn17");
            this.gridColumn17.FieldName = "STATUS_CODE";
            this.gridColumn17.Name = "gridColumn17";
            this.gridColumn17.OptionsColumn.AllowEdit = false;
            this.gridColumn17.OptionsColumn.AllowMove = false;
            // 
            // gridColumn20
            // 
            resources.ApplyResources(this.gridColumn20, "gridColumn20");
            this.gridColumn20.FieldName = "APP_STAT_CODE";
            this.gridColumn20.Name = "gridColumn20";
            this.gridColumn20.OptionsColumn.AllowEdit = false;
            this.gridColumn20.OptionsColumn.AllowMove = false;
            // 
            // gridColumn24
            // 
            resources.ApplyResources(this.gridColumn24, "gridColumn24");
            this.gridColumn24.FieldName = "INT_APPR_STATUS_CODE";
            this.gridColumn24.Name = "gridColumn24";
            this.gridColumn24.OptionsColumn.AllowEdit = false;
            this.gridColumn24.OptionsColumn.AllowMove = false;
            // 
            // gridColumn25
            // 
            resources.ApplyResources(this.gridColumn25, "gridColumn25");
            this.gridColumn25.FieldName = "USER_REV_NO";
            this.gridColumn25.Name = "gridColumn25";
            this.gridColumn25.OptionsColumn.AllowEdit = false;
            this.gridColumn25.OptionsColumn.AllowMove = false;
            // 
            // gcPlanFinshDate
            // 
            resources.ApplyResources(this.gcPlanFinshDate, "gcPlanFinshDate");
            this.gcPlanFinshDate.ColumnEdit = this.repositoryItemDateEdit1;
            this.gcPlanFinshDate.FieldName = "PLAN_FINISH_DATE";
            this.gcPlanFinshDate.Name = "gcPlanFinshDate";
            this.gcPlanFinshDate.OptionsColumn.AllowMove = false;
            // 
            // repositoryItemDateEdit1
            // 
            resources.ApplyResources(this.repositoryItemDateEdit1, "repositoryItemDateEdit1");
            this.repositoryItemDateEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemDateEdit1.Buttons"))))});
            this.repositoryItemDateEdit1.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemDateEdit1.Mask.EditMask = resources.GetString("repositoryItemDateEdit1.Mask.EditMask");
            this.repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
            this.repositoryItemDateEdit1.EditValueChanged += new System.EventHandler(this.repositoryItemDateEdit1_EditValueChanged);
            this.repositoryItemDateEdit1.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.repositoryItemDateEdit1_EditValueChanging);
            this.repositoryItemDateEdit1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.repositoryItemDateEdit1_KeyPress);
            this.repositoryItemDateEdit1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.repositoryItemDateEdit1_KeyUp);
            // 
            // gcForeCastFinishDate
            // 
            resources.ApplyResources(this.gcForeCastFinishDate, "gcForeCastFinishDate");
            this.gcForeCastFinishDate.ColumnEdit = this.repositoryItemDateEdit1;
            this.gcForeCastFinishDate.FieldName = "FORECAST_FINISH_DATE";
            this.gcForeCastFinishDate.Name = "gcForeCastFinishDate";
            this.gcForeCastFinishDate.OptionsColumn.AllowMove = false;
            // 
            // gridColumn28
            // 
            resources.ApplyResources(this.gridColumn28, "gridColumn28");
            this.gridColumn28.ColumnEdit = this.repositoryItemSpinEdit1;
            this.gridColumn28.FieldName = "COMPLETION_PERCENTAGE_RULE";
            this.gridColumn28.Name = "gridColumn28";
            this.gridColumn28.OptionsColumn.AllowMove = false;
            // 
            // repositoryItemSpinEdit1
            // 
            resources.ApplyResources(this.repositoryItemSpinEdit1, "repositoryItemSpinEdit1");
            this.repositoryItemSpinEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemSpinEdit1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.repositoryItemSpinEdit1.EditFormat.FormatString = "d";
            this.repositoryItemSpinEdit1.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.repositoryItemSpinEdit1.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
            this.repositoryItemSpinEdit1.EditValueChanged += new System.EventHandler(this.repositoryItemSpinEdit1_EditValueChanged);
            // 
            // gcCustomerPercentage
            // 
            resources.ApplyResources(this.gcCustomerPercentage, "gcCustomerPercentage");
            this.gcCustomerPercentage.ColumnEdit = this.repositoryItemSpinEdit1;
            this.gcCustomerPercentage.FieldName = "COMPLETION_CUST_PERCENTAGE_RULE";
            this.gcCustomerPercentage.Name = "gcCustomerPercentage";
            this.gcCustomerPercentage.OptionsColumn.AllowMove = false;
            // 
            // gcRuleText
            // 
            resources.ApplyResources(this.gcRuleText, "gcRuleText");
            this.gcRuleText.FieldName = "RULE_TEXT";
            this.gcRuleText.Name = "gcRuleText";
            this.gcRuleText.OptionsColumn.AllowEdit = false;
            this.gcRuleText.OptionsColumn.AllowMove = false;
            this.gcRuleText.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gridView24
            // 
            this.gridView24.GridControl = this.grdRuleOfCredit;
            this.gridView24.Name = "gridView24";
            // 
            // gridView25
            // 
            this.gridView25.GridControl = this.grdRuleOfCredit;
            this.gridView25.Name = "gridView25";
            // 
            // gridView26
            // 
            this.gridView26.GridControl = this.grdRuleOfCredit;
            this.gridView26.Name = "gridView26";
            // 
            // gridView27
            // 
            this.gridView27.GridControl = this.grdRuleOfCredit;
            this.gridView27.Name = "gridView27";
            // 
            // gridView28
            // 
            this.gridView28.GridControl = this.grdRuleOfCredit;
            this.gridView28.Name = "gridView28";
            // 
            // gridView29
            // 
            this.gridView29.GridControl = this.grdRuleOfCredit;
            this.gridView29.Name = "gridView29";
            // 
            // gridView30
            // 
            this.gridView30.GridControl = this.grdRuleOfCredit;
            this.gridView30.Name = "gridView30";
            // 
            // pnlUpDown
            // 
            this.pnlUpDown.Controls.Add(this.btnUp);
            this.pnlUpDown.Controls.Add(this.btnDown);
            resources.ApplyResources(this.pnlUpDown, "pnlUpDown");
            this.pnlUpDown.Name = "pnlUpDown";
            // 
            // btnUp
            // 
            resources.ApplyResources(this.btnUp, "btnUp");
            this.btnUp.Name = "btnUp";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnDown
            // 
            resources.ApplyResources(this.btnDown, "btnDown");
            this.btnDown.Name = "btnDown";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // tlpPlanningProperties
            // 
            resources.ApplyResources(this.tlpPlanningProperties, "tlpPlanningProperties");
            this.tlpPlanningProperties.Controls.Add(this.btnBulkCreate, 0, 7);
            this.tlpPlanningProperties.Controls.Add(this.btnAddRuleSet, 0, 0);
            this.tlpPlanningProperties.Controls.Add(this.btnRuleRemove, 0, 3);
            this.tlpPlanningProperties.Controls.Add(this.btnImport, 0, 5);
            this.tlpPlanningProperties.Controls.Add(this.btnRefreshWBS, 0, 4);
            this.tlpPlanningProperties.Controls.Add(this.btnAddRule, 0, 1);
            this.tlpPlanningProperties.Controls.Add(this.btnRuleProperty, 0, 2);
            this.tlpPlanningProperties.Controls.Add(this.btnScheduling, 0, 8);
            this.tlpPlanningProperties.Name = "tlpPlanningProperties";
            this.tlpPlanningProperties.Paint += new System.Windows.Forms.PaintEventHandler(this.tlpPlanningProperties_Paint);
            // 
            // btnBulkCreate
            // 
            resources.ApplyResources(this.btnBulkCreate, "btnBulkCreate");
            this.btnBulkCreate.Name = "btnBulkCreate";
            this.btnBulkCreate.UseVisualStyleBackColor = true;
            this.btnBulkCreate.Click += new System.EventHandler(this.btnBulkCreate_Click);
            // 
            // btnAddRuleSet
            // 
            resources.ApplyResources(this.btnAddRuleSet, "btnAddRuleSet");
            this.btnAddRuleSet.Name = "btnAddRuleSet";
            this.btnAddRuleSet.UseVisualStyleBackColor = true;
            this.btnAddRuleSet.Click += new System.EventHandler(this.btnAddRuleSet_Click);
            // 
            // btnRuleRemove
            // 
            resources.ApplyResources(this.btnRuleRemove, "btnRuleRemove");
            this.btnRuleRemove.Name = "btnRuleRemove";
            this.btnRuleRemove.UseVisualStyleBackColor = true;
            this.btnRuleRemove.Click += new System.EventHandler(this.btnRuleRemove_Click);
            // 
            // btnRefreshWBS
            // 
            resources.ApplyResources(this.btnRefreshWBS, "btnRefreshWBS");
            this.btnRefreshWBS.Name = "btnRefreshWBS";
            this.btnRefreshWBS.UseVisualStyleBackColor = true;
            this.btnRefreshWBS.Click += new System.EventHandler(this.btnRefreshWBS_Click);
            // 
            // btnAddRule
            // 
            resources.ApplyResources(this.btnAddRule, "btnAddRule");
            this.btnAddRule.Name = "btnAddRule";
            this.btnAddRule.UseVisualStyleBackColor = true;
            this.btnAddRule.Click += new System.EventHandler(this.btnAddRule_Click);
            // 
            // btnRuleProperty
            // 
            resources.ApplyResources(this.btnRuleProperty, "btnRuleProperty");
            this.btnRuleProperty.Name = "btnRuleProperty";
            this.btnRuleProperty.UseVisualStyleBackColor = true;
            this.btnRuleProperty.Click += new System.EventHandler(this.btnRuleProperty_Click);
            // 
            // btnScheduling
            // 
            resources.ApplyResources(this.btnScheduling, "btnScheduling");
            this.btnScheduling.Name = "btnScheduling";
            this.btnScheduling.UseVisualStyleBackColor = true;
            this.btnScheduling.Click += new System.EventHandler(this.btnScheduling_Click);
            // 
            // tpLCS
            // 
            this.tpLCS.Controls.Add(this.panel14);
            resources.ApplyResources(this.tpLCS, "tpLCS");
            this.tpLCS.Name = "tpLCS";
            this.tpLCS.UseVisualStyleBackColor = true;
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.panel24);
            this.panel14.Controls.Add(this.panel17);
            resources.ApplyResources(this.panel14, "panel14");
            this.panel14.Name = "panel14";
            // 
            // panel24
            // 
            this.panel24.Controls.Add(this.grdLCS);
            resources.ApplyResources(this.panel24, "panel24");
            this.panel24.Name = "panel24";
            // 
            // grdLCS
            // 
            resources.ApplyResources(this.grdLCS, "grdLCS");
            this.grdLCS.MainView = this.gvLCS;
            this.grdLCS.Name = "grdLCS";
            this.grdLCS.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoExEdit1,
            this.repositoryItemMemoExEdit2,
            this.repositoryItemMemoExEdit3});
            this.grdLCS.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvLCS});
            this.grdLCS.Click += new System.EventHandler(this.grdLCS_Click);
            this.grdLCS.MouseClick += new System.Windows.Forms.MouseEventHandler(this.grdLCS_MouseClick);
            // 
            // gvLCS
            // 
            this.gvLCS.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcLCSCode,
            this.gcLcsDesc,
            this.gcRevSeries,
            this.gcType,
            this.treeListColumn9,
            this.treeListColumn11,
            this.treeListColumn12,
            this.gcEstimated});
            this.gvLCS.GridControl = this.grdLCS;
            this.gvLCS.Name = "gvLCS";
            this.gvLCS.OptionsBehavior.Editable = false;
            this.gvLCS.OptionsCustomization.AllowColumnMoving = false;
            this.gvLCS.OptionsCustomization.AllowColumnResizing = false;
            this.gvLCS.OptionsCustomization.AllowFilter = false;
            this.gvLCS.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvLCS.OptionsView.ColumnAutoWidth = false;
            this.gvLCS.OptionsView.ShowGroupPanel = false;
            // 
            // gcLCSCode
            // 
            resources.ApplyResources(this.gcLCSCode, "gcLCSCode");
            this.gcLCSCode.FieldName = "STATUS_CODE";
            this.gcLCSCode.Name = "gcLCSCode";
            this.gcLCSCode.OptionsColumn.AllowIncrementalSearch = false;
            this.gcLCSCode.OptionsColumn.AllowShowHide = false;
            this.gcLCSCode.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gcLCSCode.OptionsColumn.ShowInCustomizationForm = false;
            this.gcLCSCode.OptionsColumn.TabStop = false;
            // 
            // gcLcsDesc
            // 
            resources.ApplyResources(this.gcLcsDesc, "gcLcsDesc");
            this.gcLcsDesc.FieldName = "STATUS_DESC";
            this.gcLcsDesc.Name = "gcLcsDesc";
            this.gcLcsDesc.OptionsColumn.AllowIncrementalSearch = false;
            this.gcLcsDesc.OptionsColumn.AllowShowHide = false;
            this.gcLcsDesc.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gcLcsDesc.OptionsColumn.ShowInCustomizationForm = false;
            this.gcLcsDesc.OptionsColumn.TabStop = false;
            // 
            // gcRevSeries
            // 
            resources.ApplyResources(this.gcRevSeries, "gcRevSeries");
            this.gcRevSeries.FieldName = "DESCR";
            this.gcRevSeries.Name = "gcRevSeries";
            this.gcRevSeries.OptionsColumn.AllowIncrementalSearch = false;
            this.gcRevSeries.OptionsColumn.AllowShowHide = false;
            this.gcRevSeries.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gcRevSeries.OptionsColumn.ShowInCustomizationForm = false;
            this.gcRevSeries.OptionsColumn.TabStop = false;
            // 
            // gcType
            // 
            resources.ApplyResources(this.gcType, "gcType");
            this.gcType.FieldName = "STATUS";
            this.gcType.Name = "gcType";
            this.gcType.OptionsColumn.AllowIncrementalSearch = false;
            this.gcType.OptionsColumn.AllowShowHide = false;
            this.gcType.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gcType.OptionsColumn.ShowInCustomizationForm = false;
            this.gcType.OptionsColumn.TabStop = false;
            // 
            // treeListColumn9
            // 
            resources.ApplyResources(this.treeListColumn9, "treeListColumn9");
            this.treeListColumn9.FieldName = "STATUS_TYPE";
            this.treeListColumn9.Name = "treeListColumn9";
            this.treeListColumn9.OptionsColumn.AllowIncrementalSearch = false;
            this.treeListColumn9.OptionsColumn.AllowShowHide = false;
            this.treeListColumn9.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.treeListColumn9.OptionsColumn.ShowInCustomizationForm = false;
            this.treeListColumn9.OptionsColumn.TabStop = false;
            // 
            // treeListColumn11
            // 
            resources.ApplyResources(this.treeListColumn11, "treeListColumn11");
            this.treeListColumn11.FieldName = "REV_SERIES_ID";
            this.treeListColumn11.Name = "treeListColumn11";
            this.treeListColumn11.OptionsColumn.AllowIncrementalSearch = false;
            this.treeListColumn11.OptionsColumn.AllowShowHide = false;
            this.treeListColumn11.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.treeListColumn11.OptionsColumn.ShowInCustomizationForm = false;
            this.treeListColumn11.OptionsColumn.TabStop = false;
            // 
            // treeListColumn12
            // 
            resources.ApplyResources(this.treeListColumn12, "treeListColumn12");
            this.treeListColumn12.FieldName = "ORD_LCS_ID";
            this.treeListColumn12.Name = "treeListColumn12";
            this.treeListColumn12.OptionsColumn.AllowIncrementalSearch = false;
            this.treeListColumn12.OptionsColumn.AllowShowHide = false;
            this.treeListColumn12.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.treeListColumn12.OptionsColumn.ShowInCustomizationForm = false;
            this.treeListColumn12.OptionsColumn.TabStop = false;
            // 
            // gcEstimated
            // 
            resources.ApplyResources(this.gcEstimated, "gcEstimated");
            this.gcEstimated.FieldName = "ESTIMATED_EFFORT";
            this.gcEstimated.Name = "gcEstimated";
            this.gcEstimated.OptionsColumn.AllowEdit = false;
            this.gcEstimated.OptionsColumn.AllowIncrementalSearch = false;
            this.gcEstimated.OptionsColumn.AllowMove = false;
            this.gcEstimated.OptionsColumn.AllowShowHide = false;
            this.gcEstimated.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gcEstimated.OptionsColumn.ShowInCustomizationForm = false;
            this.gcEstimated.OptionsColumn.TabStop = false;
            // 
            // repositoryItemMemoExEdit1
            // 
            resources.ApplyResources(this.repositoryItemMemoExEdit1, "repositoryItemMemoExEdit1");
            this.repositoryItemMemoExEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemMemoExEdit1.Buttons"))))});
            this.repositoryItemMemoExEdit1.Name = "repositoryItemMemoExEdit1";
            this.repositoryItemMemoExEdit1.ReadOnly = true;
            this.repositoryItemMemoExEdit1.ShowIcon = false;
            // 
            // repositoryItemMemoExEdit2
            // 
            resources.ApplyResources(this.repositoryItemMemoExEdit2, "repositoryItemMemoExEdit2");
            this.repositoryItemMemoExEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemMemoExEdit2.Buttons"))))});
            this.repositoryItemMemoExEdit2.Name = "repositoryItemMemoExEdit2";
            this.repositoryItemMemoExEdit2.ReadOnly = true;
            this.repositoryItemMemoExEdit2.ShowIcon = false;
            // 
            // repositoryItemMemoExEdit3
            // 
            resources.ApplyResources(this.repositoryItemMemoExEdit3, "repositoryItemMemoExEdit3");
            this.repositoryItemMemoExEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemMemoExEdit3.Buttons"))))});
            this.repositoryItemMemoExEdit3.Name = "repositoryItemMemoExEdit3";
            this.repositoryItemMemoExEdit3.ReadOnly = true;
            this.repositoryItemMemoExEdit3.ShowIcon = false;
            // 
            // panel17
            // 
            this.panel17.Controls.Add(this.btnUserGroupsLCS);
            this.panel17.Controls.Add(this.btnLcsAdd);
            this.panel17.Controls.Add(this.btnLcsRemove);
            this.panel17.Controls.Add(this.btnLcsEdit);
            resources.ApplyResources(this.panel17, "panel17");
            this.panel17.Name = "panel17";
            // 
            // btnUserGroupsLCS
            // 
            resources.ApplyResources(this.btnUserGroupsLCS, "btnUserGroupsLCS");
            this.btnUserGroupsLCS.Name = "btnUserGroupsLCS";
            this.btnUserGroupsLCS.UseVisualStyleBackColor = true;
            this.btnUserGroupsLCS.Click += new System.EventHandler(this.btnUserGroupsLCS_Click);
            // 
            // btnLcsAdd
            // 
            this.btnLcsAdd.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.btnLcsAdd, "btnLcsAdd");
            this.btnLcsAdd.Name = "btnLcsAdd";
            this.btnLcsAdd.Click += new System.EventHandler(this.btnLcsAdd_Click);
            // 
            // btnLcsRemove
            // 
            this.btnLcsRemove.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.btnLcsRemove, "btnLcsRemove");
            this.btnLcsRemove.Name = "btnLcsRemove";
            this.btnLcsRemove.Click += new System.EventHandler(this.btnLcsRemove_Click);
            // 
            // btnLcsEdit
            // 
            this.btnLcsEdit.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.btnLcsEdit, "btnLcsEdit");
            this.btnLcsEdit.Name = "btnLcsEdit";
            this.btnLcsEdit.Click += new System.EventHandler(this.btnLcsEdit_Click);
            // 
            // tpTemplate
            // 
            this.tpTemplate.Controls.Add(this.panel15);
            resources.ApplyResources(this.tpTemplate, "tpTemplate");
            this.tpTemplate.Name = "tpTemplate";
            this.tpTemplate.UseVisualStyleBackColor = true;
            // 
            // panel15
            // 
            this.panel15.Controls.Add(this.tableLayoutPanel17);
            resources.ApplyResources(this.panel15, "panel15");
            this.panel15.Name = "panel15";
            // 
            // tableLayoutPanel17
            // 
            resources.ApplyResources(this.tableLayoutPanel17, "tableLayoutPanel17");
            this.tableLayoutPanel17.Controls.Add(this.lblTemplate, 0, 0);
            this.tableLayoutPanel17.Controls.Add(this.tableLayoutPanel18, 0, 1);
            this.tableLayoutPanel17.Name = "tableLayoutPanel17";
            // 
            // lblTemplate
            // 
            resources.ApplyResources(this.lblTemplate, "lblTemplate");
            this.lblTemplate.Name = "lblTemplate";
            // 
            // tableLayoutPanel18
            // 
            resources.ApplyResources(this.tableLayoutPanel18, "tableLayoutPanel18");
            this.tableLayoutPanel18.Controls.Add(this.xtlTemplates, 0, 0);
            this.tableLayoutPanel18.Controls.Add(this.panel16, 1, 0);
            this.tableLayoutPanel18.Name = "tableLayoutPanel18";
            // 
            // xtlTemplates
            // 
            this.xtlTemplates.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn14,
            this.treeListColumn15});
            resources.ApplyResources(this.xtlTemplates, "xtlTemplates");
            this.xtlTemplates.Name = "xtlTemplates";
            this.xtlTemplates.OptionsBehavior.Editable = false;
            this.xtlTemplates.OptionsMenu.EnableColumnMenu = false;
            this.xtlTemplates.OptionsMenu.EnableFooterMenu = false;
            this.xtlTemplates.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlTemplates.OptionsView.ShowFocusedFrame = false;
            this.xtlTemplates.OptionsView.ShowRoot = false;
            this.xtlTemplates.AfterFocusNode += new DevExpress.XtraTreeList.NodeEventHandler(this.xtlTemplates_AfterFocusNode);
            this.xtlTemplates.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.xtlTemplates_FocusedNodeChanged);
            this.xtlTemplates.SelectionChanged += new System.EventHandler(this.xtlTemplates_SelectionChanged);
            this.xtlTemplates.Click += new System.EventHandler(this.xtlTemplates_Click);
            this.xtlTemplates.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.xtlTemplates_MouseDoubleClick);
            this.xtlTemplates.MouseDown += new System.Windows.Forms.MouseEventHandler(this.xtlTemplates_MouseDown);
            // 
            // treeListColumn14
            // 
            resources.ApplyResources(this.treeListColumn14, "treeListColumn14");
            this.treeListColumn14.FieldName = "TEMPLATE_NAME";
            this.treeListColumn14.Name = "treeListColumn14";
            this.treeListColumn14.OptionsColumn.AllowEdit = false;
            this.treeListColumn14.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn14.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeListColumn15
            // 
            resources.ApplyResources(this.treeListColumn15, "treeListColumn15");
            this.treeListColumn15.FieldName = "TEMPLATE_ID";
            this.treeListColumn15.Name = "treeListColumn15";
            // 
            // panel16
            // 
            this.panel16.Controls.Add(this.btnAssignTemplate);
            this.panel16.Controls.Add(this.btnTempProperty);
            this.panel16.Controls.Add(this.btnRemoveTemplate);
            resources.ApplyResources(this.panel16, "panel16");
            this.panel16.Name = "panel16";
            // 
            // btnAssignTemplate
            // 
            resources.ApplyResources(this.btnAssignTemplate, "btnAssignTemplate");
            this.btnAssignTemplate.Name = "btnAssignTemplate";
            this.btnAssignTemplate.Click += new System.EventHandler(this.btnAssignTemplate_Click);
            // 
            // btnTempProperty
            // 
            resources.ApplyResources(this.btnTempProperty, "btnTempProperty");
            this.btnTempProperty.Name = "btnTempProperty";
            this.btnTempProperty.Click += new System.EventHandler(this.btnTempProperty_Click);
            // 
            // btnRemoveTemplate
            // 
            resources.ApplyResources(this.btnRemoveTemplate, "btnRemoveTemplate");
            this.btnRemoveTemplate.Name = "btnRemoveTemplate";
            this.btnRemoveTemplate.Click += new System.EventHandler(this.btnRemoveTemplate_Click);
            // 
            // tpLineItems
            // 
            this.tpLineItems.Controls.Add(this.panel18);
            resources.ApplyResources(this.tpLineItems, "tpLineItems");
            this.tpLineItems.Name = "tpLineItems";
            this.tpLineItems.UseVisualStyleBackColor = true;
            // 
            // panel18
            // 
            this.panel18.Controls.Add(this.panel20);
            resources.ApplyResources(this.panel18, "panel18");
            this.panel18.Name = "panel18";
            // 
            // panel20
            // 
            this.panel20.Controls.Add(this.panel21);
            this.panel20.Controls.Add(this.panel19);
            resources.ApplyResources(this.panel20, "panel20");
            this.panel20.Name = "panel20";
            // 
            // panel21
            // 
            this.panel21.Controls.Add(this.grdLineItems);
            resources.ApplyResources(this.panel21, "panel21");
            this.panel21.Name = "panel21";
            // 
            // grdLineItems
            // 
            this.grdLineItems.AllowDrop = true;
            this.grdLineItems.ContextMenuStrip = this.cmnuLineItems;
            resources.ApplyResources(this.grdLineItems, "grdLineItems");
            this.grdLineItems.MainView = this.gridView8;
            this.grdLineItems.Name = "grdLineItems";
            this.grdLineItems.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ripClip,
            this.ripstatus});
            this.grdLineItems.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView8});
            this.grdLineItems.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.grdLineItems_MouseDoubleClick);
            this.grdLineItems.MouseMove += new System.Windows.Forms.MouseEventHandler(this.grdLineItems_MouseMove);
            // 
            // cmnuLineItems
            // 
            this.cmnuLineItems.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnuAccept,
            this.cmnuiacceptAll,
            this.cmnuiregret,
            this.tsmiopen,
            this.toolStripSeparator10,
            this.cmnuiadd,
            this.cmnuiproperties,
            this.toolStripSeparator11,
            this.cmnuiremove,
            this.cmnuiaddDocument,
            this.tsmViewBom});
            this.cmnuLineItems.Name = "cmnuLineItems";
            resources.ApplyResources(this.cmnuLineItems, "cmnuLineItems");
            this.cmnuLineItems.Opening += new System.ComponentModel.CancelEventHandler(this.cmnuLineItems_Opening);
            // 
            // cmnuAccept
            // 
            resources.ApplyResources(this.cmnuAccept, "cmnuAccept");
            this.cmnuAccept.Name = "cmnuAccept";
            this.cmnuAccept.Click += new System.EventHandler(this.cmnuAccept_Click);
            // 
            // cmnuiacceptAll
            // 
            resources.ApplyResources(this.cmnuiacceptAll, "cmnuiacceptAll");
            this.cmnuiacceptAll.Name = "cmnuiacceptAll";
            this.cmnuiacceptAll.Click += new System.EventHandler(this.cmnuiacceptAll_Click);
            // 
            // cmnuiregret
            // 
            resources.ApplyResources(this.cmnuiregret, "cmnuiregret");
            this.cmnuiregret.Name = "cmnuiregret";
            this.cmnuiregret.Click += new System.EventHandler(this.cmnuiregret_Click);
            // 
            // tsmiopen
            // 
            resources.ApplyResources(this.tsmiopen, "tsmiopen");
            this.tsmiopen.Name = "tsmiopen";
            this.tsmiopen.Click += new System.EventHandler(this.tsmiopen_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
            // 
            // cmnuiadd
            // 
            this.cmnuiadd.Image = global::WorkOrder.Properties.Resources.cmnuAdd2_Image;
            this.cmnuiadd.Name = "cmnuiadd";
            resources.ApplyResources(this.cmnuiadd, "cmnuiadd");
            this.cmnuiadd.Click += new System.EventHandler(this.cmnuiadd_Click);
            // 
            // cmnuiproperties
            // 
            this.cmnuiproperties.Image = global::WorkOrder.Properties.Resources.NOTE11;
            this.cmnuiproperties.Name = "cmnuiproperties";
            resources.ApplyResources(this.cmnuiproperties, "cmnuiproperties");
            this.cmnuiproperties.Click += new System.EventHandler(this.cmnuiproperties_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
            // 
            // cmnuiremove
            // 
            resources.ApplyResources(this.cmnuiremove, "cmnuiremove");
            this.cmnuiremove.Name = "cmnuiremove";
            this.cmnuiremove.Click += new System.EventHandler(this.cmnuiremove_Click);
            // 
            // cmnuiaddDocument
            // 
            this.cmnuiaddDocument.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnuisingleDocument,
            this.cmnuimultipleDocuments,
            this.cmnuexistingDocument});
            resources.ApplyResources(this.cmnuiaddDocument, "cmnuiaddDocument");
            this.cmnuiaddDocument.Name = "cmnuiaddDocument";
            // 
            // cmnuisingleDocument
            // 
            this.cmnuisingleDocument.Name = "cmnuisingleDocument";
            resources.ApplyResources(this.cmnuisingleDocument, "cmnuisingleDocument");
            this.cmnuisingleDocument.Click += new System.EventHandler(this.cmnuisingleDocument_Click);
            // 
            // cmnuimultipleDocuments
            // 
            this.cmnuimultipleDocuments.Name = "cmnuimultipleDocuments";
            resources.ApplyResources(this.cmnuimultipleDocuments, "cmnuimultipleDocuments");
            this.cmnuimultipleDocuments.Click += new System.EventHandler(this.cmnuimultipleDocuments_Click);
            // 
            // cmnuexistingDocument
            // 
            this.cmnuexistingDocument.Name = "cmnuexistingDocument";
            resources.ApplyResources(this.cmnuexistingDocument, "cmnuexistingDocument");
            this.cmnuexistingDocument.Click += new System.EventHandler(this.cmnuexistingDocument_Click);
            // 
            // tsmViewBom
            // 
            this.tsmViewBom.Name = "tsmViewBom";
            resources.ApplyResources(this.tsmViewBom, "tsmViewBom");
            this.tsmViewBom.Click += new System.EventHandler(this.tsmViewBom_Click);
            // 
            // gridView8
            // 
            this.gridView8.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.LineSerialNumber,
            this.IS_DOC_Attached,
            this.gclStatus,
            this.gclObjectType,
            this.gclPartNumber,
            this.gclPartDescription,
            this.gclCustomerPartNumber,
            this.gclPartGenealogy,
            this.gclQuantity,
            this.gclUOM,
            this.gclResponsedate,
            this.gclRequireddeliverydate,
            this.gclCompletedby,
            this.gclCompletedon,
            this.gclUOM_CODE,
            this.gclPART_ID});
            this.gridView8.GridControl = this.grdLineItems;
            this.gridView8.GroupCount = 1;
            resources.ApplyResources(this.gridView8, "gridView8");
            this.gridView8.Name = "gridView8";
            this.gridView8.OptionsMenu.EnableColumnMenu = false;
            this.gridView8.OptionsMenu.EnableFooterMenu = false;
            this.gridView8.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView8.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView8.OptionsSelection.MultiSelect = true;
            this.gridView8.OptionsView.ColumnAutoWidth = false;
            this.gridView8.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gclObjectType, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // LineSerialNumber
            // 
            resources.ApplyResources(this.LineSerialNumber, "LineSerialNumber");
            this.LineSerialNumber.FieldName = "SL_NO";
            this.LineSerialNumber.MinWidth = 90;
            this.LineSerialNumber.Name = "LineSerialNumber";
            this.LineSerialNumber.OptionsColumn.AllowEdit = false;
            // 
            // IS_DOC_Attached
            // 
            this.IS_DOC_Attached.ColumnEdit = this.ripClip;
            this.IS_DOC_Attached.FieldName = "DOC_ATTACH";
            this.IS_DOC_Attached.MinWidth = 30;
            this.IS_DOC_Attached.Name = "IS_DOC_Attached";
            this.IS_DOC_Attached.OptionsColumn.AllowEdit = false;
            this.IS_DOC_Attached.OptionsColumn.ShowCaption = false;
            resources.ApplyResources(this.IS_DOC_Attached, "IS_DOC_Attached");
            // 
            // ripClip
            // 
            resources.ApplyResources(this.ripClip, "ripClip");
            this.ripClip.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ripClip.Buttons"))))});
            this.ripClip.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("ripClip.Items"), resources.GetObject("ripClip.Items1"), ((int)(resources.GetObject("ripClip.Items2"))))});
            this.ripClip.LargeImages = this.imgFileIcons;
            this.ripClip.Name = "ripClip";
            // 
            // gclStatus
            // 
            resources.ApplyResources(this.gclStatus, "gclStatus");
            this.gclStatus.ColumnEdit = this.ripstatus;
            this.gclStatus.FieldName = "LINE_ITEM_STATUS";
            this.gclStatus.MinWidth = 75;
            this.gclStatus.Name = "gclStatus";
            this.gclStatus.OptionsColumn.AllowEdit = false;
            // 
            // ripstatus
            // 
            resources.ApplyResources(this.ripstatus, "ripstatus");
            this.ripstatus.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ripstatus.Buttons"))))});
            this.ripstatus.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("ripstatus.Items"), resources.GetObject("ripstatus.Items1"), ((int)(resources.GetObject("ripstatus.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("ripstatus.Items3"), resources.GetObject("ripstatus.Items4"), ((int)(resources.GetObject("ripstatus.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("ripstatus.Items6"), resources.GetObject("ripstatus.Items7"), ((int)(resources.GetObject("ripstatus.Items8"))))});
            this.ripstatus.Name = "ripstatus";
            // 
            // gclObjectType
            // 
            resources.ApplyResources(this.gclObjectType, "gclObjectType");
            this.gclObjectType.FieldName = "OBJECT";
            this.gclObjectType.Name = "gclObjectType";
            this.gclObjectType.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.gclObjectType.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gclPartNumber
            // 
            resources.ApplyResources(this.gclPartNumber, "gclPartNumber");
            this.gclPartNumber.FieldName = "PART_NO";
            this.gclPartNumber.MinWidth = 84;
            this.gclPartNumber.Name = "gclPartNumber";
            this.gclPartNumber.OptionsColumn.AllowEdit = false;
            // 
            // gclPartDescription
            // 
            resources.ApplyResources(this.gclPartDescription, "gclPartDescription");
            this.gclPartDescription.FieldName = "PART_DESC";
            this.gclPartDescription.MinWidth = 110;
            this.gclPartDescription.Name = "gclPartDescription";
            this.gclPartDescription.OptionsColumn.AllowEdit = false;
            // 
            // gclCustomerPartNumber
            // 
            resources.ApplyResources(this.gclCustomerPartNumber, "gclCustomerPartNumber");
            this.gclCustomerPartNumber.FieldName = "CUSTOMER_PART_NUMBER";
            this.gclCustomerPartNumber.MinWidth = 150;
            this.gclCustomerPartNumber.Name = "gclCustomerPartNumber";
            this.gclCustomerPartNumber.OptionsColumn.AllowEdit = false;
            // 
            // gclPartGenealogy
            // 
            resources.ApplyResources(this.gclPartGenealogy, "gclPartGenealogy");
            this.gclPartGenealogy.FieldName = "GENEALOGY_STRING";
            this.gclPartGenealogy.MinWidth = 120;
            this.gclPartGenealogy.Name = "gclPartGenealogy";
            this.gclPartGenealogy.OptionsColumn.AllowEdit = false;
            // 
            // gclQuantity
            // 
            resources.ApplyResources(this.gclQuantity, "gclQuantity");
            this.gclQuantity.FieldName = "QUANTITY";
            this.gclQuantity.MinWidth = 75;
            this.gclQuantity.Name = "gclQuantity";
            this.gclQuantity.OptionsColumn.AllowEdit = false;
            // 
            // gclUOM
            // 
            resources.ApplyResources(this.gclUOM, "gclUOM");
            this.gclUOM.FieldName = "UOM";
            this.gclUOM.MinWidth = 49;
            this.gclUOM.Name = "gclUOM";
            this.gclUOM.OptionsColumn.AllowEdit = false;
            // 
            // gclResponsedate
            // 
            resources.ApplyResources(this.gclResponsedate, "gclResponsedate");
            this.gclResponsedate.FieldName = "RESPONSE_DATE";
            this.gclResponsedate.MinWidth = 106;
            this.gclResponsedate.Name = "gclResponsedate";
            this.gclResponsedate.OptionsColumn.AllowEdit = false;
            // 
            // gclRequireddeliverydate
            // 
            resources.ApplyResources(this.gclRequireddeliverydate, "gclRequireddeliverydate");
            this.gclRequireddeliverydate.FieldName = "REQUIRED_DELIVERY_DATE";
            this.gclRequireddeliverydate.MinWidth = 150;
            this.gclRequireddeliverydate.Name = "gclRequireddeliverydate";
            this.gclRequireddeliverydate.OptionsColumn.AllowEdit = false;
            // 
            // gclCompletedby
            // 
            resources.ApplyResources(this.gclCompletedby, "gclCompletedby");
            this.gclCompletedby.FieldName = "COMPLETED_BY";
            this.gclCompletedby.MinWidth = 100;
            this.gclCompletedby.Name = "gclCompletedby";
            this.gclCompletedby.OptionsColumn.AllowEdit = false;
            // 
            // gclCompletedon
            // 
            resources.ApplyResources(this.gclCompletedon, "gclCompletedon");
            this.gclCompletedon.FieldName = "COMPLETED_ON";
            this.gclCompletedon.MinWidth = 100;
            this.gclCompletedon.Name = "gclCompletedon";
            this.gclCompletedon.OptionsColumn.AllowEdit = false;
            // 
            // gclUOM_CODE
            // 
            resources.ApplyResources(this.gclUOM_CODE, "gclUOM_CODE");
            this.gclUOM_CODE.FieldName = "UOM_CODE";
            this.gclUOM_CODE.Name = "gclUOM_CODE";
            this.gclUOM_CODE.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gclPART_ID
            // 
            resources.ApplyResources(this.gclPART_ID, "gclPART_ID");
            this.gclPART_ID.FieldName = "PART_ID";
            this.gclPART_ID.Name = "gclPART_ID";
            this.gclPART_ID.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // panel19
            // 
            this.panel19.Controls.Add(this.ntnAdd);
            this.panel19.Controls.Add(this.btnProperties);
            this.panel19.Controls.Add(this.btnRemove);
            resources.ApplyResources(this.panel19, "panel19");
            this.panel19.Name = "panel19";
            // 
            // ntnAdd
            // 
            resources.ApplyResources(this.ntnAdd, "ntnAdd");
            this.ntnAdd.Name = "ntnAdd";
            this.ntnAdd.Click += new System.EventHandler(this.ntnAdd_Click);
            // 
            // btnProperties
            // 
            resources.ApplyResources(this.btnProperties, "btnProperties");
            this.btnProperties.Name = "btnProperties";
            this.btnProperties.Click += new System.EventHandler(this.btnProperties_Click);
            // 
            // btnRemove
            // 
            resources.ApplyResources(this.btnRemove, "btnRemove");
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // tpProjectSites
            // 
            this.tpProjectSites.Controls.Add(this.grdProjectType);
            this.tpProjectSites.Controls.Add(this.panel23);
            this.tpProjectSites.Controls.Add(this.panel22);
            resources.ApplyResources(this.tpProjectSites, "tpProjectSites");
            this.tpProjectSites.Name = "tpProjectSites";
            this.tpProjectSites.UseVisualStyleBackColor = true;
            // 
            // grdProjectType
            // 
            resources.ApplyResources(this.grdProjectType, "grdProjectType");
            this.grdProjectType.MainView = this.gvProjectType;
            this.grdProjectType.Name = "grdProjectType";
            this.grdProjectType.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpiLookup,
            this.txtSite,
            this.rpiPtype,
            this.txtItemName,
            this.rTemplate,
            this.rpiLocation});
            this.grdProjectType.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvProjectType});
            // 
            // gvProjectType
            // 
            this.gvProjectType.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.treeListColumn7,
            this.treeListColumn10,
            this.treeListColumn1,
            this.treeListColumn2,
            this.treeListColumn3,
            this.tlcItemName});
            this.gvProjectType.GridControl = this.grdProjectType;
            this.gvProjectType.Name = "gvProjectType";
            this.gvProjectType.OptionsBehavior.Editable = false;
            this.gvProjectType.OptionsCustomization.AllowColumnMoving = false;
            this.gvProjectType.OptionsCustomization.AllowColumnResizing = false;
            this.gvProjectType.OptionsCustomization.AllowFilter = false;
            this.gvProjectType.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvProjectType.OptionsView.ShowGroupPanel = false;
            this.gvProjectType.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvProjectType_FocusedRowChanged);
            this.gvProjectType.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.gvProjectType_ValidateRow);
            this.gvProjectType.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.gvProjectType_ValidatingEditor);
            // 
            // treeListColumn7
            // 
            resources.ApplyResources(this.treeListColumn7, "treeListColumn7");
            this.treeListColumn7.ColumnEdit = this.rpiLocation;
            this.treeListColumn7.FieldName = "SITE_NAME";
            this.treeListColumn7.Name = "treeListColumn7";
            this.treeListColumn7.OptionsColumn.AllowIncrementalSearch = false;
            this.treeListColumn7.OptionsColumn.AllowShowHide = false;
            this.treeListColumn7.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.treeListColumn7.OptionsColumn.ShowInCustomizationForm = false;
            this.treeListColumn7.OptionsColumn.TabStop = false;
            // 
            // rpiLocation
            // 
            resources.ApplyResources(this.rpiLocation, "rpiLocation");
            this.rpiLocation.MaxLength = 32;
            this.rpiLocation.Name = "rpiLocation";
            // 
            // treeListColumn10
            // 
            resources.ApplyResources(this.treeListColumn10, "treeListColumn10");
            this.treeListColumn10.FieldName = "ORDER_TYPE_ID";
            this.treeListColumn10.Name = "treeListColumn10";
            this.treeListColumn10.OptionsColumn.AllowIncrementalSearch = false;
            this.treeListColumn10.OptionsColumn.AllowShowHide = false;
            this.treeListColumn10.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.treeListColumn10.OptionsColumn.ShowInCustomizationForm = false;
            this.treeListColumn10.OptionsColumn.TabStop = false;
            // 
            // treeListColumn1
            // 
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.FieldName = "ORD_LINE_ITEM_ID";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.OptionsColumn.AllowEdit = false;
            this.treeListColumn1.OptionsColumn.AllowIncrementalSearch = false;
            this.treeListColumn1.OptionsColumn.AllowShowHide = false;
            this.treeListColumn1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.treeListColumn1.OptionsColumn.ShowInCustomizationForm = false;
            this.treeListColumn1.OptionsColumn.TabStop = false;
            // 
            // treeListColumn2
            // 
            resources.ApplyResources(this.treeListColumn2, "treeListColumn2");
            this.treeListColumn2.FieldName = "ORDER_STATUS";
            this.treeListColumn2.Name = "treeListColumn2";
            this.treeListColumn2.OptionsColumn.AllowIncrementalSearch = false;
            this.treeListColumn2.OptionsColumn.AllowShowHide = false;
            this.treeListColumn2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.treeListColumn2.OptionsColumn.TabStop = false;
            // 
            // treeListColumn3
            // 
            resources.ApplyResources(this.treeListColumn3, "treeListColumn3");
            this.treeListColumn3.ColumnEdit = this.rpiPtype;
            this.treeListColumn3.FieldName = "ORDER_TYPE_DESC";
            this.treeListColumn3.Name = "treeListColumn3";
            this.treeListColumn3.OptionsColumn.AllowIncrementalSearch = false;
            this.treeListColumn3.OptionsColumn.AllowShowHide = false;
            this.treeListColumn3.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.treeListColumn3.OptionsColumn.ShowInCustomizationForm = false;
            this.treeListColumn3.OptionsColumn.TabStop = false;
            // 
            // rpiPtype
            // 
            resources.ApplyResources(this.rpiPtype, "rpiPtype");
            this.rpiPtype.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.rpiPtype.Name = "rpiPtype";
            this.rpiPtype.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.rpiPtype_ButtonClick);
            // 
            // tlcItemName
            // 
            resources.ApplyResources(this.tlcItemName, "tlcItemName");
            this.tlcItemName.ColumnEdit = this.txtItemName;
            this.tlcItemName.FieldName = "ITEM_NAME";
            this.tlcItemName.MaxWidth = 64;
            this.tlcItemName.Name = "tlcItemName";
            this.tlcItemName.OptionsColumn.AllowIncrementalSearch = false;
            this.tlcItemName.OptionsColumn.AllowShowHide = false;
            this.tlcItemName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.tlcItemName.OptionsColumn.TabStop = false;
            // 
            // txtItemName
            // 
            resources.ApplyResources(this.txtItemName, "txtItemName");
            this.txtItemName.MaxLength = 64;
            this.txtItemName.Name = "txtItemName";
            // 
            // rpiLookup
            // 
            resources.ApplyResources(this.rpiLookup, "rpiLookup");
            this.rpiLookup.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpiLookup.Buttons"))))});
            this.rpiLookup.ImmediatePopup = true;
            this.rpiLookup.Name = "rpiLookup";
            // 
            // txtSite
            // 
            resources.ApplyResources(this.txtSite, "txtSite");
            this.txtSite.Name = "txtSite";
            // 
            // rTemplate
            // 
            resources.ApplyResources(this.rTemplate, "rTemplate");
            this.rTemplate.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.rTemplate.Name = "rTemplate";
            this.rTemplate.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.rTemplate_ButtonClick);
            // 
            // panel23
            // 
            this.panel23.Controls.Add(this.btnRemovePtype);
            this.panel23.Controls.Add(this.btnAddPtype);
            this.panel23.Controls.Add(this.btnAdvanced);
            resources.ApplyResources(this.panel23, "panel23");
            this.panel23.Name = "panel23";
            // 
            // btnRemovePtype
            // 
            this.btnRemovePtype.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.btnRemovePtype, "btnRemovePtype");
            this.btnRemovePtype.Name = "btnRemovePtype";
            this.btnRemovePtype.Click += new System.EventHandler(this.btnRemovePtype_Click);
            // 
            // btnAddPtype
            // 
            this.btnAddPtype.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.btnAddPtype, "btnAddPtype");
            this.btnAddPtype.Name = "btnAddPtype";
            this.btnAddPtype.Click += new System.EventHandler(this.btnAddPtype_Click);
            // 
            // btnAdvanced
            // 
            this.btnAdvanced.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.btnAdvanced, "btnAdvanced");
            this.btnAdvanced.Name = "btnAdvanced";
            this.btnAdvanced.Click += new System.EventHandler(this.btnAdvanced_Click_1);
            // 
            // panel22
            // 
            resources.ApplyResources(this.panel22, "panel22");
            this.panel22.Name = "panel22";
            // 
            // tpcustomProperties
            // 
            this.tpcustomProperties.Controls.Add(this.panelCust);
            resources.ApplyResources(this.tpcustomProperties, "tpcustomProperties");
            this.tpcustomProperties.Name = "tpcustomProperties";
            this.tpcustomProperties.UseVisualStyleBackColor = true;
            // 
            // panelCust
            // 
            resources.ApplyResources(this.panelCust, "panelCust");
            this.panelCust.Name = "panelCust";
            // 
            // tpProjectViewResource
            // 
            this.tpProjectViewResource.Controls.Add(this.panel38);
            resources.ApplyResources(this.tpProjectViewResource, "tpProjectViewResource");
            this.tpProjectViewResource.Name = "tpProjectViewResource";
            this.tpProjectViewResource.UseVisualStyleBackColor = true;
            // 
            // panel38
            // 
            this.panel38.Controls.Add(this.gcPVResource);
            this.panel38.Controls.Add(this.groupBox2);
            resources.ApplyResources(this.panel38, "panel38");
            this.panel38.Name = "panel38";
            // 
            // gcPVResource
            // 
            resources.ApplyResources(this.gcPVResource, "gcPVResource");
            this.gcPVResource.MainView = this.gridView16;
            this.gcPVResource.Name = "gcPVResource";
            this.gcPVResource.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView16});
            // 
            // gridView16
            // 
            this.gridView16.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcLoginName,
            this.gcUserName});
            this.gridView16.GridControl = this.gcPVResource;
            this.gridView16.Name = "gridView16";
            this.gridView16.OptionsBehavior.Editable = false;
            this.gridView16.OptionsCustomization.AllowColumnMoving = false;
            this.gridView16.OptionsCustomization.AllowColumnResizing = false;
            this.gridView16.OptionsCustomization.AllowFilter = false;
            this.gridView16.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView16.OptionsView.ShowGroupPanel = false;
            // 
            // gcLoginName
            // 
            resources.ApplyResources(this.gcLoginName, "gcLoginName");
            this.gcLoginName.FieldName = "LOGIN_NAME";
            this.gcLoginName.Name = "gcLoginName";
            this.gcLoginName.OptionsColumn.AllowEdit = false;
            this.gcLoginName.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gcUserName
            // 
            resources.ApplyResources(this.gcUserName, "gcUserName");
            this.gcUserName.FieldName = "USER_NAME";
            this.gcUserName.Name = "gcUserName";
            this.gcUserName.OptionsColumn.AllowEdit = false;
            this.gcUserName.OptionsColumn.AllowMove = false;
            this.gcUserName.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnPVAdd);
            this.groupBox2.Controls.Add(this.chkAllResources);
            this.groupBox2.Controls.Add(this.btnPVRemove);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // btnPVAdd
            // 
            resources.ApplyResources(this.btnPVAdd, "btnPVAdd");
            this.btnPVAdd.Name = "btnPVAdd";
            this.btnPVAdd.UseVisualStyleBackColor = true;
            this.btnPVAdd.Click += new System.EventHandler(this.btnPVAdd_Click);
            // 
            // chkAllResources
            // 
            resources.ApplyResources(this.chkAllResources, "chkAllResources");
            this.chkAllResources.Name = "chkAllResources";
            this.chkAllResources.UseVisualStyleBackColor = true;
            this.chkAllResources.CheckedChanged += new System.EventHandler(this.chkAllResources_CheckedChanged);
            // 
            // btnPVRemove
            // 
            resources.ApplyResources(this.btnPVRemove, "btnPVRemove");
            this.btnPVRemove.Name = "btnPVRemove";
            this.btnPVRemove.UseVisualStyleBackColor = true;
            this.btnPVRemove.Click += new System.EventHandler(this.btnPVRemove_Click);
            // 
            // tbWrenchDrive
            // 
            this.tbWrenchDrive.Controls.Add(this.gbWrenchDrive);
            resources.ApplyResources(this.tbWrenchDrive, "tbWrenchDrive");
            this.tbWrenchDrive.Name = "tbWrenchDrive";
            this.tbWrenchDrive.UseVisualStyleBackColor = true;
            this.tbWrenchDrive.Enter += new System.EventHandler(this.tbWrenchDrive_Enter);
            // 
            // gbWrenchDrive
            // 
            this.gbWrenchDrive.Controls.Add(this.lnkViewPaths);
            this.gbWrenchDrive.Controls.Add(this.btnConfigurePath);
            this.gbWrenchDrive.Controls.Add(this.btnBrowseRootPath);
            this.gbWrenchDrive.Controls.Add(this.txtRootPath);
            this.gbWrenchDrive.Controls.Add(this.lblConfigureWrenchDrive);
            this.gbWrenchDrive.Controls.Add(this.lblRootPath);
            resources.ApplyResources(this.gbWrenchDrive, "gbWrenchDrive");
            this.gbWrenchDrive.Name = "gbWrenchDrive";
            this.gbWrenchDrive.TabStop = false;
            // 
            // lnkViewPaths
            // 
            resources.ApplyResources(this.lnkViewPaths, "lnkViewPaths");
            this.lnkViewPaths.Name = "lnkViewPaths";
            this.lnkViewPaths.TabStop = true;
            this.lnkViewPaths.Click += new System.EventHandler(this.lnkViewPaths_Click);
            // 
            // btnBrowseRootPath
            // 
            resources.ApplyResources(this.btnBrowseRootPath, "btnBrowseRootPath");
            this.btnBrowseRootPath.Name = "btnBrowseRootPath";
            this.btnBrowseRootPath.UseVisualStyleBackColor = true;
            this.btnBrowseRootPath.Click += new System.EventHandler(this.btnBrowseRootPath_Click);
            // 
            // txtRootPath
            // 
            resources.ApplyResources(this.txtRootPath, "txtRootPath");
            this.txtRootPath.Name = "txtRootPath";
            this.txtRootPath.ReadOnly = true;
            // 
            // lblConfigureWrenchDrive
            // 
            resources.ApplyResources(this.lblConfigureWrenchDrive, "lblConfigureWrenchDrive");
            this.lblConfigureWrenchDrive.Name = "lblConfigureWrenchDrive";
            // 
            // lblRootPath
            // 
            resources.ApplyResources(this.lblRootPath, "lblRootPath");
            this.lblRootPath.Name = "lblRootPath";
            // 
            // tbExternalResources
            // 
            this.tbExternalResources.Controls.Add(this.panel41);
            resources.ApplyResources(this.tbExternalResources, "tbExternalResources");
            this.tbExternalResources.Name = "tbExternalResources";
            this.tbExternalResources.UseVisualStyleBackColor = true;
            // 
            // panel41
            // 
            this.panel41.Controls.Add(this.panel43);
            this.panel41.Controls.Add(this.panel42);
            resources.ApplyResources(this.panel41, "panel41");
            this.panel41.Name = "panel41";
            // 
            // panel43
            // 
            this.panel43.Controls.Add(this.grdExternalResources);
            resources.ApplyResources(this.panel43, "panel43");
            this.panel43.Name = "panel43";
            // 
            // grdExternalResources
            // 
            resources.ApplyResources(this.grdExternalResources, "grdExternalResources");
            this.grdExternalResources.MainView = this.gvExternalResources;
            this.grdExternalResources.Name = "grdExternalResources";
            this.grdExternalResources.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvExternalResources});
            this.grdExternalResources.Click += new System.EventHandler(this.grdExternalResources_Click);
            // 
            // gvExternalResources
            // 
            this.gvExternalResources.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcEmailAddressId,
            this.gcName,
            this.gcEmailId,
            this.gcDesignation,
            this.gcCompany});
            this.gvExternalResources.GridControl = this.grdExternalResources;
            this.gvExternalResources.Name = "gvExternalResources";
            this.gvExternalResources.OptionsBehavior.Editable = false;
            this.gvExternalResources.OptionsCustomization.AllowColumnMoving = false;
            this.gvExternalResources.OptionsCustomization.AllowColumnResizing = false;
            this.gvExternalResources.OptionsCustomization.AllowFilter = false;
            this.gvExternalResources.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvExternalResources.OptionsSelection.MultiSelect = true;
            this.gvExternalResources.OptionsView.ShowGroupPanel = false;
            // 
            // gcEmailAddressId
            // 
            resources.ApplyResources(this.gcEmailAddressId, "gcEmailAddressId");
            this.gcEmailAddressId.FieldName = "EMAIL_ADDRESS_ID";
            this.gcEmailAddressId.Name = "gcEmailAddressId";
            this.gcEmailAddressId.OptionsColumn.AllowEdit = false;
            // 
            // gcName
            // 
            resources.ApplyResources(this.gcName, "gcName");
            this.gcName.FieldName = "EMAIL_NAME";
            this.gcName.Name = "gcName";
            this.gcName.OptionsColumn.AllowEdit = false;
            this.gcName.OptionsColumn.AllowMove = false;
            this.gcName.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gcEmailId
            // 
            resources.ApplyResources(this.gcEmailId, "gcEmailId");
            this.gcEmailId.FieldName = "EMAIL_ADDRESS";
            this.gcEmailId.Name = "gcEmailId";
            this.gcEmailId.OptionsColumn.AllowEdit = false;
            this.gcEmailId.OptionsColumn.AllowMove = false;
            this.gcEmailId.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gcDesignation
            // 
            resources.ApplyResources(this.gcDesignation, "gcDesignation");
            this.gcDesignation.FieldName = "DESIGNATION";
            this.gcDesignation.Name = "gcDesignation";
            this.gcDesignation.OptionsColumn.AllowEdit = false;
            this.gcDesignation.OptionsColumn.AllowMove = false;
            this.gcDesignation.OptionsColumn.ShowInCustomizationForm = false;
        }
    }
}
