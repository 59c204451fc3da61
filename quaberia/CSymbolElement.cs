namespace quaberia
{

	public class CSymbolElement : ContentElement
	{
		private string definitionUrl;
		private string contentDictionary;
		private string symbolName;

		/// <summary>
		/// Default dictionary base, used until SetCdBase replaces it; Build never reads it, so
		/// changing it does not alter the emitted symbol.
		/// </summary>
		private string cdBase = "http://www.openmath.org/cd";

		public CSymbolElement(FormulaSettings context) : base(context)
		{
		}

		public virtual string GetDefinitionUrl()
		{
			return definitionUrl;
		}

		public virtual void SetDefinitionUrl(string value)
		{
			definitionUrl = value;
		}

		public virtual string GetCdBase()
		{
			return cdBase;
		}

		public virtual void SetCdBase(string value)
		{
			cdBase = value;
		}

		public virtual string GetContentDictionary()
		{
			return contentDictionary;
		}

		public virtual void yF(string value)
		{
			contentDictionary = value;
		}

		public virtual string GetSymbolName()
		{
			return symbolName;
		}

		public virtual void SetSymbolName(string value)
		{
			symbolName = value;
		}

		/// <summary>
		/// Emits the symbol with this element's dictionary, but the name comes from yE(0), not from
		/// symbolName, so SetSymbolName does not affect the output.
		/// </summary>
		public override void Build()
		{
			OpenMathSymbol a = new OpenMathSymbol(zD());
			a.SetCd(contentDictionary);
			a.SetName(GetLabel(0));
			SetNode(a);
		}
	}

}
