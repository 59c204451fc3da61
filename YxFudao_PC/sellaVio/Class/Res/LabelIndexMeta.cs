/*
 * Locates HTML-like tags in a text string. For each tag it records the character ranges of the
 * opening tag, the inner text and the closing tag, together with the styles that the tag name and
 * its style attribute imply. GetLabelIndexMetaList scans a range, recurses into each matched tag's
 * body and creates one LabelIndexMeta per tag, innermost tags first. It overwrites each handled
 * tag name with Z characters in the shared string, so later passes skip that tag while every index
 * stays valid. Callers then ask each meta, per source index, whether the index lies in its span
 * and which TextType list applies there.
 */
using sellaVio.UtilityHelper;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;

namespace sellaVio.Class.Res
{
    /// <summary>
    /// All indices are absolute positions in the scanned source string, and every range is
    /// inclusive at both ends.
    /// </summary>
    public class LabelIndexMeta
    {
        public bool isMatchSuccess = false;
        public string sLabelStr;//标签本体
        public string sLabelInsightText;// 属性中包含的文字
        public int iTextStartIndex;//内容带的开始位置
        public int iTextEndIndex;//内容开始位置

        public int iLabelStartBeginIndex;//标签开始的开始位置
        public int iLabelStartEndIndex;//标签开始的结束位置

        public int iLabelFinishedBeginIndex;// 标签完成的开始位置
        public int iLabelFinishedEdnIndex;//标签完成的结束位置
        /// <summary>
        /// Styles for the characters of the inner text. GetTextTypeBySrcIndex hands out this same
        /// list instance, so a caller that changes it changes the meta.
        /// </summary>
        public List<TextType> eCharTextTypelist = new List<TextType>();
        /// <summary>
        /// These defaults are kept unless a style colour is parsed. TextColor comes from a plain
        /// color declaration and BackgroundColor from one whose name ends in -color.
        /// </summary>
        public Color TextColor = Color.Black;
        public Color BackgroundColor = Color.FromArgb(246, 254, 255);

        /// <summary>
        /// Used for an opening tag that has no matching closing tag. labelstr is the whole tag text
        /// from '&lt;' to '&gt;', so the start range ends on '&gt;' and the closing range collapses
        /// onto that same character, while the text indices stay at 0.
        /// </summary>
        public LabelIndexMeta(string labelstr, int startindex, bool isonlysetignore)
        {
            this.sLabelStr = labelstr;
            if (isonlysetignore)
            {
                eCharTextTypelist.Add(TextType.Ignore);
            }
            this.iLabelStartBeginIndex = startindex;
            this.iLabelStartEndIndex = startindex+labelstr.Length - 1;
            this.iLabelFinishedBeginIndex = iLabelStartEndIndex;
            this.iLabelFinishedEdnIndex = iLabelStartEndIndex;
        }

