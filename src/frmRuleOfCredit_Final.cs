/*
 * Sets up and fills the rule-of-credit grid gvROC for custom property values, and gathers its
 * selected rows. CustomPropertyColumnCreation picks an editor for the ATTRIBUTE_VALUE column from
 * the attribute's metadata in oDsTempData. For list-of-values attributes it calls LoadLov, which
 * fills the rpiComboAuto drop-down and keeps fetched rows in oDsCustomLov so later calls can reuse
 * them. ShowLovValues opens a search dialog, writes the chosen display texts and ids back into the
 * grid row, rebuilds the oDsCustomLovValues cache and then calls Apply_Dependant_CustomProperty.
 * GetSelectedRows copies the selected grid rows, or the attribute rows behind selected group rows,
 * into a new DataSet.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Linq;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.Utils;

namespace WorkOrder
{
    public partial class frmRuleOfCredit : Form
    {
        /// <summary>
        /// Chooses the editor and edit rules for one grid row's ATTRIBUTE_VALUE and
        /// CONSIDER_ALL_LOV cells. The choice comes from the oDsTempData metadata row that matches
        /// the selected row's CLASS_ID and ATTRIBUTE_ID. A positive LOV_TYPE gives the
        /// auto-complete combo filled by LoadLov. Otherwise ATTRIBUTE_DATA_TYPE picks the editor: 0
        /// or 2 give a number editor, 1 gives a text editor and 3 gives a date editor. Any
        /// exception is logged and the column keeps its earlier editor.
        /// </summary>
        private void CustomPropertyColumnCreation(string sPropertyFieldName, DataRow oSelectedRow)
        {
            int rc = 0;
            // These stay -1 when the metadata cell is empty or does not parse, and the later size
            // arithmetic then works with -1.
            int iAttbDataType = -1;
            int iFieldSize = -1;
            int iDecimalSize = -1;
            DataRow[] dr = null;

            int iLovType = 0;
            int iMultipleLov = 0;
            int iClassId = -1;
            int iCharId = -1;
            string sErr = string.Empty;
            string sMultipleLov = string.Empty;

            try
            {
                // Sets the combo's item height to 0 before any branch runs, so it applies
                // whichever editor ends up chosen.
                rpiComboAuto.DropDownItemHeight = 0;

                if ((oDsTempData != null) && (oDsTempData.Tables.Count > 0) && (oDsTempData.Tables[0].Rows.Count > 0))
                {
                    // The two ids are spliced into the filter unquoted, so both must be numeric.
                    // The matched metadata row drives every branch below.
                    dr = oDsTempData.Tables[0].Select("CLASS_ID=" + oSelectedRow["CLASS_ID"] + " AND ATTRIBUTE_ID = " + oSelectedRow["ATTRIBUTE_ID"]);

                    if ((dr != null) && (dr.Length > 0))
                    {
                        sMultipleLov = dr[0]["MULTIPLE_LOV"].ToString();
                        // Only the text "1" allows the All/Any choice. Any other value, including
                        // an empty one, leaves CONSIDER_ALL_LOV not editable.
                        if (sMultipleLov == "1")
                        {
                            gvROC.Columns["CONSIDER_ALL_LOV"].ColumnEdit = rpiComboAllAny;
                            gvROC.Columns["CONSIDER_ALL_LOV"].OptionsColumn.AllowEdit = true;
                            gvROC.Columns["CONSIDER_ALL_LOV"].OptionsColumn.ReadOnly = false;
                        }
                        else
                        {
                            gvROC.Columns["CONSIDER_ALL_LOV"].OptionsColumn.AllowEdit = false;
                        }
                        // An empty LOV_TYPE skips all editor setup. A non-numeric LOV_TYPE makes
                        // Convert.ToInt32 throw, and the catch below logs it.
                        if (dr[0]["LOV_TYPE"].ToString().Length > 0)
                        {
                            if (Convert.ToInt32(dr[0]["LOV_TYPE"].ToString()) > 0)
                            {
                                if ((oDsTempData != null) && (oDsTempData.Tables.Count > 0) && (oDsTempData.Tables[0].Rows.Count > 0))
                                {
                                    // Reassigns dr through a lookup by field name. The escaped
                                    // name is quoted as a string literal. This second lookup
                                    // supplies the class and attribute ids that LoadLov receives.
                                    dr = oDsTempData.Tables[0].Select("ATTRIBUTE_FIELD_NAME='" + oTools.CompileSQL(sPropertyFieldName) + "'");

                                    if ((dr != null) && (dr.Length > 0))
                                    {
                                        // If no row matches the field name, iClassId and iCharId
                                        // stay -1 and LoadLov is asked for class -1 and attribute
                                        // -1.
                                        int.TryParse(dr[0]["CLASS_ID"].ToString(), out iClassId);
                                        int.TryParse(dr[0]["ATTRIBUTE_ID"].ToString(), out iCharId);
                                    }
                                }
                                // The return code and sErr are not checked. LoadLov clears the
                                // combo itself when it finds no values.
                                LoadLov(iClassId, iCharId, false, ref sErr);
                                riButtonEdit.Buttons[0].Visible = false;
                                riButtonEdit.ReadOnly = true;
                                gvROC.Columns["ATTRIBUTE_VALUE"].OptionsColumn.AllowEdit = false;
                                gvROC.Columns["ATTRIBUTE_VALUE"].ColumnEdit = rpiComboAuto;
                                gvROC.Columns["ATTRIBUTE_VALUE"].OptionsColumn.AllowEdit = true;
                            }
                            else
                            {
                                // This branch still sees dr from the first lookup, because the
                                // reassignment above happens only when LOV_TYPE is positive.
                                if (dr[0]["ATTRIBUTE_DATA_TYPE"].ToString().Length > 0)
                                {
                                    int.TryParse(dr[0]["ATTRIBUTE_DATA_TYPE"].ToString(), out iAttbDataType);


                                    if (dr[0]["FIELD_SIZE"].ToString().Length > 0)
                                    {
                                        int.TryParse(dr[0]["FIELD_SIZE"].ToString(), out iFieldSize);
                                    }

                                    if (dr[0]["DECIMAL_SIZE"].ToString().Length > 0)
                                    {
                                        int.TryParse(dr[0]["DECIMAL_SIZE"].ToString(), out iDecimalSize);
                                    }

                                    if (iAttbDataType == 0)
                                    {
                                        // The bounds follow the digit count. For FIELD_SIZE 5 this
                                        // gives MaxValue 10^5-1 = 99999 and MinValue -(10^4-1) =
                                        // -9999, so one digit fewer is allowed below zero.
                                        riNumberEdit.MaxValue = Convert.ToDecimal(Math.Pow(10, Convert.ToDouble(iFieldSize)) - 1);
                                        riNumberEdit.MinValue = decimal.Zero - Convert.ToDecimal(Math.Pow(10, Convert.ToDouble(iFieldSize - 1)) - 1);

                                        // A DECIMAL_SIZE of 0 makes the editor integer-only. An
                                        // empty or unparsable DECIMAL_SIZE stays -1 and so allows
                                        // fractions.
                                        if (iDecimalSize == 0)
                                            riNumberEdit.IsFloatValue = false;
                                        else
                                            riNumberEdit.IsFloatValue = true;

                                        riNumberEdit.Mask.EditMask = "";
                                        string sMask = string.Empty;
                                        // Builds one '#' per integer digit. For FIELD_SIZE 5 and
                                        // DECIMAL_SIZE 2 the mask is "###". When FIELD_SIZE is not
                                        // larger than DECIMAL_SIZE no '#' is added, and the mask
                                        // stays empty.
                                        for (int i = 0; i < (iFieldSize - iDecimalSize); i++)
                                        {
                                            sMask = sMask + "#";
                                        }
                                        if (sMask.Length > 0)
                                        {
                                            riNumberEdit.Mask.EditMask = sMask;
                                        }

                                        gvROC.Columns["ATTRIBUTE_VALUE"].ColumnEdit = riNumberEdit;
                                        gvROC.Columns["ATTRIBUTE_VALUE"].OptionsColumn.AllowEdit = true;
                                    }
                                    else if (iAttbDataType == 1)
                                    {
                                        // The text editor's length limit comes straight from
                                        // FIELD_SIZE.
                                        riTextEdit.MaxLength = iFieldSize;
                                        gvROC.Columns["ATTRIBUTE_VALUE"].ColumnEdit = riTextEdit;
                                        gvROC.Columns["ATTRIBUTE_VALUE"].OptionsColumn.AllowEdit = true;
                                    }
                                    else if (iAttbDataType == 2)
                                    {
                                        // These bounds are later replaced by the values derived
                                        // from sMask2, so in this branch only the later assignment
                                        // takes effect.
                                        riNumberEdit.MaxValue = Convert.ToDecimal(Math.Pow(10, Convert.ToDouble(iFieldSize)) - 1);
                                        riNumberEdit.MinValue = decimal.Zero - Convert.ToDecimal(Math.Pow(10, Convert.ToDouble(iFieldSize - 1)) - 1);

                                        // Here the float setting depends on FIELD_SIZE, not on
                                        // DECIMAL_SIZE as in the data type 0 branch.
                                        if (iFieldSize == 0)
                                            riNumberEdit.IsFloatValue = false;
                                        else
                                            riNumberEdit.IsFloatValue = true;
                                        // Only this branch sets the mask type to numeric. The
                                        // data type 0 branch keeps whatever mask type the editor
                                        // already had.
                                        riNumberEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;

                                        // sMask is the display mask and sMask2 is the same shape
                                        // written with nines, used to get the largest value. For
                                        // FIELD_SIZE 6 and DECIMAL_SIZE 2 they become "####.##"
                                        // and "9999.99".
                                        string sMask = string.Empty;
                                        string sMask2 = string.Empty;
                                        for (int i = 0; i < (iFieldSize - iDecimalSize); i++)
                                        {
                                            sMask = sMask + "#";
                                            sMask2 = sMask2 + "9";
                                        }
                                        // The fraction part is appended only for a positive
                                        // DECIMAL_SIZE. The number of integer digits is still
                                        // FIELD_SIZE minus DECIMAL_SIZE.
                                        if (iDecimalSize > 0)
                                        {
                                            sMask = sMask + ".";
                                            sMask2 = sMask2 + ".";
                                            for (int i = 0; i < iDecimalSize; i++)
                                            {
                                                sMask = sMask + "#";
                                                sMask2 = sMask2 + "9";
                                            }
                                        }
                                        riNumberEdit.Mask.EditMask = sMask;
                                        // Convert.ToDecimal turns the nine-pattern into the bound,
                                        // for example "9999.99" into 9999.99 with a minimum of
                                        // -9999.99. If sMask2 is empty, for instance with
                                        // FIELD_SIZE 0, the conversion throws and the catch logs
                                        // it.
                                        riNumberEdit.MaxValue = Convert.ToDecimal(sMask2);
                                        riNumberEdit.MinValue = decimal.Zero - Convert.ToDecimal(sMask2);

                                        gvROC.Columns["ATTRIBUTE_VALUE"].ColumnEdit = riNumberEdit;
                                        gvROC.Columns["ATTRIBUTE_VALUE"].OptionsColumn.AllowEdit = true;
                                    }
                                    else if (iAttbDataType == 3)
                                    {
                                        // The date editor needs no size metadata, so only the data
                                        // type is consulted for it.
                                        gvROC.Columns["ATTRIBUTE_VALUE"].ColumnEdit = riDateEdit;
                                        gvROC.Columns["ATTRIBUTE_VALUE"].OptionsColumn.AllowEdit = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                try
                {
                    // Logging is itself wrapped in a try, so a logging failure cannot leave this
                    // method.
                    oTools.ErrorLog(ex.ToString(), ex.Message, "CustomPropertyColumnCreation", this.Name, "Document");
                }
                catch
                {
                }
            }
            finally
            {
            }
        }

        /// <summary>
        /// Fills rpiComboAuto with the distinct LOV_DISPLAY texts for one class and attribute, and
        /// returns 1 on success or -1 after a logged exception. Rows found earlier are kept in
        /// oDsCustomLov. Without bRefresh, an existing cache entry is used as it is and the
        /// database is read only when the cache has nothing for the pair. With bRefresh and cached
        /// rows, only the rows whose LOV_ID is not yet cached are fetched, merged in and then
        /// listed sorted by LOV_VALUE.
        /// </summary>
        private int LoadLov(int iClassId, int iCharId, bool bRefresh, ref string sErr)
        {
            int iReturn = -1;

            string sQuery = string.Empty;

            string[] sSqls = new string[1];
            DataRow[] dr = null;
            DataRow[] dr1 = null;
            DataSet ds = new DataSet();
            DataSet ds1 = new DataSet();

            string sFilterdLovId = string.Empty;

            // Starts empty, so every path that finds no values ends by clearing the combo.
            List<object> uniqueLovValues = new List<object>();
            List<object> result;

            try
            {
                // If the cache has no table or no rows, a fresh DataSet replaces it, so the Merge
                // calls below always have a target.
                if ((oDsCustomLov != null) && (oDsCustomLov.Tables.Count > 0) && (oDsCustomLov.Tables[0].Rows.Count > 0))
                {
                    dr = oDsCustomLov.Tables[0].Select(string.Format("CLASS_ID = {0} and CHAR_ID = {1}", iClassId, iCharId));

                    if ((dr != null) && (dr.Length > 0))
                    {
                        // Distinct over boxed strings compares by text, so equal display texts
                        // appear once in the combo.
                        result = dr.AsEnumerable().Select(myRow => myRow["LOV_DISPLAY"]).Distinct().ToList();
                        uniqueLovValues = result.ToList<object>();
                    }
                }
                else
                    oDsCustomLov = new DataSet();

                // The non-short-circuit '|' gives the same result as '||' here. The database is
                // reached only when the cache had no rows for the pair, or when a refresh is
                // requested.
                if ((dr == null || dr.Length.Equals(0)) | bRefresh)
                {
                    if (!bRefresh)
                    {
                        //Load Data One Time - If Data already Loaded then NO need to Load it again...

                        sSqls[0] = string.Format("*,SELECT LOV_ID,CLASS_ID,CHAR_ID, LOV_VALUE, LOV_DESCRIPTION, LOV_DISPLAY,0 AS SELECTED,0 AS LOGIC " +
                                                 "FROM CUSTOM_LOV_MSTR  WHERE CLASS_ID =  {0} And CHAR_ID = {1} order by LOV_VALUE ", iClassId, iCharId);
                        // The SQL string is handed to oTools.GetData as the only entry of sSqls.
                        // Its result code is overwritten by iReturn = 1 further down.
                        iReturn = oTools.GetData(oTools.Native, sSqls, ref ds, ref sErr);

                        if ((ds != null) && (ds.Tables.Count > 0))
                        {
                            // Merge adds the fetched rows to the cache, so the next call for the
                            // same class and attribute is answered from oDsCustomLov without a
                            // query.
                            oDsCustomLov.Merge(ds);
                            result = ds.Tables[0].AsEnumerable().Select(myRow => myRow["LOV_DISPLAY"]).Distinct().ToList();
                            uniqueLovValues = result.ToList<object>();
                        }
                    }
                    else
                    {
                        // A refresh with no cached rows for the pair does nothing here, and the
                        // combo is then cleared.
                        if (bRefresh && (dr != null && dr.Length > 0))
                        {
                            for (int i = 0; i < dr.Length; i++)
                            {
                                // Collects the cached LOV_IDs as a comma list. For ids 4 and 7
                                // this gives "4,7,", and the trailing comma is cut next.
                                sFilterdLovId = sFilterdLovId + dr[i]["LOV_ID"].ToString() + ",";
                            }
                            if (sFilterdLovId.Length > 0)
                            {
                                sFilterdLovId = sFilterdLovId.Substring(0, sFilterdLovId.Length - 1);
                            }
                            // Turns the id list into an inline table. "4,7" becomes "( SELECT 4 AS
                            // LOV_ID_LEFT UNION ALL SELECT 7 AS LOV_ID_LEFT) W". The UNION takes its
                            // column name from the first SELECT.
                            sFilterdLovId = " ( SELECT " + (sFilterdLovId + " AS LOV_ID_LEFT").Replace(",", " AS LOV_ID_LEFT UNION ALL SELECT ") + ") W  ";

                            // The LEFT JOIN against the inline id table, kept only where
                            // LOV_ID_LEFT IS NULL, returns just the rows of the class and
                            // attribute whose LOV_ID is not in the cache yet.
                            sSqls[0] = string.Format(@"*,SELECT * FROM ( SELECT C.LOV_ID,C.CLASS_ID,C.CHAR_ID, C.LOV_VALUE,C.LOV_DISPLAY, C.LOV_DESCRIPTION,0 AS SELECTED,0 AS LOGIC , W.LOV_ID_LEFT
                                                            FROM CUSTOM_LOV_MSTR C
                                                            LEFT JOIN {2} ON W.LOV_ID_LEFT = C.LOV_ID WHERE C.CLASS_ID =  {0} And C.CHAR_ID = {1})W1   
                                                            WHERE LOV_ID_LEFT IS NULL    ", iClassId, iCharId, sFilterdLovId);


                            iReturn = oTools.GetData(oTools.Native, sSqls, ref ds, ref sErr);
                            if ((ds != null) && (ds.Tables.Count > 0))
                            {
                                // Refreshed rows are merged into oDsCustomLov, and the combo is
                                // then rebuilt from that table sorted by LOV_VALUE.
                                oDsCustomLov.Merge(ds);
                                // The combo is rebuilt from the whole cached set for the pair, old
                                // and new rows together, ordered by LOV_VALUE.
                                dr1 = oDsCustomLov.Tables[0].Select(string.Format("CLASS_ID = {0} and CHAR_ID = {1}", iClassId, iCharId), "LOV_VALUE");
                                result = dr1.AsEnumerable().Select(myRow => myRow["LOV_DISPLAY"]).Distinct().ToList();
                                uniqueLovValues = result.ToList<object>();
                            }
                        }
                    }
                }

                // An empty result clears any items left from an earlier attribute, so the combo
                // never shows another attribute's list.
                if (uniqueLovValues.Count > 0)
                {
                    rpiComboAuto.Items.Clear();
                    rpiComboAuto.Items.AddRange(uniqueLovValues);
                }
                else
                {
                    if (rpiComboAuto.Items.Count > 0)
                        rpiComboAuto.Items.Clear();
                }
                // Success is reported once the combo is updated, whatever code GetData returned
                // before.
                iReturn = 1;
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, " ", this.Name, " Document");
                }
                catch
                {
                }
                iReturn = -1;
            }

            return iReturn;
        }

        /// <summary>
        /// Opens the selection routine with argument 4. Any exception is discarded, so a failed
        /// selection leaves the grid unchanged and shows nothing.
        /// </summary>
        private void rpiApprovalStatusCode_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                SelectLCS_ASC(4);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Forwards to the document-genealogy selection. Exceptions are swallowed, as in the other
        /// button handlers.
        /// </summary>
        private void rpiButtonDocGenealogy_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                SelectDocGenealogy();
            }
            catch (System.Exception)
            {
            }
        }

        private void rpiButtonInternalStatusCode_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                SelectIntStatusCode();
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Calls the same routine as the approval-status handler, but with argument 3.
        /// </summary>
        private void rpiButtonLCS_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                SelectLCS_ASC(3);
            }
            catch (System.Exception)
            {
            }
        }

        private void rpiButtonStageName_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                SelectWFStage();
            }
            catch (System.Exception)
            {
            }
        }

        private void rpiButtonWorkflowTeam_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                SelectWF();
            }
            catch (System.Exception)
            {
            }
        }
        private void rpiComboAuto_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
        }
        /// <summary>
        ///Shows LOV values list
        /// </summary>
        void ShowLovValues()
        {
            DataTable dt = new DataTable();
            DataSet ds = new DataSet();

            string sTemp = string.Empty;
            string sLovOutput = string.Empty;
            string sValues = string.Empty;

            string[] sLovValues;

            string[] sSqls = new string[1];

            GridView view = null;

            string[] PKeys = new string[1];

            DataSet oDsTempLovData = new DataSet();

            DataRow NewRow = null;
            DataRow[] oDr = null;
            try
            {
                // Takes the first selected row. PostEditor then commits any text still in the open
                // cell editor into that row, so ATTRIBUTE_VALUE read below includes what was just
                // typed.
                DataRow dr = gvROC.GetDataRow(gvROC.GetSelectedRows()[0]);
                gvROC.PostEditor();

                int ClassId = Convert.ToInt32(dr["CLASS_ID"].ToString());
                int CharId = Convert.ToInt32(dr["ATTRIBUTE_ID"].ToString());
                int Ctm_object_type = Convert.ToInt32(dr["OBJECT_TYPE"].ToString());

                sLovOutput = dr["ATTRIBUTE_VALUE"].ToString();

                sLovValues = sLovOutput.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                string sLovOutput1 = sLovOutput;
                // The text is escaped first, and then every comma becomes "','". For "Red,Blue"
                // the filter gets LOV_DISPLAY in ('Red','Blue').
                sLovOutput = oTools.CompileSQL(sLovOutput);
                sLovOutput = sLovOutput.Replace(",", "','");

                if (sLovOutput.Length > 0)
                {
                    if ((oDsCustomLovValues != null) && (oDsCustomLovValues.Tables.Count > 0) && (oDsCustomLovValues.Tables[0].Rows.Count > 0))
                    {
                        // Setting RowFilter changes the shared DefaultView of the cache table.
                        // ToTable copies the matching rows into dt, which the dialog receives as
                        // the current selection.
                        oDsCustomLovValues.Tables[0].DefaultView.RowFilter = string.Format("LOV_DISPLAY in ('{0}') AND CLASS_ID={1} AND CHAR_ID={2}", sLovOutput.ToString(), ClassId, CharId);
                        dt = oDsCustomLovValues.Tables[0].DefaultView.ToTable();
                    }
                }

                CustomProperties.frmSearchLOV frm = new CustomProperties.frmSearchLOV(ref oTools, ClassId, CharId, 41, iSubmittalType, 0, dt, false);

                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.sLOVvalues = sLovOutput1;
                frm.bfromTaskDetails = true;

                frm.iOrderID = iOrderID;

                frm.ShowDialog();

                // Cancel leaves the row, the caches and the dependent properties untouched.
                if (frm.DialogResult == DialogResult.OK)
                {
                    if ((oDsCustomLovValues != null) && (oDsCustomLovValues.Tables.Count > 0) && (oDsCustomLovValues.Tables[0].Rows.Count > 0))
                    {
                        oDr = oDsCustomLovValues.Tables[0].Select("CHAR_ID =" + CharId + " AND CLASS_ID =" + ClassId);

                        if (oDr.Length > 0)
                        {
                            // Removes every cached value row of this class and attribute, so the
                            // dialog's result fully replaces the old selection and is not appended
                            // to it.
                            for (int iRow = oDr.Length - 1; iRow >= 0; iRow--)
                            {
                                oDsCustomLovValues.Tables[0].Rows.Remove(oDr[iRow]);
                            }
                        }
                        oDsCustomLovValues.AcceptChanges();
                    }

                    ds = frm.coDs;

                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        string sLovDisplay = string.Empty;
                        string sLovId = string.Empty;

                        // Joins the picks in dialog order. Rows "Red" and "Blue" with LOV_IDs 3
                        // and 9 give "Red,Blue," and "3,9,", and the last character is then cut.
                        // Both lists keep the same positions.
                        foreach (DataRow dr1 in ds.Tables[0].Rows)
                            sLovDisplay = sLovDisplay + dr1["LOV_DISPLAY"].ToString() + ",";

                        foreach (DataRow dr1 in ds.Tables[0].Rows)
                            sLovId = sLovId + dr1["LOV_ID"].ToString() + ",";

                        dr["ATTRIBUTE_VALUE"] = sLovDisplay.Substring(0, sLovDisplay.Length - 1);
                        dr["VALUE_INTERNAL"] = sLovId.Substring(0, sLovId.Length - 1);
                        sValues = dr["ATTRIBUTE_VALUE"].ToString();

                        GridView d = (GridView)this.grdROC.FocusedView;

                        // Also puts the new text into the open cell editor. Without this, the
                        // PostEditor call next would write the editor's old text back over
                        // ATTRIBUTE_VALUE.
                        if ((d != null) && (d.ActiveEditor != null))
                            d.ActiveEditor.Text = sValues;

                        gvROC.PostEditor();

                        for (int iRow = 0; iRow < ds.Tables[0].Rows.Count; iRow++)
                        {
                            // Rebuilds the cache rows from the dialog result. OBJECT_TYPE comes
                            // from the grid row, because the dialog rows are not read for it.
                            NewRow = oDsCustomLovValues.Tables[0].NewRow();
                            NewRow["CHAR_ID"] = ds.Tables[0].Rows[iRow]["CHAR_ID"];
                            NewRow["LOV_ID"] = ds.Tables[0].Rows[iRow]["LOV_ID"];
                            NewRow["LOV_VALUE"] = ds.Tables[0].Rows[iRow]["LOV_VALUE"];
                            NewRow["LOV_DESCRIPTION"] = ds.Tables[0].Rows[iRow]["LOV_DESCRIPTION"];
                            NewRow["CLASS_ID"] = ds.Tables[0].Rows[iRow]["CLASS_ID"];
                            NewRow["OBJECT_TYPE"] = Ctm_object_type;
                            NewRow["LOV_DISPLAY"] = ds.Tables[0].Rows[iRow]["LOV_DISPLAY"];
                            oDsCustomLovValues.Tables[0].Rows.Add(NewRow);
                        }
                        oDsCustomLovValues.AcceptChanges();
                        if (oCustom == null)
                            oCustom = new CustomProperties.Custom(ref oTools);
                        // A result of -1 becomes an exception carrying sTemp. The catch of this
                        // method swallows it, and Apply_Dependant_CustomProperty is then skipped.
                        if (oCustom.CollectingCustomLovs(ref oDsCustomLov, ds, CharId, false, ref sTemp, 0) == -1)
                            throw new Exception(sTemp);
                    }
                    else // user didn't select any lov LOV_ID
                    {
                        // An empty pick clears both the display text and the id list. The cache
                        // rows removed above are not re-added.
                        dr["ATTRIBUTE_VALUE"] = string.Empty;
                        dr["VALUE_INTERNAL"] = string.Empty;

                        GridView d = (GridView)this.grdROC.FocusedView;
                        if ((d != null) && (d.ActiveEditor != null))
                            d.ActiveEditor.Text = string.Empty;

                        if (oCustom == null)
                            oCustom = new CustomProperties.Custom(ref oTools);
                        if (oCustom.CollectingCustomLovs(ref oDsCustomLov, ds, CharId, false, ref sTemp, 0) == -1)
                            throw new Exception(sTemp);
                    }
                    // Runs only after an OK dialog whose LOV collection did not fail, so dependent
                    // properties see the new value.
                    Apply_Dependant_CustomProperty(ClassId, CharId);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        ///Applies the dependant custom property
        /// </summary> 
        void Apply_Dependant_CustomProperty(int ClassId, int CharId)
        {
            sErr = "";
            try
            {
                if ((oDsCustomCharValues != null) && (oDsCustomCharValues.Tables.Count > 0))
                {
                    // If CHAR_VALUE is absent, IndexOf returns -1 and the indexer throws, which
                    // goes to the log. An exception after the rename leaves the column named
                    // ATTRIBUTE_VALUE.
                    int i = oDsCustomCharValues.Tables[0].Columns.IndexOf("CHAR_VALUE");
                    oDsCustomCharValues.Tables[0].Columns[i].ColumnName = "ATTRIBUTE_VALUE";

                    // This local instance is used for this call only, in place of the form's
                    // oCustom field.
                    CustomProperties.Custom oCustom = new CustomProperties.Custom(ref oTools);

                    if (oCustom.Apply_Dependant_CustomProperty(ClassId, CharId, ref oDsCustomCharValues, ref sErr) != 1)
                        MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);

                    i = oDsCustomCharValues.Tables[0].Columns.IndexOf("ATTRIBUTE_VALUE");
                    oDsCustomCharValues.Tables[0].Columns[i].ColumnName = "CHAR_VALUE";
                    // Accepts all pending changes in the set, including those made by the
                    // dependency rules.
                    oDsCustomCharValues.AcceptChanges();
                }
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "Apply_Dependant_CustomProperty", this.Name, " CustomProperties");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// GetSelectedRows
        /// </summary>
        /// <param name="oDsSelected"> selected Row dataset as output</param>
        private void GetSelectedRows(ref DataSet oDsSelected)
        {

            int iResult = -1;
            GridView view = this.grdROC.FocusedView as GridView;
            oDsSelected = new DataSet();
            DataTable oItemMstrCopy = null;
            int[] selectedRowHandles = null;
            try
            {

                if ((view == null) || (view.DataSource == null))
                    return;

                if (view.IsEmpty)
                    return;

                if (view.SelectedRowsCount == 0)
                    return;

                // For a group row handle GetDataRow gives null, so a selection whose first handle
                // is a group row returns here with no table.
                DataRow drSelect = view.GetDataRow(view.GetSelectedRows()[0]);

                if (drSelect == null)
                    return;


                selectedRowHandles = view.GetSelectedRows();


                DataSet oDsSelectedRow = new DataSet();

                oItemMstrCopy = new DataTable();
                if (view.DataSource != null)
                {
                    // Clone copies only the columns of the DataView's table, so the result has the
                    // grid's schema and no rows yet.
                    oItemMstrCopy = ((DataView)view.DataSource).ToTable().Clone();
                }

                int groupHandle = -1;
                int handle1 = -1;
                int handle2 = -1;
                int RowCount = -1;
                int iObject_Type = 0;
                int iIS_CUSTOM = 0;

                DataRow[] drCustomProperty;
                for (int i = 0; i < selectedRowHandles.Length; i++)
                {
                    if (view.IsGroupRow(selectedRowHandles[i]))
                    {
                        // Holds the child count of the selected group, and is used as the loop
                        // bound of both the outer and the inner loops.
                        groupHandle = view.GetChildRowCount(selectedRowHandles[i]);
                        for (int j = 0; j < groupHandle; j++)
                        {
                            handle1 = view.GetChildRowHandle(selectedRowHandles[i], j);
                            if (view.IsGroupRow(handle1))
                            {
                                RowCount = view.GetChildRowCount(handle1);
                                for (int j1 = 0; j1 < RowCount; j1++)
                                {
                                    handle2 = view.GetChildRowHandle(handle1, j1);
                                    drSelect = view.GetDataRow(handle2);
                                    iObject_Type = oTools.ConvertToInt(drSelect["OBJECT_TYPE"].ToString());
                                    iIS_CUSTOM = oTools.ConvertToInt(drSelect["IS_CUSTOM"].ToString());
                                    // The type numbers are spliced unquoted into the filter. Every
                                    // attribute definition of that object type and custom flag is
                                    // gathered, not just the grid row itself.
                                    drCustomProperty = oDsTempData.Tables[0].Select("OBJECT_TYPE=" + iObject_Type + " AND IS_CUSTOM =" + iIS_CUSTOM);
                                    if (drCustomProperty.Length > 0)
                                    {
                                        for (int k = 0; k < drCustomProperty.Length; k++)
                                        {
                                            // Imports a definition only if no row with the same
                                            // OBJECT_TYPE, IS_CUSTOM, ATTRIBUTE_FIELD_NAME and
                                            // CLASS_ID is already in the copy, so rows reached by
                                            // many children appear once.
                                            if (oItemMstrCopy.Select("OBJECT_TYPE=" + iObject_Type + " AND IS_CUSTOM =" + iIS_CUSTOM + " AND ATTRIBUTE_FIELD_NAME='" + drCustomProperty[k]["ATTRIBUTE_FIELD_NAME"].ToString() + "'" +
                                                                                                                                                " AND CLASS_ID=" + drCustomProperty[k]["CLASS_ID"].ToString()).Length == 0)
                                                oItemMstrCopy.ImportRow(drCustomProperty[k]);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Runs once for each non-group child and rescans all children of
                                // the selected group each time. The existence check below keeps
                                // these repeats from adding rows twice.
                                for (int j1 = 0; j1 < groupHandle; j1++)
                                {
                                    handle2 = view.GetChildRowHandle(selectedRowHandles[i], j1);
                                    drSelect = view.GetDataRow(handle2);
                                    iObject_Type = oTools.ConvertToInt(drSelect["OBJECT_TYPE"].ToString());
                                    iIS_CUSTOM = oTools.ConvertToInt(drSelect["IS_CUSTOM"].ToString());
                                    drCustomProperty = oDsTempData.Tables[0].Select("OBJECT_TYPE=" + iObject_Type + " AND IS_CUSTOM =" + iIS_CUSTOM);
                                    if (drCustomProperty.Length > 0)
                                    {
                                        for (int k = 0; k < drCustomProperty.Length; k++)
                                        {
                                            if (oItemMstrCopy.Select("OBJECT_TYPE=" + iObject_Type + " AND IS_CUSTOM =" + iIS_CUSTOM + " AND ATTRIBUTE_FIELD_NAME='" + drCustomProperty[k]["ATTRIBUTE_FIELD_NAME"].ToString() + "'" +
                                                                                                                                                " AND CLASS_ID=" + drCustomProperty[k]["CLASS_ID"].ToString()).Length == 0)
                                                oItemMstrCopy.ImportRow(drCustomProperty[k]);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Plain selected rows are imported without the duplicate check used for
                        // group rows.
                        oItemMstrCopy.ImportRow(view.GetDataRow(selectedRowHandles[i]));
                    }
                }
                oItemMstrCopy.AcceptChanges();
                // Copy gives the caller a separate table, so later changes to oItemMstrCopy do not
                // reach oDsSelected.
                oDsSelected.Tables.Add(oItemMstrCopy.Copy());
            }
            catch (Exception)
            {
            }
        }
    }
}
