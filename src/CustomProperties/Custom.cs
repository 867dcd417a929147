using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using WBizLogic;

namespace CustomProperties
{
	/// <summary>
	/// Custom characteristics: the classes linked to an object type and key
	/// (CUSTOM_OBJ_TYPE_CLASS_LINK), their characteristics (CUSTOM_CLASS_CHAR_MSTR, CUSTOM_CHAR_MSTR:
	/// DATA_TYPE 0 integer, 1 text, 2 decimal, 3 date; LOV_TYPE 1 = values from CUSTOM_LOV_MSTR) and
	/// the values objects hold (ORDER_CUSTOM_PROPERTY, by FIELD_NAME: the table the update gateway
	/// writes an order's values to).
	/// </summary>
	public class Custom
	{
		public int iOrderID;

		private Shared.Tools oTools;

		public Custom(ref Shared.Tools roTools)
		{
			oTools = roTools;
		}

		/// <summary>The characteristics of the classes linked to (object type, key), with an empty CHAR_VALUE.</summary>
		internal static DataTable Characteristics(Shared.Tools oTools, int iObjectType, int iObjTypeId)
		{
			DataTable oDt = LibData.Query(oTools,
				"SELECT CCCM.CLASS_ID, CCM.CHAR_ID, CCM.CHAR_NAME, CCM.FIELD_NAME, CCM.DATA_TYPE, CCM.LOV_TYPE, CCCM.IS_MANDATORY, '' AS CHAR_VALUE " +
				"FROM CUSTOM_OBJ_TYPE_CLASS_LINK CL INNER JOIN CUSTOM_CLASS_CHAR_MSTR CCCM ON CCCM.CLASS_ID = CL.CLASS_ID " +
				"INNER JOIN CUSTOM_CHAR_MSTR CCM ON CCM.CHAR_ID = CCCM.CHAR_ID WHERE CL.OBJ_TYPE = @OBJ_TYPE AND CL.OBJ_TYPE_ID = @OBJ_TYPE_ID ORDER BY CCCM.CLASS_ID, CCM.CHAR_ID",
				"@OBJ_TYPE", iObjectType, "@OBJ_TYPE_ID", iObjTypeId);
			return oDt;
		}

