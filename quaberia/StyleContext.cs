using System;

namespace quaberia
{

	/// <summary>
	/// Font state for formula output: name, size, color, variant, direction and layout switches.
	/// </summary>
	public class StyleContext
	{
		private string fontName;
		private double fontSize;
		private string color;
		private string variant;
		private string dir;
		private int slotIndex;
		private bool addsNominator;
		private bool mathLayout;
		private bool singleArg;
		private bool canDevelop;
		private bool standardFont = true;

		/// <summary>
		/// Create a Clone
		/// </summary>
		public StyleContext Rz()
		{
			// Copies every field. A field added to this class must also be copied here, or clones
			// lose it.
			StyleContext clone = new StyleContext();
			clone.uI(fontName);
			clone.sI(fontSize);
			clone.tJ(color);
			clone.xJ(variant);
			clone.sA(dir);
			clone.Vz(standardFont);
			clone.Tz(slotIndex);
			clone.oB(mathLayout);
			clone.mB(addsNominator);
			clone.sB(canDevelop);
			clone.qB(singleArg);
			return clone;
		}

		/// <returns>The name. Example: cmr</returns>
		public virtual string tI()
		{
			return fontName;
		}

		/// <returns>The name. Example: cmr</returns>
		public virtual string lJ()
		{
			return fontName;
		}

		public virtual void uI(string C7)
		{
			fontName = C7;
		}

		/// <param name="C7"> The name. Example: cmr</param>
		public virtual void mJ(string C7)
		{
			fontName = C7;
		}

		/// <summary>
		/// Set name and size from the given font
		/// </summary>
		public virtual void nJ(FormulaSettings vX)
		{
			// Color is always reset to black. Variant, direction and the switches keep their
			// values.
			fontName = vX.tI();
			fontSize = vX.rI();
			color = "black";
		}

		/// <summary>
		/// Switch bold on or off
		/// </summary>
		public virtual void oJ(bool KX)
		{
			// eK on a null name gives "bold" when switching on and "normal" when switching off.
			fontName = eK(fontName, KX);
		}

		/// <summary>
		/// Switch italic on or off
		/// </summary>
		public virtual void pJ(bool KX)
		{
			fontName = dK(fontName, KX);
		}

		/// <returns> The size (font height).</returns>
		public virtual double rI()
		{
			return fontSize;
		}

		/// <returns> The size (font height).</returns>
		public virtual double qJ()
		{
			return fontSize;
		}

		/// <param name="B7"> The size (font height).</param>
		public virtual void sI(double B7)
		{
			fontSize = B7;
		}

		/// <param name="B7"> The size (font height).</param>
		public virtual void rJ(double B7)
		{
			fontSize = B7;
		}

		/// <returns> The color.</returns>
		public virtual string Lt()
		{
			return color;
		}

		public virtual string sJ()
		{
			return color;
		}

		/// <param name="M7"> The color.</param>
		public virtual void tJ(string M7)
		{
			color = M7;
		}

		public virtual void uJ(string M7)
		{
			color = M7;
		}

		/// <returns> The mathvariant string or could the default (Knuth) variant.</returns>
		public virtual string vJ()
		{
			return variant;
		}

		/// <returns> The mathvariant string or could the default (Knuth) variant.</returns>
		public virtual string wJ()
		{
			return variant;
		}

		/// <param name="N7"> The mathvariant string.</param>
		public virtual void xJ(string N7)
		{
			variant = N7;
		}

		/// <param name="N7"> The mathvariant string.</param>
		public virtual void yJ(string N7)
		{
			variant = N7;
		}

		/// <summary>
		/// Adds the nominator later.
		/// 'single' for single element arguments like \sqrt or unbracketed superscripts
		/// </summary>
		public virtual bool lB()
		{
			return addsNominator;
		}

		/// <summary>
		/// Adds the nominator later.
		/// 'single' for single element arguments like \sqrt or unbracketed superscripts
		/// </summary>
		public virtual void mB(bool b5)
		{
			addsNominator = b5;
		}

		/// <summary>
		/// For math layout--like 0-(-1).
		/// 'single' for single element arguments like \sqrt or unbracketed superscripts
		/// </summary>
		public virtual bool nB()
		{
			return mathLayout;
		}

		/// <summary>
		/// For math layout--like 0-(-1).
		/// 'single' for single element arguments like \sqrt or unbracketed superscripts
		/// </summary>
		public virtual void oB(bool c5)
		{
			mathLayout = c5;
		}

