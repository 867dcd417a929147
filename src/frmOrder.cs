/*
 * Declares the instance fields of the frmOrder form: WinForms menus, tool strip buttons, tab
 * pages, panels, labels and input controls, together with DevExpress grids, tree lists, nav bar
 * items and repository editors, plus a few fields that hold state rather than controls. No field
 * here has an initializer, so each reference field is null and the int is 0 until something
 * assigns it. Grids and tree lists relate to their columns and editors through the library's
 * object model: a column belongs to a view, and a repository item is an in-place editor that a
 * column uses through its ColumnEdit property. The state fields (order id, template data set,
 * tools and security helpers, icon array and stored mouse event) are instance fields, so every
 * instance method of the form reads and writes the same values.
 */
#region Directives

using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using DevExpress.XtraNavBar;
using System.Net.NetworkInformation;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;

using WorkBreakdown;
using WrenchDrive;
using WorkOrder.Properties;
using RevisionManagement;
using FileManager;

using System.Net.Sockets;

#endregion Directives

namespace WorkOrder
{
    public partial class frmOrder : System.Windows.Forms.Form
    {
        /// <summary>
        /// These use the older System.Windows.Forms.ContextMenu and MenuItem classes, which are a
        /// separate family from ContextMenuStrip and ToolStripMenuItem below. A control's
        /// ContextMenu property accepts only the former and its ContextMenuStrip property only the
        /// latter, so items cannot be moved between the two menus without changing their type.
        /// </summary>
        private System.Windows.Forms.ContextMenu cmnuOrder;
        private System.Windows.Forms.MenuItem mnuAdd;
        private System.Windows.Forms.MenuItem mnuRemove;
        private System.Windows.Forms.MenuItem mnuCheckOut;
        private System.Windows.Forms.MenuItem mnuCheckIn;
        private System.Windows.Forms.MenuItem mnuCopyOut;
        private System.Windows.Forms.MenuItem mnuView;
        private System.Windows.Forms.MenuItem menuItem7;
        private System.Windows.Forms.MenuItem mnuStartWorkflow;
        private System.Windows.Forms.MenuItem mnuWorkflow;
        private System.Windows.Forms.MenuItem mnuShowDetails;
        private System.Windows.Forms.MenuItem menuItem2;
        /// <summary>
        /// A ContextMenuStrip holds ToolStripItem entries, so the menu items and separators
        /// declared next can share one Items collection and one Opening event.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip cmnuOrder2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        /// <summary>
        /// An ImageList hands out its images by index or key, and one ImageSize and ColorDepth
        /// apply to every image in it. Changing either setting after images are added makes the
        /// list recreate its image handle, which affects every control that references the list.
        /// </summary>
        private System.Windows.Forms.ImageList imgFileTypes;
        private System.Windows.Forms.ImageList imgTemp;
        private System.Windows.Forms.ToolStripMenuItem cmnuShowDetails2;
        private System.Windows.Forms.ToolStripMenuItem cmnuAdd2;
        private System.Windows.Forms.ToolStripMenuItem cmnuRemove;
        private System.Windows.Forms.ToolStripMenuItem cmnuCheckOut2;
        private System.Windows.Forms.ToolStripMenuItem cmnucheckIn2;
        private System.Windows.Forms.ToolStripMenuItem cmnuCopy2;
        private System.Windows.Forms.ToolStripMenuItem cmnuView2;
        private System.Windows.Forms.ToolStripMenuItem cmnuShowWorkflow2;
        private System.Windows.Forms.ToolStripMenuItem cmnuStartWorkflow2;
        /// <summary>
        /// One ToolTip component can serve many controls, each registered through SetToolTip.
        /// toolTip1 further down is a separate instance with its own delays and settings.
        /// </summary>
        private System.Windows.Forms.ToolTip ttipMsg;
        /// <summary>
        /// The ToolStripButton and separator fields that follow are typed for a ToolStrip. They
        /// only appear once added to a strip's Items collection.
        /// </summary>
        private ToolStrip toolStrip1;
        private ToolStripButton btnNew;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton btnSave;
        private ToolStripButton btnEdit;
        private ToolStripButton btnDeleteOrder;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton btnMoreInfo;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton btnClear;
        private ToolStripButton btnClose;
        private Panel panel1;
        private ToolStripButton btnOpen;
        private ToolStripButton btnComplete;
        /// <summary>
        /// Components that are not controls, such as ImageList and ToolTip, are not children in the
        /// form's Controls collection. An IContainer is the usual place to hold them, because
        /// disposing a Container disposes every component added to it.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// With no access modifier, a class member in C# is private, so these two fields have the
        /// same access as the explicitly private ones around them.
        /// </summary>
        ToolStripButton btnShowWbs;
        ToolStripSeparator toolStripSeparator8;

