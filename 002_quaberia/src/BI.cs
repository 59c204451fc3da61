/// <summary>
/// ●総和/総乗の基本クラス
/// </summary>
namespace quaberia
{
	/// <summary>
	/// Base for sum, product and matrix items. fF sorts the children into bound variables (LH),
	/// range parts (RI), an optional WH and a body (the last child).
	/// </summary>
	public class BI : UH
	{
		private WH whItem;
		private UH lastChild;
		private bool simpleForm = true;
		private XP lhChildren = new WP();
		private XP riChildren = new WP();

		public BI(QJ sX) : base(sX)
		{
		}
		public virtual void aF(XP q6, XP r6, UH s6, WH t6)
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

		public virtual void cF(LH u6)
		{
			lhChildren.add(u6);
		}

		public virtual WH tD()
		{
			return whItem;
		}

		public virtual XP dF()
		{
			return riChildren;
		}

		public virtual void eF(RI v6)
		{
			riChildren.add(v6);
		}


		/// <summary>
		/// Only the child at position w6 decides the form: if it is an LH or RI, the item is
		/// treated as non-simple. Once cleared, simpleForm is never set back to true.
		/// </summary>
		public virtual void fF(int w6)
		{
			if (us().Eba() > w6)
			{
				UH candidate = (UH) us().get(w6);
				if (candidate is LH || candidate is RI)
				{
					simpleForm = false;
				}
			}
			if (!simpleForm)
			{
				int i;
				UH child;
				// LH children are collected in their original order. This order becomes the order
				// of the lambda's bound variables in iF.
				for (i = 0; i < us().Eba(); i++)
				{
					child = (UH) us().get(i);
					if (child is LH)
					{
						LH lhItem = (LH) child;
						cF(lhItem);
					}
				}
				int j;
				UH item;
				// Only the first WH child is kept.
				for (j = 0; j < us().Eba(); j++)
				{
					item = (UH) us().get(j);
					if (item is WH)
					{
						whItem = (WH) item;
						break;
					}
				}
				DI domainItem = null;
				CI conditionItem = null;
				int k;
				UH current;
				for (k = 0; k < us().Eba(); k++)
				{
					current = (UH) us().get(k);
					if (current is DI)
					{
						if (domainItem != null)
						{
							continue;
						}
						domainItem = (DI) current;
					}
					if (current is CI)
					{
						if (conditionItem != null)
						{
							continue;
						}
						conditionItem = (CI) current;
					}
					if (current is RI)
					{
						RI riItem = (RI) current;
						eF(riItem);
					}
				}
				// The body is always the last child, whatever its type.
				int lastIndex = us().Eba() - 1;
				lastChild = (UH) us().get(lastIndex);
			}
		}


		/// <summary>
		/// Builds a map over the range. When a DI and a CI both appear in the RI list, the last of
		/// each is used.
		/// </summary>
		public virtual void gF(string x6)
		{
			DI domain = null;
			CI condition = null;
			int index;
			UH item;
			for (index = 0; index < dF().Eba(); index++)
			{
				item = (UH) dF().get(index);
				if (item is DI)
				{
					domain = (DI) item;

				}
				if (item is CI)
				{
					condition = (CI) item;
				}
			}
			// A condition with no domain gets an implicit domain "R", so the suchthat form always
			// has a set to filter.
			if (condition != null && domain == null)
			{
				domain = new DI(condition.zD());
				domain.iE("R");
				domain.qE();
			}
			if (domain != null)
			{
				FJ domainNode = null;
				if (condition != null)
				{
					AJ suchThatNode = new AJ(zD()); //suchthat A J
					GJ suchThatSymbol = new GJ(zD()); //suchthat G J
					suchThatNode.yG(suchThatSymbol);
					suchThatSymbol.yF(x6);
					suchThatSymbol.aG("suchthat");
					suchThatNode.sv(domain.uv());
					AJ innerLambda = new AJ(zD()); //lambda f1 A J
					suchThatNode.sv(innerLambda);
					GJ innerLambdaSymbol = new GJ(zD()); //lambda f1 G J
					innerLambda.yG(innerLambdaSymbol);
					innerLambdaSymbol.yF("fns1");
					innerLambdaSymbol.aG("lambda");
					iF(innerLambda);
					innerLambda.sv(condition.uv());
					innerLambda.zG();
					suchThatNode.zG();
					domainNode = suchThatNode;
				}
				else
				{
					domainNode = domain.uv();
				}
				// The lambda is added before the domain, so the map node holds the function first
				// and then the set it is applied to.
				AJ mapNode = new AJ(zD()); //map A J
				wE(mapNode);
				GJ mapSymbol = new GJ(zD()); //map G J
				mapNode.yG(mapSymbol);
				mapSymbol.yF(x6);
				mapSymbol.aG("map");
				AJ lambdaNode = new AJ(zD()); //lambda f1 A J
				mapNode.sv(lambdaNode);
				mapNode.sv(domainNode);
				GJ lambdaSymbol = new GJ(zD()); //lambda f1 G J
				lambdaNode.yG(lambdaSymbol);
				lambdaSymbol.yF("fns1");
				lambdaSymbol.aG("lambda");
				iF(lambdaNode);
				lambdaNode.sv(kF().uv());
				lambdaNode.zG();
				mapNode.zG();
			}
			else
			{
				AJ lambdaNode = new AJ(zD()); //lambda f1 A J
				wE(lambdaNode);
				GJ lambdaSymbol = new GJ(zD()); //lambda f1
				lambdaNode.yG(lambdaSymbol);
				lambdaSymbol.yF("fns1");
				lambdaSymbol.aG("lambda");
				iF(lambdaNode);
				lambdaNode.sv(kF().uv());
				lambdaNode.zG();
			}
		}


