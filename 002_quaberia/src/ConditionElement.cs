namespace quaberia
{
    public class ConditionElement : QualifierElement
    {
        public ConditionElement(QJ context) : base(context)
        {
        }

        /// <summary>
        /// This assumes at least one child and that the first child is a UH; otherwise get or the
        /// cast fails.
        /// </summary>
        public override void qE()
        {
            ContentElement child = (ContentElement)us().get(0);
            wE(child.uv());
        }

        /// <summary>
        /// Builds an application of the fns1 "condition" symbol on the first child's value.
        /// </summary>
        public virtual OpenMathNode lF()
        {
            OpenMathApplication application = new OpenMathApplication(zD());
            OpenMathSymbol symbol = new OpenMathSymbol(zD());
            symbol.yF("fns1");
            symbol.aG("condition");
            application.yG(symbol);
            ContentElement child = (ContentElement)us().get(0);
            application.sv(child.uv());
            application.zG();
            return application;
        }
    }
}
