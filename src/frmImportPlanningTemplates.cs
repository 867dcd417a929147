/*
 * Declares a DevExpress XtraForm, partly in this partial class, for importing planning templates
 * either from Excel or from another project. It holds the control and grid-editor fields, the
 * import state, and the data tables the form works with. The constructor keeps the shared Tools
 * object and the project name, and Dispose releases the component container.
 */
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using IComponent = System.ComponentModel.IComponent;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList;


namespace WorkOrder
{
    public partial class frmImportPlanningTemplates : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Standard WinForms controls for the toolbar, the buttons, the order text box and the two
        /// group boxes that frame the template controls and the template details.
        /// </summary>
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.Button btnDetails;
        private System.Windows.Forms.Button btnValidateImport;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.ToolStripButton tsbClear;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtOrder;
        private System.Windows.Forms.Button btnSelectProject;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox gpbContolsPlanningTemplate;
        private System.Windows.Forms.GroupBox gpbDetailsPlanningTemplate;
        /// <summary>
        /// Repository items are DevExpress in-place editors that grid columns borrow for editing
        /// cells, so one item can serve many cells without a separate control per cell.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox WARNING_RPN;
        private DevExpress.XtraGrid.GridControl grdRuleOfCredit;
        private DevExpress.XtraGrid.Views.Grid.GridView gvRuleSet;
        private DevExpress.XtraGrid.Columns.GridColumn gcRULE_SET_NAME;
        private DevExpress.XtraGrid.Columns.GridColumn gcRuleSetID;
        private DevExpress.XtraGrid.Columns.GridColumn gcRuleName;
        private DevExpress.XtraGrid.Columns.GridColumn gcRuleID;
        private DevExpress.XtraGrid.Columns.GridColumn gcSlno;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit rpiDate;
        private DevExpress.XtraGrid.Columns.GridColumn gcSchPercentage;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit rpiSchPercentage;
        /// <summary>
        /// Spare grid views declared beside the main rule-set view gvRuleSet on grdRuleOfCredit.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView17;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView18;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView19;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView20;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView21;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView22;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView23;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit rpiLCS;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit rpiAppStatCode;
        private DevExpress.XtraGrid.Columns.GridColumn gcError;
        private DevExpress.XtraGrid.Columns.GridColumn gcWarning;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit rpiNewButton;
        /// <summary>
        /// Rectangle is a value type, so this field starts as an empty rectangle rather than null.
        /// </summary>
        private System.Drawing.Rectangle hotTrackRectangle;
        private DevExpress.XtraGrid.Columns.GridColumn gcRuleText;
        private DevExpress.XtraGrid.Columns.GridColumn gcPlannedFinish;
		private DevExpress.XtraGrid.Columns.GridColumn gcPlanDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit rpiWarning;
        private System.Windows.Forms.ToolStripButton tsbGenTemplate;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.RadioButton optImportFromExcel;
        private System.Windows.Forms.RadioButton optImportFromProject;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// A BaseEdit reference that starts as null, so any code reading it has to allow for that.
        /// </summary>
        private DevExpress.XtraEditors.BaseEdit _GroupEdit;
        private DevExpress.XtraGrid.Columns.GridColumn gcWFTeam;
        private DevExpress.XtraGrid.Columns.GridColumn gcWF_TEAM_ID;
        private DevExpress.XtraGrid.Columns.GridColumn gcStageNAme;
        private DevExpress.XtraGrid.Columns.GridColumn gcStagemode;
        private DevExpress.XtraGrid.Columns.GridColumn gcLCSDoce;
        private DevExpress.XtraGrid.Columns.GridColumn gcAppStatCode;
        private DevExpress.XtraGrid.Columns.GridColumn gcIntStatCode;
        private DevExpress.XtraGrid.Columns.GridColumn gcUserRev;
        private DevExpress.XtraGrid.Columns.GridColumn gcIsDocAtt;
        private DevExpress.XtraGrid.Columns.GridColumn gcDocGen;
        private DevExpress.XtraGrid.Columns.GridColumn gcGenoKey;
        private DevExpress.XtraGrid.Columns.GridColumn gcApplyonSend;

        /// <summary>
        /// Editors for the workflow columns above: team, stage, stage mode, sending option,
        /// internal status, attachment and genealogy.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit rpiWF_Team;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit rpiWFStage;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox rpiStageMode;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rpiSendingOpt;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit rpiIntStatsCode;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox rpiDocAttach;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit rpiGenealogy;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit RpiMemo;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox rpiDocAttType;
        private DevExpress.XtraGrid.Columns.GridColumn gcAttachType;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox rpiAttachType;
        private DevExpress.XtraGrid.Columns.GridColumn gcAttachTo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;

        #region Data Members
        /// <summary>
        /// Public so code outside the form can read or set the destination project; 0 is its
        /// starting value until something assigns it.
        /// </summary>
        public int iDestProjectId = 0;
        /// <summary>
        /// Source project id, private, also starting at 0.
        /// </summary>
        int iSourceProjectId = 0;
        /// <summary>
        /// Import flag, false when the form is created.
        /// </summary>
        private bool isImport = false;
        /// <summary>
        /// The Excel connection and adapter both start as null, so code that uses them must create
        /// them first.
        /// </summary>
        private System.Data.OleDb.OleDbConnection oOledbExcelConnection = null;
        private System.Data.OleDb.OleDbDataAdapter oOledbExelAdapter = null;
        /// <summary>
        /// The designer component container; it starts as null, which is why Dispose checks it
        /// before disposing.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Stays null until the constructor assigns the caller's Tools object.
        /// </summary>
        private Shared.Tools oTools = null;
        private string sErr = string.Empty;
        /// <summary>
        /// The DataSets and DataTables are created when the form is built, so they are never null
        /// after construction, only empty.
        /// </summary>
        private DataSet oDsImportedData = new DataSet();
        /// <summary>
        /// Holds an earlier value as a plain object, so readers must cast it to the type they
        /// expect.
        /// </summary>
        private object objOldValue = null;
        DataSet oDsExcelData = new DataSet();
        DataTable oDtLCS = new DataTable();
        DataTable oDtASC = new DataTable();
        DataTable oDtGeno = new DataTable();
        DataSet oDsRuleDetails = new DataSet();
        DataTable oDtIntStatusSearch = new DataTable();

        /// <summary>
        /// Empty until the constructor stores the project name passed in.
        /// </summary>
        string sProject = string.Empty;

        DataSet oDsCustom = new DataSet();

        #endregion

        /// <summary>
        /// roTools is passed by ref, but only the reference it holds is copied into oTools, so
        /// reassigning the caller's variable later does not change the form's field.
        /// </summary>
        public frmImportPlanningTemplates(ref Shared.Tools roTools, string sPrjName)
        {
            // Assigned before InitializeComponent, so the Tools object is already set for anything
            // that runs while the controls are built.
            oTools = roTools;
            InitializeComponent();
            // Assigned after InitializeComponent, so sProject is still an empty string while the
            // controls are being built.
            sProject = sPrjName;
        }

        #region Destructor

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // disposing is true only on an explicit Dispose call; managed objects such as the
            // container are released only in that case.
            if (disposing)
            {
                // Needed because components starts as null and may never be set.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Runs whether or not disposing is true, so the base form always releases its own
            // resources.
            base.Dispose(disposing);
        }
        #endregion 
    }
}
