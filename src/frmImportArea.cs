/*
 * Imports a tree of areas into the project whose id is in iProjectId, either by copying another
 * project's areas or by reading an Excel template. In project mode, btnSelectProject_Click runs
 * SelectProject and then FillProjectArea to bind the source project's areas to gvArea.
 * btnImport_Click then calls ImportArea, which numbers the rows, links each child to its parent by
 * serial number, optionally adds area resources, and sends everything through
 * cProject.BulkImportArea. In Excel mode, GenerateTemplate writes a workbook tagged "AREA_" plus
 * the project id, PopulateDatafromExcel reads such a file into the grid, and ImportFromExcel runs
 * ValidateAreaDetails and then either shows row errors in the Comments column or submits the rows
 * the same way. The grid's DataSource carries the data from selection to import. SelectProject,
 * ImportArea and GetFileDetails report 1 for success, 0 for a message meant for the user and -1
 * for an error, with the text in a ref string.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors.Repository;
using Nucleus_GateWay;
using Shared;
using WBizLogics;
using DevExpress.Utils;
using static Shared.NucleusEnumerators;
using ProjectProperties = Shared.NucleusEnumerators.Project.ProjectProperties;
using System.IO;

namespace WorkOrder
{
    public class frmImportArea : System.Windows.Forms.Form
    {
        #region Variables And Properties

        #region Variables
        /// <summary>
        /// Shared tools object that supplies database reads, error logging, messages and the
        /// application name. Only the Tools constructor assigns it.
        /// </summary>
        Tools oTools;
        /// <summary>
        /// Check editor that DrawCheckBox creates again on every header paint, used only to draw
        /// the header check box.
        /// </summary>
        DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit edit;
        private GroupBox gpbSelectProject;
        private Label lblProject;
        private TextBox txtOrder;
        private Button btnSelectProject;
        private Button btnRemove;
        private GroupBox gbAreaList;
        private Button btnImport;
        private Button btnCancel;
        private DevExpress.XtraGrid.GridControl grdctrlArea;
        private DevExpress.XtraGrid.Views.Grid.GridView gvArea;
        private DevExpress.XtraGrid.Columns.GridColumn gcChkSelect;
        private DevExpress.XtraGrid.Columns.GridColumn gcAreaCode;
        private DevExpress.XtraGrid.Columns.GridColumn gcAreaDescription;
        private DevExpress.XtraGrid.Columns.GridColumn gcWorkFlow;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit rpiAreaCode;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit rpiAreaDescription;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rpiChkSelect;
        private RadioButton rbImportExcel;
        private RadioButton rbProjectImport;
        private LinkLabel linkGentemplate;
        private PictureBox pictureBox1;
        private DevExpress.XtraGrid.Columns.GridColumn gcWeightage;
        private DevExpress.XtraGrid.Columns.GridColumn gcHierarchy;
        private Panel panel1;
        private Panel panel2;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit rpiWF;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit rpiWeitage;
        private DevExpress.XtraGrid.Columns.GridColumn gcComment;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit rpiComment;
        /// <summary>
        /// Filled in frmImportArea_Load with ORDER_NO and ORDER_ID for every row of ORDER_MASTER.
        /// Only ORDER_NO is passed on, to the autocomplete list of txtOrder.
        /// </summary>
        private DataSet oDsAllOrders = new DataSet();
        /// <summary>
        /// Set by btnSelectProject_Click to record whether the last selection read an Excel file
        /// (true) or a project (false).
        /// </summary>
        private bool bIsExcelImport = false;
        private CheckBox chkImportAreaResources;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Project that receives the imported areas. ImportArea and ImportFromExcel send it as
        /// ORDER_ID, ValidateAreaDetails checks area codes against it, and GenerateTemplate stamps
        /// it into the template. Only the ProjectId setter assigns it, so it stays -1 until a
        /// caller sets it.
        /// </summary>
        int iProjectId = -1;
        /// <summary>
        /// When above 0, ImportFromExcel asks whether the Excel areas should be placed under this
        /// area, by sending it as PARENT_ORD_AREA_ID.
        /// </summary>
        int iOrderAreaId = -1;
        /// <summary>
        /// State of the check box painted in the gcChkSelect header. It starts true; gvArea_MouseUp
        /// flips it and DrawCheckBox paints it.
        /// </summary>
        bool bQSelectAll = true;
        /// <summary>
        /// Holds the answer to the sub-area question in ImportFromExcel, which reads it straight
        /// after setting it.
        /// </summary>
        bool bSubArea = false;
        /// <summary>
        /// Order numbers from frmImportArea_Load that form the autocomplete source of txtOrder.
        /// </summary>
        string [] sOrderNos = null;
        #endregion

        #region Properties

        /// <summary>
        /// Property to get or set the Project ID .
        /// </summary>
        public int ProjectId
        {
            get
            {
                return iProjectId;
            }
            set
            {
                // No range check is made; whatever value is set here is sent as ORDER_ID and used
                // in the template property.
                iProjectId = value;
            }
        }

        /// <summary>
        /// Property to get or set the Order Area ID .
        /// </summary>
        public int IOrderAreaId
        {
            get
            {
                return iOrderAreaId;
            }
            set
            {
                iOrderAreaId = value;
            }
        }
        #endregion

        #endregion

        #region Constructor And Destructor

        /// <summary>
        /// Builds the controls only. oTools stays null with this constructor.
        /// </summary>
        public frmImportArea()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The Tools object arrives by ref, but only the reference is kept, so later reassignment
        /// of the caller's variable does not reach the form.
        /// </summary>
        public frmImportArea(ref Tools roTools)
        {
            InitializeComponent();
            oTools = roTools;
        }

        /// <summary>
        /// Disposes the designer container only when called from Dispose(), then lets the base form
        /// release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout. gcChkSelect (bound to SELECTED), gcHierarchy (HIERARCHY) and gcComment
        /// (ERROR_MESSAGE) set no Visible flag, so at start only area code, description, workflow
        /// and weightage show. The rpiWF Ellipsis button carries tag 0 and the Delete button tag 1,
        /// and rpiWF_ButtonClick branches on these. rpiWeitage caps weightage at 100. The radio
        /// buttons, header paint, mouse-up and Load events are wired here to the handlers below.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmImportArea));
            this.gpbSelectProject = new System.Windows.Forms.GroupBox();
            this.rbImportExcel = new System.Windows.Forms.RadioButton();
            this.rbProjectImport = new System.Windows.Forms.RadioButton();
            this.btnRemove = new System.Windows.Forms.Button();
            this.lblProject = new System.Windows.Forms.Label();
            this.txtOrder = new System.Windows.Forms.TextBox();
            this.btnSelectProject = new System.Windows.Forms.Button();
            this.gbAreaList = new System.Windows.Forms.GroupBox();
            this.grdctrlArea = new DevExpress.XtraGrid.GridControl();
            this.gvArea = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcChkSelect = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiComment = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.gcHierarchy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcAreaCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiAreaCode = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gcAreaDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiAreaDescription = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gcWorkFlow = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiWF = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.gcWeightage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiWeitage = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.gcComment = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiChkSelect = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.linkGentemplate = new System.Windows.Forms.LinkLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.chkImportAreaResources = new System.Windows.Forms.CheckBox();
            this.gpbSelectProject.SuspendLayout();
            this.gbAreaList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdctrlArea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvArea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiComment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiAreaCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiAreaDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiWF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiWeitage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiChkSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpbSelectProject
            // 
            this.gpbSelectProject.Controls.Add(this.chkImportAreaResources);
            this.gpbSelectProject.Controls.Add(this.rbImportExcel);
            this.gpbSelectProject.Controls.Add(this.rbProjectImport);
            this.gpbSelectProject.Controls.Add(this.btnRemove);
            this.gpbSelectProject.Controls.Add(this.lblProject);
            this.gpbSelectProject.Controls.Add(this.txtOrder);
            this.gpbSelectProject.Controls.Add(this.btnSelectProject);
            this.gpbSelectProject.Dock = System.Windows.Forms.DockStyle.Top;
            this.gpbSelectProject.Location = new System.Drawing.Point(0, 0);
            this.gpbSelectProject.Name = "gpbSelectProject";
            this.gpbSelectProject.Size = new System.Drawing.Size(745, 100);
            this.gpbSelectProject.TabIndex = 11;
            this.gpbSelectProject.TabStop = false;
            // 
            // rbImportExcel
            // 
            this.rbImportExcel.AutoSize = true;
            this.rbImportExcel.Location = new System.Drawing.Point(225, 19);
            this.rbImportExcel.Name = "rbImportExcel";
            this.rbImportExcel.Size = new System.Drawing.Size(105, 17);
            this.rbImportExcel.TabIndex = 12;
            this.rbImportExcel.Text = "Import from excel";
            this.rbImportExcel.UseVisualStyleBackColor = true;
            this.rbImportExcel.CheckedChanged += new System.EventHandler(this.rbImportExcel_CheckedChanged);
            // 
            // rbProjectImport
            // 
            this.rbProjectImport.AutoSize = true;
            this.rbProjectImport.Checked = true;
            this.rbProjectImport.Location = new System.Drawing.Point(12, 19);
            this.rbProjectImport.Name = "rbProjectImport";
            this.rbProjectImport.Size = new System.Drawing.Size(144, 17);
            this.rbProjectImport.TabIndex = 11;
            this.rbProjectImport.TabStop = true;
            this.rbProjectImport.Text = "Import from other projects";
            this.rbProjectImport.UseVisualStyleBackColor = true;
            this.rbProjectImport.CheckedChanged += new System.EventHandler(this.rbProjectImport_CheckedChanged);
            // 
            // btnRemove
            // 
            this.btnRemove.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnRemove.Location = new System.Drawing.Point(539, 39);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(27, 23);
            this.btnRemove.TabIndex = 10;
            this.btnRemove.Text = "X";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // lblProject
            // 
            this.lblProject.AutoSize = true;
            this.lblProject.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblProject.Location = new System.Drawing.Point(28, 45);
            this.lblProject.Name = "lblProject";
            this.lblProject.Size = new System.Drawing.Size(60, 13);
            this.lblProject.TabIndex = 4;
            this.lblProject.Text = "Project ID :";
            // 
            // txtOrder
            // 
            this.txtOrder.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.txtOrder.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtOrder.Enabled = false;
            this.txtOrder.Location = new System.Drawing.Point(141, 42);
            this.txtOrder.Name = "txtOrder";
            this.txtOrder.ReadOnly = true;
            this.txtOrder.Size = new System.Drawing.Size(359, 20);
            this.txtOrder.TabIndex = 5;
            // 
            // btnSelectProject
            // 
            this.btnSelectProject.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSelectProject.Location = new System.Drawing.Point(506, 40);
            this.btnSelectProject.Name = "btnSelectProject";
            this.btnSelectProject.Size = new System.Drawing.Size(27, 23);
            this.btnSelectProject.TabIndex = 6;
            this.btnSelectProject.Text = "...";
            this.btnSelectProject.UseVisualStyleBackColor = true;
            this.btnSelectProject.Click += new System.EventHandler(this.btnSelectProject_Click);
            // 
            // gbAreaList
            // 
            this.gbAreaList.Controls.Add(this.grdctrlArea);
            this.gbAreaList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbAreaList.Location = new System.Drawing.Point(6, 6);
            this.gbAreaList.Name = "gbAreaList";
            this.gbAreaList.Size = new System.Drawing.Size(733, 355);
            this.gbAreaList.TabIndex = 12;
            this.gbAreaList.TabStop = false;
            this.gbAreaList.Text = "Areas";
            // 
            // grdctrlArea
            // 
            this.grdctrlArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdctrlArea.Location = new System.Drawing.Point(3, 16);
            this.grdctrlArea.MainView = this.gvArea;
            this.grdctrlArea.Name = "grdctrlArea";
            this.grdctrlArea.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpiAreaCode,
            this.rpiAreaDescription,
            this.rpiChkSelect,
            this.rpiWF,
            this.rpiWeitage,
            this.rpiComment});
            this.grdctrlArea.Size = new System.Drawing.Size(727, 336);
            this.grdctrlArea.TabIndex = 0;
            this.grdctrlArea.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvArea});
            // 
            // gvArea
            // 
            this.gvArea.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcChkSelect,
            this.gcHierarchy,
            this.gcAreaCode,
            this.gcAreaDescription,
            this.gcWorkFlow,
            this.gcWeightage,
            this.gcComment});
            this.gvArea.GridControl = this.grdctrlArea;
            this.gvArea.Name = "gvArea";
            this.gvArea.OptionsView.ShowGroupPanel = false;
            this.gvArea.CustomDrawColumnHeader += new DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventHandler(this.gvArea_CustomDrawColumnHeader);
            this.gvArea.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gvArea_MouseUp);
            // 
            // gcChkSelect
            // 
            this.gcChkSelect.AppearanceHeader.Options.UseTextOptions = true;
            this.gcChkSelect.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gcChkSelect.Caption = " ";
            this.gcChkSelect.ColumnEdit = this.rpiComment;
            this.gcChkSelect.FieldName = "SELECTED";
            this.gcChkSelect.Name = "gcChkSelect";
            this.gcChkSelect.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gcChkSelect.OptionsColumn.AllowMove = false;
            this.gcChkSelect.OptionsColumn.AllowShowHide = false;
            this.gcChkSelect.OptionsColumn.AllowSize = false;
            this.gcChkSelect.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcChkSelect.OptionsColumn.FixedWidth = true;
            this.gcChkSelect.OptionsColumn.ShowInCustomizationForm = false;
            this.gcChkSelect.Width = 36;
            // 
            // rpiComment
            // 
            this.rpiComment.AutoHeight = false;
            this.rpiComment.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rpiComment.Name = "rpiComment";
            this.rpiComment.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.rpiComment.ShowIcon = false;
            // 
            // gcHierarchy
            // 
            this.gcHierarchy.Caption = "Hierarchy";
            this.gcHierarchy.FieldName = "HIERARCHY";
            this.gcHierarchy.Name = "gcHierarchy";
            this.gcHierarchy.Width = 100;
            // 
            // gcAreaCode
            // 
            this.gcAreaCode.Caption = "Area Code";
            this.gcAreaCode.ColumnEdit = this.rpiAreaCode;
            this.gcAreaCode.FieldName = "AREA_CODE";
            this.gcAreaCode.MaxWidth = 100;
            this.gcAreaCode.Name = "gcAreaCode";
            this.gcAreaCode.Visible = true;
            this.gcAreaCode.VisibleIndex = 0;
            this.gcAreaCode.Width = 100;
            // 
            // rpiAreaCode
            // 
            this.rpiAreaCode.AutoHeight = false;
            this.rpiAreaCode.Name = "rpiAreaCode";
            // 
            // gcAreaDescription
            // 
            this.gcAreaDescription.Caption = "Area Description";
            this.gcAreaDescription.ColumnEdit = this.rpiAreaDescription;
            this.gcAreaDescription.FieldName = "AREA_DESCRIPTION";
            this.gcAreaDescription.MaxWidth = 200;
            this.gcAreaDescription.Name = "gcAreaDescription";
            this.gcAreaDescription.Visible = true;
            this.gcAreaDescription.VisibleIndex = 1;
            this.gcAreaDescription.Width = 200;
            // 
            // rpiAreaDescription
            // 
            this.rpiAreaDescription.AutoHeight = false;
            this.rpiAreaDescription.Name = "rpiAreaDescription";
            // 
            // gcWorkFlow
            // 
            this.gcWorkFlow.Caption = "Workflow";
            this.gcWorkFlow.ColumnEdit = this.rpiWF;
            this.gcWorkFlow.FieldName = "WF_TEAM_NAME";
            this.gcWorkFlow.Name = "gcWorkFlow";
            this.gcWorkFlow.OptionsColumn.ReadOnly = true;
            this.gcWorkFlow.Visible = true;
            this.gcWorkFlow.VisibleIndex = 2;
            this.gcWorkFlow.Width = 252;
            // 
            // rpiWF
            // 
            this.rpiWF.AutoHeight = false;
            this.rpiWF.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", 0, null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", 1, null, true)});
            this.rpiWF.Name = "rpiWF";
            this.rpiWF.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.rpiWF_ButtonClick);
            // 
            // gcWeightage
            // 
            this.gcWeightage.Caption = "Weightage";
            this.gcWeightage.ColumnEdit = this.rpiWeitage;
            this.gcWeightage.FieldName = "WEIGHTAGE";
            this.gcWeightage.Name = "gcWeightage";
            this.gcWeightage.Visible = true;
            this.gcWeightage.VisibleIndex = 3;
            this.gcWeightage.Width = 112;
            // 
            // rpiWeitage
            // 
            this.rpiWeitage.AutoHeight = false;
            this.rpiWeitage.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.rpiWeitage.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.rpiWeitage.Name = "rpiWeitage";
            // 
            // gcComment
            // 
            this.gcComment.Caption = "Comments";
            this.gcComment.ColumnEdit = this.rpiComment;
            this.gcComment.FieldName = "ERROR_MESSAGE";
            this.gcComment.Name = "gcComment";
            this.gcComment.OptionsColumn.ReadOnly = true;
            this.gcComment.Width = 150;
            // 
            // rpiChkSelect
            // 
            this.rpiChkSelect.AutoHeight = false;
            this.rpiChkSelect.Name = "rpiChkSelect";
            this.rpiChkSelect.ValueChecked = 1;
            this.rpiChkSelect.ValueUnchecked = 0;
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(581, 7);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(74, 23);
            this.btnImport.TabIndex = 13;
            this.btnImport.Text = "Import";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(661, 7);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // linkGentemplate
            // 
            this.linkGentemplate.AutoSize = true;
            this.linkGentemplate.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.linkGentemplate.Location = new System.Drawing.Point(37, 7);
            this.linkGentemplate.Name = "linkGentemplate";
            this.linkGentemplate.Size = new System.Drawing.Size(98, 13);
            this.linkGentemplate.TabIndex = 16;
            this.linkGentemplate.TabStop = true;
            this.linkGentemplate.Text = "Generate Template";
            this.linkGentemplate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linkGentemplate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkGentemplate_LinkClicked);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::WorkOrder.Properties.Resources.Excel_166;
            this.pictureBox1.Location = new System.Drawing.Point(9, 6);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(22, 23);
            this.pictureBox1.TabIndex = 17;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pbGentemplate_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.linkGentemplate);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.btnImport);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 467);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(745, 40);
            this.panel1.TabIndex = 18;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.gbAreaList);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 100);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(6);
            this.panel2.Size = new System.Drawing.Size(745, 367);
            this.panel2.TabIndex = 19;
            // 
            // chkImportAreaResources
            // 
            this.chkImportAreaResources.AutoSize = true;
            this.chkImportAreaResources.Checked = true;
            this.chkImportAreaResources.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkImportAreaResources.Location = new System.Drawing.Point(12, 70);
            this.chkImportAreaResources.Name = "chkImportAreaResources";
            this.chkImportAreaResources.Size = new System.Drawing.Size(134, 17);
            this.chkImportAreaResources.TabIndex = 14;
            this.chkImportAreaResources.Text = "Import Area Resources";
            this.chkImportAreaResources.UseVisualStyleBackColor = true;
            // 
            // frmImportArea
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(745, 507);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.gpbSelectProject);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(250, 80);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmImportArea";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Import Area";
            this.Load += new System.EventHandler(this.frmImportArea_Load);
            this.gpbSelectProject.ResumeLayout(false);
            this.gpbSelectProject.PerformLayout();
            this.gbAreaList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdctrlArea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvArea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiComment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiAreaCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiAreaDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiWF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiWeitage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiChkSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region Control Events
      
        /// <summary>
        /// Common event to Import Selected Area.
        /// </summary>
        /// <param name="sender"> sender comes from run time </param>
        /// <param name="e"> e comes from run time</param>
        /// <returns>void</returns>
        private void btnImport_Click(object sender, EventArgs e)
        {
            // r stays -1 unless ImportArea runs. In project mode 1 means success, 0 a message for
            // the user and below 0 an error.
            int r = -1;
            string sErr = string.Empty;
                             
            try
            {
                // Project mode turns ImportArea's code into exceptions: 0 becomes an
                // ApplicationException shown as a message box, and -1 becomes an Exception that is
                // only written to the error log.
                if (rbProjectImport.Checked)
                {
                    r = ImportArea(ref sErr);
                    if (r == 0) throw new ApplicationException(sErr);
                    if (r < 0) throw new Exception(sErr);
                    if (r == 1 )
                    {
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_9321"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    // The form closes only after success; either failure code throws before this
                    // point.
                    this.Close();

                }
                else
                {
                    // Excel mode shows its own messages and closes the form itself on success, so
                    // there is nothing to check here.
                    ImportFromExcel();
                }
                

            }

            catch (ApplicationException oAppExcp)
            {
                MessageBox.Show(oAppExcp.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception oExcp)
            {

                try
                {
                    // Errors other than ApplicationException are only logged, so the user sees no
                    // message. Any failure of the logger itself is swallowed.
                    oTools.ErrorLog(oExcp.ToString(), oExcp.Message, "btnImport_Click", this.Name, "WorkOrder");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Cancel the form.
        /// </summary>
        /// <param name="sender"> sender comes from run time </param>
        /// <param name="e"> e comes from run time</param>
        /// <returns>void</returns>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Closes without saving anything entered in the grid.
                this.Close();
            }
            catch (ApplicationException oAppExcp)
            {
                MessageBox.Show(oAppExcp.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception oExcp)
            {

                try
                {
                    oTools.ErrorLog(oExcp.ToString(), oExcp.Message, "btnCancel_Click", this.Name, "WorkOrder");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Event to Select Project.
        /// </summary>
        /// <param name="sender"> sender comes from run time </param>
        /// <param name="e"> e comes from run time</param>
        /// <returns>void</returns>
        private void btnSelectProject_Click(object sender, EventArgs e)
        {                             
            int r = -1;
            string sErr = string.Empty;
            try
            {
                // The Comments column is hidden for each new selection, because it holds
                // validation errors from an earlier Excel import.
                gcComment.Visible = false;
                gcComment.VisibleIndex = -1;

                if (!rbImportExcel.Checked)
                {                    
                    bIsExcelImport = false;

                    // SelectProject fills txtOrder and its Tag with the chosen project.
                    // FillProjectArea reads that Tag to load the areas, so it must run second.
                    r = SelectProject(ref sErr);
                    if (r == 0) throw new ApplicationException(sErr);

                    if (r < 0) throw new Exception(sErr);

                    r = FillProjectArea(ref sErr);
                    if (r == 0) throw new ApplicationException(sErr);

                    if (r < 0) throw new Exception(sErr);
                }
                else
                {
                    string sFile = string.Empty;
                    bIsExcelImport = true;
                    Cursor.Current = Cursors.WaitCursor;
                    // Mode 0 opens the file dialog. Cancel, or no file, returns silently. A -1
                    // from a dialog or permission error has already been shown by GetFileDetails
                    // and is logged here as well.
                    r = GetFileDetails(ref sFile, 0,ref sErr);
                    
                    if (r == -1)  throw new Exception(sErr);
                    if (r == 0 || sFile == string.Empty) return;

                    // PopulateDatafromExcel must return exactly 1 to go on; any other value ends
                    // in the log with its message.
                    if (PopulateDatafromExcel(sFile, ref sErr) != 1) throw new Exception(sErr);
                }

                // Reached when either path succeeds, so the area list is shown for the new data.
                gbAreaList.Visible = true;
                grdctrlArea.Visible = true;
            }
            catch (ApplicationException oAppExcp)
            {
                MessageBox.Show(oAppExcp.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception oExcp)
            {

                try
                {
                    oTools.ErrorLog(oExcp.ToString(), oExcp.Message, "btnSelectProject_Click", this.Name, "WorkOrder");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Event to Removr Selected Project.
        /// </summary>
        /// <param name="sender"> sender comes from run time </param>
        /// <param name="e"> e comes from run time</param>
        /// <returns>void</returns>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears the selection and unbinds the grid, so neither import path has rows until
                // a new selection is made. The Tag becomes an empty string here, while the radio
                // handlers set it to null.
                txtOrder.Text = string.Empty;
                txtOrder.Tag = string.Empty;
                grdctrlArea.DataSource = null;
                gcComment.VisibleIndex = -1;
                gcComment.Visible =false;
              
            }
            catch (ApplicationException oAppExcp)
            {
                MessageBox.Show(oAppExcp.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception oExcp)
            {

                try
                {
                    oTools.ErrorLog(oExcp.ToString(), oExcp.Message, "btnRemove_Click", this.Name, "WorkOrder");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Load Function to populate Project List.
        /// </summary>
        /// <param name="sender"> sender comes from run time </param>
        /// <param name="e"> e comes from run time</param>
        /// <returns>void</returns>
        private void frmImportArea_Load(object sender, EventArgs e)
        {
            string[] sSQL = new string[1];
            int r = -1;
            string sErr = string.Empty;
            try
            {
                // Workflow cells start read-only at load. rbProjectImport_CheckedChanged sets
                // ReadOnly again whenever the mode changes.
                gcWorkFlow.OptionsColumn.ReadOnly = true;

                // Reads every order number in ORDER_MASTER for the autocomplete list. r is not
                // checked, so a failed query only shows up when Tables[0] is read, and it then
                // ends in the log.
                sSQL[0] = "*,SELECT ORDER_NO,ORDER_ID FROM ORDER_MASTER ";

                r = oTools.GetData(oTools.Native, sSQL, ref oDsAllOrders, ref sErr);
                // Projects each row to its ORDER_NO string, keeping the order of the query result.
                sOrderNos = oDsAllOrders.Tables[0].AsEnumerable().Select(oRow => oRow.Field<string>("ORDER_NO")).ToArray();

                AutoCompleteStringCollection acItem = new AutoCompleteStringCollection();
                acItem.AddRange(sOrderNos);

                txtOrder.AutoCompleteCustomSource = acItem;
            }
            catch (ApplicationException oAppExcp)
            {
                MessageBox.Show(oAppExcp.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception oExcp)
            {

                try
                {
                    oTools.ErrorLog(oExcp.ToString(), oExcp.Message, "frmImportArea_Load", this.Name, "WorkOrder");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Common event to select to select All or Unselect all record of the grid.
        /// </summary>
        /// <param name="sender"> sender comes from run time </param>
        /// <param name="e"> e comes from run time</param>
        /// <returns>void</returns>
        private void gvArea_CustomDrawColumnHeader(object sender, DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs e)
        {
            try
            {
                // Only the select column is custom drawn. The header background is painted with
                // its inner elements cleared, the check box is drawn on top in the bQSelectAll
                // state, and Handled stops the default header drawing. Other columns are painted
                // normally.
                if (e.Column == gcChkSelect)
                {
                    e.Info.InnerElements.Clear();
                    e.Painter.DrawObject(e.Info);
                    DrawCheckBox(e, bQSelectAll, " ", DevExpress.Utils.HorzAlignment.Center);
                    e.Handled = true;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Common event to select to select All or Unselect all.
        /// </summary>
        /// <param name="sender"> sender comes from run time </param>
        /// <param name="e"> e comes from run time</param>
        /// <returns>void</returns>
        private void gvArea_MouseUp(object sender, MouseEventArgs e)
        {
            string sErr = string.Empty;
            try 
            {
                DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info; 
                // The hit test takes the current cursor position in grid coordinates instead of
                // the event's own point.
                Point pt = grdctrlArea.PointToClient(Control.MousePosition); 
                info = gvArea.CalcHitInfo(pt);

                // A mouse-up anywhere on the select column header flips the flag. The SELECTED
                // values of the rows are not changed here; the next header paint shows the new
                // state.
                if (info.InColumn && info.Column == gcChkSelect) 
                {
                    bQSelectAll =!bQSelectAll ;
                }   
            }
            catch 
            {
            }
        }
        #endregion

        #region User Defined Function
      
        /// <summary>
        /// Function To Fill Project Area by Project Id.
        /// </summary>
        /// <param name="rsErr">Error string passed by ref</param>
        /// <returns>Integer</returns>
        private int FillProjectArea(ref string rsErr)
        {
            string[] sSQL = new string[1];
            int iReturn = 1;
            int r = -1;
            DataSet oDS = new DataSet();
            string sMessage = string.Empty;
            string sErr = string.Empty;

            List<ProjectProperties> oProjectProperties = new List<ProjectProperties>();

            cProject oProjectGateway = new cProject(ref oTools);
            try
            {
                // Only the AREA part of the project details is requested.
                oProjectProperties.Add(ProjectProperties.AREA);

                // r becomes the source project id taken from the Tag that SelectProject set. It
                // stays -1 when the Tag is null and becomes 0 when the Tag text is not a number,
                // because TryParse writes 0 on failure.
                if (txtOrder.Tag != null) int.TryParse(txtOrder.Tag.ToString(),out r);

                // Any code other than Success is thrown and caught below, where it is logged and
                // -1 is returned. The caller therefore treats it as an error, not as a message for
                // the user.
                ReturnCode_Nucleus enReturnCode = oProjectGateway.GetProjectDetails(r, oTools.LoginName, ref oDS, oProjectProperties, ref sErr);
                if (enReturnCode != ReturnCode_Nucleus.Success)
                {
                    rsErr = sErr;
                    throw new Exception(rsErr);
                }

                if (oDS != null && oDS.Tables.Count > 0 && oDS.Tables[0].Rows.Count > 0)
                {
                    // ORD_AREA_ID becomes the primary key, and AcceptChanges leaves the bound
                    // table with no pending edits. ImportArea later reads ORD_AREA_ID and
                    // PARENT_ORD_AREA_ID from these rows to rebuild the tree.
                    oDS.Tables[0].PrimaryKey = new DataColumn[] { oDS.Tables[0].Columns["ORD_AREA_ID"] };
                    oDS.Tables[0].AcceptChanges();

                    grdctrlArea.DataSource = oDS.Tables[0];
                }
                else
                {
                    // With no areas the user is told, but 1 is still returned and the grid keeps
                    // whatever it showed before.
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_10000"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception e)
            {
                iReturn = -1;
                rsErr = e.Message;
                try
                {
                    oTools.ErrorLog(e.ToString(), e.Message, "", this.Name, "WorkOrder");
                }
                catch
                {
                }
            }
            return iReturn;
        }

        /// <summary>
        /// Function To select Project.
        /// </summary>
        /// <param name="rsErr">Error string passed by ref</param>
        /// <returns>Integer</returns>
        private int SelectProject(ref string rsErr)
        {
            int iReturn = -1;
            // This local hides the field of the same name, so the chosen project's id is not
            // written to ProjectId here.
            int iProjectId = -1;
            DataSet oDS = new DataSet();
            Search.CommomSearch oCommonSearch = new Search.CommomSearch(ref oTools);
            try
            {
                // Get_Order runs the order search. Any result other than 1 becomes return code 0,
                // carrying the message from the search.
                iReturn = oCommonSearch.Get_Order(ref oDS, false, ref rsErr);
                if (iReturn != 1) throw new ApplicationException(rsErr);

                // Only the first returned row is used. With no rows, txtOrder keeps its previous
                // value and 1 is still returned.
                if (oDS != null && oDS.Tables.Count > 0 && oDS.Tables[0].Rows.Count > 0)
                {
                    int.TryParse(oDS.Tables[0].Rows[0]["ORDER_ID"].ToString(), out iProjectId);
                    // The Tag keeps ORDER_ID as text; FillProjectArea and ImportArea parse it back
                    // to a number.
                    txtOrder.Tag = oDS.Tables[0].Rows[0]["ORDER_ID"].ToString();
                    txtOrder.Text = oDS.Tables[0].Rows[0]["ORDER_NO"].ToString();
                }

                iReturn = 1;
            }
            catch (ApplicationException aex)
            {
                iReturn = 0;
                rsErr = aex.Message;
            }
            catch (Exception e)
            {
                iReturn = -1;
                rsErr = e.Message;
            }
            return iReturn;
        }

        /// <summary>
        /// Function To Import Area.
        /// </summary>
        /// <param name="sErr">Error string passed by ref</param>
        /// <returns>Integer</returns>
        private int ImportArea(ref string sErr)
        {
            int iReturn = -1;
            DataSet oDsArea = new DataSet();
            int[] iItemIndex = null;
            cProject oProjectGateway = new cProject(ref oTools);
            ReturnCode_Nucleus enReturnCode = ReturnCode_Nucleus.NotSet;

            DataRow oDr = null;

            DataTable dt = new DataTable();
            DataTable oDTArea = new DataTable();
            DataSet oDsOld = new DataSet();

            DataRow[] rDr = null;
            try
            {

                // A source project must be chosen. The check covers null, empty and
                // whitespace-only text.
                if (txtOrder.Text==null || txtOrder.Text== "" || txtOrder.Text.Trim().Length==0)
                {
                    throw new ApplicationException(WMsg.MsgManager.GetMessage("M_9436"));
                }
              
                 // A row with a blank area code or description stops the import with M_9447. When
                 // all are filled, ToTable copies the rows in LEVEL order, so the columns added
                 // below go to the copy and the table bound to the grid is left as it was.
                 if (grdctrlArea.DataSource != null)
                {
                    DataRow[] Dr = null;
                    dt = (DataTable)grdctrlArea.DataSource;
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        Dr = dt.Select("(AREA_CODE ='' OR AREA_CODE IS NULL) OR (AREA_DESCRIPTION ='' OR AREA_DESCRIPTION IS NULL)");
                        if (Dr != null)
                        {
                            if (Dr.Length == 0)
                            {
                                // DefaultView.Sort together with ToTable produces a new sorted
                                // table. For example, rows at LEVEL 2, 1, 1 come out as 1, 1, 2.
                                dt.DefaultView.Sort = "LEVEL";
                                dt = dt.DefaultView.ToTable();

                                dt.Columns.Add("NEW_ORD_AREA_ID", typeof(int));
                            }
                            else
                            {
                                throw new ApplicationException(WMsg.MsgManager.GetMessage("M_9447"));
                            }
                        }
                    }
                }

                 // dt is still the empty table from its declaration when the grid has no
                 // DataSource. In that case the else branch raises M_10000.
                 if (dt != null && dt.Rows.Count > 0)
                 {
                     if (!dt.Columns.Contains("SL_NO_ORDER_AREA"))
                     {
                         dt.Columns.Add("SL_NO_ORDER_AREA", typeof(int));
                     }

                     if (!dt.Columns.Contains("PARENT_SL_NO_ORDER_AREA"))
                     {
                         dt.Columns.Add("PARENT_SL_NO_ORDER_AREA", typeof(int));
                     }               

                     // Numbers the rows from 1 in sorted order, and puts each row's number on
                     // every row whose PARENT_ORD_AREA_ID equals its ORD_AREA_ID. Example: row 0
                     // has ORD_AREA_ID 40 and row 1 has PARENT_ORD_AREA_ID 40. Row 0 gets
                     // SL_NO_ORDER_AREA 1, and row 1 gets PARENT_SL_NO_ORDER_AREA 1 when row 0 is
                     // visited. A row whose parent is not in the table keeps a null parent number.
                     for (int iRowCount = 0; iRowCount < dt.Rows.Count; iRowCount++)
                     {
                         int iSerialNO = 0;
                         iSerialNO = iRowCount + 1;
                         dt.Rows[iRowCount]["SL_NO_ORDER_AREA"] = iSerialNO;

                         rDr = dt.Select("PARENT_ORD_AREA_ID = " + dt.Rows[iRowCount]["ORD_AREA_ID"]);
                         if (rDr != null && rDr.Length != 0)
                         {
                             rDr.ToList().ForEach(r => r.SetField("PARENT_SL_NO_ORDER_AREA", iSerialNO));
                         }
                     }

                     dt.AcceptChanges();

                     // Supplies the INPUT_MAIN, INPUT_AREA_DTL and INPUT_AREA_RESOURCES tables
                     // filled below. Only Failure counts as an error here.
                     enReturnCode = oProjectGateway.GetSchemaBulkImportArea(ref oDsArea, ref sErr);
                     
                     if (enReturnCode == ReturnCode_Nucleus.Failure)
                     {
                         throw new Exception(sErr);
                     }

                     // One header row names the target project, which is the ProjectId field and
                     // not the source held in txtOrder.Tag. Every row built in this method uses
                     // PROCESS_ID 1.
                     oDr = oDsArea.Tables["INPUT_MAIN"].NewRow();
                     oDr["PROCESS_ID"] = 1;
                     oDr["ORDER_ID"] = iProjectId;
                     oDsArea.Tables["INPUT_MAIN"].Rows.Add(oDr);

                     // Copies each grid row in sorted order. The hierarchy is expressed through
                     // the serial numbers, not through the source ORD_AREA_IDs. Every row in the
                     // grid is sent; the SELECTED column is not read.
                     for (int iRowCount = 0; iRowCount < dt.Rows.Count; iRowCount++)
                     {
                         oDr = oDsArea.Tables["INPUT_AREA_DTL"].NewRow();
                         oDr["PROCESS_ID"] = 1;
                         oDr["SL_NO_ORDER_AREA"] = dt.Rows[iRowCount]["SL_NO_ORDER_AREA"];
                         oDr["PARENT_SL_NO_ORDER_AREA"] = dt.Rows[iRowCount]["PARENT_SL_NO_ORDER_AREA"];
                         oDr["AREA_CODE"] = dt.Rows[iRowCount]["AREA_CODE"];
                         oDr["AREA_DESCRIPTION"] = dt.Rows[iRowCount]["AREA_DESCRIPTION"];
                         oDr["FILTER_TASK_RES_AREA"] = dt.Rows[iRowCount]["FILTER_TASK_RES_AREA"];
                         oDr["WF_TEAM_ID"] = dt.Rows[iRowCount]["WF_TEAM_ID"];
                         oDr["WEIGHTAGE"] = dt.Rows[iRowCount]["WEIGHTAGE"];
                         oDsArea.Tables["INPUT_AREA_DTL"].Rows.Add(oDr);
                     }

                     // Marks the new rows unchanged before resources are added and the set is
                     // submitted.
                     oDsArea.AcceptChanges();

                     // Resources are copied only for users who are also resources of the target
                     // project.
                     if (chkImportAreaResources.Checked == true)
                     {
                         string sLogins = string.Empty;
                         string sErrMsg = string.Empty;
                         DataSet oDsOrder = new DataSet();
                         List<ProjectProperties> oProperties = new List<ProjectProperties>();
                         oProjectGateway = new cProject(ref oTools);

                         oProperties.Add(ProjectProperties.RESOURCES);

                         // Reads the target project's resources. The return code is not checked;
                         // an empty or missing ORDER_RESOURCES table simply skips resource
                         // copying.
                         oProjectGateway.GetProjectDetails(iProjectId, oTools.LoginName, ref oDsOrder, oProperties, ref sErrMsg);
                         if (oDsOrder != null && oDsOrder.Tables.Count > 0 && oDsOrder.Tables.Contains("ORDER_RESOURCES") && oDsOrder.Tables["ORDER_RESOURCES"].Rows.Count > 0)
                         {
                             // Joins the login names with ',' so that the filter below reads
                             // LOGIN_NAME IN('a','b') for logins a and b.
                             sLogins = string.Join("','", oDsOrder.Tables["ORDER_RESOURCES"].AsEnumerable().Select(r => r.Field<string>("LOGIN_NAME")));

                             string[] SQL = new string[1];
                             DataRow[] DrAreaRes = null;
                             DataRow[] DrImAreaRes = null;
                             int[] iiParentProp = new int[1];
                             sErrMsg = string.Empty;
                             DataSet oOldAreaRes = new DataSet();
                             DataSet oDsImportAreaResources = new DataSet();
                             iiParentProp[0] = (int)ProjectProperties.AREA;
                             oProjectGateway = new cProject(ref oTools);

                             WBizLogics.CProject oClsProject = new WBizLogics.CProject();

                             int[] iiOrderArea = null;
                             DataRow[] DrOrderAreas = null;
                             ReturnCode_Nucleus r1 = ReturnCode_Nucleus.NotSet;

                             if (sLogins != string.Empty && sLogins.Length > 0)
                             {
                                 if (dt != null && dt.Rows.Count>0)
                                 {
                                     // Collects the ORD_AREA_ID of every row being imported.
                                     // Convert.ToInt32 throws on a blank id, which ends the whole
                                     // import with -1.
                                     iiOrderArea = new int[dt.Rows.Count];
                                     for (int iCount = 0; iCount < dt.Rows.Count; iCount++)
                                     {
                                         iiOrderArea[iCount] = Convert.ToInt32(dt.Rows[iCount]["ORD_AREA_ID"].ToString());
                                     }
                                 }

                                     // Area resources are read from the source project in
                                     // txtOrder.Tag. iOrderId starts at -2, but TryParse sets it
                                     // to 0 when the Tag is not a number.
                                     if (txtOrder.Tag != null && iiOrderArea != null && iiOrderArea.Length > 0)
                                     {
                                         int iOrderId = -2;
                                         int.TryParse(txtOrder.Tag.ToString(), out iOrderId);
                                         r1 = oProjectGateway.GetAreaResources(iOrderId, iiOrderArea, ref oOldAreaRes, ref sErr);
                                     }

                                     // Keeps only users who are target-project logins and have
                                     // both an area and a user group. The filtered view is copied
                                     // out, the table is emptied, and the copy is merged back in.
                                     if (oOldAreaRes != null && oOldAreaRes.Tables.Count > 0 && oOldAreaRes.Tables.Contains("USERS") && oOldAreaRes.Tables["USERS"].Rows.Count > 0)
                                     {
                                         DataTable dtAreaResources = new DataTable();
                                         oOldAreaRes.Tables["USERS"].DefaultView.RowFilter = "LOGIN_NAME IN('" + sLogins + "') AND ORD_AREA_ID IS NOT NULL AND USER_GROUP_ID IS NOT NULL";
                                         dtAreaResources = oOldAreaRes.Tables["USERS"].DefaultView.ToTable();
                                         oOldAreaRes.Tables["USERS"].Rows.Clear();

                                         if (dtAreaResources != null && dtAreaResources.Rows.Count > 0)
                                         {
                                             oOldAreaRes.Tables["USERS"].Merge(dtAreaResources);
                                             oOldAreaRes.Tables["USERS"].AcceptChanges();
                                         }

                                         if (oOldAreaRes != null && oOldAreaRes.Tables.Count > 0 && oOldAreaRes.Tables.Contains("USERS") && oOldAreaRes.Tables["USERS"].Rows.Count > 0)
                                         {
                                             // Loads the target project's existing area resources
                                             // so that users already recorded there are not added
                                             // a second time.
                                             SQL[0] = "*, SELECT USER_GROUP_ID,LOGIN_NAME,RESOURCE_TYPE,ORD_AREA_ID FROM ORDER_AREA_RESOURCES WHERE ORDER_ID = " + iProjectId;
                                             oTools.GetData(oTools.Native, SQL, ref oDsImportAreaResources, ref sErr);

                                             // For each remaining source user: skip it when the
                                             // loaded rows already hold the same USER_GROUP_ID,
                                             // ORD_AREA_ID and LOGIN_NAME. Otherwise find the
                                             // imported area with the same AREA_CODE and add a
                                             // resource row that points at that area's
                                             // SL_NO_ORDER_AREA. A user whose area code matches no
                                             // imported row is left out.
                                             for (int i = 0; i < oOldAreaRes.Tables["USERS"].Rows.Count; i++)
                                             {
                                                 DrAreaRes = null;
                                                 DrImAreaRes = null;

                                                 if (oDsImportAreaResources != null && oDsImportAreaResources.Tables.Count > 0)
                                                     DrAreaRes = oDsImportAreaResources.Tables[0].Select("USER_GROUP_ID = " + Convert.ToInt32(oOldAreaRes.Tables["USERS"].Rows[i]["USER_GROUP_ID"].ToString()) + " AND ORD_AREA_ID = " + Convert.ToInt32(oOldAreaRes.Tables["USERS"].Rows[i]["ORD_AREA_ID"].ToString()) + " AND LOGIN_NAME = '" + oTools.CompileSQL(oOldAreaRes.Tables["USERS"].Rows[i]["LOGIN_NAME"].ToString()) + "'");

                                                 if (DrAreaRes == null || DrAreaRes.Length < 1)
                                                 {
                                                     DrImAreaRes = null;
                                                     DrImAreaRes = oDsArea.Tables["INPUT_AREA_DTL"].Select("AREA_CODE = '" + oTools.CompileSQL(oOldAreaRes.Tables["USERS"].Rows[i]["AREA_CODE"].ToString()) + "'");

                                                     if (DrImAreaRes != null && DrImAreaRes.Length > 0)
                                                     {
                                                         oDr = oDsArea.Tables["INPUT_AREA_RESOURCES"].NewRow();
                                                         // The resource row refers to its area by the serial
                                                         // number given in this method, so it follows the
                                                         // area whatever id the bulk import assigns to it.
                                                         oDr["PROCESS_ID"] = 1;
                                                         oDr["SL_NO_ORDER_AREA"] = DrImAreaRes[0]["SL_NO_ORDER_AREA"];
                                                         oDr["USER_GROUP_ID"] = Convert.ToInt32(oOldAreaRes.Tables["USERS"].Rows[i]["USER_GROUP_ID"].ToString());
                                                         oDr["LOGIN_NAME"] = oOldAreaRes.Tables["USERS"].Rows[i]["LOGIN_NAME"].ToString();
                                                         oDr["RESOURCE_TYPE"] = Convert.ToInt32(oOldAreaRes.Tables["USERS"].Rows[i]["RESOURCE_TYPE"].ToString());
                                                         oDsArea.Tables["INPUT_AREA_RESOURCES"].Rows.Add(oDr);
                                                     }
                                                 }
                                             }

                                             oDsArea.AcceptChanges();
                                         }
                                     }
                                }
                         }

                     }

                     // Submits areas and any resources in one call. Failure becomes return code 0,
                     // so its text is shown to the user.
                     enReturnCode = oProjectGateway.BulkImportArea(oDsArea, ref sErr);

                     if (enReturnCode == ReturnCode_Nucleus.Failure)
                     {
                         throw new ApplicationException(sErr);
                     }

                     iReturn = 1;
                 }

                else throw new ApplicationException(WMsg.MsgManager.GetMessage("M_10000"));

            
       
            }
            catch (ApplicationException aex)
            {
                // User-facing failures (no project, blank fields, no rows, bulk import failure)
                // return 0. Anything else returns -1 with its message.
                iReturn = 0;
                sErr = aex.Message;
            }
            catch (Exception e)
            {
                iReturn = -1;
                sErr = e.Message;
            }
            return iReturn;
        }

        /// <summary>
        /// Function to draw check Box.
        /// </summary>
        /// <param name="e">e is a ColumnHeaderCustomDrawEventArgs</param>
        /// <param name="Checked">Boolean is flag to check</param>
        /// <param name="sColumnName">column Name</param>
        /// <param name="oHA">Horz Alignment</param>
        /// <returns>nothing</returns>
        private void DrawCheckBox(DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs e, bool Checked, string sColumnName, HorzAlignment oHA)
        {
            try
            {
                // Create check box item
                edit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
                // Caption is the text beside the glyph; the header call passes a single space.
                edit.Caption = sColumnName;
                edit.GlyphAlignment = oHA;

                // Create and initialize a view info 
                DevExpress.XtraEditors.ViewInfo.CheckEditViewInfo info = edit.CreateViewInfo() as DevExpress.XtraEditors.ViewInfo.CheckEditViewInfo;

                // Create DevExpress.XtraEditors.Drawing.CheckEditPainter
                DevExpress.XtraEditors.Drawing.CheckEditPainter painter = (DevExpress.XtraEditors.Drawing.CheckEditPainter)edit.CreatePainter();

                // Initialize check box.
                info.EditValue = Checked;

                // Populate View Info with current data
                info.Bounds = e.Bounds;
                info.Appearance = e.Appearance;
                // Must run after bounds and appearance are set, so that the glyph is laid out
                // inside the header cell.
                info.CalcViewInfo(e.Graphics);

                // Draw check box
                DevExpress.XtraEditors.Drawing.ControlGraphicsInfoArgs args = new DevExpress.XtraEditors.Drawing.ControlGraphicsInfoArgs(info, new DevExpress.Utils.Drawing.GraphicsCache(e.Graphics), e.Bounds);
                painter.Draw(args);
                // Disposes the graphics cache created for this draw. The Graphics itself belongs
                // to the paint event.
                args.Cache.Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Populate the grid from valid excel File (the File with custom property 'AREA_PROJECTID"
        /// </summary>        
        /// <param name="sFile">Excel File (String)</param>
        /// <param name="sErr">error (string)</param>
        /// <returns>1 if sucess, otherwise not sucess</returns>
        private int PopulateDatafromExcel(string sFile, ref string sErr)
        {
            AppLink.ExcelInterface oExcelInterface = new AppLink.ExcelInterface(ref oTools);

            int r = -1;
            
            try
            {
                // The file path is shown in txtOrder. ImportFromExcel later requires this text to
                // be non-empty.
                txtOrder.Text = sFile;

                DataSet oDCommon = new DataSet();
                string sCustomProperty = string.Empty;
                DataSet oDsExcel = new DataSet();

                try
                {
                    // Forces a collection and waits for finalizers before the workbook is opened.
                    // A failure here is only logged.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
                catch (Exception ex)
                {
                    try
                    {
                        oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Document");
                    }
                    catch
                    {
                    }
                }

                // r receives the property reader's code and becomes this method's result on
                // success, so btnSelectProject_Click goes on only when it is 1.
                r = oExcelInterface.GetCustomPropertyValueZALRANEX(sFile, "ORDER_ID",  ref sCustomProperty);
               
                // Only files whose ORDER_ID custom property starts with "AREA_" are accepted.
                if (sCustomProperty.Trim().Length == 0 || !sCustomProperty.StartsWith("AREA_"))
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_9430"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtOrder.Text = string.Empty;
                    txtOrder.Tag = string.Empty;
                    grdctrlArea.DataSource = null;
                    sErr = string.Empty;
                    return -1;
                }

                // The result of ReadExcel is not checked here. An empty DataSet is caught by
                // ValidateTemplate with M_9430.
                ReadExcel(sFile, ref oDsExcel);//Reading from data from excel file

                // GenerateTemplate stamps "AREA_" plus the project id, e.g. AREA_57 for project
                // 57. A file made for another project, such as AREA_12, is still accepted if the
                // user answers Yes; No clears the selection and returns -1.
                if (!sCustomProperty.Equals("AREA_" + iProjectId.ToString()))
                {
                    if (MessageBox.Show(WMsg.MsgManager.GetMessage("M_17476"), oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        txtOrder.Text = string.Empty;
                        txtOrder.Tag = string.Empty;
                        grdctrlArea.DataSource = null;
                        sErr = string.Empty;
                        return -1;
                    }
                }

                // ValidateTemplate renames the columns, requires all five, and fills WF_TEAM_ID. A
                // false result is shown here when it carries text, and -1 is returned.
                if (!ValidateTemplate(oDsExcel, ref sErr))
                {
                    if (sErr.Trim().Length > 0)
                    {
                        MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        sErr = string.Empty;
                    }
                    return -1;
                }

                // Running the rename again does nothing harmful: ValidateTemplate already renamed
                // the same DataSet, so the template header names no longer exist.
                ChangeColumnNames(ref oDsExcel);

                // The select column is hidden because every Excel row is imported.
                gcChkSelect.Visible = false;

                // Truncates area code to 100 and description to 250 characters. The length test
                // uses the trimmed text, but Substring cuts the untrimmed text; for example, a
                // 105-character code keeps its first 100 characters.
                for (int iCount= 0; iCount < oDsExcel.Tables[0].Rows.Count; iCount ++)
                {
                    if(oDsExcel.Tables[0].Rows[iCount]["AREA_CODE"].ToString().Trim().Length > 100) oDsExcel.Tables[0].Rows[iCount]["AREA_CODE"] = oDsExcel.Tables[0].Rows[iCount]["AREA_CODE"].ToString().Substring(0,100);
                    if(oDsExcel.Tables[0].Rows[iCount]["AREA_DESCRIPTION"].ToString().Trim().Length > 250) oDsExcel.Tables[0].Rows[iCount]["AREA_DESCRIPTION"] = oDsExcel.Tables[0].Rows[iCount]["AREA_DESCRIPTION"].ToString().Substring(0,250);
                }

                DataRow[] rDr = null;

                #region remove Hierarchy, area desc,Ara Code  and Weightage are null

                rDr = null;
                // Drops rows whose five template columns are all blank, such as empty lines left
                // between data rows.
                rDr = oDsExcel.Tables[0].Select("(HIERARCHY ='' OR HIERARCHY is null) AND (AREA_CODE ='' OR  AREA_CODE is null) AND (AREA_DESCRIPTION ='' OR  AREA_DESCRIPTION is null) AND (WEIGHTAGE ='' OR  WEIGHTAGE is null) AND (WF_TEAM_NAME ='' OR  WF_TEAM_NAME is null)");

                if (rDr.Length != 0 && rDr!=null)
                {
                    for (int iCount = 0; iCount < rDr.Length; iCount++)
                    {
                        oDsExcel.Tables[0].Rows.Remove(rDr[iCount]);
                    }
                }
                #endregion

                // If nothing is left once the blank rows are dropped, M_9430 is shown and -1
                // returned.
                if (!(oDsExcel != null && oDsExcel.Tables.Count > 0) || oDsExcel.Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_9430"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return -1;
                }
                #region Sort By Hierarchy
                // Sorts the rows on HIERARCHY and copies them into a fresh DataSet, so the grid
                // receives a table in that order. For text values the sort goes character by
                // character, so "1.10" comes before "1.2".
                oDsExcel.Tables[0].DefaultView.Sort = "HIERARCHY";
                DataTable dtX = new DataTable();
                dtX = oDsExcel.Tables[0].DefaultView.ToTable();
                oDsExcel = new DataSet();
                oDsExcel.Tables.Add(dtX);
                #endregion
                grdctrlArea.DataSource = oDsExcel.Tables[0];
                return r;
            }

            catch (Exception e)
            {
                sErr = e.Message;
                return -1;
            }
            finally
            {
                oExcelInterface = null;
                // Calls oTools.Msg with no text on every outcome, after GetFileDetails showed
                // "Loading Data...".
                oTools.Msg();
            }
        }

        /// <summary>
        /// fuction to Get WF_team_id using WF_team_name when importing from excel
        /// </summary>
        /// <param name="oDsArea">DataSet</param>  
        /// <returns>Void</returns>
        private void GetWF_Team_ID(ref DataSet oDsArea)
        {
            DataRow[] rDr = null;
            DataRow[] rDtl = null;
            string sWF_TeamName = string.Empty;
            string sErr = string.Empty;
            DataSet oDsData = new DataSet();
            string[] sSQL = new string[1];
            int r = 0;

            try
            {
                // Nothing to do for a missing or empty set.
                if (!(oDsArea != null && oDsArea.Tables.Count > 0) || oDsArea.Tables[0].Rows.Count == 0)
                {
                    return;
                }

                if (!oDsArea.Tables[0].Columns.Contains("WF_TEAM_ID")) oDsArea.Tables[0].Columns.Add("WF_TEAM_ID", typeof(int));
                
                // Builds one IN list from the workflow names, each escaped by CompileSQL and
                // written as an N'' literal. For example, names Alpha and Beta give " N'Alpha',
                // N'Beta'".
                rDr = oDsArea.Tables[0].Select("WF_TEAM_NAME is not null OR WF_TEAM_NAME<>''");

                if (rDr.Length > 0)
                {
                    for (int iCount = 0; iCount < rDr.Length; iCount++)
                    {
                        if (sWF_TeamName.Length > 0) sWF_TeamName = sWF_TeamName + ",";
                        sWF_TeamName = sWF_TeamName + " N'" + oTools.CompileSQL(rDr[iCount]["WF_TEAM_NAME"].ToString()) + "'";
                    }

                    
                    sSQL[0] = "*, SELECT WF_TEAM_ID,WF_TEAM_NAME from WF_TEAM_MST where WF_TEAM_NAME in(" + sWF_TeamName + ")";

                    r = oTools.GetData(oTools.Native, sSQL, ref oDsData, ref sErr);

                    // Ids are assigned only when the query succeeds and returns rows; otherwise
                    // WF_TEAM_ID stays null for every row.
                    if (r == 1)
                    {
                        if (!(oDsData != null && oDsData.Tables.Count > 0) || oDsData.Tables[0].Rows.Count == 0)
                        {
                            return;
                        }

                        for (int iCount = 0; iCount < rDr.Length; iCount++)
                        {
                            // Each row takes the id of the first team whose name matches its own.
                            rDtl = oDsData.Tables[0].Select("WF_TEAM_NAME ='" + oTools.CompileSQL(rDr[iCount]["WF_TEAM_NAME"].ToString()) + "'");

                            // An unknown name stays, and ValidateAreaDetails reports it (M_9433).
                            if (rDtl.Length != 0)
                            {
                                rDr[iCount]["WF_TEAM_ID"] = rDtl[0]["WF_TEAM_ID"];
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are shown as a warning and the method returns normally, so
                // ValidateTemplate carries on.
                MessageBox.Show(e.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Get the data from excel
        /// </summary>
        /// <param name="excelFile">string</param>
        /// <param name="oDsCommon">DataSet (out)</param>        
        /// <returns>0 if sucess -1 if error</returns>      
        private int ReadExcel(string excelFile, ref DataSet oDsCommon)
        {
            string[] sSheetNames;
            string sSheetName = string.Empty;
            int r = -1;
            AppLink.WrenchExcelLink oWrenchExcelLink = new AppLink.WrenchExcelLink();
            AppLink.ExcelInterface oExcelInterface = new AppLink.ExcelInterface(ref oTools);
            try
            {
                // The sheet names only confirm that the workbook has at least one sheet; the data
                // itself comes from GetExcelDataToDataSetZALRANEX.
                sSheetNames = oWrenchExcelLink.GetExcelSheetNamesZALRANEX(excelFile); //Get Sheet Names from Excel
                
                if (sSheetNames.Length < 1)
                {
                    throw new Exception("No sheets");
                }

                sSheetName = sSheetNames[0].ToString();

                r = oExcelInterface.GetExcelDataToDataSetZALRANEX(excelFile, ref oDsCommon);
               
                // Maps the reader's code: below 1 gives -1, otherwise 0. Any exception also gives
                // -1.
                if (r<1)return -1;
                return 0;
                
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// It gets Excel Sheet Name using oldbconnetion
        /// </summary>
        /// <param name="oOldbConnection">oOldbConnection (ref)</param>
        /// <returns>Excel Sheet Names (string[])</returns> 
        private string[] GetExcelSheetNameusingOledb(ref System.Data.OleDb.OleDbConnection oOldbConnection)
        {
            DataTable oSchemaTable = null;
            try
            {
                // Asks the open OLE DB connection for its table list and copies each row's
                // TABLE_NAME in schema order.
                oSchemaTable = oOldbConnection.GetOleDbSchemaTable(System.Data.OleDb.OleDbSchemaGuid.Tables, null);

                if (oSchemaTable == null)
                {
                    return null;
                }

                string[] sSheetNames = new string[oSchemaTable.Rows.Count];
                int i = 0;

                foreach (DataRow dr in oSchemaTable.Rows)
                {
                    sSheetNames[i] = dr["TABLE_NAME"].ToString();
                    i++;
                }
                return sSheetNames;
            }

            catch
            {
                // Any failure returns null, and so does a missing schema table. The schema table
                // is disposed on every path.
                return null;
            }
            finally
            {
                if (oSchemaTable != null)
                {
                    oSchemaTable.Dispose();
                }
            }
        }

        /// <summary>
        /// It Validates Data Which is to be upload is OK or not
        /// </summary>
        /// <param name="oDsExcel">Data read from the excel file</param>
        /// <param name="sErr">Error message</param>//Error message.
        /// <returns>true or false according to the Data validity</returns>
        private bool ValidateTemplate(DataSet oDsExcel, ref string sErr)
        {
            try
            {
                if (!(oDsExcel != null && oDsExcel.Tables.Count > 0) || oDsExcel.Tables[0].Rows.Count == 0)
                {
                    sErr = WMsg.MsgManager.GetMessage("M_9430");
                    return false;
                }

                ChangeColumnNames(ref oDsExcel); 

                // All five field names must exist after renaming; a sheet missing any of them
                // gives M_6689.
                if (!oDsExcel.Tables[0].Columns.Contains("HIERARCHY") || !oDsExcel.Tables[0].Columns.Contains("AREA_CODE") || !oDsExcel.Tables[0].Columns.Contains("AREA_DESCRIPTION") || !oDsExcel.Tables[0].Columns.Contains("WEIGHTAGE") || !oDsExcel.Tables[0].Columns.Contains("WF_TEAM_NAME"))
                {
                    sErr = WMsg.MsgManager.GetMessage("M_6689");
                    return false;
                }
                // WF_TEAM_ID is added before GetWF_Team_ID fills it from WF_TEAM_MST.
                if (!oDsExcel.Tables[0].Columns.Contains("WF_TEAM_ID")) oDsExcel.Tables[0].Columns.Add("WF_TEAM_ID", typeof(int));
                GetWF_Team_ID(ref oDsExcel);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(e.ToString(), e.Message, "", this.Name, "Framework");
                }
                catch
                {
                }
            }
            // Also reached after an exception in the block above, once it has been shown and
            // logged. Only the two checks above return false.
            return true;
        }

        /// <summary>
        /// Common function to change column name to actual field name after import from excel.
        /// </summary>
        /// <param name="oDsExcel">DataSet (ref)</param>        
        /// <returns>Nothing</returns> 
        private void ChangeColumnNames(ref DataSet oDsExcel)
        {
            try
            {
                if (oDsExcel != null && oDsExcel.Tables.Count > 0)
                {
                    // Renames the template headers to the grid's field names; for example, "Area
                    // Code*" becomes AREA_CODE. Headers that are already renamed or absent are
                    // left alone.
                    oDsExcel.Tables[0].TableName = "IMPORT_AREA";

                    if (oDsExcel.Tables[0].Columns.Contains("Hierarchy*")) oDsExcel.Tables[0].Columns["Hierarchy*"].ColumnName = "HIERARCHY";
                    if (oDsExcel.Tables[0].Columns.Contains("Area Code*")) oDsExcel.Tables[0].Columns["Area Code*"].ColumnName = "AREA_CODE";
                    if (oDsExcel.Tables[0].Columns.Contains("Description*")) oDsExcel.Tables[0].Columns["Description*"].ColumnName = "AREA_DESCRIPTION";
                    if (oDsExcel.Tables[0].Columns.Contains("Workflow")) oDsExcel.Tables[0].Columns["Workflow"].ColumnName = "WF_TEAM_NAME";
                    if (oDsExcel.Tables[0].Columns.Contains("Weightage")) oDsExcel.Tables[0].Columns["Weightage"].ColumnName = "WEIGHTAGE";
                }
                // Runs even when the set has no table; the exception that follows is swallowed.
                oDsExcel.Tables[0].AcceptChanges();              
            }
            catch
            {
            }
        }

        /// <summary>
        /// Get the file using OpenFileDialog and filter it to get only Excel file/s
        /// </summary>      
        /// <param name="sFieName">string (ref)</param>//File Name
        /// <param name="iIsTemplate">int</param>// 0 selects a normal Excel file, 1 selects nothing
        /// <param name="sErr">error(string)</param>
        /// <returns>1 if a file is selected, 0 if none, -1 on error</returns>  
        private int GetFileDetails(ref string sFieName, int iIsTemplate,ref string sErr)
        {
            string sFile = string.Empty;
            OpenFileDialog OpenMyFile;
            try
            {
                // Mode 1 leaves sFile empty, so the method returns 0.
                if (iIsTemplate == 1)
                {
                }
                else if (iIsTemplate == 0)
                {
                    OpenMyFile = new OpenFileDialog();
                    OpenMyFile.Filter = "Excel Files(*.xls;*.xlsx;*.xlsm)|*.xls;*.xlsx;*.xlsm";

                    if (OpenMyFile.ShowDialog() == DialogResult.Cancel)
                    {
                        return 0;
                    }

                    oTools.Msg("Loading Data...");
                    Cursor.Current = Cursors.WaitCursor;
                    // A file that CanWrite rejects raises M_9440, which is shown and returns -1.
                    if (!OpenMyFile.FileName.Trim().Equals(string.Empty))
                    {
                        if (!oTools.CanWrite(OpenMyFile.FileName.Trim(), ref sErr)) throw new Exception(WMsg.MsgManager.GetMessage("M_9440"));
                    }

                    sFile = OpenMyFile.FileName;
                }

                // sFieName is written only when a file was chosen.
                if (sFile == string.Empty) return 0;

                sFieName = sFile;

                return 1;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                sErr = e.Message;
                return -1;
            }
            finally 
            {
                OpenMyFile = null;
            }        
        }

        /// <summary>
        /// Method to valid the area details before importing from excel.
        /// </summary>
        /// <param name="oDsExcel">DataSet</param> 
        /// <param name="sErr">error(string)</param>
        /// <returns>true if data is valid or else false</returns>
        private bool ValidateAreaDetails(DataSet oDsExcel, ref string sErr)
        {
            DataRow[] rDr = null;
            DataSet oDSArea = null;
            DataSet oDSWorkflow = null;
            int r = -1;
            string[] sSQL = new string[1];
            try
            {
                if (!(oDsExcel != null && oDsExcel.Tables.Count > 0) || oDsExcel.Tables[0].Rows.Count == 0)
                {
                    return false;
                }

                // Existing area codes of the target project, used to reject codes that are already
                // there (M_17548).
                sSQL[0] = "*,SELECT AREA_CODE FROM ORDER_AREA WHERE ORDER_ID=" + iProjectId.ToString()??"";                

                r = oTools.GetData(oTools.Native, sSQL, ref oDSArea, ref sErr);
                if (r == -1) throw new Exception(sErr);

                // All workflow team names, used to reject unknown names (M_9433).
                sSQL[0] = "*,Select WF_TEAM_NAME from WF_TEAM_MST";

                r = oTools.GetData(oTools.Native, sSQL, ref oDSWorkflow, ref sErr);
                if (r == -1) throw new Exception(sErr);

                // The three working columns are dropped and added again, so a second validation
                // starts with empty messages and numbers.
                if(oDsExcel.Tables[0].Columns.Contains("SERIAL_NO"))oDsExcel.Tables[0].Columns.Remove("SERIAL_NO");
                if(oDsExcel.Tables[0].Columns.Contains("PARENT_SERIAL_NO"))oDsExcel.Tables[0].Columns.Remove("PARENT_SERIAL_NO");
                if(oDsExcel.Tables[0].Columns.Contains("ERROR_MESSAGE"))oDsExcel.Tables[0].Columns.Remove("ERROR_MESSAGE");

                oDsExcel.Tables[0].Columns.Add("SERIAL_NO", typeof(int));
                oDsExcel.Tables[0].Columns.Add("PARENT_SERIAL_NO", typeof(int));
                oDsExcel.Tables[0].Columns.Add("ERROR_MESSAGE", typeof(string));

                DataRow oRow = null;
                bool bReturn = true;
                string sAreaCode = string.Empty;
                DataRow[] oDrAreaCode = null;

#region Remove Blank rows (where hierarchy,areaDescription ,Area code, weightage all are null)

                rDr = null;
                rDr = oDsExcel.Tables[0].Select("(HIERARCHY ='' OR HIERARCHY is null) AND (AREA_CODE ='' OR  AREA_CODE is null) AND (AREA_DESCRIPTION ='' OR  AREA_DESCRIPTION is null) AND (WEIGHTAGE ='' OR  WEIGHTAGE is null) AND (WF_TEAM_NAME ='' OR  WF_TEAM_NAME is null)");

                if (rDr.Length != 0 && rDr != null)
                {
                    for (int iCount = 0; iCount < rDr.Length; iCount++)
                    {
                        oDsExcel.Tables[0].Rows.Remove(rDr[iCount]);
                    }
                }
#endregion

#region Validate

                // Gives each row SERIAL_NO = position + 1 and appends one message per failed check
                // directly to ERROR_MESSAGE. DBNull converts to empty text, so the first message
                // starts the string. The checks are: hierarchy present, code within 100 and
                // description within 250 characters, hierarchy and code unique in the sheet, code
                // and description present, code not already in the project, workflow known, and
                // weightage numeric.
                for (int iCount = 0; iCount < oDsExcel.Tables[0].Rows.Count; iCount++)
                {
                    oRow = oDsExcel.Tables[0].Rows[iCount];

                    oRow["SERIAL_NO"] = iCount + 1;

                    if (oRow["HIERARCHY"] == (System.DBNull.Value) || oRow["HIERARCHY"].ToString().Trim().Length == 0)
                    {
                        oRow["ERROR_MESSAGE"] = oRow["ERROR_MESSAGE"] + WMsg.MsgManager.GetMessage("M_9322"); 
                    }
                  if (oRow["AREA_CODE"].ToString().Trim().Length > 100)
                    {
                        oRow["ERROR_MESSAGE"] = oRow["ERROR_MESSAGE"] + WMsg.MsgManager.GetMessage("M_9431"); 
                    }
                    if (oRow["AREA_DESCRIPTION"].ToString().Trim().Length > 250)
                    {
                        oRow["ERROR_MESSAGE"] = oRow["ERROR_MESSAGE"] + WMsg.MsgManager.GetMessage("M_9432"); 
                    }

                    // Select also returns the row itself, so more than one match means a
                    // duplicate.
                    rDr = oDsExcel.Tables[0].Select("HIERARCHY='" + oTools.CompileSQL(oRow["HIERARCHY"].ToString()) + "'");

                    if (rDr != null && rDr.Length > 1)
                    {
                        oRow["ERROR_MESSAGE"] = oRow["ERROR_MESSAGE"] + WMsg.MsgManager.GetMessage("M_9323");
                    }

                    if (oRow["AREA_CODE"] == (System.DBNull.Value) || oRow["AREA_CODE"].ToString().Trim().Length == 0)
                    {
                        oRow["ERROR_MESSAGE"] = oRow["ERROR_MESSAGE"] + WMsg.MsgManager.GetMessage("M_9324"); 
                    }

                    rDr = oDsExcel.Tables[0].Select("AREA_CODE='" + oTools.CompileSQL(oRow["AREA_CODE"].ToString()) + "'");

                    if (rDr != null && rDr.Length > 1)
                    {
                        oRow["ERROR_MESSAGE"] = oRow["ERROR_MESSAGE"] + WMsg.MsgManager.GetMessage("M_9325");
                    }

                    if (oRow["AREA_DESCRIPTION"] == (System.DBNull.Value) || oRow["AREA_DESCRIPTION"].ToString().Trim().Length == 0)
                    {
                        oRow["ERROR_MESSAGE"] = oRow["ERROR_MESSAGE"] + WMsg.MsgManager.GetMessage("M_9326");
                    }

                    // Skipped when the project has no areas yet.
                    if (oDSArea != null && oDSArea.Tables.Count > 0 && oDSArea.Tables[0].Rows.Count > 0)
                    {
                        rDr = oDSArea.Tables[0].Select("AREA_CODE='" + oTools.CompileSQL(oRow["AREA_CODE"].ToString()) + "'");
                        if (rDr != null && rDr.Length > 0)
                        {
                            oRow["ERROR_MESSAGE"] = oRow["ERROR_MESSAGE"] + WMsg.MsgManager.GetMessage("M_17548");
                        }
                    }

                    if (oRow["WF_TEAM_NAME"].ToString().Trim() != "")
                    {
                       // A blank workflow name is allowed. The name check runs only when
                       // WF_TEAM_MST returned rows.
                       if (oDSWorkflow != null && oDSWorkflow.Tables.Count > 0 && oDSWorkflow.Tables[0].Rows.Count > 0)
                        {
                                rDr = oDSWorkflow.Tables[0].Select("WF_TEAM_NAME='" + oTools.CompileSQL(oRow["WF_TEAM_NAME"].ToString()) + "'");
                                if (rDr.Length == 0)
                                {
                                    oRow["ERROR_MESSAGE"] = oRow["ERROR_MESSAGE"] + WMsg.MsgManager.GetMessage("M_9433");
                                }
                        }
                    }

                    // A blank weightage is allowed; ImportFromExcel later sends it as DBNull.
                    if (oRow["WEIGHTAGE"].ToString().Trim() != "")
                    {
                        if (!Tools.IsNumeric((object)oRow["WEIGHTAGE"].ToString()))
                        {
                            oRow["ERROR_MESSAGE"] = oRow["ERROR_MESSAGE"] + WMsg.MsgManager.GetMessage("M_9434");
                        }
                    }
                }

                // Rows with a dot in HIERARCHY are children. Any of these ending in a dot are
                // first flagged with M_17547.
                rDr = oDsExcel.Tables[0].Select("HIERARCHY  LIKE '%.%'");

                string sParent = string.Empty;
                string sHier = string.Empty;
                DataRow[] rFind = null;
                int i = 0;

                if (rDr != null && rDr.Length > 0)
                {
                    for (int iCount = 0; iCount < rDr.Length; iCount++)
                    {
                        sHier = rDr[iCount]["HIERARCHY"].ToString();
                        if (sHier.Trim().EndsWith("."))
                        {
                            rDr[iCount]["ERROR_MESSAGE"] = rDr[iCount]["ERROR_MESSAGE"] + WMsg.MsgManager.GetMessage("M_17547");
                        }
                    }

                    // The parent is the text before the last dot: 2.3.1 gives 2.3, and 2.3. also
                    // gives 2.3. The parent's SERIAL_NO becomes PARENT_SERIAL_NO, and a missing
                    // parent adds M_17549. Rows without a dot keep a null parent.
                    for (int iCount = 0; iCount < rDr.Length; iCount++)
                    {
                        sHier = rDr[iCount]["HIERARCHY"].ToString();
                        sParent = sHier.Substring(0, sHier.LastIndexOf('.'));

                        rFind = oDsExcel.Tables[0].Select("HIERARCHY='" + oTools.CompileSQL(sParent) + "'");

                        if (rFind != null && rFind.Length > 0)
                        {
                            i = oTools.ConvertToInt(rFind[0]["SERIAL_NO"].ToString());
                            rDr[iCount]["PARENT_SERIAL_NO"] = i;
                        }
                        else
                        {
                            rDr[iCount]["ERROR_MESSAGE"] = rDr[iCount]["ERROR_MESSAGE"] + WMsg.MsgManager.GetMessage("M_17549");
                        }

                    }
                }

                // Passes errors down the tree: each row with a message marks its direct children
                // with M_17550. Rows are visited in table order, so a child placed after its
                // parent already carries the mark on its own turn and passes it on to its
                // children.
                for (int iCount = 0; iCount < oDsExcel.Tables[0].Rows.Count; iCount++)
                {
                    oRow = oDsExcel.Tables[0].Rows[iCount];

                    if (oRow != null)
                    {
                        if (oRow["ERROR_MESSAGE"].ToString() != "")
                        {
                            oDrAreaCode = oDsExcel.Tables[0].Select("PARENT_SERIAL_NO='" + oRow["SERIAL_NO"] + "'");

                            if (oDrAreaCode != null && oDrAreaCode.Length != 0)
                            {
                                for (int iRowCount = 0; iRowCount < oDrAreaCode.Length; iRowCount++)
                                {
                                    oDrAreaCode[iRowCount]["ERROR_MESSAGE"] = oDrAreaCode[iRowCount]["ERROR_MESSAGE"] + WMsg.MsgManager.GetMessage("M_17550");
                                }
                            }
                        }
                    }
                }

                // Changes are accepted before returning. The caller reads ERROR_MESSAGE to decide
                // whether to import.
                oDsExcel.Tables[0].AcceptChanges();

#endregion

                if (!bReturn) return false;

                return true;
            }
            catch (Exception e)
            {
                // An exception is shown and logged, and false is returned.
                MessageBox.Show(e.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(e.ToString(), e.Message, "", this.Name, "Framework");
                }
                catch
                {
                }
            }
            // Reached after an exception or with empty input.
            return false;
        }
        
        /// <summary>
        /// Common method to populate the area details from excel to the project.
        /// </summary>      
        private void ImportFromExcel()
        {
            string sErr = string.Empty;
            DataSet oDsExcel = new DataSet();
            DataSet oDsAreaGlbVariable = new DataSet();
            DataSet oDsAreaClientList = new DataSet(); 
            int r = -1;
            int[] iItemIndex = null;
            int iSLNO = 0;
            int iCount = 0;           
            string sXML = string.Empty;
            string[] sSQL = new string[1];
            DataSet oDs = new DataSet();
            DataRow oDr = null;
            DataSet oDsArea = new DataSet();
            cProject oProjectGateway = new cProject(ref oTools);
            ReturnCode_Nucleus enReturnCode = ReturnCode_Nucleus.NotSet;
            try
            {
                // In Excel mode txtOrder holds the chosen file path; without it M_7719 is shown.
                if (txtOrder.Text == null || txtOrder.Text == "" || txtOrder.Text.Trim().Length == 0)
                {
                    throw new ApplicationException(WMsg.MsgManager.GetMessage("M_7719"));
                }

                if (grdctrlArea.DataSource != null)
                {
                    // When a parent area is set, the user decides whether the new areas go under
                    // it.
                    if (iOrderAreaId > 0)
                    {
                        if (MessageBox.Show(WMsg.MsgManager.GetMessage("M_17546"), oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            bSubArea = true;
                        }
                        else
                        {
                            bSubArea = false;
                        }
                    }
                    // Validation works on a copy. The columns it adds and the rows it removes do
                    // not touch the bound table unless errors are found and the copy is bound.
                    oDsExcel.Tables.Add(((DataTable)grdctrlArea.DataSource).Copy());

                    if (!(oDsExcel != null && oDsExcel.Tables.Count > 0) || oDsExcel.Tables[0].Rows.Count == 0)
                    {
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_9327"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    // False here means an exception or an empty table. Row errors return true and
                    // are handled below.
                    if (!ValidateAreaDetails(oDsExcel, ref sErr))
                    {
                        throw new Exception(sErr);
                    }

                    oDsExcel.AcceptChanges();

                    // Any row with a message blocks the whole import. The copy replaces the grid
                    // data with the Comments column shown first, so the user can read each row's
                    // errors.
                    DataRow[] rDr = oDsExcel.Tables[0].Select("ERROR_MESSAGE is not NULL or ERROR_MESSAGE <>''");

                    if (rDr.Length > 0 && rDr != null)
                    {
                        gcComment.VisibleIndex = 0;
                        gcComment.Visible = true;
                        grdctrlArea.DataSource = oDsExcel.Tables[0];
                        grdctrlArea.RefreshDataSource();
                    }

                    else
                    {
                        gcComment.VisibleIndex = -1;
                        gcComment.Visible = false;

                        iItemIndex = new int[1];
                        iItemIndex[0] = (int)ProjectProperties.AREA;                        

                        // sXML receives the error text from both gateway calls.
                        enReturnCode = oProjectGateway.GetSchemaBulkImportArea(ref oDsArea, ref sXML);

                        if (enReturnCode == ReturnCode_Nucleus.Failure)
                        {
                            throw new Exception(sXML);
                        }

                        double dWeightage = 0;

                        oDr = oDsArea.Tables["INPUT_MAIN"].NewRow();
                        oDr["PROCESS_ID"] = 1;
                        oDr["ORDER_ID"] = iProjectId;
                        // PARENT_ORD_AREA_ID is set only when the user chose sub-areas; otherwise
                        // the column keeps its default.
                        if (bSubArea && iOrderAreaId != 0) oDr["PARENT_ORD_AREA_ID"] = iOrderAreaId;
                        oDsArea.Tables["INPUT_MAIN"].Rows.Add(oDr);                       

                        if (oDsExcel.Tables[0].Rows.Count > 0)
                        {
                            // Builds one detail row per sheet row with trimmed text. SERIAL_NO and
                            // PARENT_SERIAL_NO from validation become the serial numbers that link
                            // children to parents. FILTER_TASK_RES_AREA is always 0 for Excel
                            // rows.
                            for (int iRowCount = 0; iRowCount < oDsExcel.Tables[0].Rows.Count; iRowCount++)
                            {
                                oDr = oDsArea.Tables["INPUT_AREA_DTL"].NewRow();
                                oDr["PROCESS_ID"] = 1;                                
                                oDr["AREA_CODE"] = oDsExcel.Tables[0].Rows[iRowCount]["AREA_CODE"].ToString().Trim();
                                oDr["AREA_DESCRIPTION"] = oDsExcel.Tables[0].Rows[iRowCount]["AREA_DESCRIPTION"].ToString().Trim();
                                oDr["WF_TEAM_ID"] = System.DBNull.Value;
                                if (oDsExcel.Tables[0].Columns.Contains("WF_TEAM_ID"))
                                {
                                    oDr["WF_TEAM_ID"] = oDsExcel.Tables[0].Rows[iRowCount]["WF_TEAM_ID"];
                                }

                                // Weightage has passed the numeric check in validation; a blank
                                // value becomes DBNull.
                                if (oDsExcel.Tables[0].Rows[iRowCount]["WEIGHTAGE"].ToString().Trim().Length > 0)
                                {
                                    dWeightage = Convert.ToDouble(oDsExcel.Tables[0].Rows[iRowCount]["WEIGHTAGE"].ToString());
                                    oDr["WEIGHTAGE"] = dWeightage;
                                }
                                else oDr["WEIGHTAGE"] = System.DBNull.Value;

                                oDr["SL_NO_ORDER_AREA"] = oTools.ConvertToInt(oDsExcel.Tables[0].Rows[iRowCount]["SERIAL_NO"].ToString());
                                oDr["PARENT_SL_NO_ORDER_AREA"] = oTools.ConvertToInt(oDsExcel.Tables[0].Rows[iRowCount]["PARENT_SERIAL_NO"].ToString());
                                oDr["FILTER_TASK_RES_AREA"] = 0;

                                oDsArea.Tables["INPUT_AREA_DTL"].Rows.Add(oDr);

                                iCount++;
                            }

                            oDsArea.AcceptChanges();//AcceptChanges Because All Row Are In DataAdded Only should be added to the DataSet.

                            enReturnCode = oProjectGateway.BulkImportArea(oDsArea, ref sXML);

                            if (enReturnCode == ReturnCode_Nucleus.Failure)
                            {
                                throw new Exception(sXML);
                            }
                            // On success M_9321 is shown and the form closes, as in the project
                            // path.
                            MessageBox.Show(WMsg.MsgManager.GetMessage("M_9321"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            Close();
                        }
                        else
                        {
                            MessageBox.Show(WMsg.MsgManager.GetMessage("M_10000"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
                else
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_10000"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception oExcp)
            {
                // Every failure in this method, including gateway failures, is shown to the user
                // rather than logged.
                MessageBox.Show(oExcp.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Get the parent slNo.
        /// </summary>
        /// <param name="dtHerarchy">DataTable</param> 
        /// <param name="strHierarchy">string</param>
        /// <returns>ParentSLNO</returns>
        private int GetParentSlNo(DataTable dtHerarchy, string strHierarchy)
        {
            int iParentSlNo = -1;
            try
            {
                // Returns the zero-based index of the parent row named by the text before the last
                // dot; for example, "1.2" finds the row "1". A hierarchy without a dot, or a
                // parent not in the table, throws, and the exception is logged and gives -1.
                string parent = strHierarchy.Substring(0, strHierarchy.LastIndexOf('.'));
                DataRow[] drRows = dtHerarchy.Select("HIERARCHY='" + parent + "'");
                iParentSlNo = dtHerarchy.Rows.IndexOf(drRows[0]);
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "ORDER");
                }
                catch
                {
                }
                iParentSlNo = -1;
            }
            return iParentSlNo;
        }

        /// <summary>
        /// Generate the template to populate the area.
        /// </summary>      
        private void GenerateTemplate()
        {
            try
            {
                int r = -1;
                string sErr = string.Empty;
                DataSet oClientbase = new DataSet();
                string[] ssql = new string[1];
                string fileName = "";                
                string sRefNO = string.Empty;
                string sModule = string.Empty;
                Cursor.Current = Cursors.WaitCursor;
                
                // Reads the target project's ORDER_NO, which is passed to the template generator
                // as sModule.
                ssql[0] = "SELECT ORDER_NO FROM ORDER_MASTER WHERE ORDER_ID=" + iProjectId;

                oTools.GetFieldValue(ssql[0], ref sModule, ref sErr);

                // These are the headers that ChangeColumnNames maps back to field names when the
                // file is read. The starred ones are the columns that ValidateAreaDetails requires
                // values for.
                string sColumnNames = "Hierarchy*,Area Code*,Description*,Weightage,Workflow";

                // Active workflow team names in name order, in a table named IP, go to the
                // generator along with the headers.
                ssql[0] = "*,SELECT WF_TEAM_NAME FROM WF_TEAM_MST WHERE STATUS = 1 ORDER BY WF_TEAM_NAME" ;
                r = oTools.GetData(oTools.Native, ssql,ref oClientbase, ref sErr);                
                oClientbase.Tables[0].TableName = "IP";

                // Ties the file to this project. PopulateDatafromExcel compares it with "AREA_"
                // plus iProjectId.
                string sCustomProperty = "AREA_" + iProjectId.ToString();

                AppLink.ExcelInterface oAppLink = new AppLink.ExcelInterface();

                r = oAppLink.GenerateAreaExcelTemplateZALRANEX(sColumnNames, sCustomProperty, sModule, oClientbase, ref fileName, ref sErr);

                // Any error text longer than one character is shown, and the method stops here.
                if (sErr.Length > 1)
                {
                    MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // A positive code and a file name lead to the dialog that offers to open the file
                // or its folder.
                if (r > 0 && fileName.Trim().Length > 0)
                {
                    OpenFile_FolderOptions(fileName);
                }
                
            }

            catch (Exception e)
            {
                try
                {
                    oTools.ErrorLog(e.ToString(), e.Message, "", this.Name, "ORDER");
                }
                catch
                {
                }
            }
            finally
            {
                // Resets the wait cursor set above on every path.
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Shows the options to open the generated template file or its folder.
        /// </summary>
        /// <param name="sTargetPath">Target Path</param>//Target Folder.
        private void OpenFile_FolderOptions(string sTargetPath)
        {
            int r = 0;
            string sErr = string.Empty;
            
            // r is 0 here. The flag set next tells frmCopyComplete that it was opened for a
            // generated template, and ShowDialog blocks until that dialog closes.
            Utilities.frmCopyComplete frm = new Utilities.frmCopyComplete(ref oTools, r, sTargetPath);
            frm.bCalledForGenerateTemplate = true;
            frm.ShowDialog();
        }
        #endregion

        #region Generate Template From Excel Methods

        //Event for Generate template to import the area details from excel.
        private void linkGentemplate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The link and the picture box both call GenerateTemplate, which logs its own
                // errors.
                GenerateTemplate();
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "ORDER");
                }
                catch
                {
                }
            }
        }

        //Event for Generate template to import the area details from excel.
        private void pbGentemplate_Click(object sender, EventArgs e)
        {
            try
            {
                GenerateTemplate();
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "ORDER");
                }
                catch
                {
                }
            }
        }
        #endregion

        #region Import From Excel

        //Event when import from excel is check on or off.
        private void rbImportExcel_CheckedChanged(object sender, EventArgs e)
        {
            // Switching the radio buttons raises CheckedChanged on both, so this handler and
            // rbProjectImport_CheckedChanged each adjust the columns for the new mode.
            if (rbImportExcel.Checked == true)
            {
                // Excel mode hides the select column, shows Hierarchy first, keeps workflow cells
                // read-only, and clears the earlier selection and grid.
                gcChkSelect.VisibleIndex = -1;
                gcHierarchy.VisibleIndex = 0;

                gcWorkFlow.OptionsColumn.AllowEdit = true;
                gcWorkFlow.OptionsColumn.ReadOnly = true;
                grdctrlArea.DataSource = null;

                txtOrder.Text = string.Empty;
                txtOrder.Tag = null;
                lblProject.Text = "Select Excel File :";
            }
            else 
            {
                // Leaving Excel mode puts the select column first and takes Hierarchy out of view.
                gcChkSelect.VisibleIndex =0;
                gcHierarchy.VisibleIndex = -1;
                gcWorkFlow.OptionsColumn.AllowEdit = true;
            }
        }

        //Event when import from other project is check on or off.
        private void rbProjectImport_CheckedChanged(object sender, EventArgs e)
        {
            if (rbProjectImport.Checked == true)
            {
                // Project mode hides the select and Hierarchy columns, lets workflow cells be
                // edited, clears the grid and selection, and turns area-resource copying back on.
                gcChkSelect.VisibleIndex = -1;
                gcHierarchy.VisibleIndex = -1;
                gcWorkFlow.OptionsColumn.AllowEdit = true;
                gcWorkFlow.OptionsColumn.ReadOnly = false;
                grdctrlArea.DataSource = null;

                txtOrder.Text = string.Empty;
                txtOrder.Tag = null;
                lblProject.Text = "Project ID :";

                chkImportAreaResources.Enabled = true;
                chkImportAreaResources.Checked = true;
            }
            else
            {
                // Leaving project mode turns off resource copying, which only ImportArea uses.
                gcChkSelect.VisibleIndex = -1;
                gcHierarchy.VisibleIndex = 0;
                gcWorkFlow.OptionsColumn.AllowEdit = true;

                chkImportAreaResources.Enabled = false;
                chkImportAreaResources.Checked = false;
            }
               
            
        }
        #endregion

        #region WorkFlow Team
        private void rpiWF_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            DataSet oDsWF = null;
            int iWF_Team_Id = 0;
            try
            {
                if (gvArea.SelectedRowsCount > 0)
                {
                    // The row edited is the first selected row of gvArea.
                    DataRow oDataRow = gvArea.GetDataRow(gvArea.GetSelectedRows()[0]);
                    if (oDataRow == null) return;

                    if (oDataRow.Table.Columns.Contains("WF_TEAM_ID"))
                    {
                        // The current team id goes to SelectWorkFlowTeam; if the column is
                        // missing, 0 is passed.
                        iWF_Team_Id = oTools.ConvertToInt(oDataRow["WF_TEAM_ID"].ToString());
                    }

                    if (e.Button.Tag == null || e.Button.Tag.ToString() == string.Empty) return;

                    // Tag 0 is the Ellipsis button: the first search result's name and id are
                    // written to the row and to the open editor. Any other tag, such as 1 on the
                    // Delete button, clears both to DBNull.
                    if (e.Button.Tag.ToString() == "0")
                    {
                        SelectWorkFlowTeam(ref oDsWF,iWF_Team_Id );
                        if (oDsWF != null && oDsWF.Tables.Count > 0 && oDsWF.Tables[0].Rows.Count > 0)
                        {
                            oDataRow["WF_TEAM_NAME"] = oDsWF.Tables[0].Rows[0]["WF_TEAM_NAME"].ToString();
                            oDataRow["WF_TEAM_ID"] = oDsWF.Tables[0].Rows[0]["WF_TEAM_ID"].ToString();
                            gvArea.ActiveEditor.Text = oDsWF.Tables[0].Rows[0]["WF_TEAM_NAME"].ToString();
                        }
                    }
                    else
                    {
                        oDataRow["WF_TEAM_NAME"] = System.DBNull.Value;
                        oDataRow["WF_TEAM_ID"] = System.DBNull.Value;
                        gvArea.ActiveEditor.Text = string.Empty;
                    }

                }
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "btnWFSelect_Click", this.Name, "WorkOrder");
                }
                catch
                {
                }
            }
            finally 
            {
                oDsWF = null;
            }

        }

        //To Select WorkFlow-Team
        private void SelectWorkFlowTeam(ref DataSet oDsSearch, int iWFTeamID)
        {
            int r = -1;
            string sErr = string.Empty;
            bool bEnableResultSet = false;
            Workflow.CommonSearch oCommonSearch = new Workflow.CommonSearch(ref oTools);
            try
            {
                oCommonSearch.ICalledFrom = 1;

                // A zero or negative id is sent as -1.
                if (!(iWFTeamID > 0)) iWFTeamID = -1;

                // Results reach the caller only through oDsSearch. Errors are shown as warnings
                // and leave oDsSearch as the search left it.
                r = oCommonSearch.Get_WFTeam(ref oDsSearch, ref bEnableResultSet, ref sErr, iWFTeamID);
                if (r < 0) throw new Exception(sErr);

                if (!(oDsSearch != null && oDsSearch.Tables.Count > 0) || oDsSearch.Tables[0].Rows.Count == 0) return;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally 
            {
                oCommonSearch = null;
            }

        }
        #endregion
    }
}
