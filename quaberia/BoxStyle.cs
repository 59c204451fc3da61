/*
 * Holds border, padding and margin settings for the four sides of a box and fills them from
 * shorthand or single-value strings. Widths, padding, margins and styles are stored as the given
 * strings, while colours are converted at parse time through F.Lt. Later calls overwrite earlier
 * ones field by field, so a shorthand followed by a single-side setter keeps the single-side
 * value. The int getters convert the stored strings through M.dv with the caller's jY, and the
 * style getters lower-case on read.
 */
using System;
namespace quaberia
{
	/// <summary>
	/// Parses border, padding and margin shorthand into values for each side; widths and spacing
	/// stay as strings until the int getters turn them into numbers.
	/// </summary>
	public class BoxStyle
	{
		/// <summary>
		/// The commas on both ends let a whole-word test match ",solid," without also matching
		/// parts such as "lid".
		/// </summary>
		private System.String borderStyles = ",dashed,dotted,solid,";
		
		/// <summary>
		/// The margin, padding and border width fields keep the raw text given to the setters;
		/// nothing is parsed until an int getter passes it to M.dv.
		/// </summary>
		private System.String marginBottom;
		
		private System.String marginLeft;
		
		private System.String marginRight;
		
		private System.String marginTop;
		
		/// <summary>
		/// The colour fields hold whatever F.Lt returned, or a value passed directly to yt, At, Ct
		/// or Et.
		/// </summary>
		private RgbColor borderColorBottom;
		
		private RgbColor borderColorLeft;
		
		private RgbColor borderColorRight;
		
		private RgbColor borderColorTop;
		
		/// <summary>
		/// The style fields store the text as given; only zs and As to Ds lower-case it first, and
		/// the getters lower-case it on read.
		/// </summary>
		private System.String borderStyleBottom;
		
		private System.String borderStyleLeft;
		
		private System.String borderStyleRight;
		
		private System.String borderStyleTop;
		
		private System.String borderWidthBottom;
		
		private System.String borderWidthLeft;
		
		private System.String borderWidthRight;
		
		private System.String borderWidthTop;
		
		private System.String paddingBottom;
		
		private System.String paddingLeft;
		
		private System.String paddingRight;
		
		private System.String paddingTop;
		
		public virtual bool ys()
		{
			// True when any single side has a width set, even if the other three sides do not.
			return borderWidthBottom != null || borderWidthLeft != null || borderWidthRight != null || borderWidthTop != null;
		}
		
