using System;


namespace quaberia
{

	public class EN
	{

		/// <summary>
		/// Picks a converter by element type, and unknown types give an empty string. The first
		/// matching test wins, so a type has to be tested before any type it derives from.
		/// </summary>
		public static string zG(MathMLElement DX, DN x9)
		{
			DN context = x9.Ry();
			if (DX is MathElement)
			{
				QL converter = new QL();
				return converter.jP(DX, context);
			}
			else if (DX is PhantomElement)
			{
				AM converter = new AM();
				return converter.jP(DX, context);
			}
			else if (DX is TableElement)
			{
				TM converter = new TM();
				return converter.jP(DX, context);
			}
			else if (DX is FencedElement)
			{
				NL converter = new NL();
				return converter.jP(DX, context);
			}
			else if (DX is SquareRootElement)
			{
				MM converter = new MM();
				return converter.jP(DX, context);
			}
			else if (DX is LineElement)
			{
				EM converter = new EM();
				return converter.jP(DX, context);
			}
			else if (DX is RowElement)
			{
				DM converter = new DM();
				return converter.jP(DX, context);
			}
			else if (DX is TextElement)
			{
				UM converter = new UM();
				return converter.jP(DX, context);
			}
			else if (DX is OperatorElement)
			{
				XL converter = new XL();
				return converter.jP(DX, context);
			}
			else if (DX is NumberElement)
			{
				VL converter = new VL();
				return converter.jP(DX, context);
			}
			else if (DX is SuperscriptElement)
			{
				TL converter = new TL();
				return converter.jP(DX, context);
			}
			else if (DX is ActionElement)
			{
				JL converter = new JL();
				return converter.jP(DX, context);
			}
			else if (DX is ErrorElement)
			{
				ML converter = new ML();
				return converter.jP(DX, context);
			}
			else if (DX is FractionElement)
			{
				OL converter = new OL();
				return converter.jP(DX, context);
			}
			else if (DX is IdentifierElement)
			{
				PL converter = new PL();
				return converter.jP(DX, context);
			}
			else if (DX is EncloseElement)
			{
				RL converter = new RL();
				return converter.jP(DX, context);
			}
			else if (DX is LongDivisionElement)
			{
				SL converter = new SL();
				return converter.jP(DX, context);
			}
			else if (DX is MultiscriptsElement)
			{
				TL converter = new TL();
				return converter.jP(DX, context);
			}
			else if (DX is NoneElement)
			{
				WL converter = new WL();
				return converter.jP(DX, context);
			}
			else if (DX is OverElement)
			{
				TL converter = new TL();
				return converter.jP(DX, context);
			}
			else if (DX is PaddedElement)
			{
				ZL converter = new ZL();
				return converter.jP(DX, context);
			}
			else if (DX is RootElement)
			{
				CM converter = new CM();
				return converter.jP(DX, context);
			}
			else if (DX is StringLiteralElement)
			{
				FM converter = new FM();
				return converter.jP(DX, context);
			}
			else if (DX is CarriesElement)
			{
				GM converter = new GM();
				return converter.jP(DX, context);
			}
			else if (DX is CarryElement)
			{
				HM converter = new HM();
				return converter.jP(DX, context);
			}
			else if (DX is StackGroupElement)
			{
				IM converter = new IM();
				return converter.jP(DX, context);
			}
			else if (DX is StackLineElement)
			{
				JM converter = new JM();
				return converter.jP(DX, context);
			}
			else if (DX is SpaceElement)
			{
				KM converter = new KM();
				return converter.jP(DX, context);
			}
			else if (DX is StackRowElement)
			{
				NM converter = new NM();
				return converter.jP(DX, context);
			}
			else if (DX is StackElement)
			{
				OM converter = new OM();
				return converter.jP(DX, context);
			}
			else if (DX is StyleElement)
			{
				PM converter = new PM();
				return converter.jP(DX, context);
			}
			else if (DX is SubscriptElement)
			{
				TL converter = new TL();
				return converter.jP(DX, context);
			}
			else if (DX is TableCellElement)
			{
				VM converter = new VM();
				return converter.jP(DX, context);
			}
			else if (DX is TokenElement)
			{
				WM converter = new WM();
				return converter.jP(DX, context);
			}
			else if (DX is TableRowElement)
			{
				XM converter = new XM();
				return converter.jP(DX, context);
			}
			else if (DX is UnderElement)
			{
				TL converter = new TL();
				return converter.jP(DX, context);
			}
			else if (DX is UnderOverElement)
			{
				TL converter = new TL();
				return converter.jP(DX, context);
			}
			else if (DX is SubSuperscriptElement)
			{
				TL converter = new TL();
				return converter.jP(DX, context);
			}
			return "";
		}

		/// <summary>
		/// Joins the conversions of all children. When the text so far ends in a space, the next
		/// piece goes through WJ.cL first, and no children give an empty string.
		/// </summary>
		public static string xG(MathMLElement DX, DN uX)
		{
			AQ sb = new AQ("");
			XP children = DX.us();
			if (children != null)
			{
				for (int i = 0; i < children.Eba(); i++)
				{
					MathMLElement child = (MathMLElement) children.@get(i);
					string s = zG(child, uX);
					if (sb.ex().Length > 0)
					{
						string current = sb.ex();
						if (current.LastIndexOf(" ") == current.Length - 1)
						{
							s = WJ.cL(s);
						}
					}
					sb.append(s);
				}
			}
			return sb.ex();
		}

		/// <summary>
		/// Braces an argument unless it is one character long or starts with a backslash, so "ab"
		/// becomes "{ab}" and "x" stays "x". Null becomes "{}".
		/// </summary>
		public static string xR(string CX)
		{
			if (CX == null)
			{
				return "{}";
			}
			if (CX.Length == 1)
			{
				return CX;
			}
			if (System.StringEx.JavaIndexOf(CX, "\\") == 0)
			{
				return CX;
			}
			return "{" + CX + "}";
		}

		/// <summary>
		/// Text that starts with "{" and ends with "}" is returned as it is, so "{a}{b}" is not
		/// wrapped again. Null becomes "{}".
		/// </summary>
		public static string yR(string CX)
		{
			if (CX == null)
			{
				return "{}";
			}
			if (System.StringEx.JavaIndexOf(CX, "{") == 0 && CX.LastIndexOf("}") == CX.Length - 1)
			{
				return CX;
			}
			return "{" + CX + "}";
		}
	}
}
