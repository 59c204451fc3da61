namespace quaberia {
public class StringLiteralWriter : TokenWriter {
		/// <summary>
		/// Casts node to StringLiteralElement; any other node type throws.
		/// </summary>
		public override string parseMath( MathMLElement node, int depth, CN settings){
		StringLiteralElement item=(StringLiteralElement) node;
		return TextRun(item.kq(), depth, settings);
	}
}
}
