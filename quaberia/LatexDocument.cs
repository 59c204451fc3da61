/*
 * Turns raw LaTeX source into document children and writes them as one MathML math element. mN
 * strips the \documentclass preamble and the \begin{document}/\end{document} wrapper, keeps a
 * [size] option as mathSize, and stores the body as one LatexText child. oN unwraps a lone
 * untagged math line and labels the tagged math lines. hasTags is set only there, so ToMathML
 * picks its mtable layout only after oN has run.
 */
using System;

namespace quaberia
{

	public class LatexDocument : LatexBlock
	{
		private string documentClassTag = "\\documentclass";
		private string beginDocumentTag = "\\begin{document}";
		private string endDocumentTag = "\\end{document}";

		private bool hasTags = false;
		private HL tagSource;
		private string mathSize;

		public LatexDocument(string z8) : base("document")
		{
			this.cD(z8);
			tagSource = new HL();
		}

		public override void mN()
		{
			string text = this.kq();
			text = WJ.eL(text);

			int classIndex = text.JavaIndexOf(documentClassTag);
			int beginIndex = text.JavaIndexOf(beginDocumentTag);

			// The body runs from the first \begin{document} to the last \end{document}, so any
			// earlier end tags stay inside the body text.
			int endIndex = text.LastIndexOf(endDocumentTag);

			// With \documentclass, both wrapper tags are required. With only \begin{document},
			// just its closing tag is required. With neither, the whole text is kept as the body.
			if (classIndex > - 1)
			{
				if (beginIndex == -1)
				{
					throw new Exception("No \\begin{document} for \\documentclass");
				}
				if (endIndex == -1)
				{
					throw new Exception("No \\end{document} for \\documentclass");
				}

				mathSize = ParseMathSize(text.JavaSubstring(classIndex+documentClassTag.Length, beginIndex)); // There may be a size
				text = text.JavaSubstring(beginIndex+beginDocumentTag.Length, endIndex);
			}
			else if (beginIndex > -1)
			{
				if (endIndex == -1)
				{
					throw new Exception("No \\end{document} for \\begin{document}");
				}
				text = text.JavaSubstring(beginIndex+beginDocumentTag.Length, endIndex);
			}

			text = WJ.eL(text);
			text = WJ.fL(text, "\n\n", "\\newline");
			text = WJ.fL(text, "\r\r", "\\newline");
			text = WJ.fL(text, "\n\r\n\r", "\\newline");
			text = WJ.fL(text, "\r\n\r\n", "\\newline");
			
			text = WJ.fL(text, "\\\\", "\\newline");
			text = WJ.fL(text, "\n", " ");
			text = WJ.fL(text, "\t", " ");
			text = WJ.fL(text, "  ", " ");
			LatexText e = new LatexText();
			e.cD(text);

			this.us().add(e);
			this.cD(null);
		}

		/// <summary>
		/// Extract the mathsize from documentclass
		/// </summary>
		private string ParseMathSize(string options)
		{
			// Only an option block that starts right after \documentclass counts:
			// "[12pt]{article}" gives "12pt", but " [12pt]" with a leading space, or "[12pt" with
			// no "]", gives null.
			if (options.JavaIndexOf("[") == 0) // e.g [12pt]
			{
				int open = options.JavaIndexOf("[");
				int close = options.JavaIndexOf("]");

				if (close > -1)
				{
					return options.JavaSubstring(open+1, close);
				}
			}
			return null;
		}

		public override void oN()
		{
			UnwrapSingleLine();
			
			AssignTags();

			eO();
		}
		
		/// <summary>
		/// Assign a label to each tagged line
		/// </summary>
		private void AssignTags()
		{
			XP lines = this.us();
			for (int n = 0; n < lines.size(); n++)
			{
				LatexNode line = (LatexNode) lines.get(n);

				if (line is LatexMathMode)
				{
					LatexMathMode yk = (LatexMathMode) line;
					if (yk.gO())
					{
						// Labels are taken in document order. Any tagged line switches ToMathML to the
						// table layout.
						hasTags = true;
						yk.lD(tagSource.bP());
					}
				}
			}
		}

