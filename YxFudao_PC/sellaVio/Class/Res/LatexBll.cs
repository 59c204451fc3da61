/*
 * Turns a string that mixes plain text, $-delimited LaTeX, <img> tags and <table> blocks into a
 * list of LatexData items, then renders that list into one bitmap. GetImageFromLatexData runs the
 * whole path in order. GetLatexDataList splits and cleans the input, CalculateEachLatexDataSize
 * measures each item, CalculatePaintValDetails flows the items into numbered lines and assigns
 * absolute paint rectangles, and GetImageFromLatexDataList draws them. All state is static. Inital
 * sets the formula control's font and glyph folders and fills the tag list used when splitting
 * text. Paddings and line spacing are derived from curFontSize once, when the type is initialized,
 * so changing curFontSize later does not move them.
 */
using quaberia.controls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using sellaVio.Class.SystemSetting;
using sellaVio.UtilityHelper;

namespace sellaVio.Class.Res{
    public class LatexBll
    {
        /// <summary>
        /// Feeds ImageScaleVal and the default image width in GenerateImgLd, which is 1600 * 0.4 =
        /// 640.
        /// </summary>
        public static int MaxImageWidth = 1600;
        /// <summary>
        /// When true, GetImageFromLatexDataList also outlines each text cell's rectangle in the
        /// text colour.
        /// </summary>
        public static bool isShowTextRectBoder = false;
        /// <summary>
        /// Base for the derived spacing fields: 50 gives 40 px image padding and 10 px line
        /// distance.
        /// </summary>
        public static int curFontSize = 50;
        /// <summary>
        /// Multiplies the font size of bold text in CalculateEachLatexDataSize, so a 50 px font
        /// becomes 55 px.
        /// </summary>
        public static float boldSizeScale = 1.1f;
        public static float italicSizeScale = 1.1f;
        /// <summary>
        /// Both operands are int, so 1600 / 500 is computed as 3 before conversion to float.
        /// CalulateImgSize multiplies raw image pixels by this value.
        /// </summary>
        public static float ImageScaleVal = LatexBll.MaxImageWidth / 500;
        /// <summary>
        /// 0.8 * 50 = 40 px. It is the left and right margin of the canvas and the gap kept beside
        /// floated images.
        /// </summary>
        public static float xPaddingWithImgThr = 0.8f * LatexBll.curFontSize;
        /// <summary>
        /// 40 px. It is the top and bottom margin of the canvas and the gap inserted above each
        /// image.
        /// </summary>
        public static float yPaddingWithImgThr = 0.8f * LatexBll.curFontSize;
        /// <summary>
        /// Measured text width is scaled down by this so glyphs pack tighter than MeasureString's
        /// padded box.
        /// </summary>
        public static float TextPaintWidthScale = 0.8f;
        /// <summary>
        /// 0.8 * 0.9 = 0.72, applied instead of TextPaintWidthScale to single Latin letters.
        /// </summary>
        public static float TextPaintWidthLetterScale = LatexBll.TextPaintWidthScale * 0.9f;
        public static float TextPaintItalicScale = 1.2f;
        /// <summary>
        /// 0.2 * 50 = 10 px. It is added to the tallest item of a line to get the line height, and
        /// half of it (5 px) is the amplitude of the wavy underline.
        /// </summary>
        private static float lineDistance = 0.2f * LatexBll.curFontSize;
        /// <summary>
        /// Uses GraphicsUnit.Pixel, so the size 50 is 50 px regardless of screen DPI.
        /// </summary>
        public static Font textFont = new Font("微软雅黑", LatexBll.curFontSize, FontStyle.Regular, GraphicsUnit.Pixel);
        /// <summary>
        /// Tag names without angle brackets, handed to LabelIndexMeta.GetLabelIndexMetaList when
        /// text chunks are split per character. The list stays null until Inital runs.
        /// </summary>
        public static List<String> HtmlManangerLabelList;

        /// <summary>
        /// Each call builds a fresh list, so calling it again replaces the tags rather than
        /// duplicating them.
        /// </summary>
        public static void Inital()
        {
            MathMLFormulaControl.setFolderUrlForFonts(Path.Combine(SysSettingBll.g_FudaoMathFontSavePath, "fonts"));
            MathMLFormulaControl.setFolderUrlForGlyphs(Path.Combine(SysSettingBll.g_FudaoMathFontSavePath, "glyphs"));

            LatexBll.HtmlManangerLabelList = new List<String>();
            LatexBll.HtmlManangerLabelList.Add("u");
            LatexBll.HtmlManangerLabelList.Add("/u");
            LatexBll.HtmlManangerLabelList.Add("strong");
            LatexBll.HtmlManangerLabelList.Add("/strong");
            LatexBll.HtmlManangerLabelList.Add("span");
            LatexBll.HtmlManangerLabelList.Add("/span");
            LatexBll.HtmlManangerLabelList.Add("p");
            LatexBll.HtmlManangerLabelList.Add("/p");
            LatexBll.HtmlManangerLabelList.Add("br");
            LatexBll.HtmlManangerLabelList.Add("div");
            LatexBll.HtmlManangerLabelList.Add("/div");
            LatexBll.HtmlManangerLabelList.Add("bdo");
            LatexBll.HtmlManangerLabelList.Add("v:shape");
            LatexBll.HtmlManangerLabelList.Add("/v:shape");
            LatexBll.HtmlManangerLabelList.Add("/em");
            LatexBll.HtmlManangerLabelList.Add("em");
            LatexBll.HtmlManangerLabelList.Add("/mrow");
            LatexBll.HtmlManangerLabelList.Add("mrow");
            LatexBll.HtmlManangerLabelList.Add("/mo");
            LatexBll.HtmlManangerLabelList.Add("mo");
            LatexBll.HtmlManangerLabelList.Add("b");
            LatexBll.HtmlManangerLabelList.Add("/b");
        }

        /// <summary>
        /// 从原始文本数据中解析出当前控件可以绘制的列表，
        /// 如果数据中包含不可绘制数据，返回空数据
        /// </summary>
        /// <param name="inputstr">待转换的原始字符串</param>
        /// <returns>当前控件可绘制的数据列表</returns>
        public static List<LatexData> GetLatexDataList(string inputstr, Font drawfont)
        {
            // Empty or null input yields an empty list, which makes GetImageFromLatexData return
            // null.
            List<LatexData> finallatex = new List<LatexData>();
            if (string.IsNullOrEmpty(inputstr))
            {
                return finallatex;
            }
            // Chunks come back in source order as Text, Latex, Img or TableLatex items.
            List<LatexData> AllSplitedlatex = LatexBll.SplitData(inputstr, drawfont);
            for (int i = 0; i < AllSplitedlatex.Count; i++)
            {
                LatexData currentld = AllSplitedlatex[i];
                // Rewrites originval of the same object in place, turning line-break tags into
                // '\n' and &nbsp; into spaces. This runs for every chunk type.
                currentld = LatexBll.GenerateCssLable(currentld);
                if (currentld.dataType == DataStringType.Latex)
                {
                    bool needupdate = false;
                    var templatex = LatexBll.GenerateUnderSetTextLd(currentld,ref needupdate);

                    // The check runs on the unsplit formula. One unsupported construct discards
                    // the entire input, not just this formula, so the caller gets no image at all.
                    if (IsLatexSupportLocalPaint(currentld) == false)
                    {
                        return new List<LatexData>();
                    }
                    finallatex.AddRange(templatex);
                    continue;
                }
                finallatex.Add(currentld);
            }
            // Final pass: text becomes one item per character, and formulas with no LaTeX syntax
            // are demoted to italic text.
            finallatex = LatexBll.SplitAllTextDataToOneChar(finallatex);
            return finallatex;
        }

