// Documents, correspondence, references and line items (tabs Documents, Correspondence, Reference, Line items).
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using WBizLogic;
using WMsg;

namespace WorkOrder
{
    public partial class frmOrder : System.Windows.Forms.Form
    {
        #region Documents and correspondence: loading
        /// <summary>
        /// The documents attached to the order (ORDER_DOCUMENTS): those with a DOC_CORRESPONDENCE row are its
        /// correspondence, the others its documents. FILE_ICONS is the file's extension, or .CHECKOUTICON while
        /// someone has it checked out; PROJ_DOC_LINK tells the order's own documents from referred ones.
        /// </summary>
        private DataTable OrderDocuments(bool bCorrespondence)
        {
            // The LEFT OUTER JOIN to DOC_CORRESPONDENCE, tested with IS NULL or IS NOT NULL,
            // splits the order's documents in two, so a document with a correspondence row is
            // listed only as correspondence. IDOC_ID is also read out as CORR_ID, the column
            // SelectedCorrespondence reads. DI.ORDER_ID is read as DOC_ORDER_ID for the link type
            // below. Only the fixed condition text is concatenated; the order id goes in as a
            // parameter.
            DataTable oDt = LibData.Query(oTools, "SELECT DI.IDOC_ID, DI.IDOC_ID AS CORR_ID, DI.FILE_ID, DI.DOC_NO, DI.DOC_TITLE AS DOC_DESCRIPTION, DI.INT_REV_NO,"
                + " DI.REV_NO_VALUE, DI.REV_NO_VALUE AS USER_REV_NO_VALUE, DI.DOC_TYPE, DI.DOC_STATUS, DI.COUT_BY AS CHECK_INOUT, DI.ORDER_ID AS DOC_ORDER_ID,"
                + " FI.FILE_NAME AS ORIGINAL_F_NAME, G.GENEALOGY_STRING, OM.ORDER_NO, OM.ORDER_DESCRIPTION AS ORDER_NAME, DC.PARENT_CORR_ID, DC.GROUP_CAPTION,"
                + " DC.MAIL_SUBJECT, DC.MAIL_FROM, DC.MAIL_TO, DC.MAIL_RECEIPT_DATE, DC.REPLAY_RECEIPT_DATE AS EXPECTED_REPLY_RECEIPT_DATE, DC.MAIL_DIRECTION,"
                + " DC.HAS_ATTACHMENT FROM ORDER_DOCUMENTS OD INNER JOIN DOC_INFO DI ON DI.IDOC_ID = OD.IDOC_ID"
                + " LEFT OUTER JOIN FILE_INDEX FI ON FI.FILE_ID = DI.FILE_ID LEFT OUTER JOIN GENEALOGY G ON G.GENO_KEY = DI.GENO_KEY"
                + " LEFT OUTER JOIN ORDER_MASTER OM ON OM.ORDER_ID = DI.ORDER_ID LEFT OUTER JOIN DOC_CORRESPONDENCE DC ON DC.IDOC_ID = DI.IDOC_ID"
                + " WHERE OD.ORDER_ID = @ORDER_ID AND DC.IDOC_ID IS " + (bCorrespondence ? "NOT NULL" : "NULL") + " ORDER BY DI.DOC_NO", "@ORDER_ID", iSharedOrderId);
            // These four columns are worked out per row below rather than read, so they are added
            // to the table before the loop fills them.
            oDt.Columns.Add("FILE_ICONS", typeof(string));
            oDt.Columns.Add("HAS_FILES_ATTACHED", typeof(int));
            oDt.Columns.Add("LINK_TYPE", typeof(int));
            oDt.Columns.Add("PROJ_DOC_LINK", typeof(string));
            foreach (DataRow oRow in oDt.Rows)
            {
                // A non-empty COUT_BY marks a checked-out document and takes priority over the
                // extension. Otherwise a file name such as "plan.pdf" gives ".PDF", and a document
                // without a file row gives an empty string. Both context menus compare against the
                // exact text ".CHECKOUTICON".
                oRow["FILE_ICONS"] = oRow["CHECK_INOUT"].ToString().Length > 0 ? ".CHECKOUTICON" : Path.GetExtension(oRow["ORIGINAL_F_NAME"].ToString()).ToUpper();
                // The flag is 1 only when DOC_INFO points at a file.
                oRow["HAS_FILES_ATTACHED"] = oRow["FILE_ID"] == DBNull.Value ? 0 : 1;
                // A document whose own ORDER_ID is this order is 0 and shows as a project
                // document. Any other order gives 1 and shows as a referred document, such as the
                // ones addReferedDocumentsToolStripMenuItem_Click attaches.
                oRow["LINK_TYPE"] = LibData.ToInt(oRow["DOC_ORDER_ID"]) == iSharedOrderId ? 0 : 1;
                oRow["PROJ_DOC_LINK"] = LibData.ToInt(oRow["LINK_TYPE"]) == 0 ? "Project documents" : "Referred documents";
                // Nulls from the outer joins become empty strings, so grouping and display see ""
                // instead of DBNull.
                oRow["GENEALOGY_STRING"] = oRow["GENEALOGY_STRING"].ToString();
                oRow["GROUP_CAPTION"] = oRow["GROUP_CAPTION"].ToString();
            }
            // The computed values were written as edits, so accepting them leaves every row
            // Unchanged before the grid binds the table.
            oDt.AcceptChanges();
            return oDt;
        }

