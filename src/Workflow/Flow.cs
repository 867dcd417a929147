namespace Workflow.Flow
{
	/// <summary>The codes rules and workflows store for document attachments and statuses.</summary>
	public static class FlowValues
	{
		/// <summary>How a document is attached to a task (stored codes 1-6).</summary>
		public enum DocumentAttachment
		{
			Link = 1,
			Refer = 2,
			LinkAndRefer = 3,
			LinkwithPhysicalfile = 4,
			ReferwithPhysicalfile = 5,
			LinkAndRferwithPhysicalfile = 6
		}

		/// <summary>What an attached file is to its host document (stored codes 0-12).</summary>
		public enum AssociationType
		{
			SpectreDoc = 4,
			RelatedFiles = 6,
			Comments = 1,
			ClientComments = 11,
			Markups = 0,
			Squadchecks = 10,
			ReferenceDoc = 12
		}

		/// <summary>A bid document's extended status.</summary>
		public enum ExtendedStatus
		{
			Created = 2,
			InviteSent = 3,
			Published = 4,
			PublishedAfterDocSanitation = 6,
			Recommended = 9,
			PartPOIssued = 10,
			POIssued = 11
		}

		/// <summary>How the host document refers to the attachment (stored codes 0-2).</summary>
		public enum DocReferenceType
		{
			Link = 0,
			Refer = 1,
			Both = 2
		}
	}
}