        /// <summary>
        /// A ToolStripSplitButton has two parts. Clicking the button face raises ButtonClick, while
        /// the arrow opens the DropDownItems, so the default action and the drop-down entries are
        /// handled separately.
        /// </summary>
        private ToolStripSplitButton btnOpenForEdit;
        /// <summary>
        /// This is a second ContextMenuStrip. Its items, suffixed 3, are distinct objects from the
        /// cmnuOrder2 items, so enabling or hiding an entry in one menu does not change the
        /// matching entry in the other.
        /// </summary>
        private ContextMenuStrip cmnuOrder3;
        private ToolStripMenuItem tsmShow3;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem tsmAdd3;
        private ToolStripMenuItem tsmDetach3;
        private ToolStripMenuItem tsmCheckOut3;
        private ToolStripMenuItem tsmCheckIn3;
        private ToolStripMenuItem tsmCopy3;
        private ToolStripMenuItem tsmView3;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem tsmShowWF;
        private ToolStripMenuItem tsmAssignWF;

        #region Resource GridControl Colomns
        /// <summary>
        /// TreeListColumn instances belong to a DevExpress TreeList. Each column reads its cell
        /// values from the bound data through its FieldName.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn4;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn5;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn6;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn8;
        #endregion

        private ImageList imgFileIcons;
        /// <summary>
        /// This is a rectangular three-dimensional array, so each dimension's length is fixed when
        /// it is allocated and every access needs three indexes. Its element type is object, so
        /// stored value types are boxed and each read needs a cast back to the expected type.
        /// </summary>
        private object[,,] objIconArray;

        /// <summary>
        /// A RepositoryItem defines an editor rather than being a control. Grid and tree columns
        /// use it through ColumnEdit, and one item can back several columns, so changing its
        /// properties changes how every column using it edits and displays values.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit rpiSearchPosition;

        /// <summary>
        /// RepositoryItemMemoExEdit shows multi-line text in a drop-down memo, so a cell can hold
        /// long text while the row stays one line high.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit rpiUsersGroup;

        /// <summary>
        /// MouseEventArgs carries the button, click count, wheel delta and X/Y position of one
        /// mouse event. The X/Y values are relative to the control that raised the event, so using
        /// them against another control requires PointToScreen and PointToClient conversion. Stored
        /// in a field, it keeps the last assigned event after the handler returns, until it is
        /// overwritten.
        /// </summary>
        private MouseEventArgs oMEA;

        private ToolStripMenuItem tsmReplace;
        private ToolStripMenuItem cmnuReplace;
        private ToolStripMenuItem addSingleDocumentToolStripMenuItem;
        private ToolStripMenuItem addMultipleDocumentsToolStripMenuItem;
        private ImageList imglstCorr;
        private ToolStripMenuItem tsmAddchildCorr;

        private ToolStripMenuItem tsmSetNotification;
        private ToolStripMenuItem tsmEditGroupHeader;
        private ToolStripMenuItem singleCorrespondanceToolStripMenuItem;
        private ToolStripMenuItem newToolStripMenuItem;
        private ToolStripMenuItem exisitingFromWrenchToolStripMenuItem;

        /// <summary>
        /// These two arrays are public, so any code holding a frmOrder can replace them or change
        /// their elements. Because arrays are reference types, element changes made through another
        /// reference are visible here.
        /// </summary>
        public string[] sSelTemplateList;
        public string[] sTemplateList;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem tsmIUpdateDocDet;
        private ToolStripButton tsbCloseProject;
        private ToolStripButton tsbRestore;
        private ToolStripButton tsbMinimize;
        /// <summary>
        /// Setting Visible on a TabPage does not hide its tab header. A page has to be removed from
        /// the TabControl's TabPages collection to hide it, and inserted again at the wanted index
        /// to show it.
        /// </summary>
        private TabControl tcWO;
        private TabPage tpProjectTeam;
        private Panel panel2;
        private Label label6;
        private Panel panel3;
        private Button btnDiscpl;
        private Button btnApprover;
        private Button btnRmovePosition;
        private Button btnAddPosition;
        private Button btnResPool;
        private Button btnAddUsers;
        private Button button1;
        private Button btnRemovePrjTeam;
        private TabPage tpSystems;
        private Label label7;
       
