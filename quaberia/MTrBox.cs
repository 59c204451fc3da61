/*
 * Lays out one row of cells for MTableBox using arrays the table owns and passes in. Horizontal
 * placement, vertical placement and separator lines all index those arrays by rowIndex or column.
 * lW, mW and oW must therefore be called before spannedHeight, spannedWidth or tW run. pW changes
 * the table's height array in place and returns it.
 */
using System;

namespace quaberia
{

	public class MTrBox : LayoutBox
	{

		private TableRowElement rowElement;
		/// <summary>
		/// Set by lW; selects this row's entries in the height and spacing arrays.
		/// </summary>
		private int rowIndex;
		/// <summary>
		/// Same array object as the table's rowSpacing.
		/// </summary>
		private int[] rowSpacings;
		private int[] columnSpacings;

		public MTrBox(MathMLElement E1, LayoutBox raa) : base(E1, raa)
		{
			rowElement = (TableRowElement) GetElement();
		}

		/// <summary>
		/// Includes placeholders and filler cells the table has inserted.
		/// </summary>
		public virtual int NQ()
		{
			return GetLayout().zT().size();
		}

		/// <summary>
		/// Walks the columns left to right, or right to left when Direction() is "rtl",
		/// accumulating an x offset for each cell. The alignment source is the cell's own hA(),
		/// then the row's list, then the table's.
		/// </summary>
		public virtual void fW(int[] nca, int[] oca, int bba, string[] fda)
		{
			MathLayoutManager box = GetLayout();
			if (rowElement.hA() != null)
			{
				// A row-level attribute replaces the table's whole default list.
				fda = SplitAttributeList(rowElement.hA(), nca.Length);
			}
			int count = nca.Length;
			int offset = 0;
			LayoutBox previous = null;
			for (int index = 0; index < count; index++)
			{
				int column = index;
				if ("rtl".Equals(Direction()))
				{
					column = count - 1 - index;
				}
				LayoutBox cell = (LayoutBox) box.zT().@get(column);
				SpannedCellBox previousSpan;
				if (previous != null && previous is SpannedCellBox)
				{
					previousSpan = (SpannedCellBox) previous;
					// A placeholder with yV() set adds no spacing of its own; the next real cell
					// adds the spacing of the column before it. In rtl that cell is the spanning
					// cell itself, which adds its spacing after it instead.
					if (previousSpan.yV() && !(cell is SpannedCellBox) && !"rtl".Equals(Direction()))
					{
						offset += oca[column - 1];
					}
				}
				cell.DU(offset);
				MTdBox cellBox = (MTdBox) cell;
				TableCellElement cellElement = (TableCellElement) cellBox.GetElement();
				// Alignments other than left, right, center or null set no insets, so the cell
				// keeps its own width.
				string align = cellElement.hA();
				if (align == null)
				{
					align = fda[column];
				}
				// Cells whose OV() exceeds 1 align within spannedWidth, which covers their columns
				// plus the spacing between them.
				if (cellBox.OV() > 1)
				{
					int spanWidth = spannedWidth(column, nca, cellBox.OV());
					if (isStartAligned(align))
					{
						cell.SetInsetRight(spanWidth - cell.Ou());
					}
					else if (isEndAligned(align))
					{
						cell.GetLayout().qT(spanWidth - cell.Ou());
					}
					else if (align == null || "center".Equals(align))
					{
						cell.GetLayout().qT((spanWidth - cell.Ou()) / 2);
						cell.SetInsetRight((spanWidth - cell.Ou()) / 2);
					}
				}
				else if (isStartAligned(align))
				{
					cell.SetInsetRight(nca[column] - cell.Ou());
				}
				else if (isEndAligned(align))
				{
					cell.GetLayout().qT(nca[column] - cell.Ou());
				}
				else if (align == null || "center".Equals(align))
				{
					// Centring splits the slack: a 40-wide column holding a 30-wide cell gets 5 on
					// each side, while a 29-wide cell gets 5 and 5 and loses one.
					cell.GetLayout().qT((nca[column] - cell.Ou()) / 2);
					cell.SetInsetRight((nca[column] - cell.Ou()) / 2);
				}
				// Measured after the insets are set, so the Ou() used below includes them.
				cell.MeasureWidth();
				// A spanning cell advances by its own Ou(), and adds its column spacing only under
				// rtl. A placeholder whose yV() is false advances by column width plus spacing. A
				// yV() placeholder advances nothing.
				if (cellBox.OV() > 1)
				{
					offset += cell.Ou() + ("rtl".Equals(Direction()) ? oca[column] : 0);
				}
				else if (cell is SpannedCellBox)
				{
					SpannedCellBox spanCell = (SpannedCellBox) cell;
					if (!spanCell.yV())
					{
						offset = offset + nca[column] + oca[column];
					}
				}
				else
				{
					offset = offset + cell.Ou() + oca[column];
				}
				previous = cell;
			}
			// previous is the last cell visited, which is column 0 under rtl.
			SetInsetRight(bba - previous.CU() - previous.Ou());
			MeasureWidth();
		}