        /// <summary>
        /// Non-formula items pass. A formula fails if it contains \substack, \overrightarrow or
        /// \xrightarrow, has brace groups inside a matrix body, or has a \frac inside the first
        /// brace group of a \sqrt.
        /// </summary>
        private static bool IsLatexSupportLocalPaint(LatexData targetld)
        {
            if (targetld.dataType != DataStringType.Latex)
            {
                return true;
            }
            string srcstr = targetld.strVal;
            if (srcstr.Contains("\\substack"))
            {
                return false;
            }

            if (srcstr.Contains("\\overrightarrow"))
            {
                return false;
            }

            if (srcstr.Contains("\\xrightarrow"))
            {
                return false;
            }

            // The matrix body is taken from just after "matrix}" up to the "\end{matrix" marker.
            // It is only inspected when that marker comes later and "matrix}" is not at index 0.
            // Braces inside the body mean nested groups, and those are rejected.
            string beginlable = "matrix}";
            string finlable = @"\end{matrix";
            if (srcstr.Contains(beginlable))
            {
                int start = srcstr.IndexOf(beginlable);
                int end = srcstr.IndexOf(finlable);
                if (end > start && start >= 1)
                {
                    string matrixcontent = srcstr.Substring(start + beginlable.Length + 1, end - start);
                    if (matrixcontent.Contains("{") && matrixcontent.Contains("}"))
                    {
                        return false;
                    }
                }
            }

            // Only a \sqrt{ found after index 0 is checked. For "$\sqrt{\frac{1}{2}}$" begin is 1,
            // the first '}' follows "\frac{1", and \frac sits between them, so the result is
            // false.
            int begin = srcstr.IndexOf(@"\sqrt{");
            if (begin > 0)
            {
                int end = srcstr.IndexOf("}", begin);
                int mid = srcstr.IndexOf(@"\frac", begin);
                if (mid > begin && mid < end)
                {
                    return false;
                }
            }



            return true;
        }

        // 从latex字符串生成带标签的图片
        public static Image GetImageFromLatexData(string inputstr, Font fontval, int imgwid)
        {
            // Returns null when the input is empty or was rejected as not locally paintable.
            List<LatexData> datalist = LatexBll.GetLatexDataList(inputstr, fontval);
            if (datalist == null || datalist.Count == 0)
            {
                return null;
            }
            // Sizing must come first: CalculatePaintValDetails copies OriginalWid and
            // OriginalHeight into the paint sizes it lays out.
            LatexBll.CalculateEachLatexDataSize(datalist, imgwid);
            Image image1 = LatexBll.GetImageFromLatexDataList(datalist, imgwid);
            return image1;
        }

        /// <summary>
        /// Expects CalculateEachLatexDataSize to have run on the list. The bitmap is imgwid plus
        /// one horizontal padding wide and the laid-out height plus two vertical paddings tall.
        /// Formula and image bitmaps are disposed and cleared after they are drawn, so one render
        /// consumes them.
        /// </summary>
        public static Image GetImageFromLatexDataList(List<LatexData> datalist, int imgwid)
        {
            if (datalist == null || datalist.Count == 0)
            {
                return null;
            }
            #region 1-end生成图片
            //1 计算原始大小
            //2 计算映射大小
            //3 生成图片

            //【1】总高度由datalist的每一行的高度相, 宽度为指定的最大宽度MaxImageWidth
            float finalheihgt = 100;
            // finalheihgt is overwritten by the layout call. The result holds every placed item,
            // including the table cell items added by UpdateTablePaintRect.
            Dictionary<int, List<LatexData>> linesdic = LatexBll.CalculatePaintValDetails(datalist, LatexBll.xPaddingWithImgThr, LatexBll.yPaddingWithImgThr, ref finalheihgt, imgwid);
            // A content height of 300 gives 300 + 2 * 40 = 380 px.
            int hei = (int)(finalheihgt + LatexBll.yPaddingWithImgThr * 2);
            List<LatexData> linedataprocess = new List<LatexData>();
            // Each item already carries absolute coordinates, so flattening the lines into one
            // list loses no positioning.
            foreach (var litem in linesdic.Values)
            {
                linedataprocess.AddRange(litem);
            }
            Color Bgcolorval = System.Drawing.Color.FromArgb(246, 254, 255);

            #endregion
            //【2】生成图片
            Bitmap res = new Bitmap(imgwid + (int)LatexBll.xPaddingWithImgThr, hei);
            using (Graphics gc = Graphics.FromImage(res))
            {
                gc.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                gc.FillRectangle(new System.Drawing.SolidBrush(Bgcolorval), new Rectangle(0, 0, res.Width, hei));
                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;
                // Horizontal step in pixels between sampled points of the wavy underline.
                int padding = 2;

                #region datalist数据循环1-end 绘图

                for (int i = 0; i < linedataprocess.Count; i++)
                {
                    LatexData ld = linedataprocess[i];
                    SolidBrush picBrush = new SolidBrush(ld.TextColor);

                    if (ld.dataType == DataStringType.Text)
                    {

                        // The cell height is the whole line height set by
                        // CalculateOneLineLatexDrawRectInfo. Centring therefore puts all
                        // characters of a line on one vertical centre.
                        RectangleF rect = new RectangleF(ld.paintX, ld.paintY, ld.paintWid, ld.paintHeight);
                        if (ld.HasBackgroundColor)
                        {
                            gc.FillRectangle(new SolidBrush(ld.BackgroundColor), rect);
                        }
                        gc.DrawString(ld.strVal, ld.TextFont, picBrush, rect, sf);
                        if (LatexBll.isShowTextRectBoder)
                        {
                            gc.DrawRectangle(new Pen(picBrush), Rectangle.Round((RectangleF)rect));//外框显示
                        }

                        // Only one decoration is drawn per character: underline wins over the dot,
                        // and the dot wins over the wave.
                        if (ld.TextTypeList.Contains(TextType.UnderLine))
                        {
                            System.Drawing.Pen pline = new Pen(Color.Black, 2);
                            gc.DrawLine(pline, new PointF(rect.Left, rect.Bottom), new PointF(rect.Right, rect.Bottom));
                        }
                        else if (ld.TextTypeList.Contains(TextType.UnderSetDot))
                        {
                            // A 4 px red circle is centred horizontally on the cell and sits on
                            // its bottom edge.
                            float scale = 4;
                            var p = new Pen(Color.Red, (int)scale);
                            gc.DrawEllipse(p, rect.Left + (rect.Width - scale) / 2, rect.Bottom - scale, scale, scale);
                        }
                        else if (ld.TextTypeList.Contains(TextType.UnderSetSim))
                        {
                            var p = new Pen(Color.Black, 2);
                            List<PointF> pfList = new List<PointF>();
                            // Maps the cell width onto 360 degrees so each character gets one full
                            // sine period. A 36 px cell gives scale 10, and with the 2 px step the
                            // angle advances 20 degrees per point.
                            float scale = 360f / ld.paintWid;
                            for (int ix = (int)rect.Left; ix < rect.Right; ix += padding)
                            {
                                var n = (ix - rect.Left) * scale;
                                var y = (float)Math.Sin((n * Math.PI / 180)) * LatexBll.lineDistance * 0.5f + rect.Bottom;
                                pfList.Add(new System.Drawing.PointF(ix, y));
                            }
                            gc.DrawLines(p, pfList.ToArray());
                        }
                    }
                    else if (ld.dataType == DataStringType.Latex || ld.dataType == DataStringType.LatexImg)
                    {
                        if (ld.bi != null)
                        {
                            // A formula shorter than its line keeps its natural height and is
                            // centred vertically. For a 70 px line and a 50 px bitmap it is drawn
                            // at paintY + 10. The width is still stretched to paintWid.
                            if (ld.paintHeight > ld.bi.Height)
                            {
                                gc.DrawImage(ld.bi, ld.paintX, ld.paintY + (ld.paintHeight - ld.bi.Height) / 2, ld.paintWid, ld.bi.Height);
                            }
                            else
                            {
                                gc.DrawImage(ld.bi, ld.paintX, ld.paintY, ld.paintWid, ld.paintHeight);
                            }
                            ld.bi.Dispose();
                            ld.bi = null;
                        }
                    }
                    else if (ld.dataType == DataStringType.Img)
                    {
                        if (ld.bi != null)
                        {
                            // Images use their sized OriginalWid/OriginalHeight when the line is
                            // taller. Otherwise they fill the paint rectangle.
                            if (ld.paintHeight > ld.OriginalHeight)
                            {
                                gc.DrawImage(ld.bi, ld.paintX, ld.paintY + (ld.paintHeight - ld.OriginalHeight) / 2, ld.OriginalWid, ld.OriginalHeight);
                            }
                            else
                            {
                                gc.DrawImage(ld.bi, ld.paintX, ld.paintY, ld.paintWid, ld.paintHeight);
                            }
                            ld.bi.Dispose();
                            ld.bi = null;
                        }
                    }
                    else if (ld.dataType == DataStringType.TableLatex)
                    {
                        // Only the table grid is drawn here. Cell contents were added to the
                        // layout as separate items and are drawn by this same loop.
                        float bi = 2f;
                        System.Drawing.Pen p = new Pen(Color.Black, bi);
                        TableLatexData t = (TableLatexData)ld;
                        t.DrawBoderLine(gc, p);
                    }
                }
                return res;
                #endregion
            }
        }