		private void UnwrapSingleLine()
		{
			XP lines = this.us();

			// Only a document whose sole child is an untagged math line is unwrapped; the line is
			// handed to aO and dropped from the list, so it never reaches the table layout.
			if (lines.size() == 1)
			{
				LatexNode line = (LatexNode) lines.get(0);

				if (line is LatexMathMode)
				{
					LatexMathMode yk = (LatexMathMode) line;

					if (! yk.gO()) // A single line with no tag
					{
						aO(line);
						lines.remove(0);
					}
				}
			}
		}

		public override string rN()
		{
			AQ sb = new AQ("");
			string xmlns = base.rN();

			sb.append(xmlns);
			if (Tw().gP() != null)
			{
				sb.append(" display='inline'");
			}
			sb.append(this.sN());
			return sb.ex();
		}
		
		public virtual string sN()
		{
			// A mathSize of "12pt" yields " mathsize='12pt'"; with no size the attribute is left
			// out entirely.
			if (mathSize != null)
			{
				return " mathsize='" + mathSize + "'";
			}
			else
			{
				return "";
			}
		}

		public override string ToMathML(int s8)
		{
			AQ sb = new AQ("");

			sb.append(fw(s8) + "<math" + this.rN() + ">\n");

			if (hasTags)
			{
				// all use a single mtable for alignment
				sb.append(fw(s8 + 1) + "<mtable columnalign='left'>\n");
				// Holds consecutive untagged lines until a tagged line or the end of the loop
				// writes them out as one row.
				XP untagged = new JavaArrayList();

				XP lines = this.us();
				for (int n = 0; n < lines.size(); n++)
				{
					LatexNode line = (LatexNode) lines.get(n);
					AppendLine(sb, s8, line, untagged);
				}
				AppendUntaggedRow(sb, s8, untagged);
				sb.append(fw(s8 + 1) + "</mtable>\n");
			}
			else
			{
				bO(sb, s8);
			}

			sb.append(fw(s8) + "</math>\n");
			
			return sb.ex();
		}

		private void AppendLine(AQ sb, int s8, LatexNode line, XP untagged)
		{
			if (line is LatexMathMode)
			{
				LatexMathMode yk = (LatexMathMode) line;

				if (yk.gO()) // tagged
				{
					// Flushing before the labelled row keeps document order: untagged A and B,
					// then tagged T, then untagged C give mtr(A B), mlabeledtr(T), mtr(C).
					// Clearing stops A and B from being written again.
					AppendUntaggedRow(sb, s8, untagged); // flush
					untagged.clear();
					AppendTaggedRow(sb, s8, yk);
				}
				else // not tagged
				{
					untagged.add(line);
				}
			} 
			else
			{
				untagged.add(line);
			}
		}

		/// <summary>
		/// Output a tagged Math Element
		/// </summary>
		private void AppendTaggedRow(AQ sb, int s8, LatexMathMode line)
		{
			sb.append(fw(s8+2) + "<mlabeledtr>\n");
			sb.append(fw(s8+3) + "<mtd>\n");
			// MathML reads the first cell of an mlabeledtr as the label and the following cell as
			// the row content.
			sb.append(fw(s8+4) + line.kD() + "\n");
			sb.append(fw(s8+3) + "</mtd>\n");
			sb.append(fw(s8+3) + "<mtd>\n");
			sb.append(line.ToMathML(s8+4));
			sb.append(fw(s8+3) + "</mtd>\n");
			sb.append(fw(s8+2) + "</mlabeledtr>\n");
		}
		
		/// <summary>
		/// Output untagged Math Elements
		/// </summary>
		private void AppendUntaggedRow(AQ sb, int s8, XP untagged)
		{
			// An empty list writes nothing, so two tagged lines in a row add no empty mtr between
			// them.
			if (untagged.size() > 0)
			{
				sb.append(fw(s8+2) + "<mtr>\n");
				sb.append(fw(s8+3) + "<mtd>\n");

				for (int n = 0; n < untagged.size(); n++)
				{
					LatexNode line = (LatexNode) untagged.get(n);
					sb.append(line.ToMathML(s8+4));
				}

				sb.append(fw(s8+3) + "</mtd>\n");
				sb.append(fw(s8+2) + "</mtr>\n");
			}
		}
	}
}
