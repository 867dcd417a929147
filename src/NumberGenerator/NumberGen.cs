using System;
using System.Data;
using System.Globalization;
using WBizLogic;

namespace NumberGenerator
{
	/// <summary>
	/// Numbers made from templates. A template (DOC_NUM_TEMPLATE_MSTR, CATEGORY the object type it numbers) is a row of blocks
	/// (NUM_TEMPLATE_BLOCKS, in SL_NO order): BLOCK_TYPE 0 is the fixed text BLOCK_VALUE, 1 a serial
	/// number of FIELD_SIZE digits counted on from START_SERIAL_NO (LAST_SERIAL_NO holds the last one
	/// given), 2 today's date in the format BLOCK_VALUE, 3 the value of the field BLOCK_VALUE of the
	/// object being numbered. Serial blocks are the "auto-generated blocks" a transmittal type can
	/// restart per project (ORDER_TRANS_AUTO_GEN_VALUES).
	/// </summary>
	public class NumberGen
	{
		public const int BLOCK_TEXT = 0, BLOCK_SERIAL = 1, BLOCK_DATE = 2, BLOCK_FIELD = 3;

		private Shared.Tools oTools;

		public NumberGen(ref Shared.Tools roTools)
		{
			oTools = roTools;
		}

		/// <summary>
		/// Makes the next number of template iTemplateId into sNumber (empty when no template is set)
		/// and takes its serials. oDsMapFields.Tables[0].Rows[0] gives the field blocks' values;
		/// oDsUpdateFlag gets the serials taken (UPDATE_FLAG: NUM_TEMPLATE_ID, BLOCK_ID, SERIAL_NO).
		/// With bPreview the number is only shown, nothing is taken. 1 = done, -1 = failure.
		/// </summary>
		public int Generate(int iObjectType, string sType, object oMissing, ref string sNumber, ref string sErrMsg, DataSet oDsMapFields, ref DataSet oDsUpdateFlag, ref int iTemplateId, bool bPreview)
		{
			try
			{
				sNumber = string.Empty;
				if (iTemplateId <= 0)
					return 1;
				DataTable oDtBlocks = LibData.Query(oTools, "SELECT * FROM NUM_TEMPLATE_BLOCKS WHERE NUM_TEMPLATE_ID = @NUM_TEMPLATE_ID ORDER BY SL_NO",
					"@NUM_TEMPLATE_ID", iTemplateId);
				if (oDtBlocks.Rows.Count == 0)
				{
					sErrMsg = "The numbering template " + iTemplateId + " has no blocks.";
					return -1;
				}
				oDsUpdateFlag = new DataSet();
				DataTable oDtFlag = oDsUpdateFlag.Tables.Add("UPDATE_FLAG");
				oDtFlag.Columns.Add("NUM_TEMPLATE_ID", typeof(int));
				oDtFlag.Columns.Add("BLOCK_ID", typeof(int));
				oDtFlag.Columns.Add("SERIAL_NO", typeof(long));
				string sResult = string.Empty;
				foreach (DataRow oBlock in oDtBlocks.Rows)
				{
					string sValue = oBlock["BLOCK_VALUE"].ToString();
					switch (LibData.ToInt(oBlock["BLOCK_TYPE"]))
					{
						case BLOCK_SERIAL:
							long lSerial = NextSerial(oBlock, bPreview);
							oDtFlag.Rows.Add(iTemplateId, oBlock["BLOCK_ID"], lSerial);
							sResult += lSerial.ToString().PadLeft(LibData.ToInt(oBlock["FIELD_SIZE"]), '0');
							break;
						case BLOCK_DATE:
							sResult += DateTime.Now.ToString(sValue, CultureInfo.InvariantCulture);
							break;
						case BLOCK_FIELD:
							if (oDsMapFields == null || oDsMapFields.Tables.Count == 0 || oDsMapFields.Tables[0].Rows.Count == 0 || !oDsMapFields.Tables[0].Columns.Contains(sValue))
							{
								sErrMsg = "The value of '" + sValue + "' is needed to make the number.";
								return -1;
							}
							sResult += oDsMapFields.Tables[0].Rows[0][sValue].ToString().Trim();
							break;
						default:
							sResult += sValue;
							break;
					}
				}
				sNumber = sResult;
				return 1;
			}
			catch (Exception ex)
			{
				sErrMsg = ex.Message;
				return -1;
			}
		}