		/// <summary>
		/// Border shorthand applied to all four sides, parsed from a lower-cased value split on
		/// single spaces. One token is a width if M.av accepts it, else a listed style, else a
		/// colour.
		/// </summary>
		public virtual void zs(System.String KX)
		{
			// KX must not be null, since ToLower is called on it before anything else.
			KX = KX.ToLower();
            // Splitting on one space keeps empty tokens, so "1px  solid" gives three tokens with
            // an empty middle one.
            string[] klist = KX.Split(' ');
			// Each branch sets all four sides of the fields it matches and leaves the other kinds
			// untouched, so a lone colour changes the colours but keeps earlier widths and styles.
			if (klist.Length == 1)
			{
				// A single token is tested as a width first, so a token that M.av accepts is never
				// treated as a style or a colour.
				if (M.av(klist[0]))
				{
					borderWidthBottom = klist[0];
					borderWidthTop = klist[0];
					borderWidthLeft = klist[0];
					borderWidthRight = klist[0];
				}
				else if (System.StringEx.JavaIndexOf(borderStyles, "," + klist[0] + ",") > - 1)
				{
					borderStyleBottom = klist[0];
					borderStyleTop = klist[0];
					borderStyleLeft = klist[0];
					borderStyleRight = klist[0];
				}
				else
				{
					borderColorBottom = F.Lt(klist[0],0);
					borderColorTop = F.Lt(klist[0],0);
					borderColorLeft = F.Lt(klist[0],0);
					borderColorRight = F.Lt(klist[0],0);
				}
			}
			else if (klist.Length == 2)
			{
				// With two tokens where the first is a width, the second is a style when listed
				// and a colour otherwise; "2px dashed" sets widths 2px and styles dashed when M.av
				// accepts 2px.
				if (M.av(klist[0]))
				{
					borderWidthBottom = klist[0];
					borderWidthTop = klist[0];
					borderWidthLeft = klist[0];
					borderWidthRight = klist[0];
					// The list test needs the whole token between commas, so "dash" is not a style
					// and becomes a colour.
					if (System.StringEx.JavaIndexOf(borderStyles, "," + klist[1] + ",") > - 1)
					{
						borderStyleBottom = klist[1];
						borderStyleTop = klist[1];
						borderStyleLeft = klist[1];
						borderStyleRight = klist[1];
					}
					else
					{
						borderColorBottom = F.Lt(klist[1],0);
						borderColorTop = F.Lt(klist[1],0);
						borderColorLeft = F.Lt(klist[1],0);
						borderColorRight = F.Lt(klist[1],0);
					}
				}
				else
				{
					// When the first token is not a width, it is taken as a style without checking
					// the list, and the second is always a colour, so "solid red" sets style solid
					// and colour F.Lt("red",0).
					System.String styleType = klist[0];
					borderStyleBottom = styleType;
					borderStyleTop = styleType;
					borderStyleLeft = styleType;
					borderStyleRight = styleType;
					borderColorBottom = F.Lt(klist[1],0);
					borderColorTop = F.Lt(klist[1],0);
					borderColorLeft = F.Lt(klist[1],0);
					borderColorRight = F.Lt(klist[1],0);
				}
			}
			else if (klist.Length >= 3)
			{
				// Three or more tokens are read by position only, as width, style and colour, with
				// no checks; "1px solid red blue" ignores blue.
				borderWidthBottom = klist[0];
				borderWidthTop = klist[0];
				borderWidthLeft = klist[0];
				borderWidthRight = klist[0];
				
				System.String styleType2 = klist[1];
				borderStyleBottom = styleType2;
				borderStyleTop = styleType2;
				borderStyleLeft = styleType2;
				borderStyleRight = styleType2;
				borderColorBottom = F.Lt(klist[2],0);
				borderColorTop = F.Lt(klist[2],0);
				borderColorLeft = F.Lt(klist[2],0);
				borderColorRight = F.Lt(klist[2],0);
			}
		}
		
		/// <summary>
		/// Same parsing as zs, but only the top side is set; Bs, Cs and Ds do the same for bottom,
		/// left and right.
		/// </summary>
		public virtual void As(System.String KX)
		{
			// Only the top fields change, so calling zs after As overwrites this side again; the
			// last call wins.
			KX = KX.ToLower();
            string[] klist = KX.Split(' ');
			if (klist.Length == 1)
			{
				if (M.av(klist[0]))
				{
					borderWidthTop = klist[0];
				}
				else if (System.StringEx.JavaIndexOf(borderStyles, "," + klist[0] + ",") > - 1)
				{
					borderStyleTop = klist[0];
				}
				else
				{
					borderColorTop = F.Lt(klist[0],0);
				}
			}
			else if (klist.Length == 2)
			{
				// Uses the same first-token test as zs, applied to the top side only.
				if (M.av(klist[0]))
				{
					borderWidthTop = klist[0];
					if (System.StringEx.JavaIndexOf(borderStyles, "," + klist[1] + ",") > - 1)
					{
						borderStyleTop = klist[1];
					}
					else
					{
						borderColorTop = F.Lt(klist[1],0);
					}
				}
				else
				{
					System.String styleType = klist[0];
					borderStyleTop = styleType;
					borderColorTop = F.Lt(klist[1],0);
				}
			}
			else if (klist.Length >= 3)
			{
				borderWidthTop = klist[0];
				
				System.String styleType2 = klist[1];
				borderStyleTop = styleType2;
				borderColorTop = F.Lt(klist[2],0);
			}
		}
		
