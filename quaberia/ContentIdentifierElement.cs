using System;

namespace quaberia
{
    public class ContentIdentifierElement : ContentElement
    {
        /// <summary>
        /// Lowercased on set; the default is "real".
        /// </summary>
        private String numberType = "real";
        public ContentIdentifierElement(FormulaSettings context)
            : base(context)
        {
        }
        public virtual String hE()
        {
            return numberType;
        }
        public virtual void iE(String value)
        {
            // A null value throws a NullReferenceException from ToLower.
            numberType = value.ToLower();
        }
        /// <summary>
        /// When xE() holds, a OpenMathVariable carries yE(0) and the number type. Otherwise a single PresentationLeafElement child's
        /// uv() is passed on. In every other case nothing is passed to wE.
        /// </summary>
        public override void Build()
        {
            if (HasLabels())
            {
                OpenMathVariable number = new OpenMathVariable(zD());
                number.kE(GetLabel(0));
                number.iE(numberType);
                SetNode(number);
                return;
            }
            if (us().size() == 1)
            {
                ContentElement child = (ContentElement)us().get(0);
                if (child is PresentationLeafElement)
                    SetNode(child.GetNode());
            }
        }
    }
}
