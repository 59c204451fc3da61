
namespace quaberia {
public class SemanticsElement : ContentElement {
	public SemanticsElement( FormulaSettings parent) : base( parent) {}

	/// <summary>
	/// Preference order: first child whose jq() holds, else first PresentationLeafElement child, else child 0. With no
	/// children, get(0) is reached.
	/// </summary>
	public override void Build(){
		for (int i=0; i < us().size(); i++) {
			ContentElement child=(ContentElement) us().get(i);
			if (child  is  AnnotationXmlElement) {
				AnnotationXmlElement candidate=(AnnotationXmlElement) child;
				if (candidate.jq()) {
					SetNode(child.GetNode());
					return;
				}
			}
		}
		for (int i=0; i < us().size(); i++) {
			ContentElement child=(ContentElement) us().get(i);
			if (child  is  PresentationLeafElement) {
                SetNode(child.GetNode());
				return;
			}
		}
		ContentElement first=(ContentElement) us().get(0);
		SetNode(first.GetNode());
	}
}
}
