using System;

namespace quaberia
{
	public class AnnotationXmlElement : ContentElement
	{
		private string encoding;

		private bool isStandalone = true;

		public AnnotationXmlElement(FormulaSettings settings) : base(settings)
		{
		}

		public virtual string oE()
		{
			return encoding;
		}

		public virtual void pE(string value)
		{
			encoding = value;
		}

		public override void Build()
		{
			// When xE() holds, the content becomes a OpenMathVariable node. Otherwise a single PresentationLeafElement child's node
			// is passed through and the standalone flag is cleared.
			if (HasLabels())
			{
				OpenMathVariable node = new OpenMathVariable(zD());
				node.kE(GetLabel(0));
				SetNode(node);
			}
			else if (us().size() == 1)
			{
				isStandalone = false;
				ContentElement child = (ContentElement)us().@get(0);
				if (child is PresentationLeafElement)
				{
					SetNode(child.GetNode());
				}
			}
		}

		public virtual bool rE()
		{
			return isStandalone;
		}

		/// <summary>
		/// Matches the exact encoding string only; the comparison is case-sensitive.
		/// </summary>
		public virtual bool jq()
		{
			return "MathML-Presentation".Equals(encoding);
		}
	}

}
