namespace quaberia {
public class FM : WM {
		/// <summary>
		/// Casts node to OA; any other node type throws.
		/// </summary>
		public override string parseMath( Z node, int depth, CN settings){
		OA item=(OA) node;
		return oP(item.kq(), depth, settings);
	}
}
}
