
/*
 * Build makes an OpenMath application whose symbol uses the dictionary and name given at
 * construction, adds each child's node in list order, builds it and stores it as this element's
 * node.
 */
namespace quaberia {
public class KeyedApplicationElement : CSymbolElement {
    private string dictionary;
    private string key;

	public KeyedApplicationElement( FormulaSettings parent, string dictionary, string name) : base( parent) {
        this.dictionary = dictionary;
        key = name;
	}


	public override void Build(){
		OpenMathApplication application=new OpenMathApplication(zD());
		OpenMathSymbol symbol=new OpenMathSymbol(zD());
        symbol.SetCd(dictionary);
        symbol.SetName(key);
		application.SetSymbol(symbol);
		for (int i=0; i < us().size(); i++) {
			ContentElement child=(ContentElement) us().get(i);
			application.AddChild(child.GetNode());
		}
		application.Build();
		SetNode(application);
	}
}
}
