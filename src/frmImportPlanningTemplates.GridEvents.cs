/*
 * Handles the events of a form that imports rule sets, either from an Excel file or from another
 * project, into a grid grouped by rule set name. Moving the mouse over a group row computes a
 * hot-track rectangle. A left click inside that rectangle on a RULE_SET_NAME group opens a
 * floating editor over it. Enter, validation, a layout change or a scroll then hides the editor
 * and renames every imported row that carries the old name. objOldValue and _GroupEdit carry the
 * state from opening the editor to committing it, and other methods load lookup lists and custom
 * property definitions through oTools.GetData.
 */
#pragma warning disable 1591

using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Drawing;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using SH = Shared;
using WMsg;
using System.IO;

namespace WorkOrder
{
    public partial class frmImportPlanningTemplates : XtraForm
    {
        #region Events

        /// <summary>
        /// Opens the code picker for the focused rule. Only a focused row handle of exactly -1 ends
        /// the method at the first check, and the null check below covers a focused view with no
        /// data row. Any exception is shown in a message box and then logged.
        /// </summary>
        private void rpiAppStatCode_Click(object sender, EventArgs e)
        {
            string[] rsbColumnNames = { "*" };
            string[] sWhereColumnValues = { "" };
            string sWhereColumnNames = "";
            string sWhereColumnValues1 = "";
            string sSQL = "";
            DataRow drMasters;
            Int32 iSelectedRule = -1;
            int iLoV = 0;
            string sOutScode = "";

            try
            {
                iSelectedRule = gvRuleSet.FocusedRowHandle; ;

                if (iSelectedRule == -1)
                    return;

                drMasters = (grdRuleOfCredit.FocusedView as ColumnView).GetFocusedDataRow();

                if (drMasters == null)
                    return;

                // RULE_ID is converted to an int with oTools.ConvertToInt and passed as the second
                // argument to SelectLCS_ASC, with 4 and 0 as the other fixed arguments.
                iLoV = oTools.ConvertToInt(drMasters["RULE_ID"].ToString());
                // Fetches a code for this rule from the list-of-values selector. The result is
                // written to both the data row and the active editor, so the cell and the row show
                // the same value. It starts at the rule's current code, which a cancelled picker keeps.
                sOutScode = drMasters["APP_STAT_CODE"].ToString();
                SelectLCS_ASC(4, iLoV, 0, ref sOutScode);
                drMasters["APP_STAT_CODE"] = sOutScode;
                grdRuleOfCredit.MainView.RefreshData();
                gvRuleSet.ActiveEditor.Text = sOutScode;
            }
            catch (Exception oErr)
            {
                // sSQL only holds the message text for the box. The error is logged under the
                // "ImportPlanningTemplate" tag, and a failure of the logging call is swallowed so
                // it cannot raise a second error.
                sSQL = oErr.Message;
                MessageBox.Show(sSQL, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                try
                {
                    oTools.ErrorLog(oErr.ToString(), oErr.Message, "", this.Name, "ImportPlanningTemplate");
                }
                catch
                {
                }
            }
        }

        private void rpiNewButton_Click(object sender, EventArgs e)
        {
            string sSQL = string.Empty;
        }

        /// <summary>
        /// The part of a group row that reacts to clicks and hosts the group editor. Setting it
        /// invalidates both the old and the new area, so gvRuleSet repaints where the highlight was
        /// and where it now is. An equal value returns early to skip needless repaints, and
        /// Rectangle.Empty clears the area.
        /// </summary>
        private Rectangle HotTrackRectangle
        {
            get { return this.hotTrackRectangle; }
            set
            {
                if (this.hotTrackRectangle == value) return;
                gvRuleSet.InvalidateRect(this.hotTrackRectangle);
                gvRuleSet.InvalidateRect(value);
                this.hotTrackRectangle = value;
            }
        }

        /// <summary>
        /// Builds a fresh editor from the column's RealColumnEdit repository item and parents it to
        /// the grid control so it floats over the grid. Check boxes get a centred glyph, and key,
        /// validated and leave handlers are attached. Each call creates a new editor with its own
        /// handlers. If setup throws, a warning is shown and the partly set-up editor is still
        /// returned.
        /// </summary>
        BaseEdit GetGroupEditor(GridColumn column)
        {
            BaseEdit edit = column.RealColumnEdit.CreateEditor() as BaseEdit;
            try
            {
                edit.Parent = gvRuleSet.GridControl;
                if (edit is CheckEdit)
                    (edit as CheckEdit).Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;

                edit.KeyDown += new System.Windows.Forms.KeyEventHandler(OnGroupEditKeyDown);
                edit.Validated += new EventHandler(OnGroupEditValidated);
                edit.Leave += new EventHandler(OnGroupEditLeave);
            }

            catch (Exception err)
            {
                MessageBox.Show(err.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return edit;
        }

        /// <summary>
        /// When focus leaves the editor, single quotes and commas are removed from its text, so
        /// "Rule,A's" becomes "RuleAs". This works on the final text, so it also catches characters
        /// that got in without the key filter in OnGroupEditKeyDown.
        /// </summary>
        void OnGroupEditLeave(object sender, EventArgs e)
        {
            try
            {
                BaseEdit edit = sender as BaseEdit;
                edit.Text = edit.Text.Replace("'", "");
                edit.Text = edit.Text.Replace(",", "");                
            }

            catch (Exception err)
            {
                MessageBox.Show(err.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Enter commits and Escape discards, both through HideGroupEditor, and both mark the key
        /// handled so the grid does not act on it as well. Key presses with key value 222 or 188
        /// are suppressed and never reach the text. The three checks are separate ifs, not
        /// else-ifs.
        /// </summary>
        void OnGroupEditKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                BaseEdit edit = sender as BaseEdit;
                if (e.KeyData == Keys.Return)
                {
                    HideGroupEditor(edit, true);
                    e.Handled = true;
                }
                if (e.KeyData == Keys.Escape)
                {
                    HideGroupEditor(edit, false);
                    e.Handled = true;
                }
                if (e.KeyValue == 222 || e.KeyValue == 188)
                {
                    e.SuppressKeyPress = true;
                }
            }

            catch (Exception err)
            {
                MessageBox.Show(err.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Hides the group editor and optionally applies its value. Rows are renamed only when
        /// updateValues is true, the editor reports IsModified and EditValue is not null. After
        /// that, EditValue is cleared and the editor is hidden.
        /// </summary>
        void HideGroupEditor(BaseEdit edit, bool updateValues)
        {
            try
            {
                // Enter, Validated and a layout or scroll event can each reach here for the same
                // editor. Once it is hidden, later calls return at this check, so the rows are not
                // renamed twice.
                if (!edit.Visible) return;                

                if (edit.IsModified && edit.EditValue != null && updateValues)
                {
                    SetChildRowValues(edit);
                }

                edit.EditValue = null;
                edit.Visible = false;
            }

            catch (Exception err)
            {
                MessageBox.Show(err.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Renames imported rows from objOldValue, which ShowGroupEditor captured, to the editor's
        /// current value. Any pending grid edit is posted first. If some imported row already has
        /// the new name, a message is shown and nothing changes, so a rename never merges two
        /// groups. Otherwise every row with the old name receives the new one.
        /// </summary>
        private void SetChildRowValues(BaseEdit edit)
        {
            try
            {
                gvRuleSet.PostEditor();

                DataRow[] drAllScriptRows = null;
                DataRow drScriptRow = null;

                if (oDsImportedData != null && oDsImportedData.Tables.Count > 0 && oDsImportedData.Tables[0].Rows.Count > 0)
                {
                    if (edit.EditValue != null)
                    {
                        // Both names go through oTools.CompileSQL before being quoted into the
                        // DataTable.Select filter. Example: renaming group "A" to "B" while rows
                        // named "B" already exist stops here, before any row is touched.
                        drAllScriptRows = oDsImportedData.Tables[0].Select("RULE_SET_NAME = '" + oTools.CompileSQL(edit.EditValue.ToString()) + "'");

                        if (drAllScriptRows != null && drAllScriptRows.Length > 0)
                        {
                            MessageBox.Show(WMsg.MsgManager.GetMessage("M_9007"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                    }
                    
                    // The rows to rename are matched by the old value. For example, three rows
                    // named "A" are all set to "B" by the loop below.
                    drAllScriptRows = oDsImportedData.Tables[0].Select("RULE_SET_NAME = '" + oTools.CompileSQL(objOldValue.ToString()) + "'");
                }

                if (drAllScriptRows != null && drAllScriptRows.Length > 0)
                {
                    for (int iCount = 0; iCount < drAllScriptRows.Length; iCount++)
                    {
                        drScriptRow = drAllScriptRows[iCount];
                        
                        if (drScriptRow != null)
                            drScriptRow["RULE_SET_NAME"] = edit.EditValue;
                        
                    }
                }

                // AcceptChanges makes the new names the rows' original values, so the table shows
                // no pending changes afterwards. The data source and view are then refreshed so
                // the grid regroups under the new name, and all groups are expanded again.
                oDsImportedData.Tables[0].AcceptChanges();
                grdRuleOfCredit.RefreshDataSource();
                gvRuleSet.RefreshData();           
                gvRuleSet.ExpandAllGroups();
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Validation commits the value the same way Enter does.
        /// </summary>
        void OnGroupEditValidated(object sender, EventArgs e)
        {
            try
            {
                BaseEdit edit = sender as BaseEdit;
                HideGroupEditor(edit, true);
            }

            catch (Exception err)
            {
                MessageBox.Show(err.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Opens the group editor for the focused group row. GetDataRowHandleByGroupRowHandle maps
        /// that group row to one of its data rows, and that row's value for the column becomes
        /// objOldValue, the key SetChildRowValues later uses to find rows to rename. A new editor
        /// is created each time, placed over HotTrackRectangle with its text selected, tagged with
        /// the field name and given focus.
        /// </summary>
        void ShowGroupEditor(GridColumn column)
        {
            try
            {
                DataRow drRow = gvRuleSet.GetDataRow(gvRuleSet.GetDataRowHandleByGroupRowHandle(gvRuleSet.FocusedRowHandle));
                objOldValue = drRow[column.FieldName];
                _GroupEdit = GetGroupEditor(column);
                _GroupEdit.Text = objOldValue.ToString();   
                _GroupEdit.Visible = true;
                _GroupEdit.SelectAll();
                _GroupEdit.Bounds = this.HotTrackRectangle;
                _GroupEdit.Tag = column.FieldName;
                _GroupEdit.Select();
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
       
        /// <summary>
        /// Acts only on left clicks inside the current hot-track rectangle. The clicked row gets
        /// focus, and data rows end handling there. For a group row, the editor opens only when the
        /// group's column is RULE_SET_NAME and the nearest column is the first visible one. The
        /// click is marked handled in either case, so the grid does not run its own handling for
        /// it.
        /// </summary>
        private void gvRuleSet_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (gvRuleSet != null)
                {
                    GridHitInfo hitInfo = gvRuleSet.CalcHitInfo(e.Location);
                    if (e.Button == MouseButtons.Left && HotTrackRectangle.Contains(e.Location))
                    {
                        gvRuleSet.FocusedRowHandle = hitInfo.RowHandle;
                        if (!gvRuleSet.IsGroupRow(gvRuleSet.FocusedRowHandle)) 
                            return;

                        GridColumn column = null;
                        GridColumnReadOnlyCollection columns = gvRuleSet.GroupedColumns;
                        // The row level indexes GroupedColumns. Example: with grouping by
                        // RULE_SET_NAME alone, a top-level group row has level 0, and columns[0]
                        // is RULE_SET_NAME.
                        int groupLevel = gvRuleSet.GetRowLevel(gvRuleSet.FocusedRowHandle);
                        column = columns[groupLevel];
                        GridViewInfo viewInfo = gvRuleSet.GetViewInfo() as GridViewInfo;
                        int iVisibleIndex = viewInfo.GetNearestColumn(e.Location).VisibleIndex;
                        if (column != null && column.FieldName == "RULE_SET_NAME" && iVisibleIndex == 0)
                                ShowGroupEditor(column);                        

                        DevExpress.Utils.DXMouseEventArgs.GetMouseArgs(e).Handled = true;
                    }
                }
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Recomputes the hot-track rectangle on every move. Over a row cell of a group row grouped
        /// by RULE_SET_NAME, the rectangle is fitted to the nearest column. Over anything that is
        /// not a group-row cell, it is cleared. Over a group row grouped by another column, it is
        /// left as it was.
        /// </summary>
        private void gvRuleSet_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (gvRuleSet != null)
                {
                    GridHitInfo hitInfo = gvRuleSet.CalcHitInfo(e.Location);
                    if (hitInfo.HitTest == GridHitTest.RowCell && gvRuleSet.IsGroupRow(hitInfo.RowHandle))
                    {
                        GridViewInfo viewInfo = gvRuleSet.GetViewInfo() as GridViewInfo;
                        GridGroupRowInfo group = viewInfo.GetGridRowInfo(hitInfo.RowHandle) as GridGroupRowInfo;
                        
                        if (group.Column.FieldName == "RULE_SET_NAME")
                        {
                            GridColumn column = viewInfo.GetNearestColumn(e.Location);
                            GridColumnInfoArgs ci = viewInfo.ColumnsInfo[column];
                            // Example: with the expand button's right edge at 20 and the first
                            // column at X 0 with width 150, the rectangle starts at 22 and is 150
                            // + 0 - 20 - 2 = 128 wide. Its right edge therefore lines up with the
                            // column's right edge at 150.
                            if (column.VisibleIndex == 0)
                                HotTrackRectangle = new Rectangle(group.ButtonBounds.Right + 2, group.Bounds.Y, ci.Bounds.Width + ci.Bounds.X - group.ButtonBounds.Right - 2, group.Bounds.Height);
                            else
                                HotTrackRectangle = new Rectangle(ci.Bounds.X + 2, group.Bounds.Y, ci.Bounds.Width - 2, group.Bounds.Height);
                        }
                    }
                    else
                        HotTrackRectangle = Rectangle.Empty;
                }
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
            }
        }

        /// <summary>
        /// The editor has fixed bounds, so a layout change closes it and commits the value rather
        /// than leaving it over the wrong spot.
        /// </summary>
        private void gvRuleSet_Layout(object sender, EventArgs e)
        {
            try
            {
                CloseEditorOnLayout();
            }

            catch (Exception err)
            {
                MessageBox.Show(err.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Scrolling moves rows under the fixed editor, so the editor is closed and its value
        /// committed here too.
        /// </summary>
        private void gvRuleSet_TopRowChanged(object sender, EventArgs e)
        {
            try
            {
                CloseEditorOnLayout();
            }

            catch (Exception err)
            {
                MessageBox.Show(err.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Commits rather than discards. _GroupEdit is null until the first group editor is opened,
        /// and HideGroupEditor returns at once if the editor is already hidden.
        /// </summary>
        private void CloseEditorOnLayout()
        {
            try
            {
                if (_GroupEdit != null) HideGroupEditor(_GroupEdit, true);
            }

            catch (Exception err)
            {
                MessageBox.Show(err.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Checks whether the imported rule sets can be added to order iOrderID. It fails when one
        /// name appears with different RULE_SET_ID values, or when an imported name already exists
        /// for that order. An empty or null dataset returns SUCCESS. On any error, rsErr ends up as
        /// message M_6806, because the finally block overwrites the text set in catch.
        /// </summary>
        int ValidateRuleSetAvailableinCurrentProject(Int32 iOrderID,ref DataSet oDsImportData,ref string rsErr)
        {
            int iReturn = SH.ReturnType.SUCCESS;
            string[] sColumnNames = { "*" };
            string[] sWhereColumnValues = { "" };
            string sRuleSetName = "";
            string sRuleSetId = "";
            DataView dvRuleSet ;
            DataTable dtRuleSetDistinct;
            DataSet dsRuleSetMaster=null;
            string[] sSQL = new string[1];
            string sDBErr = string.Empty;           
            string sWhereColumns;
            DataRow[] drAllScriptRows;

            try
            {
               
                if (oDsImportData != null && oDsImportData.Tables.Count > 0 && oDsImportData.Tables[0].Rows.Count > 0)
                {
                    dvRuleSet = new DataView(oDsImportData.Tables[0]);
                    dtRuleSetDistinct = dvRuleSet.ToTable(true, new string[] { "RULE_SET_ID", "RULE_SET_NAME" });
                    try
                    {
                        // Example: rows (1,"A") and (2,"A") give two distinct pairs with the same
                        // name, so setting Unique throws. ERROR is returned only when the
                        // exception message contains the text of M_16542. Other constraint errors
                        // carry on to the order check.
                        dtRuleSetDistinct.Columns["RULE_SET_NAME"].Unique = true;
                    }
                    catch (InvalidConstraintException ex)
                    {
                        if (ex.Message.Contains(WMsg.MsgManager.GetMessage("M_16542")))
                        {
                            iReturn = SH.ReturnType.ERROR;
                            return iReturn;
                        }
                    }                      

                    sSQL[0] = "*,Select RULE_SET_NAME From ORDER_RULE_SET_MSTR Where ORDER_ID = " + iOrderID;
                    if (!(oTools.GetData(oTools.Native, sSQL, ref dsRuleSetMaster, ref sDBErr) == SH.ReturnType.SUCCESS))
                        throw new Exception(sDBErr);

                  
                    // Existing names have single quotes doubled and are then quoted and joined.
                    // For example, A and O'Brien become 'A','O''Brien', so the filter reads
                    // RULE_SET_NAME IN('A','O''Brien').
                    sWhereColumns = "'";
                    sWhereColumns += String.Join("','", dsRuleSetMaster.Tables[0].Rows.Cast<DataRow>().Select(odrRuleSet => ((string)odrRuleSet["RULE_SET_NAME"]).Replace("'", "''")).ToArray());
                    sWhereColumns += "'";
                    drAllScriptRows = null;
                    drAllScriptRows = dtRuleSetDistinct.Select("RULE_SET_NAME IN(" + sWhereColumns + ")" );
                    if (drAllScriptRows != null && drAllScriptRows.Length > 0)                    
                            iReturn = SH.ReturnType.ERROR;                      
                    }
                

            }
            catch (Exception e)
            {
                iReturn = SH.ReturnType.ERROR;
                rsErr = e.Message;
            }
            finally
            {
                if (iReturn == SH.ReturnType.ERROR)
                    rsErr = WMsg.MsgManager.GetMessage("M_6806");
            }

            return iReturn;
        }

        /// <summary>
        /// Returns SUCCESS unless walking gvRuleSet.Columns throws. In that case the error is
        /// logged under the "WBS" tag and ERROR is returned.
        /// </summary>
        private int CleanUpFilterString()
        {
            string sFilterString = string.Empty;
            try
            {
                foreach (GridColumn col in gvRuleSet.Columns)
                {
                    sFilterString = sFilterString.Replace(col.Caption, col.FieldName);
                }
            }
            catch (Exception Ex)
            {
                try
                {

                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "", this.Name, "WBS");
                }
                catch
                {
                }
                return SH.ReturnType.ERROR;
            }
            return SH.ReturnType.SUCCESS;

        }

        /// <summary>
        /// CheckedChanged also fires when the option is cleared, so the work runs only when Excel
        /// import becomes selected. The order text and its Tag are cleared, the select button is
        /// enabled and the grid is unbound. Errors are logged only, with no message box.
        /// </summary>
        private void optImportFromExcel_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (optImportFromExcel.Checked == true)
                {
                    this.label1.Text = " Select File : ";
                    this.label3.Visible = false;
                    this.label4.Visible = true;
                    this.txtOrder.Text = string.Empty;
                    this.txtOrder.Tag = null;
                    btnSelectProject.Enabled = true;
                    this.grdRuleOfCredit.DataSource = null;
                }
            }
            catch (Exception Ex)
            {
                try
                {

                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "", this.Name, "WBS");
                }
                catch
                {
                }
            }
        }       

        /// <summary>
        /// When project import becomes selected, the order text and Tag are cleared, the labels
        /// swap and the grid is unbound. Twelve grid columns are hidden, and this handler does not
        /// show them again. Errors are logged only.
        /// </summary>
        private void optImportFromProject_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (optImportFromProject.Checked == true)
                {
                    this.label1.Text = " Select Project : ";
                    this.txtOrder.Text = string.Empty;
                    this.txtOrder.Tag = null;
                    this.label3.Visible = true;
                    this.label4.Visible = false;
                    this.grdRuleOfCredit.DataSource = null;
                    this.gcWFTeam.Visible = false;
                    this.gcStageNAme.Visible = false;
                    this.gcStagemode.Visible = false;
                    this.gcApplyonSend.Visible = false;
                    this.gcLCSDoce.Visible = false;
                    this.gcAppStatCode.Visible = false;
                    this.gcIntStatCode.Visible = false;
                    this.gcUserRev.Visible = false;
                    this.gcIsDocAtt.Visible = false;                   
                    this.gcDocGen.Visible = false;
                    this.gcError.Visible = false;
                    this.gcWarning.Visible = false;
                 
                }
            }
            catch (Exception Ex)
            {
                try
                {

                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "", this.Name, "WBS");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Runs GenerateExcelTemplate. Its exceptions are logged under the "WBS" tag and not shown
        /// to the user.
        /// </summary>
        private void tsbGenTemplate_Click(object sender, EventArgs e)
        {
            string sSQL = string.Empty;
            try
            {
                GenerateExcelTemplate(ref sSQL);

            }
            catch (Exception ex)
            {
                try
                {

                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "WBS");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Runs six lookup queries in one GetData call into a new DataSet. Three of them filter on
        /// iDestProjectId, so that field must be set before the call. Returns ERROR with rsErr set
        /// when the call fails or any later step throws.
        /// </summary>
        public int GetMasterDetails(ref DataSet oDsMasters, ref string rsErr)
        {

            int iReturn = SH.ReturnType.ERROR;

            string sDBErr = string.Empty;
            string[] sSQL = new string[6];

            try
            {
                oDsMasters = new DataSet();

                sSQL[0] = "*, SELECT WF_TEAM_NAME FROM WF_TEAM_MST WHERE STATUS=1 ORDER BY WF_TEAM_NAME DESC ";

                sSQL[1] = "*, SELECT DISTINCT STAGE_NAME FROM WF_TEAM_STAGE_DET " +
                                " LEFT JOIN WF_TEAM_MST ON WF_TEAM_MST.WF_TEAM_ID=WF_TEAM_STAGE_DET.WF_TEAM_ID" +
                                " WHERE STATUS=1  ORDER BY STAGE_NAME  DESC ";

                sSQL[2] = "*,   " +
                            "select STATUS_CODE from ORDER_LCS  " +
                            "WHERE ORDER_ID= " + this.iDestProjectId + " ORDER BY STATUS_CODE DESC ";
                sSQL[3] = "*, SELECT APP_STAT_CODE FROM ORDER_APP_STATUS_CODES " +
                                " WHERE ORDER_ID=" + this.iDestProjectId + " ORDER BY APP_STAT_CODE DESC ";

                sSQL[4] = "*,   " +
                            "SELECT INT_STATUS_CODE FROM ORDER_INT_STATUS_CODES " +
                            " WHERE ORDER_ID=" + this.iDestProjectId + " ORDER BY INT_STATUS_CODE DESC  ";

                sSQL[5] = "*, SELECT G.GENEALOGY_STRING " +
                            "FROM GENEALOGY G INNER JOIN DP_LEVEL_DOC D ON G.GENO_KEY=D.GENO_KEY " +
                            " WHERE  G.GENO_KEY NOT IN (SELECT PARENT_GENO_KEY FROM GENEALOGY WHERE OBJECT=0)" +
                                " ORDER BY G.GENEALOGY_STRING DESC";

                iReturn = oTools.GetData(oTools.Native, sSQL, ref oDsMasters, ref rsErr);
                if (!(iReturn == SH.ReturnType.SUCCESS))
                    throw new Exception(rsErr);

                // Tables are renamed by position, so the order of the sSQL entries decides which
                // result gets which name. If fewer than six tables come back, indexing throws and
                // the method returns ERROR.
                oDsMasters.Tables[0].TableName = "IP";
                oDsMasters.Tables[1].TableName = "IO";
                oDsMasters.Tables[2].TableName = "IN";
                oDsMasters.Tables[3].TableName = "IM";
                oDsMasters.Tables[4].TableName = "IL";
                oDsMasters.Tables[5].TableName = "IK";
                
                return SH.ReturnType.SUCCESS;
            }
            catch (Exception e)
            {
                rsErr = e.Message;
                try
                {
                    oTools.ErrorLog(e.ToString(), e.Message, " ", "Document Tool class", " Document");
                }
                catch
                {
                }
                return SH.ReturnType.ERROR;
            }
        }

        /// <summary>
        /// Builds one query per input row and runs them all in one GetData call. Each query returns
        /// the LOV_TYPE=1 characteristic that matches the row's ATTRIBUTE_ID and CLASS_ID, both
        /// converted to int. The label is " - Document" with OBJECT 0 for OBJECT_TYPE "0", and " -
        /// Task" with OBJECT 1 for "1". A row with any other OBJECT_TYPE leaves its array slot
        /// null.
        /// </summary>
        public int GetCustomPropertiesDetails(DataRow[] oRowCustomLov, ref DataSet oDsCustomMasters, ref string rsErr)
        {
            int iReturn = SH.ReturnType.ERROR;

            string sDBErr = string.Empty;
            string[] sSQL = new string[oRowCustomLov.Length];
            string sDocSelectColumns = string.Empty;
            string sTaskSelectColumns = string.Empty;
            
            try
            {
                oDsCustomMasters = new DataSet();
                                          
                for (int iCount = 0; iCount < oRowCustomLov.Length; iCount++)
                {
                    
                    if(oRowCustomLov[iCount]["OBJECT_TYPE"].ToString() == "0")
                    {
                        sSQL[iCount] = "*,  SELECT CCM.CHAR_NAME + '('+ CCLM.CLASS_NAME +' - Document)' AS CHAR_NAME ,CCM.CHAR_ID,CCLM.CLASS_ID,0 AS OBJECT FROM " +
                                       " CUSTOM_CLASS_CHAR_MSTR CCCM " +
                                       " INNER JOIN CUSTOM_CHAR_MSTR CCM ON CCCM.CHAR_ID = CCM.CHAR_ID " +
                                       " AND CCM.LOV_TYPE=1 " +
                                       " INNER JOIN CUSTOM_CLASS_MSTR CCLM ON CCCM.CLASS_ID=CCLM.CLASS_ID " +
                                       " WHERE CCCM.CHAR_ID= " + oTools.ConvertToInt(oRowCustomLov[iCount]["ATTRIBUTE_ID"].ToString()) + " AND CCCM.CLASS_ID=" + oTools.ConvertToInt(oRowCustomLov[iCount]["CLASS_ID"].ToString()) + " ";

                    }
                    if (oRowCustomLov[iCount]["OBJECT_TYPE"].ToString() == "1")
                    {
                        sSQL[iCount] = "*,SELECT CCM.CHAR_NAME + '('+ CCLM.CLASS_NAME +' - Task)' AS CHAR_NAME ,CCM.CHAR_ID,CCLM.CLASS_ID,1 AS OBJECT FROM " +
                                           " CUSTOM_CLASS_CHAR_MSTR CCCM " +
                                           " INNER JOIN CUSTOM_CHAR_MSTR CCM ON CCCM.CHAR_ID = CCM.CHAR_ID " +
                                           " AND CCM.LOV_TYPE=1 " +
                                           " INNER JOIN CUSTOM_CLASS_MSTR CCLM ON CCCM.CLASS_ID=CCLM.CLASS_ID " +
                                           " WHERE CCCM.CHAR_ID= " + oTools.ConvertToInt(oRowCustomLov[iCount]["ATTRIBUTE_ID"].ToString()) + " AND CCCM.CLASS_ID=" + oTools.ConvertToInt(oRowCustomLov[iCount]["CLASS_ID"].ToString()) + " ";
                    }
                }
                iReturn = oTools.GetData(oTools.Native, sSQL, ref oDsCustomMasters, ref rsErr);
                if (!(iReturn == SH.ReturnType.SUCCESS))
                    throw new Exception(rsErr);
                 
                 return SH.ReturnType.SUCCESS;
            }
            catch (Exception ex)
            {
                rsErr = ex.Message;
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, " ", "Document Tool class", " Document");
                }
                catch
                {
                }
                return SH.ReturnType.ERROR;
            }
        }

        /// <summary>
        /// Runs one UNION query that lists every characteristic–class pair twice: once labelled
        /// Document with OBJECT 0, and once labelled Task with OBJECT 1. LOV_TYPE and DATA_TYPE are
        /// included, and there is no LOV_TYPE filter. UNION removes any duplicate rows from the
        /// combined result.
        /// </summary>
        public int GetCustomPropertiesDetails(ref DataSet oDsEntireCustomMasters, ref string rsErr)
        {
            int iReturn = SH.ReturnType.ERROR;

            string sDBErr = string.Empty;
            string[] sSQL = new string[1];
            string sDocSelectColumns = string.Empty;
            string sTaskSelectColumns = string.Empty;

            try
            {
                oDsEntireCustomMasters = new DataSet();

               sSQL[0] = "*,  SELECT CCM.CHAR_NAME + '('+ CCLM.CLASS_NAME +' - Document)' AS CHAR_NAME ,CCM.CHAR_ID,CCLM.CLASS_ID,0 AS OBJECT,CCM.LOV_TYPE,CCM.DATA_TYPE FROM " +
                                       " CUSTOM_CLASS_CHAR_MSTR CCCM " +
                                       " INNER JOIN CUSTOM_CHAR_MSTR CCM ON CCCM.CHAR_ID = CCM.CHAR_ID " +
                                       " INNER JOIN CUSTOM_CLASS_MSTR CCLM ON CCCM.CLASS_ID=CCLM.CLASS_ID " +
                                       " UNION "+
                       " SELECT CCM.CHAR_NAME + '('+ CCLM.CLASS_NAME +' - Task)' AS CHAR_NAME ,CCM.CHAR_ID,CCLM.CLASS_ID,1 AS OBJECT,CCM.LOV_TYPE,CCM.DATA_TYPE FROM " +
                                        " CUSTOM_CLASS_CHAR_MSTR CCCM " +
                                        " INNER JOIN CUSTOM_CHAR_MSTR CCM ON CCCM.CHAR_ID = CCM.CHAR_ID " +
                                        " INNER JOIN CUSTOM_CLASS_MSTR CCLM ON CCCM.CLASS_ID=CCLM.CLASS_ID ";
                iReturn = oTools.GetData(oTools.Native, sSQL, ref oDsEntireCustomMasters, ref rsErr);
                if (!(iReturn == SH.ReturnType.SUCCESS))
                    throw new Exception(rsErr);

                return SH.ReturnType.SUCCESS;
            }
            catch (Exception ex)
            {
                rsErr = ex.Message;
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, " ", "Document Tool class", " Document");
                }
                catch
                {
                }
                return SH.ReturnType.ERROR;
            }
        }



        #endregion

    }
}

#pragma warning restore 1591