        //计算展示所需的相对矩阵
        public static void CalculateEachLatexDataSize(List<LatexData> datalist, float maxwid)
        {
            // The scratch 100x100 bitmap only provides a Graphics for MeasureString. Per type, the
            // method sets OriginalWid and OriginalHeight: text is measured, formulas use a cached
            // bitmap or file or are rendered and saved, tables size themselves, and images go
            // through CalulateImgSize.
            Bitmap bit = new Bitmap(100, 100);
            Graphics gra = Graphics.FromImage(bit);
            for (int i = 0; i < datalist.Count; i++)
            {
                LatexData ld = datalist[i];
                if (ld.dataType == DataStringType.Text)
                {
                    // Bold takes precedence when both styles are listed, and the new font replaces
                    // TextFont. A 50 px font becomes 55 px.
                    if (ld.TextTypeList.Contains(TextType.Bold))
                    {
                        ld.TextFont = new System.Drawing.Font(ld.TextFont.FontFamily.Name, ld.TextFont.Size * boldSizeScale, System.Drawing.FontStyle.Bold, ld.TextFont.Unit);
                    }
                    else if (ld.TextTypeList.Contains(TextType.Italic))
                    {
                        ld.TextFont = new System.Drawing.Font(ld.TextFont.FontFamily.Name, ld.TextFont.Size * italicSizeScale, System.Drawing.FontStyle.Italic, ld.TextFont.Unit);
                    }
                    float Wpaintwidth = 1f;
                    // The comparison is exact, so only a purely italic font gets the wider factor.
                    if (ld.TextFont.Style == FontStyle.Italic)
                    {
                        Wpaintwidth = TextPaintItalicScale;
                    }

                    SizeF fetsize = gra.MeasureString(ld.strVal, ld.TextFont);
                    ld.OriginalHeight = (float)(fetsize.Height);
                    // A measured width of 60 gives 48 for regular text, 43.2 for a single letter,
                    // and 57.6 for italic non-letter text (60 * 0.8 * 1.2).
                    ld.OriginalWid = (float)(fetsize.Width * LatexBll.TextPaintWidthScale * Wpaintwidth);

                    if (IsLetter(ld))
                    {
                        ld.OriginalWid = (float)(fetsize.Width * LatexBll.TextPaintWidthLetterScale * Wpaintwidth);
                    }

                    // An originval starting with '_' overrides the scales above with half the
                    // measured width.
                    if (!string.IsNullOrWhiteSpace(ld.originval) && ld.originval[0] == '_')
                    {
                        ld.OriginalWid = (float)(fetsize.Width * 0.5);
                    }

                    continue;
                }
                if (ld.dataType == DataStringType.Latex || ld.dataType == DataStringType.LatexImg)
                {
                    try
                    {
                        // Lookup order is the bitmap already held, then the file at ImgLocalPath,
                        // then a fresh render. A fresh render is saved to ImgLocalPath, and when
                        // no path exists a GUID-named .jpg under the temp root is assigned first,
                        // so later runs reuse the file.
                        if (ld.bi == null)
                        {
                            if (File.Exists(ld.ImgLocalPath))
                            {
                                ld.bi = FileHelper.GetImageFromLocalFile(ld.ImgLocalPath);
                            }
                            else
                            {
                                ld.bi = MathMLFormulaControl.generateBitmapFromLatex(ld.strVal);
                                if (string.IsNullOrEmpty(ld.ImgLocalPath))
                                {
                                    ld.ImgLocalPath = Path.Combine(SysSettingBll.g_TmpdataRootPath, Guid.NewGuid().ToString() + ".jpg");
                                }
                                if (ld.bi != null)
                                {
                                    ld.bi.Save(ld.ImgLocalPath);
                                }
                            }
                        }

                        // When loading or rendering fails, or throws, the item keeps whatever
                        // sizes it already had and stays in the list.
                        if (ld.bi == null)
                        {
                            continue;
                        }
                    }
                    catch
                    {
                        continue;
                    }
                    ld.OriginalWid = ld.bi.Width;
                    ld.OriginalHeight = ld.bi.Height;
                    continue;
                }
                if (ld.dataType == DataStringType.TableLatex)
                {
                    TableLatexData td = (TableLatexData)ld;
                    // The table gets the left padding as its origin and the canvas width minus
                    // both paddings. For 1600 that width is 1520.
                    td.CalculateEachLatexDataSize(LatexBll.xPaddingWithImgThr, maxwid - 2 * LatexBll.xPaddingWithImgThr);
                    continue;
                }

                if (ld.dataType == DataStringType.Img)
                {
                    LatexBll.CalulateImgSize(ld, maxwid);
                    continue;
                }
            }
        }