        private Button btnAddSystem;
        private Button btnStructureDetails;
        private Button btnRemoveSystem;
        private TabPage tpTransmittal;
        /// <summary>
        /// A TableLayoutPanel places each child in a row and column cell, and its size styles
        /// (absolute, percent or autosize) decide how space is shared when the form resizes.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel8;
        private Label label3;
        private TableLayoutPanel tableLayoutPanel9;
        private Panel panel7;
        private Button btnTemplate;
        private Button btnAddTransmittal;
        private Button btnRemoveTransmittal;
        private Button btnTransDetails;
        private TabPage tpBoards;
        private TableLayoutPanel tableLayoutPanel10;
        private Label label8;
        private TableLayoutPanel tableLayoutPanel11;
        private Panel panel9;
        private Button btnAddBoard;
        private Button btnBoardDetails;
        private Button btnRemoveBoard;
        private TabPage tpReference;
        private TableLayoutPanel tableLayoutPanel12;
        private TableLayoutPanel tableLayoutPanel13;
        private Label label12;
        private TableLayoutPanel tableLayoutPanel14;
        private Panel panel11;
        private Button btnAdd;
        private Button btnDelete;
        private Button btnGoto;
        /// <summary>
        /// This TreeList and xtlRefO each own their own TreeListColumn fields. A column object
        /// belongs to one tree and cannot be shared with another.
        /// </summary>
        private TreeList xtlRO;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcRefOrderNo;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcOrderName;
        private TableLayoutPanel tableLayoutPanel15;
        private TableLayoutPanel tableLayoutPanel16;
        private TreeList xtlRefO;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcOrderNo;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcOrderDesc;
        private Panel panel13;
        private Button btnGotoNew;
        private Label label13;

        private TabPage tpArea;
        private TreeList xtlArea;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcAreaCodeId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcAreaCode;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcAreaDescr;
        private Panel panel4;
        private Button btnAreaProp;
        private Button btnAreaRemove;
        private Button btnAreaAdd;
        private Label label1;
        private TabPage tpPlanningTemplate;
        private TabPage tpGeneral;
        private Panel panel5;
        private GroupBox groupBox3;
        private LinkLabel llblAssignServers;
        private LinkLabel llblCustomizeRevisionSeriesSettings;
        private TextBox txtWBSDescription;
        private TextBox txtWBSCode;
        private Label label16;
        private Label label15;
        private TextBox txtRevisionSeries;
        private Button btnSelectRevSeries;
        /// <summary>
        /// NumericUpDown.Value is a decimal that has to stay between Minimum and Maximum. Assigning
        /// a value outside that range throws ArgumentOutOfRangeException, so values loaded from
        /// data need to fit the configured range. DecimalPlaces controls only how many decimals are
        /// displayed.
        /// </summary>
        private NumericUpDown nudManHourRate;

