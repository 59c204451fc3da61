/*
 * Turns marked-up text into index ranges and style flags, holds single renderable pieces of text,
 * formula or image, and fetches resource lists for display. LabelIndexMeta.GetLabelIndexMetaList
 * walks an HTML string and recurses into the content of each known tag. It overwrites the names of
 * handled tags with 'Z', so a revisit skips them while every index stays valid. Each
 * LabelIndexMeta then answers, for any source index, which TextType flags apply. LatexData turns
 * LaTeX or an image URL into a cached Image and carries the paint position set during layout,
 * while ResouceBll.GetResouce requests a resource list that GetResourceRes converts into
 * ResItemData rows with local save paths.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using TalveLix.Log;
using YxFudao_PC.SynerelApi;

namespace YxFudao_PC.UtilityHelper
{
    /// <summary>
    /// Position record for one HTML tag inside a source string. All indices are absolute, inclusive
    /// positions in that string and cover the opening tag, the closing tag and the text between
    /// them; the record also holds the TextType flags and colors that apply to that text.
    /// </summary>
    public class LabelIndexMeta
    {
        /// <summary>
        /// 标签字符串
        /// </summary>
        public string sLabelStr;

        /// <summary>
        /// 用于未进行后续处理前，根据Index 判断此meta 是否包含对应的文本
        /// </summary>
        public string sLabelInsightText;
        /// <summary>
        /// 文本开始的idindex
        /// </summary>
        public int iTextStartIndex;
        /// <summary>
        /// 文本结束的idindex
        /// </summary>
        public int iTextEndIndex;
        /// <summary>
        /// 标签中开始的索引
        /// </summary>
        public int iLabelStartBeginIndex;
        /// <summary>
        /// 标签中开始的结束的索引
        /// </summary>
        public int iLabelStartEndIndex;
        /// <summary>
        /// 标记中闭合的开始的索引
        /// </summary>
        public int iLabelFinishedBeginIndex;
        /// <summary>
        /// 标签中闭合的结束的索引
        /// </summary>
        public int iLabelFinishedEdnIndex;
        /// <summary>
        /// 是否匹配成功
        /// </summary>
        public bool isMatchSuccess = false;
        /// <summary>
        /// 字符信息列表，有可能被多重标签包裹，故此信息是一个列表
        /// </summary>
        public List<TextType> eCharTextTypelist=new List<TextType>();

        /// <summary>
        /// 文本颜色
        /// </summary>
        public Color TextColor=Color.Black;
        /// <summary>
        /// 背景颜色
        /// </summary>
        public Color BackgroundColor=Color.FromArgb(246, 254, 255);
        /// <summary>
        /// 只设置忽略类型的meta 信息
        /// </summary>
        /// <param name="labelstr">标签本身</param>
        /// <param name="startindex">开始的位置</param>
        public LabelIndexMeta(string labelstr,int startindex,bool isonlysetignore)
        {
            // Ignore-only constructor, used for an opening tag that has no closing tag. The whole
            // tag string spans labelstr.Length characters from startindex, so "<p class=a>" (11
            // characters) at 20 gives start-tag indices 20 to 30.
            sLabelStr = labelstr;
            if (isonlysetignore)
            {
                eCharTextTypelist.Add(TextType.Ignore);
            }
            iLabelStartBeginIndex = startindex;
            iLabelStartEndIndex = startindex + labelstr.Length - 1;
            // Both closing-tag indices collapse onto the last character of the opening tag, so
            // IsInCurrentMetaRange covers only the tag itself; the text range keeps its default of
            // 0 to 0.
            iLabelFinishedBeginIndex = iLabelStartEndIndex;
            iLabelFinishedEdnIndex = iLabelStartEndIndex;
        }

        /// <summary>
        /// 由全标签内容构造的meta 信息
        /// </summary>
        /// <param name="labelstr">标签本身<strong>，<p etc</param>
        /// <param name="labelfullstr">完整的标签 <strong> abvevds </strong></param>
        /// <param name="startindex">标签在原有字符串中开始的位置</param>
        public LabelIndexMeta(string labelstr,string labelfullstr,int startindex)
        {
            // Full-tag constructor: labelstr is the bare tag name and labelfullstr runs from '<'
            // through the closing tag. Normal is always the first flag, and tag and style flags
            // are appended after it, so one meta can carry several.
            eCharTextTypelist.Add(TextType.Normal);

            // Underline matches only a single-letter u in either case; strong and p are compared
            // case-insensitively through ToUpper.
            if (labelstr=="U"||labelstr=="u")
            {
                eCharTextTypelist.Add(TextType.UnderLine);
            }
            else if (labelstr.ToUpper() == "STRONG")
            {
                eCharTextTypelist.Add(TextType.Bold);
            }
            else if (labelstr.ToUpper()== "P")
            {
                eCharTextTypelist.Add(TextType.AddNewLine);
            }

            // GetHtmlLabelProperty reads the style attribute of this tag; without one, no color or
            // underline flag is added.
            string stylestr=HtmlLabelMatchHelper.GetHtmlLabelProperty(labelfullstr,labelstr,"style");
            if (!string.IsNullOrEmpty(stylestr))
            {
                var tempstr = stylestr;
                // Each pass handles the first "color" in tempstr and then cuts it off, so the loop
                // ends once no lowercase "color" is left. With style
                // "background-color:#ffeedd;color:#112233;" the first match sits at 11 and follows
                // '-', so #ffeedd becomes the background. The cut leaves
                // ":#ffeedd;color:#112233;", where the next match follows ';', so #112233 becomes
                // the text color.
                while (tempstr.Contains("color"))
                {
                    int targetindex = -1;
                    targetindex = tempstr.IndexOf("color", StringComparison.OrdinalIgnoreCase);
                    int findedindex = tempstr.IndexOf("#", targetindex);//防止 background 里的过滤掉
                    int nextcolorindex = tempstr.IndexOf("color", targetindex + 5, StringComparison.OrdinalIgnoreCase);
                    // Six-digit "#rrggbb" and three-digit "#rgb" values are read. The '#' must
                    // come after this "color", before the next "color", and have six more
                    // characters after it.
                    if (findedindex > targetindex && findedindex + 6 < tempstr.Length && (nextcolorindex < 0 || findedindex < nextcolorindex))
                    {
                        // A '-' right before "color" marks a compound property such as
                        // background-color; anything else, including the start of the string, is
                        // taken as the text color.
                        if (targetindex == 0 || tempstr[targetindex-1] != '-')
                        {
                            // GetHexColorStr cuts out the '#' and up to six hex digits, which
                            // ColorTranslator.FromHtml parses as an HTML color.
                            TextColor = ColorTranslator.FromHtml(GetHexColorStr(tempstr, findedindex));
                            eCharTextTypelist.Add(TextType.HasNewColor);
                        }else
                        {
                            BackgroundColor = ColorTranslator.FromHtml(GetHexColorStr(tempstr, findedindex));
                            eCharTextTypelist.Add(TextType.HasBackgourndColor);
                        }
                    }
                    // Cutting just past this "color" moves the next search forward even when no
                    // usable '#' was found, so every pass makes progress.
                    tempstr = tempstr.Substring(targetindex + 5);
                }
                // The underline test looks at the whole style string and is case-sensitive.
                if (stylestr.Contains("underline"))
                {
                    eCharTextTypelist.Add(TextType.UnderLine);
                }
            }

            // Only this constructor marks the meta as matched; the ignore-only one leaves it
            // false.
            isMatchSuccess = true;
            //收集完之后设置

            string rightstr = string.Format("</{0}>", labelstr);
            //找到起始标签的结束语意为
            int labelstartendindex = labelfullstr.IndexOf(">");
            // With no '>' the opening tag is treated as ending at startindex itself.
            if (labelstartendindex < 0)
            {
                //用于p 后面未闭合的情况
                labelstartendindex = 0;
            }
            iLabelStartBeginIndex = startindex;
            iLabelStartEndIndex = startindex + labelstartendindex;
            //找到闭合标签的开始字符语意为
            int labelendbeginindex = labelfullstr.IndexOf(rightstr, labelstartendindex,StringComparison.OrdinalIgnoreCase);
            // labelendbeginindex is relative to labelfullstr, so adding startindex makes it
            // absolute. For example, "<u>ab</u>" at startindex 10 gives an opening tag at 10 to
            // 12, a closing tag at 15 to 18 and text at 13 to 14.
            iLabelFinishedBeginIndex = startindex + labelendbeginindex;
            //找到闭合的标签语意为
            iLabelFinishedEdnIndex = iLabelFinishedBeginIndex + rightstr.Length - 1;

            // Adjacent tags such as "<u></u>" leave no text; then the text indices stay at their
            // default of 0 and sLabelInsightText is empty.
            if (iLabelFinishedBeginIndex - iLabelStartEndIndex == 1)//不存在文本
            {
                sLabelInsightText = "";
            }else
            {
                iTextStartIndex = iLabelStartEndIndex + 1;
                iTextEndIndex = iLabelFinishedBeginIndex - 1;
            }
        }

        /// <summary>
        /// 是否在当前的区间中
        /// </summary>
        /// <param name="i">检测的索引</param>
        /// <returns></returns>
        public bool IsInCurrentMetaRange(int i)
        {
            // Inclusive test from the '<' of the opening tag to the '>' of the closing tag, so tag
            // characters count as inside as well as the text.
            if (i>=iLabelStartBeginIndex&&i<=iLabelFinishedEdnIndex)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 根据源字符串索引获取文本类型
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        public List<TextType> GetTextTypeBySrcIndex(int i)
        {
            // Text positions get this meta's own flag list, the same list instance rather than a
            // copy, so a caller that changes it changes the meta. Positions in either tag get a
            // fresh list holding only Ignore, and positions outside both get a fresh list holding
            // Normal.
            List<TextType> textypelist = new List<TextType>();
            if (i>=iTextStartIndex&&i<=iTextEndIndex)
            {
                return eCharTextTypelist;
            }
            else//为标签的一部分
            {
                if (i >= iLabelStartBeginIndex && i <= iLabelStartEndIndex)
                {
                    textypelist.Add(TextType.Ignore);
                }else if (i >= iLabelFinishedBeginIndex && i <= iLabelFinishedEdnIndex)
                {
                    textypelist.Add(TextType.Ignore);
                }else
                {
                    textypelist.Add(TextType.Normal);
                }

                return textypelist;
            }
        }

        /// <summary>
        /// 用递归生成 标签 Index列表
        /// </summary>
        /// <param name="labelstrlist">已知标签类型列表</param>
        /// <param name="srcstr">原Html 字符串，会经历反复的替换</param>
        /// <param name="startindex">开始遍历的索引位置</param>
        /// <param name="endindex">结束遍历的索引位置</param>
        /// <returns>一个要添加新的index Meta的列表集合</returns>
        public static List<LabelIndexMeta> GetLabelIndexMetaList(List<string> labelstrlist,ref string srcstr,int startindex,int endindex)
        {
            // Scans srcstr from startindex up to, but not including, endindex. srcstr is rewritten
            // through ref, but every rewrite keeps its length, so indices held by the caller,
            // including an outer call's endindex, stay valid. Returned metas are ordered innermost
            // first, because an outer tag is recorded only after its content has been scanned.
            List<LabelIndexMeta> addmetalist = new List<LabelIndexMeta>();
            for (int i = startindex; i < endindex; i++)
            {
                char c = srcstr[i];
                if (c == '<')
                {
                    // No '>' after this '<' makes IndexOf return -1, which the next test catches
                    // and skips.
                    int indexlefttagendindex = srcstr.IndexOf('>',i+1);//获取索引后的第一个>符号标记
                    if (indexlefttagendindex<i)
                    {
                        continue;
                    }
                    string leftlabelstr=srcstr.Substring(i, indexlefttagendindex - i+1);
                    string labelname = "";
                    string templeftlabelstr = leftlabelstr.ToLower();
                    // Each known name is tried in list order and the first match wins. The name
                    // must be followed by a non-breaking space, a space or '>', so "<p" does not
                    // match "<pre>"; the tag and the names are both lowercased, so case is
                    // ignored.
                    foreach (var item in labelstrlist)
                    {
                        string insertitemlower = "<" + item.ToLower() + "\u00A0";///这一段 是来自对换行的处理的，
                        string insertitemlower1 = "<" + item.ToLower() + " ";
                        string insertitemlower2 = "<" + item.ToLower() + ">";
                        if (templeftlabelstr.StartsWith(insertitemlower)|| templeftlabelstr.StartsWith(insertitemlower1)|| templeftlabelstr.StartsWith(insertitemlower2))
                       {
                            labelname = item;
                            break;
                        }
                    }
                    // Unknown tags, closing tags met on their own and tags already renamed with
                    // 'Z' are all skipped in one jump to their '>'.
                    if (string.IsNullOrEmpty(labelname))
                    {
                        i = indexlefttagendindex;//设置到结束标签的索引，跳过检测
                        continue;
                    }

                    string targetrightendstr= string.Format("</{0}>", labelname);
                    // The search for the closing tag has no upper bound, so it may lie past
                    // endindex; the first "</name>" after the opening tag is taken, whatever
                    // nesting lies between.
                    int indexrighttagstartindex = srcstr.IndexOf(targetrightendstr, indexlefttagendindex + 1, StringComparison.OrdinalIgnoreCase);
                    // A failed search returns -1, which is below the lower bound; such an unclosed
                    // tag gets an ignore-only meta covering just the opening tag.
                    if (indexrighttagstartindex<indexlefttagendindex+1)
                    {
                        var insertmeta = new LabelIndexMeta(leftlabelstr, i, true);
                        addmetalist.Add(insertmeta);
                        // Overwriting the tag name with 'Z' keeps the length but stops this tag
                        // from being matched again when an outer call rescans the range. For
                        // example, "<strong>" becomes "<ZZZZZZ>".
                        srcstr = ReplaceLableWithSeveralA(srcstr, labelname, i+1);//去掉第一个，原来的使用第一个占位，让meta来绘制为准确的
                        i = indexlefttagendindex;
                        continue;
                    }

                    // The recursion covers exactly the content between the opening tag's '>' and
                    // the closing tag.
                    List<LabelIndexMeta> retmeta= GetLabelIndexMetaList(labelstrlist,ref srcstr, indexlefttagendindex + 1, indexrighttagstartindex);
                    //内部不存在标签
                    if (retmeta.Count==0)
                    {
                        // allstr runs from '<' through the closing tag's '>', the form the
                        // full-tag constructor expects.
                        string allstr = srcstr.Substring(i, indexrighttagstartindex - i+ targetrightendstr.Length);
                        var insertmeta = new LabelIndexMeta(labelname, allstr, i);
                        addmetalist.Add(insertmeta);
                        srcstr = ReplaceLableWithSeveralA(srcstr, labelname,i+1);//去掉第一个，原来的使用第一个占位，让meta来绘制为准确的
                        // indexrighttagstartindex + 2 is the first letter after "</", so the
                        // closing tag's name is renamed too.
                        srcstr = ReplaceLableWithSeveralA(srcstr, labelname, indexrighttagstartindex+2);

                        // Scanning resumes on the closing tag's last character, and the loop
                        // increment then moves past it.
                        i = indexrighttagstartindex + targetrightendstr.Length-1;
                    }
                    else//内部存在标签
                    {
                        addmetalist.AddRange(retmeta);
                        // Stepping back one makes the loop increment land on this same '<' again.
                        // The inner tags are now renamed, so the rescan finds no inner tags and
                        // this outer tag gets its full meta on the second visit.
                        i = i - 1;
                    }
                    
                }
            }

            return addmetalist;
        }

        /// <summary>
        /// Overwrites targetlblstr.Length characters starting at startindex with 'Z' and returns a
        /// new string of the same length. startindex plus that length must not exceed the length of
        /// srcstr, or Substring throws.
        /// </summary>
        private static string ReplaceLableWithSeveralA(string srcstr, string targetlblstr,int startindex)
        {
            StringBuilder b = new StringBuilder();
            
            for (int i = 0; i < targetlblstr.Length; i++)
            {
                b.Append("Z");
            }
            StringBuilder bsrc = new StringBuilder();
            if (startindex>0)
            {
                bsrc.Append( srcstr.Substring(0, startindex));
            }
           
            bsrc.Append(b.ToString());
            bsrc.Append(srcstr.Substring(startindex + targetlblstr.Length));

            return bsrc.ToString();
        }

        /// <summary>
        /// Returns the '#' at sharpindex plus at most six following hex digits, stopping early at
        /// the first non-hex character or at the string end. For example, "#ff0000;" gives
        /// "#ff0000" and "#abc;" gives "#abc".
        /// </summary>
        private static string GetHexColorStr(string str, int sharpindex)
        {
            int end = sharpindex + 1;
            while (end < str.Length && end - sharpindex <= 6 && Uri.IsHexDigit(str[end]))
            {
                end++;
            }
            return str.Substring(sharpindex, end - sharpindex);
        }

    }

    /// <summary>
    /// One renderable piece: dataType decides whether originval is LaTeX to render or ImgUrl is an
    /// image to download, and the paint fields below hold its laid-out size and position.
    /// </summary>
    public class LatexData:IDisposable
    {
        public DataStringType dataType;
        public string originval;
        public string ImgUrl;
        public string ImgLocalPath;
        System.Collections.Generic.List<TextType> _textTypeList;
        public System.Collections.Generic.List<TextType> TextTypeList
        {
            get
            {
                // The list is created on first read, so the property never returns null.
                if (_textTypeList==null)
                {
                    _textTypeList = new System.Collections.Generic.List<TextType>();
                }
                return _textTypeList;
            }
        }

        public Font TextFont=new Font("宋体", 40, FontStyle.Regular, GraphicsUnit.Pixel);
        /// <summary>
        /// 字符串的文本颜色
        /// </summary>
        public Color TextColor = Color.Black;
        public bool HasBackgroundColor = false;
        public Color BackgroundColor = Color.White;

        /// <summary>
        /// 获取 处理后的可用的用于生成的srtval
        /// </summary>
        public string strVal
        {
            get
            {
                // A TextFont of size 40 with originval "$x^2$" gives "\documentclass[
                // 40pt]\begin{document}\[x^2\]\end{document}". Every '$' is removed, so the
                // content sits only inside the display delimiters, and TextFont.Size is written in
                // the font's own unit (pixels for the default font) as the pt option; other types
                // return originval unchanged.
                if (dataType==DataStringType.Latex)
                {
                    string adjuststr = AdjustOriginVal();
                    adjuststr ="\\documentclass[ "+TextFont.Size+ "pt]"+ "\\begin{document}\\["+ adjuststr.Replace("$","")+ "\\]" +"\\end{document}";


                    return adjuststr;
                }
                
                return originval;
            }
        }

        ImgAlign ahm;

        /// <summary>
        /// 用于图片布局的
        /// </summary>
        public ImgAlign ImgAlign
        {
            get => ahm;
            set => ahm = value;
        }
        System.Drawing.Image ahn;

        /// <summary>
        /// 用于加载的图片中的image数据
        /// </summary>
        public System.Drawing.Image bi
        {
            get => ahn;
            set => ahn = value;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public LatexData()
        {
            
        }

        /// <summary>
        /// 加载图片
        /// </summary>
        /// <returns></returns>
        public Image LoadImg()
        {
            // A loaded image is cached in bi, so later calls return it without touching disk or
            // network.
            if (bi!=null)
            {
                return bi;
            }

            ///如果本地可以打开
            if (System.IO.File.Exists(ImgLocalPath))
            {
                // A file already at ImgLocalPath acts as a cache, so an image saved by an earlier
                // load is read back instead of being rendered or downloaded again.
                bi = FileHelper.GetImageFromLocalFile(ImgLocalPath);
            }
            ///本地查找不到，走路径请求测试
            else
            {
                if (string.IsNullOrEmpty(ImgLocalPath)) {
                    // Without a path, a new GUID-named .jpg under the temporary data root is
                    // chosen so the result can still be saved.
                    ImgLocalPath = System.IO.Path.Combine(YxFudao_PC.UtilityHelper.SysSettingBll.g_TmpdataRootPath, System.Guid.NewGuid().ToString() + ".jpg");            
                }

                if (dataType==DataStringType.Latex)
                {
                    try
                    {
                        // Rendering uses the full document string from strVal, not originval.
                        bi = quaberia.controls.MathMLFormulaControl.generateBitmapFromLatex(strVal);
                    }
                    catch (Exception e)
                    {
                        // After a render failure, a retry is made only when the text contains
                        // \mathbi, which AdjustOriginVal writes in place of \rm; that text is
                        // replaced by \mathbin. An exception from the retry is not caught here,
                        // and other failures are logged with bi left null.
                        if (strVal.Contains(@"\mathbi"))
                        {
                            string newlatex = strVal.Replace(@"\mathbi", @"\mathbin");
                            bi = quaberia.controls.MathMLFormulaControl.generateBitmapFromLatex(newlatex);
                        }
                        else
                        {
                            YxLogger.Error($"【ERROR】LoadImg:{ e}" + e.Message);
                        }
                        

                    }
                    
                    // Only a successful render is written to ImgLocalPath.
                    if (bi != null)
                    {
                        bi.Save(ImgLocalPath);
                    }
                    
                }
                else if (dataType == DataStringType.Img||dataType==DataStringType.LatexImg)
                {
                    // The image is fetched into memory with a timeout argument of 30000; when fs
                    // is null, bi stays null.
                    var fs=Utility.DownLoadFileToMemoryStream(ImgUrl, 30000);
                    try
                    {
                        if (fs != null)
                        {
                            using (var srcbmp = new Bitmap(fs))
                            {
                                // Copying into a new Bitmap detaches the image from the stream,
                                // since GDI+ needs the stream behind a stream-backed Bitmap to
                                // stay open; this lets the stream be disposed in finally.
                                bi = new Bitmap(srcbmp);
                            }
                            // The downloaded bytes are also stored at ImgLocalPath, which feeds
                            // the local-file check on a later load with the same path.
                            FileHelper.SafetySaveFile(fs, ImgLocalPath, true);
                        }
                    }
                    finally
                    {
                        fs?.Dispose();

                    }
                }


            }

            // Other dataType values, or a failed render or download, return null.
            return bi;
        }

        /// <summary>
        /// Size and position set by layout code; TableLatexData writes paintX, paintY, paintWid,
        /// paintHeight and OriginalWid for a table and shifts the paintY of its cell contents.
        /// </summary>
        public float OriginalHeight = 0;
        public float OriginalWid = 0;
        public float paintHeight = 0;
        public float paintWid = 0;
        public float paintX = 0;
        public float paintY = 0;

        private string AdjustOriginVal()
        {
            // Normalizes the LaTeX before rendering. Braces are first stripped of any \left or
            // \right and then given exactly one, so "\left\{x\right\}" and "\{x\}" both end as
            // "\left\{x\right\}" with no doubled prefix. \dfrac becomes \frac, \mathrel becomes a
            // space, and a non-breaking space before ^ is dropped.
            string adjustfinishstr = originval.Replace(@"\dfrac", @"\frac").Replace(@"\left\{", @"\{").Replace(@"\right\}", @"\}").Replace(@"\{", @"\left\{").Replace(@"\}", @"\right\}").Replace(@"\mathrel", " ").Replace("\u00A0^","^");
            // \rm is rewritten to \mathbi only when \rmoustache is absent, because that command
            // starts with \rm and would be altered as well.
            if (!adjustfinishstr.Contains(@"\rmoustache"))
            {
                adjustfinishstr=adjustfinishstr.Replace(@"\rm", @"\mathbi");
            }
            // "\lg " with its trailing space becomes plain lg.
            adjustfinishstr = adjustfinishstr.Replace(@"\lg ","lg");
            return adjustfinishstr;
        }

        public void Dispose()
        {
            // Only the cached image is released.
            if (bi != null)
            {
                bi.Dispose();
            }
        }
    }

    public class ResouceBll
    {

        public static string ResourceApiHost = Constants.BP_URL_PREFIX + @"resource/get_list";
        /// <summary>
        /// 获取资料
        /// </summary>
        /// <param name="resmode"></param>
        /// <returns></returns>
        public static GetResourceRes GetResouce(ResouceMode resmode)
        {
            GetResourceRes res = null;

            // The query template takes the host and a filter value; File, Image and Mark fill it
            // with the filters doc, Image and mark.
            string urlprefix = @"{0}?filter={1}&version=8.3.3&return_type=json&from=client";
            switch (resmode)
            {
                case ResouceMode.File:
                    urlprefix=string.Format(urlprefix, ResourceApiHost, "doc");
                    break;
                case ResouceMode.Image:
                    urlprefix=string.Format(urlprefix, ResourceApiHost, "Image");
                    break;
                case ResouceMode.Mark:
                    urlprefix=string.Format(urlprefix, ResourceApiHost, "mark");
                    break;
            }

            // Blocking GET. A null deserialization result or a null list is replaced by an empty
            // one, so callers can iterate list without null checks.
            string getres = BaseHttp.SyncGet(urlprefix, "");
            res = JsonHelper.DeserializeJsonObj<GetResourceRes>(getres);
            if (res == null)
            {
                res = new GetResourceRes();
                res.list = new List<Resource>();
            }
            if (res.list == null) res.list = new List<Resource>();
            // The requested mode is stamped on the result, because resItemDataList branches on it.
            res.mode = resmode;
            return res;
        }
    }

    /// <summary>
    /// 用于将两个对象数据项关联的临时类型
    /// </summary>
    public class ResItemData
    {
        public ResouceMode resMode;
        public ResourceType resType;
        /// <summary>
        /// Holds the source item the row came from, either a courseware entry or a teacher
        /// resource, for callers that need its full data.
        /// </summary>
        public object realResObj;
        /// <summary>
        /// 快捷url
        /// </summary>
        public string shortcutUrl;
        public string title;
        public Subject eSubject;
        public string subjectStr;
        public string gradeStr;
        public string createTimeStr;
        /// <summary>
        /// 资源的id
        /// </summary>
        public string id;
        /// <summary>
        /// 本地存放路径
        /// </summary>
        public string localpath;

        public object AttachData;
    }

    /// <summary>
    /// 资料的返回数据
    /// </summary>
    public class GetResourceRes
    {
        public int res;
        public int count;
        /// <summary>
        /// 涉及到的总数
        /// </summary>
        public int total;

        public List<Resource> list;


        
        /// <summary>
        /// 资料上下文类型
        /// </summary>
        public ResouceMode mode;

        public string infoAdditon;

        public TeacherResourceListData teacherResouceData;

        public CoursewarelistData courseWarelistData;

        /// <summary>
        /// 是否已查询到全部数据
        /// </summary>
        public bool HasQueryAll {
            get
            { 
                // True when the loaded page holds fewer items than its limit, meaning no further
                // page exists. Teacher resource data is checked first, and courseware data only
                // when the teacher data or its list is null. For example, with a limit of 20, a
                // page of 13 items gives true and a page of 20 gives false.
                if (teacherResouceData!=null&&teacherResouceData.resoucelist!=null)//用于获取上传成功后超出分页后的刷新判别
                {
                    if (teacherResouceData.resoucelist.Count < teacherResouceData.limit)
                    {
                        return true;
                    }
                }else if (courseWarelistData!=null&&courseWarelistData.coursewares != null)
                {
                    if (courseWarelistData.coursewares.Count<courseWarelistData.limit)
                    {
                        return true;
                    }

                }

                return false;
            }
        }

        public int Start {
            get {
                // The paging offset here and the search text below come from whichever data block
                // is set, teacher data first, falling back to 0 and "" when neither is set.
                if (teacherResouceData != null)
                {
                    return teacherResouceData.start;
                }else if (courseWarelistData != null)
                {
                    return courseWarelistData.start;
                }
                else
                {
                    return 0;
                }
            }
        }
        public string SearchStr
        {
            get {
                if (teacherResouceData != null)
                {
                    return teacherResouceData.searchstr;
                }
                else if (courseWarelistData != null)
                {
                    return courseWarelistData.searchstr;
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 获取resItem列表
        /// </summary>
        public List<ResItemData> resItemDataList {
            get {
                // A new list is built on every read, so changes to the returned items are not kept
                // between reads.
                var retlist = new List<ResItemData>();
                ResItemData resitem;

                //pelrozoppt 需要另行创建文件夹
                if (mode == ResouceMode.PPT||mode== ResouceMode.CertainPPT)
                {

                    // Both PPT modes read only the courseware data, even when teacher data is also
                    // set; each courseware gets its own folder, named cw_ plus its id, under the
                    // courseware image path.
                    if (courseWarelistData != null && courseWarelistData.coursewares != null && courseWarelistData.coursewares.Count > 0)
                    {
                        foreach (var item in courseWarelistData.coursewares)
                        {
                            resitem = new ResItemData();
                            resitem.resType = ResourceType.ONLINEJIANGYI;
                            resitem.resMode = this.mode;
                            resitem.realResObj = item;
                            resitem.gradeStr = item.GradeStr;
                            resitem.shortcutUrl = "";
                            resitem.eSubject = item.eSubject;
                            resitem.subjectStr = item.SubjectDescription;
                            resitem.title = item.name;
                            // Times are formatted as year-month-day and 24-hour hours:minutes.
                            resitem.createTimeStr = item.LastModifyTime.ToString("yyyy-MM-dd HH:mm");

                            resitem.id = item.id;
                            resitem.localpath = System.IO.Path.Combine(YxFudao_PC.UtilityHelper.SysSettingBll.g_PelrozoCoursewareImgPath, $"cw_{item.id}");
                            retlist.Add(resitem);
                        }
                    }

                }else if(teacherResouceData != null && teacherResouceData.resoucelist != null)
                {
                    foreach (var item in teacherResouceData.resoucelist)
                    {
                        resitem = new ResItemData();
                        resitem.resType = item.ResType;
                        resitem.resMode = this.mode;
                        resitem.realResObj = item;
                        resitem.gradeStr = item.GradeStr;
                        resitem.shortcutUrl = "";
                        resitem.eSubject = item.eSubject;
                        resitem.subjectStr = item.SubjectDescription;
                        resitem.title = item.title;
                        resitem.id = item.id;

                        // Documents are saved as id followed by title under the resource file
                        // path, and pictures as id, title and .jpg under the image save path;
                        // other types get a null localpath.
                        if (item.ResType== ResourceType.DOCUMENT)
                        {
                            resitem.localpath = System.IO.Path.Combine(YxFudao_PC.UtilityHelper.SysSettingBll.g_ResourceFileSavePath, resitem.id + resitem.title);
                        }else if (item.ResType == ResourceType.PICTURE)
                        {
                            resitem.localpath = System.IO.Path.Combine(Global.g_ImgSavePath,item.id+item.title+".jpg");
                        }
                        // The chosen path is written back onto the source resource on every read,
                        // so the resource carries the same path as its row.
                        item.localSaveFullPath = resitem.localpath;
                        resitem.createTimeStr = item.LastModifyTime.ToString("yyyy-MM-dd HH:mm");

                        retlist.Add(resitem);
                    }
                }


                return retlist;
            }
        }

    }
}