		/// <returns> The canDevelop switch.</returns>
		public virtual bool rB()
		{
			return canDevelop;
		}

		/// <summary>
		/// capture unbracketed FN arguments
		/// </summary>
		public virtual void sB(bool e5)
		{
			canDevelop = e5;
		}

		/// <returns> The singleArg switch.</returns>
		public virtual bool pB()
		{
			return singleArg;
		}

		/// <summary>
		/// capture unbracketed FN arguments
		/// </summary>
		public virtual void qB(bool d5)
		{
			singleArg = d5;
		}

		/// <returns> The The direction. Example: ltr</returns>
		public virtual string rA()
		{
			return dir;
		}

		/// <param name="R4"> The The direction. Example: ltr</param>
		public virtual void sA(string R4)
		{
			dir = R4;
		}

		/// <returns> Whether this a standard font (single char slots).</returns>
		public virtual bool oI()
		{
			return standardFont;
		}

		/// <param name="G4"> Whether this a standard font (single char slots).</param>
		public virtual void Vz(bool G4)
		{
			standardFont = G4;
		}

		/// <returns> The index to a slot.</returns>
		public virtual int Sz()
		{
			return slotIndex;
		}

		/// <summary>
		/// Standard fonts include dual "alpha" and "alpha_italic" alphabets of
		/// A-Z and a-z There are no predefined math italic "bold italic" characters
		/// like the Times New Roman Greek fonts.
		/// </summary>
		/// <param name="F4"> The index to a slot.
		/// </param>
		public virtual void Tz(int F4)
		{
			slotIndex = F4;
		}

		/// <summary>
		/// Italic resolved from the fontname, italic/oblique.
		/// Design can be italic but not implementation, for example Computer Modern
		/// Math Italic fonts are upright as per Knuth's TeX Galley.
		/// </summary>
		public virtual bool zJ()
		{
			return zJ(fontName);
		}

		/// <summary>
		/// Bold resolved from the fontname, bold/heavy
		/// </summary>
		public virtual bool aK()
		{
			return aK(fontName);
		}