		private bool isStartAligned(string T2)
		{
			// Under rtl the meanings mirror: "right" aligns to the start and "left" to the end.
			if ("rtl".Equals(Direction()))
			{
				if ("right".Equals(T2))
				{
					return true;
				}
			}
			else if ("left".Equals(T2))
			{
				return true;
			}
			return false;
		}

		private bool isEndAligned(string T2)
		{
			if ("rtl".Equals(Direction()))
			{
				if ("left".Equals(T2))
				{
					return true;
				}
			}
			else if ("right".Equals(T2))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// gda is the table's row-align value; the row's own kz() overrides it, and each cell's
		/// kz() overrides both.
		/// </summary>
		public virtual void iW(string gda, string l4, int[] Pca)
		{
			MathLayoutManager box = GetLayout();
			if (box.zT().size() == 0)
			{
				return;
			}
			if (rowElement.kz() != null)
			{
				gda = rowElement.kz();
			}
			box.vT(0);
			box.kT();
			normalizeTops();
			// rowHeight comes from the table's final heights, so it can exceed this row's own
			// measured Pu().
			int rowHeight = Pca[rowIndex];
			int boxHeight = Pu();
			box.rT((rowHeight - boxHeight) / 2);
			box.FT(rowHeight);
			box.HT(rowHeight / 2);
			for (int index = 0; index < box.zT().size(); index++)
			{
				LayoutBox child = (LayoutBox) box.zT().@get(index);
				MTdBox cell = (MTdBox) child;
				TableCellElement cellElement = (TableCellElement) cell.GetElement();
				string align = cellElement.kz();
				if (align == null)
				{
					align = gda;
				}
				int cellHeight = cell.Pu();
				int cellAxis = cell.GT();
				// A cell whose fB() exceeds 1 aligns within spannedHeight: bottom, top, or centred
				// for any other value.
				if (cell.fB() > 1)
				{
					int spanHeight = spannedHeight(Pca, cell.fB());
					if ("bottom".Equals(align))
					{
						cell.FU(spanHeight - cellHeight);
					}
					else if ("top".Equals(align))
					{
						cell.FU(0);
					}
					else
					{
						cell.FU((spanHeight - cellHeight) / 2);
					}
				}
				else if (align == null || "axis".Equals(align))
				{
					// With rowHeight 30 and a 20-high cell, "center" gives 5 and "bottom" gives
					// 10; an unrecognised value leaves the cell's position unchanged.
					cell.FU(box.GT() - cellAxis);
				}
				else if ("center".Equals(align))
				{
					cell.FU((rowHeight - cellHeight) / 2);
				}
				else if ("bottom".Equals(align))
				{
					cell.FU(rowHeight - cellHeight);
				}
				else if ("top".Equals(align))
				{
					cell.FU(0);
				}
			}
			// Only the first child whose IT() differs from BoxFactory.Unset sets JT; later children are not
			// consulted.
			for (int index = 0; index < box.zT().size(); index++)
			{
				LayoutBox child = (LayoutBox) box.zT().@get(index);
				if (child.IT() != BoxFactory.Unset)
				{
					box.JT(child.EU() + child.IT());
					return;
				}
			}
		}

		public virtual void jW(int[] nca)
		{
			MathLayoutManager box = GetLayout();
			// Needs nca to be at least as long as the cell list.
			for (int i = 0; i < box.zT().size(); i++)
			{
				LayoutBox cell = (LayoutBox) box.zT().@get(i);
				cell.StretchToWidth(nca[i]);
			}
		}

		public virtual int kW()
		{
			return rowIndex;
		}

		public virtual void lW(int hda)
		{
			this.rowIndex = hda;
		}

		public virtual int[] GV()
		{
			return rowSpacings;
		}

		public virtual void mW(int[] Xca)
		{
			this.rowSpacings = Xca;
		}

		public virtual int[] nW()
		{
			return columnSpacings;
		}

		public virtual void oW(int[] ida)
		{
			this.columnSpacings = ida;
		}

		public override void MeasureHeight()
		{
			MathLayoutManager box = GetLayout();
			// Cells with fB() above 1 and placeholders count as 0, so rows spanned by a tall cell
			// are sized only by their own cells.
			int maxBottom = 0;
			for (int i = 0; i < box.zT().size(); i++)
			{
				MTdBox cell = (MTdBox) box.zT().@get(i);
				int bottom = cell.EU() + cell.Pu();
				if (cell.fB() > 1)
				{
					bottom = 0;
				}
				else if (cell is SpannedCellBox)
				{
					bottom = 0;
				}
				if (bottom > maxBottom)
				{
					maxBottom = bottom;
				}
			}
			for (int j = 0; j < box.dD().size(); j++)
			{
				Drawable line = (Drawable) box.dD().@get(j);
				if (line.EU() + line.Pu() > maxBottom)
				{
					maxBottom = line.EU() + line.Pu();
				}
			}
			// Bottoms of 12 and 18 with a bottom inset of 2 give 20.
			maxBottom += InsetBottom();
			box.FT(maxBottom);
		}

		public virtual int[] pW(int[] Pca, bool jda)
		{
			MathLayoutManager box = GetLayout();
			for (int i = 0; i < box.zT().size(); i++)
			{
				MTdBox cell = (MTdBox) box.zT().@get(i);
				// Rows 10 and 10 with spacing 4 give a span of 24, so a 40-high cell adds 8 to
				// each row and the span becomes 40.
				if (cell.fB() > 1)
				{
					int cellHeight = cell.Pu();
					int spanHeight = spannedHeight(Pca, cell.fB());
					if (cellHeight > spanHeight)
					{
						int extra = (cellHeight - spanHeight) / cell.fB();
						// With jda, the increase goes to every row so equal heights stay equal.
						if (jda)
						{
							for (int j = 0; j < Pca.Length; j++)
							{
								Pca[j] = Pca[j] + extra;
							}
						}
						else
						{
							for (int k = rowIndex; k < rowIndex + cell.fB(); k++)
							{
								Pca[k] = Pca[k] + extra;
							}
						}
					}
				}
			}
			return Pca;
		}


		/// <summary>
		/// Sums span heights from rowIndex plus the span-1 gaps between them: heights {10, 12} with
		/// gap 3 give 25.
		/// </summary>
		private int spannedHeight(int[] heights, int span)
		{
			int total = 0;
			for (int i = 0; i < span; i++)
			{
				total += heights[rowIndex + i];
			}
			for (int j = 0; j < span - 1; j++)
			{
				total += rowSpacings[rowIndex + j];
			}
			return total;
		}

		/// <summary>
		/// Same sum as spannedHeight, but over columns starting at start.
		/// </summary>
		private int spannedWidth(int start, int[] widths, int span)
		{
			int total = 0;
			for (int i = 0; i < span; i++)
			{
				total += widths[start + i];
			}
			for (int j = 0; j < span - 1; j++)
			{
				total += columnSpacings[start + j];
			}
			return total;
		}

		/// <summary>
		/// Shifts every child and drawable so the smallest EU() among single-row cells and
		/// drawables becomes 0, and returns the shift amount.
		/// </summary>
		private int normalizeTops()
		{
			MathLayoutManager box = GetLayout();
			int top = -BoxFactory.Unset;
			for (int i = 0; i < box.zT().size(); i++)
			{
				MTdBox cell = (MTdBox) box.zT().@get(i);
				if (cell.fB() <= 1 && cell.EU() < top)
				{
					top = cell.EU();
				}
			}
			for (int j = 0; j < box.dD().size(); j++)
			{
				Drawable line = (Drawable) box.dD().@get(j);
				if (line.EU() < top)
				{
					top = line.EU();
				}
			}
			if (top != 0)
			{
				for (int k = 0; k < box.zT().size(); k++)
				{
					LayoutBox child = (LayoutBox) box.zT().@get(k);
					child.FU(child.EU() - top);
				}
				for (int l = 0; l < box.dD().size(); l++)
				{
					Drawable line = (Drawable) box.dD().@get(l);
					line.NW(-top);
				}
			}
			return top;
		}

		public virtual XP sW(string EX, int lda, int mda, int nda, string oda, int[] Oca, int[] oca)
		{
			XP result = new JavaArrayList();
			MathLayoutManager box = GetLayout();
			for (int i = 0; i < box.zT().size(); i++)
			{
				MTdBox cell = (MTdBox) box.zT().@get(i);
				int left = lda;
				int right = left + Oca[i] + oca[i];
				// The x position still advances to right even when no line is drawn for this cell.
				bool drawLine = canDrawRowLine(cell);
				if (drawLine)
				{
					int halfWidth = nda / 2;
					int extra = 0;
					// extra adds 1 to the end coordinate when nda exceeds FN.LR().
					if (nda > FN.LR())
					{
						extra = 1;
					}
					LineDrawable line = new LineDrawable();
					line.iE(EX);
					line.LW(false);
					line.aw(nda);
					line.Qs(F.Lt(oda, 0));
					line.DU(left);
					line.FU(mda + halfWidth);
					line.PW(right - 1 + extra);
					line.RW(mda + halfWidth);
					result.add(line);
				}
				lda = right;
			}
			return result;
		}

		public virtual XP tW(string[] pda, int qda, int lda, int mda, int[] rda, string[] sda, int[] Oca, int[] oca, int[] Pca, int Pba, int Rba)
		{
			XP result = new JavaArrayList();
			// The first row's top extends by Rba, and the last row's bottom extends by half its
			// own spacing. Other rows extend each way by half the previous gap.
			int top = mda;
			int bottom = mda + Pca[rowIndex];
			if (rowIndex > 0)
			{
				top -= rowSpacings[rowIndex - 1] / 2;
				bottom += rowSpacings[rowIndex - 1] / 2;
			}
			else
			{
				top -= Rba;
				bottom += rowSpacings[rowIndex] / 2;
			}
			if (rowIndex == qda - 1)
			{
				bottom += rowSpacings[rowIndex] / 2;
			}
			MathLayoutManager box = GetLayout();
			// Stops one before the last cell, so lines appear only between columns.
			for (int i = 0; i < box.zT().size() - 1; i++)
			{
				MTdBox cell = (MTdBox) box.zT().@get(i);
				// Moves to the middle of the gap after column i, adding Pba once; with Pba 3,
				// width 20 and spacing 6, the first line sits at 26 plus half its width.
				lda = lda + Oca[i] + oca[i] / 2;
				if (i == 0)
				{
					lda += Pba;
				}
				string lineStyle = pda[i];
				if (lineStyle != null && !"none".Equals(lineStyle))
				{
					bool drawLine = canDrawColumnLine(cell);
					if (drawLine)
					{
						int halfWidth = rda[i] / 2;
						int extra = 0;
						if (rda[i] > FN.LR())
						{
							extra = 1;
						}
						LineDrawable line = new LineDrawable();
						line.iE(lineStyle);
						line.LW(false);
						line.aw(rda[i]);
						line.Qs(F.Lt(sda[i], 0));
						line.DU(lda + halfWidth);
						line.FU(top);
						line.PW(lda + halfWidth);
						line.RW(bottom + extra);
						result.add(line);
					}
				}
				// Adds the rest of the gap so odd spacings keep their full total.
				lda += oca[i] - oca[i] / 2;
			}
			return result;
		}

		/// <summary>
		/// Skips cells whose fB() exceeds 1, and placeholders whose PV() minus their origin's PV()
		/// is below origin.fB() - 1.
		/// </summary>
		private bool canDrawRowLine(MTdBox td)
		{
			if (td.fB() > 1)
			{
				return false;
			}
			if (td is SpannedCellBox)
			{
				SpannedCellBox span = (SpannedCellBox) td;
				MTdBox origin = span.xV();
				if (td.PV() - origin.PV() < origin.fB() - 1)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// The column-line counterpart of canDrawRowLine, using OV() and RV() instead.
		/// </summary>
		private bool canDrawColumnLine(MTdBox td)
		{
			if (td.OV() > 1)
			{
				return false;
			}
			if (td is SpannedCellBox)
			{
				SpannedCellBox span = (SpannedCellBox) td;
				MTdBox origin = span.xV();
				if (td.RV() - origin.RV() < origin.OV() - 1)
				{
					return false;
				}
			}
			return true;
		}
	}
}
