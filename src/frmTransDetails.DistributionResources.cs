/*
 * Turns the edited recipient lists of a work order into add and remove rows and sends them in one
 * UpdateProject call. Both methods follow the same path. First they ask a cProject instance for
 * the WORK_ORDER update schema and add one INPUT_MAIN row keyed by iSharedOrderId. Next they fill
 * add and remove tables by comparing current rows against previously loaded ones, then send
 * oDsSchema when either table has rows. ManageExternalResources handles email-address recipients
 * flagged by ROW_STATUS, while ManageDistributionResources treats oDsUsers as the wanted login set
 * and oDtUsers as the existing one. A changed USER_TYPE goes out as a remove of the old entry plus
 * an add with the new type, and both methods catch every exception themselves, logging it and
 * showing its message.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using DevExpress.XtraWizard;

using PELNEVEL.Nucleus.DataDictionary;

using Shared;
using static Shared.NucleusEnumerators;
using Nucleus_GateWay;

namespace WorkOrder
{
	public partial class frmTransDetails : System.Windows.Forms.Form
	{
        /// <summary>
        /// Sends changes to the external email recipients of the current distribution list. It
        /// returns without doing anything unless oDsExternalResources has a first table with rows,
        /// and it builds nothing unless iSharedOrderId is positive. Failures only reach the user as
        /// message boxes.
        /// </summary>
        private void ManageExternalResources()
        {
            // Filled by the cProject calls with their failure text. It becomes either the thrown
            // exception's message or the text of the error dialog.
            string sMessage = string.Empty;
            cProject iWeb = null;
            // Starts as Failed, so only an explicit Passed from the schema call lets the method go
            // past the check below.
            NucleusEnumerators.ReturnCode_Nucleus oReturnCode = NucleusEnumerators.ReturnCode_Nucleus.Failed;
            // A one-element key array that carries only the WORK_ORDER module number into the
            // schema request.
            int[] iKey = new int[1];
            // Receives the input tables that cProject expects. Every row built below goes into
            // this one DataSet, which is then sent as a whole.
            DataSet oDsSchema = new DataSet();
            DataRow oDr = null;
            DataRow[] oDrs = null;
            try
            {
                #region 0. Initialization Goes Here ...
                // All three checks are needed. The null and table-count tests keep Tables[0] from
                // throwing, and an empty first table means there is nothing to add, remove or
                // compare.
                if (oDsExternalResources != null && oDsExternalResources.Tables.Count > 0
                    && oDsExternalResources.Tables[0].Rows.Count > 0)
                {
                    // The cProject instance is only created once there is input to send, and it is
                    // reused for both the schema request and the update.
                    iWeb = new cProject(ref oTools);
                    iKey[0] = (int)ProjectModule.cModules.WORK_ORDER;
                    // Fills oDsSchema by reference. The table names used below, such as INPUT_MAIN
                    // and the two external tables, are looked up by name in what comes back.
                    oReturnCode = iWeb.GetSchemaUpdateProject(ref oDsSchema, iKey, ref sMessage);
                    if (oReturnCode != NucleusEnumerators.ReturnCode_Nucleus.Passed)
                    {
                        // Thrown so that the catch block logs it and shows sMessage as a warning,
                        // which ends the method without an update.
                        throw (new Exception(sMessage));
                    }
                    // Without a positive order id there is no ORDER_ID to key the update on. In
                    // that case no rows are built and UpdateProject is never reached.
                    if (iSharedOrderId > 0)
                    {
                        #region INPUT_MAIN
                        oDr = null;
                        // INPUT_MAIN is read without a Contains check, so the returned schema has
                        // to include it. A missing table gives a null reference that the catch
                        // block reports.
                        oDr = oDsSchema.Tables["INPUT_MAIN"].NewRow();
                        oDr["PROCESS_ID"] = 1;
                        oDr["ORDER_ID"] = iSharedOrderId;          // required
                        oDsSchema.Tables["INPUT_MAIN"].Rows.Add(oDr);
                        // AcceptChanges marks the rows Unchanged but leaves them in the table. The
                        // Rows.Count tests before UpdateProject therefore still count them.
                        oDsSchema.AcceptChanges();
                        #endregion

                        // New external recipients are only added when a distribution list is
                        // chosen. The removal and type-change passes below run without this check.
                        if (iDisListId > 0)
                        {
                            #region INPUT_ADD_ORDER_TRANS_TYPE_DISTRIBUTION_EXTERNAL

                            if (oDsSchema.Tables.Contains("INPUT_ADD_ORDER_TRANS_TYPE_DISTRIBUTION_EXTERNAL"))
                            {
                                oDrs = null;
                                // Rows flagged 'A' become add rows. The filter is a DataTable
                                // expression, so ROW_STATUS must exist as a column in the first
                                // table.
                                oDrs = oDsExternalResources.Tables[0].Select("ROW_STATUS='A'");
                                if (oDrs != null && oDrs.Length > 0)
                                {

                                    // Each selected row gives one add row with a serial taken from
                                    // its position in the filtered array plus one. For example,
                                    // three 'A' rows get USER_SL_NO 1, 2 and 3.
                                    for (int iCntr = 0; iCntr < oDrs.Length; iCntr++)
                                    {
                                        oDr = null;
                                        oDr = oDsSchema.Tables["INPUT_ADD_ORDER_TRANS_TYPE_DISTRIBUTION_EXTERNAL"].NewRow();
                                        oDr["PROCESS_ID"] = 1;
                                        // The type code comes from the form's text box and the
                                        // list id from iDisListId, not from the source row. Every
                                        // added recipient therefore lands on the type and list
                                        // currently shown.
                                        oDr["TRANS_TYPE_CODE"] = txtTranmitalType.Text; 
                                        oDr["DIST_LIST_ID"] = iDisListId;
                                        oDr["EMAIL_ADDRESS_ID"] = oDrs[iCntr]["EMAIL_ADDRESS_ID"];

                                        // USER_TYPE falls back to 0 when the source value is null,
                                        // DBNull or an empty string. A blank cell becomes 0, while
                                        // a value of 2 is copied as it is.
                                        if (oDrs[iCntr]["USER_TYPE"] != null
                                            && oDrs[iCntr]["USER_TYPE"] != DBNull.Value
                                            && oDrs[iCntr]["USER_TYPE"].ToString() != "")
                                        {
                                            oDr["USER_TYPE"] = oDrs[iCntr]["USER_TYPE"];
                                        }
                                        else
                                            oDr["USER_TYPE"] = 0;
                                        // The serial restarts at 1 on each call, so it reflects
                                        // this batch only, not any earlier numbering.
                                        oDr["USER_SL_NO"] = iCntr + 1;
                                        oDsSchema.Tables["INPUT_ADD_ORDER_TRANS_TYPE_DISTRIBUTION_EXTERNAL"].Rows.Add(oDr);
                                        oDsSchema.AcceptChanges();
                                    }
                                }
                            }
                            #endregion

                        }

                        #region INPUT_REMOVE_ORDER_TRANS_TYPE_DISTRIBUTION_EXTERNAL
                        // This removal pass runs whether or not a list id is set, as long as the
                        // schema has the remove table.
                        if (oDsSchema.Tables.Contains("INPUT_REMOVE_ORDER_TRANS_TYPE_DISTRIBUTION_EXTERNAL"))
                        {
                            oDrs = null;
                            // Rows flagged 'D' become remove rows. Unlike the adds, their type
                            // code and list id come from the row itself, so a recipient is removed
                            // from the list it was stored under.
                            oDrs = oDsExternalResources.Tables[0].Select("ROW_STATUS='D'");
                            if (oDrs != null && oDrs.Length > 0)
                            {
                                for (int iCntr = 0; iCntr < oDrs.Length; iCntr++)
                                {
                                    oDr = null;
                                    oDr = oDsSchema.Tables["INPUT_REMOVE_ORDER_TRANS_TYPE_DISTRIBUTION_EXTERNAL"].NewRow();
                                    oDr["PROCESS_ID"] = 1;
                                    oDr["TRANS_TYPE_CODE"] = oDrs[iCntr]["TRANS_TYPE_CODE"];
                                    oDr["DIST_LIST_ID"] = oDrs[iCntr]["DIST_LIST_ID"];
                                    oDr["EMAIL_ADDRESS_ID"] = oDrs[iCntr]["EMAIL_ADDRESS_ID"];
                                    oDsSchema.Tables["INPUT_REMOVE_ORDER_TRANS_TYPE_DISTRIBUTION_EXTERNAL"].Rows.Add(oDr);
                                    oDsSchema.AcceptChanges();
                                }
                            }
                        }
                        #endregion

                        // The type-change pass needs the previously loaded detail table in
                        // oDsTemp. Without it, changed USER_TYPE values are not sent at all.
                        if (oDsTemp != null && oDsTemp.Tables.Count > 0
                            && oDsTemp.Tables.Contains("TRANS_TYPE_DIST_USER_EXT_DTL"))
                        {
                            DataRow[] oDrsUpdatedUsers = null;
                            DataRow[] oDrsTemp = null;

                            // Only rows flagged 'O' that carry an email id are compared. Without
                            // an email id there is nothing to match the stored row on.
                            oDrsUpdatedUsers = oDsExternalResources.Tables[0].Select("ROW_STATUS='O' AND EMAIL_ADDRESS_ID IS NOT NULL");
                                      
                            if (oDrsUpdatedUsers != null && oDrsUpdatedUsers.Length > 0)
                            {
                                for (int iCntr = 0; iCntr < oDrsUpdatedUsers.Length; iCntr++)
                                {
                                    // Builds an expression that matches the stored row on email
                                    // id, order id, type code and list id. For example, email 17,
                                    // order 5, type X and list 3 give EMAIL_ADDRESS_ID=17 AND
                                    // ORDER_ID=5 AND TRANS_TYPE_CODE='X' AND DIST_LIST_ID=3. The
                                    // type code is the only quoted value and passes through
                                    // oTools.CompileSQL first.
                                    oDrsTemp = oDsTemp.Tables["TRANS_TYPE_DIST_USER_EXT_DTL"].Select("EMAIL_ADDRESS_ID=" + oDrsUpdatedUsers[iCntr]["EMAIL_ADDRESS_ID"] + 
                                        " AND ORDER_ID=" + oDrsUpdatedUsers[iCntr]["ORDER_ID"] + " AND TRANS_TYPE_CODE='" +
                                        oTools.CompileSQL(oDrsUpdatedUsers[iCntr]["TRANS_TYPE_CODE"].ToString()) + "' AND DIST_LIST_ID=" + 
                                        oDrsUpdatedUsers[iCntr]["DIST_LIST_ID"]);
                                    // When no stored row matches, the recipient is skipped. When
                                    // several match, only the first one is compared.
                                    if (oDrsTemp != null && oDrsTemp.Length > 0)
                                    {
                                       if (oDrsTemp[0]["USER_TYPE"] != null && oDrsUpdatedUsers[iCntr]["USER_TYPE"] != null)
                                       {                                          
                                            // The values are compared as strings, so DBNull and an
                                            // empty value both read as empty. A stored 1 against
                                            // an edited 2 counts as a change and produces one add
                                            // row plus one remove row.
                                            if (oDrsTemp[0]["USER_TYPE"].ToString() != oDrsUpdatedUsers[iCntr]["USER_TYPE"].ToString())
                                            {
                                                // Adding record in "INPUT_ADD_ORDER_TRANS_TYPE_DISTRIBUTION_EXTERNAL" SchemaDataTable
                                                Int32 i = Convert.ToInt32(oDsSchema.Tables["INPUT_ADD_ORDER_TRANS_TYPE_DISTRIBUTION_EXTERNAL"].AsEnumerable().Max(row => row["USER_SL_NO"]));
                                                // The variable i, computed just above, holds the
                                                // highest USER_SL_NO already in the add table, so
                                                // the new row continues that sequence: after serials
                                                // 1 to 3 it gets 4. On an empty add table, Max over
                                                // object values returns null and Convert.ToInt32
                                                // turns that into 0, so the row gets 1.
                                                oDr = null;
                                                oDr = oDsSchema.Tables["INPUT_ADD_ORDER_TRANS_TYPE_DISTRIBUTION_EXTERNAL"].NewRow();
                                                oDr["PROCESS_ID"] = 1;
                                                // Like the 'A' rows, the re-added entry takes its
                                                // type code and list id from the form rather than
                                                // from the stored row.
                                                oDr["TRANS_TYPE_CODE"] = txtTranmitalType.Text;
                                                oDr["DIST_LIST_ID"] = iDisListId;
                                                oDr["EMAIL_ADDRESS_ID"] = oDrsUpdatedUsers[iCntr]["EMAIL_ADDRESS_ID"];

                                                // The same USER_TYPE fallback as for the 'A' rows
                                                // applies, so a blank edited type is sent as 0.
                                                if (oDrsUpdatedUsers[iCntr]["USER_TYPE"] != null
                                                    && oDrsUpdatedUsers[iCntr]["USER_TYPE"] != DBNull.Value
                                                    && oDrsUpdatedUsers[iCntr]["USER_TYPE"].ToString() != "")
                                                {
                                                    oDr["USER_TYPE"] = oDrsUpdatedUsers[iCntr]["USER_TYPE"];
                                                }
                                                else
                                                    oDr["USER_TYPE"] = 0;
                                                oDr["USER_SL_NO"] = i + 1;
                                                oDsSchema.Tables["INPUT_ADD_ORDER_TRANS_TYPE_DISTRIBUTION_EXTERNAL"].Rows.Add(oDr);
                                                oDsSchema.AcceptChanges();

                                                // Adding record in "INPUT_REMOVE_ORDER_TRANS_TYPE_DISTRIBUTION_EXTERNAL" SchemaDataTable
                                                oDr = null;
                                                // The matching remove row uses the 'O' row's own
                                                // type code and list id, so the old entry is dropped
                                                // where it was kept even if the form now shows
                                                // another type.
                                                oDr = oDsSchema.Tables["INPUT_REMOVE_ORDER_TRANS_TYPE_DISTRIBUTION_EXTERNAL"].NewRow();
                                                oDr["PROCESS_ID"] = 1;                                                
                                                oDr["TRANS_TYPE_CODE"] = oDrsUpdatedUsers[iCntr]["TRANS_TYPE_CODE"];
                                                oDr["DIST_LIST_ID"] = oDrsUpdatedUsers[iCntr]["DIST_LIST_ID"];
                                                oDr["EMAIL_ADDRESS_ID"] =oDrsUpdatedUsers[iCntr]["EMAIL_ADDRESS_ID"];
                                                oDsSchema.Tables["INPUT_REMOVE_ORDER_TRANS_TYPE_DISTRIBUTION_EXTERNAL"].Rows.Add(oDr);
                                                oDsSchema.AcceptChanges();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Finally Sending data for Updation to update Transmittal Type
                        if (oDsSchema.Tables.Contains("INPUT_ADD_ORDER_TRANS_TYPE_DISTRIBUTION_EXTERNAL") &&
                            oDsSchema.Tables.Contains("INPUT_REMOVE_ORDER_TRANS_TYPE_DISTRIBUTION_EXTERNAL"))
                        {
                            // The update is sent only when both tables exist and at least one has
                            // rows. With nothing to add or remove, cProject is not called a second
                            // time.
                            if (oDsSchema.Tables["INPUT_ADD_ORDER_TRANS_TYPE_DISTRIBUTION_EXTERNAL"].Rows.Count > 0 ||
                            oDsSchema.Tables["INPUT_REMOVE_ORDER_TRANS_TYPE_DISTRIBUTION_EXTERNAL"].Rows.Count > 0)
                            {
                                // oDsSchema is passed by reference and carries INPUT_MAIN plus
                                // both external tables in a single call.
                                oReturnCode = iWeb.UpdateProject(ref oDsSchema, ref sMessage);
                                // Only the Error code produces a message. Any other code lets the
                                // method end with no dialog.
                                if (oReturnCode == NucleusEnumerators.ReturnCode_Nucleus.Error)
                                {
                                    MessageBox.Show(sMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    return;
                                }
                            }
                        }
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // The logging call has its own empty catch, so a failure while logging cannot
                // replace the original exception before the user sees it.
                try
                {
                    // The log receives the full exception text, its message, this method's name,
                    // the form name and the namespace.
                    oTools.ErrorLog(ex.ToString(), ex.Message, MethodInfo.GetCurrentMethod().Name, this.Name, this.GetType().Namespace);
                }
                catch
                {
                }

                // The warning box only appears when the message has visible text. A blank message
                // ends the method silently.
                if (ex.Message.ToString().Trim().Length > 0)
                    MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                #region Dispose Off
                #endregion
            }
        }
        /// <summary>
        /// Sends login-name recipient changes for the current distribution list, with oDsUsers'
        /// first table as the wanted set and oDtUsers as the existing set. When the wanted set has
        /// rows, the method builds adds, removes and type changes. When only existing entries
        /// remain, it removes them all.
        /// </summary>
        private void ManageDistributionResources()
        {
            string sMessage = string.Empty;
            cProject iWeb = null;
            NucleusEnumerators.ReturnCode_Nucleus oReturnCode = NucleusEnumerators.ReturnCode_Nucleus.Failed;
            int[] iKey = new int[1];
            // Holds the schema tables named INPUT_ADD_ORDER_TRANS_TYPE_DISTRIBUTION and
            // INPUT_REMOVE_ORDER_TRANS_TYPE_DISTRIBUTION, which are filled below.
            DataSet oDsSchema = new DataSet();
            DataRow oDr = null;
            DataRow[] oDrs = null;
            try
            {
                #region 0. Initialization Goes Here ...
                // This branch runs when the wanted set has rows. The else-if branch further down
                // covers an empty wanted set with existing entries left over.
                if (oDsUsers != null && oDsUsers.Tables.Count > 0
                    && oDsUsers.Tables[0].Rows.Count > 0)
                {
                    iWeb = new cProject(ref oTools);
                    iKey[0] = (int)ProjectModule.cModules.WORK_ORDER;
                    // Requests the same WORK_ORDER schema as the external method. A non-Passed
                    // result is thrown and reported by the catch block.
                    oReturnCode = iWeb.GetSchemaUpdateProject(ref oDsSchema, iKey, ref sMessage);
                    if (oReturnCode != NucleusEnumerators.ReturnCode_Nucleus.Passed)
                    {
                        throw (new Exception(sMessage));
                    }
                    // A positive order id is required here as well. Otherwise the method ends
                    // without building rows or calling UpdateProject.
                    if (iSharedOrderId > 0)
                    {
                        #region INPUT_MAIN
                        oDr = null;
                        oDr = oDsSchema.Tables["INPUT_MAIN"].NewRow();
                        oDr["PROCESS_ID"] = 1;
                        // The single INPUT_MAIN row ties every add and remove row below to this
                        // order.
                        oDr["ORDER_ID"] = iSharedOrderId;          // required
                        oDsSchema.Tables["INPUT_MAIN"].Rows.Add(oDr);
                        oDsSchema.AcceptChanges();
                        #endregion
                        //Code For Inserting Distribution of Trans Types
                        if (iDisListId > 0)
                        {
                            #region INPUT_ADD_ORDER_TRANS_TYPE_DISTRIBUTION

                            // Adds are only built when a list id is set and the schema contains
                            // the add table.
                            if (oDsSchema.Tables.Contains("INPUT_ADD_ORDER_TRANS_TYPE_DISTRIBUTION"))
                            {
                                // With existing entries, only logins not already present are
                                // added. When oDtUsers is null or empty, the else branch further
                                // down adds every wanted row.
                                if (oDtUsers != null && oDtUsers.Rows.Count > 0)
                                {
                                    oDrs = null;
                                    string sLoginNameSQLString = string.Empty;
                                    DataRow[] oTempDrs = null;
                                    // When oDtUsers carries list ids, only entries of the current
                                    // list count as existing. Without that column every row
                                    // counts. The filter 1=1 is true for each row, so Select
                                    // returns all of them.
                                    if (oDtUsers.Columns.Contains("DIST_LIST_ID"))
                                    {
                                        oTempDrs = oDtUsers.Select("DIST_LIST_ID = " + iDisListId);
                                    }
                                    else
                                    {
                                        oTempDrs = oDtUsers.Select("1=1");
                                    }
                                    // CopyToDataTable throws on an empty row array, so this length
                                    // check must stay in front of it.
                                    if (oTempDrs != null && oTempDrs.Length > 0)
                                    {
                                        // Joins the existing login names with a quote-comma-quote
                                        // separator, doubling any single quote and treating null
                                        // as empty. For example, logins a and b'c give a','b''c,
                                        // which the surrounding quotes below turn into
                                        // ('a','b''c').
                                        sLoginNameSQLString = string.Join("','",
                                        oTempDrs.CopyToDataTable().AsEnumerable().Select(r => (r.Field<string>("LOGIN_NAME") ?? string.Empty).Replace("'", "''")));

                                        // An empty joined string, which happens when the only
                                        // existing login is blank, leaves oDrs null, so nothing is
                                        // added.
                                        if (sLoginNameSQLString != string.Empty && sLoginNameSQLString.Length > 0)
                                            oDrs = oDsUsers.Tables[0].Select("LOGIN_NAME NOT IN ('" + sLoginNameSQLString + "')");
                                        //New resources added while transmittal is revised adhoc or through workflow
                                        if (oDrs != null && oDrs.Length > 0)
                                        {
                                            // Each wanted row whose login is not in the existing
                                            // list becomes an add row. Its serial counts from 1 in
                                            // filtered order.
                                            for (int iCntr = 0; iCntr < oDrs.Length; iCntr++)
                                            {
                                                oDr = null;
                                                oDr = oDsSchema.Tables["INPUT_ADD_ORDER_TRANS_TYPE_DISTRIBUTION"].NewRow();
                                                oDr["PROCESS_ID"] = 1;
                                                // The type code and list id come from the form, as
                                                // with the external adds.
                                                oDr["TRANS_TYPE_CODE"] = txtTranmitalType.Text;
                                                oDr["DIST_LIST_ID"] = iDisListId;
                                                //Code for pssing '0' If user type is SendTo or Client
                                                if (oDrs[iCntr]["USER_TYPE"] != null
                                                    && oDrs[iCntr]["USER_TYPE"] != DBNull.Value
                                                    && oDrs[iCntr]["USER_TYPE"].ToString() != "")
                                                {
                                                    oDr["USER_TYPE"] = oDrs[iCntr]["USER_TYPE"];
                                                }
                                                else
                                                    oDr["USER_TYPE"] = 0;
                                                // This table is keyed by LOGIN_NAME rather than an
                                                // email id, so the wanted table must have a
                                                // LOGIN_NAME column.
                                                oDr["LOGIN_NAME"] = oDrs[iCntr]["LOGIN_NAME"];
                                                oDr["USER_SL_NO"] = iCntr + 1;

                                                oDsSchema.Tables["INPUT_ADD_ORDER_TRANS_TYPE_DISTRIBUTION"].Rows.Add(oDr);
                                                oDsSchema.AcceptChanges();
                                            }
                                        }
                                    }
                                    //New resources added while transmittal is revised adhoc or through workflow
                                    else
                                    {
                                        // When no existing entry belongs to this list, every
                                        // wanted row is added and numbered 1 upward in table
                                        // order.
                                        for (int iCntr = 0; iCntr < oDsUsers.Tables[0].Rows.Count; iCntr++)
                                        {
                                            oDr = null;
                                            oDr = oDsSchema.Tables["INPUT_ADD_ORDER_TRANS_TYPE_DISTRIBUTION"].NewRow();
                                            oDr["PROCESS_ID"] = 1;
                                            oDr["TRANS_TYPE_CODE"] = txtTranmitalType.Text;
                                            oDr["DIST_LIST_ID"] = iDisListId;
                                            //Code for pssing '0' If user type is SendTo or Client
                                            if (oDsUsers.Tables[0].Rows[iCntr]["USER_TYPE"] != null
                                                && oDsUsers.Tables[0].Rows[iCntr]["USER_TYPE"] != DBNull.Value
                                                && oDsUsers.Tables[0].Rows[iCntr]["USER_TYPE"].ToString() != "")
                                            {
                                                oDr["USER_TYPE"] = oDsUsers.Tables[0].Rows[iCntr]["USER_TYPE"];
                                            }
                                            else
                                                oDr["USER_TYPE"] = 0;
                                            oDr["LOGIN_NAME"] = oDsUsers.Tables[0].Rows[iCntr]["LOGIN_NAME"];
                                            oDr["USER_SL_NO"] = iCntr + 1;

                                            oDsSchema.Tables["INPUT_ADD_ORDER_TRANS_TYPE_DISTRIBUTION"].Rows.Add(oDr);
                                            oDsSchema.AcceptChanges();
                                        }
                                    }
                                }
                                //Code For Normal Data Distribution
                                else
                                {
                                    // With no existing entries at all, the wanted table is copied
                                    // in full, using the same fields and numbering as above.
                                    for (int iCntr = 0; iCntr < oDsUsers.Tables[0].Rows.Count; iCntr++)
                                    {
                                        oDr = null;
                                        oDr = oDsSchema.Tables["INPUT_ADD_ORDER_TRANS_TYPE_DISTRIBUTION"].NewRow();
                                        oDr["PROCESS_ID"] = 1;
                                        oDr["TRANS_TYPE_CODE"] = txtTranmitalType.Text;
                                        oDr["DIST_LIST_ID"] = iDisListId;
                                        //Code for pssing '0' If user type is SendTo or Client
                                        if (oDsUsers.Tables[0].Rows[iCntr]["USER_TYPE"] != null
                                            && oDsUsers.Tables[0].Rows[iCntr]["USER_TYPE"] != DBNull.Value
                                            && oDsUsers.Tables[0].Rows[iCntr]["USER_TYPE"].ToString() != "")
                                        {
                                            oDr["USER_TYPE"] = oDsUsers.Tables[0].Rows[iCntr]["USER_TYPE"];
                                        }
                                        else
                                            oDr["USER_TYPE"] = 0;
                                        oDr["LOGIN_NAME"] = oDsUsers.Tables[0].Rows[iCntr]["LOGIN_NAME"];
                                        oDr["USER_SL_NO"] = iCntr + 1;

                                        oDsSchema.Tables["INPUT_ADD_ORDER_TRANS_TYPE_DISTRIBUTION"].Rows.Add(oDr);
                                        oDsSchema.AcceptChanges();
                                    }
                                }

                            }
                            #endregion
                        }
                        #region INPUT_REMOVE_ORDER_TRANS_TYPE_DISTRIBUTION
                        // Removals need existing entries to compare against. Unlike the adds, they
                        // run whether or not a list id is set.
                        if (oDsSchema.Tables.Contains("INPUT_REMOVE_ORDER_TRANS_TYPE_DISTRIBUTION")
                            && oDtUsers != null && oDtUsers.Rows.Count > 0)
                        {
                            oDrs = null;
                            string sLoginNameSQLString = string.Empty;
                            // Here the quoted list is built from the wanted logins, the reverse of
                            // the add step. Existing entries whose login is not in this list get
                            // removed.
                            sLoginNameSQLString = string.Join("','",
                                                oDsUsers.Tables[0].AsEnumerable().Select(r => (r.Field<string>("LOGIN_NAME") ?? string.Empty).Replace("'", "''")));
                            DataRow[] TempDrs = null;
                            // With a positive list id and a DIST_LIST_ID column, only existing
                            // entries of the current list are checked. Otherwise every existing
                            // entry is checked.
                            if (iDisListId > 0)
                            {
                                if (oDtUsers.Columns.Contains("DIST_LIST_ID"))
                                {
                                    TempDrs = oDtUsers.Select("DIST_LIST_ID = " + iDisListId);
                                }
                                else
                                {
                                    TempDrs = oDtUsers.Select("1=1");
                                }
                            }
                            else
                            {
                                TempDrs = oDtUsers.Select("1=1");
                            }

                            // Both tests guard the filter. The length test also keeps
                            // CopyToDataTable from throwing on an empty array.
                            if (sLoginNameSQLString != string.Empty && sLoginNameSQLString.Length > 0
                                && TempDrs != null && TempDrs.Length>0)
                                oDrs = TempDrs.CopyToDataTable().Select("LOGIN_NAME NOT IN ('" + sLoginNameSQLString + "')");
                            if (oDrs != null && oDrs.Length > 0)
                            {
                                // Each existing login that is no longer wanted gives one remove
                                // row. The type code is read from the existing row, so oDtUsers
                                // needs a TRANS_TYPE_CODE column.
                                for (int iCntr = 0; iCntr < oDrs.Length; iCntr++)
                                {
                                    oDr = null;
                                    oDr = oDsSchema.Tables["INPUT_REMOVE_ORDER_TRANS_TYPE_DISTRIBUTION"].NewRow();
                                    oDr["PROCESS_ID"] = 1;
                                    oDr["TRANS_TYPE_CODE"] = oDrs[iCntr]["TRANS_TYPE_CODE"];
                                    // Uses the row's own list id when oDtUsers has that column,
                                    // and otherwise falls back to the list shown on the form.
                                    oDr["DIST_LIST_ID"] = oDtUsers.Columns.Contains("DIST_LIST_ID") ? oDrs[iCntr]["DIST_LIST_ID"] : iDisListId;
                                    oDr["LOGIN_NAME"] = oDrs[iCntr]["LOGIN_NAME"];
                                    oDsSchema.Tables["INPUT_REMOVE_ORDER_TRANS_TYPE_DISTRIBUTION"].Rows.Add(oDr);
                                    oDsSchema.AcceptChanges();
                                }
                            }
                            // Entries stored under any other list id are removed as well. For
                            // example, with iDisListId 5, each existing row under list 3 gets a
                            // remove row whatever its login.
                            if (oDtUsers.Columns.Contains("DIST_LIST_ID"))
                            {
                                TempDrs = null;
                                TempDrs = oDtUsers.Select("DIST_LIST_ID <> " + iDisListId);
                                if (TempDrs != null && TempDrs.Length > 0)
                                {
                                    for (int iCntr = 0; iCntr < TempDrs.Length; iCntr++)
                                    {
                                         oDr = null;
                                         // Rows lacking a list id or a type code are skipped,
                                         // since a remove row needs both keys.
                                         if (TempDrs[iCntr]["DIST_LIST_ID"] != DBNull.Value && TempDrs[iCntr]["TRANS_TYPE_CODE"] != DBNull.Value)
                                         {
                                             oDr = oDsSchema.Tables["INPUT_REMOVE_ORDER_TRANS_TYPE_DISTRIBUTION"].NewRow();
                                             oDr["PROCESS_ID"] = 1;
                                             oDr["TRANS_TYPE_CODE"] = TempDrs[iCntr]["TRANS_TYPE_CODE"];
                                             oDr["DIST_LIST_ID"] = TempDrs[iCntr]["DIST_LIST_ID"];
                                             oDr["LOGIN_NAME"] = TempDrs[iCntr]["LOGIN_NAME"];
                                             oDsSchema.Tables["INPUT_REMOVE_ORDER_TRANS_TYPE_DISTRIBUTION"].Rows.Add(oDr);
                                             oDsSchema.AcceptChanges();
                                         }                                          
                                    }
                                }
                            }
                        }
                        #endregion

                        // The type-change pass runs without the iDisListId check. oTempDrs is
                        // limited to the current list when oDtUsers has list ids, and otherwise
                        // holds every existing row.
                        if (oDtUsers != null && oDtUsers.Rows.Count > 0)
                        {
                            DataRow[] oDrsUpdatedUsers = null;
                            DataRow[] oDrsTemp = null;
                            DataRow[] oTempDrs = null;
                            if (oDtUsers.Columns.Contains("DIST_LIST_ID"))
                            {
                                oTempDrs = oDtUsers.Select("DIST_LIST_ID = " + iDisListId);
                            }
                            else
                            {
                                oTempDrs = oDtUsers.Select("1=1");
                            }
                            // 'O' rows are only looked for when the wanted table has a ROW_STATUS
                            // column. Otherwise oDrsUpdatedUsers stays null and the whole pass is
                            // skipped.
                            if (oDsUsers.Tables[0].Columns.Contains("ROW_STATUS"))
                                oDrsUpdatedUsers = oDsUsers.Tables[0].Select("ROW_STATUS='O'");
                            if (oDrsUpdatedUsers != null && oDrsUpdatedUsers.Length > 0)
                            {
                                if (oTempDrs != null && oTempDrs.Length > 0)
                                {
                                    for (int iCntr = 0; iCntr < oDrsUpdatedUsers.Length; iCntr++)
                                    {
                                        // Rebuilds a table from the existing rows on each pass and
                                        // finds the entry with the same login, which passes
                                        // through oTools.CompileSQL because it sits inside quotes.
                                        // Only the first match is compared.
                                        oDrsTemp = oTempDrs.CopyToDataTable().Select("LOGIN_NAME='" + oTools.CompileSQL(oDrsUpdatedUsers[iCntr]["LOGIN_NAME"].ToString()) + "'");
                                        if (oDrsTemp != null && oDrsTemp.Length > 0)
                                        {
                                            if (oDrsTemp[0]["USER_TYPE"] != null && oDrsUpdatedUsers[iCntr]["USER_TYPE"] != null)
                                            {
                                                // This uses the same string comparison as for
                                                // external recipients: a stored 1 against an edited
                                                // 2 is a change, sent as an add with the new type
                                                // plus a remove.
                                                if (oDrsTemp[0]["USER_TYPE"].ToString() != oDrsUpdatedUsers[iCntr]["USER_TYPE"].ToString())
                                                {
                                                    // Adding record in "INPUT_ADD_ORDER_TRANS_TYPE_DISTRIBUTION" SchemaDataTable
                                                    Int32 i = Convert.ToInt32(oDsSchema.Tables["INPUT_ADD_ORDER_TRANS_TYPE_DISTRIBUTION"].AsEnumerable().Max(row => row["USER_SL_NO"]));
                                                    // Continues the serial from the highest one in the
                                                    // add table, so serials 1 and 2 lead to 3. An empty
                                                    // table gives null from Max, which Convert.ToInt32
                                                    // turns into 0, so the serial becomes 1.
                                                    oDr = null;
                                                    oDr = oDsSchema.Tables["INPUT_ADD_ORDER_TRANS_TYPE_DISTRIBUTION"].NewRow();
                                                    oDr["PROCESS_ID"] = 1;
                                                    oDr["TRANS_TYPE_CODE"] = txtTranmitalType.Text;
                                                    oDr["DIST_LIST_ID"] = iDisListId;
                                                    if (oDrsUpdatedUsers[iCntr]["USER_TYPE"] != null
                                                        && oDrsUpdatedUsers[iCntr]["USER_TYPE"] != DBNull.Value
                                                        && oDrsUpdatedUsers[iCntr]["USER_TYPE"].ToString() != "")
                                                    {
                                                        oDr["USER_TYPE"] = oDrsUpdatedUsers[iCntr]["USER_TYPE"];
                                                    }
                                                    else
                                                        oDr["USER_TYPE"] = 0;
                                                    oDr["USER_SL_NO"] = i + 1;
                                                    oDr["LOGIN_NAME"] = oDrsUpdatedUsers[iCntr]["LOGIN_NAME"];
                                                    oDsSchema.Tables["INPUT_ADD_ORDER_TRANS_TYPE_DISTRIBUTION"].Rows.Add(oDr);
                                                    oDsSchema.AcceptChanges();

                                                    // Adding record in "INPUT_REMOVE_ORDER_TRANS_TYPE_DISTRIBUTION" SchemaDataTable
                                                    oDr = null;
                                                    // Unlike the external pass, this remove row takes
                                                    // its type code and list id from the form rather
                                                    // than from the stored row.
                                                    oDr = oDsSchema.Tables["INPUT_REMOVE_ORDER_TRANS_TYPE_DISTRIBUTION"].NewRow();
                                                    oDr["PROCESS_ID"] = 1;
                                                    oDr["TRANS_TYPE_CODE"] = txtTranmitalType.Text;
                                                    oDr["DIST_LIST_ID"] = iDisListId;
                                                    oDr["LOGIN_NAME"] = oDrsUpdatedUsers[iCntr]["LOGIN_NAME"];
                                                    oDsSchema.Tables["INPUT_REMOVE_ORDER_TRANS_TYPE_DISTRIBUTION"].Rows.Add(oDr);
                                                    oDsSchema.AcceptChanges();
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Finally Sending data for Updation to update Transmittal Type
                        if (oDsSchema.Tables.Contains("INPUT_ADD_ORDER_TRANS_TYPE_DISTRIBUTION") &&
                            oDsSchema.Tables.Contains("INPUT_REMOVE_ORDER_TRANS_TYPE_DISTRIBUTION"))
                        {
                            // The call is skipped when both tables are empty.
                            if (oDsSchema.Tables["INPUT_ADD_ORDER_TRANS_TYPE_DISTRIBUTION"].Rows.Count > 0 ||
                            oDsSchema.Tables["INPUT_REMOVE_ORDER_TRANS_TYPE_DISTRIBUTION"].Rows.Count > 0)
                            {
                                oReturnCode = iWeb.UpdateProject(ref oDsSchema, ref sMessage);
                                // Only Error is reported. Any other non-Passed code ends the
                                // method without a message.
                                if (oReturnCode == NucleusEnumerators.ReturnCode_Nucleus.Error)
                                {
                                    MessageBox.Show(sMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    return;
                                }
                            }
                        }
                    }
                }
                else if (oDtUsers != null && oDtUsers.Rows.Count > 0)
                {
                    // Reached when no recipients are wanted but existing entries remain. The
                    // schema is fetched the same way, and every existing entry is queued for
                    // removal.
                    iWeb = new cProject(ref oTools);
                    iKey[0] = (int)ProjectModule.cModules.WORK_ORDER;
                    oReturnCode = iWeb.GetSchemaUpdateProject(ref oDsSchema, iKey, ref sMessage);
                    if (oReturnCode != NucleusEnumerators.ReturnCode_Nucleus.Passed)
                    {
                        throw (new Exception(sMessage));
                    }
                    // A positive order id is still required before any row is built.
                    if (iSharedOrderId > 0)
                    {
                        #region INPUT_MAIN
                        oDr = null;
                        oDr = oDsSchema.Tables["INPUT_MAIN"].NewRow();
                        oDr["PROCESS_ID"] = 1;
                        oDr["ORDER_ID"] = iSharedOrderId;          // required
                        oDsSchema.Tables["INPUT_MAIN"].Rows.Add(oDr);
                        oDsSchema.AcceptChanges();
                        #endregion

                        #region INPUT_REMOVE_ORDER_TRANS_TYPE_DISTRIBUTION
                        // Only the remove table is filled in this branch; the add table gets no
                        // rows.
                        if (oDsSchema.Tables.Contains("INPUT_REMOVE_ORDER_TRANS_TYPE_DISTRIBUTION"))
                        {
                            DataRow[] TempDrs = null;
                            // Whichever branch runs, TempDrs ends up holding every row of
                            // oDtUsers.
                            if (iDisListId > 0)
                            {
                                if (oDtUsers.Columns.Contains("DIST_LIST_ID"))
                                {
                                    TempDrs = oDtUsers.Select("1=1");
                                }
                                else
                                {
                                    TempDrs = oDtUsers.Select("1=1");
                                }
                            }
                            else
                            {
                                TempDrs = oDtUsers.Select("1=1");
                            }
                            if (TempDrs != null && TempDrs.Length > 0)
                            {
                                for (int iCntr = 0; iCntr < TempDrs.Length; iCntr++)
                                {
                                    oDr = null;
                                    // Rows without a list id are skipped. Reading this column
                                    // requires DIST_LIST_ID to exist in oDtUsers; if it is
                                    // missing, the catch block reports the error.
                                    if (TempDrs[iCntr]["DIST_LIST_ID"] != DBNull.Value)
                                    {
                                        oDr = oDsSchema.Tables["INPUT_REMOVE_ORDER_TRANS_TYPE_DISTRIBUTION"].NewRow();
                                        oDr["PROCESS_ID"] = 1;
                                        // Each removed entry keeps its own type code, list id and
                                        // login, so entries under every list are cleared.
                                        oDr["TRANS_TYPE_CODE"] = TempDrs[iCntr]["TRANS_TYPE_CODE"];
                                        oDr["DIST_LIST_ID"] = TempDrs[iCntr]["DIST_LIST_ID"];
                                        oDr["LOGIN_NAME"] = TempDrs[iCntr]["LOGIN_NAME"];
                                        oDsSchema.Tables["INPUT_REMOVE_ORDER_TRANS_TYPE_DISTRIBUTION"].Rows.Add(oDr);
                                        oDsSchema.AcceptChanges();
                                    }
                                }
                            }
                        }
                        #endregion
                        // Finally Sending data for Updation to update Transmittal Type
                        if (oDsSchema.Tables.Contains("INPUT_ADD_ORDER_TRANS_TYPE_DISTRIBUTION") &&
                            oDsSchema.Tables.Contains("INPUT_REMOVE_ORDER_TRANS_TYPE_DISTRIBUTION"))
                        {
                            // Since the add table gets no rows here, whether UpdateProject is
                            // called depends only on the removes.
                            if (oDsSchema.Tables["INPUT_ADD_ORDER_TRANS_TYPE_DISTRIBUTION"].Rows.Count > 0 ||
                            oDsSchema.Tables["INPUT_REMOVE_ORDER_TRANS_TYPE_DISTRIBUTION"].Rows.Count > 0)
                            {
                                oReturnCode = iWeb.UpdateProject(ref oDsSchema, ref sMessage);
                                // As above, only Error stops the method with an information box.
                                if (oReturnCode == NucleusEnumerators.ReturnCode_Nucleus.Error)
                                {
                                    MessageBox.Show(sMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    return;
                                }
                            }
                        }
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                try
                {
                    // A logging failure is swallowed so that the original exception's message is
                    // still shown.
                    oTools.ErrorLog(ex.ToString(), ex.Message, MethodInfo.GetCurrentMethod().Name, this.Name, this.GetType().Namespace);
                }
                catch
                {
                }

                // The message is shown as a warning only when it has visible text.
                if (ex.Message.ToString().Trim().Length > 0)
                    MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                #region Dispose Off
                #endregion
            }
        }
    }
}
