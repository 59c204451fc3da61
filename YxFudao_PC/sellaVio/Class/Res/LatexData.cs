/*
 * Holds one piece of displayable content, either a LaTeX formula or an image URL, together with
 * its style, size and paint position, and produces its bitmap on demand. strVal wraps a normalised
 * formula in a minimal document sized from TextFont. LoadImg renders or downloads the image once
 * and caches it both in bi and as a file under the temporary data folder. Dispose releases that
 * cached bitmap.
 */
using quaberia.controls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using sellaVio.UtilityHelper;
using sellaVio.Class.SystemSetting;

namespace sellaVio.Class.Res
{
    public class LatexData : IDisposable
    {
        public DataStringType dataType;
        public string originval;
        public string ImgUrl;
        public string ImgLocalPath;
        public bool HasBackgroundColor = false;
        public float OriginalHeight;
        public float OriginalWid;
        public float paintHeight;
        public float paintWid;
        public float paintX;
        public float paintY;
        /// <summary>
        /// For Latex, every '$' is removed from the normalised formula and the result is wrapped in
        /// display math; other types return originval unchanged. Example: originval
        /// "$\dfrac{1}{2}$" with the default font gives "\documentclass[
        /// 40pt]\begin{document}\[\frac{1}{2}\]\end{document}".
        /// </summary>
        public string strVal
        {

            get
            {
                if (this.dataType == DataStringType.Latex)
                {
                    var rst = this.AdjustOriginVal();
                    rst = "\\documentclass[ " + this.TextFont.Size + "pt]\\begin{document}\\[" + rst.Replace("$", "") + "\\]\\end{document}";
                    return rst;
                }
                else
                {
                    return this.originval;
                }
            }
        }
        public ImgAlign ImgAlign { get; set; }

        public Image bi { get; set; }

        private List<TextType> _textTypeList;

        public List<TextType> TextTypeList
        {
            get
            {
                if (_textTypeList == null)
                {
                    _textTypeList = new List<TextType>();
                }
                return this._textTypeList;
            }
        }

        /// <summary>
        /// The size is in pixels (GraphicsUnit.Pixel), yet strVal writes its number as the pt size.
        /// </summary>
        public Font TextFont = new Font("宋体",40f, System.Drawing.FontStyle.Regular, GraphicsUnit.Pixel);
        public Color TextColor = Color.Black;
        public Color BackgroundColor = Color.White;
        public LatexData()
        {

        }
        /// <summary>
        /// Sources are tried in order: the cached bi, then an existing file at ImgLocalPath, then
        /// rendering or downloading. A newly made image is saved to ImgLocalPath, where the file
        /// check finds it on a later call. Types other than Latex, Img and LatexImg return null.
        /// </summary>
        public Image LoadImg()
        {
            if (this.bi != null)
            {
                return this.bi;
            }

            if (File.Exists(this.ImgLocalPath))
            {
                this.bi = FileHelper.GetImageFromLocalFile(this.ImgLocalPath);
            }
            else
            {
                if (string.IsNullOrEmpty(this.ImgLocalPath))
                {
                    this.ImgLocalPath = Path.Combine(SysSettingBll.g_TmpdataRootPath, Guid.NewGuid().ToString() + ".jpg");

                }

                if (this.dataType == DataStringType.Latex)
                {
                    try
                    {
                        this.bi = MathMLFormulaControl.generateBitmapFromLatex(this.strVal);
                    }
                    catch (Exception ex)
                    {
                        // One retry replaces \mathbi, which AdjustOriginVal introduces for \rm,
                        // with \mathbin. Any other render failure, or a failure of the retry,
                        // propagates to the caller.
                        if (this.strVal.Contains("\\mathbi"))
                        {
                            var tempval= this.strVal.Replace("\\mathbi", "\\mathbin");
                            bi = MathMLFormulaControl.generateBitmapFromLatex(tempval);
                        }
                        else
                        {
                            throw ex;
                        }
                    }

                    if (this.bi != null)
                    {
                        this.bi.Save(this.ImgLocalPath);
                    }
                }
                else if (this.dataType == DataStringType.Img || this.dataType == DataStringType.LatexImg)
                {
                    using (var mstream = Utility.DownLoadFileToMemoryStream(this.ImgUrl, 300000))
                    {
                        if (mstream != null)
                        {
                            // The Bitmap is copied so that bi no longer depends on the memory
                            // stream, which is disposed when the using block ends.
                            using (var tmpBmp = new Bitmap(mstream))
                            {
                                this.bi = new Bitmap(tmpBmp);
                            }
                            FileHelper.SafetySaveFile(mstream, this.ImgLocalPath, true);
                        }
                    }
                }


            }

            return this.bi;

        }

        private string AdjustOriginVal()
        {
            string tmpval;

            // Braces are first reduced to plain \{ and \}, then all widened to \left\{ and
            // \right\}, so already-sized braces are not doubled. Example: "\left\{x\right\}" and
            // "\{x\}" both end as "\left\{x\right\}".
            tmpval = this.originval.Replace(@"\dfrac", @"\frac").Replace(@"\left\{", @"\{").Replace(@"\right\}", @"\}")
                 .Replace(@"\{", @"\left\{").Replace(@"\}", @"\right\}")
                 .Replace(@"\mathrel", " ").Replace("\u00A0^", "^");

            // \rmoustache begins with \rm, so while it is present no \rm is rewritten.
            if (!tmpval.Contains(@"\rmoustache"))
            {
                tmpval = tmpval.Replace(@"\rm", @"\mathbi");
            }
            tmpval = tmpval.Replace(@"\lg ", "lg");
            return tmpval;


        }

        public void Dispose()
        {
            if (this.bi != null)
            {
                this.bi.Dispose();
            }
        }
    }

}
