/*
 * Looks up the GENO_KEY of the genealogy level that BOM_CATEGORY_MSTR holds for one BOM category.
 * It gives PASS with the key in iGenoKey, or INITIAL_ERROR with sErrMsg set.
 */
using System;
using WBizLogic;

namespace WBizLogics
{
	/// <summary>Bills of material: the genealogy level each BOM category is kept under (BOM_CATEGORY_MSTR).</summary>
	public class CBom
	{
		public CEnum.ReturnCodes GetBOMCategoryGenoKey(ref int iGenoKey, CEnum.BOMCategory eCategory, ref string sErrMsg)
		{
			try
			{
				object oKey = LibData.Scalar(WorkOrder.Program.Session, "SELECT GENO_KEY FROM BOM_CATEGORY_MSTR WHERE BOM_CATEGORY_ID = @BOM_CATEGORY_ID",
					"@BOM_CATEGORY_ID", (int)eCategory);
				// A category with no row comes back as a null scalar and gets its own message
				// rather than an exception.
				if (oKey == null)
				{
					sErrMsg = "No genealogy level is set for BOM category " + (int)eCategory + ".";
					return CEnum.ReturnCodes.INITIAL_ERROR;
				}
				iGenoKey = Convert.ToInt32(oKey);
				return CEnum.ReturnCodes.PASS;
			}
			catch (Exception ex)
			{
				sErrMsg = ex.Message;
				return CEnum.ReturnCodes.INITIAL_ERROR;
			}
		}
	}
}
