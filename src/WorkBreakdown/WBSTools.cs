namespace WorkBreakdown
{
	/// <summary>The work-breakdown module's session over the data layer.</summary>
	public class WBSTools
	{
		private Shared.Tools oTools;

		public WBSTools(ref Shared.Tools roTools)
		{
			oTools = roTools;
		}
	}
}
