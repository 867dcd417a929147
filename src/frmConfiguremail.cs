/*
 * Lets a user attach a mail account to an order: an incoming address, an outgoing address, a
 * password, a genealogy and three fetch options, which are saved to that order or cleared from it.
 * The caller passes the current values through the constructor or the public fields, Load copies
 * them into the controls, and OK reads them back, validates them and writes one INPUT_MAIN row
 * through cProject. The genealogy is chosen only through the genealogy button, which sets both the
 * read-only text box and iSelectedGenealogyID. Remove writes a row with blank mail values to the
 * same order. The public fields hold the results after the form closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Shared;
using Nucleus_GateWay;
using Search;
using WSecurity;
using WMsg;
namespace WorkOrder
{
	public class frmConfiguremail : System.Windows.Forms.Form
	{
		#region CONTROL_DECLARATIONS
		/// <summary>
		/// Every handler uses this for queries, messages and logging. The parameterless constructor
		/// leaves it null, so the caller must assign it before the form is shown.
		/// </summary>
		public Shared.Tools oTools = null;
		/// <summary>
		/// Load shows this value as given. After OK it holds the encrypted password when
		/// Encrypt_String returned 1, and otherwise the text from the box.
		/// </summary>
		public string sMailPassword = string.Empty;
		public string sPwdEncrypted = string.Empty;
		/// <summary>
		/// This and the next two flags hold 1 for a checked box and 0 otherwise. Load reads them,
		/// so a caller sets them before showing the form.
		/// </summary>
		public int iDeleteMails = 0;
		/// <summary>
		/// This is the genealogy key. OK rejects any value of 0 or below, and btnGenealogy replaces
		/// it only after a security check passes.
		/// </summary>
		public int iSelectedGenealogyID = 0;
		public int iAutoFetchMails = 0;
		public int ichkFetchMailWIPstatus = 0;
		public string sIncoming = string.Empty;
		public string sOutgiong = string.Empty;
		public string sGenostring = string.Empty;
		/// <summary>
		/// This is the order being edited. OK saves only when it is above 0, and both the
		/// duplicate-address check and Remove use it as the row's ORDER_ID.
		/// </summary>
		public int? iOrderId = null;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.TextBox txtOutMailID;
		private System.Windows.Forms.TextBox txtInComMailID;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnGenealogy;
		private System.Windows.Forms.TextBox txtGenealogy;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtPassword;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.CheckBox chkDeleteServerCopy;
		private System.Windows.Forms.CheckBox chkAutoFetch;
		private System.Windows.Forms.ToolTip tlcContains;
		private System.Windows.Forms.Button btnRemove;
		private System.Windows.Forms.CheckBox chkFetchMailWIPstatus;
		private System.ComponentModel.IContainer components = null ;
		#endregion CONTROL_DECLARATIONS

		#region INIT_DEFAULTS
		public frmConfiguremail()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// Creates the form with the given Tools instance.
		/// </summary>
		/// <param name="roTools">Tools instance</param>
		public frmConfiguremail(ref Shared.Tools roTools)
		{
			oTools = roTools;
			InitializeComponent();
		}

		/// <summary>
		/// The ref arguments are only read. The values are copied into fields, and later changes
		/// are not written back to the caller's variables, so results must be read from the public
		/// fields.
		/// </summary>
		public frmConfiguremail(ref Shared.Tools roTools,ref string rsOutGoing,ref string rsIncoming,ref string rsGenostring,ref int riGenoKey, int riOrderID)
		{
			oTools = roTools;
			sIncoming = rsIncoming;
			sOutgiong = rsOutGoing;
			sGenostring = rsGenostring;
			iSelectedGenealogyID = riGenoKey;
			iOrderId = riOrderID;
			InitializeComponent();
		}
		#endregion INIT_DEFAULTS

		#region BUTTON_EVENTS
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			string[] sSQLArr = new string[1];
			DataSet dsGetData =new DataSet();
			cProject oProject = null;
			string sMessage = string.Empty;
			string[] sMsg_Title = new string[1];
			Shared.NucleusEnumerators.ReturnCode_Nucleus iReturn = (Shared.NucleusEnumerators.ReturnCode_Nucleus)(-1);
			DataSet dsValues = null;
			DataRow drRow = null;
			int[] iRet = new int[1];
			string sError = string.Empty;
			string sPwdErrorMessage =string.Empty;
			try
			{
				// The password is trimmed and passed through CompileSQL before it is encrypted, so
				// the stored value depends on both steps.
				sIncoming = oTools.CompileSQL(txtInComMailID.Text.Trim().ToString());
				sOutgiong = oTools.CompileSQL(txtOutMailID.Text.Trim().ToString());
				sMailPassword = oTools.CompileSQL(txtPassword.Text.Trim().ToString());	

				// A return of 1 means sPwdEncrypted holds the cipher text. Any other return leaves
				// sMailPassword unchanged.
				int i=Shared.Cryptography.Encrypt_String(sMailPassword,ref sPwdEncrypted,ref sPwdErrorMessage);
				if(i==1)
				{
					sMailPassword = sPwdEncrypted;
				}
				iDeleteMails = chkDeleteServerCopy.CheckState==CheckState.Checked?1:0;				
				iAutoFetchMails = chkAutoFetch.CheckState==CheckState.Checked?1:0;
				ichkFetchMailWIPstatus = chkFetchMailWIPstatus.CheckState==CheckState.Checked?1:0;

				#region Login Mail Id Validation
				if(sIncoming.ToString().Trim().Length>0)
				{
					// This looks up any order that already uses the incoming address, so one
					// address cannot serve two orders.
					sSQLArr[0] = "*,Select ORDER_ID,ORDER_NO from ORDER_MASTER where MAIL_ID = N'" + sIncoming + "'";
					if (oTools.GetData(oTools.Native, sSQLArr, ref dsGetData, ref sMessage) < 1)
						throw new System.ApplicationException(sMessage);
					if(dsGetData!=null && dsGetData.Tables.Count > 0 && dsGetData.Tables[0].Rows.Count > 0 )
					{
						// Only the first returned row is checked, and only when it has a non-empty
						// ORDER_NO. For example, while editing order 7, a row with ORDER_ID 7
						// passes and a row with ORDER_ID 9 raises the error naming that order.
						// When iOrderId is null the lifted != is already true.
						if (dsGetData.Tables [0].Rows[0]["ORDER_NO"].ToString() != "" && (System.Convert.ToInt32(dsGetData.Tables [0].Rows[0]["ORDER_ID"]) != iOrderId || iOrderId == null))
						{
							throw new System.ApplicationException("Email address is already used in the project '" + dsGetData.Tables[0].Rows[0]["ORDER_NO"].ToString() + "'. Please use another email address." );
						}
					}
				}
				// The empty-address check comes after the duplicate check, which is skipped for
				// blank text anyway.
				if(sIncoming.ToString().Equals(string.Empty))
				{
					throw new System.Exception(MsgManager.GetMessage ("M_16627"));
				}
				if(iSelectedGenealogyID <=0)
				{
					throw new System.Exception(MsgManager.GetMessage ("M_16640"));
				}
				// When iOrderId is null or not positive, the lifted comparison is false.
				// Validation still passes, but nothing is written and the form stays open without
				// a message.
				if (iOrderId > 0)
				{
					#region  Project EDIT
					oProject = new cProject(ref oTools);
						
					if (oProject.GetSchemaUpdateProject(ref dsValues, iRet, ref sError) != Shared.NucleusEnumerators.ReturnCode_Nucleus.Success)
					{
						throw new System.Exception(sError);
					}
							
					drRow = null;
					drRow = dsValues.Tables["INPUT_MAIN"].NewRow();
					// PROCESS_ID 1 is also used by Remove for the same INPUT_MAIN table, so both
					// go through one update path.
					drRow["PROCESS_ID"] = 1;
					drRow["ORDER_ID"]= iOrderId;
					drRow["MAIL_ID"] = sIncoming;
					drRow["OUT_MAIL_ID"] = sOutgiong;
					drRow["MAIL_PASSWORD"] = sMailPassword;
					drRow["MAIL_GENO_KEY"] = iSelectedGenealogyID;
					drRow["DELETE_MAILS"] =  iDeleteMails;
					drRow["AUTO_FETCH_MAILS"] = iAutoFetchMails;
					drRow["FETCH_CORRES_AS_DRAFT"] = ichkFetchMailWIPstatus;
					dsValues.Tables["INPUT_MAIN"].Rows.Add(drRow);
					// AcceptChanges marks the new row Unchanged before the DataSet is passed to
					// UpdateProject.
					dsValues.AcceptChanges();
							
					// Only a Success return closes the form. Any other code throws and goes to the
					// catch below, which keeps the form open.
					iReturn = oProject.UpdateProject(ref dsValues, ref sError);
					if (iReturn == Shared.NucleusEnumerators.ReturnCode_Nucleus.Success)
					{
						System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_4371"),oTools.ApplicationName,MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						Close();
					}
					else
					{
						throw new System.Exception(sError);
					}
						
					#endregion Project EDIT
				}
				#endregion

			}
			catch (System.Exception e1)
			{	
				// Every validation and save failure ends here. The message is shown, the incoming
				// box gets focus, and a failure of the logging call itself is swallowed.
				System.Windows.Forms.MessageBox.Show(e1.Message, oTools.ApplicationName, MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
				txtInComMailID.Focus();
				try
				{
					oTools.ErrorLog(e1.ToString(),e1.Message,"btnOK_Click",this.Name.ToString(),"WorkOrder");
				}
				catch
				{
				}
			}
			finally
			{	
				sSQLArr = null;
			}
		}


		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			try
			{
				Close();
			}
			catch(System.Exception e1)
			{	
				try
				{
					oTools.ErrorLog(e1.ToString(),e1.Message,"",this.Name.ToString(),"Project");
				}
				catch
				{
				}
			}
		}
		#endregion BUTTON_EVENTS

		#region FORM_EVENTS
		/// <summary>
		/// Load copies the fields into the controls before Localise and the workflow customisation
		/// run. Any field the caller did not set shows as empty or unchecked.
		/// </summary>
		private void frmConfiguremail_Load(object sender, System.EventArgs e)
		{
			try
			{
				txtInComMailID.Text = sIncoming.ToString();
				txtOutMailID.Text = sOutgiong.ToString();
				txtGenealogy.Text = sGenostring.ToString();
				txtPassword.Text = sMailPassword.ToString();
				chkDeleteServerCopy.CheckState = iDeleteMails ==1?CheckState.Checked:CheckState.Unchecked;
				chkAutoFetch.CheckState = iAutoFetchMails ==1?CheckState.Checked:CheckState.Unchecked;
				chkFetchMailWIPstatus.CheckState = ichkFetchMailWIPstatus ==1?CheckState.Checked:CheckState.Unchecked;
				Localise();
				#region Check Workflow Customization
				CWEIManager oCWEI = null;
				object oForm = null;
				oCWEI = new CWEIManager(ref oTools);
				oForm = this;
				string sMsg = string.Empty;
				// The executing module name and this form's name are passed, together with the
				// form itself, so customisation can act on this instance.
				if(oCWEI.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name,this.Name,ref oForm, ref sMsg)!=1)
				{
				}			

				#endregion Check Workflow Customization
			}
			catch(System.Exception e1)
			{	
				try
				{
					oTools.ErrorLog(e1.ToString(),e1.Message,"",this.Name.ToString(),"Project");
				}
				catch
				{
				}
			}
		}
				
		/// <summary>
		/// This passes the form to CGuiApi.CustomiseUI under the assembly name. Any exception it
		/// raises is swallowed, so the form still opens uncustomised.
		/// </summary>
		private void Localise()
		{
			string sError = string.Empty;
			Shared.CGuiApi oGuiApi = new Shared.CGuiApi();
			System.Windows.Forms.Form foGuiName = null;
			string sGuiName = string.Empty;
			try
			{
				foGuiName = this;
				if(oGuiApi.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, ref foGuiName, ref sGuiName)!=1)
					return;
			}
			catch{}
			
		}
		#endregion FORM_EVENTS
	
		#region USER_DEFINE_FUNCTIONS

		private void txtInComMailID_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}

		private void txtOutMailID_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}

		/// <summary>
		/// This accepts a genealogy only when the search returns 1, the key's GENO_CORRES value is
		/// neither empty nor 0, and the user has ReadAndWrite access to it.
		/// </summary>
		private void btnGenealogy_Click(object sender, System.EventArgs e)
		{
			string sRet = string.Empty;//returns genalogy string
			DataTable oDataTable = new DataTable();
			string sLevel_Keys=string.Empty;
			string[] sSQLArr=new string[1];
			DataSet dsGeno = new DataSet();
			string sResult= string.Empty;
			int iGenoKey=0;
			try 
			{
				CommomSearch oSearch = new CommomSearch(ref oTools);
				oSearch.ShowAllTypesOfCorrGeno  = true;
				// The search fills iGenoKey, sRet and oDataTable. Only a return of 1 continues;
				// any other result leaves the current selection untouched.
				if(oSearch.Get_Genealogy(Enumerators.Objects.LevelManager,true,ref iGenoKey,ref sRet,ref oDataTable,ref sLevel_Keys)==1)
				{
					sSQLArr[0] = "*,SELECT GENO_CORRES FROM DP_LEVEL_DOC WHERE GENO_KEY = " + iGenoKey.ToString();
					int iReturn = -1;
					iReturn = oTools.GetData (oTools.Native, sSQLArr, ref dsGeno, ref sResult);					
					// When GetData returns -1, the correspondence-type check is skipped, and the
					// selection goes on to the security check.
					if (iReturn != -1)
					{
						if( dsGeno!=null && dsGeno.Tables.Count >0 && dsGeno.Tables[0].Rows.Count >0 )
						{
							if(dsGeno.Tables[0].Rows[0]["GENO_CORRES"].ToString() == string.Empty || System.Convert.ToInt32(dsGeno.Tables[0].Rows[0]["GENO_CORRES"].ToString())==0 )
							{
								throw new System.Exception("Only a genealogy belonging to correspondence type can be set as a correspondence genealogy.");
							}
						}
					}
					if(iGenoKey!=0)
					{
						CSecurity oSecurity = new CSecurity(ref oTools);
						string sErrorMessage = "";
						bool write;
						write = oSecurity.SM_CheckGenealogySecurity(Shared.NucleusEnumerators.Nucleus_Objects.Document, iGenoKey, oTools.LoginName, CSecurity.SecurityAccess.ReadAndWrite, ref sErrorMessage);
						if(!write)
						{
							System.Windows.Forms.MessageBox.Show(sErrorMessage,oTools.ApplicationName,System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
							// On denial, both the key and the text box keep their earlier values.
							return;
						}
						iSelectedGenealogyID = iGenoKey;
					}
					// The text box is filled even when iGenoKey is 0, in which case
					// iSelectedGenealogyID is not updated.
					txtGenealogy.Text = oDataTable.Rows[0]["GENEALOGY_STRING"].ToString();
					
					if(txtGenealogy.Text.ToString().Equals(string.Empty))
					{
						throw new System.Exception("Please select a genealogy");
					}

				}
				
			}
			catch (System.Exception e1)
			{	
				System.Windows.Forms.MessageBox.Show(e1.Message, oTools.ApplicationName, MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
				txtGenealogy.Focus();
				try
				{
					oTools.ErrorLog(e1.ToString(),e1.Message,"btnGenealogy_Click",this.Name.ToString(),"WorkOrder");
				}
				catch
				{
				}
			}
			finally
			{	
				sSQLArr = null;
			}
		}


		#endregion

		/// <summary>
		/// This returns 1 when both addresses pass and -1 otherwise, showing one message for each
		/// box that fails. If both fail, focus ends on the outgoing box.
		/// </summary>
		private int ValidateEmailID()
		{
			int iReturn=1;
			System.Text.RegularExpressions.Regex rEmail = new System.Text.RegularExpressions.Regex (@"\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*");		
			System.Text.RegularExpressions.Match mEmail = rEmail.Match (txtInComMailID.Text);
			// A failed match has an empty Value, so this flags any non-blank text without an
			// address. For example, "abc" is flagged, while an empty box is not.
			if (mEmail.Success==false&& mEmail.Value.Equals(txtInComMailID.Text.Trim()) == false)
			{
				System.Windows.Forms.MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_1845"),1100353,false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				txtInComMailID.Focus();
				txtInComMailID.SelectAll();		
				iReturn = -1;
			}
			System.Text.RegularExpressions.Match mEmail1 = rEmail.Match (txtOutMailID.Text);
			if (mEmail1.Success==false&& mEmail1.Value.Equals(txtOutMailID.Text.Trim()) == false)
			{
				System.Windows.Forms.MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_1845"),1100353,false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				txtOutMailID.Focus();
				txtOutMailID.SelectAll();		
				iReturn = -1;
			}				
			return iReturn;
		}

		/// <summary>
		/// When nothing has been saved (sIncoming is blank), only the controls and the genealogy
		/// key are reset and the database is not touched. Otherwise the user confirms, and a row
		/// with blank mail values is written for iOrderId.
		/// </summary>
		private void btnRemove_Click(object sender, System.EventArgs e)
		{
			string[] sSQLArr = new string[1];
			cProject oProject = null;
			string sMessage = string.Empty;
			string[] sMsg_Title = new string[1];
			Shared.NucleusEnumerators.ReturnCode_Nucleus iReturn = (Shared.NucleusEnumerators.ReturnCode_Nucleus)(-1);
			DataSet dsValues = null;
			DataRow drRow = null;
			int[] iRet = new int[1];
			string sError = string.Empty;
			string sPwdEncrypted = string.Empty;
			try
			{
				if(sIncoming.ToString().Trim().Length == 0)
				{
					txtInComMailID.Text = string.Empty;
					txtPassword.Text = string.Empty;
					txtOutMailID.Text = string.Empty;
					txtGenealogy.Text = string.Empty;
					txtGenealogy.Tag = null;
					iSelectedGenealogyID = 0;
					chkDeleteServerCopy.CheckState = CheckState.Unchecked;
					chkFetchMailWIPstatus.CheckState = CheckState.Unchecked;
					chkAutoFetch.CheckState = CheckState.Unchecked;
					return;
				}
				if (MessageBox.Show (WMsg.MsgManager.GetMessage("M_196"), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.YesNo,System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
				{
					return;
				}
				#region Login Mail Id Validation
				oProject = new cProject(ref oTools);
						
				if (oProject.GetSchemaUpdateProject(ref dsValues, iRet, ref sError) != Shared.NucleusEnumerators.ReturnCode_Nucleus.Success)
				{
					throw new System.Exception(sError);
				}
							
				drRow = null;
				drRow = dsValues.Tables["INPUT_MAIN"].NewRow();
				drRow["PROCESS_ID"] = 1;
				drRow["ORDER_ID"]= iOrderId;
				drRow["MAIL_ID"] = string.Empty;
				// These columns get empty strings, while FETCH_CORRES_AS_DRAFT gets 0.
				drRow["MAIL_GENO_KEY"] = string.Empty;
				drRow["MAIL_PASSWORD"] = string.Empty;
				drRow["DELETE_MAILS"] = string.Empty;
				drRow["AUTO_FETCH_MAILS"] = string.Empty;
				drRow["FETCH_CORRES_AS_DRAFT"] = 0;
				dsValues.Tables["INPUT_MAIN"].Rows.Add(drRow);
				dsValues.AcceptChanges();
							
				iReturn = oProject.UpdateProject(ref dsValues, ref sError);
				// Only Failure throws. Any other return code is treated as success, and the form
				// is reset.
				if (iReturn == Shared.NucleusEnumerators.ReturnCode_Nucleus.Failure)
				{
					throw new System.Exception(sError);
				}
				else
				{
					txtInComMailID.Text = string.Empty;
					txtPassword.Text = string.Empty;
					txtOutMailID.Text = string.Empty;
					txtGenealogy.Text = string.Empty;
					txtGenealogy.Tag = null;
					chkDeleteServerCopy.CheckState = CheckState.Unchecked;
					chkAutoFetch.CheckState = CheckState.Unchecked;
					chkFetchMailWIPstatus.CheckState = CheckState.Unchecked;
					// Clearing sIncoming makes a second Remove take the local-reset branch above,
					// with no further database update.
					sIncoming = string.Empty;
					iSelectedGenealogyID = 0;

					System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_4371"),oTools.ApplicationName,MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}

				#endregion

			}
			catch (System.Exception e1)
			{	
				System.Windows.Forms.MessageBox.Show(e1.Message, oTools.ApplicationName, MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
				txtGenealogy.Focus();
				try
				{
					oTools.ErrorLog(e1.ToString(),e1.Message,"btnGenealogy_Click",this.Name.ToString(),"WorkOrder");
				}
				catch
				{
				}
			}
			finally
			{	
				sSQLArr = null;
			}
		
		}

		/// <summary>
		/// This disposes the designer container, which owns the tooltip, and then the base form.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// This builds the controls and applies their text and layout from the form's resources. It
		/// wires the four button Click handlers, two Validating handlers and Load, and makes
		/// txtGenealogy read-only, so only btnGenealogy can set it.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfiguremail));
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.chkFetchMailWIPstatus = new System.Windows.Forms.CheckBox();
			this.btnRemove = new System.Windows.Forms.Button();
			this.chkAutoFetch = new System.Windows.Forms.CheckBox();
			this.chkDeleteServerCopy = new System.Windows.Forms.CheckBox();
			this.txtGenealogy = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.btnGenealogy = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.txtOutMailID = new System.Windows.Forms.TextBox();
			this.txtInComMailID = new System.Windows.Forms.TextBox();
			this.txtPassword = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.tlcContains = new System.Windows.Forms.ToolTip(this.components);
			this.panel1.SuspendLayout();
			this.SuspendLayout();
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
			// panel1
			// 
			this.panel1.Controls.Add(this.chkFetchMailWIPstatus);
			this.panel1.Controls.Add(this.btnRemove);
			this.panel1.Controls.Add(this.chkAutoFetch);
			this.panel1.Controls.Add(this.chkDeleteServerCopy);
			this.panel1.Controls.Add(this.txtGenealogy);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.btnGenealogy);
			this.panel1.Controls.Add(this.btnCancel);
			this.panel1.Controls.Add(this.btnOK);
			this.panel1.Controls.Add(this.txtOutMailID);
			this.panel1.Controls.Add(this.txtInComMailID);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.txtPassword);
			this.panel1.Controls.Add(this.label4);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// chkFetchMailWIPstatus
			// 
			resources.ApplyResources(this.chkFetchMailWIPstatus, "chkFetchMailWIPstatus");
			this.chkFetchMailWIPstatus.Name = "chkFetchMailWIPstatus";
			this.tlcContains.SetToolTip(this.chkFetchMailWIPstatus, resources.GetString("chkFetchMailWIPstatus.ToolTip"));
			this.chkFetchMailWIPstatus.UseVisualStyleBackColor = true;
			// 
			// btnRemove
			// 
			resources.ApplyResources(this.btnRemove, "btnRemove");
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.UseVisualStyleBackColor = true;
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			// 
			// chkAutoFetch
			// 
			resources.ApplyResources(this.chkAutoFetch, "chkAutoFetch");
			this.chkAutoFetch.Name = "chkAutoFetch";
			this.tlcContains.SetToolTip(this.chkAutoFetch, resources.GetString("chkAutoFetch.ToolTip"));
			this.chkAutoFetch.UseVisualStyleBackColor = true;
			// 
			// chkDeleteServerCopy
			// 
			resources.ApplyResources(this.chkDeleteServerCopy, "chkDeleteServerCopy");
			this.chkDeleteServerCopy.Name = "chkDeleteServerCopy";
			this.chkDeleteServerCopy.UseVisualStyleBackColor = true;
			// 
			// txtGenealogy
			// 
			resources.ApplyResources(this.txtGenealogy, "txtGenealogy");
			this.txtGenealogy.Name = "txtGenealogy";
			this.txtGenealogy.ReadOnly = true;
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// btnGenealogy
			// 
			resources.ApplyResources(this.btnGenealogy, "btnGenealogy");
			this.btnGenealogy.Name = "btnGenealogy";
			this.btnGenealogy.UseVisualStyleBackColor = true;
			this.btnGenealogy.Click += new System.EventHandler(this.btnGenealogy_Click);
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.Name = "btnOK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// txtOutMailID
			// 
			resources.ApplyResources(this.txtOutMailID, "txtOutMailID");
			this.txtOutMailID.Name = "txtOutMailID";
			this.txtOutMailID.Validating += new System.ComponentModel.CancelEventHandler(this.txtOutMailID_Validating);
			// 
			// txtInComMailID
			// 
			resources.ApplyResources(this.txtInComMailID, "txtInComMailID");
			this.txtInComMailID.Name = "txtInComMailID";
			this.txtInComMailID.Validating += new System.ComponentModel.CancelEventHandler(this.txtInComMailID_Validating);
			// 
			// txtPassword
			// 
			resources.ApplyResources(this.txtPassword, "txtPassword");
			this.txtPassword.Name = "txtPassword";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// tlcContains
			// 
			this.tlcContains.Tag = "";
			// 
			// frmConfiguremail
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panel1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmConfiguremail";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.frmConfiguremail_Load);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
