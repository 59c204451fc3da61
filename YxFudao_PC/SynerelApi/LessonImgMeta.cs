/*
 * Holds the data for one lesson page, such as a question, a knowledge card, a course target or
 * summary, an inserted picture or an answer image, and produces that page's picture. The picture
 * is cached on disk at m_sLocalSaveFullPath and can also be held in memory. GetImage reuses the
 * local file when it exists. Otherwise it takes the inserted image, a vertical merge of downloaded
 * PPT part images, a single download from m_sUrl, or a LaTeX rendering, and some request types
 * chain these as fallbacks. GetXbAnswerImage cycles through groups of answer URLs using the same
 * merge helper. The instance owns its cached images: replacing one through its setter disposes the
 * old one, and Dispose releases them together with the linked metas and the LaTeX data.
 */
namespace YxFudao_PC.SynerelApi
{

    using global::System;
    using global::System.Collections.Generic;
    using global::System.Drawing;
    using global::System.IO;
    using global::System.Threading;
    using global::YxFudao_PC.UtilityHelper;
    using global::WhiteBoardDll;
    using global::TalveLix.Log;

    public class LessonImgMeta : IDisposable
    {
        public string id;
        public string originId;//该link的原始id.对应的是lesson中info的linkId
        public string coursewareId { get; set; }
        public string categoryId;
        public int CacheimageState = 0;
        public string linkName { get; set; }//该link名称
        public string uId { get; set; }
        public string questionId { get; set; }
        public string examId { get; set; }
        public string paperId { get; set; }
        public string questionType { get; set; }
        public int type;
        public int pageindex = 0;


        /// <summary>
        /// Defaults to "definition" until a loader assigns a category.
        /// </summary>
        public string CategoryStr = "definition";
        public LessonImgType m_eImgType;

        public string key;
        public List<LatexData> mLatexDataList;

        public string m_QuestionKbStr = "";


        public string m_sLocalSaveFullPath;
        public string m_sLocalCompressedSavePath;

        public string m_sUrl;
        /// <summary>
        /// Maps questionObj.type to the QuestionSource member with the same integer value. With no
        /// questionObj the result is NotPpt. A type that matches no member falls back to KB.
        /// GetImage uses IXLANO from here to choose the merged multi-image path.
        /// </summary>
        public QuestionSource M_ePptImageType
        {
            get
            {
                if (questionObj == null)
                    return QuestionSource.NotPpt;
                foreach (QuestionSource ps in Enum.GetValues(typeof(QuestionSource)))
                {
                    if ((int)ps == questionObj.type)
                    {
                        return ps;
                    }
                }
                return QuestionSource.KB;
            }
        }

        /// <summary>
        /// Owned by this instance; it is disposed when replaced through CacheImage or in Dispose.
        /// </summary>
        private Image cacheImage = null;//加载本地文件，如果有那么缓存起来
        private Image cacheComposeImage = null;//题目拼接
        public Subject eSubject;
        public LessonImgMeta relatedAnalysisMeta;
        public DefineKnowledgeCards difineKnowledgeCardsObj;
        public CourseTarget courseTargetObj;
        public CourseSummary courseSummaryObj;
        public InsertImageMeta insertImgMeta = null;
        public LessonImgMeta relateXbAnswerMeta;
        public List<List<string>> xbAnswerUrlList;
        public List<string> xbAnswerLocalImgList;
        public ResCoursewareQuestionModel newQuestionObj;
        public CoursewareQuestion questionObj;
        public List<CoursewarePPTJson> pptJsons;
        /// <summary>
        /// The getter loads the image from m_sLocalSaveFullPath the first time it is read while the
        /// field is null and the file exists. If the file is missing it returns null, and a later
        /// read tries again.
        /// </summary>
        public Image CacheImage
        {
            get
            {
                if (cacheImage == null && File.Exists(m_sLocalSaveFullPath))
                {
                    cacheImage = new Bitmap(m_sLocalSaveFullPath);
                }

                return cacheImage;
            }
            // Assigning a different image disposes the previous one, so setting null releases the
            // cache. Assigning the instance already held does nothing, which keeps the getter's
            // result alive.
            set
            {
                if (cacheImage != value)
                {
                    if (cacheImage != null)
                    {
                        cacheImage.Dispose();
                    }
                    cacheImage = value;
                }


            }
        }

        /// <summary>
        /// Size of the decoded page image, kept when the image itself is not.
        /// </summary>
        public Size CacheImageSize;

        /// <summary>
        /// Releases the cached page and composed images (the setters dispose them).
        /// </summary>
        public void ReleaseCache()
        {
            CacheImage = null;
            CacheComposeImage = null;
        }

