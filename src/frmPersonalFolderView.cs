/*
 * Loads the caller's rows into a grid, adds a read-only column for each custom characteristic
 * defined for the folder type, and lets the user edit and save those characteristic values. On
 * load, FillGrid copies the caller's first table, adds the ERROR and IS_CUST_FAIL columns and
 * binds that copy; the characteristic definitions it fetched stay in oDsCustum. Every focused-row,
 * focused-column or selection change calls ShowCustomCharacteristics, which picks the editor and
 * edit permission for the focused column. The LOV button editor opens a search dialog and writes
 * the chosen values into the selected rows. Apply and OK both call Save, which runs
 * saveCustomCharacteristics for each row and reads the shared iSucess field to decide which
 * message to show and whether OK closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Shared;
using CustomProperties;
using Document;
using System.Linq;


namespace WorkOrder
{
    public partial class frmPersonalFolderView : Form
    {
        /// <summary>
        /// Supplied by the ref constructors and used for data access, error logging, CompileSQL and
        /// the application name; the parameterless constructor leaves it unset.
        /// </summary>
        Tools oTools;
        /// <summary>
        /// Only Tables[0] is read, and FillGrid binds a copy of it, so grid edits and the added
        /// columns never reach the caller's table.
        /// </summary>
        DataSet oDsDocuments = new DataSet();
        /// <summary>
        /// 1 or 0 selects the definition query, the item caption, the revision column and the
        /// object type passed to the DocumentTools and Custom calls; any other value, such as the
        /// default -1, skips all of those branches.
        /// </summary>
        int iFolderType = -1;
        /// <summary>
        /// The table bound to the grid; FillGrid adds the ERROR and IS_CUST_FAIL columns to it, and
        /// Save replaces it with a fresh copy of the grid's data after every save.
        /// </summary>
        DataSet oDsCopy;
        /// <summary>
        /// Characteristic definitions from the FillGrid query, one row per characteristic and class
        /// pair with FIELD_NAME, LOV_TYPE, DATA_TYPE, IS_OBSOLETE, CLASS_ID and CHAR_ID;
        /// ShowCustomCharacteristics looks up the focused column here.
        /// </summary>
        DataSet oDsCustum = new DataSet();
        /// <summary>
        /// Columns built by FillGrid, cleared before each build and added to gView in a single
        /// AddRange.
        /// </summary>
        List<DevExpress.XtraGrid.Columns.GridColumn> grdlstcl = new List<DevExpress.XtraGrid.Columns.GridColumn>();
        DevExpress.XtraGrid.Columns.GridColumn GrdChare = null;
        DevExpress.XtraGrid.Columns.GridColumn gcComments = new DevExpress.XtraGrid.Columns.GridColumn();
        /// <summary>
        /// True when OK was pressed and false for Apply; Save closes the form only when it is true
        /// and no row failed.
        /// </summary>
        bool bApply = false;
        /// <summary>
        /// Set from the LOV definition of the focused column and passed to frmSearchLOV; an empty
        /// CLASS_ID or CHAR_ID keeps the value from the previous focus.
        /// </summary>
        int iCurClassId = -1;
        int icurCharId = -1;
        /// <summary>
        /// Running visible index for the added columns, seeded from the designer columns that are
        /// already visible.
        /// </summary>
        int grdcolcount = 0;
        /// <summary>
        /// Holds the outcome of whichever row last set it: the SaveCustomChar result, or -1 when
        /// validation fails. Save does not reset it, and a row with no characteristic values leaves
        /// it unchanged, so Save reads the last value written across its loop.
        /// </summary>
        int iSucess = 0;

        /// <summary>
        /// Constructor
        /// </summary>
        public frmPersonalFolderView()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="roTools"></param>
        public frmPersonalFolderView(ref Tools roTools)
        {
            InitializeComponent();
            oTools = roTools;
        }
        /// <summary>
        ///  Constructor
        /// </summary>
        /// <param name="roTools"></param>
        /// <param name="iFolderTpe"></param>
        /// <param name="oDs"></param>
        public frmPersonalFolderView(ref Tools roTools, int iFolderTpe, DataSet oDs)
        {
            InitializeComponent();
            oTools = roTools;
            iFolderType = iFolderTpe;
            // Kept by reference; FillGrid works only on a copy of its first table.
            oDsDocuments = oDs;
        }
        //Form_Load Event 
        private void frmPersonalFolderView_Load(object sender, EventArgs e)
        {
            try
            {
                // A failure here is logged and the form still opens, with whatever columns were
                // added before the exception.
                FillGrid();
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "frmPersonalFolderView", this.Name, "WorkOrder");
                }
                catch { }
            }
        }
        //to fill devexpress grid
        private void FillGrid()
        {
            string[] sCmd = new string[1];
            string sMessage = string.Empty;
            oDsCopy = new DataSet();
            // The copy keeps the added columns and the user's edits away from the caller's table.
            oDsCopy.Tables.Add(oDsDocuments.Tables[0].Copy());
            DataTable dt = new DataTable();
            int iRetun = -1;
            // The added characteristic columns are numbered after the existing visible ones; with
            // 3 visible, the first added column gets index 4 and the next gets 5.
            if (gView.VisibleColumns.Count > 0)
                grdcolcount = gView.VisibleColumns.Count;
            // The two queries are identical except for the object type, 1 or 0, used in both the
            // join and the WHERE clause.
            if (iFolderType == 1)
            {
                sCmd[0] = "*,SELECT DISTINCT CCM.CHAR_NAME, COT.FIELD_NAME, CCCM.CHAR_ID,CCCM.CLASS_ID, \r\n                       CCM.TABLE_ID,CCM.DATA_TYPE, CCM.LOV_TYPE, CCCM.IS_OBSOLETE\r\n                       FROM dbo.CUSTOM_CHAR_MSTR AS CCM LEFT OUTER JOIN dbo.CUSTOM_CLASS_CHAR_MSTR AS CCCM ON CCM.CHAR_ID = CCCM.CHAR_ID\r\n                       LEFT OUTER JOIN dbo.CUSTOM_OBJ_TYPE_CLASS_LINK AS COTCL ON CCCM.CLASS_ID = COTCL.CLASS_ID\r\n                       INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COT ON CCM.CHAR_ID = COT.CHAR_ID AND COT.OBJECT_TYPE = 1\r\n                       WHERE    (COTCL.OBJ_TYPE = 1)";
            }
            else if (iFolderType == 0)
            {
                sCmd[0] = "*,SELECT DISTINCT CCM.CHAR_NAME, COT.FIELD_NAME, CCCM.CHAR_ID,CCCM.CLASS_ID,\r\n                       CCM.TABLE_ID,CCM.DATA_TYPE, CCM.LOV_TYPE, CCCM.IS_OBSOLETE\r\n                       FROM dbo.CUSTOM_CHAR_MSTR AS CCM LEFT OUTER JOIN dbo.CUSTOM_CLASS_CHAR_MSTR AS CCCM ON CCM.CHAR_ID = CCCM.CHAR_ID\r\n                       LEFT OUTER JOIN dbo.CUSTOM_OBJ_TYPE_CLASS_LINK AS COTCL ON CCCM.CLASS_ID = COTCL.CLASS_ID\r\n                        INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COT ON CCM.CHAR_ID = COT.CHAR_ID AND COT.OBJECT_TYPE = 0\r\n                       WHERE    (COTCL.OBJ_TYPE = 0)";
            }
            // Only a return of 1 is treated as success; any other result adds no characteristic
            // columns, but the rest of the grid setup still runs.
            iRetun = oTools.GetData(oTools.Native, sCmd, ref oDsCustum, ref sMessage);
            if (iRetun == 1)
            {
                // The distinct view collapses rows that repeat a characteristic across several
                // classes, so a characteristic linked to two classes yields two definition rows
                // but only one column.
                dt = new DataView(oDsCustum.Tables[0]).ToTable(true, new string[] { "CHAR_NAME", "FIELD_NAME", "TABLE_ID" });
                grdlstcl.Clear();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    GrdChare = new DevExpress.XtraGrid.Columns.GridColumn();
                    GrdChare.Caption = dt.Rows[i]["CHAR_NAME"].ToString();
                    // Binds the column to the document table's column of the same name, so the
                    // characteristic's value shows only when the caller's table has that column.
                    GrdChare.FieldName = dt.Rows[i]["FIELD_NAME"].ToString();
                    GrdChare.Name = "gcChar_1" + dt.Rows[i]["FIELD_NAME"].ToString().Trim();
                    // Every characteristic column starts read-only; ShowCustomCharacteristics
                    // grants editing when the column takes focus.
                    GrdChare.OptionsColumn.AllowEdit = false;
                    GrdChare.Width = 150;
                    // The compound assignment increments first and then uses the new value as the
                    // index.
                    GrdChare.VisibleIndex = grdcolcount += 1;
                    grdlstcl.Add(GrdChare);
                    GrdChare = null;
                }
            }
            DevExpress.XtraGrid.Columns.GridColumn[] arry_clumns = grdlstcl.ToArray();
            gView.Columns.AddRange(arry_clumns);
            gView.RefreshData();
            arry_clumns = null;
            if (iFolderType == 1)
                gcItemNo.Caption = WMsg.MsgManager.GetCaptions("M_6");
            else if (iFolderType == 0)
                gcItemNo.Caption = WMsg.MsgManager.GetCaptions("M_177");
            gcItemNo.OptionsColumn.AllowEdit = false;
            // The designer's gComments and gCustomFail columns bind to these two fields, and
            // saveCustomCharacteristics fills them for each row.
            oDsCopy.Tables[0].Columns.Add("ERROR", typeof(string));
            oDsCopy.Tables[0].Columns.Add("IS_CUST_FAIL", typeof(int));
            // Marks every copied row as unchanged before binding.
            oDsCopy.AcceptChanges();
            gdPersonalView.DataSource = oDsCopy.Tables[0];
            // Places the comment column after all the data columns; with 12 table columns its
            // index becomes 13.
            gComments.VisibleIndex = oDsCopy.Tables[0].Columns.Count + 1;
        }
        //Event to occur when 'Cancel' button is clicked
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Closes without saving, and the caller's table keeps its original values because
                // only the copy was edited.
                Close();
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "btnOk_Click", this.Name, "WorkOrder");
                }
                catch { }
            }
        }
        // // Event to occur when 'Apply' button is clicked
        private void btnApply_Click(object sender, EventArgs e)
        {
            try
            {
                // Apply saves but leaves the form open, even when every row succeeds.
                bApply = false;
                Save(bApply);
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "btnOk_Click", this.Name, "WorkOrder");
                }
                catch { }
            }
        }

        //// Event to occur when 'Ok' button is clicked
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // OK saves and then closes the form, but only when no row failed.
                bApply = true;
                Save(bApply);
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "btnOk_Click", this.Name, "WorkOrder");
                }
                catch { }
            }
        }
        private void gdPersonalView_Click(object sender, EventArgs e)
        {
        }
        //to show 'Customized Properties' of selected object in grid
        private void ShowCustomCharacteristics()
        {
            DataTable dt = new DataTable();
            DataSet oDsCharVal = new DataSet();
            DocumentTools oDTools = new DocumentTools(ref oTools);
            string sGenkey = string.Empty;
            string currentCaptions = string.Empty;
            string currentFieldName = string.Empty;
            string currentColumn = string.Empty;
            string explan = string.Empty;
            DataRow[] drr = null;
            DataRow[] drr1 = null;
            int isobsolete = 0;
            int iReturn = -1;
            int iRevNo = -1;
            int iItemId = -1;
            try
            {
                // Does nothing until FillGrid has loaded the characteristic definitions.
                if (oDsCustum != null && oDsCustum.Tables.Count > 0 && oDsCustum.Tables[0].Rows.Count > 0)
                {
                    // Copies the bound view's structure, clears its rows and imports only the
                    // focused data row, so dt holds at most that one row.
                    dt = ((DataView)gdPersonalView.FocusedView.DataSource).ToTable();
                    dt.Rows.Clear();
                    dt.ImportRow((gdPersonalView.FocusedView as DevExpress.XtraGrid.Views.Base.ColumnView).GetDataRow((gdPersonalView.FocusedView as DevExpress.XtraGrid.Views.Base.ColumnView).FocusedRowHandle));
                    if (dt == null || dt.Rows.Count == 0)
                        return;
                    // Runs once for the single imported row. It reads GENO_KEY, the revision and
                    // ITEM_ID, and fetches this object's characteristic values into oDsCharVal. An
                    // empty or non-numeric value makes int.Parse throw, and the catch below logs
                    // it.
                    for (int l = 0; l < dt.Rows.Count; l++)
                    {
                        sGenkey = dt.Rows[l]["GENO_KEY"].ToString();
                        if (iFolderType == 1)
                            iRevNo = int.Parse(dt.Rows[l]["TASK_REVNO"].ToString());
                        if (iFolderType == 0)
                        {
                            // For folder type 0 the revision comes from REVISION_NO if that column
                            // exists, otherwise from INT_REV_NO, otherwise it stays -1.
                            if (dt.Columns.Contains("REVISION_NO"))
                                iRevNo = int.Parse(dt.Rows[l]["REVISION_NO"].ToString());
                            else if (dt.Columns.Contains("INT_REV_NO"))
                                iRevNo = int.Parse(dt.Rows[l]["INT_REV_NO"].ToString());
                        }
                        iItemId = int.Parse(dt.Rows[l]["ITEM_ID"].ToString());
                        if (iFolderType == 1)
                            iReturn = oDTools.GetCustomCharacteristics(ref oDsCharVal, sGenkey, 1, ref explan);
                        if (iFolderType == 0)
                            iReturn = oDTools.GetCustomCharacteristics(ref oDsCharVal, sGenkey, 0, ref explan);
                    }
                    gView.RefreshData();
                    if (gView.FocusedColumn != null)
                    {
                        currentCaptions = gView.FocusedColumn.Caption;
                        currentFieldName = gView.FocusedColumn.FieldName;
                        currentColumn = gView.FocusedColumn.Name;
                        // drr holds the definitions for the focused column's field, and drr1 holds
                        // this object's stored values for the same field; an empty drr1 keeps the
                        // column read-only in every branch below.
                        drr = oDsCustum.Tables[0].Select("FIELD_NAME='" + currentFieldName + "'");
                        drr1 = oDsCharVal.Tables[0].Select("FIELD_NAME='" + currentFieldName + "'");
                        if (drr.Length != 0)
                        {
                            // An empty IS_OBSOLETE is treated as not obsolete.
                            if (drr[0]["IS_OBSOLETE"].ToString() != string.Empty)
                            {
                                if (Convert.ToInt32(drr[0]["IS_OBSOLETE"].ToString()) == 1)
                                {
                                    isobsolete = 1;
                                }
                            }
                            // LOV_TYPE 1 takes precedence over DATA_TYPE. The column gets the
                            // read-only button editor, so its value changes only through the
                            // dialog, and the class and characteristic ids are kept for
                            // rbuttonEdit_Click.
                            if (Convert.ToInt32(drr[0]["LOV_TYPE"].ToString()) == 1)
                            {
                                rbuttonEdit.ReadOnly = true;
                                gView.Columns[currentFieldName].ColumnEdit = rbuttonEdit;
                                if (drr1.Length != 0)
                                    gView.Columns[currentFieldName].OptionsColumn.AllowEdit = true;
                                else
                                    gView.Columns[currentFieldName].OptionsColumn.AllowEdit = false;
                                if (drr[0]["CLASS_ID"].ToString() != string.Empty)
                                {
                                    iCurClassId = Convert.ToInt32(drr[0]["CLASS_ID"].ToString());
                                }
                                if (drr[0]["CHAR_ID"].ToString() != string.Empty)
                                {
                                    icurCharId = Convert.ToInt32(drr[0]["CHAR_ID"].ToString());
                                }
                            }
                            else if (Convert.ToInt32(drr[0]["DATA_TYPE"].ToString()) == 0)
                            {
                                rSpinEdit.ReadOnly = false;
                                gView.Columns[currentFieldName].ColumnEdit = rSpinEdit;
                                if (drr1.Length != 0)
                                    gView.Columns[currentFieldName].OptionsColumn.AllowEdit = true;
                                else
                                    gView.Columns[currentFieldName].OptionsColumn.AllowEdit = false;
                            }
                            else if (Convert.ToInt32(drr[0]["DATA_TYPE"].ToString()) == 1)
                            {
                                if (drr1.Length != 0)
                                    gView.Columns[currentFieldName].OptionsColumn.AllowEdit = true;
                                else
                                    gView.Columns[currentFieldName].OptionsColumn.AllowEdit = false;
                            }
                            else if (Convert.ToInt32(drr[0]["DATA_TYPE"].ToString()) == 2)
                            {
                                rSpinEdit.ReadOnly = false;
                                gView.Columns[currentFieldName].ColumnEdit = rSpinEdit;
                                if (drr1.Length != 0)
                                    gView.Columns[currentFieldName].OptionsColumn.AllowEdit = true;
                                else
                                    gView.Columns[currentFieldName].OptionsColumn.AllowEdit = false;
                            }
                            else if (Convert.ToInt32(drr[0]["DATA_TYPE"].ToString()) == 3)
                            {
                                rDateEdit.ReadOnly = false;
                                gView.Columns[currentFieldName].ColumnEdit = rDateEdit;
                                if (drr1.Length != 0)
                                    gView.Columns[currentFieldName].OptionsColumn.AllowEdit = true;
                                else
                                    gView.Columns[currentFieldName].OptionsColumn.AllowEdit = false;
                            }
                            // The obsolete flag overrides any edit permission. For example, with
                            // DATA_TYPE 3, a stored value and IS_OBSOLETE 1, the column gets the
                            // date editor but stays read-only.
                            if (isobsolete == 1)
                            {
                                gView.Columns[currentFieldName].OptionsColumn.AllowEdit = false;
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "CustomCharacteristics", this.Name, "WorkOrder");
                }
                catch { }
            }
        }
        /// <summary>
        /// The selection, focused-column and focused-row events all refresh the editor and edit
        /// permission through ShowCustomCharacteristics.
        /// </summary>
        private void gView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            try
            {
                ShowCustomCharacteristics();
            }
            catch (System.Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "CustomCharacteristics", this.Name, "WorkOrder");
                }
                catch { }
            }
        }
        private void gView_FocusedColumnChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventArgs e)
        {
            try
            {
                ShowCustomCharacteristics();
            }
            catch (System.Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "CustomCharacteristics", this.Name, "WorkOrder");
                }
                catch { }
            }
        }
        private void gView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            try
            {
                ShowCustomCharacteristics();
            }
            catch (System.Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "CustomCharacteristics", this.Name, "WorkOrder");
                }
                catch { }
            }
        }
        private void rbuttonEdit_Click(object sender, EventArgs e)
        {
            DataTable dt = new DataTable();//this time data to search lov
            DataTable dt1 = new DataTable();//the select data 
            DataSet oDs = new DataSet();//result ds
            string sFieldName = string.Empty;
            string sMessage = string.Empty;
            string sLOVAll = string.Empty;//the old lov
            string explan = string.Empty;//message
            string[] splitstr;//the old lov after split
            string[] sCmd = new string[1];
            int[] rows = null;
            DataRow dr = null;
            DataRow dr1 = null;
            int iItemId = 0;
            int iReturn = -1;
            try
            {
                // The first selected row supplies both the current cell value and the item id for
                // the dialog.
                rows = (gdPersonalView.FocusedView as DevExpress.XtraGrid.Views.Grid.GridView).GetSelectedRows();
                dr1 = (gdPersonalView.FocusedView as DevExpress.XtraGrid.Views.Grid.GridView).GetDataRow(rows[0]);
                // iItemId stays 0 when the cell is empty or not numeric.
                if (dr1 != null && dr1["ITEM_ID"].ToString().Length > 0)
                    int.TryParse(dr1["ITEM_ID"].ToString(), out iItemId);
                sFieldName = gView.FocusedColumn.FieldName;
                sLOVAll = dr1[sFieldName].ToString();
                // The cell holds a comma-separated list. Empty entries are dropped, and each
                // remaining entry is trimmed, run through CompileSQL and quoted for the IN list,
                // so "A, B" gives two quoted items.
                splitstr = sLOVAll.Split(new Char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                sLOVAll = string.Empty;
                //SELECT FROM CUSTOM_LOV_MSTR  column like"'input1','input2','input3'"
                if (splitstr.Length != 0)
                {
                    for (int i = 0; i < splitstr.Length; i++)
                    {
                        splitstr[i] = splitstr[i].Trim();
                        sLOVAll = sLOVAll + "'" + oTools.CompileSQL(splitstr[i].ToString()) + "'" + ",";
                    }
                }
                // Removes the trailing comma that the loop leaves after the last item.
                if (sLOVAll.Length > 0 && sLOVAll.EndsWith(","))
                    sLOVAll = sLOVAll.Substring(0, sLOVAll.Length - 1);
                // Fetches the LOV master rows whose value matches one already in the cell and
                // whose characteristic has a field name and is linked to a class of object type 0
                // or 1.
                sCmd[0] = "*, select  CHAR_ID,LOV_VALUE,CLASS_ID,LOV_ID from  CUSTOM_LOV_MSTR WHERE CHAR_ID IN (SELECT DISTINCT CM.CHAR_ID \r\n                             FROM CUSTOM_OBJ_TYPE_CLASS_LINK CL LEFT JOIN CUSTOM_CLASS_CHAR_MSTR CLC \r\n                             ON CL.CLASS_ID=CLC.CLASS_ID LEFT JOIN CUSTOM_CHAR_MSTR CM \r\n                             ON CLC.CHAR_ID=CM.CHAR_ID WHERE (CL.OBJ_TYPE=0 OR CL.OBJ_TYPE=1 ) \r\n                             AND CM.FIELD_NAME IS NOT NULL ) AND LOV_VALUE in (" + sLOVAll + ")";
                iReturn = oTools.GetData(oTools.Native, sCmd, ref oDs, ref sMessage);
                // dt stays an empty table when nothing matched and is passed to the dialog either
                // way.
                if (oDs != null && oDs.Tables.Count > 0 && oDs.Tables[0].Rows.Count > 0)
                    dt = oDs.Tables[0].DefaultView.ToTable();
                // Uses the class and characteristic ids that ShowCustomCharacteristics stored when
                // this column took focus; the dialog is modal, and its coDs is read after it
                // closes.
                CustomProperties.frmSearchLOV ofrmSearchLOV = new CustomProperties.frmSearchLOV(ref oTools, iCurClassId, icurCharId, 1, iItemId, 0, dt, false);
                ofrmSearchLOV.StartPosition = FormStartPosition.CenterScreen;
                ofrmSearchLOV.ShowDialog();
                DataSet dsSelect = ofrmSearchLOV.coDs;
                sFieldName = gView.FocusedColumn.FieldName;
                // Non-empty results are joined with commas and the trailing comma is dropped, so
                // choosing X and Y writes "X,Y" to the active editor and to every selected row. An
                // empty result clears the field in every selected row.
                if (dsSelect.Tables.Count > 0 && dsSelect.Tables[0].Rows.Count > 0)
                {
                    for (int i = 0; i < dsSelect.Tables[0].Rows.Count; i++)
                    {
                        explan = explan + dsSelect.Tables[0].Rows[i]["LOV_VALUE"].ToString() + ",";
                    }
                    foreach (int i in gView.GetSelectedRows())
                    {
                        dr = gView.GetDataRow(i);
                        gView.ActiveEditor.EditValue = explan.Substring(0, explan.Length - 1);
                        dr[sFieldName] = explan.Substring(0, explan.Length - 1);
                    }
                }
                else
                {
                    int[] selectedRows = gView.GetSelectedRows();
                    for (int i = 0; i < selectedRows.Length; i++)
                    {
                        dr = gView.GetDataRow(selectedRows[i]);
                        dr[sFieldName] = string.Empty;
                    }
                }
            }
            catch (System.Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, " ", this.Name, " WorkOrder");
                }
                catch { }
            }
            finally
            {
                dt1 = null;
            }
        }
        /// <summary>
        ///To save the data entered by user
        /// </summary>
        private void Save(bool bOperation)
        {
            DataTable dt = new DataTable();
            try
            {
                // The grid is bound to oDsCopy's table, so this copy includes the user's edits;
                // the per-row results are written into dt's rows.
                dt = ((DataView)gdPersonalView.FocusedView.DataSource).ToTable();
                if (dt != null && dt.Rows.Count > 0)
                {
                    string[] sItemId = new string[dt.Rows.Count];
                    string[] sItemNo = new string[dt.Rows.Count];
                    for (int iRow = 0; iRow < dt.Rows.Count; iRow++)
                    {
                        // Each call fills ERROR and IS_CUST_FAIL on its row and may overwrite
                        // iSucess.
                        saveCustomCharacteristics(dt.Rows[iRow]);
                    }
                    // Rebinds to a copy of dt so the grid shows the per-row error text and flags
                    // written during the loop.
                    oDsCopy = new DataSet();
                    oDsCopy.Tables.Add(dt.Copy());
                    oDsCopy.AcceptChanges();
                    gView.RefreshData();
                    gdPersonalView.RefreshDataSource();
                    gdPersonalView.DataSource = oDsCopy.Tables[0];
                    // Even when the last row saved, the flags are rechecked across all rows. For
                    // example, if row 1 fails validation (iSucess -1) and row 2 then saves
                    // (iSucess 1), row 1 is still flagged, so the M_1581 message shows and the
                    // form stays open.
                    if (iSucess == 1)
                    {
                        DataRow[] dr12 = oDsCopy.Tables[0].Select("IS_CUST_FAIL=" + 1 + "");
                        if (dr12.Length != 0)
                        {
                            MessageBox.Show(WMsg.MsgManager.GetMessage("M_1581"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        else if (dr12.Length == 0)
                        {
                            // Every row passed, so the M_652 message shows and OK also closes the
                            // form.
                            MessageBox.Show(WMsg.MsgManager.GetMessage("M_652"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            if (bOperation)
                                this.Close();
                        }
                    }
                    // -1 means the last row that set the flag failed validation or its save
                    // returned -1. Any value other than 1 or -1 shows no message.
                    if (iSucess == -1)
                    {
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_1581"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "Save", this.Name, "WorkOrder");
                }
                catch { }
            }
        }
        /// <summary>
        /// To Save Custom Characteristics
        /// </summary>
        /// <param name="oRow"></param>
        void saveCustomCharacteristics(DataRow oRow)
        {
            DataSet oDsCharVal = new DataSet();
            int iRetn = -1;
            string sMsg = string.Empty;
            string errorMsg = string.Empty;
            int iValidation;
            DocumentTools oDTools = new DocumentTools(ref oTools);
            CustomProperties.Custom oCustom = new CustomProperties.Custom(ref oTools);
            int iRevNo = -1;
            int iItemId = 0;
            DataRow[] dr1;
            string sGenkey = string.Empty;
            try
            {
                // Reads the same keys as ShowCustomCharacteristics, with the same revision
                // fallback for folder type 0.
                sGenkey = oRow["GENO_KEY"].ToString();
                if (iFolderType == 1)
                    iRevNo = int.Parse(oRow["TASK_REVNO"].ToString());
                if (iFolderType == 0)
                {
                    if (oRow.Table.Columns.Contains("REVISION_NO"))
                        iRevNo = int.Parse(oRow["REVISION_NO"].ToString());
                    else if (oRow.Table.Columns.Contains("INT_REV_NO"))
                        iRevNo = int.Parse(oRow["INT_REV_NO"].ToString());
                }
                iItemId = int.Parse(oRow["ITEM_ID"].ToString());
                if (iFolderType == 1)
                    iRetn = oDTools.GetCustomCharacteristics(ref oDsCharVal, sGenkey, 1, ref sMsg);
                if (iFolderType == 0)
                    iRetn = oDTools.GetCustomCharacteristics(ref oDsCharVal, sGenkey, 0, ref sMsg);
                // A failed fetch shows the M_1528 message followed by the row's TASK_NAME, then
                // processing of the row continues.
                if (iRetn == -1)
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_1528") + oRow["TASK_NAME"], oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                if (oDsCharVal != null && oDsCharVal.Tables.Count > 0 && oDsCharVal.Tables[0].Rows.Count > 0)
                {
                    // Each column of the row is matched by name against FIELD_NAME, and its value
                    // is copied into CHAR_VALUE of every matching characteristic row.
                    for (int c = 0; c < oRow.Table.Columns.Count; c++)
                    {
                        dr1 = oDsCharVal.Tables[0].Select("FIELD_NAME='" + oTools.CompileSQL(oRow.Table.Columns[c].ToString()) + "'");
                        if (dr1.Length != 0)
                        {
                            for (int k = 0; k < dr1.Length; k++)
                            {
                                dr1[k]["CHAR_VALUE"] = oRow[c].ToString();
                                oRow.AcceptChanges();
                                dr1[k].AcceptChanges();
                            }
                        }
                    }
                    oDsCharVal.AcceptChanges();
                    // Clears the row's earlier error before validating, so a row that failed
                    // before and now passes loses its flag.
                    oRow["ERROR"] = string.Empty;
                    oRow["IS_CUST_FAIL"] = 0;
                    // Any result other than 1 records the error text and flag on the row, sets
                    // iSucess to -1 and returns before saving.
                    iValidation = oDTools.ValidateCustomProperties(ref oDsCharVal, oRow, ref errorMsg);
                    if (iValidation != 1)
                    {

                        oRow["ERROR"] = errorMsg;
                        oRow["IS_CUST_FAIL"] = 1;
                        iSucess = -1;
                        return;
                    }
                }
                // Only rows that have characteristic values are saved; a row without them leaves
                // iSucess as it was.
                if (oDsCharVal != null && oDsCharVal.Tables.Count > 0 && oDsCharVal.Tables[0].Rows.Count > 0)
                {
                    if (iFolderType == 1)
                        iSucess = oCustom.SaveCustomChar(iItemId, 1, iRevNo, ref oDsCharVal, ref sMsg, false);
                    else if (iFolderType == 0)
                        iSucess = oCustom.SaveCustomChar(iItemId, 0, iRevNo, ref oDsCharVal, ref sMsg, false);
                }

            }
            catch (Exception ex)
            {
                // Exceptions here, such as a non-numeric ITEM_ID, are shown to the user instead of
                // logged, and the row's flags keep whatever was last written.
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
    }
}
