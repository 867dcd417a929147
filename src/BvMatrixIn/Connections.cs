namespace BvMatrixIn
{
	/// <summary>Bid connections with the vendors.</summary>
	public static class Connections
	{
		/// <summary>The extended status of a bid document, as rules store it.</summary>
		public enum Status
		{
			Created = 1,
			InviteSent = 2,
			Published = 3,
			Republished = 4,
			Recommended = 5,
			PartPOIssued = 6,
			POIssued = 7
		}
	}
}