        /// <summary>
        /// 在labelfullstr=<labelstr 属性=值>labelstr</labelstr> 中
        ///labelstr 开始的位置     startindex起始位置
        /// </summary>
        /// <param name="labelstr"></param>
        /// <param name="labelfullstr"></param>
        /// <param name="startindex"></param>
        public LabelIndexMeta(string labelstr, string labelfullstr, int startindex)
        {
            // Normal is always the first entry; name-based styles follow, then styles from the
            // style attribute.
            eCharTextTypelist.Add(TextType.Normal);
            if (labelstr == "U" || labelstr == "u")
            {
                eCharTextTypelist.Add(TextType.UnderLine);
            }
            else if (labelstr.ToUpper() == "STRONG")
            {
                eCharTextTypelist.Add(TextType.Bold);
            }
            else if (labelstr.ToUpper() == "P")
            {
                eCharTextTypelist.Add(TextType.AddNewLine);
            }

            var style = HtmlLabelMatchHelper.GetHtmlLabelProperty(labelfullstr, labelstr, "style");
            if (!string.IsNullOrEmpty(style))
            {
                var substlv= style;
                int lastcolorindex = -1;
                int tmpcolorindex = -1;
                // Each pass finds the next "color" case-insensitively, reads the '#' value that
                // belongs to it, then cuts the string just after that word. Example:
                // "color:#f00;background-color:#00ff00" sets TextColor to #f00 in the first pass,
                // and because the second match is preceded by '-', sets BackgroundColor to
                // #00ff00.
                while (substlv.Contains("color"))
                {
                    lastcolorindex = -1;
                    lastcolorindex = substlv.IndexOf("color", StringComparison.OrdinalIgnoreCase);
                    tmpcolorindex = substlv.IndexOf("#", lastcolorindex);
                    int semicolonindex = substlv.IndexOf(";", lastcolorindex);
                    // A '#' that comes after the next ';' belongs to a later declaration, so it is
                    // not taken for this one.
                    if (semicolonindex >= 0 && tmpcolorindex > semicolonindex)
                    {
                        tmpcolorindex = -1;
                    }
                    if (tmpcolorindex > lastcolorindex)
                    {
                        // A value is read only when '#' is followed by three or six hex digits
                        // ("#rgb" or "#rrggbb").
                        int colorlen = 1;
                        while (colorlen < 7 && tmpcolorindex + colorlen < substlv.Length && Uri.IsHexDigit(substlv[tmpcolorindex + colorlen]))
                        {
                            colorlen++;
                        }
                        if(colorlen == 4 || colorlen == 7)
                        {
                            // A '-' right before the word marks a compound name such as
                            // background-color; anything else counts as the text colour.
                            if (lastcolorindex == 0 || substlv[lastcolorindex - 1] != '-')
                            {
                                this.TextColor = ColorTranslator.FromHtml(substlv.Substring(tmpcolorindex, colorlen));
                                this.eCharTextTypelist.Add(TextType.HasNewColor);
                            }
                            else
                            {
                                this.BackgroundColor = ColorTranslator.FromHtml(substlv.Substring(tmpcolorindex, colorlen));
                                eCharTextTypelist.Add(TextType.HasBackgourndColor);
                            }
                        }
                      
                    }
                    // Skipping past the five letters of "color" moves the scan forward even when
                    // no value was read.
                    substlv = substlv.Substring(lastcolorindex + 5);

                }
                // Any occurrence of "underline" in the style adds UnderLine, even if the tag name
                // already added it.
                if (style.Contains("underline"))
                {
                    this.eCharTextTypelist.Add(TextType.UnderLine);
                }
            }


            this.isMatchSuccess = true;
            var endlabelstr =string.Format ("</{0}>",labelstr); ;
            // Offsets in labelfullstr are relative to the '<' at startindex, so each is shifted by
            // startindex to give an absolute index. Example: in "ab<u>xy</u>" with startindex 2,
            // the opening tag spans 2..4, the text 5..6 and the closing tag 7..10.
            var tmpfullstartindex=labelfullstr.IndexOf(">");
            if (tmpfullstartindex < 0)
            {
                tmpfullstartindex = 0;
            }
            this.iLabelStartBeginIndex = startindex;
            this.iLabelStartEndIndex = startindex + tmpfullstartindex;
            var tag1endlablindex = labelfullstr.IndexOf(endlabelstr, tmpfullstartindex, StringComparison.OrdinalIgnoreCase);
            this.iLabelFinishedBeginIndex = startindex + tag1endlablindex;
            this.iLabelFinishedEdnIndex = this.iLabelFinishedBeginIndex + endlabelstr.Length - 1;

            // A difference of 1 means the '<' of the closing tag directly follows the '>' of the
            // opening tag, an empty body, so the text indices stay at 0.
            if ((this.iLabelFinishedBeginIndex - this.iLabelStartEndIndex) == 1)
            {
                this.sLabelInsightText = "";
            }
            else
            {
                this.iTextStartIndex = this.iLabelStartEndIndex + 1;
               this.iTextEndIndex = this.iLabelFinishedBeginIndex - 1;
            }
      
        }

     

