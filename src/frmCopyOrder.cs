/*
 * Runs a dialog that creates a new project by copying an existing one. The "..." button asks
 * Search.CommomSearch.Get_Order for a source order, takes the first row returned, and stores its
 * id. It then calls CheckAutoRefNoGeneration to load the source's numbering settings and decide
 * whether the new project ID is typed in or generated. Fourteen check boxes choose what the copy
 * inherits: Select All pushes its state to all of them, and unticking any single box clears Select
 * All. OK runs CopyProject, which fills in a generated number if needed, validates the inputs, and
 * builds a one-row INPUT_MAIN request for cProject.CopyPasteProject. When Type Master is ticked it
 * also re-copies transmittal distribution data with a batch of SQL statements. A return of 1
 * closes the form with DialogResult.OK and leaves the new id in iNewOrderID for the caller.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace WorkOrder
{
	/// <summary>
	/// State flows one way: btnPrject_Click and CheckAutoRefNoGeneration fill the source and
	/// numbering fields, and CopyProject reads them when OK is pressed. A caller should read
	/// iNewOrderID only after ShowDialog returns DialogResult.OK.
	/// </summary>
	public class frmCopyOrder : System.Windows.Forms.Form
	{
		#region Local Variables
		/// <summary>
		/// Helper object handed in by the caller. Every database read and write, date lookup, int
		/// conversion, error log and message-box caption in this form goes through it.
		/// </summary>
		Shared.Tools oTools = null;
        private DateTimePicker dtpEndDate;
        private Label lblEndDate;
        private Label lblOrderNO;
        private Label lblStartDate;
        private TextBox txtNewOrderNo;
        private TextBox txtNewDescription;
        private Label lblOrderDescription;
        private DateTimePicker dtpStartDate;
        private GroupBox groupBox1;
        private Button btnPrject;
        private Label label1;
        private TextBox txtOrder;
        private TextBox txtOrderDesc;
        private Label label2;
        private Panel panel1;
        private CheckBox chkSelectAll;
        private GroupBox groupBox3;
        private CheckBox chkLCS;
        private CheckBox chkCustom;
        private CheckBox chkSystem;
        private CheckBox chkROC;
        private CheckBox chkTemplate;
        private CheckBox chkTypeMaster;
        private CheckBox chkPrjType;
        private CheckBox chkPrjViewRes;
        private CheckBox chkMBoard;
        private CheckBox chkProjRes;
        private CheckBox chkArea;
        private Panel panel2;
        private Button btnOK;
        private Button btnCancel;
        private CheckBox chkApprovalSatusCode;
        private CheckBox chkInternal_Stat_Code;
        /// <summary>
        /// Numbering settings of the selected source, read by CheckAutoRefNoGeneration from the
        /// DP_LEVEL_PROJECT row joined on the order's GENO_KEY. btnPrject_Click resets them to 0
        /// before each read. iNumTemplate is later passed by ref to NumberGen.Generate.
        /// </summary>
        private int iNumTemplate = 0;
		private int iNumCanChange = 0;
		private int iRevSeriesID = 0;
		private int iGenoKey = 0;
		/// <summary>
		/// Empty data sets handed to NumberGen.Generate: the first by value, the second by ref.
		/// </summary>
		DataSet oDsMapFields = new DataSet();
		DataSet oDsUpdateFlag = new DataSet();
        private int iSelected_TempleID = 0;
        /// <summary>
        /// Set together when Generate returns a number. sAutoGenNumber takes the source order's
        /// number from txtOrder, not the generated one.
        /// </summary>
        bool bNumAutoGen = false;
        string sAutoGenNumber = string.Empty;
        /// <summary>
        /// Copy of USE_AUTO_NUM for the current source. CopyProject uses it to stop quietly when
        /// generation returns an empty number.
        /// </summary>
        int iUseAutoNum = 0;
        /// <summary>
        /// Designer container, disposed in Dispose when it was created.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Present project id
        /// </summary>
        public int iSourceOrderID = 0;
        /// <summary>
        /// New project id
        /// </summary>
        public int iNewOrderID = 0;
        private CheckBox chkSettings; 
		#endregion

		/// <summary>
		/// The controls are built before the tools reference is stored. That is harmless because
		/// nothing in InitializeComponent uses oTools, and the Load handler that reads
		/// oTools.sLocalDateTimeFormat runs only when the form is shown.
		/// </summary>
		public frmCopyOrder(ref Shared.Tools roTools)
		{
			InitializeComponent();
			oTools = roTools;
		}

		/// <summary>
		/// Picks the source project. Get_Order's data set is read only at Tables[0].Rows[0], so
		/// with several rows only the first is used. With no rows the previous source stays in
		/// place, but the new-project inputs are still enabled. Any exception ends the handler with
		/// no message or log.
		/// </summary>
		private void btnPrject_Click(object sender, System.EventArgs e)
		{
			DataSet oDataSet = new DataSet();
			string sErrorDescription = string.Empty;
			int iReturn = -1;
			DataSet oMainDS = new DataSet();
			string[] arrCatNo = new string[1];
			DataRow[] oRow = null;

			Search.CommomSearch oSearchDBGate = new Search.CommomSearch(ref oTools);

			try
			{
				//***** Get List of Projects
				iReturn = oSearchDBGate.Get_Order(ref oDataSet, false, ref sErrorDescription, "",false);
				// A negative return is turned into an exception so it reaches the catch below and
				// leaves the form unchanged.
				if (iReturn < 0)
					throw new Exception(sErrorDescription);
				if (oDataSet != null && oDataSet.Tables.Count > 0 && oDataSet.Tables[0].Rows.Count > 0)
				{

					// Cleared so that a source with no DP_LEVEL_PROJECT match does not inherit the
					// previous source's template, revision series or key.
					iNumTemplate = 0;
					iNumCanChange = 0;
					iRevSeriesID = 0;
					iGenoKey = 0;

					txtOrder.Text = oDataSet.Tables[0].Rows[0]["ORDER_NO"].ToString();
					// The same ORDER_ID goes into the text box Tag and into iSourceOrderID.
					// CopyPasteProject and the transmittal SELECTs use iSourceOrderID.
					txtOrder.Tag = oTools.ConvertToInt(oDataSet.Tables[0].Rows[0]["ORDER_ID"].ToString());
					iSourceOrderID = oTools.ConvertToInt(oDataSet.Tables[0].Rows[0]["ORDER_ID"].ToString());
					txtOrderDesc.Text = oDataSet.Tables[0].Rows[0]["ORDER_DESCRIPTION"].ToString();
					// The return value is ignored: on failure the method has already logged the
					// error and the ID box keeps its previous mode.
					CheckAutoRefNoGeneration(oTools.ConvertToInt(oDataSet.Tables[0].Rows[0]["ORDER_ID"].ToString()));
				}

				// These inputs start disabled in the designer, so a new description and dates can
				// only be entered after the button has been pressed once.
				txtNewDescription.Enabled = true;
				dtpStartDate.Enabled = true;
				dtpEndDate.Enabled = true;
			}
			catch (Exception ex) { }
		}
		/// <summary>
		/// Reads USE_AUTO_NUM and the other numbering settings for one order and switches
		/// txtNewOrderNo between manual entry and read-only auto mode. It returns 1 when the query
		/// ran (with or without a matching row) and -1 after logging an exception.
		/// </summary>
		int CheckAutoRefNoGeneration(int iOrder_id)
		{
			string[] aqQuery = new string[1];
			int iRetVal = -1;
			int iAutoRefNoGenEnable = 0;
			DataSet oDSet = new DataSet();
			string sErrMsg = string.Empty;
			try
			{
                aqQuery[0] = string.Format(@"*,SELECT OM.GENO_KEY,PROJECT_NUM_TMPL_ID,CAN_CHANGE_NUM_LOGIC,PROJECT_REVISION_SERIES_ID,USE_AUTO_NUM FROM DP_LEVEL_PROJECT DP
                                            INNER JOIN ORDER_MASTER OM ON OM.GENO_KEY=DP.GENO_KEY
                                             WHERE OM.ORDER_ID ={0} ", iOrder_id);
				// GetData's result decides the path: -1 is raised as an error, 1 means the data
				// set may hold rows, and any other value skips the read. Skipping leaves
				// iAutoRefNoGenEnable at 0, so the box falls back to manual entry.
				iRetVal = oTools.GetData(oTools.Native, aqQuery, ref oDSet, ref sErrMsg);
				if (iRetVal == -1)
				{
					throw new Exception(sErrMsg);
				}
				if (iRetVal == 1)
				{
					if (oDSet != null && oDSet.Tables.Count > 0 && oDSet.Tables[0].Rows.Count > 0)
					{
                        // Only the first matching row is used. A missing row keeps every value at
                        // its previous state and the auto flag at 0.
                        iAutoRefNoGenEnable = oTools.ConvertToInt(oDSet.Tables[0].Rows[0]["USE_AUTO_NUM"].ToString());
                        iUseAutoNum = iAutoRefNoGenEnable;
						iNumTemplate = oTools.ConvertToInt(oDSet.Tables[0].Rows[0]["PROJECT_NUM_TMPL_ID"].ToString());
						iNumCanChange = oTools.ConvertToInt(oDSet.Tables[0].Rows[0]["CAN_CHANGE_NUM_LOGIC"].ToString());
						iRevSeriesID = oTools.ConvertToInt(oDSet.Tables[0].Rows[0]["PROJECT_REVISION_SERIES_ID"].ToString());
						iGenoKey = oTools.ConvertToInt(oDSet.Tables[0].Rows[0]["GENO_KEY"].ToString());
					}
				}

                // Only exactly 1 selects auto mode. For example, USE_AUTO_NUM = 1 makes the box
                // read-only and clears it, so CopyProject later finds it empty and asks NumberGen
                // for a number. CopyProject instead tests iUseAutoNum > 0, so a value such as 2
                // allows typing here but still stops the copy there when no number is generated.
                if (iAutoRefNoGenEnable == 1)
                {
                    txtNewOrderNo.ReadOnly = true;
                    txtNewOrderNo.Text = string.Empty;
                }
                else
                {
                    // Manual mode also enables the box, which the designer creates disabled. Auto
                    // mode leaves Enabled as it was, so after a first manual source the box can be
                    // enabled and read-only at once.
                    txtNewOrderNo.ReadOnly = false;
                    txtNewOrderNo.Enabled = true;
                }
			}
			catch (Exception ex)
			{
				// Logging has its own try so a failure while logging cannot escape the outer
				// catch.
				try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "WorkOrder"); }
				catch { }
				return -1;
			}
			return 1;
		}
        #region Events

        /// <summary>
        /// The handler stays attached except while a child box clears Select All, which keeps that
        /// clearing from reaching ChangeState.
        /// </summary>
        private void chkSelectAll_CheckStateChanged(System.Object sender, System.EventArgs e)
        {
        	try
        	{
        		ChangeState();
        	}
        	catch(Exception oException)
        	{
        		try{ oTools.ErrorLog(oException.ToString(),oException.Message, "", this.Name, "WorkOrder");}
        		catch{}
        	}
        }
        /// <summary>
        /// Copies Select All's state to all fourteen option boxes. Each assignment raises that
        /// box's own handler. When unchecking, the handler sets Select All to Unchecked again,
        /// which is no change and runs with the Select All handler detached, so there is no loop.
        /// When checking, the child handlers do nothing.
        /// </summary>
        private void ChangeState()
        {
        	try
        	{
                chkArea.CheckState = chkSelectAll.CheckState;
                chkCustom.CheckState = chkSelectAll.CheckState;
                chkLCS.CheckState = chkSelectAll.CheckState;
                chkMBoard.CheckState = chkSelectAll.CheckState;
                chkPrjType.CheckState = chkSelectAll.CheckState;
                chkPrjViewRes.CheckState = chkSelectAll.CheckState;
                chkProjRes.CheckState = chkSelectAll.CheckState;
                chkROC.CheckState = chkSelectAll.CheckState;
                chkSystem.CheckState = chkSelectAll.CheckState;
                chkTemplate.CheckState = chkSelectAll.CheckState;
                chkTypeMaster.CheckState = chkSelectAll.CheckState;
                chkInternal_Stat_Code.CheckState = chkSelectAll.CheckState;
        		chkApprovalSatusCode.CheckState = chkSelectAll.CheckState;
                chkSettings.CheckState = chkSelectAll.CheckState;
        	}
        	catch(Exception oException)
        	{
        		try{ oTools.ErrorLog(oException.ToString(),oException.Message, "", this.Name, "WorkOrder");}
        		catch{}
        	}
        }
        
        /// <summary>
        /// Unticking Area clears Select All. The Select All handler is removed around that
        /// assignment; otherwise ChangeState would run and untick every other box too. Ticking a
        /// box never re-ticks Select All, even when all fourteen end up ticked.
        /// </summary>
        private void chkArea_CheckStateChanged(System.Object sender, System.EventArgs e)
        {
        
        	try
        	{
        		try
        		{
        			if(chkArea.CheckState == CheckState.Unchecked)
					{
						chkSelectAll.CheckStateChanged -= new System.EventHandler(this.chkSelectAll_CheckStateChanged);
						chkSelectAll.CheckState	=CheckState.Unchecked;
						chkSelectAll.CheckStateChanged += new System.EventHandler(this.chkSelectAll_CheckStateChanged);
						
					}
        		}
                catch (Exception oException)
                {
                    try { oTools.ErrorLog(oException.ToString(), oException.Message, "", this.Name, "WorkOrder"); }
                    catch { }
                }
        	}finally
        	{
        	}
        }
        /// <summary>
        /// Same detach, clear and reattach sequence as Area, for the Custom Properties box.
        /// </summary>
        private void chkCustom_CheckStateChanged(System.Object sender, System.EventArgs e)
        {
        	try
        	{
        		try
        		{
        			if(chkCustom.CheckState == CheckState.Unchecked)
					{
						chkSelectAll.CheckStateChanged -= new System.EventHandler(this.chkSelectAll_CheckStateChanged);
						chkSelectAll.CheckState	=CheckState.Unchecked;
						chkSelectAll.CheckStateChanged += new System.EventHandler(this.chkSelectAll_CheckStateChanged);
						
					}
        		}
                catch (Exception oException)
                {
                    try { oTools.ErrorLog(oException.ToString(), oException.Message, "", this.Name, "WorkOrder"); }
                    catch { }
                }
        	}finally
        	{
        	}
        }
        /// <summary>
        /// Same Select All clearing rule, for the Life Cycle Revision Series box that maps to
        /// PROJECT_LCS.
        /// </summary>
        private void chkLCS_CheckStateChanged(System.Object sender, System.EventArgs e)
        {
        	try
        	{
        		try
        		{
        			if(chkLCS.CheckState == CheckState.Unchecked)
					{
						chkSelectAll.CheckStateChanged -= new System.EventHandler(this.chkSelectAll_CheckStateChanged);
						chkSelectAll.CheckState	=CheckState.Unchecked;
						chkSelectAll.CheckStateChanged += new System.EventHandler(this.chkSelectAll_CheckStateChanged);
						
					}
        		}
                catch (Exception oException)
                {
                    try { oTools.ErrorLog(oException.ToString(), oException.Message, "", this.Name, "WorkOrder"); }
                    catch { }
                }
        	}finally
        	{
        	}
        }
        /// <summary>
        /// Hooked to CheckedChanged rather than CheckStateChanged. For a two-state check box both
        /// events fire on every toggle, so it behaves like the others.
        /// </summary>
        private void chkMBoard_CheckedChanged(System.Object sender, System.EventArgs e)
        {
        	try
        	{
        		try
        		{
        			if(chkMBoard.CheckState == CheckState.Unchecked)
					{
						chkSelectAll.CheckStateChanged -= new System.EventHandler(this.chkSelectAll_CheckStateChanged);
						chkSelectAll.CheckState	=CheckState.Unchecked;
						chkSelectAll.CheckStateChanged += new System.EventHandler(this.chkSelectAll_CheckStateChanged);
						
					}
        		}
                catch (Exception oException)
                {
                    try { oTools.ErrorLog(oException.ToString(), oException.Message, "", this.Name, "WorkOrder"); }
                    catch { }
                }
        	}finally
        	{
        	}
        }
        /// <summary>
        /// Same Select All clearing rule, for the Project Resource box.
        /// </summary>
        private void chkProjRes_CheckStateChanged(System.Object sender, System.EventArgs e)
        {
        	try
        	{
        		try
        		{
        			if(chkProjRes.CheckState == CheckState.Unchecked)
					{
						chkSelectAll.CheckStateChanged -= new System.EventHandler(this.chkSelectAll_CheckStateChanged);
						chkSelectAll.CheckState	=CheckState.Unchecked;
						chkSelectAll.CheckStateChanged += new System.EventHandler(this.chkSelectAll_CheckStateChanged);
						
					}
        		}
                catch (Exception oException)
                {
                    try { oTools.ErrorLog(oException.ToString(), oException.Message, "", this.Name, "WorkOrder"); }
                    catch { }
                }
        	}finally
        	{
        	}
        }
        /// <summary>
        /// Same Select All clearing rule, for the Project Type box.
        /// </summary>
        private void chkPrjType_CheckStateChanged(System.Object sender, System.EventArgs e)
        {
        	try
        	{
        		try
        		{
        			if(chkPrjType.CheckState == CheckState.Unchecked)
					{
						chkSelectAll.CheckStateChanged -= new System.EventHandler(this.chkSelectAll_CheckStateChanged);
						chkSelectAll.CheckState	=CheckState.Unchecked;
						chkSelectAll.CheckStateChanged += new System.EventHandler(this.chkSelectAll_CheckStateChanged);
						
					}
        		}
                catch (Exception oException)
                {
                    try { oTools.ErrorLog(oException.ToString(), oException.Message, "", this.Name, "WorkOrder"); }
                    catch { }
                }
        	}finally
        	{
        	}
        }
        /// <summary>
        /// Same Select All clearing rule, for the Rule of Credit box, which adds two properties in
        /// CopyProject.
        /// </summary>
        private void chkROC_CheckStateChanged(System.Object sender, System.EventArgs e)
        {
        	try
        	{
        		try
        		{
        			if(chkROC.CheckState == CheckState.Unchecked)
					{
						chkSelectAll.CheckStateChanged -= new System.EventHandler(this.chkSelectAll_CheckStateChanged);
						chkSelectAll.CheckState	=CheckState.Unchecked;
						chkSelectAll.CheckStateChanged += new System.EventHandler(this.chkSelectAll_CheckStateChanged);
						
					}
        		}
                catch (Exception oException)
                {
                    try { oTools.ErrorLog(oException.ToString(), oException.Message, "", this.Name, "WorkOrder"); }
                    catch { }
                }
        	}finally
        	{
        	}
        }
        /// <summary>
        /// Same Select All clearing rule, for the System box.
        /// </summary>
        private void chkSystem_CheckStateChanged(System.Object sender, System.EventArgs e)
        {
        	try
        	{
        		try
        		{
        			if(chkSystem.CheckState == CheckState.Unchecked)
					{
						chkSelectAll.CheckStateChanged -= new System.EventHandler(this.chkSelectAll_CheckStateChanged);
						chkSelectAll.CheckState	=CheckState.Unchecked;
						chkSelectAll.CheckStateChanged += new System.EventHandler(this.chkSelectAll_CheckStateChanged);
						
					}
        		}
                catch (Exception oException)
                {
                    try { oTools.ErrorLog(oException.ToString(), oException.Message, "", this.Name, "WorkOrder"); }
                    catch { }
                }
        	}finally
        	{
        	}
        }
        /// <summary>
        /// Same Select All clearing rule, for the Templates box.
        /// </summary>
        private void chkTemplate_CheckStateChanged(System.Object sender, System.EventArgs e)
        {
        	try
        	{
        		try
        		{
        			if(chkTemplate.CheckState == CheckState.Unchecked)
					{
						chkSelectAll.CheckStateChanged -= new System.EventHandler(this.chkSelectAll_CheckStateChanged);
						chkSelectAll.CheckState	=CheckState.Unchecked;
						chkSelectAll.CheckStateChanged += new System.EventHandler(this.chkSelectAll_CheckStateChanged);
						
					}
        		}
                catch (Exception oException)
                {
                    try { oTools.ErrorLog(oException.ToString(), oException.Message, "", this.Name, "WorkOrder"); }
                    catch { }
                }
        	}finally
        	{
        	}
        }
        /// <summary>
        /// Same Select All clearing rule, for the Type Master box, which also turns on the
        /// transmittal copy in CopyProject.
        /// </summary>
        private void chkTypeMaster_CheckStateChanged(System.Object sender, System.EventArgs e)
        {
        	try
        	{
        		try
        		{
        			if(chkTypeMaster.CheckState == CheckState.Unchecked)
					{
						chkSelectAll.CheckStateChanged -= new System.EventHandler(this.chkSelectAll_CheckStateChanged);
						chkSelectAll.CheckState	=CheckState.Unchecked;
						chkSelectAll.CheckStateChanged += new System.EventHandler(this.chkSelectAll_CheckStateChanged);
						
					}
        		}
                catch (Exception oException)
                {
                    try { oTools.ErrorLog(oException.ToString(), oException.Message, "", this.Name, "WorkOrder"); }
                    catch { }
                }
        	}finally
        	{
        	}
        }
        /// <summary>
        /// Same Select All clearing rule, for the Project View Resource box.
        /// </summary>
        private void chkPrjViewRes_CheckStateChanged(System.Object sender, System.EventArgs e)
        {
        	try
        	{
        		try
        		{
        			if(chkPrjViewRes.CheckState == CheckState.Unchecked)
					{
						chkSelectAll.CheckStateChanged -= new System.EventHandler(this.chkSelectAll_CheckStateChanged);
						chkSelectAll.CheckState	=CheckState.Unchecked;
						chkSelectAll.CheckStateChanged += new System.EventHandler(this.chkSelectAll_CheckStateChanged);
						
					}
        		}
                catch (Exception oException)
                {
                    try { oTools.ErrorLog(oException.ToString(), oException.Message, "", this.Name, "WorkOrder"); }
                    catch { }
                }
        	}finally
        	{
        	}
        }
         #endregion Events 
        /// <summary>
        /// Closes without setting DialogResult to OK, so the caller should not use iNewOrderID.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
        /// <summary>
        /// Only a return of 1 closes the dialog. A 0 from validation or -1 from a failed copy
        /// leaves it open, with CopyProject having already shown the reason.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (CopyProject() == 1)
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception exp) { }
        }
        /// <summary>
        /// Returns 0 when a check stops the copy, 1 once CopyPasteProject has succeeded (even if
        /// the later transmittal step reports a problem), and -1 when the copy call fails or an
        /// exception is caught. On success iNewOrderID holds the new order id.
        /// </summary>
        private int CopyProject()
		{
			int iReturn = 0;
			string sAutoRefNo = string.Empty;
            string sErrorMsg = string.Empty;
            string sType = "MODULE";
            string sStartDate = "";
            string sEndDate = "";
            string sSystemDate = string.Empty;
            string sFormat = string.Empty;
            DateTime dtCurDate;
            dtCurDate = new DateTime();

            try
            {
                // Cleared first so that a failed attempt never leaves an id from an earlier run
                // for the caller.
                iNewOrderID = 0;
                oTools.GetDate(ref sSystemDate, ref sErrorMsg);
                // A server date that does not parse leaves dtCurDate at DateTime's default value.
                DateTime.TryParse(sSystemDate, out dtCurDate);

                // An empty ID asks NumberGen for a PROJECT_MASTER number of type "MODULE", using
                // the source's template id. A return below 1 shows Generate's message and stops
                // with 0.
                if (oTools.CompileSQL(txtNewOrderNo.Text.Trim()) == "")
				{
                    NumberGenerator.NumberGen oNumber = new NumberGenerator.NumberGen(ref oTools);
                    iReturn = oNumber.Generate(Convert.ToInt32(Shared.NucleusEnumerators.Nucleus_Objects.PROJECT_MASTER), sType, System.Type.Missing, ref sAutoRefNo, ref sErrorMsg, oDsMapFields, ref oDsUpdateFlag, ref iNumTemplate,false);
					if (iReturn < 1)
					{
                        System.Windows.Forms.MessageBox.Show(sErrorMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return 0;
					}
					if (iReturn >= 1)
					{
						// A generated number fills the box. An empty result with auto numbering on
						// stops with 0 and shows nothing. With auto numbering off it falls through
						// to the "Please enter Project ID" check below.
						if (sAutoRefNo != "")
						{
							txtNewOrderNo.Text = sAutoRefNo.ToString().Trim();
							bNumAutoGen = true;
							sAutoGenNumber = txtOrder.Text;
						}
						else if(iUseAutoNum > 0)
                        {
                            return 0;
                        }
					}
					
				}
				// The checks run in this order and stop at the first failure, moving focus to the
				// field at fault: ID present, ID not "NONE", description present, then the dates.
				if (oTools.CompileSQL(txtNewOrderNo.Text.Trim()) == "")
				{
                    System.Windows.Forms.MessageBox.Show("Please enter Project ID.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtNewOrderNo.Focus();
					return 0;
					
				}
                // The text is upper-cased before comparing, so "none", "None" and "NONE" are all
                // rejected.
                if (oTools.CompileSQL(txtNewOrderNo.Text.Trim().ToUpper()) == "NONE")
                {
                    System.Windows.Forms.MessageBox.Show("You cannot create a project in wrench with project id 'None'. Please enter a different project id.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtNewOrderNo.Focus();
                    return 0;
                }
				if (oTools.CompileSQL(txtNewDescription.Text.Trim()) == "")
				{
                    System.Windows.Forms.MessageBox.Show("Please enter Project description.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtNewDescription.Focus();
                    return 0;
					
				}
                // The end date is compared only when its check box is ticked. Only start later
                // than end is rejected, so equal values pass; a 10:00 start with a 09:00 end on
                // the same day is refused.
                if (dtpEndDate.Checked)
                {
                    if (dtpStartDate.Value > dtpEndDate.Value)
                    {
                        System.Windows.Forms.MessageBox.Show("Project end date must be greater than the project start date. ", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        dtpEndDate.Focus();
                        return 0;
                    }
                }
                string sMessage = string.Empty;
                string sNewOrderID = string.Empty;
                string sCopyDocNames = string.Empty;

                // Collects one enum value per ticked box, in the order of the tests below. Rule of
                // Credit adds two values. With nothing ticked the list is empty and the project
                // itself is still copied.
                List<Shared.NucleusEnumerators.Project.ProjectProperties> oCopyProperties =
                    new List<Shared.NucleusEnumerators.Project.ProjectProperties>();

                Nucleus_GateWay.cProject mProject = new Nucleus_GateWay.cProject(ref oTools);

                if (chkArea.CheckState == System.Windows.Forms.CheckState.Checked)
                {
                    //Copy projec areas
                    oCopyProperties.Add(Shared.NucleusEnumerators.Project.ProjectProperties.PROJECT_AREA);
                }
                if (chkCustom.CheckState == System.Windows.Forms.CheckState.Checked)
                {
                    //Copy custom properties
                    oCopyProperties.Add(Shared.NucleusEnumerators.Project.ProjectProperties.PROJECT_CUSTOM_PROPERTIES);
                }
                if (chkLCS.CheckState == System.Windows.Forms.CheckState.Checked)
                {
                    //Copy project LCS
                    oCopyProperties.Add(Shared.NucleusEnumerators.Project.ProjectProperties.PROJECT_LCS);
                }
                if (chkMBoard.CheckState == System.Windows.Forms.CheckState.Checked)
                {
                    //Copy project meeting boards
                    oCopyProperties.Add(Shared.NucleusEnumerators.Project.ProjectProperties.MB_PROJECT);
                }
                if (chkPrjType.CheckState == System.Windows.Forms.CheckState.Checked)
                {
                    //Copy project types
                    oCopyProperties.Add(Shared.NucleusEnumerators.Project.ProjectProperties.PROJECT_TYPE);
                }
                if (chkPrjViewRes.CheckState == System.Windows.Forms.CheckState.Checked)
                {
                    //Copy project views
                    oCopyProperties.Add(Shared.NucleusEnumerators.Project.ProjectProperties.PJT_VIEW_PROJECT_RESOURCE);
                }
                if (chkProjRes.CheckState == System.Windows.Forms.CheckState.Checked)
                {
                    //Copy project resources
                    oCopyProperties.Add(Shared.NucleusEnumerators.Project.ProjectProperties.PROJECT_RESOURCE);
                }
                if (chkROC.CheckState == System.Windows.Forms.CheckState.Checked)
                {
                    //Copy rule of credit
                    oCopyProperties.Add(Shared.NucleusEnumerators.Project.ProjectProperties.RULE_OF_CREDIT_MASTER);
                    oCopyProperties.Add(Shared.NucleusEnumerators.Project.ProjectProperties.ROC_ORDER_PROPERTIES);
                }
                if (chkSystem.CheckState == System.Windows.Forms.CheckState.Checked)
                {
                    //Copy project systems
                    oCopyProperties.Add(Shared.NucleusEnumerators.Project.ProjectProperties.PROJECT_SYSTEM);
                }
                if (chkTemplate.CheckState == System.Windows.Forms.CheckState.Checked)
                {
                    //Copy project templates
                    oCopyProperties.Add(Shared.NucleusEnumerators.Project.ProjectProperties.PROJECT_TEMPLATE);
                }
                if (chkTypeMaster.CheckState == System.Windows.Forms.CheckState.Checked)
                {
                    //Copy project types master
                    oCopyProperties.Add(Shared.NucleusEnumerators.Project.ProjectProperties.PROJECT_TYPE_MASTER);
                }
                if (chkInternal_Stat_Code.CheckState == System.Windows.Forms.CheckState.Checked)
                {
                    oCopyProperties.Add(Shared.NucleusEnumerators.Project.ProjectProperties.INTERNAL_STATUS_CODE);
                }
                if (chkApprovalSatusCode.CheckState == System.Windows.Forms.CheckState.Checked)
                {
                    oCopyProperties.Add(Shared.NucleusEnumerators.Project.ProjectProperties.APPROVAL_STATUS_CODE);
                }
                if (chkSettings.CheckState == System.Windows.Forms.CheckState.Checked)
                {
                    oCopyProperties.Add(Shared.NucleusEnumerators.Project.ProjectProperties.PJT_SETTINGS);
                }

                DataSet oPrj = new DataSet();
                DataSet oCopyPrj = new DataSet();
                DataRow oPrjRow = null;

                // Minutes are kept and seconds dropped, so the default end time of 23:59:59 is
                // sent as 23:59. The "/" in these formats is the current culture's date separator.
                // The string is parsed back and rewritten with the en-US culture, which puts
                // slashes in the request.
                sStartDate = dtpStartDate.Value.ToString("yyyy/MM/dd HH:mm");

                if(dtpEndDate.Checked)
                {
                    sEndDate = dtpEndDate.Value.ToString("yyyy/MM/dd HH:mm");
                }
                else
                {
                    sEndDate = string.Empty;
                }
                
                // Get Main Schema
                if ((int)mProject.GetSchemaCopyPasteProject(ref oCopyPrj, ref sMessage) == -1)
                {
                    throw new Exception(sMessage);
                }

                // The request is a single INPUT_MAIN row with PROCESS_ID 1. END_DATE is left unset
                // when the end date is unticked. AcceptChanges then marks the added row as
                // unchanged before the data set is passed on.
                oPrjRow = oCopyPrj.Tables["INPUT_MAIN"].NewRow();
                oPrjRow["PROCESS_ID"] = 1;
                oPrjRow["ORDER_NO"] = txtNewOrderNo.Text;
                oPrjRow["ORDER_DESCRIPTION"] = txtNewDescription.Text;
                oPrjRow["START_DATE"] = Convert.ToDateTime(sStartDate).ToString("yyyy/MM/dd HH:mm", System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
                if (sEndDate.Length > 0)
                {
                    oPrjRow["END_DATE"] = Convert.ToDateTime(sEndDate).ToString("yyyy/MM/dd HH:mm", System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
                }
                oCopyPrj.Tables["INPUT_MAIN"].Rows.Add(oPrjRow);
                oCopyPrj.AcceptChanges();

                // On Successful, sMessage is kept for the closing message and the new ORDER_ID is
                // read back from the same INPUT_MAIN row. If that value is not an integer,
                // TryParse leaves iNewOrderID at 0.
                if (mProject.CopyPasteProject(iSourceOrderID, ref oCopyPrj, oCopyProperties, ref sMessage) == Shared.NucleusEnumerators.ReturnCode_Nucleus.Successful)
                {
                    sCopyDocNames = sMessage;
                    int.TryParse(oCopyPrj.Tables["INPUT_MAIN"].Rows[0]["ORDER_ID"].ToString(), out iNewOrderID);

                    // Extra step for Type Master only. For each transmittal type code now on the
                    // new order, the new order's distribution, distribution group and distribution
                    // option rows are deleted and replaced with the source's rows. The statements
                    // are queued in oQueryList, and the source's group links are gathered in
                    // dsManageGroupAdd.
                    if (oCopyProperties.Contains(Shared.NucleusEnumerators.Project.ProjectProperties.PROJECT_TYPE_MASTER))
                    {
                        DataSet oTransDB = null;
                        DataSet oTransDSAdd = null;
                        DataSet oDocDB = null;
                        DataSet dsManageGroup = null;
                        DataSet dsManageGroupAdd = null;
                        DataRow oRow = null;
                        string[] aqQuery = new string[1];
                        string sQuery = string.Empty;
                        System.Collections.ArrayList oQueryList = new System.Collections.ArrayList();
                        iReturn = -1;

                        // The codes come from the new order, so only types already present there
                        // are processed. A GetData result other than 1, or no rows, skips the
                        // whole step without a message.
                        aqQuery[0] = "*,SELECT TRANS_TYPE_CODE FROM ORDER_TRANSMITTAL_TYPES WHERE ORDER_ID = " + iNewOrderID;
                        iReturn = oTools.GetData(oTools.Native, aqQuery, ref oTransDB, ref sErrorMsg);
                        if (iReturn == 1)
                        {
                            if (oTransDB != null && oTransDB.Tables.Count > 0 && oTransDB.Tables[0].Rows.Count > 0)
                            {
                                // Fetched once before the loop. It must provide the INPUT_MAIN and
                                // INPUT_TRANS_TYPE_CODE_ADD tables filled below.
                                if (mProject.GetSchemaManageGroupWiseTransmittalTypeForProject(ref dsManageGroupAdd, ref sMessage) != Shared.NucleusEnumerators.ReturnCode_Nucleus.Successful)
                                {
                                    throw new Exception(sMessage);
                                }

                                for (int i = 0; i < oTransDB.Tables[0].Rows.Count; i++)
                                {
                                    // Delete distribution list
                                    sQuery = "DELETE FROM ORDER_TRANS_DISTRIBUTION WHERE ORDER_ID=" + iNewOrderID + " AND TRANS_TYPE_CODE = N'" + oTools.CompileSQL(oTransDB.Tables[0].Rows[i]["TRANS_TYPE_CODE"].ToString()) + "'";
                                    oQueryList.Add(sQuery);

                                    // Copy trans distribution list
                                    aqQuery[0] = "*,SELECT * FROM ORDER_TRANS_DISTRIBUTION WHERE ORDER_ID = " + iSourceOrderID +
                                        " AND TRANS_TYPE_CODE =  N'" + oTools.CompileSQL(oTransDB.Tables[0].Rows[i]["TRANS_TYPE_CODE"].ToString()) + "'";
                                    // oTransDSAdd is reused for this read and the group read
                                    // below; each GetData call passes it by ref to be refilled.
                                    if (oTools.GetData(oTools.Native, aqQuery, ref oTransDSAdd, ref sErrorMsg) == 1)
                                    {
                                        if (oTransDSAdd != null && oTransDSAdd.Tables.Count > 0 && oTransDSAdd.Tables[0].Rows.Count > 0)
                                        {
                                            for (int j = 0; j < oTransDSAdd.Tables[0].Rows.Count; j++)
                                            {
                                                // One INSERT per source row, with ORDER_ID swapped
                                                // for the new id. For example, 2 codes each having 3
                                                // distribution rows, 1 group row and 2 option rows
                                                // queue 1+3+1+1+1+2 = 9 statements per code, 18 in
                                                // all.
                                                sQuery = "INSERT INTO ORDER_TRANS_DISTRIBUTION (ORDER_ID,TRANS_TYPE_CODE,USER_ID,USER_TYPE,USER_SL_NO,DIST_LIST_ID ) " +
                                                    " VALUES(" + iNewOrderID + " , N'" + oTools.CompileSQL(oTransDSAdd.Tables[0].Rows[j]["TRANS_TYPE_CODE"].ToString()) +
                                                    "',  N'" + oTools.CompileSQL(oTransDSAdd.Tables[0].Rows[j]["USER_ID"].ToString()) +
                                                    "'," + oTransDSAdd.Tables[0].Rows[j]["USER_TYPE"].ToString() +
                                                    "," + oTransDSAdd.Tables[0].Rows[j]["USER_SL_NO"] +
                                                    "," + oTransDSAdd.Tables[0].Rows[j]["DIST_LIST_ID"] + ")";
                                                oQueryList.Add(sQuery);
                                            }
                                        }
                                    }

                                    // Delete distribution list group
                                    sQuery = "DELETE FROM DISTRIBUTION_LIST_ORDER_GROUP WHERE ORDER_ID=" + iNewOrderID + " AND TRANS_TYPE_CODE = N'" + oTools.CompileSQL(oTransDB.Tables[0].Rows[i]["TRANS_TYPE_CODE"].ToString()) + "'";
                                    // Same delete-then-copy sequence for the group table, which
                                    // stores GROUP_CODE instead of USER_ID and USER_SL_NO.
                                    oQueryList.Add(sQuery);

                                    // Copy distribution list 
                                    aqQuery[0] = "*,SELECT * FROM DISTRIBUTION_LIST_ORDER_GROUP WHERE ORDER_ID = " + iSourceOrderID +
                                        " AND TRANS_TYPE_CODE =  N'" + oTools.CompileSQL(oTransDB.Tables[0].Rows[i]["TRANS_TYPE_CODE"].ToString()) + "'";
                                    if (oTools.GetData(oTools.Native, aqQuery, ref oTransDSAdd, ref sErrorMsg) == 1)
                                    {
                                        if (oTransDSAdd != null && oTransDSAdd.Tables.Count > 0 && oTransDSAdd.Tables[0].Rows.Count > 0)
                                        {
                                            for (int j = 0; j < oTransDSAdd.Tables[0].Rows.Count; j++)
                                            {
                                                sQuery = "INSERT INTO DISTRIBUTION_LIST_ORDER_GROUP (ORDER_ID,TRANS_TYPE_CODE,GROUP_CODE,USER_TYPE,DIST_LIST_ID ) " +
                                                    " VALUES(" + iNewOrderID + " , N'" + oTools.CompileSQL(oTransDSAdd.Tables[0].Rows[j]["TRANS_TYPE_CODE"].ToString()) +
                                                    "',  N'" + oTools.CompileSQL(oTransDSAdd.Tables[0].Rows[j]["GROUP_CODE"].ToString()) +
                                                    "'," + oTransDSAdd.Tables[0].Rows[j]["USER_TYPE"].ToString() +
                                                    "," + oTransDSAdd.Tables[0].Rows[j]["DIST_LIST_ID"] + ")";
                                                oQueryList.Add(sQuery);
                                            }
                                        }
                                    }

                                    // Delete distribution option 
                                    sQuery = "DELETE FROM DISTRIBUTION_OPTION_ORDER " +
                                       "  where ORDER_ID =" + iNewOrderID +
                                       " and TRANS_TYPE_CODE =  N'" + oTools.CompileSQL(oTransDB.Tables[0].Rows[i]["TRANS_TYPE_CODE"].ToString()) + "'";
                                    // Same sequence for document options. The source rows are read
                                    // into oDocDB, and only DOC_TYPE and NEED_REF_DOC are carried
                                    // over.
                                    oQueryList.Add(sQuery);

                                    // Copy distribution option
                                    aqQuery[0] = "*,SELECT * FROM DISTRIBUTION_OPTION_ORDER WHERE ORDER_ID = " + iSourceOrderID +
                                        " AND TRANS_TYPE_CODE =  N'" + oTools.CompileSQL(oTransDB.Tables[0].Rows[i]["TRANS_TYPE_CODE"].ToString()) + "'";
                                    if (oTools.GetData(oTools.Native, aqQuery, ref oDocDB, ref sErrorMsg) == 1)
                                    {
                                        if (oDocDB != null && oDocDB.Tables.Count > 0 && oDocDB.Tables[0].Rows.Count > 0)
                                        {

                                            for (int j = 0; j < oDocDB.Tables[0].Rows.Count; j++)
                                            {
                                                sQuery = "INSERT INTO DISTRIBUTION_OPTION_ORDER (ORDER_ID, TRANS_TYPE_CODE ,DOC_TYPE,NEED_REF_DOC )" +
                                                    "VALUES(" + iNewOrderID + ", N'" + oTools.CompileSQL(oDocDB.Tables[0].Rows[j]["TRANS_TYPE_CODE"].ToString()) + "' ," +
                                                    oDocDB.Tables[0].Rows[j]["DOC_TYPE"].ToString() + "," +
                                                    oDocDB.Tables[0].Rows[j]["NEED_REF_DOC"].ToString() + ")";
                                                oQueryList.Add(sQuery);
                                            }
                                        }
                                    }

                                    // Copy manage group
                                    aqQuery[0] = "*,SELECT * FROM ORDER_TRANS_TYPE_GRP_LINK WHERE ORDER_ID = " + iSourceOrderID +
                                        " AND TRANS_TYPE_CODE =  N'" + oTools.CompileSQL(oTransDB.Tables[0].Rows[i]["TRANS_TYPE_CODE"].ToString()) + "'";
                                    // Group links are not written as SQL. Each code that has links
                                    // gets one INPUT_MAIN row whose PROCESS_ID is i + 1, and every
                                    // link row for that code shares that PROCESS_ID. Codes without
                                    // links are skipped, so ids can have gaps, such as 1 and 3.
                                    if (oTools.GetData(oTools.Native, aqQuery, ref dsManageGroup, ref sErrorMsg) == 1)
                                    {
                                        if (dsManageGroup != null && dsManageGroup.Tables.Count > 0 && dsManageGroup.Tables[0].Rows.Count > 0)
                                        {
                                            oRow = dsManageGroupAdd.Tables["INPUT_MAIN"].NewRow();
                                            oRow["PROCESS_ID"] = i + 1;
                                            oRow["ORDER_ID"] = iNewOrderID;
                                            dsManageGroupAdd.Tables["INPUT_MAIN"].Rows.Add(oRow);

                                            for (int k = 0; k < dsManageGroup.Tables[0].Rows.Count; k++)
                                            {
                                                oRow = dsManageGroupAdd.Tables["INPUT_TRANS_TYPE_CODE_ADD"].NewRow();
                                                oRow["PROCESS_ID"] = i + 1;
                                                oRow["TRANS_TYPE_CODE"] = dsManageGroup.Tables[0].Rows[k]["TRANS_TYPE_CODE"];
                                                oRow["GROUP_CODE"] = dsManageGroup.Tables[0].Rows[k]["GROUP_CODE"];
                                                dsManageGroupAdd.Tables["INPUT_TRANS_TYPE_CODE_ADD"].Rows.Add(oRow);
                                            }
                                            // Called after each code's rows are added, so every
                                            // parent and child row is in the unchanged state when
                                            // ManageGroupWiseTransmittalTypeForProject receives
                                            // the data set.
                                            dsManageGroupAdd.AcceptChanges();

                                        }
                                    }

                                }
                                // Execute transmittal type & document option
                                if (oQueryList.Count > 0)
                                {
                                    string[] sTemp = null;
                                    aqQuery = null;
                                    // ArrayList.CopyTo fills a string array of the same length.
                                    // sTemp is sized to match and handed by ref to ExecuteSQL.
                                    aqQuery = new string[oQueryList.Count];
                                    sTemp = new string[oQueryList.Count];
                                    oQueryList.CopyTo(aqQuery);
                                    iReturn = oTools.ExecuteSQL(oTools.Native, aqQuery, ref sTemp, ref sErrorMsg);
                                    // A failed batch shows a message but returns 1: the project
                                    // already exists, so the dialog still closes with OK, and the
                                    // group step is skipped.
                                    if (iReturn == -1)
                                    {
                                        System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_17479"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        return 1;
                                    }

                                    // Copy manage group transmittal
                                    if (dsManageGroupAdd != null && dsManageGroupAdd.Tables.Count > 1
                                        && dsManageGroupAdd.Tables["INPUT_MAIN"] != null && dsManageGroupAdd.Tables["INPUT_MAIN"].Rows.Count > 0
                                        && dsManageGroupAdd.Tables["INPUT_TRANS_TYPE_CODE_ADD"] != null && dsManageGroupAdd.Tables["INPUT_TRANS_TYPE_CODE_ADD"].Rows.Count > 0)
                                    {
                                        if ((int)mProject.ManageGroupWiseTransmittalTypeForProject(ref dsManageGroupAdd, ref sMessage) == -1)
                                        {
                                            System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_17480"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            return 1;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Shows the success message, adding the text returned by CopyPasteProject on a
                    // new line when there is any.
                    if (sCopyDocNames.Length > 0)
                    {
                        System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_16606") + "\n" + sCopyDocNames, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_16606"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    return 1;
                }
                else
                {
                    // A non-Successful result shows CopyPasteProject's message and returns -1,
                    // which keeps the dialog open.
                    System.Windows.Forms.MessageBox.Show(sMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);

                    return -1;
                }
            }
            catch (Exception exp)
            {
                // Also reached from the raised schema errors. An exception after CopyPasteProject
                // succeeded still returns -1, although iNewOrderID may already hold the new id.
                System.Windows.Forms.MessageBox.Show(exp.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return -1;
            } 
		}
		/// <summary>
		/// Applies the shared local date-time format to both pickers. Start is set to the current
		/// time and end to 23:59:59 of today, and the end picker is unticked so the end date stays
		/// optional until the user ticks it.
		/// </summary>
		private void frmCopyOrder_Load(object sender, System.EventArgs e)
		{
			try
			{
                dtpStartDate.Format = DateTimePickerFormat.Custom;
                dtpStartDate.CustomFormat = oTools.sLocalDateTimeFormat;
                // DateTime.Now is formatted and parsed as en-US. If that
                // parse throws, the catch parses it again with the current culture.
                dtpStartDate.Value = Convert.ToDateTime(DateTime.Now.ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")), System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
			}
			catch
			{
				dtpStartDate.Value = Convert.ToDateTime(DateTime.Now.ToString());
			}
            try
            {
                dtpEndDate.Format = DateTimePickerFormat.Custom;
                dtpEndDate.CustomFormat = oTools.sLocalDateTimeFormat;
                dtpEndDate.Checked = false;
                // The "/" separator comes from the current culture, while the parse uses en-US. If
                // that parse throws, the catch uses the current time instead and still leaves the
                // end date unticked.
                string sEndTime = DateTime.Now.ToString("yyyy/MM/dd") + " 23:59:59";
                dtpEndDate.Value = Convert.ToDateTime(sEndTime, System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
            }
            catch
            {
                dtpEndDate.Checked = false;
                dtpEndDate.Value = Convert.ToDateTime(DateTime.Now.ToString());
            }
        }

        /// <summary>
        /// Same Select All clearing rule, for the Internal Status Code box.
        /// </summary>
        private void chkInternal_Stat_Code_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    if (chkInternal_Stat_Code.CheckState == CheckState.Unchecked)
                    {
                        chkSelectAll.CheckStateChanged -= new System.EventHandler(this.chkSelectAll_CheckStateChanged);
                        chkSelectAll.CheckState = CheckState.Unchecked;
                        chkSelectAll.CheckStateChanged += new System.EventHandler(this.chkSelectAll_CheckStateChanged);

                    }
                }
                catch (Exception oException)
                {
                    try { oTools.ErrorLog(oException.ToString(), oException.Message, "", this.Name, "WorkOrder"); }
                    catch { }
                }
            }
            finally
            {
            }
        }

        /// <summary>
        /// Same Select All clearing rule, for the Approval Status Code box, hooked to
        /// CheckedChanged.
        /// </summary>
        private void chkApprovalSatusCode_CheckedChanged(object sender, EventArgs e)
        {
            try
            {

                try
                {
                    if (chkApprovalSatusCode.CheckState == CheckState.Unchecked)
                    {
                        chkSelectAll.CheckStateChanged -= new System.EventHandler(this.chkSelectAll_CheckStateChanged);
                        chkSelectAll.CheckState = CheckState.Unchecked;
                        chkSelectAll.CheckStateChanged += new System.EventHandler(this.chkSelectAll_CheckStateChanged);

                    }
                }
                catch (Exception oException)
                {
                    try { oTools.ErrorLog(oException.ToString(), oException.Message, "", this.Name, "WorkOrder"); }
                    catch { }
                }
            }
            finally
            {
            }

        }

        /// <summary>
        /// Same Select All clearing rule, for the Settings box, which maps to PJT_SETTINGS.
        /// </summary>
        private void chkSettings_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    if (chkSettings.CheckState == CheckState.Unchecked)
                    {
                        chkSelectAll.CheckStateChanged -= new System.EventHandler(this.chkSelectAll_CheckStateChanged);
                        chkSelectAll.CheckState = CheckState.Unchecked;
                        chkSelectAll.CheckStateChanged += new System.EventHandler(this.chkSelectAll_CheckStateChanged);

                    }
                }
                catch (Exception oException)
                {
                    try { oTools.ErrorLog(oException.ToString(), oException.Message, "", this.Name, "WorkOrder"); }
                    catch { }
                }
            }
            finally
            {
            }
        }

		#region Windows Form Designer generated code
        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base form
        /// release the window.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
          if (disposing && (components != null))
          {
            components.Dispose();
          }
          base.Dispose(disposing);
        }
		/// <summary>
		/// Builds the layout and wires events. The new ID, new description and both date pickers
		/// start disabled, and only the end picker shows a check box. Meeting Board, Approval
		/// Status Code and Settings are wired to CheckedChanged, and every other option box to
		/// CheckStateChanged.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCopyOrder));
            this.dtpEndDate = new System.Windows.Forms.DateTimePicker();
            this.lblEndDate = new System.Windows.Forms.Label();
            this.lblOrderNO = new System.Windows.Forms.Label();
            this.lblStartDate = new System.Windows.Forms.Label();
            this.txtNewOrderNo = new System.Windows.Forms.TextBox();
            this.txtNewDescription = new System.Windows.Forms.TextBox();
            this.lblOrderDescription = new System.Windows.Forms.Label();
            this.dtpStartDate = new System.Windows.Forms.DateTimePicker();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnPrject = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtOrder = new System.Windows.Forms.TextBox();
            this.txtOrderDesc = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.chkSelectAll = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.chkSettings = new System.Windows.Forms.CheckBox();
            this.chkApprovalSatusCode = new System.Windows.Forms.CheckBox();
            this.chkInternal_Stat_Code = new System.Windows.Forms.CheckBox();
            this.chkLCS = new System.Windows.Forms.CheckBox();
            this.chkCustom = new System.Windows.Forms.CheckBox();
            this.chkSystem = new System.Windows.Forms.CheckBox();
            this.chkROC = new System.Windows.Forms.CheckBox();
            this.chkTemplate = new System.Windows.Forms.CheckBox();
            this.chkTypeMaster = new System.Windows.Forms.CheckBox();
            this.chkPrjType = new System.Windows.Forms.CheckBox();
            this.chkPrjViewRes = new System.Windows.Forms.CheckBox();
            this.chkMBoard = new System.Windows.Forms.CheckBox();
            this.chkProjRes = new System.Windows.Forms.CheckBox();
            this.chkArea = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dtpEndDate
            // 
            this.dtpEndDate.Checked = false;
            this.dtpEndDate.CustomFormat = "";
            this.dtpEndDate.Enabled = false;
            this.dtpEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndDate.Location = new System.Drawing.Point(345, 65);
            this.dtpEndDate.Name = "dtpEndDate";
            this.dtpEndDate.ShowCheckBox = true;
            this.dtpEndDate.Size = new System.Drawing.Size(137, 21);
            this.dtpEndDate.TabIndex = 108;
            // 
            // lblEndDate
            // 
            this.lblEndDate.AutoSize = true;
            this.lblEndDate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblEndDate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblEndDate.Location = new System.Drawing.Point(284, 68);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(55, 13);
            this.lblEndDate.TabIndex = 109;
            this.lblEndDate.Text = "End Date:";
            // 
            // lblOrderNO
            // 
            this.lblOrderNO.AutoSize = true;
            this.lblOrderNO.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblOrderNO.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblOrderNO.Location = new System.Drawing.Point(19, 16);
            this.lblOrderNO.Name = "lblOrderNO";
            this.lblOrderNO.Size = new System.Drawing.Size(92, 13);
            this.lblOrderNO.TabIndex = 103;
            this.lblOrderNO.Text = "New Project ID: *";
            // 
            // lblStartDate
            // 
            this.lblStartDate.AutoSize = true;
            this.lblStartDate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblStartDate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblStartDate.Location = new System.Drawing.Point(19, 68);
            this.lblStartDate.Name = "lblStartDate";
            this.lblStartDate.Size = new System.Drawing.Size(70, 13);
            this.lblStartDate.TabIndex = 106;
            this.lblStartDate.Text = "Start Date: *";
            // 
            // txtNewOrderNo
            // 
            this.txtNewOrderNo.Enabled = false;
            this.txtNewOrderNo.Location = new System.Drawing.Point(156, 14);
            this.txtNewOrderNo.MaxLength = 100;
            this.txtNewOrderNo.Name = "txtNewOrderNo";
            this.txtNewOrderNo.Size = new System.Drawing.Size(261, 21);
            this.txtNewOrderNo.TabIndex = 102;
            // 
            // txtNewDescription
            // 
            this.txtNewDescription.Enabled = false;
            this.txtNewDescription.Location = new System.Drawing.Point(156, 38);
            this.txtNewDescription.MaxLength = 250;
            this.txtNewDescription.Name = "txtNewDescription";
            this.txtNewDescription.Size = new System.Drawing.Size(261, 21);
            this.txtNewDescription.TabIndex = 104;
            // 
            // lblOrderDescription
            // 
            this.lblOrderDescription.AutoSize = true;
            this.lblOrderDescription.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblOrderDescription.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblOrderDescription.Location = new System.Drawing.Point(19, 43);
            this.lblOrderDescription.Name = "lblOrderDescription";
            this.lblOrderDescription.Size = new System.Drawing.Size(134, 13);
            this.lblOrderDescription.TabIndex = 105;
            this.lblOrderDescription.Text = "New Project Description: *";
            // 
            // dtpStartDate
            // 
            this.dtpStartDate.Checked = false;
            this.dtpStartDate.CustomFormat = "";
            this.dtpStartDate.Enabled = false;
            this.dtpStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStartDate.Location = new System.Drawing.Point(156, 65);
            this.dtpStartDate.Name = "dtpStartDate";
            this.dtpStartDate.Size = new System.Drawing.Size(122, 21);
            this.dtpStartDate.TabIndex = 107;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnPrject);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtOrder);
            this.groupBox1.Controls.Add(this.txtOrderDesc);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(6, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(602, 92);
            this.groupBox1.TabIndex = 110;
            this.groupBox1.TabStop = false;
            // 
            // btnPrject
            // 
            this.btnPrject.Font = new System.Drawing.Font("Tahoma", 6.75F);
            this.btnPrject.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnPrject.Location = new System.Drawing.Point(423, 27);
            this.btnPrject.Name = "btnPrject";
            this.btnPrject.Size = new System.Drawing.Size(25, 22);
            this.btnPrject.TabIndex = 110;
            this.btnPrject.Text = "...";
            this.btnPrject.Click += new System.EventHandler(this.btnPrject_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(19, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 13);
            this.label1.TabIndex = 107;
            this.label1.Text = "Project ID: ";
            // 
            // txtOrder
            // 
            this.txtOrder.Location = new System.Drawing.Point(156, 28);
            this.txtOrder.MaxLength = 100;
            this.txtOrder.Name = "txtOrder";
            this.txtOrder.ReadOnly = true;
            this.txtOrder.Size = new System.Drawing.Size(261, 21);
            this.txtOrder.TabIndex = 106;
            // 
            // txtOrderDesc
            // 
            this.txtOrderDesc.Location = new System.Drawing.Point(156, 51);
            this.txtOrderDesc.MaxLength = 250;
            this.txtOrderDesc.Name = "txtOrderDesc";
            this.txtOrderDesc.ReadOnly = true;
            this.txtOrderDesc.Size = new System.Drawing.Size(261, 21);
            this.txtOrderDesc.TabIndex = 108;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label2.Location = new System.Drawing.Point(19, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(104, 13);
            this.label2.TabIndex = 109;
            this.label2.Text = "Project Description: ";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.chkSelectAll);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(6, 315);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(602, 52);
            this.panel1.TabIndex = 112;
            // 
            // btnOK
            // 
            this.btnOK.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnOK.Location = new System.Drawing.Point(460, 11);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(65, 23);
            this.btnOK.TabIndex = 112;
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancel.Location = new System.Drawing.Point(531, 11);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(68, 23);
            this.btnCancel.TabIndex = 111;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // chkSelectAll
            // 
            this.chkSelectAll.AutoSize = true;
            this.chkSelectAll.Location = new System.Drawing.Point(22, 11);
            this.chkSelectAll.Name = "chkSelectAll";
            this.chkSelectAll.Size = new System.Drawing.Size(69, 17);
            this.chkSelectAll.TabIndex = 11;
            this.chkSelectAll.Text = "Select All";
            this.chkSelectAll.UseVisualStyleBackColor = true;
            this.chkSelectAll.CheckStateChanged += new System.EventHandler(this.chkSelectAll_CheckStateChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.chkSettings);
            this.groupBox3.Controls.Add(this.chkApprovalSatusCode);
            this.groupBox3.Controls.Add(this.chkInternal_Stat_Code);
            this.groupBox3.Controls.Add(this.chkLCS);
            this.groupBox3.Controls.Add(this.chkCustom);
            this.groupBox3.Controls.Add(this.chkSystem);
            this.groupBox3.Controls.Add(this.chkROC);
            this.groupBox3.Controls.Add(this.chkTemplate);
            this.groupBox3.Controls.Add(this.chkTypeMaster);
            this.groupBox3.Controls.Add(this.chkPrjType);
            this.groupBox3.Controls.Add(this.chkPrjViewRes);
            this.groupBox3.Controls.Add(this.chkMBoard);
            this.groupBox3.Controls.Add(this.chkProjRes);
            this.groupBox3.Controls.Add(this.chkArea);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox3.Location = new System.Drawing.Point(0, 97);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(602, 126);
            this.groupBox3.TabIndex = 110;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = " Specify the project options to be inherited";
            // 
            // chkSettings
            // 
            this.chkSettings.AutoSize = true;
            this.chkSettings.Location = new System.Drawing.Point(183, 103);
            this.chkSettings.Name = "chkSettings";
            this.chkSettings.Size = new System.Drawing.Size(65, 17);
            this.chkSettings.TabIndex = 13;
            this.chkSettings.Text = "Settings";
            this.chkSettings.UseVisualStyleBackColor = true;
            this.chkSettings.CheckedChanged += new System.EventHandler(this.chkSettings_CheckedChanged);
            // 
            // chkApprovalSatusCode
            // 
            this.chkApprovalSatusCode.AutoSize = true;
            this.chkApprovalSatusCode.Location = new System.Drawing.Point(22, 103);
            this.chkApprovalSatusCode.Name = "chkApprovalSatusCode";
            this.chkApprovalSatusCode.Size = new System.Drawing.Size(131, 17);
            this.chkApprovalSatusCode.TabIndex = 11;
            this.chkApprovalSatusCode.Text = "Approval Status Code";
            this.chkApprovalSatusCode.UseVisualStyleBackColor = true;
            this.chkApprovalSatusCode.CheckedChanged += new System.EventHandler(this.chkApprovalSatusCode_CheckedChanged);
            // 
            // chkInternal_Stat_Code
            // 
            this.chkInternal_Stat_Code.AutoSize = true;
            this.chkInternal_Stat_Code.Location = new System.Drawing.Point(473, 82);
            this.chkInternal_Stat_Code.Name = "chkInternal_Stat_Code";
            this.chkInternal_Stat_Code.Size = new System.Drawing.Size(126, 17);
            this.chkInternal_Stat_Code.TabIndex = 12;
            this.chkInternal_Stat_Code.Text = "Internal Status Code";
            this.chkInternal_Stat_Code.UseVisualStyleBackColor = true;
            this.chkInternal_Stat_Code.CheckStateChanged += new System.EventHandler(this.chkInternal_Stat_Code_CheckStateChanged);
            // 
            // chkLCS
            // 
            this.chkLCS.AutoSize = true;
            this.chkLCS.Location = new System.Drawing.Point(22, 82);
            this.chkLCS.Name = "chkLCS";
            this.chkLCS.Size = new System.Drawing.Size(147, 17);
            this.chkLCS.TabIndex = 10;
            this.chkLCS.Text = "Life Cycle Revision Series";
            this.chkLCS.UseVisualStyleBackColor = true;
            this.chkLCS.CheckStateChanged += new System.EventHandler(this.chkLCS_CheckStateChanged);
            // 
            // chkCustom
            // 
            this.chkCustom.AutoSize = true;
            this.chkCustom.Location = new System.Drawing.Point(22, 59);
            this.chkCustom.Name = "chkCustom";
            this.chkCustom.Size = new System.Drawing.Size(114, 17);
            this.chkCustom.TabIndex = 9;
            this.chkCustom.Text = "Custom Properties";
            this.chkCustom.UseVisualStyleBackColor = true;
            this.chkCustom.CheckStateChanged += new System.EventHandler(this.chkCustom_CheckStateChanged);
            // 
            // chkSystem
            // 
            this.chkSystem.AutoSize = true;
            this.chkSystem.Location = new System.Drawing.Point(314, 82);
            this.chkSystem.Name = "chkSystem";
            this.chkSystem.Size = new System.Drawing.Size(61, 17);
            this.chkSystem.TabIndex = 8;
            this.chkSystem.Text = "System";
            this.chkSystem.UseVisualStyleBackColor = true;
            this.chkSystem.CheckStateChanged += new System.EventHandler(this.chkSystem_CheckStateChanged);
            // 
            // chkROC
            // 
            this.chkROC.AutoSize = true;
            this.chkROC.Location = new System.Drawing.Point(314, 59);
            this.chkROC.Name = "chkROC";
            this.chkROC.Size = new System.Drawing.Size(92, 17);
            this.chkROC.TabIndex = 7;
            this.chkROC.Text = "Rule of Credit";
            this.chkROC.UseVisualStyleBackColor = true;
            this.chkROC.CheckStateChanged += new System.EventHandler(this.chkROC_CheckStateChanged);
            // 
            // chkTemplate
            // 
            this.chkTemplate.AutoSize = true;
            this.chkTemplate.Location = new System.Drawing.Point(473, 36);
            this.chkTemplate.Name = "chkTemplate";
            this.chkTemplate.Size = new System.Drawing.Size(75, 17);
            this.chkTemplate.TabIndex = 6;
            this.chkTemplate.Text = "Templates";
            this.chkTemplate.UseVisualStyleBackColor = true;
            this.chkTemplate.CheckStateChanged += new System.EventHandler(this.chkTemplate_CheckStateChanged);
            // 
            // chkTypeMaster
            // 
            this.chkTypeMaster.AutoSize = true;
            this.chkTypeMaster.Location = new System.Drawing.Point(473, 59);
            this.chkTypeMaster.Name = "chkTypeMaster";
            this.chkTypeMaster.Size = new System.Drawing.Size(86, 17);
            this.chkTypeMaster.TabIndex = 5;
            this.chkTypeMaster.Text = "Type Master";
            this.chkTypeMaster.UseVisualStyleBackColor = true;
            this.chkTypeMaster.CheckStateChanged += new System.EventHandler(this.chkTypeMaster_CheckStateChanged);
            // 
            // chkPrjType
            // 
            this.chkPrjType.AutoSize = true;
            this.chkPrjType.Location = new System.Drawing.Point(183, 82);
            this.chkPrjType.Name = "chkPrjType";
            this.chkPrjType.Size = new System.Drawing.Size(87, 17);
            this.chkPrjType.TabIndex = 4;
            this.chkPrjType.Text = "Project Type";
            this.chkPrjType.UseVisualStyleBackColor = true;
            this.chkPrjType.CheckStateChanged += new System.EventHandler(this.chkPrjType_CheckStateChanged);
            // 
            // chkPrjViewRes
            // 
            this.chkPrjViewRes.AutoSize = true;
            this.chkPrjViewRes.Location = new System.Drawing.Point(314, 36);
            this.chkPrjViewRes.Name = "chkPrjViewRes";
            this.chkPrjViewRes.Size = new System.Drawing.Size(133, 17);
            this.chkPrjViewRes.TabIndex = 3;
            this.chkPrjViewRes.Text = "Project View Resource";
            this.chkPrjViewRes.UseVisualStyleBackColor = true;
            this.chkPrjViewRes.CheckStateChanged += new System.EventHandler(this.chkPrjViewRes_CheckStateChanged);
            // 
            // chkMBoard
            // 
            this.chkMBoard.AutoSize = true;
            this.chkMBoard.Location = new System.Drawing.Point(183, 36);
            this.chkMBoard.Name = "chkMBoard";
            this.chkMBoard.Size = new System.Drawing.Size(95, 17);
            this.chkMBoard.TabIndex = 2;
            this.chkMBoard.Text = "Meeting Board";
            this.chkMBoard.UseVisualStyleBackColor = true;
            this.chkMBoard.CheckedChanged += new System.EventHandler(this.chkMBoard_CheckedChanged);
            // 
            // chkProjRes
            // 
            this.chkProjRes.AutoSize = true;
            this.chkProjRes.Location = new System.Drawing.Point(183, 59);
            this.chkProjRes.Name = "chkProjRes";
            this.chkProjRes.Size = new System.Drawing.Size(108, 17);
            this.chkProjRes.TabIndex = 1;
            this.chkProjRes.Text = "Project Resource";
            this.chkProjRes.UseVisualStyleBackColor = true;
            this.chkProjRes.CheckStateChanged += new System.EventHandler(this.chkProjRes_CheckStateChanged);
            // 
            // chkArea
            // 
            this.chkArea.AutoSize = true;
            this.chkArea.Location = new System.Drawing.Point(22, 36);
            this.chkArea.Name = "chkArea";
            this.chkArea.Size = new System.Drawing.Size(49, 17);
            this.chkArea.TabIndex = 0;
            this.chkArea.Text = "Area";
            this.chkArea.UseVisualStyleBackColor = true;
            this.chkArea.CheckStateChanged += new System.EventHandler(this.chkArea_CheckStateChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.groupBox3);
            this.panel2.Controls.Add(this.lblOrderNO);
            this.panel2.Controls.Add(this.txtNewOrderNo);
            this.panel2.Controls.Add(this.lblStartDate);
            this.panel2.Controls.Add(this.dtpStartDate);
            this.panel2.Controls.Add(this.lblEndDate);
            this.panel2.Controls.Add(this.lblOrderDescription);
            this.panel2.Controls.Add(this.txtNewDescription);
            this.panel2.Controls.Add(this.dtpEndDate);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(6, 92);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(602, 223);
            this.panel2.TabIndex = 113;
            // 
            // frmCopyOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(614, 367);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCopyOrder";
            this.Padding = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.Text = "Create Project";
            this.Load += new System.EventHandler(this.frmCopyOrder_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
