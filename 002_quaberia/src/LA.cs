using System;

namespace quaberia
{
    public class LA : Z
    {
        private Z first;
        private Z second;
        private bool flag;
        private String firstText;
        private String secondText;
        public LA(R parent)
            : base(parent)
        {
        }
        /// <summary>
        /// Needs at least two children. Pw(2) is set on the second before base.hv runs, so the base
        /// step already sees it.
        /// </summary>
        public override void hv(RJ context)
        {
            first = (Z)us().get(0);
            second = (Z)us().get(1);
            second.Pw(2);
            base.hv(context);
        }
        public virtual Z Bx()
        {
            return first;
        }
        public virtual Z bz()
        {
            return second;
        }
        /// <summary>
        /// This flag and both text fields are only stored here; nothing in this class reads them.
        /// </summary>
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
