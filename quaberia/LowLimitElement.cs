/*
 * Builds no node of its own: it takes the node already built for its first child, read from us()
 * as a ContentElement, as its node.
 */
namespace quaberia
{
    /// <summary>
    /// <p>
    /// 機能概要: 文書に親要素(全体を統括する要素)を二重に持たせないため、
    /// 親要素はここに記述される
    /// </p>
    /// </summary>
    public class LowLimitElement : QualifierElement
    {
        public LowLimitElement(FormulaSettings sX)
            : base(sX)
        {
        }

        public override void Build()
        {
            ContentElement child = (ContentElement)us().get(0);
            SetNode(child.GetNode());
        }
    }
}