        /// <summary>
        /// Walks a copy of the list, so BrNewLine markers can be inserted and items revisited
        /// without changing the caller's list. Items are placed left to right at curlinewidtotal on
        /// the line whose top is heightoffset. A line closes on an explicit break, an item that
        /// does not fit, a block image or a table. Closing a line gives every item on it the line's
        /// top and height. Line numbers start at 1.
        /// </summary>
        public static Dictionary<int, List<LatexData>> CalculatePaintValDetails(List<LatexData> srcdatalist, float xoffset, float yoffset, ref float finalheihgt, int maxwid = 800)
        {
            //初始化
            Bitmap bit = new Bitmap(100, 100);
            Graphics gra = Graphics.FromImage(bit);
            List<LatexData> ImgLdList = new List<LatexData>();

            Dictionary<int, List<LatexData>> linesDic = new Dictionary<int, List<LatexData>>();
            // Dictionary key of the line currently being filled.
            int linenum = 1;
            // Absolute x where the next item will be placed, reset to the left padding whenever a
            // line opens.
            float curlinewidtotal = xoffset;
            // Absolute y of the current line's top. It only grows as lines close and images or
            // tables are placed.
            float heightoffset = yoffset;
            // Tallest item on the current line plus lineDistance, used as the line height when the
            // line closes.
            float curlinemaxheight = 0;

            // Lowest bottom edge among floated images. It can extend the final height past the
            // last text line.
            float imgtotalheight = yoffset;
            List<LatexData> process = new List<LatexData>();
            process.AddRange(srcdatalist);
            for (int i = 0; i < process.Count; i++)
            {
                var dpl = process[i];
                // Paint sizes are reset from the measured sizes on every visit, including items
                // revisited after a line-break marker is inserted.
                dpl.paintHeight = dpl.OriginalHeight;
                dpl.paintWid = dpl.OriginalWid;
                // The first item of a new line opens its list. It starts to the right of any
                // left-floated image that still covers this y. For an image at x 40 and 400 wide,
                // x starts at 40 + 400 + 40 = 480.
                if (linesDic.ContainsKey(linenum) == false)
                {
                    linesDic.Add(linenum, new List<LatexData>());
                    curlinewidtotal = xoffset;
                    foreach (var imgitem in ImgLdList)
                    {
                        if (imgitem.ImgAlign == ImgAlign.Left && heightoffset < imgitem.paintY + imgitem.paintHeight && imgitem.paintX + imgitem.paintWid + xPaddingWithImgThr > curlinewidtotal)
                        {
                            curlinewidtotal = imgitem.paintX + imgitem.paintWid + xPaddingWithImgThr;
                        }
                    }
                    curlinemaxheight = 0;
                }
                //检测是否是回车换行符号b
                if (dpl.dataType == DataStringType.BrNewLine)
                {
                    // The break marker itself is not stored in any line. If nothing raised
                    // curlinemaxheight, the line adds no height.
                    LatexBll.CalculateOneLineLatexDrawRectInfo(linesDic[linenum], curlinemaxheight, heightoffset);
                    linenum++;
                    heightoffset += curlinemaxheight;
                    continue;
                }
                if (dpl.dataType == DataStringType.Img)
                {
                    dpl.LoadImg();
                    // Any image that is not Arround always starts a fresh line. An Arround image
                    // only does so when it does not fit beside the items already placed.
                    if (dpl.ImgAlign != ImgAlign.Arround || IsNeedToInsertNewLine(dpl, curlinewidtotal - xoffset, heightoffset, maxwid, ImgLdList))
                    {
                        LatexBll.CalculateOneLineLatexDrawRectInfo(linesDic[linenum], curlinemaxheight, heightoffset);
                        heightoffset += curlinemaxheight;
                        curlinewidtotal = xoffset;
                        curlinemaxheight = 0;
                        linenum++;
                        linesDic.Add(linenum, new List<LatexData>());
                    }
                    // Positions the image by its alignment and returns where following content
                    // continues.
                    PointF nextinserlocate = LatexBll.CalculateInputImageLocateAndGetNextDrawPoint(dpl, new PointF(curlinewidtotal, heightoffset), maxwid);
                    linesDic[linenum].Add(dpl);
                    //设置图片之后
                    heightoffset = nextinserlocate.Y;
                    curlinewidtotal = nextinserlocate.X;
                    // Block images end their line, and the next item opens a new one. When the
                    // returned x is positive, the image joins ImgLdList, where
                    // IsNeedToInsertNewLine and the line-opening indent consult it.
                    if (dpl.ImgAlign != ImgAlign.Arround)
                    {
                        //位置之后有设置图片
                        if (nextinserlocate.X > 0)
                        {
                            ImgLdList.Add(dpl);
                        }
                        linenum++;
                    }
                    else
                    {
                        // Arround images behave like inline items and only raise the line height.
                        if (dpl.paintHeight + LatexBll.lineDistance > curlinemaxheight)
                        {
                            curlinemaxheight = dpl.paintHeight + LatexBll.lineDistance;
                        }
                    }
                    continue;
                }

                if (dpl.dataType == DataStringType.TableLatex)
                {
                    //回刚才的顶格状态，空一行
                    LatexBll.CalculateOneLineLatexDrawRectInfo(linesDic[linenum], curlinemaxheight, heightoffset);
                    linenum++;
                    heightoffset += curlinemaxheight;

                    if (linesDic.ContainsKey(linenum) == false)
                    {
                        linesDic.Add(linenum, new List<LatexData>());
                        curlinewidtotal = xoffset;
                        curlinemaxheight = 0;
                    }
                    dpl.paintX = curlinewidtotal;
                    dpl.paintY = heightoffset;
                    dpl.paintWid = dpl.OriginalWid;
                    // Wrapping for tables only triggers when a floated image blocks the line. A
                    // marker is then inserted and the table is revisited after it.
                    if (IsNeedToInsertNewLine(dpl, curlinewidtotal - xoffset, heightoffset, maxwid, ImgLdList))
                    {
                        LatexData ldlinebr = new LatexData();
                        ldlinebr.dataType = DataStringType.BrNewLine;
                        ldlinebr.TextFont = dpl.TextFont;
                        process.Insert(i, ldlinebr);
                        curlinemaxheight = yPaddingWithImgThr + LatexBll.lineDistance;
                        i--;
                        continue;

                    }
                    TableLatexData table = (TableLatexData)dpl;
                    // The table is laid out across the full inner width at its top plus the
                    // vertical padding. The height of 100 is a starting value, and the call
                    // returns the cell items it positioned. The table and its cells then occupy a
                    // line of their own.
                    List<LatexData> iholderlist = table.UpdateTablePaintRect(new RectangleF(LatexBll.xPaddingWithImgThr, LatexBll.yPaddingWithImgThr + heightoffset, maxwid - 2 * LatexBll.xPaddingWithImgThr, 100));
                    linesDic[linenum].Add(table);
                    linesDic[linenum].AddRange(iholderlist);
                    linenum++;
                    // Only the table's own paintHeight is added, because UpdateTablePaintRect
                    // already includes its spacing.
                    heightoffset += table.paintHeight;//不用增加高度的空隙,更新表格的函数中已经添加了
                    if (i == process.Count - 1 && linesDic.ContainsKey(linenum))
                    {
                        LatexBll.CalculateOneLineLatexDrawRectInfo(linesDic[linenum], curlinemaxheight, heightoffset);
                        heightoffset += curlinemaxheight;
                    }
                    continue;
                }

                if (dpl.dataType == DataStringType.Text)
                {
                    if (dpl.paintHeight + LatexBll.lineDistance > curlinemaxheight)
                    {
                        curlinemaxheight = dpl.paintHeight + LatexBll.lineDistance;
                    }
                }
                else if (dpl.dataType == DataStringType.Latex || dpl.dataType == DataStringType.LatexImg)
                {
                    // LoadImg runs before the wrap test because IsNeedToInsertNewLine reads
                    // bi.Width for formulas.
                    dpl.LoadImg();

                    if (dpl.paintHeight + LatexBll.lineDistance > curlinemaxheight)
                    {
                        curlinemaxheight = dpl.paintHeight + LatexBll.lineDistance;
                    }
                }
                // startpaintx is passed relative to the left padding. When the item does not fit,
                // it is not placed. Instead a BrNewLine marker is inserted and i is stepped back,
                // so the marker closes this line and the item is retried on the next.
                if (IsNeedToInsertNewLine(dpl, curlinewidtotal - xoffset, heightoffset, maxwid, ImgLdList))
                {
                    LatexData ldlinebr = new LatexData();
                    ldlinebr.dataType = DataStringType.BrNewLine;
                    ldlinebr.TextFont = dpl.TextFont;
                    if (curlinemaxheight == 0)
                    {
                        // A break on a line with no measured height still advances by 40 + 10 = 50
                        // px.
                        curlinemaxheight = yPaddingWithImgThr + LatexBll.lineDistance;
                    }
                    // inster a line

                    if (LatexBll.IsLetter(dpl))
                    {
                        //判断了是否是英文字母，回过去几个 判断是否是英文，换行
                        List<LatexData> letterlist = new List<LatexData>();
                        for (int backindex = i - 1; backindex > 0; backindex--)
                        {
                            LatexData backld = process[backindex];
                            if (!IsLetter(backld))
                            {
                                break;
                            }
                            // With 5 items on the line, at most 4 letters can be collected.
                            // Because backindex stays above 0, the list's first item is never
                            // moved.
                            if (linesDic[linenum].Count - 1 > letterlist.Count)
                            {
                                letterlist.Add(backld);
                            }
                            else
                            {
                                break;
                            }
                        }
                        if (letterlist.Count > 0)
                        {
                            // Removing the letters also gives their widths back, so
                            // curlinewidtotal returns to where the word began.
                            letterlist.ForEach(bp =>
                            {
                                linesDic[linenum].Remove(bp);
                                curlinewidtotal -= bp.paintWid;
                            });
                            // Example: the line holds "2", " ", "a", "b", "c", and "d" overflows.
                            // The letters c, b and a are collected, the marker goes before "a",
                            // and i is set so the loop's increment lands on the marker. "abcd" is
                            // then laid out on the next line.
                            process.Insert(i - letterlist.Count, ldlinebr);
                            i = i - letterlist.Count - 1;//// 最终是 从换行符之后开始
                        }
                        else
                        {
                            process.Insert(i, ldlinebr);
                            i--;
                        }
                    }
                    else
                    {
                        process.Insert(i, ldlinebr);
                        i--;
                    }

                    continue;
                }
                // The item fits: it is placed and the cursor advances by its width.
                dpl.paintX = curlinewidtotal;
                dpl.paintY = heightoffset;
                linesDic[linenum].Add(dpl);
                curlinewidtotal = dpl.paintX + dpl.paintWid;
                // The last item closes its line, so that line's height counts toward the final
                // height.
                if (i == process.Count - 1)
                {
                    LatexBll.CalculateOneLineLatexDrawRectInfo(linesDic[linenum], curlinemaxheight, heightoffset);
                    heightoffset += curlinemaxheight;
                }
            }
            bit.Dispose();
            // The height excludes the top padding. If a floated image reaches lower, its bottom is
            // used instead. With heightoffset 500, yoffset 40 and an image bottom of 700, the
            // result is 660.
            finalheihgt = heightoffset - yoffset;
            foreach (LatexData item in ImgLdList)
            {
                float newdrawval = item.paintY + item.paintHeight;
                if (newdrawval > imgtotalheight)
                {
                    imgtotalheight = newdrawval;
                }
            }
            if (heightoffset < imgtotalheight)
            {
                finalheihgt = imgtotalheight - yoffset;
            }
            return linesDic;
        }
        private static void CalculateOneLineLatexDrawRectInfo(List<LatexData> datalist, float curlinemaxheight, float offsety)
        {
            // Every item on the line gets the line's top and full height, which the drawer uses to
            // centre text and short formulas. Block images keep their own rectangle.
            foreach (LatexData dp in datalist)
            {
                if (dp.dataType == DataStringType.Img && dp.ImgAlign != ImgAlign.Arround)
                {
                    continue;
                }
                dp.paintY = offsety;
                dp.paintHeight = curlinemaxheight;
            }
        }

