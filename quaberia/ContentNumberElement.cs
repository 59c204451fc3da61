/*
 * Turns a number element into an OpenMath application. The stored type picks the symbol and its
 * content dictionary. The element's labels, plus the stored base for integer and real, become
 * OpenMath number children. The type and base must be set before Build, because Build reads them
 * and the labels at the moment it runs. Each recognised branch builds the application and passes
 * it to SetNode. A type that matches no branch makes Build return without calling SetNode at all.
 */
namespace quaberia
{
    public class ContentNumberElement : ContentElement
    {
        /// <summary>
        /// Kept as text and read only by the integer and real branch, where it becomes the first
        /// child of based_integer.
        /// </summary>
        private string numberBase = "10";
        /// <summary>
        /// Defaults to "real", so a fresh element takes the based_integer branch with base "10".
        /// The default is already lowercase, matching the literals Build compares against.
        /// </summary>
        private string numberType = "real";

        public ContentNumberElement(FormulaSettings context) : base(context)
        {
        }

        /// <summary>
        /// Returns the type as stored, so a value set through iE comes back lowercased: "Rational"
        /// reads back as "rational".
        /// </summary>
        public virtual string hE()
        {
            return numberType;
        }

        public virtual void iE(string type)
        {
            // The type is stored in lowercase so that the comparisons in Build ignore case. A null
            // type throws.
            numberType = type.ToLower();
        }


        public virtual string Bx()
        {
            return numberBase;
        }

        /// <summary>
        /// Unlike iE, the value is kept exactly as given, with no case change and no check that it
        /// is a number.
        /// </summary>
        public virtual void tE(string value)
        {
            numberBase = value;
        }

        /// <summary>
        /// Each known type becomes an application. Single-part types pass yE(0). Two-part types
        /// pass yE(0) and yE(1).
        /// </summary>
        public override void Build()
        {
            // One application is made up front and filled by whichever branch matches. For an
            // unmatched type it is simply dropped.
            OpenMathApplication application = new OpenMathApplication(zD());
            // hexdouble and constant use the "no" symbol set; the others use nums1 or complex1.
            if ("hexdouble".Equals(numberType))
            {
                OpenMathSymbol symbol = new OpenMathSymbol(zD());
                application.SetSymbol(symbol);
                symbol.SetCd("no");
                symbol.SetName("hexdouble");
                OpenMathNumber first = new OpenMathNumber(zD());
                first.eH(GetLabel(0));
                application.AddChild(first);
                // Built only after every child has been added and before SetNode, so the node
                // passed on is complete.
                application.Build();
                SetNode(application);
            }
            else if ("constant".Equals(numberType))
            {
                OpenMathSymbol symbol = new OpenMathSymbol(zD());
                application.SetSymbol(symbol);
                symbol.SetCd("no");
                symbol.SetName("constant");
                OpenMathNumber first = new OpenMathNumber(zD());
                first.eH(GetLabel(0));
                application.AddChild(first);
                application.Build();
                SetNode(application);
            }
            else if ("rational".Equals(numberType))
            {
                OpenMathSymbol symbol = new OpenMathSymbol(zD());
                application.SetSymbol(symbol);
                symbol.SetCd("nums1");
                symbol.SetName("rational");
                OpenMathNumber first = new OpenMathNumber(zD());
                first.eH(GetLabel(0));
                application.AddChild(first);
                // Two-part types read two labels in order, so labels "3" and "4" become the
                // children "3" and then "4".
                OpenMathNumber second = new OpenMathNumber(zD());
                second.eH(GetLabel(1));
                application.AddChild(second);
                application.Build();
                SetNode(application);
            }
            else if ("e-notation".Equals(numberType))
            {
                OpenMathSymbol symbol = new OpenMathSymbol(zD());
                application.SetSymbol(symbol);
                symbol.SetCd("nums1");
                symbol.SetName("e-notation");
                OpenMathNumber first = new OpenMathNumber(zD());
                first.eH(GetLabel(0));
                application.AddChild(first);
                OpenMathNumber second = new OpenMathNumber(zD());
                second.eH(GetLabel(1));
                application.AddChild(second);
                application.Build();
                SetNode(application);
            }
            else if ("complex-cartesian".Equals(numberType))
            {
                OpenMathSymbol symbol = new OpenMathSymbol(zD());
                application.SetSymbol(symbol);
                symbol.SetCd("complex1");
                symbol.SetName("complex-cartesian");
                OpenMathNumber first = new OpenMathNumber(zD());
                first.eH(GetLabel(0));
                application.AddChild(first);
                OpenMathNumber second = new OpenMathNumber(zD());
                second.eH(GetLabel(1));
                application.AddChild(second);
                application.Build();
                SetNode(application);
            }
            else if ("complex-polar".Equals(numberType))
            {
                OpenMathSymbol symbol = new OpenMathSymbol(zD());
                application.SetSymbol(symbol);
                symbol.SetCd("complex1");
                symbol.SetName("complex-polar");
                OpenMathNumber first = new OpenMathNumber(zD());
                first.eH(GetLabel(0));
                application.AddChild(first);
                OpenMathNumber second = new OpenMathNumber(zD());
                second.eH(GetLabel(1));
                application.AddChild(second);
                application.Build();
                SetNode(application);
            }
            else if ("integer".Equals(numberType) || "real".Equals(numberType))
            {
                OpenMathSymbol symbol = new OpenMathSymbol(zD());
                application.SetSymbol(symbol);
                symbol.SetCd("nums1");
                symbol.SetName("based_integer");
                OpenMathNumber first = new OpenMathNumber(zD());
                first.eH(numberBase);
                application.AddChild(first);
                OpenMathNumber second = new OpenMathNumber(zD());
                second.eH(GetLabel(0));
                application.AddChild(second);
                application.Build();
                SetNode(application);
            }
        }
    }
}
