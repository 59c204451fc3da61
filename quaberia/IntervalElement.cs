/*
 * Build turns the element into OpenMath: an application of an interval1 symbol whose name follows
 * the interval type, applied to each child's node, then built and stored as this element's node.
 */
using System;
namespace quaberia
{
	public class IntervalElement : QualifierElement
	{
		private string intervalType = "closed";
		public IntervalElement(FormulaSettings settings) : base(settings)
		{
		}
		public virtual string mF()
		{
			return intervalType;
		}
		
		public virtual void nF(string value)
		{
			intervalType = value;
		}
		public override void Build()
		{
			OpenMathApplication container = new OpenMathApplication(zD());
			OpenMathSymbol symbol = new OpenMathSymbol(zD());
			container.SetSymbol(symbol);
			symbol.SetCd("interval1");
			// A type other than these four strings leaves the symbol with no name set.
			if ("closed".Equals(intervalType))
			{
				symbol.SetName("interval_cc");
			}
			else if ("open".Equals(intervalType))
			{
				symbol.SetName("interval_oo");
			}
			else if ("open-closed".Equals(intervalType))
			{
				symbol.SetName("interval_oc");
			}
			else if ("closed-open".Equals(intervalType))
			{
				symbol.SetName("interval_co");
			}
			// Children are added in list order, so the endpoints keep their order.
			for (int i = 0; i < us().size(); i++)
			{
				ContentElement item = (ContentElement)us().@get(i);
				container.AddChild(item.GetNode());
			}
			container.Build();
			SetNode(container);
		}
	}
	
}
