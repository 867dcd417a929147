/*
 * Lets the user choose which activities are linked to one order. On load it reads every activity
 * in the master table, tagging each row with CHECKED and ORIGINAL flags (both 1 if the activity is
 * already linked to the order, both 0 otherwise), and binds that table to the grid, where the
 * CHECKED column is a 1/0 check box. The select-all box rewrites CHECKED on every row. On OK, rows
 * whose CHECKED now differs from ORIGINAL become additions or removals, are packed into a save
 * schema and sent in one UpdateProject call, and iSuccess tells the caller the outcome.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace WorkOrder
{
    public partial class frmTimeLogActivity : Form
    {
        #region VARIABLES

        /// <summary>
        /// Shared helper passed in by the caller, used for the query, the app name in message boxes
        /// and error logging; only the two-argument constructor sets it.
        /// </summary>
        private Shared.Tools                   oTools                = null;
        /// <summary>
        /// Result for the caller: 1 once OK has saved, 0 after Cancel, -1 if neither happened.
        /// </summary>
        public  int                            iSuccess              = -1;
        /// <summary>
        /// Order whose activity links are read and saved; it is pasted into the SQL text and
        /// written to the INPUT_MAIN row.
        /// </summary>
        private int                            iOrderId              = -1;
        /// <summary>
        /// Starts with no tables, which FillDetails takes to mean nothing is loaded yet. Its first
        /// table backs the grid, so grid edits and select-all write straight into these rows.
        /// </summary>
        private DataSet                        oDsActivites          = new DataSet();

        #endregion VARIABLES

        #region CONSTRUCTORS
        /// <summary>
        /// Only builds the controls; no order id or tools object is set.
        /// </summary>
        public frmTimeLogActivity()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The ref arguments are only read and copied into the fields.
        /// </summary>
        public frmTimeLogActivity(ref int riOrderId, ref Shared.Tools roTools)
        {
            InitializeComponent();
            iOrderId                                                = riOrderId;
            oTools                                                  = roTools;
        }
        #endregion CONSTRUCTORS

        #region LOAD

        /// <summary>
        /// Fills the grid first, then passes the form to CWEIManager.Initialise with the module and
        /// form names. Any exception is shown and logged, and a failure of the logging itself is
        /// swallowed.
        /// </summary>
        private void frmTimeLogActivity_Load(object sender, EventArgs e)
        {
            try
            {
                FillDetails();

                Shared.CWEIManager oCWEIManager = null;
                oCWEIManager = new Shared.CWEIManager(ref oTools);
                object oFormObject = this;
                string sMsg = string.Empty;
                // A result of 1 leads to an empty block, so Initialise's outcome does not change
                // the form here.
                if (oCWEIManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref oFormObject, ref sMsg) == 1)
                { }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), oTools.ApplicationName,
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(ex.Message.ToString(), ex.Message.ToString(), "frmTimeLogActivity_Load", this.Name, "WorkOrder");
                }
                catch
                {}
            }
        }

        #endregion LOAD

        #region METHODS

        /// <summary>
        /// This function gets all the activities.
        /// </summary>
        public int GetData()
        {
            int                                  iRetVal               = -1;
            String[]                             nvrQry                = new string[1];
            string                               sErrorMsg             = string.Empty;

            try
            {
                // The first SELECT returns activities linked to the order with CHECKED = 1,
                // ORIGINAL = 1; the second returns all others with 0, 0, and NOT IN keeps the two
                // sets apart, so each master activity appears once. Example: master ids 3, 5, 7
                // with 3 linked gives rows 7 (0,0), 5 (0,0), 3 (1,1), sorted by id descending.
                nvrQry[0] = "*, " +
                            "SELECT  TM.ACTIVITY_ID, TM.ACTIVITY_DESCRIPTION,CHECKED = 1,ORIGINAL = 1 " +
                            " FROM   TSHT_ACTIVITY_MASTER TM " +
                            " INNER JOIN ORDER_TIMELOG_ACTIVITY OTA " +
                            " ON OTA.ACTIVITY_ID = TM.ACTIVITY_ID " +
                            " AND OTA.ORDER_ID = " + iOrderId + " UNION " +
                            " SELECT TM.ACTIVITY_ID, " +
                            " TM.ACTIVITY_DESCRIPTION,CHECKED = 0,ORIGINAL = 0 " +
                            " FROM TSHT_ACTIVITY_MASTER TM " +
                            " WHERE TM.ACTIVITY_ID NOT IN ( " +
                            " SELECT ACTIVITY_ID FROM ORDER_TIMELOG_ACTIVITY OA " +
                            " WHERE OA.ORDER_ID = " + iOrderId + " ) " +
                            "ORDER BY ACTIVITY_ID DESC";
                iRetVal   = oTools.GetData(oTools.Native, nvrQry,
                            ref oDsActivites, ref sErrorMsg);
                // The return value depends only on the dataset: 1 if its first table has rows, -1
                // if it is empty or missing.
                if (oDsActivites != null && oDsActivites.Tables.Count > 0 &&
                   oDsActivites.Tables[0].Rows.Count > 0)
                    return 1;
                else
                    return -1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), oTools.ApplicationName,
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(ex.Message.ToString(), ex.Message.ToString(), "GetData", this.Name, "WorkOrder");
                }
                catch
                {}
                // Reached after the error is shown and logged, so the caller sees the same -1 as
                // for an empty result.
                return -1;
            }
        }

        /// <summary>
        /// This function binds data to the grid.
        /// </summary>
        private void FillDetails()
        {
            try
            {
                // Fetches only when no table is loaded, so calling this again rebinds the existing
                // rows rather than querying again.
                if(oDsActivites == null || oDsActivites.Tables.Count == 0)
                {
                    GetData();
                }
                if (oDsActivites != null && oDsActivites.Tables.Count > 0 &&
                    oDsActivites.Tables[0].Rows.Count > 0)
                {
                    if (oDsActivites != null && oDsActivites.Tables.Count > 0)
                    {
                        // Binding the DefaultView means grid edits change the table rows directly;
                        // with no rows the grid keeps no data source.
                        grdActivities.DataSource                        = oDsActivites.Tables[0].DefaultView;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), oTools.ApplicationName,
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(ex.Message.ToString(), ex.Message.ToString(), "FillDetails", this.Name, "WorkOrder");
                }
                catch
                {}
            }
        }
        #endregion METHODS

        #region EVENTS

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The form closes only if Updates succeeds; on error it stays open.
            Updates();
        }

        /// <summary>
        /// This function create and execute the save Stored procedure
        /// </summary>
        private void Updates()
        {
            Nucleus_GateWay.cProject                    oProject        = null;
            Shared.NucleusEnumerators.ReturnCode_Nucleus oReturnCode    = (Shared.NucleusEnumerators.ReturnCode_Nucleus)(-1);
            DataSet                                     oDsSave         = new DataSet();
            DataSet                                     oDsAdd          = new DataSet();
            DataSet                                     oDsRemove       = new DataSet();
            DataTable                                   oDaAdd          = null;
            DataTable                                   oDaRemove       = null;
            DataRow                                     oDrSave;
            string                                      sErrorMsg       = string.Empty;
            int[]                                       iServiceId      = new int[1];
            try
            {
                oProject                                                = new Nucleus_GateWay.cProject(ref oTools);
                // The schema returned for this service must contain the INPUT_MAIN,
                // ADD_TIMESHEET_ACTIVITY and REMOVE_TIMESHEET_ACTIVITY tables filled below.
                iServiceId[0]                                           = 25; // Time Management
                if (oProject.GetSchemaUpdateProject(ref oDsSave, iServiceId, ref sErrorMsg) !=
                    (Shared.NucleusEnumerators.ReturnCode_Nucleus)1)
                {
                    // Any code other than 1 stops here, before any rows are built.
                    throw new Exception(sErrorMsg);
                }
                // Selects rows checked now but not linked before; ToTable copies them into a new
                // table so the shared view's filter can be reset. Example: row 5 changed to (1,0)
                // is added, row 3 changed to (0,1) is removed, unchanged rows are in neither.
                oDsActivites.Tables[0].DefaultView.RowFilter            = "CHECKED=1 AND ORIGINAL=0";
                oDaAdd                                                  = oDsActivites.Tables[0].DefaultView.ToTable();
                oDsAdd.Tables.Add(oDaAdd);
                oDsAdd.AcceptChanges();
                // The filter is on the same view the grid shows, so it is cleared after each copy
                // to show all rows again.
                oDsActivites.Tables[0].DefaultView.RowFilter            = "";
                oDsActivites.Tables[0].DefaultView.RowFilter            = "CHECKED=0 AND ORIGINAL=1";
                oDaRemove                                               = oDsActivites.Tables[0].DefaultView.ToTable();
                oDsRemove.Tables.Add(oDaRemove);
                oDsRemove.AcceptChanges();
                oDsActivites.Tables[0].DefaultView.RowFilter            = "";

                // The header row with the order id is added only when there is at least one
                // addition or removal; with no changes UpdateProject is still called but gets no
                // rows from here.
                if ((oDsAdd != null && oDsAdd.Tables.Count > 0 && oDsAdd.Tables[0].Rows.Count > 0) ||
                    (oDsRemove != null && oDsRemove.Tables.Count > 0 
                    && oDsRemove.Tables[0].Rows.Count > 0))
                {
                    oDrSave                                             = null;
                    oDrSave                                             = oDsSave.Tables["INPUT_MAIN"].NewRow();
                    oDrSave["PROCESS_ID"]                               = 1;
                    oDrSave["ORDER_ID"]                                 = iOrderId;
                    oDsSave.Tables["INPUT_MAIN"].Rows.Add(oDrSave);
                }
                // Each addition row carries PROCESS_ID 1, the same value as the header row.
                for (int i = 0; i < oDsAdd.Tables[0].Rows.Count; i++)
                {
                    oDrSave                                             = null;
                    oDrSave                                             = oDsSave.Tables["ADD_TIMESHEET_ACTIVITY"].NewRow();
                    oDrSave["PROCESS_ID"]                               = 1;
                    oDrSave["ACTIVITY_ID"]                              = oDsAdd.Tables[0].Rows[i]["ACTIVITY_ID"];
                    oDsSave.Tables["ADD_TIMESHEET_ACTIVITY"].Rows.Add(oDrSave);
                }
                // Removals are built the same way, keyed by the activity ids that were unchecked.
                for (int i = 0; i < oDsRemove.Tables[0].Rows.Count; i++)
                {
                    oDrSave                                             = null;
                    oDrSave                                             = oDsSave.Tables["REMOVE_TIMESHEET_ACTIVITY"].NewRow();
                    oDrSave["PROCESS_ID"]                               = 1;
                    oDrSave["ACTIVITY_ID"]                              = oDsRemove.Tables[0].Rows[i]["ACTIVITY_ID"];
                    oDsSave.Tables["REMOVE_TIMESHEET_ACTIVITY"].Rows.Add(oDrSave);
                }

                oDsSave.AcceptChanges();
                oReturnCode                                             = oProject.UpdateProject(ref oDsSave, ref sErrorMsg);
                // Only -1 counts as failure here; any other code sets iSuccess to 1 and closes the
                // form.
                if (oReturnCode == (Shared.NucleusEnumerators.ReturnCode_Nucleus)(-1))
                {
                    throw new Exception(sErrorMsg);
                }
                iSuccess                                                = 1;
                Close();

            }
            catch (Exception ex)
            {
                // On error the form stays open and iSuccess is unchanged, so the user can retry or
                // cancel; the log entry names btnOk_Click.
                MessageBox.Show(ex.Message.ToString(),
                                oTools.ApplicationName,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(ex.Message.ToString(),
                                    ex.Message.ToString(),
                                    "btnOk_Click",
                                    this.Name, "WorkOrder");
                }
                catch
                {}
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Only records the result; the dialog closes through the Cancel DialogResult set
                // on this button.
                iSuccess                                                = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), oTools.ApplicationName,
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(ex.Message.ToString(), ex.Message.ToString(), "btnCancel_Click", this.Name, "WorkOrder");
                }
                catch
                {}
            }
        }
        private void chkSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            int                                     iCheckbox           = -1;
            try
            {
                // Maps the box's state to the 1/0 values the grid's check editor uses for CHECKED.
                if (chkSelectAll.Checked)
                    iCheckbox                                           = 1;
                else
                    if (!chkSelectAll.Checked)
                        iCheckbox                                       = 0;

                if (iCheckbox != -1)
                {
                    // Touches only CHECKED, never ORIGINAL, so Updates still compares against the
                    // loaded state. Example: clearing the box on rows loaded as (1,1) turns each
                    // into a removal.
                    for (int i = 0; i < oDsActivites.Tables[0].Rows.Count; i++)
                    {
                        oDsActivites.Tables[0].Rows[i]["CHECKED"]       = iCheckbox;
                    }
                    // Commits the edits as the rows' current values; an empty dataset with no
                    // table makes Tables[0] throw, and that is shown and logged below.
                    oDsActivites.AcceptChanges();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), oTools.ApplicationName,
                                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(ex.Message.ToString(), ex.Message.ToString(),
                                    "chkSelectAll_CheckedChanged",
                                    this.Name, "WorkOrder");
                }
                catch
                {}
            }
        }

        #endregion EVENTS
    }
}
