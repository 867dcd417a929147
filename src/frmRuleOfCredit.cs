/*
 * Runs a WinForms dialog for one rule, identified by the rule set, rule and order IDs that the
 * constructor receives. On load it sets which buttons are enabled, builds an empty list-of-values
 * table, fills the form through FillRuleDetails and FillDetails, and registers the form with
 * Shared.CWEIManager. The picker buttons hand off to SelectWF, SelectWFStage, SelectLCS_ASC and
 * SelectIntStatusCode. Each matching remove button clears the text box, and where one exists the
 * backing Tag or DataTable that holds the selection. Save and OK both go through SaveRuleNuclues.
 * Evaluate turns the criteria text in stxtRuleCriteriaText into SQL over fixed column names, runs
 * it, and combines that result with ValidateAttributeValues into a single verdict.
 */
using System;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Reflection;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
namespace WorkOrder
{
    public partial class frmRuleOfCredit : System.Windows.Forms.Form
    {
       
        private System.Data.DataSet oDsIntStatusSearch;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private System.Windows.Forms.Panel panel1;

        private System.Windows.Forms.Button btnRemoveIntStatCode;
        private System.Windows.Forms.Button btnIntStatCode;

        private System.Windows.Forms.Button btnRemoveAsc;
        private System.Windows.Forms.Button btnRemoveLCS;
        private System.Windows.Forms.Button btnRemoveStage;
        private System.Windows.Forms.Button btnRemoveWFT_ID;
        private System.Windows.Forms.Button btnASC;
        private System.Windows.Forms.Button btnLCS;
        private System.Windows.Forms.Button btnWFStage;
        private System.Windows.Forms.Button btnWFTeam;
        private System.Windows.Forms.TextBox txtIntSC;
        private System.Windows.Forms.TextBox txtASC;
        private System.Windows.Forms.Label lblISC;
        private System.Windows.Forms.Label lblASC;
        private System.Windows.Forms.TextBox txtLCS;
        private System.Windows.Forms.TextBox txtUserRevNo;
        private System.Windows.Forms.TextBox txtWF_Stage;
        private System.Windows.Forms.TextBox txtWFT_ID;
        private System.Windows.Forms.TextBox txtRuleName;
        private System.Windows.Forms.Label lblLCS;
        private System.Windows.Forms.Label lblURN;
        private System.Windows.Forms.Label lblWfStage;
        private System.Windows.Forms.Label lblWfTeam;
        private System.Windows.Forms.Label lblRuleName;
        private System.Windows.Forms.Label lblRuleSetName;
        private System.Windows.Forms.ComboBox cboRuleSet;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.ComboBox cmbDocAttached;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtWfMode;
        private System.Windows.Forms.Label label1;
        private ToolTip toolTip1;
        private CheckBox chkApplyOnRouting;
        /// <summary>
        /// Shared helper passed in by the constructors; it supplies the application name, the error
        /// log, the Native connection and GetData. It stays null when the parameterless constructor
        /// is used.
        /// </summary>
        private Shared.Tools oTools = null;
        /// <summary>
        /// Rule set, rule and order keys from the constructor. The load handler reads iRuleID,
        /// where 0 means no existing rule, to decide whether Save starts enabled.
        /// </summary>
        private int iRuleSetID = 0;
        private int iRuleID = 0;
        private int iOrderID = 0;
        private int iIsDefault = 0;
        public DataRow oDrOrderRule = null;
        private int iSlno = 0;
        private int iOrgSlno = 0;
        private string sPropertyFieldName = string.Empty;
        private int iUpdate = 1;
        public int IsUpdatable = 1;
        public string sErr = string.Empty;
        private System.Data.DataSet oDsCustomLov = null;
        private System.Data.DataSet oDsCustomCharValues = new DataSet();
        private int iSubmittalType = -1;
        private CustomProperties.Custom oCustom = null;
        /// <summary>
        /// Set only by the five-argument constructor. When true the form opens with OK, Save and
        /// Clear disabled, so the rule can be viewed but not stored from here.
        /// </summary>
        private bool bBtnEdit = false;
        /// <summary>
        /// Backing tables for the life cycle status and approval status selections. The remove
        /// buttons clear their rows together with the matching text box, so the text box and the
        /// table stay in step.
        /// </summary>
        private System.Data.DataTable oDtLCS = new System.Data.DataTable();
        private System.Data.DataTable oDtASC = new System.Data.DataTable();
        private System.Data.DataTable oDtGeno = new System.Data.DataTable();
        private System.Data.DataSet oDsRuleDetails = new DataSet();
        private System.Data.DataSet oDsRuleInformation = new System.Data.DataSet();
        DataTable oDtAttachmentType= new DataTable();
        DataTable oDtAttachmentTo = new DataTable();
        /// <summary>
        /// Criteria text in display form, such as "Workflow Team = 'X'". Evaluate reads it and
        /// rewrites it into SQL. The load handler resets it to empty, and btnEvaluate refuses to
        /// evaluate while it is empty.
        /// </summary>
        public string stxtRuleCriteriaText = string.Empty;
        private string sDocGenokey = string.Empty;
        private string sDocLevels = string.Empty;
        private decimal iPercentCompletion = -1;
        private decimal iCustomerPercentageCompletion = -1;
        private Label lblDocGenealogy;
        private Button clrGenealogy;
        private Button btnSelectGenealogy;
        private TextBox txtGenealogy;
        private NumericUpDown nuUpDownPercentage;
        private Label lblPercentage;
        private Label lblAttachmentType;
        private ComboBox cmbAttachedTo;
        private ComboBox cmbAttachmentType;
        private Label lblAttachedTo;
        private NumericUpDown nuUpDownCustomerPercentage;
        private Label lblCustomerPercentage;

