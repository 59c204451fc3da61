using System;
namespace quaberia
{
	/// <summary> Writer for the floor element.
	/// </summary>
	public class UF:LC
	{
		/// <summary>
		/// With no children this writes nothing at all.
		/// </summary>
		public override System.String qD(TJ hx0)
		{
			AQ sb = new AQ("");
			
			if (us().Eba() > 0)
			{
				sb.append(WJ.rL(hx0) + "<mfenced open='&#x230a;' close='&#x230b;'" + WJ.sL(">", hx0));
				LC child = (LC) us().get(0);
				sb.append(child.qD(hx0.qK(1, false)));
				sb.append(WJ.rL(hx0) + "</mfenced" + WJ.sL(">", hx0));
			}
			
			return (sb.ex());
		}
	}
}
