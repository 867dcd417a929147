using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using Shared;
using static Shared.NucleusEnumerators;
using static Shared.NucleusEnumerators.Project;

namespace Nucleus_GateWay
{
	/// <summary>
	/// The update gateway of a project: hands the screens empty input tables (INPUT_MAIN and the ADD_, UPDATE_,
	/// REMOVE_ tables of a process), applies the rows they fill to the database in one transaction, and reads
	/// the parts of a project the screens ask for.
	/// </summary>
	public partial class cProject
	{
		/// <summary>Process ids of the schema calls that are the gateway's own.</summary>
		public enum SchemaOperation
		{
			Select = 62
		}

		private Tools oTools;

		public cProject(ref Tools roTools)
		{
			oTools = roTools;
		}

		#region Schema

		/// <summary>Empty input tables: INPUT_MAIN and the tables of each process id asked, every column as text.</summary>
		public ReturnCode_Nucleus GetSchemaUpdateProject(ref DataSet rDs, int[] aiProcessIds, ref string rsMsg)
		{
			try
			{
				rDs = new DataSet();
				AddTable(rDs, "INPUT_MAIN", sMainColumns);
				foreach (int iProcessId in aiProcessIds)
				{
					string sTables;
					if (!ProcessTables().TryGetValue(iProcessId, out sTables))
					{
						rsMsg = "The update gateway has no process " + iProcessId + ".";
						return ReturnCode_Nucleus.Failure;
					}
					foreach (string sTable in sTables.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
						if (!rDs.Tables.Contains(sTable))
							AddTable(rDs, sTable, aSteps.First(o => o.sTable == sTable).sColumns);
				}
				return ReturnCode_Nucleus.Success;
			}
			catch (Exception ex)
			{
				rsMsg = ex.Message;
				oTools.ErrorLog(ex.ToString(), ex.Message, "GetSchemaUpdateProject", "cProject", "Nucleus_GateWay");
				return ReturnCode_Nucleus.Failure;
			}
		}

		private static void AddTable(DataSet oDs, string sTable, string sColumns)
		{
			DataTable oDt = oDs.Tables.Add(sTable);
			oDt.Locale = CultureInfo.InvariantCulture;
			oDt.Columns.Add("PROCESS_ID");
			foreach (string sColumn in sColumns.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
				oDt.Columns.Add(sColumn);
		}

		public ReturnCode_Nucleus GetSchemaCopyPasteProject(ref DataSet rDs, ref string rsMsg)
		{
			rDs = new DataSet();
			AddTable(rDs, "INPUT_MAIN", "ORDER_ID,ORDER_NO,ORDER_DESCRIPTION,START_DATE,END_DATE,DESTINATION_ORDER_ID");
			return ReturnCode_Nucleus.Success;
		}

		public ReturnCode_Nucleus GetSchemaBulkImportArea(ref DataSet rDs, ref string rsMsg)
		{
			rDs = new DataSet();
			AddTable(rDs, "INPUT_MAIN", "ORDER_ID,PARENT_ORD_AREA_ID");
			foreach (string sTable in new[] { "INPUT_AREA_DTL", "INPUT_AREA_RESOURCES" })
				AddTable(rDs, sTable, aSteps.First(o => o.sTable == sTable).sColumns);
			return ReturnCode_Nucleus.Success;
		}

		public ReturnCode_Nucleus GetSchemaManageGroupWiseTransmittalTypeForProject(ref DataSet rDs, ref string rsMsg)
		{
			rDs = new DataSet();
			AddTable(rDs, "INPUT_MAIN", "ORDER_ID");
			AddTable(rDs, "INPUT_TRANS_TYPE_CODE_ADD", aSteps.First(o => o.sTable == "INPUT_TRANS_TYPE_CODE_ADD").sColumns);
			return ReturnCode_Nucleus.Successful;
		}

		#endregion

		#region Update

		private cDatabase oDb;
		private DataSet oDsInput;
		private HashSet<string> oReplaced;

		/// <summary>
		/// Applies the input tables in one transaction. Each INPUT_MAIN row is a process: it writes the order's own
		/// columns (a new order when ORDER_ID is empty: the new ORDER_ID is written back) and owns the rows of the
		/// other tables with its PROCESS_ID. Generated keys are written back into the input rows. When rows fail,
		/// nothing is kept: the result is Fail with the first message, and the table PROCESS_DETAILS lists them.
		/// </summary>
		public ReturnCode_Nucleus UpdateProject(ref DataSet rDs, ref string rsMsg)
		{
			DataTable oDtDetails = new DataTable("PROCESS_DETAILS");
			foreach (string sColumn in new[] { "PROCESS_ID", "TABLE_NAME", "ROW_NO", "DESCRIPTION" })
				oDtDetails.Columns.Add(sColumn);
			oDb = new cDatabase(oTools);
			oDsInput = rDs;
			oReplaced = new HashSet<string>();
			try
			{
				if (rDs.Tables.Contains("PROCESS_DETAILS"))
					rDs.Tables.Remove("PROCESS_DETAILS");
				DataTable oDtMain = rDs.Tables["INPUT_MAIN"];
				if (oDtMain == null || (oDtMain.Rows.Count == 0 && aSteps.Any(o => oDsInput.Tables.Contains(o.sTable) && oDsInput.Tables[o.sTable].Rows.Count > 0)))
					throw new Exception("INPUT_MAIN holds no process.");
				if (!oDtMain.Columns.Contains("_PROCESS_STATUS_"))
					oDtMain.Columns.Add("_PROCESS_STATUS_", typeof(string));

				oDb.Begin();
				foreach (DataRow oMain in oDtMain.Rows)
				{
					int iErrors = oDtDetails.Rows.Count;
					if (Run(oDtDetails, oMain, () => ApplyMain(oMain)))
					{
						foreach (Step oStep in aSteps)
						{
							if (!rDs.Tables.Contains(oStep.sTable))
								continue;
							foreach (DataRow oRow in rDs.Tables[oStep.sTable].Rows.Cast<DataRow>().ToList())
								if (oRow.RowState != DataRowState.Deleted && Owner(oRow) == oMain)
									Run(oDtDetails, oRow, () => Apply(oStep, oRow, oMain));
						}
					}
					oMain["_PROCESS_STATUS_"] = oDtDetails.Rows.Count > iErrors ? "-1" : "1";
				}

				if (oDtDetails.Rows.Count > 0)
				{
					oDb.Rollback();
					rDs.Tables.Add(oDtDetails);
					rsMsg = oDtDetails.Rows[0]["DESCRIPTION"].ToString();
					return ReturnCode_Nucleus.Fail;
				}
				oDb.Commit();
				return ReturnCode_Nucleus.Success;
			}
			catch (Exception ex)
			{
				oDb.Rollback();
				rsMsg = ex.Message;
				oTools.ErrorLog(ex.ToString(), ex.Message, "UpdateProject", "cProject", "Nucleus_GateWay");
				return ReturnCode_Nucleus.Fail;
			}
		}

		/// <summary>Applies one input row; a failure becomes a row of PROCESS_DETAILS.</summary>
		private bool Run(DataTable oDtDetails, DataRow oRow, Action oApply)
		{
			try
			{
				oApply();
				return true;
			}
			catch (Exception ex)
			{
				DataTable oDt = oRow.Table;
				string sValues = string.Join(", ", oDt.Columns.Cast<DataColumn>().Where(o => o.ColumnName != "PROCESS_ID" && oRow[o] != DBNull.Value)
					.Select(o => o.ColumnName + " = " + oRow[o]));
				oDtDetails.Rows.Add(oRow["PROCESS_ID"], oDt.TableName, oDt.Rows.IndexOf(oRow) + 1, oDt.TableName + " (" + sValues + "): " + ex.Message);
				return false;
			}
		}

		/// <summary>The INPUT_MAIN row with the same PROCESS_ID as the row, or else the first.</summary>
		private DataRow Owner(DataRow oRow)
		{
			DataTable oDtMain = oDsInput.Tables["INPUT_MAIN"];
			foreach (DataRow oMain in oDtMain.Rows)
				if (oMain["PROCESS_ID"].ToString() == oRow["PROCESS_ID"].ToString())
					return oMain;
			return oDtMain.Rows[0];
		}

		/// <summary>The order's own columns of INPUT_MAIN go to ORDER_MASTER; without ORDER_ID a new order is inserted.</summary>
		private void ApplyMain(DataRow oMain)
		{
			Dictionary<string, object> oValues = Values(oMain, null);
			oValues.Remove("ORDER_ID");
			if (cDatabase.ToInt(oMain["ORDER_ID"]) > 0)
			{
				oValues["ORDER_ID"] = oMain["ORDER_ID"];
				Update("ORDER_MASTER", new[] { "ORDER_ID" }, oValues);
				return;
			}
			if (!oValues.ContainsKey("ORDER_NO"))
				throw new Exception("The process names no order.");
			oValues["CREATED_BY"] = oTools.LoginName;
			oValues["CREATED_ON"] = DateTime.Now;
			oMain["ORDER_ID"] = Insert("ORDER_MASTER", oValues, "ORDER_ID");
		}

		/// <summary>The set values of an input row under their database names (PROCESS_ID left out).</summary>
		private static Dictionary<string, object> Values(DataRow oRow, Step oStep)
		{
			Dictionary<string, object> oValues = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
			foreach (DataColumn oCol in oRow.Table.Columns)
				if (oCol.ColumnName != "PROCESS_ID" && oRow[oCol] != DBNull.Value)
					oValues[oCol.ColumnName] = oRow[oCol];
			if (oStep != null && oStep.sRename != null)
			{
				string[] asRename = oStep.sRename.Split('=');
				if (oValues.ContainsKey(asRename[0]))
				{
					oValues[asRename[1]] = oValues[asRename[0]];
					oValues.Remove(asRename[0]);
				}
			}
			return oValues;
		}

		private void Apply(Step oStep, DataRow oRow, DataRow oMain)
		{
			Dictionary<string, object> oValues = Values(oRow, oStep);
			if (oStep.sLink != null)
				Link(oStep, oRow, oValues);
			foreach (string sColumn in new[] { "ORDER_ID", "PARENT_ORD_AREA_ID" })
				if (!oValues.ContainsKey(sColumn) && oMain.Table.Columns.Contains(sColumn) && oMain[sColumn] != DBNull.Value)
					oValues[sColumn] = oMain[sColumn];
			// The custom properties of an order saved for the first time name it by the id it had: none.
			if (oStep.sTable == "ORDER_CUSTOM_PROPERTY" && cDatabase.ToInt(Value(oValues, "OBJECT_ID")) <= 0 && Value(oValues, "OBJECT_TYPE").ToString() == ((int)ObjectType.ProjectEdit).ToString())
				oValues["OBJECT_ID"] = oValues["ORDER_ID"];

			// An operation set to no mail template only has its saved link removed.
			if (oStep.sTable == "ADD_TRANS_TYPE_MAIL_TMPL" && cDatabase.ToInt(Value(oValues, "MAIL_TMPL_ID")) <= 0)
				return;
			if (oStep.cOp != 'A')
			{
				foreach (string sKey in oStep.asKeys)
					if (!oValues.ContainsKey(sKey))
						throw new Exception(sKey + " is missing.");
			}
			switch (oStep.cOp)
			{
				case 'U':
					Update(oStep.sDbTable, oStep.asKeys, oValues);
					if (oStep.sTable == "UPDATE_AREA" && oRow["EXTEND_TO_CHILD"].ToString() == "1")
						foreach (int iArea in SubAreas(oValues["ORD_AREA_ID"]))
							oDb.Execute("UPDATE ORDER_AREA SET WF_TEAM_ID = @WF_TEAM_ID, FILTER_TASK_RES_AREA = @FILTER WHERE ORD_AREA_ID = @ORD_AREA_ID",
								"@WF_TEAM_ID", cDatabase.ToDb(oRow["WF_TEAM_ID"], typeof(int)), "@FILTER", cDatabase.ToInt(oRow["FILTER_TASK_RES_AREA"]), "@ORD_AREA_ID", iArea);
					break;
				case 'R':
					List<object> oIds = new List<object> { oValues[oStep.asKeys[0]] };
					if (oStep.sTable == "REMOVE_AREA")
					{
						// A removed area takes its sub-areas along, or else hands them to its own parent.
						if (oRow["DELETE_SUB_AREA"].ToString() == "1")
							oIds.AddRange(SubAreas(oIds[0]).Cast<object>());
						else
							oDb.Execute("UPDATE ORDER_AREA SET PARENT_ORD_AREA_ID = @PARENT WHERE PARENT_ORD_AREA_ID = @ID", "@ID", oIds[0],
								"@PARENT", oDb.Scalar("SELECT PARENT_ORD_AREA_ID FROM ORDER_AREA WHERE ORD_AREA_ID = @ID", "@ID", oIds[0]));
					}
					foreach (object oId in oIds)
					{
						oValues[oStep.asKeys[0]] = oId;
						if (oStep.sTable == "REMOVE_CUSTOM_RULE_DTL")
							oDb.Execute("DELETE FROM ORDER_RULE_CUSTOM_LOV_DTLS WHERE CUSTOM_RULE_ID IN (SELECT CUSTOM_RULE_ID FROM ORDER_RULE_CUSTOM_DTLS " +
								"WHERE RULE_ID = @RULE_ID AND CLASS_ID = @CLASS_ID AND CHAR_ID = @CHAR_ID)", "@RULE_ID", oValues["RULE_ID"], "@CLASS_ID", oValues["CLASS_ID"], "@CHAR_ID", oValues["CHAR_ID"]);
						else if (oStep.sCascade != null)
							foreach (string sTable in oStep.sCascade.Split(','))
								Delete(sTable, oStep.asKeys, oValues);
						Delete(oStep.sDbTable, oStep.asKeys, oValues);
					}
					break;
				case 'S':
					// The first row of a key replaces what is stored under it; the next rows of that key add to it.
					string sKey = string.Join("|", oStep.asKeys.Select(o => oValues[o].ToString()));
					if (oReplaced.Add(oStep.sTable + "|" + sKey))
						Delete(oStep.sDbTable, oStep.asKeys, oValues);
					Insert(oStep.sDbTable, oValues);
					break;
				default:
					if (oStep.sSerial != null)
					{
						string[] asSerial = oStep.sSerial.Split('=');
						oValues[asSerial[0]] = oDb.NextId(oStep.sDbTable, asSerial[0], asSerial[1], oValues[asSerial[1]]);
					}
					if (oStep.sDbTable == "ORDER_RULE_CUSTOM_DTLS")
					{
						AddCustomRuleDetail(oValues);
						break;
					}
					if (oStep.asKeys.Length > 0)
						WriteBack(oRow, oStep.asKeys[0], Insert(oStep.sDbTable, oValues, oStep.asKeys[0]));
					else
						Insert(oStep.sDbTable, oValues);
					break;
			}
		}

		private static void WriteBack(DataRow oRow, string sColumn, object oValue)
		{
			if (!oRow.Table.Columns.Contains(sColumn))
				oRow.Table.Columns.Add(sColumn);
			oRow[sColumn] = oValue;
		}

		/// <summary>Takes a key from the parent input row of the same process whose match column holds the row's value.</summary>
		private void Link(Step oStep, DataRow oRow, Dictionary<string, object> oValues)
		{
			// TARGET=PARENT_TABLE.PARENT_KEY:MATCH=PARENT_MATCH
			string[] asLink = oStep.sLink.Split('=', '.', ':');
			if (oValues.ContainsKey(asLink[0]) && !oStep.bAlwaysLink)
				return;
			DataTable oDtParent = oDsInput.Tables[asLink[1]];
			DataRow oParent = oDtParent == null || !oRow.Table.Columns.Contains(asLink[3]) || oRow[asLink[3]] == DBNull.Value ? null : oDtParent.Rows.Cast<DataRow>().FirstOrDefault(o =>
				o.RowState != DataRowState.Deleted && o["PROCESS_ID"].ToString() == oRow["PROCESS_ID"].ToString()
				&& oDtParent.Columns.Contains(asLink[2]) && o[asLink[2]] != DBNull.Value && o[asLink[4]].ToString() == oRow[asLink[3]].ToString());
			if (oParent != null)
				oValues[asLink[0]] = oParent[asLink[2]];
			else if (oStep.bAlwaysLink)
				throw new Exception("No " + asLink[1] + " row has " + asLink[4] + " = " + oRow[asLink[3]] + ".");
		}

		/// <summary>One custom characteristic of a rule: its detail row once, and a list-of-values row for each LOV_ID.</summary>
		private void AddCustomRuleDetail(Dictionary<string, object> oValues)
		{
			if (!oValues.ContainsKey("OBJECT_TYPE"))
				oValues["OBJECT_TYPE"] = 0;
			object oId = oDb.Scalar("SELECT CUSTOM_RULE_ID FROM ORDER_RULE_CUSTOM_DTLS WHERE RULE_ID = @RULE_ID AND CLASS_ID = @CLASS_ID AND CHAR_ID = @CHAR_ID " +
				"AND OBJECT_TYPE = @OBJECT_TYPE", "@RULE_ID", Value(oValues, "RULE_ID"), "@CLASS_ID", Value(oValues, "CLASS_ID"), "@CHAR_ID", Value(oValues, "CHAR_ID"),
				"@OBJECT_TYPE", oValues["OBJECT_TYPE"]);
			bool bLov = cDatabase.ToDb(Value(oValues, "LOV_ID"), typeof(int)) != DBNull.Value;
			if (oId == null || oId == DBNull.Value)
			{
				oValues["LOV_TYPE"] = bLov ? 1 : 0;
				oId = Insert("ORDER_RULE_CUSTOM_DTLS", oValues, "CUSTOM_RULE_ID");
			}
			if (bLov)
				Insert("ORDER_RULE_CUSTOM_LOV_DTLS", new Dictionary<string, object> { { "CUSTOM_RULE_ID", oId }, { "LOV_ID", oValues["LOV_ID"] } });
		}

		private static object Value(Dictionary<string, object> oValues, string sKey)
		{
			object oValue;
			return oValues.TryGetValue(sKey, out oValue) ? oValue : DBNull.Value;
		}

		/// <summary>The areas below an area, at any depth.</summary>
		private List<int> SubAreas(object oArea)
		{
			List<int> oIds = new List<int>();
			Queue<object> oQueue = new Queue<object>(new[] { oArea });
			while (oQueue.Count > 0)
				foreach (DataRow oRow in oDb.Fill("AREA", "SELECT ORD_AREA_ID FROM ORDER_AREA WHERE PARENT_ORD_AREA_ID = @ID", "@ID", oQueue.Dequeue()).Rows)
				{
					oIds.Add(Convert.ToInt32(oRow[0]));
					oQueue.Enqueue(oRow[0]);
				}
			return oIds;
		}

		/// <summary>
		/// Inserts the values that are columns of the table (unset and empty non-text values take the table's default).
		/// With sKey, the table's identity column, the database gives the key: it is returned and set in the values.
		/// </summary>
		private int Insert(string sTable, Dictionary<string, object> oValues, string sKey = null)
		{
			if (sKey != null)
				oValues.Remove(sKey);
			List<string> oColumns = new List<string>();
			List<object> oParams = new List<object>();
			foreach (KeyValuePair<string, object> oPair in oValues)
			{
				DataRow oCol = oDb.Column(sTable, oPair.Key);
				object oValue = oCol == null ? DBNull.Value : cDatabase.ToDb(oPair.Value, (Type)oCol["DataType"]);
				if (oValue == DBNull.Value)
					continue;
				oColumns.Add(oCol["ColumnName"].ToString());
				oParams.Add("@" + oCol["ColumnName"]);
				oParams.Add(oValue);
			}
			oDb.Execute("INSERT INTO " + sTable + " (" + string.Join(", ", oColumns) + ") VALUES (" + string.Join(", ", oColumns.Select(o => "@" + o)) + ")", oParams.ToArray());
			if (sKey == null)
				return 0;
			int iId = Convert.ToInt32(oDb.Scalar("SELECT @@IDENTITY"));
			oValues[sKey] = iId;
			return iId;
		}

		/// <summary>Sets the values that are columns of the table on the row of the keys (and of the order); empty text clears a column that may be empty.</summary>
		private void Update(string sTable, string[] asKeys, Dictionary<string, object> oValues)
		{
			List<string> oSet = new List<string>();
			List<object> oParams = new List<object>();
			foreach (KeyValuePair<string, object> oPair in oValues)
			{
				DataRow oCol = oDb.Column(sTable, oPair.Key);
				if (oCol == null || asKeys.Contains(oPair.Key, StringComparer.OrdinalIgnoreCase) || oPair.Key.Equals("ORDER_ID", StringComparison.OrdinalIgnoreCase))
					continue;
				object oValue = cDatabase.ToDb(oPair.Value, (Type)oCol["DataType"]);
				if (oValue == DBNull.Value && !(bool)oCol["AllowDBNull"])
					continue;
				oSet.Add(oCol["ColumnName"] + " = @" + oCol["ColumnName"]);
				oParams.Add("@" + oCol["ColumnName"]);
				oParams.Add(oValue);
			}
			if (oSet.Count > 0)
				oDb.Execute("UPDATE " + sTable + " SET " + string.Join(", ", oSet) + Where(sTable, asKeys, oValues, oParams), oParams.ToArray());
		}

		private void Delete(string sTable, string[] asKeys, Dictionary<string, object> oValues)
		{
			List<object> oParams = new List<object>();
			oDb.Execute("DELETE FROM " + sTable + Where(sTable, asKeys, oValues, oParams), oParams.ToArray());
		}

		/// <summary>WHERE on the keys that are columns of the table, and on the order when the table has ORDER_ID.</summary>
		private string Where(string sTable, string[] asKeys, Dictionary<string, object> oValues, List<object> oParams)
		{
			List<string> oWhere = new List<string>();
			foreach (string sKey in asKeys.Concat(new[] { "ORDER_ID" }).Distinct())
			{
				DataRow oCol = oDb.Column(sTable, sKey);
				if (oCol == null || !oValues.ContainsKey(sKey))
					continue;
				oWhere.Add(sKey + " = @W_" + sKey);
				oParams.Add("@W_" + sKey);
				oParams.Add(cDatabase.ToDb(oValues[sKey], (Type)oCol["DataType"]));
			}
			if (oWhere.Count == 0)
				throw new Exception("No key of " + sTable + " is given.");
			return " WHERE " + string.Join(" AND ", oWhere);
		}

		/// <summary>Adds the areas of INPUT_AREA_DTL (parents found by serial number) and their resources.</summary>
		public ReturnCode_Nucleus BulkImportArea(DataSet oDs, ref string rsMsg)
		{
			ReturnCode_Nucleus eResult = UpdateProject(ref oDs, ref rsMsg);
			return eResult == ReturnCode_Nucleus.Success ? eResult : ReturnCode_Nucleus.Failure;
		}

		/// <summary>Links the groups of INPUT_TRANS_TYPE_CODE_ADD to the transmittal types of the order of each process.</summary>
		public ReturnCode_Nucleus ManageGroupWiseTransmittalTypeForProject(ref DataSet rDs, ref string rsMsg)
		{
			return UpdateProject(ref rDs, ref rsMsg);
		}

		#endregion

		#region Details

		/// <summary>The tables of each property asked, for the order.</summary>
		public ReturnCode_Nucleus GetProjectDetails(int iOrderId, string sLoginName, ref DataSet rDs, List<ProjectProperties> oProperties, ref string rsMsg)
		{
			cDatabase oDatabase = new cDatabase(oTools);
			try
			{
				rDs = new DataSet();
				foreach (ProjectProperties eProperty in oProperties)
				{
					string[] asQueries;
					if (!oDetails.TryGetValue(eProperty, out asQueries))
					{
						rsMsg = "The update gateway does not read " + eProperty + ".";
						return ReturnCode_Nucleus.Failure;
					}
					DataTable[] aoTables = new DataTable[asQueries.Length / 2];
					for (int i = 0; i < aoTables.Length; i++)
						aoTables[i] = oDatabase.Fill(asQueries[2 * i], asQueries[2 * i + 1], "@ORDER_ID", iOrderId, "@LOGIN_NAME", sLoginName);
					if (eProperty == ProjectProperties.SystemDetails)
					{
						JoinValues(aoTables[0], "VENDOR_NAME", aoTables[1], "VALUE", "ORD_SYS_ID");
						JoinValues(aoTables[0], "SYSTEM_RES", aoTables[2], "VALUE", "ORD_SYS_ID");
						aoTables = new[] { aoTables[0] };
					}
					else if (eProperty == ProjectProperties.RUCToolCreated)
						JoinValues(aoTables[2], "ATTRIBUTE_VALUE", aoTables[3], "ATTRIBUTE_VALUE", "RULE_ID", "ATTRIBUTE_ID", "CLASS_ID");
					else if (eProperty == ProjectProperties.AREA || eProperty == ProjectProperties.ProjectArea)
						Levels(aoTables[0], 0, "", 1);
					foreach (DataTable oDt in aoTables)
						if (!rDs.Tables.Contains(oDt.TableName))
							rDs.Tables.Add(oDt);
				}
				return ReturnCode_Nucleus.Success;
			}
			catch (Exception ex)
			{
				rsMsg = ex.Message;
				oTools.ErrorLog(ex.ToString(), ex.Message, "GetProjectDetails", "cProject", "Nucleus_GateWay");
				return ReturnCode_Nucleus.Failure;
			}
		}

		/// <summary>Writes into sColumn of each target row the comma-joined values of the source rows with the same keys.</summary>
		private static void JoinValues(DataTable oTarget, string sColumn, DataTable oSource, string sValue, params string[] asKeys)
		{
			foreach (DataRow oRow in oTarget.Rows)
				oRow[sColumn] = string.Join(",", oSource.Rows.Cast<DataRow>().Where(o => asKeys.All(k => o[k].ToString() == oRow[k].ToString())).Select(o => o[sValue].ToString()));
		}

		/// <summary>LEVEL (depth, from 1) and HIERARCHY (position path such as 1.2) of the areas below iParent.</summary>
		private static void Levels(DataTable oDt, int iParent, string sPath, int iLevel)
		{
			int iPosition = 0;
			foreach (DataRow oRow in oDt.Rows.Cast<DataRow>().Where(o => cDatabase.ToInt(o["PARENT_ORD_AREA_ID"]) == iParent).ToList())
			{
				string sHierarchy = sPath + (++iPosition);
				oRow["LEVEL"] = iLevel;
				oRow["HIERARCHY"] = sHierarchy;
				Levels(oDt, Convert.ToInt32(oRow["ORD_AREA_ID"]), sHierarchy + ".", iLevel + 1);
			}
			if (iParent == 0)
				oDt.AcceptChanges();
		}

		/// <summary>The login, group and type of each resource of the given areas of the order (table USERS).</summary>
		public ReturnCode_Nucleus GetAreaResources(int iOrderId, int[] aiAreaIds, ref DataSet rDs, ref string rsMsg)
		{
			try
			{
				List<object> oParams = new List<object> { "@ORDER_ID", iOrderId };
				for (int i = 0; i < aiAreaIds.Length; i++)
					oParams.AddRange(new object[] { "@A" + i, aiAreaIds[i] });
				rDs = new DataSet();
				rDs.Tables.Add(new cDatabase(oTools).Fill("USERS", "SELECT AR.USER_GROUP_ID, AR.ORD_AREA_ID, AR.LOGIN_NAME, AR.RESOURCE_TYPE, OA.AREA_CODE " +
					"FROM ORDER_AREA_RESOURCES AR INNER JOIN ORDER_AREA OA ON OA.ORD_AREA_ID = AR.ORD_AREA_ID WHERE AR.ORDER_ID = @ORDER_ID AND AR.ORD_AREA_ID IN (" +
					(aiAreaIds.Length == 0 ? "NULL" : string.Join(", ", aiAreaIds.Select((o, i) => "@A" + i))) + ")", oParams.ToArray()));
				return ReturnCode_Nucleus.Success;
			}
			catch (Exception ex)
			{
				rsMsg = ex.Message;
				oTools.ErrorLog(ex.ToString(), ex.Message, "GetAreaResources", "cProject", "Nucleus_GateWay");
				return ReturnCode_Nucleus.Failure;
			}
		}

		#endregion

		#region Copy

		/// <summary>
		/// Copies the parts of the source order that the properties name: into the order DESTINATION_ORDER_ID of
		/// INPUT_MAIN, or into a new order (ORDER_NO, ORDER_DESCRIPTION, START_DATE, END_DATE of INPUT_MAIN; with
		/// PJT_SETTINGS the source's settings too) whose ORDER_ID is written back into INPUT_MAIN.
		/// </summary>
		public ReturnCode_Nucleus CopyPasteProject(int iSourceOrderId, ref DataSet rDs, List<ProjectProperties> oProperties, ref string rsMsg)
		{
			cDatabase oDatabase = oDb = new cDatabase(oTools);
			try
			{
				DataRow oMain = rDs.Tables["INPUT_MAIN"].Rows[0];
				oDatabase.Begin();
				DataTable oDtSource = oDatabase.Fill("ORDER_MASTER", "SELECT * FROM ORDER_MASTER WHERE ORDER_ID = @SRC", "@SRC", iSourceOrderId);
				if (oDtSource.Rows.Count == 0)
					throw new Exception("The order to copy does not exist.");
				int iOrderId = rDs.Tables["INPUT_MAIN"].Columns.Contains("DESTINATION_ORDER_ID") ? cDatabase.ToInt(oMain["DESTINATION_ORDER_ID"]) : 0;
				if (iOrderId <= 0)
				{
					Dictionary<string, object> oValues = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
					if (oProperties.Contains(ProjectProperties.PJT_SETTINGS))
						foreach (DataColumn oCol in oDtSource.Columns)
							if (!new[] { "MAIL_ID", "MAIL_PASSWORD", "AREA_RELEASED", "ORDER_STATUS", "ORDER_SHORT_DESCRIPTION" }.Contains(oCol.ColumnName))
								oValues[oCol.ColumnName] = oDtSource.Rows[0][oCol];
					foreach (KeyValuePair<string, object> oPair in Values(oMain, null))
						oValues[oPair.Key] = oPair.Value;
					oValues["END_DATE"] = oMain["END_DATE"];
					oValues["CREATED_BY"] = oTools.LoginName;
					oValues["CREATED_ON"] = DateTime.Now;
					iOrderId = Insert("ORDER_MASTER", oValues, "ORDER_ID");
				}

				Dictionary<string, int> oOffsets = new Dictionary<string, int>();
				// Into an existing order, the source's rule sets whose names it already has are left out, with their rules.
				string sSkipSets = string.Join(", ", oDatabase.Fill("SKIP", "SELECT S.RULE_SET_ID FROM ORDER_RULE_SET_MSTR S WHERE S.ORDER_ID = @SRC AND S.RULE_SET_NAME IN " +
					"(SELECT D.RULE_SET_NAME FROM ORDER_RULE_SET_MSTR D WHERE D.ORDER_ID = @DST)", "@SRC", iSourceOrderId, "@DST", iOrderId).Rows.Cast<DataRow>().Select(o => o[0]));
				foreach (object[] aoCopy in aCopies)
				{
					ProjectProperties eProperty = (ProjectProperties)aoCopy[0];
					if (!oProperties.Contains(eProperty) && !(eProperty == ProjectProperties.RULE_SET && oProperties.Contains(ProjectProperties.RULE_OF_CREDIT_MASTER)))
						continue;
					string sTable = (string)aoCopy[1];
					List<string[]> oShift = ((string)aoCopy[3]).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(o => o.Split('=')).ToList();
					List<object> oParams = new List<object> { "@SRC", iSourceOrderId, "@DST", iOrderId };
					List<string> oColumns = new List<string>(), oExprs = new List<string>();
					foreach (DataRow oCol in oDatabase.Columns(sTable).Rows)
					{
						string sColumn = oCol["ColumnName"].ToString();
						string[] asShift = oShift.FirstOrDefault(o => o[0].Equals(sColumn, StringComparison.OrdinalIgnoreCase));
						oColumns.Add(sColumn);
						if (sColumn.Equals("ORDER_ID", StringComparison.OrdinalIgnoreCase))
							oExprs.Add("@DST");
						else if (asShift == null)
							oExprs.Add("T." + sColumn);
						else if (asShift[1].StartsWith("@"))
							oExprs.Add(asShift[1]);
						else
						{
							// A family's keys all move by one offset: the largest key of its first table before the copy.
							if (!oOffsets.ContainsKey(asShift[1]))
								oOffsets[asShift[1]] = oDatabase.NextId(sTable, oShift.First(o => o[1] == asShift[1])[0]) - 1;
							if (!oParams.Contains("@" + asShift[1]))
								oParams.AddRange(new object[] { "@" + asShift[1], oOffsets[asShift[1]] });
							oExprs.Add("CASE WHEN T." + sColumn + " > 0 THEN T." + sColumn + " + @" + asShift[1] + " ELSE T." + sColumn + " END");
						}
					}
					oDatabase.Execute("INSERT INTO " + sTable + " (" + string.Join(", ", oColumns) + ") SELECT " + string.Join(", ", oExprs) +
						" FROM " + sTable + " T WHERE " + aoCopy[2] + (eProperty == ProjectProperties.RULE_SET && sSkipSets.Length > 0 ? SkipRuleSets(sTable, sSkipSets) : ""), oParams.ToArray());
				}
				oDatabase.Commit();
				WriteBack(oMain, "ORDER_ID", iOrderId);
				rsMsg = string.Empty;
				return ReturnCode_Nucleus.Successful;
			}
			catch (Exception ex)
			{
				oDatabase.Rollback();
				rsMsg = ex.Message;
				oTools.ErrorLog(ex.ToString(), ex.Message, "CopyPasteProject", "cProject", "Nucleus_GateWay");
				return ReturnCode_Nucleus.Failure;
			}
		}

		/// <summary>The condition that leaves the rows of the source rule sets sIds (and of their rules) out of a rule table's copy.</summary>
		private static string SkipRuleSets(string sTable, string sIds)
		{
			string sRules = "SELECT R.RULE_ID FROM ORDER_RULE R WHERE R.RULE_SET_ID IN (" + sIds + ")";
			if (sTable == "ORDER_RULE_SET_MSTR" || sTable == "ORDER_RULE")
				return " AND T.RULE_SET_ID NOT IN (" + sIds + ")";
			if (sTable == "ORDER_RULE_CUSTOM_LOV_DTLS")
				return " AND T.CUSTOM_RULE_ID NOT IN (SELECT C.CUSTOM_RULE_ID FROM ORDER_RULE_CUSTOM_DTLS C WHERE C.RULE_ID IN (" + sRules + "))";
			return " AND T.RULE_ID NOT IN (" + sRules + ")";
		}

		#endregion

		#region Areas and rule sets

		public ReturnCode_Nucleus RevokeArea(int iOrderId, ref string rsMsg)
		{
			return SetAreaReleased(iOrderId, 0, ref rsMsg);
		}

		public ReturnCode_Nucleus ReleaseArea(int iOrderId, ref string rsMsg)
		{
			return SetAreaReleased(iOrderId, 1, ref rsMsg);
		}

		private ReturnCode_Nucleus SetAreaReleased(int iOrderId, int iReleased, ref string rsMsg)
		{
			try
			{
				if (new cDatabase(oTools).Execute("UPDATE ORDER_MASTER SET AREA_RELEASED = @RELEASED WHERE ORDER_ID = @ORDER_ID", "@RELEASED", iReleased, "@ORDER_ID", iOrderId) == 0)
				{
					rsMsg = "The order " + iOrderId + " does not exist.";
					return ReturnCode_Nucleus.Failure;
				}
				return ReturnCode_Nucleus.Successful;
			}
			catch (Exception ex)
			{
				rsMsg = ex.Message;
				oTools.ErrorLog(ex.ToString(), ex.Message, "SetAreaReleased", "cProject", "Nucleus_GateWay");
				return ReturnCode_Nucleus.Failure;
			}
		}

		/// <summary>
		/// Refreshes the planning template of the order: with iCriteria 1 every rule set of the order is given again
		/// to the tasks its criteria select. The other options change task dates and percentages, which the task
		/// table does not hold here.
		/// </summary>
		public ReturnCode_Nucleus RefreshRuleset(int iOrderId, int iPlan, int iSche, int iUpdatePerc, int iCriteria, int iPercentage, ref string rsMsg)
		{
			try
			{
				if (iCriteria != 1)
					return ReturnCode_Nucleus.Success;
				cWorkBreakdownStructure oWbs = new cWorkBreakdownStructure(ref oTools);
				foreach (DataRow oRow in new cDatabase(oTools).Fill("RULE_SET", "SELECT RULE_SET_ID FROM ORDER_RULE_SET_MSTR WHERE ORDER_ID = @ORDER_ID " +
					"AND TASK_LINK_CRITERIA IS NOT NULL", "@ORDER_ID", iOrderId).Rows)
				{
					DataSet oDsOut = new DataSet();
					ReturnCode_Nucleus eResult = oWbs.InheritRulesetToTask(Convert.ToInt32(oRow["RULE_SET_ID"]), ref oDsOut, ref rsMsg);
					if (eResult == ReturnCode_Nucleus.Error || eResult == ReturnCode_Nucleus.Exception)
						return ReturnCode_Nucleus.Failure;
				}
				return ReturnCode_Nucleus.Success;
			}
			catch (Exception ex)
			{
				rsMsg = ex.Message;
				oTools.ErrorLog(ex.ToString(), ex.Message, "RefreshRuleset", "cProject", "Nucleus_GateWay");
				return ReturnCode_Nucleus.Failure;
			}
		}

		#endregion
	}
}