        private NumericUpDown nudPercentageWork;
        private NumericUpDown nudAgeingDays;
        private Label label11;
        private Label lblCostPerHr;
        private Label label20;
        private Label label24;
        private TabPage tpAM;
        private Panel panel8;
        private TabPage tpDocuments;
        private Panel panel10;
        /// <summary>
        /// A GridControl shows data through a view, here a GridView. Each GridColumn binds to a
        /// field by FieldName, and a VisibleIndex of -1 keeps a column out of the display while it
        /// stays in the view.
        /// </summary>
        private GridControl gdcDoc;
        private GridView gridView;
        private GridColumn gdcDocumentGenealogy;
        private GridColumn gdcDocumentNo;
        private GridColumn gdcRevisionNo;
        private GridColumn gdcUserRevisionNo;
        private GridColumn gcLCSRevNo;
        private GridColumn gdcDocumentDescription;
        private GridColumn gdcSheetNo;
        private GridColumn gdcFile;
        private GridColumn gdcFileType;
        /// <summary>
        /// RepositoryItemImageComboBox matches each cell value against its items' Value. The
        /// matching item supplies the description and an image index into the editor's image list.
        /// </summary>
        private RepositoryItemImageComboBox rpiImages;
        private GridColumn gdcChekINOUT;
        private GridColumn gdDocumentBrand;
        private GridColumn gcDocID;
        /// <summary>
        /// A GridControl can own more than one view. MainView decides which one is shown at the top
        /// level, and further GridView instances can be attached to detail levels.
        /// </summary>
        private GridView gridView7;
        private GridView gridView1;
        private GridView gridView2;
        private GridView gridView3;
        private GridView gridView4;
        private GridView gridView5;
        private GridView gridView6;
        private TabPage tpCorrespondence;
        private Button btnFetchMails;
        private Button btnConfigMail;
        private Label lblDropBox;
        private GridControl gcCorrespondence;
        private GridView gvCorrespondence;
        private GridColumn gdcGroupCaption;
        private GridColumn gridColumn9;
        private GridColumn gridColumn18;
        /// <summary>
        /// These image combo editors use the same value-to-item matching as rpiImages, each with
        /// its own item list, so the same cell value can show a different image in each column.
        /// </summary>
        private RepositoryItemImageComboBox rimInOutCorrDocs;
        private GridColumn gridColumn19;
        private RepositoryItemImageComboBox rimAttachments;
        private GridColumn gdcDOCNo;
        private GridColumn gridColumn4;
        private GridColumn gridColumn5;
        private GridColumn gridColumn6;
        private GridColumn gridColumn7;
        private GridColumn gridColumn10;
        private GridColumn gdcSendBy;
        private GridColumn gridColumn21;
        private GridColumn gridColumn22;
        private GridColumn gridColumn23;
        private GridColumn gdcParentMailId;
        private GridColumn gdcMailId;
        private RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private GridView gridView9;
        private GridView gridView10;
        private GridView gridView11;
        private GridView gridView12;
        private GridView gridView13;
        private GridView gridView14;
        private GridView gridView15;
        private TabPage tpNotes;
        private Panel panel12;
        private TextBox txtNotes;
        private TabPage tpLCS;
        private Panel panel14;
        private Button btnLcsEdit;
        private Button btnLcsRemove;
        private Button btnLcsAdd;
        /// <summary>
        /// A NavBarItem appears only through a link in a NavBarGroup, and clicks arrive through its
        /// LinkClicked event.
        /// </summary>
        private NavBarItem navBarItem2;
        private Button btnTransView;
        private Button btnRevClear;
        private ToolStripMenuItem addReferedDocumentsToolStripMenuItem;
        /// <summary>
        /// Like the other GridColumn fields, these two take effect only once they are in a
        /// GridView's Columns collection.
        /// </summary>
        private GridColumn grdType;
        private GridColumn gridColumn1;
        private Button btnRefreshWF;
        private TabPage tpTemplate;
        private Panel panel15;
        private TableLayoutPanel tableLayoutPanel17;
        private Label lblTemplate;
        private TableLayoutPanel tableLayoutPanel18;
        private TreeList xtlTemplates;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn14;
        private Panel panel16;
        private Button btnAssignTemplate;
        private Button btnTempProperty;
        private Button btnRemoveTemplate;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn15;
        /// <summary>
        /// CheckBox.Checked is a bool. With ThreeState set, CheckState can also be Indeterminate,
        /// which Checked reports as true.
        /// </summary>
        private GroupBox gbRefreshWBS;
        private Button cmdCancelRefresh;
        private Button btnRefresh;
        private Label label14;
        private CheckBox chkUpdateCriteria;
        private CheckBox chkPercentage;
        private CheckBox chkScheduledDate;
        private CheckBox chkPlannedComp;
        private ToolStripMenuItem multipleCorrespondenceToolStripMenuItem;
        private ToolStripMenuItem referExistingCorrespondenceToolStripMenuItem;
        private GridColumn gcProjectID;
        private GridColumn gcProjetDesc;
        private ToolTip toolTip1;
        private GridColumn gcAssociation;
        

        /// <summary>
        /// Each cell value in this column is looked up against the combo editor's items, as for the
        /// other image combo editors.
        /// </summary>
        private RepositoryItemImageComboBox riicAssociationStatus;
        private ToolStripMenuItem tsmUpdate;
        private GridColumn gridColumn2;
        private ToolStripSeparator toolStripSeparator10;
        private GroupBox groupBox4;
        /// <summary>
        /// RadioButtons with AutoCheck on are mutually exclusive only among siblings that share the
        /// same parent container, so these two exclude each other only if they sit in one
        /// container.
        /// </summary>
        private RadioButton rdbProject;
        private RadioButton rdbWbs;
        private Label label18;
        /// <summary>
        /// A SplitContainer keeps two panels, and SplitterDistance is limited by Panel1MinSize,
        /// Panel2MinSize and the container's current size, so a stored distance may not fit a
        /// smaller form.
        /// </summary>
        private SplitContainer splitContainer5;
        private Button btnUpdate;
        private Button btnResetApprCode;
        private TabPage tpLineItems;
        private Panel panel18;
        private GridControl grdLineItems;
        private GridView gridView8;
        private GridColumn LineSerialNumber;
        private GridColumn IS_DOC_Attached;
        private GridColumn gclStatus;
        private GridColumn gclPartNumber;
        private GridColumn gclPartDescription;
        private GridColumn gclCustomerPartNumber;
        private GridColumn gclPartGenealogy;
        private GridColumn gclQuantity;
        private GridColumn gclUOM;
        private GridColumn gclResponsedate;
        private GridColumn gclRequireddeliverydate;
        private GridColumn gclCompletedby;
        private GridColumn gclCompletedon;
        private RepositoryItemImageComboBox ripClip;
        private Panel panel20;
        private Panel panel21;
        private Panel panel19;
        private Button ntnAdd;
        private Button btnProperties;
        private Button btnRemove;
        /// <summary>
        /// This ContextMenuStrip holds its own set of items, separate from the order menus above.
        /// </summary>
        private ContextMenuStrip cmnuLineItems;
        private ToolStripMenuItem cmnuAccept;
        private ToolStripMenuItem cmnuiacceptAll;
        private ToolStripMenuItem cmnuiregret;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripMenuItem cmnuiadd;
        private ToolStripMenuItem cmnuiproperties;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripMenuItem cmnuiremove;
        private ToolStripMenuItem cmnuiaddDocument;
        private ToolStripMenuItem cmnuisingleDocument;
        private ToolStripMenuItem cmnuimultipleDocuments;
        private ToolStripMenuItem cmnuexistingDocument;
        private GridColumn gclUOM_CODE;
        private GridColumn gclPART_ID;
        private Button btnAddlineitems;
        private RepositoryItemImageComboBox ripstatus;
        private ToolStripMenuItem tsmiopen;
        /// <summary>
        /// Unlike the split button, a ToolStripDropDownButton opens its drop-down wherever it is
        /// clicked and has no separate default action.
        /// </summary>
        private ToolStripDropDownButton tsbNew;
        private ToolStripMenuItem tssNewProject;
        private ToolStripMenuItem tsiNewEnquiry;
        private Button btnDefaultBRD;
        private TabPage tpcustomProperties;

