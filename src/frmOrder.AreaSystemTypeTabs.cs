/*
 * Manages the area, system and project-type tabs of the order form, and links documents to an
 * order line item. Area changes go through a login-based security check, a check that the order's
 * areas are not yet released, the frmProjectAreaAndResources dialog or a cProject update request,
 * and then FillProjectArea reloads oDsProjectArea and rebinds the xtlArea tree. SaveAreaTreeState
 * and LoadAreaTreeState wrap each reload so the tree's state is kept. Update requests are built on
 * a schema DataSet from GetSchemaUpdateProject: an INPUT_MAIN header row plus rows in an action
 * table, sent through UpdateProject. Systems load into oDsSystem through FillSystems and
 * frmPartDetails, and project types load into oDsPtye through FillPtype, all keyed by
 * iSharedOrderId.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using Shared;
using static Shared.NucleusEnumerators;
using static Shared.NucleusEnumerators.Project;
using DevExpress.Data;
using DevExpress.XtraGrid;
using Nucleus_GateWay;
using WMsg;

namespace WorkOrder
{
	public partial class frmOrder : System.Windows.Forms.Form
	{
        #region Class Reference

        /// <summary>
        /// Links every document row in oDsDocuments table 0, by IDOC_ID, to line item vilineitemId
        /// in one UpdateProject request. It returns -1 when there are no documents or when any
        /// exception occurs, with the message in sErrAdd. On partial success with error rows, it
        /// shows them and returns the result of CreateErrorTable. Otherwise it returns 1.
        /// </summary>
        private int AddLineitemDoc(int iOrderId, int vilineitemId, DataSet oDsDocuments, int iType, ref string sErrAdd)
        {
            #region Variables

            string[] sArrQuery = new string[1];
            string[] sArrErr = new string[1];
            string sErr = "";
            int iRetValue = -1;
            ArrayList oArryaList_Sql = new ArrayList();
            string sMsg = string.Empty;
            int[] iParameter = new int[1];

            #endregion

            try
            {
                // A null DataSet, a DataSet without tables, or an empty first table all take the
                // else branch and return -1, so an empty document list is reported as a failure.
                if (oDsDocuments != null && oDsDocuments.Tables.Count > 0 && oDsDocuments.Tables[0].Rows.Count > 0)
                {
                    #region Link documents to line item

                    int iRetval = -1;
                    string sPro = string.Empty;
                    string sDoc = string.Empty;
                    DataSet oDsErrDet = new DataSet();
                    DataRow oDrowDetail = null;
                    DataSet oDsProject = new DataSet();
                    Nucleus_GateWay.cProject oProject = new Nucleus_GateWay.cProject(ref oTools);
                    ReturnCode_Nucleus rCode = ReturnCode_Nucleus.ReturnCode_Failed;
                    // This single parameter value is all that is passed to GetSchemaUpdateProject.
                    // The returned DataSet supplies the empty INPUT_MAIN and LINK_LINE_ITEMS_DOCS
                    // tables filled below.
                    iParameter[0] = 17;
                    Nucleus_GateWay.cUtilities oUtilities = new Nucleus_GateWay.cUtilities(ref oTools);

                    // Anything other than Success throws here, and the catch turns that into -1
                    // with sPro as the message.
                    rCode = oProject.GetSchemaUpdateProject(ref oDsProject, iParameter, ref sPro);
                    if (rCode != ReturnCode_Nucleus.ReturnCode_Success)
                    {
                        throw new Exception(sPro);
                    }

                    //initializing the INPUT_MAIN table
                    oDrowDetail = oDsProject.Tables["INPUT_MAIN"].NewRow();
                    // The header row and every link row below share PROCESS_ID 1 within this
                    // request.
                    oDrowDetail["PROCESS_ID"] = 1;
                    oDrowDetail["ORDER_ID"] = iProjectId;
                    oDsProject.Tables["INPUT_MAIN"].Rows.Add(oDrowDetail);

                    // One link row is added per document, e.g. three documents give three
                    // LINK_LINE_ITEMS_DOCS rows with the same ORD_LINE_ITEM_ID and their own
                    // IDOC_ID values.
                    for (int j = 0; j < oDsDocuments.Tables[0].Rows.Count; j++)
                    {
                        oDrowDetail = oDsProject.Tables["LINK_LINE_ITEMS_DOCS"].NewRow();
                        oDrowDetail["PROCESS_ID"] = 1;
                        oDrowDetail["ORD_LINE_ITEM_ID"] = vilineitemId;
                        oDrowDetail["IDOC_ID"] = oDsDocuments.Tables[0].Rows[j]["IDOC_ID"];
                        oDsProject.Tables["LINK_LINE_ITEMS_DOCS"].Rows.Add(oDrowDetail);

                    }

                    // The added rows are committed locally before the DataSet is handed over, the
                    // same order RemoveArea follows.
                    oDsProject.AcceptChanges();

                    // The DataSet is passed by ref and is read again afterwards as the result of
                    // the update. A Failed code throws with sPro.
                    rCode = oProject.UpdateProject(ref oDsProject, ref sPro);
                    if (rCode == ReturnCode_Nucleus.ReturnCode_Failed)
                    {
                        throw new Exception(sPro);
                    }

                    // An update that leaves no result rows in table 0 is treated as a failure,
                    // with the text of message M_16575.
                    if (oDsProject == null
                        || oDsProject.Tables.Count < 1
                        || oDsProject.Tables[0].Rows.Count < 1)
                    {
                        throw new Exception(MsgManager.GetMessage("M_16575"));
                    }

                    if (rCode == ReturnCode_Nucleus.ReturnCode_Failed && oDsProject != null && oDsProject.Tables.Count > 1 && oDsProject.Tables[1].Rows.Count > 1)
                    {
                        oDsErrDet = new DataSet();
                        oDsErrDet.Merge(oDsProject.Tables[1]);

                        sDoc = MsgManager.GetMessage("M_16493");
                        iRetValue = oUtilities.CreateErrorTable(ref oDsErrDet, ref sErr);
                        if (iRetValue == -1 && sErr.Length > 0)
                        {
                            MessageBox.Show(sErr, oTools.ApplicationName,
                                             MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return iRetValue;
                        }

                        if (oDsErrDet != null && oDsErrDet.Tables.Count > 0 && oDsErrDet.Tables[0].Rows.Count > 0)
                        {
                            oUtilities.ShowHelpWindow(oDsErrDet, sDoc, 0, ref iRetval);
                        }
                         return iRetValue;
                    }

                    // On partial success, result table 1 holds error rows. They are merged into a
                    // new DataSet, shaped by CreateErrorTable, and shown in the help window titled
                    // with message M_16493. The method then returns what CreateErrorTable
                    // returned, not 1.
                    if (rCode == ReturnCode_Nucleus.ReturnCode_Partial_Success && oDsProject != null
                        && oDsProject.Tables.Count > 1 && oDsProject.Tables[1].Rows.Count > 0)
                    {
                        oDsErrDet = new DataSet();
                        oDsErrDet.Merge(oDsProject.Tables[1]);

                        sDoc = MsgManager.GetMessage("M_16493");
                        iRetValue = oUtilities.CreateErrorTable(ref oDsErrDet, ref sErr);
                        // When CreateErrorTable fails with a message, that message is shown
                        // instead of the help window and -1 is returned.
                        if (iRetValue == -1 && sErr.Length > 0)
                        {
                            MessageBox.Show(sErr, oTools.ApplicationName,
                                             MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return iRetValue;
                        }

                        if (oDsErrDet != null && oDsErrDet.Tables.Count > 0 && oDsErrDet.Tables[0].Rows.Count > 0)
                        {
                            oUtilities.ShowHelpWindow(oDsErrDet, sDoc, 0, ref iRetval);
                        }
                        return iRetValue;
                    }

                    if (rCode == ReturnCode_Nucleus.ReturnCode_Failed && sPro.Length > 0)
                    {
                        MessageBox.Show(sPro, oTools.ApplicationName,
                              MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return iRetValue;
                    }


                    if (rCode == ReturnCode_Nucleus.ReturnCode_Success)
                    {
                        iRetValue = 1;
                    }
                    #endregion
                }
                else
                {
                    return iRetValue;
                }
                // Any queued SQL statements are copied into an array and run through ExecuteSQL. A
                // -1 result copies the error into sErrAdd and jumps straight to the return,
                // skipping the final assignment of 1.
                if (oArryaList_Sql.Count > 0)
                {
                    sArrQuery = new string[oArryaList_Sql.Count];
                    sArrErr = new string[oArryaList_Sql.Count];
                    oArryaList_Sql.CopyTo(sArrQuery);

                    iRetValue = oTools.ExecuteSQL(oTools.Native, sArrQuery, ref sArrErr, ref sErr);
                    if (iRetValue == -1)
                    {
                        sErrAdd = sErr;
                        goto Here;
                    }

                }

                oArryaList_Sql.Clear();
            }
            catch (Exception exp)
            {
                // Every exception, including the ones thrown above for failed schema or update
                // calls, ends here. It returns -1 and reports the message through sErrAdd.
                // ErrorLog has its own try so that a logging failure cannot escape.
                iRetValue = -1;
                sErrAdd = exp.Message;
                try
                {
                    oTools.ErrorLog(exp.ToString(), exp.Message, "AddToOrderDoc", this.Name, "WorkOrder");
                }
                catch { }
                goto Here;
            }
            // This line is reached only on the path without a jump to Here, so a completed request
            // returns 1. The label is the common exit for the failure jumps.
            iRetValue = 1;
            Here:
            return iRetValue;
        }
        #endregion

        #region Add Area Tab

        /// <summary>
        /// The Add button always adds through AddArea with SubArea off.
        /// </summary>
        private void btnAreaAdd_Click(object sender, EventArgs e)
        {
            AddArea(false);
        }

        /// <summary>
        /// Adds an area through the frmProjectAreaAndResources dialog. It stops early when the user
        /// lacks Save rights or the order's areas are released. After the dialog closes, it imports
        /// the saved row, focuses it, and reloads the tree from the project.
        /// </summary>
        private void AddArea(bool bSubArea)
        {
            int iRows = -1;
            int iCurRowId = -1;
            bool bAccess = false;
            string sAccessErr = string.Empty;
            DataSet oDs = new DataSet();
            DataRow oDrow = null;
            string[] sArrQry = new string[1];
            DataSet oDsExists = new DataSet();
            int iReleased = 0;
            try
            {
                // A pending reorder is written through UpdateAreaSlNo before anything else, so it
                // is stored before the area data is reloaded further down.
                if (bAreaOrderChanged) UpdateAreaSlNo(oDsProjectArea);
                if (xtlPrjGenealogy.Tag != null && xtlPrjGenealogy.Tag.ToString() != string.Empty)
                    iCurRowId = Convert.ToInt32(xtlPrjGenealogy.Tag);

                //Security check for Area add, skipped for admin
                if (!oTools.LoginName.ToUpper().Equals("ADMIN"))
                {
                    //Get Work Order(supervisor) Security check
                    bAccess = oCSecurity.SM_CheckSecurity(Nucleus_Objects.Nucleus_WorkorderMaster, iSharedOrderId, oTools.LoginName, WSecurity.CSecurity.SecurityAccess.Save, ref sAccessErr);
                    // Users other than ADMIN (compared in upper case, so any casing of admin skips
                    // the check) need Save rights on the work order. A denial shows the returned
                    // reason and adds nothing.
                    if (bAccess == false)
                    {
                        MessageBox.Show(sAccessErr, oTools.ApplicationName,
                             MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }

                // Reads the AREA_RELEASED flag of the order. Only a value of 1 blocks the add. If
                // no row comes back, or the value does not parse, iReleased stays 0 and the add
                // goes ahead.
                sArrQry[0] = "*,SELECT AREA_RELEASED FROM ORDER_MASTER WHERE ORDER_ID=" + iSharedOrderId;
                iRows = oTools.GetData(oTools.Native, sArrQry, ref oDsExists, ref sAccessErr);
                if (oDsExists != null && oDsExists.Tables.Count > 0 && oDsExists.Tables[0].Rows.Count > 0)
                {
                    Int32.TryParse(oDsExists.Tables[0].Rows[0]["AREA_RELEASED"].ToString(), out iReleased);
                    if (iReleased == 1)
                    {
                        MessageBox.Show("Failed to modify area of the project, it is already released.", oTools.ApplicationName, MessageBoxButtons.OK,
                                                MessageBoxIcon.Information);
                        return;
                    }
                }

                // The tree's state is saved here and restored by LoadAreaTreeState after
                // FillProjectArea has rebound the tree.
                SaveAreaTreeState();
                oDs = null;
                // Clone copies only the table layout. A single blank row with ORD_AREA_ID 0
                // becomes the buffer the dialog edits. FILTER_TASK_RES_AREA is set only when the
                // loaded schema has that column.
                oDs = oDsProjectArea.Clone();
                oDrow = oDs.Tables[0].NewRow();
                oDrow["ORD_AREA_ID"] = 0;
                oDrow["AREA_CODE"] = string.Empty;
                oDrow["AREA_DESCRIPTION"] = string.Empty;
                if (oDs.Tables[0].Columns.Contains("FILTER_TASK_RES_AREA"))
                    oDrow["FILTER_TASK_RES_AREA"] = 0;
                oDrow["WEIGHTAGE"] = 0;
                oDs.Tables[0].Rows.Add(oDrow);
                oDs.AcceptChanges();

                // The dialog gets the same DataSet by ref, so it can write the saved area back
                // into row 0. A parent area id is passed only when iOrderAreaId is positive.
                frmProjectAreaAndResources oArea = new frmProjectAreaAndResources(iSharedOrderId, 1, ref oDs, ref oTools);
                oArea.StartPosition = FormStartPosition.CenterScreen;
                oArea.SubArea = bSubArea;
                if (iOrderAreaId > 0)
                    oArea.ParentOrderAreaId = iOrderAreaId;
                oArea.ShowDialog();

                // A positive ORD_AREA_ID means the dialog saved an area, for example id 42. The
                // row is then imported into oDsProjectArea and its node, the last one, is focused.
                // An id still at 0 skips this and only reloads.
                if (Convert.ToInt32(oDs.Tables[0].Rows[0]["ORD_AREA_ID"].ToString()) > 0)
                {
                    oDsProjectArea.Tables[0].ImportRow(oDs.Tables[0].Rows[0]);
                    oDsProjectArea.AcceptChanges();

                    if (xtlArea.Nodes.Count > 0)
                    {
                        xtlArea.FocusedNode = xtlArea.Nodes.LastNode;
                        xtlArea.MakeNodeVisible(xtlArea.Nodes.LastNode);
                        xtlArea.Nodes.LastNode.Selected = true;
                    }
                }

                // The reload runs whether or not an area was saved. A non-1 result throws, and the
                // catch shows the error text.
                if (FillProjectArea(ref sAccessErr) != 1) throw new Exception(sAccessErr);
                LoadAreaTreeState();
            }
            catch (Exception eR)
            {
                MessageBox.Show(eR.Message, oTools.ApplicationName,
                                   MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(eR.ToString(), eR.Message, "", this.Name, "WorkOrder");
                }
                catch { }
            }
            finally
            {
                // Both references are cleared whatever the outcome.
                oDs = null;
                oDrow = null;
            }
        }

        /// <summary>
        /// Loads the ProjectArea details of iSharedOrderId into oDsProjectArea and binds them to
        /// the tree. It returns 1, or -1 with rsErr set on failure. If the result has no tables, it
        /// still returns 1 without rebinding.
        /// </summary>
        private int FillProjectArea(ref string rsErr)
        {
            string[] sArrQry = new string[1];
            int iRetVal = 1;
            try
            {
                string sMsg = string.Empty;
                string sErr = string.Empty;

                List<ProjectProperties> lstProperty = new List<ProjectProperties>();

                cProject oProject = new cProject(ref oTools);
                lstProperty.Add(ProjectProperties.ProjectArea);
                // Any code other than Success is turned into an exception, so the catch below sets
                // -1 and logs.
                if (oProject.GetProjectDetails(iSharedOrderId, oTools.LoginName, ref oDsProjectArea, lstProperty, ref sMsg) != ReturnCode_Nucleus.ReturnCode_Success)
                {
                    rsErr = sMsg;
                    throw (new Exception(rsErr));
                }

                if (oDsProjectArea != null && oDsProjectArea.Tables.Count > 0)
                {
                    // Set PK
                    oDsProjectArea.Tables[0].PrimaryKey = new DataColumn[] { oDsProjectArea.Tables[0].Columns["ORD_AREA_ID"] };
                    // The ORD_AREA_ID key makes Rows.Find possible, which LoadProperties relies
                    // on.
                    oDsProjectArea.Tables[0].AcceptChanges();
                    //Set datasource
                    xtlArea.DataSource = oDsProjectArea.Tables[0];

                    // Set key field
                    xtlArea.KeyFieldName = "ORD_AREA_ID";
                    // With these two fields the tree nests rows: a row whose PARENT_ORD_AREA_ID
                    // equals another row's ORD_AREA_ID is shown as that row's child.
                    xtlArea.ParentFieldName = "PARENT_ORD_AREA_ID";
                    // Marks the area tab as loaded; this is set only after a successful bind.
                    iVisitedAreaTab = 1;
                }
            }
            catch (Exception exp)
            {
                iRetVal = -1;
                rsErr = exp.Message;
                try
                {
                    oTools.ErrorLog(exp.ToString(), exp.Message, "", this.Name, "WorkOrder");
                }
                catch { }
            }
            return iRetVal;
        }

        private int RemoveArea(int iAreaCodeId, int iRemoveSubArea, ref string rsErr)
        {
            // Removes the area (and optionally its sub-areas) from the project.
            int iRetVal = -1;
            int[] iArrParameter = null;
            string sMsg = string.Empty;
            DataSet oDsProject = new DataSet();
            DataRow oDrowDetail = null;
            cProject oProject = new cProject(ref oTools);
            ReturnCode_Nucleus rCode = ReturnCode_Nucleus.ReturnCode_Failed;
            try
            {
                // Get the Schema for the Update Project..
                iArrParameter = new int[1];
                // This single parameter value asks GetSchemaUpdateProject for the layout that
                // holds the INPUT_MAIN and REMOVE_AREA tables.
                iArrParameter[0] = 14;

                rCode = oProject.GetSchemaUpdateProject(ref oDsProject, iArrParameter, ref sMsg);
                // Only Failed is treated as an error here. A partial success continues, unlike
                // AddLineitemDoc, which demands Success for the schema.
                if (rCode == ReturnCode_Nucleus.ReturnCode_Failed)
                {
                    throw new Exception(sMsg);
                }

                //initializing the INPUT_MAIN table
                oDrowDetail = oDsProject.Tables["INPUT_MAIN"].NewRow();
                oDrowDetail["PROCESS_ID"] = 1;
                oDrowDetail["ORDER_ID"] = iSharedOrderId;
                oDsProject.Tables["INPUT_MAIN"].Rows.Add(oDrowDetail);
                oDsProject.AcceptChanges();

                //initializing the REMOVE_AREA table
                oDrowDetail = oDsProject.Tables["REMOVE_AREA"].NewRow();
                oDrowDetail["PROCESS_ID"] = 1;
                oDrowDetail["ORD_AREA_ID"] = iAreaCodeId;
                // DELETE_SUB_AREA carries the flag from btnAreaRemove_Click: 1 when the area has
                // child areas and the user agreed to remove them, otherwise 0.
                oDrowDetail["DELETE_SUB_AREA"] = iRemoveSubArea;
                oDsProject.Tables["REMOVE_AREA"].Rows.Add(oDrowDetail);
                oDsProject.AcceptChanges();

                //Deletion of Area from the project 
                rCode = oProject.UpdateProject(ref oDsProject, ref sMsg);
                // Any code except Failed, including partial success, makes the method return 1.
                if (rCode == ReturnCode_Nucleus.ReturnCode_Failed)
                {
                    throw new Exception(sMsg);
                }

                iRetVal = 1;
            }
            catch (Exception exp)
            {
                iRetVal = -1;
                rsErr = exp.Message;
                try
                {
                    oTools.ErrorLog(exp.ToString(), exp.Message, "", this.Name, "WorkOrder");
                }
                catch { }
            }
            return iRetVal;
        }

        /// <summary>
        /// Removes the first selected area after a confirmation whose text depends on whether the
        /// area has child areas. It then reloads the tree. Any failure is shown to the user and
        /// logged.
        /// </summary>
        private void btnAreaRemove_Click(object sender, EventArgs e)
        {
            try
            {
                string[] sArrQry = new string[1];
                string[] sArrErr = new string[1];
                string sErr = string.Empty;
                int iRetVal = -1;
                DataSet oDsExists = null;
                int iFlag = 0;
                int iAreaId = 0;

                // A pending reorder is saved before the removal, because the tree is reloaded from
                // the project afterwards.
                if (bAreaOrderChanged) UpdateAreaSlNo(oDsProjectArea);

                if (xtlArea.Selection.Count == 0)
                {
                    MessageBox.Show(MsgManager.GetMessage("M_16636"),
                          oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Only the first node of the selection is removed, even when several are selected.
                iAreaId = System.Convert.ToInt32(xtlArea.Selection[0]["ORD_AREA_ID"].ToString());
                // Looks for child areas of the selected area so the user can be warned that they
                // go too. A GetData result of -1 aborts with the returned error.
                sArrQry[0] = "*,SELECT ORD_AREA_ID FROM ORDER_AREA WHERE PARENT_ORD_AREA_ID = " + iAreaId;
                oDsExists = new DataSet();
                iRetVal = oTools.GetData(oTools.Native, sArrQry, ref oDsExists, ref sErr);
                if (iRetVal == -1)
                {
                    throw new Exception(sErr);
                }
                if (oDsExists != null && oDsExists.Tables.Count > 0 && oDsExists.Tables[0].Rows.Count > 0)
                {
                    // Answering No to the sub-area warning (M_17481) or to the plain confirmation
                    // (M_769) leaves the area untouched.
                    if (MessageBox.Show(MsgManager.GetMessage("M_17481"),
                      oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        return;
                    }

                    iFlag = 1;// flag to remove sub ares if exists..
                }
                else
                {
                    if (MessageBox.Show(MsgManager.GetMessage("M_769"),
                                          oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        return;
                    }
                }

                SaveAreaTreeState();

                // A RemoveArea result other than 1 throws with its error text. The tree is not
                // reloaded in that case.
                if (RemoveArea(iAreaId, iFlag, ref sErr) != 1)
                {
                    throw new Exception(sErr);
                }

                if (FillProjectArea(ref sErr) != 1) throw new Exception(sErr);
                LoadAreaTreeState();
            }
            catch (Exception eR)
            {
                MessageBox.Show(eR.Message, oTools.ApplicationName,
                                   MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(eR.ToString(), eR.Message, "", this.Name, "WorkOrder");
                }
                catch { }
            }
        }

        /// <summary>
        /// The Properties button edits the selected area through LoadProperties.
        /// </summary>
        private void btnAreaProp_Click(object sender, EventArgs e)
        {
            LoadProperties();
        }

        /// <summary>
        /// Edits the selected area in frmProjectAreaAndResources and then reloads the tree from the
        /// project. It uses the same ADMIN-exempt Save check as AddArea, but has no released-order
        /// check.
        /// </summary>
        private void LoadProperties()
        {
            try
            {
                string[] sArrQry = new string[1];
                string[] sArrErr = new string[1];
                int iCurRowId = -1;
                bool bAccess = false;
                string sAccessErr = string.Empty;
                DataSet oDs = new DataSet();
                DataRow oDrow = null;

                if (bAreaOrderChanged) UpdateAreaSlNo(oDsProjectArea);

                if (xtlPrjGenealogy.Tag != null && xtlPrjGenealogy.Tag.ToString() != string.Empty)
                    iCurRowId = System.Convert.ToInt32(xtlPrjGenealogy.Tag);

                //Security check for Area add, skipped for admin
                if (!oTools.LoginName.ToUpper().Equals("ADMIN"))
                {
                    //Get Work Order(supervisor) Security check
                    bAccess = oCSecurity.SM_CheckSecurity(Nucleus_Objects.Nucleus_WorkorderMaster, iSharedOrderId, oTools.LoginName, WSecurity.CSecurity.SecurityAccess.Save, ref sAccessErr);
                    if (bAccess == false)
                    {
                        MessageBox.Show(sAccessErr, oTools.ApplicationName,
                             MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }

                if (xtlArea.Selection.Count == 0)
                {
                    MessageBox.Show(MsgManager.GetMessage("M_16636"),
                          oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                SaveAreaTreeState();

                oDs = null;
                oDs = oDsProjectArea.Clone();
                // Rows.Find needs a primary key on the table, so the key is set again here before
                // the lookup by the selected ORD_AREA_ID.
                oDsProjectArea.Tables[0].PrimaryKey = new DataColumn[] { oDsProjectArea.Tables[0].Columns["ORD_AREA_ID"] };
                oDrow = oDsProjectArea.Tables[0].Rows.Find(System.Convert.ToInt32(xtlArea.Selection[0]["ORD_AREA_ID"].ToString()));
                // The found row is copied into the cloned DataSet, so the dialog edits a copy and
                // not the bound tree row.
                oDs.Tables[0].ImportRow(oDrow);
                oDs.AcceptChanges();

                frmProjectAreaAndResources oArea = new frmProjectAreaAndResources(iSharedOrderId, 0, ref oDs, ref oTools);
                oArea.StartPosition = FormStartPosition.CenterScreen;
                oArea.ShowDialog();
                // The edited copy is not read back. The tree shows only what the dialog saved,
                // because FillProjectArea reloads from the project.
                if (FillProjectArea(ref sAccessErr) != 1) throw new Exception(sAccessErr);
                LoadAreaTreeState();
            }
            catch (Exception eR)
            {
                MessageBox.Show(eR.Message, oTools.ApplicationName,
                                   MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(eR.ToString(), eR.Message, "", this.Name, "WorkOrder");
                }
                catch { }
            }
        }

        /// <summary>
        /// Enables Remove and Properties, then disables both when the tree is empty or no node has
        /// focus. Errors are ignored.
        /// </summary>
        private void xtlArea_SelectionChanged(object sender, EventArgs e)
        {
            btnAreaRemove.Enabled = true;
            btnAreaProp.Enabled = true;
            try
            {
                if (xtlArea.Nodes.Count == 0 || xtlArea.FocusedNode == null)
                {
                    btnAreaRemove.Enabled = false;
                    btnAreaProp.Enabled = false;
                }
            }
            catch { }
        }

        /// <summary>
        /// Focus changes reuse the selection handler so the button states follow the focused node.
        /// </summary>
        private void xtlArea_AfterFocusNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            try
            {
                xtlArea_SelectionChanged(sender, e);
            }
            catch (Exception exp)
            {
                try
                {
                    oTools.ErrorLog(exp.ToString(), exp.Message, "", this.Name, "WorkOrder");
                }
                catch { }
            }
        }

        /// <summary>
        /// Clicks also refresh the button states, for example a click that leaves no node focused.
        /// </summary>
        private void xtlArea_Click(object sender, EventArgs e)
        {
            try
            {
                xtlArea_SelectionChanged(sender, e);
            }
            catch (Exception exp)
            {
                try
                {
                    oTools.ErrorLog(exp.ToString(), exp.Message, "", this.Name, "WorkOrder");
                }
                catch { }
            }
        }
        #endregion

        #region Add System Tab

        /// <summary>
        /// Opens frmPartDetails to add a system to the current order. After the dialog closes, it
        /// focuses the grid row of the structure the dialog reports as selected. Errors are logged
        /// and not shown.
        /// </summary>
        private void btnAddSystem_Click(object sender, EventArgs e)
        {
            int iStructureID = 0;

            try
            {
                // A blank order number stops the add. The warning text is chosen by
                // PROJECT_ENQUIRY: 0 gives the project wording, anything else the enquiry wording.
                if (txtOrderNo.Text.Trim() == "")
                {
                    MessageBox.Show(oTools.GetMessage(PROJECT_ENQUIRY==0?"Please enter Project ID."
                        :"Please enter enquiry ID.", 2300161, true),
                        oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                try
                {
                    // Structure id 0 opens the dialog for a new entry. The dialog shares oDsSystem
                    // by ref and raises eOnAddSucc, which is handled by oPart_eventOnAdd.
                    frmPartDetails oPart = new frmPartDetails(iSharedOrderId, iStructureID, ref oDsSystem, ref oTools);
                    oPart.eOnAddSucc += new System.EventHandler(oPart_eventOnAdd);
                    oPart.ShowDialog();

                    iStructureID = oPart.iCurrentSelectedStructureId;

                    // The below code added to update select it in Grid during Focus
                    DevExpress.XtraGrid.Views.Grid.GridView oGridVw = grdSystem.DataSource as DevExpress.XtraGrid.Views.Grid.GridView;
                    DataTable oDtTmp = new DataTable();
                    // The grid is bound to a DataView by FillSystems, so the cast works. ToTable
                    // gives a copy used only to test whether the structure is present.
                    oDtTmp = ((DataView)grdSystem.DataSource).ToTable();

                    DataRow[] oDrw = oDtTmp.Select("ORD_SYS_ID = " + iStructureID);

                    int iFocHand = gvSystem.FocusedRowHandle;
                    // Scans the visible rows for a matching ORD_SYS_ID, and the last match wins.
                    // If there is no match, iFocHand keeps the current focused handle.
                    for (int iHandle = 0; iHandle < gvSystem.RowCount; iHandle++)
                        if (gvSystem.GetDataRow(iHandle)["ORD_SYS_ID"].ToString() == iStructureID.ToString()) iFocHand = iHandle;
                    if (oDrw != null && oDrw.Length > 0)
                    {
                        // Resetting to -1 first makes the final assignment a real change even when
                        // iFocHand already equals the current handle.
                        gvSystem.FocusedRowHandle = -1;
                        gvSystem.FocusedRowHandle = iFocHand;
                    }


                }
                catch (Exception ex)
                {
                    try
                    {
                        oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "WorkOrder");
                    }
                    catch { }

                }
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "WorkOrder");
                }
                catch { }
            }

        }

        /// <summary>
        /// Deletes the system in the focused grid row through a frmPartDetails instance that is
        /// never shown, then refreshes the grid through grdSystem_Click. Any exception is dropped
        /// without a message or log.
        /// </summary>
        private void btnRemoveSystem_Click(object sender, EventArgs e)
        {
            int iStructureID = 0;

            try
            {
                int iFocusedRow = -1;
                DevExpress.XtraGrid.Views.Grid.GridView oGridVw = grdSystem.DataSource as DevExpress.XtraGrid.Views.Grid.GridView;

                iFocusedRow = gvSystem.FocusedRowHandle;
                DataTable oDtTmp = new DataTable();
                oDtTmp = ((DataView)grdSystem.DataSource).ToTable();

                // Handle -1 means no focused row, so the user is warned and nothing is deleted.
                if (iFocusedRow == -1)
                {
                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_2681"), 2300169, true)
                      , oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;

                }

                iStructureID = Convert.ToInt32(gvSystem.GetDataRow(iFocusedRow)["ORD_SYS_ID"].ToString());

                frmPartDetails oPart = new frmPartDetails(iSharedOrderId, iStructureID, ref oDsSystem, ref oTools);
                oPart.eOnAddSucc += new System.EventHandler(oPart_eventOnAdd);
                // Loading runs before Deleting on the same instance, using the ORD_SYS_ID read
                // from the focused row.
                oPart.Loading();
                oPart.Deleting();
                grdSystem_Click(sender, e);
            }
            catch { }
        }

        private void xtlSystem_SelectionChanged(object sender, EventArgs e)
        {
        }

        private void xtlSystem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Loads the SystemDetails of the order into oDsSystem and binds them to grdSystem. It
        /// returns 1 on success. If the load fails or throws, it returns -1, with sFillErr set only
        /// when the load reports failure. If the binding step throws, it returns 0 with sFillErr
        /// set.
        /// </summary>
        private int FillSystems(ref string sFillErr)
        {
            string[] sArrQuery = new string[2];
            string sVendor = "";
            string sType = "";
            int iArea = 0;
            int iRetValue = -1;
            try
            {
                string sMsg = string.Empty;
                string sErr = string.Empty;

                List<ProjectProperties> lstProperty = new List<ProjectProperties>();

                cProject oProject = new cProject(ref oTools);
                lstProperty.Add(ProjectProperties.SystemDetails);

                if (oProject.GetProjectDetails(iSharedOrderId, oTools.LoginName, ref oDsSystem, lstProperty, ref sMsg) != ReturnCode_Nucleus.ReturnCode_Success)
                {
                    sFillErr = sMsg;
                    goto Here;
                }
            }
            catch (Exception exp)
            {
                try
                {
                    oTools.ErrorLog(exp.ToString(), exp.Message, "", this.Name, "WorkOrder");
                }
                catch { }
                goto Here;
            }

            try
            {
                // When IntegratePart is 0, the part number and description columns are hidden
                // (VisibleIndex -1). Otherwise they are placed at positions 5 and 6.
                if (oTools.IntegratePart == 0)
                {
                    gcPartNo.VisibleIndex = -1;
                    gcPartDesc.VisibleIndex = -1;
                }
                else
                {
                    gcPartNo.VisibleIndex = 5;
                    gcPartDesc.VisibleIndex = 6;
                }

                // Clearing DataSource first makes the grid rebind to the freshly loaded table's
                // DefaultView.
                grdSystem.DataSource = null;
                grdSystem.DataSource = oDsSystem.Tables[0].DefaultView;

                // Set PK
                oDsSystem.Tables[0].PrimaryKey = new DataColumn[]{oDsSystem.Tables[0].Columns["ORDER_ID"],
                    oDsSystem.Tables[0].Columns["ORD_SYS_ID"]};


                if (oDsSystem.Tables.Count > 0)
                {
                    foreach (DataRow dr in oDsSystem.Tables[0].Rows)                    
                    {
                        iArea = Convert.ToInt32(dr["ORD_SYS_ID"].ToString());
                        sVendor = dr["VENDOR_NAME"].ToString();
                        sType = dr["SYSTEM_RES"].ToString();
                       
                        // Empty vendor or system-type cells are filled in place with bracketed
                        // placeholder texts from messages M_16488 and M_16487, so the grid shows a
                        // label instead of a blank. Non-empty values are written back unchanged.
                        if (sVendor == "")
                        {
                            dr["VENDOR_NAME"] = "<" + MsgManager.GetMessage("M_16488") + " >";
                        }
                        if (sType == "")
                        {
                            dr["SYSTEM_RES"] = "< " + MsgManager.GetMessage("M_16487") + ">";
                        }


                        if (sVendor != "")
                        {
                            dr["VENDOR_NAME"] = sVendor;
                        }
                        if (sType != "")
                        {
                            dr["SYSTEM_RES"] = sType;
                        }
                        
                    }
                }

                DevExpress.XtraGrid.Views.Grid.GridView oGridVw = grdSystem.MainView as DevExpress.XtraGrid.Views.Grid.GridView;

                DataTable oDtTmp = new DataTable();
                oDtTmp = ((DataView)grdSystem.DataSource).ToTable();
                int iFocusedRow = -1;
                // When there are rows, the focused row is unselected and grdSystem_MouseClick is
                // called with null event args to refresh the dependent view.
                if (oDtTmp.Rows.Count > 0)
                {
                    iFocusedRow = gvSystem.FocusedRowHandle;
                    oGridVw.UnselectRow(iFocusedRow);
                    grdSystem_MouseClick(this, null);
                }
            }
            catch (Exception exp)
            {
                iRetValue = 0;
                sFillErr = exp.Message;
                try
                {
                    oTools.ErrorLog(exp.ToString(), exp.Message, "", this.Name, "WorkOrder");
                }
                catch { }
                goto Here;
            }
            iRetValue = 1;
        Here:
            return iRetValue;

        }

        #endregion

        #region Add ProjectType Tab
        /// <summary>
        /// Loads the project types into oDsPtye, binds them to grdProjectType, and feeds the type
        /// lookup. An existing order (id above 0) loads them through GetProjectDetails with
        /// ProjectFlow. A new order (id 0) queries the tables directly. It returns 1 on success; -1
        /// on load failure or exception; 0 if binding fails.
        /// </summary>
        private int FillPtype(ref string sErrFill)
        {
            string[] sArrQuery = new string[2];
            string sErr = "";
            int iRet = -1;
            try
            {
                string sMsg = string.Empty;
                string sDetailErr = string.Empty;

                List<ProjectProperties> lstProperty = new List<ProjectProperties>();

                cProject oProject = new cProject(ref oTools);
                lstProperty.Add(ProjectProperties.ProjectFlow);

                if (iSharedOrderId > 0)
                {

                    // A non-Success code sets sErrFill and jumps to the return with iRet still -1.
                    if (oProject.GetProjectDetails(iSharedOrderId, oTools.LoginName, ref oDsPtye, lstProperty, ref sMsg) != ReturnCode_Nucleus.ReturnCode_Success)
                    {
                        sErrFill = sMsg;
                        goto Here;
                    }


                    iRet = 1;
                }

                else if (iSharedOrderId == 0)
                {

                    // For each type row, ROW_ID counts that order's rows with ORD_ITEM_ID up to
                    // the current one, giving a 1-based position; ORD_ITEM_IDs 5, 9 and 12 get
                    // ROW_ID 1, 2 and 3. The second query returns the full type master list for
                    // the lookup as table 1.
                    sArrQuery[0] = "*, SELECT DISTINCT OLD.ORD_ITEM_ID,OLD.ITEM_NAME,OLD.ORDER_TYPE_ID,OLD.SITE_NAME,'N' AS STATUS,"
                        + " (SELECT COUNT(*) FROM ORDER_TYPE OLD1 WHERE OLD1.ORD_ITEM_ID<=OLD.ORD_ITEM_ID AND OLD1.ORDER_ID= "
                        + iSharedOrderId + " ) AS ROW_ID,ORDER_TYPE_MSTR.ORDER_TYPE_DESC  "
                        + " FROM ORDER_TYPE OLD INNER JOIN  ORDER_TYPE_MSTR ON OLD.ORDER_TYPE_ID = ORDER_TYPE_MSTR.ORDER_TYPE_ID "
                        + " WHERE ORDER_ID = " + iSharedOrderId + "";
                    // lookup bining
                    sArrQuery[1] = "*,SELECT ORDER_TYPE_ID,ORDER_TYPE_DESC "
                                         + " FROM ORDER_TYPE_MSTR ORDER BY ORDER_TYPE_DESC";

                    iRet = oTools.GetData(oTools.Native, sArrQuery, ref oDsPtye, ref sErr);
                    if (iRet == -1)
                    {
                        // On GetData failure the message is built into sErr and the method returns
                        // -1. iVisitedProjectType is set only when the query succeeds.
                        sErr = oTools.GetMessage(sErrFill, 2300095, true);
                        goto Here;
                    }
                    iVisitedProjectType = 1;
                }
                // A negative order id matches neither branch, so iRet stays -1, this block is
                // skipped, and the binding step still runs.
                if (iRet > 0)
                {
                    // Code works from Table Index Add "SERIAL_NO",
                    if (oDsPtye != null && oDsPtye.Tables.Count > 0)
                    {
                        // SERIAL_NO is added only when the loaded table lacks it, so repeated
                        // fills do not add it twice.
                        if (!oDsPtye.Tables[0].Columns.Contains("SERIAL_NO"))
                        {
                            oDsPtye.Tables[0].Columns.Add("SERIAL_NO");
                            oDsPtye.AcceptChanges();
                        }
                    }

                    // An existing order feeds the lookup from its own type table 0. A new order
                    // uses the master list in table 1, which only the id-0 query produces.
                    if (iSharedOrderId > 0 && oDsPtye != null && oDsPtye.Tables.Count > 0)
                    {
                        rpiLookup.DataSource = oDsPtye.Tables[0].DefaultView;
                    }

                    else
                    {
                        rpiLookup.DataSource = oDsPtye.Tables[1].DefaultView;
                    }
                    rpiLookup.DisplayMember = "ORDER_TYPE_DESC";
                    rpiLookup.ValueMember = "ORDER_TYPE_ID";

                }
            }
            catch (Exception exp)
            {
                try
                {
                    oTools.ErrorLog(exp.ToString(), exp.Message, "", this.Name, "WorkOrder");
                }
                catch { }
                goto Here;
            }

            try
            {
                grdProjectType.DataSource = null;
                // Rows with STATUS D or W are hidden, and the rest are shown with the highest
                // ORDER_TYPE_ID first.
                oDsPtye.Tables[0].DefaultView.RowFilter = "STATUS<>'D' and STATUS<>'W' ";

                oDsPtye.Tables[0].DefaultView.Sort = "ORDER_TYPE_ID DESC";
                grdProjectType.DataSource = oDsPtye.Tables[0].DefaultView;

                // A blank entry row with STATUS N is appended; for a new order with id 0 its
                // ROW_ID is 1. AcceptChanges then commits it as an unchanged row.
                DataRow oDRow = oDsPtye.Tables[0].NewRow();
                oDRow["ROW_ID"] = iSharedOrderId + 1;
                oDRow["STATUS"] = "N";
                oDsPtye.Tables[0].Rows.Add(oDRow);
                grdProjectType.RefreshDataSource();
                grdProjectType.Refresh();
                oDsPtye.AcceptChanges();
                DataTable oDtTmp = new DataTable();
                oDtTmp = ((DataView)grdProjectType.DataSource).ToTable();

                if (oDtTmp.Rows.Count > 0)
                {
                }
            }
            catch
            {
                // Any binding error makes the method return 0 without logging.
                iRet = 0; goto Here;
            }

            // iRet is 1 only on the path that binds without error.
            iRet = 1;
        Here:
            return iRet;

        }
        #endregion

    }
}