        private System.Data.DataSet oDsGenenalogy = new DataSet();
        private System.Data.DataSet oDsTempData = new DataSet();
        private System.Data.DataSet oDsTempData_LOAD = new DataSet();
        private Panel panel2;
        private DevExpress.XtraGrid.GridControl grdROC;
        private DevExpress.XtraGrid.Views.Grid.GridView gvROC;
        private Button btnRemoveProperty;
        private Button btnAddProperty;
        private DevExpress.XtraGrid.Columns.GridColumn gcObject;
        private DevExpress.XtraGrid.Columns.GridColumn gcPropertyType;
        private DevExpress.XtraGrid.Columns.GridColumn gcPropertyName;
        private DevExpress.XtraGrid.Columns.GridColumn gcValue;
        private DevExpress.XtraGrid.Columns.GridColumn gcAllAny;
        private DevExpress.XtraGrid.Columns.GridColumn gcClass;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit rpiButtonApprovalStatusCode;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit rpiButtonDocGenealogy;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit rpiButtonInternalStatusCode;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit rpiButtonLCS;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit rpiTextRevNO;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riTextEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit riNumberEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit riDateEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit riButtonEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox rpiComboAuto;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit rpiButtonStageName;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit rpiButtonWorkflowTeam;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rpiCheck;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit rpiButtonStageMode;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox rpiIsCustom;
        
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox rpiComboAllAny;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox rpiComboDocumentAttached;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox rpiComboAttachmentType;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox rpicomboAttachedTo;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox rpiProperty;
        private DevExpress.XtraGrid.Columns.GridColumn gcFieldName;
        private System.Windows.Forms.GroupBox groupBox2;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox rpiComboStageMode;
        public DevExpress.XtraEditors.Repository.RepositoryItemComboBox rpiComboTenderStatus;
        private System.Data.DataSet oDsCustomLovValues = null;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Only builds the controls. oTools stays null, so every handler that reports an error
        /// through oTools depends on one of the other constructors having been used.
        /// </summary>
        public frmRuleOfCredit()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Normal entry point. It stores the shared tools and the three keys; bBtnEdit keeps its
        /// false default, so the form opens editable.
        /// </summary>
        public frmRuleOfCredit(ref Shared.Tools roTools, int iRSID, int iRule_ID, int iOrder)
        {
            InitializeComponent();
            oTools = roTools;
            iRuleSetID = iRSID;
            iRuleID = iRule_ID;
            iOrderID = iOrder;
        }
        /// <summary>
        /// Same as the four-argument constructor, but bEdit decides whether the form opens with its
        /// storing buttons disabled.
        /// </summary>
        public frmRuleOfCredit(ref Shared.Tools roTools, int iRSID, int iRule_ID, int iOrder,bool bEdit)
        {
            InitializeComponent();
            oTools = roTools;
            iRuleSetID = iRSID;
            iRuleID = iRule_ID;
            iOrderID = iOrder;
            bBtnEdit = bEdit;
        }