		/// <summary>Takes the block's next serial (retried when another user took it first).</summary>
		private long NextSerial(DataRow oBlock, bool bPreview)
		{
			for (int iTry = 0; ; iTry++)
			{
				DataTable oDt = LibData.Query(oTools, "SELECT START_SERIAL_NO, LAST_SERIAL_NO FROM NUM_TEMPLATE_BLOCKS WHERE NUM_TEMPLATE_ID = @T AND BLOCK_ID = @B",
					"@T", oBlock["NUM_TEMPLATE_ID"], "@B", oBlock["BLOCK_ID"]);
				object oLast = oDt.Rows[0]["LAST_SERIAL_NO"];
				long lNext = Math.Max(oLast == DBNull.Value ? 0 : Convert.ToInt64(oLast) + 1, oDt.Rows[0]["START_SERIAL_NO"] == DBNull.Value ? 1 : Convert.ToInt64(oDt.Rows[0]["START_SERIAL_NO"]));
				if (bPreview)
					return lNext;
				int iUpdated = LibData.Execute(oTools, "UPDATE NUM_TEMPLATE_BLOCKS SET LAST_SERIAL_NO = @NEXT WHERE NUM_TEMPLATE_ID = @T AND BLOCK_ID = @B AND " +
					(oLast == DBNull.Value ? "LAST_SERIAL_NO IS NULL" : "LAST_SERIAL_NO = @LAST"),
					"@NEXT", lNext, "@T", oBlock["NUM_TEMPLATE_ID"], "@B", oBlock["BLOCK_ID"], "@LAST", oLast);
				if (iUpdated == 1)
					return lNext;
				if (iTry == 10)
					throw new Exception("The next serial number could not be reserved.");
			}
		}

		/// <summary>Lets the user pick a template of a category. Cancel gives id -1 and an empty name.</summary>
		public int Get_Template(int iCategory, ref int iTemplateId, ref string sTemplateName, ref string sErrMsg)
		{
			try
			{
				iTemplateId = -1;
				sTemplateName = string.Empty;
				DataTable oDt = LibData.Query(oTools, "SELECT DOC_NUM_TEMPLATE_ID AS NUM_TEMPLATE_ID, TEMPLATE_NAME FROM DOC_NUM_TEMPLATE_MSTR WHERE CATEGORY = @CATEGORY ORDER BY TEMPLATE_NAME",
					"@CATEGORY", iCategory);
				DataTable oDtPicked = frmPickList.Pick("Numbering Templates", oDt, false);
				if (oDtPicked != null)
				{
					iTemplateId = LibData.ToInt(oDtPicked.Rows[0]["NUM_TEMPLATE_ID"]);
					sTemplateName = oDtPicked.Rows[0]["TEMPLATE_NAME"].ToString();
				}
				return 1;
			}
			catch (Exception ex)
			{
				sErrMsg = ex.Message;
				return -1;
			}
		}

