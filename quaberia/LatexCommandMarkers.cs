/*
 * Rewrites backslash commands inside math-mode children. markCommands reads each child's text with
 * kq, applies replaceCommand once for each non-empty key in order, and stores the result with cD.
 */
using System;
using System.Windows.Forms;

namespace quaberia {
	/// <summary>
	/// Replaces each backslash command listed in r8 with a braced, prefixed form, only in LatexMathMode
	/// children; empty keys are skipped.
	/// </summary>
	public class LatexCommandMarkers {

		public static void markCommands( LatexNode xX, String[] r8, String j8 ) {
			XP xp = xX.us();
			for (int i = 0; i < xp.size(); ++i) {
				LatexNode xk = (LatexNode) xp.@get(i);
				if (xk is LatexMathMode) {
					String sv = xk.kq();
					for (int j = 0; j < r8.Length; ++j) {
						if (r8[j].Length > 0) {
							sv = LatexCommandMarkers.replaceCommand( sv, r8[j], j8 );
						}
					}
					xk.cD(sv);
				}
			}
		}

		private static String replaceCommand( String text, String key, String prefix ) {
			int position = -1;
			while (true) {
				position = (System.StringEx.JavaIndexOf(text, "\\" + key, position));
				if (position == -1) {
					break;
				}
				String left = (System.StringEx.JavaSubstring(text, 0, position));
				String right = (System.StringEx.JavaSubstring(text, position + 1 + (key.Length), text.Length));
				left = WJ.eL( left );
				right = WJ.eL( right );
				text = left + "{" + prefix + key + "}" + right;
				// Resumes just past the inserted closing brace so the rewritten key is not matched
				// again; e.g. if WJ.eL leaves both parts unchanged, "a\alpha b" with key "alpha"
				// and prefix "X" becomes "a{Xalpha} b", and position is 1+2+1+5 = 9.
				position = left.Length + 2 + (prefix.Length) + (key.Length);
			}
			return text;
		}
	}
}
