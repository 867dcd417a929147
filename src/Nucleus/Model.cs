namespace Nucleus.Aconex.Model.WFIN
{
	/// <summary>The kind of file a review shares with the document under review.</summary>
	public enum ReviewType
	{
		ShareReview = 1,
		RelatedFile = 2,
		COMMENTS = 3,
		CLIENTCOMMENTS = 4,
		Markup = 5,
		SQUADCHECK = 6,
		ReferencedDocument = 7
	}

	/// <summary>How a document is attached to its host.</summary>
	public enum LinkType
	{
		Link = 1,
		Refer = 2,
		LinkRefer = 3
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
