namespace Nucleus.Aconex.Model.WFIN
{
	/// <summary>The kind of file a review shares with the document under review.</summary>
	public enum ReviewType
	{
		ShareReview = 4,
		RelatedFile = 6,
		COMMENTS = 1,
		CLIENTCOMMENTS = 11,
		Markup = 0,
		SQUADCHECK = 10,
		ReferencedDocument = 12
	}

	/// <summary>How a document is attached to its host.</summary>
	public enum LinkType
	{
		Link = 0,
		Refer = 1,
		LinkRefer = 2
	}
}

namespace Nucleus.Aconex.Model.MetaData
{
	/// <summary>The kinds of object metadata is kept for (GENEALOGY.OBJECT: 0 document, 1 task).</summary>
	public enum Object
	{
		Document = 0,
		Task = 1
	}
}