		/// <summary>
		/// Bold resolved from the fontname, bold/heavy
		/// </summary>
		public static bool aK(string C7)
		{
			if (C7 == null)
			{
				return false;
			}
			// This is a case-insensitive substring test, so "TimesBold" and "bold-italic" both
			// count. Null is never bold.
			if (C7.ToLower().JavaIndexOf("bold") > -1)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Italic resolved from the fontname, italic/oblique
		/// </summary>
		public static bool zJ(string C7)
		{
			if (C7 == null)
			{
				return false;
			}
			if (C7.ToLower().JavaIndexOf("italic") > -1)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Can font weight change (like monospace font)
		/// </summary>
		public static bool bK(string C7)
		{
			if (C7 == null)
			{
				return true;
			}
			// Italic and bold are stripped first, so "bold-monospace" is treated like "monospace".
			// Null counts as changeable.
			C7 = dK(C7, false);
			C7 = eK(C7, false);
			if (C7.Equals("monospace"))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Can font style change (like monospace, fraktur, script font)
		/// </summary>
		public static bool cK(string C7)
		{
			if (C7 == null)
			{
				return true;
			}
			// As in bK, "bold-fraktur" reduces to "fraktur" and so cannot change style.
			C7 = dK(C7, false);
			C7 = eK(C7, false);
			if (C7.Equals("monospace"))
			{
				return false;
			}
			if (C7.Equals("fraktur"))
			{
				return false;
			}
			if (C7.Equals("script"))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Remove bold or change normal to italic
		/// </summary>
		public static string dK(string C7, bool v) // true on, false off
		{
			// Switching on: null and "normal" give "italic". Names that already have an italic
			// form, or have none (fraktur, script, monospace), come back unchanged. The rest get
			// "-italic", e.g. "bold" becomes "bold-italic" and "sans-serif" becomes
			// "sans-serif-italic".
			if (v)
			{
				if (C7 == null || C7.Equals("normal"))
				{
					return "italic";
				}
				else if (C7.Equals("italic") || C7.Equals("bold-italic") || C7.Equals("double-struck-italic") || C7.Equals("double-struck-bold-italic") || C7.Equals("fraktur") || C7.Equals("bold-fraktur") || C7.Equals("script") || C7.Equals("bold-script") || C7.Equals("sans-serif-italic") || C7.Equals("sans-serif-bold-italic") || C7.Equals("monospace"))
				{
					return C7;
				}
				else if (C7.Equals("bold-double-struck"))
				{
					// Bold double-struck and bold sans-serif use the infix italic form instead of
					// a suffix.
					return "double-struck-bold-italic";
				}
				else if (C7.Equals("bold-sans-serif"))
				{
					return "sans-serif-bold-italic";
				}
				else
				{
					return C7 + "-italic";
				}
			}
			else
			{
				// Switching off: null and "italic" give "normal". Otherwise the name is cut at its
				// first "-italic", e.g. "double-struck-italic" becomes "double-struck". A name
				// without it comes back unchanged.
				if (C7 == null || C7.Equals("italic"))
				{
					return "normal";
				}
				else if (C7.Equals("bold-italic"))
				{
					return "bold";
				}
				else if (C7.Equals("normal") || C7.Equals("bold") || C7.Equals("double-struck") || C7.Equals("bold-double-struck") || C7.Equals("fraktur") || C7.Equals("bold-fraktur") || C7.Equals("script") || C7.Equals("bold-script") || C7.Equals("sans-serif") || C7.Equals("bold-sans-serif") || C7.Equals("monospace"))
				{
					return C7;
				}
				else if (C7.Equals("double-struck-bold-italic"))
				{
					return "bold-double-struck";
				}
				else if (C7.Equals("sans-serif-bold-italic"))
				{
					return "bold-sans-serif";
				}
				else if (C7.JavaIndexOf("-italic") > -1)
				{
					return C7.JavaSubstring(0, C7.JavaIndexOf("-italic"));
				}
				else
				{
					return C7;
				}
			}
		}

		/// <summary>
		/// Add or remove "bold" attribute to font name
		/// </summary>
		public static string eK(string C7, bool v) // true on, false off
		{
			// Switching on: null and "normal" give "bold". Others get a "bold-" prefix, e.g.
			// "italic" becomes "bold-italic" and "script" becomes "bold-script".
			if (v)
			{
				if (C7 == null || C7.Equals("normal"))
				{
					return "bold";
				}
				else if (C7.Equals("bold") || C7.Equals("bold-italic") || C7.Equals("bold-double-struck") || C7.Equals("double-struck-bold-italic") || C7.Equals("bold-fraktur") || C7.Equals("bold-script") || C7.Equals("bold-sans-serif") || C7.Equals("sans-serif-bold-italic") || C7.Equals("monospace"))
				{
					return C7;
				}
				else if (C7.Equals("double-struck-italic"))
				{
					return "double-struck-bold-italic";
				}
				else if (C7.Equals("sans-serif-italic"))
				{
					return "sans-serif-bold-italic";
				}
				else
				{
					return "bold-" + C7;
				}
			}
			else
			{
				// Switching off drops a leading five-character "bold-", e.g. "bold-fraktur"
				// becomes "fraktur". The two infix bold-italic forms map back to their italic
				// names.
				if (C7 == null || C7.Equals("bold"))
				{
					return "normal";
				}
				else if (C7.Equals("bold-italic"))
				{
					return "italic";
				}
				else if (C7.Equals("normal") || C7.Equals("italic") || C7.Equals("double-struck") || C7.Equals("double-struck-italic") || C7.Equals("fraktur") || C7.Equals("script") || C7.Equals("sans-serif") || C7.Equals("sans-serif-italic") || C7.Equals("monospace"))
				{
					return C7;
				}
				else if (C7.Equals("double-struck-bold-italic"))
				{
					return "double-struck-italic";
				}
				else if (C7.Equals("sans-serif-bold-italic"))
				{
					return "sans-serif-italic";
				}
				else if (C7.JavaIndexOf("bold-") == 0)
				{
					return C7.JavaSubstring(5, C7.Length);
				}
				else
				{
					return C7;
				}
			}
		}

		/// <returns> 'bold', 'italic', 'bold-italic', 'normal'</returns>
		public static string fK(string O7) // O7 is a mathvariant
		{
			// O7 must not be null.
			if (O7.Equals("bold-italic"))
			{
				return "bold";
			}
			// This is tested before "bold-", which "sans-serif-bold-italic" also contains. That
			// name gives "bold-italic".
			if (O7.JavaIndexOf("-bold-italic") > -1)
			{
				return "bold-italic";
			}
			if (O7.JavaIndexOf("bold-") > -1)
			{
				return "bold";
			}
			if (O7.JavaIndexOf("-italic") > -1)
			{
				return "italic";
			}
			return "normal";
		}
	}

}
