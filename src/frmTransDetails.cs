using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using WSecurity;
using Shared;
using Utilities;
using Masters;

namespace WorkOrder
{
	public partial class frmTransDetails : Form
	{
		#region Controls
		private GroupBox groupBox4;
		private NumericUpDown nudNumberOfDegits;
		private TextBox txtSeriesCode;
		private NumericUpDown nudNextTransNo;
		private Label label13;
		private Label label14;
		private Label label17;
		private Label label21;
		private Label label12;
		private TextBox txtTranmitalType;
		private Button btnSelectTransmittalType;
		private Label label1;
		private ComboBox cboSep;
		private Button btnCancel;
		private Button btnOK;
		private TextBox txttemplate;
		private Button btnTemplate;
		private TextBox txtSeriesIdentifier;
		private CheckBox chkIDocApproval;
		private CheckBox chkClientDocNoMandatory;
		private TextBox txtStartSerialNumber;
		private Button btnDetails;
		private Label label2;
		private TextBox txtLastGeneratedNumber;
		private Label label3;
		private CheckBox chkConvertToPDF;
		private CheckBox chkLcsMandatory;
		private CheckBox chkOverrideDistributionOption;
		private Label lblDistributionOption;
		private CheckBox chkIsMailAttReq;
		private Button btnDistribution;
		private TextBox txtDistributionOpn;
		private Button btnDistnOpn;
		private ToolTip toolTip1;
		private CheckBox chkRouteonRelease;
		private NumericUpDown nudAgeingDays;
		private Label lblAgeingDays;
		private GroupBox groupBox1;
		private RadioButton optTransmittal;
		private RadioButton optSubmittal;
		private TextBox txtCategory;
		private Label label4;
		private RadioButton optPackage;
		private CheckBox chkFilterResoucesBasedOnProject;
		private CheckBox chkSendMailsInBcc;
		private CheckBox chkAllowMultiTransOnARevision;
		private IContainer components;
		private GroupBox groupBox2;
		private DevExpress.XtraGrid.GridControl grdTransLCS;
		private DevExpress.XtraGrid.Views.Grid.GridView gvTransLCS;
		private DevExpress.XtraGrid.Columns.GridColumn gcLCSidentifier;
		private DevExpress.XtraGrid.Columns.GridColumn gcCode;
		private DevExpress.XtraGrid.Columns.GridColumn gcLCSDescription;
		private Button btnRemoveLCS;
		private Button btnSelectLCS;
		private CheckBox chkLiveCommenting;
		private LinkLabel lnkMailConfig;
		private CheckBox chkRefDocDetInCoversheet;
		private CheckBox chkAssignTransRecToWFStage;
		private CheckBox chkTransCoverSheetMandatory;
		private CheckBox chkSendMailAutomatically;
		private CheckBox chkSameIssuePurposeForAll;
		/// <summary>
		/// This is a separate field from chkSameIssuePurposeForAll, so each needs its own handling
		/// wherever the options are read or saved.
		/// </summary>
		private CheckBox chkSameIssuePurposeForAllDocuments;
		private CheckBox chkTransReleaseCommonMailId;
		private LinkLabel lnkCommonMailConfigure;
		#endregion

		#region Declarations
		/// <summary>
		/// These helper references are not initialised where declared, so each is null until
		/// assigned.
		/// </summary>
		Shared.Tools oTools;
		CSecurity oCSecurity;
		OrderTools oOrder;
		/// <summary>
		/// Public, so code outside the form can read or replace this table directly. It is only
		/// declared here and stays null until something assigns it.
		/// </summary>
		public DataTable oDtTransLinkedLCS;
		#endregion	

	}
}
