
namespace quaberia {
public class SI : UH {
	public SI( QJ parent) : base( parent) {}

	/// <summary>
	/// Preference order: first child whose jq() holds, else first QI child, else child 0. With no
	/// children, get(0) is reached.
	/// </summary>
	public override void qE(){
		for (int i=0; i < us().Eba(); i++) {
			UH child=(UH) us().get(i);
			if (child  is  GH) {
				GH candidate=(GH) child;
				if (candidate.jq()) {
					wE(child.uv());
					return;
				}
			}
		}
		for (int i=0; i < us().Eba(); i++) {
			UH child=(UH) us().get(i);
			if (child  is  QI) {
                wE(child.uv());
				return;
			}
		}
		UH first=(UH) us().get(0);
		wE(first.uv());
	}
}
}
