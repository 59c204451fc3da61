
namespace quaberia {
public class RH : XI {
    private string dictionary;
    private string key;

	public RH( QJ parent, string dictionary, string name) : base( parent) {
        this.dictionary = dictionary;
        key = name;
	}


	/// <summary>
	/// Builds an application whose head is the dictionary/name symbol and whose arguments are the
	/// children's results, in order.
	/// </summary>
	public override void qE(){
		AJ application=new AJ(zD());
		GJ symbol=new GJ(zD());
        symbol.yF(dictionary);
        symbol.aG(key);
		application.yG(symbol);
		for (int i=0; i < us().Eba(); i++) {
			UH child=(UH) us().get(i);
			application.sv(child.uv());
		}
		application.zG();
		wE(application);
	}
}
}
