using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid; 

namespace WorkOrder
{
    /// <summary>
    /// Rule of Credit Form
    /// </summary>
    public partial class frmRuleOfCredit : Form
    {
        #region Designer Generated Code
        private void InitializeComponent()
        {
            this.components = new Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.grdROC = new DevExpress.XtraGrid.GridControl();
            this.gvROC = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcObject = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiProperty = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.gcPropertyType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiIsCustom = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.gcPropertyName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcAllAny = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiComboAllAny = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.gcClass = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcFieldName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiButtonApprovalStatusCode = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.rpiButtonDocGenealogy = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.rpiButtonInternalStatusCode = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.rpiButtonLCS = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.rpiTextRevNO = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.riTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.riNumberEdit = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.riDateEdit = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.riButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.rpiComboAuto = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.rpiButtonStageName = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.rpiButtonWorkflowTeam = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.rpiCheck = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.rpiButtonStageMode = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.rpiComboDocumentAttached = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.rpiComboAttachmentType = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.rpicomboAttachedTo = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.rpiComboStageMode = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.rpiComboTenderStatus = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.btnRemoveProperty = new System.Windows.Forms.Button();
            this.btnAddProperty = new System.Windows.Forms.Button();
            this.nuUpDownCustomerPercentage = new System.Windows.Forms.NumericUpDown();
            this.lblCustomerPercentage = new System.Windows.Forms.Label();
            this.nuUpDownPercentage = new System.Windows.Forms.NumericUpDown();
            this.lblPercentage = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cmbAttachmentType = new System.Windows.Forms.ComboBox();
            this.txtIntSC = new System.Windows.Forms.TextBox();
            this.cmbAttachedTo = new System.Windows.Forms.ComboBox();
            this.txtASC = new System.Windows.Forms.TextBox();
            this.lblISC = new System.Windows.Forms.Label();
            this.lblAttachedTo = new System.Windows.Forms.Label();
            this.lblASC = new System.Windows.Forms.Label();
            this.lblAttachmentType = new System.Windows.Forms.Label();
            this.txtLCS = new System.Windows.Forms.TextBox();
            this.txtUserRevNo = new System.Windows.Forms.TextBox();
            this.txtWF_Stage = new System.Windows.Forms.TextBox();
            this.lblDocGenealogy = new System.Windows.Forms.Label();
            this.txtWFT_ID = new System.Windows.Forms.TextBox();
            this.clrGenealogy = new System.Windows.Forms.Button();
            this.lblURN = new System.Windows.Forms.Label();
            this.btnSelectGenealogy = new System.Windows.Forms.Button();
            this.btnWFTeam = new System.Windows.Forms.Button();
            this.txtGenealogy = new System.Windows.Forms.TextBox();
            this.btnWFStage = new System.Windows.Forms.Button();
            this.chkApplyOnRouting = new System.Windows.Forms.CheckBox();
            this.lblWfStage = new System.Windows.Forms.Label();
            this.btnLCS = new System.Windows.Forms.Button();
            this.cmbDocAttached = new System.Windows.Forms.ComboBox();
            this.lblWfTeam = new System.Windows.Forms.Label();
            this.btnRemoveIntStatCode = new System.Windows.Forms.Button();
            this.btnASC = new System.Windows.Forms.Button();
            this.btnIntStatCode = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnRemoveWFT_ID = new System.Windows.Forms.Button();
            this.btnRemoveAsc = new System.Windows.Forms.Button();
            this.btnRemoveStage = new System.Windows.Forms.Button();
            this.lblLCS = new System.Windows.Forms.Label();
            this.txtWfMode = new System.Windows.Forms.TextBox();
            this.btnRemoveLCS = new System.Windows.Forms.Button();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.lblRuleName = new System.Windows.Forms.Label();
            this.lblRuleSetName = new System.Windows.Forms.Label();
            this.cboRuleSet = new System.Windows.Forms.ComboBox();
            this.txtRuleName = new System.Windows.Forms.TextBox();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.toolTip1 = new ToolTip(this.components);
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((ISupportInitialize)(this.grdROC)).BeginInit();
            ((ISupportInitialize)(this.gvROC)).BeginInit();
            ((ISupportInitialize)(this.rpiProperty)).BeginInit();
            ((ISupportInitialize)(this.rpiIsCustom)).BeginInit();
            ((ISupportInitialize)(this.rpiComboAllAny)).BeginInit();
            ((ISupportInitialize)(this.rpiButtonApprovalStatusCode)).BeginInit();
            ((ISupportInitialize)(this.rpiButtonDocGenealogy)).BeginInit();
            ((ISupportInitialize)(this.rpiButtonInternalStatusCode)).BeginInit();
            ((ISupportInitialize)(this.rpiButtonLCS)).BeginInit();
            ((ISupportInitialize)(this.rpiTextRevNO)).BeginInit();
            ((ISupportInitialize)(this.riTextEdit)).BeginInit();
            ((ISupportInitialize)(this.riNumberEdit)).BeginInit();
            ((ISupportInitialize)(this.riDateEdit)).BeginInit();
            ((ISupportInitialize)(this.riDateEdit.CalendarTimeProperties)).BeginInit();
            ((ISupportInitialize)(this.riButtonEdit)).BeginInit();
            ((ISupportInitialize)(this.rpiComboAuto)).BeginInit();
            ((ISupportInitialize)(this.rpiButtonStageName)).BeginInit();
            ((ISupportInitialize)(this.rpiButtonWorkflowTeam)).BeginInit();
            ((ISupportInitialize)(this.rpiCheck)).BeginInit();
            ((ISupportInitialize)(this.rpiButtonStageMode)).BeginInit();
            ((ISupportInitialize)(this.rpiComboDocumentAttached)).BeginInit();
            ((ISupportInitialize)(this.rpiComboAttachmentType)).BeginInit();
            ((ISupportInitialize)(this.rpicomboAttachedTo)).BeginInit();
            ((ISupportInitialize)(this.rpiComboStageMode)).BeginInit();
            ((ISupportInitialize)(this.rpiComboTenderStatus)).BeginInit();
            ((ISupportInitialize)(this.nuUpDownCustomerPercentage)).BeginInit();
            ((ISupportInitialize)(this.nuUpDownPercentage)).BeginInit();
            this.panel4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRuleOfCredit));
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.nuUpDownCustomerPercentage);
            this.panel1.Controls.Add(this.lblCustomerPercentage);
            this.panel1.Controls.Add(this.nuUpDownPercentage);
            this.panel1.Controls.Add(this.lblPercentage);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.lblRuleName);
            this.panel1.Controls.Add(this.lblRuleSetName);
            this.panel1.Controls.Add(this.cboRuleSet);
            this.panel1.Controls.Add(this.txtRuleName);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            this.groupBox2.Controls.Add(this.grdROC);
            this.groupBox2.Controls.Add(this.btnRemoveProperty);
            this.groupBox2.Controls.Add(this.btnAddProperty);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            resources.ApplyResources(this.grdROC, "grdROC");
            this.grdROC.MainView = this.gvROC;
            this.grdROC.Name = "grdROC";
            this.grdROC.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
									this.rpiButtonApprovalStatusCode,
									this.rpiButtonDocGenealogy,
									this.rpiButtonInternalStatusCode,
									this.rpiButtonLCS,
									this.rpiTextRevNO,
									this.riTextEdit,
									this.riNumberEdit,
									this.riDateEdit,
									this.riButtonEdit,
									this.rpiComboAuto,
									this.rpiButtonStageName,
									this.rpiButtonWorkflowTeam,
									this.rpiCheck,
									this.rpiButtonStageMode,
									this.rpiIsCustom,
									this.rpiComboAllAny,
									this.rpiComboDocumentAttached,
									this.rpiComboAttachmentType,
									this.rpicomboAttachedTo,
									this.rpiProperty,
									this.rpiComboStageMode,
									this.rpiComboTenderStatus});
            this.grdROC.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
									this.gvROC});
            this.gvROC.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
									this.gcObject,
									this.gcPropertyType,
									this.gcPropertyName,
									this.gcValue,
									this.gcAllAny,
									this.gcClass,
									this.gcFieldName});
            this.gvROC.GridControl = this.grdROC;
            this.gvROC.GroupCount = 2;
            resources.ApplyResources(this.gvROC, "gvROC");
            this.gvROC.Name = "gvROC";
            this.gvROC.OptionsCustomization.AllowColumnMoving = false;
            this.gvROC.OptionsCustomization.AllowFilter = false;
            this.gvROC.OptionsMenu.EnableColumnMenu = false;
            this.gvROC.OptionsMenu.EnableFooterMenu = false;
            this.gvROC.OptionsSelection.MultiSelect = true;
            this.gvROC.OptionsView.ColumnAutoWidth = false;
            this.gvROC.OptionsView.ShowGroupPanel = false;
            this.gvROC.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
									  new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcObject, DevExpress.Data.ColumnSortOrder.Ascending),
									  new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcPropertyType, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gvROC.RowCellClick += new RowCellClickEventHandler(this.gvROC_RowCellClick);
            this.gvROC.CustomRowCellEdit += new CustomRowCellEditEventHandler(this.gvROC_CustomRowCellEdit);
            this.gvROC.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvROC_FocusedRowChanged);
            resources.ApplyResources(this.gcObject, "gcObject");
            this.gcObject.ColumnEdit = this.rpiProperty;
            this.gcObject.FieldName = "OBJECT_TYPE";
            this.gcObject.Name = "gcObject";
            this.gcObject.OptionsColumn.AllowEdit = false;
            resources.ApplyResources(this.rpiProperty, "rpiProperty");
            this.rpiProperty.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																	  new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpiProperty.Buttons"))))});
            this.rpiProperty.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
									new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiProperty.Items"), resources.GetObject("rpiProperty.Items1"), ((int)(resources.GetObject("rpiProperty.Items2")))),
									new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiProperty.Items3"), resources.GetObject("rpiProperty.Items4"), ((int)(resources.GetObject("rpiProperty.Items5")))),
									new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiProperty.Items6"), resources.GetObject("rpiProperty.Items7"), ((int)(resources.GetObject("rpiProperty.Items8")))),
									new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiProperty.Items9"), resources.GetObject("rpiProperty.Items10"), ((int)(resources.GetObject("rpiProperty.Items11"))))});
            this.rpiProperty.Name = "rpiProperty";
            resources.ApplyResources(this.gcPropertyType, "gcPropertyType");
            this.gcPropertyType.ColumnEdit = this.rpiIsCustom;
            this.gcPropertyType.FieldName = "IS_CUSTOM";
            this.gcPropertyType.Name = "gcPropertyType";
            this.gcPropertyType.OptionsColumn.AllowEdit = false;
            resources.ApplyResources(this.rpiIsCustom, "rpiIsCustom");
            this.rpiIsCustom.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																	  new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpiIsCustom.Buttons"))))});
            this.rpiIsCustom.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
									new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiIsCustom.Items"), resources.GetObject("rpiIsCustom.Items1"), ((int)(resources.GetObject("rpiIsCustom.Items2")))),
									new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiIsCustom.Items3"), resources.GetObject("rpiIsCustom.Items4"), ((int)(resources.GetObject("rpiIsCustom.Items5"))))});
            this.rpiIsCustom.Name = "rpiIsCustom";
            resources.ApplyResources(this.gcPropertyName, "gcPropertyName");
            this.gcPropertyName.FieldName = "ATTRIBUTE_NAME";
            this.gcPropertyName.Name = "gcPropertyName";
            this.gcPropertyName.OptionsColumn.AllowEdit = false;
            resources.ApplyResources(this.gcValue, "gcValue");
            this.gcValue.FieldName = "ATTRIBUTE_VALUE";
            this.gcValue.Name = "gcValue";
            resources.ApplyResources(this.gcAllAny, "gcAllAny");
            this.gcAllAny.ColumnEdit = this.rpiComboAllAny;
            this.gcAllAny.FieldName = "CONSIDER_ALL_LOV";
            this.gcAllAny.Name = "gcAllAny";
            this.gcAllAny.OptionsColumn.ReadOnly = true;
            resources.ApplyResources(this.rpiComboAllAny, "rpiComboAllAny");
            this.rpiComboAllAny.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																	  new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpiComboAllAny.Buttons"))))});
            this.rpiComboAllAny.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
									new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiComboAllAny.Items"), resources.GetObject("rpiComboAllAny.Items1"), ((int)(resources.GetObject("rpiComboAllAny.Items2")))),
									new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiComboAllAny.Items3"), resources.GetObject("rpiComboAllAny.Items4"), ((int)(resources.GetObject("rpiComboAllAny.Items5"))))});
            this.rpiComboAllAny.Name = "rpiComboAllAny";
            resources.ApplyResources(this.gcClass, "gcClass");
            this.gcClass.FieldName = "CLASS_NAME";
            this.gcClass.Name = "gcClass";
            this.gcClass.OptionsColumn.AllowEdit = false;
            resources.ApplyResources(this.gcFieldName, "gcFieldName");
            this.gcFieldName.FieldName = "ATTRIBUTE_FIELD_NAME";
            this.gcFieldName.Name = "gcFieldName";
            resources.ApplyResources(this.rpiButtonApprovalStatusCode, "rpiButtonApprovalStatusCode");
            this.rpiButtonApprovalStatusCode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																		   new DevExpress.XtraEditors.Controls.EditorButton()});
            this.rpiButtonApprovalStatusCode.Name = "rpiButtonApprovalStatusCode";
            this.rpiButtonApprovalStatusCode.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.rpiApprovalStatusCode_ButtonClick);
            resources.ApplyResources(this.rpiButtonDocGenealogy, "rpiButtonDocGenealogy");
            this.rpiButtonDocGenealogy.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																	  new DevExpress.XtraEditors.Controls.EditorButton()});
            this.rpiButtonDocGenealogy.Name = "rpiButtonDocGenealogy";
            this.rpiButtonDocGenealogy.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.rpiButtonDocGenealogy_ButtonClick);
            resources.ApplyResources(this.rpiButtonInternalStatusCode, "rpiButtonInternalStatusCode");
            this.rpiButtonInternalStatusCode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																		   new DevExpress.XtraEditors.Controls.EditorButton()});
            this.rpiButtonInternalStatusCode.Name = "rpiButtonInternalStatusCode";
            this.rpiButtonInternalStatusCode.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.rpiButtonInternalStatusCode_ButtonClick);
            resources.ApplyResources(this.rpiButtonLCS, "rpiButtonLCS");
            this.rpiButtonLCS.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																	  new DevExpress.XtraEditors.Controls.EditorButton()});
            this.rpiButtonLCS.Name = "rpiButtonLCS";
            this.rpiButtonLCS.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.rpiButtonLCS_ButtonClick);
            resources.ApplyResources(this.rpiTextRevNO, "rpiTextRevNO");
            this.rpiTextRevNO.MaxLength = 50;
            this.rpiTextRevNO.Name = "rpiTextRevNO";
            resources.ApplyResources(this.riTextEdit, "riTextEdit");
            this.riTextEdit.Name = "riTextEdit";
            resources.ApplyResources(this.riNumberEdit, "riNumberEdit");
            this.riNumberEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																  new DevExpress.XtraEditors.Controls.EditorButton()});
            this.riNumberEdit.Name = "riNumberEdit";
            resources.ApplyResources(this.riDateEdit, "riDateEdit");
            this.riDateEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
															  new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("riDateEdit.Buttons"))))});
            this.riDateEdit.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
															  new DevExpress.XtraEditors.Controls.EditorButton()});
            this.riDateEdit.Name = "riDateEdit";
            this.riDateEdit.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.riDateEdit_ParseEditValue);
            resources.ApplyResources(this.riButtonEdit, "riButtonEdit");
            this.riButtonEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																   new DevExpress.XtraEditors.Controls.EditorButton()});
            this.riButtonEdit.Name = "riButtonEdit";
            resources.ApplyResources(this.rpiComboAuto, "rpiComboAuto");
            this.rpiComboAuto.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                                                                  new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpiComboAuto.Buttons"))))});
            this.rpiComboAuto.Name = "rpiComboAuto";
            this.rpiComboAuto.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.rpiComboAuto.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.rpiComboAuto.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.rpiComboAuto_QueryPopUp);
            this.rpiComboAuto.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.rpiComboAuto_ButtonClick);
            this.rpiComboAuto.Click += new EventHandler(this.rpiComboAuto_Click);
            resources.ApplyResources(this.rpiButtonStageName, "rpiButtonStageName");
            this.rpiButtonStageName.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																	  new DevExpress.XtraEditors.Controls.EditorButton()});
            this.rpiButtonStageName.Name = "rpiButtonStageName";
            this.rpiButtonStageName.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.rpiButtonStageName_ButtonClick);
            resources.ApplyResources(this.rpiButtonWorkflowTeam, "rpiButtonWorkflowTeam");
            this.rpiButtonWorkflowTeam.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																	  new DevExpress.XtraEditors.Controls.EditorButton()});
            this.rpiButtonWorkflowTeam.Name = "rpiButtonWorkflowTeam";
            this.rpiButtonWorkflowTeam.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.rpiButtonWorkflowTeam_ButtonClick);
            resources.ApplyResources(this.rpiCheck, "rpiCheck");
            this.rpiCheck.Name = "rpiCheck";
            this.rpiCheck.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
            this.rpiCheck.ValueChecked = "1";
            this.rpiCheck.ValueUnchecked = "0";
            resources.ApplyResources(this.rpiButtonStageMode, "rpiButtonStageMode");
            this.rpiButtonStageMode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																	  new DevExpress.XtraEditors.Controls.EditorButton()});
            this.rpiButtonStageMode.Name = "rpiButtonStageMode";
            this.rpiButtonStageMode.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.rpiButtonStageMode_ButtonClick);
            resources.ApplyResources(this.rpiComboDocumentAttached, "rpiComboDocumentAttached");
            this.rpiComboDocumentAttached.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																		   new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpiComboDocumentAttached.Buttons"))))});
            this.rpiComboDocumentAttached.Items.AddRange(new object[] {
									resources.GetString("rpiComboDocumentAttached.Items"),
									resources.GetString("rpiComboDocumentAttached.Items1"),
									resources.GetString("rpiComboDocumentAttached.Items2"),
									resources.GetString("rpiComboDocumentAttached.Items3"),
									resources.GetString("rpiComboDocumentAttached.Items4"),
									resources.GetString("rpiComboDocumentAttached.Items5"),
									resources.GetString("rpiComboDocumentAttached.Items6")});
            this.rpiComboDocumentAttached.Name = "rpiComboDocumentAttached";
            resources.ApplyResources(this.rpiComboAttachmentType, "rpiComboAttachmentType");
            this.rpiComboAttachmentType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																	  new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpiComboAttachmentType.Buttons"))))});
            this.rpiComboAttachmentType.Items.AddRange(new object[] {
									resources.GetString("rpiComboAttachmentType.Items"),
									resources.GetString("rpiComboAttachmentType.Items1"),
									resources.GetString("rpiComboAttachmentType.Items2"),
									resources.GetString("rpiComboAttachmentType.Items3"),
									resources.GetString("rpiComboAttachmentType.Items4"),
									resources.GetString("rpiComboAttachmentType.Items5"),
									resources.GetString("rpiComboAttachmentType.Items6"),
									resources.GetString("rpiComboAttachmentType.Items7")});
            this.rpiComboAttachmentType.Name = "rpiComboAttachmentType";
            resources.ApplyResources(this.rpicomboAttachedTo, "rpicomboAttachedTo");
            this.rpicomboAttachedTo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																	 new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpicomboAttachedTo.Buttons"))))});
            this.rpicomboAttachedTo.Items.AddRange(new object[] {
									resources.GetString("rpicomboAttachedTo.Items"),
									resources.GetString("rpicomboAttachedTo.Items1"),
									resources.GetString("rpicomboAttachedTo.Items2"),
									resources.GetString("rpicomboAttachedTo.Items3")});
            this.rpicomboAttachedTo.Name = "rpicomboAttachedTo";
            resources.ApplyResources(this.rpiComboStageMode, "rpiComboStageMode");
            this.rpiComboStageMode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																	new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpiComboStageMode.Buttons"))))});
            this.rpiComboStageMode.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
									new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiComboStageMode.Items"), resources.GetString("rpiComboStageMode.Items1"), ((int)(resources.GetObject("rpiComboStageMode.Items2")))),
									new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiComboStageMode.Items3"), resources.GetString("rpiComboStageMode.Items4"), ((int)(resources.GetObject("rpiComboStageMode.Items5"))))});
            this.rpiComboStageMode.Name = "rpiComboStageMode";
            resources.ApplyResources(this.rpiComboTenderStatus, "rpiComboTenderStatus");
            this.rpiComboTenderStatus.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																	   new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpiComboTenderStatus.Buttons"))))});
            this.rpiComboTenderStatus.Items.AddRange(new object[] {
									resources.GetString("rpiComboTenderStatus.Items"),
									resources.GetString("rpiComboTenderStatus.Items1"),
									resources.GetString("rpiComboTenderStatus.Items2"),
									resources.GetString("rpiComboTenderStatus.Items3"),
									resources.GetString("rpiComboTenderStatus.Items4"),
									resources.GetString("rpiComboTenderStatus.Items5"),
									resources.GetString("rpiComboTenderStatus.Items6")});
            this.rpiComboTenderStatus.Name = "rpiComboTenderStatus";
            resources.ApplyResources(this.btnRemoveProperty, "btnRemoveProperty");
            this.btnRemoveProperty.Name = "btnRemoveProperty";
            this.btnRemoveProperty.UseVisualStyleBackColor = true;
            this.btnRemoveProperty.Click += new EventHandler(this.btnRemoveProperty_Click);
            resources.ApplyResources(this.btnAddProperty, "btnAddProperty");
            this.btnAddProperty.Name = "btnAddProperty";
            this.btnAddProperty.UseVisualStyleBackColor = true;
            this.btnAddProperty.Click += new EventHandler(this.btnAddProperty_Click);
            this.nuUpDownCustomerPercentage.DecimalPlaces = 4;
            resources.ApplyResources(this.nuUpDownCustomerPercentage, "nuUpDownCustomerPercentage");
            this.nuUpDownCustomerPercentage.Name = "nuUpDownCustomerPercentage";
            this.nuUpDownCustomerPercentage.Leave += new EventHandler(this.nuUpDownCustomerPercentage_Leave);
            resources.ApplyResources(this.lblCustomerPercentage, "lblCustomerPercentage");
            this.lblCustomerPercentage.Name = "lblCustomerPercentage";
            resources.ApplyResources(this.nuUpDownPercentage, "nuUpDownPercentage");
            this.nuUpDownPercentage.Name = "nuUpDownPercentage";
            this.nuUpDownPercentage.ValueChanged += new System.EventHandler(this.nuUpDownPercentage_ValueChanged);
            this.nuUpDownPercentage.Leave += new EventHandler(this.nuUpDownPercentage_Leave);
            resources.ApplyResources(this.lblPercentage, "lblPercentage");
            this.lblPercentage.Name = "lblPercentage";
            this.lblPercentage.Click += new EventHandler(this.lblPercentage_Click);
            this.panel4.Controls.Add(this.panel2);
            this.panel4.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            this.panel2.Controls.Add(this.cmbAttachmentType);
            this.panel2.Controls.Add(this.txtIntSC);
            this.panel2.Controls.Add(this.cmbAttachedTo);
            this.panel2.Controls.Add(this.txtASC);
            this.panel2.Controls.Add(this.lblISC);
            this.panel2.Controls.Add(this.lblAttachedTo);
            this.panel2.Controls.Add(this.lblASC);
            this.panel2.Controls.Add(this.lblAttachmentType);
            this.panel2.Controls.Add(this.txtLCS);
            this.panel2.Controls.Add(this.txtUserRevNo);
            this.panel2.Controls.Add(this.txtWF_Stage);
            this.panel2.Controls.Add(this.lblDocGenealogy);
            this.panel2.Controls.Add(this.txtWFT_ID);
            this.panel2.Controls.Add(this.clrGenealogy);
            this.panel2.Controls.Add(this.lblURN);
            this.panel2.Controls.Add(this.btnSelectGenealogy);
            this.panel2.Controls.Add(this.btnWFTeam);
            this.panel2.Controls.Add(this.txtGenealogy);
            this.panel2.Controls.Add(this.btnWFStage);
            this.panel2.Controls.Add(this.chkApplyOnRouting);
            this.panel2.Controls.Add(this.lblWfStage);
            this.panel2.Controls.Add(this.btnLCS);
            this.panel2.Controls.Add(this.cmbDocAttached);
            this.panel2.Controls.Add(this.lblWfTeam);
            this.panel2.Controls.Add(this.btnRemoveIntStatCode);
            this.panel2.Controls.Add(this.btnASC);
            this.panel2.Controls.Add(this.btnIntStatCode);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.btnRemoveWFT_ID);
            this.panel2.Controls.Add(this.btnRemoveAsc);
            this.panel2.Controls.Add(this.btnRemoveStage);
            this.panel2.Controls.Add(this.lblLCS);
            this.panel2.Controls.Add(this.txtWfMode);
            this.panel2.Controls.Add(this.btnRemoveLCS);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            this.cmbAttachmentType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbAttachmentType.FormattingEnabled = true;
            this.cmbAttachmentType.Items.AddRange(new object[] {
									   resources.GetString("cmbAttachmentType.Items"),
									   resources.GetString("cmbAttachmentType.Items1"),
									   resources.GetString("cmbAttachmentType.Items2"),
									   resources.GetString("cmbAttachmentType.Items3"),
									   resources.GetString("cmbAttachmentType.Items4"),
									   resources.GetString("cmbAttachmentType.Items5"),
									   resources.GetString("cmbAttachmentType.Items6"),
									   resources.GetString("cmbAttachmentType.Items7")});
            resources.ApplyResources(this.cmbAttachmentType, "cmbAttachmentType");
            this.cmbAttachmentType.Name = "cmbAttachmentType";
            resources.ApplyResources(this.txtIntSC, "txtIntSC");
            this.txtIntSC.Name = "txtIntSC";
            this.txtIntSC.ReadOnly = true;
            this.cmbAttachedTo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbAttachedTo.FormattingEnabled = true;
            this.cmbAttachedTo.Items.AddRange(new object[] {
									   resources.GetString("cmbAttachedTo.Items"),
									   resources.GetString("cmbAttachedTo.Items1"),
									   resources.GetString("cmbAttachedTo.Items2"),
									   resources.GetString("cmbAttachedTo.Items3")});
            resources.ApplyResources(this.cmbAttachedTo, "cmbAttachedTo");
            this.cmbAttachedTo.Name = "cmbAttachedTo";
            resources.ApplyResources(this.txtASC, "txtASC");
            this.txtASC.Name = "txtASC";
            this.txtASC.ReadOnly = true;
            resources.ApplyResources(this.lblISC, "lblISC");
            this.lblISC.Name = "lblISC";
            resources.ApplyResources(this.lblAttachedTo, "lblAttachedTo");
            this.lblAttachedTo.Name = "lblAttachedTo";
            resources.ApplyResources(this.lblASC, "lblASC");
            this.lblASC.Name = "lblASC";
            resources.ApplyResources(this.lblAttachmentType, "lblAttachmentType");
            this.lblAttachmentType.Name = "lblAttachmentType";
            resources.ApplyResources(this.txtLCS, "txtLCS");
            this.txtLCS.Name = "txtLCS";
            this.txtLCS.ReadOnly = true;
            resources.ApplyResources(this.txtUserRevNo, "txtUserRevNo");
            this.txtUserRevNo.Name = "txtUserRevNo";
            this.txtUserRevNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtUserRevNo_KeyDown);
            resources.ApplyResources(this.txtWF_Stage, "txtWF_Stage");
            this.txtWF_Stage.Name = "txtWF_Stage";
            this.txtWF_Stage.ReadOnly = true;
            resources.ApplyResources(this.lblDocGenealogy, "lblDocGenealogy");
            this.lblDocGenealogy.Name = "lblDocGenealogy";
            resources.ApplyResources(this.txtWFT_ID, "txtWFT_ID");
            this.txtWFT_ID.Name = "txtWFT_ID";
            this.txtWFT_ID.ReadOnly = true;
            resources.ApplyResources(this.clrGenealogy, "clrGenealogy");
            this.clrGenealogy.Name = "clrGenealogy";
            this.clrGenealogy.UseVisualStyleBackColor = true;
            this.clrGenealogy.Click += new EventHandler(this.clrGenealogy_Click);
            resources.ApplyResources(this.lblURN, "lblURN");
            this.lblURN.Name = "lblURN";
            resources.ApplyResources(this.btnSelectGenealogy, "btnSelectGenealogy");
            this.btnSelectGenealogy.Name = "btnSelectGenealogy";
            this.btnSelectGenealogy.UseVisualStyleBackColor = true;
            this.btnSelectGenealogy.Click += new EventHandler(this.btnSelectGenealogy_Click);
            resources.ApplyResources(this.btnWFTeam, "btnWFTeam");
            this.btnWFTeam.Name = "btnWFTeam";
            this.btnWFTeam.UseVisualStyleBackColor = true;
            this.btnWFTeam.Click += new EventHandler(this.btnWFTeam_Click);
            resources.ApplyResources(this.txtGenealogy, "txtGenealogy");
            this.txtGenealogy.Name = "txtGenealogy";
            this.txtGenealogy.ReadOnly = true;
            resources.ApplyResources(this.btnWFStage, "btnWFStage");
            this.btnWFStage.Name = "btnWFStage";
            this.btnWFStage.UseVisualStyleBackColor = true;
            this.btnWFStage.Click += new EventHandler(this.btnWFStage_Click);
            resources.ApplyResources(this.chkApplyOnRouting, "chkApplyOnRouting");
            this.chkApplyOnRouting.Name = "chkApplyOnRouting";
            this.chkApplyOnRouting.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.lblWfStage, "lblWfStage");
            this.lblWfStage.Name = "lblWfStage";
            resources.ApplyResources(this.btnLCS, "btnLCS");
            this.btnLCS.Name = "btnLCS";
            this.btnLCS.UseVisualStyleBackColor = true;
            this.btnLCS.Click += new EventHandler(this.btnLCS_Click);
            this.cmbDocAttached.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbDocAttached.FormattingEnabled = true;
            this.cmbDocAttached.Items.AddRange(new object[] {
									  resources.GetString("cmbDocAttached.Items"),
									  resources.GetString("cmbDocAttached.Items1"),
									  resources.GetString("cmbDocAttached.Items2"),
									  resources.GetString("cmbDocAttached.Items3"),
									  resources.GetString("cmbDocAttached.Items4"),
									  resources.GetString("cmbDocAttached.Items5"),
									  resources.GetString("cmbDocAttached.Items6")});
            resources.ApplyResources(this.cmbDocAttached, "cmbDocAttached");
            this.cmbDocAttached.Name = "cmbDocAttached";
            this.cmbDocAttached.SelectedIndexChanged += new System.EventHandler(this.cmbDocAttached_SelectedIndexChanged);
            resources.ApplyResources(this.lblWfTeam, "lblWfTeam");
            this.lblWfTeam.Name = "lblWfTeam";
            resources.ApplyResources(this.btnRemoveIntStatCode, "btnRemoveIntStatCode");
            this.btnRemoveIntStatCode.Name = "btnRemoveIntStatCode";
            this.btnRemoveIntStatCode.UseVisualStyleBackColor = true;
            this.btnRemoveIntStatCode.Click += new EventHandler(this.btnRemoveIntStatCode_Click);
            resources.ApplyResources(this.btnASC, "btnASC");
            this.btnASC.Name = "btnASC";
            this.btnASC.UseVisualStyleBackColor = true;
            this.btnASC.Click += new EventHandler(this.btnASC_Click);
            resources.ApplyResources(this.btnIntStatCode, "btnIntStatCode");
            this.btnIntStatCode.Name = "btnIntStatCode";
            this.btnIntStatCode.UseVisualStyleBackColor = true;
            this.btnIntStatCode.Click += new EventHandler(this.btnIntStatCode_Click);
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            resources.ApplyResources(this.btnRemoveWFT_ID, "btnRemoveWFT_ID");
            this.btnRemoveWFT_ID.Name = "btnRemoveWFT_ID";
            this.btnRemoveWFT_ID.UseVisualStyleBackColor = true;
            this.btnRemoveWFT_ID.Click += new EventHandler(this.btnRemoveWFT_ID_Click);
            resources.ApplyResources(this.btnRemoveAsc, "btnRemoveAsc");
            this.btnRemoveAsc.Name = "btnRemoveAsc";
            this.btnRemoveAsc.UseVisualStyleBackColor = true;
            this.btnRemoveAsc.Click += new EventHandler(this.btnRemoveAsc_Click);
            resources.ApplyResources(this.btnRemoveStage, "btnRemoveStage");
            this.btnRemoveStage.Name = "btnRemoveStage";
            this.btnRemoveStage.UseVisualStyleBackColor = true;
            this.btnRemoveStage.Click += new EventHandler(this.btnRemoveStage_Click);
            resources.ApplyResources(this.lblLCS, "lblLCS");
            this.lblLCS.Name = "lblLCS";
            resources.ApplyResources(this.txtWfMode, "txtWfMode");
            this.txtWfMode.Name = "txtWfMode";
            this.txtWfMode.ReadOnly = true;
            resources.ApplyResources(this.btnRemoveLCS, "btnRemoveLCS");
            this.btnRemoveLCS.Name = "btnRemoveLCS";
            this.btnRemoveLCS.UseVisualStyleBackColor = true;
            this.btnRemoveLCS.Click += new EventHandler(this.btnRemoveLCS_Click);
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.btnOK, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnCancel, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnClear, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnSave, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            resources.ApplyResources(this.btnClear, "btnClear");
            this.btnClear.Name = "btnClear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            resources.ApplyResources(this.lblRuleName, "lblRuleName");
            this.lblRuleName.Name = "lblRuleName";
            resources.ApplyResources(this.lblRuleSetName, "lblRuleSetName");
            this.lblRuleSetName.Name = "lblRuleSetName";
            this.cboRuleSet.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboRuleSet.FormattingEnabled = true;
            resources.ApplyResources(this.cboRuleSet, "cboRuleSet");
            this.cboRuleSet.Name = "cboRuleSet";
            this.cboRuleSet.SelectedIndexChanged += new System.EventHandler(this.cboRuleSet_SelectedIndexChanged);
            resources.ApplyResources(this.txtRuleName, "txtRuleName");
            this.txtRuleName.Name = "txtRuleName";
            this.txtRuleName.KeyPress += new KeyPressEventHandler(this.txtRule_KeyPress);
            this.txtRuleName.KeyUp += new KeyEventHandler(this.txtRule_KeyUp);
            this.txtRuleName.Leave += new EventHandler(this.txtRule_Leave);
            this.gridView1.Name = "gridView1";
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRuleOfCredit";
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.frmRuleOfCredit_Load);
            this.groupBox1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            ((ISupportInitialize)(this.grdROC)).EndInit();
            ((ISupportInitialize)(this.gvROC)).EndInit();
            ((ISupportInitialize)(this.rpiProperty)).EndInit();
            ((ISupportInitialize)(this.rpiIsCustom)).EndInit();
            ((ISupportInitialize)(this.rpiComboAllAny)).EndInit();
            ((ISupportInitialize)(this.rpiButtonApprovalStatusCode)).EndInit();
            ((ISupportInitialize)(this.rpiButtonDocGenealogy)).EndInit();
            ((ISupportInitialize)(this.rpiButtonInternalStatusCode)).EndInit();
            ((ISupportInitialize)(this.rpiButtonLCS)).EndInit();
            ((ISupportInitialize)(this.rpiTextRevNO)).EndInit();
            ((ISupportInitialize)(this.riTextEdit)).EndInit();
            ((ISupportInitialize)(this.riNumberEdit)).EndInit();
            ((ISupportInitialize)(this.riDateEdit.CalendarTimeProperties)).EndInit();
            ((ISupportInitialize)(this.riDateEdit)).EndInit();
            ((ISupportInitialize)(this.riButtonEdit)).EndInit();
            ((ISupportInitialize)(this.rpiComboAuto)).EndInit();
            ((ISupportInitialize)(this.rpiButtonStageName)).EndInit();
            ((ISupportInitialize)(this.rpiButtonWorkflowTeam)).EndInit();
            ((ISupportInitialize)(this.rpiCheck)).EndInit();
            ((ISupportInitialize)(this.rpiButtonStageMode)).EndInit();
            ((ISupportInitialize)(this.rpiComboDocumentAttached)).EndInit();
            ((ISupportInitialize)(this.rpiComboAttachmentType)).EndInit();
            ((ISupportInitialize)(this.rpicomboAttachedTo)).EndInit();
            ((ISupportInitialize)(this.rpiComboStageMode)).EndInit();
            ((ISupportInitialize)(this.rpiComboTenderStatus)).EndInit();
            ((ISupportInitialize)(this.nuUpDownCustomerPercentage)).EndInit();
            ((ISupportInitialize)(this.nuUpDownPercentage)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            ((ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }// End of Class
}// End of namespace
