namespace quaberia
{
	/// <summary>
	/// Base of the content-MathML (OpenMath) writers. MC and the
	/// dictionary factories make one per symbol, AJ and HJ add the arguments (uD) and close it
	/// (vD), and ZI writes the whole tree as presentation MathML through qD. A writer keeps its
	/// arguments and the settings of the conversion.
	/// The TJ handed to qD gives the indent; its primary flag (TJ.qK(n, true)) tells a writer that
	/// it stands as the operand of another one, so a compound result is put in parentheses.
	/// </summary>
	public class LC
	{
		private XP children = new WP();

		private QJ settings;

		public LC()
		{
		}

		public virtual XP us()
		{
			return children;
		}

		/// <summary>
		/// Adds an argument; a missing one (null) is skipped.
		/// </summary>
		public virtual void uD(LC child)
		{
			if (child != null)
			{
				children.@add(child);
			}
		}

		/// <summary>
		/// Called when all arguments are in: arguments made without settings take this writer's.
		/// </summary>
		public virtual void vD()
		{
			for (int i = 0; i < children.Eba(); i++)
			{
				LC child = (LC)children.@get(i);
				if (child.zD() == null)
				{
					child.yD(settings);
				}
			}
		}

		public virtual QJ zD()
		{
			return settings;
		}

		public virtual void yD(QJ value)
		{
			settings = value;
		}

		/// <summary>
		/// Writes the node as presentation MathML. A symbol without a writer of its own writes
		/// its arguments in a row.
		/// </summary>
		public virtual string qD(TJ format)
		{
			return aE(wD(format), format);
		}

		/// <summary>
		/// The plain text of the node: that of its arguments, in order.
		/// </summary>
		public virtual string xD()
		{
			string text = "";
			for (int i = 0; i < children.Eba(); i++)
			{
				string part = ((LC)children.@get(i)).xD();
				if (part != null)
				{
					text += part;
				}
			}
			return text;
		}

		/// <summary>
		/// The arguments written one level deeper than the format.
		/// </summary>
		public virtual string wD(TJ format)
		{
			AQ result = new AQ("");
			for (int i = 0; i < children.Eba(); i++)
			{
				LC child = (LC)children.@get(i);
				result.append(child.qD(format.pK(1)));
			}
			return result.ex();
		}

		/// <summary>
		/// Puts written content (one level deeper than the format) in an mrow, with parentheses
		/// when the node is the operand of another one. Empty content stays empty.
		/// </summary>
		public virtual string aE(string content, TJ format)
		{
			if (content == null || content.Length == 0)
			{
				return "";
			}
			AQ result = new AQ("");
			result.append(WJ.rL(format) + "<mrow" + WJ.sL(">", format));
			if (format.lK())
			{
				result.append(WJ.rL(format.pK(1)) + "<mo>(</mo" + WJ.sL(">", format));
			}
			result.append(content);
			if (format.lK())
			{
				result.append(WJ.rL(format.pK(1)) + "<mo>)</mo" + WJ.sL(">", format));
			}
			result.append(WJ.rL(format) + "</mrow" + WJ.sL(">", format));
			return result.ex();
		}

		/// <summary>
		/// Writes a big operator (sum, product, union ...) over a function: the operator with the
		/// bound variables and the domain (the first argument) below it, then the body of the
		/// function (the last argument, a lambda VC, whose last child is the body).
		/// </summary>
		public virtual string bE(TJ format, XP args, string op)
		{
			LC domain = (LC)args.@get(0);
			LC function = (LC)args.@get(args.Eba() - 1);
			XP parts = function.us();
			AQ result = new AQ("");
			result.append(WJ.rL(format) + "<mrow" + WJ.sL(">", format));
			result.append(WJ.rL(format.pK(1)) + "<munder" + WJ.sL(">", format));
			result.append(WJ.rL(format.pK(2)) + "<mo>" + op + "</mo" + WJ.sL(">", format));
			result.append(WJ.rL(format.pK(2)) + "<mrow" + WJ.sL(">", format));
			for (int i = 0; i < parts.Eba() - 1; i++)
			{
				if (i > 0)
				{
					result.append(WJ.rL(format.pK(3)) + "<mo>,</mo" + WJ.sL(">", format));
				}
				result.append(((LC)parts.@get(i)).qD(format.pK(3)));
			}
			if (parts.Eba() > 1)
			{
				result.append(WJ.rL(format.pK(3)) + "<mo>&#x2208;</mo" + WJ.sL(">", format));
			}
			result.append(domain.qD(format.pK(3)));
			result.append(WJ.rL(format.pK(2)) + "</mrow" + WJ.sL(">", format));
			result.append(WJ.rL(format.pK(1)) + "</munder" + WJ.sL(">", format));
			if (parts.Eba() > 0)
			{
				result.append(((LC)parts.@get(parts.Eba() - 1)).qD(format.qK(1, true)));
			}
			result.append(WJ.rL(format) + "</mrow" + WJ.sL(">", format));
			return result.ex();
		}
	}
}
