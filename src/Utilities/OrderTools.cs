using System;
using System.Data;
using System.Data.Common;
using Shared;

namespace Utilities
{
	/// <summary>Order-level helpers of the project module.</summary>
	public class OrderTools
	{
		private Tools oTools;

		public OrderTools(ref Tools roTools)
		{
			oTools = roTools;
		}

		/// <summary>The genealogy key (level) of the order: 1, 0 when the order has none, -1 on error.</summary>
		public int GetGenokey(int iOrderId, ref int iGenoKey)
		{
			try
			{
				using (DbCommand oCmd = oTools.CreateCommand("SELECT GENO_KEY FROM ORDER_MASTER WHERE ORDER_ID = @p0", iOrderId))
				{
					object oValue = oCmd.ExecuteScalar();
					if (oValue == null || oValue == DBNull.Value)
						return 0;
					iGenoKey = Convert.ToInt32(oValue);
					return 1;
				}
			}
			catch
			{
				return -1;
			}
		}

		/// <summary>Detaches the correspondence (column CORR_ID, a document id) from the order in one transaction. 1, or -1 with sErr.</summary>
		public int DeLinkCorrespondenceFromProject(int iOrderId, DataTable oDtCorrespondence, ref string sErr)
		{
			DbTransaction oTrans = null;
			try
			{
				oTrans = oTools.Native.BeginTransaction();
				foreach (DataRow oRow in oDtCorrespondence.Rows)
				{
					using (DbCommand oCmd = oTools.CreateCommand("DELETE FROM ORDER_DOCUMENTS WHERE ORDER_ID = @p0 AND IDOC_ID = @p1", iOrderId, oTools.ConvertToInt(oRow["CORR_ID"])))
					{
						oCmd.Transaction = oTrans;
						oCmd.ExecuteNonQuery();
					}
				}
				oTrans.Commit();
				return 1;
			}
			catch (Exception ex)
			{
				if (oTrans != null)
					oTrans.Rollback();
				sErr = ex.Message;
				return -1;
			}
		}
	}
}
