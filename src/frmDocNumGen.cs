/*
 * Shows the line items of one order in an editable tree list so the user can set item name, site
 * name and a document-number template for each line, then saves every line back through the
 * project layer. The constructor stores the order id and the shared Tools, and Load fills oDsLine
 * from the project details and binds its first table to the tree list. Cell edits and template
 * picks therefore land directly in oDsLine. The template button first counts DOC_INFO rows that
 * already use the selected template and only opens the picker when that count is zero. The save
 * button checks Modify rights for non-ADMIN logins, validates every row, builds INPUT_MAIN and
 * UPDATE_ORDER_TYPE rows from oDsLine, raises eOnUpdSucc on success and closes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Shared;
using Nucleus_GateWay;

namespace WorkOrder
{
	public class frmDocNumGen : Form
	{
		/// <summary>
		/// Built in the constructor from the shared Tools; both click handlers use it for the
		/// Modify check on this work order, skipped for the ADMIN login.
		/// </summary>
		private WSecurity.CSecurity oCSecurity;

        /// <summary>
        /// button1 saves all lines; button2 only closes the form.
        /// </summary>
        private Button button1;
        private Button button2;
        private DevExpress.XtraTreeList.TreeList xtlLI;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcOrderId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcItemID;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcItemName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcOrdertype;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcLocation;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcOrderTypeDesc;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit txtSite;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit txtItemName;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit txtSerailIdef;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit nudSerialNO;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit nudStart;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit nudEnd;
        /// <summary>
        /// Set by the caller before the form loads; when it is 1, FillLineDetails renames the
        /// order-type-description column caption, and any other value keeps the resource caption.
        /// </summary>
        public int iDocNumGenEnquiry = 0;
        /// <summary>
        /// Order id from the constructor; it keys the project fetch, the DOC_INFO count, both
        /// security checks and the INPUT_MAIN row of the save.
        /// </summary>
        private int iSharedOrderId = 0;
        private Button btnCustomDetailSystem;
        /// <summary>
        /// Raised only after a successful save and before the form closes, so a subscriber can
        /// refresh its own view of the order.
        /// </summary>
        public EventHandler eOnUpdSucc = null;
        #region Global Variables
        private Tools oTools = null;
        /// <summary>
        /// Holds the line items; table 0 is the tree list's data source, so it is both what the
        /// grid edits and what UpdateOrder_Line_Det reads back.
        /// </summary>
        private DataSet oDsLine = new DataSet();
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcStatus;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcTemplateName;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit riTemplate;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcTemplateId;
        #endregion

        #region Constructors
        /// <summary>
        /// Any exception is caught and ignored, so the form can be constructed with oTools or
        /// oCSecurity still null.
        /// </summary>
        public frmDocNumGen(int iOrderId, ref Tools roTools)
		{

			try
			{
				InitializeComponent();
                iSharedOrderId = iOrderId;
                oTools = roTools;
                oCSecurity = new WSecurity.CSecurity(ref roTools);
            }
			catch
			{
			}
		}
		#endregion

		#region Form Load
		/// <summary>
		/// Load order: localize the form, fill and bind the lines, disable the custom-details
		/// button, apply UI customisation, then initialise the WEI manager; all failures are
		/// swallowed and the fill result is not checked.
		/// </summary>
		private void frmDocNumGen_Load(object sender, EventArgs e)
		{
			string sErrFill = string.Empty;
			try
			{
                oTools.Localize(this, Shared.Enumerators.FormID.frmDocPrint);

				FillLineDetails(ref sErrFill);
				// Stays disabled until a node gets focus or the selection changes, which
				// re-enables it through xtlLI_SelectionChanged.
				btnCustomDetailSystem.Enabled = false;
				Localise();

                Shared.CWEIManager WEI;
                object oObject;
                WEI = new CWEIManager(ref oTools);
                oObject = this;
                string strErr = string.Empty;
                if (WEI.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref oObject, ref strErr) != 1)
                {
                    return;
                }
            }
			catch
			{
			}
		}
		#endregion

		#region Utilities
		/// <summary>
		/// Customises this form through CGuiApi, using the executing assembly's simple name as the
		/// entity name; a non-1 result or an exception leaves the form unchanged.
		/// </summary>
		private void Localise()
		{
			string sErrLocal = "";
			Shared.CGuiApi oCGUI = new Shared.CGuiApi();
            Form fo=null;
            string sErr = string.Empty;
            try
            {
                string EntityName = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
                fo = this;
                
                if (oCGUI.CustomiseUI(EntityName, ref fo, ref sErr) != 1)
				{
					return;
				}
			}
            catch
            {
            }
		}
		#endregion

        #region CLICK EVENTS
        /// <summary>
        /// Opens the template picker for the selected line only when Checking's result is positive
        /// and no DOC_INFO row of this order uses that line's template yet.
        /// </summary>
        private void riTemplate_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                int iCount = 0;
                int iOk = -1;
                string sErr = string.Empty;
                iOk = Checking(ref iCount, ref sErr);
                // Checking's status is tested against the literal -1 and against greater than
                // zero; any other value does nothing.
                if (iOk == -1)
                {
                    return;
                }
                if (iOk > 0)
                {                    
                    // A positive count means documents already use this template for the order, so
                    // the picker is not opened. Checking also sets the count to 1 on an exception,
                    // which blocks the picker the same way.
                    if (iCount > 0)
                    {
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_7870"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }                    
                    ShowSelectTemplate();                    
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "riTemplate_ButtonClick", Name, "WorkOrder");
                }
                catch { }
            }
        }

		private void button2_Click(object sender, EventArgs e)
		{
			try
			{
				Close();
			}
            catch
            {
            }
		}

		/// <summary>
		/// Opens the custom characteristic values of the first selected line as order-item
		/// properties. ORD_ITEM_ID and ORDER_TYPE_ID must hold integer text, otherwise the
		/// conversion throws and the exception is only logged.
		/// </summary>
		private void btnCustomDetailSystem_Click(object sender, EventArgs e)
		{
			int iRet = -1;
			string sErrStatus = string.Empty;
			int? iOrdItemId = null;
			int? iOrderTypeId = null;
			int iCategory = -1;
			bool SecurityEdit = false;
			// Remains -1 for the ADMIN login (compared case-insensitively) or when the Modify
			// check fails; it becomes 1 only for a non-ADMIN user who passes that check, and it is
			// passed to ShowCustomCharValues.
			int istatuscode = -1;
			System.Data.DataSet DsCustomProperties = new System.Data.DataSet();
			try
			{
                if (xtlLI.Selection.Count <= 0)
				{
					MessageBox.Show(WMsg.MsgManager.GetMessage("M_3309"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}
                iOrdItemId = Convert.ToInt32(xtlLI.Selection[0]["ORD_ITEM_ID"].ToString());
                iOrderTypeId = Convert.ToInt32(xtlLI.Selection[0]["ORDER_TYPE_ID"].ToString());
                CustomProperties.Custom oCustom = new CustomProperties.Custom(ref oTools);
				Utilities.OrderTools oOrderTool = new Utilities.OrderTools(ref oTools);
				oOrderTool.GetGenokey(iSharedOrderId, ref iCategory);
				if (!oTools.LoginName.ToUpper().Equals("ADMIN"))
				{
					SecurityEdit=oCSecurity.SM_CheckSecurity(NucleusEnumerators.Nucleus_Objects.WorkOrder, iSharedOrderId, oTools.LoginName, WSecurity.CSecurity.SecurityAccess.Modify, ref  sErrStatus);
					if(SecurityEdit) istatuscode= 1;
				 }
                oCustom.iOrderID = iSharedOrderId;
                iRet = oCustom.ShowCustomCharValues(iOrderTypeId.Value, iOrdItemId.Value, (int)Shared.NucleusEnumerators.CpTableType.OrderItem, 0, ref DsCustomProperties, istatuscode, 0, false, ref sErrStatus, false, false);
				// A return of -1 or 0 shows a message; every other return simply ends the handler.
				if (iRet == -1 || iRet == 0)
				{
					MessageBox.Show(WMsg.MsgManager.GetMessage("M_653"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}
				else
				{
					return;
				}
			}
			catch(Exception ex)
			{
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "btnCustomDetailSystem_Click", Name, "WorkOrder");
                }
                catch { }
			}
		}

		/// <summary>
		/// Saves in two phases. The first checks security and validates every row; its exceptions,
		/// or an empty dataset, end the click silently. The second commits the grid edits,
		/// validates again and saves.
		/// </summary>
		private void button1_Click(object sender, EventArgs e)
		{
			int iOk = -1;
			bool SecurityFlag = false;
			int icategory = -1;
			string sErrStatus = string.Empty;
			try
			{
				Utilities.OrderTools oOrderTool = new Utilities.OrderTools(ref oTools);
				oOrderTool.GetGenokey(iSharedOrderId, ref icategory);
				// ADMIN skips the security check; for anyone else, a failed Modify check shows the
				// status text returned by SM_CheckSecurity and stops the save.
				if(!oTools.LoginName.ToUpper().Equals("ADMIN"))
				{
					SecurityFlag = oCSecurity.SM_CheckSecurity(NucleusEnumerators.Nucleus_Objects.WorkOrder, iSharedOrderId, oTools.LoginName, WSecurity.CSecurity.SecurityAccess.Modify, ref  sErrStatus);
					if (!SecurityFlag)
					{
						MessageBox.Show(sErrStatus, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						return;
					}
				}
                if ((oDsLine != null) && (oDsLine.Tables.Count != 0) && (oDsLine.Tables[0].Rows.Count != 0))
                {
                    // Every row needs non-empty item name, site name, template name and template
                    // id after CompileSQL. The first empty field shows its message and stops
                    // before anything is saved.
                    foreach (DataRow dr in oDsLine.Tables[0].Rows)
                    {
                        if (oTools.CompileSQL(dr["ITEM_NAME"].ToString()).Equals(""))
                        {
                            MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_2943"), 2300003, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                        if (oTools.CompileSQL(dr["SITE_NAME"].ToString()).Equals(""))
                        {
                            MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_2478"), 2300004, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                        if (oTools.CompileSQL(dr["TEMPLATE_NAME"].ToString()).Equals(""))
                        {
                            MessageBox.Show(WMsg.MsgManager.GetMessage("M_6685"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                        if (oTools.CompileSQL(dr["DOC_NUM_TEMPLATE_ID"].ToString()).Equals(""))
                        {
                            MessageBox.Show(WMsg.MsgManager.GetMessage("M_6685"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                    }
                }
                else
                {
                    return;
                }
            }
            catch
            { return; }
            try
			{				
                // Moving focus off the tree list, then ending the edit and posting the editor,
                // pushes a value still being typed into oDsLine. Without these steps the last edit
                // would not be seen by the checks or the save.
                button1.Focus();
				xtlLI.EndCurrentEdit();
                xtlLI.PostEditor();
				if ((oDsLine != null) && (oDsLine.Tables.Count != 0) && (oDsLine.Tables[0].Rows.Count != 0))
                {
                    
				}
				else
				{
                    MessageBox.Show(oTools.GetMessage( WMsg.MsgManager.GetMessage("M_7891"),2300002, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}
                // Only rows whose STATUS is "E" are checked in this pass, with the same four
                // fields and messages as the first pass.
                foreach (DataRow dr in oDsLine.Tables[0].Rows)
                {
                    if (dr["STATUS"].ToString().Equals("E"))
                    {
                        if (oTools.CompileSQL(dr["ITEM_NAME"].ToString()).Equals(""))
                        {
                            MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_2943"), 2300003, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                        if (oTools.CompileSQL(dr["SITE_NAME"].ToString()).Equals(""))
                        {
                            MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_2478"), 2300004, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                        if (oTools.CompileSQL(dr["TEMPLATE_NAME"].ToString()).Equals(""))
                        {
                            MessageBox.Show(WMsg.MsgManager.GetMessage("M_6685"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                        if (oTools.CompileSQL(dr["DOC_NUM_TEMPLATE_ID"].ToString()).Equals(""))
                        {
                            MessageBox.Show(WMsg.MsgManager.GetMessage("M_6685"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                    }
                }
                // A positive result shows success, raises eOnUpdSucc and closes the form; -1 shows
                // the error text from UpdateOrder_Line_Det; any other value leaves the form open
                // without a message.
                iOk = UpdateOrder_Line_Det(ref sErrStatus);
				if (iOk > 0)
				{
                    MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_1923"), 2300014, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					if (eOnUpdSucc != null) eOnUpdSucc(this, new EventArgs());
					Close();
				}
				if (iOk == -1)
				{
					MessageBox.Show(sErrStatus, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}
			}
            catch
            {
            }
		}


        /// <summary>
        /// Focusing a node, clicking the list and changing the selection all end in
        /// xtlLI_SelectionChanged, so the button's enabled state follows each of these events.
        /// </summary>
        private void xtlLI_AfterFocusNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            try
            {
                xtlLI_Click(sender, e);
            }
            catch (Exception ex)
            {
                try
                {                    
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", Name, "ProjectAppCodeMapping");
                }
                catch { }
            }
        }

        private void xtlLI_Click(object sender, EventArgs e)
        {
            try
            {
                xtlLI_SelectionChanged(sender, e);
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", Name, "ProjectAppCodeMapping");
                }
                catch { }
            }
        }

        private void xtlLI_SelectionChanged(object sender, EventArgs e)
        {
			// Enabled first and disabled only when the list has no nodes or no focused node; an
			// exception in the check leaves it enabled.
			btnCustomDetailSystem.Enabled = true;
			try
			{
                if (xtlLI.Nodes.Count == 0 || xtlLI.FocusedNode == null)
                {
                    btnCustomDetailSystem.Enabled = false;
                }
			}
            catch
            {
            }
		}
        #endregion

        #region UTILITIES
        /// <summary>
        /// Returns Constants.FAILURE when the project fetch fails or throws, 0 when binding throws,
        /// and Constants.SUCCESS otherwise. On a fetch failure, sErrFill receives the process text.
        /// </summary>
        private int FillLineDetails(ref string sErrFill)
		{
			string sSql;
			string[] sArray = new string[2];
			string sErrStatus = string.Empty;
			int iOk = Constants.FAILURE;
			
			try
			{
				string sProcess = string.Empty;
				string sErr = string.Empty;
                List<NucleusEnumerators.Project.ProjectProperties> oProjectsPropList = new List<NucleusEnumerators.Project.ProjectProperties>();
                cProject oProject = new cProject(ref oTools);
                // Only the document-number-generation property is requested, so oDsLine receives
                // just that part of the project details.
                oProjectsPropList.Add(NucleusEnumerators.Project.ProjectProperties.DocumentNumberGeneration);

                // When the order id is 0 or less, nothing is fetched and oDsLine has no tables.
                // Tables[0] below then throws, the catch runs, and the method returns 0 with an
                // empty list. For example, order id 0 gives Tables.Count 0 and a return of 0.
                if (iSharedOrderId > 0)
				{
                    if (oProject.GetProjectDetails(iSharedOrderId, oTools.LoginName, ref oDsLine, oProjectsPropList, ref sProcess) != NucleusEnumerators.ReturnCode_Nucleus.Success)
					{
						sErrFill = sProcess;
                        sErrStatus = sProcess + oTools.GetMessage(sErrFill, 2300015, true);
						return iOk;
					}
				}
			}
			catch(Exception ex)
			{
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "FillLineDetails", this.Name, "WorkOrder");
                }
                catch { }
				return iOk;
			}
			try
			{
                xtlLI.ClearNodes();
                if (iDocNumGenEnquiry == 1)
					tlcOrderTypeDesc.Caption = "Enquiry Type *";
				xtlLI.DataSource = oDsLine.Tables[0].DefaultView;
				xtlLI.KeyFieldName = "LINE_ITEM_Id";
				// The key is ORDER_ID plus LINE_ITEM_ID; setting it throws if two rows share that
				// pair, which also lands in the catch and returns 0.
				oDsLine.Tables[0].PrimaryKey = new DataColumn[] { oDsLine.Tables[0].Columns["ORDER_ID"], oDsLine.Tables[0].Columns["LINE_ITEM_ID"] };
				// Save is enabled only when binding produced at least one node.
				if (!(xtlLI.Nodes.Count > 0)) button1.Enabled = false;
				else button1.Enabled = true;				
			}
			catch
			{
				iOk = 0;
				return iOk;
			}
			iOk = Constants.SUCCESS;
			return iOk;
		}

		/// <summary>
		/// Asks the number generator for a template in the Document category and writes its id and
		/// trimmed name into the first selected line. The return code is not checked. Only id below
		/// 0 together with an empty name aborts, so id -1 with name "" changes nothing, while id -1
		/// with name "X" is written.
		/// </summary>
		private void ShowSelectTemplate()
		{
			int iRet = -1;
			int iTemplateId = 0;
			string sTemplateName = string.Empty;
			string sErr = string.Empty;
			int iCategory = -1;
			try
			{
				NumberGenerator.NumberGen oNumGen = new NumberGenerator.NumberGen(ref oTools);
                iCategory = Convert.ToInt32(NucleusEnumerators.Nucleus_Objects.Document);
                iRet = oNumGen.Get_Template(iCategory, ref iTemplateId, ref sTemplateName, ref sErr);
                if (iTemplateId < 0 && sTemplateName== "" )
				{
					return;
				}
                xtlLI.Selection[0]["DOC_NUM_TEMPLATE_ID"] = iTemplateId;
				xtlLI.Selection[0]["TEMPLATE_NAME"] = sTemplateName.ToString().Trim();				
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "howSelectTemplate", Name, "WorkOrder");
                }
                catch { }
			}
		}

		/// <summary>
		/// Counts DOC_INFO rows whose TEMPLATE_ID matches the selected line and whose ORDER_ID is
		/// this order, and returns that number through iCount. When nothing is selected or either
		/// field is empty, iCount keeps the caller's value and the result is Constants.SUCCESS.
		/// </summary>
		private int Checking(ref int iCount, ref string sErr)
		{
			string[] sArr = new string[1];
			int iOk = Constants.FAILURE;
			DataSet ods = new DataSet();
			try
			{
                if (xtlLI.Selection.Count > 0)
                {
                    if (xtlLI.Selection[0]["TEMPLATE_ID"].ToString() != "" && xtlLI.Selection[0]["TEMPLATE_NAME"].ToString() != "")
                    {
                        // Converting the template id to int before concatenating means only a
                        // number is placed in the SQL text; non-numeric text throws and goes to
                        // the catch.
                        sArr[0] = "*,SELECT COUNT(*) AS ICOUNT FROM DOC_INFO WHERE TEMPLATE_ID =" + Convert.ToInt32(xtlLI.Selection[0]["TEMPLATE_ID"].ToString()) + " AND ORDER_ID = " + iSharedOrderId + "";
                        iOk = oTools.GetData(oTools.Native, sArr, ref ods, ref sErr);
                        if (iOk == Constants.FAILURE)
                        {
                            return iOk;
                        }
                        if (iOk == Constants.SUCCESS)
                        {
                            iCount = Convert.ToInt32(ods.Tables[0].Rows[0]["ICOUNT"].ToString());
                        }
                    }
                }
			}
			catch(Exception ex)
			{
                // On any exception, iCount becomes 1 and the current iOk is returned, so a caller
                // that sees a positive status treats the template as already in use.
                iCount = 1;
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "Checking", Name, "WorkOrder");
                }
                catch { }
				return iOk;
			}
			iOk = Constants.SUCCESS;
			return iOk;
		}
		/// <summary>
		/// Writes every line of oDsLine back through UpdateProject and returns Constants.SUCCESS or
		/// Constants.FAILURE, with the error text in srErr. The server date is fetched first, and a
		/// failure there aborts before any schema work.
		/// </summary>
		private int UpdateOrder_Line_Det(ref string srErr)
		{
			string sSql = string.Empty;
			string sSysDate = string.Empty;
            int iOk = Constants.FAILURE;
			ArrayList alParameters = new ArrayList(0);
			int[] objectIds = null;
			string sProcedureName = string.Empty;
			DataSet dsSchema = new DataSet();
			DataRow drNew = null;
			cProject oProject = new cProject(ref oTools);
			NucleusEnumerators.ReturnCode_Nucleus oRetCodeProject = NucleusEnumerators.ReturnCode_Nucleus.Failure;

			try
			{
				iOk = oTools.GetDate(ref sSysDate, ref srErr);
				if (iOk == Constants.FAILURE)
				{
					return iOk;
				}
				if (oDsLine != null && oDsLine.Tables.Count > 0 && oDsLine.Tables[0].Rows.Count > 0)
				{
					objectIds = new int[1];
					objectIds[0] = (int)NucleusEnumerators.Nucleus_Objects.Project;
					// Loads the empty update schema for the Project object; a failure is thrown
					// with sProcedureName as its message, which the catch copies into srErr.
					oRetCodeProject = oProject.GetSchemaUpdateProject(ref dsSchema, objectIds, ref sProcedureName);
					if (oRetCodeProject == NucleusEnumerators.ReturnCode_Nucleus.Failure)
						throw (new Exception(sProcedureName));

					// One INPUT_MAIN row carries the order id under PROCESS_ID 1; every
					// UPDATE_ORDER_TYPE row below uses the same PROCESS_ID.
					drNew = dsSchema.Tables["INPUT_MAIN"].NewRow();
					drNew["PROCESS_ID"] = 1 ;
					drNew["ORDER_ID"] = iSharedOrderId;
					dsSchema.Tables["INPUT_MAIN"].Rows.Add(drNew);
					dsSchema.AcceptChanges();

					for (int iLoop = 0; iLoop < oDsLine.Tables[0].Rows.Count; iLoop++)
					{
						drNew = dsSchema.Tables["UPDATE_ORDER_TYPE"].NewRow();
						drNew["PROCESS_ID"] = 1 ;
                        // Empty id text becomes DBNull, otherwise it is parsed as an int: "12"
                        // gives 12 and "" gives null. A non-numeric value throws and fails the
                        // whole save.
                        if (oDsLine.Tables[0].Rows[iLoop]["ORDER_TYPE_ID"].ToString().Length > 0)
							drNew["ORDER_TYPE_ID"] = Convert.ToInt32(oDsLine.Tables[0].Rows[iLoop]["ORDER_TYPE_ID"].ToString());
						else
                            drNew["ORDER_TYPE_ID"] = System.DBNull.Value;
				
                        if (oDsLine.Tables[0].Rows[iLoop]["ORD_ITEM_ID"].ToString().Length > 0)
							drNew["ORD_ITEM_ID"] = Convert.ToInt32(oDsLine.Tables[0].Rows[iLoop]["ORD_ITEM_ID"].ToString());
						else
							drNew["ORD_ITEM_ID"] = System.DBNull.Value;

						
						drNew["ITEM_NAME"] = oDsLine.Tables[0].Rows[iLoop]["ITEM_NAME"].ToString();
						drNew["SITE_NAME"] = oDsLine.Tables[0].Rows[iLoop]["SITE_NAME"].ToString();

						// Template id text is trimmed before the test and the parse, so " 7 " is
						// stored as 7 and "  " as DBNull.
						if (oDsLine.Tables[0].Rows[iLoop]["DOC_NUM_TEMPLATE_ID"].ToString().Trim() != "")
						{
							drNew["DOC_NUM_TEMPLATE_ID"] = Convert.ToInt32(oDsLine.Tables[0].Rows[iLoop]["DOC_NUM_TEMPLATE_ID"].ToString().Trim());
						}
						else
						{
							drNew["DOC_NUM_TEMPLATE_ID"] = System.DBNull.Value;
						}                       
						dsSchema.Tables["UPDATE_ORDER_TYPE"].Rows.Add(drNew);
						dsSchema.AcceptChanges();
					}
					// All lines are sent in a single UpdateProject call, so a failure raises an
					// exception before SUCCESS is set.
					oRetCodeProject = oProject.UpdateProject(ref dsSchema, ref sProcedureName);
					if (oRetCodeProject == NucleusEnumerators.ReturnCode_Nucleus.Failure)
						throw (new Exception(sProcedureName));
					iOk = Constants.SUCCESS;
				}
				else
				{
					// With no lines to save, nothing is sent; srErr receives message M_16609 and
					// the result is Constants.FAILURE.
					srErr = WMsg.MsgManager.GetMessage("M_16609");
					return iOk;
				}
			}
			catch(Exception ex)
			{
				srErr = ex.Message;
				iOk = Constants.FAILURE;
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "UpdateOrder_Line_Det", Name, "WorkOrder");
                }
                catch { }
				return iOk;
			}
			iOk = Constants.SUCCESS;
			return iOk;
		}
		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Holds designer components; Dispose releases them when disposing is true.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		#region WINDOWS FORM DESIGNER
		/// <summary>
		/// Builds the tree list with nine columns bound by FieldName to oDsLine's columns.
		/// ORDER_ID, ORD_ITEM_ID, ORDER_TYPE_ID and ORDER_TYPE_DESC are not editable. TEMPLATE_NAME
		/// is read-only with a button editor, so it changes only through the picker. Item names are
		/// limited to 64 characters and site names to 32.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDocNumGen));
            this.xtlLI = new DevExpress.XtraTreeList.TreeList();
            this.tlcOrderId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcItemID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcItemName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.txtItemName = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.tlcOrdertype = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcLocation = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.txtSite = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.tlcOrderTypeDesc = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcStatus = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcTemplateId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcTemplateName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.riTemplate = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.txtSerailIdef = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.nudSerialNO = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.nudStart = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.nudEnd = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.btnCustomDetailSystem = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.xtlLI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerailIdef)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSerialNO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudEnd)).BeginInit();
            this.SuspendLayout();
            // 
            // xtlLI
            // 
            this.xtlLI.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcOrderId,
            this.tlcItemID,
            this.tlcItemName,
            this.tlcOrdertype,
            this.tlcLocation,
            this.tlcOrderTypeDesc,
            this.tlcStatus,
            this.tlcTemplateId,
            this.tlcTemplateName});
            this.xtlLI.KeyFieldName = "";
            resources.ApplyResources(this.xtlLI, "xtlLI");
            this.xtlLI.Name = "xtlLI";
            this.xtlLI.OptionsMenu.EnableColumnMenu = false;
            this.xtlLI.OptionsMenu.EnableFooterMenu = false;
            this.xtlLI.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlLI.OptionsView.ShowFocusedFrame = false;
            this.xtlLI.OptionsView.ShowRoot = false;
            this.xtlLI.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.txtSite,
            this.txtItemName,
            this.txtSerailIdef,
            this.nudSerialNO,
            this.nudStart,
            this.nudEnd,
            this.riTemplate});
            this.xtlLI.AfterFocusNode += new DevExpress.XtraTreeList.NodeEventHandler(this.xtlLI_AfterFocusNode);
            this.xtlLI.SelectionChanged += new System.EventHandler(this.xtlLI_SelectionChanged);
            this.xtlLI.Click += new System.EventHandler(this.xtlLI_Click);
            // 
            // tlcOrderId
            // 
            resources.ApplyResources(this.tlcOrderId, "tlcOrderId");
            this.tlcOrderId.FieldName = "ORDER_ID";
            this.tlcOrderId.Name = "tlcOrderId";
            this.tlcOrderId.OptionsColumn.AllowEdit = false;
            this.tlcOrderId.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcOrderId.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcItemID
            // 
            resources.ApplyResources(this.tlcItemID, "tlcItemID");
            this.tlcItemID.FieldName = "ORD_ITEM_ID";
            this.tlcItemID.Name = "tlcItemID";
            this.tlcItemID.OptionsColumn.AllowEdit = false;
            this.tlcItemID.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcItemID.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcItemName
            // 
            resources.ApplyResources(this.tlcItemName, "tlcItemName");
            this.tlcItemName.ColumnEdit = this.txtItemName;
            this.tlcItemName.FieldName = "ITEM_NAME";
            this.tlcItemName.Name = "tlcItemName";
            this.tlcItemName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcItemName.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // txtItemName
            // 
            resources.ApplyResources(this.txtItemName, "txtItemName");
            this.txtItemName.MaxLength = 64;
            this.txtItemName.Name = "txtItemName";
            // 
            // tlcOrdertype
            // 
            resources.ApplyResources(this.tlcOrdertype, "tlcOrdertype");
            this.tlcOrdertype.FieldName = "ORDER_TYPE_ID";
            this.tlcOrdertype.Name = "tlcOrdertype";
            this.tlcOrdertype.OptionsColumn.AllowEdit = false;
            this.tlcOrdertype.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcOrdertype.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcLocation
            // 
            resources.ApplyResources(this.tlcLocation, "tlcLocation");
            this.tlcLocation.ColumnEdit = this.txtSite;
            this.tlcLocation.FieldName = "SITE_NAME";
            this.tlcLocation.Name = "tlcLocation";
            this.tlcLocation.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcLocation.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // txtSite
            // 
            resources.ApplyResources(this.txtSite, "txtSite");
            this.txtSite.MaxLength = 32;
            this.txtSite.Name = "txtSite";
            // 
            // tlcOrderTypeDesc
            // 
            resources.ApplyResources(this.tlcOrderTypeDesc, "tlcOrderTypeDesc");
            this.tlcOrderTypeDesc.FieldName = "ORDER_TYPE_DESC";
            this.tlcOrderTypeDesc.Name = "tlcOrderTypeDesc";
            this.tlcOrderTypeDesc.OptionsColumn.AllowEdit = false;
            this.tlcOrderTypeDesc.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcOrderTypeDesc.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcStatus
            // 
            resources.ApplyResources(this.tlcStatus, "tlcStatus");
            this.tlcStatus.FieldName = "STATUS";
            this.tlcStatus.Name = "tlcStatus";
            this.tlcStatus.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcStatus.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcTemplateId
            // 
            resources.ApplyResources(this.tlcTemplateId, "tlcTemplateId");
            this.tlcTemplateId.FieldName = "DOC_NUM_TEMPLATE_ID";
            this.tlcTemplateId.Name = "tlcTemplateId";
            // 
            // tlcTemplateName
            // 
            resources.ApplyResources(this.tlcTemplateName, "tlcTemplateName");
            this.tlcTemplateName.ColumnEdit = this.riTemplate;
            this.tlcTemplateName.FieldName = "TEMPLATE_NAME";
            this.tlcTemplateName.Name = "tlcTemplateName";
            this.tlcTemplateName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcTemplateName.OptionsColumn.ReadOnly = true;
            this.tlcTemplateName.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // riTemplate
            // 
            resources.ApplyResources(this.riTemplate, "riTemplate");
            this.riTemplate.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.riTemplate.Name = "riTemplate";
            this.riTemplate.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.riTemplate_ButtonClick);
            // 
            // txtSerailIdef
            // 
            resources.ApplyResources(this.txtSerailIdef, "txtSerailIdef");
            this.txtSerailIdef.MaxLength = 16;
            this.txtSerailIdef.Name = "txtSerailIdef";
            // 
            // nudSerialNO
            // 
            this.nudSerialNO.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            resources.ApplyResources(this.nudSerialNO, "nudSerialNO");
            this.nudSerialNO.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.nudSerialNO.IsFloatValue = false;
            this.nudSerialNO.Mask.EditMask = resources.GetString("nudSerialNO.Mask.EditMask");
            this.nudSerialNO.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.nudSerialNO.Name = "nudSerialNO";
            // 
            // nudStart
            // 
            resources.ApplyResources(this.nudStart, "nudStart");
            this.nudStart.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.nudStart.IsFloatValue = false;
            this.nudStart.Mask.EditMask = resources.GetString("nudStart.Mask.EditMask");
            this.nudStart.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.nudStart.Name = "nudStart";
            // 
            // nudEnd
            // 
            resources.ApplyResources(this.nudEnd, "nudEnd");
            this.nudEnd.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.nudEnd.IsFloatValue = false;
            this.nudEnd.Mask.EditMask = resources.GetString("nudEnd.Mask.EditMask");
            this.nudEnd.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.nudEnd.Name = "nudEnd";
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // btnCustomDetailSystem
            // 
            resources.ApplyResources(this.btnCustomDetailSystem, "btnCustomDetailSystem");
            this.btnCustomDetailSystem.Name = "btnCustomDetailSystem";
            this.btnCustomDetailSystem.Click += new System.EventHandler(this.btnCustomDetailSystem_Click);
            // 
            // frmDocNumGen
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtlLI);
            this.Controls.Add(this.btnCustomDetailSystem);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDocNumGen";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmDocNumGen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.xtlLI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerailIdef)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSerialNO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudEnd)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
