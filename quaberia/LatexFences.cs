/*
 * Carries LaTeX fence pairs across parsing. fM rewrites each \left and \right command for the
 * fences listed in NameTables.RY into a marker block that starts with j8. hM later replaces a
 * marker, its content and the closing marker in the parsed tree with one LatexFenced. fenceSymbol
 * maps a marker back to the entry at the same index of NameTables.SY, so RY and SY must list their
 * fences in matching order.
 */
using System;

namespace quaberia {


public class LatexFences  {
		public static string j8="\\fencedLatex";

	public static  string fM( string latex){
		string fences=NameTables.RY;
		char[] separators= { ','};
		string[] parts = fences.Split(separators);
		for (int i=0; i < parts.Length; i++) {
			string fence=parts[i];
			if (fence.Length > 0) {
				latex=markFence(latex, "left" + fence, fence, true);
				latex=markFence(latex, "right" + fence, fence, false);
			}
		}
		return latex;
	}


	/// <summary>
	/// Example: "\left(x\right)" with key "left(" becomes "{\fencedLatex(}{x\right)". The position
	/// then advances by j8.Length + op.Length + 3, which is the length of the inserted "{" + marker
	/// + "}{" (or "}{" + marker + "}"), so the next search starts after the insertion. \{ and \}
	/// are written as F1 and F2, and other ops pass through WJ.fL with backslash and '?', which
	/// fenceSymbol reverses.
	/// </summary>
	private static  string markFence( string text,
	 string key, string op, bool isLeft) {
		int position=-1;
		do {
			position=StringEx.JavaIndexOf( text, "\\" + key, position);
			if (position == -1) {
				break;
			}
			if (op.Equals( "\\{")) {
				op="F1";
			} else if (op.Equals( "\\}")) {
				op="F2";
			} else {
				op=WJ.fL(op, "\\", "?");
			}
			if (isLeft) {
				string replaced=text.Substring( 0,  position) 
					+ "{" + j8 + op + "}{" + text.Substring( position + 1 + key.Length);
				text=replaced;
			} else {
				string replaced=text.Substring( 0,  position) 
					+ "}{" + j8 + op + "}" + text.Substring( position + 1 + key.Length);
				text=replaced;
			}
			position=position + j8.Length + op.Length + 3;
		} while (true);
		return text;
	}


	/// <summary>
	/// Replaces each marker, its content and the following closing marker with one LatexFenced, then
	/// recurses. A marker is taken only when at least two siblings follow it.
	/// </summary>
	public static  void hM( LatexNode node){
		XP children=node.us();
		for (int i=0; i < children.size(); i++) {
			LatexNode child=(LatexNode) children.get(i);
			// Because i < size - 2, both the content sibling and the closing sibling exist
			// whenever a marker is taken.
			if (child  is  LatexBlock && i < children.size() - 2) {
				string text=child.kq();
				if (text != null && StringEx.JavaIndexOf( text, j8) == 0) {
					LatexNode content=null;
					if (i + 1 < children.size()) {
						content=(LatexNode) children.get(i + 1);
					}
					LatexNode closing=null;
					if (i + 2 < children.size()) {
						closing=(LatexNode) children.get(i + 2);
					}
					string open=fenceSymbol(child);
					string close=fenceSymbol(closing);
					LatexFenced fenced=new LatexFenced(open, close);
					fenced.us().@add(content);
					// Three removals at the same index take out the marker, the content and the
					// closing marker, and the LatexFenced then takes their place.
					children.@remove(i);
					if (content != null) {
						children.@remove(i);
					}
					if (closing != null) {
						children.@remove(i);
					}
					children.@add(i, fenced);
				}
			}
			// Re-read after splicing, so recursion enters the new LatexFenced.
			child=(LatexNode) children.get(i);
			hM(child);
		}
	}


	/// <summary>
	/// Returns "" for a null node or for a symbol that is not listed in RY.
	/// </summary>
	private static  string fenceSymbol( LatexNode node){
		if (node == null) {
			return "";
		}
		string text=node.kq();
		string symbol=text.Substring( j8.Length);
		if (symbol.Equals( "F1")) {
			symbol="\\{";
		} else if (symbol.Equals( "F2")) {
			symbol="\\}";
		}
		symbol=WJ.fL(symbol, "?", "\\");
		string latexFences=NameTables.RY;
		char[] latexSeparators= { ','};
		string[] latexParts=latexFences.Split( latexSeparators);
		string mathmlFences=NameTables.SY;
		char[] mathmlSeparators= { ','};
		string[] mathmlParts=mathmlFences.Split( mathmlSeparators);
		for (int i=0; i < latexParts.Length; i++) {
			string part=latexParts[i];
			if (part.Length > 0 && symbol.Equals( part)) {
				return mathmlParts[i];
			}
		}
		return "";
	}
}
}
