using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Shared;

namespace Search
{
	/// <summary>
	/// The search dialogs of the other modules. Each Get_ shows the rows its name implies and
	/// returns 1 when the dialog ran (the chosen rows in Tables[0]; after Cancel a DataSet with no
	/// table) or -1 with the error in the message. Get_SelectUsers and Get_Genealogy return 0 on
	/// Cancel.
	/// </summary>
	public class CommomSearch
	{
		private Tools oTools;

		/// <summary>Get_Genealogy offers only the correspondence levels (DP_LEVEL_DOC.GENO_CORRES not 0).</summary>
		public bool ShowAllTypesOfCorrGeno;
		/// <summary>The life-cycle statuses already linked (Tables[0].STATUS_CODE), ticked in Get_LifeCycleStatus.</summary>
		public DataSet oDsTransmittalLCS;
		public int iFromProjectTransmittal;
		public bool bFromTransLCSLinking;

		public CommomSearch(ref Tools roTools)
		{
			oTools = roTools;
		}

		public int Get_Order(ref DataSet oDs, bool bMultiSelect, ref string sErrMsg)
		{
			return Pick("Select Project", false, ref oDs, ref sErrMsg, null, null,
				"SELECT ORDER_ID, ORDER_NO, ORDER_DESCRIPTION FROM ORDER_MASTER ORDER BY ORDER_NO");
		}

		public int Get_Order(ref DataSet oDs, bool bMultiSelect, ref string sErrMsg, string sFilter, bool bFlag)
		{
			return Get_Order(ref oDs, bMultiSelect, ref sErrMsg);
		}

		/// <summary>
		/// Edits the list of users in oDsUsers.Tables[0] (made with LOGIN_NAME, USER_NAME and ROW_STATUS
		/// when missing): the users ticked anew are added with ROW_STATUS 'A', listed users that are
		/// unticked are marked 'D' (rows still 'A' are removed). 1 on OK, 0 on Cancel.
		/// </summary>
		public int Get_SelectUsers(ref DataSet oDsUsers, ref string sErrMsg, bool bSingleSelect)
		{
			try
			{
				if (oDsUsers == null)
				{
					oDsUsers = new DataSet();
				}
				if (oDsUsers.Tables.Count == 0)
				{
					oDsUsers.Tables.Add();
				}
				DataTable oDtUsers = oDsUsers.Tables[0];
				foreach (string sColumn in new string[] { "LOGIN_NAME", "USER_NAME", "ROW_STATUS" })
				{
					if (!oDtUsers.Columns.Contains(sColumn))
					{
						oDtUsers.Columns.Add(sColumn, typeof(string));
					}
				}
				Dictionary<string, DataRow> oListed = new Dictionary<string, DataRow>(StringComparer.OrdinalIgnoreCase);
				foreach (DataRow oDr in oDtUsers.Rows)
				{
					oListed[oDr["LOGIN_NAME"].ToString().Trim()] = oDr;
				}
				List<string> lstTicked = new List<string>();
				foreach (KeyValuePair<string, DataRow> oPair in oListed)
				{
					if (oPair.Value["ROW_STATUS"].ToString() != "D")
					{
						lstTicked.Add(oPair.Key);
					}
				}
				DataTable oDtChosen = Choose("Select Users", true, "LOGIN_NAME", lstTicked,
					"SELECT LOGIN_NAME, USER_NAME FROM USER_MSTR ORDER BY LOGIN_NAME");
				if (oDtChosen == null)
				{
					return 0;
				}
				HashSet<string> oChosen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
				foreach (DataRow oDr in oDtChosen.Rows)
				{
					string sLogin = oDr["LOGIN_NAME"].ToString().Trim();
					oChosen.Add(sLogin);
					DataRow oDrListed;
					if (!oListed.TryGetValue(sLogin, out oDrListed))
					{
						DataRow oDrNew = oDtUsers.NewRow();
						oDrNew["LOGIN_NAME"] = oDr["LOGIN_NAME"];
						oDrNew["USER_NAME"] = oDr["USER_NAME"];
						oDrNew["ROW_STATUS"] = "A";
						oDtUsers.Rows.Add(oDrNew);
					}
					else if (oDrListed["ROW_STATUS"].ToString() == "D")
					{
						oDrListed["ROW_STATUS"] = "O";
					}
				}
				foreach (KeyValuePair<string, DataRow> oPair in oListed)
				{
					if (!oChosen.Contains(oPair.Key))
					{
						if (oPair.Value["ROW_STATUS"].ToString() == "A")
						{
							oDtUsers.Rows.Remove(oPair.Value);
						}
						else
						{
							oPair.Value["ROW_STATUS"] = "D";
						}
					}
				}
				return 1;
			}
			catch (Exception ex)
			{
				return Failed(ex, "Get_SelectUsers", ref sErrMsg);
			}
		}