        /// <summary>
        /// Holds the composed question image with the same ownership rule as CacheImage. It has no
        /// lazy load, so it stays null until something assigns it.
        /// </summary>
        public Image CacheComposeImage
        {
            get
            {
                return cacheComposeImage;
            }
            set
            {
                if (cacheComposeImage != value)
                {
                    if (cacheComposeImage != null)
                    {
                        cacheComposeImage.Dispose();
                    }
                    cacheComposeImage = value;
                }


            }
        }




        /// <summary>
        /// Static, so every LessonImgMeta instance serialises its writes of the saving flag on this
        /// one object.
        /// </summary>
        public static object LocakObj = new object();
        private volatile bool _bSavingImageToLocal = false;//加载本地文件
        /// <summary>
        /// Set to true while GetImage downloads or merges, and back to false when done. Reads go
        /// through the volatile field without taking the lock; only writes take it.
        /// </summary>
        public bool m_bSaveingImgToLocal
        {
            get
            {
                return _bSavingImageToLocal;
            }
            set
            {
                bool getLock = false;
                try
                {
                    Monitor.Enter(LocakObj, ref getLock);
                    _bSavingImageToLocal = value;
                }
                finally
                {
                    if (getLock)
                        Monitor.Exit(LocakObj);
                }
            }
        }
        string _showTitle = "";//题目名称或知识卡片名称
        /// <summary>
        /// Builds the title from m_eImgType and the matching data object, or uses a fixed default
        /// label when that object is null, then keeps it in _showTitle. A non-empty value is
        /// returned as is from then on. If the computed title is empty, for example a card with a
        /// null title, it is rebuilt on the next read. Types with no branch here give an empty
        /// string. Assigning the setter overrides the built value.
        /// </summary>
        public string ShowTitle
        {
            get
            {
                if (!string.IsNullOrEmpty(_showTitle))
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
                        _showTitle = "知识点"; //这里还缺卡片的名称，现在是定义
                    }
                }

                if (m_eImgType == LessonImgType.CourseTarget)
                {
                    if (courseTargetObj != null)
                    {
                        _showTitle = courseTargetObj.name;
                    }
                    else
                    {
                        _showTitle = "课堂目标";
                    }

                }

