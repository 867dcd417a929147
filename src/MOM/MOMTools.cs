namespace MOM
{
	/// <summary>The minutes-of-meeting module's session over the data layer.</summary>
	public class MOMTools
	{
		private Shared.Tools oTools;

		public MOMTools(ref Shared.Tools roTools)
		{
			oTools = roTools;
		}
	}
}
