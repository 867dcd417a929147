/*
 * Lets the rule-of-credit form pick a document genealogy, set up the quantity, weightage or
 * percentage input for the chosen rule set, and edit rule properties in the grdROC grid.
 * btnAddProperty_Click fills and merges the shared oDsTempData table and binds it to the grid.
 * Focusing a row in gvROC runs SelectEditor, which sets the ATTRIBUTE_VALUE column's editor from
 * that row's ATTRIBUTE_FIELD_NAME. SelectDocGenealogy writes a confirmed genealogy choice into the
 * DOC_GENO_KEY row and loads matching GENEALOGY rows into oDsGenenalogy. ChangeCaption reads
 * oDsRuleInformation, so FillRuleDetails must fill it before a rule-set change can alter the
 * caption.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Windows.Forms;

using Shared;
using WSecurity;
using WorkBreakdown;
using Utilities;
using WMsg;
using Masters;

namespace WorkOrder
{
    public partial class frmRuleOfCredit : Form
    {
        /// <summary>
        /// Returns Genealogy and Genealogy KEy
        /// </summary>
        private void SelectDocGenealogy()
        {
            string sErr = string.Empty;
            string sTemp = string.Empty;
            string[] sSQLS = new string[1];
            bool bCad = false;
            int iReturn = -1;
            DataRow oDr = null;

            try
            {
               
                DevExpress.XtraGrid.Views.Grid.GridView oView = null;
                int iProcessFlowFlag = -1;

                // sDocLevels is overwritten from the text box and the key loses its quotes before
                // the dialog opens. Both keep these changes even if the dialog is then cancelled.
                // Both are passed by ref, so the dialog's constructor may also change them.
                sDocLevels = txtGenealogy.Text.ToString();
                sDocGenokey = sDocGenokey.Replace("'", "");
                frmDocGenealogy oFrm = new frmDocGenealogy(ref oTools, ref sDocGenokey, ref sDocLevels, iProcessFlowFlag, bCad);

                oFrm.iObject = 0;
                oFrm.GetFrmProject = true;
                oFrm.ShowDialog();

                // A dialog that is not confirmed leaves the grid, oDsGenenalogy and the rest of
                // the method untouched.
                if (!oFrm.GetFormResult) { return; }

                sDocGenokey = oFrm.sGeno; sDocLevels = oFrm.sDocLevels;
               
                sTemp = oFrm.sDocLevels;
                // Only the display text is cut to 70 characters; the key is kept whole. For
                // example, an 85-character level string shows its first 70 characters in
                // ATTRIBUTE_VALUE, while VALUE_INTERNAL still receives the full key.
                if (sTemp.Length > 70)
                {
                    sTemp = sTemp.Substring(0, 70);
                }
                // The grid rows are updated only when the property table holds rows. The GENEALOGY
                // query below runs either way.
                if(oDsTempData !=null && oDsTempData.Tables.Count>0 && oDsTempData.Tables[0].Rows.Count>0)
                {
                    // Exactly one DOC_GENO_KEY row must match. With no match or with duplicates,
                    // oDr stays null and no row value is written.
                    DataRow[] result = oDsTempData.Tables[0].Select("ATTRIBUTE_FIELD_NAME='DOC_GENO_KEY'");
                    if(result.Length ==1)
                    oDr =  result[0];

                    if (oDr != null && oDr["ATTRIBUTE_FIELD_NAME"].ToString()=="DOC_GENO_KEY")
                    {
                        // The row keeps two forms of the choice: ATTRIBUTE_VALUE holds the trimmed
                        // display text and VALUE_INTERNAL holds the key.
                        oDr["ATTRIBUTE_VALUE"] = sTemp.Trim();

                        // If an editor is open in the focused view, its text is set as well, so
                        // the cell being edited shows the new text before the refresh below.
                        oView = (DevExpress.XtraGrid.Views.Grid.GridView)grdROC.FocusedView;
                       
                        if (oView != null)
                            if (oView.ActiveEditor != null) oView.ActiveEditor.Text = sTemp.Trim();

                        // Quotes are stripped again here because sDocGenokey was reassigned from
                        // the dialog's result after the first stripping.
                        sDocGenokey = sDocGenokey.Replace("'", "");

                        oDr["VALUE_INTERNAL"] = sDocGenokey;
                    }
                    // The grid is refreshed so that the values changed directly on the DataRow
                    // become visible.
                    grdROC.MainView.RefreshData();
                    // Once the genealogy cell has a value, the button editor is set to read-only.
                    // SelectEditor also sets this editor to read-only whenever a DOC_GENO_KEY row
                    // is focused.
                    if(oDr != null && oDr["ATTRIBUTE_VALUE"].ToString().Length>0)
                    (rpiButtonDocGenealogy).ReadOnly = true;

                }
                
                // The IN list comes from ToGenoKeyList, so only pieces of the key that parse as
                // integers reach the SQL. For example, "12, 7" becomes "12,7".
                sSQLS[0] = "*, select GENO_KEY AS ATTRIBUTE_VALUE ,9 AS ATTRIBUTE_ID, LEVEL_DESCRIPTION " +
                                      " from GENEALOGY WHERE GENO_KEY IN (" + ToGenoKeyList(sDocGenokey) + ")";

                // The rows are read into oDsGenenalogy. A return of -1 means the read failed, and
                // the method simply returns; sErr is not shown to the user.
                iReturn = oTools.GetData(oTools.Native, sSQLS, ref oDsGenenalogy, ref sErr);

                if (iReturn == -1)
                {
                    return;
                }
               
            }
            catch (Exception err)
            {
                // The user sees the M_14 message followed by the exception text, and the error is
                // also logged. The inner catch stops a failure in logging from escaping the
                // handler.
                MessageBox.Show(MsgManager.GetMessage("M_14") + err.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "SelectDocGenealogy", this.Name, "WorkOrder");
                }
                catch { }
            }
        }

        /// <summary>
        /// Builds a comma separated list of numeric genealogy keys
        /// </summary>
        private static string ToGenoKeyList(string sKeys)
        {
            // The keys are split on commas, and each piece is kept only if it trims and parses as
            // a 64-bit integer in the invariant culture. A kept piece is re-formatted before it is
            // joined. For example, "12, abc,007,-3" gives "12,7,-3"; a null input or any
            // out-of-range number contributes nothing.
            System.Collections.Generic.List<string> oKeys = new System.Collections.Generic.List<string>();
            foreach (string sKey in (sKeys ?? string.Empty).Split(','))
            {
                long lKey;
                if (long.TryParse(sKey.Trim(), System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out lKey))
                    oKeys.Add(lKey.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
            return string.Join(",", oKeys);
        }

        /// <summary>
        /// Call When You Click On Clear Genealogy Button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void clrGenealogy_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the text box is cleared; sDocGenokey and the DOC_GENO_KEY grid row keep
                // their values.
                txtGenealogy.Text = string.Empty;
            }
            catch (Exception err)
            {
                MessageBox.Show(MsgManager.GetMessage("M_14") + err.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "clrGenealogy_Click", this.Name, "WorkOrder");
                }
                catch { }
            }
        }

        /// <summary>
        /// If please Select, Disable The Genealogy Options
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbDocAttached_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The first entry turns the genealogy options off: the text is cleared and both
                // buttons are disabled. Any other entry re-enables both buttons but does not
                // restore earlier text.
                if (cmbDocAttached.SelectedIndex == 0)
                {
                    txtGenealogy.Text = string.Empty;
                    btnSelectGenealogy.Enabled = false;
                    clrGenealogy.Enabled = false;
                }
                else
                {
                    btnSelectGenealogy.Enabled = true;
                    clrGenealogy.Enabled = true;
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(MsgManager.GetMessage("M_14") + err.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "cmbDocAttached_SelectedIndexChanged", this.Name, "WorkOrder");
                }
                catch { }
            }
        }

        /// <summary>
        /// To Change the Caption According To Weightage Or percentage
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboRuleSet_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Errors from ChangeCaption are only logged here; the user sees no message.
                ChangeCaption();
            }
            catch (Exception err)
            {
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "cboRuleSet_SelectedIndexChanged", this.Name, "WorkOrder");
                }
                catch { }
            }
            finally
            {
            }
        }

        /// <summary>
        /// To Fill information of Rule Sets
        /// </summary>
        private void FillRuleDetails()
        {
            string[] sSQLS = new string[1];
            int iRetValue = -1;
            string sErr = string.Empty;

            try
            {
                // Every rule set of the current order is loaded into oDsRuleInformation, including
                // the progress value type and rule set type that ChangeCaption reads. The return
                // value of GetData is not checked.
                sSQLS[0] = "*,SELECT RULE_SET_ID,PROGRESS_VALUE_TYPE,RULE_SET_TYPE FROM ORDER_RULE_SET_MSTR WHERE ORDER_ID = " + iOrderID;
                iRetValue = oTools.GetData(oTools.Native, sSQLS, ref oDsRuleInformation, ref sErr);
            }
            catch (Exception err)
            {
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "FillRuleDetails", this.Name, "WorkOrder");
                }
                catch { }
            }
            finally
            {
            }
        }

        /// <summary>
        /// To Change the Caption According to  Weightage Or Percentage
        /// </summary>
        private void ChangeCaption()
        {
            DataRow[] oDrs = null;
            int iProgressValueType = 0;
            int iRuleSetType = 0;

            // These constants are compared with the PROGRESS_VALUE_TYPE and RULE_SET_TYPE columns
            // of the selected rule set.
            const int ACHIEVED_BY_QUANTITY = 2;
            const int BY_WEIGHTAGE = 1;

            try
            {
                // With no rule set selected, the control and label keep their current settings.
                if (this.cboRuleSet.SelectedValue == null)
                    return;

                if (oDsRuleInformation != null && oDsRuleInformation.Tables.Count > 0 && oDsRuleInformation.Tables[0].Rows.Count > 0)
                {
                    // The rule-set rows are filtered by the selected value converted to int, and
                    // only the first matching row is used. If no row matches, nothing changes.
                    oDrs = oDsRuleInformation.Tables[0].Select("RULE_SET_ID = " + Convert.ToInt32(this.cboRuleSet.SelectedValue));

                    if (oDrs != null && oDrs.Length > 0)
                    {
                        // A value that fails to parse leaves 0, which matches neither constant.
                        // Such a rule set therefore gets the 0–100 range and the "Percentage :"
                        // label.
                        int.TryParse(oDrs[0]["PROGRESS_VALUE_TYPE"].ToString(), out iProgressValueType);
                        int.TryParse(oDrs[0]["RULE_SET_TYPE"].ToString(), out iRuleSetType);

                        // A quantity-based rule set allows values from 0 to 10,000,000 with four
                        // decimals, for example 1234.5678.
                        if (iProgressValueType == ACHIEVED_BY_QUANTITY)
                        {
                            this.nuUpDownPercentage.DecimalPlaces = 4;
                            this.nuUpDownPercentage.Maximum = 10000000;
                            this.nuUpDownPercentage.Minimum = 0;

                            this.lblPercentage.Text = "Quantity :";
                        }
                        else
                        {
                            // Every other rule set is capped at 100. Weightage and percentage
                            // differ only in the label text.
                            this.nuUpDownPercentage.DecimalPlaces = 4;
                            this.nuUpDownPercentage.Maximum = 100;
                            this.nuUpDownPercentage.Minimum = 0;

                            if (iRuleSetType == BY_WEIGHTAGE)
                                this.lblPercentage.Text = "Weightage :";
                            else
                                this.lblPercentage.Text = "Percentage :";
                        }
                    }
                }
            }
            catch (Exception err)
            {
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "ChangeCaption", this.Name, "WorkOrder");
                }
                catch { }
            }
            finally
            {
            }
        }

        /// <summary>
        /// To Validate AttachmentType And AttachTo
        /// </summary>
        /// <param name="sErr">To Return Error to User</param>
        /// <returns>1=> To Indicate Successful Validation , -1=> To indicate Unsuccessful Validation</returns>
        private int ValidateAttachmentTypeAndTo (ref string sErr)
        {
            try
            {
                // The attachment type and the attached-to choice must be set together: index 0, or
                // -1 for no selection, counts as unset. For example, type index 2 with attached-to
                // index 0 returns -1 with M_17218, and both at 0 return 1.
                if (cmbAttachmentType.SelectedIndex > 0 && cmbAttachedTo.SelectedIndex <= 0 )
                {
                    sErr = MsgManager.GetMessage("M_17218");
                    return -1;
                }

                if (cmbAttachmentType.SelectedIndex <= 0 && cmbAttachedTo.SelectedIndex > 0)
                {
                    sErr = MsgManager.GetMessage("M_17217");
                    return -1;
                }

                return 1;
            }
            catch (Exception err)
            {
                try
                {
                    oTools.ErrorLog(err.Message.ToString(), err.Message.ToString(), "ValidateAttachmentTypeAndTo", this.Name, "WorkOrder");
                }
                catch { }
                // If an exception occurs, the method returns -1 and sErr keeps whatever value the
                // caller passed in.
                return -1;
            }
        }

        private void lblPercentage_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Handles ValueChanged Event of Numeric Up Down Control
        /// </summary>
        /// <param name="sender">Event Raising Object</param>
        /// <param name="e">Event Arguments</param>
        private void nuUpDownPercentage_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Handles Leave Event of Numeric Up Down Control Check Empty Text Field
        /// </summary>
        /// <param name="sender">Event Raising Object</param>
        /// <param name="e">Event Arguments</param>
        private void nuUpDownPercentage_Leave(object sender, EventArgs e)
        {
            try
            {
                // The sender is cast, so the same logic applies to whichever NumericUpDown raised
                // the event; any other sender is ignored.
                NumericUpDown oNumericUpDown = sender as NumericUpDown;

                if (oNumericUpDown != null)
                {
                    // If the user empties the box, Value is set to Minimum and the text is
                    // rewritten. After ChangeCaption sets Minimum to 0, an emptied box shows "0"
                    // again instead of staying blank.
                    if (oNumericUpDown.Text == string.Empty)
                    {
                        oNumericUpDown.Value = oNumericUpDown.Minimum;
                        oNumericUpDown.Text = oNumericUpDown.Value.ToString();
                    }
                }
            }
            catch (Exception err)
            {
                try
                {
                    oTools.ErrorLog(err.Message.ToString(), err.Message.ToString(), "ValidateAttachmentTypeAndTo", this.Name, "WorkOrder");
                }
                catch { }
            }
        }

        /// <summary>
        /// Handles Leave Event of Numeric Up Down Control Check Empty Text Field
        /// </summary>
        /// <param name="sender">Event Raising Object</param>
        /// <param name="e">Event Arguments</param>
        private void nuUpDownCustomerPercentage_Leave(object sender, EventArgs e)
        {
            try
            {
                // This is the same empty-text reset as nuUpDownPercentage_Leave, applied to the
                // customer percentage control.
                NumericUpDown oNumericUpDown = sender as NumericUpDown;

                if (oNumericUpDown != null)
                {
                    if (oNumericUpDown.Text == string.Empty)
                    {
                        oNumericUpDown.Value = oNumericUpDown.Minimum;
                        oNumericUpDown.Text = oNumericUpDown.Value.ToString();
                    }
                }
            }
            catch (Exception err)
            {
                try
                {
                    oTools.ErrorLog(err.Message.ToString(), err.Message.ToString(), "ValidateAttachmentTypeAndTo", this.Name, "WorkOrder");
                }
                catch { }
            }
        }

        private void gvROC_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            string sErr = string.Empty;
            try
            {
                // GetDataRow returns null for handles that are not data rows, such as group rows,
                // and those are skipped. Exceptions here are swallowed without logging.
                if (gvROC.GetDataRow(e.FocusedRowHandle) != null)
                {
                    DataRow oSelectedRow = gvROC.GetDataRow(e.FocusedRowHandle);
                    if (oSelectedRow != null)
                        SelectEditor(oSelectedRow, ref sErr);
                }
            }
            catch (Exception)
            {
            }
        }

        private void btnAddProperty_Click(object sender, EventArgs e)
        {
            // oDsPersisted starts empty and takes the current property set only if that set has
            // rows. This keeps already-added properties as the target of the merge below.
            DataSet oDsPersisted = new DataSet();
            DataRow[] oDr = null;
            int iIsCustom =-1;
            string sAccessLevel = string.Empty;

            try
            {
                if (oDsTempData != null && oDsTempData.Tables.Count > 0 && oDsTempData.Tables[0].Rows.Count > 0)
                    oDsPersisted = oDsTempData;

                // oDsTempData is replaced by the dialog's result however the dialog was closed.
                frmRuleProperties oProperties = new frmRuleProperties(ref oTools);
                oProperties.ShowDialog();
                oDsTempData = oProperties.oDsRuleProperties;

                if (oDsTempData != null && oDsTempData.Tables.Count > 0 && oDsTempData.Tables[0].Rows.Count > 0)
                {
                    // CONSIDER_ALL_LOV is added if missing and then derived from MULTIPLE_LOV: it
                    // becomes 1 when MULTIPLE_LOV is "1" and DBNull otherwise.
                    if (!oDsTempData.Tables[0].Columns.Contains("CONSIDER_ALL_LOV"))
                        oDsTempData.Tables[0].Columns.Add(new DataColumn("CONSIDER_ALL_LOV", typeof(int)));

                    for (int iRow = 0; iRow < oDsTempData.Tables[0].Rows.Count; iRow++)
                    {
                        sAccessLevel = oDsTempData.Tables[0].Rows[iRow]["MULTIPLE_LOV"].ToString();
                        if (sAccessLevel == "1")
                            oDsTempData.Tables[0].Rows[iRow]["CONSIDER_ALL_LOV"] = 1;
                        else
                            oDsTempData.Tables[0].Rows[iRow]["CONSIDER_ALL_LOV"] = DBNull.Value;

                    }
                }

                if (oDsTempData != null && oDsTempData.Tables.Count > 0 && oDsTempData.Tables[0].Rows.Count > 0)
                {
                    // The merge runs only when earlier properties exist. A new row is imported
                    // only if it is not already there. Custom rows (IS_CUSTOM 1) match on both
                    // name and CLASS_ID; standard rows (IS_CUSTOM 0) match on name alone. For
                    // example, an existing custom CHAR_X with class 5 lets a new CHAR_X with class
                    // 7 be imported, while an existing STAGE_NAME blocks another STAGE_NAME.
                    if (oDsPersisted != null && oDsPersisted.Tables.Count > 0 && oDsPersisted.Tables[0].Rows.Count > 0)
                    {
                        for (int iCounter = 0; iCounter < oDsTempData.Tables[0].Rows.Count; iCounter++)
                        {
                            // TryParse assigns 0 when IS_CUSTOM does not parse, so such a row is
                            // treated as standard. Any other number matches neither branch and is
                            // skipped.
                            int.TryParse(oDsTempData.Tables[0].Rows[iCounter]["IS_CUSTOM"].ToString(), out iIsCustom);

                            if (iIsCustom == 1)
                            {
                                DataRow[] ords = null;
                                // The field name goes through oTools.CompileSQL before it is
                                // placed inside the quoted filter. CLASS_ID is inserted as it
                                // stands.
                                ords = oDsPersisted.Tables[0].Select("ATTRIBUTE_FIELD_NAME = '" + oTools.CompileSQL(oDsTempData.Tables[0].Rows[iCounter]["ATTRIBUTE_FIELD_NAME"].ToString())
                                    + "'AND CLASS_ID = " + oDsTempData.Tables[0].Rows[iCounter]["CLASS_ID"] + "");
                                if (ords != null)
                                {
                                    if (ords.Length == 0)
                                    {
                                        oDsPersisted.Tables[0].ImportRow(oDsTempData.Tables[0].Rows[iCounter]);
                                        // AcceptChanges is called after each import, so every
                                        // imported row ends in the Unchanged state.
                                        oDsPersisted.AcceptChanges();
                                    }
                                }
                            }
                            else if (iIsCustom == 0)
                            {
                                DataRow[] ords = null;
                                ords = oDsPersisted.Tables[0].Select("ATTRIBUTE_FIELD_NAME = '" + oTools.CompileSQL(oDsTempData.Tables[0].Rows[iCounter]["ATTRIBUTE_FIELD_NAME"].ToString()) + "'");
                                if (ords != null)
                                {
                                    if (ords.Length == 0)
                                    {
                                        oDsPersisted.Tables[0].ImportRow(oDsTempData.Tables[0].Rows[iCounter]);
                                        oDsPersisted.AcceptChanges();
                                    }
                                }
                            }
                        }
                    }
                }
                // The merged set replaces oDsTempData when it has rows. If the dialog returned
                // nothing, oDsTempData goes back to the earlier set, because oDsPersisted still
                // held it.
                if (oDsPersisted != null && oDsPersisted.Tables.Count > 0 && oDsPersisted.Tables[0].Rows.Count > 0)
                    oDsTempData = oDsPersisted;

                if (oDsTempData != null && oDsTempData.Tables.Count > 0 && oDsTempData.Tables[0].Rows.Count > 0)
                {
                    // The grid is bound to the table's DefaultView, and every group is expanded so
                    // that all property rows show.
                    grdROC.DataSource = oDsTempData.Tables[0].DefaultView;
                    gvROC.ExpandAllGroups();
                }
                // ATTRIBUTE_VALUE and VALUE_INTERNAL are added after binding if they are missing,
                // because SelectDocGenealogy and SelectEditor read them. If oDsTempData is null
                // here, the exception falls into the empty catch.
                if (!oDsTempData.Tables[0].Columns.Contains("ATTRIBUTE_VALUE"))
                    oDsTempData.Tables[0].Columns.Add(new DataColumn("ATTRIBUTE_VALUE", typeof(string)));

                if (!oDsTempData.Tables[0].Columns.Contains("VALUE_INTERNAL"))
                    oDsTempData.Tables[0].Columns.Add(new DataColumn("VALUE_INTERNAL", typeof(string)));
            }
            catch (Exception )
            {
            }

        }

        private void gvROC_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
        }

        

        #region METHOD DEFINITION
        /// <summary>
        /// The focused row's ATTRIBUTE_FIELD_NAME is copied into the shared field
        /// sPropertyFieldName and then selects the editor for the ATTRIBUTE_VALUE column. Each
        /// listed name also makes CONSIDER_ALL_LOV non-editable. A name that matches no case, and
        /// does not start with CHAR_, leaves the editor and options as the previously focused row
        /// set them. The method returns 1 even after an exception and never sets sErr.
        /// </summary>
        private int SelectEditor(DataRow oSelectedRow,
       ref string sErr)
        {
            try
            {
                // DataRow.ToString returns the type name, so this test passes for any non-null
                // row.
                if (oSelectedRow.ToString().Length > 0)
                {
                    sPropertyFieldName = oSelectedRow["ATTRIBUTE_FIELD_NAME"].ToString();
                    // Button-style editors show their button and are made read-only, so the cell
                    // text cannot be typed directly.
                    if (sPropertyFieldName == "APP_STAT_CODE")
                    {
                        rpiButtonApprovalStatusCode.Buttons[0].Visible = true;
                        rpiButtonApprovalStatusCode.ReadOnly = true;

                        gvROC.Columns["ATTRIBUTE_VALUE"].ColumnEdit = rpiButtonApprovalStatusCode;
                        gvROC.Columns["ATTRIBUTE_VALUE"].OptionsColumn.AllowEdit = true;
                        gvROC.Columns["CONSIDER_ALL_LOV"].OptionsColumn.AllowEdit = false;

                    }
                    if (sPropertyFieldName == "LINK_TYPE")
                    {
                        // Combo-style editors use DisableTextEditor, so the value can only be
                        // picked from the list and not typed.
                        gvROC.Columns["ATTRIBUTE_VALUE"].ColumnEdit = rpicomboAttachedTo;
                        gvROC.Columns["ATTRIBUTE_VALUE"].OptionsColumn.AllowEdit = true;
                        gvROC.Columns["ATTRIBUTE_VALUE"].OptionsColumn.ReadOnly = false;
                        gvROC.Columns["CONSIDER_ALL_LOV"].OptionsColumn.AllowEdit = false;
                        rpicomboAttachedTo.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;

                    }
                    if (sPropertyFieldName == "ASSOCIATION_TYPE")
                    {
                        gvROC.Columns["ATTRIBUTE_VALUE"].ColumnEdit = rpiComboAttachmentType;
                        gvROC.Columns["ATTRIBUTE_VALUE"].OptionsColumn.AllowEdit = true;
                        gvROC.Columns["ATTRIBUTE_VALUE"].OptionsColumn.ReadOnly = false;
                        gvROC.Columns["CONSIDER_ALL_LOV"].OptionsColumn.AllowEdit = false;
                        rpiComboAttachmentType.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                    }

                    if (sPropertyFieldName == "DOC_GENO_KEY")
                    {
                        rpiButtonDocGenealogy.Buttons[0].Visible = true;
                        rpiButtonDocGenealogy.ReadOnly = true;

                        gvROC.Columns["ATTRIBUTE_VALUE"].ColumnEdit = rpiButtonDocGenealogy;
                        gvROC.Columns["ATTRIBUTE_VALUE"].OptionsColumn.AllowEdit = true;
                        gvROC.Columns["CONSIDER_ALL_LOV"].OptionsColumn.AllowEdit = false;

                    }

                    if (sPropertyFieldName == "INTR_STAT_CODE")
                    {
                        rpiButtonInternalStatusCode.Buttons[0].Visible = true;
                        rpiButtonInternalStatusCode.ReadOnly = true;

                        gvROC.Columns["ATTRIBUTE_VALUE"].ColumnEdit = rpiButtonInternalStatusCode;
                        gvROC.Columns["ATTRIBUTE_VALUE"].OptionsColumn.AllowEdit = true;
                        gvROC.Columns["CONSIDER_ALL_LOV"].OptionsColumn.AllowEdit = false;
                    }

                    if (sPropertyFieldName == "LCS_CODE")
                    {
                        rpiButtonLCS.Buttons[0].Visible = true;
                        rpiButtonLCS.ReadOnly = true;

                        gvROC.Columns["ATTRIBUTE_VALUE"].ColumnEdit = rpiButtonLCS;
                        gvROC.Columns["ATTRIBUTE_VALUE"].OptionsColumn.AllowEdit = true;
                        gvROC.Columns["CONSIDER_ALL_LOV"].OptionsColumn.AllowEdit = false;
                    }

                    if (sPropertyFieldName == "USER_REV_NO_VALUE")
                    {
                        gvROC.Columns["ATTRIBUTE_VALUE"].ColumnEdit = rpiTextRevNO;
                        gvROC.Columns["ATTRIBUTE_VALUE"].OptionsColumn.AllowEdit = true;
                        gvROC.Columns["ATTRIBUTE_VALUE"].OptionsColumn.ReadOnly = false;
                        gvROC.Columns["CONSIDER_ALL_LOV"].OptionsColumn.AllowEdit = false;
                    }
                    if (sPropertyFieldName == "DOCUMENT_ATTACHED")
                    {
                        gvROC.Columns["ATTRIBUTE_VALUE"].ColumnEdit = rpiComboDocumentAttached;
                        gvROC.Columns["ATTRIBUTE_VALUE"].OptionsColumn.AllowEdit = true;
                        gvROC.Columns["ATTRIBUTE_VALUE"].OptionsColumn.ReadOnly = false;
                        gvROC.Columns["CONSIDER_ALL_LOV"].OptionsColumn.AllowEdit = false;
                        rpiComboDocumentAttached.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                    }

                    if (sPropertyFieldName == "STAGE_NAME")
                    {
                        rpiButtonStageName.Buttons[0].Visible = true;
                        rpiButtonStageName.ReadOnly = true;

                        gvROC.Columns["ATTRIBUTE_VALUE"].ColumnEdit = rpiButtonStageName;
                        gvROC.Columns["ATTRIBUTE_VALUE"].OptionsColumn.AllowEdit = true;
                        gvROC.Columns["CONSIDER_ALL_LOV"].OptionsColumn.AllowEdit = false;
                        
                    }
                    if (sPropertyFieldName == "EXTENDED_STATUS")
                    {
                        gvROC.Columns["ATTRIBUTE_VALUE"].ColumnEdit = rpiComboTenderStatus;
                        gvROC.Columns["ATTRIBUTE_VALUE"].OptionsColumn.AllowEdit = true;
                        gvROC.Columns["ATTRIBUTE_VALUE"].OptionsColumn.ReadOnly = false;
                        gvROC.Columns["CONSIDER_ALL_LOV"].OptionsColumn.AllowEdit = false;
                        rpiComboTenderStatus.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                    }

                    if (sPropertyFieldName == "WF_STAGE_MODE")
                    {
                        gvROC.Columns["CONSIDER_ALL_LOV"].OptionsColumn.AllowEdit = false;
                        gvROC.Columns["ATTRIBUTE_VALUE"].ColumnEdit = rpiComboStageMode;
                        gvROC.Columns["ATTRIBUTE_VALUE"].OptionsColumn.AllowEdit = true;
                        gvROC.Columns["ATTRIBUTE_VALUE"].OptionsColumn.ReadOnly = false;
                        rpiComboStageMode.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;

                        // The stage mode stays editable unless exactly one STAGE_NAME row exists
                        // and its ATTRIBUTE_VALUE is empty. With no STAGE_NAME row or with
                        // several, AllowEdit stays true.
                        if (oDsTempData != null && oDsTempData.Tables.Count > 0 && oDsTempData.Tables[0].Rows.Count > 0)
                        {
                            DataRow[] oDrStageName = null;
                            oDrStageName = oDsTempData.Tables[0].Select("ATTRIBUTE_FIELD_NAME='STAGE_NAME'");
                            if (oDrStageName.Length == 1)
                            {
                                if (oDrStageName[0]["ATTRIBUTE_VALUE"].ToString() == string.Empty)
                                {
                                    gvROC.Columns["ATTRIBUTE_VALUE"].OptionsColumn.AllowEdit = false;
                                }
                            }
                        }
                    }

                    if (sPropertyFieldName == "WF_TEAM_ID")
                    {
                        rpiButtonWorkflowTeam.Buttons[0].Visible = true;
                        rpiButtonWorkflowTeam.ReadOnly = true;

                        gvROC.Columns["ATTRIBUTE_VALUE"].ColumnEdit = rpiButtonWorkflowTeam;
                        gvROC.Columns["ATTRIBUTE_VALUE"].OptionsColumn.AllowEdit = true;
                        gvROC.Columns["CONSIDER_ALL_LOV"].OptionsColumn.AllowEdit = false;


                    }

                    if (sPropertyFieldName == "APPLY_ONLY_WHILE_ROUTING")
                    {
                        gvROC.Columns["CONSIDER_ALL_LOV"].OptionsColumn.AllowEdit = false;
                        // A check editor is used here, with the same STAGE_NAME rule as
                        // WF_STAGE_MODE for turning off editing.
                        gvROC.Columns["ATTRIBUTE_VALUE"].ColumnEdit = rpiCheck;
                        gvROC.Columns["ATTRIBUTE_VALUE"].OptionsColumn.AllowEdit = true;
                        gvROC.Columns["ATTRIBUTE_VALUE"].OptionsColumn.ReadOnly = false;

                        if (oDsTempData != null && oDsTempData.Tables.Count > 0 && oDsTempData.Tables[0].Rows.Count > 0)
                        {
                            DataRow[] oDrStageName = null;
                            oDrStageName = oDsTempData.Tables[0].Select("ATTRIBUTE_FIELD_NAME='STAGE_NAME'");
                            if(oDrStageName.Length ==1)
                            {
                                if (oDrStageName[0]["ATTRIBUTE_VALUE"].ToString() == string.Empty)
                                {
                                    gvROC.Columns["ATTRIBUTE_VALUE"].OptionsColumn.AllowEdit = false;
                                }
                            }
                        }

                    }
                    else if (sPropertyFieldName.ToString().StartsWith(("CHAR_")))
                    {
                        CustomPropertyColumnCreation(sPropertyFieldName, oSelectedRow);
                    }

                }
            }
            catch (Exception )
            {
            }

            return 1;
        }
        #endregion




    }
}