        private static PointF CalculateInputImageLocateAndGetNextDrawPoint(LatexData ld, PointF offsetpoint, float maxwid)
        {
            // (-1, -1) is returned for anything that is not an image, and callers then leave the
            // layout cursor unchanged.
            PointF finalpoint = new PointF(-1, -1);
            if (ld.dataType != DataStringType.Img)
            {
                return finalpoint;
            }


            if (ld.ImgAlign == ImgAlign.Right)
            {
                // A Right image hugs the right margin: for maxwid 1600 and width 400 it sits at
                // 1160. Text continues from the current x on its left.
                ld.paintX = maxwid - ld.paintWid - LatexBll.xPaddingWithImgThr;
                ld.paintY = offsetpoint.Y + yPaddingWithImgThr;
                finalpoint.X = offsetpoint.X;
                finalpoint.Y = offsetpoint.Y + yPaddingWithImgThr;
            }
            else if (ld.ImgAlign == ImgAlign.Left)
            {
                ld.paintX = offsetpoint.X;
                ld.paintY = offsetpoint.Y + yPaddingWithImgThr;
                // A Left image sits at the cursor, and text continues one padding past its right
                // edge.
                finalpoint.X = ld.paintX + ld.paintWid + LatexBll.xPaddingWithImgThr;
                finalpoint.Y = offsetpoint.Y + yPaddingWithImgThr;
            }
            else if (ld.ImgAlign == ImgAlign.Middle)
            {
                ld.paintX = offsetpoint.X;
                ld.paintY = offsetpoint.Y + yPaddingWithImgThr;
                finalpoint.X = offsetpoint.X;
                // A Middle image takes the full row, and content resumes one padding below it.
                finalpoint.Y = ld.paintY + ld.paintHeight + LatexBll.yPaddingWithImgThr;
            }
            else
            {
                ld.paintX = offsetpoint.X;
                ld.paintY = offsetpoint.Y + yPaddingWithImgThr;
                // Arround and other alignments are treated as inline. Text continues after the
                // image, and the line is pushed down by the same padding.
                finalpoint.X = ld.paintX + ld.paintWid + LatexBll.xPaddingWithImgThr;
                finalpoint.Y = offsetpoint.Y + yPaddingWithImgThr;
            }
            return finalpoint;
        }