		public int Get_SelectUsers(ref DataSet oDsUsers, ref string sErrMsg, bool bSingleSelect, object oReserved)
		{
			return Get_SelectUsers(ref oDsUsers, ref sErrMsg, bSingleSelect);
		}

		public int Get_BoardCode(ref DataSet oDs, ref string sErrMsg)
		{
			return Pick("Select Board", false, ref oDs, ref sErrMsg, null, null,
				"SELECT BOARD_CODE, DESCRIPTION, CHAIRMAN, CONVENOR FROM BOARD_MSTR ORDER BY BOARD_CODE");
		}

		/// <summary>
		/// Picks genealogy levels of the object (LevelManager: the document levels). With bSingle one
		/// level: its key and GENEALOGY_STRING; otherwise ticked levels: their count and their strings
		/// joined with commas. The rows (GENO_KEY, GENEALOGY_STRING, LEVEL_DESCRIPTION) come back in
		/// oDtRows. 1 on OK, 0 on Cancel.
		/// </summary>
		public int Get_Genealogy(Enumerators.Objects eObject, bool bSingle, ref int iGenoKey, ref string sGenealogy, ref DataTable oDtRows, ref string sErrMsg)
		{
			try
			{
				int iObject = eObject == Enumerators.Objects.LevelManager ? (int)Enumerators.Objects.Document : (int)eObject;
				string sSql = "SELECT G.GENO_KEY, G.GENEALOGY_STRING, G.LEVEL_DESCRIPTION FROM GENEALOGY G WHERE G.OBJECT = @OBJECT";
				if (ShowAllTypesOfCorrGeno)
				{
					sSql += " AND G.GENO_KEY IN (SELECT GENO_KEY FROM DP_LEVEL_DOC WHERE GENO_CORRES <> 0)";
				}
				DataTable oDtChosen = Choose("Select Genealogy", !bSingle, null, null, sSql + " ORDER BY G.GENEALOGY_STRING", "@OBJECT", iObject);
				if (oDtChosen == null)
				{
					return 0;
				}
				oDtRows = oDtChosen;
				List<string> lstStrings = new List<string>();
				foreach (DataRow oDr in oDtChosen.Rows)
				{
					lstStrings.Add(oDr["GENEALOGY_STRING"].ToString());
				}
				sGenealogy = string.Join(",", lstStrings.ToArray());
				if (bSingle)
				{
					iGenoKey = oDtChosen.Rows.Count > 0 ? Convert.ToInt32(oDtChosen.Rows[0]["GENO_KEY"]) : 0;
				}
				else
				{
					iGenoKey = oDtChosen.Rows.Count;
				}
				return 1;
			}
			catch (Exception ex)
			{
				return Failed(ex, "Get_Genealogy", ref sErrMsg);
			}
		}

		public int Get_GroupUsers(ref DataSet oDs, ref string sErrMsg)
		{
			return Pick("Select User", false, ref oDs, ref sErrMsg, null, null,
				"SELECT DISTINCT UM.LOGIN_NAME, UM.USER_NAME FROM USER_MSTR UM INNER JOIN USERS_IN_GROUP UIG ON UIG.LOGIN_NAME = UM.LOGIN_NAME ORDER BY UM.LOGIN_NAME");
		}

