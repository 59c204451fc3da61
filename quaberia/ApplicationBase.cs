/// <summary>
/// ●総和/総乗の基本クラス
/// </summary>
namespace quaberia
{
	/// <summary>
	/// Base for sum, product and matrix items. fF sorts the children into bound variables (BoundVariableElement),
	/// range parts (QualifierElement), an optional DegreeElement and a body (the last child).
	/// </summary>
	public class ApplicationBase : ContentElement
	{
		private DegreeElement whItem;
		private ContentElement lastChild;
		private bool simpleForm = true;
		private XP lhChildren = new JavaArrayList();
		private XP riChildren = new JavaArrayList();

		public ApplicationBase(FormulaSettings sX) : base(sX)
		{
		}
		public virtual void aF(XP q6, XP r6, ContentElement s6, DegreeElement t6)
		{
			lhChildren = q6;
			riChildren = r6;
			lastChild = s6;
			whItem = t6;
		}

		public virtual XP bF()
		{
			return lhChildren;
		}

		public virtual void cF(BoundVariableElement u6)
		{
			lhChildren.add(u6);
		}

		public virtual DegreeElement tD()
		{
			return whItem;
		}

		public virtual XP dF()
		{
			return riChildren;
		}

		public virtual void eF(QualifierElement v6)
		{
			riChildren.add(v6);
		}


		/// <summary>
		/// Only the child at position w6 decides the form: if it is an BoundVariableElement or QualifierElement, the item is
		/// treated as non-simple. Once cleared, simpleForm is never set back to true.
		/// </summary>
		public virtual void fF(int w6)
		{
			if (us().size() > w6)
			{
				ContentElement candidate = (ContentElement) us().get(w6);
				if (candidate is BoundVariableElement || candidate is QualifierElement)
				{
					simpleForm = false;
				}
			}
			if (!simpleForm)
			{
				int i;
				ContentElement child;
				// BoundVariableElement children are collected in their original order. This order becomes the order
				// of the lambda's bound variables in iF.
				for (i = 0; i < us().size(); i++)
				{
					child = (ContentElement) us().get(i);
					if (child is BoundVariableElement)
					{
						BoundVariableElement lhItem = (BoundVariableElement) child;
						cF(lhItem);
					}
				}
				int j;
				ContentElement item;
				// Only the first DegreeElement child is kept.
				for (j = 0; j < us().size(); j++)
				{
					item = (ContentElement) us().get(j);
					if (item is DegreeElement)
					{
						whItem = (DegreeElement) item;
						break;
					}
				}
				DomainOfApplicationElement domainItem = null;
				ConditionElement conditionItem = null;
				int k;
				ContentElement current;
				for (k = 0; k < us().size(); k++)
				{
					current = (ContentElement) us().get(k);
					if (current is DomainOfApplicationElement)
					{
						if (domainItem != null)
						{
							continue;
						}
						domainItem = (DomainOfApplicationElement) current;
					}
					if (current is ConditionElement)
					{
						if (conditionItem != null)
						{
							continue;
						}
						conditionItem = (ConditionElement) current;
					}
					if (current is QualifierElement)
					{
						QualifierElement riItem = (QualifierElement) current;
						eF(riItem);
					}
				}
				// The body is always the last child, whatever its type.
				int lastIndex = us().size() - 1;
				lastChild = (ContentElement) us().get(lastIndex);
			}
		}


