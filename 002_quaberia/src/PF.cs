
namespace quaberia {
public class PF : LC {

	/// <summary>
	/// Children joined by a less-or-equal operator; separators and children both sit one level
	/// deeper.
	/// </summary>
	public override string qD(TJ format){
		AQ result=new AQ("");
		
		for (int i=0; i < us().Eba(); i++) {
			if (i > 0) {
				result.append(WJ.rL(format.pK(1)) + "<mo>&#x2264;</mo" + WJ.sL(">", format));
			}
			LC child=(LC) us().get(i);
			result.append(child.qD(format.pK(1)));
		}
		return aE(result.ex(), format);
	}
}
}
