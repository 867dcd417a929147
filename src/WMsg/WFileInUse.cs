namespace WMsg
{
	/// <summary>
	/// Stored values of a rule's association type (attribute 10) and link type (attribute 11), the same codes
	/// the rule-of-credit screen reads back.
	/// </summary>
	public enum WFileInUse
	{
		RULE_ATTACH_MARKUP = 0,
		RULE_ATTACH_COMMENTS = 1,
		RULE_ATTACH_SPECTRE = 4,
		RULE_ATTACH_RELATED_FILES = 6,
		RULE_ATTACH_SQUAD_CHECK_COMMENTS = 10,
		RULE_ATTACH_CLIENT_COMMENTS = 11,
		RULE_ATTACH_REF_DOC = 12,
		RULE_ATTACH_LINK = 0,
		RULE_ATTACH_REFER = 1,
		RULE_ATTACH_LINK_AND_REFER = 2
	}
}
