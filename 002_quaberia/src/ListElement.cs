using quaberia;

namespace quaberia
{

	/// <summary>
	/// The List class expresses the list element.
	/// </summary>
	public class ListElement : ApplicationBase
	{
		/// <summary>
		/// Constructs a List object.
		/// </summary>
		/// <param name="sX">   a THT object to be possessed. </param>
		public ListElement(QJ sX) : base(sX)
		{
		}
		public override void qE()
		{
			// Reset before building; the OpenMath form gets a list symbol wrapper only when jF()
			// is true.
			fF(0);
			if (jF())
			{
				OpenMathApplication myOMA = new OpenMathApplication(zD());
				wE(myOMA);

				OpenMathSymbol mySYM = new OpenMathSymbol(zD());
				myOMA.yG(mySYM);
				mySYM.yF("list1");
				mySYM.aG("list");

				vE();
				myOMA.zG();
			}
			else
			{
				gF("list1");
			}
		}
	}
}