        private static void CalulateImgSize(LatexData ld, float maxwid)
        {
            if (ld.dataType != DataStringType.Img)
            {
                return;
            }
            // 100 x 100 is assumed when the bitmap cannot be loaded.
            int wid = 100;
            int hei = 100;
            ld.LoadImg();
            if (ld.bi != null)
            {
                hei = ld.bi.Height;
                wid = ld.bi.Width;
            }
            // Raw pixels are first scaled by ImageScaleVal (3). The width is then snapped to bands
            // that are fractions of maxwid, and the height is recomputed from the raw aspect
            // ratio.
            ld.paintWid = LatexBll.ImageScaleVal * wid;
            ld.paintHeight = LatexBll.ImageScaleVal * hei;

            #region 计算最终尺寸
            float limitMini = maxwid * 0.06f;
            float limitLevel_1 = maxwid * 0.1f;
            float limitLevel_2 = maxwid * 0.2f;
            float limitLevel_3 = maxwid * 0.4f;
            float limitMax = maxwid * 0.7f;
            // For maxwid 1600 the bands are 96, 160, 320, 640 and 1120. An image under 96 in
            // either dimension keeps its scaled size, and a Middle one becomes inline (Arround).
            if (ld.paintWid < limitMini || ld.paintHeight < limitMini)
            {
                if (ld.ImgAlign == ImgAlign.Middle)
                {
                    ld.ImgAlign = ImgAlign.Arround;
                }
            }
            else if (ld.paintWid < limitLevel_1)
            {
                ld.paintWid = limitLevel_1;
            }
            else if (ld.paintWid < limitLevel_2)
            {
                if (ld.ImgAlign == ImgAlign.Middle)
                {
                    ld.paintWid = limitLevel_2;
                }
            }
            else if (ld.paintWid < limitLevel_3)
            {
                ld.paintWid = limitLevel_3;
            }
            else if (ld.paintWid < limitMax)
            {
                ld.paintWid = limitMax;
            }
            else if (maxwid > 10 * xPaddingWithImgThr)
            {
                ld.paintWid = maxwid - 2 * xPaddingWithImgThr;
            }
            else
            {
                ld.paintWid = maxwid;
            }
            #endregion
            ld.paintHeight = (hei * ld.paintWid) / wid;
            // Writing the snapped size back to the Original fields keeps it when layout resets
            // paint sizes from them.
            ld.OriginalWid = ld.paintWid;
            ld.OriginalHeight = ld.paintHeight;
        }

