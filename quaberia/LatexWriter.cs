/*
 * Turns a MathML element tree into a LaTeX string. ToLatex takes one of four routes.
 * Non-MathElement nodes and italic display nodes are converted whole inside \[ \]. Inline
 * MathElements are wrapped in the delimiters from openDelimiter and closeDelimiter. A MathElement
 * with labeled table rows is converted cell by cell, and any other MathElement has redundant
 * spacing removed by removeRedundantText before segment-by-segment conversion. Conversion always
 * goes through LatexDispatcher.ToLatex after normalizeVariant has rewritten the mathvariant
 * attribute, and each route ends by applying WJ.eL.
 */
using System;
namespace quaberia
{
	public class LatexWriter : ElementWriter
	{
		public override string ToLatex(MathMLElement node, DN options)
		{
			string tex = "";
			// Every non-MathElement takes this branch; a MathElement takes it only when its font
			// style is "italic" and it is not inline.
			if (isNotTextNode(node) || isItalicBlock(node))
			{
				normalizeVariant(node);
				options.vR(true);
				string result = LatexDispatcher.ToLatex(node, options);
				result = WJ.eL(result);
				tex = "\\[" + result + "\\]";
			}
			else
			{
				// Reached only for a MathElement; it counts as inline only when its Rw().Uz() is
				// exactly "false".
				if (isInline(node))
				{
					normalizeVariant(node);
					options.vR(true);
					string result = LatexDispatcher.ToLatex(node, options);
					result = WJ.eL(result);
					tex = openDelimiter(node) + result + closeDelimiter(node);
				}
				else
				{
					// For labeled rows the code walks segment, table, row and cell, and
					// concatenates each cell's output in order with no separator between cells.
					if (hasStyledRows(node))
					{
						XP segs = node.us();
						for (int i = 0; i < segs.size(); i++)
						{
							// Root children are cast to LineElement, table children to
							// TableRowElement and row children to TableCellElement, so any other
							// type in those places throws InvalidCastException.
							LineElement seg = (LineElement) segs.get(i);
							XP nStrings = seg.us();
							if (nStrings.size() == 1)
							{
								MathMLElement temp = (MathMLElement) nStrings.get(0);
								if (temp is TableElement)
								{
									TableElement mrow = (TableElement)temp;
									XP rows = mrow.us();
									for (int j = 0; j < rows.size(); j++)
									{
										TableRowElement mstyle = (TableRowElement) rows.get(j);
										XP items = mstyle.us();
										for (int k = 0; k < items.size(); k++)
										{
											TableCellElement m = (TableCellElement) items.get(k);
											tex += convertSegments(m, options);
										}
									}
								}
							}
						}
					}
					else
					{
						// The trimming removes nodes from the tree itself, so this route changes
						// the caller's tree before converting it.
						removeRedundantText(node);
						tex = convertSegments(node, options);
					}
				}
			}
			return WJ.eL(tex);
		}

		/// <summary>
		/// Walks the node's children as LineElements and converts each of their children in order.
		/// A StyleElement child is converted with vR(true) and wrapped in its own delimiters. Any
		/// other child is converted with vR(false) and appended bare. Each child is converted with
		/// the DN returned by options.Ry(), not with options itself.
		/// </summary>
		private string convertSegments(MathMLElement node, DN options)
		{
			string tex = "";
			XP segs = node.us();
			for (int i = 0; i < segs.size(); i++)
			{
				LineElement kSegment = (LineElement) segs.get(i);
				XP cStrings = kSegment.us();
				for (int j = 0; j < cStrings.size(); j++)
				{
					MathMLElement n = (MathMLElement) cStrings.get(j);
					if (n is StyleElement)
					{
						normalizeVariant(n);
						DN _options = options.Ry();
						_options.vR(true);
						string result = LatexDispatcher.ToLatex(n, _options);
						result = WJ.eL(result);
						tex = tex + openDelimiter(n) + result + closeDelimiter(n);
					}
					else
					{
						DN _options = options.Ry();
						_options.vR(false);
						tex += LatexDispatcher.ToLatex(n, _options);
					}
				}
			}
			return tex;
		}

