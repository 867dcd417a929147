namespace BvMatrixIn
{
	/// <summary>Bid connections with the vendors.</summary>
	public static class Connections
	{
		/// <summary>The extended status of a bid document, as rules store it.</summary>
		public enum Status
		{
			Created = 2,
			InviteSent = 3,
			Published = 4,
			Republished = 6,
			Recommended = 9,
			PartPOIssued = 10,
			POIssued = 11
		}
	}
}
