using System.Xml;
using Xml = System.Xml;

/// <summary>
/// ●リスト型outputクラス
/// </summary>
namespace quaberia
{
	/// <summary>
	/// Set output named by key. It is written either as a set-builder {x | condition} or as a
	/// comma-separated list in braces.
	/// </summary>
	public class GE : LC
	{
		private string key;
		public GE(string c6)
		{
			key = c6;
		}

		public override string qD(TJ HX)
		{
			int lastIndex = us().Eba() - 1;
			LC last = (LC) us().get(lastIndex); //最後の要素が "ベクトル型output" でないか
			// A VC in last place is accepted only as a two-child set-builder with a QC first. Any
			// other shape returns "".
			if (last is VC)
			{
				VC vector = (VC) last;
				int vectorLast = vector.us().Eba() - 1;
				LC element = (LC) vector.us().get(vectorLast);
				if (us().Eba() == 2)
				{
					LC first = (LC) us().get(0);
					if (first is QC)
					{
						LC condition = (LC)first.us().get(0);
						AQ builder = new AQ("");
						builder.append(WJ.rL(HX) + "<mrow" + WJ.sL(">", HX));
						builder.append(WJ.rL(HX.pK(1)) + "<mi>" + key + "</mi" + WJ.sL(">", HX));
						builder.append(WJ.rL(HX.pK(1)) + "<mo>{</mo" + WJ.sL(">", HX));
						builder.append(element.qD(HX.qK(2, false)));
						builder.append(WJ.rL(HX.pK(1)) + "<mspace width='0.4em'></mspace" + WJ.sL(">", HX));
						builder.append(WJ.rL(HX.pK(1)) + "<mo>|</mo" + WJ.sL(">", HX));
						builder.append(WJ.rL(HX.pK(1)) + "<mspace width='0.4em'></mspace" + WJ.sL(">", HX));
						// The element comes before the bar and the condition after it, following
						// set-builder order.
						builder.append(condition.qD(HX.qK(1, true)));
						builder.append(WJ.rL(HX.pK(1)) + "<mo>}</mo" + WJ.sL(">", HX));
						builder.append(WJ.rL(HX) + "</mrow" + WJ.sL(">", HX));
						return builder.ex();
					}
				}
				return "";
			}
			else
			{
				AQ builder = new AQ("");
				builder.append(WJ.rL(HX) + "<mrow" + WJ.sL(">", HX));
				builder.append(WJ.rL(HX.pK(1)) + "<mi>" + key + "</mi" + WJ.sL(">", HX));
				builder.append(WJ.rL(HX.pK(1)) + "<mrow" + WJ.sL(">", HX));
				builder.append(WJ.rL(HX.pK(2)) + "<mo>{</mo" + WJ.sL(">", HX));
				for (int i = 0; i < us().Eba(); i++)
				{
					// The separator goes before every item except the first, so n items get n−1
					// commas.
					if (i > 0)
					{
						builder.append(WJ.rL(HX.pK(2)) + "<mo>,</mo" + WJ.sL(">", HX));
					}
					LC item = (LC) us().get(i);
					builder.append(item.qD(HX.qK(2, true)));
				}
				builder.append(WJ.rL(HX.pK(2)) + "<mo>}</mo" + WJ.sL(">", HX));
				builder.append(WJ.rL(HX.pK(1)) + "</mrow" + WJ.sL(">", HX));
				builder.append(WJ.rL(HX) + "</mrow" + WJ.sL(">", HX));
				return aE(builder.ex(), HX);
			}
		}
	}
}