        /// <summary>
        /// True when i falls anywhere from the opening '&lt;' to the closing '&gt;' inclusive, tag
        /// characters included.
        /// </summary>
        public bool IsInCurrentMetaRange(int i)
        {
            if (i >= this.iLabelStartBeginIndex && i <= this.iLabelFinishedEdnIndex)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// The body range is checked first, and inside it the meta's own style list is returned.
        /// Characters of either tag map to Ignore and every other index maps to Normal, each in a
        /// new list.
        /// </summary>
        public List<TextType> GetTextTypeBySrcIndex(int i)
        {
            List<TextType> list = new List<TextType>();
            if (i >= this.iTextStartIndex && i <= this.iTextEndIndex)
            {
                return this.eCharTextTypelist;
            }

            if (i >= this.iLabelStartBeginIndex && i <= this.iLabelStartEndIndex)
            {
                list.Add(TextType.Ignore);
                return list;
            }

            if (i >= this.iLabelFinishedBeginIndex && i <= this.iLabelFinishedEdnIndex)
            {
                list.Add(TextType.Ignore);
                     return list;

            }
            list.Add(TextType.Normal);
            return list;
        }


        /// <summary>
        /// 获取指定起始和指定范围的label列表
        /// </summary>
        /// <param name="labelstrlist"></param>
        /// <param name="srcstr"></param>
        /// <param name="startindex"></param>
        /// <param name="endindex"></param>
        /// <returns></returns>
        public static List<LabelIndexMeta> GetLabelIndexMetaList(List<string> labelstrlist, ref string srcstr, int startindex, int endindex)
        {
            // Scans [startindex, endindex). Because srcstr is passed by ref, every tag-name
            // overwrite made here or in a recursive call is visible to the caller. The length of
            // srcstr never changes, so indices computed earlier remain valid.
            var resmetalist = new List<LabelIndexMeta>();

            for (var i = startindex; i < endindex; i++)
            {
                var cha = srcstr[i];
                if (cha == '<')
                {

                    var tmpindex = srcstr.IndexOf('>', i + 1);
                    // IndexOf returns -1 when there is no '>', and only then does this test fail;
                    // a '<' without a later '>' is passed over.
                    if (tmpindex >= i)
                    {
                        var fulllabel = srcstr.Substring(i, tmpindex - i+1);
                        //判断fullabel是否包含目标标签
                        string targetlstr = "";
                        string fulllabllower = fulllabel.ToLower();
                        foreach (var item in labelstrlist)
                        {
                           // A listed name matches only when followed by a space, a non-breaking
                           // space or '>', compared case-insensitively. Closing tags and longer
                           // names sharing the prefix, such as "pre" for "p", are therefore not
                           // taken.
                           var startstr1 = "<" + item.ToLower() + "\u00A0";
                            var startstr2 = "<" + item.ToLower() + " ";
                         var startstr3="<" + item.ToLower()+">";
                            if (fulllabllower.StartsWith(startstr1) || fulllabllower.StartsWith(startstr2) || fulllabllower.StartsWith(startstr3))
                            {

                                targetlstr = item;
                                break;

                            }
                        }

                        // A tag not in the list is skipped whole, and the scan continues after its
                        // '>'.
                        if (string.IsNullOrEmpty(targetlstr))
                        {
                            i = tmpindex;
                        }
                        else
                        {
                            var tmplabelendstr= string.Format("</{0}>",targetlstr);
                            var endlabelindex = srcstr.IndexOf(tmplabelendstr, tmpindex + 1, StringComparison.OrdinalIgnoreCase);

                            // IndexOf gives -1 when no closing tag exists, and that is the only
                            // case in which this test holds.
                            if (endlabelindex < tmpindex + 1)
                            {
                                // Without a closing tag, only the opening tag is recorded, marked
                                // Ignore, and its name is overwritten so it cannot match again.
                                var lbl = new LabelIndexMeta(fulllabel, i, true);
                                resmetalist.Add(lbl);
                                srcstr = ReplaceLableWithSeveralA(srcstr, targetlstr, i+1);
                                i = tmpindex;
                            }
                            else
                            {
                                //创建新标签
                                var tmplist = GetLabelIndexMetaList(labelstrlist, ref srcstr, tmpindex + 1, endlabelindex);
                                // The body is scanned first; this tag is recorded only when its
                                // body holds no further listed tags.
                                if (tmplist.Count == 0)
                                {
                                    // metastr runs from '<' through the closing '>'. The name is
                                    // overwritten in both tags, the second time at endlabelindex +
                                    // 2 to step over "</". i then moves to the closing '>' so the
                                    // loop resumes after it.
                                    var metastr = srcstr.Substring(i, (endlabelindex - i + tmplabelendstr.Length));
                                    var lbl = new LabelIndexMeta(targetlstr, metastr, i);
                                    resmetalist.Add(lbl);
                                    srcstr = ReplaceLableWithSeveralA(srcstr, targetlstr, i + 1);
                                    srcstr = ReplaceLableWithSeveralA(srcstr, targetlstr, endlabelindex + 2);
                                    i = endlabelindex + tmplabelendstr.Length-1;
                                }
                                else
                                {
                                   
                                    resmetalist.AddRange(tmplist);
                                    // Inner tags were found and renamed, so i-- makes the loop
                                    // revisit this same '<', and the next scan records the
                                    // enclosing tag. Example: for "<p><u>a</u></p>" with p and u
                                    // listed, u is recorded first and the string becomes
                                    // "<p><Z>a</Z></p>"; the second visit then records p.
                                    i--;
                                }


                            }
                        }

                    }
                }
            }
            return resmetalist;
        }


        /// <summary>
        /// Replaces targetlblstr.Length characters starting at startindex with as many 'Z's,
        /// keeping the length unchanged; the replaced characters are not checked against the name.
        /// Example: "&lt;u&gt;" with name "u" at index 1 becomes "&lt;Z&gt;".
        /// </summary>
        static string ReplaceLableWithSeveralA(string srcstr, string targetlblstr, int startindex)
        {

            StringBuilder dollar = new StringBuilder();
            for (int i = 0; i < targetlblstr.Length; i++)
            {
                dollar.Append("Z");
            }

            StringBuilder sb = new StringBuilder();
            if (startindex > 0)
            {
                sb.Append(srcstr.Substring(0, startindex));
            }
            sb.Append(dollar.ToString());
            sb.Append(srcstr.Substring(startindex + targetlblstr.Length));

            return sb.ToString();
        }

    }
}