        private ToolStripMenuItem tsmOpenWith;
        private TabPage tpProjectSites;
        private Panel panel22;
        private Panel panel23;
        private Button btnRemovePtype;
        private Button btnAddPtype;
        private Button btnAdvanced;
        private Panel panelCust;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripButton tsbHelp;
      
        private CheckBox chkUpdatePercentage;
        /// <summary>
        /// DevExpress ToolTipController supplies tooltips to DevExpress controls that reference it
        /// through their ToolTipController property. It is separate from the WinForms ToolTip
        /// components, which serve standard controls.
        /// </summary>
        private DevExpress.Utils.ToolTipController toolTipController;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        /// <summary>
        /// A NavBarControl arranges NavBarItem links inside NavBarGroup entries. An item's caption
        /// and enabled state are shared by every link that points to it.
        /// </summary>
        private DevExpress.XtraNavBar.NavBarControl nvbrProject;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl6;
        private Label lblProjDet;
        private DevExpress.XtraEditors.PanelControl panelControl7;
        private SplitContainer splitContainer1;
        private Label label17;
        private NumericUpDown nUpPercetageCompletion;
        /// <summary>
        /// DateTimePicker.Value has to lie between MinDate and MaxDate. Assigning a date outside
        /// them throws ArgumentOutOfRangeException.
        /// </summary>
        private DateTimePicker dtpEndDate;
        private Label lblEndDate;
        private Label lblOrderNO;
        private Label lblStartDate;
        private TextBox txtOrderNo;
        private TextBox txtDescription;
        private Label lblOrderDescription;
        private DateTimePicker dtpStartDate;
        private SplitContainer splitContainer2;
        private Label lblPPE;
        private Label lblCustomer;
        private Button btnPrjGeno;
        private TextBox txtCustomer;
        private Label lblShortDescription;
        private TextBox txtShortDesc;
        private TextBox txtPPE;
        private Button btnPrjGenClear;
        private Label label9;
        private Label lblPPEDesignation;
        private TextBox txtPPEDesi;
        /// <summary>
        /// Each of the treeListColumn16 to treeListColumn23 columns has its own FieldName for the
        /// value it shows from the tree's data.
        /// </summary>
        private TreeList xtlPrjGenealogy;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn16;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn17;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn18;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn19;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn20;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn21;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn22;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn23;
        private Button btnSearchCustomer;
        private Button btnSelectPE;
        private NavBarGroup nbrGrpAdvncd;
        private NavBarGroup nbrGPoptions;
        private NavBarItem nbrShowWBS;
        private NavBarItem nbrComplete;
        private NavBarItem nbrRemove;
        private NavBarItem nbrArchive;
        private NavBarItem nbrDefault;
        private NavBarItem nbrMDetails;
        /// <summary>
        /// HyperLinkEdit is a DevExpress editor that shows its text as a link and raises OpenLink
        /// when the link is activated.
        /// </summary>
        private DevExpress.XtraEditors.HyperLinkEdit hyperLinkHideHeader;
        
