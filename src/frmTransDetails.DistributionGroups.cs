/*
 * Builds and sends the add and remove requests that bring the saved distribution groups in
 * oDtGroup in line with the groups on the form in oDsGroup, and handles the common mail link and
 * its checkbox. ManageDistributionGroups fetches an update schema from cProject and puts the order
 * id in INPUT_MAIN. It then fills the INPUT_ADD_ and INPUT_REMOVE_ tables by comparing the two
 * group sets, and calls UpdateProject once at the end if either table got rows. The link handler
 * fills the mail config dialog with a held or stored address and password and writes the dialog's
 * result back to CommonEmailId and CommonEmailPwd, and the checkbox handler turns that link on and
 * off.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Linq;

using Shared;
using Nucleus_GateWay;

namespace WorkOrder
{
    public partial class frmTransDetails : Form
    {
        #region "Private Methods"
        /// <summary>
        /// Compares the form-side groups in oDsGroup.Tables[0] with the saved rows in oDtGroup and
        /// queues the differences into one schema DataSet. If the form has groups, it queues adds,
        /// removes and USER_TYPE changes. If the form has none but saved rows exist, it queues
        /// removal of the saved rows. Nothing is sent when iSharedOrderId is not positive, or when
        /// neither the add nor the remove table has a row.
        /// </summary>
        private void ManageDistributionGroups()
        {
            string sErrMsg = string.Empty;
            Nucleus_GateWay.cProject oProject = null;
            NucleusEnumerators.ReturnCode_Nucleus oReturnCodeRet = NucleusEnumerators.ReturnCode_Nucleus.FAIL;
            // Single-element process id array passed to GetSchemaUpdateProject; it is set again
            // right before each call.
            int[] iProcId = new int[] { 32 };
            // oDsAdd receives the schema tables, INPUT_MAIN and whichever add or remove tables the
            // schema has, and is passed whole to UpdateProject.
            DataSet oDsAdd = new DataSet();
            DataRow dr = null;
            DataRow[] drDsGroup = null;
            try
            {
                // The form has groups, so the full comparison runs; oDsGroup.Tables[0] is the
                // form's group list throughout.
                if (oDsGroup != null && oDsGroup.Tables.Count > 0 && oDsGroup.Tables[0].Rows.Count>0)
                {
                    oProject = new Nucleus_GateWay.cProject(ref oTools);
                    iProcId[0] = 32;
                    // A non-OK schema result is turned into an exception, so the catch block logs
                    // it and shows sErrMsg.
                    if (oProject.GetSchemaUpdateProject(ref oDsAdd, iProcId, ref sErrMsg) != NucleusEnumerators.ReturnCode_Nucleus.OK)
                        throw new System.Exception(sErrMsg);
                    // Without a positive order id no rows are built and UpdateProject is never
                    // called.
                    if (iSharedOrderId > 0)
                    {
                        dr = null;
                        dr = oDsAdd.Tables["INPUT_MAIN"].NewRow();
                        dr["PROCESS_ID"] = 1;
                        dr["ORDER_ID"] = iSharedOrderId;
                        oDsAdd.Tables["INPUT_MAIN"].Rows.Add(dr);
                        // AcceptChanges marks the rows Unchanged but keeps them in their tables,
                        // so the Rows.Count checks before UpdateProject still count them.
                        oDsAdd.AcceptChanges();
                        // Adds are queued only for a positive list id, because each add row
                        // carries iDisListId; the removes below run either way.
                        if(iDisListId > 0)
                        {
                            if (oDsAdd.Tables.Contains("INPUT_ADD_ORDER_TRANS_TYPE_DISTRIBUTION_GROUP"))
                            {
                                // With saved rows, only the form groups not yet saved for this
                                // list are added; with none, every form group is added.
                                if(oDtGroup!=null && oDtGroup.Rows.Count>0)
                                {
                                    drDsGroup = null;
                                    string grpcode = string.Empty;

                                    DataRow[] dataRows;
                                    // Saved rows are narrowed to the current list when the table
                                    // has a DIST_LIST_ID column; otherwise all saved rows count.
                                    if (oDtGroup.Columns.Contains("DIST_LIST_ID"))
                                        dataRows = oDtGroup.Select("DIST_LIST_ID=" + iDisListId);
                                    else
                                        dataRows = oDtGroup.Select("1=1");
                                    if (dataRows != null && dataRows.Length > 0)
                                        grpcode = string.Join("','", dataRows.CopyToDataTable().AsEnumerable().Select(r => (r.Field<string>("GROUP_CODE") ?? "").Replace("'", "''")));
                                    if (grpcode != string.Empty && grpcode.Length>0)
                                        drDsGroup = oDsGroup.Tables[0].Select("GROUP_CODE NOT IN ('" + grpcode + "')");
                                    // If every form group is already saved, this selection is
                                    // empty and the else-if below also fails because dataRows has
                                    // rows, so nothing is added.
                                    if (drDsGroup != null && drDsGroup.Length > 0)
                                    {
                                        for (int i = 0; i < drDsGroup.Length; i++)
                                        {
                                            dr = null;
                                            dr = oDsAdd.Tables["INPUT_ADD_ORDER_TRANS_TYPE_DISTRIBUTION_GROUP"].NewRow();
                                            dr["PROCESS_ID"] = 1;
                                            dr["TRANS_TYPE_CODE"] = txtTranmitalType.Text;
                                            dr["DIST_LIST_ID"] = iDisListId;
                                            // USER_TYPE falls back to 0 when the form row holds
                                            // DBNull or an empty string.
                                            if (drDsGroup[i]["USER_TYPE"] != null && drDsGroup[i]["USER_TYPE"] != DBNull.Value && drDsGroup[i]["USER_TYPE"].ToString() != "")
                                                dr["USER_TYPE"] = drDsGroup[i]["USER_TYPE"];
                                            else
                                                dr["USER_TYPE"] = 0;
                                            dr["GROUP_CODE"] = drDsGroup[i]["GROUP_CODE"];
                                            oDsAdd.Tables["INPUT_ADD_ORDER_TRANS_TYPE_DISTRIBUTION_GROUP"].Rows.Add(dr);
                                            oDsAdd.AcceptChanges();
                                        }
                                    }
                                    else if (dataRows == null || dataRows.Length == 0)
                                    {
                                        // If nothing is saved for this list yet, every group on
                                        // the form is queued for adding.
                                        for (int i = 0; i < oDsGroup.Tables[0].Rows.Count; i++)
                                        {
                                            dr = null;
                                            dr = oDsAdd.Tables["INPUT_ADD_ORDER_TRANS_TYPE_DISTRIBUTION_GROUP"].NewRow();
                                            dr["PROCESS_ID"] = 1;
                                            dr["TRANS_TYPE_CODE"] = txtTranmitalType.Text;
                                            dr["DIST_LIST_ID"] = iDisListId;
                                            if (oDsGroup.Tables[0].Rows[i]["USER_TYPE"] != null && oDsGroup.Tables[0].Rows[i]["USER_TYPE"] != DBNull.Value && oDsGroup.Tables[0].Rows[i]["USER_TYPE"].ToString() != "")
                                                dr["USER_TYPE"] = oDsGroup.Tables[0].Rows[i]["USER_TYPE"];
                                            else
                                                dr["USER_TYPE"] = 0;
                                            dr["GROUP_CODE"] = oDsGroup.Tables[0].Rows[i]["GROUP_CODE"];
                                            oDsAdd.Tables["INPUT_ADD_ORDER_TRANS_TYPE_DISTRIBUTION_GROUP"].Rows.Add(dr);
                                            oDsAdd.AcceptChanges();
                                        }
                                    }
                                }
                                else
                                {
                                    // There are no saved rows at all, so every form group is
                                    // queued for adding.
                                    for (int i = 0; i < oDsGroup.Tables[0].Rows.Count; i++)
                                    {
                                        dr = null;
                                        dr = oDsAdd.Tables["INPUT_ADD_ORDER_TRANS_TYPE_DISTRIBUTION_GROUP"].NewRow();
                                        dr["PROCESS_ID"] = 1;
                                        dr["TRANS_TYPE_CODE"] = txtTranmitalType.Text;
                                        dr["DIST_LIST_ID"] = iDisListId;
                                        if (oDsGroup.Tables[0].Rows[i]["USER_TYPE"] != null && oDsGroup.Tables[0].Rows[i]["USER_TYPE"] != DBNull.Value && oDsGroup.Tables[0].Rows[i]["USER_TYPE"].ToString() != "")
                                            dr["USER_TYPE"] = oDsGroup.Tables[0].Rows[i]["USER_TYPE"];
                                        else
                                            dr["USER_TYPE"] = 0;
                                        dr["GROUP_CODE"] = oDsGroup.Tables[0].Rows[i]["GROUP_CODE"];
                                        oDsAdd.Tables["INPUT_ADD_ORDER_TRANS_TYPE_DISTRIBUTION_GROUP"].Rows.Add(dr);
                                        oDsAdd.AcceptChanges();
                                    }
                                }                                
                            }                          
                        }

                        // Removes are queued only when the schema includes the remove table.
                        if (oDsAdd.Tables.Contains("INPUT_REMOVE_ORDER_TRANS_TYPE_DISTRIBUTION_GROUP"))
                        {
                            if(oDtGroup!=null && oDtGroup.Rows.Count>0)
                            {
                                drDsGroup = null;
                                string grpcode = string.Empty;
                                // Here the IN list is built from the form's codes, the reverse of
                                // the add step, so it selects saved rows that the form no longer
                                // has.
                                grpcode = string.Join("','", oDsGroup.Tables[0].AsEnumerable().Select(r => (r.Field<string>("GROUP_CODE") ?? "").Replace("'", "''")));
                                DataRow[] dataRows2;
                                // Unlike the add step, a non-positive list id compares against
                                // every saved row.
                                if (iDisListId > 0)
                                {
                                    if (oDtGroup.Columns.Contains("DIST_LIST_ID"))
                                        dataRows2 = oDtGroup.Select("DIST_LIST_ID=" + iDisListId);
                                    else
                                        dataRows2 = oDtGroup.Select("1=1");
                                }
                                else
                                    dataRows2 = oDtGroup.Select("1=1");
                                    
                                if (dataRows2 != null && dataRows2.Length > 0)
                                    if (grpcode != string.Empty && grpcode.Length > 0)
                                        drDsGroup = dataRows2.CopyToDataTable().Select("GROUP_CODE NOT IN ('"+ grpcode + "')");
                                if(drDsGroup != null && drDsGroup.Length > 0)
                                {
                                    for (int i=0;i < drDsGroup.Length; i++)
                                    {
                                        dr = null;
                                        // Saved rows with no DIST_LIST_ID are not queued for
                                        // removal.
                                        if (drDsGroup[i]["DIST_LIST_ID"] != DBNull.Value)
                                        {
                                            dr = oDsAdd.Tables["INPUT_REMOVE_ORDER_TRANS_TYPE_DISTRIBUTION_GROUP"].NewRow();
                                            dr["PROCESS_ID"] = 1;
                                            // Remove rows take TRANS_TYPE_CODE and DIST_LIST_ID
                                            // from the saved row rather than from the form, so
                                            // they name the entry as it was stored.
                                            dr["TRANS_TYPE_CODE"] = drDsGroup[i]["TRANS_TYPE_CODE"];
                                            dr["DIST_LIST_ID"] = drDsGroup[i]["DIST_LIST_ID"];
                                            dr["GROUP_CODE"] = drDsGroup[i]["GROUP_CODE"];
                                            oDsAdd.Tables["INPUT_REMOVE_ORDER_TRANS_TYPE_DISTRIBUTION_GROUP"].Rows.Add(dr);
                                            oDsAdd.AcceptChanges();
                                        }
                                    }
                                }


                                // Saved rows for any other list id are all queued for removal,
                                // which leaves only the current list's groups. Example: with
                                // iDisListId 5, saved rows for list 3 are removed.
                                if(oDtGroup.Columns.Contains("DIST_LIST_ID") && iDisListId > 0)
                                {
                                    drDsGroup = null;
                                    drDsGroup = oDtGroup.Select("DIST_LIST_ID <> " + iDisListId);
                                    if (drDsGroup != null && drDsGroup.Length > 0)
                                    {
                                        for (int i = 0; i < drDsGroup.Length; i++)
                                        {
                                            dr = null;
                                            // Rows that lack either a list id or a type code are
                                            // skipped.
                                            if (drDsGroup[i]["DIST_LIST_ID"] != DBNull.Value && drDsGroup[i]["TRANS_TYPE_CODE"] != DBNull.Value)
                                            {
                                                dr = oDsAdd.Tables["INPUT_REMOVE_ORDER_TRANS_TYPE_DISTRIBUTION_GROUP"].NewRow();
                                                dr["PROCESS_ID"] = 1;
                                                dr["TRANS_TYPE_CODE"] = drDsGroup[i]["TRANS_TYPE_CODE"];
                                                dr["DIST_LIST_ID"] = drDsGroup[i]["DIST_LIST_ID"];
                                                dr["GROUP_CODE"] = drDsGroup[i]["GROUP_CODE"];
                                                oDsAdd.Tables["INPUT_REMOVE_ORDER_TRANS_TYPE_DISTRIBUTION_GROUP"].Rows.Add(dr);
                                                oDsAdd.AcceptChanges();
                                            }
                                        }
                                    }
                                }
                            } 
                        }
                        // A group that is both saved and on the form, but whose USER_TYPE differs,
                        // is sent as an add plus a remove of the same group code. The new
                        // USER_TYPE comes from the form-side row dr1, and the comparison is on
                        // the string form of both values.
                        if (oDtGroup != null && oDtGroup.Rows.Count > 0)
                        {
                            // dr1 holds the form row that matches a saved code; drGrp holds the
                            // saved rows for this list.
                            DataRow[] dr1 = null;
                            DataRow[] drGrp = null;
                            // Without a DIST_LIST_ID column every saved row is compared.
                            if (oDtGroup.Columns.Contains("DIST_LIST_ID"))
                                drGrp = oDtGroup.Select("DIST_LIST_ID=" + iDisListId);
                            else
                                drGrp = oDtGroup.Select("1=1");
                            if (drGrp != null && drGrp.Length > 0)
                            {
                                for (int i = 0; i < drGrp.Length; i++)
                                {
                                    // Looks up the form row for each saved code, with the code
                                    // passed through oTools.CompileSQL before it enters the
                                    // filter; only the first match is used.
                                    dr1 = oDsGroup.Tables[0].Select("GROUP_CODE='" + oTools.CompileSQL(drGrp[i]["GROUP_CODE"].ToString()) + "'");
                                    if (dr1 != null && dr1.Length > 0)
                                    {
                                        if (dr1[0]["USER_TYPE"] != null && drGrp[i]["USER_TYPE"] != null)
                                        {
                                            // Example: saved USER_TYPE 1 and form USER_TYPE 2
                                            // differ, so one add row and one remove row for that
                                            // code are queued. DBNull and an empty string both
                                            // print as empty, so they count as equal.
                                            if (dr1[0]["USER_TYPE"].ToString() != drGrp[i]["USER_TYPE"].ToString())
                                            {
                                                dr = null;
                                                dr = oDsAdd.Tables["INPUT_ADD_ORDER_TRANS_TYPE_DISTRIBUTION_GROUP"].NewRow();
                                                dr["PROCESS_ID"] = 1;
                                                dr["TRANS_TYPE_CODE"] = txtTranmitalType.Text;
                                                dr["DIST_LIST_ID"] = iDisListId;
                                                if (dr1[0]["USER_TYPE"] != null && dr1[0]["USER_TYPE"] != DBNull.Value && dr1[0]["USER_TYPE"].ToString() != "")
                                                    dr["USER_TYPE"] = dr1[0]["USER_TYPE"];
                                                else
                                                    dr["USER_TYPE"] = 0;
                                                dr["GROUP_CODE"] = drGrp[i]["GROUP_CODE"];
                                                oDsAdd.Tables["INPUT_ADD_ORDER_TRANS_TYPE_DISTRIBUTION_GROUP"].Rows.Add(dr);
                                                oDsAdd.AcceptChanges();

                                                dr = null;
                                                dr = oDsAdd.Tables["INPUT_REMOVE_ORDER_TRANS_TYPE_DISTRIBUTION_GROUP"].NewRow();
                                                dr["PROCESS_ID"] = 1;
                                                dr["TRANS_TYPE_CODE"] = txtTranmitalType.Text;
                                                dr["DIST_LIST_ID"] = iDisListId;
                                                dr["GROUP_CODE"] = drGrp[i]["GROUP_CODE"];
                                                oDsAdd.Tables["INPUT_REMOVE_ORDER_TRANS_TYPE_DISTRIBUTION_GROUP"].Rows.Add(dr);
                                                oDsAdd.AcceptChanges();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // UpdateProject is called once for the whole DataSet, and only when both
                        // tables exist and at least one of them holds rows; an INPUT_MAIN row on
                        // its own is never sent.
                        if (oDsAdd.Tables.Contains("INPUT_ADD_ORDER_TRANS_TYPE_DISTRIBUTION_GROUP") && oDsAdd.Tables.Contains("INPUT_REMOVE_ORDER_TRANS_TYPE_DISTRIBUTION_GROUP"))
                        {
                            if (oDsAdd.Tables["INPUT_ADD_ORDER_TRANS_TYPE_DISTRIBUTION_GROUP"].Rows.Count > 0 || oDsAdd.Tables["INPUT_REMOVE_ORDER_TRANS_TYPE_DISTRIBUTION_GROUP"].Rows.Count > 0)
                            {
                                oReturnCodeRet = oProject.UpdateProject(ref oDsAdd, ref sErrMsg);
                                // Only a FAIL result shows sErrMsg and returns; any other code
                                // ends the method without a message.
                                if (oReturnCodeRet == NucleusEnumerators.ReturnCode_Nucleus.FAIL)
                                {
                                    MessageBox.Show(sErrMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    return;
                                }                              
                            }
                        }
                    }
                }
                else if(oDtGroup != null && oDtGroup.Rows.Count > 0)
                {
                    // The form has no groups but saved rows exist, so the same schema and
                    // INPUT_MAIN setup runs and then only removes are queued.
                    oProject = new Nucleus_GateWay.cProject(ref oTools);
                    iProcId[0] = 32;
                    if (oProject.GetSchemaUpdateProject(ref oDsAdd, iProcId, ref sErrMsg) != NucleusEnumerators.ReturnCode_Nucleus.OK)
                        throw new System.Exception(sErrMsg);
                    if (iSharedOrderId > 0)
                    {
                        dr = null;
                        dr = oDsAdd.Tables["INPUT_MAIN"].NewRow();
                        dr["PROCESS_ID"] = 1;
                        dr["ORDER_ID"] = iSharedOrderId;
                        oDsAdd.Tables["INPUT_MAIN"].Rows.Add(dr);
                        oDsAdd.AcceptChanges();
                        if (oDsAdd.Tables.Contains("INPUT_REMOVE_ORDER_TRANS_TYPE_DISTRIBUTION_GROUP"))
                        {
                            DataRow[] dataRows2;
                            // With a positive list id and a DIST_LIST_ID column, only that list's
                            // saved rows are removed; otherwise every saved row is.
                            if (iDisListId > 0)
                            {
                                if (oDtGroup.Columns.Contains("DIST_LIST_ID"))
                                    dataRows2 = oDtGroup.Select("DIST_LIST_ID=" + iDisListId);
                                else
                                    dataRows2 = oDtGroup.Select("1=1");
                            }
                            else
                                dataRows2 = oDtGroup.Select("1=1");

                            if (dataRows2 != null && dataRows2.Length > 0)
                            {
                                for (int i = 0; i < dataRows2.Length; i++)
                                {
                                    dr = null;
                                    // Saved rows with no list id are not queued.
                                    if (dataRows2[i]["DIST_LIST_ID"] != DBNull.Value)
                                    {
                                        dr = oDsAdd.Tables["INPUT_REMOVE_ORDER_TRANS_TYPE_DISTRIBUTION_GROUP"].NewRow();
                                        dr["PROCESS_ID"] = 1;
                                        dr["TRANS_TYPE_CODE"] = dataRows2[i]["TRANS_TYPE_CODE"];
                                        dr["DIST_LIST_ID"] = dataRows2[i]["DIST_LIST_ID"];
                                        dr["GROUP_CODE"] = dataRows2[i]["GROUP_CODE"];
                                        oDsAdd.Tables["INPUT_REMOVE_ORDER_TRANS_TYPE_DISTRIBUTION_GROUP"].Rows.Add(dr);
                                        oDsAdd.AcceptChanges();
                                    }
                                }
                            }
                        }

                        // The add table stays empty in this branch, but it must still exist for
                        // the send to happen.
                        if (oDsAdd.Tables.Contains("INPUT_ADD_ORDER_TRANS_TYPE_DISTRIBUTION_GROUP") && oDsAdd.Tables.Contains("INPUT_REMOVE_ORDER_TRANS_TYPE_DISTRIBUTION_GROUP"))
                        {
                            if (oDsAdd.Tables["INPUT_ADD_ORDER_TRANS_TYPE_DISTRIBUTION_GROUP"].Rows.Count > 0 || oDsAdd.Tables["INPUT_REMOVE_ORDER_TRANS_TYPE_DISTRIBUTION_GROUP"].Rows.Count > 0)
                            {
                                oReturnCodeRet = oProject.UpdateProject(ref oDsAdd, ref sErrMsg);
                                if (oReturnCodeRet == NucleusEnumerators.ReturnCode_Nucleus.FAIL)
                                {
                                    MessageBox.Show(sErrMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    return;
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Logging is wrapped so that a failure inside ErrorLog cannot stop the message
                // below.
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, System.Reflection.MethodInfo.GetCurrentMethod().Name, this.Name, this.GetType().Namespace);
                }
                catch (Exception)
                {
                }
                // A blank exception message is logged but not shown, which includes a schema
                // failure whose sErrMsg is empty.
                if (ex.Message.ToString().Trim().Length > 0)
                    MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion

        #region "Control Events"
        /// <summary>
        /// Opens the common mail settings dialog for the selected transmittal type and keeps what
        /// the user enters. It runs only when iCatgry is 0 and iTransTypeId is positive.
        /// </summary>
        private void lnkCommonMailConfigure_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string mailId = string.Empty;
            string pwd = string.Empty;
            try
            {
                
                if (iCatgry == 0 && iTransTypeId > 0)
                {
                    // Values already held in CommonEmailId and CommonEmailPwd take priority over
                    // the stored ones; the password is taken only when it is not blank.
                    if(!String.IsNullOrWhiteSpace(CommonEmailId))
                    {
                        if (!String.IsNullOrWhiteSpace(CommonEmailId))
                            mailId = CommonEmailId;
                        if (!String.IsNullOrWhiteSpace(CommonEmailPwd))
                            pwd = CommonEmailPwd;
                    }
                    else if (oDsTransMital != null && oDsTransMital.Tables.Count > 0 && oDsTransMital.Tables[0].Rows.Count > 0)
                    {
                        // Otherwise the stored address is read only if the typed transmittal type
                        // code exists in oDsTransMital with CATEGORY 0; the code passes through
                        // oTools.CompileSQL before it enters the filter.
                        DataRow[] rowsSelect = oDsTransMital.Tables[0].Select("TRANS_TYPE_CODE='" + oTools.CompileSQL(txtTranmitalType.Text.Trim()) + "' AND CATEGORY=0");
                        if (rowsSelect != null && rowsSelect.Length > 0)
                        {
                            // Address and password come from the first oDsShared row whose
                            // TRANS_TYPE_ID matches; with no match both stay empty and the dialog
                            // opens blank.
                            DataRow[] dr1 = oDsShared.Tables[0].Select("TRANS_TYPE_ID = " + iTransTypeId);
                            if (dr1.Length>0)
                            {
                                mailId = dr1[0]["EMAIL_ADDRESS"].ToString();
                                pwd = dr1[0]["EMAIL_PWD"].ToString();
                            }
                        }               
                    }
                    Masters.frmCommonMailConfig ofrmCommonMailConfig = new Masters.frmCommonMailConfig(ref oTools, mailId, pwd);
                    ofrmCommonMailConfig.ShowDialog();

                    // Only an OK result replaces the held values; any other result keeps the old
                    // ones.
                    if (ofrmCommonMailConfig.DialogResult == DialogResult.OK)
                    {
                        CommonEmailId = ofrmCommonMailConfig.EmailId;
                        CommonEmailPwd = ofrmCommonMailConfig.Password;
                    }
                }
                else
                    throw new System.ApplicationException("Please select any transmittal Type.");
            }
            catch (Exception ex)
            {
                // The ApplicationException for a missing type also ends here; it is only logged,
                // so this handler shows the user no message.
                oTools.ErrorLog(ex.ToString(), ex.Message, System.Reflection.MethodInfo.GetCurrentMethod().Name, this.Name, this.GetType().Namespace);
            }
        }

        /// <summary>
        /// Keeps lnkCommonMailConfigure enabled exactly while the common mail checkbox is checked.
        /// </summary>
        private void chkTransReleaseCommonMailId_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if(chkTransReleaseCommonMailId.Checked)
                {
                    lnkCommonMailConfigure.Enabled = true;
                }
                else
                {
                    lnkCommonMailConfigure.Enabled = false;
                }
            }
            catch(Exception ex)
            {
                oTools.ErrorLog(ex.ToString(), ex.Message, System.Reflection.MethodInfo.GetCurrentMethod().Name, this.Name, this.GetType().Namespace);
            }
        }
        #endregion
    }
}
