/*
 * Holds a root with an explicit degree: ApplyContext takes child 0 as the base and child 1 as the
 * index, and sets a script-level shift of 2 on the index. GetBase and GetIndex return the children
 * cached there. A boolean and two strings are only stored and returned through their accessors.
 */
using System;

namespace quaberia
{
    public class RootElement : MathMLElement
    {
        /// <summary>
        /// first and second are filled only by ApplyContext, so GetBase and GetIndex return null
        /// until it has run.
        /// </summary>
        private MathMLElement first;
        private MathMLElement second;
        private bool flag;
        private String firstText;
        private String secondText;
        public RootElement(IMathMLNode parent)
            : base(parent)
        {
        }
        /// <summary>
        /// Needs at least two children. SetScriptLevelShift(2) is set on the second before base.ApplyContext runs, so the base
        /// step already sees it.
        /// </summary>
        public override void ApplyContext(StyleContext context)
        {
            // Both casts need the first two children to be MathMLElement; an earlier child count
            // under two fails here before any shift is set.
            first = (MathMLElement)us().get(0);
            second = (MathMLElement)us().get(1);
            second.SetScriptLevelShift(2);
            base.ApplyContext(context);
        }
        public virtual MathMLElement GetBase()
        {
            return first;
        }
        public virtual MathMLElement GetIndex()
        {
            return second;
        }
        public virtual bool cz()
        {
            return flag;
        }
        public virtual void dz(bool value)
        {
            flag = value;
        }
        public virtual String ez()
        {
            return firstText;
        }
        public virtual void fz(String value)
        {
            firstText = value;
        }
        public virtual String gz()
        {
            return secondText;
        }
        public virtual void hz(String value)
        {
            secondText = value;
        }
    }
}