		public virtual void Bs(System.String KX)
		{
			KX = KX.ToLower();
            string[] klist = KX.Split(' ');
			if (klist.Length == 1)
			{
				if (M.av(klist[0]))
				{
					borderWidthBottom = klist[0];
				}
				else if (System.StringEx.JavaIndexOf(borderStyles, "," + klist[0] + ",") > - 1)
				{
					borderStyleBottom = klist[0];
				}
				else
				{
					borderColorBottom = F.Lt(klist[0],0);
				}
			}
			else if (klist.Length == 2)
			{
				if (M.av(klist[0]))
				{
					borderWidthBottom = klist[0];
					if (System.StringEx.JavaIndexOf(borderStyles, "," + klist[1] + ",") > - 1)
					{
						borderStyleBottom = klist[1];
					}
					else
					{
						borderColorBottom = F.Lt(klist[1],0);
					}
				}
				else
				{
					System.String styleType = klist[0];
					borderStyleBottom = styleType;
					borderColorBottom = F.Lt(klist[1],0);
				}
			}
			else if (klist.Length >= 3)
			{
				borderWidthBottom = klist[0];
				
				System.String styleType2 = klist[1];
				borderStyleBottom = styleType2;
				borderColorBottom = F.Lt(klist[2],0);
			}
		}
		
		public virtual void Cs(System.String KX)
		{
			KX = KX.ToLower();
            string[] klist = KX.Split(' ');
			if (klist.Length == 1)
			{
				if (M.av(klist[0]))
				{
					borderWidthLeft = klist[0];
				}
				else if (System.StringEx.JavaIndexOf(borderStyles, "," + klist[0] + ",") > - 1)
				{
					borderStyleLeft = klist[0];
				}
				else
				{
					borderColorLeft = F.Lt(klist[0],0);
				}
			}
			else if (klist.Length == 2)
			{
				if (M.av(klist[0]))
				{
					borderWidthLeft = klist[0];
					if (System.StringEx.JavaIndexOf(borderStyles, "," + klist[1] + ",") > - 1)
					{
						borderStyleLeft = klist[1];
					}
					else
					{
						borderColorLeft = F.Lt(klist[1],0);
					}
				}
				else
				{
					System.String styleType = klist[0];
					borderStyleLeft = styleType;
					borderColorLeft = F.Lt(klist[1],0);
				}
			}
			else if (klist.Length >= 3)
			{
				borderWidthLeft = klist[0];
				
				System.String styleType2 = klist[1];
				borderStyleLeft = styleType2;
				borderColorLeft = F.Lt(klist[2],0);
			}
		}
		
		public virtual void Ds(System.String KX)
		{
			KX = KX.ToLower();
            string[] klist = KX.Split(' ');
			if (klist.Length == 1)
			{
				if (M.av(klist[0]))
				{
					borderWidthRight = klist[0];
				}
				else if (System.StringEx.JavaIndexOf(borderStyles, "," + klist[0] + ",") > - 1)
				{
					borderStyleRight = klist[0];
				}
				else
				{
					borderColorRight = F.Lt(klist[0],0);
				}
			}
			else if (klist.Length == 2)
			{
				if (M.av(klist[0]))
				{
					borderWidthRight = klist[0];
					if (System.StringEx.JavaIndexOf(borderStyles, "," + klist[1] + ",") > - 1)
					{
						borderStyleRight = klist[1];
					}
					else
					{
						borderColorRight = F.Lt(klist[1],0);
					}
				}
				else
				{
					System.String styleType = klist[0];
					borderStyleRight = styleType;
					borderColorRight = F.Lt(klist[1],0);
				}
			}
			else if (klist.Length >= 3)
			{
				borderWidthRight = klist[0];
				
				System.String styleType2 = klist[1];
				borderStyleRight = styleType2;
				borderColorRight = F.Lt(klist[2],0);
			}
		}
		
		/// <summary>
		/// Es to Hs convert a single colour token for one side; unlike zs, the text goes to F.Lt
		/// without lower-casing.
		/// </summary>
		public virtual void Es(System.String KX)
		{
			borderColorTop = F.Lt(KX,0);
		}
		
		public virtual void Fs(System.String KX)
		{
			borderColorBottom = F.Lt(KX,0);
		}
		
		public virtual void Gs(System.String KX)
		{
			borderColorLeft = F.Lt(KX,0);
		}
		
		public virtual void Hs(System.String KX)
		{
			borderColorRight = F.Lt(KX,0);
		}
		
