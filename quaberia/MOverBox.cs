/*
 * Stacks an over box on a base box. PlaceChildren takes zT entries 0 and 1 and uses their larger
 * Ou as a common width. If the style's oI() is false and the element has movable limits, it hands
 * both boxes to MSupBox.kU; otherwise it uses the static kU here. The first kU call stretches both
 * boxes to that width and the box marks itself dirty; after that, widthApplied keeps later passes
 * to positioning only. Baseline and axis come from the base entry, and stretch requests are passed
 * on to the children.
 */
using System;
namespace quaberia
{
    public class MOverBox : LayoutBox
    {
        /// <summary>
        /// This starts false and is set after the first placement through kU. The MSupBox path
        /// returns before that line, so it never sets the flag.
        /// </summary>
        private bool widthApplied;
        public MOverBox(MathMLElement E1, LayoutBox raa) : base(E1, raa)
        {
        }
        public override void PlaceChildren()
        {
            OverElement attributes = (OverElement)GetElement();
            MathLayoutManager node = GetLayout();
            bool accent = attributes.IsAccent();
            string align = attributes.ox();
            string spacing = attributes.Vy();
            LayoutBox baseBox = (LayoutBox)node.zT().get(0);
            LayoutBox overBox = (LayoutBox)node.zT().get(1);
            PrepareScriptBase(baseBox);
            int width = overBox.Ou();
            if (baseBox.Ou() > width)
            {
                width = baseBox.Ou();
            }
            if (!attributes.Tw().oI() && attributes.HasMovableLimits())
            {
                MSupBox.kU(baseBox, overBox, "0", "0");
                return;
            }
            kU(baseBox, overBox, accent, align, spacing, width, Direction(), widthApplied);
            // The box is marked dirty only on the pass that stretched the children.
            if (!widthApplied)
            {
                SetDirty(true);
            }
            widthApplied = true;
        }
        public override void FindBaseline()
        {
            MathLayoutManager node = GetLayout();
            LayoutBox baseBox = (LayoutBox)node.zT().get(0);
            if (baseBox.IT() != BoxFactory.Unset)
            {
                // This is skipped when the base reports BoxFactory.Unset, so the node keeps its own value.
                node.JT(baseBox.EU() + baseBox.IT());
            }
        }
        public override void FindAxis()
        {
            base.FindAxis();
            MathLayoutManager node = GetLayout();
            LayoutBox baseBox = (LayoutBox)node.zT().get(0);
            if (baseBox.GT() != BoxFactory.Unset)
            {
                node.HT(baseBox.EU() + baseBox.GT());
            }
        }
        public override void FindSuperscriptLine()
        {
            MathLayoutManager node = GetLayout();
            if (node.IT() != BoxFactory.Unset)
            {
                node.LT(node.IT());
                return;
            }
            node.LT(node.ET());
        }
        public static void kU(LayoutBox baseBox, LayoutBox overBox, bool accent, string align, string spacing, int width, string dir, bool widthApplied)
        {
            if (!widthApplied)
            {
                // Each box is asked for the width minus its ContentLeft and ContentRight; for
                // example, width 40 with 2 and 3 asks for 35.
                baseBox.StretchToWidth(width - baseBox.ContentLeft() - baseBox.ContentRight());
                overBox.StretchToWidth(width - overBox.ContentLeft() - overBox.ContentRight());
            }
            int gap = 0;
            // Accents get a gap of 0; otherwise the gap is M.dv(spacing, baseBox.Pu()).
            if (!accent)
            {
                gap = (int)M.dv(spacing, baseBox.Pu());
            }
            // Under rtl, "left" receives the width-minus-Ou values that "right" receives
            // otherwise, and any other string sets no DU. When centred, width 40 and Ou 30 give DU
            // 5.
            if ("rtl".Equals(dir))
            {
                if (align == null || "center".Equals(align))
                {
                    overBox.DU((width - overBox.Ou()) / 2);
                    baseBox.DU((width - baseBox.Ou()) / 2);
                }
                else if ("left".Equals(align) || align == null)
                {
                    overBox.DU(width - overBox.Ou());
                    baseBox.DU(width - baseBox.Ou());
                }
            }
            else if (align == null || "center".Equals(align))
            {
                overBox.DU((width - overBox.Ou()) / 2);
                baseBox.DU((width - baseBox.Ou()) / 2);
            }
            else if ("right".Equals(align))
            {
                overBox.DU(width - overBox.Ou());
                baseBox.DU(width - baseBox.Ou());
            }
            // The base's FU is always the over box's EU plus Pu plus the gap, whatever the
            // alignment.
            baseBox.FU(overBox.EU() + overBox.Pu() + gap);
        }
        public override bool StretchesVertically()
        {
            MathLayoutManager node = GetLayout();
            LayoutBox baseBox = (LayoutBox)node.zT().get(0);
            return baseBox.StretchesVertically();
        }
        public override void StretchToHeight(int aba)
        {
            MathLayoutManager node = GetLayout();
            LayoutBox baseBox = (LayoutBox)node.zT().get(0);
            // offset is ET minus the base's Pu; for example, ET 50, base Pu 30 and a request of 70
            // ask the base for 50.
            int offset = node.ET() - baseBox.Pu();
            baseBox.StretchToHeight(aba - offset);
            SetDirty(true);
        }
        public override void StretchToWidth(int bba)
        {
            MathLayoutManager node = GetLayout();
            LayoutBox baseBox = (LayoutBox)node.zT().get(0);
            // Both entries get the full width here, unlike kU, which subtracts ContentLeft and
            // ContentRight.
            baseBox.StretchToWidth(bba);
            LayoutBox overBox = (LayoutBox)node.zT().get(1);
            overBox.StretchToWidth(bba);
            SetDirty(true);
        }
    }
}
