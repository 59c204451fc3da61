/*
 * Lays out an mtable in two passes. The constructor reads the spacing and align attributes first.
 * PlaceChildren pads every row to a common cell count and derives column widths, then hands them
 * to each MTrBox; it stops early while IsDirty() reports true. On a later call it derives row
 * heights and places the rows from top to bottom. FindAxis and FindBaseline choose a reference row
 * from alignType and alignRow. WT turns the stored widths, heights and spacings into line shapes
 * appended to box.dD().
 */
using System;

/**
 * <p>テーブル組版環境を表す。</p>
 */
namespace quaberia
{
	/// <summary>
	/// Table layout box: PlaceChildren sizes and places rows, QT and FindBaseline choose the reference point from the
	/// align attribute, WT emits cell and separator shapes. PlaceChildren must run before WT, which reads
	/// columnWidths, rowHeights and rowSpacing.
	/// </summary>
	public class MTableBox : LayoutBox
	{

		/// <summary>
		/// Cast of GetElement(); every table attribute read below comes from it.
		/// </summary>
		private TableElement tableElement;

		/// <summary>
		/// Its zT() list is read as the table's rows, and each entry is cast to MTrBox.
		/// </summary>
		private MathLayoutManager box;

		/// <summary>
		/// Set by CountColumns to the widest row's cell count after padding; WT reuses it to size
		/// its column attribute arrays.
		/// </summary>
		private int columnCount;

		private int[] columnWidths;

		private int[] rowHeights;

		private int[] columnSpacing;

		private int[] rowSpacing;

		private string alignType;

		/// <summary>
		/// Stays 0 when the align text has no comma. Positive values pick a row counted from 1 at
		/// the top. Negative values count from the bottom, so -1 with 4 rows selects index 3, while
		/// -4 with 4 rows matches neither case and falls back to the default.
		/// </summary>
		private int alignRow;

		/// <summary>
		/// False until the first width pass has stretched the cells, so a repeated PlaceChildren
		/// call skips that pass.
		/// </summary>
		private bool widthsApplied;


		//オブジェクトの生成
		public MTableBox(MathMLElement E1, LayoutBox raa) : base(E1, raa)
		{
			// SetTableSpacing must run here because PlaceChildren and WT read InsetTop() and
			// InsetLeft() from the values it sets.
			tableElement = (TableElement)GetElement();
			box = GetLayout();
			SetTableSpacing();
			ParseAlign();
		}

		/// <summary>
		/// Splits the processed align text at its first comma, so "top,-1" gives alignType "top"
		/// and parses "-1" for alignRow.
		/// </summary>
		private void ParseAlign()
		{
			if (tableElement.ox() != null)
			{
				string str = tableElement.ox();
				str = WJ.fL(str, " ", "");
				// With no comma, the whole text becomes alignType and alignRow keeps its previous
				// value.
				if (StringEx.JavaIndexOf(str, ",") == -1)
				{
					alignType = str;
					return;
				}
				alignType = StringEx.JavaSubstring(str, 0, StringEx.JavaIndexOf(str, ","));
				string rowText = StringEx.JavaSubstring(str, StringEx.JavaIndexOf(str, ",") + 1, str.Length);
				// FN.QR receives the text after the comma, with 0 as its second argument.
				alignRow = FN.QR(rowText, 0);
			}
		}

