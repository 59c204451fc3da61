
namespace quaberia {
public class ND : LC {

	/// <summary>
	/// Children joined by a times operator; each child gets a deeper context with its primary flag
	/// set false.
	/// </summary>
	public override string qD(TJ format){
		AQ result=new AQ("");
		
		for (int i=0; i < us().Eba(); i++) {
			if (i > 0) {
				result.append(WJ.rL(format.pK(1)) + "<mo>&#xd7;</mo" + WJ.sL(">", format));
			}
			LC child=(LC) us().get(i);
			result.append(child.qD(format.qK(1, false)));
		}
		return aE(result.ex(), format);
	}
}
}
