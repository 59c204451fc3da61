/*
 * ApplyContext first records whether any child is a LabeledRowElement, then runs the inherited
 * pass, then passes the frame settings to Vw() and fills missing line and frame colours from
 * Tw().Lt(). The other attributes are only stored and returned through paired getter and setter
 * methods. xC() reports the recorded flag unless zC(true) has been called, in which case it
 * returns false.
 */
using System;
namespace quaberia
{
	/// <summary>
	/// Holds table layout attributes as raw strings, and carries the frame, lines and colour
	/// defaults into the box style when ApplyContext runs.
	/// </summary>
	public class TableElement:MathMLElement
	{
		/// <summary>
		/// Only ApplyContext sets this, and it never clears it, so once a LabeledRowElement child
		/// has been seen the flag stays true on later passes.
		/// </summary>
		private bool containsRows = false;
		/// <summary>
		/// Changed only through zC; when true it overrides containsRows in xC.
		/// </summary>
		private bool topLevelHtml = false;
		
		private System.String align;
		
		private System.String columnAlign;
		
		private System.String groupAlign;
		
		private System.String alignmentScope;
		
		private System.String displayStyle;
		
		private System.String columnWidth;
		
		private System.String width;
		
		private System.String height;
		
		private System.String columnSpacing;
		
		private System.String rowSpacing;
		
		private System.String rowLines;
		
		private System.String rowLinesColor;
		
		private System.String rowLinesWidth;
		
		private System.String columnLines;
		
		private System.String columnLinesColor;
		
		private System.String columnLinesWidth;
		
		/// <summary>
		/// Read through xA(); any value other than null or "none" makes ApplyContext write the
		/// frame settings to Vw().
		/// </summary>
		private System.String frame;
		
		private System.String frameColor;
		
		private System.String frameWidth;
		
		private System.String equalRows;
		
		private System.String equalColumns;
		
		private System.String side;
		
		private System.String minLabelSpacing;
		
		private System.String rowAlign;
		
		private System.String tableStyle;
		
		public TableElement(IMathMLNode yZ):base(yZ)
		{
		}
		
		public override void ApplyContext(StyleContext dZ)
		{
			// containsRows must be set before base.ApplyContext, which may read xC() while laying out the
			// table.
			XP vsubList = us();
			// A null child list skips the scan and leaves containsRows as it was.
			if (vsubList != null)
			{
				for (int i = 0; i < vsubList.size(); i++)
				{
					object vobj = vsubList.get(i);
					if (vobj is LabeledRowElement)
					{
						containsRows = true;
						// One LabeledRowElement is enough, so the scan stops at the first match.
						break;
					}
				}
			}
			base.ApplyContext(dZ);
			
			// Example: frame "solid" enters this block, while frame "none" or no frame at all
			// skips it.
			if (xA() != null && !"none".Equals(xA()))
			{
				// Colour and width are read before the defaults below are filled in, so on the
				// first pass a frame without its own colour still has a null colour here.
				System.String vrstyles = pC();
				System.String widthStyles = rC();
				
				// Rs receives the frame value itself.
				Vw().Rs(xA());
				if (vrstyles != null)
				{
					// Qs is skipped for a null colour, but Ss below receives frameWidth even when
					// it is null.
					Vw().Qs(vrstyles);
				}
				Vw().Ss(widthStyles);
			}
			// Missing frame, row-line and column-line colours take Tw().Lt(), so after ApplyContext these
			// three getters return that value rather than null.
			if (pC() == null)
			{
				// On a later ApplyContext the colour set here is no longer null, so the frame
				// block above then passes it to Qs.
				qC(Tw().Lt());
			}
			if (tC() == null)
			{
				uC(Tw().Lt());
			}
			if (lC() == null)
			{
				mC(Tw().Lt());
			}
		}
		
		public virtual System.String ox()
		{
			return align;
		}
		
		public virtual void px(System.String O1)
		{
			align = O1;
		}
		
		public virtual System.String kz()
		{
			return columnAlign;
		}
		
		public virtual void lz(System.String o3)
		{
			columnAlign = o3;
		}
		
		public virtual System.String hA()
		{
			return groupAlign;
		}
		
