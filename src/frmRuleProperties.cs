/*
 * A dialog that lets the user pick rule properties from a grid of checkboxes. On load, one SQL
 * query merges basic attributes from ORDER_RULE_ATTR_MSTR with custom characteristics linked to
 * document (0) and task (1) object types. The rows are fetched through oTools.GetData into
 * oDsRuleDetails, and the first table's default view is bound to the grid. Ticking a box sets
 * ICHK, and rpiCheck_CheckStateChanged keeps dependent attributes ticked or cleared together. OK
 * reorders the checked rows into the shared dataset, while Cancel, or closing without OK, empties
 * it, so the caller reads an empty oDsRuleProperties as no selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data;
using Shared;
using System.Data.SqlClient;
using WMsg;

namespace WorkOrder
{
    public class frmRuleProperties : Form
    {
        #region Variables
        /// <summary>
        /// Holds both the query result and, after OK, only the selected rows; it is the same object
        /// the caller reaches through oDsRuleProperties.
        /// </summary>
        DataSet oDsRuleDetails;
        /// <summary>
        /// Exposes the dataset object itself, so the caller sees the rows that btnOK_Click,
        /// btnCancel_Click and frmRuleProperties_FormClosing leave in it once the dialog closes.
        /// </summary>
        public DataSet oDsRuleProperties
        {
            get { return oDsRuleDetails; }
            set {oDsRuleDetails=value;}
        }
        /// <summary>
        /// Supplies the database access, the application name and error logging; GetRuleProperties
        /// and each catch block dereference it.
        /// </summary>
        Shared.Tools oTools = null;
        /// <summary>
        /// Set only by btnOK_Click before it calls Close, so frmRuleProperties_FormClosing can tell
        /// an OK close from any other close and keep the selection.
        /// </summary>
        bool bOkClicked = false;
        #endregion

        #region constructor
        public frmRuleProperties()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Stores the caller's Tools reference; the parameterless constructor leaves oTools null,
        /// and the Load handler then reaches oTools.GetData through GetRuleProperties.
        /// </summary>
        public frmRuleProperties(ref Tools roTools)
        {
            InitializeComponent();
            this.oTools = roTools;
       
        }
        #endregion

        #region Events
        /// <summary>
        /// Fetches the rows and binds the grid; every row comes back with ICHK 0, so the dialog
        /// opens with nothing ticked.
        /// </summary>
        private void frmRuleProperties_Load(object sender, EventArgs e)
        {
            string sErr = "";
            try
            {
                GetRuleProperties(ref sErr);

                this.grdRuleProperties.DataSource = oDsRuleDetails.Tables[0].DefaultView;
            }
            catch (Exception oException)
            {
                throw oException;
            }
        }
        /// <summary>
        /// Builds a three-part UNION query, runs it through oTools.GetData into oDsRuleDetails, and
        /// shows a warning when the call returns -1 with error text.
        /// </summary>
        private void GetRuleProperties(ref string sErr)
        {
            string[] spName = new string[1];
            StringBuilder sbStrB = new StringBuilder();
            int iRetVal = -1;


            try
            {
                // The basic branch returns one row per attribute master row, tagged PROPERTY_TYPE
                // 'Basic', IS_CUSTOM 0 and ICHK 0.
                sbStrB.Append(@"*, SELECT CASE WHEN OBJECT_TYPE=0 THEN 'Document' WHEN OBJECT_TYPE=1 THEN 'Task' WHEN OBJECT_TYPE=90 THEN 'Tender'  WHEN OBJECT_TYPE=999 THEN 'Task/Document' END AS OBJECT, ");
                sbStrB.Append(@" CASE WHEN OBJECT_TYPE=0 THEN 0 WHEN OBJECT_TYPE=1 THEN 1 WHEN OBJECT_TYPE=90 THEN 90 WHEN OBJECT_TYPE=999 THEN 999 END AS OBJECT_TYPE,");
                sbStrB.Append(@" 'Basic' AS PROPERTY_TYPE,0 AS IS_CUSTOM,0 AS ICHK,ATTRIBUTE_ID,ATTRIBUTE_FIELD_NAME,ATTRIBUTE_NAME, ");
                // Constant -1, '' and 0 values fill the class and type columns that only custom
                // characteristics have, so every UNION branch yields the same column list.
                sbStrB.Append(@" -1 AS CLASS_ID,'' CLASS_NAME, -1 AS ATTRIBUTE_DATA_TYPE,-1 AS DECIMAL_SIZE,-1 AS LOV_TYPE,-1 AS MULTIPLE_LOV,0 AS FIELD_SIZE ");
                sbStrB.Append(@" FROM ORDER_RULE_ATTR_MSTR ");
                // UNION also removes rows that are identical across branches.
                sbStrB.Append(@" UNION ");
                // The first custom branch lists characteristics of classes linked to object type
                // 0, so its CASE always yields 'Document' and 0.
                sbStrB.Append(@" SELECT CASE WHEN OTL.OBJ_TYPE=0 THEN 'Document' WHEN OTL.OBJ_TYPE=1 THEN 'Task' WHEN OTL.OBJ_TYPE=999 THEN 'Task/Document' END AS OBJECT, ");
                sbStrB.Append(@" CASE WHEN OTL.OBJ_TYPE=0 THEN 0 WHEN OTL.OBJ_TYPE=1 THEN 1 WHEN OTL.OBJ_TYPE=999 THEN 999 END AS OBJECT_TYPE, ");
                sbStrB.Append(@" 'Custom' AS PROPERTY_TYPE,1 AS IS_CUSTOM,0 AS ICHK,CM.CHAR_ID AS ATTRIBUTE_ID,CM.FIELD_NAME AS ATTRIBUTE_FIELD_NAME,CM.CHAR_NAME AS ATTRIBUTE_NAME ");
                sbStrB.Append(@" ,CCM.CLASS_ID,CL.CLASS_NAME AS CLASS_NAME,CM.DATA_TYPE AS ATTRIBUTE_DATA_TYPE,CM.DECIMAL_SIZE,CM.LOV_TYPE,CCM.MULTIPLE_LOV,CM.FIELD_SIZE");
                sbStrB.Append(@" FROM CUSTOM_CHAR_MSTR CM ");
                sbStrB.Append(@" INNER JOIN CUSTOM_CLASS_CHAR_MSTR CCM ON CCM.CHAR_ID=CM.CHAR_ID ");
                sbStrB.Append(@" INNER JOIN CUSTOM_CLASS_MSTR CL ON CL.CLASS_ID=CCM.CLASS_ID ");
                sbStrB.Append(@" INNER JOIN CUSTOM_OBJ_TYPE_CLASS_LINK OTL ON OTL.CLASS_ID=CCM.CLASS_ID AND OTL.OBJ_TYPE=0 ");
                sbStrB.Append(@" INNER JOIN GENEALOGY G ON G.GENO_KEY=OTL.OBJ_TYPE_ID AND OBJECT=0 ");
                sbStrB.Append(@" UNION ");
                // The second custom branch repeats the same column list for classes linked to
                // object type 1, yielding 'Task' and 1.
                sbStrB.Append(@" SELECT CASE WHEN OTL.OBJ_TYPE=0 THEN 'Document' WHEN OTL.OBJ_TYPE=1 THEN 'Task' WHEN OTL.OBJ_TYPE=999 THEN 'Task/Document' END AS OBJECT, ");
                sbStrB.Append(@" CASE WHEN OTL.OBJ_TYPE=0 THEN 0 WHEN OTL.OBJ_TYPE=1 THEN 1 WHEN OTL.OBJ_TYPE=999 THEN 999 END AS OBJECT_TYPE, ");
                sbStrB.Append(@" 'Custom' AS PROPERTY_TYPE,1 AS IS_CUSTOM,0 AS ICHK,CM.CHAR_ID AS ATTRIBUTE_ID,CM.FIELD_NAME AS ATTRIBUTE_FIELD_NAME,CM.CHAR_NAME AS ATTRIBUTE_NAME ");
                sbStrB.Append(@" ,CCM.CLASS_ID,CL.CLASS_NAME AS CLASS_NAME,CM.DATA_TYPE AS ATTRIBUTE_DATA_TYPE,CM.DECIMAL_SIZE,CM.LOV_TYPE,CCM.MULTIPLE_LOV,CM.FIELD_SIZE ");
                sbStrB.Append(@" FROM CUSTOM_CHAR_MSTR CM ");
                sbStrB.Append(@" INNER JOIN CUSTOM_CLASS_CHAR_MSTR CCM ON CCM.CHAR_ID=CM.CHAR_ID ");
                sbStrB.Append(@" INNER JOIN CUSTOM_CLASS_MSTR CL ON CL.CLASS_ID=CCM.CLASS_ID ");
                sbStrB.Append(@" INNER JOIN CUSTOM_OBJ_TYPE_CLASS_LINK OTL ON OTL.CLASS_ID=CCM.CLASS_ID AND OTL.OBJ_TYPE=1 ");
                sbStrB.Append(@" INNER JOIN GENEALOGY G ON G.GENO_KEY=OTL.OBJ_TYPE_ID AND OBJECT=1 ");
                // The ORDER BY applies to the whole UNION result and sorts by the OBJECT text,
                // then Basic before Custom, then attribute name.
                sbStrB.Append(@" ORDER BY OBJECT,PROPERTY_TYPE,ATTRIBUTE_NAME ");

                // GetData takes an array of command texts; this call passes a single query.
                spName[0] = sbStrB.ToString();

                iRetVal = oTools.GetData(oTools.Native, spName, ref oDsRuleDetails, ref sErr);

                // A return of -1 signals failure. A message is shown only when sErr carries text;
                // with empty text the method returns silently.
                if (iRetVal == -1)
                {
                    if (sErr.Length > 0)
                    {
                        MessageBox.Show(MsgManager.GetMessage("M_1283") + sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }

            }
            catch (Exception e)
            { throw e; }
        }
        #endregion

        /// <summary>
        /// Rebuilds the first table so it holds only the checked rows, in a fixed order:
        /// WF_TEAM_ID, then STAGE_NAME followed by its APPLY_ONLY_WHILE_ROUTING and WF_STAGE_MODE
        /// rows, then every other checked row. For example, checked rows X, STAGE_NAME, WF_TEAM_ID
        /// and WF_STAGE_MODE become WF_TEAM_ID, STAGE_NAME, WF_STAGE_MODE, X.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                //to arrange the rows in order 
                bOkClicked = true;
                DataTable Desttable = new DataTable();
                // Clone copies the schema without rows, giving an empty table with the same
                // columns to import into.
                Desttable = oDsRuleDetails.Tables[0].Clone();

                // Only the first matching row is imported if several carry this field name.
                DataRow[] dr = oDsRuleDetails.Tables[0].Select("ICHK = 1 AND ATTRIBUTE_FIELD_NAME='WF_TEAM_ID'");
                if (dr != null && dr.Length != 0)
                    Desttable.ImportRow(dr[0]);

                dr = oDsRuleDetails.Tables[0].Select("ICHK = 1 AND ATTRIBUTE_FIELD_NAME='STAGE_NAME'");
                // The routing and stage-mode rows are taken only when STAGE_NAME is checked. They
                // are also excluded by the catch-all select below, so without STAGE_NAME they are
                // dropped even if checked.
                if (dr != null && dr.Length != 0)
                {
                    Desttable.ImportRow(dr[0]);
                    dr = oDsRuleDetails.Tables[0].Select("ICHK = 1 AND (ATTRIBUTE_FIELD_NAME='APPLY_ONLY_WHILE_ROUTING' OR ATTRIBUTE_FIELD_NAME='WF_STAGE_MODE')");
                    for (int i = 0; i < dr.Length; i++)
                    {
                        Desttable.ImportRow(dr[i]);
                    }
                }
                dr = oDsRuleDetails.Tables[0].Select("ICHK = 1 AND  ( ATTRIBUTE_FIELD_NAME<>'WF_TEAM_ID' AND ATTRIBUTE_FIELD_NAME<>'STAGE_NAME' AND ATTRIBUTE_FIELD_NAME<>'APPLY_ONLY_WHILE_ROUTING' AND ATTRIBUTE_FIELD_NAME<>'WF_STAGE_MODE') ");
                for (int i = 0; i < dr.Length; i++)
                {
                    Desttable.ImportRow(dr[i]);
                }

                // Clear removes the rows but keeps the tables and columns, so the Merge that
                // follows fills the first table with just the ordered, checked rows.
                oDsRuleDetails.Clear();
                oDsRuleDetails.Tables[0].Merge(Desttable);


                this.DialogResult = DialogResult.OK;
                this.Close();

            }
            catch (Exception ex)
            {
                // Any failure is logged and swallowed, and Close is never reached, so the dialog
                // stays open. The inner catch keeps a failure in ErrorLog itself from escaping the
                // click handler.
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "btnOK_Click", this.Name, "WorkOrder");
                }
                catch { }
            }
        }

        /// <summary>
        /// Emptying the dataset is how the caller learns that nothing was chosen. Close then runs
        /// FormClosing, which clears it again because bOkClicked is false.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.oDsRuleDetails.Clear();
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch (Exception ex)
			{
                try
                {
                oTools.ErrorLog(ex.ToString(), ex.Message, "btnCancel_Click", this.Name, "WorkOrder");
                }
                catch { }
			}
        }

        /// <summary>
        /// Keeps linked attributes in step whenever a checkbox changes. STAGE_NAME, WF_STAGE_MODE
        /// and APPLY_ONLY_WHILE_ROUTING are ticked or cleared as a group, and LINK_TYPE and
        /// ASSOCIATION_TYPE as a pair. Ticking DOC_GENO_KEY also ticks DOCUMENT_ATTACHED, while
        /// clearing either clears the other.
        /// </summary>
        private void rpiCheck_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                // PostEditor writes the checkbox's new value into the data row; without it, ICHK
                // would still hold the value from before the click.
                gvRuleProperties.PostEditor();
                // The first selected row is taken as the row being edited.
                DataRow dRow = gvRuleProperties.GetDataRow(gvRuleProperties.GetSelectedRows()[0]);
                if (dRow != null)
                {
                    // ICHK is compared as text, so 1 stored as a number matches "1".
                    if (dRow["ICHK"].ToString() == "1")
                    {
                        if (dRow["ATTRIBUTE_FIELD_NAME"].ToString() == "STAGE_NAME")
                        {
                            // Select(...)[0] needs the partner row to exist in the result; if it
                            // does not, the index throws, the exception is logged, and the
                            // remaining partners in this call are left unchanged.
                            oDsRuleDetails.Tables[0].Select("ATTRIBUTE_FIELD_NAME = 'WF_STAGE_MODE'")[0]["ICHK"] = 1;
                            oDsRuleDetails.Tables[0].Select("ATTRIBUTE_FIELD_NAME = 'APPLY_ONLY_WHILE_ROUTING'")[0]["ICHK"] = 1;
                        }
                        if (dRow["ATTRIBUTE_FIELD_NAME"].ToString() == "WF_STAGE_MODE")
                        {
                            oDsRuleDetails.Tables[0].Select("ATTRIBUTE_FIELD_NAME = 'STAGE_NAME'")[0]["ICHK"] = 1;
                            oDsRuleDetails.Tables[0].Select("ATTRIBUTE_FIELD_NAME = 'APPLY_ONLY_WHILE_ROUTING'")[0]["ICHK"] = 1;
                        }
                        if (dRow["ATTRIBUTE_FIELD_NAME"].ToString() == "APPLY_ONLY_WHILE_ROUTING")
                        {
                            oDsRuleDetails.Tables[0].Select("ATTRIBUTE_FIELD_NAME = 'WF_STAGE_MODE'")[0]["ICHK"] = 1;
                            oDsRuleDetails.Tables[0].Select("ATTRIBUTE_FIELD_NAME = 'STAGE_NAME'")[0]["ICHK"] = 1;
                        }

                        if (dRow["ATTRIBUTE_FIELD_NAME"].ToString() == "LINK_TYPE")
                        {
                            oDsRuleDetails.Tables[0].Select("ATTRIBUTE_FIELD_NAME = 'ASSOCIATION_TYPE'")[0]["ICHK"] = 1;
                        }
                        if (dRow["ATTRIBUTE_FIELD_NAME"].ToString() == "ASSOCIATION_TYPE")
                        {
                            oDsRuleDetails.Tables[0].Select("ATTRIBUTE_FIELD_NAME = 'LINK_TYPE'")[0]["ICHK"] = 1;
                        }
                        if (dRow["ATTRIBUTE_FIELD_NAME"].ToString() == "DOC_GENO_KEY")
                        {
                            oDsRuleDetails.Tables[0].Select("ATTRIBUTE_FIELD_NAME = 'DOCUMENT_ATTACHED'")[0]["ICHK"] = 1;
                        }
                    }
                    else
                    {
                        if (dRow["ATTRIBUTE_FIELD_NAME"].ToString() == "STAGE_NAME")
                        {
                            oDsRuleDetails.Tables[0].Select("ATTRIBUTE_FIELD_NAME = 'WF_STAGE_MODE'")[0]["ICHK"] = 0;
                            oDsRuleDetails.Tables[0].Select("ATTRIBUTE_FIELD_NAME = 'APPLY_ONLY_WHILE_ROUTING'")[0]["ICHK"] = 0;
                        }
                        if (dRow["ATTRIBUTE_FIELD_NAME"].ToString() == "WF_STAGE_MODE")
                        {
                            oDsRuleDetails.Tables[0].Select("ATTRIBUTE_FIELD_NAME = 'STAGE_NAME'")[0]["ICHK"] = 0;
                            oDsRuleDetails.Tables[0].Select("ATTRIBUTE_FIELD_NAME = 'APPLY_ONLY_WHILE_ROUTING'")[0]["ICHK"] = 0;
                        }
                        if (dRow["ATTRIBUTE_FIELD_NAME"].ToString() == "APPLY_ONLY_WHILE_ROUTING")
                        {
                            oDsRuleDetails.Tables[0].Select("ATTRIBUTE_FIELD_NAME = 'WF_STAGE_MODE'")[0]["ICHK"] = 0;
                            oDsRuleDetails.Tables[0].Select("ATTRIBUTE_FIELD_NAME = 'STAGE_NAME'")[0]["ICHK"] = 0;
                        }

                        if (dRow["ATTRIBUTE_FIELD_NAME"].ToString() == "LINK_TYPE")
                        {
                            oDsRuleDetails.Tables[0].Select("ATTRIBUTE_FIELD_NAME = 'ASSOCIATION_TYPE'")[0]["ICHK"] = 0;
                        }
                        if (dRow["ATTRIBUTE_FIELD_NAME"].ToString() == "ASSOCIATION_TYPE")
                        {
                            oDsRuleDetails.Tables[0].Select("ATTRIBUTE_FIELD_NAME = 'LINK_TYPE'")[0]["ICHK"] = 0;
                        }
                        if (dRow["ATTRIBUTE_FIELD_NAME"].ToString() == "DOC_GENO_KEY")
                        {
                            oDsRuleDetails.Tables[0].Select("ATTRIBUTE_FIELD_NAME = 'DOCUMENT_ATTACHED'")[0]["ICHK"] = 0;
                        }
                        if (dRow["ATTRIBUTE_FIELD_NAME"].ToString() == "DOCUMENT_ATTACHED")
                        {
                            oDsRuleDetails.Tables[0].Select("ATTRIBUTE_FIELD_NAME = 'DOC_GENO_KEY'")[0]["ICHK"] = 0;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "rpiCheck_CheckStateChanged", this.Name, "WorkOrder");
                }
                catch { }
            }
        }

        /// <summary>
        /// Runs on every close, including those from OK, Cancel and the title bar. After OK with no
        /// box ticked, the dataset is emptied; any close without OK empties it too. Either way, the
        /// caller sees no rows unless something was chosen and confirmed.
        /// </summary>
        private void frmRuleProperties_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (bOkClicked)
                { 
                    DataRow[] dr = oDsRuleDetails.Tables[0].Select("ICHK = 1");
                    if (dr.Length==0 )
                        this.oDsRuleDetails.Clear();
                }
                else
                {
                    this.oDsRuleDetails.Clear();
                }
                this.Close();
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "frmRuleProperties_FormClosing", this.Name, "WorkOrder");
                }
                catch { }
            }
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private DevExpress.XtraGrid.GridControl grdRuleProperties;
        /// <summary>
        /// With GroupCount 2, the grid groups by its first two sort columns, OBJECT and then
        /// PROPERTY_TYPE, so rows appear under Object Type and then Property Type headings.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gvRuleProperties;
        private DevExpress.XtraGrid.Columns.GridColumn gcChk;
        /// <summary>
        /// Stores 1 for checked and 0 for unchecked in ICHK, matching the "ICHK = 1" filters used
        /// in btnOK_Click and frmRuleProperties_FormClosing.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rpiCheck;
        private DevExpress.XtraGrid.Columns.GridColumn gcObjectType;
        private DevExpress.XtraGrid.Columns.GridColumn gcPROPERTYTYPE;
        private DevExpress.XtraGrid.Columns.GridColumn gcPROPERTYNAME;
        private DevExpress.XtraGrid.Columns.GridColumn gcFIELDID;
        private DevExpress.XtraGrid.Columns.GridColumn gcFIELD_NAME;
        private DevExpress.XtraGrid.Columns.GridColumn gcCLASS_ID;
        private DevExpress.XtraGrid.Columns.GridColumn gcClass;
        private DevExpress.XtraGrid.Columns.GridColumn gcCLASSNAME;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides layout, binds gcChk to ICHK through rpiCheck and wires the Load, FormClosing,
        /// button Click and CheckStateChanged handlers. The Cancel button also carries
        /// DialogResult.Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRuleProperties));
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.grdRuleProperties = new DevExpress.XtraGrid.GridControl();
            this.gvRuleProperties = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcChk = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiCheck = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gcObjectType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcPROPERTYTYPE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcPROPERTYNAME = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcFIELDID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcFIELD_NAME = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCLASS_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcClass = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCLASSNAME = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdRuleProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRuleProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiCheck)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(630, 483);
            this.panel1.TabIndex = 4;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.grdRuleProperties);
            this.panel2.Location = new System.Drawing.Point(1, 1);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(628, 436);
            this.panel2.TabIndex = 4;
            // 
            // grdRuleProperties
            // 
            this.grdRuleProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdRuleProperties.Location = new System.Drawing.Point(0, 0);
            this.grdRuleProperties.MainView = this.gvRuleProperties;
            this.grdRuleProperties.Name = "grdRuleProperties";
            this.grdRuleProperties.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpiCheck});
            this.grdRuleProperties.Size = new System.Drawing.Size(628, 436);
            this.grdRuleProperties.TabIndex = 3;
            this.grdRuleProperties.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvRuleProperties});
            // 
            // gvRuleProperties
            // 
            this.gvRuleProperties.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcChk,
            this.gcObjectType,
            this.gcPROPERTYTYPE,
            this.gcPROPERTYNAME,
            this.gcFIELDID,
            this.gcFIELD_NAME,
            this.gcCLASS_ID,
            this.gcClass,
            this.gcCLASSNAME});
            this.gvRuleProperties.GridControl = this.grdRuleProperties;
            this.gvRuleProperties.GroupCount = 2;
            this.gvRuleProperties.GroupFormat = "[#image]{1} {2}";
            this.gvRuleProperties.Name = "gvRuleProperties";
            this.gvRuleProperties.OptionsCustomization.AllowColumnMoving = false;
            this.gvRuleProperties.OptionsCustomization.AllowColumnResizing = false;
            this.gvRuleProperties.OptionsCustomization.AllowFilter = false;
            this.gvRuleProperties.OptionsMenu.EnableColumnMenu = false;
            this.gvRuleProperties.OptionsMenu.EnableFooterMenu = false;
            this.gvRuleProperties.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvRuleProperties.OptionsView.ColumnAutoWidth = false;
            this.gvRuleProperties.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcObjectType, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcPROPERTYTYPE, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // gcChk
            // 
            this.gcChk.Caption = "  ";
            this.gcChk.ColumnEdit = this.rpiCheck;
            this.gcChk.FieldName = "ICHK";
            this.gcChk.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.gcChk.Name = "gcChk";
            this.gcChk.OptionsColumn.AllowMove = false;
            this.gcChk.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gcChk.OptionsColumn.ShowInCustomizationForm = false;
            this.gcChk.Visible = true;
            this.gcChk.VisibleIndex = 0;
            this.gcChk.Width = 58;
            // 
            // rpiCheck
            // 
            this.rpiCheck.AutoHeight = false;
            this.rpiCheck.Name = "rpiCheck";
            this.rpiCheck.ValueChecked = 1;
            this.rpiCheck.ValueUnchecked = 0;
            this.rpiCheck.CheckStateChanged += new System.EventHandler(this.rpiCheck_CheckStateChanged);
            // 
            // gcObjectType
            // 
            this.gcObjectType.Caption = "Object Type";
            this.gcObjectType.FieldName = "OBJECT";
            this.gcObjectType.Name = "gcObjectType";
            this.gcObjectType.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.gcObjectType.Width = 170;
            // 
            // gcPROPERTYTYPE
            // 
            this.gcPROPERTYTYPE.Caption = "Property Type";
            this.gcPROPERTYTYPE.FieldName = "PROPERTY_TYPE";
            this.gcPROPERTYTYPE.Name = "gcPROPERTYTYPE";
            this.gcPROPERTYTYPE.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.gcPROPERTYTYPE.Width = 130;
            // 
            // gcPROPERTYNAME
            // 
            this.gcPROPERTYNAME.Caption = "Property Name";
            this.gcPROPERTYNAME.FieldName = "ATTRIBUTE_NAME";
            this.gcPROPERTYNAME.Name = "gcPROPERTYNAME";
            this.gcPROPERTYNAME.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.gcPROPERTYNAME.OptionsColumn.ReadOnly = true;
            this.gcPROPERTYNAME.Visible = true;
            this.gcPROPERTYNAME.VisibleIndex = 1;
            this.gcPROPERTYNAME.Width = 320;
            // 
            // gcFIELDID
            // 
            this.gcFIELDID.FieldName = "FIELD_ID";
            this.gcFIELDID.Name = "gcFIELDID";
            this.gcFIELDID.OptionsColumn.ShowCaption = false;
            this.gcFIELDID.Width = 20;
            // 
            // gcFIELD_NAME
            // 
            this.gcFIELD_NAME.FieldName = "FIELD_NAME";
            this.gcFIELD_NAME.Name = "gcFIELD_NAME";
            this.gcFIELD_NAME.OptionsColumn.ShowCaption = false;
            this.gcFIELD_NAME.Width = 20;
            // 
            // gcCLASS_ID
            // 
            this.gcCLASS_ID.FieldName = "CLASS_ID";
            this.gcCLASS_ID.Name = "gcCLASS_ID";
            this.gcCLASS_ID.OptionsColumn.ShowCaption = false;
            this.gcCLASS_ID.Width = 20;
            // 
            // gcClass
            // 
            this.gcClass.Caption = "Class";
            this.gcClass.FieldName = "CLASS_NAME";
            this.gcClass.Name = "gcClass";
            this.gcClass.OptionsColumn.ShowCaption = false;
            this.gcClass.Width = 20;
            // 
            // gcCLASSNAME
            // 
            this.gcCLASSNAME.Caption = "Class Name";
            this.gcCLASSNAME.FieldName = "CLASS_NAME";
            this.gcCLASSNAME.Name = "gcCLASSNAME";
            this.gcCLASSNAME.OptionsColumn.ReadOnly = true;
            this.gcCLASSNAME.Visible = true;
            this.gcCLASSNAME.VisibleIndex = 2;
            this.gcCLASSNAME.Width = 227;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnOK);
            this.panel3.Controls.Add(this.btnCancel);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 438);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(630, 45);
            this.panel3.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnOK.Location = new System.Drawing.Point(455, 9);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(79, 24);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancel.Location = new System.Drawing.Point(538, 9);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "C&ancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // gridView1
            // 
            this.gridView1.Name = "gridView1";
            // 
            // frmRuleProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(630, 483);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRuleProperties";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Select Rule Properties";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmRuleProperties_FormClosing);
            this.Load += new System.EventHandler(this.frmRuleProperties_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdRuleProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRuleProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiCheck)).EndInit();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
