namespace quaberia
{
	/// <summary>
	/// The names of the semantic attributes an editor may put on MathML
	/// elements (A reads them into the style): an empty line break, and a child to be replaced by
	/// its index or by its name.
	/// </summary>
	public static class WConst
	{
		public const string SEMANTIC_ATTRIBUTE_EMPTY_LINEBREAK = "emptylinebreak";

		public const string SEMANTIC_ATTRIBUTE_REPLACEBYINDEXCHILD = "replacebyindexchild";

		public const string SEMANTIC_ATTRIBUTE_REPLACEBYNAMECHILD = "replacebynamechild";
	}
}