		//単体ボックスの必要サイズ設定
		public override void PlaceChildren()
		{

			//列数カウント
			columnCount = CountColumns();
			//既存幅属性群配列
			string[] widthAttributes = SplitAttributeList(tableElement.pA(), columnCount);
			//列間隔配列
			columnSpacing = AttributeListToPixels(tableElement.lA(), columnCount, tableElement.Tw().rI());
			//行間隔配列
			rowSpacing = AttributeListToPixels(tableElement.wx(), box.zT().size(), tableElement.Tw().rI());

			//各セルに行間配列と列間配列を設定
			int i;
			MTrBox row;
			// Every row stores the same two spacing arrays, not per-row copies, plus its own index
			// from lW. spannedHeight, spannedWidth and tW use that index to read these arrays.
			for (i = 0; i < box.zT().size(); i++)
			{
				row = (MTrBox)box.zT().@get(i);
				row.mW(rowSpacing);
				row.oW(columnSpacing);
				row.lW(i);
			}

			//幅属性ベース列幅配列
			columnWidths = ComputeColumnWidths(columnCount, columnSpacing);

			//第2パスフラグ

			//幅属性群配列の列数変換
			if (!widthsApplied)
			{
				// Each row passes columnWidths[j] to StretchToWidth for each of its cells, which
				// relies on CountColumns having given every row exactly columnCount cells.
				int j;
				MTrBox widthRow;
				for (j = 0; j < box.zT().size(); j++)
				{
					widthRow = (MTrBox)box.zT().@get(j);
					widthRow.jW(columnWidths);
				}
				// Set before the mU() check so a second call to PlaceChildren skips straight to the height
				// pass.
				widthsApplied = true;

				// On this early return, rowHeights and the row positions are not computed for this
				// call.
				if (IsDirty())
				{
					return; //パス終了
				}
			}

			//全テーブルセルを含むテーブルの列幅再設定
			int tableWidth = SumColumnWidths(widthAttributes, columnWidths, columnSpacing);
			//テーブル個数要素群配列
			string[] rowAttributes = (string[]) SplitAttributeList(tableElement.kz(), box.zT().size());
			//表要素幅属性配列
			string[] columnAttributes = SplitAttributeList(tableElement.hA(), columnCount);

			//1のテーブルの高さ取得
			int rowCount = box.zT().size();
			// Each row measures its height from single-row cells only, so cells spanning rows are
			// handled afterwards by pW.
			rowHeights = new int[rowCount];
			int k;
			MTrBox heightRow;
			for (k = 0; k < box.zT().size(); k++)
			{
				heightRow = (MTrBox)box.zT().@get(k);
				heightRow.MeasureHeight();
				rowHeights[k] = heightRow.Pu();
			}

			// Only the exact string "true" enables equal rows; the same attribute is also passed
			// to every row's iW.
			bool equalRows = false;
			if ("true".Equals(tableElement.vA()))
			{
				equalRows = true;
			}
			int maxHeight, o, n;
			if (equalRows)
			{
				// Every row takes the tallest height, so {10, 25, 15} becomes {25, 25, 25}.
				maxHeight = 0;
				for (o = 0; o < rowHeights.Length; o++)
				{
					if (rowHeights[o] > maxHeight)
					{
						maxHeight = rowHeights[o];
					}
				}
				for (n = 0; n < rowHeights.Length; n++)
				{
					rowHeights[n] = maxHeight;
				}
			}


			int q;
			MTrBox adjustRow;
			// Rows are processed in order on one shared array, so each row's pW sees heights
			// already grown by earlier rows. With equalRows, pW adds each increase to every row,
			// which keeps the rows equal.
			for (q = 0; q < box.zT().size(); q++)
			{
				adjustRow = (MTrBox)box.zT().@get(q);
				rowHeights = adjustRow.pW(rowHeights, equalRows);
			}
			// Rows stack downward from the top inset.
			int y = InsetTop(); //テーブル列基準点

			int s;
			MTrBox placeRow;
			// Each row first aligns its cells horizontally within tableWidth and vertically within
			// its row height, and is then positioned at y and the left inset.
			for (s = 0; s < box.zT().size(); s++)
			{
				placeRow = (MTrBox)box.zT().@get(s);
				placeRow.fW(columnWidths, columnSpacing, tableWidth, columnAttributes); //セル内部組版用フォント構造体配列行列生成
				placeRow.iW(rowAttributes[s], tableElement.vA(), rowHeights);
				placeRow.FU(y);
				placeRow.DU(InsetLeft());
				// Advances past the row and the spacing below it: with top inset 2, heights {10,
				// 12} and spacing {4, 4}, the rows start at 2 and 16.
				y = y + rowHeights[s] + rowSpacing[s];
			}
		}