        /// <summary>
        /// 当前数据绘制是否超过了当前行的可用空间
        /// </summary>
        /// <param name="targetld"></param>
        /// <param name="curlinewid"></param>
        /// <param name="drawmaxwid"></param>
        /// <returns></returns>
        private static bool IsNeedToInsertNewLine(LatexData targetld, float startpaintx, float startpainty, int drawmaxwid, List<LatexData> imglist)
        {
            //存在文字围绕图片时
            if (imglist != null && imglist.Count > 0)
            {
                // Floated images are checked first. An image is skipped if it is Middle or does
                // not vertically overlap the item at startpainty. A Right image forces a break
                // when its left edge is within 20% of the width, or when the item would run into
                // it. A Left image forces one when its right edge passes 80%.
                foreach (var lditem in imglist)
                {
                    if (lditem.ImgAlign == ImgAlign.Middle || startpainty <= lditem.paintY - targetld.paintHeight || startpainty >= lditem.paintY + lditem.paintHeight)
                    {
                        continue;
                    }
                    //字符的位置与
                    if (lditem.ImgAlign == ImgAlign.Right)
                    {
                        //剩余位置太少了
                        if (lditem.paintX < drawmaxwid * 0.2)
                        {
                            return true;
                        }
                        //图片剩余空间不够用了
                        if (startpaintx + targetld.paintWid > lditem.paintX - xPaddingWithImgThr)
                        {
                            return true;
                        }
                    }
                    else if (lditem.ImgAlign == ImgAlign.Left)
                    {
                        //剩余位置太少了
                        if (lditem.paintX + lditem.paintWid > drawmaxwid * 0.8)
                        {
                            return true;
                        }
                    }
                }
            }



            // A formula or image wider than the inner width is shrunk to that width. It breaks
            // only when it is not already near the line start, so an oversized item on an empty
            // line is placed there.
            if (targetld.dataType == DataStringType.Latex || targetld.dataType == DataStringType.LatexImg || targetld.dataType == DataStringType.Img)
            {
                if (targetld.bi != null && targetld.bi.Width > drawmaxwid - 2 * xPaddingWithImgThr)
                {
                    targetld.paintWid = drawmaxwid - 2 * xPaddingWithImgThr;
                    if (startpaintx > xPaddingWithImgThr * 2)
                    {
                        return true;
                    }
                    return false;
                }
                // With maxwid 1600 an item fits while its relative start plus width is at most
                // 1560.
                if (startpaintx + targetld.paintWid <= drawmaxwid - xPaddingWithImgThr)
                {
                    return false;
                }
                return true;
            }
            // Tables are never wrapped for width, since they always span the row.
            if (targetld.dataType == DataStringType.TableLatex)
            {
                return false;
            }
            if (startpaintx + targetld.paintWid <= drawmaxwid - xPaddingWithImgThr)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Scans one character at a time and tries, in order, a $ formula, an &lt;img&gt; tag and a
        /// &lt;table&gt; block at each position. A match first flushes the pending text chunk, then
        /// adds the matched chunk and jumps past it. Other characters accumulate into a text chunk
        /// that is flushed at the last character. "a$x^2$b" yields Text "a", Latex "$x^2$", Text
        /// "b". Any exception ends the scan and returns what was collected so far.
        /// </summary>
        private static List<LatexData> SplitData(string targetstr, Font textfont)
        {
            List<LatexData> res = new List<LatexData>();
            int i = 0;
            try
            {
                LatexData ld = new LatexData();
                ld.dataType = DataStringType.Text;
                ld.TextFont = textfont;
                ld.originval = "";
                for (i = 0; i < targetstr.Length; i++)
                {
                    int finishindex = i;
                    LatexData tempData = new LatexData();
                    tempData.TextFont = textfont;
                    bool NeedToSubsection = false;
                    if (LatexBll.GetSpecificLableLatexData(targetstr, i, "$", "$", ref finishindex, ref tempData.originval))
                    {
                        tempData.dataType = DataStringType.Latex;
                        NeedToSubsection = true;
                    }
                    else if (LatexBll.GetSpecificLableLatexData(targetstr, i, "<img", ">", ref finishindex, ref tempData.originval))
                    {
                        NeedToSubsection = true;
                        // GenerateImgLd returns a new object, so the font and type are set again
                        // afterwards.
                        tempData = LatexBll.GenerateImgLd(tempData.originval);
                        tempData.TextFont = textfont;
                        tempData.dataType = DataStringType.Img;
                    }
                    else if (LatexBll.GetSpecificLableLatexData(targetstr, i, "<table", "</table>", ref finishindex, ref tempData.originval))
                    {
                        NeedToSubsection = true;
                        tempData = new TableLatexData(tempData.originval);
                        tempData.TextFont = textfont;
                        tempData.dataType = DataStringType.TableLatex;
                    }

                    if (NeedToSubsection)
                    {
                        if (ld != null && string.IsNullOrEmpty(ld.originval) == false)
                        {
                            res.Add(ld);
                        }
                        ld = null;
                        res.Add(tempData);
                        i = finishindex;
                        continue;
                    }
                    if (ld == null)
                    {
                        ld = new LatexData();
                        ld.dataType = DataStringType.Text;
                        ld.originval = "";
                        ld.TextFont = textfont;
                    }
                    ld.originval += targetstr[i];
                    if (i == targetstr.Length - 1)
                    {
                        res.Add(ld);
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message + "   i=" + i.ToString());
            }
            return res;
        }

        //开始字符串原始数据抽出带有Latex的模块数据/
        private static bool GetSpecificLableLatexData(string targetstr, int startindex, string beginlabel, string endlabel, ref int nextindex, ref string lablecontent)
        {
            // The begin label is matched ignoring case, and the end label is searched after it.
            // nextindex becomes the index of the last matched character. In "ab$x$c" at index 2
            // the match is "$x$" and nextindex is 3 - 1 + 2 = 4. A "$" preceded by a backslash is
            // escaped text. "$$" opens a block that must close with "$$". When no end is found,
            // nothing matches and the character is kept as text.
            string subtargetstr = targetstr.Substring(startindex);
            if (subtargetstr.StartsWith(beginlabel, true, null))
            {
                //区分有转义字符，不是数组分界符$
                if (beginlabel == "$" && startindex >= 1 && targetstr[startindex - 1] == '\\')
                {
                    nextindex = startindex;
                    return false;
                }
                if (beginlabel == "$" && startindex + 1 < targetstr.Length && targetstr[startindex + 1] == '$')
                {
                    endlabel = "$$";
                    beginlabel = "$$";
                }
                int findindex = subtargetstr.IndexOf(endlabel, beginlabel.Length, StringComparison.OrdinalIgnoreCase);
                if (findindex < 0)
                {
                    nextindex = startindex;
                    return false;
                }
                string value = subtargetstr.Substring(0, findindex + endlabel.Length);
                lablecontent = value;
                nextindex = lablecontent.Length - 1 + startindex;
                return true;
            }
            nextindex = startindex;
            return false;
        }

        /// <summary>
        /// 保留文字格式对字符进行切分
        /// </summary>
        /// <param name="datalist"></param>
        /// <returns></returns>
        private static List<LatexData> SplitAllTextDataToOneChar(List<LatexData> datalist)
        {
            // Each text chunk becomes one item per character of strVal. Styles, colours and
            // backgrounds come from the ranges the tag parser reports for that character index.
            // Characters marked Ignore (the tag markup) are dropped, except the end of a label
            // that adds a new line, which becomes a break. '\n' characters become BrNewLine items.
            List<LatexData> finallist = new List<LatexData>();
            for (int i = 0; i < datalist.Count; i++)
            {
                LatexData ldata = datalist[i];
                if (ldata.dataType == DataStringType.Text)
                {
                    string TargetString = ldata.originval;


                    List<LabelIndexMeta> Indexlist = LabelIndexMeta.GetLabelIndexMetaList(LatexBll.HtmlManangerLabelList, ref TargetString, 0, ldata.originval.Length - 1);
                    if (ldata.strVal.Length >= 1)
                    {
                        for (int j = 0; j < ldata.strVal.Length; j++)
                        {

                            LatexData ldj = new LatexData();
                            ldj.dataType = ldata.dataType;
                            if (ldata.strVal[j] == '\n')
                            {
                                ldj.dataType = DataStringType.BrNewLine;
                            }
                            ldj.originval = ldata.strVal[j].ToString();
                            ldj.TextFont = ldata.TextFont;
                            ldj.TextTypeList.AddRange(ldata.TextTypeList);
                            foreach (var linemeta in Indexlist)
                            {
                                if (linemeta.IsInCurrentMetaRange(j))
                                {
                                    //每一个模块之间是可以使用组合标签语言的
                                    var ttl = linemeta.GetTextTypeBySrcIndex(j);

                                    ldj.TextTypeList.AddRange(ttl);
                                    if (ttl.Contains(TextType.HasNewColor))
                                    {
                                        ldj.TextColor = linemeta.TextColor;
                                    }

                                    if (ttl.Contains(TextType.HasBackgourndColor))
                                    {
                                        ldj.HasBackgroundColor = true;
                                        ldj.BackgroundColor = linemeta.BackgroundColor;
                                    }

                                    if (ttl.Contains(TextType.AddNewLine) && j == linemeta.iLabelFinishedEdnIndex)
                                    {
                                        ldj.TextTypeList.Add(TextType.AddNewLine);
                                    }

                                }
                            }
                            if (!ldj.TextTypeList.Contains(TextType.Ignore))
                            {
                                finallist.Add(ldj);
                            }
                            else if (ldj.TextTypeList.Contains(TextType.AddNewLine))
                            {
                                ldj.dataType = DataStringType.BrNewLine;
                                finallist.Add(ldj);
                            }
                        }

                    }
                    continue;
                }
                else
                {
                    // A formula with no backslash, '^', "_{" or capital 'I' is demoted: $ and
                    // braces are stripped, it is marked italic, and i-- sends it back through the
                    // text branch above. "$x+1$" becomes italic "x", "+", "1".
                    if (ldata.dataType == DataStringType.Latex
                        && !ldata.originval.Contains(@"\") && !ldata.originval.Contains("^")
                        && !ldata.originval.Contains(@"_{") && !ldata.originval.Contains("I"))
                    {
                        ldata.dataType = DataStringType.Text;
                        ldata.originval = ldata.originval.Replace("$", "").Replace("{", "").Replace("}", "");
                        ldata.TextTypeList.Add(TextType.Italic);
                        i--;
                        continue;
                    }
                    finallist.Add(ldata);
                }
            }
            return finallist;
        }
        /// <summary>
        /// 去掉原始文本中的解析不出来的标签
        /// </summary>
        /// <param name="opld"></param>
        /// <returns></returns>
        private static LatexData GenerateCssLable(LatexData opld)
        {
            // Tags are compared as exact strings, so "a<br/>b<u>c</u>" becomes "a\nb<u>c</u>".
            // Forms such as "<BR>" or "<p class=...>" are copied unchanged. A '<' with no later
            // '>' is kept as a plain character. On an exception the tag rewrite is skipped and the
            // item is returned as it stands.
            if (string.IsNullOrEmpty(opld.originval))
            {
                return opld;
            }

            try
            {
                if (opld.strVal.Contains("&nbsp;"))
                {
                    opld.originval = opld.originval.Replace("&nbsp;", " ");
                }

                List<string> targetMeta = new List<string>();
                targetMeta.Add("<br/>");
                targetMeta.Add("<br />");
                targetMeta.Add("</p>");
                targetMeta.Add("</bdo>");
                targetMeta.Add("<p>");
                targetMeta.Add("<br>");
                targetMeta.Add("<br >");
                targetMeta.Add("</div>");

                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                for (int i = 0; i < opld.originval.Length; i++)
                {
                    if (opld.originval[i] == '<')
                    {
                        int start = opld.originval.IndexOf('>', i + 1);
                        if (start > i)
                        {
                            string targetstr = opld.originval.Substring(i, start - i + 1);
                            if (targetMeta.Contains(targetstr))
                            {
                                sb.Append('\n');
                            }
                            else
                            {
                                sb.Append(targetstr);
                            }
                            i = start;
                            continue;
                        }
                        sb.Append(opld.originval[i]);
                        continue;
                    }
                    sb.Append(opld.originval[i]);
                }
                opld.originval = sb.ToString();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message, e);
            }
            return opld;
        }

        private static LatexData GenerateImgLd(string imgstr)
        {
            if (string.IsNullOrEmpty(imgstr))
            {
                return null;
            }

            LatexData ld = new LatexData();
            ld.dataType = DataStringType.Img;
            ld.ImgUrl = HtmlLabelMatchHelper.GetHtmlLabelPropertyContent(imgstr, "img", "src");
            ld.paintWid = (float)(LatexBll.MaxImageWidth * 0.4);
            string localname = Guid.NewGuid().ToString() + ".jpg";
            string[] strarr = ld.ImgUrl.Split(new string[] { "/" }, StringSplitOptions.RemoveEmptyEntries);
            if (strarr.Length > 0 && strarr[strarr.Length - 1].Contains("@w="))
            {
                string spnum = strarr[strarr.Length - 1];
                int index = spnum.IndexOf('.');
                if (index > 0)
                {

                    localname = spnum.Substring(0, index) + ".jpg";
                }
                string[] imgsizearr = spnum.Split(new string[] { "@w=", "&h=" }, StringSplitOptions.RemoveEmptyEntries);
                if (imgsizearr.Length == 3)
                {
                    int wid = StringUtility.ToInt32Default(imgsizearr[1], -1);
                    int hei = StringUtility.ToInt32Default(imgsizearr[2], -1);
                    if (wid > 0 && hei > 0)
                    {
                        ld.paintWid = wid;
                        ld.paintHeight = ld.paintWid * hei / wid;
                    }
                    else
                    {
                        ld.paintHeight = 0;
                    }
                }

            }
            // Alignment comes from a plain substring test over the whole tag text, src included.
            // Tags without "left" or "right" are Middle.
            if (imgstr.Contains("left"))
            {
                ld.ImgAlign = ImgAlign.Left;
            }
            else if (imgstr.Contains("right"))
            {
                ld.ImgAlign = ImgAlign.Right;
            }
            else
            {
                ld.ImgAlign = ImgAlign.Middle;
            }
            ld.ImgLocalPath = Path.Combine(SysSettingBll.g_TmpdataRootPath, localname);

            // When no usable height was derived (below 1), the image is assumed square.
            if (ld.paintHeight < 1)
            {
                //因为并没有从网络上下载高度和宽度，这里行列相等
                ld.paintHeight = ld.paintWid;//
            }
            return ld;
        }

        /// <summary>
        /// Only one decoration is split per formula, checked in the order underline, then \sim,
        /// then \cdot. Null or empty input returns null. A label found at index 0 produces nothing,
        /// and the original formula is kept.
        /// </summary>
        private static List<LatexData> GenerateUnderSetTextLd(LatexData opld, ref bool needupdate)
        {
            needupdate = false;
            List<LatexData> newldlist = new List<LatexData>();
            if (opld == null)
            {
                return null;
            }
            if (string.IsNullOrEmpty(opld.originval))
            {
                return null;
            }
            string subbeginlable1 = @"\underset{\cdot}{";
            string subbeginlable2 = @"\underset{\sim}{";
            string subbeginlable3 = @"\underline{";
            if (opld.originval.Contains(subbeginlable3))
            {
                newldlist.AddRange(LatexBll.SplitLatexDataByCertainLabel(opld, subbeginlable3));
            }
            else if (opld.originval.Contains(subbeginlable2))
            {
                newldlist.AddRange(LatexBll.SplitLatexDataByCertainLabel(opld, subbeginlable2));
            }
            else if (opld.originval.Contains(subbeginlable1))
            {
                newldlist.AddRange(LatexBll.SplitLatexDataByCertainLabel(opld, subbeginlable1));
            }
            if (newldlist.Count == 0)
            {
                newldlist.Add(opld);
            }
            return newldlist;
        }

        private static List<LatexData> SplitLatexDataByCertainLabel(LatexData ldsrc, string label)
        {
            List<LatexData> newldlist = new List<LatexData>();
            if (ldsrc == null || string.IsNullOrEmpty(ldsrc.originval))
            {
                return newldlist;
            }
            // Only the first occurrence is split. The label must come after the opening $, so
            // index 0 yields an empty list.
            int index = ldsrc.originval.IndexOf(label, StringComparison.OrdinalIgnoreCase);
            if (index > 0)
            {
                // The inner group ends at the first '}' found starting one character into the
                // label's content. The formula splits into the part before the label, the label
                // through that brace, and the remainder.
                int findindex = ldsrc.originval.IndexOf('}', index + label.Length + 1);
                string dataStr1 = ldsrc.originval.Substring(0, index);
                string dataStr2 = ldsrc.originval.Substring(index, findindex - index + 1);
                string dataStr3 = ldsrc.originval.Substring(findindex + 1);
                // A leading part of two characters or fewer (such as "$") is dropped. A kept
                // prefix is closed with "}$" if its second character opens a brace, else with "$".
                if (dataStr1.Length > 2)
                {
                    LatexData ld1 = new LatexData();
                    ld1.originval = dataStr1 + (dataStr1[1] == '{' ? "}$" : "$");
                    ld1.TextFont = ldsrc.TextFont;
                    ld1.dataType = DataStringType.Latex;
                    ld1.ImgLocalPath = Path.Combine(SysSettingBll.g_TmpdataRootPath, Guid.NewGuid().ToString() + ".jpg");
                    newldlist.Add(ld1);
                }


                TextType tt = TextType.Normal;
                if (label.Contains("cdot"))
                {
                    tt = TextType.UnderSetDot;
                }
                else if (label.Contains("sim"))
                {
                    tt = TextType.UnderSetSim;
                }
                else if (label.Contains("underline"))
                {
                    tt = TextType.UnderLine;
                }
                //{{2x-1\geqslant x+1}}
                dataStr2 = dataStr2.Replace(label, "");
                dataStr2 = dataStr2.Replace("}", "");
                for (int i = 0; i < dataStr2.Length; i++)
                {
                    LatexData ldi = new LatexData();
                    ldi.originval = dataStr2[i].ToString();
                    ldi.dataType = DataStringType.Text;
                    ldi.TextTypeList.Add(tt);
                    ldi.TextFont = ldsrc.TextFont;
                    newldlist.Add(ldi);
                }
                if (dataStr3.Length > 2)
                {
                    LatexData ld3 = new LatexData();
                    ld3.dataType = DataStringType.Latex;
                    // A remainder starting with '}' gets "${" prepended so its braces stay
                    // balanced. Otherwise only "$" is added.
                    ld3.originval = (dataStr3[0] == '}' ? "${" : "$") + dataStr3;
                    ld3.TextFont = ldsrc.TextFont;
                    ld3.ImgLocalPath = Path.Combine(SysSettingBll.g_TmpdataRootPath, Guid.NewGuid().ToString() + ".jpg");
                    newldlist.Add(ld3);
                }
            }
            return newldlist;
        }
        private static bool IsLetter(LatexData cld)
        {
            // Only single-character Text items whose upper-case form is A to Z count, so digits,
            // punctuation and non-Latin characters break letter word-wrapping.
            if (cld.dataType == DataStringType.Text && cld.originval.Length == 1 && cld.originval.ToUpper()[0] >= 'A' && cld.originval.ToUpper()[0] <= 'Z')
            {
                return true;
            }
            return false;
        }
    }
}
