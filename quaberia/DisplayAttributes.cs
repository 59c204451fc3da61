/*
 * Holds the inheritable display attribute values of one element: six strings and an integer column
 * alignment, each unset until assigned (null for the strings, -1 for the integer). iP makes a
 * field-by-field copy through the setters. aO fills only the still-unset fields from a parent's
 * values, so values already set on this object take precedence over the parent's.
 */
namespace quaberia
{
	/// <summary>
	/// 数式表示時に用いられる属性値の保持を行う
	/// </summary>
	public class DisplayAttributes
	{
		private string extraValue;
		private string background;
		private string fontSize;
		private string fontStyle;
		private string color;
		private string fillColor;

		/// <summary>
		/// background属性値の保持
		/// </summary>
		/// <returns></returns>
		virtual public string cP()
		{
			return background;	}

		virtual public void dP(string q9)
		{
			this.background = q9;
		}
		/// <summary>
		/// columnAlign属性値の保持
		/// </summary>
		/// <returns></returns>
		virtual public int eP()
		{
			return columnAlign;	}

		virtual public void fP(int r9)
		{
			this.columnAlign = r9;
		}

		/// <summary>
		/// fontSize属性値の保持
		/// </summary>
		/// <returns></returns>
		virtual public string eK()
		{
			return fontSize;	}

		virtual public void oJ(string s9)
		{
			this.fontSize = s9;
		}
		
		/// <summary>
		/// fontStyle属性の保持
		/// </summary>
		/// <returns></returns>
		virtual public string dK()
		{
			return fontStyle;	}

		virtual public void pJ(string t9)
		{
			this.fontStyle = t9;
		}

		virtual public string Lt()
		{
			return color;	}

		virtual public void tJ(string M7)
		{
			this.color = M7;
		}

		virtual public string vJ()
		{
			return fillColor;	}

		virtual public void xJ(string N7)
		{
			this.fillColor = N7;
		}
		virtual public string gP()
		{
			return extraValue;	}

		virtual public void hP(string u9)
		{
			this.extraValue = u9;
		}
		
		/// <summary>
		/// 指定属性値の複製。
		/// </summary>
		/// <returns></returns>
		public DisplayAttributes iP()
		{
			// The copy is filled through the virtual setters, so any subclass override of a setter
			// runs here too; the result is a plain DisplayAttributes, not the caller's subtype.
			DisplayAttributes copy = new DisplayAttributes();
			copy.dP(background);
			copy.fP(columnAlign);
			copy.oJ(fontSize);
			copy.pJ(fontStyle);
			copy.tJ(color);
			copy.xJ(fillColor);
			copy.hP(extraValue);
			return copy;
		}

		/// <summary>
		/// 親要素から属性値を受け継ぐ
		/// </summary>
		/// <param name="uX">属性値を受け継ぐ親要素</param>
		virtual public void aO(DisplayAttributes uX)
		{
			// Example: with color "red" here and a parent holding color "blue" and fontSize "12",
			// color stays "red" and fontSize becomes "12"; uX is only dereferenced for fields that
			// are still unset.
			if (background == null)
			{
				background = uX.cP();
			}
			if (columnAlign == -1)
			{
				columnAlign = uX.eP();
			}
			if (fontSize == null)
			{
				fontSize = uX.eK();
			}
			if (fontStyle == null)
			{
				fontStyle = uX.dK();
			}
			if (color == null)
			{
				color = uX.Lt();
			}
			if (fillColor == null)
			{
				fillColor = uX.vJ();
			}
			if (extraValue == null)
			{
				extraValue = uX.gP();
			}
		}
		
		
		/// <summary>
		/// -1 is the unset marker for column alignment; because aO tests for exactly -1, an
		/// explicit -1 is always replaced by the parent's value.
		/// </summary>
		private int columnAlign = - 1;
	}
}
