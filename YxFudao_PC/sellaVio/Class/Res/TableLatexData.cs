/*
 * Parses an HTML table string into a grid of cell records and lays them out for drawing. The
 * constructor turns each tr/td pair into TableTDMeta entries keyed by row. Slots covered by a span
 * are filled with placeholder entries that share the spanning cell's metaId.
 * CalculateEachLatexDataSize must run first, because it fixes the column boundaries and each
 * cell's x and width; UpdateTablePaintRect then measures heights, has AdjustHeightDic stretch rows
 * under tall rowspan cells, fills the row boundaries and returns the content shifted into place.
 * DrawBoderLine reads both boundary lists and the shared metaIds to draw the grid, leaving out
 * lines inside merged cells.
 */
using sellaVio.UtilityHelper;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;

namespace sellaVio.Class.Res
{
    /// <summary>
    /// Table laid out as a grid of column x positions, row y positions and cell metas keyed by row.
    /// </summary>
    public class TableLatexData : LatexData
    {
        /// <summary>
        /// Column boundary x positions. Slot j runs from entry j to entry j+1, so the list holds
        /// one entry more than the widest row has slots. CalculateEachLatexDataSize fills it and
        /// the border drawing reads it.
        /// </summary>
        public List<float> mColumnXValList;
        /// <summary>
        /// Row boundary y positions, starting at the paint rect's top; each later entry is the
        /// previous one plus that row's height. It is rebuilt on every UpdateTablePaintRect call.
        /// </summary>
        public List<float> mRowYValList;
        /// <summary>
        /// Maps a row index to that row's slot list, sorted by column, with placeholders standing
        /// in for slots that a span covers. Layout and drawing use a slot's position in the list as
        /// its column.
        /// </summary>
        Dictionary<int, List<TableTDMeta>> mTdMetaDic;

        public TableLatexData(string oristr):base()
        {
            // GetTdMetaList reads this markup, so it has to be set before the parse below.
            this.originval = oristr;
            this.mColumnXValList = new List<float>();
            this.mRowYValList = new List<float>();
            // The cells are parsed once, at construction.
            this.mTdMetaDic= this.GetTdMetaList();
        }