		/// <summary>Checks the values in sValueColumn: mandatory ones filled, numbers and dates parse, list values exist.</summary>
		internal static bool Validate(Shared.Tools oTools, DataTable oDt, string sValueColumn, ref string sErrMsg)
		{
			foreach (DataRow oRow in oDt.Rows)
			{
				string sValue = oRow[sValueColumn].ToString().Trim();
				string sName = oRow["CHAR_NAME"].ToString();
				if (sValue.Length == 0)
				{
					if (LibData.ToInt(oRow["IS_MANDATORY"]) == 1)
					{
						sErrMsg = "A value for '" + sName + "' is required.";
						return false;
					}
					continue;
				}
				if (LibData.ToInt(oRow["LOV_TYPE"]) == 1)
				{
					foreach (string sPart in sValue.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
					{
						if (LibData.ToInt(LibData.Scalar(oTools, "SELECT COUNT(*) FROM CUSTOM_LOV_MSTR WHERE CLASS_ID = @CLASS_ID AND CHAR_ID = @CHAR_ID AND (LOV_DISPLAY = @V OR LOV_VALUE = @V)",
							"@CLASS_ID", oRow["CLASS_ID"], "@CHAR_ID", oRow["CHAR_ID"], "@V", sPart.Trim())) == 0)
						{
							sErrMsg = "'" + sPart.Trim() + "' is not in the list of '" + sName + "'.";
							return false;
						}
					}
					continue;
				}
				long lValue;
				decimal dValue;
				DateTime dtValue;
				int iType = LibData.ToInt(oRow["DATA_TYPE"]);
				if ((iType == 0 && !long.TryParse(sValue, out lValue)) || (iType == 2 && !decimal.TryParse(sValue, out dValue)) || (iType == 3 && !DateTime.TryParse(sValue, out dtValue)))
				{
					sErrMsg = "'" + sValue + "' is not a valid " + (iType == 0 ? "whole number" : iType == 2 ? "number" : "date") + " for '" + sName + "'.";
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// The characteristics of the classes linked to (iObjectType, iObjTypeId) with their values:
		/// those already in oDsValues, else the ones stored for object iObjectId. Unless iLoadOnly is 1
		/// they are shown for editing (only when iCanEdit is 1). Afterwards oDsValues.Tables[0] holds
		/// them and Tables["LOV_DETAILS"] their list values. 1 = done, 0 = no characteristics, -1 = failure.
		/// </summary>
		public int ShowCustomCharValues(int iObjTypeId, int iObjectId, int iObjectType, int iRevNo, ref DataSet oDsValues, int iCanEdit, int iLoadOnly, bool bFromTask, ref string sErrMsg, bool bReadOnly, bool bShowAll)
		{
			try
			{
				DataTable oDt = Characteristics(oTools, iObjectType, iObjTypeId);
				if (oDt.Rows.Count == 0)
					return 0;
				// Stored values: one row per characteristic, or per picked list value (its LOV_ID).
				DataTable oDtStored = iObjectId > 0 ? LibData.Query(oTools, "SELECT P.CHAR_FIELD, COALESCE(L.LOV_DISPLAY, P.CHAR_VALUE) AS CHAR_VALUE FROM ORDER_CUSTOM_PROPERTY P " +
					"LEFT JOIN CUSTOM_LOV_MSTR L ON L.LOV_ID = P.LOV_ID WHERE P.OBJECT_TYPE = @OBJECT_TYPE AND P.OBJECT_ID = @OBJECT_ID",
					"@OBJECT_TYPE", iObjectType, "@OBJECT_ID", iObjectId) : null;
				bool bGiven = oDsValues != null && oDsValues.Tables.Count > 0 && oDsValues.Tables[0].Columns.Contains("CHAR_VALUE");
				DataTable oDtGiven = bGiven ? oDsValues.Tables[0] : oDtStored;
				if (oDtGiven != null)
				{
					foreach (DataRow oRow in oDt.Rows)
					{
						DataRow[] aoGiven = oDtGiven.Select(bGiven ? "CLASS_ID = " + LibData.ToInt(oRow["CLASS_ID"]) + " AND CHAR_ID = " + LibData.ToInt(oRow["CHAR_ID"])
							: "CHAR_FIELD = '" + oRow["FIELD_NAME"].ToString().Replace("'", "''") + "'");
						if (aoGiven.Length > 0)
							oRow["CHAR_VALUE"] = string.Join(",", aoGiven.Select(o => o["CHAR_VALUE"].ToString()).Where(s => s.Length > 0));
					}
				}
				if (iLoadOnly != 1)
				{
					using (frmPickList oFrm = iCanEdit == 1 ? new frmPickList("Custom Properties", oDt, false, true, "CHAR_VALUE") : new frmPickList("Custom Properties", oDt, false, true))
					{
						while (oFrm.ShowDialog() == DialogResult.OK && iCanEdit == 1)
						{
							if (Validate(oTools, oFrm.Result, "CHAR_VALUE", ref sErrMsg))
							{
								oDt = oFrm.Result;
								break;
							}
							MessageBox.Show(sErrMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
							sErrMsg = string.Empty;
						}
					}
				}
				oDsValues = new DataSet();
				oDsValues.Tables.Add(oDt);
				DataTable oDtLov = LibData.Query(oTools,
					"SELECT L.CHAR_ID, L.CLASS_ID, L.LOV_ID, L.LOV_VALUE, L.LOV_DISPLAY, L.LOV_DESCRIPTION FROM CUSTOM_LOV_MSTR L " +
					"INNER JOIN CUSTOM_OBJ_TYPE_CLASS_LINK CL ON CL.CLASS_ID = L.CLASS_ID WHERE CL.OBJ_TYPE = @OBJ_TYPE AND CL.OBJ_TYPE_ID = @OBJ_TYPE_ID ORDER BY L.CLASS_ID, L.CHAR_ID, L.LOV_DISPLAY",
					"@OBJ_TYPE", iObjectType, "@OBJ_TYPE_ID", iObjTypeId);
				oDtLov.TableName = "LOV_DETAILS";
				oDsValues.Tables.Add(oDtLov);
				return 1;
			}
			catch (Exception ex)
			{
				sErrMsg = ex.Message;
				return -1;
			}
		}

		/// <summary>0 when a mandatory characteristic has no value, else 1.</summary>
		public int CheckMandatoryEntered(DataSet oDsValues, ref string sErrMsg)
		{
			foreach (DataRow oRow in oDsValues.Tables[0].Rows)
			{
				if (LibData.ToInt(oRow["IS_MANDATORY"]) == 1 && oRow["CHAR_VALUE"].ToString().Trim().Length == 0)
				{
					sErrMsg = "A value for '" + oRow["CHAR_NAME"] + "' is required.";
					return 0;
				}
			}
			return 1;
		}

		/// <summary>Stores the values (CHAR_VALUE) of an object (0 document, 1 task), replacing the ones it had (all revisions share them).</summary>
		public int SaveCustomChar(int iItemId, int iObjectType, int iRevNo, ref DataSet oDsValues, ref string sErrMsg, bool bValidate)
		{
			try
			{
				if (bValidate && !Validate(oTools, oDsValues.Tables[0], "CHAR_VALUE", ref sErrMsg))
					return -1;
				LibData.Execute(oTools, "DELETE FROM ORDER_CUSTOM_PROPERTY WHERE OBJECT_TYPE = @OBJECT_TYPE AND OBJECT_ID = @OBJECT_ID",
					"@OBJECT_TYPE", iObjectType, "@OBJECT_ID", iItemId);
				foreach (DataRow oRow in oDsValues.Tables[0].Rows)
				{
					LibData.Execute(oTools, "INSERT INTO ORDER_CUSTOM_PROPERTY (OBJECT_ID, OBJECT_TYPE, CHAR_FIELD, CHAR_VALUE) VALUES (@OBJECT_ID, @OBJECT_TYPE, @CHAR_FIELD, @CHAR_VALUE)",
						"@OBJECT_ID", iItemId, "@OBJECT_TYPE", iObjectType, "@CHAR_FIELD", oRow["FIELD_NAME"], "@CHAR_VALUE", oRow["CHAR_VALUE"].ToString());
				}
				return 1;
			}
			catch (Exception ex)
			{
				sErrMsg = ex.Message;
				return -1;
			}
		}

		/// <summary>Puts the list values picked for a characteristic (oDsPicked.Tables[0]) in place of the ones oDsLovs held for it.</summary>
		public int CollectingCustomLovs(ref DataSet oDsLovs, DataSet oDsPicked, int iCharId, bool bAppend, ref string sErrMsg, int iObjectType)
		{
			try
			{
				if (oDsLovs == null || oDsLovs.Tables.Count == 0)
				{
					oDsLovs = oDsPicked.Clone();
				}
				else if (!bAppend)
				{
					foreach (DataRow oRow in oDsLovs.Tables[0].Select("CHAR_ID = " + iCharId))
						oRow.Delete();
				}
				foreach (DataRow oRow in oDsPicked.Tables[0].Rows)
					oDsLovs.Tables[0].ImportRow(oRow);
				oDsLovs.AcceptChanges();
				return 1;
			}
			catch (Exception ex)
			{
				sErrMsg = ex.Message;
				return -1;
			}
		}

		/// <summary>Clears the values (ATTRIBUTE_VALUE) of the characteristics whose lists depend on the one changed (CUSTOM_CHAR_DEPENDENCY).</summary>
		public int Apply_Dependant_CustomProperty(int iClassId, int iCharId, ref DataSet oDsValues, ref string sErrMsg)
		{
			try
			{
				DataTable oDt = LibData.Query(oTools, "SELECT DEPENDANT_CHAR_ID FROM CUSTOM_CHAR_DEPENDENCY WHERE CLASS_ID = @CLASS_ID AND CHAR_ID = @CHAR_ID",
					"@CLASS_ID", iClassId, "@CHAR_ID", iCharId);
				foreach (DataRow oDep in oDt.Rows)
				{
					foreach (DataRow oRow in oDsValues.Tables[0].Select("CHAR_ID = " + LibData.ToInt(oDep["DEPENDANT_CHAR_ID"])))
						oRow["ATTRIBUTE_VALUE"] = string.Empty;
				}
				return 1;
			}
			catch (Exception ex)
			{
				sErrMsg = ex.Message;
				return -1;
			}
		}
	}
}