        private Button btnRemoveENQM;
        private SplitContainer splitContainer3;
        private Panel pnlUpDown;
        private Button btnUp;
        private Button btnDown;
        private Label label2;
        private GridControl grdRuleOfCredit;
        private GridView gvRuleSet;
        private GridColumn gridColumn3;
        private GridColumn gridColumn8;
        private GridColumn gridColumn11;
        private GridColumn gridColumn12;
        private GridColumn gridColumn13;
        private GridColumn gridColumn14;
        private GridColumn gridColumn15;
        private GridColumn gridColumn16;
        private GridColumn gridColumn17;
        private GridColumn gridColumn20;
        private GridColumn gridColumn24;
        private GridColumn gridColumn25;
        private GridColumn gcPlanFinshDate;
        /// <summary>
        /// RepositoryItemDateEdit gives a column a calendar drop-down. RepositoryItemSpinEdit gives
        /// numeric spin editing, limited by its MinValue and MaxValue when those differ from each
        /// other.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private GridColumn gcForeCastFinishDate;
        private GridColumn gridColumn28;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
        private GridView gridView24;
        private GridView gridView25;
        private GridView gridView26;
        private GridView gridView27;
        private GridView gridView28;
        private GridView gridView29;
        private GridView gridView30;
        private Panel panel24;
        private Panel panel17;
        private Panel panel27;
        private Panel panel26;
        private Panel panel25;
        private Panel panel31;
        private Panel panel30;
        private Panel panel29;
        private Panel panel28;
        private Panel panel33;
        private Panel panel32;
        /// <summary>
        /// The fully qualified DevExpress.XtraGrid.Columns.GridColumn names the same type as the
        /// imported GridColumn used elsewhere, so this field behaves like the others.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn29;
        private GridColumn gcRuleText;
        private NavBarItem nbrReopenHistory;
        private TabPage tpISCMapping;
        private Panel panel35;
        private SplitContainer splitContainer4;
        private GridControl gcISCMapping;
        private GridView gvISCMApping;
        private GridColumn gcOrderID;
        private GridColumn gcISCode;
        private GridColumn gcISDesc;
        private GridColumn gcRevReq;
        /// <summary>
        /// RepositoryItemCheckEdit turns a cell value into a checked state through ValueChecked and
        /// ValueUnchecked. A value matching neither is shown as the grayed state.
        /// </summary>
        private RepositoryItemCheckEdit rpiRevReq;
        private GridView gridView17;
        private GridView gridView18;
        private GridView gridView19;
        private GridView gridView20;
        private GridView gridView21;
        private GridView gridView22;
        private GridView gridView23;
        private Button btnISCEdit;
        private Button btnISCRestore;
        /// <summary>
        /// This TableLayoutPanel arranges its children by row and column cell, like the other
        /// layout panels.
        /// </summary>
        private TableLayoutPanel tlpPlanningProperties;
        private Button btnBulkCreate;
        private Button btnAddRuleSet;
        private Button btnRuleRemove;
        private Button btnImport;
        private Button btnRefreshWBS;
        private Button btnAddRule;
        private Button btnRuleProperty;
        private Label lblPersonalFolder;
        private Button btnView;
        /// <summary>
        /// A ComboBox reports SelectedIndex -1 and a null SelectedItem when nothing is selected, so
        /// code reading it has to handle the empty choice.
        /// </summary>
        private ComboBox cmboPersonalFolder;
        private LinkLabel lnkConfigurePersonalFolder;
        private TabPage tpProjectViewResource;
        private CheckBox chkAllResources;
        private Button btnPVRemove;
        private Button btnPVAdd;
        private GridControl gcPVResource;
        private GridView gridView16;
        private GridColumn gcLoginName;
        /// <summary>
        /// Two fields are declared on this one line. linkLabel1 is a separate LinkLabel field, not
        /// part of the column declaration.
        /// </summary>
        private GridColumn gcUserName; private LinkLabel linkLabel1;

        private NavBarItem nbrSendToPFolder;
        private TextBox txtProjRevNo;
        private Label lblRevisionNo;
        private Label lblProjStatus;
        private TextBox txtPrjctStatus;
        /// <summary>
        /// Like the other ToolStripButton fields, this button raises Click when pressed.
        /// </summary>
        private ToolStripButton tsbApprove;
        private CheckBox chkBlockManualReplica;
        private Button btnAgeingDaysSettings;
        private ToolStripMenuItem tsmViewBom;
        private GridColumn gclObjectType;
        private CheckBox chkXrefEnabled;
        private Button btnBrowseXrefs;
        /// <summary>
        /// These two are TreeListColumn fields, so they can only belong to a TreeList such as
        /// xtlArea, not to one of the grids.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcAreaWfTeamId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcAreaWfTeamName;
        private Button btnScheduling;
        private TabPage tbWrenchDrive;
        private CheckBox chkWBSEdit;
        private CheckBox chkProjectEdit;
        private GroupBox gbWrenchDrive;
        private Label lblConfigureWrenchDrive;
        private Label lblRootPath;
        private Button btnConfigurePath;
        private Button btnBrowseRootPath;
        /// <summary>
        /// A TextBox returns an empty string rather than null from Text when nothing is entered, so
        /// emptiness checks go by length.
        /// </summary>
        private TextBox txtRootPath;
        private Button btnAppImport;
        private LinkLabel lnkViewPaths;
        private Button btnImpISC;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn24;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn25;
        /// <summary>
        /// This ContextMenuStrip holds the two ToolStripMenuItem fields declared after it only once
        /// they are added to its Items collection.
        /// </summary>
        private ContextMenuStrip cmnuArea;
    
