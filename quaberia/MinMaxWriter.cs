/*
 * Renders the name given at construction followed by the children in braces. Most cases give a
 * comma-separated list, which is then passed through wrapInRow. When the last child is a
 * LambdaWriter, the result is a set-builder form, name { element | condition }, returned without
 * that wrapping.
 */
using System.Xml;
using Xml = System.Xml;

/// <summary>
/// ●リスト型outputクラス
/// </summary>
namespace quaberia
{
	public class MinMaxWriter : OpenMathWriter
	{
		/// <summary>
		/// Text placed verbatim inside the &lt;mi&gt; element that precedes the opening brace.
		/// </summary>
		private string key;
		public MinMaxWriter(string c6)
		{
			key = c6;
		}

		public override string toMathML(TJ HX)
		{
			int lastIndex = getArguments().size() - 1;
			OpenMathWriter last = (OpenMathWriter) getArguments().get(lastIndex); //最後の要素が "ベクトル型output" でないか
			// A LambdaWriter in last place is accepted only as a two-child set-builder with a ConditionWriter first. Any
			// other shape returns "".
			if (last is LambdaWriter)
			{
				LambdaWriter vector = (LambdaWriter) last;
				// The part shown before the bar is the lambda's last child, not the whole lambda.
				int vectorLast = vector.getArguments().size() - 1;
				OpenMathWriter element = (OpenMathWriter) vector.getArguments().get(vectorLast);
				if (getArguments().size() == 2)
				{
					OpenMathWriter first = (OpenMathWriter) getArguments().get(0);
					if (first is ConditionWriter)
					{
						// The condition after the bar is the ConditionWriter's first child; any
						// further children of it are not rendered.
						OpenMathWriter condition = (OpenMathWriter)first.getArguments().get(0);
						AQ builder = new AQ("");
						builder.append(WJ.rL(HX) + "<mrow" + WJ.sL(">", HX));
						builder.append(WJ.rL(HX.pK(1)) + "<mi>" + key + "</mi" + WJ.sL(">", HX));
						builder.append(WJ.rL(HX.pK(1)) + "<mo>{</mo" + WJ.sL(">", HX));
						builder.append(element.toMathML(HX.qK(2, false)));
						// A 0.4em space on each side of the bar keeps it apart from the element
						// and the condition.
						builder.append(WJ.rL(HX.pK(1)) + "<mspace width='0.4em'></mspace" + WJ.sL(">", HX));
						builder.append(WJ.rL(HX.pK(1)) + "<mo>|</mo" + WJ.sL(">", HX));
						builder.append(WJ.rL(HX.pK(1)) + "<mspace width='0.4em'></mspace" + WJ.sL(">", HX));
						builder.append(condition.toMathML(HX.qK(1, true)));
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
				// A comma is emitted before every child except the first, so children a, b and c
				// render as { a , b , c }.
				for (int i = 0; i < getArguments().size(); i++)
				{
					if (i > 0)
					{
						builder.append(WJ.rL(HX.pK(2)) + "<mo>,</mo" + WJ.sL(">", HX));
					}
					OpenMathWriter item = (OpenMathWriter) getArguments().get(i);
					builder.append(item.toMathML(HX.qK(2, true)));
				}
				builder.append(WJ.rL(HX.pK(2)) + "<mo>}</mo" + WJ.sL(">", HX));
				builder.append(WJ.rL(HX.pK(1)) + "</mrow" + WJ.sL(">", HX));
				builder.append(WJ.rL(HX) + "</mrow" + WJ.sL(">", HX));
				// Only this list branch goes through wrapInRow; the set-builder branch returns its
				// mrow as built.
				return wrapInRow(builder.ex(), HX);
			}
		}
	}
}