        /// <summary>
        /// Rebinds the documents grid to a freshly read table. On failure the old data source
        /// stays, the message goes into sErr and is logged, and a failure of the log itself is
        /// swallowed so the caller still gets sErr.
        /// </summary>
        private void FillDocDetails(ref string sErr)
        {
            try
            {
                gdcDoc.DataSource = OrderDocuments(false);
            }
            catch (Exception ex)
            {
                sErr = ex.Message;
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "FillDocDetails", this.Name, "WorkOrder"); }
                catch { }
            }
        }

        /// <summary>
        /// Does the same for the correspondence grid, using the other half of OrderDocuments.
        /// </summary>
        private void FillCorrespondenceDetails(ref string sErr)
        {
            try
            {
                gcCorrespondence.DataSource = OrderDocuments(true);
            }
            catch (Exception ex)
            {
                sErr = ex.Message;
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "FillCorrespondenceDetails", this.Name, "WorkOrder"); }
                catch { }
            }
        }

        /// <summary>Reloads the grid the rows came from.</summary>
        private void RefillDocuments(GridView gvView)
        {
            // The reload's sErr is dropped here, so a failed reload is only logged. Any view other
            // than gvCorrespondence is treated as the documents grid.
            string sErr = string.Empty;
            if (gvView == gvCorrespondence)
                FillCorrespondenceDetails(ref sErr);
            else
                FillDocDetails(ref sErr);
        }

        /// <summary>The first selected data row of the view, or null.</summary>
        private static DataRow SelectedRow(GridView gvView)
        {
            // Handles that give no data row, such as group rows, are skipped. With several rows
            // selected, only the first data row counts.
            foreach (int iHandle in gvView.GetSelectedRows())
                if (gvView.GetDataRow(iHandle) != null)
                    return gvView.GetDataRow(iHandle);
            return null;
        }

        /// <summary>The file(s) the user picks to add; null when cancelled.</summary>
        private string[] PickFiles(bool bMultiple)
        {
            // FileNames holds the single path when Multiselect is off, so callers get an array
            // either way, or null on cancel.
            using (OpenFileDialog oDlg = new OpenFileDialog { Multiselect = bMultiple, Title = oTools.ApplicationName })
                return oDlg.ShowDialog(this) == DialogResult.OK ? oDlg.FileNames : null;
        }

        /// <summary>Lets the user pick documents of the vault from the rows of sSql (IDOC_ID first); null when cancelled.</summary>
        private DataSet PickDocuments(string sCaption, string sSql)
        {
            // Every query passed in gets @ORDER_ID bound to this order, even one that does not use
            // it. A null from Pick is taken as a cancel.
            DataTable oDtPicked = frmPickList.Pick(sCaption, LibData.Query(oTools, sSql, "@ORDER_ID", iSharedOrderId), true);
            if (oDtPicked == null)
                return null;
            DataSet oDs = new DataSet();
            oDs.Tables.Add(oDtPicked);
            return oDs;
        }

        /// <summary>Shows one row for editing, the named columns editable; the edited row, or null when cancelled.</summary>
        private DataRow EditRow(string sCaption, DataTable oDt, params string[] asColumns)
        {
            // Only the first row of the result is used, since callers pass a table queried by its
            // key. OK with an empty result counts as a cancel.
            using (frmPickList oFrm = new frmPickList(sCaption, oDt, false, true, asColumns))
                return oFrm.ShowDialog(this) == DialogResult.OK && oFrm.Result.Rows.Count > 0 ? oFrm.Result.Rows[0] : null;
        }

        /// <summary>Shows the columns of a row as a list of properties and values.</summary>
        private void ShowRowDetails(string sHeading, DataRow oRow)
        {
            // Each column of the row becomes one PROPERTY and VALUE line. For example, a row with
            // DOC_NO and DOC_TITLE shows two lines, and null values show as empty text.
            DataTable oDt = new DataTable();
            oDt.Columns.Add("PROPERTY");
            oDt.Columns.Add("VALUE");
            foreach (DataColumn oCol in oRow.Table.Columns)
                oDt.Rows.Add(oCol.ColumnName, oRow[oCol].ToString());
            DataSet oDs = new DataSet();
            oDs.Tables.Add(oDt);
            using (Utilities.frmHelpGrid oGrid = new Utilities.frmHelpGrid(sHeading, oDs))
                oGrid.ShowDialog(this);
        }

        /// <summary>
        /// Blank text shows nothing, so callers can pass sErr unchecked even when a failing call
        /// left it empty.
        /// </summary>
        private void ShowMessage(string sText, MessageBoxIcon eIcon)
        {
            if (sText.Trim().Length > 0)
                MessageBox.Show(this, sText, oTools.ApplicationName, MessageBoxButtons.OK, eIcon);
        }

        /// <summary>
        /// The log is written first and its own failure is swallowed, so the warning with
        /// ex.Message is shown either way.
        /// </summary>
        private void LogAndShow(Exception ex, string sMethod)
        {
            try { oTools.ErrorLog(ex.ToString(), ex.Message, sMethod, this.Name, "WorkOrder"); }
            catch { }
            MessageBox.Show(this, ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        #endregion

        #region Documents and correspondence: jobs on the selected document
        /// <summary>Files the files into the vault as documents of the order and attaches them (AddToOrderDoc). 1, or -1 with sErr.</summary>
        private int AttachNewDocuments(string[] asFiles, ref DataSet oDsDocuments, ref string sErr)
        {
            // AddDocuments fills oDsDocuments with the new vault documents. Only when it returns 1
            // are they attached, with kind 0, which the document paths use; the correspondence
            // paths pass 1.
            if (new Document.DocumentTools(ref oTools).AddDocuments(asFiles, iSharedOrderId, ref oDsDocuments, ref sErr) != 1)
                return -1;
            return AddToOrderDoc(iSharedOrderId, oDsDocuments, 0, ref sErr);
        }

        /// <summary>Attaches new documents made of the files and shows them. 1, or -1 after showing why.</summary>
        private int AddDocumentFiles(string[] asFiles)
        {
            string sErr = string.Empty;
            DataSet oDsDocuments = null;
            // Zero means there was nothing to add, for example a cancelled picker, as opposed to
            // -1 for a failure.
            if (asFiles == null || asFiles.Length == 0)
                return 0;
            if (AttachNewDocuments(asFiles, ref oDsDocuments, ref sErr) != 1)
            {
                ShowMessage(sErr, MessageBoxIcon.Warning);
                return -1;
            }
            // The documents grid is reloaded only after a successful attach.
            FillDocDetails(ref sErr);
            return 1;
        }

        private void ShowDocumentDetails()
        {
            // The parameterless overloads act on gridView, the documents grid; the correspondence
            // handlers pass gvCorrespondence to the same methods.
            ShowDocumentDetails(gridView);
        }

        /// <summary>The selected document's properties and its latest version.</summary>
        private void ShowDocumentDetails(GridView gvView)
        {
            try
            {
                DataRow oRow = SelectedRow(gvView);
                if (oRow == null)
                    return;
                // The join to DOC_FILE_VERSIONS gives one row per version, and sorting by
                // VERSION_NO descending puts the latest first, which is the only row shown. A
                // document without versions still yields one row through the LEFT JOIN, with the
                // version columns empty.
                DataTable oDt = LibData.Query(oTools, "SELECT DI.DOC_NO, DI.DOC_TITLE, DI.INT_REV_NO, DI.REV_NO_VALUE, DT.DOC_TYPE_DESC, G.GENEALOGY_STRING, OM.ORDER_NO,"
                    + " V.FILE_NAME, V.VERSION_NO, V.CREATED_BY, V.CREATED_ON, DI.COUT_BY, DI.COUT_ON FROM DOC_INFO DI"
                    + " LEFT OUTER JOIN DOC_TYPE_MSTR DT ON DT.DOC_TYPE = DI.DOC_TYPE LEFT OUTER JOIN GENEALOGY G ON G.GENO_KEY = DI.GENO_KEY"
                    + " LEFT OUTER JOIN ORDER_MASTER OM ON OM.ORDER_ID = DI.ORDER_ID LEFT OUTER JOIN DOC_FILE_VERSIONS V ON V.FILE_ID = DI.FILE_ID"
                    + " WHERE DI.IDOC_ID = @IDOC_ID ORDER BY V.VERSION_NO DESC", "@IDOC_ID", oRow["IDOC_ID"]);
                if (oDt.Rows.Count > 0)
                    ShowRowDetails(oRow["DOC_NO"].ToString(), oDt.Rows[0]);
            }
            catch (Exception ex)
            {
                LogAndShow(ex, "ShowDocumentDetails");
            }
        }

        private void ShowCheckOut()
        {
            CheckOutDocument(gridView);
        }

        /// <summary>Copies the latest version to the user's working folder and marks the document checked out.</summary>
        private void CheckOutDocument(GridView gvView)
        {
            string sErr = string.Empty;
            string sWorkFile = string.Empty;
            try
            {
                DataRow oRow = SelectedRow(gvView);
                if (oRow == null)
                    return;
                // CheckOut reports the working copy's path in sWorkFile, and that path is shown to
                // the user once the grid is reloaded.
                if (new Document.DocumentTools(ref oTools).CheckOut(Convert.ToInt32(oRow["IDOC_ID"]), ref sWorkFile, ref sErr) != 1)
                {
                    ShowMessage(sErr, MessageBoxIcon.Warning);
                    return;
                }
                // Reloading before the message lets the row show the check-out icon, and lets the
                // context menu offer check-in to this user from then on.
                RefillDocuments(gvView);
                ShowMessage("The document is checked out to " + sWorkFile, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                LogAndShow(ex, "CheckOutDocument");
            }
        }

        private void ShowCheckIn()
        {
            CheckInDocument(gridView);
        }

        /// <summary>Files the user's working copy as the document's next version and releases it.</summary>
        private void CheckInDocument(GridView gvView)
        {
            string sErr = string.Empty;
            try
            {
                DataRow oRow = SelectedRow(gvView);
                if (oRow == null)
                    return;
                // The grid is reloaded even when check-in fails, so the row shows whatever state
                // the vault now holds.
                if (new Document.DocumentTools(ref oTools).CheckIn(Convert.ToInt32(oRow["IDOC_ID"]), ref sErr) != 1)
                    ShowMessage(sErr, MessageBoxIcon.Warning);
                RefillDocuments(gvView);
            }
            catch (Exception ex)
            {
                LogAndShow(ex, "CheckInDocument");
            }
        }

        /// <summary>The file becomes the document's next version (checked out, overwritten and checked in).</summary>
        private int ReplaceDocument(int iDocId, string sFile)
        {
            // The steps must run in order: check-out places the latest version at sWorkFile, the
            // chosen file overwrites that copy, and check-in files it as the next version. An
            // exception from the copy goes to the caller's handler, after the check-out has
            // already happened.
            string sErr = string.Empty;
            string sWorkFile = string.Empty;
            Document.DocumentTools oDocTools = new Document.DocumentTools(ref oTools);
            if (oDocTools.CheckOut(iDocId, ref sWorkFile, ref sErr) != 1)
            {
                ShowMessage(sErr, MessageBoxIcon.Warning);
                return -1;
            }
            // Overwrite must be true because CheckOut has just put a file at sWorkFile.
            File.Copy(sFile, sWorkFile, true);
            if (oDocTools.CheckIn(iDocId, ref sErr) != 1)
                ShowMessage(sErr, MessageBoxIcon.Warning);
            // The method returns 1 once check-out worked; a failed check-in is only shown to the
            // user.
            FillDocDetails(ref sErr);
            return 1;
        }

        private void AssignWorkflow()
        {
            AssignWorkflow(gridView);
        }

        /// <summary>Starts a workflow (a team the user picks) on the selected document that has none, and shows it.</summary>
        private void AssignWorkflow(GridView gvView)
        {
            string sErr = string.Empty;
            bool bAllowRouting = false;
            bool bHasWf = false;
            int iWfId = -1;
            int iRtgId = 0;
            try
            {
                DataRow oRow = SelectedRow(gvView);
                if (oRow == null)
                    return;
                int iDocId = Convert.ToInt32(oRow["IDOC_ID"]);
                Document.DocumentTools oDocTools = new Document.DocumentTools(ref oTools);
                // The checks run in order: a failing call, then a document that does not allow
                // routing (message M_8098), then a document already in a workflow. Only a document
                // that passes all three reaches ShowDocWorkFlow, which receives the iWfId that
                // HasDocWorkFlow gave.
                if (oDocTools.HasDocWorkFlow(iDocId, ref bAllowRouting, ref bHasWf, ref iWfId, ref iRtgId, ref sErr) != 1)
                    ShowMessage(sErr, MessageBoxIcon.Warning);
                else if (!bAllowRouting)
                    ShowMessage(MsgManager.GetMessage("M_8098"), MessageBoxIcon.Warning);
                else if (bHasWf)
                    ShowMessage("A workflow is already running on the document.", MessageBoxIcon.Information);
                else if (oDocTools.ShowDocWorkFlow(iDocId, iWfId, false, 1, ref sErr) != 1)
                    ShowMessage(sErr, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                LogAndShow(ex, "AssignWorkflow");
            }
        }

        /// <summary>Opens a read-only copy of the document with the program given.</summary>
        private int OpenDocumentWith(int iDocId, string sProgram)
        {
            string sErr = string.Empty;
            // A failed View shows sErr and gives -1.
            if (new Document.DocumentTools(ref oTools).View(iDocId, ref sErr, -1, -1, sProgram) == 1)
                return 1;
            ShowMessage(sErr, MessageBoxIcon.Warning);
            return -1;
        }

        private void cmnuOrder2_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The menu state is worked out from the first selected document each time the menu
            // opens. A document counts as checked out by its icon column, and as the user's own
            // when CHECK_INOUT equals the login name, ignoring case.
            DataRow oRow = SelectedRow(gridView);
            bool bOut = oRow != null && oRow["FILE_ICONS"].ToString() == ".CHECKOUTICON";
            bool bMine = bOut && oRow["CHECK_INOUT"].ToString().Equals(oTools.LoginName, StringComparison.OrdinalIgnoreCase);
            // Adding needs an order id above 0.
            cmnuAdd2.Enabled = iSharedOrderId > 0;
            foreach (ToolStripItem oItem in new ToolStripItem[] { cmnuView2, tsmOpenWith, cmnuShowDetails2, cmnuCopy2, cmnuRemove, cmnuStartWorkflow2, cmnuShowWorkflow2, tsmViewComments })
                oItem.Enabled = oRow != null;
            // Check-out and replace need a document nobody holds, and check-in needs the user's
            // own check-out. Editing details is allowed unless someone else holds the document.
            cmnuCheckOut2.Enabled = cmnuReplace.Enabled = oRow != null && !bOut;
            cmnucheckIn2.Enabled = bMine;
            tsmIUpdateDocDet.Enabled = oRow != null && (!bOut || bMine);
        }

        private void cmnuOrder3_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The correspondence menu applies the same holder test, except that replace stays off
            // for every row.
            DataRow oRow = SelectedRow(gvCorrespondence);
            bool bOut = oRow != null && oRow["FILE_ICONS"].ToString() == ".CHECKOUTICON";
            tsmAdd3.Enabled = iSharedOrderId > 0;
            foreach (ToolStripItem oItem in new ToolStripItem[] { tsmView3, tsmShow3, tsmAddchildCorr, tsmCopy3, tsmDetach3, tsmAssignWF, tsmShowWF, tsmUpdate, tsmSetNotification, tsmEditGroupHeader })
                oItem.Enabled = oRow != null;
            tsmCheckOut3.Enabled = oRow != null && !bOut;
            tsmCheckIn3.Enabled = bOut && oRow["CHECK_INOUT"].ToString().Equals(oTools.LoginName, StringComparison.OrdinalIgnoreCase);
            tsmReplace.Enabled = false;
        }
        #endregion

        #region Documents: handlers
        private void gdcDoc_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking a document runs the same code as the View menu item.
            cmnuView2_Click(sender, e);
        }

        private void gdcDoc_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void addSingleDocumentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // PickFiles gives null on cancel, which AddDocumentFiles treats as nothing to add.
                AddDocumentFiles(PickFiles(false));
            }
            catch (Exception ex)
            {
                LogAndShow(ex, "addSingleDocumentToolStripMenuItem_Click");
            }
        }

        private void addMultipleDocumentsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                AddDocumentFiles(PickFiles(true));
            }
            catch (Exception ex)
            {
                LogAndShow(ex, "addMultipleDocumentsToolStripMenuItem_Click");
            }
        }

        /// <summary>Attaches documents of other projects (kept in the vault) as referred documents.</summary>
        private void addReferedDocumentsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string sErr = string.Empty;
            try
            {
                // The picker offers vault documents not yet attached to this order, and never a
                // document with a correspondence row, so correspondence cannot end up in the
                // documents list.
                DataSet oDsDocuments = PickDocuments("Referred documents", "SELECT DI.IDOC_ID, DI.DOC_NO, DI.DOC_TITLE, OM.ORDER_NO FROM DOC_INFO DI"
                    + " LEFT OUTER JOIN ORDER_MASTER OM ON OM.ORDER_ID = DI.ORDER_ID WHERE DI.IDOC_ID NOT IN (SELECT IDOC_ID FROM ORDER_DOCUMENTS WHERE ORDER_ID = @ORDER_ID)"
                    + " AND DI.IDOC_ID NOT IN (SELECT IDOC_ID FROM DOC_CORRESPONDENCE) ORDER BY DI.DOC_NO");
                if (oDsDocuments == null)
                    return;
                // The picked documents are attached with kind 0, like new ones. LINK_TYPE later
                // tells them apart from the order's own documents by DOC_INFO.ORDER_ID.
                if (AddToOrderDoc(iSharedOrderId, oDsDocuments, 0, ref sErr) != 1)
                    ShowMessage(sErr, MessageBoxIcon.Warning);
                // The list is reloaded whether or not the attach succeeded.
                FillDocDetails(ref sErr);
            }
            catch (Exception ex)
            {
                LogAndShow(ex, "addReferedDocumentsToolStripMenuItem_Click");
            }
        }

        private void cmnuReplace_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow oRow = SelectedRow(gridView);
                if (oRow == null)
                {
                    // MsgManager gives the key itself when its catalogue lacks the message.
                    ShowMessage(MsgManager.GetMessage("M_16642"), MessageBoxIcon.Asterisk);
                    return;
                }
                string[] asFiles = PickFiles(false);
                // The picker is single-select, so only the first path is used.
                if (asFiles != null)
                    ReplaceDocument(Convert.ToInt32(oRow["IDOC_ID"]), asFiles[0]);
            }
            catch (Exception ex)
            {
                LogAndShow(ex, "cmnuReplace_Click");
            }
        }

        /// <summary>Edits the selected document's number, title, revision and type.</summary>
        private void tsmIUpdateDocDet_Click(object sender, EventArgs e)
        {
            string sErr = string.Empty;
            try
            {
                DataRow oRow = SelectedRow(gridView);
                if (oRow == null)
                {
                    ShowMessage(MsgManager.GetMessage("M_16642"), MessageBoxIcon.Asterisk);
                    return;
                }
                // IDOC_ID is fetched but not editable; the UPDATE below takes the id from the grid
                // row.
                DataRow oEdited = EditRow(oRow["DOC_NO"].ToString(), LibData.Query(oTools, "SELECT IDOC_ID, DOC_NO, DOC_TITLE, REV_NO_VALUE, DOC_TYPE FROM DOC_INFO WHERE IDOC_ID = @IDOC_ID",
                    "@IDOC_ID", oRow["IDOC_ID"]), "DOC_NO", "DOC_TITLE", "REV_NO_VALUE", "DOC_TYPE");
                if (oEdited == null)
                    return;
                // DOC_TYPE goes through LibData.ToInt, while the other edited values go in as the
                // dialog returned them.
                LibData.Execute(oTools, "UPDATE DOC_INFO SET DOC_NO = @DOC_NO, DOC_TITLE = @DOC_TITLE, REV_NO_VALUE = @REV_NO_VALUE, DOC_TYPE = @DOC_TYPE WHERE IDOC_ID = @IDOC_ID",
                    "@DOC_NO", oEdited["DOC_NO"], "@DOC_TITLE", oEdited["DOC_TITLE"], "@REV_NO_VALUE", oEdited["REV_NO_VALUE"], "@DOC_TYPE", LibData.ToInt(oEdited["DOC_TYPE"]), "@IDOC_ID", oRow["IDOC_ID"]);
                FillDocDetails(ref sErr);
            }
            catch (Exception ex)
            {
                LogAndShow(ex, "tsmIUpdateDocDet_Click");
            }
        }

        /// <summary>Opens a read-only copy of the selected document with a program the user picks.</summary>
        private void tsmOpenWith_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow oRow = SelectedRow(gridView);
                if (oRow == null)
                {
                    ShowMessage(MsgManager.GetMessage("M_16642"), MessageBoxIcon.Asterisk);
                    return;
                }
                // The file dialog is used to pick the program, and its path goes to View as the
                // program to open the copy with.
                using (OpenFileDialog oDlg = new OpenFileDialog { Title = "Open with" })
                    if (oDlg.ShowDialog(this) == DialogResult.OK)
                        OpenDocumentWith(Convert.ToInt32(oRow["IDOC_ID"]), oDlg.FileName);
            }
            catch (Exception ex)
            {
                LogAndShow(ex, "tsmOpenWith_Click");
            }
        }

        /// <summary>The reviewers' comments on the selected document (DOC_COMMENTS), newest first.</summary>
        private void tsmViewComments_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow oRow = SelectedRow(gridView);
                if (oRow == null)
                {
                    ShowMessage(MsgManager.GetMessage("M_16642"), MessageBoxIcon.Asterisk);
                    return;
                }
                DataSet oDs = new DataSet();
                // The comments are wrapped in a DataSet because frmHelpGrid takes one.
                oDs.Tables.Add(LibData.Query(oTools, "SELECT COMMENT_BY, COMMENT_ON, COMMENTS FROM DOC_COMMENTS WHERE IDOC_ID = @IDOC_ID ORDER BY COMMENT_ON DESC",
                    "@IDOC_ID", oRow["IDOC_ID"]));
                using (Utilities.frmHelpGrid oGrid = new Utilities.frmHelpGrid("Comments on " + oRow["DOC_NO"], oDs))
                    oGrid.ShowDialog(this);
            }
            catch (Exception ex)
            {
                LogAndShow(ex, "tsmViewComments_Click");
            }
        }

        private void mnuAdd_Click(object sender, EventArgs e)
        {
            // These main-menu items call the context-menu handlers, so both paths run the same
            // code.
            cmnuAdd2_Click(sender, e);
        }

        private void mnuCheckIn_Click(object sender, EventArgs e)
        {
            cmnucheckIn2_Click(sender, e);
        }

        private void mnuCheckOut_Click(object sender, EventArgs e)
        {
            cmnuCheckOut2_Click(sender, e);
        }

        private void mnuShowDetails_Click(object sender, EventArgs e)
        {
            cmnuShowDetails2_Click(sender, e);
        }

        private void mnuWorkflow_Click(object sender, EventArgs e)
        {
            cmnuShowWorkflow2_Click(sender, e);
        }
        #endregion

        #region Correspondence: adding, mails
        /// <summary>
        /// Files the files into the vault as correspondence of the order (children of iParentCorrId when above 0)
        /// and attaches them. A mail (.eml) gives its subject, sender, recipients, date and attachments. 1, or -1 with sErr.
        /// </summary>
        private int AddCorrespondence(string[] asFiles, int iParentCorrId, ref string sErr)
        {
            // The loop below reads oDsDocuments row i for file i, so it relies on AddDocuments
            // giving one row per file in the same order.
            DataSet oDsDocuments = null;
            if (new Document.DocumentTools(ref oTools).AddDocuments(asFiles, iSharedOrderId, ref oDsDocuments, ref sErr) != 1)
                return -1;
            // Rows[0] assumes the order row exists. OUT_MAIL_ID decides the mail direction, and
            // MAIL_GENO_KEY decides where the documents are filed.
            DataRow oOrder = LibData.Query(oTools, "SELECT OUT_MAIL_ID, MAIL_GENO_KEY FROM ORDER_MASTER WHERE ORDER_ID = @ORDER_ID", "@ORDER_ID", iSharedOrderId).Rows[0];
            // A child takes its parent's group caption so it lists under the same group. A
            // top-level item, with a parent of 0 or below, starts its own group under its subject,
            // through oGroup ?? sSubject.
            object oGroup = iParentCorrId > 0 ? LibData.Scalar(oTools, "SELECT GROUP_CAPTION FROM DOC_CORRESPONDENCE WHERE IDOC_ID = @IDOC_ID", "@IDOC_ID", iParentCorrId) : null;
            for (int i = 0; i < asFiles.Length; i++)
            {
                // A file that is not a mail keeps these defaults: its file name as subject, no
                // sender or recipients, the current time as receipt, and no attachments.
                string sSubject = Path.GetFileName(asFiles[i]), sFrom = string.Empty, sTo = string.Empty;
                DateTime dtReceipt = DateTime.Now;
                int iAttachments = 0;
                // The extension is compared ignoring case, so "Offer.EML" is also read as a mail.
                if (Path.GetExtension(asFiles[i]).Equals(".eml", StringComparison.OrdinalIgnoreCase))
                {
                    MimeKit.MimeMessage oMail = MimeKit.MimeMessage.Load(asFiles[i]);
                    sSubject = oMail.Subject ?? string.Empty;
                    sFrom = oMail.From.ToString();
                    sTo = oMail.To.ToString();
                    // The MinValue test keeps the current time when the mail carries no date; any
                    // other date is converted to local time.
                    dtReceipt = oMail.Date == DateTimeOffset.MinValue ? dtReceipt : oMail.Date.LocalDateTime;
                    // HAS_ATTACHMENT is a 0/1 flag, not a count.
                    iAttachments = oMail.Attachments.Any() ? 1 : 0;
                }
                // A mail is outgoing (1) when the order's outgoing address appears anywhere in the
                // From text, ignoring case. With no outgoing address configured, every file counts
                // as incoming (0).
                bool bOutgoing = oOrder["OUT_MAIL_ID"].ToString().Length > 0 && sFrom.IndexOf(oOrder["OUT_MAIL_ID"].ToString(), StringComparison.OrdinalIgnoreCase) >= 0;
                object oDocId = oDsDocuments.Tables[0].Rows[i]["IDOC_ID"];
                // Math.Max stores 0 as the parent for any top-level item, even when a negative id
                // is passed.
                LibData.Execute(oTools, "INSERT INTO DOC_CORRESPONDENCE (IDOC_ID, PARENT_CORR_ID, GROUP_CAPTION, MAIL_SUBJECT, MAIL_FROM, MAIL_TO, MAIL_RECEIPT_DATE, MAIL_DIRECTION, HAS_ATTACHMENT)"
                    + " VALUES (@IDOC_ID, @PARENT_CORR_ID, @GROUP_CAPTION, @MAIL_SUBJECT, @MAIL_FROM, @MAIL_TO, @MAIL_RECEIPT_DATE, @MAIL_DIRECTION, @HAS_ATTACHMENT)",
                    "@IDOC_ID", oDocId, "@PARENT_CORR_ID", Math.Max(iParentCorrId, 0), "@GROUP_CAPTION", oGroup ?? sSubject, "@MAIL_SUBJECT", sSubject, "@MAIL_FROM", sFrom,
                    "@MAIL_TO", sTo, "@MAIL_RECEIPT_DATE", dtReceipt, "@MAIL_DIRECTION", bOutgoing ? 1 : 0, "@HAS_ATTACHMENT", iAttachments);
                // The document's title becomes the subject, and it is filed under the order's mail
                // genealogy level.
                LibData.Execute(oTools, "UPDATE DOC_INFO SET DOC_TITLE = @DOC_TITLE, GENO_KEY = @GENO_KEY WHERE IDOC_ID = @IDOC_ID",
                    "@DOC_TITLE", sSubject, "@GENO_KEY", oOrder["MAIL_GENO_KEY"], "@IDOC_ID", oDocId);
            }
            // The documents are attached with kind 1 only after all their DOC_CORRESPONDENCE rows
            // exist, which is what places them in the correspondence list.
            return AddToOrderDoc(iSharedOrderId, oDsDocuments, 1, ref sErr);
        }

        /// <summary>Adds the files as correspondence and shows them. 1, or -1 after showing why.</summary>
        private int AddCorrespondenceFiles(string[] asFiles, int iParentCorrId)
        {
            string sErr = string.Empty;
            if (asFiles == null || asFiles.Length == 0)
                return 0;
            // The list is reloaded even after a failure, so anything already filed shows up.
            int iRet = AddCorrespondence(asFiles, iParentCorrId, ref sErr);
            if (iRet != 1)
                ShowMessage(sErr, MessageBoxIcon.Warning);
            FillCorrespondenceDetails(ref sErr);
            return iRet;
        }

        /// <summary>Makes existing documents of the vault correspondence of the order, children of iParentCorrId when above 0.</summary>
        private int ReferCorrespondence(DataSet oDsDocuments, int iParentCorrId)
        {
            string sErr = string.Empty;
            if (oDsDocuments == null)
                return 0;
            // Only a child needs a new correspondence row. Top-level callers pass documents that
            // already have one, as the query in referExistingCorrespondenceToolStripMenuItem_Click
            // ensures.
            foreach (DataRow oRow in oDsDocuments.Tables[0].Rows)
                if (iParentCorrId > 0)
                    LibData.Execute(oTools, "INSERT INTO DOC_CORRESPONDENCE (IDOC_ID, PARENT_CORR_ID, GROUP_CAPTION, MAIL_SUBJECT) SELECT @IDOC_ID, @PARENT_CORR_ID, GROUP_CAPTION, @MAIL_SUBJECT"
                        + " FROM DOC_CORRESPONDENCE WHERE IDOC_ID = @PARENT_CORR_ID", "@IDOC_ID", oRow["IDOC_ID"], "@PARENT_CORR_ID", iParentCorrId, "@MAIL_SUBJECT", oRow["DOC_NO"]);
            // The documents are attached as correspondence (kind 1), with or without a parent.
            int iRet = AddToOrderDoc(iSharedOrderId, oDsDocuments, 1, ref sErr);
            if (iRet != 1)
                ShowMessage(sErr, MessageBoxIcon.Warning);
            FillCorrespondenceDetails(ref sErr);
            return iRet;
        }

        /// <summary>
        /// Reads the messages of the order's incoming mailbox (ORDER_MASTER.MAIL_ID on the server of App.config's
        /// MailServer) into its correspondence; with DELETE_MAILS they are removed from the server. The count, or -1 with sErr.
        /// </summary>
        private int FetchMails(ref string sErr)
        {
            // Rows[0] assumes the order row exists.
            DataRow oOrder = LibData.Query(oTools, "SELECT MAIL_ID, MAIL_PASSWORD, DELETE_MAILS FROM ORDER_MASTER WHERE ORDER_ID = @ORDER_ID", "@ORDER_ID", iSharedOrderId).Rows[0];
            string sPassword = string.Empty;
            // Without an incoming mailbox there is nothing to read, so the method stops with
            // message M_16627.
            if (oOrder["MAIL_ID"].ToString().Length == 0)
            {
                sErr = MsgManager.GetMessage("M_16627");
                return -1;
            }
            // The password is stored encrypted and decrypted only when one is set; otherwise an
            // empty password is used. A failed decrypt returns -1 with the sErr it set.
            if (oOrder["MAIL_PASSWORD"].ToString().Length > 0 && Shared.Cryptography.Decrypt_String(oOrder["MAIL_PASSWORD"].ToString(), ref sPassword, ref sErr) != 1)
                return -1;
            // Each fetch writes into a new folder named by a fresh GUID under the temp path, so
            // files from different fetches never share a folder.
            string sFolder = Path.Combine(Path.GetTempPath(), "mails", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(sFolder);
            List<string> lstFiles = new List<string>();
            using (Mail.Pop3Client oClient = new Mail.Pop3Client())
            {
                oClient.Connect(ConfigurationManager.AppSettings["MailServer"]);
                oClient.Authenticate(oOrder["MAIL_ID"].ToString(), sPassword);
                for (int i = 0; i < oClient.Count; i++)
                {
                    MimeKit.MimeMessage oMail = oClient.GetMessage(i);
                    // The subject, with characters illegal in file names removed, names the file.
                    // An empty result falls back to "Mail".
                    string sName = oTools.RemoveIllegalCharacters_In_FileNames(oMail.Subject ?? string.Empty).Trim();
                    string sFile = Path.Combine(sFolder, (sName.Length > 0 ? sName : "Mail") + ".eml");
                    // Mails with the same subject get numbered names, for example "Offer.eml",
                    // "Offer (2).eml", then "Offer (3).eml".
                    for (int j = 2; File.Exists(sFile); j++)
                        sFile = Path.Combine(sFolder, (sName.Length > 0 ? sName : "Mail") + " (" + j + ").eml");
                    oMail.WriteTo(sFile);
                    lstFiles.Add(sFile);
                    // Only a DELETE_MAILS value of 1 removes each fetched message from the server;
                    // any other value leaves them there.
                    if (LibData.ToInt(oOrder["DELETE_MAILS"]) == 1)
                        oClient.DeleteMessage(i);
                }
                // All mails are filed in one AddCorrespondence call after the loop, as top-level
                // correspondence. If filing fails, -1 is returned with its sErr.
                if (lstFiles.Count > 0 && AddCorrespondence(lstFiles.ToArray(), 0, ref sErr) != 1)
                    return -1;
                oClient.Disconnect(true);
            }
            // The count of mails fetched; 0 when the mailbox was empty.
            return lstFiles.Count;
        }
        #endregion

        #region Correspondence: handlers
        private void btnConfigMail_Click(object sender, EventArgs e)
        {
            string sErr = string.Empty;
            string sPassword = string.Empty;
            try
            {
                // Rows[0] assumes the order row exists. GENEALOGY_STRING comes from the mail
                // genealogy level through the outer join, so it is empty when none is set.
                DataRow oOrder = LibData.Query(oTools, "SELECT OM.MAIL_ID, OM.OUT_MAIL_ID, OM.MAIL_PASSWORD, OM.MAIL_GENO_KEY, OM.DELETE_MAILS, OM.AUTO_FETCH_MAILS,"
                    + " OM.FETCH_CORRES_AS_DRAFT, G.GENEALOGY_STRING FROM ORDER_MASTER OM LEFT OUTER JOIN GENEALOGY G ON G.GENO_KEY = OM.MAIL_GENO_KEY"
                    + " WHERE OM.ORDER_ID = @ORDER_ID", "@ORDER_ID", iSharedOrderId).Rows[0];
                string sOutgoing = oOrder["OUT_MAIL_ID"].ToString();
                string sIncoming = oOrder["MAIL_ID"].ToString();
                string sGenealogy = oOrder["GENEALOGY_STRING"].ToString();
                int iGenoKey = LibData.ToInt(oOrder["MAIL_GENO_KEY"]);
                // Decryption is tried only when a password is stored. If it fails, the dialog
                // opens with an empty password and the error is not shown.
                if (oOrder["MAIL_PASSWORD"].ToString().Length > 0)
                    Shared.Cryptography.Decrypt_String(oOrder["MAIL_PASSWORD"].ToString(), ref sPassword, ref sErr);
                // The addresses, genealogy string and key are passed by ref to the dialog, and the
                // remaining settings are set as fields before it is shown.
                using (frmConfiguremail oConfig = new frmConfiguremail(ref oTools, ref sOutgoing, ref sIncoming, ref sGenealogy, ref iGenoKey, iSharedOrderId))
                {
                    oConfig.sMailPassword = sPassword;
                    oConfig.iDeleteMails = LibData.ToInt(oOrder["DELETE_MAILS"]);
                    oConfig.iAutoFetchMails = LibData.ToInt(oOrder["AUTO_FETCH_MAILS"]);
                    oConfig.ichkFetchMailWIPstatus = LibData.ToInt(oOrder["FETCH_CORRES_AS_DRAFT"]);
                    oConfig.StartPosition = FormStartPosition.CenterParent;
                    oConfig.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                LogAndShow(ex, "btnConfigMail_Click");
            }
        }

        private void btnFetchMails_Click(object sender, EventArgs e)
        {
            string sErr = string.Empty;
            try
            {
                // The wait cursor is reset in the finally block, so it also clears after an
                // exception.
                Cursor.Current = Cursors.WaitCursor;
                // FetchMails gives a count or -1, and only -1 shows sErr. The list is reloaded
                // either way.
                if (FetchMails(ref sErr) < 0)
                    ShowMessage(sErr, MessageBoxIcon.Warning);
                FillCorrespondenceDetails(ref sErr);
            }
            catch (Exception ex)
            {
                LogAndShow(ex, "btnFetchMails_Click");
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void gcCorrespondence_DockChanged(object sender, EventArgs e)
        {
        }

        private void gcCorrespondence_DoubleClick(object sender, EventArgs e)
        {
            showViewCorrespndance();
        }

        /// <summary>Files or mails dropped on the list or the drop box become correspondence.</summary>
        private void gcCorrespondence_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                // The "as string[]" cast gives null for data that is not a file list, and
                // AddCorrespondenceFiles treats null as nothing to add. Dropped files always
                // become top-level items.
                AddCorrespondenceFiles(e.Data.GetData(DataFormats.FileDrop) as string[], 0);
            }
            catch (Exception ex)
            {
                LogAndShow(ex, "gcCorrespondence_DragDrop");
            }
        }

        private void gcCorrespondence_DragEnter(object sender, DragEventArgs e)
        {
            // The copy effect is offered only for files and only with an order id above 0.
            // Otherwise the drop is refused before DragDrop runs.
            e.Effect = iSharedOrderId > 0 && e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        private void gcCorrespondence_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void lblDropBox_DragDrop(object sender, DragEventArgs e)
        {
            // The drop box label forwards to the list's handlers, so both drop targets behave the
            // same.
            gcCorrespondence_DragDrop(sender, e);
        }

        private void lblDropBox_DragEnter(object sender, DragEventArgs e)
        {
            gcCorrespondence_DragEnter(sender, e);
        }

        /// <summary>The selected correspondence's id, or 0 after asking for a selection.</summary>
        private int SelectedCorrespondence()
        {
            DataRow oRow = SelectedRow(gvCorrespondence);
            if (oRow == null)
                ShowMessage(MsgManager.GetMessage("M_16642"), MessageBoxIcon.Asterisk);
            // CORR_ID is the document's IDOC_ID, aliased in OrderDocuments. The 0 returned for no
            // selection is what callers test with "> 0" or "<= 0".
            return oRow == null ? 0 : Convert.ToInt32(oRow["CORR_ID"]);
        }

        /// <summary>A child of the selected correspondence, from documents of the vault.</summary>
        private void exisitingFromWrenchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                int iParent = SelectedCorrespondence();
                // A child can come from any vault document that is neither correspondence nor
                // already attached to this order.
                if (iParent > 0)
                    ReferCorrespondence(PickDocuments("Documents", "SELECT IDOC_ID, DOC_NO, DOC_TITLE FROM DOC_INFO WHERE IDOC_ID NOT IN (SELECT IDOC_ID FROM DOC_CORRESPONDENCE)"
                        + " AND IDOC_ID NOT IN (SELECT IDOC_ID FROM ORDER_DOCUMENTS WHERE ORDER_ID = @ORDER_ID) ORDER BY DOC_NO"), iParent);
            }
            catch (Exception ex)
            {
                LogAndShow(ex, "exisitingFromWrenchToolStripMenuItem_Click");
            }
        }

        private void multipleCorrespondenceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Files added this way become top-level items, each one its own group.
                AddCorrespondenceFiles(PickFiles(true), 0);
            }
            catch (Exception ex)
            {
                LogAndShow(ex, "multipleCorrespondenceToolStripMenuItem_Click");
            }
        }

        /// <summary>A child of the selected correspondence, from new files.</summary>
        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                int iParent = SelectedCorrespondence();
                if (iParent > 0)
                    AddCorrespondenceFiles(PickFiles(true), iParent);
            }
            catch (Exception ex)
            {
                LogAndShow(ex, "newToolStripMenuItem_Click");
            }
        }

        /// <summary>Correspondence of other projects, attached to this one as well.</summary>
        private void referExistingCorrespondenceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // These documents already have correspondence rows, so parent 0 only attaches them
                // to this order under their existing captions.
                ReferCorrespondence(PickDocuments("Correspondence", "SELECT DI.IDOC_ID, DI.DOC_NO, DC.MAIL_SUBJECT, OM.ORDER_NO FROM DOC_CORRESPONDENCE DC"
                    + " INNER JOIN DOC_INFO DI ON DI.IDOC_ID = DC.IDOC_ID LEFT OUTER JOIN ORDER_MASTER OM ON OM.ORDER_ID = DI.ORDER_ID"
                    + " WHERE DI.IDOC_ID NOT IN (SELECT IDOC_ID FROM ORDER_DOCUMENTS WHERE ORDER_ID = @ORDER_ID) ORDER BY DI.DOC_NO"), 0);
            }
            catch (Exception ex)
            {
                LogAndShow(ex, "referExistingCorrespondenceToolStripMenuItem_Click");
            }
        }

        private void singleCorrespondanceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                AddCorrespondenceFiles(PickFiles(false), 0);
            }
            catch (Exception ex)
            {
                LogAndShow(ex, "singleCorrespondanceToolStripMenuItem_Click");
            }
        }

        private void tsmAdd3_Click(object sender, EventArgs e)
        {
        }

        private void tsmAddchildCorr_Click(object sender, EventArgs e)
        {
        }

        private void tsmAssignWF_Click(object sender, EventArgs e)
        {
            // Workflow, check-in, check-out and details for correspondence reuse the document
            // methods, passing the correspondence view.
            AssignWorkflow(gvCorrespondence);
        }

        private void tsmCheckIn3_Click(object sender, EventArgs e)
        {
            CheckInDocument(gvCorrespondence);
        }

        private void tsmCheckOut3_Click(object sender, EventArgs e)
        {
            CheckOutDocument(gvCorrespondence);
        }

        private void tsmCopy3_Click(object sender, EventArgs e)
        {
            // The selected ids are joined with commas, for example "12,15,20", and passed on as
            // one string.
            string sDocIds = string.Empty;
            DevExpress.XtraGrid.Views.Grid.GridView gvItems = gcCorrespondence.DefaultView as DevExpress.XtraGrid.Views.Grid.GridView;
            foreach (int iRowHandle in gvItems.GetSelectedRows())
                if (gvItems.GetDataRow(iRowHandle) != null)
                    sDocIds += (sDocIds.Length > 0 ? "," : string.Empty) + gvItems.GetDataRow(iRowHandle)["IDOC_ID"].ToString();
            ShowCopyCorrespondance(sDocIds);
        }

        private void tsmDetach3_Click(object sender, EventArgs e)
        {
            ShowRemoveCorrespondence();
        }

        /// <summary>Renames the group the selected correspondence is in, for all of the order's correspondence in it.</summary>
        private void tsmEditGroupHeader_Click(object sender, EventArgs e)
        {
            string sErr = string.Empty;
            try
            {
                int iCorrId = SelectedCorrespondence();
                if (iCorrId <= 0)
                    return;
                // EditRow works on a one-row table of the selected item, with only GROUP_CAPTION
                // editable.
                DataRow oEdited = EditRow("Group header", LibData.Query(oTools, "SELECT IDOC_ID, GROUP_CAPTION FROM DOC_CORRESPONDENCE WHERE IDOC_ID = @IDOC_ID", "@IDOC_ID", iCorrId), "GROUP_CAPTION");
                if (oEdited == null)
                    return;
                // The old caption is read through the derived table C in the same statement, and
                // COALESCE treats a null caption and an empty one as the same group. Only
                // correspondence attached to this order is renamed, so another order's items with
                // the same caption keep theirs.
                LibData.Execute(oTools, "UPDATE DOC_CORRESPONDENCE SET GROUP_CAPTION = @NEW_CAPTION WHERE COALESCE(GROUP_CAPTION, '') = (SELECT CAPTION FROM"
                    + " (SELECT COALESCE(GROUP_CAPTION, '') AS CAPTION FROM DOC_CORRESPONDENCE WHERE IDOC_ID = @IDOC_ID) C)"
                    + " AND IDOC_ID IN (SELECT IDOC_ID FROM ORDER_DOCUMENTS WHERE ORDER_ID = @ORDER_ID)",
                    "@NEW_CAPTION", oEdited["GROUP_CAPTION"], "@IDOC_ID", iCorrId, "@ORDER_ID", iSharedOrderId);
                FillCorrespondenceDetails(ref sErr);
            }
            catch (Exception ex)
            {
                LogAndShow(ex, "tsmEditGroupHeader_Click");
            }
        }

        /// <summary>Sets the date a reply to the selected correspondence is expected by; the list shows it.</summary>
        private void tsmSetNotification_Click(object sender, EventArgs e)
        {
            string sErr = string.Empty;
            try
            {
                int iCorrId = SelectedCorrespondence();
                if (iCorrId <= 0)
                    return;
                // REPLAY_RECEIPT_DATE is aliased to the name the list shows, so the dialog and the
                // grid use the same column name.
                DataTable oDt = LibData.Query(oTools, "SELECT IDOC_ID, MAIL_SUBJECT, REPLAY_RECEIPT_DATE AS EXPECTED_REPLY_RECEIPT_DATE FROM DOC_CORRESPONDENCE WHERE IDOC_ID = @IDOC_ID", "@IDOC_ID", iCorrId);
                DataRow oEdited = EditRow("Expected reply", oDt, "EXPECTED_REPLY_RECEIPT_DATE");
                if (oEdited == null)
                    return;
                LibData.Execute(oTools, "UPDATE DOC_CORRESPONDENCE SET REPLAY_RECEIPT_DATE = @DATE WHERE IDOC_ID = @IDOC_ID", "@DATE", oEdited["EXPECTED_REPLY_RECEIPT_DATE"], "@IDOC_ID", iCorrId);
                FillCorrespondenceDetails(ref sErr);
            }
            catch (Exception ex)
            {
                LogAndShow(ex, "tsmSetNotification_Click");
            }
        }

        private void tsmShow3_Click(object sender, EventArgs e)
        {
            ShowDocumentDetails(gvCorrespondence);
        }

        private void tsmShowWF_Click(object sender, EventArgs e)
        {
            ShowWorkflowCorrepondance();
        }

        /// <summary>Edits the selected correspondence's subject, sender, recipients and direction (0 incoming, 1 outgoing).</summary>
        private void tsmUpdate_Click(object sender, EventArgs e)
        {
            string sErr = string.Empty;
            try
            {
                int iCorrId = SelectedCorrespondence();
                if (iCorrId <= 0)
                    return;
                DataRow oEdited = EditRow("Correspondence", LibData.Query(oTools, "SELECT IDOC_ID, MAIL_SUBJECT, MAIL_FROM, MAIL_TO, MAIL_DIRECTION FROM DOC_CORRESPONDENCE WHERE IDOC_ID = @IDOC_ID",
                    "@IDOC_ID", iCorrId), "MAIL_SUBJECT", "MAIL_FROM", "MAIL_TO", "MAIL_DIRECTION");
                if (oEdited == null)
                    return;
                // Any direction other than 1 is stored as 0 (incoming).
                LibData.Execute(oTools, "UPDATE DOC_CORRESPONDENCE SET MAIL_SUBJECT = @MAIL_SUBJECT, MAIL_FROM = @MAIL_FROM, MAIL_TO = @MAIL_TO, MAIL_DIRECTION = @MAIL_DIRECTION WHERE IDOC_ID = @IDOC_ID",
                    "@MAIL_SUBJECT", oEdited["MAIL_SUBJECT"], "@MAIL_FROM", oEdited["MAIL_FROM"], "@MAIL_TO", oEdited["MAIL_TO"], "@MAIL_DIRECTION", LibData.ToInt(oEdited["MAIL_DIRECTION"]) == 1 ? 1 : 0, "@IDOC_ID", iCorrId);
                FillCorrespondenceDetails(ref sErr);
            }
            catch (Exception ex)
            {
                LogAndShow(ex, "tsmUpdate_Click");
            }
        }

        private void tsmView3_Click(object sender, EventArgs e)
        {
            showViewCorrespndance();
        }
        #endregion

        #region Reference
        /// <summary>The orders this one refers to (oDsReference, keyed on REF_ORDER_ID; tree xtlRO) and those referring to it (xtlRefO).</summary>
        private void FillReferenceDetails(ref string sErr)
        {
            try
            {
                // The orders this one refers to come from ORDER_REF rows where it is ORDER_ID. The
                // key on REF_ORDER_ID means a duplicate reference would fail here and be logged.
                DataTable oDtRef = LibData.Query(oTools, "SELECT R.REF_ORDER_ID, OM.ORDER_NO, OM.ORDER_DESCRIPTION FROM ORDER_REF R INNER JOIN ORDER_MASTER OM ON OM.ORDER_ID = R.REF_ORDER_ID"
                    + " WHERE R.ORDER_ID = @ORDER_ID ORDER BY OM.ORDER_NO", "@ORDER_ID", iSharedOrderId);
                oDtRef.PrimaryKey = new DataColumn[] { oDtRef.Columns["REF_ORDER_ID"] };
                // Clearing first leaves oDsReference holding only the table just read.
                oDsReference.Tables.Clear();
                oDsReference.Tables.Add(oDtRef);
                xtlRO.KeyFieldName = "REF_ORDER_ID";
                xtlRO.DataSource = oDtRef;
                xtlRefO.KeyFieldName = "REF_ORDER_ID";
                // The reverse direction reads rows where this order is REF_ORDER_ID and aliases
                // their ORDER_ID as REF_ORDER_ID. Both trees then share one key name, which
                // btnGotoNew_Click reads.
                xtlRefO.DataSource = LibData.Query(oTools, "SELECT R.ORDER_ID AS REF_ORDER_ID, OM.ORDER_NO, OM.ORDER_DESCRIPTION FROM ORDER_REF R INNER JOIN ORDER_MASTER OM"
                    + " ON OM.ORDER_ID = R.ORDER_ID WHERE R.REF_ORDER_ID = @ORDER_ID ORDER BY OM.ORDER_NO", "@ORDER_ID", iSharedOrderId);
                // Rebinding can change the selection without raising the events, so the button
                // states are refreshed by hand.
                xtlRO_SelectionChanged(xtlRO, EventArgs.Empty);
                xtlRefO_SelectionChanged(xtlRefO, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                sErr = ex.Message;
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "FillReferenceDetails", this.Name, "WorkOrder"); }
                catch { }
            }
        }

        /// <summary>The orders the user picks to refer to (this.oDs, read by InsertToOrderReference); none when cancelled.</summary>
        private void ShowAvailableOrders()
        {
            string sErr = string.Empty;
            DataSet oDsOrders = new DataSet();
            // A successful search with at least one table becomes oDs. Otherwise oDs gets an empty
            // table with an ORDER_ID column, so InsertToOrderReference finds no rows rather than
            // no table.
            if (new Search.CommomSearch(ref oTools).Get_Order(ref oDsOrders, true, ref sErr) == 1 && oDsOrders.Tables.Count > 0)
                oDs = oDsOrders;
            else
            {
                oDs = new DataSet();
                oDs.Tables.Add().Columns.Add("ORDER_ID");
                if (sErr.Length > 0)
                    ShowMessage(sErr, MessageBoxIcon.Warning);
            }
        }

        /// <summary>Opens the order in a window of its own.</summary>
        private void OpenOrder(object oOrderId)
        {
            // The constructor takes the session by ref, so a local copy is passed and this form's
            // oTools field is not what gets handed over.
            Shared.Tools oOrderTools = oTools;
            frmOrder oOrder = new frmOrder(ref oOrderTools, Convert.ToInt32(oOrderId), "Explorer", -1, PROJECT_ENQUIRY);
            oOrder.Show();
        }

        /// <summary>Adds the line items of the selected referenced order (an enquiry's) that this order does not have yet.</summary>
        private void btnAddlineitems_Click(object sender, EventArgs e)
        {
            try
            {
                if (xtlRO.Selection.Count == 0)
                    return;
                // NOT EXISTS skips items this order already has with the same OBJECT_ID and
                // OBJECT_TYPE, so running it twice adds nothing the second time. Items are copied
                // in the referenced order's SL_NO order.
                DataTable oDtItems = LibData.Query(oTools, "SELECT OBJECT_ID, OBJECT_TYPE, QUANTITY, UOM_CODE, CUSTOMER_PART_NUMBER, REQUIRED_DELIVERY_DATE FROM ORDER_LINE_ITEMS R"
                    + " WHERE ORDER_ID = @REF_ORDER_ID AND NOT EXISTS (SELECT 1 FROM ORDER_LINE_ITEMS O WHERE O.ORDER_ID = @ORDER_ID AND O.OBJECT_ID = R.OBJECT_ID AND O.OBJECT_TYPE = R.OBJECT_TYPE)"
                    + " ORDER BY SL_NO", "@REF_ORDER_ID", xtlRO.Selection[0]["REF_ORDER_ID"], "@ORDER_ID", iSharedOrderId);
                // NextLineItemNo is queried again for each insert. For example, an order with
                // items 1 to 3 gets 4, 5 and 6 for three copied items.
                foreach (DataRow oRow in oDtItems.Rows)
                    LibData.Execute(oTools, "INSERT INTO ORDER_LINE_ITEMS (ORDER_ID, OBJECT_ID, OBJECT_TYPE, SL_NO, QUANTITY, UOM_CODE, CUSTOMER_PART_NUMBER, REQUIRED_DELIVERY_DATE)"
                        + " VALUES (@ORDER_ID, @OBJECT_ID, @OBJECT_TYPE, @SL_NO, @QUANTITY, @UOM_CODE, @CUSTOMER_PART_NUMBER, @REQUIRED_DELIVERY_DATE)", "@ORDER_ID", iSharedOrderId,
                        "@OBJECT_ID", oRow["OBJECT_ID"], "@OBJECT_TYPE", oRow["OBJECT_TYPE"], "@SL_NO", NextLineItemNo(), "@QUANTITY", oRow["QUANTITY"], "@UOM_CODE", oRow["UOM_CODE"],
                        "@CUSTOMER_PART_NUMBER", oRow["CUSTOMER_PART_NUMBER"], "@REQUIRED_DELIVERY_DATE", oRow["REQUIRED_DELIVERY_DATE"]);
                // The count is shown even when it is 0.
                ShowMessage(oDtItems.Rows.Count + " line item(s) added.", MessageBoxIcon.Information);
                FillLineItems();
            }
            catch (Exception ex)
            {
                LogAndShow(ex, "btnAddlineitems_Click");
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            string sErr = string.Empty;
            if (xtlRO.Selection.Count == 0)
                return;
            // The message is shown only when sErr holds text, and the button states are refreshed
            // afterwards in any case.
            if (DeleteReference(ref sErr) != 1 && sErr.Length > 0)
                MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            xtlRO_SelectionChanged(xtlRO, EventArgs.Empty);
        }

        private void btnGotoNew_Click(object sender, EventArgs e)
        {
            try
            {
                // This opens an order that refers to this one, taken from the reverse tree.
                if (xtlRefO.Selection.Count > 0)
                    OpenOrder(xtlRefO.Selection[0]["REF_ORDER_ID"]);
            }
            catch (Exception ex)
            {
                LogAndShow(ex, "btnGotoNew_Click");
            }
        }

        private void btnGoto_Click(object sender, EventArgs e)
        {
            try
            {
                if (xtlRO.Selection.Count > 0)
                    OpenOrder(xtlRO.Selection[0]["REF_ORDER_ID"]);
            }
            catch (Exception ex)
            {
                LogAndShow(ex, "btnGoto_Click");
            }
        }

        private void xtlRO_AfterFocusNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            // The focus events forward to the selection handler, so the buttons follow whichever
            // way the node changed.
            xtlRO_SelectionChanged(sender, e);
        }

        private void xtlRO_Click(object sender, EventArgs e)
        {
        }

        private void xtlRO_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            xtlRO_SelectionChanged(sender, e);
        }

        private void xtlRO_MouseDown(object sender, MouseEventArgs e)
        {
        }

        /// <summary>Remove, go to and add line items need a referenced order chosen.</summary>
        private void xtlRO_SelectionChanged(object sender, EventArgs e)
        {
            // Removing, going to an order and copying line items all need a chosen referenced
            // order.
            btnDelete.Enabled = btnGoto.Enabled = btnAddlineitems.Enabled = xtlRO.Selection.Count > 0;
        }

        private void xtlRefO_AfterFocusNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            xtlRefO_SelectionChanged(sender, e);
        }

        private void xtlRefO_Click(object sender, EventArgs e)
        {
        }

        private void xtlRefO_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void xtlRefO_SelectionChanged(object sender, EventArgs e)
        {
            btnGotoNew.Enabled = xtlRefO.Selection.Count > 0;
        }
        #endregion

        #region Line items
        /// <summary>
        /// The order's line items (ORDER_LINE_ITEMS): parts (OBJECT_TYPE PART) and BOMs (OBJECT_ID a BOM_ID, shown by
        /// its part); LINE_ITEM_STATUS 0 open, 1 in progress (accepted), 2 closed (regretted).
        /// </summary>
        private void FillLineItems()
        {
            try
            {
                // BOM_HDR is joined only for rows that are not parts. The CASE then picks the
                // part: a PART row with OBJECT_ID 42 shows part 42, while a BOM row with OBJECT_ID
                // 7 shows the part of BOM 7. DOC_COUNT counts each item's attached documents in a
                // correlated subquery.
                DataTable oDt = LibData.Query(oTools, "SELECT LI.ORD_LINE_ITEM_ID, LI.OBJECT_ID, LI.OBJECT_TYPE, LI.SL_NO, LI.LINE_ITEM_STATUS, LI.QUANTITY, LI.UOM_CODE,"
                    + " U.UOM_DESC AS UOM, LI.CUSTOMER_PART_NUMBER, LI.RESPONSE_DATE, LI.REQUIRED_DELIVERY_DATE, LI.COMPLETED_BY, LI.COMPLETED_ON, PM.PART_ID, PM.PART_NO,"
                    + " PM.PART_DESC, G.GENEALOGY_STRING, (SELECT COUNT(*) FROM ORDER_LINE_ITEM_DOCS D WHERE D.ORD_LINE_ITEM_ID = LI.ORD_LINE_ITEM_ID) AS DOC_COUNT"
                    + " FROM ORDER_LINE_ITEMS LI LEFT OUTER JOIN BOM_HDR B ON LI.OBJECT_TYPE <> @PART AND B.BOM_ID = LI.OBJECT_ID"
                    + " LEFT OUTER JOIN PART_MASTER PM ON PM.PART_ID = CASE WHEN LI.OBJECT_TYPE = @PART THEN LI.OBJECT_ID ELSE B.PART_ID END"
                    + " LEFT OUTER JOIN GENEALOGY G ON G.GENO_KEY = PM.GENO_KEY LEFT OUTER JOIN UOM_MSTR U ON U.UOM_CODE = LI.UOM_CODE"
                    + " WHERE LI.ORDER_ID = @ORDER_ID ORDER BY LI.SL_NO", "@PART", (int)Shared.NucleusEnumerators.ObjectType.PART, "@ORDER_ID", iSharedOrderId);
                oDt.Columns.Add("OBJECT", typeof(string));
                oDt.Columns.Add("DOC_ATTACH", typeof(int));
                foreach (DataRow oRow in oDt.Rows)
                {
                    // The "Part" and "BOM" texts are what cmnuLineItems_Opening and tsmiopen_Click
                    // compare against.
                    oRow["OBJECT"] = LibData.ToInt(oRow["OBJECT_TYPE"]) == (int)Shared.NucleusEnumerators.ObjectType.PART ? "Part" : "BOM";
                    // DOC_ATTACH turns the count into a 0/1 flag for the grid.
                    oRow["DOC_ATTACH"] = LibData.ToInt(oRow["DOC_COUNT"]) > 0 ? 1 : 0;
                }
                // The computed values were written as edits, so they are accepted before binding.
                oDt.AcceptChanges();
                grdLineItems.DataSource = oDt;
            }
            catch (Exception ex)
            {
                // A failure is only logged, and the grid keeps its earlier data.
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "FillLineItems", this.Name, "WorkOrder"); }
                catch { }
            }
        }

        private int NextLineItemNo()
        {
            // The next number is the order's highest SL_NO plus 1, or 1 for an order without
            // items.
            return LibData.ToInt(LibData.Scalar(oTools, "SELECT COALESCE(MAX(SL_NO), 0) + 1 FROM ORDER_LINE_ITEMS WHERE ORDER_ID = @ORDER_ID", "@ORDER_ID", iSharedOrderId));
        }

        /// <summary>The selected line items' rows (none after asking for a selection).</summary>
        private List<DataRow> SelectedLineItems()
        {
            // Handles without a data row are dropped. An empty list comes back after the prompt,
            // and callers test its Count.
            List<DataRow> lstRows = gridView8.GetSelectedRows().Select(h => gridView8.GetDataRow(h)).Where(r => r != null).ToList();
            if (lstRows.Count == 0)
                ShowMessage("Please select a line item.", MessageBoxIcon.Asterisk);
            return lstRows;
        }

        /// <summary>Sets the status of the line items: accepted (1) or regretted (2, which closes them), with the response date.</summary>
        private void SetLineItemStatus(IEnumerable<DataRow> aoRows, int iStatus)
        {
            // RESPONSE_DATE is set every time. Regretting (2) also records who closed the item and
            // when, while any other status writes null there, so accepting a regretted item clears
            // both.
            foreach (DataRow oRow in aoRows)
                LibData.Execute(oTools, "UPDATE ORDER_LINE_ITEMS SET LINE_ITEM_STATUS = @STATUS, RESPONSE_DATE = @NOW, COMPLETED_BY = @BY, COMPLETED_ON = @ON WHERE ORD_LINE_ITEM_ID = @ID",
                    "@STATUS", iStatus, "@NOW", DateTime.Now, "@BY", iStatus == 2 ? oTools.LoginName : null, "@ON", iStatus == 2 ? (object)DateTime.Now : null, "@ID", oRow["ORD_LINE_ITEM_ID"]);
            // The grid is reloaded once, after all the updates.
            FillLineItems();
        }

        /// <summary>
        /// Attaches documents to the selected part line item (design-driven parts only): new ones made of asFiles,
        /// or the existing ones of oDsExisting; each is also linked to the part as a reference.
        /// </summary>
        private int AddLineItemDocuments(string[] asFiles, DataSet oDsExisting)
        {
            string sErr = string.Empty;
            int iStatus = 0;
            List<DataRow> lstRows = SelectedLineItems();
            // Nothing is done (0) without a selected line item or without files or documents to
            // attach.
            if (lstRows.Count == 0 || ((asFiles == null || asFiles.Length == 0) && oDsExisting == null))
                return 0;
            // Only the first selected line item gets the documents.
            int iLineItemId = Convert.ToInt32(lstRows[0]["ORD_LINE_ITEM_ID"]);
            // Only an iStatus of 1 from checkPartProperty lets the documents through; any other
            // value returns 0 without a message here.
            checkPartProperty(iLineItemId, ref iStatus);
            if (iStatus != 1)
                return 0;
            // Existing documents are used as passed, and only files go through AddDocuments to
            // become new vault documents.
            DataSet oDsDocuments = oDsExisting;
            if (oDsDocuments == null && new Document.DocumentTools(ref oTools).AddDocuments(asFiles, iSharedOrderId, ref oDsDocuments, ref sErr) != 1)
            {
                ShowMessage(sErr, MessageBoxIcon.Warning);
                return -1;
            }
            // The documents are linked to the line item with kind 0 before they are linked to the
            // part.
            if (AddLineitemDoc(iSharedOrderId, iLineItemId, oDsDocuments, 0, ref sErr) != 1)
            {
                ShowMessage(sErr, MessageBoxIcon.Warning);
                return -1;
            }
            foreach (DataRow oDoc in oDsDocuments.Tables[0].Rows)
            {
                DataSet oDsDetails = new DataSet();
                // INT_REV_NO is read fresh for each document, so addDocumentToPart gets its
                // current revision.
                oDsDetails.Tables.Add(LibData.Query(oTools, "SELECT IDOC_ID, INT_REV_NO FROM DOC_INFO WHERE IDOC_ID = @IDOC_ID", "@IDOC_ID", oDoc["IDOC_ID"]));
                addDocumentToPart(iSharedOrderId, iLineItemId, oDsDetails);
            }
            FillLineItems();
            return 1;
        }

        /// <summary>Adds a part the user picks as a new open line item.</summary>
        private void ntnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the first row of the search results is used.
                using (PartMaster.frmPartSearch oSearch = new PartMaster.frmPartSearch(ref oTools, (int)Shared.Enumerators.Objects.Parts))
                {
                    if (oSearch.ShowDialog(this) != DialogResult.OK || oSearch.PropDsSearchResults == null)
                        return;
                    DataRow oPart = oSearch.PropDsSearchResults.Tables[0].Rows[0];
                    // A new line item starts with quantity 1, the part's own unit and the next
                    // line number.
                    LibData.Execute(oTools, "INSERT INTO ORDER_LINE_ITEMS (ORDER_ID, OBJECT_ID, OBJECT_TYPE, SL_NO, QUANTITY, UOM_CODE) VALUES (@ORDER_ID, @OBJECT_ID, @OBJECT_TYPE, @SL_NO, 1, @UOM_CODE)",
                        "@ORDER_ID", iSharedOrderId, "@OBJECT_ID", oPart["PART_ID"], "@OBJECT_TYPE", (int)Shared.NucleusEnumerators.ObjectType.PART, "@SL_NO", NextLineItemNo(), "@UOM_CODE", oPart["UOM_CODE"]);
                }
                FillLineItems();
            }
            catch (Exception ex)
            {
                LogAndShow(ex, "ntnAdd_Click");
            }
        }

        /// <summary>Edits the selected line item's quantity, unit, customer part number and required delivery date.</summary>
        private void btnProperties_Click(object sender, EventArgs e)
        {
            try
            {
                List<DataRow> lstRows = SelectedLineItems();
                if (lstRows.Count == 0)
                    return;
                // Only the first selected item is edited.
                DataRow oEdited = EditRow("Line item " + lstRows[0]["SL_NO"], LibData.Query(oTools, "SELECT ORD_LINE_ITEM_ID, QUANTITY, UOM_CODE, CUSTOMER_PART_NUMBER, REQUIRED_DELIVERY_DATE"
                    + " FROM ORDER_LINE_ITEMS WHERE ORD_LINE_ITEM_ID = @ID", "@ID", lstRows[0]["ORD_LINE_ITEM_ID"]), "QUANTITY", "UOM_CODE", "CUSTOMER_PART_NUMBER", "REQUIRED_DELIVERY_DATE");
                if (oEdited == null)
                    return;
                LibData.Execute(oTools, "UPDATE ORDER_LINE_ITEMS SET QUANTITY = @QUANTITY, UOM_CODE = @UOM_CODE, CUSTOMER_PART_NUMBER = @CUSTOMER_PART_NUMBER,"
                    + " REQUIRED_DELIVERY_DATE = @DATE WHERE ORD_LINE_ITEM_ID = @ID", "@QUANTITY", oEdited["QUANTITY"], "@UOM_CODE", oEdited["UOM_CODE"],
                    "@CUSTOMER_PART_NUMBER", oEdited["CUSTOMER_PART_NUMBER"], "@DATE", oEdited["REQUIRED_DELIVERY_DATE"], "@ID", lstRows[0]["ORD_LINE_ITEM_ID"]);
                FillLineItems();
            }
            catch (Exception ex)
            {
                LogAndShow(ex, "btnProperties_Click");
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            try
            {
                List<DataRow> lstRows = SelectedLineItems();
                // The confirmation defaults to No, so pressing Enter keeps the items.
                if (lstRows.Count == 0 || MessageBox.Show(this, "Do you want to remove the selected line item(s)?", oTools.ApplicationName, MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                    return;
                foreach (DataRow oRow in lstRows)
                {
                    // The item's document links are deleted before the item itself, so no
                    // ORDER_LINE_ITEM_DOCS row is left pointing at a removed line item.
                    LibData.Execute(oTools, "DELETE FROM ORDER_LINE_ITEM_DOCS WHERE ORD_LINE_ITEM_ID = @ID", "@ID", oRow["ORD_LINE_ITEM_ID"]);
                    LibData.Execute(oTools, "DELETE FROM ORDER_LINE_ITEMS WHERE ORD_LINE_ITEM_ID = @ID", "@ID", oRow["ORD_LINE_ITEM_ID"]);
                }
                FillLineItems();
            }
            catch (Exception ex)
            {
                LogAndShow(ex, "btnRemove_Click");
            }
        }

        private void cmnuAccept_Click(object sender, EventArgs e)
        {
            try
            {
                SetLineItemStatus(SelectedLineItems(), 1);
            }
            catch (Exception ex)
            {
                LogAndShow(ex, "cmnuAccept_Click");
            }
        }

        private void cmnuiacceptAll_Click(object sender, EventArgs e)
        {
            try
            {
                // Table.Select picks every open item (status 0) in the whole table, whatever is
                // selected. When the view's source is not a DataView, nothing happens.
                DataView oDv = gridView8.DataSource as DataView;
                if (oDv != null)
                    SetLineItemStatus(oDv.Table.Select("LINE_ITEM_STATUS = 0"), 1);
            }
            catch (Exception ex)
            {
                LogAndShow(ex, "cmnuiacceptAll_Click");
            }
        }

        private void cmnuiregret_Click(object sender, EventArgs e)
        {
            try
            {
                SetLineItemStatus(SelectedLineItems(), 2);
            }
            catch (Exception ex)
            {
                LogAndShow(ex, "cmnuiregret_Click");
            }
        }

        private void cmnuLineItems_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The menu follows the first selected row, and only the "Part" text marks a part.
            DataRow oRow = gridView8.GetSelectedRows().Select(h => gridView8.GetDataRow(h)).FirstOrDefault(r => r != null);
            bool bPart = oRow != null && oRow["OBJECT"].ToString() == "Part";
            cmnuiadd.Enabled = iSharedOrderId > 0;
            cmnuiacceptAll.Enabled = gridView8.RowCount > 0;
            foreach (ToolStripItem oItem in new ToolStripItem[] { cmnuAccept, cmnuiregret, tsmiopen, cmnuiproperties, cmnuiremove })
                oItem.Enabled = oRow != null;
            // Documents can be added only to part items, and the BOM view is offered only for BOM
            // items.
            cmnuiaddDocument.Enabled = bPart;
            tsmViewBom.Enabled = oRow != null && !bPart;
        }

        private void cmnuexistingDocument_Click(object sender, EventArgs e)
        {
            try
            {
                // The picker offers any vault document that is not correspondence.
                if (gridView8.SelectedRowsCount > 0)
                    AddLineItemDocuments(null, PickDocuments("Documents", "SELECT IDOC_ID, DOC_NO, DOC_TITLE FROM DOC_INFO WHERE IDOC_ID NOT IN (SELECT IDOC_ID FROM DOC_CORRESPONDENCE) ORDER BY DOC_NO"));
            }
            catch (Exception ex)
            {
                LogAndShow(ex, "cmnuexistingDocument_Click");
            }
        }

        private void cmnuiadd_Click(object sender, EventArgs e)
        {
            ntnAdd_Click(sender, e);
        }

        private void cmnuimultipleDocuments_Click(object sender, EventArgs e)
        {
            try
            {
                // The multi-select picker may give several files, and all of them go to the first
                // selected line item.
                if (gridView8.SelectedRowsCount > 0)
                    AddLineItemDocuments(PickFiles(true), null);
            }
            catch (Exception ex)
            {
                LogAndShow(ex, "cmnuimultipleDocuments_Click");
            }
        }

        private void cmnuiproperties_Click(object sender, EventArgs e)
        {
            btnProperties_Click(sender, e);
        }

        private void cmnuiremove_Click(object sender, EventArgs e)
        {
            btnRemove_Click(sender, e);
        }

        private void cmnuisingleDocument_Click(object sender, EventArgs e)
        {
            try
            {
                if (gridView8.SelectedRowsCount > 0)
                    AddLineItemDocuments(PickFiles(false), null);
            }
            catch (Exception ex)
            {
                LogAndShow(ex, "cmnuisingleDocument_Click");
            }
        }

        private void grdLineItems_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-clicking runs the same code as the Open menu item.
            tsmiopen_Click(sender, e);
        }

        private void grdLineItems_MouseMove(object sender, MouseEventArgs e)
        {
        }

        /// <summary>Opens the selected line item: a BOM's header, or the part's master data.</summary>
        private void tsmiopen_Click(object sender, EventArgs e)
        {
            try
            {
                List<DataRow> lstRows = SelectedLineItems();
                if (lstRows.Count == 0)
                    return;
                // A row not marked "Part" is a BOM and goes to the BOM view. A part shows its
                // master data, and Rows[0] assumes the part row exists.
                if (lstRows[0]["OBJECT"].ToString() != "Part")
                    tsmViewBom_Click(sender, e);
                else
                    ShowRowDetails(lstRows[0]["PART_NO"].ToString(), LibData.Query(oTools, "SELECT PM.PART_NO, PM.PART_DESC, PG.GROUP_CODE, PM.UOM_CODE, G.GENEALOGY_STRING, PM.IS_DESIGN_DRIVEN"
                        + " FROM PART_MASTER PM LEFT OUTER JOIN PART_GROUP_MSTR PG ON PG.GROUP_ID = PM.GROUP_ID LEFT OUTER JOIN GENEALOGY G ON G.GENO_KEY = PM.GENO_KEY"
                        + " WHERE PM.PART_ID = @PART_ID", "@PART_ID", lstRows[0]["OBJECT_ID"]).Rows[0]);
            }
            catch (Exception ex)
            {
                LogAndShow(ex, "tsmiopen_Click");
            }
        }
        #endregion
    }
}
