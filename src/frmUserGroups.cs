/*
 * Lets a user choose which of one login's user groups are assigned to one order, with optional
 * budgeted hours per group, and saves the changes. On load, FillAvailGroup runs one union query
 * that lists the groups already assigned as checked and the login's other groups as unchecked. It
 * binds the result to the tree list and keeps each row's starting state in CHECK_ORIGINAL. The
 * check box and focus handlers lock or unlock the budget column from bCanEditBudgetTime and the
 * row's check state. On Update, UpdateData compares the edited rows with the stored
 * ORDER_RES_GROUP rows, queues add, update and remove rows and saves them in one call. If
 * workflows are running on the order, the user may then refresh them for the changed roles.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using Shared;
using System.Text;
using WSecurity;
namespace WorkOrder
{  
  /// <summary>
  /// Dialog for one order and one login. oDsAvailGroup is the state shared by loading, grid
  /// editing, saving and the workflow refresh, and it must be filled by the Load event before
  /// Update is clicked.
  /// </summary>
  public class frmUserGroups : System.Windows.Forms.Form
  {
    #region Private Variable Declerations
    /// <summary>
    /// To access Shared common tools
    /// </summary>
    private Shared.Tools oTools;
    /// <summary>
    /// To access WSecurity CSecurity
    /// </summary>
    private WSecurity.CSecurity oCSecurity;
    /// <summary>
    /// To access Utilities OrderTools
    /// </summary>
    private Utilities.OrderTools oOrder;
    #endregion
    #region Public Variable Declarations
    /// <summary>
    /// Must be set by the caller before the form loads, because Load reads it. When false, the
    /// budget column stays read-only and UpdateData sends no total-hours row.
    /// </summary>
    public bool bCanEditBudgetTime = false;
    #endregion
    #region Private Variables

    /// <summary>
    /// Order whose group assignments are shown. It is embedded in every query and in the save rows.
    /// </summary>
    private int iSharedOrderId = 0;
    /// <summary>
    /// Login whose groups are edited. It is passed through CompileSQL before being placed in SQL
    /// text and written raw into the save rows.
    /// </summary>
    private string sSharedLoginName = "";
    /// <summary>
    /// Filled by FillAvailGroup. Table 0 is the grid's data source, so grid edits land here and
    /// UpdateData reads them back row by row.
    /// </summary>
    private DataSet oDsAvailGroup = null;
    /// <summary>
    /// Tree list showing one node per group, with code, name, check box and budgeted duration
    /// columns.
    /// </summary>
    private DevExpress.XtraTreeList.TreeList xtlGroup;
    private DevExpress.XtraTreeList.Columns.TreeListColumn tlcGroupCode;
    private DevExpress.XtraTreeList.Columns.TreeListColumn tlcGroupName;
    private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCheck;
    private System.Windows.Forms.Button btnUpdate;
    private System.Windows.Forms.Button btnExit;
    private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rpiCheck;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox txtLoginName;
    private System.Windows.Forms.Label label2;
    /// <summary>
    /// This is the event variable, if bind to a delegate -> will act as an event handler
    /// </summary>
    public EventHandler eOnUpdateSucc = null;
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    #endregion

    #region Constructor
    /// <summary>
    /// This constructor initialises the form variable
    /// </summary>
    public frmUserGroups(int iOrderID, string sLoginName, string sUserName , ref Shared.Tools roTools)
    {
      // Any exception here is swallowed. For example, a null sUserName makes Trim throw, which
      // leaves oCSecurity and oOrder unset.
      try
      {
        // Required for Windows Form Designer support
        InitializeComponent();
        //Set tools object
        oTools = roTools;        
        // Runs after oTools is assigned because it reads oTools.DB_Type, and after
        // InitializeComponent so its values replace the designer's check values.
        ChangeGridChekStates();
        this.iSharedOrderId = iOrderID;
        this.sSharedLoginName = sLoginName;
        txtLoginName.Text = sUserName;
        // A blank display name falls back to the login name, so the read-only box is never left
        // empty.
        if (sUserName.Trim().Equals(""))
        {
          txtLoginName.Text = sLoginName;
        }

        oCSecurity = new WSecurity.CSecurity(ref oTools);
        oOrder = new Utilities.OrderTools(ref oTools);

      }
      catch
      {
      }
    }
    #endregion

    #region Form Events
    /// <summary>
    /// This is form level event, called on load of the form
    /// </summary>
    private void frmUserGroups_Load(object sender, System.EventArgs e)
    {
      //Variable Declarations
      int iReturn = -1;
      string sErrFill = "";
      //Visulaise the form
      Shared.WidowsXP.XPVisualize(this );      
      tlcCheck.ColumnEdit = rpiCheck;
      try
      {
        //Localise the form
        oTools.Localize( this , Enumerators.FormID.frmUserGroups);
        // A wait cursor and a status message are shown while the group query runs, then both are
        // cleared.
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        oTools.Msg(WMsg.MsgManager.GetMessage("M_16648"));
        iReturn = FillAvailGroup( ref sErrFill );
        oTools.Msg();
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        //After fill user group data
        if(iReturn != -1)
        {
          // Without edit rights the budget column is locked from the start. The check and focus
          // handlers keep it locked afterwards.
          if (!bCanEditBudgetTime)
          {

            tlcB_duration.OptionsColumn.ReadOnly = true;
          }
          // UI customisation and the extension hook below run only when the fill did not return
          // -1.
          Localise();
          #region Invoke Work Entry Extensions
          Shared.CWEIManager oWEIManager = null;
          object oFormReference = null;
          oWEIManager = new Shared.CWEIManager(ref oTools);
          oFormReference = this;
          string sErrorMessage = string.Empty;
          // The extension manager is given the assembly's manifest module name, the form name and
          // a reference to this form. Any error text it returns is ignored.
          oWEIManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name,
              this.Name, ref oFormReference, ref sErrorMessage);
          #endregion      
        }
      }
      catch
      {
      }
      // Cursor and status message are reset here as well, so they are restored even after an
      // exception inside the try block.
      System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
      oTools.Msg();
    }

    /// <summary>
    /// This functtion Localises the controls on the Form.
    /// </summary>
    private void Localise()
    {
        // Passes the assembly name and this form to CustomiseUI with an empty UI key. Failures are
        // ignored and leave the form as localised.
        string sErrorMessage = string.Empty;
        CGuiApi oGuiApi = new CGuiApi();
        Form oForm = null;
        string sUIKey = string.Empty;
        try
        {
            oForm = this;
            oGuiApi.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, ref oForm, ref sUIKey);
        }
        catch
        {
        }
    }

    /// <summary>
    /// This is btnExit_Click, on click of btnExit
    /// </summary>
    private void btnExit_Click(object sender, System.EventArgs e)
    {
      //Close the form
      try
      {
        this.Close();
      }
      catch
      {
      }
    }

    /// <summary>
    /// This is btnUpdate_Click, on click of btnUpdate
    /// </summary>
    private void btnUpdate_Click(object sender, System.EventArgs e)
    {
      //variable declarations
      int   iReturn = -1;
      int iGenoKey = -1;
      bool bReassignAsync = false;
      string sErr = "";
      try
      {
          oOrder.GetGenokey(iSharedOrderId, ref iGenoKey);
        //Update data
        iReturn = UpdateData( ref sErr );
        // On -1 the form stays open and no message is shown. Only a positive result goes on to the
        // workflow check and closing.
        if(iReturn == -1 )
          return;                
        if(iReturn > 0)
        {
          // Two counts of workflows with STATUS 0 for this order: one on documents, one on WBS
          // tasks. GetData is expected to return one table per query in this order.
          string[] sSQL = new string[2];
          System.Data.DataSet oDS = new DataSet();
          bool bWorkflowsInPlay = false;
          //check to see if any wfs in play
          sSQL[0] = "*,SELECT COUNT(1) AS CNT " +
              " FROM WF_RUN WF INNER JOIN DOC_INFO DO " +
              " ON WF.OBJECT_ID=DO.IDOC_ID WHERE OBJECT_TYPE='DOC' AND WF.STATUS= 0 " +
              " AND ORDER_ID=" + iSharedOrderId;
          sSQL[1] = "*,SELECT COUNT(1) AS CNT " +
              " FROM WF_RUN WF INNER JOIN WBS_DETAILS WD " +
              " ON WF.OBJECT_ID=WD.TASK_ID " +
              " INNER JOIN WBS_HEADER WH ON WD.WBS_ID=WH.WBS_ID " +
              " WHERE OBJECT_TYPE='TSK' AND WF.STATUS=0 " +
              " AND ORDER_ID=" + iSharedOrderId;
          if (oTools.GetData(oTools.Native, sSQL, ref oDS, ref sErr) == 1)
          {
              if (oDS != null)
              {
                  if (oDS.Tables.Count > 0)
                  {
                      if (oDS.Tables[0].Rows.Count > 0)
                      {
                          // Either count being above zero sets the flag. A missing table or an
                          // empty row set leaves it false.
                          if (Convert.ToInt32(oDS.Tables[0].Rows[0]["CNT"].ToString()) > 0)
                              bWorkflowsInPlay = true;
                      }

                      // The task count is read only when both result tables came back.
                      if (oDS.Tables.Count == 2)
                      {
                          if (oDS.Tables[1].Rows.Count > 0)
                          {
                              if (Convert.ToInt32(oDS.Tables[1].Rows[0]["CNT"].ToString()) > 0)
                                  bWorkflowsInPlay = true;
                          }
                      }
                  }
              }
          }

          if (bWorkflowsInPlay)
          {
              // The user decides whether running workflows are refreshed. Answering No still saves
              // the groups, fires the event and closes the form.
              DialogResult oResult = MessageBox.Show(WMsg.MsgManager.GetMessage("M_763"),
                  oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

              if (oResult == DialogResult.Yes)
              {
                  // A failure shows the error text appended to the message. A synchronous success
                  // shows a done message. An asynchronous reassignment shows nothing, because the
                  // refresh has already hidden the form.
                  if (RefreshWorkFlowsBasedOnRoles(ref sErr, ref bReassignAsync) == -1)
                      MessageBox.Show(WMsg.MsgManager.GetMessage("M_1498") + sErr,
                          oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                  else if (!bReassignAsync)
                          MessageBox.Show(WMsg.MsgManager.GetMessage("M_4507"),
                              oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
              }
          }
          // Listeners are told after a successful save, whatever the workflow choice was. The form
          // then closes.
          if(eOnUpdateSucc != null)
            eOnUpdateSucc( this, new EventArgs() );          
          Close();
        }
      }
      catch
      {
      }
    }
    /// <summary>
    /// This function is to refresh the workflows using the refresh workflows tasks
    /// </summary>
    /// <returns>-1 for failure 1 for success</returns>
    private int RefreshWorkFlowsBasedOnRoles(ref string sError, ref bool bReassignAsync)
    {
      System.Data.DataSet oChangedRolesDs = new DataSet();
      int iReturn = -1;
      Workflow.cWorkFlow oOrderWorkflows;
      try
      {
        // Marks the grid's edits as accepted. UpdateData has already saved them by the time this
        // runs.
        oDsAvailGroup.AcceptChanges();
        // Works on a copy, so the LOGIN_NAME column added below does not change the grid's bound
        // table.
        oChangedRolesDs = oDsAvailGroup.Copy();
        // Adds an empty second table so that Tables[1] exists for the next lines. Without it,
        // index 1 would throw.
        oChangedRolesDs.Tables.Add();
        oChangedRolesDs.Tables[0].Columns.Add("LOGIN_NAME", typeof(string));
        oChangedRolesDs.Tables[1].Columns.Add("LOGIN_NAME", typeof(string));

        oChangedRolesDs.AcceptChanges();

          System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;                    

        foreach (DataRow oDr in oChangedRolesDs.Tables[0].Rows)
          oDr["LOGIN_NAME"] = sSharedLoginName;
        foreach (DataRow oDr in oChangedRolesDs.Tables[1].Rows)
          oDr["LOGIN_NAME"] = sSharedLoginName;

        oOrderWorkflows = new Workflow.cWorkFlow(ref oTools);
        DataTable ochangeduser=new DataTable();
        ochangeduser.Columns.Add("LOGIN_NAME");
        DataRow oDrow = ochangeduser.NewRow();
        oDrow["LOGIN_NAME"] = sSharedLoginName;
        ochangeduser.Rows.Add(oDrow);
        // The refresh is given the order, the Roles event and a one-row table holding the login
        // whose groups changed. bReassignAsync comes back true when the reassignment continues in
        // the background.
        iReturn = oOrderWorkflows.RefreshObjectWorkflows(iSharedOrderId,
          Shared.Enumerators.RefreshWorkflowEvents.Roles, ochangeduser, ref sError,
            ref bReassignAsync);
        // A -1 result replaces any detail from the refresh with a generic message.
        if (iReturn == -1)
          sError = WMsg.MsgManager.GetMessage("M_16605");

        if (iReturn == 1)
        {
            // For a background reassignment the shared flag on oTools is set and the form is
            // hidden. btnUpdate_Click still raises the event and closes it.
            if (bReassignAsync)
            {
                oTools.bRefreshWFAsynchCall = true;
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                this.Hide();
            }
        }

      }
      catch (Exception err)
      {
        // Any exception becomes a -1 result with its message in sError, after logging is
        // attempted.
        iReturn = -1;
        sError = err.Message;
        try
        {
          oTools.ErrorLog(err.ToString(), err.Message.ToString(),
              "RefreshWorkFlowsBasedOnRoles", this.Name, "WorkOrder");
        }
        catch
        {
        }
      }
      finally
      {
        oChangedRolesDs = null;
        oOrderWorkflows = null;
        // The cursor is reset on every path, including after the wait cursor set above.
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
      }
      return iReturn;
    }
    #endregion

    #region Other Events

    private void rpiCheck_CheckStateChanged(object sender, System.EventArgs e)
    {
        try
        {
            // Without edit rights, the budget column is re-locked on every check change and
            // nothing else happens.
            if (!bCanEditBudgetTime)
            {
                tlcB_duration.OptionsColumn.ReadOnly = true;
                tlcB_duration.OptionsColumn.AllowEdit = false;
                return;
            }
            

            // Commits the check box value to the bound row, so ICHECK below reads the new state
            // rather than the old one.
            xtlGroup.PostEditor();
            // Treats Selection[0] as the row whose box was toggled. FillAvailGroup selects the
            // first node so that Selection is not empty.
            if (xtlGroup.Selection[0]["ICHECK"].ToString().Trim() == "0")
            {
                // Unchecking clears the row's budget to null. UpdateData then reads it as 0 hours
                // for that group.
                xtlGroup.Selection[0]["BUDGETED_DURATION"] = null;
                tlcB_duration.OptionsColumn.ReadOnly = true;
                tlcB_duration.OptionsColumn.AllowEdit = false;
            }
            else
            {
                // A checked row gets an editable budget cell.
                tlcB_duration.OptionsColumn.ReadOnly = false;
                tlcB_duration.OptionsColumn.AllowEdit = true;
            }
        }
        catch (Exception err)
        {
            try
            {
                oTools.ErrorLog(err.ToString(), err.Message.ToString(),
                    "RefreshWorkFlowsBasedOnRoles", this.Name, "WorkOrder");
            }
            catch
            {
            }
        }
    }

    private void xtlGroup_CustomNodeCellEdit(object sender, DevExpress.XtraTreeList.GetCustomNodeCellEditEventArgs e)
    {
    }

    private void xtlGroup_AfterFocusNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
    {
    
        try
        {
            if (!bCanEditBudgetTime)
            {
                // The tree list stays editable so the check boxes can still be used while the
                // budget column is locked.
                xtlGroup.OptionsBehavior.Editable = true;
                tlcB_duration.OptionsColumn.ReadOnly = true;
                tlcB_duration.OptionsColumn.AllowEdit = false;
                return;
            }

            // that was added as the selection used to give error value is empty for new lists
            if (xtlGroup.Selection !=  null && xtlGroup.Selection.Count > 0)
            {
                // Applies the same rule as the check handler when focus moves: an unchecked row
                // locks the budget cell and a checked row unlocks it.
                if (xtlGroup.Selection[0]["ICHECK"].ToString().Trim() == "0")
                {
                    tlcB_duration.OptionsColumn.ReadOnly = true;
                    tlcB_duration.OptionsColumn.AllowEdit = false;
                }
                else
                {
                    tlcB_duration.OptionsColumn.ReadOnly = false;
                    tlcB_duration.OptionsColumn.AllowEdit = true;
                }
            }
        }
        catch (Exception err)
        {
            try
            {
                oTools.ErrorLog(err.ToString(), err.Message.ToString(),
                    "RefreshWorkFlowsBasedOnRoles", this.Name, "WorkOrder");
            }
            catch
            {
            }
        }
    }

    private void toolTipController_GetActiveObjectInfo(object sender, DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e)
    {
         try
            {
                string sToolTip = string.Empty;

                // to display rate as tooltip for budgeted vased on rate hr
                if (e.SelectedControl == this.xtlGroup)
                {
                    // No tooltip is given when nothing is selected.
                    if (this.xtlGroup.Selection.Count < 1)
                        return;

                    DevExpress.XtraTreeList.TreeList xTreeList = (DevExpress.XtraTreeList.TreeList)e.SelectedControl;
                    DevExpress.XtraTreeList.TreeListHitInfo xHitInfo = xTreeList.CalcHitInfo(e.ControlMousePosition);
                    if (xHitInfo.HitInfoType == DevExpress.XtraTreeList.HitInfoType.Cell)
                    {
                        object oInfo = new DevExpress.XtraTreeList.ViewInfo.TreeListCellToolTipInfo(xHitInfo.Node, xHitInfo.Column, null);

                        // Only cells of the budget column get a tooltip. All other cells and areas
                        // keep the default of none.
                        if (xHitInfo.Column == tlcB_duration)
                        {
                            sToolTip = WMsg.MsgManager.GetMessage("M_16700");
                            e.Info = new DevExpress.Utils.ToolTipControlInfo(oInfo, sToolTip);
                        }
                    }
                }

            }
            catch
            {
            }
    }

    #endregion
    #region Private Functions

    /// <summary>
    /// This function fills the data into the Available Group Grid 
    /// </summary>
    /// <returns>If success returns 1 else -1</returns>   
    private int FillAvailGroup( ref string sErrFill)
    {
      //variable declaration
      string[]    sSql = new string[1];            
      // Returns -1 when the query fails or throws, 0 when binding the result fails, and 1 on
      // success.
      string      sErr = "";
      int         iRet = -1;
      System.Text.StringBuilder sbData = new System.Text.StringBuilder();
      try
      {
        //Check in the selected group, to be left selected in avail group grid
        sbData.Append(" *,SELECT DISTINCT USER_GROUP_MSTR.GROUP_DESC, USER_GROUP_MSTR.GROUP_CODE,1 AS ICHECK "
        + ",ORDER_RES_GROUP.BUDGETED_DURATION,1 AS CHECK_ORIGINAL ");            
        // First part of the query lists groups already stored for this order and login, with
        // ICHECK 1, CHECK_ORIGINAL 1 and the stored budget.
        sbData.Append(" FROM   ORDER_RES_GROUP	");            
        sbData.Append(" INNER JOIN USERS_IN_GROUP ON ORDER_RES_GROUP.LOGIN_NAME = USERS_IN_GROUP.LOGIN_NAME  and ");
        sbData.Append(" ORDER_RES_GROUP.USER_GROUP_ID=USERS_IN_GROUP.GROUP_CODE ");
        sbData.Append("  INNER JOIN USER_GROUP_MSTR ON USERS_IN_GROUP.GROUP_CODE = USER_GROUP_MSTR.GROUP_CODE ");
        sbData.Append(" WHERE ORDER_RES_GROUP.ORDER_ID ="); sbData.Append(iSharedOrderId);
        sbData.Append(" AND ORDER_RES_GROUP.LOGIN_NAME= N'"); sbData.Append(oTools.CompileSQL(sSharedLoginName)); sbData.Append( "'" );
        // UNION also drops exact duplicate rows. The result columns take the first SELECT's names,
        // so the second part's 0.00 lands in BUDGETED_DURATION.
        sbData.Append(" union");
        //To de selected groups, to be left unselected in avail group grid
        sbData.Append(" SELECT DISTINCT USER_GROUP_MSTR.GROUP_DESC, USER_GROUP_MSTR.GROUP_CODE,0 AS ICHECK "
          + ",0.00 as B_DURATION_HR,0 AS CHECK_ORIGINAL ");            
        // Second part lists groups the login belongs to but does not yet hold on this order, with
        // ICHECK 0 and CHECK_ORIGINAL 0. For example, a login in groups 5 and 7 with only 5 stored
        // on the order yields the rows (5, checked) and (7, unchecked).
        sbData.Append(" FROM  USERS_IN_GROUP ");
        sbData.Append(" INNER JOIN USER_GROUP_MSTR ON USER_GROUP_MSTR.GROUP_CODE  = USERS_IN_GROUP.GROUP_CODE ");
        sbData.Append(" where USERS_IN_GROUP.LOGIN_NAME= N'"); sbData.Append(oTools.CompileSQL(sSharedLoginName)); sbData.Append("' ");
        sbData.Append(" and not exists (SELECT USER_GROUP_ID FROM ORDER_RES_GROUP WHERE ORDER_ID=");
        sbData.Append( iSharedOrderId ); sbData.Append(" AND ORDER_RES_GROUP.LOGIN_NAME= N'"); 
        sbData.Append(oTools.CompileSQL(sSharedLoginName)); 
        sbData.Append( "' and USERS_IN_GROUP.GROUP_CODE =ORDER_RES_GROUP.USER_GROUP_ID)" );

        sSql[0] = sbData.ToString();
        
        // oDsAvailGroup is filled by reference here. On -1 the error text goes back to the caller
        // and the grid is left unbound.
        iRet = oTools.GetData(oTools.Native, sSql, ref oDsAvailGroup, ref sErr);
        if(iRet == -1)
        {
          sErrFill = sErr;
          return iRet;
        }
      }
      catch(Exception err)
      {
        try
        {
          oTools.ErrorLog(err.ToString(),err.Message,"", this.Name, "WorkOrder");
        }
        catch
        {
        }
        return iRet;
      }
      try
      {
        xtlGroup.ClearNodes();
        // Binds the tree list to the table's default view, so grid edits write straight into
        // oDsAvailGroup.
        xtlGroup.DataSource = oDsAvailGroup.Tables[0].DefaultView;
        xtlGroup.KeyFieldName = "GROUP_DESc";

        // GROUP_CODE becomes the table key. A repeated code would make this throw, and the catch
        // below would return 0.
        oDsAvailGroup.Tables[0].PrimaryKey = new DataColumn[] {
                                                                oDsAvailGroup.Tables[0].Columns["GROUP_CODE"] };
        // Selects the first node so the handlers that read Selection[0] have a row.
        if (xtlGroup.Nodes.Count >= 1)
        {
            xtlGroup.Nodes.FirstNode.Selected = true;
        }
      }
      catch
      {
        // Binding failures are not logged. They return 0, which Load treats as success because it
        // only rejects -1.
        iRet = 0;
        return iRet;
      }
      iRet = 1;//return success
      return iRet;
    }

    /// <summary>
    /// This functions update the data to server
    /// </summary>
    /// <returns>-1 if failure else 1 if success</returns>
    private int UpdateData(ref string sErr) 
    {      
      //variable declarations        
      int           iRet = -1;      
      string[]      sSql = null;      
      System.Collections.ArrayList al = new System.Collections.ArrayList(0);
      decimal      decB_dHR=0 ;
      decimal       decB_DurationHour = 0;
      Nucleus_GateWay.cProject oProject = null;
      Shared.NucleusEnumerators.ReturnCode_Nucleus eBoolReturnsOut = Shared.NucleusEnumerators.ReturnCode_Nucleus.Error;
      DataSet odsSchemaOut = null;
      DataSet odsDataOut = null;
      DataRow oDr;
      // Save tasks that decide which tables the schema data set contains: adding and removing
      // roles for a resource.
      int[] iaSaveTasks = new int[] { (int) Shared.NucleusEnumerators.COPERTask.AddRolesToResource,
      (int) Shared.NucleusEnumerators.COPERTask.RemoveRolesForResource};
      string sErrorOnInsertOut = string.Empty;
      string sErrorString = string.Empty;
      try
      {      
        oProject = new Nucleus_GateWay.cProject(ref oTools);
        iaSaveTasks = new int[] { (int) Shared.NucleusEnumerators.COPERTask.AddRolesToResource,
            (int) Shared.NucleusEnumerators.COPERTask.RemoveRolesForResource};
        // Any result other than DBCompleteSuccess is thrown, then logged by the catch, which
        // returns -1.
        if (oProject.GetSchemaUpdateProject(ref odsSchemaOut, iaSaveTasks,
            ref sErrorString) != Shared.NucleusEnumerators.ReturnCode_Nucleus.DBCompleteSuccess)
        {
            throw new Exception(sErrorString);
        }

        oDr = null;
        // Header row for the save, marking an update of this order.
        oDr = odsSchemaOut.Tables["INPUT_MAIN"].NewRow();
        oDr["PROCESS_ID"] = (int)Shared.NucleusEnumerators.TableProcessID.Update;
        oDr["ORDER_ID"] = iSharedOrderId;
        odsSchemaOut.Tables["INPUT_MAIN"].Rows.Add(oDr);
        odsSchemaOut.AcceptChanges();

        DataSet oTmpData = new DataSet();
        sSql = new string[1];
          // Reads the stored group rows for the order. Each grid row is matched against them by
          // group code and login to decide between add, update and remove.
          sSql[0] = "*,SELECT * FROM ORDER_RES_GROUP WHERE ORDER_ID = " + iSharedOrderId;
          iRet = oTools.GetData(oTools.Native, sSql, ref oTmpData, ref sErr);
          if (iRet == -1)
          {
              iRet = -1;
              return iRet;
          }
        for(int i = 0; i < oDsAvailGroup.Tables[0].Rows.Count; i++)
        {
            #region save resource group

                // A row checked now but unchecked at load that already has a stored row is queued
                // for removal. The update branch below also queues that same group.
                if (Convert.ToInt32(oDsAvailGroup.Tables[0].Rows[i]["ICHECK"].ToString()) == 1 &&
                    Convert.ToInt32(oDsAvailGroup.Tables[0].Rows[i]["ICHECK"].ToString()) !=
                           Convert.ToInt32(oDsAvailGroup.Tables[0].Rows[i]["CHECK_ORIGINAL"].ToString())                    )
                {

                    DataRow[] oDrs = oTmpData.Tables[0].Select("USER_GROUP_ID=" +
                      Convert.ToInt32(oDsAvailGroup.Tables[0].Rows[i]["GROUP_CODE"].ToString()) +
                      " AND LOGIN_NAME='" + oTools.CompileSQL(sSharedLoginName) + "'");
                    if (oDrs.Length > 0)
                    {
                        oDr = null;
                        oDr = odsSchemaOut.Tables["REMOVE_USER_ROLE"].NewRow();
                        oDr["PROCESS_ID"] = (int)Shared.NucleusEnumerators.TableProcessID.Update;
                        oDr["USER_GROUP_ID"] = oDsAvailGroup.Tables[0].Rows[i]["GROUP_CODE"];
                        oDr["LOGIN_NAME"] = sSharedLoginName;
                        odsSchemaOut.Tables["REMOVE_USER_ROLE"].Rows.Add(oDr);
                        odsSchemaOut.AcceptChanges();
                    }
                }

                decB_dHR = 0;
                // Null or blank budgets count as 0. A value TryParse cannot read also gives 0.
                // Every row's hours go into the running total, for example 2.5 and 4 give 6.5.
                if (oDsAvailGroup.Tables[0].Rows[i]["BUDGETED_DURATION"] != System.DBNull.Value &&
                    oDsAvailGroup.Tables[0].Rows[i]["BUDGETED_DURATION"].ToString().Trim().Length  > 0 )
                {
                    decimal.TryParse(oDsAvailGroup.Tables[0].Rows[i]["BUDGETED_DURATION"].ToString(),out decB_dHR);
                    decB_DurationHour += decB_dHR;
                }

                DataRow[] oDr2 = oTmpData.Tables[0].Select("USER_GROUP_ID=" +
                    Convert.ToInt32(oDsAvailGroup.Tables[0].Rows[i]["GROUP_CODE"].ToString()) +
                    " AND LOGIN_NAME='" + oTools.CompileSQL(sSharedLoginName) + "'");
                // Any group already stored for the login gets an update row carrying its current
                // hours, whether it is checked or not.
                if (oDr2.Length > 0)
                {
                    oDr = null;
                    oDr = odsSchemaOut.Tables["UPDATE_USER_ROLE"].NewRow();
                    oDr["PROCESS_ID"] = (int)Shared.NucleusEnumerators.TableProcessID.Update;
                    oDr["USER_GROUP_ID"] = oDsAvailGroup.Tables[0].Rows[i]["GROUP_CODE"];
                    oDr["LOGIN_NAME"] = sSharedLoginName;
                    oDr["BUDGETED_DURATION"] = decB_dHR;
                    odsSchemaOut.Tables["UPDATE_USER_ROLE"].Rows.Add(oDr);
                    odsSchemaOut.AcceptChanges();
                }
                else
                {
                    // An unstored group becomes an add row only if it is checked. Unstored,
                    // unchecked groups produce nothing.
                    if (oDsAvailGroup.Tables[0].Rows[i]["ICHECK"].ToString().Equals("1"))
                    {
                        oDr = null;
                        oDr = odsSchemaOut.Tables["ADD_USER_ROLE"].NewRow();
                        oDr["PROCESS_ID"] = (int)Shared.NucleusEnumerators.TableProcessID.Update;
                        oDr["USER_GROUP_ID"] = oDsAvailGroup.Tables[0].Rows[i]["GROUP_CODE"];
                        oDr["LOGIN_NAME"] = sSharedLoginName;
                        oDr["BUDGETED_DURATION"] = decB_dHR;
                        odsSchemaOut.Tables["ADD_USER_ROLE"].Rows.Add(oDr);
                        odsSchemaOut.AcceptChanges();
                    }
                }

                //remove group from order
                if (Convert.ToInt32(oDsAvailGroup.Tables[0].Rows[i]["ICHECK"].ToString()) == 0)
                {
                    DataRow[] oDrs = oTmpData.Tables[0].Select("USER_GROUP_ID=" +
                    Convert.ToInt32(oDsAvailGroup.Tables[0].Rows[i]["GROUP_CODE"].ToString()) +
                    " AND LOGIN_NAME='" + oTools.CompileSQL(sSharedLoginName) + "'");
                    if (oDrs.Length > 0)
                    {
                        oDr = null;
                        oDr = odsSchemaOut.Tables["REMOVE_USER_ROLE"].NewRow();
                        oDr["PROCESS_ID"] = (int)Shared.NucleusEnumerators.TableProcessID.Update;
                        oDr["USER_GROUP_ID"] = oDsAvailGroup.Tables[0].Rows[i]["GROUP_CODE"];
                        oDr["LOGIN_NAME"] = sSharedLoginName;
                        odsSchemaOut.Tables["REMOVE_USER_ROLE"].Rows.Add(oDr);
                        odsSchemaOut.AcceptChanges();
                    }
                }
            #endregion save resource group
        }


        // The order-level total of the login's budgeted hours is sent only when budget editing is
        // allowed.
        if (bCanEditBudgetTime)
        {
            //to update toal budget_hours
            oDr = null;
            oDr = odsSchemaOut.Tables["UPDATE_ORDER_RESOURCES"].NewRow();
            oDr["PROCESS_ID"] = (int)Shared.NucleusEnumerators.TableProcessID.Update;            
            oDr["LOGIN_NAME"] = sSharedLoginName;
            oDr["BUDGETED_DURATION"] = decB_DurationHour;
            odsSchemaOut.Tables["UPDATE_ORDER_RESOURCES"].Rows.Add(oDr);
            odsSchemaOut.AcceptChanges();
        }
      
        if (odsSchemaOut == null || odsSchemaOut.Tables.Count < 1)
            return iRet;

          // All queued rows are saved in one call. Only DBCompleteSuccess counts as success.
          eBoolReturnsOut = oProject.UpdateProject(ref odsSchemaOut, ref sErrorString);
          if (eBoolReturnsOut == Shared.NucleusEnumerators.ReturnCode_Nucleus.DBCompleteSuccess)
          {
              iRet = 1;
          }
          else
          {              
              iRet = -1;
          }

          if (iRet == -1)
              return iRet;
      }
      catch(Exception err)
      {
        try
        {
          oTools.ErrorLog(err.ToString(),err.Message,"UpdateData", this.Name, "WorkOrder");
        }
        catch
        {
        }
        return -1;
      }
      iRet = 1;
      return iRet;
    }
    #endregion
    #region Dispose
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Designer components are released only on an explicit Dispose, not from a finalizer.
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }
    #endregion
    

    #region Windows Form Designer generated code
    /// <summary>
    /// Budget column bound to BUDGETED_DURATION. Its ReadOnly and AllowEdit flags are switched by
    /// the Load, check and focus handlers.
    /// </summary>
    private DevExpress.XtraTreeList.Columns.TreeListColumn tlcB_duration;
    /// <summary>
    /// Spin editor for budget hours, capped at 99999999 by the designer.
    /// </summary>
    private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit rpiBudget;
    /// <summary>
    /// Supplies the budget-column tooltip through GetActiveObjectInfo.
    /// </summary>
    private DevExpress.Utils.ToolTipController toolTipController;
    private void ChangeGridChekStates()
    {
        try
        {
            // For ODBC databases the check box maps to decimal 1 and 0 instead of the designer's
            // integers, so the checked state matches the values the query returns for ICHECK.
            if (oTools.DB_Type == Shared.Enumerators.ControlData.DatabaseType.DatabaseTypeODBC)
            {
                rpiCheck.ValueChecked = 1M;
                rpiCheck.ValueUnchecked = 0M;
            }
        }
        catch
        { }
    }
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUserGroups));
            this.xtlGroup = new DevExpress.XtraTreeList.TreeList();
            this.tlcGroupCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcGroupName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcCheck = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.rpiCheck = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.tlcB_duration = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.rpiBudget = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.toolTipController = new DevExpress.Utils.ToolTipController();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtLoginName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.xtlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiCheck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiBudget)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // xtlGroup
            // 
            this.xtlGroup.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcGroupCode,
            this.tlcGroupName,
            this.tlcCheck,
            this.tlcB_duration});
            resources.ApplyResources(this.xtlGroup, "xtlGroup");
            this.xtlGroup.Name = "xtlGroup";
            this.xtlGroup.OptionsMenu.EnableColumnMenu = false;
            this.xtlGroup.OptionsMenu.EnableFooterMenu = false;
            this.xtlGroup.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlGroup.OptionsView.ShowFocusedFrame = false;
            this.xtlGroup.OptionsView.ShowRoot = false;
            this.xtlGroup.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpiCheck,
            this.rpiBudget});
            this.xtlGroup.ToolTipController = this.toolTipController;
            this.xtlGroup.CustomNodeCellEdit += new DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler(this.xtlGroup_CustomNodeCellEdit);
            this.xtlGroup.AfterFocusNode += new DevExpress.XtraTreeList.NodeEventHandler(this.xtlGroup_AfterFocusNode);
            // 
            // tlcGroupCode
            // 
            resources.ApplyResources(this.tlcGroupCode, "tlcGroupCode");
            this.tlcGroupCode.FieldName = "GROUP_CODE";
            this.tlcGroupCode.Name = "tlcGroupCode";
            this.tlcGroupCode.OptionsColumn.AllowEdit = false;
            this.tlcGroupCode.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcGroupCode.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcGroupName
            // 
            resources.ApplyResources(this.tlcGroupName, "tlcGroupName");
            this.tlcGroupName.FieldName = "GROUP_DESC";
            this.tlcGroupName.Name = "tlcGroupName";
            this.tlcGroupName.OptionsColumn.AllowEdit = false;
            this.tlcGroupName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcGroupName.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcCheck
            // 
            resources.ApplyResources(this.tlcCheck, "tlcCheck");
            this.tlcCheck.ColumnEdit = this.rpiCheck;
            this.tlcCheck.FieldName = "ICHECK";
            this.tlcCheck.Name = "tlcCheck";
            this.tlcCheck.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcCheck.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // rpiCheck
            // 
            resources.ApplyResources(this.rpiCheck, "rpiCheck");
            this.rpiCheck.Name = "rpiCheck";
            this.rpiCheck.ValueChecked = 1;
            this.rpiCheck.ValueUnchecked = 0;
            this.rpiCheck.CheckStateChanged += new System.EventHandler(this.rpiCheck_CheckStateChanged);
            // 
            // tlcB_duration
            // 
            resources.ApplyResources(this.tlcB_duration, "tlcB_duration");
            this.tlcB_duration.ColumnEdit = this.rpiBudget;
            this.tlcB_duration.FieldName = "BUDGETED_DURATION";
            this.tlcB_duration.Name = "tlcB_duration";
            this.tlcB_duration.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcB_duration.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // rpiBudget
            // 
            resources.ApplyResources(this.rpiBudget, "rpiBudget");
            this.rpiBudget.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.rpiBudget.Mask.EditMask = resources.GetString("rpiBudget.Mask.EditMask");
            this.rpiBudget.MaxValue = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.rpiBudget.Name = "rpiBudget";
            // 
            // toolTipController
            // 
            this.toolTipController.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController_GetActiveObjectInfo);
            // 
            // btnUpdate
            // 
            resources.ApplyResources(this.btnUpdate, "btnUpdate");
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnExit
            // 
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.Name = "btnExit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtLoginName);
            this.groupBox1.Controls.Add(this.label1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // txtLoginName
            // 
            resources.ApplyResources(this.txtLoginName, "txtLoginName");
            this.txtLoginName.Name = "txtLoginName";
            this.txtLoginName.ReadOnly = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // frmUserGroups
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.xtlGroup);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUserGroups";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmUserGroups_Load);
            ((System.ComponentModel.ISupportInitialize)(this.xtlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiCheck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiBudget)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

    }      
    #endregion
  }
}