		//X座標
		public override void FindAxis()
		{
			// The row selection matches FindBaseline; only "axis" and "center" consult alignRow
			// here.
			int rowCount = box.zT().size();

			if ("axis".Equals(alignType) || "center".Equals(alignType))
			{
				if ((alignRow > 0) && (alignRow <= rowCount))
				{
					//行指定
					MTrBox row = (MTrBox)box.zT().@get(alignRow - 1);
					// box.HT receives the selected row's EU() plus its GT().
					box.HT(row.EU() + row.GT());
					return;
				}

				if (alignRow < 0 && rowCount + alignRow > 0)
				{
					//行指定
					MTrBox row = (MTrBox)box.zT().@get(rowCount + alignRow);
					box.HT(row.EU() + row.GT());
					return;
				}

			}

			// Every other case, including a null alignType or an out-of-range row, passes half of
			// box.ET() to HT.
			box.HT(box.ET() / 2);

		}
		//Y座標
		public override void FindBaseline()
		{
			// Checks baseline, top and bottom in that order, each using the same two row-selection
			// tests as FindAxis.
			int rowCount = box.zT().size();

			//baseline指定
			if ("baseline".Equals(alignType))
			{
				if ((alignRow > 0) && (alignRow <= rowCount))
				{
					//行指定
					MTrBox row = (MTrBox)box.zT().@get(alignRow - 1);
					// A row whose IT() equals BoxFactory.Unset sets no Y position, and the method still
					// returns without a fallback.
					if (row.IT() != BoxFactory.Unset)
					{
						box.JT(row.EU() + row.IT());
					}
					return;
				}
				if (alignRow < 0 && rowCount + alignRow > 0)
				{
					//負の値の場合
					MTrBox row = (MTrBox)box.zT().@get(rowCount + alignRow);
					if (row.IT() != BoxFactory.Unset)
					{
						box.JT(row.EU() + row.IT());
					}
					return;
				}
			}

			//top指定
			if ("top".Equals(alignType))
			{
				// The top and bottom branches also leave JT unset when the chosen row's IT() is
				// Unset, even though they pass EU() or Pu() rather than IT().
				if ((alignRow > 0) && (alignRow <= rowCount))
				{
					//行指定
					MTrBox row = (MTrBox)box.zT().@get(alignRow - 1);
					if (row.IT() != BoxFactory.Unset)
					{
						box.JT(row.EU());
					}
					return;
				}
				if (alignRow < 0 && rowCount + alignRow > 0)
				{
					//負の値の場合
					MTrBox row = (MTrBox)box.zT().@get(rowCount + alignRow);
					if (row.IT() != BoxFactory.Unset)
					{
						box.JT(row.EU());
					}
					return;
				}
				// "top" without a valid row passes 0 to JT.
				box.JT(0);
				return;
			}

			//bottom指定
			if ("bottom".Equals(alignType))
			{
				if ((alignRow > 0) && (alignRow <= rowCount))
				{
					//行指定
					MTrBox row = (MTrBox)box.zT().@get(alignRow - 1);
					if (row.IT() != BoxFactory.Unset)
					{
						box.JT(row.EU() + row.Pu());
					}
					return;
				}
				if (alignRow < 0 && rowCount + alignRow > 0)
				{
					//負の値の場合
					MTrBox row = (MTrBox)box.zT().@get(rowCount + alignRow);
					if (row.IT() != BoxFactory.Unset)
					{
						box.JT(row.EU() + row.Pu());
					}
					return;
				}
				// "bottom" without a valid row passes box.ET() to JT.
				box.JT(box.ET());
				return;
			}

			//デフォルトはaxis
			box.JT(BoxFactory.Unset);

		}

		//単体ボックスletter内文字位置設定
		public override void FindSuperscriptLine()
		{

			// box.LT receives box.ET() unchanged.
			box.LT(box.ET());

		}