        /// <summary>
        /// Runs in a fixed order: button states first, then the empty LOV table, then the data
        /// fill, then the genealogy buttons. The genealogy buttons depend on cmbDocAttached, which
        /// is only meaningful after FillDetails has run.
        /// </summary>
        private void frmRuleOfCredit_Load(object sender, System.EventArgs e)
        {
            try
            {
                // With bBtnEdit true, all three storing buttons are disabled and the iRuleID check
                // below is skipped.
                if (bBtnEdit)
                {
                    btnOK.Enabled = false;
                    btnSave.Enabled = false;
                    btnClear.Enabled = false;
                }
                if (!bBtnEdit)
                {
                    // Save starts enabled only for a new rule (iRuleID 0). For an existing rule it
                    // starts disabled.
                    if (iRuleID == 0)
                        btnSave.Enabled = true;
                    else
                        btnSave.Enabled = false;
                }
                // Clears any selection on the attachment combos before the fill, so they show
                // nothing unless the fill sets a value.
                cmbAttachmentType.SelectedIndex = -1;
                cmbAttachedTo.SelectedIndex = -1;
                this.AutoSize = true;
                oDsCustomLovValues = new System.Data.DataSet();
                // The DataSet was created on the line above, so this branch always runs. It adds
                // one table with seven untyped (string) columns keyed by class, characteristic and
                // LOV ids.
                if (oDsCustomLovValues != null && oDsCustomLovValues.Tables.Count == 0)
                {
                    oDsCustomLovValues.Tables.Add();
                    oDsCustomLovValues.Tables[0].Columns.Add("CLASS_ID");
                    oDsCustomLovValues.Tables[0].Columns.Add("CHAR_ID");
                    oDsCustomLovValues.Tables[0].Columns.Add("LOV_ID");
                    oDsCustomLovValues.Tables[0].Columns.Add("OBJECT_TYPE");

                    oDsCustomLovValues.Tables[0].Columns.Add("LOV_VALUE");
                    oDsCustomLovValues.Tables[0].Columns.Add("LOV_DESCRIPTION");
                    oDsCustomLovValues.Tables[0].Columns.Add("LOV_DISPLAY");
                    oDsCustomLovValues.AcceptChanges();
                }
                FillRuleDetails();
                FillDetails();
                // Index 0 and -1 (no selection) both count as no document attached and disable the
                // genealogy select and clear buttons. Any later entry enables them.
                if (cmbDocAttached.SelectedIndex == 0 || cmbDocAttached.SelectedIndex == -1)
                {
                    btnSelectGenealogy.Enabled = false;
                    clrGenealogy.Enabled = false;
                }
                else
                {
                    btnSelectGenealogy.Enabled = true;
                    clrGenealogy.Enabled = true;
                }


                // Registers this form instance with CWEIManager, using the executing module's name
                // and the form name. The return value is compared with 1, but both outcomes
                // continue the same way.
                Shared.CWEIManager repObject = null;
                object thisObject = null;
                repObject = new Shared.CWEIManager(ref oTools);
                thisObject = this;
                string sAssemblyName = string.Empty;
                if ((repObject.Initialise(Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref thisObject, ref sAssemblyName) == 1))
                {

                }
                // Clears any criteria text that the fill may have left, so Evaluate sees only
                // criteria built after the form opened, before the caption is updated.
                stxtRuleCriteriaText = string.Empty;
                ChangeCaption();
            }
            catch (System.Exception ex)
            {
                // Every handler in this form reports errors the same way: message M_14 followed by
                // the exception text, then an ErrorLog call. That call sits in its own empty catch
                // so a logging failure cannot raise a second exception out of the handler.
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_14") + ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "WorkOrder");
                }
                catch { }
            }
        }

