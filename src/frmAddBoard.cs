/*
 * A dialog that attaches a board to a work order, or edits the next serial number of one already
 * attached, and shows the board's members in three lists split by USER_TYPE. The owner builds it
 * with an order id, order number, a data set of the order's boards and a shared tools object, and
 * can set isSelectedBoard (0 add, 1 edit) and sBoardCodeCheck before showing it. On load,
 * formLoading fills the fields from the matching board row and FillMembers queries that board's
 * users and binds them to the lists. On OK, after a security check for non-ADMIN logins,
 * AddUpdateBoard builds an update data set and commits it through the project gateway, raises
 * eOnAddSucc and closes; RemoveBoard follows the same commit path with a removal table.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using WMsg;
using DevExpress.XtraTreeList;

namespace WorkOrder
{
	public class frmAddBoard : System.Windows.Forms.Form
	{
		/// <summary>
		/// Shared tools object handed in by reference through the constructor; every data fetch,
		/// message lookup and error log in this form goes through it.
		/// </summary>
		private Shared.Tools oTools;
		private WSecurity.CSecurity oCSecurity;

		/// <summary>
		/// Order id from the constructor, written into each INPUT_MAIN row and stamped onto newly
		/// picked member rows.
		/// </summary>
		private int iSharedOrderId=0;
		/// <summary>
		/// Filled by GetGenokey before a save or a removal.
		/// </summary>
		private int iGenoKey=0;
		/// <summary>
		/// Code of the board this form works on; set by the board search or, in edit mode, from the
		/// row matching sBoardCodeCheck, and used in the member query, the ADD_MOM_BOARD row and
		/// new member rows.
		/// </summary>
		private string sBoardCode = "";
		/// <summary>
		/// Chairman and convenor names copied from the board search result and shown in the
		/// read-only text boxes; Clear resets both.
		/// </summary>
		private string sChairman = "";
		private string sConvenor = "";

		/// <summary>
		/// Caller's data set of the order's boards; its first table is searched by BOARD_CODE, and
		/// an empty first table disables the member buttons on load.
		/// </summary>
		private System.Data.DataSet oDsShared = new System.Data.DataSet();
		/// <summary>
		/// Receives the FillMembers query result; its first table is keyed on LOGIN_NAME.
		/// </summary>
		private System.Data.DataSet oDs = new System.Data.DataSet();

		private System.Data.DataSet oDsMemb = new System.Data.DataSet();
		/// <summary>
		/// Per-list member sets: each Select method reads its own set and the other two, so a login
		/// picked for one list can be dropped if it is already active in another.
		/// </summary>
		private System.Data.DataSet oDsPerm = new System.Data.DataSet();
		private System.Data.DataSet oDsInv = new System.Data.DataSet();
		private System.Data.DataSet oDsSpec = new System.Data.DataSet();

		/// <summary>
		/// Board code the owner sets before showing the form for an edit or a removal; formLoading
		/// and AddUpdateBoard look it up in oDsShared, and RemoveBoard prefers it over sBoardCode
		/// when it is not empty.
		/// </summary>
		public string sBoardCodeCheck = "";

		/// <summary>
		/// 	whether new or edit 0 new,1   edit 
		/// </summary>
		private int isSelected = 0;
		/// <summary>
		/// 		board selected Index in Data Grid
		/// </summary>
		private int iSelectedIndex=0;	
		
		/// <summary>
		/// Mode flag read on load to set up the controls and passed to AddUpdateBoard as its add
		/// (0) or update (1) switch.
		/// </summary>
		public int isSelectedBoard
		{
			get{return isSelected;}
			set{isSelected = value;}
		}

		/// <summary>
		/// Holds a grid row index for the owner to set and read back.
		/// </summary>
		public int CurrentSelectedIndex
		{
			get{return iSelectedIndex;}
			set{iSelectedIndex = value;}
		}

		/// <summary>
		/// Public delegate the owner can set; it is invoked with this form as sender after a
		/// successful commit, just before Close, and a null value means no one is notified.
		/// </summary>
		public System.EventHandler eOnAddSucc = null;

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox txtOrderNumber;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.NumericUpDown nudNextSerialNo;
		private System.Windows.Forms.Button btnSearchBoard;
		private System.Windows.Forms.TextBox txtBoard;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btnSearchSpecialInvitees;
		private System.Windows.Forms.Button btnSearchPermenent;
		private System.Windows.Forms.Button btnSearchInvitees;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox txtCharPerson;
		private System.Windows.Forms.TextBox txtConvenor;
		private System.Windows.Forms.Label lblChairPerson;
		private System.Windows.Forms.Label lblConvenor;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private DevExpress.XtraTreeList.TreeList xtlPermemb;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcLoginName;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcUserName;
		private DevExpress.XtraTreeList.TreeList xtlInvitees;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlciLoginName;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlciUsername;
		private DevExpress.XtraTreeList.TreeList xtlSpcial;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcSLoginName;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcSUserName;
		private System.Windows.Forms.GroupBox groupBox2;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Builds only the controls; the tools object, order id and boards data set stay at their
		/// defaults, so the other constructor is the one that wires the form to data.
		/// </summary>
		public frmAddBoard()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// The oDs parameter is stored in oDsShared, not in the oDs field, which stays reserved for
		/// the member query.
		/// </summary>
		public frmAddBoard(int iOrderID,string sOrderNo,ref System.Data.DataSet oDs,ref Shared.Tools roTools)
		{
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();

				oTools = roTools;
				iSharedOrderId = iOrderID;
				oDsShared = oDs;
				txtOrderNumber.Text = sOrderNo;
				// CSecurity takes oTools by reference, so it has to be built after oTools is
				// assigned.
				oCSecurity = new WSecurity.CSecurity(ref oTools);
			}
			catch(Exception e){try{oTools.ErrorLog(e.ToString(),e.Message,"frmAddBoard",this.Name,"WorkOrder");}catch{}}
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are released when disposing is true; the base form always
			// gets its call.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Form Handlers
		/// <summary>
		/// Runs control setup and data filling first, then UI customisation, then hands this form
		/// to the WEI manager; any exception here is swallowed so the dialog still opens.
		/// </summary>
		private void frmAddBoard_Load(object sender, System.EventArgs e)
		{
			try
			{
				formLoading();
				Localise();
				
				Shared.CWEIManager oWEIManager				=	null;
				object				loParameters			=	null;
				oWEIManager	= null;

				oWEIManager = new Shared.CWEIManager(ref oTools);
				
				// Initialise takes an object by reference, so the form is passed through a local
				// of type object.
				loParameters = this;
				string lsMessage = string.Empty;

				if(oWEIManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name,this.Name,ref loParameters,ref lsMessage) != 1)
				{
				}
	
			}
			catch{}
		}
		#endregion

		#region Localise		
		/// <summary>
		/// Asks CGuiApi to customise this form using the executing assembly's simple name;
		/// exceptions are swallowed so customisation cannot stop loading.
		/// </summary>
		private void Localise()
		{
			string		sCaptionKey		= string.Empty;
			Shared.CGuiApi		oGUIApi		= new Shared.CGuiApi();

			System.Windows.Forms.Form oForm = null;
			string sMessage = string.Empty;

			try
			{	
				oForm = this;
				if(oGUIApi.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, ref oForm, ref sMessage) != 1)
					return;
			}
			catch{}
		}
		#endregion

		#region Form Loading Methords
		/// <summary>
		/// Sets look and localisation, then enables or fills controls according to isSelected and
		/// the contents of oDsShared.
		/// </summary>
		public void formLoading()
		{
			Shared.WidowsXP.XPVisualize(this);
			oTools.Localize(this, Shared.Enumerators.FormID.WorkOrder);

			if (this.isSelected == 0)
			{
				txtBoard.Focus();
			}

			try
			{
				// With no boards on the order there is nothing to look up, so the fields are
				// reset, the member buttons disabled and the method returns before any edit
				// lookup.
				if(oDsShared.Tables[0].Rows.Count < 1)
				{
					txtBoard.Text="";
					nudNextSerialNo.Value=0;
					this.btnSearchPermenent.Enabled = false;
					this.btnSearchInvitees.Enabled =false;
					this.btnSearchSpecialInvitees.Enabled = false;
					return;
				}
				
				// Edit mode locks board search and the member buttons so only the serial number
				// can change, then copies description, serial, code, convenor and chairman from
				// the row whose BOARD_CODE equals sBoardCodeCheck; for a code of B1 the filter is
				// BOARD_CODE='B1'.
				if(this.isSelected == 1)
				{ 					
					this.btnSearchBoard.Enabled =false;

					this.btnSearchPermenent.Enabled = false;
					this.btnSearchInvitees.Enabled =false;
					this.btnSearchSpecialInvitees.Enabled = false;

					this.nudNextSerialNo.Focus();
				
					System.Data.DataRow[] dr = oDsShared.Tables[0].Select("BOARD_CODE='"+sBoardCodeCheck+"'");
					if(dr.Length != 0)
					{
						this.txtBoard.Text =dr[0]["DESCRIPTION"].ToString();
						// The serial goes through string to Int32; a non-numeric value throws into
						// the catch and leaves the later fields unset.
						this.nudNextSerialNo.Value = Convert.ToInt32(dr[0]["NEXT_SERIAL_NO"].ToString());
						this.sBoardCode =dr[0]["BOARD_CODE"].ToString();
						this.txtConvenor.Text =dr[0]["CONVENOR"].ToString();
						this.txtCharPerson.Text =dr[0]["CHAIRMAN"].ToString();
					}
				}

				// In add mode the member buttons also start disabled.
				if (this.isSelected == 0)
				{
					this.btnSearchPermenent.Enabled = false;
					this.btnSearchInvitees.Enabled =false;
					this.btnSearchSpecialInvitees.Enabled = false;
				}

				if (oDsShared.Tables[0].Rows.Count <1)
				{
					FillMembers();
					return;
				}

				// For any positive mode the board code is looked up again and the member lists are
				// loaded for it.
				if(this.isSelected >0)
				{
					System.Data.DataRow[] dr = oDsShared.Tables[0].Select("BOARD_CODE='"+sBoardCodeCheck+"'");
					this.sBoardCode =dr[0]["BOARD_CODE"].ToString();
					FillMembers();
				}
			}
			catch{}
		}

		/// <summary>
		/// Queries the users linked to sBoardCode, joined to USER_MSTR for names and types, into
		/// oDs, then binds them to the three tree lists; any failure message is shown once at the
		/// end.
		/// </summary>
		private void FillMembers()
		{
				int iResult					= -1;
				string sMessage				= "";
				string[] sTableNames		= new string[1];
			
				// The single table-name entry combines a leading asterisk with the select text;
				// the board code passes through CompileSQL before it is embedded in the N''
				// literal.
				sTableNames[0]				= "*,SELECT BU.BOARD_CODE,BU.LOGIN_NAME,USER_NAME,USER_TYPE " +
											  "FROM BOARD_DEFAULT_USERS BU "+
											  "INNER JOIN USER_MSTR UM ON BU.LOGIN_NAME=UM.LOGIN_NAME "+
											  "WHERE BOARD_CODE=N'"+oTools.CompileSQL(this.sBoardCode)+"' ";	

				try
				{
					// A status message is shown for the duration of the fetch and cleared right
					// after it.
					oTools.Msg(MsgManager.GetMessage("M_16541"));
					iResult = oTools.GetData(oTools.Native, sTableNames, ref oDs, ref sMessage); 
					// Keying on LOGIN_NAME means a login returned twice for the same board makes
					// this assignment throw, which lands in the catch, is logged and is shown.
					oDs.Tables[0].PrimaryKey	= new DataColumn[] {oDs.Tables[0].Columns["LOGIN_NAME"]};
					
					oTools.Msg();
					if (iResult != 1)
					{
						sMessage		= oTools.GetMessage(MsgManager.GetMessage("M_5759"),2300185 , true);
					}
					else
					{
						// Rows are split by USER_TYPE 0, 1 and 2 into three views sorted by
						// LOGIN_NAME; for example a row with USER_TYPE 1 appears only in
						// xtlInvitees.
						DataView dv1 = new DataView(oDs.Tables[0], "USER_TYPE = 0", "LOGIN_NAME",DataViewRowState.CurrentRows);
						DataView dv2 = new DataView(oDs.Tables[0], "USER_TYPE = 1 ", "LOGIN_NAME",DataViewRowState.CurrentRows);
						DataView dv3 = new DataView(oDs.Tables[0], "USER_TYPE = 2", "LOGIN_NAME",DataViewRowState.CurrentRows);

						dv1.AllowEdit = true;
						dv2.AllowEdit = true;
						dv3.AllowEdit = true;

						xtlPermemb.KeyFieldName="LOGIN_NAMe";
						xtlPermemb.DataSource=dv1;
						xtlInvitees.KeyFieldName="LOGIN_NAMe";
						xtlInvitees.DataSource=dv2;
						xtlSpcial.KeyFieldName="LOGIN_NAMe";
						xtlSpcial.DataSource=dv3;
					}
				}
				catch(Exception e)
				{
					sMessage	= e.Message;
					try{oTools.ErrorLog(e.ToString(),e.Message,"FillMembers",this.Name,"WorkOrder");}catch{}
				}

				// Both a failed fetch and a caught exception leave a non-empty message, so either
				// ends in one information box.
				if(sMessage != "")
				{
					MessageBox.Show(sMessage,""+oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Information);
				}
		}

		/// <summary>
		/// Runs the user picker for the USER_TYPE 0 list, stamps new picks with order, board and
		/// type, drops any pick already active in the other two lists, rebinds xtlPermemb and may
		/// swap oDsPerm for the picked set.
		/// </summary>
		private void SelectPermanent(System.Data.DataSet oDsUsers)
		{
			int iResult	= -1;
			string sMessage	= "";
			
			System.Data.DataTable oDtTemp	= new System.Data.DataTable();
			System.Data.DataTable oDtSel	= new System.Data.DataTable();
			System.Data.DataTable oDtComp	= new System.Data.DataTable();
			
			System.Data.DataSet		oDsComp	= new System.Data.DataSet();
			System.Data.DataRow oDrPresent	= null;

			try
			{
				Search.CommomSearch oCommomSearch = new Search.CommomSearch(ref oTools);

				// Only active rows of type 0 are kept; rows whose ROW_STATUS is D are left out of
				// the copy.
				oDsUsers.Tables[0].DefaultView.RowFilter = "USER_TYPE = 0 and ROW_STATUS <>'D'";
				oDtTemp	= oDsUsers.Tables[0].DefaultView.ToTable();

				// The filtered copy replaces the first table, so the picker starts from the same
				// data set object holding only active type 0 rows.
				oDsUsers.Tables.RemoveAt(0);
				oDsUsers.Tables.Add(oDtTemp);

				// The key on LOGIN_NAME is what the Find calls below search on.
				oDsUsers.Tables[0].PrimaryKey	= new DataColumn[] {oDsUsers.Tables[0].Columns["LOGIN_NAME"]};

				// Active rows of the invitee and special lists are copied and merged into one
				// table; Merge runs before any key exists, so all rows are appended.
				oDsInv.Tables[0].DefaultView.RowFilter = "USER_TYPE = 1 and ROW_STATUS <>'D'";
				oDsSpec.Tables[0].DefaultView.RowFilter = "USER_TYPE =2  and ROW_STATUS <>'D'";
				
				oDtSel = oDsInv.Tables[0].DefaultView.ToTable();                                  
				oDtComp = oDsSpec.Tables[0].DefaultView.ToTable();
				
				oDsComp.Tables.Add(oDtSel);
				oDsComp.Tables[0].Merge(oDtComp);

				oDsComp.Tables[0].PrimaryKey = new DataColumn[]{oDsComp.Tables[0].Columns["LOGIN_NAME"]};
				
				// The picker works on the data set by reference and can mark rows with ROW_STATUS
				// A or D.
				iResult = oCommomSearch.Get_SelectUsers(ref oDsUsers, ref sMessage,false,null);

				if(iResult != 1)
				{
					if(sMessage != string.Empty && sMessage.Length > 0)
						MessageBox.Show(sMessage,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Warning);

					return;
				}

				// A null set, no tables or no rows after the picker means nothing was chosen, so
				// the list and oDsPerm are left as they were.
				if(oDsUsers == null)
				{
					return;
				}
				if(oDsUsers.Tables.Count == 0)
				{
					return;
				}
				if(oDsUsers.Tables[0].Rows.Count == 0)
				{
					return;
				}

				foreach(DataRow reRow in oDsUsers.Tables[0].Rows)
				{
					// A row with no ORDER_ID and ROW_STATUS A (compared trimmed and upper-cased)
					// is a new pick and gets this order, this board and type 0.
					if(reRow["ORDER_ID"] == System.DBNull.Value || reRow["ORDER_ID"].ToString().Trim().Equals(""))
					{
						if(reRow["ROW_STATUS"].ToString().Trim().ToUpper().Equals("A"))
						{
							reRow["ORDER_ID"]	=	iSharedOrderId;
							reRow["BOARD_CODE"]	=	sBoardCode;
							reRow["USER_TYPE"]	=	0;
						}
					}
				}

				// Each login already active in another list is removed from the picked set; if
				// jdoe is an active type 1 row in oDsInv, his row here is removed before binding.
				foreach(DataRow pRow in oDsComp.Tables[0].Rows)
				{
					oDrPresent = oDsUsers.Tables[0].Rows.Find(pRow["LOGIN_NAME"].ToString());
					if(oDrPresent != null)
					{
						oDsUsers.Tables[0].Rows.Remove(oDrPresent);
					}
				}
			
				// The view hides rows marked D, so deletions made in the picker disappear from
				// xtlPermemb.
				DataView dv3 = new DataView(oDsUsers.Tables[0], "USER_TYPE = 0 and ROW_STATUS <>'D'", "LOGIN_NAME",DataViewRowState.CurrentRows);
				dv3.AllowEdit = true;
				xtlPermemb.KeyFieldName="LOGIN_NAMe";
				xtlPermemb.DataSource=dv3;

				// oDsPerm takes the picked set only when its own rows include a new pick without
				// an order or a row marked D; the loop stops at the first such row.
				foreach(DataRow reRow in this.oDsPerm.Tables[0].Rows)
				{
					if(reRow["ORDER_ID"] == System.DBNull.Value || reRow["ORDER_ID"].ToString().Trim().Equals(""))
					{
						if(reRow["ROW_STATUS"].ToString().Trim().ToUpper().Equals("A"))
						{
							oDsPerm = oDsUsers;
							break;
						}
					}
					if(reRow["ROW_STATUS"].ToString().Trim().ToUpper().Equals("D"))
					{
						oDsPerm = oDsUsers;
						break;
					}
				}
				// AcceptChanges marks every row Unchanged and drops removed rows, so the state
				// kept afterwards is carried by the ROW_STATUS and ORDER_ID columns.
				oDsPerm.AcceptChanges();
			}
			catch(Exception e)
			{
				sMessage	= e.Message;
				try{oTools.ErrorLog(e.ToString(),e.Message,"SelectPermanent",this.Name,"WorkOrder");}catch{}
			}
		}

		/// <summary>
		/// Same flow as SelectPermanent for the USER_TYPE 1 list: picks are checked against the
		/// permanent and special lists, bound to xtlInvitees, and may replace oDsInv.
		/// </summary>
		private void SelectInvitees(System.Data.DataSet oDsUsers)
		{
			int iResult	= -1;
			string sMessage	= "";
			
			System.Data.DataTable oDtTemp	= new System.Data.DataTable();
			System.Data.DataTable oDtSel	= new System.Data.DataTable();
			System.Data.DataTable oDtComp	= new System.Data.DataTable();
			
			System.Data.DataSet		oDsComp	= new System.Data.DataSet();
			System.Data.DataRow oDrPresent	= null;

			try
			{
				Search.CommomSearch oCommomSearch = new Search.CommomSearch(ref oTools);

				oDsUsers.Tables[0].DefaultView.RowFilter = "USER_TYPE = 1 and ROW_STATUS <>'D'";
				oDtTemp	= oDsUsers.Tables[0].DefaultView.ToTable();

				oDsUsers.Tables.RemoveAt(0);
				oDsUsers.Tables.Add(oDtTemp);

				oDsUsers.Tables[0].PrimaryKey	= new DataColumn[] {oDsUsers.Tables[0].Columns["LOGIN_NAME"]};

				// Here the comparison table is built from the active permanent and special rows.
				oDsPerm.Tables[0].DefaultView.RowFilter = "USER_TYPE = 0 and ROW_STATUS <>'D'";
				oDsSpec.Tables[0].DefaultView.RowFilter = "USER_TYPE =2  and ROW_STATUS <>'D'";
				
				oDtSel = oDsPerm.Tables[0].DefaultView.ToTable();                                  
				oDtComp = oDsSpec.Tables[0].DefaultView.ToTable();
				
				oDsComp.Tables.Add(oDtSel);
				oDsComp.Tables[0].Merge(oDtComp);

				oDsComp.Tables[0].PrimaryKey = new DataColumn[]{oDsComp.Tables[0].Columns["LOGIN_NAME"]};
				
				iResult = oCommomSearch.Get_SelectUsers(ref oDsUsers, ref sMessage,false,null);

				if(iResult != 1)
				{
					if(sMessage != string.Empty && sMessage.Length > 0)
						MessageBox.Show(sMessage,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Warning);

					return;
				}

				if(oDsUsers == null)
				{
					return;
				}
				if(oDsUsers.Tables.Count == 0)
				{
					return;
				}
				if(oDsUsers.Tables[0].Rows.Count == 0)
				{
					return;
				}

				foreach(DataRow reRow in oDsUsers.Tables[0].Rows)
				{
					// New picks for this list are stamped with type 1 along with the order and
					// board.
					if(reRow["ORDER_ID"] == System.DBNull.Value || reRow["ORDER_ID"].ToString().Trim().Equals(""))
					{
						if(reRow["ROW_STATUS"].ToString().Trim().ToUpper().Equals("A"))
						{
							reRow["ORDER_ID"]	=	iSharedOrderId;
							reRow["USER_TYPE"]	=	1;
							reRow["BOARD_CODE"]	=	sBoardCode;
						}
					}
				}

				foreach(DataRow pRow in oDsComp.Tables[0].Rows)
				{
					oDrPresent = oDsUsers.Tables[0].Rows.Find(pRow["LOGIN_NAME"].ToString());
					if(oDrPresent != null)
					{
						oDsUsers.Tables[0].Rows.Remove(oDrPresent);
					}
				}
			
				DataView dv3 = new DataView(oDsUsers.Tables[0], "USER_TYPE = 1 and ROW_STATUS <>'D'", "LOGIN_NAME",DataViewRowState.CurrentRows);
				dv3.AllowEdit = true;
				xtlInvitees.KeyFieldName="LOGIN_NAMe";
				xtlInvitees.DataSource=dv3;

				// oDsInv is replaced by the picked set only if it already holds an unsaved new
				// pick or a row marked D.
				foreach(DataRow reRow in this.oDsInv.Tables[0].Rows)
				{
					if(reRow["ORDER_ID"] == System.DBNull.Value || reRow["ORDER_ID"].ToString().Trim().Equals(""))
					{
						if(reRow["ROW_STATUS"].ToString().Trim().ToUpper().Equals("A"))
						{
							oDsInv = oDsUsers;
							break;
						}
					}
					if(reRow["ROW_STATUS"].ToString().Trim().ToUpper().Equals("D"))
					{
						oDsInv = oDsUsers;
						break;
					}
				}
				oDsInv.AcceptChanges();
			}
			catch(Exception e)
			{
				sMessage	= e.Message;
				try{oTools.ErrorLog(e.ToString(),e.Message,"SelectInvitees",this.Name,"WorkOrder");}catch{}
			}
		}

		/// <summary>
		/// Same flow again for the USER_TYPE 2 list: picks are checked against the invitee and
		/// permanent lists, bound to xtlSpcial, and may replace oDsSpec.
		/// </summary>
		private void SelectSpecial(System.Data.DataSet oDsUsers)
		{
			int iResult	= -1;
			string sMessage	= "";
			
			System.Data.DataTable oDtTemp	= new System.Data.DataTable();
			System.Data.DataTable oDtSel	= new System.Data.DataTable();
			System.Data.DataTable oDtComp	= new System.Data.DataTable();
			
			System.Data.DataSet		oDsComp	= new System.Data.DataSet();
			System.Data.DataRow oDrPresent	= null;

			try
			{
				Search.CommomSearch oCommomSearch = new Search.CommomSearch(ref oTools);

				oDsUsers.Tables[0].DefaultView.RowFilter = "USER_TYPE = 2 and ROW_STATUS <>'D'";
				oDtTemp	= oDsUsers.Tables[0].DefaultView.ToTable();

				oDsUsers.Tables.RemoveAt(0);
				oDsUsers.Tables.Add(oDtTemp);

				oDsUsers.Tables[0].PrimaryKey	= new DataColumn[] {oDsUsers.Tables[0].Columns["LOGIN_NAME"]};

				// The comparison table for this list is built from the active invitee and
				// permanent rows.
				oDsInv.Tables[0].DefaultView.RowFilter = "USER_TYPE = 1 and ROW_STATUS <>'D'";
				oDsPerm.Tables[0].DefaultView.RowFilter = "USER_TYPE =0  and ROW_STATUS <>'D'";
				
				oDtSel = oDsInv.Tables[0].DefaultView.ToTable();                                  
				oDtComp = oDsPerm.Tables[0].DefaultView.ToTable();
				
				oDsComp.Tables.Add(oDtSel);
				oDsComp.Tables[0].Merge(oDtComp);

				oDsComp.Tables[0].PrimaryKey = new DataColumn[]{oDsComp.Tables[0].Columns["LOGIN_NAME"]};
				
				iResult = oCommomSearch.Get_SelectUsers(ref oDsUsers, ref sMessage,false,null);

				if(iResult != 1)
				{
					if(sMessage != string.Empty && sMessage.Length > 0)
						MessageBox.Show(sMessage,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Warning);

					return;
				}

				if(oDsUsers == null)
				{
					return;
				}
				if(oDsUsers.Tables.Count == 0)
				{
					return;
				}
				if(oDsUsers.Tables[0].Rows.Count == 0)
				{
					return;
				}
				foreach(DataRow reRow in oDsUsers.Tables[0].Rows)
				{
					if(reRow["ORDER_ID"] == System.DBNull.Value || reRow["ORDER_ID"].ToString().Trim().Equals(""))
					{
						if(reRow["ROW_STATUS"].ToString().Trim().ToUpper().Equals("A"))
						{
							// New picks for this list are stamped with order, type 2 and board.
							reRow["ORDER_ID"]	=	iSharedOrderId;
							reRow["USER_TYPE"]	=	2;
							reRow["BOARD_CODE"]	=	sBoardCode;
						}
					}
				}

				foreach(DataRow pRow in oDsComp.Tables[0].Rows)
				{
					oDrPresent = oDsUsers.Tables[0].Rows.Find(pRow["LOGIN_NAME"].ToString());
					if(oDrPresent != null)
					{
						oDsUsers.Tables[0].Rows.Remove(oDrPresent);
					}
				}
			
				DataView dv3 = new DataView(oDsUsers.Tables[0], "USER_TYPE = 2 and ROW_STATUS <>'D'", "LOGIN_NAME",DataViewRowState.CurrentRows);
				dv3.AllowEdit = true;
				xtlSpcial.KeyFieldName="LOGIN_NAMe";
				xtlSpcial.DataSource=dv3;

				// oDsSpec takes the picked set under the same rule as the other two lists.
				foreach(DataRow reRow in this.oDsSpec.Tables[0].Rows)
				{
					if(reRow["ORDER_ID"] == System.DBNull.Value || reRow["ORDER_ID"].ToString().Trim().Equals(""))
					{
						if(reRow["ROW_STATUS"].ToString().Trim().ToUpper().Equals("A"))
						{
							oDsSpec = oDsUsers;
							break;
						}
					}
					if(reRow["ROW_STATUS"].ToString().Trim().ToUpper().Equals("D"))
					{
						oDsSpec = oDsUsers;
						break;
					}
				}
				oDsSpec.AcceptChanges();
			}
			catch(Exception e)
			{
				sMessage	= e.Message;
				try{oTools.ErrorLog(e.ToString(),e.Message,"SelectSpecial",this.Name,"WorkOrder");}catch{}
			}
		}
		#endregion
		
		#region Misc routines

		/// <summary>
		/// Rounds the value and nudges it so the control refreshes its displayed text
		/// </summary>
		/// <param name="roNumericUpDown"></param>
		private void ValidateNumericUpDownControl(ref System.Windows.Forms.NumericUpDown roNumericUpDown)
		{
			// Math.Round on a decimal rounds halves to even, so 2.5 becomes 2 and 3.5 becomes 4;
			// stepping one away and back then forces the shown text to update, for example 5.6
			// goes 6, 7, 6.
			try
			{
				roNumericUpDown.Value = Math.Round(roNumericUpDown.Value);

				// At Maximum, stepping up first would be out of range and throw, so the value
				// steps down then up, for example 2147483647 goes 2147483646 then back.
				if(roNumericUpDown.Value == roNumericUpDown.Maximum)
				{
					roNumericUpDown.Value = roNumericUpDown.Value - 1;
					roNumericUpDown.Value = roNumericUpDown.Value + 1;
				}
				else
				{
					roNumericUpDown.Value = roNumericUpDown.Value + 1;
					roNumericUpDown.Value = roNumericUpDown.Value - 1;
				}
			}
			catch{}
		}

		/// <summary>
		/// Add or update new board in DB
		/// </summary>
		/// <param name="iAddOrUpdate">0 Add 1 Update</param>
		private void AddUpdateBoard(int iAddOrUpdate)
		{
			int[] iaTemp													= null; 
			string sMessage													= string.Empty;

			System.Data.DataSet oDsMOM										= new System.Data.DataSet();
			System.Data.DataRow oRow										= null;

			Nucleus_GateWay.cProject oProject								= new Nucleus_GateWay.cProject(ref oTools);

			Shared.NucleusEnumerators.ReturnCode_Nucleus eReturnCode		=	Shared.NucleusEnumerators.ReturnCode_Nucleus.ERROR;
			
			try
			{
				iaTemp	=	new int[1];
				iaTemp[0]	=	11;
				// Only an ERROR return counts as failure here; it is rethrown with the gateway's
				// message and ends in the catch below.
				eReturnCode = oProject.GetSchemaUpdateProject(ref oDsMOM,iaTemp,ref sMessage);
				if(eReturnCode == Shared.NucleusEnumerators.ReturnCode_Nucleus.ERROR)
					throw new Exception(sMessage);
				
				// Each commit carries one INPUT_MAIN row naming process 1 and this order.
				oRow = oDsMOM.Tables["INPUT_MAIN"].NewRow();
				oRow["PROCESS_ID"] = 1;
				oRow["ORDER_ID"] =	iSharedOrderId;
				oDsMOM.Tables["INPUT_MAIN"].Rows.Add(oRow);
				oDsMOM.AcceptChanges();
				
				// The board text is checked after CompileSQL and trimming; an empty result means
				// no board has been chosen, so focus goes to the board search button.
				if(oTools.CompileSQL(this.txtBoard.Text.Trim()) == "")
				{
					System.Windows.Forms.MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_2557"),2300189,true),
						oTools.ApplicationName,MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Information);
					btnSearchBoard.Focus();
					return;
				}
				
				if(this.nudNextSerialNo.Value < 0)
				{
					System.Windows.Forms.MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_2458"),2300190,true),
						oTools.ApplicationName,MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Information);
					nudNextSerialNo.Focus();
					return;
				}

				// Mode 0 adds a row for sBoardCode; mode 1 updates the row of the board found by
				// sBoardCodeCheck; any other mode still commits, with only the INPUT_MAIN row.
				if(iAddOrUpdate == 0)
				{
					oRow = oDsMOM.Tables["ADD_MOM_BOARD"].NewRow();
					oRow["PROCESS_ID"] = 1;
					oRow["BOARD_CODE"] = sBoardCode;	
					// The serial number is written as the control's decimal value.
					oRow["NEXT_SERIAL_NO"] = this.nudNextSerialNo.Value;
					oDsMOM.Tables["ADD_MOM_BOARD"].Rows.Add(oRow);
					oDsMOM.AcceptChanges();
				}
				else if(iAddOrUpdate == 1)
				{
					System.Data.DataRow[] dr = oDsShared.Tables[0].Select("BOARD_CODE='"+sBoardCodeCheck+"'");

					oRow = oDsMOM.Tables["UPDATE_MOM_BOARD"].NewRow();
					oRow["PROCESS_ID"] = 1;
					oRow["BOARD_CODE"] = dr[0]["BOARD_CODE"].ToString();		
					oRow["NEXT_SERIAL_NO"] = this.nudNextSerialNo.Value;

					oDsMOM.Tables["UPDATE_MOM_BOARD"].Rows.Add(oRow);
					oDsMOM.AcceptChanges();
				}
				
				eReturnCode = oProject.UpdateProject(ref oDsMOM,ref sMessage);
				if(eReturnCode == Shared.NucleusEnumerators.ReturnCode_Nucleus.ERROR)
					throw new Exception(sMessage);

				// After an update the board search stays disabled, because an existing board's
				// code is fixed in edit mode.
				if(iAddOrUpdate == 1)
					btnSearchBoard.Enabled = false;
					
				if(this.eOnAddSucc != null)
					this.eOnAddSucc(this,new EventArgs());
				
				this.Close();
			}
			catch(Exception e)
			{
				System.Windows.Forms.MessageBox.Show(e.Message,oTools.ApplicationName,
					System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Information);
				try{oTools.ErrorLog(e.ToString(),e.Message,"",this.Name,"WorkOrder");}catch{}
			}
		}

		/// <summary>
		/// Public entry the owner calls to delete a board from the order; it asks for confirmation
		/// with No as the default and commits a REMOVE_MOM_BOARD row through the same schema and
		/// gateway path as AddUpdateBoard.
		/// </summary>
		public void RemoveBoard()
		{
			MOM.MOMTools oMOMTools	=	new MOM.MOMTools(ref oTools);
			int[]	iaTemp			= null; 
			string sMessage			= string.Empty;
			
			System.Data.DataSet oDsMOM = new System.Data.DataSet();
			System.Data.DataRow oRow = null;
			
			Nucleus_GateWay.cProject oProject = new Nucleus_GateWay.cProject(ref oTools);
			Shared.NucleusEnumerators.ReturnCode_Nucleus eReturnCode =	Shared.NucleusEnumerators.ReturnCode_Nucleus.ERROR;
			
			try
			{
				Utilities.OrderTools oOrderTools = new Utilities.OrderTools(ref oTools);
				// The geno key is fetched before the prompt, so this call runs even when the user
				// answers No.
				oOrderTools.GetGenokey(iSharedOrderId, ref iGenoKey);
				
				if (System.Windows.Forms.MessageBox.Show(this, 
					oTools.GetMessage("Are you sure you want to delete this board?", 2300197 , true), 
					oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.YesNo, 
					System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) 
					== System.Windows.Forms.DialogResult.Yes)
				{
					//-----------------------------------------------------------------------
					// Schema
					//------------------------------------------------------------------------
					iaTemp	=	new int[1];
					iaTemp[0]	=	11;
					eReturnCode = oProject.GetSchemaUpdateProject(ref oDsMOM,iaTemp,ref sMessage);
					if(eReturnCode == Shared.NucleusEnumerators.ReturnCode_Nucleus.ERROR)
						throw new Exception(sMessage);
					
					oRow = oDsMOM.Tables["INPUT_MAIN"].NewRow();
					oRow["PROCESS_ID"] = 1;
					oRow["ORDER_ID"] =	iSharedOrderId;
					oDsMOM.Tables["INPUT_MAIN"].Rows.Add(oRow);
					oDsMOM.AcceptChanges();
					//-----------------------------------------------------------------------
					// REMOVE_MOM_BOARD
					//-----------------------------------------------------------------------
					if(this.sBoardCodeCheck != "")
					{
						oRow = oDsMOM.Tables["REMOVE_MOM_BOARD"].NewRow();
						oRow["PROCESS_ID"] = 1;
						oRow["BOARD_CODE"] = this.sBoardCodeCheck;	
						oDsMOM.Tables["REMOVE_MOM_BOARD"].Rows.Add(oRow);
						oDsMOM.AcceptChanges();
						
					}
					else
					{
						oRow = oDsMOM.Tables["REMOVE_MOM_BOARD"].NewRow();
						oRow["PROCESS_ID"] = 1;
						oRow["BOARD_CODE"] = sBoardCode;	
						oDsMOM.Tables["REMOVE_MOM_BOARD"].Rows.Add(oRow);
						oDsMOM.AcceptChanges();
					}
					//-----------------------------------------------------------------------
					// Commit
					//-----------------------------------------------------------------------
					eReturnCode = oProject.UpdateProject(ref oDsMOM,ref sMessage);
					// Exceptions, including this rethrown ERROR, end in the empty catch below with
					// no message and the form left open.
					if(eReturnCode == Shared.NucleusEnumerators.ReturnCode_Nucleus.ERROR)
						throw new Exception(sMessage);

					if(this.eOnAddSucc != null)
						this.eOnAddSucc(this,new EventArgs());

					this.Close();
				}
			
							
			}
			catch{}
		}

		/// <summary>
		/// Resets the chosen board's code, names and serial number and re-enables board search so
		/// another board can be picked.
		/// </summary>
		private void Clear()
		{
			this.txtBoard.Text = "";
			this.sBoardCode = "";
			this.sConvenor = "";
			this.sChairman = "";
			this.btnSearchBoard.Enabled=true;
			this.nudNextSerialNo.Value =0;
		}
	
		#endregion
		
		#region Button Click Methords
		
		/// <summary>
		/// Searching board from DB
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnSearchBoard_Click(object sender, System.EventArgs e)
		{
			int iResult					= -1;
			string sMessage				= string.Empty;
			System.Data.DataSet oDs		= new System.Data.DataSet();
			
			try
			{
				Search.CommomSearch oCommomSearch = new Search.CommomSearch(ref oTools);
				
				if(this.txtBoard.Text.ToString().Trim().Equals(""))
				{
					iResult = oCommomSearch.Get_BoardCode(ref oDs, ref sMessage);
				}
				else
				{
					iResult = oCommomSearch.Get_BoardCode(ref oDs, ref sMessage);
				}
				
				// A failed search shows the picker's message; an empty result returns quietly and
				// keeps the current board.
				if(iResult != 1)
				{
					System.Windows.Forms.MessageBox.Show(sMessage,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Warning);
					return;
				}
				if(oDs == null)
				{
					return;
				}
				if(oDs.Tables.Count == 0)
				{
					return;
				}
				if(oDs.Tables[0].Rows.Count == 0)
				{
					return;
				}
				
				this.txtBoard.Text = oDs.Tables[0].Rows[0]["DESCRIPTION"].ToString();
				this.sBoardCode = oDs.Tables[0].Rows[0]["BOARD_CODE"].ToString();
				this.sChairman = oDs.Tables[0].Rows[0]["CHAIRMAN"].ToString();
				this.sConvenor = oDs.Tables[0].Rows[0]["CONVENOR"].ToString();
								
				this.txtCharPerson.Text = this.sChairman;
				this.txtConvenor.Text = this.sConvenor;
			
				FillMembers();
			}
			catch(Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Warning);
				try{oTools.ErrorLog(ex.ToString(),ex.Message,"btnSearchBoard_Click",this.Name,"WorkOrder");}catch{}
			}
			
		}

		/// <summary>
		/// Rounds and refreshes the serial number whenever it loses focus; validation is never
		/// cancelled.
		/// </summary>
		private void nudNextSerialNo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				ValidateNumericUpDownControl(ref this.nudNextSerialNo);
			}
			catch(Exception ex)
			{
				try{oTools.ErrorLog(ex.ToString(),ex.Message,"",this.Name,"Project");}catch{}
			}
		}

		/// <summary>
		/// Each member button hands its own list's set to the matching select method.
		/// </summary>
		private void btnSearchPermenent_Click(object sender, System.EventArgs e)
		{
			try
			{
				SelectPermanent(oDsPerm);
			}
			catch(Exception ex)
			{
				try{oTools.ErrorLog(ex.ToString(),ex.Message,"",this.Name,"Project");}catch{}
			}
		}

		private void btnSearchInvitees_Click(object sender, System.EventArgs e)
		{
			try
			{
				SelectInvitees(oDsInv);
			}
			catch(Exception ex)
			{
				try{oTools.ErrorLog(ex.ToString(),ex.Message,"",this.Name,"Project");}catch{}
			}
		}

		private void btnSearchSpecialInvitees_Click(object sender, System.EventArgs e)
		{
			try
			{
				SelectSpecial(oDsSpec);
			}
			catch(Exception ex)
			{
				try{oTools.ErrorLog(ex.ToString(),ex.Message,"",this.Name,"Project");}catch{}
			}
		}

		/// <summary>
		/// Fetches the geno key, requires non-ADMIN logins to pass a LIMITED_ACCESS check on this
		/// order's project, then saves in the mode given by isSelected.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			bool bStatus			= false;
			string sMessage			= string.Empty;

			try
			{
				Utilities.OrderTools oOrderTools		= new Utilities.OrderTools(ref oTools);
				oOrderTools.GetGenokey(iSharedOrderId, ref iGenoKey);

				// The login is upper-cased before the comparison, so admin and Admin also skip the
				// security check.
				if(oTools.LoginName.ToUpper() != "ADMIN")
				{
					bStatus = oCSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.PROJECT,
						this.iSharedOrderId,this.oTools.LoginName,WSecurity.CSecurity.SecurityAccess.LIMITED_ACCESS,ref sMessage);

					if(!bStatus)
					{
						MessageBox.Show(sMessage,this.oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Information);
						return;
					}
				}
				this.AddUpdateBoard(this.isSelected);
			}
			catch{}
		}

		/// <summary>
		/// Closes without saving; nothing is committed and eOnAddSucc is not raised.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.Close();
			}
			catch{}
		}

		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAddBoard));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtCharPerson = new System.Windows.Forms.TextBox();
            this.txtConvenor = new System.Windows.Forms.TextBox();
            this.lblChairPerson = new System.Windows.Forms.Label();
            this.lblConvenor = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtOrderNumber = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.nudNextSerialNo = new System.Windows.Forms.NumericUpDown();
            this.btnSearchBoard = new System.Windows.Forms.Button();
            this.txtBoard = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.xtlSpcial = new DevExpress.XtraTreeList.TreeList();
            this.tlcSLoginName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcSUserName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.xtlInvitees = new DevExpress.XtraTreeList.TreeList();
            this.tlciLoginName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlciUsername = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.xtlPermemb = new DevExpress.XtraTreeList.TreeList();
            this.tlcLoginName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcUserName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSearchSpecialInvitees = new System.Windows.Forms.Button();
            this.btnSearchPermenent = new System.Windows.Forms.Button();
            this.btnSearchInvitees = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudNextSerialNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtlSpcial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtlInvitees)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtlPermemb)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtCharPerson);
            this.groupBox1.Controls.Add(this.txtConvenor);
            this.groupBox1.Controls.Add(this.lblChairPerson);
            this.groupBox1.Controls.Add(this.lblConvenor);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtOrderNumber);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.nudNextSerialNo);
            this.groupBox1.Controls.Add(this.btnSearchBoard);
            this.groupBox1.Controls.Add(this.txtBoard);
            this.groupBox1.Controls.Add(this.label1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // txtCharPerson
            // 
            resources.ApplyResources(this.txtCharPerson, "txtCharPerson");
            this.txtCharPerson.Name = "txtCharPerson";
            this.txtCharPerson.ReadOnly = true;
            // 
            // txtConvenor
            // 
            resources.ApplyResources(this.txtConvenor, "txtConvenor");
            this.txtConvenor.Name = "txtConvenor";
            this.txtConvenor.ReadOnly = true;
            // 
            // lblChairPerson
            // 
            resources.ApplyResources(this.lblChairPerson, "lblChairPerson");
            this.lblChairPerson.Name = "lblChairPerson";
            // 
            // lblConvenor
            // 
            resources.ApplyResources(this.lblConvenor, "lblConvenor");
            this.lblConvenor.Name = "lblConvenor";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txtOrderNumber
            // 
            resources.ApplyResources(this.txtOrderNumber, "txtOrderNumber");
            this.txtOrderNumber.Name = "txtOrderNumber";
            this.txtOrderNumber.ReadOnly = true;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // nudNextSerialNo
            // 
            resources.ApplyResources(this.nudNextSerialNo, "nudNextSerialNo");
            this.nudNextSerialNo.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.nudNextSerialNo.Name = "nudNextSerialNo";
            this.nudNextSerialNo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudNextSerialNo.Validating += new System.ComponentModel.CancelEventHandler(this.nudNextSerialNo_Validating);
            // 
            // btnSearchBoard
            // 
            resources.ApplyResources(this.btnSearchBoard, "btnSearchBoard");
            this.btnSearchBoard.Name = "btnSearchBoard";
            this.btnSearchBoard.Click += new System.EventHandler(this.btnSearchBoard_Click);
            // 
            // txtBoard
            // 
            resources.ApplyResources(this.txtBoard, "txtBoard");
            this.txtBoard.Name = "txtBoard";
            this.txtBoard.ReadOnly = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // xtlSpcial
            // 
            this.xtlSpcial.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcSLoginName,
            this.tlcSUserName});
            resources.ApplyResources(this.xtlSpcial, "xtlSpcial");
            this.xtlSpcial.Name = "xtlSpcial";
            this.xtlSpcial.OptionsBehavior.Editable = false;
            this.xtlSpcial.OptionsMenu.EnableColumnMenu = false;
            this.xtlSpcial.OptionsMenu.EnableFooterMenu = false;
            this.xtlSpcial.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlSpcial.OptionsSelection.MultiSelect = true;
            this.xtlSpcial.OptionsView.ShowFocusedFrame = false;
            this.xtlSpcial.OptionsView.ShowRoot = false;
            // 
            // tlcSLoginName
            // 
            resources.ApplyResources(this.tlcSLoginName, "tlcSLoginName");
            this.tlcSLoginName.FieldName = "LOGIN_NAME";
            this.tlcSLoginName.Name = "tlcSLoginName";
            this.tlcSLoginName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcSLoginName.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcSUserName
            // 
            resources.ApplyResources(this.tlcSUserName, "tlcSUserName");
            this.tlcSUserName.FieldName = "USER_NAME";
            this.tlcSUserName.Name = "tlcSUserName";
            this.tlcSUserName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcSUserName.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // xtlInvitees
            // 
            this.xtlInvitees.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlciLoginName,
            this.tlciUsername});
            resources.ApplyResources(this.xtlInvitees, "xtlInvitees");
            this.xtlInvitees.Name = "xtlInvitees";
            this.xtlInvitees.OptionsBehavior.Editable = false;
            this.xtlInvitees.OptionsMenu.EnableColumnMenu = false;
            this.xtlInvitees.OptionsMenu.EnableFooterMenu = false;
            this.xtlInvitees.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlInvitees.OptionsSelection.MultiSelect = true;
            this.xtlInvitees.OptionsView.ShowFocusedFrame = false;
            this.xtlInvitees.OptionsView.ShowRoot = false;
            // 
            // tlciLoginName
            // 
            resources.ApplyResources(this.tlciLoginName, "tlciLoginName");
            this.tlciLoginName.FieldName = "LOGIN_NAME";
            this.tlciLoginName.Name = "tlciLoginName";
            this.tlciLoginName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlciLoginName.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlciUsername
            // 
            resources.ApplyResources(this.tlciUsername, "tlciUsername");
            this.tlciUsername.FieldName = "USER_NAME";
            this.tlciUsername.Name = "tlciUsername";
            this.tlciUsername.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlciUsername.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // xtlPermemb
            // 
            this.xtlPermemb.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcLoginName,
            this.tlcUserName});
            resources.ApplyResources(this.xtlPermemb, "xtlPermemb");
            this.xtlPermemb.Name = "xtlPermemb";
            this.xtlPermemb.OptionsBehavior.Editable = false;
            this.xtlPermemb.OptionsMenu.EnableColumnMenu = false;
            this.xtlPermemb.OptionsMenu.EnableFooterMenu = false;
            this.xtlPermemb.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlPermemb.OptionsSelection.MultiSelect = true;
            this.xtlPermemb.OptionsView.ShowFocusedFrame = false;
            this.xtlPermemb.OptionsView.ShowRoot = false;
            // 
            // tlcLoginName
            // 
            resources.ApplyResources(this.tlcLoginName, "tlcLoginName");
            this.tlcLoginName.FieldName = "LOGIN_NAME";
            this.tlcLoginName.Name = "tlcLoginName";
            this.tlcLoginName.OptionsColumn.AllowEdit = false;
            this.tlcLoginName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcLoginName.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcUserName
            // 
            resources.ApplyResources(this.tlcUserName, "tlcUserName");
            this.tlcUserName.FieldName = "USER_NAME";
            this.tlcUserName.Name = "tlcUserName";
            this.tlcUserName.OptionsColumn.AllowEdit = false;
            this.tlcUserName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcUserName.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // label4
            // 
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label2
            // 
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // btnSearchSpecialInvitees
            // 
            this.btnSearchSpecialInvitees.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.btnSearchSpecialInvitees, "btnSearchSpecialInvitees");
            this.btnSearchSpecialInvitees.Name = "btnSearchSpecialInvitees";
            this.btnSearchSpecialInvitees.Click += new System.EventHandler(this.btnSearchSpecialInvitees_Click);
            // 
            // btnSearchPermenent
            // 
            this.btnSearchPermenent.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.btnSearchPermenent, "btnSearchPermenent");
            this.btnSearchPermenent.Name = "btnSearchPermenent";
            this.btnSearchPermenent.Click += new System.EventHandler(this.btnSearchPermenent_Click);
            // 
            // btnSearchInvitees
            // 
            this.btnSearchInvitees.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.btnSearchInvitees, "btnSearchInvitees");
            this.btnSearchInvitees.Name = "btnSearchInvitees";
            this.btnSearchInvitees.Click += new System.EventHandler(this.btnSearchInvitees_Click);
            // 
            // label5
            // 
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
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
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // frmAddBoard
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.xtlSpcial);
            this.Controls.Add(this.xtlInvitees);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.xtlPermemb);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btnSearchInvitees);
            this.Controls.Add(this.btnSearchPermenent);
            this.Controls.Add(this.btnSearchSpecialInvitees);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAddBoard";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmAddBoard_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudNextSerialNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtlSpcial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtlInvitees)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtlPermemb)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