		//単体ボックスletter内組版位置補正表示文字列設定
		public override void WT()
		{
			//列間隔配列
			string[] columnAligns = SplitAttributeList(tableElement.jA(), columnCount);
			// Column attribute lists are sized to columnCount; row lists and widths are sized to
			// the row count.
			string[] columnLines = SplitAttributeList(tableElement.lC(), columnCount);
			int[] columnLineWidths = AttributeListToPixels(tableElement.nC(), columnCount, tableElement.Tw().rI());

			//行間隔配列
			int rowCount = box.zT().size();
			string[] rowLines = SplitAttributeList(tableElement.dB(), rowCount);
			string[] rowLineStyles = SplitAttributeList(tableElement.tC(), rowCount);
			int[] rowLineWidths = AttributeListToPixels(tableElement.vC(), rowCount, tableElement.Tw().rI());

			// x stays 0 throughout; horizontal offsets come from the widths and insets passed to
			// each row.
			int y = InsetTop();
			int x = 0;
			MTrBox row;
			XP cellShapes;
			int i;
			for (int rowIndex = 0; rowIndex < rowCount; rowIndex++)
			{
				row = (MTrBox)box.zT().@get(rowIndex);

				//テーブルの各要素内の図形を配置
				cellShapes = row.tW(columnAligns, rowCount, x, y, columnLineWidths, columnLines, columnWidths, columnSpacing, rowHeights, InsetLeft(), InsetTop());

				for (i = 0; i < cellShapes.size(); i++)
				{
					box.dD().@add(cellShapes.@get(i));
				}

				// Moves y to the middle of the gap below this row so that a row line is drawn
				// centred in it.
				y = y + rowHeights[rowIndex] + rowSpacing[rowIndex] / 2;

				//行間描画した場合は次の描画Yをその分アップ
				if (rowIndex < rowCount - 1)
				{
					// Row lines are drawn only between rows, never after the last one; a null or
					// "none" entry draws nothing.
					string lineType = rowLines[rowIndex];
					if (lineType != null && !"none".Equals(lineType))
					{
						XP lineShapes = row.sW(lineType, x, y, rowLineWidths[rowIndex], rowLineStyles[rowIndex], columnWidths, columnSpacing);
						int j;

						for (j = 0; j < lineShapes.size(); j++)
						{
							box.dD().@add(lineShapes.@get(j));
						}
					}
				}

				// Adds the rest of the gap, so an odd spacing is not lost: with 5, y moves by 2
				// before the line and 3 after it.
				y += rowSpacing[rowIndex] - rowSpacing[rowIndex] / 2;
			}
		}

		//テーブル要素属性設定
		private void SetTableSpacing()
		{
			// Without the attribute, the insets keep whatever values the base class gives them.
			if (tableElement.zA() == null)
			{
				return;
			}
			//文字列解析
			string spacingText = tableElement.zA();
			spacingText = WJ.fL(spacingText, "  ", " ");
			// Each part is converted with M.dv against tableElement.Tw().rI() and truncated to
			// int. A count of parts other than 1, 2 or 4 sets no insets.
			string[] parts = spacingText.Split(' ');

			//1個の場合は左右に等価に配分
			int top, bottom, left, right;
			// One value sets all four insets.
			if (parts.Length == 1)
			{
				top = (int) M.dv(parts[0], tableElement.Tw().rI());
				this.SetInsetLeft(top);
				this.SetInsetRight(top);
				this.SetInsetTop(top);
				this.SetInsetBottom(top);
				return;
			}
			// With two values, the first sets left and right and the second sets top and bottom.
			if (parts.Length == 2)
			{
				//左右に配分
				top = (int) M.dv(parts[0], tableElement.Tw().rI());
				left = (int) M.dv(parts[1], tableElement.Tw().rI());
				this.SetInsetLeft(top);
				this.SetInsetRight(top);
				this.SetInsetTop(left);
				this.SetInsetBottom(left);
			}


			//top,bottom,left,right
			if (parts.Length == 4)
			{
				// Four values are read in the order top, bottom, left, right.
				top = (int) M.dv(parts[0], tableElement.Tw().rI());
				bottom = (int) M.dv(parts[1], tableElement.Tw().rI());
				left = (int) M.dv(parts[2], tableElement.Tw().rI());
				right = (int) M.dv(parts[3], tableElement.Tw().rI());

				this.SetInsetLeft(left);
				this.SetInsetRight(right);
				this.SetInsetTop(top);
				this.SetInsetBottom(bottom);
			}
		}