		/// <summary>
		/// Builds a map over the range. When a DomainOfApplicationElement and a ConditionElement both appear in the QualifierElement list, the last of
		/// each is used.
		/// </summary>
		public virtual void gF(string x6)
		{
			DomainOfApplicationElement domain = null;
			ConditionElement condition = null;
			int index;
			ContentElement item;
			for (index = 0; index < dF().size(); index++)
			{
				item = (ContentElement) dF().get(index);
				if (item is DomainOfApplicationElement)
				{
					domain = (DomainOfApplicationElement) item;

				}
				if (item is ConditionElement)
				{
					condition = (ConditionElement) item;
				}
			}
			// A condition with no domain gets an implicit domain "R", so the suchthat form always
			// has a set to filter.
			if (condition != null && domain == null)
			{
				domain = new DomainOfApplicationElement(condition.zD());
				domain.iE("R");
				domain.Build();
			}
			if (domain != null)
			{
				OpenMathNode domainNode = null;
				if (condition != null)
				{
					OpenMathApplication suchThatNode = new OpenMathApplication(zD()); //suchthat A J
					OpenMathSymbol suchThatSymbol = new OpenMathSymbol(zD()); //suchthat G J
					suchThatNode.SetSymbol(suchThatSymbol);
					suchThatSymbol.SetCd(x6);
					suchThatSymbol.SetName("suchthat");
					suchThatNode.AddChild(domain.GetNode());
					OpenMathApplication innerLambda = new OpenMathApplication(zD()); //lambda f1 A J
					suchThatNode.AddChild(innerLambda);
					OpenMathSymbol innerLambdaSymbol = new OpenMathSymbol(zD()); //lambda f1 G J
					innerLambda.SetSymbol(innerLambdaSymbol);
					innerLambdaSymbol.SetCd("fns1");
					innerLambdaSymbol.SetName("lambda");
					iF(innerLambda);
					innerLambda.AddChild(condition.GetNode());
					innerLambda.Build();
					suchThatNode.Build();
					domainNode = suchThatNode;
				}
				else
				{
					domainNode = domain.GetNode();
				}
				// The lambda is added before the domain, so the map node holds the function first
				// and then the set it is applied to.
				OpenMathApplication mapNode = new OpenMathApplication(zD()); //map A J
				SetNode(mapNode);
				OpenMathSymbol mapSymbol = new OpenMathSymbol(zD()); //map G J
				mapNode.SetSymbol(mapSymbol);
				mapSymbol.SetCd(x6);
				mapSymbol.SetName("map");
				OpenMathApplication lambdaNode = new OpenMathApplication(zD()); //lambda f1 A J
				mapNode.AddChild(lambdaNode);
				mapNode.AddChild(domainNode);
				OpenMathSymbol lambdaSymbol = new OpenMathSymbol(zD()); //lambda f1 G J
				lambdaNode.SetSymbol(lambdaSymbol);
				lambdaSymbol.SetCd("fns1");
				lambdaSymbol.SetName("lambda");
				iF(lambdaNode);
				lambdaNode.AddChild(kF().GetNode());
				lambdaNode.Build();
				mapNode.Build();
			}
			else
			{
				OpenMathApplication lambdaNode = new OpenMathApplication(zD()); //lambda f1 A J
				SetNode(lambdaNode);
				OpenMathSymbol lambdaSymbol = new OpenMathSymbol(zD()); //lambda f1
				lambdaNode.SetSymbol(lambdaSymbol);
				lambdaSymbol.SetCd("fns1");
				lambdaSymbol.SetName("lambda");
				iF(lambdaNode);
				lambdaNode.AddChild(kF().GetNode());
				lambdaNode.Build();
			}
		}


