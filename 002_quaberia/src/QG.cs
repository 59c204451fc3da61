
namespace quaberia {
public class QG : LC {

	/// <summary>
	/// Renders only the second child; fewer than two children yields an empty string.
	/// </summary>
	public override string qD(TJ format){
		if (us().Eba() < 2) {
			return "";
		}
		LC second=(LC) us().get(1);
		return second.qD(format);
	}
}
}