		public int Get_Customer(ref DataSet oDs, ref string sErrMsg)
		{
			return Pick("Select Customer", false, ref oDs, ref sErrMsg, null, null,
				"SELECT CUSTOMER_CODE, CUSTOMER_NAME FROM CUSTOMER_MSTR ORDER BY CUSTOMER_CODE");
		}

		public int Get_Vendor(ref DataSet oDs, ref string sErrMsg)
		{
			return Pick("Select Vendors", true, ref oDs, ref sErrMsg, null, null,
				"SELECT VENDOR_CODE, VENDOR_NAME FROM VENDOR_HDR_MST ORDER BY VENDOR_CODE");
		}

		public int Get_OtherUnit(ref DataSet oDs, ref string sErrMsg)
		{
			return Pick("Select Other Unit", false, ref oDs, ref sErrMsg, null, null,
				"SELECT OTHER_UNIT_CODE, OTHER_UNIT_NAME FROM OTHER_UNIT_MSTR ORDER BY OTHER_UNIT_CODE");
		}

		public int Get_Discipline(ref DataSet oDs, int iType, ref string sErrMsg)
		{
			return Pick("Select Discipline", false, ref oDs, ref sErrMsg, null, null,
				"SELECT DISPLN_CODE, DISPLN_DESC FROM DISCIPLINE_MSTR ORDER BY DISPLN_CODE");
		}

		/// <summary>An area code of the area master.</summary>
		public int Get_ProjectArea(ref DataSet oDs, ref string sErrMsg)
		{
			return Pick("Select Area", false, ref oDs, ref sErrMsg, null, null,
				"SELECT AREA_CODE, AREA_DESCRIPTION FROM AREA_MSTR ORDER BY AREA_CODE");
		}

		/// <summary>An area of the project numbered sOrderNo.</summary>
		public int Get_ProjectArea(string sOrderNo, ref DataSet oDs, ref string sErrMsg)
		{
			return Pick("Select Area", false, ref oDs, ref sErrMsg, null, null,
				"SELECT OA.AREA_CODE, OA.AREA_DESCRIPTION FROM ORDER_AREA OA INNER JOIN ORDER_MASTER OM ON OM.ORDER_ID = OA.ORDER_ID " +
				"WHERE OM.ORDER_NO = @ORDER_NO ORDER BY OA.AREA_CODE", "@ORDER_NO", sOrderNo);
		}

		/// <summary>A system of the project's structure.</summary>
		public int Get_OrderStructure(ref int iOrderId, ref DataSet oDs, ref string sErrMsg, ref Tools roTools)
		{
			return Pick("Select System", false, ref oDs, ref sErrMsg, null, null,
				"SELECT ORD_SYS_ID, SYSTEM_CODE FROM ORDER_SYSTEM WHERE ORDER_ID = @ORDER_ID ORDER BY SYSTEM_CODE", "@ORDER_ID", iOrderId);
		}

		/// <summary>Ticked internal status codes of the project (INTR_STAT_CODE, INTR_STAT_DESC).</summary>
		public int Get_InternalStatus(ref DataSet oDs, ref string sErrMsg, int iOrderId)
		{
			return Pick("Select Internal Status", true, ref oDs, ref sErrMsg, null, null,
				"SELECT INT_STATUS_CODE AS INTR_STAT_CODE, INT_STATUS_DESC AS INTR_STAT_DESC FROM ORDER_INT_STATUS_CODES " +
				"WHERE ORDER_ID = @ORDER_ID ORDER BY INT_STATUS_CODE", "@ORDER_ID", iOrderId);
		}