		private int SumColumnWidths(string[] widthAttributes, int[] widths, int[] spacing)
		{
			// Adds spacing only between adjacent columns: widths {30, 40, 20} with spacing {5, 6,
			// 7} give 30+5+40+6+20 = 101.
			int total = 0;
			for (int i = 0; i < widths.Length; i++)
			{
				if (i > 0)
				{
					total += spacing[i - 1];
				}
				total += widths[i];
			}
			return total;
		}

		private int[] ComputeColumnWidths(int count, int[] spacing)
		{
			// Runs three passes: per-column maxima, widening for cells covering several columns,
			// and optional equalising.
			int n = count;
			int[] widths;

			widths = new int[n];
			int i;

			int rowIndex, spanRowIndex, spanColumn, addColumn, maxIndex, setIndex;
			MTrBox row;
			XP cells;
			MTdBox cell;

			int extra, maxWidth;

			//各列ごとの最大幅属性設定
			for (i = 0; i < count; i++)
			{
				// Only cells whose OV() is 1 contribute to the maximum; every other cell counts as
				// 0 here.
				int columnMax = 0;
				for (rowIndex = 0; rowIndex < box.zT().size(); rowIndex++)
				{
					//n行目のベクタを設定
					row = (MTrBox)box.zT().@get(rowIndex);
					cells = row.GetLayout().zT();
					if (i <= cells.size() - 1)
					{
						int cellWidth = 0;

						cell = (MTdBox)cells.@get(i);
						if (cell.OV() == 1)
						{
							cellWidth = cell.Ou();
						}
						if (columnMax < cellWidth)
						{
							columnMax = cellWidth;
						}
					}
				}
				widths[i] = columnMax;
			}

			//複数列統合セル設定
			for (i = 0; i < count; i++)
			{
				//m行n列のベクタを設定
				for (spanRowIndex = 0; spanRowIndex < box.zT().size(); spanRowIndex++)
				{
					// Runs after the first pass, so span sums use the single-column maxima.
					row = (MTrBox)box.zT().@get(spanRowIndex);
					cells = row.GetLayout().zT();

					if (i <= cells.size() - 1)
					{
						//ダミーセル以外の場合
						if (!(cells.@get(i) is FillerCellBox))
						{
							cell = (MTdBox)cells.@get(i);
							if (cell.OV() > 1)
							{
								//複数列統合チェック
								int spanWidth = 0;
								for (spanColumn = i; spanColumn < i + cell.OV(); spanColumn++)
								{
									if (spanColumn > i)
									{
										spanWidth += spacing[spanColumn - 1];
									}
									spanWidth += widths[spanColumn];
								}
								// Widens the columns only when the span is not already wide
								// enough. For example, a cell with Ou() 100 over columns of 30 and
								// 40 with spacing 6 has a span of 76, so each column gains 12.
								// Integer division drops any remainder, so Ou() 101 still gives
								// 12.
								if (spanWidth <= cell.Ou())
								{
									extra = (cell.Ou() - spanWidth) / cell.OV();
									for (addColumn = i; addColumn < i + cell.OV(); addColumn++)
									{
										widths[addColumn] = widths[addColumn] + extra;
									}
								}
							}
						}
					}
				}
			}

			//同一幅属性の場合
			if ("true".Equals(tableElement.tA()))
			{
				// When tA() is exactly "true", every column takes the widest column's width.
				maxWidth = 0;
				for (maxIndex = 0; maxIndex < widths.Length; maxIndex++)
				{
					if (maxWidth < widths[maxIndex])
					{
						maxWidth = widths[maxIndex];
					}
				}
				for (setIndex = 0; setIndex < widths.Length; setIndex++)
				{
					widths[setIndex] = maxWidth;
				}
			}

			return widths;
		}

