/*
 * Builds a content set element, stored as an OpenMath application whose symbol is in cd "set1" and
 * named by the set type. When jF() holds, the symbol is attached, the child nodes are appended and
 * the application is built; otherwise gF is called with "set1".
 */
namespace quaberia
{
    public class SetElement : ApplicationBase
    {
        private string setType = "set";


        /// <summary>
        /// The constructor replaces the default "set" with type, even when type is null.
        /// </summary>
        public SetElement(FormulaSettings context, string type) : base(context)
        {
            setType = type;
        }

        public override void Build()
        {
            // fF(0) runs before the branch test, in both paths.
            fF(0);
            if (jF())
            {
                OpenMathApplication application = new OpenMathApplication(zD());
                SetNode(application);
                OpenMathSymbol symbol = new OpenMathSymbol(zD());
                application.SetSymbol(symbol);
                symbol.SetCd("set1");
                symbol.SetName(setType);
                AppendChildNodes();
                // Build is called on the application only after AppendChildNodes.
                application.Build();
            }
            else
            {
                gF("set1");
            }
        }
    }
}