		/// <summary>
		/// Is to Ls store one style as given; mt, dt, gt and jt lower-case it when read.
		/// </summary>
		public virtual void Is(System.String KX)
		{
			borderStyleTop = KX;
		}
		
		public virtual void Js(System.String KX)
		{
			borderStyleBottom = KX;
		}
		
		public virtual void Ks(System.String KX)
		{
			borderStyleLeft = KX;
		}
		
		public virtual void Ls(System.String KX)
		{
			borderStyleRight = KX;
		}
		
		/// <summary>
		/// Ms to Ps store one width unchecked, unlike zs with a single token, which first asks
		/// M.av.
		/// </summary>
		public virtual void Ms(System.String KX)
		{
			borderWidthTop = KX;
		}
		
		public virtual void Ns(System.String KX)
		{
			borderWidthBottom = KX;
		}
		
		public virtual void Os(System.String KX)
		{
			borderWidthLeft = KX;
		}
		
		public virtual void Ps(System.String KX)
		{
			borderWidthRight = KX;
		}
		
		/// <summary>
		/// Sets colours in CSS box order: one value for all sides, two for vertical then
		/// horizontal, three for top, horizontal, bottom, four for top, right, bottom, left.
		/// Example: "a b c d" gives top a, right b, bottom c, left d.
		/// </summary>
		public virtual void Qs(System.String KX)
		{
            // Unlike zs, this value is not lower-cased before it is split.
            string[] klist = KX.Split(' ');
			// Only counts of 1 to 4 are distinguished; tokens past the fourth are ignored.
			if (klist.Length == 1)
			{
				// Each side calls F.Lt separately, so the same token is converted four times.
				borderColorBottom = F.Lt(klist[0],0);
				borderColorTop = F.Lt(klist[0],0);
				borderColorLeft = F.Lt(klist[0],0);
				borderColorRight = F.Lt(klist[0],0);
			}
			else if (klist.Length == 2)
			{
				borderColorBottom = F.Lt(klist[0],0);
				borderColorTop = F.Lt(klist[0],0);
				borderColorLeft = F.Lt(klist[1],0);
				borderColorRight = F.Lt(klist[1],0);
			}
			else if (klist.Length == 3)
			{
				borderColorBottom = F.Lt(klist[2],0);
				borderColorTop = F.Lt(klist[0],0);
				borderColorLeft = F.Lt(klist[1],0);
				borderColorRight = F.Lt(klist[1],0);
			}
			else if (klist.Length > 3)
			{
				borderColorBottom = F.Lt(klist[2],0);
				borderColorTop = F.Lt(klist[0],0);
				borderColorLeft = F.Lt(klist[3],0);
				borderColorRight = F.Lt(klist[1],0);
			}
		}
		
		/// <summary>
		/// Uses the same one-to-four value mapping as Qs, but for border styles.
		/// </summary>
		public virtual void Rs(System.String KX)
		{
            // Styles set here skip both the lower-casing and the list check that zs applies.
            string[] klist = KX.Split(' ');
			if (klist.Length == 1)
			{
				borderStyleBottom = klist[0];
				borderStyleTop = klist[0];
				borderStyleLeft = klist[0];
				borderStyleRight = klist[0];
			}
			else if (klist.Length == 2)
			{
				borderStyleBottom = klist[0];
				borderStyleTop = klist[0];
				borderStyleLeft = klist[1];
				borderStyleRight = klist[1];
			}
			else if (klist.Length == 3)
			{
				borderStyleBottom = klist[2];
				borderStyleTop = klist[0];
				borderStyleLeft = klist[1];
				borderStyleRight = klist[1];
			}
			else if (klist.Length > 3)
			{
				borderStyleBottom = klist[2];
				borderStyleTop = klist[0];
				borderStyleLeft = klist[3];
				borderStyleRight = klist[1];
			}
		}
		