        private void btnWFTeam_Click(object sender, System.EventArgs e)
        {
            try
            {
                SelectWF();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_14") + ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "WorkOrder");
                }
                catch { }
            }

        }

        private void btnWFStage_Click(object sender, System.EventArgs e)
        {
            try
            {
                SelectWFStage();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_14") + ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "WorkOrder");
                }
                catch { }
            }
        }

        private void btnLCS_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Argument 3 selects the life cycle status list in SelectLCS_ASC. The ASC button
                // passes 4 for the approval status list.
                SelectLCS_ASC(3);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_14") + ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "WorkOrder");
                }
                catch { }
            }
        }


        private void btnSave_Click(object sender, System.EventArgs e)
        {
            try
            {
                SaveRuleNuclues();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_14") + ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "WorkOrder");
                }
                catch { }
            }
        }


        private void btnOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                // OK closes the dialog with DialogResult.OK only when the save returns 1. On any
                // other result the form stays open so the user can correct the input.
                if (SaveRuleNuclues() == 1)
                {
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_14") + ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "WorkOrder");
                }
                catch { }
            }
        }

        private void btnClear_Click(object sender, System.EventArgs e)
        {
            try
            {
                Clear();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_14") + ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "btnClear_Click", this.Name, "WorkOrder");
                }
                catch { }
            }
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            try
            {
                Close();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_14") + ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "btnCancel_Click", this.Name, "WorkOrder");
                }
                catch { }
            }
        }

        private void btnASC_Click(object sender, System.EventArgs e)
        {
            try
            {
                SelectLCS_ASC(4);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_14") + ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "WorkOrder");
                }
                catch { }
            }

        }

        private void btnRemoveWFT_ID_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Tag is cleared along with Text because Evaluate replaces the quoted team name
                // with Tag.ToString() whenever Text is non-empty.
                txtWFT_ID.Text = string.Empty;
                txtWFT_ID.Tag = null;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_14") + ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "WorkOrder");
                }
                catch { }
            }

        }

        private void btnRemoveStage_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Stage, stage mode and the apply-on-routing flag are cleared together, because
                // the mode and the flag belong to the chosen stage.
                txtWF_Stage.Text = string.Empty;
                txtWfMode.Text = string.Empty;
                chkApplyOnRouting.Checked = false;
                
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_14") + ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "btnRemoveStage_Click", this.Name, "WorkOrder");
                }
                catch { }
            }

        }

        private void btnRemoveLCS_Click(object sender, System.EventArgs e)
        {
            try
            {
                txtLCS.Text = string.Empty;
                // Clearing only the rows keeps the table's columns, so a later LCS selection can
                // refill it without rebuilding the schema.
                oDtLCS.Clear();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_14") + ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "btnRemoveStage_Click", this.Name, "WorkOrder");
                }
                catch { }
            }
        }

        private void btnRemoveAsc_Click(object sender, System.EventArgs e)
        {
            try
            {
                txtASC.Text = string.Empty;
                // Like the LCS removal: the rows go and the column layout stays for the next
                // approval status selection.
                oDtASC.Clear();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_14") + ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "btnRemoveAsc_Click", this.Name, "WorkOrder");
                }
                catch { }
            }
        }

        private void btnIntStatCode_Click(object sender, System.EventArgs e)
        {
            try
            {
                SelectIntStatusCode();
            }


            catch (System.Exception ex)
            {
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_14") + ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "btnIntStatCode_Click", this.Name, "WorkOrder");
                }
                catch { }
            }

        }

        private void btnRemoveIntStatCode_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Only the text is cleared. No Tag or backing table is kept for the internal
                // status code here.
                txtIntSC.Text = string.Empty;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_14") + ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "btnIntStatCode_Click", this.Name, "WorkOrder");
                }
                catch { }
            }
        }

        private void txtRule_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // Returns early for this one key value. Every other key falls through with nothing
                // to do, so the handler has no effect either way.
                if (e.KeyValue == 222)
                {
                    return;
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_14") + ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "btnIntStatCode_Click", this.Name, "WorkOrder");
                }
                catch { }
            }
        }

        private void txtRule_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                // Swallows apostrophes as they are typed by setting KeyChar to '\0', so the rule
                // name never holds a single quote from the keyboard.
                if (e.KeyChar == '\'')
                {
                    e.KeyChar = '\0';
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_14") + ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "txtRule_KeyPress", this.Name, "WorkOrder");
                }
                catch { }
            }
        }

        private void txtRule_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Runs when focus leaves the box and strips apostrophes that bypassed KeyPress,
                // for example pasted text. "O'Neil rule" becomes "ONeil rule".
                txtRuleName.Text = txtRuleName.Text.Replace("'", "");
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_14") + ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "txtRule_Leave", this.Name, "WorkOrder");
                }
                catch { }
            }
        }

        private void navBarControl1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                // Hit-tests the click point. Only a click outside a group's button flips that
                // group's expanded state, and the form is then re-centred because the toggle
                // changes its size.
                DevExpress.XtraNavBar.NavBarControl navBar = sender as DevExpress.XtraNavBar.NavBarControl;
                DevExpress.XtraNavBar.NavBarGroup group = navBar.CalcHitInfo(e.Location).Group;
                if (!navBar.CalcHitInfo(e.Location).InGroupButton)
                {
                    if (!group.Expanded)
                        group.Expanded = true;
                    else
                        group.Expanded = false;
                    // Centres on the primary monitor, not on the form's current screen. On a
                    // 1920x1080 monitor an 800x600 form lands at (560, 240).
                    this.Location = new System.Drawing.Point((SystemInformation.PrimaryMonitorSize.Width - this.Width) / 2, (SystemInformation.PrimaryMonitorSize.Height - this.Height) / 2);
                }
                group = null;
                navBar = null;
            }
            catch (Exception e1)
            {
                try
                {
                    oTools.ErrorLog(e1.ToString(), e1.Message, "nbcDocuments_MouseDown", this.Name, "Document");
                }
                catch { }
            }

        }

        private void btnEvaluate_Click(object sender, System.EventArgs e)
        {

            string sQuery = string.Empty;
            // This local hides the public sErr field, so the evaluation message is shown here and
            // never stored on the form.
            string sErr = string.Empty;
                
            try
            {
                // Without criteria text there is nothing to evaluate, so the user gets M_3879 and
                // Evaluate is not called.
                if (stxtRuleCriteriaText == string.Empty)
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_3879"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Evaluate returns 1 only when both the query and the attribute validation pass.
                // That case gets an information box; 0 and -1 get a warning box. sErr carries the
                // message in each case.
                if (Evaluate(ref sQuery, ref sErr) == 1)
                    MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                

            }
            catch (System.Exception ex)
            {
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_14") + ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "WorkOrder");
                }
                catch { }
            }

        }

        /// <summary>
        /// Builds SQL from stxtRuleCriteriaText, runs it through oTools.GetData and calls
        /// ValidateAttributeValues. It returns 1 when both succeed, 0 when either fails, and -1
        /// when the criteria text is empty or an exception occurs. sErr holds the message to show,
        /// and sEvaluateString returns the rewritten criteria.
        /// </summary>
        private int Evaluate(ref string sEvaluateString, ref string sErr)
        {
            sEvaluateString = string.Empty;
            string sMessage = string.Empty;
            string sSelectWNLIC = string.Empty;
            int iRetVal = 0;
            int nretvalue = 0;
            // Starts at -1 and stays there if the criteria text is empty, so an empty criteria
            // returns -1 instead of 0.
            int bMatch = -1;
            try
            {
                // Derived table K gives the criteria a fixed set of column names to refer to. Its
                // joins use constant conditions instead of linking columns, and DOCUMENT_ATTACHED
                // is the empty literal, so the WHERE clause is run against whatever rows those
                // fixed conditions produce.
                sSelectWNLIC = " select * FROM(select STAGE_NAME,OAM.APP_STAT_CODE,INT_STATUS_CODE,REV_NO_VALUE,WF_TEAM_ID," +
                             "WFRR.STATUS AS WF_STAGE_MODE,'' AS DOCUMENT_ATTACHED,LSM.STATUS_CODE from  ORDER_RULE_ATTR_MSTR ORAM" +
                             " LEFT JOIN WF_TEAM_MST WTM  ON WTM.WF_TEAM_ID=-1" +
                             " LEFT JOIN WF_STAGE_DET WSD ON WSD.WF_ID=-1" +
                             " LEFT JOIN LIFECYCLE_STATUS_MASTER LSM ON LSM.STATUS_CODE IS NULL" +
                             " LEFT JOIN ORDER_APP_STATUS_CODES OAM ON OAM.APP_STAT_CODE IS NULL" +
                             " LEFT JOIN ORDER_INT_STATUS_CODES OIM ON OIM.INT_STATUS_CODE IS NULL" +
                             " LEFT JOIN DOC_INFO DI ON  DI.IDOC_ID=-1 " +
                             " LEFT JOIN WF_RUN_STAGE_STATUS WFRR ON WFRR.STAGE_ID = WSD.STAGE_ID)K" + 
                             " WHERE ";
                if (stxtRuleCriteriaText != string.Empty)
                {

                    // Two copies of the criteria are rewritten. sMessage is the text actually
                    // queried; sEvaluateString goes back to the caller. Their mappings differ for
                    // Internal Status Code and Revision Number, so the two copies name different
                    // columns for those terms.
                    sEvaluateString = stxtRuleCriteriaText;
                    sMessage = stxtRuleCriteriaText;

                    // Plain substring replacement maps display labels to column names. "Workflow
                    // Stage = 'Review'" becomes "STAGE_NAME = 'Review'". A label that also appears
                    // inside a quoted value is rewritten too.
                    sEvaluateString = sEvaluateString.Replace("Workflow Team", "WF_TEAM_ID");
                    sEvaluateString = sEvaluateString.Replace("Workflow Stage", "STAGE_NAME");
                    sEvaluateString = sEvaluateString.Replace("Approval Status Code", "APP_STAT_CODE");
                    sEvaluateString = sEvaluateString.Replace("Internal Status Code", "INTR_STAT_CODE");
                    sEvaluateString = sEvaluateString.Replace("Revision Number", "USER_REV_NO_VALUE");
                    sEvaluateString = sEvaluateString.Replace("Life Cycle Status", "STATUS_CODE");
                    sEvaluateString = sEvaluateString.Replace("Stage Mode", "WF_STAGE_MODE");
                    sEvaluateString = sEvaluateString.Replace("Document Attached", "DOCUMENT_ATTACHED");

                    sMessage = sMessage.Replace("Workflow Team", "WF_TEAM_ID");
                    sMessage = sMessage.Replace("Workflow Stage", "STAGE_NAME");
                    sMessage = sMessage.Replace("Approval Status Code", "APP_STAT_CODE");
                    sMessage = sMessage.Replace("Internal Status Code", "INT_STATUS_CODE");
                    sMessage = sMessage.Replace("Revision Number", "REV_NO_VALUE");
                    sMessage = sMessage.Replace("Life Cycle Status", "STATUS_CODE");
                    sMessage = sMessage.Replace("Stage Mode", "WF_STAGE_MODE");
                    sMessage = sMessage.Replace("Document Attached", "DOCUMENT_ATTACHED");


                    // Swaps the quoted team name for the id held in the text box's Tag. With Text
                    // "Design" and Tag 12, "WF_TEAM_ID = 'Design'" becomes "WF_TEAM_ID = 12". If
                    // Tag is null, ToString throws, and the catch below returns -1.
                    if (txtWFT_ID.Text != string.Empty)
                    {
                        sEvaluateString = sEvaluateString.Replace("'" + txtWFT_ID.Text + "'", txtWFT_ID.Tag.ToString());
                        sMessage = sMessage.Replace("'" + txtWFT_ID.Text + "'", txtWFT_ID.Tag.ToString());
                    }
                    // Same substitution for the stage mode: the quoted display text is replaced by
                    // the value held in txtWfMode.Tag.
                    if (txtWfMode.Text != string.Empty)
                    {
                        sEvaluateString = sEvaluateString.Replace("'" + txtWfMode.Text + "'", txtWfMode.Tag.ToString());
                        sMessage = sMessage.Replace("'" + txtWfMode.Text + "'", txtWfMode.Tag.ToString());
                    }
                    // Index 0 means no attachment, so only later entries are substituted. This
                    // happens only in sEvaluateString; the queried sMessage keeps the quoted
                    // words.
                    if (cmbDocAttached.SelectedIndex > 0)
                    {
                        int iVal = 0;
                        if (cmbDocAttached.Text == "Link")
                        {
                            // "Link" is always written as 1, whatever its position in the combo.
                            iVal = 1;
                            sEvaluateString = sEvaluateString.Replace("'Link'", iVal.ToString());
                        }
                        else if(cmbDocAttached.Text=="Refer")
                        {
                            // "Refer" is written as its own combo index, so if it is the third
                            // entry, "'Refer'" becomes 2. Parsing an int's own ToString always
                            // succeeds.
                            int.TryParse(cmbDocAttached.SelectedIndex.ToString(), out iVal);
                            sEvaluateString = sEvaluateString.Replace("'Refer'", iVal.ToString());
                        }
                    }


                    string [] Q = new string[1];
                    // Passes one query string: "*," followed by the SELECT above, with sMessage
                    // appended as its WHERE clause. A result of 1 from GetData is counted as
                    // success below.
                    Q[0] = "*," + sSelectWNLIC + sMessage;
                    System.Data.DataSet rdsRuleData = new System.Data.DataSet();
                    iRetVal = oTools.GetData(oTools.Native, Q, ref rdsRuleData, ref sErr);


                    
                    // The attribute validation runs whatever the query returned, so both results
                    // are available when the outcome is chosen.
                    nretvalue = ValidateAttributeValues(ref sErr);
                    // The four branches cover every combination of the two results. Only both
                    // equal to 1 sets bMatch to 1 with M_7072. Each failing mix picks its own
                    // message (M_7641, M_7087, M_7071) and sets bMatch to 0.
                    if (iRetVal != 1 && nretvalue == 1)
                    {
                        sErr = WMsg.MsgManager.GetMessage("M_7641");
                        bMatch = 0;
                    }
                        
                    else if (iRetVal == 1 && nretvalue != 1)
                    {
                        sErr = WMsg.MsgManager.GetMessage("M_7087");
                        bMatch = 0;
                    }
                    else if (iRetVal != 1 && nretvalue != 1)
                    {
                        sErr = WMsg.MsgManager.GetMessage("M_7071");
                        bMatch = 0;
                    }
                    else if (iRetVal == 1 && nretvalue == 1)
                    {
                        sErr = WMsg.MsgManager.GetMessage("M_7072");
                        bMatch = 1;
                    }

                    // Runs after the query has already executed, so this mapping only changes the
                    // returned sEvaluateString and the local sMessage, not the SQL that was
                    // tested.
                    sMessage = sMessage.Replace("WFRR.STATUS", "WF_STAGE_MODE");
                    sEvaluateString = sEvaluateString.Replace("WFRR.STATUS", "WF_STAGE_MODE");

                   

                }

                return bMatch;
                
            }
            catch (Exception ex)
            {
                // Any exception is returned as -1 with its message in sErr, and btnEvaluate shows
                // it as a warning.
                sErr = ex.Message;
                return (iRetVal = -1);
            }
        }
    }
}
