/*
 * Shows the reopen history of an order, or the baseline history of a work breakdown, and in reopen
 * mode collects a reason for the caller. The caller builds the form with an order id, a
 * history-only flag and the shared Tools object, and sets the public fields before showing it,
 * because Load reads them. Load takes its rows either from the dataset passed in (when sForm is
 * "WBS") or from a query on ORDER_REOPEN, then picks the grid view and layout. Save checks the
 * typed reason, stores it in sReason for the caller to read after the form closes, and closes. The
 * export link fills the task grid from the selected baseline and writes it to an .xls file.
 */
using System;
using System.Windows.Forms;
using Shared;
using Nucleus_GateWay;

namespace WorkOrder
{
    public partial class Reopen : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Used for every query, message caption and error log; only the parameterised constructors
        /// set it, so the default constructor leaves it null.
        /// </summary>
        private Tools oTools;
        /// <summary>
        /// Set by the caller; when it is 1 and a non-WBS order has no history, Load shows M_3816
        /// instead of M_3872 before closing.
        /// </summary>
        public int    iReopenEnquiry = 0;        
        /// <summary>
        /// Stays -1 until a constructor sets it; concatenated into the history query in Load.
        /// </summary>
        private int   iOrderID = -1;
        private string sExtRevNo = string.Empty;
        /// <summary>
        /// Set in Load to the last history row's INT_REV_NO plus one, e.g. 3 becomes 4; an
        /// unparsable value gives 0, so 1.
        /// </summary>
        private int iIntRevNo = -1; 
        /// <summary>
        /// When 1 and the order has no history, Load keeps the form open for a first reopen instead
        /// of closing it.
        /// </summary>
        public int    iForReOpen = 0;
        private bool bHistoryOnly = false;
        private System.Data.DataSet oDsAmendHistory = new System.Data.DataSet();
        /// <summary>
        /// "WBS" makes Load use the supplied dataset and the baseline view gridView2; any other
        /// value queries reopen history.
        /// </summary>
        private string sForm = string.Empty;
        private string sReOpenReason = string.Empty;
       
        /// <summary>
        /// Read by the caller after the form closes; stays empty unless Save accepted a non-blank
        /// reason.
        /// </summary>
        public string sReason
        {
            get { return sReOpenReason; }
            set { sReOpenReason = value; }
        }

        /// <summary>
        /// Set by the caller before the form is shown; Load copies it into the read-only reopen
        /// number box.
        /// </summary>
        public string sRevNumber = string.Empty;

        /// <summary>
        /// Default Constructor
        /// </summary>       
        public Reopen()
        {
            InitializeComponent();
        }

