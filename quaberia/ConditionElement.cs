namespace quaberia
{
    public class ConditionElement : QualifierElement
    {
        public ConditionElement(FormulaSettings context) : base(context)
        {
        }

        /// <summary>
        /// This assumes at least one child and that the first child is a ContentElement; otherwise get or the
        /// cast fails.
        /// </summary>
        public override void Build()
        {
            ContentElement child = (ContentElement)us().get(0);
            SetNode(child.GetNode());
        }

        /// <summary>
        /// Builds an application of the fns1 "condition" symbol on the first child's value.
        /// </summary>
        public virtual OpenMathNode lF()
        {
            OpenMathApplication application = new OpenMathApplication(zD());
            OpenMathSymbol symbol = new OpenMathSymbol(zD());
            symbol.SetCd("fns1");
            symbol.SetName("condition");
            application.SetSymbol(symbol);
            ContentElement child = (ContentElement)us().get(0);
            application.AddChild(child.GetNode());
            application.Build();
            return application;
        }
    }
}
