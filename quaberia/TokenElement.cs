namespace quaberia
{
	/// <summary>
	/// The base of the MathML token elements (mi, mn, mtext, ms, and through
	/// X also mo and mspace). Its children are the text nodes (TextNode) read from the source.
	/// </summary>
	public class TokenElement : MathMLElement
	{
		public TokenElement(IMathMLNode parent) : base(parent)
		{
		}

		/// <summary>
		/// The text of the token: the texts of its text children, in order; "" when it has none.
		/// </summary>
		public virtual string kq()
		{
			string text = "";
			XP list = us();
			if (list != null)
			{
				for (int i = 0; i < list.size(); i++)
				{
					object child = list.@get(i);
					if (child is TextNode)
					{
						text += ((TextNode)child).kq();
					}
				}
			}
			return text;
		}
	}
}