		/// <summary>
		/// The project's life-cycle statuses (STATUS_CODE, STATUS_DESC); those of oDsTransmittalLCS
		/// start ticked, so the ticked rows are the whole new list.
		/// </summary>
		public int Get_LifeCycleStatus(int iObjectType, int iOrgSlno, int iOrderId, ref DataSet oDs, ref string sErrMsg, bool bMultiSelect)
		{
			List<string> lstLinked = new List<string>();
			if (oDsTransmittalLCS != null && oDsTransmittalLCS.Tables.Count > 0 && oDsTransmittalLCS.Tables[0].Columns.Contains("STATUS_CODE"))
			{
				foreach (DataRow oDr in oDsTransmittalLCS.Tables[0].Rows)
				{
					lstLinked.Add(oDr["STATUS_CODE"].ToString());
				}
			}
			return Pick("Select Life Cycle Status", bMultiSelect, ref oDs, ref sErrMsg, "STATUS_CODE", lstLinked,
				"SELECT OL.STATUS_CODE, LSM.STATUS_DESC FROM ORDER_LCS OL LEFT JOIN LIFECYCLE_STATUS_MASTER LSM ON LSM.STATUS_CODE = OL.STATUS_CODE " +
				"WHERE OL.ORDER_ID = @ORDER_ID ORDER BY OL.STATUS_CODE", "@ORDER_ID", iOrderId);
		}

		public int Get_Part_Group(ref DataSet oDs, ref string sErrMsg)
		{
			return Pick("Select Part Group", false, ref oDs, ref sErrMsg, null, null,
				"SELECT PG.GROUP_ID, PG.GROUP_CODE, PG.GROUP_DESC, PG.IDENTIFIER_CODE, PG.PART_GENO_KEY, G.GENEALOGY_STRING " +
				"FROM PART_GROUP_MSTR PG LEFT JOIN GENEALOGY G ON G.GENO_KEY = PG.PART_GENO_KEY ORDER BY PG.GROUP_CODE");
		}

		public int Get_UOM(ref DataSet oDs, ref string sErrMsg)
		{
			return Pick("Select Unit of Measure", false, ref oDs, ref sErrMsg, null, null,
				"SELECT UOM_CODE, UOM_DESC FROM UOM_MSTR ORDER BY UOM_CODE");
		}

		/// <summary>Shows the query's rows; oDs gets the chosen rows in Tables[0], or no table after Cancel.</summary>
		private int Pick(string sHeading, bool bTick, ref DataSet oDs, ref string sErrMsg, string sTickColumn, IEnumerable<string> aTicked, string sSql, params object[] aParams)
		{
			try
			{
				DataTable oDtChosen = Choose(sHeading, bTick, sTickColumn, aTicked, sSql, aParams);
				oDs = new DataSet();
				if (oDtChosen != null)
				{
					oDs.Tables.Add(oDtChosen);
				}
				return 1;
			}
			catch (Exception ex)
			{
				return Failed(ex, "Pick", ref sErrMsg);
			}
		}

		/// <summary>The chosen rows of the query (those whose sTickColumn is in aTicked start ticked), or null after Cancel.</summary>
		private DataTable Choose(string sHeading, bool bTick, string sTickColumn, IEnumerable<string> aTicked, string sSql, params object[] aParams)
		{
			using (frmGridDialog oFrm = new frmGridDialog())
			{
				oFrm.Text = sHeading;
				oFrm.ShowRows(frmGridDialog.Query(oTools, sSql, aParams), bTick);
				if (bTick && aTicked != null)
				{
					oFrm.Tick(sTickColumn, aTicked);
				}
				if (oFrm.ShowDialog() != DialogResult.OK)
				{
					return null;
				}
				return oFrm.ChosenRows();
			}
		}

		private int Failed(Exception ex, string sMethod, ref string sErrMsg)
		{
			sErrMsg = ex.Message;
			try
			{
				oTools.ErrorLog(ex.ToString(), ex.Message, sMethod, "CommomSearch", "Search");
			}
			catch
			{
			}
			return -1;
		}
	}
}
