/*
 * Lets a user choose, for one order, which users belong to each user group that has resources on
 * that order, and saves the choices as add, update and remove rows. On load, FillAvailGroup fills
 * the group tree and calls populatealluserlist, which runs two queries per group into oDsAll. It
 * then ticks (ICHECK = 1) each user already linked to that group for the order. Selecting a group
 * binds that group's user table to the user tree. OK commits the pending edit and calls
 * UpdateProjectRes, which turns the ICHECK flags into input rows for cProject.UpdateProject.
 * Typing in either tree builds a prefix that timer1 later uses for an incremental search.
 */
#region USING DIRECTIVES
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraNavBar;
using Nucleus_GateWay;
#endregion

namespace WorkOrder
{
	public class frmResourcePool : System.Windows.Forms.Form
	{
		#region VARIABLES
		private Shared.Tools oTools;
		/// <summary>
		/// Order id put into every query and into the INPUT_MAIN row sent on save.
		/// </summary>
		private int iSharedOrderId = 0;
		/// <summary>
		/// One table with one row per group; after loading, GROUP_DESC is its primary key.
		/// </summary>
		System.Data.DataSet oDsAvailGroup = null;
		/// <summary>
		/// Tables come in pairs, in the group rows' order: table 2k holds group k's users with
		/// ICHECK and STATUS, and table 2k+1 holds the login names already in ORDER_RES_GROUP for
		/// that group and order.
		/// </summary>
		System.Data.DataSet oDsAll = null;
		WSecurity.CSecurity oCSecurity;
		private Label label22;
		private TreeList xtlUsers;
		private TreeListColumn tlcChk;
		private TreeListColumn tlcNewLoginName;
		private TreeListColumn tlcNewUserName;
		private Label label25;
		private RepositoryItemCheckEdit rpiUserSelect;
		private Button btnOk;
		private Button btnCancel;
		/// <summary>
		/// Set by xtlUsers_KeyDown only while Shift is held alone; cleared on key up and after the
		/// details dialog closes.
		/// </summary>
		bool bShift = false;
		/// <summary>
		/// Last mouse-down on the user tree; DoubleClick gets plain EventArgs, so the position and
		/// button come from here.
		/// </summary>
		MouseEventArgs oMEA;
		private TreeListColumn tlcStatus;
		/// <summary>
		/// iCount, iSearchCnt and sArray hold TypeSearch's cycle state: the node indexes already
		/// visited for the current prefix and how many there are.
		/// </summary>
		int iCount = 0;
		int iSearchCnt = 0;
		System.Collections.ArrayList sArray = new ArrayList();
		DateTime dTimeNow = new DateTime();
		/// <summary>
		/// Time of the last search; it starts at DateTime.MinValue, so the first tick always
		/// searches.
		/// </summary>
		DateTime dt = new DateTime();
		/// <summary>
		/// Prefix of the previous search; a different prefix restarts the cycle.
		/// </summary>
		string cStore = string.Empty;
		/// <summary>
		/// Index into oDsAll of the table bound to xtlUsers, set by ShowUsers and searched by the
		/// timer.
		/// </summary>
		int iCt = 0;
		string sKeyValue = string.Empty;
		private TreeList xtlGroup;
		private TreeListColumn tlcGroupCode;
		private TreeListColumn tlcGroupName;
		string sTimeNow = string.Empty;
		string sAlpha = string.Empty;
		/// <summary>
		/// Characters typed since the last search.
		/// </summary>
		string cChar = string.Empty;
		/// <summary>
		/// Name of the tree typed into last, so the timer knows which tree and table to search.
		/// </summary>
		string TreeName = string.Empty;
		TimeSpan tDiff;
		private TreeListColumn tlcEdStatus;
		private Timer timer1;
		/// <summary>
		/// Raised after a successful save, just before the form closes.
		/// </summary>
		public EventHandler eOnUpdateSucc = null;
		private DevExpress.Utils.ToolTipController toolTipController;
		private System.ComponentModel.IContainer components = null;
		#endregion

		#region CONSTRUCTOR & DESTRUCTOR
		/// <summary>
		/// InitializeComponent must run first so rpiUserSelect exists for ChangeGridChekStates, and
		/// oTools must be set before CSecurity and the database-type check use it; any exception is
		/// swallowed.
		/// </summary>
		public frmResourcePool(int iOrderID, ref Shared.Tools roTools)
		{
			try
			{
				InitializeComponent();
				oTools = roTools;
				iSharedOrderId = iOrderID;
				oCSecurity = new WSecurity.CSecurity(ref oTools);
				ChangeGridChekStates();
			}
			catch
			{
			}
		}
		#endregion

