/*
 * Runs the document and correspondence actions of the order form: detaching documents or
 * correspondence, copying files out, opening a document viewer, opening workflow, and opening the
 * add-board dialog. Most actions read the selected rows of the document grid (gdcDoc) or the
 * correspondence grid (gcCorrespondence) and call document, order or workflow tools that share the
 * form's oTools instance. Most of them show a status message and a wait cursor first; the
 * NormalExit label at their end clears the message and restores the cursor. The order being worked
 * on comes from iSharedOrderId, and PROJECT_ENQUIRY picks project or enquiry wording. ToSafeIdList
 * reduces comma-separated ids to integers before they go into SQL IN lists.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Shared;
using Utilities;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using WSecurity;
using WorkOrder;

namespace WorkOrder
{
	/// <summary>
	/// Summary description for frmOrder.
	/// </summary>
	public partial class frmOrder : System.Windows.Forms.Form
	{
        /// <summary>
        /// Detaches the selected documents from the current project or enquiry in two passes. The
        /// first pass only checks each row and writes an outcome into its "error_log" column. The
        /// second pass detaches the rows whose log reads the M_8344 caption, then reports what is left.
        /// ADMIN skips the project access check.
        /// </summary>
        private void DetachMultipleDocument()
        {
            int iRetVal = -1;
            int iDocId = 0;
            int iWfId = -1;
            string sErr = "";
            int iOrderId = 0;
            int iProjId = -1;
            bool blnProjectHasAccess = false;
            string errMsg = "";
            string sReturnValue = string.Empty;

            GridView gvItems;
            DataRow oRow;
            Document.DocumentTools oDocumentTools = new Document.DocumentTools(ref oTools);
			WSecurity.Tools oWSecurity = new WSecurity.Tools(ref oTools);
            CSecurity oCSecurity = new CSecurity(ref oTools);

            // The status text and wait cursor set here are cleared at NormalExit; the plain
            // returns further down do not pass through that label.
            oTools.Msg(WMsg.MsgManager.GetMessage("M_9094") + "...");
            Cursor.Current = Cursors.WaitCursor;

            gvItems = gdcDoc.DefaultView as GridView;
            DataTable oProcessedRowsDatatable = new System.Data.DataTable();            

            // The project id is taken from the genealogy tree's Tag only when the Tag holds text;
            // otherwise it stays -1.
            if (xtlPrjGenealogy.Tag != null && xtlPrjGenealogy.Tag.ToString() != string.Empty)
                iProjId = Convert.ToInt32(xtlPrjGenealogy.Tag);

            // ToUpper makes the ADMIN match case-insensitive, so "admin" and "Admin" also skip the
            // check. Other users need Change access on the PROJECT object for iSharedOrderId, and
            // errMsg carries the reason that is shown when access is refused.
            if (!oTools.LoginName.ToUpper().Equals("ADMIN"))
            {

                blnProjectHasAccess = oCSecurity.SM_CheckSecurity(NucleusEnumerators.Nucleus_Objects.PROJECT, iSharedOrderId, oTools.LoginName, CSecurity.SecurityAccess.Change, ref errMsg);

                if (!blnProjectHasAccess)
                {
                    MessageBox.Show(errMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    goto NormalExit;
                }
            }
            else
                blnProjectHasAccess = true;


            // With an empty grid the method ends before asking the user anything.
            if (gvItems.RowCount < 1)
                goto NormalExit;

            // Button2 (No) is the default button, so pressing Enter cancels. PROJECT_ENQUIRY 0
            // gives the project wording, and any other value gives the enquiry wording.
            if (MessageBox.Show(this, PROJECT_ENQUIRY == 0 ? "\u00A0Are you sure you want to detach the document from this project?" : "Are you sure to detach the document from this enquiry?", oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                goto NormalExit;

            // These are grid row handles. In XtraGrid, group rows have negative handles, and the
            // loop below skips them.
            int[] intSelectedRows = gvItems.GetSelectedRows();

            if (gvItems.RowCount == 0 || gvItems.SelectedRowsCount == 0) return;

            // ToTable copies the grid source's columns and rows, and Clear then empties it. This
            // leaves an empty table with the grid's schema that is filled only with the selected
            // data rows.
            oProcessedRowsDatatable = (gvItems.DataSource as DataView).ToTable();
            oProcessedRowsDatatable.Rows.Clear();

            for (int i = 0; i < intSelectedRows.Length; i++)
            {
                if (intSelectedRows[i] < 0)
                    continue;
                try
                {
                    // ImportRow copies the row's values into the working table, so later writes to
                    // error_log do not touch the grid's own data. A row that fails to import is
                    // skipped.
                    oProcessedRowsDatatable.ImportRow(gvItems.GetDataRow(intSelectedRows[i]));
                }
                catch
                {
                    continue;
                }
            }

            // The column is added after the import, so every imported row starts with an empty
            // error_log. A value is written in the first pass below.
            oProcessedRowsDatatable.Columns.Add("error_log");
            oProcessedRowsDatatable.AcceptChanges();

            if (!(oProcessedRowsDatatable.Rows.Count > 0))
                return;

            iOrderId = iSharedOrderId;

            if (blnProjectHasAccess)
            {
                // First pass: each row gets exactly one outcome in error_log. A failed query gives
                // its error text; a document checked out by another user gives M_16705 plus that
                // user's name; a document checked out by the current user gives M_16707; a
                // document not checked out gives the M_8344 caption; no matching record gives
                // M_5940; an exception gives its message.
                for (int i = 0; i < oProcessedRowsDatatable.Rows.Count; i++)
                {
                    oProcessedRowsDatatable.AcceptChanges();

                    try
                    {
                        oRow = oProcessedRowsDatatable.Rows[i];
                        iDocId = System.Convert.ToInt32(oRow["IDOC_ID"].ToString());

                        DataSet ocheckoutDs = new DataSet();
                        string[] ocheckoutSrc = new string[1];

                        iRetVal = -1;
                        errMsg = "";

                        // iDocId is an int, so only digits are concatenated. The inner join on
                        // FILE_INDEX means a document with no FILE_INDEX row returns nothing and
                        // ends in the M_5940 branch.
                        ocheckoutSrc[0] = " *,SELECT  IDOC_ID, DOC_NO, COUT_BY , COUT_ON, DOC_STATUS  FROM DOC_INFO INNER JOIN FILE_INDEX FI "
                                      + " ON FI.FILE_ID = DOC_INFO.FILE_ID " + " WHERE (IDOC_ID =" + iDocId + ")";

                        iRetVal = oTools.GetData(oTools.Native, ocheckoutSrc, ref ocheckoutDs, ref errMsg);

                        // GetData signals success with 1. Any other value stores its error text
                        // and moves on to the next row.
                        if (iRetVal != 1)
                        {
                            oProcessedRowsDatatable.Rows[i]["error_log"] = errMsg; continue;
                        }

                        if (ocheckoutDs != null && ocheckoutDs.Tables.Count > 0 && ocheckoutDs.Tables[0].Rows.Count > 0)
                        {
                            // An empty COUT_BY means the document is not checked out.
                            if (!ocheckoutDs.Tables[0].Rows[0]["COUT_BY"].ToString().Equals(""))
                            {
                                // Equals is an ordinal, case-sensitive comparison. A COUT_BY of
                                // "USER1" with a login of "user1" is therefore treated as another
                                // user's checkout.
                                if (!ocheckoutDs.Tables[0].Rows[0]["COUT_BY"].ToString().Equals(oTools.LoginName))
                                {
                                    oProcessedRowsDatatable.Rows[i]["error_log"] = WMsg.MsgManager.GetMessage("M_16705") + " '" + ocheckoutDs.Tables[0].Rows[0]["COUT_BY"].ToString() + "'.";
                                    continue;
                                }
                                else
                                {
                                    oProcessedRowsDatatable.Rows[i]["error_log"] = WMsg.MsgManager.GetMessage("M_16707");
                                    continue;
                                }
                            }

                            // GetCaptions (not GetMessage) supplies the marker that the second
                            // pass looks for, so both passes must keep using the same lookup.
                            oProcessedRowsDatatable.Rows[i]["error_log"] = WMsg.MsgManager.GetCaptions("M_8344");
                            oProcessedRowsDatatable.AcceptChanges();
                        }
                        else
                        {
                            oProcessedRowsDatatable.Rows[i]["error_log"] = WMsg.MsgManager.GetMessage("M_5940");
                            continue;
                        }

                    }
                    catch (Exception e)
                    {
                        // The exception text becomes this row's outcome. Logging is wrapped in its
                        // own try, so a logging failure does not stop the loop.
                        oProcessedRowsDatatable.Rows[i]["error_log"] = e.Message;
                        oProcessedRowsDatatable.AcceptChanges();
                        try { oTools.ErrorLog(e.ToString(), e.Message, "", this.Name, "WorkOrder"); }
                        catch { }
                    }
                }

                // iOK counts detached rows across the second pass and the checked-out prompt. It
                // is compared with the total row count to choose the final message.
                int iOK = 0;

                try
                {
                    if (oProcessedRowsDatatable.Rows.Count > 0)
                    {
                        for (int i = 0; i < oProcessedRowsDatatable.Rows.Count; i++)
                        {
                            // Only rows whose log holds the M_8344 caption, after trimming, are
                            // detached. Every other outcome is left for the report.
                            if (oProcessedRowsDatatable.Rows[i]["error_log"].ToString().Trim() == WMsg.MsgManager.GetCaptions("M_8344"))
                            {
                                iDocId = int.Parse(oProcessedRowsDatatable.Rows[i]["IDOC_ID"].ToString().Trim());
                                // RemoveFromOrderDoc reports failure with -1 and fills sErr. Any
                                // other return value counts as a successful detach.
                                iRetVal = RemoveFromOrderDoc(iOrderId, iDocId, ref sErr);
                                if (iRetVal == -1)
                                {
                                    oProcessedRowsDatatable.Rows[i]["error_log"] = sErr;
                                    oProcessedRowsDatatable.AcceptChanges();
                                    continue;
                                }
                                else
                                    iOK++;
                            }
                        }

                        // Example: 3 selected rows are all marked with the caption and all detach,
                        // so iOK is 3, which equals the row count. The success message shows, the
                        // document grid is reloaded, and the method exits.
                        if (iOK == oProcessedRowsDatatable.Rows.Count)
                        {
                            MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_16670"), 2300082, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            FillDocDetails(ref errMsg);
                            goto NormalExit;
                        }

                        // The DataView works over the live working table, so it sees the error_log
                        // values written above.
                        DataView oDv = oProcessedRowsDatatable.DefaultView;

                        // This filter selects the rows the current user has checked out (the M_16707 text).
                        oDv.RowFilter = "error_log='" + WMsg.MsgManager.GetMessage("M_16707").Replace("'", "''") + "'";

                        // ToTable snapshots the filtered rows. Changing error_log inside the loop
                        // below therefore does not change which rows the loop visits.
                        DataTable oCheckOutDt = oDv.ToTable();

                        string sFilterMessage = string.Empty;

                        if (oDv != null && oDv.Count > 0)
                        {
                            // When more than one row was processed, the prompt uses the M_16898
                            // wording. With a single row it shows the M_16707 text and adds the
                            // project (M_16900) or enquiry (M_16899) suffix on a new line.
                            if (oProcessedRowsDatatable.Rows.Count > 1)
                                sFilterMessage = PROJECT_ENQUIRY == 0 ? WMsg.MsgManager.GetMessage("M_16898") + WMsg.MsgManager.GetMessage("M_16900") : WMsg.MsgManager.GetMessage("M_16898") + WMsg.MsgManager.GetMessage("M_16899");
                            else
                                sFilterMessage = PROJECT_ENQUIRY == 0 ? WMsg.MsgManager.GetMessage("M_16707") + "\n" + WMsg.MsgManager.GetMessage("M_16900") : WMsg.MsgManager.GetMessage("M_16707") + "\n" + WMsg.MsgManager.GetMessage("M_16899");

                            // Again No is the default button; on No the checked-out rows keep
                            // their M_16707 outcome and go into the report.
                            if (MessageBox.Show(this, sFilterMessage, oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                            {
                                for (int i = 0; i < oCheckOutDt.Rows.Count; i++)
                                {
                                    iDocId = int.Parse(oCheckOutDt.Rows[i]["IDOC_ID"].ToString().Trim());
                                    DataRow oTargetRow = oProcessedRowsDatatable.Rows[i];
                                    // This scan finds the working-table row with the same trimmed
                                    // IDOC_ID, so the outcome is written to that row and not to
                                    // the snapshot.
                                    foreach (DataRow oCandidateRow in oProcessedRowsDatatable.Rows)
                                    {
                                        if (oCandidateRow["IDOC_ID"].ToString().Trim() == oCheckOutDt.Rows[i]["IDOC_ID"].ToString().Trim())
                                        {
                                            oTargetRow = oCandidateRow;
                                            break;
                                        }
                                    }
                                    iRetVal = RemoveFromOrderDoc(iOrderId, iDocId, ref sErr);
                                    if (iRetVal == -1)
                                    {
                                        oTargetRow["error_log"] = sErr;
                                        oProcessedRowsDatatable.AcceptChanges();
                                        continue;
                                    }
                                    else
                                    {
                                        iOK++;
                                        // A detached checked-out row gets the same caption as a
                                        // first-pass success, so the report filter below
                                        // leaves it out.
                                        oTargetRow["error_log"] = WMsg.MsgManager.GetCaptions("M_8344");
                                        oProcessedRowsDatatable.AcceptChanges();
                                    }
                                }

                            }
                        }

                        // Example: 4 rows, 2 detached in the second pass, 1 checked out by the
                        // user and detached after the prompt, 1 checked out by someone else. iOK
                        // is 3, not 4, so the grid is refreshed and the M_3534 text is prepared
                        // for the report.
                        if (iOK == oProcessedRowsDatatable.Rows.Count)
                        {
                            MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_16670"), 2300082, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            FillDocDetails(ref errMsg);
                            goto NormalExit;
                        }
                        else if (iOK > 0)
                        {
                            FillDocDetails(ref errMsg);
                            sReturnValue = WMsg.MsgManager.GetMessage("M_3534");
                        }
                        else if (iOK == 0)
                            sReturnValue = WMsg.MsgManager.GetMessage("M_16669");

                        // Reuses the same view with a new filter. Every row not marked with the
                        // M_8344 caption is a failure to report.
                        oDv.RowFilter = "error_log<>'" + WMsg.MsgManager.GetCaptions("M_8344").Replace("'", "''") + "'";

                        // Snapshot of the failed rows; each one still carries its IDOC_ID, DOC_NO
                        // and outcome text.
                        DataTable oDtErr = oDv.ToTable();

                        if (oDtErr.Rows.Count > 0)
                        {
                            // A single failure is shown as a plain warning. With several failures
                            // the user is first asked, using the text chosen above, whether to see
                            // the list.
                            if (oDtErr.Rows.Count == 1)                            
                                MessageBox.Show(oDtErr.Rows[0]["error_log"].ToString(), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);                            
                            else
                            {
                                if (MessageBox.Show(this, sReturnValue, oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                                    goto NormalExit;

                                string sHeading = string.Empty;
                                DataSet ods = new DataSet();

                                // The report table has four text columns. DESC is filled from the
                                // grid source's GENEALOGY_STRING column, so that column has to
                                // exist in the grid's data.
                                DataTable odt = new DataTable();
                                odt.Columns.Add("IDOC_ID");
                                odt.Columns.Add("DOC_NO");
                                odt.Columns.Add("DESC");
                                odt.Columns.Add("ERROR");

                                sHeading = WMsg.MsgManager.GetMessage("M_16646") + "!";

                                if (oDtErr.Rows.Count > 0)
                                {
                                    for (int i = 0; i < oDtErr.Rows.Count; i++)
                                    {
                                        DataRow odr = odt.NewRow();
                                        odr["IDOC_ID"] = oDtErr.Rows[i]["IDOC_ID"].ToString();
                                        odr["DOC_NO"] = oDtErr.Rows[i]["DOC_NO"].ToString();
                                        odr["DESC"] = oDtErr.Rows[i]["GENEALOGY_STRING"].ToString();
                                        odr["ERROR"] = oDtErr.Rows[i]["error_log"].ToString();
                                        odt.Rows.Add(odr);
                                        odt.AcceptChanges();
                                    }
                                    ods.Tables.Add(odt);
                                    ods.AcceptChanges();

                                    // The help grid opens modally with IDOC_ID as its key column.
                                    // The method waits until the user closes it.
                                    Utilities.frmHelpGrid oGrid = new Utilities.frmHelpGrid(sHeading, ods, "IDOC_ID");
                                    oGrid.ShowDialog();
                                }
                            }
                        }
                    }
                }
                catch { }
            }
        // Every goto in this method lands here; the two plain returns above do not.
        NormalExit:

            oTools.Msg();
            Cursor.Current = Cursors.Default;
        }



        /// <summary>
        /// Detaches the selected correspondence items from the current order after a Yes/No prompt
        /// whose default is No. The selected CORR_ID values are gathered into a DataSet and handed
        /// to OrderTools.DeLinkCorrespondenceFromProject together with iSharedOrderId. On success
        /// the correspondence grid is reloaded; on a -1 result the returned error text is shown.
        /// </summary>
        private void ShowRemoveCorrespondence()
        {
            int iRetVal = 0;
            int iProjId = -1;
            string sErr = string.Empty;
            int iOrderId = 0;
            string sNextOrderId = "";
            Document.DocumentTools oDocumentTools = new Document.DocumentTools(ref oTools);
            oTools.Msg(WMsg.MsgManager.GetMessage("M_9094") + "...");
            Cursor.Current = Cursors.WaitCursor;
            CSecurity oCSecurity = new CSecurity(ref oTools);
            iOrderId = iSharedOrderId;
            try
            {
                if (xtlPrjGenealogy.Tag != null && xtlPrjGenealogy.Tag.ToString() != string.Empty)
                    iProjId = Convert.ToInt32(xtlPrjGenealogy.Tag);

                GridView gvItems;
                gvItems = gcCorrespondence.DefaultView as GridView;

                // An empty correspondence grid ends the method before any prompt.
                if (gvItems.RowCount < 1)
                    goto NormalExit;

                if (MessageBox.Show(this, PROJECT_ENQUIRY == 0 ? "\u00A0Are you sure you want to detach the document(s) from this project?" : "Are you sure to detach the document(s) from this enquiry?", oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                    goto NormalExit;

                DataSet oCorrDs = new DataSet();

                // The selection count is read from the default view, but the ids are collected
                // from the focused view under the CORR_ID column.
                if (gvItems.SelectedRowsCount > 0)
                {
                    Utilities.DocumentTools oUtils = new Utilities.DocumentTools(ref oTools);
                    oUtils.GetGridsSelectedObjectsAndGroupedObjects(gcCorrespondence.FocusedView as GridView, "CORR_ID", ref oCorrDs);
                }
                else
                {
                    // This path returns directly instead of jumping to NormalExit, so it restores
                    // the cursor itself.
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_2653"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Cursor.Current = Cursors.Default;
                    return;
                }

                if (oCorrDs != null && oCorrDs.Tables.Count > 0 && oCorrDs.Tables[0].Rows.Count > 0)
                {
                    Utilities.OrderTools oUtils = new Utilities.OrderTools(ref oTools);
                    // DeLinkCorrespondenceFromProject reports failure with -1 and fills sErr with
                    // the text to show.
                    int iVal = oUtils.DeLinkCorrespondenceFromProject(iSharedOrderId, oCorrDs.Tables[0], ref sErr);
                    if (iVal == -1)
                    {
                        MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        goto NormalExit;
                    }
                    // The grid is reloaded only after a successful delink, so it reflects the
                    // removal.
                    FillCorrespondenceDetails(ref sErr);
                    oUtils = null;
                }
                else
                {
                    // Reached when the collection step gives no table or no rows. This path also
                    // returns directly and restores the cursor itself.
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_2653"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Cursor.Current = Cursors.Default;
                    return;
                }
            }
            catch (Exception e)
            {
                // Exceptions are shown to the user and then logged. The logging call has its own
                // try, so a failed log write is ignored.
                MessageBox.Show(e.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try { oTools.ErrorLog(e.ToString(), e.Message, "", this.Name, "WorkOrder"); }
                catch { }
                goto NormalExit;
            }
            if (iRetVal != 0)
            {
                MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_16665"), 2300086, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            
        NormalExit:
            oTools.Msg();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Copies the files of the selected documents out through DocumentTools.CopyOut. It
        /// collects the selected IDOC_IDs, looks up their FILE_ID in DOC_INFO, and passes the
        /// resulting DataSet on; any error text is shown as a warning.
        /// </summary>
        private void ShowCopy()
        {
            int iRetVal = -1;
            int iDocId = 1;
            string sErr = "";
            string[] sSql = new string[1];
            DataSet ods = new DataSet();
            oTools.Msg(WMsg.MsgManager.GetMessage("M_9094") + "...");
            Cursor.Current = Cursors.WaitCursor;

            GridView gvItems;
            DataRow oRow;
            string docids = string.Empty;
            Utilities.DocumentTools oUtils = new Utilities.DocumentTools(ref oTools);
            DataSet dsDocuments = new DataSet();

            try
            {

                gvItems = gdcDoc.DefaultView as GridView;
                // Nothing happens without a grid, a selection and at least one row.
                if (gvItems != null && gvItems.SelectedRowsCount != 0 && gvItems.RowCount >= 1)
                {
                    // The helper fills table 0 of dsDocuments with the IDOC_ID of each selected
                    // row.
                    oUtils.GetGridsSelectedObjectsAndGroupedObjects(gvItems, "IDOC_ID", ref dsDocuments);
                    oRow = gvItems.GetDataRow(gvItems.GetSelectedRows()[0]);
                    if (oRow != null)
                        iDocId = System.Convert.ToInt32(oRow["IDOC_ID"].ToString());
                    // Builds a comma list; for example, documents 12, 15 and 20 give "12,15,20".
                    for(int i=0; i< dsDocuments.Tables[0].Rows.Count;i++)
                    {
                        if (docids == string.Empty)
                            docids = dsDocuments.Tables[0].Rows[i]["IDOC_ID"].ToString();
                        else
                            docids = docids + "," + dsDocuments.Tables[0].Rows[i]["IDOC_ID"].ToString();
                    }
                    
                    Document.DocumentTools oDocumentTools = new Document.DocumentTools(ref oTools);

                    // ToSafeIdList keeps only whole numbers from the list, so the IN clause
                    // contains nothing but integers.
                    sSql[0] = "*,SELECT FILE_ID,IDOC_ID FROM DOC_INFO WHERE IDOC_ID IN(" + ToSafeIdList(docids) + ")";
                    iRetVal = oTools.GetData(oTools.Native, sSql, ref ods, ref sErr);

                    // CopyOut runs only when the lookup returned rows. Otherwise iRetVal keeps the
                    // GetData result, so a successful lookup with no rows ends without a message.
                    if (ods != null && ods.Tables.Count > 0 && ods.Tables[0].Rows.Count > 0)
                    {
                        iRetVal = oDocumentTools.CopyOut(ods, ref sErr);
                    }

                    // Both GetData and CopyOut signal success with 1, so a failure from either one
                    // reaches this warning.
                    if (iRetVal != 1)
                    {
                        MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        goto NormalExit;
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try { oTools.ErrorLog(e.ToString(), e.Message, "", this.Name, "WorkOrder"); }
                catch { }
            }
        NormalExit:

            oTools.Msg();
            Cursor.Current = Cursors.Default;
        }


        /// <summary>
        /// Copies out the files of the documents whose ids are listed, comma-separated, in sDocID.
        /// It looks up their FILE_ID in DOC_INFO and calls DocumentTools.CopyOut, but only while
        /// the correspondence grid has at least one row.
        /// </summary>
        private void ShowCopyCorrespondance(string sDocID)
        {
            int iRetVal = -1;
            string sErr = "";
            string[] sSql = new string[1];
            DataSet ods = new DataSet();
            oTools.Msg(WMsg.MsgManager.GetMessage("M_9094") + "...");
            Cursor.Current = Cursors.WaitCursor;

            try
            {

                GridView gvItems;
                gvItems = gcCorrespondence.DefaultView as GridView;
                if (gvItems.RowCount >= 1)
                {
                    // GetSelectedRows()[0] throws when nothing is selected; the catch below shows
                    // that exception's message.
                    DataRow oRow = gvItems.GetDataRow(gvItems.GetSelectedRows()[0]);
                    Document.DocumentTools oDocumentTools = new Document.DocumentTools(ref oTools);

                    // Only the integer parts of sDocID reach the query, for example "7, x, 9"
                    // gives "IN (7,9)".
                    sSql[0] = "*,SELECT FILE_ID,IDOC_ID FROM DOC_INFO WHERE IDOC_ID IN (" + ToSafeIdList(sDocID) + ")";
                    iRetVal = oTools.GetData(oTools.Native, sSql, ref ods, ref sErr);

                    if (ods != null && ods.Tables.Count > 0 && ods.Tables[0].Rows.Count > 0)
                    {
                        iRetVal = oDocumentTools.CopyOut(ods, ref sErr);
                    }

                    if (iRetVal != 1)
                    {
                        MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        goto NormalExit;
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try { oTools.ErrorLog(e.ToString(), e.Message, "", this.Name, "WorkOrder"); }
                catch { }
            }

        NormalExit:
            oTools.Msg();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Turns a comma-separated id string into a comma list of integers and drops every part
        /// that does not parse. For example, " 12, abc,7 ,-3" gives "12,7,-3". A null or empty
        /// input, or one with no valid parts, gives an empty string. A value too large for an int
        /// fails TryParse and is dropped.
        /// </summary>
        private static string ToSafeIdList(string sIds)
        {
            string sResult = string.Empty;
            if (sIds == null)
                return sResult;

            foreach (string sPart in sIds.Split(','))
            {
                int iId;
                // TryParse also accepts a leading sign, so negative ids are kept.
                if (int.TryParse(sPart.Trim(), out iId))
                    sResult = sResult == string.Empty ? iId.ToString() : sResult + "," + iId.ToString();
            }
            return sResult;
        }


        /// <summary>
        /// Opens the first selected document of the document grid through DocumentTools.View. A
        /// failure shows the returned error text only when that text is not blank, so a failure
        /// with no text ends silently.
        /// </summary>
        private void showView()
        {

            int iRetVal = -1;
            int iDocId = 1;
            string sErr = "";
            DataSet ods = new DataSet();
            oTools.Msg(WMsg.MsgManager.GetMessage("M_9094") + "...");
            Cursor.Current = Cursors.WaitCursor;

            GridView gvItems;
            DataRow oRow;
            try
            {
                gvItems = gdcDoc.DefaultView as GridView;
                // Requires a grid, a selection and at least one row; otherwise the method only
                // clears the status text and cursor.
                if (gvItems != null && gvItems.SelectedRowsCount != 0 && gvItems.RowCount >= 1)
                {
                    oRow = gvItems.GetDataRow(gvItems.GetSelectedRows()[0]);
                    iDocId = System.Convert.ToInt32(oRow["IDOC_ID"].ToString());
                    Document.DocumentTools oDocumentTools = new Document.DocumentTools(ref oTools);

                    // The two -1 arguments are passed unchanged. A return of 1 means the viewer
                    // opened.
                    iRetVal = oDocumentTools.View(iDocId, ref sErr, -1, -1);

                    if (iRetVal != 1)
                    {
                        if (sErr.Trim().Length > 0)
                            MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        goto NormalExit;
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try { oTools.ErrorLog(e.ToString(), e.Message, "", this.Name, "WorkOrder"); }
                catch { }
            }

        NormalExit:
            oTools.Msg();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Opens the first selected item of the correspondence grid through DocumentTools.View,
        /// reading its IDOC_ID column. Unlike the document grid version, it checks only the row
        /// count, so an empty selection throws at GetSelectedRows()[0], and the catch shows the
        /// exception's message.
        /// </summary>
        private void showViewCorrespndance()
        {

            int iRetVal = -1;
            int iDocId = 1;
            string sErr = "";
            DataSet ods = new DataSet();
            // The status text here is a literal, not a looked-up message.
            oTools.Msg("Initilising...");
            Cursor.Current = Cursors.WaitCursor;

            GridView gvItems;
            DataRow oRow;
            try
            {
                gvItems = gcCorrespondence.DefaultView as GridView;
                if (gvItems.RowCount >= 1)
                {
                    oRow = gvItems.GetDataRow(gvItems.GetSelectedRows()[0]);
                    iDocId = System.Convert.ToInt32(oRow["IDOC_ID"].ToString());
                    Document.DocumentTools oDocumentTools = new Document.DocumentTools(ref oTools);

                    iRetVal = oDocumentTools.View(iDocId, ref sErr, -1, -1);

                    if (iRetVal != 1)
                    {
                        if (sErr.Trim().Length > 0)
                            MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        goto NormalExit;
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try { oTools.ErrorLog(e.ToString(), e.Message, "", this.Name, "WorkOrder"); }
                catch { }
            }

        NormalExit:
            oTools.Msg();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Opens workflow for the first selected document. HasDocWorkFlow first reports whether
        /// routing is allowed and whether a workflow already exists. If no workflow exists,
        /// ShowDocWorkFlow is called with the workflow id it returned; if one exists, the
        /// CommonSearch workflow screen opens on its WorkFlow tab for the "DOC" object.
        /// </summary>
        private void ShowWorkflow()
        {
            int iRetVal = -1;
            int iDocId = 1;
            int iPid = 1;
            string sErr = "";
            DataSet ods = new DataSet();

            oTools.Msg(WMsg.MsgManager.GetMessage("M_9094") + "...");
            Cursor.Current = Cursors.WaitCursor;

            GridView gvItems;
            DataRow oRow;
            Workflow.CommonSearch oCmsearch = new Workflow.CommonSearch(ref oTools);
            try
            {
                gvItems = gdcDoc.DefaultView as GridView;
                if (gvItems != null && gvItems.SelectedRowsCount != 0 && gvItems.RowCount >= 1)
                {
                    oRow = gvItems.GetDataRow(gvItems.GetSelectedRows()[0]);
                    iDocId = System.Convert.ToInt32(oRow["IDOC_ID"].ToString());
                    Document.DocumentTools oDTools = new Document.DocumentTools(ref oTools);

                    bool bHasWf = false;
                    int iWfId = -1;
                    bool bAllowRouting = false;
                    int iRtgId = 0;
                    // Besides the return code, HasDocWorkFlow fills bAllowRouting, bHasWf, iWfId
                    // and iRtgId through ref parameters; a return other than 1 shows sErr.
                    iRetVal = oDTools.HasDocWorkFlow(iDocId, ref bAllowRouting, ref bHasWf, ref iWfId, ref iRtgId, ref sErr);
                    if (iRetVal != 1)
                    {
                        MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // This return and the one below leave through a plain return and not
                        // through NormalExit.
                        return;
                    }
                    // When routing is not allowed, the M_8098 warning shows and no workflow screen
                    // opens.
                    if (!bAllowRouting)
                    {
                        MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_8098"), 708011, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    if (!bHasWf)
                    {
                        // The failure is rethrown as an exception carrying sErr, so the catch
                        // below both shows and logs it.
                        if (oDTools.ShowDocWorkFlow(iDocId, iWfId, bHasWf, iPid, ref sErr) != 1)
                            throw new Exception(sErr);
                    }
                    else
                    {
                        // A return of 1 from ShowWorkFlow means the screen opened; any other value
                        // shows sErr as information.
                        iRetVal = oCmsearch.ShowWorkFlow(Workflow.cWorkFlow.DefaultWorkflowTab.WorkFlow, iDocId, "DOC", ref sErr);
                        if (iRetVal != 1)
                        {
                            MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            goto NormalExit;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try { oTools.ErrorLog(e.ToString(), e.Message, "", this.Name, "WorkOrder"); }
                catch { }
            }

        NormalExit:
            oTools.Msg();
            Cursor.Current = Cursors.Default;

        }

        /// <summary>
        /// Opens the CommonSearch workflow screen for the first selected correspondence item, using
        /// its IDOC_ID and the "DOC" type. Unlike the document grid version, it does not call
        /// HasDocWorkFlow first. With rows but no selection, GetSelectedRows()[0] throws, and the
        /// catch shows the message.
        /// </summary>
        private void ShowWorkflowCorrepondance()
        {
            int iRetVal = -1;
            int iDocId = 1;
            string sErr = "";
            DataSet ods = new DataSet();

            oTools.Msg(WMsg.MsgManager.GetMessage("M_9094") + "...");
            Cursor.Current = Cursors.WaitCursor;

            GridView gvItems;
            DataRow oRow;
            Workflow.CommonSearch oCmsearch = new Workflow.CommonSearch(ref oTools);
            try
            {
                gvItems = gcCorrespondence.DefaultView as GridView;
                if (gvItems.RowCount >= 1)
                {
                    oRow = gvItems.GetDataRow(gvItems.GetSelectedRows()[0]);
                    iDocId = System.Convert.ToInt32(oRow["IDOC_ID"].ToString());

                    iRetVal = oCmsearch.ShowWorkFlow(Workflow.cWorkFlow.DefaultWorkflowTab.WorkFlow, iDocId, "DOC", ref sErr);
                    if (iRetVal != 1)
                    {
                        MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        goto NormalExit;
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try { oTools.ErrorLog(e.ToString(), e.Message, "", this.Name, "WorkOrder"); }
                catch { }
            }

        NormalExit:
            oTools.Msg();
            Cursor.Current = Cursors.Default;

        }

        //Add Boards to work order
        private void ShowBoardDetails()
        {
            int Ret_val = -1;
            string err = "";
            int Order_Id = 0;
            int iSelect = 0;

            // A blank order number stops here with a warning; no grid or dialog work happens.
            if (txtOrderNo.Text.Trim() == "")
            {
                MessageBox.Show(oTools.GetMessage("Please enter Project ID.", 2300087, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }
            else
            {
                int focusedRow = -1;
                // A focused handle of -1 ends the method; any other handle sets iSelect to 1, so
                // the dialog is then told to preselect a board.
                focusedRow = gvBoard.FocusedRowHandle;

                if (focusedRow != -1)
                {
                    iSelect = 1;
                }
                else
                {
                    return;
                }

                // Find_OrderId fills Order_Id. A -1 result ends the method, and only a result of
                // exactly 1 opens the dialog.
                Ret_val = Find_OrderId(ref Order_Id, ref err);
                if (Ret_val == -1)
                {
                    return;
                }
                try
                {
                    if (Ret_val == 1)
                    {

                        DataRow[] dr = new DataRow[1];
                        // The preselected board is taken from the first selected row, not from the
                        // focused row checked above.
                        dr[0] = gvBoard.GetDataRow(gvBoard.GetSelectedRows()[0]);

                        // The dialog gets the order id, the order number text and oDsBoard by
                        // reference, so it works on the form's board data.
                        WorkOrder.frmAddBoard oBoard = new WorkOrder.frmAddBoard(Order_Id, txtOrderNo.Text, ref oDsBoard, ref oTools);

                        // The success handler is attached before ShowDialog, so adds made while
                        // the modal dialog is open raise oBoard_eventOnAdd on this form.
                        oBoard.eOnAddSucc += new EventHandler(oBoard_eventOnAdd);

                        if (iSelect == 1)
                        {
                            // The selected row's BOARD_CODE is handed to the dialog together with
                            // the selection flag.
                            oBoard.isSelectedBoard = 1;
                            oBoard.sBoardCodeCheck = dr[0]["BOARD_CODE"].ToString();

                        }

                        oBoard.ShowDialog();

                    }
                }
                catch { }
            }
        }

        private void showBoardUsers()
        {
        }

    }
}
