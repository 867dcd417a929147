using System.Data;
using Shared;

namespace Search
{
	/// <summary>
	/// Lists every internal status code of the master, those on the project iOrderId ticked. On OK
	/// coDs holds them all (ORDER_ID, INTR_STAT_CODE, INTR_STAT_DESC) with CHK 1 (chosen) or 0;
	/// after Cancel coDs stays null.
	/// </summary>
	public class frmSelectInternalStatusCode : frmCodeSearch
	{
		public int iOrderId;
		public bool bCallForMultiSel;

		public frmSelectInternalStatusCode(ref Tools roTools)
			: base(ref roTools, null, 5, "INTR_STAT_CODE")
		{
			this.Text = "Select Internal Status Code";
		}

		protected override DataTable LoadCodes()
		{
			bTick = bCallForMultiSel;
			return Query(oTools, "SELECT COALESCE(OIS.ORDER_ID, 0) AS ORDER_ID, ISM.INTR_STAT_CODE, ISM.INTR_STAT_DESC FROM INT_STAT_MSTR ISM " +
				"LEFT JOIN ORDER_INT_STATUS_CODES OIS ON OIS.INT_STATUS_CODE = ISM.INTR_STAT_CODE AND OIS.ORDER_ID = @ORDER_ID ORDER BY ISM.INTR_STAT_CODE",
				"@ORDER_ID", iOrderId);
		}
	}
}
