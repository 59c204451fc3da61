using System;
namespace quaberia
{
	public class LL : KL
	{
		public override string jP(Z node, DN options)
		{
			string tex = "";
			if (isNotTextNode(node) || isItalicBlock(node))
			{
				normalizeVariant(node);
				options.vR(true);
				string result = EN.zG(node, options);
				result = WJ.eL(result);
				tex = "\\[" + result + "\\]";
			}
			else
			{
				if (isInline(node))
				{
					normalizeVariant(node);
					options.vR(true);
					string result = EN.zG(node, options);
					result = WJ.eL(result);
					tex = openDelimiter(node) + result + closeDelimiter(node);
				}
				else
				{
					if (hasStyledRows(node))
					{
						XP segs = node.us();
						for (int i = 0; i < segs.Eba(); i++)
						{
							NA seg = (NA) segs.get(i);
							XP nStrings = seg.us();
							if (nStrings.Eba() == 1)
							{
								Z temp = (Z) nStrings.get(0);
								if (temp is CB)
								{
									CB mrow = (CB)temp;
									XP rows = mrow.us();
									for (int j = 0; j < rows.Eba(); j++)
									{
										HB mstyle = (HB) rows.get(j);
										XP items = mstyle.us();
										for (int k = 0; k < items.Eba(); k++)
										{
											EB m = (EB) items.get(k);
											tex += convertSegments(m, options);
										}
									}
								}
							}
						}
					}
					else
					{
						removeRedundantText(node);
						tex = convertSegments(node, options);
					}
				}
			}
			return WJ.eL(tex);
		}

		private string convertSegments(Z node, DN options)
		{
			string tex = "";
			XP segs = node.us();
			for (int i = 0; i < segs.Eba(); i++)
			{
				NA kSegment = (NA) segs.get(i);
				XP cStrings = kSegment.us();
				for (int j = 0; j < cStrings.Eba(); j++)
				{
					Z n = (Z) cStrings.get(j);
					if (n is XA)
					{
						normalizeVariant(n);
						DN _options = options.Ry();
						_options.vR(true);
						string result = EN.zG(n, _options);
						result = WJ.eL(result);
						tex = tex + openDelimiter(n) + result + closeDelimiter(n);
					}
					else
					{
						DN _options = options.Ry();
						_options.vR(false);
						tex += EN.zG(n, _options);
					}
				}
			}
			return tex;
		}

		private bool hasStyledRows(Z node)
		{
			if (node is Y)
			{
				XP segs = node.us();
				for (int i = 0; i < segs.Eba(); i++)
				{
					NA kSegment = (NA) segs.get(i);
					XP cStrings = kSegment.us();
					if (cStrings.Eba() == 1)
					{
						Z temp = (Z) cStrings.get(0);
						if (temp is CB)
						{
							CB mrow = (CB)temp;
							XP mstyles = mrow.us();
							for (int j = 0; j < mstyles.Eba(); j++)
							{
								HB mstyle = (HB) mstyles.get(j);
								if (mstyle is IB)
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

		private void removeRedundantText(Z node)
		{
			XP segs = node.us();
			for (int i = 0; i < segs.Eba() - 1; i++)
			{
				NA kSegment = (NA) segs.get(i);
				XP cStrings = kSegment.us();
				if (cStrings.Eba() == 3)
				{
					Z n1 = (Z) cStrings.get(0);
					Z n2 = (Z) cStrings.get(1);
					Z n3 = (Z) cStrings.get(2);
					NA next = (NA) segs.get(i + 1);
					XP nextStrings = next.us();
					if (nextStrings.Eba() > 0)
					{
						Z n = (Z) nextStrings.get(0);
						if (n1 is TA && n2 is TA && n3 is XA && n is TA)
						{
							cStrings.remove(1);
							cStrings.remove(0);
							nextStrings.remove(0);
						}
					}
				}
			}
		}

		private void normalizeVariant(Z node)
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
				node.Cv("mathvariant", node.Tw().tI());
			}
		}

		private static bool isNotTextNode(Z node)
		{
			if (node is Y)
			{
				return false;
			}
			return true;
		}

		private static bool isItalicBlock(Z node)
		{
			return isItalic(node) && !isInline(node);
		}

		private static bool isItalic(Z node)
		{
			string fStyle = node.Tw().tI();
			if (fStyle != null && "italic".Equals(fStyle))
			{
				return true;
			}
			return false;
		}

		private static string openDelimiter(Z node)
		{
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

		private static string closeDelimiter(Z node)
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

		private static bool isEquation(Z node)
		{
			Z parent = node.xv();
			if (parent != null)
			{
				parent = parent.xv();
				if (parent != null && parent is EB)
				{
					Z parent2 = parent.xv();
					if (parent2 != null && parent2 is IB)
					{
						return true;
					}
				}
			}
			return false;
		}

		private static bool isInline(Z node)
		{
			string display = node.Rw().Uz();
			if (display != null && "false".Equals(display))
			{
				return true;
			}
			return false;
		}

		public override string parseMath(Z node, int depth, CN oMaths)
		{
			string ch = "";
			return ch;
		}
	}
}