		/// <summary>
		/// Same mapping for widths, kept as unparsed strings.
		/// </summary>
		public virtual void Ss(System.String KX)
		{
            // Example: "1 2 3" sets top 1, left and right 2, and bottom 3.
            string[] klist = KX.Split(' ');
			if (klist.Length == 1)
			{
				borderWidthBottom = klist[0];
				borderWidthTop = klist[0];
				borderWidthLeft = klist[0];
				borderWidthRight = klist[0];
			}
			else if (klist.Length == 2)
			{
				borderWidthBottom = klist[0];
				borderWidthTop = klist[0];
				borderWidthLeft = klist[1];
				borderWidthRight = klist[1];
			}
			else if (klist.Length == 3)
			{
				borderWidthBottom = klist[2];
				borderWidthTop = klist[0];
				borderWidthLeft = klist[1];
				borderWidthRight = klist[1];
			}
			else if (klist.Length > 3)
			{
				borderWidthBottom = klist[2];
				borderWidthTop = klist[0];
				borderWidthLeft = klist[3];
				borderWidthRight = klist[1];
			}
		}
		
		/// <summary>
		/// Same four-value mapping for padding; Ys below uses it for margins.
		/// </summary>
		public virtual void Ts(System.String KX)
		{
            string[] klist = KX.Split(' ');
			if (klist.Length == 1)
			{
				// With one token all four sides share it; input with a trailing space gives two
				// tokens, the second empty, so left and right get an empty string.
				paddingBottom = klist[0];
				paddingTop = klist[0];
				paddingLeft = klist[0];
				paddingRight = klist[0];
			}
			else if (klist.Length == 2)
			{
				paddingBottom = klist[0];
				paddingTop = klist[0];
				paddingLeft = klist[1];
				paddingRight = klist[1];
			}
			else if (klist.Length == 3)
			{
				paddingBottom = klist[2];
				paddingTop = klist[0];
				paddingLeft = klist[1];
				paddingRight = klist[1];
			}
			else if (klist.Length > 3)
			{
				// Four values go top, right, bottom, left, so "1 2 3 4" leaves paddingLeft at 4
				// and paddingRight at 2.
				paddingBottom = klist[2];
				paddingTop = klist[0];
				paddingLeft = klist[3];
				paddingRight = klist[1];
			}
		}
		
		/// <summary>
		/// Us to Xs, and Zs to ct below, set one padding or margin side as raw text, overriding
		/// what Ts or Ys stored for that side.
		/// </summary>
		public virtual void Us(System.String KX)
		{
			paddingTop = KX;
		}
		
		public virtual void Vs(System.String KX)
		{
			paddingBottom = KX;
		}
		
		public virtual void Ws(System.String KX)
		{
			paddingRight = KX;
		}
		
		public virtual void Xs(System.String KX)
		{
			paddingLeft = KX;
		}
		
		public virtual void Ys(System.String KX)
		{
            // Margins use the same order as Ts, so "4 8" gives top and bottom 4 and left and right
            // 8.
            string[] klist = KX.Split(' ');
			if (klist.Length == 1)
			{
				marginBottom = klist[0];
				marginTop = klist[0];
				marginLeft = klist[0];
				marginRight = klist[0];
			}
			else if (klist.Length == 2)
			{
				marginBottom = klist[0];
				marginTop = klist[0];
				marginLeft = klist[1];
				marginRight = klist[1];
			}
			else if (klist.Length == 3)
			{
				marginBottom = klist[2];
				marginTop = klist[0];
				marginLeft = klist[1];
				marginRight = klist[1];
			}
			else if (klist.Length > 3)
			{
				marginBottom = klist[2];
				marginTop = klist[0];
				marginLeft = klist[3];
				marginRight = klist[1];
			}
		}
		
		/// <summary>
		/// Single-side margin setters: Zs sets top, at bottom, bt right and ct left.
		/// </summary>
		public virtual void Zs(System.String KX)
		{
			marginTop = KX;
		}
		
		public virtual void at(System.String KX)
		{
			marginBottom = KX;
		}
		
		public virtual void bt(System.String KX)
		{
			marginRight = KX;
		}
		
		public virtual void ct(System.String KX)
		{
			marginLeft = KX;
		}
		
		/// <summary>
		/// Styles come back lower-cased because setters such as et and Is store them unchanged; a
		/// null style stays null.
		/// </summary>
		public virtual System.String dt()
		{
			System.String va = borderStyleBottom;
			if (va != null)
			{
				return va.ToLower();
			}
			// The field is null at this point, so null is returned.
			return borderStyleBottom;
		}
		
