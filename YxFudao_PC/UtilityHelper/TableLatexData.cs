/*
 * Parses an HTML table into a grid of cells, then lays it out and draws it as one LatexData. The
 * constructor splits rows and cells with regular expressions and fills every grid slot that a
 * rowspan or colspan covers with a placeholder sharing the owning cell's metaId.
 * CalculateEachLatexDataSize gives every column an equal share of the width and lays out each
 * cell's text. UpdateTablePaintRect measures row heights, grows rows under spanning cells and
 * moves cell contents to their final y, and DrawBoderLine relies on both to have run and leaves
 * out lines inside merged regions.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;

namespace YxFudao_PC.UtilityHelper
{
    /// <summary>
    /// 表格的每一个部分
    /// </summary>
    public class TableTDMeta
    {
        /// <summary>
        /// Shared by a cell and every placeholder made for its spans; layout and border drawing
        /// compare it to find merged slots.
        /// </summary>
        public string metaId;
        /// <summary>
        /// 相对于整个表格的一个区域表示
        /// </summary>
        public RectangleF region;
        /// <summary>
        /// Span counts come from the rowspan and colspan attributes, with 1 when absent; rowspan
        /// placeholders always get RowspanNum 1.
        /// </summary>
        public int RowspanNum = 1;
        public int ColSpanNum = 1;
        /// <summary>
        /// 开始行的索引
        /// </summary>
        public int startRowIndex = 0;
        /// <summary>
        /// 开始列的索引
        /// </summary>
        public int startColIndex = 0;
        /// <summary>
        /// 原始字符串
        /// </summary>
        public string originval = "";
        /// <summary>
        /// Set only on the cell that carries the attribute with a value above 1, never on its
        /// placeholders. Row sizing ignores that cell's height, and AdjustHeightDic uses the flag
        /// to grow the spanned rows.
        /// </summary>
        public bool isRowSpan=false;
        public bool isColSpan=false;

        /// <summary>
        /// 需要绘制的东西,此处可能有多行，所以用列表
        /// </summary>
        public List<LatexData> latexDataList;

        public TableTDMeta()
        {
            // The region starts at (-1, -1) with size 1 until layout sets it.
            region = new RectangleF(-1, -1, 1, 1);
        }
    }
    public class TableLatexData : LatexData
    {

        /// <summary>
        /// X的坐标
        /// </summary> 
        public List<float> mColumnXValList;

        /// <summary>
        /// y的坐标
        /// </summary>
        public List<float> mRowYValList;//绘制的时候偏移的位置坐标
       

        /// <summary>
        /// List 的 Key 是行标
        /// </summary>
        private Dictionary<int, List<TableTDMeta>> mTdMetaDic;
        
        /// <param name="oristr"></param>
        public TableLatexData(string oristr)
        {
            // Parsing runs here, so the cells exist before any layout call.
            originval = oristr;
            mColumnXValList = new List<float>();
            mRowYValList = new List<float>();
            mTdMetaDic=GetTdMetaList();
        }

        /// <summary>
        /// 获取到 Td 格式的数据
        /// 还没有经过必要的排版计算
        /// </summary>
        /// <returns>key 对应的是行的标签</returns>
        private Dictionary<int, List<TableTDMeta>> GetTdMetaList()
        {
            // Keys are row numbers in <tr> order, starting at 0, and each row list ends up sorted
            // by startColIndex. For row 0 "<td rowspan=2 colspan=2>A</td><td>B</td>" and row 1
            // "<td>C</td>", A takes (0,0) and placeholders with A's id fill (1,0), (0,1) and
            // (1,1). B then lands in column 2 of row 0 and C in column 2 of row 1.
            Dictionary<int,List<TableTDMeta>> retdic = new Dictionary<int, List<TableTDMeta>>();
            // Both patterns are lazy and case-insensitive, and [\s\S] lets a row or cell span line
            // breaks.
            string pattern = "<tr([\\s\\S]*?)<\\/tr>";
            string tdpattern = "<td([\\s\\S]*?)<\\/td>";
            MatchCollection mtcollect = Regex.Matches(originval, pattern, RegexOptions.IgnoreCase);
            for (int m_i = 0; m_i < mtcollect.Count; m_i++)
            {
                Match m = mtcollect[m_i];
                // Header cells, with or without attributes and in any case, are read as td cells.
                string strmtcVal = Regex.Replace(m.Value, "<th(?=[\\s>])", "<td", RegexOptions.IgnoreCase);
                strmtcVal = Regex.Replace(strmtcVal, "</th>", "</td>", RegexOptions.IgnoreCase);
                // A row may already exist because the rowspan placeholders of an earlier row
                // created it.
                if (!retdic.ContainsKey(m_i))
                {
                    retdic.Add(m_i, new List<TableTDMeta>());
                }

                MatchCollection mtc = Regex.Matches(strmtcVal, tdpattern, RegexOptions.IgnoreCase);

                for (int i = 0; i < mtc.Count; i++)
                {
                    Match m1 = mtc[i];
                    string once_m1_StrVal = m1.Value;
                    // updateVal is the cell content between the opening tag's first '>' and
                    // "</td>".
                    int index = once_m1_StrVal.IndexOf(">");
                    int endIndex = once_m1_StrVal.IndexOf("</td>", StringComparison.OrdinalIgnoreCase);
                    string updateVal = once_m1_StrVal.Substring(index + 1,endIndex-index-1);
                    //查看额外属性里是否存在 行合并 和 列合并额外标签。
                    TableTDMeta ttdmeta = new TableTDMeta();
                    #region extraPropertyhandle
                    //去掉了 <td>xxxx</td>中的文本，判断额外属性中是否含行列合并
                    string tmpStrVal = once_m1_StrVal;
                    if (updateVal!="")
                    {
                        // Swapping the content for the word text keeps the attribute lookup on the
                        // td tag itself, so a rowspan or colspan inside nested markup is not read.
                        tmpStrVal=once_m1_StrVal.Substring(0, index + 1) + "text" + once_m1_StrVal.Substring(endIndex);
                    }
                    string rowspan = HtmlLabelMatchHelper.GetHtmlLabelPropertyContent(tmpStrVal, "td",
                                        "rowspan");
                    string colspan = HtmlLabelMatchHelper.GetHtmlLabelPropertyContent(tmpStrVal, "td",
                                        "colspan");
                    // 1 is passed as the fallback for an absent attribute.
                    ttdmeta.RowspanNum = StringUtility.ToInt32Default(rowspan, 1);
                    if (ttdmeta.RowspanNum > 1)
                    {
                        ttdmeta.isRowSpan = true;
                    }
                    ttdmeta.ColSpanNum= StringUtility.ToInt32Default(colspan,1);
                    if (ttdmeta.ColSpanNum > 1)
                    {
                        ttdmeta.isColSpan = true;
                    }
                    #endregion
                    ttdmeta.originval= updateVal;
                    // The cell content is split into its own LatexData pieces using the shared
                    // text font.
                    ttdmeta.latexDataList = LatexBll.GetLatexDataList(updateVal, LatexBll.textFont);
                    ttdmeta.metaId = Guid.NewGuid().ToString();
                    ttdmeta.startRowIndex = m_i;
                    // The column index is the first position in the row not yet taken by a
                    // placeholder or an earlier cell; each row list is sorted by column at the end.
                    ttdmeta.startColIndex = 0;
                    while (retdic[m_i].Exists(t => t.startColIndex == ttdmeta.startColIndex)) ttdmeta.startColIndex++;
                    retdic[m_i].Add(ttdmeta);

                    List<TableTDMeta> rowsMetaList = new List<TableTDMeta>();
                    // Rowspan placeholders go into the same column in each following row, creating
                    // those rows when needed. They inherit ColSpanNum, so the next loop also fills
                    // their extra columns.
                    for (int hasRows = 1; hasRows < ttdmeta.RowspanNum; hasRows++)
                    {
                        var insertmeta = new TableTDMeta();
                        insertmeta.metaId = ttdmeta.metaId;
                        insertmeta.originval = "";
                        insertmeta.RowspanNum = 1;
                        insertmeta.ColSpanNum = ttdmeta.ColSpanNum;
                        insertmeta.startRowIndex = m_i + hasRows;

                        rowsMetaList.Add(insertmeta);

                        if (!retdic.ContainsKey(insertmeta.startRowIndex))
                        {
                            retdic.Add(insertmeta.startRowIndex,new List<TableTDMeta>());
                        }
                        retdic[insertmeta.startRowIndex].Add(insertmeta);
                        // startColIndex is set after Add, which still takes effect because the row
                        // list holds the object itself.
                        insertmeta.startColIndex = ttdmeta.startColIndex;
                    }

                    rowsMetaList.Add(ttdmeta);

                    // Colspan placeholders are added for the cell and for each of its rowspan
                    // placeholders, at columns startColIndex + 1 through startColIndex +
                    // ColSpanNum - 1 of the same row. A cell with rowspan 2 and colspan 3
                    // therefore fills a 2 by 3 block with one metaId.
                    for (int j = 0; j < rowsMetaList.Count; j++)
                    {
                        TableTDMeta ttdj = rowsMetaList[j];
                        for (int j_i = 1; j_i < ttdj.ColSpanNum; j_i++)
                        {
                            var insertmeta = new TableTDMeta();
                            insertmeta.metaId = ttdj.metaId;
                            insertmeta.originval = "";
                            insertmeta.RowspanNum = 1;
                            insertmeta.ColSpanNum = 1;
                            insertmeta.startRowIndex = ttdj.startRowIndex;
                            if (!retdic.ContainsKey(insertmeta.startRowIndex))
                            {
                                retdic.Add(insertmeta.startRowIndex, new List<TableTDMeta>());
                            }
                            retdic[insertmeta.startRowIndex].Add(insertmeta);
                            insertmeta.startColIndex = ttdj.startColIndex + j_i;
                        }
                    }
                    
                }
            }

            foreach (var rowlist in retdic.Values)
            {
                // Sorting is needed because placeholders are appended in creation order, not
                // column order.
                rowlist.Sort((a, b) => a.startColIndex.CompareTo(b.startColIndex));
            }
            return retdic;
        }

        /// <summary>
        /// 根据寄存的 table 的相关信息计算每一个latexdata的数据，只进行文字的分割排版
        /// </summary>
        /// <param name="offsetx"></param>
        /// <param name="tablewidth"></param>
        public void CalculateEachLatexDataSize(float offsetx,float tablewidth)
        {
            // Runs after construction and before UpdateTablePaintRect. The column count is the
            // length of the longest row list, placeholders included, and every column gets an
            // equal share of the width.
            this.paintX = offsetx;
            OriginalWid = tablewidth;
            paintWid = tablewidth;

            if (mColumnXValList==null)
            {
                mColumnXValList = new List<float>();
            }

            int max = 0;
            foreach (var item in mTdMetaDic.Values)
            {
                if (item.Count > max)
                {
                    max = item.Count;
                }
            }

            float itemWith;
            int i;
            // Boundaries are rebuilt only when their number differs from the column count + 1;
            // otherwise the existing list is reused. For example, offsetx 10, tablewidth 300 and 3
            // columns give 10, 110, 210 and 310.
            if (mColumnXValList.Count != (max + 1))
            {
                mColumnXValList.Clear();

                mColumnXValList.Add(paintX);

                itemWith = paintWid / max;
                for (i = 0; i < max; i++)
                {
                    mColumnXValList.Add(itemWith * (i + 1) + paintX);
                }
            }

            foreach (var index in mTdMetaDic.Keys)
            {
                var rowsTdMetaList = mTdMetaDic[index];

                for (i = 0; i < rowsTdMetaList.Count; i++)
                {
                    var partMeta = rowsTdMetaList[i];
                    // Placeholders have no latexDataList and are skipped; their width reaches the
                    // owning cell through the colspan loop below.
                    if (partMeta.latexDataList == null || partMeta.latexDataList.Count == 0)
                    {
                        continue;
                    }

                    // Position i in the sorted row list is used as the column index.
                    partMeta.region.Width = mColumnXValList[i + 1] - mColumnXValList[i];
                    // The starting height is one line, 1.8 times the font size plus top and bottom
                    // padding; UpdateTablePaintRect replaces it with the measured height.
                    partMeta.region.Height = LatexBll.textFont.Size * 1.8f+2* LatexBll.yPaddingWithImgThr;

                    partMeta.region.X = mColumnXValList[i]+ LatexBll.xPaddingWithImgThr;
                    // Columns narrower than ten paddings get only a tenth of the padding as their
                    // left inset. For example, with padding 5, a 40-wide column starts its text
                    // 0.5 in instead of 5.
                    if (partMeta.region.Width< 10* LatexBll.xPaddingWithImgThr)
                    {
                        partMeta.region.X = mColumnXValList[i] + LatexBll.xPaddingWithImgThr/10f;
                    }
                    // Y stays 0 here; UpdateTablePaintRect sets the row top.
                    partMeta.region.Y = 0;
                    //根据合并的列计算宽度
                    if (partMeta.isColSpan)
                    {
                        // Colspan placeholders sort right after their cell and share its metaId,
                        // so their column widths are added until a different id appears. For
                        // example, colspan 2 over 100-wide columns gives a width of 200, to which
                        // the text is then wrapped.
                        for (int j = i + 1; j < rowsTdMetaList.Count; j++)
                        {
                            var nexPartMeta = rowsTdMetaList[j];
                            if (nexPartMeta.metaId == partMeta.metaId)
                            {
                                partMeta.region.Width +=  (mColumnXValList[j + 1] - mColumnXValList[j]);
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                    LatexBll.CalculateEachLatexDataSize(partMeta.latexDataList, partMeta.region.Width);
                }
            }
        }

        /// <summary>
        /// 将内部的元素区域统一偏移,从table的起始位置偏移
        /// 并且返回所有可以绘制的列表
        /// </summary>
        /// <param name="paintrect">传入需要缩放的起始坐标及面积</param>
        /// <returns></returns>
        public List<LatexData> UpdateTablePaintRect(RectangleF paintrect)
        {
            // Call this after CalculateEachLatexDataSize; only paintrect.Y is used. Rows are sized
            // first, then AdjustHeightDic grows rows under spanning cells, and the running row
            // tops become mRowYValList before any content is moved.
            paintY = paintrect.Y;
            var drawlist = new List<LatexData>();
            Dictionary<int, float> heighdic = new Dictionary<int, float>();

            foreach (var rowIndex in mTdMetaDic.Keys)
            {
                int rowindex = rowIndex;
                var metalist = mTdMetaDic[rowindex];

                float maxheight = 0;
                for (int i = 0; i < metalist.Count; i++)
                {
                    TableTDMeta p = metalist[i];

                    if (p.latexDataList == null || p.latexDataList.Count == 0)
                    {
                        continue;
                    }

                    // Each cell is laid out from y 0 with a starting height of 10, and the call
                    // hands back the content height through paintheight.
                    float paintheight=10;
                    var dic = LatexBll.CalculatePaintValDetails(p.latexDataList, p.region.X, 0, ref paintheight,(int)p.region.Width);
                   
                    // A spanning cell's height stays in region.Height, where AdjustHeightDic reads
                    // it.
                    if (!p.isRowSpan)//行合并的不影响高度
                    {
                        if (paintheight > maxheight)
                        {
                            maxheight = paintheight;
                        }
                    }
                    p.region.Height = paintheight;
                }

                if (!heighdic.ContainsKey(rowindex))
                {
                    // Row height is the tallest non-spanning cell plus top and bottom padding; a
                    // row holding only placeholders or spanning cells gets just the padding.
                    heighdic.Add(rowindex, maxheight+ 2*LatexBll.yPaddingWithImgThr);
                }
            }

            AdjustHeightDic(0,0, ref heighdic);

            mRowYValList.Clear();
            mRowYValList.Add(paintY);
            paintHeight = 0;
            // Row tops accumulate from paintY over consecutive keys starting at 0, and paintHeight
            // is the sum of the heights plus one padding. For example, paintY 100 with heights 40
            // and 60 gives tops 100, 140 and 200, and a paintHeight of 100 plus the padding.
            for (int i = 0; heighdic.ContainsKey(i); i++)
            {
                mRowYValList.Add(heighdic[i]+mRowYValList[mRowYValList.Count-1]);
                paintHeight += heighdic[i];
            }
            paintHeight+= LatexBll.yPaddingWithImgThr;

            //更新偏移值到LatexData paintX的坐标上，最后返回可以绘制的 latexdata列表
            foreach (var rowIndex in mTdMetaDic.Keys)
            {
                try
                {
                    var metalist = mTdMetaDic[rowIndex];
                    metalist.ForEach(p=> {
                        if (p.latexDataList != null && p.latexDataList.Count > 0)
                        {
                            //预前设置好的y值
                            p.region.Y = mRowYValList[p.startRowIndex];
                            // Each piece was laid out from y 0 above, so adding the row top plus
                            // padding moves it into place; every piece is also collected for
                            // drawing.
                            p.latexDataList.ForEach(ld => { ld.paintY += (p.region.Y+ LatexBll.yPaddingWithImgThr); drawlist.Add(ld); });
                        }

                        
                    });


                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message, e);
                }
            }

            return drawlist;
        }


        /// <summary>
        /// 如果有强制拉伸的行，那么此行必须撑开到最大
        /// </summary>
        /// <param name="startrow"></param>
        /// <param name="startcol"></param>
        /// <param name="heighdic"></param>
        private void AdjustHeightDic(int startrow, int startcol, ref Dictionary<int, float> heighdic)
        {
            // Walks every row from startrow and every cell from startcol. For each spanning cell
            // whose content is taller than its rows combined, the shortfall is split evenly over
            // those rows, plus 10 each. For example, rowspan 2 over rows of 30 and 30 with content
            // 100 adds (100 - 60) / 2 + 10 = 30, giving rows of 60 and 60; rows are handled in
            // order, so a later spanning cell sees earlier growth.
            if (!mTdMetaDic.ContainsKey(startrow))
            {
                return;
            }
            // A startcol past the end of startrow ends the call, even when later rows are longer.
            if (startcol>= mTdMetaDic[startrow].Count)
            {
                return;
            }
            for (int i = startrow; mTdMetaDic.ContainsKey(i); i++)
            {
                var rowlist = mTdMetaDic[i];
                for (int j = startcol; j < rowlist.Count; j++)
                {
                    var currentRowMeta = rowlist[j];//行强制拉伸的
                    if (!currentRowMeta.isRowSpan)
                    {
                        continue;
                    }
                    float statisticslineheight = 0;
                    //计算行累计的高度
                    for (int cr = currentRowMeta.startRowIndex; cr < (currentRowMeta.startRowIndex + currentRowMeta.RowspanNum); cr++)
                    {
                        if (heighdic.ContainsKey(cr))
                        {
                            statisticslineheight += heighdic[cr];
                        }
                    }
                    if (statisticslineheight < currentRowMeta.region.Height)//需要拉伸
                    {
                        float addheight = (currentRowMeta.region.Height - statisticslineheight) / (currentRowMeta.RowspanNum) + 10f;//再加10给个缓冲的
                        for (int cr = currentRowMeta.startRowIndex; cr < (currentRowMeta.startRowIndex + currentRowMeta.RowspanNum); cr++)
                        {
                            if (heighdic.ContainsKey(cr))//相当是每个行的长度都加上一个统一的长度
                            {
                                heighdic[cr] += addheight;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 绘制边框线，可以跳过边框
        /// </summary>
        /// <param name="g"></param>
        /// <param name="pen"></param>
        public void DrawBoderLine(Graphics g,Pen pen)
        {

            // Needs the column and row boundaries from the two layout calls; with fewer than two
            // of either, nothing is drawn.
            if (mColumnXValList.Count <= 1 || mRowYValList.Count <= 1)
            {
                return;
            }

            for (int i = 0; i < mRowYValList.Count; i++)
            {
                // Top and bottom edges are each drawn as one full-width line.
                if (i == 0 || i == (mRowYValList.Count - 1))
                {
                    g.DrawLine(pen, new PointF(mColumnXValList[0], mRowYValList[i]), new PointF(mColumnXValList[mColumnXValList.Count - 1], mRowYValList[i]));
                    continue;
                }

                // Inner horizontal line i lies between rows i - 1 and i and is drawn cell by cell
                // from lastpointf. Where the cells above and below share a metaId, as under a
                // rowspan, the start point just moves on and that stretch is left blank.
                PointF lastpointf = new PointF(mColumnXValList[0], mRowYValList[i]);
                for (int j = 1; j < mColumnXValList.Count; j++)
                {
                    // Slots missing in either row are skipped without moving lastpointf, so the
                    // next drawn segment also spans them.
                    if (!mTdMetaDic.ContainsKey(i-1))
                    {
                        continue;
                    }

                    if (j-1>= mTdMetaDic[i - 1].Count)
                    {
                        continue;
                    }
                    if (!mTdMetaDic.ContainsKey(i))
                    {
                        continue;
                    }

                    if (j-1>= mTdMetaDic[i].Count)
                    {
                        continue;
                    }

                    if (mTdMetaDic[i][j - 1].metaId == mTdMetaDic[i-1][j - 1].metaId)
                    {
                        lastpointf = new PointF(mColumnXValList[j], mRowYValList[i]);
                    }
                    else
                    {
                        var curpointf = new PointF(mColumnXValList[j], mRowYValList[i]);
                        g.DrawLine(pen, lastpointf, curpointf);
                        lastpointf = curpointf;
                    }
                    
                }
                
            }

            for (int i = 0; i < mColumnXValList.Count; i++)
            {
                if (i == 0 || i == (mColumnXValList.Count - 1))
                {
                    // Left and right edges are each drawn at full height.
                    g.DrawLine(pen, new PointF(mColumnXValList[i], mRowYValList[0]), new PointF(mColumnXValList[i], mRowYValList[mRowYValList.Count - 1]));
                    continue;
                }

                // Inner vertical line i lies between columns i - 1 and i. In each row it is left
                // out where those two slots share a metaId, as inside a colspan, and rows that are
                // missing or have no slot at i are skipped without moving the start point.
                PointF lastpointf = new PointF(mColumnXValList[i], mRowYValList[0]);
                for (int j = 1; j < mRowYValList.Count; j++)
                {
                    if (!mTdMetaDic.ContainsKey(j-1))
                    {
                        continue;
                    }

                    if (i>= mTdMetaDic[j-1].Count)
                    {
                        continue;
                    }


                    if (mTdMetaDic[j - 1][i].metaId == mTdMetaDic[j-1][i - 1].metaId)
                    {
                        lastpointf = new PointF(mColumnXValList[i], mRowYValList[j]);
                    }
                    else
                    {
                        var curpointf = new PointF(mColumnXValList[i], mRowYValList[j]);
                        g.DrawLine(pen, lastpointf, curpointf);
                        lastpointf = curpointf;
                    }
                   
                }
                
            }

        }

        
    }
}
