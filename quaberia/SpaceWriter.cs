/*
 * Writes an mspace as LaTeX: a forced line break gives \newline, and otherwise a width that
 * matches a known name gives the paired command.
 */
using System;
namespace quaberia
{
	public class SpaceWriter:ElementWriter
	{
		public override System.String ToLatex(MathMLElement DX, DN v9)
		{
			SpaceElement flag = (SpaceElement) (Object) DX;
			if (flag.qw())
			{
				return "\\newline";
			}
			else
			{
				System.String s = flag.Ou();
				if (s != null)
				{
					// The two '|' lists are paired by index: a width equal to entry j of YY
					// returns a backslash and entry j of XY; no match or a null width gives "".
					System.String[] OPENNAMES = NameTables.XY.Split('|');
					System.String[] CLOSENAMES = NameTables.YY.Split('|');
					for (int j = 0; j < CLOSENAMES.Length; j++)
					{
						if (s.Equals(CLOSENAMES[j]))
						{
							return "\\" + OPENNAMES[j];
						}
					}
				}
				return "";
			}
		}
	}
}
