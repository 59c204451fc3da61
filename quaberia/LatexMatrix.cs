/*
 * Converts a LaTeX matrix block into MathML: ToMathML chooses a fence from the matrix type,
 * addtable cuts the children into rows at LatexSpace nodes, addtablerow cuts each row into cells
 * at & and && operators, and addtablecell renders each cell's nodes. A column spec passed to iO
 * sets the frame flags and the per-column alignment letters that borderString and cellWidthString
 * read while the table is written.
 */
using System;
namespace quaberia
{
	
	/// <summary> For MathML 2 matrix 
	/// </summary>
	public class LatexMatrix:LatexBlock
	{
		virtual public void  iO(System.String details)
		{
			// Example: "|l|r|" sets both frame and frame2 and leaves frameinfo as "l|r", while
			// width becomes "lr".
			frameinfo = details;
			if (frameinfo != null)
			{
				if (System.StringEx.JavaIndexOf(frameinfo, "|") == 0)
				{
					frame = true;
					frameinfo = System.StringEx.JavaSubstring(frameinfo, 1, frameinfo.Length);
				}
				
				if (frameinfo.LastIndexOf("|") == (frameinfo.Length - 1))
				{
					frame2 = true;
					frameinfo = System.StringEx.JavaSubstring(frameinfo, 0, frameinfo.Length - 1);
				}
			}
			// width comes from the unstripped details with every bar removed, so it holds one
			// alignment letter per column.
			width = WJ.fL(details, "|", "");
		}

		override public System.String ToMathML(int start)
		{
			AQ sb = new AQ("");
			// These are prefix tests; matrix and pmatrix both get a plain mfenced, whose MathML
			// default fences are parentheses.
			if (System.StringEx.JavaIndexOf(type, "matrix") == 0 || System.StringEx.JavaIndexOf(type, "pmatrix") == 0)
			{
				sb.append(fw(start) + "<mfenced>\n");
				addtable(sb, us(), start + 1);
				sb.append(fw(start) + "</mfenced>" + "\n");
			}
			else if ("smallmatrix".Equals(type))
			{
				sb.append(fw(start) + "<mfenced mathsize='50%'>\n");
				addtable(sb, us(), start + 1);
				sb.append(fw(start) + "</mfenced>" + "\n");
			}
			else if (System.StringEx.JavaIndexOf(type, "bmatrix") == 0)
			{
				sb.append(fw(start) + "<mfenced open='[' close=']'" + ">\n");
				addtable(sb, us(), start + 1);
				sb.append(fw(start) + "</mfenced>" + "\n");
			}
			else if (System.StringEx.JavaIndexOf(type, "Bmatrix") == 0)
			{
				sb.append(fw(start) + "<mfenced open='{' close='}'" + ">\n");
				addtable(sb, us(), start + 1);
				sb.append(fw(start) + "</mfenced>" + "\n");
			}
			else if (System.StringEx.JavaIndexOf(type, "vmatrix") == 0)
			{
				sb.append(fw(start) + "<mfenced open='|' close='|'" + ">\n");
				addtable(sb, us(), start + 1);
				sb.append(fw(start) + "</mfenced>" + "\n");
			}
			else if (System.StringEx.JavaIndexOf(type, "Vmatrix") == 0)
			{
				sb.append(fw(start) + "<mfenced open='&Verbar;' close='&Verbar;'" + ">\n");
				addtable(sb, us(), start + 1);
				sb.append(fw(start) + "</mfenced>" + "\n");
			}
			else if (System.StringEx.JavaIndexOf(type, "cases") == 0)
			{
				
				// cases opens with a brace and has no closing fence.
				sb.append(fw(start) + "<mfenced open='{' close=''" + ">\n");
				addtable(sb, us(), start + 1);
				sb.append(fw(start) + "</mfenced>" + "\n");
			}
			else
			{
				// Unknown types get the bare table with no fence, written at level start rather
				// than start+1.
				addtable(sb, us(), start);
			}
			
			return sb.ex();
		}
		