		/// <summary>
		/// Builds the sum or product in a fixed order of preference: both limits, then an interval,
		/// a condition, a domain, only bound variables, and last a bare symbol. Where several QualifierElement
		/// items share a type, the last one wins.
		/// </summary>
		public virtual void hF(string cd, string tag)
		{
			IntervalElement intervalItem = null;
			LowLimitElement lowLimit = null;
			UpLimitElement upLimit = null;
			ConditionElement condition = null;
			DomainOfApplicationElement domain = null;
			int index;
			ContentElement item;
			for (index = 0; index < dF().size(); index++)
			{
				item = (ContentElement) dF().get(index);
				if (item is LowLimitElement)
				{
					lowLimit = (LowLimitElement) item;
				}
				if (item is UpLimitElement)
				{
					upLimit = (UpLimitElement) item;
				}
				if (item is IntervalElement)
				{
					intervalItem = (IntervalElement) item;
				}
				if (item is ConditionElement)
				{
					condition = (ConditionElement) item;
				}
				if (item is DomainOfApplicationElement)
				{
					domain = (DomainOfApplicationElement) item;
				}
			}
			// Both limits must be present. A lone lower or upper limit falls through to the later
			// cases.
			if (lowLimit != null && upLimit != null)
			{
				OpenMathApplication applyNode = new OpenMathApplication(zD()); //sum A J
				SetNode(applyNode);
				OpenMathSymbol symbol = new OpenMathSymbol(zD()); //sum G J
				applyNode.SetSymbol(symbol);
				symbol.SetCd(cd);
				symbol.SetName(tag);
				OpenMathApplication intervalNode = new OpenMathApplication(zD()); //interval A J
				applyNode.AddChild(intervalNode);
				OpenMathSymbol intervalSymbol = new OpenMathSymbol(zD()); //interval G J
				intervalNode.SetSymbol(intervalSymbol);
				intervalSymbol.SetCd("interval1");
				intervalSymbol.SetName("integer_interval");
				intervalNode.AddChild(lowLimit.GetNode());
				intervalNode.AddChild(upLimit.GetNode());
				OpenMathApplication lambdaNode = new OpenMathApplication(zD()); //lambda f1 A J
				applyNode.AddChild(lambdaNode);
				OpenMathSymbol lambdaSymbol = new OpenMathSymbol(zD()); //lambda f1 G J
				lambdaNode.SetSymbol(lambdaSymbol);
				lambdaSymbol.SetCd("fns1");
				lambdaSymbol.SetName("lambda");
				iF(lambdaNode);
				lambdaNode.AddChild(kF().GetNode());
				applyNode.Build();
			}
			else if (intervalItem != null)
			{
			   OpenMathApplication applyNode = new OpenMathApplication(zD()); //sum A J
			   SetNode(applyNode);
			   OpenMathSymbol symbol = new OpenMathSymbol(zD()); //sum G J
			   applyNode.SetSymbol(symbol);
			   symbol.SetCd(cd);
			   symbol.SetName(tag);
			   OpenMathApplication intervalNode = new OpenMathApplication(zD()); //interval A J
			   applyNode.AddChild(intervalNode);
			   OpenMathSymbol intervalSymbol = new OpenMathSymbol(zD()); //interval G J
			   intervalNode.SetSymbol(intervalSymbol);
			   intervalSymbol.SetCd("interval1");
			   intervalSymbol.SetName("integer_interval");

				ContentElement lower = (ContentElement) intervalItem.us().get(0);
				ContentElement upper = (ContentElement) intervalItem.us().get(1);
				intervalNode.AddChild(lower.GetNode());
				intervalNode.AddChild(upper.GetNode());
				OpenMathApplication lambdaNode = new OpenMathApplication(zD()); //lambda f1 A J
				applyNode.AddChild(lambdaNode);
				OpenMathSymbol lambdaSymbol = new OpenMathSymbol(zD()); //lambda f1 G J
				lambdaNode.SetSymbol(lambdaSymbol);
				lambdaSymbol.SetCd("fns1");
				lambdaSymbol.SetName("lambda");
				iF(lambdaNode);
				lambdaNode.AddChild(kF().GetNode());
				applyNode.Build();
			}
			else if (condition != null)
			{
			   OpenMathApplication applyNode = new OpenMathApplication(zD()); //sum A J
			   SetNode(applyNode);
			   OpenMathSymbol symbol = new OpenMathSymbol(zD()); //sum G J
			   applyNode.SetSymbol(symbol);
			   symbol.SetCd(cd);
			   symbol.SetName(tag);
			   OpenMathApplication conditionNode = new OpenMathApplication(zD()); //condition A J
			   applyNode.AddChild(conditionNode);
			   OpenMathSymbol conditionSymbol = new OpenMathSymbol(zD()); //condition G J
			   conditionNode.SetSymbol(conditionSymbol);
			   conditionSymbol.SetCd("fns1");
			   conditionSymbol.SetName("condition");
			   conditionNode.AddChild(condition.GetNode());
			   OpenMathApplication lambdaNode = new OpenMathApplication(zD()); //lambda f1 A J
			   applyNode.AddChild(lambdaNode);
			   OpenMathSymbol lambdaSymbol = new OpenMathSymbol(zD()); //lambda f1 G J
			   lambdaNode.SetSymbol(lambdaSymbol);
			   lambdaSymbol.SetCd("fns1");
			   lambdaSymbol.SetName("lambda");
			   iF(lambdaNode);
			   lambdaNode.AddChild(kF().GetNode());
			   applyNode.Build();
			}
			else if (domain != null)
			{
				OpenMathApplication applyNode = new OpenMathApplication(zD()); //sum A J
				SetNode(applyNode);
				OpenMathSymbol symbol = new OpenMathSymbol(zD()); //sum G J
				applyNode.SetSymbol(symbol);
				symbol.SetCd(cd);
				symbol.SetName(tag);
				OpenMathApplication domainNode = new OpenMathApplication(zD()); //domain A J
				applyNode.AddChild(domainNode);
				OpenMathSymbol domainSymbol = new OpenMathSymbol(zD()); //domain G J
				domainNode.SetSymbol(domainSymbol);
				domainSymbol.SetCd("fns1");
				domainSymbol.SetName("domain");
				domainNode.AddChild(domain.GetNode());
				OpenMathApplication lambdaNode = new OpenMathApplication(zD()); //lambda f1 A J
				applyNode.AddChild(lambdaNode);
				OpenMathSymbol lambdaSymbol = new OpenMathSymbol(zD()); //lambda f1 G J
				lambdaNode.SetSymbol(lambdaSymbol);
				lambdaSymbol.SetCd("fns1");
				lambdaSymbol.SetName("lambda");
				iF(lambdaNode);
				lambdaNode.AddChild(kF().GetNode());
				applyNode.Build();
			}
			else if (lhChildren.size() > 0)
			{
			   OpenMathApplication applyNode = new OpenMathApplication(zD()); //sum A J
			   SetNode(applyNode);
			   OpenMathSymbol symbol = new OpenMathSymbol(zD()); //sum G J
			   applyNode.SetSymbol(symbol);
			   symbol.SetCd(cd);
			   symbol.SetName(tag);
			   OpenMathApplication lambdaNode = new OpenMathApplication(zD()); //lambda f1 A J
			   applyNode.AddChild(lambdaNode);
			   OpenMathSymbol lambdaSymbol = new OpenMathSymbol(zD()); //lambda f1 G J
			   lambdaNode.SetSymbol(lambdaSymbol);
			   lambdaSymbol.SetCd("fns1");
			   lambdaSymbol.SetName("lambda");
			   iF(lambdaNode);
			   lambdaNode.AddChild(kF().GetNode());
			   applyNode.Build();
			}
			else
			{
				// With no range and no bound variables, the node is just the operator symbol with
				// nothing applied to it.
				OpenMathSymbol symbol = new OpenMathSymbol(zD()); //sum G J
				symbol.SetCd(cd);
				symbol.SetName(tag);
				SetNode(symbol);
			}
		}
		/// <summary>
		/// Adds the bound variables to the lambda ahead of the body: the BoundVariableElement items in order, then
		/// the DegreeElement item if there is one.
		/// </summary>
		private void iF(OpenMathApplication y6)
		{
			for (int i = 0; i < bF().size(); i++)
			{
				ContentElement item = (ContentElement) bF().get(i);
				y6.AddChild(item.GetNode());
			}
			if (whItem != null)
			{
				y6.AddChild(whItem.GetNode());
			}
		}
		public virtual bool jF()
		{
			return simpleForm;
		}

		public virtual ContentElement kF()
		{
			return lastChild;
		}
	}
}