                // The types are mutually exclusive, so this if/else chain never overwrites a title
                // set by the two branches above.
                if (m_eImgType == LessonImgType.CourseSummary)
                {
                    if (courseSummaryObj != null)
                    {
                        _showTitle = courseSummaryObj.name;
                    }
                    else
                    {
                        _showTitle = "课堂总结";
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
        /// type chooses the source: 1 downloads m_sUrl, 2 renders mLatexDataList, 3 tries 1 and
        /// then 2, 4 tries 2 and then 1. Any other value picks 4 or 3 by subject and URL. Example:
        /// a subject other than Chinese or English with a non-empty m_sUrl and type 0 runs
        /// GetImage(true, 3), then GetImage(true, 1). If that download returns null, it runs
        /// GetImage(true, 2). Nested calls always pass true, so only this outer call applies the
        /// returnimg setting. The file check comes first, so an existing file skips all download
        /// and rendering work.
        /// </summary>
        public Image GetImage(bool returnimg = true, int type = 1)
        {
            Image returnImage = null;
            //避免重复获取，如果已经有了，那么直接发送
            if (File.Exists(m_sLocalSaveFullPath))
            {
                if (returnimg)
                {
                    returnImage = FileHelper.GetImageFromLocalFile(m_sLocalSaveFullPath);
                }
                m_bSaveingImgToLocal = false;
            }
            else
            {

                //带有InsertImageMeta(插入的图片)时,返回它自己的srcImg
                if (insertImgMeta != null && insertImgMeta.srcImg != null)
                {
                    m_bSaveingImgToLocal = false;
                    return insertImgMeta.srcImg;
                }
                //是否是最新的多张拼接的图
                else if (M_ePptImageType == QuestionSource.IXLANO)
                {
                    if (pptJsons == null)
                    {
                        LogManager.WriteError(string.Format("【在线讲义】GetImage pptJsons is null"));
                        return null;
                    }
                    // Only the parts that carry a picture are joined. This branch returns on its
                    // own, so it disposes the merged image itself when the caller did not ask for it.
                    m_bSaveingImgToLocal = true;
                    List<string> urlList = new List<string>();
                    // Only parts with a non-empty image URL are kept, in pptJsons order, which
                    // becomes their top-to-bottom order in the merged image.
                    for (int i = 0; i < pptJsons.Count; i++)
                    {
                        if (!string.IsNullOrEmpty(pptJsons[i].image))
                        {
                            urlList.Add(pptJsons[i].image);
                        }
                    }

                    returnImage = DownLoadAndMergeFromUrls(urlList, m_sLocalSaveFullPath);
                    if (!returnimg && returnImage != null)
                    {
                        returnImage.Dispose();
                        returnImage = null;
                    }
                    m_bSaveingImgToLocal = false;
                    return returnImage;
                }
                else if (type == 1)
                {
                    m_bSaveingImgToLocal = true;

                    //首先是图片
                    using (MemoryStream memoryStream = YxFudao_PC.UtilityHelper.Utility.DownLoadFileToMemoryStream(m_sUrl, 10000))
                    {
                        if (memoryStream == null)
                        {
                            return null;
                        }
                        FileHelper.SafetySaveFile(memoryStream, m_sLocalSaveFullPath, true);
                        if (returnimg)
                        {
                            returnImage = FileHelper.GetImageFromLocalFile(m_sLocalSaveFullPath);
                        }
                    }
                    m_bSaveingImgToLocal = false;
                }
                else if (type == 2)
                {
                    //latex图片
                    if (mLatexDataList == null || mLatexDataList.Count == 0)
                        return null;
                    //首先吧最大宽度计算出来
                    try
                    {
                        // Element sizes are measured only once per instance. Later type 2 calls
                        // reuse those sizes and render again at the same LatexBll.MaxImageWidth.
                        if (!bHasCalculateLatexDataSize)
                        {
                            LatexBll.CalculateEachLatexDataSize(mLatexDataList, LatexBll.MaxImageWidth);
                            bHasCalculateLatexDataSize = true;
                        }
                        returnImage = LatexBll.GetImageFromLatexDataList(mLatexDataList, LatexBll.MaxImageWidth);
                        if (returnImage != null)
                        {
                            FileHelper.SafetySaveImg(returnImage, m_sLocalSaveFullPath, true);
                        }
                        m_bSaveingImgToLocal = false;
                    }
                    catch (Exception ex)
                    {
                        // A rendering failure is logged and returns null instead of throwing.
                        // Under type 4 this makes the caller fall back to downloading m_sUrl.
                        LogManager.WriteError(ex.Message + "math转换失败，切换到图片下载模式 ：" + m_QuestionKbStr, ex);
                        return null;
                    }
                }
                else if (type == 3)
                {
                    //优先image
                    returnImage = GetImage(true, 1);
                    //如果没有，那就再来
                    if (returnImage == null)
                    {
                        //在来latex的
                        returnImage = GetImage(true, 2);
                    }
                }
                else if (type == 4)
                {
                    returnImage = GetImage(true, 2);
                    //如果没有，那就再来
                    if (returnImage == null)
                    {
                        returnImage = GetImage(true, 1);
                    }
                }
                else
                {
                    //大救星自己的逻辑
                    if (eSubject == Subject.CHINESE || eSubject == Subject.ENGLISH)
                    {
                        returnImage = GetImage(true, 4);
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(m_sUrl))
                        {
                            returnImage = GetImage(true, 4);//这里它是latex，但是是救星生成的，现在2020年8月7日16:34:15，暂时是latex的
                        }
                        else
                        {
                            returnImage = GetImage(true, 3);
                        }
                    }
                }
            }


            if (!returnimg && returnImage != null)
            {
                returnImage.Dispose();
            }
            return returnImage;
        }
        private volatile bool bHasCalculateLatexDataSize = false;

        public int curShowXbImgIndex = 0;
        /// <summary>
        /// Precondition: xbAnswerUrlList is not null and not empty. The modulo keeps the index in
        /// range and wraps it. Example: with 3 groups and the index at 2, nextone makes it 3 and
        /// then 3 % 3 = 0. The image is loaded from the local file or downloaded and merged. It is
        /// not cached in memory, so the caller owns the returned image.
        /// </summary>
        public Image GetXbAnswerImage(bool nextone = false)
        {
            if (nextone)
            {
                curShowXbImgIndex++;
            }
            curShowXbImgIndex %= xbAnswerUrlList.Count;
            List<string> imgUrlList = xbAnswerUrlList[curShowXbImgIndex];
            //这里是避免：如果层级较大的情况下，之前下载好的图片格式还是针对之前那个层级的，导致文件名错乱
            if (xbAnswerLocalImgList.Count > curShowXbImgIndex)
            {
                // This overwrites m_sLocalSaveFullPath, the same path that GetImage and CacheImage
                // read. If the local list is shorter than the index, the path from the previous
                // call is kept.
                m_sLocalSaveFullPath = xbAnswerLocalImgList[curShowXbImgIndex];
            }
            //避免重复获取
            if (File.Exists(m_sLocalSaveFullPath))
            {
                return FileHelper.GetImageFromLocalFile(m_sLocalSaveFullPath);
            }
            else
            {
                return DownLoadAndMergeFromUrls(imgUrlList, m_sLocalSaveFullPath);
            }
        }

        /// <summary>
        /// Downloads each URL in order and stacks the images vertically with ImageHelper.JoinImage.
        /// A URL whose download returns null is skipped. The merged image is saved to localSavePath
        /// when one is given, and the caller owns the returned image. An empty or null URL list
        /// returns null before any download.
        /// </summary>
        private Image DownLoadAndMergeFromUrls(List<string> urls, string localSavePath = "")
        {
            if (urls == null || urls.Count == 0)
                return null;
            string localSaveTempPath = Path.Combine(Path.GetDirectoryName(localSavePath), Guid.NewGuid().ToString() + ".jpg");
            List<Image> images = new List<Image>();

            foreach (string url in urls)
            {
                using (MemoryStream memoryStream = YxFudao_PC.UtilityHelper.Utility.DownLoadFileToMemoryStream(url, 10000))
                {
                    if (memoryStream != null)
                    {
                        // A GDI+ Bitmap built from a stream needs that stream for its whole
                        // lifetime. The copy made here lets the memory stream be disposed when the
                        // using block ends.
                        using (Bitmap srcBitmap = new Bitmap(memoryStream))
                        {
                            images.Add(new Bitmap(srcBitmap));
                        }
                    }
                }
            }

            Image returnImage = YxFudao_PC.UtilityHelper.ImageHelper.JoinImage(images, YxFudao_PC.UtilityHelper.ImageHelper.JoinMode.Vertical);
            if (!string.IsNullOrEmpty(localSavePath))
            {
                FileHelper.SafetySaveImg(returnImage, localSavePath, true);
            }
            // The part images are disposed only after JoinImage has drawn them and the result has
            // been saved.
            images.ForEach(p => p.Dispose());
            images.Clear();
            return returnImage;
        }


        /// <summary>
        /// Disposes the linked analysis meta, each LaTeX element and the inserted-image meta, then
        /// clears both caches through their setters so the images are disposed. The LaTeX list is
        /// emptied afterwards, so the same elements are not disposed again if Dispose runs a second
        /// time.
        /// </summary>
        public void Dispose()
        {
            if (relatedAnalysisMeta != null)
            {
                relatedAnalysisMeta.Dispose();
            }
            if (mLatexDataList != null && mLatexDataList.Count > 0)
            {
                for (int i = 0; i < mLatexDataList.Count; i++)
                {
                    mLatexDataList[i].Dispose();
                }
                mLatexDataList.Clear();
            }
            if (insertImgMeta != null)
            {
                insertImgMeta.Dispose();
            }
            CacheImage = null;
            CacheComposeImage = null;
        }

        /// <summary>
        /// Enums are converted through their integer values, so both WhiteBoardDll versions must
        /// keep the same numbering. srcImg is copied as a reference, so both objects share one
        /// Image, and disposing either meta's image affects the other.
        /// </summary>
        public WhiteBoardDll_old.InsertImageMeta ConvertNewDataToOldData(InsertImageMeta newData)
        {
            WhiteBoardDll_old.InsertImageMeta oldData = new WhiteBoardDll_old.InsertImageMeta();

            oldData.imgLocalPath = newData.imgLocalPath;
            oldData.imgShowType = (WhiteBoardDll_old.SyncImageShowType)(int)newData.imgShowType;
            oldData.imgType = (WhiteBoardDll_old.InsertImageType)(int)newData.imgType;
            oldData.pointyType = (WhiteBoardDll_old.PointYType)(int)newData.pointyType;
            oldData.scaleX = newData.scaleX;
            oldData.scaleY = newData.scaleY;
            oldData.targetRect = newData.targetRect;
            oldData.srcImg = newData.srcImg;
            return oldData;
        }


        /// <summary>
        /// This is the reverse of ConvertNewDataToOldData, using the same integer casts for the
        /// enums and the same shared srcImg reference.
        /// </summary>
        public InsertImageMeta ConvertOldDataToNewData(WhiteBoardDll_old.InsertImageMeta oldData)
        {
            InsertImageMeta newData = new InsertImageMeta();

            newData.imgLocalPath = oldData.imgLocalPath;
            newData.imgShowType = (SyncImageShowType)(int)oldData.imgShowType;
            newData.imgType = (InsertImageType)(int)oldData.imgType;
            newData.pointyType = (PointYType)(int)oldData.pointyType;
            newData.scaleX = oldData.scaleX;
            newData.scaleY = oldData.scaleY;
            newData.targetRect = oldData.targetRect;
            newData.srcImg = oldData.srcImg;

            return newData;
        }
    }
}