        /// <summary>
        /// Spanned cells add placeholder metas that share the cell's metaId, kept at their column in
        /// each affected row list. Example: rowspan=2 colspan=2 in row 0 gives row 0 the cell plus
        /// one placeholder and row 1 two placeholders.
        /// </summary>
        private Dictionary<int, List<TableTDMeta>> GetTdMetaList()
        {
            var mTdMetaDic = new Dictionary<int, List<TableTDMeta>>();
            // Lazy quantifiers make each match end at the first closing tag after its opening tag.
            string trpattern = "<tr([\\s\\S]*?)<\\/tr>";
            string tdpattern = @"<td([\s\S]*?)<\/td>";
            var mts = Regex.Matches(this.originval, trpattern, RegexOptions.IgnoreCase);
            // Row index i is the tr match's position, so a row with no cells still gets an empty
            // list.
            for (int i = 0; i < mts.Count; i++)
            {
                var trstr = mts[i];
                //过滤掉表头th
                var removeth = Regex.Replace(trstr.Value, @"<th(?=[\s>])", "<td", RegexOptions.IgnoreCase);
                // The lookahead on the opening tag only matches <th followed by whitespace or '>',
                // so tags such as <thead> are left untouched; header cells are then parsed like
                // data cells.
                removeth = Regex.Replace(removeth, @"</th>", "</td>", RegexOptions.IgnoreCase);
                // A rowspan placeholder from an earlier row may already have created row i's list;
                // that list is kept so the placeholders keep their slots.
                if (!mTdMetaDic.ContainsKey(i))
                {
                    mTdMetaDic.Add(i, new List<TableTDMeta>());
                }
                var mts2 = Regex.Matches(removeth, tdpattern, RegexOptions.IgnoreCase);
                for (int j = 0; j < mts2.Count; j++)
                {
                    var tdstr = mts2[j];
                    string val = tdstr.Value;
                    // srcindex is the first '>' in the match, which ends the opening tag;
                    // targetindex is found case-insensitively so that it agrees with the regex.
                    int srcindex = val.IndexOf(">");
                    int targetindex = val.IndexOf("</td>", StringComparison.OrdinalIgnoreCase);
                    // Example: for <td colspan="2">x</td>, srcindex is 15 and targetindex is 17,
                    // which gives Substring(16, 1) = "x". An empty cell gives an empty string.
                    var result = val.Substring(srcindex + 1, (targetindex - srcindex - 1));
                    TableTDMeta meta = new TableTDMeta();
                    // Attributes are read from this copy; the content swap below leaves the
                    // opening tag intact.
                    string latexconlabl = val;
                    if (result != "")
                    {
                        // Content is replaced with "text" before reading attributes, so markup
                        // inside the cell does not disturb the attribute search.
                        latexconlabl = val.Substring(0, srcindex + 1) + "text" + val.Substring(targetindex);
                    }

                    var rsstr = HtmlLabelMatchHelper.GetHtmlLabelPropertyContent(latexconlabl, "td", "rowspan");

                    var csstr = HtmlLabelMatchHelper.GetHtmlLabelPropertyContent(latexconlabl, "td", "colspan");

                    // A missing or non-numeric span counts as 1.
                    meta.RowspanNum = StringUtility.ToInt32Default(rsstr, 1);
                    // The flags are set only for spans above 1. A span of 1, 0 or a negative value
                    // leaves them false, and the loops below then create no placeholders.
                    if (meta.RowspanNum > 1)
                    {
                        meta.isRowSpan = true;
                    }
                    meta.ColSpanNum = StringUtility.ToInt32Default(csstr, 1);
                    if (meta.ColSpanNum > 1)
                    {
                        meta.isColSpan = true;
                    }


                    // The cell keeps its inner markup, and its LaTeX pieces are built with the
                    // shared text font.
                    meta.originval = result;
                    meta.latexDataList = LatexBll.GetLatexDataList(result, LatexBll.textFont);
                    // Each real cell gets a new GUID. Placeholders copy it, and the layout and
                    // border code treat slots with equal metaIds as one merged cell.
                    meta.metaId = Guid.NewGuid().ToString();
                    meta.startRowIndex = i;
                    // The column is the first one in the row not taken by a placeholder or an
                    // earlier cell; each row list is sorted by column at the end.
                    meta.startColIndex = 0;
                    while (mTdMetaDic[i].Exists(t => t.startColIndex == meta.startColIndex)) meta.startColIndex++;
                    mTdMetaDic[i].Add(meta);
                    List<TableTDMeta> tmplist = new List<TableTDMeta>();
                    // Adds one placeholder for each extra spanned row, at the cell's column.
                    // Placeholders have no latexDataList, so layout skips them. ColSpanNum is
                    // copied so that the column loop below also fills the extra columns in those
                    // rows.
                    for (int t = 1; t < meta.RowspanNum; t++)
                    {
                        TableTDMeta tmpmeta = new TableTDMeta();
                        tmpmeta.metaId = meta.metaId;
                        tmpmeta.originval = "";
                        tmpmeta.RowspanNum = 1;
                        tmpmeta.ColSpanNum = meta.ColSpanNum;
                        tmpmeta.startRowIndex = i + t;
                        tmplist.Add(tmpmeta);
                        // Rows below may not be parsed yet; their lists are created here and
                        // reused when their tr is reached.
                        if (!mTdMetaDic.ContainsKey(tmpmeta.startRowIndex))
                        {
                            mTdMetaDic.Add(tmpmeta.startRowIndex, new List<TableTDMeta>());
                        }
                        mTdMetaDic[tmpmeta.startRowIndex].Add(tmpmeta);
                        // The column is set on the same object that was just added, before any
                        // later cell's Exists search in that row reads it.
                        tmpmeta.startColIndex = meta.startColIndex;


                    }
                    // The cell is added after its row placeholders, so column placeholders are
                    // created for every spanned row, including the first.
                    tmplist.Add(meta);
                    // Example: a cell with rowspan=2 and colspan=3 at row 0, column 1 gives a
                    // tmplist of the row-1 placeholder and the cell itself; each one then gets
                    // placeholders at columns 2 and 3 in its own row.
                    for (int u = 0; u < tmplist.Count; u++)
                    {

                        var tmpp = tmplist[u];
                        for (var x = 1; x < tmpp.ColSpanNum; x++)
                        {
                            TableTDMeta subtmpmeta = new TableTDMeta();
                            subtmpmeta.metaId = tmpp.metaId;
                            subtmpmeta.originval = "";
                            subtmpmeta.RowspanNum = 1;
                            subtmpmeta.ColSpanNum = 1;
                            subtmpmeta.startRowIndex = tmpp.startRowIndex;
                            if (!mTdMetaDic.ContainsKey(subtmpmeta.startRowIndex))
                            {
                                mTdMetaDic.Add(subtmpmeta.startRowIndex, new List<TableTDMeta>());
                            }
                            mTdMetaDic[subtmpmeta.startRowIndex].Add(subtmpmeta);
                            // Columns follow the owner's column. A later real cell in the same row
                            // skips these columns through the Exists search.
                            subtmpmeta.startColIndex = tmpp.startColIndex + x;
                        }
                    }
                }

            }

            // Placeholders are appended out of column order; for rows below, they are even added
            // before that row's own cells. Sorting makes list position follow the column.
            foreach (var rowlist in mTdMetaDic.Values)
            {
                rowlist.Sort((a, b) => a.startColIndex.CompareTo(b.startColIndex));
            }
            return mTdMetaDic;
        }