		/// <summary>
		/// The serial blocks of a template with the start numbers this project set for the
		/// transmittal type: NUM_TEMPLATE_ID, BLOCK_ID, BLOCK_NAME, FIELD_SIZE, LAST_SERIAL_NO,
		/// START_SERIAL_NO, BLK_RESERVE_ID. 1 = done.
		/// </summary>
		public int GetListofAutoGenBlocks(int iTemplateId, int iOrderId, string sTransCode, ref DataSet oDsBlocks, ref string sErrMsg)
		{
			try
			{
				oDsBlocks = new DataSet();
				oDsBlocks.Tables.Add(LibData.Query(oTools,
					"SELECT B.NUM_TEMPLATE_ID, B.BLOCK_ID, B.BLOCK_NAME, B.FIELD_SIZE, B.LAST_SERIAL_NO, V.START_SERIAL_NO, V.BLK_RESERVE_ID " +
					"FROM NUM_TEMPLATE_BLOCKS B LEFT JOIN ORDER_TRANS_AUTO_GEN_VALUES V ON V.NUM_TEMPLATE_ID = B.NUM_TEMPLATE_ID AND V.BLK_ID = B.BLOCK_ID " +
					"AND V.ORDER_ID = @ORDER_ID AND V.TRANS_TYPE_CODE = @TRANS_TYPE_CODE WHERE B.NUM_TEMPLATE_ID = @NUM_TEMPLATE_ID AND B.BLOCK_TYPE = @BLOCK_TYPE ORDER BY B.SL_NO",
					"@ORDER_ID", iOrderId, "@TRANS_TYPE_CODE", sTransCode, "@NUM_TEMPLATE_ID", iTemplateId, "@BLOCK_TYPE", BLOCK_SERIAL));
				return 1;
			}
			catch (Exception ex)
			{
				sErrMsg = ex.Message;
				return -1;
			}
		}

		/// <summary>
		/// Checks each block's START_SERIAL_NO: it must come after the serials already given and fit
		/// the block's digits. The rows that fail go to oDsInValid.Tables[0] (BLOCK_NAME,
		/// START_SERIAL_NO, REASON).
		/// </summary>
		public int ValidateStartNumberForAutoGenBlocks(ref DataSet oDsBlocks, ref DataSet oDsInValid, ref string sErrMsg)
		{
			try
			{
				oDsInValid = new DataSet();
				DataTable oDtInvalid = oDsInValid.Tables.Add("INVALID_BLOCKS");
				oDtInvalid.Columns.Add("BLOCK_NAME");
				oDtInvalid.Columns.Add("START_SERIAL_NO");
				oDtInvalid.Columns.Add("REASON");
				if (oDsBlocks != null && oDsBlocks.Tables.Count > 0)
				{
					foreach (DataRow oRow in oDsBlocks.Tables[0].Rows)
					{
						decimal dStart;
						if (!decimal.TryParse(oRow["START_SERIAL_NO"].ToString(), out dStart))
							continue;
						DataTable oDt = LibData.Query(oTools, "SELECT BLOCK_NAME, FIELD_SIZE, LAST_SERIAL_NO FROM NUM_TEMPLATE_BLOCKS WHERE NUM_TEMPLATE_ID = @T AND BLOCK_ID = @B",
							"@T", oRow["NUM_TEMPLATE_ID"], "@B", oRow["BLOCK_ID"]);
						if (oDt.Rows.Count == 0)
							continue;
						int iSize = LibData.ToInt(oDt.Rows[0]["FIELD_SIZE"]);
						string sReason = null;
						if (dStart < 1 || dStart != decimal.Truncate(dStart))
							sReason = "The start number must be a whole number from 1.";
						else if (oDt.Rows[0]["LAST_SERIAL_NO"] != DBNull.Value && dStart <= Convert.ToDecimal(oDt.Rows[0]["LAST_SERIAL_NO"]))
							sReason = "Numbers up to " + oDt.Rows[0]["LAST_SERIAL_NO"] + " are already given.";
						else if (iSize > 0 && dStart.ToString("0").Length > iSize)
							sReason = "The block has only " + iSize + " digits.";
						if (sReason != null)
							oDtInvalid.Rows.Add(oDt.Rows[0]["BLOCK_NAME"], dStart.ToString("0"), sReason);
					}
				}
				if (oDtInvalid.Rows.Count > 0)
				{
					sErrMsg = oDtInvalid.Rows[0]["REASON"].ToString();
					return (int)Shared.NucleusEnumerators.MethodReturnCodes.Failure;
				}
				return (int)Shared.NucleusEnumerators.MethodReturnCodes.Success;
			}
			catch (Exception ex)
			{
				sErrMsg = ex.Message;
				return (int)Shared.NucleusEnumerators.MethodReturnCodes.Failure;
			}
		}
	}
}
