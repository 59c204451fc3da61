using System;


namespace quaberia
{

	public class EN
	{

		/// <summary>
		/// Picks a converter by element type, and unknown types give an empty string. The first
		/// matching test wins, so a type has to be tested before any type it derives from.
		/// </summary>
		public static string zG(Z DX, DN x9)
		{
			DN context = x9.Ry();
			if (DX is Y)
			{
				QL converter = new QL();
				return converter.jP(DX, context);
			}
			else if (DX is JA)
			{
				AM converter = new AM();
				return converter.jP(DX, context);
			}
			else if (DX is CB)
			{
				TM converter = new TM();
				return converter.jP(DX, context);
			}
			else if (DX is T)
			{
				NL converter = new NL();
				return converter.jP(DX, context);
			}
			else if (DX is UA)
			{
				MM converter = new MM();
				return converter.jP(DX, context);
			}
			else if (DX is NA)
			{
				EM converter = new EM();
				return converter.jP(DX, context);
			}
			else if (DX is MA)
			{
				DM converter = new DM();
				return converter.jP(DX, context);
			}
			else if (DX is DB)
			{
				UM converter = new UM();
				return converter.jP(DX, context);
			}
			else if (DX is GA)
			{
				XL converter = new XL();
				return converter.jP(DX, context);
			}
			else if (DX is EA)
			{
				VL converter = new VL();
				return converter.jP(DX, context);
			}
			else if (DX is BB)
			{
				TL converter = new TL();
				return converter.jP(DX, context);
			}
			else if (DX is O)
			{
				JL converter = new JL();
				return converter.jP(DX, context);
			}
			else if (DX is S)
			{
				ML converter = new ML();
				return converter.jP(DX, context);
			}
			else if (DX is U)
			{
				OL converter = new OL();
				return converter.jP(DX, context);
			}
			else if (DX is W)
			{
				PL converter = new PL();
				return converter.jP(DX, context);
			}
			else if (DX is AA)
			{
				RL converter = new RL();
				return converter.jP(DX, context);
			}
			else if (DX is BA)
			{
				SL converter = new SL();
				return converter.jP(DX, context);
			}
			else if (DX is CA)
			{
				TL converter = new TL();
				return converter.jP(DX, context);
			}
			else if (DX is FA)
			{
				WL converter = new WL();
				return converter.jP(DX, context);
			}
			else if (DX is HA)
			{
				TL converter = new TL();
				return converter.jP(DX, context);
			}
			else if (DX is IA)
			{
				ZL converter = new ZL();
				return converter.jP(DX, context);
			}
			else if (DX is LA)
			{
				CM converter = new CM();
				return converter.jP(DX, context);
			}
			else if (DX is OA)
			{
				FM converter = new FM();
				return converter.jP(DX, context);
			}
			else if (DX is PA)
			{
				GM converter = new GM();
				return converter.jP(DX, context);
			}
			else if (DX is QA)
			{
				HM converter = new HM();
				return converter.jP(DX, context);
			}
			else if (DX is RA)
			{
				IM converter = new IM();
				return converter.jP(DX, context);
			}
			else if (DX is SA)
			{
				JM converter = new JM();
				return converter.jP(DX, context);
			}
			else if (DX is TA)
			{
				KM converter = new KM();
				return converter.jP(DX, context);
			}
			else if (DX is VA)
			{
				NM converter = new NM();
				return converter.jP(DX, context);
			}
			else if (DX is WA)
			{
				OM converter = new OM();
				return converter.jP(DX, context);
			}
			else if (DX is XA)
			{
				PM converter = new PM();
				return converter.jP(DX, context);
			}
			else if (DX is ZA)
			{
				TL converter = new TL();
				return converter.jP(DX, context);
			}
			else if (DX is EB)
			{
				VM converter = new VM();
				return converter.jP(DX, context);
			}
			else if (DX is GB)
			{
				WM converter = new WM();
				return converter.jP(DX, context);
			}
			else if (DX is HB)
			{
				XM converter = new XM();
				return converter.jP(DX, context);
			}
			else if (DX is JB)
			{
				TL converter = new TL();
				return converter.jP(DX, context);
			}
			else if (DX is KB)
			{
				TL converter = new TL();
				return converter.jP(DX, context);
			}
			else if (DX is AB)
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
		public static string xG(Z DX, DN uX)
		{
			AQ sb = new AQ("");
			XP children = DX.us();
			if (children != null)
			{
				for (int i = 0; i < children.Eba(); i++)
				{
					Z child = (Z) children.@get(i);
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
