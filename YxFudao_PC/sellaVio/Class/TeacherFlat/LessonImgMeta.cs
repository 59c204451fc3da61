/*
 * Describes one renderable lesson image (concept card, example, practice or analysis) and obtains
 * it as an Image from a local cache file, an inserted source image, downloads or LaTeX rendering.
 * GetImage picks the route from the image type, the question source and a mode number; modes 3, 4
 * and 0 call it again with modes 1 and 2 as fallbacks. Downloads and renders are written to
 * m_sLocalSaveFullPath, so later calls read that file instead. A static lock guards writes of the
 * saving flag, and Dispose releases the linked analysis meta, the LaTeX data and the inserted
 * image.
 */
using sellaVio.Class.Drawing;
using sellaVio.Class.Res;
using sellaVio.UtilityHelper;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace sellaVio.Class.TeacherFlat
{
    public class LessonImgMeta:IDisposable
    {
        
        public string id;    
        public int pageindex = 0;
        public string originId;
        public int type;
        public string key;

        /// <summary>
        /// Keeps the value definition for card metas; question and analysis metas get the
        /// question's category.
        /// </summary>
        public string CategoryStr = "definition";

        public LessonImgType m_eImgType = LessonImgType.KnowledgePoint;

        public string m_QuestionKbStr = "";
        /// <summary>
        /// 本地保存路径
        /// </summary>
        public string m_sLocalSaveFullPath;
        /// <summary>
        /// 图片url地址
        /// </summary>
        public string m_sUrl;

        private bool _bSavingImageToLocal = false;



        /// <summary>
        /// 是否是ppt格式图片
        /// </summary>
        public QuestionSource M_ePptImageType
        {
            get
            {
                // Metas with no question, such as concept cards, report NotPpt. Otherwise the
                // question's type number is matched against QuestionSource, and a number that
                // matches no member counts as KB.
                if (questionObj == null)
                {
                    return QuestionSource.NotPpt;
                }

                foreach (QuestionSource item in Enum.GetValues(typeof(QuestionSource)))
                {
                    int subType = questionObj.type;

                    if (subType != (int)item)
                    {
                        continue;
                    }
                    return item;
                }
                return QuestionSource.KB;//知课问题
            }
        }



        /// <summary>
        /// Set once LaTeX sizes have been computed, so mode 2 does not run
        /// CalculateEachLatexDataSize again on later calls.
        /// </summary>
        public bool bHasCalculateLatexDataSize = false;

        public List<LatexData> mLatexDataList = null;
        public Subject eSubject = Subject.UNKNOWN;


        public LessonImgMeta relatedAnalysisMeta;

        /// <summary>
        /// 如果m_eImgType等于Question或者等于Analysis时他有值，否则为空
        /// </summary>
        public WithinLessonQuestion questionObj;
        public DefineKnowledgeCards difineKnowledgeCardsObj;

        /// <summary>
        /// Writes take the static LocakObj, one lock shared by all instances; reads are not locked.
        /// </summary>
        public bool m_bSaveingImgToLocal
        {
            get
            {
                return _bSavingImageToLocal;
            }
            set
            {            
                lock (LocakObj)
                {
                    _bSavingImageToLocal = value;

                }
            }
        } 

        public InsertImageMeta insertImgMeta = null;


        private string _showTitle = "";
        /// <summary>
        /// Returns an explicit title if one was set, as GenerateImageMetaList does for numbered
        /// questions; otherwise it derives one and stores it. Example: a Practice meta with
        /// question id 42 and no set title yields 习题42. An Analysis meta gets no default and
        /// returns an empty string, and a card with an empty or null title is derived again on each
        /// read.
        /// </summary>
        public string ShowTitle
        {
            get
            {
                if(!string.IsNullOrEmpty(_showTitle))
                {
                    return _showTitle;
                }

                if (m_eImgType == LessonImgType.KnowledgePoint)
                {
                    if (difineKnowledgeCardsObj != null)
                    {
                        _showTitle = difineKnowledgeCardsObj.title;
                    }
                    else
                    {
                        _showTitle = "知识点";
                    }
                }
                else if (m_eImgType == LessonImgType.Question)
                {
                    if (questionObj != null)
                    {
                        _showTitle = "例题" + questionObj.id;
                    }
                    else
                    {
                        _showTitle = "例题";
                    }
                }
                else if (m_eImgType == LessonImgType.Practice)
                {
                    if (questionObj != null)
                    {
                        _showTitle = "习题" + questionObj.id;
                    }
                    else
                    {
                        _showTitle = "习题";
                    }
                }

                return _showTitle; 
            }
            set
            {
                _showTitle = value;
            }
        }

        /// <summary>
        /// type 0:从本地或者网络尝试获取图片 1:从网络下载，并且保存到本地 2：math转图片，3：优先尝试从网络，失败则从latex 4：优先尝试从latex，失败则从网络
        /// </summary>
        public Image GetImage(bool returnimg = true,int type = 0)
        {
            Image res = null;
            // A file that already exists at m_sLocalSaveFullPath is used before any mode is
            // considered; with returnimg false nothing is loaded from it and only the saving flag
            // is cleared.
            if (System.IO.File.Exists(m_sLocalSaveFullPath))
            {
                if (returnimg)
                {
                    res = FileHelper.GetImageFromLocalFile(m_sLocalSaveFullPath);
                }

                m_bSaveingImgToLocal = false;
            }
            else
            {              

                // A knowledge-point meta with an inserted source image returns that image object
                // directly, without saving or copying it.
                if (m_eImgType == LessonImgType.KnowledgePoint && insertImgMeta != null && insertImgMeta.srcImg != null)
                {
                    m_bSaveingImgToLocal = false;
                    return insertImgMeta.srcImg;
                }
                else if (M_ePptImageType == QuestionSource.HFS)
                {
                    // HFS questions are built from the vertical merge of all hfsQuestion.urls,
                    // whatever the mode; missing data gives null.
                    if(questionObj == null || questionObj.hfsQuestion == null || questionObj.hfsQuestion.urls == null)
                    {
                        return null;
                    }
                    m_bSaveingImgToLocal = true;
                    res = DownLoadAndMergeFromUrls(questionObj.hfsQuestion.urls, m_sLocalSaveFullPath);
                    // Without returnimg the merged image has still been saved to disk, so it is
                    // released here.
                    if(!returnimg && res != null)
                    {
                        res.Dispose();
                        res = null;
                    }
                    return res;

                }else if(type == 1)//从网络直接下载
                {
                    m_bSaveingImgToLocal = true;
                    // Passes 300000 to the download helper. A null stream returns null, which lets
                    // modes 3 and 4 fall through to LaTeX.
                    using (MemoryStream ms = Utility.DownLoadFileToMemoryStream(m_sUrl, 300000))
                    {
                        if (ms == null)
                        {
                            return null;
                        }
                        FileHelper.SafetySaveFile(ms, m_sLocalSaveFullPath, true);
                        if (returnimg)
                        {
                            // Rewinds after saving, then copies into a new Bitmap, because an
                            // Image from Image.FromStream needs its stream to stay open and ms is
                            // disposed when the using block ends.
                            ms.Position = 0;
                            using (Image tmp = Image.FromStream(ms))
                            {
                                res = new Bitmap(tmp);
                            }
                        }
                    }
                    m_bSaveingImgToLocal = false;
                }else if(type == 2)//latex方式
                {
                    if(mLatexDataList == null || mLatexDataList.Count == 0)
                    {
                        return null;
                    }
                    try
                    {
                        // Sizes are computed against LatexBll.MaxImageWidth once per meta, guarded
                        // by bHasCalculateLatexDataSize.
                        if (!bHasCalculateLatexDataSize)
                        {
                            LatexBll.CalculateEachLatexDataSize(mLatexDataList, LatexBll.MaxImageWidth);
                            bHasCalculateLatexDataSize = true;
                        }
                        res = LatexBll.GetImageFromLatexDataList(mLatexDataList, LatexBll.MaxImageWidth);
                        if (res != null)
                        {
                            //注意问题拼接后的图片在使用完毕后要注意释放
                            FileHelper.SafetySaveImg(res, m_sLocalSaveFullPath, true);
                        }
                        m_bSaveingImgToLocal = false;
                    }
                    catch(Exception ex)
                    {
                        // Any render failure is logged with the KB text and turned into null, so
                        // the mixed modes can try the network next.
                        LogManager.WriteError(ex.Message + "math转换失败，切换到图片下载模式 ："+m_QuestionKbStr,ex);
                        
                        return null;//换图片方式获取
                    }
                   
                }else if(type == 3)//从网络latex
                {
                    // Mode 3 tries the network first and LaTeX if that gives null. The inner calls
                    // ask for the image, and disposal for returnimg false happens once at the end
                    // of this call.
                    res = GetImage(true, 1);
                    if(res == null)
                    {
                        res = GetImage(true, 2);                       
                    }
                } else if (type == 4)//从latex网络
                {
                    res = GetImage(true, 2);
                    if (res == null)
                    {
                        res = GetImage(true, 1);
                    }
                }else 
                {
                    // Mode 0 and any other number: these four subjects, or an empty URL, use mode
                    // 4 (LaTeX first), and everything else uses mode 3. Example: a meta of another
                    // subject that has a URL and no local file downloads first.
                    if(eSubject == Subject.CHINESE || eSubject == Subject.ENGLISH || eSubject == Subject.HISTORY || eSubject == Subject.POLITICS)
                    {
                        res = GetImage(true, 4);
                    }
                    else if(string.IsNullOrEmpty(m_sUrl))
                    {
                        res = GetImage(true, 4);
                    }
                    else
                    {
                        res = GetImage(true, 3);
                    }

                }
            }
            // Releases the image when the caller asked only for caching.
            if(!returnimg && res != null)
            {
                res.Dispose();
            }
            return res;
        }

        /// <summary>
        /// 获取主观题答案的下一个图片
        /// </summary>
        /// <returns></returns>
        public Image GetXbAnswerImage(bool nextone = false)
        {
            // Cycles through xbAnswerUrlList: nextone advances the index, then the index wraps,
            // e.g. with 3 entries, index 2 plus nextone becomes 0. The list must be non-null and
            // non-empty, because the modulo by a Count of 0 throws.
            if(nextone)
            {
                curShowXbImgIndex++;
            }
            curShowXbImgIndex %= xbAnswerUrlList.Count;

            List<string> urlSlist = xbAnswerUrlList[curShowXbImgIndex];
            string localpath = "";
            // When a matching local path exists it also becomes m_sLocalSaveFullPath. Otherwise
            // localpath stays empty, File.Exists fails, and the merged image is downloaded but not
            // saved.
            if(xbAnswerLocalImgList.Count > curShowXbImgIndex)
            {
                localpath = xbAnswerLocalImgList[curShowXbImgIndex];
                m_sLocalSaveFullPath = localpath;
            }
            if(File.Exists(localpath))
            {
                return FileHelper.GetImageFromLocalFile(localpath);
            }
            return DownLoadAndMergeFromUrls(urlSlist, localpath);
            
        }
        public LessonImgMeta relateXbAnswerMeta;
        public int curShowXbImgIndex = 0;
        public List<List<string>> xbAnswerUrlList;
        public List<string> xbAnswerLocalImgList;



        /// <summary>
        /// Downloads each URL, skips any that give no stream, joins the bitmaps top to bottom with
        /// ImageHelper.JoinImage and saves the result when a path is given; a null or empty URL
        /// list gives null.
        /// </summary>
        private Image DownLoadAndMergeFromUrls(List<string> urls,string localSavePath = "")
        {
            if(urls == null || urls.Count == 0)
            {
                return null;
            }
            List<Image> waitmergelist = new List<Image>();
            foreach(string url in urls)
            {
                using (MemoryStream bs = Utility.DownLoadFileToMemoryStream(url, 300000))
                {
                    if (bs != null)
                    {
                        waitmergelist.Add(new Bitmap(bs));
                    }
                }
            }
            Image mergeImg = UtilityHelper.ImageHelper.JoinImage(waitmergelist, UtilityHelper.ImageHelper.JoinMode.Vertical);
            if(!string.IsNullOrEmpty(localSavePath))
            {
                FileHelper.SafetySaveImg(mergeImg, localSavePath, true);
            }
            return mergeImg;
        }

        #region IDisposable接口
        /// <summary>
        /// Disposes the linked analysis meta recursively, every LaTeX data item (then empties the
        /// list) and the inserted image meta.
        /// </summary>
        public void Dispose()
        {
            if(relatedAnalysisMeta != null)
            {
                relatedAnalysisMeta.Dispose();
            }
            if(mLatexDataList != null && mLatexDataList.Count > 0)
            {
                for(int i=0;i<mLatexDataList.Count;i++)
                {
                    mLatexDataList[i].Dispose();
                }
                mLatexDataList.Clear();
            }
            if(insertImgMeta != null)
            {
                insertImgMeta.Dispose();
            }
            
        }
        #endregion
        public static object LocakObj = new object();
    }
}