		public virtual void iA(System.String M4)
		{
			groupAlign = M4;
		}
		
		public virtual System.String pA()
		{
			return alignmentScope;
		}
		
		public virtual void qA(System.String Q4)
		{
			alignmentScope = Q4;
		}
		
		public virtual System.String mv()
		{
			return displayStyle;
		}
		
		public virtual void nv(System.String hZ)
		{
			displayStyle = hZ;
		}
		
		public virtual System.String eA()
		{
			return columnWidth;
		}
		
		public virtual void fA(System.String L4)
		{
			columnWidth = L4;
		}
		
		public virtual System.String Ou()
		{
			return width;
		}
		
		public virtual void jw(System.String UZ)
		{
			width = UZ;
		}
		
		public virtual System.String wx()
		{
			return columnSpacing;
		}
		
		public virtual void xx(System.String S1)
		{
			columnSpacing = S1;
		}
		
		public virtual System.String lA()
		{
			return rowSpacing;
		}
		
		public virtual void mA(System.String O4)
		{
			rowSpacing = O4;
		}
		
		public virtual System.String dB()
		{
			return rowLines;
		}
		
		public virtual void eB(System.String X4)
		{
			rowLines = X4;
		}
		
		public virtual System.String jA()
		{
			return columnLines;
		}
		
		public virtual void kA(System.String N4)
		{
			columnLines = N4;
		}
		
		public virtual System.String xA()
		{
			return frame;
		}
		
		public virtual void yA(System.String U4)
		{
			frame = U4;
		}
		
		public virtual System.String zA()
		{
			return equalRows;
		}
		
		public virtual void aB(System.String V4)
		{
			equalRows = V4;
		}
		
		public virtual System.String vA()
		{
			return equalColumns;
		}
		
		public virtual void wA(System.String T4)
		{
			equalColumns = T4;
		}
		
		public virtual System.String tA()
		{
			return side;
		}
		
		public virtual void uA(System.String S4)
		{
			side = S4;
		}
		
		public virtual System.String hB()
		{
			return minLabelSpacing;
		}
		
		public virtual void iB(System.String Z4)
		{
			minLabelSpacing = Z4;
		}
		
		public virtual System.String bB()
		{
			return rowAlign;
		}
		
		public virtual void cB(System.String W4)
		{
			rowAlign = W4;
		}
		
		public virtual System.String Pu()
		{
			return height;
		}
		
		public virtual void kw(System.String VZ)
		{
			height = VZ;
		}
		
		public virtual System.String lC()
		{
			return columnLinesColor;
		}
		
		public virtual void mC(System.String x5)
		{
			columnLinesColor = x5;
		}
		
		public virtual System.String nC()
		{
			return columnLinesWidth;
		}
		
		public virtual void oC(System.String y5)
		{
			columnLinesWidth = y5;
		}
		
		public virtual System.String pC()
		{
			return frameColor;
		}
		
		public virtual void qC(System.String z5)
		{
			frameColor = z5;
		}
		
		public virtual System.String rC()
		{
			return frameWidth;
		}
		
		public virtual void sC(System.String A5)
		{
			frameWidth = A5;
		}
		
		public virtual System.String tC()
		{
			return rowLinesColor;
		}
		
		public virtual void uC(System.String B5)
		{
			rowLinesColor = B5;
		}
		
		public virtual System.String vC()
		{
			return rowLinesWidth;
		}
		
		public virtual void wC(System.String C5)
		{
			rowLinesWidth = C5;
		}
		
		/// <summary>
		/// Returns false whenever topLevelHtml is set, whatever rows were found. Otherwise it
		/// returns the result of the ApplyContext scans, which is false before any scan has run.
		/// </summary>
		public virtual bool xC()
		{
			if (topLevelHtml)
			{
				return false;
			}
			return containsRows;
		}

			public virtual bool yC() {
				return topLevelHtml;
			}

			public virtual void zC(bool D5) {
				topLevelHtml = D5;
			}

			public virtual System.String aD() {
				return tableStyle;
			}

			public virtual void bD(System.String E5) {
				tableStyle = E5;
			}
	}
}
