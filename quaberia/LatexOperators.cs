/*
 * Splits plain LaTeX tree nodes around operator symbols. wM reads a ';'-separated symbol list from
 * OperatorTables.Eu and hands it to splitOperators, which walks the tree depth-first. At each
 * level, a child whose kq string holds a symbol is cut at the first occurrence of the first
 * matching symbol into a left block, a LatexOperator and a right block. The pieces either become
 * the child's own children or are spliced in as its siblings. Once a level has been rewritten, the
 * pass recurses into every child, including the new ones.
 */
using System;
namespace quaberia
{
	public class LatexOperators
	{

		public static void wM(LatexNode node)
		{
			string specialChars = OperatorTables.Eu();
			// Splitting on ';' can produce empty entries, for example from a trailing separator;
			// splitOperators skips them instead of matching the empty string.
			splitOperators(node, specialChars.Split(';'));
		}

		private static void splitOperators(LatexNode node, string[] operators)
		{
			XP children = node.us();
			for (int i = 0; i < children.size(); i++)
			{
				LatexNode child = (LatexNode) children.get(i);
				// LatexOperator and LatexText nodes are never split again, so operators inserted
				// earlier are left alone when the loop comes back to them.
				if ((child is LatexOperator) == false && (child is LatexText) == false)
				{
					if (child.hE() == null && child.kq() != null)
					{
						string result = child.kq();
						// Only a string that starts with "\latex" is left whole; the same text at
						// any later position does not stop splitting.
						if (StringEx.JavaIndexOf(result, "\\latex") != 0)
						{
							// Symbols are tried in list order and the first one found anywhere
							// wins, so with "<" listed before "<=", "a<=b" is cut at "<".
							for (int j = 0; j < operators.Length; j++)
							{
								string symbol = operators[j];
								if (symbol.Length == 0)
								{
									continue;
								}
								int index = StringEx.JavaIndexOf(result, symbol);
								if (index > -1)
								{
									LatexBlock leftNode = new LatexBlock("block");
									leftNode.cD(StringEx.JavaSubstring(result, 0, index));
									LatexBlock newNode = new LatexOperator(symbol);
									LatexBlock rightNode = new LatexBlock("block");
									rightNode.cD(StringEx.JavaSubstring(result, index + symbol.Length, result.Length));
									// A child is simple unless it is a LatexBlock whose yN() is
									// true or its rN() string is non-empty.
									bool isSimple = true;
									if (child is LatexBlock)
									{
										LatexBlock processingNode = (LatexBlock) child;
										isSimple = !processingNode.yN();
									}
									if (child.rN().Length > 0)
									{
										isSimple = false;
									}
									if (!isSimple)
									{
										// A non-simple child keeps its place: its own string is
										// cleared with cD(null) and the non-empty pieces are
										// appended as its children, with the operator always
										// added.
										child.cD(null);
										if (leftNode.kq().Length > 0)
										{
											child.us().add(leftNode);
										}
										child.us().add(newNode);
										if (rightNode.kq().Length > 0)
										{
											child.us().add(rightNode);
										}
										// Stepping back before break makes the for loop return to
										// index i, so the same child is examined again.
										i--;
										break;
									}
									else
									{
										// A simple child keeps only the text before the symbol,
										// and the operator and a non-empty right piece are
										// inserted directly after it. With "+" and "-" listed,
										// "a+b-c" becomes "a", "+", "b-c", and "b-c" is split when
										// the loop reaches it.
										child.cD(leftNode.kq());
										children.add(i + 1, newNode);
										if (rightNode.kq().Length > 0)
										{
											children.add(i + 2, rightNode);
										}
									}
									// When the text before the symbol is empty the child itself is
									// removed, so "+b" leaves just the operator followed by "b".
									if (leftNode.kq().Length == 0)
									{
										children.remove(i);
									}
									// Decrementing before break makes the loop examine index i
									// again, whether it now holds the shortened child or, after
									// removal, the operator.
									i--;
									break;
								}
							}
						}
					}
				}
			}
			// Recursion runs only after the whole level is rewritten, so pieces attached under a
			// non-simple child are split at the next depth.
			for (int i = 0; i < children.size(); i++)
			{
				LatexNode child = (LatexNode) children.get(i);
				splitOperators(child, operators);
			}
		}
	}
}