		/// <summary>
		/// Inserts SpannedCellBox placeholders for cells covering several columns or rows, pads
		/// rows with FillerCellBox, numbers every cell and returns the common cell count.
		/// </summary>
		private int CountColumns()
		{

			//列数カウント
			int i;
			MTrBox row;
			XP cells;
			int column;
			MTdBox cell;
			//行スパン不足の場合のダミーセルの追加
			int columnSpan, rowSpan, spanColumn, spanRow, targetRowIndex;
			MTrBox targetRow;
			XP targetCells;
			int dummyIndex;

			int maxIndex, fillIndex, addIndex, numberIndex;

			for (i = 0; i < box.zT().size(); i++)
			{
				row = (MTrBox)box.zT().@get(i);
				cells = row.GetLayout().zT();
				for (column = 0; column < cells.size(); column++)
				{
					//セルでない要素
					if (!(cells.@get(column) is FillerCellBox))
					{
						cell = (MTdBox)cells.@get(column);
						columnSpan = cell.OV();
						rowSpan = cell.fB();

						//列スパン不足の場合のダミーセルの追加
						for (spanColumn = 0; spanColumn < columnSpan - 1; spanColumn++)
						{
							// Column-spanned cells get colSpan-1 placeholders inserted right after
							// them, so later index positions line up with real columns; the loop
							// counter then visits those placeholders, which the FillerCellBox check skips
							// only if TO is an FillerCellBox.
							cells.@add(column + 1, new SpannedCellBox(row, cell, true));
						}

						//行スパン不足の場合のダミーセルの追加
						for (spanRow = 0; spanRow < rowSpan - 1; spanRow++)
						{
							// Placeholders go into the following rows before those rows are
							// scanned, which pushes their real cells right: row 0 [A, B] and row 1
							// [C], with A covering two rows and one column, give row 1 [S, C].
							targetRowIndex = i + spanRow + 1;
							if (targetRowIndex > box.zT().size() - 1) //存在しない要素
							{
								break;
							}
							targetRow = (MTrBox)box.zT().@get(targetRowIndex);
							targetCells = targetRow.GetLayout().zT();
							// Each covered row receives OV() placeholders at the same index, one
							// for each column the cell spans.
							for (dummyIndex = 0; dummyIndex < columnSpan; dummyIndex++)
							{
								targetCells.@add(column, new SpannedCellBox(targetRow, cell, false));
							}

						}
					}
				}// 列数カウント終わり
			}//行数カウント終わり

			//列の数を揃える(要素不足の場合のダミーセル追加)
			int maxColumns = 0;
			// Counts are taken after all insertions, so placeholders count towards the widest row.
			for (maxIndex = 0; maxIndex < box.zT().size(); maxIndex++)
			{
				MTrBox countRow = (MTrBox)box.zT().@get(maxIndex);
				if (countRow.NQ() > maxColumns)
				{
					maxColumns = countRow.NQ();
				}
			}
			for (fillIndex = 0; fillIndex < box.zT().size(); fillIndex++)
			{
				MTrBox fillRow = (MTrBox)box.zT().@get(fillIndex);
				// Every row is padded with FillerCellBox cells to the widest row's count, and all cells are
				// then numbered by row and column, so each row holds exactly maxColumns cells
				// afterwards.
				int missing = maxColumns - fillRow.NQ();
				XP fillCells = fillRow.GetLayout().zT();
				for (addIndex = 0; addIndex < missing; addIndex++)
				{
					fillCells.@add(new FillerCellBox(fillRow));
				}
				for (numberIndex = 0; numberIndex < fillCells.size(); numberIndex++)
				{
					MTdBox numberedCell = (MTdBox)fillCells.@get(numberIndex);
					// QV receives the row index and SV the column index.
					numberedCell.QV(fillIndex);
					numberedCell.SV(numberIndex);
				}
			}
			// Equals the cell count of every row after padding.
			return maxColumns;
		}
	}

}
