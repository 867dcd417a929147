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

		/// <summary>What an attached file is to its host document (stored codes 1-7).</summary>
		public enum AssociationType
		{
			SpectreDoc = 1,
			RelatedFiles = 2,
			Comments = 3,
			ClientComments = 4,
			Markups = 5,
			Squadchecks = 6,
			ReferenceDoc = 7
		}

		/// <summary>A bid document's extended status.</summary>
		public enum ExtendedStatus
		{
			Created = 1,
			InviteSent = 2,
			Published = 3,
			PublishedAfterDocSanitation = 4,
			Recommended = 5,
			PartPOIssued = 6,
			POIssued = 7
		}

		/// <summary>How the host document refers to the attachment (stored codes 1-3).</summary>
		public enum DocReferenceType
		{
			Link = 1,
			Refer = 2,
			Both = 3
		}
	}
}
