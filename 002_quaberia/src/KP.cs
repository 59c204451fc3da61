namespace quaberia
{
    public class KP
    {
        public static int tda = -100000;

        /// <summary>
        /// Chooses the box type for an element. The order of the tests matters when one element
        /// type derives from another, since the first match wins.
        /// </summary>
        public static HO wW(Z element, HO parent)
        {
            HO box;
            if (element is Y)
            {
                box = new XN(element, parent);
            }
            else if (element is UA)
            {
                box = new UO(element, parent);
            }
            else if (element is V)
            {
                box = new VN(element, parent);
            }
            else if (element is DB)
            {
                box = new FP(element, parent);
            }
            else if (element is W)
            {
                box = new WN(element, parent);
            }
            else if (element is EA)
            {
                box = new CO(element, parent);
            }
            else if (element is GA)
            {
                box = new EO(element, parent);
            }
            else if (element is TA)
            {
                box = new RO(element, parent);
            }
            else if (element is OA)
            {
                box = new SO(element, parent);
            }
            else if (element is U)
            {
                box = new UN(element, parent);
            }
            else if (element is LA)
            {
                box = new KO(element, parent);
            }
            else if (element is S)
            {
                box = new SN(element, parent);
            }
            else if (element is IA)
            {
                box = new GO(element, parent);
            }
            else if (element is JA)
            {
                box = new IO(element, parent);
            }
            else if (element is T)
            {
                box = new TN(element, parent);
            }
            else if (element is AA)
            {
                box = new YN(element, parent);
            }
            else if (element is ZA)
            {
                box = new YO(element, parent);
            }
            else if (element is BB)
            {
                box = new DO(element, parent);
            }
            else if (element is AB)
            {
                box = new ZO(element, parent);
            }
            else if (element is JB)
            {
                box = new JP(element, parent);
            }
            else if (element is HA)
            {
                box = new FO(element, parent);
            }
            else if (element is KB)
            {
                box = new IP(element, parent);
            }
            else if (element is CA)
            {
                box = new IN(element, parent);
            }
            else if (element is KA)
            {
                box = new JO(element, parent);
            }
            else if (element is CB) {
                CB cell = (CB)element;
                if (!cell.xC())
                {
                    box = new BP(element, parent);
                }
                else
                {
                    // When xC is true, the cell box goes inside an AP wrapper whose parent is the
                    // given parent. The wrapper is returned before the shared fT call; the inner
                    // box already had fT and the wrapper had JV.
                    AP wrapper = new AP(element, parent);
                    BP inner = new BP(element, wrapper);
                    inner.fT();
                    wrapper.GU().zT().add(inner);
                    wrapper.JV();
                    return wrapper;
                }
            }
            else if (element is IB)
            {
                box = new GP(element, parent);
            }
            else if (element is HB)
            {
                box = new HP(element, parent);
            }
            else if (element is EB)
            {
                box = new CP(element, parent);
            }
            else if (element is BA)
            {
                box = new ZN(element, parent);
            }
            else if (element is WA)
            {
                box = new WO(element, parent);
            }
            else if (element is RA)
            {
                box = new PO(element, parent);
            }
            else if (element is PA)
            {
                box = new NO(element, parent);
            }
            else if (element is VA)
            {
                box = new VO(element, parent);
            }
            else if (element is QA)
            {
                box = new OO(element, parent);
            }
            else if (element is SA)
            {
                box = new QO(element, parent);
            }
            else if (element is O)
            {
                box = new PN(element, parent);
            }
            else if (element is FB)
            {
                box = new DP(element, parent);
            }
            else if (element is NA)
            {
                box = new LO(element, parent);
            }
            else if (element is MA)
            {
                box = new MO(element, parent);
            }
            else if (element is FA)
            {
                box = new BO(element, parent);
            }
            else
            {
                box = new HO(element, parent);
            }
            // Each box except the wrapper gets fT once here.
            box.fT();

            return box;
        }
    }

}