		/// <summary>
		/// Builds the sum or product in a fixed order of preference: both limits, then an interval,
		/// a condition, a domain, only bound variables, and last a bare symbol. Where several RI
		/// items share a type, the last one wins.
		/// </summary>
		public virtual void hF(string cd, string tag)
		{
			EI intervalItem = null;
			FI lowLimit = null;
			GI upLimit = null;
			CI condition = null;
			DI domain = null;
			int index;
			UH item;
			for (index = 0; index < dF().Eba(); index++)
			{
				item = (UH) dF().get(index);
				if (item is FI)
				{
					lowLimit = (FI) item;
				}
				if (item is GI)
				{
					upLimit = (GI) item;
				}
				if (item is EI)
				{
					intervalItem = (EI) item;
				}
				if (item is CI)
				{
					condition = (CI) item;
				}
				if (item is DI)
				{
					domain = (DI) item;
				}
			}
			// Both limits must be present. A lone lower or upper limit falls through to the later
			// cases.
			if (lowLimit != null && upLimit != null)
			{
				AJ applyNode = new AJ(zD()); //sum A J
				wE(applyNode);
				GJ symbol = new GJ(zD()); //sum G J
				applyNode.yG(symbol);
				symbol.yF(cd);
				symbol.aG(tag);
				AJ intervalNode = new AJ(zD()); //interval A J
				applyNode.sv(intervalNode);
				GJ intervalSymbol = new GJ(zD()); //interval G J
				intervalNode.yG(intervalSymbol);
				intervalSymbol.yF("interval1");
				intervalSymbol.aG("integer_interval");
				intervalNode.sv(lowLimit.uv());
				intervalNode.sv(upLimit.uv());
				AJ lambdaNode = new AJ(zD()); //lambda f1 A J
				applyNode.sv(lambdaNode);
				GJ lambdaSymbol = new GJ(zD()); //lambda f1 G J
				lambdaNode.yG(lambdaSymbol);
				lambdaSymbol.yF("fns1");
				lambdaSymbol.aG("lambda");
				iF(lambdaNode);
				lambdaNode.sv(kF().uv());
				applyNode.zG();
			}
			else if (intervalItem != null)
			{
			   AJ applyNode = new AJ(zD()); //sum A J
			   wE(applyNode);
			   GJ symbol = new GJ(zD()); //sum G J
			   applyNode.yG(symbol);
			   symbol.yF(cd);
			   symbol.aG(tag);
			   AJ intervalNode = new AJ(zD()); //interval A J
			   applyNode.sv(intervalNode);
			   GJ intervalSymbol = new GJ(zD()); //interval G J
			   intervalNode.yG(intervalSymbol);
			   intervalSymbol.yF("interval1");
			   intervalSymbol.aG("integer_interval");

				UH lower = (UH) intervalItem.us().get(0);
				UH upper = (UH) intervalItem.us().get(1);
				intervalNode.sv(lower.uv());
				intervalNode.sv(upper.uv());
				AJ lambdaNode = new AJ(zD()); //lambda f1 A J
				applyNode.sv(lambdaNode);
				GJ lambdaSymbol = new GJ(zD()); //lambda f1 G J
				lambdaNode.yG(lambdaSymbol);
				lambdaSymbol.yF("fns1");
				lambdaSymbol.aG("lambda");
				iF(lambdaNode);
				lambdaNode.sv(kF().uv());
				applyNode.zG();
			}
			else if (condition != null)
			{
			   AJ applyNode = new AJ(zD()); //sum A J
			   wE(applyNode);
			   GJ symbol = new GJ(zD()); //sum G J
			   applyNode.yG(symbol);
			   symbol.yF(cd);
			   symbol.aG(tag);
			   AJ conditionNode = new AJ(zD()); //condition A J
			   applyNode.sv(conditionNode);
			   GJ conditionSymbol = new GJ(zD()); //condition G J
			   conditionNode.yG(conditionSymbol);
			   conditionSymbol.yF("fns1");
			   conditionSymbol.aG("condition");
			   conditionNode.sv(condition.uv());
			   AJ lambdaNode = new AJ(zD()); //lambda f1 A J
			   applyNode.sv(lambdaNode);
			   GJ lambdaSymbol = new GJ(zD()); //lambda f1 G J
			   lambdaNode.yG(lambdaSymbol);
			   lambdaSymbol.yF("fns1");
			   lambdaSymbol.aG("lambda");
			   iF(lambdaNode);
			   lambdaNode.sv(kF().uv());
			   applyNode.zG();
			}
			else if (domain != null)
			{
				AJ applyNode = new AJ(zD()); //sum A J
				wE(applyNode);
				GJ symbol = new GJ(zD()); //sum G J
				applyNode.yG(symbol);
				symbol.yF(cd);
				symbol.aG(tag);
				AJ domainNode = new AJ(zD()); //domain A J
				applyNode.sv(domainNode);
				GJ domainSymbol = new GJ(zD()); //domain G J
				domainNode.yG(domainSymbol);
				domainSymbol.yF("fns1");
				domainSymbol.aG("domain");
				domainNode.sv(domain.uv());
				AJ lambdaNode = new AJ(zD()); //lambda f1 A J
				applyNode.sv(lambdaNode);
				GJ lambdaSymbol = new GJ(zD()); //lambda f1 G J
				lambdaNode.yG(lambdaSymbol);
				lambdaSymbol.yF("fns1");
				lambdaSymbol.aG("lambda");
				iF(lambdaNode);
				lambdaNode.sv(kF().uv());
				applyNode.zG();
			}
			else if (lhChildren.Eba() > 0)
			{
			   AJ applyNode = new AJ(zD()); //sum A J
			   wE(applyNode);
			   GJ symbol = new GJ(zD()); //sum G J
			   applyNode.yG(symbol);
			   symbol.yF(cd);
			   symbol.aG(tag);
			   AJ lambdaNode = new AJ(zD()); //lambda f1 A J
			   applyNode.sv(lambdaNode);
			   GJ lambdaSymbol = new GJ(zD()); //lambda f1 G J
			   lambdaNode.yG(lambdaSymbol);
			   lambdaSymbol.yF("fns1");
			   lambdaSymbol.aG("lambda");
			   iF(lambdaNode);
			   lambdaNode.sv(kF().uv());
			   applyNode.zG();
			}
			else
			{
				// With no range and no bound variables, the node is just the operator symbol with
				// nothing applied to it.
				GJ symbol = new GJ(zD()); //sum G J
				symbol.yF(cd);
				symbol.aG(tag);
				wE(symbol);
			}
		}
		/// <summary>
		/// Adds the bound variables to the lambda ahead of the body: the LH items in order, then
		/// the WH item if there is one.
		/// </summary>
		private void iF(AJ y6)
		{
			for (int i = 0; i < bF().Eba(); i++)
			{
				UH item = (UH) bF().get(i);
				y6.sv(item.uv());
			}
			if (whItem != null)
			{
				y6.sv(whItem.uv());
			}
		}
		public virtual bool jF()
		{
			return simpleForm;
		}

		public virtual UH kF()
		{
			return lastChild;
		}
	}
}