		private void  addtable(AQ sb, XP xx, int start)
		{
			XP v = new JavaArrayList();
			sb.append(fw(start) + "<mtable" + borderString() + ">\n");
			
			for (int j = 0; j < xx.size(); j++)
			{
				
				LatexNode m8 = (LatexNode) xx.get(j);
				if (m8 is LatexSpace)
				{
					// a row separator ends the current row
					this.addtablerow(sb, v, start + 1);
					// addtablerow has already written the row, so the list is reused for the next
					// one.
					v.clear();
				}
				else
				{
					v.add(m8);
				}
			}
			
			// The last row has no separator after it; an empty list writes nothing, so a trailing
			// separator adds no empty row.
			this.addtablerow(sb, v, start + 1);
			sb.append(fw(start) + "</mtable>" + "\n");
		}
		
		
		
		
		private void  addtablerow(AQ sb, XP xx, int start)
		{
			if (xx.size() == 0)
			{
				return ;
			}
			
			XP v = new JavaArrayList();
			sb.append(fw(start) + "<mtr>" + "\n");
			int index = 0;
			
			for (int j = 0; j < xx.size(); j++)
			{
				
				LatexNode m8 = (LatexNode) xx.get(j);
				
				
				System.String st = m8.kq();
				
				
				if (m8 is LatexOperator && "&&".Equals(st))
				{
					this.addtablecell(sb, v, start + 1, index++);
					v.clear();
					
					
					// && closes the current cell and then adds an empty cell, using up two column
					// numbers so later cells keep their alignment.
					sb.append(fw(start + 1) + "<mtd" + this.cellWidthString(index++) + ">" + "\n");
					sb.append(fw(start + 1) + "</mtd>" + "\n");
				}
				
				else if (m8 is LatexOperator && "&".Equals(st))
				{
					this.addtablecell(sb, v, start + 1, index++);
					v.clear();
				}
				else
				{
					v.add(m8);
				}
				
			}
			
			// The final cell is always written, even when empty, so a trailing & yields an empty
			// last cell.
			this.addtablecell(sb, v, start + 1, index++);
			sb.append(fw(start) + "</mtr>" + "\n");
		}
		
		
		
		
		private void  addtablecell(AQ sb, XP xx, int start, int colNum)
		{
			sb.append(fw(start) + "<mtd" + this.cellWidthString(colNum) + ">" + "\n");
			
			for (int j = 0; j < xx.size(); j++)
			{
				
				LatexNode m8 = (LatexNode) xx.get(j);
				sb.append(m8.ToMathML(start + 1));
			}
			
			sb.append(fw(start) + "</mtd>" + "\n");
		}
		
		private System.String cellWidthString(int colNum)
		{
			System.String wnum = this.getWidthNumber(colNum);
			wnum = wnum.ToLower();
			if (wnum.Length == 0)
			{
				return "";
			}
			else if ("l".Equals(wnum))
			{
				return (" columnalign='left'");
			}
			else if ("r".Equals(wnum))
			{
				return (" columnalign='right'");
			}
			else
			{
				// Letters other than l and r, such as c, add no attribute.
				return "";
			}
		}
		
		private System.String getWidthNumber(int colNum)
		{
			System.String wnum;
			
			// cases forces every column to left alignment, whatever the spec says.
			if ("cases".Equals(type))
				return "l";
			
			if (width == null || width.Length == 0)
			{
				return "";
			}
			
			
			// Columns past the end of the spec reuse its last letter: with width "lr", column 3
			// gets r.
			if (colNum < width.Length)
			{
				wnum = "" + width[colNum];
			}
			else
			{
				wnum = "" + width[(width.Length) - 1];
			}


			return wnum;
		}
		
		private System.String borderString()
		{
			System.String writeframeinfo = "";
			
			if (frameinfo != null)
			{
				
				if (frame)
				{
					writeframeinfo = "border-left:0.08em";
				}
				
				if (frame2)
				{
					if (writeframeinfo.Length > 0)
					{
						writeframeinfo += ";border-right:0.08em";
					}
					else
					{
						writeframeinfo = "border-right:0.08em";
					}
				}
				
				if (writeframeinfo.Length > 0)
				{
					writeframeinfo = " style='" + writeframeinfo + "'";
				}

				// frameinfo has no outer bars at this point; each '|' adds solid and each later
				// letter not preceded by a bar adds none, giving one entry per column gap. For
				// example, "l|rc" gives "solid none".
				if (System.StringEx.JavaIndexOf(frameinfo, "|") > - 1)
				{
					System.String vlines = "";
					bool firstChar = false;
					for (int i = 0; i < frameinfo.Length; i++)
					{
						char c = frameinfo[i];
						if (c == '|')
						{
							vlines += "solid ";
							firstChar = false;
						}
						else
						{
							if (firstChar)
							{
								vlines += "none ";
							}
							else
							{
								firstChar = true;
							}
						}
					}
					vlines = WJ.eL(vlines);
					if (vlines.Length > 0)
					{
						writeframeinfo = writeframeinfo + " columnlines='" + vlines + "'";
					}
				}
			}
			return writeframeinfo;
		}
		
		
		/// <summary>
		/// Column spec with its outer bars stripped; it stays null until iO runs, and while it is
		/// null borderString writes nothing.
		/// </summary>
		private System.String frameinfo = null;
		
		/// <summary>if border on right</summary>
		private bool frame2 = false;
		
		/// <summary>if border on left</summary>
		private bool frame = false;
		
		/// <summary>
		/// Matrix environment name given to the constructor; it selects the fence in ToMathML.
		/// </summary>
		private System.String type;
		private System.String width = null;
		
		public LatexMatrix(System.String type):base("matrix")
		{
			this.type = type;
		}
	}
}