        private ToolStripMenuItem cmnuAddArea;
        private ToolStripMenuItem cmnuSubArea;
        private Button btnRevokeArea;
        private Button btnReleaseArea;
        private CheckBox chkProjectProgressCWF;
        private GridColumn gcCustomerPercentage;
        private CheckBox chkAllowDuplicateFileName;
        private Button btnUserGroups;
        private Label lblProjectCalendar;
        private Button btnProjectCalendarDelete;
        private TextBox txtProjectCalendar;
        private Button btnProjectCalendarBrowse;
        private NavBarItem nbiCreateFrom;
        private SplitContainer splitContainer6;
        private Panel pnlAreaUpDown;
        private Button btnAreaUp;
        private Button btnAreaDown;
        private Button btnImportArea;
        private ToolStripMenuItem tsmViewComments;
        private Button btnUserGroupsLCS;
        private CheckBox checkBox1;
        private CheckBox chkPackageBased;
        private GroupBox groupBox1;
        private CheckBox chkRestrictTimelog;


        private CheckBox chkCompTskOnWFComp;
        private Panel panel34;
        private Panel panel36;
        private GridControl grdPrjTeam;
        private GridView gvPrjTeam;
        private GridColumn gcWBS;
        /// <summary>
        /// As with the other spin editors, values typed into cells edited by rpiBudget1 are limited
        /// by its MinValue and MaxValue when those two differ.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit rpiBudget1;
        private GridColumn gridColumn27;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rpiCheck;
        private GridColumn gcCalendar;
        private GridColumn gridColumn31;
        private GridColumn gridColumn32;
        private GridColumn gridColumn33;
        private GridColumn gridColumn34;
        private GridColumn gridColumn35;
        private GridColumn gcBudget;
        private GridColumn gcDurationOrg;
        private GridColumn gcActual;
        private GridColumn gridColumn39;
        private GridColumn gridColumn40;
        private GridColumn gridColumn41;
        private GridColumn gridColumn42;
        private GridColumn gridColumn43;
        
        /// <summary>
        /// RepositoryItemButtonEdit shows buttons inside the cell and raises ButtonClick when one
        /// is pressed. Its TextEditStyle can make the text part read-only, so values change only
        /// through the button action.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit rpiCalendar1;
        private GridColumn gcProject;
        private CheckBox chkRestrictTransReleasedRev;