		/// <summary>
		/// True only for a MathElement with some segment holding exactly one child that is a
		/// TableElement containing at least one LabeledRowElement; a table that shares its segment
		/// with other content is not examined.
		/// </summary>
		private bool hasStyledRows(MathMLElement node)
		{
			if (node is MathElement)
			{
				XP segs = node.us();
				for (int i = 0; i < segs.size(); i++)
				{
					LineElement kSegment = (LineElement) segs.get(i);
					XP cStrings = kSegment.us();
					if (cStrings.size() == 1)
					{
						MathMLElement temp = (MathMLElement) cStrings.get(0);
						if (temp is TableElement)
						{
							TableElement mrow = (TableElement)temp;
							XP mstyles = mrow.us();
							for (int j = 0; j < mstyles.size(); j++)
							{
								TableRowElement mstyle = (TableRowElement) mstyles.get(j);
								if (mstyle is LabeledRowElement)
								{
									return true;
								}
							}
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Looks for a segment whose children are exactly space, space, style, followed by a
		/// segment that starts with a space. It then drops the two leading spaces and the next
		/// segment's first space. The last segment is never the first of such a pair, hence the
		/// size() - 1 bound.
		/// </summary>
		private void removeRedundantText(MathMLElement node)
		{
			XP segs = node.us();
			for (int i = 0; i < segs.size() - 1; i++)
			{
				LineElement kSegment = (LineElement) segs.get(i);
				XP cStrings = kSegment.us();
				if (cStrings.size() == 3)
				{
					MathMLElement n1 = (MathMLElement) cStrings.get(0);
					MathMLElement n2 = (MathMLElement) cStrings.get(1);
					MathMLElement n3 = (MathMLElement) cStrings.get(2);
					LineElement next = (LineElement) segs.get(i + 1);
					XP nextStrings = next.us();
					if (nextStrings.size() > 0)
					{
						MathMLElement n = (MathMLElement) nextStrings.get(0);
						if (n1 is SpaceElement && n2 is SpaceElement && n3 is StyleElement && n is SpaceElement)
						{
							// Index 1 is removed before index 0, so the first removal does not
							// shift the element still to be removed.
							cStrings.remove(1);
							cStrings.remove(0);
							nextStrings.remove(0);
						}
					}
				}
			}
		}

		/// <summary>
		/// Runs only when tI() is non-null. It calls pJ(false), reads tI() again, calls uI(null)
		/// when that value is "normal", and then copies the current tI() into the "mathvariant"
		/// attribute.
		/// </summary>
		private void normalizeVariant(MathMLElement node)
		{
			string var = node.Tw().tI();
			if (var != null)
			{
				node.Tw().pJ(false);
				var = node.Tw().tI();
				if ("normal".Equals(var))
				{
					node.Tw().uI(null);
				}
				node.SetAttribute("mathvariant", node.Tw().tI());
			}
		}

		/// <summary>
		/// Only a MathElement counts as a text node here; every other element type returns true.
		/// </summary>
		private static bool isNotTextNode(MathMLElement node)
		{
			if (node is MathElement)
			{
				return false;
			}
			return true;
		}

		private static bool isItalicBlock(MathMLElement node)
		{
			return isItalic(node) && !isInline(node);
		}

		/// <summary>
		/// Compares with "italic" exactly, so other casings or values count as not italic.
		/// </summary>
		private static bool isItalic(MathMLElement node)
		{
			string fStyle = node.Tw().tI();
			if (fStyle != null && "italic".Equals(fStyle))
			{
				return true;
			}
			return false;
		}

		private static string openDelimiter(MathMLElement node)
		{
			// isEquation is tested before isInline, so a node that satisfies both gets equation
			// delimiters.
			if (isEquation(node))
			{
				return "\\begin{equation}";
			}
			else if (isInline(node))
			{
				return "$";
			}
			else
			{
				return "\\[";
			}
		}

		private static string closeDelimiter(MathMLElement node)
		{
			if (isEquation(node))
			{
				return "\\end{equation}";
			}
			else if (isInline(node))
			{
				return "$";
			}
			else
			{
				return "\\]";
			}
		}

		/// <summary>
		/// True when the node's grandparent is a TableCellElement whose own parent is a
		/// LabeledRowElement, that is LabeledRowElement &gt; TableCellElement &gt; element &gt;
		/// node. A missing link anywhere in that chain gives false.
		/// </summary>
		private static bool isEquation(MathMLElement node)
		{
			MathMLElement parent = node.GetParent();
			if (parent != null)
			{
				parent = parent.GetParent();
				if (parent != null && parent is TableCellElement)
				{
					MathMLElement parent2 = parent.GetParent();
					if (parent2 != null && parent2 is LabeledRowElement)
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Only the exact string "false" counts as inline; null or any other value means display.
		/// </summary>
		private static bool isInline(MathMLElement node)
		{
			string display = node.Rw().Uz();
			if (display != null && "false".Equals(display))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Always returns an empty string; depth and oMaths are not read.
		/// </summary>
		public override string parseMath(MathMLElement node, int depth, CN oMaths)
		{
			string ch = "";
			return ch;
		}
	}
}
