/*
 * Draws the decorations of an enclose element around its row of children. After the children are
 * placed and measured, it scans the notation string with substring searches and raises the space
 * on each side to what each matched notation needs. It then hands the top and left space to the
 * layout and adds line, rectangle, ellipse, stretchy-glyph or radical drawables for each match.
 * Several notations in one string combine, because each test is independent and each side keeps
 * the largest requirement.
 */
using System;

namespace quaberia
{
    public class MEncloseBox : MRowBox
    {
        private EncloseElement encloseElement;
        private MathLayoutManager layoutBox;
        public MEncloseBox(MathMLElement element, LayoutBox parent)
            : base(element, parent)
        {
            encloseElement = (EncloseElement)GetElement();
            layoutBox = GetLayout();
        }
        public override void PlaceChildren()
        {
            base.PlaceChildren();
            MeasureWidth();
            MeasureHeight();
            String notation = encloseElement.fx();
            if (notation == null)
                notation = "longdiv";

            // Every later test is a substring search, so "roundedbox" would also match "box"; the
            // later tests look for "roundedbx" so a rounded box does not also add a square one.
            notation = WJ.fL(notation, "roundedbox", "roundedbx");

            int spacing = (int)M.bv(encloseElement.fw(), encloseElement.Tw().rI());
            int lineWidth = (int)M.bv(encloseElement.Zv(), encloseElement.Tw().rI());
            // Both stroke widths are floored at 1, so a length that converts to zero or less still
            // gives a stroke at least one unit thick.
            if (lineWidth < 1)
                lineWidth = 1;

            int cornerRadius = (int)M.bv(encloseElement.hx(), encloseElement.Tw().rI());
            int mediumWidth = (int)M.bv("medium", encloseElement.Tw().rI());
            if (mediumWidth < 1)
                mediumWidth = 1;

            String parenthesis = ")";
            int parenthesisWidth = (int)OperatorTables.Ou(parenthesis, layoutBox.ET() + mediumWidth + spacing);
            int radicalWidth = MSqrtBox.zV(layoutBox.ET() + spacing, "100%");
            int radicalHeight = MSqrtBox.AV(layoutBox.ET() + spacing, "100%");
            int radicalGap = (int)MSqrtBox.BV(layoutBox.ET() + spacing, "100%");

            // madruwb uses a side space of 10% of the content width and a depth of 20% of its
            // height: content 50 wide and 30 high gives 5 and 6.
            int madruwbSpace = (int)(layoutBox.CT() * 0.1);
            int madruwbDepth = (int)(layoutBox.ET() * 0.2);

            // Each notation below only raises these sides, never lowers them. With spacing 2 and
            // lineWidth 1, "box" gives top 3, left 3, bottom 2 and right 2, and adding "longdiv"
            // can only raise top and left further.
            int leftSpace = 0;
            int rightSpace = 0;
            int topSpace = 0;
            int bottomSpace = 0;

            if (notation.IndexOf("madruwb") > -1 && leftSpace < madruwbSpace + spacing)
                leftSpace = madruwbSpace + spacing;

            if (notation.IndexOf("longdiv") > -1)
            {
                if (topSpace < mediumWidth + spacing)
                    topSpace = mediumWidth + spacing;

                if (leftSpace < parenthesisWidth + spacing)
                    leftSpace = parenthesisWidth + spacing;
            }
            if (notation.IndexOf("actuarial") > -1)
            {
                if (topSpace < lineWidth + spacing)
                    topSpace = lineWidth + spacing;

                if (rightSpace < spacing)
                    rightSpace = spacing;
            }
            // Left and top reserve the stroke thickness plus spacing, while right and bottom
            // reserve only spacing; the drawing code below adds lineWidth to lengths whenever
            // right or bottom space is nonzero.
            if (notation.IndexOf("left") > -1 && leftSpace < lineWidth + spacing)
                leftSpace = lineWidth + spacing;
            if (notation.IndexOf("right") > -1 && rightSpace < spacing)
                rightSpace = spacing;
            if (notation.IndexOf("top") > -1 && topSpace < lineWidth + spacing)
                topSpace = lineWidth + spacing;
            if (notation.IndexOf("bottom") > -1 && bottomSpace < spacing)
                bottomSpace = spacing;
            if (notation.IndexOf("box") > -1 || notation.IndexOf("roundedbx") > -1 || notation.IndexOf("circle") > -1 || notation.IndexOf("updiagonalstrike") > -1 || notation.IndexOf("downdiagonalstrike") > -1)
            {
                if (topSpace < lineWidth + spacing)
                    topSpace = lineWidth + spacing;
                if (leftSpace < lineWidth + spacing)
                    leftSpace = lineWidth + spacing;
                if (bottomSpace < spacing)
                    bottomSpace = spacing;
                if (rightSpace < spacing)
                    rightSpace = spacing;
            }
            if (notation.IndexOf("radical") > -1)
            {
                // The radical sign is placed on the right for "rtl" direction and on the left
                // otherwise, and its top gap plus spacing plus one unit sets the minimum top
                // space.
                if (("rtl").Equals(Direction()))
                {
                    if (rightSpace < radicalWidth)
                        rightSpace = radicalWidth;
                }
                else
                {
                    if (leftSpace < radicalWidth)
                        leftSpace = radicalWidth;
                }
                if (topSpace < radicalGap + spacing + 1)
                    topSpace = radicalGap + spacing + 1;
            }

            // Only the top and left spaces go to the layout; the right and bottom spaces act only
            // through the width and height computed below.
            layoutBox.rT(topSpace);
            layoutBox.tT(topSpace);
            layoutBox.qT(leftSpace);
            layoutBox.sT(leftSpace);

            // width and height cover the content plus all four spaces but not the right or bottom
            // stroke: content 40 by 20 with a box at spacing 2 and lineWidth 1 gives 45 by 25.
            int width = leftSpace + layoutBox.CT() + rightSpace;
            int height = topSpace + layoutBox.ET() + bottomSpace;

            if (notation.IndexOf("radical") > -1 && height < radicalHeight)
                height = radicalHeight;

            if (notation.IndexOf("longdiv") > -1)
            {
                int divWidth = width;
                if (rightSpace > 0)
                    divWidth += lineWidth / 2;

                int divHeight = height;
                if (bottomSpace > 0)
                    divHeight += lineWidth;

                DoubleRect bounds = new DoubleRect(0, 0, divWidth - parenthesisWidth + 1, divHeight);
                StretchyGlyphs.IW(layoutBox, bounds, encloseElement.Tw(), mediumWidth, F.Lt(encloseElement.Tw().Lt(), 0),
                        parenthesisWidth);

            }

            if (notation.IndexOf("actuarial") > -1)
            {
                int lineHeight = height;
                if (bottomSpace > 0)
                    lineHeight += lineWidth;

                DrawHorizontalLine(0, lineWidth / 2, width + lineWidth, lineWidth);
                DrawVerticalLine(width + lineWidth / 2, 0, lineHeight, lineWidth);
            }
            if (notation.IndexOf("madruwb") > -1)
            {
                int boxWidth = width;
                if (rightSpace > 0)
                    boxWidth += lineWidth / 2;
                int boxHeight = height;
                if (bottomSpace > 0)
                    boxHeight += lineWidth;

                DoubleRect bounds = new DoubleRect(0, 0, boxWidth, boxHeight + madruwbDepth);
                StretchyGlyphs.JW(layoutBox, bounds, encloseElement.Tw(), "ltr");

            }

            // The notation tests here and below run in a fixed order, so drawables are added in
            // that order whatever the order of the words in the notation string.
            if (notation.IndexOf("left") > -1)
            {
                int lineHeight = height;
                if (bottomSpace > 0)
                    lineHeight += lineWidth;
                DrawVerticalLine(lineWidth / 2, 0, lineHeight, lineWidth);
            }
            if (notation.IndexOf("right") > -1)
            {
                int lineHeight = height;
                if (bottomSpace > 0)
                    lineHeight += lineWidth;
                DrawVerticalLine(width + lineWidth / 2, 0, lineHeight, lineWidth);
            }
            // The strike sits at the middle of the area including the right stroke: width 45 with
            // right space and lineWidth 1 gives 46, so x is 23.
            if (notation.IndexOf("verticalstrike") > -1)
            {
                int strikeHeight = height;
                if (bottomSpace > 0)
                    strikeHeight += lineWidth;
                int strikeWidth = width;
                if (rightSpace > 0)
                    strikeWidth += lineWidth;

                DrawVerticalLine(strikeWidth / 2, 0, strikeHeight, lineWidth);
            }
            if (notation.IndexOf("horizontalstrike") > -1)
            {
                int strikeHeight = height;
                if (bottomSpace > 0)
                    strikeHeight += lineWidth;
                int strikeWidth = width;
                if (rightSpace > 0)
                    strikeWidth += lineWidth;
                DrawHorizontalLine(0, strikeHeight / 2, strikeWidth, lineWidth);
            }
            // Top and bottom lines are centred half a stroke from their edge; the bottom line
            // centre is at height + lineWidth/2, just past the padded area.
            if (notation.IndexOf("top") > -1)
            {
                int lineLength = width;
                if (rightSpace > 0)
                    lineLength += lineWidth;
                DrawHorizontalLine(0, lineWidth / 2, lineLength, lineWidth);
            }
            if (notation.IndexOf("bottom") > -1)
            {
                int lineLength = width;
                if (rightSpace > 0)
                    lineLength += lineWidth;
                DrawHorizontalLine(0, height + lineWidth / 2, lineLength, lineWidth);
            }
            // DU/FU set the start point and PW/RW the end, as DrawVerticalLine uses them. This
            // line therefore rises from the lower left at (lineWidth/2, height + lineWidth/2) to
            // the upper right, and the down strike below reverses the vertical ends.
            if (notation.IndexOf("updiagonalstrike") > -1)
            {
                LineDrawable shape = new LineDrawable();
                shape.aw(lineWidth);
                shape.Qs(F.Lt(encloseElement.Tw().Lt(), 0));
                shape.DU(lineWidth / 2);
                shape.FU(height + lineWidth / 2);
                shape.PW(width + lineWidth / 2);
                shape.RW(lineWidth / 2);
                shape.jw(width + lineWidth / 2);
                shape.kw(lineWidth / 2);
                GetLayout().dD().add(shape);

            }
            if (notation.IndexOf("downdiagonalstrike") > -1)
            {
                LineDrawable shape = new LineDrawable();
                shape.aw(lineWidth);
                shape.Qs(F.Lt(encloseElement.Tw().Lt(), 0));
                shape.DU(lineWidth / 2);
                shape.FU(lineWidth / 2);
                shape.PW(width + lineWidth / 2);
                shape.RW(height + lineWidth / 2);
                shape.jw(width + lineWidth / 2);
                shape.kw(height + lineWidth / 2);
                GetLayout().dD().add(shape);

            }
            // The rectangle spans width + lineWidth by height + lineWidth from the origin; the
            // rounded box differs only in bX taking the corner radius and in not calling
            // LW(false).
            if (notation.IndexOf("box") > -1)
            {
                RectangleDrawable shape = new RectangleDrawable();
                shape.LW(false);
                shape.aw(lineWidth);
                shape.Qs(F.Lt(encloseElement.Tw().Lt(), 0));
                shape.DU(0);
                shape.FU(0);
                shape.jw(width + lineWidth);
                shape.kw(height + lineWidth);
                GetLayout().dD().add(shape);


            }
            if (notation.IndexOf("roundedbx") > -1)
            {
                RectangleDrawable shape = new RectangleDrawable();
                shape.aw(lineWidth);
                shape.Qs(F.Lt(encloseElement.Tw().Lt(), 0));
                shape.DU(0);
                shape.FU(0);
                shape.jw(width + lineWidth);
                shape.kw(height + lineWidth);
                shape.bX(cornerRadius);
                GetLayout().dD().add(shape);

            }
            if (notation.IndexOf("circle") > -1)
            {
                EllipseDrawable shape = new EllipseDrawable();
                shape.aw(lineWidth);
                shape.Qs(F.Lt(encloseElement.Tw().Lt(), 0));
                // The ellipse fits the area including the right and bottom strokes, with its size
                // set to half that extent less half a stroke. Width 45 with right space and
                // lineWidth 1 gives 46, so DU is 23 and DW is 23.
                int circleWidth = width;
                if (rightSpace > 0)
                    circleWidth += lineWidth;
                int circleHeight = height;
                if (bottomSpace > 0)
                    circleHeight += lineWidth;
                shape.DU(circleWidth / 2);
                shape.FU(circleHeight / 2);
                shape.DW(circleWidth / 2 - lineWidth / 2);
                shape.FW(circleHeight / 2 - lineWidth / 2);
                shape.jw(circleWidth / 2);
                shape.kw(circleHeight / 2);
                GetLayout().dD().add(shape);

            }

            if (notation.IndexOf("radical") > -1)
            {
                if (("rtl").Equals(Direction()))
                {
                    // The radical is drawn from x = width - radicalWidth for rtl and from 0
                    // otherwise, matching the side whose space was reserved for it above.
                    MSqrtBox.CV(layoutBox, width - radicalWidth, 0, width - radicalWidth, layoutBox.ET(), radicalWidth,
                            encloseElement.Tw(), false, "0", Direction(), "100%");
                }
                else
                {
                    MSqrtBox.CV(layoutBox, 0, 0, width - radicalWidth + mediumWidth / 2, layoutBox.ET(), radicalWidth,
                            encloseElement.Tw(), false, "0", Direction(), "100%");
                }
            }
            MeasureWidth();
            MeasureHeight();
        }
        /// <summary>
        /// Draws a line of the given thickness from (x, y) down by length. Half the thickness is
        /// rounded up for the stored width, so a thickness of 3 gives 2 and 1 gives 1.
        /// </summary>
        private void DrawVerticalLine(int x, int y, int length, int thickness)
        {
            LineDrawable shape = new LineDrawable();
            shape.LW(false);
            shape.aw(thickness);
            shape.Qs(F.Lt(encloseElement.Tw().Lt(), 0));
            int halfThickness = thickness / 2;
            if (thickness % 2 == 1)
                halfThickness++;
            shape.DU(x);
            shape.FU(y);
            shape.PW(x);
            shape.RW(y + length);
            shape.jw(halfThickness);
            shape.kw(length);
            GetLayout().dD().add(shape);
        }
        /// <summary>
        /// Works like DrawVerticalLine but runs right by length, with the rounded-up half thickness
        /// stored as the height.
        /// </summary>
        private void DrawHorizontalLine(int x, int y, int length, int thickness)
        {
            LineDrawable shape = new LineDrawable();
            shape.LW(false);
            shape.aw(thickness);
            shape.Qs(F.Lt(encloseElement.Tw().Lt(), 0));
            int halfThickness = thickness / 2;
            if (thickness % 2 == 1)
                halfThickness++;
            shape.DU(x);
            shape.FU(y);
            shape.PW(x + length);
            shape.RW(y);
            shape.jw(length);
            shape.kw(halfThickness);
            GetLayout().dD().add(shape);
        }

    }
}
