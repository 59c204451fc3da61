using System;
namespace quaberia
{
	public class KK
	{

		public static void wM(XK node)
		{
			string specialChars = L.Eu();
			splitOperators(node, specialChars.Split(';'));
		}

		private static void splitOperators(XK node, string[] operators)
		{
			XP children = node.us();
			for (int i = 0; i < children.Eba(); i++)
			{
				XK child = (XK) children.get(i);
				if ((child is AL) == false && (child is GL) == false)
				{
					if (child.hE() == null && child.kq() != null)
					{
						string result = child.kq();
						if (StringEx.JavaIndexOf(result, "\\latex") != 0)
						{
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
									RK leftNode = new RK("block");
									leftNode.cD(StringEx.JavaSubstring(result, 0, index));
									RK newNode = new AL(symbol);
									RK rightNode = new RK("block");
									rightNode.cD(StringEx.JavaSubstring(result, index + symbol.Length, result.Length));
									bool isSimple = true;
									if (child is RK)
									{
										RK processingNode = (RK) child;
										isSimple = !processingNode.yN();
									}
									if (child.rN().Length > 0)
									{
										isSimple = false;
									}
									if (!isSimple)
									{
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
										i--;
										break;
									}
									else
									{
										child.cD(leftNode.kq());
										children.add(i + 1, newNode);
										if (rightNode.kq().Length > 0)
										{
											children.add(i + 2, rightNode);
										}
									}
									if (leftNode.kq().Length == 0)
									{
										children.remove(i);
									}
									i--;
									break;
								}
							}
						}
					}
				}
			}
			for (int i = 0; i < children.Eba(); i++)
			{
				XK child = (XK) children.get(i);
				splitOperators(child, operators);
			}
		}
	}
}
