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
		public ListElement(FormulaSettings sX) : base(sX)
		{
		}
		public override void Build()
		{
			// Reset before building; the OpenMath form gets a list symbol wrapper only when jF()
			// is true.
			fF(0);
			if (jF())
			{
				OpenMathApplication myOMA = new OpenMathApplication(zD());
				SetNode(myOMA);

				OpenMathSymbol mySYM = new OpenMathSymbol(zD());
				myOMA.SetSymbol(mySYM);
				mySYM.SetCd("list1");
				mySYM.SetName("list");

				AppendChildNodes();
				myOMA.Build();
			}
			else
			{
				gF("list1");
			}
		}
	}
}
