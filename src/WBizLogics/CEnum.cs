namespace WBizLogics
{
	/// <summary>Codes of the business-logic classes (CProject, CBom).</summary>
	public class CEnum
	{
		public enum ReturnCodes
		{
			Unknown = 0,
			SUCCESS = 1,
			PASS = 1,
			INITIAL_ERROR = -1
		}

		/// <summary>A BOM category; the value is BOM_CATEGORY_ID.</summary>
		public enum BOMCategory
		{
		}

		/// <summary>ORDER_LINE_ITEMS.IS_DESIGN_DRIVEN.</summary>
		public enum IS_DESIGN_DRIVEN
		{
			YES = 1
		}
	}
}
