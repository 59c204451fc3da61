/*
 * Lays out a base (child 0) with an under-script (child 1) and an over-script (child 2).
 * PlaceChildren takes the widest of the three Ou values, then either splits the scripts between
 * MSubBox.kU and MSupBox.kU for movable limits, or runs MOverBox.kU and then MUnderBox.kU on the
 * same base with that width. The positioned flag, passed to both calls, lets only the first such
 * pass stretch the children and mark the box dirty. Baseline, axis, stretching and the superscript
 * line follow the base as in MUnderBox.
 */
namespace quaberia
{
    public class MUnderOverBox : LayoutBox
    {
        /// <summary>
        /// False until the first pass through the non-movable path finishes; the movable-limits
        /// path never sets it.
        /// </summary>
        private bool positioned;

        public MUnderOverBox(MathMLElement node, LayoutBox parent) : base(node, parent)
        {
            this.positioned = false;
        }

        public override void PlaceChildren()
        {
            UnderOverElement attributes = (UnderOverElement)GetElement();
            MathLayoutManager box = GetLayout();
            // The under flag comes from mD and the over flag from IsAccent, while ox gives one
            // alignment shared by both scripts and nD and Vy give a separate spacing for each.
            bool underFlag = attributes.mD();
            bool overFlag = attributes.IsAccent();
            string commonValue = attributes.ox();
            string underValue = attributes.nD();
            string overValue = attributes.Vy();
            LayoutBox baseBox = (LayoutBox)box.zT().get(0);
            LayoutBox underBox = (LayoutBox)box.zT().get(1);
            LayoutBox overBox = (LayoutBox)box.zT().get(2);
            PrepareScriptBase(baseBox);
            // With under 20, base 35 and over 50, maxWidth is 50, so the base and the under-script
            // are also aligned and stretched within 50.
            int maxWidth = underBox.Ou();
            if (baseBox.Ou() > maxWidth)
            {
                maxWidth = baseBox.Ou();
            }
            if (overBox.Ou() > maxWidth)
            {
                maxWidth = overBox.Ou();
            }
            // On this path both scripts go to the sub/sup routines with "0" and "0", and no width,
            // alignment, flag or dirty marking is applied.
            if (!attributes.Tw().oI() && attributes.HasMovableLimits())
            {
                MSubBox.kU(baseBox, underBox, "0", "0");
                MSupBox.kU(baseBox, overBox, "0", "0");
            }
            else
            {
                // MOverBox and MUnderBox get the widest of the three children and whether an earlier pass
                // through here already ran.
                MOverBox.kU(baseBox, overBox, overFlag, commonValue, overValue, maxWidth, this.Direction(), this.positioned);
                // The flag is only set afterwards, so on a first pass this call stretches the base
                // again after MOverBox.kU has run.
                MUnderBox.kU(baseBox, underBox, underFlag, commonValue, underValue, maxWidth, this.Direction(), this.positioned);
                if (!this.positioned)
                {
                    this.SetDirty(true);
                }
                this.positioned = true;
            }
        }

        public override void FindBaseline()
        {
            MathLayoutManager box = GetLayout();
            LayoutBox baseBox = (LayoutBox)box.zT().get(0);
            if (baseBox.IT() != BoxFactory.Unset)
            {
                box.JT(baseBox.EU() + baseBox.IT());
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

        /// <summary>
        /// IT when it is set, otherwise ET.
        /// </summary>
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
            // ET 30 and a base Pu of 20 give an offset of 10, so a request of 50 stretches the
            // base to 40.
            int offset = box.ET() - baseBox.Pu();
            baseBox.StretchToHeight(i - offset);
            this.SetDirty(true);
        }

        public override void StretchToWidth(int i)
        {
            MathLayoutManager box = GetLayout();
            LayoutBox baseBox = (LayoutBox)box.zT().get(0);
            // All three children receive i unchanged, so with i = 60 each is asked for 60 whatever
            // its own insets are.
            baseBox.StretchToWidth(i);
            LayoutBox underBox = (LayoutBox)box.zT().get(1);
            underBox.StretchToWidth(i);
            LayoutBox overBox = (LayoutBox)box.zT().get(2);
            overBox.StretchToWidth(i);
            this.SetDirty(true);
        }
    }
}