        /// <summary>
        ///   Constructor overloading is used to Get Reopen History details 
        /// </summary>      
        /// <param name="iOrderNo">This is an Order ID</param>
        /// <param name="bOnlyHistory"> this bool will becomes true /false</param>       
        /// <param name="roTools">this tools is used for DB Connections and Utilities of Nucleus</param>
        public Reopen(int iOrderNo, bool bOnlyHistory, ref Tools roTools)
        {
            InitializeComponent();
            iOrderID = iOrderNo;
            oTools = roTools;
            bHistoryOnly = bOnlyHistory;          
        }
        /// <summary>
        /// Variant used for baseline history, where the caller already holds the rows in oDsRevise.
        /// </summary>
        public Reopen(int iOrderNo, bool bOnlyHistory,String sFormStr, System.Data.DataSet oDsRevise , ref Tools roTools)
        {
            InitializeComponent();
            iOrderID = iOrderNo;
            oTools = roTools;
            bHistoryOnly = bOnlyHistory;
            sForm=sFormStr;
            oDsRevised = oDsRevise;
        }
        /// <summary>
        /// Rows supplied by the caller; Load binds them only when sForm is "WBS".
        /// </summary>
        System.Data.DataSet oDsRevised = new System.Data.DataSet();
        /// <summary>
        /// Load the reopen details in the form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Reopen_Load(object sender, System.EventArgs e)
        {
            int iRow = -1;
            //Common vars
            int iReopenCount = -1;                   
            string sMsgInfo = string.Empty;                       
            string[] sField = new string[2];                          
            System.Data.DataSet oDsReopenHistory = new System.Data.DataSet();
            try
            {
                if (sForm == "WBS")
                {
                    this.Text = WMsg.MsgManager.GetCaptions("M_8341");
                    oDsReopenHistory = oDsRevised;
                }
                else
                {
                    this.Text = WMsg.MsgManager.GetCaptions("M_8384");
                    // To Data View Bind Reopen Histroy Info.
                    sField[0] = "*,select   REOPENED_BY,REOPENED_ON,INT_REV_NO,REOPEN_REASON, RSDM.EXTERNAL_REV_NO AS ORDER_REV_NO   FROM ORDER_REOPEN OM     LEFT OUTER JOIN REV_SERIES_HDR_MST RSHM ON  OM.REV_SERIES_ID = RSHM.REV_SERIES_ID       LEFT OUTER JOIN REV_SERIES_DTL_MSTR RSDM on OM.REV_SERIES_ID = RSDM.REV_SERIES_ID     AND OM.INT_REV_NO = RSDM.INTERNAL_REV_NO    WHERE ORDER_ID = " + iOrderID + " ORDER BY ORDER_REV_NO asc  ";
                    iReopenCount = oTools.GetData(oTools.Native, sField, ref oDsReopenHistory, ref sMsgInfo);
                }
                // All three checks are needed: a null dataset, no table or no rows all fall to the
                // no-data branch.
                if ((oDsReopenHistory != null) && (oDsReopenHistory.Tables.Count > 0) && (oDsReopenHistory.Tables[0].Rows.Count > 0))
                {
                    if (bHistoryOnly)
                    {
                        groupBox1.Visible = false;
                        // Both heights grow by the hidden group's height so the history grid fills
                        // the space it leaves.
                        gcReopenHistory.Height += groupBox1.Height;
                        groupBox2.Height += groupBox1.Height;                       
                        gcReopenHistory.DataSource = oDsReopenHistory.Tables[0]; 
                        // The export link stays visible only for WBS, because the export handler
                        // reads its selection from gridView2.
                        if (sForm == "WBS")
                        {
                            gcReopenHistory.MainView = gridView2;
                        }
                        else
                        {
                            gcReopenHistory.MainView = gvReopenHistory;
                            lblExportToExcel.Visible = false;
                        }
                    }
                    else
                    {
                        txtReopenNumber.Text = sRevNumber;
                        txtReason.Text = "";
                        iRow = oDsReopenHistory.Tables[0].Rows.Count;
                        // The guard above ensures at least one row, so iRow - 1 is a valid index.
                        System.Data.DataRow drLastRow = oDsReopenHistory.Tables[0].Rows[iRow - 1];
                        
                        int.TryParse(drLastRow["INT_REV_NO"].ToString(), out  iIntRevNo);                        
                        iIntRevNo = iIntRevNo + 1;                       

                        gcReopenHistory.DataSource = oDsReopenHistory.Tables[0];
                        gcReopenHistory.MainView = gvReopenHistory;
                        lblExportToExcel.Visible = false;
                    }
                }
                else //No Data
                {
                    // With no rows, WBS and enquiry cases warn and close; only a reopen request
                    // keeps the form open.
                    if (sForm == "WBS") // Work Breakdown
                    {
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_3977"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.Close();
                    }
                    else // Work Order
                    {
                        //Clicking 'Re-opened' button in Toolbar for workorder
                        if (iForReOpen == 1)
                        {
                            // An empty revision number leaves the box blank rather than
                            // overwriting it.
                            if (sRevNumber.Length > 0)
                            {
                                txtReopenNumber.Text = sRevNumber;
                            }
                        }
                        //Clicking 'Amend History' button in Toolbar for Reopen Reopen entity 
                        else
                        {
                            if (iReopenEnquiry == 1)
                                MessageBox.Show(WMsg.MsgManager.GetMessage("M_3816"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            else
                                MessageBox.Show(WMsg.MsgManager.GetMessage("M_3872"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            this.Close();
                        }
                    }
                }
            }
            catch (Exception er)
            {
                //THIS IS TO LOG THE ERROR
                try
                {
                    // Logging has its own try so a logging failure cannot hide the original error
                    // message shown next.
                    oTools.ErrorLog(er.ToString(), er.Message, "", "Reopenhistory", "frmReopen");
                }
                catch { }

                MessageBox.Show(er.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Takes the entered reopen reason and closes the form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            string[] sField = new string[1];
            string[] sValue = new string[1];
            string sMsg = string.Empty;

            try
            {                                
                // A reason of only spaces is rejected and the form stays open for another try.
                if (string.IsNullOrEmpty(txtReason.Text.Trim()))
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_7731"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // The stored reason is the text after oTools.CompileSQL, not the raw text box
                // value.
                sReOpenReason = oTools.CompileSQL (txtReason.Text);
                txtReason.Enabled = false;
                this.Close();
            }
            catch (Exception er)
            {
                //THIS IS TO LOG THE ERROR
                try
                {
                    oTools.ErrorLog(er.ToString(), er.Message, "", "Save", "frmReopen");
                }
                catch { }

                MessageBox.Show(er.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
               
       /// <summary>
       /// Export the selected baseline's tasks in to Excel
       /// </summary>
       /// <param name="sender"></param>
       /// <param name="e"></param>
        private void lblExportToExcel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            cWorkBreakdownStructure oWorkBreakDwnStructure = null;
            int iBaselineID = -1;
            System.Data.DataSet oDsBaseline = new System.Data.DataSet();
            string sErrorMsg = string.Empty;          
            System.Data.DataRow drHeaderRow = null;
            System.Data.DataRow drSelectedRow = null;
            string[] sSQL = new string[1];
            string sWBS = string.Empty;
            try
            {                
                // The cast assumes gridView2 is bound to a DataView; with no rows the selection
                // step is skipped and iBaselineID stays -1.
                if (((System.Data.DataView)gridView2.DataSource) != null && ((System.Data.DataView)gridView2.DataSource).ToTable().Rows.Count > 0)
                {
                    int[] iSelRow = gridView2.GetSelectedRows();
                    // Throwing here routes the message through the catch below, which shows it and
                    // stops the export.
                    if (gridView2.SelectedRowsCount == 0)
                    {
                        throw new Exception(WMsg.MsgManager.GetMessage("M_9459"));
                    }
                    else if (gridView2.SelectedRowsCount == 1)
                    {
                        // Only a single selected row sets the header row and baseline id; with
                        // several rows selected neither value is set.
                        drHeaderRow = gridView2.GetDataRow(iSelRow[0]);
                        int.TryParse(drHeaderRow["BASELINE_ID"].ToString(), out iBaselineID);
                    }
                }               

                oWorkBreakDwnStructure = new Nucleus_GateWay.cWorkBreakdownStructure(ref oTools);
                // The baseline's task rows arrive in oDsBaseline; an empty result throws M_4064
                // and nothing is exported.
                oWorkBreakDwnStructure.GetBaselineDetails(iBaselineID, ref oDsBaseline, ref sErrorMsg);
                if (oDsBaseline == null || oDsBaseline.Tables.Count == 0 || oDsBaseline.Tables[0].Rows.Count == 0) throw new Exception(WMsg.MsgManager.GetMessage("M_4064"));

                // Sorting by SLNO makes the exported rows follow their serial order.
                oDsBaseline.Tables[0].DefaultView.Sort = "SLNO";
                grdTasksDetails.DataSource = oDsBaseline.Tables[0].DefaultView;

                int iWbsID;
                int.TryParse(drHeaderRow["WBS_ID"].ToString(), out iWbsID);
                // iWbsID is an int, so only digits reach the SQL text; sWBS receives the WBS name
                // for the file name.
                sSQL[0] = @"SELECT WBS_NAME FROM WBS_HEADER WHERE WBS_ID =" + iWbsID.ToString();
                oTools.GetFieldValue(sSQL[0], ref sWBS, ref sErrorMsg);

                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.RestoreDirectory = true;
                saveFileDialog.OverwritePrompt = true;
                saveFileDialog.CheckFileExists = false;
                saveFileDialog.CheckPathExists = false;
                // The default name is the WBS name, a space and the baseline date in the local
                // format, e.g. name plus formatted BASELINE_ON.
                saveFileDialog.FileName = sWBS + " " + Convert.ToDateTime(drHeaderRow["BASELINE_ON"].ToString()).ToString(oTools.sLocalDateFormat);
                saveFileDialog.Filter = "Excel File|*.xls";
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    this.grdTasksDetails.ExportToXls(saveFileDialog.FileName);
                }
                // This check runs whether or not the dialog was confirmed, and opens the file with
                // its associated program.
                if (System.IO.File.Exists(saveFileDialog.FileName))
                {
                    System.Diagnostics.Process.Start(saveFileDialog.FileName);
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }       
    }
}
