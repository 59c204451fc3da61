namespace quaberia
{
	/// <summary>
	/// The node contract of the MathML element tree: what a parent or a child
	/// offers to the other (its children, its attributes, its parent link). Z implements it.
	/// </summary>
	public interface IMathMLNode
	{
		/// <summary>
		/// The children, or null while none has been added.
		/// </summary>
		XP us();

		/// <summary>
		/// The value of an attribute, or null when it is not set.
		/// </summary>
		string GetAttribute(string name);

		/// <summary>
		/// Sets the parent.
		/// </summary>
		void SetParent(IMathMLNode parent);
	}
}
