namespace quaberia
{
    public class CI : RI
    {
        public CI(QJ context) : base(context)
        {
        }

        /// <summary>
        /// This assumes at least one child and that the first child is a UH; otherwise get or the
        /// cast fails.
        /// </summary>
        public override void qE()
        {
            UH child = (UH)us().get(0);
            wE(child.uv());
        }

        /// <summary>
        /// Builds an application of the fns1 "condition" symbol on the first child's value.
        /// </summary>
        public virtual FJ lF()
        {
            AJ application = new AJ(zD());
            GJ symbol = new GJ(zD());
            symbol.yF("fns1");
            symbol.aG("condition");
            application.yG(symbol);
            UH child = (UH)us().get(0);
            application.sv(child.uv());
            application.zG();
            return application;
        }
    }
}
