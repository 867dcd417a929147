namespace WorkOrder
{
    public partial class frmTransDetails : System.Windows.Forms.Form
    {
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.NumericUpDown nudNumberOfDegits;
        private System.Windows.Forms.TextBox txtSeriesCode;
        private System.Windows.Forms.NumericUpDown nudNextTransNo;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtTranmitalType;
        private System.Windows.Forms.Button btnSelectTransmittalType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboSep;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.TextBox txttemplate;
        private System.Windows.Forms.Button btnTemplate;
        private System.Windows.Forms.TextBox txtSeriesIdentifier;
        private System.Windows.Forms.CheckBox chkIDocApproval;
        private System.Windows.Forms.CheckBox chkClientDocNoMandatory;
        private System.Windows.Forms.TextBox txtStartSerialNumber;
        private System.Windows.Forms.Button btnDetails;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtLastGeneratedNumber;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox chkConvertToPDF;
        private System.Windows.Forms.CheckBox chkLcsMandatory;
        private System.Windows.Forms.CheckBox chkOverrideDistributionOption;
        private System.Windows.Forms.Label lblDistributionOption;
        private System.Windows.Forms.CheckBox chkIsMailAttReq;
        private System.Windows.Forms.Button btnDistribution;
        private System.Windows.Forms.TextBox txtDistributionOpn;
        private System.Windows.Forms.Button btnDistnOpn;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.CheckBox chkRouteonRelease;
        private System.Windows.Forms.NumericUpDown nudAgeingDays;
        private System.Windows.Forms.Label lblAgeingDays;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton optTransmittal;
        private System.Windows.Forms.RadioButton optSubmittal;
        private System.Windows.Forms.TextBox txtCategory;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton optPackage;
        private System.Windows.Forms.CheckBox chkFilterResoucesBasedOnProject;
        private System.Windows.Forms.CheckBox chkSendMailsInBcc;
        private System.Windows.Forms.CheckBox chkAllowMultiTransOnARevision;
        private System.Windows.Forms.GroupBox groupBox2;
        private DevExpress.XtraGrid.GridControl grdTransLCS;
        private DevExpress.XtraGrid.Views.Grid.GridView gvTransLCS;
        private DevExpress.XtraGrid.Columns.GridColumn gcLCSidentifier;
        private DevExpress.XtraGrid.Columns.GridColumn gcCode;
        private DevExpress.XtraGrid.Columns.GridColumn gcLCSDescription;
        private System.Windows.Forms.Button btnRemoveLCS;
        private System.Windows.Forms.Button btnSelectLCS;
        private System.Windows.Forms.CheckBox chkLiveCommenting;
        private System.Windows.Forms.LinkLabel lnkMailConfig;
        private System.Windows.Forms.CheckBox chkRefDocDetInCoversheet;
        private System.Windows.Forms.CheckBox chkAssignTransRecToWFStage;
        private System.Windows.Forms.CheckBox chkTransCoverSheetMandatory;
        private System.Windows.Forms.CheckBox chkSendMailAutomatically;
        private System.Windows.Forms.CheckBox chkSameIssuePurposeForAll;
        private System.Windows.Forms.CheckBox chkSameIssuePurposeForAllDocuments;
        private System.Windows.Forms.CheckBox chkTransReleaseCommonMailId;
        private System.Windows.Forms.LinkLabel lnkCommonMailConfigure;        
        private int isSelected;
        private int iSelectedIndex;

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTransDetails));
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.chkSameIssuePurposeForAllDocuments = new System.Windows.Forms.CheckBox();
            this.chkSameIssuePurposeForAll = new System.Windows.Forms.CheckBox();
            this.chkSendMailAutomatically = new System.Windows.Forms.CheckBox();
            this.chkTransCoverSheetMandatory = new System.Windows.Forms.CheckBox();
            this.chkAssignTransRecToWFStage = new System.Windows.Forms.CheckBox();
            this.chkRefDocDetInCoversheet = new System.Windows.Forms.CheckBox();
            this.lnkMailConfig = new System.Windows.Forms.LinkLabel();
            this.chkLiveCommenting = new System.Windows.Forms.CheckBox();
            this.chkAllowMultiTransOnARevision = new System.Windows.Forms.CheckBox();
            this.chkSendMailsInBcc = new System.Windows.Forms.CheckBox();
            this.chkFilterResoucesBasedOnProject = new System.Windows.Forms.CheckBox();
            this.txtCategory = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.nudAgeingDays = new System.Windows.Forms.NumericUpDown();
            this.lblAgeingDays = new System.Windows.Forms.Label();
            this.chkRouteonRelease = new System.Windows.Forms.CheckBox();
            this.txtDistributionOpn = new System.Windows.Forms.TextBox();
            this.btnDistnOpn = new System.Windows.Forms.Button();
            this.chkIsMailAttReq = new System.Windows.Forms.CheckBox();
            this.chkOverrideDistributionOption = new System.Windows.Forms.CheckBox();
            this.lblDistributionOption = new System.Windows.Forms.Label();
            this.chkLcsMandatory = new System.Windows.Forms.CheckBox();
            this.chkConvertToPDF = new System.Windows.Forms.CheckBox();
            this.txtLastGeneratedNumber = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtStartSerialNumber = new System.Windows.Forms.TextBox();
            this.btnDetails = new System.Windows.Forms.Button();
            this.chkClientDocNoMandatory = new System.Windows.Forms.CheckBox();
            this.chkIDocApproval = new System.Windows.Forms.CheckBox();
            this.txttemplate = new System.Windows.Forms.TextBox();
            this.btnTemplate = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.txtTranmitalType = new System.Windows.Forms.TextBox();
            this.btnSelectTransmittalType = new System.Windows.Forms.Button();
            this.optPackage = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.optTransmittal = new System.Windows.Forms.RadioButton();
            this.optSubmittal = new System.Windows.Forms.RadioButton();
            this.label14 = new System.Windows.Forms.Label();
            this.nudNextTransNo = new System.Windows.Forms.NumericUpDown();
            this.cboSep = new System.Windows.Forms.ComboBox();
            this.nudNumberOfDegits = new System.Windows.Forms.NumericUpDown();
            this.txtSeriesCode = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.txtSeriesIdentifier = new System.Windows.Forms.TextBox();
            this.btnDistribution = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnRemoveLCS = new System.Windows.Forms.Button();
            this.grdTransLCS = new DevExpress.XtraGrid.GridControl();
            this.gvTransLCS = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcLCSDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcLCSidentifier = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnSelectLCS = new System.Windows.Forms.Button();
            this.chkTransReleaseCommonMailId = new System.Windows.Forms.CheckBox();
            this.lnkCommonMailConfigure = new System.Windows.Forms.LinkLabel();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAgeingDays)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudNextTransNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNumberOfDegits)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTransLCS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTransLCS)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.chkSameIssuePurposeForAllDocuments);
            this.groupBox4.Controls.Add(this.chkSameIssuePurposeForAll);
            this.groupBox4.Controls.Add(this.chkSendMailAutomatically);
            this.groupBox4.Controls.Add(this.chkTransCoverSheetMandatory);
            this.groupBox4.Controls.Add(this.chkAssignTransRecToWFStage);
            this.groupBox4.Controls.Add(this.chkRefDocDetInCoversheet);
            this.groupBox4.Controls.Add(this.lnkCommonMailConfigure);
            this.groupBox4.Controls.Add(this.lnkMailConfig);
            this.groupBox4.Controls.Add(this.chkLiveCommenting);
            this.groupBox4.Controls.Add(this.chkAllowMultiTransOnARevision);
            this.groupBox4.Controls.Add(this.chkTransReleaseCommonMailId);
            this.groupBox4.Controls.Add(this.chkSendMailsInBcc);
            this.groupBox4.Controls.Add(this.chkFilterResoucesBasedOnProject);
            this.groupBox4.Controls.Add(this.txtCategory);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.nudAgeingDays);
            this.groupBox4.Controls.Add(this.lblAgeingDays);
            this.groupBox4.Controls.Add(this.chkRouteonRelease);
            this.groupBox4.Controls.Add(this.txtDistributionOpn);
            this.groupBox4.Controls.Add(this.btnDistnOpn);
            this.groupBox4.Controls.Add(this.chkIsMailAttReq);
            this.groupBox4.Controls.Add(this.chkOverrideDistributionOption);
            this.groupBox4.Controls.Add(this.lblDistributionOption);
            this.groupBox4.Controls.Add(this.chkLcsMandatory);
            this.groupBox4.Controls.Add(this.chkConvertToPDF);
            this.groupBox4.Controls.Add(this.txtLastGeneratedNumber);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.txtStartSerialNumber);
            this.groupBox4.Controls.Add(this.btnDetails);
            this.groupBox4.Controls.Add(this.chkClientDocNoMandatory);
            this.groupBox4.Controls.Add(this.chkIDocApproval);
            this.groupBox4.Controls.Add(this.txttemplate);
            this.groupBox4.Controls.Add(this.btnTemplate);
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Controls.Add(this.label12);
            this.groupBox4.Controls.Add(this.txtTranmitalType);
            this.groupBox4.Controls.Add(this.btnSelectTransmittalType);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // chkSameIssuePurposeForAllDocuments
            // 
            resources.ApplyResources(this.chkSameIssuePurposeForAllDocuments, "chkSameIssuePurposeForAllDocuments");
            this.chkSameIssuePurposeForAllDocuments.Name = "chkSameIssuePurposeForAllDocuments";
            this.toolTip1.SetToolTip(this.chkSameIssuePurposeForAllDocuments, resources.GetString("chkSameIssuePurposeForAllDocuments.ToolTip"));
            this.chkSameIssuePurposeForAllDocuments.UseVisualStyleBackColor = true;
            // 
            // chkSameIssuePurposeForAll
            // 
            resources.ApplyResources(this.chkSameIssuePurposeForAll, "chkSameIssuePurposeForAll");
            this.chkSameIssuePurposeForAll.Name = "chkSameIssuePurposeForAll";
            this.toolTip1.SetToolTip(this.chkSameIssuePurposeForAll, resources.GetString("chkSameIssuePurposeForAll.ToolTip"));
            this.chkSameIssuePurposeForAll.UseVisualStyleBackColor = true;
            // 
            // chkSendMailAutomatically
            // 
            resources.ApplyResources(this.chkSendMailAutomatically, "chkSendMailAutomatically");
            this.chkSendMailAutomatically.Name = "chkSendMailAutomatically";
            this.chkSendMailAutomatically.UseVisualStyleBackColor = true;
            // 
            // chkTransCoverSheetMandatory
            // 
            resources.ApplyResources(this.chkTransCoverSheetMandatory, "chkTransCoverSheetMandatory");
            this.chkTransCoverSheetMandatory.Name = "chkTransCoverSheetMandatory";
            this.chkTransCoverSheetMandatory.UseVisualStyleBackColor = true;
            // 
            // chkAssignTransRecToWFStage
            // 
            resources.ApplyResources(this.chkAssignTransRecToWFStage, "chkAssignTransRecToWFStage");
            this.chkAssignTransRecToWFStage.Name = "chkAssignTransRecToWFStage";
            this.chkAssignTransRecToWFStage.UseVisualStyleBackColor = true;
            // 
            // chkRefDocDetInCoversheet
            // 
            resources.ApplyResources(this.chkRefDocDetInCoversheet, "chkRefDocDetInCoversheet");
            this.chkRefDocDetInCoversheet.Name = "chkRefDocDetInCoversheet";
            this.chkRefDocDetInCoversheet.UseVisualStyleBackColor = true;
            // 
            // lnkMailConfig
            // 
            resources.ApplyResources(this.lnkMailConfig, "lnkMailConfig");
            this.lnkMailConfig.Name = "lnkMailConfig";
            this.lnkMailConfig.TabStop = true;
            this.lnkMailConfig.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkMailConfig_LinkClicked);
            // 
            // chkLiveCommenting
            // 
            resources.ApplyResources(this.chkLiveCommenting, "chkLiveCommenting");
            this.chkLiveCommenting.Name = "chkLiveCommenting";
            this.chkLiveCommenting.UseVisualStyleBackColor = true;
            // 
            // chkAllowMultiTransOnARevision
            // 
            resources.ApplyResources(this.chkAllowMultiTransOnARevision, "chkAllowMultiTransOnARevision");
            this.chkAllowMultiTransOnARevision.Name = "chkAllowMultiTransOnARevision";
            this.chkAllowMultiTransOnARevision.UseVisualStyleBackColor = true;
            // 
            // chkSendMailsInBcc
            // 
            resources.ApplyResources(this.chkSendMailsInBcc, "chkSendMailsInBcc");
            this.chkSendMailsInBcc.Name = "chkSendMailsInBcc";
            this.chkSendMailsInBcc.UseVisualStyleBackColor = true;
            // 
            // chkFilterResoucesBasedOnProject
            // 
            resources.ApplyResources(this.chkFilterResoucesBasedOnProject, "chkFilterResoucesBasedOnProject");
            this.chkFilterResoucesBasedOnProject.Name = "chkFilterResoucesBasedOnProject";
            this.chkFilterResoucesBasedOnProject.UseVisualStyleBackColor = true;
            // 
            // txtCategory
            // 
            resources.ApplyResources(this.txtCategory, "txtCategory");
            this.txtCategory.Name = "txtCategory";
            this.txtCategory.ReadOnly = true;
            // 
            // label4
            // 
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // nudAgeingDays
            // 
            resources.ApplyResources(this.nudAgeingDays, "nudAgeingDays");
            this.nudAgeingDays.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.nudAgeingDays.Name = "nudAgeingDays";
            // 
            // lblAgeingDays
            // 
            this.lblAgeingDays.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.lblAgeingDays, "lblAgeingDays");
            this.lblAgeingDays.Name = "lblAgeingDays";
            // 
            // chkRouteonRelease
            // 
            resources.ApplyResources(this.chkRouteonRelease, "chkRouteonRelease");
            this.chkRouteonRelease.Name = "chkRouteonRelease";
            this.chkRouteonRelease.UseVisualStyleBackColor = true;
            this.chkRouteonRelease.CheckedChanged += new System.EventHandler(this.chkRouteonRelease_CheckedChanged);
            // 
            // txtDistributionOpn
            // 
            resources.ApplyResources(this.txtDistributionOpn, "txtDistributionOpn");
            this.txtDistributionOpn.Name = "txtDistributionOpn";
            this.txtDistributionOpn.ReadOnly = true;
            this.txtDistributionOpn.TextChanged += new System.EventHandler(this.txtDistributionOpn_TextChanged);
            this.txtDistributionOpn.MouseHover += new System.EventHandler(this.txtDistributionOpn_MouseHover);
            // 
            // btnDistnOpn
            // 
            this.btnDistnOpn.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.btnDistnOpn, "btnDistnOpn");
            this.btnDistnOpn.Name = "btnDistnOpn";
            this.btnDistnOpn.Click += new System.EventHandler(this.btnDistnOpn_Click);
            // 
            // chkIsMailAttReq
            // 
            resources.ApplyResources(this.chkIsMailAttReq, "chkIsMailAttReq");
            this.chkIsMailAttReq.Name = "chkIsMailAttReq";
            this.chkIsMailAttReq.UseVisualStyleBackColor = true;
            // 
            // chkOverrideDistributionOption
            // 
            resources.ApplyResources(this.chkOverrideDistributionOption, "chkOverrideDistributionOption");
            this.chkOverrideDistributionOption.Name = "chkOverrideDistributionOption";
            this.chkOverrideDistributionOption.UseVisualStyleBackColor = true;
            // 
            // lblDistributionOption
            // 
            resources.ApplyResources(this.lblDistributionOption, "lblDistributionOption");
            this.lblDistributionOption.Name = "lblDistributionOption";
            // 
            // chkLcsMandatory
            // 
            resources.ApplyResources(this.chkLcsMandatory, "chkLcsMandatory");
            this.chkLcsMandatory.Name = "chkLcsMandatory";
            this.chkLcsMandatory.UseVisualStyleBackColor = true;
            // 
            // chkConvertToPDF
            // 
            resources.ApplyResources(this.chkConvertToPDF, "chkConvertToPDF");
            this.chkConvertToPDF.Name = "chkConvertToPDF";
            this.chkConvertToPDF.UseVisualStyleBackColor = true;
            // 
            // txtLastGeneratedNumber
            // 
            resources.ApplyResources(this.txtLastGeneratedNumber, "txtLastGeneratedNumber");
            this.txtLastGeneratedNumber.Name = "txtLastGeneratedNumber";
            this.txtLastGeneratedNumber.ReadOnly = true;
            // 
            // label3
            // 
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txtStartSerialNumber
            // 
            resources.ApplyResources(this.txtStartSerialNumber, "txtStartSerialNumber");
            this.txtStartSerialNumber.Name = "txtStartSerialNumber";
            this.txtStartSerialNumber.TextChanged += new System.EventHandler(this.txtStartSerialNumber_TextChanged);
            this.txtStartSerialNumber.Enter += new System.EventHandler(this.txtStartSerialNumber_Enter);
            this.txtStartSerialNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            this.txtStartSerialNumber.Leave += new System.EventHandler(this.txtStartSerialNumber_Leave);
            // 
            // btnDetails
            // 
            resources.ApplyResources(this.btnDetails, "btnDetails");
            this.btnDetails.Name = "btnDetails";
            this.btnDetails.UseVisualStyleBackColor = true;
            this.btnDetails.Click += new System.EventHandler(this.btnDetails_Click);
            // 
            // chkClientDocNoMandatory
            // 
            resources.ApplyResources(this.chkClientDocNoMandatory, "chkClientDocNoMandatory");
            this.chkClientDocNoMandatory.Name = "chkClientDocNoMandatory";
            this.chkClientDocNoMandatory.UseVisualStyleBackColor = true;
            // 
            // chkIDocApproval
            // 
            resources.ApplyResources(this.chkIDocApproval, "chkIDocApproval");
            this.chkIDocApproval.Name = "chkIDocApproval";
            this.chkIDocApproval.UseVisualStyleBackColor = true;
            // 
            // txttemplate
            // 
            resources.ApplyResources(this.txttemplate, "txttemplate");
            this.txttemplate.Name = "txttemplate";
            this.txttemplate.ReadOnly = true;
            // 
            // btnTemplate
            // 
            this.btnTemplate.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.btnTemplate, "btnTemplate");
            this.btnTemplate.Name = "btnTemplate";
            this.btnTemplate.Click += new System.EventHandler(this.btnTemplate_Click);
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label12
            // 
            this.label12.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // txtTranmitalType
            // 
            resources.ApplyResources(this.txtTranmitalType, "txtTranmitalType");
            this.txtTranmitalType.Name = "txtTranmitalType";
            this.txtTranmitalType.ReadOnly = true;
            this.txtTranmitalType.TextChanged += new System.EventHandler(this.txtTranmitalType_TextChanged);
            // 
            // btnSelectTransmittalType
            // 
            this.btnSelectTransmittalType.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.btnSelectTransmittalType, "btnSelectTransmittalType");
            this.btnSelectTransmittalType.Name = "btnSelectTransmittalType";
            this.btnSelectTransmittalType.Click += new System.EventHandler(this.btnSelectTransmittalType_Click);
            // 
            // optPackage
            // 
            resources.ApplyResources(this.optPackage, "optPackage");
            this.optPackage.Name = "optPackage";
            this.optPackage.TabStop = true;
            this.optPackage.UseVisualStyleBackColor = true;
            this.optPackage.CheckedChanged += new System.EventHandler(this.optDocumentType_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.optTransmittal);
            this.groupBox1.Controls.Add(this.optSubmittal);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.nudNextTransNo);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // optTransmittal
            // 
            resources.ApplyResources(this.optTransmittal, "optTransmittal");
            this.optTransmittal.Checked = true;
            this.optTransmittal.Name = "optTransmittal";
            this.optTransmittal.TabStop = true;
            this.optTransmittal.UseVisualStyleBackColor = true;
            this.optTransmittal.CheckedChanged += new System.EventHandler(this.optDocumentType_CheckedChanged);
            // 
            // optSubmittal
            // 
            resources.ApplyResources(this.optSubmittal, "optSubmittal");
            this.optSubmittal.Name = "optSubmittal";
            this.optSubmittal.UseVisualStyleBackColor = true;
            this.optSubmittal.CheckedChanged += new System.EventHandler(this.optDocumentType_CheckedChanged);
            // 
            // label14
            // 
            this.label14.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // nudNextTransNo
            // 
            resources.ApplyResources(this.nudNextTransNo, "nudNextTransNo");
            this.nudNextTransNo.Maximum = new decimal(new int[] {
            int.MaxValue,
            0,
            0,
            0});
            this.nudNextTransNo.Name = "nudNextTransNo";
            this.nudNextTransNo.Validating += new System.ComponentModel.CancelEventHandler(this.nudNextTransNo_Validating);
            // 
            // cboSep
            // 
            this.cboSep.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSep.FormattingEnabled = true;
            this.cboSep.Items.AddRange(new object[] {
            resources.GetString("cboSep.Items"),
            resources.GetString("cboSep.Items1"),
            resources.GetString("cboSep.Items2"),
            resources.GetString("cboSep.Items3"),
            resources.GetString("cboSep.Items4"),
            resources.GetString("cboSep.Items5")});
            resources.ApplyResources(this.cboSep, "cboSep");
            this.cboSep.Name = "cboSep";
            // 
            // nudNumberOfDegits
            // 
            resources.ApplyResources(this.nudNumberOfDegits, "nudNumberOfDegits");
            this.nudNumberOfDegits.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.nudNumberOfDegits.Name = "nudNumberOfDegits";
            this.nudNumberOfDegits.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudNumberOfDegits.Validating += new System.ComponentModel.CancelEventHandler(this.nudNumberOfDegits_Validating);
            // 
            // txtSeriesCode
            // 
            resources.ApplyResources(this.txtSeriesCode, "txtSeriesCode");
            this.txtSeriesCode.Name = "txtSeriesCode";
            // 
            // label13
            // 
            this.label13.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label17
            // 
            this.label17.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label21
            // 
            this.label21.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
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
            // txtSeriesIdentifier
            // 
            resources.ApplyResources(this.txtSeriesIdentifier, "txtSeriesIdentifier");
            this.txtSeriesIdentifier.Name = "txtSeriesIdentifier";
            // 
            // btnDistribution
            // 
            resources.ApplyResources(this.btnDistribution, "btnDistribution");
            this.btnDistribution.Name = "btnDistribution";
            this.btnDistribution.UseVisualStyleBackColor = true;
            this.btnDistribution.Click += new System.EventHandler(this.btnDistribution_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnRemoveLCS);
            this.groupBox2.Controls.Add(this.grdTransLCS);
            this.groupBox2.Controls.Add(this.btnSelectLCS);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // btnRemoveLCS
            // 
            resources.ApplyResources(this.btnRemoveLCS, "btnRemoveLCS");
            this.btnRemoveLCS.Name = "btnRemoveLCS";
            this.btnRemoveLCS.Click += new System.EventHandler(this.btnRemoveLCS_Click);
            // 
            // grdTransLCS
            // 
            resources.ApplyResources(this.grdTransLCS, "grdTransLCS");
            this.grdTransLCS.MainView = this.gvTransLCS;
            this.grdTransLCS.Name = "grdTransLCS";
            this.grdTransLCS.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvTransLCS});
            // 
            // gvTransLCS
            // 
            this.gvTransLCS.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcCode,
            this.gcLCSDescription,
            this.gcLCSidentifier});
            this.gvTransLCS.GridControl = this.grdTransLCS;
            this.gvTransLCS.Name = "gvTransLCS";
            this.gvTransLCS.OptionsBehavior.Editable = false;
            this.gvTransLCS.OptionsCustomization.AllowColumnMoving = false;
            this.gvTransLCS.OptionsCustomization.AllowColumnResizing = false;
            this.gvTransLCS.OptionsCustomization.AllowFilter = false;
            this.gvTransLCS.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvTransLCS.OptionsView.ColumnAutoWidth = false;
            this.gvTransLCS.OptionsView.ShowGroupPanel = false;
            // 
            // gcCode
            // 
            resources.ApplyResources(this.gcCode, "gcCode");
            this.gcCode.FieldName = "STATUS_CODE";
            this.gcCode.Name = "gcCode";
            this.gcCode.OptionsColumn.AllowEdit = false;
            this.gcCode.OptionsColumn.AllowIncrementalSearch = false;
            this.gcCode.OptionsColumn.AllowShowHide = false;
            this.gcCode.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcCode.OptionsColumn.ShowInCustomizationForm = false;
            this.gcCode.OptionsColumn.TabStop = false;
            // 
            // gcLCSDescription
            // 
            resources.ApplyResources(this.gcLCSDescription, "gcLCSDescription");
            this.gcLCSDescription.FieldName = "STATUS_DESC";
            this.gcLCSDescription.Name = "gcLCSDescription";
            this.gcLCSDescription.OptionsColumn.AllowEdit = false;
            this.gcLCSDescription.OptionsColumn.AllowIncrementalSearch = false;
            this.gcLCSDescription.OptionsColumn.AllowShowHide = false;
            this.gcLCSDescription.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcLCSDescription.OptionsColumn.ShowInCustomizationForm = false;
            this.gcLCSDescription.OptionsColumn.TabStop = false;
            // 
            // gcLCSidentifier
            // 
            resources.ApplyResources(this.gcLCSidentifier, "gcLCSidentifier");
            this.gcLCSidentifier.FieldName = "ID";
            this.gcLCSidentifier.Name = "gcLCSidentifier";
            this.gcLCSidentifier.OptionsColumn.AllowEdit = false;
            this.gcLCSidentifier.OptionsColumn.AllowIncrementalSearch = false;
            this.gcLCSidentifier.OptionsColumn.AllowShowHide = false;
            this.gcLCSidentifier.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcLCSidentifier.OptionsColumn.ShowInCustomizationForm = false;
            this.gcLCSidentifier.OptionsColumn.TabStop = false;
            // 
            // btnSelectLCS
            // 
            resources.ApplyResources(this.btnSelectLCS, "btnSelectLCS");
            this.btnSelectLCS.Name = "btnSelectLCS";
            this.btnSelectLCS.Click += new System.EventHandler(this.btnSelectLCS_Click);
            // 
            // chkTransReleaseCommonMailId
            // 
            resources.ApplyResources(this.chkTransReleaseCommonMailId, "chkTransReleaseCommonMailId");
            this.chkTransReleaseCommonMailId.Name = "chkTransReleaseCommonMailId";
            this.chkTransReleaseCommonMailId.UseVisualStyleBackColor = true;
            this.chkTransReleaseCommonMailId.CheckedChanged += new System.EventHandler(this.chkTransReleaseCommonMailId_CheckedChanged);
            // 
            // lnkCommonMailConfigure
            // 
            resources.ApplyResources(this.lnkCommonMailConfigure, "lnkCommonMailConfigure");
            this.lnkCommonMailConfigure.Name = "lnkCommonMailConfigure";
            this.lnkCommonMailConfigure.TabStop = true;
            this.lnkCommonMailConfigure.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkCommonMailConfigure_LinkClicked);
            // 
            // frmTransDetails
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnDistribution);
            this.Controls.Add(this.txtSeriesIdentifier);
            this.Controls.Add(this.optPackage);
            this.Controls.Add(this.cboSep);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.nudNumberOfDegits);
            this.Controls.Add(this.txtSeriesCode);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label13);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTransDetails";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmTransDetails_Load);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAgeingDays)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudNextTransNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNumberOfDegits)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdTransLCS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTransLCS)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public int isSelectedLineItem
		{ 
			get
			{
				return isSelected;
			}
			set
			{
				isSelected = value;
			}
		}

		private void optDocumentType_CheckedChanged(object sender, System.EventArgs e)
		{
			System.Windows.Forms.RadioButton oOption = (System.Windows.Forms.RadioButton)sender;
			if (!oOption.Checked)
				return;
			if (oOption == this.optPackage)
			{
				this.optTransmittal.Checked = false;
				this.optSubmittal.Checked = false;
			}
			else
			{
				this.optPackage.Checked = false;
			}
		}

		public int CurrentSelectedIndex
		{ 
			get
			{
				return iSelectedIndex;
			}				
			set
			{
				iSelectedIndex = value;
			}				
		}	
    }
}
