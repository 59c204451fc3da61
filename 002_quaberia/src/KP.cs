namespace quaberia
{
    public class KP
    {
        public static int tda = -100000;

        /// <summary>
        /// Chooses the box type for an element. The order of the tests matters when one element
        /// type derives from another, since the first match wins.
        /// </summary>
        public static HO wW(MathMLElement element, HO parent)
        {
            HO box;
            if (element is MathElement)
            {
                box = new XN(element, parent);
            }
            else if (element is SquareRootElement)
            {
                box = new UO(element, parent);
            }
            else if (element is GlyphElement)
            {
                box = new VN(element, parent);
            }
            else if (element is TextElement)
            {
                box = new FP(element, parent);
            }
            else if (element is IdentifierElement)
            {
                box = new WN(element, parent);
            }
            else if (element is NumberElement)
            {
                box = new CO(element, parent);
            }
            else if (element is OperatorElement)
            {
                box = new EO(element, parent);
            }
            else if (element is SpaceElement)
            {
                box = new RO(element, parent);
            }
            else if (element is StringLiteralElement)
            {
                box = new SO(element, parent);
            }
            else if (element is FractionElement)
            {
                box = new UN(element, parent);
            }
            else if (element is RootElement)
            {
                box = new KO(element, parent);
            }
            else if (element is ErrorElement)
            {
                box = new SN(element, parent);
            }
            else if (element is PaddedElement)
            {
                box = new GO(element, parent);
            }
            else if (element is PhantomElement)
            {
                box = new IO(element, parent);
            }
            else if (element is FencedElement)
            {
                box = new TN(element, parent);
            }
            else if (element is EncloseElement)
            {
                box = new YN(element, parent);
            }
            else if (element is SubscriptElement)
            {
                box = new YO(element, parent);
            }
            else if (element is SuperscriptElement)
            {
                box = new DO(element, parent);
            }
            else if (element is SubSuperscriptElement)
            {
                box = new ZO(element, parent);
            }
            else if (element is UnderElement)
            {
                box = new JP(element, parent);
            }
            else if (element is OverElement)
            {
                box = new FO(element, parent);
            }
            else if (element is UnderOverElement)
            {
                box = new IP(element, parent);
            }
            else if (element is MultiscriptsElement)
            {
                box = new IN(element, parent);
            }
            else if (element is PrescriptsElement)
            {
                box = new JO(element, parent);
            }
            else if (element is TableElement) {
                TableElement cell = (TableElement)element;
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
            else if (element is LabeledRowElement)
            {
                box = new GP(element, parent);
            }
            else if (element is TableRowElement)
            {
                box = new HP(element, parent);
            }
            else if (element is TableCellElement)
            {
                box = new CP(element, parent);
            }
            else if (element is LongDivisionElement)
            {
                box = new ZN(element, parent);
            }
            else if (element is StackElement)
            {
                box = new WO(element, parent);
            }
            else if (element is StackGroupElement)
            {
                box = new PO(element, parent);
            }
            else if (element is CarriesElement)
            {
                box = new NO(element, parent);
            }
            else if (element is StackRowElement)
            {
                box = new VO(element, parent);
            }
            else if (element is CarryElement)
            {
                box = new OO(element, parent);
            }
            else if (element is StackLineElement)
            {
                box = new QO(element, parent);
            }
            else if (element is ActionElement)
            {
                box = new PN(element, parent);
            }
            else if (element is TextNode)
            {
                box = new DP(element, parent);
            }
            else if (element is LineElement)
            {
                box = new LO(element, parent);
            }
            else if (element is RowElement)
            {
                box = new MO(element, parent);
            }
            else if (element is NoneElement)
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