        /// <summary>
        /// 计算表格布局需要涉及到的大小
        /// </summary>
        /// <param name="offsetx"></param>
        /// <param name="tablewidth"></param>
        public void CalculateEachLatexDataSize(float offsetx, float tablewidth)
        {
            // Columns get equal widths. Example: offsetx 10, width 300, 3 columns gives 10, 110,
            // 210, 310. They are recomputed only when the count differs from the widest row + 1.
            this.paintX = offsetx;
            this.OriginalWid = tablewidth;
            this.paintWid = tablewidth;
            if (this.mColumnXValList == null)
            {
                this.mColumnXValList = new List<float>();
            }
            int maxcolcount = 0;


            // maxcolcount is the length of the longest row list, placeholders included, so spanned
            // slots count as columns.
            foreach (var item in this.mTdMetaDic.Values)
            {
                if (item.Count > maxcolcount)
                {
                    maxcolcount = item.Count;
                }
            }

            if (this.mColumnXValList.Count != maxcolcount + 1)
            {
                this.mColumnXValList.Clear();
                this.mColumnXValList.Add(paintX);
                float avgcolwidth = paintWid / maxcolcount;
                for (int i = 0; i < maxcolcount; i++)
                {
                    this.mColumnXValList.Add(avgcolwidth * (i + 1) + paintX);
                }
            }


            foreach (var item in this.mTdMetaDic.Keys)
            {
                var list = this.mTdMetaDic[item];
                for (int j = 0; j < list.Count; j++)
                {
                    var meta = list[j];
                    // Placeholders and empty cells have no content and are skipped, but they still
                    // take a column slot.
                    if (meta.latexDataList == null || meta.latexDataList.Count == 0)
                    {
                        continue;
                    }
                    try
                    {
                        // Slot j's width. Because list position stands for the column, a row with
                        // fewer slots uses only the leftmost boundaries.
                        meta.region.Width = this.mColumnXValList[j + 1] - this.mColumnXValList[j];
                       
                        
                        // A one-line estimate; UpdateTablePaintRect replaces it with the measured
                        // height.
                        meta.region.Height = LatexBll.textFont.Size * 1.8f + 2 * LatexBll.yPaddingWithImgThr;
                        // X is inset by the padding. In a slot narrower than ten paddings, the
                        // inset shrinks to a tenth: with padding 5 and width 40, the inset is 0.5
                        // instead of 5.
                        meta.region.X = this.mColumnXValList[j] + LatexBll.xPaddingWithImgThr;
                        //修正首行内容溢出问题
                        if (meta.region.Width < 10 * LatexBll.xPaddingWithImgThr)
                        {
                            meta.region.X = this.mColumnXValList[j] + LatexBll.xPaddingWithImgThr/10;
                        }

                        // UpdateTablePaintRect sets the real Y from the row boundaries.
                        meta.region.Y = 0;
                        //涉及到多行问题
                        if (meta.isColSpan)
                        {
                            // A colspan cell widens across the following slots that share its
                            // metaId.
                            for (int jj = (j + 1); jj < list.Count; jj++)
                            {
                                var innerMeta = list[jj];
                                if (innerMeta.metaId != meta.metaId)
                                {
                                    break;
                                }
                                else
                                {
                                    // Example: colspan 2 at slot 0 with boundaries 10, 110 and 210
                                    // widens from 100 to 200; the loop stops at the first slot
                                    // with a different metaId.
                                    meta.region.Width += this.mColumnXValList[jj + 1] - this.mColumnXValList[jj];
                                }
                            }
                        }

                        // The content is sized against the final width, including any span.
                        LatexBll.CalculateEachLatexDataSize(meta.latexDataList, meta.region.Width);
                    }
                    catch (Exception ex)
                    {
                        // A failure is logged and layout continues with the next cell.
                        Console.WriteLine(ex.Message, ex);

                    }


                }

            }
        }

