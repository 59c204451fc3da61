/*
 * Represents a fraction node whose numerator and denominator are its first two children, which are
 * read only when ApplyContext runs. That same run sets the script level shift from Tw().oI()
 * before handing over to the base layout. The other members store attribute strings and the
 * bevelled flag without checking them, so each reads null or false until it is set, and
 * GetNumerator and GetDenominator return null until ApplyContext has run.
 */
namespace quaberia
{
	public class FractionElement : MathMLElement
	{
		private MathMLElement num;

		private MathMLElement denom;

		private string lineThickness;

		private string numAlign;

		private string denomAlign;

		private string fracType;

		private string style;

		private bool bevelled;

		public FractionElement(IMathMLNode document) : base(document)
		{
			// ApplyContext takes the numerator and denominator by index 0 and 1, so the order of
			// the children matters here.
			SetPositionalChildren(true);
		}

		public override void ApplyContext(StyleContext context)
		{
			num = (MathMLElement)us().get(0);
			denom = (MathMLElement)us().get(1);
			if (Tw().oI())
			{
				SetScriptLevelShift(0);
			}
			else
			{
				SetScriptLevelShift(1);
			}
			base.ApplyContext(context);
		}

		public virtual MathMLElement GetNumerator()
		{
			return num;
		}

		public virtual MathMLElement GetDenominator()
		{
			return denom;
		}

		public virtual string Vv()
		{
			return lineThickness;
		}

		public virtual void Wv(string value)
		{
			lineThickness = value;
		}

		public virtual string Xv()
		{
			return numAlign;
		}

		public virtual void Yv(string value)
		{
			numAlign = value;
		}

		public virtual string Zv()
		{
			return denomAlign;
		}

		public virtual void aw(string value)
		{
			denomAlign = value;
		}

		public virtual string bw()
		{
			return fracType;
		}

		public virtual void cw(string value)
		{
			fracType = value;
		}

		public virtual bool dw()
		{
			return bevelled;
		}

		public virtual void ew(bool value)
		{
			bevelled = value;
		}

		public virtual string fw()
		{
			return style;
		}

		public virtual void gw(string value)
		{
			style = value;
		}
	}
}
