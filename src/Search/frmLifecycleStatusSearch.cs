using System.Data;
using Shared;

namespace Search
{
	/// <summary>
	/// Picks life-cycle statuses of a project (ORDER_LCS). The caller's attribute table is edited in
	/// place on OK (ATTRIBUTE_VALUE = STATUS_CODE, ATTRIBUTE_ID 3 = life-cycle status); sDispCode
	/// lists the chosen codes.
	/// </summary>
	public class frmLifecycleStatusSearch : frmCodeSearch
	{
		private int iOrderId;

		public frmLifecycleStatusSearch(int iObjectType, int iOrder, int iOrgSlno, ref DataTable oDtRows, bool bMultiSelect, ref Tools roTools)
			: base(ref roTools, oDtRows, 3, "STATUS_CODE")
		{
			iOrderId = iOrder;
			bTick = bMultiSelect;
			this.Text = "Select Life Cycle Status";
		}

		protected override DataTable LoadCodes()
		{
			return Query(oTools, "SELECT OL.STATUS_CODE, LSM.STATUS_DESC FROM ORDER_LCS OL LEFT JOIN LIFECYCLE_STATUS_MASTER LSM " +
				"ON LSM.STATUS_CODE = OL.STATUS_CODE WHERE OL.ORDER_ID = @ORDER_ID ORDER BY OL.STATUS_CODE", "@ORDER_ID", iOrderId);
		}
	}
}
