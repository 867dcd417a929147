namespace CustomProperties
{
	/// <summary>The custom-property module's session over the data layer.</summary>
	public class Functions
	{
		private Shared.Tools oTools;

		public Functions(ref Shared.Tools roTools)
		{
			oTools = roTools;
		}
	}
}
