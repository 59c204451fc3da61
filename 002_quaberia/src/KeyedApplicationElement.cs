
namespace quaberia {
public class KeyedApplicationElement : CSymbolElement {
    private string dictionary;
    private string key;

	public KeyedApplicationElement( QJ parent, string dictionary, string name) : base( parent) {
        this.dictionary = dictionary;
        key = name;
	}


	/// <summary>
	/// Builds an application whose head is the dictionary/name symbol and whose arguments are the
	/// children's results, in order.
	/// </summary>
	public override void qE(){
		OpenMathApplication application=new OpenMathApplication(zD());
		OpenMathSymbol symbol=new OpenMathSymbol(zD());
        symbol.yF(dictionary);
        symbol.aG(key);
		application.yG(symbol);
		for (int i=0; i < us().Eba(); i++) {
			ContentElement child=(ContentElement) us().get(i);
			application.sv(child.uv());
		}
		application.zG();
		wE(application);
	}
}
}
