using System.Data;
using Shared;

namespace Search
{
	/// <summary>
	/// Picks approval status codes. For a rule it lists the project's codes (ORDER_APP_STATUS_CODES)
	/// and edits the rule's attribute table in place on OK (ATTRIBUTE_ID 4 = approval code). Called
	/// from the project (sCalledFrom "PROJECT") it lists every code of the master for the customer
	/// sCustCode, those on the project ticked, and coDs tells which to add (ORDER_ID 0, CHK 1) or
	/// remove (ORDER_ID not 0, CHK 0).
	/// </summary>
	public class frmSelectApprovalCode : frmCodeSearch
	{
		public bool bMultiSelect;
		public string sCustCode;
		public string sCalledFrom;

		private int iOrderId;

		public frmSelectApprovalCode(ref Tools roTools, int iOrder, int iOrgSlno, ref DataTable oDtRows, bool bMulti)
			: base(ref roTools, oDtRows, 4, "APP_STAT_CODE")
		{
			iOrderId = iOrder;
			bMultiSelect = bMulti;
			this.Text = "Select Approval Status Code";
		}

		public frmSelectApprovalCode(ref Tools roTools, int iOrder)
			: base(ref roTools, null, 4, "APP_STAT_CODE")
		{
			iOrderId = iOrder;
			this.Text = "Select Approval Status Code";
		}

		protected override DataTable LoadCodes()
		{
			bTick = bMultiSelect;
			if (sCalledFrom != "PROJECT")
			{
				return Query(oTools, "SELECT APP_STAT_CODE, DESCRIPTION FROM ORDER_APP_STATUS_CODES WHERE ORDER_ID = @ORDER_ID ORDER BY APP_STAT_CODE",
					"@ORDER_ID", iOrderId);
			}
			return Query(oTools, "SELECT COALESCE(OAS.ORDER_ID, 0) AS ORDER_ID, ASM.APP_STAT_CODE, ASM.DESCRIPTION, ASM.CLIENT_CODE, " +
				"ASM.PERCENTAGE_APPROVAL, ASM.FIRST_ANTICIPATED FROM APPROV_STAT_MSTR ASM LEFT JOIN ORDER_APP_STATUS_CODES OAS " +
				"ON OAS.APP_STAT_CODE = ASM.APP_STAT_CODE AND OAS.ORDER_ID = @ORDER_ID " +
				"WHERE OAS.ORDER_ID IS NOT NULL OR @CLIENT_CODE = '' OR COALESCE(ASM.CLIENT_CODE, '') IN ('', @CLIENT_CODE) ORDER BY ASM.APP_STAT_CODE",
				"@ORDER_ID", iOrderId, "@CLIENT_CODE", sCustCode ?? string.Empty);
		}
	}
}