        /// <summary>
        /// Row height is the tallest non-rowspan cell plus padding above and below; rowspan cells
        /// then stretch their rows. Each item's paintY is incremented by the row offset, not
        /// overwritten.
        /// </summary>
        public List<LatexData> UpdateTablePaintRect(RectangleF paintrect)
        {
            // Only the top edge comes from paintrect. The x positions and widths come from
            // CalculateEachLatexDataSize, which must have run first.
            this.paintY = paintrect.Y;
            List<LatexData> drawlist = new List<LatexData>();
            //做表格的布局计算
            Dictionary<int, float> heightDic = new Dictionary<int, float>();
            foreach (var item in this.mTdMetaDic.Keys)
            {
                var list = this.mTdMetaDic[item];
                float maxh = 0;
                for (int j = 0; j < list.Count; j++)
                {
                    var meta = list[j];
                    if (meta.latexDataList == null || meta.latexDataList.Count == 0)
                    {
                        continue;
                    }
                    // h starts at 10 and is passed by ref; its value after the call is taken as
                    // the cell's height. Content is laid out at y 0 and shifted down later.
                    float h = 10;
                    LatexBll.CalculatePaintValDetails(meta.latexDataList, meta.region.X, 0, ref h, (int)meta.region.Width);
                    // Rowspan cells are left out of their first row's maximum; AdjustHeightDic
                    // spreads their height over all their rows instead.
                    if (!meta.isRowSpan)
                    {
                        if (h > maxh)
                        {
                            maxh = h;
                        }
                    }
                    meta.region.Height = h;

                }
                // A row whose slots are all placeholders or empty keeps maxh 0, but it still gets
                // twice the padding.
                if (!heightDic.ContainsKey(item))
                {
                    heightDic.Add(item, maxh + 2 * LatexBll.yPaddingWithImgThr);
                }


            }

            // Runs only after every row height is collected.
            this.AdjustHeightDic(0, 0, ref heightDic);
            float cuheight = paintrect.Y;
            this.mRowYValList.Clear();
            // Example: a top of 50 and row heights of 40 and 60 give boundaries 50, 90 and 150.
            this.mRowYValList.Add(cuheight);
            this.paintHeight = 0;
            // Rows are read consecutively from 0 and stop at the first missing key.
            for (int i = 0; heightDic.ContainsKey(i); i++)
            {
                this.mRowYValList.Add(heightDic[i] + this.mRowYValList[this.mRowYValList.Count - 1]);
                this.paintHeight += heightDic[i];
            }
            // paintHeight is the sum of the row heights plus one more padding.
            this.paintHeight += LatexBll.yPaddingWithImgThr;

            foreach (var item in this.mTdMetaDic.Keys)
            {
                try
                {
                    var tmplist = this.mTdMetaDic[item];
                    tmplist.ForEach((p) =>
                    {
                        if (p.latexDataList != null && p.latexDataList.Count > 0)
                        {
                            // A cell takes the top boundary of its starting row, so a rowspan cell
                            // starts at its first row.
                            p.region.Y = this.mRowYValList[p.startRowIndex];
                            p.latexDataList.ForEach((ld) =>
                            {
                                // Each piece is shifted down by the row top plus the top padding.
                                // Pieces are returned in row-key order, then slot order.
                                ld.paintY += p.region.Y + LatexBll.yPaddingWithImgThr;
                                drawlist.Add(ld);
                            });
                        }

                    });
                }
                catch (Exception ex)
                {
                    // A row that fails is logged, and the remaining rows are still placed.
                    Console.WriteLine(ex.Message, ex);
                }


            }
            return drawlist;
        }

