namespace quaberia
{
	/// <summary>
	/// The base of the element writers that turn the MathML tree back into
	/// LaTeX (jP, dispatched by LatexDispatcher) and into Office math markup (parseMath, dispatched by AN).
	/// A writer that does not handle its element writes the element's children; the helpers give
	/// the indent, the markup of a text run, the settings for nested parts and the colour of an
	/// element in LaTeX.
	/// </summary>
	public class ElementWriter
	{
		/// <summary>
		/// The LaTeX of the element: that of its children, in order.
		/// </summary>
		public virtual string ToLatex(MathMLElement node, DN context)
		{
			return LatexDispatcher.ChildrenToLatex(node, context);
		}

		/// <summary>
		/// The Office math markup of the element, at the indent level: that of its children.
		/// </summary>
		public virtual string parseMath(MathMLElement node, int level, CN settings)
		{
			return OfficeMathConverter.parseContents(node, level, settings);
		}

		/// <summary>
		/// The indent of a markup line: four spaces for each level.
		/// </summary>
		public virtual string rL(int level)
		{
			AQ indent = new AQ("");
			for (int i = 0; i < level; i++)
			{
				indent.append("    ");
			}
			return indent.ex();
		}

		/// <summary>
		/// The settings for a nested part: a copy, so the part cannot change those of its
		/// container.
		/// </summary>
		public virtual CN NestedSettings(CN settings)
		{
			CN nested = new CN();
			nested.nR(settings.mR());
			nested.pR(settings.oR());
			nested.rR(settings.qR());
			nested.tR(settings.sR());
			return nested;
		}

		/// <summary>
		/// The settings for a superscript: a copy whose font context, if any, is a script size
		/// smaller.
		/// </summary>
		public virtual CN ScriptSettings(CN settings)
		{
			CN nested = NestedSettings(settings);
			if (settings.qR() != null)
			{
				StyleContext smaller = settings.qR().Rz();
				smaller.sI(smaller.rI() * 0.71);
				nested.rR(smaller);
			}
			return nested;
		}

		/// <summary>
		/// A text run of Office math markup; the characters XML reserves are escaped.
		/// </summary>
		public virtual string TextRun(string text, int level, CN settings)
		{
			if (text == null)
			{
				text = "";
			}
			text = WJ.fL(text, "&", "&amp;");
			text = WJ.fL(text, "<", "&lt;");
			text = WJ.fL(text, ">", "&gt;");
			string prefix = settings.mR();
			return rL(level) + "<" + prefix + "r>\n" + rL(level + 1) + "<" + prefix + "t>" + text + "</" + prefix + "t>\n" + rL(level) + "</" + prefix + "r>\n";
		}

		/// <summary>
		/// The LaTeX of an element with its colour applied, when it has one.
		/// </summary>
		public virtual string WithColor(MathMLElement node, string latex)
		{
			string color = node.GetAttribute("mathcolor");
			if (color == null || color.Length == 0)
			{
				return latex;
			}
			return "\\textcolor{" + color + "}{" + latex + "}";
		}
	}
}
