/*
 * Turns a string that mixes plain text, dollar-delimited LaTeX, <img> tags and <table> blocks into
 * one bitmap. GetImageFromLatexData runs the whole path: GetLatexDataList cuts the input into
 * LatexData items, turns newline tags into '\n', breaks underset and underline formulas into
 * marked characters, and ends with one item per text character. CalculateEachLatexDataSize then
 * measures each item, CalculatePaintValDetails flows the items into numbered lines that wrap
 * around floating images, and GetImageFromLatexDataList paints them. All of it reads shared static
 * sizing values. Inital has to run first: it sets the formula renderer's font and glyph folders
 * and fills the tag list that text splitting reads, which stays null until then.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Security.Policy;
using System.Text;
using quaberia.controls;
namespace YxFudao_PC.UtilityHelper
{
    public class LatexBll
    {
        /// <summary>
        /// Base for ImageScaleVal and for the default width of an img item, which is 40% of it (640
        /// px).
        /// </summary>
        public static int MaxImageWidth = 1600;

        /// <summary>
        /// When true, each text cell's rectangle is also outlined in that cell's text colour.
        /// </summary>
        public static bool isShowTextRectBoder = false;
        /// <summary>
        /// Tag names without angle brackets, closing ones with a leading slash. They are handed to
        /// LabelIndexMeta when text items are split, so it can find formatting tags inside text.
        /// </summary>
        public static List<string> HtmlManangerLabelList;
        /// <summary>
        /// Pixel size of textFont and the base for the padding and line-gap fields. Those are
        /// static initializers that run once, so changing this value later does not resize them.
        /// </summary>
        public static int curFontSize =50;
        /// <summary>
        /// Multiplier applied to a bold text item's font size when it is measured, e.g. 50 becomes
        /// 55.
        /// </summary>
        public static float boldSizeScale = 1.1f;
        /// <summary>
        /// Multiplier applied to an italic text item's font size when it is measured.
        /// </summary>
        public static float italicSizeScale = 1.1f;
        /// <summary>
        /// MaxImageWidth/500 is integer division, so 1600/500 yields 3 before it becomes a float.
        /// Every img is first scaled by this factor.
        /// </summary>
        public static float ImageScaleVal =MaxImageWidth/500;   
        /// <summary>
        /// With curFontSize 50 this is 40 px. It is also the left margin for every line and the
        /// padding on each side of the page.
        /// </summary>
        public static float xPaddingWithImgThr = curFontSize * 0.8f;//文字和图片之间x的间距阈值
        /// <summary>
        /// With curFontSize 50 this is 40 px. It is added above images and at the top and bottom of
        /// the output bitmap.
        /// </summary>
        public static float yPaddingWithImgThr = curFontSize * 0.8f;//文字和图片之间y的间距阈值
        /// <summary>
        /// Measured string width is cut to 80% so that per-character cells sit closer together than
        /// MeasureString's padded width.
        /// </summary>
        public static float TextPaintWidthScale = 0.8f;
        /// <summary>
        /// Single-letter cells are narrowed further: 0.8 × 0.9 = 0.72 of the measured width.
        /// </summary>
        public static float TextPaintWidthLetterScale = TextPaintWidthScale*0.9f;
        /// <summary>
        /// Extra width factor for italic text, applied on top of the normal or letter scale.
        /// </summary>
        public static float TextPaintItalicScale = 1.2f;
        public static Font textFont = new Font("微软雅黑", curFontSize, FontStyle.Regular, GraphicsUnit.Pixel);
        /// <summary>
        /// 50 × 0.2 = 10 px. It is added to every line height, and half of it is the amplitude of
        /// the wavy under-mark.
        /// </summary>
        private static float lineDistance = curFontSize * 0.2f;                                                                                               
        /// <summary>
        /// Sets the formula renderer's font and glyph folders under the math font path and rebuilds
        /// the tag list. The list is created anew on each call, so repeated calls do not duplicate
        /// entries.
        /// </summary>
        public static void Inital()
        {
            MathMLFormulaControl.setFolderUrlForFonts(Path.Combine(SysSettingBll.g_FudaoMathFontSavePath, "fonts"));
            MathMLFormulaControl.setFolderUrlForGlyphs(Path.Combine(SysSettingBll.g_FudaoMathFontSavePath, "glyphs"));
            HtmlManangerLabelList = new List<string>();
            HtmlManangerLabelList.Add("u");
            HtmlManangerLabelList.Add("/u");
            HtmlManangerLabelList.Add("strong");
            HtmlManangerLabelList.Add("/strong");
            HtmlManangerLabelList.Add("span");
            HtmlManangerLabelList.Add("/span");
            HtmlManangerLabelList.Add("p");
            HtmlManangerLabelList.Add("/p");
            HtmlManangerLabelList.Add("br");
            HtmlManangerLabelList.Add("div");
            HtmlManangerLabelList.Add("/div");
            HtmlManangerLabelList.Add("bdo");
            HtmlManangerLabelList.Add("v:shape");
            HtmlManangerLabelList.Add("/v:shape");
            HtmlManangerLabelList.Add("/em");
            HtmlManangerLabelList.Add("em");
            HtmlManangerLabelList.Add("/mrow");
            HtmlManangerLabelList.Add("mrow");
            HtmlManangerLabelList.Add("/mo");
            HtmlManangerLabelList.Add("mo");
            HtmlManangerLabelList.Add("b");
            HtmlManangerLabelList.Add("/b");
            HtmlManangerLabelList.Add("a");
            HtmlManangerLabelList.Add("/a");
            HtmlManangerLabelList.Add("ol");
            HtmlManangerLabelList.Add("/ol");
            HtmlManangerLabelList.Add("li");
            HtmlManangerLabelList.Add("/li");
        }

        /// <summary>
        /// Builds the item list for a string. It splits the string, converts newline tags in each
        /// segment, expands underset and underline formulas into marked text, and finally splits
        /// text into one item per character. If any formula fails IsLatexSupportLocalPaint, the
        /// result is an empty list, so nothing from the string is drawn locally.
        /// </summary>
        public static List<LatexData> GetLatexDataList(string inputstr, Font drawfont)
        {
            List<LatexData> resultlist = new List<LatexData>();
            if(string.IsNullOrEmpty(inputstr))
            {
                return resultlist;
            }
            List<LatexData> tempdatalist = SplitData(inputstr, drawfont);
            for (int i = 0; i < tempdatalist.Count; i++)
            {
                LatexData curld = tempdatalist[i];
                // Runs on every segment, formulas included, so &nbsp; and newline tags inside a
                // formula are rewritten too.
                curld = GenerateCssLable(curld);
                if (curld.dataType ==DataStringType.Latex)
                {
                    bool needupdate = false;
                    // For a formula with an underline or underset, this returns the formula split
                    // into a leading formula, marked characters and a trailing formula. Otherwise
                    // it returns the formula unchanged.
                    List<LatexData> driverdatalist = GenerateUnderSetTextLd(curld, ref needupdate);
                    // The check is made on the whole original formula, not on the pieces just
                    // produced.
                    if (!IsLatexSupportLocalPaint(curld))
                    {
                        // One unsupported formula discards everything gathered so far, so
                        // GetImageFromLatexData returns null for the whole input.
                        return new List<LatexData>();
                    }
                    resultlist.AddRange(driverdatalist);

                }
                else
                {
                    resultlist.Add(curld);
                }
            }
            // Text items become single characters here. Formulas that are plain enough are also
            // turned into italic text at this stage.
            resultlist = SplitAllTextDataToOneChar(resultlist);
            return resultlist;
        }
        /// <summary>
        /// Decides whether a formula can be rendered by the local formula library. It rejects
        /// substack and the two arrow commands outright. It also rejects matrices whose body
        /// contains braces, and a square root whose first argument starts a fraction. Non-formula
        /// items always pass.
        /// </summary>
        static bool IsLatexSupportLocalPaint(LatexData targetld)
        {
            if (targetld.dataType != DataStringType.Latex)
                return true;
            string srcstr = targetld.strVal;
            //since target BMP lib not support all supported,return false directly.
            if (srcstr.Contains(@"\substack"))
                return false;
            if (srcstr.Contains(@"\overrightarrow"))
                return false;
            if (srcstr.Contains(@"\xrightarrow"))
                return false;
            //x and y axis not equal,not support now
            string tagx = "matrix}";
            string tagy = "\\end{matrix";
            int indexx, indexy;
            string findretstr;
            // The matrix check uses the first "matrix}" and the first "\end{matrix", so pmatrix or
            // bmatrix environments are matched too. The slice starts one character after "matrix}"
            // and has length indexy - indexx, which makes it run 8 characters into "\end{matrix".
            // That means it always contains that tag's '{', so any '}' in the body rejects the
            // formula.
            if (srcstr.Contains("matrix}"))  //some special case may be supported by server but not single machine paint local
            {
                indexx = srcstr.IndexOf(@tagx);
                indexy = srcstr.IndexOf(@tagy);
                if (indexy > indexx && indexx >= 1)
                {
                    findretstr = srcstr.Substring(indexx + tagx.Length + 1, indexy - indexx);
                    if (findretstr.Contains("{") && findretstr.Contains("}"))
                    {
                        return false;
                    }

                }

            }
            // Only the first "\sqrt{" is inspected, and only when it is not at index 0.
            int indexsqrt = srcstr.IndexOf(@"\sqrt{");
            if (indexsqrt>0)
            {
                // This is the first '}' after the root. If \frac begins before it, the fraction
                // sits inside the root's argument, e.g. "$\sqrt{\frac{1}{2}}$" is rejected. With
                // no '}' at all the index is -1 and the test fails.
                int leftcurbeginarraylen = srcstr.IndexOf("}", indexsqrt); //arg{
                int extraformatsqrt = srcstr.IndexOf(@"\frac", indexsqrt);
                if(extraformatsqrt>indexsqrt && extraformatsqrt<leftcurbeginarraylen)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Full pipeline: parse, measure, lay out, paint. It returns null for empty input or when
        /// any formula is unsupported. The caller owns the returned image.
        /// </summary>
        public static Image GetImageFromLatexData(string inputstr, Font fontval, int imgwid)
        {
            var datalist = GetLatexDataList(inputstr, fontval);
            if (datalist == null || datalist.Count == 0)
            {
                return null;
            }
            CalculateEachLatexDataSize(datalist, imgwid);
            return GetImageFromLatexDataList(datalist, imgwid);
        }
        /// <summary>
        /// Expects the items to have been measured already, since layout starts from
        /// OriginalWid/OriginalHeight. It lays out the items, then paints them onto a light
        /// background. Formula and image bitmaps are disposed as they are drawn, so the same list
        /// cannot be painted again with its pictures.
        /// </summary>
        public static Image GetImageFromLatexDataList(List<LatexData> datalist, int imgwid)
        {
            if (datalist == null || datalist.Count == 0)
            {
                return null;
            }
            // Only a starting value; CalculatePaintValDetails overwrites it through ref.
            float totalhei = 100;
            // Wrapping uses imgwid, and the bitmap width is imgwid plus one padding, e.g. imgwid
            // 1600 gives 1640 px.
            Dictionary<int, List<LatexData>> dic = CalculatePaintValDetails(datalist, xPaddingWithImgThr, yPaddingWithImgThr, ref totalhei, imgwid);
            // Adds top and bottom padding, e.g. a layout height of 300 gives a 380 px bitmap.
            float hei = totalhei + yPaddingWithImgThr * 2;
            var tdatalist = new List<LatexData>();
            foreach (var list in dic.Values)
            {
                tdatalist.AddRange(list);
            }
            Color bgcolor = Color.FromArgb(246, 254, 255);
            // Line wrapping stops at imgwid - 40, and the bitmap has 40 px more, so right-aligned
            // images and the right margin fit, e.g. 1600 gives 1640 px.
            Image img = new Bitmap(imgwid + (int)(xPaddingWithImgThr), (int)hei);
            Graphics g = Graphics.FromImage(img);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.FillRectangle(new SolidBrush(bgcolor), new Rectangle(0, 0, img.Width, (int)hei));
            StringFormat sf = new StringFormat();
            // Each character is centred in its cell. Because cells get the full line height,
            // characters of different sizes on one line share a vertical centre.
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            // Horizontal pixel step between points of the wavy under-mark.
            int step = 2;
            for (int i = 0; i < tdatalist.Count; i++)
            {
                var curdata = tdatalist[i];
                Brush curbrush = new SolidBrush(curdata.TextColor);

                if (curdata.dataType == DataStringType.Text)
                {
                    RectangleF drawrect = new RectangleF(curdata.paintX, curdata.paintY, curdata.paintWid, curdata.paintHeight);
                    if(curdata.HasBackgroundColor)
                    {
                        g.FillRectangle(new SolidBrush(curdata.BackgroundColor), drawrect);
                    }

                    g.DrawString(curdata.strVal, curdata.TextFont, curbrush, drawrect, sf);
                    if(isShowTextRectBoder)
                    {
                        g.DrawRectangle(new Pen(curbrush), Rectangle.Round(drawrect));
                    }
                    // Only one decoration is drawn per cell: underline wins over the dot, and the
                    // dot wins over the wave.
                    if (curdata.TextTypeList.Contains( TextType.UnderLine))
                    {
                        Pen curpen = new Pen(Color.Black, 2);
                        g.DrawLine(curpen, new PointF(drawrect.Left, drawrect.Bottom), new PointF(drawrect.Right, drawrect.Bottom));
                    }
                    else if(curdata.TextTypeList.Contains(TextType.UnderSetDot))
                    {
                        // A 4 px red circle, centred horizontally, with its lower edge on the
                        // cell's bottom edge.
                        float dotwid=4.0f;
                        Pen curpen = new Pen(Color.Red, (int)dotwid);
                        g.DrawEllipse(curpen, drawrect.Left+ (drawrect.Width-dotwid)/2,drawrect.Bottom-dotwid, dotwid, dotwid);
                    }
                    else if(curdata.TextTypeList.Contains(TextType.UnderSetSim))
                    {
                        Pen curpen = new Pen(Color.Black, 2);
                        List<PointF> pntlist = new List<PointF>();
                        // Degrees per pixel, so one full sine period spans the cell. A 36 px cell
                        // gives 10° per pixel, and with a 2 px step that is 18 points.
                        float scalecurwid = 360 / curdata.paintWid;
                        for (int u = (int)drawrect.Left; u < drawrect.Right; u += step)
                        {
                            float sinval = (float)(u - drawrect.Left) * scalecurwid / 1;
                            // The wave swings ±5 px (half of lineDistance) around the cell's
                            // bottom edge.
                            float sinval2 = (float)Math.Sin((double)sinval * Math.PI / 180.0) * lineDistance * 0.5f + drawrect.Bottom;
                            pntlist.Add(new PointF(u, sinval2));
                        }
                        g.DrawLines(curpen, pntlist.ToArray());
                    }

                }
                else if (curdata.dataType == DataStringType.Latex || curdata.dataType == DataStringType.LatexImg)
                {
                    if (curdata.bi != null)
                    {
                        // When the line is taller than the formula bitmap, the bitmap keeps its
                        // own height and is centred vertically. Its width is still stretched to
                        // paintWid, which IsNeedToInsertNewLine may have narrowed.
                        if (curdata.paintHeight > curdata.bi.Height)
                        {
                            g.DrawImage(curdata.bi, curdata.paintX, curdata.paintY + (curdata.paintHeight - curdata.bi.Height) / 2, curdata.paintWid, curdata.bi.Height);
                        }
                        else
                        {
                            g.DrawImage(curdata.bi, curdata.paintX, curdata.paintY, curdata.paintWid, curdata.paintHeight);
                        }
                        // The bitmap is released right after drawing and the reference cleared.
                        curdata.bi.Dispose();
                        curdata.bi = null;   
                    }
                }
                else if (curdata.dataType == DataStringType.Img)
                {
                    if (curdata.bi != null)
                    {
                        // A centred image is drawn at its measured size rather than its paint
                        // size.
                        if (curdata.paintHeight > curdata.OriginalHeight)
                        {
                            g.DrawImage(curdata.bi, curdata.paintX, curdata.paintY + (curdata.paintHeight - curdata.OriginalHeight) / 2, curdata.OriginalWid, curdata.OriginalHeight);
                        }
                        else
                        {
                            g.DrawImage(curdata.bi, curdata.paintX, curdata.paintY, curdata.paintWid, curdata.paintHeight);
                        }
                        curdata.bi.Dispose();
                        curdata.bi = null;
                    }
                }
                else if (curdata.dataType == DataStringType.TableLatex)
                {
                    // Only the table's border lines are drawn here. Its cells were added to the
                    // same line list as separate items and are painted by the other branches.
                    float dotwid = 2.0f;
                    Pen curpen = new Pen(Color.Black, (int)dotwid);
                    TableLatexData tdld = (TableLatexData)curdata;
                    tdld.DrawBoderLine(g, curpen);
                }
            }
             


            return img;
        }
        /// <summary>
        /// Fills OriginalWid and OriginalHeight for each item. Text is measured with a scratch
        /// 100×100 bitmap. Formulas use an existing bitmap, else a cached file, else a fresh render
        /// that is then saved. Tables measure themselves within the inner width, and images go
        /// through the width bands in CalulateImgSize.
        /// </summary>
        public static void CalculateEachLatexDataSize(List<LatexData> datalist, float maxwid)
        {
            Bitmap bi = new Bitmap(100, 100);
            Graphics g = Graphics.FromImage(bi);
            for (int i = 0; i < datalist.Count; i++)
            {
                var curld = datalist[i];
                if (curld.dataType == DataStringType.Text)
                {
                    // Bold takes precedence, so a cell marked both bold and italic is only bolded.
                    // The font is replaced by a scaled copy.
                    if (curld.TextTypeList.Contains(TextType.Bold))
                    {


                        curld.TextFont = new Font(curld.TextFont.FontFamily.Name, curld.TextFont.Size * boldSizeScale, FontStyle.Bold, curld.TextFont.Unit);

                    }
                    else if (curld.TextTypeList.Contains(TextType.Italic))
                    {
                        curld.TextFont = new Font(curld.TextFont.FontFamily.Name, curld.TextFont.Size * italicSizeScale, FontStyle.Italic, curld.TextFont.Unit);
                    }
                    float TextScaleVal = 1.0f;
                    // Compares the style exactly, so only a purely italic font gets the extra 1.2
                    // width factor.
                    if (curld.TextFont.Style == FontStyle.Italic)
                    {
                        TextScaleVal = TextPaintItalicScale;
                    }
                    SizeF sf = g.MeasureString(curld.strVal, curld.TextFont);
                    curld.OriginalHeight = sf.Height;
                    // E.g. a measured width of 60 gives 48, or 43.2 for a single letter. An italic
                    // letter gets 43.2 × 1.2 = 51.84.
                    curld.OriginalWid = sf.Width * TextPaintWidthScale * TextScaleVal;
                    if (IsLetter(curld))
                    {
                        curld.OriginalWid = sf.Width * TextPaintWidthLetterScale * TextScaleVal;
                    }
                    // A cell whose source text starts with '_' is given half its raw measured
                    // width, overriding the scaled widths above.
                    if (!string.IsNullOrWhiteSpace(curld.originval) && curld.originval[0] == '_')
                    {
                        curld.OriginalWid = (float)(sf.Width * 0.5);
                    }

                }
                else
                {

                    if (curld.dataType == DataStringType.Latex || curld.dataType == DataStringType.LatexImg)
                    {

                        try
                        {
                            if (curld.bi == null)
                            {
                                // The cache path is tried first. If there is no file, the formula
                                // is rendered and saved, so later runs with the same path can load
                                // it.
                                if (File.Exists(curld.ImgLocalPath))
                                {
                                    curld.bi = FileHelper.GetImageFromLocalFile(curld.ImgLocalPath);
                                }
                                else
                                {
                                    curld.bi = MathMLFormulaControl.generateBitmapFromLatex(curld.strVal);
                                    if (string.IsNullOrEmpty(curld.ImgLocalPath))
                                    {
                                        // A formula without a cache path gets a new GUID-named
                                        // .jpg under the temp data folder.
                                        curld.ImgLocalPath = Path.Combine(SysSettingBll.g_TmpdataRootPath, System.Guid.NewGuid().ToString() + ".jpg");
                                    }
                                    if (curld.bi != null)
                                    {
                                        curld.bi.Save(curld.ImgLocalPath);
                                    }

                                }
                            }
                            // A formula that yields no bitmap, or throws while loading or
                            // rendering, is skipped. Its sizes keep whatever values they had.
                            if (curld.bi == null)
                            {
                                continue;
                            }



                        }
                        catch
                        {
                            continue;
                        }

                        curld.OriginalWid = curld.bi.Width;
                        curld.OriginalHeight = curld.bi.Height;
                    }
                    else if (curld.dataType == DataStringType.TableLatex)
                    {
                        TableLatexData tlatexdata = (TableLatexData)curld;
                        // The table is given the page width minus a 40 px margin on each side,
                        // e.g. 1520 of 1600.
                        tlatexdata.CalculateEachLatexDataSize(xPaddingWithImgThr, maxwid - 2 * xPaddingWithImgThr);//store curld.OriginalWid, curld.OriginalHeight
                    }
                    else if (curld.dataType == DataStringType.Img)
                    {
                        CalulateImgSize(curld, maxwid);
                    }
                }
            }
        }
        //compute final output val;
        public static Dictionary<int, List<LatexData>> CalculatePaintValDetails(List<LatexData> srcdatalist, float xoffset, float yoffset, ref float finalheihgt, int maxwid = 800)
        {
            Dictionary<int, List<LatexData>> linesDic = new Dictionary<int, List<LatexData>>();
            int linenum = 1;  //line num start from 1
            float curlinewidtotal = xoffset;
            float offsety = yoffset;
            Bitmap bi = new Bitmap(100, 100);
            Graphics g = Graphics.FromImage(bi);
            float curlinemaxheight = 0;
            float bottomImgMaxHei = yoffset;
            List<LatexData> checkbottomimgdatalist = new List<LatexData>();
            List<LatexData> tempdatalist = new List<LatexData>();
            // The copy lets breaks be inserted without changing the caller's list. The items
            // themselves are shared and get their paint values written directly.
            tempdatalist.AddRange(srcdatalist);
            for (int i = 0; i < tempdatalist.Count; i++)
            {

                var curdatald = tempdatalist[i];
                // Paint size is reset from the measured size each time an item is visited, so a
                // retried item starts from its own size again.
                curdatald.paintHeight = curdatald.OriginalHeight;
                curdatald.paintWid = curdatald.OriginalWid;
                // Opening a new line puts the cursor at the left margin, moved right past any
                // left-aligned image still reaching below this line's top. E.g. an image at x 40
                // and 300 wide puts the cursor at 380.
                if (linesDic.ContainsKey(linenum) == false)
                {
                    linesDic.Add(linenum, new List<LatexData>());
                    curlinewidtotal = xoffset;
                    foreach (var imgitem in checkbottomimgdatalist)
                    {
                        if (imgitem.ImgAlign == ImgAlign.Left && offsety < imgitem.paintY + imgitem.paintHeight && imgitem.paintX + imgitem.paintWid + xPaddingWithImgThr > curlinewidtotal)
                        {
                            curlinewidtotal = imgitem.paintX + imgitem.paintWid + xPaddingWithImgThr;
                        }
                    }
                    curlinemaxheight = 0;
                }
                // A break closes the line: each item gets the line's top and height. An empty line
                // has height 0, so consecutive breaks add no space. The break item itself is not
                // stored in any line.
                if (curdatald.dataType == DataStringType.BrNewLine)
                {
                    CalculateOneLineLatexDrawRectInfo(linesDic[linenum], curlinemaxheight, offsety);
                    linenum++;
                    offsety += curlinemaxheight;

                }
                else if (curdatald.dataType == DataStringType.Img)
                {
                    curdatald.LoadImg();
                    // Images that are not inline always start a new line. Inline images start one
                    // only when they do not fit.
                    if (curdatald.ImgAlign != ImgAlign.Arround || IsNeedToInsertNewLine(curdatald, curlinewidtotal - xoffset, offsety, maxwid,checkbottomimgdatalist))
                    {
                        CalculateOneLineLatexDrawRectInfo(linesDic[linenum], curlinemaxheight, offsety);
                        offsety += curlinemaxheight;
                        curlinewidtotal = xoffset;
                        curlinemaxheight = 0;
                        linenum++;
                        linesDic.Add(linenum, new List<LatexData>());
                    }

                    // Places the image and returns where the cursor continues. Middle images move
                    // it below themselves; left, right and inline images leave it beside
                    // themselves.
                    var nextpoint = CalculateInputImageLocateAndGetNextDrawPoint(curdatald, new PointF(curlinewidtotal, offsety),maxwid);
                    linesDic[linenum].Add(curdatald);
                    offsety = nextpoint.Y;
                    curlinewidtotal = nextpoint.X;
                    if (curdatald.ImgAlign != ImgAlign.Arround)
                    {
                        // Every image alignment yields a positive X here, so each non-inline image
                        // is remembered. The line number still advances, so the next item opens a
                        // fresh line.
                        if (nextpoint.X > 0)
                        {
                            checkbottomimgdatalist.Add(curdatald);
                        }
                        linenum++;
                    }
                    else
                    {
                        // An inline image behaves like a tall glyph and raises the line height to
                        // its own height plus the gap.
                        if (curdatald.paintHeight + lineDistance > curlinemaxheight)
                        {
                            curlinemaxheight = curdatald.paintHeight + lineDistance;
                        }
                    }

                }
                else
                {
                    //如果是表格，先换行
                    if (curdatald.dataType == DataStringType.TableLatex)
                    {
                        // The current line is closed before the table. If the next line number is
                        // new, the cursor and height reset.
                        CalculateOneLineLatexDrawRectInfo(linesDic[linenum], curlinemaxheight, offsety);
                        linenum++;
                        offsety += curlinemaxheight;
                        if (linesDic.ContainsKey(linenum) == false)
                        {
                            linesDic.Add(linenum, new List<LatexData>());
                            curlinewidtotal = xoffset;
                            curlinemaxheight = 0;
                        }
                        curdatald.paintX = curlinewidtotal;
                        curdatald.paintY = offsety;
                        curdatald.paintWid = curdatald.OriginalWid;
                        // Tables never wrap for width; a break is inserted only when the table
                        // would run into a remembered image. The table is then retried on the next
                        // line.
                        if (IsNeedToInsertNewLine(curdatald, curlinewidtotal - xoffset, offsety, maxwid,checkbottomimgdatalist))
                        {
                            LatexData lineld = new LatexData();
                            lineld.dataType = DataStringType.BrNewLine;
                            lineld.TextFont = curdatald.TextFont;
                            tempdatalist.Insert(i, lineld);
                            curlinemaxheight = yPaddingWithImgThr + lineDistance;
                            i--;
                            continue;
                        }
                        var tabledata = (TableLatexData)curdatald;

                        //update linesdic
                        var tablecelllist = tabledata.UpdateTablePaintRect(new RectangleF(xPaddingWithImgThr, yPaddingWithImgThr + offsety, maxwid - 2 * xPaddingWithImgThr, 100));
                        linesDic[linenum].Add(tabledata);
                        linesDic[linenum].AddRange(tablecelllist);

                        // The table occupies a line of its own, and the next content starts below
                        // it by its paint height. Because the number has already advanced, the
                        // closing step below finds no line to rewrite, and the table cells keep
                        // their own rectangles.
                        linenum++;
                        offsety += tabledata.paintHeight;
                    }
                    else
                    {
                        if (curdatald.dataType == DataStringType.Text)
                        {
                            if (curdatald.paintHeight + lineDistance > curlinemaxheight)
                            {
                                curlinemaxheight = curdatald.paintHeight + lineDistance;
                            }

                        }
                        else if (curdatald.dataType == DataStringType.Latex || curdatald.dataType == DataStringType.LatexImg)
                        {
                            curdatald.LoadImg();
                            if (curdatald.paintHeight + lineDistance > curlinemaxheight)
                            {
                                curlinemaxheight = curdatald.paintHeight + lineDistance;
                            }
                        }

                        //只有要换行，且最大高度为0时，才影响后面的位置，图片这种可能需要跨行的，换了行仍然要高点。
                        if (IsNeedToInsertNewLine(curdatald, curlinewidtotal - xoffset, offsety, maxwid, checkbottomimgdatalist))
                        {
                            // The break item copies the current font so it stays consistent with
                            // the surrounding text.
                            LatexData lineld = new LatexData();
                            lineld.dataType = DataStringType.BrNewLine;
                            lineld.TextFont = curdatald.TextFont;
                            // A line that must wrap before anything was placed on it is given 40 +
                            // 10 = 50 px. Without that the break would not move down and the item
                            // could wrap forever.
                            if (curlinemaxheight == 0)
                            {
                                curlinemaxheight = yPaddingWithImgThr + lineDistance;
                            }
                            if (IsLetter(curdatald))          //if letter , check k and lK combine，update previous letter
                            {
                                List<LatexData> beforecombinelist = new List<LatexData>();
                                // Walks back over consecutive single letters so a word moves to
                                // the next line whole. It stops at a non-letter, at index 1, or
                                // once all but one item of the line has been collected, so an
                                // overlong word still splits. E.g. a line holding "x", " ", "c",
                                // "a" before a "t" that does not fit collects "a" and "c".
                                for (int j = i - 1; j > 0; j--)
                                {
                                    var upddata = tempdatalist[j];
                                    if (IsLetter(upddata))
                                    {
                                        if (linesDic[linenum].Count - 1 > beforecombinelist.Count)
                                        {
                                            beforecombinelist.Add(upddata);
                                        }
                                        else
                                        {
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        break;
                                    }


                                }
                                if (beforecombinelist.Count > 0)
                                {
                                    beforecombinelist.ForEach(bp =>
                                    {
                                        // The collected letters leave the current line and the
                                        // cursor moves back by their widths.
                                        linesDic[linenum].Remove(bp);
                                        curlinewidtotal -= bp.paintWid;
                                    });
                                    // The break goes before the first collected letter. Setting i
                                    // one below it makes the loop's increment land on the break,
                                    // after which the letters are placed again on the new line.
                                    tempdatalist.Insert(i - beforecombinelist.Count, lineld);
                                    i = i - beforecombinelist.Count - 1;
                                }
                                else
                                {
                                    tempdatalist.Insert(i, lineld);
                                    i--;
                                }

                            }
                            else
                            {
                                tempdatalist.Insert(i, lineld);
                                i--;
                            }


                        }
                        else
                        {
                            // The item fits, so it is placed at the cursor with no extra spacing,
                            // and the cursor moves to its right edge.
                            curdatald.paintX = curlinewidtotal;
                            curdatald.paintY = offsety;
                            linesDic[linenum].Add(curdatald);
                            curlinewidtotal = curdatald.paintX + curdatald.paintWid;
                        }
                    }


                    // The last item closes the final line. The key check skips this when the last
                    // item was a table or image that already advanced the line number.
                    if (i == tempdatalist.Count - 1 && linesDic.ContainsKey(linenum)) //last one
                    {
                        CalculateOneLineLatexDrawRectInfo(linesDic[linenum], curlinemaxheight, offsety);
                        offsety += curlinemaxheight;
                    }


                }
            }
            bi.Dispose();
            // Content height excludes the top offset, e.g. offsety 340 with yoffset 40 gives 300.
            finalheihgt = (offsety - yoffset);
            foreach(var bldata in checkbottomimgdatalist)
            {
                float tempmax = bldata.paintY + bldata.paintHeight;
                if(tempmax>bottomImgMaxHei)
                {
                    bottomImgMaxHei = tempmax;
                }
            }
            // A remembered image reaching below the last line stretches the height to its bottom.
            if(offsety<bottomImgMaxHei)
            {
                finalheihgt = bottomImgMaxHei - yoffset;
            }
            return linesDic;
        }

        /// <summary>
        /// Gives every item on a line the same top and full line height, so each character cell
        /// spans the line and is centred in it. Non-inline images keep the box they were placed in.
        /// </summary>
        private static void CalculateOneLineLatexDrawRectInfo(List<LatexData> datalist, float curlinemaxheight, float offsety)
        {


            foreach (var datald in datalist)
            {
                if (datald.dataType == DataStringType.Img && datald.ImgAlign != ImgAlign.Arround)
                {
                    continue;   //no need to adjust since has been calculated already
                }
                datald.paintY = offsety;
                datald.paintHeight = curlinemaxheight;
            }
        }
        //return next draw point
        private static PointF CalculateInputImageLocateAndGetNextDrawPoint(LatexData ld, PointF offsetpoint, float maxwid)
        {
            // (-1, -1) is returned for anything that is not an image.
            PointF retval = new PointF(-1, -1);
            if (ld.dataType != DataStringType.Img)
                return retval;
            if (ld.ImgAlign == ImgAlign.Right)
            {
                // A right image is pinned to the right edge minus padding, e.g. maxwid 1600 and
                // width 300 give x 1260. Text keeps its x and moves down 40 px to run beside the
                // image.
                ld.paintX = maxwid - ld.paintWid-xPaddingWithImgThr;
                ld.paintY = (offsetpoint.Y) + yPaddingWithImgThr;
                retval.X = offsetpoint.X;
                retval.Y = offsetpoint.Y + yPaddingWithImgThr;
            }
            else if (ld.ImgAlign == ImgAlign.Left)
            {
                // A left image sits at the cursor, and text continues 40 px right of it, 40 px
                // lower.
                ld.paintX = offsetpoint.X;
                ld.paintY = (offsetpoint.Y) + yPaddingWithImgThr;
                retval.X = (ld.paintX + ld.paintWid) + xPaddingWithImgThr;
                retval.Y = offsetpoint.Y + yPaddingWithImgThr;
            }
            else if (ld.ImgAlign == ImgAlign.Middle)
            {
                // A middle image sits at the cursor, and the cursor continues 40 px below it, at
                // the same x.
                ld.paintX = offsetpoint.X;
                ld.paintY = (offsetpoint.Y) + yPaddingWithImgThr;
                retval.X = offsetpoint.X;
                retval.Y = ld.paintY + ld.paintHeight + yPaddingWithImgThr;

            }
            else
            {
                // Inline images, and any other alignment, behave like left ones for the cursor.
                // They are not remembered for wrapping.
                ld.paintX = offsetpoint.X;
                ld.paintY = (offsetpoint.Y) + yPaddingWithImgThr;
                retval.X = ld.paintX + ld.paintWid + xPaddingWithImgThr;
                retval.Y = offsetpoint.Y + yPaddingWithImgThr;
            }
            return retval;
        }

        /// <summary>
        /// Picks an image's paint width by bands of maxwid, then keeps the aspect ratio. With
        /// maxwid 1600 the band limits are 96, 160, 320, 640 and 1120. E.g. a 100×80 image scales
        /// ×3 to 300×240, falls in the third band, and if it is a middle image it becomes 320×256.
        /// </summary>
        private static void CalulateImgSize(LatexData ld, float maxwid)
        {
            if (ld.dataType != DataStringType.Img)
                return;
            // An image that cannot be loaded is treated as 100×100.
            int originallypngwid = 100;
            int originallpnghei = 100;
            ld.LoadImg();
            if (ld.bi != null)
            {
                originallpnghei = ld.bi.Height;
                originallypngwid = ld.bi.Width;
            }
            ld.paintWid = ImageScaleVal * originallypngwid;    //图片取值，乘一个基数
            ld.paintHeight = ImageScaleVal * originallpnghei;
            float smallwid = maxwid * 0.06f;
            float mediumwid = maxwid * 0.1f;
            float middlemediumwid = maxwid * 0.2f;
            float bigmediumwid = maxwid * 0.4f;
            float bigwid = maxwid * 0.7f;
            // If either side is below 6% of the width, the image keeps its ×3 size, and a middle
            // image becomes inline.
            if (ld.paintWid < smallwid || ld.paintHeight < smallwid)//type A, Text,if too small,then adjust to left
            {
                if (ld.ImgAlign == ImgAlign.Middle)
                {
                    ld.ImgAlign = ImgAlign.Arround;
                }

            }
            else if (ld.paintWid < mediumwid) //type B
            {
                ld.paintWid = mediumwid;
            }
            else if (ld.paintWid < middlemediumwid) //type C
            {
                if (ld.ImgAlign == ImgAlign.Middle)
                {
                    ld.paintWid = middlemediumwid;
                }
            }
            else if (ld.paintWid < bigmediumwid) //typeD
            {
                // Mid-sized images are widened to 40% of the width.
                ld.paintWid = bigmediumwid;
            }
            else if (ld.paintWid < bigwid)
            {
                // Large images are widened to 70% of the width.
                ld.paintWid = bigwid;
            }
            else
            {
                // Anything wider fills the inner width when the page is wider than 400 px (ten
                // paddings), and the whole width otherwise.
                if (maxwid > 10 * xPaddingWithImgThr)
                {
                    ld.paintWid = maxwid - 2 * xPaddingWithImgThr;
                }
                else
                {
                    ld.paintWid = maxwid;
                }
            }
            // The height is recomputed from the loaded size so the aspect ratio is kept, and the
            // result is stored as the measured size.
            ld.paintHeight = originallpnghei * ld.paintWid / originallypngwid;
            ld.OriginalWid = ld.paintWid;
            ld.OriginalHeight = ld.paintHeight;
        }
        /// <summary>
        /// Decides whether an item starting at x offset startpaintx (relative to the left margin)
        /// must go to the next line. Remembered left and right images force a break when they
        /// overlap the item vertically and crowd the line. Otherwise formulas and images wrap when
        /// too wide, tables never wrap for width, and text wraps when its right edge passes the
        /// margin.
        /// </summary>
        private static bool IsNeedToInsertNewLine(LatexData targetld, float startpaintx, float startpainty, int drawmaxwid,List<LatexData> imglist)
        {
            

            if(imglist!=null &&imglist.Count>0)
            {
                foreach (var cimg in imglist)
                {
                    if (cimg.ImgAlign == ImgAlign.Middle)
                        continue;
                    // Vertical overlap: the item's top is below the image top minus the item
                    // height, and above the image bottom.
                    if (startpainty > cimg.paintY - targetld.paintHeight && startpainty < cimg.paintY + cimg.paintHeight)
                    {
                        //check collision with img
                        if (cimg.ImgAlign == ImgAlign.Right)
                        {
                            // A right image reaching into the left 20% leaves no usable room, so
                            // every overlapping item breaks until the image is passed.
                            if (cimg.paintX < drawmaxwid * 0.2)
                            {
                                return true;
                            }
                            // Otherwise the item wraps when its right edge would enter the image's
                            // 40 px left padding.
                            if (startpaintx + targetld.paintWid > cimg.paintX - xPaddingWithImgThr)
                            {
                                return true;
                            }
                        }
                        else if (cimg.ImgAlign == ImgAlign.Left)
                        {
                            // A left image extending past 80% of the width leaves too little room
                            // beside it, so overlapping items break.
                            if (cimg.paintX + cimg.paintWid > drawmaxwid * 0.8)
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            if(targetld.dataType == DataStringType.Latex || targetld.dataType == DataStringType.LatexImg || targetld.dataType == DataStringType.Img)
            {
                // A bitmap wider than the inner width is squeezed to it, e.g. 1520 at 1600. It
                // wraps only if the cursor is already past 80 px, so on a fresh line it is drawn
                // narrowed instead of wrapping forever.
                if(targetld.bi!=null &&targetld.bi.Width> drawmaxwid - 2 * xPaddingWithImgThr)
                {
                    //too big to fit one line,just scale it
                    targetld.paintWid = drawmaxwid - 2 * xPaddingWithImgThr;
                    if(startpaintx>2*xPaddingWithImgThr)      //is can not just paint to next new line
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (startpaintx + targetld.paintWid > drawmaxwid - xPaddingWithImgThr)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else if (targetld.dataType == DataStringType.TableLatex)
            {
                return false;
            }
            else
            {
                // With maxwid 1600, a cell at offset 1540 that is 30 wide wraps, because 1570 >
                // 1560.
                if (startpaintx + targetld.paintWid > drawmaxwid - xPaddingWithImgThr)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// Scans the string one character at a time. At each position it tries a formula in single
        /// or double dollars, then an &lt;img ...&gt; tag, then a &lt;table ... &lt;/table&gt;
        /// block. A match becomes its own item, and the characters between matches build up a text
        /// item. On an exception it logs the position and returns what it has so far.
        /// </summary>
        private static List<LatexData> SplitData(string targetstr,Font textfont)
        {
            List<LatexData> retlist = new List<LatexData>();
            int i = 0;
            try
            {
                LatexData curld = new LatexData();
                curld.dataType = DataStringType.Text;
                curld.TextFont = textfont;
                curld.originval = "";
                for (i = 0; i < targetstr.Length; i++)
                {

                    int latexendindex = i;
                    LatexData curldlatex = new LatexData();
                    curldlatex.TextFont = textfont;
                    bool isfoublelatex = false;
                    // The dollar check comes first, so a '$' inside an img or table tag is read as
                    // the start of a formula.
                    if(GetSpecificLableLatexData(targetstr,i,"$","$",ref latexendindex,ref curldlatex.originval))
                    {
                        curldlatex.dataType = DataStringType.Latex;
                        isfoublelatex = true;
                    }
                   else  if (GetSpecificLableLatexData(targetstr, i, "<img", ">", ref latexendindex, ref curldlatex.originval))
                    {
                        isfoublelatex = true;
                        curldlatex = GenerateImgLd(curldlatex.originval);
                        curldlatex.TextFont = textfont;
                        curldlatex.dataType = DataStringType.Img;
                    }
                    else if (GetSpecificLableLatexData(targetstr, i, "<table", "</table>", ref latexendindex, ref curldlatex.originval))
                    {
                        isfoublelatex = true;
                        // The table item is built from the raw markup, including both tags.
                        curldlatex = new TableLatexData(curldlatex.originval)
                        {
                            TextFont = curldlatex.TextFont,
                            dataType = DataStringType.TableLatex
                        };
                        
                    }
                    if (isfoublelatex)
                    {
                        // Pending text is stored before the match, and set to null so a fresh text
                        // item starts after it.
                        if (curld != null && !string.IsNullOrEmpty(curld.originval))
                        {
                            retlist.Add(curld);
                        }
                        curld = null;
                        retlist.Add(curldlatex);
                        // Jumps to the match's last character; the loop's increment then moves
                        // past it.
                        i = latexendindex;
                    }
                    else
                    {
                        if (curld == null)
                        {
                            curld = new LatexData();
                            curld.dataType = DataStringType.Text;
                            curld.originval = "";
                            curld.TextFont = textfont;
                        }
                        curld.originval += targetstr[i];
                        // Text is stored only when the string's last character is reached. Text
                        // that ends right before a match is stored by the match branch instead.
                        if (i == targetstr.Length - 1)
                        {
                            retlist.Add(curld);
                        }
                    }
                }


            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message + "   i=" + i);
            }
            return retlist;
        }
        /// <summary>
        /// Checks whether targetstr at startindex begins with beginlabel and a later endlabel
        /// exists; both comparisons ignore case. On success, lablecontent is the whole slice
        /// including both labels, and nextindex is its last character. E.g. "$x$+1" at 0 gives
        /// "$x$" and 2. On failure nextindex stays at startindex.
        /// </summary>
        private static bool GetSpecificLableLatexData(string targetstr, int startindex, string beginlabel, string endlabel, ref int nextindex, ref string lablecontent)
        {
            //仅在首尾发生变化。
            string tempcurstr = targetstr.Substring(startindex);

            if (tempcurstr.StartsWith(beginlabel, true, null))
            {
                if (beginlabel == "$" && startindex >= 1 && targetstr[startindex - 1] == '\\')//转义的$应该算文本处理。
                {
                    nextindex = startindex;
                    return false;
                }
                // A second '$' switches both labels to "$$", e.g. "$$a$$" gives the whole five
                // characters.
                if (beginlabel == "$" && startindex + 1 < targetstr.Length)
                {
                    if (targetstr[startindex + 1] == '$')
                    {
                        endlabel = "$$";
                        beginlabel = "$$";
                    }

                }

                // The search starts after the opening label so the opener is not taken as its own
                // closer.
                int nextindext = tempcurstr.IndexOf(endlabel, beginlabel.Length, StringComparison.OrdinalIgnoreCase);
                //if not find,nextindext=-1
                if (nextindext < 0)
                {
                    nextindex = startindex;
                    return false;
                }

                string temp = tempcurstr.Substring(0, nextindext + endlabel.Length);
                lablecontent = temp;
                nextindex = lablecontent.Length - 1 + startindex;
                // An empty slice puts the index below the start, and the character stays text.
                if (nextindex < startindex)
                {
                    nextindex = startindex;
                    return false;
                }
                return true;
            }
            else
            {
                nextindex = startindex;
                return false;
            }
        }
        private static List<LatexData> SplitAllTextDataToOneChar(List<LatexData> datalist)
        {
            List<LatexData> retlist = new List<LatexData>();
            for (int i = 0; i < datalist.Count; i++)
            {
                LatexData srcld = datalist[i];
                if (srcld.dataType == DataStringType.Text)
                {
                    string srctmpstr = srcld.originval;
                    // The tag list from Inital is passed in, and srctmpstr is handed over by ref.
                    List<LabelIndexMeta> labelmetalist = LabelIndexMeta.GetLabelIndexMetaList(HtmlManangerLabelList, ref srctmpstr, 0, srcld.originval.Length - 1);
                    if (srcld.strVal.Length < 1)
                    {
                        continue; //isolated css label,just delete this block
                    }
                    for (int j = 0; j < srcld.strVal.Length; j++)
                    {
                        LatexData templd = new LatexData();

                        templd.dataType = srcld.dataType;
                        // A newline character becomes a break item, which CalculatePaintValDetails
                        // uses to close the line.
                        if (srcld.strVal[j] == '\n')
                        {
                            templd.dataType = DataStringType.BrNewLine;
                        }
                        templd.originval = srcld.strVal[j] + "";
                        templd.TextFont = srcld.TextFont;
                        templd.TextTypeList.AddRange(srcld.TextTypeList);
                        foreach (var cmeta in labelmetalist)
                        {
                            if (cmeta.IsInCurrentMetaRange(j))
                            {
                                List<TextType> curtypelist = cmeta.GetTextTypeBySrcIndex(j);
                                templd.TextTypeList.AddRange(curtypelist);
                                if (curtypelist.Contains(TextType.HasNewColor))
                                {
                                    templd.TextColor = cmeta.TextColor;
                                }
                                if (curtypelist.Contains(TextType.HasBackgourndColor))
                                {
                                    templd.HasBackgroundColor = true;
                                    templd.BackgroundColor = cmeta.BackgroundColor;
                                }

                                // AddNewLine is added to the cell only when j is the label's end
                                // index, so a block tag yields one break and not one per
                                // character.
                                if (curtypelist.Contains(TextType.AddNewLine) && j == cmeta.iLabelFinishedEdnIndex)
                                {
                                    templd.TextTypeList.Add(TextType.AddNewLine);
                                }

                            }
                        }

                        // Characters marked Ignore are dropped, except one that carries
                        // AddNewLine, which becomes a break.
                        if (!templd.TextTypeList.Contains(TextType.Ignore))
                        {
                            retlist.Add(templd);
                        }
                        else
                        {
                            if (templd.TextTypeList.Contains(TextType.AddNewLine))
                            {
                                templd.dataType = DataStringType.BrNewLine;
                                retlist.Add(templd);
                            }
                        }

                    }


                }
                else if (srcld.dataType == DataStringType.Latex && !srcld.originval.Contains(@"\") && !srcld.originval.Contains(@"^") && !srcld.originval.Contains(@"_{") && !srcld.originval.Contains("I"))
                {
                    // E.g. "$x+1$" becomes italic "x+1". Stepping i back revisits the same item,
                    // now as text, so it is split into three cells.
                    srcld.dataType = DataStringType.Text;
                    srcld.originval = srcld.originval.Replace(@"$", "");
                    srcld.originval = srcld.originval.Replace(@"{", "");
                    srcld.originval = srcld.originval.Replace(@"}", "");
                    srcld.TextTypeList.Add(TextType.Italic);
                    i--;
                }
                else
                {
                    retlist.Add(srcld);
                }
            }
            return retlist;
        }
        /// <summary>
        /// Replaces &amp;nbsp; with a space and turns each listed line-break or block tag into
        /// '\n'. Matching is exact and case-sensitive, so "&lt;BR&gt;" or "&lt;p class=...&gt;" are
        /// kept. Other tags are copied unchanged for later style handling, and a '&lt;' with no
        /// later '&gt;' is kept as a character. E.g. "a&lt;br/&gt;b&lt;u&gt;c&lt;/u&gt;" becomes
        /// "a\nb&lt;u&gt;c&lt;/u&gt;".
        /// </summary>
        private static LatexData GenerateCssLable(LatexData opld)
        {
            if (string.IsNullOrEmpty(opld.originval))
                return opld;
            try
            {
                if (opld.strVal.Contains("&nbsp;"))
                {
                    opld.originval = opld.originval.Replace("&nbsp;", " ");
                }
                List<string> newlinelabelist = new List<string>();
                newlinelabelist.Add("<br/>");
                newlinelabelist.Add("<br />");
                newlinelabelist.Add("</p>");
                newlinelabelist.Add("</bdo>");
                newlinelabelist.Add("<p>");
                newlinelabelist.Add("<br>");
                newlinelabelist.Add("<br >");
                newlinelabelist.Add("</div>");
                StringBuilder curKeepsb = new StringBuilder();
                for (int i = 0; i < opld.originval.Length; i++)
                {
                    if (opld.originval[i] == '<')
                    {
                        // A tag runs from '<' to the next '>', and the scan resumes after it.
                        int j = opld.originval.IndexOf('>', i + 1);
                        if (j > i)
                        {
                            string clabelstr = opld.originval.Substring(i, j - i + 1);
                            if (newlinelabelist.Contains(clabelstr))
                            {
                                curKeepsb.Append('\n');
                            }
                            else
                            {
                                curKeepsb.Append(clabelstr);
                            }
                            i = j;
                        }
                        else
                        {
                            curKeepsb.Append(opld.originval[i]);
                        }
                    }
                    else
                    {
                        curKeepsb.Append(opld.originval[i]);
                    }
                }
                opld.originval = curKeepsb.ToString();

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message, ex);
            }
            return opld;
        }
        /// <summary>
        /// Builds an image item from an img tag. It reads src and turns &amp;amp; back into &amp;,
        /// then sets the default paint width to 640 and a GUID cache name. Alignment comes from the
        /// words left or right anywhere in the tag text, src included; otherwise the image is
        /// middle-aligned. A height that stays below 1 is set equal to the width.
        /// </summary>
        private static LatexData GenerateImgLd(string imgstr)
        {
            if (string.IsNullOrEmpty(imgstr))
                return null;
            LatexData retval = new LatexData();
            retval.dataType = DataStringType.Img;
            retval.ImgUrl = HtmlLabelMatchHelper.GetHtmlLabelPropertyContent(imgstr, "img", "src");
            if (!string.IsNullOrEmpty(retval.ImgUrl) && retval.ImgUrl.Contains("&amp;"))
            {
                retval.ImgUrl = retval.ImgUrl.Replace("&amp;", "&");
            }
            retval.paintWid = MaxImageWidth*0.4f;
            string pngname = System.Guid.NewGuid().ToString() + ".jpg";
            var finalArgsList = retval.ImgUrl.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            // A last URL segment with "@w=" gives both the cache name and the size. E.g.
            // "pic.png@w=200&h=100" gives the name "pic.jpg", and splitting on "@w=" and "&h="
            // gives three parts, so the size is 200×100.
            if (finalArgsList.Length > 0 && finalArgsList[finalArgsList.Length - 1].Contains("@w="))
            {
                string lastlabelsstr = finalArgsList[finalArgsList.Length - 1];
                int indexxoffset = lastlabelsstr.IndexOf('.');
                if (indexxoffset > 0)
                {
                    pngname = lastlabelsstr.Substring(0, indexxoffset) + ".jpg";
                }
                var finalArgsList2 = lastlabelsstr.Split(new[] { "@w=", "&h=" }, StringSplitOptions.RemoveEmptyEntries);
                if (finalArgsList2.Length == 3)
                {
                    int wid = StringUtility.ToInt32Default(finalArgsList2[1], -1);
                    int hei = StringUtility.ToInt32Default(finalArgsList2[2], -1);
                    if (wid > 0 && hei > 0)
                    {
                        retval.paintWid = wid;//等比例拉伸
                        retval.paintHeight = retval.paintWid * hei / wid;
                    }
                    else
                    {
                        // If the size numbers are missing or not positive, height 0 here makes the
                        // end of the method fall back to a square.
                        retval.paintHeight = 0;
                    }
                }
            }
            if (imgstr.Contains("left"))
            {
                retval.ImgAlign = ImgAlign.Left;
            }
            else if (imgstr.Contains("right"))
            {
                retval.ImgAlign = ImgAlign.Right;
            }
            else
            {
                retval.ImgAlign = ImgAlign.Middle;
            }
            retval.ImgLocalPath = Path.Combine(SysSettingBll.g_TmpdataRootPath, pngname);
            
            if(retval.paintHeight<1)
            {
                retval.paintHeight = retval.paintWid;
            }
            return retval;


        }

        /// <summary>
        /// Only one kind of mark is handled per formula, checked in the order underline, tilde,
        /// dot. Only the first occurrence of that mark is split. A formula with none of them comes
        /// back as a one-item list.
        /// </summary>
        private static List<LatexData> GenerateUnderSetTextLd(LatexData opld, ref bool needupdate)
        {
            needupdate = false;
            List<LatexData> retlist = new List<LatexData>();
            if (opld == null)
                return null;
            if (string.IsNullOrEmpty(opld.originval))
                return null;
            string underdot = @"\underset{\cdot}{";
            string underSim = @"\underset{\sim}{";
            string underLine = @"\underline{";
            if (opld.originval.Contains(underLine))
            {
                retlist.AddRange(SplitLatexDataByCertainLabel(opld, underLine));
            }
            else if (opld.originval.Contains(underSim))
            {
                retlist.AddRange(SplitLatexDataByCertainLabel(opld, underSim));
            }
            else if (opld.originval.Contains(underdot))
            {
                retlist.AddRange(SplitLatexDataByCertainLabel(opld, underdot));
            }

            if (retlist.Count == 0)
            {
                retlist.Add(opld);
            }
            return retlist;
        }

        private static List<LatexData> SplitLatexDataByCertainLabel(LatexData ldsrc,string label)
        {
            List<LatexData> retlist = new List<LatexData>();
            if (ldsrc == null || string.IsNullOrEmpty(ldsrc.originval))
                return retlist;
            int indexval = ldsrc.originval.IndexOf(label, StringComparison.OrdinalIgnoreCase);
            if (indexval > 0)
            {
                int endindex = ldsrc.originval.IndexOf('}', indexval + label.Length);        
                string beforestr = ldsrc.originval.Substring(0, indexval);
                string labelstr = ldsrc.originval.Substring(indexval, endindex - indexval + 1);
                string afterstr = ldsrc.originval.Substring(endindex + 1);

                if (beforestr.Length > 2)
                {
                    LatexData tld = new LatexData();
                    // The leading piece is closed with "}$" when its second character is '{', to
                    // balance a group opened right after the dollar.
                    tld.originval = beforestr + (beforestr[1] == '{' ? "}$" : "$");
                    tld.TextFont = ldsrc.TextFont;
                    tld.dataType = DataStringType.Latex;
                    tld.ImgLocalPath = Path.Combine(SysSettingBll.g_TmpdataRootPath, System.Guid.NewGuid().ToString() + ".jpg");
                    retlist.Add(tld);
                }
                TextType TextTypeval = TextType.Normal;
                if (label.Contains(@"cdot"))
                {
                    TextTypeval=TextType.UnderSetDot;
                }
                else if (label.Contains(@"sim"))
                {
                    TextTypeval = TextType.UnderSetSim;
                }
                else if (label.Contains(@"underline"))
                {
                    TextTypeval = TextType.UnderLine;
                }
                // The label and every '}' are removed, and each remaining character becomes one
                // text cell with the mark's decoration.
                labelstr = labelstr.Replace(label, "");
                labelstr = labelstr.Replace(@"}", "");
                for (int i = 0; i < labelstr.Length; i++)
                {
                    LatexData tld = new LatexData();
                    tld.originval = labelstr[i]+"";
                    tld.dataType = DataStringType.Text;
                    tld.TextTypeList.Add(TextTypeval);
                    tld.TextFont = ldsrc.TextFont;
                    retlist.Add(tld);
                }
                if (afterstr.Length > 2)
                {
                    LatexData tld = new LatexData();
                    tld.dataType = DataStringType.Latex;
                    // A trailing piece that starts with '}' is reopened with "${" so its braces
                    // balance.
                    tld.originval = (afterstr[0] == '}' ? "${" : "$") + afterstr;
                    tld.TextFont = ldsrc.TextFont;
                    tld.ImgLocalPath = Path.Combine(SysSettingBll.g_TmpdataRootPath, System.Guid.NewGuid().ToString() + ".jpg");
                    retlist.Add(tld);
                }

            }
            return retlist;
        }
        /// <summary>
        /// True for a text item whose source is a single ASCII letter of either case. Used for the
        /// letter width scale and for moving whole words when a line wraps.
        /// </summary>
        private static bool IsLetter(LatexData cld)
        {
            if (cld.dataType == DataStringType.Text && cld.originval.Length == 1 && cld.originval.ToUpper()[0] >= 'A' && cld.originval.ToUpper()[0] <= 'Z')
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