        /// <summary>
        /// 调整表格行高
        /// </summary>
        /// <param name="startrow"></param>
        /// <param name="startcol"></param>
        /// <param name="heighdic"></param>
        void AdjustHeightDic(int startrow, int startcol, ref Dictionary<int, float> heighdic)
        {

            // Nothing is done when the start row does not exist or has no slot at startcol.
            if (!this.mTdMetaDic.ContainsKey(startrow))
            {
                return;
            }

            if (startcol >= this.mTdMetaDic[startrow].Count)
            {
                return;
            }
            // Scans every row from startrow until the first missing key. Cells are handled in row
            // order, then slot order, and each one sees heights already raised by earlier cells.
            for (int i = startrow; this.mTdMetaDic.ContainsKey(i); i++)
            {
                var tmplist = this.mTdMetaDic[i];
                for (int j = startcol; j < tmplist.Count; j++)
                {
                    var meta = tmplist[j];
                    // Only real rowspan cells are checked, because placeholders keep isRowSpan
                    // false.
                    if (meta.isRowSpan)
                    {
                        float tmpRowh = 0;
                        // tmpRowh is the sum of the heights of the rows the cell covers; rows
                        // missing from heighdic are skipped.
                        for (int t = meta.startRowIndex; t < (meta.startRowIndex + meta.RowspanNum); t++)
                        {
                            if (heighdic.ContainsKey(t))
                            {
                                tmpRowh += heighdic[t];
                            }
                        }

                        // Rows grow only when the cell is taller than their sum. Each row gets an
                        // equal share plus 10, so the rows end up 10 per row taller in total than
                        // the cell.
                        if (tmpRowh < meta.region.Height)
                        {
                            // Example: a cell 100 high over rows of 30 and 30 gives spanH
                            // (100-60)/2+10 = 30, so each row becomes 60.
                            float spanH = (meta.region.Height - tmpRowh) / meta.RowspanNum + 10;
                            {
                                for (int t = meta.startRowIndex; t < (meta.startRowIndex + meta.RowspanNum); t++)
                                {
                                    if (heighdic.ContainsKey(t))
                                    {
                                        heighdic[t] += spanH;
                                    }
                                }
                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Outer edges are drawn in full. Inner line segments are skipped where the cells on both
        /// sides share a metaId.
        /// </summary>
        public void DrawBoderLine(Graphics g, Pen pen)
        {
            // Both boundary lists are needed, so nothing is drawn before
            // CalculateEachLatexDataSize and UpdateTablePaintRect have run.
            if (this.mColumnXValList.Count <= 1 || this.mRowYValList.Count <= 1)
            {
                return;
            }
            for (int i = 0; i < this.mRowYValList.Count; i++)
            {
                // The first and last row boundaries are the table's top and bottom edges.
                if (i == 0 || i == this.mRowYValList.Count - 1)
                {
                    g.DrawLine(pen, new PointF(this.mColumnXValList[0], this.mRowYValList[i]), new PointF(this.mColumnXValList[this.mColumnXValList.Count - 1], this.mRowYValList[i]));
                }
                else
                {
                    // pstart marks where the current horizontal segment begins; slots are checked
                    // left to right against the slot above.
                    PointF pstart = new PointF(this.mColumnXValList[0], this.mRowYValList[i]);
                    for (int j = 1; j < this.mColumnXValList.Count; j++)
                    {

                        // A slot missing in either row is skipped entirely: no line is drawn and
                        // pstart stays where it is, so the next segment that is drawn also covers
                        // it.
                        if (this.mTdMetaDic.ContainsKey(i - 1) && (j - 1) < this.mTdMetaDic[i - 1].Count
                            && this.mTdMetaDic.ContainsKey(i) && (j - 1) < this.mTdMetaDic[i].Count)
                        {
                            // Equal metaIds above and below mean a rowspan cell covers this
                            // stretch, so the segment restarts at the slot's right edge and this
                            // stretch stays blank.
                            if (this.mTdMetaDic[i][j - 1].metaId == this.mTdMetaDic[i - 1][j - 1].metaId)
                            {
                                //左侧合并了 没有分割线 
                                pstart = new PointF(this.mColumnXValList[j], this.mRowYValList[i]);
                            }
                            else
                            {
                                PointF pend = new PointF(this.mColumnXValList[j], this.mRowYValList[i]);
                                g.DrawLine(pen, pstart, pend);
                                pstart = pend;
                            }
                        }
                    }
                }
            }
            for (int i = 0; i < this.mColumnXValList.Count; i++)
            {
                if (i == 0 || i == this.mColumnXValList.Count - 1)
                {
                    g.DrawLine(pen, new PointF(this.mColumnXValList[i], this.mRowYValList[0]), new PointF(this.mColumnXValList[i], this.mRowYValList[this.mRowYValList.Count - 1]));
                }
                else
                {
                    // Vertical boundary i separates slots i-1 and i; each row is checked from top
                    // to bottom.
                    PointF pstart = new PointF(this.mColumnXValList[i], this.mRowYValList[0]);
                    for (int j = 1; j < this.mRowYValList.Count; j++)
                    {
                        // Only slot i is bounds-checked. i is at least 1 here, so slot i-1 exists
                        // whenever slot i does.
                        if (this.mTdMetaDic.ContainsKey(j - 1) && (i) < this.mTdMetaDic[j - 1].Count)
                        {
                            // Equal metaIds on both sides mean a colspan cell covers this boundary
                            // in that row.
                            if (this.mTdMetaDic[j - 1][i].metaId == this.mTdMetaDic[j - 1][i - 1].metaId)
                            {
                                //上侧合并了 没有分割线 
                                pstart = new PointF(this.mColumnXValList[i], this.mRowYValList[j]);
                            }
                            else
                            {
                                PointF pend = new PointF(this.mColumnXValList[i], this.mRowYValList[j]);
                                g.DrawLine(pen, pstart, pend);
                                pstart = pend;
                            }
                        }
                    }

                }
            }

        }
    }


    /// <summary>
    /// One grid slot: either a real cell with content, or a placeholder that shares a spanning
    /// cell's metaId and has no content.
    /// </summary>
    public class TableTDMeta
    {
        public string metaId;
        /// <summary>
        /// X and width are set by CalculateEachLatexDataSize; height and Y are set by
        /// UpdateTablePaintRect.
        /// </summary>
        public RectangleF region;
        public int RowspanNum = 1;
        public int ColSpanNum = 1;
        /// <summary>
        /// For a placeholder, this is the slot it fills, not the spanning cell's start.
        /// </summary>
        public int startRowIndex;
        public int startColIndex;
        public bool isRowSpan = false;
        public bool isColSpan = false;
        public string originval = "";
        /// <summary>
        /// Null for placeholders. Layout skips any slot where this is null or empty.
        /// </summary>
        public List<LatexData> latexDataList;

        public TableTDMeta()
        {
            // Placeholder region until layout sets the real one.
            this.region = new RectangleF(-1, -1, 1, 1);
        }
    }
}