		/// <summary>
		/// et, ht, kt and nt set the bottom, left, right and top styles as given, matching Js, Ks,
		/// Ls and Is.
		/// </summary>
		public virtual void et(System.String iY)
		{
			borderStyleBottom = iY;
		}
		
		/// <summary>
		/// M.dv converts the stored width using jY, and the cast drops any fraction toward zero, so
		/// 2.9 becomes 2.
		/// </summary>
		public virtual int ft(double jY)
		{
			double res = M.dv(borderWidthBottom, jY);
			
			return (int) res;
		}
		
		/// <summary>
		/// Works like dt but for the left side; jt and mt follow for right and top.
		/// </summary>
		public virtual System.String gt()
		{
			System.String va = borderStyleLeft;
			if (va != null)
			{
				return va.ToLower();
			}
			return borderStyleLeft;
		}
		
		public virtual void ht(System.String kY)
		{
			borderStyleLeft = kY;
		}
		
		/// <summary>
		/// Uses the same conversion as ft for the left border width; lt, ot and the padding and
		/// margin getters below follow the same form.
		/// </summary>
		public virtual int it(double jY)
		{
			double res = M.dv(borderWidthLeft, jY);
			
			return (int) res;
		}
		
		public virtual System.String jt()
		{
			System.String va = borderStyleRight;
			if (va != null)
			{
				return va.ToLower();
			}
			return borderStyleRight;
		}
		
		public virtual void kt(System.String lY)
		{
			borderStyleRight = lY;
		}
		
		public virtual int lt(double jY)
		{
			double res = M.dv(borderWidthRight, jY);
			
			return (int) res;
		}
		
		public virtual System.String mt()
		{
			System.String va = borderStyleTop;
			if (va != null)
			{
				return va.ToLower();
			}
			return borderStyleTop;
		}
		
		public virtual void nt(System.String mY)
		{
			borderStyleTop = mY;
		}
		
		public virtual int ot(double jY)
		{
			double res = M.dv(borderWidthTop, jY);
			
			return (int) res;
		}
		
		/// <summary>
		/// The padding getters pt, qt, rt and st cover bottom, left, right and top; tt, ut, vt and
		/// wt cover the margins in that order.
		/// </summary>
		public virtual int pt(double jY)
		{
			double res = M.dv(paddingBottom, jY);
			
			return (int) res;
		}
		
		public virtual int qt(double jY)
		{
			double res = M.dv(paddingLeft, jY);
			
			return (int) res;
		}
		
		public virtual int rt(double jY)
		{
			double res = M.dv(paddingRight, jY);
			
			return (int) res;
		}
		
		public virtual int st(double jY)
		{
			double res = M.dv(paddingTop, jY);
			
			return (int) res;
		}
		
		public virtual int tt(double jY)
		{
			double res = M.dv(marginBottom, jY);
			
			return (int) res;
		}
		
		public virtual int ut(double jY)
		{
			double res = M.dv(marginLeft, jY);
			
			return (int) res;
		}
		
		public virtual int vt(double jY)
		{
			double res = M.dv(marginRight, jY);
			
			return (int) res;
		}
		
		public virtual int wt(double jY)
		{
			double res = M.dv(marginTop, jY);
			
			return (int) res;
		}
		
		/// <summary>
		/// The colour accessors return and replace the stored value directly, with no conversion:
		/// xt and yt are bottom, zt and At left, Bt and Ct right, Dt and Et top.
		/// </summary>
		public virtual RgbColor xt()
		{
			return borderColorBottom;
		}
		
		public virtual void yt(RgbColor nY)
		{
			borderColorBottom = nY;
		}
		
		public virtual RgbColor zt()
		{
			return borderColorLeft;
		}
		
		public virtual void At(RgbColor oY)
		{
			borderColorLeft = oY;
		}
		
		public virtual RgbColor Bt()
		{
			return borderColorRight;
		}
		
		public virtual void Ct(RgbColor pY)
		{
			borderColorRight = pY;
		}
		
		public virtual RgbColor Dt()
		{
			return borderColorTop;
		}
		
		public virtual void Et(RgbColor qY)
		{
			borderColorTop = qY;
		}
	}
}