		#region EVENTS
		private void btnCancel_Click(object sender, EventArgs e)
		{
			try
			{
				this.Close();
			}
			catch (Exception oExp)
			{
				try
				{
					oTools.ErrorLog(oExp.ToString(), oExp.Message, "", this.Name, "Resource Pool");
				}
				catch
				{
				}
			}
		}
		/// <summary>
		/// Marks the current user row, and the selected group row if any, with STATUS "C"; with
		/// nothing selected the indexer throws and the change is ignored.
		/// </summary>
		private void rpiUserSelect_CheckStateChanged(object sender, EventArgs e)
		{
			try
			{
				xtlUsers.Selection[0]["STATUS"] = "C";
				if (xtlGroup.Selection[0] != null)
				{
					xtlGroup.Selection[0]["STATUS"] = "C";
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Only buffers the key and starts the timer; the search itself runs in timer1_Tick once
		/// the pause is long enough.
		/// </summary>
		private void xtlGroup_KeyPress(object sender, KeyPressEventArgs e)
		{
			try
			{
				if (xtlGroup.Nodes.Count < 1) return;
				cChar = cChar + e.KeyChar.ToString();
				timer1.Start();
				TreeName = xtlGroup.Name;
			}
			catch (Exception oExp)
			{
				try
				{
					oTools.ErrorLog(oExp.ToString(), oExp.Message, "", this.Name, "Resource Pool");
				}
				catch
				{
				}
			}
		}
		/// <summary>
		/// Waits until at least one second has passed since the last search, checking at each tick.
		/// Example: if a search ran at 10:00:00.0 and a key arrives at 10:00:00.4, ticks keep
		/// running until 10:00:01.0, so the keys typed meanwhile form one prefix.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			try
			{
				sTimeNow = System.DateTime.Now.TimeOfDay.ToString();
				// The time-of-day string converts back to a DateTime on today's date, so it can be
				// subtracted from dt.
				dTimeNow = Convert.ToDateTime(sTimeNow);
				tDiff = dTimeNow - dt;
				if (tDiff.TotalSeconds >= 1)
				{
					timer1.Stop();
					if (TreeName == xtlGroup.Name)
					{
						if (oDsAvailGroup == null || oDsAvailGroup.Tables.Count == 0 || oDsAvailGroup.Tables[0].Rows.Count == 0) return;
						TypeSearch(ref xtlGroup, "GROUP_DESC", oDsAvailGroup.Tables[0]);
					}
					else
					{
						// Searches the table shown in the user tree (index iCt), not the first
						// one.
						if (oDsAll == null || oDsAll.Tables.Count == 0 || oDsAll.Tables[iCt].Rows.Count == 0) return;
						TypeSearch(ref xtlUsers, "LOGIN_NAME", oDsAll.Tables[iCt]);
					}
					// Clearing the buffer and stamping dt makes the next keys start a new prefix
					// and a new one-second wait.
					cChar = "";
					dt = System.DateTime.Now;
					dTimeNow = dt;
				}
			}
			catch (Exception oExp)
			{
				try
				{
					oTools.ErrorLog(oExp.ToString(), oExp.Message, "", this.Name, "WorkOrder");
				}
				catch
				{
				}
			}
		}
		private void xtlUsers_KeyPress(object sender, KeyPressEventArgs e)
		{
			try
			{
				if (xtlUsers.Nodes.Count < 1) return;
				cChar = cChar + e.KeyChar.ToString();
				TreeName = xtlUsers.Name;
				timer1.Start();
			}
			catch (Exception oExp)
			{
				try
				{
					oTools.ErrorLog(oExp.ToString(), oExp.Message, "", this.Name, "WorkOrder");
				}
				catch
				{
				}
			}
		}
		/// <summary>
		/// Opens the user details dialog only for a left double-click on a login or user name cell
		/// while Shift is held and exactly one row is selected.
		/// </summary>
		private void xtlUsers_DoubleClick(object sender, EventArgs e)
		{
			try
			{
				if (oMEA == null) return;
				TreeListHitInfo tlhInfo;
				System.Drawing.Point P = new System.Drawing.Point(oMEA.X, oMEA.Y);
				tlhInfo = xtlUsers.CalcHitInfo(P);
				if (tlhInfo == null) return;
				if ((tlhInfo.HitInfoType != HitInfoType.Cell)) return;
				if (xtlUsers.Selection.Count != 1) return;
				if (oMEA.Clicks == 2 && oMEA.Button == MouseButtons.Left)
				{
					if (bShift)
					{
						if ((tlhInfo.Column.FieldName == "LOGIN_NAME") || (tlhInfo.Column.FieldName == "USER_NAME"))
						{
							// get userid
							string sUserId = xtlUsers.Selection[0]["LOGIN_NAME"].ToString();
							Utilities.frmBasicDetails sFrm = new Utilities.frmBasicDetails(ref oTools, sUserId);
							sFrm.ShowDialog();
							bShift = false;
						}
					}
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Shift counts only without Alt or Control, so Ctrl+Shift or Alt+Shift double-clicks open
		/// nothing.
		/// </summary>
		private void xtlUsers_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (!e.Alt && !e.Control && e.Shift)
				{
					bShift = true;
				}
				else
				{
					bShift = false;
				}
			}
			catch (Exception oExp)
			{
				try
				{
					oTools.ErrorLog(oExp.ToString(), oExp.Message, "", this.Name, "Project");
				}
				catch
				{
				}
			}
		}
		private void xtlUsers_KeyUp(object sender, KeyEventArgs e)
		{
			try
			{
				bShift = false;
			}
			catch (Exception oExp)
			{
				try
				{
					oTools.ErrorLog(oExp.ToString(), oExp.Message, "", this.Name, "Project");
				}
				catch
				{
				}
			}
		}
		private void xtlUsers_MouseDown(object sender, MouseEventArgs e)
		{
			try
			{
				oMEA = e;
			}
			catch (Exception oExp)
			{
				try
				{
					oTools.ErrorLog(oExp.ToString(), oExp.Message, "", this.Name, "Project");
				}
				catch
				{
				}
			}
		}
		#endregion

		#region FUNCTIONS
		/// <summary>
		/// Loads the distinct groups that contain any of the order's resource users, each with
		/// STATUS 'E' and the order's summed budgeted duration, then binds them and loads their
		/// users. Returns the Failed code with sErrFill set on a query failure, 0 if binding
		/// throws, -1 if the query throws, and Succeded otherwise.
		/// </summary>
		private int FillAvailGroup(ref string sErrFill)
		{
			string[] cFields_PM = new string[1];
			string sErr = "";
			int iRetVal = -1;
			try
			{
				// BUDGETED_DURATION is the sum over every ORDER_RES_GROUP row for this group and
				// order, or 0 when there is none.
				cFields_PM[0] = "*,SELECT DISTINCT USER_GROUP_MSTR.GROUP_DESC, USER_GROUP_MSTR.GROUP_CODE,'E' AS STATUS,ISNULL((SELECT SUM(BUDGETED_DURATION) FROM ORDER_RES_GROUP OG WHERE OG.USER_GROUP_ID=USERS_IN_GROUP.GROUP_CODE AND OG.ORDER_ID=ORDER_RESOURCES.ORDER_ID),0)AS BUDGETED_DURATION FROM   ORDER_RESOURCES INNER JOIN  USERS_IN_GROUP ON ORDER_RESOURCES.LOGIN_NAME = USERS_IN_GROUP.LOGIN_NAME  INNER JOIN USER_GROUP_MSTR ON USERS_IN_GROUP.GROUP_CODE = USER_GROUP_MSTR.GROUP_CODE WHERE(ORDER_RESOURCES.ORDER_ID =" + iSharedOrderId + ")";
				iRetVal = oTools.GetData(oTools.Native, cFields_PM, ref oDsAvailGroup, ref sErr);
				if (iRetVal == (int)Shared.NucleusEnumerators.ReturnCode_Nucleus.Failed)
				{
					sErrFill = sErr;
					goto Cleanup;
				}
			}
			catch (Exception oExp)
			{
				try
				{
					oTools.ErrorLog(oExp.ToString(), oExp.Message, "", this.Name, "WorkOrder");
				}
				catch
				{
				}
				goto Cleanup;
			}
			try
			{
				xtlGroup.ClearNodes();
				xtlUsers.ClearNodes();
				xtlGroup.DataSource = oDsAvailGroup.Tables[0].DefaultView;
				xtlGroup.KeyFieldName = "GROUP_DESc";
				// Setting the key throws if two groups share a GROUP_DESC, and the catch below
				// then returns 0.
				oDsAvailGroup.Tables[0].PrimaryKey = new DataColumn[] { (oDsAvailGroup.Tables[0].Columns["GROUP_DESC"]) };// used to poppulate data
				// With no groups, the user tree stays cleared and no user queries run.
				if (xtlGroup.Nodes.Count >= 1)
				{
					xtlGroup.Nodes.FirstNode.Selected = true;
					populatealluserlist(ref sErr);
				}
			}
			catch
			{
				iRetVal = 0;
				goto Cleanup;
			}
			iRetVal = (int)Shared.NucleusEnumerators.ReturnCode_Nucleus.Succeded;
		Cleanup:
			return iRetVal;
		}
		/// <summary>
		/// Builds one update request for the order. The existing ORDER_RES_GROUP rows decide
		/// whether a ticked user is updated, keeping its budgeted duration, or added with a
		/// duration of 0. Each unticked user becomes a remove row, whether or not it was linked
		/// before. If either dataset is null, nothing is sent and the method still returns
		/// Succeded.
		/// </summary>
		private int UpdateProjectRes(ref string sErr)
		{
			string[] cFields = null;
			int iRetVal = -1;
			int iInc = 0;
			string sCurrTim = "";
			ArrayList alUsers = new ArrayList(0);
			string sPOnnect = string.Empty;
			cProject OnnectObj;
			DataSet oInputDs = new DataSet();
			string sInputDsErrmsg = string.Empty;
			DataRow oMainRow = null;
			int[] iProcessFlags = null;
			DataSet oUsGroCk = new DataSet();
			DataRow[] dr = null;
			try
			{
				iRetVal = oTools.GetDate(ref sCurrTim, ref sErr);
			}
			catch (Exception oExp)
			{
				try
				{
					oTools.ErrorLog(oExp.ToString(), oExp.Message, "", this.Name, "WorkOrder");
				}
				catch
				{
				}
				goto Cleanup;
			}
			try
			{
				if (oDsAll != null && oDsAvailGroup != null)
				{
					cFields = new string[1];
					cFields[0] = "*, SELECT USER_GROUP_ID, LOGIN_NAME, BUDGETED_DURATION FROM ORDER_RES_GROUP WHERE ORDER_ID = " + iSharedOrderId;
					oTools.GetData(oTools.Native, cFields, ref oUsGroCk, ref sErr);
					OnnectObj = new cProject(ref oTools);
					iProcessFlags = new int[1];
					// Asks only for the schema needed for the main update, which supplies the
					// INPUT_MAIN, ADD_USER_ROLE, UPDATE_USER_ROLE and REMOVE_USER_ROLE tables used
					// below.
					iProcessFlags[0] = (int)Shared.NucleusEnumerators.ProjectSchemaFlags.UpdateMain;
					if (OnnectObj.GetSchemaUpdateProject(ref oInputDs, iProcessFlags, ref sInputDsErrmsg) != Shared.NucleusEnumerators.ReturnCode_Nucleus.Succeded)
					{
						throw new Exception(sInputDsErrmsg);
					}
					oMainRow = oInputDs.Tables["INPUT_MAIN"].NewRow();
					oMainRow["PROCESS_ID"] = 1;
					oMainRow["ORDER_ID"] = iSharedOrderId;
					oInputDs.Tables["INPUT_MAIN"].Rows.Add(oMainRow);
					oInputDs.AcceptChanges();
					foreach (DataRow drRow in oDsAvailGroup.Tables[0].Rows) // loop equal to the number oOrderr group and user group matters
					{
						if (iInc < oDsAll.Tables.Count)
						{
							foreach (DataRow dataRow in oDsAll.Tables[iInc].Rows) // loop equals to the number of user present in the selected order group
							{
								// ICHECK goes through ToString and Convert.ToInt32, so an int or
								// an Oracle decimal 1 or 0 compares the same.
								if (Convert.ToInt32(dataRow["ICHECK"].ToString()) == 1)
								{
									dr = null;
									if (oUsGroCk != null && oUsGroCk.Tables.Count > 0)
									{
										// Doubling single quotes keeps a login name like O'Neil
										// from breaking the Select filter.
										dr = oUsGroCk.Tables[0].Select(@"LOGIN_NAME = '" + dataRow["LOGIN_NAME"].ToString().Replace("'", "''") + @"' AND USER_GROUP_ID = " + Convert.ToInt32(drRow["GROUP_CODE"].ToString()) + "");
									}
									if (dr != null && dr.Length != 0)
									{
										oMainRow = null;
										oMainRow = oInputDs.Tables["UPDATE_USER_ROLE"].NewRow();
										oMainRow["PROCESS_ID"] = 1;
										oMainRow["USER_GROUP_ID"] = Convert.ToInt32(drRow["GROUP_CODE"].ToString());
										oMainRow["LOGIN_NAME"] = dataRow["LOGIN_NAME"].ToString();
										oMainRow["BUDGETED_DURATION"] = dr[0]["BUDGETED_DURATION"].ToString();
										oInputDs.Tables["UPDATE_USER_ROLE"].Rows.Add(oMainRow);
										oInputDs.AcceptChanges();
									}
									else
									{
										oMainRow = null;
										oMainRow = oInputDs.Tables["ADD_USER_ROLE"].NewRow();
										oMainRow["PROCESS_ID"] = 1;
										oMainRow["USER_GROUP_ID"] = Convert.ToInt32(drRow["GROUP_CODE"].ToString());
										oMainRow["LOGIN_NAME"] = dataRow["LOGIN_NAME"].ToString();
										oMainRow["BUDGETED_DURATION"] = 0;
										oInputDs.Tables["ADD_USER_ROLE"].Rows.Add(oMainRow);
										oInputDs.AcceptChanges();
									}
								}
								if (Convert.ToInt32(dataRow["ICHECK"].ToString()) == 0)
								{
									oMainRow = null;
									oMainRow = oInputDs.Tables["REMOVE_USER_ROLE"].NewRow();
									oMainRow["PROCESS_ID"] = 1;
									oMainRow["USER_GROUP_ID"] = Convert.ToInt32(drRow["GROUP_CODE"].ToString());
									oMainRow["LOGIN_NAME"] = dataRow["LOGIN_NAME"].ToString();
									oInputDs.Tables["REMOVE_USER_ROLE"].Rows.Add(oMainRow);
									oInputDs.AcceptChanges();
								}
							}
						}
						// Users tables sit at even indexes. Example: with groups A and B, oDsAll
						// holds tables 0 (A users), 1 (A links), 2 (B users) and 3 (B links), so
						// this visits 0 and then 2.
						iInc = iInc + 2; // when use this focntion we need to increment in the step of 2
					}
					if (oInputDs.Tables.Contains("INPUT_MAIN"))
						if (oInputDs.Tables["INPUT_MAIN"].Rows.Count > 0)
						{
							if (OnnectObj.UpdateProject(ref oInputDs, ref sInputDsErrmsg) != Shared.NucleusEnumerators.ReturnCode_Nucleus.Succeded)
							{
								throw new Exception(sInputDsErrmsg);
							}
						}
				}
			}
			catch (Exception oExp)
			{
				sErr = oExp.Message;
				iRetVal = (int)Shared.NucleusEnumerators.ReturnCode_Nucleus.Failed;
				try
				{
					oTools.ErrorLog(oExp.ToString(), oExp.Message, "", this.Name, "WorkOrder");
				}
				catch
				{
				}
				goto Cleanup;
			}
			iRetVal = (int)Shared.NucleusEnumerators.ReturnCode_Nucleus.Succeded;
		Cleanup:
			return iRetVal;
		}
		/// <summary>
		/// Issues two queries per group in one GetData call: three groups give six queries and six
		/// tables. It binds the selected group's users through xtlGroup_Click, then ticks each user
		/// found in that group's partner table. Ticking after binding still shows, because the tree
		/// is bound to the table's DefaultView.
		/// </summary>
		private int populatealluserlist(ref string sErr)
		{
			string[] cFields = null;
			string sErrmsg = "";
			int iRetVal = -1;
			int iCnt = 0;
			int iColcnt = 0;
			try
			{
				if (oDsAvailGroup != null && oDsAvailGroup.Tables.Count > 0 && oDsAvailGroup.Tables[0].Rows.Count > 0)
				{
					cFields = new string[2 * oDsAvailGroup.Tables[0].Rows.Count];
					foreach (DataRow dr in oDsAvailGroup.Tables[0].Rows)
					{
						cFields[iCnt] = "*,SELECT DISTINCT ORDER_RESOURCES.LOGIN_NAME, USER_MSTR.USER_NAME, USER_GROUP_MSTR.GROUP_DESC, 0 AS ICHECK,'E' AS STATUS FROM  USER_GROUP_MSTR INNER JOIN USERS_IN_GROUP ON USER_GROUP_MSTR.GROUP_CODE = USERS_IN_GROUP.GROUP_CODE LEFT OUTER JOIN USER_MSTR ON USERS_IN_GROUP.LOGIN_NAME = USER_MSTR.LOGIN_NAME RIGHT OUTER JOIN ORDER_RESOURCES ON USERS_IN_GROUP.LOGIN_NAME = ORDER_RESOURCES.LOGIN_NAME WHERE(USER_GROUP_MSTR.GROUP_DESC =  N'" + oTools.CompileSQL(dr["GROUP_DESC"].ToString()) + "')AND (ORDER_RESOURCES.ORDER_ID=" + iSharedOrderId + ")";
						iCnt++;
						cFields[iCnt] = "*,SELECT  ORDER_RES_GROUP.LOGIN_NAME FROM  ORDER_RES_GROUP INNER JOIN  USER_GROUP_MSTR ON ORDER_RES_GROUP.USER_GROUP_ID = USER_GROUP_MSTR.GROUP_CODE   WHERE(ORDER_RES_GROUP.ORDER_ID = " + iSharedOrderId + ") AND(USER_GROUP_MSTR.GROUP_DESC =  N'" + oTools.CompileSQL(dr["GROUP_DESC"].ToString()) + "')";
						iCnt++;
					}
					iRetVal = oTools.GetData(oTools.Native, cFields, ref oDsAll, ref sErrmsg);
					if (iRetVal == (int)Shared.NucleusEnumerators.ReturnCode_Nucleus.Failed)
					{
						sErr = oTools.GetMessage(sErrmsg, (int)Shared.CommonFunctions.Calendars.WorkOrderResourcePool, true);
						iRetVal = (int)Shared.NucleusEnumerators.ReturnCode_Nucleus.Failed;
						goto Cleanup;
					}
					// Binds the user tree for the group FillAvailGroup just selected.
					xtlGroup_Click(this, null);
				}
			}
			catch (Exception oExp)
			{
				try
				{
					oTools.ErrorLog(oExp.ToString(), oExp.Message, "", this.Name, "WorkOrder");
				}
				catch
				{
				}
				goto Cleanup;
			}
			try
			{
				iColcnt = oDsAll.Tables.Count;
				for (int iCnst = 0; iCnst < iColcnt; iCnst++)
				{
					// Keys both tables of each pair on LOGIN_NAME so Find can test membership; a
					// duplicate or null login name makes the key throw, and the method returns 0.
					if (iCnst % 2 == 0)
					{
						oDsAll.Tables[iCnst].PrimaryKey = new DataColumn[] { (oDsAll.Tables[iCnst].Columns["LOGIN_NAME"]) };// User Group Users
						oDsAll.Tables[iCnst + 1].PrimaryKey = new DataColumn[] { (oDsAll.Tables[iCnst + 1].Columns["LOGIN_NAME"]) };// Order Group Users
						foreach (DataRow drs in oDsAll.Tables[iCnst].Rows)
						{
							if (oDsAll.Tables[iCnst + 1].Rows.Find(drs["LOGIN_NAME"]) != null)
							{
								drs["ICHECK"] = 1;
							}
						}
					}
				}
			}
			catch (Exception oExp)
			{
				iRetVal = 0;
				try
				{
					oTools.ErrorLog(oExp.ToString(), oExp.Message, "", this.Name, "WorkOrder");
				}
				catch
				{
				}
				goto Cleanup;
			}
			iRetVal = (int)Shared.NucleusEnumerators.ReturnCode_Nucleus.Succeded;
		Cleanup:
			return iRetVal;
		}
		/// <summary>
		/// Resets iCt, unbinds the user tree, then binds the even-indexed table whose first row's
		/// GROUP_DESC equals the selected group. If none matches, the list stays empty and iCt
		/// stays 0. An empty table throws on Rows[0], which ends the scan with whatever was bound
		/// so far.
		/// </summary>
		private void ShowUsers()
		{
			try
			{
				iCt = 0;
				xtlUsers.DataSource = null;
				if (oDsAll != null)
				{
					String sTreeSel = xtlGroup.Selection[0]["GROUP_DESC"].ToString();
					for (int p = 0; p < oDsAll.Tables.Count; p++)
					{
						if (p % 2 == 0)
						{
							if (oDsAll.Tables[p].Rows[0]["GROUP_DESC"].ToString().Equals(sTreeSel))
							{
								xtlUsers.DataSource = oDsAll.Tables[p].DefaultView;
								xtlUsers.KeyFieldName = "LOGIN_NAMe";
								iCt = p;
							}
						}
					}
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Focuses the next node whose column 1 text starts with cChar, ignoring case. It skips
		/// nodes already visited for this prefix, and after every match has been visited the cycle
		/// starts over. Example: with ANN, ABE and AMY, typing "A" three times focuses ANN, ABE and
		/// AMY, and a fourth "A" goes back to ANN. The filtered copy only counts matches; RowFilter
		/// LIKE ignores case by default, like the upper-case comparison.
		/// </summary>
		public void TypeSearch(ref TreeList xtlFind, string sField, DataTable oDtNew)
		{
			string sStr = string.Empty;
			DataTable odt = new DataTable();
			DataView oTempDw = new DataView(); ;
			try
			{
				odt = oDtNew.Copy();
				oTempDw = odt.DefaultView;
				foreach (TreeListNode xtlUser in xtlFind.Nodes)
				{
					sStr = xtlUser[1].ToString().ToUpper(); // To search String coneverted as upper case
					oTempDw.RowFilter = sField + " LIKE '" + oTools.CompileSQL(cChar) + "%'";
					// No row matches the prefix, so focus stays where it is.
					if (oTempDw.Count < 1) break;
					// Restarts the cycle once all matches have been visited or when the prefix
					// differs from the last search.
					if (iSearchCnt == oTempDw.Count || cStore != cChar)
					{
						iSearchCnt = 0;
						sArray.Clear();
					}
					if (sStr.StartsWith(cChar.ToUpper()))
					{
						if (sArray.Contains(xtlFind.Nodes.IndexOf(xtlUser)) == false)
						{
							iSearchCnt++;
							xtlFind.SetFocusedNode(xtlUser);
							iCount = xtlFind.Nodes.IndexOf(xtlUser);
							sArray.Add(iCount);
							cStore = cChar;
							break;
						}
					}
				}
			}
			catch (System.Exception oExp)
			{
				try
				{
					oTools.ErrorLog(oExp.ToString(), oExp.Message, "", this.Name, "WorkOrder");
				}
				catch
				{
				}
			}
		}
		/// <summary>
		/// Rebinds the user list to the selected group and posts any open cell edit.
		/// </summary>
		private void xtlGroup_SelectionChanged(object sender, EventArgs e)
		{
			try
			{
				xtlGroup.Refresh();
				if (xtlGroup.Nodes.Count != 0 && xtlGroup.Selection[0] != null)
				{
					ShowUsers();
					xtlUsers.PostEditor();
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// FillAvailGroup must run before Localise and the WEI manager setup; a result of -1 skips
		/// both, and the cursor and status message are always reset.
		/// </summary>
		private void frmResourcePool_Load(object sender, EventArgs e)
		{
			int iRetVal = -1;
			string sErr = "";
			Shared.WidowsXP.XPVisualize(this);
			tlcChk.ColumnEdit =rpiUserSelect;
			try
			{
				oTools.Localize(this, Shared.Enumerators.FormID.WorkOrderResourcePool);
				Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
				oTools.Msg(WMsg.MsgManager.GetMessage("M_16648"/*Loading Resource Pool..*/));
				iRetVal = FillAvailGroup(ref sErr);
				oTools.Msg();
				Cursor.Current = System.Windows.Forms.Cursors.Default;
				if (iRetVal == -1)
				{
					goto Cleanup;
				}
				Localise();
				Shared.CWEIManager iWEIManager = null;
				object mParent = null;
				iWEIManager = new Shared.CWEIManager(ref oTools);
				mParent = this;
				string sErrmsg = string.Empty;
				if (iWEIManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref mParent, ref sErrmsg) != (int)Shared.NucleusEnumerators.ReturnCode_Nucleus.Succeded)
				{
				}
			}
			catch
			{
			}
		Cleanup:
			Cursor.Current = System.Windows.Forms.Cursors.Default;
			oTools.Msg();
		}
		private void Localise()
		{
			// Localise all captions on this form
			string sCode = string.Empty;
			Shared.CGuiApi CGuiApi = new Shared.CGuiApi();
			System.Windows.Forms.Form gui = null;
			string sErr = string.Empty;
			try
			{
				gui = this;
				if (CGuiApi.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, ref gui, ref sErr) != (int)Shared.NucleusEnumerators.ReturnCode_Nucleus.Succeded) return;
			}
			catch
			{
			}
		}
		/// <summary>
		/// Users other than ADMIN need Update access on the order's project. PostEditor commits a
		/// pending checkbox edit so UpdateProjectRes reads the latest ICHECK values. Only a result
		/// of -1 shows sErr, and only a positive result raises eOnUpdateSucc and closes the form.
		/// </summary>
		private void btnOk_Click(object sender, EventArgs e)//Ok button
		{
			int iRetVal = -1;
			int iOrderPeriodType = -1;
			bool bCheck = false;
			string sErr = string.Empty;
			try
			{
				// To get Order Period Type
				Utilities.OrderTools orderTools = new Utilities.OrderTools(ref oTools);
				orderTools.GetGenokey(iSharedOrderId, ref iOrderPeriodType);
				if (!oTools.LoginName.ToUpper().Equals("ADMIN"))
				{
					bCheck = oCSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.PROJECTS, iSharedOrderId, oTools.LoginName, WSecurity.CSecurity.SecurityAccess.Update, ref sErr);
					if (!bCheck)
					{
						MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
						goto Cleanup;
					}
				}
				xtlUsers.PostEditor();
				oTools.Msg(WMsg.MsgManager.GetCaptions("M_8349" /*PROCESSING*/) + "...");
				Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
				iRetVal = UpdateProjectRes(ref sErr);
				if (iRetVal == -1)
				{
					MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
					goto Cleanup;
				}
				if (iRetVal > 0)
				{
					if (eOnUpdateSucc != null)
					{
						eOnUpdateSucc(this, new System.EventArgs());//for refresh main Ui after do some Action
					}
					this.Close();
				}
			}
			catch
			{
			}
		Cleanup:
			oTools.Msg();
			Cursor.Current = System.Windows.Forms.Cursors.Default;
		}

		#endregion
		/// <summary>
		/// AfterFocusNode, Click and SelectionChanged all lead to the same rebinding, so moving
		/// through the group tree by keyboard or mouse refreshes the user list.
		/// </summary>
		private void xtlGroup_AfterFocusNode(object sender, NodeEventArgs e)
		{
			try
			{
				xtlGroup_Click(sender, e);
			}
			catch (Exception oExp)
			{
				try
				{
					oTools.ErrorLog(oExp.ToString(), oExp.Message, "", this.Name, "Project Resource Pool");
				}
				catch
				{
				}
			}
		}
		private void xtlGroup_Click(object sender, EventArgs e)
		{
			try
			{
				xtlGroup_SelectionChanged(sender,e);
			}
			catch (Exception oExp)
			{
				try
				{
					oTools.ErrorLog(oExp.ToString(), oExp.Message, "", this.Name, "Project Resource Pool");
				}
				catch
				{
				}
			}

		}
		/// <summary>
		/// For Oracle, the check editor stores decimal 1 and 0 instead of the int values set in
		/// InitializeComponent.
		/// </summary>
		private void ChangeGridChekStates()
		{
			try
			{
				if (oTools.DB_Type == Shared.Enumerators.ControlData.DatabaseType.Oracle)
				{
					rpiUserSelect.ValueChecked = 1m;
					rpiUserSelect.ValueUnchecked = 0m;
				}
			}
			catch
			{
			}
		}

		#region ToolTip
		/// <summary>
		/// Shows the Shift + double-click hint on login and user name cells of the user tree, and
		/// only while a row is selected.
		/// </summary>
		private void toolTipController_GetActiveObjectInfo(object sender, DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e)
		{
			try
			{
				string s = string.Empty;
				if (e.SelectedControl == xtlUsers)
				{
					if (xtlUsers.Selection.Count < 1) return;
					TreeList xtree = (TreeList)e.SelectedControl;
					TreeListHitInfo xInfo = xtree.CalcHitInfo(e.ControlMousePosition);
					if (xInfo.HitInfoType == HitInfoType.Cell)
					{
						DevExpress.XtraTreeList.ViewInfo.TreeListCellToolTipInfo cellInfo = null;
						cellInfo = new DevExpress.XtraTreeList.ViewInfo.TreeListCellToolTipInfo(xInfo.Node, xInfo.Column, null);
						if (xInfo.Column == this.tlcNewUserName || xInfo.Column == this.tlcNewLoginName)
						{
							s = WMsg.MsgManager.GetMessage("M_16674"); //To View Details Shift + DoubleClick
							e.Info = new DevExpress.Utils.ToolTipControlInfo(cellInfo, s);
						}
					}
				}
			}
			catch
			{
			}
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Wires the user tree's key, mouse and double-click handlers that drive search and the
		/// details dialog. It also hooks the group tree's focus, selection and click events to the
		/// same rebinding, and timer1's Tick to the search.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmResourcePool));
			this.label22 = new System.Windows.Forms.Label();
			this.xtlUsers = new DevExpress.XtraTreeList.TreeList();
			this.tlcChk = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.rpiUserSelect = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.tlcNewLoginName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlcNewUserName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlcStatus = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.toolTipController = new DevExpress.Utils.ToolTipController();
			this.label25 = new System.Windows.Forms.Label();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.xtlGroup = new DevExpress.XtraTreeList.TreeList();
			this.tlcGroupCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlcGroupName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlcEdStatus = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.timer1 = new System.Windows.Forms.Timer();
			((System.ComponentModel.ISupportInitialize)(this.xtlUsers)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rpiUserSelect)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.xtlGroup)).BeginInit();
			this.SuspendLayout();
			// 
			// label22
			// 
			resources.ApplyResources(this.label22, "label22");
			this.label22.Name = "label22";
			// 
			// xtlUsers
			// 
			this.xtlUsers.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcChk,
            this.tlcNewLoginName,
            this.tlcNewUserName,
            this.tlcStatus});
			resources.ApplyResources(this.xtlUsers, "xtlUsers");
			this.xtlUsers.Name = "xtlUsers";
			this.xtlUsers.OptionsMenu.EnableColumnMenu = false;
			this.xtlUsers.OptionsMenu.EnableFooterMenu = false;
			this.xtlUsers.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.xtlUsers.OptionsView.ShowFocusedFrame = false;
			this.xtlUsers.OptionsView.ShowRoot = false;
			this.xtlUsers.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpiUserSelect});
			this.xtlUsers.ToolTipController = this.toolTipController;
			this.xtlUsers.DoubleClick += new System.EventHandler(this.xtlUsers_DoubleClick);
			this.xtlUsers.KeyDown += new System.Windows.Forms.KeyEventHandler(this.xtlUsers_KeyDown);
			this.xtlUsers.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.xtlUsers_KeyPress);
			this.xtlUsers.KeyUp += new System.Windows.Forms.KeyEventHandler(this.xtlUsers_KeyUp);
			this.xtlUsers.MouseDown += new System.Windows.Forms.MouseEventHandler(this.xtlUsers_MouseDown);
			// 
			// tlcChk
			// 
			resources.ApplyResources(this.tlcChk, "tlcChk");
			this.tlcChk.ColumnEdit = this.rpiUserSelect;
			this.tlcChk.FieldName = "ICHECK";
			this.tlcChk.Name = "tlcChk";
			this.tlcChk.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.tlcChk.OptionsColumn.ShowInCustomizationForm = false;
			// 
			// rpiUserSelect
			// 
			resources.ApplyResources(this.rpiUserSelect, "rpiUserSelect");
			this.rpiUserSelect.Name = "rpiUserSelect";
			this.rpiUserSelect.ValueChecked = 1;
			this.rpiUserSelect.ValueUnchecked = 0;
			this.rpiUserSelect.CheckStateChanged += new System.EventHandler(this.rpiUserSelect_CheckStateChanged);
			// 
			// tlcNewLoginName
			// 
			resources.ApplyResources(this.tlcNewLoginName, "tlcNewLoginName");
			this.tlcNewLoginName.FieldName = "LOGIN_NAME";
			this.tlcNewLoginName.Name = "tlcNewLoginName";
			this.tlcNewLoginName.OptionsColumn.AllowEdit = false;
			this.tlcNewLoginName.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.tlcNewLoginName.OptionsColumn.ShowInCustomizationForm = false;
			// 
			// tlcNewUserName
			// 
			resources.ApplyResources(this.tlcNewUserName, "tlcNewUserName");
			this.tlcNewUserName.FieldName = "USER_NAME";
			this.tlcNewUserName.Name = "tlcNewUserName";
			this.tlcNewUserName.OptionsColumn.AllowEdit = false;
			this.tlcNewUserName.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.tlcNewUserName.OptionsColumn.ShowInCustomizationForm = false;
			// 
			// tlcStatus
			// 
			resources.ApplyResources(this.tlcStatus, "tlcStatus");
			this.tlcStatus.FieldName = "STATUS";
			this.tlcStatus.Name = "tlcStatus";
			this.tlcStatus.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.tlcStatus.OptionsColumn.ShowInCustomizationForm = false;
			// 
			// toolTipController
			// 
			this.toolTipController.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController_GetActiveObjectInfo);
			// 
			// label25
			// 
			resources.ApplyResources(this.label25, "label25");
			this.label25.Name = "label25";
			// 
			// btnOk
			// 
			resources.ApplyResources(this.btnOk, "btnOk");
			this.btnOk.Name = "btnOk";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// xtlGroup
			// 
			this.xtlGroup.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcGroupCode,
            this.tlcGroupName,
            this.tlcEdStatus});
			resources.ApplyResources(this.xtlGroup, "xtlGroup");
			this.xtlGroup.Name = "xtlGroup";
			this.xtlGroup.OptionsBehavior.Editable = false;
			this.xtlGroup.OptionsMenu.EnableColumnMenu = false;
			this.xtlGroup.OptionsMenu.EnableFooterMenu = false;
			this.xtlGroup.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.xtlGroup.OptionsView.ShowFocusedFrame = false;
			this.xtlGroup.OptionsView.ShowRoot = false;
			this.xtlGroup.AfterFocusNode += new DevExpress.XtraTreeList.NodeEventHandler(this.xtlGroup_AfterFocusNode);
			this.xtlGroup.SelectionChanged += new System.EventHandler(this.xtlGroup_SelectionChanged);
			this.xtlGroup.Click += new System.EventHandler(this.xtlGroup_Click);
			this.xtlGroup.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.xtlGroup_KeyPress);
			// 
			// tlcGroupCode
			// 
			resources.ApplyResources(this.tlcGroupCode, "tlcGroupCode");
			this.tlcGroupCode.FieldName = "USER_GROUP_ID";
			this.tlcGroupCode.Name = "tlcGroupCode";
			this.tlcGroupCode.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.tlcGroupCode.OptionsColumn.ShowInCustomizationForm = false;
			// 
			// tlcGroupName
			// 
			resources.ApplyResources(this.tlcGroupName, "tlcGroupName");
			this.tlcGroupName.FieldName = "GROUP_DESC";
			this.tlcGroupName.Name = "tlcGroupName";
			this.tlcGroupName.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.tlcGroupName.OptionsColumn.ShowInCustomizationForm = false;
			// 
			// tlcEdStatus
			// 
			resources.ApplyResources(this.tlcEdStatus, "tlcEdStatus");
			this.tlcEdStatus.FieldName = "STATUS";
			this.tlcEdStatus.Name = "tlcEdStatus";
			this.tlcEdStatus.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.tlcEdStatus.OptionsColumn.ShowInCustomizationForm = false;
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// frmResourcePool
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.xtlGroup);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.xtlUsers);
			this.Controls.Add(this.label25);
			this.Controls.Add(this.label22);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmResourcePool";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.frmResourcePool_Load);
			((System.ComponentModel.ISupportInitialize)(this.xtlUsers)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rpiUserSelect)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.xtlGroup)).EndInit();
			this.ResumeLayout(false);

		}
	}

}
