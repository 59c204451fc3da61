/*
 * Lays out a base (child 0) with one script (child 1), aligning both within the wider of the two.
 * PlaceChildren either hands the pair to MSubBox.kU when limits are movable, or calls the static
 * kU here, which MUnderOverBox also uses. The laidOut flag lets only the first kU pass stretch
 * both children and mark the box dirty; later passes only realign. Baseline, axis and both kinds
 * of stretching are taken from the base child.
 */
using System;

namespace quaberia{
//
// **** MUnderBox ****
//
public class MUnderBox : LayoutBox{
    private bool laidOut = false;

    public MUnderBox(MathMLElement E1, LayoutBox raa) : base(E1, raa){
    }

    public override void PlaceChildren(){
        UnderElement node = (UnderElement) GetElement();
        MathLayoutManager box = GetLayout();
        bool accent = node.mD();
        String align = node.ox();
        String spacing = node.nD();

        LayoutBox baseBox = (LayoutBox) box.zT().get(0);
        LayoutBox sub = (LayoutBox) box.zT().get(1);

        PrepareScriptBase(baseBox);

        int width;

        // Width is the larger of the two Ou values; a script of 30 and a base of 45 give 45, which
        // kU then uses as the common span for alignment and stretching.
        width = sub.Ou();

        if (baseBox.Ou() > width) {
            width = baseBox.Ou();
        }

        // This path hands layout to MSubBox.kU and returns before laidOut is set.
        if (!node.Tw().oI() && node.HasMovableLimits()) {
            MSubBox.kU(baseBox, sub, "0", "0");
             return;
        }
        
        // On the first pass laidOut is false, so kU stretches both children and the box is marked
        // dirty once; every later pass passes true and kU only realigns.
        kU(baseBox, sub, accent, align, spacing, width, Direction(), laidOut);
        if (!laidOut) {
            SetDirty(true);
        }
        laidOut = true;
    }

    /// <summary>
    /// The baseline is the base child's IT offset by its EU; when that IT is Unset the box's own
    /// value is left as it was.
    /// </summary>
    public override void FindBaseline(){
        MathLayoutManager box = GetLayout();
        LayoutBox baseBox = (LayoutBox) box.zT().get(0);
        if (baseBox.IT() != BoxFactory.Unset) {
            box.JT(baseBox.EU() + baseBox.IT());
        }
    }

    public override void FindAxis(){
        base.FindAxis();
        MathLayoutManager box = GetLayout();
        LayoutBox baseBox = (LayoutBox) box.zT().get(0);
        if (baseBox.GT() != BoxFactory.Unset) {
            box.HT(baseBox.EU() + baseBox.GT());
        }
    }

    /// <summary>
    /// Uses the box's IT when it is set and falls back to its ET otherwise.
    /// </summary>
    public override void FindSuperscriptLine(){
        MathLayoutManager box = GetLayout();
        if (box.IT() != BoxFactory.Unset)
        {
            box.LT(box.IT());
        }
        else
        {
            box.LT(box.ET());
        }
    }

    // Methods(s)
    public static void kU(LayoutBox V1, LayoutBox sub, bool C2, String T2, String M5, int bba, String dir, bool Jba){
        // Jba is true after an earlier pass, so only the first pass stretches each box, to bba
        // minus that box's own left and right content insets.
        if (!Jba) {
            V1.StretchToWidth((bba - V1.ContentLeft()) - V1.ContentRight());
            sub.StretchToWidth((bba - sub.ContentLeft()) - sub.ContentRight());
        }
        int gap = 0;
        // An accent gets no gap; otherwise M5 is converted by M.dv with the base's Pu as the
        // second argument.
        if (!C2) {
            gap = (int) M.dv(M5, V1.Pu());
        }

        // Null or "center" passes half the spare width to DU: with bba 40 and an Ou of 10 that is
        // 15. The flush side is "left" in right-to-left text and "right" otherwise, passing the
        // full spare width (30); any other value makes no DU call.
        if ("rtl".Equals(dir))
        {
            if (T2 == null || "center".Equals(T2))
            {
                sub.DU((bba - sub.Ou()) / 2);
                V1.DU((bba - V1.Ou()) / 2);
            }
            else if ("left".Equals(T2) || T2 == null)
            {
                sub.DU(bba - sub.Ou());
                V1.DU(bba - V1.Ou());
            }
        }
        else
        {
            if (T2 == null || "center".Equals(T2))
            {
                sub.DU((bba - sub.Ou()) / 2);
                V1.DU((bba - V1.Ou()) / 2);
            }
            else if ("right".Equals(T2))
            {
                sub.DU(bba - sub.Ou());
                V1.DU(bba - V1.Ou());
            }
        }
        // The script's FU value is the base's EU plus Pu plus the gap, for example 0 + 20 + 3 =
        // 23.
        sub.FU(V1.EU() + V1.Pu() + gap);
    }

    public override bool StretchesVertically(){
        MathLayoutManager box = GetLayout();
        LayoutBox baseBox = (LayoutBox) box.zT().get(0);
        return baseBox.StretchesVertically();
    }

    /// <summary>
    /// The base gets the requested height less the distance between the box's ET and the base's Pu:
    /// a request of 50 with ET 30 and Pu 20 leaves 40.
    /// </summary>
    public override void StretchToHeight(int aba){
        MathLayoutManager box = GetLayout();
        LayoutBox baseBox = (LayoutBox) box.zT().get(0);
        int offset = box.ET() - baseBox.Pu();
        baseBox.StretchToHeight(aba - offset);
        SetDirty(true);
    }

    /// <summary>
    /// Both children get the width exactly as given, without the content insets that kU subtracts.
    /// </summary>
    public override void StretchToWidth(int bba){
        MathLayoutManager box = GetLayout();
        LayoutBox baseBox = (LayoutBox) box.zT().get(0);
        baseBox.StretchToWidth(bba);
        LayoutBox sub = (LayoutBox) box.zT().get(1);
        sub.StretchToWidth(bba);
        SetDirty(true);
    }
}
}
