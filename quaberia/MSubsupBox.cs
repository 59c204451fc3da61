/*
 * Places a base (child 0), a subscript (child 1) and a superscript (child 2). In ltr both scripts
 * start at the base's Ou(); in rtl they are lined up on the wider script's width, with the base
 * after them. Each script is then placed vertically against the base by MSupBox.kU or MSubBox.kU,
 * and the two are pulled apart when they overlap. Baseline, axis and stretching follow the base.
 */
using System;

namespace quaberia
{
    public class MSubsupBox : LayoutBox
    {
        public MSubsupBox(MathMLElement node, LayoutBox parent) : base(node, parent)
        {
        }

        public override void PlaceChildren()
        {
            SubSuperscriptElement attributes = (SubSuperscriptElement)GetElement();
            MathLayoutManager box = GetLayout();
            string superFirst = attributes.jC();
            string superSecond = attributes.jB();
            // In each kU call below, the second value of a pair comes before the first, so
            // MSubBox.kU gets Ex() as the shift and Ix() as display, as in MSubBox.PlaceChildren.
            string subFirst = attributes.Ix();
            string subSecond = attributes.Ex();
            LayoutBox baseBox = (LayoutBox)box.zT().get(0);
            LayoutBox subBox = (LayoutBox)box.zT().get(1);
            LayoutBox superBox = (LayoutBox)box.zT().get(2);
            PrepareScriptBase(baseBox);
            bool slanted = MathMLElement.IsTextStyleLargeOperator(baseBox.GetElement());
            baseBox.FU(0);
            superBox.FU(0);
            subBox.FU(0);
            if ("rtl".Equals(this.Direction()))
            {
                int slant = 0;
                if (slanted)
                {
                    slant = (int)(baseBox.Pu() * 0.25);
                }
                // Example: sub Ou 20, super Ou 30 and slant 5 give maxWidth 30, so the subscript
                // goes to 15, the superscript to 0 and the base to 30.
                int maxWidth = subBox.Ou() - slant;
                if (superBox.Ou() > maxWidth)
                {
                    maxWidth = superBox.Ou();
                }
                subBox.DU(maxWidth - subBox.Ou() + slant);
                superBox.DU(maxWidth - superBox.Ou());
                baseBox.DU(maxWidth);
            }
            else
            {
                baseBox.DU(0);
                subBox.DU(baseBox.Ou());
                superBox.DU(baseBox.Ou());
                if (slanted)
                {
                    // Large operators pull the subscript back by a quarter of the base's Pu(),
                    // e.g. 10 for Pu 40.
                    subBox.DU(subBox.CU() - (int)(baseBox.Pu() * 0.25));
                }
            }
            // For bases where IsItalic holds, one script moves a further 0.15 of Pu: the superscript
            // forward in rtl, the subscript back otherwise.
            if (IsItalic(baseBox.GetElement()))
            {
                if ("rtl".Equals(this.Direction()))
                {
                    superBox.DU(superBox.CU() + (int)(baseBox.Pu() * 0.15));
                }
                else
                {
                    subBox.DU(subBox.CU() - (int)(baseBox.Pu() * 0.15));
                }
            }
            MSupBox.kU(baseBox, superBox, superSecond, superFirst);
            MSubBox.kU(baseBox, subBox, subSecond, subFirst);
            // When super EU()+Pu() passes sub EU(), each moves half the overlap apart; integer
            // division leaves 1 of an odd overlap, so an overlap of 5 moves each by 2.
            if (superBox.EU() + superBox.Pu() > subBox.EU())
            {
                int overlap = superBox.EU() + superBox.Pu() - subBox.EU();
                superBox.FU(superBox.EU() - overlap / 2);
                subBox.FU(subBox.EU() + overlap / 2);
                box.xT();
            }
        }

        public override void FindAxis()
        {
            base.FindAxis();
            MathLayoutManager box = GetLayout();
            LayoutBox baseBox = (LayoutBox)box.zT().get(0);
            if (baseBox.GT() != BoxFactory.Unset)
            {
                box.HT(baseBox.EU() + baseBox.GT());
            }
        }

        public override void FindBaseline()
        {
            MathLayoutManager box = GetLayout();
            LayoutBox baseBox = (LayoutBox)box.zT().get(0);
            if (baseBox.IT() != BoxFactory.Unset)
            {
                box.JT(baseBox.EU() + baseBox.IT());
                // LT follows the baseline when there is one, otherwise ET(); FindSuperscriptLine
                // repeats the same rule from this box's own IT().
                box.LT(box.IT());
                return;
            }
            box.LT(box.ET());
        }

        public override void FindSuperscriptLine()
        {
            MathLayoutManager box = GetLayout();
            if (box.IT() != BoxFactory.Unset)
            {
                box.LT(box.IT());
                return;
            }
            box.LT(box.ET());
        }

        public override bool StretchesVertically()
        {
            MathLayoutManager box = GetLayout();
            LayoutBox baseBox = (LayoutBox)box.zT().get(0);
            return baseBox.StretchesVertically();
        }

        public override void StretchToHeight(int i)
        {
            MathLayoutManager box = GetLayout();
            LayoutBox baseBox = (LayoutBox)box.zT().get(0);
            baseBox.StretchToHeight(i);
        }
    }
}
