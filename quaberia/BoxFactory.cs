/*
 * Turns a MathML element into its layout box by testing the element's runtime type against a fixed
 * list and constructing the matching box with the given parent. The new box then has BuildChildren
 * called once and is returned to the caller. Table elements for which xC returns true are the one
 * exception: they get a LabeledTableBox wrapper holding an inner MTableBox, and that wrapper is
 * built and returned early. Anything that matches no test, including a null element, becomes a
 * plain LayoutBox.
 */
namespace quaberia
{
    public class BoxFactory
    {
        /// <summary>
        /// This is a public static field rather than a constant, so any code can reassign it at run
        /// time.
        /// </summary>
        public static int Unset = -100000;

        /// <summary>
        /// Chooses the box type for an element. The order of the tests matters when one element
        /// type derives from another, since the first match wins.
        /// </summary>
        public static LayoutBox CreateBox(MathMLElement element, LayoutBox parent)
        {
            // Declared without a value; every branch assigns it, and the labeled-table branch
            // returns before it is read.
            LayoutBox box;
            if (element is MathElement)
            {
                box = new MathBox(element, parent);
            }
            else if (element is SquareRootElement)
            {
                box = new MSqrtBox(element, parent);
            }
            else if (element is GlyphElement)
            {
                box = new MGlyphBox(element, parent);
            }
            else if (element is TextElement)
            {
                box = new MTextBox(element, parent);
            }
            else if (element is IdentifierElement)
            {
                box = new MIBox(element, parent);
            }
            else if (element is NumberElement)
            {
                box = new MNBox(element, parent);
            }
            else if (element is OperatorElement)
            {
                box = new MOBox(element, parent);
            }
            else if (element is SpaceElement)
            {
                box = new MSpaceBox(element, parent);
            }
            else if (element is StringLiteralElement)
            {
                box = new MSBox(element, parent);
            }
            else if (element is FractionElement)
            {
                box = new MFracBox(element, parent);
            }
            else if (element is RootElement)
            {
                box = new MRootBox(element, parent);
            }
            else if (element is ErrorElement)
            {
                box = new MErrorBox(element, parent);
            }
            else if (element is PaddedElement)
            {
                box = new MPaddedBox(element, parent);
            }
            else if (element is PhantomElement)
            {
                box = new MPhantomBox(element, parent);
            }
            else if (element is FencedElement)
            {
                box = new MFencedBox(element, parent);
            }
            else if (element is EncloseElement)
            {
                box = new MEncloseBox(element, parent);
            }
            else if (element is SubscriptElement)
            {
                box = new MSubBox(element, parent);
            }
            else if (element is SuperscriptElement)
            {
                box = new MSupBox(element, parent);
            }
            else if (element is SubSuperscriptElement)
            {
                box = new MSubsupBox(element, parent);
            }
            else if (element is UnderElement)
            {
                box = new MUnderBox(element, parent);
            }
            else if (element is OverElement)
            {
                box = new MOverBox(element, parent);
            }
            else if (element is UnderOverElement)
            {
                box = new MUnderOverBox(element, parent);
            }
            else if (element is MultiscriptsElement)
            {
                box = new MMultiscriptsBox(element, parent);
            }
            else if (element is PrescriptsElement)
            {
                box = new MPrescriptsBox(element, parent);
            }
            else if (element is TableElement) {
                // The cast cannot fail because the is test above has already matched TableElement.
                TableElement cell = (TableElement)element;
                // When xC returns false, the table takes the ordinary path and gets BuildChildren
                // at the end like any other box.
                if (!cell.xC())
                {
                    box = new MTableBox(element, parent);
                }
                else
                {
                    // When xC is true, the cell box goes inside an LabeledTableBox wrapper whose parent is the
                    // given parent. The wrapper is returned before the shared fT call; the inner
                    // box already had fT and the wrapper had JV.
                    LabeledTableBox wrapper = new LabeledTableBox(element, parent);
                    // The inner box's parent is the wrapper, not the given parent, so the caller
                    // sees only the wrapper.
                    MTableBox inner = new MTableBox(element, wrapper);
                    // The inner box's children are built before it is added to the wrapper's
                    // layout, and JV runs only after that add.
                    inner.BuildChildren();
                    // Registers the inner box in the collection that the wrapper layout's zT
                    // returns.
                    wrapper.GetLayout().zT().add(inner);
                    wrapper.JV();
                    return wrapper;
                }
            }
            else if (element is LabeledRowElement)
            {
                box = new MLabeledTrBox(element, parent);
            }
            else if (element is TableRowElement)
            {
                box = new MTrBox(element, parent);
            }
            else if (element is TableCellElement)
            {
                box = new MTdBox(element, parent);
            }
            else if (element is LongDivisionElement)
            {
                box = new MLongDivBox(element, parent);
            }
            else if (element is StackElement)
            {
                box = new MStackBox(element, parent);
            }
            else if (element is StackGroupElement)
            {
                box = new MsGroupBox(element, parent);
            }
            else if (element is CarriesElement)
            {
                box = new MsCarriesBox(element, parent);
            }
            else if (element is StackRowElement)
            {
                box = new MsRowBox(element, parent);
            }
            else if (element is CarryElement)
            {
                box = new MsCarryBox(element, parent);
            }
            else if (element is StackLineElement)
            {
                box = new MsLineBox(element, parent);
            }
            else if (element is ActionElement)
            {
                box = new MActionBox(element, parent);
            }
            else if (element is TextNode)
            {
                // TextNode, LineElement, RowElement and NoneElement are tested last, so any
                // element that also matches an earlier test gets that earlier box instead.
                box = new TextContentBox(element, parent);
            }
            else if (element is LineElement)
            {
                box = new LineBox(element, parent);
            }
            else if (element is RowElement)
            {
                box = new MRowBox(element, parent);
            }
            else if (element is NoneElement)
            {
                box = new NoneBox(element, parent);
            }
            else
            {
                box = new LayoutBox(element, parent);
            }
            // Each box except the wrapper gets fT once here.
            box.BuildChildren();

            // The box is returned with its children already built, so the caller does not need to
            // call BuildChildren again.
            return box;
        }
    }

}
