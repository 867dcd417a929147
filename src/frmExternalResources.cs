/*
 * Lets a user add or edit one external resource contact for an order, with a name, email address,
 * designation and company, and sends it through the Nucleus gateway. The caller sets bIsNew,
 * iOrder_Id and, for edits, odtRow before the form loads; Load copies odtRow[0] into the text
 * boxes and keeps its EMAIL_ADDRESS_ID. btnOk_Click validates the boxes, then calls Save for a new
 * entry or UpdateResource for an edit. Each of those fetches a schema DataSet, fills an INPUT_MAIN
 * row plus one resource row and submits it. bSavedorUpdated reports success and decides whether
 * the form closes.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace WorkOrder
{
    public partial class frmExternalResources : Form
    {
        /// <summary>
        /// Keeps the caller's Tools instance for conversion, CompileSQL, error logging and the
        /// message box caption; InitializeComponent runs first so the text boxes exist before Load
        /// reads or fills them.
        /// </summary>
        public frmExternalResources(ref Shared.Tools roTools)
        {
            InitializeComponent();
            oTools = roTools;
        }

        private void frmExternalResources_Load(object sender, EventArgs e)
        {
            try
            {
                // For an edit the boxes are filled before focus moves to the name box; a new entry
                // starts with the boxes as the designer left them.
                if (!bIsNew)
                    FillDetailsforEdit();
                this.ActiveControl = txtName;
            }
            catch (Exception oException)
            {
                try
                {
                    // Logging failures are swallowed by the empty inner catch so the warning below
                    // still appears, and an exception whose message is blank or whitespace shows
                    // no box; every method of this form except the constructor repeats this
                    // pattern.
                    oTools.ErrorLog(oException.ToString(), oException.Message, System.Reflection.MethodBase.GetCurrentMethod().Name, this.Name, this.GetType().Namespace);
                }
                catch
                {
                }
                if (oException.Message.ToString().Trim().Length > 0)
                    MessageBox.Show(oException.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #region User Defined Function
        /// <summary>
        /// Copies only the first row of odtRow into the form; extra rows are ignored, and a null or
        /// empty array leaves the boxes untouched and iEmailAddressId at -1.
        /// </summary>
        private void FillDetailsforEdit()
        {
            try
            {
                if (odtRow != null && odtRow.Length != 0)
                {
                    // A database null comes back as DBNull, whose ToString is empty, so the
                    // empty-string test is what filters it out; a missing ID keeps iEmailAddressId
                    // at -1, and UpdateResource then sends nothing because it needs a positive ID.
                    if (odtRow[0]["EMAIL_ADDRESS_ID"] != null && odtRow[0]["EMAIL_ADDRESS_ID"].ToString() != string.Empty)
                        iEmailAddressId = oTools.ConvertToInt(odtRow[0]["EMAIL_ADDRESS_ID"].ToString());
                    else
                        iEmailAddressId = -1;
                    // A box is only overwritten when its column has text, so an empty or null
                    // column leaves the box as it was.
                    if (odtRow[0]["EMAIL_NAME"] != null && odtRow[0]["EMAIL_NAME"].ToString() != string.Empty)
                        txtName.Text = odtRow[0]["EMAIL_NAME"].ToString();
                    if (odtRow[0]["EMAIL_ADDRESS"] != null && odtRow[0]["EMAIL_ADDRESS"].ToString() != string.Empty)
                        txtEmailId.Text = odtRow[0]["EMAIL_ADDRESS"].ToString();
                    if (odtRow[0]["DESIGNATION"] != null && odtRow[0]["DESIGNATION"].ToString() != string.Empty)
                        txtDesignation.Text = odtRow[0]["DESIGNATION"].ToString();
                    if (odtRow[0]["COMPANY"] != null && odtRow[0]["COMPANY"].ToString() != string.Empty)
                        txtCompany.Text = odtRow[0]["COMPANY"].ToString();
                }
            }
            catch (Exception oException)
            {
                try
                {
                    oTools.ErrorLog(oException.ToString(), oException.Message, System.Reflection.MethodBase.GetCurrentMethod().Name, this.Name, this.GetType().Namespace);
                }
                catch
                {
                }
                if (oException.Message.ToString().Trim().Length > 0)
                    MessageBox.Show(oException.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Adds a new external resource to order iOrder_Id; nothing is sent when iOrder_Id is not
        /// positive, which includes its default of -2, and the form then stays open.
        /// </summary>
        private void Save()
        {
            string sErrMsg = string.Empty;
            Nucleus_GateWay.cProject oGateWay_CProject = null;
            Shared.NucleusEnumerators.ReturnCode_Nucleus retCode = Shared.NucleusEnumerators.ReturnCode_Nucleus.Invalid;
            int[] iProExtenedIndex = new int[1];
            DataSet dsXmlData = new DataSet();
            try
            {
                if (iOrder_Id > 0)
                {
                    oGateWay_CProject = new Nucleus_GateWay.cProject(ref oTools);
                    // Requests the Select schema to get the layout of INPUT_MAIN and the resource
                    // tables; a non-OK return turns sErrMsg into an exception that the catch below
                    // logs and shows.
                    iProExtenedIndex[0] = (int)Nucleus_GateWay.cProject.SchemaOperation.Select;//get select schema
                    if (oGateWay_CProject.GetSchemaUpdateProject(ref dsXmlData, iProExtenedIndex, ref sErrMsg) != Shared.NucleusEnumerators.ReturnCode_Nucleus.OK)
                    {
                        throw new Exception(sErrMsg);
                    }
                    DataRow drowI = null;
                    // The INPUT_MAIN row carries the order ID with PROCESS_ID 1, the same
                    // PROCESS_ID value given to the resource row below.
                    drowI = dsXmlData.Tables["INPUT_MAIN"].NewRow();
                    drowI["PROCESS_ID"] = 1;
                    drowI["ORDER_ID"] = iOrder_Id;
                    dsXmlData.Tables["INPUT_MAIN"].Rows.Add(drowI);
                    dsXmlData.AcceptChanges();
                    // If the schema has no ADD_ORDER_RESOURCES_EXTERNAL table, nothing is
                    // submitted and bSavedorUpdated stays false, so the form stays open without a
                    // message.
                    if (dsXmlData.Tables.Contains("ADD_ORDER_RESOURCES_EXTERNAL"))
                    {
                        drowI = null;
                        drowI = dsXmlData.Tables["ADD_ORDER_RESOURCES_EXTERNAL"].NewRow();
                        drowI["PROCESS_ID"] = 1;
                        drowI["EMAIL_NAME"] = oTools.CompileSQL(txtName.Text.ToString());
                        drowI["EMAIL_ADDRESS"] = oTools.CompileSQL(txtEmailId.Text.ToString());
                        // Designation and company are written as an empty string rather than left
                        // unassigned when the box is empty or CompileSQL yields "".
                        if (txtDesignation.Text != string.Empty && oTools.CompileSQL(txtDesignation.Text.ToString()) != "")
                            drowI["DESIGNATION"] = oTools.CompileSQL(txtDesignation.Text.ToString());
                        else
                            drowI["DESIGNATION"] = "";
                        if (txtCompany.Text != string.Empty && oTools.CompileSQL(txtCompany.Text.ToString()) != "")
                            drowI["COMPANY"] = oTools.CompileSQL(txtCompany.Text.ToString());
                        else
                            drowI["COMPANY"] = "";
                        dsXmlData.Tables["ADD_ORDER_RESOURCES_EXTERNAL"].Rows.Add(drowI);
                        dsXmlData.AcceptChanges();
                        if (dsXmlData.Tables["ADD_ORDER_RESOURCES_EXTERNAL"].Rows.Count > 0)
                        {
                            // UpdateProject receives the whole DataSet, with the INPUT_MAIN row
                            // and the new resource row.
                            retCode = oGateWay_CProject.UpdateProject(ref dsXmlData, ref sErrMsg);
                            // Only Invalid counts as failure. Its message is shown and the method
                            // returns, but an empty sErrMsg shows nothing; either way
                            // bSavedorUpdated stays false. Any other code shows the saved message
                            // and sets the flag so btnOk_Click closes the form.
                            if (retCode == Shared.NucleusEnumerators.ReturnCode_Nucleus.Invalid)
                            {
                                if (sErrMsg != string.Empty && sErrMsg.Length > 0)
                                {
                                    MessageBox.Show(sErrMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    return;
                                }
                            }
                            else
                            {
                                MessageBox.Show(WMsg.MsgManager.GetMessage("M_9528"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                bSavedorUpdated = true;
                            }
                        }
                    }
                }
            }
            catch (Exception oException)
            {
                try
                {
                    oTools.ErrorLog(oException.ToString(), oException.Message, System.Reflection.MethodBase.GetCurrentMethod().Name, this.Name, this.GetType().Namespace);
                }
                catch
                {
                }
                if (oException.Message.ToString().Trim().Length > 0)
                    MessageBox.Show(oException.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Sends an edit of an existing resource and needs both a positive iOrder_Id and a positive
        /// iEmailAddressId, so an edit opened without a usable EMAIL_ADDRESS_ID does nothing and
        /// the form stays open.
        /// </summary>
        private void UpdateResource()
        {
            string sErrMsg = string.Empty;
            Nucleus_GateWay.cProject oGateWay_CProject = null;
            Shared.NucleusEnumerators.ReturnCode_Nucleus retCode = Shared.NucleusEnumerators.ReturnCode_Nucleus.Invalid;
            int[] iProExtenedIndex = new int[1];
            DataSet dsXmlData = new DataSet();
            try
            {
                if (iOrder_Id > 0 && iEmailAddressId > 0)
                {
                    oGateWay_CProject = new Nucleus_GateWay.cProject(ref oTools);
                    iProExtenedIndex[0] = (int)Nucleus_GateWay.cProject.SchemaOperation.Select;//get select schema
                    if (oGateWay_CProject.GetSchemaUpdateProject(ref dsXmlData, iProExtenedIndex, ref sErrMsg) != Shared.NucleusEnumerators.ReturnCode_Nucleus.OK)
                    {
                        throw new Exception(sErrMsg);
                    }
                    DataRow drowI = null;
                    drowI = dsXmlData.Tables["INPUT_MAIN"].NewRow();
                    drowI["PROCESS_ID"] = 1;
                    drowI["ORDER_ID"] = iOrder_Id;
                    dsXmlData.Tables["INPUT_MAIN"].Rows.Add(drowI);
                    dsXmlData.AcceptChanges();
                    // Uses the same schema request and INPUT_MAIN row as Save, but the resource
                    // row goes to UPDATE_ORDER_RESOURCES_EXTERNAL and carries EMAIL_ADDRESS_ID to
                    // name the record being changed.
                    if (dsXmlData.Tables.Contains("UPDATE_ORDER_RESOURCES_EXTERNAL"))
                    {
                        drowI = null;
                        drowI = dsXmlData.Tables["UPDATE_ORDER_RESOURCES_EXTERNAL"].NewRow();
                        drowI["PROCESS_ID"] = 1;
                        drowI["EMAIL_ADDRESS_ID"] = iEmailAddressId;
                        drowI["EMAIL_NAME"] = oTools.CompileSQL(txtName.Text.ToString());
                        drowI["EMAIL_ADDRESS"] = oTools.CompileSQL(txtEmailId.Text.ToString());
                        if (txtDesignation.Text != string.Empty && oTools.CompileSQL(txtDesignation.Text.ToString()) != "")
                            drowI["DESIGNATION"] = oTools.CompileSQL(txtDesignation.Text.ToString());
                        if (txtCompany.Text != string.Empty && oTools.CompileSQL(txtCompany.Text.ToString()) != "")
                            drowI["COMPANY"] = oTools.CompileSQL(txtCompany.Text.ToString());
                        dsXmlData.Tables["UPDATE_ORDER_RESOURCES_EXTERNAL"].Rows.Add(drowI);
                        dsXmlData.AcceptChanges();
                        if (dsXmlData.Tables["UPDATE_ORDER_RESOURCES_EXTERNAL"].Rows.Count > 0)
                        {
                            retCode = oGateWay_CProject.UpdateProject(ref dsXmlData, ref sErrMsg);
                            // On Invalid the box appears even when sErrMsg is empty, and the
                            // method returns before odtRow or bSavedorUpdated are touched.
                            if (retCode == Shared.NucleusEnumerators.ReturnCode_Nucleus.Invalid)
                            {
                                MessageBox.Show(sErrMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                            // odtRow holds the caller's DataRow objects, so writing into odtRow[0]
                            // updates the caller's table in place with the submitted values; here
                            // an empty designation or company becomes "".
                            if (odtRow != null && odtRow.Length != 0)
                            {
                                odtRow[0]["EMAIL_NAME"] = oTools.CompileSQL(txtName.Text.ToString());
                                odtRow[0]["EMAIL_ADDRESS"] = oTools.CompileSQL(txtEmailId.Text.ToString());
                                if (txtDesignation.Text != string.Empty && oTools.CompileSQL(txtDesignation.Text.ToString()) != "")
                                    odtRow[0]["DESIGNATION"] = oTools.CompileSQL(txtDesignation.Text.ToString());
                                else
                                    odtRow[0]["DESIGNATION"] ="";
                                if (txtCompany.Text != string.Empty && oTools.CompileSQL(txtCompany.Text.ToString()) != "")
                                    odtRow[0]["COMPANY"] = oTools.CompileSQL(txtCompany.Text.ToString());
                                else
                                    odtRow[0]["COMPANY"] ="";
                            }
                            // Any return code other than Invalid counts as success, and setting
                            // bSavedorUpdated lets btnOk_Click close the form.
                            MessageBox.Show(WMsg.MsgManager.GetMessage("M_9529"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            bSavedorUpdated = true;
                        }
                    }
                }
            }
            catch (Exception oException)
            {
                try
                {
                    oTools.ErrorLog(oException.ToString(), oException.Message, System.Reflection.MethodBase.GetCurrentMethod().Name, this.Name, this.GetType().Namespace);
                }
                catch
                {
                }
                if (oException.Message.ToString().Trim().Length > 0)
                    MessageBox.Show(oException.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion  User Defined Function
        #region control events
        /// <summary>
        /// Checks run in the order name present, email present, email format; the first failure
        /// shows a message, moves focus to that box and returns before any save.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // A box counts as missing when it is empty or when CompileSQL turns its text into
                // "".
                if (txtName.Text == string.Empty || oTools.CompileSQL(txtName.Text.ToString()) == "")
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_9527"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.ActiveControl = txtName;
                    return;
                }
                if (txtEmailId.Text == string.Empty || oTools.CompileSQL(txtEmailId.Text.ToString()) == "")
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_9527"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.ActiveControl = txtEmailId;
                    return;
                }
                if (txtEmailId.Text.ToString().Trim() != "")
                {
                    System.Text.RegularExpressions.Regex regexMail = new System.Text.RegularExpressions.Regex(@"\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*");
                    System.Text.RegularExpressions.Match matchMail = regexMail.Match(txtEmailId.Text);
                    if (!(matchMail.Success) || !matchMail.Value.Equals(txtEmailId.Text.Trim()))
                    {
                        txtEmailId.Focus();
                        txtEmailId.SelectAll();
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_1845"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                // Save and UpdateResource show their own errors and set bSavedorUpdated only on
                // success, so a failed attempt leaves the form open for the user to correct the
                // input and press OK again.
                if (bIsNew)
                {
                    Save();
                }
                else
                {
                    UpdateResource();
                }
                if (bSavedorUpdated)
                    Close();
            }
            catch (Exception oException)
            {
                try
                {
                    oTools.ErrorLog(oException.ToString(), oException.Message, System.Reflection.MethodBase.GetCurrentMethod().Name, this.Name, this.GetType().Namespace);
                }
                catch
                {
                }
                if (oException.Message.ToString().Trim().Length > 0)
                    MessageBox.Show(oException.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Clears bSavedorUpdated before closing, so the flag reads false after a cancel even if it
        /// was set earlier.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                bSavedorUpdated = false;
                Close();
            }
            catch (Exception oException)
            {
                try
                {
                    oTools.ErrorLog(oException.ToString(), oException.Message, System.Reflection.MethodBase.GetCurrentMethod().Name, this.Name, this.GetType().Namespace);
                }
                catch
                {
                }
                if (oException.Message.ToString().Trim().Length > 0)
                    MessageBox.Show(oException.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion control events
    }
}
