/*
 * Lays out a fraction in one of two ways. When dw() is false and Tw().oI() is true, it stacks the
 * numerator above the denominator, aligns each one and draws a horizontal bar between them.
 * Otherwise it places the two children one after the other horizontally, raises the numerator,
 * lowers the denominator and draws a slanted stroke between them. Both branches set the axis and
 * baseline themselves, which is why FindAxis and FindBaseline are empty.
 */
using quaberia;

namespace quaberia {
public class MFracBox : LayoutBox {
	
	public MFracBox(quaberia.MathMLElement renderContext, LayoutBox parent) : base(renderContext, parent) {
	}

	public override void PlaceChildren() {
		MathLayoutManager box = GetLayout();
		// Clearing first keeps drawables from earlier placements from accumulating.
		box.dD().clear();
		FractionElement fraction = (quaberia.FractionElement) GetElement();
		System.String lineThicknessText = fraction.Zv();
		System.Int32 thickness = (int)(quaberia.M.bv(lineThicknessText, fraction.Tw().rI()));
		System.Boolean drawLine = true;
		// A zero thickness hides the bar, but the 10% value still serves as the vertical gap
		// between numerator and denominator.
		if(thickness==0) {
			drawLine = false;
			thickness = (int)(quaberia.M.bv("10%", fraction.Tw().rI()));
		}
		System.Int32 sideSpace = (int)(quaberia.M.dv(fraction.bw(), fraction.Tw().rI()));
		System.Int32 lineGap = (int)(quaberia.M.dv(fraction.fw(), fraction.Tw().rI()));
		sideSpace = 1;
		lineGap = 1;
		System.String numAlign = fraction.Vv();
		System.String denomAlign = fraction.Xv();
		LayoutBox numerator = (LayoutBox) box.zT().get(0);
		LayoutBox denominator = (LayoutBox) box.zT().get(1);
		if(!fraction.dw() && fraction.Tw().oI()) {
			SetInsetRight(2);
			box.pT(numerator,0);
			denominator.FU(numerator.EU() + numerator.Pu()+2*lineGap+thickness);
			System.Int32 width = numerator.Ou();
			if(denominator.Ou() > width) {
				width = denominator.Ou();
			}
			if(numAlign==null || numAlign.Length==0) {
				numAlign = "center";
			}
			numAlign = numAlign.ToLower();
			if(denomAlign==null || denomAlign.Length==0) {
				denomAlign = "center";
			}
			denomAlign = denomAlign.ToLower();
			// An empty or missing alignment means center: width 30 with a 20-wide numerator gives
			// x 5, while "right" gives 10 and "left" gives 0.
			if("left".Equals(numAlign)) {
				numerator.DU(0);
			} else {
				if("right".Equals(numAlign)) {
					numerator.DU(width-numerator.Ou());
				} else {
					numerator.DU((width-numerator.Ou())/2);
				}
			}
			if("left".Equals(denomAlign)) {
				denominator.DU(0);
			} else {
				if("right".Equals(denomAlign)) {
					denominator.DU(width-denominator.Ou());
				} else {
					denominator.DU((width-denominator.Ou())/2);
				}
			}
			numerator.DU(numerator.CU()+sideSpace+1);
			denominator.DU(denominator.CU()+sideSpace+1);
			box.DT(width+2*(sideSpace+1));
			box.FT(denominator.EU()+denominator.Pu());
			box.HT(numerator.EU()+numerator.Pu()+lineGap+thickness/2);
			box.JT(quaberia.BoxFactory.Unset);
			if(drawLine) {
				quaberia.LineDrawable line = new quaberia.LineDrawable();
				line.aw(thickness);
				System.Int32 halfThickness = thickness/2;
				System.Int32 endAdjust;
				// A one-unit bar ends one unit earlier: with CT() 34 it runs from x 1 to 32, and a
				// thicker bar runs to 33.
				if(thickness==1) {
					endAdjust = 1;
				} else {
					endAdjust = 0;
				}
				line.Qs(quaberia.F.Lt(fraction.Tw().Lt(), 0));
				line.DU(1);
				line.FU(numerator.EU()+numerator.Pu()+lineGap+halfThickness);
				line.PW(box.CT()-1-endAdjust);
				line.RW(numerator.EU()+numerator.Pu()+lineGap+halfThickness);
				line.LW(false);
				box.dD().add(line);
			}
		} else {
			// The slanted stroke is 15% thicker, truncated: 2 stays 2 and 10 becomes 11.
			thickness = (int)((double) thickness*1.15);
			base.PlaceChildren();
			MeasureHeight();
			box.uT();
			MeasureHeight();
			box.vT(box.ET()/2);
			// The shift is a quarter of the measured height and the gap is half of that: height 40
			// gives shift 10 and gap 5.
			System.Int32 shift = (int)((double) box.ET()*0.25);
			System.Int32 gap = (int)((double) shift*0.5);
			numerator.FU(numerator.EU()-shift);
			denominator.FU(denominator.EU()+shift);
			box.xT();
			if("rtl".Equals(Direction())) {
				numerator.DU((denominator.CU() + denominator.Ou())+(gap+2*lineGap+thickness));
			} else {
				// The second part starts after the first part's right edge plus the gap, two line
				// gaps and the thickness: a right edge of 20, gap 5 and thickness 2 give 29.
				denominator.DU((numerator.CU() + numerator.Ou())+(gap+2*lineGap+thickness));
			}
			System.Int32 top = numerator.EU();
			if(denominator.EU() < top) {
				top = denominator.EU();
			}
			System.Int32 bottom = denominator.EU()+denominator.Pu();
			if(numerator.EU()+numerator.Pu() > bottom) {
				bottom = numerator.EU()+numerator.Pu();
			}
			if(drawLine) {
				quaberia.LineDrawable slash = new quaberia.LineDrawable();
				slash.aw(thickness);
				slash.Qs(quaberia.F.Lt(fraction.Tw().Lt(), 0));
				if("rtl".Equals(Direction())) {
					slash.DU(denominator.CU()+denominator.Ou()+lineGap-gap/2);
					slash.FU(top+thickness/2);
					slash.PW(denominator.CU()+denominator.Ou()+lineGap+thickness+3*gap/2);
					slash.RW(bottom-thickness/2);
				} else {
					// The stroke rises from the bottom near the numerator to the top just past it:
					// with right edge 20, gap 5 and thickness 2 it spans x 19 to 30.
					slash.DU(numerator.CU()+numerator.Ou()+lineGap-gap/2);
					slash.FU(bottom-thickness/2);
					slash.PW(numerator.CU()+numerator.Ou()+lineGap+thickness+3*gap/2);
					slash.RW(top+thickness/2);
				}
				box.dD().add(slash);
			}
			MeasureWidth();
			MeasureHeight();
			box.HT(box.ET()/2);
			box.JT(quaberia.BoxFactory.Unset);
		}
	}

	public override void FindAxis() {
	}

	public override void FindBaseline() {
	}

	public override void FindSuperscriptLine() {
		MathLayoutManager box = GetLayout();
		box.LT(quaberia.BoxFactory.Unset);
	}
}
}
