/*
 * Positions the boxes of a long-division layout and adds line drawables for its rules. The
 * constructor caches the LongDivisionElement and the MathLayoutManager. PlaceChildren reads the
 * notation from kx, takes the zT entries, and runs one branch per notation name. Each branch calls
 * DU and FU on the boxes with values built from their Ou and Pu plus multiples of the stack's GV.
 * It then adds rules through AddHorizontalLine and AddVerticalLine, which both append a
 * LineDrawable to GetLayout().dD(). Any unmatched notation takes the final branch, which draws a
 * ")" glyph through StretchyGlyphs.IW, and every branch is followed by one xT call.
 */
namespace quaberia
{
    public class MLongDivBox : LayoutBox
    {
        private LongDivisionElement notationElement;
        private MathLayoutManager layoutBox;
        public MLongDivBox(MathMLElement node, LayoutBox parent) : base(node, parent)
        {

            notationElement = (LongDivisionElement)GetElement();
            layoutBox = GetLayout();
        }

        /// <summary>
        /// Places the child boxes and draws the rules for the notation. Child 0 must be a MStackBox stack
        /// and child 1 must exist. Children 2 to 4 are null when absent, and the branches that use
        /// them need them there.
        /// </summary>
        public override void PlaceChildren()
        {
            // Branch selection is an exact, case-sensitive string match against literals. A null
            // notation or any other value falls through to the final else.
            string notation = notationElement.kx();
            MStackBox stack = (MStackBox)layoutBox.zT().get(0);
            LayoutBox second = (LayoutBox)layoutBox.zT().get(1);
            LayoutBox third = null;
            LayoutBox fourth = null;
            LayoutBox fifth = null;
            // Entries after index 1 are read only when zT holds enough of them, so a layout with
            // two entries leaves third, fourth and fifth null.
            if (layoutBox.zT().size() > 2)
            {
                third = (LayoutBox)layoutBox.zT().get(2);
            }

            if (layoutBox.zT().size() > 3)
            {
                fourth = (LayoutBox)layoutBox.zT().get(3);
            }

            if (layoutBox.zT().size() > 4)
            {
                fifth = (LayoutBox)layoutBox.zT().get(4);
            }

            if ("righttop".Equals(notation))
            {
                // For example, a first-row Pu of 20, a stack Ou of 50 and a GV of 2 give second
                // FU(26) and DU(56).
                LayoutBox firstRow = (LayoutBox)stack.HV().get(0);
                int rowHeight = firstRow.Pu();
                int stackWidth = stack.Ou();
                second.FU(rowHeight + (3 * stack.GV()));
                second.DU(stackWidth + (3 * stack.GV()));
                // Thickness is the truncated M.bv result for "medium" and Tw().rI(), raised to at
                // least 1 in this branch.
                int thickness = (int)M.bv("medium", notationElement.Tw().rI());

                if (thickness < 1)
                {
                    thickness = 1;
                }
                // The first horizontal rule and the vertical rule both start at y = rowHeight +
                // 1.5 GV, which is 23 for rowHeight 20 and GV 2. The horizontal rule starts at x 0
                // and the vertical rule at stackWidth + GV.
                AddHorizontalLine(0, (int)(rowHeight + (1.5 * stack.GV())), stackWidth + (4 * stack.GV()) + second.Ou(), thickness);
                AddVerticalLine(stackWidth + stack.GV(), (int)(rowHeight + (1.5 * stack.GV())), second.Pu() + (3 * stack.GV()), thickness);
                // The lower rule's y is the vertical rule's start y plus its length, so it begins
                // at the vertical rule's end point. Its x is thickness/2 before the vertical
                // rule's x.
                AddHorizontalLine(stackWidth + stack.GV() - (thickness / 2), (int)(rowHeight + (1.5 * stack.GV())) + second.Pu() + (3 * stack.GV()), (int)((3 * stack.GV()) + second.Ou() + (0.5 * thickness)), thickness);
            }
            else if ("stackedrightright".Equals(notation))
            {
                // second and third get the same DU value, the stack's Ou plus 3 GV. third's FU is
                // second.Pu() + 3 GV.
                second.DU(stack.Ou() + (3 * stack.GV()));
                third.DU(stack.Ou() + (3 * stack.GV()));
                third.FU(second.Pu() + (3 * stack.GV()));
                // columnWidth is the larger Ou of second and third; for example, 40 and 55 give
                // 55.
                int columnWidth = third.Ou();
                if (columnWidth < second.Ou())
                {
                    columnWidth = second.Ou();
                }
                int thickness = (int)M.bv("medium", notationElement.Tw().rI());
                if (thickness < 1)
                {
                    thickness = 1;
                }
                // The vertical rule's x lies midway between the stack's Ou and the DU value given
                // to second and third, and its length is the stack's Pu.
                AddVerticalLine((int)(stack.Ou() + (1.5 * stack.GV())), 0, stack.Pu(), thickness);
                AddHorizontalLine((int)(stack.Ou() + (1.5 * stack.GV())), (int)(second.Pu() + (1.5 * stack.GV())), (int)(columnWidth + (1.5 * stack.GV())), thickness);
            }
            else if ("mediumstackedrightright".Equals(notation))
            {
                // This branch runs only when the stack's HV holds at least two rows; otherwise
                // this notation gets no placement and no rules. columnX starts as the larger Ou of
                // those first two rows.
                XP rows = stack.HV();
                if (rows.size() > 1)
                {
                    LayoutBox firstRow = (LayoutBox)rows.get(0);
                    LayoutBox secondRow = (LayoutBox)rows.get(1);
                    int columnX = firstRow.Ou();
                    if (secondRow.Ou() > columnX)
                    {
                        columnX = secondRow.Ou();
                    }
                    second.DU(columnX + (3 * stack.GV()));
                    third.DU(columnX + (3 * stack.GV()));
                    third.FU(second.Pu() + (3 * stack.GV()));
                    int columnWidth = third.Ou();
                    if (columnWidth < second.Ou())
                    {
                        columnWidth = second.Ou();
                    }
                    // columnX grows by half of the 3 GV gap. For example, rows of 30 and 36 with
                    // GV 2 give DU 42 for second and third and a rule x of 39.
                    columnX = (int)(columnX + 1.5 * stack.GV());
                    int thickness = (int)M.bv("medium", this.notationElement.Tw().rI());
                    if (thickness < 1)
                    {
                        thickness = 1;
                    }
                    // The vertical rule's length covers second's Pu, third's Pu and 4 GV.
                    AddVerticalLine(columnX, 0, second.Pu() + 4 * stack.GV() + third.Pu(), thickness);
                    AddHorizontalLine(columnX, (int)(second.Pu() + 1.5 * stack.GV()), (int)(columnWidth + 1.5 * stack.GV()), thickness);
                }
            }
            else if ("shortstackedrightright".Equals(notation))
            {
                XP rows = stack.HV();
                if (rows.size() > 1)
                {
                    LayoutBox firstRow = (LayoutBox)rows.get(0);
                    LayoutBox secondRow = (LayoutBox)rows.get(1);
                    int columnX = firstRow.Ou();
                    if (secondRow.Ou() > columnX)
                    {
                        columnX = secondRow.Ou();
                    }
                    second.DU(columnX + (3 * stack.GV()));
                    third.DU(columnX + (3 * stack.GV()));
                    third.FU(second.Pu() + (3 * stack.GV()));
                    int columnWidth = third.Ou();
                    if (columnWidth < second.Ou())
                    {
                        columnWidth = second.Ou();
                    }
                    columnX = (int)(columnX + 1.5 * stack.GV());
                    int thickness = (int)M.bv("medium", this.notationElement.Tw().rI());
                    if (thickness < 1)
                    {
                        thickness = 1;
                    }
                    // Unlike the medium variant, the vertical rule ends at the horizontal rule's y
                    // plus half a thickness. For example, second Pu 20, GV 2 and thickness 3 give
                    // length (int)(20 + 3.0 + 1) = 24.
                    AddVerticalLine(columnX, 0, (int)(second.Pu() + 1.5 * stack.GV() + thickness / 2), thickness);
                    AddHorizontalLine(columnX, (int)(second.Pu() + 1.5 * stack.GV()), (int)(columnWidth + 1.5 * stack.GV()), thickness);
                }
            }
            else if ("left/\\right".Equals(notation) || "left)(right".Equals(notation))
            {
                // Both bracket notations share this branch, and an empty HV skips it entirely.
                // fourth's DU is second's Ou plus 4 GV. Then stack, fifth and third each take the
                // CU of the box set just before, plus an Ou (the first row's for fifth), plus 4
                // GV, so the call order matters.
                XP rows = stack.HV();
                if (rows.size() > 0)
                {
                    LayoutBox firstRow = (LayoutBox)rows.get(0);
                    fourth.DU(second.Ou() + 4 * stack.GV());
                    stack.DU(fourth.CU() + fourth.Ou() + 4 * stack.GV());
                    fifth.DU(stack.CU() + firstRow.Ou() + 4 * stack.GV());
                    third.DU(fifth.CU() + fifth.Ou() + 4 * stack.GV());
                    // fourth and fifth get FU of half their Pu difference to third; for example,
                    // third 40 and fourth 10 give 15.
                    fourth.FU((third.Pu() - fourth.Pu()) / 2);
                    fifth.FU((third.Pu() - fifth.Pu()) / 2);
                }
            }
            else if (":right=right".Equals(notation))
            {
                // This follows the same chaining as the bracket branch, but it starts from the
                // first row's Ou and the chain runs through second instead of the stack.
                XP rows = stack.HV();
                if (rows.size() > 0)
                {
                    LayoutBox firstRow = (LayoutBox)rows.get(0);
                    fourth.DU(firstRow.Ou() + (4 * stack.GV()));
                    second.DU(fourth.CU() + fourth.Ou() + (4 * stack.GV()));
                    fifth.DU(second.CU() + second.Ou() + (4 * stack.GV()));
                    third.DU(fifth.CU() + fifth.Ou() + (4 * stack.GV()));
                    fourth.FU((third.Pu() - fourth.Pu()) / 2);
                    fifth.FU((third.Pu() - fifth.Pu()) / 2);
                }
            }
            else if ("stackedleftleft".Equals(notation))
            {
                // Each of second and third gets DU columnWidth minus its own Ou, so DU plus Ou
                // equals columnWidth for both. For example, widths 40 and 55 give DU 15 and 0.
                int columnWidth = third.Ou();
                if (columnWidth < second.Ou())
                {
                    columnWidth = second.Ou();
                }
                second.DU(columnWidth - second.Ou());
                third.DU(columnWidth - third.Ou());
                // The stack's DU is columnWidth + 3 GV, and the vertical rule's x of columnWidth +
                // 1.5 GV lies between that value and columnWidth.
                stack.DU(columnWidth + (3 * stack.GV()));
                third.FU(second.Pu() + (3 * stack.GV()));
                int thickness = (int)M.bv("medium", notationElement.Tw().rI());
                if (thickness < 1)
                {
                    thickness = 1;
                }
                AddVerticalLine((int)(columnWidth + (1.5 * stack.GV())), 0, stack.Pu(), thickness);
                AddHorizontalLine(0, (int)(second.Pu() + (1.5 * stack.GV())), (int)(columnWidth + (1.5 * stack.GV())), thickness);
            }
            else if ("stackedleftlinetop".Equals(notation))
            {
                LayoutBox firstRow = (LayoutBox)stack.HV().get(0);
                firstRow.Pu();
                int thickness = (int)M.bv("medium", notationElement.Tw().rI());
                // third's DU comes from second's Ou and second's FU from third's Pu. The stack's
                // DU and FU then use second's Ou and third's Pu, each plus 3 GV.
                third.DU(second.Ou() + 3 * stack.GV());
                second.FU(third.Pu() + 3 * stack.GV());
                stack.DU(second.Ou() + 3 * stack.GV());
                stack.FU(third.Pu() + 3 * stack.GV());
                // All three rules meet at x = second.Ou() + 1.5 GV. The first rule ends there, the
                // second starts there, and the vertical rule starts half a thickness above
                // third.Pu() + 1.5 GV.
                AddHorizontalLine(0, (int)(second.EU() + second.Pu() + (1.5 * stack.GV())), (int)(second.Ou() + (1.5 * stack.GV())), thickness);
                AddHorizontalLine((int)(second.Ou() + (1.5 * stack.GV())), (int)(third.Pu() + (1.5 * stack.GV())), (int)(stack.Ou() + (1.5 * stack.GV())), thickness);
                AddVerticalLine((int)(second.Ou() + (1.5 * stack.GV())), (int)(third.Pu() + (1.5 * stack.GV()) - (thickness / 2)), second.Pu() + 3 * stack.GV() + thickness, thickness);
            }
            else
            {
                LayoutBox firstRow = (LayoutBox)stack.HV().get(0);
                int rowHeight = firstRow.Pu();
                // The bracket area's four values come from second's Ou, the first row's Pu, the
                // stack's Ou and second's Pu, each with GV padding.
                DoubleRect bracketArea = new DoubleRect(second.Ou() + stack.GV(), rowHeight + stack.GV() * 1.5, stack.Ou() + stack.GV(), second.Pu() + 3 * stack.GV());
                string bracket = ")";
                // bracketWidth is OperatorTables.Ou for ")" at the area's Pu. It also feeds the
                // stack's DU below: second.Ou() + bracketWidth + 2 GV.
                int bracketWidth = (int)OperatorTables.Ou(bracket, bracketArea.Pu());
                int thickness = (int)M.bv("medium", notationElement.Tw().rI());
                if (thickness < 1)
                {
                    thickness = 1;
                }
                // IW gets the same F.Lt value that the line helpers pass to Qs.
                StretchyGlyphs.IW(layoutBox, bracketArea, notationElement.Tw(), thickness, F.Lt(notationElement.Tw().Lt(), 0), bracketWidth);
                second.FU(rowHeight + 3 * stack.GV());
                stack.DU(second.Ou() + bracketWidth + 2 * stack.GV());
            }
            // xT runs after every branch, including branches that placed nothing.
            layoutBox.xT();
        }

        /// <summary>
        /// The line's PW equals its x and its RW is y + length; for example, x 10, y 5 and length
        /// 30 give 10 and 35.
        /// </summary>
        private void AddVerticalLine(int x, int y, int length, int thickness)
        {
            LineDrawable line = new LineDrawable();
            line.LW(false);
            line.aw(thickness);
            line.Qs(F.Lt(notationElement.Tw().Lt(), 0));
            line.DU(x);
            line.FU(y);
            line.PW(x);
            line.RW(y + length);
            GetLayout().dD().add(line);
        }

        /// <summary>
        /// y goes to both FU and RW, and x + length goes to PW. Unlike the vertical helper, this
        /// one also passes length to jw.
        /// </summary>
        private void AddHorizontalLine(int x, int y, int length, int thickness)
        {
            LineDrawable line = new LineDrawable();
            line.LW(false);
            line.aw(thickness);
            line.Qs(F.Lt(notationElement.Tw().Lt(), 0));
            line.DU(x);
            line.FU(y);
            line.PW(x + length);
            line.RW(y);
            line.jw(length);
            GetLayout().dD().add(line);
        }
    }
}
