/*
 * Writes a superscript element as an Office Math sSup block: first an sSupPr block holding an
 * empty ctrlPr, then the base inside e and the exponent inside sup, both converted by
 * OfficeMathConverter with NestedSettings two levels deeper than the outer tag.
 */
namespace quaberia
{

	public class SuperscriptWriter : ElementWriter
	{

		public override string parseMath(MathMLElement node, int indent, CN options)
		{
			SuperscriptElement script = (SuperscriptElement) node;
			AQ appender = new AQ("");
			appender.append(rL(indent) + "<" +options.mR() + "sSup>" + "\n");
			appender.append(rL(indent + 1) + "<" + options.mR() + "sSupPr>" + "\n");
			// ctrlPr is opened and closed at once, so it is written with no content.
			appender.append(rL(indent + 2) + "<" + options.mR() + "ctrlPr>" + "\n");
			appender.append(rL(indent + 2) + "</" + options.mR() + "ctrlPr>" + "\n");
			appender.append(rL(indent + 1) + "</" + options.mR() + "sSupPr>" + "\n");
			appender.append(rL(indent + 1) + "<" + options.mR() + "e>" + "\n");
			appender.append(OfficeMathConverter.ToOfficeMath(script.GetBase(), indent + 2, NestedSettings(options)));
			appender.append(rL(indent + 1) + "</" + options.mR() + "e>" + "\n");
			appender.append(rL(indent + 1) + "<" + options.mR() + "sup>" + "\n");
			// Unlike the sub-superscript writer, the exponent here is converted with
			// NestedSettings rather than ScriptSettings.
			appender.append(OfficeMathConverter.ToOfficeMath(script.GetSuperscript(), indent + 2, NestedSettings(options)));
			appender.append(rL(indent + 1) + "</" + options.mR() + "sup>" + "\n");
			appender.append(rL(indent) + "</" + options.mR() + "sSup>" + "\n");
            // options.tR(false) runs after both children are written.
            options.tR(false);
			return appender.ex();
		}
	}

}
