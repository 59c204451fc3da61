/*
 * Emits an sSub block, with the base inside e and the subscript inside sub, both converted through
 * OfficeMathConverter with NestedSettings at depth Q7 + 2, while rL indents the tags at Q7 and Q7
 * + 1 and w9.mR() prefixes every tag name.
 */
using System;

namespace quaberia
{

	/// <summary>
	/// Generates Office Math code from a MathML subscript object.
	/// </summary>
	public class SubscriptWriter : ElementWriter
	{

		public override string parseMath(MathMLElement E1, int Q7, CN w9)
		{
			SubscriptElement script = (SubscriptElement)E1;
			AQ result = new AQ("");
			result.append(rL(Q7) + "<" + w9.mR() + "sSub>\n");
			result.append(rL(Q7 + 1) + "<" + w9.mR() + "e>\n");
			result.append(OfficeMathConverter.ToOfficeMath(script.GetBase(), Q7 + 2, NestedSettings(w9)));
			result.append(rL(Q7 + 1) + "</" + w9.mR() + "e>\n");
			result.append(rL(Q7 + 1) + "<" + w9.mR() + "sub>\n");
			result.append(OfficeMathConverter.ToOfficeMath(script.GetSubscript(), Q7 + 2, NestedSettings(w9)));
			result.append(rL(Q7 + 1) + "</" + w9.mR() + "sub>\n");
			result.append(rL(Q7) + "</" + w9.mR() + "sSub>\n");
			// w9.tR(false) runs only after both children have been converted.
			w9.tR(false);
			return result.ex();
		}
	}

}
