/*
 * Lets the logged-in user choose which of their available folders are shown for one project, using
 * a grid with an IS_VIEW checkbox column. The constructor stores the tools object and the project
 * id. Load runs FillPersonalFolder, which queries the folders and binds the grid.
 * FocusedRowChanged decides whether the checkbox column can be edited for the focused row. Ok and
 * Apply both call Save, which deletes this login's FOUR_R_CONFIGURATION rows for the project and
 * inserts one row per checked folder; Ok closes the form after a successful save, Apply leaves it
 * open, and Cancel closes without saving.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using WMsg;
using DevExpress.XtraGrid.Views.Base;

namespace WorkOrder
{
    public partial class frmConfigurePersonalFlder : Form
    {
        /// <summary>
        /// Shared database and logging helper, passed in by the parameterized constructor and used
        /// by every method, so it must be set before the form loads.
        /// </summary>
        private Shared.Tools oTools;
        /// <summary>
        /// Holds the last query result; FillPersonalFolder replaces it with a new DataSet on each
        /// call, and the grid binds to the default view of its first table.
        /// </summary>
        internal DataSet oDsPeronalFolder = new DataSet();
        /// <summary>
        /// Project (order) id used both to filter the left-joined configuration rows and as the
        /// PROJECT_ID that Save writes; it stays -1 until the parameterized constructor sets it.
        /// </summary>
        private int iProjectId = -1;
        private int iFlderId = -1;
        /// <summary>
        /// Set by Ok (false) and Apply (true) before calling Save, where false means close the form
        /// after a successful save.
        /// </summary>
        private bool bApply = false;
        /// <summary>
        /// Holds the SQL batches built by Save; it is recreated on every save.
        /// </summary>
        private ArrayList oArray;
        /// <summary>
        /// WorkOrder Level
        /// </summary>
        public frmConfigurePersonalFlder()
        {
            // With this constructor oTools stays null, so the load query throws; the exception,
            // and the logging attempt inside its catch, are both swallowed and the grid stays
            // empty.
            InitializeComponent();
        }

        /// <summary>
        /// WorkOrder Level
        /// </summary>
        /// <param name="roTools"></param>
        /// <param name="iOrder_Id"></param>
        /// <param name="iFolderId"></param>
        public frmConfigurePersonalFlder(ref Shared.Tools roTools,int iOrder_Id,int iFolderId)
        {
            InitializeComponent();
            // The caller's tools reference is kept as it is, and the order id becomes the project
            // id used by the query and by Save.
            oTools = roTools;
            iProjectId = iOrder_Id;
            iFlderId = iFolderId;
        }

        /// <summary>
        /// WorkOrder Level
        /// Handles Form Load Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmConfigurePersonalFlder_Load(object sender, EventArgs e)
        {
            try
            {
                // Any failure here is only logged; the user sees no message and the grid may be
                // left without data.
                FillPersonalFolder();
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "frmConfigurePersonalFlder_Load", this.Name, " WorkOrder");
                }
                catch
                { }
            }
            finally
            {
               
               }
        }

        /// <summary>
        /// WorkOrder Level
        /// Handles Ok Button Click Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // false tells Save to close the form once the database reports success.
                bApply = false;
                Save(bApply);
            }
            catch (Exception ex)
            {
                

                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "btnOk_Click", this.Name, " WorkOrder");
                }
                catch
                { }
            }
            finally
            {
                
            }
        }

        /// <summary>
        /// WorkOrder Level
        /// Fill grid with personal folders
        /// </summary>
        internal void FillPersonalFolder()
        {
            // GetData takes an array of statements, and only one query is sent here.
            string[] sSQL = new string[1];
            string sMessage = string.Empty;
            oDsPeronalFolder = new DataSet();
            int iRetVal = -1;
            try
            {
                // Returns folders of type 0 or 1 with no positive sub type, limited by the inner
                // join to ids that any union branch reaches for this login (own or published user
                // rows, group membership, order origin or order resources); UNION drops duplicate
                // ids across branches. The left join adds this login's saved setting for the
                // current project, so a folder with no saved row gets IS_VIEW 0 and a PROJECT_ID
                // from the ISNULL fallback, and every row carries IS_PUBLISHED_FOLDER 1. The login
                // name goes through CompileSQL before it is placed in the quoted N'' literals.
                sSQL[0] = string.Format(@"*, SELECT EF.FOLDER_ID,EF.FOLDER_NAME,EF.FOLDER_STRING,1 as IS_PUBLISHED_FOLDER,OBJECT_TYPE as FOLDER_TYPE,OBJECT_SUB_TYPE AS FOLDER_SUB_TYPE,ISNULL(FR.PROJECT_ID,'') PROJECT_ID,ISNULL(FR.IS_VIEW,0) IS_VIEW  
                            FROM PERSONAL_FOLDER EF
                            INNER JOIN  (
	                            SELECT FOLDER_ID FROM PERSONAL_FOLDER_PUBLISHED_USER WHERE USER_ID=dbo.fnGetuserID(N'{0}')
	                            UNION
	                            SELECT FOLDER_ID FROM PERSONAL_FOLDER_PUBLISHED_USER WHERE PUBLISHED_USER_ID = dbo.fnGetuserID(N'{0}')
	                            UNION
	                            SELECT FOLDER_ID FROM PERSONAL_FOLDER_PUBLISHED_GROUP  WHERE PUBLISHED_USER_ID =dbo.fnGetuserID(N'{0}')
	                            UNION
	                            SELECT FOLDER_ID FROM PUBLISH_FOLDER_GROUP WHERE EXISTS (
	                            SELECT GROUP_CODE FROM USERS_IN_GROUP WHERE PUBLISH_FOLDER_GROUP.GROUP_CODE=USERS_IN_GROUP.GROUP_CODE AND  LOGIN_NAME=N'{0}')
	                            UNION
	                            SELECT FOLDER_ID FROM PERSONAL_FOLDER_PUBLISHED_ORDER_ORIGIN PO WHERE PUBLISHED_USER_ID=DBO.FNGETUSERID(N'{0}')
	                            UNION
	                            SELECT  FOLDER_ID FROM PERSONAL_FOLDER_PUBLISHED_ORDER_ORIGIN PO		
	                            INNER JOIN ORDER_RESOURCES ORS ON PO.ORDER_ID=ORS.ORDER_ID
	                            INNER JOIN USER_MSTR UM ON UM.LOGIN_NAME=ORS.LOGIN_NAME
	                            INNER JOIN ORIGIN O ON O.ORIGIN_STR=UM.ORIGIN_CODE AND UM.DISPLN_CODE=O.ORIGIN_CODE AND PO.ORIGIN_ID=O.ORIGIN_ID
	                            WHERE ORS.LOGIN_NAME=N'{0}'
	                            UNION	 
	                            SELECT FOLDER_ID FROM PERSONAL_FOLDER_PUBLISHED_ORDER P WHERE PUBLISHED_USER_ID=DBO.FNGETUSERID(N'{0}') AND 
		                            NOT EXISTS(SELECT 1 FROM PERSONAL_FOLDER_PUBLISHED_ORDER_ORIGIN PO WHERE PO.FOLDER_ID=P.FOLDER_ID)
		                            UNION
	                            SELECT  FOLDER_ID FROM PERSONAL_FOLDER_PUBLISHED_ORDER P		
	                            INNER JOIN ORDER_RESOURCES ORS ON P.ORDER_ID=ORS.ORDER_ID
	                            INNER JOIN USER_MSTR UM ON UM.LOGIN_NAME=ORS.LOGIN_NAME
	                            INNER JOIN ORIGIN O ON O.ORIGIN_STR=UM.ORIGIN_CODE AND UM.DISPLN_CODE=O.ORIGIN_CODE 
	                            WHERE ORS.LOGIN_NAME=N'{0}' AND NOT EXISTS(SELECT 1 FROM PERSONAL_FOLDER_PUBLISHED_ORDER_ORIGIN PO WHERE PO.FOLDER_ID=P.FOLDER_ID)
                            ) PF ON PF.FOLDER_ID=EF.FOLDER_ID

                            LEFT JOIN FOUR_R_CONFIGURATION FR  ON  FR.FOLDER_ID=EF.FOLDER_ID AND FR.LOGIN_NAME=N'{0}'  AND FR.PROJECT_ID={1}
                            WHERE 
                             EF.OBJECT_TYPE IN (0,1)  AND (OBJECT_SUB_TYPE IS NULL OR OBJECT_SUB_TYPE<=0) ORDER BY EF.FOLDER_NAME  " ,  oTools.CompileSQL(oTools.LoginName) , iProjectId);
                // Only a return of 1 binds the grid; any other value leaves the previous data
                // source in place and sMessage is not shown.
                iRetVal = oTools.GetData(oTools.Native, sSQL, ref oDsPeronalFolder, ref sMessage);
                if (iRetVal == 1)
                {
                    // Binding the DataView lets the grid edit IS_VIEW in the table itself, which
                    // Save later reads back through the focused view's data source.
                    gdConfigurePersonalFlder.DataSource = oDsPeronalFolder.Tables[0].DefaultView;
                }
            }
            catch (Exception ex)
            {
                

                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "FillPersonalFolder", this.Name, "WorkOrder");
                }
                catch
                { }
            }
            finally
            {
                
            }
        }

        /// <summary>
        /// WorkOrder Level
        /// Save Selected folder list
        /// </summary>
        /// <param name="bOperation"> Save and close  & Save false  </param>
        private void Save(bool bOperation)
        {
            DataTable dtFolderList = new DataTable();

            string[] sSQL, sRes;
            int iRetVal = -1;
            int iFolderId = -1;
            int dProjectId = -1;
            string sFolderName = string.Empty;
            string sMessage = "";
            int iIsView = 0;
            System.Text.StringBuilder sbString = new System.Text.StringBuilder();
            try
            {
                // Nothing is saved when no data source is bound or the table has no rows, so in
                // that case not even the DELETE runs.
                if (gdConfigurePersonalFlder.FocusedView.DataSource != null)
                {
                    // ToTable copies the bound view's rows into a new table that the loop below
                    // reads.
                    dtFolderList = (gdConfigurePersonalFlder.FocusedView.DataSource as DataView).ToTable();
                    if (dtFolderList != null && dtFolderList.Rows.Count > 0)
                    {
                        // Both arrays are sized by all rows, not just the checked ones, so
                        // positions after the copied batches stay null.
                        sSQL = new string[dtFolderList.Rows.Count];
                        sRes = new string[dtFolderList.Rows.Count];
                        oArray = new ArrayList();
                        // The DELETE comes first so that the inserts that follow replace, rather
                        // than add to, this login's rows for the project.
                        sbString.Append("DELETE FROM FOUR_R_CONFIGURATION WHERE PROJECT_ID=" + iProjectId + " and login_name=N'" + oTools.CompileSQL(oTools.LoginName) + "'");

                        // Only checked rows are inserted, so the IS_VIEW value written below is
                        // always 1.
                        DataRow[] drSelected = dtFolderList.Select("IS_VIEW=1");
                        if (drSelected.Length > 0)
                        {
                            for (int idx = 0; idx < drSelected.Length; idx++)
                            {
                                int.TryParse(drSelected[idx]["FOLDER_ID"].ToString(), out iFolderId);
                                int.TryParse(drSelected[idx]["IS_VIEW"].ToString(), out iIsView);
                                // PROJECT_ID comes from the left join; a value of 0, or one that
                                // does not parse, leaves 0 and is replaced by the form's project
                                // id. For example, a folder never saved before, with iProjectId
                                // 25, is written with 25.
                                int.TryParse(drSelected[idx]["PROJECT_ID"].ToString(), out dProjectId);
                                sFolderName = drSelected[idx]["FOLDER_NAME"].ToString();
                                if (dProjectId == 0)
                                    dProjectId = iProjectId;
                                // The builder is never cleared, so each list entry holds the
                                // DELETE plus every INSERT so far: with checked folders A and B,
                                // entry 0 is DELETE+INSERT A and entry 1 is DELETE+INSERT A+INSERT
                                // B.
                                sbString.Append("INSERT INTO FOUR_R_CONFIGURATION (FOLDER_ID,FOLDER_NAME,LOGIN_NAME,PROJECT_ID,IS_VIEW)" + "VALUES(" + iFolderId + ",N'" + oTools.CompileSQL(sFolderName) + "',N'" + oTools.CompileSQL(oTools.LoginName) + "'," + dProjectId + "," + iIsView + ")");
                                oArray.Capacity += 1;
                                oArray.Add(sbString.ToString());
                            }
                        }
                        else
                            oArray.Add(sbString.ToString());
                        // With no folder checked the list holds only the DELETE, so clearing every
                        // checkbox removes all saved rows for this project.
                        if (oArray.Count > 0)
                            oArray.CopyTo(sSQL);
                        // All batches go in one call, and a return of 1 is treated as success.
                        iRetVal = oTools.ExecuteSQL(oTools.Native, sSQL, ref sRes, ref sMessage);
                        if (iRetVal == 1)
                        {

                            MessageBox.Show(MsgManager.GetMessage("M_2368"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // Only Ok closes the form here; Apply keeps it open for further
                            // changes.
                            if (!bOperation) Close();
                        }
                       
                        // A failure that comes with a message is thrown so the catch below shows
                        // and logs it; a failure with an empty message passes silently.
                        if (iRetVal <1)
                        {
                            if (sMessage.Length > 0)
                                throw new Exception(sMessage );
                        }
                    }
                     
                }
            }
            catch (Exception ex)
            {
                // Errors are shown to the user as well as logged, and a failure inside ErrorLog
                // itself is ignored.
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "Save()", this.Name, " WorkOrder");
                }
                catch
                { }
            }
            finally
            {
                sSQL = null;
                sRes = null;
                dtFolderList = null;
                sbString = null;
            }
        }

        /// <summary>
        /// WorkOrder Level
        /// Handles Btnapply Button Click Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnApply_Click(object sender, EventArgs e)
        {
            try
            {
                // true keeps the form open after a successful save.
                bApply = true;
                Save(bApply);
            }
            catch (Exception ex)
            {
                

                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "btnCancel_Click", this.Name, " WorkOrder");
                }
                catch
                { }
            }
            finally
            {
                
            }
        }

        /// <summary>
        /// WorkOrder Level
        /// Handles Cancel Button Click Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Closing discards unsaved checkbox changes, since only Save writes to the
                // database.
                Close();
            }
            catch (Exception ex)
            {
                

                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "btnCancel_Click", this.Name, " WorkOrder");
                }
                catch
                { }
            }
            finally
            {
                
            }
        }

        private void rchkView_Click(object sender, EventArgs e)
        {
            try
            {

            }
            catch (Exception ex)
            {
                

                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "rchkView_Click", this.Name, " WorkOrder");
                }
                catch
                { }
            }
            finally
            {
                
            }
        }

        private void gConfigureView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            ColumnView oCurrentView = null;
            int iFocusedRowHandle = 0;
            DataRow drSourceData = null;
            // This stays -1 when there is no data row, such as the auto filter row, or no
            // IS_PUBLISHED_FOLDER column, and then the column's edit setting is left as it was.
            int iIsView = -1;
            string sStatus =string.Empty;
            try
            {
                // If the focused view is not a ColumnView this is null and the next line throws,
                // which the catch only logs.
                oCurrentView = gdConfigurePersonalFlder.FocusedView as ColumnView;
                /*Declared and initialized the integer variable of grid row handle*/
                iFocusedRowHandle = oCurrentView.FocusedRowHandle;
                /*Get the grid selected row data*/
                drSourceData = (gdConfigurePersonalFlder.FocusedView as ColumnView).GetDataRow(iFocusedRowHandle);
                if (drSourceData != null && drSourceData.Table.Columns.Contains("IS_PUBLISHED_FOLDER"))
                int.TryParse(drSourceData["IS_PUBLISHED_FOLDER"].ToString(),out iIsView);
                // The query sets IS_PUBLISHED_FOLDER to 1 on every row, so loaded rows make the
                // checkbox column editable; a value of 0 would lock it.
                if (iIsView == 1)
                    gcView.OptionsColumn.AllowEdit = true;
                if (iIsView == 0)
                    gcView.OptionsColumn.AllowEdit = false;
            }
            catch (Exception ex)
            {
                
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "gConfigureView_FocusedRowChanged", this.Name, " WorkOrder");
                }
                catch
                { }
            }
            finally
            {
                


            }
        }
    }
}