        /// <summary>
        /// Each of these grids has its own GridView. Column fields listed after a grid are typed
        /// GridColumn and work only within the view whose Columns collection holds them.
        /// </summary>
        private GridControl grdSystem;
        private GridView gvSystem;
        private GridColumn gcPartNo;
        private GridColumn gcPartDesc;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit rpiSystemDes;
        private GridColumn gcSystemidentifier;
        private GridColumn gcCode;
        private GridColumn gcGroupDescription;
        private GridColumn gcSysWfTeamName;
        private GridColumn gcUOM;
        private GridColumn gcQuantity;
        private GridColumn gcStructureId;
        private GridColumn gcVendorList;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit rpiVendore;
        private GridColumn gcSystemResources;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit rpiResource;
        private GridColumn gcSysWfTeamId;
        private GridControl grdTypeMaster;
        private GridView gvTypeMaster;
        private GridColumn gcTransMitalTypeCode;
        private GridColumn gcTransMitalDescription;
        private GridColumn gctemplate;
        private GridColumn gctemplateName;
        private GridColumn gcCategory;
        private RepositoryItemImageComboBox rpiCategory;
        private GridColumn gcIDA;
        private GridColumn gcClientDocApprovalRequired;
        private GridColumn gcTransTemplate;
        /// <summary>
        /// These upper-case names are ordinary GridColumn fields, the same as the prefixed ones
        /// around them.
        /// </summary>
        private GridColumn START_SERIAL_NO;
        private GridColumn LAST_GENERATED_NO;
        private GridColumn gcConvertTransRptToPdf;
        private GridColumn gcAutoAttachSpecter;
        private GridColumn gcLcsMandatory;
        private GridColumn gcAgingDays;
        private GridColumn gcDistributionOption;
        private GridColumn gcIsOverrideDistributionOption;
        private GridColumn gcRouteOnRelease;
        private RepositoryItemCheckEdit rpiRouteOnRelease;
        private GridControl grdLCS;
        private GridView gvLCS;
        private GridColumn gcLCSCode;
        private GridColumn gcLcsDesc;
        private GridColumn gcRevSeries;
        private GridColumn gcType;
        /// <summary>
        /// Despite the treeListColumn names, these three fields are declared as GridColumn, so they
        /// belong to a grid view and not to a TreeList.
        /// </summary>
        private GridColumn treeListColumn9;
        private GridColumn treeListColumn11;
        private GridColumn treeListColumn12;
        private GridColumn gcEstimated;
        private RepositoryItemMemoExEdit repositoryItemMemoExEdit1;
        private RepositoryItemMemoExEdit repositoryItemMemoExEdit2;
        private RepositoryItemMemoExEdit repositoryItemMemoExEdit3;
        private GridControl grdAppStatusCode;
        private GridView gvAppStatusCode;
        private GridColumn gcCustomercode;
        private GridColumn gcApprovalCode;
        private GridColumn gcDescription;
        private GridColumn gcPercentage;
        private GridColumn gcFirstAnticipated;
        /// <summary>
        /// riCheck and riCRev are check editors that map cell values to checked states through
        /// ValueChecked and ValueUnchecked.
        /// </summary>
        private RepositoryItemCheckEdit riCheck;
        private GridColumn gcCustomerApprovalCode;
        private GridColumn gcRevisionRequired;
        private RepositoryItemCheckEdit riCRev;
        private RepositoryItemTextEdit riteText;
        private RepositoryItemSpinEdit rpiPercentage;
        private GridControl grdBoard;
        private GridView gvBoard;
        private GridColumn gcBoardName;
        private GridColumn gcNextSerialNumber;
        private GridColumn gcDefault;
        private GridColumn tlcOrderId;
        private GridColumn gcBoardCode;
        private RepositoryItemMemoExEdit repositoryItemMemoExEdit4;
        private RepositoryItemMemoExEdit repositoryItemMemoExEdit5;
        private RepositoryItemMemoExEdit repositoryItemMemoExEdit6;
        private GridControl grdProjectType;
        private GridView gvProjectType;
        /// <summary>
        /// Like treeListColumn9 above, these columns are GridColumn instances used by a grid view.
        /// </summary>
        private GridColumn treeListColumn7;
        private GridColumn treeListColumn10;
        private GridColumn treeListColumn1;
        private GridColumn treeListColumn2;
        private GridColumn treeListColumn3;
        private RepositoryItemButtonEdit rpiPtype;
        private GridColumn tlcItemName;
        private RepositoryItemTextEdit txtItemName;
        private RepositoryItemButtonEdit rTemplate;
        /// <summary>
        /// RepositoryItemLookUpEdit stores the ValueMember value of the row picked from its
        /// DataSource in the cell and shows the matching DisplayMember text. A cell value with no
        /// matching row shows no display text.
        /// </summary>
        private RepositoryItemLookUpEdit rpiLookup;
        private RepositoryItemTextEdit txtSite;
        private CheckBox chkRetainManualRes;
        private GridColumn gcCost;
        private RepositoryItemSpinEdit rpiCost;
        private TextBox txtCurrencySymbol;
        private Label label4;
        private Panel panel37;
        private Panel panel6;
        private Panel panel40;
        private Panel panel39;
        private Panel panel38;
        private GroupBox groupBox2;
        private GroupBox groupBox5;
        private CheckBox chkAllowEditTaskSchedule;
        private RepositoryItemTextEdit rpiLocation;
        private LinkLabel lnkNumberingTemplate;
        private CheckBox chkConfidentialProject;
        private Label label5;
        /// <summary>
        /// As with the other NumericUpDown fields, Value must stay within Minimum and Maximum, and
        /// DecimalPlaces affects only the display.
        /// </summary>
        private NumericUpDown nudDecimalPercentage;
        private TabPage tbExternalResources;
        private Panel panel41;
        /// <summary>
        /// This grid and its view work like the other grid and view pairs: columns bind by
        /// FieldName and show only while in the view's Columns collection.
        /// </summary>
        private GridControl grdExternalResources;
        private GridView gvExternalResources;
        private GridColumn gcName;
        private GridColumn gcEmailId;
        private GridColumn gcEmailAddressId;
        private GridColumn gcDesignation;
        private GridColumn gcCompany;
        private Button btnAddExtResource;
        private Button btnRemoveExtResource;
        private Button btnEditExtResource;
        private Panel panel43;
        private Panel panel42;
        private CheckBox chkInheritTaskCustomProperties;

        /// <summary>
        /// These helper references start as null, so any code using them has to run after they are
        /// assigned.
        /// </summary>
        private Shared.Tools oTools;
        private WSecurity.CSecurity oCSecurity;
        /// <summary>
        /// A DataSet holds DataTable objects with their relations. This field is null until
        /// assigned, and replacing it does not update any control that was bound to the earlier
        /// instance.
        /// </summary>
        private DataSet oDsTemplates;
        /// <summary>
        /// An int field defaults to 0, so this value reads 0 until something assigns it.
        /// </summary>
        private int iOrder_ID;
    }
}
